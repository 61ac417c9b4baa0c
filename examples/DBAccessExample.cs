/*
 * Writes the database folder into the current user's registry before any database call, then
 * creates or upgrades the CPS database, logs one system event and prints every log entry. Missing
 * arguments exit 2 and a CCustomException from the database work exits 1.
 */
using System;
using System.Globalization;
using custom_exception;
using DBAccess;
using Microsoft.Win32;
using RegistryAccess;

namespace Examples
{
    // 010: "dbaccess <folder> <systemAlias> [eventType]" points the database folder setting at <folder>, creates the
    // CPS database there (bound to this host), logs one event of the system and lists the log.
    public static class DBAccessExample
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: dbaccess <folder> <systemAlias> [eventType 0-6]");
                return 2;
            }
            // The folder is created first, and CreateDirectory does nothing if it exists; the
            // registry gets the full path, so a relative folder is resolved against the current
            // directory.
            System.IO.Directory.CreateDirectory(args[0]);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(CPersistentApplicationSettings.SETTINGS_KEY))
                key.SetValue(CPersistentApplicationSettings.DATABASE_PATH_VALUE, System.IO.Path.GetFullPath(args[0]));

            try
            {
                return Log(args);
            }
            catch (CCustomException e)
            {
                Console.WriteLine("error " + e.ErrorID + ": " + e.Message);
                return 1;
            }
        }

        private static int Log(string[] args)
        {
            // Host id is the Base64 of the UTF-8 machine name, e.g. "AB" gives "QUI=".
            string hostID = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName));
            new DBAccessBase(DBConstants.ApplicationType.CPS).UpgradeOrCreateDB(hostID);

            CSystemAccess log = new CSystemAccess(DBConstants.ApplicationType.CPS);
            // Defaults to "1"; the argument is inserted into the EVENTTYPE element exactly as
            // typed.
            string eventType = args.Length > 2 ? args[2] : "1";
            // DATETIME uses the invariant "s" pattern, yyyy-MM-ddTHH:mm:ss, so the text does not
            // depend on the machine's culture.
            log.LogSystemEvent(args[1], "<LOG><EVENTTYPE>" + eventType + "</EVENTTYPE><DATETIME>" +
                DateTime.Now.ToString("s", CultureInfo.InvariantCulture) + "</DATETIME><USER>" + Environment.UserName +
                "</USER><RC_SUBSCRIBERID>1</RC_SUBSCRIBERID><REPEATER_IP>127.0.0.1</REPEATER_IP>" +
                "<MTST_MTSTUDPPT>50000</MTST_MTSTUDPPT><RESPONSE>ok</RESPONSE></LOG>");

            foreach (SystemLogItem item in log.GetLog())
                Console.WriteLine(item.Timestamp.ToString("s", CultureInfo.InvariantCulture) + "  " + item.SystemAlias + "  " +
                    item.EventType + "  " + item.UserName + "  " + item.IPAddress + ":" + item.UDPPort + "  " + item.Response);
            return 0;
        }
    }
}
