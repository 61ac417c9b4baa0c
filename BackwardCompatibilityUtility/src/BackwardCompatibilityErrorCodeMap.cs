using System;
using System.Collections.Generic;
using System.Linq;
#region -----Using directives-----
#endregion	-----Using directives-----
namespace BackwardCompatibilityUtility
{
    /// <summary>
    /// An internal enum with the default int underlying type. None is 0, so
    /// default(BackwardCompatibilityErrorCodeMap) is None. A member without an initializer takes
    /// the previous member's value plus one. Adding, removing or moving such a member therefore
    /// renumbers every later member up to the next explicit initializer. #region lines, blank lines
    /// and comments have no effect on the count. C# accepts two members with the same value without
    /// error, and ToString or Enum.GetName may then return either name. So each explicit block
    /// start must stay above the last value of the block before it. As written, no two members
    /// share a value.
    /// </summary>
    enum BackwardCompatibilityErrorCodeMap
    {
        /*-------------------------Common Error------------------------*/
        None = 0,
        /// <summary>
        /// GenericError
        /// </summary>
        GenericError = 1,
        /// <summary>
        /// ArgumentNull, ex: (important: arg1 is null)
        /// </summary>
        ArgumentNull = 2,
        /// <summary>
        /// ArgumentOutOfRange ex: (important: arg1 is out of range)
        /// </summary>
        ArgumentOutOfRange = 3,
        /// <summary>
        /// InvalidArguments ex: (important: arg1 is invalid)
        /// </summary>
        InvalidArgument = 4,
        /// <summary>
        /// InvalidArgumentType
        /// </summary>
        InvalidArgumentType = 5,
        /// <summary>
        /// InvalidProperty
        /// </summary>
        InvalidProperty = 6,
        /// <summary>
        /// InvalidIPAddress
        /// </summary>
        InvalidIPAddress = 7,
        /// <summary>
        /// NotImplemented
        /// </summary>
        NotImplemented = 8,
        /// <summary>
        /// AmbiguousMatch
        /// </summary>
        AmbiguousMatch = 9,
        /// <summary>
        /// MethodNotFound
        /// </summary>
        MethodNotFound = 10,
        /// <summary>
        /// ObjectDisposed
        /// </summary>
        ObjectDisposed = 11,
        /// <summary>
        /// KeyNotFoundException
        /// </summary>
        KeyNotFoundException = 12,
        /// <summary>
        /// Operation Is Cancelled
        /// </summary>
        OperationIsCancelled = 13,
        /// <summary>
        /// FileIOAccessError
        /// </summary>
        FileIOAccessError = 14,
        /// <summary>
        /// NotSupported
        /// </summary>
        NotSupported = 15,
        /// <summary>
        /// ValueConflict
        /// </summary>
        ValueConflict = 16,
        /// <summary>
        /// Failed to initialize.
        /// </summary>
        FailedToInitialize = 17,

        /*-------------------------communication service--------------*/
        CommunicationServiceNotAvailabe = 50,
        /// <summary>
        /// Takes 51, one past CommunicationServiceNotAvailabe. The four members from here run 51 to
        /// 54.
        /// </summary>
        CommunicationServiceTimeout,
        CommunicationServiceCommunicationError,
        CommunicationServiceDeviceDiscoveryParametersMismatched,
        /// <summary>
        /// Value 54, the last of the block that starts at 50. The next explicit value is
        /// InsufficientMessageBuffer = 100.
        /// </summary>
        CommunicationServiceNotAllowedGetDiscoveryServiceTwice,

        /*-------------------------communication RCMP-----------------*/
        /// <summary>
        /// InsufficientMessageBuffer
        /// </summary>
        InsufficientMessageBuffer = 100,
        /// <summary>
        /// Invalid RCMP Reply Size (Cannot parse)
        /// </summary>
        InvalidRcmpReplySize,
        /// <summary>
        /// Invalid Reply Opcode
        /// </summary>
        InvalidReplyOpcode,
        /// <summary>
        /// Unexpected RequestOpcode, ex: broadcast (important: Actual message opcode: message.OpCode
        /// </summary>
        UnexpectedRequestOpcode,
        /// <summary>
        /// Unexpected end of m_Message
        /// </summary>
        UnexpectedEndOfMsg,
        /// <summary>
        /// Value 105, the sixth member counted from InsufficientMessageBuffer = 100. The RCMP block
        /// ends at OpcodeNotSupported = 110.
        /// </summary>
        BuildRcmpFail,
        /// <summary>
        /// Super bundle is not supported
        /// </summary>
        SuperBundleNotSupported,
        /// <summary>
        /// Overflow occurred in CRC16 calculation
        /// </summary>
        MessageCRC16CalculateOverflow,
        /// <summary>
        /// Invalid IsEvent size
        /// </summary>
        InvalidRcmpBroadcastMsgSize,
        /// <summary>
        /// RCMP Parameter Error
        /// </summary>
        InvalidRCMPParameter,
        /// <summary>
        /// Opcode not supported
        /// </summary>
        OpcodeNotSupported,

        /*-------------------------communication SBEP-----------------*/
        /// <summary>
        /// CCC Sbep Build Buffer Failure
        /// </summary>
        CCCSbepBuildBufferFail = 150,
        /// <summary>
        /// CCC Sbep Decode Reply Msg Opcode Failure
        /// </summary>
        CCCSbepDecodeReplyMsgOpcodeFail,
        /// <summary>
        /// CCC Sbep Decode Reply Msg Body Failure
        /// </summary>
        CCCSbepDecodeReplyMsgBodyFail,

        /*-------------------------communication Pipe-----*/
        /// <summary>
        /// Communication XNL is not initialized.
        /// </summary>
        CommunicationXnlNotInitialized = 200,
        /// <summary>
        /// Communication XNL - Failure from O.S. system call
        /// </summary>
        CommunicationXnlOSFailure,
        /// <summary>
        /// Communication XNL failed to receive the message.
        /// </summary>
        CommunicationXnlReceiveMessageFailure,
        /// <summary>
        /// Communication XNL receive message timeout.
        /// </summary>
        CommunicationXnlReceiveMessageTimeout,
        /// <summary>
        /// Communication Data message ACK timeout.
        /// </summary>
        CommunicationDataMessageAckTimeout,
        /// <summary>
        /// Communication XNL invalid transaction id
        /// </summary>
        CommunicationXnlInvalidTransactionID,
        /// <summary>
        /// Communication XNL connect failure.
        /// </summary>
        CommunicationXnlConnectFailure,
        /// <summary>
        /// Communication XNL is already connected.
        /// </summary>
        CommunicationXnlAlreadyConnected,
        /// <summary>
        /// Communication XNL is not connected.
        /// </summary>
        CommunicationXnlNotConnected,
        /// <summary>
        /// Communication XNL is not dual board.
        /// </summary>
        CommunicationXnlNotDualBoard,
        /// <summary>
        /// Communication XNL - Invalid argument.
        /// </summary>
        CommunicationXnlInvalidArgument,
        /// <summary>
        /// Communication XNL - generic failure.
        /// </summary>
        CommunicationXnlGenericFailure,
        /// <summary>
        /// Communication XNL - connection abort.
        /// </summary>
        CommunicationXnlConnectionAbort,
        /// <summary>
        /// Error for no Master Broadcast message found yet
        /// </summary>
        CommunicationXnlNoMasterBroadcast,
        /// <summary>
        /// Communication XNL - failed to request for authentication key
        /// </summary>
        CommunicationXnlAuthenticationRequestFailure,
        /// <summary>
        /// Communication XNL - failed to request for connection request
        /// </summary>
        CommunicationXnlConnectionRequestFailure,
        /// <summary>
        /// Communication XNL - failed to request for init request
        /// </summary>
        CommunicationXnlConnectionInitFailure,
        /// <summary>
        /// Communication XNL - failed to request for authentication request
        /// </summary>
        CommunicationXnlAuthenticationFailure,
        /// <summary>
        /// Communication XNL - command not supported
        /// </summary>
        CommunicationXnlNotSupportedCommand,
        /// <summary>
        /// Communication XNL - Network Layer with invalid payload
        /// </summary>
        CommunicationNLPayloadHasBadData,

        /// <summary>
        /// Pipe is already opened
        /// </summary>
        CommunicationPipeAlreadyOpened = 300,
        /// <summary>
        /// Pipe is not opened
        /// </summary>
        CommunicationPipeNotOpened,
        /// <summary>
        /// Failed to open pipe
        /// </summary>
        CommunicationPipeOpenFailure,
        /// <summary>
        /// Failed to close pipe
        /// </summary>
        CommunicationPipeCloseFailure,
        /// <summary>
        /// Failed to read from pipe
        /// </summary>
        CommunicationPipeReadFailure,
        /// <summary>
        /// Failed to peek from pipe
        /// </summary>
        CommunicationPipePeekFailure,
        /// <summary>
        /// Failed to write to pipe
        /// </summary>
        CommunicationPipeWriteFailure,
        /// <summary>
        /// Pipe connection open timeout
        /// </summary>
        CommunicationPipeOpenTimeout,
        /// <summary>
        /// Pipe connection read timeout
        /// </summary>
        CommunicationPipeReadTimeout,
        /// <summary>
        /// Pipe connection write timeout
        /// </summary>
        CommunicationPipeWriteTimeout,
        /// <summary>
        /// Pipe connection unexpected end of connection
        /// </summary>
        CommunicationPipeUnexpectedEndOfConnection,
        /// <summary>
        /// Pipe connection received data length greater than expected length
        /// </summary>
        CommunicationPipeReceivedDataLengthGreaterThanExpectedLength,
        /// <summary>
        /// Pipe connection unexpected incoming data
        /// </summary>
        CommunicationPipeUnexpectedIncomingData,
        /// <summary>
        /// Failed to initialize Baudrate Adapter thus cannot retrieve IP & Port for communication.
        /// </summary>
        CommunicationPipeBaudrateInitFail,
        /// <summary>
        /// Invalid Connector Position
        /// </summary>
        CommunicationPipeInvalidConnectorPosition,
        /// <summary>
        /// Invalid Flow Control
        /// </summary>
        CommunicationPipeInvalidFlowControl,
        /// <summary>
        /// Invalid Radio Reply
        /// </summary>
        CommunicationPipeInvalidRadioReply,
        /// <summary>
        /// Wrap packet invalid header
        /// </summary>
        CommunicationPipeInvalidPacketHeader,
        /// <summary>
        /// Pipe connection to open COM Port Failure
        /// </summary>
        CommunicationPipeOpenComPortFailure,

        /// <summary>
        /// Pipe connection to read data failure
        /// </summary>
        CommunicationPipeReceiveDataFailure,

        ///Error code start from 320 for Community communication
        /// <summary>
        /// Communication Pipe ReadDeviceInventory Failed, Return Value Error
        /// </summary>
        CommunicationPipeReadDeviceInventoryFailed = 320,
        /// <summary>
        /// Communication Pipe ReadAppInventory Failed, Return Value Error
        /// </summary>
        CommunicationPipeReadAppInventoryFailed = 321,
        /// <summary>
        /// Communication Pipe ReadLicenseInventory Failed, Return Value Error
        /// </summary>
        CommunicationPipeReadLicenseInventoryFailed = 322,
        /// <summary>
        /// Communication Pipe PackageProvisioning Failed, Return Value Error
        /// </summary>
        CommunicationPipePackageProvisioningFailed = 323,
        /// <summary>
        /// Communication Pipe HomeSet Failed, Return Value Error
        /// </summary>
        CommunicationPipeHomeSetFailed = 324,
        /// <summary>
        /// Communication Pipe RemoveApp Failed, Return Value Error
        /// </summary>
        CommunicationPipeRemoveAppFailed = 325,
        /// <summary>
        /// Communication Pipe InstallApp Failed, Return Value Error
        /// </summary>
        CommunicationPipeInstallAppFailed = 326,
        /// <summary>
        /// Communication Pipe UpdateLicense Failed, Return Value Error
        /// </summary>
        CommunicationPipeUpdateLicenseFailed = 327,
        /// <summary>
        /// Communication Pipe UpdateFirmware Failed, Return Value Error
        /// </summary>
        CommunicationPipeUpdateFirmwareFailed = 328,
        /// <summary>
        /// Communication Pipe FactoryReset Failed, Return Return Error
        /// </summary>
        CommunicationPipeFactoryResetFailed = 329,
        /// <summary>
        /// Communication Pipe ReadUE Failed, Return Return Error
        /// </summary>
        CommunicationPipeReadUELogFailed = 330,
        /// <summary>
        /// Communication Pipe ReadLMRCodeplug Failed, Return Return Error
        /// </summary>
        CommunicationPipeReadLMRCodeplugFailed = 331,
        /// <summary>
        /// Communication Pipe WriteLMRCodeplug Failed, Return Return Error
        /// </summary>
        CommunicationPipeWriteLMRCodeplugFailed = 332,
        /// <summary>
        /// Communication Pipe Configuration Failed, Return Return Error
        /// </summary>
        CommunicationPipeConfigurationFailed = 333,
        /// <summary>
        /// Communication Pipe WiFiList Failed, Return Return Error
        /// </summary>
        CommunicationPipeWiFiListFailed = 334,
        /// <summary>
        /// Communication Pipe WhiteList Failed, Return Return Error
        /// </summary>
        CommunicationPipeWhiteListFailed = 335,
        /// <summary>
        /// Communication Pipe SimpleTouch Failed, Return Return Error
        /// </summary>
        CommunicationPipeSimpleTouchFailed = 336,

        /// <summary>
        /// Communication Pipe UninstallAllCertificate Failed, Return Error
        /// </summary>
        CommunicationPipeUninstallAllCertificateFailed = 337,

        /// <summary>
        /// Communication Pipe InstallCertificate Failed, Return Error
        /// </summary>
        CommunicationPipeInstallCertificateFailed = 338,

        /// <summary>
        /// Communication Pipe Enable all system certificate failed, Return Error
        /// </summary>
        CommunicationPipeEnableAllSysCertificateFailed = 339,

        /// <summary>
        /// Communication Pipe Disable all system certificate failed, Return Error
        /// </summary>
        CommunicationPipeDisableAllSysCertificateFailed = 340,

        /*------------------------Communication NL Wrapper Lib-------*/
        /// <summary>
        /// invalid argument_NL wrapper library
        /// </summary>
        Communication_NLWrapper_Invalid_Argument = 400,
        /// <summary>
        /// Fail to open pipe, NL wrapper library
        /// </summary>
        Communication_NLWrapper_Open_Failed,
        /// <summary>
        /// Failed to send over RF link_NL wrapper library
        /// </summary>
        Communication_NLWrapper_Send_Fail,
        /// <summary>
        /// Value 403, the last of the block that starts at Communication_NLWrapper_Invalid_Argument
        /// = 400. The next explicit value is 450.
        /// </summary>
        Communication_NLWrapper_InValid_Option,

        /*------------------ Cummunication Manager ----------------*/
        /// <summary>
        /// Device not found
        /// </summary>
        CommunicationManagerDeviceNotFound = 450,
        /// <summary>
        /// Device not ready
        /// </summary>
        CommunicationManagerDeviceNotReady,
        /// <summary>
        /// Too many log on initializers
        /// </summary>
        CommunicationManagerTooManyMatchedInitializer,
        /// <summary>
        /// Not matched device is found during device discovery
        /// </summary>
        CommunicationManagerNoMatchedInitializer,
        /// <summary>
        /// Failed to create sequence manager instance(s) for device connection request
        /// </summary>
        CommunicationManagerCreateSequenceManagerFailure,
        /// <summary>
        /// No sequence manager is created
        /// </summary>
        CommunicationManagerSequenceManagerNotCreated,
        /// <summary>
        /// Device doesn't support communication manager because no device detector
        /// </summary>
        CommunicationManagerNotSupportForDevice,
        /// <summary>
        /// Device connection request without device info
        /// </summary>
        CommunicationManagerNullDeviceInfo,
        /// <summary>
        /// Device connection request without connection info
        /// </summary>
        CommunicationManagerNullConnectionInfo,
        /// <summary>
        /// Connection info is not normally compatible for communication manager device connection request.
        /// </summary>
        CommunicationManagerUnsupportConnectionInfo,
        /// <summary>
        /// Connection info is self-inconsistent (IP and UUID are from/to different device)
        /// </summary>
        CommunicationManagerInconsistentConnectionInfo,
        /// <summary>
        /// Failed to start device detector.
        /// </summary>
        CommunicationManagerDeviceDetectorStartFailure,
        /// <summary>
        /// Can't find device family by device type
        /// </summary>
        CommunicationManagerUnknownDeviceFamily,
        /// <summary>
        /// Session is closed
        /// </summary>
        CommunicationManagerSessionNotOpened,
        /// <summary>
        /// Session ID is not matched
        /// </summary>
        CommunicationManagerSessionNotMatched,
        /// <summary>
        /// Failed to generate a new unique cfs uuid response data
        /// </summary>
        CommunicationManagerGenerateNewUnqiueIDFailure,
        /// <summary>
        /// Can't read device basic info to identify device family
        /// </summary>
        CommunicationManagerReadBasicDeviceInfoFailure,
        /// <summary>
        /// Expected device is not wire connected
        /// </summary>
        CommunicationManagerWireDeviceIdentityMismatched,
        /// <summary>
        /// Can't read data for communication
        /// </summary>
        CommunicationManagerDeviceInvalid,
        /// <summary>
        /// Local port conflict and no other local port is alternative
        /// </summary>
        CommunicationManagerLocalPortConflict,

        /*----------------------Communication Sequence Manager---------*/
        /// <summary>
        /// Sequence manager: invalid UUID
        /// </summary>
        Communication_SequenceManager_InvalidUUID = 500,
        /// <summary>
        /// Sequence manager: invalid PSDT
        /// </summary>
        Communication_SequenceManager_InvalidPSDT,
        /// <summary>
        /// Sequence manager: read image failure
        /// </summary>
        Communication_SequenceManager_Tetra_ReadImageFailure,
        /// <summary>
        /// Sequence manager: write image failure
        /// </summary>
        Communication_SequenceManager_Tetra_WriteImageFailure,
        /// <summary>
        /// Sequence manager: get FDT unit error
        /// </summary>
        Communication_SequenceManager_Tetra_GetFDTUnitFailure,
        /// <summary>
        /// Sequence manager: battery level low
        /// </summary>
        Communication_SequenceManager_Pcr_BatteryLevelLow,
        /// <summary>
        /// Sequence manager: device type unknown
        /// </summary>
        Communication_SequenceManager_Pcr_UnknownDeviceType,
        /// <summary>
        /// Sequence manager: diff wtie no change
        /// </summary>
        Communication_SequenceManager_Pcr_DiffWriteNoChange,
        /// <summary>
        /// Sequence manager: EEPROM is corrupt
        /// </summary>
        Communication_SequenceManager_Pcr_EEPROM_CORRUPT,
        /// <summary>
        /// Sequence manager: ISH status bad
        /// </summary>
        Communication_SequenceManager_Astro_IshStatusBad,
        /// <summary>
        /// Sequence manager: background erase timeout, try leave session
        /// </summary>
        Communication_SequenceManager_Astro_BackgroundEraseTimeout,
        /// <summary>
        /// Sequence manager: Unlock Radio Partition failure error code from anther unknow host access astro radio, try leave session
        /// </summary>
        Communication_SequenceManager_Astro_UnlockRadioPartitionFailure,
        /// <summary>
        /// Radio Web Administration Key is more than 40 bytes
        /// </summary>
        Communication_SequenceManager_Astro_TooLongRadioKey,

        /// <summary>
        /// Sequence manager: Ish reorg failed
        /// </summary>
        Communication_SequenceManager_IshReorgFailure,
        /// <summary>
        /// Sequence manager: missing language pack manifest file when uploading language pack to radio
        /// </summary>
        Communication_SequenceManager_Astro_MissingLangManifestFile,
        /// <summary>
        /// Sequence manager: Astro  Password validation Fail when uploading language pack to radio
        /// </summary>
        Communication_SequenceManager_Astro_WriteValidationFailure,
        /// <summary>
        /// Sequence manger: Model number mismatch
        /// </summary>
        Communication_SequenceManager_Astro_ModelNumberMismatch,
        /// <summary>
        /// Values 517, 518 and 519 for these three, counted from
        /// Communication_SequenceManager_InvalidUUID = 500. Inserting a member above them shifts
        /// them and every later code through
        /// Communication_SequenceManager_Unable_Read_Serial_Number (555).
        /// </summary>
        Communication_SequenceManager_Astro_CPVersionVerifyFailed,
        Communication_SequenceManager_Astro_BatteryLevelLow,
        Communication_SequenceManager_RadioIsBusy,
        /// <summary>
        /// Sequence: one or more files in the radio language packs is missing
        /// </summary>
        LanguagePack_Astro_One_or_more_files_in_the_RadioLanguagePacks_is_missing,
        /// <summary>
        /// Sequence: Invalid Data
        /// </summary>
        LanguagePack_Astro_InvalidData,
        /// <summary>
        /// Sequence: Write LangManifestFile Failed
        /// </summary>
        LanguagePack_Astro_Write_LangManifestFile_Failed,
        /// <summary>
        /// Sequence: Missing one or more files to support radio language
        /// </summary>
        LanguagePack_Astro_Missing_one_or_more_files_to_support_radio_language,
        /// <summary>
        /// Sequence: Recommended radio language is available
        /// </summary>
        LanguagePack_Astro_Recommended_radio_language_is_available,
        /// <summary>
        /// LPK update is not support via POP25
        /// </summary>
        LanguagePack_Astro_LPK_update_is_not_support_via_POP25,
        /// <summary>
        /// Can't Change Language via POP25!
        /// </summary>
        LanguagePack_Astro_Cannot_be_changed_via_POP25,

