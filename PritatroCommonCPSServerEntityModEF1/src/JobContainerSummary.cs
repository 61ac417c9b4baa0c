/*
 * Carries one job container's identifiers, job name, target radio details, schedule and execution
 * dates, transport and Matrix2 settings, and status and error codes as a flat data contract.
 * Because the class has DataContract and every property has DataMember, the DataContractSerializer
 * writes all of them. Statuses, job type and product family travel as plain nullable ints here,
 * while JobRequest and JobSummary use the JobType, ProductFamily, JobStatus and CruncherStatus
 * types.
 */
using System;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    [DataContract]
    public class JobContainerSummary
    {
        [DataMember]
        public string JobContainerUuid { get; set; }
        [DataMember]
        public string JobUuid { get; set; }
        [DataMember]
        public string JobName { get; set; }
        [DataMember]
        public string SerialNumber { get; set; }
        [DataMember]
        public DateTime? ScheduleStartDate { get; set; }
        [DataMember]
        public DateTime? ScheduleEndDate { get; set; }
        [DataMember]
        public DateTime? ExecutedDate { get; set; }
        [DataMember]
        public int? TransportPreference { get; set; }
        [DataMember]
        public int? Matrix2SwitchoverDelayTimer { get; set; }
        [DataMember]
        public bool? Matrix2ARSSuppression { get; set; }
        [DataMember]
        public int? JobType { get; set; }
        /// <summary>
        /// CreateDate is the only date that is not nullable, so it always serializes with a value.
        /// The other dates and codes stay null when absent rather than becoming 0 or false.
        /// </summary>
        [DataMember]
        public DateTime CreateDate { get; set; }
        [DataMember]
        public int? JobContainerStatus { get; set; }
        [DataMember]
        public int? RadioProductFamily { get; set; }
        [DataMember]
        public int? CruncherStatus { get; set; }
        [DataMember]
        public int? JobStatus { get; set; }
        [DataMember]
        public int? ErrorCode { get; set; }
        [DataMember]
        public string ModelNumber { get; set; }
        [DataMember]
        public string TemplateName { get; set; }
        [DataMember]
        public string RadioAlias { get; set; }
    }
}
