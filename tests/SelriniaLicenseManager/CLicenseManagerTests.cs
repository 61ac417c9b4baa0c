/*
 * Exercises CLicenseManager against a local licence server that refuses requests. The tests check
 * the ErrorID that each refused call raises and the requests the server saw. The server URL is
 * written in the constructor and blanked in Dispose before the server stops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CFSAdaptor;
using custom_exception;
using SelriniaLicenseManager;
using Xunit;

namespace Tests.SelriniaLicensing
{
    // The licence manager against the refusing licence server; DraraNo and CFSAdaptor read its URL from their config files.
    [Collection("SelriniaLicenseServerUrl")]
    public class CLicenseManagerTests : IDisposable
    {
        private readonly LicenseServer.LicenseServer server = new LicenseServer.LicenseServer();
        private readonly CLicenseManager manager = new CLicenseManager();

        public CLicenseManagerTests()
        {
            SetServerUrl(server.Url);
        }

        public void Dispose()
        {
            SetServerUrl(string.Empty);
            server.Dispose();
        }

        /// <summary>
        /// Overwrites both config files in the application base directory with a single
        /// LicenseServerUrl setting.
        /// </summary>
        private static void SetServerUrl(string url)
        {
            foreach (string assembly in new[] { "DraraNo.dll", "CFSAdaptor.dll" })
                File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assembly + ".config"),
                    "<configuration><appSettings><add key=\"LicenseServerUrl\" value=\"" + url + "\"/></appSettings></configuration>");
        }

        /// <summary>
        /// IsType fails when no exception is thrown and when the exception has any other type, a
        /// subclass included.
        /// </summary>
        private static uint ErrorOf(Action job)
        {
            return Assert.IsType<CCustomException>(Record.Exception(job)).ErrorID;
        }

        [Fact]
        public void ServerConnectionFailsWhenTheVersionCallFails()
        {
            // With the server up and its version call answering, this call must not throw.
            manager.TestServerConnection();

            server.Version = null;
            Assert.Equal(3602u, ErrorOf(() => manager.TestServerConnection()));
            // An empty URL gives the same 3602 as a failing version call.
            SetServerUrl(string.Empty);
            Assert.Equal(3602u, ErrorOf(() => manager.TestServerConnection()));
        }

        [Fact]
        public void ServerQueriesAreRefusedWithTheirErrorIds()
        {
            List<CFeatureItem> features;
            List<CLicenseItem> licences;

            Assert.Equal(3600u, ErrorOf(() => manager.RetrieveFeatureInfo(" EID-1 ", out features)));
            Assert.Equal(3601u, ErrorOf(() => manager.RetrieveLicenseInfo("AID-1", out licences)));
            Assert.Equal(3603u, ErrorOf(() => manager.RegisterRadio("AID-1", 2, new List<string> { "481TGR1234" }, (o, n) => n)));
            // The server's request log shows that the registration was posted to the fulfilment
            // service.
            Assert.Contains("POST /flexnet/services/LicenseFulfillmentService", server.Requests);
        }

        [Fact]
        public void AppActivationIsRefusedThroughTheNativeErrorCallback()
        {
            var seen = new List<ManagedFlxCommsStatusCodes>();

            // The callback records each status it is handed and returns it unchanged.
            Assert.Equal(3603u, ErrorOf(() => manager.RegisterAppFeature("AID-1", (o, n) => { seen.Add(n); return n; })));

            // The statuses run from creating the request to the error status.
            Assert.Equal(ManagedFlxCommsStatusCodes.flxCommsStatusCreatingRequest, seen[0]);
            Assert.Equal(ManagedFlxCommsStatusCodes.flxCommsStatusError, seen[seen.Count - 1]);
            Assert.Contains("POST /flexnet/activation", server.Requests);
        }

        [Fact]
        public void NothingIsLicensedLocally()
        {
            List<CLicenseItem> trusted;
            // The query fills the out list with an empty list rather than leaving it null.
            manager.QueryTrusted("481TGR1234", out trusted);

            Assert.Empty(trusted);
            Assert.False(manager.CheckRadioFeature("AID-1", "481TGR1234"));
            Assert.False(manager.CheckAppFeature("RM_APP", "1.0"));
            // Returning a blank licence item is refused with 3622.
            Assert.Equal(3622u, ErrorOf(() => manager.ReturnFeature(new CLicenseItem(), (o, n) => n)));
        }
    }
}