        /// <summary>
        /// Sequence: radio does not have enough free space
        /// </summary>
        LanguagePack_Astro_Radio_does_not_have_enough_free_space,
        /// <summary>
        /// Value 528. The LanguagePack_ members here take their numbers from the sequence manager
        /// count that starts at 500, not from a range of their own.
        /// </summary>
        LanguagePack_PCR_Radio_does_not_have_enough_free_space,
        /// <summary>
        /// PCR password retrieval fail
        /// </summary>
        Communication_SequenceManager_Pcr_PasswordRetrievalFail,
        /// <summary>
        /// Astro close radio session fail
        /// </summary>
        Communication_SequenceManager_Astro_CloseSession_Fail,
        /// <summary>
        /// Astro Radio encrypt wifi password fail
        /// </summary>
        Communication_SequenceManager_Astro_Encrypt_WiFi_Password_Fail,
        /// <summary>
        /// Astro Radio decrypt wifi password fail
        /// </summary>
        Communication_SequenceManager_Astro_Decrypt_WiFi_Password_Fail,
        /// <summary>
        /// pcr dmr3 controller device is incompatible with the selected callmanager configuration
        /// </summary>
        Communication_SequenceManager_PcrDMR3Controller_ConfigVerionMismatch,
        /// <summary>
        /// Astro Radio encrypt external data modem password fail
        /// </summary>
        Communication_SequenceManager_Astro_Encrypt_External_Data_Modem_Password_Fail,
        /// <summary>
        /// Astro Radio decrypt external data modem password fail
        /// </summary>
        Communication_SequenceManager_Astro_Decrypt_External_Data_Modem_Password_Fail,
        /// <summary>
        /// Wave5 standalone Server is not supported for LMR OTAP
        /// </summary>
        Communication_SequenceManager_Astro_Standalone_Not_Supported_LMR_OTAP,
        /// <summary>
        /// Failed to write (connection established with device)
        /// </summary>
        Communication_SequenceManager_Provisioning_WriteFailed,

        /// <summary>
        /// Failed to connect (cellular connection is limited)
        /// </summary>
        Communication_SequenceManager_Provisioning_CannotConnectToDevice,

        /// <summary>
        /// Failed to connect to configuration sevice (cellular connection is ok, no wificonfiguraiton response received)
        /// </summary>
        Communication_SequenceManager_Provisioning_CannotConnectToConfigurationService,

        /// <summary>
        /// Failed to read from device
        /// </summary>
        Communication_SequenceManager_Provisioning_ReadFailed,
        /// <summary>
        /// Failed to read device info(cps version, application list)
        /// </summary>
        Communication_SequenceManager_Provisioning_ReadInfoFailed,
        /// <summary>
        /// Failed to validate the radio firmware as no match found
        /// </summary>
        Communication_SequenceManager_Not_Supported_Radio_Firmware,
        /// <summary>
        /// Device connection information is missing
        /// </summary>
        Communication_SequenceManager_Device_Connnection_Info_Missing,
        /// <summary>
        /// Invalid CFS (HardwareID) value found in device
        /// </summary>
        Communication_SequenceManager_Provisioning_InvalidCFSHardwareID,
        /// <summary>
        /// Value 545. Although the name lacks the SequenceManager part, its number comes from the
        /// same run that starts at 500.
        /// </summary>
        Communication_Astro_Firmware_Upgrade_Failed_Radio_Not_In_LTE_Network,
        /// <summary>
        /// Astro Radio get commit data file fail
        /// </summary>
        Communication_SequenceManager_Pcr_GetOBPackFilesFail,
        /// <summary>
        /// Astro Radio commit fail
        /// </summary>
        Communication_SequenceManager_Astro_Commit_Fail,
        /// <summary>
        /// Failed to setup xcmp connection command.
        /// </summary>
        Communication_SequenceManager_FWDL_Xcmp_SetupCommand_Failed,
        /// <summary>
        /// Failed to read radio preshared key  (cellular connection is ok, no permanent no response received)
        /// </summary>
        Communication_SequenceManager_Provisioning_PreShared_Key_Missing,
        /// <summary>
        /// Failed to authenticate with preshared key (cellular connection is ok, permanent password validation fail)
        /// </summary>
        Communication_SequenceManager_Provisioning_Authentication_Failed,
        /// <summary>
        /// Astro Radio Password Validation failed
        /// </summary>
        Communication_Astro_CruncherPasswordValidationFails,

        /// <summary>
        /// Astro Radio Password Validation failed reamining attempt
        /// </summary>

        Communication_Astro_CruncherPasswordValidationFailsRemainingAttempt,

        /// <summary>
        /// Astro Radio Password Validation failed radio locked
        /// </summary>
        Communication_Astro_CruncherPasswordValidationFailsRadioLocked,

        /// <summary>
        /// Astro Radio Password Validation failed 
        /// </summary>
        Communication_PasswordValidationFails,

        /// <summary>
        /// Log on Unable to Read Serial Number
        /// </summary>
        Communication_SequenceManager_Unable_Read_Serial_Number,

        /*--------------------------Switch Over error------------------*/
        SwitchOverInvalidSessionID = 600,
        /// <summary>
        /// Failed to switchover the communication
        /// </summary>
        SwitchOverFailure,
        /// <summary>
        /// Switchover timeout.
        /// </summary>
        SwitchOverTimeout,
        /*-------------------------Query Version info error----------------*/
        /// <summary>
        /// Failed to query version information
        /// </summary>
        QueryVersionInfoFailure = 650,

        /*-------------------------Query Radio status error---------------*/
        /// <summary>
        /// Failed to query the radio status
        /// </summary>
        QueryRadioStatusFailure = 651,
        /// <summary>
        /// Invalid query radio status parameter
        /// </summary>
        QueryRadioStatusInvalidParameter = 652,

        /*-------------------------Query Radio UUID error-------------------*/
        /// <summary>
        /// Failed to query the radio UUID
        /// </summary>
        QueryRadioUUIDFailure = 653,

        /*-------------------------Language package operation error-----------*/
        /// <summary>
        /// Failed to read the language information from device
        /// </summary>
        ReadLanguagePackInfoFailure = 654,
        /// <summary>
        /// Failed to add the language package into device
        /// </summary>
        AddLanguagePackFailure,
        /// <summary>
        /// Failed to delete the language package from device
        /// </summary>
        DeleteLanguagePackFailure,

        /*-------------------------Device Setting operation error-----------*/
        /// <summary>
        /// Failed to read the radio serial number
        /// </summary>
        QueryRadioSerialNumberFailure = 657,
        /// <summary>
        /// Failed to read the radio model number
        /// </summary>
        QueryRadioModelNumberFailure,

        /*-------------------------codeplug Setting operation error--------*/
        /// <summary>
        /// Failed to query the codeplug attribute
        /// </summary>
        QueryCodeplugAttributeFailure = 659,

        /*-------------------------PRODUCT FAMILY META DATA ERROR--------*/
        /// <summary>
        /// Invalid Product Family Meta Data
        /// </summary>
        InvalidProductFamilyMetadata = 660,

        /*-------------------------Program mode operation error--------*/
        /// <summary>
        /// Failed to enter program mode
        /// </summary>
        EnterProgramModeFailure = 661,
        /// <summary>
        /// Value 662, and ComponentReadFileFailure below is fixed at 663. No member can be added
        /// between EnterProgramModeFailure (661) and this line without two members sharing 663. The
        /// run from QueryVersionInfoFailure = 650 to this line has no gaps. Every explicit value in
        /// it equals what counting would give.
        /// </summary>
        ExitProgramModeFailure,
        /*-------------------------Component operation error-----------*/
        /// <summary>
        /// Component read file
        /// </summary>
        ComponentReadFileFailure = 663,
        /// <summary>
        /// Component session
        /// </summary>
        ComponentSessionFailure,
        /// <summary>
        /// Invalid session id
        /// </summary>
        InvalidSessionID,
        /// <summary>
        /// Failed to deploy component session
        /// </summary>
        ComponentSessionDeployFailure,
        /// <summary>
        /// Deploy session id in request is not the same with session id in cc property
        /// </summary>
        ComponentDeploySessionIdNotMatched,
        /// <summary>
        /// Failed to read component ish list
        /// </summary>
        ComponentReadIshListFailure,
        /// <summary>
        /// Counting continues from ComponentReadIshListFailure (668), so this is 669. The run ends
        /// at QueryIPAndPortFailure, 704. The next explicit value is 850, leaving 705 to 849
        /// unassigned here.
        /// </summary>
        FileAccessFailure,
        FileTransferDataFailure,
        FileReadFailure,
        ResetRadioFailure,
        TooLongOptionalData,
        FileDirectoryListFailure,
        ReadIshIdSetFailure,
        ReadIshTypeSetFailure,
        ReadIshItemFailure,
        BundleMessageFailure,
        ValidateFieldsFailure,
        ValidateInfosFailure,
        ValidateInfosNotExist,
        UpdateSerialNumberFailure,
        EraseFpgaFailure,
        ResetFpgaFailure,
        FailedToWriteFile,
        UpdateControlFailure,
        QueryPasswordPolicyFailure,
        ValidateLocalPasswordFailure,
        UpdateMACAddressFailure,
        UpdateDateCodeFailure,
        UpdateIMETypeFailure,
        ReadTTSLanguagePackInfoFailure,
        AddTTSLanguagePackFailure,
        DeleteTTSLanguagePackFailure,
        QueryRadioPhysicalSerialNumberFailure,
        UnkillRadioFailure,
        ReadUnkillChallengeValueFailure,
        InvalidModeUnkill,
        InvalidDerivedKey,
        ComponentSessionBusy,
        FactoryResetFailure,
        NotSupportedFactoryReset,
        PskFailure,
        /// <summary>
        /// Value 704. ReadIPAndPortFailure further down is a separate member at 143001.
        /// </summary>
        QueryIPAndPortFailure,
        // a common file data is corrupted (CRC32 error)
        CommonFileInvalidCrc32 = 850,
        // a common file has invalid length
        CommonFileInvalidFileLength,
        // a common file has invalid type/level count or datalength
        CommonFileInvalidTypeLevelDataLength,
        // a common file has invalid item level data length
        CommonFileInvalidItemLevelDataLength,
        // a common file has invalid codeplug group length
        CommonFileInvalidCodeplugDataLength,
        // a common file has invalid item data length
        CommonFileInvalidItemDataLength,
        //  a common file has invalid common file version
        CommonFileInvalidCommonFileVersion,

        /*-------------------------RUDP error-----------*/
        RUDP_RawSocketCreationFailed = 900,
        /// <summary>
        /// These count from RUDP_RawSocketCreationFailed = 900. This line is 901 and
        /// RUDP_UnexpectedPacketReceived is 912.
        /// </summary>
        RUDP_ConnectionIPPortInvalid,
        RUDP_SendIsNotCompleted,
        RUDP_PacketHeaderValidationFailed,
        RUDP_HighAccurateTimerIsNotSupported,
        RUDP_HighAccurateTimer_QueryPerformanceCounterFailed,
        RUDP_InvalidConfigurationFile,
        RUDP_InvalidTypeInConfigurationFile,
        RUDP_ReceiveSizeIsnotBigEnough,
        RUDP_ReceiveTimeout,
        RUDP_HandshakePacketInitFailed,
        RUDP_ResetByRemotePeer,
        /// <summary>
        /// Value 912. The next explicit value is Security_OpenSSL_Uninitialize = 950.
        /// </summary>
        RUDP_UnexpectedPacketReceived,

        /// OpenSSL error
        Security_OpenSSL_Uninitialize = 950,
        /// <summary>
        /// Values 951 to 956 for the OpenSSL members from here down, counted from
        /// Security_OpenSSL_Uninitialize = 950.
        /// </summary>
        Security_OpenSSL_Initialize_Failed,
        Security_OpenSSL_Handshake_Failed,
        Security_OpenSSL_Send_Failed,
        Security_OpenSSL_Receive_Failed,
        Security_OpenSSL_PreShared_Key_Mismatch,
        Security_OpenSSL_PreShared_Key_Missing,

        /*----------- Multicast Compression---------------------------*/
        /// <summary>
        /// LZMA compress Error
        /// </summary>
        Communication_Compression_LZMA_Compress_Failed = 1000,
        /// <summary>
        /// LZMA decompress Error
        /// </summary>
        Communication_Compression_LZMA_Decompress_Failed,
        /// <summary>
        /// FASTLZ compress Error
        /// </summary>
        Communication_Compression_FASTLZ_Compress_Failed,
        /// <summary>
        /// FASTLZ decompress Error
        /// </summary>
        Communication_Compression_FASTLZ_Decompress_Failed,

        /// <summary>
        /// Starts a count of its own at 1050. The forty SSL_ members run 1050 to 1089.
        /// </summary>
        SSL_Unknown = 1050,
        SSL_InvalidIP,
        SSL_InvalidSubscriptionType,
        SSL_UnhandledLinkMgrException,
        SSL_ListenerThreadFailed,
        SSL_TLSClientInternalFailure,
        SSL_TLSServerThreadFailed,
        SSL_TLSServerInternalfailure,
        SSL_UDPPortOutOfRange,
        SSL_TCPPortOutOfRange,
        SSL_MessageCouldNotBeParsed,
        SSL_MessageInvalidFormat,
        SSL_IncompleteNotify,
        SSL_NotiyfyParametersOutOfRange,
        SSL_NativeError,
        SSL_LE_UnableToOpenSocket,
        SSL_LE_UDPArgumentException,
        SSL_LE_PNServerNotResponding,
        SSL_LE_Disconnected,
        SSL_LE_LinkShutdownFail,
        SSL_PE_TLSProtocolFailed,
        SSL_PE_UDPDataSendFail,
        SSL_PE_UDPPackageError,
        SSL_PE_PackageTimeout,
        SSL_PE_MutualAuthenticationFail,
        SSL_PE_CipherStrengthFail,
        SSL_PE_AESCipherFail,
        SSL_PE_InvalidHandshakeSequence,
        SSL_PE_ConnectionTerminatedByServer,
        SSL_PE_ConnectionTerminatedByClient,
        SSL_CE_CertificateExpired,
        SSL_CE_CertificateNotYetActive,
        SSL_CE_CertificateRevoked,
        SSL_CE_EncryptionFailed,
        SSL_CE_ClientCertificateRequestDenied,
        SSL_CE_InvalidPhrase,
        SSL_CE_PublicKeyError,
        SSL_CE_CertificateNotSigned,
        SSL_CE_DHNotFound,
        /// <summary>
        /// Value 1089, the last of the SSL_ run. Values 1090 to 1150 are unassigned here before the
        /// RadioProxy block.
        /// </summary>
        SSL_CE_PrivateKeyGenError,

        #region ----RadioProxy Error-----
        /// <summary>
        /// Explicit 1151. The fourteen PCR_RP_ members run 1151 to 1164. The blank lines before
        /// #endregion add nothing to the count.
        /// </summary>
        PCR_RP_REMOTE_CONNECTION_FAILED = 1151,
        PCR_RP_SEND_CONNECT_REQUEST_TO_MASTER_FAILED,
        PCR_RP_REMOTE_COMMAND_NOT_SUPPORTED,
        PCR_RP_REMOTE_SERVICE_NOT_SUPPORTED,
        PCR_RP_REMOTE_OPERATION_BUSY,
        PCR_RP_LE_OPEN_FAILED,
        PCR_RP_LE_ISNOT_OPEN,
        PCR_RP_LE_CLOSE_FAILED,
        PCR_RP_LE_GET_PEER_MAP_FAILED,
        PCR_RP_LE_DEREGISTRATION_FAILED,
        PCR_RP_LE_SEND_PROXY_CONNECTION_REQUEST_FAILED,
        PCR_RP_READ_MOMEORY_FAILED,
        PCR_RP_WRITE_MOMEORY_FAILED,
        /// <summary>
        /// Value 1164, the last RadioProxy member. The next explicit value is 1200.
        /// </summary>
        PCR_RP_REMOTE_OPERATION_DISABLED,
         
        
        #endregion ----RadioProxy Error-----

        #region ------ Update Device Error ------
        /// <summary>
        /// Fifteen members, 1200 to 1214.
        /// </summary>
        UpdateDevice_Astro_CodeplugValidationFailed = 1200,
        UpdateDevice_Astro_FirmwareValidationFailed,
        UpdateDevice_Astro_EraseFlashFailed,
        UpdateDevice_Astro_WriteMemoryFailed,
        UpdateDevice_Astro_CopyPsdtFailed,
        UpdateDevice_Astro_BackgroundEraserPollFailed,
        UpdateDevice_Astro_GetActivePartitionFailed,
        UpdateDevice_Astro_InvalidFlashData,
        UpdateDevice_Astro_MissingFlashData,
        UpdateDevice_Astro_MissingUncompressedData,
        UpdateDevice_Astro_UnlockPsdtFlashSectionFailed,
        /// <summary>
        /// Value 1211. The Pcr update codes share the count begun by the Astro codes at 1200, so
        /// inserting an Astro member above shifts them.
        /// </summary>
        UpdateDevice_Pcr_CheckSumFailure,
        UpdateDevice_Pcr_SecurityMatchFailure,
        UpdateDevice_Pcr_OutOfMemory,
        /// <summary>
        /// Value 1214. The next explicit value is 1250.
        /// </summary>
        UpdateDevice_Pcr_Missing_Update_File,
        #endregion ------ Update Device Error ------

        #region ------ OTAP Error ------
        /// <summary>
        /// The OTAP run holds 39 members, 1250 to 1288.
        /// </summary>
        DataReceivedIsGreaterThanExpected = 1250,
        ReadMemoryBlocksFailure,
        IncompleteReadMemoryBlocksOperation,
        ReadMemory64KFailure,
        IncompleteReadMemory64KOperation,
        WriteMemoryBlocksFailure,
        IncompleteWriteMemoryBlocksOperation,
        DataToBeSentIsGreaterThanExpected,
        WriteMemory64KFailure,
        IncompleteWriteMemory64KOperation,
        IncompleteReadMemoryOperation,
        ReadMemoryFailure,
        InvalidSrecordData,
        InvalidSrecordFile,
        RamDownloaderWriteFailure,
        RamDownloaderExecutionFailure,
        EraseFlashFailure,
        BootLoadFailure,
        SecurityUnlockFailure,
        ReadRadioKeyFailure,
        BootJumpExecutionFailure,
        BootCommitFailure,
        RadioResetFailure,
        EnterBootModeFailure,
        RemoteDuplicateSetupFailure,
        RemoteConnectFailure,
        RemoteDisconnectFailure,
        WriteRamDownloaderFailure,
        FlashFilesToRamFailure,
        PartitionAddressRetrievalFailure,
        PsdtAccessFailure,
        RemoteDeviceDiscoveryFailure,
        ISHUnlockFailure,
        EnterTestModeFailure,
        MissingRamDownloaderFile,
        ConnectToRadioInBootModeFailure,
        WriteFailureCommunicationPipeError,
        ReadMemoryFailureCommunicationPipeError,
        /// <summary>
        /// Value 1288. The next explicit value is 1350.
        /// </summary>
        FZI_FZAP_OPCODE_NOT_SUPPORTED,
        #endregion ------ OTAP Error ------

        #region---Exchange Error ---
        /// <summary>
        /// Twenty-two members, 1350 to 1371.
        /// </summary>
        EXCHANGE_DEVICE_NOT_SUPPORT = 1350,
        EXCHANGE_COMM_NOT_OPEN,
        EXCHANGE_INVALID_ARGUMENT,
        EXCHANGE_NO_LCNS,
        EXCHANGE_COMM_ERROR,
        EXCHANGE_FSREQACK_ERROR,
        EXCHANGE_INVALID_FEATURE,
        EXCHANGE_FCACK_ERROR,
        EXCHANGE_LULACK_ERROR,
        EXCHANGE_FEATURE_FAILED,
        EXCHANGE_DUP_MSG,
        /// <summary>
        /// Value 1361. It lacks the EXCHANGE_ prefix, but its number comes from its place in this
        /// run. Moving it changes its value and the value of every member after it.
        /// </summary>
        CCC_TIMEOUT,
        EXCHANGE_COMM_FAILED,
        EXCHANGE_DCACK_ERROR,
        EXCHANGE_INVALID_XML_INPUT,
        EXCHANGE_DS_COMM_ERROR,
        EXCHANGE_TOMSG_ERROR,
        EXCHANGE_ACKPRS_ERROR,
        EXCHANGE_DE_ERROR,
        EXCHANGE_EN_ERROR,
        EXCHANGE_ACKDERAND_ERROR,
        /// <summary>
        /// Value 1371. The next explicit value is 1450.
        /// </summary>
        EXCHANGE_FEATURE_TIMEOUT,
        #endregion ---Exchange Error ---

        #region---common security---
        /// <summary>
        /// 1450, the only member of its region.
        /// </summary>
        COMMON_SECURITY_SERIAL_NUMBER_NULL = 1450,
        #endregion --- common security error end ---

