using System;
using Pritatro.Common.CustomException;

namespace Pritatro.Common.LegacyCustomException
{
    /// <summary>
    /// An error of the legacy code set; it is a CommonException, so the callers' catch (CommonException) holds it.
    /// </summary>
    [Serializable]
    public class LegacyCommonException : CommonException
    {
        public LegacyCommonException(CommonErrorCode errorCode)
            : base((int)errorCode, errorCode.ToString())
        {
        }

        public LegacyCommonException(CommonErrorCode errorCode, string message)
            : base((int)errorCode, errorCode.ToString(), message)
        {
        }
    }
}
