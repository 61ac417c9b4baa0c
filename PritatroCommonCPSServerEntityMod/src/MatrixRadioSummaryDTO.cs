namespace Pritatro.CommonCPS.Server.EntityModel
{
    using System;
    using System.Runtime.Serialization;
    using Pritatro.CommonCPS.Server.CommonDBConstants;

    /// <summary>
    /// MatrixRadioSummaryDTO
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    public class MatrixRadioSummaryDTO : RadioSummaryDTO
    {
        /// <summary>
        /// Gets or sets RadioId
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("RadioId", "MatrixCodeplug")]
        public Nullable<int> RadioId { get; set; }

        /// <summary>
        /// Gets or sets CAI
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("CAI", "MatrixCodeplug")]
        public Nullable<int> CAI { get; set; }

        /// <summary>
        /// Gets or sets FiveToneId
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("FiveToneId", "MatrixCodeplug")]
        public string FiveToneId { get; set; }

        /// <summary>
        /// Gets or sets PasswordPolicy
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("PasswordPolicy", "MatrixCodeplug")]
        public PCRPasswordPolicy PasswordPolicy { get; set; }

        /// <summary>
        /// Gets or sets CodeplugPassword
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("CodeplugPassword", "Codeplug")]
        public string CodeplugPassword { get; set; }

        /// <summary>
        /// Gets or sets MaxAttempts
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("MaxAttempts", "MatrixCodeplug")]
        public Nullable<int> MaxAttempts { get; set; }

        /// <summary>
        /// Gets or sets PasswordRemainAttempts
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("PasswordRemainAttempts", "MatrixRadio")]
        public Nullable<int> PasswordRemainAttempts { get; set; }

        /// <summary>
        /// Gets or sets SubscriberIP
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("SubscriberIP", "MatrixCodeplug")]
        public string SubscriberIP { get; set; }

        /// <summary>
        /// Gets or sets SubscriberPort
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("SubscriberPort", "MatrixCodeplug")]
        public Nullable<int> SubscriberPort { get; set; }

        /// <summary>
        /// Gets or sets AccessoryIP
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("AccessoryIP", "MatrixCodeplug")]
        public string AccessoryIP { get; set; }

        /// <summary>
        /// Gets or sets WAVEUSERID
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("WAVEUSERID", "MatrixCodeplug")]
        public string WAVEUSERID { get; set; }

        /// <summary>
        /// Gets or sets WAVEACTIVATIONCODE
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("WAVEACTIVATIONCODE", "MatrixCodeplug")]
        public string WAVEACTIVATIONCODE { get; set; }

        /// <summary>
        /// Gets or sets WAVEUSERPASSWORD
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("WAVEUSERPASSWORD", "MatrixCodeplug")]
        public string WAVEUSERPASSWORD { get; set; }

        /// <summary>
        /// Gets or sets BluetoothEnable
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("BluetoothEnable", "MatrixCodeplug")]
        public Nullable<bool> BluetoothEnable { get; set; }

        /// <summary>
        /// Gets or sets RadioIdCAIEanble
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("RadioIdCAIEanble", "MatrixCodeplug")]
        public Nullable<bool> RadioIdCAIEanble { get; set; }

        /// <summary>
        /// Gets or sets LinkType
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("LinkType", "MatrixCodeplug")]
        public Nullable<LinkType> LinkType { get; set; }

        /// <summary>
        /// Gets or sets MasterIP
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("MasterIP", "MatrixCodeplug")]
        public string MasterIP { get; set; }

        /// <summary>
        /// Gets or sets MasterUDPPort
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("MasterUDPPort", "MatrixCodeplug")]
        public string MasterUDPPort { get; set; }

        /// <summary>
        /// Gets or sets AuthenticationKey
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("AuthenticationKey", "MatrixCodeplug")]
        public string AuthenticationKey { get; set; }

        /// <summary>
        /// Gets or sets RegionName
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("RegionName", "Radio")]
        public Nullable<RegionName> RegionName { get; set; }

        /// <summary>
        /// Gets or sets DMR3ControllerIP
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("DMR3ControllerIP", "MatrixCodeplug")]
        public string DMR3ControllerIP { get; set; }

        /// <summary>
        /// Gets or sets DMR3ControllerUDPPort
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("DMR3ControllerUDPPort", "MatrixCodeplug")]
        public string DMR3ControllerUDPPort { get; set; }

        /// <summary>
        /// Gets or sets DMR3NetworkID
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("DMR3NetworkID", "MatrixCodeplug")]
        public string DMR3NetworkID { get; set; }

        /// <summary>
        /// Gets or sets LanguageSetting
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("LanguageSetting", "MatrixCodeplug")]
        public string LanguageSetting { get; set; }

        /// <summary>
        /// Gets or sets VASetting
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("VASetting", "MatrixCodeplug")]
        public string VASetting { get; set; }

        /// <summary>
        /// Gets or sets PhysicalSerialNumber
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("PhysicalSerialNumber", "MatrixRadio")]
        public string PhysicalSerialNumber { get; set; }

        /// <summary>
        /// Gets or sets FirmwareType
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("FirmwareType", "MatrixCodeplug")]
        public string FirmwareType { get; set; }

        /// <summary>
        /// Gets or sets TanapaNo
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("TanapaNo", "MatrixRadio")]
        public string TanapaNo { get; set; }

        /// <summary>
        /// Gets or sets CFSHardwareID
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("CFSHardwareID", "MatrixRadio")]
        public string CFSHardwareID { get; set; }

        /// <summary>
        /// Gets or sets PCRDeviceCertificatesCount
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("PCRDeviceCertificatesCount", "MatrixCodeplug")]
        public int PCRDeviceCertificatesCount { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Provisioned
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("Provisioned", "MatrixRadio")]
        public bool Provisioned { get; set; }

        /// <summary>
        /// matrix radio BpEsn
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("BpEsn", "MatrixRadio")]
        public string BpEsn { get; set; }

        /// <summary>
        /// matrix radio CallerAlias
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("CallerAlias", "MatrixRadio")]
        public string CallerAlias { get; set; }

        /// <summary>
        /// matrix radio WDate
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("WDate", "MatrixRadio")]
        public Nullable<byte> WDate { get; set; }

        /// <summary>
        /// matrix radio SecondaryPackageVersion
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("SecondaryPackageVersion", "MatrixRadio")]
        public string SecondaryPackageVersion { get; set; }

        /// <summary>
        /// Gets or sets RadioPrimaryMDCID
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("RadioPrimaryMDCID", "MatrixCodeplug")]
        public string RadioPrimaryMDCID { get; set; }
    }
}