        #region ------ HTTP Upload Error ------
        /// <summary>
        /// Seventeen members, 1550 to 1566.
        /// </summary>
        HttpRequestTimeout = 1550,
        HttpReplyUnexpectedStatus,
        HttpProvConfigFileRejected,
        HttpProvConfigServiceBusy,
        Http_LICENSE_TC_FAILURE,
        Http_CONFIG_TC_FAILURE,
        Http_CONNECT_TC_FAILURE,
        Http_LICENSE_MNIS_FAILURE,
        Http_CONFIG_MNIS_FAILURE,
        Http_CONFIG_BRIDGE_GW_FAILURE,
        Http_LICENSE_UEM_FAILURE,
        Http_CONFIG_UEM_FAILURE,
        Http_CONFIG_CMB_FAILURE,
        Http_IP_CHANGE_FAILURE,
        Http_NTP_CHANGE_FAILURE,
        Http_NOT_ACCEPTABLE,
        /// <summary>
        /// Value 1566. The next explicit value is 1600.
        /// </summary>
        Http_Unauthorized,
    #endregion ------ HTTP Upload Error ------

        #region ------HTTPS Client Error ------
        /// <summary>
        /// 1600, and HTTPS_ConnectionAuthenticationFailed is 1601.
        /// </summary>
        HTTPS_AuthenticationFailed = 1600,
        HTTPS_ConnectionAuthenticationFailed,
        #endregion

        /*-----------------------certificate system client---------------*/
        #region ------- X509 Certificate in use Error ------
        /// <summary>
        /// X509 Certificate in use, client certificate
        /// </summary>
        X509ClientCertificateNotInstalled = 2000,
        /// <summary>
        /// X509 Certificate in use, client certificate
        /// </summary>
        X509ClientCertificatePathNotFound,
        /// <summary>
        /// X509 Certificate in use, client certificate
        /// </summary>
        X509ClientCertificateNameNotMatch,
        /// <summary>
        /// X509 Certificate in use, client certificate
        /// </summary>
        X509ServiceCertificateNotInstalled,
        /// <summary>
        /// No initializer, so this continues the X509 count. X509ServiceCertificateNotInstalled is
        /// 2003, this line is 2004, and ID_TOKEN_IS_INVALID ends the run at 2020.
        /// </summary>
        ServiceNotCompatibleWithClientVersion,
        CANNOT_CONNECT_TO_DISCOVERYSERVER,
        TARGET_SERVER_NOT_AVAILABLE,
        CANNOT_CONNECT_TO_TARGET_SERVER,
        PASSWORD_CHANGE_NOT_SUPPORTED_FOR_USER,
        PASSWORD_CHANGE_FAILED,
        USER_ACTIVATION_FAILED,
        USER_NOT_ACTIVATED,
        MACHINE_NOT_ACTIVATED,
        SECURITY_TOKEN_REQUEST_WAS_DENIED,
        DISCOVERYCLIENT_SETTING_IS_INCORRECT,
        DISCOVERY_LOGIN_FAILED,
        TARGET_DISCOVERYSERVER_NOT_AVAILABLE,
        ConfiguredCertificateTypeNotFound,
        InvalidAppConfigCertificatesSection,
        AmbiguousCertificatesFound,
        /// <summary>
        /// Value 2020. RMC_Special_Display_Msg below is fixed at 2049, so values 2021 to 2048 are
        /// unassigned here.
        /// </summary>
        ID_TOKEN_IS_INVALID,
        #endregion ------ Client Connection Error End ------

        #region ------ RMC error start ------
        /// <summary>
        /// The explicit values 2049, 2050 and 2051 equal what counting from here would give. After
        /// RMC_CPSGenaralError the RMC run counts on with no further initializer until
        /// SERVER_SQL_GENERIC = 3900. Every RMC member below therefore gets its number from its
        /// position.
        /// </summary>
        RMC_Special_Display_Msg = 2049,
        RMC_Generic_Error = 2050,
        RMC_CPSGenaralError = 2051,
        /// <summary>
        /// Value 2052, the first RMC member without an initializer.
        /// </summary>
        RMC_CreateServerClientFailed,
        RMC_CallServiceError,
        RMC_SaveFailForEditTemplate,
        RMC_DeviceNoExistForEditTemplate,
        RMC_GroupNameLength_Error,
        RMC_GroupExist_Error,
        RMC_ImportCodeplug_SaveError,
        RMC_SaveDevice_Error,
        RMC_AddAgency_Error,
        RMC_AddSet_Error,
        RMC_AddSet_ReachForceloadRecordMaxNumber,
        RMC_RadioDetails_Error,
        RMC_ImportCodeplug_Error,
        RMC_DeleteDevices_Error,
        RMC_ApplyCodeplug_Error,
        RMC_DiscardCodeplug_Error,
        RMC_JobSchedule_Error,
        RMC_CancelJob_Error,
        RMC_ImportCSVFile_Error,
        RMC_RenameTemplate_Error,
        RMC_SetServer_Error,
        RMC_RefreshAgencies_Error,
        RMC_DeleteAgency_Error,
        RMC_RenameAgency_Error,
        RMC_SaveDeviceSystem_Error,
        RMC_LoadDevices_Error,
        RMC_CantConnectWebService,
        RMC_ClientCertificateNotFound,
        RMC_ServerCertificateNotFound,
        RMC_ValidateAstroCompatibility_Error,
        RMC_InvalidDevice_Error,
        RMC_ExportCodeplug_Error,
        RMC_NewDevice_Error,
        RMC_ExportFile_Error,
        RMC_Print_Error,
        RMC_PrintPreview_Error,
        RMC_EditCodeplug_DeviceRemoved,
        RMC_MoveDevice_Error,
        RMC_GeneralFaultException,
        RMC_UnableToWriteTheFollowingArchive,
        RMC_UnableToReadTheFollowingArchive,
        RMC_UnableToCloseRMCWithArchivesOpened,
        RMC_UnableToInitializeRMC,
        RMC_UnableToRecordToCSV,
        RMC_HasCodeplugOpened,
        RMC_HasCustomViewSelected,
        RMC_RestoreDevice_Error,
        RMC_CannotImportRepeater,
        RMC_ImportedArchiveIsNotSupported,
        /// <summary>
        /// Value 2101. RMC_Help_Error after it is 2102.
        /// </summary>
        RMC_ObsoleteView,
        /// <summary>
        /// Access the help document of RMC failed
        /// </summary>
        RMC_Help_Error,
        /// <summary>
        /// Value 2103.
        /// </summary>
        RMC_CommunicationServerNotAvailabe,
        RMC_CommunicationServerCommunicationError,
        RMC_CommunicationServerTimeout,
        RMC_LoadingTooMuchDataRecords,
        RMC_FileContentMissing,
        RMC_Package_NotExist_Error,
        RMC_ServerPackageNotFound_Error,
        RMC_AddJob_Error,
        RMC_AddMultipleSets_Error,
        RMC_Invalid_Data_Export,
        RMC_Selrinia_No_Features_On_Server,
        RMC_CannotGetFileContentWhenSelectTemplate,

        /// <summary>
        /// Radio Tuning already updated
        /// </summary>
        Radio_Already_Applied_This_Configuration,
        /// <summary>
        /// Value 2116, following Radio_Already_Applied_This_Configuration at 2115.
        /// </summary>
        RMC_MatrixKeyID_Error,
        RMC_MatrixKeyID_NotExist,
        RMC_RadioNotExist,
        RMC_DeviceNotExist,
        RMC_TemplateNotExist,
        RMC_ConfigurationNotExist,
        RMC_RadioNotHaveConfiguration,
        RMC_Disable_Apply_ASK_Enabled_Configuraion_To_Non_ASK_Radio,
        RMC_SameSeriesNumberExist,
        RMC_InvalidDeviceUuid,
        RMC_CodeplugNotExist,
        RMC_GeneralLicensing_Error,
        RMC_ImportTemplate_ReadError,
        RMC_Restore_TemplateDeleted_Error,
        RMC_Restore_ASTRO_ShallNotShutOffWriteProtected,
        RMC_Restore_ASTRO_SecurityPartitionShallNotModified,
        RMC_Restore_ASTRO_CPMajorShallNoLessThanFWMajor,
        RMC_Restore_HistoryPbaNotExist,
        RMC_Template_Deleted_Error,
        RMC_ExportConfiguration_HasUnloadSet,
        RMC_ExportConfiguration_WriteArchiveFailed,
        RMC_ExportConfiguration_ConfigurationNotFound,
        RMC_ExportConfiguration_CorruptConfiguration,
        RMC_ExportConfiguration_FileExistConflict,
        RMC_ImportConfiguration_ReadArchiveFailed,
        RMC_ImportConfiguration_InvaildFileFormat,
        RMC_ImportConfiguration_IncorrectPAC,
        RMC_ImportConfiguration_Error,
        RMC_LoadingGridView_Error,
        RMC_AddSet_MaximumPoolNumberAreReached,
        RMC_AddOneSetCopies_Error,
        RMC_AddOneSetCopies_MaximumPoolNumberAreReached,
        RMC_CopySet_Error,
        RMC_CopySetFrom_Error,
        RMC_CopySetFrom_AliasNameTrkSys_SystemKeyNotLoaded,
        RMC_SaveAsSet_Error,
        RMC_SetSave_Error,
        RMC_AssignSet_Error,
        RMC_SetEditorLocation_Error,
        RMC_RemoveSet_Error,
        RMC_LoadConfiguration_Error,
        RMC_LoadConfiguration_CanNotFindRadio_Error,
        RMC_LoadSet_Error,
        RMC_SpellCheck_Error,
        RMC_SpellCheck_Error_FailedToGetRadio,
        RMC_SpellCheck_Error_FailedToGetConfiguration,
        RMC_SpellCheck_Error_FailedToGetCodeplug,
        RMC_SpellCheck_Error_FailedToResetField,
        RMC_SpellCheck_Error_FailedToResetFieldDependOnOtherField,
        RMC_SpellCheck_Error_OutOfDate,
        RMC_MoveSet_Error,
        RMC_UpdateSetName_Error,
        RMC_SelectSet_Error,
        RMC_SRO_Error_NoAvailableDevice,
        RMC_SRO_Error_FailedToReadDevice,
        RMC_SRO_Error_FailedToCloneDevice,
        RMC_SRO_Error_FailedToUpgradeDevice,
        RMC_SRO_Error_FailedToRecoverDevice,
        RMC_SRO_Error_FailedToCorrectRadioIdentity,
        RMC_SRO_Error_FailedToGetOpenedConfiguration,
        RMC_SRO_Error_FailedToLicenseDevice,
        RMC_SRO_Radio_Not_Support_Register_License,
        RMC_SRO_The_BT_Connection_Only_Can_Write_CP_Data,
        RMC_UnableToFindVAFile,
        RMC_InvalidVAFile,
        RMC_InvalidTTSFile,
        RMC_InvalidVAFile_FileNameOutOfRange,
        RMC_ASTROInvalidVAFile_FileNameOutOfRange,
        RMC_UnableToConvertVAFileToMVAFormat,
        RMC_ReadingLanguagePack_Error,
        RMC_PackageAndFileHasAlreadyExistedOnServer,
        RMC_PM_ArgumentMismatch,
        RMC_UnableToParseFWFile,
        RMC_PM_CannotUploadEmptyFile,
        RMC_PM_FileAccess_Error,
        RMC_PM_NoPairsInGroup,
        RMC_PM_UploadVAPackage_Error,
        RMC_PM_UpgradeCodeplugFailed,
        RMC_PM_UpdateCodeplugFailed,
        RMC_PM_ConvertData_Error,
        RMC_PM_CpsDidntReturnInfo,
        RMC_PM_RMCDidntFindPackageToImport,
        RMC_PM_FileNotFoundException,
        RMC_PM_UploadingCanceled,
        RMC_PM_AddFileToServer_Error,
        RMC_PM_CommentsHadBeenAddedByOtherPerson,
        CPSDidntReturnRegion,
        RMC_ValidateCFSFailed,
        RMC_ServerFirmwarePackageNotFound_Error,
        RMC_AstroLanguagePackMismatch,
        RMC_VA_Duration_Out_Of_Range,
        RMC_ASTRO_LP_Package_Invalid,
        RMC_PBANotFound_Error,
        RMC_DeviceHasIncorrectFWVersion,
        RMC_PM_HasDuplicatePCRFWPackage,
        Licenses_Error_No_FW,
        RMC_License_Error_Empty_EID,
        Licenses_Recover_Com_BackOfficeServer_NullError,
        Licenses_Recover_LicenseFeatureCompatibility_PACType,
        RMC_License_Error_Not_Supported,
        RMC_License_Error_No_Count,
        RMC_License_Error_Already_Registered,
        RMC_License_Error_Connect_Timeout,
        RMC_License_Error_Unknown,
        RMC_License_Pcr_No_Upgrade_Ability,
        RMC_License_Pcr_No_Upgrade_Packages,
        RMC_License_FNP_Not_Supported,
        RMC_Licenses_Submit_Err_Feature_Invalid,
        RMC_Licenses_Warning_No_Feature_Changed,
        RMC_SystemServer_Error_GetHostID,
        RMC_Radio_Feature_Mismatched,
        RMC_Local_Data_Outof_Date,
        RMC_Exception_ImportCP_ExistedDevice,
        RMC_ImportCodeplug_CFS_Dismatch,
        RMC_ImportCodeplug_CPVersion_Dismatch,
        RMC_ImportCodeplug_Override_Error,
        RMC_ImportCodeplug_Warning_State,
        RMC_RadioZFWChanged_NotSupport_WorkingCodeplugBeReplaced,
        RMC_Warning_ImportCP_FlashCodeChanged_Override,
        RMC_The_codeplug_contains_invalid_fields,
        RMC_File_colon_Cannot_Open_Old_CP_NonEng,
        RMC_File_colon_could_not_be_opened,
        RMC_Invalid_Incorrect_Password,
        RMC_AnaysisPackageFailed,
        Failure_due_to_mismatch_of_Codeplug_Used_FLASHcode_and_Radio_FLASHcode,
        InvalidRadiosPendingJobForJobScheduleTips,
        InvalidRadiosForAstroWriteTips,
        MustHaveConfigurationForWriteJob,
        InvalidRadiosForSwitchoverTips,
        InvalidRadiosForOTAP,
        RMC_ScheduleJob_LimitOTAPforAstroFwLp,
        RMC_ScheduleJob_LimitOTAPforAstroLicense,
        RMC_CannotApplyTemplateWithLP_To_ImcompatibleDevice,
        AstroPost7_12Radio_Need_TemplateContainLP,
        RMC_LP_Not_Supported_By_this_radio,
        RMC_Invalid_Field_Value,
        Error_NoOTAPAuthorizationKey,
        RMC_Write_Not_Supported_Codeplug_Version,
        RMC_PM_Duplicate,
        Invalid_RadioID_For_OTA,
        Invalid_CAI_For_OTA,
        RMC_Invalid_ProductFamily_For_OTA,
        RMC_Invalid_RadioID_For_RRP,
        RMC_Invalid_LinkType_For_RRP,
        RMC_Invalid_MasterIP_For_RRP,
        RMC_Invalid_MasterUDPPort_For_RRP,
        RMC_Invalid_AuthenticationKey_For_RRP,
        RMC_Invalid_ProductFamily_For_RRP,
        RMC_Invalid_Error_FailedToResetField,
        /// <summary>
        /// Value 2265.
        /// </summary>
        DoNotAllowOTAPIfFwChanged,

        #region Server Resource not exist on server error
        /// <summary>
        /// This region sits inside the RMC run, so its members continue the count from 2266 to
        /// 2276.
        /// </summary>
        DeviceLinkedFirmwarePackageNotExistOnServer,
        DeviceLinkedFirmwareFilesNotExistOnServer,
        DeviceLinkedLanguagePackagesIsNull,
        DeviceLinkedLanguagePackagesNotExistOnServer,
        DeviceLinkedLanguageFilesNotExistOnServer,
        DeviceLinkedVoicesPackagesIsNull,
        DeviceLinkedTTSPackagesIsNull,
        DeviceLinkedVoicePackagesNotExistOnServer,
        DeviceLinkedTTSPackagesNotExistOnServer,
        DeviceLinkedVoiceFilesNotExistOnServer,
        DeviceLinkedTTSFilesNotExistOnServer,
        #endregion
        /// <summary>
        /// Value 2277.
        /// </summary>
        RMC_ScheduleJob_LimitOTAPforPCRLicense,
        RMC_ApplicationCFS_25HKZ_Validate_Error,
        RMC_ApplicationCFS_SpainFreq_Validate_Error,
        RMC_ApplicationCFS_NPSPAC_Validate_Error,
        RMC_ApplicationCFS_NonSpainFreq_Validate_Error,
        RMC_Firmware_NotExist,
        RMC_FlashKey_ValidateFailed,
        RMC_FlashKey_NotFound,
        RMC_FlashKeyReminingCountNotEnough,
        RMC_FlashKeyDecraseFailed,
        RMC_NoItem_Selected,
        RMC_WrongPACFile_ImportPBA,
        RMC_DMR3_ImportPBA_NotSupport,
        RMC_ImportPBA_ParseFileFail,
        RMC_invalid_flashcode,
        RMC_OpenFileFail,
        RMC_RadioID_SystemKeyNotAllow,
        RMC_RadioID_NotLoadSystemKey,
        Error_RadioID_Contain_F,
        Error_RadioID_Empty,
        Error_RadioID_OutOfRange,
        Error_RadioID_DupWithTgIDs,
        RMC_EmptyFileName_Error,
        RMC_ImportRadio_InvalidFields,
        RMC_FilePathTooLong_Error,
        RMC_ImportPBA_RegionMismatch,
        RMC_ImportCSV_RegionMismatch,
        RMC_ExportRadio_ConfigMismatch,
        RMC_ScheduleJob_AppOptionMismatch_NPSPAC,
        RMC_ScheduleJob_AppOptionMismatch_25KHZ,
        RMC_ScheduleJob_AppOptionMismatch_RRP,
        RMC_ScheduleJob_OnlyAllowRRPAndUSBForMatrixRepeaterFWUpgrade,
        RMC_ChangeRMUserPassword_PasswordNotSame,
        RMC_ChangeRMUserPassword_ConnectionToDiscoveryFailed,
        RMC_ChangeRMUserPassword_ChangePasswordFailed,
        RMC_NoMoreSetToDelete,
        RMC_CODEPLUGPASSWORD_GUID_IS_NULL,
        RMC_CODEPLUGPASSWORD_RECORD_IS_NOT_EXIST,
        RMC_NOTHING_TO_REGISTER,
        RMC_DuplicateDeviceID_ParadiseMsg,
        RMC_DuplicateDeviceID_RepeaterMsg,
        RMC_DuplicateDeviceID_ControllerMsg,
        RMC_DuplicateDeviceID_OtherMsg,
        RMC_ImportCSV_WrongQuote,
        RMC_InvalidField_For_ImportCSV,
        RMC_CSVFileFormat_Error,
        RMC_ImportCsv_FileCantBeOpened,
        RMC_ImportCsv_OneOperation_Fail,
        RMC_CSVField_DelChar,
        RMC_GetMVO_Error,
        RMC_PBB_Fail_To_Open_FW_Package,
        RMC_PBB_Fail_To_Parse_FW_Package_Model,
        RMC_PBB_No_Version_File,
        RMC_PBB_No_Version_Segament,
        RMC_PBB_Fail_To_Open_Version_File,
        RMC_PBB_Fail_To_Open_Package,
        RMC_PBB_Fail_To_Open_App_Package,
        /// <summary>
        /// Value 2334.
        /// </summary>
        RMC_ImportCSV_RegionMismatchWithCopiedRadio,

        /// <summary>
        /// Value 2335. The blank line above adds nothing to the count.
        /// </summary>
        RMC_PBB_Fail_UE_File_Upload_Not_For_RM,
        RMC_PBB_Fail_UE_File_Upload_CanNot_Contains_LMRCodePlug,
        RMC_PBB_Fail_UE_File_Type_Format_is_Incorrect,
        RMC_ImportCSV_SAC_DuplicateDeviceIDExists,
        RMC_ImportCSV_TGSA_DuplicateTalkGroupIDExists,
        RMC_ImportCSV_PackageMismatchWithRadio,

        /// <summary>
        /// Value 2341.
        /// </summary>
        RMC_PBB_Fail_To_Parse_APK_Package,
        RMC_PBB_Fail_To_Add_APK_Already_Exist,
        RMC_PBB_Fail_To_Caculate_Hash_Code,
        RMC_PBB_No_Widgets_In_APK,
        RMC_Unlimited_key_check_for_radio_owner_system_ID,
        RMC_Cnv_check_for_owner_system_ID,
        RMC_AddSet_NoOTAPAuthenticationKey,
        RMC_AddSet_NoEnhancedPrivacyKey,
        RMC_AddSet_NoSymmetricKey,
        RMC_AddSet_NoRASKey,
        RMC_Config_Editor_Operation_Cause_Mismatch,
        RMC_AddSet_SystemKeyNotLoaded,
        RMC_SelectSet_SystemKeyNotLoaded,
        RMC_AddSet_WACNKeyNotLoaded,
        RMC_AddSet_AddFNESetNotAllowed,
        RMC_FLASHcode_Error,

        /// <summary>
        /// Value 2357.
        /// </summary>
        RMC_ServerModeChangedNeedRestart,

        /// <summary>
        /// 2358 to 2360 for these three. RestoreJob_CrntCPHasNoXPBA after them is 2361.
        /// </summary>
        RestoreJob_GenericError,
        RestoreJob_NoLpPackage,
        CannotFoundKeyOnServer,
        /// <summary>
        /// When schedule restore job, current codeplug has no pba and pbb, can't allow whole or partial restore.
        /// </summary>
        RestoreJob_CrntCPHasNoXPBA,

