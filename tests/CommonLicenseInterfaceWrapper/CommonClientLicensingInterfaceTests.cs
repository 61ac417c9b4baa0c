/*
 * Drives the licensing client wrapper in three cases: an address nothing listens on, a local test
 * license server that refuses the request, and a feature checkout that finds nothing. Each test
 * builds a client through Client and disposes it with using. Each test then reads the outcome of
 * the last call from Error().
 */
using System.Collections.Generic;
using PELRAVEL;
using Xunit;

namespace Tests.CliExt
{
    public class CommonClientLicensingInterfaceTests
    {
        private static CommonClientLicensingInterface Client(string serverUrl, string deviceId)
        {
            // The trusted storage path is empty and the proxy settings are default-constructed.
            // Only the server URL and the device ID change from test to test.
            var config = new ConfigInfo { fnoServerURL = serverUrl, trustedStoragePath = string.Empty, proxyInfo = new ProxyInfo() };
            return new CommonClientLicensingInterface(config, new DeviceInfo(deviceId, "RMC", "north-site-license-host"));
        }

        [Fact]
        public void DeviceInfoComesBackThroughTheNativeLayout()
        {
            // Nothing listens on port 1 of the loopback address, yet getDeviceInfo reports
            // noError. It gives back the ID and alias passed to the constructor.
            using (CommonClientLicensingInterface client = Client("http://127.0.0.1:1", "HOST-1"))
            {
                DeviceInfo device = client.getDeviceInfo();

                Assert.Equal(CllCode.noError, client.Error());
                Assert.Equal("HOST-1", device.deviceId);
                Assert.Equal("north-site-license-host", device.deviceAlias);
            }
        }

        [Fact]
        public void ACapabilityRequestIsRefusedByTheServer()
        {
            // The test server records each request line it gets. That lets the assertion check
            // that exactly one POST reached the device services path before the login error.
            using (var server = new LicenseServer.LicenseServer())
            using (CommonClientLicensingInterface client = Client(server.Url, "HOST-1"))
            {
                var request = new DeviceRequest(new DeviceInfo("HOST-1", "", ""), new List<ActivationInfo> { new ActivationInfo("AID-1", 1) }, new List<FeatureInfoCount>());

                DeviceCapabilityResponse response = client.sendRequestToFNOServer(request);

                Assert.Equal(CllCode.loginErr, client.Error());
                Assert.Empty(response.binaryResponse);
                Assert.Equal(new[] { "POST /flexnet/deviceservices" }, server.Requests);
            }
        }

        [Fact]
        public void NoLicenceCanBeCheckedOut()
        {
            using (CommonClientLicensingInterface client = Client("http://127.0.0.1:1", "HOST-1"))
            {
                // No licence can be found, so the call reports featureNotFound. It still returns a
                // response with an empty reference ID and a zero count, not null.
                AcquireLicenseResponse response = client.acquireLicense(new FeatureInfoCount { featureName = "RMC_FEATURE", featureVersion = "1.0", featureCount = 1 });

                Assert.Equal(CllCode.featureNotFound, client.Error());
                Assert.Equal(string.Empty, response.referenceId);
                Assert.Equal(0, response.featureProperties.featureInfoCount.featureCount);
            }
        }
    }
}
