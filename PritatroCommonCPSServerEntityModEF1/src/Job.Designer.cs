using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Metadata.Edm;

namespace Pritatro.CommonCPS.Server.EntityModel {
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="Job")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Job : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new Job object.
        /// </summary>
        /// <param name="jobUuid">Initial value of the JobUuid property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        /// <param name="jobStatus">Initial value of the JobStatus property.</param>
        /// <param name="cruncherStatus">Initial value of the CruncherStatus property.</param>
        /// <param name="autoID">Initial value of the AutoID property.</param>
        public static Job CreateJob(global::System.String jobUuid, global::System.Byte[] timestamp, global::System.Int32 jobStatus, global::System.Int32 cruncherStatus, global::System.Int32 autoID)
        {
            Job job = new Job();
            job.JobUuid = jobUuid;
            job.Timestamp = timestamp;
            job.JobStatus = jobStatus;
            job.CruncherStatus = cruncherStatus;
            job.AutoID = autoID;
            return job;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String JobUuid
        {
            get
            {
                return _JobUuid;
            }
            set
            {
                if (_JobUuid != value)
                {
                    OnJobUuidChanging(value);
                    ReportPropertyChanging("JobUuid");
                    _JobUuid = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("JobUuid");
                    OnJobUuidChanged();
                }
            }
        }
        private global::System.String _JobUuid;
        partial void OnJobUuidChanging(global::System.String value);
        partial void OnJobUuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JobContainerUuid
        {
            get
            {
                return _JobContainerUuid;
            }
            set
            {
                OnJobContainerUuidChanging(value);
                ReportPropertyChanging("JobContainerUuid");
                _JobContainerUuid = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JobContainerUuid");
                OnJobContainerUuidChanged();
            }
        }
        private global::System.String _JobContainerUuid;
        partial void OnJobContainerUuidChanging(global::System.String value);
        partial void OnJobContainerUuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte[] Timestamp
        {
            get
            {
                return StructuralObject.GetValidValue(_Timestamp);
            }
            set
            {
                OnTimestampChanging(value);
                ReportPropertyChanging("Timestamp");
                _Timestamp = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Timestamp");
                OnTimestampChanged();
            }
        }
        private global::System.Byte[] _Timestamp;
        partial void OnTimestampChanging(global::System.Byte[] value);
        partial void OnTimestampChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _CreatedDate;
        partial void OnCreatedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnCreatedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ExecutedDate
        {
            get
            {
                return _ExecutedDate;
            }
            set
            {
                OnExecutedDateChanging(value);
                ReportPropertyChanging("ExecutedDate");
                _ExecutedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExecutedDate");
                OnExecutedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ExecutedDate;
        partial void OnExecutedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnExecutedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 JobStatus
        {
            get
            {
                return _JobStatus;
            }
            set
            {
                OnJobStatusChanging(value);
                ReportPropertyChanging("JobStatus");
                _JobStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JobStatus");
                OnJobStatusChanged();
            }
        }
        private global::System.Int32 _JobStatus;
        partial void OnJobStatusChanging(global::System.Int32 value);
        partial void OnJobStatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RadioUuid
        {
            get
            {
                return _RadioUuid;
            }
            set
            {
                OnRadioUuidChanging(value);
                ReportPropertyChanging("RadioUuid");
                _RadioUuid = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RadioUuid");
                OnRadioUuidChanged();
            }
        }
        private global::System.String _RadioUuid;
        partial void OnRadioUuidChanging(global::System.String value);
        partial void OnRadioUuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CruncherStatus
        {
            get
            {
                return _CruncherStatus;
            }
            set
            {
                OnCruncherStatusChanging(value);
                ReportPropertyChanging("CruncherStatus");
                _CruncherStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CruncherStatus");
                OnCruncherStatusChanged();
            }
        }
        private global::System.Int32 _CruncherStatus;
        partial void OnCruncherStatusChanging(global::System.Int32 value);
        partial void OnCruncherStatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CodeplugUuid
        {
            get
            {
                return _CodeplugUuid;
            }
            set
            {
                OnCodeplugUuidChanging(value);
                ReportPropertyChanging("CodeplugUuid");
                _CodeplugUuid = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CodeplugUuid");
                OnCodeplugUuidChanged();
            }
        }
        private global::System.String _CodeplugUuid;
        partial void OnCodeplugUuidChanging(global::System.String value);
        partial void OnCodeplugUuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ErrorCode
        {
            get
            {
                return _ErrorCode;
            }
            set
            {
                OnErrorCodeChanging(value);
                ReportPropertyChanging("ErrorCode");
                _ErrorCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ErrorCode");
                OnErrorCodeChanged();
            }
        }
        private Nullable<global::System.Int32> _ErrorCode;
        partial void OnErrorCodeChanging(Nullable<global::System.Int32> value);
        partial void OnErrorCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SessionId
        {
            get
            {
                return _SessionId;
            }
            set
            {
                OnSessionIdChanging(value);
                ReportPropertyChanging("SessionId");
                _SessionId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SessionId");
                OnSessionIdChanged();
            }
        }
        private Nullable<global::System.Int32> _SessionId;
        partial void OnSessionIdChanging(Nullable<global::System.Int32> value);
        partial void OnSessionIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AutoID
        {
            get
            {
                return _AutoID;
            }
            set
            {
                OnAutoIDChanging(value);
                ReportPropertyChanging("AutoID");
                _AutoID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AutoID");
                OnAutoIDChanged();
            }
        }
        private global::System.Int32 _AutoID;
        partial void OnAutoIDChanging(global::System.Int32 value);
        partial void OnAutoIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FeaturesExchangeData
        {
            get
            {
                return _FeaturesExchangeData;
            }
            set
            {
                OnFeaturesExchangeDataChanging(value);
                ReportPropertyChanging("FeaturesExchangeData");
                _FeaturesExchangeData = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FeaturesExchangeData");
                OnFeaturesExchangeDataChanged();
            }
        }
        private global::System.String _FeaturesExchangeData;
        partial void OnFeaturesExchangeDataChanging(global::System.String value);
        partial void OnFeaturesExchangeDataChanged();
    
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Job_JobContainer", "JobContainer")]
        public JobContainer JobContainer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<JobContainer>("Pritatro.CommonCPS.Server.EntityModel.FK_Job_JobContainer", "JobContainer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<JobContainer>("Pritatro.CommonCPS.Server.EntityModel.FK_Job_JobContainer", "JobContainer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<JobContainer> JobContainerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<JobContainer>("Pritatro.CommonCPS.Server.EntityModel.FK_Job_JobContainer", "JobContainer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<JobContainer>("Pritatro.CommonCPS.Server.EntityModel.FK_Job_JobContainer", "JobContainer", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Task_Job", "Task")]
        public EntityCollection<Task> Tasks
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Task>("Pritatro.CommonCPS.Server.EntityModel.FK_Task_Job", "Task");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Task>("Pritatro.CommonCPS.Server.EntityModel.FK_Task_Job", "Task", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Job_Codeplug", "Codeplug")]
        public Codeplug Codeplug
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Codeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_Job_Codeplug", "Codeplug").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Codeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_Job_Codeplug", "Codeplug").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Codeplug> CodeplugReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Codeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_Job_Codeplug", "Codeplug");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Codeplug>("Pritatro.CommonCPS.Server.EntityModel.FK_Job_Codeplug", "Codeplug", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Job_Radio", "Radio")]
        public Radio Radio
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Radio>("Pritatro.CommonCPS.Server.EntityModel.FK_Job_Radio", "Radio").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Radio>("Pritatro.CommonCPS.Server.EntityModel.FK_Job_Radio", "Radio").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Radio> RadioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Radio>("Pritatro.CommonCPS.Server.EntityModel.FK_Job_Radio", "Radio");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Radio>("Pritatro.CommonCPS.Server.EntityModel.FK_Job_Radio", "Radio", value);
                }
            }
        }
        #endregion
    
    }

    #endregion
    

    #region ComplexTypes

    #endregion
    
}
