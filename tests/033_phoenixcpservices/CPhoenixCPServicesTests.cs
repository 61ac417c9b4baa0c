using System;
using System.IO;
using System.Linq;
using System.Xml;
using custom_exception;
using phoenix_cpservices;
using phoenix_cpservices.CFSAppFeatures;
using Xunit;

namespace Tests.PhoenixCPServices
{
    public class CPhoenixCPServicesTests
    {
        internal static string InstallPath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cpservices");
        }

        [Fact]
        public void StartsOnTheInstallPathAndKnowsTheRadioClassOfEachModel()
        {
            string installPath = InstallPath();
            var services = new CPhoenixCPServices(ref installPath);

            string radioType = string.Empty;
            services.GetRadioType("NEOP-V-H", ref radioType);
            Assert.Equal("PHOENIX_PORTABLE", radioType);
            services.GetRadioType("MOR-U-L", ref radioType);
            Assert.Equal("PHOENIX_MOBILE", radioType);

            var unknown = Assert.Throws<CCustomException>(() => services.GetRadioType("NO-SUCH-MODEL", ref radioType));
            Assert.Equal((uint)CPhoenixCPServicesErrorID.REQ_PAYLOAD_NOT_SUPPORTED, unknown.ErrorID);
        }

        [Fact]
        public void NoCfsFeatureIsActiveUnlessPurchased()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<A><F><VALID><CFS>GPS</CFS></VALID></F><CS_INFO_TYPE/><CS_INFO_TYPE><CS_CFS>GPS</CS_CFS></CS_INFO_TYPE></A>");
            var handler = new CFSAppHandler(doc.DocumentElement, doc.DocumentElement);

            Assert.False(handler.ValidateFeature(doc.SelectNodes("//VALID/CFS"), false));
            Assert.True(handler.ValidateFeature(doc.SelectNodes("//CS_INFO_TYPE[1]/CS_CFS"), true));
            Assert.False(handler.ValidateFeature(doc.SelectNodes("//CS_CFS"), true));
            Assert.Empty(CFSAppHandler.ActiveFeatureString);
        }
    }
}
