namespace Pritatro.CommonCPS.RMC.ResourceRepository {
    public partial class Resources {
        
        public static string Gesture_Settings {
            get {
                return ResourceManager.GetString("Gesture_Settings", resourceCulture);
            }
        }

        public static string Group_AllRadios {
            get {
                return ResourceManager.GetString("Group_AllRadios", resourceCulture);
            }
        }
        
        public static string Group_Field_None {
            get {
                return ResourceManager.GetString("Group_Field_None", resourceCulture);
            }
        }
        
        public static string Group_Selected_Deleted_By_Another_User {
            get {
                return ResourceManager.GetString("Group_Selected_Deleted_By_Another_User", resourceCulture);
            }
        }
        
        public static string Group_Selected_Deleted_By_Another_User_During_Radio_Move_Operation {
            get {
                return ResourceManager.GetString("Group_Selected_Deleted_By_Another_User_During_Radio_Move_Operation", resourceCulture);
            }
        }
        
        public static string Group_Selected_Deleted_By_Another_User_During_Radio_Move_Operation_Continue {
            get {
                return ResourceManager.GetString("Group_Selected_Deleted_By_Another_User_During_Radio_Move_Operation_Continue", resourceCulture);
            }
        }
        
        public static string Group_Selected_Deleted_By_Another_User_Try_Again {
            get {
                return ResourceManager.GetString("Group_Selected_Deleted_By_Another_User_Try_Again", resourceCulture);
            }
        }
        
        public static string Group_Selected_Updated_By_Another_User {
            get {
                return ResourceManager.GetString("Group_Selected_Updated_By_Another_User", resourceCulture);
            }
        }
        
        public static string Group_Selected_Updated_By_Another_User_During_Radio_Move_Operation {
            get {
                return ResourceManager.GetString("Group_Selected_Updated_By_Another_User_During_Radio_Move_Operation", resourceCulture);
            }
        }
        
        public static string GuiItemUnknowException {
            get {
                return ResourceManager.GetString("GuiItemUnknowException", resourceCulture);
            }
        }
        
        public static string GuiItemUpdateException {
            get {
                return ResourceManager.GetString("GuiItemUpdateException", resourceCulture);
            }
        }
        
        public static string Import {
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }
        
        public static string Import_CSV_Open_results_file {
            get {
                return ResourceManager.GetString("Import_CSV_Open_results_file", resourceCulture);
            }
        }
        
        public static string Import_Radio {
            get {
                return ResourceManager.GetString("Import_Radio", resourceCulture);
            }
        }
        
        public static string Import_Radio_From_CSV_Failed {
            get {
                return ResourceManager.GetString("Import_Radio_From_CSV_Failed", resourceCulture);
            }
        }
        
        public static string Import_Radio_To_CSV_Failed {
            get {
                return ResourceManager.GetString("Import_Radio_To_CSV_Failed", resourceCulture);
            }
        }
        
        public static string Import_Template {
            get {
                return ResourceManager.GetString("Import_Template", resourceCulture);
            }
        }
        
        public static string ImportCodeplug_CFS_Dismatch {
            get {
                return ResourceManager.GetString("ImportCodeplug_CFS_Dismatch", resourceCulture);
            }
        }
        
        public static string ImportCodeplug_CPVersion_Dismatch {
            get {
                return ResourceManager.GetString("ImportCodeplug_CPVersion_Dismatch", resourceCulture);
            }
        }
        
        public static string ImportCodeplug_Error_NullCodeplug {
            get {
                return ResourceManager.GetString("ImportCodeplug_Error_NullCodeplug", resourceCulture);
            }
        }
        
        public static string ImportCodeplug_Error_ReadArchive {
            get {
                return ResourceManager.GetString("ImportCodeplug_Error_ReadArchive", resourceCulture);
            }
        }
        
        public static string ImportCodeplug_Override_Error {
            get {
                return ResourceManager.GetString("ImportCodeplug_Override_Error", resourceCulture);
            }
        }
        
        public static string ImportCodeplug_ReadFile {
            get {
                return ResourceManager.GetString("ImportCodeplug_ReadFile", resourceCulture);
            }
        }
        
        public static string ImportCodeplug_SaveDevice {
            get {
                return ResourceManager.GetString("ImportCodeplug_SaveDevice", resourceCulture);
            }
        }
        
