/*
 * Feeds key files to the shared SoftwareSystemKeyManager instance. A printing observer is
 * registered for the whole import and removed before the results are queried. A folder argument
 * goes to LoadKeyFromDirectory, whose refusals are not printed. Any other argument is loaded as a
 * one-file list, and the files it returns as refused are printed.
 */
using System;
using System.IO;
using SSKM;

namespace Examples
{
    // 032: "sskm <file.key|folder> ..." imports system key files (a folder: all its *.key files) into the
    // SoftwareSystemKeyManager and prints the files refused, the system IDs imported and the observer's notices.
    public static class SskmExample
    {
        class PrintingObserver : IObserver
        {
            public void Notify(IEvent ev)
            {
                // Prints only the event's type name; the wording of the line is fixed and does not
                // come from the event.
                Console.WriteLine("observer notified: new system key imported (" + ev.GetType().Name + ")");
            }
        }

        public static int Run(string[] args)
        {
            SoftwareSystemKeyManager manager = SoftwareSystemKeyManager.Instance;
            var observer = new PrintingObserver();
            manager.Register(observer);
            foreach (string arg in args)
            {
                // An argument that is not an existing folder, including a path that does not exist
                // at all, is treated as a file.
                if (Directory.Exists(arg))
                {
                    Console.WriteLine("LoadKeyFromDirectory " + arg);
                    manager.LoadKeyFromDirectory(arg);
                }
                else
                {
                    foreach (string invalid in manager.LoadKeyFromFiles(new[] { arg }))
                        Console.WriteLine("invalid key file: " + invalid);
                }
            }
            manager.Deregister(observer);
            Console.WriteLine("no system id imported: " + manager.IsNoSystemIdImported());
            Console.WriteLine("system ids: [" + string.Join(", ", manager.GetSystemIdList()) + "]");
            return 0;
        }
    }
}
