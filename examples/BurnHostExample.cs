using System;
using System.IO;
using WixToolset.Mba.Core;
using BAData = BADataHandler.BADataHandler;
using BundleLogger = Logger.Logger;

namespace Examples
{
    // 013 and 014: "burnhost <BootstrapperApplicationData.xml> <bundle log>" plays the Burn engine's part: it loads the
    // bundle data that Burn hands a bootstrapper application, gives the BA's BADataHandler and Logger their engine
    // objects, prints the packages, the prerequisites and a name look-up, and logs each step into the bundle log.
    public static class BurnHostExample
    {
        // The engine's log: Burn appends every line a bootstrapper application logs to the bundle log file.
        private class BundleLogEngine : IEngine
        {
            private readonly string _logFile;

            public BundleLogEngine(string logFile)
            {
                _logFile = logFile;
            }

            public void Log(LogLevel level, string message)
            {
                File.AppendAllText(_logFile, $"[{DateTime.Now:yyyy-MM-ddTHH:mm:ss}] {level}: {message}{Environment.NewLine}");
            }
        }

        public static int Run(string[] args)
        {
            var handler = new BAData(new BootstrapperApplicationData(args[0]));
            var logger = new BundleLogger(new BundleLogEngine(args[1]));

            logger.Log(LogLevel.Standard, "Bootstrapper application data loaded from " + args[0]);
            foreach (var package in handler.GetPackages())
            {
                Console.WriteLine($"package {package.Key}: {package.Value.DisplayName}");
                logger.Log(LogLevel.Verbose, "Package " + package.Key);
            }

            foreach (var package in handler.GetPrerequisitesPackages())
            {
                Console.WriteLine($"prerequisite {package.Key}: {handler.GetPackageNameById(package.Key)}");
                logger.Log(LogLevel.Standard, "Prerequisite " + package.Key);
            }

            for (var i = 2; i < args.Length; i++)
            {
                Console.WriteLine($"name of {args[i]}: {handler.GetPackageNameById(args[i])}");
            }

            Console.WriteLine("bundle log: " + args[1]);
            return 0;
        }
    }
}
