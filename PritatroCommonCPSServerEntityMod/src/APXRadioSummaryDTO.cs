namespace Pritatro.CommonCPS.Server.EntityModel
{
    using System;
    using System.Runtime.Serialization;
    using Pritatro.CommonCPS.Server.CommonDBConstants;

    /// <summary>
    /// DTO for APXRadioSummary
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    public class APXRadioSummaryDTO : RadioSummaryDTO
    {
        /// <summary>
        /// APX Radio Ask Required
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("AskRequired", "APXCodeplug")]
        public Nullable<bool> AskRequired { get; set; }

        /// <summary>
        /// Gets or sets AskRequiredEncrypt
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("AskRequiredEncrypt", "APXCodeplug")]
        public string AskRequiredEncrypt { get; set; }

        /// <summary>
        /// APX Radio Bluetooth Subscriber IP
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("BluetoothDUNSubscriberIP", "APXCodeplug")]
        public string BluetoothDUNSubscriberIP { get; set; }

        /// <summary>
        /// APX Radio Bluetooth Peer IP
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("BluetoothDUNPeerIP", "APXCodeplug")]
        public string BluetoothDUNPeerIP { get; set; }

        /// <summary>
        /// APX Radio BluetoothFriendlyName
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("BluetoothFriendlyName", "APXCodeplug")]
        public string BluetoothFriendlyName { get; set; }

        /// <summary>
        /// APX Radio OtarID
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("OtarID", "APXCodeplug")]
        public int? OtarID { get; set; }

        /// <summary>
        /// APX Radio Peer IP
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("PeerIP", "APXCodeplug")]
        public string PeerIP { get; set; }

        /// <summary>
        /// APX Radio Subscriber IP
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("SubscriberIP", "APXCodeplug")]
        public string SubscriberIP { get; set; }

        /// <summary>
        /// APX Radio UserLoginUnitID
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("UserLoginUnitID", "APXCodeplug")]
        public string UserLoginUnitID { get; set; }

        /// <summary>
        /// APX Radio UserName
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("UserName", "APXCodeplug")]
        public string UserName { get; set; }

        /// <summary>
        /// APX Radio UserPIN
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("UserPIN", "APXCodeplug")]
        public string UserPIN { get; set; }

        /// <summary>
        /// Gets or sets UserPINEncrypt
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("UserPINEncrypt", "APXCodeplug")]
        public string UserPINEncrypt { get; set; }

        /// <summary>
        /// APX Radio BluetoothEnable
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("BluetoothEnable", "APXCodeplug")]
        public Nullable<bool> BluetoothEnable { get; set; }

        /// <summary>
        /// APX Radio LocationEnable
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("LocationEnable", "APXCodeplug")]
        public Nullable<bool> LocationEnable { get; set; }

        /// <summary>
        /// APX Radio P25LocationReporting
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("P25LocationReporting", "APXCodeplug")]
        public Nullable<bool> P25LocationReporting { get; set; }

        /// <summary>
        /// APX Radio AutomaticRegistrationServiceModes
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("ArsMode", "APXCodeplug")]
        public int? ArsMode { get; set; }

        /// <summary>
        /// APX Radio DirectLocationRegistration
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("DirectLocationRegistration", "APXCodeplug")]
        public Nullable<bool> DirectLocationRegistration { get; set; }

        /// <summary>
        /// APX Radio LocationServerIPAddress
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("LocationServerIPAddress", "APXCodeplug")]
        public string LocationServerIPAddress { get; set; }

        /// <summary>
        /// APX Radio BluetoothPANNetworkBaseAddress
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("BluetoothPANNetworkBaseAddress", "APXCodeplug")]
        public string BluetoothPANNetworkBaseAddress { get; set; }

        /// <summary>
        /// APX Radio RadioAliasEnable
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("RadioAliasEnable", "APXCodeplug")]
        public Nullable<bool> RadioAliasEnable { get; set; }

        /// <summary>
        /// APX Radio OtarEnable
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("OtarEnable", "APXCodeplug")]
        public Nullable<bool> OtarEnable { get; set; }

        /// <summary>
        /// APX Radio AstroOtarEnable
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("AstroOtarEnable", "APXCodeplug")]
        public Nullable<bool> AstroOtarEnable { get; set; }

        /// <summary>
        /// APX Radio SecureOperation
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("SecureOperation", "APXCodeplug")]
        public Nullable<int> SecureOperation { get; set; }

        /// <summary>
        /// APX Radio AESEnable
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("AESEnable", "APXCodeplug")]
        public Nullable<bool> AESEnable { get; set; }

        /// <summary>
        /// APX Radio BluetoothDunPeerIpAssignmentType
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("BluetoothDunPeerIpAssignmentType", "APXCodeplug")]
        public Nullable<int> BluetoothDunPeerIpAssignmentType { get; set; }

        /// <summary>
        /// APX Radio UserNameDisplayTextSize
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("UserNameDisplayTextSize", "APXCodeplug")]
        public Nullable<int> UserNameDisplayTextSize { get; set; }

        /// <summary>
        /// APX Radio UserLoginUnitIDTextSize
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("UserLoginUnitIDTextSize", "APXCodeplug")]
        public Nullable<int> UserLoginUnitIDTextSize { get; set; }

        /// <summary>
        /// APX Radio UserLoginUnitIDEnable
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("UserLoginUnitIDEnable", "APXCodeplug")]
        public Nullable<bool> UserLoginUnitIDEnable { get; set; }

        /// <summary>
        /// APX Radio AutomaticRegistrationServerAddress
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("AutomaticRegistrationServerAddress", "APXCodeplug")]
        public string AutomaticRegistrationServerAddress { get; set; }

        /// <summary>
        /// APX Radio AstroEnableFlashCode
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("AstroEnableFlashCode", "APXCodeplug")]
        public byte[] AstroEnableFlashCode { get; set; }

        /// <summary>
        /// APX Radio AstroEnableFlashCodeEncrypt
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("AstroEnableFlashCodeEncrypt", "APXCodeplug")]
        public string AstroEnableFlashCodeEncrypt { get; set; }

        /// <summary>
        /// APX Radio AstroPurchasedFlashCode
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("AstroPurchasedFlashCode", "APXCodeplug")]
        public byte[] AstroPurchasedFlashCode { get; set; }

        /// <summary>
        /// APX Radio AstroPurchasedFlashCodeEncrypt
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("AstroPurchasedFlashCodeEncrypt", "APXCodeplug")]
        public string AstroPurchasedFlashCodeEncrypt { get; set; }

        /// <summary>
        /// APX Radio ForeignIP
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("ForeignIP", "APXRadio")]
        public string ForeignIP { get; set; }

        /// <summary>
        /// APX Radio ExtendedFlags
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("ExtendedFlags", "APXCodeplug")]
        public int? ExtendedFlags { get; set; }

        /// <summary>
        /// Gets or sets OwnerAdvKeyType
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("OwnerAdvKeyType", "APXCodeplug")]
        public int? OwnerAdvKeyType { get; set; }

        /// <summary>
        /// Gets or sets OwnerAdvKeyTypeEncrypt
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("OwnerAdvKeyTypeEncrypt", "APXCodeplug")]
        public string OwnerAdvKeyTypeEncrypt { get; set; }

        /// <summary>
        /// Gets or sets HomeSystemId
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("HomeSystemId", "APXCodeplug")]
        public int? HomeSystemId { get; set; }

        /// <summary>
        /// Gets or sets HomeSystemIdEncrypt
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("HomeSystemIdEncrypt", "APXCodeplug")]
        public string HomeSystemIdEncrypt { get; set; }

        /// <summary>
        /// Gets or sets OwnerWacnId
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("OwnerWacnId", "APXCodeplug")]
        public int? OwnerWacnId { get; set; }

        /// <summary>
        /// Gets or sets OwnerWacnIdEncrypt
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("OwnerWacnIdEncrypt", "APXCodeplug")]
        public string OwnerWacnIdEncrypt { get; set; }

        /// <summary>
        /// APX group data job id
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("GroupDataJobId", "ReadWriteJob")]
        public int? GroupDataJobId { get; set; }

        /// <summary>
        /// Gets or sets DisableWriteProtect
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("DisableWriteProtect", "APXCodeplug")]
        public Nullable<bool> DisableWriteProtect { get; set; }

        /// <summary>
        /// Gets or sets DisableWriteProtectEncrypt
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("DisableWriteProtectEncrypt", "APXCodeplug")]
        public string DisableWriteProtectEncrypt { get; set; }

        /// <summary>
        /// Gets or sets APXRadioType
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("APXRadioType", "APXRadio")]
        public Nullable<APXRadioType> APXRadioType { get; set; }

        /// <summary>
        /// Gets or sets PeerIP_A41818
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("PeerIP_A41818", "APXCodeplug")]
        public string PeerIP_A41818 { get; set; }

        /// <summary>
        /// Gets or sets SubscriberIP_A41819
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("SubscriberIP_A41819", "APXCodeplug")]
        public string SubscriberIP_A41819 { get; set; }

        /// <summary>
        /// Gets or sets LanguageSetting
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("LanguageSetting", "APXCodeplug")]
        public string LanguageSetting { get; set; }

        /// <summary>
        /// Gets or sets VASetting
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("VASetting", "APXCodeplug")]
        public string VASetting { get; set; }

        /// <summary>
        /// Gets or sets LPWarningCode
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("LPWarningCode", "APXCodeplug")]
        public string LPWarningCode { get; set; }

        /// <summary>
        /// Gets or sets DeviceInfoFields
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("DeviceInfoFields", "APXCodeplug")]
        public string DeviceInfoFields { get; set; }

        /// <summary>
        /// APX Radio PasswordPolicy
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("PasswordPolicy", "APXCodeplug")]
        public ASTROPasswordPolicy PasswordPolicy { get; set; }

        /// <summary>
        /// APX Radio CodeplugPassword
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("CodeplugPassword", "APXCodeplug")]
        public string CodeplugPassword { get; set; }

        /// <summary>
        /// Gets or sets AvailablePCIs
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("AvailablePCIs", "APXCodeplug")]
        public string AvailablePCIs { get; set; }

        /// <summary>
        /// Gets or sets ConfiguraitonUsedPCIs
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("ConfiguraitonUsedPCIs", "APXCodeplug")]
        public string ConfiguraitonUsedPCIs { get; set; }

        /// <summary>
        /// Gets or sets VisiblePCIs
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("VisiblePCIs", "APXCodeplug")]
        public string VisiblePCIs { get; set; }

        /// <summary>
        /// Gets or sets MaceSecureHardwareType
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("MaceSecureHardwareType", "APXRadio")]
        public string MaceSecureHardwareType { get; set; }

        /// <summary>
        /// Gets or sets MaceSecureHardwareTypeEncrypt
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("MaceSecureHardwareTypeEncrypt", "APXRadio")]
        public string MaceSecureHardwareTypeEncrypt { get; set; }

        /// <summary>
        /// Gets or sets MaceSecureHardwareVersion
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("MaceSecureHardwareVersion", "APXRadio")]
        public string MaceSecureHardwareVersion { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Provisioned
        /// </summary>
        [DataMember]
        [SummaryFieldMapper("Provisioned", "APXRadio")]
        public bool Provisioned { get; set; }
    }
}
