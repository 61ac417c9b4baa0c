/*
 * Finds and resolves mismatches between what a field node holds and what the caller expects: a
 * field's inner text, its "Applicable" attribute, or a combo item's text together with its TypeID
 * attribute. Every handler picks its mode from updNodes. When it is null, the located node is
 * edited in place. When it is non-null, corrected deep copies are collected in updNodes and the
 * source node is left alone, while chkNodes, if given, collects copies of fields that were found
 * already matching. With checkOnly set, any mismatch becomes a custom exception (1086 or 1087)
 * instead of a correction. A missing node raises 1048 when fldRangeObj.ValidateFldAvail reports
 * the field, and is otherwise ignored.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using xml_handler;
using custom_exception;
using constants;

namespace phoenix_cpservices
{
    public partial class CCPXmlHandling
    {
        /// <summary>
        /// Handles field value Discrepancy
        /// </summary>
        /// <param name="parentNode">XMLNode of parent node object</param>  
        /// <param name="fieldID">field ID to handle</param>
        /// <param name="updatedVal">Updated value</param>
        /// <param name="overrideNA">flag to override NA value</param>
        /// <param name="listID">List ID</param>
        /// <param name="listLetID">List Letter</param>
        /// <param name="checkOnly">flag for check only</param>
        /// <param name="updNodes">XmlDoc containing auto correct nodes/output of check only mode</param>
        /// <param name="chkNodes">XmlDoc of check nodes</param>
        public void HndlFldValueDpd(XmlNode parentNode, string fieldID, string updatedVal, bool overrideNA, int listID, int listLetID, bool checkOnly, ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            // The outer try lets custom exceptions (1086, 1048 and any other non-1060 id) reach
            // the caller. Any other exception is handed to HandleE instead of being rethrown from
            // here.
            try
            {
                // A null updNodes means direct-edit mode, in which the node in the live document
                // is changed. Otherwise the correction is staged as a copy in updNodes, as the
                // else branch below shows.
                if (updNodes == null)
                {
                    #region cEdit
                    String fldVal = String.Empty;
                    try
                    {
                        XmlNode fldNode = null;
                        // The XPath under parentNode is tried first, so a field inside that parent
                        // is matched there; GetPtr2NodeIfExists is only used when parentNode is
                        // null or the XPath finds nothing.
                        if (parentNode != null)
                        {
                            string xpath = CXMLProcess.GetXpath(fieldID, listID, listLetID);
                            fldNode = parentNode.SelectSingleNode(xpath);
                        }
                        if (fldNode == null)
                        {
                            GetPtr2NodeIfExists(fieldID, listID, listLetID, out fldNode);
                            if (fldNode == null)
                            {
                                // A field that cannot be located is an error (1048) only when
                                // fldRangeObj.ValidateFldAvail returns true for it; otherwise the
                                // call silently does nothing. The thrown 1048 is caught by the
                                // catch below and rethrown there, because only id 1060 is
                                // translated.
                                if (fldRangeObj.ValidateFldAvail(fieldID))
                                {
                                    CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                    1048,
                    GetType().ToString(),
                    "HndlFldValueDpd",
                    Environment.StackTrace.ToString());
                                    throw mCustomeException;
                                }
                                else
                                    return;
                            }
                        }
                        // The value is only compared when the field is applicable or one of two
                        // exemptions applies. Example: Applicable="NA", overrideNA false and
                        // fieldID not in ignoredAttrFields means the field is skipped even if its
                        // text differs; with overrideNA true the same field is compared and
                        // corrected. A node without an Applicable attribute makes the indexer
                        // return null, so the NullReferenceException ends in the general catch.
                        if (overrideNA == true || !fldNode.Attributes["Applicable"].Value.Equals("NA") || ignoredAttrFields.Contains(fieldID))
                        {
                            fldVal = fldNode.InnerText;
                            // String.Equals is an ordinal, case-sensitive comparison, so "ON"
                            // against "on" counts as a discrepancy and would be corrected or
                            // reported.
                            if (!fldVal.Equals(updatedVal))
                            {
                                // In check-only mode the node is never touched; the mismatch is
                                // reported only through exception 1086, which passes through both
                                // catch blocks to the caller.
                                if (checkOnly == true)
                                {
                                    CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                    1086,
                    GetType().ToString(),
                    "HndlFldValueDpd",
                    Environment.StackTrace.ToString());
                                    throw mCustomeException;
                                }
                                else
                                {
                                    // CCPTags.AutoCorrect is raised whenever a direct-edit
                                    // correction is actually made; equal values leave it as it
                                    // was.
                                    CCPTags.AutoCorrect = true;
                                    fldNode.InnerText = updatedVal;
                                }
                            }
                        }
                        return;
                    }
                    catch (CCustomException ex)
                    {
                        // A custom exception with id 1060 is handled like a missing node: it
                        // becomes 1048 for fields that ValidateFldAvail reports and is swallowed
                        // otherwise. Every other custom exception is rethrown unchanged.
                        if (CCustomExceptionHandler.GetHRESULTID(ex).Equals(1060))
                        {
                            if (fldRangeObj.ValidateFldAvail(fieldID))
                            {
                                CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                    1048,
                    GetType().ToString(),
                    "HndlFldValueDpd",
                    Environment.StackTrace.ToString());
                                throw mCustomeException;
                            }
                            else
                                return;
                        }
                        else
                            throw ex;
                    }
                    catch (Exception ex)
                    {
                        // Non-custom exceptions, for example a missing Applicable attribute, are
                        // handed to HandleE and the method then returns without further work.
                        CCustomExceptionHandler.HandleE(ex);
                        return;
                    }
                    #endregion
                }
                else
                {
                    XmlNode fldNode = null;
                    #region cEdit
                    // updNodes is searched first so that a field already staged in this batch is
                    // compared against its pending copy rather than the source document; this also
                    // keeps one copy per field in updNodes.
                    GetNodeInUpdNodes(fieldID, listID, listLetID, ref updNodes, out fldNode);
                    if (fldNode != null)
                    {
                        // The staged copy is held to the same applicability rule as the source
                        // node. Note that in this branch a differing value overwrites the staged
                        // copy without setting CCPTags.AutoCorrect.
                        if (overrideNA == true || !fldNode.Attributes["Applicable"].Value.Equals("NA") || ignoredAttrFields.Contains(fieldID))
                        {
                            string fldVal = fldNode.InnerText;
                            if (!fldVal.Equals(updatedVal))
                            {
                                if (checkOnly == true)
                                {
                                    CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                    1086,
                    GetType().ToString(),
                    "HndlFldValueDpd",
                    Environment.StackTrace.ToString());
                                    throw mCustomeException;
                                }
                                else
                                {
                                    fldNode.InnerText = updatedVal;
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        string fldVal = String.Empty;
                        try
                        {
                            // The field is not staged yet, so it is looked up in the source
                            // document; parentNode is not consulted in this mode.
                            GetPtr2NodeIfExists(fieldID, listID, listLetID, out fldNode);
                            if (fldNode == null)
                            {
                                if (fldRangeObj.ValidateFldAvail(fieldID))
                                {
                                    CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                    1048,
                    GetType().ToString(),
                    "HndlFldValueDpd",
                    Environment.StackTrace.ToString());
                                    throw mCustomeException;
                                }
                                else
                                    return;
                            }
                            // canProcess applies the same three-way rule as above: overrideNA, a
                            // non-"NA" Applicable value, or membership in ignoredAttrFields.
                            bool canProcess = false;
                            if (overrideNA == true || !fldNode.Attributes["Applicable"].Value.Equals("NA") || ignoredAttrFields.Contains(fieldID))
                                canProcess = true;
                            if (canProcess == true)
                            {
                                fldVal = fldNode.InnerText;

                                if (!fldVal.Equals(updatedVal))
                                {
                                    if (checkOnly == true)
                                    {
                                        CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                        1086,
                        GetType().ToString(),
                        "HndlFldValueDpd",
                        Environment.StackTrace.ToString());
                                        throw mCustomeException;
                                    }
                                    else
                                    {
                                        // ImportNode with deep=true gives a full copy owned by
                                        // updNodes, so the new text is set on the copy and the
                                        // source node keeps its old value. updNodes must already
                                        // have a DocumentElement to append to.
                                        XmlNode tmpNode = updNodes.ImportNode(fldNode, true);
                                        tmpNode.InnerText = updatedVal;
                                        updNodes.DocumentElement.AppendChild(tmpNode);
                                    }
                                }
                                else
                                {
                                    // When the source already matches, chkNodes records the field
                                    // as verified. An existing chkNodes entry whose text differs
                                    // from updatedVal is a conflict and raises 1086 even outside
                                    // check-only mode; otherwise a copy of the unchanged node is
                                    // added once.
                                    if (chkNodes != null)
                                    {
                                        XmlNode onode = null;
                                        GetNodeInUpdNodes(fieldID, listID, listLetID, ref chkNodes, out onode);
                                        if (onode != null)
                                        {
                                            if (!onode.InnerText.Equals(updatedVal))
                                            {
                                                CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                                                1086,
                                                GetType().ToString(),
                                                "HndlFldValueDpd",
                                                Environment.StackTrace.ToString());
                                                throw mCustomeException;
                                            }
                                        }
                                        else
                                        {
                                            XmlNode tmpNode = chkNodes.ImportNode(fldNode, true);
                                            chkNodes.DocumentElement.AppendChild(tmpNode);
                                        }
                                    }
                                }
                            }
                        }
                        catch (CCustomException ex)
                        {
                            // Same 1060 translation as in direct-edit mode; when the field is not
                            // reported by ValidateFldAvail, control falls through to the return
                            // below, so the exception is swallowed.
                            if (CCustomExceptionHandler.GetHRESULTID(ex).Equals(1060))
                            {
                                if (fldRangeObj.ValidateFldAvail(fieldID))
                                {
                                    CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                    1048,
                    GetType().ToString(),
                    "HndlFldValueDpd",
                    Environment.StackTrace.ToString());
                                    throw mCustomeException;
                                }
                            }
                            else
                                throw ex;
                        }
                        catch (Exception ex)
                        {
                            // Non-custom exceptions from the source lookup or node handling are
                            // passed to HandleE and the method returns normally afterwards.
                            CCustomExceptionHandler.HandleE(ex);
                        }
                    }
                    return;
                    #endregion
                }
            }
            catch (CCustomException ce)
            {
                // Custom exceptions from either mode are passed on to the caller here.
                throw ce;
            }
            catch (Exception ex)
            {
                // Exceptions that escaped the inner blocks, such as a missing Applicable attribute
                // on a staged copy, end here.
                CCustomExceptionHandler.HandleE(ex);
            }
        }


        /// <summary>
        /// Handles field attribute Discrepancy
        /// </summary>
        /// <param name="fieldID">field ID to handle</param>
        /// <param name="updatedApplVal">updated attribute value</param>
        /// <param name="listID">List ID</param>
        /// <param name="listLetID">List Letter</param>
        /// <param name="checkOnly">flag for check only</param>
        /// <param name="updNodes">XmlDoc containing auto correct nodes/output of check only mode</param>
        public void HndlFldAttrDpd(string fieldID, string updatedApplVal, int listID, int listLetID, bool checkOnly, ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            // Overload without a parent node: the field is always located through
            // GetPtr2NodeIfExists or the staged documents.
            if (updNodes == null)
            {
                // In direct-edit mode a request to set "Enabled" is ignored before any lookup.
                // Example: Applicable="Disabled" with updatedApplVal="Enabled" stays "Disabled"
                // and no exception is raised, even with checkOnly set. The staged mode below has
                // no such early return.
                if (updatedApplVal.Equals("Enabled"))
                    return;

                String applVal = String.Empty;
                try
                {
                    XmlNode fldNode = null;
                    GetPtr2NodeIfExists(fieldID, listID, listLetID, out fldNode);
                    if (fldNode == null)
                    {
                        // These four field IDs are exempt from the missing-node error: when absent
                        // they are skipped without consulting ValidateFldAvail.
                        if (fieldID == "TRK_SYS_SITE_ALS_DLH_TYPE" || fieldID == "TRK_SYS_CC_DLH_TYPE" || fieldID == "TRK_PER_AG_TG_FS_DLH_TYPE" || fieldID == "TRK_PER_PREF_SITE_DLH_TYPE")
                            return;
                        if (fldRangeObj.ValidateFldAvail(fieldID))
                        {
                            CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                1048,
                GetType().ToString(),
                "HndlFldAttrDpd",
                Environment.StackTrace.ToString());
                            throw mCustomeException;
                        }
                        else
                            return;
                    }
                    // Applicable is read through InnerText; for an attribute this is its value, so
                    // the comparison below works the same way as the Value comparisons elsewhere.
                    applVal = fldNode.Attributes["Applicable"].InnerText;
                    // A field marked "NA" is never changed by this handler, whatever
                    // updatedApplVal is. Example: Applicable="Enabled" with
                    // updatedApplVal="Disabled" becomes "Disabled" when checkOnly is false, and
                    // raises 1087 when checkOnly is true.
                    if (!applVal.Equals("NA") && !applVal.Equals(updatedApplVal))
                    {
                        if (checkOnly == false)
                        {
                            fldNode.Attributes["Applicable"].Value = updatedApplVal;
                        }
                        else
                        {
                            CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                                            1087,
                                            GetType().ToString(),
                                            "HndlFldAttrDpd",
                                            Environment.StackTrace.ToString());
                            throw mCustomeException;
                        }
                    }
                }
                catch (CCustomException ex)
                {
                    // Custom exceptions with id 1060 become 1048 for fields reported by
                    // ValidateFldAvail and are otherwise swallowed; other custom exceptions,
                    // including the 1048 and 1087 thrown above, are rethrown.
                    if (CCustomExceptionHandler.GetHRESULTID(ex).Equals(1060))
                    {
                        if (fldRangeObj.ValidateFldAvail(fieldID))
                        {
                            CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
            1048,
            GetType().ToString(),
            "HndlFldAttrDpd",
            Environment.StackTrace.ToString());
                            throw mCustomeException;
                        }
                    }
                    else
                        throw ex;
                }
                catch (Exception ex)
                {
                    // This method has no outer try, so the direct-edit catch blocks are the only
                    // handling for this mode.
                    CCustomExceptionHandler.HandleE(ex);
                }
            }
            else
            {
                XmlNode ptr = null;
                // In staged mode a copy already in updNodes takes precedence over the source
                // document, so repeated calls for the same field update that one copy.
                GetNodeInUpdNodes(fieldID, listID, listLetID, ref updNodes, out ptr);
                // This branch is outside any try block, so exceptions raised here, including 1087
                // and a missing Applicable attribute, go straight to the caller.
                if (ptr != null)
                {
                    string applVal = ptr.Attributes["Applicable"].InnerText;
                    if (!applVal.Equals("NA") && !applVal.Equals(updatedApplVal))
                    {
                        if (checkOnly == true)
                        {
                            CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                                            1087,
                                            GetType().ToString(),
                                            "HndlFldAttrDpd",
                                            Environment.StackTrace.ToString());
                            throw mCustomeException;
                        }
                        else
                        {
                            // Before the staged copy's attribute is changed, any matching chkNodes
                            // entry is removed, because the field no longer counts as
                            // verified-unchanged once a correction is staged for it. RemoveChild
                            // expects that entry to be a direct child of chkNodes'
                            // DocumentElement, which is where this code appends entries.
                            if (chkNodes != null)
                            {
                                XmlNode cmpNode = null;
                                GetNodeInUpdNodes(fieldID, listID, listLetID, ref chkNodes, out cmpNode);
                                if (cmpNode != null)
                                    chkNodes.DocumentElement.RemoveChild(cmpNode);
                            }
                            ptr.Attributes["Applicable"].Value = updatedApplVal;
                            return;
                        }
                    }
                }
                else
                {
                    try
                    {
                        XmlNode fldNode = null;
                        // When nothing is staged yet, the source node is looked up; the same four
                        // field IDs are exempt from the missing-node error.
                        GetPtr2NodeIfExists(fieldID, listID, listLetID, out fldNode);
                        if (fldNode == null)
                        {
                            if (fieldID == "TRK_SYS_SITE_ALS_DLH_TYPE" || fieldID == "TRK_SYS_CC_DLH_TYPE" || fieldID == "TRK_PER_AG_TG_FS_DLH_TYPE" || fieldID == "TRK_PER_PREF_SITE_DLH_TYPE")
                                return;
                            if (fldRangeObj.ValidateFldAvail(fieldID))
                            {
                                CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                1048,
                GetType().ToString(),
                "HndlFldAttrDpd",
                Environment.StackTrace.ToString());
                                throw mCustomeException;
                            }
                            else
                                return;
                        }
                        string applVal = fldNode.Attributes["Applicable"].InnerText;
                        // "NA" fields are left out of both updNodes and chkNodes.
                        if (!applVal.Equals("NA"))
                        {
                            if (!applVal.Equals(updatedApplVal))
                            {
                                if (checkOnly == true)
                                {
                                    // Unlike the other check-only paths of this method, a mismatch
                                    // found against the source node in staged mode is reported as
                                    // 1086 rather than 1087.
                                    CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                    1086,
                    GetType().ToString(),
                    "HndlFldAttrDpd",
                    Environment.StackTrace.ToString());
                                    throw mCustomeException;
                                }
                                else
                                {
                                    // The deep copy receives the new Applicable value while the
                                    // source node keeps its own; the copy is appended to updNodes
                                    // after any stale chkNodes entry for the field has been
                                    // removed.
                                    XmlNode newPtr = updNodes.ImportNode(fldNode, true);
                                    newPtr.Attributes["Applicable"].Value = updatedApplVal;
                                    if (chkNodes != null)
                                    {
                                        XmlNode cmpNode = null;
                                        GetNodeInUpdNodes(fieldID, listID, listLetID, ref chkNodes, out cmpNode);
                                        if (cmpNode != null)
                                            chkNodes.DocumentElement.RemoveChild(cmpNode);
                                    }
                                    updNodes.DocumentElement.AppendChild(newPtr);
                                }
                            }
                            else
                            {
                                // A matching source value is recorded in chkNodes once; an
                                // existing entry is left as it is.
                                if (chkNodes != null)
                                {
                                    XmlNode cmpNode = null;
                                    GetNodeInUpdNodes(fieldID, listID, listLetID, ref chkNodes, out cmpNode);
                                    if (cmpNode == null)
                                    {
                                        XmlNode newPtr = chkNodes.ImportNode(fldNode, true);
                                        chkNodes.DocumentElement.AppendChild(newPtr);
                                    }
                                }
                            }
                        }
                    }
                    catch (CCustomException ex)
                    {
                        // Same 1060 handling as in direct-edit mode; when ValidateFldAvail does
                        // not report the field, the exception is swallowed and the method ends.
                        if (CCustomExceptionHandler.GetHRESULTID(ex).Equals(1060))
                        {
                            if (fldRangeObj.ValidateFldAvail(fieldID))
                            {
                                CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                1048,
                GetType().ToString(),
                "HndlFldAttrDpd",
                Environment.StackTrace.ToString());
                                throw mCustomeException;
                            }
                        }
                        else
                            throw ex;
                    }
                    catch (Exception ex)
                    {
                        // Non-custom exceptions from this part are passed to HandleE and the
                        // method returns normally.
                        CCustomExceptionHandler.HandleE(ex);
                    }

                }
            }
        }

        /// <summary>
        /// Handles field attribute Discrepancy
        /// </summary>
        /// <param name="parentNode">XMLNode of parent node object</param> 
        /// <param name="fieldID">field ID to handle</param>
        /// <param name="updatedApplVal">updated attribute value</param>
        /// <param name="listID">List ID</param>
        /// <param name="listLetID">List Letter</param>
        /// <param name="checkOnly">flag for check only</param>
        /// <param name="updNodes">XmlDoc containing auto correct nodes/output of check only mode</param>
        public void HndlFldAttrDpd(XmlNode parentNode, string fieldID, string updatedApplVal, int listID, int listLetID, bool checkOnly, ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            // Overload with a parent node. It works like the one above, except that direct-edit
            // mode first searches under parentNode and that neither mode exempts any field IDs
            // from the missing-node error.
            if (updNodes == null)
            {
                // As in the other overload, direct-edit mode ignores requests to set "Enabled"
                // before doing any lookup or check.
                if (updatedApplVal.Equals("Enabled"))
                    return;

                String applVal = String.Empty;
                try
                {
                    XmlNode fldNode = null;
                    // A null parentNode, or an XPath from CXMLProcess.GetXpath that matches
                    // nothing, falls back to the lookup through GetPtr2NodeIfExists.
                    if (parentNode != null)
                    {
                        string xpath = CXMLProcess.GetXpath(fieldID, listID, listLetID);
                        fldNode = parentNode.SelectSingleNode(xpath);
                    }
                    if (fldNode == null)
                    {
                        GetPtr2NodeIfExists(fieldID, listID, listLetID, out fldNode);
                        if (fldNode == null)
                        {
                            if (fldRangeObj.ValidateFldAvail(fieldID))
                            {
                                CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                1048,
                GetType().ToString(),
                "HndlFldAttrDpd",
                Environment.StackTrace.ToString());
                                throw mCustomeException;
                            }
                            else
                                return;
                        }
                    }
                    applVal = fldNode.Attributes["Applicable"].InnerText;
                    // The rule is the same as in the other overload: "NA" is never overwritten,
                    // and a differing value is written, or reported as 1087 in check-only mode.
                    if (!applVal.Equals("NA") && !applVal.Equals(updatedApplVal))
                    {
                        if (checkOnly == false)
                        {
                            fldNode.Attributes["Applicable"].Value = updatedApplVal;
                        }
                        else
                        {
                            CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                                            1087,
                                            GetType().ToString(),
                                            "HndlFldAttrDpd",
                                            Environment.StackTrace.ToString());
                            throw mCustomeException;
                        }

                    }
                }
                catch (CCustomException ex)
                {
                    // A 1060 custom exception is translated to 1048 only for fields reported by
                    // ValidateFldAvail; other custom exceptions are rethrown and plain exceptions
                    // go to HandleE.
                    if (CCustomExceptionHandler.GetHRESULTID(ex).Equals(1060))
                    {
                        if (fldRangeObj.ValidateFldAvail(fieldID))
                        {
                            CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
            1048,
            GetType().ToString(),
            "HndlFldAttrDpd",
            Environment.StackTrace.ToString());
                            throw mCustomeException;
                        }
                    }
                    else
                        throw ex;
                }
                catch (Exception ex)
                {
                    CCustomExceptionHandler.HandleE(ex);
                }
            }
            else
            {
                XmlNode ptr = null;
                GetNodeInUpdNodes(fieldID, listID, listLetID, ref updNodes, out ptr);
                // As in the other overload, the staged-copy branch has no try block, so its
                // exceptions go straight to the caller.
                if (ptr != null)
                {
                    string applVal = ptr.Attributes["Applicable"].InnerText;
                    if (!applVal.Equals("NA") && !applVal.Equals(updatedApplVal))
                    {
                        if (checkOnly == true)
                        {
                            CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                                            1087,
                                            GetType().ToString(),
                                            "HndlFldAttrDpd",
                                            Environment.StackTrace.ToString());
                            throw mCustomeException;
                        }
                        else if (chkNodes != null)
                        {
                            // A correction staged in updNodes invalidates any verified entry for
                            // the same field, so that entry is removed from chkNodes before the
                            // staged attribute is rewritten.
                            XmlNode cmpNode = null;
                            GetNodeInUpdNodes(fieldID, listID, listLetID, ref chkNodes, out cmpNode);
                            if (cmpNode != null)
                                chkNodes.DocumentElement.RemoveChild(cmpNode);
                        }
                        ptr.Attributes["Applicable"].Value = updatedApplVal;
                        return;
                    }
                }
                else
                {
                    try
                    {
                        XmlNode fldNode = null;
                        // Staged mode ignores parentNode and reads the field from the source
                        // document through GetPtr2NodeIfExists only.
                        GetPtr2NodeIfExists(fieldID, listID, listLetID, out fldNode);
                        if (fldNode == null)
                        {
                            if (fldRangeObj.ValidateFldAvail(fieldID))
                            {
                                CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                1048,
                GetType().ToString(),
                "HndlFldAttrDpd",
                Environment.StackTrace.ToString());
                                throw mCustomeException;
                            }
                            else
                                return;
                        }
                        string applVal = fldNode.Attributes["Applicable"].InnerText;
                        if (!applVal.Equals("NA"))
                        {
                            if (!applVal.Equals(updatedApplVal))
                            {
                                if (checkOnly == true)
                                {
                                    // Check-only mismatches found against the source node are
                                    // reported as 1086 here, matching the other overload's staged
                                    // path.
                                    CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                    1086,
                    GetType().ToString(),
                    "HndlFldAttrDpd",
                    Environment.StackTrace.ToString());
                                    throw mCustomeException;
                                }
                                else
                                {
                                    // The corrected copy goes to updNodes and any chkNodes entry
                                    // for the field is dropped, so a field does not appear in both
                                    // documents after this call.
                                    XmlNode newPtr = updNodes.ImportNode(fldNode, true);
                                    newPtr.Attributes["Applicable"].Value = updatedApplVal;
                                    if (chkNodes != null)
                                    {
                                        XmlNode cmpNode = null;
                                        GetNodeInUpdNodes(fieldID, listID, listLetID, ref chkNodes, out cmpNode);
                                        if (cmpNode != null)
                                            chkNodes.DocumentElement.RemoveChild(cmpNode);
                                    }
                                    updNodes.DocumentElement.AppendChild(newPtr);
                                }
                            }
                            else
                            {
                                // An unchanged, applicable field is added to chkNodes only if no
                                // entry exists yet; a second call for the same field does not
                                // duplicate it.
                                if (chkNodes != null)
                                {
                                    XmlNode cmpNode = null;
                                    GetNodeInUpdNodes(fieldID, listID, listLetID, ref chkNodes, out cmpNode);
                                    if (cmpNode == null)
                                    {
                                        XmlNode newPtr = chkNodes.ImportNode(fldNode, true);
                                        chkNodes.DocumentElement.AppendChild(newPtr);
                                    }
                                }
                            }
                        }
                    }
                    catch (CCustomException ex)
                    {
                        // Same translation as elsewhere: 1060 becomes 1048 for fields reported by
                        // ValidateFldAvail and is swallowed otherwise.
                        if (CCustomExceptionHandler.GetHRESULTID(ex).Equals(1060))
                        {
                            if (fldRangeObj.ValidateFldAvail(fieldID))
                            {
                                CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                1048,
                GetType().ToString(),
                "HndlFldAttrDpd",
                Environment.StackTrace.ToString());
                                throw mCustomeException;
                            }
                        }
                        else
                            throw ex;
                    }
                    catch (Exception ex)
                    {
                        CCustomExceptionHandler.HandleE(ex);
                    }

                }
            }
        }

        /// <summary>
        /// Handles combo item value Discrepancy
        /// </summary>
        /// <param name="fieldID">field ID to handle</param>
        /// <param name="updISHID">updated item ID</param>
        /// <param name="updISHType">updated item type</param>
        /// <param name="listID">List ID</param>
        /// <param name="listLetID">List Letter</param>
        /// <param name="checkOnly">flag for check only</param>
        /// <param name="updNodes">XmlDoc containing auto correct nodes/output of check only mode</param>
        /// <param name="chkNodes">XmlDoc of check nodes</param>
        private void HndlComboItemValDpd(string fieldID, string updISHID, string updISHType, int listID, int listLetID, bool checkOnly, ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            // Compares a combo field on two parts, its inner text against updISHID and its TypeID
            // attribute against updISHType, using the same two modes, the same 1048/1060 rules and
            // the same exception routing as HndlFldValueDpd.
            try
            {
                if (updNodes == null)
                {
                    #region cEdit
                    try
                    {
                        XmlNode fldNode = null;
                        // Combo fields are looked up only through GetPtr2NodeIfExists; this method
                        // takes no parent node.
                        GetPtr2NodeIfExists(fieldID, listID, listLetID, out fldNode);
                        if (fldNode == null)
                        {
                            if (fldRangeObj.ValidateFldAvail(fieldID))
                            {
                                CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                    1048,
                    GetType().ToString(),
                    "HndlComboItemValDpd",
                    Environment.StackTrace.ToString());
                                throw mCustomeException;
                            }
                            else
                                return;
                        }
                        // CP_RXSIGSYSIT and CP_TXSIGSYSIT are compared even when marked "NA";
                        // every other field marked "NA" is skipped.
                        if (!fldNode.Attributes["Applicable"].Value.Equals("NA") || fieldID.Equals("CP_RXSIGSYSIT") || fieldID.Equals("CP_TXSIGSYSIT"))
                        {
                            // The item ID and the TypeID are checked one after the other. In
                            // check-only mode a differing ID raises 1086 before TypeID is
                            // examined. Otherwise both can be corrected. Example: text "3", TypeID
                            // "A" against updISHID "3", updISHType "B" corrects only TypeID.
                            if (!fldNode.InnerText.Equals(updISHID))
                            {
                                if (checkOnly == true)
                                {
                                    CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                    1086,
                    GetType().ToString(),
                    "HndlComboItemValDpd",
                    Environment.StackTrace.ToString());
                                    throw mCustomeException;
                                }
                                else
                                {
                                    CCPTags.AutoCorrect = true;
                                    // The item ID is written through SetFieldValue with the same
                                    // field, list and letter IDs, while TypeID below is written on
                                    // fldNode directly; both corrections set CCPTags.AutoCorrect.
                                    SetFieldValue(fieldID, listID, listLetID, updISHID);
                                }
                            }
                            if (!fldNode.Attributes["TypeID"].Value.Equals(updISHType))
                            {
                                if (checkOnly == true)
                                {
                                    CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                    1086,
                    GetType().ToString(),
                    "HndlComboItemValDpd",
                    Environment.StackTrace.ToString());
                                    throw mCustomeException;
                                }
                                else
                                {
                                    CCPTags.AutoCorrect = true;
                                    fldNode.Attributes["TypeID"].Value = updISHType;
                                }
                            }
                        }
                        // Direct-edit mode ends here whether or not a correction was made.
                        return;
                    }
                    catch (CCustomException ex)
                    {
                        // A 1060 custom exception is handled as a missing node, as in
                        // HndlFldValueDpd; other custom exceptions, including 1086 and 1048 thrown
                        // above, are rethrown.
                        if (CCustomExceptionHandler.GetHRESULTID(ex).Equals(1060))
                        {
                            if (fldRangeObj.ValidateFldAvail(fieldID))
                            {
                                CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                    1048,
                    GetType().ToString(),
                    "HndlComboItemValDpd",
                    Environment.StackTrace.ToString());
                                throw mCustomeException;
                            }
                            else
                                return;
                        }
                        else
                            throw ex;
                    }
                    catch (Exception ex)
                    {
                        // Non-custom exceptions, such as a node lacking the Applicable or TypeID
                        // attribute, go to HandleE and the method returns.
                        CCustomExceptionHandler.HandleE(ex);
                        return;
                    }
                    #endregion
                }
                else
                {
                    XmlNode fldNode = null;
                    #region cEdit
                    // A combo copy already staged in updNodes is checked and corrected in place,
                    // so each field has one pending copy.
                    GetNodeInUpdNodes(fieldID, listID, listLetID, ref updNodes, out fldNode);
                    if (fldNode != null)
                    {
                        // The staged copy follows the same rule: "NA" skips the field unless it is
                        // one of the two exempt IDs.
                        if (fldNode.Attributes["Applicable"].Value.Equals("NA") && !fieldID.Equals("CP_RXSIGSYSIT") && !fieldID.Equals("CP_TXSIGSYSIT"))
                            return;

                        // The field is left alone only when both parts already match. Any single
                        // difference is treated as one discrepancy: 1086 in check-only mode,
                        // otherwise both text and TypeID are overwritten on the staged copy.
                        if (fldNode.InnerText.Equals(updISHID) && fldNode.Attributes["TypeID"].Value.Equals(updISHType))
                            return;
                        else
                        {
                            if (checkOnly == true)
                            {
                                CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                                1086,
                                GetType().ToString(),
                                "HndlComboItemValDpd",
                                Environment.StackTrace.ToString());
                                throw mCustomeException;
                            }
                            else
                            {
                                fldNode.InnerText = updISHID;
                                fldNode.Attributes["TypeID"].Value = updISHType;
                                return;
                            }
                        }
                    }
                    else
                    {
                        String fldVal = String.Empty;
                        try
                        {
                            // When nothing is staged yet, the field comes from the source
                            // document, and a missing node follows the ValidateFldAvail rule.
                            GetPtr2NodeIfExists(fieldID, listID, listLetID, out fldNode);
                            if (fldNode == null)
                            {
                                if (fldRangeObj.ValidateFldAvail(fieldID))
                                {
                                    CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                    1048,
                    GetType().ToString(),
                    "HndlComboItemValDpd",
                    Environment.StackTrace.ToString());
                                    throw mCustomeException;
                                }
                                else
                                    return;
                            }
                            bool canProcess = false;
                            if (!fldNode.Attributes["Applicable"].Value.Equals("NA") || fieldID.Equals("CP_RXSIGSYSIT") || fieldID.Equals("CP_TXSIGSYSIT"))
                                canProcess = true;
                            if (canProcess == true)
                            {
                                // Either part differing is enough: the deep copy imported into
                                // updNodes gets both the new TypeID and the new text, and the
                                // source node is left unchanged.
                                if (!fldNode.InnerText.Equals(updISHID) || !fldNode.Attributes["TypeID"].Value.Equals(updISHType))
                                {
                                    if (checkOnly == true)
                                    {
                                        CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                        1086,
                        GetType().ToString(),
                        "HndlComboItemValDpd",
                        Environment.StackTrace.ToString());
                                        throw mCustomeException;
                                    }
                                    else
                                    {
                                        XmlNode tmpNode = updNodes.ImportNode(fldNode, true);
                                        tmpNode.Attributes["TypeID"].Value = updISHType;
                                        tmpNode.InnerText = updISHID;
                                        updNodes.DocumentElement.AppendChild(tmpNode);
                                    }
                                }
                                else
                                {
                                    // When both parts match the source, chkNodes records the
                                    // field. An existing entry that differs in TypeID or text from
                                    // the requested pair raises 1086 even outside check-only mode;
                                    // otherwise a copy is added once.
                                    if (chkNodes != null)
                                    {
                                        XmlNode onode = null;
                                        GetNodeInUpdNodes(fieldID, listID, listLetID, ref chkNodes, out onode);
                                        if (onode != null)
                                        {
                                            if (!onode.Attributes["TypeID"].Value.Equals(updISHType) || !onode.InnerText.Equals(updISHID))
                                            {
                                                CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                                                1086,
                                                GetType().ToString(),
                                                "HndlComboItemValDpd",
                                                Environment.StackTrace.ToString());
                                                throw mCustomeException;
                                            }
                                        }
                                        else
                                        {
                                            XmlNode tmpNode = chkNodes.ImportNode(fldNode, true);
                                            chkNodes.DocumentElement.AppendChild(tmpNode);
                                        }
                                    }
                                }
                            }
                        }
                        catch (CCustomException ex)
                        {
                            // 1060 becomes 1048 for fields reported by ValidateFldAvail and is
                            // swallowed otherwise, after which control reaches the return below.
                            if (CCustomExceptionHandler.GetHRESULTID(ex).Equals(1060))
                            {
                                if (fldRangeObj.ValidateFldAvail(fieldID))
                                {
                                    CCustomException mCustomeException = CCustomExceptionHandler.CreateException(
                    1048,
                    GetType().ToString(),
                    "HndlComboItemValDpd",
                    Environment.StackTrace.ToString());
                                    throw mCustomeException;
                                }
                            }
                            else
                                throw ex;
                        }
                        catch (Exception ex)
                        {
                            // Non-custom exceptions from the staged-mode lookup go to HandleE and
                            // the method returns normally.
                            CCustomExceptionHandler.HandleE(ex);
                        }
                    }
                    return;
                    #endregion
                }
            }
            catch (CCustomException ce)
            {
                // Custom exceptions from both modes are passed on to the caller unchanged in id.
                throw ce;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }
    }
}
