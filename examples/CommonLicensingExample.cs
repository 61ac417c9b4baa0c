/*
 * Calls the licensing interface in order: host id, initialise, local feature query, entitlement
 * lookup, then cleanup. With only an entitlement id it starts a LicenseServer and uses its Url;
 * with a second argument that URL is used and no server is created.
 */
using System;
using commonLicensing;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;

namespace Examples
{
    // 020: "commonlicensing <entitlementId> [serverUrl]" initialises licensing against the server (the refusing licence
    // server stand-in on 127.0.0.1 when no URL is given) and queries the entitlement; prints the outcome.
    public static class CommonLicensingExample
    {
        public static int Run(string[] args)
        {
            // A using block on a null value is allowed and skips Dispose, so the URL case needs no
            // server.
            using (var server = args.Length > 1 ? null : new LicenseServer.LicenseServer())
            {
                string url = args.Length > 1 ? args[1] : server.Url;
                string hostId = CommonLicenseInterface.GetHostID(ApplicationType.RMC.ToString());
                CommonLicenseInterface.InitializeLicensing(hostId, ApplicationType.RMC, Environment.CurrentDirectory, url);
                Console.WriteLine("licensing initialised for " + hostId + " against " + url);
                Console.WriteLine("features licensed locally: " + CommonLicenseInterface.QueryFeaturesExists());
                try
                {
                    bool isFNP;
                    EntitlementList entitlements = CommonLicenseInterface.GetEntitlementDetails(args[0], out isFNP, true);
                    Console.WriteLine("entitlement " + args[0] + ": " + entitlements.entitlementItems.Count + " line item(s)");
                }
                catch (CommonException ex)
                {
                    Console.WriteLine("entitlement " + args[0] + " refused: " + ex.ErrorId + " (" + ex.ErrorNumber + ")");
                }
                CommonLicenseInterface.CleanupLicensing();
            }
            return 0;
        }
    }
}
