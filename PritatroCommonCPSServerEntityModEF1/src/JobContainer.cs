/*
 * Entity Framework entity for one scheduled job, keyed by the string JobContainerUuid. Each setter
 * wraps the store in ReportPropertyChanging and ReportPropertyChanged so the object context
 * tracking the entity records the change, and passes the value through
 * StructuralObject.SetValidValue with the column's nullability. Jobs is not kept in a field here;
 * it lives in the RelationshipManager under FK_Job_JobContainer.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// A job as the user schedules it (table JobContainer); its Jobs run it on each radio.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="JobContainer")]
    public partial class JobContainer : EntityObject
    {
        /// <summary>
        /// Fills only the three columns declared IsNullable=false; name, type, status and both
        /// schedule dates stay null until set.
        /// </summary>
        public static JobContainer CreateJobContainer(global::System.String jobContainerUuid, global::System.Byte[] timestamp, global::System.DateTime createDate)
        {
            JobContainer jobContainer = new JobContainer();
            jobContainer.JobContainerUuid = jobContainerUuid;
            jobContainer.Timestamp = timestamp;
            jobContainer.CreateDate = createDate;
            return jobContainer;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String JobContainerUuid
        {
            get { return _JobContainerUuid; }
            set
            {
                // Assigning the key its current value returns without raising change events; the
                // other setters in this class report every assignment, even an unchanged one.
                if (_JobContainerUuid != value)
                {
                    ReportPropertyChanging("JobContainerUuid");
                    // The false argument matches IsNullable=false on the attribute above, so the
                    // key is held as non-nullable; JobName below passes true for its nullable
                    // column.
                    _JobContainerUuid = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("JobContainerUuid");
                }
            }
        }
        private global::System.String _JobContainerUuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte[] Timestamp
        {
            // The row version is read through StructuralObject.GetValidValue rather than returned
            // straight from the field, which in this class is done only for this byte-array
            // column.
            get { return StructuralObject.GetValidValue(_Timestamp); }
            set
            {
                ReportPropertyChanging("Timestamp");
                _Timestamp = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Timestamp");
            }
        }
        private global::System.Byte[] _Timestamp;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JobName
        {
            get { return _JobName; }
            set
            {
                ReportPropertyChanging("JobName");
                _JobName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JobName");
            }
        }
        private global::System.String _JobName;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> JobType
        {
            get { return _JobType; }
            set
            {
                ReportPropertyChanging("JobType");
                // Stores a plain nullable int, not a JobType enum value, so nothing here limits it
                // to that enum's 0 to 3 range.
                _JobType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JobType");
            }
        }
        private Nullable<global::System.Int32> _JobType;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> JobContainerStatus
        {
            get { return _JobContainerStatus; }
            set
            {
                ReportPropertyChanging("JobContainerStatus");
                _JobContainerStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JobContainerStatus");
            }
        }
        private Nullable<global::System.Int32> _JobContainerStatus;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ScheduleStartDate
        {
            get { return _ScheduleStartDate; }
            set
            {
                // Start and end are independent nullable columns; nothing here checks that
                // ScheduleEndDate falls after ScheduleStartDate.
                ReportPropertyChanging("ScheduleStartDate");
                _ScheduleStartDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScheduleStartDate");
            }
        }
        private Nullable<global::System.DateTime> _ScheduleStartDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ScheduleEndDate
        {
            get { return _ScheduleEndDate; }
            set
            {
                ReportPropertyChanging("ScheduleEndDate");
                _ScheduleEndDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScheduleEndDate");
            }
        }
        private Nullable<global::System.DateTime> _ScheduleEndDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreateDate
        {
            get { return _CreateDate; }
            set
            {
                ReportPropertyChanging("CreateDate");
                // A non-nullable DateTime; an entity built without CreateJobContainer holds
                // default(DateTime) here until it is set.
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate;

        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Job_JobContainer", "Job")]
        public EntityCollection<Job> Jobs
        {
            get
            {
                // Looks the collection up on every call by the full relationship name and the
                // target role "Job"; both strings must match the model for the lookup to find it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Job>("Pritatro.CommonCPS.Server.EntityModel.FK_Job_JobContainer", "Job");
            }
            set
            {
                // A null assignment is ignored, so setting Jobs to null neither clears nor
                // detaches the related jobs.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Job>("Pritatro.CommonCPS.Server.EntityModel.FK_Job_JobContainer", "Job", value);
                }
            }
        }
    }
}
