/*
 * Packs a codeplug partition into binary records for writing to the radio, opens encrypted archive
 * files, and adds list items to the loaded codeplug. For the application partition,
 * PackAppUCLPartition first reads a feature descriptor block from the radio. It then stamps date,
 * version, bootloader and PSDT fields into the codeplug document and an UPDATES document. It then
 * walks every group the partition defines in unpackPackDoc, either queuing the group's items for
 * deletion or packing it through the composite or ex-list packer into CData records returned in
 * dataArray. OpenArchive loads an archive, fills in missing SortType attributes in guiData and
 * copies identity fields into deviceInfo. The AddItem variants each build a fresh UPDATES document
 * and apply it as an "Add" update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

using phoenix_cpservices;

using custom_exception;
using CommunicationController;

using address = System.UInt32;

using System.Security.Cryptography;
using System.Security;

using System.Diagnostics;

namespace phoenix_cpservices
{
    public partial class CLTDApp
    {
        /// <summary>
        /// Builds the write records for one partition and records matching edits in the local
        /// codeplug. codeplugDoc is edited in place, interfaceRCPCtrl is read from, and dataArray
        /// receives one CData per packed item. When isClone is true, groups and fields marked as
        /// not clonable keep the radio's own values and the local change log is left untouched.
        /// cloneRadioIdentity decides whether fields marked CUSTOM count as preserved during a
        /// clone.
        /// </summary>
        public void PackAppUCLPartition(string partition, ref XmlDocument codeplugDoc,
                                    ref CommunicationController.IRadioCodeplugController interfaceRCPCtrl, bool isClone,
                                    out ArrayList dataArray, bool cloneRadioIdentity)
        {
            // dataArray is assigned before the try block, so the out parameter already holds a
            // list on every path that returns normally, including the general catch.
            dataArray = new ArrayList();
            CCustomExceptionHandler.HandleNew(dataArray);

            try
            {
                dataArray.Clear();

                // radioCodeplugUpdate gathers every node this method changes or creates under an
                // UPDATES root. At the end it is handed to SetPackedData or SetUpdatedCP to commit
                // the changes locally.
                XmlDocument radioCodeplugUpdate = new XmlDocument();
                LoadXmlString(ref radioCodeplugUpdate, "<UPDATES></UPDATES>");

                // Both packers are built over the same device info, XML handler, pack layout
                // document and field range table. composite serves groups whose structure is
                // COMPOSITE and exList serves EXLISTH groups.
                CComposite composite = new CComposite(ref deviceInfo, ref cpXmlHandling, unpackPackDoc, fldRange);
                CExList exList = new CExList(ref deviceInfo, ref cpXmlHandling, unpackPackDoc, fldRange, ref typeIDDoc);

                // Each entry is a SortedList that maps an integer key to a DeleteItemDataNewID and
                // describes the items of one group to remove. The packers also receive this list
                // by reference, so they can add entries to it.
                ArrayList deleteVector = new ArrayList();

                string cpVer = string.Empty;
                // cpVer must hold at least VERSLENGTH characters and, for the app partition, at
                // least six, because it is later cut into three two-character parts. For example,
                // "010203" yields "01", "02", "03" and "01.02.03".
                deviceInfo.GetCPVer(out cpVer);
                string cpVerShort = cpVer.Substring(0, VERSLENGTH);

                // Only the application partition gets the feature descriptor, timestamp, version
                // and bootloader header fields; every other partition goes straight to the group
                // loop.
                if (partition.Equals(APP_PARTITION))
                {
                    //always pack feature desc as dependency anyway.
                    short minFldSetVer;
                    string fldSetVer;
                    // Only minFldSetVer is used below. It decides whether the feature descriptor
                    // list is also queued as a deletion.
                    deviceInfo.GetUpdTypeArchVer(out minFldSetVer, out fldSetVer);
                    // The type code and its type name are passed together to
                    // ReadAndUnpackOneBlock; the group element name is the type name plus "_GRP".
                    byte sendIshType = 129;
                    string ishString = "FEAT_DESCR_CMP_TYPE";
                    string structTypeGrp = ishString + "_GRP";
                    XmlDocument tempDoc = new XmlDocument();

                    // tempNode belongs to tempDoc and not to radioCodeplugUpdate. A node cannot be
                    // appended to a different document, which is why it is imported before being
                    // appended.
                    XmlNode tempNode = tempDoc.CreateNode(XmlNodeType.Element, structTypeGrp, "");

                    bool fsAttached = false;
                    // Reads the feature descriptor block from the radio and unpacks it under
                    // tempNode, so the fresh radio values drive the steps that follow.
                    ReadAndUnpackOneBlock(ref interfaceRCPCtrl, sendIshType, ishString, ref fsAttached, ref tempNode);

                    // ImportNode with deep set to true copies tempNode and all its descendants
                    // into radioCodeplugUpdate, so the copy can be appended to the UPDATES root.
                    XmlNode imptNode = radioCodeplugUpdate.ImportNode(tempNode, true);
                    radioCodeplugUpdate.DocumentElement.AppendChild(imptNode);

                    // feature flags packed as deletions/updates
                    if (minFldSetVer == 1)
                    {
                        // Queues the feature descriptor list for deletion, keyed by the LISTID of
                        // the first imported item. The -1 values fill the list-let and new-id
                        // slots. A missing first child or a missing LISTID attribute raises an
                        // exception here.
                        SortedList newFeatureFlagInfo = new SortedList();
                        DeleteItemDataNewID featureFlagInfo = new DeleteItemDataNewID();
                        featureFlagInfo.sTypeID = ishString;
                        featureFlagInfo.iListID = int.Parse(imptNode.ChildNodes[0].Attributes[LISTID].Value, NumberFormatInfo.InvariantInfo);
                        int featureFlagListId = featureFlagInfo.iListID;
                        featureFlagInfo.iListLetID = -1;
                        featureFlagInfo.iNewListID = -1;
                        featureFlagInfo.iNewListLetID = -1;
                        newFeatureFlagInfo.Add(featureFlagListId, featureFlagInfo);
                        deleteVector.Add(newFeatureFlagInfo);
                    }
                    // cache feature flagging information
                    XmlDocument featSettings;
                    // tempNode["FEAT_DESCR_CMP_TYPE"] selects the first child element with that
                    // name. The derived feature settings are cached on deviceInfo before
                    // HandlePackDpndcy receives the block and both documents.
                    GetFeatureFlds(tempNode["FEAT_DESCR_CMP_TYPE"], out featSettings);
                    deviceInfo.FeatSettings = featSettings;
                    cpXmlHandling.HandlePackDpndcy(ref codeplugDoc, ref tempNode, ref radioCodeplugUpdate);

                    // The time is taken once, so the year, month, day, hour and minute fields all
                    // come from the same instant and cannot straddle a minute or day boundary.
                    DateTime time = System.DateTime.Now;

                    string upString = "RAI_LPDY";
                    XmlNode ptrNode = null;

                    string dateString = string.Empty;

                    // Each header field follows the same steps. The node is found in codeplugDoc,
                    // its text is overwritten there directly, and a deep copy is appended to the
                    // updates. A missing node throws CUSTOM_ERR_UPD_CP_NOT_WRITTEN, and fields
                    // written before the throw stay changed in codeplugDoc.
                    cpXmlHandling.GetPtrToSpecificNode(ref codeplugDoc, upString, 0, -1, true, out ptrNode);
                    if (ptrNode != null)
                    {
                        ptrNode.InnerText = (time.Year).ToString(D2, CultureInfo.InvariantCulture);

                        imptNode = radioCodeplugUpdate.ImportNode(ptrNode, true);
                        radioCodeplugUpdate.DocumentElement.AppendChild(imptNode);
                        // dateString starts with the year text; the next four fields each add "/"
                        // plus their text.
                        dateString += imptNode.InnerText;
                    }
                    else
                    {
                        CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_UPD_CP_NOT_WRITTEN, NumberFormatInfo.InvariantInfo),
                                                                                       GetType().ToString(),
                                                                                       "PackAppPartition",
                                                                                       Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw exception;
                    }

                    upString = "RAI_LPDM";
                    cpXmlHandling.GetPtrToSpecificNode(ref codeplugDoc, upString, 0, -1, true, out ptrNode);
                    if (ptrNode != null)
                    {
                        ptrNode.InnerText = time.Month.ToString(D2, CultureInfo.InvariantCulture);

                        imptNode = radioCodeplugUpdate.ImportNode(ptrNode, true);
                        radioCodeplugUpdate.DocumentElement.AppendChild(imptNode);
                        // With stored texts Y, M, D, H and Min, the completed dateString reads
                        // Y/M/D/H/Min once all five fields have been written.
                        dateString += "/" + imptNode.InnerText;
                    }
                    else
                    {
                        CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_UPD_CP_NOT_WRITTEN, NumberFormatInfo.InvariantInfo),
                                                                                       GetType().ToString(),
                                                                                       "PackAppPartition",
                                                                                       Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw exception;
                    }

                    upString = "RAI_LPDD";
                    cpXmlHandling.GetPtrToSpecificNode(ref codeplugDoc, upString, 0, -1, true, out ptrNode);
                    if (ptrNode != null)
                    {
                        ptrNode.InnerText = time.Day.ToString(D2, CultureInfo.InvariantCulture);

                        imptNode = radioCodeplugUpdate.ImportNode(ptrNode, true);
                        radioCodeplugUpdate.DocumentElement.AppendChild(imptNode);
                        dateString += "/" + imptNode.InnerText;
                    }
                    else
                    {
                        CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_UPD_CP_NOT_WRITTEN, NumberFormatInfo.InvariantInfo),
                                                                                       GetType().ToString(),
                                                                                       "PackAppPartition",
                                                                                       Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw exception;
                    }

                    upString = "RAI_LPDH";
                    cpXmlHandling.GetPtrToSpecificNode(ref codeplugDoc, upString, 0, -1, true, out ptrNode);
                    if (ptrNode != null)
                    {
                        ptrNode.InnerText = time.Hour.ToString(D2, CultureInfo.InvariantCulture);

                        imptNode = radioCodeplugUpdate.ImportNode(ptrNode, true);
                        radioCodeplugUpdate.DocumentElement.AppendChild(imptNode);
                        dateString += "/" + imptNode.InnerText;
                    }
                    else
                    {
                        CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_UPD_CP_NOT_WRITTEN, NumberFormatInfo.InvariantInfo),
                                                                                       GetType().ToString(),
                                                                                       "PackAppPartition",
                                                                                       Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw exception;                                                                               
                    }

                    upString = "RAI_LPDMIN";
                    cpXmlHandling.GetPtrToSpecificNode(ref codeplugDoc, upString, 0, -1, true, out ptrNode);
                    if (ptrNode != null)
                    {
                        ptrNode.InnerText = time.Minute.ToString(D2, CultureInfo.InvariantCulture);

                        imptNode = radioCodeplugUpdate.ImportNode(ptrNode, true);
                        radioCodeplugUpdate.DocumentElement.AppendChild(imptNode);
                        dateString += "/" + imptNode.InnerText;
                    }
                    else
                    {
                        CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_UPD_CP_NOT_WRITTEN, NumberFormatInfo.InvariantInfo),
                                                                                       GetType().ToString(),
                                                                                       "PackAppPartition",
                                                                                       Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw exception;
                    }

                    // This must come after the five date and time fields, because it stores the
                    // dateString they assembled.
                    upString = "RI_LPGDATE";
                    cpXmlHandling.GetPtrToSpecificNode(ref codeplugDoc, upString, 0, -1, true, out ptrNode);
                    if (ptrNode != null)
                    {
                        ptrNode.InnerText = dateString;

                        imptNode = radioCodeplugUpdate.ImportNode(ptrNode, true);
                        radioCodeplugUpdate.DocumentElement.AppendChild(imptNode);
                    }
                    else
                    {
                        CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_UPD_CP_NOT_WRITTEN, NumberFormatInfo.InvariantInfo),
                                                                                       GetType().ToString(),
                                                                                       "PackAppPartition",
                                                                                       Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw exception;
                    }

                    upString = "RAI_LPS";
                    cpXmlHandling.GetPtrToSpecificNode(ref codeplugDoc, upString, 0, -1, true, out ptrNode);
                    if (ptrNode != null)
                    {
                        // The field is set to the CPS constant whether or not it already held that
                        // value, so it always appears in the updates.
                        ptrNode.InnerText = CPS;

                        imptNode = radioCodeplugUpdate.ImportNode(ptrNode, true);
                        radioCodeplugUpdate.DocumentElement.AppendChild(imptNode);
                    }
                    else
                    {
                        CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_UPD_CP_NOT_WRITTEN, NumberFormatInfo.InvariantInfo),
                                                                                       GetType().ToString(),
                                                                                       "PackAppPartition",
                                                                                       Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw exception;
                    }
                    upString = "RS_MAJSECVERS";
                    cpXmlHandling.GetPtrToSpecificNode(ref codeplugDoc, upString, 0, -1, true, out ptrNode);
                    if (ptrNode != null)
                    {
                        // Characters 0 to 1 of cpVer; with "010203" this stores "01".
                        ptrNode.InnerText = cpVer.Substring(0, 2);

                        imptNode = radioCodeplugUpdate.ImportNode(ptrNode, true);
                        radioCodeplugUpdate.DocumentElement.AppendChild(imptNode);
                    }
                    else
                    {
                        CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_UPD_CP_NOT_WRITTEN, NumberFormatInfo.InvariantInfo),
                                                                                       GetType().ToString(),
                                                                                       "PackAppPartition",
                                                                                       Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw exception;
                    }

                    upString = "RS_MIDSECVERS";
                    cpXmlHandling.GetPtrToSpecificNode(ref codeplugDoc, upString, 0, -1, true, out ptrNode);
                    if (ptrNode != null)
                    {
                        // Characters 2 to 3 of cpVer; with "010203" this stores "02".
                        ptrNode.InnerText = cpVer.Substring(2, 2);

                        imptNode = radioCodeplugUpdate.ImportNode(ptrNode, true);
                        radioCodeplugUpdate.DocumentElement.AppendChild(imptNode);
                    }
                    else
                    {
                        CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_UPD_CP_NOT_WRITTEN, NumberFormatInfo.InvariantInfo),
                                                                                       GetType().ToString(),
                                                                                       "PackAppPartition",
                                                                                       Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw exception;
                    }

                    upString = "RS_MINSECVERS";
                    cpXmlHandling.GetPtrToSpecificNode(ref codeplugDoc, upString, 0, -1, true, out ptrNode);
                    if (ptrNode != null)
                    {
                        // Characters 4 to 5 of cpVer; with "010203" this stores "03".
                        ptrNode.InnerText = cpVer.Substring(4, 2);

                        imptNode = radioCodeplugUpdate.ImportNode(ptrNode, true);
                        radioCodeplugUpdate.DocumentElement.AppendChild(imptNode);
                    }
                    else
                    {
                        CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_UPD_CP_NOT_WRITTEN, NumberFormatInfo.InvariantInfo),
                                                                                       GetType().ToString(),
                                                                                       "PackAppPartition",
                                                                                       Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw exception;
                    }

                    upString = "RS_SECVERS";
                    cpXmlHandling.GetPtrToSpecificNode(ref codeplugDoc, upString, 0, -1, true, out ptrNode);
                    if (ptrNode != null)
                    {
                        // Joins the three parts with dots; "010203" becomes "01.02.03".
                        // OpenArchive reverses this by removing the dots.
                        ptrNode.InnerText = cpVer.Substring(0, 2) + "." + cpVer.Substring(2, 2) + "." + cpVer.Substring(4, 2); ;

                        imptNode = radioCodeplugUpdate.ImportNode(ptrNode, true);
                        radioCodeplugUpdate.DocumentElement.AppendChild(imptNode);
                    }
                    else
                    {
                        CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_UPD_CP_NOT_WRITTEN, NumberFormatInfo.InvariantInfo),
                                                                                       GetType().ToString(),
                                                                                       "PackAppPartition",
                                                                                       Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw exception;
                    }
                    // attach bootloader version fields
                    string bootloaderVersion = string.Empty;
                    string psdtVersion = string.Empty;
                    // Both strings are filled from the radio through interfaceRCPCtrl and
                    // overwrite the empty starting values.
                    GetBootloaderPSDTVersion(ref interfaceRCPCtrl,
                                                             ref bootloaderVersion,
                                                             ref psdtVersion);

                    // The PSDT version is later cut into parts of 3, 2 and 2 characters, so any
                    // length other than 7 throws CUSTOM_ERR_UPD_CP_ATTACH_BLPSDT_FAILED. This
                    // happens before either CS field is touched.
                    if (psdtVersion.Length != 7)
                    {
                        CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_UPD_CP_ATTACH_BLPSDT_FAILED, NumberFormatInfo.InvariantInfo),
                                                                                 GetType().ToString(),
                                                                                 "AttachCSPartition",
                                                                                 Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw exception;
                    }
                    // Unlike the header fields, the bootloader version is only added to the
                    // updates when the radio's value differs from the stored text. A missing node
                    // still throws CUSTOM_ERR_UPD_CP_NOT_WRITTEN.
                    upString = "CS_BLVER";
                    cpXmlHandling.GetPtrToSpecificNode(ref codeplugDoc, upString, 0, -1, true, out ptrNode);
                    if (ptrNode == null)
                    {
                        CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_UPD_CP_NOT_WRITTEN, NumberFormatInfo.InvariantInfo),
                                                                                       GetType().ToString(),
                                                                                       "PackAppPartition",
                                                                                       Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw exception;
                    }
                    else if (!ptrNode.InnerText.Equals(bootloaderVersion))
                    {
                        // override local CP blindly
                        ptrNode.InnerText = bootloaderVersion;

                        imptNode = radioCodeplugUpdate.ImportNode(ptrNode, true);
                        radioCodeplugUpdate.DocumentElement.AppendChild(imptNode);
                    }
                    
                    upString = "CS_PSDTVER";
                    cpXmlHandling.GetPtrToSpecificNode(ref codeplugDoc, upString, 0, -1, true, out ptrNode);
                    if (ptrNode == null)                    
                    {
                        CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_UPD_CP_NOT_WRITTEN, NumberFormatInfo.InvariantInfo),
                                                                                       GetType().ToString(),
                                                                                       "PackAppPartition",
                                                                                       Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw exception;
                    }
                    else
                    {
                        // Turns the seven raw characters into dotted form, so "1234567" becomes
                        // "123.45.67". The comparison below therefore expects the codeplug to hold
                        // the dotted form.
                        psdtVersion = psdtVersion.Substring(0, 3) + "." + psdtVersion.Substring(3, 2) + "." + psdtVersion.Substring(5, 2);
                        if (!ptrNode.InnerText.Equals(psdtVersion))
                        {
                            // override local CP blindly
                            ptrNode.InnerText = psdtVersion;

                            imptNode = radioCodeplugUpdate.ImportNode(ptrNode, true);
                            radioCodeplugUpdate.DocumentElement.AppendChild(imptNode);
                        }
                    }                    
                }

                // Holds the CLONABLE attribute of the current group. It is reset on each pass, so
                // a value from one group cannot carry over to the next.
                string sendUpdatedFlag = string.Empty;

                // This partition element in the pack layout lists one child per group type. If no
                // such element exists, reading its children in the loop below throws.
                XmlNode unpackPackPartitionNode = unpackPackDoc.DocumentElement[partition];

                XmlNodeList nl;
                XmlNode ptr;
                // ptr is the first element named after the partition anywhere in codeplugDoc, and
                // group nodes are looked up beneath it. If no match exists, ptr is null and the
                // first lookup through it throws.
                nl = codeplugDoc.SelectNodes("//" + partition + "[1]");
                ptr = nl[0];

                for (int iLoop1 = 0; iLoop1 < unpackPackPartitionNode.ChildNodes.Count; iLoop1++)
                {
                    XmlNode childNode = unpackPackPartitionNode.ChildNodes[iLoop1];
                    sendUpdatedFlag = String.Empty;
                    // Only element children describe groups; comments and text nodes in the layout
                    // are skipped.
                    if (childNode.NodeType == XmlNodeType.Element)
                    {
                        string ishID = childNode.Name;
                        TypeStruct si;
                        GetStructureInfoByTypeIDString(ishID, out si);
                        // Read-only types are never packed, deleted or compared.
                        if (!si.blReadOnly)
                        {
                            if (childNode.Attributes[CLONABLE] != null)
                            {
                                sendUpdatedFlag = childNode.Attributes[CLONABLE].Value;
                            }

                            string format;
                            format = si.structure;
                            // Groups whose structure is EXLISTL are not handled in this loop at
                            // all.
                            if (!format.Equals(EXLISTL))
                            {
                                // A group is processed whenever this is not a clone. During a
                                // clone it is skipped only when its CLONABLE flag equals NO. A
                                // group without the attribute leaves the flag empty, so it is
                                // processed.
                                if (!sendUpdatedFlag.Equals(NO) || !isClone)
                                {
                                    bool bAvail = false;
                                    string range;

                                    // ValidateAvail decides between deleting the whole group and
                                    // packing it.
                                    bAvail = fldRange.ValidateAvail(childNode.Name, out range);

                                    string grpIshID = ishID + "_GRP";
                                    XmlNode currentUpdatedNode = ptr.SelectSingleNode(grpIshID);
                                    if (!bAvail)      // if location is not available, all packed fields in CP file will be deleted
                                    {
                                        // Every item currently in the codeplug group is queued for
                                        // deletion. If the group is absent from the codeplug,
                                        // nothing is queued.
                                        XmlNode node4ExistingCP = ptr.SelectSingleNode(grpIshID);
                                        if (node4ExistingCP != null)
                                        {
                                            SortedList newDeleteInfo = new SortedList();
                                            for (int iLoop2 = 0; iLoop2 < node4ExistingCP.ChildNodes.Count; iLoop2++)
                                            {
                                                DeleteItemDataNewID item = new DeleteItemDataNewID();

                                                item.sTypeID = node4ExistingCP.ChildNodes[iLoop2].Name;
                                                // Every item must carry LISTID. A missing LISTLETID
                                                // is recorded as -1.
                                                item.iListID = Convert.ToInt32(node4ExistingCP.ChildNodes[iLoop2].Attributes[LISTID].Value, NumberFormatInfo.InvariantInfo);
                                                if (node4ExistingCP.ChildNodes[iLoop2].Attributes[LISTLETID] == null)
                                                    item.iListLetID = -1;
                                                else
                                                    item.iListLetID = int.Parse(node4ExistingCP.ChildNodes[iLoop2].Attributes[LISTLETID].Value, NumberFormatInfo.InvariantInfo);

                                                int iKey;
                                                // COMPOSITE and EXLISTH groups key deletions by list
                                                // ID, and all others by list-let ID. SortedList.Add
                                                // throws ArgumentException on a repeated key, so
                                                // keys must be distinct within a group. For example,
                                                // two items that both lack LISTLETID would both get
                                                // key -1.
                                                if (format.Equals(COMPOSITE) || format.Equals(EXLISTH))
                                                {
                                                    iKey = item.iListID;
                                                }
                                                else
                                                {
                                                    iKey = item.iListLetID;
                                                }

                                                item.iNewListID = -1;
                                                item.iNewListLetID = -1;
                                                newDeleteInfo.Add(iKey, item);
                                            }
                                            // Add new delete list to the delete table
                                            if (newDeleteInfo.Count > 0)
                                            {
                                                // An empty delete list is never added, so
                                                // deleteVector.Count reflects only groups that
                                                // actually have something to remove.
                                                deleteVector.Add(newDeleteInfo);
                                            }


                                        }

                                    }
                                    else
                                    {
                                        // currentNode doesn't exist
                                        if (currentUpdatedNode == null || (currentUpdatedNode != null && currentUpdatedNode.ChildNodes.Count == 0))
                                        {
                                            // When the codeplug has no items for this group, a
                                            // single item with list ID 0 is created in
                                            // radioCodeplugUpdate with empty range and exception
                                            // strings. That item is packed in place of the missing
                                            // local data.
                                            currentUpdatedNode = radioCodeplugUpdate.DocumentElement;

                                            ArrayList listIds = new ArrayList();
                                            listIds.Add(0);
                                            string locationRangeString = "";
                                            string locationExceptionString = "";
                                            ArrayList idsUpdated;

                                            // now just add the xml tag in radioCodeplugUpdate doc add grpIshID structure under root.
                                            AddItemInUpdDoc(ishID, locationExceptionString, locationRangeString, listIds, out idsUpdated, ref radioCodeplugUpdate, out currentUpdatedNode);
                                            currentUpdatedNode = currentUpdatedNode.LastChild;		// now xml structure for the grpishid is shown in the radioCodeplugUpdate
                                        }

                                        // Collects ItemData records: first the radio's current
                                        // items for a partial compare, then the packer's output
                                        // after the Clear below.
                                        ArrayList updDataArray = new ArrayList();

                                        // PARTIAL composite groups are read back from the radio
                                        // first, so individual fields can keep the radio's value
                                        // instead of the local one.
                                        if (format.Equals(COMPOSITE) && sendUpdatedFlag.Equals(PARTIAL))
                                        {
                                            // Reads every item of this type from the radio using
                                            // the type's integer ID; the raw buffer is split into
                                            // CData entries before use.
                                            byte ishType = 128;
                                            ushort usValue = Convert.ToUInt16(si.typeIDInteger, NumberFormatInfo.InvariantInfo);

                                            byte[] cpDataArray = null;
                                            interfaceRCPCtrl.ReadISHType(ishType, usValue, ref cpDataArray);
                                            ArrayList cpData;
                                            CvtBufArray2ArrayList(cpDataArray, out cpData);
                                            NoEmptyArrayListAllowed(cpData);
                                            // Each radio item becomes an ItemData that keeps the
                                            // type name, uses the item's ID as its list ID and
                                            // holds its own copy of the data bytes.
                                            for (int iLoop2 = 0; iLoop2 < cpData.Count; iLoop2++)
                                            {
                                                ItemData itemData = new ItemData();
                                                itemData.typeID = ishID;
                                                itemData.listID = ((CData)(cpData[iLoop2])).ishID;
                                                itemData.bCPData = new byte[((CData)(cpData[iLoop2])).abtData.Length];
                                                ((CData)(cpData[iLoop2])).abtData.CopyTo(itemData.bCPData, 0);
                                                updDataArray.Add(itemData);
                                            }

                                            // currentNode is created in radioCodeplugUpdate but
                                            // never appended. It only holds the unpacked radio
                                            // values for the comparisons below.
                                            XmlNode currentNode = radioCodeplugUpdate.CreateNode(XmlNodeType.Element, grpIshID, "");
                                            bool blPacked = true;
                                            composite.Unpack(updDataArray, ref blPacked, ref currentNode);
                                            for (int iLoop2 = 0; iLoop2 < childNode.ChildNodes.Count; iLoop2++)
                                            {
                                                string childNodeIshID;

                                                XmlNode fieldNode = childNode.ChildNodes[iLoop2];
                                                childNodeIshID = fieldNode.Name;

                                                XmlNodeList nodes;
                                                // All layout entries that share this field's name
                                                // are gathered, and LocateFieldByCPVer picks the one
                                                // that matches the short codeplug version. If none
                                                // matches, the field is skipped.
                                                nodes = childNode.SelectNodes(childNodeIshID);
                                                fieldNode = LocateFieldByCPVer(nodes, cpVerShort);
                                                if (fieldNode != null)
                                                {

                                                    if (fieldNode.Attributes[CLONABLE] != null)
                                                    {
                                                        //Always preserve "No" clonable radio id, radio functionality, and radio system identification
                                                        if (fieldNode.Attributes[CLONABLE].Value.Equals(NO) || (fieldNode.Attributes[CLONABLE].Value.Equals(CUSTOM) && (cloneRadioIdentity == false)))
                                                        {
                                                            if (isClone)
                                                            {
                                                                // Only the last item in the radio copy and the last
                                                                // item in the local group are compared, and only
                                                                // when both contain the field.
                                                                XmlNode newNode = currentNode.LastChild.SelectSingleNode(fieldNode.Name);
                                                                if (newNode != null)
                                                                {
                                                                    XmlNode curNode = currentUpdatedNode.LastChild.SelectSingleNode(fieldNode.Name);
                                                                    if (curNode != null)
                                                                        curNode.InnerText = newNode.InnerText;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Fields without CLONABLE but marked Preserve="true"
                                                        // always take the radio's value. A change is
                                                        // recorded through AddModifiedField only when the
                                                        // local text differs or the local field is absent.
                                                        if ((fieldNode.Attributes["Preserve"] != null) && (fieldNode.Attributes["Preserve"].Value.Equals("true")))
                                                        {
                                                            XmlNode newNode = currentNode.LastChild.SelectSingleNode(fieldNode.Name);
                                                            if (newNode != null)
                                                            {
                                                                XmlNode curNode = currentUpdatedNode.LastChild.SelectSingleNode(fieldNode.Name);
                                                                if (curNode != null)
                                                                {
                                                                    if (!curNode.InnerText.Equals(newNode.InnerText))
                                                                    {
                                                                        curNode.InnerText = newNode.InnerText;
                                                                        CXMLProcess.AddModifiedField(newNode, ref fieldNode, ref codeplugDoc, ref radioCodeplugUpdate);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    CXMLProcess.AddModifiedField(newNode, ref fieldNode, ref codeplugDoc, ref radioCodeplugUpdate);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // Skips the remaining entries that share this name,
                                                // which LocateFieldByCPVer already covered. For
                                                // example, with fields A, A, A, B at index 0,
                                                // nodes.Count is 3, iLoop2 becomes 2, and the loop
                                                // increment moves to B at 3. This assumes entries
                                                // with the same name sit next to each other.
                                                iLoop2 = iLoop2 + nodes.Count - 1;
                                            }
                                        }

                                        XmlNode updRootNode = radioCodeplugUpdate.DocumentElement;
                                        // The radio items read above are discarded, so only the
                                        // packer's output is turned into write records.
                                        updDataArray.Clear();
                                        if (format.Equals(COMPOSITE))
                                        {
                                            // The packer turns the group into ItemData records and
                                            // may add nodes under the UPDATES root and entries to
                                            // deleteVector.
                                            composite.Pack(currentUpdatedNode, ref updDataArray, ref updRootNode, ref deleteVector);
                                        }
                                        else if (format.Equals(EXLISTH))
                                        {
                                            exList.Pack(currentUpdatedNode, ref updDataArray, ref updRootNode, ref deleteVector);
                                        }
                                        else
                                        {
                                            // Any format other than COMPOSITE or EXLISTH that gets
                                            // this far throws CUSTOM_ERR_UPD_REQ_FLD_MISSING.
                                            CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_UPD_REQ_FLD_MISSING, NumberFormatInfo.InvariantInfo),
                                                                                                           GetType().ToString(),
                                                                                                           "PackAppPartition",
                                                                                                           Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                            throw exception;
                                        }

                                        // now there could be items need to be updated
                                        for (int iLoop2 = 0; iLoop2 < updDataArray.Count; iLoop2++)
                                        {
                                            CData updData = new CData();
                                            TypeStruct updSI;
                                            TypeStruct updStructInfo;
                                            // The numeric type code comes from the type table
                                            // entry for the item's type name, not from the group
                                            // being packed.
                                            GetStructureInfoByTypeIDString(((ItemData)(updDataArray[iLoop2])).typeID, out updStructInfo);
                                            updSI = updStructInfo;
                                            updData.ishType = Convert.ToUInt16(updSI.typeIDInteger, NumberFormatInfo.InvariantInfo);
                                            // The list ID and data length must each fit in 16
                                            // bits. A list ID above 65535 or more than 65535 data
                                            // bytes makes Convert.ToUInt16 throw
                                            // OverflowException, which goes to the general catch.
                                            updData.ishID = Convert.ToUInt16(((ItemData)(updDataArray[iLoop2])).listID, NumberFormatInfo.InvariantInfo);

                                            UInt16 itemLen = Convert.ToUInt16(((ItemData)(updDataArray[iLoop2])).bCPData.Length, NumberFormatInfo.InvariantInfo);
                                            updData.usDataLength = itemLen;
                                            // The record gets its own copy of the bytes, so later
                                            // changes to the ItemData do not affect what is sent.
                                            updData.abtData = new byte[itemLen];
                                            ((ItemData)(updDataArray[iLoop2])).bCPData.CopyTo(updData.abtData, 0);

                                            dataArray.Add(updData);
                                        }
                                    }
                                }
                            }
                        }
                    } // if element                     
                } // for loop

                // Commits locally only when something changed or was queued for deletion. Cloning
                // never commits, although fields already written into codeplugDoc above stay
                // changed.
                if (radioCodeplugUpdate.DocumentElement.HasChildNodes || deleteVector.Count > 0)
                {
                    if (!isClone)
                    {
                        if (deleteVector.Count > 0)
                        {
                            // When deletions exist, the updates and the delete lists are committed
                            // together through SetPackedData; otherwise the updates are applied as
                            // a "Modify".
                            cpXmlHandling.SetPackedData(radioCodeplugUpdate, deleteVector);
                            
                        }
                        else
                        {
                            XmlDocument tempDoc = null;
                            cpXmlHandling.SetUpdatedCP("Modify", false, ref radioCodeplugUpdate, ref tempDoc);
                        }

                        // Clears the change log only after a local commit, on either path.
                        cpXmlHandling.ClearChangeLog();
                    }
                }
            } // try
            catch (CCustomException ce)
            {
                // Custom exceptions, including every CUSTOM_ERR thrown above, are rethrown; all
                // other exceptions are passed to HandleE.
                throw (ce);
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
        }

        /// <summary>
        /// Loads an archive file and refreshes the cached device identity from it. resetReason and
        /// updMultisiteSettings are only set to empty strings here. Any file ending in ".mtb" is
        /// rejected after the archive has been loaded.
        /// </summary>
        public void OpenArchive(ref string pathAndFileName, out string resetReason, out string updMultisiteSettings)
        {
            resetReason = string.Empty;
            updMultisiteSettings = string.Empty;
            bool isArchive = true;

            try
            {
                try
                {
                    // Any failure from decrypting or parsing that is not already a custom
                    // exception is reported as CUSTOM_ERR_OPEN_ARCHIVE_FAILED.
                    DecryptAndOpenXML(pathAndFileName);
                }
                catch (CCustomException ce)
                {
                    throw (ce);
                }
                catch (Exception)
                {
                    CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_OPEN_ARCHIVE_FAILED, NumberFormatInfo.InvariantInfo),
                                                                                   GetType().ToString(),
                                                                                   "OpenArchive",
                                                                                   Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw exception;
                }

                // The check is ordinal and therefore case sensitive, so ".MTB" is still treated as
                // an archive.
                if (pathAndFileName.EndsWith(".mtb", StringComparison.Ordinal))
                {
                    isArchive = false;
                }

                // every group needs a sort type
                XmlNode appPartitionNode = cpXmlHandling.guiData.DocumentElement.SelectSingleNode("//APP_PARTITION");
                // Children of APP_PARTITION in guiData whose names end in "_GRP" and lack SortType
                // get SortType="None". If APP_PARTITION is missing, appPartitionNode is null and
                // this loop throws.
                for (int iLoop1 = 0; iLoop1 < appPartitionNode.ChildNodes.Count; iLoop1++)
                {
                    XmlNode grpNode = appPartitionNode.ChildNodes[iLoop1];
                    if (grpNode.Name.EndsWith("_GRP", StringComparison.Ordinal))
                    {
                        if (grpNode.Attributes["SortType"] == null)
                        {
                            XmlAttribute sortTypeAttr = cpXmlHandling.guiData.CreateAttribute("SortType");
                            sortTypeAttr.Value = "None";
                            grpNode.Attributes.Append(sortTypeAttr);
                        }

                        // For groups whose names end in DLH_TYPE_GRP, every item inside also gets
                        // a default SortType. Existing values are never overwritten.
                        if (grpNode.Name.EndsWith(DLH_TYPE_GRP, StringComparison.Ordinal))
                        {
                            for (int iLoop2 = 0; iLoop2 < grpNode.ChildNodes.Count; iLoop2++)
                            {
                                XmlNode itemNode = grpNode.ChildNodes[iLoop2];
                                if (itemNode.Attributes["SortType"] == null)
                                {
                                    XmlAttribute itemSortTypeAttr = cpXmlHandling.guiData.CreateAttribute("SortType");
                                    itemSortTypeAttr.Value = "None";
                                    itemNode.Attributes.Append(itemSortTypeAttr);
                                }
                            }
                        }
                    }
                }

                string fieldValue = string.Empty;
                string radioType = string.Empty;
                // The radio type is read before the archive check but stored on deviceInfo only
                // after the region.
                cpXmlHandling.GetFieldValueDirect("CS_RADIOTYPE", 0, -1, out radioType, true);

                if (isArchive)
                {
                    cpXmlHandling.GetFieldValueDirect("RS_MODELNUM", 0, -1, out fieldValue, true);
                    deviceInfo.SetModel(fieldValue);
                }
                else
                {
                    // Rejected .mtb files fail here with CUSTOM_ERR_OPEN_ARCHIVE_FAILED, after
                    // guiData has already been given its SortType defaults.
                    CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_OPEN_ARCHIVE_FAILED, NumberFormatInfo.InvariantInfo),
                                                                                   GetType().ToString(),
                                                                                   "OpenArchive",
                                                                                   Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw exception;
                }

                cpXmlHandling.GetFieldValueDirect("RS_RGNID", 0, -1, out fieldValue, true);
                deviceInfo.SetRegion(fieldValue);
                deviceInfo.SetRadioType(radioType);

                cpXmlHandling.GetFieldValueDirect("RS_SECVERS", 0, -1, out fieldValue, true);
                // Removes the dots from the stored version, so "01.02.03" becomes "010203", the
                // form PackAppUCLPartition slices again. The stored text needs at least eight
                // characters or Substring throws.
                string cpVer = fieldValue.Substring(0, 2) + fieldValue.Substring(3, 2) + fieldValue.Substring(6, 2);
                deviceInfo.SetCPVer(cpVer);

                if (isArchive)
                {
                    cpXmlHandling.GetFieldValueDirect(CS_FWVER, 0, -1, out fieldValue, true);
                    deviceInfo.SetFirmwareVer(fieldValue);

                    // cache feature flagging information
                    XmlNode featNode;
                    // Feature settings are rebuilt from the archive's feature descriptor node,
                    // matching what PackAppUCLPartition caches after reading the radio.
                    cpXmlHandling.GetPtrToSpecificNode("FEAT_DESCR_CMP_TYPE", 0, -1, out featNode);
                    XmlDocument featSettings;
                    GetFeatureFlds(featNode, out featSettings);
                    deviceInfo.FeatSettings = featSettings;
                }

                // Runs after model, region, radio type, version, firmware and feature settings
                // have all been set on deviceInfo.
                cpXmlHandling.OpenArchiveDpd();
            }
            catch (CCustomException ce)
            {
                // On failure, the fs stream field is closed and disposed if present and fi is
                // cleared before the error is rethrown or handed to HandleE.
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                    fi = null;
                }
                throw (ce);
            }
            catch (Exception e)
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                    fi = null;
                }
                CCustomExceptionHandler.HandleE(e);
            }
        }

        /// <summary>
        /// Adds items of typeID with the requested list IDs to the main codeplug. addedID receives
        /// the IDs AddItemInUpdDoc reports as added. The update document is built fresh on each
        /// call and is not returned.
        /// </summary>
        public void AddItem(string typeID, ArrayList listID, out ArrayList addedID)
        {
            XmlDocument radioCodeplugUpdate = new XmlDocument();
            XmlDocument tempCPUpdate = null;

            CCustomExceptionHandler.HandleNew(radioCodeplugUpdate);

            LoadXmlString(ref radioCodeplugUpdate, "<UPDATES></UPDATES>");

            XmlNode ptr;
            string range = "";
            string locationException = "";

            AddItemInUpdDoc(typeID, locationException, range, listID, out addedID, ref radioCodeplugUpdate, out ptr);
            // Applies the new items as an "Add" update; the node returned through ptr is not used
            // afterwards.
            cpXmlHandling.SetUpdatedCP("Add", true, ref radioCodeplugUpdate, ref tempCPUpdate);
        }

        /// <summary>
        /// Works like AddItem, but builds and applies the update against tempDoc instead of the
        /// main codeplug.
        /// </summary>
        private void AddItem4SpecificDoc(ref XmlDocument tempDoc, string typeID, ArrayList listID, out ArrayList addedID)
        {
            XmlDocument radioCodeplugUpdate = new XmlDocument();
            XmlDocument tempCPUpdate = null;

            CCustomExceptionHandler.HandleNew(radioCodeplugUpdate);

            LoadXmlString(ref radioCodeplugUpdate, "<UPDATES></UPDATES>");

            XmlNode ptr;
            string range = "";
            string locationException = "";

            AddItemInUpdDoc4SpecificDoc(tempDoc, typeID, locationException, range, listID, out addedID, ref radioCodeplugUpdate, out ptr);
            cpXmlHandling.SetUpdatedCP4SpecificDoc(ref tempDoc, "Add", true, ref radioCodeplugUpdate, ref tempCPUpdate);
        }

        /// <summary>
        /// Works like the first AddItem, and also returns the applied update document as XML text
        /// through updFldsXML.
        /// </summary>
        public void AddItem(string typeID, ArrayList listID, out ArrayList addedID, out string updFldsXML)
        {
            XmlDocument radioCodeplugUpdate = new XmlDocument();
            XmlDocument tempCPUpdate = null;

            CCustomExceptionHandler.HandleNew(radioCodeplugUpdate);

            // these lists need an imported system id
            if (typeID.Equals("TRK_SYS_CC_DLH_TYPE") || typeID.Equals("TRK_PER_PREF_SITE_DLH_TYPE") || typeID.Equals("TRK_PER_AG_TG_FS_DLH_TYPE"))
            {
                SSKM.SoftwareSystemKeyManager keyManager = SSKM.SoftwareSystemKeyManager.Instance;
                if (keyManager.IsNoSystemIdImported())
                {
                    CCustomException exception = CCustomExceptionHandler.CreateException(System.Convert.ToUInt32(CCustomException.HRESULT.CUSTOM_ERR_NO_SYSTEM_ID_IMPORTED, NumberFormatInfo.InvariantInfo),
                                                                                   GetType().ToString(),
                                                                                   "AddItem",
                                                                                   Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw exception;
                }
            }

            LoadXmlString(ref radioCodeplugUpdate, "<UPDATES></UPDATES>");

            XmlNode ptr;
            string range = "";
            string locationException = "";

            AddItemInUpdDoc(typeID, locationException, range, listID, out addedID, ref radioCodeplugUpdate, out ptr);
            cpXmlHandling.SetUpdatedCP("Add", true, ref radioCodeplugUpdate, ref tempCPUpdate);
            // The XML is taken after SetUpdatedCP has received the document by reference, so it
            // reflects any changes made there.
            updFldsXML = radioCodeplugUpdate.OuterXml;
        }
    }
}