        /// <summary>
        /// Value 2362.
        /// </summary>
        RMC_Invalid_ProductFamily_For_Wired,
        RMC_Invalid_JobType_For_DMR3Controller,
        RMC_Create_DiscoveryChannel_Failed,

        RMC_Not_Find_Help_File,
        RMC_Not_Support_PhoenixRadio,

        /// <summary>
        /// Radio CFS feature is not registered as a dependency feature, radio will be unusable
        /// </summary>
        RMC_CFS_Not_Register_DependencyLicense,

        /// <summary>
        /// Radio CFS feature is out of date, radio will be unusable
        /// </summary>
        RMC_CFS_License_OutofDate,
        /// <summary>
        /// Value 2369, after RMC_CFS_License_OutofDate at 2368.
        /// </summary>
        RMC_OpenCodeplug_Fail_HasOpened,
        Radio_Already_Applied_This_Template,
        RMC_Missing_System_For_DMR3_RRP,
        RMC_Invalid_Controller_IP_For_DMR3_RRP,
        RMC_Invalid_Controller_UDP_Port_For_DMR3_RRP,
        RMC_Invalid_Network_ID_For_DMR3_RRP,

        /// <summary>
        /// Select FW and LP package for OTAP job and the device doesn't own LP.
        /// </summary>
        RMC_ScheduleJob_LimitOTAPforAstroLPnoFW,

        RMC_Job_Not_InCurrentMode,

        /// <summary>
        /// Twenty members, 2377 to 2396.
        /// </summary>
        RMC_SelectConfig_Multi_ProductLine,
        RMC_SelectConfig_Multi_Portable,
        RMC_SelectConfig_Multi_Mobile_ModelGroup,
        RMC_SelectConfig_Multi_Mobile_PowerLevel,
        RMC_SelectConfig_Band_MismatchedWithRadio,
        RMC_SelectConfig_Unable_To_Apply_From_APX6000_To_APX6000XE_And_Viceversa,
        RMC_SelectConfig_Unable_to_Apply_from_a_Motorcycle_radio,
        RMC_SelectConfig_Unable_to_Apply_from_non_APX_Lite_model_to_APX_Lite_model,
        RMC_SelectConfig_Unable_to_Apply_from_non_P25_Common_Air_radio_to_P25_Common_Air_radio,
        RMC_SelectConfig_Unable_to_Apply_from_Trunking,
        RMC_SelectConfig_Unable_to_Apply_from_Trunking_SmartZone,
        RMC_SelectConfig_Unable_to_Apply_due_to_G857_incompatibility,
        RMC_SelectConfig_Unable_to_Apply_from_a_model_3_5,
        RMC_SelectConfig_PCI_Compatibility_Error_Ultra_Low_Power_Capable,
        RMC_SelectConfig_PCI_Compatibility_Error_APX6000_P25_Radio,
        RMC_SelectConfig_PCI_Compatibility_Error_WWP_2_Knobs_Capable,
        RMC_SelectConfig_PCI_Compatibility_Error_Disable_Encryption,
        RMC_SelectConfig_PCI_Compatibility_Error_ID_Mari_Time_Radio_Software,
        RMC_SelectConfig_PCI_Compatibility_Error_Extended_UHF_R1_Capable,
        RMC_SelectConfig_PCI_Compatibility_Error_SoldierMAC_FCC_And_RTTE,

        RMC_IPProgramSystem_Required,

        Configuration_Must_Selected_Schedule_Job,

        RMC_Invalid_JobType_For_MNIS,
        RMC_NO_Changed_Features,

        #region ---SAC/TGSA---
        /// <summary>
        /// A region boundary does not restart numbering. SAC_RECORD_NOT_FOUND is 2401 and
        /// RMC_ControllerHostID_Missing is 2409.
        /// </summary>
        SAC_RECORD_NOT_FOUND,
        SAC_SITE_SELECTION_NOT_FOUND,
        SAC_SEL_SITE_NOT_FOUND,
        TGSA_RECORD_NOT_FOUND,
        TGSA_SITE_SELECTION_NOT_FOUND,
        TGSA_SEL_SITE_NOT_FOUND,
        RMC_DuplicateDeviceID_MNISMsg,
        RMC_SACTGSA_DEVICE_ID_DUPLICATE,
        RMC_ControllerHostID_Missing,
        #endregion

        #region--DMR3 Controller check  --
        /// <summary>
        /// Value 2410.
        /// </summary>
        DMR3Controller_Config_Generation_Not_Allowed,
        #endregion


        #region ---SAC/TGSA---
        /// <summary>
        /// Value 2411. This second SAC/TGSA region continues the same count.
        /// </summary>
        RMC_SAC_EmptyPSN_DUPLICATE,
        TGSA_RECORD_EXTEND_MAX_NUMBER,
        #endregion

        RMC_IPProgramSystem_ProductFamilyNoCapMaxSupport,
        RMC_IPProgramSystem_ProductFamilyNoLESupport,
        RMC_IPProgramSystem_ProductFamilyNoCMSSSupport,

        /// <summary>
        /// Value 2416.
        /// </summary>
        RMC_CopySetFrom_ConcurrentIssue,
        ASTRO_RMC_UpdateRadioData_NoAttachedASK,
        RMC_ScheduleJob_AppOptionMismatch_NonSpainFreq,
        RMC_ScheduleJob_AppOptionMismatch_NonKoreaAnalogChan,
        RMC_ImportCodeplug_Override_ModelNumber_Error,
        RMC_ImportConfiguration_Version_NOT_Support_Error,
        ASTRO_RMC_SAVECONFIGURATION_ERROR_ONGOINGJOB,
        RMC_ScheduleJob_AppOptionMismatch_SpainFreq,
        RMC_ImportConfiguration_FailUpgradeLegacyConfiguration,
        RMC_Import_SiSeries_FailedToReadXML,
        RMC_Import_SiSeries_InvalidXMLFormat,
        RMC_WhiteList_FailedToReadXML,
        RMC_WhiteList_InvalidXMLFormat,
        RMC_WhiteList_InvalidXMLAttribute,
        RMC_APNList_FailedToReadXML,
        RMC_APNList_InvalidXMLFormat,
        RMC_APNList_InvalidXMLAttribute,
        RMC_CANNOT_CONNECT_DPSERVICE,
        RMC_SimpleTouch_FailedToReadXML,
        RMC_SimpleTouch_InvalidXMLFormat,
        RMC_SimpleTouch_InvalidXMLAttribute,
        RMC_SimpleTouch_InvalidAppLink,
        RMC_SimpleTouch_ExceedMaxRows,
        RMC_Shortcut_ClassNameNotExist,
        RMC_Shortcut_PackageNameNotExist,
        RMC_ScheduleJob_UnsupportedModelForRRP,
        RMC_Radio_InCompatible_With_Configuration,
        RMC_Template_APPFeatureInfo_SpainFreq_Error,
        /// <summary>
        /// Astro radio in Post FW 8, job can only apply to FW and LP at the same time.
        /// </summary>
        RMC_ScheduleJob_NotSupportedOptionsForOTAPforAstroFwLp,
        RMC_AddSet_NoPreSharedKey,
        RMC_Fail_Space_NotEnough,
        RMC_OAuth_Login_Dialog_Cancelled,
        RMC_OAuth_Login_Error,
        #region SMA
        /// <summary>
        /// 2449 to 2451. The second SMA region below continues the same count at 2465.
        /// </summary>
        RMC_CFS_SMA_Multiple_License_Activation,
        RMC_CFS_SMA_Already_Pending_activation,
        RMC_CFS_SMA_Cannot_Activate_Older_License,
        #endregion
        /// <summary>
        /// Value 2452.
        /// </summary>
        DeviceLinkedCACertificateFilesNotExistOnServer,
        RMC_Authentication_Provider_Error,
        RMC_Certificate_Invalid_Format,
        RMC_Certificate_Invalid_Size,
        RMC_Certificate_Invalid_Chain,
        RMC_Certificate_Error_Importing,
        RMC_TTS_Convert_Error,
        DeviceLinkedTTSVoiceAnnouncementFilesNotExistOnServer,
        RMC_TTS_Error_Creating_Package,
        RMC_Schedule_Factory_Reset_For_Unprovisioned_Radio_Failed,
        RMC_Schedule_Read_For_Provisioned_Radio_Failed,
        Error_OTARID_Empty,
        Error_OTARID_Profiles_Inconsistent,
        #region SMA
        RMC_CFS_SMA_Invalid_License,
        RMC_CFS_SMA_Invalid_Notice,
        #endregion
        #region Connect to server

        /// <summary>
        /// RMC_FailedToConnectToServer is 2467 and RMC_Failed_To_Connect_To_Server is 2468. The
        /// names differ only in underscores, so Enum.Parse treats them as two members with two
        /// values.
        /// </summary>
        RMC_FailedToConnectToServer,
        RMC_Failed_To_Connect_To_Server,
        #endregion Connect to server

        #region ------ RMC error end ------
        #region RMC user agencies
        /// <summary>
        /// 2469 to 2471.
        /// </summary>
        RMC_User_Agencies_Retriever_Error,
        RMC_No_User_Agency,
        RMC_AgencyName_Lookup_Warning,
        #endregion RMC user agencies

        #region RMC tools launched
        /// <summary>
        /// Value 2472, the last RMC member. Values up to 3899 are unassigned here before
        /// SERVER_SQL_GENERIC.
        /// </summary>
        RMC_Unknown_User,
        #endregion RMC tools launched

        #endregion ------ RMC error end ------
        #endregion

        /*-------------------------server side error - 2x+(4xxxx)(common part)---------------------*/
        /// <summary>
        /// Generic SQL exception
        /// </summary>
        SERVER_SQL_GENERIC = 3900,
        /// <summary>
        /// DB concurrency exception for the same record update.
        /// </summary>
        SERVER_SQL_CONCURRENCY_ERROR,
        /// <summary>
        /// DB RPC deadlock.
        /// </summary>
        SERVER_SQL_DEADLOCK_ERROR,
        /// <summary>
        /// DB error not enough disk space
        /// </summary>
        SERVER_SQL_HAS_NO_DISK_SPACE,
        /*-------------------------server side error - 4x+(3-7)xxx(JOB)---------------------*/
        /// <summary>
        /// Job has been expired
        /// </summary>
        SERVER_JOB_EXPIRED = 4004,
        /// <summary>
        /// Job has been canceld
        /// </summary>
        SERVER_JOB_CANCELLED,
        /// <summary>
        /// Job status change is not allowed
        /// </summary>
        SERVER_JOB_STATUS_CHANGE_NOT_ALLOWED,
        /// <summary>
        /// Cancel job result is not allowed (which means cancellation cannot be honored)
        /// </summary>
        SERVER_JOB_STATUS_CANCEL_NOT_ALLOWED,
        /// <summary>
        /// Job not found error
        /// </summary>
        SERVER_JOB_NOT_FOUND,
        /// <summary>
        /// Job container not found
        /// </summary>
        SERVER_JOB_CONTAINER_NOT_FOUND,
        /// <summary>
        /// UTC time conversion
        /// </summary>
        SERVER_JOB_NOT_UTC_TIME,
        /// <summary>
        /// Schedule time not valid
        /// </summary>
        SERVER_JOB_SCHEDULE_TIME_INVALID,
        /// <summary>
        /// Job switch over not valid
        /// </summary>
        SERVER_JOB_INVALID_SWITCH_JOB,
        /// <summary>
        /// Client type in job not match with client imported this job
        /// </summary>
        SERVER_JOB_CLIENT_TYPE_NOT_MATCH,
        /// <summary>
        /// Job can only scheduled for pending radio
        /// </summary>
        SERVER_JOB_DEVICE_ALREADY_SCHEDULED_A_JOB,
        /*-------------------------server side error - 4x+(1-2)xxx(client)---------------------*/
        /// <summary>
        /// This client is not authenticated to perform the operation
        /// </summary>
        SERVER_CLIENT_NOT_ALLOWED_FOR_OPERATION = 4015,
        /// <summary>
        /// RM version not same between server and client
        /// </summary>
        SERVER_CLIENT_RM_VERSION_INCOMPATIBLE,
        /// <summary>
        /// CPS version not compatible with server
        /// </summary>
        SERVER_CLIENT_CPS_VERSION_INCOMPATIBLE,
        /*-------------------------server side error - 4x xxx(8XX)(session)---------------------*/
        /// <summary>
        /// session id not found
        /// </summary>
        SERVER_SESSIONID_NOT_FOUND = 4018,
        /// <summary>
        /// session id exists already on server
        /// </summary>
        SERVER_SESSIONID_ALREADY_EXIST,
        /*-------------------------server side error - 4x+(0)xxx(GROUP)---------------------*/
        /// <summary>
        /// Invalid group name
        /// </summary>
        SERVER_INVALID_GROUPNAME = 4020,
        /// <summary>
        /// Get group failed on server
        /// </summary>
        SERVER_GROUP_NOT_FOUND,
        /// <summary>
        /// Duplicated group name exists already
        /// </summary>
        SERVER_GROUP_ALREADY_EXIST,
        /// <summary>
        /// Group conatins device information
        /// </summary>
        SERVER_GROUP_CONTAIN_DEVICES,
        /// <summary>
        /// group not contains the device
        /// </summary>
        SERVER_GROUP_NOT_CONTAIN_DEVICE,
        /// <summary>
        /// Group already conatins the device, used when
        /// "move device" to check the target group has contained the device.
        /// </summary>
        SERVER_GROUP_ALREADY_CONTAIN_DEVICE,
        /*-------------------------server side error - 4x+(2-4)xxx(PACKAGE)---------------------*/
        /// <summary>
        /// file not found on server
        /// </summary>
        SERVER_RMFILE_NOT_FOUND = 4026,
        /// <summary>
        /// Invalid type in package type enum
        /// </summary>
        SERVER_PACKAGE_INVALID_PACKAGE_TYPE,
        /// <summary>
        /// Invalid pac type
        /// </summary>
        SERVER_PACKAGE_INVALID_PAC_TYPE,
        /// <summary>
        /// total length for files in a pacakge not same with package summary on server
        /// </summary>
        SERVER_PACKAGE_INVALID_PACKAGESUMMARY,
        /// <summary>
        /// Package already exists
        /// </summary>
        SERVER_PACKAGE_ALREADY_EXIST,
        /// <summary>
        /// Package not found
        /// </summary>
        SERVER_PACKAGE_NOT_FOUND,
        /// <summary>
        /// Package is referenced by others
        /// </summary>
        SERVER_PACKAGE_HAVE_REFERENCE,
        /// <summary>
        /// File name does not exist
        /// </summary>
        SERVER_ITEM_NOT_EXIST,
        /// <summary>
        /// File name already exists
        /// </summary>
        SERVER_ITEM_HAS_EXIST,
        /*-------------------------server side error - 4x+(5)xxx(DEVICE)---------------------*/
        /// <summary>
        /// Radio is in invalid status
        /// </summary>
        RADIO_IN_INVALID_STATUS = 4035,
        /// <summary>
        /// Radio has exists in this group
        /// </summary>
        RADIO_HAS_EXISTS,
        /// <summary>
        /// Radio exists in another group
        /// </summary>
        RADIO_EXISTS_IN_ANOTHERGROUP,
        /// <summary>
        /// Radio in Firmware Status
        /// </summary>
        SERVER_RADIO_IN_FW_STATUS,
        /// <summary>
        /// Can not find corresponding firmware package on server,use by single radio firmware update,Hardcode it by PCR Fw
        /// </summary>
        SERVER_NO_MATCH_PACKAGE,
        /// <summary>
        /// Can not modify radio attribute or delete radio when the radio have a running job
        /// </summary>
        SERVER_RADIO_HAS_RUNNING_JOB,
        /*-------------------------server side error - 59XX(plugin error)---------------------*/
        SERVER_PLUGIN_SERVICE_UNAVAILABLE = 5990,

        /*-------------------------server side error - 6xxx---------------------*/
        /*-------------------------server side error - 6x+(0)xxx(device)---------------------*/
        /// <summary>
        /// device not found on the server
        /// </summary>
        SERVER_DEVICE_NOT_FOUND = 6000,
        /// <summary>
        /// Device already exist
        /// </summary>
        SERVER_DEVICE_ALREADY_EXIST,
        /// <summary>
        /// Unknow request type
        /// </summary>
        SERVER_DEVICE_UNKNOWN_REQUEST_TYPE,
        /// <summary>
        /// Before discard codeplug, operator needs to cancel the job exists on server
        /// </summary>
        SERVER_DEVICE_CANCEL_JOB_BEFORE_DISCARD_CODEPLUG,
        /*-------------------------server side error - 6x+(3)xxx(codeplug)---------------------*/
        /// <summary>
        /// Code plug not found
        /// </summary>
        SERVER_CODEPLUG_NOT_FOUND = 6300,
        /// <summary>
        /// Loading template failure, no wired codeplug while upgrade
        /// </summary>
        SERVER_CODEPLUG_TEMPLATE_NULL,
        /// <summary>
        /// Value 6302, counted from SERVER_CODEPLUG_NOT_FOUND = 6300.
        /// </summary>
        SERVER_CODEPLUG_DISALLOW_UPDATE_CURRENTCODEPLUG,
        /// <summary>
        /// Template uuid is not equal template in codeplug
        /// </summary>
        SERVER_CODEPLUG_TEMPLATEUUID_TEMPLATE_MISMATCH,
        /// <summary>
        /// Radio system not found, metadata error
        /// </summary>
        SERVER_CODEPLUG_APX_RADIOSYSTEM_NOT_FOUND,
        /// <summary>
        /// Data profile not found , metadata error
        /// </summary>
        SERVER_CODEPLUG_APX_DATAPROFILE_NOT_FOUND,
        /// <summary>
        /// Codeplug can not be updated if job already in job queue
        /// </summary>
        SERVER_CODEPLUG_CANNOT_UPDATE_CODEPLUG_IF_JOB_EXIST,
        /// <summary>
        /// 6307 and 6308 for these two. The template block starts at 6600.
        /// </summary>
        SERVER_CODEPLUG_PCR_RADIOSYSTEM_NOT_FOUND,
        SERVER_CODEPLUG_PCR_DEVICECERT_NOT_FOUND,
        /*-------------------------server side error - 6x+(6)xxx(template)---------------------*/
        /// <summary>
        /// Template not found on server
        /// </summary>
        SERVER_TEMPLATE_NOT_FOUND = 6600,
        /// <summary>
        /// Duplicated templName on server for adding new template.
        /// </summary>
        SERVER_TEMPLATE_NAME_DUPLICATE,
        /// <summary>
        /// template being reference by somebody can not be removed
        /// </summary>
        SERVER_TEMPLATE_CANNOT_DELETE_REFERENCED_TEMPLATE,
        /// <summary>
        /// These follow SERVER_TEMPLATE_CANNOT_DELETE_REFERENCED_TEMPLATE (6602), so they take 6603
        /// and 6604. That puts them inside the 6600 run, although their names carry the
        /// SERVER_CODEPLUG_ prefix of the 6300 run. SERVER_TEMPLATE_LANGUAGE_SAME is 6605.
        /// </summary>
        SERVER_CODEPLUG_FIRMWAREUUID_ASTROFIRMWARE_MISMATCH,
        SERVER_CODEPLUG_FIRMWARECODEPLUGPAIRUUID_PCRFIRMWARECODEPLUGPAIR_MISMATCH,
        SERVER_TEMPLATE_LANGUAGE_SAME,
        /*-------------------------server side error - 6x+(8)xxx(matrix key)---------------------*/
        /// <summary>
        /// matrix key not found on server
        /// </summary>
        SERVER_MATRIX_KEY_NOT_FOUND = 6800,
        /// <summary>
        /// Values 6801 to 6810 for the matrix members down to SERVER_MATRIX_KEY_ALIAS_DUPLICATED.
        /// </summary>
        SERVER_MATRIX_PRIVACY_KEY_RANGE_INVALID,
        SERVER_MATRIX_OTAP_KEY_RANGE_INVALID,
        SERVER_MATRIX_RAS_KEY_RANGE_INVALID,
        SERVER_MATRIX_SYMMETRIC_KEY_RANGE_INVALID,
        SERVER_MATRIX_PRIVACY_KEY_ID_DUPLICATED,
        SERVER_MATRIX_OTAP_KEY_ID_DUPLICATED,
        SERVER_MATRIX_SYMMETRIC_KEY_ID_DUPLICATED,
        SERVER_MATRIX_KEY_CANNOT_BE_REMOVED,
        SERVER_MATRIX_RAS_KEY_ALIAS_NULL,
        SERVER_MATRIX_KEY_ALIAS_DUPLICATED,
        /*-------------------------server side error - 6x+(9)xxy(IP program system)---------------------*/
        /// <summary>
        /// IP program system not found on server
        /// </summary>
        SERVER_IP_PROGRAM_SYSTEM_NOT_FOUND = 6950,
        /// <summary>
        /// IP program system cannot be deleted since it be used by others.
        /// </summary>
        SERVER_IP_PROGRAM_SYSTEM_CANNOT_BE_REMOVED,
        /// <summary>
        /// IP program system alias name has duplicated.
        /// </summary>
        SERVER_IP_PROGRAM_SYSTEM_ALIAS_DUPLICATED,
        /*-------------------------server side error - 7x xxx---------------------*/
        /*-------------------------server side error - 7x+(0)xxx(common)---------------------*/
        /// <summary>
        /// file validation failed
        /// </summary>
        FILE_INTEGRITY_VALIDATION_FAILED = 7000,
        /*-------------------------server side error - 7x+(1)xxx(license)---------------------*/
        /// <summary>
        /// Radio License is up-to-date
        /// </summary>
        SERVER_RADIOLICENSE_UPDATE_TO_DATE = 7103,
        /// <summary>
        /// Radio license feature not found on server
        /// </summary>
        SERVER_RADIOLICENSE_FEATURE_NOT_FOUND,
        /// <summary>
        /// Failed to update license feature on server since the certain license feature status still pending on server
        /// </summary>
        SERVER_RADIOLICENSE_FEATURE_STATUS_WRONG,
        /// <summary>
        /// Operation not allowed because some license has been activated.
        /// </summary>
        SERVER_RADIOLICENSE_FEATURE_OPERATION_NOT_ALLOWED,

