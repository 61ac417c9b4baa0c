/*
 * Tests language pack jobs and list handling on an opened codeplug, using an in-memory radio.
 * Tests that need a language pack copy the install tree into a fresh temp directory and write an
 * es-us pack into it. They rewrite that pack file between calls to simulate a newer release.
 * Dispose closes every opened instance and then deletes the temp copy. Other tests cover removal
 * of duplicate packs on a hand-built XML group, the language pack checks on a password-locked
 * archive, and undo/redo of an overwritten list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using phoenix_cpservices;
using StandInRadio;
using Xunit;

namespace Tests.PhoenixCPServices
{
    [Collection("cpservices")]
    public class CodeplugJobsTests : IDisposable
    {
        private readonly List<CPhoenixCPServices> opened = new List<CPhoenixCPServices>();
        /// <summary>
        /// Stays null unless a test built an install copy; Dispose deletes it recursively when set.
        /// </summary>
        private string installCopy;

        public void Dispose()
        {
            foreach (CPhoenixCPServices services in opened)
                services.Close();
            if (installCopy != null)
                Directory.Delete(installCopy, true);
        }

        private CPhoenixCPServices Open(string archive)
        {
            // Passes installCopy, which is null in tests that built no copy.
            return CPhoenixCPServicesTests.OpenArchive(archive, opened, installCopy);
        }

        private static InMemoryRadio MakeRadio()
        {
            return FactoryRadio.Make("NEO-U-H", "123ABC4567", "040000");
        }

        // a copy of the install path holding one language pack file, es-us of the given version and revision
        private void InstallWithLanguagePack(int version, int revision)
        {
            // A GUID in "N" format gives a unique directory name under the temp path for each
            // test.
            installCopy = Path.Combine(Path.GetTempPath(), "cps_" + Guid.NewGuid().ToString("N"));
            string source = CPhoenixCPServicesTests.InstallPath();
            // Directories are created before files are copied so every File.Copy target directory
            // exists.
            foreach (string dir in Directory.GetDirectories(source, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(dir.Replace(source, installCopy));
            // Ensures languagepacks exists even if the source tree has none; CreateDirectory does
            // nothing if it already exists.
            Directory.CreateDirectory(Path.Combine(installCopy, "languagepacks"));
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                File.Copy(file, file.Replace(source, installCopy));
            WriteLanguagePack(version, revision);
        }

        // 128-byte header (UTF-16LE id, version, revision, size, name) and data
        private void WriteLanguagePack(int version, int revision)
        {
            // 192 bytes: the 128-byte header followed by 64 zero bytes of data.
            byte[] pack = new byte[192];
            // Five UTF-16LE characters take 10 bytes, starting at offset 0.
            Encoding.Unicode.GetBytes("es-us", 0, 5, pack, 0);
            // Version at offset 16, revision at 20 and total size 192 at 24, each a 4-byte int in
            // BitConverter order.
            BitConverter.GetBytes(version).CopyTo(pack, 16);
            BitConverter.GetBytes(revision).CopyTo(pack, 20);
            BitConverter.GetBytes(pack.Length).CopyTo(pack, 24);
            // The name "Spanish" takes 14 bytes from offset 28; the rest of the header stays zero.
            Encoding.Unicode.GetBytes("Spanish", 0, 7, pack, 28);
            // The same file name is used on every call, so calling this again replaces the pack in
            // place.
            File.WriteAllBytes(Path.Combine(installCopy, "languagepacks", "es-us.pack"), pack);
        }

        [Fact]
        public void APackOneRevisionNewerThanTheRadiosIsOfferedAsAnUpdate()
        {
            InstallWithLanguagePack(1, 9);
            var services = Open(CPhoenixCPServicesTests.Data("codeplug.ctb"));
            InMemoryRadio radio = MakeRadio();
            string offered = string.Empty;
            services.GetAvailLangPackInfo(radio, ref offered);
            var request = new XmlDocument();
            request.LoadXml(offered);
            XmlNode group = request.DocumentElement["CS_LANGPACK_TYPE_GRP"];
            // The offer is sent back as the add request without its CS_AVAIL_MEMORY element.
            group.RemoveChild(group["CS_AVAIL_MEMORY"]);
            string buffer = request.OuterXml;
            services.AddLangPackRequest(radio, ref buffer, null);

            // The file now holds revision 10 while the radio holds 1.9.
            WriteLanguagePack(1, 10);
            bool needed;
            string update = string.Empty;
            services.IsLangPackUpdateNeeded(radio, out needed, ref update);
            Assert.True(needed);
            // Needed must be true even though "1.10" sorts before "1.9" as text, so the revision
            // counts as the number 10.
            Assert.Contains(">1.10<", update);
        }

        [Fact]
        public void OfPacksWithTheSameIDOnlyTheNewestStays()
        {
            var doc = new XmlDocument();
            var xml = new StringBuilder("<CS_LANGPACK_TYPE_GRP>");
            // Six packs over three IDs; es-us 1.9 versus 1.10 again needs a numeric revision
            // comparison.
            foreach (string pack in new[] { "es-us 1.9", "fr-ca 1.0", "es-us 1.10", "pt-br 1.0", "fr-ca 1.1", "pt-br 1.1" })
                xml.Append("<CS_LANGPACK_TYPE><CS_LANGPACK_ID>" + pack.Split(' ')[0] + "</CS_LANGPACK_ID><CS_LANGPACK_VER>"
                    + pack.Split(' ')[1] + "</CS_LANGPACK_VER></CS_LANGPACK_TYPE>");
            doc.LoadXml(xml.Append("</CS_LANGPACK_TYPE_GRP>").ToString());
            XmlNode group = doc.DocumentElement;
            CLTDApp.RemoveDupLangugePack(ref group);
            var left = new List<string>();
            foreach (XmlNode pack in group.ChildNodes)
                left.Add(pack["CS_LANGPACK_ID"].InnerText + " " + pack["CS_LANGPACK_VER"].InnerText);
            // Each ID keeps only its newest version, and IDs stay in the order they first appear.
            Assert.Equal(new[] { "es-us 1.10", "fr-ca 1.1", "pt-br 1.1" }, left);
        }

        [Fact]
        public void TheLanguagePackChecksRunWithoutThePasswordAndLeaveTheArchiveLocked()
        {
            InstallWithLanguagePack(2, 1);
            var services = Open(CPhoenixCPServicesTests.Data("codeplug.ctb"));
            // Sets password 1234, then the archive is written to the copy and closed so it can be
            // reopened locked.
            string updates = "<UPDATES><RC_CPPASSWORD ListID=\"0\">1234</RC_CPPASSWORD></UPDATES>";
            services.ModifyItem(ref updates);
            string archive = Path.Combine(installCopy, "locked.ctb");
            services.WriteArchive(archive);
            services.Close();

            var locked = Open(archive);
            bool needed, addable;
            string update = string.Empty;
            // Called on the locked archive without any password having been given.
            locked.IsLangPackUpdateNeeded(MakeRadio(), out needed, ref update);
            string request = "<UPDATES><CS_LANGPACK_TYPE_GRP/></UPDATES>";
            // An empty pack group is still reported as addable.
            locked.ChkLangPackAdding(MakeRadio(), ref request, out addable);
            Assert.True(addable);
            string edit = "<UPDATES><RC_VOLUME ListID=\"0\">3</RC_VOLUME></UPDATES>";
            // An ordinary edit is still refused afterwards, so the pack checks did not unlock the
            // archive.
            Assert.Equal((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD, CPhoenixCPServicesTests.ErrorOf(() => locked.ModifyItem(ref edit)));
        }

        /// <summary>
        /// Returns the ListID of each TRK_PER_AG_TG_FS_DLT_TYPE in document order, joined by
        /// spaces, e.g. "0 1".
        /// </summary>
        private static string Lists(CPhoenixCPServices services)
        {
            string document = string.Empty;
            services.GetDocument(ref document);
            var doc = new XmlDocument();
            doc.LoadXml(document);
            var ids = new List<string>();
            foreach (XmlElement list in doc.SelectNodes("//TRK_PER_AG_TG_FS_DLT_TYPE"))
                ids.Add(list.GetAttribute("ListID"));
            return string.Join(" ", ids);
        }

        [Fact]
        public void AnOverwrittenListIsRedoneInItsPlace()
        {
            var services = Open(CPhoenixCPServicesTests.Data("codeplug.ctb"));
            string document = string.Empty;
            services.GetDocument(ref document);
            var doc = new XmlDocument();
            doc.LoadXml(document);
            XmlNode list = doc.SelectSingleNode("//TRK_PER_AG_TG_FS_DLT_TYPE");
            // Deep clone of the first list, given ListID 1 on itself and every descendant element
            // so it forms a second list.
            XmlNode second = list.CloneNode(true);
            foreach (XmlElement element in second.SelectNodes("descendant-or-self::*"))
                element.SetAttribute("ListID", "1");
            list.ParentNode.AppendChild(second);
            // Loads the edited document, which now holds lists 0 and 1.
            services.RecoverCP(doc.OuterXml);
            Assert.Equal("0 1", Lists(services));

            ((XmlElement)list).SetAttribute("Overwrite", "TRUE");
            string updates = "<UPDATES><TRK_PER_AG_TG_FS_DLH_TYPE_GRP>" + list.OuterXml + "</TRK_PER_AG_TG_FS_DLH_TYPE_GRP></UPDATES>";
            services.ModifyItem(ref updates);
            // Undo and Redo then replay the overwrite; afterwards list 0 must still come before
            // list 1 rather than being moved to the end.
            services.EndUpdates();
            services.Undo();
            services.Redo();
            Assert.Equal("0 1", Lists(services));
        }
    }
}
