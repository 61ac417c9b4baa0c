/*
 * Converts list-type control parameter data between device byte records and interface XML, and
 * builds and validates that XML. Unpack sorts incoming records into header and element records. It
 * decodes each header, then follows the chain of next-type and next-ID fields through the element
 * records to rebuild one list node per header, with its element nodes numbered in list order. Pack
 * reverses this: it writes as many elements as fit into the header record and splits the rest into
 * chained element records of bounded size. Field names are built from a type ID by suffix rules,
 * DLH_TYPE for headers and DLL_TYPE for elements, and list and element nodes carry ListID and
 * ListLetID attributes that later steps read back.
 */
using System;
using System.Diagnostics;
using System.Xml;
using custom_exception;
using System.Collections;
using System.Xml.XPath;
using System.Globalization;

namespace phoenix_cpservices
{
    //Control Parameter Data implmentation for list data types.
    internal class CExList : CCPData
    {
        /// <summary>
        /// Generic list block header type suffix
        /// </summary>
        private const string DLT_TYPE = "DLT_TYPE";

        /// <summary>
        /// Element list letter type suffix
        /// </summary>
        private const string DLL_TYPE = "DLL_TYPE";

        /// <summary>
        /// Generic list block header type suffix
        /// </summary>
        private const string DLH_TYPE = "DLH_TYPE";

        /// <summary>
        /// First List item type
        /// </summary>
        private const string FIRSTELLITEMTYPE = "FIRSTELLITEMTYPE";
        
        /// <summary>
        /// First List item id
        /// </summary>
        private const string FIRSTELLITEMID = "FIRSTELLITEMID";
            
        /// <summary>
        /// Next list item type
        /// </summary>
        private const string NEXTELLITEMTYPE = "NEXTELLITEMTYPE";

        /// <summary>
        /// Next list item id
        /// </summary>
        private const string NEXTELLITEMID = "NEXTELLITEMID";

        /// <summary>
        /// Index from header start to element item id start, to get the item id for an element
        /// </summary>
        private const string ITEMIDCATOR = "ITEMIDCATOR";

        /// <summary>
        /// Element item size, when converted to XML, what will be the size of the element item (determined by COURIER)
        /// </summary>
        private const string LEDASZ = "LEDASZ";

        /// <summary>
        /// Maximum elements which can be packed inside a block
        /// </summary>
        private const string LEQMAX = "LEQMAX";

        /// <summary>
        /// To be packed elements. This is not the total number of elements, number of elements in list
        /// </summary>
        private const string LEQ = "LEQ";

        /// <summary>
        /// Maximum number of elements to be packed into one contiguous struc
        /// </summary>
        private const string ELLLLEQMAX = "ELLLLEQMAX";

        /// <summary>
        /// Maximum number of elements to be packed into header
        /// </summary>
        private const string ELHLLEQMAX = "ELHLLEQMAX";

        /// <summary>
        /// Number of elements to packed in header
        /// </summary>
        private const string ELHLLEQ = "ELHLLEQ";

        /// <summary>
        /// Size of the block header item, determined by COURIER
        /// </summary>
        private const string HDASZ = "HDASZ";

        /// <summary>
        /// Number of elements in the element list block.
        /// </summary>
        private const string ELLLLEQ = "ELLLLEQ";

        /// <summary>
        /// Null string
        /// </summary>
        private const string STR_NULL = "NULL";

        /// <summary>
        /// Zero.
        /// </summary>
        private const string STR_ZERO = "0";

        /// <summary>
        /// Control parameter value field.
        /// </summary>
        private const string CPVAL = "CPVAL";
        
        /// <summary>
        /// Resort field
        /// </summary>
        private const string RESORT = "RESORT";

        /// <summary>
        /// Instance of CXmlProcess.
        /// </summary>
        private CXMLProcess xmlProcecss;

