/*
 * Drives CPhoenixCPServices through one session in a fixed order: construct on the install path,
 * read the archive, check for a password, then print product info and the codeplug document before
 * any update. An optional update file is passed whole, as its OuterXml, to ModifyItem, and the
 * fields it names are read back with RetrieveItem after the update, after Undo and after Redo, so
 * the three states can be compared. A CCustomException at any step ends the run with exit code 1.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using custom_exception;
using phoenix_cpservices;

namespace Examples
{
    // 033: "cpservices <installPath> <archive> [updates.xml] [newArchive]" starts the codeplug services on the data files of
    // an install path (examples/bin/cpservices), opens an archive and prints its codeplug; with an <UPDATES> file it applies
    // it, prints the updated fields, undoes and redoes it; with a new archive name it saves the codeplug there.
    public static class CPServicesExample
    {
        public static int Run(string[] args)
        {
            // Fewer than two arguments print usage and exit 2 before any service is created.
            if (args.Length < 2)
            {
                Console.WriteLine("usage: cpservices <installPath> <archive> [updates.xml] [newArchive]");
                return 2;
            }
            string installPath = args[0];
            try
            {
                // installPath is passed by ref, so the variable may hold a different value after
                // the constructor returns.
                var services = new CPhoenixCPServices(ref installPath);
                bool oldEncryption = false;
                services.ReadArchive(args[1], ref oldEncryption);
                bool passwordRequired = false;
                // The answer arrives through passwordRequired; a protected archive ends the run
                // with 1 before the product or document is printed.
                services.IsPasswordRequired(null, 1, ref passwordRequired);
                if (passwordRequired)
                {
                    Console.WriteLine("the archive is protected by a codeplug password");
                    return 1;
                }
                string productName = string.Empty, model = string.Empty, document = string.Empty;
                services.GetProductInfo(ref productName, ref model);
                Console.WriteLine(productName + " (" + model + ")");
                services.GetDocument(ref document);
                Console.WriteLine(document);
                if (args.Length > 2)
                {
                    var updates = new XmlDocument();
                    updates.Load(args[2]);
                    string buffer = updates.OuterXml;
                    services.ModifyItem(ref buffer);
                    // Called after ModifyItem and before the first read-back of the fields.
                    services.EndUpdates();
                    Console.WriteLine("modified: " + Fields(services, updates));
                    services.Undo();
                    Console.WriteLine("undone:   " + Fields(services, updates));
                    services.Redo();
                    Console.WriteLine("redone:   " + Fields(services, updates));
                }
                // Saving and Close happen only when a fourth argument is given, after any update,
                // undo and redo, so the saved codeplug is the redone one.
                if (args.Length > 3)
                {
                    services.WriteArchive(args[3]);
                    services.Close();
                    Console.WriteLine("saved " + args[3]);
                }
                return 0;
            }
            catch (CCustomException e)
            {
                Console.WriteLine("error " + e.ErrorID + ": " + e.Message);
                return 1;
            }
        }

        // the current values of the fields an <UPDATES> document names
        private static string Fields(CPhoenixCPServices services, XmlDocument updates)
        {
            // The three lists are kept index-aligned: entry i in each describes the same field.
            var tags = new ArrayList();
            var listIDs = new ArrayList();
            var listLetIDs = new ArrayList();
            // Selects every element with a ListID attribute and no child elements. Example: <Freq
            // ListID="3" ListLetID="2"/> adds "Freq", 3, 2; without ListLetID it adds -1. A
            // non-numeric attribute makes int.Parse throw FormatException, which the
            // CCustomException handler does not catch.
            foreach (XmlElement field in updates.SelectNodes("//*[@ListID and not(*)]"))
            {
                tags.Add(field.Name);
                listIDs.Add(int.Parse(field.GetAttribute("ListID")));
                listLetIDs.Add(field.HasAttribute("ListLetID") ? int.Parse(field.GetAttribute("ListLetID")) : -1);
            }
            string values = string.Empty;
            services.RetrieveItem(tags, listIDs, listLetIDs, ref values);
            return values;
        }
    }
}
