/*
 * Guard helpers throw a CommonCommunicationException carrying the given error code when their
 * condition holds, and otherwise return without effect. The exception class turns a
 * CommonCommunicationErrorCode into the numeric code and name that it passes to CommonException.
 * IsUnretriableCommonCommunicationError reads the ErrorCodeAttributes on the enum member for an
 * integer code to decide whether the code should not be retried.
 */
using Pritatro.Common;
using Pritatro.Common.CustomException;
using System;
using System.Threading;

namespace CommonCommunicationError
{
    public static class CommonCommunicationErrorHelper
    {
        public static void CheckIfParameterIsNull(Object parameter, CommonCommunicationErrorCode commonErrorCode)
        {
            if (parameter == null)
            {
                throw new CommonCommunicationException(commonErrorCode);
            }
        }

        public static void CheckIfParameterIsZero(Int32 parameter, CommonCommunicationErrorCode commonErrorCode)
        {
            if (parameter == 0)
            {
                throw new CommonCommunicationException(commonErrorCode);
            }
        }
        
        public static void CheckIfParameterIsFalse(Boolean parameter, CommonCommunicationErrorCode commonErrorCode)
        {
            if (parameter == false)
            {
                throw new CommonCommunicationException(commonErrorCode);
            }
        }

        public static void CheckIfParameterIsNotNull(Object parameter, CommonCommunicationErrorCode commonErrorCode)
        {
            if (parameter != null)
            {
                throw new CommonCommunicationException(commonErrorCode);
            }
        }

        /// <summary>
        /// workThread must not be null, because reading IsAlive on a null reference throws
        /// NullReferenceException instead of the coded exception.
        /// </summary>
        public static void CheckIfThreadIsAlive(Thread workThread, CommonCommunicationErrorCode commonErrorCode)
        {
            if (workThread.IsAlive == false)
            {
                throw new CommonCommunicationException(commonErrorCode);
            }
        }
       
        /// <summary>
        /// Throws when the flag is true, the reverse of CheckIfParameterIsFalse.
        /// </summary>
        public static void CheckIfParameterIsTrue(Boolean parameter, CommonCommunicationErrorCode commonErrorCode)
        {
            if (parameter == true)
            {
                throw new CommonCommunicationException(commonErrorCode);
            }
        }
    }

    [Serializable]
    public class CommonCommunicationException : CommonException
    {
        // Constructors
        public CommonCommunicationException() : base() { }

        public CommonCommunicationException(int errorCode, string errorId) : base(errorCode, errorId) { }

        /// <summary>
        /// The enum's numeric value becomes the error code and its ToString name the id; an
        /// undefined value gives its digits as the id.
        /// </summary>
        public CommonCommunicationException(CommonCommunicationErrorCode errorEnum) : base((int)errorEnum, errorEnum.ToString()) { }
        public CommonCommunicationException(CommonCommunicationErrorCode errorEnum, Exception ex) : base((int)errorEnum, errorEnum.ToString(), ex) { }
        public CommonCommunicationException(CommonCommunicationErrorCode errorEnum, string message) : base((int)errorEnum, errorEnum.ToString(), message) { }
        public CommonCommunicationException(CommonCommunicationErrorCode errorEnum, string message, Exception ex) : base((int)errorEnum, errorEnum.ToString(), message, ex) { }

        /// <summary>
        /// Returns false for codes not defined in CommonCommunicationErrorCode or whose first
        /// ErrorCodeAttributes is marked Retriable, and true otherwise, including members with no
        /// such attribute.
        /// </summary>
        public static bool IsUnretriableCommonCommunicationError(int errorCode)
        {
            Boolean isCommon = true;
        
            Type errorType = typeof(CommonCommunicationErrorCode);
            // GetEnumName yields null for undefined codes, but name is only used inside the
            // defined branch.
            String name = errorType.GetEnumName(errorCode);
            if (Enum.IsDefined(errorType, errorCode))
            {
                System.Reflection.MemberInfo[] memInfo = errorType.GetMember(name);
                // Any exception thrown while reading attributes is swallowed, so the result keeps
                // whatever value isCommon held at that point.
                try
                {
                    // Only the first member is inspected, because the loop always breaks after one
                    // pass.
                    foreach (System.Reflection.MemberInfo mi in memInfo)
                    {
                        ErrorCodeAttributes[] attributes = (ErrorCodeAttributes[])mi.GetCustomAttributes(typeof(ErrorCodeAttributes), false);
                        if (attributes == null)
                        {
                            break;
                        }
                        foreach (ErrorCodeAttributes attribute in attributes)
                        {
                            // Only the first attribute decides; for example, a Retriable first
                            // attribute gives false.
                            if (attribute.Retriable)
                            {
                                isCommon = false;
                            }
                            break;
                        }
                        break;
                    }
                }
                catch { }
            }
            else
            {
                isCommon = false;
            }
            return isCommon;
        }
    }
}
