/*
 * Tests codeplug rules in CCPXmlHandling, reached through the services' private
 * ltdApp.cpXmlHandling field. Most tests parse the test codeplug's document, edit it with small
 * XML builders, and load it back with RecoverCP. They then call a rule method directly. The
 * builders add conventional personalities and scan list members that reference them by type and
 * id. Results are read either from the services' document or from the update XML the rule fills
 * in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using phoenix_cpservices;
using Xunit;

namespace Tests.PhoenixCPServices
{
    // the codeplug rules of CCPXmlHandling, run on the test codeplug (or a copy of it given by RecoverCP)
    [Collection("cpservices")]
    public class CodeplugRulesTests : IDisposable
    {
        /// <summary>
        /// Every instance a test opened; Dispose closes each one.
        /// </summary>
        private readonly List<CPhoenixCPServices> opened = new List<CPhoenixCPServices>();

        public void Dispose()
        {
            foreach (CPhoenixCPServices services in opened)
                services.Close();
        }

        private CPhoenixCPServices Open(string archive)
        {
            return CPhoenixCPServicesTests.OpenArchive(archive, opened);
        }

        // the test codeplug with the given changes made to its document, recovered into an open instance
        private CPhoenixCPServices OpenChanged(Action<XmlDocument> change)
        {
            // The edit is made on a parsed copy of the document, and RecoverCP loads that copy
            // back into the same open instance.
            var services = Open(CPhoenixCPServicesTests.Data("codeplug.ctb"));
            string document = string.Empty;
            services.GetDocument(ref document);
            var doc = new XmlDocument();
            doc.LoadXml(document);
            change(doc);
            services.RecoverCP(doc.OuterXml);
            return services;
        }

        // the codeplug handling object the services work on
        private static CCPXmlHandling Handling(CPhoenixCPServices services)
        {
            // Both fields are looked up by name; if either is renamed, GetField returns null and
            // the cast chain throws.
            object ltdApp = typeof(CPhoenixCPServices).GetField("ltdApp", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(services);
            return (CCPXmlHandling)ltdApp.GetType().GetField("cpXmlHandling", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ltdApp);
        }

        /// <summary>
        /// Attributes come in name, value pairs, so an odd count throws IndexOutOfRangeException. A
        /// null value gives an empty element.
        /// </summary>
        private static XmlElement Add(XmlNode parent, string name, string value, params string[] attributes)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            for (int i = 0; i < attributes.Length; i += 2)
                element.SetAttribute(attributes[i], attributes[i + 1]);
            element.InnerText = value ?? string.Empty;
            parent.AppendChild(element);
            return element;
        }

        // a scan list member naming the conventional or trunking personality it scans
        private static void AddScanMember(XmlNode list, int listLetID, string type, int id)
        {
            // All four new elements carry the list's ListID and the member's ListLetID.
            string listID = ((XmlElement)list).GetAttribute("ListID");
            XmlElement member = Add(list, "SCAN_PER_DLL_TYPE", null, "Applicable", "Enabled", "ListID", listID, "ListLetID", listLetID.ToString());
            Add(member, "SP_CNVPERCOMPTYPE", type, "Applicable", "Enabled", "ListID", listID, "ListLetID", listLetID.ToString());
            Add(member, "SP_CNVPERCOMPID", id.ToString(), "Applicable", "Enabled", "ListID", listID, "ListLetID", listLetID.ToString());
            // SP_CNVPERCOMP repeats the id, and its TypeID attribute names the personality type it
            // refers to.
            Add(member, "SP_CNVPERCOMP", id.ToString(), "TypeID", type, "Applicable", "Enabled", "ListID", listID, "ListLetID", listLetID.ToString());
        }

        private static void AddConventionalPersonalities(XmlDocument doc, params string[] rxFrequencies)
        {
            // Creates a new personality group under APP_PARTITION.
            XmlNode group = Add(doc.SelectSingleNode("//APP_PARTITION"), "CNV_PER_CMP_TYPE_GRP", null);
            // Personality i gets ListID i and receive frequency rxFrequencies[i], so ("460.5",
            // "451.0") gives 0 at 460.5 and 1 at 451.0.
            for (int id = 0; id < rxFrequencies.Length; id++)
            {
                XmlElement personality = Add(group, "CNV_PER_CMP_TYPE", null, "Applicable", "Enabled", "ListID", id.ToString());
                Add(personality, "CP_RXFREQ", rxFrequencies[id], "Applicable", "Enabled", "ListID", id.ToString());
            }
        }

        [Fact]
        public void ShortKeyDurationOneStepBelowTheMaximumRaisesTheLongOneToTheMaximum()
        {
            var handling = Handling(Open(CPhoenixCPServicesTests.Data("codeplug.ctb")));
            // GetNextGreaterValue is a private instance method, so it is found by name and called
            // through reflection.
            MethodInfo nextGreater = typeof(CCPXmlHandling).GetMethod("GetNextGreaterValue", BindingFlags.NonPublic | BindingFlags.Instance);
            // the next value strictly greater than 4 in a 1..5 range (RC_TXHGHPWR1's) is its maximum
            object[] args = { "4", typeof(int), false, "RC_TXHGHPWR1", null };
            // The result comes back through the out slot, args[4].
            nextGreater.Invoke(handling, args);
            Assert.Equal("5", args[4]);
        }

        [Fact]
        public void ScanListsAfterOneWithATrunkingMemberAreStillSortedByFrequency()
        {
            var services = OpenChanged(doc =>
            {
                AddConventionalPersonalities(doc, "460.5", "451.0");
                // List 0 loses its existing members and gets conventional personality 0 followed
                // by trunking personality 0.
                XmlNode first = doc.SelectSingleNode("//SCAN_PER_DLT_TYPE[@ListID='0']");
                foreach (XmlNode member in first.SelectNodes("SCAN_PER_DLL_TYPE"))
                    first.RemoveChild(member);
                AddScanMember(first, 0, "CNV_PER_CMP_TYPE", 0);
                AddScanMember(first, 1, "TRK_PER_CMP_TYPE", 0);
                // List 1 holds two conventional members, ListLetID 0 naming personality 0 (460.5)
                // and ListLetID 1 naming personality 1 (451.0).
                XmlElement second = Add(first.ParentNode, "SCAN_PER_DLT_TYPE", null, "Applicable", "Enabled", "ListID", "1", "SortType", "None");
                AddScanMember(second, 0, "CNV_PER_CMP_TYPE", 0);
                AddScanMember(second, 1, "CNV_PER_CMP_TYPE", 1);
            });
            // Runs the rule directly on the recovered document.
            Handling(services).SortScanMembers();

            string document = string.Empty;
            services.GetDocument(ref document);
            var doc = new XmlDocument();
            doc.LoadXml(document);
            var order = new List<string>();
            // Reads list 1's members in document order by the personality id in SP_CNVPERCOMP.
            foreach (XmlNode member in doc.SelectNodes("//SCAN_PER_DLT_TYPE[@ListID='1']/SCAN_PER_DLL_TYPE"))
                order.Add(member["SP_CNVPERCOMP"].InnerText);
            Assert.Equal("1 0", string.Join(" ", order)); // 451.0 before 460.5
        }

        [Fact]
        public void AScanListsDesignatedTransmitMemberFollowsItsRenumberedPersonality()
        {
            var services = OpenChanged(doc =>
            {
                AddConventionalPersonalities(doc, "460.5", "451.0");
                // The existing member of the first scan list is pointed at conventional
                // personality 1.
                XmlNode member = doc.SelectSingleNode("//SCAN_PER_DLL_TYPE");
                Add(member, "SP_CNVPERCOMPTYPE", "CNV_PER_CMP_TYPE", "Applicable", "Enabled", "ListID", "0", "ListLetID", "0");
                Add(member, "SP_CNVPERCOMPID", "1", "Applicable", "Enabled", "ListID", "0", "ListLetID", "0");
                XmlNode header = doc.SelectSingleNode("//SCAN_PER_DLH_TYPE");
                // The list header's designated transmit member names conventional personality 0,
                // so that is the reference the renumbering must change.
                Add(header, "SP_DSGTXMEMTYPE", "CNV_PER_CMP_TYPE", "Applicable", "Enabled", "ListID", "0");
                Add(header, "SP_DSGTXMEMID", "0", "Applicable", "Enabled", "ListID", "0");
                Add(header, "SP_DSGTXMEM", "0", "TypeID", "CNV_PER_CMP_TYPE", "Applicable", "Enabled", "ListID", "0");
            });
            // personality 0 is taken out of its place and now has the id 1
            var moved = new SortedList { { 0, new DeleteItemDataNewID("CNV_PER_CMP_TYPE", 0, -1, 1, -1) } };
            var updNodes = new XmlDocument();
            updNodes.LoadXml("<UPDATES/>");
            // The same move is passed both as the sorted list and as the only entry of the list;
            // changed fields are collected in updNodes.
            Handling(services).ChkFldValueDpd3(moved, new ArrayList { moved }, ref updNodes);

            // The designated transmit id now follows personality 0 to its new id 1.
            Assert.Equal("1", updNodes.SelectSingleNode("//SP_DSGTXMEMID[@ListID='0']").InnerText);
        }
    }
}