        /// <summary>
        /// Invalid license name for check out license.
        /// </summary>
        SERVER_RADIOLICENSE_FEATURE_INVALID_LICENSE_NAME,
        /*-------------------------server side error - 7x+(2)xxx(server manager)---------------------*/
        /// <summary>
        /// No license entry found for device capability
        /// </summary>
        SERVER_DEVICECAPABILITY_LICENSE_NOT_FOUND = 7200,
        /// <summary>
        /// Host ID already exists
        /// </summary>
        SERVER_DEVICECAPABILITY_HOST_ID_ALREADY_EXIST,
        /// <summary>
        /// Device (irrelevant) capability not found
        /// </summary>
        SERVER_DEVICECAPABILITY_ID_NOT_FOUND,
        /*-------------------------server side error - 7x+(3)xxx(operation)---------------------*/
        /// <summary>
        /// Failed to lock configuration for apply operation
        /// </summary>
        SERVER_APPLY_LOCK_FAILED = 7300,
        /// <summary>
        /// Configuration is in updating (job comes in)
        /// </summary>
        SERVER_CONFIGURATION_IS_UPDATING,
        /// <summary>
        /// Job container not found
        /// </summary>
        SERVER_BATCHJOBCONTAINER_NOT_FOUND = 7400,
        /// <summary>
        /// Batch job not found
        /// </summary>
        SERVER_BATCHJOB_NOT_FOUND,
        /*-------------------------server side error - 7x+(5)xxx(configuration)---------------------*/
        /// <summary>
        /// Configuration name duplicated
        /// </summary>
        SERVER_CONFIGURATION_NAME_DUPLICATE = 7500,
        /// <summary>
        /// Configuration should be refreshed since it is Oboslete
        /// </summary>
        SERVER_CONFIGURATION_CONCURRENCY_CONFLICT,
        /// <summary>
        /// Failed to sync configuration since a Configuration Read from Radio is not valid 
        /// </summary>
        SERVER_CONFIGURATION_SYNC_DATA_FAIL,
        /// <summary>
        /// Failed to load Configuration
        /// </summary>
        SERVER_CONFIGURATION_NOT_FOUND,
        /// <summary>
        /// Job server not available
        /// </summary>
        SERVER_JOB_SERVER_UNAVAILABLE,
        /*-------------------------server side error - 7x+(6)xxx(configuration set)---------------------*/
        /// <summary>
        /// Configuration Set name duplicated
        /// </summary>
        SERVER_CONFIGURATION_SET_NAME_DUPLICATE = 7505,
        /// <summary>
        /// Configuration set referred by other set cannot be deleted
        /// </summary>
        SERVER_CONFIGURATION_SET_REFERED_BY_OTHER_SET_CANNOT_BE_DELETED,
        /// <summary>
        /// Configuration set not found on server
        /// </summary>
        SERVER_CONFIGURATION_SET_NOT_FOUND,
        /// <summary>
        /// Imported failure
        /// </summary>
        SERVER_CONFIGURATION_IMPORT_FAILURE,
        /* 
         * Configuration is read only for write jobs, need a new configuration for write jobs.
         */
        SERVER_CONFIGURATION_IS_READONLY_FOR_WRITE_JOB,
        /*
         * Failt to apply a set to a configuration, should be version conflict.
         */
        SERVER_CONFIGURATION_CANNOT_APPLY_SET_TO_CONFIGURATION,
        /*
         * Select-Ref server target recordset cannot be found on server.
         */
        SERVER_CONFIGURATION_SELECT_REF_TARGET_CANNOT_BE_FOUND,
        /*--------Failed upgrade radio job as patch mismatch weak type --**/
        SERVER_MISMATCHED_RADIO_PAC,
        /*--------System tuning by loading template, recordset duplicated issue */
        SERVER_CONFIGURATION_HAS_DUPLICATED_RS_DATA,
        /// <summary>
        /// Value 7514, counted from SERVER_CONFIGURATION_SET_NAME_DUPLICATE = 7505. The run above
        /// it from 7500 ends at 7504, right before that explicit value, so nothing can be added
        /// there either.
        /// </summary>
        SERVER_CONFIGURATION_HAS_DUPLICATED_DP_DATA,

        //Not allow to delete job
        SERVER_NOT_ALLOW_TO_DELETE_JOB,
        /// <summary>
        /// Value 7516, after SERVER_NOT_ALLOW_TO_DELETE_JOB at 7515.
        /// </summary>
        SERVER_UPGRADE_LANGUAGE_ERROR,
        SERVER_CONFIGURATION_DATA_CHECKSUM_VALIDATE_ERROR,
        SERVER_NOT_ALLOW_TO_APPLY_MVO_TO_RADIO_HAS_ONGOING_JOB,
        SERVER_Discard_Modified_Configuration_Failed,
        /// <summary>
        /// Value 7520.
        /// </summary>
        SERVER_CnvRS_Exceed_RadioMax,
        SERVER_ASTRO25TrunkingSystem_Exceed_RadioMax,
        SERVER_CommonTypeIITrunkingSystem_Exceed_RadioMax,
        SERVER_TrunkingSystemPool_Exceed_RadioMax,
        SERVER_DataProfile_Exceed_RadioMax,

        /// <summary>
        /// Value 7525.
        /// </summary>
        SERVER_VIOLATION_OF_DB_UNIQUE_KEY_CONSTRAINT,

        SERVER_SCHEDULE_RESTORE_JOB_FAIL_DUE_TO_LP_NO_FILE,
        SERVER_SCHEDULE_RESTORE_JOB_FAIL_DUE_TO_VA_NO_FILE,

        SERVER_CONFIGURATION_CANNOT_BE_DELETED,

        SERVER_SCHEDULE_RESTORE_JOB_LIMIT_FOR_ASTRO_LP,
        SERVER_NOT_ALLOW_UPDATE_CODEPLUG_VERSION_DUE_TO_FW_CHANGE,

        SERVER_RADIO_ALREADY_EXIST_IN_ANOTHER_MODE,

        SERVER_NOT_SUPPORT_WORK_MODE,
        SERVER_FAILED_CREATE_RADIO_SUMMARY,
        SERVER_SCHEDULE_RESTORE_JOB_FAIL_DUE_TO_TTS_NO_FILE,

        SERVER_CONFIGURATION_RADIO_IS_OUT_OF_SYNC,

        /// <summary>
        /// Value 7536.
        /// </summary>
        SERVER_SQL_SERVER_OPERATION_TIME_OUT,
        SERVER_WIN32_EXCEPTION,
        SERVER_SQL_SERVER_WAIT_CONNECTION_POOL_TIME_OUT,


        /// <summary>
        /// Value 7539, and SERVER_DATA_MINING_QUERYSUMMARY_NOT_FOUND is fixed at 7540 right after
        /// it. Suppose a member is added without an initializer anywhere between
        /// SERVER_CONFIGURATION_SET_NAME_DUPLICATE (7505) and here. This member would then move
        /// onto 7540, and two members would share that value.
        /// </summary>
        SERVER_INVALID_OPERATION,
        /*-------------------------server side error - 75+(4)xxx(Data Mining)---------------------*/
        /// <summary>
        /// query not found on server
        /// </summary>
        SERVER_DATA_MINING_QUERYSUMMARY_NOT_FOUND = 7540,
        /// <summary>
        /// query is not empty, group has queries in it, can't operate group directly
        /// </summary>
        SERVER_DATA_MINING_GROUP_CONTAINS_QUERIES,
        /// <summary>
        /// query name is duplicate in same level as a new query
        /// </summary>
        SERVER_DATA_MINING_QUERY_NAME_DUPLICATE,

        /// <summary>
        /// referred sac site sel object cannot be deleted
        /// </summary>
        SERVER_SACSITESELECTION_REFERED_BY_OHTER_SAC_CANNOT_BE_DELETE = 7550,
        /// <summary>
        /// referred tgsa site sel object cannot be deleted
        /// </summary>
        SERVER_TGSASITESELECTION_REFERED_BY_OHTER_TGSA_CANNOT_BE_DELETE,
        /*-------------------------server side error - 76+(0-2)xxx(Discovery Service)---------------------*/
        /// <summary>
        /// AUTOUPDATE.XML not found on SVN
        /// </summary>
        SERVER_DISCVRY_SRVCE_AUTOUPDATE_XML_NOT_FOUND = 7600,
        /// <summary>
        /// Install package for specific component not found on SVN
        /// </summary>
        SERVER_DISCVRY_SRVCE_INSTALL_PCKGE_NOT_FOUND,
        /// <summary>
        /// Specific component NOT supported
        /// </summary>
        SERVER_DISCVRY_SRVCE_UNSUPPORTED_COMPONENT,
        /// <summary>
        /// Specific AccessLevel is NOT correct
        /// </summary>
        SERVER_DISCVRY_SRVCE_ASK_ACCESSLEVEL_ERROR,
        /// <summary>
        /// Specific keytype is unsupported
        /// </summary>
        SERVER_DISCVRY_SRVCE_ASK_UNSUPPORTED_KEYTYPE,
        /// <summary>
        /// Can't find specific user when upload ASK
        /// </summary>
        SERVER_DISCVRY_SRVCE_ASK_USER_NOT_FOUND,
        /// <summary>
        /// User is anonymous user while uploading ASK
        /// </summary>
        SERVER_DISCVRY_SRVCE_ASK_ANONYMOUS_USER,
        /// <summary>
        /// client type is not valid : ASK uploading is only supported in RM
        /// </summary>
        SERVER_DISCVRY_SRVCE_ASK_UNSUPPORTED_CLIENT_TYPE,
        /// <summary>
        /// specific user in specific role is unable to upload ASK
        /// </summary>
        SERVER_DISCVRY_SRVCE_ASK_NO_PERMISSION_UPLOAD,
        /// <summary>
        /// same ASK is already assigned to specific user when the system is trying to upload ASK
        /// </summary>
        SERVER_DISCVRY_SRVCE_ASK_KEY_ALREADY_EXISTED,
        /// <summary>
        /// The system is trying to import an ASK which is already assigned to another user
        /// </summary>
        SERVER_DISCVRY_SRVCE_ASK_KEY_ALREADY_ASSIGNED_TO_USER,
        /// <summary>
        /// ASK already uploaded by anther user
        /// </summary>
        SERVER_DISCVRY_SRVCE_ASK_KEY_ALREADY_UPLOADED_BY_ANOTHER_USER,
        /// <summary>
        /// Value 7612.
        /// </summary>
        SERVER_DISCVRY_SRVCE_ASK_KEY_INVALID_HARDWARE_KEY,
        /// <summary>
        /// Value 7613. The RMAPI codes below restart at 8000.
        /// </summary>
        SERVER_DB_SIZE_CRITICAL_LEVEL,
        /// <summary>
        /// 8000 to 8003 for the four RMAPI members.
        /// </summary>
        SERVER_RMAPI_BAD_REQUEST_GENERIC = 8000,
        SERVER_RMAPI_BAD_REQUEST_INVALID_OPERATION,
        SERVER_RMAPI_BAD_REQUEST_UNSUPPORTED_OPERATION,
        SERVER_RMAPI_BAD_REQUEST_ARGUMENT_EXCEPTION,

        #region -------------Update Proxy -------------
        /// <summary>
        /// Thirty-one members from here, 10000 to 10030. The GDS members below continue at 10031.
        /// </summary>
        ProxyUnknownException = 10000,
        ProxyValidationFailed,
        ProxyValidationSerialNumberFailed,
        ProxyValidationModelNumberFailed,
        ProxyValidationRegionFailed,
        ProxyReadDeviceFailed,
        ProxyReadExtendInfoFailed,
        ProxyWriteDeviceFailed,
        ProxySwitchoverFailed,
        ProxyRegisterRadioFailed,
        ProxyCantConnect2Server,
        ProxyCantUpdateStatus2Server,
        ProxyDownloadPackagesFailed,
        ProxyDecryptPackagesFailed,
        ProxyFailed2EnableCFSFeatures,
        ProxyFailed2JobHasBeenCanceled,
        ProxyUnsupporttedPac,
        ProxyDeviceNotFound,
        ProxyResetDeviceTimeout,
        ProxyResetDeviceException,
        ProxyValidationFlashSizeMismatch,
        ProxyValidationDigitalFWMismatch,
        ProxyValidationDTPFwMismatch,
        ProxyPartialEnabledCFSFeatures,
        ProxyFailedtoUpdateProgrammingStatus,
        ProxyOTAPRadioNotPresent,
        ProxyJobIsLockedByOtherDP,
        ProxyValidationDevConfigVerLowerThanSupportedVer,
        ProxyValidationDevConfigVerLowerThanSupportedVerInFirmware,
        ProxyValidationNewDevConfigVerLowerThanSupportedVerInFirmware,
        /// <summary>
        /// Value 10030.
        /// </summary>
        ProxyFRUUnresponsiveUpgradeTimeout,

        /* Start Gds Error Code Section */

        /// <summary>
        /// Unable to process GDS messages
        /// </summary>
        ProxyUnableToProcessGDSRequests,

        /// <summary>
        /// GDG did not respond to FWDL request
        /// </summary>
        GdgDidNotRespondToFwdlRequest,

        /// <summary>
        /// Failed while processing messages by GDG
        /// </summary>
        Gdg_ProcessingError,

        /// <summary>
        /// Failed to Create job using PM Web Service API's
        /// </summary>
        ProxyFailToCreateGdsJob,

        /// <summary>
        /// Failed to ge Progress Status of device using PM Web Service API's
        /// </summary>
        ProxyFailToGetDeviceProgressStatus,

        /// <summary>
        /// Failed to start job using PM Web Service API's
        /// </summary>
        ProxyFailToStartGdsJob,

        /// <summary>
        /// Failed to restart job using PM Web Service API's
        /// </summary>
        ProxyFailedToRestartGdsJob,

        /// <summary>
        /// Failed to Reserve Talkgroup using PM Web Service API's
        /// </summary>
        ProxyFailedToGetTalkgroupFromPM,

        /// <summary>
        /// Failed to add radio to job as no talkgroup is available in the pool
        /// </summary>
        ProxyFailedToAddRadioToGdsJobNoAvailableTG,

        /// <summary>
        /// Failed to update server with Talkgroup using PM Web Service API's
        /// </summary>
        ProxyFailedToUpdateServerWithTalkgroupID,

        /// <summary>
        /// Failed to Associate Radio Identifier with pool talk group ID with PM Service API's
        /// </summary>
        ProxyFailedToAssociateRadioWithTalkgroupIDInPM,

        /// <summary>
        /// FWDL update was rejected by radio user
        /// </summary>
        ProxyFailedFwdlUpdateRejectedByRadioUser,

        /// <summary>
        /// Presence notifier not present
        /// </summary>
        ProxyPresenceNotifierNotPresent,

        /// <summary>
        /// Failed to load Presence channel Metadata
        /// </summary>
        ProxyFailedPreUpgradePreparation,

        /// <summary>
        /// Failed to setup radio for GDS Presence Notifications
        /// </summary>
        ProxyFailedToSetupRadioForPresenceNotifications,

        /// <summary>
        /// Failed to create Application Group for Presence channel
        /// </summary>
        ProxyFailedToCreateApplicationGroupForPresenceNotifications,

        /// <summary>
        /// Failed to move a running OTAP DP job to Pending
        /// </summary>
        ProxyFailedToMoveRunningOtapDpJobToPending,

        /// <summary>
        /// Value 10048. WiFiJob_ProxyValidationSerialNumberFailed, after #endregion, still counts
        /// on from here and takes 10049.
        /// </summary>
        ProxyFailedToConnectToIMW,
        #endregion ------ Updated Proxy ------

        /// <summary>
        /// Validation of serial number failed for Wi-Fi job
        /// </summary>
        WiFiJob_ProxyValidationSerialNumberFailed,

        #region --------------------Offline Programming Proxy Error Code---------------------
        /// <summary>
        /// Unknown exception of gui item level
        /// </summary>
        GuiItemUnknowException = 19000,
        /// <summary>
        /// 19001 and 19002 for this line and the next.
        /// </summary>
        GuiItemUpdateException,
        OffP_CannotConnectToDP,
        #endregion ------------------

        #region --------------------Cruncher layer Error Code--------------------
        ///<summary>
        ///Unknown exception
        ///</summary>
        CruncherUnknownException = 20000,
        /// <summary>
        /// WorkObject Created failed
        /// </summary>
        CruncherWorkObjectCreatedFailed,
        /// <summary>
        /// CPS was deleted
        /// </summary>
        CruncherCpsWasDeleted,
        /// <summary>
        /// Folder was deleted
        /// </summary>
        CruncherFolderWasDeleted,
        /// <summary>
        /// cps crash
        /// </summary>
        CruncherCpsCrashed,
        /// <summary>
        /// Codeplug Was Created
        /// </summary>
        CruncherCodeplugWasDeleted,
        /// <summary>
        /// Get slice generate from CP.dat failed
        /// </summary>
        CruncherCpDatCantGet,
        /// <summary>
        /// CPS generate Cp.dat
        /// </summary>
        CruncherCpsGenerateCpFailed,
        /// <summary>
        /// Possibly, cps crashed
        /// </summary>
        CruncherFailedtoParseCPSResult,
        //Download Job
        /// <summary>
        /// Tryed to connect server failed;
        /// </summary>
        CruncherCantConnect2Server,
        /// <summary>
        /// it seems job error or it is a bug
        /// </summary>
        CruncherDownloadedJobInvalid,
        /// <summary>
        /// decryption/encryption/decompress so on..
        /// </summary>
        CruncherFailedtoProcessPackage,
        /// <summary>
        /// Cruncher failed to serialize data
        /// </summary>
        CruncherFailedtoSerializeData,
        /// <summary>
        /// Cruncher failed to get firmware package 
        /// </summary>
        CruncherFailedtoGetInternalUpgradePackage,
        /// <summary>
        /// Unsupported Export Type
        /// </summary>
        CruncherInternalUpgradePackageIsNotSupported,

        /// <summary>
        /// Job type is not supported
        /// </summary>
        CruncherJobNotSupported,

        /// <summary>
        /// Deserialize data failed
        /// </summary>
        CruncherDataDeserializeFailed,


        /// <summary>
        /// 20017 and 20018 for this pair, continuing the Cruncher count from 20000.
        /// </summary>
        CruncherCMDCPSOutOfMemory,
        CruncherDownloadJobOutOfMemory,

        #endregion --------------------Cruncher layer Error Code--------------------

        #region --------------------Astro Cruncher Error Code--------------------
        /// <summary>
        /// 22000 is the base of this run, and its name marks success rather than a failure. The
        /// failure members run 22001 to 22022.
        /// </summary>
        AstroCruncherSuccessful = 22000,
        AstroCruncherGenericError,
        AstroCruncherInputfileNotExisted,
        AstroCruncherInputfileError,
        AstroCruncherIncorrectArgument,
        AstroCruncherWriteFail,
        AstroCruncherReadFail,
        AstroCruncherUpgradeFail,
        AstroCruncherReadPopulationFails,
        AstroCruncherReadPbaFileFail,
        AstroCruncherWriteApplyFails,
        AstroCruncherJobParseFails,
        AstroCruncherOpenTemplateFails,
        AstroCruncherPasswordValidationFails,
        /// <summary>
        /// Value 22014. Communication_PasswordValidationFails (554),
        /// AstroCruncherPasswordValidationFails (22013) and
        /// CMDCPS_CRUNCHER_PASSWORD_VALIDATION_FAILS (24029) are separate members with their own
        /// values.
        /// </summary>
        PasswordValidationFails,
        AstroCruncherPasswordValidationFailsRemainingAttempt,
        AstroCruncherPasswordValidationFailsRadioLocked,
        AstroCruncherImportFail,
        AstroCruncherImportFileCouldNotBeOpened,
        /// <summary>
        /// Values 22019 and 22020. Despite the CMDCPS_ prefix, these two take their numbers from
        /// the Astro cruncher run that starts at 22000, not from the CMDCPS run at 24000.
        /// </summary>
        CMDCPS_CRUNCHER_RADIO_INHIBITED,
        CMDCPS_CRUNCHER_RADIO_KILLED,
        AstroCruncherRadioBeingReadIsINHIBITED,
        /// <summary>
        /// Value 22022. The next explicit value is 24000.
        /// </summary>
        AstroCruncherRadioBeingReadIsKilled,
        #endregion --------------------Cruncher layer Error Code--------------------

        #region --------------------CMDCPS Error Code--------------------
        /// <summary>
        /// Eight members, 24000 to 24007. Blank lines inside the block skip no values, so
        /// CMDCPS_ERROR_CLONE is 24008.
        /// </summary>
        CMDCPS_UNKNOWN_ERROR = 24000,
        CMDCPS_INVALID_ARGUMENTS,
        CMDCPS_INVALID_PBAFILE,
        CMDCPS_TEMPLATE_INVALID,
        CMDCPS_CANNOT_READ_PBA,
        CMDCPS_CANNOT_GET_FIELD_VALUE,
        CMDCPS_CANNOT_SET_FIELD_VALUE,
        CMDCPS_CANNOT_READ_ARCHIVE,

