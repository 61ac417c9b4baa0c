using System;
using System.Xml;
using custom_exception;
using phoenix_cpservices;
using StandInRadio;

namespace Examples
{
    // 033 radio jobs: "cpradio <installPath> <archive>" makes a stand-in radio (stubs/Radio) of the archive's model and
    // serial number, writes the archive's codeplug to it, then reads the radio's device information back and prints it.
    public static class CPRadioExample
    {
        public static int Run(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: cpradio <installPath> <archive>");
                return 2;
            }
            string installPath = args[0];
            try
            {
                var archive = new CPhoenixCPServices(ref installPath);
                bool oldEncryption = false, passwordRequired = false;
                archive.ReadArchive(args[1], ref oldEncryption);
                archive.IsPasswordRequired(null, 1, ref passwordRequired);
                string document = string.Empty;
                archive.GetDocument(ref document);
                var codeplug = new XmlDocument();
                codeplug.LoadXml(document);
                string model = codeplug.SelectSingleNode("//RS_MODELNUM").InnerText;
                string serial = codeplug.SelectSingleNode("//RS_SERIALNUM").InnerText;
                InMemoryRadio radio = FactoryRadio.Make(model, serial, "040000");
                archive.WriteDevice(radio, null);
                archive.Close();
                Console.WriteLine("written to radio " + model + " " + serial);

                var services = new CPhoenixCPServices(ref installPath);
                services.IsPasswordRequired(radio, 0, ref passwordRequired);
                string info = "DeviceInfo";
                bool autoCorrect = false;
                services.ReadDevice(radio, ref info, ref autoCorrect, null);
                Console.WriteLine(info);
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
