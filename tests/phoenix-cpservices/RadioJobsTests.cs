using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using custom_exception;
using phoenix_cpservices;
using StandInRadio;
using Xunit;

namespace Tests.PhoenixCPServices
{
    [Collection("cpservices")]
    public class RadioJobsTests : IDisposable
    {
        private readonly List<CPhoenixCPServices> opened = new List<CPhoenixCPServices>();
        /// <summary>
        /// Set only by InstallWithLanguagePack; Dispose deletes the directory when it is not null.
        /// </summary>
        private string installCopy;

        public void Dispose()
        {
            foreach (CPhoenixCPServices services in opened)
                services.Close();
            if (installCopy != null)
                Directory.Delete(installCopy, true);
        }

        private CPhoenixCPServices Start(string installPath = null)
        {
            // null means the default install path from the shared helper.
            installPath = installPath ?? CPhoenixCPServicesTests.InstallPath();
            var services = new CPhoenixCPServices(ref installPath);
            // Registered before it is returned so Dispose closes it even if the test fails
            // afterwards.
            opened.Add(services);
            return services;
        }

        // the test codeplug opened from its archive, ready to be written to a radio
        private CPhoenixCPServices OpenArchive(string installPath = null)
        {
            var services = Start(installPath);
            bool oldEncryption = false, passwordRequired = false;
            // The oldEncryption result is not checked.
            services.ReadArchive(CPhoenixCPServicesTests.Data("codeplug.ctb"), ref oldEncryption);
            // Called with no radio and 1; its answer is discarded.
            services.IsPasswordRequired(null, 1, ref passwordRequired);
            return services;
        }

        /// <summary>
        /// Identity arguments alternate query name and answer; a repeated name keeps the last
        /// answer, and an odd count throws.
        /// </summary>
        private static InMemoryRadio MakeRadio(params string[] identity)
        {
            var answers = new Dictionary<string, string>();
            for (int i = 0; i < identity.Length; i += 2)
                answers[identity[i]] = identity[i + 1];
            // Every radio here has the same model, serial and third identity value, so only the
            // overridden answers differ.
            return FactoryRadio.Make("NEO-U-H", "123ABC4567", "040000", answers);
        }

        [Fact]
        public void AnArchiveWrittenToTheRadioIsWhatTheRadioReportsBack()
        {
            InMemoryRadio radio = MakeRadio();
            var archive = OpenArchive();
            archive.WriteDevice(radio, null);
            // Writing the archive resets the radio exactly once.
            Assert.Equal(1, radio.Resets);

            var services = Start();
            bool passwordRequired = true, autoCorrect = false;
            // A fresh instance asks with mode 0; no password has been set yet, so none is
            // required.
            services.IsPasswordRequired(radio, 0, ref passwordRequired);
            Assert.False(passwordRequired);
            // The buffer starts as "DeviceInfo"; after ReadDevice it holds XML with the model,
            // serial and programming date.
            string info = "DeviceInfo";
            services.ReadDevice(radio, ref info, ref autoCorrect, null);
            var doc = new XmlDocument();
            doc.LoadXml(info);
            Assert.Equal("Phoenix_Neo", doc.DocumentElement["MODEL_TYPE"].InnerText);
            Assert.Equal("123ABC4567", doc.SelectSingleNode("//RS_SERIALNUM").InnerText);
            // The programming date is written year first, followed by "/".
            Assert.StartsWith(DateTime.Now.Year + "/", doc.DocumentElement["RI_LPGDATE"].InnerText);

            string serial = string.Empty, model = string.Empty;
            CPhoenixCPServices.GetRadioSerialNum(radio, "PHOENIX_PORTABLE", ref serial);
            CPhoenixCPServices.GetRadioModelNum(radio, ref model);
            Assert.Equal("123ABC4567", serial);
            Assert.Equal("NEO-U-H", model);

            // Setting a password and rewriting the radio makes a fresh instance report that a
            // password is required.
            string password = "<UPDATES><RC_CPPASSWORD ListID=\"0\">1234</RC_CPPASSWORD></UPDATES>";
            archive.ModifyItem(ref password);
            archive.WriteDevice(radio, null);
            Start().IsPasswordRequired(radio, 0, ref passwordRequired);
            Assert.True(passwordRequired);
        }

