using System;
using System.Collections.Generic;
using PELRAVEL;

namespace Examples
{
    // 004: "licenseclient <deviceId> [serverUrl]" makes a FlexNet Embedded client for the device and sends a capability
    // request to the licence server (the refusing stand-in on 127.0.0.1 when no URL is given); prints the CllCode.
    public static class LicenseClientExample
    {
        public static int Run(string[] args)
        {
            using (var server = args.Length > 1 ? null : new LicenseServer.LicenseServer())
            {
                string url = args.Length > 1 ? args[1] : server.Url;
                var config = new ConfigInfo { fnoServerURL = url, trustedStoragePath = string.Empty, proxyInfo = new ProxyInfo() };
                using (var client = new CommonClientLicensingInterface(config, new DeviceInfo(args[0], string.Empty, string.Empty)))
                {
                    Console.WriteLine("client for " + client.getDeviceInfo().deviceId + ": " + client.Error());
                    var request = new DeviceRequest(new DeviceInfo(args[0], string.Empty, string.Empty), new List<ActivationInfo>(), new List<FeatureInfoCount>());
                    DeviceCapabilityResponse response = client.sendRequestToFNOServer(request);
                    Console.WriteLine("capability request to " + url + ": " + client.Error() + " (HTTP " + client.ExtendedCllError() + "), "
                        + response.binaryResponse.Length + " bytes");
                    Console.WriteLine("features in trusted storage: " + client.queryFeatures(new FeatureInfo(string.Empty, string.Empty)).featurePropertiesList.Count);
                }
            }
            return 0;
        }
    }
}