        /// <summary>
        /// Constructor to initialise the instance.
        /// </summary>
        /// <param name="cdiDeviceInfo">Device Information</param>
        /// <param name="cxhXmlHandling">Xml Handling instance.</param>
        /// <param name="unpackPackXml">Unpack  Xml for the device.</param>
        /// <param name="fldRange">Instance of range class.</param>
        /// <param name="typeIDDoc">Type ID document</param>
        public CExList(ref CDeviceInfo cdiDeviceInfo, ref CCPXmlHandling cxhXmlHandling, XmlDocument unpackPackXml, CFldRange fldRange, ref XmlDocument typeIDDoc)
            : base(ref cdiDeviceInfo, ref cxhXmlHandling, unpackPackXml, fldRange)
        {
            typeIDDoc.ToString();

            // The XML helper is created once per instance and used by Unpack for field lookups. As
            // in every method here, a CCustomException is passed through unchanged, while any
            // other exception goes to CCustomExceptionHandler.HandleE.
            try
            {
                xmlProcecss = new CXMLProcess();
            }
            catch (CCustomException customExceptionAfterExCatched)
            {
                throw customExceptionAfterExCatched;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// This routine unpacks the list item interface fields from the device.
        /// </summary>
        /// <param name="itemData">Array that contains the (custom data) and list id for each item in a particular list</param>
        /// <param name="autoCorrectionReq">identifies whether the start address has been auto corrected for def file item sizes</param>
        /// <param name="parentTag">xml node to which the unpacked xml is appended</param>
        public override void Unpack(ArrayList itemData, ref bool autoCorrectionReq, ref XmlNode parentTag)
        {
            // Unpack works in two passes. First every record is classified as header or element.
            // Then each header is decoded and its elements are gathered, first from inside the
            // header record and then by following the next-type/next-ID chain through the element
            // records, removing each matched record from the pool.
            try
            {
                // New nodes must be created by the document that owns parentTag, otherwise
                // AppendChild would reject them.
                XmlDocument guiDataDoc = parentTag.OwnerDocument;


                ArrayList headers = new ArrayList();
                ArrayList els = new ArrayList();

                string typeID = string.Empty;
                int listID = 0;

                // IsHeader throws for a type ID ending in neither DLH_TYPE nor DLL_TYPE, so one
                // unknown record aborts the whole unpack. Input order is kept within each pool.
                for (int index = 0; index < itemData.Count; index++)
                {
                    typeID = ((ItemData)itemData[index]).typeID;

                    if (IsHeader(typeID))
                    {
                        headers.Add(itemData[index]);
                    }
                    else
                    {
                        els.Add(itemData[index]);
                    }
                }

                // After the first header is decoded, nextEL is no longer empty, since it takes
                // either the reported resort status or the string NULL; later headers therefore
                // skip the RESORT step while it stays that way.
                string nextEL = string.Empty;

                for (int index = 0; index < headers.Count; index++)
                {
                    XmlNode lastInterfaceNode = null;

                    typeID = ((ItemData)headers[index]).typeID;
                    listID = ((ItemData)headers[index]).listID;
                    // The list node name is the type ID with its last eight characters replaced by
                    // DLT_TYPE, e.g. ABC_DLH_TYPE becomes ABC_DLT_TYPE.
                    string tagListParent = GetListParentTagByTypeID(typeID);

                    XmlNode listParentNode = guiDataDoc.CreateNode(XmlNodeType.Element, tagListParent, string.Empty);

                    byte[] itemValue = ((ItemData)headers[index]).bCPData;

                    // returnLstStatus starts as the current nextEL and is passed by reference so
                    // the header unpack can report a resort status back.
                    string returnLstStatus = nextEL;

                    UnpackItem(typeID, itemValue, ref autoCorrectionReq, ref listParentNode, ref returnLstStatus);

                    if (string.IsNullOrEmpty(nextEL))
                    {
                        if (!string.IsNullOrEmpty(returnLstStatus))
                        {
                            // The resort status is recorded on the caller's parent node, not on
                            // the list node.
                            XmlAttribute resortAtrribute = guiDataDoc.CreateAttribute(RESORT);
                            resortAtrribute.Value = returnLstStatus;
                            parentTag.Attributes.Append(resortAtrribute);
                            nextEL = returnLstStatus;
                        }
                        else if (string.IsNullOrEmpty(nextEL) && string.IsNullOrEmpty(returnLstStatus))
                        {
                            nextEL = STR_NULL;
                        }
                    }

                    // A header that produced no child nodes leaves its list node unattached and
                    // skips all element processing, so no element record is consumed for it.
                    if (listParentNode.ChildNodes.Count != 0)
                    {
                        XmlAttribute appAtrribute = guiDataDoc.CreateAttribute("Applicable");
                        XmlAttribute listIDAtrribute;
                        appAtrribute.Value = "Enabled";
                        listParentNode.Attributes.Append(appAtrribute);


                        listIDAtrribute = guiDataDoc.CreateAttribute("ListID");
                        listIDAtrribute.Value = listID.ToString(NumberFormatInfo.InvariantInfo);
                        listParentNode.Attributes.Append(listIDAtrribute);

                        // The list node is attached before its elements are decoded; after each
                        // UnpackItem call, the code treats listParentNode.LastChild as the item
                        // just decoded and tags it.
                        parentTag.AppendChild(listParentNode);

                        // The decoded header node and every field node under it get the same
                        // ListID, so later lookups by list ID find them.
                        listIDAtrribute = guiDataDoc.CreateAttribute("ListID");
                        listIDAtrribute.Value = listID.ToString(NumberFormatInfo.InvariantInfo);
                        listParentNode.LastChild.Attributes.Append(listIDAtrribute);

                        for (int index1 = 0; index1 < listParentNode.LastChild.ChildNodes.Count; index1++)
                        {
                            listIDAtrribute = guiDataDoc.CreateAttribute("ListID");
                            listIDAtrribute.Value = listID.ToString(NumberFormatInfo.InvariantInfo);
                            listParentNode.LastChild.ChildNodes[index1].Attributes.Append(listIDAtrribute);
                        }

                        string firstListLetTypeField = string.Empty;
                        string firstListLetIDField = string.Empty;
                        int lstlistID = 0;
                        byte[] package;

                        // Gets the names of the header's first-element type and ID fields, e.g.
                        // ABC_DLH_FIRSTELLITEMTYPE and ABC_DLH_FIRSTELLITEMID for ABC_DLH_TYPE.
                        GenerateFirstOrNextListLetTypeAndID(typeID, true, out firstListLetTypeField, out firstListLetIDField);

                        lastInterfaceNode = listParentNode.LastChild;

                        // Element data in a header record starts at 19 plus the header size, the
                        // same offset Pack writes at as element_start, so the two must change
                        // together.
                        int elOffset = 19;
                        string listLetTypeID = string.Empty;
                        string listLetID = string.Empty;
                        int elLstId = listID;
                        // Header field reads pass -1 as the list-let ID, since the header node
                        // carries no ListLetID; the check just below enforces that.
                        int elNullListLetID = -1;
                        // A header node that already carries a ListLetID is rejected with a custom
                        // exception before any field is read.
                        if (lastInterfaceNode.Attributes["ListLetID"] != null)
                        {
                            CCustomException cceException = CCustomExceptionHandler.CreateException(1053u, GetType().ToString(), "Unpack", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            //Signal the calling function of the error
                            throw cceException;
                        }

                        // The device's chain start is read before the fields are overwritten:
                        // listLetTypeID and elLstLetId drive the walk through element records
                        // further down. listLetID is reused as the output buffer for every field
                        // read.
                        xmlProcecss.GetFieldValue(firstListLetTypeField, elLstId, elNullListLetID, ref lastInterfaceNode, ref listLetID);
                        listLetTypeID = listLetID;
                        xmlProcecss.GetFieldValue(firstListLetIDField, elLstId, elNullListLetID, ref lastInterfaceNode, ref listLetID);
                        int elLstLetId = Convert.ToInt32(listLetID, NumberFormatInfo.InvariantInfo);
                        int numberOfLets = 0;

                        // The header's first-element fields are then rewritten to point at
                        // position 0 of the rebuilt list, with the DLL_TYPE element type, in place
                        // of the device IDs.
                        lastInterfaceNode[firstListLetIDField].InnerText = numberOfLets.ToString(NumberFormatInfo.InvariantInfo);

                        string nxtELTypeID = GetListLetTypeByHeaderType(typeID);
                        lastInterfaceNode[firstListLetTypeField].InnerText = nxtELTypeID;

                        // compute header size
                        string headerSzField = GetFieldNameByTypeID(typeID, HDASZ);
                        // Reads HDASZ, the header's own data size; e.g. 10 moves elOffset to 29,
                        // the byte where the first embedded element begins.
                        xmlProcess.GetFieldValue(headerSzField, listID, -1, ref lastInterfaceNode, ref listLetID);

                        int hdrSize = int.Parse(listLetID, NumberFormatInfo.InvariantInfo);
                        elOffset += hdrSize;

                        // number of elements in the list
                        string hdrNoOfElsField = GetFieldNameByTypeID(typeID, LEQ);
                        // Pack writes the total element count into this field, so noOfEls is the
                        // total for the whole list, across the header and all chained records.
                        xmlProcess.GetFieldValue(hdrNoOfElsField, listID, -1, ref lastInterfaceNode, ref listLetID);

                        int noOfEls = int.Parse(listLetID, NumberFormatInfo.InvariantInfo);
                        // An element record starts with 7 bytes ahead of its element data (Pack's
                        // subHeadstart); the scratch package reserves the same 7 leading bytes so
                        // that an element cut from the header record can be decoded with the
                        // layout of a chained one.
                        int elHdrSize = 7;


                        // Get the size of the XML element
                        string elSizeField = GetFieldNameByTypeID(typeID, LEDASZ);
                        xmlProcess.GetFieldValue(elSizeField, listID, -1, ref lastInterfaceNode, ref listLetID);

                        // LEDASZ is the byte size of one element and the stride for every element
                        // copy below; e.g. 4 puts element k of the header at elOffset + 4k.
                        int headerXmlSize = int.Parse(listLetID, NumberFormatInfo.InvariantInfo);

                        //Number of elements in header
                        string noOfElsHdrField = GetFieldNameByTypeID(typeID, ELHLLEQ);
                        xmlProcess.GetFieldValue(noOfElsHdrField, listID, -1, ref lastInterfaceNode, ref listLetID);

                        // ELHLLEQ is how many elements are stored inside the header record itself,
                        // the lets value Pack wrote.
                        int noOfLetInHdr = int.Parse(listLetID, NumberFormatInfo.InvariantInfo);

                        // An empty list gets NULL as its first-element type, marking that no
                        // element follows the header.
                        if (noOfEls == 0)
                        {
                            lastInterfaceNode[firstListLetTypeField].InnerText = STR_NULL;
                        }

                        // package holds one element at a time: the 7 lead bytes plus one element's
                        // data, e.g. 7 + 4 = 11 bytes. It is reused for every element copied out
                        // of a larger record.
                        int packageSize = elHdrSize + headerXmlSize;

                        package = new byte[packageSize];

                        // The lead bytes stay zero throughout, because every later copy writes
                        // only from index 7 onward.
                        for (lstlistID = 0; lstlistID < elHdrSize; lstlistID++)
                        {
                            package[lstlistID] = 0;
                        }

                        // These two field names belong to the element type, e.g.
                        // ABC_DLL_ITEMIDCATOR and ABC_DLL_ELLLLEQ for ABC_DLL_TYPE.
                        string elItemCatorField = GetFieldNameByTypeID(nxtELTypeID, ITEMIDCATOR);
                        string elNoOfElements = GetFieldNameByTypeID(nxtELTypeID, ELLLLEQ);

                        // From here the same variables hold the element type's next-type and
                        // next-ID field names (NEXTELLITEMTYPE, NEXTELLITEMID), which every
                        // decoded element is rewritten with.
                        GenerateFirstOrNextListLetTypeAndID(typeID, false, out firstListLetTypeField, out firstListLetIDField);

                        int lstletID;

                        //Unpack elements in the header. 
                        for (lstlistID = 0; lstlistID < noOfLetInHdr; lstlistID++)
                        {
                            // Copies element k from header bytes elOffset + k*size onward into
                            // package[7..]; e.g. elOffset 29, size 4 and k 1 copy bytes 33 to 36
                            // into package 7 to 10. A header record shorter than elOffset +
                            // noOfLetInHdr*size makes this throw.
                            for (lstletID = (elOffset + (lstlistID * headerXmlSize)); lstletID < (elOffset + ((lstlistID + 1) * headerXmlSize)); lstletID++)
                            {
                                package[elHdrSize + lstletID - (elOffset + (lstlistID * headerXmlSize))] = itemValue[lstletID];
                            }

                            // numberOfLets counts decoded elements across the header and the
                            // chain. Its value before the increment becomes this element's
                            // ListLetID, so elements are numbered 0, 1, 2 in list order.
                            int this_element = numberOfLets++;
                            UnpackItem(nxtELTypeID, package, ref autoCorrectionReq, ref listParentNode, ref nextEL);

                            listIDAtrribute = guiDataDoc.CreateAttribute("ListID");
                            listIDAtrribute.Value = listID.ToString(NumberFormatInfo.InvariantInfo);
                            listParentNode.LastChild.Attributes.Append(listIDAtrribute);

                            // The element node and each field node beneath it receive both ListID
                            // and ListLetID, the pair that later lookups use to find them.
                            XmlAttribute listLetIDAtrribute = guiDataDoc.CreateAttribute("ListLetID");
                            listLetIDAtrribute.Value = this_element.ToString(NumberFormatInfo.InvariantInfo);
                            listParentNode.LastChild.Attributes.Append(listLetIDAtrribute);

                            for (int i = 0; i < listParentNode.LastChild.ChildNodes.Count; i++)
                            {
                                listIDAtrribute = guiDataDoc.CreateAttribute("ListID");
                                listIDAtrribute.Value = listID.ToString(NumberFormatInfo.InvariantInfo);
                                listParentNode.LastChild.ChildNodes[i].Attributes.Append(listIDAtrribute);

                                listLetIDAtrribute = guiDataDoc.CreateAttribute("ListLetID");
                                listLetIDAtrribute.Value = this_element.ToString(NumberFormatInfo.InvariantInfo);
                                listParentNode.LastChild.ChildNodes[i].Attributes.Append(listLetIDAtrribute);
                            }

                            lastInterfaceNode = listParentNode.LastChild;

                            // ITEMIDCATOR gets 2 and ELLLLEQ gets 1 on each rebuilt element,
                            // however the element was stored on the device.
                            int listItemType = 2;

                            lastInterfaceNode[elItemCatorField].InnerText = listItemType.ToString(NumberFormatInfo.InvariantInfo);

                            // next row which is also present, is the counterpart list element. So it has to be a complete element. 
                            listItemType = 1;

                            lastInterfaceNode[elNoOfElements].InnerText = listItemType.ToString(NumberFormatInfo.InvariantInfo);

                            // The rebuilt chain ends here only when every element of the list sits
                            // in the header and this is the last one; e.g. with 3 elements all in
                            // the header, the third makes numberOfLets 3 and gets NULL and 0.
                            // Otherwise the node points to the next position, numberOfLets after
                            // the increment.
                            if (noOfEls == noOfLetInHdr && noOfLetInHdr == numberOfLets)
                            {
                                lastInterfaceNode[firstListLetTypeField].InnerText = STR_NULL;
                                lastInterfaceNode[firstListLetIDField].InnerText = STR_ZERO;
                            }
                            else
                            {
                                lastInterfaceNode[firstListLetTypeField].InnerText = nxtELTypeID;

                                lastInterfaceNode[firstListLetIDField].InnerText = numberOfLets.ToString(NumberFormatInfo.InvariantInfo);
                            }
                        }

                        // When els is empty, the chain walk and its end checks are skipped
                        // entirely.
                        if (els.Count > 0)
                        {
                            int lstnoels = 0;

                            // Each pass finds the record named by the current type and ID and
                            // decodes all the elements it holds. It then moves to the next type
                            // and ID read from that record's first element, until the type becomes
                            // NULL.
                            while (listLetTypeID.Equals(STR_NULL) == false)
                            {
                                for (lstnoels = 0; lstnoels < els.Count; lstnoels++)
                                {
                                    // A record matches on both type ID and list ID, where the list
                                    // ID of an element record is the chain ID the previous link
                                    // named; e.g. a header whose first-element ID is 5 needs an
                                    // element record with listID 5.
                                    if (listLetTypeID.Equals(((ItemData)els[lstnoels]).typeID) &&
                                        elLstLetId == ((ItemData)els[lstnoels]).listID)
                                    {
                                        int this_element = numberOfLets++;

                                        // The first element of a record is decoded from the whole
                                        // record rather than from package, together with the
                                        // record's leading 7 bytes.
                                        itemValue = ((ItemData)els[lstnoels]).bCPData;
                                        UnpackItem(nxtELTypeID, itemValue, ref autoCorrectionReq, ref listParentNode, ref nextEL);

                                        listIDAtrribute = guiDataDoc.CreateAttribute("ListID");
                                        listIDAtrribute.Value = listID.ToString(NumberFormatInfo.InvariantInfo);
                                        listParentNode.LastChild.Attributes.Append(listIDAtrribute);

                                        XmlAttribute listLetIDAtrribute = guiDataDoc.CreateAttribute("ListLetID");
                                        listLetIDAtrribute.Value = this_element.ToString(NumberFormatInfo.InvariantInfo);
                                        listParentNode.LastChild.Attributes.Append(listLetIDAtrribute);

                                        for (int i = 0; i < listParentNode.LastChild.ChildNodes.Count; i++)
                                        {
                                            listIDAtrribute = guiDataDoc.CreateAttribute("ListID");
                                            listIDAtrribute.Value = listID.ToString(NumberFormatInfo.InvariantInfo);
                                            listParentNode.LastChild.ChildNodes[i].Attributes.Append(listIDAtrribute);

                                            listLetIDAtrribute = guiDataDoc.CreateAttribute("ListLetID");
                                            listLetIDAtrribute.Value = this_element.ToString(NumberFormatInfo.InvariantInfo);
                                            listParentNode.LastChild.ChildNodes[i].Attributes.Append(listLetIDAtrribute);
                                        }

                                        lastInterfaceNode = listParentNode.LastChild;

                                        // ListID and ListLetID are read back from the node just
                                        // tagged, to address the chain fields inside the decoded
                                        // element.
                                        lstlistID = int.Parse(lastInterfaceNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);

                                        if (lastInterfaceNode.Attributes["ListLetID"] == null)
                                        {
                                            CCustomException cceException = CCustomExceptionHandler.CreateException(1044u, GetType().ToString(),
                                            "Unpack", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                            //Signal the calling function of the error
                                            throw cceException;
                                        }

                                        lstletID = int.Parse(lastInterfaceNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
                                        // The device's next type and ID are read from this element
                                        // before they are overwritten below; they become the next
                                        // step of the walk.
                                        xmlProcecss.GetLocalFieldValue(firstListLetTypeField, lstlistID, lstletID, ref lastInterfaceNode, ref listLetID);

                                        listLetTypeID = listLetID;

                                        xmlProcecss.GetLocalFieldValue(firstListLetIDField, lstlistID, lstletID, ref lastInterfaceNode, ref listLetID);
                                        elLstLetId = int.Parse(listLetID, NumberFormatInfo.InvariantInfo);

                                        // Next row counter part
                                        int listItemType;

                                        // ELLLLEQ still holds the device's count of elements in
                                        // this record, because it is read before being set to 1;
                                        // e.g. 3 means elements 2 and 3 must be cut from the same
                                        // record.
                                        xmlProcess.GetFieldValue(elNoOfElements, listID, -1, ref lastInterfaceNode, ref listLetID);
                                        int noOfEleInples = int.Parse(listLetID, NumberFormatInfo.InvariantInfo);
                                        listItemType = 2;
                                        lastInterfaceNode[elItemCatorField].InnerText = listItemType.ToString(NumberFormatInfo.InvariantInfo);
                                        listItemType = 1;
                                        lastInterfaceNode[elNoOfElements].InnerText = listItemType.ToString(NumberFormatInfo.InvariantInfo);
                                        // The rebuilt chain ends at this node only if the device
                                        // chain ends here and the record holds just this one
                                        // element; otherwise the node points at the next position.
                                        if (listLetTypeID == STR_NULL && elLstLetId == 0 && noOfEleInples == 1)
                                        {
                                            lastInterfaceNode[firstListLetTypeField].InnerText = STR_NULL;
                                            lastInterfaceNode[firstListLetIDField].InnerText = STR_ZERO;
                                        }
                                        else
                                        {
                                            lastInterfaceNode[firstListLetTypeField].InnerText = nxtELTypeID;

                                            lastInterfaceNode[firstListLetIDField].InnerText = numberOfLets.ToString(NumberFormatInfo.InvariantInfo);
                                        }
                                        // Do a for loop for element 2 onwards
                                        for (int i = 1; i < noOfEleInples; i++)
                                        {
                                            // Copies element i from record bytes 7 + i*size onward
                                            // into package[7..]; e.g. size 4 and i 2 copy bytes 15
                                            // to 18 into package 7 to 10. package keeps its zero
                                            // lead bytes instead of the record's.
                                            for (int j = elHdrSize + (i * headerXmlSize); j < elHdrSize + ((i + 1) * headerXmlSize); j++)
                                            {
                                                package[elHdrSize + j - (elHdrSize + (i * headerXmlSize))] = itemValue[j];
                                            }

                                            this_element = numberOfLets++;
                                            UnpackItem(nxtELTypeID, package, ref autoCorrectionReq, ref listParentNode, ref nextEL);

                                            listIDAtrribute = guiDataDoc.CreateAttribute("ListID");
                                            listIDAtrribute.Value = listID.ToString(NumberFormatInfo.InvariantInfo);
                                            listParentNode.LastChild.Attributes.Append(listIDAtrribute);

                                            listLetIDAtrribute = guiDataDoc.CreateAttribute("ListLetID");
                                            listLetIDAtrribute.Value = this_element.ToString(NumberFormatInfo.InvariantInfo);
                                            listParentNode.LastChild.Attributes.Append(listLetIDAtrribute);

                                            for (int lstletnoels = 0; lstletnoels < listParentNode.LastChild.ChildNodes.Count; lstletnoels++)
                                            {
                                                listIDAtrribute = guiDataDoc.CreateAttribute("ListID");
                                                listIDAtrribute.Value = listID.ToString(NumberFormatInfo.InvariantInfo);
                                                listParentNode.LastChild.ChildNodes[lstletnoels].Attributes.Append(listIDAtrribute);

                                                listLetIDAtrribute = guiDataDoc.CreateAttribute("ListLetID");
                                                listLetIDAtrribute.Value = this_element.ToString(NumberFormatInfo.InvariantInfo);
                                                listParentNode.LastChild.ChildNodes[lstletnoels].Attributes.Append(listLetIDAtrribute);
                                            }

                                            lastInterfaceNode = listParentNode.LastChild;

                                            // next row
                                            listItemType = 2;
                                            lastInterfaceNode[elItemCatorField].InnerText = listItemType.ToString(NumberFormatInfo.InvariantInfo);

                                            listItemType = 1;
                                            lastInterfaceNode[elNoOfElements].InnerText = listItemType.ToString(NumberFormatInfo.InvariantInfo);

                                            // Only the last element of the final record, where i +
                                            // 1 equals the record's count, ends the rebuilt chain.
                                            if (listLetTypeID == STR_NULL && elLstLetId == 0 && noOfEleInples == (i + 1))
                                            {
                                                lastInterfaceNode[firstListLetTypeField].InnerText = STR_NULL;
                                                lastInterfaceNode[firstListLetIDField].InnerText = STR_ZERO;
                                            }
                                            else
                                            {
                                                lastInterfaceNode[firstListLetTypeField].InnerText = nxtELTypeID;

                                                lastInterfaceNode[firstListLetIDField].InnerText = numberOfLets.ToString(NumberFormatInfo.InvariantInfo);
                                            }
                                        }


                                        // Scanning stops once a record matches; lstnoels then
                                        // indexes that record for the removal below.
                                        break;
                                    }
                                }

                                // If the scan ran off the end, no record matched the current type
                                // and ID, and the unpack fails. A matched record is removed, so it
                                // cannot be used twice, and a chain that comes back to an already
                                // used record fails here.
                                if (lstnoels >= els.Count)
                                {
                                    CCustomException cceException = CCustomExceptionHandler.CreateException(1053u, GetType().ToString(),
                                        "Unpack", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                    //Signal the calling function of the error
                                    throw cceException;
                                }
                                else
                                {
                                    els.RemoveAt(lstnoels);
                                }


                                // Running out of records while the chain still names another one
                                // is an error.
                                if (els.Count == 0 && listLetTypeID.Equals(STR_NULL) == false)
                                {
                                    CCustomException cceException = CCustomExceptionHandler.CreateException(1045u, GetType().ToString(),
                                        "Unpack", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                    //Signal the calling function of the error
                                    throw cceException;
                                }
                            }

                            // A finished chain must also end with ID 0, the NULL and 0 pair that
                            // Pack writes on the last record.
                            if (elLstLetId != 0)
                            {
                                CCustomException cceException = CCustomExceptionHandler.CreateException(1045u, GetType().ToString(),
                                    "Unpack", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                //Signal the calling function of the error
                                throw cceException;
                            }
                        }
                    }
                }
            }
            catch (CCustomException customExceptionAfterExCatched)
            {
                throw customExceptionAfterExCatched;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// This routine packs the sequence list fields from the Interface XML to the format that can be archived into the device. 
        /// </summary>
        /// <param name="parentTag">xml node from which the xml data to be packed is fetched</param>
        /// <param name="itemData">array that contains the (custom data) and list id for each item in a particular list which need to packed in order to archive into the device</param>
        /// <param name="addedNodes">element which gets appended with the xml nodes added at run-time to get the control
        /// into the state.</param>
        /// <param name="delItems">element that contains the names of the items of the list
        ///  items of the list for which tags are missing in the xml </param>

        public override void Pack(XmlNode parentTag, ref ArrayList itemData, ref XmlNode addedNodes, ref ArrayList delItems)
        {
            // For each list node under parentTag, Pack writes one header record holding up to
            // ELHLLEQMAX elements. It then groups the remaining elements into element records of
            // up to ELLLLEQMAX each, adding all records to itemData in chain order.
            try
            {
                XmlNode childNode = null;
                int listID = 0;
                int listLetID = 0;
                string typeID = string.Empty;
                XmlNode element = null;
                bool headerFound = true;
                int rowCount;
                byte[] packed_data;
                string curTypeID = string.Empty;
                // nextTypeField and nextIDField hold field names, not values; they are reset for
                // every list.
                string nextIDField = "0";
                string nextTypeField = "0";

                for (int count1 = 0; count1 < parentTag.ChildNodes.Count; count1++)
                {
                    XmlNode userNode = parentTag.ChildNodes[count1];
                    childNode = null;
                    curTypeID = string.Empty;
                    listID = 0;
                    rowCount = 0;
                    element = null;
                    typeID = string.Empty;

                    nextIDField = "0";
                    nextTypeField = "0";

                    // Every list node must carry a numeric ListID attribute, or int.Parse fails
                    // here.
                    listID = int.Parse(userNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                    rowCount = userNode.ChildNodes.Count;

                    // Finds the first child whose name ends in DLH_TYPE; the header's size and
                    // count fields are read and written through it. A child whose name ends in
                    // neither suffix makes IsHeader throw.
                    for (int sequenceControlCounter = 0; sequenceControlCounter < rowCount; sequenceControlCounter++)
                    {
                        childNode = userNode.ChildNodes[sequenceControlCounter];
                        typeID = childNode.Name;
                        headerFound = IsHeader(typeID);
                        if (headerFound)
                        {
                            element = childNode;             //pointer element to top child
                            curTypeID = typeID;
                            break;
                        }
                    }


                    string lstEL = string.Empty;

                    // The element size and capacity fields are looked up on the header node by
                    // name, e.g. ABC_DLH_LEDASZ and ABC_DLH_LEQMAX for ABC_DLH_TYPE.
                    string letSize = GetFieldNameByTypeID(curTypeID, LEDASZ);

                    xmlProcess.GetFieldValue(letSize, listID, -1, ref element, ref lstEL);

                    int letsize = int.Parse(lstEL, NumberFormatInfo.InvariantInfo);

                    string noOfEL = GetFieldNameByTypeID(curTypeID, LEQMAX);

                    xmlProcess.GetFieldValue(noOfEL, listID, -1, ref element, ref lstEL);

                    int els = int.Parse(lstEL, NumberFormatInfo.InvariantInfo);

                    // rowCount includes the header row, so a list may hold at most LEQMAX
                    // elements; e.g. LEQMAX 10 allows 11 children.
                    if (rowCount > (els + 1))
                    {
                        CCustomException ex = CCustomExceptionHandler.CreateException(1053u, GetType().ToString(),
                            "Pack", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw ex;
                    }


                    string maxRows = GetFieldNameByTypeID(curTypeID, ELLLLEQMAX);

                    xmlProcess.GetFieldValue(maxRows, listID, -1, ref element, ref lstEL);

                    int maxListItems = int.Parse(lstEL, NumberFormatInfo.InvariantInfo);

                    string hdrsizefld = GetFieldNameByTypeID(curTypeID, ELHLLEQMAX);
                        
                    xmlProcess.GetFieldValue(hdrsizefld, listID, -1, ref element, ref lstEL);

                    int hdrspace = int.Parse(lstEL, NumberFormatInfo.InvariantInfo);
                 

                    string hdrLetSize = GetFieldNameByTypeID(curTypeID, HDASZ);

                    xmlProcess.GetFieldValue(hdrLetSize, listID, -1, ref element, ref lstEL);

                    int hdrsize = int.Parse(lstEL, NumberFormatInfo.InvariantInfo);

                    string nextTypeFld = GetFieldNameByTypeID(curTypeID, LEQ);

                    string nextIDFld = GetFieldNameByTypeID(curTypeID, ELHLLEQ);

                    // rows is the element count, taking exactly one child as the header.
                    int rows = rowCount - 1;                    //ignore top child

                    int lets = 0;


                    // lets is how many elements go into the header record, the smaller of rows and
                    // the header capacity; e.g. 12 rows with capacity 5 give 5, leaving 7 for
                    // element records.
                    if (rows >= hdrspace)
                    {
                        lets = hdrspace;
                    }
                    else
                    {
                        lets = rows;
                    }

                    // LEQ receives the total element count and ELHLLEQ the header count; Unpack
                    // reads these two values back as noOfEls and noOfLetInHdr.
                    element[nextTypeFld].InnerText = rows.ToString(NumberFormatInfo.InvariantInfo);

                    element[nextIDFld].InnerText = lets.ToString(NumberFormatInfo.InvariantInfo);

                    string nextELTypeID = GetListLetTypeByHeaderType(curTypeID);

                    // typeID still holds the header's name here because the search loop broke on
                    // it, so these are the header's first-element field names.
                    GenerateFirstOrNextListLetTypeAndID(typeID, true, out nextTypeField, out nextIDField);

                    // lstol is the number of elements left over for element records.
                    int lstol = rows - lets;

                    // The header points at the first element record by the current listLetID. That
                    // counter is not reset per list, so IDs keep counting across all lists packed
                    // in one call.
                    if (lstol > 0)
                    {
                        element[nextTypeField].InnerText = nextELTypeID;

                        element[nextIDField].InnerText = listLetID.ToString(NumberFormatInfo.InvariantInfo);
                    }
                    else
                    {
                        element[nextTypeField].InnerText = STR_NULL;

                        element[nextIDField].InnerText = "0";
                    }

                    byte[] headerData;

                    // The header is packed after its count and chain fields are set, so the packed
                    // bytes carry them.
                    PackItem(curTypeID, ref element, out headerData, ref addedNodes, ref delItems);

                    // The header record is 19 + HDASZ bytes followed by lets elements; e.g. HDASZ
                    // 10 and 5 elements of 4 bytes give 29 + 20 = 49 bytes.
                    int element_start = 19;
                    element_start += hdrsize;
                    int rcdsize = element_start + (lets * letsize);

                    packed_data = new byte[rcdsize];
                    // At most rcdsize bytes of the packed header are copied; if the packed header
                    // is shorter, the bytes up to element_start stay zero.
                    int size = (rcdsize < headerData.Length) ? rcdsize : headerData.Length;


                    Array.Copy(headerData, packed_data, size);

                    // Each packed element comes with 7 lead bytes before its data; only bytes 7 to
                    // 7 + LEDASZ - 1 are taken for the record.
                    int subHeadstart = 7;
                    int subHdrEnd = subHeadstart + letsize;

                    byte[] letDt = new byte[subHdrEnd];

                    int j = 0;
                    int childIndex = 0;

                    // Children are taken in document order, skipping header children, so element
                    // order in the XML becomes the order in the records. childIndex carries on
                    // into the loop below, so no element is packed twice.
                    while (j < lets)
                    {
                        childNode = userNode.ChildNodes[childIndex++];

                        typeID = childNode.Name;

                        headerFound = IsHeader(typeID);

                        if (!headerFound)
                        {
                            PackItem(nextELTypeID, ref childNode, out letDt, ref addedNodes, ref delItems); //packing item

                            for (int i = subHeadstart; i < subHdrEnd; i++)
                            {
                                // Element j lands at element_start + j*LEDASZ; e.g. 29 + 2*4 = 37
                                // for the third element.
                                packed_data[(element_start + (j * letsize) + (i - subHeadstart))] = letDt[i];
                            }
                            j++;
                        }
                    }


                    // The header record is added first, with the list's own ListID, before any
                    // element record.
                    ItemData tmpItem;

                    tmpItem.typeID = curTypeID;

                    tmpItem.listID = listID;

                    tmpItem.bCPData = new byte[packed_data.Length];

                    packed_data.CopyTo(tmpItem.bCPData, 0);

                    itemData.Add(tmpItem);

                    // The element type's next-type and next-ID field names are needed for the
                    // element records. The conversion yields the same DLL_TYPE name whether typeID
                    // now holds the header or an element with the same prefix, since both suffixes
                    // are eight characters.
                    GenerateFirstOrNextListLetTypeAndID(typeID, false, out nextTypeField, out nextIDField);

                    string nextElements = GetFieldNameByTypeID(nextELTypeID, ELLLLEQ);

                    // Each pass builds one element record of up to ELLLLEQMAX elements; e.g. 7
                    // remaining with a maximum of 3 give records of 3, 3 and 1.
                    while (lstol > 0)
                    {
                        int letCntr;

                        if (lstol >= maxListItems)
                        {
                            letCntr = maxListItems;
                        }
                        else
                        {
                            letCntr = lstol;
                        }

                        lstol -= letCntr;

                        bool writeData = false;

                        // An element record is 7 lead bytes plus its elements; e.g. 3 elements of
                        // 4 bytes give 19 bytes.
                        packed_data = new byte[subHeadstart + (letCntr * letsize)];

                        j = 0;

                        while (j < letCntr)
                        {
                            childNode = userNode.ChildNodes[childIndex++];

                            typeID = childNode.Name;

                            headerFound = IsHeader(typeID);

                            if (!headerFound)
                            {
                                // Only the first element of each record carries the record's chain
                                // data: its ELLLLEQ count and next type/ID are set before packing,
                                // and its 7 lead bytes become the record's lead bytes.
                                if (j == 0)
                                {
                                    writeData = true;
                                }
                                else
                                {
                                    writeData = false;
                                }

                                if (writeData)
                                {
                                    childNode[nextElements].InnerText = letCntr.ToString(NumberFormatInfo.InvariantInfo);

                                    // A record that is not the last points at ID listLetID + 1,
                                    // the ID the next record receives after the increment below.
                                    // The last record gets NULL and 0, which Unpack requires.
                                    if (lstol > 0)
                                    {
                                        childNode[nextTypeField].InnerText = nextELTypeID;

                                        int countLocal = listLetID + 1;

                                        childNode[nextIDField].InnerText = countLocal.ToString(NumberFormatInfo.InvariantInfo);
                                    }
                                    else
                                    {
                                        childNode[nextTypeField].InnerText = STR_NULL;

                                        childNode[nextIDField].InnerText = "0";
                                    }
                                }

                                PackItem(nextELTypeID, ref childNode, out letDt, ref addedNodes, ref delItems);       //packing item

                                if (writeData)
                                {
                                    for (int i = 0; i < subHeadstart; i++)
                                    {
                                        packed_data[i] = letDt[i];
                                    }
                                }
                                for (int i = subHeadstart; i < subHdrEnd; i++)
                                {
                                    // Element j's data lands at 7 + j*LEDASZ, the offset Unpack
                                    // reads back as 7 + i*size.
                                    packed_data[((j * letsize) + i)] = letDt[i];
                                }

                                j++;
                            }
                        }


                        tmpItem.typeID = nextELTypeID;

                        // The record's list ID is its chain ID, which Unpack matches against the
                        // ID named by the previous link.
                        tmpItem.listID = listLetID;

                        tmpItem.bCPData = new byte[packed_data.Length];

                        packed_data.CopyTo(tmpItem.bCPData, 0);

                        itemData.Add(tmpItem);

                        // Incrementing after each record keeps the IDs consecutive, which the
                        // listLetID + 1 link above relies on.
                        listLetID++;
                    }
                }
            }

            catch (CCustomException customExceptionAfterExClatched)
            {
                throw customExceptionAfterExClatched;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }

        }

        /// <summary>
        /// Performs the data range validations for a list data type.
        /// </summary>
        /// <param name="guiDataXML">Interface xml for the field</param>
        public override void Validate(ref string guiDataXML)
        {
            // The document is parsed with no XmlResolver, so external resources referenced by the
            // input are not fetched. Any parse failure is reported as a custom exception instead
            // of the parser's own exception.
            XmlDocument guiDataDoc = new XmlDocument();
            guiDataDoc.XmlResolver = null;
            try
            {
                guiDataDoc.LoadXml(guiDataXML);
            }
            catch
            {
                CCustomException cceException = CCustomExceptionHandler.CreateException(1092u,
                    GetType().ToString(), "Validate", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                //Signal the calling function of the error
                throw cceException;
            }

            XmlNode rootNode = guiDataDoc.DocumentElement;

            // Two levels are walked: each child of the root is a list node, and each of its
            // children is passed to ValidateItem.
            for (int prnt_child_cnt = 0; prnt_child_cnt < rootNode.ChildNodes.Count; prnt_child_cnt++)
            {
                // List def node
                XmlNode child = rootNode.ChildNodes[prnt_child_cnt];

                for (int child_child_cnt = 0; child_child_cnt < child.ChildNodes.Count; child_child_cnt++)
                {
                    XmlNode childNode = child.ChildNodes[child_child_cnt];
                    ValidateItem(ref childNode);
                }
            }
        }

        /// <summary>
        /// This routine adds the list items to an existing list item in interface xml. This will be 
        /// used during restore and backup and also while paste operation. Evolved as a dependendency in adding taggroups.
        /// </summary>
        /// <param name="typeID">The type of the item name that is to be added.</param>
        /// <param name="isListLetNeeded">gets the flag stating that the item has a list or not.</param>
        /// <param name="listID">The list id of the item.</param>
        /// <param name="listLetID">The list let id of the item.</param>
        /// <param name="topTag">The Interface xml node to which the item is to be added.</param>
        public override void Add(string typeID, bool isListLetNeeded, ArrayList
            listID, ArrayList listLetID, ref XmlNode topTag)
        {
            // Add builds either a group of whole lists, one per entry of listID, when typeID is a
            // header type, or a single list of elements when it is an element type. listLetID is
            // read in step with listID, so it needs an entry for every index that is used.
            try
            {
                int listIdcount = listID.Count;

                int listID_ = 0;

                int listLetID_ = 0;

                string tag;

                bool headerType;

                headerType = IsHeader(typeID);

                tag = GetListParentTagByTypeID(typeID);

                XmlDocument guiDataDoc = topTag.OwnerDocument;

                string availMessage;

                // The type must pass the range object's availability check before anything is
                // created.
                if (!fldRange.ValidateAvail(typeID, out availMessage))
                {
                    CCustomException cceException = CCustomExceptionHandler.CreateException(1032u,
                        GetType().ToString(), "Add", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw cceException;
                }


                // this is needed to decide if a list let needs to be added - for custom items. 
                string listLetIDType = string.Empty;
                string listLetIDField = string.Empty;

                GenerateFirstOrNextListLetTypeAndID(typeID, true, out listLetIDType, out listLetIDField);    //get first list letter type.

                // for type check
                string listLetType = string.Empty;

                // listLetType is the element type for this typeID; both ABC_DLH_TYPE and
                // ABC_DLL_TYPE give ABC_DLL_TYPE.
                listLetType = GetListLetTypeByHeaderType(typeID);

                if (headerType)
                {
                    // Header lists are wrapped in a group element named typeID plus _GRP, e.g.
                    // ABC_DLH_TYPE_GRP.
                    XmlNode listTopNode = guiDataDoc.CreateElement(typeID + "_GRP");

                    for (int index = 0; index < listIdcount; index++)
                    {
                        listID_ = Convert.ToInt32(listID[index], NumberFormatInfo.InvariantInfo);
                        XmlNode newList = guiDataDoc.CreateElement(tag);
                        XmlAttribute appAtrribute = guiDataDoc.CreateAttribute("Applicable");
                        appAtrribute.Value = "Enabled";
                        newList.Attributes.Append(appAtrribute);

                        XmlAttribute listIDAtrribute = guiDataDoc.CreateAttribute("ListID");
                        listIDAtrribute.Value = listID_.ToString(NumberFormatInfo.InvariantInfo);
                        newList.Attributes.Append(listIDAtrribute);

                        // New header lists start with SortType None.
                        XmlAttribute sortTypeAtrib = guiDataDoc.CreateAttribute("SortType");
                        sortTypeAtrib.Value = "None";
                        newList.Attributes.Append(sortTypeAtrib);

                        // The tagging below treats newList.LastChild as the item that AddItem just
                        // created.
                        AddItem(typeID, ref newList);

                        listIDAtrribute = guiDataDoc.CreateAttribute("ListID");
                        listIDAtrribute.Value = listID_.ToString(NumberFormatInfo.InvariantInfo);
                        newList.LastChild.Attributes.Append(listIDAtrribute);

                        for (int listCntr = 0; listCntr < newList.LastChild.ChildNodes.Count; listCntr++)
                        {
                            listIDAtrribute = guiDataDoc.CreateAttribute("ListID");

                            listIDAtrribute.Value = listID_.ToString(NumberFormatInfo.InvariantInfo);

                            newList.LastChild.ChildNodes[listCntr].Attributes.Append(listIDAtrribute);
                        }

                        // With isListLetNeeded, one element is added after the header, with its
                        // ListLetID taken from the same index of listLetID.
                        if (isListLetNeeded)
                        {
                            AddItem(listLetType, ref newList);

                            listLetID_ = Convert.ToInt32(listLetID[index], NumberFormatInfo.InvariantInfo);

                            listIDAtrribute = guiDataDoc.CreateAttribute("ListID");
                            listIDAtrribute.Value = listID_.ToString(NumberFormatInfo.InvariantInfo);
                            newList.LastChild.Attributes.Append(listIDAtrribute);

                            XmlAttribute listLetIDAtrribute = guiDataDoc.CreateAttribute("ListLetID");

                            listLetIDAtrribute.Value = listLetID_.ToString(NumberFormatInfo.InvariantInfo);

                            newList.LastChild.Attributes.Append(listLetIDAtrribute);

                            for (int listCntr = 0; listCntr < newList.LastChild.ChildNodes.Count; listCntr++)
                            {
                                listIDAtrribute = guiDataDoc.CreateAttribute("ListID");

                                listIDAtrribute.Value = listID_.ToString(NumberFormatInfo.InvariantInfo);

                                newList.LastChild.ChildNodes[listCntr].Attributes.Append(listIDAtrribute);

                                listLetIDAtrribute = guiDataDoc.CreateAttribute("ListLetID");

                                listLetIDAtrribute.Value = listLetID_.ToString(NumberFormatInfo.InvariantInfo);

                                newList.LastChild.ChildNodes[listCntr].Attributes.Append(listLetIDAtrribute);

                            }
                        }
                        listTopNode.AppendChild(newList);
                    }

                    topTag.AppendChild(listTopNode);
                }
                else
                {
                    // Element-type input yields one list whose ListID comes from the first entry;
                    // later entries may carry other ListIDs on their own element nodes.
                    XmlNode newList = guiDataDoc.CreateElement(tag);

                    listID_ = Convert.ToInt32(listID[0], NumberFormatInfo.InvariantInfo);
                    XmlAttribute appAtrribute = guiDataDoc.CreateAttribute("Applicable");
                    appAtrribute.Value = "Enabled";
                    newList.Attributes.Append(appAtrribute);

                    XmlAttribute listIDAtrribute = guiDataDoc.CreateAttribute("ListID");
                    listIDAtrribute.Value = listID_.ToString(NumberFormatInfo.InvariantInfo);
                    newList.Attributes.Append(listIDAtrribute);

                    for (int index = 0; index < listIdcount; index++)
                    {
                        listID_ = Convert.ToInt32(listID[index], NumberFormatInfo.InvariantInfo);

                        listLetID_ = Convert.ToInt32(listLetID[index], NumberFormatInfo.InvariantInfo);
                        //first element
                        if (index == 0)
                        {
                            // Only the first element is built by AddItem. It is tagged fully so
                            // that its clones below already have every ListID and ListLetID
                            // attribute to overwrite.
                            AddItem(listLetType, ref newList);

                            listIDAtrribute = guiDataDoc.CreateAttribute("ListID");
                            listIDAtrribute.Value = listID_.ToString(NumberFormatInfo.InvariantInfo);
                            newList.LastChild.Attributes.Append(listIDAtrribute);

                            XmlAttribute listLetIDAtrribute = guiDataDoc.CreateAttribute("ListLetID");

                            listLetIDAtrribute.Value = listLetID_.ToString(NumberFormatInfo.InvariantInfo);

                            newList.LastChild.Attributes.Append(listLetIDAtrribute);

                            for (int listCntr = 0; listCntr < newList.LastChild.ChildNodes.Count; listCntr++)
                            {
                                listIDAtrribute = guiDataDoc.CreateAttribute("ListID");

                                listIDAtrribute.Value = listID_.ToString(NumberFormatInfo.InvariantInfo);

                                newList.LastChild.ChildNodes[listCntr].Attributes.Append(listIDAtrribute);

                                listLetIDAtrribute = guiDataDoc.CreateAttribute("ListLetID");

                                listLetIDAtrribute.Value = listLetID_.ToString(NumberFormatInfo.InvariantInfo);

                                newList.LastChild.ChildNodes[listCntr].Attributes.Append(listLetIDAtrribute);


                            }
                        }
                        else
                        {
                            // Later elements are deep copies of the current last child with their
                            // IDs replaced, so they share its field values. Overwriting needs the
                            // attributes set at index 0 on the node and on every child.
                            XmlNode clonedNode = newList.LastChild.Clone();

                            string lstlstId = listID_.ToString(NumberFormatInfo.InvariantInfo);
                            string lstLetId = listLetID_.ToString(NumberFormatInfo.InvariantInfo);
                            clonedNode.Attributes["ListID"].Value = lstlstId;
                            clonedNode.Attributes["ListLetID"].Value = lstLetId;
                            for (int j = 0; j < clonedNode.ChildNodes.Count; j++)
                            {
                                clonedNode.ChildNodes[j].Attributes["ListID"].Value = lstlstId;
                                clonedNode.ChildNodes[j].Attributes["ListLetID"].Value = lstLetId;
                            }
                            newList.AppendChild(clonedNode);
                        }
                    }

                    //Append the list items to the list tag
                    topTag.AppendChild(newList);
                }
            }

            catch (CCustomException customExceptionAfterExCatched)
            {
                throw customExceptionAfterExCatched;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// Creates the field input xml which contains list of items
        /// </summary>
        /// <param name="typeID">Type ID of the list header.</param>
        /// <param name="firstListLet">1 for Header, 0 for any list let</param>
        /// <param name="listLetTypeID">Out string parameter that will give the next list let type.</param>
        /// <param name="listLetID">Out string parameter that will give the next list let id.</param>
        private void GenerateFirstOrNextListLetTypeAndID(string typeID, bool firstListLet,
            out string listLetTypeID, out string listLetID)
        {
            // An empty type ID is rejected before any suffix work, since typeID.Remove in
            // GetFieldNameByTypeID would fail on it.
            if (typeID.Length <= 0)
            {
                listLetTypeID = string.Empty;
                listLetID = string.Empty;

                CCustomException cceException = CCustomExceptionHandler.CreateException(1042u,
                    GetType().ToString(), "GenerateFirstOrNextListLetTypeAndID", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw cceException;
            }
            // For a header, the first-element fields are named from the header type itself; e.g.
            // ABC_DLH_TYPE gives ABC_DLH_FIRSTELLITEMTYPE and ABC_DLH_FIRSTELLITEMID.
            if (firstListLet)
            {
                listLetTypeID = GetFieldNameByTypeID(typeID, FIRSTELLITEMTYPE);

                listLetID = GetFieldNameByTypeID(typeID, FIRSTELLITEMID);

            }
            else
            {
                // For the next-element fields the name is first turned into the element type, so
                // ABC_DLH_TYPE gives ABC_DLL_NEXTELLITEMTYPE and ABC_DLL_NEXTELLITEMID.
                typeID = GetListLetTypeByHeaderType(typeID);

                listLetTypeID = GetFieldNameByTypeID(typeID, NEXTELLITEMTYPE);

                listLetID = GetFieldNameByTypeID(typeID, NEXTELLITEMID);
            }
        }

        /// <summary>
        /// This function identifies weather the type ID is for header or list
        /// </summary>
        /// <param name="typeID">Current Item Type ID</param>
        /// <returns>True if the typeID is for header</returns>
        private bool IsHeader(string typeID)
        {
            bool found = false;

            try
            {
                // A DLH_TYPE ending marks a header and a DLL_TYPE ending marks an element, by
                // ordinal, case-sensitive comparison. Any other ending raises a custom exception,
                // so callers get either a definite answer or an exception.
                if (typeID.EndsWith(DLH_TYPE, StringComparison.Ordinal) ||
                    typeID.EndsWith(DLH_TYPE, StringComparison.Ordinal))
                    found = true;
                else if (typeID.EndsWith(DLL_TYPE, StringComparison.Ordinal))
                    found = false;
                else
                {                    
                    CCustomException cceException = CCustomExceptionHandler.CreateException(1043u, GetType().ToString(),
                        "IsHeader", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw cceException;
                }
                return found;
            }
            catch (CCustomException customExceptionAfterExClatched)
            {
                throw customExceptionAfterExClatched;
            }
            catch (Exception exp)
            {
                CCustomExceptionHandler.HandleE(exp);
                // If HandleE returns for a non-custom exception, such as one from a null typeID,
                // the type is treated as not a header.
                return false;
            }
        }

        /// <summary>
        /// Identifies the list tag name from the Typeid.
        /// </summary>
        /// <param name="typeID">Current Item Type ID</param>
        /// <returns>tagListParent(parent tag name of list)</returns>
        private static string GetListParentTagByTypeID(string typeID)
        {
            int typeIDLength = typeID.Length;
            string tagListParent = string.Empty;

            // Whatever the suffix, the last eight characters, the length of DLT_TYPE, are replaced
            // by DLT_TYPE. A type ID shorter than eight characters makes Substring throw.
            if (typeID.EndsWith(DLH_TYPE, StringComparison.Ordinal) ||
                typeID.EndsWith(DLL_TYPE, StringComparison.Ordinal))
                tagListParent = typeID.Substring(0, typeIDLength - DLT_TYPE.Length) + DLT_TYPE;
            else
                tagListParent = typeID.Substring(0, typeIDLength - DLT_TYPE.Length) + DLT_TYPE;

            return tagListParent;
        }

        /// <summary>
        /// Generates the list let type based on header type.
        /// </summary>
        /// <param name="headerType"></param>
        /// <returns> suffix headerType (returns suffix headerType)</returns>
        private static string GetListLetTypeByHeaderType(string headerType)
        {
            int typeLen = headerType.Length;

            // Drops the last eight characters, the length of DLH_TYPE, and appends DLL_TYPE. The
            // input's suffix is not checked, so an element type maps to itself, e.g. ABC_DLL_TYPE
            // stays ABC_DLL_TYPE.
            string suffixheaderType = headerType.Substring(0, typeLen - DLH_TYPE.Length) + DLL_TYPE;

            return suffixheaderType;

        }

        /// <summary>
        /// Gets the list letter item type field from the Blueprint. Needed for only those which have a list.
        /// </summary>
        /// <param name="typeID">Item whose def needs to be filtered.</param>
        /// <param name="fieldSuffix">Field name</param>
        /// <returns>Field name of the type ID specified</returns>
        private static string GetFieldNameByTypeID(string typeID, string fieldSuffix)
        {
            // Removes the last four characters, the TYPE part of the suffix, and appends the field
            // suffix; e.g. ABC_DLH_TYPE with LEQ gives ABC_DLH_LEQ. A type ID of fewer than four
            // characters makes Remove throw.
            string prefixHeaderType = typeID.Remove(typeID.Length - 4);

            prefixHeaderType = prefixHeaderType + fieldSuffix;

            return prefixHeaderType;
        }
    }
}