        [Fact]
        public void TheWholeCodeplugWrittenToTheRadioReadsBackAsTheSameDocument()
        {
            InMemoryRadio radio = MakeRadio();
            var archive = OpenArchive();
            archive.WriteDevice(radio, null);
            // Deletes trunking system 1 from the archive between two writes to the same radio.
            archive.Delete("CNV_SYS_CMP_TYPE", new System.Collections.ArrayList { 1 }, new System.Collections.ArrayList { -1 }, new System.Collections.ArrayList { 1 }, new System.Collections.ArrayList { -1 });
            archive.WriteDevice(radio, null); // the records the radio holds are replaced, the deleted system with them
            string written = string.Empty;
            // The document is captured after the second write, so it reflects the deletion.
            archive.GetDocument(ref written);

            var services = Start();
            // autoCorrect starts true so the assert shows ReadDevice cleared it: the read-back
            // document needed no correction.
            bool passwordRequired = true, autoCorrect = true;
            services.IsPasswordRequired(radio, 0, ref passwordRequired);
            string read = string.Empty;
            services.ReadDevice(radio, ref read, ref autoCorrect, null);
            Assert.False(autoCorrect);
            services.GetDocument(ref read);
            // The document read from the radio must match the written one exactly, as text.
            Assert.Equal(written, read);
            Assert.Contains("<ZP_ZONEALIAS Applicable=\"Enabled\" ListID=\"0\">Zone 1</ZP_ZONEALIAS>", read);
        }

        [Fact]
        public void CloningIsRefusedWhileTheCodeplugsTrunkingSystemHasNoImportedSystemKey()
        {
            InMemoryRadio radio = MakeRadio();
            var services = OpenArchive();
            string document = string.Empty;
            services.GetDocument(ref document);
            // The trunking system's home system id is present but disabled in the test codeplug.
            Assert.Contains("<TRKS_HMSYSID Applicable=\"Disabled\" ListID=\"0\">4660</TRKS_HMSYSID>", document);
            Assert.Equal((uint)CPhoenixCPServicesErrorID.DBC_CLONE_SYSID_NOT_MATCHED,
                CPhoenixCPServicesTests.ErrorOf(() => services.CloneDevice(radio, false, null)));
            // The clone is refused before anything is written: the radio was never reset.
            Assert.Equal(0, radio.Resets);
            // The key manager is a process-wide singleton, and no system key has been imported
            // into it.
            Assert.True(SSKM.SoftwareSystemKeyManager.Instance.IsNoSystemIdImported());
        }

        [Fact]
        public void ARadioOfAnotherOriginALowBatteryOrAnUnknownModelIsRefused()
        {
            // One instance is reused for all three refused reads.
            var services = Start();
            bool autoCorrect = false;
            string info = "DeviceInfo";
            // Each radio differs from the factory default in a single overridden answer, and each
            // one gets its own error.
            Assert.Equal((uint)CPhoenixCPServicesErrorID.INVALID_ORIGIN,
                CPhoenixCPServicesTests.ErrorOf(() => services.ReadDevice(MakeRadio("QUERYRADIOUUID", "00000000000000000000000000000000"), ref info, ref autoCorrect, null)));
            Assert.Equal((uint)CPhoenixCPServicesErrorID.DROID_LOW_BATTERY,
                CPhoenixCPServicesTests.ErrorOf(() => services.ReadDevice(MakeRadio("QUERYRADIOLOWBATTERY", "True"), ref info, ref autoCorrect, null)));
            Assert.Equal((uint)CPhoenixCPServicesErrorID.REQ_PAYLOAD_NOT_SUPPORTED,
                CPhoenixCPServicesTests.ErrorOf(() => services.ReadDevice(MakeRadio("QUERYRADIOMODELNUMBER", "XX-1"), ref info, ref autoCorrect, null)));
            // Writing is refused for another overridden UUID, through a freshly opened archive.
            Assert.Equal((uint)CPhoenixCPServicesErrorID.INVALID_ORIGIN,
                CPhoenixCPServicesTests.ErrorOf(() => OpenArchive().WriteDevice(MakeRadio("QUERYRADIOUUID", "D105ADD323864E539B513A65076458D3"), null)));
        }

        [Fact]
        public void ARadioFreshFromTheFactoryNeedsNoPassword()
        {
            bool passwordRequired = true;
            Start().IsPasswordRequired(MakeRadio(), 0, ref passwordRequired);
            Assert.False(passwordRequired);
        }

        [Fact]
        public void UpdateInfoComparesTheRadioWithTheArchive()
        {
            var services = OpenArchive();
            bool serialMatch = false, modelMatch = false;
            // 9 is a sentinel so the asserts show that the call overwrote updateType.
            ushort updateType = 9;
            services.GetUpdateInfo(MakeRadio(), ref serialMatch, ref modelMatch, ref updateType);
            Assert.True(serialMatch);
            Assert.True(modelMatch);
            // A radio matching the archive's serial and model gives update type 0.
            Assert.Equal(0, updateType);
            // A different serial and third identity value give update type 1; modelMatch keeps the
            // value from the earlier call because this radio's model match is not asserted.
            InMemoryRadio newer = FactoryRadio.Make("NEO-U-H", "999XYZ0001", "050000");
            services.GetUpdateInfo(newer, ref serialMatch, ref modelMatch, ref updateType);
            Assert.False(serialMatch);
            Assert.Equal(1, updateType);
            // Reset to 9 so the next assert shows SetUpdateType wrote 0.
            updateType = 9;
            services.SetUpdateType(MakeRadio(), ref updateType);
            Assert.Equal(0, updateType);
        }
    

