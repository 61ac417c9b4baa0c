/*
 * Tests CPhoenixCPServices on archives from the cpservices_data folder beside the test binary,
 * with install data from the cpservices folder. OpenArchive is the shared way in: it builds the
 * services object, reads the archive, registers it for Close and asks once whether a password is
 * needed. Tests then edit with ModifyItem, Add, PasteItem, Delete and Move, and read back through
 * RetrieveItem or GetDocument. They cover undo and redo, saving and rereading, password locking,
 * range refusals, feature checks and data-file lookups. Refusals are checked by the ErrorID of the
 * CCustomException thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using custom_exception;
using phoenix_cpservices;
using Xunit;

namespace Tests.PhoenixCPServices
{
    /// <summary>
    /// The empty class only carries the definition; DisableParallelization keeps this collection
    /// from running alongside any other.
    /// </summary>
    [CollectionDefinition("cpservices", DisableParallelization = true)] // alone: SSKM's observer list is shared with 032's tests
    public class CPServicesCollection
    {
    }

    [Collection("cpservices")]
    public class CPhoenixCPServicesTests : IDisposable
    {
        /// <summary>
        /// Paths handed out by TempArchive, which Dispose deletes after each test, whether it
        /// passed or failed.
        /// </summary>
        private readonly List<string> tempFiles = new List<string>();
        /// <summary>
        /// Services opened through Open, which Dispose closes before it deletes the temp files.
        /// </summary>
        private readonly List<CPhoenixCPServices> opened = new List<CPhoenixCPServices>();

        internal static string InstallPath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cpservices");
        }

        internal static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cpservices_data", name);
        }

        private string TempArchive()
        {
            // A unique .ctb name in the temp folder, recorded before any file exists there.
            string path = Path.Combine(Path.GetTempPath(), "cps_" + Guid.NewGuid().ToString("N") + ".ctb");
            tempFiles.Add(path);
            return path;
        }

        public void Dispose()
        {
            foreach (CPhoenixCPServices services in opened)
                services.Close();
            foreach (string path in tempFiles)
                File.Delete(path);
        }

        // opens an archive as the program does: read it, then learn whether it needs a password
        private CPhoenixCPServices Open(string archive)
        {
            return OpenArchive(archive, opened);
        }

        // the same for the other test classes: each closes what it opened
        internal static CPhoenixCPServices OpenArchive(string archive, List<CPhoenixCPServices> opened, string installPath = null)
        {
            // Null picks the test install folder; the constructor takes the path by ref.
            installPath = installPath ?? InstallPath();
            var services = new CPhoenixCPServices(ref installPath);
            bool oldEncryption = false, passwordRequired = false;
            services.ReadArchive(archive, ref oldEncryption);
            // Added only after ReadArchive returns, so a services object whose read failed is not
            // in the list that gets closed.
            opened.Add(services);
            // The answer is discarded here; tests that need it ask again.
            services.IsPasswordRequired(null, 1, ref passwordRequired);
            return services;
        }

        /// <summary>
        /// The services API takes tags, list IDs and indexes as ArrayLists, and L builds one from
        /// its arguments.
        /// </summary>
        private static ArrayList L(params object[] items)
        {
            return new ArrayList(items);
        }

        private static string Field(CPhoenixCPServices services, string tag, int listID)
        {
            string xml = string.Empty;
            // Asks for one field by tag and list ID, with -1 as the third list; the reply is XML
            // whose root holds the field as a child element, and that element's text is returned.
            services.RetrieveItem(L(tag), L(listID), L(-1), ref xml);
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement[tag].InnerText;
        }

        internal static uint ErrorOf(Action action)
        {
            return Assert.Throws<CCustomException>(action).ErrorID;
        }

        [Fact]
        public void StartsOnTheInstallPathAndKnowsTheRadioClassOfEachModel()
        {
            string installPath = InstallPath();
            var services = new CPhoenixCPServices(ref installPath);

            string radioType = string.Empty;
            // Each model name maps to a radio class string, and a name with no mapping throws
            // instead of returning one.
            services.GetRadioType("NEOP-V-H", ref radioType);
            Assert.Equal("PHOENIX_PORTABLE", radioType);
            services.GetRadioType("MOR-U-L", ref radioType);
            Assert.Equal("PHOENIX_MOBILE", radioType);
            Assert.Equal((uint)CPhoenixCPServicesErrorID.REQ_PAYLOAD_NOT_SUPPORTED, ErrorOf(() => services.GetRadioType("NO-SUCH-MODEL", ref radioType)));
        }

        [Fact]
        public void AnEditIsUndoneRedoneAndSavedToAnArchiveThatReadsBackTheSame()
        {
            var services = Open(Data("codeplug.ctb"));
            // Starts true so that the assertion shows the call cleared it.
            bool passwordRequired = true;
            services.IsPasswordRequired(null, 1, ref passwordRequired);
            Assert.False(passwordRequired);
            string productName = string.Empty, model = string.Empty;
            services.GetProductInfo(ref productName, ref model);
            Assert.Equal("Neo UHF portable", productName);
            Assert.Equal("Phoenix_Neo", model);

            // An update names the containing element with its ListID, then the field with its own
            // ListID and its new value.
            string updates = "<UPDATES><PHOENIX_RAD_W_CMP_TYPE ListID=\"0\"><RC_RADIOALIAS ListID=\"0\">Unit 7</RC_RADIOALIAS></PHOENIX_RAD_W_CMP_TYPE></UPDATES>";
            services.ModifyItem(ref updates);
            services.EndUpdates();
            Assert.Equal("Unit 7", Field(services, "RC_RADIOALIAS", 0));
            services.Undo();
            Assert.Equal("Unit 1", Field(services, "RC_RADIOALIAS", 0));
            services.Redo();
            Assert.Equal("Unit 7", Field(services, "RC_RADIOALIAS", 0));

            string saved = string.Empty, reread = string.Empty;
            services.GetDocument(ref saved);
            // The system id 4660 is stored disabled because no system key for it has been
            // imported.
            string sysID = "<TRKS_HMSYSID Applicable=\"Disabled\" ListID=\"0\">4660</TRKS_HMSYSID>";
            Assert.Contains(sysID, saved);
            // RecoverCP loads the document text with the id forced to Enabled; Notify then checks
            // the ids again and disables it, so the document matches what was saved.
            services.RecoverCP(saved.Replace(sysID, sysID.Replace("Disabled", "Enabled")));
            services.GetDocument(ref reread);
            Assert.DoesNotContain(sysID, reread);
            services.Notify(new SSKM.NewSystemKeyImportedEvent(this)); // checks the system ids again: still no key for 4660
            services.GetDocument(ref reread);
            Assert.Equal(saved, reread);
            // Saving to a new archive and reopening it must give the same document text.
            string archive = TempArchive();
            services.WriteArchive(archive);
            services.Close();
            Open(archive).GetDocument(ref reread);
            Assert.Equal(saved, reread);
        }

        [Fact]
        public void AnArchiveEditedOutsideTheProgramIsRefused()
        {
            string installPath = InstallPath();
            var services = new CPhoenixCPServices(ref installPath);
            bool oldEncryption = false;
            Assert.Equal((uint)CCustomException.HRESULT.ARCHIVE_SIGNATURE_INVALID, ErrorOf(() => services.ReadArchive(Data("edited.ctb"), ref oldEncryption)));
        }

        [Fact]
        public void APasswordProtectedArchiveRefusesEveryEditUntilThePasswordIsGiven()
        {
            var services = Open(Data("codeplug.ctb"));
            // Setting RC_CPPASSWORD to 1234 and saving makes the reopened archive require that
            // password.
            string updates = "<UPDATES><RC_CPPASSWORD ListID=\"0\">1234</RC_CPPASSWORD></UPDATES>";
            services.ModifyItem(ref updates);
            string archive = TempArchive();
            services.WriteArchive(archive);
            services.Close();

            var locked = Open(archive);
            bool passwordRequired = false, valid = true;
            locked.IsPasswordRequired(null, 1, ref passwordRequired);
            Assert.True(passwordRequired);
            string edit = "<UPDATES><RC_VOLUME ListID=\"0\">3</RC_VOLUME></UPDATES>";
            // Until ValidatePassword succeeds, every ModifyItem on the locked archive is refused.
            Assert.Equal((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD, ErrorOf(() => locked.ModifyItem(ref edit)));
            // A wrong password clears valid without throwing; valid starts true so that the change
            // is seen.
            locked.ValidatePassword("0000", 1, ref valid);
            Assert.False(valid);
            locked.ValidatePassword("1234", 1, ref valid);
            Assert.True(valid);
            locked.ModifyItem(ref edit);
            Assert.Equal("3", Field(locked, "RC_VOLUME", 0));
        }

        [Fact]
        public void ItemsAreAddedPastedAndDeletedWithinTheirRanges()
        {
            var services = Open(Data("codeplug.ctb"));
            var added = new ArrayList();
            // Add returns the new system's index, 2, in added, and the system takes the defaults
            // asserted below.
            services.Add("CNV_SYS_CMP_TYPE", L(0), ref added);
            Assert.Equal(new object[] { 2 }, added.ToArray());
            Assert.Equal("System", Field(services, "CS_CNVSYSALIAS", 2));
            Assert.Equal("450.0125", Field(services, "CS_TXFREQ", 2));

            ArrayList pasted, listID = L(0);
            string buffer = "<PASTE><CNV_SYS_CMP_TYPE_GRP><CNV_SYS_CMP_TYPE ListID=\"0\" Applicable=\"Enabled\"><CS_CNVSYSALIAS ListID=\"0\" Applicable=\"Enabled\">Copied</CS_CNVSYSALIAS>"
                + "<CS_TXFREQ ListID=\"0\" Applicable=\"Enabled\">455</CS_TXFREQ><CS_TXPOWER ListID=\"0\" Applicable=\"Enabled\">LOW</CS_TXPOWER></CNV_SYS_CMP_TYPE></CNV_SYS_CMP_TYPE_GRP></PASTE>";
            // The buffer holds one whole system group; pasting it into list 0 after the add gives
            // index 3.
            services.PasteItem(out pasted, ref buffer, ref listID, false, true);
            Assert.Equal(new object[] { 3 }, pasted.ToArray());
            Assert.Equal("Copied", Field(services, "CS_CNVSYSALIAS", 3));

            // Deleting the system at index 1 removes the alias Police from the document.
            services.Delete("CNV_SYS_CMP_TYPE", L(1), L(-1), L(1), L(-1));
            string document = string.Empty;
            services.GetDocument(ref document);
            Assert.DoesNotContain("Police", document);

            string outOfRange = "<UPDATES><RC_VOLUME ListID=\"0\">99</RC_VOLUME></UPDATES>";
            // 99 is above the Max of 15 that RetrieveRange reports for RC_VOLUME, so the edit is
            // refused and the stored 8 stays.
            Assert.Equal(1089u, ErrorOf(() => services.ModifyItem(ref outOfRange)));
            Assert.Equal("8", Field(services, "RC_VOLUME", 0));

            string updFlds = string.Empty;
            // Adding a TRK_SYS_CMP_TYPE item needs an imported system key, and none has been
            // imported here.
            Assert.Equal((uint)CCustomException.HRESULT.NO_SYSTEM_KEY_IMPORTED,
                ErrorOf(() => services.Add("TRK_SYS_CMP_TYPE", "", "Site 1", L(0), ref added, ref updFlds)));
        }

        [Fact]
        public void RaisingTheLowPowerAboveTheHighPowerRaisesTheHighPowerAndReturnsIt()
        {
            var services = Open(Data("codeplug.ctb"));
            // Raising the low power to 5 lifts RC_TXHGHPWR1 to 5 as well; ModifyItem writes that
            // extra change back into the updates string passed by ref.
            string updates = "<UPDATES><PHOENIX_RAD_W_CMP_TYPE ListID=\"0\"><RC_TXLOWPWR1 ListID=\"0\">5</RC_TXLOWPWR1></PHOENIX_RAD_W_CMP_TYPE></UPDATES>";
            services.ModifyItem(ref updates);
            var returned = new XmlDocument();
            returned.LoadXml(updates);
            Assert.Equal("5", returned.SelectSingleNode("//RC_TXHGHPWR1[@ListID='0']").InnerText);
            Assert.Equal("5", Field(services, "RC_TXHGHPWR1", 0));
        }

        private static string Members(CPhoenixCPServices services)
        {
            string document = string.Empty;
            services.GetDocument(ref document);
            var doc = new XmlDocument();
            doc.LoadXml(document);
            var members = new List<string>();
            // Each member of list 0 reads as its ZP_PERSIT and ZP_PERSITID texts joined by a
            // slash, in document order.
            foreach (XmlNode member in doc.SelectNodes("//ZN_PER_ASGN_DLT_TYPE[@ListID='0']/ZN_PER_ASGN_DLL_TYPE"))
                members.Add(member["ZP_PERSIT"].InnerText + "/" + member["ZP_PERSITID"].InnerText);
            return string.Join(" ", members);
        }

        [Fact]
        public void AZoneMemberMovesWithinItsListAndTheMoveIsUndone()
        {
            var services = Open(Data("codeplug.ctb"));
            Assert.Equal("0/0 1/1 0/0", Members(services));
            // The last two arguments act as source and target index: moving 1 to 2 swaps the last
            // two members, then moving 2 to 0 brings 1/1 to the front.
            services.Move("ZN_PER_ASGN_DLL_TYPE", 0, 0, 1, 2);
            services.EndUpdates();
            Assert.Equal("0/0 0/0 1/1", Members(services));
            services.Move("ZN_PER_ASGN_DLL_TYPE", 0, 0, 2, 0);
            services.EndUpdates();
            Assert.Equal("1/1 0/0 0/0", Members(services));
            // Undo takes back only the last move.
            services.Undo();
            Assert.Equal("0/0 0/0 1/1", Members(services));
            Assert.Equal(9369u, ErrorOf(() => services.Move("CNV_SYS_CMP_TYPE", 0, 0, 0, 1))); // only list members move (ItemTypeDLLExpectedDLT)
        }

        [Fact]
        public void RangesImagesConversionsAndASearchComeFromTheDataFiles()
        {
            var services = Open(Data("codeplug.ctb"));
            string ranges = string.Empty;
            // The ranges come back as XML text, here with a Max of 15 for the volume.
            services.RetrieveRange(L("RC_VOLUME"), L(0), L(-1), false, ref ranges);
            Assert.Contains("<Max>15</Max>", ranges);
            bool avail;
            services.GetAvail("CS_TXPOWER", "", out avail);
            Assert.True(avail);
            string image = string.Empty, file = string.Empty;
            services.GetImageInfo("CS_CNVSYSALIAS", ref image, ref file);
            Assert.Equal("system.png", file);
            Hashtable conversions;
            // The UNIT conversions map a field tag to its unit text.
            services.GetFieldRangeConversionValues("UNIT", out conversions);
            Assert.Equal("MHz", conversions["CS_TXFREQ"]);

            var view = new XmlDocument();
            view.LoadXml("<VIEW CONTROL=\"TextBox\" TYPE=\"STRING\" TREE_NODE=\"Systems\"/>");
            // currentView maps field tags to the view nodes that describe them; only the alias
            // field is given, and the upper-case term still finds Police as its one match.
            var currentView = new Hashtable { { "CS_CNVSYSALIAS", new List<XmlNode> { view.DocumentElement } } };
            string result = string.Empty;
            services.SearchValues("POLICE", false, new Hashtable(), currentView, new Hashtable(), ref result);
            var found = new XmlDocument();
            found.LoadXml(result);
            Assert.Equal("Police", ((XmlElement)found.DocumentElement.FirstChild).GetAttribute("FIELD_VALUE"));
            Assert.Single(found.DocumentElement.ChildNodes);
        }

        [Fact]
        public void AFeatureTheRadioHasNotPurchasedStaysUnavailableAndAnArchiveClaimingItIsCorrected()
        {
            var services = Open(Data("features.ctb"));
            bool avail;
            // The radio in features.ctb has not purchased the GPS report feature, so the feature
            // is unavailable and the field is marked Disabled in the document.
            services.GetAvail("CS_GPSREPORT", "", out avail);
            Assert.False(avail);
            string document = string.Empty;
            services.GetDocument(ref document);
            var doc = new XmlDocument();
            doc.LoadXml(document);
            Assert.Equal("Disabled", ((XmlElement)doc.SelectSingleNode("//CS_GPSREPORT[@ListID='0']")).GetAttribute("Applicable"));

            string archive = TempArchive();
            services.WriteArchive(archive);
            services.Close();
            // After a save and reopen, the archive no longer holds CS_CFS at all.
            Open(archive).GetDocument(ref document);
            Assert.DoesNotContain("CS_CFS", document);
        }
    }
}
