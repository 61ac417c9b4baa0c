using System;
using custom_exception;
using phoenix_cpservices;

namespace Examples
{
    // 033: "cpservices <installPath> [modelNumber ...]" starts the codeplug services on the data files of an install
    // path (examples/bin/cpservices) and prints the radio class of each model number.
    public static class CPServicesExample
    {
        public static int Run(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: cpservices <installPath> [modelNumber ...]");
                return 2;
            }
            string installPath = args[0];
            try
            {
                var services = new CPhoenixCPServices(ref installPath);
                Console.WriteLine("codeplug services started on " + installPath);
                for (int i = 1; i < args.Length; i++)
                {
                    string radioType = string.Empty;
                    services.GetRadioType(args[i], ref radioType);
                    Console.WriteLine(args[i] + " -> " + radioType);
                }
                return 0;
            }
            catch (CCustomException e)
            {
                Console.WriteLine("error " + e.ErrorID + ": " + e.Message);
                return 1;
            }
        }
    }
}
