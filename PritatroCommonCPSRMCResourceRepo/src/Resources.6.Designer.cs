namespace Pritatro.CommonCPS.RMC.ResourceRepository {
    public partial class Resources {
        
        public static string RMC_JobSchedule_Warning_Read_ModifyState {
            get {
                return ResourceManager.GetString("RMC_JobSchedule_Warning_Read_ModifyState", resourceCulture);
            }
        }
        
        public static string RMC_JobScheduleStartDate_Error {
            get {
                return ResourceManager.GetString("RMC_JobScheduleStartDate_Error", resourceCulture);
            }
        }
        
        public static string RMC_LanguagePack {
            get {
                return ResourceManager.GetString("RMC_LanguagePack", resourceCulture);
            }
        }
        
        public static string RMC_LanguagePackModified {
            get {
                return ResourceManager.GetString("RMC_LanguagePackModified", resourceCulture);
            }
        }
        
        public static string RMC_LastingIntervalRule {
            get {
                return ResourceManager.GetString("RMC_LastingIntervalRule", resourceCulture);
            }
        }
        
        public static string RMC_License_ClearForm_Error {
            get {
                return ResourceManager.GetString("RMC_License_ClearForm_Error", resourceCulture);
            }
        }
        
        public static string RMC_License_Error_Already_Registered {
            get {
                return ResourceManager.GetString("RMC_License_Error_Already_Registered", resourceCulture);
            }
        }
        
        public static string RMC_License_Error_Connect_Timeout {
            get {
                return ResourceManager.GetString("RMC_License_Error_Connect_Timeout", resourceCulture);
            }
        }

        public static string RMC_License_Error_Empty_EID {
            get {
                return ResourceManager.GetString("RMC_License_Error_Empty_EID", resourceCulture);
            }
        }

        public static string RMC_License_Error_No_Count {
            get {
                return ResourceManager.GetString("RMC_License_Error_No_Count", resourceCulture);
            }
        }

        public static string RMC_License_Error_Not_Supported {
            get {
                return ResourceManager.GetString("RMC_License_Error_Not_Supported", resourceCulture);
            }
        }
        
        public static string RMC_License_Error_Unknown {
            get {
                return ResourceManager.GetString("RMC_License_Error_Unknown", resourceCulture);
            }
        }
        
        public static string RMC_License_FNP_Not_Supported {
            get {
                return ResourceManager.GetString("RMC_License_FNP_Not_Supported", resourceCulture);
            }
        }
        
        public static string RMC_License_GetHostID_Error {
            get {
                return ResourceManager.GetString("RMC_License_GetHostID_Error", resourceCulture);
            }
        }
        
        public static string RMC_License_Pcr_No_Upgrade_Ability {
            get {
                return ResourceManager.GetString("RMC_License_Pcr_No_Upgrade_Ability", resourceCulture);
            }
        }
        
        public static string RMC_License_Pcr_No_Upgrade_Packages {
            get {
                return ResourceManager.GetString("RMC_License_Pcr_No_Upgrade_Packages", resourceCulture);
            }
        }
        
        public static string RMC_License_QueryEID_Error {
            get {
                return ResourceManager.GetString("RMC_License_QueryEID_Error", resourceCulture);
            }
        }
        
        public static string RMC_License_RecoverLicenses_Error {
            get {
                return ResourceManager.GetString("RMC_License_RecoverLicenses_Error", resourceCulture);
            }
        }

        public static string RMC_License_SelectLicenseFile_Error {
            get {
                return ResourceManager.GetString("RMC_License_SelectLicenseFile_Error", resourceCulture);
            }
        }

        public static string RMC_License_Status {
            get {
                return ResourceManager.GetString("RMC_License_Status", resourceCulture);
            }
        }
        
        public static string RMC_License_Submit_Error {
            get {
                return ResourceManager.GetString("RMC_License_Submit_Error", resourceCulture);
            }
        }
        
        public static string RMC_Licenses_Submit_Err_Feature_Invalid {
            get {
                return ResourceManager.GetString("RMC_Licenses_Submit_Err_Feature_Invalid", resourceCulture);
            }
        }
        
        public static string RMC_Licenses_Warning_No_Feature_Changed {
            get {
                return ResourceManager.GetString("RMC_Licenses_Warning_No_Feature_Changed", resourceCulture);
            }
        }
        
        public static string RMC_LicenseView {
            get {
                return ResourceManager.GetString("RMC_LicenseView", resourceCulture);
            }
        }
        
        public static string RMC_LoadDevices_Error {
            get {
                return ResourceManager.GetString("RMC_LoadDevices_Error", resourceCulture);
            }
        }

        public static string RMC_LP_Not_Supported_By_this_radio {
            get {
                return ResourceManager.GetString("RMC_LP_Not_Supported_By_this_radio", resourceCulture);
            }
        }
        
        public static string RMC_Mace {
            get {
                return ResourceManager.GetString("RMC_Mace", resourceCulture);
            }
        }
        
        public static string RMC_ManageApplicationLicenses {
            get {
                return ResourceManager.GetString("RMC_ManageApplicationLicenses", resourceCulture);
            }
        }
        
        public static string RMC_ManageRadioLicenses {
            get {
                return ResourceManager.GetString("RMC_ManageRadioLicenses", resourceCulture);
            }
        }
        
        public static string RMC_MatrixKeyID_Error {
            get {
                return ResourceManager.GetString("RMC_MatrixKeyID_Error", resourceCulture);
            }
        }
        
        public static string RMC_MatrixKeyID_NotExist {
            get {
                return ResourceManager.GetString("RMC_MatrixKeyID_NotExist", resourceCulture);
            }
        }
        
        public static string RMC_Modified {
            get {
                return ResourceManager.GetString("RMC_Modified", resourceCulture);
            }
        }
        
        public static string RMC_Modified_Date {
            get {
                return ResourceManager.GetString("RMC_Modified_Date", resourceCulture);
            }
        }
        
        public static string RMC_MoveDevice_Error {
            get {
                return ResourceManager.GetString("RMC_MoveDevice_Error", resourceCulture);
            }
        }
        
        public static string RMC_NewDevice_Error {
            get {
                return ResourceManager.GetString("RMC_NewDevice_Error", resourceCulture);
            }
        }
        
        public static string RMC_NewGroupItem {
            get {
                return ResourceManager.GetString("RMC_NewGroupItem", resourceCulture);
            }
        }

        public static string RMC_ObsoleteView {
            get {
                return ResourceManager.GetString("RMC_ObsoleteView", resourceCulture);
            }
        }

        public static string RMC_Package_NotExist_Error {
            get {
                return ResourceManager.GetString("RMC_Package_NotExist_Error", resourceCulture);
            }
        }
        
        public static string RMC_PackageAndFileHasAlreadyExistedOnServer {
            get {
                return ResourceManager.GetString("RMC_PackageAndFileHasAlreadyExistedOnServer", resourceCulture);
            }
        }
        
        public static string RMC_PM_0of1pairsAreSuccesfullyImported {
            get {
                return ResourceManager.GetString("RMC_PM_0of1pairsAreSuccesfullyImported", resourceCulture);
            }
        }
        
        public static string RMC_PM_AddFileToServer_Error {
            get {
                return ResourceManager.GetString("RMC_PM_AddFileToServer_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_AnalysisPackageInfo_Error {
            get {
                return ResourceManager.GetString("RMC_PM_AnalysisPackageInfo_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_ArgumentMismatch {
            get {
                return ResourceManager.GetString("RMC_PM_ArgumentMismatch", resourceCulture);
            }
        }
        
        public static string RMC_PM_CannotAccessTheFile0 {
            get {
                return ResourceManager.GetString("RMC_PM_CannotAccessTheFile0", resourceCulture);
            }
        }
        
        public static string RMC_PM_CannotUploadEmptyFile {
            get {
                return ResourceManager.GetString("RMC_PM_CannotUploadEmptyFile", resourceCulture);
            }
        }
        
        public static string RMC_PM_ChooseFirmware {
            get {
                return ResourceManager.GetString("RMC_PM_ChooseFirmware", resourceCulture);
            }
        }
        
        public static string RMC_PM_ChooseLanguage {
            get {
                return ResourceManager.GetString("RMC_PM_ChooseLanguage", resourceCulture);
            }
        }
        
        public static string RMC_PM_ChooseLanguagePacks_Error {
            get {
                return ResourceManager.GetString("RMC_PM_ChooseLanguagePacks_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_Codeplug {
            get {
                return ResourceManager.GetString("RMC_PM_Codeplug", resourceCulture);
            }
        }

        public static string RMC_PM_CommentsHadBeenAddedByOtherPerson {
            get {
                return ResourceManager.GetString("RMC_PM_CommentsHadBeenAddedByOtherPerson", resourceCulture);
            }
        }

        public static string RMC_PM_ConvertData_Error {
            get {
                return ResourceManager.GetString("RMC_PM_ConvertData_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_CpsDidntFindPackageToImport {
            get {
                return ResourceManager.GetString("RMC_PM_CpsDidntFindPackageToImport", resourceCulture);
            }
        }
        
        public static string RMC_PM_CpsDidntReturnInfo {
            get {
                return ResourceManager.GetString("RMC_PM_CpsDidntReturnInfo", resourceCulture);
            }
        }
        
        public static string RMC_PM_DeletePackage {
            get {
                return ResourceManager.GetString("RMC_PM_DeletePackage", resourceCulture);
            }
        }
        
        public static string RMC_PM_DeletePackageConfirmQuestion {
            get {
                return ResourceManager.GetString("RMC_PM_DeletePackageConfirmQuestion", resourceCulture);
            }
        }
        
        public static string RMC_PM_Deleting {
            get {
                return ResourceManager.GetString("RMC_PM_Deleting", resourceCulture);
            }
        }
        
        public static string RMC_PM_Duplicate {
            get {
                return ResourceManager.GetString("RMC_PM_Duplicate", resourceCulture);
            }
        }
        
        public static string RMC_PM_FaildWhenImporting0ofgroup1 {
            get {
                return ResourceManager.GetString("RMC_PM_FaildWhenImporting0ofgroup1", resourceCulture);
            }
        }
        
        public static string RMC_PM_FailedToDeletePackage {
            get {
                return ResourceManager.GetString("RMC_PM_FailedToDeletePackage", resourceCulture);
            }
        }
        
        public static string RMC_PM_FailedToDeletePackage0 {
            get {
                return ResourceManager.GetString("RMC_PM_FailedToDeletePackage0", resourceCulture);
            }
        }
        
        public static string RMC_PM_FailedToLoadData {
            get {
                return ResourceManager.GetString("RMC_PM_FailedToLoadData", resourceCulture);
            }
        }
        
        public static string RMC_PM_Failure {
            get {
                return ResourceManager.GetString("RMC_PM_Failure", resourceCulture);
            }
        }
        
        public static string RMC_PM_File0 {
            get {
                return ResourceManager.GetString("RMC_PM_File0", resourceCulture);
            }
        }
        
        public static string RMC_PM_FileAccess_Error {
            get {
                return ResourceManager.GetString("RMC_PM_FileAccess_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_FileNotFoundException {
            get {
                return ResourceManager.GetString("RMC_PM_FileNotFoundException", resourceCulture);
            }
        }
        
        public static string RMC_PM_FirmwarePackagesSummaryLabel {
            get {
                return ResourceManager.GetString("RMC_PM_FirmwarePackagesSummaryLabel", resourceCulture);
            }
        }
        
        public static string RMC_PM_FirmwarePackagesSummaryTooltip {
            get {
                return ResourceManager.GetString("RMC_PM_FirmwarePackagesSummaryTooltip", resourceCulture);
            }
        }
        
        public static string RMC_PM_FWView {
            get {
                return ResourceManager.GetString("RMC_PM_FWView", resourceCulture);
            }
        }
        
        public static string RMC_PM_GetPCRFwCpPairGroupFromCPS_Error {
            get {
                return ResourceManager.GetString("RMC_PM_GetPCRFwCpPairGroupFromCPS_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_GroupAdded {
            get {
                return ResourceManager.GetString("RMC_PM_GroupAdded", resourceCulture);
            }
        }
        
        public static string RMC_PM_GroupExistedOnServer {
            get {
                return ResourceManager.GetString("RMC_PM_GroupExistedOnServer", resourceCulture);
            }
        }
        
        public static string RMC_PM_HasDuplicatePCRFWPackage {
            get {
                return ResourceManager.GetString("RMC_PM_HasDuplicatePCRFWPackage", resourceCulture);
            }
        }
        
        public static string RMC_PM_Import {
            get {
                return ResourceManager.GetString("RMC_PM_Import", resourceCulture);
            }
        }
        
        public static string RMC_PM_ImportedPackages {
            get {
                return ResourceManager.GetString("RMC_PM_ImportedPackages", resourceCulture);
            }
        }
        
        public static string RMC_PM_ImportedTime {
            get {
                return ResourceManager.GetString("RMC_PM_ImportedTime", resourceCulture);
            }
        }
        
        public static string RMC_PM_ImportFailedPackages {
            get {
                return ResourceManager.GetString("RMC_PM_ImportFailedPackages", resourceCulture);
            }
        }
        
        public static string RMC_PM_ImportFirmware {
            get {
                return ResourceManager.GetString("RMC_PM_ImportFirmware", resourceCulture);
            }
        }
        
        public static string RMC_PM_ImportLanguagePacks {
            get {
                return ResourceManager.GetString("RMC_PM_ImportLanguagePacks", resourceCulture);
            }
        }
        
        public static string RMC_PM_ImportLanguagePacks_Error {
            get {
                return ResourceManager.GetString("RMC_PM_ImportLanguagePacks_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_ImportPackage {
            get {
                return ResourceManager.GetString("RMC_PM_ImportPackage", resourceCulture);
            }
        }
        
        public static string RMC_PM_ImportPackage_Error {
            get {
                return ResourceManager.GetString("RMC_PM_ImportPackage_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_ImportPackageNoAvailable {
            get {
                return ResourceManager.GetString("RMC_PM_ImportPackageNoAvailable", resourceCulture);
            }
        }
        
        public static string RMC_PM_ImportPCRFwCpPairsGroup_Error {
            get {
                return ResourceManager.GetString("RMC_PM_ImportPCRFwCpPairsGroup_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_ImportResult {
            get {
                return ResourceManager.GetString("RMC_PM_ImportResult", resourceCulture);
            }
        }
        
        public static string RMC_PM_ImportVoiceFiles {
            get {
                return ResourceManager.GetString("RMC_PM_ImportVoiceFiles", resourceCulture);
            }
        }
        
        public static string RMC_PM_Language {
            get {
                return ResourceManager.GetString("RMC_PM_Language", resourceCulture);
            }
        }
        
        public static string RMC_PM_LanguageFamily {
            get {
                return ResourceManager.GetString("RMC_PM_LanguageFamily", resourceCulture);
            }
        }
        
        public static string RMC_PM_ListPackagesByToggle_Error {
            get {
                return ResourceManager.GetString("RMC_PM_ListPackagesByToggle_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_LoadData_Error {
            get {
                return ResourceManager.GetString("RMC_PM_LoadData_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_LoadDataFromServer_Error {
            get {
                return ResourceManager.GetString("RMC_PM_LoadDataFromServer_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_LoadingData {
            get {
                return ResourceManager.GetString("RMC_PM_LoadingData", resourceCulture);
            }
        }
        
        public static string RMC_PM_LoadLanguagePacksFromCPS_Error {
            get {
                return ResourceManager.GetString("RMC_PM_LoadLanguagePacksFromCPS_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_Locale {
            get {
                return ResourceManager.GetString("RMC_PM_Locale", resourceCulture);
            }
        }
        
        public static string RMC_PM_LpSummaryLabel {
            get {
                return ResourceManager.GetString("RMC_PM_LpSummaryLabel", resourceCulture);
            }
        }
        
        public static string RMC_PM_LpSummaryTooltip {
            get {
                return ResourceManager.GetString("RMC_PM_LpSummaryTooltip", resourceCulture);
            }
        }
        
        public static string RMC_PM_LPView {
            get {
                return ResourceManager.GetString("RMC_PM_LPView", resourceCulture);
            }
        }
        
        public static string RMC_PM_MACE {
            get {
                return ResourceManager.GetString("RMC_PM_MACE", resourceCulture);
            }
        }
        
        public static string RMC_PM_Multiple {
            get {
                return ResourceManager.GetString("RMC_PM_Multiple", resourceCulture);
            }
        }
        
        public static string RMC_PM_NoPackageToBeImported {
            get {
                return ResourceManager.GetString("RMC_PM_NoPackageToBeImported", resourceCulture);
            }
        }
        
        public static string RMC_PM_NoPairsInGroup {
            get {
                return ResourceManager.GetString("RMC_PM_NoPairsInGroup", resourceCulture);
            }
        }

        public static string RMC_PM_NothingHasUpdated {
            get {
                return ResourceManager.GetString("RMC_PM_NothingHasUpdated", resourceCulture);
            }
        }

        public static string RMC_PM_NothingNeedToBeUpdated {
            get {
                return ResourceManager.GetString("RMC_PM_NothingNeedToBeUpdated", resourceCulture);
            }
        }
        
        public static string RMC_PM_numPairsAdded {
            get {
                return ResourceManager.GetString("RMC_PM_numPairsAdded", resourceCulture);
            }
        }
        
        public static string RMC_PM_numPairsNotAdded {
            get {
                return ResourceManager.GetString("RMC_PM_numPairsNotAdded", resourceCulture);
            }
        }
        
        public static string RMC_PM_One {
            get {
                return ResourceManager.GetString("RMC_PM_One", resourceCulture);
            }
        }
        
        public static string RMC_PM_PackageExisted {
            get {
                return ResourceManager.GetString("RMC_PM_PackageExisted", resourceCulture);
            }
        }
        
        public static string RMC_PM_PartiallySuccess {
            get {
                return ResourceManager.GetString("RMC_PM_PartiallySuccess", resourceCulture);
            }
        }
        
        public static string RMC_PM_PCRFirmwareImport {
            get {
                return ResourceManager.GetString("RMC_PM_PCRFirmwareImport", resourceCulture);
            }
        }
        
        public static string RMC_PM_PcrFwAddedWithoutSubFile {
            get {
                return ResourceManager.GetString("RMC_PM_PcrFwAddedWithoutSubFile", resourceCulture);
            }
        }
        
        public static string RMC_PM_PCRFwCpGroupNotFullyImported {
            get {
                return ResourceManager.GetString("RMC_PM_PCRFwCpGroupNotFullyImported", resourceCulture);
            }
        }
        
        public static string RMC_PM_PleaseConsultTheLog {
            get {
                return ResourceManager.GetString("RMC_PM_PleaseConsultTheLog", resourceCulture);
            }
        }
        
        public static string RMC_PM_Radios {
            get {
                return ResourceManager.GetString("RMC_PM_Radios", resourceCulture);
            }
        }
        
        public static string RMC_PM_ReferencedBy0Radio {
            get {
                return ResourceManager.GetString("RMC_PM_ReferencedBy0Radio", resourceCulture);
            }
        }
        
        public static string RMC_PM_ReferencedBy0Template {
            get {
                return ResourceManager.GetString("RMC_PM_ReferencedBy0Template", resourceCulture);
            }
        }
        
        public static string RMC_PM_ReferencedBy1Radio {
            get {
                return ResourceManager.GetString("RMC_PM_ReferencedBy1Radio", resourceCulture);
            }
        }
        
        public static string RMC_PM_ReferencedBy1Template {
            get {
                return ResourceManager.GetString("RMC_PM_ReferencedBy1Template", resourceCulture);
            }
        }
        
        public static string RMC_PM_ReferencedByMoreThan1Radios {
            get {
                return ResourceManager.GetString("RMC_PM_ReferencedByMoreThan1Radios", resourceCulture);
            }
        }
        
        public static string RMC_PM_ReferencedByMoreThan1Templates {
            get {
                return ResourceManager.GetString("RMC_PM_ReferencedByMoreThan1Templates", resourceCulture);
            }
        }
        
        public static string RMC_PM_ReferencedTemplates {
            get {
                return ResourceManager.GetString("RMC_PM_ReferencedTemplates", resourceCulture);
            }
        }
        
        public static string RMC_PM_Selected {
            get {
                return ResourceManager.GetString("RMC_PM_Selected", resourceCulture);
            }
        }
        
        public static string RMC_PM_SelectedFirmware_Error {
            get {
                return ResourceManager.GetString("RMC_PM_SelectedFirmware_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_ShowChooseFirmwareWindow_Error {
            get {
                return ResourceManager.GetString("RMC_PM_ShowChooseFirmwareWindow_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_ShowChooseLanguagePacks_Error {
            get {
                return ResourceManager.GetString("RMC_PM_ShowChooseLanguagePacks_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_ShowImportResult_Error {
            get {
                return ResourceManager.GetString("RMC_PM_ShowImportResult_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_SizeKB {
            get {
                return ResourceManager.GetString("RMC_PM_SizeKB", resourceCulture);
            }
        }
        
        public static string RMC_PM_Success {
            get {
                return ResourceManager.GetString("RMC_PM_Success", resourceCulture);
            }
        }
        
        public static string RMC_PM_TheListWillBeRefreshed {
            get {
                return ResourceManager.GetString("RMC_PM_TheListWillBeRefreshed", resourceCulture);
            }
        }
        
        public static string RMC_PM_Total {
            get {
                return ResourceManager.GetString("RMC_PM_Total", resourceCulture);
            }
        }
        
        public static string RMC_PM_UnexpectErrorAferImportPcrFwPackage {
            get {
                return ResourceManager.GetString("RMC_PM_UnexpectErrorAferImportPcrFwPackage", resourceCulture);
            }
        }
        
        public static string RMC_PM_UpdateCodeplugFailed {
            get {
                return ResourceManager.GetString("RMC_PM_UpdateCodeplugFailed", resourceCulture);
            }
        }
        
        public static string RMC_PM_UpdateCommentsError {
            get {
                return ResourceManager.GetString("RMC_PM_UpdateCommentsError", resourceCulture);
            }
        }

        public static string RMC_PM_UpgradeCodeplugFailed {
            get {
                return ResourceManager.GetString("RMC_PM_UpgradeCodeplugFailed", resourceCulture);
            }
        }

        public static string RMC_PM_UpgradeFileFilter {
            get {
                return ResourceManager.GetString("RMC_PM_UpgradeFileFilter", resourceCulture);
            }
        }
        
        public static string RMC_PM_UploadingCanceled {
            get {
                return ResourceManager.GetString("RMC_PM_UploadingCanceled", resourceCulture);
            }
        }
        
        public static string RMC_PM_UploadPackage_Error {
            get {
                return ResourceManager.GetString("RMC_PM_UploadPackage_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_UploadPcrFwPairFailed_param {
            get {
                return ResourceManager.GetString("RMC_PM_UploadPcrFwPairFailed_param", resourceCulture);
            }
        }
        
        public static string RMC_PM_UploadVAPackage_Error {
            get {
                return ResourceManager.GetString("RMC_PM_UploadVAPackage_Error", resourceCulture);
            }
        }
        
        public static string RMC_PM_VaFileFilter {
            get {
                return ResourceManager.GetString("RMC_PM_VaFileFilter", resourceCulture);
            }
        }
        
        public static string RMC_PM_VaSummaryLabel {
            get {
                return ResourceManager.GetString("RMC_PM_VaSummaryLabel", resourceCulture);
            }
        }
        
        public static string RMC_PM_VaSummaryTooltip {
            get {
                return ResourceManager.GetString("RMC_PM_VaSummaryTooltip", resourceCulture);
            }
        }
        
        public static string RMC_PM_VAView {
            get {
                return ResourceManager.GetString("RMC_PM_VAView", resourceCulture);
            }
        }
        
        public static string RMC_PM_Version {
            get {
                return ResourceManager.GetString("RMC_PM_Version", resourceCulture);
            }
        }
        
        public static string RMC_PM_Version2 {
            get {
                return ResourceManager.GetString("RMC_PM_Version2", resourceCulture);
            }
        }
        
        public static string RMC_PM_Zero {
            get {
                return ResourceManager.GetString("RMC_PM_Zero", resourceCulture);
            }
        }
        
        public static string RMC_Print_Error {
            get {
                return ResourceManager.GetString("RMC_Print_Error", resourceCulture);
            }
        }
        
        public static string RMC_PrintPreview_Error {
            get {
                return ResourceManager.GetString("RMC_PrintPreview_Error", resourceCulture);
            }
        }
        
        public static string RMC_RadioDetails_Error {
            get {
                return ResourceManager.GetString("RMC_RadioDetails_Error", resourceCulture);
            }
        }
        
        public static string RMC_RadioLicenseModified {
            get {
                return ResourceManager.GetString("RMC_RadioLicenseModified", resourceCulture);
            }
        }
        
        public static string RMC_RadioLicenseView {
            get {
                return ResourceManager.GetString("RMC_RadioLicenseView", resourceCulture);
            }
        }
        
        public static string RMC_RadioNotExist {
            get {
                return ResourceManager.GetString("RMC_RadioNotExist", resourceCulture);
            }
        }
        
        public static string RMC_ReadingLanguagePack_Error {
            get {
                return ResourceManager.GetString("RMC_ReadingLanguagePack_Error", resourceCulture);
            }
        }
        
        public static string RMC_Referenced_Count {
            get {
                return ResourceManager.GetString("RMC_Referenced_Count", resourceCulture);
            }
        }
        
        public static string RMC_RefreshAgencies_Error {
            get {
                return ResourceManager.GetString("RMC_RefreshAgencies_Error", resourceCulture);
            }
        }
        
        public static string RMC_RenameAgency_Error {
            get {
                return ResourceManager.GetString("RMC_RenameAgency_Error", resourceCulture);
            }
        }
        
        public static string RMC_RenameTemplate_Error {
            get {
                return ResourceManager.GetString("RMC_RenameTemplate_Error", resourceCulture);
            }
        }
        
        public static string RMC_Restore_TemplateDeleted_Error {
            get {
                return ResourceManager.GetString("RMC_Restore_TemplateDeleted_Error", resourceCulture);
            }
        }
        
        public static string RMC_Restore_Warning {
            get {
                return ResourceManager.GetString("RMC_Restore_Warning", resourceCulture);
            }
        }
        
        public static string RMC_RestoreDevice_Error {
            get {
                return ResourceManager.GetString("RMC_RestoreDevice_Error", resourceCulture);
            }
        }
        
        public static string RMC_RestoreDevices_Error {
            get {
                return ResourceManager.GetString("RMC_RestoreDevices_Error", resourceCulture);
            }
        }
        
        public static string RMC_RestoreFailOnFlashCodeChange {
            get {
                return ResourceManager.GetString("RMC_RestoreFailOnFlashCodeChange", resourceCulture);
            }
        }
        
        public static string RMC_RestoreJob_Error {
            get {
                return ResourceManager.GetString("RMC_RestoreJob_Error", resourceCulture);
            }
        }
        
        public static string RMC_SameSeriesNumberExist {
            get {
                return ResourceManager.GetString("RMC_SameSeriesNumberExist", resourceCulture);
            }
        }

        public static string RMC_SaveDevice_Error {
            get {
                return ResourceManager.GetString("RMC_SaveDevice_Error", resourceCulture);
            }
        }

        public static string RMC_SaveDeviceSystem_Error {
            get {
                return ResourceManager.GetString("RMC_SaveDeviceSystem_Error", resourceCulture);
            }
        }

        public static string RMC_SaveFailForEditTemplate {
            get {
                return ResourceManager.GetString("RMC_SaveFailForEditTemplate", resourceCulture);
            }
        }

        public static string RMC_ScheduleIntervalRule {
            get {
                return ResourceManager.GetString("RMC_ScheduleIntervalRule", resourceCulture);
            }
        }
        
        public static string RMC_ScheduleJob_DeviceLinkedFwFileNotExsitOnServer {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_DeviceLinkedFwFileNotExsitOnServer", resourceCulture);
            }
        }
        
        public static string RMC_ScheduleJob_DeviceLinkedFwPackNotExsitOnServer {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_DeviceLinkedFwPackNotExsitOnServer", resourceCulture);
            }
        }
        
        public static string RMC_ScheduleJob_DeviceLinkedLpFileNotExsitOnServer {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_DeviceLinkedLpFileNotExsitOnServer", resourceCulture);
            }
        }
        
        public static string RMC_ScheduleJob_DeviceLinkedLpPackNotExsitOnServer {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_DeviceLinkedLpPackNotExsitOnServer", resourceCulture);
            }
        }
        
        public static string RMC_ScheduleJob_DeviceNotExist {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_DeviceNotExist", resourceCulture);
            }
        }
        
        public static string RMC_ScheduleJob_Error {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_Error", resourceCulture);
            }
        }

        public static string RMC_ScheduleJob_LimitOTAPforAstroFwLp {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_LimitOTAPforAstroFwLp", resourceCulture);
            }
        }

        public static string RMC_ScheduleJob_LimitOTAPforAstroLicense {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_LimitOTAPforAstroLicense", resourceCulture);
            }
        }

        public static string RMC_ScheduleJob_LimitOTAPforPCRLicense {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_LimitOTAPforPCRLicense", resourceCulture);
            }
        }

        public static string RMC_ServerCertificateNotFound {
            get {
                return ResourceManager.GetString("RMC_ServerCertificateNotFound", resourceCulture);
            }
        }
        
        public static string RMC_ServerFirmwarePackageNotFound_Error {
            get {
                return ResourceManager.GetString("RMC_ServerFirmwarePackageNotFound_Error", resourceCulture);
            }
        }
        
        public static string RMC_ServerPackageNotFound_Error {
            get {
                return ResourceManager.GetString("RMC_ServerPackageNotFound_Error", resourceCulture);
            }
        }
        
        public static string RMC_SetDelayTimer {
            get {
                return ResourceManager.GetString("RMC_SetDelayTimer", resourceCulture);
            }
        }
        
        public static string RMC_SetServer_Error {
            get {
                return ResourceManager.GetString("RMC_SetServer_Error", resourceCulture);
            }
        }
        
        public static string RMC_SetTimesBothOrNot {
            get {
                return ResourceManager.GetString("RMC_SetTimesBothOrNot", resourceCulture);
            }
        }

        public static string RMC_Selrinia_No_Features_On_Server {
            get {
                return ResourceManager.GetString("RMC_Selrinia_No_Features_On_Server", resourceCulture);
            }
        }
        
        public static string RMC_StartTimePassed {
            get {
                return ResourceManager.GetString("RMC_StartTimePassed", resourceCulture);
            }
        }
        
        public static string RMC_TemplateHasChangedFromWhenEditing {
            get {
                return ResourceManager.GetString("RMC_TemplateHasChangedFromWhenEditing", resourceCulture);
            }
        }
        
        public static string RMC_TemplateNameNoExist {
            get {
                return ResourceManager.GetString("RMC_TemplateNameNoExist", resourceCulture);
            }
        }
        
        public static string RMC_TemplateNotExist {
            get {
                return ResourceManager.GetString("RMC_TemplateNotExist", resourceCulture);
            }
        }
    }
}