        public static string ImportCodeplug_SaveTemplate {
            get {
                return ResourceManager.GetString("ImportCodeplug_SaveTemplate", resourceCulture);
            }
        }
        
        public static string ImportCodeplug_Warning_State {
            get {
                return ResourceManager.GetString("ImportCodeplug_Warning_State", resourceCulture);
            }
        }
        
        public static string ImportExportCodeplug_Filter_APCO {
            get {
                return ResourceManager.GetString("ImportExportCodeplug_Filter_APCO", resourceCulture);
            }
        }
        
        public static string ImportExportCodeplug_Filter_TETRA {
            get {
                return ResourceManager.GetString("ImportExportCodeplug_Filter_TETRA", resourceCulture);
            }
        }
        
        public static string ImportRadio_ProgressBar {
            get {
                return ResourceManager.GetString("ImportRadio_ProgressBar", resourceCulture);
            }
        }
        
        public static string IncompleteReadMemory64KOperation {
            get {
                return ResourceManager.GetString("IncompleteReadMemory64KOperation", resourceCulture);
            }
        }
        
        public static string IncompleteReadMemoryBlocksOperation {
            get {
                return ResourceManager.GetString("IncompleteReadMemoryBlocksOperation", resourceCulture);
            }
        }
        
        public static string IncompleteReadMemoryOperation {
            get {
                return ResourceManager.GetString("IncompleteReadMemoryOperation", resourceCulture);
            }
        }
        
        public static string IncompleteWriteMemory64KOperation {
            get {
                return ResourceManager.GetString("IncompleteWriteMemory64KOperation", resourceCulture);
            }
        }
        
        public static string IncompleteWriteMemoryBlocksOperation {
            get {
                return ResourceManager.GetString("IncompleteWriteMemoryBlocksOperation", resourceCulture);
            }
        }

        public static string Initialize_Radio_Detail_Data_Failed {
            get {
                return ResourceManager.GetString("Initialize_Radio_Detail_Data_Failed", resourceCulture);
            }
        }
        
        public static string InsufficientMessageBuffer {
            get {
                return ResourceManager.GetString("InsufficientMessageBuffer", resourceCulture);
            }
        }
        
        public static string Invalid_CAI_For_OTA {
            get {
                return ResourceManager.GetString("Invalid_CAI_For_OTA", resourceCulture);
            }
        }
        
        public static string Invalid_OtapAuthenticationKeyID {
            get {
                return ResourceManager.GetString("Invalid_OtapAuthenticationKeyID", resourceCulture);
            }
        }
        
        public static string Invalid_OtapAuthenticationKeyValue {
            get {
                return ResourceManager.GetString("Invalid_OtapAuthenticationKeyValue", resourceCulture);
            }
        }
        
        public static string Invalid_RadioID_For_OTA {
            get {
                return ResourceManager.GetString("Invalid_RadioID_For_OTA", resourceCulture);
            }
        }
        
        public static string InvalidArgument {
            get {
                return ResourceManager.GetString("InvalidArgument", resourceCulture);
            }
        }
        
        public static string InvalidArgumentType {
            get {
                return ResourceManager.GetString("InvalidArgumentType", resourceCulture);
            }
        }
        
        public static string InvalidAstroRadiosForWriteTips {
            get {
                return ResourceManager.GetString("InvalidAstroRadiosForWriteTips", resourceCulture);
            }
        }
        
        public static string InvalidIPAddress {
            get {
                return ResourceManager.GetString("InvalidIPAddress", resourceCulture);
            }
        }
        
        public static string InvalidMovingToSelectedDevice {
            get {
                return ResourceManager.GetString("InvalidMovingToSelectedDevice", resourceCulture);
            }
        }
        
        public static string InvalidProductFamilyMetadata {
            get {
                return ResourceManager.GetString("InvalidProductFamilyMetadata", resourceCulture);
            }
        }
        
        public static string InvalidProperty {
            get {
                return ResourceManager.GetString("InvalidProperty", resourceCulture);
            }
        }
        
        public static string InvalidRadioIdentifiersForOTAP {
            get {
                return ResourceManager.GetString("InvalidRadioIdentifiersForOTAP", resourceCulture);
            }
        }
        
