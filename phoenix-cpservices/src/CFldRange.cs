/*
 * Answers per-device questions about configuration fields from three decrypted, signature-checked
 * XML definition files: whether a field is available, what its permitted range and default are,
 * and how choice values map between device codes and GUI names. The constructor loads the
 * documents once per process into static fields, builds the per-instance caches, and then hooks
 * ValidateAvail, GetDefault and RemoveFromCache into the feature handler. Most lookups pass
 * through IsMatchedRangeOrValidTag, which picks the RANGE_DEFAULT, VALID or IMAGE_INFO block whose
 * condition children fit the device. Results stay cached until CleanCache or RemoveFromCache drops
 * them.
 */
using System;
using System.Xml;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Diagnostics;
using constants;
using phoenix_cpservices.CFSAppFeatures;
using System.Globalization;
using custom_exception;
using menuhandler;

namespace phoenix_cpservices
{
    partial class CFldRange
    {
        #region Private Consts

        /// <summary>
        /// Each file name is appended directly to the install path, so the name starts with the
        /// platform separator. The install path is therefore joined without adding a separator of
        /// its own.
        /// </summary>
        private static readonly string VALIDATEAVAILXML = Path.DirectorySeparatorChar + "trunking3600_validateavail.lmx";
        private static readonly string RANGEVALIDATIONXML = Path.DirectorySeparatorChar + "trunking3600_rangevalidation.lmx";
        private static readonly string PACKUNPACKXML = Path.DirectorySeparatorChar + "trunking3600_packunpack.lmx";

        private const string ELEMENT = "element";
        private const uint PWR10 = 10;
        /// <summary>
        /// This is the name of the attribute that GetDefaultValue writes onto a cached default node
        /// to record whether it came from a value range or a choice range. GetDefault filters this
        /// attribute out when it copies attributes onto a caller's node.
        /// </summary>
        private const string RANGETYPE = "rangetype";
        private const string STR_0000 = "0000";
        public const string KEY = "PLACEHOLDER_KEY";
        public const string IV = "PLACEHOLDER_IV";
        private const string FTN_CHECKCPVERSION = "CheckCPVersion";
        #endregion

        #region Private Variables

        /// <summary>
        /// These documents are static and shared by all instances. The matching loaded flags make
        /// LoadXmlFile parse each file only once per process, so later constructors reuse the first
        /// successful load even when they are given a different install path.
        /// </summary>
        private static XmlDocument rangeXml;
        private static XmlDocument packunpackXml;
        private static XmlDocument availXml;

        private static bool isRangeXmlLoaded = false;
        private static bool isAvailXmlLoaded = false;
        private static bool isUnpackXmlLoaded = false;

        /// <summary>
        /// Supplies the model, submodel, region, CP version, frequency type, power level and
        /// feature settings that every tag match reads. It is assigned only in the constructor.
        /// </summary>
        private CDeviceInfo deviceInfo;

        /// <summary>
        /// Created in the constructor from the range and availability roots. It evaluates CFS
        /// children during tag matching and calls back into this instance through the three
        /// delegates that are assigned at the end of the constructor.
        /// </summary>
        internal CFSAppHandler cfsFeatureInfo;

        private CXMLProcess xmlProcess;

        private XmlElement availXmlRoot;
        private XmlElement rangeXmlRoot;

        /// <summary>
        /// nodeCache maps a field tag to its single node under the range root. availCache maps
        /// XPath strings to node lists under the availability root. The two caches are independent,
        /// and CleanCache empties only availCache.
        /// </summary>
        private CRangeNodeCache nodeCache;
        private CAvailNodeCache availCache;

        /// <summary>
        /// These are two separate caches, one for each conversion direction, each keyed by field ID
        /// and then by input value. CvtCPToGUIChoice fills the first and CvtGUIChoiceToCP fills the
        /// second.
        /// </summary>
        private GuiCpCache cpToGuiChoiceCache;
        private GuiCpCache guiChoiceToCpCache;

        /// <summary>
        /// availValueCache holds the final availability verdict and type attribute per tag, so
        /// repeat calls to ValidateAvail skip the XML evaluation. fixedRangeCache holds one built
        /// range document per field, together with its fixed and item-dependency flags.
        /// </summary>
        private AvailCache availValueCache;
        private FixedRangeCache fixedRangeCache;

        /// <summary>
        /// Maps a field ID to the DEFAULT element (for value or offset ranges) or to the chosen
        /// child element (for choice ranges), tagged with the rangetype attribute. The stored
        /// values are nodes of the shared range document itself, not copies.
        /// </summary>
        private Hashtable defaultCache;
       
        #endregion

        #region Public Class

