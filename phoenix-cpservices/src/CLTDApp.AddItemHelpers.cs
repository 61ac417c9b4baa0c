/*
 * Reads codeplug data blocks from a radio and unpacks them into XML, and adds new list items to an
 * update XML document. ReadAndUnpackOneBlock reads a raw buffer through the codeplug controller,
 * parses it with CvtBufArray2ArrayList into CData records, wraps them as ItemData and hands them
 * to CComposite.Unpack. AddItemInUpdDoc and AddItemInUpdDoc4SpecificDoc pick a handler (composite
 * or extended list) from the type's structure, reserve free IDs, and let that handler write the
 * new items into the update document; the handler is cached in class fields and referenced through
 * dataArray. AddItemInUpdDoc4Paste builds zone-assignment entries for pasted channels. The
 * remaining Cvt methods convert between ArrayLists and a byte layout: a one-byte partition, a
 * four-byte record count, then records.
 */
using System;
using System.Collections;
using System.Xml;
using System.Globalization;
using custom_exception;
using xml_handler;
using modelhandler;
using CommunicationController;


namespace phoenix_cpservices
{
    public partial class CLTDApp
    {
        #region MEMBERFUNCTIONS
        #region Public

        /// <summary>
        /// Reads every item of one type from the given region and unpacks them into the type node.
        /// autoCorrectionReq goes to Unpack by ref. If it comes back false, each child field of the
        /// type node is checked against its fixed range, and the first field that fails throws
        /// ERR_FIELD_VALUE_OUT_OF_RANGE. A CCustomException is rethrown. Any other exception is
        /// passed to CCustomExceptionHandler.HandleE, the same pattern every method here uses.
        /// </summary>
        public void ReadAndUnpackOneBlock(ref IRadioCodeplugController interfaceRCPCtrl, byte region, string typeID,
            ref bool autoCorrectionReq, ref XmlNode type)
        {
            try
            {
                TypeStruct typeStruct;
                // The TypeStruct supplies the numeric type ID used on the wire. Convert.ToUInt16
                // throws if that number is above 65535, which lands in the general catch.
                GetStructureInfoByTypeIDString(typeID, out typeStruct);
                ushort usTypeID = Convert.ToUInt16(typeStruct.typeIDInteger, NumberFormatInfo.InvariantInfo);
                ArrayList cpData;

                byte[] bCPData = null;
                // bCPData starts null and is filled by the controller. It must have the layout
                // that CvtBufArray2ArrayList parses.
                interfaceRCPCtrl.ReadISHType(region, usTypeID, ref bCPData);

                CvtBufArray2ArrayList(bCPData, out cpData);
                NoEmptyArrayListAllowed(cpData);
                ArrayList cpDataList = new ArrayList();
                // Each CData record becomes an ItemData that carries the string typeID, the
                // record's ID as listID, and a copy of its data bytes. The copy is sized from
                // usDataLength, which equals abtData's length as CvtBufArray2ArrayList builds it.
                for(int i = 0; i < cpData.Count; i++)
                {
                    ItemData itemData;
                    itemData.typeID = typeID;
                    itemData.listID = ((CData)cpData[i]).ishID;
                    itemData.bCPData = new byte[((CData)cpData[i]).usDataLength];
                    ((CData)cpData[i]).abtData.CopyTo(itemData.bCPData, 0);
                    cpDataList.Add(itemData);
                }

                // A new CComposite is built on every call here, unlike
                // AddItemInUpdDoc4SpecificDoc, which reuses the one cached in this.composite.
                CComposite composite = new CComposite(ref deviceInfo, ref cpXmlHandling, unpackPackDoc, fldRange);
                composite.Unpack(cpDataList, ref autoCorrectionReq, ref type);

                // For the security type, the region text is taken from the first RS_RGNID element
                // anywhere in the document and stored in deviceInfo. If no such element exists,
                // SelectSingleNode returns null, and reading InnerText throws into the general
                // catch.
                if (typeID == CTagsCPS.RADIO_SECURITY_INFO_CMP_TYPE) //Security type
                {
                    XmlNode RS_RGNID_SEC = type.SelectSingleNode("//RS_RGNID");
                    string sRGN = RS_RGNID_SEC.InnerText;
                    deviceInfo.SetRegion(sRGN);
                }

                // Allfields are Unpacked with Autocorrection & now Validating Fixedrange of all the fields
#region checkFldAttribute
                if(autoCorrectionReq == false)
                {
                    // The type node is looked up as a direct child of type, named after typeID.
                    // Only its direct children are range-checked, not deeper descendants.
                    XmlNode typeXml = type.SelectSingleNode(typeID);
                    for(int i = 0; i < typeXml.ChildNodes.Count; i++)
                    {
                        XmlNode node = typeXml.ChildNodes[i];
                        string fldName = node.Name;
                        string value = node.InnerText;
                        // Each field is validated by its element name and its text value, so a
                        // field whose text is empty is still passed to ValidateFixedRange.
                        bool result = fldRange.ValidateFixedRange(fldName, value);
                        if(result == false)
                        {
                            CCustomException e;
                            e = CCustomExceptionHandler.CreateException(CCTDException.ERR_FIELD_VALUE_OUT_OF_RANGE,
                                GetType().ToString(), "ChkFldAttributeDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw e;
                        }
                    }
                }
#endregion checkFldAttribute
            }
            catch (CCustomException e) {throw e;}
            catch (System.Exception e) {CCustomExceptionHandler.HandleE(e);}
        }

        // parameter added or updated: listID   new IDs after new item is added
        private void AddItemInUpdDoc(string typeID, string subtype, 
            string alias, ArrayList listID, out ArrayList addedID, 
            ref XmlDocument updDoc, out XmlNode grpNode)
        {
            // Passing null as tempDoc makes the worker search the GUI data cache (guiData) for an
            // existing _GRP parent, instead of a separate temporary document.
            AddItemInUpdDoc4SpecificDoc(null, typeID, subtype, alias, listID, out addedID, ref updDoc, out grpNode);
        }

        /// <summary>
        /// On entry, listID[0] is a zone ID (used only by EXLISTL) and listID.Count is the number
        /// of items to add. On exit, for COMPOSITE both listID and addedID hold the new IDs. For
        /// EXLISTH, listID holds the new list IDs, and addedID ends up as a copy of them. For
        /// EXLISTL, addedID holds new IDs inside the zone and listID is unchanged. grpNode receives
        /// the node the handler wrote under.
        /// </summary>
        private void AddItemInUpdDoc4SpecificDoc(XmlDocument tempDoc, string typeID, string subtype,
            string alias, ArrayList listID, out ArrayList addedID,
            ref XmlDocument updDoc, out XmlNode grpNode)
        {
            grpNode = null;

            ushort num2add = 0;
            // This read happens before the try block. An empty listID therefore throws out of the
            // method directly, without passing through HandleE.
            int zoneID = Convert.ToInt32(listID[0], NumberFormatInfo.InvariantInfo);

            // For example, listID {5,5,5} asks for three items, and for EXLISTL it places them in
            // zone 5.
            num2add = (ushort)listID.Count;
            addedID = new ArrayList();
            CCustomExceptionHandler.HandleNew(addedID);

            try
            {
                string partition;
                TypeStruct typeRecord;
                GetStructureInfoByTypeIDString(typeID, out typeRecord);
                // A null subtype is normalised to an empty string so the later Length check skips
                // it rather than throwing.
                if (subtype == null)
                {
                    subtype = "";
                }
                string structure = typeRecord.structure;
                bool isListLetNeeded = typeRecord.isListLetNeeded;
                string associatedTypeID = typeRecord.sAssociatedTypeID;
                // indexable is always true here and is only forwarded to the capacity check.
                bool indexable = true;        // all lists have ID

                switch (structure)
                {
                    // The CComposite is created once and reused on later calls. dataArray points
                    // at whichever handler will run the Add call after the switch. Composites are
                    // not per-zone, so zoneID becomes -1.
                    case COMPOSITE:
                        if (!this.compositeExist)
                        {
                            this.composite = new CComposite(ref this.deviceInfo,
                                ref this.cpXmlHandling, CLTDApp.unpackPackDoc, this.fldRange);
                            this.compositeExist = true;
                        }
                        this.dataArray = this.composite;
                        zoneID = -1;

                        // Capacity is checked before any ID is reserved. Going over the limit
                        // throws ERR_RECORD_NUM_EXCEEDED, and nothing is written to updDoc.
                        if (!this.cpXmlHandling.CheckItemNum4SpecificDoc(tempDoc, typeID, zoneID, indexable, num2add))
                        {
                            CCustomException ex1;
                            ex1 = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.ERR_RECORD_NUM_EXCEEDED, NumberFormatInfo.InvariantInfo),
                                GetType().ToString(), "AddItemInUpdDoc", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw ex1;
                        }

                        // The lowest free IDs go into addedID. listID is then overwritten with the
                        // first num2add of them, so the loop relies on GetMinAvailID4SpecificDoc
                        // returning at least num2add entries.
                        this.cpXmlHandling.GetMinAvailID4SpecificDoc(tempDoc, typeID, zoneID, num2add, ref addedID);
                        listID.Clear();
                        for (int i = 0; i < num2add; i++)
                        {
                            listID.Add(addedID[i]);
                        }

                        break;

                    // EXLISTH shares the cached CExList with EXLISTL and is also treated as
                    // zone-less, with zoneID -1.
                    case EXLISTH:
                        if (!this.exListExist)
                        {
                            this.exList = new CExList(ref this.deviceInfo,
                                ref this.cpXmlHandling, CLTDApp.unpackPackDoc, this.fldRange, ref typeIDDoc);
                            this.exListExist = true;
                        }
                        this.dataArray = this.exList;
                        zoneID = -1;
                        if (!this.cpXmlHandling.CheckItemNum4SpecificDoc(tempDoc, typeID, zoneID, indexable, num2add))
                        {
                            CCustomException ex1;
                            ex1 = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.ERR_RECORD_NUM_EXCEEDED, NumberFormatInfo.InvariantInfo),
                                GetType().ToString(), "AddItemInUpdDoc", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw ex1;
                        }

                        // listID is emptied and refilled with free IDs of the type itself,
                        // replacing the caller's values.
                        listID.Clear();
                        this.cpXmlHandling.GetMinAvailID4SpecificDoc(tempDoc, typeID, zoneID, num2add, ref listID);
                        // An EXLISTH type must name an associated type, or ERR_MULTIAPPLICATION is
                        // thrown. This happens after IDs are looked up but before anything is
                        // added to updDoc.
                        if (String.IsNullOrEmpty(associatedTypeID))
                        {
                            CCustomException e;
                            e = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.ERR_MULTIAPPLICATION, NumberFormatInfo.InvariantInfo), 
                                GetType().ToString(), "AddItemInUpdDoc", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw e;
                        }
                        // With listlets, addedID receives free IDs of the associated type. Without
                        // them it gets one -1 placeholder per list ID, so addedID and listID reach
                        // dataArray.Add with equal counts.
                        if (isListLetNeeded)
                        {
                            this.cpXmlHandling.GetMinAvailID4SpecificDoc(tempDoc, associatedTypeID, zoneID, num2add, ref addedID);
                        }
                        else
                        {
                            for (int i = 0; i < listID.Count; i++)
                            {
                                addedID.Add(-1);
                            }
                        }
                        break;

                    // EXLISTL keeps zoneID from listID[0], so both the capacity check and the free
                    // IDs are counted within that zone. listID is passed to Add unchanged.
                    case EXLISTL:
                        if (!this.exListExist)
                        {
                            this.exList = new CExList(ref this.deviceInfo,
                                ref this.cpXmlHandling, CLTDApp.unpackPackDoc, this.fldRange, ref typeIDDoc);
                            this.exListExist = true;
                        }
                        this.dataArray = this.exList;

                        if (!this.cpXmlHandling.CheckItemNum4SpecificDoc(tempDoc, typeID, zoneID, indexable, num2add))
                        {
                            CCustomException ex1;
                            ex1 = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.ERR_RECORD_NUM_EXCEEDED, NumberFormatInfo.InvariantInfo),
                                GetType().ToString(), "AddItemInUpdDoc", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw ex1;
                        }
                        this.cpXmlHandling.GetMinAvailID4SpecificDoc(tempDoc, typeID, zoneID, num2add, ref addedID);

