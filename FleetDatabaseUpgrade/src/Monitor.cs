/*
 * Appends a line stamped day/month/year to dbupgrade.log beside the executable, then echoes the
 * text to the console. Any exception is swallowed, and a failed write also skips the console echo.
 */
using System;
using System.IO;

namespace FleetDatabaseUpgrade
{
    class Monitor
    {
        static string logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dbupgrade.log");
        public static void Write(string log)
        {
            try
            {
		using (StreamWriter sw = new StreamWriter(logFile,true))
                    {
                        sw.WriteLine(string.Format("{0}:{1}", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"), log));
                        sw.Dispose();
                        Console.WriteLine(log);
                    }        
            }
            catch
            { }

        }
    }
}
