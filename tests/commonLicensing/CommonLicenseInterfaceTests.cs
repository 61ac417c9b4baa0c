/*
 * Exercises the static CommonLicenseInterface against a local licence server that refuses
 * requests. Each refused call is matched to the string ErrorId of the CommonException it throws,
 * and the server's request log shows which endpoints were called and in what order. Other tests
 * cover initialising again after cleanup or Dispose, an unreachable server, responses that fail to
 * verify, and helpers that work locally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using commonLicensing;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using Xunit;

namespace Tests.CommonLicensing
{
    // CommonLicenseInterface is static: each test initialises it against its own refusing licence server and cleans up.
    [Collection("CommonLicenseInterface")]
    public class CommonLicenseInterfaceTests : IDisposable
    {
        private readonly LicenseServer.LicenseServer server = new LicenseServer.LicenseServer();

        /// <summary>
        /// Initialises with host HOST-1, the RMC type, the temp folder and this server's URL.
        /// </summary>
        public CommonLicenseInterfaceTests()
        {
            CommonLicenseInterface.InitializeLicensing("HOST-1", ApplicationType.RMC, Path.GetTempPath(), server.Url);
        }

        public void Dispose()
        {
            CommonLicenseInterface.CleanupLicensing();
            server.Dispose();
        }

        /// <summary>
        /// IsAssignableFrom also accepts subclasses of CommonException, and the string ErrorId is
        /// returned for comparison.
        /// </summary>
        private static string ErrorOf(Action job)
        {
            return Assert.IsAssignableFrom<CommonException>(Record.Exception(job)).ErrorId;
        }

        [Fact]
        public void NothingIsLicensedLocally()
        {
            Assert.False(CommonLicenseInterface.QueryFeaturesExists());
        }

        [Fact]
        public void TrustedStorageIsOnlyForTheServerAndTheRefusalIsLogged()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RMC_Logger.log");
            // Deleting the log first means the later read sees only what this test writes.
            File.Delete(log);

            // Initialising again with the final flag true throws CLICIntializeError, and the
            // refusal is written to the log.
            Assert.Equal("CLICIntializeError", ErrorOf(() => CommonLicenseInterface.InitializeLicensing("HOST-1", ApplicationType.RMC, Path.GetTempPath(), server.Url, true)));
            Assert.Contains("Error LegacyCommonException", File.ReadAllText(log));
        }

        [Fact]
        public void ServerCallsAreRefusedWithTheirOwnCodes()
        {
            bool isFNP;
            SendDeviceRequest activation = CommonLicenseInterface.CreateActivationRequest("HOST-1",
                new List<SendDeviceRequest.ActivationInformation> { new SendDeviceRequest.ActivationInformation { ID = "AID-1", Count = 1 } });
            // Given null, the recover request still takes the device id HOST-1 from
            // initialisation.
            SendDeviceRequest recover = CommonLicenseInterface.CreateRecoverRequest(null);

            Assert.Equal("CLICInterfaceServerCommunicationError", ErrorOf(() => CommonLicenseInterface.GetEntitlementDetails("EID-1", out isFNP, true)));
            Assert.Equal("CLICInterfaceServerCommunicationError", ErrorOf(() => CommonLicenseInterface.GetDevicesQuery("AID-1")));
            // A reachable server refusing a POST gives a NoRetry code, while the refused GETs
            // above give the retriable one.
            Assert.Equal("CLICInterfaceServerCommunicationNoRetryError", ErrorOf(() => CommonLicenseInterface.SendRequestToServer(activation)));
            Assert.Equal("HOST-1", recover.DeviceID);
            Assert.Equal("CLICInterfaceServerRefreshCommunicationNoRetryError", ErrorOf(() => CommonLicenseInterface.SendRefreshRequestToServer(recover)));
            // Both send calls post to the same device services path after the two GETs, in call
            // order.
            Assert.Equal(new[] { "GET /flexnet/entitlements/EID-1", "GET /flexnet/devices?activationId=AID-1", "POST /flexnet/deviceservices", "POST /flexnet/deviceservices" },
                server.Requests);
        }

        [Fact]
        public void ServerThatCannotBeReachedIsARetriableError()
        {
            CommonLicenseInterface.CleanupLicensing();
            // Pointing at port 1 on loopback, where the connection fails, gives the retriable code
            // instead of the NoRetry code a refusing server gives.
            CommonLicenseInterface.InitializeLicensing("HOST-1", ApplicationType.RMC, Path.GetTempPath(), "http://127.0.0.1:1");

            Assert.Equal("CLICInterfaceServerCommunicationError",
                ErrorOf(() => CommonLicenseInterface.SendRequestToServer(CommonLicenseInterface.CreateRecoverRequest("HOST-1"))));
        }

        [Fact]
        public void AResponseThatDoesNotVerifyGrantsNothing()
        {
            // Three arbitrary bytes fail verification and throw, whereas the list overload answers
            // an empty response with false.
            byte[] response = { 1, 2, 3 };

            Assert.Equal("CLICInterfaceFeatureResponseQueryError", ErrorOf(() => CommonLicenseInterface.QueryFeaturesFromResponse(response, "HOST-1", "", "")));
            Assert.Equal("CLICInterfaceFeatureResponseQueryError", ErrorOf(() => CommonLicenseInterface.ValidateResponse(response, "HOST-1", "AID-1")));
            Assert.False(CommonLicenseInterface.ValidateResponse(new byte[0], "HOST-1", new List<string> { "AID-1" }));
        }

        [Fact]
        public void CleanupThenInitializeAgainGivesAFreshClient()
        {
            CommonLicenseInterface.CleanupLicensing();
            CommonLicenseInterface.InitializeLicensing("HOST-1", ApplicationType.RMC, Path.GetTempPath(), server.Url);

            Assert.False(CommonLicenseInterface.QueryFeaturesExists());
        }

        [Fact]
        public void DisposeThenCleanupAndInitializeAgainGivesAFreshClient()
        {
            // After an instance is disposed and the interface is cleaned up and initialised again,
            // the server is still reached, and its refusal gives the NoRetry code.
            new CommonLicenseInterface().Dispose();
            CommonLicenseInterface.CleanupLicensing();
            CommonLicenseInterface.InitializeLicensing("HOST-1", ApplicationType.RMC, Path.GetTempPath(), server.Url);

            Assert.Equal("CLICInterfaceServerCommunicationNoRetryError",
                ErrorOf(() => CommonLicenseInterface.SendRequestToServer(CommonLicenseInterface.CreateRecoverRequest("HOST-1"))));
        }

        [Fact]
        public void HostIdIsStablePerApplicationType()
        {
            // The host id repeats for one application type and differs between RMC and RMServer.
            Assert.Equal(CommonLicenseInterface.GetHostID("RMC"), CommonLicenseInterface.GetHostID("RMC"));
            Assert.NotEqual(CommonLicenseInterface.GetHostID("RMC"), CommonLicenseInterface.GetHostID("RMServer"));
        }

        [Fact]
        public void AidAndServerAddressAreWorkedOutLocally()
        {
            // The AID is the text after RID= in the feature's vendor string.
            Assert.Equal("AID-7", CommonLicenseInterface.GetAIDFromFeature(new FeatureItem { vendorString = "RID=AID-7" }));
            Assert.Equal("http://licensing-dev.example:8888", PublicCommonLicenseConstants.LicenseServerAddressType.DEV.GetLicenseServerAddress());
            // An enum value with no server address, here 9, is refused with
            // CLICLicenseServerAddressError.
            Assert.Equal("CLICLicenseServerAddressError", ErrorOf(() => ((PublicCommonLicenseConstants.LicenseServerAddressType)9).GetLicenseServerAddress()));
        }
    }
}
