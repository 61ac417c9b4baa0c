using System;
using System.ComponentModel;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="RadioFeature")]
    [Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class RadioFeature : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new RadioFeature object.
        /// </summary>
        /// <param name="radioFeatureUuid">Initial value of RadioFeatureUuid.</param>
        /// <param name="deviceUuid">Initial value of DeviceUuid.</param>
        /// <param name="featureName">Initial value of FeatureName.</param>
        /// <param name="currentStatus">Initial value of CurrentStatus.</param>
        /// <param name="workingStatus">Initial value of WorkingStatus.</param>
        /// <param name="modified">Initial value of Modified.</param>
        /// <param name="displayStatus">Initial value of DisplayStatus.</param>
        /// <param name="licenseFrom">Initial value of LicenseFrom.</param>
        public static RadioFeature CreateRadioFeature(global::System.String radioFeatureUuid, global::System.String deviceUuid, global::System.Int32 featureName, global::System.Int32 currentStatus, global::System.Int32 workingStatus, global::System.Boolean modified, global::System.Int32 displayStatus, global::System.Int32 licenseFrom)
        {
            RadioFeature radioFeature = new RadioFeature();
            radioFeature.RadioFeatureUuid = radioFeatureUuid;
            radioFeature.DeviceUuid = deviceUuid;
            radioFeature.FeatureName = featureName;
            radioFeature.CurrentStatus = currentStatus;
            radioFeature.WorkingStatus = workingStatus;
            radioFeature.Modified = modified;
            radioFeature.DisplayStatus = displayStatus;
            radioFeature.LicenseFrom = licenseFrom;
            return radioFeature;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String RadioFeatureUuid
        {
            get
            {
                return _RadioFeatureUuid;
            }
            set
            {
                if (_RadioFeatureUuid != value)
                {
                    OnRadioFeatureUuidChanging(value);
                    ReportPropertyChanging("RadioFeatureUuid");
                    _RadioFeatureUuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("RadioFeatureUuid");
                    OnRadioFeatureUuidChanged();
                }
            }
        }
        private global::System.String _RadioFeatureUuid;
        partial void OnRadioFeatureUuidChanging(global::System.String value);
        partial void OnRadioFeatureUuidChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DeviceUuid
        {
            get
            {
                return _DeviceUuid;
            }
            set
            {
                OnDeviceUuidChanging(value);
                ReportPropertyChanging("DeviceUuid");
                _DeviceUuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DeviceUuid");
                OnDeviceUuidChanged();
            }
        }
        private global::System.String _DeviceUuid;
        partial void OnDeviceUuidChanging(global::System.String value);
        partial void OnDeviceUuidChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 FeatureName
        {
            get
            {
                return _FeatureName;
            }
            set
            {
                OnFeatureNameChanging(value);
                ReportPropertyChanging("FeatureName");
                _FeatureName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FeatureName");
                OnFeatureNameChanged();
            }
        }
        private global::System.Int32 _FeatureName;
        partial void OnFeatureNameChanging(global::System.Int32 value);
        partial void OnFeatureNameChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CurrentStatus
        {
            get
            {
                return _CurrentStatus;
            }
            set
            {
                OnCurrentStatusChanging(value);
                ReportPropertyChanging("CurrentStatus");
                _CurrentStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CurrentStatus");
                OnCurrentStatusChanged();
            }
        }
        private global::System.Int32 _CurrentStatus;
        partial void OnCurrentStatusChanging(global::System.Int32 value);
        partial void OnCurrentStatusChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 WorkingStatus
        {
            get
            {
                return _WorkingStatus;
            }
            set
            {
                OnWorkingStatusChanging(value);
                ReportPropertyChanging("WorkingStatus");
                _WorkingStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WorkingStatus");
                OnWorkingStatusChanged();
            }
        }
        private global::System.Int32 _WorkingStatus;
        partial void OnWorkingStatusChanging(global::System.Int32 value);
        partial void OnWorkingStatusChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                OnModifiedChanging(value);
                ReportPropertyChanging("Modified");
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Modified");
                OnModifiedChanged();
            }
        }
        private global::System.Boolean _Modified;
        partial void OnModifiedChanging(global::System.Boolean value);
        partial void OnModifiedChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DisplayStatus
        {
            get
            {
                return _DisplayStatus;
            }
            set
            {
                OnDisplayStatusChanging(value);
                ReportPropertyChanging("DisplayStatus");
                _DisplayStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DisplayStatus");
                OnDisplayStatusChanged();
            }
        }
        private global::System.Int32 _DisplayStatus;
        partial void OnDisplayStatusChanging(global::System.Int32 value);
        partial void OnDisplayStatusChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LicenseFrom
        {
            get
            {
                return _LicenseFrom;
            }
            set
            {
                OnLicenseFromChanging(value);
                ReportPropertyChanging("LicenseFrom");
                _LicenseFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LicenseFrom");
                OnLicenseFromChanged();
            }
        }
        private global::System.Int32 _LicenseFrom;
        partial void OnLicenseFromChanging(global::System.Int32 value);
        partial void OnLicenseFromChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte[] RegisteredFlashCode
        {
            get
            {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_RegisteredFlashCode);
            }
            set
            {
                OnRegisteredFlashCodeChanging(value);
                ReportPropertyChanging("RegisteredFlashCode");
                _RegisteredFlashCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RegisteredFlashCode");
                OnRegisteredFlashCodeChanged();
            }
        }
        private global::System.Byte[] _RegisteredFlashCode;
        partial void OnRegisteredFlashCodeChanging(global::System.Byte[] value);
        partial void OnRegisteredFlashCodeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LicenseName
        {
            get
            {
                return _LicenseName;
            }
            set
            {
                OnLicenseNameChanging(value);
                ReportPropertyChanging("LicenseName");
                _LicenseName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LicenseName");
                OnLicenseNameChanged();
            }
        }
        private global::System.String _LicenseName;
        partial void OnLicenseNameChanging(global::System.String value);
        partial void OnLicenseNameChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            set
            {
                OnSerialNumberChanging(value);
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SerialNumber");
                OnSerialNumberChanged();
            }
        }
        private global::System.String _SerialNumber;
        partial void OnSerialNumberChanging(global::System.String value);
        partial void OnSerialNumberChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ModelNumber
        {
            get
            {
                return _ModelNumber;
            }
            set
            {
                OnModelNumberChanging(value);
                ReportPropertyChanging("ModelNumber");
                _ModelNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ModelNumber");
                OnModelNumberChanged();
            }
        }
        private global::System.String _ModelNumber;
        partial void OnModelNumberChanging(global::System.String value);
        partial void OnModelNumberChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                OnCommentsChanging(value);
                ReportPropertyChanging("Comments");
                _Comments = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Comments");
                OnCommentsChanged();
            }
        }
        private global::System.String _Comments;
        partial void OnCommentsChanging(global::System.String value);
        partial void OnCommentsChanged();

        #endregion

        
        #region Navigation Properties
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Device_RadioFeature", "Device")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Device Device
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Device>("Pritatro.CommonCPS.Server.EntityModel.FK_Device_RadioFeature", "Device").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Device>("Pritatro.CommonCPS.Server.EntityModel.FK_Device_RadioFeature", "Device").Value = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Device> DeviceReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Device>("Pritatro.CommonCPS.Server.EntityModel.FK_Device_RadioFeature", "Device");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Device>("Pritatro.CommonCPS.Server.EntityModel.FK_Device_RadioFeature", "Device", value);
                }
            }
        }

        #endregion

    }
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="RMFile")]
    [Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class RMFile : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new RMFile object.
        /// </summary>
        /// <param name="fileUuid">Initial value of FileUuid.</param>
        public static RMFile CreateRMFile(global::System.String fileUuid)
        {
            RMFile rMFile = new RMFile();
            rMFile.FileUuid = fileUuid;
            return rMFile;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FileUuid
        {
            get
            {
                return _FileUuid;
            }
            set
            {
                if (_FileUuid != value)
                {
                    OnFileUuidChanging(value);
                    ReportPropertyChanging("FileUuid");
                    _FileUuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("FileUuid");
                    OnFileUuidChanged();
                }
            }
        }
        private global::System.String _FileUuid;
        partial void OnFileUuidChanging(global::System.String value);
        partial void OnFileUuidChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Url
        {
            get
            {
                return _Url;
            }
            set
            {
                OnUrlChanging(value);
                ReportPropertyChanging("Url");
                _Url = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Url");
                OnUrlChanged();
            }
        }
        private global::System.String _Url;
        partial void OnUrlChanging(global::System.String value);
        partial void OnUrlChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String HashCode
        {
            get
            {
                return _HashCode;
            }
            set
            {
                OnHashCodeChanging(value);
                ReportPropertyChanging("HashCode");
                _HashCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HashCode");
                OnHashCodeChanged();
            }
        }
        private global::System.String _HashCode;
        partial void OnHashCodeChanging(global::System.String value);
        partial void OnHashCodeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> Length
        {
            get
            {
                return _Length;
            }
            set
            {
                OnLengthChanging(value);
                ReportPropertyChanging("Length");
                _Length = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Length");
                OnLengthChanged();
            }
        }
        private Nullable<global::System.Int32> _Length;
        partial void OnLengthChanging(Nullable<global::System.Int32> value);
        partial void OnLengthChanged();

        #endregion

        
        #region Navigation Properties
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Software_RMFile", "Software")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Software> Softwares
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Software>("Pritatro.CommonCPS.Server.EntityModel.FK_Software_RMFile", "Software");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Software>("Pritatro.CommonCPS.Server.EntityModel.FK_Software_RMFile", "Software", value);
                }
            }
        }

        #endregion

    }
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="Task")]
    [Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Task : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Task object.
        /// </summary>
        /// <param name="taskUuid">Initial value of TaskUuid.</param>
        /// <param name="taskType">Initial value of TaskType.</param>
        /// <param name="taskOrder">Initial value of TaskOrder.</param>
        public static Task CreateTask(global::System.String taskUuid, global::System.Int32 taskType, global::System.Int32 taskOrder)
        {
            Task task = new Task();
            task.TaskUuid = taskUuid;
            task.TaskType = taskType;
            task.TaskOrder = taskOrder;
            return task;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TaskUuid
        {
            get
            {
                return _TaskUuid;
            }
            set
            {
                if (_TaskUuid != value)
                {
                    OnTaskUuidChanging(value);
                    ReportPropertyChanging("TaskUuid");
                    _TaskUuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("TaskUuid");
                    OnTaskUuidChanged();
                }
            }
        }
        private global::System.String _TaskUuid;
        partial void OnTaskUuidChanging(global::System.String value);
        partial void OnTaskUuidChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 TaskType
        {
            get
            {
                return _TaskType;
            }
            set
            {
                OnTaskTypeChanging(value);
                ReportPropertyChanging("TaskType");
                _TaskType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TaskType");
                OnTaskTypeChanged();
            }
        }
        private global::System.Int32 _TaskType;
        partial void OnTaskTypeChanging(global::System.Int32 value);
        partial void OnTaskTypeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 TaskOrder
        {
            get
            {
                return _TaskOrder;
            }
            set
            {
                OnTaskOrderChanging(value);
                ReportPropertyChanging("TaskOrder");
                _TaskOrder = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TaskOrder");
                OnTaskOrderChanged();
            }
        }
        private global::System.Int32 _TaskOrder;
        partial void OnTaskOrderChanging(global::System.Int32 value);
        partial void OnTaskOrderChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String JobUuid
        {
            get
            {
                return _JobUuid;
            }
            set
            {
                OnJobUuidChanging(value);
                ReportPropertyChanging("JobUuid");
                _JobUuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JobUuid");
                OnJobUuidChanged();
            }
        }
        private global::System.String _JobUuid;
        partial void OnJobUuidChanging(global::System.String value);
        partial void OnJobUuidChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Parameters
        {
            get
            {
                return _Parameters;
            }
            set
            {
                OnParametersChanging(value);
                ReportPropertyChanging("Parameters");
                _Parameters = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Parameters");
                OnParametersChanged();
            }
        }
        private global::System.String _Parameters;
        partial void OnParametersChanging(global::System.String value);
        partial void OnParametersChanged();

        #endregion

        
        #region Navigation Properties
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_Task_Job", "Job")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Job Job
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Job>("Pritatro.CommonCPS.Server.EntityModel.FK_Task_Job", "Job").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Job>("Pritatro.CommonCPS.Server.EntityModel.FK_Task_Job", "Job").Value = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Job> JobReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Job>("Pritatro.CommonCPS.Server.EntityModel.FK_Task_Job", "Job");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Job>("Pritatro.CommonCPS.Server.EntityModel.FK_Task_Job", "Job", value);
                }
            }
        }

        #endregion

    }
}
