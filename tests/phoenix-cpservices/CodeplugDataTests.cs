/*
 * Exercises internal codeplug data helpers through reflection, reaching the tested types and
 * members by name. Get, Internal and Call look up private fields, internal types and methods, and
 * Pack combines them to build a CComposite from the pieces held by an opened CPhoenixCPServices
 * and run its GUI-to-codeplug conversion. Tests that need a loaded archive open one per test, and
 * Dispose closes each services object in the opened list. The other tests build their own XML
 * documents and helper instances.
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
    // the codeplug data helpers under the services: GUI <-> codeplug conversions, the node cache, field availability
    [Collection("cpservices")]
    public class CodeplugDataTests : IDisposable
    {
        /// <summary>
        /// Includes private and static members, so one flag set serves fields, methods and the
        /// static unpackPackDoc field.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        private readonly List<CPhoenixCPServices> opened = new List<CPhoenixCPServices>();

        /// <summary>
        /// xUnit calls this after each test, so the services objects in the list are closed even
        /// when an assertion failed.
        /// </summary>
        public void Dispose()
        {
            foreach (CPhoenixCPServices services in opened)
                services.Close();
        }

        private CPhoenixCPServices Open()
        {
            return CPhoenixCPServicesTests.OpenArchive(CPhoenixCPServicesTests.Data("codeplug.ctb"), opened);
        }

        private static object Get(object owner, string field)
        {
            return owner.GetType().GetField(field, Any).GetValue(owner);
        }

        private static Type Internal(string name)
        {
            // throwOnError is true, so a missing type fails the test here instead of yielding a
            // null further on.
            return typeof(CPhoenixCPServices).Assembly.GetType("phoenix_cpservices." + name, true);
        }

        private static object Call(object target, string method, object[] args)
        {
            try
            {
                // Picks the first method whose name and parameter count match, so overloads with
                // the same count are not told apart. Invoke writes out and ref results back into
                // the args array, which is how callers read slots such as args[3].
                foreach (MethodInfo m in target.GetType().GetMethods(Any))
                    if (m.Name == method && m.GetParameters().Length == args.Length)
                        return m.Invoke(target, args);
                throw new MissingMethodException(method);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the exception the invoked method raised, so a failure shows that error
                // rather than the reflection wrapper.
                throw e.InnerException;
            }
        }

        // packs a GUI value as the codeplug item of the open services does
        private static byte[] Pack(CPhoenixCPServices services, string fieldID, string conversion, string guiValue, int length)
        {
            object ltdApp = Get(services, "ltdApp");
            // The constructor receives the device info, XML handling, pack document and field
            // range of ltdApp; unpackPackDoc is static, hence GetValue(null).
            object composite = Internal("CComposite").GetConstructors()[0].Invoke(new[] {
                Get(ltdApp, "deviceInfo"), Get(ltdApp, "cpXmlHandling"), ltdApp.GetType().GetField("unpackPackDoc", Any).GetValue(null), Get(ltdApp, "fldRange") });
            // Slot 3 is the out parameter that receives the packed bytes as an ArrayList.
            object[] args = { fieldID, conversion, guiValue, null, length };
            Call(composite, "CvtGUIToCP", args);
            return (byte[])((ArrayList)args[3]).ToArray(typeof(byte));
        }

        [Fact]
        public void GuiValuesArePackedIntoTheirCodeplugBytes()
        {
            var services = Open();
            // 'A' and 'B' are 65 and 66, and the two bytes left in the length of 4 are zeros.
            Assert.Equal(new byte[] { 65, 66, 0, 0 }, Pack(services, "RC_RADIOALIAS", "ASCII", "AB", 4));
            Assert.Equal(new byte[] { 0 }, Pack(services, "CS_TXPOWER", "Frq", "LOW", 1));
            // Most significant byte first: 0x019F0A01 is 27200001, and 136.000005 MHz divided by 5
            // Hz gives that count.
            Assert.Equal(new byte[] { 0x01, 0x9F, 0x0A, 0x01 }, Pack(services, "CS_TXFREQ", "FRQ6", "136.000005", 4)); // 27200001 steps of 5 Hz
            // 0x0061A8C8 is 6400200, and 6400200 times 5 Hz is 32.001 MHz.
            Assert.Equal(new byte[] { 0x00, 0x61, 0xA8, 0xC8 }, Pack(services, "CS_TXFREQ", "FRQ3", "32.001", 4)); // 6400200
        }

        [Fact]
        public void IntegersAndByteListsConvertWhateverTheirSize()
        {
            object convert = Activator.CreateInstance(Internal("CDataConvert"));
            var sizes = new List<byte[]>();
            foreach (int value in new[] { 0, 1, 256, 65536 })
            {
                object[] args = { value, null, -1 };
                Call(convert, "LCvtIntToByteArray", args);
                sizes.Add((byte[])args[1]);
            }
            // Least significant byte first, with no padding: 256 gives {0, 1}, 65536 gives {0, 0,
            // 1}, and zero still gives one byte.
            Assert.Equal(new[] { new byte[] { 0 }, new byte[] { 1 }, new byte[] { 0, 1 }, new byte[] { 0, 0, 1 } }, sizes);

            // Read least significant first, 0x34 then 0x12 make 0x1234, returned in slot 1.
            object[] list = { new ArrayList { (byte)0x34, (byte)0x12 }, 0 };
            Call(convert, "LCvtArrayList2Int", list);
            Assert.Equal(0x1234, list[1]);
        }

        [Fact]
        public void AModifiedFieldMissingFromTheCodeplugGoesUnderItsListAndTheNearestAncestorTheCodeplugHolds()
        {
            var pack = new XmlDocument();
            pack.LoadXml("<PACK><APP_PARTITION><GRP><FLD><CONVERSION/></FLD></GRP></APP_PARTITION></PACK>");
            var codeplug = new XmlDocument();
            // The codeplug has APP_PARTITION but only a GRP with ListID 1, so APP_PARTITION is the
            // nearest ancestor present for ListID 3.
            codeplug.LoadXml("<CODEPLUG><APP_PARTITION Applicable=\"Enabled\"><GRP ListID=\"1\"/></APP_PARTITION></CODEPLUG>");
            var field = new XmlDocument();
            field.LoadXml("<FLD ListID=\"3\">5</FLD>");
            var updates = new XmlDocument();
            updates.LoadXml("<UPDATES/>");

            // AddModifiedField is static, so Invoke gets a null target; the pack FLD node gives
            // the path the field sits under.
            Internal("CXMLProcess").GetMethod("AddModifiedField", Any).Invoke(null, new object[] { field.DocumentElement, pack.SelectSingleNode("//FLD"), codeplug, updates });
            // The partition is copied with its attribute, and a new GRP carries the field's ListID
            // 3 and Applicable="Enabled".
            Assert.Equal("<UPDATES><APP_PARTITION Applicable=\"Enabled\"><GRP Applicable=\"Enabled\" ListID=\"3\"><FLD ListID=\"3\">5</FLD></GRP></APP_PARTITION></UPDATES>", updates.OuterXml);
        }

        [Fact]
        public void TheNodeCacheFollowsTheDocumentAndReturnsOnlyTheNodeAskedFor()
        {
            var doc = new XmlDocument();
            // The first two CH elements share ListID 1 and ListLetID 0, so a lookup by those keys
            // has two candidates.
            doc.LoadXml("<CP><CH ListID=\"1\" ListLetID=\"0\">first</CH><CH ListID=\"1\" ListLetID=\"0\">copy</CH><CH ListID=\"1\" ListLetID=\"1\">second</CH></CP>");
            object cache = Activator.CreateInstance(Internal("CDataCache"), true);
            Func<object[], object> single = args => Call(cache, "RetrieveSingleNode", args);

            Assert.Equal("first", ((XmlNode)single(new object[] { doc, "CH", 1, 0 })).InnerText);
            // Removes the duplicate; the next lookup must still return "first" after the document
            // changed.
            doc.DocumentElement.RemoveChild(doc.DocumentElement.ChildNodes[1]);
            Assert.Equal("first", ((XmlNode)single(new object[] { doc, "CH", 1, 0 })).InnerText);

            // No CH has ListLetID 7, so the Hashtable is empty rather than holding every CH of
            // ListID 1.
            var nodes = (Hashtable)Call(cache, "RetrieveNodes", new object[] { doc, "CH", 1, 7 });
            Assert.Empty(nodes);
        }

        [Fact]
        public void AFieldDependingOnSeveralFeaturesWithAndIsAvailableWhenAllAreOn()
        {
            var services = Open();
            var fldRange = Get(Get(services, "ltdApp"), "fldRange");
            var availRoot = (XmlElement)Get(fldRange, "availXmlRoot");
            XmlDocument field = new XmlDocument();
            field.LoadXml("<TEST_ANDFLD><VALID><DPDNTFLD FieldID=\"FD_A\"/><DPDNTFLD FieldID=\"FD_B\"/><RELATION>AND</RELATION></VALID></TEST_ANDFLD>");
            // Adds a test entry to this services object's availability tree; the finally block
            // removes it whatever the outcome.
            XmlNode added = availRoot.AppendChild(availRoot.OwnerDocument.ImportNode(field.DocumentElement, true));
            try
            {
                var settings = new XmlDocument();
                settings.LoadXml("<FEAT><FD_A>1</FD_A><FD_B>1</FD_B></FEAT>");
                // Both features set to 1 is the case where the AND relation holds.
                Get(services, "deviceInfo").GetType().GetProperty("FeatSettings").SetValue(Get(services, "deviceInfo"), settings);

                bool avail;
                services.GetAvail("TEST_ANDFLD", "", out avail);
                Assert.True(avail);
            }
            finally
            {
                availRoot.RemoveChild(added);
            }
        }
    }
}
