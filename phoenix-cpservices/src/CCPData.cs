/*
 * Converts radio configuration items between a packed byte form and GUI-ready XML. An XML layout
 * document drives the work: for each item type it lists fields with a byte offset, length, bit
 * mask, conversion tag and an applicable version range. UnpackItem walks a type's field
 * definitions and picks, for each field, the variant whose CPVER range matches the device version.
 * It pulls the masked bytes out with UnpackSingleField and turns them into text through CvtCPToGUI
 * or one of the combined-field rules. PackItem walks the same definitions, decides whether to use
 * the GUI value or a default, converts it with CvtGUIToCP and merges the bytes into a 2048-byte
 * buffer under each field's mask. The cached typeNode and the two PackUnpackBuffer caches are
 * shared across calls and are reset only when the requested type name changes, while AddItem
 * builds new items from defaults and ValidateItem checks GUI values against availability and fixed
 * ranges.
 */
#define TRACE

namespace phoenix_cpservices
{
    using custom_exception;
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// Class Document Type: Main
    /// 
    /// Class Document:
    /// 1) Base class for the Unit Types and Behavior options managing classes
    /// 2) Attributes for storing the CP data items
    /// 3) Functions
    /// 3.1) Conversion mechanism between CP data and GUI display items
    /// </summary>
    internal abstract class CCPData
    {
        // Defines the Constants To be used for Exception Handling & Tracing.
        #region Constants
        private const string FTN_CCPDATA = "CCPData";
        /// <summary>
        /// Function names passed to CCustomExceptionHandler.CreateException, so that each raised
        /// exception records which method of this class produced it.
        /// </summary>
        private const string FTN_UNPACKITEM = "UnpackItem";
        private const string FTN_PACKITEM = "PackItem";
        private const string FTN_CVTCPTOGUI = "CvtCPToGUI";
        private const string FTN_CVTGUITOCP = "CvtGUIToCP";
        private const string FTN_VALIDATEITEM = "ValidateItem";
        private const string FTN_ADDITEM = "AddItem";
        private const string FTN_UNPK_SNGLE_FIELD = "UnpackSingleField";
        #endregion

        /// <summary>
        /// Child element names in a type definition that pull fields from another type. UnpackItem
        /// and PackItem skip these children, while AddItem expands them into default fields taken
        /// from the referenced type.
        /// </summary>
        private const string COMBINE_BLOCK = "COMBINE_BLOCK";
        private const string COMBINE_FIELD = "COMBINE_FIELD";
        private const string STR_CHANGABLE = "CHANGABLE";
        /// <summary>
        /// Values of a field variant's type attribute. A byte field spans LENGTH bytes, a bit field
        /// is read from the single byte at OFFSET, and combine marks a field whose value is built
        /// from other fields by a CONVERSION rule instead of from its own bytes.
        /// </summary>
        private const string STR_BYTE = "byte";
        private const string STR_BIT = "bit";
        private const string STR_BOTH = "both";
        private const string STR_COMBINE = "combine";
        /// <summary>
        /// Attribute name on a field variant. A value equal to STR_ONE makes PackItem take the
        /// version-range path, which checks the variant's CPSProgVers list before keeping the GUI
        /// value.
        /// </summary>
        private const string STR_RESET = "RESET";
        /// <summary>
        /// A field whose type attribute is fake, or a combine field whose first child is fake, is
        /// skipped by both UnpackItem and PackItem, so it never appears in the GUI and never writes
        /// bytes.
        /// </summary>
        private const string STR_FAKE = "fake";
        /// <summary>
        /// Written into the Applicable attribute when fldRange reports a field as not available.
        /// ValidateItem treats every other Applicable value as present.
        /// </summary>
        private const string STR_NA = "NA";
        private const string STR_ONE = "1";
        private const string STR_COMMA = ",";
        /// <summary>
        /// Separator for the version lists that ApplicableCheck splits; each entry between commas
        /// is trimmed and tested on its own.
        /// </summary>
        private const char CHAR_COMMA = ',';
        private const string STR_DASH = "-";
        private const string STR_DOT = ".";
        private const string STR_SLASH = "/";
        private const string STR_ENTER = "\r\n";

        /// <summary>
        /// CONVERSION texts of combined fields. The first four concatenation names also pick the
        /// separator placed between the joined parts, e.g. ConcatWDash joins 12 and 34 as 12-34.
        /// </summary>
        private const string STR_CONCATWDASH = "ConcatWDash";
        private const string STR_CONCATWSLASH = "ConcatWSlash";
        private const string STR_CONCATWDOT = "ConcatWDot";
        private const string STR_CONCATWENTER = "ConcatWEnter";
        /// <summary>
        /// IntermediaryIP only takes part in the separator choice in UnpackItem, where it shares
        /// the dot with ConcatWDot.
        /// </summary>
        private const string INTERMEDIP = "IntermediaryIP";
        private const string STR_COMBINEDISH = "COMBINEDISH";
        private const string STR_COMBINEDCHOICE = "COMBINEDCHOICE";
        private const string STR_COMBINEDMULTIISH = "CombinedMultiISH";
        /// <summary>
        /// A combined field whose CONVERSION text is * has its value built as the product of the
        /// listed fields.
        /// </summary>
        private const string STR_COMBINEDSTAR = "*";
        private const string STR_DERIVEDFLD = "STR_DERIVEDFLD";
        private const string STR_MODELDEPENDENT = "STR_MODELDEPENDENT";
        private const string STR_IPADDR2INT = "IPAddr2Int";
        private const string STR_DIGITALTPT = "DIGITALTPT";
        private const string STR_ANALOGDIGITALTPT = "ANALOGDIGITALTPT";
        /// <summary>
        /// Base for the IPAddr2Int rule: the part at child position c is weighted by 256 to the
        /// power c.
        /// </summary>
        private const double DBL_256 = 256d;

        #region CVT Constants
        // Control Points as per the XML Nodes
        private const string STR_CHOICE = "Choice";
        /// <summary>
        /// Conversion tags matched exactly, including case and spaces, against a field's CONVERSION
        /// text by CvtCPToGUI and CvtGUIToCP. The formula-like strings are labels only; the
        /// arithmetic each stands for is written out in the matching switch cases and is not parsed
        /// from the text.
        /// </summary>
        private const string STR_CVT01 = "HEXTOHEX";
        private const string STR_CVT02 = "ASCII";
        private const string STR_CVT03 = "BCD";
        private const string STR_CVT04 = "CP_SQCHCONT";
        private const string STR_CVT05 = "GUI=(10(cp/1000))/1000roundnearest0.1";
        private const string STR_CVT06 = "GUI=(CP*30)+180";
        private const string STR_CVT07 = "GUI=(CP+1)*10";
        private const string STR_CVT08 = "GUI=(CP+1)*5";
        private const string STR_CVT09 = "Bool";
        private const string STR_CVT10 = "GUI=CP";
        private const string STR_CVT11 = "GUI=CP*(-3)";
        private const string STR_CVT12 = "GUI=CP*0.025";
        private const string STR_CVT13 = "GUI=CP*0.25";
        private const string STR_CVT14 = "GUI=CP*100";
        private const string STR_CVT15 = "GUI=CP*15";
        private const string STR_CVT16 = "GUI=CP*25";
        private const string STR_CVT17 = "GUI=CP*250";
        private const string STR_CVT18 = "GUI=CP*30";
        private const string STR_CVT19 = "GUI=CP*5";
        private const string STR_CVT20 = "GUI=CP*50";
        private const string STR_CVT21 = "GUI=CP*60";
        private const string STR_CVT22 = "GUI=CP/2";
        private const string STR_CVT23 = "GUI=CP+1";
        private const string STR_CVT24 = "GUI=CP-1";
        private const string STR_CVT25 = "Text";
        private const string STR_CVT26 = "On/Off";
        private const string STR_CVT27 = "Frq";
        private const string STR_CVT28 = "Choice";
        private const string STR_CVT29 = "FRQ3";
        private const string STR_CVT30 = "FRQ6";
        private const string STR_CVT31 = "FRQ1";
        private const string STR_CVT33 = "GUI=CP*50+350";
        private const string STR_CVT34 = "F1_GUI=CP/10";
        private const string STR_CVT34_SIMPLE = "GUI=CP/10";
        private const string STR_CVT35 = "ISHTYPE";
        private const string STR_CVT36 = "BCHR";
        private const string STR_CVT37 = "GUI=CP*240";
        private const string STR_CVT38 = "GUI=CP*25+200";
        private const string STR_CVT39 = "GUI=CP*500";
        private const string STR_CVT40 = "GUI=-CP/65536";
        private const string STR_CVT41 = "GUI=CP/65536";
        private const string STR_CVT42 = "GUI=-CP/2097152";
        private const string STR_CVT43 = "GUI=-CP";
        private const string STR_CVT44 = "OCTAL";
        private const string STR_CVT45 = "BCH";
        private const string STR_CVT46 = "GUI=CP*3-116";
        private const string STR_CVT47 = "BCDS";
        private const string STR_CVT48 = "MICGAIN";
        private const string STR_CVT49 = "GUI=CP*30+360";
        private const string STR_CVT50 = "GUI=CP*200";
        private const string STR_CVT51 = "ALRTONEVOLOFF";
        private const string STR_CVT53 = "MDCCALLID_BCH";
        private const string STR_CVT54 = "GUI=400+(CP-1)*50";
        private const string STR_CVT55 = "GUI=CP*10";
        private const string STR_CVT56 = "GUI=CP*1000";
        private const string STR_CVT57 = "GUI=CP*0.05";
        private const string STR_CVT58 = "GUI=(CP-13)/2";
        private const string STR_CVT59 = "GUI=(CP+3)*5";
        private const string STR_CVT60 = "GUI=CP*360";
        private const string STR_CVT61 = "GUI=(CP+20)*75";
        private const string STR_CVT62 = "GUI=(CP+20)*50";
        private const string STR_CVT63 = "GUI=(CP+30)*50";
        private const string STR_CVT64 = "GUI=(10(cp/1280))/1000roundnearest0.1";
        private const string STR_CVT65 = "GUI=CP*30+60";
        private const string STR_CVT66 = "BEACONDUR_GUI=CP*120";
        private const string STR_CVT67 = "GUI=CP-120";
        private const string STR_CVT68 = "GUI=CP-130";
        private const string STR_CVT69 = "GUI=(CP+1)*25";
        private const string STR_CVT70 = "GUI=CP*4.45";
        private const string STR_CVT71 = "GUI=(CP+1)*500";
        private const string STR_CVT72 = "GUI=CP*0.1%";
        private const string STR_CVT73 = "GUI=CP/2097152";
        private const string STR_CVT74 = "GUI=CP*0.1";
        private const string STR_CVT75 = "BCH_ENDF";
        private const string STR_CVT76 = "BCDH";
        private const string STR_CVT77 = "EXCHANGE60_0";
        private const string STR_CVT78 = "EXCHANGE4_0";
        private const string STR_CVT79 = "BCH_LEN_3";
        #endregion
        private const string HEXSTRING = "HexString";
        /// <summary>
        /// HMACKey is also a conversion tag. The bytes are shown as one hex string, and the value
        /// is replaced by **** in the failure trace of CvtGUIToCP.
        /// </summary>
        private const string HMACKEY = "HMACKey";
        /// <summary>
        /// Names of the child elements of a field variant: the conversion tag, the byte count, the
        /// bit mask as hex text and the starting byte offset in the packed item.
        /// </summary>
        private const string STR_CONVERSION = "CONVERSION";
        private const string STR_LENGTH = "LENGTH";
        private const string STR_MASK = "MASK";
        private const string STR_OFFSET = "OFFSET";
        /// <summary>
        /// Numeric format strings with one, three and six decimals, used with the invariant culture
        /// by the fractional conversions.
        /// </summary>
        private const string STR_F1 = "f1";
        private const string STR_F3 = "f3";
        private const string STR_F6 = "f6";
        /// <summary>
        /// Attribute on a type definition whose value UnpackItem passes back through its resortType
        /// argument.
        /// </summary>
        private const string RESORT = "RESORT";
        public  const string KEY           = "KEY_PLACEHOLDER_24_BYTES"; // 24 bytes key
        public  const string IV            = "IV_PLHDR"; // 8 bytes initialization vector
        public  const string FFFF          = "FFFF";
        /// <summary>
        /// Shown value for a zero result under BEACONDUR_GUI=CP*120; CvtGUIToCP maps this text back
        /// to zero before dividing.
        /// </summary>
        public  const string STR_360       = "360";

        #region Attributes
        /// <summary>
        /// Data Converter Object Reference
        /// </summary>
        public CDataConvert dataConvert;
        /// <summary>
        /// Field Range Object Reference
        /// </summary>
        public CFldRange fldRange;
        /// <summary>
        /// Pack Unpack XMl Document
        /// </summary>
        protected XmlDocument unpackPackXML;
        /// <summary>
        /// XMLProcess object reference
        /// </summary>
        internal CXMLProcess xmlProcess;
        /// <summary>
        /// IPP Device Info object reference
        /// </summary>
        private CDeviceInfo deviceInfo;
        /// <summary>
        /// CCPXmlHandling object reference
        /// </summary>
        internal CCPXmlHandling xmlHandlingRef;
        /// <summary>
        /// Pack Buffer
        /// </summary>
        protected PackUnpackBuffer packBuffer;
        /// <summary>
        /// Unpack Buffer
        /// </summary>
        protected PackUnpackBuffer unpackBuffer;
        /// <summary>
        /// Type definition node from the layout document for the last type unpacked or packed.
        /// UnpackItem and PackItem share it and look it up again only when the requested type name
        /// differs from its element name.
        /// </summary>
        XmlNode typeNode; 
        #endregion

        #region Methods
        /// <summary>
        /// Abstract Function to be Overriden by the Sub Classes
        /// Function For Unpacking Data From CP to GUI ready XML
        /// </summary>
        public abstract void Unpack(ArrayList itemData, ref bool autoCorrectionReq, ref XmlNode guiDataXML);

        /// <summary>
        /// Abstract Function to be Overriden by the Sub Classes
        /// Function to Pack Data From GUI Ready XML to CP Protocol
        /// </summary>
        public abstract void Pack(XmlNode parentTag, ref ArrayList itemData, ref XmlNode addedNodes, ref ArrayList delItems);

        /// <summary>
        /// Abstract Function to be Overriden by the Sub Classes
        /// Function to Validate GUI Changed Item
        /// </summary>
        public abstract void Validate(ref string guiDataXML);

