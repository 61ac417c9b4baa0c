/*
 * Handles a batch of list items of one type that are about to be deleted. It finds every other
 * GUI-data entry that points at one of those items and either repoints that entry or schedules it
 * for deletion as well. The single method picks its work from the type of the batch's first record
 * and reads referring nodes from guiData through guiDataCache, nodeCache and GetPtrToSpecificNode.
 * It writes new field, combo and attribute values into the shared updNodes document through
 * HndlFldValueDpd, HndlComboItemValDpd and HndlValAttrDpd. Follow-on deletions are appended to
 * allDelItems through Add2DelArrayList, several of them only after CheckItemNum agrees. A failed
 * check or a malformed node ends the run with a CCustomException from CCustomExceptionHandler.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using custom_exception;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace phoenix_cpservices
{
    public partial class CCPXmlHandling
    {
        /// <summary>
        /// delItemsSingleType is a non-generic SortedList keyed by integer ID whose values are
        /// DeleteItemDataNewID records (sTypeID, iListID, iListLetID, iNewListID, iNewListLetID);
        /// only the first record's sTypeID selects the branch, so the batch is treated as one type.
        /// allDelItems holds SortedList entries, each recognised here by the sTypeID of its first
        /// record, and it grows as dependents are queued. updNodes collects the resulting field
        /// changes and is taken by reference so its root can be created here; a type with no
        /// matching case changes nothing beyond that root.
        /// </summary>
        public void ChkFldValueDpd3(SortedList delItemsSingleType, System.Collections.ArrayList allDelItems, ref XmlDocument updNodes)
        {
            // Starts null and is passed by reference to every handler call in this method, so
            // whatever one handler stores there is what the next handler receives within the same
            // run.
            XmlDocument guiDataCopy = null;
            // Never reassigned, so every handler call that passes FillGrid does so with false; the
            // calls that pass a literal instead also pass false.
            bool FillGrid = false;
            // An empty batch is refused before anything is touched, because GetByIndex(0) further
            // down needs at least one record to read the type from.
            if (delItemsSingleType.Count <= 0)
            {

                CCustomException e;
                // The error paths here build their exception the same way: a numeric code, the
                // runtime type name, the method name and the current stack trace, then throw it at
                // once, so nothing after the failing check runs and earlier writes to updNodes or
                // allDelItems stay as they are.
                e = CCustomExceptionHandler.CreateException(1053, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw e;
            }

            //58867 - Fix BIIIR4_Inconsistency
            XmlElement docele = updNodes.DocumentElement;
            // When updNodes arrives without a document element, an empty UPDATES element is
            // appended as its root before any handler below writes into the document.
            if (docele == null)
            {
                //create new node
                XmlNode tempNode = updNodes.CreateNode(XmlNodeType.Element, "UPDATES", string.Empty);
                updNodes.AppendChild(tempNode);
            }
            string sCPVer;
            deviceInfoObj.GetCPVer(out sCPVer);
            sCPVer = sCPVer.Substring(0, VERSLENGTH);

            string sRadioType;
            deviceInfoObj.GetRadioType(out sRadioType);

            // The branch depends only on the record with the smallest integer key, since
            // GetByIndex on a SortedList follows key order; for example a batch keyed 4 and 9
            // whose record 4 has sTypeID "CNV_PER_CMP_TYPE" runs the first case for both records.
            string strTypeID = ((DeleteItemDataNewID)delItemsSingleType.GetByIndex(0)).sTypeID;
            // Each case scans the GUI nodes that can refer to the deleted type and compares their
            // stored ID and type with the batch; cases end with break except the
            // TRK_PER_AG_TG_FS_DLL_TYPE case, which returns, and the empty-string case, which
            // throws.
            switch (strTypeID)
            {
                // For this type four kinds of reference are handled in order: SCAN_PER_DLL_TYPE
                // children of scan lists, ZN_PER_ASGN_DLL_TYPE children of zone lists, the
                // DSGTXMEM pair on SCAN_PER_DLH_TYPE nodes, and ACCY_DATARVTCHNL nodes.
                case ("CNV_PER_CMP_TYPE"):
                    // Every SCAN_PER_DLT_TYPE node in guiData is visited; each holds
                    // SCAN_PER_DLL_TYPE children whose SP_CNVPERCOMPID and SP_CNVPERCOMPTYPE name
                    // the item they refer to.
                    List<XmlNode> nList = guiDataCache.RetrieveNodeList(guiData, "SCAN_PER_DLT_TYPE");

                    for (int j = 0; j < nList.Count; j++)
                    {
                        XmlNodeList SP_LIST_INNER = nList[j].SelectNodes("SCAN_PER_DLL_TYPE");
                        // Restarts for each parent list and is pre-incremented just before each
                        // CheckItemNum call, so the first child removed from a list is checked
                        // with 1, the second with 2; children that are repointed instead of
                        // removed do not raise the count.
                        ushort iItemsLftToDel = 0;

                        for (int i = 0; i < SP_LIST_INNER.Count; i++)
                        {

                            XmlNode tempNode = SP_LIST_INNER[i];
                            // ListID and ListLetID together address this child for the handler
                            // calls; a missing attribute makes the Value access throw, and
                            // non-numeric text makes the parse throw.
                            int ListID = Int32.Parse(tempNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                            int ListLetID = Int32.Parse(tempNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
                            string strToDelID = tempNode["SP_CNVPERCOMPID"].InnerText;
                            string strToDelType = tempNode["SP_CNVPERCOMPTYPE"].InnerText;
                            // The non-generic SortedList indexer returns null for a key it does
                            // not hold, so this asks whether the referenced ID is in the batch;
                            // the record is then fetched again and must also match the reference's
                            // type and ID before anything is changed.
                            if (((DeleteItemDataNewID)delItemsSingleType[Int32.Parse(strToDelID, NumberFormatInfo.InvariantInfo)]) != null)
                            {
                                DeleteItemDataNewID dataitem;
                                dataitem = (DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(strToDelID, NumberFormatInfo.InvariantInfo)];
                                // Both the type string and the numeric ID must agree, so a child
                                // that stores the same number under a different type is left
                                // alone.
                                if (dataitem.sTypeID == strToDelType && dataitem.iListID == Convert.ToInt32(strToDelID, NumberFormatInfo.InvariantInfo))
                                {
                                    // Only records for a whole item (iListLetID of -1) are
                                    // followed here; records that name one sub-entry of a list do
                                    // not affect these children.
                                    if (dataitem.iListLetID == -1)
                                    {
                                        // Both new IDs at -1 means the record carries no
                                        // replacement, so the referring child is removed;
                                        // otherwise it is repointed. Example: a record with
                                        // iListID 5 and iNewListID 9 turns every child holding ID
                                        // 5 into ID 9 with the record's type.
                                        if (dataitem.iNewListID == -1 && dataitem.iNewListLetID == -1)
                                        {
                                            // CheckItemNum receives the parent ListID and the
                                            // running removal count for that list; a false result
                                            // aborts the run with code 1051 before this child is
                                            // queued, leaving earlier children of the same run
                                            // already in allDelItems.
                                            if (!CheckItemNum("SCAN_PER_DLL_TYPE", Convert.ToInt32(SP_LIST_INNER[i].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo), false, ++iItemsLftToDel))
                                            {
                                                CCustomException e;
                                                e = CCustomExceptionHandler.CreateException(1051, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                                throw e;
                                            }
                                            int iListID = Convert.ToInt32(tempNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                            int iListLetID = Convert.ToInt32(tempNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
                                            // Queues the child itself under SCAN_PER_DLL_TYPE with
                                            // -1 for both replacement IDs.
                                            Add2DelArrayList(allDelItems, "SCAN_PER_DLL_TYPE", iListID, iListLetID, -1, -1);
                                        }
                                        else
                                        {
                                            string strJustDeletedType = dataitem.sTypeID;
                                            string strJustDeletedID = dataitem.iNewListID.ToString(NumberFormatInfo.InvariantInfo);
                                            // Writes the type field, then the ID field, then the
                                            // combined combo value for the same child, all at the
                                            // child's own ListID and ListLetID.
                                            HndlFldValueDpd("SP_CNVPERCOMPTYPE", strJustDeletedType, ListID, ListLetID, FillGrid, ref updNodes, ref guiDataCopy);
                                            HndlFldValueDpd("SP_CNVPERCOMPID", strJustDeletedID, ListID, ListLetID, FillGrid, ref updNodes, ref guiDataCopy);
                                            HndlComboItemValDpd("SP_CNVPERCOMP", strJustDeletedID, strJustDeletedType, ListID, ListLetID, FillGrid, ref updNodes, ref guiDataCopy);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Zone assignment children refer to items through ZP_PERSITID and
                    // ZP_PERSITTYPE; in this loop a matching child is only ever queued for
                    // deletion, never repointed, whatever the record's replacement IDs are.
                    List<XmlNode> nList1 = guiDataCache.RetrieveNodeList(guiData, "ZN_PER_ASGN_DLT_TYPE");
                    for (int j1 = 0; j1 < nList1.Count; j1++)
                    {
                        ushort iItemsLftToDel = 0;
                        XmlNodeList ZONE_PER_INNER = nList1[j1].SelectNodes("ZN_PER_ASGN_DLL_TYPE");

                        for (int i1 = 0; i1 < ZONE_PER_INNER.Count; i1++)
                        {
                            string strLeftDelType = ZONE_PER_INNER[i1]["ZP_PERSITTYPE"].InnerText;
                            string strLeftDelID = ZONE_PER_INNER[i1]["ZP_PERSITID"].InnerText;
                            if (((DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(strLeftDelID, NumberFormatInfo.InvariantInfo)]) != null)
                            {
                                DeleteItemDataNewID dataitem;
                                dataitem = (DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(strLeftDelID, NumberFormatInfo.InvariantInfo)];
                                // The ID is compared as text: the record's iListID written with
                                // the invariant culture must equal the node text exactly, so XML
                                // text "05" does not match iListID 5.
                                if (dataitem.sTypeID.Equals(strLeftDelType) && dataitem.iListID.ToString(NumberFormatInfo.InvariantInfo).Equals(strLeftDelID))
                                {
                                    if (dataitem.iListLetID == -1)
                                    {
                                        int ListID = Convert.ToInt32(ZONE_PER_INNER[i1].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                        int ListLetID = Convert.ToInt32(ZONE_PER_INNER[i1].Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
                                        // Before queueing, allDelItems is searched for a
                                        // ZN_PER_ASGN_DLT_TYPE batch that already holds this
                                        // child's parent list as a whole item; when found, the
                                        // child is neither counted nor queued separately.
                                        bool bFound = false;
                                        for (int j = 0; j < allDelItems.Count; j++)
                                        {
                                            SortedList tempSortedList;
                                            tempSortedList = (SortedList)allDelItems[j];
                                            if (((DeleteItemDataNewID)tempSortedList.GetByIndex(0)).sTypeID.Equals("ZN_PER_ASGN_DLT_TYPE"))
                                            {
                                                DeleteItemDataNewID dataitemNew;
                                                // The parent is looked up by the child's ListID key;
                                                // null means that batch does not contain the parent,
                                                // and the further checks confirm type, ID and that
                                                // the entry is a whole-list record.
                                                dataitemNew = (DeleteItemDataNewID)tempSortedList[ListID];
                                                if (dataitemNew != null && dataitemNew.sTypeID.Equals("ZN_PER_ASGN_DLT_TYPE") && dataitemNew.iListID.ToString(NumberFormatInfo.InvariantInfo).Equals(ListID.ToString(NumberFormatInfo.InvariantInfo)) && dataitemNew.iListLetID == -1)
                                                {
                                                    bFound = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (!bFound)
                                        {
                                            // Reached only when the parent is not already being
                                            // deleted; the count passed is the number of children
                                            // so far queued from this parent, starting at 1.
                                            if (!CheckItemNum("ZN_PER_ASGN_DLL_TYPE", Convert.ToInt32(ZONE_PER_INNER[i1].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo), false, ++iItemsLftToDel))
                                            {
                                                CCustomException e;
                                                e = CCustomExceptionHandler.CreateException(1051, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                                throw e;
                                            }
                                            Add2DelArrayList(allDelItems, "ZN_PER_ASGN_DLL_TYPE", ListID, ListLetID, -1, -1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // SCAN_PER_DLH_TYPE nodes carry one DSGTXMEM ID and type pair as child
                    // elements; when the pair names a deleted item it is reset, and the node
                    // itself is never queued for deletion.
                    nList1 = guiDataCache.RetrieveNodeList(guiData, "SCAN_PER_DLH_TYPE");

                    for (int msgIndex = 0; msgIndex < nList1.Count; msgIndex++)
                    {
                        int msgListID = Convert.ToInt32(nList1[msgIndex].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                        XmlNode sp_DsgTxMemID = nList1[msgIndex]["SP_DSGTXMEMID"];
                        XmlNode sp_DsgTxMemType = nList1[msgIndex]["SP_DSGTXMEMTYPE"];
                        if (((DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(sp_DsgTxMemID.InnerText, NumberFormatInfo.InvariantInfo)]) != null)
                        {
                            DeleteItemDataNewID dataitem;
                            dataitem = (DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(sp_DsgTxMemID.InnerText, NumberFormatInfo.InvariantInfo)];
                            if (dataitem.sTypeID.Equals(sp_DsgTxMemType.InnerText) && dataitem.iListID.ToString(NumberFormatInfo.InvariantInfo).Equals(sp_DsgTxMemID.InnerText))
                            {
                                if (dataitem.iListLetID == -1)
                                {
                                    string strJustDeletedType;
                                    string strJustDeletedID;
                                    // No replacement means the pair falls back to the field
                                    // defaults that fldRangeObj supplies for SP_DSGTXMEMTYPE and
                                    // SP_DSGTXMEMID; otherwise it takes the record's type and
                                    // iNewListID.
                                    if (dataitem.iNewListID == -1 && dataitem.iNewListLetID == -1)
                                    {
                                        fldRangeObj.GetDefault("SP_DSGTXMEMTYPE", out strJustDeletedType);
                                        fldRangeObj.GetDefault("SP_DSGTXMEMID", out strJustDeletedID);
                                    }
                                    else
                                    {
                                        strJustDeletedType = dataitem.sTypeID;
                                        strJustDeletedID = dataitem.iNewListID.ToString(NumberFormatInfo.InvariantInfo);
                                    }
                                    // The node's own ListID is used with ListLetID -1 because the
                                    // DSGTXMEM elements sit directly on the list node rather than
                                    // on one of its sub-entries.
                                    HndlFldValueDpd("SP_DSGTXMEMTYPE", strJustDeletedType, msgListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                    HndlFldValueDpd("SP_DSGTXMEMID", strJustDeletedID, msgListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                    HndlComboItemValDpd("SP_DSGTXMEM", strJustDeletedID, strJustDeletedType, msgListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                }
                            }
                        }
                    }

                    // ACCY_DATARVTCHNL nodes keep the referenced ID as their inner text and its
                    // type in a TypeID attribute, so the match reads both from the node itself
                    // rather than from child elements.
                    List<XmlNode> nList2 = guiDataCache.RetrieveNodeList(guiData, "ACCY_DATARVTCHNL");

                    for (int j = 0; j < nList2.Count; j++)
                    {
                        XmlNode ATData = nList2[j];
                        string strTrkOrZnType = ATData.Attributes["TypeID"].Value;
                        string strTrkOrZnID = ATData.InnerText;
                        if (((DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(strTrkOrZnID, NumberFormatInfo.InvariantInfo)]) != null)
                        {
                            DeleteItemDataNewID dataitem = (DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(strTrkOrZnID, NumberFormatInfo.InvariantInfo)];
                            // The type, the text ID and the whole-item marker are tested together;
                            // any mismatch leaves the node untouched.
                            if (dataitem.sTypeID.Equals(strTrkOrZnType) && dataitem.iListID.ToString(NumberFormatInfo.InvariantInfo).Equals(strTrkOrZnID) && dataitem.iListLetID == -1)
                            {
                                string strJustDeletedType;
                                string strJustDeletedID;
                                if (dataitem.iNewListID == -1 && dataitem.iNewListLetID == -1)
                                {
                                    fldRangeObj.GetDefault("ACCY_DATARVTCHNLTYPE", out strJustDeletedType);
                                    fldRangeObj.GetDefault("ACCY_DATARVTCHNLID", out strJustDeletedID);
                                }
                                else
                                {
                                    strJustDeletedType = dataitem.sTypeID;
                                    strJustDeletedID = dataitem.iNewListID.ToString(NumberFormatInfo.InvariantInfo);
                                }
                                // The node's own ListID attribute addresses the update, with
                                // ListLetID fixed at -1.
                                int iListID = Convert.ToInt32(ATData.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                int iListLetID = -1;
                                HndlFldValueDpd("ACCY_DATARVTCHNLTYPE", strJustDeletedType, iListID, iListLetID, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("ACCY_DATARVTCHNLID", strJustDeletedID, iListID, iListLetID, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlComboItemValDpd("ACCY_DATARVTCHNL", strJustDeletedID, strJustDeletedType, iListID, iListLetID, FillGrid, ref updNodes, ref guiDataCopy);
                            }
                        }
                    }
                    break;

                // Deleting scan lists repoints the scan-list reference of CNV_PER_CMP_TYPE and
                // TRK_PER_CMP_TYPE entries that name a deleted list; this case queues nothing for
                // deletion.
                case ("SCAN_PER_DLT_TYPE"):
                    List<XmlNode> nScan = guiDataCache.RetrieveNodeList(guiData, "CNV_PER_CMP_TYPE");

                    for (int i = 0; i < nScan.Count; i++)
                    {
                        XmlNode scanNode = nScan[i]["CP_SCANPERSLISTITID"];
                        XmlNode scanTypeNode = nScan[i]["CP_SCANPERSLISTITTYPE"];
                        if (((DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(scanNode.InnerText, NumberFormatInfo.InvariantInfo)]) != null)
                        {
                            DeleteItemDataNewID dataitem = (DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(scanNode.InnerText, NumberFormatInfo.InvariantInfo)];
                            // The stored reference type is compared with the record's sTypeID
                            // after it passes through ConvertDLTType2DLHType, while the ID is
                            // compared as invariant text against CP_SCANPERSLISTITID.
                            if (ConvertDLTType2DLHType(dataitem.sTypeID).Equals(scanTypeNode.InnerText) && dataitem.iListID.ToString(NumberFormatInfo.InvariantInfo).Equals(scanNode.InnerText) && dataitem.iListLetID == -1)
                            {
                                int iListID = Convert.ToInt32(nScan[i].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                string strJustDeletedType;
                                string strJustDeletedID;
                                // Without a replacement, fldRangeObj's defaults for
                                // CP_SCANPERSLISTITTYPE and CP_SCANPERSLISTITID are used; with
                                // one, the record's own sTypeID and iNewListID are written.
                                if (dataitem.iNewListID == -1 && dataitem.iNewListLetID == -1)
                                {
                                    fldRangeObj.GetDefault("CP_SCANPERSLISTITTYPE", out strJustDeletedType);
                                    fldRangeObj.GetDefault("CP_SCANPERSLISTITID", out strJustDeletedID);
                                }
                                else
                                {
                                    strJustDeletedType = dataitem.sTypeID;
                                    strJustDeletedID = dataitem.iNewListID.ToString(NumberFormatInfo.InvariantInfo);
                                }
                                // The combo value is written first and the separate type and ID
                                // fields after it, all at the entry's ListID with ListLetID -1.
                                HndlComboItemValDpd("CP_SCANPERSLISTIT", strJustDeletedID, strJustDeletedType, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("CP_SCANPERSLISTITTYPE", strJustDeletedType, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("CP_SCANPERSLISTITID", strJustDeletedID, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                            }
                        }
                    }
                    List<XmlNode> nList3 = guiDataCache.RetrieveNodeList(guiData, "TRK_PER_CMP_TYPE");
                    for (int i = 0; i < nList3.Count; i++)
                    {
                        XmlNode trkNode = nList3[i]["TRKP_SLITEMID"];
                        XmlNode trkTypeNode = nList3[i]["TRKP_SLITEMTYPE"];
                        // The ID is parsed once and compared numerically with iListID, unlike the
                        // text comparison in the preceding loop, so leading zeros in TRKP_SLITEMID
                        // still match.
                        int delItem = Convert.ToInt32(trkNode.InnerText, NumberFormatInfo.InvariantInfo);
                        if (((DeleteItemDataNewID)delItemsSingleType[delItem]) != null)
                        {
                            DeleteItemDataNewID dataitem = (DeleteItemDataNewID)delItemsSingleType[delItem];
                            // Matching needs the converted type, the same numeric ID and a
                            // whole-item record; other TRK_PER_CMP_TYPE entries are skipped.
                            if (ConvertDLTType2DLHType(dataitem.sTypeID).Equals(trkTypeNode.InnerText) && dataitem.iListID.Equals(delItem) && dataitem.iListLetID == -1)
                            {
                                int iListID = Convert.ToInt32(nList3[i].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                string strJustDeletedType;
                                string strJustDeletedID;
                                if (dataitem.iNewListID == -1 && dataitem.iNewListLetID == -1)
                                {
                                    fldRangeObj.GetDefault("TRKP_SLITEMTYPE", out strJustDeletedType);
                                    fldRangeObj.GetDefault("TRKP_SLITEMID", out strJustDeletedID);
                                }
                                else
                                {
                                    strJustDeletedType = dataitem.sTypeID;
                                    strJustDeletedID = dataitem.iNewListID.ToString(NumberFormatInfo.InvariantInfo);
                                }
                                HndlComboItemValDpd("TRKP_SLITEM", strJustDeletedID, strJustDeletedType, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("TRKP_SLITEMTYPE", strJustDeletedType, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("TRKP_SLITEMID", strJustDeletedID, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                            }
                        }
                    }
                    break;

                case ("SCAN_PER_DLL_TYPE"):
                    //55117-Private Messages deleted from Autotrunking/Priority scan does not get unchecked accordingly
                    for (int itemNum = 0; itemNum < delItemsSingleType.Count; itemNum++)
                    {
                        // Each record here names one sub-entry: iListID is its parent list and
                        // iListLetID the sub-entry itself, and both are used to look for
                        // references within that same parent.
                        DeleteItemDataNewID TempitemData = (DeleteItemDataNewID)delItemsSingleType.GetByIndex(itemNum);
                        int lstItmID = TempitemData.iListID;
                        int perSitLstItmID = TempitemData.iListLetID;
                        XmlNode node;
                        // GetPtrToSpecificNode returns, through its out parameter, the field node
                        // for the given name at the parent's ListID and ListLetID -1; the six
                        // lookups fetch the ID and type of the PR1, PR2 and DSGTXMEM members.
                        GetPtrToSpecificNode("SP_PR1MEMID", lstItmID, -1, out node);
                        XmlNode node1;
                        GetPtrToSpecificNode("SP_PR1MEMTYPE", lstItmID, -1, out node1);
                        XmlNode node2;
                        GetPtrToSpecificNode("SP_PR2MEMID", lstItmID, -1, out node2);
                        XmlNode node3;
                        GetPtrToSpecificNode("SP_PR2MEMTYPE", lstItmID, -1, out node3);
                        XmlNode node4;
                        GetPtrToSpecificNode("SP_DSGTXMEMID", lstItmID, -1, out node4);
                        XmlNode node5;
                        GetPtrToSpecificNode("SP_DSGTXMEMTYPE", lstItmID, -1, out node5);
                        // A member matches when its ID text equals the record's iListLetID and its
                        // type equals the batch type. PR1 and PR2 are tested as alternatives, so
                        // PR2 is not examined when PR1 matched. Example: record with iListID 3 and
                        // iListLetID 7, where SP_PR1MEMID of list 3 reads "7" with the batch type,
                        // resets only PR1.
                        if (node.InnerText.Equals(perSitLstItmID.ToString(NumberFormatInfo.InvariantInfo)) && node1.InnerText.Equals(strTypeID))
                        {
                            int pr1lstItmID = Convert.ToInt32(node.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                            int pr1perSitLstItmID = -1;
                            string strJustDeletedType;
                            string strJustDeletedID;
                            // No replacement takes fldRangeObj's defaults for the PR1 fields;
                            // otherwise the replacement's iNewListLetID is used, because these
                            // member fields hold sub-entry IDs, as the comparison above shows.
                            if (TempitemData.iNewListID == -1 && TempitemData.iNewListLetID == -1)
                            {
                                fldRangeObj.GetDefault("SP_PR1MEMTYPE", out strJustDeletedType);
                                fldRangeObj.GetDefault("SP_PR1MEMID", out strJustDeletedID);
                            }
                            else
                            {
                                strJustDeletedType = TempitemData.sTypeID;
                                strJustDeletedID = TempitemData.iNewListLetID.ToString(NumberFormatInfo.InvariantInfo);
                            }
                            // The update is addressed by the ListID attribute read from the PR1 ID
                            // node, with ListLetID -1.
                            HndlFldValueDpd("SP_PR1MEMTYPE", strJustDeletedType, pr1lstItmID, pr1perSitLstItmID, FillGrid, ref updNodes, ref guiDataCopy);
                            HndlFldValueDpd("SP_PR1MEMID", strJustDeletedID, pr1lstItmID, pr1perSitLstItmID, FillGrid, ref updNodes, ref guiDataCopy);
                            HndlComboItemValDpd("SP_PR1MEM", strJustDeletedID, strJustDeletedType, pr1lstItmID, pr1perSitLstItmID, FillGrid, ref updNodes, ref guiDataCopy);
                        }
                        else if (node2.InnerText.Equals(perSitLstItmID.ToString(NumberFormatInfo.InvariantInfo)) && node3.InnerText.Equals(strTypeID))
                        {
                            int pr2lstItmID = Convert.ToInt32(node2.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                            int pr2perSitLstItmID = -1;
                            string strJustDeletedType;
                            string strJustDeletedID;
                            // The same defaults-or-replacement choice as for PR1, applied to the
                            // PR2 fields.
                            if (TempitemData.iNewListID == -1 && TempitemData.iNewListLetID == -1)
                            {
                                fldRangeObj.GetDefault("SP_PR2MEMTYPE", out strJustDeletedType);
                                fldRangeObj.GetDefault("SP_PR2MEMID", out strJustDeletedID);
                            }
                            else
                            {
                                strJustDeletedType = TempitemData.sTypeID;
                                strJustDeletedID = TempitemData.iNewListLetID.ToString(NumberFormatInfo.InvariantInfo);
                            }
                            HndlFldValueDpd("SP_PR2MEMTYPE", strJustDeletedType, pr2lstItmID, pr2perSitLstItmID, FillGrid, ref updNodes, ref guiDataCopy);
                            HndlFldValueDpd("SP_PR2MEMID", strJustDeletedID, pr2lstItmID, pr2perSitLstItmID, FillGrid, ref updNodes, ref guiDataCopy);
                            HndlComboItemValDpd("SP_PR2MEM", strJustDeletedID, strJustDeletedType, pr2lstItmID, pr2perSitLstItmID, FillGrid, ref updNodes, ref guiDataCopy);
                        }
                        // Tested on its own rather than chained to PR1 and PR2, so a sub-entry
                        // used as the DSGTXMEM member is reset even when it also matched one of
                        // those.
                        if (node4.InnerText.Equals(perSitLstItmID.ToString(NumberFormatInfo.InvariantInfo)) && node5.InnerText.Equals(strTypeID))
                        {
                            int pr2lstItmID = Convert.ToInt32(node2.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                            int pr2perSitLstItmID = -1;
                            string strJustDeletedType;
                            string strJustDeletedID;
                            if (TempitemData.iNewListID == -1 && TempitemData.iNewListLetID == -1)
                            {
                                fldRangeObj.GetDefault("SP_DSGTXMEMTYPE", out strJustDeletedType);
                                fldRangeObj.GetDefault("SP_DSGTXMEMID", out strJustDeletedID);
                            }
                            else
                            {
                                strJustDeletedType = TempitemData.sTypeID;
                                strJustDeletedID = TempitemData.iNewListLetID.ToString(NumberFormatInfo.InvariantInfo);
                            }
                            HndlFldValueDpd("SP_DSGTXMEMTYPE", strJustDeletedType, pr2lstItmID, pr2perSitLstItmID, FillGrid, ref updNodes, ref guiDataCopy);
                            HndlFldValueDpd("SP_DSGTXMEMID", strJustDeletedID, pr2lstItmID, pr2perSitLstItmID, FillGrid, ref updNodes, ref guiDataCopy);
                            HndlComboItemValDpd("SP_DSGTXMEM", strJustDeletedID, strJustDeletedType, pr2lstItmID, pr2perSitLstItmID, FillGrid, ref updNodes, ref guiDataCopy);
                        }
                    }
                    break;

                // Deleting zone assignment lists runs in two passes over the batch: the first
                // counts every child of the lists being removed and checks the total once, the
                // second queues the item each child refers to.
                case ("ZN_PER_ASGN_DLT_TYPE"):
                    //count items on right
                    int iItemsRlftToDel = 0;
                    // Sums the ZN_PER_ASGN_DLL_TYPE children of every batch list that can still be
                    // found; for example two lists with 3 and 4 children give 7, and a list whose
                    // node is missing adds nothing.
                    for (int itemNum = 0; itemNum < delItemsSingleType.Count; itemNum++)
                    {
                        DeleteItemDataNewID TempitemData = (DeleteItemDataNewID)delItemsSingleType.GetByIndex(itemNum);
                        int lstItmID = TempitemData.iListID;
                        XmlNode tempNode;
                        GetPtrToSpecificNode("ZN_PER_ASGN_DLT_TYPE", lstItmID, -1, out tempNode);
                        if (tempNode != null)
                        {
                            XmlNodeList ZONE_PER_INNER = tempNode.SelectNodes("ZN_PER_ASGN_DLL_TYPE");
                            iItemsRlftToDel = iItemsRlftToDel + ZONE_PER_INNER.Count;
                        }
                    }
                    // One CheckItemNum call for CNV_PER_CMP_TYPE with ListID -1 covers the whole
                    // batch; if it returns false, code 1051 aborts the run before anything is
                    // queued.
                    if (!CheckItemNum("CNV_PER_CMP_TYPE", -1, false, (ushort)iItemsRlftToDel))
                    {
                        CCustomException e;
                        e = CCustomExceptionHandler.CreateException(1051, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw e;
                    }
                    //Add to sorted list
                    for (int itemNum = 0; itemNum < delItemsSingleType.Count; itemNum++)
                    {
                        // The same record order as in the counting pass, so each list's children
                        // are handled in the order of the batch keys.
                        DeleteItemDataNewID TempitemData = (DeleteItemDataNewID)delItemsSingleType.GetByIndex(itemNum);
                        int lstItmID = TempitemData.iListID;
                        XmlNode tempNode;
                        GetPtrToSpecificNode("ZN_PER_ASGN_DLT_TYPE", lstItmID, -1, out tempNode);
                        // A list node that cannot be found is skipped here as in the counting
                        // pass, rather than treated as an error.
                        if (tempNode != null)
                        {
                            XmlNodeList ZONE_PER_INNER = tempNode.SelectNodes("ZN_PER_ASGN_DLL_TYPE");
                            // A first pass over the children aborts with code 1216 if any child
                            // refers to a TRK_PER_CMP_TYPE item while sskm.IsNoSystemIdImported()
                            // returns true, so none of that list's children is queued in that
                            // case.
                            for (int i = 0; i < ZONE_PER_INNER.Count; i++)
                            {
                                XmlNode typeNode;
                                typeNode = ZONE_PER_INNER[i].SelectSingleNode("ZP_PERSITTYPE");
                                XmlNode node;
                                node = ZONE_PER_INNER[i].SelectSingleNode("ZP_PERSITID");
                                if (typeNode.InnerText.Equals("TRK_PER_CMP_TYPE"))
                                {
                                    if (sskm.IsNoSystemIdImported())
                                    {
                                        CCustomException e;
                                        e = CCustomExceptionHandler.CreateException(1216, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                        throw e;
                                    }
                                }
                            }
                            // Second pass: each child must have both ZP_PERSITTYPE and
                            // ZP_PERSITID, otherwise code 1042; a type other than CNV_PER_CMP_TYPE
                            // or TRK_PER_CMP_TYPE aborts with code 1064, leaving children queued
                            // earlier in allDelItems.
                            for (int i = 0; i < ZONE_PER_INNER.Count; i++)
                            {
                                XmlNode typeNode;
                                typeNode = ZONE_PER_INNER[i].SelectSingleNode("ZP_PERSITTYPE");
                                XmlNode node;
                                node = ZONE_PER_INNER[i].SelectSingleNode("ZP_PERSITID");
                                if (typeNode == null || node == null)
                                {
                                    CCustomException e;
                                    e = CCustomExceptionHandler.CreateException(1042, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                    throw e;
                                }
                                if (typeNode.InnerText.Equals("CNV_PER_CMP_TYPE") || typeNode.InnerText.Equals("TRK_PER_CMP_TYPE"))
                                {
                                    int iID = Convert.ToInt32(node.InnerText, NumberFormatInfo.InvariantInfo);

                                    // The referenced item is queued under its own type, carrying
                                    // the deleted zone list's iNewListID and iNewListLetID as its
                                    // replacement IDs.
                                    Add2DelArrayList(allDelItems, typeNode.InnerText, iID, -1, TempitemData.iNewListID, TempitemData.iNewListLetID);
                                    //Tfs 28376 Trunking Preference delete are not listed when selected Per TG1 and Per TG2 is deleted
                                    if (typeNode.InnerText.Equals("TRK_PER_CMP_TYPE"))
                                    {
                                        // A TRK_PER_CMP_TYPE item also brings two linked items:
                                        // the IDs stored in its TRKP_TPAGTGFLITEM and
                                        // TRKP_TPPSSLITEM fields are queued as
                                        // TRK_PER_AG_TG_FS_DLT_TYPE and TRK_PER_PREF_SITE_DLT_TYPE
                                        // with the same replacement IDs.
                                        XmlNode tempchannelid;
                                        GetPtrToSpecificNode("TRKP_TPAGTGFLITEM", iID, -1, out tempchannelid);
                                        // A missing field node aborts with code 1042 after the
                                        // item itself has already been queued on the line above.
                                        if (tempchannelid == null || tempchannelid.InnerText == null)
                                        {
                                            CCustomException e;
                                            e = CCustomExceptionHandler.CreateException(1042, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                            throw e;
                                        }

                                        Add2DelArrayList(allDelItems, "TRK_PER_AG_TG_FS_DLT_TYPE", Convert.ToInt32(tempchannelid.InnerText, NumberFormatInfo.InvariantInfo),
                                        -1, TempitemData.iNewListID, TempitemData.iNewListLetID);

                                        // The variable is cleared before the second lookup so that
                                        // a value from the first lookup is never mistaken for the
                                        // second field.
                                        tempchannelid = null;
                                        GetPtrToSpecificNode("TRKP_TPPSSLITEM", iID, -1, out tempchannelid);
                                        if (tempchannelid == null || tempchannelid.InnerText == null)
                                        {
                                            CCustomException e;
                                            e = CCustomExceptionHandler.CreateException(1042, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                            throw e;
                                        }

                                        Add2DelArrayList(allDelItems, "TRK_PER_PREF_SITE_DLT_TYPE", Convert.ToInt32(tempchannelid.InnerText, NumberFormatInfo.InvariantInfo),
                                        -1, TempitemData.iNewListID, TempitemData.iNewListLetID);
                                    }
                                }
                                else
                                {
                                    CCustomException e;
                                    e = CCustomExceptionHandler.CreateException(1064, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                    throw e;
                                }
                            }
                        }
                    }
                    break;

                // Deleting these items resets the CP_TXSIGSYSIT and CP_RXSIGSYSIT references on
                // CNV_PER_CMP_TYPE entries; in this case the replacement IDs are never read and
                // the fields always fall back to fldRangeObj defaults.
                case ("MDC_SYS_CMP_TYPE"):
                    List<XmlNode> nMDCSys = guiDataCache.RetrieveNodeList(guiData, "CNV_PER_CMP_TYPE");

                    for (int i = 0; i < nMDCSys.Count; i++)
                    {
                        XmlNode mnsssysitemtype = nMDCSys[i].SelectSingleNode("CP_TXSIGSYSITTYPE");
                        XmlNode mnsssysitemid = nMDCSys[i].SelectSingleNode("CP_TXSIGSYSITID");
                        // Both nodes must exist on every entry, so a missing one aborts with code
                        // 1042 even when that entry does not refer to any deleted item.
                        if (mnsssysitemtype == null || mnsssysitemid == null)
                        {
                            CCustomException e;
                            e = CCustomExceptionHandler.CreateException(1042, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw e;
                        }
                        if (((DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(mnsssysitemid.InnerText, NumberFormatInfo.InvariantInfo)]) != null)
                        {
                            DeleteItemDataNewID dataitem;
                            dataitem = (DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(mnsssysitemid.InnerText, NumberFormatInfo.InvariantInfo)];
                            if (dataitem.sTypeID.Equals(mnsssysitemtype.InnerText) && dataitem.iListID.ToString(NumberFormatInfo.InvariantInfo).Equals(mnsssysitemid.InnerText) && dataitem.iListLetID == -1)
                            {
                                // The entry's own ListID addresses the update; the combo value is
                                // written first, then the type and ID fields.
                                int iListID = Convert.ToInt32(nMDCSys[i].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                string strJustDeletedType;
                                string strJustDeletedID;
                                fldRangeObj.GetDefault("CP_TXSIGSYSITTYPE", out strJustDeletedType);
                                fldRangeObj.GetDefault("CP_TXSIGSYSITID", out strJustDeletedID);
                                HndlComboItemValDpd("CP_TXSIGSYSIT", strJustDeletedID, strJustDeletedType, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("CP_TXSIGSYSITTYPE", strJustDeletedType, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("CP_TXSIGSYSITID", strJustDeletedID, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                            }
                        }

                        // The RX pair is checked separately from the TX pair above, so a single
                        // entry can have both pairs reset in the same pass.
                        XmlNode manerxsysitemtype = nMDCSys[i].SelectSingleNode("CP_RXSIGSYSITTYPE");
                        XmlNode manerxsysitemid = nMDCSys[i].SelectSingleNode("CP_RXSIGSYSITID");
                        if (manerxsysitemtype == null || manerxsysitemid == null)
                        {
                            CCustomException e;
                            e = CCustomExceptionHandler.CreateException(1042, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw e;
                        }
                        if (((DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(manerxsysitemid.InnerText, NumberFormatInfo.InvariantInfo)]) != null)
                        {
                            DeleteItemDataNewID dataitem;
                            dataitem = (DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(manerxsysitemid.InnerText, NumberFormatInfo.InvariantInfo)];
                            if (dataitem.sTypeID.Equals(manerxsysitemtype.InnerText) && dataitem.iListID.ToString(NumberFormatInfo.InvariantInfo).Equals(manerxsysitemid.InnerText) && dataitem.iListLetID == -1)
                            {
                                int iListID = Convert.ToInt32(nMDCSys[i].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                string strJustDeletedType;
                                string strJustDeletedID;
                                fldRangeObj.GetDefault("CP_RXSIGSYSITTYPE", out strJustDeletedType);
                                fldRangeObj.GetDefault("CP_RXSIGSYSITID", out strJustDeletedID);
                                HndlComboItemValDpd("CP_RXSIGSYSIT", strJustDeletedID, strJustDeletedType, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("CP_RXSIGSYSITTYPE", strJustDeletedType, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("CP_RXSIGSYSITID", strJustDeletedID, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                            }
                        }
                    }

                    break;

                // Deleting RX_TG_LIST_DLT_TYPE lists resets the CP_TGLISTIT reference on
                // CNV_PER_CMP_TYPE entries to fldRangeObj defaults; replacement IDs are not read
                // in this case.
                case ("RX_TG_LIST_DLT_TYPE"):
                    List<XmlNode> nRxTg = guiDataCache.RetrieveNodeList(guiData, "CNV_PER_CMP_TYPE");

                    for (int i = 0; i < nRxTg.Count; i++)
                    {
                        int iListID = Convert.ToInt32(nRxTg[i].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                        int iListLetId = -1;
                        string strListItemID;
                        string strListItemType;
                        // Unlike the other cases, the current ID is fetched through
                        // GetUpdatedFldVal, which is given updNodes, instead of being read from
                        // the GUI node directly; its text must parse as an integer for the batch
                        // lookup.
                        GetUpdatedFldVal("CP_TGLISTITID", iListID, iListLetId, ref updNodes, out strListItemID);
                        GetUpdatedFldVal("CP_TGLISTITTYPE", iListID, iListLetId, ref updNodes, out strListItemType);
                        if (((DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(strListItemID, NumberFormatInfo.InvariantInfo)]) != null)
                        {
                            DeleteItemDataNewID dataitem;
                            dataitem = (DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(strListItemID, NumberFormatInfo.InvariantInfo)];
                            // The record's type is matched against the literal case type, and the
                            // record must be a whole-list entry whose ID text equals the fetched
                            // ID.
                            if (dataitem.sTypeID.Equals("RX_TG_LIST_DLT_TYPE") && dataitem.iListID.ToString(NumberFormatInfo.InvariantInfo).Equals(strListItemID) && dataitem.iListLetID == -1)
                            {
                                int sitelistid = Convert.ToInt32(nRxTg[i].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                string strJustDeletedType;
                                string strJustDeletedID;
                                fldRangeObj.GetDefault("CP_TGLISTITTYPE", out strJustDeletedType);
                                fldRangeObj.GetDefault("CP_TGLISTITID", out strJustDeletedID);
                                HndlComboItemValDpd("CP_TGLISTIT", strJustDeletedID, strJustDeletedType, sitelistid, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("CP_TGLISTITTYPE", strJustDeletedType, sitelistid, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("CP_TGLISTITID", strJustDeletedID, sitelistid, -1, FillGrid, ref updNodes, ref guiDataCopy);
                            }
                        }
                    }
                    break;

                // This case only checks that GetPtrToSpecificNode finds a
                // GCAI_MAP_CONNECTOR_CMP_TYPE node at ListID 0; if none is found the run aborts
                // with code 1060, and otherwise nothing is changed.
                case ("GCAI_MAP_CONNECTOR_CMP_TYPE"):
                    XmlNode gcaiConnectorCmp;
                    GetPtrToSpecificNode("GCAI_MAP_CONNECTOR_CMP_TYPE", 0, -1, out gcaiConnectorCmp);
                    if (gcaiConnectorCmp == null)
                    {
                        CCustomException e;
                        e = CCustomExceptionHandler.CreateException(1060, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw e;
                    }
                    break;

                // Deleting TRK_SYS_CMP_TYPE items first picks a surviving entry from the
                // TRKS_HMSYSID list as fallback, then repoints TRKP_TSITEM references and
                // PRIORITYSCAN entries to it.
                case ("TRK_SYS_CMP_TYPE"):

                    // The TRKS_HMSYSID nodes come from nodeCache rather than guiDataCache; a null
                    // list leaves no fallback and leads to the 1042 error below.
                    XmlNodeArrayList gUpdTrks = nodeCache.GetNodeList("TRKS_HMSYSID");

                    string sShadowTikDefault = string.Empty;
                    int iShadowTiBooleanState = 0;
                    string sBooleanSysId = string.Empty;
                    int iBooleanState = 0;

                    if (gUpdTrks != null)
                    {
                        // Surviving entries are those whose ListID is not in the batch. The first
                        // with Applicable "Enabled" wins at once; otherwise the last non-enabled
                        // survivor is kept. Example: ListIDs 1 deleted, 2 and 3 Disabled, 4
                        // Enabled gives 4; without entry 4 the result is 3.
                        for (int i = 0; i < gUpdTrks.Count; i++)
                        {
                            string sTiRef = gUpdTrks[i].Attributes["ListID"].InnerText;

                            if (!delItemsSingleType.ContainsKey(Convert.ToInt32(sTiRef, NumberFormatInfo.InvariantInfo)))
                            {
                                if (gUpdTrks[i].Attributes["Applicable"].InnerText.Equals("Enabled"))
                                {
                                    sShadowTikDefault = sTiRef;
                                    iShadowTiBooleanState = i;
                                    break;
                                }
                                else
                                {
                                    sBooleanSysId = sTiRef;
                                    iBooleanState = i;
                                }
                            }
                        }
                        // With no enabled survivor, the fallback becomes the last non-enabled one,
                        // and its index is kept so its inner text can be copied into
                        // SHADOW_HMINDID later.
                        if (sShadowTikDefault.Length == 0)
                        {
                            sShadowTikDefault = sBooleanSysId;
                            iShadowTiBooleanState = iBooleanState;
                        }
                    }
                    // Reached when every listed entry is being deleted or no list was found; there
                    // is nothing to fall back to, so the run aborts before any reference is
                    // changed.
                    if (sShadowTikDefault.Length == 0)
                    {
                        CCustomException e;
                        e = CCustomExceptionHandler.CreateException(1042, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw e;
                    }

                    List<XmlNode> nTrkHM = guiDataCache.RetrieveNodeList(guiData, "TRKP_TSITEM");

                    for (int j = 0; j < nTrkHM.Count; j++)
                    {
                        XmlNode tempNode = nTrkHM[j];
                        string strTrkID = tempNode.InnerText;
                        // Each TRKP_TSITEM whose inner text is a batch ID is pointed at the
                        // fallback, marked Disabled when the fallback equals the non-enabled
                        // choice and Enabled otherwise.
                        if (delItemsSingleType.ContainsKey(Convert.ToInt32(strTrkID, NumberFormatInfo.InvariantInfo)))
                        {
                            int trkPLDListID = Convert.ToInt32(tempNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                            if (sShadowTikDefault == sBooleanSysId)
                                HndlValAttrDpd("TRKP_TSITEM", sShadowTikDefault, "Disabled", trkPLDListID, -1, false, false, ref updNodes, ref guiDataCopy);
                            else
                                HndlValAttrDpd("TRKP_TSITEM", sShadowTikDefault, "Enabled", trkPLDListID, -1, false, false, ref updNodes, ref guiDataCopy);

                            // The entry's scan-list reference is cleared to ID "0" and type
                            // "NONE", the same values the TRK_PER_CMP_TYPE case writes below.
                            string strTrkHsmItemID = "0";
                            string strTrkHsmItemType = "NONE";

                            HndlComboItemValDpd("TRKP_SLITEM", strTrkHsmItemID, strTrkHsmItemType, trkPLDListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                            HndlFldValueDpd("TRKP_SLITEMTYPE", strTrkHsmItemType, trkPLDListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                            HndlFldValueDpd("TRKP_SLITEMID", strTrkHsmItemID, trkPLDListID, -1, FillGrid, ref updNodes, ref guiDataCopy);

                            // ChkFldValueDpd then runs the chkRange validation on this node with
                            // the same updNodes and guiDataCopy before SHADOW_HMINDID is set.
                            ChkFldValueDpd(ref tempNode, false, CCPXmlHandling.validateType.chkRange, 0, ref updNodes, ref guiDataCopy, null);

                            // The chosen TRKS_HMSYSID node is taken by the index kept above, and
                            // its inner text, not its ListID attribute, becomes the value.
                            HndlFldValueDpd("SHADOW_HMINDID", gUpdTrks[iShadowTiBooleanState].InnerText, trkPLDListID, -1, false, ref updNodes, ref guiDataCopy);
                        }
                    }

                    List<XmlNode> nPrTrkSys = guiDataCache.RetrieveNodeList(guiData, "SCANLSTELH_TRKSYSITEM");

                    for (int i = 0; i < nPrTrkSys.Count; i++)
                    {

                        XmlNode tempNode = nPrTrkSys[i];
                        string strPLTrkID = tempNode.InnerText;
                        bool priorityscan = true;
                        // Only entries whose parent's SCANLSTELH_SLTY reads "PRIORITYSCAN" are
                        // changed; a parent without that element makes the InnerText access throw.
                        if (tempNode.ParentNode["SCANLSTELH_SLTY"].InnerText != "PRIORITYSCAN")
                            priorityscan = false;
                        if (priorityscan)
                        {
                            string dtype = "TRK_SYS_CMP_TYPE";
                            if (delItemsSingleType.ContainsKey(Convert.ToInt32(strPLTrkID, NumberFormatInfo.InvariantInfo)))
                            {
                                int iTrunkPLLlstItmID = Convert.ToInt32(tempNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                int iTrunkPLPerLsID = -1;

                                // The entry's item, type and ID are set to the fallback ListID
                                // with type TRK_SYS_CMP_TYPE.
                                HndlComboItemValDpd("SCANLSTELH_TRKSYSITEM", sShadowTikDefault, dtype, iTrunkPLLlstItmID, iTrunkPLPerLsID, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("SCANLSTELH_TRKSYSITEMTYPE", dtype, iTrunkPLLlstItmID, iTrunkPLPerLsID, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("SCANLSTELH_TRKSYSITEMID", sShadowTikDefault, iTrunkPLLlstItmID, iTrunkPLPerLsID, FillGrid, ref updNodes, ref guiDataCopy);
                                // Every SCAN_PER_DLL_TYPE child of the entry's grandparent node is
                                // then queued for deletion with -1 for both replacement IDs,
                                // without a CheckItemNum call.
                                XmlNodeList TrkPLDLLInner = tempNode.ParentNode.ParentNode.SelectNodes("./SCAN_PER_DLL_TYPE");
                                for (int i1 = 0; i1 < TrkPLDLLInner.Count; i1++)
                                {
                                    int ListID = Convert.ToInt32(TrkPLDLLInner[i1].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                    int ListLetID = Convert.ToInt32(TrkPLDLLInner[i1].Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
                                    Add2DelArrayList(allDelItems, "SCAN_PER_DLL_TYPE", ListID, ListLetID, -1, -1);
                                }
                            }
                        }
                    }
                    break;

                // Handles scan-list and zone-assignment children as the CNV_PER_CMP_TYPE case
                // does, then clears TRKS_ATGTGPER and TRKS_DYNTGPER references and resets DSGTXMEM
                // references.
                case ("TRK_PER_CMP_TYPE"):
                    List<XmlNode> nPLTrkPer = guiDataCache.RetrieveNodeList(guiData, "SCAN_PER_DLT_TYPE");
                    for (int j = 0; j < nPLTrkPer.Count; j++)
                    {

                        XmlNode tempNode = nPLTrkPer[j];
                        XmlNodeList TrkPLDLLInner = tempNode.SelectNodes("SCAN_PER_DLL_TYPE");
                        // Counts removals per parent list, starting again at 0 for each
                        // SCAN_PER_DLT_TYPE node, so CheckItemNum sees 1, 2 and so on.
                        ushort iItemsLftToDel = 0;
                        for (int i = 0; i < TrkPLDLLInner.Count; i++)
                        {
                            XmlNode tempinner = TrkPLDLLInner[i];
                            int ListID = Convert.ToInt32(tempinner.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                            int ListLetID = Convert.ToInt32(tempinner.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
                            string strToDelID = tempinner["SP_CNVPERCOMPID"].InnerText;
                            string strToDelType = tempinner["SP_CNVPERCOMPTYPE"].InnerText;
                            if (((DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(strToDelID, NumberFormatInfo.InvariantInfo)]) != null)
                            {
                                DeleteItemDataNewID dataitem;
                                dataitem = (DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(strToDelID, NumberFormatInfo.InvariantInfo)];
                                if (dataitem.sTypeID == strToDelType && dataitem.iListID == Convert.ToInt32(strToDelID, NumberFormatInfo.InvariantInfo))
                                {
                                    if (dataitem.iListLetID == -1)
                                    {
                                        // Removed with a CheckItemNum guard when there is no
                                        // replacement; repointed to the record's type and
                                        // iNewListID otherwise.
                                        if (dataitem.iNewListID == -1 && dataitem.iNewListLetID == -1)
                                        {
                                            if (!CheckItemNum("SCAN_PER_DLL_TYPE", Convert.ToInt32(TrkPLDLLInner[i].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo), false, ++iItemsLftToDel))
                                            {
                                                CCustomException e;
                                                e = CCustomExceptionHandler.CreateException(1051, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                                throw e;
                                            }
                                            int iListID = Convert.ToInt32(tempinner.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                            int iListLetID = Convert.ToInt32(tempinner.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
                                            Add2DelArrayList(allDelItems, "SCAN_PER_DLL_TYPE", iListID, iListLetID, -1, -1);
                                        }
                                        else
                                        {
                                            string strJustDeletedType = dataitem.sTypeID;
                                            string strJustDeletedID = dataitem.iNewListID.ToString(NumberFormatInfo.InvariantInfo);
                                            HndlFldValueDpd("SP_CNVPERCOMPTYPE", strJustDeletedType, ListID, ListLetID, FillGrid, ref updNodes, ref guiDataCopy);
                                            HndlFldValueDpd("SP_CNVPERCOMPID", strJustDeletedID, ListID, ListLetID, FillGrid, ref updNodes, ref guiDataCopy);
                                            HndlComboItemValDpd("SP_CNVPERCOMP", strJustDeletedID, strJustDeletedType, ListID, ListLetID, FillGrid, ref updNodes, ref guiDataCopy);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    List<XmlNode> nList4 = guiDataCache.RetrieveNodeList(guiData, "ZN_PER_ASGN_DLT_TYPE");

                    for (int j = 0; j < nList4.Count; j++)
                    {
                        ushort iItemsLftToDel = 0;
                        XmlNodeList ZONE_PER_INNER = nList4[j].SelectNodes("ZN_PER_ASGN_DLL_TYPE");

                        for (int i = 0; i < ZONE_PER_INNER.Count; i++)
                        {
                            string strLeftDelType = ZONE_PER_INNER[i]["ZP_PERSITTYPE"].InnerText;
                            string strLeftDelID = ZONE_PER_INNER[i]["ZP_PERSITID"].InnerText;
                            if (((DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(strLeftDelID, NumberFormatInfo.InvariantInfo)]) != null)
                            {
                                DeleteItemDataNewID dataitem;
                                dataitem = (DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(strLeftDelID, NumberFormatInfo.InvariantInfo)];
                                if (dataitem.sTypeID.Equals(strLeftDelType) && dataitem.iListID.ToString(NumberFormatInfo.InvariantInfo).Equals(strLeftDelID))
                                {
                                    if (dataitem.iListLetID == -1)
                                    {
                                        int ListID = Convert.ToInt32(ZONE_PER_INNER[i].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                        int ListLetID = Convert.ToInt32(ZONE_PER_INNER[i].Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
                                        // The parent's own deletion is looked up in allDelItems so
                                        // that children of a list already being removed are not
                                        // queued or counted twice.
                                        bool bFound = false;
                                        for (int j1 = 0; j1 < allDelItems.Count; j1++)
                                        {
                                            SortedList tempSortedList;
                                            tempSortedList = (SortedList)allDelItems[j1];
                                            if (((DeleteItemDataNewID)tempSortedList.GetByIndex(0)).sTypeID.Equals("ZN_PER_ASGN_DLT_TYPE"))
                                            {
                                                DeleteItemDataNewID dataitemNew;
                                                dataitemNew = (DeleteItemDataNewID)tempSortedList[ListID];
                                                if (dataitemNew != null && dataitemNew.sTypeID.Equals("ZN_PER_ASGN_DLT_TYPE") && dataitemNew.iListID.ToString(NumberFormatInfo.InvariantInfo).Equals(ListID.ToString(NumberFormatInfo.InvariantInfo)) && dataitemNew.iListLetID == -1)
                                                {
                                                    bFound = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (!bFound)
                                        {
                                            if (!CheckItemNum("ZN_PER_ASGN_DLL_TYPE", Convert.ToInt32(ZONE_PER_INNER[i].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo), false, ++iItemsLftToDel))
                                            {
                                                CCustomException e;
                                                e = CCustomExceptionHandler.CreateException(1051, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                                throw e;
                                            }
                                            Add2DelArrayList(allDelItems, "ZN_PER_ASGN_DLL_TYPE", ListID, ListLetID, -1, -1);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    List<XmlNode> nList7 = guiDataCache.RetrieveNodeList(guiData, "TRKS_ATGTGPER");

                    for (int j = 0; j < nList7.Count; j++)
                    {
                        XmlNode ATPER = nList7[j];
                        // Only references whose TypeID attribute is TRK_PER_CMP_TYPE count; here
                        // membership in the batch is tested with ContainsKey, and no type or
                        // whole-item match is required on the record.
                        if (ATPER.Attributes["TypeID"].Value.Equals("TRK_PER_CMP_TYPE") && delItemsSingleType.ContainsKey(Convert.ToInt32(ATPER.InnerText, NumberFormatInfo.InvariantInfo)))
                        {
                            // A deleted reference is always cleared to ID "0" and type "NONE" in
                            // this loop; replacement IDs are not consulted.
                            string strJustDeletedID = "0";
                            string strJustDeletedType = "NONE";
                            int iListID = Convert.ToInt32(ATPER.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                            HndlFldValueDpd("TRKS_ATGTGPERTYPE", strJustDeletedType, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                            HndlFldValueDpd("TRKS_ATGTGPERID", strJustDeletedID, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                            HndlComboItemValDpd("TRKS_ATGTGPER", strJustDeletedID, strJustDeletedType, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                        }
                    }

                    List<XmlNode> nList8 = guiDataCache.RetrieveNodeList(guiData, "TRKS_DYNTGPER");

                    for (int j = 0; j < nList8.Count; j++)
                    {
                        XmlNode DYNPER = nList8[j];
                        // The same rule as for TRKS_ATGTGPER above, applied to TRKS_DYNTGPER.
                        if (DYNPER.Attributes["TypeID"].Value.Equals("TRK_PER_CMP_TYPE") && delItemsSingleType.ContainsKey(Convert.ToInt32(DYNPER.InnerText, NumberFormatInfo.InvariantInfo)))
                        {
                            string strJustDeletedID = "0";
                            string strJustDeletedType = "NONE";
                            int iListID = Convert.ToInt32(DYNPER.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                            HndlFldValueDpd("TRKS_DYNTGPERTYPE", strJustDeletedType, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                            HndlFldValueDpd("TRKS_DYNTGPERID", strJustDeletedID, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                            HndlComboItemValDpd("TRKS_DYNTGPER", strJustDeletedID, strJustDeletedType, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                        }
                    }

                    List<XmlNode> nMsg = guiDataCache.RetrieveNodeList(guiData, "SCAN_PER_DLH_TYPE");

                    for (int msgIndex = 0; msgIndex < nMsg.Count; msgIndex++)
                    {
                        int msgListID = Convert.ToInt32(nMsg[msgIndex].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                        XmlNode sp_DsgTxMemID = nMsg[msgIndex]["SP_DSGTXMEMID"];
                        XmlNode sp_DsgTxMemType = nMsg[msgIndex]["SP_DSGTXMEMTYPE"];
                        // As in the CNV_PER_CMP_TYPE case: the pair is reset to fldRangeObj
                        // defaults without a replacement, or to the record's type and iNewListID
                        // with one.
                        if (((DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(sp_DsgTxMemID.InnerText, NumberFormatInfo.InvariantInfo)]) != null)
                        {
                            DeleteItemDataNewID dataitem;
                            dataitem = (DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(sp_DsgTxMemID.InnerText, NumberFormatInfo.InvariantInfo)];
                            if (dataitem.sTypeID.Equals(sp_DsgTxMemType.InnerText) && dataitem.iListID.ToString(NumberFormatInfo.InvariantInfo).Equals(sp_DsgTxMemID.InnerText))
                            {
                                if (dataitem.iListLetID == -1)
                                {
                                    string strJustDeletedType;
                                    string strJustDeletedID;
                                    if (dataitem.iNewListID == -1 && dataitem.iNewListLetID == -1)
                                    {
                                        fldRangeObj.GetDefault("SP_DSGTXMEMTYPE", out strJustDeletedType);
                                        fldRangeObj.GetDefault("SP_DSGTXMEMID", out strJustDeletedID);
                                    }
                                    else
                                    {
                                        strJustDeletedType = dataitem.sTypeID;
                                        strJustDeletedID = dataitem.iNewListID.ToString(NumberFormatInfo.InvariantInfo);
                                    }
                                    HndlFldValueDpd("SP_DSGTXMEMTYPE", strJustDeletedType, msgListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                    HndlFldValueDpd("SP_DSGTXMEMID", strJustDeletedID, msgListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                    HndlComboItemValDpd("SP_DSGTXMEM", strJustDeletedID, strJustDeletedType, msgListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                }
                            }
                        }
                    }
                    break;

                // Resets CP_ANSYSITEM references on CNV_PER_CMP_TYPE entries and TRKS_PHONESYS
                // references on TRK_SYS_CMP_TYPE entries, always to fldRangeObj defaults.
                case ("CNV_SYS_CMP_TYPE"):
                    List<XmlNode> nCnvSys = guiDataCache.RetrieveNodeList(guiData, "CNV_PER_CMP_TYPE");

                    for (int i = 0; i < nCnvSys.Count; i++)
                    {
                        XmlNode systemType = nCnvSys[i].SelectSingleNode("CP_ANSYSITEMTYPE");
                        XmlNode systemid = nCnvSys[i].SelectSingleNode("CP_ANSYSITEMID");
                        // A missing type or ID node on any entry aborts with code 1042, whether or
                        // not that entry refers to a deleted item.
                        if (systemType == null || systemid == null)
                        {
                            CCustomException e;
                            e = CCustomExceptionHandler.CreateException(1042, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw e;
                        }
                        if (((DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(systemid.InnerText, NumberFormatInfo.InvariantInfo)]) != null)
                        {
                            DeleteItemDataNewID dataitem;
                            dataitem = (DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(systemid.InnerText, NumberFormatInfo.InvariantInfo)];
                            if (dataitem.sTypeID.Equals(systemType.InnerText) && dataitem.iListID.ToString(NumberFormatInfo.InvariantInfo).Equals(systemid.InnerText) && dataitem.iListLetID == -1)
                            {
                                int iListID = Convert.ToInt32(nCnvSys[i].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                string strJustDeletedType;
                                string strJustDeletedID;
                                fldRangeObj.GetDefault("CP_ANSYSITEMTYPE", out strJustDeletedType);
                                fldRangeObj.GetDefault("CP_ANSYSITEMID", out strJustDeletedID);
                                HndlComboItemValDpd("CP_ANSYSITEM", strJustDeletedID, strJustDeletedType, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("CP_ANSYSITEMTYPE", strJustDeletedType, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("CP_ANSYSITEMID", strJustDeletedID, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                            }
                        }
                    }

                    // The same variable is reused for the TRK_SYS_CMP_TYPE scan, which repeats the
                    // steps above for the TRKS_PHONESYS pair.
                    nCnvSys = guiDataCache.RetrieveNodeList(guiData, "TRK_SYS_CMP_TYPE");

                    for (int i = 0; i < nCnvSys.Count; i++)
                    {
                        XmlNode systemType = nCnvSys[i].SelectSingleNode("TRKS_PHONESYSTYPE");
                        XmlNode systemid = nCnvSys[i].SelectSingleNode("TRKS_PHONESYSID");
                        if (systemType == null || systemid == null)
                        {
                            CCustomException e;
                            e = CCustomExceptionHandler.CreateException(1042, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw e;
                        }
                        if (((DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(systemid.InnerText, NumberFormatInfo.InvariantInfo)]) != null)
                        {
                            DeleteItemDataNewID dataitem;
                            dataitem = (DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(systemid.InnerText, NumberFormatInfo.InvariantInfo)];
                            if (dataitem.sTypeID.Equals(systemType.InnerText) && dataitem.iListID.ToString(NumberFormatInfo.InvariantInfo).Equals(systemid.InnerText) && dataitem.iListLetID == -1)
                            {
                                int iListID = Convert.ToInt32(nCnvSys[i].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                string strJustDeletedType;
                                string strJustDeletedID;
                                fldRangeObj.GetDefault("TRKS_PHONESYSTYPE", out strJustDeletedType);
                                fldRangeObj.GetDefault("TRKS_PHONESYSID", out strJustDeletedID);
                                HndlComboItemValDpd("TRKS_PHONESYS", strJustDeletedID, strJustDeletedType, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("TRKS_PHONESYSTYPE", strJustDeletedType, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                                HndlFldValueDpd("TRKS_PHONESYSID", strJustDeletedID, iListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                            }
                        }
                    }
                    break;

                //58033 -Remove the UCL T2 ID and Global phone number from the Emergency Alarm and Emergency Call Features list
                case ("UCL_TRK_T2_ID_DLL_TYPE"):
                // Both UCL deletion types share this path over ONE_TCH_CALL_CMP_TYPE entries,
                // whose OTC_UCLITEM node is fetched through GetUpdNodeValue with updNodes.
                case ("UCL_GLB_PHONE_NUMBER_DLL_TYPE"):
                    List<XmlNode> nList5 = guiDataCache.RetrieveNodeList(guiData, "ONE_TCH_CALL_CMP_TYPE");

                    for (int i = 0; i < nList5.Count; i++)
                    {
                        int iListID = Convert.ToInt32(nList5[i].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                        int iListLetId = -1;
                        XmlNode uclItem;
                        GetUpdNodeValue("OTC_UCLITEM", iListID, iListLetId, ref updNodes, out uclItem);
                        // The item's text is the lookup key into the batch, and the match then
                        // requires the TypeID attribute to equal the record's type and the text to
                        // equal the record's iListLetID.
                        if (((DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(uclItem.InnerText, NumberFormatInfo.InvariantInfo)]) != null)
                        {
                            DeleteItemDataNewID dataitem;
                            dataitem = (DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(uclItem.InnerText, NumberFormatInfo.InvariantInfo)];
                            if (dataitem.sTypeID.Equals(uclItem.Attributes["TypeID"].Value) && dataitem.iListLetID.ToString(NumberFormatInfo.InvariantInfo).Equals(uclItem.InnerText))
                            {
                                // Without a replacement the item is cleared to ID "0" and type
                                // "NONE"; with one, the replacement's iNewListLetID becomes the
                                // new ID under the record's type.
                                if (dataitem.iNewListID == -1 && dataitem.iNewListLetID == -1)
                                {
                                    HndlFldValueDpd("OTC_UCLITEMTYPE", "NONE", iListID, iListLetId, FillGrid, ref updNodes, ref guiDataCopy);
                                    HndlFldValueDpd("OTC_UCLITEMID", "0", iListID, iListLetId, FillGrid, ref updNodes, ref guiDataCopy);
                                    HndlComboItemValDpd("OTC_UCLITEM", "0", "NONE", iListID, iListLetId, FillGrid, ref updNodes, ref guiDataCopy);
                                }
                                else
                                {
                                    string strJustDeletedType = dataitem.sTypeID;
                                    string strJustDeletedID = dataitem.iNewListLetID.ToString(NumberFormatInfo.InvariantInfo);
                                    HndlFldValueDpd("OTC_UCLITEMTYPE", strJustDeletedType, iListID, iListLetId, FillGrid, ref updNodes, ref guiDataCopy);
                                    HndlFldValueDpd("OTC_UCLITEMID", strJustDeletedID, iListID, iListLetId, FillGrid, ref updNodes, ref guiDataCopy);
                                    HndlComboItemValDpd("OTC_UCLITEM", strJustDeletedID, strJustDeletedType, iListID, iListLetId, FillGrid, ref updNodes, ref guiDataCopy);
                                }
                            }
                        }
                    }
                    break;

                case ("TRK_PER_AG_TG_FS_DLL_TYPE"):
                    XmlNode nAGList;
                    // Only the first record's iListID is read, and the XPath query gathers every
                    // TRK_PER_AG_TG_FS_DLL_TYPE sub-entry of that list anywhere in guiData.
                    int iAGListID = ((DeleteItemDataNewID)delItemsSingleType.GetByIndex(0)).iListID;
                    XmlNodeList dataItems = guiData.SelectNodes(string.Concat("//TRK_PER_AG_TG_FS_DLL_TYPE[@ListID=\"", iAGListID, "\"]"));

                    List<string> ucLetItemNameLeft = new List<string>(dataItems.Count);
                    foreach (XmlNode dataItem in dataItems)
                    {
                        // Each sub-entry must carry a ListLetID attribute, otherwise the Value
                        // access throws.
                        ucLetItemNameLeft.Add(dataItem.Attributes["ListLetID"].Value);
                    }

                    // Example: sub-entries "0", "1", "2" and deletions 0 and 2 leave ["1"] on the
                    // left and ["0", "2"] on the right; List.Remove drops only the first equal
                    // string.
                    List<string> ucLetItemNameRight = new List<string>(delItemsSingleType.Count);

                    for (int itemsRight = 0; itemsRight < delItemsSingleType.Count; itemsRight++)
                    {
                        DeleteItemDataNewID TempitemData1 = (DeleteItemDataNewID)delItemsSingleType.GetByIndex(itemsRight);
                        string strCurListLetId = TempitemData1.iListLetID.ToString(NumberFormatInfo.InvariantInfo);
                        ucLetItemNameRight.Add(strCurListLetId);
                        ucLetItemNameLeft.Remove(strCurListLetId);
                    }
                    string nextnode = "0";
                    // Indexing an empty list throws, and the catch turns that into code 2069, so a
                    // batch that removes every sub-entry of the list is refused.
                    try
                    {
                        nextnode = ucLetItemNameLeft[0];
                    }
                    catch
                    {
                        CCustomException e1;
                        // Passes the literal class name instead of GetType(), so a subclass
                        // instance still reports CCPXmlHandling here.
                        e1 = CCustomExceptionHandler.CreateException(2069, "CCPXmlHandling", "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw e1;
                    }

                    GetPtrToSpecificNode("TRKP_TGLSTEN", iAGListID, -1, out nAGList);
                    // Only when the list's TRKP_TGLSTEN points at one of the deleted sub-entries
                    // is it moved to the first survivor, in document order of the query result.
                    if ((nAGList.Attributes["TypeID"].Value.Equals("TRK_PER_AG_TG_FS_DLL_TYPE")) && (ucLetItemNameRight.Contains(nAGList.InnerText)))
                    {
                        HndlFldValueDpd("TRKP_TGLSTENTYPE", "TRK_PER_AG_TG_FS_DLL_TYPE", iAGListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                        HndlFldValueDpd("TRKP_TGLSTENID", nextnode, iAGListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                        HndlComboItemValDpd("TRKP_TGLSTEN", nextnode, "TRK_PER_AG_TG_FS_DLL_TYPE", iAGListID, -1, FillGrid, ref updNodes, ref guiDataCopy);
                    }
                    // Returns instead of breaking; nothing follows the switch, so the effect is
                    // the same.
                    return;

                // An empty type string on the first record is rejected with code 1063.
                case (""):
                    CCustomException eEmpty;
                    eEmpty = CCustomExceptionHandler.CreateException(1063, GetType().ToString(), "ChkFldValueDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw eEmpty;
            }
        }
    }
}
