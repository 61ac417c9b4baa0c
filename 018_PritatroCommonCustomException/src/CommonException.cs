using System;
using System.Runtime.Serialization;

namespace Pritatro.Common.CustomException
{
    [Serializable]
    public sealed class CommonException : Exception, ISerializable
    {
        CommonErrorCode errorCode;
        public CommonErrorCode ErrorCode
        {
            get
            {
                return errorCode;
            }
        }
        CommonException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            errorCode = (CommonErrorCode)info.GetValue("ErrorID1", typeof(CommonErrorCode));
        }
        public CommonException(CommonErrorCode errorID, Exception systemException)
            : base(systemException.Message, systemException)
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
    }
}