        public static string InvalidRadios_NoValidRadios {
            get {
                return ResourceManager.GetString("InvalidRadios_NoValidRadios", resourceCulture);
            }
        }
        
        public static string InvalidRadios_Title {
            get {
                return ResourceManager.GetString("InvalidRadios_Title", resourceCulture);
            }
        }
        
        public static string InvalidRadiosForAstroReadTips {
            get {
                return ResourceManager.GetString("InvalidRadiosForAstroReadTips", resourceCulture);
            }
        }
        
        public static string InvalidRadiosForAstroWriteTips {
            get {
                return ResourceManager.GetString("InvalidRadiosForAstroWriteTips", resourceCulture);
            }
        }
        
        public static string InvalidRadiosForJobScheduleTips {
            get {
                return ResourceManager.GetString("InvalidRadiosForJobScheduleTips", resourceCulture);
            }
        }
        
        public static string InvalidRadiosFormTips {
            get {
                return ResourceManager.GetString("InvalidRadiosFormTips", resourceCulture);
            }
        }
        
        public static string InvalidRadiosForOTAP {
            get {
                return ResourceManager.GetString("InvalidRadiosForOTAP", resourceCulture);
            }
        }
        
        public static string InvalidRadiosForReadTips {
            get {
                return ResourceManager.GetString("InvalidRadiosForReadTips", resourceCulture);
            }
        }
        
        public static string InvalidRadiosForSwitchoverTips {
            get {
                return ResourceManager.GetString("InvalidRadiosForSwitchoverTips", resourceCulture);
            }
        }
        
        public static string InvalidRadiosForWriteTips {
            get {
                return ResourceManager.GetString("InvalidRadiosForWriteTips", resourceCulture);
            }
        }
        
        public static string InvalidRadiosPendingJobForJobScheduleTips {
            get {
                return ResourceManager.GetString("InvalidRadiosPendingJobForJobScheduleTips", resourceCulture);
            }
        }
        
        public static string InvalidRaidosFormTitle {
            get {
                return ResourceManager.GetString("InvalidRaidosFormTitle", resourceCulture);
            }
        }
        
        public static string InvalidRcmpBroadcastMsgSize {
            get {
                return ResourceManager.GetString("InvalidRcmpBroadcastMsgSize", resourceCulture);
            }
        }
        
        public static string InvalidRcmpReplySize {
            get {
                return ResourceManager.GetString("InvalidRcmpReplySize", resourceCulture);
            }
        }
        
        public static string InvalidReplyOpcode {
            get {
                return ResourceManager.GetString("InvalidReplyOpcode", resourceCulture);
            }
        }
        
        public static string InvalidSessionID {
            get {
                return ResourceManager.GetString("InvalidSessionID", resourceCulture);
            }
        }
        
        public static string InvalidSrecordData {
            get {
                return ResourceManager.GetString("InvalidSrecordData", resourceCulture);
            }
        }
        
        public static string InvalidSrecordFile {
            get {
                return ResourceManager.GetString("InvalidSrecordFile", resourceCulture);
            }
        }
        
        public static string IP_BluetoothSubPeerNotSameSubset {
            get {
                return ResourceManager.GetString("IP_BluetoothSubPeerNotSameSubset", resourceCulture);
            }
        }
        
        public static string IP_Missing {
            get {
                return ResourceManager.GetString("IP_Missing", resourceCulture);
            }
        }
        
        public static string IP_NoStartZero {
            get {
                return ResourceManager.GetString("IP_NoStartZero", resourceCulture);
            }
        }
        
        public static string IP_NotProperClassAFormat {
            get {
                return ResourceManager.GetString("IP_NotProperClassAFormat", resourceCulture);
            }
        }
        
        public static string IP_NotProperClassBFormat {
            get {
                return ResourceManager.GetString("IP_NotProperClassBFormat", resourceCulture);
            }
        }
        
        public static string IP_NotProperClassCFormat {
            get {
                return ResourceManager.GetString("IP_NotProperClassCFormat", resourceCulture);
            }
        }
        
        public static string IP_NotProperFormat {
            get {
                return ResourceManager.GetString("IP_NotProperFormat", resourceCulture);
            }
        }
        
