using System;
using BackwardCompatibilityUtility;

namespace Examples
{
    // 001: "errorcodes <errorId|code> ..." prints the legacy code of an error id, or the error id of a code.
    public static class ErrorCodesExample
    {
        public static int Run(string[] args)
        {
            foreach (string arg in args)
            {
                if (int.TryParse(arg, out int code))
                    Console.WriteLine(code + " -> " + BackwardCompatibilityErrorCodeResolver.GetErrorIdByErrorCode(code));
                else
                    Console.WriteLine(arg + " -> " + BackwardCompatibilityErrorCodeResolver.GetErrorCodeByErrorId(arg));
            }
            return 0;
        }
    }
}
