/*
 * Holds a CommonErrorCode in a settable property, supplied either through the constructor or by
 * later assignment.
 */
namespace Pritatro.Common.CustomException
{
    public class CommonExceptionData
    {
        public CommonExceptionData() { }
        public CommonExceptionData(CommonErrorCode errorCode)
        {
            ErrorCode = errorCode;
        }
        public CommonErrorCode ErrorCode { get; set; }  

    }
}
