namespace Pritatro.CommonCPS.RMC.ResourceRepository {
    public partial class Resources {
        public static string FNE_FLXERR_OBJECT_READ_ONLY {
            get {
                return ResourceManager.GetString("FNE_FLXERR_OBJECT_READ_ONLY", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_PRODUCT_TYPE_INVALID {
            get {
                return ResourceManager.GetString("FNE_FLXERR_PRODUCT_TYPE_INVALID", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_RESPONSE_EXPIRED {
            get {
                return ResourceManager.GetString("FNE_FLXERR_RESPONSE_EXPIRED", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_RESPONSE_HOST_ID_MISMATCH {
            get {
                return ResourceManager.GetString("FNE_FLXERR_RESPONSE_HOST_ID_MISMATCH", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_RESPONSE_SERVER_ERROR {
            get {
                return ResourceManager.GetString("FNE_FLXERR_RESPONSE_SERVER_ERROR", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_RESPONSE_STALE {
            get {
                return ResourceManager.GetString("FNE_FLXERR_RESPONSE_STALE", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_SIGNATURE_INVALID {
            get {
                return ResourceManager.GetString("FNE_FLXERR_SIGNATURE_INVALID", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_SIGNATURE_TYPE_MISMATCH {
            get {
                return ResourceManager.GetString("FNE_FLXERR_SIGNATURE_TYPE_MISMATCH", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_STORAGE_CLASS_INCOMPLETE {
            get {
                return ResourceManager.GetString("FNE_FLXERR_STORAGE_CLASS_INCOMPLETE", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_SYNC_FROM_FNO_INCOMPLETE {
            get {
                return ResourceManager.GetString("FNE_FLXERR_SYNC_FROM_FNO_INCOMPLETE", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_TOLERANCE_SPECIFIER_REJECTED {
            get {
                return ResourceManager.GetString("FNE_FLXERR_TOLERANCE_SPECIFIER_REJECTED", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_TRIAL_ALREADY_LOADED {
            get {
                return ResourceManager.GetString("FNE_FLXERR_TRIAL_ALREADY_LOADED", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_TRIAL_EXPIRED {
            get {
                return ResourceManager.GetString("FNE_FLXERR_TRIAL_EXPIRED", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_TRIAL_INVALID_ID {
            get {
                return ResourceManager.GetString("FNE_FLXERR_TRIAL_INVALID_ID", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_TS_ANCHOR_BREAK {
            get {
                return ResourceManager.GetString("FNE_FLXERR_TS_ANCHOR_BREAK", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_TS_BINDING_BREAK {
            get {
                return ResourceManager.GetString("FNE_FLXERR_TS_BINDING_BREAK", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_TS_CORRUPTED {
            get {
                return ResourceManager.GetString("FNE_FLXERR_TS_CORRUPTED", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_TS_INCONSISTENT_DATA {
            get {
                return ResourceManager.GetString("FNE_FLXERR_TS_INCONSISTENT_DATA", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_TS_UNSUPPORTED_VERSION {
            get {
                return ResourceManager.GetString("FNE_FLXERR_TS_UNSUPPORTED_VERSION", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_UNSUPPORTED_TOLERANCE_SPECIFIER_TYPE {
            get {
                return ResourceManager.GetString("FNE_FLXERR_UNSUPPORTED_TOLERANCE_SPECIFIER_TYPE", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_UNSUPPORTED_TOLERANCE_SPECIFIER_VERSION {
            get {
                return ResourceManager.GetString("FNE_FLXERR_UNSUPPORTED_TOLERANCE_SPECIFIER_VERSION", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_VENDOR_KEYS_EXPIRED {
            get {
                return ResourceManager.GetString("FNE_FLXERR_VENDOR_KEYS_EXPIRED", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_VENDOR_KEYS_INVALID {
            get {
                return ResourceManager.GetString("FNE_FLXERR_VENDOR_KEYS_INVALID", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_VENDOR_KEYS_NOT_ENABLED {
            get {
                return ResourceManager.GetString("FNE_FLXERR_VENDOR_KEYS_NOT_ENABLED", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_VERSION_STRING_INVALID {
            get {
                return ResourceManager.GetString("FNE_FLXERR_VERSION_STRING_INVALID", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_WINDBACK_DETECTED {
            get {
                return ResourceManager.GetString("FNE_FLXERR_WINDBACK_DETECTED", resourceCulture);
            }
        }
        
        public static string FNE_FLXERR_WINDBACK_NOT_ENABLED {
            get {
                return ResourceManager.GetString("FNE_FLXERR_WINDBACK_NOT_ENABLED", resourceCulture);
            }
        }
        
        public static string FNE_LICENSING_NOT_INITIALIZED {
            get {
                return ResourceManager.GetString("FNE_LICENSING_NOT_INITIALIZED", resourceCulture);
            }
        }
        
        public static string ForeignIP_NotProperFormat {
            get {
                return ResourceManager.GetString("ForeignIP_NotProperFormat", resourceCulture);
            }
        }
        
        public static string FZI_FZAP_OPCODE_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("FZI_FZAP_OPCODE_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string General_AccessoryIP {
            get {
                return ResourceManager.GetString("General_AccessoryIP", resourceCulture);
            }
        }
        
        public static string General_Actions {
            get {
                return ResourceManager.GetString("General_Actions", resourceCulture);
            }
        }
        
        public static string General_AddGroup {
            get {
                return ResourceManager.GetString("General_AddGroup", resourceCulture);
            }
        }
        
        public static string General_AddRadio {
            get {
                return ResourceManager.GetString("General_AddRadio", resourceCulture);
            }
        }
        
        public static string General_ASKRequired {
            get {
                return ResourceManager.GetString("General_ASKRequired", resourceCulture);
            }
        }
        
        public static string General_AutoGenerateIPs {
            get {
                return ResourceManager.GetString("General_AutoGenerateIPs", resourceCulture);
            }
        }
        
        public static string General_BatchJobName {
            get {
                return ResourceManager.GetString("General_BatchJobName", resourceCulture);
            }
        }
        
        public static string General_BluetoothDUNPeerIP {
            get {
                return ResourceManager.GetString("General_BluetoothDUNPeerIP", resourceCulture);
            }
        }
        
        public static string General_BluetoothDUNSubscriberIP {
            get {
                return ResourceManager.GetString("General_BluetoothDUNSubscriberIP", resourceCulture);
            }
        }
        
        public static string General_BluetoothFriendlyName {
            get {
                return ResourceManager.GetString("General_BluetoothFriendlyName", resourceCulture);
            }
        }
        
        public static string General_CAI {
            get {
                return ResourceManager.GetString("General_CAI", resourceCulture);
            }
        }
        
        public static string General_Cancel {
            get {
                return ResourceManager.GetString("General_Cancel", resourceCulture);
            }
        }
        
        public static string General_CancelJob {
            get {
                return ResourceManager.GetString("General_CancelJob", resourceCulture);
            }
        }
        
        public static string General_CancelJobTitle {
            get {
                return ResourceManager.GetString("General_CancelJobTitle", resourceCulture);
            }
        }
        
        public static string General_Change_OTAPKey {
            get {
                return ResourceManager.GetString("General_Change_OTAPKey", resourceCulture);
            }
        }
        
        public static string General_Clear {
            get {
                return ResourceManager.GetString("General_Clear", resourceCulture);
            }
        }
        
        public static string General_Close {
            get {
                return ResourceManager.GetString("General_Close", resourceCulture);
            }
        }
        
        public static string General_CnvGrpSysNumber {
            get {
                return ResourceManager.GetString("General_CnvGrpSysNumber", resourceCulture);
            }
        }
        
        public static string General_Codeplug_Name {
            get {
                return ResourceManager.GetString("General_Codeplug_Name", resourceCulture);
            }
        }
        
        public static string General_Codeplug_Structure_Version {
            get {
                return ResourceManager.GetString("General_Codeplug_Structure_Version", resourceCulture);
            }
        }
        
        public static string General_Colon {
            get {
                return ResourceManager.GetString("General_Colon", resourceCulture);
            }
        }
        
        public static string General_CommentField {
            get {
                return ResourceManager.GetString("General_CommentField", resourceCulture);
            }
        }
        
        public static string General_Comments {
            get {
                return ResourceManager.GetString("General_Comments", resourceCulture);
            }
        }
        
        public static string General_ConfirmCancelJob {
            get {
                return ResourceManager.GetString("General_ConfirmCancelJob", resourceCulture);
            }
        }
        
        public static string General_Connect {
            get {
                return ResourceManager.GetString("General_Connect", resourceCulture);
            }
        }
        
        public static string General_Continue {
            get {
                return ResourceManager.GetString("General_Continue", resourceCulture);
            }
        }
        
        public static string General_CPSCodeplugVersion {
            get {
                return ResourceManager.GetString("General_CPSCodeplugVersion", resourceCulture);
            }
        }
        
        public static string General_Current_Codeplug_Version {
            get {
                return ResourceManager.GetString("General_Current_Codeplug_Version", resourceCulture);
            }
        }
        
        public static string General_DataProfiles {
            get {
                return ResourceManager.GetString("General_DataProfiles", resourceCulture);
            }
        }
        
        public static string General_DataProfilesView {
            get {
                return ResourceManager.GetString("General_DataProfilesView", resourceCulture);
            }
        }
        
        public static string General_Delete {
            get {
                return ResourceManager.GetString("General_Delete", resourceCulture);
            }
        }
        
        public static string General_DeleteGroup {
            get {
                return ResourceManager.GetString("General_DeleteGroup", resourceCulture);
            }
        }
        
        public static string General_DeleteRadio {
            get {
                return ResourceManager.GetString("General_DeleteRadio", resourceCulture);
            }
        }
        
        public static string General_DeleteTemplate {
            get {
                return ResourceManager.GetString("General_DeleteTemplate", resourceCulture);
            }
        }
        
        public static string General_Detailed_Info {
            get {
                return ResourceManager.GetString("General_Detailed_Info", resourceCulture);
            }
        }
        
        public static string General_DiscardCodeplugChanges {
            get {
                return ResourceManager.GetString("General_DiscardCodeplugChanges", resourceCulture);
            }
        }
        
        public static string General_EditCodeplug {
            get {
                return ResourceManager.GetString("General_EditCodeplug", resourceCulture);
            }
        }
        
        public static string General_EditTemplate {
            get {
                return ResourceManager.GetString("General_EditTemplate", resourceCulture);
            }
        }
        
        public static string General_EndDate {
            get {
                return ResourceManager.GetString("General_EndDate", resourceCulture);
            }
        }
        
        public static string General_Error {
            get {
                return ResourceManager.GetString("General_Error", resourceCulture);
            }
        }
        
        public static string General_ExportCodeplug {
            get {
                return ResourceManager.GetString("General_ExportCodeplug", resourceCulture);
            }
        }
        
        public static string General_ExportCodeplug_Title {
            get {
                return ResourceManager.GetString("General_ExportCodeplug_Title", resourceCulture);
            }
        }
        
        public static string General_ExportDVRS {
            get {
                return ResourceManager.GetString("General_ExportDVRS", resourceCulture);
            }
        }
        
        public static string General_ExportDVRS_Title {
            get {
                return ResourceManager.GetString("General_ExportDVRS_Title", resourceCulture);
            }
        }
        
        public static string General_ExportRadio {
            get {
                return ResourceManager.GetString("General_ExportRadio", resourceCulture);
            }
        }
        
        public static string General_ExportToFile {
            get {
                return ResourceManager.GetString("General_ExportToFile", resourceCulture);
            }
        }
        
        public static string General_ExportToFile_Title {
            get {
                return ResourceManager.GetString("General_ExportToFile_Title", resourceCulture);
            }
        }
        
        public static string General_Feature {
            get {
                return ResourceManager.GetString("General_Feature", resourceCulture);
            }
        }
        
        public static string General_Firmware {
            get {
                return ResourceManager.GetString("General_Firmware", resourceCulture);
            }
        }
        
        public static string General_Firmware_Version {
            get {
                return ResourceManager.GetString("General_Firmware_Version", resourceCulture);
            }
        }
        
        public static string General_ForeignIP {
            get {
                return ResourceManager.GetString("General_ForeignIP", resourceCulture);
            }
        }
        
        public static string General_General {
            get {
                return ResourceManager.GetString("General_General", resourceCulture);
            }
        }
        
        public static string General_Group {
            get {
                return ResourceManager.GetString("General_Group", resourceCulture);
            }
        }
        
        public static string General_Groups {
            get {
                return ResourceManager.GetString("General_Groups", resourceCulture);
            }
        }
        
        public static string General_Help {
            get {
                return ResourceManager.GetString("General_Help", resourceCulture);
            }
        }
        
        public static string General_History {
            get {
                return ResourceManager.GetString("General_History", resourceCulture);
            }
        }
        
        public static string General_HomeModeDisplayText {
            get {
                return ResourceManager.GetString("General_HomeModeDisplayText", resourceCulture);
            }
        }
        
        public static string General_ImportCodeplug {
            get {
                return ResourceManager.GetString("General_ImportCodeplug", resourceCulture);
            }
        }
        
        public static string General_ImportCodeplug_Title {
            get {
                return ResourceManager.GetString("General_ImportCodeplug_Title", resourceCulture);
            }
        }
        
        public static string General_ImportCsvFile {
            get {
                return ResourceManager.GetString("General_ImportCsvFile", resourceCulture);
            }
        }
        
        public static string General_ImportCsvFile_Title {
            get {
                return ResourceManager.GetString("General_ImportCsvFile_Title", resourceCulture);
            }
        }
        
        public static string General_ImportCsvWithTemplateFile {
            get {
                return ResourceManager.GetString("General_ImportCsvWithTemplateFile", resourceCulture);
            }
        }
        
        public static string General_ImportCsvWithTemplateFile_Title {
            get {
                return ResourceManager.GetString("General_ImportCsvWithTemplateFile_Title", resourceCulture);
            }
        }
        
        public static string General_ImportRadio {
            get {
                return ResourceManager.GetString("General_ImportRadio", resourceCulture);
            }
        }
        
        public static string General_ImportTemplate_Title {
            get {
                return ResourceManager.GetString("General_ImportTemplate_Title", resourceCulture);
            }
        }
        
        public static string General_JobCount {
            get {
                return ResourceManager.GetString("General_JobCount", resourceCulture);
            }
        }
        
        public static string General_JobFailureReason {
            get {
                return ResourceManager.GetString("General_JobFailureReason", resourceCulture);
            }
        }
        
        public static string General_Jobs {
            get {
                return ResourceManager.GetString("General_Jobs", resourceCulture);
            }
        }
        
        public static string General_JobStatus {
            get {
                return ResourceManager.GetString("General_JobStatus", resourceCulture);
            }
        }
        
        public static string General_JobType {
            get {
                return ResourceManager.GetString("General_JobType", resourceCulture);
            }
        }
        
        public static string General_JobView {
            get {
                return ResourceManager.GetString("General_JobView", resourceCulture);
            }
        }
        
        public static string General_LanguagePacks {
            get {
                return ResourceManager.GetString("General_LanguagePacks", resourceCulture);
            }
        }
        
        public static string General_Licenses {
            get {
                return ResourceManager.GetString("General_Licenses", resourceCulture);
            }
        }
        
        public static string General_Model_Number {
            get {
                return ResourceManager.GetString("General_Model_Number", resourceCulture);
            }
        }
        
        public static string General_Move {
            get {
                return ResourceManager.GetString("General_Move", resourceCulture);
            }
        }
        
        public static string General_MoveRadios {
            get {
                return ResourceManager.GetString("General_MoveRadios", resourceCulture);
            }
        }
        
        public static string General_Name {
            get {
                return ResourceManager.GetString("General_Name", resourceCulture);
            }
        }
        
        public static string General_Need_ {
            get {
                return ResourceManager.GetString("General_Need_", resourceCulture);
            }
        }
        
        public static string General_NewGroup {
            get {
                return ResourceManager.GetString("General_NewGroup", resourceCulture);
            }
        }
        
        public static string General_NewRadio {
            get {
                return ResourceManager.GetString("General_NewRadio", resourceCulture);
            }
        }
        
        public static string General_No {
            get {
                return ResourceManager.GetString("General_No", resourceCulture);
            }
        }
        
        public static string General_NotificationId {
            get {
                return ResourceManager.GetString("General_NotificationId", resourceCulture);
            }
        }
        
        public static string General_OK {
            get {
                return ResourceManager.GetString("General_OK", resourceCulture);
            }
        }
        
        public static string General_OTAPAuthorizationKeyId {
            get {
                return ResourceManager.GetString("General_OTAPAuthorizationKeyId", resourceCulture);
            }
        }
        
        public static string General_OTAPAuthorizationKeyValue {
            get {
                return ResourceManager.GetString("General_OTAPAuthorizationKeyValue", resourceCulture);
            }
        }
        
        public static string General_OTAPKey {
            get {
                return ResourceManager.GetString("General_OTAPKey", resourceCulture);
            }
        }
        
        public static string General_OTAPKey_Alias {
            get {
                return ResourceManager.GetString("General_OTAPKey_Alias", resourceCulture);
            }
        }
        
        public static string General_OTAPKeys {
            get {
                return ResourceManager.GetString("General_OTAPKeys", resourceCulture);
            }
        }
        
        public static string General_OTARID {
            get {
                return ResourceManager.GetString("General_OTARID", resourceCulture);
            }
        }
        
        public static string General_Owner_Advanced_Key_Type {
            get {
                return ResourceManager.GetString("General_Owner_Advanced_Key_Type", resourceCulture);
            }
        }
        
        public static string General_Owner_System_ID {
            get {
                return ResourceManager.GetString("General_Owner_System_ID", resourceCulture);
            }
        }
        
        public static string General_Password {
            get {
                return ResourceManager.GetString("General_Password", resourceCulture);
            }
        }
        
        public static string General_PeerIP {
            get {
                return ResourceManager.GetString("General_PeerIP", resourceCulture);
            }
        }
        
        public static string General_PhoneNumber {
            get {
                return ResourceManager.GetString("General_PhoneNumber", resourceCulture);
            }
        }
        
        public static string General_PIN {
            get {
                return ResourceManager.GetString("General_PIN", resourceCulture);
            }
        }
        
        public static string General_Print {
            get {
                return ResourceManager.GetString("General_Print", resourceCulture);
            }
        }
        
        public static string General_PrintPreview {
            get {
                return ResourceManager.GetString("General_PrintPreview", resourceCulture);
            }
        }
        
        public static string General_PrivacyKey {
            get {
                return ResourceManager.GetString("General_PrivacyKey", resourceCulture);
            }
        }
        
        public static string General_PrivacyKey_Prefix {
            get {
                return ResourceManager.GetString("General_PrivacyKey_Prefix", resourceCulture);
            }
        }
        
        public static string General_PrivacyKeys {
            get {
                return ResourceManager.GetString("General_PrivacyKeys", resourceCulture);
            }
        }
        
        public static string General_PrivateNumber {
            get {
                return ResourceManager.GetString("General_PrivateNumber", resourceCulture);
            }
        }
        
        public static string General_ProfileAirInterfaceIP {
            get {
                return ResourceManager.GetString("General_ProfileAirInterfaceIP", resourceCulture);
            }
        }
        
        public static string General_ProfileName {
            get {
                return ResourceManager.GetString("General_ProfileName", resourceCulture);
            }
        }
        
        public static string General_ProfileType {
            get {
                return ResourceManager.GetString("General_ProfileType", resourceCulture);
            }
        }
        
        public static string General_PUK {
            get {
                return ResourceManager.GetString("General_PUK", resourceCulture);
            }
        }
        
        public static string General_RadioAlias {
            get {
                return ResourceManager.GetString("General_RadioAlias", resourceCulture);
            }
        }
        
        public static string General_RadioDetails {
            get {
                return ResourceManager.GetString("General_RadioDetails", resourceCulture);
            }
        }
        
        public static string General_RadioId {
            get {
                return ResourceManager.GetString("General_RadioId", resourceCulture);
            }
        }
        
        public static string General_RadioIP {
            get {
                return ResourceManager.GetString("General_RadioIP", resourceCulture);
            }
        }
        
        public static string General_Radios {
            get {
                return ResourceManager.GetString("General_Radios", resourceCulture);
            }
        }
        
        public static string General_RadioSystems {
            get {
                return ResourceManager.GetString("General_RadioSystems", resourceCulture);
            }
        }
        
        public static string General_RadioView {
            get {
                return ResourceManager.GetString("General_RadioView", resourceCulture);
            }
        }
        
        public static string General_RASKey {
            get {
                return ResourceManager.GetString("General_RASKey", resourceCulture);
            }
        }
        
        public static string General_Recover {
            get {
                return ResourceManager.GetString("General_Recover", resourceCulture);
            }
        }
        
        public static string General_Refresh {
            get {
                return ResourceManager.GetString("General_Refresh", resourceCulture);
            }
        }
        
        public static string General_Rename {
            get {
                return ResourceManager.GetString("General_Rename", resourceCulture);
            }
        }
        
        public static string General_RenameGroup {
            get {
                return ResourceManager.GetString("General_RenameGroup", resourceCulture);
            }
        }
        
        public static string General_RenameTemplate {
            get {
                return ResourceManager.GetString("General_RenameTemplate", resourceCulture);
            }
        }
        
        public static string General_ResetIdentifiers {
            get {
                return ResourceManager.GetString("General_ResetIdentifiers", resourceCulture);
            }
        }
        
        public static string General_Restore {
            get {
                return ResourceManager.GetString("General_Restore", resourceCulture);
            }
        }
        
        public static string General_Schedule {
            get {
                return ResourceManager.GetString("General_Schedule", resourceCulture);
            }
        }
        
        public static string General_ScreenSaverText {
            get {
                return ResourceManager.GetString("General_ScreenSaverText", resourceCulture);
            }
        }
        
        public static string General_SearchHistory {
            get {
                return ResourceManager.GetString("General_SearchHistory", resourceCulture);
            }
        }
        
        public static string General_SelectAll {
            get {
                return ResourceManager.GetString("General_SelectAll", resourceCulture);
            }
        }
        
        public static string General_Selected {
            get {
                return ResourceManager.GetString("General_Selected", resourceCulture);
            }
        }
        
        public static string General_SelectLanguage {
            get {
                return ResourceManager.GetString("General_SelectLanguage", resourceCulture);
            }
        }
        
        public static string General_SelectTemplate {
            get {
                return ResourceManager.GetString("General_SelectTemplate", resourceCulture);
            }
        }
        
        public static string General_Serial_Number {
            get {
                return ResourceManager.GetString("General_Serial_Number", resourceCulture);
            }
        }
        
        public static string General_Settings {
            get {
                return ResourceManager.GetString("General_Settings", resourceCulture);
            }
        }
        
        public static string General_StartDate {
            get {
                return ResourceManager.GetString("General_StartDate", resourceCulture);
            }
        }
        
        public static string General_State_Cancelled {
            get {
                return ResourceManager.GetString("General_State_Cancelled", resourceCulture);
            }
        }
        
        public static string General_State_Fail {
            get {
                return ResourceManager.GetString("General_State_Fail", resourceCulture);
            }
        }
        
        public static string General_State_Success {
            get {
                return ResourceManager.GetString("General_State_Success", resourceCulture);
            }
        }
        
        public static string General_Status {
            get {
                return ResourceManager.GetString("General_Status", resourceCulture);
            }
        }
        
        public static string General_SubscriberIP {
            get {
                return ResourceManager.GetString("General_SubscriberIP", resourceCulture);
            }
        }
        
        public static string General_SubSystemType {
            get {
                return ResourceManager.GetString("General_SubSystemType", resourceCulture);
            }
        }
        
        public static string General_SymmetricKey {
            get {
                return ResourceManager.GetString("General_SymmetricKey", resourceCulture);
            }
        }
        
        public static string General_SymmetricKey_Prefix {
            get {
                return ResourceManager.GetString("General_SymmetricKey_Prefix", resourceCulture);
            }
        }
        
        public static string General_SymmetricKeys {
            get {
                return ResourceManager.GetString("General_SymmetricKeys", resourceCulture);
            }
        }
        
        public static string General_SystemCommunicationType {
            get {
                return ResourceManager.GetString("General_SystemCommunicationType", resourceCulture);
            }
        }
        
        public static string General_SystemId {
            get {
                return ResourceManager.GetString("General_SystemId", resourceCulture);
            }
        }
        
        public static string General_SystemName {
            get {
                return ResourceManager.GetString("General_SystemName", resourceCulture);
            }
        }
        
        public static string General_SystemsView {
            get {
                return ResourceManager.GetString("General_SystemsView", resourceCulture);
            }
        }
        
        public static string General_Template {
            get {
                return ResourceManager.GetString("General_Template", resourceCulture);
            }
        }
        
        public static string General_Template_Name {
            get {
                return ResourceManager.GetString("General_Template_Name", resourceCulture);
            }
        }
        
        public static string General_Templates {
            get {
                return ResourceManager.GetString("General_Templates", resourceCulture);
            }
        }
        
        public static string General_TemplateVersion {
            get {
                return ResourceManager.GetString("General_TemplateVersion", resourceCulture);
            }
        }
        
        public static string General_TryAgain {
            get {
                return ResourceManager.GetString("General_TryAgain", resourceCulture);
            }
        }
        
        public static string General_Unknown {
            get {
                return ResourceManager.GetString("General_Unknown", resourceCulture);
            }
        }
        
        public static string General_UpgradeFirmware {
            get {
                return ResourceManager.GetString("General_UpgradeFirmware", resourceCulture);
            }
        }
        
        public static string General_UpgradeLanguagePacks {
            get {
                return ResourceManager.GetString("General_UpgradeLanguagePacks", resourceCulture);
            }
        }
        
        public static string General_UserLoginUnitID {
            get {
                return ResourceManager.GetString("General_UserLoginUnitID", resourceCulture);
            }
        }
        
        public static string General_UserName {
            get {
                return ResourceManager.GetString("General_UserName", resourceCulture);
            }
        }
        
        public static string General_UserPIN {
            get {
                return ResourceManager.GetString("General_UserPIN", resourceCulture);
            }
        }
        
        public static string General_VoiceAnnouncements {
            get {
                return ResourceManager.GetString("General_VoiceAnnouncements", resourceCulture);
            }
        }
        
        public static string General_Write_Protect {
            get {
                return ResourceManager.GetString("General_Write_Protect", resourceCulture);
            }
        }
        
        public static string General_Yes {
            get {
                return ResourceManager.GetString("General_Yes", resourceCulture);
            }
        }
        
        public static string General_YesToAll {
            get {
                return ResourceManager.GetString("General_YesToAll", resourceCulture);
            }
        }
        
        public static string GenericError {
            get {
                return ResourceManager.GetString("GenericError", resourceCulture);
            }
        }
        
        public static string Gesture_AddGroup {
            get {
                return ResourceManager.GetString("Gesture_AddGroup", resourceCulture);
            }
        }
        
        public static string Gesture_ApplyCodeplug {
            get {
                return ResourceManager.GetString("Gesture_ApplyCodeplug", resourceCulture);
            }
        }
        
        public static string Gesture_CancelJob {
            get {
                return ResourceManager.GetString("Gesture_CancelJob", resourceCulture);
            }
        }
        
        public static string Gesture_Delete {
            get {
                return ResourceManager.GetString("Gesture_Delete", resourceCulture);
            }
        }
        
        public static string Gesture_DeleteGroup {
            get {
                return ResourceManager.GetString("Gesture_DeleteGroup", resourceCulture);
            }
        }
        
        public static string Gesture_DeleteRadio {
            get {
                return ResourceManager.GetString("Gesture_DeleteRadio", resourceCulture);
            }
        }
        
        public static string Gesture_DeleteTemplate {
            get {
                return ResourceManager.GetString("Gesture_DeleteTemplate", resourceCulture);
            }
        }
        
        public static string Gesture_DiscardCodeplug {
            get {
                return ResourceManager.GetString("Gesture_DiscardCodeplug", resourceCulture);
            }
        }
        
        public static string Gesture_EditCodeplug {
            get {
                return ResourceManager.GetString("Gesture_EditCodeplug", resourceCulture);
            }
        }
        
        public static string Gesture_ExportCodeplug {
            get {
                return ResourceManager.GetString("Gesture_ExportCodeplug", resourceCulture);
            }
        }
        
        public static string Gesture_ExportToFile {
            get {
                return ResourceManager.GetString("Gesture_ExportToFile", resourceCulture);
            }
        }
        
        public static string Gesture_Help {
            get {
                return ResourceManager.GetString("Gesture_Help", resourceCulture);
            }
        }
        
        public static string Gesture_ImportCodeplug {
            get {
                return ResourceManager.GetString("Gesture_ImportCodeplug", resourceCulture);
            }
        }
        
        public static string Gesture_ImportCsvFile {
            get {
                return ResourceManager.GetString("Gesture_ImportCsvFile", resourceCulture);
            }
        }
        
        public static string Gesture_ManageLicenses {
            get {
                return ResourceManager.GetString("Gesture_ManageLicenses", resourceCulture);
            }
        }
        
        public static string Gesture_Move {
            get {
                return ResourceManager.GetString("Gesture_Move", resourceCulture);
            }
        }
        
        public static string Gesture_MoveRadios {
            get {
                return ResourceManager.GetString("Gesture_MoveRadios", resourceCulture);
            }
        }
        
        public static string Gesture_NewRadio {
            get {
                return ResourceManager.GetString("Gesture_NewRadio", resourceCulture);
            }
        }
        
        public static string Gesture_PackageManagement {
            get {
                return ResourceManager.GetString("Gesture_PackageManagement", resourceCulture);
            }
        }
        
        public static string Gesture_Print {
            get {
                return ResourceManager.GetString("Gesture_Print", resourceCulture);
            }
        }
        
        public static string Gesture_PrintPreview {
            get {
                return ResourceManager.GetString("Gesture_PrintPreview", resourceCulture);
            }
        }
        
        public static string Gesture_QueryUpdateRadio {
            get {
                return ResourceManager.GetString("Gesture_QueryUpdateRadio", resourceCulture);
            }
        }
        
        public static string Gesture_RadioDetails {
            get {
                return ResourceManager.GetString("Gesture_RadioDetails", resourceCulture);
            }
        }
        
        public static string Gesture_Refresh {
            get {
                return ResourceManager.GetString("Gesture_Refresh", resourceCulture);
            }
        }
        
        public static string Gesture_RenameGroup {
            get {
                return ResourceManager.GetString("Gesture_RenameGroup", resourceCulture);
            }
        }
        
        public static string Gesture_RenameTemplate {
            get {
                return ResourceManager.GetString("Gesture_RenameTemplate", resourceCulture);
            }
        }
        
        public static string Gesture_ResetIdentifiers {
            get {
                return ResourceManager.GetString("Gesture_ResetIdentifiers", resourceCulture);
            }
        }
        
        public static string Gesture_Restore {
            get {
                return ResourceManager.GetString("Gesture_Restore", resourceCulture);
            }
        }
        
        public static string Gesture_Schedule {
            get {
                return ResourceManager.GetString("Gesture_Schedule", resourceCulture);
            }
        }
        
        public static string Gesture_SelectAll {
            get {
                return ResourceManager.GetString("Gesture_SelectAll", resourceCulture);
            }
        }
    }
}
