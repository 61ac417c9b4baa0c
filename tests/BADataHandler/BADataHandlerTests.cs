/*
 * Tests BADataHandler against a BootstrapperApplicationData.xml that sits beside this source file,
 * and checks that Logger passes the level and message to the engine unchanged.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using WixToolset.Mba.Core;
using Xunit;
using BAData = BADataHandler.BADataHandler;
using BundleLogger = Logger.Logger;

namespace Tests.BootstrapperParts
{
    public class BADataHandlerTests
    {
        /// <summary>
        /// CallerFilePath gives this file's compile-time path, so the XML is read from the test's
        /// folder in the source tree, not from the build output.
        /// </summary>
        private static string DataFile([CallerFilePath] string source = null)
        {
            return Path.Combine(Path.GetDirectoryName(source), "BootstrapperApplicationData.xml");
        }

        private static BAData Handler()
        {
            return new BAData(new BootstrapperApplicationData(DataFile()));
        }

        [Fact]
        public void GetPackagesGivesEveryPackageOfTheBundleById()
        {
            var packages = Handler().GetPackages();

            Assert.Equal(new[] { "CpsMsi", "DataMsi", "NetFx48Web" }, packages.Keys.OrderBy(k => k));
            Assert.Equal("Radio Programming Data Files", packages["DataMsi"].DisplayName);
        }

        [Fact]
        public void GetPrerequisitesPackagesGivesOnlyThePrerequisites()
        {
            // This holds only while NetFx48Web is the sole package that the data file names in a
            // prerequisite element.
            Assert.Equal(new[] { "NetFx48Web" }, Handler().GetPrerequisitesPackages().Keys);
        }

        [Fact]
        public void GetPackageNameByIdGivesTheDisplayNameOrTheIdWhenUnknown()
        {
            var handler = Handler();

            Assert.Equal("Microsoft .NET Framework 4.8", handler.GetPackageNameById("NetFx48Web"));
            Assert.Equal("NoSuchPackage", handler.GetPackageNameById("NoSuchPackage"));
        }

        private class RecordingEngine : IEngine
        {
            public readonly List<string> Lines = new List<string>();

            public void Log(LogLevel level, string message)
            {
                // The enum's ToString gives the member name, so an Error call with "install
                // failed" records "Error: install failed".
                Lines.Add(level + ": " + message);
            }
        }

        [Fact]
        public void LoggerLogHandsTheLevelAndMessageToTheEngine()
        {
            var engine = new RecordingEngine();

            new BundleLogger(engine).Log(LogLevel.Error, "install failed");

            Assert.Equal(new[] { "Error: install failed" }, engine.Lines);
        }
    }
}
