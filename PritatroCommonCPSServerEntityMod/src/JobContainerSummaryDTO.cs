namespace Pritatro.CommonCPS.Server.EntityModel
{
    using System;
    using System.Runtime.Serialization;
    using Pritatro.CommonCPS.Server.CommonDBConstants;

    /// <summary>
    /// Job Container Summary DTO
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    public class JobContainerSummaryDTO : IEntityDTO
    {
        /// <summary>
        /// Gets or sets JobName
        /// </summary>
        [DataMember]
        public string JobName { get; set; }

        /// <summary>
        /// Gets or sets ScheduleStartDate
        /// </summary>
        [DataMember]
        public DateTime? ScheduleStartDate { get; set; }

        /// <summary>
        /// Gets or sets ScheduleEndDate
        /// </summary>
        [DataMember]
        public DateTime? ScheduleEndDate { get; set; }

        /// <summary>
        /// Gets or sets JobType
        /// </summary>
        [DataMember]
        public JobType JobType { get; set; }

        /// <summary>
        /// Gets or sets CreateDate
        /// </summary>
        [DataMember]
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// Gets or sets JobContainerStatus
        /// </summary>
        [DataMember]
        public JobContainerStatus JobContainerStatus { get; set; }

        /// <summary>
        /// Gets or sets ItemsCount
        /// </summary>
        [DataMember]
        public int? ItemsCount { get; set; }

        /// <summary>
        /// Gets or sets FinishedJobsCount
        /// </summary>
        [DataMember]
        public int? FinishedJobsCount { get; set; }

        /// <summary>
        /// Gets or sets FailedJobsCount
        /// </summary>
        [DataMember]
        public int? FailedJobsCount { get; set; }

        /// <summary>
        /// Gets or sets Pac
        /// </summary>
        [DataMember]
        public PacIdentifier Pac { get; set; }

        /// <summary>
        /// Gets or sets WorkMode
        /// </summary>
        [DataMember]
        public WorkMode WorkMode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsMigrationJob
        /// </summary>
        [DataMember]
        public bool IsMigrationJob { get; set; }
    }
}