        public static string IP_SubPeerNotSameSubset {
            get {
                return ResourceManager.GetString("IP_SubPeerNotSameSubset", resourceCulture);
            }
        }
        
        public static string IPFirstPart_NotProperNumber {
            get {
                return ResourceManager.GetString("IPFirstPart_NotProperNumber", resourceCulture);
            }
        }
        
        public static string Job_Information {
            get {
                return ResourceManager.GetString("Job_Information", resourceCulture);
            }
        }
        
        public static string Job_Name {
            get {
                return ResourceManager.GetString("Job_Name", resourceCulture);
            }
        }
        
        public static string Job_View {
            get {
                return ResourceManager.GetString("Job_View", resourceCulture);
            }
        }
        
        public static string JobDialog_ConnectionMethod {
            get {
                return ResourceManager.GetString("JobDialog_ConnectionMethod", resourceCulture);
            }
        }
        
        public static string JobDialog_JobContainerName {
            get {
                return ResourceManager.GetString("JobDialog_JobContainerName", resourceCulture);
            }
        }
        
        public static string JobDialog_JobType {
            get {
                return ResourceManager.GetString("JobDialog_JobType", resourceCulture);
            }
        }
        
        public static string JobDialog_Schedule {
            get {
                return ResourceManager.GetString("JobDialog_Schedule", resourceCulture);
            }
        }
        
        public static string JobHistory_Codeplug_Version {
            get {
                return ResourceManager.GetString("JobHistory_Codeplug_Version", resourceCulture);
            }
        }
        
        public static string JobHistory_CpgFileName {
            get {
                return ResourceManager.GetString("JobHistory_CpgFileName", resourceCulture);
            }
        }
        
        public static string JobHistory_ExecutedDate {
            get {
                return ResourceManager.GetString("JobHistory_ExecutedDate", resourceCulture);
            }
        }
        
        public static string JobHistory_Firmware_SW_Version {
            get {
                return ResourceManager.GetString("JobHistory_Firmware_SW_Version", resourceCulture);
            }
        }
        
        public static string JobHistory_JobSession {
            get {
                return ResourceManager.GetString("JobHistory_JobSession", resourceCulture);
            }
        }
        
        public static string JobHistory_JobType {
            get {
                return ResourceManager.GetString("JobHistory_JobType", resourceCulture);
            }
        }
        
        public static string JobHistory_NoJobs {
            get {
                return ResourceManager.GetString("JobHistory_NoJobs", resourceCulture);
            }
        }
        
        public static string JobHistory_Status {
            get {
                return ResourceManager.GetString("JobHistory_Status", resourceCulture);
            }
        }
        
        public static string JobHistory_Template_CPG_Version {
            get {
                return ResourceManager.GetString("JobHistory_Template_CPG_Version", resourceCulture);
            }
        }
        
        public static string JobHistory_Template_SW_Version {
            get {
                return ResourceManager.GetString("JobHistory_Template_SW_Version", resourceCulture);
            }
        }
        
        public static string JobHistory_Template_Used {
            get {
                return ResourceManager.GetString("JobHistory_Template_Used", resourceCulture);
            }
        }
        
        public static string JobInfoManagerImpl_addJobInfo_1 {
            get {
                return ResourceManager.GetString("JobInfoManagerImpl_addJobInfo_1", resourceCulture);
            }
        }
        
        public static string JobInfoManagerImpl_addJobInfo_2 {
            get {
                return ResourceManager.GetString("JobInfoManagerImpl_addJobInfo_2", resourceCulture);
            }
        }
        
        public static string JobInfoManagerImpl_addJobInfo_3 {
            get {
                return ResourceManager.GetString("JobInfoManagerImpl_addJobInfo_3", resourceCulture);
            }
        }
        
        public static string JobInfoManagerImpl_addJobInfo_4 {
            get {
                return ResourceManager.GetString("JobInfoManagerImpl_addJobInfo_4", resourceCulture);
            }
        }
        
        public static string JobInfoManagerImpl_addJobInfo_jobAlreadyExists {
            get {
                return ResourceManager.GetString("JobInfoManagerImpl_addJobInfo_jobAlreadyExists", resourceCulture);
            }
        }

