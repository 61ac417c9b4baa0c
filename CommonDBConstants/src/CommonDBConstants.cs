/*
 * Declares enumerations that other server code uses as shared values: migration stages, job and
 * job-container states, licensing and firmware options, per-model feature bit masks, import/export
 * and serialization options, comparison operators, and product or version families. There is no
 * logic, so the types relate only through the values stored or passed elsewhere. Some are marked
 * Serializable for runtime serialization. Others carry DataContract with EnumMember on each member
 * so data contract serializers write them by name. The Flags enums combine single-bit members with
 * bitwise OR.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    #region MigrationProject

    /// <summary>
    /// Explicit values fix each stage's number even if members are reordered. Complete is the only
    /// mixed-case name, so case-sensitive parsing by name must use exactly that spelling.
    /// </summary>
    [Serializable]
    public enum MigrationStatus
    {
        NOT_START = 0,
        STARTED = 1,
        RADIO_AND_COMMON_COMPLETE = 2,
        TEMPLATE_SELECTION_SAVED =3 ,
        TEMPLATE_COMPLETE = 4,
        SCHEDULE_IN_PROGRESS = 5,
        Complete = 6,
        ABORT = 7
    };

    #endregion

    #region Job
    /// <summary>
    /// No explicit values, so numbers follow declaration order from 0: JOB_STATUS_PENDING is 0 and
    /// JOB_STATUS_PACKAGE_DOWNLOADED is 20. Inserting a member in the middle renumbers every member
    /// after it.
    /// </summary>
    [Serializable]
    public enum JobStatus
    {
        JOB_STATUS_PENDING,

        JOB_STATUS_RUNNING,

        JOB_STATUS_PERFORMED,

        JOB_STATUS_FAILED,

        JOB_STATUS_EXPIRED,

        JOB_STATUS_CANCELED,

        JOB_STATUS_CREATED,

        JOB_STATUS_SCHEDULED,

        JOB_STATUS_TRANSFERRED,

        /// <summary>
        /// The numeric suffix is not the enum value. JOB_STATUS_TRANSFERRED_10 is 9 and
        /// JOB_STATUS_TRANSFERRED_99 is 18, because they simply continue the implicit sequence.
        /// </summary>
        JOB_STATUS_TRANSFERRED_10,

        JOB_STATUS_TRANSFERRED_20,

        JOB_STATUS_TRANSFERRED_30,

        JOB_STATUS_TRANSFERRED_40,

        JOB_STATUS_TRANSFERRED_50,

        JOB_STATUS_TRANSFERRED_60,

        JOB_STATUS_TRANSFERRED_70,

        JOB_STATUS_TRANSFERRED_80,

        JOB_STATUS_TRANSFERRED_90,

        JOB_STATUS_TRANSFERRED_99,

        JOB_STATUS_CODEPLUG_DOWNLOADED,

        JOB_STATUS_PACKAGE_DOWNLOADED,
    }

    [Serializable]
    public enum JobTypCategory
    {
        ReadWrite,
        BatchOperation,
        DBMigration
    }

    [Serializable]
    public enum JobSubType
    {
        None,
        SyncDataAfterCloudImport
    }

    /// <summary>
    /// Member order differs from JobStatus, so casting a number from one enum to the other changes
    /// its meaning. For example, 4 is JOB_STATUS_EXPIRED in JobStatus but CANCELED here.
    /// </summary>
    public enum JobContainerStatus
    {
        PENDING,

        RUNNING,

        PERFORMED,

        FAILED,

        CANCELED,

        SCHEDULED,

        EXPIRED,

        CREATED,

        DOWNLOADED,
    }

    #endregion

    #region flashcode

    public enum LicenseFrom
    {
        None = 0,
        FNO = 1,
        FNP = 2,
        Dongle = 3,
    }

    public enum FirmwareMode
    {
        DataOnly = 0,
        VoiceAndData = 1
    }

    public enum FirmwareRegion
    {
        NA = 0,
        ROW = 1
    }

    public enum HostIDType
    {
        FALSE = 0,
        NEW = 1,
        LEGACY = 2,
        DEPRECATED = 3,
    }

    #endregion

    #region CFS
    /// <summary>
    /// Each single model is one bit, and the group members are ORs of those bits. Test membership
    /// with (value &amp; group) != 0 rather than equality. DMR3Controller (0x80) belongs to no
    /// subscriber or repeater group.
    /// </summary>
    [Flags]
    public enum MatrixCfsModelType : long
    {
        None = 0x0,
        MatrixSubscriber = 0x00000001,
        ParadiseSubscriberNormal = 0x00000002,
        ParadisePA = 0x00000004,
        ParadiseLightSubscriber = 0x00000008,
        CypherRepeater = 0x00000010,
        BanditRepeater = 0x00000020,
        ParadiseRepeaterNormal = 0x00000040,
        DMR3Controller = 0x00000080,
        ParadiseRepeaterAndros = 0x00000100,
        ParadisePrimeSubscriber = 0x00000200,
        LimitedCapPlusSA = 0x00000400,
        /// <summary>
        /// Worked values: ParadiseSubscriber is 0x2|0x4|0x400 = 0x406. AllSubscriber is
        /// 0x1|0x406|0x8|0x200 = 0x60F.
        /// </summary>
        ParadiseSubscriber = ParadiseSubscriberNormal | ParadisePA | LimitedCapPlusSA,
        AllSubscriber = MatrixSubscriber | ParadiseSubscriber | ParadiseLightSubscriber | ParadisePrimeSubscriber,
        /// <summary>
        /// MatrixRepeater is 0x10|0x20 = 0x30. ParadiseRepeater is 0x40|0x100 = 0x140, so
        /// AllRepeater is 0x170.
        /// </summary>
        MatrixRepeater = CypherRepeater | BanditRepeater,
        ParadiseRepeater = ParadiseRepeaterNormal | ParadiseRepeaterAndros,
        AllRepeater = MatrixRepeater | ParadiseRepeater,
        /// <summary>
        /// Because the underlying type is long, this is 4294967295: only the low 32 bits are set,
        /// and the upper 32 bits are clear.
        /// </summary>
        AllModels = 0xFFFFFFFF
    }

    public enum PBBFeatureCode
    {
        PSLTE_b20,
        PSLTE_AppCentral_uns_location,
        PSLTE_AppCentral_uns_presence,
        PSLTE_AppCentral_priority,
        PSLTE_b14_public_safety,
        PSLTE_AppCentral_quickaction,
        PSLTE_AppCentral_rrc,
        PSLTE_sim_unlock,
        PSLTE_vpn,
        PSLTE_b13_vzw,
        REDWALL_IntegrityMonitoring,
        adaptive_audio,
    }

    /// <summary>
    /// Implicit values run from PrivacyKey = 0 to PreSharedKey = 4.
    /// </summary>
    public enum MatrixKeyType
    {
        /* these correspond to Privacy Key, OTAP Key, RAS Key, Symmetric Key and Pre-Shared Key described in radio r-cps */
        PrivacyKey, // Paradise A32
        OTAPKey, // A12
        RASKey, // A12
        SymmetricKey, // A32
        PreSharedKey
    }

    /// <summary>
    /// FREE sits between the disabled and enabled values, so a value greater than FREE means
    /// enabled and a value less than FREE means disabled.
    /// </summary>
    public enum OptionStatusEnum
    {
        CFS_DISABLED = 0,     //! \enum  Feature option should be disabled.
        FREE = 1,            //! \enum  Feature option should be cleared (not set)
        CFS_ENABLED = 2,      //! \enum  Feature option should be enabled.
    }
    #endregion

    #region Generic Format Memory Component
    /// <summary>
    /// Specifies the language packs in that specified in the LANGUAGE PACK GROUP in the GFMD Set
    /// </summary>
    [Flags]
    public enum PCRLanguageType
    {
        /// <summary>
        /// Each language pack is one bit, so a group is an OR of them. For example, de_DE|fr_FR is
        /// 0x09, and zh_CN is the highest bit at 0x100.
        /// </summary>
        de_DE = 0x01,
        es_CO = 0x02,
        es_ES = 0x04,
        fr_FR = 0x08,
        it_IT = 0x10,
        pl_PL = 0x20,
        pt_BR = 0x40,
        ru_RU = 0x80,
        zh_CN = 0x100
    }

    public enum PCRRadioSystemFieldType
    {
        RepeaterId,
        DMR3AuthenticationKey,
        RedundancyGroupId,
        ControllerId,
        ControllerRedundancyGroupId,
        SiteAlias
    }

    public enum KeyFieldType
    {
        Id,
        Alias,
        Value,
        Comment
    }

    public enum IPProgramSystemType
    {
        Other,
        DMR3,
        LE
    }

    public enum IPProgramSystemFieldType
    {
        Alias,
        Comment,
        HostNameOrAddress,
        Port,
        AuthenticationKey,
        NetworkID,
    }

    public enum OtarFieldType
    {
        OtarID,
        Profile,
        IndependentList,
    }

    #endregion

    #region ModificationType
    /// <summary>
    /// The values are powers of two and can be combined, for example CodeplugModified|LPModified =
    /// 5. Without the Flags attribute, though, ToString on that combination prints "5" instead of
    /// the member names.
    /// </summary>
    public enum ModificationType
    {
        None = 0,
        CodeplugModified = 1,
        FirmwareModified = 2, // Cloud
        LPModified = 4,
        VAModified = 8 // VA Profile or VA Lists
    };
    #endregion
    
    #region Import & Export
    public enum ImportOption
    {
        RadioOnly,
        ConfigurationOnly,
        BothWithApply,
        BothWithoutApply
    }

    public enum OverwriteOption
    {
        Overwrite_Always,                //default
        Overwrite_FlashCode_NOChange,    //radio flash code equal import codeplug, doesn't overwrite
                                         //other cases, always overwrite
        Overwrite_Never                  //doesn't overwrite

    }

    /// <summary>
    /// Every member has EnumMember, so data contract serializers write them by name. A new member
    /// without the attribute could not be serialized.
    /// </summary>
    [DataContract()]
    public enum OperationType
    {
        [EnumMember()]
        Read, //Read from Radio and Save to a codeplug file
        [EnumMember()]
        Write,//Open from a codeplug file and Write it to Radio
        [EnumMember()]
        ReadFile//Open from a codeplug file
    }

    [DataContract()]
    public enum NatureType
    {
        [EnumMember()]
        None,
        [EnumMember()]
        Global,
        [EnumMember()]
        ForceLoad,
        [EnumMember()]
        Virtual,
        [EnumMember()]
        RadioSpecific,
        [EnumMember()]
        DynamicSet
    }
    #endregion
    
    #region Package Manifest
    public enum LinkType
    {
        SINGLESITE,

        PEER,

        MASTER
    }

    #endregion
    
    #region General
    public enum Operator
    {
        LessThan,
        LessEqual,
        Equal,
        MoreEqual,
        MoreThan,
        Unequal,
        Contains,
        NotContains
    }

    #endregion
    // PCR
    [DataContract()]
    public enum PCRPasswordPolicy
    {
        /// <summary>
        /// NA is set to -1 so that the members after it continue implicitly as None = 0, Read = 1
        /// and ReadWrite = 2.
        /// </summary>
        [EnumMember()]
        NA = -1,
        [EnumMember()]
        None,
        [EnumMember()]
        Read,
        [EnumMember()]
        ReadWrite
    }

    #region fneType
    public enum FileType
    {
        PbaFile,
        CpdFile,
        Default,
        LogFile
    }
    [Serializable]
    public enum FneType
    {
        NONMSIDMR3, 
        DMREMERALD,
        PCCEMERALD,
    }

    #endregion
    /// <summary>
    /// Implicit numbering gives PCR260 = 0 through PCR290 = 6. Numeric order matches version order
    /// only while new versions are appended at the end.
    /// </summary>
    public enum PCRVersion
    {
        PCR260,
        PCR265,
        PCR270,
        PCR275,
        PCR280,
        PCR285,
        PCR290,
    }

    public enum PACType
    {
        ASTRO,
        PCR,
        TETRA,
        PBB,
        MIXED,
        Converged 
    }

    public enum LanguagePackFamily
    {
        Trbo,
        Paradise,
        Malta
    }
}