        CMDCPS_ERROR_CLONE,
        CMDCPS_CANNOT_GEN_WRITEVALID_FILED,
        CMDCPS_ERROR_DIFFERENTIAL_WRITE,
        CMDCPS_CONVERT_WRTIE_TO_FULL_PBA_FAILED,
        CMDCPS_DECODE_PBA_FAILED,
        CMDCPS_ENCODE_PBA_FAILED,

        CMDCPS_CLONE_FAILED,
        CMDCPS_READ_ARCHIVE_FAILED,
        CMDCPS_READ_PBA_FAILED,
        CMDCPS_SAVE_ARCHIVE_FAILED,
        CMDCPS_POPULATE_COLUMNS_FAILED,

        CMDCPS_INVALID_ENHPRVCY_KEYVALUE,
        CMDCPS_ERROR_UNSUPPORTEDMODEL,
        CMDCPS_INVALID_OTAP_VALUE,
        CMDCPS_ERROR_UPDATE_TEMPLATE_NO_FEATURES,
        CMDCPS_ERROR_UPDATE_TEMPLATE_FEATURES,
        CMDCPS_ERROR_INVALID_UPGRADE_FEATURE,
        CMDCPS_ERROR_INVALID_LICENCES,
        CMDCPS_GENERATE_FEATURE_DATA_FAILED,
        CMDCPS_UPDATE_PBA_FEATURE_FAILED,
        CMDCPS_RADIO_NEED_UPGRADE,
        /// <summary>
        /// Value 24029.
        /// </summary>
        CMDCPS_CRUNCHER_PASSWORD_VALIDATION_FAILS,

        CMDCPS_CRUNCHER_IMPORT_FAILED_INVALID_REGION,
        CMDCPS_CRUNCHER_READ_FAILED_CAPMAX_NOT_SUPPORTED,
        CMDCPS_CRUNCHER_OPERATION_FAILED_CPS_NOT_FOUND,

        CMDCPS_CRUNCHER_UPGRADE_FAILED,
        CMDCPS_CRUNCHER_UPGRADE_FAILED_INVALID_REGION,
        CMDCPS_CRUNCHER_UPGRADE_FAILED_NO_AVAILABLE_PACKAGE,
        /// <summary>
        /// Value 24036, inside the CMDCPS run despite its plain name.
        /// </summary>
        INVALID_REGIONID,
        CMDCPS_CRUNCHER_IMPORT_ARCHIVE_CONFIGMODE_FAILED,
        /// <summary>
        /// Value 24038, the last CMDCPS member.
        /// </summary>
        CMDCPS_CRUNCHER_UPGRADE_FAILED_INVALID_TUNING_VERSION,
        #endregion --------------------CMDCPS Error Code--------------------
        /// <summary>
        /// SELRINIA Licensing Api Server Error Code.
        /// </summary>

        #region --------------------SELRINIA Licensing Error Code--------------------

        #region ---------------------lm_ts error code------------------------
        /// Transaction Storage Base Error
        SELRINIA_LM_TS_BASE_ERROR = 26000,
        /// invalid parameter
        SELRINIA_LM_TS_BADPARAM = SELRINIA_LM_TS_BASE_ERROR + 1,
        /// Cant allocate Memory
        SELRINIA_LM_TS_CANTMALLOC = SELRINIA_LM_TS_BASE_ERROR + 2,
        /// File Open error
        SELRINIA_LM_TS_OPEN_ERROR = SELRINIA_LM_TS_BASE_ERROR + 3,
        /// File Close Error
        SELRINIA_LM_TS_CLOSE_ERROR = SELRINIA_LM_TS_BASE_ERROR + 4,
        /// Initialization
        SELRINIA_LM_TS_INIT = SELRINIA_LM_TS_BASE_ERROR + 5,
        /// Activation Generation Request 
        SELRINIA_LM_TS_ACT_GEN_REQ = SELRINIA_LM_TS_BASE_ERROR + 6,
        /// Return Generation Request
        SELRINIA_LM_TS_RETURN_GEN_REQ = SELRINIA_LM_TS_BASE_ERROR + 7,
        /// Repair Generation Request
        SELRINIA_LM_TS_REPAIR_GEN_REQ = SELRINIA_LM_TS_BASE_ERROR + 8,
        /// Reserved
        SELRINIA_LM_TS_RESERVED_9 = SELRINIA_LM_TS_BASE_ERROR + 9,
        /// Delete
        SELRINIA_LM_TS_DELETE = SELRINIA_LM_TS_BASE_ERROR + 10,
        /// Not found
        SELRINIA_LM_TS_CANT_FIND = SELRINIA_LM_TS_BASE_ERROR + 11,
        /// Internal Error
        SELRINIA_LM_TS_INTERNAL_ERROR = SELRINIA_LM_TS_BASE_ERROR + 12,
        /// Reserved
        SELRINIA_LM_TS_RESERVED_13 = SELRINIA_LM_TS_BASE_ERROR + 13,
        /// Invalid index
        SELRINIA_LM_TS_INVALID_INDEX = SELRINIA_LM_TS_BASE_ERROR + 14,
        /// Reserved
        SELRINIA_LM_TS_RESERVED_15 = SELRINIA_LM_TS_BASE_ERROR + 15,
        /// No ASR found
        SELRINIA_LM_TS_NO_ASR_FOUND = SELRINIA_LM_TS_BASE_ERROR + 16,
        /// Updating
        SELRINIA_LM_TS_UPDATING_TS = SELRINIA_LM_TS_BASE_ERROR + 17,
        /// Send/Recv from Server
        SELRINIA_LM_TS_SEND_RECEIVE = SELRINIA_LM_TS_BASE_ERROR + 18,
        /// process response
        SELRINIA_LM_TS_PROCESS_RESP = SELRINIA_LM_TS_BASE_ERROR + 19,
        /// unknown response
        SELRINIA_LM_TS_UNKNOWN_RESP = SELRINIA_LM_TS_BASE_ERROR + 20,
        /// ASR load once
        SELRINIA_LM_TS_ASR_LOAD_ONCE = SELRINIA_LM_TS_BASE_ERROR + 21,
        /// reserved for future use
        SELRINIA_LM_TS_RESERVED_22 = SELRINIA_LM_TS_BASE_ERROR + 22,
        /// Short Code Ack Pending
        SELRINIA_LM_TS_SHORT_CODE_PENDING = SELRINIA_LM_TS_BASE_ERROR + 23,
        /// Short code - ack
        SELRINIA_LM_TS_SHORT_CODE_ACT_CREATE = SELRINIA_LM_TS_BASE_ERROR + 24,
        /// Short code - ack
        SELRINIA_LM_TS_SHORT_CODE_REPAIR_CREATE = SELRINIA_LM_TS_BASE_ERROR + 25,
        /// Short code - ack
        SELRINIA_LM_TS_SHORT_CODE_RETURN_CREATE = SELRINIA_LM_TS_BASE_ERROR + 26,
        /// Short code - Cancel
        SELRINIA_LM_TS_SHORT_CODE_CANCEL = SELRINIA_LM_TS_BASE_ERROR + 27,
        /// Short code - Process
        SELRINIA_LM_TS_SHORT_CODE_PROCESS = SELRINIA_LM_TS_BASE_ERROR + 28,
        /// Short code - Unsupported (by Server)
        SELRINIA_LM_TS_SHORT_CODE_UNSUPPORTED = SELRINIA_LM_TS_BASE_ERROR + 29,
        /// no lm data loaded
        SELRINIA_LM_TS_LOAD = SELRINIA_LM_TS_BASE_ERROR + 30,
        /// fixed rump disabled, or limited
        SELRINIA_LM_TS_FR_DISABLE = SELRINIA_LM_TS_BASE_ERROR + 31,
        /// timedout
        SELRINIA_LM_TS_TIMEDOUT = SELRINIA_LM_TS_BASE_ERROR + 32,
        /// insufficient resource
        SELRINIA_LM_TS_INSUFFICIENT_RESOURCE = SELRINIA_LM_TS_BASE_ERROR + 33,
        /// invalid request type
        SELRINIA_LM_TS_INVALID_REQUEST_TYPE = SELRINIA_LM_TS_BASE_ERROR + 34,
        /// invalid request type
        SELRINIA_LM_TS_NO_MATCHING_FULFILLMENT = SELRINIA_LM_TS_BASE_ERROR + 35,
        /// invalid request type
        SELRINIA_LM_TS_INVALID_REQUEST = SELRINIA_LM_TS_BASE_ERROR + 36,
        /// return out of transaction boundaries
        SELRINIA_LM_TS_RETURN_OUT_OF_CHAIN = SELRINIA_LM_TS_BASE_ERROR + 37,
        /// max. count exceeded
        SELRINIA_LM_TS_MAX_COUNT_EXCEEDED = SELRINIA_LM_TS_BASE_ERROR + 38,
        /// insufficient repair count
        SELRINIA_LM_TS_INSUFFICIENT_REPAIR_COUNT = SELRINIA_LM_TS_BASE_ERROR + 39,
        /// operation
        SELRINIA_LM_TS_OPERATIONS = SELRINIA_LM_TS_BASE_ERROR + 40,
        /// connection failed for other than licensing reasons
        SELRINIA_LM_TS_CONNECTION_FAILED = SELRINIA_LM_TS_BASE_ERROR + 41,
        /// connection failed for other than licensing reasons
        SELRINIA_LM_TS_SSL_ERROR = SELRINIA_LM_TS_BASE_ERROR + 42,
        /// Return Incomplete
        SELRINIA_LM_TS_RETURN_INCOMPLETE = SELRINIA_LM_TS_BASE_ERROR + 43,
        /// Local Repair
        SELRINIA_LM_TS_LOCAL_REPAIR = SELRINIA_LM_TS_BASE_ERROR + 44,
        /// request not supported on current request version
        SELRINIA_LM_TS_UNSUPPORTED_REQUEST_VERSION = SELRINIA_LM_TS_BASE_ERROR + 45,
        /// request not supported by server
        SELRINIA_LM_TS_UNSUPPORTED = SELRINIA_LM_TS_BASE_ERROR + 46,
        /// section missing
        SELRINIA_LM_TS_CONFIGURATION = SELRINIA_LM_TS_BASE_ERROR + 47,
        /// no products defined
        SELRINIA_LM_TS_NO_PRODUCT_SET = SELRINIA_LM_TS_BASE_ERROR + 48,
        #endregion

        #region ---------------- SELRINIA SELRINIALicensing.cpp error----------------
        /// <summary>
        /// Chained to SELRINIA_LM_TS_NO_PRODUCT_SET (26048), so this is 26049. The members after it
        /// count on to SELRINIA_SERVER_TIMEOUT at 26070. Changing SELRINIA_LM_TS_BASE_ERROR moves
        /// both this block and the lm_ts block above it.
        /// </summary>
        SELRINIA_INTERNERROR_FAILED_CREATE_LICSPEC = SELRINIA_LM_TS_NO_PRODUCT_SET + 1,
        SELRINIA_INTERNERROR_FAILED_POPULATE_TS,
        SELRINIA_INTERNERROR_INVALID_INDEX,
        SELRINIA_INTERNERROR_NO_CALLBACK_HANDLER,
        SELRINIA_FULFILLMENTS_QUERY_FAILED,
        SELRINIA_NO_LICENSES_LEFT,
        SELRINIA_EID_ALREADY_REGISTERED_TO_SERIAL_NUM,
        SELRINIA_SERVER_FAIL_RESPONSE,
        SELRINIA_ENTITLEMENTS_QUERY_FAILED,
        SELRINIA_RM_MAXLIMIT_NOLICENSE,
        SELRINIA_RM_MAXLIMIT_LICENSE,
        SELRINIA_RM_NO_WEB_REQUEST_DATA_SUPPLIED,
        SELRINIA_RM_ERROR_RESPSONSE_RECEIVED_FROM_SERVER,
        SELRINIA_RM_NO_FEATURE_ON_SERVER,
        SELRINIA_RM_INVALID_SERVER_ADDRESS,
        SELRINIA_HAS_REGISTER_IN_TS,
        SELRINIA_FAILED_GET_FEATURE,
        SELRINIA_FAILED_GET_LICENSE,
        SELRINIA_FAILED_CONNECT,
        SELRINIA_FAILED_REGISTER,
        SELRINIA_FAILED_RETURN,
        /// <summary>
        /// Value 26070. The next explicit value is 28000.
        /// </summary>
        SELRINIA_SERVER_TIMEOUT,

        #endregion

        #region ---------------- Floating Error ----------------#
        // This error is for all the FNE Error code.
        // The below error codes are same as FlexID9 error code defenition.

        FNE_FLXERR_BAD_PARAM = 28000,
        /// <summary>
        /// Each FNE_FLXERR_ value is 28000 plus the member's place in the list. BAD_PARAM is 28000,
        /// this line is 28001, and FNE_FLXERR_BAD_TOLERANCE_SPECIFIER_RATIO is 28071. The heading
        /// says these follow the library's own codes. Inserting, removing or reordering any line
        /// here shifts every later code, including the user defined FNE_FAILED_ members.
        /// </summary>
        FNE_FLXERR_BUFFER_SIZE_INSUFFICIENT,
        FNE_FLXERR_CALLOUT_ERROR_DATA_MISSING,
        FNE_FLXERR_DATA_CORRUPTED,
        FNE_FLXERR_DATA_EXCEEDS_MAX_SIZE,
        FNE_FLXERR_DATA_INSUFFICIENT,
        FNE_FLXERR_DATE_INVALID,
        FNE_FLXERR_DICTIONARY_READ_ONLY,
        FNE_FLXERR_FEATURE_EXPIRED,
        FNE_FLXERR_FEATURE_HOST_ID_MISMATCH,
        FNE_FLXERR_FEATURE_NOT_FOUND,
        FNE_FLXERR_FEATURE_NOT_STARTED,
        FNE_FLXERR_FEATURE_VENDOR_NAME_INVALID,
        FNE_FLXERR_FEATURE_VERSION_NOT_FOUND,
        FNE_FLXERR_HOST_ID_UNSUPPORTED,
        FNE_FLXERR_IDENTITY_UNSUPPORTED_VERSION,
        FNE_FLXERR_ITEM_ALREADY_EXISTS,
        FNE_FLXERR_ITEM_NOT_FOUND,
        FNE_FLXERR_ITEM_TYPE_MISMATCH,
        FNE_FLXERR_INDEX_OUT_OF_BOUND,
        FNE_FLXERR_KEY_ALREADY_EXISTS,
        FNE_FLXERR_KEY_NOT_FOUND,
        FNE_FLXERR_LICENSE_NOT_FOUND,
        FNE_FLXERR_LICENSE_SOURCE_TYPE_INVALID,
        FNE_FLXERR_PRODUCT_TYPE_INVALID,
        FNE_FLXERR_RESPONSE_EXPIRED,
        FNE_FLXERR_RESPONSE_HOST_ID_MISMATCH,
        FNE_FLXERR_RESPONSE_SERVER_ERROR,
        FNE_FLXERR_RESPONSE_STALE,
        FNE_FLXERR_SIGNATURE_INVALID,
        FNE_FLXERR_SIGNATURE_TYPE_MISMATCH,
        FNE_FLXERR_TRIAL_ALREADY_LOADED,
        FNE_FLXERR_TRIAL_EXPIRED,
        FNE_FLXERR_TRIAL_INVALID_ID,
        FNE_FLXERR_TS_ANCHOR_BREAK,
        FNE_FLXERR_TS_BINDING_BREAK,
        FNE_FLXERR_TS_CORRUPTED,
        FNE_FLXERR_TS_INCONSISTENT_DATA,
        FNE_FLXERR_TS_UNSUPPORTED_VERSION,
        FNE_FLXERR_STORAGE_CLASS_INCOMPLETE,
        FNE_FLXERR_VENDOR_KEYS_EXPIRED,
        FNE_FLXERR_VENDOR_KEYS_INVALID,
        FNE_FLXERR_VENDOR_KEYS_NOT_ENABLED,
        FNE_FLXERR_IDENTITY_MISMATCH,
        FNE_FLXERR_WINDBACK_DETECTED,
        FNE_FLXERR_WINDBACK_NOT_ENABLED,
        FNE_FLXERR_DATA_UNSUPPORTED_VERSION,
        FNE_FLXERR_FEATURE_INSUFFICIENT_COUNT,
        FNE_FLXERR_OBJECT_READ_ONLY,
        FNE_FLXERR_VERSION_STRING_INVALID,
        FNE_FLXERR_KEY_REVISION_UNAVAILABLE,
        FNE_FLXERR_FEATURE_SERVER_HOST_ID_MISMATCH,
        FNE_FLXERR_NO_SERVER_DATA_FOUND,
        FNE_FLXERR_NO_SERVER_UPDATE_NEEDED,
        FNE_FLXERR_FEATURE_SERVER_NODE_LOCKED,
        FNE_FLXERR_FEATURE_SERVER_DUPLICATE,
        FNE_FLXERR_INPUT_TYPE_MISMATCH,
        FNE_FLXERR_NO_SERVER_RESPONDED,
        FNE_FLXERR_NO_NEW_SERVER_RESPONDED,
        FNE_FLXERR_CAPABILITY_RESPONSE_DATA_MISSING,
        FNE_FLXERR_SYNC_FROM_FNO_INCOMPLETE,
        FNE_FLXERR_IDENTITY_TYPE_INCORRECT,
        FNE_FLXERR_MACHINE_TYPE_MISMATCH,
        FNE_FLXERR_NO_UUID_FOUND,
        FNE_FLXERR_BAD_CALLOUT_ERROR_CODE,
        FNE_FLXERR_BAD_CALLOUT_UNIT_IDENTIFIER,
        FNE_FLXERR_UNSUPPORTED_TOLERANCE_SPECIFIER_VERSION,
        FNE_FLXERR_NON_CLIENT_TOLERANCE_SPECIFIER,
        FNE_FLXERR_BADLY_FORMED_TOLERANCE_SPECIFIER,
        FNE_FLXERR_TOLERANCE_SPECIFIER_REJECTED,
        FNE_FLXERR_UNSUPPORTED_TOLERANCE_SPECIFIER_TYPE,
        /// <summary>
        /// Value 28071. INFORMATION_MESSAGE_USAGE_TYPE_CONFLICT is 28072 and
        /// FNE_FAILED_TOCREATE_ERROR is 28073.
        /// </summary>
        FNE_FLXERR_BAD_TOLERANCE_SPECIFIER_RATIO,
        // marks the last error code in flexnet library
        FNE_FLXERR_INFORMATION_MESSAGE_USAGE_TYPE_CONFLICT,

        //This is user defined error code.
        FNE_FAILED_TOCREATE_ERROR,
        /// <summary>
        /// Two members on one line still take one value each, in written order.
        /// FNE_FAILED_INITIALIZE_LICENSING is 28074 and FNE_FAILED_DECODE_RESPONSE is 28075. The
        /// same holds for the paired lines below.
        /// </summary>
        FNE_FAILED_INITIALIZE_LICENSING, FNE_FAILED_DECODE_RESPONSE,
        FNE_FAILED_UPDATE_FEATURECOLLECTION, FNE_FAILED_NOREQUEST,
        FNE_FAILED_LICENSE_MISMATCH, FNE_FAILED_GETHOSTID,
        FNE_FAILED_GET_FEATURECOLLECTION,
        FNE_FAILED_GET_ENTITLEMENT_DETAILS, FNE_FAILED_GET_DEVICES_QUERY,
        FNE_FAILED_SEND_ACTIVATION_REQUEST,
        /// <summary>
        /// 28084 and 28085.
        /// </summary>
        FNE_FAILED_SEND_RECOVER_REQUEST, FNE_FAILED_HOST_ID_MISMATCH,
        FNE_FAILED_GETHOSTID_RM_SERVER_UNINSTALL,
        FNE_FAILED_GETHOSTID_PCR_UNINSTALL,
        FNE_FAILED_GETHOSTID_NEED_TO_REHOST,
        /// <summary>
        /// Value 28089. The next explicit value is CLI_FAILED_GET_ENTITLEMENT_DETAILS = 29850.
        /// </summary>
        FNE_LICENSING_NOT_INITIALIZED,

        #endregion

        #region ---------------- Customer Licensing error----------------
        /// <summary>
        /// Nine members, 29850 to 29858.
        /// </summary>
        CLI_FAILED_GET_ENTITLEMENT_DETAILS = 29850,
        CLI_FAILED_GET_DEVICE_QUERY,
        CLI_FAILED_INITIALIZE_LICENSING,
        CLI_NO_RESPONSE_FROM_SERVER,
        CLI_FAILED_SEND_REQUEST_TO_SERVER,
        CLI_FAILED_QUERY_FEATURES_FROM_TS,
        CLI_FAILED_SEND_RECOVER_REQUEST_TO_SERVER,
        CLI_FAILED_QUERY_FEATURES_FROM_RESPONSE,
        CLI_ERROR,
        #endregion
        #endregion

        #region ---------------- Customer Licensing error----------------
        /// <summary>
        /// 30000, the only member of this region.
        /// </summary>
        PbaObjectIsIncomplete = 30000,
        #endregion