                        break;

                    // Any other structure leaves dataArray null and throws ERR_INVALID_TYPE.
                    default:
                        this.dataArray = null;
                        CCustomException e1;
                        e1 = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.ERR_INVALID_TYPE, NumberFormatInfo.InvariantInfo),
                            GetType().ToString(), "AddItemInUpdDoc", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw e1;
                }

                // By default, items are added under the document element. The block below can
                // redirect them to an APP_PARTITION element.
                XmlNode updDocRoot = updDoc.DocumentElement;
                XmlNode parentXmlNode = null;
                
                // List Is being Added 1st Time         Applicable should be set
                if (structure.Equals(COMPOSITE) || structure.Equals(EXLISTH))
                {
                    // tempDoc selects which cache and document are searched for an existing
                    // "<typeID>_GRP" group: the GUI data when tempDoc is null, otherwise tempDoc
                    // through tempDataCache.
                    if (tempDoc == null)
                    {
                        parentXmlNode = this.cpXmlHandling.guiDataCache.RetrieveSingleNode(this.cpXmlHandling.guiData, typeID + "_GRP");
                    }
                    else
                    {
                        parentXmlNode = this.tempDataCache.RetrieveSingleNode(tempDoc, typeID + "_GRP");
                    }

                    // When no group exists yet, the new list goes under an APP_PARTITION element
                    // of updDoc. That element is created on first use and reused afterwards. The
                    // lookup always searches updDoc, whichever document the group lookup searched.
                    if (parentXmlNode == null)
                    {
                        partition = APP_PARTITION;
                        XmlNode partitionNode = this.tempDataCache.RetrieveSingleNode(updDoc, APP_PARTITION);
                        if (partitionNode == null)
                        {
                            updDocRoot = updDoc.CreateElement(partition);
                            updDoc.DocumentElement.AppendChild(updDocRoot);
                        }
                        else
                        {
                            updDocRoot = partitionNode;
                        }
                    }
                }

                // updDocRoot is passed by ref, so Add may replace it. Whatever it holds afterwards
                // is used for sorting and is returned as grpNode.
                this.dataArray.Add(typeID, isListLetNeeded, listID, addedID, ref updDocRoot);


