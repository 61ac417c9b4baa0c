using System;
using System.Linq;
using System.Runtime.Serialization;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// DTO holding basic properties for radio summary
    /// </summary>  
    [KnownType(typeof(APXRadioSummaryDTO))]
    [KnownType(typeof(MatrixRadioSummaryDTO))]
    [KnownType(typeof(CommonRadioSummaryDTO))]
    [DataContract(IsReference = true)]
    [Serializable]
    public class RadioSummaryDTO : IEntityDTO
    {
        /// <summary>
        /// Radio Device alias
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("DeviceID", "Radio")]
        public string DeviceID { get; set; }

        /// <summary>
        /// Radio Serial Number
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("SerialNumber", "Radio")]
        public String SerialNumber { get; set; }

        /// <summary>
        /// Radio model number
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("ModelNumber", "Radio")]
        public string ModelNumber { get; set; }

        /// <summary>
        /// Per radio password required
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("PasswordPerDevice", "Codeplug")]
        public bool PasswordPerDevice { get; set; }

        /// <summary>
        /// Radio Name
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("RadioAlias", "Codeplug")]
        public string RadioAlias { get; set; }

        /// <summary>
        /// Column TemplateUuid
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("TemplateUuid", "Codeplug")]
        public System.Guid? TemplateUuid { get; set; }

        /// <summary>
        /// Radio Template located in the templates table
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("Name", "Template")]
        public string TemplateName { get; set; }

        /// <summary>
        /// Column ConfigurationUuid
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("ConfigurationUuid", "Codeplug")]
        public System.Guid? ConfigurationUuid { get; set; }

        /// <summary>
        /// Radio Configuration
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("Name", "Configuration")]
        public string ConfigurationName { get; set; }

        /// <summary>
        /// Column ConfigurationOptionsList
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("ConfigurationOptionsList", "Codeplug")]
        public byte[] ConfigurationOptionsList { get; set; }

        /// <summary>
        /// Radio Template TimeStamp
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("Timestamp", "Template")]
        public byte[] TemplateTimestamp { get; set; }
        
        /// <summary>
        /// Codeplug Version
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("CodeplugVersion", "Codeplug")]
        public string CodeplugVersion { get; set; }

        /// <summary>
        /// Firmware Version
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("FirmwareVersion", "Codeplug")]
        public string FirmwareVersion { get; set; }

        /// <summary>
        /// Boot block and/or Feature Bundle
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("BBFBundleVersion", "Codeplug")]
        public string BBFBundleVersion { get; set; }

        /// <summary>
        /// Working Codeplug Uuid
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("WorkingCodeplugUuid", "Radio")]
        public System.Guid? WorkingCodeplugUuid { get; set; }
        
        /// <summary>
        /// Radio Codeplug timestamp
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("Timestamp", "Codeplug")]
        public byte[] WorkingCodeplugTimestamp { get; set; }
        
        /// <summary>
        /// Radio Status
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("RadioStatus", "Radio")]
        public int? RadioStatus { get; set; }
        
        /// <summary>
        /// Last Job Uuid
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("LastJobUuid", "Radio")]
        public System.Guid? LastJobUuid { get; set; }

        /// <summary>
        /// Last Job name
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("JobName", "ReadWriteJob")]
        public string LastJobName { get; set; }

        /// <summary>
        /// Last Job timestamp
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("Timestamp", "ReadWriteJob")]
        public byte[] LastJobTimestamp { get; set; }

        /// <summary>
        /// Last Job status
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("JobStatus", "Job")]
        public JobStatus? JobStatus { get; set; }

        /// <summary>
        /// Type of last job run
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("JobType", "ReadWriteJob")]
        public JobType? JobType { get; set; }

        /// <summary>
        /// Cruncher Status for last job
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("CruncherStatus", "Job")]
        public CruncherStatus? CruncherStatus { get; set; }

        /// <summary>
        /// Product family
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("ProductFamily", "Radio")]
        public int? ProductFamily { get; set; }

        /// <summary>
        /// Change Indicator - cached from codeplug
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("ChangeIndicator", "Codeplug")]
        public int? ChangeIndicator { get; set; }

        /// <summary>
        /// Radio comments
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("Comments", "Radio")]
        public string Comments { get; set; }

        /// <summary>
        /// Radio group name
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("Name", "Group")]
        public string GroupName { get; set; }

        /// <summary>
        /// Radio group Uuid
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("GroupUuid", "Radio")]
        public Guid? GroupUuid { get; set; }

        /// <summary>
        /// Radio upgrade capability
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("UpgradeAbility", "Codeplug")]
        public Boolean? UpgradeAbility { get; set; }

        /// <summary>
        /// radio service flag
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("CFS", "Codeplug")]
        public string CFS { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps this property out of the contract: it is never serialized, and
        /// after deserialization it holds null. It still carries a SummaryFieldMapper, because that
        /// attribute is separate from the data contract. DataMember in this class sets no Name, so
        /// wire names equal property names and renaming a property changes the contract. Members
        /// are written in alphabetical order. DataContract(IsReference = true) writes shared
        /// instances once with ids, whatever the serializer's PreserveObjectReferences setting is.
        /// The KnownType list lets the three derived summaries appear wherever this type is
        /// declared.
        /// </summary>
        [IgnoreDataMember]
        [SummaryFieldMapper("CFSEncrypt", "Codeplug")]
        public string CFSEncrypt { get; set; }

        /// <summary>
        /// Has PBA
        /// </summary>
        [DataMember]
        public Boolean? IsHasPba { get; set; }

        /// <summary>
        /// configurationversion stamp
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("ConfigurationVersionStamp", "Codeplug")]
        public Int64? OriginalConfigurationVersionStamp { get; set; }

        /// <summary>
        /// Current configuration version stamp
        /// </summary>
        [DataMember]
        public Int64? CurrentConfigurationVersionStamp { get; set; }

        /// <summary>
        /// Codeplug h option version stamp
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("HOptionVersionStamp", "Codeplug")]
        public long HOptionVersionStamp { get; set; }

        /// <summary>
        /// Codeplug BLL sync version stamp
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("BLLSyncDataVersionStamp", "Codeplug")]
        public long BLLSyncDataVersionStamp { get; set; }
      
        /// <summary>
        /// Determine if device is synced with config db file
        /// </summary>
        [DataMember]
        public Boolean? IsOutOfSync { get; set; }

        /// <summary>
        /// Cached sync error code, used by presentation to display radio sync state
        /// </summary>
        [DataMember]
        public Int32? SyncErrorCode { get; set; }

        /// <summary>
        /// Like HOptionVersionStamp and BLLSyncDataVersionStamp, this member is non-nullable. When
        /// its element is missing on input it stays at the zero value instead of null, so a missing
        /// value cannot be told apart from zero. Members with no SummaryFieldMapper name no source
        /// column. Examples are IsHasPba, IsOutOfSync, SyncErrorCode, IPProgramSystemType and the
        /// Current…VersionStamp values. Each mapping is a pair of column and entity, and the same
        /// column appears under several entities. Name appears under Template, Configuration and
        /// Group; Timestamp appears under Template, Codeplug and ReadWriteJob. So both parts are
        /// needed to identify the source.
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("WorkMode", "Radio")]
        public WorkMode WorkMode { get; set; }

        /// <summary>
        /// Current change indication version stamp
        /// </summary>
        [DataMember]
        public Int64? CurrentChangeIndicatorVersionStamp { get; set; }

        /// <summary>
        /// Column Alias
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("Alias", "IPProgramSystem")]
        public string IPProgramSystemAlias { get; set; }

        /// <summary>
        /// IPProgram type.
        /// </summary>
        [DataMember]
        public IPProgramSystemType? IPProgramSystemType { get; set; }

        /// <summary>
        /// Column IPProgramSystemUuid
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("IPProgramSystemUuid", "Radio")]
        public System.Guid? IPProgramSystemUuid { get; set; }

        /// <summary>
        /// Gets and sets the LastProgrammedDate attribute.
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("LastProgrammedDate", "Codeplug")]
        public System.DateTime? LastProgrammedDate { get; set; }

        /// <summary>
        /// Gets and sets the ProvisioningUuid attribute.
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("ProvisioningUuid", "Codeplug")]
        public System.Guid? ProvisioningUuid { get; set; }

        /// <summary>
        /// Gets and sets the ProvisioningName attribute.
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("ProvisioningName", "Codeplug")]
        public string ProvisioningName { get; set; }

        /// <summary>
        /// Radio Activity Status Info
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("LastContactTime", "RadioActivityStatus")]
        public DateTime? LastContactTime { get; set; }

    }
}
