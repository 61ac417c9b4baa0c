/*
 * Builds the exceptions thrown by this component: CreateException joins the class and function
 * names with a comma and space, and wraps them with the error ID, a stack trace and the component
 * source constant in a new CCustomException.
 */
using System;
using custom_exception;

namespace P2PController
{
	/// <summary>
	/// Summary description for CCustomException.
	/// </summary>
    public class CCustomExceptionHandler : CCustomException
    {
        public CCustomExceptionHandler()
            : base()
        {
        }

        public static CCustomException CreateException(System.UInt32 errorID, string className, string functionName,
            string trace)
        {
            CCustomException exception = new CCustomException(errorID, P2PControllerConstants.COMP_SOURCE,
                className + ", " + functionName, trace);
            return exception;
        }
    }
}
