/*
 * Tests the fleet database upgrade tool's script loading, its version order and its chain of
 * upgrade steps. It also tests the format of the embedded SQL resources and a private helper that
 * shortens kit numbers. Scripts loads the scripts once, lazily, for the whole run, and every test
 * that needs the version order reads Scripts.Value first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using FleetDatabaseUpgrade;
using Xunit;
using UpgradeVersion = FleetDatabaseUpgrade.Version;

namespace Tests.FleetUpgrade
{
    public class FleetDatabaseUpgradeTests
    {
        // Biz.LoadAllScripts fills the static Version.VersionTree, so it runs once per test run, as in Program.Main.
        static readonly Lazy<Script[]> Scripts = new Lazy<Script[]>(Biz.LoadAllScripts);

        /// <summary>
        /// Versions in the order the loaded scripts come in. A version's position here is its
        /// expected order index.
        /// </summary>
        static readonly string[] Versions =
            { "1.1", "1.2", "1.3", "1.4", "1.5", "2.0", "2.1", "3.0", "3.1", "3.2", "3.3", "3.4.1", "3.5.1", "4.0" };

        [Fact]
        public void LoadAllScripts_LoadsEveryScriptAndOrdersTheVersionsUpToTheTarget()
        {
            Script[] scripts = Scripts.Value;

            Assert.Equal(Versions, scripts.Select(s => s.Version).ToArray());
            for (int i = 0; i < Versions.Length; i++)
                Assert.Equal(i.ToString(), UpgradeVersion.GetVersionOrderIndex(Versions[i]));
            // The target version is the last of the list, index 13.
            Assert.Equal((Versions.Length - 1).ToString(), UpgradeVersion.GetVersionOrderIndex(Biz.GetTargetVersion()));
        }

        [Fact]
        public void GetVersionOrderIndex_UnknownVersion_IsMinusOne()
        {
            // Touching Scripts.Value makes sure the version tree is filled before it is asked
            // about.
            Assert.NotNull(Scripts.Value);
            // A version that is not in the tree gives the string "-1", not an exception.
            Assert.Equal("-1", UpgradeVersion.GetVersionOrderIndex("4.1"));
        }

        [Fact]
        public void UpgradeChain_UpdatesTablesFromTheOldestStepAndReportsEachVersion()
        {
            Script[] scripts = Scripts.Value;
            List<string> completed = new List<string>();

            // Steps 3.1 .. 3.4.1 have no table script, so the chain runs without a database.
            DBUpgrade last = null;
            // Indexes 8 to 11 of Versions are 3.1, 3.2, 3.3 and 3.4.1.
            for (int stepIndex = 8; stepIndex <= 11; stepIndex++)
            {
                // Each step wraps the one before it, so the last object holds the whole chain back
                // to 3.1.
                last = new DBUpgrade(last, scripts[stepIndex]);
                last.OnCompleted += v => completed.Add(v);
            }
            // The call is made on the newest step, yet the completed list shows the steps
            // finishing oldest first.
            last.UpdateTables();

            Assert.Equal(new[] { "3.1", "3.2", "3.3", "3.4.1" }, completed);
        }

        [Fact]
        public void ScriptResources_SplitIntoBatchesWithoutGoLines()
        {
            Assembly upgrade = typeof(Biz).Assembly;
            string[] names = upgrade.GetManifestResourceNames().Where(n => n.EndsWith(".sql")).ToArray();
            // The assembly is expected to hold exactly 19 embedded .sql scripts.
            Assert.Equal(19, names.Length);
            foreach (string name in names)
            {
                string script;
                using (StreamReader sr = new StreamReader(upgrade.GetManifestResourceStream(name)))
                    script = sr.ReadToEnd();
                // DBLayer.RunScript sends each piece between "\r\nGO\r\n" to the server as one batch.
                string[] batches = script.Split(new string[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.NotEmpty(batches);
                // A GO line that does not match the exact "\r\nGO\r\n" separator, for example one
                // with bare line feeds or extra spaces, would stay inside a batch and fail here.
                Assert.DoesNotContain(batches, b => b.Split('\n').Any(l => l.Trim() == "GO"));
            }
        }

        [Theory]
        [InlineData("NNTN4851AR", "NNTN4851")]
        [InlineData("HKNN", "HKNN")]
        [InlineData("", "")]
        public void GetSimilarKitn_CutsTheLettersAfterTheLastDigit(string kitn, string similar)
        {
            // The method is private and static, so it is reached through reflection.
            MethodInfo getSimilarKitn = typeof(Biz).GetMethod("GetSimilarKitn", BindingFlags.Static | BindingFlags.NonPublic);
            // "NNTN4851AR" loses the "AR" after its last digit. A value with no digit, or an empty
            // one, comes back unchanged.
            Assert.Equal(similar, getSimilarKitn.Invoke(null, new object[] { kitn }));
        }
    }
}