        #region ---------------- RMSU error ----------------
        /// <summary>
        /// Every RMSU_ member here has an explicit value, so reordering these lines changes no
        /// number. A member inserted among them without an initializer would get the value of the
        /// line before it plus one, which the line after it already holds. The values just past
        /// 30114 are taken by the five members that follow this region, and 30120 onward by the
        /// Constrain_ block.
        /// </summary>
        RMSU_Error_Adding_Item = 30050,
        RMSU_Error_Admin_rights_needed = 30051,
        RMSU_Error_Backup = 30052,
        RMSU_Error_BackupMissingFiles = 30053,
        RMSU_Error_Cannot_Connect_to_Server = 30054,
        RMSU_Error_Cannot_Create_Backup_Folder = 30055,
        RMSU_Error_Could_not_start_service = 30056,
        RMSU_Error_Disconnect = 30057,
        RMSU_Error_FileRepositoryMissing = 30058,
        RMSU_Error_Invalid_Encryption_Inputs = 30059,
        RMSU_Error_invalid_move_location = 30060,
        RMSU_Error_Invalid_Source = 30061,
        RMSU_Error_Invalid_Source_Dest = 30062,
        RMSU_Error_InvalidBackupDest = 30063,
        RMSU_Error_Missing_Database_Restore = 30064,
        RMSU_Error_Missing_files = 30065,
        RMSU_Error_occurred = 30066,
        RMSU_Error_Restore_failure = 30067,
        RMSU_Error_RMVersionMismatch = 30068,
        RMSU_Error_Service_missing = 30069,
        RMSU_Error_source_equals_dest = 30070,
        RMSU_Error_Translating_UPN = 30071,
        RMSU_Error_CreateConnectionString = 30072,
        RMSU_Error_Backup_Generic = 30073,
        RMSU_Error_CannotCreateTempFile = 30074,
        RMSU_Error_Backup_SQLGeneric = 30075,
        RMSU_Error_Generic_File_Decryption = 30076,
        RMSU_Error_RetrievingRMVersionFromConfig = 30077,
        RMSU_Error_RetrievingRMVersionFromConfigAndDB = 30078,
        RMSU_Error_MissingBackupPropFile = 30079,
        RMSU_Error_RetrievingPassPhraseFromConfig = 30080,
        RMSU_Error_InvalidPassPhraseValue = 30081,
        RMSU_Error_FileRepRestore_Generic = 30082,
        RMSU_Error_Restore_SQLGeneric = 30083,
        RMSU_Error_Restore_DBKeyGeneric = 30084,
        RMSU_Error_Move_Generic = 30085,
        RMSU_Error_RetreivingServiceStatus = 30086,
        RMSU_Error_StoppingService = 30087,
        RMSU_Error_RetrievingConfigValue = 30088,
        RMSU_Error_WritingConfigValue = 30089,
        RMSU_Error_Encryption_MissingFile = 30090,
        RMSU_Error_EncryptFile = 30091,
        RMSU_Error_Invalid_Decryption_Inputs = 30092,
        RMSU_Error_Decryption_MissingFile = 30093,
        RMSU_Error_DecryptFile = 30094,
        RMSU_Error_DecryptBOM = 30095,
        RMSU_Missing_RM_Server_Files = 30096,
        RMSU_No_Objects_Found = 30097,
        RMSU_Error_NotEnoughDiskSpace = 30098,
        RMSU_Error_RetrievingPropertyValue = 30099,
        RMSU_Error_KeyNotFoundInAppSetting = 30100,
        RMSU_Error_DisplayingStatusPage = 30101,
        RMSU_Error_UpdatingStatusPage = 30102,
        RMSU_Error_InitializeStatusPage = 30103,
        RMSU_Error_QueryServiceStatus = 30104,
        RMSU_Error_UpdateServiceStatus = 30105,
        RMSU_Error_ClearDBLock = 30106,
        RMSU_Error_Refresh_Status = 30107,
        RMSU_Error_Duplicate_Username_Entry = 30108,
        RMSU_Error_Can_Not_Connect_To_DB = 30109,
        RMSU_Error_IO_ERROR = 30110,
        RMSU_Error_SMO_ERROR = 30111,
        RMSU_Invalid_File_Path = 30112,
        RMSU_FAILED_TO_SET_RESTORE_PATH = 30113,
        /// <summary>
        /// 30114, the last explicit RMSU value. The five members after it count on from here.
        /// </summary>
        RMSU_ADD_ADMIN_ERROR = 30114,
        #endregion

        #region ----- common network exception -----
        /// <summary>
        /// No initializer, so this continues from RMSU_ADD_ADMIN_ERROR. It is 30115, and the run
        /// goes up to 30119 for RMSU_SQL_WRITE_ON_DISK_FAILED_NO_DISK_SPACE.
        /// </summary>
        RMSU_SQL_CONCURRENCY_ERROR,
        RMSU_SQL_HAS_NO_DISK_SPACE,
        RMSU_SQL_DEADLOCK_ERROR,
        RMSU_VIOLATION_OF_DB_UNIQUE_KEY_ERROR,
        /// <summary>
        /// Value 30119, and Constrain_BluetoothDUNPeerIP_NoSame_PeerIP is fixed at 30120. A member
        /// added without an initializer from RMSU_SQL_CONCURRENCY_ERROR down to here would push
        /// this line onto 30120. That value is already taken.
        /// </summary>
        RMSU_SQL_WRITE_ON_DISK_FAILED_NO_DISK_SPACE,
        #endregion ------ common network exception ------

        #region Constrain on WAN
        /// <summary>
        /// Sixty-seven members, 30120 to 30186.
        /// </summary>
        Constrain_BluetoothDUNPeerIP_NoSame_PeerIP = 30120,
        Constrain_BluetoothDUNPeerIP_NoSame_SubIP,
        Constrain_BluetoothDUNSubIP_NoSame_BDUNPeerIP,
        Constrain_BluetoothDUNSubIP_NoSame_PeerIP,
        Constrain_BluetoothDUNSubIP_NoSame_SubIP,
        Constrain_BluetoothName_Over14Chars,
        Constrain_InvalidOTARId,
        Constrain_InvalidRadioAlias,
        Constrain_IP_NoStartZero,
        Constrain_IP_NotProperFormat,
        Constrain_IPFirstPart_NotProperNumber,
        Constrain_IP_NotProperClassCFormat,
        Constrain_IP_NotProperClassBFormat,
        Constrain_IP_NotProperClassAFormat,
        Constrain_PeerIP_NoSame_AirInterfaceIP,
        Constrain_ProfileBluetoothDUNPeerIP_NoSame_ProfilePeerIP,
        Constrain_ProfileBluetoothDUNPeerIP_NoSame_ProfileSubIP,
        Constrain_ProfileBluetoothDUNSubIP_NoSame_ProfileBDUNPeerIP,
        Constrain_ProfileBluetoothDUNSubIP_NoSame_ProfilePeerIP,
        Constrain_ProfileBluetoothDUNSubIP_NoSame_ProfileSubIP,
        Constrain_ProfilePeerIP_NoSame_AirInterfaceIP,
        Constrain_ProfilePeerIP_Same_DataWidePeerIP,
        Constrain_ProfileSubscriberIP_Same_DataWideSubscriberIP,
        Constrain_ProfileBluetoothDUNPeerIP_Same_DataWideBluetoothDUNPeerIP,
        Constrain_ProfileBluetoothDUNSubIP_Same_DataWideBluetoothDUNSubIP,
        Constrain_ProfileSubIP_NoSame_AirInterfaceIP,
        Constrain_ProfileSubIP_NoSame_AutomaticRegistrationServerAddressIP,
        Constrain_ProfileSubIP_NoSame_ProfilePeerIP,
        Constrain_SubAirInterfaceIP_NoSame_AutomaticRegistrationServerAddressIP,
        Constrain_SubAirInterfaceIP_NoSame_BlueToothDUNPeerIP,
        Constrain_SubAirInterfaceIP_NoSame_BlueToothDUNSubIP,
        Constrain_SubAirInterfaceIP_NoSame_PeerIP,
        Constrain_SubAirInterfaceIP_NoSame_ProfileBlueToothDUNPeerIP,
        Constrain_SubAirInterfaceIP_NoSame_ProfileBlueToothDUNSubIP,
        Constrain_SubAirInterfaceIP_NoSame_ProfilePeerIP,
        Constrain_SubAirInterfaceIP_NoSame_ProfileSubIP,
        Constrain_SubAirInterfaceIP_NoSame_SubIP,
        Constrain_SubIP_NoSame_AutomaticRegistrationServerAddressIP,
        Constrain_SubIP_NoSame_LocationServerIPAddress,
        Constrain_ProfileSubIP_NoSame_LocationServerIPAddress,
        Constrain_ProfileBlueToothDunSubIP_NoSame_LocationServerIPAddress,
        Constrain_SubAirInterfaceIP_NoSame_LocationServerIPAddress,
        Constrain_BluetoothDUNSubIP_NoSame_LocationServerIPAddress,
        Constrain_SubIP_NoSame_PeerIP,
        Constrain_SubIP_NoSame_ProfilePeerIP,
        Constrain_UserLoginUnitID_CannotAllWhiteSpace,
        Constrain_UserLoginUnitID_Exceed_User_Login_UnitID_Text_Size,
        Constrain_UserLoginUnitID_FormatError,
        Constrain_UserName_InvalidChars,
        Constrain_UserName_OverChars,
        Constrain_UserPin_FormatError,
        Constrain_UserPin_OverChars,
        Constrain_PCRSubScriberIP_NotProperFormat,
        Constrain_SubnetMismatch,
        Constrain_SubIP_NoSame_SubIPLink2,
        Constrain_PeerIP_NoSame_SubIPLink2,
        Constrain_SubIP_NoSame_PeerIPLink2,
        Constrain_PeerIP_NoSame_PeerIPLink2,
        Constrain_BluetoothDUNPeerIP_NoSame_BluetoothPANNetworkBaseAddress,
        Constrain_BluetoothDUNSubIP_NoSame_BluetoothPANNetworkBaseAddress,
        Constrain_PeerIP_NoSame_BluetoothPANNetworkBaseAddress,
        Constrain_ProfileBluetoothDUNPeerIP_NoSame_BluetoothPANNetworkBaseAddress,
        Constrain_ProfileBluetoothDUNSubIP_NoSame_BluetoothPANNetworkBaseAddress,
        Constrain_ProfilePeerIP_NoSame_BluetoothPANNetworkBaseAddress,
        Constrain_SubAirInterfaceIP_NoSame_BluetoothPANNetworkBaseAddress,
        Constrain_SubscriberIP_NoSame_BluetoothPANNetworkBaseAddress,
        /// <summary>
        /// Value 30186. The next explicit value is 31700.
        /// </summary>
        Constrain_ProfileSubIP_NoSame_BluetoothPANNetworkBaseAddress,
        #endregion

        #region-------------Autoupdate service module-----------------------
        /// <summary>
        /// Thirteen members, 31700 to 31712. None_Customized_Error is fixed at 31999.
        /// </summary>
        Invalid_VersionNumber_Error = 31700,
        Generic_File_Does_NOT_Exist,
        No_Newer_Version_Found,
        Generic_Hash_Not_Mached,
        Generic_Hash_Calculate_Error,
        Connect_To_Server_Failed,
        Client_Server_Not_Compatible_But_Server_NotSupport_Autoupdate,
        Starting_Installation_Failed,
        AutoUpdate_NamedPipe_Unable_Connect_Server,
        AutoUpdate_Create_DownloadFolder_Error,
        AutoUpdate_DeleteExistingDownloadFile_Error,
        AutoUpdate_UnzipFile_Error,
        PCR_Invalid_Package_Version,
        /// <summary>
        /// Error mumber not defined, please define error code as precisely as possible
        /// </summary>
        None_Customized_Error = 31999,
        #endregion -------Autoupdate service module-----------------------

        #region ---------- Basic Layer Error Code ----------

        #region BLCore
        /// <summary>
        /// 100100 to 100103.
        /// </summary>
        BLCore_GeneralError = 100100,
        BLCore_Document_NodeChange_InternalStructureError,
        BLCore_Document_DiposedBefore,
        BLCore_Document_NodePath_Error,

        /// <summary>
        /// 100200 to 100202.
        /// </summary>
        BLCore_Element_GetProperty_GeneralError = 100200,
        BLCore_Element_SetProperty_GeneralError,
        BLCore_Element_SetChange_OutOfRange,

        /// <summary>
        /// 100300 to 100304.
        /// </summary>
        BLCore_RecSet_Operation_GeneralError = 100300,
        BLCore_RecSet_Operation_DelRecord_ReferedByOthers,
        BLCore_RecSet_Operation_DelRecord_MinLimitation,
        BLCore_RecSet_Operation_AddRecord_MaxLimitation,
        BLCore_RecSet_Operation_DelRecord_ConstraintsLogicLimitation,

        /// <summary>
        /// This block starts at 10800, so its five members are 10800 to 10804. That range lies
        /// between WiFiJob_ProxyValidationSerialNumberFailed (10049) and GuiItemUnknowException
        /// (19000), apart from the 100xxx values of the blocks on either side.
        /// </summary>
        BLCore_Checking_ConsManager_Error = 10800,
        BLCore_Checking_Element_LogicError,
        BLCore_Checking_Element_ValidateError,
        BLCore_Checking_Cons_LogicError,
        BLCore_Checking_Operation_LogicError,

        /// <summary>
        /// 100900 to 100908.
        /// </summary>
        BLCore_Operation_Mode_NodeChangeError = 100900,
        BLCore_Operation_Mode_AccessError,
        BLCore_Operation_Mode_CallError,
        BLCore_Operation_Copy_ElementMismatch,
        BLCore_Operation_Utility_ArgumementError,
        BLCore_Operation_LockError,
        BLCore_Operation_RestrictedEditError,
        BLCore_Operation_Modify_DataError,
        BLCore_Operation_Serial_Number_Null,
        #endregion

        #region Basic Layer Compiler and Unpack module
        /// <summary>
        /// 101000 to 101005.
        /// </summary>
        BLCompile_GeneralError = 101000,
        BLCompile_CMDBLLError,
        Unpacking_Codeplug_Image_FAILED_IN_COMPILE,
        Packing_Codeplug_Image_FAILED_IN_COMPILE,
        BLCompile_UnsupportedVersion_For_Packing,
        BLCompile_UnsupportedVersion_For_Unpacking,

        BLCompile_Metadata_GeneralError = 101100,
        BLCompile_Metadata_InitializeError,

        BLCompile_Converter_GeneralError = 101200,
        BLCompile_Packing_Converter_GeneralError,
        BLCompile_UnPacking_Converter_GeneralError,

        BLCompile_Packing_Fix_GeneralError = 101300,
        BLCompile_UnPacking_Fix_GeneralError,
        BLCompile_UnPacking_Fix_InvalidDataInRadio,

        /// <summary>
        /// 101900 and 101901. BLLOP_SpellCheck_Failed (109005) is a separate member.
        /// </summary>
        SPELLCHECK_FAILED = 101900,
        SPELLCHECK_FAILED_IN_COMPILE,
        #endregion

        #region Basic Layer Codeplug Objects Constructor
        /// <summary>
        /// Eleven members, 102000 to 102010.
        /// </summary>
        BLConstructor_OpenBLDocument_FAILED = 102000,
        BLConstructor_FillMissedConfigurationRecords_FAILED,
        BLConstructor_UpdateBLDocument_FAILED,
        BLConstructor_GenerateDefaultConfiguration_FAILED,
        BLConstructor_CreateDefStructureOfSet_FAILED,
        BLConstructor_AppendVirtualRadionInfoStructure_FAILED,
        BLConstructor_AppendDefaultRadioStructure2Configuration_FAILED,
        BLConstructor_AppendDefaultRadioRecord2Configuration_FAILED,
        BLConstructor_Metadata_GeneralError,
        BLConstructor_GenerateDefaultConfigurationStructure_FAILED,
        BLConstructor_Recset_NotFound,
        #endregion

        #region Basic Layer Model Tiering module
        ModelTiering_ApplyMVO_FAILED = 103000,
        ModelTiering_Metadata_GeneralError,
        ModelTiering_FillRecords_FAILED,
        ModelTiering_GetMVOEntryFromBLDocument_FAILED,
        ModelTiering_EvalutationMinimumOption_FAILED,
        ModelTiering_GetFPSEnabledOptions_FAILED,
        ModelTiering_ValidateModelNumberAndFlashcode_FAILED,

        /// <summary>
        /// The blank line above adds nothing, so these three are 103007 to 103009.
        /// </summary>
        ModelTiering_InvalidModelNumber,
        ModelTiering_InvalidFlashCode,
        ModelTiering_InvalidBllMode,
        #endregion DataSync

        #region Basic Layer DataSync module
        DataSync_General = 104000,
        DataSync_AExpectedFieldNotPreserved,
        DataSync_PreservedDataNotCompatibleWithDataModel,
        DataSync_RadioSystemNotReferingAFNE,
        DataSync_ACriticalDataMissedInDoc,

        /// <summary>
        /// These three continue the DataSync count as 104005, 104006 and 104007.
        /// </summary>
        RadioCvt_NotSupportedCFSFieldValue,
        ThereIsNoMaxNumDefForNameSet,
        RecSetNotFound,
        #endregion

        #region Basic Layer Operation module
        /// <summary>
        /// There are 110 members from here to BLLOP_CheckFreonRadio_Failed, 109000 to 109109. The
        /// groups after the blank lines continue at 109110 and end at
        /// BLLOP_ValidateFlashcode_Failed, 109116.
        /// </summary>
        BLOperation_General = 109000,
        BLLOP_ImportPBA_Failed,
        BLLOP_ExportPBA_Failed,
        BLLOP_ReadRadio_Failed,
        BLLOP_WriteRadio_Failed,
        BLLOP_SpellCheck_Failed,
        BLLOP_GetDynamicBlockSizeList_Failed,
        BLLOP_ExtractFieldValueFromPBA_Failed,
        BLLOP_PopulateValidationFields_Failed,
        BLLOP_Compile_Failed,
        BLLOP_Decompile_Failed,
        BLLOP_ModifyTargetPbaObject_forRestoreJob_Failed,
        BLLOP_GetDataBlockTypeList_Failed,
        BLLOP_ResetFieldByMVO_Failed,
        BLLOP_CheckIsSupportedCPVersion_Failed,
        BLLOP_GetBaselineCPVersion_Failed,
        BLLOP_GetProductFamilyVersionsMap_Failed,
        BLLOP_GetSupportedVersions_Failed,
        BLLOP_GetProductIdentifierList_Failed,
        BLLOP_GetModelNumberList_Failed,
        BLLOP_GetAvailableOptionsCollection_Failed,
        BLLOP_GetASTROOptionsCollection_Failed,
        BLLOP_EvalutationMinimumOptionPerRecord_Failed,
        BLLOP_GetMessageForMismatchedOptions_Failed,
        BLLOP_GetMVOEntryFromBLDocument_Failed,
        BLLOP_GetConfigurationOptions_Failed,
        BLLOP_CaculateMismatch_Failed,
        BLLOP_GenerateNewEMRadioByAnotherRadio_Failed,
        BLLOP_GetFieldValueFromBlockData_Failed,
        BLLOP_GenerateDefaultEMRadioByMVO_Failed,
        BLLOP_GenerateMVOEntryFromPBA_Failed,
        BLLOP_GetOptionsFieldName_Failed,
        BLLOP_SetApplicationLicenses_Failed,
        BLLOP_EMRadioToBLDocument_Failed,
        BLLOP_BLDocumentToEMRadio_Failed,
        BLLOP_GenerateDefaultRadioBLNodeRecSet_Failed,
        BLLOP_GetFPSFieldsName_Failed,
        BLLOP_GetFPSEnabledOptions_Failed,
        BLLOP_ConvertPCIFieldsToOptions_Failed,
        BLLOP_ValidateModelNumberAndFlashcode_Failed,
        BLLOP_ApplyMVO_Failed,
        BLLOP_SetVirtualRadioOptionsFields_PCI_Failed,
        BLLOP_GetBusinessModelOfConfigurationFromRadio_Failed,
        BLLOP_GetPCIFieldsByFirmware_Failed,
        BLLOP_LoadRadioIntoDocument_Failed,
        BLLOP_GetMTFData_Failed,
        BLLOP_CreateDefaultFullDocument_Failed,
        BLLOP_GetFullFilledDocument_Failed,
        BLLOP_GetSyncDataOfConfiguration_Failed,
        BLLOP_GetMVOEntryFromRadio_Failed,
        BLLOP_FindAndcheckPCIFieldValue_Failed,
        BLLOP_AnalysisPackageInfo_Failed,
        BLLOP_AnalysisListPackageInfo_Failed,
        BLLOP_IsSetTypeNeedSync_Failed,
        BLLOP_OpenConfiguration_Failed,
        BLLOP_ExportDBNodeFromDocument_Failed,
        BLLOP_ExportDBNodeFromBLNode_Failed,
        BLLOP_OpenConfigurationSet_Failed,
        BLLOP_CreateDefaultConfigurationStructure_Failed,
        BLLOP_UpdateTimeStampAndSetName_Failed,
        BLLOP_RetreiveSetsList_Failed,
        BLLOP_GetSetTypeByRecsetSetName_Failed,
        BLLOP_GetSetNatureTypeByRecsetSetName_Failed,
        BLLOP_GetEmbeddedSetNameList_Failed,
        BLLOP_GetRefFieldOriginalRefSetPaths_Failed,
        BLLOP_IsNewDocument_Failed,
        BLLOP_IsNewRecord_Failed,
        BLLOP_CanMakeCopyAndAppendSet_Failed,
        BLLOP_MakeCopyAndAppendEmbeddedSet_Failed,
        BLLOP_GetRecSetNoMvoMaxNumber_Failed,
        BLLOP_FillMissedConfigurationRecords_Failed,
        BLLOP_FindRecordBySetName_Failed,
        BLLOP_GetSetProductFamily_Failed,
        BLLOP_RetrieveMandantorySets_Failed,
        BLLOP_GetDependentSetList_Failed,
        BLLOP_LoadDepSetUponSetMode_Failed,
        BLLOP_IsReferFieldNeedLoadSet_Failed,
        BLLOP_CheckModelNumberInAliasMap_Failed,
        BLLOP_GetOriginalRefset_Failed,
        BLLOP_GetShareableTopSet_Failed,
        BLLOP_NewOneTopRecordInSetMode_Failed,
        BLLOP_NewOneTopRecordInSetModeWithInput_Failed,
        BLLOP_CanSaveDoc_Failed,
        BLLOP_GetSaveDataFromDoc_Failed,
        BLLOP_DeleteOneRecord_Failed,
        BLLOP_DeleteUnUsedGlobalRecords_Failed,
        BLLOP_CanDeleteOneRecord_Failed,
        BLLOP_AddOneRecord_Failed,
        BLLOP_AppendMultipleRecords_Failed,
        BLLOP_CanAddOneRecord_Failed,
        BLLOP_GetNewNumThresOfRecSet_Failed,
        BLLOP_AddOneRecordWithInputData_Failed,
        BLLOP_CanAddOneRecordWithInputType_Failed,
        BLLOP_IsWeakTypeSetForTopSetInSetMode_Failed,
        BLLOP_GetTypesOfSet_Failed,
        BLLOP_GetTypesOfTopSetInSetMode_Failed,
        BLLOP_SelectRefRecordFromServerPool_Failed,
        BLLOP_AssignRecordsFromServerPool_Failed,
        BLLOP_CanAssignRecordsFromServerPool_Failed,
        BLLOP_TrySetFieldValueByStringValue_Failed,
        BLLOP_BeginEditDocument_Failed,
        BLLOP_SetConstaintLevel_Failed,
        BLLOP_BeginConstructDocument_Failed,
        BLLOP_DisposeDocument_Failed,
        BLLOP_IsDocumentReadyForEdit_Failed,
        BLLOP_CopySetFromDBNode_Failed,
        BLLOP_EnterPartialValidationMode_Failed,
        BLLOP_ExitPartialValiationMode_Failed,
        BLLOP_HasImpactConfiguration_Failed,
        BLLOP_CheckFreonRadio_Failed,

