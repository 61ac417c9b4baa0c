/*
 * Holds static lookup tables, one per sortable summary or list. Each row pairs a sort-field name
 * (element 0) with the column expression to order by (element 1), written as alias.column text.
 * The trailing //n comment gives each row's position, and the class summary makes that position
 * the key. New rows therefore belong at the end of a table, because inserting one mid-table shifts
 * every later index. The fields are shared static state. readonly fixes only the array references,
 * so the rows stay writable and any change is seen by every user.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// EF doesn't support the query clause like "OrderBy(c => c.GetType().GetProperty("CodeplugVersion").GetValue(c, null))"
    /// Use this class to build the equivalent clause. The array index identifies those properties with the equivalent meaning and saves them into an array.
    /// </summary>
    public static class OrderByConvert
    {
        /// <summary>
        /// Rows 0 to 14 for radio system sorting. A name need not match its column: SubSystemType
        /// sorts by APXRadioSystem.SystemSubType. RadioUuid appears twice, at 13 (Radio.RadioUuid)
        /// and 14 (APXRadioSystem.SoftwareUuid), so a search by name alone cannot reach both. For
        /// example, RadioSystemOrderBy[14][1] yields "APXRadioSystem.SoftwareUuid" only when
        /// addressed by position. BluetoothEnable (12) comes from APXTemplate rather than
        /// APXRadioSystem.
        /// </summary>
        public static readonly string[][] RadioSystemOrderBy = 
        {
            new string[]{"APXRadioSystemUuid", "APXRadioSystem.APXRadioSystemUuid" },//0
            new string[]{"SerialNumber", "Device.SerialNumber" },//1
            new string[]{"RadioStatus", "Radio.RadioStatus" },//2
            new string[]{"JobStatus", "Job.JobStatus" },//3
            new string[]{"TemplateName", "Template.Name" },//4
            new string[]{"RadioAlias", "Codeplug.RadioAlias" },//5
            new string[]{"SystemType", "APXRadioSystem.SystemType" },//6
            new string[]{"SubSystemType", "APXRadioSystem.SystemSubType" },//7
            new string[]{"SystemName", "APXRadioSystem.SystemName" },//8
            new string[]{"SystemId", "APXRadioSystem.SystemId" },//9
            new string[]{"RadioId", "APXRadioSystem.RadioId" },//10
            new string[]{"CnvGroupNumber", "APXRadioSystem.CnvGroupNumber"},//11
            new string[]{"BluetoothEnable", "APXTemplate.BluetoothEnable"},//12
            new string[]{"RadioUuid", "Radio.RadioUuid"},//13
            new string[]{"RadioUuid", "APXRadioSystem.SoftwareUuid"}//14
        };
        /// <summary>
        /// Rows 0 to 23 (24 rows) for data profile sorting. Several names differ from their
        /// columns: RadioState sorts by Radio.RadioStatus, and AutoGenerateIPs sorts by
        /// APXDataProfile.InheritFlag. DataWideSubscriberIP (22) and DataWidePeerIP (23) map to the
        /// same columns as SubscriberIP (8) and PeerIP (9), so either name gives the same order.
        /// The comma after row 23 is legal in a C# array initializer and adds no row.
        /// </summary>
        public static readonly string[][] DataProfileOrderBy =
        {
            new string[]{"APXDataProfileUuid", "APXDataProfile.APXDataProfileUuid" }, //0
            new string[]{"SerialNumber", "Device.SerialNumber" }, //1
            new string[]{"RadioState", "Radio.RadioStatus" }, //2
            new string[]{"TemplateName", "Template.Name" }, //3
            new string[]{"RadioAlias", "Codeplug.RadioAlias" },//4
            new string[]{"SystemType", "APXDataProfile.SystemType" },//5
            new string[]{"ProfileName", "APXDataProfile.Name" },//6
            new string[]{"AutoGenerateIPs", "APXDataProfile.InheritFlag" },//7
            new string[]{"SubscriberIP", "APXDataProfile.SubscriberIP" },//8
            new string[]{"PeerIP", "APXDataProfile.PeerIP" },//9
            new string[]{"BluetoothDUNSubscriberIP", "APXDataProfile.AstroBluetoothDunSubscriberIp" },//10
            new string[]{"BluetoothDUNPeerIP", "APXDataProfile.AstroBluetoothDunPeerIp" },//11
            new string[]{"AirInterfaceIP", "APXDataProfile.AirInterfaceAddress" },//12
            new string[]{"JobStatus", "Job.JobStatus" }, //13
            new string[]{"RadioUuid", "Radio.RadioUuid" }, //14
            new string[]{"CodeplugUuid", "APXDataProfile.SoftwareUuid" }, //15
            new string[]{"NatEnable", "APXDataProfile.NatEnable" }, //16
            new string[]{"PacketDataMode", "APXDataProfile.PacketDataMode"}, //17
            new string[]{"BluetoothEnable", "APXTemplate.BluetoothEnable" }, //18
            new string[]{"BluetoothDunPeerIpAssignmentType", "APXDataProfile.BluetoothDunPeerIpAssignmentType" }, //19
            new string[]{"AutomaticRegistrationServerAddress", "APXDataProfile.AutomaticRegistrationServerAddress"}, //20
            new string[]{"ArsMode", "APXDataProfile.ArsMode" },//21
            new string[]{"DataWideSubscriberIP", "APXDataProfile.SubscriberIP"},//22
            new string[]{"DataWidePeerIP", "APXDataProfile.PeerIP"},//23
        };

        /// <summary>
        /// Rows 00 to 42 (43 rows) for APX radio summaries. Most APX fields come from the
        /// APXCodeplug alias, but UserPIN (23) reads V_APXCodeplug.UserPIN and ForeignIP (42) reads
        /// APXRadio.ForeignIP. The group rows use [Group], bracket-quoted because GROUP is an SQL
        /// keyword. GroupInfo (39) sorts by Device.DeviceUuid like DeviceUuid (00), and
        /// JobCruncherStatus (40) sorts by Job.JobStatus like JobStatus (11), so each of these
        /// pairs gives identical orderings.
        /// </summary>
        public static readonly string[][] APXRadioSummaryOrderBy = 
        {
            new string[]{"DeviceUuid", "Device.DeviceUuid"}, //00
            new string[]{"SerialNumber", "Device.SerialNumber"}, //01
            new string[]{"ModelNumber", "Device.ModelNumber"}, //02
            new string[]{"RadioAlias", "Codeplug.RadioAlias"}, //03
            new string[]{"TemplateName", "Template.Name"}, //04
            new string[]{"JobName", "JobContainer.JobName"}, //05
            new string[]{"CodeplugVersion", "Codeplug.CodeplugVersion"}, //06
            new string[]{"FirmwareVersion", "Codeplug.FirmwareVersion"}, //07
            new string[]{"WorkingCodeplugUuid", "Radio.WorkingCodeplugUuid"}, //08
            new string[]{"RadioStatus", "Radio.RadioStatus"}, //09
            new string[]{"ProductFamily", "Radio.ProductFamily"}, //10
            new string[]{"JobStatus", "Job.JobStatus"}, //11
            new string[]{"CruncherStatus", "Job.CruncherStatus"}, //12
            new string[]{"Comments", "Radio.Comments"}, //13
            new string[]{"AskRequired", "APXCodeplug.AskRequired"}, //14
            new string[]{"BluetoothDUNSubscriberIP", "APXCodeplug.BluetoothDUNSubscriberIP"}, //15
            new string[]{"BluetoothDUNPeerIP", "APXCodeplug.BluetoothDUNPeerIP"}, //16
            new string[]{"BluetoothFriendlyName", "APXCodeplug.BluetoothFriendlyName"}, //17
            new string[]{"OtarID", "APXCodeplug.OtarID"}, //18
            new string[]{"PeerIP", "APXCodeplug.PeerIP"}, //19
            new string[]{"SubscriberIP", "APXCodeplug.SubscriberIP"}, //20
            new string[]{"UserLoginUnitID", "APXCodeplug.UserLoginUnitID"}, //21
            new string[]{"UserName", "APXCodeplug.UserName"}, //22
            new string[]{"UserPIN", "V_APXCodeplug.UserPIN"}, //23
            new string[]{"RadioAliasEnable", "APXCodeplug.RadioAliasEnable"}, //24
            new string[]{"OtarEnable", "APXCodeplug.OtarEnable"}, //25
            new string[]{"AstroOtarEnable", "APXCodeplug.AstroOtarEnable"}, //26
            new string[]{"SecureOperation", "APXCodeplug.SecureOperation"}, //27
            new string[]{"BluetoothDunPeerIpAssignmentType", "APXCodeplug.BluetoothDunPeerIpAssignmentType"}, //28
            new string[]{"UserNameDisplayTextSize", "APXCodeplug.UserNameDisplayTextSize"}, //29
            new string[]{"UserLoginUnitIDTextSize", "APXCodeplug.UserLoginUnitIDTextSize"}, //30
            new string[]{"UserLoginUnitIDEnable", "APXCodeplug.UserLoginUnitIDEnable"}, //31
            new string[]{"AutomaticRegistrationServerAddress", "APXCodeplug.AutomaticRegistrationServerAddress"}, //32
            new string[]{"AstroPurchasedFlashCode", "APXCodeplug.AstroPurchasedFlashCode"}, //33
            new string[]{"BluetoothEnable", "APXCodeplug.BluetoothEnable"}, //34
            new string[]{"AstroEnableFlashCode", "APXCodeplug.AstroEnableFlashCode"}, //35
            new string[]{"ChangeIndicator", "Codeplug.ChangeIndicator"}, //36
            new string[]{"GroupName", "[Group].Name"}, //37
            new string[]{"GroupUuid", "[Group].GroupUuid"}, //38
            new string[]{"GroupInfo", "Device.DeviceUuid"}, //39
            new string[]{"JobCruncherStatus", "Job.JobStatus"}, //40
            new string[] {"JobType","JobContainer.JobType"}, //41
            new string[] {"ForeignIP","APXRadio.ForeignIP"} //42

        };

        /// <summary>
        /// Rows 00 to 25 for Matrix radio summaries. Shared fields sit at different positions than
        /// in APXRadioSummaryOrderBy (JobName is 03 here but 05 there), so an index valid for one
        /// table is not valid for the other. RadioId (19) and CAI (20) sort by
        /// MatrixRadio.PlanningRadioId and MatrixRadio.PlanningCAI, the same columns as rows 16 and
        /// 15. The group UUID row is named GroupGroupUuid here, not GroupUuid as in the APX table.
        /// </summary>
        public static readonly string[][] MatrixRadioSummaryOrderBy = 
        {
            new string[]{"DeviceUuid", "Device.DeviceUuid"}, //00
            new string[]{"SerialNumber", "Device.SerialNumber"}, //01
            new string[]{"ModelNumber", "Device.ModelNumber"}, //02
            new string[]{"JobName", "JobContainer.JobName"}, //03
            new string[]{"CodeplugVersion", "Codeplug.CodeplugVersion"}, //04
            new string[]{"FirmwareVersion", "Codeplug.FirmwareVersion"}, //05
            new string[]{"WorkingCodeplugUuid", "Radio.WorkingCodeplugUuid"}, //06
            new string[]{"RadioStatus", "Radio.RadioStatus"}, //07
            new string[]{"ProductFamily", "Radio.ProductFamily"}, //08
            new string[]{"JobStatus", "Job.JobStatus"}, //09
            new string[]{"CruncherStatus", "Job.CruncherStatus"}, //10
            new string[]{"Comments", "Radio.Comments"}, //11
            new string[]{"RadioAlias", "Codeplug.RadioAlias"}, //12
            new string[]{"TemplateName", "Template.Name"}, //13
            new string[]{"ChangeIndicator", "Codeplug.ChangeIndicator"}, //14
            new string[]{"PlanningCAI", "MatrixRadio.PlanningCAI"}, //15
            new string[]{"PlanningRadioId", "MatrixRadio.PlanningRadioId"}, //16
            new string[]{"SubscriberIP", "MatrixCodeplug.SubscriberIP"}, //17
            new string[]{"AccessoryIP", "MatrixCodeplug.AccessoryIP"}, //18
            new string[]{"RadioId", "MatrixRadio.PlanningRadioId"}, //19
            new string[]{"CAI", "MatrixRadio.PlanningCAI"}, //20
            new string[]{"GroupName", "[Group].Name"}, //21
            new string[]{"GroupGroupUuid", "[Group].GroupUuid"}, //22
            new string[]{"GroupInfo", "Device.DeviceUuid"}, //23
            new string[]{"JobCruncherStatus", "Job.JobStatus"}, //24
            new string[] {"JobType","JobContainer.JobType"}, //25
        };

        /// <summary>
        /// Rows 0 to 13 for Matrix template summaries. Rows 0 to 8 match APXTemplateSummaryOrderBy
        /// name for name and index for index, so those positions mean the same in both tables, and
        /// only rows 9 onward differ. RadioReferencedCount sorts by RadioRefTmp.RefCnt rather than
        /// by a Template column. The two key rows take Id from MatrixOTAPKey but Alias from
        /// MatrixKey.
        /// </summary>
        public static readonly string[][] MatrixTemplateSummaryOrderBy = 
        {
            new string[]{"SoftwareUuid", "Template.SoftwareUuid"}, //0
            new string[]{"RadioReferencedCount", "RadioRefTmp.RefCnt"}, //1
            new string[]{"Name", "Template.Name"}, //2
            new string[]{"ProductFamily", "Template.ProductFamily"}, //3
            new string[]{"ModelNumber", "Template.ModelNumber"}, //4
            new string[]{"FirmwareVersion", "Template.FirmwareVersion"}, //5
            new string[]{"CodeplugVersion", "Template.CodeplugVersion"}, //6
            new string[]{"ModifiedDate", "Software.ModifiedDate"}, //7
            new string[]{"Comment", "Software.Comment"}, //8
            new string[]{"MatrixOTAPKeyId", "MatrixOTAPKey.Id"}, //9
            new string[]{"MatrixOTAPKeyAlias", "MatrixKey.Alias"}, //10
            new string[]{"LanguagePackFamily", "MatrixTemplate.LanguagePackFamily"}, //11
            new string[]{"TanapaNo", "MatrixTemplate.TanapaNo"}, //12
            new string[]{"RegionName", "MatrixTemplate.RegionName"}, //13
        };

        /// <summary>
        /// Rows 0 to 9 for APX template summaries. Rows 0 to 8 are identical to the Matrix template
        /// table, and only LanguageIndex (9), from APXTemplate, is specific to this table, so a
        /// shared row added to one table keeps indices aligned only if it is added to both.
        /// </summary>
        public static readonly string[][] APXTemplateSummaryOrderBy = 
        {
            new string[]{"SoftwareUuid", "Template.SoftwareUuid"}, //0
            new string[]{"RadioReferencedCount", "RadioRefTmp.RefCnt"}, //1
            new string[]{"Name", "Template.Name"}, //2
            new string[]{"ProductFamily", "Template.ProductFamily"}, //3
            new string[]{"ModelNumber", "Template.ModelNumber"}, //4
            new string[]{"FirmwareVersion", "Template.FirmwareVersion"}, //5
            new string[]{"CodeplugVersion", "Template.CodeplugVersion"}, //6
            new string[]{"ModifiedDate", "Software.ModifiedDate"}, //7
            new string[]{"Comment", "Software.Comment"}, //8
            new string[]{"LanguageIndex", "APXTemplate.LanguageIndex"}, //9
        };

        /// <summary>
        /// Rows 0 to 6 for radio feature summaries. Every column comes from RadioFeature except
        /// RadioAlias, which sorts by Codeplug.RadioAlias. FeatureStatus orders by DisplayStatus
        /// and FlashCode by RegisteredFlashCode, so the name a caller passes differs from the
        /// column used.
        /// </summary>
        public static readonly string[][] RadioFeatureSummaryOrderBy = 
        {
            new string[]{"SerialNumber", "RadioFeature.SerialNumber"}, //0
            new string[]{"ModelNumber", "RadioFeature.ModelNumber"}, //1
            new string[]{"RadioAlias", "Codeplug.RadioAlias"}, //2
            new string[]{"FeatureName", "RadioFeature.FeatureName"}, //3
            new string[]{"FeatureStatus", "RadioFeature.DisplayStatus"}, //4
            new string[]{"FlashCode", "RadioFeature.RegisteredFlashCode"}, //5
            new string[]{"Comments", "RadioFeature.Comments"}, //6
        };

        /// <summary>
        /// Three rows for available radios: serial and model come from Device, and the alias from
        /// Codeplug. Its indices 0 to 2 do not line up with APXRadioSummaryOrderBy, where the same
        /// three names sit at 01, 02 and 03.
        /// </summary>
        public static readonly string[][] AvailableRadioOrderBy = 
        {
            new string[]{"SerialNumber", "Device.SerialNumber"}, //0
            new string[]{"ModelNumber", "Device.ModelNumber"}, //1
            new string[]{"RadioAlias", "Codeplug.RadioAlias"}, //2
        };

    }
}
