/*
 * For each integer argument, passes the same number as a GeneralErrorCode and as a
 * CommonCommunicationErrorCode to the libraries' null-parameter guards, with null as the parameter
 * so that a guard that throws shows its exception type and ids. It then prints both retriable
 * checks and wraps an InvalidOperationException with Source "code|" through
 * CCustomException.Rethrow.
 */
using System;
using CommonCommunicationError;
using custom_exception;
using GeneralError;
using Pritatro.Common.CustomException;

namespace Examples
{
    // 018, 022, 005, custom_exception: "errors <code> ..." runs the argument guard of each error library for the code,
    // looks up whether the code is retriable, and raises a CCustomException with it as error id.
    public static class ErrorsExample
    {
        public static int Run(string[] args)
        {
            foreach (string arg in args)
            {
                // A non-numeric argument throws FormatException and ends the run.
                int code = int.Parse(arg);
                try
                {
                    // Casting any int to the enum compiles and runs even when no member has that
                    // value.
                    GeneralErrorHelper.CheckIfParameterIsNull(null, (GeneralErrorCode)code);
                }
                catch (CommonException ex)
                {
                    Console.WriteLine(code + " guard: " + ex.GetType().Name + " " + ex.ErrorId + " (" + ex.ErrorNumber + ")");
                }
                try
                {
                    CommonCommunicationErrorHelper.CheckIfParameterIsNull(null, (CommonCommunicationErrorCode)code);
                }
                catch (CommonException ex)
                {
                    Console.WriteLine(code + " guard: " + ex.GetType().Name + " " + ex.ErrorId + " (" + ex.ErrorNumber + ")");
                }
                Console.WriteLine(code + " unretriable: general=" + GeneralException.IsUnretriableGeneralError(code)
                    + " communication=" + CommonCommunicationException.IsUnretriableCommonCommunicationError(code));
                try
                {
                    // Source "code|" matches the id prefix: "1034" gives ErrorID 1034 and Message
                    // "1034\tSystem.InvalidOperationException, errors example", while "-5" has a
                    // minus sign, does not match and gives ErrorID 1.
                    CCustomException.Rethrow(new InvalidOperationException("errors example") { Source = code + "|" });
                }
                catch (CCustomException ex)
                {
                    // The tab between id and text is printed as \t so the line stays readable.
                    Console.WriteLine(code + " CCustomException: ErrorID=" + ex.ErrorID + " Message=" + ex.Message.Replace("\t", "\\t"));
                }
            }
            return 0;
        }
    }
}
