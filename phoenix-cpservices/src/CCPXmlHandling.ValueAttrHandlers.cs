/*
 * Reconciles field nodes of an XML configuration with the value and "Applicable" attribute that a
 * dependency demands, either by throwing a typed CCustomException on mismatch or by correcting the
 * data. Each method picks its mode from updNodes. When it is null, the located configuration node
 * itself is edited and CCPTags.AutoCorrect is raised on value corrections. Otherwise the change
 * goes into the updNodes document, either on a node already there or on an imported copy of the
 * configuration node, and matching nodes may be copied into chkNodes for later comparison. Nodes
 * marked "NA" are skipped unless the field is in an exemption set.
 */
using System;
using System.Xml;
using System.Globalization;

using constants;
using custom_exception;

namespace phoenix_cpservices
{
    public partial class CCPXmlHandling
    {
        #region Xml Handling

        #region Common in CP_X and CP_T

        /// <summary>
        /// Brings one field to the required updatedVal (inner text) and updatedAttr (Applicable
        /// attribute); fieldID, listID and listLetID together form the key used by every lookup.
        /// valCheck and attrCheck choose, separately for value and attribute, between throwing
        /// (E_CP_VALUEDPD, E_CP_ATTRDPD) and overwriting. Example with updNodes null: the node
        /// holds "3", updatedVal is "4", valCheck is false and attrCheck is true with a differing
        /// updatedAttr. The text becomes "4" and AutoCorrect is set, then E_CP_ATTRDPD is thrown
        /// with the text change already applied.
        /// </summary>
        public void HndlValAttrDpd(XmlNode parentNode, string fieldID, string updatedVal, string updatedAttr, int listID, int listLetID,
            bool valCheck, bool attrCheck, ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            // Outer guard: typed custom errors are re-thrown to the caller, while any other
            // exception raised outside the inner try blocks goes to
            // CCustomExceptionHandler.HandleE.
            try
            {
                // Null updNodes selects direct editing: the configuration node found by lookup is
                // changed in place, and chkNodes is never read in this branch.
                if (updNodes == null) // required in the send/(up|down)load string creation
                {
                    // Holds the node's current inner text for the value comparison below; it is
                    // only assigned once a node has been found.
                    string temp = string.Empty;
                    // The inner try exists so that its catch blocks can reinterpret E_NOTFOUND
                    // errors raised by the lookups before they reach the outer handler.
                    try
                    {
                        XmlNode curNode = null;
                        // parentNode is optional; when it is given, the search is first limited to
                        // its subtree using the XPath built from the same three key parts.
                        if (parentNode != null)
                        {
                            String xPath = CXMLProcess.GetXpath(fieldID, listID, listLetID);

                            curNode = parentNode.SelectSingleNode(xPath);
                        }

                        // Falls back to the general lookup when no parentNode was passed or the
                        // scoped XPath selected nothing, so a parentNode that lacks the field
                        // still finds the node elsewhere.
                        if (curNode == null)
                        {
                            GetPtr2NodeIfExists(fieldID, listID, listLetID, out curNode);

                            if (curNode == null)
                            {
                                // The node is absent from the configuration. If
                                // fldRangeObj.ValidateFldAvail accepts the field, E_FAIL is
                                // raised, and the inner catch re-throws it unless its id equals
                                // E_NOTFOUND. Otherwise the method returns with nothing changed.
                                if (fldRangeObj.ValidateFldAvail(fieldID))
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_FAIL, GetType().ToString(),
                                        "HndlValAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                    return;
                            }
                        }

                        // Only nodes whose Applicable is not "NA", or fields listed in
                        // ignoredAttrFields, are processed. If the node has no Applicable
                        // attribute, the indexer yields null, and reading Value throws a
                        // NullReferenceException that the generic catch passes to HandleE.
                        if (!curNode.Attributes["Applicable"].Value.Equals("NA") ||
                            ignoredAttrFields.Contains(fieldID))
                        {
                            temp = curNode.InnerText;
                            // string.Equals is an ordinal, case-sensitive comparison, so "On" and
                            // "on" count as different and trigger a check failure or a correction.
                            if (!(temp.Equals(updatedVal)))
                            {
                                // In check mode a value mismatch throws at once; the node is left
                                // untouched and the attribute step below is never reached.
                                if (valCheck)
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                        "HndlValAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                {
                                    // Marks that a silent correction happened; this code only ever
                                    // sets the flag to true and never clears it.
                                    CCPTags.AutoCorrect = true;
                                    curNode.InnerText = updatedVal;
                                }
                            }

                            // In this direct mode an updatedAttr of "Enabled" skips the attribute
                            // step entirely. Whatever Applicable holds is kept, even "NA" on an
                            // exempt field.
                            if (!updatedAttr.Equals("Enabled"))
                            {
                                // Compared only after the value step, so a value correction made
                                // above stays applied if this check throws.
                                if (!curNode.Attributes["Applicable"].Value.Equals(updatedAttr))
                                {
                                    if (attrCheck)
                                    {
                                        CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_ATTRDPD, GetType().ToString(),
                                            "HndlValAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                        throw custEXObj;
                                    }
                                    else
                                        curNode.Attributes["Applicable"].Value = updatedAttr;
                                }
                            }
                        } // else ((curNode.Attributes["Applicable"].Value.Equals("NA")), this condition requires no processing
                    }
                    catch (CCustomException excp)
                    {
                        // An E_NOTFOUND from the lookups becomes E_ATTRIB when ValidateFldAvail
                        // accepts the field. When it rejects the field, the error is dropped and
                        // the method returns normally. Every other custom code is re-thrown
                        // unchanged.
                        if (CCustomExceptionHandler.GetHRESULTID(excp).Equals(HResult.E_NOTFOUND))
                        {
                            if (fldRangeObj.ValidateFldAvail(fieldID))
                            {
                                CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_ATTRIB, GetType().ToString(),
                                    "HndlValAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                throw custEXObj;
                            }
                        }
                        else
                        {
                            throw excp;
                        }
                    }
                    catch (Exception excp)
                    {
                        // Non-custom failures, such as a missing attribute, go to HandleE; whether
                        // the caller then sees an exception depends on that handler.
                        CCustomExceptionHandler.HandleE(excp);
                    }
                }
                else // which requires updNodes, the call comes from setnodeforupdateordownload
                {
                    // the icing [updative nodes (used in GetUpdNodesForUpdate)] and cake [check nodes (used in GetDownUpdNodesForUpdate)] scenario
                    // updNodes selected from send/(u|d)load string creation requires last minute updates more than check nodes (where the scenario to alter the MI is checked) require

                    // The assumption taken here is that 
                    // a) value and attribute for the curField always appears in the same node in the configuration file so that linear searches
                    // can be avoided
                    // b) (u|d)loads are called often enough so that we can ignore an in-memory update scenario

                    XmlNode updNode = null;
                    // Looks for a node with the same key among the nodes already pending in
                    // updNodes, which is passed by reference.
                    GetNodeInUpdNodes(fieldID, listID, listLetID, ref updNodes, out updNode);
                    // A pending node is edited in place, so repeated calls for one field converge
                    // on a single pending node. The configuration is not touched and AutoCorrect
                    // is not raised in this mode.
                    if (updNode != null) // update SILENTLY
                    {
                        // Same applicability rule as the direct branch: "NA" nodes are ignored
                        // unless the field is in ignoredAttrFields.
                        if (!updNode.Attributes["Applicable"].Value.Equals("NA") ||
                            ignoredAttrFields.Contains(fieldID))
                        {
                            string temp = updNode.InnerText;
                            // A differing pending value either fails the check or is overwritten;
                            // the last request for a field wins when valCheck is false.
                            if (!(temp.Equals(updatedVal)))
                            {
                                // Throwing here leaves the pending node as it was, and the
                                // attribute step is not run.
                                if (valCheck)
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                        "HndlValAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                    updNode.InnerText = updatedVal;
                            }

                            // Unlike the direct branch, there is no "Enabled" exemption here: the
                            // attribute is compared for every updatedAttr.
                            if (!updNode.Attributes["Applicable"].Value.Equals(updatedAttr))
                            {
                                // attrCheck true raises E_CP_ATTRDPD. A value overwrite made just
                                // above on the same pending node is kept.
                                if (attrCheck)
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_ATTRDPD, GetType().ToString(),
                                        "HndlValAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                    updNode.Attributes["Applicable"].Value = updatedAttr;
                            }
                        } // else ((updNode.Attributes["Applicable"].Value.Equals("NA")), this condition requires no processing
                    }
                    else // update the node silently
                    {
                        // No pending node exists, so the configuration node is read and, when it
                        // needs a change, a modified copy is staged in updNodes.
                        string temp = string.Empty;
                        try
                        {
                            XmlNode curNode = null;

                            // parentNode plays no part in this branch; the lookup always goes
                            // through GetPtr2NodeIfExists.
                            GetPtr2NodeIfExists(fieldID, listID, listLetID, out curNode);

                            if (curNode == null)
                            {
                                // Same rule as the direct branch: E_FAIL for a field
                                // ValidateFldAvail accepts, otherwise a silent return.
                                if (fldRangeObj.ValidateFldAvail(fieldID))
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_FAIL, GetType().ToString(),
                                        "HndlValAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                    return;
                            }

                            // Applicability gate, identical to the other branches, using
                            // ignoredAttrFields as the exemption set.
                            if (!curNode.Attributes["Applicable"].Value.Equals("NA") ||
                                ignoredAttrFields.Contains(fieldID))
                            {
                                // The two flags defer every edit until both checks have passed, so
                                // a throw from either check leaves updNodes unchanged. Example:
                                // the value differs with valCheck false, so valUpd is set; the
                                // attribute then differs with attrCheck true, so the method throws
                                // and nothing is appended.
                                bool valUpd = false, attrUpd = false;

                                // The configuration node is only read here; corrections are made
                                // on the imported copy, never on curNode.
                                temp = curNode.InnerText;
                                if (!(temp.Equals(updatedVal)))
                                {
                                    if (valCheck)
                                    {
                                        CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                            "HndlValAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                        throw custEXObj;
                                    }
                                    else
                                        valUpd = true;
                                }

                                // Both checks always run before any write, which keeps this branch
                                // free of partial updates.
                                if (!curNode.Attributes["Applicable"].Value.Equals(updatedAttr))
                                {
                                    if (attrCheck)
                                    {
                                        CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_ATTRDPD, GetType().ToString(),
                                            "HndlValAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                        throw custEXObj;
                                    }
                                    else
                                        attrUpd = true;
                                }


                                // ImportNode with deep set to true makes a full copy owned by
                                // updNodes, and only the flagged parts are overwritten before it
                                // is appended under the root element. Example: the configuration
                                // holds "2" with a matching attribute and updatedVal is "5"; the
                                // copy appended to updNodes holds "5" and the configuration still
                                // holds "2".
                                if (valUpd || attrUpd)
                                {
                                    // the current node is present in the configuration file and is required to be included in the update nodes (for some other dependency processing)
                                    XmlNode updateNode = updNodes.ImportNode(curNode, true);

                                    if (valUpd)
                                        updateNode.InnerText = updatedVal;

                                    if (attrUpd)
                                        updateNode.Attributes["Applicable"].Value = updatedAttr;

                                    updNodes.DocumentElement.AppendChild(updateNode);
                                }
                                else if (chkNodes != null)
                                {
                                    // Nothing needed changing. When chkNodes is supplied, the
                                    // unchanged node is either recorded there or compared with an
                                    // earlier record of the same key.
                                    XmlNode chkNode = null;
                                    // Uses the same keyed search as for updNodes, this time over
                                    // the check document.
                                    GetNodeInUpdNodes(fieldID, listID, listLetID, ref chkNodes, out chkNode);

                                    // A recorded node must match both the requested value and the
                                    // requested attribute. Any difference, in either part, is
                                    // reported as E_CP_VALUEDPD whatever valCheck and attrCheck
                                    // say.
                                    if (chkNode != null) // Note: this node will also be present in the updNodes as a circular check
                                    {
                                        if (!chkNode.InnerText.Equals(updatedVal) ||
                                            (!chkNode.Attributes["Applicable"].Value.Equals(updatedAttr)))
                                        {
                                            CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                                "HndlValAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                            throw custEXObj;
                                        }
                                    }
                                    else
                                    {
                                        // The first visit to this key stores an unmodified copy of
                                        // the configuration node, so that later calls for the same
                                        // key are checked against it.
                                        XmlNode updateNode = chkNodes.ImportNode(curNode, true);
                                        chkNodes.DocumentElement.AppendChild(updateNode);
                                    }
                                } // else ((updNode.Attributes["Applicable"].Value.Equals(updatedVal)), this condition requires no processing
                            } // else definately disabled, every thing ok no interest in further processing
                        }
                        catch (CCustomException excp)
                        {
                            // Same translation as the direct branch: E_NOTFOUND becomes E_ATTRIB
                            // for an accepted field and is dropped otherwise.
                            if (CCustomExceptionHandler.GetHRESULTID(excp).Equals(HResult.E_NOTFOUND))
                            {
                                // if customexception is thrown from getnodeinupdnodes, recover the function match
                                if (fldRangeObj.ValidateFldAvail(fieldID))
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_ATTRIB, GetType().ToString(),
                                        "HndlValAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                            }
                            else
                            {
                                throw excp;
                            }
                        }
                        catch (Exception excp)
                        {
                            // Non-custom failures inside the staging branch, including a missing
                            // attribute or a null DocumentElement, are passed to HandleE.
                            CCustomExceptionHandler.HandleE(excp);
                        }
                    }
                }
            }
            catch (CCustomException ccustExcep)
            {
                // Custom exceptions from either branch, or from the pending-node path that has no
                // inner try, reach the caller through this rethrow.
                throw ccustExcep;
            }
            catch (Exception excp)
            {
                // Any other exception from the pending-node path, which has no inner try of its
                // own, ends up here.
                CCustomExceptionHandler.HandleE(excp);
            }
        }

