/*
 * Exposes localized text as read-only static string properties on the partial class Resources.
 * Each getter makes one ResourceManager.GetString call, passing a literal key and the shared
 * resourceCulture. No getter keeps or caches its result, so every read does a fresh lookup and
 * returns whatever the resource tables hold for that culture at that moment. The properties do not
 * depend on one another and need no calling order. Each key literal is spelled the same as the
 * name of the property that passes it, character for character.
 */
namespace Pritatro.CommonCPS.RMC.ResourceRepository {
    public partial class Resources {
        
        /// <summary>
        /// The key string here is written out by hand and is not derived from the property name.
        /// Renaming the property through a refactoring tool leaves the literal unchanged, so the
        /// two no longer match. Editing only the literal makes this getter read a different entry
        /// and leaves the property name unchanged. When either one changes, make the same change to
        /// the other.
        /// </summary>
        public static string CMDCPS_POPULATE_COLUMNS_FAILED {
            get {
                // resourceCulture is read each time this getter runs, not once when the class
                // loads, so a change to it affects the next read of every property here. A null
                // culture makes GetString use the calling thread's current UI culture. The lookup
                // falls back toward the neutral resources when the requested culture has no entry,
                // and returns null when no culture holds the key.
                return ResourceManager.GetString("CMDCPS_POPULATE_COLUMNS_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like its neighbours, this getter keeps no copy of the text. Two reads made around a
        /// change of resourceCulture can therefore return different strings, and callers that need
        /// a stable value should read it once and hold it.
        /// </summary>
        public static string CMDCPS_RADIO_NEED_UPGRADE {
            get {
                return ResourceManager.GetString("CMDCPS_RADIO_NEED_UPGRADE", resourceCulture);
            }
        }
        
        public static string CMDCPS_READ_ARCHIVE_FAILED {
            get {
                return ResourceManager.GetString("CMDCPS_READ_ARCHIVE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the one above share the CMDCPS_READ_ prefix but are separate entries. The
        /// prefix only groups them by name, and no code here links one lookup to another.
        /// </summary>
        public static string CMDCPS_READ_PBA_FAILED {
            get {
                return ResourceManager.GetString("CMDCPS_READ_PBA_FAILED", resourceCulture);
            }
        }
        
        public static string CMDCPS_SAVE_ARCHIVE_FAILED {
            get {
                return ResourceManager.GetString("CMDCPS_SAVE_ARCHIVE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        /// CMDCPS_TEMPLATE_INVALID and CMDCPS_TEMPLATE_NOT_EXIST are looked up independently. A
        /// missing entry for one does not stop the other from resolving.
        /// </summary>
        public static string CMDCPS_TEMPLATE_INVALID {
            get {
                return ResourceManager.GetString("CMDCPS_TEMPLATE_INVALID", resourceCulture);
            }
        }
        
        public static string CMDCPS_TEMPLATE_NOT_EXIST {
            get {
                return ResourceManager.GetString("CMDCPS_TEMPLATE_NOT_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter passes its key the same way as the specific CMDCPS_ entries. If its entry is
        /// absent, the lookup gives null like any other missing key, and no fallback to another key
        /// is made here.
        /// </summary>
        public static string CMDCPS_UNKNOWN_ERROR {
            get {
                return ResourceManager.GetString("CMDCPS_UNKNOWN_ERROR", resourceCulture);
            }
        }
        
        public static string CMDCPS_UPDATE_PBA_FEATURE_FAILED {
            get {
                return ResourceManager.GetString("CMDCPS_UPDATE_PBA_FEATURE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the keys move to the Codeplug prefix. The getter still only hands its literal
        /// to GetString, so whatever the entry contains is returned as stored, with no formatting
        /// or splitting done in this class.
        /// </summary>
        public static string CodeplugImport_FileFilter {
            get {
                return ResourceManager.GetString("CodeplugImport_FileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two CodeplugSaveAsDlg_ keys differ only in their last word. A typo in either literal
        /// would quietly make the getter read the other entry, or none, with no compile-time error.
        /// </summary>
        public static string CodeplugSaveAsDlg_DuplicateNameError {
            get {
                return ResourceManager.GetString("CodeplugSaveAsDlg_DuplicateNameError", resourceCulture);
            }
        }
        
        public static string CodeplugSaveAsDlg_EmptyNameError {
            get {
                return ResourceManager.GetString("CodeplugSaveAsDlg_EmptyNameError", resourceCulture);
            }
        }
        
        /// <summary>
        /// Seven consecutive keys start with CommonFileInvalid, ending with
        /// CommonFileInvalidTypeLevelDataLength. Each one is its own resource entry with its own
        /// getter. Adding a new variant needs both a new entry in the resource tables and a new
        /// property with a matching literal.
        /// </summary>
        public static string CommonFileInvalidCodeplugDataLength {
            get {
                return ResourceManager.GetString("CommonFileInvalidCodeplugDataLength", resourceCulture);
            }
        }
        
        public static string CommonFileInvalidCommonFileVersion {
            get {
                return ResourceManager.GetString("CommonFileInvalidCommonFileVersion", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal keeps the same letter casing as the property name. Under the default
        /// ResourceManager settings, lookup is case-sensitive, so a change of case in the literal
        /// alone would miss the entry.
        /// </summary>
        public static string CommonFileInvalidCrc32 {
            get {
                return ResourceManager.GetString("CommonFileInvalidCrc32", resourceCulture);
            }
        }
        
        public static string CommonFileInvalidFileLength {
            get {
                return ResourceManager.GetString("CommonFileInvalidFileLength", resourceCulture);
            }
        }
        
        public static string CommonFileInvalidItemDataLength {
            get {
                return ResourceManager.GetString("CommonFileInvalidItemDataLength", resourceCulture);
            }
        }
        
        public static string CommonFileInvalidItemLevelDataLength {
            get {
                return ResourceManager.GetString("CommonFileInvalidItemLevelDataLength", resourceCulture);
            }
        }
        
        public static string CommonFileInvalidTypeLevelDataLength {
            get {
                return ResourceManager.GetString("CommonFileInvalidTypeLevelDataLength", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four compression keys pair two names, FASTLZ and LZMA, with Compress_Failed and
        /// Decompress_Failed. Each of the four combinations is a separate lookup, and nothing here
        /// chooses between them.
        /// </summary>
        public static string Communication_Compression_FASTLZ_Compress_Failed {
            get {
                return ResourceManager.GetString("Communication_Compression_FASTLZ_Compress_Failed", resourceCulture);
            }
        }
        
        public static string Communication_Compression_FASTLZ_Decompress_Failed {
            get {
                return ResourceManager.GetString("Communication_Compression_FASTLZ_Decompress_Failed", resourceCulture);
            }
        }
        
        public static string Communication_Compression_LZMA_Compress_Failed {
            get {
                return ResourceManager.GetString("Communication_Compression_LZMA_Compress_Failed", resourceCulture);
            }
        }
        
        public static string Communication_Compression_LZMA_Decompress_Failed {
            get {
                return ResourceManager.GetString("Communication_Compression_LZMA_Decompress_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NLWrapper group has four keys. The next one writes InValid with a capital V while
        /// this one writes Invalid. These are two distinct literals, and each must match its
        /// resource entry exactly.
        /// </summary>
        public static string Communication_NLWrapper_Invalid_Argument {
            get {
                return ResourceManager.GetString("Communication_NLWrapper_Invalid_Argument", resourceCulture);
            }
        }
        
        /// <summary>
        /// The mixed casing of InValid is part of the key itself. Normalising it here without
        /// changing the resource entry would make this getter return null under case-sensitive
        /// lookup.
        /// </summary>
        public static string Communication_NLWrapper_InValid_Option {
            get {
                return ResourceManager.GetString("Communication_NLWrapper_InValid_Option", resourceCulture);
            }
        }
        
        public static string Communication_NLWrapper_Open_Failed {
            get {
                return ResourceManager.GetString("Communication_NLWrapper_Open_Failed", resourceCulture);
            }
        }
        
        public static string Communication_NLWrapper_Send_Fail {
            get {
                return ResourceManager.GetString("Communication_NLWrapper_Send_Fail", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nine keys share the Communication_SequenceManager_Astro_ prefix, running through
        /// WriteValidationFailure. As elsewhere, each getter resolves only its own key, and the
        /// shared prefix does not group them at run time.
        /// </summary>
        public static string Communication_SequenceManager_Astro_BackgroundEraseTimeout {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_Astro_BackgroundEraseTimeout", resourceCulture);
            }
        }
        
        public static string Communication_SequenceManager_Astro_BatteryLevelLow {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_Astro_BatteryLevelLow", resourceCulture);
            }
        }
        
        public static string Communication_SequenceManager_Astro_CPVersionVerifyFailed {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_Astro_CPVersionVerifyFailed", resourceCulture);
            }
        }
        
        public static string Communication_SequenceManager_Astro_IshStatusBad {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_Astro_IshStatusBad", resourceCulture);
            }
        }
        
        public static string Communication_SequenceManager_Astro_MissingLangManifestFile {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_Astro_MissingLangManifestFile", resourceCulture);
            }
        }
        
        public static string Communication_SequenceManager_Astro_ModelNumberMismatch {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_Astro_ModelNumberMismatch", resourceCulture);
            }
        }
        
        public static string Communication_SequenceManager_Astro_TooLongRadioKey {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_Astro_TooLongRadioKey", resourceCulture);
            }
        }
        
        public static string Communication_SequenceManager_Astro_UnlockRadioPartitionFailure {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_Astro_UnlockRadioPartitionFailure", resourceCulture);
            }
        }
        
        public static string Communication_SequenceManager_Astro_WriteValidationFailure {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_Astro_WriteValidationFailure", resourceCulture);
            }
        }
        
        /// <summary>
        /// These SequenceManager keys carry no Astro, Pcr or Tetra segment. They are plain peers of
        /// the prefixed ones and are looked up the same way.
        /// </summary>
        public static string Communication_SequenceManager_InvalidPSDT {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_InvalidPSDT", resourceCulture);
            }
        }
        
        public static string Communication_SequenceManager_InvalidUUID {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_InvalidUUID", resourceCulture);
            }
        }
        
        public static string Communication_SequenceManager_IshReorgFailure {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_IshReorgFailure", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three keys use the Pcr segment. Communication_SequenceManager_Pcr_BatteryLevelLow is a
        /// different literal from the Astro key with the same ending, so each resolves to its own
        /// entry.
        /// </summary>
        public static string Communication_SequenceManager_Pcr_BatteryLevelLow {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_Pcr_BatteryLevelLow", resourceCulture);
            }
        }
        
        public static string Communication_SequenceManager_Pcr_DiffWriteNoChange {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_Pcr_DiffWriteNoChange", resourceCulture);
            }
        }
        
        public static string Communication_SequenceManager_Pcr_UnknownDeviceType {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_Pcr_UnknownDeviceType", resourceCulture);
            }
        }
        
        /// <summary>
        /// Communication_SequenceManager_RadioIsBusy sits between the Pcr and Tetra groups and has
        /// no segment of its own. Its getter is otherwise the same as the rest.
        /// </summary>
        public static string Communication_SequenceManager_RadioIsBusy {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_RadioIsBusy", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three keys use the Tetra segment, ending with WriteImageFailure. Like the Astro and Pcr
        /// keys, they resolve independently through the same shared culture.
        /// </summary>
        public static string Communication_SequenceManager_Tetra_GetFDTUnitFailure {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_Tetra_GetFDTUnitFailure", resourceCulture);
            }
        }
        
        public static string Communication_SequenceManager_Tetra_ReadImageFailure {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_Tetra_ReadImageFailure", resourceCulture);
            }
        }
        
        public static string Communication_SequenceManager_Tetra_WriteImageFailure {
            get {
                return ResourceManager.GetString("Communication_SequenceManager_Tetra_WriteImageFailure", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has no underscores, unlike the Communication_ keys above. The two naming styles
        /// are separate literals, so an underscore added or dropped in either one would point the
        /// getter at another key.
        /// </summary>
        public static string CommunicationDataMessageAckTimeout {
            get {
                return ResourceManager.GetString("CommunicationDataMessageAckTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sixteen keys share the CommunicationManager prefix, ending with
        /// WireDeviceIdentityMismatched. Every getter in the run passes its literal unchanged to
        /// GetString.
        /// </summary>
        public static string CommunicationManagerCreateSequenceManagerFailure {
            get {
                return ResourceManager.GetString("CommunicationManagerCreateSequenceManagerFailure", resourceCulture);
            }
        }
        
        public static string CommunicationManagerDeviceDetectorStartFailure {
            get {
                return ResourceManager.GetString("CommunicationManagerDeviceDetectorStartFailure", resourceCulture);
            }
        }
        
        public static string CommunicationManagerDeviceNotFound {
            get {
                return ResourceManager.GetString("CommunicationManagerDeviceNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal copies the property name letter for letter, including the order of letters
        /// in its middle word. A spelling change on only one side stops the lookup from finding the
        /// entry.
        /// </summary>
        public static string CommunicationManagerGenerateNewUnqiueIDFailure {
            get {
                return ResourceManager.GetString("CommunicationManagerGenerateNewUnqiueIDFailure", resourceCulture);
            }
        }
        
        public static string CommunicationManagerInconsistentConnectionInfo {
            get {
                return ResourceManager.GetString("CommunicationManagerInconsistentConnectionInfo", resourceCulture);
            }
        }
        
        public static string CommunicationManagerNoMatchedInitializer {
            get {
                return ResourceManager.GetString("CommunicationManagerNoMatchedInitializer", resourceCulture);
            }
        }
        
        public static string CommunicationManagerNotSupportForDevice {
            get {
                return ResourceManager.GetString("CommunicationManagerNotSupportForDevice", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NullConnectionInfo and NullDeviceInfo keys are two separate entries. Reading one
        /// never falls through to the other when its entry is missing.
        /// </summary>
        public static string CommunicationManagerNullConnectionInfo {
            get {
                return ResourceManager.GetString("CommunicationManagerNullConnectionInfo", resourceCulture);
            }
        }
        
        public static string CommunicationManagerNullDeviceInfo {
            get {
                return ResourceManager.GetString("CommunicationManagerNullDeviceInfo", resourceCulture);
            }
        }
        
        public static string CommunicationManagerSequenceManagerNotCreated {
            get {
                return ResourceManager.GetString("CommunicationManagerSequenceManagerNotCreated", resourceCulture);
            }
        }
        
        public static string CommunicationManagerSessionNotMatched {
            get {
                return ResourceManager.GetString("CommunicationManagerSessionNotMatched", resourceCulture);
            }
        }
        
        public static string CommunicationManagerSessionNotOpened {
            get {
                return ResourceManager.GetString("CommunicationManagerSessionNotOpened", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NoMatchedInitializer and TooManyMatchedInitializer keys are two separate lookups.
        /// Each returns only the text stored under its own literal.
        /// </summary>
        public static string CommunicationManagerTooManyMatchedInitializer {
            get {
                return ResourceManager.GetString("CommunicationManagerTooManyMatchedInitializer", resourceCulture);
            }
        }
        
        public static string CommunicationManagerUnknownDeviceFamily {
            get {
                return ResourceManager.GetString("CommunicationManagerUnknownDeviceFamily", resourceCulture);
            }
        }
        
        public static string CommunicationManagerUnsupportConnectionInfo {
            get {
                return ResourceManager.GetString("CommunicationManagerUnsupportConnectionInfo", resourceCulture);
            }
        }
        
        public static string CommunicationManagerWireDeviceIdentityMismatched {
            get {
                return ResourceManager.GetString("CommunicationManagerWireDeviceIdentityMismatched", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a single key with the CommunicationNL prefix. Its getter works exactly like its
        /// neighbours.
        /// </summary>
        public static string CommunicationNLPayloadHasBadData {
            get {
                return ResourceManager.GetString("CommunicationNLPayloadHasBadData", resourceCulture);
            }
        }
        
        /// <summary>
        /// Twenty keys share the CommunicationPipe prefix, running through
        /// CommunicationPipeWriteTimeout. Each one fetches its own text when read, with no caching,
        /// so the whole run follows the current resourceCulture.
        /// </summary>
        public static string CommunicationPipeAlreadyOpened {
            get {
                return ResourceManager.GetString("CommunicationPipeAlreadyOpened", resourceCulture);
            }
        }
        
        public static string CommunicationPipeBaudrateInitFail {
            get {
                return ResourceManager.GetString("CommunicationPipeBaudrateInitFail", resourceCulture);
            }
        }
        
        public static string CommunicationPipeCloseFailure {
            get {
                return ResourceManager.GetString("CommunicationPipeCloseFailure", resourceCulture);
            }
        }
        
        public static string CommunicationPipeInvalidConnectorPosition {
            get {
                return ResourceManager.GetString("CommunicationPipeInvalidConnectorPosition", resourceCulture);
            }
        }
        
        public static string CommunicationPipeInvalidFlowControl {
            get {
                return ResourceManager.GetString("CommunicationPipeInvalidFlowControl", resourceCulture);
            }
        }
        
        public static string CommunicationPipeInvalidPacketHeader {
            get {
                return ResourceManager.GetString("CommunicationPipeInvalidPacketHeader", resourceCulture);
            }
        }
        
        public static string CommunicationPipeInvalidRadioReply {
            get {
                return ResourceManager.GetString("CommunicationPipeInvalidRadioReply", resourceCulture);
            }
        }
        
        public static string CommunicationPipeNotOpened {
            get {
                return ResourceManager.GetString("CommunicationPipeNotOpened", resourceCulture);
            }
        }
        
        public static string CommunicationPipeOpenComPortFailure {
            get {
                return ResourceManager.GetString("CommunicationPipeOpenComPortFailure", resourceCulture);
            }
        }
        
        public static string CommunicationPipeOpenFailure {
            get {
                return ResourceManager.GetString("CommunicationPipeOpenFailure", resourceCulture);
            }
        }
        
        /// <summary>
        /// The open, read and write timeout keys are three separate entries. Nothing here combines
        /// them or chooses one from a shared value.
        /// </summary>
        public static string CommunicationPipeOpenTimeout {
            get {
                return ResourceManager.GetString("CommunicationPipeOpenTimeout", resourceCulture);
            }
        }
        
        public static string CommunicationPipePeekFailure {
            get {
                return ResourceManager.GetString("CommunicationPipePeekFailure", resourceCulture);
            }
        }
        
        public static string CommunicationPipeReadFailure {
            get {
                return ResourceManager.GetString("CommunicationPipeReadFailure", resourceCulture);
            }
        }
        
        public static string CommunicationPipeReadTimeout {
            get {
                return ResourceManager.GetString("CommunicationPipeReadTimeout", resourceCulture);
            }
        }
        
        public static string CommunicationPipeReceiveDataFailure {
            get {
                return ResourceManager.GetString("CommunicationPipeReceiveDataFailure", resourceCulture);
            }
        }
        
        /// <summary>
        /// Even this long key is still an exact literal copy of the property name. Shortening
        /// either one alone breaks the match.
        /// </summary>
        public static string CommunicationPipeReceivedDataLengthGreaterThanExpectedLength {
            get {
                return ResourceManager.GetString("CommunicationPipeReceivedDataLengthGreaterThanExpectedLength", resourceCulture);
            }
        }
        
        public static string CommunicationPipeUnexpectedEndOfConnection {
            get {
                return ResourceManager.GetString("CommunicationPipeUnexpectedEndOfConnection", resourceCulture);
            }
        }
        
        public static string CommunicationPipeUnexpectedIncomingData {
            get {
                return ResourceManager.GetString("CommunicationPipeUnexpectedIncomingData", resourceCulture);
            }
        }
        
        public static string CommunicationPipeWriteFailure {
            get {
                return ResourceManager.GetString("CommunicationPipeWriteFailure", resourceCulture);
            }
        }
        
        public static string CommunicationPipeWriteTimeout {
            get {
                return ResourceManager.GetString("CommunicationPipeWriteTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three CommunicationServer keys are followed by three CommunicationService keys with the
        /// same endings. Server and Service differ in their literals, so each getter reads its own
        /// entry.
        /// </summary>
        public static string CommunicationServerCommunicationError {
            get {
                return ResourceManager.GetString("CommunicationServerCommunicationError", resourceCulture);
            }
        }
        
        /// <summary>
        /// Here the literal and the property name have the same spelling. An edit to either one
        /// alone changes which entry is read.
        /// </summary>
        public static string CommunicationServerNotAvailabe {
            get {
                return ResourceManager.GetString("CommunicationServerNotAvailabe", resourceCulture);
            }
        }
        
        public static string CommunicationServerTimeout {
            get {
                return ResourceManager.GetString("CommunicationServerTimeout", resourceCulture);
            }
        }
        
        public static string CommunicationServiceCommunicationError {
            get {
                return ResourceManager.GetString("CommunicationServiceCommunicationError", resourceCulture);
            }
        }
        
        public static string CommunicationServiceNotAvailabe {
            get {
                return ResourceManager.GetString("CommunicationServiceNotAvailabe", resourceCulture);
            }
        }
        
        public static string CommunicationServiceTimeout {
            get {
                return ResourceManager.GetString("CommunicationServiceTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        /// Eighteen keys share the CommunicationXnl prefix, running through ReceiveMessageTimeout.
        /// All of them use the same culture argument, so a culture change affects the whole group
        /// at the next read.
        /// </summary>
        public static string CommunicationXnlAlreadyConnected {
            get {
                return ResourceManager.GetString("CommunicationXnlAlreadyConnected", resourceCulture);
            }
        }
        
        public static string CommunicationXnlAuthenticationFailure {
            get {
                return ResourceManager.GetString("CommunicationXnlAuthenticationFailure", resourceCulture);
            }
        }
        
        /// <summary>
        /// AuthenticationFailure and AuthenticationRequestFailure are two separate keys. The longer
        /// one is not built from the shorter one, and each getter names its key in full.
        /// </summary>
        public static string CommunicationXnlAuthenticationRequestFailure {
            get {
                return ResourceManager.GetString("CommunicationXnlAuthenticationRequestFailure", resourceCulture);
            }
        }
        
        public static string CommunicationXnlConnectFailure {
            get {
                return ResourceManager.GetString("CommunicationXnlConnectFailure", resourceCulture);
            }
        }
        
        public static string CommunicationXnlConnectionAbort {
            get {
                return ResourceManager.GetString("CommunicationXnlConnectionAbort", resourceCulture);
            }
        }
        
        public static string CommunicationXnlConnectionInitFailure {
            get {
                return ResourceManager.GetString("CommunicationXnlConnectionInitFailure", resourceCulture);
            }
        }
        
        public static string CommunicationXnlConnectionRequestFailure {
            get {
                return ResourceManager.GetString("CommunicationXnlConnectionRequestFailure", resourceCulture);
            }
        }
        
        public static string CommunicationXnlGenericFailure {
            get {
                return ResourceManager.GetString("CommunicationXnlGenericFailure", resourceCulture);
            }
        }
        
        public static string CommunicationXnlInvalidArgument {
            get {
                return ResourceManager.GetString("CommunicationXnlInvalidArgument", resourceCulture);
            }
        }
        
        public static string CommunicationXnlInvalidTransactionID {
            get {
                return ResourceManager.GetString("CommunicationXnlInvalidTransactionID", resourceCulture);
            }
        }
        
        public static string CommunicationXnlNoMasterBroadcast {
            get {
                return ResourceManager.GetString("CommunicationXnlNoMasterBroadcast", resourceCulture);
            }
        }
        
        public static string CommunicationXnlNotConnected {
            get {
                return ResourceManager.GetString("CommunicationXnlNotConnected", resourceCulture);
            }
        }
        
        public static string CommunicationXnlNotDualBoard {
            get {
                return ResourceManager.GetString("CommunicationXnlNotDualBoard", resourceCulture);
            }
        }
        
        public static string CommunicationXnlNotInitialized {
            get {
                return ResourceManager.GetString("CommunicationXnlNotInitialized", resourceCulture);
            }
        }
        
        public static string CommunicationXnlNotSupportedCommand {
            get {
                return ResourceManager.GetString("CommunicationXnlNotSupportedCommand", resourceCulture);
            }
        }
        
        public static string CommunicationXnlOSFailure {
            get {
                return ResourceManager.GetString("CommunicationXnlOSFailure", resourceCulture);
            }
        }
        
        public static string CommunicationXnlReceiveMessageFailure {
            get {
                return ResourceManager.GetString("CommunicationXnlReceiveMessageFailure", resourceCulture);
            }
        }
        
        public static string CommunicationXnlReceiveMessageTimeout {
            get {
                return ResourceManager.GetString("CommunicationXnlReceiveMessageTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        /// Five keys use the Component prefix. ComponentSessionDeployFailure and
        /// ComponentSessionFailure are separate entries even though one name contains the other's
        /// words.
        /// </summary>
        public static string ComponentDeploySessionIdNotMatched {
            get {
                return ResourceManager.GetString("ComponentDeploySessionIdNotMatched", resourceCulture);
            }
        }
        
        public static string ComponentReadFileFailure {
            get {
                return ResourceManager.GetString("ComponentReadFileFailure", resourceCulture);
            }
        }
        
        public static string ComponentReadIshListFailure {
            get {
                return ResourceManager.GetString("ComponentReadIshListFailure", resourceCulture);
            }
        }
        
        public static string ComponentSessionDeployFailure {
            get {
                return ResourceManager.GetString("ComponentSessionDeployFailure", resourceCulture);
            }
        }
        
        public static string ComponentSessionFailure {
            get {
                return ResourceManager.GetString("ComponentSessionFailure", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nine keys start with Confirm_. The getter returns the stored text unchanged, so any
        /// placeholders the entry holds are left for the caller to fill.
        /// </summary>
        public static string Confirm_DeleteRadio {
            get {
                return ResourceManager.GetString("Confirm_DeleteRadio", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next differ only in their last segment, ForAstro and ForPCR. Each
        /// getter reads only its own entry, and the choice between them is made by whichever
        /// property a caller reads.
        /// </summary>
        public static string Confirm_DeleteRadiowithLicenseForAstro {
            get {
                return ResourceManager.GetString("Confirm_DeleteRadiowithLicenseForAstro", resourceCulture);
            }
        }
        
        public static string Confirm_DeleteRadiowithLicenseForPCR {
            get {
                return ResourceManager.GetString("Confirm_DeleteRadiowithLicenseForPCR", resourceCulture);
            }
        }
        
        public static string Confirm_DiscardCodeplugChanges {
            get {
                return ResourceManager.GetString("Confirm_DiscardCodeplugChanges", resourceCulture);
            }
        }
        
        public static string Confirm_RecoverAllLicense {
            get {
                return ResourceManager.GetString("Confirm_RecoverAllLicense", resourceCulture);
            }
        }
        
        public static string Confirm_RecoverAllLicenseWithSettingChanged {
            get {
                return ResourceManager.GetString("Confirm_RecoverAllLicenseWithSettingChanged", resourceCulture);
            }
        }
        
        public static string Confirm_RecoverAppLicense {
            get {
                return ResourceManager.GetString("Confirm_RecoverAppLicense", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing 1 is part of the key literal. Dropping it from the property or the literal
        /// alone gives a key that may not exist, and the getter then returns null.
        /// </summary>
        public static string Confirm_RecoverAppLicenseWithSettingChanged1 {
            get {
                return ResourceManager.GetString("Confirm_RecoverAppLicenseWithSettingChanged1", resourceCulture);
            }
        }
        
        public static string Confirm_RecoverLicense {
            get {
                return ResourceManager.GetString("Confirm_RecoverLicense", resourceCulture);
            }
        }
        
        /// <summary>
        /// Five keys start with ConnectionMethod_, one per connection name. Each is a separate
        /// entry with no ordering or enumeration in this class.
        /// </summary>
        public static string ConnectionMethod_Any {
            get {
                return ResourceManager.GetString("ConnectionMethod_Any", resourceCulture);
            }
        }
        
        public static string ConnectionMethod_ASTROPOP25 {
            get {
                return ResourceManager.GetString("ConnectionMethod_ASTROPOP25", resourceCulture);
            }
        }
        
        public static string ConnectionMethod_ASTROUSB {
            get {
                return ResourceManager.GetString("ConnectionMethod_ASTROUSB", resourceCulture);
            }
        }
        
        public static string ConnectionMethod_OvertheAir {
            get {
                return ResourceManager.GetString("ConnectionMethod_OvertheAir", resourceCulture);
            }
        }
        
        public static string ConnectionMethod_Wired {
            get {
                return ResourceManager.GetString("ConnectionMethod_Wired", resourceCulture);
            }
        }
        
        public static string ContextMenu_AddGroup {
            get {
                return ResourceManager.GetString("ContextMenu_AddGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has no prefix. Its getter returns the stored text unchanged, without applying
        /// any count.
        /// </summary>
        public static string CountFeatures {
            get {
                return ResourceManager.GetString("CountFeatures", resourceCulture);
            }
        }
        
        public static string CPSDidntReturnRegion {
            get {
                return ResourceManager.GetString("CPSDidntReturnRegion", resourceCulture);
            }
        }
        
        /// <summary>
        /// Thirteen keys share the Cruncher prefix, running through
        /// CruncherWorkObjectCreatedFailed. Each getter is independent and makes a new lookup on
        /// every read.
        /// </summary>
        public static string CruncherCantConnect2Server {
            get {
                return ResourceManager.GetString("CruncherCantConnect2Server", resourceCulture);
            }
        }
        
        public static string CruncherCodeplugWasDeleted {
            get {
                return ResourceManager.GetString("CruncherCodeplugWasDeleted", resourceCulture);
            }
        }
        
        public static string CruncherCpDatCantGet {
            get {
                return ResourceManager.GetString("CruncherCpDatCantGet", resourceCulture);
            }
        }
        
        public static string CruncherCpsCrashed {
            get {
                return ResourceManager.GetString("CruncherCpsCrashed", resourceCulture);
            }
        }
        
        public static string CruncherCpsGenerateCpFailed {
            get {
                return ResourceManager.GetString("CruncherCpsGenerateCpFailed", resourceCulture);
            }
        }
        
        public static string CruncherCpsWasDeleted {
            get {
                return ResourceManager.GetString("CruncherCpsWasDeleted", resourceCulture);
            }
        }
        
        public static string CruncherDownloadedJobInvalid {
            get {
                return ResourceManager.GetString("CruncherDownloadedJobInvalid", resourceCulture);
            }
        }
        
        public static string CruncherFailedtoParseCPSResult {
            get {
                return ResourceManager.GetString("CruncherFailedtoParseCPSResult", resourceCulture);
            }
        }
        
        public static string CruncherFailedtoProcessPackage {
            get {
                return ResourceManager.GetString("CruncherFailedtoProcessPackage", resourceCulture);
            }
        }
        
        public static string CruncherFailedtoSerializeData {
            get {
                return ResourceManager.GetString("CruncherFailedtoSerializeData", resourceCulture);
            }
        }
        
        public static string CruncherFolderWasDeleted {
            get {
                return ResourceManager.GetString("CruncherFolderWasDeleted", resourceCulture);
            }
        }
        
        public static string CruncherUnknownException {
            get {
                return ResourceManager.GetString("CruncherUnknownException", resourceCulture);
            }
        }
        
        public static string CruncherWorkObjectCreatedFailed {
            get {
                return ResourceManager.GetString("CruncherWorkObjectCreatedFailed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three keys use the Data_Profile_Selected_ prefix. The DataProfile_view key below has no
        /// underscore between its first two words, so it is a separate literal and the two forms
        /// must not be merged.
        /// </summary>
        public static string Data_Profile_Selected_ContainerUpdated_By_Another_User {
            get {
                return ResourceManager.GetString("Data_Profile_Selected_ContainerUpdated_By_Another_User", resourceCulture);
            }
        }
        
        public static string Data_Profile_Selected_Deleted_By_Another_User {
            get {
                return ResourceManager.GetString("Data_Profile_Selected_Deleted_By_Another_User", resourceCulture);
            }
        }
        
        public static string Data_Profile_Selected_Updated_By_Another_User {
            get {
                return ResourceManager.GetString("Data_Profile_Selected_Updated_By_Another_User", resourceCulture);
            }
        }
        
        public static string DataProfile_view {
            get {
                return ResourceManager.GetString("DataProfile_view", resourceCulture);
            }
        }
        
        /// <summary>
        /// DataReceivedIsGreaterThanExpected and DataToBeSentIsGreaterThanExpected form a pair of
        /// separate entries. Each getter reads only its own key.
        /// </summary>
        public static string DataReceivedIsGreaterThanExpected {
            get {
                return ResourceManager.GetString("DataReceivedIsGreaterThanExpected", resourceCulture);
            }
        }
        
        public static string DataToBeSentIsGreaterThanExpected {
            get {
                return ResourceManager.GetString("DataToBeSentIsGreaterThanExpected", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Delete_Key_Failed and Delete_Key_Title keys sit beside Delete_Template_Failed. All
        /// three use underscores, unlike the DeleteAgency and DeleteDevice keys that follow, and
        /// each literal must keep its own form.
        /// </summary>
        public static string Delete_Key_Failed {
            get {
                return ResourceManager.GetString("Delete_Key_Failed", resourceCulture);
            }
        }
        
        public static string Delete_Key_Title {
            get {
                return ResourceManager.GetString("Delete_Key_Title", resourceCulture);
            }
        }
        
        public static string Delete_Template_Failed {
            get {
                return ResourceManager.GetString("Delete_Template_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two DeleteAgency_ keys are followed by two DeleteAgencyAction_ keys. The extra Action
        /// segment makes them distinct literals, each looked up on its own.
        /// </summary>
        public static string DeleteAgency_deleteFolderBody {
            get {
                return ResourceManager.GetString("DeleteAgency_deleteFolderBody", resourceCulture);
            }
        }
        
        public static string DeleteAgency_deleteFolderTitle {
            get {
                return ResourceManager.GetString("DeleteAgency_deleteFolderTitle", resourceCulture);
            }
        }
        
        public static string DeleteAgencyAction_AgencyNotExist {
            get {
                return ResourceManager.GetString("DeleteAgencyAction_AgencyNotExist", resourceCulture);
            }
        }
        
        public static string DeleteAgencyAction_foldNoDeleteBody {
            get {
                return ResourceManager.GetString("DeleteAgencyAction_foldNoDeleteBody", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DeleteDevice and DeleteDeviceAction_deleteDeviceTitle keys are separate. The shorter
        /// key is not a prefix lookup for the longer one.
        /// </summary>
        public static string DeleteDevice {
            get {
                return ResourceManager.GetString("DeleteDevice", resourceCulture);
            }
        }
        
        public static string DeleteDeviceAction_deleteDeviceTitle {
            get {
                return ResourceManager.GetString("DeleteDeviceAction_deleteDeviceTitle", resourceCulture);
            }
        }
        
        public static string DeleteLanguagePackFailure {
            get {
                return ResourceManager.GetString("DeleteLanguagePackFailure", resourceCulture);
            }
        }
        
        /// <summary>
        /// Seven keys start with Device_, running through Device_Selected_Updated_By_Another_User.
        /// Some of them share a leading phrase such as Device_Deleted_By_Other_User, but each
        /// getter passes its full literal, so there is no partial matching.
        /// </summary>
        public static string Device_Deleted_By_Other_User {
            get {
                return ResourceManager.GetString("Device_Deleted_By_Other_User", resourceCulture);
            }
        }
        
        public static string Device_Deleted_By_Other_User_During_Radio_Move_Operation {
            get {
                return ResourceManager.GetString("Device_Deleted_By_Other_User_During_Radio_Move_Operation", resourceCulture);
            }
        }
        
        public static string Device_Deleted_By_Other_User_Refresh_Try_Again {
            get {
                return ResourceManager.GetString("Device_Deleted_By_Other_User_Refresh_Try_Again", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike most keys here, this one has a lower-case word after the underscore. Under
        /// case-sensitive lookup that casing must match the resource entry exactly.
        /// </summary>
        public static string Device_duplicated {
            get {
                return ResourceManager.GetString("Device_duplicated", resourceCulture);
            }
        }
        
        public static string Device_Has_Been_Scheduled_Job_By_Other_User_During_Radio_Move_Operation {
            get {
                return ResourceManager.GetString("Device_Has_Been_Scheduled_Job_By_Other_User_During_Radio_Move_Operation", resourceCulture);
            }
        }
        
        public static string Device_Selected_ContainerUpdated_By_Another_User {
            get {
                return ResourceManager.GetString("Device_Selected_ContainerUpdated_By_Another_User", resourceCulture);
            }
        }
        
        public static string Device_Selected_Updated_By_Another_User {
            get {
                return ResourceManager.GetString("Device_Selected_Updated_By_Another_User", resourceCulture);
            }
        }
        
        /// <summary>
        /// Eight keys share the DeviceLinked prefix, pairing Files or Packages with
        /// NotExistOnServer or IsNull. Each combination that appears here is its own entry, and
        /// combinations that are not listed have no getter.
        /// </summary>
        public static string DeviceLinkedFirmwareFilesNotExistOnServer {
            get {
                return ResourceManager.GetString("DeviceLinkedFirmwareFilesNotExistOnServer", resourceCulture);
            }
        }
        
        public static string DeviceLinkedFirmwarePackageNotExistOnServer {
            get {
                return ResourceManager.GetString("DeviceLinkedFirmwarePackageNotExistOnServer", resourceCulture);
            }
        }
        
        public static string DeviceLinkedLanguageFilesNotExistOnServer {
            get {
                return ResourceManager.GetString("DeviceLinkedLanguageFilesNotExistOnServer", resourceCulture);
            }
        }
        
        public static string DeviceLinkedLanguagePackagesIsNull {
            get {
                return ResourceManager.GetString("DeviceLinkedLanguagePackagesIsNull", resourceCulture);
            }
        }
        
        public static string DeviceLinkedLanguagePackagesNotExistOnServer {
            get {
                return ResourceManager.GetString("DeviceLinkedLanguagePackagesNotExistOnServer", resourceCulture);
            }
        }
        
        public static string DeviceLinkedVoiceFilesNotExistOnServer {
            get {
                return ResourceManager.GetString("DeviceLinkedVoiceFilesNotExistOnServer", resourceCulture);
            }
        }
        
        public static string DeviceLinkedVoicePackagesNotExistOnServer {
            get {
                return ResourceManager.GetString("DeviceLinkedVoicePackagesNotExistOnServer", resourceCulture);
            }
        }
        
        /// <summary>
        /// Voices here has a plural s that the VoiceFiles and VoicePackages keys above do not have.
        /// Each literal must keep its own spelling to find its entry.
        /// </summary>
        public static string DeviceLinkedVoicesPackagesIsNull {
            get {
                return ResourceManager.GetString("DeviceLinkedVoicesPackagesIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four keys differ only by the numeric suffix 1 to 4. They are separate properties rather
        /// than an indexed lookup, so a caller picks one by name, and a fifth would need both a new
        /// entry and a new getter.
        /// </summary>
        public static string DeviceManagerImpl_addDevice_1 {
            get {
                return ResourceManager.GetString("DeviceManagerImpl_addDevice_1", resourceCulture);
            }
        }
        
        public static string DeviceManagerImpl_addDevice_2 {
            get {
                return ResourceManager.GetString("DeviceManagerImpl_addDevice_2", resourceCulture);
            }
        }
        
        public static string DeviceManagerImpl_addDevice_3 {
            get {
                return ResourceManager.GetString("DeviceManagerImpl_addDevice_3", resourceCulture);
            }
        }
        
        /// <summary>
        /// As the last getter of the run, this one still resolves on every read through the same
        /// resourceCulture. Reading it costs one GetString call, like each property above.
        /// </summary>
        public static string DeviceManagerImpl_addDevice_4 {
            get {
                return ResourceManager.GetString("DeviceManagerImpl_addDevice_4", resourceCulture);
            }
        }
    }
}
