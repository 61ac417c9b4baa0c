namespace Pritatro.CommonCPS.RMC.ResourceRepository {
    public partial class Resources {
        
        public static string ProxyValidationFailed {
            get {
                return ResourceManager.GetString("ProxyValidationFailed", resourceCulture);
            }
        }
        
        public static string ProxyWriteDeviceFailed {
            get {
                return ResourceManager.GetString("ProxyWriteDeviceFailed", resourceCulture);
            }
        }
        
        public static string PsdtAccessFailure {
            get {
                return ResourceManager.GetString("PsdtAccessFailure", resourceCulture);
            }
        }
        
        public static string Query_Update_Radio {
            get {
                return ResourceManager.GetString("Query_Update_Radio", resourceCulture);
            }
        }
        
        public static string QueryCodeplugAttributeFailure {
            get {
                return ResourceManager.GetString("QueryCodeplugAttributeFailure", resourceCulture);
            }
        }
        
        public static string QueryRadioModelNumberFailure {
            get {
                return ResourceManager.GetString("QueryRadioModelNumberFailure", resourceCulture);
            }
        }
        
        public static string QueryRadioSerialNumberFailure {
            get {
                return ResourceManager.GetString("QueryRadioSerialNumberFailure", resourceCulture);
            }
        }
        
        public static string QueryRadioStatusFailure {
            get {
                return ResourceManager.GetString("QueryRadioStatusFailure", resourceCulture);
            }
        }
        
        public static string QueryRadioStatusInvalidParameter {
            get {
                return ResourceManager.GetString("QueryRadioStatusInvalidParameter", resourceCulture);
            }
        }
        
        public static string QueryRadioUUIDFailure {
            get {
                return ResourceManager.GetString("QueryRadioUUIDFailure", resourceCulture);
            }
        }
        
        public static string QueryVersionInfoFailure {
            get {
                return ResourceManager.GetString("QueryVersionInfoFailure", resourceCulture);
            }
        }
        
        public static string Radio_Details_ManyDevicesSelected {
            get {
                return ResourceManager.GetString("Radio_Details_ManyDevicesSelected", resourceCulture);
            }
        }
        
        public static string Radio_Details_NoDeviceSelected {
            get {
                return ResourceManager.GetString("Radio_Details_NoDeviceSelected", resourceCulture);
            }
        }
        
        public static string Radio_Details_Title {
            get {
                return ResourceManager.GetString("Radio_Details_Title", resourceCulture);
            }
        }
        
        public static string Radio_View {
            get {
                return ResourceManager.GetString("Radio_View", resourceCulture);
            }
        }
        
        public static string Radio_With_Job_Running_Can_Not_Be_Restored {
            get {
                return ResourceManager.GetString("Radio_With_Job_Running_Can_Not_Be_Restored", resourceCulture);
            }
        }
        
        public static string Radio_Write_Protect_Warning {
            get {
                return ResourceManager.GetString("Radio_Write_Protect_Warning", resourceCulture);
            }
        }
        
        public static string RadioDetails_JobHistory {
            get {
                return ResourceManager.GetString("RadioDetails_JobHistory", resourceCulture);
            }
        }
        
        public static string RadioDetails_LastProgrammedDate {
            get {
                return ResourceManager.GetString("RadioDetails_LastProgrammedDate", resourceCulture);
            }
        }
        
        public static string RadioDetails_RadioName {
            get {
                return ResourceManager.GetString("RadioDetails_RadioName", resourceCulture);
            }
        }
        
        public static string RadioDetails_Restore {
            get {
                return ResourceManager.GetString("RadioDetails_Restore", resourceCulture);
            }
        }
        
        public static string RadioDetails_SerialNumber {
            get {
                return ResourceManager.GetString("RadioDetails_SerialNumber", resourceCulture);
            }
        }
        
        public static string RadioDetails_Title {
            get {
                return ResourceManager.GetString("RadioDetails_Title", resourceCulture);
            }
        }
        
        public static string RadioID_Cannot_Emtpy {
            get {
                return ResourceManager.GetString("RadioID_Cannot_Emtpy", resourceCulture);
            }
        }
        
        public static string RadioID_FormatError {
            get {
                return ResourceManager.GetString("RadioID_FormatError", resourceCulture);
            }
        }
        
        public static string RadioID_RangeError {
            get {
                return ResourceManager.GetString("RadioID_RangeError", resourceCulture);
            }
        }
        
        public static string RadioIP_Label {
            get {
                return ResourceManager.GetString("RadioIP_Label", resourceCulture);
            }
        }
        
        public static string RadioResetFailure {
            get {
                return ResourceManager.GetString("RadioResetFailure", resourceCulture);
            }
        }
        
        public static string RadioZFWChanged_NotSupport_WorkingCodeplugBeReplaced {
            get {
                return ResourceManager.GetString("RadioZFWChanged_NotSupport_WorkingCodeplugBeReplaced", resourceCulture);
            }
        }
        
        public static string RamDownloaderExecutionFailure {
            get {
                return ResourceManager.GetString("RamDownloaderExecutionFailure", resourceCulture);
            }
        }
        
        public static string RamDownloaderWriteFailure {
            get {
                return ResourceManager.GetString("RamDownloaderWriteFailure", resourceCulture);
            }
        }
        
        public static string RAS_Key_Prefix {
            get {
                return ResourceManager.GetString("RAS_Key_Prefix", resourceCulture);
            }
        }
        
        public static string ReadIshIdSetFailure {
            get {
                return ResourceManager.GetString("ReadIshIdSetFailure", resourceCulture);
            }
        }
        
        public static string ReadIshItemFailure {
            get {
                return ResourceManager.GetString("ReadIshItemFailure", resourceCulture);
            }
        }
        
        public static string ReadIshTypeSetFailure {
            get {
                return ResourceManager.GetString("ReadIshTypeSetFailure", resourceCulture);
            }
        }
        
        public static string ReadLanguagePackInfoFailure {
            get {
                return ResourceManager.GetString("ReadLanguagePackInfoFailure", resourceCulture);
            }
        }
        
        public static string ReadMemory64KFailure {
            get {
                return ResourceManager.GetString("ReadMemory64KFailure", resourceCulture);
            }
        }
        
        public static string ReadMemoryBlocksFailure {
            get {
                return ResourceManager.GetString("ReadMemoryBlocksFailure", resourceCulture);
            }
        }
        
        public static string ReadMemoryFailure {
            get {
                return ResourceManager.GetString("ReadMemoryFailure", resourceCulture);
            }
        }
        
        public static string ReadRadioKeyFailure {
            get {
                return ResourceManager.GetString("ReadRadioKeyFailure", resourceCulture);
            }
        }
        
        public static string Referenced_By_More_Radio {
            get {
                return ResourceManager.GetString("Referenced_By_More_Radio", resourceCulture);
            }
        }
        
        public static string Referenced_By_No_Radios {
            get {
                return ResourceManager.GetString("Referenced_By_No_Radios", resourceCulture);
            }
        }
        
        public static string Referenced_By_One_radio {
            get {
                return ResourceManager.GetString("Referenced_By_One_radio", resourceCulture);
            }
        }
        
        public static string ReferencedDeviceFirmwareVersionIsNullOrEmpty {
            get {
                return ResourceManager.GetString("ReferencedDeviceFirmwareVersionIsNullOrEmpty", resourceCulture);
            }
        }
        
        public static string References {
            get {
                return ResourceManager.GetString("References", resourceCulture);
            }
        }
        
        public static string RemoteConnectFailure {
            get {
                return ResourceManager.GetString("RemoteConnectFailure", resourceCulture);
            }
        }
        
        public static string RemoteDeviceDiscoveryFailure {
            get {
                return ResourceManager.GetString("RemoteDeviceDiscoveryFailure", resourceCulture);
            }
        }
        
        public static string RemoteDisconnectFailure {
            get {
                return ResourceManager.GetString("RemoteDisconnectFailure", resourceCulture);
            }
        }
        
        public static string RemoteDuplicateSetupFailure {
            get {
                return ResourceManager.GetString("RemoteDuplicateSetupFailure", resourceCulture);
            }
        }
        
        public static string Rename_Group_Failed {
            get {
                return ResourceManager.GetString("Rename_Group_Failed", resourceCulture);
            }
        }
        
        public static string RenameCodeplgDlg_Directions {
            get {
                return ResourceManager.GetString("RenameCodeplgDlg_Directions", resourceCulture);
            }
        }
        
        public static string RenameCodeplgDlg_NameLbl {
            get {
                return ResourceManager.GetString("RenameCodeplgDlg_NameLbl", resourceCulture);
            }
        }
        
        public static string RenameTemplateConfDialogText {
            get {
                return ResourceManager.GetString("RenameTemplateConfDialogText", resourceCulture);
            }
        }
        
        public static string RenameTemplateConfDialogTitle {
            get {
                return ResourceManager.GetString("RenameTemplateConfDialogTitle", resourceCulture);
            }
        }
        
        public static string ResetFpgaFailure {
            get {
                return ResourceManager.GetString("ResetFpgaFailure", resourceCulture);
            }
        }
        
        public static string ResetRadioFailure {
            get {
                return ResourceManager.GetString("ResetRadioFailure", resourceCulture);
            }
        }
        
        public static string ReturnCodeInfoManagerImpl_addReturnCode_1 {
            get {
                return ResourceManager.GetString("ReturnCodeInfoManagerImpl_addReturnCode_1", resourceCulture);
            }
        }
        
        public static string ReturnCodeInfoManagerImpl_getReturnCode_1 {
            get {
                return ResourceManager.GetString("ReturnCodeInfoManagerImpl_getReturnCode_1", resourceCulture);
            }
        }
        
        public static string ReturnCodeInfoManagerImpl_modifyReturnCode_1 {
            get {
                return ResourceManager.GetString("ReturnCodeInfoManagerImpl_modifyReturnCode_1", resourceCulture);
            }
        }
        
        public static string ReturnCodeInfoManagerImpl_removeReturnCode_1 {
            get {
                return ResourceManager.GetString("ReturnCodeInfoManagerImpl_removeReturnCode_1", resourceCulture);
            }
        }
        
        public static string Revert_Original_Value {
            get {
                return ResourceManager.GetString("Revert_Original_Value", resourceCulture);
            }
        }
        
        public static string RMC_AddAgency_Error {
            get {
                return ResourceManager.GetString("RMC_AddAgency_Error", resourceCulture);
            }
        }
        
        public static string RMC_AddJob_Error {
            get {
                return ResourceManager.GetString("RMC_AddJob_Error", resourceCulture);
            }
        }
        
        public static string RMC_ApplyCodeplug_Error {
            get {
                return ResourceManager.GetString("RMC_ApplyCodeplug_Error", resourceCulture);
            }
        }
        
        public static string RMC_ApplyTemplate_Error {
            get {
                return ResourceManager.GetString("RMC_ApplyTemplate_Error", resourceCulture);
            }
        }
        
        public static string RMC_Astro_Cannot_ResotreUpgrade_Job {
            get {
                return ResourceManager.GetString("RMC_Astro_Cannot_ResotreUpgrade_Job", resourceCulture);
            }
        }
        
        public static string RMC_CallServiceError {
            get {
                return ResourceManager.GetString("RMC_CallServiceError", resourceCulture);
            }
        }
        
        public static string RMC_CancelJob_Error {
            get {
                return ResourceManager.GetString("RMC_CancelJob_Error", resourceCulture);
            }
        }
        
        public static string RMC_CancelJobForDevice_Error {
            get {
                return ResourceManager.GetString("RMC_CancelJobForDevice_Error", resourceCulture);
            }
        }
        
        public static string RMC_CannotApplyTemplateWithLP_To_ImcompatibleDevice {
            get {
                return ResourceManager.GetString("RMC_CannotApplyTemplateWithLP_To_ImcompatibleDevice", resourceCulture);
            }
        }
        
        public static string RMC_CannotGetFileContentWhenSelectTemplate {
            get {
                return ResourceManager.GetString("RMC_CannotGetFileContentWhenSelectTemplate", resourceCulture);
            }
        }
        
        public static string RMC_CannotImportRepeater {
            get {
                return ResourceManager.GetString("RMC_CannotImportRepeater", resourceCulture);
            }
        }
        
        public static string RMC_CantConnectWebService {
            get {
                return ResourceManager.GetString("RMC_CantConnectWebService", resourceCulture);
            }
        }
        
        public static string RMC_ChangeOTAPKey_Error {
            get {
                return ResourceManager.GetString("RMC_ChangeOTAPKey_Error", resourceCulture);
            }
        }
        
        public static string RMC_ClientCertificateNotFound {
            get {
                return ResourceManager.GetString("RMC_ClientCertificateNotFound", resourceCulture);
            }
        }
        
        public static string RMC_Codeplug {
            get {
                return ResourceManager.GetString("RMC_Codeplug", resourceCulture);
            }
        }
        
        public static string RMC_CodeplugModified {
            get {
                return ResourceManager.GetString("RMC_CodeplugModified", resourceCulture);
            }
        }
        
        public static string RMC_CodeplugNotExist {
            get {
                return ResourceManager.GetString("RMC_CodeplugNotExist", resourceCulture);
            }
        }
        
        public static string RMC_Command_ArgumentError {
            get {
                return ResourceManager.GetString("RMC_Command_ArgumentError", resourceCulture);
            }
        }
        
        public static string RMC_Common_Settings_SkipServerSettingsOnStartup {
            get {
                return ResourceManager.GetString("RMC_Common_Settings_SkipServerSettingsOnStartup", resourceCulture);
            }
        }
        
        public static string RMC_CommunicationServerCommunicationError {
            get {
                return ResourceManager.GetString("RMC_CommunicationServerCommunicationError", resourceCulture);
            }
        }
        
        public static string RMC_CommunicationServerNotAvailabe {
            get {
                return ResourceManager.GetString("RMC_CommunicationServerNotAvailabe", resourceCulture);
            }
        }
        
        public static string RMC_CommunicationServerTimeout {
            get {
                return ResourceManager.GetString("RMC_CommunicationServerTimeout", resourceCulture);
            }
        }
        
        public static string RMC_Confirmation {
            get {
                return ResourceManager.GetString("RMC_Confirmation", resourceCulture);
            }
        }
        
        public static string RMC_CPC_EditCodeplug_Error {
            get {
                return ResourceManager.GetString("RMC_CPC_EditCodeplug_Error", resourceCulture);
            }
        }
        
        public static string RMC_CPSGenaralError {
            get {
                return ResourceManager.GetString("RMC_CPSGenaralError", resourceCulture);
            }
        }
        
        public static string RMC_CPSVersionError {
            get {
                return ResourceManager.GetString("RMC_CPSVersionError", resourceCulture);
            }
        }
        
        public static string RMC_CreateServerClientFailed {
            get {
                return ResourceManager.GetString("RMC_CreateServerClientFailed", resourceCulture);
            }
        }
        
        public static string RMC_CSVFileFilter {
            get {
                return ResourceManager.GetString("RMC_CSVFileFilter", resourceCulture);
            }
        }
        
        public static string RMC_DeleteAgency_Error {
            get {
                return ResourceManager.GetString("RMC_DeleteAgency_Error", resourceCulture);
            }
        }
        
        public static string RMC_DeleteDevice_Error {
            get {
                return ResourceManager.GetString("RMC_DeleteDevice_Error", resourceCulture);
            }
        }
        
        public static string RMC_DeleteDevices_Error {
            get {
                return ResourceManager.GetString("RMC_DeleteDevices_Error", resourceCulture);
            }
        }
        
        public static string RMC_DeletedRadio_Error {
            get {
                return ResourceManager.GetString("RMC_DeletedRadio_Error", resourceCulture);
            }
        }
        
        public static string RMC_DeleteSingleKey_Error {
            get {
                return ResourceManager.GetString("RMC_DeleteSingleKey_Error", resourceCulture);
            }
        }
        
        public static string RMC_DeviceCannotSupportCurrentTempalteLP {
            get {
                return ResourceManager.GetString("RMC_DeviceCannotSupportCurrentTempalteLP", resourceCulture);
            }
        }
        
        public static string RMC_DeviceGroup_All {
            get {
                return ResourceManager.GetString("RMC_DeviceGroup_All", resourceCulture);
            }
        }
        
        public static string RMC_DeviceGroup_EmptyNameError {
            get {
                return ResourceManager.GetString("RMC_DeviceGroup_EmptyNameError", resourceCulture);
            }
        }
        
        public static string RMC_DeviceGroup_NonEmptyDeviceGroupDeletionConfirmation {
            get {
                return ResourceManager.GetString("RMC_DeviceGroup_NonEmptyDeviceGroupDeletionConfirmation", resourceCulture);
            }
        }
        
        public static string RMC_DeviceHasChangedFromWhenEditing {
            get {
                return ResourceManager.GetString("RMC_DeviceHasChangedFromWhenEditing", resourceCulture);
            }
        }
        
        public static string RMC_DeviceHasIncorrectFWVersion {
            get {
                return ResourceManager.GetString("RMC_DeviceHasIncorrectFWVersion", resourceCulture);
            }
        }
        
        public static string RMC_DeviceInWrongStateForEditing {
            get {
                return ResourceManager.GetString("RMC_DeviceInWrongStateForEditing", resourceCulture);
            }
        }
        
        public static string RMC_DeviceNoExistForEditTemplate {
            get {
                return ResourceManager.GetString("RMC_DeviceNoExistForEditTemplate", resourceCulture);
            }
        }
        
        public static string RMC_DeviceNotExist {
            get {
                return ResourceManager.GetString("RMC_DeviceNotExist", resourceCulture);
            }
        }
        
        public static string RMC_DeviceUpdateFailed_JobScheduled {
            get {
                return ResourceManager.GetString("RMC_DeviceUpdateFailed_JobScheduled", resourceCulture);
            }
        }
        
        public static string RMC_DiscardCodeplug_Error {
            get {
                return ResourceManager.GetString("RMC_DiscardCodeplug_Error", resourceCulture);
            }
        }
        
        public static string RMC_DiscardCodeplugForDevice_Error {
            get {
                return ResourceManager.GetString("RMC_DiscardCodeplugForDevice_Error", resourceCulture);
            }
        }
        
        public static string RMC_EditCodeplug_DeviceRemoved {
            get {
                return ResourceManager.GetString("RMC_EditCodeplug_DeviceRemoved", resourceCulture);
            }
        }
        
        public static string RMC_EditCodeplug_Error {
            get {
                return ResourceManager.GetString("RMC_EditCodeplug_Error", resourceCulture);
            }
        }
        
        public static string RMC_EditCodeplug_MissArchive {
            get {
                return ResourceManager.GetString("RMC_EditCodeplug_MissArchive", resourceCulture);
            }
        }
        
        public static string RMC_EndDateFollowStartDate {
            get {
                return ResourceManager.GetString("RMC_EndDateFollowStartDate", resourceCulture);
            }
        }
        
        public static string RMC_ExportCodeplug_Error {
            get {
                return ResourceManager.GetString("RMC_ExportCodeplug_Error", resourceCulture);
            }
        }
        
        public static string RMC_ExportFile_Access_Error {
            get {
                return ResourceManager.GetString("RMC_ExportFile_Access_Error", resourceCulture);
            }
        }
        
        public static string RMC_ExportFile_Error {
            get {
                return ResourceManager.GetString("RMC_ExportFile_Error", resourceCulture);
            }
        }
        
        public static string RMC_ExportJobFile_Error {
            get {
                return ResourceManager.GetString("RMC_ExportJobFile_Error", resourceCulture);
            }
        }
        
        public static string RMC_FailedToConnectToServer {
            get {
                return ResourceManager.GetString("RMC_FailedToConnectToServer", resourceCulture);
            }
        }
        
        public static string RMC_FailedToConnectToServer_RMVersionError {
            get {
                return ResourceManager.GetString("RMC_FailedToConnectToServer_RMVersionError", resourceCulture);
            }
        }
        
        public static string RMC_FailedToUpgradeFirmware {
            get {
                return ResourceManager.GetString("RMC_FailedToUpgradeFirmware", resourceCulture);
            }
        }
        
        public static string RMC_FeatureName {
            get {
                return ResourceManager.GetString("RMC_FeatureName", resourceCulture);
            }
        }
        
        public static string RMC_FileContentMissing {
            get {
                return ResourceManager.GetString("RMC_FileContentMissing", resourceCulture);
            }
        }
        
        public static string RMC_FillOperation_Aborted {
            get {
                return ResourceManager.GetString("RMC_FillOperation_Aborted", resourceCulture);
            }
        }
        
        public static string RMC_FillOperation_CommitChanges {
            get {
                return ResourceManager.GetString("RMC_FillOperation_CommitChanges", resourceCulture);
            }
        }
        
        public static string RMC_FillOperation_CopyCells {
            get {
                return ResourceManager.GetString("RMC_FillOperation_CopyCells", resourceCulture);
            }
        }
        
        public static string RMC_FillOperation_FillSeries {
            get {
                return ResourceManager.GetString("RMC_FillOperation_FillSeries", resourceCulture);
            }
        }
        
        public static string RMC_FillOperation_Successful {
            get {
                return ResourceManager.GetString("RMC_FillOperation_Successful", resourceCulture);
            }
        }
        
        public static string RMC_FillOperation_Tooltip {
            get {
                return ResourceManager.GetString("RMC_FillOperation_Tooltip", resourceCulture);
            }
        }
        
        public static string RMC_FillOperation_UnknownError {
            get {
                return ResourceManager.GetString("RMC_FillOperation_UnknownError", resourceCulture);
            }
        }
        
        public static string RMC_FillOperation_Unsuccessful {
            get {
                return ResourceManager.GetString("RMC_FillOperation_Unsuccessful", resourceCulture);
            }
        }
        
        public static string RMC_FilterTemplate_Error {
            get {
                return ResourceManager.GetString("RMC_FilterTemplate_Error", resourceCulture);
            }
        }
        
        public static string RMC_Firmware {
            get {
                return ResourceManager.GetString("RMC_Firmware", resourceCulture);
            }
        }
        
        public static string RMC_FirmwareModified {
            get {
                return ResourceManager.GetString("RMC_FirmwareModified", resourceCulture);
            }
        }
        
        public static string RMC_FlashCode {
            get {
                return ResourceManager.GetString("RMC_FlashCode", resourceCulture);
            }
        }
        
        public static string RMC_FlashCodeModified {
            get {
                return ResourceManager.GetString("RMC_FlashCodeModified", resourceCulture);
            }
        }
        
        public static string RMC_GeneralFaultException {
            get {
                return ResourceManager.GetString("RMC_GeneralFaultException", resourceCulture);
            }
        }
        
        public static string RMC_GeneralLicensing_Error {
            get {
                return ResourceManager.GetString("RMC_GeneralLicensing_Error", resourceCulture);
            }
        }
        
        public static string RMC_Generic_Error {
            get {
                return ResourceManager.GetString("RMC_Generic_Error", resourceCulture);
            }
        }
        
        public static string RMC_GreySquareIndicates {
            get {
                return ResourceManager.GetString("RMC_GreySquareIndicates", resourceCulture);
            }
        }
        
        public static string RMC_GroupExist_Error {
            get {
                return ResourceManager.GetString("RMC_GroupExist_Error", resourceCulture);
            }
        }
        
        public static string RMC_GroupNameLength_Error {
            get {
                return ResourceManager.GetString("RMC_GroupNameLength_Error", resourceCulture);
            }
        }
        
        public static string RMC_HasCodeplugOpened {
            get {
                return ResourceManager.GetString("RMC_HasCodeplugOpened", resourceCulture);
            }
        }
        
        public static string RMC_HasCustomViewSelected {
            get {
                return ResourceManager.GetString("RMC_HasCustomViewSelected", resourceCulture);
            }
        }
        
        public static string RMC_Help_Error {
            get {
                return ResourceManager.GetString("RMC_Help_Error", resourceCulture);
            }
        }
        
        public static string RMC_ImportCodeplug_Error {
            get {
                return ResourceManager.GetString("RMC_ImportCodeplug_Error", resourceCulture);
            }
        }
        
        public static string RMC_ImportCodeplug_SaveError {
            get {
                return ResourceManager.GetString("RMC_ImportCodeplug_SaveError", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_Errors {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_Errors", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_ErrorsOccured {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_ErrorsOccured", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_FileCantBeOpened {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_FileCantBeOpened", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_FileDuplicateHeadings {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_FileDuplicateHeadings", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_FileMissingHeadings {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_FileMissingHeadings", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_IE_CAINotANumber {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_IE_CAINotANumber", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_IE_Fail {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_IE_Fail", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_IE_ModelsDoNotMatch {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_IE_ModelsDoNotMatch", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_IE_PasswordNotValid {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_IE_PasswordNotValid", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_IE_RadioAlreadyExists {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_IE_RadioAlreadyExists", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_IE_RadioAlreadyImported {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_IE_RadioAlreadyImported", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_IE_RadioIDNotANumber {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_IE_RadioIDNotANumber", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_IE_Success {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_IE_Success", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_IE_TemplateDoesNotExist {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_IE_TemplateDoesNotExist", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_IE_TemplateNameMustNotBeEmpty {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_IE_TemplateNameMustNotBeEmpty", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_ImportError {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_ImportError", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_ImportFatalError {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_ImportFatalError", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_ImportingInProgress {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_ImportingInProgress", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_ImportOperationCancelled {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_ImportOperationCancelled", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_ImportReport {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_ImportReport", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_ImportSuccessful {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_ImportSuccessful", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_ProblemOpeningFiles {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_ProblemOpeningFiles", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_SomeRadiosFailed {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_SomeRadiosFailed", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_SomeRadiosFailedNoWriteout {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_SomeRadiosFailedNoWriteout", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_StatAlreadyExistingImports {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_StatAlreadyExistingImports", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_StatAttemptedImports {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_StatAttemptedImports", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_StatFailedImports {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_StatFailedImports", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_StatSuccessfulImports {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_StatSuccessfulImports", resourceCulture);
            }
        }
        
        public static string RMC_ImportCsv_WriteoutFailed {
            get {
                return ResourceManager.GetString("RMC_ImportCsv_WriteoutFailed", resourceCulture);
            }
        }
        
        public static string RMC_ImportCSVFile_Error {
            get {
                return ResourceManager.GetString("RMC_ImportCSVFile_Error", resourceCulture);
            }
        }
        
        public static string RMC_ImportDevice_Error {
            get {
                return ResourceManager.GetString("RMC_ImportDevice_Error", resourceCulture);
            }
        }
        
        public static string RMC_ImportedArchiveIsNotSupported {
            get {
                return ResourceManager.GetString("RMC_ImportedArchiveIsNotSupported", resourceCulture);
            }
        }
        
        public static string RMC_ImportTemplate_Error {
            get {
                return ResourceManager.GetString("RMC_ImportTemplate_Error", resourceCulture);
            }
        }
        
        public static string RMC_ImportTemplate_ReadError {
            get {
                return ResourceManager.GetString("RMC_ImportTemplate_ReadError", resourceCulture);
            }
        }
        
        public static string RMC_Invalid_Comment_length {
            get {
                return ResourceManager.GetString("RMC_Invalid_Comment_length", resourceCulture);
            }
        }
        
        public static string RMC_Invalid_Data_Export {
            get {
                return ResourceManager.GetString("RMC_Invalid_Data_Export", resourceCulture);
            }
        }
        
        public static string RMC_InvalidDevice_Error {
            get {
                return ResourceManager.GetString("RMC_InvalidDevice_Error", resourceCulture);
            }
        }
        
        public static string RMC_InvalidDeviceUuid {
            get {
                return ResourceManager.GetString("RMC_InvalidDeviceUuid", resourceCulture);
            }
        }
        
        public static string RMC_InvalidFiedsInSystemAndDataProfile {
            get {
                return ResourceManager.GetString("RMC_InvalidFiedsInSystemAndDataProfile", resourceCulture);
            }
        }
        
        public static string RMC_InvalidField {
            get {
                return ResourceManager.GetString("RMC_InvalidField", resourceCulture);
            }
        }
        
        public static string RMC_InvalidFieldInDataProfile {
            get {
                return ResourceManager.GetString("RMC_InvalidFieldInDataProfile", resourceCulture);
            }
        }
        
        public static string RMC_InvalidFieldInSystem {
            get {
                return ResourceManager.GetString("RMC_InvalidFieldInSystem", resourceCulture);
            }
        }
        
        public static string RMC_InvalidTimeInTimeZone {
            get {
                return ResourceManager.GetString("RMC_InvalidTimeInTimeZone", resourceCulture);
            }
        }
        
        public static string RMC_InvalidVAFile {
            get {
                return ResourceManager.GetString("RMC_InvalidVAFile", resourceCulture);
            }
        }
        
        public static string RMC_JobSchedule_Error {
            get {
                return ResourceManager.GetString("RMC_JobSchedule_Error", resourceCulture);
            }
        }
        
        public static string RMC_JobSchedule_NoValidDevices {
            get {
                return ResourceManager.GetString("RMC_JobSchedule_NoValidDevices", resourceCulture);
            }
        }
        
        public static string RMC_JobSchedule_Warning_ErasePreviousConfig {
            get {
                return ResourceManager.GetString("RMC_JobSchedule_Warning_ErasePreviousConfig", resourceCulture);
            }
        }
    }
}
