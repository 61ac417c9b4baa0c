/*
 * Wraps a GeneralErrorCode in CommonException, passing the code's integer value and member name,
 * plus an optional message and inner exception. The constructors differ only in which of these
 * extras they forward. The message-only constructor fixes the code to GenericError.
 * IsUnretriableGeneralError maps a raw integer back to its enum member and reads
 * ErrorCodeAttributes from it to judge retriability.
 */
namespace GeneralError
{
    #region

    using System;
    using System.Reflection;
    using Pritatro.Common.CustomException;

    #endregion

    [Serializable]
    public class GeneralException : CommonException
    {
        #region Constructors and Destructors

        public GeneralException(string message)
            : base((int)GeneralErrorCode.GenericError, GeneralErrorCode.GenericError.ToString(), message)
        {
        }

        public GeneralException(GeneralErrorCode errorEnum)
            : base((int)errorEnum, errorEnum.ToString())
        {
        }

        public GeneralException(GeneralErrorCode errorEnum, string message)
            : base((int)errorEnum, errorEnum.ToString(), message)
        {
        }

        public GeneralException(GeneralErrorCode errorEnum, Exception systemException)
            : base((int)errorEnum, errorEnum.ToString(), systemException)
        {
        }

        public GeneralException(GeneralErrorCode errorEnum, string message, Exception systemException)
            : base((int)errorEnum, errorEnum.ToString(), message, systemException)
        {
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Returns false for integers outside the enum. For a defined code it returns true unless
        /// the member's first ErrorCodeAttributes reports Retriable. Example: 99 gives false; 4
        /// (InvalidArgument) has no attribute, so the loop body never runs and it gives true.
        /// </summary>
        public static bool IsUnretriableGeneralError(int errorCode)
        {
            var returnValue = true;
            var generalErrorCodeType = typeof(GeneralErrorCode);
            // GetEnumName yields null for undefined values; the name is used only inside the
            // IsDefined branch.
            var generalErrorCodeName = generalErrorCodeType.GetEnumName(errorCode);

            if (Enum.IsDefined(generalErrorCodeType, errorCode))
            {
                var memberInfos = generalErrorCodeType.GetMember(generalErrorCodeName);

                // Any reflection exception is swallowed, leaving returnValue as last set.
                try
                {
                    foreach (var memberInfo in memberInfos)
                    {
                        var attributes =
                            (ErrorCodeAttributes[])
                            memberInfo.GetCustomAttributes(typeof(ErrorCodeAttributes), inherit: false);

                        if (attributes == null)
                        {
                            break;
                        }

                        foreach (var attribute in attributes)
                        {
                            if (attribute.Retriable)
                            {
                                returnValue = false;
                            }

                            // Only the first attribute is read, and the outer break likewise stops
                            // after the first matching member.
                            break;
                        }

                        break;
                    }
                }
                    // ReSharper disable EmptyGeneralCatchClause
                catch
                {
                }

                // ReSharper restore EmptyGeneralCatchClause
            }
            else
            {
                returnValue = false;
            }

            return returnValue;
        }

        #endregion
    }
}
