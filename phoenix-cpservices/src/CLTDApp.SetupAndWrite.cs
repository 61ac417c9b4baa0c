/*
 * Normalizes codeplug XML before integrity checking, writes packed codeplug partitions to a radio
 * through an IRadioCodeplugController, returns selected items as XML, decides whether a password
 * must be entered, and inserts missing default fields into composites. The two
 * SetupFieldsBeforeIntegrityChecking overloads run nearly the same rewrites: one goes through the
 * guiData cache and the other runs XPath over a given document. WriteCodeplug packs clones of
 * cpXmlHandling.guiData into regions 128 and 147. For each region, WritePartition deletes the
 * writable type IDs already on the radio before writing the new buffer, and adds bytes and fixed
 * steps to a shared progress counter. cpXmlHandling.guiData, deviceInfo (password, CP version,
 * feature settings), unpackPackDoc and fldRange are state shared with the rest of the class, and a
 * failed write restores guiData and the feature settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;

using CommunicationController;
using custom_exception;
using constants;
using xml_handler;

namespace phoenix_cpservices
{
    public partial class CLTDApp
    {
        /// <summary>
        /// Rewrites fields of the cached GUI data in place. It collapses the 12.5 kHz bandwidth
        /// choice to the one matching the band selection, maps analog talkgroup references to their
        /// trunk personality list entry, and resets trunk system links on conventional and
        /// talkgroup scan lists. It then passes the two network IP address fields to HndlIPAddress,
        /// copies home IDs from trunk systems to personalities, and recomputes the decimal
        /// talkgroup IDs. Every child element looked up by name must exist, because the XmlNode
        /// indexer returns null for a missing one and the member access that follows throws.
        /// </summary>
        public void SetupFieldsBeforeIntegrityChecking()
        {
            // The AutoCorrect flag is captured here and written back on the last line, so a normal
            // return leaves it as it was on entry; an exception skips the write-back.
            bool oldAutoCorrectValue = constants.CCPTags.AutoCorrect;

            /*12.5kHz at 800MHz / 900MHz consolidated*/
            string genXPath;
            XmlNode bandwidthNode;
            // Every TRKS_TRKCHANBANDW node in guiData, fetched through the cache rather than by
            // XPath.
            List<XmlNode>
            bandwidthNodeList = cpXmlHandling.guiDataCache.RetrieveNodeList(
                cpXmlHandling.guiData, "TRKS_TRKCHANBANDW");
            string bandwidthID;
            string bandwidthValue;
            XmlNode bandwidthSelTypeNode;

            foreach
            (XmlNode bandwidthDup in bandwidthNodeList)
            {
                bandwidthID = bandwidthDup.Attributes[LISTID].Value;
                bandwidthValue = bandwidthDup.InnerText;
                bandwidthSelTypeNode = bandwidthDup.ParentNode["TRKS_BDSEL"];
                // A bandwidth node without a TRKS_BDSEL sibling stops the whole pass; nodes
                // rewritten earlier in the loop stay rewritten.
                if (bandwidthSelTypeNode == null)
                {
                    //Throws in case of the Bandwidth Selection Node could not exist
                    CCustomException ex = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.ERR_INVALID_XMLNODE, NumberFormatInfo.InvariantInfo),
                          this.GetType().ToString(),
                          READ_DEVICE,
                          Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw ex;
                }
                // Only the two 12.5 kHz values are touched, and the band selection decides which
                // one is kept. Example: text STR_12PT5KHZAT900M with TRKS_BDSEL = STR_700800
                // becomes STR_12PT5KHZAT800M and TRKS_RPTOFFSET becomes 45; any other selection
                // gives STR_12PT5KHZAT900M and 39. A missing TRKS_RPTOFFSET sibling throws.
                if ((bandwidthValue.Equals("STR_12PT5KHZAT800M")) ||
                    (bandwidthValue.Equals("STR_12PT5KHZAT900M")))
                {
                    if (bandwidthSelTypeNode.InnerText == "STR_700800")
                    {
                        bandwidthDup.InnerText = "STR_12PT5KHZAT800M";
                        bandwidthDup.ParentNode["TRKS_RPTOFFSET"].InnerText = "45";
                    }
                    else
                    {
                        bandwidthDup.InnerText = "STR_12PT5KHZAT900M";
                        bandwidthDup.ParentNode["TRKS_RPTOFFSET"].InnerText = "39";
                    }
                }
            }

            /*ProvAnalogTGorPerMapList/ProvAnalogMTorPerMapList Consolidated as TGorPerMap*/
            bandwidthNodeList = cpXmlHandling.guiDataCache.RetrieveNodeList(
                cpXmlHandling.guiData, "TRKS_ATGTGPER");
            foreach (XmlNode trkAnalogID in bandwidthNodeList)
            {
                string trkList = trkAnalogID.Attributes[LISTID].Value;
                bandwidthSelTypeNode =
                cpXmlHandling.guiDataCache.RetrieveSingleNode(cpXmlHandling.guiData, "TRK_PER_CMP_TYPE_GRP");
                // The ListID is pasted unquoted into the predicate, so it is compared as a number
                // against TRKP_TSITEM. Example: ListID 3 gives
                // .//TRK_PER_CMP_TYPE[TRKP_TSITEM=3]/TRKP_TGLSTEN.
                genXPath = ".//TRK_PER_CMP_TYPE[TRKP_TSITEM=" + trkList + "]/TRKP_TGLSTEN";

                XmlNodeList gl = bandwidthSelTypeNode.SelectNodes(genXPath);
                // Only the first TRKP_TGLSTEN whose TypeID is ATG is used. Its ListID becomes the
                // node text and the ID sibling, and the type attribute and type sibling are set to
                // TRK_PER_CMP_TYPE. When none matches, the node is left unchanged.
                for (int i = 0; i < gl.Count; i++)
                {
                    if (gl[i].Attributes["TypeID"].Value.Equals("ATG"))
                    {
                        trkAnalogID.InnerText = gl[i].Attributes[LISTID].Value;
                        trkAnalogID.Attributes["TypeID"].Value = "TRK_PER_CMP_TYPE";
                        trkAnalogID.ParentNode["TRKS_ATGTGPERTYPE"].InnerText = "TRK_PER_CMP_TYPE";
                        trkAnalogID.ParentNode["TRKS_ATGTGPERID"].InnerText = trkAnalogID.InnerText;
                        break;
                    }
                }
            }

            //Set TrksystemItemNumber to 0 for CONV SCAN
            bandwidthSelTypeNode = cpXmlHandling.guiDataCache.RetrieveSingleNode(cpXmlHandling.guiData, SCAN_PER_DLH_TYPE_GRP);
            // The union selects conventional and talkgroup scan lists in one query; scan lists of
            // any other type keep their trunk system links.
            genXPath = ".//SCAN_PER_DLH_TYPE[SCANLSTELH_SLTY=\"CONVENTIONALSCAN\"] | .//SCAN_PER_DLH_TYPE[SCANLSTELH_SLTY=\"TALKGROUPSCAN\"]";

            //Create the Node List of SCAN_PER_DLH_TYPE = CONVENTIONALSCAN & TALKGROUPSCAN
            XmlNodeList scanPerDlhNodeList = bandwidthSelTypeNode.SelectNodes(genXPath);

            //Initialize the System Type ListId to '0' in SCAN_PER_DLH_TYPE
            string defaultId = "0";
            string IgnoreAppElements = "NA";

            string prSlistId;
            XmlNode ptrTrkSys;
            // Each selected scan list gets its trunk system item, type and ID reset to 0 /
            // TRK_SYS_CMP_TYPE / 0, and each of the three is marked Applicable = NA.
            foreach (XmlNode scanDup in scanPerDlhNodeList)
            {
                scanDup["SCANLSTELH_TRKSYSITEM"].InnerText = defaultId;
                scanDup["SCANLSTELH_TRKSYSITEM"].Attributes["TypeID"].Value = "TRK_SYS_CMP_TYPE";
                scanDup["SCANLSTELH_TRKSYSITEM"].Attributes["Applicable"].Value = IgnoreAppElements;

                scanDup["SCANLSTELH_TRKSYSITEMTYPE"].InnerText = "TRK_SYS_CMP_TYPE";
                scanDup["SCANLSTELH_TRKSYSITEMTYPE"].Attributes["Applicable"].Value = IgnoreAppElements;

                scanDup["SCANLSTELH_TRKSYSITEMID"].InnerText = defaultId;
                scanDup["SCANLSTELH_TRKSYSITEMID"].Attributes["Applicable"].Value = IgnoreAppElements;

                /*Talkgroup Scan Member List, if MemberType is SELECTED set SHADOW_DISGATTXMEMBER's ListId to default '0'*/
                if (scanDup["SCANLSTELH_SLTY"].InnerText.Equals("TALKGROUPSCAN"))
                {
                    // Talkgroup scan lists additionally get the designated transmit member fields
                    // set to 0 / SELECTED / 0, also marked NA.
                    scanDup["SP_DSGTXMEM"].InnerText = defaultId;
                    scanDup["SP_DSGTXMEM"].Attributes["TypeID"].Value = "SELECTED";
                    scanDup["SP_DSGTXMEM"].Attributes["Applicable"].Value = IgnoreAppElements;

                    scanDup["SP_DSGTXMEMTYPE"].InnerText = "SELECTED";
                    scanDup["SP_DSGTXMEMTYPE"].Attributes["Applicable"].Value = IgnoreAppElements;

                    scanDup["SP_DSGTXMEMID"].InnerText = defaultId;
                    scanDup["SP_DSGTXMEMID"].Attributes["Applicable"].Value = IgnoreAppElements;
                }
            }

            XmlNode dataNode;
            XmlDocument prStrAry = null;
            XmlDocument prStrAry2 = null;
            // Both IP address fields are looked up at ListID 0 / ListLetID -1 and handed to
            // HndlIPAddress with the flag false. The two ref documents start as null and are
            // shared between the two calls.
            cpXmlHandling.GetPtrToSpecificNode("NETSET_RDIPADDR", 0, -1, out dataNode);
            cpXmlHandling.HndlIPAddress(ref dataNode, false, ref prStrAry, ref prStrAry2);
            cpXmlHandling.GetPtrToSpecificNode("NETSET_ACCEIPADDR", 0, -1, out dataNode);
            cpXmlHandling.HndlIPAddress(ref dataNode, false, ref prStrAry, ref prStrAry2);

            bandwidthSelTypeNode = cpXmlHandling.guiDataCache.RetrieveSingleNode(cpXmlHandling.guiData, "TRK_PER_CMP_TYPE_GRP");
            genXPath = ".//TRK_PER_CMP_TYPE/SHADOW_HMINDID";
            scanPerDlhNodeList = bandwidthSelTypeNode.SelectNodes(genXPath);
            // For each trunk personality, SHADOW_HMINDID receives the TRKS_HMINDID text of the
            // trunk system whose ListID equals the personality's TRKP_TSITEM. Example: TRKP_TSITEM
            // 2 queries .//TRKS_HMINDID[@ListID=2]. If no trunk system matches, SelectSingleNode
            // returns null and the assignment throws.
            foreach (XmlNode scanDup in scanPerDlhNodeList)
            {
                prSlistId = scanDup.ParentNode["TRKP_TSITEM"].InnerText;
                bandwidthSelTypeNode = cpXmlHandling.guiDataCache.RetrieveSingleNode(cpXmlHandling.guiData, "TRK_SYS_CMP_TYPE_GRP");
                genXPath = ".//TRKS_HMINDID[@ListID=" + prSlistId + "]";
                ptrTrkSys = bandwidthSelTypeNode.SelectSingleNode(genXPath);
                scanDup.InnerText = ptrTrkSys.InnerText;
            }
            bandwidthSelTypeNode = cpXmlHandling.guiDataCache.RetrieveSingleNode(cpXmlHandling.guiData, "TRK_PER_AG_TG_FS_DLH_TYPE_GRP");
            genXPath = ".//TRKPAGTGFLELL_TGIDNUMDEC";
            scanPerDlhNodeList = bandwidthSelTypeNode.SelectNodes(genXPath);
            foreach (XmlNode scanDup in scanPerDlhNodeList)
            {
                // The decimal talkgroup ID is recomputed from its sibling TRKPAGTGFLELL_TGIDNUM
                // through CDataConvert.HexStringtoDecString, overwriting whatever it held.
                scanDup.InnerText = CDataConvert.HexStringtoDecString(scanDup.ParentNode["TRKPAGTGFLELL_TGIDNUM"].InnerText);
            }

            CCPTags.AutoCorrect = oldAutoCorrectValue;
        }

        /// <summary>
        /// Runs the same rewrites as the parameterless overload, but every lookup is an XPath query
        /// over doc instead of the guiData cache, and the talkgroup ID conversion step is not done.
        /// The IP address step still goes through cpXmlHandling, not doc. The absolute // paths
        /// search the whole document rather than a single group node.
        /// </summary>
        public void SetupFieldsBeforeIntegrityChecking(XmlDocument doc)
        {
            bool oldAutoCorrectValue = constants.CCPTags.AutoCorrect;

            /*12.5kHz at 800MHz / 900MHz consolidated*/
            string genXPath;
            XmlNodeList bandwidthNodeList = doc.SelectNodes("descendant::TRKS_TRKCHANBANDW");
            string bandwidthID;
            string bandwidthValue;
            XmlNode bandwidthSelTypeNode;

            foreach
            (XmlNode bandwidthDup in bandwidthNodeList)
            {
                bandwidthID = bandwidthDup.Attributes[LISTID].Value;
                bandwidthValue = bandwidthDup.InnerText;
                bandwidthSelTypeNode = bandwidthDup.ParentNode["TRKS_BDSEL"];
                if (bandwidthSelTypeNode == null)
                {
                    //Throws in case of the Bandwidth Selection Node could not exist
                    CCustomException ex = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.ERR_INVALID_XMLNODE, NumberFormatInfo.InvariantInfo),
                          this.GetType().ToString(),
                          READ_DEVICE,
                          Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw ex;
                }
                if ((bandwidthValue.Equals("STR_12PT5KHZAT800M")) ||
                    (bandwidthValue.Equals("STR_12PT5KHZAT900M")))
                {
                    if (bandwidthSelTypeNode.InnerText == "STR_700800")
                    {
                        bandwidthDup.InnerText = "STR_12PT5KHZAT800M";
                        bandwidthDup.ParentNode["TRKS_RPTOFFSET"].InnerText = "45";
                    }
                    else
                    {
                        bandwidthDup.InnerText = "STR_12PT5KHZAT900M";
                        bandwidthDup.ParentNode["TRKS_RPTOFFSET"].InnerText = "39";
                    }
                }
            }

            /*ProvAnalogTGorPerMapList/ProvAnalogMTorPerMapList Consolidated as TGorPerMap*/
            bandwidthNodeList = doc.SelectNodes("descendant::TRKS_ATGTGPER");
            foreach (XmlNode trkAnalogID in bandwidthNodeList)
            {
                string trkList = trkAnalogID.Attributes[LISTID].Value;
                // Example: ListID 3 gives //TRK_PER_CMP_TYPE[TRKP_TSITEM=3]/TRKP_TGLSTEN, searched
                // across all of doc.
                genXPath = "//TRK_PER_CMP_TYPE[TRKP_TSITEM=" + trkList + "]/TRKP_TGLSTEN";

                XmlNodeList gl = doc.SelectNodes(genXPath);
                for (int i = 0; i < gl.Count; i++)
                {
                    if (gl[i].Attributes["TypeID"].Value.Equals("ATG"))
                    {
                        trkAnalogID.InnerText = gl[i].Attributes[LISTID].Value;
                        trkAnalogID.Attributes["TypeID"].Value = "TRK_PER_CMP_TYPE";
                        trkAnalogID.ParentNode["TRKS_ATGTGPERTYPE"].InnerText = "TRK_PER_CMP_TYPE";
                        trkAnalogID.ParentNode["TRKS_ATGTGPERID"].InnerText = trkAnalogID.InnerText;
                        break;
                    }
                }
            }

            //Set TrksystemItemNumber to 0 for CONV SCAN
            //Create the Node List of SCAN_PER_DLH_TYPE = CONVENTIONALSCAN & TALKGROUPSCAN
            genXPath = "//SCAN_PER_DLH_TYPE[SCANLSTELH_SLTY=\"CONVENTIONALSCAN\" or SCANLSTELH_SLTY=\"TALKGROUPSCAN\"]";
            // The or predicate selects the same two scan list types as the union in the other
            // overload, but across the whole document.
            XmlNodeList scanPerDlhNodeList = doc.SelectNodes(genXPath);  
            
            //Initialize the System Type ListId to '0' in SCAN_PER_DLH_TYPE
            string defaultId = "0";
            string IgnoreAppElements = "NA";

            string prSlistId;
            XmlNode ptrTrkSys;
            foreach (XmlNode scanDup in scanPerDlhNodeList)
            {
                scanDup["SCANLSTELH_TRKSYSITEM"].InnerText = defaultId;
                scanDup["SCANLSTELH_TRKSYSITEM"].Attributes["TypeID"].Value = "TRK_SYS_CMP_TYPE";
                scanDup["SCANLSTELH_TRKSYSITEM"].Attributes["Applicable"].Value = IgnoreAppElements;

                scanDup["SCANLSTELH_TRKSYSITEMTYPE"].InnerText = "TRK_SYS_CMP_TYPE";
                scanDup["SCANLSTELH_TRKSYSITEMTYPE"].Attributes["Applicable"].Value = IgnoreAppElements;

                scanDup["SCANLSTELH_TRKSYSITEMID"].InnerText = defaultId;
                scanDup["SCANLSTELH_TRKSYSITEMID"].Attributes["Applicable"].Value = IgnoreAppElements;

                /*Talkgroup Scan Member List, if MemberType is SELECTED set SHADOW_DISGATTXMEMBER's ListId to default '0'*/
                if (scanDup["SCANLSTELH_SLTY"].InnerText.Equals("TALKGROUPSCAN"))
                {
                    scanDup["SP_DSGTXMEM"].InnerText = defaultId;
                    scanDup["SP_DSGTXMEM"].Attributes["TypeID"].Value = "SELECTED";
                    scanDup["SP_DSGTXMEM"].Attributes["Applicable"].Value = IgnoreAppElements;

                    scanDup["SP_DSGTXMEMTYPE"].InnerText = "SELECTED";
                    scanDup["SP_DSGTXMEMTYPE"].Attributes["Applicable"].Value = IgnoreAppElements;

                    scanDup["SP_DSGTXMEMID"].InnerText = defaultId;
                    scanDup["SP_DSGTXMEMID"].Attributes["Applicable"].Value = IgnoreAppElements;
                }
            }

            XmlNode dataNode;
            XmlDocument prStrAry = null;
            XmlDocument prStrAry2 = null;
            cpXmlHandling.GetPtrToSpecificNode("NETSET_RDIPADDR", 0, -1, out dataNode);
            cpXmlHandling.HndlIPAddress(ref dataNode, false, ref prStrAry, ref prStrAry2);
            cpXmlHandling.GetPtrToSpecificNode("NETSET_ACCEIPADDR", 0, -1, out dataNode);
            cpXmlHandling.HndlIPAddress(ref dataNode, false, ref prStrAry, ref prStrAry2);

            genXPath = "//TRK_PER_CMP_TYPE/SHADOW_HMINDID";
            scanPerDlhNodeList = doc.SelectNodes(genXPath);
            foreach (XmlNode scanDup in scanPerDlhNodeList)
            {
                prSlistId = scanDup.ParentNode["TRKP_TSITEM"].InnerText;
                genXPath = "//TRKS_HMINDID[@ListID=" + prSlistId + "]";
                // A trunk personality whose TRKP_TSITEM matches no TRKS_HMINDID ListID makes this
                // null, and the next line throws.
                ptrTrkSys = doc.SelectSingleNode(genXPath);
                scanDup.InnerText = ptrTrkSys.InnerText;
            }

            CCPTags.AutoCorrect = oldAutoCorrectValue;
        }

        public static void GetRadioFWVer(IRadioCodeplugController communication, ref string radioFWVer)
        {
            // The firmware version comes back through the ref argument of the IoControl query.
            communication.IoControl(SZ_QUERY_RADIO_SOFTWAREVERSION, ref radioFWVer);
        }

        /// <summary>
        /// Reads RAI_APVN (ListID 0, ListLetID -1) from the guiData root and stores it as a VERSION
        /// attribute on that root. XmlAttributeCollection.Append replaces an existing attribute of
        /// the same name, so repeated calls leave a single VERSION attribute.
        /// </summary>
        private void AttachCPVer()
        {
            try
            {
                string cPVer = Convert.ToString(string.Empty,CultureInfo.InvariantCulture);
                XmlDocument doc = cpXmlHandling.guiData;
                XmlNode componentNode = doc.DocumentElement;
                xmlProcess.GetFieldValue("RAI_APVN", 0, -1, ref componentNode, ref cPVer);
                XmlAttribute appVersionAttr = doc.CreateAttribute("VERSION");
                appVersionAttr.Value = cPVer;
                doc.DocumentElement.Attributes.Append(appVersionAttr);
            }
            catch (CCustomException ex){
                // Custom exceptions propagate unchanged; any other exception goes to HandleE.
                throw ex;
            }
            catch (Exception ex) 
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// Replaces one region on the radio. It reads the type ID set already there, deletes the
        /// writable types (all of them, or when cloning only the clonable ones), then writes
        /// dataArray converted to bytes. pbar grows by the bytes written, plus 5 and 7 when a
        /// progress callback is given; the callback itself only receives the 5 and the 7. Example:
        /// pbar 45 on entry, callback set and 1000 bytes written gives 45 + 5 + 1000 + 7 = 1057.
        /// </summary>
        private void WritePartition(ref IRadioCodeplugController interfaceRCPCtrl, CCPTags.SetProgressBar setProgressBar, ref UInt32 pbar, bool clone, byte region, ArrayList dataArray)
        {
            ArrayList tempDataArray = new ArrayList();
            UInt32 bytesWritten;
            Byte[] typeIDSetBytes = null;

            /* Read in the Type ID Set for this region */
            interfaceRCPCtrl.ReadISHTypeIDPairSet(region, ref typeIDSetBytes);

            /* Convert the array of bytes to an ArrayList */
            CvtISHTypeIDArray2ArrayList(typeIDSetBytes, out tempDataArray);

            if (setProgressBar != null)
            {
                pbar = pbar + 5;
                setProgressBar(5);
            }

            /* Delete the Type IDs that are read only */
            bool typeDeletedFlag = false;
            ArrayList deleteAL = new ArrayList();
            // Read-only type IDs, and type IDs that GetStructureInfoByTypeIDInt does not
            // recognize, are never selected for deletion.
            for (int i = 0; i < tempDataArray.Count; i++)
            {
                ushort typeIDInt = ((CDataTypeID)tempDataArray[i]).ishType;
                TypeStruct structInfo;
                if (GetStructureInfoByTypeIDInt(typeIDInt, out structInfo))
                {
                    if (!structInfo.blReadOnly)// type is not a read-only type
                    {
                        string typeIDString = structInfo.typeID;
                        XmlNode typeNode = unpackPackDoc.DocumentElement.SelectSingleNode("//" + typeIDString);
                        // Every writable type on the radio must have an element in unpackPackDoc;
                        // otherwise the write is aborted before anything is deleted.
                        if (typeNode == null)
                        {
                             CCustomException exUnpkDocNode = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.ERR_UNABLE_TO_RETRIVE_XMLNODE, NumberFormatInfo.InvariantInfo),
                                this.GetType().ToString(), "WriteCodeplug", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                             throw exUnpkDocNode;
                        }
                        // Without cloning, every writable type is deleted. When cloning, a type is
                        // kept only if its unpackPackDoc element has a CLONABLE attribute equal to
                        // NO; a missing attribute counts as clonable.
                        if (!clone)
                        {
                            deleteAL.Add(tempDataArray[i]);
                            typeDeletedFlag = true;
                        }
                        else
                        {
                            if (typeNode.Attributes[CLONABLE] == null) // by default it is cloanable
                            {
                                deleteAL.Add(tempDataArray[i]);
                                typeDeletedFlag = true;
                            }
                            else
                            {
                                if (!typeNode.Attributes[CLONABLE].Value.Equals(NO)) // clonable
                                {
                                    deleteAL.Add(tempDataArray[i]);
                                    typeDeletedFlag = true;
                                }
                            }
                        }
                    }
                }
            }
            // Deletion happens in a single call, only when at least one type was selected, and
            // before the new data is written.
            if (typeDeletedFlag)
            {
                Byte[] typeDeleteBytes = null;
                /*convert the arraylist that needs to be deleted into Byte[] data array */
                CvtTypeIDArrayList2BufArray(ref deleteAL, region, out typeDeleteBytes);
                /* Delete the Id table and the linked list */
                interfaceRCPCtrl.DeleteISHIDSet(region, ref typeDeleteBytes);
            }
            /* Convert the arraylist into Byte[] data array */
            Byte[] byteDataArray;
            bytesWritten = 0;
            CvtArrayList2BufArray(ref dataArray, region, out byteDataArray);
            /* Write the data */
            interfaceRCPCtrl.WritePartition(region, ref byteDataArray, ref bytesWritten);
            // bytesWritten is added even without a callback, so pbar counts bytes plus fixed
            // steps.
            pbar = pbar + bytesWritten;
            if (setProgressBar != null)
            {
                pbar = pbar + 7;
                setProgressBar(7);
            }
        }
        /// <summary>
        /// Packs the GUI data and writes it to the radio in a fixed order: app partition to region
        /// 128, UCL partition to region 147, then a defragment of area 128. With a callback the
        /// returned count is 79 plus the bytes written (5 + 5 + 35 + 5 + 7 + 5 + 7 + 10); without
        /// one it is 35 plus the bytes. Example: 1200 and 800 bytes written with a callback give
        /// 2079.
        /// </summary>
        public void WriteCodeplug(ref IRadioCodeplugController interfaceRCPCtrl, CCPTags.SetProgressBar setProgressBar, bool clone, bool cloneRadioIdentity, out UInt32 pbarCount)
        {
          ArrayList dataArray = null;
          // This snapshot is taken before SortScanMembers and the backward-dependency handling
          // run, and RecoverCP uses it if anything fails.
          XmlDocument doc = (XmlDocument)(cpXmlHandling.guiData.Clone());
          XmlDocument oldFeatSettings = new XmlDocument(); 

          // Deep copy of the current feature settings. It is put back after the app partition is
          // packed in clone mode, and on any failure.
          XmlNode tempNode = oldFeatSettings.ImportNode(deviceInfo.FeatSettings.DocumentElement, true);
          oldFeatSettings.AppendChild(tempNode);
          UInt32 pbar = 0;
          pbarCount = pbar;

          try
          {
              // Redo/undo tracking is off for the whole write; the finally block turns it back on
              // whether or not the write succeeds.
              RedoUndoIndicator.NeedsRedoUndo = false;
              CleanCache();
              cpXmlHandling.SortScanMembers();
    
                if (setProgressBar != null)
                {
                    pbar += 5;
                    setProgressBar(5);
                }
     
   
                HandleBackwardDpndcyOnPack();
       
                // Packing works on a second clone, so CvtMatrix2Mackinaw is applied to savedDoc
                // rather than to guiData.
                XmlDocument savedDoc = (XmlDocument)(cpXmlHandling.guiData.Clone());                
     
                CvtMatrix2Mackinaw(ref savedDoc);
                PackAppUCLPartition(APP_PARTITION, ref savedDoc, ref interfaceRCPCtrl, clone, out dataArray, cloneRadioIdentity);
              
                 // In clone mode the feature settings are restored after the app partition is
                 // packed and before the UCL partition is packed.
                 if (clone)
                    {
                        // after packing set it back
                        deviceInfo.FeatSettings = oldFeatSettings;
                    }

                NoEmptyArrayListAllowed(dataArray);
                if (setProgressBar != null)
                {
                    pbar += 5;
                    setProgressBar(5);
                }
                // These 35 are added to pbar even when there is no callback.
                pbar += 35;
                if (setProgressBar != null)
                {
                    setProgressBar(35);
                }

                WritePartition(ref interfaceRCPCtrl, setProgressBar, ref pbar, clone, 128, dataArray);

                // dataArray is reused: the UCL pack replaces the app partition data already
                // written to region 128.
                PackAppUCLPartition("UCL_PARTITION", ref savedDoc, ref interfaceRCPCtrl, clone, out dataArray, cloneRadioIdentity);

                WritePartition(ref interfaceRCPCtrl, setProgressBar, ref pbar, clone, 147, dataArray);

                // Only area 128 is defragmented, passed to IoControl as the decimal string "128".
                byte areaID = 128;
                string areaType = areaID.ToString(CultureInfo.InvariantCulture);
               
                interfaceRCPCtrl.IoControl(IO_DEFRAGMENTCODEPLUG, ref areaType);

                if (setProgressBar != null)
                {
                    pbar = pbar + 10;
                    setProgressBar(10);
                }

                pbarCount = pbar;
                CleanCache();
          }
          catch (CCustomException cEx)
          {
              // The progress reached so far goes into both the out parameter and the exception
              // before it is rethrown.
              pbarCount = pbar;
              cEx.pBarCount = pbar;
              CleanCache();
              if (doc != null)
              {
                  cpXmlHandling.RecoverCP(doc);
              }
              Int16 updType;
              string cPVer;
              // When GetUpdTypeArchVer reports update type 1, the CP version it returns is set
              // back on deviceInfo.
              deviceInfo.GetUpdTypeArchVer(out updType, out cPVer);
              if (updType == 1)
              {
                  deviceInfo.SetCPVer(cPVer);
              }
              deviceInfo.FeatSettings = oldFeatSettings;
              throw cEx;
          }
          catch (Exception ex)
          {
              pbarCount = pbar;
              CleanCache();
              if (doc != null)
              {
                  cpXmlHandling.RecoverCP(doc);
              }
              Int16 updType;
              string cPVer;
              deviceInfo.GetUpdTypeArchVer(out updType, out cPVer);
              if (updType == 1)
              {
                  deviceInfo.SetCPVer(cPVer);
              }
              deviceInfo.FeatSettings = oldFeatSettings;
              // Non-custom errors are reported with a clone-specific code when cloning, and with
              // the generic write code otherwise.
              if (!clone)
              {
                  CCustomExceptionHandler.HandleE(ex, Convert.ToUInt32(CCustomException.HRESULT.ERR_WRITE_CODEPLUG, NumberFormatInfo.InvariantInfo));
              }
              else
              {
                  CCustomExceptionHandler.HandleE(ex, Convert.ToUInt32(CCustomException.HRESULT.ERR_WRITE_CODEPLUG_FAILED_UPDATE_FW, NumberFormatInfo.InvariantInfo));
              }
          }
          finally
          {
              RedoUndoIndicator.NeedsRedoUndo = true;
          }
            
        }

        /// <summary>
        /// This overload performs no write: it always throws a CCustomException with code 1025,
        /// whose message lists the arguments.
        /// </summary>
        public void WriteCodeplug(ref IRadioCodeplugController interfaceRCPCtrl, int radioID, CCPTags.SetProgressBar setProgressBar, bool clone)
        {
            string exMessage;
            CCustomException ex1;
            exMessage = "WriteCodeplug: , controller = " + interfaceRCPCtrl + ", radioID = " 
                        + radioID + "progssbar" + setProgressBar + ", clone = " + clone;
            ex1 = CCustomExceptionHandler.CreateException(1025u, this.GetType().ToString(), exMessage, Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
            throw ex1;
        }

        /// <summary>
        /// xmlNode is both input and output. If it is CS_AVAIL_MEMORY, the result is an UPDATES
        /// root holding one CS_AVAIL_MEMORY element with availMemSize. Otherwise its input is
        /// ignored, and the result holds the children of each node fetched for tagName[i],
        /// listID[i] and listLetID[i]. The three lists are read in parallel, so listID and
        /// listLetID need at least tagName.Count entries.
        /// </summary>
        public void RetrieveItem(ArrayList tagName, ArrayList listID, ArrayList listLetID, ref string xmlNode)
        {

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml("<UPDATES></UPDATES>");
                if (xmlNode == "CS_AVAIL_MEMORY")
                {
                    XmlNode xmlNod = xmlDoc.CreateElement(xmlNode);
                    xmlNod.InnerText = availMemSize.ToString(CultureInfo.InvariantCulture);
                    xmlDoc.DocumentElement.AppendChild(xmlNod);
                }
                else
                {
                    XmlDocument retrieveDoc = new XmlDocument();
                    for (int index = 0; index < tagName.Count; ++index)
                    {
                        cpXmlHandling.GetNodeUsingID(tagName[index].ToString(), Convert.ToInt32(listID[index], CultureInfo.InvariantCulture), Convert.ToInt32(listLetID[index], CultureInfo.InvariantCulture), out retrieveDoc);
                        XmlElement rootElem = retrieveDoc.DocumentElement;
                        XmlNode importedNode = xmlDoc.ImportNode(rootElem, true);
                        // AppendChild moves the child out of importedNode, so index 0 is always
                        // the next one. Example: two tags whose roots have 2 and 3 children yield
                        // 5 children under UPDATES.
                        while (importedNode.ChildNodes.Count > 0)
                            xmlDoc.DocumentElement.AppendChild(importedNode.ChildNodes[0]);
                    }
                }
                // Only reached on success; if HandleE returns after an error, xmlNode keeps its
                // input value.
                xmlNode = xmlDoc.OuterXml;
            }
            catch (CCustomException cEx)
            {
                throw cEx;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// string.Equals compares ordinally and is case-sensitive. A match sets the device's
        /// valid-password flag; a mismatch leaves the flag as it was and returns false.
        /// </summary>
        public bool ValidatePassword(string password)
        {

            bool isValidPassword = false;
            try
            {
                string tempPassword = string.Empty;
                deviceInfo.GetPassword(out tempPassword);
                if (tempPassword.Equals(password))
                {
                    deviceInfo.SetValidPassword(true);
                    isValidPassword = true;
                }
            }
            catch (CCustomException cEx)
            {
                throw cEx;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
            return isValidPassword;
        }

        /// <summary>
        /// Reads the security block from region 129 and the PHOENIX_RAD_W_CMP_TYPE type from region
        /// 128, unpacks it and takes its RC_CPPASSWORD. The value is stored on deviceInfo either
        /// way. An empty password also marks the password as already valid and returns false; any
        /// other value returns true.
        /// </summary>
        public bool IsRadioPasswordRequired(ref IRadioCodeplugController interfaceRCPCtrl)
        {
            bool passwordRequired = false;
            try
            {
                Byte region = 129;
                string typeIDString = "RADIO_SECURITY_INFO_CMP_TYPE";
                string groupTag = typeIDString + "_GRP";
                XmlDocument unpackedDataDoc = new XmlDocument();
                unpackedDataDoc.LoadXml(CPROOTTAG);
                XmlNode unpackedDataDocRoot =
                    unpackedDataDoc.CreateNode(XmlNodeType.Element, groupTag, "");
                bool copyToMasterDoc = false;

                ReadAndUnpackOneBlock(ref interfaceRCPCtrl, region, typeIDString,
                                    ref copyToMasterDoc, ref unpackedDataDocRoot);

                CComposite unpackCT = new CComposite(
                        ref deviceInfo, ref cpXmlHandling, unpackPackDoc, fldRange);

                region = 128;
                typeIDString = PHOENIX_RAD_W_CMP_TYPE;
                TypeStruct structInfo;
                GetStructureInfoByTypeIDString(typeIDString, out structInfo); // Get the type part /TypeIDString varies with the CP types
                // The numeric type ID from the structure table selects which record ReadISHID
                // returns.
                ushort typeIDInteger = Convert.ToUInt16(structInfo.typeIDInteger);
                Byte[] appSecInfoBuff = null;
                // Now read the RADIO_SECURITY_INFO_CMP_TYPE type
                interfaceRCPCtrl.ReadISHID(region, typeIDInteger, 0, ref appSecInfoBuff);
                ArrayList appSecInfoArrayList;
                CvtBufArray2ArrayList(appSecInfoBuff, out appSecInfoArrayList);
                NoEmptyArrayListAllowed(appSecInfoArrayList);

                // Only the first record of the buffer is unpacked. Its ishID becomes the list ID,
                // and its bytes are copied into a new array for the ItemData.
                CData cData = (CData)appSecInfoArrayList[0];

                ItemData dataTemp;
                dataTemp.typeID = structInfo.typeID;
                dataTemp.listID = Convert.ToInt32(cData.ishID, CultureInfo.InvariantCulture);

                dataTemp.bCPData = new Byte[cData.abtData.Length];
                cData.abtData.CopyTo(dataTemp.bCPData, 0);

                ArrayList dataToBeUnpacked = new ArrayList();
                dataToBeUnpacked.Clear();
                dataToBeUnpacked.Add(dataTemp);

                XmlDocument unpackDoc = new XmlDocument();
                LoadXmlString(ref unpackDoc, "<UPDATES></UPDATES>");
                XmlNode unpackDocRoot = unpackDoc.DocumentElement;

                bool isAppCP = true;
                // The unpacked fields land under a temporary UPDATES root, which is where
                // RC_CPPASSWORD is then looked up.
                unpackCT.Unpack(dataToBeUnpacked, ref isAppCP, ref unpackDocRoot);

                // Here do cut and paste of RC_CPPASSWORD(if there) value from dataTemp into DOM 
                string compTag = "RC_CPPASSWORD";
                string fieldValue = string.Empty;
                xmlProcess.GetFieldValue(compTag, 0, -1, ref unpackDocRoot, ref fieldValue);
                deviceInfo.SetPassword(fieldValue);
                if (fieldValue.Length == 0)
                {
                    //password is not set yet
                    deviceInfo.SetValidPassword(true);
                    passwordRequired = false;
                }
                else
                {
                    // password was set 
                    passwordRequired = true;
                }
            }
            catch (CCustomException cEx)
            {
                throw cEx;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
            return passwordRequired;
        }

        /// <summary>
        /// Makes the same decision as IsRadioPasswordRequired, but reads the password from the
        /// loaded GUI data at ListID 0 / ListLetID -1 instead of from the radio.
        /// </summary>
        public bool IsArchivePasswordRequired()
        {
            bool passwordRequired = false;
            try
            {
                string fieldValue = string.Empty;
                string compTag = "RC_CPPASSWORD";
                int listId = 0;
                int listLetId = -1;

                cpXmlHandling.GetFieldValue(compTag, listId, listLetId, ref fieldValue);
                deviceInfo.SetPassword(fieldValue);
                if (fieldValue.Length == 0)
                {
                    //password is not set yet
                    deviceInfo.SetValidPassword(true);
                    passwordRequired = false;
                }
                else
                {
                    // password was set 
                    passwordRequired = true;
                }
            }
            catch (CCustomException cEx)
            {
                throw cEx;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }

            return passwordRequired;
        }

        /// <summary>
        /// Recursively sets ListID on every descendant of typeNode, but not on typeNode itself. A
        /// child with exactly one text child must carry a ListID attribute, or the assignment
        /// throws. Any other child gets the new value only if it already has the attribute, and is
        /// then descended into. Example: &lt;A&gt;&lt;B ListID="1"&gt;5&lt;/B&gt;&lt;C
        /// ListID="1"&gt;&lt;D ListID="1"&gt;x&lt;/D&gt;&lt;/C&gt;&lt;/A&gt; with "7" sets B, C and
        /// D to 7.
        /// </summary>
        private void UpdateCompositeListIDAttribute(XmlNode typeNode, String newListID)
        {
            XmlNode tmpTypeNode = null;
            for (int i = 0; i < typeNode.ChildNodes.Count; ++i)
            {
                tmpTypeNode = typeNode.ChildNodes[i];
                if (tmpTypeNode.ChildNodes.Count == 1 && tmpTypeNode.ChildNodes[0].NodeType.Equals(XmlNodeType.Text))
                {
                    tmpTypeNode.Attributes[CLTDApp.LISTID].Value = newListID;
                }
                else
                {
                    if (tmpTypeNode.Attributes[CLTDApp.LISTID] != null)
                    {
                        tmpTypeNode.Attributes[CLTDApp.LISTID].Value = newListID;
                    }
                    UpdateCompositeListIDAttribute(tmpTypeNode, newListID);
                }
            }
        }

        /// <summary>
        /// Returns false as soon as any TRKS_HMSYSID has Applicable exactly equal to Enabled, and
        /// true when none does, including when there are none. If the software system key manager
        /// instance is null, error 1042 is thrown before any node is examined.
        /// </summary>
        private bool NoValidTrkSystem()
        {
            XmlNodeList RRS = cpXmlHandling.guiData.SelectNodes("descendant::TRKS_HMSYSID");
            SSKM.SoftwareSystemKeyManager sskm = SSKM.SoftwareSystemKeyManager.Instance;
            if (sskm != null)
            {
                foreach (XmlNode trkSys in RRS)
                {
                    if (trkSys.Attributes["Applicable"].Value == "Enabled")
                    {
                        return false;
                    }
                }
            }
            else
            {
                CCustomException ex = CCustomExceptionHandler.CreateException(1042u,
                                                                    this.GetType().ToString(),
                                                                    "NoValidTrkSystem",
                                                                    Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw ex;
            }
            return true;
        }
        
        /// <summary>
        /// Makes sure typeNode has the field packUnpackFieldName and keeps fields in order through
        /// prevFieldName. If the field exists, prevFieldName becomes its name and 0 is returned.
        /// Otherwise LocateFieldByCPVer picks one of the same-named definitions in packUnpackType,
        /// and a default node is built and inserted first or after prevFieldName. The return value
        /// is the number of candidate definitions, even when none matched and nothing was added.
        /// </summary>
        private int PasteAddMissingDefaultField(ref XmlNode typeNode, XmlNode packUnpackType, string packUnpackFieldName, int ListIDValue,
                                            int ListLetIDValue, ref string prevFieldName,
                                            ref ArrayList addedFields, ref ArrayList prevFields)
        {
            int foundCount = 0;
            //get the Branding CP version
            string cPVer;
            deviceInfo.GetCPVer(out cPVer);
            // The CP version is cut to its first VERSLENGTH characters before matching; a shorter
            // string makes Substring throw ArgumentOutOfRangeException.
            cPVer = cPVer.Substring(0, VERSLENGTH);

            //Get structinfo to check if structure is "EXLISTL"
            TypeStruct structInfo;
            GetStructureInfoByTypeIDString(typeNode.Name, out structInfo);
            string structure = structInfo.structure;

            XmlDocument factoryDoc = typeNode.OwnerDocument;
            XmlNode fieldNode = typeNode.SelectSingleNode(packUnpackFieldName);
            if (fieldNode == null)
            {
                //The field does not exist in the COMPLIANT composite, 
                //pick the field with highest CP that is compliant to the BRANDING CP version
                XmlNodeList unpackPackFields = packUnpackType.SelectNodes(packUnpackFieldName);
                foundCount = unpackPackFields.Count;
                XmlNode fieldWithRequestedCPVer = LocateFieldByCPVer(unpackPackFields, cPVer);
                // No definition for this CP version means the field is skipped and prevFieldName
                // is left unchanged.
                if (fieldWithRequestedCPVer == null)
                {
                    return foundCount;
                }
                XmlNode newNode = factoryDoc.CreateElement(packUnpackFieldName);
                // get the default values from fldRange
                fldRange.GetDefault(ref newNode);
                XmlAttribute nodeAppAttr = factoryDoc.CreateAttribute("Applicable");
                /*Calculate the Applicable Attribute for the new node from the FldRange structure*/
                string capability;
                bool validAvail;
                validAvail = validAvail = fldRange.ValidateAvail(packUnpackFieldName, out capability);
                /*set the Applicable Attribute by using the above calculations*/
                if (validAvail)
                {
                    nodeAppAttr.Value = "Enabled";
                }
                else
                {
                    nodeAppAttr.Value = "NA";
                }

                newNode.Attributes.Append(nodeAppAttr);
                XmlAttribute idAttr = factoryDoc.CreateAttribute(LISTID);
                idAttr.Value = ListIDValue.ToString(CultureInfo.InvariantCulture);
                newNode.Attributes.Append(idAttr);
                // ListLetID is added only for EXLISTL structures; other structures carry ListID
                // alone.
                if (structure == EXLISTL)
                {
                    XmlAttribute id2Attr = factoryDoc.CreateAttribute(LISTLETID);
                    id2Attr.Value = ListLetIDValue.ToString(CultureInfo.InvariantCulture);
                    newNode.Attributes.Append(id2Attr);
                }

                // For these trunk system item fields, the node text is set to its own ListID,
                // replacing the default. Example: ListIDValue 4 gives text "4".
                if (packUnpackFieldName == "TRKS_TSCCLITEM" ||
                    packUnpackFieldName == "TRKS_TSSALITEM" ||
                    packUnpackFieldName == "TRKS_TSSATLITEM" ||
                    packUnpackFieldName == "TRKS_TSMALITEM" ||
                    packUnpackFieldName == "TRKS_TSMATLITEM" ||
                    packUnpackFieldName == "TRKS_TSSITEALITEM" ||
                    packUnpackFieldName == "TRKS_TSSITEATLITEM")
                {
                    newNode.InnerText = idAttr.Value;
                }

                // Example: fields A, B, C with B missing. The call for A sets prevFieldName to A;
                // the call for B inserts B after A and sets prevFieldName to B. An empty
                // prevFieldName means no earlier field has been placed, so the new node is
                // prepended.
                if (prevFieldName.Length == 0)
                {
                    typeNode.PrependChild(newNode);
                }
                else
                {
                    XmlNode prevFieldNode = typeNode.SelectSingleNode(prevFieldName);
                    // prevFieldName must name an existing child of typeNode; otherwise an
                    // exception is thrown and nothing is inserted.
                    if (prevFieldNode == null)
                    {
                        CCustomException ex = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.ERR_UNABLE_TO_RETRIVE_POINTER_TO_XML_NODE),
                            this.GetType().ToString(),
                            "PasteAddMissingDefaultField",
                            Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw ex;
                    }
                    typeNode.InsertAfter(newNode, prevFieldNode);
                }
                prevFields.Add(prevFieldName);
                addedFields.Add(newNode);
                prevFieldName = newNode.Name;
            }
            else
            {
                prevFieldName = fieldNode.Name;
            }


            return foundCount;
        }
    }
}