        /// <summary>
        /// Abstract Function to be Overriden by the Sub Classes
        /// Function to Add an Item to the CP
        /// </summary>
        public abstract void Add(string typeID, bool isListLetNeeded, ArrayList listID, ArrayList listLetID, ref XmlNode addedNode);
        #endregion Methods

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public CCPData(ref CDeviceInfo deviceInfo, ref CCPXmlHandling xmlHandlingObj, XmlDocument unpackPackXml, CFldRange fldRange)
        {
            // Only stores references and creates the converter objects. The pack and unpack caches
            // and the cached type node start empty and are filled lazily by GetPackBuffer,
            // GetUnpackBuffer and the first UnpackItem or PackItem call.
            try
            {
                this.dataConvert = new CDataConvert();
                this.fldRange = fldRange;
                this.deviceInfo = deviceInfo;
                xmlProcess = new CXMLProcess();
                unpackPackXML = unpackPackXml;
                xmlHandlingRef = xmlHandlingObj;
                packBuffer = null;
                unpackBuffer = null;
                typeNode = null;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }
        #endregion Constructors

        /// <summary>
        /// Returns the cached row for the child at index in the type definition. The row holds the
        /// field name, how many same-named variants the definition has, and the variant that
        /// applies to cpVer, or null when none does.
        /// </summary>
        public PackUnpackMap GetUnpackBuffer(int index, string cpfieldID, string cpVer, ref XmlNode typeNode)
        {
            if (unpackBuffer == null) {
                unpackBuffer = new PackUnpackBuffer();
            }
            // A row is rebuilt when the cache holds index or fewer rows, or when the row at index
            // belongs to another field name. A changed layout at the same position is therefore
            // detected by field name only.
            if ((unpackBuffer.UsedCount <= index) || (!unpackBuffer.GetBuffer(index).FieldID.Equals(cpfieldID))) {
                XmlNode locateNode = null;
                PackUnpackMap row = new PackUnpackMap();
                // SelectNodes with the bare field name returns every direct child with that name.
                // fieldCount therefore counts all versioned variants, including those outside
                // cpVer.
                XmlNodeList fieldList = typeNode.SelectNodes(cpfieldID);
                locateNode = LocateFieldByCPVer(fieldList, cpVer);
                row.FieldID = cpfieldID;
                row.fieldCount = fieldList.Count;
                row.tempNode = locateNode;
                unpackBuffer.SetBuffer(index, ref row);
            }
            return unpackBuffer.GetBuffer(index);
        }

        /// <summary>
        /// Function To Unpack The Item Recevied From CP to GUI ready XML
        /// </summary>
        /// <param name="typeID">TypeID</param>
        /// <param name="cpData">Data Received From Communication Controller Protocol</param>
        /// <param name="guiNode">Xml Node To Hold GUI Ready XML</param>
        protected void UnpackItem(string typeID, byte[] cpData, ref bool autoCorrectionReq, ref XmlNode guiNode, ref string resortType)
        {
            // Builds one GUI element named after the type, with Applicable=Enabled, and adds one
            // child for each field that can be unpacked. The element is appended to guiNode only
            // after the field loop finishes, so a thrown exception leaves no partial element in
            // guiNode.
            try
            {
                string cpVer = String.Empty;
                try {
                    // Only the first four characters of the device CP version are kept, and every
                    // CPVER range check in this call compares against them. A version that cannot
                    // be read, or that is shorter than four characters, raises CPDCPVERINVALID.
                    deviceInfo.GetCPVer(out cpVer);
                    cpVer = cpVer.Substring(0, 4); // Only Three Digits Is Required
                } catch {
                    CCustomException exCPVersionGet = CCustomExceptionHandler.CreateException(
                        (uint)eExceptionNumericID.CPDCPVERINVALID_EXPT,
                        GetType().ToString(),
                        FTN_UNPACKITEM,
                        System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                    throw exCPVersionGet;
                }

                // New GUI nodes must be created by the document that owns guiNode, so that they
                // can later be appended to it.
                XmlDocument xmlDocNewGUI = guiNode.OwnerDocument;
                XmlAttribute xmlAttr;

                // The type node is looked up only when the type name changes. The unpack cache is
                // then reset, because its rows are indexed by child position in the previous type.
                if (typeNode == null || !typeID.Equals(typeNode.Name)) {
                    XmlNode parentNode = unpackPackXML.DocumentElement;
                    // Gets The Node From The XML For The Type To Be Unpacked
                    typeNode = parentNode.SelectSingleNode(
                        "//" + typeID);
                    if (unpackBuffer != null) {
                        unpackBuffer.Init();
                    }
                    // resortType is filled from the RESORT attribute only on a type change and
                    // only when the caller passed it empty, so a value supplied by the caller is
                    // kept.
                    if (string.IsNullOrEmpty(resortType))
                    {
                        xmlAttr = typeNode.Attributes[RESORT];
                        if (xmlAttr != null) {
                            resortType = xmlAttr.Value;
                        }
                    }
                }

                // If Type Is Not Present
                if (typeNode == null)
                {
                    CCustomException exTypeResolve = CCustomExceptionHandler.CreateException(
                        (uint)eExceptionNumericID.INVALIDXMLDATA_EXPT,
                        GetType().ToString(),
                        FTN_UNPACKITEM,
                        System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                    throw exTypeResolve;
                }

                // to check the feature supported or not
                string resortTag;
                // When fldRange reports the type itself as not available, nothing is added to
                // guiNode and the method returns normally without raising anything.
                if (fldRange.ValidateAvail(typeNode.Name, out resortTag) == false) {
                    return;
                }

                // Creates The Empty Node For The Type To Be Unpacked And Sets The Attribute
                XmlNode guiTypeNode = xmlDocNewGUI.CreateNode(
                    XmlNodeType.Element,
                    typeNode.Name,
                    string.Empty);

                xmlAttr = xmlDocNewGUI.CreateAttribute(
                    "Applicable");

                xmlAttr.Value = "Enabled";
                guiTypeNode.Attributes.Append(xmlAttr);

                // Unpack Each Field
                for (int fieldCount = 0; fieldCount < typeNode.ChildNodes.Count; fieldCount++)
                {
                    // Each iteration handles one field name. Once a matching variant is found, the
                    // index at the bottom of the loop jumps past the remaining variants with the
                    // same name.
                    XmlNode tempNode;

                    // Creates GUI Field Node
                    string guiFieldName = typeNode.ChildNodes[fieldCount].Name;

                    // Structural children and fake fields produce no GUI node. Every other child
                    // must carry a type attribute, and a combine child must have at least one
                    // child element, because both are read here without a null check.
                    if (guiFieldName.Equals("BLOCKSIZE")
                        || guiFieldName.Equals(COMBINE_BLOCK)
                        || guiFieldName.Equals(COMBINE_FIELD)
                        || typeNode.ChildNodes[fieldCount].Attributes["type"].Value.Equals(STR_FAKE)
                        || (typeNode.ChildNodes[fieldCount].Attributes["type"].Value.Equals(STR_COMBINE)
                        && typeNode.ChildNodes[fieldCount].ChildNodes[0].Attributes["type"] != null
                        && typeNode.ChildNodes[fieldCount].ChildNodes[0].Attributes["type"].Value.Equals(STR_FAKE))) {
                        continue;
                    }

                    // The cache row gives the variant that applies to the device version. When
                    // none applies, the field is left out of the GUI entirely and the loop moves
                    // on by one child.
                    PackUnpackMap row = GetUnpackBuffer(fieldCount, guiFieldName, cpVer, ref typeNode);
                    int tempCount = row.fieldCount;
                    tempNode = row.tempNode;
                    if (tempNode != null) {
                        // Tag Indetifying Field To Be Unpacked
                        guiFieldName = tempNode.Name;

                        // The GUI element is named after the variant, so it carries the same name
                        // as the field definition and can be found by that name when packing.
                        XmlNode guiFieldNode = xmlDocNewGUI.CreateNode(
                            XmlNodeType.Element,
                            guiFieldName,
                            string.Empty);

                        // Combined fields are processed here
                        if (tempNode.Attributes["type"].Value.Equals(STR_COMBINE)) {
                            string strCombinedPlus = string.Empty;
                            XmlNode combinedCvtNode = tempNode;

                            string strCombinedNodeType = string.Empty;
                            
                            strCombinedNodeType = tempNode[STR_CONVERSION].InnerText;
                            // This switch only picks the separator for the concatenation rules;
                            // every other CONVERSION text leaves the separator empty.
                            switch (strCombinedNodeType) 
                            {
                                case STR_CONCATWDASH:
                                    strCombinedPlus = STR_DASH;
                                    break;
                                case STR_CONCATWSLASH:
                                    strCombinedPlus = STR_SLASH;
                                    break;
                                case STR_CONCATWDOT:
                                case INTERMEDIP:
                                    strCombinedPlus = STR_DOT;
                                    break;
                                case STR_CONCATWENTER:
                                    strCombinedPlus = STR_ENTER;
                                    break;
                            }

                            // Every branch either sets the field node's text or throws. The
                            // exceptions are the derived and model-dependent rules, which skip the
                            // field when their source field is not in the type definition.
                            switch (strCombinedNodeType) 
                            {
                                // Choice rule: unpacks the field named by the first child and maps
                                // its raw number to a choice text, looked up under the combined
                                // field's own name rather than the source field's.
                                case STR_CHOICE:
                                    XmlNode cvtNode1 = combinedCvtNode.ChildNodes[0];
                                    string cvtTag1 = cvtNode1.Name;

                                    tempNode = typeNode.SelectSingleNode(
                                        cvtTag1);

                                    string data1 = string.Empty;
                                    UnpackSingleField(
                                        tempNode,
                                        cpData,
                                        ref autoCorrectionReq,
                                        out data1);

                                    string xmlNodeText1 = string.Empty;
                                    // A mapping failure yields empty text instead of an error.
                                    // When the caller asked for auto-correction, the global
                                    // CCPTags.AutoCorrect flag is also set.
                                    try {
                                        fldRange.CvtCPToGUIChoice(
                                            guiFieldName,
                                            data1,
                                            ref autoCorrectionReq,
                                            out xmlNodeText1);
                                    } catch {
                                        xmlNodeText1 = string.Empty;
                                        if (autoCorrectionReq) {
                                            constants.CCPTags.AutoCorrect = true;
                                        }
                                    }

                                    guiFieldNode.InnerText = xmlNodeText1;
                                    break;

                                // Concatenation joins texts already present as children of the GUI
                                // type node, so the referenced fields must come earlier in the
                                // type definition. Every child but the last names one part, and a
                                // part missing from the GUI node raises INVALIDXMLATTRIBUTE.
                                case STR_CONCATWDASH:
                                case STR_CONCATWSLASH:
                                case STR_CONCATWDOT:
                                case STR_CONCATWENTER:
                                    int j = 0;
                                    while (j < combinedCvtNode.ChildNodes.Count - 1) {
                                        XmlNode cvtNode2 = combinedCvtNode.ChildNodes[j];
                                        string cvtTag2 = cvtNode2.Name;
                                        string data2 = string.Empty;
                                        
                                        if (guiTypeNode[cvtTag2] == null) {
                                            CCustomException exXMLAttributeGetDash = CCustomExceptionHandler.CreateException(
                                                (uint)eExceptionNumericID.INVALIDXMLATTRIBUTE_EXPT,
                                                GetType().ToString(),
                                                FTN_UNPACKITEM,
                                                System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                                            throw exXMLAttributeGetDash;
                                        }

                                        data2 = guiTypeNode[cvtTag2].InnerText;
                                        // Only needed for X or X.Y
                                        if (j > 0) {
                                            data2 = strCombinedPlus + data2;
                                        }

                                        // The node starts with empty text, so the first part is
                                        // appended without a separator in front.
                                        guiFieldNode.InnerText = guiFieldNode.InnerText + data2;
                                        j++;
                                    }

                                    break;
                                
                                // COMBINEDISH rule: the first child is unpacked into data3 and the
                                // second into data4. data4 becomes the node text and data3 its
                                // TypeID attribute; if either field is missing from the type,
                                // INVALIDCOMBINEDDATA is raised.
                                case STR_COMBINEDISH:
                                    int k = 0;
                                    XmlNode cvtNode3 = combinedCvtNode.ChildNodes[k];
                                    string cvtTag3 = cvtNode3.Name;

                                    tempNode = typeNode.SelectSingleNode(
                                        cvtTag3);

                                    string data3 = string.Empty;
                                    if (UnpackSingleField(
                                        tempNode,
                                        cpData,
                                        ref autoCorrectionReq,
                                        out data3) == true) {
                                        k = 1;
                                        
                                        XmlNode cvtNode4 = combinedCvtNode.ChildNodes[k];
                                        string cvtTag4 = cvtNode4.Name;
                                        
                                        tempNode = typeNode.SelectSingleNode(
                                            cvtTag4);
                                        
                                        string data4 = string.Empty;
                                        if (UnpackSingleField(
                                            tempNode,
                                            cpData,
                                            ref autoCorrectionReq,
                                            out data4) == false) {
                                            CCustomException invalidData = CCustomExceptionHandler.CreateException(
                                                (uint)eExceptionNumericID.INVALIDCOMBINEDDATA_EXPT,
                                                GetType().ToString(),
                                                FTN_UNPACKITEM,
                                                System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                                            throw invalidData;
                                        }

                                        guiFieldNode.InnerText = data4;
                                    }
                                    else {
                                        CCustomException invalidData = CCustomExceptionHandler.CreateException(
                                            (uint)eExceptionNumericID.INVALIDCOMBINEDDATA_EXPT,
                                            GetType().ToString(),
                                            FTN_UNPACKITEM,
                                            System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                                        throw invalidData;
                                    }

                                    // Prepend places TypeID first among the node's attributes; the
                                    // Applicable attribute added after the switch is appended
                                    // behind it.
                                    if (guiFieldNode.Attributes["TypeID"] == null) {
                                        xmlAttr = xmlDocNewGUI.CreateAttribute(
                                            "TypeID");
                                        guiFieldNode.Attributes.Prepend(xmlAttr);
                                    }

                                    guiFieldNode.Attributes["TypeID"].Value = data3;
                                    break;
                                
                                // Works like a choice, built from shifted numeric parts
                                case STR_COMBINEDCHOICE:
                                    // Each child with a Shift attribute is unpacked, and its
                                    // integer value is shifted left by that many bits before being
                                    // added to the total. E.g. a value of 2 with Shift 0 and a
                                    // value of 1 with Shift 4 give 2 + 16 = 18, which is then
                                    // mapped to a choice text.
                                    int combinedChoiceByteValue = 0;
                                    string combinedChoiceData = string.Empty;
                                    int combinedChoiceOutput = 0;

                                    XmlNodeList combinedNodeChildren = combinedCvtNode.SelectNodes("*[@Shift]");
                                    foreach (XmlNode shifter in combinedNodeChildren) {
                                        // how much need to be shifted
                                        combinedChoiceByteValue = Convert.ToInt32(shifter.Attributes["Shift"].Value, CultureInfo.InvariantCulture);
                                        tempNode = typeNode.SelectSingleNode(
                                            shifter.Name);

                                        // get the raw data from this node
                                        combinedChoiceData = string.Empty;
                                        // A part that cannot be unpacked raises
                                        // INVALIDCOMBINEDDATA, so the total is never mapped from
                                        // only some of the parts. Each converted part must be
                                        // integer text for Convert.ToInt32.
                                        if (!UnpackSingleField(
                                            tempNode,
                                            cpData,
                                            ref autoCorrectionReq,
                                            out combinedChoiceData)) {
                                            CCustomException invalidCombinedChoice = CCustomExceptionHandler.CreateException(
                                                (uint)eExceptionNumericID.INVALIDCOMBINEDDATA_EXPT,
                                                GetType().ToString(),
                                                FTN_UNPACKITEM,
                                                System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                                            throw invalidCombinedChoice;
                                        }

                                        // shift the data and add to mask
                                        combinedChoiceOutput += Convert.ToInt32(combinedChoiceData, CultureInfo.InvariantCulture) << combinedChoiceByteValue;
                                    }

                                    string combinedChoiceString = combinedChoiceOutput.ToString(CultureInfo.InvariantCulture);
                                    // Convert the mask to gui text
                                    string combinedCvt = string.Empty;
                                    // The same fallback as the Choice rule applies: an unmapped
                                    // total becomes empty text and may set the auto-correct flag.
                                    try {
                                        fldRange.CvtCPToGUIChoice(
                                            guiFieldName,
                                            combinedChoiceString,
                                            ref autoCorrectionReq,
                                            out combinedCvt);
                                    } catch {
                                        combinedCvt = string.Empty;
                                        if (autoCorrectionReq) {
                                            constants.CCPTags.AutoCorrect = true;
                                        }
                                    }

                                    guiFieldNode.InnerText = combinedCvt;
                                    break;

                                // Takes the value of another field
                                case STR_DERIVEDFLD:
                                    // Derived rule: the value is the converted text of the field
                                    // named by the first child. When that field is not in the type
                                    // definition, continue moves the outer loop to the next child
                                    // without adding a node.
                                    XmlNode valueFieldNode = combinedCvtNode.ChildNodes[0];
                                    string valueField = valueFieldNode.Name;

                                    tempNode = typeNode.SelectSingleNode(
                                        valueField);

                                    string valueFieldData = string.Empty;
                                    if (UnpackSingleField(
                                        tempNode,
                                        cpData,
                                        ref autoCorrectionReq,
                                        out valueFieldData)) {
                                        guiFieldNode.InnerText = valueFieldData;
                                    }
                                    else {
                                        // This continue applies to the enclosing for loop. Neither
                                        // the Applicable attribute, the node append nor the
                                        // variant jump at the bottom of the loop runs for this
                                        // child.
                                        continue;
                                    }

                                    break;

                                case STR_MODELDEPENDENT:
                                    string valueData = string.Empty;

                                    // Model-dependent rule: works like the derived rule, copying
                                    // the first child's unpacked text and skipping the field when
                                    // that child is not in the type definition.
                                    XmlNode valueNode = combinedCvtNode.ChildNodes[0];
                                    string valueType = valueNode.Name;

                                    tempNode = typeNode.SelectSingleNode(
                                        valueType);

                                    if (UnpackSingleField(
                                        tempNode,
                                        cpData,
                                        ref autoCorrectionReq,
                                        out valueData)) {
                                        guiFieldNode.InnerText = valueData;
                                    }
                                    else {
                                        continue;
                                    }

                                    break;

                                // Product of the combined fields
                                case STR_COMBINEDSTAR:
                                    // Product rule: multiplies the values of every child but the
                                    // last, starting at 1. A part not found in the type is left
                                    // out of the product, so parts 4 and 8 give 32, and no parts
                                    // found gives 1.
                                    int tempCount2 = 0;
                                    int tempMulti = 1;

                                    while (tempCount2 < combinedCvtNode.ChildNodes.Count - 1) {
                                        XmlNode cvtNode5 = combinedCvtNode.ChildNodes[tempCount2];
                                        string cvtTag5 = cvtNode5.Name;

                                        tempNode = typeNode.SelectSingleNode(cvtTag5);
                                        string data5 = string.Empty;
                                        if (UnpackSingleField(tempNode, cpData, ref autoCorrectionReq, out data5) == true) {
                                            // Int32.Parse needs each converted part to be plain
                                            // invariant-culture integer text; a decimal or empty
                                            // text throws and is handled by the outer catch.
                                            int temp = Int32.Parse(data5, CultureInfo.InvariantCulture);
                                            tempMulti = tempMulti * temp;
                                        }

                                        tempCount2++;
                                    }

                                    guiFieldNode.InnerText = tempMulti.ToString(CultureInfo.InvariantCulture);
                                    break;

                                // Converts IP addresses from a sequence of numbers to one number
                                case STR_IPADDR2INT:
                                    // Combines the parts as base-256 digits with the first child
                                    // least significant, e.g. parts 10, 0, 0 and 1 give 10 + 1 x
                                    // 16777216 = 16777226.
                                    double ipAddrNum = 0;
                                    int c = 0;

                                    while (c < combinedCvtNode.ChildNodes.Count - 1) {
                                        XmlNode cvtNode6 = combinedCvtNode.ChildNodes[c];
                                        string cvtTag6 = cvtNode6.Name;

                                        tempNode = typeNode.SelectSingleNode(cvtTag6);
                                        string data6 = string.Empty;
                                        if (UnpackSingleField(tempNode, cpData, ref autoCorrectionReq, out data6) == false) {
                                            CCustomException invalidIpAddr = CCustomExceptionHandler.CreateException(
                                                (uint)eExceptionNumericID.INVALIDCPDATA_EXPT,
                                                GetType().ToString(),
                                                FTN_UNPACKITEM,
                                                System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                                            throw invalidIpAddr;
                                        }

                                        double temp = Convert.ToDouble(data6, CultureInfo.InvariantCulture);
                                        ipAddrNum += temp * Math.Pow(DBL_256, Convert.ToDouble(c));
                                        c++;
                                    }

                                    // Convert.ToInt32 rounds the double and throws
                                    // OverflowException above Int32.MaxValue, which happens
                                    // whenever the fourth part is 128 or more. A total of 0 is
                                    // shown as empty text rather than 0.
                                    int convIpAddrNum = Convert.ToInt32(ipAddrNum);
                                    if (convIpAddrNum == 0) {
                                        guiFieldNode.InnerText = "";
                                    }
                                    else {
                                        guiFieldNode.InnerText = convIpAddrNum.ToString(CultureInfo.InvariantCulture);
                                    }

                                    break;
                                
                                // Maps the raw value of the first child's field to a choice text.
                                // Unlike the Choice rule, a mapping failure is not caught here and
                                // leaves UnpackItem through its outer handlers.
                                case STR_DIGITALTPT:
                                    XmlNode selectionTypeNode = combinedCvtNode.ChildNodes[0];
                                    string selectionType = selectionTypeNode.Name;

                                    tempNode = typeNode.SelectSingleNode(
                                        selectionType);

                                    string selectionTypeData = string.Empty;
                                    if (UnpackSingleField(
                                        tempNode,
                                        cpData,
                                        ref autoCorrectionReq,
                                        out selectionTypeData) == false) {
                                        CCustomException invalidCpData = CCustomExceptionHandler.CreateException(
                                            (uint)eExceptionNumericID.INVALIDCPDATA_EXPT,
                                            GetType().ToString(),
                                            FTN_UNPACKITEM,
                                            System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                                        throw invalidCpData;
                                    }
                                    
                                    string cvtTraffTalkChoice3 = string.Empty;
                                    fldRange.CvtCPToGUIChoice(
                                        guiFieldName,
                                        selectionTypeData,
                                        ref autoCorrectionReq,
                                        out cvtTraffTalkChoice3);

                                    guiFieldNode.InnerText = cvtTraffTalkChoice3;
                                    break;

                                // Adds all selections weighted by their position
                                case STR_ANALOGDIGITALTPT:
                                    // Weights each part by its position, counting from 1, and sums
                                    // them, e.g. parts 0, 1, 0 give 2 x 1 = 2 and parts 1, 0, 0
                                    // give 1. The sum is then mapped to a choice text, and a
                                    // mapping failure is not caught here.
                                    int xxx = 0;
                                    int yyy = 0;

                                    while (yyy < combinedCvtNode.ChildNodes.Count - 1) {
                                        XmlNode cvtNode7 = combinedCvtNode.ChildNodes[yyy];
                                        string cvtTag7 = cvtNode7.Name;

                                        tempNode = typeNode.SelectSingleNode(cvtTag7);
                                        string data7 = string.Empty;
                                        if (UnpackSingleField(tempNode, cpData, ref autoCorrectionReq, out data7) == false) {
                                            CCustomException invalidCpData = CCustomExceptionHandler.CreateException(
                                                (uint)eExceptionNumericID.INVALIDCPDATA_EXPT,
                                                GetType().ToString(),
                                                FTN_UNPACKITEM,
                                                System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                                            throw invalidCpData;
                                        }
                                        
                                        xxx = xxx + ((yyy + 1) * Convert.ToInt32(data7, CultureInfo.InvariantCulture));
                                        yyy++;
                                    }

                                    string cvtTraffTalkChoice4 = string.Empty;
                                    fldRange.CvtCPToGUIChoice(
                                        guiFieldName,
                                        xxx.ToString(CultureInfo.InvariantCulture),
                                        ref autoCorrectionReq,
                                        out cvtTraffTalkChoice4);

                                    guiFieldNode.InnerText = cvtTraffTalkChoice4;
                                    break;

                                // Default rule: the text is the field's default value from
                                // fldRange, and nothing is read from the bytes.
                                case "Default":
                                    string cvtDefaultValue;
                                    fldRange.GetDefault(guiFieldName, out cvtDefaultValue);
                                    guiFieldNode.InnerText = cvtDefaultValue;
                                    break;

                                // Any CONVERSION text not handled by a case above raises
                                // UNKNOWNCOMBINEDTAG, so adding a new combined rule needs a case
                                // in this switch as well.
                                default:
                                    CCustomException noCombinedCvt = CCustomExceptionHandler.CreateException(
                                        (uint)eExceptionNumericID.UNKNOWNCOMBINEDTAG_EXPT,
                                        GetType().ToString(),
                                        FTN_UNPACKITEM,
                                        System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                                    throw noCombinedCvt;
                            }

                            // Creates And Sets Applicable Attribute
                            xmlAttr = xmlDocNewGUI.CreateAttribute(
                                "Applicable");

                            // Applicable is set from field-level availability. This check is
                            // separate from the type-level check made before the loop, so a field
                            // can be NA inside an enabled type.
                            if (fldRange.ValidateAvail(guiFieldName, out resortTag)) {
                                xmlAttr.Value = "Enabled";
                            }
                            else {
                                xmlAttr.Value = STR_NA;
                            }

                            guiFieldNode.Attributes.Append(
                                xmlAttr);
                        }
                        else {
                            // Variable Containing Unpacked Data
                            string data8 = string.Empty;

                            // Unpack's The Field
                            if (!UnpackSingleField(tempNode, cpData, ref autoCorrectionReq, out data8)) {
                                continue;
                            }
                            
                            // The converted text becomes the node's content, e.g. a raw byte of 4
                            // under GUI=(CP+1)*10 gives 50.
                            guiFieldNode.InnerText = data8;
                            
                            // Creates And Sets Applicable Attribute
                            xmlAttr = xmlDocNewGUI.CreateAttribute(
                                "Applicable");
                            
                            // If Unsupported or Read Issue
                            if (fldRange.ValidateAvail(guiFieldName, out resortTag)) {
                                xmlAttr.Value = "Enabled";
                            }
                            else {
                                xmlAttr.Value = STR_NA;
                            }
                        
                            guiFieldNode.Attributes.Append(
                                xmlAttr);
                        }

                        // Append any additional attributes of the CP_TYPE that need to be passed the GUI XML
                        XmlAttribute cpTypeAttribute = typeNode.ChildNodes[fieldCount].Attributes["TypeID"];
                        if (cpTypeAttribute != null) {
                            XmlAttribute cpTypeGuiAttribute = xmlDocNewGUI.CreateAttribute("TypeID");
                            cpTypeGuiAttribute.Value = cpTypeAttribute.Value;
                            guiFieldNode.Attributes.Append(cpTypeGuiAttribute);                            
                        }

                        guiTypeNode.AppendChild(guiFieldNode);
                        // Skips the remaining same-named variants, which are assumed to sit next
                        // to each other. Three variants at indexes 4, 5 and 6 give tempCount 3, so
                        // fieldCount becomes 6 and the loop continues at 7.
                        fieldCount = fieldCount + tempCount - 1;
                    }
                }
                // Appends The Filled Node
                guiNode.AppendChild(guiTypeNode);
            }
            catch (CCustomException ex)
            {
                // Custom exceptions pass through to the caller unchanged; any other exception goes
                // to the shared handler.
                throw ex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// Returns the cached pack row for the child at index, which also records where the field's
        /// element sits among guiNode's children (indexGUI). A cached row is used only when its
        /// field name still matches and its recorded GUI position is still valid.
        /// </summary>
        public PackUnpackMap GetPackBuffer(int index, string cpfieldID, string cpVer, ref XmlNode typeNode, ref XmlNode guiNode)
        {
            if (packBuffer == null) {
                packBuffer = new PackUnpackBuffer();
            }

            bool needCalc = true;
            PackUnpackMap row = null;
            if (packBuffer.UsedCount > index) {
                needCalc = false;
                row = packBuffer.GetBuffer(index);
                if (!row.FieldID.Equals(cpfieldID)) {
                    needCalc = true;
                } else if ((row.tempNode != null) && (row.indexGUI == -1)) {
                    XmlNode tempNode2 = guiNode.SelectSingleNode(cpfieldID);
                    if (tempNode2 != null) {
                        needCalc = true;
                    }
                } else if (row.indexGUI >= 0) {
                    // A row with a GUI position is rebuilt when guiNode has fewer children than
                    // that position, or when the child there has another name. A row with a
                    // variant but no GUI position is rebuilt once guiNode contains the field.
                    if ((guiNode.ChildNodes.Count <= row.indexGUI) || (!guiNode.ChildNodes[row.indexGUI].Name.Equals(cpfieldID))) {
                        needCalc = true;
                    }
                }
            }
            if (needCalc) {
                row = new PackUnpackMap();

                int i;
                // indexGUI becomes the position of the first child of guiNode with the field's
                // name. When no child matches, it keeps the value PackUnpackMap gives it; PackItem
                // treats only values of 0 or more as present.
                for (i = 0; i < guiNode.ChildNodes.Count; i++) {
                    if (guiNode.ChildNodes[i].Name.Equals(cpfieldID)) {
                        row.indexGUI = i;
                        break;
                    }
                }

                XmlNode locateNode = null;
                // The variant count and the chosen variant are found the same way as in
                // GetUnpackBuffer, so both directions pick the same variant for the same device
                // version.
                XmlNodeList fieldList = typeNode.SelectNodes(cpfieldID);
                locateNode = LocateFieldByCPVer(fieldList, cpVer);
                row.FieldID = cpfieldID;
                row.fieldCount = fieldList.Count;
                row.tempNode = locateNode;
                packBuffer.SetBuffer(index, ref row);
            }
            return row;
        }

        /// <summary>
        /// Function To Pack The Item Recevied From GUI Ready XML to CP to
        /// </summary>
        /// <param name="typeID">TypeID</param>
        /// <param name="guiNode">Xml Node To Hold GUI Ready XML</param>
        /// <param name="cpData">Data Received From GUI XML to be Packed</param>
        protected void PackItem(string typeID, ref XmlNode guiNode, out byte[] cpData, ref XmlNode addedNodes, ref ArrayList delItems)
        {
            // cpData is assigned its real value only after all fields are packed, so it is still
            // null if a non-custom exception is handled part way.
            cpData = null;
            // Packs the GUI element guiNode for typeID into bytes. Along the way it writes GUI
            // nodes whose values had to be replaced, or that were newly added, into the document
            // that owns addedNodes, and adds delete entries to delItems for GUI fields that no
            // variant for the device version defines.
            try
            {
                bool isNew = false;
                XmlNode addedNode = null;
                string cpVer = String.Empty;

                // The device CP version picks the field variants. The update-type architecture
                // version from GetUpdTypeArchVer, also cut to four characters, is used to check
                // which fields that version expects.
                deviceInfo.GetCPVer(out cpVer);
                cpVer = cpVer.Substring(0, 4); // Only Three Digits Is Required

                short archMajor;
                string archMinor;
                // archMajor equal to 1 turns on the range, availability and version-difference
                // checks below; other values take a simpler path and cannot create missing fields.
                deviceInfo.GetUpdTypeArchVer(out archMajor, out archMinor);
                archMinor = archMinor.Substring(0, 4);

                // Gets The Node From The XML For The Type To Be Packed
                if (typeNode == null || !typeID.Equals(typeNode.Name)) {
                    XmlNode parentNode = unpackPackXML.DocumentElement;
                    typeNode = parentNode.SelectSingleNode(
                        "//" + typeID);
                    if (packBuffer != null) {
                        packBuffer.Init();
                    }
                }

                // If Type Is Not Present
                if (typeNode == null) {
                    // A type name that is not found in the layout document raises CPDCPVERINVALID.
                    CCustomException exTypeResolve = CCustomExceptionHandler.CreateException(
                        (uint)eExceptionNumericID.CPDCPVERINVALID_EXPT,
                        GetType().ToString(),
                        FTN_PACKITEM,
                        System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                    throw exTypeResolve;
                }

                // Creates The Byte Array, Buffer To Hold The CP Data
                byte[] cpItemData = new byte[2048];

                // Initializes The Buffer For Pack. Sets All The Values To Zero
                for (int i = 0; i < 2048; i++) {
                    cpItemData[i] = 0;
                }

                // Highest end offset written so far. The returned array is cut to this length, so
                // trailing bytes that no field wrote are dropped, while unwritten gaps before it
                // stay zero.
                int totalPackSize = 0;

                // A Temp Variable Holding The Content Of The Current Field
                string cpField = string.Empty;
                string guiValue = string.Empty;

                // Replacement and added GUI nodes are created in the document that owns addedNodes
                // and appended under its document element.
                XmlDocument xmlDocNewGUIForPack = addedNodes.OwnerDocument;

                // Pack Each Field
                for (int fieldCount = 0; fieldCount < typeNode.ChildNodes.Count; fieldCount++) {
                    // The same skip rules as UnpackItem apply, so both directions agree on which
                    // children carry data.
                    cpField = typeNode.ChildNodes[fieldCount].Name;
                    string cvt = String.Empty;

                    if (cpField.Equals("BLOCKSIZE")
                        || cpField.Equals(COMBINE_BLOCK)
                        || cpField.Equals(COMBINE_FIELD)
                        || typeNode.ChildNodes[fieldCount].Attributes["type"].Value.Equals(STR_FAKE)
                        || (typeNode.ChildNodes[fieldCount].Attributes["type"].Value.Equals(STR_COMBINE)
                        && typeNode.ChildNodes[fieldCount].ChildNodes[0].Attributes["type"] != null
                        && typeNode.ChildNodes[fieldCount].ChildNodes[0].Attributes["type"].Value.Equals(STR_FAKE))) {
                        continue;
                    }

                    // fieldList holds every variant of this field name; it is used below to ask
                    // whether the architecture version would expect the field.
                    XmlNodeList fieldList = typeNode.SelectNodes(cpField);
                    PackUnpackMap row = GetPackBuffer(fieldCount, cpField, cpVer, ref typeNode, ref guiNode);
                    int tempCount = row.fieldCount;

                    // inGUI is true only when the cached GUI position is still inside guiNode's
                    // children.
                    bool inGUI = false;
                    XmlNode guiChildNode = null;
                    if (row.indexGUI >= 0) {
                        if (row.indexGUI < guiNode.ChildNodes.Count) {
                            inGUI = true;
                            guiChildNode = guiNode.ChildNodes[row.indexGUI];
                        }
                    }

                    // May need to replace the old CP value into the new CP package
                    bool resetSelected = false;
                    // fieldAvailable means some variant applies to the device CP version. RESET=1
                    // on that variant switches to the version-range path instead of the range and
                    // availability path.
                    bool fieldAvailable = false;
                    XmlNode tempNode2 = row.tempNode;
                    if (tempNode2 != null) {
                        fieldAvailable = true;
                        if ((tempNode2.Attributes[STR_RESET] != null) && (tempNode2.Attributes[STR_RESET].Value.Equals(STR_ONE))) {
                            resetSelected = true;
                        }
                    }
                    if (fieldAvailable) {
                        bool wrongNodeSelected = false;
                        bool wrongNodeSelected2 = false;
                        bool validatedAvailShort = false;
                        if (inGUI) {
                            if (!resetSelected) {
                                // RangeChange=true: the GUI value is checked against the list
                                // range for its ListID and optional ListLetID, and a failure marks
                                // the value to be replaced by the default. The GUI child must
                                // carry a ListID attribute in this case.
                                if (archMajor == 1) {
                                    if (tempNode2.Attributes["RangeChange"] != null && tempNode2.Attributes["RangeChange"].Value.Equals("true")) {
                                        XmlDocument rangeDoc = null;
                                        int listID = Convert.ToInt32(guiChildNode.Attributes["ListID"].Value, CultureInfo.InvariantCulture);
                                        int listLetID = -1;
                                        if (guiChildNode.Attributes["ListLetID"] != null) {
                                            listLetID = Convert.ToInt32(guiChildNode.Attributes["ListLetID"].Value, CultureInfo.InvariantCulture);
                                        }
                                        bool validatedRange = xmlHandlingRef.ValidateRange(guiChildNode.Name, guiChildNode.InnerText, listID, listLetID, ref rangeDoc, null);
                                        if (!validatedRange) {
                                            wrongNodeSelected = true;
                                        }
                                    }
                                    // AppChange=true: when availability for the device differs
                                    // from availability for the architecture version, the
                                    // Applicable attribute has to be rewritten and the value may
                                    // need the default.
                                    if (tempNode2.Attributes["AppChange"] != null && tempNode2.Attributes["AppChange"].Value.Equals("true")) {
                                        string tempTag;
                                        validatedAvailShort = fldRange.ValidateAvail(cpField, out tempTag);
                                        if (validatedAvailShort != fldRange.ValidateAvailVers(cpField, archMinor)) {
                                            wrongNodeSelected2 = true;
                                        }
                                    }
                                }
                                // Keeps the GUI text unless the range check failed, or the field
                                // changed availability and is now unavailable; those cases get a
                                // default further down.
                                if (!wrongNodeSelected && (!wrongNodeSelected2 || (wrongNodeSelected2 && validatedAvailShort != false))) {
                                    guiValue = guiChildNode.InnerText;
                                }
                            }
                            else {
                                // RESET path: the GUI text is taken first and may be overwritten
                                // by the default when the variant's CPSProgVers list does not
                                // apply.
                                guiValue = guiChildNode.InnerText;
                                if (archMajor == 1) {
                                    if (tempNode2.Attributes["CPSProgVers"] != null) {
                                        // Implement applicable range
                                        string cpVerRange = tempNode2.Attributes["CPSProgVers"].Value;
                                        bool inRange = false;
                                        bool inRange2 = false;
                                        // With archMajor 1, the value is kept only when the
                                        // CPSProgVers list covers both the device version and the
                                        // architecture version. Any other combination selects the
                                        // default, e.g. covered for the device but not for the
                                        // architecture sets wrongNodeSelected.
                                        inRange = ApplicableCheck(cpVerRange, cpVer);
                                        inRange2 = ApplicableCheck(cpVerRange, archMinor);
                                        if ((inRange && !inRange2) || (!inRange && inRange2 != false)
                                            || (!inRange && !inRange2)) {
                                            wrongNodeSelected = true;
                                        }
                                    }
                                    else {
                                        wrongNodeSelected = true;
                                    }
                                }
                                else {
                                    if (tempNode2.Attributes["CPSProgVers"] != null) {
                                        string cpVerRange = tempNode2.Attributes["CPSProgVers"].Value;
                                        bool inRange = false;
                                        // Other architectures test the whole CPSProgVers text
                                        // against the device version with one CompareCPVersion
                                        // call, without splitting it on commas as ApplicableCheck
                                        // does.
                                        inRange = CXMLProcess.CompareCPVersion(cpVerRange, cpVer);
                                        if (!inRange) {
                                            wrongNodeSelected = true;
                                        }
                                    }
                                    else {
                                        wrongNodeSelected = true;
                                    }
                                }

                                if (tempNode2.Attributes["AppChange"] != null && tempNode2.Attributes["AppChange"].Value.Equals("true")) {
                                    string tempTag;
                                    validatedAvailShort = fldRange.ValidateAvail(cpField, out tempTag);
                                    if (validatedAvailShort != fldRange.ValidateAvailVers(cpField, archMinor)) {
                                        wrongNodeSelected2 = true;
                                    }
                                }
                            }

                            // Writes a copy of the GUI node into the added-nodes document when it
                            // has to change. Its Applicable follows current availability when that
                            // changed, and its text becomes the default when the value was
                            // rejected or the field is now unavailable.
                            if (wrongNodeSelected2 || wrongNodeSelected) {
                                XmlNode importNode = xmlDocNewGUIForPack.ImportNode(guiChildNode, true);
                                if (wrongNodeSelected2) {
                                    if (validatedAvailShort) {
                                        importNode.Attributes["Applicable"].Value = "Enabled";
                                    }
                                    else {
                                        importNode.Attributes["Applicable"].Value = STR_NA;
                                    }
                                }
                                // The default also becomes the packed value, so the bytes written
                                // below match the replacement node the GUI will receive.
                                if (wrongNodeSelected || !validatedAvailShort) {
                                    fldRange.GetDefault(ref importNode);
                                    guiValue = importNode.InnerText;
                                }
                                // A node flagged only by the value checks is written back only
                                // when its default differs from the GUI text. A node whose
                                // availability changed is always written back so that the new
                                // Applicable value reaches the GUI.
                                if (!wrongNodeSelected2) {
                                    if (!importNode.InnerText.Equals(guiChildNode.InnerText)) {
                                        xmlDocNewGUIForPack.DocumentElement.AppendChild(importNode);
                                    }
                                }
                                else {
                                    xmlDocNewGUIForPack.DocumentElement.AppendChild(importNode);
                                }
                            }
                        }
                        else if (!inGUI) {
                            // The field has a variant for the device but no GUI node. If the
                            // architecture version also has a variant, the GUI should have
                            // supplied the field, so MISSINGFIELD is raised.
                            XmlNode tempNode3 = LocateFieldByCPVer(fieldList, archMinor);
                            if (tempNode3 != null) {
                                // Unsupported field. Expected supported by the current application rule.
                                CCustomException missField = CCustomExceptionHandler.CreateException(
                                    (uint)eExceptionNumericID.MISSINGFIELD_EXPT,
                                    GetType().ToString(),
                                    FTN_PACKITEM,
                                    System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                                throw missField;
                            }

                            string availTag;
                            bool validatedAvail = fldRange.ValidateAvail(cpField, out availTag);
                            // With archMajor 1, a default node is created for the missing field
                            // under one added copy of guiNode per call; other architectures raise
                            // MISSINGFIELD instead.
                            if (archMajor == 1) {
                                bool appendFlag = true;

                                // Creates The Empty Node For The Type To Be Added
                                if (!isNew) {
                                    // ImportNode with deep set to false copies the element and its
                                    // attributes but not its children. isNew makes sure only one
                                    // such container is added during a PackItem call, and later
                                    // missing fields are appended to it.
                                    addedNode = xmlDocNewGUIForPack.ImportNode(guiNode, false);
                                    xmlDocNewGUIForPack.DocumentElement.AppendChild(addedNode);
                                    isNew = true;
                                }

                                // Creates Node
                                XmlNode guiDefaultNode = xmlDocNewGUIForPack.CreateElement(cpField);

                                // Do this only if the node is to be prior replaced
                                if (tempNode2.Attributes["PrevID"] != null) {
                                    // Restrict its applicable as it is not available at this version
                                    if (!validatedAvail) {
                                        // PrevID names a field whose current value carries over
                                        // into this one. When the new field is unavailable, its
                                        // default is used instead and the other field is not read.
                                        string tempFldDef;
                                        fldRange.GetDefault(cpField, out tempFldDef);
                                        guiValue = tempFldDef;
                                        guiDefaultNode.InnerText = guiValue;
                                    }
                                    else {
                                        string prevID = tempNode2.Attributes["PrevID"].Value;
                                        XmlDocument prevCP_Node;
                                        // xmlHandlingRef is asked for nodes named by PrevID with
                                        // both list IDs set to -1. Any result other than exactly
                                        // one child under the document element raises
                                        // MISSINGFIELD.
                                        xmlHandlingRef.GetMatchingNodes(prevID, -1, -1, out prevCP_Node);
                                        if (prevCP_Node.DocumentElement.ChildNodes.Count != 1) {
                                            CCustomException tooMany = CCustomExceptionHandler.CreateException(
                                                (uint)eExceptionNumericID.MISSINGFIELD_EXPT,
                                                GetType().ToString(),
                                                FTN_PACKITEM,
                                                System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                                            throw tooMany;
                                        }

                                        // The carried value is the inner text of the result
                                        // document's first child node.
                                        guiValue = prevCP_Node.ChildNodes[0].InnerText;
                                        guiDefaultNode.InnerText = guiValue;
                                    }
                                }
                                else {
                                    // Without PrevID the default from fldRange is used, except for
                                    // the four fields named below, which take their value from
                                    // other sources.
                                    fldRange.GetDefault(ref guiDefaultNode);

                                    // Set the default value, some fields take their value from the device info
                                    guiValue = guiDefaultNode.InnerText;
                                    // These two fields ask xmlHandlingRef for a value based on
                                    // guiNode's ListID, which guiNode must carry, and the returned
                                    // node text is packed.
                                    if (cpField.Equals("CP_PERSTYPERADWIDE") || cpField.Equals("RI_MIDAPPVERS")) {
                                        int listID = Convert.ToInt32(guiNode.Attributes["ListID"].Value, CultureInfo.InvariantCulture);
                                        XmlDocument addedNodesCopy = addedNodes.OwnerDocument;
                                        xmlHandlingRef.GetDefaultValueForPack(ref guiDefaultNode, listID, ref addedNodesCopy);
                                        guiValue = guiDefaultNode.InnerText;
                                    }
                                    else if (cpField.Equals("RC_TTLALLWBCPSZ") || cpField.Equals("RC_CRNTUSDCPSZ")) {
                                        // These two fields reuse a node already present anywhere
                                        // in the added-nodes document. When one is found, its text
                                        // is packed and no second node is appended.
                                        XmlNode getNode = addedNodes.SelectSingleNode("//" + cpField);
                                        if (getNode != null) {
                                            guiValue = getNode.InnerText;
                                            appendFlag = false;
                                        }
                                    }
                                }

                                // Appending The Node
                                if (appendFlag) {
                                    // The default node copies every attribute of guiNode except
                                    // Applicable, which follows the field's availability, e.g. an
                                    // unavailable field gets Applicable=NA even if the item itself
                                    // is Enabled.
                                    for (int attCnt = 0; attCnt < guiNode.Attributes.Count; attCnt++) {
                                        XmlAttribute copyXmlAtt = xmlDocNewGUIForPack.CreateAttribute(guiNode.Attributes[attCnt].Name);
                                        if (guiNode.Attributes[attCnt].Name.Equals("Applicable")) {
                                            if (validatedAvail) {
                                                copyXmlAtt.Value = "Enabled";
                                            }
                                            else {
                                                copyXmlAtt.Value = STR_NA;
                                            }
                                        }
                                        else {
                                            copyXmlAtt.Value = guiNode.Attributes[attCnt].Value;
                                        }

                                        guiDefaultNode.Attributes.Append(copyXmlAtt);
                                    }

                                    addedNode.AppendChild(guiDefaultNode);
                                }
                            }
                            else {
                                // Supported field but unsupported by the gui at the current package version. Not expected
                                CCustomException missField = CCustomExceptionHandler.CreateException(
                                    (uint)eExceptionNumericID.MISSINGFIELD_EXPT,
                                    GetType().ToString(),
                                    FTN_PACKITEM,
                                    System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                                throw missField;
                            }
                        }

                        // Combine fields have no bytes of their own and stop here. The continue
                        // also skips the variant jump at the end of the loop, so their same-named
                        // siblings are visited one at a time.
                        if (tempNode2.Attributes["type"].Value.Equals(STR_COMBINE)) {
                            continue;
                        }

                        int firstIndex = 0;
                        int fieldLength = 0;
                        ArrayList convertedBytes = new ArrayList();
                        convertedBytes.Clear();

                        string strFieldType = tempNode2.Attributes["type"].Value;

                        // Bit fields always occupy one byte, and byte fields use LENGTH. The mask
                        // selects which bits of each byte belong to this field, so several fields
                        // can share one byte.
                        firstIndex = Int32.Parse(tempNode2[STR_OFFSET].InnerText, CultureInfo.InvariantCulture);
                        cvt = tempNode2[STR_CONVERSION].InnerText;

                        if (strFieldType.Equals(STR_BIT)) {
                            fieldLength = 1;
                        }
                        else {
                            fieldLength = Int32.Parse(tempNode2[STR_LENGTH].InnerText, CultureInfo.InvariantCulture);
                        }

                        byte fieldMask = 0;
                        CDataConvert.HexstringToByte(tempNode2[STR_MASK].InnerText, out fieldMask);
                        // The conversion must return at least fieldLength bytes. They are written
                        // in order starting at OFFSET, and each is merged into the buffer under
                        // the mask so other fields in the same byte keep their bits.
                        CvtGUIToCP(cpField, cvt, guiValue, out convertedBytes, fieldLength);

                        for (int j = firstIndex; j < (firstIndex + fieldLength); j++)
                        {
                            byte uiConByte = (byte)convertedBytes[j - firstIndex];
                            PackByte(
                                fieldMask, uiConByte, ref cpItemData[j]);
                        }
                        // E.g. a field at offset 10 with length 4 fills bytes 10 to 13 and raises
                        // totalPackSize to 14 if it was smaller; a size above 2048 raises
                        // INVALIDPACKETSIZE.
                        if (totalPackSize < firstIndex + fieldLength) {
                            totalPackSize = firstIndex + fieldLength;

                            // Buffer is overrun. No further processing is possible.
                            if (totalPackSize > 2048) {
                                CCustomException exPackLenInvalid = CCustomExceptionHandler.CreateException(
                                    (uint)eExceptionNumericID.INVALIDPACKETSIZE_EXPT,
                                    GetType().ToString(),
                                    FTN_PACKITEM,
                                    System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                                throw exPackLenInvalid;
                            }
                        }
                    }
                    else if (inGUI) {
                        // The GUI has the field, but no variant applies to the device version. A
                        // delete entry is recorded, keyed by ListLetID when guiNode has one and
                        // otherwise by ListID, with both new IDs set to -1.
                        SortedList delItem = new SortedList();
                        DeleteItemDataNewID listLetIDsAdd = new DeleteItemDataNewID();
                        listLetIDsAdd.sTypeID = cpField;
                        listLetIDsAdd.iListID = Int32.Parse(guiNode.Attributes["ListID"].Value, CultureInfo.InvariantCulture);
                        int indexDelItem = listLetIDsAdd.iListID;
                        if (guiNode.Attributes["ListLetID"] != null) {
                            listLetIDsAdd.iListLetID = Int32.Parse(guiNode.Attributes["ListLetID"].Value, CultureInfo.InvariantCulture);
                            indexDelItem = listLetIDsAdd.iListLetID;
                        } else {
                            listLetIDsAdd.iListLetID = -1;
                        }

                        listLetIDsAdd.iNewListID = -1;
                        listLetIDsAdd.iNewListLetID = -1;
                        delItem.Add(indexDelItem, listLetIDsAdd);
                        delItems.Add(delItem);
                    }
                    // Jumps past the other variants of this field name, as in UnpackItem.
                    fieldCount = fieldCount + tempCount - 1;
                } // for
                // Only the first totalPackSize bytes are returned, so an item in which no field
                // was packed yields an empty array.
                cpData = new byte[totalPackSize];
                for (int idx = 0; idx < totalPackSize; idx++) {
                    cpData[idx] = cpItemData[idx];
                }
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// Turns the bytes of one field into GUI text according to convType. Most numeric rules
        /// read the bytes as an integer through CDataConvert and apply the arithmetic written in
        /// each case; text rules hand the bytes to CDataConvert's decoders. An unknown tag raises
        /// UNKNOWNCONVERSIONTAG.
        /// </summary>
        protected void CvtCPToGUI(string fieldID, string convType, ArrayList cpValue, ref bool autoCorrectReq, out string guiValue)
        {
            guiValue = string.Empty;

            try {
                int tInToUse = 0;
                long tLOngToUse = 0;
                double tDoubleToUse = 0;

                switch (convType)
                {
                    // ASCII rule: each byte becomes one character, zero bytes included, so a
                    // fixed-length field keeps its trailing zero characters in the text.
                    case STR_CVT02:
                        {
                            for (int i = 0; i < cpValue.Count; i++)
                            {
                                // For field RS_TANAPANUM, a zero byte at position 9 is removed and
                                // byte 65 is appended at the end, so the bytes after it move one
                                // place left before they are read; cpValue itself is changed.
                                if (fieldID == "RS_TANAPANUM" && i == 9 && (byte)cpValue[i] == 0)
                                {
                                    cpValue.RemoveAt(i);
                                    cpValue.Add((byte)65);
                                }

                                char testIfNonNULLTypeMSFolksAreMorons = (char)(byte) cpValue[i];
                            
                                string toConvert = (testIfNonNULLTypeMSFolksAreMorons).ToString(CultureInfo.InvariantCulture);
                                guiValue += toConvert;
                            }

                            break;
                        }
                    
                    // BCD rule: decoding is left to CDataConvert.BCDToTxt; packing uses
                    // CvtBCD2ByteArrayList.
                    case STR_CVT03:
                        {
                            byte[] bcdValues = new byte[cpValue.Count];
                            cpValue.CopyTo(bcdValues, 0);
                            guiValue = dataConvert.BCDToTxt(bcdValues);
                            break;
                        }

                    case STR_CVT04:
                        {
                            // A raw byte above 8 adds a leading dash, and the low three bits give
                            // the digit, e.g. 11 becomes -3 and 5 becomes 5. CvtGUIToCP stores -3
                            // as 3 + 8 = 11.
                            if (((byte)cpValue[0]) > 8)
                            {
                                guiValue += STR_DASH;
                            }

                            byte cvtTemp = (byte)((byte)cpValue[0] & 0x07);
                            guiValue += cvtTemp.ToString(CultureInfo.InvariantCulture);
                            break;
                        }

                    case STR_CVT05:
                        {
                            // Logarithmic rule: GUI = 10^(raw/1000) / 1000 with one decimal, e.g.
                            // raw 3000 gives 10^3 / 1000 = 1.0. The extra * 10 / 10 leaves the
                            // value unchanged.
                            tInToUse = Int32.MinValue;
                            CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);

                            // Uses the raw value for the digital TX power fields of portable radios
                            double tDoubleSpecial = 0;
                            string radioType = string.Empty;
                            deviceInfo.GetRadioType(out radioType);

                            // For the portable radio type checked here, the two listed TX power
                            // fields show the raw integer instead of the formula.
                            if (radioType.Equals("PHOENIX_PORTABLE"))
                            {
                                if (fieldID.Equals("RC_TXLOWPWR1") || fieldID.Equals("RC_TXHGHPWR1"))
                                {
                                    tDoubleSpecial = tInToUse;
                                }
                                else
                                {
                                    tDoubleSpecial = ((Math.Pow(10, (tInToUse / 1000.0)) / 1000.0) * 10) / 10;
                                }
                            }
                            else
                            {
                                tDoubleSpecial = ((Math.Pow(10, (tInToUse / 1000.0)) / 1000.0) * 10) / 10;
                            }

                            guiValue = tDoubleSpecial.ToString(STR_F1, CultureInfo.InvariantCulture);
                            break;
                        }

                    case STR_CVT06:
                        {
                            // GUI = raw * 30 + 180, e.g. raw 2 gives 240; CvtGUIToCP reverses it
                            // with (240 - 180) / 30 = 2.
                            tInToUse = 0;
                            CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                            tInToUse = tInToUse * 30 + 180;
                            guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                            break;
                        }

                    case STR_CVT07:
                        {
                            // GUI = (raw + 1) * 10, e.g. raw 4 gives 50; packing uses 50 / 10 - 1
                            // = 4.
                            tInToUse = 0;
                            CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                            tInToUse = (tInToUse + 1) * 10;
                            guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                            break;
                        }

                    case STR_CVT08:
                        {
                            // GUI = (raw + 1) * 5, e.g. raw 0 gives 5 and raw 3 gives 20.
                            tInToUse = 0;
                            CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                            tInToUse = (tInToUse + 1) * 5;
                            guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                            break;
                        }

                // Unicode text (2 bytes per char)
                case STR_CVT25:
                    // Text rule: every two bytes form one UTF-16 code unit, high byte first, e.g.
                    // 0x00 0x41 gives A. Reading stops at a zero pair, and an odd last byte is
                    // ignored because only Count / 2 pairs are read.
                    int tempCount = 0;
                    int textCount = 0;
                    while (textCount < cpValue.Count / 2)
                    {
                        // put the two bytes together into a valid unicode character
                        tempCount = (((byte)cpValue[textCount * 2]) << 8) + (byte)cpValue[textCount * 2 + 1];

                        // stop at the NULL terminator
                        if (tempCount == 0)
                        {
                            break;
                        }

                        guiValue += ((char)tempCount).ToString(CultureInfo.InvariantCulture);
                        textCount++;
                    }

                    break;

                case STR_CVT09:
                case STR_CVT10:
                    {
                        // Bool and GUI=CP: the bytes are read as a 64-bit integer and printed
                        // unchanged.
                        tLOngToUse = Int64.MinValue;
                        CDataConvert.CvtByteArrayToLong(cpValue, out tLOngToUse);
                        guiValue = tLOngToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT11:
                    {
                        // GUI = raw * -3, e.g. raw 5 gives -15; packing divides by -3.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse *= -3;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT12:
                    {
                        // Fractional multipliers use double arithmetic and print in the invariant
                        // culture's shortest form without a fixed number of decimals.
                        tInToUse = 0;
                        tDoubleToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tDoubleToUse = tInToUse * 0.025;
                        guiValue = tDoubleToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT13:
                    {
                        // E.g. raw 3 gives 0.75 and raw 4 gives 1, with no trailing .0.
                        tInToUse = 0;
                        tDoubleToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tDoubleToUse = tInToUse * 0.25;
                        guiValue = tDoubleToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT14:
                    {
                        // Scale-only rules multiply the integer, e.g. raw 3 gives 300. Packing
                        // uses integer division, so a GUI value of 350 packs back to 3.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse *= 100;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT15:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse *= 15;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT16:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse *= 25;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT17:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse *= 250;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT18:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse *= 30;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT19:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse *= 5;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT20:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse *= 50;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT21:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse *= 60;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT22:
                    {
                        // GUI = raw / 2 with a fractional result, e.g. raw 5 gives 2.5.
                        tInToUse = 0;
                        tDoubleToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tDoubleToUse = tInToUse * 0.5;
                        guiValue = tDoubleToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT23:
                    {
                        // GUI = raw + 1, e.g. raw 0 gives 1; packing subtracts 1.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse++;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT24:
                    {
                        // GUI = raw - 1, e.g. raw 1 gives 0; packing adds 1.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse--;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                // On/Off, Frq and Choice all map the raw integer through fldRange's choice table
                // for this field ID. The integer is printed first and looked up as
                // invariant-culture text.
                case STR_CVT26:
                case STR_CVT27:
                case "Choice":
                    tInToUse = Int32.MinValue;
                    CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                    string tempOut = tInToUse.ToString(CultureInfo.InvariantCulture);
                    fldRange.CvtCPToGUIChoice(fieldID, tempOut, ref autoCorrectReq, out guiValue);
                    break;

                case STR_CVT29:
                    tInToUse = 0;
                    CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);

                    // FRQ3 rule: GUI = raw * 5 / 1,000,000 with three decimals, e.g. raw
                    // 30,000,000 gives 150.000.
                    double tempVal = ((tInToUse)*5)/((double)(1000*1000));
                    guiValue = tempVal.ToString(STR_F3, CultureInfo.InvariantCulture);
                    break;
                                                    
                // Frequency with six decimal places
                case STR_CVT30:
                    tInToUse = 0;
                    CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                    // FRQ6 rule: the same scale with six decimals, e.g. raw 30,000,001 gives
                    // 150.000005.
                    double dblTempVal2 = (tInToUse * 5.0) / ((double)(1000 * 1000));
                    guiValue = dblTempVal2.ToString(STR_F6, CultureInfo.InvariantCulture);
                    break;

                // Value with the last decimal place held in the raw value
                case STR_CVT31:
                    tInToUse = 0;
                    CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                    // FRQ1 rule: raw / 10 with one decimal, e.g. raw 125 gives 12.5.
                    double dblTempVal3 = tInToUse / 10.0;
                    guiValue = dblTempVal3.ToString(STR_F1, CultureInfo.InvariantCulture);
                    break;

                case STR_CVT33:
                    {
                        // GUI = raw * 50 + 350, e.g. raw 1 gives 400.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse = tInToUse * 50 + 350;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                // The GUI has the last decimal point interpreted (0->0.0, 1->0.1)
                case STR_CVT34:
                case STR_CVT34_SIMPLE:
                case STR_CVT74:
                    // Three tags share raw / 10 with one decimal, e.g. raw 7 gives 0.7 and raw 0
                    // gives 0.0.
                    tInToUse = 0;
                    CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                    tDoubleToUse = tInToUse / 10.0;
                    guiValue = tDoubleToUse.ToString(STR_F1, CultureInfo.InvariantCulture);
                    break;

                case STR_CVT36:
                    {
                        // BCHR rule: decoded by BCHToTxt. When the text has exactly two characters
                        // per byte, its last character is dropped, e.g. six characters from three
                        // bytes become five.
                        byte[] bchValues = new byte[cpValue.Count];
                        cpValue.CopyTo(bchValues, 0);
                        guiValue = dataConvert.BCHToTxt(bchValues);

                        if (guiValue.Length == 2 * cpValue.Count)
                        {
                            guiValue = guiValue.Substring(0, guiValue.Length - 1);
                            break;
                        }
                        else {
                            break;
                        }
                    }

                case STR_CVT37:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse *= 240;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT38:
                    {
                        // GUI = raw * 25 + 200, e.g. raw 2 gives 250.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse = tInToUse * 25 + 200;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT39:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse *= 500;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT40:
                    {
                        // The bytes are read as a signed integer and divided by 65536 with integer
                        // division, which truncates toward zero, e.g. raw -131072 gives -2 and raw
                        // 98304 gives 1.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToSignedInteger(cpValue, out tInToUse);
                        tInToUse = tInToUse / 65536;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT41:
                    {
                        tInToUse = 0;
                        // Unsigned reading with the same scale; packing multiplies by 65536 and
                        // writes unsigned bytes.
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse = tInToUse / 65536;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT73:
                    {
                        // The signed raw value is divided by 2097152, which is 2 to the 21st, with
                        // truncation toward zero.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToSignedInteger(cpValue, out tInToUse);
                        tInToUse = tInToUse / 2097152;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT43:
                    {
                        // The signed raw integer is shown unchanged; packing writes it back
                        // through the signed encoder.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToSignedInteger(cpValue, out tInToUse);
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT44:
                    {
                        // OCTAL rule: the raw integer is passed through CDataConvert.CvtIntDEC2OCT
                        // and that integer result is printed; packing uses CvtIntOCT2DEC.
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        int tempoct = CDataConvert.CvtIntDEC2OCT(tInToUse);
                        guiValue = tempoct.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT45:
                    {
                        // BCH rule: decoded by BCHToTxt with no trimming; packing uses
                        // CvtBCH2ByteArrayList.
                        byte[] bchvalue = new byte[cpValue.Count];
                        cpValue.CopyTo(bchvalue, 0);
                        guiValue = dataConvert.BCHToTxt(bchvalue);

                        break;
                    }

                case STR_CVT46:
                    {
                        // GUI = raw * 3 - 116, e.g. raw 40 gives 4; packing uses (GUI + 116) / 3.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse = tInToUse * 3 - 116;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT47:
                    {
                        // BCDS rule: decoded by BCDStringToTxt; packing uses
                        // CvtBCDString2ByteArrayList.
                        byte[] bcdvalue = new byte[cpValue.Count];
                        cpValue.CopyTo(bcdvalue, 0);
                        guiValue = dataConvert.BCDStringToTxt(bcdvalue);
                        break;
                    }

                case STR_CVT48:
                    {
                        // MICGAIN rule: values above 127 are treated as negative one-byte numbers,
                        // e.g. 250 becomes 250 - 256 = -6; packing adds 256 back to negative
                        // values.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToSignedInteger(cpValue, out tInToUse);

                         if (tInToUse > 127)
                         {
                             tInToUse -= 256;
                         }
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT49:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse = tInToUse * 30 + 360;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT50:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse = tInToUse * 200;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT51:
                    // ALRTONEVOLOFF rule: raw values above 25 become negative by subtracting 256,
                    // e.g. 255 becomes -1. A single byte is therefore shown in the range -230 to
                    // 25.
                    tInToUse = 0;
                    CDataConvert.CvtByteArrayToSignedInteger(cpValue, out tInToUse);
                    if (tInToUse > 25)
                    {
                        tInToUse -= 256;
                    }

                    guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                    break;

                case STR_CVT53:
                    {
                        // MDCCALLID_BCH rule: a four-character decoded text that starts with E
                        // loses the E, e.g. E123 becomes 123; packing adds the E back and pads
                        // with zeros after it.
                        byte[] bchvalue = new byte[cpValue.Count];
                        cpValue.CopyTo(bchvalue, 0);
                        guiValue = dataConvert.BCHToTxt(bchvalue);

                        if (guiValue.Length == 4 && guiValue.Substring(0, 1) == "E")
                        {
                            guiValue = guiValue.Substring(1, 3);
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }

                case STR_CVT54:
                    {
                        // GUI = 400 + (raw - 1) * 50, e.g. raw 1 gives 400 and raw 3 gives 500.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse = (tInToUse - 1) * 50 + 400;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT55:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse *= 10;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT56:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse *= 1000;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT57:
                    {
                        tInToUse = 0;
                        tDoubleToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tDoubleToUse = tInToUse * 0.05;
                        guiValue = tDoubleToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT58:
                    {
                        // GUI = (raw - 13) / 2 as a double, e.g. raw 21 gives 4 and raw 14 gives
                        // 0.5; packing computes (GUI + 6.5) * 2.
                        tInToUse = 0;
                        tDoubleToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tDoubleToUse = ((double)tInToUse - 13) / 2;
                        guiValue = tDoubleToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT59:
                    {
                        // GUI = (raw + 3) * 5, e.g. raw 0 gives 15.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse = (tInToUse + 3) * 5;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT60:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse = tInToUse * 360;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT61:
                    {
                        // GUI = (raw + 20) * 75, e.g. raw 0 gives 1500; packing uses GUI / 75 -
                        // 20.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse = (tInToUse + 20) * 75;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT62:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse = (tInToUse + 20) * 50;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT63:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse = (tInToUse + 30) * 50;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT64:
                    {
                        // The same logarithmic rule with 1280 in place of 1000: GUI =
                        // 10^(raw/1280) / 1000, e.g. raw 3840 gives 1.0. For the portable radio
                        // type, the five power fields listed below show the raw integer instead.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);

                        // Uses the raw value for the digital TX power fields of portable radios
                        double tDoubleSpecial = 0;
                        string radioType = string.Empty;
                        deviceInfo.GetRadioType(out radioType);

                        if (radioType.Equals("PHOENIX_PORTABLE"))
                        {
                            if (fieldID.Equals("RC_TXLOWPWR1") || fieldID.Equals("RC_TXHGHPWR1") ||
                                fieldID.Equals("RC_TXLOWPWR2") || fieldID.Equals("RC_TXHGHPWR2") ||
                                fieldID.Equals("RC_LIMTXPOW"))
                            {
                                tDoubleSpecial = tInToUse;
                            }
                            else
                            {
                                tDoubleSpecial = ((Math.Pow(10, (tInToUse / 1280.0)) / 1000.0) * 10) / 10;
                            }
                        }
                        else
                        {
                            tDoubleSpecial = ((Math.Pow(10, (tInToUse / 1280.0)) / 1000.0) * 10) / 10;
                        }

                        guiValue = tDoubleSpecial.ToString(STR_F1, CultureInfo.InvariantCulture);
                        break;
                    }

                // HMAC Key bytes as hex string
                case HMACKEY:
                    {
                        // HMACKey rule: each byte becomes two hex digits, padded with a leading 0
                        // when needed. All leading zeros of the whole string are then removed,
                        // e.g. bytes 0x00 and 0x05 give 0005 and then 5.
                        tInToUse = 0;
                        StringBuilder hexBuilder = new StringBuilder();
                        ArrayList singleByte = new ArrayList();
                        string hexByte = "";
                        for (int byteIdx = 0; byteIdx < cpValue.Count; byteIdx++)
                        {
                            singleByte.Clear();
                            singleByte.Add(cpValue[byteIdx]);
                            CDataConvert.CvtByteArrayToInteger(singleByte, out tInToUse);
                            hexByte = CDataConvert.IntToHexString(tInToUse);
                            for (int padIdx = hexByte.Length; padIdx < 2; padIdx++)
                            {
                                hexBuilder.Append("0");
                            }

                            hexBuilder.Append(hexByte);
                        }

                        guiValue = hexBuilder.ToString();
                        guiValue = guiValue.TrimStart('0');
                        break;
                    }

                case STR_CVT65:
                    {
                        // GUI = raw * 30 + 60, e.g. raw 1 gives 90.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse = tInToUse * 30 + 60;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                // A duration of 0 is shown as 360
                case STR_CVT66:
                    {
                        // GUI = raw * 120, except that a zero result is shown as STR_360.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse *= 120;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        if (guiValue.Equals("0"))
                        {
                            guiValue = STR_360;
                        }

                        break;
                    }

                case STR_CVT67:
                    {
                        // GUI = raw - 120, e.g. raw 100 gives -20; packing adds 120.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse -= 120;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT68:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse -= 130;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT69:
                    {
                        // GUI = (raw + 1) * 25, e.g. raw 1 gives 50; packing uses GUI / 25 - 1.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse = (tInToUse + 1) * 25;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT70:
                    {
                        // GUI = raw * 4.45 as a double; packing divides by 4.45 and truncates
                        // toward zero.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tDoubleToUse = tInToUse * 4.45;
                        guiValue = tDoubleToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT71:
                    {
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tInToUse = (tInToUse + 1) * 500;
                        guiValue = tInToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT72:
                    {
                        // Scaled by 0.001 in both directions, e.g. raw 1000 gives 1.
                        tInToUse = 0;
                        CDataConvert.CvtByteArrayToInteger(cpValue, out tInToUse);
                        tDoubleToUse = tInToUse * 0.001;
                        guiValue = tDoubleToUse.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT75: // 24 bit ID, 'F' ends the number
                    // BCH_ENDF rule: the decoded text is cut at its first F. A, B and C are then
                    // shown as *, # and P, and any D or E is dropped, e.g. 12A4FF becomes 12*4.
                    byte[] byteID1 = new byte[cpValue.Count];
                    cpValue.CopyTo(byteID1, 0);
                    guiValue = dataConvert.BCHToTxt(byteID1);
                    int testNo = guiValue.IndexOf('F');
                    if (testNo >= 0)
                    {
                        guiValue = guiValue.Remove(testNo);
                    }

                    guiValue = guiValue.Replace('A', '*').Replace('B', '#').Replace('C', 'P').Replace("D", string.Empty).Replace("E", string.Empty);
                    break;

                case STR_CVT76:
                    {
                        // BCDH rule: the BCD digits are decoded as a decimal string and converted
                        // to hex text by DecStringtoHexString; packing reverses both steps.
                        byte[] bchTaffTalkTo = new byte[cpValue.Count];
                        cpValue.CopyTo(bchTaffTalkTo, 0);
                        guiValue = dataConvert.BCDToTxt(bchTaffTalkTo);
                        guiValue = CDataConvert.DecStringtoHexString(guiValue);
                            break;
                    }

                // 0 in the CP is shown as 60
                case STR_CVT77:
                    {
                        // A raw 0 is shown as 60, and packing turns 60 back into 0; every other
                        // value passes through unchanged.
                        long nPower = 0;
                        CDataConvert.CvtByteArrayToLong(cpValue, out nPower);
                        if (0 == nPower)
                        {
                            nPower = 60;
                        }

                        guiValue = nPower.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                // 0 in the CP is shown as 4
                case STR_CVT78:
                    {
                        // A raw 0 is shown as 4, and packing turns 4 back into 0; every other
                        // value passes through unchanged.
                        long nPower = 0;
                        CDataConvert.CvtByteArrayToLong(cpValue, out nPower);
                        if (0 == nPower)
                        {
                            nPower = 4;
                        }

                        guiValue = nPower.ToString(CultureInfo.InvariantCulture);
                        break;
                    }

                case STR_CVT79:
                    {
                        // BCH_LEN_3 rule: decoding is done by BCHToTxtLen3, while packing shares
                        // the plain BCH encoder.
                        byte[] bchTaffTalkTo = new byte[cpValue.Count];
                        cpValue.CopyTo(bchTaffTalkTo, 0);
                        guiValue = dataConvert.BCHToTxtLen3(bchTaffTalkTo);
                        break;
                    }

                // Any tag without a case raises UNKNOWNCONVERSIONTAG, so a new CONVERSION text
                // needs a case here and in CvtGUIToCP.
                default:
                    CCustomException noCvtType = CCustomExceptionHandler.CreateException(
                        (uint)eExceptionNumericID.UNKNOWNCONVERSIONTAG_EXPT,
                        GetType().ToString(),
                        FTN_CVTCPTOGUI,
                        System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                    throw noCvtType;
            }
            } catch (CCustomException ex) {
                // Custom exceptions are passed on. Any other error, such as indexing an empty byte
                // list, goes to HandleE while guiValue keeps whatever was built so far.
                throw ex;
            } catch (Exception ex) {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// Function To Convert The GUI Data Items To CP
        /// </summary>
        /// <param name="fieldID"></param>
        /// <param name="convType"></param>
        /// <param name="guiValue"></param>
        /// <param name="uiCPValue"></param>
        protected void CvtGUIToCP(string fieldID, string convType, string guiValue, out ArrayList uiCPValue, int length)
        {
            // Builds the bytes for one field of the given length from GUI text, reversing
            // CvtCPToGUI for each tag. Integer rules compute a number and let CDataConvert split
            // it into length bytes; text rules hand the string to CDataConvert's encoders.
            uiCPValue = new ArrayList();
            CCustomExceptionHandler.HandleNew(uiCPValue);

            try {
                int tInToUse = 0;
                // 64 bit integers
                long longValue = 0;
                long result = 0;
                double tDoubleToUse = 0;
                string tiString = string.Empty;

                switch (convType)
                {
                    case STR_CVT02:
                        {
                            // ASCII rule: exactly length bytes are produced, one per character.
                            // Zero bytes follow once the text ends and extra characters are cut
                            // off, e.g. AB with length 4 gives 65, 66, 0, 0.
                            for (int i = 0; i < length; i++)
                            {
                                char tty = i < guiValue.Length ? guiValue[i] : '\0';
                                uiCPValue.Add((byte)tty);
                            }

                            break;
                        }

                    case STR_CVT03:
                        {
                            uiCPValue = dataConvert.CvtBCD2ByteArrayList(guiValue, length);
                            break;
                        }

                    case STR_CVT04:
                        {
                            // Negative values are stored as their magnitude plus 8, e.g. -3
                            // becomes 11; non-negative values are stored as they are.
                            tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                            if (tInToUse < 0)
                            {
                                tInToUse *= -1;
                                tInToUse += 8;
                            }

                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT05:
                        {
                            // Inverse of the logarithmic rule: raw = 1000 * log10(1000 * GUI),
                            // rounded half up by adding 0.5 before the cast, e.g. 1.0 gives 3000.
                            tDoubleToUse = double.Parse(guiValue, CultureInfo.InvariantCulture);

                            // Uses the raw value for the digital TX power fields of portable radios
                            string radioType = string.Empty;
                            deviceInfo.GetRadioType(out radioType);

                            if (radioType.Equals("PHOENIX_PORTABLE"))
                            {
                                if (fieldID.Equals("RC_TXLOWPWR1") || fieldID.Equals("RC_TXHGHPWR1"))
                                {
                                    tInToUse = (int)tDoubleToUse;
                                }
                                else
                                {
                                    tDoubleToUse = 1000 * Math.Log10(1000 * tDoubleToUse);
                                    tInToUse = (int)(tDoubleToUse + 0.5);
                                }
                            }
                            else
                            {
                                tDoubleToUse = 1000 * Math.Log10(1000 * tDoubleToUse);
                                tInToUse = (int)(tDoubleToUse + 0.5);
                            }

                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT06:
                        {
                            // Integer division drops remainders, e.g. 250 gives (250 - 180) / 30 =
                            // 2, which unpacks as 240.
                            tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                            tInToUse = (tInToUse - 180) / 30;
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT07:
                        {
                            tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                            // E.g. 50 gives 50 / 10 - 1 = 4, and 55 also gives 4 because the
                            // division truncates.
                            tInToUse = tInToUse / 10 - 1;
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT08:
                        {
                            tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                            tInToUse = tInToUse / 5 - 1;
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT09:
                    case STR_CVT10:
                        {
                            // Bool and GUI=CP parse a 64-bit integer and store it unchanged
                            // through the long encoder.
                            longValue = Int64.Parse(guiValue, CultureInfo.InvariantCulture);
                            result = longValue;
                            uiCPValue = CDataConvert.CvtLong2ByteArrayList(result, length);
                            break;
                        }

                    case STR_CVT11:
                        {
                            tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                            tInToUse = tInToUse / -3;
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT12:
                        {
                            tDoubleToUse = double.Parse(guiValue, CultureInfo.InvariantCulture);
                            // Double rules divide and cast to int, which truncates toward zero,
                            // e.g. 1.07 / 0.25 = 4.28 becomes 4.
                            tInToUse = (int)(tDoubleToUse / 0.025);
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT13:
                        {
                            tDoubleToUse = double.Parse(guiValue, CultureInfo.InvariantCulture);
                            tInToUse = (int)(tDoubleToUse / 0.25);
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT14:
                        {
                            tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                            tInToUse /= 100;
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT15:
                        {
                            tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                            tInToUse /= 15;
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT16:
                        {
                            tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                            tInToUse /= 25;
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT17:
                        {
                            tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                            tInToUse /= 250;
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT18:
                        {
                            tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                            tInToUse /= 30;
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT19:
                        {
                            // GUI=CP*5 is parsed as a double here, so 12.5 is accepted and becomes
                            // 2.
                            tDoubleToUse = double.Parse(guiValue, CultureInfo.InvariantCulture);
                            tInToUse = (int)(tDoubleToUse / 5);
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT20:
                        {
                            tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                            tInToUse /= 50;
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT21:
                        {
                            tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                            tInToUse /= 60;
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT22:
                        {
                            tDoubleToUse = double.Parse(guiValue, CultureInfo.InvariantCulture);
                            // E.g. 2.5 / 0.5 becomes 5.
                            tInToUse = (int)(tDoubleToUse / 0.5);
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT23:
                        {
                            tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                            tInToUse = tInToUse - 1;
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                    case STR_CVT24:
                        {
                            tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                            tInToUse = tInToUse + 1;
                            uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                            break;
                        }

                // Unicode text (2 bytes per char)
                case STR_CVT25:
                    // Text rule: encoding at two bytes per character within length bytes is left
                    // to CvtUnicodeString2ByteArrayList.
                    uiCPValue = CDataConvert.CvtUnicodeString2ByteArrayList(guiValue, length);
                    break;

                case STR_CVT26:
                case STR_CVT27:
                case "Choice":
                    tiString = string.Empty;
                    // The choice text is mapped back to its number by fldRange. An empty result or
                    // a result that is not an integer both raise ARGUMENTNULL.
                    fldRange.CvtGUIChoiceToCP(fieldID, guiValue, out tiString);
                    if (String.IsNullOrEmpty(tiString))
                    {
                        CCustomException exStringArgNull = CCustomExceptionHandler.CreateException(
                            (uint)eExceptionNumericID.ARGUMENTNULL_EXPT,
                            GetType().ToString(),
                            FTN_CVTGUITOCP,
                            System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                        throw exStringArgNull;
                    }

                    try
                    {
                        tInToUse = Int32.Parse(tiString, CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        CCustomException exStringArgInvalid = CCustomExceptionHandler.CreateException(
                            (uint)eExceptionNumericID.ARGUMENTNULL_EXPT,
                            GetType().ToString(),
                            FTN_CVTGUITOCP,
                            System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                        throw exStringArgInvalid;
                    }

                    uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                    break;

                case STR_CVT29:
                    {
                        tDoubleToUse = double.Parse(guiValue, CultureInfo.InvariantCulture);
                        // Rounds the scaled value to a whole number first and then divides by 5 in
                        // integer arithmetic, e.g. 150.0 gives 150,000,000 / 5 = 30,000,000.
                        tInToUse = (int)Math.Round(tDoubleToUse * 1000 * 1000) / 5; // 5 kHz protocol
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                // Frequency with six decimal places
                case STR_CVT30:
                    {
                        double dblValue = double.Parse(guiValue, CultureInfo.InvariantCulture);
                        // Here the rounding comes after the division by 5, e.g. 150.000005 gives
                        // 30,000,001.
                        tInToUse = (int)Math.Round((dblValue * 1000 * 1000) / 5);
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                // One decimal place stored in the raw value
                case STR_CVT31:
                    {
                        double dblValue = double.Parse(guiValue, CultureInfo.InvariantCulture);
                        // Scales by 10 and truncates, e.g. 12.5 gives 125.
                        tInToUse = (int)(dblValue * 10);
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT33:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        // E.g. 400 gives (400 - 350) / 50 = 1.
                        tInToUse = (tInToUse - 350) / 50; // 50 kHz steps
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT34:
                case STR_CVT34_SIMPLE:
                case STR_CVT74:
                    {
                        tDoubleToUse = double.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse = (int)(tDoubleToUse * 10);
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT36:
                    {
                        // BCHR encoding of the text into length bytes is done by
                        // CvtBCHR2ByteArrayList.
                        uiCPValue = dataConvert.CvtBCHR2ByteArrayList(guiValue, length);
                        break;
                    }

                case STR_CVT37:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse /= 240;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT38:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse = (tInToUse - 200) / 25;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT39:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse /= 500;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT40:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        // Multiplies back by 65536 and stores the result as signed bytes, e.g. -2
                        // gives -131072.
                        tInToUse = tInToUse * 65536;
                        uiCPValue = CDataConvert.CvtSignedInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT41:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse = tInToUse * 65536;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT73:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse = tInToUse * 2097152;
                        uiCPValue = CDataConvert.CvtSignedInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT43:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        uiCPValue = CDataConvert.CvtSignedInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT44:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        // The typed digits are converted by CvtIntOCT2DEC before being split into
                        // bytes, which mirrors CvtIntDEC2OCT on unpack.
                        tInToUse = dataConvert.CvtIntOCT2DEC(tInToUse);
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT45:
                case STR_CVT79:
                    {
                        // BCH and BCH_LEN_3 share one encoder.
                        uiCPValue = dataConvert.CvtBCH2ByteArrayList(guiValue, length);
                        break;
                    }

                case STR_CVT46:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse = (tInToUse + 116) / 3;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT47:
                    {
                        uiCPValue = dataConvert.CvtBCDString2ByteArrayList(guiValue, length);
                        break;
                    }

                case STR_CVT48:
                    {
                        // Negative values become their one-byte two's complement, e.g. -6 becomes
                        // 250.
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        if (tInToUse < 0)
                        {
                            tInToUse += 256;
                        }
                        uiCPValue = CDataConvert.CvtSignedInt2ByteArrayList(tInToUse, length);

                        break;
                    }

                case STR_CVT49:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse = (tInToUse - 360) / 30;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT50:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse /= 200;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT51:
                    // E.g. -1 becomes 255, which unpacks back to -1 because it is above 25.
                    tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                    if (tInToUse < 0)
                    {
                        tInToUse += 256;
                    }

                    uiCPValue = CDataConvert.CvtSignedInt2ByteArrayList(tInToUse, length);
                    break;

                case STR_CVT53:
                    {
                        // Puts E in front and inserts zeros right after it until the text is four
                        // characters, e.g. 12 becomes E12 and then E012.
                        guiValue = guiValue.Insert(0, "E");
                        for (int z = 1; guiValue.Length < 4; z++)
                        {
                            guiValue = guiValue.Insert(z, "0");
                        }

                        uiCPValue = dataConvert.CvtBCH2ByteArrayList(guiValue, length);
                        break;
                    }

                case STR_CVT54:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        // E.g. 500 gives (500 - 400) / 50 + 1 = 3.
                        tInToUse = (tInToUse - 400) / 50 + 1;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT55:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse /= 10;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT56:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse /= 1000;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT57:
                    {
                        tDoubleToUse = double.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse = (int)(tDoubleToUse / 0.05);
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT58:
                    {
                        tDoubleToUse = double.Parse(guiValue, CultureInfo.InvariantCulture);
                        // (GUI + 6.5) * 2 equals GUI * 2 + 13, the inverse of (raw - 13) / 2, e.g.
                        // 4 gives 21.
                        tInToUse = (int)((tDoubleToUse + 6.5) * 2);
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT59:
                    {
                        tDoubleToUse = double.Parse(guiValue, CultureInfo.InvariantCulture);
                        // E.g. 15 gives 0 and 25 gives 2.
                        tInToUse = (int)((tDoubleToUse - 15) / 5);
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT60:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse = tInToUse / 360;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT61:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        // E.g. 1500 gives 1500 / 75 - 20 = 0.
                        tInToUse = tInToUse / 75 - 20;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT62:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse = tInToUse / 50 - 20;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT63:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse = tInToUse / 50 - 30;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT64:
                    {
                        // Inverse of the 1280 logarithmic rule, e.g. 1.0 gives 1280 * 3 = 3840.
                        // For the portable radio type, the listed power fields store the integer
                        // part of the GUI value directly.
                        tDoubleToUse = double.Parse(guiValue, CultureInfo.InvariantCulture);

                        // Uses the raw value for the digital TX power fields of portable radios
                        string radioType = string.Empty;
                        deviceInfo.GetRadioType(out radioType);

                        if (radioType.Equals("PHOENIX_PORTABLE"))
                        {
                            if (fieldID.Equals("RC_TXLOWPWR1") || fieldID.Equals("RC_TXHGHPWR1") ||
                                fieldID.Equals("RC_TXLOWPWR2") || fieldID.Equals("RC_TXHGHPWR2") ||
                                fieldID.Equals("RC_LIMTXPOW"))
                            {
                                tInToUse = (int)tDoubleToUse;
                            }
                            else
                            {
                                tDoubleToUse = 1280 * Math.Log10(1000 * tDoubleToUse);
                                tInToUse = (int)(tDoubleToUse + 0.5);
                            }
                        }
                        else
                        {
                            tDoubleToUse = 1280 * Math.Log10(1000 * tDoubleToUse);
                            tInToUse = (int)(tDoubleToUse + 0.5);
                        }
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT69:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse = tInToUse / 25 - 1;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT70:
                    {
                        tDoubleToUse = double.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse = (int)(tDoubleToUse / 4.45);
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT71:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse = tInToUse / 500 - 1;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT72:
                    {
                        tDoubleToUse = double.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse = (int)(tDoubleToUse / 0.001);
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case HMACKEY:   // HMAC Key as hex string into bytes
                    // HMACKey rule: the hex text is left-padded with zeros to two digits per byte,
                    // and each pair becomes one byte, e.g. 5 with length 2 becomes 0005 and then
                    // bytes 0x00 and 0x05.
                    tInToUse = 0;
                    int lenByt = 2;

                    int newOper = 0;
                    int toDo = 1;

                    if (string.IsNullOrEmpty(guiValue))
                    {
                        guiValue = "0";
                    }

                    // Text already length * 2 characters or longer is not padded, and only its
                    // first length pairs are read.
                    for (int xL = guiValue.Length; xL < (length * lenByt); xL++)
                    {
                        guiValue = guiValue.Insert(0, "0");
                    }

                    for (int xY = 0; xY < length; xY++)
                    {
                        newOper = 2 * xY;
                        string subToConv = guiValue.Substring(newOper, lenByt);

                        tInToUse = CDataConvert.HexStringToDec(subToConv);
                        ArrayList tList = CDataConvert.CvtInt2ByteArrayList(tInToUse, toDo);
                        uiCPValue.AddRange(tList);
                    }
                    break;

                case STR_CVT65:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse = (tInToUse - 60) / 30;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                // A duration of 360 is stored as 0
                case STR_CVT66:
                    {
                        // STR_360 is stored as 0, matching the unpack rule that shows 0 as 360.
                        if (guiValue.Equals(STR_360))
                        {
                            guiValue = "0";
                        }

                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse = tInToUse / 120;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT67:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse += 120;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT68:
                    {
                        tInToUse = Int32.Parse(guiValue, CultureInfo.InvariantCulture);
                        tInToUse += 130;
                        uiCPValue = CDataConvert.CvtInt2ByteArrayList(tInToUse, length);
                        break;
                    }

                case STR_CVT75: // 24 bit ID, padded with 'F'
                    // Maps *, # and P or p back to A, B and C, then pads with F to two characters
                    // per byte, e.g. 12* with length 3 becomes 12AFFF.
                    guiValue = guiValue.Replace('*', 'A').Replace('#', 'B').Replace('P', 'C').Replace('p', 'C');
                    for (int x = guiValue.Length; x < (length * 2); x++)
                    {
                        guiValue = guiValue.Insert(x, "F");
                    }

                    uiCPValue = dataConvert.CvtBCH2ByteArrayList(guiValue, length);

                    break;

                case STR_CVT76:
                    {
                        // The hex text is turned back into decimal digits first, so that the BCD
                        // encoder receives digits only.
                        guiValue = CDataConvert.HexStringtoDecString(guiValue);
                        uiCPValue = dataConvert.CvtBCD2ByteArrayList(guiValue, length);
                        break;
                    }

                // 60 in the GUI is stored as 0
                case STR_CVT77:
                    {
                        // 60 is stored as 0 to mirror the unpack rule; other values are stored
                        // unchanged.
                        longValue = Int64.Parse(guiValue, CultureInfo.InvariantCulture);
                        result = longValue;
                        if (60 == result)
                        {
                            result = 0;
                        }

                        uiCPValue = CDataConvert.CvtLong2ByteArrayList(result, length);
                        break;
                    }

                // 4 in the GUI is stored as 0
                case STR_CVT78:
                    {
                        // 4 is stored as 0 to mirror the unpack rule; other values are stored
                        // unchanged.
                        longValue = Int64.Parse(guiValue, CultureInfo.InvariantCulture);
                        result = longValue;
                        if (4 == result)
                        {
                            result = 0;
                        }

                        uiCPValue = CDataConvert.CvtLong2ByteArrayList(result, length);
                        break;
                    }

                default:
                    CCustomException noCvtType = CCustomExceptionHandler.CreateException(
                        (uint)eExceptionNumericID.UNKNOWNCONVERSIONTAG_EXPT,
                        GetType().ToString(),
                        FTN_CVTGUITOCP,
                        System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                    throw noCvtType;
        }
        }
        catch (CCustomException ex)
        {
            throw ex;
        }
        catch (Exception ex)
        {
            // The failure trace names the field and its value, but prints **** for HMACKey values.
            // Trace.WriteLine is compiled in because the file defines TRACE at its top.
            string error = "PACK_ISSUE: " + fieldID + " guiValue = " + (convType == HMACKEY ? "****" : guiValue) + " In Function CvtGUIToCP FAILED!";
            System.Diagnostics.Trace.WriteLine(error);
            CCustomExceptionHandler.HandleE(ex);
        }
    }

        /// <summary>
        /// Function To Validate The Items.
        /// </summary>
        /// <param name="guiNode">Xml Node To Hold GUI Ready XML</param>
        protected void ValidateItem(ref XmlNode guiNode)
        {
            // Checks every child of guiNode in two steps, stopping at the first failing child. Its
            // Applicable flag must agree with fldRange's availability, else INVALIDCPDATA is
            // raised; then its text must pass the fixed range check, else CPDDATAOUTOFRANGE is
            // raised.
            try
            {
                string strTag;

                // Validation of data item over-ride as device capacity has priority over Application Range
                for (int j = 0; j < guiNode.ChildNodes.Count; j++) {
                    bool isChildNodePresent = false;
                    XmlNode childNode = guiNode.ChildNodes[j];
                    // Every child needs an Applicable attribute. Any value other than NA counts as
                    // present, so Enabled and any other text are treated alike.
                    isChildNodePresent = !childNode.Attributes["Applicable"].Value.Equals(STR_NA);
                    if (fldRange.ValidateAvail(childNode.Name, out strTag) != isChildNodePresent) {
                        CCustomException exInvalidData = CCustomExceptionHandler.CreateException(
                            (uint)eExceptionNumericID.INVALIDCPDATA_EXPT,
                            GetType().ToString(),
                            FTN_VALIDATEITEM,
                            System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                        throw exInvalidData;
                    }

                    // Runs only after the availability check has passed, so an out-of-range value
                    // in a field with a wrong Applicable flag reports the availability error.
                    if (!fldRange.ValidateFixedRange(childNode.Name, childNode.InnerText)) {
                        CCustomException exOutOfRange = CCustomExceptionHandler.CreateException(
                            (uint)eExceptionNumericID.CPDDATAOUTOFRANGE_EXPT,
                            GetType().ToString(),
                            FTN_VALIDATEITEM,
                            System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                        throw exOutOfRange;
                    }
                }
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// Appends one default-valued element for a field to parentNode when some variant of
        /// currFieldID applies to cpVer, with Applicable set from availability. fieldListCount
        /// reports the number of same-named variants even when none applies, so the caller can skip
        /// them.
        /// </summary>
        private void AddField(XmlNode nodePackUnpack, string currFieldID, string cpVer, ref XmlNode parentNode, out int fieldListCount)
        {
            XmlDocument xmlDocAdd = parentNode.OwnerDocument;
            XmlNodeList fieldList = nodePackUnpack.SelectNodes(currFieldID);
            XmlNode tempNode = null;

            tempNode = LocateFieldByCPVer(fieldList, cpVer);
            // The count comes from the same node list the variant was chosen from, so caller and
            // callee agree on how many siblings to skip.
            fieldListCount = fieldList.Count;
            if (tempNode != null) {
                string fieldName = string.Empty;
                fieldName = tempNode.Name;
                XmlNode fieldNode = xmlDocAdd.CreateNode(XmlNodeType.Element, fieldName, string.Empty);
                string resortTagName;
                XmlAttribute newNodeAttribute = xmlDocAdd.CreateAttribute("Applicable");
                if (fldRange.ValidateAvail(fieldName, out resortTagName)) {
                    newNodeAttribute.Value = "Enabled";
                }
                else {
                    newNodeAttribute.Value = STR_NA;
                }

                fieldNode.Attributes.Append(newNodeAttribute);
                fldRange.GetDefault(ref fieldNode);
                parentNode.AppendChild(fieldNode);
            }
        }

        /// <summary>
        /// Function To Add An Item
        /// </summary>
        /// <param name="typeID">Type ID</param>
        /// <param name="listParentTag">Parent XML Node</param>
        public void AddItem(string typeID, ref XmlNode listParentTag)
        {
            // Creates a new item element for typeID under listParentTag with Applicable=Enabled,
            // then adds one default-valued child for each field whose variant applies to the
            // device version. The element is attached before its fields are built, so an exception
            // part way leaves a partly filled item in the list.
            try
            {
                string tempTag;
                // An unavailable type raises INVALIDCPDATA here, whereas UnpackItem returns
                // quietly for the same case.
                if (fldRange.ValidateAvail(typeID, out tempTag) == false)
                {
                    CCustomException exInvalidFeatSupport = CCustomExceptionHandler.CreateException(
                        (uint)eExceptionNumericID.INVALIDCPDATA_EXPT,
                        GetType().ToString(),
                        FTN_ADDITEM,
                        System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                    throw exInvalidFeatSupport;
                }

                // Version To Be Used To Resolve Data
                string cpVer = null;
                deviceInfo.GetCPVer(out cpVer);
                cpVer = cpVer.Substring(0, 4); // Only Three Digits Is Required

                // Empty XML Document Used To Parse Data XML
                XmlDocument xmlDocAdd = listParentTag.OwnerDocument;

                // Creates The Empty Node For Type To Be Added
                XmlNode newItem = xmlDocAdd.CreateNode(XmlNodeType.Element, typeID, "");


                // Creates And Sets Applicable Attribute
                XmlAttribute newNodeAttribute = xmlDocAdd.CreateAttribute("Applicable");
                newNodeAttribute.Value = "Enabled";
                newItem.Attributes.Append(newNodeAttribute);

                // Gets The Node From The XML For The Type To Be Added
                XmlNode parentNode = unpackPackXML.DocumentElement;
                // Uses a local type node, so the cached typeNode and the pack and unpack caches
                // are left untouched.
                XmlNode typeNode = parentNode.SelectSingleNode(
                    "//" + typeID);

                // if Type Is Not Present
                if (typeNode == null)
                {
                    CCustomException exTypeResolve = CCustomExceptionHandler.CreateException(
                        (uint)eExceptionNumericID.INVALIDXMLDATA_EXPT,
                        GetType().ToString(),
                        FTN_ADDITEM,
                        System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                    throw exTypeResolve;
                }

                // Appending The Node
                listParentTag.AppendChild(newItem);

                // Unpack Each Field
                for (int fieldCount = 0; fieldCount < typeNode.ChildNodes.Count; fieldCount++)
                {
                    string currFieldID = typeNode.ChildNodes[fieldCount].Name;

                    // Only BLOCKSIZE is skipped here; fake and combine fields get default nodes
                    // like any other field.
                    if (currFieldID.Equals("BLOCKSIZE"))
                    {
                        continue;
                    }

                    int fieldListCount = 0;
                    // COMBINE_BLOCK: its text names another type, and every field of that type is
                    // added to this item, with version variants skipped the same way. The block
                    // counts as one child of this type.
                    if (currFieldID == COMBINE_BLOCK)
                    {
                        string combinedBlock = typeNode.ChildNodes[fieldCount].InnerText;
                        XmlNode nodeNewPackUnPack = parentNode.SelectSingleNode(
                            "//" + combinedBlock);

                        // if Type Is Not Present
                        if (nodeNewPackUnPack == null)
                        {
                            CCustomException exTypeResolve = CCustomExceptionHandler.CreateException(
                                (uint)eExceptionNumericID.INVALIDXMLDATA_EXPT,
                                GetType().ToString(),
                                FTN_ADDITEM,
                                System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                            throw exTypeResolve;
                        }

                        for (int fieldCountNewPackUnPack = 0; fieldCountNewPackUnPack < nodeNewPackUnPack.ChildNodes.Count; fieldCountNewPackUnPack++)
                        {
                            int fieldListCountNewPackUnPack = 0;
                            AddField(nodeNewPackUnPack, nodeNewPackUnPack.ChildNodes[fieldCountNewPackUnPack].Name, cpVer, ref newItem, out fieldListCountNewPackUnPack);
                            // Jumps past the other variants inside the referenced type, as the
                            // outer loop does for this type.
                            fieldCountNewPackUnPack = fieldCountNewPackUnPack + fieldListCountNewPackUnPack - 1;
                        }

                        fieldListCount = 1;
                    } else if (currFieldID == COMBINE_FIELD) {
                        // COMBINE_FIELD: the TypeID attribute names the other type and the text
                        // names one field in it; only that field is added, and the entry counts as
                        // one child.
                        string combinePackUnpack = typeNode.ChildNodes[fieldCount].Attributes["TypeID"].Value;
                        string combineField = typeNode.ChildNodes[fieldCount].InnerText;

                        XmlNode nodeNewPackUnPack = parentNode.SelectSingleNode("//" + combinePackUnpack);
                        if (nodeNewPackUnPack == null) {
                            CCustomException exTypeResolve = CCustomExceptionHandler.CreateException(
                                (uint)eExceptionNumericID.INVALIDXMLDATA_EXPT,
                                GetType().ToString(),
                                FTN_ADDITEM,
                                System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                            throw exTypeResolve;
                        }

                        int fieldListCountNewPackUnPack = 0;
                        AddField(nodeNewPackUnPack, combineField, cpVer, ref newItem, out fieldListCountNewPackUnPack);
                        fieldListCount = 1;
                    }
                    else {
                        // The returned count is at least 1, because the child itself matches its
                        // own name, so the index always moves forward.
                        AddField(typeNode, currFieldID, cpVer, ref newItem, out fieldListCount);
                    }

                    // E.g. a field with two variants at index 3 moves the index to 4, and the loop
                    // step continues at 5.
                    fieldCount = fieldCount + fieldListCount - 1;
                }
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        #region static Methods
        /// <summary>
        /// Function To Get The Number Of Bits The Mask Is Shifted By
        /// </summary>
        /// <param name="mask">Mask For The Data</param>
        /// <returns>Number Of Shift Bits</returns>
        private static byte GetNumOfShiftBits(byte mask)
        {
            // Returns the position of the lowest set bit of mask, e.g. 0x30 gives 4 and 0x01 gives
            // 0; a zero mask gives 8.
            byte shift = 0;
            try
            {
                byte andByte = 0x01;
                shift = 0;
                for (int i = 0; i < 8; i++, shift++)
                {
                    if ((mask & andByte) != 0)
                    {
                        break;
                    }
                    andByte = (byte)(andByte << 1);
                }
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
            return shift;
        }

        /// <summary>
        /// Function To Unpack The Bytes
        /// </summary>
        /// <param name="mask">Mask For The Data</param>
        /// <param name="data">Data Byte Received From CP</param>
        /// <returns>UnPacked Data</returns>
        private static byte UnpackByte(byte mask, byte data)
        {
            // Keeps the masked bits and shifts them down to bit 0, e.g. mask 0x30 with data 0xAB
            // gives 0x20 >> 4 = 2.
            byte unpackData = 0;
            try
            {
                unpackData = (byte)(data & mask);
                byte shift = GetNumOfShiftBits(mask);
                unpackData = (byte)(unpackData >> shift);
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
            return unpackData;
        }

        /// <summary>
        /// Function To Pack The Bytes
        /// </summary>
        /// <param name="mask">Mask For The Data</param>
        /// <param name="valueByte">Value To Be Packed</param>
        /// <param name="output">Byte The Value Is Packed Into</param>
        private static void PackByte(byte mask, byte valueByte, ref byte output)
        {
            try
            {
                // Shifts the value up to the mask and drops bits that do not fit, then clears the
                // masked bits of output and sets them from the value; bits outside the mask are
                // left alone. E.g. mask 0x30, value 3 and output 0xC5 give 0xF5, while a value of
                // 5 is cut to its low two bits.
                byte shift = GetNumOfShiftBits(mask);
                valueByte = (byte)(valueByte << shift);
                valueByte = (byte)(valueByte & mask);
                output = (byte)(output & (~mask));
                output = (byte)(output | valueByte);
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// Function To Find If A Declared CPVersion(Range) Is Applicable Or Not
        /// </summary>
        public static bool ApplicableCheck(string cpVerRange, string deviceVer)
        {
            // Splits cpVerRange on commas, trims each entry and returns true at the first entry
            // that CompareCPVersion accepts for deviceVer. The text after the last comma, or the
            // whole string when there is no comma, is checked last.
            bool inRange = false;
            int strIdx = 0;
            int kmaIdx = -1;
            string tempStr = string.Empty;

            while (cpVerRange.IndexOf(CHAR_COMMA, strIdx) != -1) {
                kmaIdx = cpVerRange.IndexOf(CHAR_COMMA, strIdx);
                tempStr = cpVerRange.Substring(strIdx, kmaIdx - strIdx).Trim();
                if (CXMLProcess.CompareCPVersion(tempStr, deviceVer)) {
                    inRange = true;
                    break;
                }

                strIdx = kmaIdx + 1;
            }

            if (!inRange) {
                tempStr = cpVerRange.Substring(strIdx).Trim();
                if (CXMLProcess.CompareCPVersion(tempStr, deviceVer)) {
                    inRange = true;
                }
            }

            return inRange;
        }

        /// <summary>
        /// Returns the first node in document order whose CPVER list applies to deviceVer, or null
        /// when none does. When several variants overlap, the earliest one wins.
        /// </summary>
        private static XmlNode LocateFieldByCPVer(XmlNodeList fieldList, string deviceVer)
        {
            XmlNode returnNode = null;
            try {
                for (int i = 0; i < fieldList.Count; i++) {
                    // Every variant must carry a CPVER attribute. If reading it throws before a
                    // match is found, the exception goes to HandleE, and if that returns, the
                    // result is null.
                    string cpVerRange = fieldList[i].Attributes["CPVER"].Value;
                    if (ApplicableCheck(cpVerRange, deviceVer)) {
                        returnNode = fieldList[i];
                        break;
                    }
                }
            }
            catch (Exception ex) {
                CCustomExceptionHandler.HandleE(ex);
            }

            return returnNode;
        }
        #endregion Methods

        /// <summary>
        /// Reads one field's bytes from cpData using the node's OFFSET, LENGTH, MASK and type
        /// attribute, and converts them to GUI text with CvtCPToGUI. Returns false when fieldNode
        /// is null, which the combined rules use to tell that a named field is absent from the
        /// type.
        /// </summary>
        public bool UnpackSingleField(XmlNode fieldNode, byte[] cpData, ref bool autoCorrectionReq, out string guiValue)
        {
            bool complete = false;
            guiValue = string.Empty;
            try {
                if (fieldNode == null) {
                    complete = false;
                    return complete;
                }

                complete = true;
                // OFFSET, CONVERSION, LENGTH and MASK children must all exist, even for bit fields
                // whose LENGTH is not used.
                int offSet = Int32.Parse(fieldNode[STR_OFFSET].InnerText, CultureInfo.InvariantCulture);
                string conVal = fieldNode[STR_CONVERSION].InnerText;
                string guiType = fieldNode.Attributes["type"].Value;
                int length = Int32.Parse(fieldNode[STR_LENGTH].InnerText, CultureInfo.InvariantCulture);
                byte fieldMask = 0;
                CDataConvert.HexstringToByte(fieldNode[STR_MASK].InnerText, out fieldMask);

                guiValue = string.Empty;
                ArrayList dataCollection = new ArrayList();
                dataCollection.Clear();
                byte byteCP = 0;
                switch (guiType)
                {
                    case STR_BYTE:
                        {
                            // A byte field must lie wholly inside cpData, e.g. offset 10 with
                            // length 4 needs at least 14 bytes, otherwise INSUFFICIENTINPUTLENGTH
                            // is raised. Each byte is masked and shifted before conversion.
                            if ((offSet + length) > cpData.Length) {
                                CCustomException exIndexOut = CCustomExceptionHandler.CreateException(
                                    (uint)eExceptionNumericID.INSUFFICIENTINPUTLENGTH_EXPT,
                                    GetType().ToString(),
                                    FTN_UNPK_SNGLE_FIELD,
                                    System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                                throw exIndexOut;
                            }

                            for (int i = offSet; i < (offSet + length); i++)
                            {
                                byteCP = UnpackByte(fieldMask, cpData[i]);
                                dataCollection.Add(byteCP);
                            }

                            break;
                        }

                    case STR_BIT:
                        {
                            // A bit field reads only the byte at OFFSET, ignoring LENGTH, and
                            // yields one masked and shifted value.
                            if (offSet > cpData.Length) {
                                CCustomException exIndexOut = CCustomExceptionHandler.CreateException(
                                    (uint)eExceptionNumericID.INSUFFICIENTINPUTLENGTH_EXPT,
                                    GetType().ToString(),
                                    FTN_UNPK_SNGLE_FIELD,
                                    System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                                throw exIndexOut;
                            }

                            byteCP = UnpackByte(fieldMask, cpData[offSet]);
                            dataCollection.Add(byteCP);
                            break;
                        }

                    // Any type value other than byte or bit raises INVALIDXMLATTRIBUTE.
                    default:
                        {
                            CCustomException exTypeException = CCustomExceptionHandler.CreateException(
                                (uint)eExceptionNumericID.INVALIDXMLATTRIBUTE_EXPT,
                                GetType().ToString(),
                                FTN_UNPK_SNGLE_FIELD,
                                System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));

                            throw exTypeException;
                        }
                }

                string fieldName = fieldNode.Name;
                // The node's own name is passed as the field ID, so it also selects choice tables
                // and field-specific cases inside CvtCPToGUI.
                CvtCPToGUI(fieldName, conVal, dataCollection, ref autoCorrectionReq, out guiValue);
            }
            catch (CCustomException ex) {
                throw ex;
            }
            catch (Exception ex) {
                CCustomExceptionHandler.HandleE(ex);
            }

            return complete;
        }
    } // Class CCPData
} // Namespace phoenix_cpservices
