/*
 * Defines the data shapes for package requests, for PCR and ASTRO package summaries, for radio
 * summaries and for sort and search options. It also defines an Entity Framework ObjectContext
 * that exposes twelve entity sets and the Software entity. The KnownType attributes on the base
 * classes let a data contract serializer accept a derived instance wherever the base type is
 * declared. The context creates each ObjectSet the first time it is read, and its AddTo methods
 * queue entities by entity-set name. Software takes part in this through the Softwares set and
 * reaches its RMFile through the FK_Software_RMFile relationship.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// AssociatedPackageUuids is an auto-property with no initializer, so it is null unless a
    /// sender fills it; check it before iterating. FileUuid and the associated entries refer to
    /// other records only by identifier string.
    /// </summary>
    public class PackageRequest
    {
        [DataMember]
        public string FileUuid { get; set; }
        [DataMember]
        public PackageType PackageType { get; set; }
        [DataMember]
        public string PackageName { get; set; }
        [DataMember]
        public string PackageVersion { get; set; }
        [DataMember]
        public string PackageDesc { get; set; }
        [DataMember]
        public string CompatibleVersion { get; set; }
        [DataMember]
        public string TargetModel { get; set; }
        [DataMember]
        public List<string> AssociatedPackageUuids { get; set; }
    }

    /// <summary>
    /// A DataContractSerializer rejects derived instances it was not told about, so a new subclass
    /// of this abstract request must also be listed here or it fails to deserialize where
    /// PCRPackageRequest is declared.
    /// </summary>
    [KnownType(typeof(PCRCodepluRequest))]
    [KnownType(typeof(PCRFirmwareRequest))]
    [KnownType(typeof(PCRFirmwareCodeplugPairGroupRequest))]
    [KnownType(typeof(PCRLanguagePackRequest))]
    [KnownType(typeof(PCRVoiceAnnouncementRequest))]
    public abstract class PCRPackageRequest
    {
        /// <summary>
        /// The only member shared by all five subclasses; each subclass adds its own selecting
        /// fields on top of it.
        /// </summary>
        [DataMember]
        public string PackageVersion {get; set;}
    }

    public class PCRFirmwareRequest : PCRPackageRequest
    {
        [DataMember]
        public string PackageName { get; set; }
    }

    /// <summary>
    /// Region is a non-nullable int, so a request that omits it arrives as 0 and cannot be told
    /// apart from an explicit region 0.
    /// </summary>
    public class PCRCodepluRequest : PCRPackageRequest
    {
        [DataMember]
        public string ModelNo { get; set; }
        [DataMember]
        public string TanapaNo { get; set; }
        [DataMember]
        public int Region { get; set; }
    }

    public class PCRVoiceAnnouncementRequest : PCRPackageRequest
    {
        [DataMember]
        public string PackageName { get; set; }
    }

    public class PCRLanguagePackRequest : PCRPackageRequest
    {
        /// <summary>
        /// PackageID is a string here, and LanguagePackFamily is a plain int that defaults to 0
        /// when omitted.
        /// </summary>
        [DataMember]
        public string PackageID { get; set; }
        [DataMember]
        public int LanguagePackFamily { get; set; }
    }

    /// <summary>
    /// Unlike the matching summary class, FirmwareVersion, CodeplugVersion and Region are all
    /// required in shape here; Region again falls back to 0 when not sent.
    /// </summary>
    public class PCRFirmwareCodeplugPairGroupRequest : PCRPackageRequest
    {
        [DataMember]
        public string PackageName { get; set; }
        [DataMember]
        public string FirmwareVersion { get; set; }
        [DataMember]
        public string CodeplugVersion { get; set; }
        [DataMember]
        public int Region { get; set; }
    }

    /// <summary>
    /// This base is concrete, not abstract, so a bare PCRPackageSummary can be sent as well as the
    /// three listed subclasses. Nullable dates and sizes let rows with missing values travel as
    /// null instead of as default values.
    /// </summary>
    [KnownType(typeof(PCRFirmwareCodeplugPairGroupSummary))]
    [KnownType(typeof(PCRLanguagePackSummary))]
    [KnownType(typeof(PCRVoiceAnnouncementSummary))]
    [Serializable]
    public class PCRPackageSummary
    {
        [DataMember]
        public string SoftwareUuid { get; set; }
        /// <summary>
        /// Timestamp is a raw byte array copied by reference through this auto-property; whoever
        /// set it still shares the same array.
        /// </summary>
        [DataMember]
        public Byte[] Timestamp { get; set; }
        [DataMember]
        public string FileUuid { get; set; }
        [DataMember]
        public DateTime? CreatedDate { get; set; }
        [DataMember]
        public DateTime? ModifiedDate { get; set; }
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public int? FileSize { get; set; }
        [DataMember]
        public string PackageUuid { get; set; }
        [DataMember]
        public string PackageGroup { get; set; }
    }

    /// <summary>
    /// This class carries both the inherited FileSize (int?) and its own Size (string); nothing
    /// here ties the two together, so each must be set on its own.
    /// </summary>
    [Serializable]
    public class PCRFirmwareCodeplugPairGroupSummary : PCRPackageSummary
    {
        [DataMember]
        public string PackageName { get; set; }
        [DataMember]
        public string FirmwareVersion { get; set; }
        [DataMember]
        public string CodeplugVersion { get; set; }
        /// <summary>
        /// Region is nullable here, whereas the request counterpart uses a plain int.
        /// </summary>
        [DataMember]
        public int? Region { get; set; }
        [DataMember]
        public string Size { get; set; }
        [DataMember]
        public int? ReferenceCount { get; set; }
        [DataMember]
        public bool? IsUpdating { get; set; }
    }

    [Serializable]
    public class PCRVoiceAnnouncementSummary : PCRPackageSummary
    {
        [DataMember]
        public string PackageName { get; set; }
        [DataMember]
        public int? ReferenceCount { get; set; }
    }

    [Serializable]
    public class PCRLanguagePackSummary : PCRPackageSummary
    {
        [DataMember]
        public string PackageName { get; set; }
        [DataMember]
        public string PackageID { get; set; }
        [DataMember]
        public string PackageVersion { get; set; }
        [DataMember]
        public int? LanguagePackFamily { get; set; }
        [DataMember]
        public int? ReferenceCount { get; set; }
    }

    /// <summary>
    /// This hierarchy runs parallel to PCRPackageSummary rather than deriving from it, so the two
    /// families are not interchangeable where either base type is declared. It adds
    /// PackageDescription to the shared fields.
    /// </summary>
    [KnownType(typeof(ASTROFirmwareSummary))]
    [KnownType(typeof(ASTROLanguagePackSummary))]
    [KnownType(typeof(ASTROVoiceAnnouncementSummary))]
    [Serializable]
    public class ASTROPackageSummary
    {
        [DataMember]
        public string SoftwareUuid { get; set; }
        [DataMember]
        public Byte[] Timestamp { get; set; }
        [DataMember]
        public string FileUuid { get; set; }
        [DataMember]
        public DateTime? CreatedDate { get; set; }
        [DataMember]
        public DateTime? ModifiedDate { get; set; }
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public string PackageUuid { get; set; }
        [DataMember]
        public int? FileSize { get; set; }
        [DataMember]
        public string PackageDescription { get; set; }
    }

    [Serializable]
    public class ASTROFirmwareSummary : ASTROPackageSummary
    {
        [DataMember]
        public string PackageName { get; set; }
        [DataMember]
        public string PackageVersion { get; set; }
        /// <summary>
        /// HfwsFlag is a nullable int rather than a bool, so any integer, or null, can be carried.
        /// </summary>
        [DataMember]
        public int? HfwsFlag { get; set; }
        [DataMember]
        public string DspVersion { get; set; }
        [DataMember]
        public string SoftwareVersion { get; set; }
        [DataMember]
        public string MaceFlashVersion { get; set; }
        [DataMember]
        public string PsdtVersion { get; set; }
        [DataMember]
        public string OptBrdHwHostVersion { get; set; }
        [DataMember]
        public string ConBrdHwHostVersion { get; set; }
        [DataMember]
        public string TargetModel { get; set; }
        [DataMember]
        public int? ReferenceCount { get; set; }
    }

    [Serializable]
    public class ASTROVoiceAnnouncementSummary : ASTROPackageSummary
    {
        [DataMember]
        public string PackageName { get; set; }
        [DataMember]
        public string PackageVersion { get; set; }
        [DataMember]
        public int? ReferenceCount { get; set; }
    }

    [Serializable]
    public class ASTROLanguagePackSummary : ASTROPackageSummary
    {
        [DataMember]
        public string PackageName { get; set; }
        [DataMember]
        public string PackageVersion { get; set; }
        [DataMember]
        public string LpID { get; set; }
        [DataMember]
        public string PackageLanguage { get; set; }
        [DataMember]
        public string CompatibleVersion { get; set; }
        [DataMember]
        public int? ReferenceCount { get; set; }
    }

    /// <summary>
    /// OrderByColumn is a free-form string; nothing in this class checks it against real column
    /// names.
    /// </summary>
    public class OrderByOption
    {
        [DataMember]
        public string OrderByColumn { get; set; }
        /// <summary>
        /// Option uses the OrderOption enum; a value the sender leaves unset arrives as that enum's
        /// zero value.
        /// </summary>
        [DataMember]
        public OrderOption Option { get; set; }
    }

    /// <summary>
    /// ClientTimeZone and ClientTimeStyle are kept as plain strings; nothing here parses or
    /// validates them.
    /// </summary>
    public class SearchOption
    {
        [DataMember]
        public string SearchString { get; set; }
        [DataMember]
        public string ClientTimeZone { get; set; }
        [DataMember]
        public string ClientTimeStyle { get; set; }
    }

    /// <summary>
    /// The KnownType list names APXRadioSummary and MatrixRadioSummary so either can travel where
    /// RadioSummary is declared. The status and type fields are nullable ints whose codes are not
    /// defined in this class.
    /// </summary>
    [KnownType(typeof(APXRadioSummary))]
    [KnownType(typeof(MatrixRadioSummary))]
    [Serializable]
    public class RadioSummary
    {

        [DataMember]
        public string DeviceUuid { get; set; }
        [DataMember]
        public string SerialNumber { get; set; }
        [DataMember]
        public string ModelNumber { get; set; }
        [DataMember]
        public string RadioAlias { get; set; }
        [DataMember]
        public string TemplateName { get; set; }
        [DataMember]
        public string JobName { get; set; }
        [DataMember]
        public string CodeplugVersion { get; set; }
        [DataMember]
        public string FirmwareVersion { get; set; }
        [DataMember]
        public string WorkingCodeplugUuid { get; set; }
        [DataMember]
        public int? RadioStatus { get; set; }
        [DataMember]
        public int? JobStatus { get; set; }
        [DataMember]
        public int? JobType { get; set; }
        [DataMember]
        public int? CruncherStatus { get; set; }
        [DataMember]
        public int? ProductFamily { get; set; }
        [DataMember]
        public int? ChangeIndicator { get; set; }



        [DataMember]
        public string Comments { get; set; }

        /// <summary>
        /// GroupInfo, GroupName and GroupUuid are three independent strings; nothing here keeps
        /// them in step.
        /// </summary>
        [DataMember]
        public string GroupInfo { get; set; }
        [DataMember]
        public string GroupName { get; set; }
        [DataMember]
        public string GroupUuid { get; set; }


    }
    /// <summary>
    /// PlanningRadioId and RadioId, and likewise PlanningCAI and CAI, are separate nullable values
    /// held side by side without any check between them.
    /// </summary>
    [Serializable]
    public class MatrixRadioSummary : RadioSummary
    {
        [DataMember]
        public int? PlanningRadioId { get; set; }
        [DataMember]
        public int? PlanningCAI { get; set; }
        [DataMember]
        public int? RadioId { get; set; }
        [DataMember]
        public int? CAI { get; set; }
        [DataMember]
        public string SubscriberIP { get; set; }
        [DataMember]
        public string AccessoryIP { get; set; }
        [DataMember]
        public string CFS { get; set; }
    }
    /// <summary>
    /// The nullable bools here are three-state: null, true and false are each a distinct value on
    /// the wire.
    /// </summary>
    [Serializable]
    public class APXRadioSummary : RadioSummary
    {
        [DataMember]
        public bool? AskRequired { get; set; }
        [DataMember]
        public string BluetoothDUNSubscriberIP { get; set; }
        [DataMember]
        public string BluetoothDUNPeerIP { get; set; }
        [DataMember]
        public string BluetoothFriendlyName { get; set; }
        [DataMember]
        public int? OtarID { get; set; }
        [DataMember]
        public string PeerIP { get; set; }
        [DataMember]
        public string SubscriberIP { get; set; }
        [DataMember]
        public string UserLoginUnitID { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string UserPIN { get; set; }
        [DataMember]
        public bool? RadioAliasEnable { get; set; }
        [DataMember]
        public bool? OtarEnable { get; set; }
        [DataMember]
        public bool? AstroOtarEnable { get; set; }
        [DataMember]
        public int? SecureOperation { get; set; }
        [DataMember]
        public int? BluetoothDunPeerIpAssignmentType { get; set; }
        [DataMember]
        public int? UserNameDisplayTextSize { get; set; }
        [DataMember]
        public int? UserLoginUnitIDTextSize { get; set; }
        [DataMember]
        public bool? UserLoginUnitIDEnable { get; set; }
        [DataMember]
        public string AutomaticRegistrationServerAddress { get; set; }
        /// <summary>
        /// Both flash-code properties are byte arrays passed by reference, so changing the array
        /// after assignment changes what gets serialized.
        /// </summary>
        [DataMember]
        public Byte[] AstroPurchasedFlashCode { get; set; }
        [DataMember]
        public bool? BluetoothEnable { get; set; }
        [DataMember]
        public Byte[] AstroEnableFlashCode { get; set; }
        [DataMember]
        public string ForeignIP { get; set; }
        [DataMember]
        public int? OwnerAdvKeyType { get; set; }
        [DataMember]
        public int? OwnerSystemId { get; set; }
        [DataMember]
        public bool? DisableWriteProtect { get; set; }
        [DataMember]
        public int? ExtendedFlags { get; set; }
    }

    /// <summary>
    /// Lazy loading is switched off in every constructor, so each way of building the context
    /// behaves the same. A navigation property therefore stays empty until the caller loads it
    /// explicitly, for example through Include or a reference's Load.
    /// </summary>
    public class RMServerEntities : ObjectContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework look up the connection string of that name in
        /// the application configuration. The second argument sets the default container, so the
        /// bare entity-set names used below resolve without a container prefix.
        /// </summary>
        public RMServerEntities()
            : base("name=RMServerEntities", "RMServerEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = false;
        }
        /// <summary>
        /// The string given here can be a full EntityClient connection string or a "name="
        /// reference, just as in the parameterless constructor.
        /// </summary>
        public RMServerEntities(string connectionString)
            : base(connectionString, "RMServerEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = false;
        }
        /// <summary>
        /// This constructor uses a connection the caller already built instead of reading
        /// configuration.
        /// </summary>
        public RMServerEntities(EntityConnection connection)
            : base(connection, "RMServerEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = false;
        }
        /// <summary>
        /// Each field caches one ObjectSet and stays null until its property is first read.
        /// </summary>
        private ObjectSet<Device> _Devices;
        private ObjectSet<Group> _Groups;
        private ObjectSet<Software> _Softwares;
        private ObjectSet<JobContainer> _JobContainers;
        private ObjectSet<Job> _Jobs;
        private ObjectSet<Task> _Tasks;
        private ObjectSet<APXDataProfile> _APXDataProfiles;
        private ObjectSet<APXRadioSystem> _APXRadioSystems;
        private ObjectSet<MatrixKey> _MatrixKeys;
        private ObjectSet<RMFile> _RMFiles;
        private ObjectSet<RadioFeature> _RadioFeatures;
        private ObjectSet<DeviceCapability> _DeviceCapabilities;

        public ObjectSet<Device> Devices
        {
            // The null-coalescing assignment creates the set on first read and returns the cached
            // instance afterwards. The string must match an entity-set name in the model, or
            // CreateObjectSet fails.
            get { return _Devices  = _Devices  ?? CreateObjectSet<Device>("Devices");  }
        }
        public ObjectSet<Group> Groups
        {
            get { return _Groups = _Groups ?? CreateObjectSet<Group>("Groups"); }
        }
        public ObjectSet<Software> Softwares
        {
            get { return _Softwares = _Softwares ?? CreateObjectSet<Software>("Softwares"); }
        }

        public ObjectSet<JobContainer> JobContainers
        {
            get { return _JobContainers  = _JobContainers ?? CreateObjectSet<JobContainer>("JobContainers");}
        }

        public ObjectSet<Job> Jobs
        {
            get { return _Jobs  = _Jobs  ?? CreateObjectSet<Job>("Jobs"); }
        }

        public ObjectSet<Task>  Tasks
        {
            get { return _Tasks = _Tasks ?? CreateObjectSet<Task>("Tasks"); }
        }
        
        public ObjectSet<APXDataProfile>  APXDataProfiles
        {
            get { return _APXDataProfiles = _APXDataProfiles ?? CreateObjectSet<APXDataProfile>("APXDataProfiles"); }
        }

        public ObjectSet<APXRadioSystem> APXRadioSystems
        {
            get { return _APXRadioSystems = _APXRadioSystems ?? CreateObjectSet<APXRadioSystem>("APXRadioSystems"); }
        }

        public ObjectSet<MatrixKey> MatrixKeys
        {
            get { return _MatrixKeys = _MatrixKeys ?? CreateObjectSet<MatrixKey>("MatrixKeys"); }
        }
        public ObjectSet<RMFile> RMFiles
        {
            get { return _RMFiles = _RMFiles ?? CreateObjectSet<RMFile>("RMFiles"); }
        }

        public ObjectSet<RadioFeature>  RadioFeatures 
        {
            get { return _RadioFeatures =  _RadioFeatures ?? CreateObjectSet<RadioFeature>("RadioFeatures"); }
        }
        public ObjectSet<DeviceCapability> DeviceCapabilities
        {
            get { return _DeviceCapabilities = _DeviceCapabilities ?? CreateObjectSet<DeviceCapability>("DeviceCapabilities"); }
        }

        #region method
        /// <summary>
        /// AddObject puts the entity into the Added state in the named set; nothing reaches the
        /// database until SaveChanges runs on this context. Each set name must match its property's
        /// name exactly.
        /// </summary>
        public void AddToDevices(Device device)
        {
            base.AddObject("Devices", device);
        }
        public void AddToGroups(Group group)
        {
            base.AddObject("Groups", group);
        }
        public void AddToSoftwares(Software software)
        {
            base.AddObject("Softwares", software);
        }
        public void AddToJobContainers(JobContainer jobContainer)
        {
            base.AddObject("JobContainers", jobContainer);
        }
        public void AddToJobs(Job job)
        {
            base.AddObject("Jobs", job);
        }
        public void AddToTasks(Task task)
        {
            base.AddObject("Tasks", task);
        }
        public void AddToAPXDataProfiles(APXDataProfile aPXDataProfile)
        {
            base.AddObject("APXDataProfiles", aPXDataProfile);
        }
        public void AddToAPXRadioSystems(APXRadioSystem aPXRadioSystem)
        {
            base.AddObject("APXRadioSystems", aPXRadioSystem);
        }
        public void AddToMatrixKeys(MatrixKey matrixKey)
        {
            base.AddObject("MatrixKeys", matrixKey);
        }
        public void AddToRMFiles(RMFile rMFile)
        {
            base.AddObject("RMFiles", rMFile);
        }
        public void AddToRadioFeatures(RadioFeature radioFeature)
        {
            base.AddObject("RadioFeatures", radioFeature);
        }
        public void AddToDeviceCapabilities(DeviceCapability deviceCapability)
        {
            base.AddObject("DeviceCapabilities", deviceCapability);
        }
        #endregion
    }
    #region Entities
    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so an instance
    /// referenced twice in one graph is written once and referenced afterwards. The four KnownType
    /// entries allow derived package types to travel as Software.
    /// </summary>
    [EdmEntityType(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="Software")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(ASTROPackage))]
    [KnownType(typeof(Codeplug))]
    [KnownType(typeof(PCRPackage))]
    [KnownType(typeof(Template))]
    [Serializable]
    public class Software : EntityObject
    {
        /// <summary>
        /// The factory sets only the two properties mapped as non-nullable. For example,
        /// CreateSoftware(null, ts) throws ConstraintException from the SoftwareUuid setter before
        /// it returns.
        /// </summary>
        public static Software CreateSoftware(string softwareUuid, global::System.Byte[] timestamp)
        {
            Software software = new Software();
            software.SoftwareUuid= softwareUuid;
            software.Timestamp= timestamp;
            return software;
        }
        
        /// <summary>
        /// This is the entity key, so it identifies the row in the state manager.
        /// </summary>
        private string _SoftwareUuid;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public string SoftwareUuid
        {
            get
            {
                return _SoftwareUuid;
            }
            set
            {
                // For an entity already tracked and not in the Added state, ReportPropertyChanging
                // on a key member throws. The equality check lets a same-value assignment pass
                // without raising any change notification.
                if (_SoftwareUuid != value)
                {
                    ReportPropertyChanging("SoftwareUuid");
                    // Passing false rejects null, so a null key throws ConstraintException.
                    _SoftwareUuid = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("SoftwareUuid");
                }
            }
        }

        private byte[] _Timestamp;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public byte[] Timestamp
        {
            get
            {
                // For byte arrays, GetValidValue hands back a copy, so changing the returned array
                // does not change the stored timestamp.
                return StructuralObject.GetValidValue(_Timestamp);
            }
            set
            {
                // There is no equality check here, so every assignment reports a change and marks
                // Timestamp modified on a tracked entity, even when the bytes are identical.
                ReportPropertyChanging("Timestamp");
                _Timestamp = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Timestamp");
            }
        }

        private string _FileUuid;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string FileUuid
        {
            get
            {
                return _FileUuid;
            }
            set
            {
                ReportPropertyChanging("FileUuid");
                // Passing true to SetValidValue lets null through for this optional column.
                _FileUuid = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileUuid");
            }
        }

        private Nullable<System.DateTime> _CreatedDate;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.DateTime> CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                ReportPropertyChanging("CreatedDate");
                // The Nullable<DateTime> overload passes the value through as it is, null
                // included.
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
            }
        }

        private Nullable<System.DateTime> _ModifiedDate;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.DateTime> ModifiedDate
        {
            get
            {
                return _ModifiedDate;
            }
            set
            {
                ReportPropertyChanging("ModifiedDate");
                _ModifiedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedDate");
            }
        }

        private string _Comment;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                ReportPropertyChanging("Comment");
                _Comment = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Comment");
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore keep XML and SOAP serializers from walking into the related
        /// file, while DataMember keeps it in data contract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Pritatro.CommonCPS.Server.EntityModel", "FK_Software_RMFile", "RMFile")]
        [DataMember]
        public RMFile File
        {
            get
            {
                // The relationship name and role must match the model exactly. With lazy loading
                // off, Value is null until the file has been loaded or attached, even if a related
                // row exists.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RMFile>("Pritatro.CommonCPS.Server.EntityModel.FK_Software_RMFile", "RMFile").Value;
            }
            // Assigning Value rewires the FK_Software_RMFile link in the state manager; assigning
            // null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RMFile>("Pritatro.CommonCPS.Server.EntityModel.FK_Software_RMFile", "RMFile").Value = value;
            }
        }

        /// <summary>
        /// This exposes the EntityReference itself, so callers can run Load or read the related key
        /// without touching File. Browsable(false) hides it from designer property grids.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<RMFile> FileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RMFile>("Pritatro.CommonCPS.Server.EntityModel.FK_Software_RMFile", "RMFile");
            }
            set
            {
                // InitializeRelatedReference attaches a reference that arrived through
                // deserialization. A null value is ignored, which leaves the existing reference in
                // place rather than clearing it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RMFile>("Pritatro.CommonCPS.Server.EntityModel.FK_Software_RMFile", "RMFile", value);
                }
            }
        }
    }
    #endregion
}