        // an install path with one language pack file: 128-byte header (UTF-16LE id, version, revision, size, name) and data
        private string InstallWithLanguagePack()
        {
            // Same layout as the pack in CodeplugJobsTests, fixed at version 2 revision 1; the new
            // path is returned and stored for Dispose.
            installCopy = Path.Combine(Path.GetTempPath(), "cps_" + Guid.NewGuid().ToString("N"));
            string source = CPhoenixCPServicesTests.InstallPath();
            foreach (string dir in Directory.GetDirectories(source, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(dir.Replace(source, installCopy));
            Directory.CreateDirectory(Path.Combine(installCopy, "languagepacks"));
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                File.Copy(file, file.Replace(source, installCopy));
            // 192 bytes in all; the version at offset 16 and the revision at 20 read back as
            // "2.1".
            byte[] pack = new byte[192];
            Encoding.Unicode.GetBytes("es-us", 0, 5, pack, 0);
            BitConverter.GetBytes(2).CopyTo(pack, 16);
            BitConverter.GetBytes(1).CopyTo(pack, 20);
            BitConverter.GetBytes(pack.Length).CopyTo(pack, 24);
            Encoding.Unicode.GetBytes("Spanish", 0, 7, pack, 28);
            File.WriteAllBytes(Path.Combine(installCopy, "languagepacks", "es-us.pack"), pack);
            return installCopy;
        }

        [Fact]
        public void ALanguagePackIsOfferedAddedToTheRadioAndDeleted()
        {
            var services = OpenArchive(InstallWithLanguagePack());
            InMemoryRadio radio = MakeRadio();
            string offered = string.Empty;
            services.GetAvailLangPackInfo(radio, ref offered);
            var request = new XmlDocument();
            request.LoadXml(offered);
            XmlNode group = request.DocumentElement["CS_LANGPACK_TYPE_GRP"];
            Assert.Equal("es-us", group["CS_LANGPACK_TYPE"]["CS_LANGPACK_ID"].InnerText);
            // The offer is sent back as the request without its CS_AVAIL_MEMORY element.
            group.RemoveChild(group["CS_AVAIL_MEMORY"]);

            bool addable, needed;
            // Each call takes the buffer by ref and may rewrite it, so it is reset from the
            // request before each call.
            string buffer = request.OuterXml;
            services.ChkLangPackAdding(radio, ref buffer, out addable);
            Assert.True(addable);
            buffer = request.OuterXml;
            services.IsLangPackRecoverNeeded(radio, out needed, ref buffer);
            // Before anything is added, a recover is reported as needed.
            Assert.True(needed);
            buffer = request.OuterXml;
            services.AddLangPackRequest(radio, ref buffer, null);

            string onRadio = string.Empty;
            services.ReadLangPackInfo(radio, ref onRadio);
            var packs = new XmlDocument();
            packs.LoadXml(onRadio);
            Assert.Equal("es-us", packs.SelectSingleNode("//CS_LANGPACK_TYPE/CS_LANGPACK_ID").InnerText);
            // The version is shown as version.revision, here 2 and 1.
            Assert.Equal("2.1", packs.SelectSingleNode("//CS_LANGPACK_TYPE/CS_LANGPACK_VER").InnerText);
            string update = string.Empty;
            services.IsLangPackUpdateNeeded(radio, out needed, ref update);
            // No update is needed while the radio's pack matches the file.
            Assert.False(needed);
            string packFile = Path.Combine(installCopy, "languagepacks", "es-us.pack");
            byte[] newer = File.ReadAllBytes(packFile);
            // Raises the version from 2 to 3 in the file on disk, so the radio's 2.1 is now older.
            BitConverter.GetBytes(3).CopyTo(newer, 16);
            File.WriteAllBytes(packFile, newer);
            services.IsLangPackUpdateNeeded(radio, out needed, ref update);
            Assert.True(needed);
            Assert.Contains("es-us", update);

            // Deletes by pack ID; afterwards the radio's pack list no longer names es-us.
            services.DelLangPackRequest(radio, new System.Collections.ArrayList { "es-us" }, null);
            services.ReadLangPackInfo(radio, ref onRadio);
            Assert.DoesNotContain("es-us", onRadio);
        }
    }
}