        public static string JobInfoManagerImpl_removeJobInfo_1 {
            get {
                return ResourceManager.GetString("JobInfoManagerImpl_removeJobInfo_1", resourceCulture);
            }
        }
        
        public static string JobInfoManagerImpl_removeJobInfo_2 {
            get {
                return ResourceManager.GetString("JobInfoManagerImpl_removeJobInfo_2", resourceCulture);
            }
        }
        
        public static string JobName_Restore {
            get {
                return ResourceManager.GetString("JobName_Restore", resourceCulture);
            }
        }
        
        public static string Jobs_Pending_Can_Not_Selected {
            get {
                return ResourceManager.GetString("Jobs_Pending_Can_Not_Selected", resourceCulture);
            }
        }
        
        public static string JobType_Apply_FleetMap_Template {
            get {
                return ResourceManager.GetString("JobType_Apply_FleetMap_Template", resourceCulture);
            }
        }
        
        public static string JobType_Apply_Network_Template {
            get {
                return ResourceManager.GetString("JobType_Apply_Network_Template", resourceCulture);
            }
        }
        
        public static string JobType_ARSSuppression {
            get {
                return ResourceManager.GetString("JobType_ARSSuppression", resourceCulture);
            }
        }
        
        public static string JobType_Backup_CP {
            get {
                return ResourceManager.GetString("JobType_Backup_CP", resourceCulture);
            }
        }
        
        public static string JobType_Features {
            get {
                return ResourceManager.GetString("JobType_Features", resourceCulture);
            }
        }
        
        public static string JobType_NoSwithover {
            get {
                return ResourceManager.GetString("JobType_NoSwithover", resourceCulture);
            }
        }
        
        public static string JobType_Read {
            get {
                return ResourceManager.GetString("JobType_Read", resourceCulture);
            }
        }
        
        public static string JobType_Recovery {
            get {
                return ResourceManager.GetString("JobType_Recovery", resourceCulture);
            }
        }
        
        public static string JobType_Recovery_FP {
            get {
                return ResourceManager.GetString("JobType_Recovery_FP", resourceCulture);
            }
        }
        
        public static string JobType_Set_Lang_Bundle {
            get {
                return ResourceManager.GetString("JobType_Set_Lang_Bundle", resourceCulture);
            }
        }
        
        public static string JobType_Special_CWG {
            get {
                return ResourceManager.GetString("JobType_Special_CWG", resourceCulture);
            }
        }
        
        public static string JobType_Special_Parameters {
            get {
                return ResourceManager.GetString("JobType_Special_Parameters", resourceCulture);
            }
        }
        
        public static string JobType_Switchover {
            get {
                return ResourceManager.GetString("JobType_Switchover", resourceCulture);
            }
        }
        
        public static string JobType_Upgrade {
            get {
                return ResourceManager.GetString("JobType_Upgrade", resourceCulture);
            }
        }
        
        public static string JobType_Upgrade_CH {
            get {
                return ResourceManager.GetString("JobType_Upgrade_CH", resourceCulture);
            }
        }
        
        public static string JobType_Write {
            get {
                return ResourceManager.GetString("JobType_Write", resourceCulture);
            }
        }
        
        public static string JobType_WriteAndSwitchover {
            get {
                return ResourceManager.GetString("JobType_WriteAndSwitchover", resourceCulture);
            }
        }
        
        public static string JobType_WriteNoSwitchover {
            get {
                return ResourceManager.GetString("JobType_WriteNoSwitchover", resourceCulture);
            }
        }
        
        public static string Key_Alias {
            get {
                return ResourceManager.GetString("Key_Alias", resourceCulture);
            }
        }
        
        public static string Key_Id {
            get {
                return ResourceManager.GetString("Key_Id", resourceCulture);
            }
        }
        
        public static string Key_Value {
            get {
                return ResourceManager.GetString("Key_Value", resourceCulture);
            }
        }
        
        public static string KeyNotFoundException {
            get {
                return ResourceManager.GetString("KeyNotFoundException", resourceCulture);
            }
        }
        
        public static string LanguagePack_Astro_Cannot_be_changed_via_POP25 {
            get {
                return ResourceManager.GetString("LanguagePack_Astro_Cannot_be_changed_via_POP25", resourceCulture);
            }
        }
        
