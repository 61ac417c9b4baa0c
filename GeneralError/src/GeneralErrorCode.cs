/*
 * Defines the error codes carried by GeneralException. The enum is a data contract and every
 * member has EnumMember, so each value serializes by its name. Values are implicit and sequential
 * from None at 0. GeneralException casts codes to int and maps integers back to names, so
 * inserting or reordering members shifts every later number.
 */
namespace GeneralError
{
    #region 

    using System.Runtime.Serialization;

    #endregion 

    [DataContract]
    public enum GeneralErrorCode
    {
        // Base
        [EnumMember]
        None,

        // Generic Error
        [EnumMember]
        GenericError,

        [EnumMember]
        ArgumentNull,

        [EnumMember]
        ArgumentOutOfRange,

        [EnumMember]
        InvalidArgument,

        [EnumMember]
        InvalidArgumentType,

        [EnumMember]
        InvalidProperty,

        [EnumMember]
        InvalidIPAddress,

        // not implemented method or interface
        [EnumMember]
        NotImplemented,

        [EnumMember]
        AmbiguousMatch,

        [EnumMember]
        MethodNotFound,

        [EnumMember]
        ObjectDisposed,

        [EnumMember]
        KeyNotFoundException,

        [EnumMember]
        OperationIsCancelled,

        [EnumMember]
        FileIOAccessError,

        [EnumMember]
        NotSupported,

        [EnumMember]
        ValueConflict,

        [EnumMember]
        FailedToInitialize,

        [EnumMember]
        FailedToExecute,

        [EnumMember]
        FailedToSerialize,

        [EnumMember]
        IndexOutOfRange,

        [EnumMember]
        OperationFailed,

        // error codes for FLASH manager
        [EnumMember]
        InvalidCRC,
        
        [EnumMember]
        InvalidFileVersion,
        
        /// <summary>
        /// As the last member, InvalidDataLength is 24, so 0 through 24 are the only integers
        /// Enum.IsDefined accepts in GeneralException. No member carries ErrorCodeAttributes.
        /// </summary>
        [EnumMember]
        InvalidDataLength
    }
}