        /// <summary>
        /// The order of these steps matters. The XML files must be loaded before the document roots
        /// are read. The roots must exist before the caches that capture this instance and the
        /// feature handler are built. The delegates are attached last. Every failure raises a
        /// CCustomException, so no partly built instance is returned. deviceInfo and installPath
        /// are passed by reference but are never reassigned here.
        /// </summary>
        public CFldRange(ref CDeviceInfo deviceInfo, ref string installPath)
        {
            
            //if device Info parameter is null then raise an exception
            this.deviceInfo = deviceInfo;

            if (deviceInfo == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                        "CFldRange", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            this.xmlProcess = new CXMLProcess();

            if (this.xmlProcess == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                        "CFldRange", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            //load the predefine xml files present in the install path.
            LoadXmlFile(installPath);

            this.availXmlRoot = availXml.DocumentElement;
            if (this.availXmlRoot == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                        "CFldRange", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            this.rangeXmlRoot = rangeXml.DocumentElement;
            if (this.rangeXmlRoot == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                        "CFldRange", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            // The CP tag table is a static lookup that the choice checks in ValidateFixedRange
            // use. It is loaded only while empty, so the first instance fills it for all later
            // ones.
            if (CCPTags.m_hsTagIDs.Count == 0)
            {
                CCPTags.LoadHashtable();
            }

            this.nodeCache = new CRangeNodeCache(this);
            if (this.nodeCache == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                        "CFldRange", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            //set up the available node cache
            this.availCache = new CAvailNodeCache(this);
            if (this.availCache == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                        "CFldRange", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            this.cpToGuiChoiceCache = new GuiCpCache();
            if (this.cpToGuiChoiceCache == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                        "CFldRange", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }
            this.guiChoiceToCpCache = new GuiCpCache();
            if (this.guiChoiceToCpCache == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                        "CFldRange", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            this.availValueCache = new AvailCache(this);
            if (this.availValueCache == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                        "CFldRange", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }
            this.fixedRangeCache = new FixedRangeCache();
            if (this.fixedRangeCache == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                        "CFldRange", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }            

            this.defaultCache = new Hashtable();


            // In a newly constructed object this instance field has not been assigned yet, so the
            // handler is created here from the range and availability roots.
            if (cfsFeatureInfo == null)
            {
                cfsFeatureInfo = new CFSAppHandler(rangeXmlRoot, availXmlRoot);
            }
            if (cfsFeatureInfo == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                        "CFldRange", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }
            // Lets the feature handler call ValidateAvail, GetDefault and RemoveFromCache on this
            // instance. The delegates are set after every cache exists, so a callback never finds
            // a null cache.
            cfsFeatureInfo.ValidateAvailHandler = new CFSAppHandler.ValidateAvailDelegate(ValidateAvail);
            cfsFeatureInfo.GetDefaultHandler = new CFSAppHandler.GetDefaultDelegate(GetDefault);
            cfsFeatureInfo.RemoveFromCacheHandler = new CFSAppHandler.RemoveFromCacheDelegate(RemoveFromCache);
        }

        #endregion

        #region Private Functions

        //This function loads all the required xmls and checks its version and throws exception if it does not match
        private static void LoadXmlFile(string sInstallPath)
        {
            // All three files go through the same steps. The file must exist, otherwise
            // FILE_DOES_NOT_EXIST is raised even when it was already loaded. It is then decrypted
            // into a string, its signature is verified, it is parsed, and its TEMPLATEVERSION is
            // checked. Inside the try block, any failure, including the integrity exception thrown
            // there, is replaced: with XML_CHECKSUM for the availability file and with
            // BAD_FILE_FORMAT for the other two.
            CSecure m_hash = new CSecure();
            string sDecryptedXml;

            if (File.Exists(sInstallPath + VALIDATEAVAILXML))
            {
                // The flag is set only after parsing and the version check both succeed. A file
                // that failed is therefore tried again by the next constructor, while a loaded
                // file is skipped.
                if (!isAvailXmlLoaded)
                {
                    availXml = new XmlDocument();
                    if (availXml == null)
                    {
                        CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, "CFldRange",
                                                "LoadXmlFile", Environment.StackTrace.ToString(
                                                NumberFormatInfo.InvariantInfo));
                        throw exp;
                    }
                    try
                    {
                        sDecryptedXml = string.Empty;
                        m_hash.DecryptFile(sInstallPath + VALIDATEAVAILXML, ref sDecryptedXml, false, CSecure.EncryptType.PREDEFINEDS);
                        CSecure.VerificationStatus xmlVerifyStatus = CSecure.VerifySignature(CSecure.SignatureType.PREDEFINEDS, ref sDecryptedXml);
                        if (xmlVerifyStatus != CSecure.VerificationStatus.PASSED)
                        {
                            CCustomException exp = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.XML_FILE_INTEGRITY, NumberFormatInfo.InvariantInfo), "CFldRange",
                                "LoadXmlFile", Environment.StackTrace.ToString(
                                                NumberFormatInfo.InvariantInfo));
                            throw exp;
                        }
                        var xmlReader = new XmlTextReader(new StringReader(sDecryptedXml));
                        // A null resolver stops the reader from fetching any external DTD or
                        // entity that the decrypted text refers to.
                        xmlReader.XmlResolver = null;
                        availXml.Load(xmlReader);
                        CheckCPVersion(ref availXml);
                        isAvailXmlLoaded = true;
                    }
                    catch
                    {
                        CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.XML_CHECKSUM, "CFldRange",
                                        "LoadXmlFile", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                        throw exp;
                    }
                }
            }
            else
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.SHORT_ERROR_CODE.FILE_DOES_NOT_EXIST, "CFldRange",
                                        "LoadXmlFile", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            //rangevalidation.xml loading
            if (File.Exists(sInstallPath + RANGEVALIDATIONXML))
            {
                if (!isRangeXmlLoaded)
                {
                    rangeXml = new XmlDocument();
                    if (rangeXml == null)
                    {
                        CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, "CFldRange",
                                                "LoadXmlFile", Environment.StackTrace.ToString(
                                                NumberFormatInfo.InvariantInfo));
                        throw exp;
                    }
                    try
                    {
                        sDecryptedXml = string.Empty;
                        m_hash.DecryptFile(sInstallPath + RANGEVALIDATIONXML, ref sDecryptedXml, false, CSecure.EncryptType.PREDEFINEDS);
                        CSecure.VerificationStatus xmlVerifyStatus = CSecure.VerifySignature(CSecure.SignatureType.PREDEFINEDS, ref sDecryptedXml);
                        if (xmlVerifyStatus != CSecure.VerificationStatus.PASSED)
                        {
                            CCustomException exp = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.XML_FILE_INTEGRITY, NumberFormatInfo.InvariantInfo),"CFldRange",
                                "LoadXmlFile", Environment.StackTrace.ToString(
                                                NumberFormatInfo.InvariantInfo));
                            throw exp;
                        }

                        var xmlReader = new XmlTextReader(new StringReader(sDecryptedXml));
                        xmlReader.XmlResolver = null;
                        rangeXml.Load(xmlReader);
                        CheckCPVersion(ref rangeXml);
                        isRangeXmlLoaded = true;
                    }
                    catch
                    {
                        CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.BAD_FILE_FORMAT, "CFldRange",
                                        "LoadXmlFile", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                        throw exp;
                    }
                }
            }
            else
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.SHORT_ERROR_CODE.FILE_DOES_NOT_EXIST, "CFldRange",
                                        "LoadXmlFile", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            //packunpack.xml loading
            if (File.Exists(sInstallPath + PACKUNPACKXML))
            {
                if (!isUnpackXmlLoaded)
                {
                    packunpackXml = new XmlDocument();
                    if (packunpackXml == null)
                    {
                        CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, "CFldRange",
                                                "LoadXmlFile", Environment.StackTrace.ToString(
                                                NumberFormatInfo.InvariantInfo));
                        throw exp;
                    }
                    try
                    {
                        sDecryptedXml = string.Empty;
                        m_hash.DecryptFile(sInstallPath + PACKUNPACKXML, ref sDecryptedXml, false, CSecure.EncryptType.PREDEFINEDS);
                        CSecure.VerificationStatus xmlVerifyStatus = CSecure.VerifySignature(CSecure.SignatureType.PREDEFINEDS, ref sDecryptedXml);
                        if (xmlVerifyStatus != CSecure.VerificationStatus.PASSED)
                        {
                            CCustomException exp = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.XML_FILE_INTEGRITY, NumberFormatInfo.InvariantInfo), "CFldRange",
                                "LoadXmlFile", Environment.StackTrace.ToString(
                                                NumberFormatInfo.InvariantInfo));
                            throw exp;
                        }

                        var xmlReader = new XmlTextReader(new StringReader(sDecryptedXml));
                        xmlReader.XmlResolver = null;
                        packunpackXml.Load(xmlReader);
                        CheckCPVersion(ref packunpackXml);
                        isUnpackXmlLoaded = true;
                    }
                    catch
                    {
                        CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.BAD_FILE_FORMAT, "CFldRange",
                                        "LoadXmlFile", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                        throw exp;
                    }
                }
            }
            else
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.SHORT_ERROR_CODE.FILE_DOES_NOT_EXIST, "CFldRange",
                                        "LoadXmlFile", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }
        }

        private static string GetBlockID(string fieldID)
        {
            // Searches the whole pack/unpack document for elements named fieldID and returns the
            // name of the first match's parent. For example, for <B1><F1/></B1>, passing "F1"
            // yields "B1". ValidateFldAvail uses this block name for its availability check. When
            // nothing matches, XMLLOADING is raised.
            XmlNodeList packunpackBlocks = packunpackXml.DocumentElement.SelectNodes("//" + fieldID);
            if (packunpackBlocks.Count <= 0)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.XMLLOADING, NumberFormatInfo.InvariantInfo), "CLTDApp",
                                        "loadXmlDoc", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }
            return packunpackBlocks[0].ParentNode.Name;    
        }


        //Function clean all the cached in the application. This function call can be use in places where the call in not able to determined the status 
        //of cache.
        public void CleanCache()
        {
            // Empties the choice-conversion caches, availCache, availValueCache, fixedRangeCache
            // and defaultCache. nodeCache is not touched, so the field nodes it resolved stay
            // cached.
            cpToGuiChoiceCache.ClearCache();
            guiChoiceToCpCache.ClearCache();
            availCache.ClearCache();
            availValueCache.ClearCache();
            fixedRangeCache.ClearCache();
            defaultCache.Clear();
        }

        public void RemoveFromCache(CFSAppFeatures.CFSAppHandler.CheckType checkType, params string[] fields)
        {
            // An empty field list returns at once without touching any cache.
            if (fields.Length <= 0)
            {
                return;
            }
            switch (checkType)
            {
                // AVAIL removes only node lists from availCache, under exactly the given keys.
                // Verdicts already stored in availValueCache are left in place.
                case CFSAppFeatures.CFSAppHandler.CheckType.AVAIL:
                    availCache.RemoveFromCache(fields);
                    break;
                // RANGE_DEFAULT drops each field's built range document and its cached default
                // node, so both are rebuilt from the range XML on next use. The choice-conversion
                // caches are left as they are. Check types other than these two do nothing.
                case CFSAppFeatures.CFSAppHandler.CheckType.RANGE_DEFAULT:
                    fixedRangeCache.RemoveFromCache(fields);

                    foreach (string field in fields)
                    {
                        if (defaultCache.ContainsKey(field))
                        {
                            defaultCache.Remove(field);
                        }
                    }

                    break;
            }
        }

        #region Range Validation

        //This function tests if the given value for the field is with the min range specified
        public bool ValidateMinimumFixedRange(string fieldID, string fieldValue)
        {

            // Checks only a lower bound for a value range. It reads Min from the first RANGE,
            // parses Min and the value as integers, and compares them. For example, Min 5 passes
            // "7" and fails "3", whatever Max and StepSize say. An empty RANGE, or one whose type
            // is not "value", falls back to the full document check. int.Parse throws on text such
            // as "7.5".
            bool IsItemDpd;

            bool result = true;

            string fixedString;
            XmlDocument fieldRange;

            //Fetech the range document corresponding to the current field from the range cache
            GetFixedRange(fieldID, out fixedString, out IsItemDpd, out fieldRange);

            if (fieldRange == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                        "ValidateFixedRange", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            bool bSpcl = false;

            // Handle any special fields
            int minVal = 0;
            int fieldVal = 0;
            // Only the first RANGE element of the built document is consulted for the minimum.
            XmlNode rangeNode = fieldRange.DocumentElement.SelectSingleNode("RANGE");
            if (rangeNode.ChildNodes.Count > 0)
            {
                if (rangeNode.Attributes["type"] == null)
                {
                    CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.XML_REF, this.GetType().ToString(),
                                        "ValidateFixedRange", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                    throw exp;
                }
                if (rangeNode.Attributes["type"].Value.Equals("value"))
                {
                    minVal = int.Parse(rangeNode["Min"].InnerText, NumberFormatInfo.InvariantInfo);
                    fieldVal = int.Parse(fieldValue, NumberFormatInfo.InvariantInfo);
                    result = (fieldVal >= minVal);
                    bSpcl = true;
                }
            }

            
            if (!bSpcl)
            {
                result = ValidateFixedRange(fieldValue, fieldRange);
            }

            return result;
        }

        public bool ValidateFixedRange(string fieldID, string fieldValue)
        {

            // Resolves the field's range document through GetFixedRange (cached, or built and then
            // cached) and delegates to the overload that takes the document.
            bool IsItemDpd;

            bool result = true;

            string fixedString;
            XmlDocument fieldRange;

            //Fetech the range document corresponding to the current field from the range cache
            GetFixedRange(fieldID, out fixedString, out IsItemDpd, out fieldRange);

            if (fieldRange == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                        "ValidateFixedRange", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }
            
            result = ValidateFixedRange(fieldValue, fieldRange);

            return result;

        }

        public bool ValidateFixedRange(string fieldValue, XmlDocument fieldRange)
        {
            // Works in one of two modes, chosen from the first RANGE. If that RANGE has both
            // OFFSET and LENGTH, each character of the value is checked by the RANGE whose window
            // covers its index. Otherwise the first RANGE checks the whole value by its type,
            // either "value" or "choice". A document with no RANGE raises FIXED_RANGE_NOT_FOUND,
            // and any other type raises TYPE_MISMATCH.
            bool result = true;

            XmlNodeList rangeNodes = fieldRange.DocumentElement.SelectNodes("RANGE");

            bool bIsFldDpnd = false;
            if (rangeNodes.Count > 0)
            {
                XmlNode rangeNode = rangeNodes[0];
                XmlNode offsetNode = rangeNode.SelectSingleNode("OFFSET");
                XmlNode lengthNode = rangeNode.SelectSingleNode("LENGTH");
                if ((offsetNode != null) && (lengthNode != null))
                {
                    bIsFldDpnd = true;
                }

                if (!bIsFldDpnd)
                {
                    // A RANGE with no child nodes leaves result as true, so any value passes.
                    if (rangeNode.ChildNodes.Count > 0)
                    {
                        if (rangeNode.Attributes["type"] == null)
                        {
                            CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.XML_REF, this.GetType().ToString(),
                                                "ValidateFixedRange", Environment.StackTrace.ToString(
                                                NumberFormatInfo.InvariantInfo));
                            throw exp;
                        }
                        if (rangeNode.Attributes["type"].Value.Equals("value"))
                        {
                            result = ValidateValueRange(rangeNode, fieldValue);
                        }
                        else if (rangeNode.Attributes["type"].Value.Equals("choice"))
                        {
                            result = ValidateChoiceRange(rangeNode, fieldValue);
                        }
                        else
                        {
                            CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.TYPE_MISMATCH, this.GetType().ToString(),
                                                "ValidateFixedRange", Environment.StackTrace.ToString(
                                                NumberFormatInfo.InvariantInfo));
                            throw exp;
                        }
                    }
                }
                else
                {
                    //The field value needs to be checked for each OFFSET and LENGTH combination
                    for (int fldVl = 0; fldVl < fieldValue.Length; fldVl++)
                    {
                        bool isValidValue = false;
                        for (int rngNd = 0; rngNd < rangeNodes.Count; rngNd++)
                        {
                            rangeNode = rangeNodes[rngNd];
                            int offset = Convert.ToInt32(rangeNode.SelectSingleNode("OFFSET").InnerText,
                                                        NumberFormatInfo.InvariantInfo);
                            int length = Convert.ToInt32(rangeNode.SelectSingleNode("LENGTH").InnerText,
                                                        NumberFormatInfo.InvariantInfo);

                            //The validation if and only if the offset value is in between this tag's offset and length
                            if (fldVl >= offset && fldVl < (offset + length))
                            {
                                isValidValue = true;
                                string fldSubVal = fieldValue.Substring(fldVl, 1);
                                //now we got the sub-field value
                                if (rangeNode.Attributes["type"] == null)
                                {
                                    CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.XML_REF, this.GetType().ToString(),
                                                        "ValidateFixedRange", Environment.StackTrace.ToString(
                                                        NumberFormatInfo.InvariantInfo));
                                    throw exp;
                                }

                                //Validate based on fixed range type("value" or "choice")
                                string fixedRngType=(rangeNode.Attributes["type"].Value);
                                if (fixedRngType.Equals("value"))
                                {
                                    result = ValidateValueRange(rangeNode, fldSubVal);
                                    // The break keeps only the first covering RANGE in document
                                    // order, so where windows overlap the earlier one decides.
                                    break;
                                }
                                else if (fixedRngType.Equals("choice"))
                                {
                                    string fldSubValue = fldSubVal;
                                    // ValidateChoiceRange looks up a child element by this name,
                                    // and digits and these punctuation characters cannot start an
                                    // XML element name. Such characters are therefore mapped
                                    // through the CP tag table to the tag name used in the range,
                                    // and an unmapped one raises RANGE_VAL_ERR. Letters are looked
                                    // up unchanged.
                                    if ((char.IsDigit(fldSubVal, 0))
                                        || (fldSubVal.Equals(" "))
                                        || (fldSubVal.Equals("'"))
                                        || (fldSubVal.Equals("\""))
                                        || (fldSubVal.Equals("?"))
                                        || (fldSubVal.Equals(":"))
                                        || (fldSubVal.Equals("-"))
                                        || (fldSubVal.Equals(","))
                                        || (fldSubVal.Equals("."))
                                        || (fldSubVal.Equals("/"))
                                        || (fldSubVal.Equals("("))
                                        || (fldSubVal.Equals(")"))
                                        || (fldSubVal.Equals("!"))
                                        || (fldSubVal.Equals("@"))
                                        || (fldSubVal.Equals("*"))
                                        || (fldSubVal.Equals("#")))
                                    {
                                        if (CCPTags.m_hsTagIDs[fldSubValue] != null)
                                        {
                                            fldSubValue = CCPTags.m_hsTagIDs[fldSubValue].ToString();
                                        }
                                        else
                                        {
                                            CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.RANGE_VAL_ERR, this.GetType().ToString(),
                                                                "ValidateFixedRange", Environment.StackTrace.ToString(
                                                                NumberFormatInfo.InvariantInfo));
                                            throw exp;
                                        }
                                    }
                                    result = ValidateChoiceRange(rangeNode, fldSubValue);
                                    break;
                                }
                                else
                                {
                                    CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.TYPE_MISMATCH, this.GetType().ToString(),
                                                                "ValidateFixedRange", Environment.StackTrace.ToString(
                                                                NumberFormatInfo.InvariantInfo));
                                    throw exp;
                                }
                            }
                        }

                        if (!isValidValue)
                        {
                            CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.INVALID_FIELD_OFFSET, this.GetType().ToString(),
                                                                "ValidateFixedRange", Environment.StackTrace.ToString(
                                                                NumberFormatInfo.InvariantInfo));
                            throw exp;
                        }
                        //if validation fails for once, then break
                        if (result == false)
                        {
                            // Stops at the first character that fails, so result then reports that
                            // failure.
                            break;
                        }
                    }
                }
            }
            else
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.FIXED_RANGE_NOT_FOUND, this.GetType().ToString(),
                                                                "ValidateFixedRange", Environment.StackTrace.ToString(
                                                                NumberFormatInfo.InvariantInfo));
                throw exp;
            }
            return result;
        }

        //Validate each field against the corresponding fixed range
        public void ValidateFixedRange(XmlNodeList flds, XmlDocument fieldRange, ref bool autoCorrect, ref ArrayList outOfRangeFlds)
        {
            // A batch form that collects invalid field nodes into outOfRangeFlds instead of
            // returning a result. A plain "value" range is delegated to the batch
            // ValidateValueRange. For a plain "choice" range nothing is added here. Offset ranges
            // check each field's characters as the single-value overload does. autoCorrect is only
            // read, never changed.
            XmlNodeList rangeNodes = fieldRange.DocumentElement.SelectNodes("RANGE");
            bool IsFldDpnd = false;
            
            if (rangeNodes.Count > 0)
            {
                XmlNode rangeNode = rangeNodes[0];
                XmlNode offsetNode = rangeNode.SelectSingleNode("OFFSET");
                XmlNode lengthNode = rangeNode.SelectSingleNode("LENGTH");
                if ((offsetNode != null) && (lengthNode != null))
                {
                    IsFldDpnd = true;
                }

                if (!IsFldDpnd)
                {
                    if (rangeNode.ChildNodes.Count > 0)
                    {
                        if (rangeNode.Attributes["type"] == null
                            || (!rangeNode.Attributes["type"].Value.Equals("value") && !rangeNode.Attributes["type"].Value.Equals("choice")))
                        {
                            CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.XML_REF, this.GetType().ToString(),
                                                "ValidateFixedRange", Environment.StackTrace.ToString(
                                                NumberFormatInfo.InvariantInfo));
                            throw exp;
                        }
                        if (rangeNode.Attributes["type"].Value.Equals("value"))
                        {
                            ValidateValueRange(rangeNode, flds, ref autoCorrect, ref outOfRangeFlds);
                            return;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < flds.Count; i++)
                    {
                        // Takes a snapshot of the list size, so the character loop can tell that
                        // this field has just been added and stop checking its remaining
                        // characters. Each field is thus added at most once.
                        int numFldOutOfRange = outOfRangeFlds.Count;
                        string trueFldValue = flds[i].InnerText;

                        //The field value locally has been extracted and each sub-field value
                        //is being checked against their corresponding permissible ranges(choice type)
                        for (int k = 0; k < trueFldValue.Length; k++)
                        {
                            bool isValidValue = false;
                            for (int rngNd = 0; rngNd < rangeNodes.Count; rngNd++)
                            {
                                rangeNode = rangeNodes[rngNd];
                                int offset = Convert.ToInt32(rangeNode.SelectSingleNode("OFFSET").InnerText,
                                                            NumberFormatInfo.InvariantInfo);
                                int length = Convert.ToInt32(rangeNode.SelectSingleNode("LENGTH").InnerText,
                                                            NumberFormatInfo.InvariantInfo);

                                //The validation if and only if the offset value is in between this tag's offset and length
                                if (k >= offset && k < (offset + length))
                                {
                                    isValidValue = true;
                                    string fldSubVal = trueFldValue.Substring(k, 1);
                                    //now we got the sub-field value
                                    if (rangeNode.Attributes["type"] == null)
                                    {
                                        CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.XML_REF, this.GetType().ToString(),
                                                            "ValidateFixedRange", Environment.StackTrace.ToString(
                                                            NumberFormatInfo.InvariantInfo));
                                        throw exp;
                                    }
                                    string fixedRngType=(rangeNode.Attributes["type"].Value);
                                    if (fixedRngType.Equals("value"))
                                    {
                                        if (ValidateValueRange(rangeNode, fldSubVal) == false)
                                        {
                                            outOfRangeFlds.Add(flds[i]);
                                        }
                                        break;
                                    }
                                    else if (fixedRngType.Equals("choice"))
                                    {
                                        string fldSubValue = fldSubVal;
                                        if ((char.IsDigit(fldSubVal, 0))
                                            || (fldSubVal.Equals(" "))
                                            || (fldSubVal.Equals("'"))
                                            || (fldSubVal.Equals("\""))
                                            || (fldSubVal.Equals("?"))
                                            || (fldSubVal.Equals(":"))
                                            || (fldSubVal.Equals("-"))
                                            || (fldSubVal.Equals(","))
                                            || (fldSubVal.Equals("."))
                                            || (fldSubVal.Equals("/"))
                                            || (fldSubVal.Equals("("))
                                            || (fldSubVal.Equals(")"))
                                            || (fldSubVal.Equals("!"))
                                            || (fldSubVal.Equals("@"))
                                            || (fldSubVal.Equals("*"))
                                            || (fldSubVal.Equals("#")))
                                        {
                                            if (CCPTags.m_hsTagIDs[fldSubValue] != null)
                                            {
                                                fldSubValue = CCPTags.m_hsTagIDs[fldSubValue].ToString();
                                            }
                                            else
                                            {
                                                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.RANGE_VAL_ERR, this.GetType().ToString(),
                                                                    "ValidateFixedRange", Environment.StackTrace.ToString(
                                                                    NumberFormatInfo.InvariantInfo));
                                                throw exp;
                                            }
                                        }

                                        if (ValidateChoiceRange(rangeNode, fldSubValue))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            outOfRangeFlds.Add(flds[i]);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.TYPE_MISMATCH, this.GetType().ToString(),
                                                            "ValidateFixedRange", Environment.StackTrace.ToString(
                                                            NumberFormatInfo.InvariantInfo));
                                        throw exp;
                                    }
                                }
                            }

                            if (!isValidValue)
                            {
                                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.INVALID_FIELD_OFFSET, this.GetType().ToString(),
                                                                    "ValidateFixedRange", Environment.StackTrace.ToString(
                                                                    NumberFormatInfo.InvariantInfo));
                                throw exp;
                            }
                            //if validation fails for once, then break as the field invalidation count has been updated
                            if (numFldOutOfRange != outOfRangeFlds.Count)
                            {
                                break;
                            }
                        }
                        //Without auto correction stop at the first invalid field
                        if (!autoCorrect && outOfRangeFlds.Count > 0)
                        {
                            return;
                        }
                    }
                    return;
                }
            }
            else
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.FIXED_RANGE_NOT_FOUND, this.GetType().ToString(),
                                                                    "ValidateFixedRange", Environment.StackTrace.ToString(
                                                                    NumberFormatInfo.InvariantInfo));
                throw exp;
            }
        }
        #endregion

        /// <summary>
        /// A value is valid when rangeNode has a child element with exactly that name. For example,
        /// "HIGH" passes when &lt;HIGH/&gt; is a child. The comparison is case-sensitive.
        /// </summary>
        private static bool ValidateChoiceRange(XmlNode rangeNode, string fieldValue)
        {
            //if the tag specified by the fieldvalue is not found in the fixed range list
            //then invalid status will be returned
            bool result = false;
            
            if (rangeNode[fieldValue] != null)
            {
                result = true;
            }

            return result;
        }

        public bool ValidateValueRange(XmlNode rangeNode, string fieldValue)
        {
            // An empty field ID makes ValidateSpecialFlds match no special field, so no hex
            // conversion is applied to the value.
            return ValidateValueRange(rangeNode, String.Empty, fieldValue);
        }

        public bool ValidateValueRange(XmlNode rangeNode, string fieldID, string fieldValue)
        {
            ArrayList rangeList = null;
            return this.ValidateValueRange_Handle(ref rangeNode, fieldID, fieldValue, ValidateHandleType.All, ref rangeList);
        }

        public bool ValidateValueRange(XmlNode rangeNode, XmlNodeList flds, ref bool autoCorrect, ref ArrayList outofRangeFlds)
        {
            // Builds the sub-range list once in Initial mode, then checks each field's inner text
            // in Validate mode, using the element name as field ID so the special hex fields are
            // converted. The while loop runs once. The return value is the result for the last
            // field checked, or false when flds is empty. Without autoCorrect, the scan stops as
            // soon as the list holds any entry.
            bool isValid = false;
            bool loopFinished = false;

            while (loopFinished == false)
            {
                ArrayList rangeList = null;
                if (this.ValidateValueRange_Handle(ref rangeNode, String.Empty, String.Empty, ValidateHandleType.Initial, ref rangeList) == true)
                {

                    for (int count = 0; count < flds.Count; count++)
                    {
                        isValid = this.ValidateValueRange_Handle(ref rangeNode, flds[count].Name, flds[count].InnerText, ValidateHandleType.Validate, ref rangeList);
                        if (isValid == false)
                        {
                            outofRangeFlds.Add(flds[count]);
                        }
                        //Without auto correction stop at the first invalid field
                        if ((autoCorrect == false) && (outofRangeFlds.Count > 0))
                        {
                            break;
                        }
                    }

                    loopFinished = true;

                }
                //error condition
                else
                {
                    break;
                }

            }

            return isValid;
        }

        /// <summary>
        /// Initial only builds rangeList. Validate checks one value against a rangeList built
        /// earlier. All does both steps in a single call.
        /// </summary>
        private enum ValidateHandleType
        {
            Initial, Validate, All
        }

        private bool ValidateValueRange_Handle(ref XmlNode rangeNode, string fieldID, string fieldValue, ValidateHandleType handleType, ref ArrayList rangeList)
        {
            // A value passes when it lies inside some [Min, Max] and sits a whole number of steps
            // above that Min, within a 1e-7 tolerance. For example, with Min 0, Max 10 and
            // StepSize 2.5, the value 7.5 gives 7.5/2.5 = 3 and passes, 8 gives 3.2 and fails, and
            // 12 is out of bounds. The while loop runs once, and each break is an early exit.
            bool isValid = false;
            bool bExitLoop = false;

            while (bExitLoop == false)
            {
                bExitLoop = true;

                if ((handleType == ValidateHandleType.Initial) || (handleType == ValidateHandleType.All))
                {
                    rangeList = new ArrayList();

                    XmlNodeList subRangeNodes;
                    //put all ranges in a list
                    try
                    {
                        // The //SUB_RANGE path searches the whole document that owns rangeNode,
                        // not only its children. For a document built by GetFixedRange, that
                        // document holds only this field's RANGE elements.
                        subRangeNodes = rangeNode.SelectNodes("//SUB_RANGE");

                        foreach (XmlNode subRangeNode in subRangeNodes)
                        {
                            RangeValidation rangeValidation = new RangeValidation(subRangeNode["Min"].InnerText, subRangeNode["Max"].InnerText, subRangeNode["StepSize"].InnerText);
                            rangeList.Add(rangeValidation);
                        }

                        // When there are no SUB_RANGE elements, the Min, Max and StepSize children
                        // of rangeNode itself form the only range.
                        if (subRangeNodes.Count < 1)
                        {
                            RangeValidation rangeValidation = new RangeValidation(rangeNode["Min"].InnerText, rangeNode["Max"].InnerText, rangeNode["StepSize"].InnerText);
                            rangeList.Add(rangeValidation);
                        }

                    }
                    catch (Exception)
                    {
                        // A missing Min, Max or StepSize child, or text that is not numeric, ends
                        // up here and is reported as XML_REF.
                        CCustomException cfsExp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.XML_REF, this.GetType().ToString(),
                                                                    "ValidateValueRange", Environment.StackTrace.ToString(
                                                                    NumberFormatInfo.InvariantInfo));
                        throw cfsExp;
                    }

                    isValid = true;

                    if (handleType == ValidateHandleType.Initial)
                    {
                        break;
                    }
                }

                if ((handleType == ValidateHandleType.Validate) || (handleType == ValidateHandleType.All))
                {
                    // An empty value returns the current isValid: true in All mode, since building
                    // the list set it, and false in Validate mode.
                    if (fieldValue.Length == 0)
                    {
                        break;
                    }

                    bool handled;
                    isValid = ValidateSpecialFlds(fieldID, ref fieldValue, out handled);
                    if (handled == false)
                    {
                        // Parsed with the invariant culture. Text that is not numeric throws a
                        // FormatException, which this method does not catch.
                        double trueFldValue = Convert.ToDouble(fieldValue, NumberFormatInfo.InvariantInfo);

                        bool rangeValid = false;
                        double remainder = 0;
                        foreach (RangeValidation rangeValidation in rangeList)
                        {
                            rangeValid = ((trueFldValue >= rangeValidation.Min) && (trueFldValue <= rangeValidation.Max));
                            if (rangeValid)
                            {
                                // The quotient counts steps from Min. Rounding it and comparing
                                // tells whether the value lands on a step. The tolerance absorbs
                                // floating-point error, as in 0.3/0.1, which does not give exactly
                                // 3.
                                remainder = (trueFldValue - rangeValidation.Min) / rangeValidation.StepSize;

                                if ((rangeValid = ((Math.Round(remainder)) == remainder)) == false)
                                {
                                    rangeValid = (Math.Abs(Math.Round(remainder) - remainder) < 0.0000001);
                                }
                            }

                            if (rangeValid)
                            {
                                break;
                            }
                        }

                        isValid = rangeValid;
                    }
                }
            }

            return isValid;
        }

        public static bool ValidateSpecialFlds(string fieldID, ref string fieldValue, out bool handled)
        {
            // For the listed fields, fieldValue is rewritten with HexStringtoDecString before the
            // numeric range check parses it. For all other fields it is left unchanged. handled
            // and the return value are false in every case, so the caller always goes on to the
            // numeric check.
            handled = false;
            bool isValid = false;
            switch (fieldID)
            {
                case "TIIUCLELL_CALLID":
                case "TRKR_ISWWINADJ":
                case "TRKS_HMINDID":
                case "SHADOW_HMINDID":
                case "TRKS_DEFRCMADDR":
                case "TRKP_DEFTGIDNUM":
                case "TRKSZE_RSSIPATHR":
                case "TRKSZE_RSSIAGTHR":
                case "TRKSZE_RSSIGVTHR":
                case "TRKSZE_RSSIVETHR":
                case "TRKSZE_FLTTHRCONST1":
                case "TRKSZE_FLTTHRCONST2":
                case "TRKSZE_FLTTHRCONST3":
                case "TRKPAGTGFLELL_TGIDNUM":
                case "TRKPAGTGFLELH_AGIDNUM":
                    handled = false;
                    fieldValue = CDataConvert.HexStringtoDecString(fieldValue);
                    isValid = false;
                    break;
                default:
                    handled = false;
                    isValid = false;
                    break;
                    
            }
            return isValid;
        }
        #endregion

        #region Availability Validation

        public bool ValidateAvail(string tagName, out ArrayList typeAttrib)
        {
            // Wraps the single-string overload and puts the type attribute into a list. An empty
            // or null type gives an empty list.
            typeAttrib = new ArrayList();

            string type;
            bool returnVal = ValidateAvail(tagName, out type);

            if (!String.IsNullOrEmpty(type))
            {
                typeAttrib.Add(type);
            }

            return returnVal;
        }

        public bool ValidateAvail(string tagName, out string typeAttrib)
        {

            bool IsAvailable = false;
            typeAttrib = "";

            if (!availValueCache.GetValue(tagName, out IsAvailable, out typeAttrib))
            {
                //We can trust the list will have atleast content -- before calling this function the calling site have done the availibility check for the parent
                XmlNodeList parentFld = this.availCache.GetNodeList(tagName);

                // An empty list means the tag has no node under the availability root. This raises
                // AVAIL_XML_NODE_NOT_FOUND before any VALID children are examined.
                if (parentFld.Count == 0)
                {
                    CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.AVAIL_XML_NODE_NOT_FOUND, this.GetType().ToString(),
                                            "ValidateAvail", Environment.StackTrace.ToString(
                                            NumberFormatInfo.InvariantInfo));
                    throw exp;
                }

                XmlNodeList validParams = this.availCache.GetNodeList(tagName + "/VALID");
                IsAvailable = false;

                for (int i = 0; i < validParams.Count; i++)
                {
                    if (IsMatchedRangeOrValidTag(validParams[i], CFSAppHandler.CheckType.AVAIL))
                    {                        

                        IsAvailable = true;

                        if (validParams[i].Attributes["type"] != null)
                        {
                            typeAttrib = validParams[i].Attributes["type"].Value;
                        }
                        else if (validParams[i].ParentNode.Attributes["type"] != null)
                        {
                            typeAttrib = validParams[i].ParentNode.Attributes["type"].Value;
                        }
                        else
                        {
                            typeAttrib = "";
                        }


                        //DPD node check starts here
                        XmlNodeList dpdNdNds = validParams[i].SelectNodes("DPDNTFLD");

                        // With no DPDNTFLD children, or an empty feature-settings document, the
                        // device match alone makes the tag available.
                        if ((dpdNdNds.Count <= 0) || deviceInfo.FeatSettings.OuterXml.Length == 0)
                        {
                            break;
                        }

                        IsAvailable = false;

                        XmlDocument featSettings = deviceInfo.FeatSettings;
                        //Case of 1 DPDNTFLD in the DPDNT node
                        if (dpdNdNds.Count == 1)
                        {
                            // With one dependency, the tag is available only when the
                            // feature-settings element named by FieldID has the exact text "1".
                            // Any other text, such as "0" or "", makes it unavailable.
                            if (!featSettings.DocumentElement[dpdNdNds[0].Attributes["FieldID"].Value].InnerText.Equals("1"))
                            {
                                break;
                            }
                            else
                            {
                                IsAvailable = true;
                                break;
                            }
                        }
                        else
                        {

                            if (validParams[i]["RELATION"] == null)
                            {
                                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.RELATION_TAG_NOT_FOUND, this.GetType().ToString(),
                                                        "ValidateAvail", Environment.StackTrace.ToString(
                                                        NumberFormatInfo.InvariantInfo));
                                throw exp;
                            }
                            string relation = validParams[i]["RELATION"].InnerText;

                            // With several dependencies, AND fails at the first "0" and succeeds
                            // only when the last one is reached, so 1,1,0 gives unavailable and
                            // 1,1,1 gives available. OR succeeds at the first "1", so 0,1,0 gives
                            // available. Under AND any text other than "0" counts as met. A
                            // RELATION other than AND or OR leaves the tag unavailable.
                            for (int j = 0; j < dpdNdNds.Count; j++)
                            {
                                string dpdFieldID = dpdNdNds[j].Attributes["FieldID"].Value;

                                if (relation.Equals("AND") && featSettings.DocumentElement[dpdFieldID].InnerText.Equals("0"))
                                {
                                    break;
                                }
                                else if (relation.Equals("OR") && featSettings.DocumentElement[dpdFieldID].InnerText.Equals("1"))
                                {
                                    IsAvailable = true;
                                    break;
                                }
                                else if (relation.Equals("AND") && j == dpdNdNds.Count - 1)
                                {
                                    IsAvailable = true;
                                }

                            }
                            break;
                        }
                        //DPD node check ends here
                    }
                }


                // The verdict is stored even when it is false, and later calls return it. Of the
                // methods here, only CleanCache empties availValueCache.
                availValueCache.AddValue(tagName, IsAvailable, typeAttrib);

            }

            return IsAvailable;
        }



        public ArrayList GetFeatureFlds()
        {
            // Lists the names of availability nodes that have FeatEnble="true" and whose tag
            // appears in the pack/unpack document at least once with a CPVER attribute that
            // CompareCPVersion accepts for the device. Each matching availability node adds its
            // name once.
            string cpVerStr;
            deviceInfo.GetCPVer(out cpVerStr);
            // Only the first four characters of the CP version are compared. The version must have
            // at least four characters, or Substring throws.
            cpVerStr = cpVerStr.Substring(0, 4);

            ArrayList featTags = new ArrayList();

            string featXPath = CXMLProcess.GetXPathAttrMatch("FeatEnble", "true");
            XmlNodeList allMchTags = availXmlRoot.SelectNodes(featXPath);

            for (int i = 0; i < allMchTags.Count; i++)
            {
                XmlNodeList packUnPackTags = packunpackXml.DocumentElement.SelectNodes("//" + allMchTags[i].Name);
                for (int j = 0; j < packUnPackTags.Count; j++)
                {
                    string nodeCPVersion = packUnPackTags[j].Attributes["CPVER"].Value;

                    if (CXMLProcess.CompareCPVersion(nodeCPVersion, cpVerStr))
                    {
                        featTags.Add(allMchTags[i].Name);
                        break;
                    }
                }
            }

            return featTags;
        }

        public bool ValidateAvailVers(string tagName, string cpVer)
        {
            // Checks availability for a CP version the caller supplies instead of the device's
            // own. True when any VALID child matches. It skips the DPDNTFLD checks and the type
            // attribute, and neither reads nor writes availValueCache. An empty cpVer falls back
            // to the device version inside the matcher.
            bool IsAvailable = false;

            //We can trust the list will have atleast content -- before calling this function the calling site have done the availibility check for the parent
            XmlNodeList parentFld = this.availCache.GetNodeList(tagName);

            if (parentFld.Count == 0)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.AVAIL_XML_NODE_NOT_FOUND, this.GetType().ToString(),
                                        "ValidateAvail", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            XmlNodeList validParams = this.availCache.GetNodeList(tagName + "/VALID");
            IsAvailable = false;

            for (int i = 0; i < validParams.Count; i++)
            {
                if (IsMatchedRangeOrValidTag(validParams[i], CFSAppHandler.CheckType.AVAIL, cpVer))
                {

                    IsAvailable = true;
                    break;
                }
            }

            return IsAvailable;
        }

        public bool ValidateFldAvail(string tagName)
        {
            // Works in two stages. First, the field's own VALID children are checked for CPVER
            // only; a VALID without CPVER passes, because an empty list counts as valid. If one
            // passes, the full ValidateAvail result for the pack/unpack block that contains the
            // field decides. Region, model and the other conditions on the field itself are not
            // evaluated here.
            string cpVerStr;
            deviceInfo.GetCPVer(out cpVerStr);
            cpVerStr = cpVerStr.Substring(0, 4);


            //We can trust the list will have atleast content -- before calling this function the calling site have done the availibility check for the parent
            XmlNodeList parentFld = this.availCache.GetNodeList(tagName);

            if (parentFld.Count == 0)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.AVAIL_XML_NODE_NOT_FOUND, this.GetType().ToString(),
                                        "ValidateAvail", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }
            string type;

            XmlNodeList validParams = this.availCache.GetNodeList(tagName + "/VALID");
            bool IsAvailable = false;

            for (int i = 0; i < validParams.Count; i++)
            {
                XmlNodeList cmmunTags = validParams[i].SelectNodes("CPVER");
                if (ValidateRgnMdlCPVer(cmmunTags, cpVerStr, true))
                {
                    IsAvailable = true;
                    break;
                }
            }

            if (IsAvailable)
            {
                string blockID = GetBlockID(tagName);

                IsAvailable = ValidateAvail(blockID, out type);

            }

            return IsAvailable;
        }

        public void ValidateAvail(string tagName, string type, out bool avail)
        {
            type.ToString();
            avail = false;

            // The tag must exist directly under the availability root, or RELATION_TAG_NOT_FOUND
            // is raised. After that, the cached or computed verdict from ValidateAvail is returned
            // and its type attribute is discarded.
            XmlNodeList parentFldList = availXmlRoot.SelectNodes(tagName);

            if (parentFldList.Count < 1)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.RELATION_TAG_NOT_FOUND, this.GetType().ToString(),
                                        "ValidateAvail", Environment.StackTrace.ToString(
                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            string typeAttrib;

            avail = ValidateAvail(tagName, out typeAttrib);
        }

        private static bool ValidateRgnMdlCPVer(XmlNodeList validParams, string deviceParam, bool cpValidation)
        {

            // An empty list means there is no constraint, so it counts as valid.
            if (validParams.Count == 0)
            {
                return true;
            }

            bool validityStatus = false;
            // Any single entry is enough. Without cpValidation, an entry passes if its text is
            // "All" or equals deviceParam exactly, so the entries "R1" and "All" pass region "R2"
            // through "All". With cpValidation, CompareCPVersion decides for each entry.
            for (int i = 0; i < validParams.Count; i++)
            {
                if (!cpValidation)
                {
                    if (!validParams[i].InnerText.Equals("All") && !validParams[i].InnerText.Equals(deviceParam))
                    {
                        continue;
                    }
                    validityStatus = true;
                    break;
                }
                else
                {
                    if (CXMLProcess.CompareCPVersion(validParams[i].InnerText, deviceParam))
                    {
                        validityStatus = true;
                        break;
                    }
                }
            }
            return validityStatus;
        }

        #endregion

        #region Range Helpers

        public void GetFixedRange(string tagName, out string fixedString, out bool itemDpd, out XmlDocument rangeDoc)
        {
            // Builds a document whose root element is named after the field and holds deep copies
            // of the RANGE elements from every RANGE_DEFAULT that fits the device. The loop does
            // not stop at the first match, so several matches all contribute. Failing to match any
            // raises RANGE_NODE_NOT_FOUND.
            fixedString = String.Empty;
            itemDpd = false;

            XmlDocument rangeDocTemp;

            bool IsFoundInCache = false;

            IsFoundInCache = fixedRangeCache.FindInCache(tagName, out fixedString, out rangeDocTemp, out itemDpd);

            if (IsFoundInCache)
            {
                // XmlDocument.Clone is a deep copy, so the caller gets a private document and its
                // edits never reach the cached one.
                rangeDoc = (XmlDocument)rangeDocTemp.Clone();
                return;
            }

            rangeDoc = new XmlDocument();
            if (rangeDoc == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                                                    "GetFixedRange", Environment.StackTrace.ToString(
                                                                    NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            // The root is named after tagName with no namespace, so tagName must be a valid XML
            // element name.
            XmlNode rootNode = rangeDoc.CreateNode(ELEMENT, tagName, String.Empty);
            if (rootNode == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                                                    "GetFixedRange", Environment.StackTrace.ToString(
                                                                    NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            rangeDoc.AppendChild(rootNode);

            XmlNode node = null;

            // nodeCache stores null for a tag that is absent from the range root, and that null is
            // reported as AVAIL_XML_NODE_NOT_FOUND.
            nodeCache.GetNode(tagName, out node);

            if (node == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.AVAIL_XML_NODE_NOT_FOUND, this.GetType().ToString(),
                                                                    "GetFixedRange", Environment.StackTrace.ToString(
                                                                    NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            XmlNodeList flds = node.SelectNodes("RANGE_DEFAULT");

            bool IsFoundRange = false;

            for (int i = 0; i < flds.Count; i++)
            {
                XmlNode node1 = flds[i];

                if (IsMatchedRangeOrValidTag(node1, CFSAppHandler.CheckType.RANGE_DEFAULT))
                {
                    IsFoundRange = true;

                    XmlNodeList childNodes = node1.SelectNodes("RANGE");

                    if (childNodes.Count >= 1)
                    {
                        XmlNode attr = childNodes[0];

                        // The fixed and item-dependency values come from the first RANGE of each
                        // matching block. A later matching block overwrites the fixed string,
                        // while itemDpd, once set to true, stays true.
                        if (attr.Attributes["fixed"] != null)
                        {
                            fixedString = attr.Attributes["fixed"].Value;
                        }

                        // fixed="false" requires a dpdncy attribute, otherwise XML_REF is raised.
                        // Only the value "item" sets itemDpd.
                        if (fixedString.Equals("false"))
                        {
                            if (attr.Attributes["dpdncy"] == null)
                            {
                                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.XML_REF, this.GetType().ToString(),
                                                                                    "GetFixedRange", Environment.StackTrace.ToString(
                                                                                    NumberFormatInfo.InvariantInfo));
                                throw exp;
                            }
                            else if (attr.Attributes["dpdncy"].Value.Equals("item"))
                            {
                                itemDpd = true;
                            }
                        }
                    }

                    for (int j = 0; j < childNodes.Count; j++)
                    {
                        XmlNode rangeNode = childNodes[j];

                        XmlNode childNode = rangeDoc.ImportNode(rangeNode, true);

                        if (childNode == null)
                        {
                            CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                                                                    "GetFixedRange", Environment.StackTrace.ToString(
                                                                                    NumberFormatInfo.InvariantInfo));
                            throw exp;
                        }

                        rootNode.AppendChild(childNode);
                    }
                }
            }

            if (!IsFoundRange)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.RANGE_NODE_NOT_FOUND, this.GetType().ToString(),
                                                                        "GetFixedRange", Environment.StackTrace.ToString(
                                                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            // The cache receives its own clone, separate from the document handed back, so neither
            // side can change the other.
            XmlDocument rangeDocTemp1 = (XmlDocument)rangeDoc.Clone();
            fixedRangeCache.SetInCache(tagName, fixedString, rangeDocTemp1, itemDpd);

        }

        public void GetFixedRange(string tagName, out string type, out string fixedString, out XmlDocument rangeDoc)
        {
            // An uncached variant. It reads the field node directly from the range root, stops at
            // the first RANGE_DEFAULT that fits the device, and also reports the type attribute of
            // its first RANGE. A CCustomException propagates unchanged, while any other exception
            // is passed to CCustomExceptionHandler.HandleE.
            fixedString = String.Empty;
            type = string.Empty;
            rangeDoc = new XmlDocument();

            try
            {
                if (rangeDoc == null)
                {
                    CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                                                        "GetFixedRange", Environment.StackTrace.ToString(
                                                                        NumberFormatInfo.InvariantInfo));
                    throw exp;
                }

                XmlNode rootNode = rangeDoc.CreateNode(ELEMENT, tagName, String.Empty);
                if (rootNode == null)
                {
                    CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.NULL_REF, this.GetType().ToString(),
                                                                        "GetFixedRange", Environment.StackTrace.ToString(
                                                                        NumberFormatInfo.InvariantInfo));
                    throw exp;
                }

                rangeDoc.AppendChild(rootNode);

                XmlNode node = rangeXmlRoot.SelectSingleNode(tagName);

                if (node == null)
                {
                    CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.AVAIL_XML_NODE_NOT_FOUND, this.GetType().ToString(),
                                                                        "GetFixedRange", Environment.StackTrace.ToString(
                                                                        NumberFormatInfo.InvariantInfo));
                    throw exp;
                }

                XmlNodeList flds = node.SelectNodes("RANGE_DEFAULT");

                bool IsFoundRange = false;

                for (int i = 0; i < flds.Count; i++)
                {
                    XmlNode node1 = flds[i];

                    if (IsMatchedRangeOrValidTag(node1, CFSAppHandler.CheckType.RANGE_DEFAULT))
                    {
                        IsFoundRange = true;

                        XmlNodeList childNodes = node1.SelectNodes("RANGE");

                        if (childNodes.Count >= 1)
                        {
                            XmlNode attr = childNodes[0];

                            if (attr.Attributes["fixed"] != null)
                            {
                                fixedString = attr.Attributes["fixed"].Value;
                            }
                            if (attr.Attributes["type"] != null)
                            {
                                type = attr.Attributes["type"].Value;
                            }
                        }

                        for (int j = 0; j < childNodes.Count; j++)
                        {
                            XmlNode rangeNode = childNodes[j];

                            XmlNode childNode = rangeDoc.ImportNode(rangeNode, true);

                            if (childNode == null)
                            {
                                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.AVAIL_XML_NODE_NOT_FOUND, this.GetType().ToString(),
                                                                                    "GetFixedRange", Environment.StackTrace.ToString(
                                                                                    NumberFormatInfo.InvariantInfo));
                                throw exp;
                            }

                            rootNode.AppendChild(childNode);
                        }
                        break;
                    }
                }

                if (!IsFoundRange)
                {
                    CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.RANGE_NODE_NOT_FOUND, this.GetType().ToString(),
                                                                        "GetFixedRange", Environment.StackTrace.ToString(
                                                                        NumberFormatInfo.InvariantInfo));
                    throw exp;
                }
            }
            catch (CCustomException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                CCustomExceptionHandler.HandleE(exp);
            }
        }

        #endregion

        #region LTV Help Functions

        /* Function to get image names.
         */
        public void GetImageName(string pictureID,ref string imageInResource,ref string imageInFile)
        {
            // Finds the pictureID element under the range root and uses the first IMAGE_INFO that
            // fits the device. It returns the IMAGE text as the resource name and its FILENAME
            // attribute as the file name, which stays empty when the attribute is absent. No
            // matching block raises IMAGE_NODE_NOT_FOUND, and a matching block without IMAGE
            // raises XML_REF.
            imageInResource = string.Empty;
            imageInFile = string.Empty;

            bool IsFoundImage = false;

            XmlNode imageNode = rangeXmlRoot.SelectSingleNode(pictureID);
            if (imageNode == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.AVAIL_XML_NODE_NOT_FOUND, this.GetType().ToString(),
                                                                        "GetImageName", Environment.StackTrace.ToString(
                                                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            XmlNodeList imageInfo = imageNode.SelectNodes("IMAGE_INFO");
            for (int i = 0; i < imageInfo.Count; i++)
            {
                XmlNode node1 = imageInfo[i];

                if (IsMatchedRangeOrValidTag(node1, CFSAppHandler.CheckType.RANGE_DEFAULT))
                {
                    XmlNode tempName = node1.SelectSingleNode("IMAGE");

                    if (tempName == null)
                    {
                        CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.XML_REF, this.GetType().ToString(),
                                                                                "GetImageName", Environment.StackTrace.ToString(
                                                                                NumberFormatInfo.InvariantInfo));
                        throw exp;
                    }
                    IsFoundImage = true;
                    imageInResource = tempName.InnerText;
                    if (tempName.Attributes["FILENAME"] != null)
                    {
                        imageInFile = tempName.Attributes["FILENAME"].Value;
                    }
                    break;
                }
            }

            if (!IsFoundImage)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.IMAGE_NODE_NOT_FOUND, this.GetType().ToString(),
                                                                        "GetImageName", Environment.StackTrace.ToString(
                                                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }
        }
        /* Function to get culture names.
         */
        public void GetCultureNames(ref string cultureInfo)
        {
            // Returns the outer XML of the RANGE under the first child of LANGPACKID_INFO_
            // followed by the region, with no device-condition matching. The model and CP version
            // are read but do not change the result. The CP version must still have at least four
            // characters.
            cultureInfo = String.Empty;

            string model;
            deviceInfo.GetModel(out model);

            string Region;
            deviceInfo.GetRegion(out Region);

            string cpVerStr;
            deviceInfo.GetCPVer(out cpVerStr);
            cpVerStr = cpVerStr.Substring(0, 4);


            XmlNode cultureInfoNode = rangeXmlRoot.SelectSingleNode("LANGPACKID_INFO_" + Region);

            if (cultureInfoNode == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.AVAIL_XML_NODE_NOT_FOUND, this.GetType().ToString(),
                                                                        "GetCultureNames", Environment.StackTrace.ToString(
                                                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            XmlNode node = cultureInfoNode.ChildNodes[0].SelectSingleNode("RANGE");

            cultureInfo = node.OuterXml.ToString();

        }
        /* Function to get the language pack CP version.
         */
        public void GetLangPackCPVer(ref string cpVer)
        {
            // Reads the CPVER under the first child of the region's language-pack node and keeps
            // its first two characters, so "1234" becomes "12".
            cpVer = String.Empty;

            string model;
            deviceInfo.GetModel(out model);

            string Region;
            deviceInfo.GetRegion(out Region);

            string cpVerStr;
            deviceInfo.GetCPVer(out cpVerStr);
            cpVerStr = cpVerStr.Substring(0, 4);

            XmlNode cultureInfoNode = rangeXmlRoot.SelectSingleNode("LANGPACKID_INFO_" + Region);

            if (cultureInfoNode == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.AVAIL_XML_NODE_NOT_FOUND, this.GetType().ToString(),
                                                                        "GetLangPackCPVer", Environment.StackTrace.ToString(
                                                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            XmlNode node1 = cultureInfoNode.ChildNodes[0].SelectSingleNode("CPVER");

            cpVer = node1.InnerXml.ToString();
            cpVer = cpVer.Substring(0, 2);

        }

        #endregion

        #region Defaults

        private void GetDefaultValue(string fieldID, out string fieldDefault, out ArrayList attributes)
        {
            // On the first call for a field, the first RANGE_DEFAULT that fits the device is used.
            // For a value or offset range the default is the DEFAULT text, and its attributes are
            // returned. For a choice range the default is the name of the single child marked
            // Default="true". The chosen node is tagged with rangetype and stored, and later calls
            // rebuild the answer from that tag.
            fieldDefault = String.Empty;
            attributes = new ArrayList();

            try
            {
                XmlNode defaultNode = null;

                attributes.Clear();

                if (!defaultCache.Contains(fieldID))
                {
                    bool IsFoundRange = false;

                    XmlNode node = rangeXmlRoot.SelectSingleNode(fieldID);

                    if (node == null)
                    {
                        CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.AVAIL_XML_NODE_NOT_FOUND, this.GetType().ToString(),
                                                                        "GetDefaultValue", Environment.StackTrace.ToString(
                                                                        NumberFormatInfo.InvariantInfo));
                        throw exp;
                    }

                    XmlNodeList flds = node.SelectNodes("RANGE_DEFAULT");

                    for (int i = 0; i < flds.Count; i++)
                    {

                        XmlNode node1 = flds[i];

                        if (IsMatchedRangeOrValidTag(node1, CFSAppHandler.CheckType.RANGE_DEFAULT))
                        {
                            XmlNode range = node1.SelectSingleNode("RANGE");
                            if (range == null || (range.Attributes["type"] == null))
                            {
                                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.XML_REF, this.GetType().ToString(),
                                                                                    "GetDefaultValue", Environment.StackTrace.ToString(
                                                                                    NumberFormatInfo.InvariantInfo));
                                throw exp;
                            }

                            // A RANGE with both OFFSET and LENGTH children takes the DEFAULT-text
                            // path, whatever its type attribute says.
                            if ((range["OFFSET"] != null && range["LENGTH"] != null) || range.Attributes["type"].Value.Equals("value"))
                            {

                                defaultNode = node1["DEFAULT"];

                                if (defaultNode != null)
                                {
                                    IsFoundRange = true;                                    
                                    fieldDefault = defaultNode.InnerText;
                                    // These are the same fields that ValidateSpecialFlds converts
                                    // with HexStringtoDecString. Here their stored default gets
                                    // the reverse DecStringtoHexString conversion.
                                    if (fieldID.Equals("TIIUCLELL_CALLID") || fieldID.Equals("TRKR_ISWWINADJ") || fieldID.Equals("TRKS_HMINDID") || fieldID.Equals("SHADOW_HMINDID") || fieldID.Equals("TRKS_DEFRCMADDR") || fieldID.Equals("TRKP_DEFTGIDNUM") || fieldID.Equals("TRKSZE_RSSIPATHR") || fieldID.Equals("TRKSZE_RSSIAGTHR") || fieldID.Equals("TRKSZE_RSSIGVTHR") || fieldID.Equals("TRKSZE_RSSIVETHR") || fieldID.Equals("TRKSZE_FLTTHRCONST1") || fieldID.Equals("TRKSZE_FLTTHRCONST2") || fieldID.Equals("TRKSZE_FLTTHRCONST3") || fieldID.Equals("TRKPAGTGFLELL_TGIDNUM") || fieldID.Equals("TRKPAGTGFLELH_AGIDNUM"))
                                    {
                                        fieldDefault = CDataConvert.DecStringtoHexString(fieldDefault);
                                    }
                                }

                                // Attributes are added from last to first. GetDefault prepends
                                // each one in turn, so the target node ends up with them in their
                                // original order, ahead of its own attributes.
                                for (int attCount = defaultNode.Attributes.Count - 1; attCount >= 0; attCount--)
                                {
                                    attributes.Add(new AttribNameValue(defaultNode.Attributes[attCount].Name, defaultNode.Attributes[attCount].Value));
                                }

                                ((XmlElement)defaultNode).SetAttribute(RANGETYPE, "value");
                                break;
                                
                            }
                            else if (range.Attributes["type"].Value.Equals("choice"))
                            {
                                string xpath = "child::*[@Default=\"true\"]";

                                XmlNodeList children = range.SelectNodes(xpath);
                                // A choice range needs exactly one child with Default="true". Zero
                                // or several such children raise XML_REF.
                                if (children.Count != 1)
                                {
                                    CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.XML_REF, this.GetType().ToString(),
                                                                                    "GetDefaultValue", Environment.StackTrace.ToString(
                                                                                    NumberFormatInfo.InvariantInfo));
                                    throw exp;
                                }

                                defaultNode = children[0];
                                fieldDefault = defaultNode.Name;
                                ((XmlElement)defaultNode).SetAttribute(RANGETYPE, "choice");

                                IsFoundRange = true;
                                break;
                            }
                            else
                            {
                                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.TYPE_MISMATCH, this.GetType().ToString(),
                                                                                    "GetDefaultValue", Environment.StackTrace.ToString(
                                                                                    NumberFormatInfo.InvariantInfo));
                                throw exp;
                            }

                        }
                    }


                    // No RANGE_DEFAULT that fits the device, or a matching value range without a
                    // DEFAULT element, ends with DEFAULT_NODE_NOT_FOUND.
                    if (!IsFoundRange)
                    {
                        CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.DEFAULT_NODE_NOT_FOUND, this.GetType().ToString(),
                                                                                "GetDefaultValue", Environment.StackTrace.ToString(
                                                                                NumberFormatInfo.InvariantInfo));
                        throw exp;
                    }

                    if (defaultNode != null && !defaultCache.Contains(fieldID))
                    {
                        defaultCache.Add(fieldID, defaultNode);
                    }

                }
                else
                {
                    defaultNode = (XmlNode)defaultCache[fieldID];

                    // A cached node is expected to carry the rangetype tag written on the first
                    // call. Without it, DEFAULT_NODE_INVALID is raised.
                    if (defaultNode.Attributes[RANGETYPE] == null)
                    {
                        CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.DEFAULT_NODE_INVALID, this.GetType().ToString(),
                                "GetDefaultValue", Environment.StackTrace.ToString(
                                NumberFormatInfo.InvariantInfo));
                        throw exp;
                    }

                    if (string.Compare(defaultNode.Attributes[RANGETYPE].Value, "value", StringComparison.Ordinal) == 0)
                    {

                        fieldDefault = defaultNode.InnerText;
                        if (fieldID.Equals("TIIUCLELL_CALLID") || fieldID.Equals("TRKR_ISWWINADJ") || fieldID.Equals("TRKS_HMINDID") || fieldID.Equals("SHADOW_HMINDID") || fieldID.Equals("TRKS_DEFRCMADDR") || fieldID.Equals("TRKP_DEFTGIDNUM") || fieldID.Equals("TRKSZE_RSSIPATHR") || fieldID.Equals("TRKSZE_RSSIAGTHR") || fieldID.Equals("TRKSZE_RSSIGVTHR") || fieldID.Equals("TRKSZE_RSSIVETHR") || fieldID.Equals("TRKSZE_FLTTHRCONST1") || fieldID.Equals("TRKSZE_FLTTHRCONST2") || fieldID.Equals("TRKSZE_FLTTHRCONST3") || fieldID.Equals("TRKPAGTGFLELH_AGIDNUM") || fieldID.Equals("TRKPAGTGFLELL_TGIDNUM"))
                        {
                            fieldDefault = CDataConvert.DecStringtoHexString(fieldDefault);
                        }
                        // On a cache hit, every attribute except rangetype is returned, again from
                        // last to first. A node whose only attribute is rangetype returns none.
                        if (defaultNode.Attributes.Count > 1)
                        {
                            //If the default tag has attrib entries apart from the range type
                            for (int attCount = defaultNode.Attributes.Count - 1; attCount >= 0; attCount--)
                            {
                                if (!defaultNode.Attributes[attCount].Name.Equals(RANGETYPE))
                                {
                                    attributes.Add(new AttribNameValue(defaultNode.Attributes[attCount].Name, defaultNode.Attributes[attCount].Value));
                                }
                            }
                        }
                    }
                    else if (string.Compare(defaultNode.Attributes[RANGETYPE].Value, "choice", StringComparison.Ordinal) == 0)
                    {
                        // For a cached choice, only the element name is returned, with no
                        // attributes.
                        fieldDefault = defaultNode.Name;
                    }
                    else
                    {
                        CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.DEFAULT_NODE_INVALID, this.GetType().ToString(),
                        "GetDefaultValue", Environment.StackTrace.ToString(
                        NumberFormatInfo.InvariantInfo));
                        throw exp;
                    }
                }
            }
            catch (CCustomException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                // A CCustomException is rethrown unchanged, and any other failure goes to
                // CCustomExceptionHandler.HandleE.
                CCustomExceptionHandler.HandleE(exp);
            }
        }

        public void GetDefault(string fieldID, out string fieldDefault)
        {
            // Keeps only the default text and drops the attributes. The feature handler reaches
            // this method through the delegate set in the constructor.
            ArrayList attributes;
            GetDefaultValue(fieldID, out fieldDefault, out attributes);
        }

        public void GetDefault(ref XmlNode fieldNode)
        {
            // Uses the node's element name as the field ID. Setting InnerText replaces all of the
            // node's children with the default text. Each default attribute then overwrites an
            // existing attribute of the same name, or is prepended when the node lacks it.
            string fieldDefault;
            ArrayList attributes;

            string fieldID = fieldNode.Name;

            GetDefaultValue(fieldID, out fieldDefault, out attributes);

            //Modify child text and attributes
            fieldNode.InnerText = fieldDefault;

            for (int attCount = 0; attCount < attributes.Count; attCount++)
            {
                //Exclude the rangetype attribute since it was added by the app and hence should not exist in the xml
                if (!((AttribNameValue)attributes[attCount]).AttribName.Equals(RANGETYPE))
                {
                    if (fieldNode.Attributes[((AttribNameValue)attributes[attCount]).AttribName] == null)
                    {
                        XmlAttribute dfltAtrb = fieldNode.OwnerDocument.CreateAttribute(((AttribNameValue)attributes[attCount]).AttribName);

                        dfltAtrb.Value = ((AttribNameValue)attributes[attCount]).AttribValue;
                        fieldNode.Attributes.Prepend(dfltAtrb);
                    }
                    else
                    {
                        fieldNode.Attributes[((AttribNameValue)attributes[attCount]).AttribName].Value = ((AttribNameValue)attributes[attCount]).AttribValue;
                    }
                }
            }
        }
        /* Function to get special field default values.
         */
        public void GetSpecailDefaultValue(string fieldID, string band, out string fieldDefault)
        {
            // Among the RANGE_DEFAULT blocks that fit the device, takes the first whose RANGE band
            // attribute equals band exactly and that has a DEFAULT, and returns that DEFAULT text.
            // Nothing is cached, no hex conversion is done and no attributes are returned. Errors
            // are reported under the name GetDefaultValue.
            fieldDefault = String.Empty;

            try
            {
                XmlNode defaultNode = null;

                bool IsFoundRange = false;

                XmlNode node = rangeXmlRoot.SelectSingleNode(fieldID);

                if (node == null)
                {
                    CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.AVAIL_XML_NODE_NOT_FOUND, this.GetType().ToString(),
                                                                    "GetDefaultValue", Environment.StackTrace.ToString(
                                                                    NumberFormatInfo.InvariantInfo));
                    throw exp;
                }

                XmlNodeList flds = node.SelectNodes("RANGE_DEFAULT");

                for (int i = 0; i < flds.Count; i++)
                {

                    XmlNode node1 = flds[i];

                    if (IsMatchedRangeOrValidTag(node1, CFSAppHandler.CheckType.RANGE_DEFAULT))
                    {
                        XmlNode range = node1.SelectSingleNode("RANGE");
                        if (range == null || (range.Attributes["type"] == null))
                        {
                            CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.XML_REF, this.GetType().ToString(),
                                                                                "GetDefaultValue", Environment.StackTrace.ToString(
                                                                                NumberFormatInfo.InvariantInfo));
                            throw exp;
                        }
                        if (range.Attributes["band"] != null && range.Attributes["band"].Value == band)
                        {
                            //matching range
                            defaultNode = node1["DEFAULT"];
                            if (defaultNode != null)
                            {
                                IsFoundRange = true;
                                fieldDefault = defaultNode.InnerText;
                                break;
                            }

                        }
                    }
                }


                if (!IsFoundRange)
                {
                    CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.DEFAULT_NODE_NOT_FOUND, this.GetType().ToString(),
                                                                            "GetDefaultValue", Environment.StackTrace.ToString(
                                                                            NumberFormatInfo.InvariantInfo));
                    throw exp;
                }
            }
            catch (CCustomException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                CCustomExceptionHandler.HandleE(exp);
            }

        }

        #endregion

        #region CACHE HELPER FUNCTIONS


        private bool IsMatchedRangeOrValidTag(XmlNode rangeOrValid, CFSAppFeatures.CFSAppHandler.CheckType checkType)
        {
            // Reads the device's CP version and passes it on, so the matcher uses the device's own
            // version.
            string cpVerStr;
            deviceInfo.GetCPVer(out cpVerStr);
            return IsMatchedRangeOrValidTag(rangeOrValid, checkType, cpVerStr);
        }

        private bool IsMatchedRangeOrValidTag(XmlNode rangeOrValid, CFSAppFeatures.CFSAppHandler.CheckType checkType, string cpVer)
        {
            // A block fits when every condition category present among its children passes. The
            // categories are REGION, CPVER, MODEL, SUBMODEL, BAND (compared with the frequency
            // type), PWRLVL and CFS (checked by the feature handler). An absent category adds no
            // constraint, and one entry within a category is enough. For example, REGION R1 with
            // two CPVER entries fits a device in R1 when either version is accepted, whatever its
            // model.
            bool IsMatching = false;

            try
            {
                string model;
                deviceInfo.GetModel(out model);

                string submodel;
                deviceInfo.GetSubModel(out submodel);

                string Region;
                deviceInfo.GetRegion(out Region);

                if (string.IsNullOrEmpty(cpVer))
                {
                    deviceInfo.GetCPVer(out cpVer);
                }
                // The version must have at least four characters, and only those four are
                // compared. A shorter one raises INVALID_EEPROM_VERSION.
                if (cpVer.Length < 4)
                {
                    CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.INVALID_EEPROM_VERSION, this.GetType().ToString(),
                                                                            "IsMatchedRangeOrValidTag", Environment.StackTrace.ToString(
                                                                            NumberFormatInfo.InvariantInfo));
                    throw exp;
                }
                cpVer = cpVer.Substring(0, 4);

                string freqType;
                deviceInfo.GetFreqType(out freqType);

                string pwrLevel;
                deviceInfo.GetPowerLevel(out pwrLevel);

                //Parse Region Tag
                XmlNodeList regions = rangeOrValid.SelectNodes("REGION");
                //Parse CP version Tag
                XmlNodeList cpVers = rangeOrValid.SelectNodes("CPVER");
                //Parse Model Tag
                XmlNodeList models = rangeOrValid.SelectNodes("MODEL");
                //Parse Submodel Tag
                XmlNodeList submodels = rangeOrValid.SelectNodes("SUBMODEL");
                //Parse CFS tags
                XmlNodeList cfs = rangeOrValid.SelectNodes("CFS");
                //Parse Band tags
                XmlNodeList bands = rangeOrValid.SelectNodes("BAND");
                //Parse power level tags
                XmlNodeList powerLevels = rangeOrValid.SelectNodes("PWRLVL");

                
                if (regions.Count <= 0 || ValidateRgnMdlCPVer(regions, Region, false))
                {
                    if ((cpVers.Count <= 0 || ValidateRgnMdlCPVer(cpVers, cpVer, true)))
                    {
                        if ((models.Count <= 0 || ValidateRgnMdlCPVer(models, model, false)))
                        {
                            if ((submodels.Count <= 0 || ValidateRgnMdlCPVer(submodels, submodel, false)))
                            {
                                if (bands.Count <= 0 || ValidateRgnMdlCPVer(bands, freqType, false))
                                {
                                    if (powerLevels.Count <= 0 || ValidateRgnMdlCPVer(powerLevels, pwrLevel, false))
                                    {
                                        if ((cfs.Count <= 0 || cfsFeatureInfo.ValidateFeature(cfs, false)))
                                        {
                                            IsMatching = true;
                                        }
                                    }
                                }                                
                            }
                        }
                    }
                }
            }
            catch (CCustomException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                // Failures that are not CCustomException are recoded by the kind of check:
                // RELATION_TAG_NOT_FOUND for availability, XML_REF for range and default lookups.
                // Any other check type rethrows the original exception.
                switch (checkType)
                {
                    case CFSAppFeatures.CFSAppHandler.CheckType.AVAIL:
                        CCustomException cfsExp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.RELATION_TAG_NOT_FOUND, this.GetType().ToString(),
                                "IsMatchedRangeOrValidTag", Environment.StackTrace.ToString(
                                NumberFormatInfo.InvariantInfo));
                        throw cfsExp;
                    case CFSAppFeatures.CFSAppHandler.CheckType.RANGE_DEFAULT:
                       cfsExp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.XML_REF, this.GetType().ToString(),
                                "IsMatchedRangeOrValidTag", Environment.StackTrace.ToString(
                                NumberFormatInfo.InvariantInfo));
                        throw cfsExp;
                    default:
                        throw exp;
                }
            }
            return IsMatching;
        }
        #endregion

        #region GUI CP Change Functions

        public void CvtCPToGUIChoice(string fieldID, string cpVal, ref bool autoCorrectionReq, out string guiVal)
        {
            // Maps a device code to a GUI choice name. It first looks in cpToGuiChoiceCache. On a
            // miss it builds the field's range document, takes its first RANGE with type "choice",
            // and finds the child whose CP attribute equals cpVal; that element's name is the
            // answer. Only a direct match is cached. A default chosen by auto-correction is not
            // cached.
            guiVal = String.Empty;
            bool IsFoundRange = false;
            string fixedString, guiValTemp;
            bool ItemDpd =false;
            
            //First Check in the cache for the already cached value
            bool foundInCache = cpToGuiChoiceCache.GetValue(fieldID, cpVal, out guiValTemp);
            if (foundInCache)
            {
                guiVal = guiValTemp;
                return;
            }
            /* end cache check */
            
            XmlDocument fldRangedoc;
            GetFixedRange(fieldID, out fixedString, out ItemDpd, out fldRangedoc);

            XmlNode range = fldRangedoc.DocumentElement.SelectSingleNode("RANGE[@type='choice']");
            if (range == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.XML_REF, this.GetType().ToString(),
                                                        "CvtCPToGUIChoice", Environment.StackTrace.ToString(
                                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            XmlNode childNd = range.SelectSingleNode("*[@CP='" + cpVal + "']");
            if (childNd != null)
            {
                guiVal = childNd.Name;
                IsFoundRange = true;
            }

            if (IsFoundRange && !foundInCache)
            {
                /* add to the cache */
                cpToGuiChoiceCache.AddValue(fieldID, cpVal, guiVal);
                /* end cache add */
            }

            if (!IsFoundRange)
            {
                // When there is no match and auto-correction is allowed, the first child carrying
                // any Default attribute is used, whatever its value, and the static
                // CCPTags.AutoCorrect flag is set. Without auto-correction, CP_TO_GUI_CONV_FAILURE
                // is raised. autoCorrectionReq itself is never changed.
                if (autoCorrectionReq)
                {
                    bool defaultFound = false;

                    XmlNodeList children = range.ChildNodes;
                    for (int i = 0; i < children.Count; i++)
                    {
                        if ((children[i].Attributes["Default"] != null))
                        {
                            guiVal = children[i].Name;
                            defaultFound = true;
                            CCPTags.AutoCorrect = true;
                            break;
                        }
                    }

                    if (!defaultFound)
                    {
                        CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.XML_REF, this.GetType().ToString(),
                                                         "CvtCPToGUIChoice", Environment.StackTrace.ToString(
                                                         NumberFormatInfo.InvariantInfo));
                        throw exp;
                    }
                }
                else
                {
                    CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.CP_TO_GUI_CONV_FAILURE, this.GetType().ToString(),
                                                  "CvtCPToGUIChoice", Environment.StackTrace.ToString(
                                                  NumberFormatInfo.InvariantInfo));
                    throw exp;
                }
            }
        }

        public void CvtGUIChoiceToCP(string fieldID, string guiVal, out string cpVal)
        {
            // The reverse of CvtCPToGUIChoice. It finds the child of the first choice RANGE whose
            // element name equals guiVal and returns that child's CP attribute. No such child
            // raises GUI_TO_CP_CONV_FAILURE. Successful conversions are stored in
            // guiChoiceToCpCache.
            cpVal = String.Empty;
            XmlDocument tempDoc;
            string fixedString, cpValTemp;
            bool ItemDpd=false;

            //First Check in the cache for the already cached value
            bool foundInCache = guiChoiceToCpCache.GetValue(fieldID, guiVal, out cpValTemp);
            if (foundInCache)
            {
                cpVal = cpValTemp;
                return;
            }
            /* end cache check */

            GetFixedRange(fieldID, out fixedString, out ItemDpd, out tempDoc);


            XmlNode range = tempDoc.DocumentElement.SelectSingleNode("RANGE[@type='choice']");
            if (range == null)
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.XML_REF, this.GetType().ToString(),
                                                                        "CvtCPToGUIChoice", Environment.StackTrace.ToString(
                                                                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            XmlNode childNd = range.SelectSingleNode("*[name()='" + guiVal + "']");
            if (childNd != null)
            {
                cpVal = childNd.Attributes["CP"].Value;
            }
            else
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)CCustomException.HANDLER_ECODE.GUI_TO_CP_CONV_FAILURE, this.GetType().ToString(),
                "CvtGUIChoiceToCP", Environment.StackTrace.ToString(
                NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            if (!foundInCache)
            {
                /* add to the cache */
                guiChoiceToCpCache.AddValue(fieldID, guiVal, cpVal);
                /* end cache add */
            }

        }

        #endregion

        #region LMX Loading Functions

        private static void CheckCPVersion(ref XmlDocument doc)
        {
            // The root's TEMPLATEVERSION must consist only of digits and equal 2 as a number, so
            // "02" passes while "2a", "3" or a missing attribute raise PREDEFINES_FILE_LOADING. An
            // empty value passes the digit loop, but Convert.ToInt32 then throws. LoadXmlFile
            // calls this inside its try block, so every one of these failures is recoded there.
            if (doc.DocumentElement.Attributes["TEMPLATEVERSION"] != null)
            {

                string docCPVer = doc.DocumentElement.Attributes["TEMPLATEVERSION"].Value;
                for (int c = 0; c < docCPVer.Length; c++)
                {
                    if (!Char.IsDigit(docCPVer[c]))
                    {
                        CCustomException exp = CCustomExceptionHandler.CreateException((uint)(CCustomException.HANDLER_ECODE.PREDEFINES_FILE_LOADING), "CFldRange",
                            FTN_CHECKCPVERSION, Environment.StackTrace.ToString(
                            NumberFormatInfo.InvariantInfo));
                        throw exp;
                    }
                }
                if (Convert.ToInt32(docCPVer, NumberFormatInfo.InvariantInfo) != Convert.ToInt32("2", NumberFormatInfo.InvariantInfo))
                {
                    CCustomException exp = CCustomExceptionHandler.CreateException((uint)(CCustomException.HANDLER_ECODE.PREDEFINES_FILE_LOADING), "CFldRange",
                        FTN_CHECKCPVERSION, Environment.StackTrace.ToString(
                        NumberFormatInfo.InvariantInfo));
                    throw exp;
                }
            }
            else
            {
                CCustomException exp = CCustomExceptionHandler.CreateException((uint)(CCustomException.HANDLER_ECODE.PREDEFINES_FILE_LOADING), "CFldRange",
                        FTN_CHECKCPVERSION, Environment.StackTrace.ToString(
                        NumberFormatInfo.InvariantInfo));
                throw exp;
            }
        }

        #endregion

        #region GetConversionValues
        public void GetConversionValues(string conversionType, out Hashtable conversionValues)
        {
            // Finds every element named conversionType anywhere in the range document. Each one
            // with non-empty text is keyed by its great-grandparent's name, and the first
            // occurrence of a key wins. For example, <F1><A><B><X>3</X></B></A></F1> with
            // conversionType "X" yields F1 mapped to "3".
            conversionValues = new Hashtable();
            string xpath = "//" + conversionType;
            XmlNodeList conversionNodes = rangeXmlRoot.SelectNodes(xpath);

            for (int i = 0; i < conversionNodes.Count; i++)
            {
                if ((conversionNodes[i].InnerText.Length > 0) && (!conversionValues.ContainsKey(conversionNodes[i].ParentNode.ParentNode.ParentNode.Name)))
                {
                    conversionValues.Add(conversionNodes[i].ParentNode.ParentNode.ParentNode.Name, conversionNodes[i].InnerText);
                }
            }
        }
        #endregion

        #region class helpers
        class RangeValidation
        {
            /// <summary>
            /// Min, Max and StepSize are parsed with the invariant culture. Text that is not
            /// numeric throws here, and ValidateValueRange_Handle reports that as XML_REF.
            /// </summary>
            public double Min, Max, StepSize;
            public RangeValidation(string min, string max, string stepsize)
            {
                this.Min = Convert.ToDouble(min, NumberFormatInfo.InvariantInfo);
                this.Max = Convert.ToDouble(max, NumberFormatInfo.InvariantInfo);
                this.StepSize = Convert.ToDouble(stepsize, NumberFormatInfo.InvariantInfo);
            }
        }
        #endregion
    }
}