        public static string LanguagePack_Astro_InvalidData {
            get {
                return ResourceManager.GetString("LanguagePack_Astro_InvalidData", resourceCulture);
            }
        }
        
        public static string LanguagePack_Astro_LPK_update_is_not_support_via_POP25 {
            get {
                return ResourceManager.GetString("LanguagePack_Astro_LPK_update_is_not_support_via_POP25", resourceCulture);
            }
        }
        
        public static string LanguagePack_Astro_Missing_one_or_more_files_to_support_radio_language {
            get {
                return ResourceManager.GetString("LanguagePack_Astro_Missing_one_or_more_files_to_support_radio_language", resourceCulture);
            }
        }
        
        public static string LanguagePack_Astro_One_or_more_files_in_the_RadioLanguagePacks_is_missing {
            get {
                return ResourceManager.GetString("LanguagePack_Astro_One_or_more_files_in_the_RadioLanguagePacks_is_missing", resourceCulture);
            }
        }
        
        public static string LanguagePack_Astro_Radio_does_not_have_enough_free_space {
            get {
                return ResourceManager.GetString("LanguagePack_Astro_Radio_does_not_have_enough_free_space", resourceCulture);
            }
        }
        
        public static string LanguagePack_Astro_Recommended_radio_language_is_available {
            get {
                return ResourceManager.GetString("LanguagePack_Astro_Recommended_radio_language_is_available", resourceCulture);
            }
        }
        
        public static string LanguagePack_Astro_Write_LangManifestFile_Failed {
            get {
                return ResourceManager.GetString("LanguagePack_Astro_Write_LangManifestFile_Failed", resourceCulture);
            }
        }
        
        public static string LanguagePack_PCR_Radio_does_not_have_enough_free_space {
            get {
                return ResourceManager.GetString("LanguagePack_PCR_Radio_does_not_have_enough_free_space", resourceCulture);
            }
        }
        
        public static string LanguagePackFamily_Malta {
            get {
                return ResourceManager.GetString("LanguagePackFamily_Malta", resourceCulture);
            }
        }
        
        public static string LanguagePackFamily_Paradise {
            get {
                return ResourceManager.GetString("LanguagePackFamily_Paradise", resourceCulture);
            }
        }
        
        public static string LanguagePackFamily_Trbo {
            get {
                return ResourceManager.GetString("LanguagePackFamily_Trbo", resourceCulture);
            }
        }
        
        public static string License_Open_Submission_Result_File {
            get {
                return ResourceManager.GetString("License_Open_Submission_Result_File", resourceCulture);
            }
        }
        
        public static string License_Recover_Abort_Error {
            get {
                return ResourceManager.GetString("License_Recover_Abort_Error", resourceCulture);
            }
        }
        
        public static string License_Recover_CheckRadioStatus {
            get {
                return ResourceManager.GetString("License_Recover_CheckRadioStatus", resourceCulture);
            }
        }
        
        public static string License_Recover_DoRecover {
            get {
                return ResourceManager.GetString("License_Recover_DoRecover", resourceCulture);
            }
        }
        
        public static string License_Recover_DoRecover_Error {
            get {
                return ResourceManager.GetString("License_Recover_DoRecover_Error", resourceCulture);
            }
        }
        
        public static string License_Recover_DoRecover_NewStatusRadio {
            get {
                return ResourceManager.GetString("License_Recover_DoRecover_NewStatusRadio", resourceCulture);
            }
        }
        
        public static string License_Recover_Error {
            get {
                return ResourceManager.GetString("License_Recover_Error", resourceCulture);
            }
        }
        
        public static string License_Restore_CheckRadioStatus {
            get {
                return ResourceManager.GetString("License_Restore_CheckRadioStatus", resourceCulture);
            }
        }
        
        public static string License_Restore_Completed {
            get {
                return ResourceManager.GetString("License_Restore_Completed", resourceCulture);
            }
        }
        
        public static string License_Restore_Done {
            get {
                return ResourceManager.GetString("License_Restore_Done", resourceCulture);
            }
        }
        
        public static string License_Restore_Error {
            get {
                return ResourceManager.GetString("License_Restore_Error", resourceCulture);
            }
        }
        
        public static string License_Restore_FeatureCampatibility {
            get {
                return ResourceManager.GetString("License_Restore_FeatureCampatibility", resourceCulture);
            }
        }
        