        #endregion

        #region T exclusive

        /// <summary>
        /// Handles a field whose value is a pair: the inner text, compared with updISHID, and the
        /// TypeID attribute, compared with updISHType; updApplic is the required Applicable value.
        /// This overload always locates the node through GetPtr2NodeIfExists. Its exemption from
        /// the "NA" rule is fixed to two field ids rather than a set, and no updApplic value skips
        /// the attribute step.
        /// </summary>
        public void HndlComboValAttrDpd(string fieldID, string updISHID, string updISHType, string updApplic, int listID, int listLetID,
            bool valCheck, bool attrCheck, ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            // Typed custom errors are re-thrown to the caller; other exceptions escaping the inner
            // blocks go to HandleE.
            try
            {
                // Direct mode: the configuration node is edited in place, and chkNodes is not
                // consulted.
                if (updNodes == null) // required in the send/(up|down)load string creation
                {
                    try
                    {
                        XmlNode curNode = null;
                        // Looks up the node by the field id and the two list indexes, with no
                        // parent scoping.
                        GetPtr2NodeIfExists(fieldID, listID, listLetID, out curNode);

                        if (curNode == null)
                        {
                            // A missing node raises E_FAIL only for a field that ValidateFldAvail
                            // accepts; for any other field the call ends quietly.
                            if (fldRangeObj.ValidateFldAvail(fieldID))
                            {
                                CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_FAIL, GetType().ToString(),
                                    "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                throw custEXObj;
                            }
                            else
                                return;
                        }

                        // "NA" nodes are skipped except for the two signal-system fields named
                        // here, which are processed regardless of their Applicable value.
                        if (!curNode.Attributes["Applicable"].Value.Equals("NA") ||
                            fieldID.Equals("CP_RXSIGSYSIT") || fieldID.Equals("CP_TXSIGSYSIT"))
                        {
                            // The identifier and the type are compared in separate steps in this
                            // branch, so each may be corrected on its own.
                            if (!curNode.InnerText.Equals(updISHID))
                            {
                                if (valCheck)
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                        "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                {
                                    // AutoCorrect is raised before the text is replaced, and again
                                    // by the TypeID step if that also changes.
                                    CCPTags.AutoCorrect = true;
                                    curNode.InnerText = updISHID;
                                }
                            }

                            // A TypeID mismatch is treated as a value mismatch and governed by
                            // valCheck. Example: the text is already "7" while TypeID holds "A"
                            // and updISHType is "B"; with valCheck false only TypeID is rewritten
                            // to "B".
                            if (!curNode.Attributes["TypeID"].Value.Equals(updISHType))
                            {
                                // Throwing here still leaves any identifier correction made just
                                // above applied to the node.
                                if (valCheck)
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                        "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                {
                                    CCPTags.AutoCorrect = true;
                                    curNode.Attributes["TypeID"].Value = updISHType;
                                }
                            }

                            // The Applicable step is governed by attrCheck alone and runs after
                            // both value steps have succeeded or corrected.
                            if (!curNode.Attributes["Applicable"].Value.Equals(updApplic))
                            {
                                if (attrCheck)
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_ATTRDPD, GetType().ToString(),
                                        "HndlFldAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                    curNode.Attributes["Applicable"].Value = updApplic;
                            }
                        } // else ((curNode.Attributes["Applicable"].Value.Equals("NA")), this condition requires no processing
                    }
                    catch (CCustomException excp)
                    {
                        // E_NOTFOUND from the lookup becomes E_ATTRIB for an accepted field; for
                        // other fields it is discarded and the method returns.
                        if (CCustomExceptionHandler.GetHRESULTID(excp).Equals(HResult.E_NOTFOUND))
                        {
                            if (fldRangeObj.ValidateFldAvail(fieldID))
                            {
                                CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_ATTRIB, GetType().ToString(),
                                    "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                throw custEXObj;
                            }
                        }
                        else
                        {
                            throw excp;
                        }
                    }
                    catch (Exception excp)
                    {
                        // Covers failures such as a node lacking a TypeID or Applicable attribute,
                        // whose indexer yields null.
                        CCustomExceptionHandler.HandleE(excp);
                    }
                }
                else // which requires updNodes, the call comes from setnodeforupdateordownload
                {
                    // the icing [updative nodes] and cake [check nodes] scenario
                    // updNodes selected from send/(u|d)load string creation requires last minute updates more than check nodes require
                    XmlNode updNode = null;
                    // Searches the pending nodes in updNodes for the same key before falling back
                    // to the configuration.
                    GetNodeInUpdNodes(fieldID, listID, listLetID, ref updNodes, out updNode);
                    // A pending node is updated in place and AutoCorrect is not touched.
                    if (updNode != null)
                    {
                        if (!updNode.Attributes["Applicable"].Value.Equals("NA") ||
                            fieldID.Equals("CP_RXSIGSYSIT") || fieldID.Equals("CP_TXSIGSYSIT"))
                        {
                            // Here the identifier and type are tested as one unit, and a
                            // difference in either rewrites both. Example: the pending node holds
                            // "12" with TypeID "A" and the request is "12" with "B"; both are
                            // assigned, so in effect only TypeID changes.
                            if (!updNode.InnerText.Equals(updISHID) ||
                                !updNode.Attributes["TypeID"].Value.Equals(updISHType))
                            {
                                // Under valCheck a mismatch in either half of the pair raises
                                // E_CP_VALUEDPD, and the pending node stays as it was.
                                if (valCheck)
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                        "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                {
                                    updNode.InnerText = updISHID;
                                    updNode.Attributes["TypeID"].Value = updISHType;
                                }
                            }

                            // The Applicable comparison runs after the pair step, so a pair
                            // overwrite made above remains if E_CP_ATTRDPD is thrown.
                            if (!updNode.Attributes["Applicable"].Value.Equals(updApplic))
                            {
                                if (attrCheck)
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_ATTRDPD, GetType().ToString(),
                                        "HndlFldAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                    updNode.Attributes["Applicable"].Value = updApplic;
                            }
                        } // else ((updNode.Attributes["Applicable"].Value.Equals("NA")), this condition requires no processing
                    }
                    else
                    {
                        // node is absent in updNodes, include the node silently
                        try
                        {
                            XmlNode curNode = null;
                            // No pending node exists, so the configuration node is looked up to
                            // decide whether a copy must be staged.
                            GetPtr2NodeIfExists(fieldID, listID, listLetID, out curNode);

                            if (curNode == null)
                            {
                                // Same missing-node rule as the direct branch of this method.
                                if (fldRangeObj.ValidateFldAvail(fieldID))
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_FAIL, GetType().ToString(),
                                        "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                    return;
                            }

                            // ignore becomes true when the node must be processed, that is when it
                            // is not "NA" or is one of the two exempt signal-system fields.
                            bool ignore = false;
                            if (!curNode.Attributes["Applicable"].Value.Equals("NA") ||
                                fieldID.Equals("CP_RXSIGSYSIT") || fieldID.Equals("CP_TXSIGSYSIT"))
                            {
                                ignore = true;
                            }

                            if (ignore)
                            {
                                // Deferred flags: nothing is written to updNodes unless both the
                                // pair check and the Applicable check pass.
                                bool valUpd = false, attrUpd = false;

                                // The pair is compared as a unit, matching the pending-node branch
                                // above.
                                if (!curNode.InnerText.Equals(updISHID) ||
                                    !curNode.Attributes["TypeID"].Value.Equals(updISHType))
                                {
                                    if (valCheck)
                                    {
                                        CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                            "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                        throw custEXObj;
                                    }
                                    else
                                        valUpd = true;
                                }

                                // attrCheck decides between throwing E_CP_ATTRDPD and flagging the
                                // attribute for the staged copy.
                                if (!curNode.Attributes["Applicable"].Value.Equals(updApplic))
                                {
                                    if (attrCheck)
                                    {
                                        CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_ATTRDPD, GetType().ToString(),
                                            "HndlFldAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                        throw custEXObj;
                                    }
                                    else
                                        attrUpd = true;
                                }


                                // At least one flag is set, so a deep copy is imported into
                                // updNodes, given the requested parts and appended under the root
                                // element. The configuration node keeps its old content.
                                if (valUpd || attrUpd)
                                {
                                    // the current node is present in the configuration file and is required to be included in the update nodes (for some other dependency processing)
                                    XmlNode updateNode = updNodes.ImportNode(curNode, true);

                                    if (valUpd)
                                    {
                                        // The identifier and TypeID are always written together on
                                        // the copy, even when only one of them differed.
                                        updateNode.InnerText = updISHID;
                                        updateNode.Attributes["TypeID"].Value = updISHType;
                                    }

                                    if (attrUpd)
                                        updateNode.Attributes["Applicable"].Value = updApplic;

                                    updNodes.DocumentElement.AppendChild(updateNode);
                                }
                                else if (chkNodes != null)
                                {
                                    // Looks for an earlier unchanged record of this key in the
                                    // check document.
                                    XmlNode chkNode = null;
                                    GetNodeInUpdNodes(fieldID, listID, listLetID, ref chkNodes, out chkNode);

                                    if (chkNode != null) // Note: this node will also be present in the updNodes as a circular check
                                    {
                                        // Only the identifier and TypeID are compared against the
                                        // record; the Applicable attribute is not part of this
                                        // check.
                                        if (!chkNode.Attributes["TypeID"].Value.Equals(updISHType) ||
                                            !chkNode.InnerText.Equals(updISHID))
                                        {
                                            CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                                "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                            throw custEXObj;
                                        }
                                    }
                                    else
                                    {
                                        // The first visit to this key records an unmodified copy
                                        // so that later calls can be compared with it.
                                        XmlNode updateNode = chkNodes.ImportNode(curNode, true);
                                        chkNodes.DocumentElement.AppendChild(updateNode);
                                    }
                                } // else ((updNode.Attributes["Applicable"].Value.Equals(updatedVal)), this condition requires no processing
                            } // else definately disabled, every thing ok no interest in further processing
                        }
                        catch (CCustomException excp)
                        {
                            // Same E_NOTFOUND translation as the direct branch, using
                            // ValidateFldAvail to choose between E_ATTRIB and silence.
                            if (CCustomExceptionHandler.GetHRESULTID(excp).Equals(HResult.E_NOTFOUND))
                            {
                                // if customexception is thrown from getnodeinupdnodes, recover the function match
                                if (fldRangeObj.ValidateFldAvail(fieldID))
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_ATTRIB, GetType().ToString(),
                                        "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                            }
                            else
                            {
                                throw excp;
                            }
                        }
                        catch (Exception excp)
                        {
                            // Non-custom failures in the staging path go to HandleE.
                            CCustomExceptionHandler.HandleE(excp);
                        }
                    }
                }
            }
            catch (CCustomException ccustExcep)
            {
                // Custom errors from every path, including the pending-node path without an inner
                // try, propagate from here.
                throw ccustExcep;
            }
            catch (Exception excp)
            {
                // Any other exception from the pending-node path is handed to HandleE.
                CCustomExceptionHandler.HandleE(excp);
            }
        }


        /// <summary>
        /// Same pair logic as the public overload above. The only difference is that, in direct
        /// mode, the node is first searched under parentNode with the XPath from
        /// CXMLProcess.GetXpath. When updNodes is supplied, parentNode is ignored.
        /// </summary>
        private void HndlComboValAttrDpd(XmlNode parentNode, string fieldID, string updISHID, string updISHType, string updApplic, int listID, int listLetID,
            bool valCheck, bool attrCheck, ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            // Custom errors are re-thrown to the caller and everything else goes to HandleE, as in
            // the public overload.
            try
            {
                // Direct mode: the configuration node found below is edited in place.
                if (updNodes == null) // required in the send/(up|down)load string creation
                {
                    try
                    {
                        XmlNode curNode = null;
                        // A null parentNode skips the scoped search and goes straight to the
                        // general lookup.
                        if (parentNode != null)
                        {
                            String xPath = CXMLProcess.GetXpath(fieldID, listID, listLetID);

                            curNode = parentNode.SelectSingleNode(xPath);
                        }

                        // The fallback also covers a parentNode whose subtree does not contain the
                        // field, so the node may be found outside parentNode.
                        if (curNode == null)
                        {
                            GetPtr2NodeIfExists(fieldID, listID, listLetID, out curNode);

                            if (curNode == null)
                            {
                                // A missing node is fatal only for fields that ValidateFldAvail
                                // accepts; otherwise the call returns without any change.
                                if (fldRangeObj.ValidateFldAvail(fieldID))
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_FAIL, GetType().ToString(),
                                        "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                    return;
                            }
                        }

                        // The applicability gate with the two hard-coded exempt signal-system
                        // fields.
                        if (!curNode.Attributes["Applicable"].Value.Equals("NA") ||
                            fieldID.Equals("CP_RXSIGSYSIT") || fieldID.Equals("CP_TXSIGSYSIT"))
                        {
                            // The identifier is checked and corrected before the type, so a later
                            // throw keeps this correction in place.
                            if (!curNode.InnerText.Equals(updISHID))
                            {
                                if (valCheck)
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                        "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                {
                                    CCPTags.AutoCorrect = true;
                                    curNode.InnerText = updISHID;
                                }
                            }

                            // TypeID mismatches are governed by valCheck and raise the value error
                            // code, as in the public overload.
                            if (!curNode.Attributes["TypeID"].Value.Equals(updISHType))
                            {
                                if (valCheck)
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                        "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                {
                                    CCPTags.AutoCorrect = true;
                                    curNode.Attributes["TypeID"].Value = updISHType;
                                }
                            }

                            // Applicable is compared last and is governed by attrCheck.
                            if (!curNode.Attributes["Applicable"].Value.Equals(updApplic))
                            {
                                if (attrCheck)
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_ATTRDPD, GetType().ToString(),
                                        "HndlFldAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                    curNode.Attributes["Applicable"].Value = updApplic;
                            }
                        } // else ((curNode.Attributes["Applicable"].Value.Equals("NA")), this condition requires no processing
                    }
                    catch (CCustomException excp)
                    {
                        // E_NOTFOUND becomes E_ATTRIB for a field that ValidateFldAvail accepts;
                        // for a rejected field the error is dropped.
                        if (CCustomExceptionHandler.GetHRESULTID(excp).Equals(HResult.E_NOTFOUND))
                        {
                            if (fldRangeObj.ValidateFldAvail(fieldID))
                            {
                                CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_ATTRIB, GetType().ToString(),
                                    "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                throw custEXObj;
                            }
                        }
                        else
                        {
                            throw excp;
                        }
                    }
                    catch (Exception excp)
                    {
                        // Missing attributes and other non-custom faults in direct mode go to
                        // HandleE.
                        CCustomExceptionHandler.HandleE(excp);
                    }
                }
                else // which requires updNodes, the call comes from setnodeforupdateordownload
                {
                    // the icing [updative nodes] and cake [check nodes] scenario
                    // updNodes selected from send/(u|d)load string creation requires last minute updates more than check nodes require

                    XmlNode updNode = null;
                    // Pending-node lookup by key; parentNode plays no part from here on.
                    GetNodeInUpdNodes(fieldID, listID, listLetID, ref updNodes, out updNode);
                    if (updNode != null)
                    {
                        // Same applicability gate applied to the pending node.
                        if (!updNode.Attributes["Applicable"].Value.Equals("NA") ||
                            fieldID.Equals("CP_RXSIGSYSIT") || fieldID.Equals("CP_TXSIGSYSIT"))
                        {
                            // A difference in either half of the pair rewrites both halves, or
                            // fails the check as a whole under valCheck.
                            if (!updNode.InnerText.Equals(updISHID) ||
                                !updNode.Attributes["TypeID"].Value.Equals(updISHType))
                            {
                                if (valCheck)
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                        "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                {
                                    updNode.InnerText = updISHID;
                                    updNode.Attributes["TypeID"].Value = updISHType;
                                }
                            }

                            // The Applicable step runs after the pair step and keeps any pair
                            // overwrite already made if it throws.
                            if (!updNode.Attributes["Applicable"].Value.Equals(updApplic))
                            {
                                if (attrCheck)
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_ATTRDPD, GetType().ToString(),
                                        "HndlFldAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                    updNode.Attributes["Applicable"].Value = updApplic;
                            }
                        } // else ((updNode.Attributes["Applicable"].Value.Equals("NA")), this condition requires no processing
                    }
                    else
                    {
                        // node is absent in updNodes, include the node silently
                        try
                        {
                            XmlNode curNode = null;
                            // No pending node exists, so the configuration node is read; it is
                            // never modified in this branch.
                            GetPtr2NodeIfExists(fieldID, listID, listLetID, out curNode);

                            if (curNode == null)
                            {
                                // Same missing-node rule: E_FAIL for an accepted field, otherwise
                                // a silent return.
                                if (fldRangeObj.ValidateFldAvail(fieldID))
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_FAIL, GetType().ToString(),
                                        "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                    return;
                            }

                            // ignore is set to true exactly when the node must be processed.
                            bool ignore = false;
                            if (!curNode.Attributes["Applicable"].Value.Equals("NA") ||
                                fieldID.Equals("CP_RXSIGSYSIT") || fieldID.Equals("CP_TXSIGSYSIT"))
                            {
                                ignore = true;
                            }

                            if (ignore)
                            {
                                // The flags hold back the edits so that a failed check leaves
                                // updNodes unchanged.
                                bool valUpd = false, attrUpd = false;

                                // The pair is compared as a unit against the configuration node.
                                if (!curNode.InnerText.Equals(updISHID) ||
                                    !curNode.Attributes["TypeID"].Value.Equals(updISHType))
                                {
                                    if (valCheck)
                                    {
                                        CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                            "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                        throw custEXObj;
                                    }
                                    else
                                        valUpd = true;
                                }

                                // attrCheck decides between throwing and flagging the Applicable
                                // change for the copy.
                                if (!curNode.Attributes["Applicable"].Value.Equals(updApplic))
                                {
                                    if (attrCheck)
                                    {
                                        CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_ATTRDPD, GetType().ToString(),
                                            "HndlFldAttrDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                        throw custEXObj;
                                    }
                                    else
                                        attrUpd = true;
                                }


                                // The deep copy carries the requested identifier, type and
                                // attribute into updNodes; the configuration keeps its previous
                                // content.
                                if (valUpd || attrUpd)
                                {
                                    // the current node is present in the configuration file and is required to be included in the update nodes (for some other dependency processing)
                                    XmlNode updateNode = updNodes.ImportNode(curNode, true);

                                    if (valUpd)
                                    {
                                        // Both halves of the pair are written together whenever
                                        // valUpd is set.
                                        updateNode.InnerText = updISHID;
                                        updateNode.Attributes["TypeID"].Value = updISHType;
                                    }

                                    if (attrUpd)
                                        updateNode.Attributes["Applicable"].Value = updApplic;

                                    updNodes.DocumentElement.AppendChild(updateNode);
                                }
                                else if (chkNodes != null)
                                {
                                    XmlNode chkNode = null;
                                    // The check document is searched only when no change was
                                    // needed and chkNodes was supplied.
                                    GetNodeInUpdNodes(fieldID, listID, listLetID, ref chkNodes, out chkNode);

                                    if (chkNode != null) // Note: this node will also be present in the updNodes as a circular check
                                    {
                                        // The comparison with the record covers the identifier and
                                        // TypeID, not Applicable.
                                        if (!chkNode.Attributes["TypeID"].Value.Equals(updISHType) ||
                                            !chkNode.InnerText.Equals(updISHID))
                                        {
                                            CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                                "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                            throw custEXObj;
                                        }
                                    }
                                    else
                                    {
                                        // The first sighting of this key is recorded unmodified
                                        // for later comparisons.
                                        XmlNode updateNode = chkNodes.ImportNode(curNode, true);
                                        chkNodes.DocumentElement.AppendChild(updateNode);
                                    }
                                } // else ((updNode.Attributes["Applicable"].Value.Equals(updatedVal)), this condition requires no processing
                            } // else definately disabled, every thing ok no interest in further processing
                        }
                        catch (CCustomException excp)
                        {
                            // E_NOTFOUND from the lookups becomes E_ATTRIB for an accepted field;
                            // other custom codes are re-thrown.
                            if (CCustomExceptionHandler.GetHRESULTID(excp).Equals(HResult.E_NOTFOUND))
                            {
                                // if customexception is thrown from getnodeinupdnodes, recover the function match
                                if (fldRangeObj.ValidateFldAvail(fieldID))
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_ATTRIB, GetType().ToString(),
                                        "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                            }
                            else
                            {
                                throw excp;
                            }
                        }
                        catch (Exception excp)
                        {
                            // Non-custom faults in the staging path go to HandleE.
                            CCustomExceptionHandler.HandleE(excp);
                        }
                    }
                }
            }
            catch (CCustomException ccustExcep)
            {
                // Custom errors from all paths reach the caller here.
                throw ccustExcep;
            }
            catch (Exception excp)
            {
                // Remaining exceptions from the pending-node path go to HandleE.
                CCustomExceptionHandler.HandleE(excp);
            }
        }

        #endregion

        #region CP_X exclusive

        // caller of this function ensures that fieldID is not an attributed field or
        // single element attributed
        public void HndlFldValueDpd(string fieldID, string updatedVal,
            int listID, int listLetID, bool checkOnly, ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            // Value-only variant: it compares inner text with updatedVal and never reads or writes
            // the Applicable attribute beyond the "NA" gate. checkOnly plays the role of valCheck,
            // so true throws E_CP_VALUEDPD on a mismatch and false corrects. ignoredValFields
            // lists the fields processed even when marked "NA".
            try
            {
                // Direct mode edits the configuration node; the pending and check documents are
                // used only when updNodes is given.
                if (updNodes == null) // required in the send/(up|down)load string creation
                {
                    string temp = string.Empty;
                    try
                    {
                        XmlNode curNode = null;
                        // The node is looked up by field id and list indexes alone; this overload
                        // takes no parentNode.
                        GetPtr2NodeIfExists(fieldID, listID, listLetID, out curNode);

                        if (curNode == null)
                        {
                            // A missing node raises E_FAIL for a field that ValidateFldAvail
                            // accepts and returns silently for any other field.
                            if (fldRangeObj.ValidateFldAvail(fieldID))
                            {
                                CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_FAIL, GetType().ToString(),
                                    "HndlFldValueDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                throw custEXObj;
                            }
                            else
                                return;
                        }

                        // Uses ignoredValFields rather than ignoredAttrFields as the exemption
                        // from the "NA" rule.
                        if (!curNode.Attributes["Applicable"].Value.Equals("NA") ||
                            ignoredValFields.Contains(fieldID))
                        {
                            temp = curNode.InnerText;
                            // Ordinal comparison: any difference, including letter case or
                            // surrounding spaces, counts as a mismatch.
                            if (!(temp.Equals(updatedVal)))
                            {
                                // With checkOnly the node is left unchanged and E_CP_VALUEDPD is
                                // raised.
                                if (checkOnly)
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                        "HndlFldValueDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                {
                                    // Here the text is replaced before AutoCorrect is raised, the
                                    // reverse of the order used by the attribute-aware handlers.
                                    curNode.InnerText = updatedVal;
                                    CCPTags.AutoCorrect = true;
                                }
                            }
                        } // else ((curNode.Attributes["Applicable"].Value.Equals("NA")), this condition requires no processing
                    }
                    catch (CCustomException excp)
                    {
                        // E_NOTFOUND becomes E_ATTRIB for an accepted field and is dropped
                        // otherwise; other custom codes are re-thrown.
                        if (CCustomExceptionHandler.GetHRESULTID(excp).Equals(HResult.E_NOTFOUND))
                        {
                            if (fldRangeObj.ValidateFldAvail(fieldID))
                            {
                                CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_ATTRIB, GetType().ToString(),
                                    "HndlFldValueDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                throw custEXObj;
                            }
                        }
                        else
                        {
                            throw excp;
                        }
                    }
                    catch (Exception excp)
                    {
                        // Non-custom failures, such as a node without an Applicable attribute, go
                        // to HandleE.
                        CCustomExceptionHandler.HandleE(excp);
                    }
                }
                else // which requires updNodes, the call comes from setnodeforupdateordownload
                {
                    // the icing [updative nodes] and cake [check nodes] scenario
                    // updNodes selected from send/(u|d)load string creation requires last minute updates more than check nodes require
                    XmlNode updNode = null;
                    // Pending-node lookup by the same key in updNodes.
                    GetNodeInUpdNodes(fieldID, listID, listLetID, ref updNodes, out updNode);
                    if (updNode != null)
                    {
                        // Same "NA" gate, with the value exemption set, applied to the pending
                        // node.
                        if (!updNode.Attributes["Applicable"].Value.Equals("NA") ||
                            ignoredValFields.Contains(fieldID))
                        {
                            string temp = updNode.InnerText;
                            if (!(temp.Equals(updatedVal)))
                            {
                                // checkOnly true rejects a differing pending value; false
                                // overwrites it, so the latest request wins.
                                if (checkOnly)
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                        "HndlFldValueDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                    updNode.InnerText = updatedVal;
                            }
                        } // else ((updNode.Attributes["Applicable"].Value.Equals("NA")), this condition requires no processing
                    }
                    else
                    {
                        // node is absent in updNodes, include the node silently
                        string temp = string.Empty;
                        try
                        {
                            XmlNode curNode = null;
                            // No pending node exists, so the configuration node is consulted and
                            // only a copy is ever changed.
                            GetPtr2NodeIfExists(fieldID, listID, listLetID, out curNode);

                            if (curNode == null)
                            {
                                // Same missing-node rule as the direct branch.
                                if (fldRangeObj.ValidateFldAvail(fieldID))
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_FAIL, GetType().ToString(),
                                        "HndlFldValueDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                                else
                                    return;
                            }

                            // check becomes true when the node must be processed, i.e. it is not
                            // "NA" or its field is in ignoredValFields.
                            bool check = false;
                            if (!curNode.Attributes["Applicable"].Value.Equals("NA") ||
                                ignoredValFields.Contains(fieldID))
                            {
                                check = true;
                            }

                            if (check)
                            {
                                temp = curNode.InnerText;
                                // A differing value either fails the check or leads to a corrected
                                // copy being staged in updNodes.
                                if (!(temp.Equals(updatedVal)))
                                {
                                    // Failing the check here stages nothing.
                                    if (checkOnly)
                                    {
                                        CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                            "HndlFldValueDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                        throw custEXObj;
                                    }
                                    else
                                    {
                                        // the current node is present in the configuration file and is required to be included in the update nodes (for some other dependency processing)
                                        XmlNode updateNode = updNodes.ImportNode(curNode, true);
                                        // Only the copy gets the new text; the configuration node
                                        // keeps its value. Example: the configuration holds "10"
                                        // and updatedVal is "20"; updNodes gains a node holding
                                        // "20" while the configuration still holds "10".
                                        updateNode.InnerText = updatedVal;
                                        updNodes.DocumentElement.AppendChild(updateNode);
                                    }
                                }
                                else if (chkNodes != null)
                                {
                                    // The value already matches, so the check document is
                                    // consulted when it was supplied.
                                    XmlNode chkNode = null;
                                    GetNodeInUpdNodes(fieldID, listID, listLetID, ref chkNodes, out chkNode);

                                    if (chkNode != null) // Note: this node will also be present in the updNodes as a circular check
                                    {
                                        // Only the inner text of the record is compared; any
                                        // difference raises E_CP_VALUEDPD regardless of checkOnly.
                                        if (!chkNode.InnerText.Equals(updatedVal))
                                        {
                                            CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_CP_VALUEDPD, GetType().ToString(),
                                                "HndlFldValueDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                            throw custEXObj;
                                        }
                                    }
                                    else
                                    {
                                        // The first unchanged visit to this key records a copy of
                                        // the configuration node in chkNodes.
                                        XmlNode updateNode = chkNodes.ImportNode(curNode, true);
                                        chkNodes.DocumentElement.AppendChild(updateNode);
                                    }
                                } // else ((updNode.Attributes["Applicable"].Value.Equals(updatedVal)), this condition requires no processing
                            } // else definately disabled, every thing ok no interest in further processing
                        }
                        catch (CCustomException excp)
                        {
                            // E_NOTFOUND becomes E_ATTRIB for an accepted field; other custom
                            // codes are re-thrown unchanged.
                            if (CCustomExceptionHandler.GetHRESULTID(excp).Equals(HResult.E_NOTFOUND))
                            {
                                // if customexception is thrown from getnodeinupdnodes, recover the function match
                                if (fldRangeObj.ValidateFldAvail(fieldID))
                                {
                                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_ATTRIB, GetType().ToString(),
                                        "HndlFldValueDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                    throw custEXObj;
                                }
                            }
                            else
                            {
                                throw excp;
                            }
                        }
                        catch (Exception excp)
                        {
                            // Non-custom faults in the staging path go to HandleE.
                            CCustomExceptionHandler.HandleE(excp);
                        }
                    }
                }
            }
            catch (CCustomException ccustExcep)
            {
                // Custom errors from every path propagate to the caller.
                throw ccustExcep;
            }
            catch (Exception excp)
            {
                // Other exceptions from the pending-node path, which has no inner try, end up in
                // HandleE.
                CCustomExceptionHandler.HandleE(excp);
            }
        }

        /// <summary>
        /// Adds a paste mode to the value handler and has no try block of its own, so every
        /// exception reaches the caller directly. Non-paste calls are forwarded to another
        /// HndlFldValueDpd overload with parentNode kept, false passed in the bool position after
        /// updatedVal, and checkOnly and both documents passed on.
        /// </summary>
        public void HndlFldValueDpd(XmlNode parentNode, string fieldID, string updatedVal,
             int listID, int listLetID, bool paste, bool checkOnly, ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            // Paste mode works only on a node already pending in updNodes. It skips the "NA" gate,
            // the exemption sets, the check documents and AutoCorrect.
            if (paste == true)
            {
                XmlNode updNode = null;
                // Searches the pending document for the node with this key.
                GetNodeInUpdNodes(fieldID, listID, listLetID, ref updNodes, out updNode);
                // A paste needs an existing pending node; without one, E_NOTFOUND is thrown
                // straight to the caller, since nothing here catches it.
                if (updNode == null)
                {
                    CCustomException custEXObj = CCustomExceptionHandler.CreateException(HResult.E_NOTFOUND, GetType().ToString(),
                        "HndlComboItemValDpd", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw (custEXObj);
                }
                // The pending value is overwritten unconditionally, and checkOnly has no effect in
                // paste mode.
                updNode.InnerText = updatedVal;
            }
            else
                HndlFldValueDpd(parentNode, fieldID, updatedVal, false, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
        }
        #endregion

        #endregion
    }
}
