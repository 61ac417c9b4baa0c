using System;
using System.Collections.Generic;
using System.IO;
using SelriniaLicenseManager;

namespace Examples
{
    // 030: "selrinialicense <entitlementId> [serverUrl]" sets the licence server URL of DraraNo and CFSAdaptor (their
    // config files beside them; the refusing licence server stand-in on 127.0.0.1 when no URL is given), then runs
    // TestServerConnection and RetrieveFeatureInfo; prints what comes back.
    public static class SelriniaLicenseExample
    {
        public static int Run(string[] args)
        {
            using (var server = args.Length > 1 ? null : new LicenseServer.LicenseServer())
            {
                string url = args.Length > 1 ? args[1] : server.Url;
                foreach (string assembly in new[] { "DraraNo.dll", "CFSAdaptor.dll" })
                    File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assembly + ".config"),
                        "<configuration><appSettings><add key=\"LicenseServerUrl\" value=\"" + url + "\"/></appSettings></configuration>");
                var manager = new CLicenseManager();
                try
                {
                    manager.TestServerConnection();
                    Console.WriteLine("licence server " + url + " answers");
                    List<CFeatureItem> features;
                    manager.RetrieveFeatureInfo(args[0], out features);
                    Console.WriteLine("entitlement " + args[0] + ": " + features.Count + " activation id(s)");
                }
                catch (custom_exception.CCustomException ex)
                {
                    Console.WriteLine("refused with error " + ex.ErrorID + ": " + ex.Message.Replace("\t", " ")
                        + (ex.InnerException == null ? string.Empty : " <- " + ex.InnerException.Message));
                }
            }
            return 0;
        }
    }
}