        public static string License_Restore_Processing {
            get {
                return ResourceManager.GetString("License_Restore_Processing", resourceCulture);
            }
        }
        
        public static string License_Status_Astro_Active {
            get {
                return ResourceManager.GetString("License_Status_Astro_Active", resourceCulture);
            }
        }
        
        public static string License_Status_PCR_Active {
            get {
                return ResourceManager.GetString("License_Status_PCR_Active", resourceCulture);
            }
        }
        
        public static string License_Status_PCR_Disabled {
            get {
                return ResourceManager.GetString("License_Status_PCR_Disabled", resourceCulture);
            }
        }
        
        public static string License_Status_PCR_Free {
            get {
                return ResourceManager.GetString("License_Status_PCR_Free", resourceCulture);
            }
        }
        
        public static string License_Status_PendingActive {
            get {
                return ResourceManager.GetString("License_Status_PendingActive", resourceCulture);
            }
        }
        
        public static string License_Status_Registered {
            get {
                return ResourceManager.GetString("License_Status_Registered", resourceCulture);
            }
        }
        
        public static string License_Status_ScheduledActivation {
            get {
                return ResourceManager.GetString("License_Status_ScheduledActivation", resourceCulture);
            }
        }
        
        public static string License_Submission_Report {
            get {
                return ResourceManager.GetString("License_Submission_Report", resourceCulture);
            }
        }
        
        public static string LicensedFeatures {
            get {
                return ResourceManager.GetString("LicensedFeatures", resourceCulture);
            }
        }
        
        public static string Licenses_Add_All {
            get {
                return ResourceManager.GetString("Licenses_Add_All", resourceCulture);
            }
        }
        
        public static string Licenses_Add_Device {
            get {
                return ResourceManager.GetString("Licenses_Add_Device", resourceCulture);
            }
        }
        
        public static string Licenses_Adding_Radio {
            get {
                return ResourceManager.GetString("Licenses_Adding_Radio", resourceCulture);
            }
        }
        
        public static string Licenses_AddLicense {
            get {
                return ResourceManager.GetString("Licenses_AddLicense", resourceCulture);
            }
        }
        
        public static string Licenses_AddLicenseEID {
            get {
                return ResourceManager.GetString("Licenses_AddLicenseEID", resourceCulture);
            }
        }
        
        public static string Licenses_AddLicensesFromEID {
            get {
                return ResourceManager.GetString("Licenses_AddLicensesFromEID", resourceCulture);
            }
        }
        
        public static string Licenses_AddLicensesFromFile {
            get {
                return ResourceManager.GetString("Licenses_AddLicensesFromFile", resourceCulture);
            }
        }
        
        public static string Licenses_Attempted_Submission {
            get {
                return ResourceManager.GetString("Licenses_Attempted_Submission", resourceCulture);
            }
        }
        
        public static string Licenses_AvailableRadios {
            get {
                return ResourceManager.GetString("Licenses_AvailableRadios", resourceCulture);
            }
        }
        
        public static string Licenses_Cancelled_Submission {
            get {
                return ResourceManager.GetString("Licenses_Cancelled_Submission", resourceCulture);
            }
        }
        
        public static string Licenses_Capacity {
            get {
                return ResourceManager.GetString("Licenses_Capacity", resourceCulture);
            }
        }
        
        public static string Licenses_ClearAll {
            get {
                return ResourceManager.GetString("Licenses_ClearAll", resourceCulture);
            }
        }
        
        public static string Licenses_ClearForm {
            get {
                return ResourceManager.GetString("Licenses_ClearForm", resourceCulture);
            }
        }
        
        public static string Licenses_EnterEntitlementID {
            get {
                return ResourceManager.GetString("Licenses_EnterEntitlementID", resourceCulture);
            }
        }
        
        public static string Licenses_EnterQuantity {
            get {
                return ResourceManager.GetString("Licenses_EnterQuantity", resourceCulture);
            }
        }
        
        public static string Licenses_Entitlement {
            get {
                return ResourceManager.GetString("Licenses_Entitlement", resourceCulture);
            }
        }
        
        public static string Licenses_Err_Invalid_EID {
            get {
                return ResourceManager.GetString("Licenses_Err_Invalid_EID", resourceCulture);
            }
        }
        
