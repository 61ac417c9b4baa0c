/*
 * Keeps a codeplug's XML data model with its range, conversion, undo and dependency helpers, and
 * works out the display range and validity of individual fields. The constructor has to run first:
 * it builds the helpers, hooks ValidateRange into the range helper's feature handler, loads the
 * shared tag table if it is empty, and leaves the dependency field lists empty.
 * RetrieveComboxDisplayItem asks the range helper whether a field's range is fixed, dynamic or
 * special. It either hands off to GetDynamicRangeValue or trims the fixed range to the model's
 * current value. ChkValueInRange validates nodes and then either resets bad ones to defaults,
 * propagating the change through the dependency handlers, or throws on the first bad one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using System.Diagnostics;

namespace phoenix_cpservices
{
    #region CCPXmlHandling Class

    /// <summary>
    /// This class handles all the operations related to codeplug
    /// operations.
    /// </summary>
    public partial class CCPXmlHandling
    {

        #region GUI_DATA local members

        private const string FFFF = "FFFF";
        private const string ID0 = "ID0";
        private const string ID = "ID";

        private const string TYPE = "TYPE";
        private const string DLH_TYPE = "DLH_TYPE";
        private const string DLT_TYPE = "DLT_TYPE";
        private const string DLL_TYPE = "DLL_TYPE";
        private const string CMP_TYPE = "CMP_TYPE";
        private const string CL_TYPE_ENTRY_INFO = "CL_TYPE_ENTRY_INFO";
        private const string CL_TYPE_ENTRY_DATA = "CL_TYPE_ENTRY_DATA";

        private const string FTLLISHTYPE = "_FTLLISHTYPE";
        private const string FTLLISHID = "_FTLLISHID";
        private const string NTLLISHTYPE = "_NTLLISHTYPE";
        private const string NTLLISHID = "_NTLLISHID";
        private const string ENTRY_DATA = "_ENTRY_DATA";

        private const string STR_57344 = "57344";
        private const string STR_61439 = "61439";
        private const string STR_65535 = "65535";
        private const string STR_65534 = "65534";

        private const int INT_65535 = 65535;
        private const string STR_16776415 = "16776415";
        private const string STR_16777215 = "16777215";

        private const string STR_360 = "360";
        private const double DBL_256 = 256.0;

        private const string LTD_CODEPLUG = "LTD_CODEPLUG";

        private const string CPVERS01 = "01";
        private const int VERSLENGTH = 4;
        #endregion
        #region Local private variables

        private const string UNDERLINE_CMP_TYPE = "_CMP_TYPE";
        private const string UNDERLINE_DLH_TYPE = "_DLH_TYPE";
        private const string UNDERLINE_DLL_TYPE = "_DLL_TYPE";

        private const string TYPE_GRP = "_TYPE_GRP";
        private const string DLH_TYPE_UNDERLINE = "_DLH_TYPE_";
        private const string DLL_TYPE_UNDERLINE = "_DLL_TYPE_";
        #endregion

        #region XML node and attribute names
        //Used While Search NodeSet in XML
        private const string NODE = "node";
        private const string CONTAINS = "contains";
        private const string NAMESTR = "name";
        private const string NOTSTR = "not";
        private const string OR = "or";
        private const string AND = "and";

        //Used While Constructing XPath query.
        private const string S_PREFIX = "s";

        //Constants for Allow value.
        private const string SEARCH = "SEARCH";
        private const string TRIMMED_CP = "TRIMMED_CP";

        /// <summary>
        /// Placeholder in the two find templates below; replacing it with search text such as abc
        /// yields [s:contains(., "abc")], where the s prefix is the same letter as S_PREFIX.
        /// </summary>
        private const string REPLACE_CHAR = "%1";
        /// <summary>
        /// Uses contains, so any node whose text includes the search text matches; the next
        /// template uses equals for exact matches.
        /// </summary>
        private const string FIND_CASE_INSENSITIVE = "[s:contains(., \"%1\")]";
        private const string FIND_CASE_INSENSITIVE_EXACT = "[s:equals(., \"%1\")]";

        private const string DROPLIST = "DropList";
        private const string TEXT = "text()";
        private const string CONTROL = "CONTROL";
        private const string PARENT_NAME = "PARENT_NAME";
        private const string DATETIME = "DATETIME";
        private const string OCTAL = "OCTAL";
        private const string TREE_NODE = "TREE_NODE";
        private const string FIELD_VALUE = "FIELD_VALUE";
        private const string FIELD_VALUE_CHANGED = "FIELD_VALUE_CHANGED";
        private const string FIELD_NAME = "FIELD_NAME";
        private const string GRID_NAME = "GRID_NAME";

        #endregion

        #region Local Variables.
        internal Hashtable tbItemRangeCache; //To store the list of range items. Used for performance impr
        internal bool isPasteOperation; //Used for notifying in between function that a paste operation is goin on. Avoids
        //unnecessary Validate range call.
        #endregion
        internal CDataCache guiDataCache;
        /// <summary>
        /// Both data caches are created empty in the constructor.
        /// </summary>
        internal CDataCache updDataCache;
        private CDataConvert dataConvertObj;
        /// <summary>
        /// Created as an empty document in the constructor and not filled by any of the methods
        /// here.
        /// </summary>
        private System.Xml.XmlDocument schemaObj;
        private CDeviceInfo deviceInfoObj;
        /// <summary>
        /// Starts as an empty XmlDocument in the constructor.
        /// </summary>
        internal System.Xml.XmlDocument guiData;
        private RedoUndoHandling redoUndoHandlingObj;
        private CFldRange fldRangeObj;
        private CXMLProcess xmlProcessObj;
        /// <summary>
        /// Consulted first by ChkFldAttributeDpd; when it supplies an applicability handler for a
        /// field, the switch of hard-coded field names is skipped.
        /// </summary>
        private Dependency.TrunkingManager trunkingManager;
        private NodeCache nodeCache;
        private XmlDocument typeIDXml;
        /// <summary>
        /// False from construction, so ChkValueInRange throws on the first out-of-range node until
        /// SetAutoCorrect(true) is called.
        /// </summary>
        private bool autoCorrect;
        private ArrayList valueDpdFields;
        private ArrayList attribDpdFields;
        private ArrayList valueAttribDpdFields;
        private List<string> ignoredAttrFields;
        private List<string> ignoredValFields;
        /// <summary>
        /// Guards LoadDpdArrays so the three dependency lists are filled only once between calls to
        /// UnloadDpdArrays.
        /// </summary>
        private bool loadDpdArrays;
        private Hashtable dpdncyLog;
        private SSKM.SoftwareSystemKeyManager sskm;
        /// <summary>
        /// Holds whatever SetSignForPaste last passed in, and stays false until that is called.
        /// </summary>
        private bool inSameArchiveForPaste = false;

        public void SetSignForPaste(bool inSameArchiveForPaste)
        {
            this.inSameArchiveForPaste = inSameArchiveForPaste;
        }

        #region Framework Methods
        /// <summary>
        /// typeIDXML is stored as given, not copied; a null deviceInfo makes the constructor throw
        /// custom exception 1042 before any range helper is built.
        /// </summary>
        public CCPXmlHandling(ref CDeviceInfo deviceInfo, XmlDocument typeIDXML, ref string installPath)
        {
            #region Variable Initializations
            typeIDXml = typeIDXML;
            #endregion
            redoUndoHandlingObj = new RedoUndoHandling(this);
            if (redoUndoHandlingObj == null)
            {
                custom_exception.CCustomException e =
                    CCustomExceptionHandler.CreateException(1042,
                    GetType().ToString(),
                    "CCPXmlHandling",
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw e;
            }


            schemaObj = new XmlDocument();
            if (schemaObj == null)
            {
                custom_exception.CCustomException e =
                    CCustomExceptionHandler.CreateException(1042,
                    GetType().ToString(),
                    "CCPXmlHandling",
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw e;
            }

            deviceInfoObj = deviceInfo;
            if (deviceInfoObj == null)
            {
                custom_exception.CCustomException e =
                    CCustomExceptionHandler.CreateException(1042,
                    GetType().ToString(),
                    "CCPXmlHandling",
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw e;
            }

            guiData = new XmlDocument();
            if (guiData == null)
            {
                custom_exception.CCustomException e =
                    CCustomExceptionHandler.CreateException(1042,
                    GetType().ToString(),
                    "CCPXmlHandling",
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw e;
            }

            dataConvertObj = new CDataConvert();
            if (dataConvertObj == null)
            {
                custom_exception.CCustomException e =
                    CCustomExceptionHandler.CreateException(1042,
                    GetType().ToString(),
                    "CFldRange",
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw e;
            }

            // The range helper must exist before the next line, which points its feature handler's
            // range validation back at this instance's ValidateRange.
            fldRangeObj = new CFldRange(ref deviceInfoObj, ref installPath);
            if (fldRangeObj == null)
            {
                custom_exception.CCustomException e =
                    CCustomExceptionHandler.CreateException(1042,
                    GetType().ToString(),
                    "CCPXmlHandling",
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw e;
            }
            // After this, range validation requested through the feature handler runs this class's
            // ValidateRange against this object's data model.
            fldRangeObj.cfsFeatureInfo.ValidateRangeHandler = new CFSAppFeatures.CFSAppHandler.ValidateRangeDelegate(this.ValidateRange);


            xmlProcessObj = new CXMLProcess();
            if (xmlProcessObj == null)
            {
                custom_exception.CCustomException e =
                    CCustomExceptionHandler.CreateException(1042,
                    GetType().ToString(),
                    "CCPXmlHandling",
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw e;
            }

            // The tag ID table is static and shared, so it is loaded only when it is still empty;
            // later instances reuse it.
            if (constants.CCPTags.m_hsTagIDs.Count == 0)
            {
                constants.CCPTags.LoadHashtable();
            }

            // The key manager is a shared singleton instance; if none is available, construction
            // fails with exception 1042.
            sskm = SSKM.SoftwareSystemKeyManager.Instance;
            if (sskm == null)
            {
                custom_exception.CCustomException e =
                    CCustomExceptionHandler.CreateException(1042,
                    GetType().ToString(),
                    "CCPXmlHandling",
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw e;
            }

            nodeCache = new NodeCache(this);

            autoCorrect = false;
            dpdncyLog = new Hashtable();
            //To avoid the overhead of loading the following arrays every time, this flag will be used.
            loadDpdArrays = false;
            // The three dependency lists stay empty here and are filled on demand by
            // LoadDpdArrays.
            valueDpdFields = new ArrayList();
            attribDpdFields = new ArrayList();
            valueAttribDpdFields = new ArrayList();
            // Both ignore lists share the same eight field names; the value list also holds
            // RC_IXTDIGFX and RC_EXTDIGFX.
            ignoredAttrFields = new List<string>();
            ignoredAttrFields.AddRange(new string[] { "CP_RXSIGSYSITID", "CP_RXSIGSYSITTYPE", "CP_TXSIGSYSITID", "CP_TXSIGSYSITTYPE",
                    "RC_INTMICAGCEN", "RP_EXTMICANAGC", "RC_INTANLGFX", "RC_EXTANLGFX" });
            ignoredValFields = new List<string>();
            ignoredValFields.AddRange(new string[] { "CP_RXSIGSYSITID", "CP_RXSIGSYSITTYPE", "CP_TXSIGSYSITID", "CP_TXSIGSYSITTYPE",
                  "RC_INTMICAGCEN", "RP_EXTMICANAGC", "RC_INTANLGFX", "RC_EXTANLGFX", "RC_IXTDIGFX", "RC_EXTDIGFX"});

            updDataCache = new CDataCache();
            guiDataCache = new CDataCache();

            tbItemRangeCache = new Hashtable();
            isPasteOperation = false;
            // Built last, receiving this instance, after the caches and lists it might reach are
            // in place.
            trunkingManager = new Dependency.TrunkingManager(this);

        }
        /// <summary>
        /// Clears only the range helper's cache; tbItemRangeCache is left as it is.
        /// </summary>
        public void CleanRangeCache()
        {
            fldRangeObj.CleanCache();
        }

        /// <summary>
        /// Sets the flag that decides whether ChkValueInRange auto-corrects bad values or throws.
        /// </summary>
        private void SetAutoCorrect(bool autoCrrctVal)
        {
            autoCorrect = autoCrrctVal;
        }
        #endregion

        #region Range Checking Methods
        /// <summary>
        /// On return fieldRangeXml holds the range document produced for the field, replacing
        /// whatever the caller passed in, and is trimmed where possible to the entry for the
        /// model's current value.
        /// </summary>
        public void RetrieveComboxDisplayItem(
            string fieldID, 
            int listID, 
            int listLetID,
            ref XmlDocument fieldRangeXml
            )
        {
            try
            {
                String retVal, retStatus;
                
                //Get the range DOM object first.
                fldRangeObj.GetFixedRange(fieldID,out retVal,out retStatus,out fieldRangeXml);
                XmlDocument updNodes =null;
                if(retStatus.Equals("false"))
                {
                    //Get the range now depending on list id and list let id.
                    //This will make the corresponding multiple selections inside the radio range
                    //DOM null.
                    //Tags for which additional range checking is required are   
                    //CP_SCANPERSLISTIT,AU_RVRTPERS,DU_RVRTPERS.
                    GetDynamicRangeValue(fieldID, listID, listLetID,ref fieldRangeXml,ref updNodes);
                }
                else if (retStatus.Equals("special"))
                {
                    //If the tag falls under special conditions,then retriev it now since get default
                    //will give you an invalid potr which is already overwritten.
                    GetDynamicRangeValue(fieldID,listID,listLetID,ref fieldRangeXml,ref updNodes);
                }
                else
                {
                    //Get the node from the data modal for which the range check is going on.                    
                    XmlNode modalNode;
                    // Reads the field's node in the data model at the given list and list-let
                    // position; its text and Applicable attribute are needed below.
                    GetPtrToSpecificNode(fieldID, listID, listLetID, out modalNode);
                    //If the range string is fixed, that is not dynamic, then return back the
                    //range as it is. But if it is a choice tag then prune off the node which is not 
                    //corresponding to the modal value.
                    if(retVal.Equals("choice"))
                    {
                        // An empty model value leaves the whole choice range in place; otherwise
                        // the value is evaluated as an XPath expression under RANGE, so it only
                        // matches when it is a valid child element name.
                        String innerText = modalNode.InnerText;
                        if(innerText.Length!=0)
                        {
                            XmlNode rangeNode = fieldRangeXml.DocumentElement["RANGE"];
                            XmlNode foundNode = rangeNode.SelectSingleNode(innerText);
                            if(foundNode!=null)
                            {
                                // Cloning before RemoveAll keeps a detached copy of the match;
                                // RemoveAll also drops RANGE's own attributes, so RANGE ends with
                                // only this one child.
                                foundNode = foundNode.CloneNode(true);
                                rangeNode.RemoveAll();
                                rangeNode.AppendChild(foundNode);
                            }
                        }
                    }
                    //For all the static ranges Applicable attribute has to be set.
                    String appli = String.Empty;
                    // The model node must carry Applicable; if it is missing, the resulting
                    // NullReferenceException falls into the general catch and goes to HandleE.
                    appli = modalNode.Attributes["Applicable"].Value;
                    fieldRangeXml.DocumentElement.SetAttribute("Applicable",appli);                    


                }

                
            }
            catch(custom_exception.CCustomException e)
            {
                // Custom exceptions reach the caller as they are, while every other exception is
                // passed to HandleE.
                throw e;
            }
            catch(System.Exception e)
            {                    
                CCustomExceptionHandler.HandleE(e);
            }
            //Return just the node with the value to the caller. For comboBox it should return
            //just a single node.                  

        }

        /// <summary>
        /// Builds the range for a field whose choices depend on other data, and reduces it to the
        /// single entry matching the field's model value. A TypeID attribute on the model node
        /// selects the alias or type path; without one, the dynamically computed range is trimmed
        /// by element name.
        /// </summary>
        public void GetDynamicRangeValue(
            String tagName,
            int listID,
            int listLetID,
            ref XmlDocument fieldRangeXml,
            ref XmlDocument updNodesXml
            )
        {

            try
            {
                XmlNode modalNode;
                GetPtrToSpecificNode(tagName, listID, listLetID, out modalNode);                

                String typeID = String.Empty;
                String modalString = String.Empty;
                String applicable = String.Empty;
                modalString = modalNode.InnerText;
                //Get the range node to cache so that accses is faster.
                XmlNode rangeNode = fieldRangeXml.DocumentElement.SelectSingleNode("RANGE");
                //If a typeID is available, then process fields corresponding to its list type.
                if (modalNode.Attributes["TypeID"]!=null)
                {
                    // TRKS_HMSYSID keeps the TypeID attribute but is matched by hex text instead
                    // of being resolved through the type range.
                    if(tagName.Equals("TRKS_HMSYSID"))
                    {
                        GetDynamicRange(tagName,listID,listLetID,false, ref fieldRangeXml,ref updNodesXml,null);
                        XmlNode rngNode = fieldRangeXml.DocumentElement["RANGE"];
                        XmlNode fndNode = null;
                        XmlNodeList rngNodeLst = rngNode.ChildNodes;
                        // The decimal model value is rewritten as four uppercase hex digits to
                        // match the range texts, e.g. 4660 becomes 1234 and 255 becomes 00FF.
                        modalString = Convert.ToInt32(modalString,System.Globalization.NumberFormatInfo.InvariantInfo).ToString("X4", System.Globalization.NumberFormatInfo.InvariantInfo);
                        for (int nodeIndx=0; nodeIndx < rngNodeLst.Count; nodeIndx++)
                        {
                            if(rngNodeLst[nodeIndx].InnerText.Equals(modalString))
                            {
                                fndNode = rngNodeLst[nodeIndx].CloneNode(true);
                                break;
                            }
                        }
                        // When no entry matches, the full range is returned and Applicable is not
                        // copied, unlike the other paths.
                        if(fndNode!=null)
                        {
                            rngNode.RemoveAll();
                            rngNode.AppendChild(fndNode);
                            applicable = modalNode.Attributes["Applicable"].Value;                                
                            fieldRangeXml.DocumentElement.SetAttribute("Applicable",applicable);

                        }
                        return;
                    }
                    typeID = modalNode.Attributes["TypeID"].Value;                    
                    applicable = modalNode.Attributes["Applicable"].Value;
                    //Cache the range node to avoid frequet navigations through the master XML                    
                    rangeNode.Attributes["type"].Value = "choice";
                    // The type field's range is found by appending TYPE to the tag name, e.g.
                    // CP_SCANPERSLISTIT becomes CP_SCANPERSLISTITTYPE.
                    String typeIDTagName = tagName+"TYPE";                                                                
                    String retVal;
                    bool retStatus;
                    XmlDocument typeIDXML;
                    fldRangeObj.GetFixedRange(typeIDTagName,out retVal,out retStatus,out typeIDXML);

                    XmlNode typeIDRngNode = typeIDXML.DocumentElement.SelectSingleNode("RANGE");
                    // The model's TypeID must name a child of the type range; any other value
                    // throws custom exception 1039.
                    if(typeIDRngNode[typeID]==null)
                    {
                        custom_exception.CCustomException	 e = 
                            CCustomExceptionHandler.CreateException(1039,GetType().ToString(),
                            "GetDynamicRangeValue",
                            System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                        throw e;
                    }
                    XmlNode typeIDNode = typeIDRngNode[typeID];
                    //To handle the range tags of TYPE DLH/DLL/DLT.
                    if (typeID.Equals("NONE") || typeID.Equals("SELECTED") 
                    ||  typeID.Equals("LASTACTIVECH") || typeID.Equals("ATG")
					||  typeID.Equals("DYN"))
                    {
                        // These five type IDs have no alias field to look up, so the range gets
                        // one element named after the type ID, with its CP attribute taken from
                        // the type node's ID attribute.
                        XmlElement selectElement = (XmlElement)fieldRangeXml.CreateNode(XmlNodeType.Element,typeID,
                            String.Empty);
                        selectElement.SetAttribute("TypeID",typeID);
                        // A type node without an ID attribute cannot give a CP value and throws
                        // 1039.
                        if(typeIDNode.Attributes[ID]==null)
                        {
                            custom_exception.CCustomException	 e = 
                                CCustomExceptionHandler.CreateException(1039,GetType().ToString(),
                                "GetDynamicRangeValue",
                                System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                            throw e;
                        }
                        selectElement.SetAttribute("CP",
                            typeIDNode.Attributes[ID].Value);                        
                        rangeNode.AppendChild(selectElement);
                    }
                    else
                    {

                        #region Check whether special condition needs to be applied
                        String fieldToSearch;
                        bool islistLetID = false;
                        // GetAliasField maps the type ID to the field that holds the alias text
                        // and says whether the model value indexes list-lets or lists.
                        GetAliasField(typeID,out fieldToSearch,out islistLetID);
                        // Keeps the caller's list ID, because listID is overwritten below and the
                        // SP_CNVPERCOMPID lookup still needs the original.
                        int sListID = listID;
                        if (islistLetID)
                        {
                            // For list-let types the model value becomes the list-let index; the
                            // list is forced to 0 except for TRKP_TGLSTEN, which keeps the
                            // caller's list.
                            if (!tagName.Equals("TRKP_TGLSTEN"))
                                listID = 0;
                            listLetID = int.Parse(modalString,System.Globalization.NumberFormatInfo.InvariantInfo);
                        }
                        else
                        {
                            // Otherwise the model value is the list index, e.g. a model value of 3
                            // searches the alias field at list 3 with list-let -1; a non-numeric
                            // value throws FormatException into the general catch.
                            listID = int.Parse(modalString,System.Globalization.NumberFormatInfo.InvariantInfo);
                            listLetID = -1;
                        }

                        // For scan-personality list-let types aliased by CP_CNVPERSALIAS, the
                        // SP_CNVPERCOMPID node at the original list and the current listID
                        // supplies the list that is searched instead.
                        if (typeID == "SCAN_PER_DLL_TYPE" && fieldToSearch == "CP_CNVPERSALIAS")
                        {
                            XmlNode scanPerSublistId;
                            this.GetPtrToSpecificNode("SP_CNVPERCOMPID", sListID, listID, out scanPerSublistId);
                            listID = int.Parse(scanPerSublistId.InnerText, NumberFormatInfo.InvariantInfo);
                        }
                        #endregion

                        XmlNode foundNode;
                        GetPtrToSpecificNode(fieldToSearch,listID,listLetID,out foundNode);
                        string	 nodeValue = foundNode.InnerText;
                        String selectValue;
                        // CP takes the found node's ListLetID or ListID attribute, so the entry
                        // records the index it was resolved from, and the alias text becomes the
                        // element's text.
                        if(islistLetID)
                        {
                            selectValue = foundNode.Attributes["ListLetID"].Value;
                        }
                        else
                        {
                            selectValue = foundNode.Attributes["ListID"].Value;
                        }
                        XmlElement selectElement = (XmlElement)fieldRangeXml.CreateNode(XmlNodeType.Element,"ALIAS",
                            String.Empty);
                        selectElement.SetAttribute("TypeID",typeID);
                        selectElement.SetAttribute("CP",selectValue);
                        selectElement.InnerText = nodeValue;
                        rangeNode.AppendChild(selectElement);                            
                    }
                    // Set for both the fixed type-ID entries and the alias entry.
                    fieldRangeXml.DocumentElement.SetAttribute("Applicable",
                        applicable);
                    //Need to drop the DLH_fields in this case, since only one element needs to be 
                    //selected.
                                    
                }
                else
                {
                    // Without a TypeID the range is computed dynamically; the indexer below
                    // matches the first child element whose name equals the model value.
                    GetDynamicRange(tagName,listID,listLetID,false, ref fieldRangeXml,ref updNodesXml,null);
                    XmlNode rngNode = fieldRangeXml.DocumentElement["RANGE"];
                    XmlNode fndNode = rngNode[modalString];
                    // When nothing matches, the full dynamic range is kept, but Applicable is
                    // still copied from the model node.
                    if(fndNode!=null)
                    {
                        fndNode = fndNode.CloneNode(true);
                        rngNode.RemoveAll();
                        rngNode.AppendChild(fndNode);
                    }
                    string appli = String.Empty;
                    //For all the static ranges Applicable attribute has to be set.
                    appli = modalNode.Attributes["Applicable"].Value;
                    fieldRangeXml.DocumentElement.SetAttribute("Applicable",appli);
                }

                
            }
            catch(custom_exception.CCustomException e)
            {
                // Same split as in RetrieveComboxDisplayItem: custom exceptions go to the caller,
                // and all others go to HandleE.
                throw e;
            }
            catch(System.Exception e)
            {                    
                CCustomExceptionHandler.HandleE(e);
            }
            //Return just the node with the value to the caller. For comboBox it should return
            //just a single node.                  
            
        }

		/// <summary>
		/// Runs the applicability dependency check for one field, either through a TrunkingManager
		/// handler or through one of the hard-coded per-screen methods. fieldNode is passed by ref
		/// to the trunking handler, so that handler may replace the caller's node.
		/// </summary>
		private void ChkFldAttributeDpd(ref XmlNode fieldNode,bool checkOnly,UInt16 checkType,
			ref XmlDocument updNodes,ref XmlDocument chkNodes)
		{
			string fldName = fieldNode.Name;
			Dependency.DependencyHandler depHandler = trunkingManager.GetDependencyHandler(fldName,
				Dependency.DependencyType.Applicability);

			// A handler from the trunking manager takes precedence, and the switch below is
			// skipped for that field.
			if(depHandler!=null)
			{
				depHandler.CheckApplicabilityDependency(ref fieldNode,checkOnly,checkType,ref updNodes,ref chkNodes);
				return;
			}
			custom_exception.CCustomException err;
			switch (fldName)
			{

				case "RC_VOLADJTONEEN":
				case "RD_WELCOMESCRNEN":
				case "RC_RDINHIBITSTATE":
					ChkFldAttrDpd_RadioConfig(fieldNode,checkOnly,ref updNodes,ref chkNodes);
					break;
				case "CR_LIGHTSEN":
                    ChkFldAttrDpd_ConvRadio(fieldNode, checkOnly, ref updNodes, ref chkNodes);
					break;
				case "CP_SCANPERSLISTIT":
					ChkFldAttrDpd_ConvPers(fieldNode,checkOnly,ref updNodes,ref chkNodes);
					break;

				case "AU_CALLTYPE":
					ChkFldAttrDpd_AnalogUCL(fieldNode,checkOnly,ref updNodes,ref chkNodes);
					break;
				case "SP_PR1MEMTYPE":
					// Of the hard-coded handlers, only the scan check receives checkType.
					ChkFldAttrDpd_Scan(fieldNode,checkOnly,checkType,ref updNodes,ref chkNodes);
					break;

				// An empty field name is the only case that throws (1063); names not listed here
				// fall through without any check.
				case "":
					err = CCustomExceptionHandler.CreateException(1063,this.GetType().ToString(), 
						"ChkFldAttributeDpd",System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
					throw err;
			}
		}


		/// <summary>
		/// Fills the three dependency lists once; while the flag is set, repeated calls add
		/// nothing, so entries are never duplicated.
		/// </summary>
		private void LoadDpdArrays()
		{
			if(!loadDpdArrays)
			{
				valueDpdFields.Add("RDIS_SLOWSCR");
				valueDpdFields.Add("RDIS_FASTSCR");
				// Some names appear in more than one list: RDIS_SLOWSCR, AU_CALLTYPE,
				// SP_PR1MEMTYPE and CP_SCANPERSLISTIT are also attribute dependencies, and
				// NETSET_ACCEIPADDR is also a value-and-attribute dependency.
				valueDpdFields.Add("RS_BANDMINFREQ");
				valueDpdFields.Add("RS_MINTXPWR");
				valueDpdFields.Add("AU_CALLTYPE");
				valueDpdFields.Add("SP_PR1MEMTYPE");
				valueDpdFields.Add("SP_PR2MEMTYPE");

				valueDpdFields.Add("AC_GPIO1FS");
				valueDpdFields.Add("AC_GPIO2FS");
				valueDpdFields.Add("AC_GPIO3FS");
				valueDpdFields.Add("AC_GPIO4FS");			
				valueDpdFields.Add("AC_GPIO5FS");
				valueDpdFields.Add("AC_GPIO6FS");
				valueDpdFields.Add("AC_GPIO7FS");
				valueDpdFields.Add("AC_GPIO8FS");
				valueDpdFields.Add("AC_GPIO10FS");

				// Mobile Radio fields
				valueDpdFields.Add("AC_GPIO1FS_MOBRPTR");
				valueDpdFields.Add("AC_GPIO1FS_PORT");
				valueDpdFields.Add("AC_GPIO2FS_MOBRPTR");
				valueDpdFields.Add("AC_GPIO3FS_MOBRPTR");				
				valueDpdFields.Add("AC_GPIO3FS_PORT");
				valueDpdFields.Add("AC_GPIO4FS_PORT");
				valueDpdFields.Add("AC_GPIO6FS_MOBRPTR");
				valueDpdFields.Add("AC_GPIO7FS_MOBRPTR");
				valueDpdFields.Add("AC_GPIO8FS_MOBRPTR");
				valueDpdFields.Add("AC_GPIO10FS_MOBRPTR");

				valueDpdFields.Add("AC_GPIO1AL_MOBRPTR");
				valueDpdFields.Add("AC_GPIO1AL_PORT");
				valueDpdFields.Add("AC_GPIO1DB_MOBRPTR");
				valueDpdFields.Add("AC_GPIO1DB_PORT");				
				valueDpdFields.Add("AC_GPIO3AL_MOBRPTR");
				valueDpdFields.Add("AC_GPIO3AL_PORT");
				valueDpdFields.Add("AC_GPIO3DB_MOBRPTR");
				valueDpdFields.Add("AC_GPIO3DB_PORT");

				//These tags are for conv personalities
                valueDpdFields.Add("RD_LASTSELPERSIT");
                valueDpdFields.Add("RD_LASTPRIVPERSIT");
				valueDpdFields.Add("ZP_PERSIT");
				valueDpdFields.Add("CP_SCANPERSLISTIT");
				valueDpdFields.Add("CP_TGLISTIT");
				valueDpdFields.Add("SP_CNVPERCOMP");
				valueDpdFields.Add("SP_PR1MEM");
				valueDpdFields.Add("SP_PR2MEM");				
				valueDpdFields.Add("SP_DSGTXMEM");

				// Analog Call Send and Recieve fields
				valueDpdFields.Add("AU_RVRTPERS");
				valueDpdFields.Add("DU_RVRTPERS");

				// Analog UCL
				valueDpdFields.Add("RC_RDINHIBITPERSIT");

                // Ethernet
                valueDpdFields.Add("ACCY_DATARVTCHNL");
                valueDpdFields.Add("NETSET_ACCEIPADDR");

                // The attribute list matches the fields ChkFldAttributeDpd dispatches by name,
                // plus RDIS_SLOWSCR.
                attribDpdFields.Add("RDIS_SLOWSCR");
                attribDpdFields.Add("RC_VOLADJTONEEN");
                attribDpdFields.Add("RD_WELCOMESCRNEN");
                attribDpdFields.Add("RC_RDINHIBITSTATE");

                attribDpdFields.Add("CR_LIGHTSEN");
                attribDpdFields.Add("CP_SCANPERSLISTIT");
                attribDpdFields.Add("AU_CALLTYPE");
                attribDpdFields.Add("SP_PR1MEMTYPE");

				valueAttribDpdFields.Add("CP_XSQCHTY");
				valueAttribDpdFields.Add("CP_TXSQCHTY");
				valueAttribDpdFields.Add("CP_RXONLYEN");
                valueAttribDpdFields.Add("CP_RXTPLFREQINDEX");
                valueAttribDpdFields.Add("CP_TXTPLFREQINDEX");
				valueAttribDpdFields.Add("SP_TLKSCNEN");
				valueAttribDpdFields.Add("CP_RXFREQ");
				valueAttribDpdFields.Add("CP_TXFREQ");
				valueAttribDpdFields.Add("CP_RXDPLCDINDEX");
				valueAttribDpdFields.Add("CP_TXDPLCDINDEX");
				valueAttribDpdFields.Add("CP_RXDPLINV");
				valueAttribDpdFields.Add("CP_TXDPLINV");

				// Personality
                valueAttribDpdFields.Add("CP_TOT");

				//Opt call alert profile
				valueAttribDpdFields.Add("OTC_UCLITEM");
                valueAttribDpdFields.Add("OTC_CALLTYPE");

                // NET_SETTINGS
                valueAttribDpdFields.Add("NETSET_RDIPADDR");
                valueAttribDpdFields.Add("NETSET_ACCEIPADDR");

                // Menu Button Assignments
                valueAttribDpdFields.Add("MENU_SCANONOFFSUB");
                valueAttribDpdFields.Add("MENU_EDITLSTSUB");
                valueAttribDpdFields.Add("MENU_INSUB");
                valueAttribDpdFields.Add("MENU_OUTSUB");

                //REPEATER SETTINGS
                valueAttribDpdFields.Add("RC_LONGKEYDUR");
                valueAttribDpdFields.Add("RC_SHRTKEYDUR");
                valueAttribDpdFields.Add("RC_TXLOWPWR1");
                valueAttribDpdFields.Add("RC_DELSLOWRATE");
                valueAttribDpdFields.Add("RC_TXHGHPWR1");
                valueAttribDpdFields.Add("CP_TXINHXPLEN");

                valueAttribDpdFields.Add("RC_INTANLGFX");
                valueAttribDpdFields.Add("RC_INTANLGFX_M");
                valueAttribDpdFields.Add("RC_INTMICAGCEN");
                valueAttribDpdFields.Add("RC_INTMICAGCEN_MOBRPTR");

                valueAttribDpdFields.Add("RC_EXTANLGFX");
                valueAttribDpdFields.Add("RC_EXTANLGFX_M");
                valueAttribDpdFields.Add("RP_EXTMICANAGC");
                valueAttribDpdFields.Add("RP_EXTMICANAGC_MOBRPTR");

                //REPEATER TRACKING CONFIGURATIONS
                valueAttribDpdFields.Add("RC_DISABLEALLT");
                valueAttribDpdFields.Add("RC_DISENLED");
                // From here on, entries go to valueDpdFields, not to valueAttribDpdFields as in
                // the lines just above.
                valueDpdFields.Add("RC_EMERALMTYPE");

                valueDpdFields.Add("TRKPAGTGFLELH_FSAGPSEN");
                valueDpdFields.Add("TRKPAGTGFLELL_FSTGPSEN");
                valueDpdFields.Add("TRKSZE_FSCCSTM");

                valueDpdFields.Add("CBP_TOPBTNSHORT");
                valueDpdFields.Add("CBP_TOPBTNLONG");
                valueDpdFields.Add("CBP_ACCYORGBTNSHORT");
                valueDpdFields.Add("CBP_ACCYORGBTNLONG");

                valueDpdFields.Add("TBP_TOPBTNSHORT");
                valueDpdFields.Add("TBP_TOPBTNLONG");
                valueDpdFields.Add("TBP_ACCYORGBTNSHORT");
                valueDpdFields.Add("TBP_ACCYORGBTNLONG");

                valueDpdFields.Add("TBM_P1BTNSHORT");
                valueDpdFields.Add("TBM_P1BTNLONG");
                valueDpdFields.Add("TBM_P2BTNSHORT");
                valueDpdFields.Add("TBM_P2BTNLONG");
                valueDpdFields.Add("TBM_P3BTNSHORT");
                valueDpdFields.Add("TBM_P3BTNLONG");
                valueDpdFields.Add("TBM_P4BTNSHORT");
                valueDpdFields.Add("TBM_P4BTNLONG");
                valueDpdFields.Add("TBM_ACCYNODOTBTNSHORT");
                valueDpdFields.Add("TBM_ACCYNODOTBTNLONG");
                valueDpdFields.Add("TBM_ACCY1DOTBTNSHORT");
                valueDpdFields.Add("TBM_ACCY1DOTBTNLONG");
                valueDpdFields.Add("TBM_ACCY2DOTBTNSHORT");
                valueDpdFields.Add("TBM_ACCY2DOTBTNLONG");

				// Set only after every Add, so the lists count as loaded only once they are
				// complete.
				loadDpdArrays = true;
			}
		}
		/// <summary>
		/// Empties all three lists and clears the flag so the next LoadDpdArrays fills them again;
		/// the two ignore lists are not touched.
		/// </summary>
		private void UnloadDpdArrays()
		{
			valueDpdFields.Clear();
			attribDpdFields.Clear();
			valueAttribDpdFields.Clear();

			loadDpdArrays = false;


		}

		/// <summary>
		/// Pass in an array of nodes and it will verify that they are all in original ranges until
		/// a bad one is found.
		/// </summary>
		private void ChkValueInRange(ref XmlNodeList flds,bool checkOnly,bool pasteBool)
		{
			// An empty list is treated as an error (1075) rather than as trivially valid.
			if(flds.Count==0)
			{
				custom_exception.CCustomException err = 
					CCustomExceptionHandler.CreateException(1075,GetType().ToString(),
					"ChkValueInRange",System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
				throw err;
			}
			// During a paste nothing is validated, and the method returns without checking any
			// node.
			if(!pasteBool)
			{
				ArrayList bad_nodes;
				// ValidateRange returns the nodes whose values fall outside their ranges.
				ValidateRange(flds,out bad_nodes);
				if(bad_nodes.Count>0)
				{
					// One check document is shared by all bad nodes in the loop, while each node
					// starts with a fresh update document.
					XmlDocument chkNodesDOM = null;
					for(int badCount=0;badCount<bad_nodes.Count;badCount++)
					{
						//Check the auto correct flag if the auto corret is 1 then set the node value to 1st
						//element of its combo box sice these coresponding attributes are killed they will have
						//their ranges reset to the orginal combo box ranges.
						if(autoCorrect)
						{
							XmlNode fldNode = (XmlNode)bad_nodes[badCount];
							String fldID = fldNode.Name;
							//GetArgs
							int listID = int.Parse(fldNode.Attributes["ListID"].Value,System.Globalization.NumberFormatInfo.InvariantInfo);
							int listLetID = -1;
							if(fldNode.Attributes["ListLetID"]!=null)
							{
								listLetID = int.Parse(fldNode.Attributes["ListLetID"].Value,
									System.Globalization.NumberFormatInfo.InvariantInfo);
							}
							
							
							XmlDocument updNodes = null;


							// GetDefault resets the node to its default value, and that value and
							// its TypeID then decide which dependency handler propagates the
							// change.
							fldRangeObj.GetDefault(ref fldNode);
							//here after Get default the node becomes invalid. No operations should be performed on it.

							String typeID =	String.Empty;
							String value = fldNode.InnerText;

							if(fldNode.Attributes["TypeID"]!=null)
							{
								typeID = fldNode.Attributes["TypeID"].Value;
							}
							// Nodes without a TypeID go through the plain value dependency
							// handler; nodes with one go through the combo-item handler, which
							// also needs the type ID.
							if(typeID.Length==0)
							{
								HndlFldValueDpd(fldID,value,listID,listLetID,checkOnly,ref updNodes,ref chkNodesDOM);
							}
							else
							{
								HndlComboItemValDpd(fldID,value,typeID,listID,listLetID,checkOnly,ref updNodes,ref chkNodesDOM);
							}

							// Sets the shared tag-table flag after each corrected node, so the
							// rest of the program can see that values were auto-corrected.
							constants.CCPTags.AutoCorrect = true;
						}
						else
						{

							// Without auto-correct, the first bad node throws 1089 and the
							// remaining bad nodes are not processed.
							custom_exception.CCustomException err = 
								CCustomExceptionHandler.CreateException(1089,GetType().ToString(),
								"ChkValueInRange",System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
							throw err;
						}
					}
				}
			}
		}
		#endregion
	}
	#endregion
}
