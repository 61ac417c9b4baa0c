/*
 * Defines an exception that identifies its failure in one of two ways: by a CommonErrorCode, or by
 * an integer number paired with a string identifier. Each constructor sets one of these, and the
 * other stays at its default. For serialization, GetObjectData writes the error code under the key
 * "ErrorID1", and the protected constructor reads it back under the same key, so the two must stay
 * in step.
 */
using System;
using System.Runtime.Serialization;

namespace Pritatro.Common.CustomException
{
    [Serializable]
    public class CommonException : Exception, ISerializable
    {
        CommonErrorCode errorCode;
        public CommonErrorCode ErrorCode
        {
            get
            {
                return errorCode;
            }
        }
        /// <summary>
        /// Rebuilds the exception during deserialization. The cast needs the stored value to be a
        /// CommonErrorCode, as GetObjectData writes it.
        /// </summary>
        protected CommonException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            errorCode = (CommonErrorCode)info.GetValue("ErrorID1", typeof(CommonErrorCode));
        }
        /// <summary>
        /// When systemException is null, the message falls back to the code's name, so passing null
        /// does not throw here.
        /// </summary>
        public CommonException(CommonErrorCode errorID, Exception systemException)
            : base(systemException?.Message ?? errorID.ToString(), systemException)
        {
            errorCode = errorID;
        }
        public CommonException(CommonErrorCode errorID)
            : base(errorID.ToString())
        {
            errorCode = errorID;
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ErrorID1", errorCode);
            base.GetObjectData(info, context);
        }
        #region ========= Default Constructors ============
        public CommonException(String message, System.Exception ex)
            : base(message, ex)
        {
        }
        /// <summary>
        /// Leaves errorCode at its default value, unlike the message-only constructor, which sets
        /// GenericError.
        /// </summary>
        public CommonException()
            : base()
        {
        }
        public CommonException(String message)
            : base(message)
        {
            this.errorCode = CommonErrorCode.GenericError;
        }
        public CommonException(CommonErrorCode errorID, String message)
            : base(message)
        {
            errorCode = errorID;
        }
        public CommonException(CommonErrorCode errorID, String message, System.Exception ex)
            : base(message, ex)
        {
            errorCode = errorID;
        }
        #endregion
        #region ========= Constructors of the derived error libraries (GeneralError, CommonCommunicationError) ============
        /// <summary>
        /// Set only by the int/string constructors; the CommonErrorCode constructors leave it at 0
        /// and ErrorId at null.
        /// </summary>
        public int ErrorNumber { get; private set; }
        public string ErrorId { get; private set; }
        /// <summary>
        /// Uses errorId as the message as well; for example, (7, "X") gives a Message of "X".
        /// </summary>
        public CommonException(int errorNumber, string errorId)
            : this(errorNumber, errorId, errorId)
        {
        }
        public CommonException(int errorNumber, string errorId, String message)
            : base(message)
        {
            ErrorNumber = errorNumber;
            ErrorId = errorId;
        }
        /// <summary>
        /// Takes the inner exception's message, or errorId when ex is null.
        /// </summary>
        public CommonException(int errorNumber, string errorId, System.Exception ex)
            : this(errorNumber, errorId, ex?.Message ?? errorId, ex)
        {
        }
        public CommonException(int errorNumber, string errorId, String message, System.Exception ex)
            : base(message, ex)
        {
            ErrorNumber = errorNumber;
            ErrorId = errorId;
        }
        #endregion
    }
}
