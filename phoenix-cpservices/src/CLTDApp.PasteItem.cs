/*
 * Pastes a copied XML buffer of records into the configuration held in cpXmlHandling's guiData.
 * Each record's ListID is rewritten so that it either overwrites a matching stored record or takes
 * a free id, and fields the copy lacks are filled in from type definitions with default values.
 * When aliasMatch is true, PasteItem walks every group and record itself, choosing the handling
 * from the structure of the group's first record (COMPOSITE, EXLISTH or EXLISTL), and passes the
 * document to SetUpdatedCP after each group. Otherwise it hands the whole tree to
 * IteratePasteFields and ValidatePasteFldRange. The rewritten XML goes back into xmlBuffer,
 * addedIDs gets one id per handled record (-1 for a dropped one), and the paste flag set through
 * SetSignForPaste is cleared in the finally block.
 */
using System;
using System.Collections;
using System.Xml;
using System.Globalization ;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Xml.XPath;

namespace phoenix_cpservices
{
    public partial class CLTDApp
    {
        #region public methods
        /// <summary>
        /// On return, xmlBuffer holds the rewritten document and addedIDs the resulting ids in
        /// record order. listID is read through listIndex, which advances once per inner loop pass
        /// across all groups; it is used by the CNV/TRK_PER and EXLISTL paths. cut and
        /// inSameArchive only decide whether a failed capacity check raises INSUFFICIENT_SPACE.
        /// </summary>
        public void PasteItem(out System.Collections.ArrayList addedIDs,ref string xmlBuffer,
                    ref System.Collections.ArrayList listID, bool aliasMatch, bool cut, bool inSameArchive)
        {
            // addedIDs is created before the try, so the out parameter is assigned even when the
            // paste throws. The caller then sees the ids collected up to the failure.
            addedIDs = new System.Collections.ArrayList();
            try
            {
                #region declare loacal variable
                int i = 0;
                int j = 0;
                XmlNode generatedNode = null;
                XmlNode tempNode = null;
                string tempName = string.Empty;
                XmlNode compositeNode;
                string lookupAttribute = string.Empty;
                XmlNode fieldNode = null;
                string guidataAlias = string.Empty;
                CLTDApp.TypeStruct typeStruct;
                string xPathExp = string.Empty;
                XmlNode guidataNode = null;
                string aliasName = string.Empty;
                string idValue = string.Empty;
                // availID holds the free ids requested from GetMinAvailID at the first record of a
                // group. Each new record takes availID[0] and removes it, so ids are handed out in
                // the order GetMinAvailID returned them.
                System.Collections.ArrayList availID = new System.Collections.ArrayList();
                // availCnvID and availTrkID are separate pools for CNV_PER_CMP_TYPE and
                // TRK_PER_CMP_TYPE records. Both are filled at the start of such a group because
                // records of either name go through the same branch.
                System.Collections.ArrayList availCnvID = new System.Collections.ArrayList();
                System.Collections.ArrayList availTrkID = new System.Collections.ArrayList();
                XmlNode typeNodePackDoc = null;
                XmlNode referedNode = null;
                bool pasteUpdate = false;
                // This flag is never changed, so every CheckItemNum call below receives true for
                // it.
                bool pasteUpdateTrkStat = true;
                // Counts the records that took a fresh id instead of reusing a stored one. It is
                // declared outside the group loop, so it keeps growing across groups, and every
                // CheckItemNum call receives the running total.
                ushort pasteUpdateOverwrittenRecs = 0;
                int nodeListId = -1;
                int tempListID = -1;
                int tempS = 0;
                // listIndex advances at the bottom of each inner loop pass and is never reset
                // between groups, so listID is read as one flat sequence across the whole buffer.
                int listIndex = 0;
                bool typeAlreadyPasted;
                // These three lists stay parallel. For each newly added CNV/TRK_PER record they
                // hold its new id, its element name and its listID entry, and
                // AddItemInUpdDoc4Paste receives all three at the last record of the group.
                System.Collections.ArrayList availListIdCnv = new System.Collections.ArrayList();
                System.Collections.ArrayList availListIdTrk = new System.Collections.ArrayList();
                System.Collections.ArrayList availListIdIden = new System.Collections.ArrayList();
                System.Collections.ArrayList availListIdGrp = new System.Collections.ArrayList();              
                XmlNode parentNode = null ;
                string newNodeName = string.Empty ;
                XmlNodeList fieldNodeList = null ;
                XmlNode fieldNodeSpecific;
                XmlNode importedFieldNode = null ;
                XmlAttribute  newFieldAttri ;
                XmlAttribute newFieldIdAttri  ;
                string insertAfterFieldName = string.Empty ;
                bool validValue ;
                string errMessage = string.Empty ;
                string tagName = string.Empty ;
                System.Collections.Hashtable fieldNameListHT = null ;
                System.Collections.ArrayList indexArrayList = new System.Collections.ArrayList();
                string strArrayLists = string.Empty;
                string combineName = string.Empty;
                XmlNode combineNode = null;
                string subNodeName = string.Empty;
                // alreadyAddIDs and alreadyAddTypeID are parallel lists filled for the first
                // record of a group. Each pair is a default field node and the name of the field
                // it must follow, where an empty name means first child. Later records of the
                // group replay these pairs instead of walking the type definition again.
                System.Collections.ArrayList alreadyAddIDs = new System.Collections.ArrayList();
                System.Collections.ArrayList alreadyAddTypeID = new System.Collections.ArrayList();
                string descriptionName = string.Empty ;
                XmlNode newComponentNode = null ;
                XmlNode systemTypeNode = null;
                XmlNode tmpNode = null;
                XmlNode tmpFieldNodeSpecify;
                XmlNode tmpFieldNode;
                XmlNode tmpFieldNode1;
                #endregion

                // IndexOf here is case-insensitive, while Replace is ordinal. The guard matters
                // because the replacement contains the search text: without it, an existing
                // TRK_CNV_PER_CMP_TYPE_GRP would become TRK_TRK_CNV_PER_CMP_TYPE_GRP. A match at
                // index 0 counts as absent.
                if ((xmlBuffer.IndexOf("TRK_CNV_PER_CMP_TYPE_GRP",  StringComparison.OrdinalIgnoreCase )) <= 0)
                {
                    // The renamed string goes back through the ref parameter at once, so the
                    // caller sees this rename even if a later step throws before xmlBuffer is
                    // reset from the document.
                    xmlBuffer = xmlBuffer.Replace("CNV_PER_CMP_TYPE_GRP","TRK_CNV_PER_CMP_TYPE_GRP" ) ;
                }

                //Load the xml
                XmlDocument xmlDocument = new XmlDocument();
                // The buffer is parsed into a fresh working document. All record edits below are
                // made on it, and the update calls receive it by ref.
                LoadXmlString(ref xmlDocument, xmlBuffer);
                XmlNode rootNode = xmlDocument.DocumentElement;
                // A buffer that parses to no root element is rejected with PARENT_NODE_NULL. Being
                // a CCustomException, it passes through the outer catch to the caller.
                if (rootNode == null)
                {
                    // empty pase buffer
                    custom_exception.CCustomException ex =
                                      CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                      custom_exception.CCustomException.HRESULT.PARENT_NODE_NULL,
                                      NumberFormatInfo.InvariantInfo), GetType().ToString(), "PasteItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // The manager is built over guiData's name table and is passed to each XPath query
                // run against guiData below.
                XmlNamespaceManager nameMgr = new XmlNamespaceManager(cpXmlHandling.guiData.NameTable);
                nameMgr.AddNamespace(string.Empty,
                                     cpXmlHandling.guiData.NamespaceURI);

                // The trunk system id checks in both composite sub-branches go through this
                // instance. A missing instance therefore stops the paste before any record is
                // touched, with error 1042.
                SSKM.SoftwareSystemKeyManager keyManager = SSKM.SoftwareSystemKeyManager.Instance;
                if (keyManager == null)
                {
                    custom_exception.CCustomException ex =
                                      CCustomExceptionHandler.CreateException(1042u, GetType().ToString(), "PasteItem",
                                      Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                //find allow to paste in multi inst.....
                if (aliasMatch == true)
                {
                    // aliasMatch true selects the per-record path. Each group under the root, and
                    // each record in it, is handled here, and the working document is handed to
                    // SetUpdatedCP once per group.
                    string cpVer;

                    deviceInfo.GetCPVer(out cpVer);
                    // cpVer is cut to its first VERSLENGTH characters before LocateFieldByCPVer
                    // receives it. A shorter version string makes Substring throw
                    // ArgumentOutOfRangeException, which the outer catch passes to HandleE.
                    cpVer = cpVer.Substring(0, VERSLENGTH);

                    ////get the unpack & pack partition
                    if (rootNode.FirstChild.Name == "UCL_GLB_PHONE_NUMBER_DLH_TYPE_GRP" ||
                        rootNode.FirstChild.Name == "UCL_TRK_T2_ID_DLH_TYPE_GRP")
                    {
                        typeNodePackDoc = unpackPackDoc.DocumentElement["UCL_PARTITION"];
                    }
                    else
                    {
                        typeNodePackDoc = unpackPackDoc.DocumentElement[APP_PARTITION];
                    }

                    //loop thru childnodes
                    int tmpNum = rootNode.ChildNodes.Count;
                    for (i = 0; i < tmpNum; i++)
                    {

                        generatedNode = rootNode.ChildNodes[i];
                        tempName = generatedNode.Name;

                        tempListID = -1;
                        // copyNum is this group's record count. It is decremented together with j
                        // whenever a record is removed, so the record that slides into slot j is
                        // processed next, and the j == copyNum - 1 tests still mark the last
                        // remaining record.
                        int copyNum = generatedNode.ChildNodes.Count;
                        // bBreakComp marks a CNV/TRK_PER record that must be dropped. Every drop
                        // path sets it back to false afterwards.
                        bool bBreakComp = false;
                        for (j = 0; j < copyNum; j++)
                        {
                            // Reset per record so that default fields for a new record start from
                            // the first position. The field-filling loops move it along as they
                            // pass existing or added fields.
                            insertAfterFieldName = string.Empty;
                            if (j == 0)
                            {
                                compositeNode = generatedNode.ChildNodes[j];
                            }
                            else
                            {
                                // guidataAlias still holds the structure of this group's first
                                // record, since it is set only when j is 0. In an EXLISTL group,
                                // the first record is wrapped in a new element that takes its
                                // place at index 0. Later records with a matching list id are
                                // moved into that wrapper, so the next unhandled record sits at
                                // index 1.
                                if (!guidataAlias.Equals(EXLISTL))
                                {
                                    compositeNode = generatedNode.ChildNodes[j];
                                }
                                else
                                {
                                    compositeNode = generatedNode.ChildNodes[1];
                                }                                
                            }
                            lookupAttribute = compositeNode.Name;
                            if (j == 0)
                            {
                                // The structure of the first record decides the branch for the
                                // whole group. A group whose structure is none of COMPOSITE,
                                // EXLISTH or EXLISTL still has its alias fields checked, advances
                                // listIndex per record, and is passed to SetUpdatedCP.
                                GetStructureInfoByTypeIDString(lookupAttribute, out typeStruct);
                                guidataAlias = typeStruct.structure;
                            }
                            // GetAliasField names the field that identifies a record of this type.
                            // Its text is what the lookups below compare against stored records.
                            cpXmlHandling.GetAliasField(lookupAttribute, out aliasName, out pasteUpdate);
                            fieldNode = compositeNode.SelectSingleNode(aliasName);
                            // A record without its alias field cannot be matched, so the whole
                            // paste stops with ALIAS_FIELD_NAME_NULL.
                            if (fieldNode == null)
                            {
                                custom_exception.CCustomException ex =
                                    CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                    custom_exception.CCustomException.HRESULT.ALIAS_FIELD_NAME_NULL,
                                    NumberFormatInfo.InvariantInfo), GetType().ToString(), "PasteItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                throw ex;
                            }

                            if (guidataAlias == COMPOSITE)
                            {
                                idValue = fieldNode.InnerText;

                                #region comp !=cnv_per_cmp_type && !=trk_per_cmp_type
                                // Records of other composite types are matched against guiData by
                                // alias value alone. CNV_PER_CMP_TYPE and TRK_PER_CMP_TYPE use the
                                // ZP_PERSIT search in the else branch.
                                if ((lookupAttribute != "CNV_PER_CMP_TYPE") && (lookupAttribute != "TRK_PER_CMP_TYPE"))
                                {
                                    if (j == 0)
                                    {
                                        // One free id per record of the group is requested at the
                                        // first record, via copyNum. Records that later match a
                                        // stored record take no id from the pool.
                                        cpXmlHandling.GetMinAvailID(lookupAttribute,
                                            -1, (ushort)copyNum, ref availID);
                                    }

                                    //for trunk site system id is invalid, Need remove from paste content.
                                    if (compositeNode.Name == "TRK_SYS_CMP_TYPE")
                                    {
                                        // TRKS_HMSYSID is read as a decimal number and checked as
                                        // four upper-case hex digits. For example, 4660 becomes
                                        // "1234" before IsValidSystemID sees it.
                                        systemTypeNode = compositeNode.SelectSingleNode("TRKS_HMSYSID");
                                        string hexValue = Convert.ToInt32( systemTypeNode.InnerText ).ToString("X4");
                                        // The record is dropped when no system id has been
                                        // imported or the key manager does not accept the id. The
                                        // drop removes it from the group and records -1 in
                                        // addedIDs at its position.
                                        if ((keyManager.IsNoSystemIdImported() == true) 
												|| (keyManager.IsValidSystemID(hexValue) == false))
                                        {
                                            generatedNode.RemoveChild(generatedNode.ChildNodes[j]);
                                            addedIDs.Add(-1);
                                            copyNum--;
                                            j--;
                                            bBreakComp = false;
                                            // After the decrements, j == copyNum - 1 holds only
                                            // when the dropped record was the last one: copyNum 3
                                            // and j 2 become 2 and 1. Because continue skips the
                                            // capacity check at the end of the branch, it runs
                                            // here instead. The error is raised unless both cut
                                            // and inSameArchive are true.
                                            if (j == (copyNum - 1))
                                            {
                                                if (cpXmlHandling.CheckItemNum(lookupAttribute, -1,
                                                        pasteUpdateTrkStat, pasteUpdateOverwrittenRecs)
                                                            == false
                                                          && (!(cut && (inSameArchive != false))))
                                                {
                                                    custom_exception.CCustomException ex =
                                                    CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                                  custom_exception.CCustomException.HRESULT.INSUFFICIENT_SPACE,
                                                  NumberFormatInfo.InvariantInfo), GetType().ToString(), "PasteItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                                    throw ex;
                                                }
                                            }
                                            // continue also skips the listIndex increment at the
                                            // bottom of the loop, so a record dropped here does
                                            // not consume a listID entry.
                                            continue;
                                        }                                                  
                                    }

                                    // The expression finds any element named by the alias whose
                                    // text equals the pasted value, anywhere in guiData. For alias
                                    // value 17 it reads descendant::<alias>[.="17"], and the first
                                    // match in document order is returned.
                                    xPathExp = "descendant::" + aliasName
                                                + "[.=\"" + idValue + "\"]";

                                    guidataNode = cpXmlHandling.guiData.SelectSingleNode(xPathExp, nameMgr);
                                    // No match means a new record: it is counted for the capacity
                                    // check and takes the next reserved free id. A match means the
                                    // paste overwrites that record, so its ListID is reused.
                                    if (guidataNode == null)
                                    {
                                        pasteUpdateOverwrittenRecs++;
                                        nodeListId = Convert.ToInt32(availID[0], NumberFormatInfo.InvariantInfo);
                                        availID.RemoveAt(0);
                                    }
                                    else
                                    {
                                        // The reused id is parsed from the ListID attribute of the
                                        // matched alias node in guiData, using the invariant
                                        // culture.
                                        nodeListId = Int32.Parse(guidataNode.Attributes[LISTID].Value,
                                                    NumberFormatInfo.InvariantInfo);

                                        //for trunk site system id is invalid, Need remove from paste content.
                                        if (compositeNode.Name == "TRK_SYS_CMP_TYPE")
                                        {
                                            systemTypeNode = guidataNode.ParentNode.SelectSingleNode("TRKS_HMSYSID");                                            
                                            string hexValue = Convert.ToInt32(systemTypeNode.InnerText).ToString("X4");
  
                                            if ((keyManager.IsNoSystemIdImported() == true) || (keyManager.IsValidSystemID(hexValue) == false))
                                            {
                                                generatedNode.RemoveChild(generatedNode.ChildNodes[j]);
                                                addedIDs.Add(-1);
                                                copyNum--;
                                                j--;
                                                bBreakComp = false;
                                                if (j == (copyNum - 1))
                                                {
                                                    if (cpXmlHandling.CheckItemNum(lookupAttribute, -1,
                                                            pasteUpdateTrkStat, pasteUpdateOverwrittenRecs)
                                                                == false
                                                              && (!(cut && (inSameArchive != false))))
                                                    {
                                                        custom_exception.CCustomException ex =
                                                        CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                                      custom_exception.CCustomException.HRESULT.INSUFFICIENT_SPACE,
                                                      NumberFormatInfo.InvariantInfo), GetType().ToString(), "PasteItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                                        throw ex;
                                                    }        
                                                }                                              
                                                 continue;
                                            }
                                        }                                        
                                    }

                                    //2.11 Point4:10.2604  The ListID attribute value compared with datacache Listid value, if there's
                                    //     difference then paste the node with datacahe Listid value
                                    if (compositeNode.Attributes[LISTID].Value != nodeListId.ToString(NumberFormatInfo.InvariantInfo))
                                    {
                                        compositeNode.Attributes[LISTID].Value = nodeListId.ToString(NumberFormatInfo.InvariantInfo);
                                        UpdateCompositeListIDAttribute(compositeNode, nodeListId.ToString(NumberFormatInfo.InvariantInfo));
                                    }

                                    // Ids are added in record order, so addedIDs lines up with the
                                    // records of the buffer, -1 entries included.
                                    addedIDs.Add(nodeListId);
                                    //get the type info from CP2UnpackPack doc using Type ID
                                    parentNode = typeNodePackDoc.SelectSingleNode(lookupAttribute);
                                    combineNode = null;
                                    combineName = null;
                                    newNodeName = null;

                                    if (parentNode == null)
                                    {
                                        custom_exception.CCustomException ex =
                                                       CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                                               custom_exception.CCustomException.HRESULT.PARENT_NODE_NULL,
                                                               NumberFormatInfo.InvariantInfo), GetType().ToString(),
                                                               "PasteItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                        throw ex;
                                    }

                                    // Only the first record walks the definition. Each entry is
                                    // passed to PasteAddMissingDefaultField with the record,
                                    // insertAfterFieldName and the two template lists, and the
                                    // else branch replays those lists for later records.
                                    if (j == 0)
                                    {
                                        for (tempS = 0; tempS < parentNode.ChildNodes.Count; tempS++)
                                        {
                                            subNodeName = parentNode.ChildNodes[tempS].Name;
                                            // A COMBINE_BLOCK entry holds the name of another
                                            // definition in the same partition. Each child of that
                                            // definition is passed on in place of the entry
                                            // itself, while ordinary entries are passed with the
                                            // type definition as their source.
                                            if (subNodeName.Equals(COMBINE_BLOCK))
                                            {
                                                combineName = parentNode.ChildNodes[tempS].InnerText;
                                                // An empty COMBINE_BLOCK entry contributes no
                                                // fields.
                                                if (!string.IsNullOrEmpty(combineName))
                                                {
                                                    combineNode = typeNodePackDoc.SelectSingleNode(combineName);
                                                    for (int r = 0; r < combineNode.ChildNodes.Count; r++)
                                                    {
                                                        newNodeName = combineNode.ChildNodes[r].Name;
                                                        PasteAddMissingDefaultField(ref compositeNode, combineNode, newNodeName, nodeListId,
                                                            -1, ref insertAfterFieldName, ref alreadyAddIDs, ref alreadyAddTypeID);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                subNodeName = parentNode.ChildNodes[tempS].Name;
                                                PasteAddMissingDefaultField(ref compositeNode, parentNode, subNodeName, nodeListId,
                                                    -1, ref insertAfterFieldName, ref alreadyAddIDs, ref alreadyAddTypeID);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Each template field is copied with ImportNode, which
                                        // creates a new node even though the template already sits
                                        // in this document, so the template stays in the first
                                        // record. The copy gets this record's id and goes after
                                        // its recorded neighbour, or first when the neighbour name
                                        // is empty.
                                        for (int n = 0; n < alreadyAddIDs.Count; n++)
                                        {
                                            tagName = alreadyAddTypeID[n].ToString();

                                            importedFieldNode = xmlDocument.ImportNode(alreadyAddIDs[n] as XmlNode, true);
                                            importedFieldNode.Attributes[LISTID].Value = nodeListId.ToString(NumberFormatInfo.InvariantInfo);
                                            if ((importedFieldNode.Name == "TRKS_TSCCLITEM") || (importedFieldNode.Name == "TRKS_TSSALITEM") || (importedFieldNode.Name == "TRKS_TSSATLITEM")
                                                || (importedFieldNode.Name == "TRKS_TSMALITEM") || (importedFieldNode.Name == "TRKS_TSMATLITEM")
                                                || (importedFieldNode.Name == "TRKS_TSSITEALITEM") || (importedFieldNode.Name == "TRKS_TSSITEATLITEM"))
                                            {
                                                //The children of these tags should have the same value as ListId.
                                                importedFieldNode.InnerText = nodeListId.ToString(NumberFormatInfo.InvariantInfo);
                                            }

        
                                            //if item width is equale to zero, means it should be first one.
                                            if (tagName.Length == 0)
                                            {
                                                compositeNode.PrependChild(importedFieldNode);
                                            }
                                            else
                                            {
                                                // The neighbour must already exist in this record,
                                                // either as one of its own fields or as a copy
                                                // inserted earlier in this loop. Otherwise the paste
                                                // stops with PARENT_NODE_NULL.
                                                referedNode = compositeNode.SelectSingleNode(tagName);
                                                if (referedNode == null)
                                                {
                                                    custom_exception.CCustomException ex =
                                                                   CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                                                           custom_exception.CCustomException.HRESULT.PARENT_NODE_NULL,
                                                                           NumberFormatInfo.InvariantInfo), GetType().ToString(),
                                                                           "PasteItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                                    throw ex;
                                                }

                                                compositeNode.InsertAfter(importedFieldNode, referedNode);
                                            }
                                        }
                                    }
                                }
                                #endregion 
                                #region lookupAttribute == CNV_PER_CMP_TYPE or ==TRK_PER_CMP_TYPE
                                else
                                {
                                    // Both pools are filled at the first record because records of
                                    // both names share this branch. Each record then takes only
                                    // from the pool for its own name.
                                    if (j == 0)
                                    {
                                        cpXmlHandling.GetMinAvailID("CNV_PER_CMP_TYPE",
                                            -1, (ushort)copyNum, ref availCnvID);

                                        cpXmlHandling.GetMinAvailID("TRK_PER_CMP_TYPE",
                                            -1, (ushort)copyNum, ref availTrkID);
                                    }

                                    // The record's listID entry selects which ZP_PERSIT entries of
                                    // guiDataCache are searched for a stored copy of it.
                                    tempListID = Convert.ToInt32(listID[listIndex], NumberFormatInfo.InvariantInfo);
                                    typeAlreadyPasted = false;

                                    //updateTS force conv to off..
                                    if (compositeNode.Name == "TRK_PER_CMP_TYPE")
                                    {
                                        // A TRK_PER record is dropped without any search when no
                                        // system id is imported, when NoValidTrkSystem returns
                                        // true, or when its TRKP_TSITEM is marked
                                        // Applicable="Disabled".
                                        if ((keyManager.IsNoSystemIdImported() == true) || (NoValidTrkSystem() == true)
                                            || (compositeNode.SelectSingleNode("TRKP_TSITEM").Attributes["Applicable"].Value == "Disabled"))
                                        {
                                            bBreakComp = true;
                                        }
                                    }
                                    #region 
                                    if (!bBreakComp)
                                    {
                                        guidataNode = null;
                                        Hashtable tableNode = cpXmlHandling.guiDataCache.RetrieveNodes(cpXmlHandling.guiData,
                                            "ZP_PERSIT", tempListID, -1);
                                        // With no ZP_PERSIT entries for this listID entry, nothing
                                        // is matched and the record counts as new.
                                        if (tableNode != null)
                                        {
                                            // Each ZP_PERSIT node's text is an index, and its
                                            // TypeID names the type behind it; GetPtr2NodeIfExists
                                            // is asked for the alias field at that index. For a
                                            // CNV record, a TRK entry with the same alias value
                                            // drops the record, and a CNV entry with that value is
                                            // reused; the TRK case mirrors this. The first match
                                            // in Hashtable enumeration order decides.
                                            foreach (XmlNode bufNode in tableNode.Values)
                                            {
                                                tempS = Convert.ToInt32(bufNode.InnerText,
                                                        NumberFormatInfo.InvariantInfo);
                                                string subTypeID = bufNode.Attributes["TypeID"].Value;
                                                XmlNode cnvRefNode = null;
                                                XmlNode trkRefNode = null;
                                                if (lookupAttribute == "CNV_PER_CMP_TYPE")
                                                {
                                                    if (subTypeID.Equals("TRK_PER_CMP_TYPE"))
                                                    {
                                                        cpXmlHandling.GetPtr2NodeIfExists("TRKP_TRKPERALIAS",
                                                            tempS, -1, out trkRefNode);
                                                        if ((trkRefNode != null) && (trkRefNode.InnerText.Equals(idValue)))
                                                        {
                                                            //the item exist already, ignore pasting.
                                                            bBreakComp = true;
                                                            break;
                                                        }
                                                    }

                                                    if (!subTypeID.Equals("CNV_PER_CMP_TYPE"))
                                                    {
                                                        continue;
                                                    }
                                                    cpXmlHandling.GetPtr2NodeIfExists("CP_CNVPERSALIAS",
                                                        tempS, -1, out cnvRefNode);

                                                    if ((cnvRefNode == null) ||
                                                        (cnvRefNode.InnerText.Equals(idValue) == false))
                                                    {
                                                        continue;
                                                    }
                                                    guidataNode = cnvRefNode;
                                                    typeAlreadyPasted = true;
                                                    break;
                                                }
                                                else
                                                {
                                                    if (subTypeID.Equals("CNV_PER_CMP_TYPE"))
                                                    {
                                                        cpXmlHandling.GetPtr2NodeIfExists("CP_CNVPERSALIAS",
                                                            tempS, -1, out cnvRefNode);
                                                        if ((cnvRefNode != null) && (cnvRefNode.InnerText.Equals(idValue)))
                                                        {
                                                            //the item exist already, ignore pasting.
                                                            bBreakComp = true;
                                                            break;
                                                        }
                                                    }

                                                    if (!subTypeID.Equals("TRK_PER_CMP_TYPE"))
                                                    {
                                                        continue;
                                                    }
                                                    cpXmlHandling.GetPtr2NodeIfExists("TRKP_TRKPERALIAS",
                                                        tempS, -1, out trkRefNode);
                                                    if ((trkRefNode != null) &&
                                                        (trkRefNode.InnerText.Equals(idValue)))
                                                    {
                                                        guidataNode = trkRefNode;
                                                        typeAlreadyPasted = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    #endregion

                                    // The record is removed and -1 recorded like on the other drop
                                    // paths. Here, though, the loop still reaches the end-of-group
                                    // checks below, and listIndex still advances, so the record's
                                    // listID entry is consumed.
                                    if (bBreakComp)
                                    {
                                        generatedNode.RemoveChild(generatedNode.ChildNodes[j]);
                                        addedIDs.Add(-1);
                                        copyNum--;
                                        j--;
                                        bBreakComp = false;
                                    }
                                    else
                                    {
                                        // A new record takes the next id from the pool for its own
                                        // name and is queued in the three parallel lists. A record
                                        // matching a stored one reuses that entry's id and is not
                                        // queued for AddItemInUpdDoc4Paste.
                                        if (typeAlreadyPasted == false)
                                        {
                                            pasteUpdateOverwrittenRecs++;
                                            if (compositeNode.Name == "CNV_PER_CMP_TYPE")
                                            {
                                                nodeListId = Convert.ToInt32(availCnvID[0],
                                                    NumberFormatInfo.InvariantInfo);
                                                availCnvID.RemoveAt(0);
                                            }
                                            else if (compositeNode.Name == "TRK_PER_CMP_TYPE")

                                            {
                                                nodeListId = Convert.ToInt32(availTrkID[0],
                                                    NumberFormatInfo.InvariantInfo);
                                                availTrkID.RemoveAt(0);
                                            }

                                            availListIdCnv.Add(nodeListId);
                                            availListIdTrk.Add(compositeNode.Name);
                                            availListIdIden.Add(tempListID);
                                        }
                                        else
                                        {
                                            // guidataNode was reset before the scan and is set
                                            // only together with typeAlreadyPasted, so it holds
                                            // the matched alias node here.
                                            nodeListId = Int32.Parse(guidataNode.Attributes[LISTID].Value,
                                                NumberFormatInfo.InvariantInfo);
                                        }

                                        if (compositeNode.Attributes[LISTID].Value != nodeListId.ToString(NumberFormatInfo.InvariantInfo))
                                        {
                                            compositeNode.Attributes[LISTID].Value =
                                                    nodeListId.ToString(NumberFormatInfo.InvariantInfo);
                                            UpdateCompositeListIDAttribute(compositeNode,
                                                nodeListId.ToString(NumberFormatInfo.InvariantInfo));
                                        }

                                        addedIDs.Add(nodeListId);
                                        parentNode = typeNodePackDoc.SelectSingleNode(lookupAttribute);
                                        combineNode = null;
                                        combineName = null;
                                        newNodeName = null;

                                        if (parentNode == null)
                                        {
                                            custom_exception.CCustomException ex =
                                            CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                            custom_exception.CCustomException.HRESULT.PARENT_NODE_NULL,
                                            NumberFormatInfo.InvariantInfo), GetType().ToString(), "PasteItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                            throw ex;
                                        }

                                        // Unlike the other composite types, every record here
                                        // walks its own definition instead of replaying templates.
                                        // A group mixing CNV_PER_CMP_TYPE and TRK_PER_CMP_TYPE
                                        // records therefore gets each record's defaults from the
                                        // right type.
                                        for (tempS = 0; tempS < parentNode.ChildNodes.Count; tempS++)
                                        {
                                            subNodeName = parentNode.ChildNodes[tempS].Name;
                                            if (subNodeName.Equals(COMBINE_BLOCK))
                                            {
                                                combineName = parentNode.ChildNodes[tempS].InnerText;
                                                if (!string.IsNullOrEmpty(combineName))
                                                {
                                                    combineNode = typeNodePackDoc.SelectSingleNode(combineName);
                                                    for (int r = 0; r < combineNode.ChildNodes.Count; r++)
                                                    {
                                                        newNodeName = combineNode.ChildNodes[r].Name;
                                                        PasteAddMissingDefaultField(ref compositeNode, combineNode, newNodeName, nodeListId,
                                                            -1, ref insertAfterFieldName, ref alreadyAddIDs, ref alreadyAddTypeID);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                subNodeName = parentNode.ChildNodes[tempS].Name;
                                                PasteAddMissingDefaultField(ref compositeNode, parentNode, subNodeName, nodeListId,
                                                    -1, ref insertAfterFieldName, ref alreadyAddIDs, ref alreadyAddTypeID);
                                            }
                                        }
                                    }

                                    #region at the end of the indexed dll's 
                                    //now that for the all indexes successfully included in the paste buffer.. we
                                    //now include the index dlls correspondingly
                                    if (j == (copyNum - 1))
                                    {
                                        try
                                        {
                                            // The new records of the group are passed to
                                            // AddItemInUpdDoc4Paste together at the last record.
                                            // The queues are cleared only after the call returns
                                            // normally, and availListIdGrp receives the call's
                                            // output list.
                                            if (availListIdCnv.Count > 0)
                                            {
                                                AddItemInUpdDoc4Paste("ZN_PER_ASGN_DLL_TYPE",
                                                    ref availListIdIden, out availListIdGrp, ref xmlDocument,
                                                    ref availListIdCnv, ref availListIdTrk);
                                            }
                                            availListIdCnv.Clear();
                                            availListIdTrk.Clear();
                                            availListIdIden.Clear();
                                        }
                                        catch (custom_exception.CCustomException ex)
                                        {
                                            // A capacity error from AddItemInUpdDoc4Paste is
                                            // reported to the caller as NO_MORE_ITEM_FOR_INDEX. A
                                            // custom error with any other code ends in this catch,
                                            // and the paste goes on.
                                            uint hr = ex.ErrorID;
                                            if (hr.Equals(Convert.ToUInt32(custom_exception.CCustomException.HRESULT.INSUFFICIENT_SPACE, NumberFormatInfo.InvariantInfo)))
                                            {
                                                // Can't paste because an index is set but the max number of conventional or group call entries has been reached.
                                                custom_exception.CCustomException e =
                                                    CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                                    custom_exception.CCustomException.HRESULT.NO_MORE_ITEM_FOR_INDEX,
                                                    NumberFormatInfo.InvariantInfo), GetType().ToString(),
                                                    "PasteItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                                throw e;
                                            }
                                        }
                                        catch (Exception exc)
                                        {
                                            // Non-custom errors from the update are handed to
                                            // HandleE here rather than reaching the outer catch.
                                            CCustomExceptionHandler.HandleE(exc);
                                        }
                                    }
                                    #endregion
                                }

                                #endregion
                                // After the last record of a composite group, CheckItemNum is
                                // called with the running count of new records. The condition
                                // inside is the same rule as on the drop paths: the error is
                                // skipped only when cut and inSameArchive are both true.
                                if ((j == copyNum - 1) && (cpXmlHandling.CheckItemNum(lookupAttribute,
                                    -1, pasteUpdateTrkStat, pasteUpdateOverwrittenRecs) == false))
                                {
                                    //there is insufficient memory space to paste,And show the message and remove the item.

                                    if (cut == false || inSameArchive == false)
                                    {
                                        custom_exception.CCustomException ex =
                                        CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                            custom_exception.CCustomException.HRESULT.INSUFFICIENT_SPACE,
                                      NumberFormatInfo.InvariantInfo), GetType().ToString(), "PasteItem",
                                            Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                        throw ex;
                                    }

                                }
                            }

                            if (guidataAlias == EXLISTH)
                            {
                                // An EXLISTH group reserves free ids for all its records and looks
                                // up the wrapper element name once, at its first record.
                                if (j == 0)
                                {
                                    cpXmlHandling.GetMinAvailID(lookupAttribute, -1,
                                                (ushort)copyNum, ref availID);
                                    descriptionName = GetListParentTagByTypeID(lookupAttribute);

                                }

                                // A wrapper is made for the first record and for each record whose
                                // ListID differs from the last wrapped one. For ListIDs 4, 4, 7,
                                // the first and third records get wrappers with ListID 4 and 7,
                                // while the second record stays where it is.
                                if ((j == 0) || (tempListID != Convert.ToInt32(compositeNode.Attributes[LISTID].Value,
                                                                              NumberFormatInfo.InvariantInfo)))
                                {
                                    tempListID = Convert.ToInt32(compositeNode.Attributes[LISTID].Value,
                                                                 NumberFormatInfo.InvariantInfo);
                                    // The wrapper starts as Applicable="Enabled" and carries the
                                    // record's current ListID. It is rewritten further down if the
                                    // record ends up with another id.
                                    newComponentNode = xmlDocument.CreateElement(descriptionName);
                                    newFieldAttri = xmlDocument.CreateAttribute("Applicable");
                                    newFieldAttri.Value = "Enabled";
                                    newComponentNode.Attributes.Append(newFieldAttri);
                                    newFieldIdAttri = xmlDocument.CreateAttribute(LISTID);
                                    newFieldIdAttri.Value = compositeNode.Attributes[LISTID].Value;
                                    newComponentNode.Attributes.Append(newFieldIdAttri);

                                    // Inserting after the previous sibling, or first when there is
                                    // none, puts the wrapper where the record was. AppendChild
                                    // then moves the record inside it, so the group's child count
                                    // and the index j stay valid.
                                    tempNode = compositeNode.PreviousSibling;

                                    if (tempNode != null)
                                    {
                                        generatedNode.InsertAfter(newComponentNode, tempNode);
                                    }
                                    else
                                    {
                                        generatedNode.PrependChild(newComponentNode);
                                    }

                                    newComponentNode.AppendChild(compositeNode);
                                }

                                idValue = fieldNode.InnerText;
                                fieldNode = null;

                                // RetrieveNodes returns a table of tables here. The nested loops
                                // stop at the first node whose text equals the pasted alias value,
                                // in Hashtable order. The outer break works because fieldNode was
                                // set to null just before.
                                fieldNameListHT = cpXmlHandling.guiDataCache.RetrieveNodes(cpXmlHandling.guiData, aliasName, -1, -1);
                                foreach (Hashtable bufHashTable in fieldNameListHT.Values)
                                {
                                    foreach (XmlNode bufNode in bufHashTable.Values)
                                    {
                                        if (bufNode.InnerText.Equals(idValue))
                                        {
                                            fieldNode = bufNode;
                                            break;
                                        }
                                    }
                                    if (fieldNode != null)
                                    {
                                        break;
                                    }
                                }
                                // Without a match the record is new and takes the next reserved
                                // id. With a match it reuses the ListID of the matched field.
                                if (fieldNode == null)
                                {
                                    pasteUpdateOverwrittenRecs++;
                                    nodeListId = Convert.ToInt32(availID[0],
                                                                 NumberFormatInfo.InvariantInfo);
                                    availID.RemoveAt(0);
                                }
                                else
                                {
                                    nodeListId = Int32.Parse(fieldNode.Attributes[LISTID].Value,
                                                             NumberFormatInfo.InvariantInfo);
                                }

                                //2.11 Point4:10.2604  The ListID attribute value compared with datacahe Listid value, if there's
                                //     difference then paste the nodes with these 2 datacahe Listid value
                                if (compositeNode.Attributes[LISTID].Value != nodeListId.ToString(NumberFormatInfo.InvariantInfo))
                                {
                                    // The chosen id is written to the record's parent, to the
                                    // record itself, and to each of its direct child fields, so
                                    // all three levels carry the same ListID.
                                    compositeNode.ParentNode.Attributes[LISTID].Value = nodeListId.ToString(NumberFormatInfo.InvariantInfo);
                                    compositeNode.Attributes[LISTID].Value = nodeListId.ToString(NumberFormatInfo.InvariantInfo);
                                    for (tempS = 0; tempS < compositeNode.ChildNodes.Count; tempS++)
                                    {
                                        fieldNode = compositeNode.ChildNodes[tempS];
                                        fieldNode.Attributes[LISTID].Value = nodeListId.ToString(NumberFormatInfo.InvariantInfo);
                                    }
                                }

                                addedIDs.Add(nodeListId);
                                //get the field info using unpack & pack partition using Type ID
                                tmpFieldNodeSpecify = typeNodePackDoc.SelectSingleNode(lookupAttribute);

                                if(tmpFieldNodeSpecify == null)
                                {
                                    custom_exception.CCustomException ex =
                                                    CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                                            custom_exception.CCustomException.HRESULT.PARENT_NODE_NULL,
                                                            NumberFormatInfo.InvariantInfo), GetType().ToString(),
                                                            "PasteItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                    throw ex;
                                }

                                // The first record walks the definition. A field the record lacks
                                // is created from the entry LocateFieldByCPVer picks for cpVer,
                                // filled by fldRange.GetDefault, and marked Enabled or NA by
                                // ValidateAvail. A field already present only becomes the anchor
                                // for the next insertion.
                                if (j == 0)
                                {
                                    for (tempS = 0; tempS < tmpFieldNodeSpecify.ChildNodes.Count; tempS++)
                                    {
                                        subNodeName = tmpFieldNodeSpecify.ChildNodes[tempS].Name;
                                        fieldNodeSpecific = compositeNode.SelectSingleNode(subNodeName);
                                        if (fieldNodeSpecific == null)
                                        {

                                            // A definition may list several entries with the same
                                            // name; all of them go to LocateFieldByCPVer, and
                                            // tempS then jumps past them. For entries A, B, B, C
                                            // and a record holding A and C, tempS 1 creates B
                                            // after A and becomes 1 + 2 - 1 = 2. The loop
                                            // increment then moves on to C.
                                            fieldNodeList = tmpFieldNodeSpecify.SelectNodes(subNodeName);
                                            tmpFieldNode = LocateFieldByCPVer(fieldNodeList, cpVer);
                                            // When no entry fits cpVer, the field is left out and
                                            // all its same-named entries are skipped in one step.
                                            if (tmpFieldNode == null)
                                            {
                                                tempS = tempS + fieldNodeList.Count - 1;
                                                continue;
                                            }
                                            // New fields are created in the working document, so
                                            // they go into the record directly, without
                                            // ImportNode.
                                            importedFieldNode = xmlDocument.CreateElement(subNodeName);
                            
                                            //2.11 Point2 load default data for 3 different situations.
                                            fldRange.GetDefault(ref importedFieldNode);

                                            newFieldAttri = xmlDocument.CreateAttribute("Applicable");
                                            validValue = false;
                                            // ValidateAvail decides the new field's Applicable
                                            // value: true gives "Enabled", false gives "NA".
                                            validValue = fldRange.ValidateAvail(subNodeName, out errMessage);
                                            if (validValue == true)
                                            {
                                                newFieldAttri.Value = "Enabled";
                                            }
                                            else
                                            {
                                                newFieldAttri.Value = "NA";
                                            }
                                            importedFieldNode.Attributes.Append(newFieldAttri);
                                            newFieldIdAttri = xmlDocument.CreateAttribute(LISTID);
                                            newFieldIdAttri.Value = nodeListId.ToString(NumberFormatInfo.InvariantInfo);
                                            importedFieldNode.Attributes.Append(newFieldIdAttri);

                                            if (insertAfterFieldName.Length == 0)
                                            {
                                                compositeNode.PrependChild(importedFieldNode);
                                            }
                                            else
                                            {
                                                // The anchor is the last field passed, whether the
                                                // record's own or one just created. If it cannot be
                                                // found, the paste stops with PARENT_NODE_NULL.
                                                referedNode = compositeNode.SelectSingleNode(insertAfterFieldName);
                                                if (referedNode == null)
                                                {
                                                    custom_exception.CCustomException ex =
                                                                   CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                                                           custom_exception.CCustomException.HRESULT.PARENT_NODE_NULL,
                                                                           NumberFormatInfo.InvariantInfo), GetType().ToString(),
                                                                           "PasteItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                                    throw ex;
                                                }
                                                compositeNode.InsertAfter(importedFieldNode, referedNode);
                                            }
                                            // The new field and its anchor name are stored as a
                                            // template pair, so later records of the group get the
                                            // same field in the same place.
                                            alreadyAddTypeID.Add(insertAfterFieldName);
                                            alreadyAddIDs.Add(importedFieldNode);
                                            // The anchor moves to the new field, so the next
                                            // missing field lands right after it and definition
                                            // order is kept.
                                            insertAfterFieldName = importedFieldNode.Name;
                                            tempS = tempS + fieldNodeList.Count -1;
                                        }
                                        else
                                        {
                                            // A field the record already has becomes the anchor,
                                            // so later missing fields follow it.
                                            insertAfterFieldName = fieldNodeSpecific.Name;
                                        }
                                    }
                                }
                                else
                                {
                                    // Later records get a deep copy of each template field with
                                    // their own ListID, placed first or after the recorded
                                    // neighbour. Unlike the EXLISTL replay, no check is made
                                    // whether the record already holds that field.
                                    for (tempS = 0; tempS < alreadyAddIDs.Count; tempS++)
                                    {
                                        tempNode = alreadyAddIDs[tempS] as XmlNode;


                                        tagName = alreadyAddTypeID[tempS].ToString();
                                        importedFieldNode = xmlDocument.ImportNode(tempNode, true);
                                        importedFieldNode.Attributes[LISTID].Value = nodeListId.ToString(NumberFormatInfo.InvariantInfo);
                                        //if item width is equale to zero, means it should be first one.
                                        if (tagName.Length == 0)
                                        {
                                            compositeNode.PrependChild(importedFieldNode);
                                        }
                                        else
                                        {
                                            referedNode = compositeNode.SelectSingleNode(tagName);
                                            if (referedNode == null)
                                            {
                                                custom_exception.CCustomException ex =
                                                                   CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                                                           custom_exception.CCustomException.HRESULT.PARENT_NODE_NULL,
                                                                           NumberFormatInfo.InvariantInfo), GetType().ToString(),
                                                                           "PasteItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                                throw ex;
                                            }
                                            compositeNode.InsertAfter(importedFieldNode, referedNode);
                                        }
                                    }
                                }

                                // The same end-of-group capacity rule as for composite groups
                                // applies, again with the running count of new records.
                                if ((j == (copyNum - 1)) && (cpXmlHandling.CheckItemNum(lookupAttribute,
                                    -1, pasteUpdateTrkStat, pasteUpdateOverwrittenRecs) == false))
                                {
                                    //there is insufficient memory space to paste,And show the message and remove the item.

                                    if (cut == false || inSameArchive == false)
                                    {
                                        custom_exception.CCustomException ex =
                                        CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                            custom_exception.CCustomException.HRESULT.INSUFFICIENT_SPACE,
                                      NumberFormatInfo.InvariantInfo), GetType().ToString(), "PasteItem",
                                            Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                        throw ex;
                                    }

                                }
                            }

                            if (guidataAlias == EXLISTL)
                            {
                                // An EXLISTL group's first record takes its list id from listID.
                                // That list id is passed to GetMinAvailID so that free ids are
                                // reserved within that list.
                                if (j == 0)
                                {
                                    tempListID = Convert.ToInt32(listID[listIndex],
                                        NumberFormatInfo.InvariantInfo);
                                    cpXmlHandling.GetMinAvailID(lookupAttribute, tempListID,
                                        (ushort)copyNum, ref availID);

                                    descriptionName = GetListParentTagByTypeID(lookupAttribute);

                                }

                                // Wrappers here carry the caller's listID entry as their ListID,
                                // not the record's own value.
                                if ((j == 0) ||
                                    (tempListID != Convert.ToInt32(compositeNode.Attributes[LISTID].Value,
                                                                   NumberFormatInfo.InvariantInfo)))
                                {
                                    tempListID = Convert.ToInt32(listID[listIndex],
                                                                 NumberFormatInfo.InvariantInfo);
                                    newComponentNode = xmlDocument.CreateElement(descriptionName);
                                    newFieldAttri = xmlDocument.CreateAttribute("Applicable");
                                    newFieldAttri.Value = "Enabled";
                                    newComponentNode.Attributes.Append(newFieldAttri);
                                    newFieldIdAttri = xmlDocument.CreateAttribute(LISTID);
                                    newFieldIdAttri.Value = tempListID.ToString(NumberFormatInfo.InvariantInfo);
                                    newComponentNode.Attributes.Append(newFieldIdAttri);

                                    tempNode = compositeNode.PreviousSibling;

                                    if (tempNode != null)
                                    {
                                        generatedNode.InsertAfter(newComponentNode, tempNode);
                                    }
                                    else
                                    {
                                        generatedNode.PrependChild(newComponentNode);
                                    }
                                    newComponentNode.AppendChild(compositeNode);
                                }
                                else
                                {
                                    // A record matching the current list id is appended to the
                                    // group's first child, which is the wrapper made for the first
                                    // record, rather than getting a new wrapper.
                                    generatedNode.ChildNodes[0].AppendChild(compositeNode);
                                }

                                idValue = fieldNode.InnerText;

                                // The lookup matches the alias value only within the current list.
                                // For value 12 in list 3 the expression reads
                                // descendant::<alias>[.="12" and @ListID="3"].
                                xPathExp = "descendant::" + aliasName
                                            + "[.=\"" + idValue + "\" and @ListID=\"" +
                                            tempListID.ToString(NumberFormatInfo.InvariantInfo) + "\"]";
                                fieldNode = cpXmlHandling.guiData.SelectSingleNode(xPathExp, nameMgr);

                                // For a new record, a second lookup without the list condition
                                // checks whether the value is stored in some other list. If it is,
                                // the pasted record's own alias field is emptied; fieldNode is
                                // re-selected from the record first, because it was holding the
                                // guiData match.
                                if (fieldNode == null)
                                {
                                 
                                    pasteUpdateOverwrittenRecs++;
                                    nodeListId = Convert.ToInt32(availID[0],
                                                                 NumberFormatInfo.InvariantInfo);
                                    availID.RemoveAt(0);
                                    xPathExp = "descendant::" + aliasName
                                        + "[.=\"" + idValue + "\"]";
                                    fieldNode = cpXmlHandling.guiData.SelectSingleNode(xPathExp, nameMgr);

                                    if (fieldNode != null)
                                    {

                                        //the same site on another list,so, set the id = null.

                                        fieldNode = compositeNode.SelectSingleNode(aliasName);
                                        fieldNode.InnerText= string.Empty ;
                                    }
                                }
                                else
                                {
                                    // In this structure the reused id is the match's LISTLETID,
                                    // because ListID holds the list id here.
                                    nodeListId = Int32.Parse(fieldNode.Attributes[LISTLETID].Value,
                                                             NumberFormatInfo.InvariantInfo);
                                }

                                //2.11 Point4:10.2604  The ListID attribute value compared with datacahe Listid value, if there's
                                //     difference then paste the nodes with these 2 datacahe Listid value
                                if ((compositeNode.Attributes[LISTID].Value !=
                                                               tempListID.ToString(NumberFormatInfo.InvariantInfo)) ||
                                    (compositeNode.Attributes[LISTLETID].Value !=
                                                               nodeListId.ToString(NumberFormatInfo.InvariantInfo)))
                                {
                                    if (compositeNode.Attributes[LISTID].Value !=
                                                               tempListID.ToString(NumberFormatInfo.InvariantInfo))
                                    {
                                        compositeNode.Attributes[LISTID].Value =
                                            tempListID.ToString(NumberFormatInfo.InvariantInfo);
                                    }

                                    if (compositeNode.Attributes[LISTLETID].Value !=
                                                               nodeListId.ToString(NumberFormatInfo.InvariantInfo))
                                    {
                                        compositeNode.Attributes[LISTLETID].Value =
                                            nodeListId.ToString(NumberFormatInfo.InvariantInfo);
                                    }

                                    for (tempS = 0; tempS < compositeNode.ChildNodes.Count; tempS++)
                                    {
                                        fieldNode = compositeNode.ChildNodes[tempS];
                                        if (fieldNode.Attributes[LISTID].Value !=
                                            tempListID.ToString(NumberFormatInfo.InvariantInfo))
                                        {
                                            fieldNode.Attributes[LISTID].Value =
                                                tempListID.ToString(NumberFormatInfo.InvariantInfo);
                                        }
                                        if (fieldNode.Attributes[LISTLETID].Value !=
                                            nodeListId.ToString(NumberFormatInfo.InvariantInfo))
                                        {
                                            fieldNode.Attributes[LISTLETID].Value =
                                            nodeListId.ToString(NumberFormatInfo.InvariantInfo);
                                        }
                                    }
                                }

                                // For EXLISTL records, addedIDs receives the LISTLETID value
                                // rather than the list id.
                                addedIDs.Add(nodeListId);
                                //get the field info using unpack & pack partition using Type ID
                                tmpFieldNode = typeNodePackDoc.SelectSingleNode(lookupAttribute);

                                if (tmpFieldNode == null)
                                {
                                    custom_exception.CCustomException ex =
                                                    CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                                            custom_exception.CCustomException.HRESULT.PARENT_NODE_NULL,
                                                            NumberFormatInfo.InvariantInfo), GetType().ToString(),
                                                            "PasteItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                    throw ex;
                                }

                                // The first record of an EXLISTL group creates every definition
                                // field that cpVer allows, not only missing ones. Each goes into
                                // the template lists with both ids, but is inserted only when the
                                // record lacks a field of that name.
                                if (j == 0)
                                {
                                    insertAfterFieldName = String.Empty;
                                    for (tempS = 0; tempS < tmpFieldNode.ChildNodes.Count; tempS++)
                                    {
                                        subNodeName = tmpFieldNode.ChildNodes[tempS].Name;

                                        fieldNodeList = tmpFieldNode.SelectNodes(subNodeName);
                                        tmpFieldNode1 = LocateFieldByCPVer(fieldNodeList, cpVer);
                                        if (tmpFieldNode1 == null)
                                        {
                                            tempS = tempS + fieldNodeList.Count - 1;
                                            continue;
                                        }

                                        importedFieldNode = xmlDocument.CreateElement(subNodeName);

                                        //2.11 Point2 load default data for 3 different situations.
                                        fldRange.GetDefault(ref importedFieldNode);

                                        newFieldAttri = xmlDocument.CreateAttribute("Applicable");
                                        validValue = false;

                                        validValue = fldRange.ValidateAvail(subNodeName, out errMessage);

                                        if (validValue == true)
                                        {
                                            newFieldAttri.Value = "Enabled";
                                        }
                                        else
                                        {
                                            newFieldAttri.Value = "NA";
                                        }

                                        importedFieldNode.Attributes.Append(newFieldAttri);
                                        newFieldIdAttri = xmlDocument.CreateAttribute(LISTID);
                                        newFieldIdAttri.Value = tempListID.ToString(NumberFormatInfo.InvariantInfo);
                                        importedFieldNode.Attributes.Append(newFieldIdAttri);
                                        newFieldIdAttri = xmlDocument.CreateAttribute(LISTLETID);
                                        newFieldIdAttri.Value = nodeListId.ToString(NumberFormatInfo.InvariantInfo);
                                        importedFieldNode.Attributes.Append(newFieldIdAttri);
                                        alreadyAddTypeID.Add(insertAfterFieldName);
                                        alreadyAddIDs.Add(importedFieldNode);

                                        tmpNode = compositeNode.SelectSingleNode(subNodeName);

                                        if (tmpNode == null)
                                        {

                                            if (insertAfterFieldName.Length == 0)
                                            {
                                                compositeNode.PrependChild(importedFieldNode);
                                            }
                                            else
                                            {
                                                referedNode = compositeNode.SelectSingleNode(insertAfterFieldName);
                                                if (referedNode == null)
                                                {
                                                    custom_exception.CCustomException ex =
                                                                   CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                                                           custom_exception.CCustomException.HRESULT.PARENT_NODE_NULL,
                                                                           NumberFormatInfo.InvariantInfo), GetType().ToString(),
                                                                           "PasteItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                                    throw ex;
                                                }
                                                compositeNode.InsertAfter(importedFieldNode, referedNode);
                                            }
                                        }
                                        // The anchor moves to this field name whether or not a
                                        // copy was inserted. The next field then follows either
                                        // the new copy or the record's own field of that name.
                                        insertAfterFieldName = importedFieldNode.Name;
                                        tempS = tempS + fieldNodeList.Count - 1;
                                    }
                                }
                                else
                                {
                                    // Later records receive only the template fields they do not
                                    // already have; compositeNode[name] looks for a direct child
                                    // element of that name. Each copy keeps the template's ListID,
                                    // and its LISTLETID is set to this record's id.
                                    for (tempS = 0; tempS < alreadyAddIDs.Count; tempS++)
                                    {
                                        tempNode = alreadyAddIDs[tempS] as XmlNode;
                                        if (compositeNode[tempNode.Name] == null)
                                        {
                                            tagName = alreadyAddTypeID[tempS].ToString();
                                            importedFieldNode = xmlDocument.ImportNode(alreadyAddIDs[tempS] as XmlNode, true);
                                            importedFieldNode.Attributes[LISTLETID].Value = nodeListId.ToString(NumberFormatInfo.InvariantInfo);
                                            //if item width is equale to zero, means it should be first one.
                                            if (tagName.Length == 0)
                                            {
                                                compositeNode.PrependChild(importedFieldNode);
                                            }
                                            else
                                            {
                                                referedNode = compositeNode.SelectSingleNode(tagName);
                                                if (referedNode == null)
                                                {
                                                    custom_exception.CCustomException ex =
                                                                   CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                                                           custom_exception.CCustomException.HRESULT.PARENT_NODE_NULL,
                                                                           NumberFormatInfo.InvariantInfo), GetType().ToString(),
                                                                           "PasteItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                                    throw ex;
                                                }
                                                compositeNode.InsertAfter(importedFieldNode, referedNode);
                                            }
                                        }
                                    }
                                }


                                // The capacity check for a list runs at the last record of the
                                // group, or wherever the next listID entry names another list.
                                // Because || short-circuits, listID[listIndex + 1] is not read
                                // once the last record is reached. CheckItemNum receives the list
                                // id, and the error follows the same rule as the other branches.
                                if ((j == (copyNum - 1)) || (tempListID != Convert.ToInt32(listID[listIndex + 1],
                                                                          NumberFormatInfo.InvariantInfo)))
                                {
                                    if (cpXmlHandling.CheckItemNum(lookupAttribute, tempListID,
                                        pasteUpdateTrkStat, pasteUpdateOverwrittenRecs) == false)
                                    {
                                        //there is insufficient memory space to paste,And show the message and remove the item.

                                        if (cut == false || inSameArchive == false)
                                        {
                                            custom_exception.CCustomException ex =
                                            CCustomExceptionHandler.CreateException(Convert.ToUInt32(
                                                custom_exception.CCustomException.HRESULT.INSUFFICIENT_SPACE,
                                          NumberFormatInfo.InvariantInfo), GetType().ToString(), "PasteItem",
                                                Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                            throw ex;
                                        }

                                    }
                                }
                            }
                            // One listID entry is consumed per pass, including passes whose record
                            // was dropped through bBreakComp.
                            listIndex++;
                        }

                        // The template lists are cleared per group, so defaults of one type are
                        // never replayed into the next group.
                        alreadyAddIDs.Clear();
                        alreadyAddTypeID.Clear();
                        strArrayLists = "PASTE_MULTIINSTANCE";

                        #region Update Radio port information
                        XmlDocument insertDocCpd = null;
                        // The paste flag is set before each group's update call, and the finally
                        // block clears it however the method ends.
                        cpXmlHandling.SetSignForPaste(inSameArchive);
                        // Each group's call receives the whole working document, including the
                        // groups already handled by earlier calls.
                        cpXmlHandling.SetUpdatedCP(strArrayLists, true, ref xmlDocument, ref insertDocCpd);
                        #endregion
                    }
                }
                else
                {
                   // The single-instance path treats the tree as a whole. IteratePasteFields fills
                   // indexArrayList, and ValidatePasteFldRange receives the root with isOverwrite
                   // false. The result then goes to SetPackedData when index entries were
                   // collected, otherwise to SetUpdatedCP. An empty root skips all of this and the
                   // buffer is only re-serialized.
                   if (rootNode.HasChildNodes == true)
                   {
                       int tempT = 0;
                       System.Collections.ArrayList tempAll = new System.Collections.ArrayList();
                       //move from right panel to left panel, so need to cosider structure
                       IteratePasteFields(ref tempAll, ref rootNode,ref xmlDocument,ref indexArrayList,tempT);

                       strArrayLists = "PASTE_SINGLEINSTANCE";
                       bool isOverwrite = false;
                       cpXmlHandling.ValidatePasteFldRange(ref rootNode, isOverwrite, ref xmlDocument, indexArrayList);

                       #region Update Radio port information
                       XmlDocument insertDocCpd1 = null;
                       if (indexArrayList.Count > 0)
                       {
                           cpXmlHandling.SetPackedData(xmlDocument, indexArrayList);
                       }
                       else
                       {
                           cpXmlHandling.SetUpdatedCP(strArrayLists, true, ref xmlDocument, ref insertDocCpd1);
                       }
                       #endregion
                   }
                   
                }

                //update xml string value
                xmlBuffer = xmlDocument.OuterXml;

            }
            catch (custom_exception.CCustomException cce)
            {
                // Custom errors reach the caller; throw cce rethrows the same exception object.
                throw cce;
            }
            catch(Exception ex )
            {
                // Any other exception goes to HandleE, and xmlBuffer keeps any rename already made
                // before the failure.
                CCustomExceptionHandler.HandleE(ex);
            }
            finally
            {
                // Clearing the flag here covers both the per-group set in the aliasMatch path and
                // every error exit.
                cpXmlHandling.SetSignForPaste(false);
            }
        }

        #endregion        
    }
}
