/*
 * Applies field dependency and applicability rules to a document of updated nodes (or to guiData
 * when that document is null) before the updates are merged or recorded through
 * redoUndoHandlingObj. SetUpdatedCP picks a sequence of checks from an operation string, ends
 * every path that does not throw with DataUpdate, and always resets isPasteOperation and
 * tbItemRangeCache afterwards. The walkers CheckApplicAttr, ChkFldAttributeDpd2 and ChkFldValueDpd
 * traverse a fixed number of nesting levels and call per-node handlers chosen by element name.
 * DeleteItem3 checks and prunes a list of delete requests, runs the deletion dependency passes and
 * the integrity check, records the updates, and only then calls DataDelete for each remaining
 * item. ChkEntireCP and the RecoverCP overloads work on guiData and flag nodeCache for a refresh.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using System.Globalization; 
using xml_handler;
using SSKM;
using custom_exception;


namespace phoenix_cpservices
{
    #region Class CCPXmlHandling:

    public partial class CCPXmlHandling
    {
        /// <summary>
        /// Check whether the field is applicable in the list the field is checked for.
        /// </summary>
        private void CheckApplicAttr(ref XmlDocument updNodes)
        {
            // A CCustomException raised anywhere in the walk reaches the caller; any other
            // exception goes to CCustomExceptionHandler.HandleE. Because this catch sits outside
            // all the loops, either kind ends the rest of the walk.
            try
            {
                XmlNode node, node1, node2, node3, node4, currNode;
                System.Boolean chkApplic;
                string strApplic;

                // Only the root is read from updNodes; the ref parameter is never reassigned. With
                // no update document, the Applicable attributes of guiData itself are
                // synchronised.
                if (updNodes != null)
                    currNode = updNodes.DocumentElement;
                else
                    currNode = guiData.DocumentElement;

                // The walk goes at most four levels down. At each level a node is treated as a
                // field when it is an element with no children or its first child is text;
                // otherwise its children are walked at the next level.
                for (int i = 0; i < currNode.ChildNodes.Count; i++)
                {
                    node = currNode.ChildNodes[i];

                    bool isValid = false;
                    // Example: <F ListID="3">5</F> has a text first child and <F ListID="3"/> is
                    // an empty element, so both count as fields; <G><F ListID="3"/></G> is a
                    // container whose children are walked. A whitespace node has no children and
                    // is not an element, so it fails both tests and its empty child loop does
                    // nothing.
                    if (node.ChildNodes.Count == 0 && node.NodeType == XmlNodeType.Element)
                    {
                        isValid = true;
                    }
                    else if (node.ChildNodes.Count > 0 && node.ChildNodes[0].NodeType.Equals(XmlNodeType.Text))
                    {
                        isValid = true;
                    }
                    if (isValid)
                    {
                        // Every field must carry ListID; a missing one throws
                        // NullReferenceException, which the outer catch passes to HandleE, ending
                        // the walk. ListLetID is optional, and -1 stands for its absence in the
                        // lookup.
                        int nListID = Convert.ToInt32(node.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                        int nListLetID = -1;
                        if (node.Attributes["ListLetID"] != null)
                        {
                            nListLetID = Convert.ToInt32(node.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
                        }
                        chkApplic = false;
                        strApplic = string.Empty;
                        // Records whether the update node already has Applicable, because an
                        // existing attribute is compared and overwritten while a missing one has
                        // to be created.
                        if (node.Attributes["Applicable"] != null)
                        {
                            chkApplic = true;
                            strApplic = node.Attributes["Applicable"].Value;
                        }

                        // Finds the matching node by element name, ListID and ListLetID. If the
                        // lookup throws, this field is skipped and the loop moves on to its next
                        // sibling, leaving its Applicable attribute as it was.
                        try
                        {
                            GetPtrToSpecificNode(node.Name, nListID, nListLetID,out node1);
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        // The matched node must have an Applicable attribute. Its value is copied
                        // onto the update node. Example: if the update says "Enabled" and the
                        // matched node says "Disabled", the update becomes "Disabled"; with no
                        // attribute on the update, "Applicable"="Disabled" is added.
                        string tmpApplic = node1.Attributes["Applicable"].Value;
                        if (chkApplic)
                        {
                            if (!strApplic.Equals(tmpApplic))
                                node.Attributes["Applicable"].Value = tmpApplic;
                        }
                        else
                        {
                            ((XmlElement)node).SetAttribute("Applicable", tmpApplic);
                        }
                    }
                    else
                    {
                        // Second level: the same field test, lookup and copy are applied to the
                        // children of a container node.
                        for (int j = 0; j < node.ChildNodes.Count; j++)
                        {
                            node1 = node.ChildNodes[j];

                            isValid = false;
                            if (node1.ChildNodes.Count == 0 && node1.NodeType == XmlNodeType.Element)
                            {
                                isValid = true;
                            }
                            else if (node1.ChildNodes.Count > 0 && node1.ChildNodes[0].NodeType.Equals(XmlNodeType.Text))
                            {
                                isValid = true;
                            }
                            if (isValid)
                            {
                                int nListID = Convert.ToInt32(node1.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                int nListLetID = -1;
                                if (node1.Attributes["ListLetID"] != null)
                                {
                                    nListLetID = Convert.ToInt32(node1.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
                                }
                                chkApplic = false;
                                strApplic = string.Empty;
                                if (node1.Attributes["Applicable"] != null)
                                {
                                    chkApplic = true;
                                    strApplic = node1.Attributes["Applicable"].Value;
                                }
                                try
                                {
                                    GetPtrToSpecificNode(node1.Name, nListID, nListLetID,out node2);
                                }
                                catch (Exception)
                                {
                                    continue;
                                }
                                string tmpApplic = node2.Attributes["Applicable"].Value;
                                if (chkApplic)
                                {
                                    if (!strApplic.Equals(tmpApplic))
                                        node1.Attributes["Applicable"].Value = tmpApplic;
                                }
                                else
                                {
                                    ((XmlElement)node1).SetAttribute("Applicable", tmpApplic);
                                }
                            }
                            else
                            {
                                // Third level: the same rules again, one level deeper.
                                for (int k = 0; k < node1.ChildNodes.Count; k++)
                                {
                                    node2 = node1.ChildNodes[k];

                                    isValid = false;
                                    if (node2.ChildNodes.Count == 0 && node2.NodeType == XmlNodeType.Element)
                                    {
                                        isValid = true;
                                    }
                                    else if (node2.ChildNodes.Count > 0 && node2.ChildNodes[0].NodeType.Equals(XmlNodeType.Text))
                                    {
                                        isValid = true;
                                    }
                                    if (isValid)
                                    {
                                        int nListID = Convert.ToInt32(node2.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                        int nListLetID = -1;
                                        if (node2.Attributes["ListLetID"] != null)
                                        {
                                            nListLetID = Convert.ToInt32(node2.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
                                        }
                                        chkApplic = false;
                                        strApplic = string.Empty;
                                        if (node2.Attributes["Applicable"] != null)
                                        {
                                            chkApplic = true;
                                            strApplic = node2.Attributes["Applicable"].Value;
                                        }
                                        try
                                        {
                                            GetPtrToSpecificNode(node2.Name, nListID, nListLetID,out node3);
                                        }
                                        catch (Exception)
                                        {
                                            continue; 
                                        }
                                        string tmpApplic = node3.Attributes["Applicable"].Value;
                                        if (chkApplic)
                                        {
                                            if (!strApplic.Equals(tmpApplic))
                                                node2.Attributes["Applicable"].Value = tmpApplic;
                                        }
                                        else
                                        {
                                            ((XmlElement)node2).SetAttribute("Applicable", tmpApplic);
                                        }
                                    }
                                    else
                                    {

                                        // Fourth and last level. Fields here are handled like
                                        // those above, but a container here is not walked further.
                                        for (int l = 0; l < node2.ChildNodes.Count; l++)
                                        {
                                            node3 = node2.ChildNodes[l];

                                            isValid = false;
                                            if (node3.ChildNodes.Count == 0 && node3.NodeType == XmlNodeType.Element)
                                            {
                                                isValid = true;
                                            }
                                            else if (node3.ChildNodes.Count > 0 && node3.ChildNodes[0].NodeType.Equals(XmlNodeType.Text))
                                            {
                                                isValid = true;
                                            }
                                            if (isValid)
                                            {
                                                int nListID = Convert.ToInt32(node3.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                                int nListLetID = -1;
                                                if (node3.Attributes["ListLetID"] != null)
                                                {
                                                    nListLetID = Convert.ToInt32(node3.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
                                                }
                                                chkApplic = false;
                                                strApplic = string.Empty;
                                                if (node3.Attributes["Applicable"] != null)
                                                {
                                                    chkApplic = true;
                                                    strApplic = node3.Attributes["Applicable"].Value;
                                                }
                                                try
                                                {
                                                    GetPtrToSpecificNode(node3.Name, nListID,
                                                                             nListLetID, out node4);
                                                }
                                                catch (Exception)
                                                {
                                                    continue; 
                                                }
                                                string tmpApplic = node4.Attributes["Applicable"].Value;
                                                if (chkApplic)
                                                {
                                                    if (!strApplic.Equals(tmpApplic))
                                                        node3.Attributes["Applicable"].Value = tmpApplic;
                                                }
                                                else
                                                {
                                                    ((XmlElement)node3).SetAttribute("Applicable", tmpApplic);
                                                }
                                            }
                                            else
                                            {
                                                // A node at the fourth level that is neither an
                                                // empty element nor text-first raises custom
                                                // exception 1092, which the outer catch passes to
                                                // the caller unchanged.
                                                CCustomException exception = CCustomExceptionHandler.CreateException(1092, GetType().ToString(), "ChkFldValueDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                                throw exception;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (CCustomException ccustex)
            {
                // Custom exceptions go to the caller; the generic handler below takes everything
                // else.
                throw ccustex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }
        #region [1] SetUpdatedCP: only implemented for Add and Modif... 
        /// <summary>
        /// This function is to handle modification of CP done in transaction
        /// only. No updation is done till commit method is called. 
        /// called by Addfeature/Modify Value/Delete Feature/DeleteInstance
        /// This method can be called multiple times from CDialogIntfMngr class where the 
        /// temporary nodes will be used for modification.
        /// </summary>
        /// <param name="tempDoc">A pointer to the copy of the document</param>
        /// <param name="updNodes">A pointer to the updated nodes</param>
        /// <param name="chkNodes">A pointer to the nodes that will validate the requirement of the updated nodes</param>
        public void SetUpdatedCP4SpecificDoc(ref System.Xml.XmlDocument tempDoc, 
                    string operationType, bool updateApplic, ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            // Only "Add" does any work here. Value dependencies are applied, then attribute
            // dependencies, and the result is merged into tempDoc through MergeUpdates, not
            // recorded with DataUpdate as in SetUpdatedCP. No integrity check runs, and any other
            // operation string leaves tempDoc unchanged.
            try
            {
                // The comparison is ordinal and case-sensitive. A null operationType throws
                // NullReferenceException, which the generic catch passes to HandleE.
                if (operationType.Equals("Add"))
                {
                    // The walkers receive updNodes, so only the nodes being added are visited.
                    // guiData is visited only if updNodes is null.
                    ChkFldValueDpd(false, ref updNodes);
                    ChkFldAttributeDpd2(false, ref updNodes);

                    redoUndoHandlingObj.MergeUpdates(updNodes, ref tempDoc);

                }

            }
            catch (CCustomException ccustex)
            {
                throw ccustex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
            return ;
        }
        /// <summary>
        /// This function is to handle modification of CP done in transaction
        /// only. No updation is done till commit method is called. 
        /// called by Addfeature/Modify Value/Delete Feature/DeleteInstance
        /// </summary>
        /// <param name="updNodes">A pointer to the updated nodes</param>
        /// <param name="chkNodes">A pointer to the nodes that will validate the requirement of the updated nodes</param>
        public void SetUpdatedCP(string operationType, bool updateApplic, ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            // The operation string selects which checks run on updNodes. The fourth integer
            // argument to ChkIntegrity2 is 0 for "Add" and 1 for "Modify" and
            // "PASTE_SINGLEINSTANCE".
            try
            {
                if (operationType.Equals("Add"))
                {
                    // For "Add" the order is value dependencies, attribute dependencies, then the
                    // range integrity check, all on updNodes.
                    ChkFldValueDpd(false, ref updNodes);
                    ChkFldAttributeDpd2(false, ref updNodes);

                    ChkIntegrity2(false, false, validateType.chkRange, 0, ref updNodes, ref chkNodes, null); 
                }
                else if (operationType.Equals("Modify"))
                {
                    // Modify checks are skipped when the update root has no children or its first
                    // child's text is "SORTTYPEVALUE". DataUpdate below still records the update
                    // in both cases. A document without a root throws NullReferenceException here.
                    if ((updNodes.DocumentElement.ChildNodes.Count>0)
                                 && (updNodes.DocumentElement.ChildNodes[0].InnerText!="SORTTYPEVALUE"))
                    {
                        // When requested, the Applicable attributes in updNodes are first copied
                        // from the matching stored nodes, so the integrity check runs with those
                        // values.
                        if (updateApplic)
                            CheckApplicAttr(ref updNodes);
                        ChkIntegrity2(false, false, validateType.chkRange, 1, ref updNodes, ref chkNodes, null); 
                    }
                }
                else if (operationType.Equals("PASTE_MULTIINSTANCE"))
                {
                    // The flag stays true through the integrity check and is cleared in the
                    // finally block, even if the check throws.
                    this.isPasteOperation = true;
                    bool setOnlyFirstInstance = true; 
                    // Multi-instance paste uses ChkIntegrity3 with setOnlyFirstInstance set to
                    // true, unlike the other branches, which use ChkIntegrity2.
                    ChkIntegrity3(false, false, true, 0, setOnlyFirstInstance, ref updNodes, ref chkNodes, null); 
                }
                else if (operationType.Equals("PASTE_SINGLEINSTANCE"))
                {
                    this.isPasteOperation = true;
                    // Single-instance paste runs ChkIntegrity2 with the paste validation type, not
                    // the range check.
                    ChkIntegrity2(false, false, validateType.paste, 1, ref updNodes, ref chkNodes, null);
                }

                // Reached for every operation string, including unrecognised ones, which are
                // recorded without any checks. It is skipped only if an earlier step threw.
                redoUndoHandlingObj.DataUpdate(ref updNodes); 
                
            }
            catch (CCustomException ccustex)
            {
                throw ccustex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
            finally
            {
                // Runs on success and on failure, so the next call starts with the paste flag off
                // and an empty tbItemRangeCache.
                this.isPasteOperation = false;
                this.tbItemRangeCache.Clear();
            }
            return ;
        }

        #region [1.x] Checking field value Dependencies...

        /// <summary>
        /// Checking for field attribute dependency.
        /// </summary>
        /// <param name="checkOnly">Flag checks whether only the attribute to be checked if true else over write.</param>
        private void ChkFldAttributeDpd2(bool checkOnly, ref XmlDocument updNodes)
        {
            // Visits every element node from the root's children down five levels, parent before
            // children, and calls the per-node attribute rule on containers and leaves alike.
            // Non-element nodes and everything below them are skipped, as are elements nested
            // deeper than five levels.
            try
            {
                XmlNode node, node1, node2, node3, node4, currNode;

                // As in CheckApplicAttr, a null update document means guiData itself is walked.
                if (updNodes != null)
                    currNode = updNodes.DocumentElement;
                else
                    currNode = guiData.DocumentElement;

                for (int i = 0; i < currNode.ChildNodes.Count; i++)
                {
                    node = currNode.ChildNodes[i];
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        // Called on the container first, then on its element children in document
                        // order.
                        ChkFldAttributeDpd(node, checkOnly, ref updNodes);

                        for (int j = 0; j < node.ChildNodes.Count; j++)
                        {
                            node1 = node.ChildNodes[j];
                            if (node1.NodeType == XmlNodeType.Element)
                            {
                                ChkFldAttributeDpd(node1, checkOnly, ref updNodes);

                                for (int k = 0; k < node1.ChildNodes.Count; k++)
                                {
                                    node2 = node1.ChildNodes[k];
                                    if (node2.NodeType == XmlNodeType.Element)
                                    {
                                        ChkFldAttributeDpd(node2, checkOnly, ref updNodes);

                                        for (int l = 0; l < node2.ChildNodes.Count; l++)
                                        {
                                            node3 = node2.ChildNodes[l];
                                            if (node3.NodeType == XmlNodeType.Element)
                                            {
                                                ChkFldAttributeDpd(node3, checkOnly, ref updNodes);

                                                for (int m = 0; m < node3.ChildNodes.Count; m++)
                                                {
                                                    node4 = node3.ChildNodes[m];
                                                    if (node4.NodeType == XmlNodeType.Element)
                                                    {
                                                        ChkFldAttributeDpd(node4, checkOnly, ref updNodes);
                                                    }
                                                } //for
                                            }
                                        } //for
                                    }
                                } //for
                            }
                        } //for
                    }
                } //for
            }
            catch (CCustomException ccustex)
            {
                // Custom exceptions from any rule reach the caller; other exceptions go to HandleE
                // and end the rest of the walk.
                throw ccustex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
            return;
            
        }
        /// <summary>
        /// Per-node attribute rules keyed by element name; names without a case do nothing. There
        /// is no try here, so exceptions go to the walker's catch. currNodeDoc starts null and is
        /// passed by ref to each HndlFldAttrDpd call in a case, so those calls share it.
        /// </summary>
        private void ChkFldAttributeDpd(XmlNode currNode, bool checkOnly, ref XmlDocument updNodes)
        {
            XmlDocument currNodeDoc = null;
            switch (currNode.Name)
            {
                // The ListID of this node is used as the list index for the related fields.
                // Example: with ListID 2, SP_PR1MEMTYPE in list 2 is read. If it is
                // "SCAN_PER_DLL_TYPE" or "SELECTED", SP_PR2MEMTYPE, SP_PR2MEMID and SP_PR2MEM of
                // list 2 are handled with "Enabled". Any other value leaves them untouched.
                case "SCAN_PER_DLL_TYPE":
                    {
                        int nActivationSetting = Convert.ToInt32(currNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                        string valueTemp;
                        GetUpdatedFldVal("SP_PR1MEMTYPE", nActivationSetting, -1, ref updNodes, out valueTemp);
                        if (valueTemp.Equals("SCAN_PER_DLL_TYPE") || valueTemp.Equals("SELECTED"))
                        {
                            HndlFldAttrDpd("SP_PR2MEMTYPE", "Enabled", nActivationSetting, -1, checkOnly, ref updNodes, ref currNodeDoc);
                            HndlFldAttrDpd("SP_PR2MEMID", "Enabled", nActivationSetting, -1, checkOnly, ref updNodes, ref currNodeDoc);
                            HndlFldAttrDpd("SP_PR2MEM", "Enabled", nActivationSetting, -1, checkOnly, ref updNodes, ref currNodeDoc);
                        }
                        break;
                    }
                // RC_DISABLEALLT is always read from list 0. Only the value "1" applies "Disabled"
                // to this field in its parent, at this node's ListID. Any other value makes no
                // change.
                case "CP_EMACKALERTEN":
                    {
                        int idSystemIndex = Convert.ToInt32(currNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                        string disableAll;
                        GetUpdatedFldVal("RC_DISABLEALLT", 0, -1, ref updNodes, out disableAll);
                        if (disableAll.Equals("1"))
                        {
                            HndlFldAttrDpd(currNode.ParentNode, "CP_EMACKALERTEN", "Disabled", idSystemIndex, -1, checkOnly, ref updNodes, ref currNodeDoc);
                        }
                        break;
                    }
                // Same rule as CP_EMACKALERTEN, applied to TRKP_TPT.
                case "TRKP_TPT":
                    {
                        int idSystemIndex = Convert.ToInt32(currNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                        string disableAll;
                        GetUpdatedFldVal("RC_DISABLEALLT", 0, -1, ref updNodes, out disableAll);
                        if (disableAll.Equals("1"))
                        {
                            HndlFldAttrDpd(currNode.ParentNode, "TRKP_TPT", "Disabled", idSystemIndex, -1, checkOnly, ref updNodes, ref currNodeDoc);
                        }
                        break;
                    }
                // The parent must contain a SCANLSTELH_SLTY sibling, or a NullReferenceException
                // is thrown. For "PRIORITYSCAN", the value becomes the ListID of the first cached
                // TRK_SYS_CMP_TYPE node and is copied into the name+ID sibling. Otherwise this
                // node and its ID and TYPE siblings are marked "NA".
                case "SCANLSTELH_TRKSYSITEM":
                    {
                        if (currNode.ParentNode["SCANLSTELH_SLTY"].InnerText == "PRIORITYSCAN")
                        {
                            XmlNodeArrayList trkSysCmpTypeNodes = nodeCache.GetNodeList("TRK_SYS_CMP_TYPE");
                            currNode.InnerText = trkSysCmpTypeNodes[0].Attributes["ListID"].Value;
                            currNode.ParentNode[currNode.Name + CCPXmlHandling.ID].InnerText = currNode.InnerText;
                        }
                        else
                        {
                            currNode.Attributes["Applicable"].Value = "NA";
                            currNode.ParentNode[currNode.Name + CCPXmlHandling.ID].Attributes["Applicable"].Value = "NA";
                            currNode.ParentNode[currNode.Name + CCPXmlHandling.TYPE].Attributes["Applicable"].Value = "NA";
                        }
                        break;
                    }
            }
        }
        #endregion

        #region [1.y] Checking field value Dependencies...

        /// <summary>
        /// Checking for field value dependency.
        /// </summary>
        /// <param name="checkOnly">Flag checks whether only the attribute to be checked if true else over write.</param>
        private void ChkFldValueDpd(bool checkOnly, ref XmlDocument updNodes)
        {
            // Visits elements exactly as ChkFldAttributeDpd2 does, five levels down, parent first.
            // Each element goes to the node overload of ChkFldValueDpd, which is chosen by the
            // XmlNode argument.
            try
            {
                XmlNode node, node1, node2, node3, node4, currNode;

                if (updNodes != null)
                    currNode = updNodes.DocumentElement;
                else
                    currNode = guiData.DocumentElement;

                for (int i = 0; i < currNode.ChildNodes.Count; i++)
                {
                    node = currNode.ChildNodes[i];
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        // The node overload throws custom exceptions on purpose (1063, 1215, 613).
                        // These pass through the catch below to the caller and stop the remaining
                        // traversal.
                        ChkFldValueDpd(node, checkOnly, ref updNodes);
                        // CALL FOR EVERY the FIELD in the doc.
                        for (int j = 0; j < node.ChildNodes.Count; j++)
                        {
                            node1 = node.ChildNodes[j];
                            if (node1.NodeType == XmlNodeType.Element)
                            {
                                ChkFldValueDpd(node1, checkOnly, ref updNodes);
                                // CALL FOR EVERY the FIELD in the doc.
                                for (int k = 0; k < node1.ChildNodes.Count; k++)
                                {
                                    node2 = node1.ChildNodes[k];
                                    if (node2.NodeType == XmlNodeType.Element)
                                    {
                                        ChkFldValueDpd(node2, checkOnly, ref updNodes);

                                        // CALL FOR EVERY the FIELD in the doc.
                                        for (int l = 0; l < node2.ChildNodes.Count; l++)
                                        {
                                            node3 = node2.ChildNodes[l];
                                            if (node3.NodeType == XmlNodeType.Element)
                                            {
                                                ChkFldValueDpd(node3, checkOnly, ref updNodes);

                                                // CALL FOR EVERY the FIELD in the doc.
                                                for (int m = 0; m < node3.ChildNodes.Count; m++)
                                                {
                                                    node4 = node3.ChildNodes[m];
                                                    if (node4.NodeType == XmlNodeType.Element)
                                                    {
                                                        ChkFldValueDpd(node4, checkOnly, ref updNodes);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }

                    }
                }
            }
            catch (CCustomException ccustex)
            {
                // Custom exceptions go to the caller unchanged; others go to HandleE. Either way
                // the walk ends at the failing node.
                throw ccustex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }
		/// <summary>
        /// Check the fields and its values.
        /// Exceptions handled by the calling functions.
        /// </summary>
        /// <param name="currNode">The field for which dependency accessed.</param>
        /// <param name="checkOnly">Checks whether only the attribute to be checked if true else over write.</param>
        private void ChkFldValueDpd(XmlNode currNode, bool checkOnly, ref XmlDocument updNodes)
        {
            // A node with an empty name raises custom exception 1063 before any rule is tried.
            CCustomException customEx;
            if (String.IsNullOrEmpty(currNode.Name))
            {
                customEx =CCustomExceptionHandler.CreateException(1063, GetType().ToString(), "ChkFldValueDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw customEx;
            }
            string cpVer;
            // The version is read and cut to its first VERSLENGTH characters on every call. A
            // shorter string makes Substring throw ArgumentOutOfRangeException, which ends the
            // surrounding walk through its generic catch.
            deviceInfoObj.GetCPVer(out cpVer);
            cpVer = cpVer.Substring(0, VERSLENGTH);
            switch (currNode.Name)
            {
                // The first system ID returned by sskm is parsed as hexadecimal and stored in
                // decimal form. Example: "1A2" becomes 1×256 + 10×16 + 2 = 418. Text that is not
                // hexadecimal throws FormatException.
                case "TRKS_HMSYSID":
                    {
                        currNode.InnerText = sskm.GetSystemIdList()[0];
                       currNode.InnerText = (Convert.ToInt32(currNode.InnerText,16).ToString(NumberFormatInfo.InvariantInfo));

                        break;
                    }
                // Links this item to the first cached TRKS_HMSYSID node whose Applicable is
                // "Enabled". Example: for cached nodes Disabled, Enabled (ListID 5) and Enabled
                // (ListID 7), the loop stops at index 1 and the value becomes "5".
                case "TRKP_TSITEM":
                    {
                        XmlNodeArrayList trkSysCmpNodes = nodeCache.GetNodeList("TRKS_HMSYSID");
                        if (null != trkSysCmpNodes && trkSysCmpNodes.Count >= 1)
                        {
                            int index = 0;
                            for (; index < trkSysCmpNodes.Count; index++)
                            {
                                if (trkSysCmpNodes[index].Attributes["Applicable"].InnerText.Equals("Enabled"))
                                {                                   
                                    break;
                                }
                            }
                            // The loop ran past the end without finding an Enabled node, which
                            // raises custom exception 1215.
                            if (index == trkSysCmpNodes.Count)
                            {
                                customEx = CCustomExceptionHandler.CreateException(1215, GetType().ToString(), "ChkFldValueDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                throw customEx;
                            }
                            else
                            {
                                string trkSySId = trkSysCmpNodes[index].Attributes["ListID"].InnerText;
                                string nodeName = currNode.Name;
                                // "type" upper-cases to "TYPE", so nodeType is "TRKP_TSITEMTYPE".
                                // Both that sibling and the name+ID sibling must exist under the
                                // parent, or a NullReferenceException is thrown.
                                string nodeType = nodeName + "type".ToUpper(System.Globalization.CultureInfo.InvariantCulture);
                                string nodeId = nodeName + CCPXmlHandling.ID;

                                // The node's TypeID attribute and its TYPE sibling are both set to
                                // "TRK_SYS_CMP_TYPE", and its value and ID sibling are both set to
                                // the chosen ListID, so the four stay consistent.
                                currNode.Attributes["TypeID"].Value = "TRK_SYS_CMP_TYPE";
                                currNode.InnerText = trkSySId;

                                currNode.ParentNode[nodeType].InnerText = "TRK_SYS_CMP_TYPE";
                                currNode.ParentNode[nodeId].InnerText = trkSySId;
                            }
                        }
                        else
                        {
                            // A null or empty cache list for TRKS_HMSYSID raises custom exception
                            // 613, which is distinct from the 1215 raised when entries exist but
                            // none is Enabled.
                            customEx =CCustomExceptionHandler.CreateException(613, GetType().ToString(), "ChkFldValueDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw customEx;
                        }
                        break;
                    }
                case "TRKPAGTGFLELH_FSTY":
                    {
                        // Applicability for this field is delegated to the dependency handler
                        // registered with trunkingManager. If none is registered, nothing changes.
                        // The handler receives updNodes and a null scratch document.
                        phoenix_cpservices.Dependency.DependencyHandler depHandler = trunkingManager.GetDependencyHandler("TRKPAGTGFLELH_FSTY", phoenix_cpservices.Dependency.DependencyType.Applicability);
                        if (depHandler != null)
                        {
                            XmlDocument temp = null;
                            depHandler.CheckApplicabilityDependency(ref currNode, false, 0, ref updNodes, ref temp);
                        }
                        break;
                    }                  
                case "TRKS_PPSPT":
                    {
                        // The coverage type is read from the same list, with no ListLetID.
                        // "SMARTZONE" disables this field, and every other value enables it, so
                        // unlike the attribute rules both outcomes are written.
                        int nActivationSetting = Convert.ToInt32(currNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                        XmlNode coverageType;
                        GetUpdNodeValue("TRKS_CVRGTY", nActivationSetting, -1, ref updNodes, out coverageType);
                        if (coverageType.InnerText.Equals("SMARTZONE"))
                        {
                            currNode.Attributes["Applicable"].Value = "Disabled";
                        }
                        else 
                        {
                            currNode.Attributes["Applicable"].Value = "Enabled";
                        }
                        break;
                    }             
                // Enabled only when TRKPAGTGFLELH_FSTY in the same list is "PERTALKGROUP"; any
                // other value disables it. The lookup is expected to return a node, since its
                // InnerText is read without a null check.
                case "TRKPAGTGFLELL_FSTGPSEN":
                    {
                        int nActivationSetting = Convert.ToInt32(currNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                        int nListLetSetting = -1;
                        XmlNode pertalkGrouping;
                        GetUpdNodeValue("TRKPAGTGFLELH_FSTY", nActivationSetting, nListLetSetting, ref updNodes, out pertalkGrouping);
                        if (pertalkGrouping.InnerText.Equals("PERTALKGROUP"))
                        {
                            currNode.Attributes["Applicable"].Value = "Enabled";
                        }
                        else
                        {
                            currNode.Attributes["Applicable"].Value = "Disabled";
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// This function handles combinedchoice.
        /// The value is split into bits and assigned to the corrsponding nodes. 
        /// </summary>
        /// <param name="fieldName">Field name.</param>
        /// <param name="fieldValue">Field value.</param>
        /// <param name="listID">List ID.</param>
        /// <param name="listLetID">List let ID.</param>
        private bool HndlFldValueDpd_COMBINEDCHOICE(string fieldName, string fieldValue, int listID, int listLetID)
        {
            // Splits one combined GUI choice into bit fields: the GUI value is converted to its CP
            // form and parsed as an integer, and bit i is written to the i-th target field. For a
            // fieldName with no case the target list is empty: the conversion still runs, no node
            // is written, and true is returned.
            int setCount = 0;
            int i = 0;
            string outVal = string.Empty;
            int fieldVal = 0;
            XmlNode currNode = null;
            ArrayList fieldsToSetArray = new ArrayList();
            switch (fieldName)
            {
                case "RC_EMERALMTYPE":
                    {
                        fieldsToSetArray.Add("RC_EMERSLALM");
                        fieldsToSetArray.Add("RC_SLTEMERUNM");
                        break;
                    }
                case "TRKPAGTGFLELH_FSAGPSEN":
                    {
                        fieldsToSetArray.Add("TRKPAGTGFLELH_FSAGEN");
                        fieldsToSetArray.Add("TRKPAGTGFLELH_FSAGSFPEN");
                        break;
                    }
                case "TRKPAGTGFLELL_FSTGPSEN":
                    {
                        fieldsToSetArray.Add("TRKPAGTGFLELL_FSTGEN");
                        fieldsToSetArray.Add("TRKPAGTGFLELL_FSTGSFPEN");
                        break;
                    }

            }
            // The converted value must be a decimal integer string; anything else throws
            // FormatException, since this method has no try.
            fldRangeObj.CvtGUIChoiceToCP(fieldName, fieldValue, out outVal);
            fieldVal = Convert.ToInt32(outVal, NumberFormatInfo.InvariantInfo);
            for (i = 0; i < fieldsToSetArray.Count; i++)
            {
                currNode = null;
                GetPtr2NodeIfExists(fieldsToSetArray[i].ToString(), listID, listLetID, out currNode);
                if (currNode != null)
                {
                    // Example: outVal "2" is binary 10, so the first target gets "0" ((2>>0)&1)
                    // and the second gets "1" ((2>>1)&1). Targets that are not found are skipped,
                    // and the targets that were found keep their new values.
                    currNode.InnerText = Convert.ToString(((fieldVal >> i) & 0x1), NumberFormatInfo.InvariantInfo);
                    setCount++;
                }
            }
            // After the loop, i equals the number of targets, so the result is true only when
            // every target node was found and written.
            if (setCount == i)
                return true;
            else
                return false;
        }

        #endregion [1.y]

        #endregion
        /// <summary>
        /// Call outside class
        /// </summary>
        /// <returns></returns>
        public bool IsAllTrunkingSystemIdMatched()
        {
            // Returns false as soon as any cached TRKS_HMSYSID node has Applicable "Disabled".
            // Every other value, including "NA", counts as matched.
            bool isMatched = true;
            XmlNodeArrayList trkSysCmpNodes = nodeCache.GetNodeList("TRKS_HMSYSID");
            if (null != trkSysCmpNodes && trkSysCmpNodes.Count >= 1)
            {
                for (int index = 0; index < trkSysCmpNodes.Count; index++)
                {
                    if (trkSysCmpNodes[index].Attributes["Applicable"].InnerText.Equals("Disabled"))
                    {
                        isMatched = false;
                        break;
                    }
                }
            }
            else
            {
                // A null or empty cache list is an error, not a match: custom exception 1042 is
                // thrown directly to the caller, since this method has no catch.
                CCustomException customEx = CCustomExceptionHandler.CreateException(1042, GetType().ToString(), "IsAllTrunkingSystemIdMatched", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw customEx;
            }
            return isMatched;
        }
        /// <summary>
        /// Checks the Entire CP.
        /// To check the CP for errors when import CP or import archive.
        /// </summary>
        public void ChkEntireCP(bool attribCheck, ref bool setAutoCrrct)
        {
            // The cache is flagged for refresh before the checks, so they work on the current
            // guiData.
            this.nodeCache.NeedFreshCache(); 

            XmlDocument updNodes = null;
            XmlDocument chkNodes = null;

            // Auto-correct is switched on only when the caller asks for it, but it is switched off
            // unconditionally after the integrity check.
            if(setAutoCrrct)
                SetAutoCorrect(setAutoCrrct);
            // For Archive management.
            fldRangeObj.cfsFeatureInfo.CheckAndCorrectArchive(guiData,setAutoCrrct,CFSAppFeatures.CFSAppHandler.OperationType.BROADCAST);

            // Both update documents are null, so the whole-document check is passed no update or
            // check nodes.
            ChkIntegrity2(false, attribCheck, CCPXmlHandling.validateType.chkRange, 0, ref updNodes, ref chkNodes, null); 

            SetAutoCorrect(false);
            // After the full check the cache is cleared and flagged for refresh again.
            this.nodeCache.ClearCache();
            this.nodeCache.NeedFreshCache(); 

            return;
        }
        public void RecoverCP(string cpDoc)
        {
            // redoUndoHandlingObj restores guiData through the ref argument, and the node cache is
            // then flagged for refresh, as in ChkEntireCP.
            redoUndoHandlingObj.Recover(cpDoc, ref guiData);
            this.nodeCache.NeedFreshCache(); 
        }
        public void RecoverCP(XmlDocument cpDoc)
        {
            redoUndoHandlingObj.Recover(cpDoc, ref guiData);
            this.nodeCache.NeedFreshCache(); 
        }

        /// <summary>
        /// updNodes is passed by value here, so if DeleteItem3 assigns a new document through its
        /// ref parameter, the caller of SetPackedData does not receive it.
        /// </summary>
        public void SetPackedData(XmlDocument updNodes, ArrayList delItemsArray)
        {
            DeleteItem3(delItemsArray, ref updNodes);                   
        }

        /// <summary>
        /// Each entry of delItemsArray must be a SortedList whose values are DeleteItemDataNewID
        /// objects; any other type raises custom exception 1085. Updates are recorded with
        /// DataUpdate before the remaining items are passed to DataDelete.
        /// </summary>
        public void DeleteItem3(ArrayList delItemsArray, ref XmlDocument updNodes) 
        {
            try
            {
                int i;
                XmlNode node;
                for (i = 0; i < delItemsArray.Count; i++)
                {
                    if (!delItemsArray[i].GetType().Equals(typeof(SortedList)))
                    {
                        CCustomException customEx = CCustomExceptionHandler.CreateException(1085 , GetType().ToString(), "DeleteItem3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw customEx;
                    }
                    SortedList sortedList = (SortedList)delItemsArray[i];

                    int j;
                    for (j = 0; j < sortedList.Count; j++)
                    {
                        if (!sortedList.GetByIndex(j).GetType().Equals(typeof(DeleteItemDataNewID)))
                        {
                            CCustomException customEx = CCustomExceptionHandler.CreateException(1085, GetType().ToString(), "DeleteItem3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw customEx;
                        }

                        DeleteItemDataNewID deleteItemData = (DeleteItemDataNewID)sortedList.GetByIndex(j);

                        // The item must be locatable by type, ListID and ListLetID. The generic
                        // catch passes any non-custom exception from this lookup to HandleE, which
                        // ends the whole deletion.
                        GetPtrToSpecificNode(deleteItemData.sTypeID, Convert.ToInt32(deleteItemData.iListID, NumberFormatInfo.InvariantInfo), Convert.ToInt32(deleteItemData.iListLetID, NumberFormatInfo.InvariantInfo), out node);
                        // A FEAT_DESCR_CMP_TYPE item is deleted at once and its whole sorted list
                        // is removed from delItemsArray, so the list's other entries never reach
                        // DataDelete in the final loop. Decrementing i makes the next pass read
                        // the list that moved into this slot. Example: with three lists where list
                        // 1 holds this type, list 1 is removed, i becomes 0, then 1, which is the
                        // former list 2.
                        if (deleteItemData.sTypeID.Equals("FEAT_DESCR_CMP_TYPE"))
                        {
                            redoUndoHandlingObj.DataDelete(deleteItemData.sTypeID, deleteItemData.iListID, deleteItemData.iListLetID);  
                            delItemsArray.RemoveAt(i);
                            i--;
                            break;
                        }
                    }
                    // The dependency passes still run for a list removed above, because the break
                    // leaves only the inner loop. The value pass also receives delItemsArray.
                    ChkFldValueDpd3(sortedList, delItemsArray, ref updNodes);
                    ChkFldAttributeDpd3(sortedList, ref updNodes);
                }
                
                XmlDocument chkNodes = null;
                // The integrity check runs over updNodes with the pruned delete list, and the
                // resulting updates are recorded before any of the remaining items are deleted
                // below.
                ChkIntegrity2(false, false, validateType.chkRange, 1, ref updNodes, ref chkNodes, delItemsArray); 
                redoUndoHandlingObj.DataUpdate(ref updNodes);

                // The type of each list is checked again, but its values are cast directly,
                // relying on the check made in the first loop.
                for (int m = 0; m < delItemsArray.Count; m++)
                {
                    if (!delItemsArray[m].GetType().Equals(typeof(SortedList)))
                    {
                        CCustomException customEx = CCustomExceptionHandler.CreateException(1085, GetType().ToString(), "DeleteItem3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw customEx;
                    }
                    SortedList lTemp = (SortedList)delItemsArray[m];


                    for (int n = 0; n < lTemp.Count; n++)
                    {
                        string type = ((DeleteItemDataNewID)lTemp.GetByIndex(n)).sTypeID;
                        int listId = ((DeleteItemDataNewID)lTemp.GetByIndex(n)).iListID;
                        int listLetId = ((DeleteItemDataNewID)lTemp.GetByIndex(n)).iListLetID;
                        // Each remaining item is removed through redoUndoHandlingObj, after
                        // DataUpdate has already recorded the updates.
                        redoUndoHandlingObj.DataDelete(type, listId, listLetId); 
                    }


                }
            }
            catch (CCustomException ccustex)
            {
                throw ccustex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }

        }

        public void ClearChangeLog()
        {
            // Delegates to redoUndoHandlingObj.ClearChangeLog; no state in this class is changed.
            redoUndoHandlingObj.ClearChangeLog(); 
        }
    }
    #endregion    
}