#region Sort Attribute
                // This runs only when no existing group was found. That includes every EXLISTL
                // call, since parentXmlNode stays null for that structure. Only missing SortType
                // attributes are added, and existing ones are kept.
                if (parentXmlNode == null)
                {
                    for (int i = 0; i < updDocRoot.ChildNodes.Count; i++)
                    {
                        // Each direct child whose name ends in "_GRP" gets SortType "NONE".
                        // Children of groups ending in DLH_TYPE_GRP get SortType "None", with
                        // different casing.
                        if (updDocRoot.ChildNodes[i].Name.EndsWith("_GRP", StringComparison.Ordinal))
                        {
                            if (updDocRoot.ChildNodes[i].Attributes["SortType"] == null)
                            {
                                XmlAttribute attribute = updDoc.CreateAttribute("SortType");
                                attribute.Value = "NONE";
                                updDocRoot.ChildNodes[i].Attributes.Append(attribute);
                            }

                            if (updDocRoot.ChildNodes[i].Name.EndsWith(DLH_TYPE_GRP, StringComparison.Ordinal))
                            {
                                for (int j = 0; j < updDocRoot.ChildNodes[i].ChildNodes.Count; j++)
                                {
                                    XmlNode xmlNode = updDocRoot.ChildNodes[i].ChildNodes[j];
                                    if (xmlNode.Attributes["SortType"] == null)
                                    {
                                        XmlAttribute attribute = updDoc.CreateAttribute("SortType");
                                        attribute.Value = "None";
                                        xmlNode.Attributes.Append(attribute);
                                    }
                                }
                            }
                        }
                    }
                }
#endregion Sort Attribute

