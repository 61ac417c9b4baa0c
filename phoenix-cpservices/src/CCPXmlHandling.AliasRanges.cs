using System;
using System.Collections;
using System.Globalization;
using System.Xml;
using custom_exception;

namespace phoenix_cpservices
{
    public partial class CCPXmlHandling
    {
        /*************************************** RetrieveRange() ************************************************************************
        Synopsis: (only for trunked)
            Return the range of a field. 
            The fixed range of the field is read first. For the variable and special ranges, 
            the dynamic range is retrieved from the client's data.

        int listID  Trunking System ID (DLL)
        int listLetID  Talkgroup ID
        fldRangeXml - [out] This holds the range of that field
        */
        public void RetrieveRange(string fieldID, Int32 listID, Int32 listLetID, ref XmlDocument fldRangeXml)
        {
            //Get Fixed information
            string rangeType;
            Boolean isLogicalRange;
            // GetFixedRange always fills fldRangeXml first. Dynamic data is added on top only for
            // the range types "false" and "special".
            fldRangeObj.GetFixedRange(fieldID, out rangeType, out isLogicalRange, out fldRangeXml);

            //Check for variable range and FIDT range
            //getFixed will provide the basic information.
            //Until now, we only know that it's variable or DLL/DLH or FIDT. 
            //We need to get the information from the client's database for the DLL/DLH or FIDT
            //This retrieval methodology is only for FIDT, DLL and DLH. 
            if (rangeType.Equals("false") ||
                rangeType.Equals("special"))
            {
                //These items are not part of the FIDT files but still need the method to work. Thus, a direct redirection here.
                if (listID == -1 &&
                    listLetID == -1 &&
                    !fieldID.Equals("TRKP_TSITEM") &&
                    !fieldID.Equals("TRKP_SLITEM") &&
                    !fieldID.Equals("TRKP_TPAGTGFLITEM") &&
                    !fieldID.Equals("TRKP_TPPSSLITEM") &&
                    !fieldID.Equals("TRKS_PHONESYS") &&
                    !fieldID.Equals("TRKP_TGLSTEN") &&
                    !fieldID.Equals("CP_ANSYSITEM") &&
                    !fieldID.Equals("DU_CALLLSTID") &&
                    !fieldID.Equals("CP_TXSIGSYSIT") &&
                    !fieldID.Equals("CP_RXSIGSYSIT") &&
                    !fieldID.Equals("AU_MDCSYS") &&
                    !fieldID.Equals("ZP_PERSIT") &&
                    !fieldID.Equals("CP_SCANPERSLISTIT") &&
                    !fieldID.Equals("CP_TGLISTIT") &&
                    !fieldID.Equals("SP_CNVPERCOMP") &&
                    !fieldID.Equals("RC_RDINHIBITPERSIT") &&
                    !fieldID.Equals("MDCSYS_MDCEMGCYPERS") &&
                    !fieldID.Equals("ACCY_DATARVTCHNL") &&
                    !fieldID.Equals("ACCY_PREDATARVTCHNL") &&
                    !fieldID.Equals("AU_RVRTPERS") &&
                    !fieldID.Equals("SP_DSGTXMEM") &&
                    !fieldID.Equals("OTC_UCLITEM") &&
                    !fieldID.Equals("OTC_STTMSGONETCHIN") &&
                    !fieldID.Equals("DESS_DIGITEMRVRTPERSIT") &&
                    !fieldID.Equals("TEL_QTXTMSGITEM")&&
                    !fieldID.Equals("TEL_DUCLITEM") &&
                    !fieldID.Equals("CP_UKPPERS") &&
                    !fieldID.Equals("RXTG_DGUCLCOMP") &&
                     !fieldID.Equals("CP_SCNROAMLISTIT"))
                    return;

                // This is reached for any field once either id is set, and for the listed field
                // IDs even when both ids are -1. Every other field with (-1,-1) keeps the fixed
                // range alone.
                XmlDocument updNodes = null;
                //Retrieve the basic nodes required. 
                GetDynamicRange(fieldID, listID, listLetID, false,
                    ref fldRangeXml, ref updNodes, null);
            }
        }