        BLLOP_ExportGWCFG_Failed,

        BLLOP_SAC_Duplicated_Key,
        BLLOP_TGSA_Duplicated_Key,

        BLLOP_SAC_Valid_Sites_Empty,
        BLLOP_TGSA_Valid_Sites_Empty,

        BLLOP_ClearValueOfSetName_Failed,
        /// <summary>
        /// Value 109116. The next explicit value is 110000.
        /// </summary>
        BLLOP_ValidateFlashcode_Failed,
        #endregion

        #region Basic Layer Cryptography module
        /// <summary>
        /// 110000 to 110013.
        /// </summary>
        FAIL_TO_DECRYPT = 110000,
        FAIL_TO_DECRYPT_DECOMPRESS,
        FAIL_TO_ENCRYPT_COMPRESS,
        FAIL_TO_SIGN,
        NULL_REFERENCE_PASSED,
        FILE_DOES_NOT_EXSIST,
        INCORRECT_BOM_DETECTED,
        INVALIDPUBLICKEY,
        OUTOFMEMORY,
        SIGNATUREVERIFICATIONFAILED,
        RETRIEVEUPDATEINFOFAILED,
        SIGNATUREALREADYEXISTS,
        ANALYZE_PACKAGE_ERROR,
        UNSUPPORTED_PRODUCT_FAMILY,
        #endregion

        #region Basic Layer Unpacking File module
        /// <summary>
        /// 110100 to 110102.
        /// </summary>
        OpenFromRadio_General = 110100,
        OpenFromRadio_AppendDefaultRadioRecord2ConfigurationFailed,
        OpenFromRadio_ConfigDocShallHasNoRadioNode,
        #endregion

        #region Basic Layer MPK file module
        /// <summary>
        /// Twenty members to UNABLETOREADSERIALNUMBER, 110150 to 110169. The group after the blank
        /// line runs 110170 to 110183.
        /// </summary>
        PAK_FILE_CORRUPTED = 110150,
        CPFILEMISSING,
        STRUCTFILEMISSING,
        FIELDMOVEMISSING,
        RAMDLOADERMISSING,
        PSDTMISSING,
        BOOTLOADERMISSING,
        FWFILEMISSING,
        APP_UTILITIESMISSING,
        PARTITIONTABLEMISSING,
        RFSMISSING,
        KERNELMISSING,
        L3BOOTLOADERMISSING,
        CONFIGURATIONMISSING,
        DATAIMAGEMISSING,
        INVALID_MODELNUM,
        UPDATEDEVICEFAILED,
        DIFFERENTSERIAL,
        STRUCT_FILE_CORRUPT,
        UNABLETOREADSERIALNUMBER,

        PRESERVEPARTITIONFAILED,
        PRESERVECODEPLUGFAILED,
        UPDATECPSTRUCTFAILED,
        UPDATEBLOCKSTRUCTFAILED,
        UPDATEFIELDSTRUCTFAILED,
        WRITEXMLTOISHFAILED,
        DTPFILEITEMMISSING,
        SCRIPTFILECOUNTINCORRECT,
        SCRIPTFILECONTENTINCORRECT,
        CONTROLHEADMISSING,
        DualBoardImageMissing,
        PAKFILEMISSING,
        BLOCKINCONFIGURATIONMISSING,
        /// <summary>
        /// Value 110183. The next explicit value is 110300.
        /// </summary>
        SMAEXPIRED,
        #endregion

        #region Basic Layer DataMigration and DBUpgrade module
        /// <summary>
        /// 110300 to 110304.
        /// </summary>
        BLLDBUpgrade_NodeNotFound = 110300,
        BLLDBUpgrade_InvalidFieldType,
        BLLDBUpgrade_DuplicateFieldOfOtherType,
        BLLDBUpgrade_ChildRecordNotFound,
        BLLDBUpgrade_CannotCreateRecord,
        #endregion

        #region Commandline util 130000 - 130999
        /// <summary>
        /// 130000. The explicit 130001 below equals what counting would give.
        /// </summary>
        CommandlineBLL_Generic_Error = 130000,

        CommandlineBLL_Argument_Error = 130001,
        CommandlineBLL_SerializeCruncherData_Failed,

        /*pci-validator introduced*/
        CommandlineBLL_PCIValidtor_Extended_UHF_R1_Capable,
        CommandlineBLL_PCIValidtor_Ultra_Low_Power_Capable,
        CommandlineBLL_PCIValidtor_Expanded_MDC_ID_Capable,
        CommandlineBLL_PCIValidtor_Disable_Emergency_Call_Indications_Capable,
        CommandlineBLL_PCIValidtor_Emergency_Revert_Capable,
        CommandlineBLL_PCIValidtor_ID_MANDOWNEMERGENCYPROFILECONFIGURABILITY,
        CommandlineBLL_PCIValidtor_ID_AUDIBLEEMERGENCYBEACONROUTING,
        CommandlineBLL_PCIValidtor_ID_MARITIMERADIOSOFTWARE,
        CommandlineBLL_PCIValidtor_ID_MFKEMERGENCYACCESS,
        CommandlineBLL_PCIValidtor_ID_DYNAMICZONESCANCAPABILITY,
        CommandlineBLL_PCIValidtor_ID_MOSCADACE3600CAPABLE,
        CommandlineBLL_PCIValidtor_DVRS_Trunking_Status_ID,
        CommandlineBLL_PCIValidtor_ID_PERSONNEL_ACCOUNTABILITY_ALERT_CAPABILITY,
        CommandlineBLL_PCIValidtor_ID_CONSOLIDATED_ACTIONS_ENHANCEMENT,
        CommandlineBLL_PCIValidtor_ID_USER_SELECTABLE_PL_ENHANCEMENT,
        CommandlineBLL_PCIValidtor_ID_LIMITED_ISSI_DVRS_OPERATION_CAPABLE,
        CommandlineBLL_PCIValidtor_ID_ACTIVE_MIC_FOR_PTT_CAPABLE,
        CommandlineBLL_PCIValidtor_ID_ENHANCED_ARS,
        CommandlineBLL_PCIValidtor_ID_EMERGENCY_CALL_ONLY_WITH_HOT_MIC_CAPABLE,
        CommandlineBLL_PCIValidtor_ID_APX_SINGLETONE_CAPABLE,
        CommandlineBLL_PCIValidtor_ID_PASSALARMFILTERCAPABLE,
        CommandlineBLL_PCIValidtor_ID_AUDIOENHANCEMENT,
        CommandlineBLL_PCIValidtor_ID_EMERGENCYHOTAUXMICCONFIGURABILITY,
        CommandlineBLL_PCIValidtor_ID_AUDIBLEEMERGENCYBEACON,
        CommandlineBLL_PCIValidtor_ID_ZONECLONECAPABLE,
        CommandlineBLL_PCIValidtor_ID_EMERGENCYCALLTERMINATION,
        CommandlineBLL_PCIValidtor_ID_INTELLIGENT_PRIORITY_SCAN_CAPABLE,
        CommandlineBLL_PCIValidtor_ID_DISABLE_WIND_NOISE_REDUCTION_LEVEL_FOR_ACCESSORIES,
        CommandlineBLL_PCIValidtor_ID_EXTENDED_700MHZ_RANGE,
        CommandlineBLL_PCIValidtor_ID_UHF1_480_MHZ_HOPTION_ENABLED,
        CommandlineBLL_PCIValidtor_ID_FW_COMPARE_WITH_UHF1_TO_480MHZ_EXTENSION,
        CommandlineBLL_PCIValidtor_ID_WIFI_NOT_SUPPORTED_BY_HARDWARE,
        /// <summary>
        /// Value 130035.
        /// </summary>
        CommandlineBLL_PCIValidtor_ID_RADIOLOCK_EXTENSION_CAPABLE,

        #region PCR
        /// <summary>
        /// 135000 to 135002.
        /// </summary>
        CommandlineBLL_PCR_Upgrade_Not_Support = 135000,
        CommandlineBLL_PCR_Upgrade_Not_Auto_Correct,
        CommandlineBLL_PCR_Insufficient_Memory,
        #endregion PCR
        #endregion PCR
        #endregion

        #region Database Migration errors
        /// <summary>
        /// 140001 to 140003.
        /// </summary>
        SERVER_PBB_PASSWORD_NOT_FOUND = 140001,
        SERVER_PBB_PASSWORD_ID_DUPLICATED,
        SERVER_PBB_PASSWORD_ALIAS_DUPLICATED,

        /// <summary>
        /// The explicit 140004 matches what counting from 140003 would give.
        /// SERVER_HOMESET_DUPLICATED is 140005.
        /// </summary>
        SERVER_UELOG_FOLDER_CAN_NOT_ACCESS = 140004,

        SERVER_HOMESET_DUPLICATED,

        #region Database Upgradation errors 141001-141999
        /// <summary>
        /// 141001 to 141019 for the first group. The groups after the blank lines count on to
        /// DBUPGRADE_ASTRO_ENCRYPT_EXTERNAL_DATA_MODEM_PASSWORD_FAIL at 141030.
        /// </summary>
        DBMIGRATION_PROCESSING = 141001,
        DBMIGRATION_FILEMISSING,
        DBMIGRATION_REPOSITORYPATHNOTEXIST,
        DBMIGRATION_CREATEDIRECTORYEXCEPTION,
        DBMIGRATION_SQLSERVERACCESSERROR,
        DBMIGRATION_SQLSERVERCONNECTERROR,
        DBMIGRATION_SQLSERVERNETLAYERERROR,
        DBMIGRATION_DISCEXCEPTION,
        DBMIGRATION_DIRECTORYNOTFOUNDEXCEPTION,
        DBMIGRATION_DRIVENOTFOUNDEXCEPTION,
        DBCONVERT_RADIOEXCEPTION,
        DBMIGRATION_GENERIC_ERROR,
        DBMIGRATION_ARCHIVE_FILE_MISSING,
        DBMIGRATION_PBA_FILE_MISSING,
        CONFIGURATION_ALREADY_CONVERT_BEFORE,
        DBMIGRATION_DONWLOAD_FILE_ERROR,
        DBMIGRATION_TRANSFER_ARCHIVEFILE_ERROR,
        DBMIGRATION_RADIO_CONVERSION_INFO_MISSING,
        DBMIGRATION_TEMPLATE_CONVERSION_INFO_MISSING,

        DBMIGRATION_ASTRO_DATA_MIGRATION_NOT_COMPLETE,
        DBMIGRATION_PCR_DATA_MIGRATION_NOT_COMPLETE,

        DBMIGRATION_FAILED_CLEAR_TABLES,
        DBMIGRATION_DISALLOW_SCHEDULE_JOB_DUE_TO_LACK_OF_TEMPLATE,
        DBMIGRATION_SCHEDULE_MIGRATION_JOB_FAILED,

        DBMIGRATION_FAILED_RETREIVE_RS_DP_1XDB,
        DBMIGRATION_READWRITE_RADIO_TEMP_FILE,

        /// <summary>
        /// Value 141027.
        /// </summary>
        DBUPGRADE_PROCESSING,

        DBUPGRADE_PBB_RADIO_IS_NOT_MIGRATED,

        DBUPGRADE_ASTRO_ENCRYPT_WIFI_PASSWORD_FAIL,
        DBUPGRADE_ASTRO_ENCRYPT_EXTERNAL_DATA_MODEM_PASSWORD_FAIL,

        #endregion Database Convert errors

        #endregion Database Upgradation & Migration errors
        /// <summary>
        /// 143001 to 143003. These sit outside any region but keep the explicit start given here.
        /// </summary>
        ReadIPAndPortFailure = 143001,
        RMC_UnableToImportMapFile,
        RMC_UnableToExportMapFile,

        #region OTAP DEPOT SERVICE ERROR CODE 144000-144999
        /// <summary>
        /// Forty-one members, 144001 to 144041.
        /// </summary>
        DEPOT_SVC_ERR_ERROR_CREATE_JOB = 144001,
        DEPOT_SVC_ERR_JOB_UPLOAD_FAILED,
        DEPOT_SVC_ERR_UPLOAD_FAILED,
        DEPOT_SVC_ERR_DOWNLOAD_FAILED,
        DEPOT_SVC_ERR_INVALID_HTTP_STATUS_RESPONSE,
        DEPOT_SVC_ERR_UNEXPECTED_ERROR,
        DEPOT_SVC_ERR_JOB_PROCESSING_ERROR,
        DEPOT_SVC_ERR_DB_ERROR,
        DEPOT_SVC_ERR_GET_MSG_ERROR,
        DEPOT_SVC_ERR_PROCESS_MSG_ERROR,
        DEPOT_SVC_ERR_DELETE_MSG_ERROR,
        DEPOT_SVC_ERR_CBI_PROGRAM_JOB,
        DEPOT_SVC_ERR_INVALID_PARAMETERS,
        DEPOT_SVC_ERR_CHANGE_CP_JOB,
        DEPOT_SVC_ERR_CREATE_CP_JOB,
        DEPOT_SVC_ERR_UNABLE_GET_SERIALNUMBER,
        DEPOT_SVC_ERR_UPDATE_FIRMWARE,
        DEPOT_SVC_ERR_CP_SPELL_CHECK_ERROR,
        DEPOT_SVC_ERR_INVALID_XPBA_DATA,
        DEPOT_SVC_ERR_INVALID_VALUE,
        DEPOT_SVC_ERR_NO_RADIOIMG_CREATED,
        DEPOT_SVC_ERR_UNSUPPORTED_OPERATION,
        DEPOT_SVC_ERR_NO_BLLVERSION_MATCHED,
        DEPOT_SVC_ERR_UNABLE_PARSE_XPBA,
        DEPOT_SVC_ERR_GET_NEXT_LOG_TOKEN_FAILED,
        DEPOT_SVC_ERR_APPEND_TO_CLOUDWATCH_LOG_FAILED,
        DEPOT_SVC_ERR_NO_XPBA_PROVIDED,
        DEPOT_SVC_ERR_FLASHCODE_NEEDED,
        DEPOT_SVC_ERR_FW_NOT_FOUND,
        DEPOT_SVC_ERR_FAIL_TO_RETRIEVE_FLASHCODE,
        DEPOT_SVC_ERR_ASK_HOPTION_NOT_ENABLED,
        DEPOT_SVC_ERR_INVALID_FLASHCODE,
        DEPOT_SVC_ERR_REPORT_JOB_FAILED,
        DEPOT_SVC_ERR_CHANGE_SERIAL_NUMBER_JOB,
        DEPOT_SVC_ERR_UNKILL_RADIO_JOB,
        DEPOT_SVC_ERR_TACTICAL_INHIBIT_HOPTION_NOT_ENABLED,
        DEPOT_SVC_ERR_ENCODE_PASSWORD_TO_LONG,
        DEPOT_SVC_ERR_UNSUPPORTED_VERSION,
        DEPOT_SVC_ERR_FW_UPLOAD_FAILED,
        DEPOT_SVC_ERR_APX_RESET_PASSWD_JOB_FAILED,
        DEPOT_SVC_ERR_FACTORY_RESET_JOB,
        #endregion OTAP DEPOT SERVICE ERROR CODE 144000-144999

        #region OTAP DEPOT CLIENT ERROR CODE 146000-146999
        /// <summary>
        /// 146000 to 146008.
        /// </summary>
        DEPOT_CLIENT_IMPORT_DEPOT_JOB_FAILED = 146000,
        DEPOT_CLIENT_READ_DEPOT_JOB_FAILED,
        DEPOT_CLIENT_WRITE_DEPOT_JOB_FAILED,
        DEPOT_CLIENT_INVALID_SERNUM_VALUE,
        DEPOT_CLIENT_INVALID_UNKILLVALUES,
        DEPOT_CLIENT_NO_DEVICE_CONNECTED,
        DEPOT_CLIENT_MORE_THAN_ONE_DEVICES_CONNECTED,
        DEPOT_CLIENT_ERROR_LOADING_PACKAGES,
        DEPOT_CLIENT_ERROR_GETTING_INSTALLED_PACKAGES,
        #endregion OTAP DEPOT CLIENT ERROR CODE 146000-146999

        #region OTAP DEPOT JOB ERROR CODE 148000-148999
        /// <summary>
        /// 148000 to 148012.
        /// </summary>
        DEPOT_JOB_ERR_CREATE_PACKAGE = 148000,
        DEPOT_JOB_ENCRYPTION_FAILED,
        DEPOT_JOB_ENCRYPT_ERROR,
        DEPOT_JOB_DECRYPT_ERROR,
        DEPOT_JOB_FILE_PERMISSION_ERROR,
        DEPOT_JOB_EXTRACT_DEPOT_JOB_FAILED,
        DEPOT_JOB_DECRYPT_JOB_FAILED,
        DEPOT_JOB_SIGNATURE_VERIFICATION_FAILED,
        DEPOT_JOB_INVALID_JOB_CONTENT,
        DEPOT_JOB_BOOTMODE_RAMDOWNLOADER_MISSED,
        DEPOT_JOB_NORMALMODE_SERIALNYMBER_MISSED,
        DEPOT_JOB_BOOTMODE_RADIOFAMILY_NOT_SET,
        DEPOT_JOB_NOT_SUPPORTED_FACTORY_RESET,
        #endregion OTAP DEPOT JOB ERROR CODE 148000-148999

        #region File errors 149000-149999
        /// <summary>
        /// 149000 to 149002.
        /// </summary>
        FILE_IS_READONLY = 149000,
        FILE_WRITTEN_FAILED,
        FAILED_TO_RETRIEVE_ARCHIVE_INFO,
        #endregion File errors 149000-149999

        #region Eltazo Error Code 160000 - 160999
        /// <summary>
        /// 160000 and 160001.
        /// </summary>
        Eltazo_Packing_SecretKeyNotSpecified = 160000,
        Eltazo_Conver_ValidationFailed,
        #endregion

        #region Job Service Error Code
        /// <summary>
        /// Every member here has an explicit value, and the values leave gaps such as 161001 and
        /// 161005. A member added without an initializer takes the value before it plus one. Placed
        /// after JobServiceFailedJobReason_None it would get 161001. Placed after
        /// InstallationFailed it would get 161003, which JobDescriptorError already holds.
        /// </summary>
        JobServiceFailedJobReason_None = 161000,
        JobServiceFailedJobReason_InstallationFailed = 161002,
        JobServiceFailedJobReason_JobDescriptorError = 161003,
        JobServiceFailedJobReason_DownloadFailed = 161004,
        JobServiceFailedJobReason_ReadConfigurationFailed = 161007,
        JobServiceFailedJobReason_PackageGenerationFailed = 161008,
        JobServiceFailedJobReason_AuthorizationError = 161011,
        JobServiceFailedJobReason_RadioIsInhibited = 161013,
        JobServiceFailedJobReason_UploadConfigurationFailed = 161014,
        JobServiceFailedJobReason_DeviceOutOfSync = 161500,
        JobServiceFailedJobReason_DeviceOutOfSyncDueToFactoryReset = 161502,
        #endregion
    }

}