#region Alias/Subtype
                // alias must not be null, since Length is read. A non-empty alias is written into
                // the first element anywhere in updDoc named by the type's alias field. If that
                // element is missing, SelectSingleNode returns null and the assignment throws into
                // the general catch.
                if (alias.Length != 0)
                {
                    string aliasFld;
                    bool hasSubElements;
                    cpXmlHandling.GetAliasField(typeID, out aliasFld, out hasSubElements);
                    XmlNode aliasIdNode = updDoc.DocumentElement.SelectSingleNode("//" + aliasFld);
                    aliasIdNode.InnerText = alias;
                }
                // A non-empty subtype is written the same way, into the first element named by the
                // type's type field.
                if (subtype.Length != 0)
                {
                    string decName = CCPXmlHandling.GetTypeFld(typeID);
                    XmlNode subtypeIdNode = updDoc.DocumentElement.SelectSingleNode("//" + decName);
                    subtypeIdNode.InnerText = subtype;
                }
#endregion Alias/Subtype


                // Only these two type IDs need field values set after the add; see
                // AddItemDefaultValues.
                if (typeID.Equals("ANALOG_UCL_DLL_TYPE") || typeID.Equals("UCL_TRK_T2_ID_DLL_TYPE"))
                {
                    AddItemDefaultValues(typeID, ref updDocRoot);
                }

                grpNode = updDocRoot;
                // For EXLISTH, addedID is replaced with a copy of the new list IDs, so the caller
                // gets those back rather than the listlet IDs or -1 placeholders.
                if (structure.Equals(EXLISTH))
                {
                    addedID.Clear();
                    for (int i = 0; i < listID.Count; i++)
                    {
                        addedID.Add(listID[i]);
                    }
                }
            }
            catch (CCustomException e) {throw e;}
            catch (System.Exception e) {CCustomExceptionHandler.HandleE(e);}
        }

        // List entries whose data matches the default are not kept in the GUI data cache,
        // so their values are set explicitly here.
        private void AddItemDefaultValues(string typeID, ref XmlNode addedXml)
        {
            // "//" searches the whole owner document, not just addedXml. When several items of the
            // type exist, the first in document order is used. ListID must be present. ListLetID
            // is optional and defaults to -1.
            XmlNode typeIDNode = addedXml.SelectSingleNode("//" + typeID);
            int id = Convert.ToInt32(typeIDNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
            int letID = -1;
            if (typeIDNode.Attributes["ListLetID"] != null)
            {
                letID = Convert.ToInt32(typeIDNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
            }

            if (typeID.Equals("ANALOG_UCL_DLL_TYPE"))
            {
                // tempDoc is passed in as null and is read afterwards, so this path relies on
                // GetDynamicRange assigning it through the ref parameter.
                XmlDocument tempDoc = new XmlDocument();
                tempDoc = null;
                XmlDocument ownerDoc = addedXml.OwnerDocument;
                cpXmlHandling.GetDynamicRange("AU_CALLLSTID", id, letID, false, ref tempDoc, ref ownerDoc, null);
                // The range minimum is read as a decimal string, converted to a hex string, and
                // stored as the AU_CALLLSTID value of the new item.
                XmlNode rangeMin = tempDoc.DocumentElement.SelectSingleNode("RANGE/Min");
                string hex = CDataConvert.DecStringtoHexString(rangeMin.InnerText);
                typeIDNode["AU_CALLLSTID"].InnerText = hex;
            }
            else if (typeID.Equals("UCL_TRK_T2_ID_DLL_TYPE"))
            {
                // The trunked type gets a fixed TIIUCLELL_CALLID of "2".
                typeIDNode["TIIUCLELL_CALLID"].InnerText = "2";
            }
        }

        /// <summary>
        /// Adds one typeID entry per pasted channel under the ZN_PER_ASGN_DLH_TYPE_GRP group, with
        /// one zone element per zone ID. zoneListID, channelAddedID and channelAddedType are
        /// aligned by index: entry k links zone zoneListID[k] to channel channelAddedID[k]. addedID
        /// receives the listlet IDs assigned to the entries.
        /// </summary>
        private void AddItemInUpdDoc4Paste(string typeID, ref ArrayList zoneListID, 
            out ArrayList addedID, ref XmlDocument updDoc, ref ArrayList channelAddedID, ref ArrayList channelAddedType)
        {
            addedID = new ArrayList();
            CCustomExceptionHandler.HandleNew(addedID);

            try
            {
                string index;
                // If the type itself is not available, error 1032 is thrown before anything is
                // changed.
                if (!this.fldRange.ValidateAvail(typeID, out index))
                {
                    CCustomException e;
                    e = CCustomExceptionHandler.CreateException(1032u,
                        GetType().ToString(), "Add", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw e;
                }

                XmlNode unpackPackDocRoot = unpackPackDoc.DocumentElement;
                // The template for the type's fields is the first element named typeID anywhere in
                // unpackPackDoc. If none exists, error 1036 is thrown.
                XmlNode unpackPackTypeIDNode = unpackPackDocRoot.SelectSingleNode("//" + typeID);
                if (unpackPackTypeIDNode == null)
                {
                    CCustomException e;
                    e = CCustomExceptionHandler.CreateException(1036u,
                        GetType().ToString(), "AddItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw e;
                }

                string radioModel;
                deviceInfo.GetModel(out radioModel);
                string cpMajorMinorVer = null;
                deviceInfo.GetCPVer(out cpMajorMinorVer);
                // The codeplug version is cut to VERSLENGTH characters for the per-field version
                // match. A shorter version string makes Substring throw into the general catch.
                cpMajorMinorVer = (cpMajorMinorVer.Substring(0, VERSLENGTH));  // cpver(Only 4 chars)

                // Maps the default prefix to updDoc's namespace URI for the zone lookup XPath
                // below.
                XmlNamespaceManager nsManager = new XmlNamespaceManager(updDoc.NameTable);
                nsManager.AddNamespace(string.Empty, updDoc.NamespaceURI);

                string userTypeIDParentTag = GetListParentTagByTypeID(typeID);
                string listTagName;
                listTagName = typeID;
                string xPathNode;

                XmlNode updParent, zoneNode, fieldNode;
                XmlAttribute attribute;
                bool indexable = true;
                ushort num2add = 0;
                int count = 0;
                int zoneID, listLetID;
                bool firstInstanceInserted = false;
                ArrayList localFldList = new ArrayList();

                #region ZN_PER_ASGN_DLH_TYPE_GRP
                // Listlet IDs for all pasted channels are reserved in one call, using the first
                // zone's ID. They are then consumed in order by the running index k across all
                // zones.
                zoneID = Convert.ToInt32(zoneListID[0], NumberFormatInfo.InvariantInfo);
                this.cpXmlHandling.GetMinAvailID(typeID, zoneID, (ushort)channelAddedID.Count, ref addedID);

                // The group is looked up as a child of the document node. When it is not found, it
                // is created and appended under the document element.
                updParent = updDoc.SelectSingleNode("ZN_PER_ASGN_DLH_TYPE_GRP");
                if (updParent == null)
                {
                    updParent = updDoc.CreateElement("ZN_PER_ASGN_DLH_TYPE_GRP");
                    updDoc.DocumentElement.AppendChild(updParent);
                }

                // Consecutive equal zone IDs form a run that is written in one pass. For
                // zoneListID {3,3,7}: j=0 gives num2add 1 and no flush, because the next ID is
                // also 3. j=1 gives num2add 2 and flushes zone 3 with k=0..1, then count becomes
                // 2. j=2 flushes zone 7 with k=2.
                for (int j = 0; j < zoneListID.Count; j++)
                {
                    zoneID = Convert.ToInt32(zoneListID[j], NumberFormatInfo.InvariantInfo);
                    num2add++;
                    if (j == zoneListID.Count - 1 || zoneID != Convert.ToInt32(zoneListID[j + 1], NumberFormatInfo.InvariantInfo))
                    {
                        // The per-zone capacity check is made only for these four model names.
                        // Other models skip it.
                        if (radioModel == "Phoenix_Neo" || radioModel == "Phoenix_NeoP" || 
                            radioModel == "Phoenix_Morpheus" || radioModel == "Phoenix_MorpheusP")
                        {
                            if (!this.cpXmlHandling.CheckItemNum(typeID, zoneID, indexable, num2add))
                            {
                                CCustomException ex1;
                                ex1 = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.ERR_RECORD_NUM_EXCEEDED, NumberFormatInfo.InvariantInfo),
                                    GetType().ToString(), "AddItemInUpdDoc", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                throw ex1;
                            }
                        }
                        
                        // The zone element is found by its ListID attribute anywhere in updDoc, so
                        // a zone that recurs in a later, separate run reuses the node already
                        // added. A new zone node is marked Enabled and tagged with the zone ID.
                        xPathNode = "descendant::ZN_PER_ASGN_DLT_TYPE" +
                                    "[@" + LISTID + "=\"" + zoneID.ToString(NumberFormatInfo.InvariantInfo) + "\"]";

                        zoneNode = updDoc.SelectSingleNode(xPathNode, nsManager);
                        if (zoneNode == null)
                        {
                            zoneNode = updDoc.CreateElement(userTypeIDParentTag);
                            attribute = updDoc.CreateAttribute("Applicable");
                            attribute.Value = "Enabled";
                            zoneNode.Attributes.Append(attribute);
                            attribute = updDoc.CreateAttribute(LISTID);
                            attribute.Value = zoneID.ToString(NumberFormatInfo.InvariantInfo);
                            zoneNode.Attributes.Append(attribute);

                            updParent.AppendChild(zoneNode);
                        }

                        // k indexes this run's slice of addedID, channelAddedID and
                        // channelAddedType, starting at the number of items already written.
                        for (int k = count; k < count + num2add; k++)
                        {
                            listLetID = Convert.ToInt32(addedID[k], NumberFormatInfo.InvariantInfo);

                            XmlNode xmlNode = updDoc.CreateNode(XmlNodeType.Element, listTagName, "");
                            attribute = updDoc.CreateAttribute("Applicable");
                            attribute.Value = "Enabled";
                            xmlNode.Attributes.Append(attribute);
                            attribute = updDoc.CreateAttribute(LISTID);
                            attribute.Value = zoneID.ToString(NumberFormatInfo.InvariantInfo);
                            xmlNode.Attributes.Append(attribute);
                            attribute = updDoc.CreateAttribute(LISTLETID);
                            attribute.Value = listLetID.ToString(NumberFormatInfo.InvariantInfo);
                            xmlNode.Attributes.Append(attribute);

                            zoneNode.AppendChild(xmlNode);
                            
                                          
                            // The first entry of a run builds its fields from the template.
                            // SelectNodes returns every same-named version of a field, and idx is
                            // advanced past all of them, so each field is handled once. This
                            // assumes the versions of a field sit next to each other in the
                            // template. A field with no version matching the codeplug version is
                            // left out.
                            if (firstInstanceInserted == false)
                            {
                                for (int idx = 0; idx < unpackPackTypeIDNode.ChildNodes.Count; idx++)
                                {
                                    string fldName = unpackPackTypeIDNode.ChildNodes[idx].Name;
                                    XmlNodeList fieldNodes = unpackPackTypeIDNode.SelectNodes(fldName);
                                    XmlNode validFieldNode = null;

                                    // get the fld that is less than and closest to cp ver
                                    validFieldNode = LocateFieldByCPVer(fieldNodes, cpMajorMinorVer);
                                    if (validFieldNode == null)
                                    {
                                        idx = idx + fieldNodes.Count - 1;
                                        continue;
                                    }

                                    XmlNode child = updDoc.CreateNode(XmlNodeType.Element, fldName, string.Empty);
                                    attribute = updDoc.CreateAttribute("Applicable");
                                    // A field is marked Enabled or NA according to its own
                                    // availability, and GetDefault fills in its value.
                                    if (fldRange.ValidateAvail(fldName, out index))
                                    {
                                        attribute.Value = "Enabled"; 
                                    }
                                    else
                                    {
                                        attribute.Value = "NA";
                                    }
                                    child.Attributes.Append(attribute);
                                    attribute = updDoc.CreateAttribute(LISTID);
                                    attribute.Value = zoneID.ToString(NumberFormatInfo.InvariantInfo);
                                    child.Attributes.Append(attribute);
                                    attribute = updDoc.CreateAttribute(LISTLETID);
                                    attribute.Value = listLetID.ToString(NumberFormatInfo.InvariantInfo);
                                    child.Attributes.Append(attribute);
                                    fldRange.GetDefault(ref child);
                                    xmlNode.AppendChild(child);
                                    // The built fields are kept so later entries in the same run
                                    // can clone them instead of rebuilding them from the template.
                                    localFldList.Add(child);
                                    idx = idx + fieldNodes.Count - 1;
                                }
                                firstInstanceInserted = true;
                            }
                            else
                            {
                                XmlNode fldClonedNode;
                                for (int idx = 0; idx < localFldList.Count; idx++)
                                {
                                    // Deep copies keep ListID and the default values. Only
                                    // ListLetID is changed to the current entry's listlet ID.
                                    fldClonedNode = updDoc.ImportNode((XmlNode)localFldList[idx], true);
                                    fldClonedNode.Attributes[LISTLETID].Value = listLetID.ToString(NumberFormatInfo.InvariantInfo);
                                    xmlNode.AppendChild(fldClonedNode);
                                }
                            }

                            // ZP_PERSITTYPE, ZP_PERSITID and ZP_PERSIT must be among the fields
                            // built or cloned above, or the assignments throw into the general
                            // catch. The channel's type comes from channelAddedType[k] only when
                            // updDoc's first grandchild is the TRK_CNV_PER_CMP_TYPE_GRP group.
                            // Otherwise the fixed CNV_PER_CMP_TYPE is used.
                            int channelID = Convert.ToInt32(channelAddedID[k], NumberFormatInfo.InvariantInfo);
                            fieldNode = xmlNode["ZP_PERSITTYPE"];
                            if (updDoc.FirstChild.FirstChild.Name == "TRK_CNV_PER_CMP_TYPE_GRP")
                            {
                                fieldNode.InnerText = channelAddedType[k].ToString();
                            }
                            else
                            {
                                fieldNode.InnerText = "CNV_PER_CMP_TYPE";
                            }
                            fieldNode = xmlNode["ZP_PERSITID"];
                            fieldNode.InnerText = channelID.ToString(NumberFormatInfo.InvariantInfo);
                            fieldNode = xmlNode["ZP_PERSIT"];
                            if (updDoc.FirstChild.FirstChild.Name == "TRK_CNV_PER_CMP_TYPE_GRP")
                            {
                                fieldNode.Attributes["TypeID"].Value = channelAddedType[k].ToString();
                            }
                            else
                            {
                                fieldNode.Attributes["TypeID"].Value = "CNV_PER_CMP_TYPE";
                            }
                            fieldNode.InnerText = channelID.ToString(NumberFormatInfo.InvariantInfo);
                        }
                        // The run state is reset so the next zone starts fresh: the field list is
                        // rebuilt from the template, and num2add counts from zero.
                        count += num2add;
                        localFldList.Clear();
                        firstInstanceInserted = false;
                        num2add = 0;
                    }
                }
                #endregion ZN_PER_ASGN_DLH_TYPE_GRP
            }
            catch (CCustomException e) {throw e;}
            catch (System.Exception e) {CCustomExceptionHandler.HandleE(e);}
        }
        
        /// <summary>
        /// doc must already exist. Any exception from LoadXml, including a null doc, is replaced
        /// with ERR_INVALID_XML.
        /// </summary>
        private void LoadXmlString(ref XmlDocument doc, string xml)
        {
            try
            {
                doc.LoadXml(xml);
            }
            catch
            {
                CCustomException e;
                e = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.ERR_INVALID_XML, NumberFormatInfo.InvariantInfo),
                    GetType().ToString(), "LoadXmlString", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw e;	
            }
        }

        #endregion Public

        #region Private
        /// <summary>
        /// Parses the layout written by CvtArrayList2BufArray. Byte 0 (the partition) is skipped.
        /// Bytes 1 to 4 hold the record count. Each record is a 2-byte type, a 2-byte ID, a 2-byte
        /// data length, then that many data bytes. For example, a count of 2 with 3 and 0 data
        /// bytes takes 5 + (6+3) + (6+0) = 20 bytes. A buffer shorter than its fields claim makes
        /// Array.Copy throw into the general catch.
        /// </summary>
        private void CvtBufArray2ArrayList(byte[] buf, out ArrayList dataList)
        {
            dataList = null;
            try
            {
                int offset = 0;

                int bpart = 1;      // sizeof(UINT8)
                int rlen = 4;       // sizeof(UINT32)
                int ishTypeLength = 2;
                int ishIDLength = 2;
                int dataLengthLength = 2;

                byte[] rlenbuf = new byte[rlen];
                byte[] ishTypeBuf = new byte[ishTypeLength];
                byte[] ishIDBuf = new byte[ishIDLength];
                byte[] dataLengthBuf = new byte[dataLengthLength];

                offset = offset + bpart;
                Array.Copy(buf, offset, rlenbuf, 0, rlenbuf.Length);
                int temp = 0;
                int nTmp = 0;

                dataConvert.LCvtByteArrayToInt(ref rlenbuf, out nTmp);

                dataList = new ArrayList();
                offset = offset + rlen;
                // The count read from the buffer drives the loop. The three small buffers are
                // reused for every record, since each Array.Copy overwrites them completely.
                for (int i = 0; i < nTmp; i++)
                {
                    CData data = new CData();
                    //
                    Array.Copy(buf, offset, ishTypeBuf, 0, ishTypeBuf.Length);
                    dataConvert.LCvtByteArrayToInt(ref ishTypeBuf, out temp);
                    data.ishType = (ushort)temp;
                    offset += ishTypeBuf.Length;
                    //
                    Array.Copy(buf, offset, ishIDBuf, 0, ishIDBuf.Length);
                    dataConvert.LCvtByteArrayToInt(ref ishIDBuf, out temp);
                    data.ishID = (ushort)temp;
                    offset += ishIDBuf.Length;
                    //
                    Array.Copy(buf, offset, dataLengthBuf, 0, dataLengthBuf.Length);
                    dataConvert.LCvtByteArrayToInt(ref dataLengthBuf, out temp);
                    data.usDataLength = (ushort)temp;
                    offset += dataLengthBuf.Length;

                    // The data array is sized from the record's own length field. The offset then
                    // skips exactly those bytes to reach the next record header.
                    data.abtData = new byte[data.usDataLength];
                    Array.Copy(buf, offset, data.abtData, 0, data.usDataLength);
                    dataList.Add(data);
                    offset += data.usDataLength;
                }
            }
            catch (CCustomException e) {throw e;}
            catch (System.Exception e) {CCustomExceptionHandler.HandleE(e);}
        }

        /// <summary>
        /// Parses a headerless list of 4-byte entries, each a 2-byte type followed by a 2-byte ID.
        /// An odd length throws ERR_INVALID_PARSING_PARAM. The entry count is Length/4, so 8 bytes
        /// give 2 entries, and a 6-byte buffer passes the check and yields 1 entry, with 2 bytes
        /// ignored.
        /// </summary>
        private void CvtISHTypeIDArray2ArrayList(byte[] buf, out ArrayList dataList)
        {
            dataList = null;

            try
            {
                CCustomException e;
                if (buf.Length != ((buf.Length/2)*2)) 
                {
                    e = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.ERR_INVALID_PARSING_PARAM, NumberFormatInfo.InvariantInfo),
                        GetType().ToString(), "CvtISHTypeArray2ArrayList", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw e;            
                }

                int offset = 0;
                int ishTypeLength = 2;
                int ishIDLength = 2;
                int noOfBytes = 0;

                byte[] ishTypeBuffer = new byte[ishTypeLength];
                byte[] ishIDBuffer = new byte[ishIDLength];
                dataList = new ArrayList();
                for (int i = 0, len = buf.Length/(ishTypeLength + ishIDLength); i < len; i++) 
                {
                    Array.Copy(buf, offset, ishTypeBuffer, 0, ishTypeBuffer.Length);
                    dataConvert.LCvtByteArrayToInt(ref ishTypeBuffer, out noOfBytes);
                    CDataTypeID data;
                    data.ishType = (ushort)noOfBytes;
                    offset += ishTypeLength;

                    Array.Copy(buf, offset, ishIDBuffer, 0, ishIDBuffer.Length);
                    dataConvert.LCvtByteArrayToInt(ref ishIDBuffer, out noOfBytes);
                    data.ishID = (ushort)noOfBytes;
                    offset += ishIDLength;
                    
                    dataList.Add(data);
                }
            }
            catch (CCustomException e) {throw e;}
            catch (System.Exception e) {CCustomExceptionHandler.HandleE(e);}
        }

        /// <summary>
        /// Reverses CvtBufArray2ArrayList. The total size is computed first: 5 header bytes plus,
        /// per record, 6 bytes and its data. For example, records with 4 and 10 data bytes give 5 +
        /// 10 + 16 = 31 bytes. Every item must be a CData with non-null abtData. The length field
        /// is written from abtData.Length.
        /// </summary>
        private void CvtArrayList2BufArray(ref ArrayList dataList, int partition, out byte[] buf)
        {
            buf = null;
            try
            {
                int offset = 0;
                int bpart = 1;      // sizeof(UINT8)
                int rlen = 4;       // sizeof(UINT32)
                int ishTypeLength = 2;
                int ishIDLength = 2;
                int dataLengthLength = 2;

                byte[] bpartbuf;
                
                int count = dataList.Count;
                int buflen = bpart + rlen;
                for (int i = 0; i < count; ++i)
                {
                    buflen += ishTypeLength + ishIDLength + dataLengthLength +
                              ((CData)dataList[i]).abtData.Length;
                }
                buf = new byte[buflen];    

                offset = 0;
                // The partition is written in the one-byte field and the record count in the
                // four-byte field, matching the offsets the parser reads.
                dataConvert.LCvtIntToByteArray(partition, out bpartbuf, bpart);
                Array.Copy(bpartbuf, 0, buf, offset, bpartbuf.Length);
                offset = offset + bpart;
                dataConvert.LCvtIntToByteArray(count, out bpartbuf, rlen);
                Array.Copy(bpartbuf, 0, buf, offset, bpartbuf.Length);
                offset = offset + rlen;
                CData data;
                for (int i = 0; i < count; i++)
                {
                    data = (CData)dataList[i];  
                    dataConvert.LCvtIntToByteArray(Convert.ToInt32(data.ishType, NumberFormatInfo.InvariantInfo), out bpartbuf, ishTypeLength);
                    Array.Copy(bpartbuf, 0, buf, offset, bpartbuf.Length);
                    offset = offset + ishTypeLength;
                    dataConvert.LCvtIntToByteArray(Convert.ToInt32(data.ishID, NumberFormatInfo.InvariantInfo), out bpartbuf, ishIDLength);
                    Array.Copy(bpartbuf, 0, buf, offset, bpartbuf.Length);
                    offset = offset + ishIDLength;
                    dataConvert.LCvtIntToByteArray(Convert.ToInt32(data.abtData.Length, NumberFormatInfo.InvariantInfo), out bpartbuf, dataLengthLength);
                    Array.Copy(bpartbuf, 0, buf, offset, bpartbuf.Length);
                    offset += dataLengthLength;
                    Array.Copy(data.abtData, 0, buf, offset, data.abtData.Length);
                    offset += Convert.ToInt32(data.usDataLength, NumberFormatInfo.InvariantInfo);
                }
            }
            catch (CCustomException e) {throw e;}
            catch (System.Exception e) {CCustomExceptionHandler.HandleE(e);}
        }

        /// <summary>
        /// Writes the same 5-byte header as CvtArrayList2BufArray, followed by 4 bytes per
        /// CDataTypeID entry. For example, 3 entries give 5 + 12 = 17 bytes. Unlike the input
        /// CvtISHTypeIDArray2ArrayList parses, this output starts with a header.
        /// </summary>
        private void CvtTypeIDArrayList2BufArray(ref ArrayList typeID, int partition, out byte[] buf)
        {
            buf = null;
            try
            {
                int offset = 0;
                int bpart = 1;      // sizeof(UINT8)
                int rlen = 4;       // sizeof(UINT32)
                int ishTypeLength = 2;
                int ishIDLength = 2;
                byte[] bpartbuf;

                int count = typeID.Count;
                int buflen = bpart + rlen;
                for (int i = 0; i < count; ++i)
                {
                    buflen += ishTypeLength + ishIDLength;
                }
                buf = new byte[buflen];

                offset = 0;
                dataConvert.LCvtIntToByteArray(partition, out bpartbuf, bpart);
                Array.Copy(bpartbuf, 0, buf, offset, bpartbuf.Length);
                offset = offset + bpart;
                dataConvert.LCvtIntToByteArray(count, out bpartbuf, rlen);
                Array.Copy(bpartbuf, 0, buf, offset, bpartbuf.Length);
                offset = offset + rlen;

                for (int i = 0; i < count; i++)
                { 
                    dataConvert.LCvtIntToByteArray(((CDataTypeID)typeID[i]).ishType,
                        out bpartbuf, ishTypeLength);
                    Array.Copy(bpartbuf, 0, buf, offset, bpartbuf.Length);
                    offset = offset + ishTypeLength;
                    dataConvert.LCvtIntToByteArray(((CDataTypeID)typeID[i]).ishID,
                        out bpartbuf, ishIDLength);
                    Array.Copy(bpartbuf, 0, buf, offset, bpartbuf.Length);
                    offset = offset + ishIDLength;
                }
            }
            catch (CCustomException e) {throw e;}
            catch (System.Exception e) {CCustomExceptionHandler.HandleE(e);}
        }

        // SecurityAdd
        private static void ArrayCopy(Array source, int sourceStartIndex, Array target, int targetStartIndex, int copyLength)
        {
            try
            {
                // The bounds check throws ERR_OUT_OF_BOUND before copying. For example, a source
                // of length 10 with start 8 and length 4 needs index 12, which is over 10. The
                // class name is passed as a literal because the method is static and has no
                // GetType() of an instance to call. Other Array.Copy failures, such as negative
                // indices, reach HandleE.
                if ((sourceStartIndex + copyLength > source.Length) || (targetStartIndex + copyLength > target.Length))
                {
                    CCustomException e;
                    e = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.ERR_OUT_OF_BOUND, NumberFormatInfo.InvariantInfo),
                                                                "CLTDApp", "ArrayCopy", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw e;
                }
                Array.Copy(source, sourceStartIndex, target, targetStartIndex, copyLength);
            }
            catch (CCustomException e) {throw e;}
            catch (System.Exception e) {CCustomExceptionHandler.HandleE(e);}
        }
		#endregion Private
        #endregion MEMBERFUNCTIONS
    }
}
