namespace CommonDBConstants
{
    public static class ModelNumber
    {
        // Generic CMSS Model Number for Subscriber
        public const string GenericCMSS = "SQMGENERICCMSS";
    }
    public enum PCRSystemInventoryOperationType
    {
        Delete,
        Modify
    }
    public enum PCRSystemInventoryRecordType
    {
        System,
        Device
    }

}


namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    #region Public Enumeration
    [System.Serializable()]
    [System.Flags]
    public enum DataUsage
    {
        RadioSpecific = 1,
        NeedSyncFromConfiguration = 2,
        NeedSyncFromConfigurationandRadioSpecific = RadioSpecific | NeedSyncFromConfiguration,
    };
    public enum FeatureType
    {
        LMR = 0,
        PS_LTE = 1,
    };
    [System.Serializable()]
    public enum ConfigurationStatus
    {
        Locked = 0,
        Updatable = 1
    }
    public enum AndOR
    {
        [System.Xml.Serialization.XmlEnum("")]
        None = 0,
        [System.Xml.Serialization.XmlEnum("And")]
        And = 1,
        [System.Xml.Serialization.XmlEnum("Or")]
        Or = 2,
    }
    public enum ConfigRelationshipChangeType
    {
        Select = 0,
        Unselect = 1
    }
    [System.Serializable()]
    public enum EntityType
    {
        None = 0,
        Radio,
        Codeplug,
        Template,
        MatrixKey,
        Package,
        APXRadioSystem,
        APXDataProfile,
        Group,
        RadioFeature,
        RMFile,
        Configuration
    }
    public enum ClientType
    {
        RadioManagementControl,
        JobProcessor,
        DeviceProgrammer,
        RMServer,
        JobServer,
        RMServerUtility,
        RMAPI,
        RMWebApi,
        CloudConnector
    };
    /// <summary>
    /// All values are positional from JobCreated, which is 0, to PBBPasswordChanged, which is 26.
    /// Adding new events at the end keeps the existing numbers unchanged.
    /// </summary>
    public enum ClientEventType
    {
        JobCreated,
        JobChanged,
        JobDeleted,
        APXRadioSummaryChanged,
        APXRadioSummaryDeleted,
        MatrixRadioSummaryAdded,
        MatrixRadioSummaryChanged,
        MatrixRadioSummaryDeleted,
        PBBRadioSummaryAdded,
        PBBRadioSummaryChanged,
        PBBRadioSummaryDeleted,
        BatchOpJobViewSummaryChanged,
        JobContainerSummaryCreated,
        JobContainerSummaryChanged,
        JobContainerSummaryDeleted,
        PropertyChanged,
        OTAPKeyChanged,
        DBMigrationEvent,
        ConversionEvent,
        DBSizeChangedEvent,
        OfflineJobForceRemoveWhileImportExport,
        JobCancelled,
        JobExpired,
        JobRunning,
        JobPending,
        PBBRadioDeleted,
        PBBPasswordChanged
    }
    public enum ConfigurationFieldType
    {
        Comment,
        Name
    }
    public enum APXRadioType
    {
        Unknown,
        Portable,
        Mobile
    }

    [System.Flags]
    public enum APXExtendedFlags
    {
        None = 0,
        PCIFieldSet = 0x01
    }
    public enum DatamingQuerySummaryFieldType
    {
        Comment,
        Name,
        QueryNodeData
    }

    [System.Runtime.Serialization.DataContractAttribute()]
    public enum DataMiningQueryType
    {
        [System.Runtime.Serialization.EnumMember()]
        CONFIGURATION = 0,
        [System.Runtime.Serialization.EnumMember()]
        SET = 1,
        [System.Runtime.Serialization.EnumMember()]
        RADIO = 2,
    }
    public enum DBFieldType
    {
        Varchar,
        Bit,
        Int,
        Numeric,
        Binary,
        DataTime
    }

    public enum FieldLocation
    {
        CommonColumn,
        XMLColumn,
        MVOColumn,
        MapColumn,
        PrepandColumn,
        RadioColumn,
        APXRadioSystemColumn,
        APXDataProfileColumn,
        ConfigurationColumn
    };

    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Flags]
    public enum ConnectionMethod
    {
        [System.Runtime.Serialization.EnumMember()]
        None = 0,
        [System.Runtime.Serialization.EnumMember()]
        WIRED = 1,
        [System.Runtime.Serialization.EnumMember()]
        OTAP = 2,
        [System.Runtime.Serialization.EnumMember()]
        RRP = 4,
        [System.Runtime.Serialization.EnumMember()]
        PROVISIONING = 8,
        [System.Runtime.Serialization.EnumMember()]
        DMR3RRP = 16,
        [System.Runtime.Serialization.EnumMember()]
        WIFI = 32,
        [System.Runtime.Serialization.EnumMember()]
        BLUETOOTH = 64,
        /// <summary>
        /// WIRED | WIFI = 1 | 32 = 33. HasFlag(USBOrWIFI) is true only when both bits are set. Use
        /// (value &amp; USBOrWIFI) != 0 to test for either one.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        USBOrWIFI = WIRED | WIFI,
        /// <summary>
        /// WIRED | WIFI | BLUETOOTH = 1 | 32 | 64 = 97.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        USBOrWIFIOrBT = WIRED | WIFI | BLUETOOTH,
        /// <summary>
        /// 0x80 is 128, the next free bit after BLUETOOTH (64), so it does not overlap any other
        /// member.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        FUDALLYUSB = 0x80,
    };

    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Flags]
    public enum ASTROPasswordPolicy
    {
        [System.Runtime.Serialization.EnumMember()]
        None = 0,
        [System.Runtime.Serialization.EnumMember()]
        Read = 1,
        [System.Runtime.Serialization.EnumMember()]
        Write = 2,
        [System.Runtime.Serialization.EnumMember()]
        Open = 4,
    };

    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum DatabaseSpaceLevel
    {
        [System.Runtime.Serialization.EnumMember()]
        DatabaseSpaceNormal = 0,
        [System.Runtime.Serialization.EnumMember()]
        DatabaseSpaceWarning = 1,
        [System.Runtime.Serialization.EnumMember()]
        DatabaseSpaceCritical = 2,
    };

    [System.Runtime.Serialization.DataContractAttribute()]
    public enum BluetoothDunPeerIpAssignmentType
    {
        [System.Runtime.Serialization.EnumMember()]
        DYNAMIC = 0,
        [System.Runtime.Serialization.EnumMember()]
        STATIC = 1,
    };

    public enum AutoReadSetting
    {
        No_Auto_Read = 0, // will not create codeplug unless user select to generate config/template in addition to manual read
        No_Generate_Config = 1, // will not create codeplug after manual reads, but in future if user import the codeplug, configuration will be generated
        Generate_Config = 2, // will create codeplug and configuration after manual reads
        Generate_Config_Or_Template_And_Apply = 3
    }
    public enum AutoAddSetting
    {
        No_Auto_Add = 0,
        Template = 1,
        Configuration = 2
    }
    /// <summary>
    /// The members are listed out of numeric order (Modify is 0x02), but only the values count. No
    /// member has the value 0, so default(ChangeType) prints as "0" rather than a name.
    /// </summary>
    [System.Flags]
    public enum ChangeType
    {
        Modify = 0x02,
        SystemReload = 0x01,
        DatabaseUpgrade = 0x04
    }

    [System.Flags]
    public enum FeatureStatus
    {
        None = 0x01,
        Disabled = 0x02,
        Free = 0x04,
        Active = 0x08,
        Registered = 0x10,
        PendingActive = 0x20,
        PendingDisabled = 0x40,
        ScheduledActivation = 0x80
    };
    public enum FeatureCodeType
    {
        RadioSingle,
        RadioCombined,
        Application,
        CapacityMax,
        CapacityMaxLight
    };
    public enum AppLicenseType
    {
        RadioManagement,
        PCR_NPSPAC,
        PCR_RRP,
        PCR_25KHZ,
        PCR_NONSPAINFREQ,
        PCR_NONKOREAANALOGCHAN,
        PBB_HKP,
        PBB_Bluetooth,
        //Must keep this at the end
        Unknown
    };

    /// <summary>
    /// Members without an explicit value take the previous value plus one, so each one's number
    /// depends on its position. Inserting or reordering a member above an explicit assignment
    /// changes the numbers of every implicit member after it. NULL is 0 and Multi_System_OTAR is
    /// 82.
    /// </summary>
    public enum ASTRO_OptionIDs
    {
        NULL, // This token holds a value of zero.
        Trunked_Radio_Trace_Remote_Monitor, // This option offers trunked radio trace and remote monitor functions.
        Over_the_Air_Provisioning, // This radio option offers over the air programming capabilities.
        APX6000XE, // This option enhances the radio's performance when compared to the APX6000 radios.
        RF_Preamp, // This option enhances radio receiver performance.
        ASTRO_Digital_Operation, // When this option is enabled, the radio can operate on ASTRO systems or channels.
        P25_Radio_Authentication, // When this option is enabled, the following is available for authentication: P25 trunking ACIV, P25 trunking ACIV-P, P25 trunking ACIV-S, P25 conventional ACIV1, P25 conventional ACIV2, and P25 conventional ACIV2-V2.
        OTAR_with_Multikey, // When this option is not present, the OTAR key fields are still available in the codeplug since the radio supports one key per group (as opposed to multikey).  When the option is present, tThis option allows up to 128 keys per group. 
        Multikey_Id, // This option allows up to 128 keys per group (as opposed to one key per group if not present). 
        Federal_Government_Front_Panel_Programming_Enhancement, // This option allows enhancements to the front panel programming feature set.
        Motorcycle_Radio, // This option allows the selected band to be enabled only when motorcycle is selected in radio configuration.
        _7_800_MHz_Primary_Band, // This option allows radio to transmit and/or receive 7.8GHz signals.
        VHF_Primary_Band, // This option allows radio to transmit and/or receive VHF signals.
        UHF_Range_1_Primary_Band, // This option allows radio to transmit and/or receive UHF Range 1 signals.
        _900MHZ_ID, // This option allows radio to transmit and/or receive 900MHz signals
        VHF_MP_Primary_Band, // This option allows radio to transmit and/or receive VHF medium power (2.5-5 watts) signals.
        VHF_HP_Primary_Band, // This option allows radio to transmit and/or receive VHF high power (5-10 watts) signals.
        UHF_R1_MP_Primary_Band, // This option allows radio to transmit and/or receive UHF R1 medium power (2.5-4.4 watts) signals.
        UHF_R1_HP_Primary_Band, // This option allows radio to transmit and/or receive UHF R1 high power (4.4-5 Watts) signals.
        UHF_R2_MP_Primary_Band, // This option allows radio to transmit and/or receive UHF Range 2 Medium Power (2.5 - 4.4W) signals.
        UHF_Range_2_Primary_Band, // This option allows radio to transmit and/or receive UHF Range 2 (403 - 430 MHz) signals.
        _7_800_MHz_Secondary_Band, // When selected, this option allows a second 7.8 GHz receive band and/or a second 7.8 GHz transmit band that is usable simultaneously with the Primary bands.
        VHF_Secondary_Band, // When selected, this option allows a second VHF receive band and/or a second VHF transmit band that is usable simultaneously with the Primary bands.
        UHF_Range_1_Secondary_Band, // When selected, this option allows a second UHF Range 1 receive band and/or a second UHF Range 1 transmit band that is usable simultaneously with the Primary bands.
        UHF_Range_2_Secondary_Band, // When selected, this option allows a second UHF Range 2 receive band and/or a second RF Range 2 transmit band that is usable simultaneously with the Primary bands.
        VHF_MPZ_Secondary_Band, // When selected, this option allows a second VHF medium Power receive band and/or a second VHF medium Power transmit band that is usable simultaneously with the Primary bands.
        VHF_HP_Secondary_Band, // When selected, this option allows a second VHF high Power receive band and/or a second VHF high Power transmit band that is usable simultaneously with the Primary bands.
        UHF_R1_MP_Secondary_Band, // When selected, this option allows a second UHF Range 1 medium Power receive band and/or a second UHF Range 1 medium Power transmit band that is usable simultaneously with the Primary bands.
        UHF_R1_HP_Secondary_Band, // When selected, this option allows a second UHF Range 1 high Power receive band and/or a second UHF Range 1 high Power transmit band that is usable simultaneously with the Primary bands.
        UHF_R2_MP_Secondary_Band, // When selected, this option allows a second UHF Range 2 medium Power receive band and/or a second UHF Range 2 Power transmit band that is usable simultaneously with the Primary bands.
        Bluetooth_Id, // This option allows operation in the Bluetooth Radio Band.
        Enhanced_Zone_Bank, // This option expands the Zone Bank capability of the radio. This is enabled when the radio is in AdminMode.  In non-Admin mode, the capability of the radio is determined by the number of bytes per beacon in the radio and channel parameters
        ASK_Enable, // This option enables ASK.
        Legacy_SW_System_Key_Enable, // This option enables challenge/response authentication when selected as a part of Authentication Policy. In non-authentication policy mode, this option enables OTAR transfers where key is delivered over-the-air in encrypted form.
        Enable_Dual_Band_Operation, // This option allows the second radio to operate on the Advanced Trunking Bands.
        One_Touch_Status_Message, // This option assigns additional (Level 2) functionality to the P1/Star key.
        SMARTZONE_Systems_Operation, // This option allows operation on Smartzone systems.
        SMARTNET_Systems_Operation, // This option allows operation on Smartnet systems.
        Man_Down_Operation, // This option enables Man Down feature.
        Enhancement_Level_2, // This option increases power to the transmitter in antenna area 2 during an emergency, in order to facilitate better calling range.
        Advanced_Digital_Privacy_Software, // This option enables the ADP software in the Radio.
        _125_kHz_FCC_Mandate, // This option enables radio presense of 12.5 kHz capable channel.
        Conventional_Tactical_Rekey, // This option allows a radio to rekey or erase the radio encryption key. When the option is installed, the radio rekey or erase is initiated by the press of a user key.
        Extreme_Noise_Reduction, // This option limits the squelch range for a more efficient noise rejection.
        DVRS_PSU_Activation, // This option allows the radio to operate in DVRS PSU mode.  DVRS_PSU_Location must be programmed to DVRS.
        Extended_Dispatch_Enable, // This option allows the radio to participate in Extended Dispatch group calls on ASTRO systems.
        Enhancement_Level_1, // This option increases power to the transmitter in antenna area 1 during an emergency, in order to facilitate better calling range.
        GPS_Activation, // This option enables GPS.
        APX_Lite_Option, // This option is active when the radio option is enabled.
        P_9600_or_3600_Single_System_Trigger, // This option uses a trigger at the system level to indicate if the system is a 3600 or 9600 system.
        Packet_Data_Interface, // This option enables the connectivity of the VoIP Radio Client Service application to third party data modems through an Ethernet connection and a setup using a CSU-type device.
        SMARTZONE_OMNILINK_Multizone_Operation, // This option allows operation on SmartZone systems with multiple zones that support subscribers registering to more than one zone.
        Conventional_Voting_Scan, // This option allows the radio to operate on Conventional Voting Scan channels. 
        FCC_Conventional_Front_Panel_Programming, // This option allows enhancements to the front panel programming feature set. When this option is off (applies to P25 only), "Do not transmit radio ID" in L2 FPP menu is fixed with value 'no'.
        ASTRO_25_9600_Baud_Trunking_Systems_Operation, // This option allows the radio to operate on wideband trunked systems.
        Collaborative_Phase_1, // Deprecated.
        Encrypted_Tactical_Inhibit, // This option allows a radio to inhibit the encryption and decryption functions of the Tactical VTEK module.
        TDMA_Operation, // This option allows the mobile to operate on TDMA systems with the specified channel type.
        FDNY_Emergency_Rx_Tx_Tone_Set, // This option allows the mobile to have RX Tx tone for FDNY. 
        Front_Display_and_Full_Keypad, // This option activates standard front voter features.
        Fireground_Accountability_Software, // This option allows the radio to accept Accountability and Safety messages. Allows a user to input safety and rescue tones.
        V24_Software_Enable, // This option activates V.24 functionalities.
        DVRS_MSU_Operation, // This option allows the radio to operate in DVRS MSU mode.
        P25_Common_Air_Interface, // This option allows the radio to operate in conventional P25 system.
        Enhanced_Data_Operation, // This option activates the system to support enhanced data including GPS position data and telemetry messaging.
        Site_Selectable_Alert_For_P25_Trunking, // This option takes SITE_SEL_ALERT and SITE_SEL_MACRO_ENABLE as its parameters. SITE_SEL_ALERT setting sets alert tone and SITE_SEL_MACRO_ENABLE is a macro configuration that combines required options to enable site selectable alert. Taking these parameters simplifies the programming of the option. 
        LTE_Operation, // This option allows the user to operate on LTE system.
        Dual_Radio_Operation, // This option allows the radio to operate in dual radio mode.
        Encrypted_VPN_Gateway, // This option enables VPN servers connectivity.
        Tone_Signaling, // This option enables tone signaling.
        APX_Geofence, // This option enables the Geofencing feature for Mission Critical (MC).
        RSI_Data, // This option allows a radio to operate with an RSO and RSU (Remote Speaker and Remote Speaker Microphone) using the WAVE data service.
        _800_900MHz_ID, // This option allows radio to transmit and/or receive 800 MHz and 900 MHz signals.
        WiFi_Capability, // This option enables the radio’s WiFi Transceiver which allows the radio to connect to an IP data network.
        Adaptive_Noise_Suppression, // This option allows a radio to add adaptive noise suppression capability to analog and digital FM encoded audio in Menu 3.8. FLASHport APX 7000 radios can use this FLASHport upgrade in the field when needed.
        Group_Services, // This option allows radio to operate on LTE/WiFi Mission Critical system and be able to be channel selected on an LTE/WiFi server channel.
        Pritatro_VML_Data_Modem_Tethering, // This option allows the radio user to connect a personal computer or laptop to the internet through the radio's data connection.
        Mission_Critical_Geofence, // This option activates the standard MC Geofence Features.
        Third_Party_Data_Modem_Tethering,
        Advanced_Encryption_Standard,
        Night_Vision_Goggle,
        NYPD_Trigger,
        Multi_System_OTAR,
        /// <summary>
        /// Explicit 84 leaves 83 without a member. The implicit members after it continue from
        /// here: Smart_Connect is 85 and ATAK_HOption is 91.
        /// </summary>
        SmartConnect_Over_Broadband = 84,
        Smart_Connect, // Invalid option.
        Des_Sw_Software_Crypto,
        DVRS_PSU_CONVENTIONAL_SCAN_ENABLED,
        ETSI_Regulatory_Region_Enabled,
        GERMAN_FED_GOV_ENABLED,
        ViQi_Voice_Control,// This option supports adding ViQi voice control commands to the radio.
        ATAK_HOption,// This option supports adding ATAK.
        /// <summary>
        /// Explicit 93 skips 92, which Tactical_Services takes below. LTE_HW_Enablement follows
        /// this line and so gets 94.
        /// </summary>
        Voice_Control_Basic=93,//This option supports adding basic voice control command to the radio.
        LTE_HW_Enablement,
        /// <summary>
        /// Declared after LTE_HW_Enablement but numbered between ATAK_HOption (91) and
        /// Voice_Control_Basic (93). An implicit member added directly after this line would get
        /// 93, and C# accepts the duplicate with Voice_Control_Basic without error, so give new
        /// members explicit values.
        /// </summary>
        Tactical_Services = 92, // This option enables support for P25 Tactical Services
        /// <summary>
        /// Explicit 96 leaves 95 without a member.
        /// </summary>
        Adaptive_Speaker_Volume_Enabled = 96, //This option enables Adaptive Speaker Volume feature
        /// <summary>
        /// The Freon members are a separate block from 1001 to 1006, well clear of the 0-96 option
        /// range.
        /// </summary>
        Freon_7_800_MHz = 1001, // This option enables permission for the Freon band to operate on 7.8 GHz
        Freon_VHF = 1002, // This option enables permission for the Freon band to operate on VHF frequencies
        Freon_UHF_Range_1 = 1003, // This option enables permission for the Freon band to operate on UHF Range 1 frequencies
        Freon_UHF_Range_2 = 1004, // This option enables permission for the Freon band to operate on UHF Range 2 frequencies
        Freon_900_MHz = 1005, // This option enables permission for the Freon band to operate on 900 MHz frequencies
        Freon_8_900_MHz = 1006 // This option enables permission for the Freon band to operate on 8-900 MHz frequencies
    }

    [System.Serializable()]
    public enum CopySetOptions
    {
        Do_Not_Apply_To_Any_Configuration,
        Apply_To_Current_Configuration,
        Apply_To_All_Configurations
    }

    /// <summary>
    /// The value 1 has no member. IN_PROGRESS is 2.
    /// </summary>
    public enum DBUpgradeStatus
    {
        NOT_START = 0,
        IN_PROGRESS = 2,
        Complete = 3,
        Error = 4
    }

    [System.Serializable()]
    public enum CruncherStatus
    {
        NONE = 0,
        AWAITING_PRE_CHECK = 1,
        PRE_CHECKING = 2,
        POPULATING = 3,
        AWAITING_SWITCH_OVER = 4,
        AWAITING_POPULATION = 5,
        JOB_STATUS_AWAITING_RMC_PEPARING = 6,
        AWAITING_Proccessing = 7,
        Proccessing = 8
    }

    [System.Serializable()]
    public enum ClearDataType
    {
        File = 0,
        DB = 1
    }

    [System.Serializable()]
    public enum ClearDataStatus
    {
        NOT_START = 0,
        CLEAR_FILE = 1,
        CLEAR_DB = 2,
        COMPLETED = 3
    }

    [System.Runtime.Serialization.DataContractAttribute()]
    public enum AstroSystemARSMode
    {
        [System.Runtime.Serialization.EnumMember()]
        DISABLED = 0,
        [System.Runtime.Serialization.EnumMember()]
        SERVER = 1,
        [System.Runtime.Serialization.EnumMember()]
        NONSERVER = 2,
        /// <summary>
        /// Explicit 5 leaves 3 and 4 without members.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        ENHANCEDSERVER = 5
    }

    /// <summary>
    /// The XmlEnum strings match the member names, but XML is written and read through these
    /// strings, so they must stay as they are even if a member is renamed.
    /// </summary>
    public enum AstroSystemSubType
    {
        [System.Xml.Serialization.XmlEnum("ASTRO")]
        ASTRO = 0,
        [System.Xml.Serialization.XmlEnum("MDC")]
        MDC = 1,
        [System.Xml.Serialization.XmlEnum("TYPEII")]
        TYPEII = 2,
        [System.Xml.Serialization.XmlEnum("DVRS")]
        DVRS = 3,
        [System.Xml.Serialization.XmlEnum("ASTRO25")]
        ASTRO25 = 4,
        [System.Xml.Serialization.XmlEnum("QCII")]
        QCII = 5
    }

    /// <summary>
    /// Both the XML and data-contract forms use the text TRUNCKING, exactly as spelled. Renaming a
    /// member changes its data-contract name, because [EnumMember] without a Value uses the member
    /// name. Changing an XmlEnum string changes the text written to XML and the text expected when
    /// reading it.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum AstroSystemType
    {
        [System.Runtime.Serialization.EnumMember()]
        [System.Xml.Serialization.XmlEnum("TRUNCKING")]
        TRUNCKING = 0,
        [System.Runtime.Serialization.EnumMember()]
        [System.Xml.Serialization.XmlEnum("CONVENTIONAL")]
        CONVENTIONAL = 1,
        [System.Runtime.Serialization.EnumMember()]
        [System.Xml.Serialization.XmlEnum("BROADBANDONLY")]
        BROADBANDONLY = 2,
        [System.Runtime.Serialization.EnumMember()]
        [System.Xml.Serialization.XmlEnum("CONVENTIONALBROADBAND")]
        CONVENTIONALBROADBAND = 3,
        [System.Runtime.Serialization.EnumMember()]
        [System.Xml.Serialization.XmlEnum("TRUNKINGBROADBAND")]
        TRUNKINGBROADBAND = 4
    }

    public enum AssociationType
    {
        PCRFirmwareCodeplugAssociation,
        TemplatePackageAssociation,
        CodeplugPackageAssociation
    }
    public static class Constants
    {
        public const string pbaFileExtension             = ".pba";
        public const string cpdFileExtension             = ".cpd";
        public const string logFileExtension             = ".zip";
        public const string defFileExtension             = ".pak";
        /// <summary>
        /// 1024 * 300 = 307,200 bytes, which is 300 KB.
        /// </summary>
        public const int RMFILE_BLOCK_SIZE               = 1024 * 300;
        /// <summary>
        /// 1024 * 3072 = 3,145,728 bytes, which is 3 MB.
        /// </summary>
        public const int RMFILE_LARGE_BLOCK_SIZE         = 1024 * 3072; // 1 MB = 1024 KB 
        public const string PCR_RRP_PRESERVE_AUTHENTICATIONKEY = "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";
        public const string FUSION_FW_GEN_MODEL = "SI SERIES VSM";        
    }

    #endregion

    #region Common Public Enumerations
    /// <summary>
    /// Numbering starts at 1, so default(AppLockType), which is 0, is not a named lock type.
    /// </summary>
    public enum AppLockType
    {
        AppLockRead = 1,
        AppLockWrite = 2,
        AppLockForCfgRead = 3,
        AppLockForCfgWrite = 4
    }
    /// <summary>
    /// Every value is explicit, so reordering members changes no numbers. The next free value is
    /// 25. Members 16 to 19 carry EntityType.Radio and all the others carry EntityType.Codeplug.
    /// </summary>
    public enum DeviceFieldType
    {
        [EntityBelonging(EntityType.Codeplug)]
        RadioAlias = 0,
        [EntityBelonging(EntityType.Codeplug)]
        BluetoothDUNSubscriberIP = 1,
        [EntityBelonging(EntityType.Codeplug)]
        BluetoothDUNPeerIP = 2,
        [EntityBelonging(EntityType.Codeplug)]
        BluetoothFriendlyName = 3,
        [EntityBelonging(EntityType.Codeplug)]
        OtarID = 4,
        [EntityBelonging(EntityType.Codeplug)]
        PeerIP = 5,
        [EntityBelonging(EntityType.Codeplug)]
        SubscriberIP = 6,
        [EntityBelonging(EntityType.Codeplug)]
        SubscriberPort = 7,
        [EntityBelonging(EntityType.Codeplug)]
        UserName = 8,
        [EntityBelonging(EntityType.Codeplug)]
        UserPIN = 9,
        [EntityBelonging(EntityType.Codeplug)]
        UserLoginUnitID = 10,
        [EntityBelonging(EntityType.Codeplug)]
        AskRequired = 11,
        [EntityBelonging(EntityType.Codeplug)]
        RadioId = 12,
        [EntityBelonging(EntityType.Codeplug)]
        CAI = 13,
        [EntityBelonging(EntityType.Codeplug)]
        FiveToneId = 14,
        [EntityBelonging(EntityType.Codeplug)]
        AccessoryIP = 15,
        [EntityBelonging(EntityType.Radio)]
        ForeignIP = 16,
        [EntityBelonging(EntityType.Radio)]
        SerialNumber = 17,
        [EntityBelonging(EntityType.Radio)]
        DeviceID = 18,
        [EntityBelonging(EntityType.Radio)]
        Comments = 19,
        [EntityBelonging(EntityType.Codeplug)]
        WAVEUSERID = 20,
        [EntityBelonging(EntityType.Codeplug)]
        WAVEUSERPASSWORD = 21,
        [EntityBelonging(EntityType.Codeplug)]
        WAVEACTIVATIONCODE = 22,
        [EntityBelonging(EntityType.Codeplug)]
        CallerAlias = 23,
        [EntityBelonging(EntityType.Codeplug)]
        RadioPrimaryMDCID = 24,
    }
    public enum DeviceType
    {
        IS_A_RADIO,
        IS_A_TEMPLATE
    }


    [System.Serializable()]
    public enum DeviceIDType
    {
        DeviceID = 0,
        RRPLogicalID,
        DMR3RRPDeviceID

    }
    #endregion
}