        public static string Licenses_Error_Info {
            get {
                return ResourceManager.GetString("Licenses_Error_Info", resourceCulture);
            }
        }
        
        public static string Licenses_Error_No_FW {
            get {
                return ResourceManager.GetString("Licenses_Error_No_FW", resourceCulture);
            }
        }
        
        public static string Licenses_Error_Open_ResultFile {
            get {
                return ResourceManager.GetString("Licenses_Error_Open_ResultFile", resourceCulture);
            }
        }
        
        public static string Licenses_Failed_Submission {
            get {
                return ResourceManager.GetString("Licenses_Failed_Submission", resourceCulture);
            }
        }
        
        public static string Licenses_FeatureName {
            get {
                return ResourceManager.GetString("Licenses_FeatureName", resourceCulture);
            }
        }
        
        public static string Licenses_Features_To_Add {
            get {
                return ResourceManager.GetString("Licenses_Features_To_Add", resourceCulture);
            }
        }
        
        public static string Licenses_File {
            get {
                return ResourceManager.GetString("Licenses_File", resourceCulture);
            }
        }
        
        public static string Licenses_FileBrowse {
            get {
                return ResourceManager.GetString("Licenses_FileBrowse", resourceCulture);
            }
        }
        
        public static string Licenses_FileFormat {
            get {
                return ResourceManager.GetString("Licenses_FileFormat", resourceCulture);
            }
        }
        
        public static string Licenses_FileInUse {
            get {
                return ResourceManager.GetString("Licenses_FileInUse", resourceCulture);
            }
        }
        
        public static string Licenses_FileNotFound {
            get {
                return ResourceManager.GetString("Licenses_FileNotFound", resourceCulture);
            }
        }
        
        public static string Licenses_FileOpenError {
            get {
                return ResourceManager.GetString("Licenses_FileOpenError", resourceCulture);
            }
        }
        
        public static string Licenses_FlashCode {
            get {
                return ResourceManager.GetString("Licenses_FlashCode", resourceCulture);
            }
        }
        
        public static string Licenses_Free {
            get {
                return ResourceManager.GetString("Licenses_Free", resourceCulture);
            }
        }
        
        public static string Licenses_GetHostID {
            get {
                return ResourceManager.GetString("Licenses_GetHostID", resourceCulture);
            }
        }
        
        public static string Licenses_Invalid_EID_ForotherRegOrRepeater {
            get {
                return ResourceManager.GetString("Licenses_Invalid_EID_ForotherRegOrRepeater", resourceCulture);
            }
        }
        
        public static string Licenses_No_Available_Radio {
            get {
                return ResourceManager.GetString("Licenses_No_Available_Radio", resourceCulture);
            }
        }
        
        public static string Licenses_No_Features_To_Add {
            get {
                return ResourceManager.GetString("Licenses_No_Features_To_Add", resourceCulture);
            }
        }
        
        public static string Licenses_OfflineLicFilePath {
            get {
                return ResourceManager.GetString("Licenses_OfflineLicFilePath", resourceCulture);
            }
        }
        
        public static string Licenses_Quantity {
            get {
                return ResourceManager.GetString("Licenses_Quantity", resourceCulture);
            }
        }
        
        public static string Licenses_QuantityAvailable {
            get {
                return ResourceManager.GetString("Licenses_QuantityAvailable", resourceCulture);
            }
        }
        
        public static string Licenses_QuantityPurchased {
            get {
                return ResourceManager.GetString("Licenses_QuantityPurchased", resourceCulture);
            }
        }
        
        public static string Licenses_Query {
            get {
                return ResourceManager.GetString("Licenses_Query", resourceCulture);
            }
        }
        
        public static string Licenses_RadioCountExceedsAvailable {
            get {
                return ResourceManager.GetString("Licenses_RadioCountExceedsAvailable", resourceCulture);
            }
        }
        
        public static string Licenses_RadioCountZero {
            get {
                return ResourceManager.GetString("Licenses_RadioCountZero", resourceCulture);
            }
        }
        
        public static string Licenses_RadioLicenseManagement {
            get {
                return ResourceManager.GetString("Licenses_RadioLicenseManagement", resourceCulture);
            }
        }
    }
}