        /// <summary>
        /// Returns the alias field name (Xml node) for the given type ID 
        /// and "listID required" value will be true for the field that has 2 ids 
        /// One for trunk  id and other for talkgroup id
        /// </summary>
        public void GetAliasField(string typeIDStr, out string aliasField, out bool listLetIDBool)
        {
            aliasField = string.Empty;
            listLetIDBool = false;
            // listLetIDBool tells callers which attribute of the alias node holds the id put in
            // CP: true means ListLetID, false means ListID.
            switch (typeIDStr)
            {
                case "CNV_PER_CMP_TYPE":
                    aliasField = "CP_CNVPERSALIAS";
                    listLetIDBool = false;
                    break;

                case "TRK_SYS_CMP_TYPE"://listID=TrunkId, ListLetID = 0
                    aliasField = "TRKS_TRKSYSALIAS";
                    listLetIDBool = false;
                    break;

                case "TRK_PER_CMP_TYPE":
                    aliasField = "TRKP_TRKPERALIAS";
                    listLetIDBool = false;
                    break;

                case "DIGITAL_UCL_DLL_TYPE": //trunk id and callsignsetid required
                    aliasField = "DU_CALLALIAS";
                    listLetIDBool = true;
                    break;

                case "ANALOG_UCL_DLL_TYPE"://trunkid and callsignsettag id required
                    aliasField = "AU_CALLALIAS";
                    listLetIDBool = true; //trunkid is listid and callsignsettag id is listletid
                    break;

                // This shares CP_CNVPERSALIAS with CNV_PER_CMP_TYPE, and both read the id from
                // ListID.
                case "SCAN_PER_DLL_TYPE"://listID = Trunk ID, ListLetID = Conv Personality ID
                    aliasField = "CP_CNVPERSALIAS";
                    listLetIDBool = false;
                    break;

                case "SCAN_PER_DLH_TYPE"://listID = Scan List Alias ID, ListLetID = 0
                    aliasField = "SP_SCANLISTALIAS";
                    listLetIDBool = false;
                    break;

                case "RX_TG_LIST_DLH_TYPE": //listID = RXTGListAliasID, ListLet ID =0
                    aliasField = "RXTG_RXTGLISTALIAS";
                    listLetIDBool = false;
                    break;

                case "ZN_PER_ASGN_DLH_TYPE": //listID = ZONE ALIAS ID, ListLet ID =0
                    aliasField = "ZP_ZONEALIAS";
                    listLetIDBool = false;
                    break;

                case "UCL_GLB_PHONE_NUMBER_DLL_TYPE": //phone number alias and contact tag table
                    aliasField = "PHNUCLELL_CALLALIAS";
                    listLetIDBool = true;
                    break;

                case "UCL_TRK_T2_ID_DLL_TYPE"://trunk id and T2 iD ALIAS
                    aliasField = "TIIUCLELL_CALLALIAS";
                    listLetIDBool = true;
                    break;

                // The DLL and DLH variants map to the same alias field and differ only in
                // listLetIDBool. The same holds for the two TRK_PER_AG_TG_FS types.
                case "TRK_PER_PREF_SITE_DLL_TYPE": //listID-TrunkID listLetID
                    aliasField = "TRKPPS_TRKPERPREFSITEALIAS";
                    listLetIDBool = true;
                    break;

                case "TRK_PER_PREF_SITE_DLH_TYPE": // Listid - Pref site alias id, ListLetID=0
                    aliasField = "TRKPPS_TRKPERPREFSITEALIAS";
                    listLetIDBool = false;
                    break;

                case "TRK_PER_AG_TG_FS_DLH_TYPE"://changed to alias Table
                    aliasField = "TRKPAGTGFLELL_TRKPERAGTGFSALIAS";
                    listLetIDBool = false;
                    break;

                case "CNV_SYS_CMP_TYPE":
                    aliasField = "CS_CNVSYSALIAS";
                    listLetIDBool = false;
                    break;

                case "TRK_SYS_SITE_ALS_DLL_TYPE": //ListID-Trunk ID ListLetID=Site ALias
                    aliasField = "TRKSSITEA_TRKSYSSITEALSALIAS";
                    listLetIDBool = true;
                    break;

                case "TRK_SYS_MSG_ALS_DLL_TYPE": //ListID-Trunk ID ListLetID=MsgAlias
                    aliasField = "TRKSMA_TRKSYSMSGALSALIAS";
                    listLetIDBool = true;
                    break;

                case "TRK_SYS_STS_ALS_DLL_TYPE":
                    aliasField = "TRKSSTSA_TRKSYSSTSALSALIAS";
                    listLetIDBool = true;
                    break;

                case "TRK_PER_AG_TG_FS_DLL_TYPE":
                    aliasField = "TRKPAGTGFLELL_TRKPERAGTGFSALIAS";
                    listLetIDBool = true;
                    break;

                // Every case above sets a non-empty alias field, so an unknown type ID throws
                // error 1151 and callers never get an empty aliasField back.
                default:
                    listLetIDBool = false;
                    CCustomException ex = CCustomExceptionHandler.CreateException(1151, GetType().ToString(), "GetAliasField", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw ex;
            }
        }

        /// <summary>
        /// Returns the type field based on the itemType.
        /// From the itemType, it will map to field that contains the TypeID of that field.
        /// The eg: From itemType DIGITAL_UCL_DLL_TYPE, this function will map to DU_CALLTYPE which stores TypeID for DigitalUCL that was assigned in that particular position.
        /// </summary>
        public static string GetTypeFld(string itemType)
        {
            // Unmapped item types return string.Empty rather than throwing, so callers must test
            // for it.
            string fldID = string.Empty;
            switch (itemType)
            {
                case "ANALOG_UCL_DLL_TYPE": fldID = "AU_CALLTYPE"; break;
                case "DIGITAL_UCL_DLL_TYPE": fldID = "DU_CALLTYPE"; break;
                case "SCAN_PER_DLH_TYPE": fldID = "SCANLSTELH_SLTY"; break;
                case "UCL_TRK_T2_ID_DLL_TYPE": fldID = "TIIUCLELL_CALLTYPE"; break;
                default: break;
            }

            return fldID;
        }

        /// <summary>
        /// This functions will add "aliases" to the range based on the records it returns from the database. "aliases" includes "none", "selected"
        /// This functions only covers some of the common ranges that are found in:
        /// a) TRK_PER_CMP_TYPE records (e.g. TRKP_TRUNKPERSITALL_SITECHLIST)
        /// b) SCANLIST_ELEMENT records (e.g. SCANLSTELH_TRKSYSITEM)
        /// </summary>
        /// <param name="fldID">Range field to find range on</param>
        /// <param name="listID">TrunkID</param>
        /// <param name="listLetID">CNVID</param>
        /// <param name="itemTypes">Types of item to be found in the range, e.g. ANGLOGUCL and DGITIALUCL</param>
        private void addAliasRange(string fldID, Int32 listID, Int32 listLetID,
            XmlNodeList itemTypes, bool isIDFld, ref XmlDocument itemRangeXml, ref XmlDocument updNodes,
            ArrayList delItems)
        {
            // Appends one RANGE entry per usable alias. Each entry is an ALIAS element with
            // TypeID, CP and the alias text, or in ID mode a bare element carrying only CP.
            // Placeholder types are copied straight from itemTypes.
            try
            {
                string radioType;
                deviceInfoObj.GetRadioType(out radioType);

                // itemRangeXml must already hold a RANGE element under its root. Without it
                // rangeRootNode is null, and the first AppendChild raises NullReferenceException,
                // reported as error 1042.
                XmlNode rangeRootNode = itemRangeXml.DocumentElement.SelectSingleNode("RANGE");

                //For the specific items, we need to add it to the itemRangeXml
                for (int cntr = 0; cntr < itemTypes.Count; cntr++)
                {
                    XmlNode currNode = itemTypes[cntr];
                    if (currNode.NodeType.Equals(XmlNodeType.Element))
                    {
                        string name = currNode.Name;
                        // These five names are placeholders: their CP attribute is copied from
                        // itemTypes and nothing is read from the cache. Any other name must be
                        // known to GetAliasField, or its error 1151 is rethrown.
                        if (name.Equals("NONE") || name.Equals("SELECTED") || name.Equals("ATG") || name.Equals("DYN") || name.Equals("LASTACTIVECH"))
                        {
                            //For none items, we need to create new nodes based on the items in the currNode list. 
                            //We don't get any information from the Database

                            if (!isIDFld)
                            {
                                XmlElement newNode = (XmlElement)itemRangeXml.CreateNode(XmlNodeType.Element, name, String.Empty);
                                newNode.SetAttribute("TypeID", name);
                                newNode.SetAttribute("CP", currNode.Attributes["CP"].Value);
                                rangeRootNode.AppendChild(newNode);
                            }
                            else
                            {
                                string ListID = currNode.Attributes["CP"].Value;
                                // In ID mode only an element named ID followed by the CP value is
                                // added, with no TypeID and no text.
                                XmlNode tagIDNode = itemRangeXml.CreateNode(XmlNodeType.Element, ID + ListID, String.Empty);
                                ((XmlElement)tagIDNode).SetAttribute("CP", ListID);
                                rangeRootNode.AppendChild(tagIDNode);
                            }

                        }
                        else
                        {
                            //Start getting the range. 
                            string aliasFld;
                            bool useListLetID;
                            GetAliasField(name, out aliasFld, out useListLetID);

                            //Get the XmlNodeArrayList based from the name. 
                            XmlNodeArrayList xmlNodeArrayListObj = nodeCache.GetNodeList(aliasFld);

                            SortedList sortedDelAlias = null;
                            if (delItems != null)
                            {
                                // These are the deleted items for this type, keyed by integer id.
                                // SortedList returns null for an absent key, so only ids present
                                // in this list are skipped.
                                sortedDelAlias = GetDelSortedList(delItems, name);
                            }

                            //Add the items to the itemRangeXml.
                            for (int i = 0; i < xmlNodeArrayListObj.Count; i++)
                            {
                                XmlNode tempCurrNode = xmlNodeArrayListObj[i];
                                string aliasStr = tempCurrNode.InnerText;
                                string ListID;
                                if (useListLetID)
                                {
                                    // The attribute that supplies the CP id follows GetAliasField:
                                    // ListLetID for types keyed by two ids, ListID otherwise. A
                                    // node missing that attribute raises NullReferenceException,
                                    // reported as error 1042.
                                    ListID = tempCurrNode.Attributes["ListLetID"].Value;
                                }
                                else
                                {
                                    ListID = tempCurrNode.Attributes["ListID"].Value;
                                }

                                // Convert.ToInt32 runs only when a delete list exists. A ListID
                                // such as "12" is then looked up as key 12, and non-numeric text
                                // throws FormatException into the general handler.
                                if (sortedDelAlias == null || sortedDelAlias[System.Convert.ToInt32(ListID, CultureInfo.InvariantCulture)] == null)
                                {
                                    //Only place this item in if it is not deleted
                                    if (aliasStr.Length > 0)
                                    {
                                        // Nodes with empty alias text are never offered, in either
                                        // output mode.
                                        if (!isIDFld)
                                        {
                                            XmlElement childNode = (XmlElement)itemRangeXml.CreateNode(XmlNodeType.Element,
                                                 "ALIAS", String.Empty);
                                            childNode.SetAttribute("TypeID", name);
                                            childNode.SetAttribute("CP", ListID);
                                            childNode.InnerText = aliasStr;
                                            // For an TRK_PER_CMP_TYPE it needs to add extra attrbiutes.
                                            // This is because the CCC needs to know which trunked site
                                            // and TGL this item is related to, as can't assume that the
                                            // site is the same as m_currTrunkSelected
                                            if (name.Equals("TRK_PER_CMP_TYPE"))
                                            {
                                                // Both values come from siblings under the alias
                                                // node's parent. If TRKP_TSITEM or TRKP_TGLSTEN is
                                                // absent, the indexer yields null and the call ends
                                                // in error 1042.
                                                childNode.SetAttribute("TRKSYSID", tempCurrNode.ParentNode["TRKP_TSITEM"].InnerText);
                                                childNode.SetAttribute("TGTYPEID", tempCurrNode.ParentNode["TRKP_TGLSTEN"].Attributes["TypeID"].Value);
                                            }

                                            rangeRootNode.AppendChild(childNode);
                                        }
                                        else
                                        {
                                            //Only return tag IDs. The others are not required for trunked CC
                                            string tagID = ListID;
                                            XmlNode tagIDNode = itemRangeXml.CreateNode(XmlNodeType.Element, ID + tagID, String.Empty);
                                            ((XmlElement)tagIDNode).SetAttribute("CP", tagID);
                                            rangeRootNode.AppendChild(tagIDNode);
                                        }
                                    }

                                }
                            }// for each tempNode
                        }

                    }// for each items in itemList
                }
            }

            catch (CCustomException ex)
            {
                throw ex;
            }
            catch (NullReferenceException)
            {
                // Any NullReferenceException in the loop, such as from a missing attribute or
                // child, becomes error 1042 naming this method.
                CCustomException ex = CCustomExceptionHandler.CreateException(1042, GetType().ToString(), "addAliasRange", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw ex;
            }
            catch (Exception ex)
            {
                // Other exceptions go to HandleE. Entries appended to itemRangeXml before the
                // failure stay there, since nothing is rolled back.
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// This function retrieves the aliases for the Trunking Tree view for the Trunking System Assignment dropdowns
        /// </summary>
        /// <param name="fldID">Range field to find range on</param>
        /// <param name="listID">TrunkID</param>
        /// <param name="listLetID">CNVID</param>
        /// <param name="itemTypes">Types of item to be found in the range, e.g. ANGLOGUCL and DGITIALUCL</param>
        private void addAliasRangeForTrunkingSystemAssignment(string fldID, Int32 listID, Int32 listLetID,
            XmlNodeList itemTypes, bool isIDFld, ref XmlDocument itemRangeXml, ref XmlDocument updNodes,
            ArrayList delItems)
        {
            // Lists trunking system aliases for the assignment dropdown. It has no placeholder
            // types and always keys entries by ListID.
            try
            {
                Boolean IsStandAlone = true;

                XmlNode rangeRootNode = itemRangeXml.DocumentElement.SelectSingleNode("RANGE");

                //For the specific items, we need to add it to the itemRangeXml
                for (int cntr = 0; cntr < itemTypes.Count; cntr++)
                {
                    XmlNode currNode = itemTypes[cntr];
                    // There is no NodeType filter and no NONE/SELECTED handling here. Every child
                    // of itemTypes must be a type known to GetAliasField, otherwise error 1151
                    // propagates. A comment or whitespace node would carry a name such as
                    // "#comment" and fail the same way.
                    string name = currNode.Name;

                    //Start getting the range. 
                    string aliasFld;
                    bool useListLetID;
                    GetAliasField(name, out aliasFld, out useListLetID);

                    //Get the XmlNodeArrayList based from the name. 
                    XmlNodeArrayList xmlNodeArrayListObj = nodeCache.GetNodeList(aliasFld);

                    SortedList sortedDelAlias = null;
                    if (delItems != null)
                    {
                        sortedDelAlias = GetDelSortedList(delItems, name);
                    }

                    //Add the items to the itemRangeXml.
                    for (int i = 0; i < xmlNodeArrayListObj.Count; i++)
                    {
                        XmlNode tempCurrNode = xmlNodeArrayListObj[i];
                        string aliasStr = tempCurrNode.InnerText;
                        // The CP value always comes from ListID here, whatever useListLetID says.
                        string ListID = tempCurrNode.Attributes["ListID"].Value;

                        // IsStandAlone is fixed at true, so this reduces to excluding systems
                        // whose TRKS_HMSYSID sibling has Applicable set to "Disabled". A record
                        // lacking that sibling or attribute throws and becomes error 1042.
                        if (!IsStandAlone || !tempCurrNode.ParentNode["TRKS_HMSYSID"].Attributes["Applicable"].InnerText.Equals("Disabled"))
                        {
                            if (sortedDelAlias == null || sortedDelAlias[System.Convert.ToInt32(ListID, CultureInfo.InvariantCulture)] == null)
                            {
                                //Only place this item in if it is not deleted
                                if (aliasStr.Length > 0)
                                {
                                    if (!isIDFld)
                                    {
                                        XmlElement childNode = (XmlElement)itemRangeXml.CreateNode(XmlNodeType.Element,
                                             "ALIAS", String.Empty);
                                        childNode.SetAttribute("TypeID", name);
                                        childNode.SetAttribute("CP", ListID);
                                        childNode.InnerText = aliasStr;
                                        rangeRootNode.AppendChild(childNode);                                    
                                    }
                                    else
                                    {
                                        //Only return tag IDs. The others are not required for trunked CC
                                        string tagID = ListID;
                                        XmlNode tagIDNode = itemRangeXml.CreateNode(XmlNodeType.Element, ID + tagID, String.Empty);
                                        ((XmlElement)tagIDNode).SetAttribute("CP", tagID);
                                        rangeRootNode.AppendChild(tagIDNode);
                                    }
                                }

                            }
                        }
                    }// for each tempNode

                }
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            catch (NullReferenceException)
            {
                // The source passed is "addAliasRange", so a 1042 raised here is reported under
                // that name, as in the ATG/DYN and talkgroup routines.
                CCustomException ex = CCustomExceptionHandler.CreateException(1042, GetType().ToString(), "addAliasRange", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw ex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// Add aliasses of ATG/DYN assignment for conv or tgl assignment table
        /// </summary>
        /// <param name="fldID">Range field to find range on</param>
        /// <param name="listID">TrunkID</param>
        /// <param name="listLetID">CNVID</param>
        /// <param name="itemTypes">Types of item to be found in the range, e.g. ANGLOGUCL and DGITIALUCL</param>
        private void AddAliasRangeForAtgDynAssignment(string fldID, Int32 listID, Int32 listLetID,
            XmlNodeList itemTypes, bool isIDFld, ref XmlDocument itemRangeXml, ref XmlDocument updNodes,
            ArrayList delItems)
        {
            try
            {
                XmlNode atgTgPerNode;
                // Both saved assignments are fetched once, before the loop, and are used only to
                // stop ATG and DYN from offering the same alias.
                GetPtrToSpecificNode("TRKS_ATGTGPER", listID, listLetID, out atgTgPerNode);

                XmlNode dynTgPerNode;
                GetPtrToSpecificNode("TRKS_DYNTGPER", listID, listLetID, out dynTgPerNode);

                XmlNode rangeRootNode = itemRangeXml.DocumentElement.SelectSingleNode("RANGE");

                //For the specific items, we need to add it to the itemRangeXml
                for (int cntr = 0; cntr < itemTypes.Count; cntr++)
                {
                    XmlNode currNode = itemTypes[cntr];
                    if (currNode.NodeType.Equals(XmlNodeType.Element))
                    {
                        string name = currNode.Name;

                        // Only NONE is a placeholder here. SELECTED, ATG, DYN or LASTACTIVECH
                        // would reach GetAliasField and raise error 1151.
                        if (name.Equals("NONE"))
                        {
                            //For none items, we need to create new nodes based on the items in the currNode list. 
                            //We don't get any information from the Database

                            if (!isIDFld)
                            {
                                XmlElement newNode = (XmlElement)itemRangeXml.CreateNode(XmlNodeType.Element, name, String.Empty);
                                newNode.SetAttribute("TypeID", name);
                                newNode.SetAttribute("CP", currNode.Attributes["CP"].Value);
                                rangeRootNode.AppendChild(newNode);
                            }
                            else
                            {
                                string tagID = currNode.Attributes["CP"].Value;
                                XmlNode tagIDNode = itemRangeXml.CreateNode(XmlNodeType.Element, ID + tagID, String.Empty);
                                ((XmlElement)tagIDNode).SetAttribute("CP", tagID);
                                rangeRootNode.AppendChild(tagIDNode);
                            }

                        }
                        else
                        {
                            //Start getting the range. 
                            string aliasFld;
                            bool useListLetID;
                            GetAliasField(name, out aliasFld, out useListLetID);

                            //Get all the aliases that contains the particular listID stated
                            string xPathStr = "//TRK_PER_CMP_TYPE[TRKP_TSITEM= " + listID.ToString(NumberFormatInfo.InvariantInfo) + "]/" + aliasFld;
                            XmlNodeList xnl = guiData.SelectNodes(xPathStr);

                            SortedList sortedDelAlias = null;
                            if (delItems != null)
                            {
                                sortedDelAlias = GetDelSortedList(delItems, name);
                            }

                            //Add the items to the itemRangeXml.
                            for (int i = 0; i < xnl.Count; i++)
                            {
                                XmlNode tempCurrNode = xnl[i];
                                string aliasStr = tempCurrNode.InnerText;
                                string ListID;
                                if (useListLetID)
                                {
                                    ListID = tempCurrNode.Attributes["ListLetID"].Value;
                                }
                                else
                                {
                                    ListID = tempCurrNode.Attributes["ListID"].Value;
                                }

                                if (sortedDelAlias == null || sortedDelAlias[System.Convert.ToInt32(ListID, CultureInfo.InvariantCulture)] == null)
                                {
                                    //Only place this item in if it is not deleted
                                    if (aliasStr.Length > 0)
                                    {
                                        //If the current alias is already assigned to the other (dyn/atg) field, we wont add.
                                        if ((!fldID.Equals("TRKS_ATGTGPER") || !(dynTgPerNode.Attributes["TypeID"].Value == "TRK_PER_CMP_TYPE" && dynTgPerNode.InnerText == ListID))
                                            && (!fldID.Equals("TRKS_DYNTGPER") || !(atgTgPerNode.Attributes["TypeID"].Value == "TRK_PER_CMP_TYPE" && atgTgPerNode.InnerText == ListID))
                                            )
                                        {
                                            XmlElement childNode = (XmlElement)itemRangeXml.CreateNode(XmlNodeType.Element,
                                                 "ALIAS", String.Empty);
                                            childNode.SetAttribute("TypeID", name);
                                            childNode.SetAttribute("CP", ListID);
                                            childNode.InnerText = aliasStr;
                                            rangeRootNode.AppendChild(childNode);
                                        }
                                    }
                                }
                            }// for each tempNode
                        }

                    }// for each items in itemList
                }
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            catch (NullReferenceException)
            {
                CCustomException ex = CCustomExceptionHandler.CreateException(1042, GetType().ToString(), "addAliasRange", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw ex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        //Special routine for ATG DYN because for pasting, we dont need to check whether it belongs to ATG/DYN
        private void AddAliasRangeForAtgDynAssignmentForPaste(string fldID, Int32 listID, Int32 listLetID,
            XmlNodeList itemTypes, bool isIDFld, ref XmlDocument itemRangeXml, ref XmlDocument updNodes,
            ArrayList delItems)
        {
            // This does the same work as the ATG/DYN routine but without excluding the alias held
            // in the other field, so pasting is offered every alias of the trunk.
            try
            {
                XmlNode rangeRootNode = itemRangeXml.DocumentElement.SelectSingleNode("RANGE");

                //For the specific items, we need to add it to the itemRangeXml
                for (int cntr = 0; cntr < itemTypes.Count; cntr++)
                {
                    XmlNode currNode = itemTypes[cntr];
                    if (currNode.NodeType.Equals(XmlNodeType.Element))
                    {
                        string name = currNode.Name;

                        if (name.Equals("NONE"))
                        {
                            //For none items, we need to create new nodes based on the items in the currNode list. 
                            //We don't get any information from the Database

                            if (!isIDFld)
                            {
                                XmlElement newNode = (XmlElement)itemRangeXml.CreateNode(XmlNodeType.Element, name, String.Empty);
                                newNode.SetAttribute("TypeID", name);
                                newNode.SetAttribute("CP", currNode.Attributes["CP"].Value);
                                rangeRootNode.AppendChild(newNode);
                            }
                            else
                            {
                                string tagID = currNode.Attributes["CP"].Value;
                                XmlNode tagIDNode = itemRangeXml.CreateNode(XmlNodeType.Element, ID + tagID, String.Empty);
                                ((XmlElement)tagIDNode).SetAttribute("CP", tagID);
                                rangeRootNode.AppendChild(tagIDNode);
                            }

                        }
                        else
                        {
                            //Start getting the range. 
                            string aliasFld;
                            bool useListLetID;
                            GetAliasField(name, out aliasFld, out useListLetID);

                            //Get all the aliases that contains the particular listID stated
                            string xPathStr = "//TRK_PER_CMP_TYPE[TRKP_TSITEM= " + listID + "]/" + aliasFld;
                            XmlNodeList xnl = guiData.SelectNodes(xPathStr);

                            SortedList sortedDelAlias = null;
                            if (delItems != null)
                            {
                                sortedDelAlias = GetDelSortedList(delItems, name);
                            }

                            //Add the items to the itemRangeXml.
                            for (int i = 0; i < xnl.Count; i++)
                            {
                                XmlNode tempCurrNode = xnl[i];
                                string aliasStr = tempCurrNode.InnerText;
                                string ListID;
                                if (useListLetID)
                                {
                                    ListID = tempCurrNode.Attributes["ListLetID"].Value;
                                }
                                else
                                {
                                    ListID = tempCurrNode.Attributes["ListID"].Value;
                                }

                                if (sortedDelAlias == null || sortedDelAlias[System.Convert.ToInt32(ListID, CultureInfo.InvariantCulture)] == null)
                                {
                                    //Only place this item in if it is not deleted
                                    if (aliasStr.Length > 0)
                                    {
                                        XmlElement childNode = (XmlElement)itemRangeXml.CreateNode(XmlNodeType.Element,
                                             "ALIAS", String.Empty);
                                        childNode.SetAttribute("TypeID", name);
                                        childNode.SetAttribute("CP", ListID);
                                        childNode.InnerText = aliasStr;
                                        rangeRootNode.AppendChild(childNode);
                                    }
                                }
                            }// for each tempNode
                        }

                    }// for each items in itemList
                }
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            catch (NullReferenceException)
            {
                CCustomException ex = CCustomExceptionHandler.CreateException(1042, GetType().ToString(), "addAliasRange", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw ex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// This function adds aliases for the Talkgroup Assignment Table, 
        ///  for ranges that sit under TRKP_TGLSTEN_1 record
        /// </summary>
        /// <param name="fldID">Range field to find range on</param>
        /// <param name="listID">TrunkID</param>
        /// <param name="listLetID">CNVID</param>
        /// <param name="itemTypes">Types of item to be found in the range, e.g. ANGLOGUCL and DGITIALUCL</param>
        private void AddAliasRangeForTalkGroupAssignment(string fldID, Int32 listID, Int32 listLetID,
            XmlNodeList itemTypes, bool isIDFld, ref XmlDocument itemRangeXml, ref XmlDocument updNodes,
            ArrayList delItems)
        {
            try
            {
                //Get the node that is saved (Atg/Dyn/Tgi)
                XmlNode tgiNode;
                // The saved TRKP_TGLSTEN entry decides the result: its TypeID selects the branch
                // and, for ATG or DYN, its text becomes the CP.
                GetPtrToSpecificNode("TRKP_TGLSTEN", listID, listLetID, out  tgiNode);
                string typeIDvalue = tgiNode.Attributes["TypeID"].Value;
                string innerText = tgiNode.InnerText;

                XmlNode rangeRootNode = itemRangeXml.DocumentElement.SelectSingleNode("RANGE");

                // ATG or DYN gives exactly one entry named after the type, with no aliases listed.
                if (typeIDvalue.Equals("ATG") || typeIDvalue.Equals("DYN"))
                {
                    XmlElement newNode = (XmlElement)itemRangeXml.CreateNode(XmlNodeType.Element, typeIDvalue, String.Empty);
                    newNode.SetAttribute("TypeID", typeIDvalue);
                    newNode.SetAttribute("CP", innerText);
                    rangeRootNode.AppendChild(newNode);
                }
                else
                {
                    string aliasFld;
                    bool useListLetID;
                    // Any other saved TypeID must be known to GetAliasField. An unknown one,
                    // including NONE, raises error 1151.
                    GetAliasField(typeIDvalue, out aliasFld, out useListLetID);

                    //Get all the aliases that contains the particular listID stated
                    string xPathStr = "//" + aliasFld + "[@ListID=\"" + listID + "\"]";
                    XmlNodeList xnl = guiData.SelectNodes(xPathStr);

                    SortedList sortedDelAlias = null;
                    if (delItems != null)
                    {
                        sortedDelAlias = GetDelSortedList(delItems, typeIDvalue);
                    }

                    //Add the items to the itemRangeXml.
                    for (int i = 0; i < xnl.Count; i++)
                    {
                        XmlNode tempCurrNode = xnl[i];
                        string aliasStr = tempCurrNode.InnerText;
                        string ListID;
                        if (useListLetID)
                        {
                            ListID = tempCurrNode.Attributes["ListLetID"].Value;
                        }
                        else
                        {
                            ListID = tempCurrNode.Attributes["ListID"].Value;
                        }

                        if (sortedDelAlias == null || sortedDelAlias[System.Convert.ToInt32(ListID, CultureInfo.InvariantCulture)] == null)
                        {
                            //Only place this item in if it is not deleted
                            if (aliasStr.Length > 0)
                            {

                                XmlElement childNode = (XmlElement)itemRangeXml.CreateNode(XmlNodeType.Element,
                                     "ALIAS", String.Empty);
                                childNode.SetAttribute("TypeID", typeIDvalue);
                                childNode.SetAttribute("CP", ListID);
                                childNode.InnerText = aliasStr;

                                rangeRootNode.AppendChild(childNode);

                            }

                        }
                    }// for each tempNode
                }
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            catch (NullReferenceException)
            {
                CCustomException ex = CCustomExceptionHandler.CreateException(1042, GetType().ToString(), "addAliasRange", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw ex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// Add aliases to the scan list assignment, 
        /// based on ranges that are returned from its sub-records, 
        /// viz.: SCANLSTELH (information on which scan elements are to be included in a scan list)
        /// </summary>
        /// <param name="fldID">Range field to find range on</param>
        /// <param name="listID">TrunkID</param>
        /// <param name="listLetID">CNVID</param>
        /// <param name="itemTypes">Types of item to be found in the range, e.g. ANGLOGUCL and DGITIALUCL</param>
        private void AddAliasForScanList(string fldID, Int32 listID, Int32 listLetID,
            XmlNodeList itemTypes, bool isIDFld, ref XmlDocument itemRangeXml, ref XmlDocument updNodes,
            ArrayList delItems, bool isTrunkScan)
        {
            // Aliases come from the node cache and are then filtered by the scan list type of each
            // alias node's parent record.
            try
            {
                //Get the trunk system id if available
                string trunkID = "NA";
                // trunkID stays "NA" for conventional scans or when listID is -1, which turns off
                // the trunk match below.
                if (isTrunkScan && listID != -1)
                {
                    GetFieldValue("TRKP_TSITEM", listID, listLetID, ref trunkID);
                }

                XmlNode rangeRootNode = itemRangeXml.DocumentElement.SelectSingleNode("RANGE");

                //For the specific items, we need to add it to the itemRangeXml
                for (int cntr = 0; cntr < itemTypes.Count; cntr++)
                {
                    XmlNode currNode = itemTypes[cntr];
                    if (currNode.NodeType.Equals(XmlNodeType.Element))
                    {
                        string name = currNode.Name;

                        if (name.Equals("NONE"))
                        {
                            //For none items, we need to create new nodes based on the items in the currNode list. 
                            //We don't get any information from the Database

                            if (!isIDFld)
                            {
                                XmlElement newNode = (XmlElement)itemRangeXml.CreateNode(XmlNodeType.Element, name, String.Empty);
                                newNode.SetAttribute("TypeID", name);
                                newNode.SetAttribute("CP", currNode.Attributes["CP"].Value);
                                rangeRootNode.AppendChild(newNode);
                            }
                            else
                            {
                                string tagID = currNode.Attributes["CP"].Value;
                                XmlNode tagIDNode = itemRangeXml.CreateNode(XmlNodeType.Element, ID + tagID, String.Empty);
                                ((XmlElement)tagIDNode).SetAttribute("CP", tagID);
                                rangeRootNode.AppendChild(tagIDNode);
                            }

                        }
                        else
                        {
                            //Start getting the range. 
                            string aliasFld;
                            bool useListLetID;
                            GetAliasField(name, out aliasFld, out useListLetID);

                            //Get the XmlNodeArrayList based from the name. 
                            XmlNodeArrayList xmlNodeArrayListObj = nodeCache.GetNodeList(aliasFld);

                            SortedList sortedDelAlias = null;
                            if (delItems != null)
                            {
                                sortedDelAlias = GetDelSortedList(delItems, name);
                            }

                            //Add the items to the itemRangeXml.
                            for (int i = 0; i < xmlNodeArrayListObj.Count; i++)
                            {
                                XmlNode tempCurrNode = xmlNodeArrayListObj[i];
                                string aliasStr = tempCurrNode.InnerText;
                                string ListID;
                                if (useListLetID)
                                {
                                    ListID = tempCurrNode.Attributes["ListLetID"].Value;
                                }
                                else
                                {
                                    ListID = tempCurrNode.Attributes["ListID"].Value;
                                }

                                if (sortedDelAlias == null || sortedDelAlias[System.Convert.ToInt32(ListID, CultureInfo.InvariantCulture)] == null)
                                {
                                    //Only place this item in if it is not deleted
                                    if (aliasStr.Length > 0)
                                    {
                                        // This is read before the isIDFld branch, so every scan
                                        // element needs an SCANLSTELH_SLTY sibling even in ID
                                        // mode. A missing one raises NullReferenceException and
                                        // surfaces as error 1042.
                                        string compareTo = tempCurrNode.ParentNode["SCANLSTELH_SLTY"].InnerText;
                                        //Add based on scan list type. Don't get the SCAN LIST (repeated node) for Direct UCL, etc.
                                        if (!isIDFld)
                                        {
                                            XmlElement childNode = (XmlElement)itemRangeXml.CreateNode(XmlNodeType.Element,
                                                 "ALIAS", String.Empty);
                                            childNode.SetAttribute("TypeID", name);
                                            childNode.SetAttribute("CP", ListID);
                                            childNode.InnerText = aliasStr;
                                            //Need to do comparison of SELECTED VALUE -  rather than returning all 
                                            //the alias - if it's a trunk based scan otherwise it will return all of the 
                                            //cnv and trunk elements rather than just those in the  SELECTED trunk
                                            if (compareTo.Equals("TALKGROUPSCAN"))
                                            {
                                                rangeRootNode.AppendChild(childNode);
                                            }
                                            else if (isTrunkScan && (compareTo.Equals("PRIORITYSCAN")))
                                            {
                                                //if TRunkID is the same or is not applicable (will cause no harm)
                                                string trkSys = tempCurrNode.ParentNode["SCANLSTELH_TRKSYSITEM"].InnerText;
                                                // This is plain string equality on the trunk ID
                                                // text. "NA" means no trunk was looked up, so every
                                                // priority element passes.
                                                if (trunkID.Equals(trkSys) || trunkID.Equals("NA"))
                                                {
                                                    rangeRootNode.AppendChild(childNode);
                                                }
                                            }
                                            else if (!isTrunkScan && (compareTo.Equals("CONVENTIONALSCAN")))
                                            {
                                                rangeRootNode.AppendChild(childNode);
                                            }
                                        }
                                        else
                                        {
                                            string tagID = ListID;
                                            XmlNode tagIDNode = itemRangeXml.CreateNode(XmlNodeType.Element, ID + tagID, String.Empty);
                                            ((XmlElement)tagIDNode).SetAttribute("CP", tagID);
                                            rangeRootNode.AppendChild(tagIDNode);
                                        }

                                    }

                                }
                            }// for each tempNode
                        }

                    }// for each items in itemList

                }
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            catch (NullReferenceException)
            {
                CCustomException ex = CCustomExceptionHandler.CreateException(1042, GetType().ToString(), "AddAliasForScanList", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw ex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }

        }

    }
}
