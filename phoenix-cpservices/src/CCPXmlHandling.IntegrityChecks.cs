/*
 * Checks the integrity of pasted configuration XML and works out which settings must change when
 * pasted items replace or delete existing ones. Add2DelArrayList sorts pending deletions into one
 * SortedList per type ID. ChkFldAttributeDpd3 takes one such group and disables dependent fields
 * in the update document when nothing valid is left to point at. ChkIntegrity2 and ChkIntegrity3
 * walk either the pasted update document or the cached GUI data, check ranges and combined fields,
 * then run the value, attribute and value/attribute dependency checks on each leaf field. Both
 * clear the shared dpdncyLog when they start and again before they return normally. In the
 * multi-instance path, the range pass must finish before the dependency pass, and type nodes are
 * queried again between the two passes.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

using xml_handler;
using custom_exception;

namespace phoenix_cpservices
{
    public partial class CCPXmlHandling
    {
        #region Helper Methods

        /// <summary>
        /// Each element of delListArray is a SortedList that maps an int key to a
        /// DeleteItemDataNewID, and all entries in one list share a type ID. The key is listLetID,
        /// or listID when listLetID is -1. If the key is already taken, it is raised until a free
        /// one is found. Example: listID 4, listLetID -1, with keys 4 and 5 already used in that
        /// type's list, gives key 6. A type with no list yet gets a new list appended.
        /// </summary>
        private void Add2DelArrayList(ArrayList delListArray, string typeID, int listID, int listLetID, int newListID, int newListLetID)
        {
            DeleteItemDataNewID obj = new DeleteItemDataNewID(typeID, listID, listLetID, newListID, newListLetID);
            bool arrayListExists = false;
            int tempIndex;

            if (listLetID == -1)
            {
                tempIndex = listID;
            }
            else
            {
                tempIndex = listLetID;
            }

            for (int counter = 0; counter < delListArray.Count; counter++)
            {
                // A group's type is read from its first entry, so an empty SortedList cannot be
                // matched to a type and is reported as error 1042 instead of being skipped.
                if (((SortedList)delListArray[counter]).Count == 0)
                {
                    CCustomException objError = CCustomExceptionHandler.CreateException(1042u,
                        GetType().ToString(), "Add2DelArrayList", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw objError;
                }

                // Only the entry at index 0 is compared, which relies on every entry in a group
                // having been added under the same type ID.
                if (((DeleteItemDataNewID)((SortedList)delListArray[counter]).GetByIndex(0)).sTypeID.Equals(typeID) == true)
                {
                    arrayListExists = true;
                    SortedList sortedDelList = (SortedList)delListArray[counter];
                    // The SortedList indexer returns null for a key that is absent, and Add throws
                    // on a duplicate key, so this probe finds the first free key at or above the
                    // starting index.
                    while (sortedDelList[tempIndex] != null)
                    {
                        tempIndex++;
                    }

                    sortedDelList.Add(tempIndex, obj);

                    // Only the first group whose type matches receives the entry.
                    break;
                }
            }


            // No existing group has this type ID, so a new group starts with this entry under the
            // computed key.
            if (arrayListExists != true)
            {
                SortedList list = new SortedList();
                list.Add(tempIndex, obj);
                delListArray.Add(list);
            }
        }


        /// <summary>
        /// Function verifies whether given dependancies are applicable to paste
        /// </summary>
        /// <param name="delItemsSingleType">List of object of groups of type to be deleted after paste</param>
        /// <param name="updNodes">Pasted node</param>
        public void ChkFldAttributeDpd3(SortedList delItemsSingleType, ref XmlDocument updNodes)
        {
            // A group needs at least one entry because its type ID is read from the first one; an
            // empty group raises error 1053.
            if (delItemsSingleType.Count <= 0)
            {
                CCustomException objError = CCustomExceptionHandler.CreateException(1053u,
                    GetType().ToString(), "ChkFldAttributeDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                throw objError;
            }

            XmlNode root = updNodes.DocumentElement;
            // Later calls write into updNodes, so a document with no root gets an UPDATES root
            // element first.
            if (root == null)
            {
                XmlNode updatesRoot = updNodes.CreateNode(XmlNodeType.Element, "UPDATES", string.Empty);
                updNodes.AppendChild(updatesRoot);
            }

            // cns is passed by reference to the three HndlFldAttrDpd calls in the
            // SCAN_PER_DLL_TYPE branch and starts out null.
            XmlDocument cns = null;


            string typeID = ((DeleteItemDataNewID)delItemsSingleType.GetByIndex(0)).sTypeID;
            if (string.IsNullOrEmpty(typeID) == true)
            {
                CCustomException objError = CCustomExceptionHandler.CreateException(1063u,
                    GetType().ToString(), "ChkFldAttributeDpd3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                throw objError;
            }

            // CNV_PER_CMP_TYPE and any type ID not listed here make no change to updNodes.
            switch (typeID)
            {
                case "CNV_PER_CMP_TYPE":
                    {
                        break;
                    }
                case "SCAN_PER_DLT_TYPE":
                    {
                        // The scan alert setting is read from the updated data at list 0. Nothing
                        // else is checked unless it is "Enabled", because disabling only matters
                        // when the alert is on.
                        string ScanPerAlert = string.Empty;
                        GetUpdatedFldAppAttr("SC_PSCANALERTEN", 0,
                            -1, ref updNodes, out ScanPerAlert);
                        if (ScanPerAlert.Equals("Enabled") != true)
                        {
                            break;
                        }

                        // A DLH entry whose SP_PR1MEMTYPE is SCAN_PER_DLL_TYPE or SELECTED still
                        // supports the alert, unless this group deletes the DLT list with the same
                        // ID. If one such entry survives, the alert is left as it is.
                        List<XmlNode> scanPerDlhNodes = guiDataCache.RetrieveNodeList(guiData, "SCAN_PER_DLH_TYPE");
                        bool foundValidEntry = false;

                        for (int counter = 0; counter < scanPerDlhNodes.Count; counter++)
                        {
                            string listID = scanPerDlhNodes[counter].Attributes["ListID"].Value;
                            XmlNode ScanPerDLMemType = (scanPerDlhNodes[counter].SelectSingleNode("SP_PR1MEMTYPE"));
                            if ((ScanPerDLMemType.InnerText.Equals("SCAN_PER_DLL_TYPE")) || (ScanPerDLMemType.InnerText.Equals("SELECTED")))
                            {
                                bool scanPerDLLTypeExists = true;

                                // The group is looked up by key equal to the DLH ListID. An entry
                                // counts as deleting that list only if it is a SCAN_PER_DLT_TYPE
                                // entry with the same list ID and list-let ID -1, which matches
                                // how Add2DelArrayList keys list-level entries. Example: ListID
                                // "3" with a key 3 entry of type SCAN_PER_DLT_TYPE, iListID 3,
                                // iListLetID -1 means this DLH no longer counts.
                                if (delItemsSingleType[Convert.ToInt32(listID, NumberFormatInfo.InvariantInfo)] != null)
                                {
                                    DeleteItemDataNewID delObj = (DeleteItemDataNewID)delItemsSingleType[Convert.ToInt32(listID, NumberFormatInfo.InvariantInfo)];
                                    if (delObj.sTypeID.Equals("SCAN_PER_DLT_TYPE") && (delObj.iListID.ToString(NumberFormatInfo.InvariantInfo).Equals(listID))
                                            && (delObj.iListLetID == -1))
                                    {
                                        scanPerDLLTypeExists = false;
                                    }
                                }

                                if (scanPerDLLTypeExists == true)
                                {
                                    foundValidEntry = true;
                                    break;
                                }
                            }
                        }

                        if (foundValidEntry == true)
                        {
                            break;
                        }

                        // Reached only when no DLH entry survives, so the scan alert is set to
                        // Disabled at list 0. xmlNodeAppDoc starts null for this call.
                        XmlDocument xmlNodeAppDoc = null;
                        HndlFldAttrDpd("SC_PSCANALERTEN", "Disabled", 0,
                            -1, false, ref updNodes, ref xmlNodeAppDoc);
                        break;
                    }

                case "SCAN_PER_DLL_TYPE":
                    {
                        // Entries in a SCAN_PER_DLL_TYPE group are expected to belong to one DLT
                        // list, and that list ID is taken from the first entry.
                        DeleteItemDataNewID delObj = (DeleteItemDataNewID)delItemsSingleType.GetByIndex(0);
                        int tempListID = delObj.iListID;

                        string secPriority;
                        GetUpdatedFldVal("SP_PR1MEMTYPE", tempListID, -1, ref updNodes,
                            out secPriority);
                        // If the primary member type of this list is NONE, the secondary fields do
                        // not depend on the DLL entries and are left unchanged.
                        if (secPriority.Equals("NONE") == true)
                        {
                            break;
                        }

                        XmlNode perDLTSearchNode;
                        GetPtrToSpecificNode("SCAN_PER_DLT_TYPE", tempListID, -1, out perDLTSearchNode);

                        // Every DLL child of the DLT list is checked against the delete group. The
                        // secondary-member fields are disabled only if all of them are being
                        // deleted.
                        XmlNodeList perDLLList = perDLTSearchNode.SelectNodes("SCAN_PER_DLL_TYPE");

                        int invalidCounter = 0;

                        for (int index = 0; index < perDLLList.Count; index++)
                        {
                            bool foundEntry = false;
                            int listID = Convert.ToInt32(perDLLList[index].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                            int listLetID = Convert.ToInt32(perDLLList[index].Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
                            // The lookup key is ListLetID, matching the key Add2DelArrayList uses
                            // when a list-let ID is given. The entry must also match type, list ID
                            // and list-let ID.
                            if (delItemsSingleType[listLetID] != null)
                            {
                                DeleteItemDataNewID delObj1 = (DeleteItemDataNewID)delItemsSingleType[listLetID];
                                if (delObj1.sTypeID.Equals("SCAN_PER_DLL_TYPE") && delObj1.iListID == listID && delObj1.iListLetID == listLetID)
                                {
                                    foundEntry = true;
                                }
                            }
                            if (foundEntry != true)
                            {
                                invalidCounter++;
                            }
                        }

                        // Example: DLT list 2 has DLL children 5 and 7. If the group holds both,
                        // invalidCounter stays 0 and the fields are disabled. If 7 is missing, the
                        // counter is 1 and nothing changes. With no DLL children at all, the
                        // counter also stays 0 and the fields are disabled.
                        if (invalidCounter != 0)
                        {
                            break;
                        }

                        // The three SP_PR2 fields of the affected list are disabled together, and
                        // all of them share the same cns document.
                        HndlFldAttrDpd("SP_PR2MEM", "Disabled",
                            tempListID, -1, false, ref updNodes, ref cns);

                        HndlFldAttrDpd("SP_PR2MEMID", "Disabled",
                            tempListID, -1, false, ref updNodes, ref cns);

                        HndlFldAttrDpd("SP_PR2MEMTYPE", "Disabled",
                            tempListID, -1, false, ref updNodes, ref cns);

                        break;
                    }
            }
        }


        /// <summary>
        /// checks whether integrity of all the fields are maintained
        /// </summary>
        /// <param name="valueCheck">passed from UI; check whether value comparison is to be done</param>
        /// <param name="attribCheck">passed from UI; check whether attribute comparison is to be done</param>
        /// <param name="vldteType">Indicates types of checks supported</param>
        private void ChkIntegrity2(bool valueCheck, bool attribCheck, validateType vldteType, ushort checkType, ref XmlDocument updNodes,
            ref XmlDocument chkNodes, ArrayList delItemsArray)
        {
            try
            {
                // dpdncyLog collects dependency entries for this run. It is cleared first so
                // nothing is left over from a previous call.
                dpdncyLog.Clear();
                string fldName;
                bool LogEntriesNeeded = false;

                // in case of paste, log the dependencies
                if (vldteType == validateType.paste)
                {
                    // Dependency entries are logged only for validateType.paste. The flag is
                    // passed to ChkFldValAttrDpd and ChkValueInRange.
                    LogEntriesNeeded = true;
                }

                // A non-null updNodes means the pasted data is in its own update document and its
                // nodes are walked. Otherwise the cached guiData is checked type by type.
                if (updNodes != null)//for callMgr - paste country profile
                {
                    // This selects every descendant of the update root that has a ListID
                    // attribute, so both fields and their containers are selected.
                    string fldPath = "descendant::node()[@ListID]";
                    XmlNode updatesRoot = updNodes.DocumentElement;
                    XmlNodeList pastedNodes = updatesRoot.SelectNodes(fldPath);
                    int pastedNodesCount = pastedNodes.Count;
                    bool doWhileFlag = true;
                    int counter = 0;
                    // The dependency checks can add nodes to updNodes, so the selection is
                    // repeated until its count stops changing. counter is not reset, so each later
                    // pass starts at the old count and visits only the positions beyond it.
                    // Example: 10 nodes on the first pass and 3 added gives a second pass over
                    // indices 10 to 12.
                    while ((pastedNodesCount > 0) && (doWhileFlag == true))
                    {
                        while (counter < pastedNodesCount)
                        {
                            bool foundValidEntry = false;
                            XmlNode tempNode = pastedNodes[counter];
                            // Only leaf fields are checked: nodes with no children, or whose first
                            // child is text. Container elements are skipped.
                            if (tempNode.ChildNodes.Count == 0)
                            {
                                foundValidEntry = true;
                            }
                            else if ((tempNode.ChildNodes.Count > 0) && (tempNode.ChildNodes[0].NodeType == XmlNodeType.Text))
                            {
                                foundValidEntry = true;
                            }
                            // Fields inside a DELETED element (the name is compared without regard
                            // to case) are not checked.
                            if ((foundValidEntry == true) && ((string.Compare(pastedNodes[counter].ParentNode.Name, "DELETED",
                                StringComparison.OrdinalIgnoreCase)) != 0))
                            {
                                // The checks run in this order for each field: value dependencies,
                                // attribute dependencies, then combined value/attribute
                                // dependencies with the logging flag.
                                ChkFldValueDpd(ref tempNode, valueCheck, vldteType, checkType, ref updNodes, ref chkNodes, delItemsArray);

                                ChkFldAttributeDpd(ref tempNode, attribCheck, checkType, ref updNodes, ref chkNodes);

                                ChkFldValAttrDpd(ref tempNode, valueCheck, attribCheck, LogEntriesNeeded, checkType,
                                    ref updNodes, ref chkNodes);
                            }

                            counter++;
                        }


                        // will the list have new nodes
                        pastedNodes = updatesRoot.SelectNodes(fldPath);
                        int newNodesCount = pastedNodes.Count;
                        if (newNodesCount == pastedNodesCount)
                        {
                            doWhileFlag = false;
                        }
                        else
                        {
                            pastedNodesCount = newNodesCount;
                            // Once the checks have added nodes during a paste, later passes use
                            // pasteChkRange in place of paste. LogEntriesNeeded keeps the value it
                            // was given at the start.
                            if ((vldteType).Equals(validateType.paste) == true)
                            {
                                vldteType = validateType.pasteChkRange;
                            }
                        }
                    }
                }
                else // for callmgr - paste multiple
                {
                    // contains() also matches names in which CMP_TYPE, DLH_TYPE or DLL_TYPE appear
                    // in the middle, such as group or nested names. Those are partly excluded here
                    // and removed fully by the EndsWith test below.
                    string fldPath = "descendant::node()[(contains(name(), '" + CMP_TYPE + "')" +
                        " or " + "contains(name(), '" + DLH_TYPE + "')" +
                        " or " + "contains(name(), '" + DLL_TYPE + "'))" +
                        " and not(" + "contains(name(), '_TYPE_GRP'))" +
                        " and not(" + "contains(name(), '_DLH_TYPE_'))" +
                        " and not(" + "contains(name(), '_DLL_TYPE_'))]";

                    XmlNodeList tempTypesNodes = guiData.DocumentElement.SelectNodes(fldPath);

                    for (int counter = 0; counter < tempTypesNodes.Count; counter++)
                    {
                        XmlNode typeNode = tempTypesNodes[counter];

                        if ((typeNode.Name.EndsWith(CMP_TYPE, StringComparison.OrdinalIgnoreCase) != true) &&
                            (typeNode.Name.EndsWith(DLH_TYPE, StringComparison.OrdinalIgnoreCase) != true) &&
                            (typeNode.Name.EndsWith(DLL_TYPE, StringComparison.OrdinalIgnoreCase) != true))
                        {
                            continue;
                        }

                        int numOfTypes = 0;
                        // numOfTypes counts the same-named instances under the same parent. The
                        // field lists built below already cover every instance, so the outer loop
                        // skips the rest of them afterwards.
                        XmlNodeList typeNodesList = typeNode.ParentNode.SelectNodes(typeNode.Name);
                        numOfTypes = typeNodesList.Count;

                        // Only type nodes whose first child is an element have fields to check.
                        // Empty types and text-only types are passed over.
                        if ((typeNode.ChildNodes.Count == 0) ||
                            ((typeNode.ChildNodes[0].NodeType).Equals(XmlNodeType.Element) != true))
                        {
                            continue;
                        }

                        // The field names come from this first instance. For each name, the field
                        // is collected across every sibling instance, for example
                        // child::X_CMP_TYPE/FIELD, so checks run on the whole set at once.
                        for (int innerCounter = 0; innerCounter < typeNode.ChildNodes.Count; innerCounter++)
                        {
                            fldName = typeNode.ChildNodes[innerCounter].Name;

                            string tempFldPath = "child::" + typeNode.Name + "/" + fldName;
                            XmlNodeList flds = typeNode.ParentNode.SelectNodes(tempFldPath);

                            //call for Combined Pri/Sec done
                            CheckCombinedFieldIntegrity(ref flds);

                            ChkValueInRange(ref flds, valueCheck, LogEntriesNeeded);

                        }
                        // Together with the loop's own increment, this skips the remaining
                        // same-named instances. Example: 4 instances advance counter by 3 extra.
                        // This assumes they come one after another in the selection.
                        counter += numOfTypes - 1;
                    }
                    // Dependencies on guiData are checked once, after every type's fields have
                    // passed the combined-field and range checks.
                    CheckDependencies(valueCheck, attribCheck, vldteType, LogEntriesNeeded, checkType, ref updNodes, ref chkNodes, delItemsArray);
                }

                dpdncyLog.Clear();
            }
            catch (CCustomException ex)
            {
                // Custom exceptions go to the caller. Any other exception is passed to
                // CCustomExceptionHandler.HandleE, and the final clear of dpdncyLog is skipped on
                // both paths.
                throw ex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }


        /// <summary>
        /// Checks that the type of each combined field is valid and that the referenced entry exists
        /// </summary>
        /// <param name="flds">Fields of the same name</param>
        private void CheckCombinedFieldIntegrity(ref XmlNodeList flds)
        {
            // The caller passes one field name across its instances, so an empty list means the
            // selection found nothing and raises error 1075.
            if (flds.Count == 0)
            {
                CCustomException objError = CCustomExceptionHandler.CreateException(1075u,
                    GetType().ToString(), "CheckCombinedFieldIntegrity", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw objError;
            }

            for (int counter = 0; counter < flds.Count; counter++)
            {
                // Only the combined fields listed below are validated. For any other name, the
                // continue moves on to the next node in flds, not just out of the switch.
                string fldName = flds[counter].Name;
                // The range definition for a combined field is looked up under the field name
                // followed by the TYPE constant.
                string rangeName = fldName + TYPE;
                string fldValue;
                string typeID;

                switch (fldName)
                {
                    case "TRKS_TSCCLITEM":
                    case "TRKS_TSSALITEM":
                    case "TRKS_TSMALITEM":
                    case "TRKS_TSSITEALITEM":
                    case "TRKP_TPAGTGFLITEM":
                    case "TRKP_TPPSSLITEM":
                    case "TRKP_TSITEM":
                    case "TRKP_SLITEM":
                    case "TRKS_PHONESYS":
                    case "CP_SCANPERSLISTIT":
                    case "CP_ANSYSITEM":
                        {
                            fldValue = flds[counter].InnerText;
                            // A combined field's TypeID names the kind of entry its value points
                            // to. A missing or empty TypeID raises error 1039.
                            typeID = flds[counter].Attributes["TypeID"].Value;
                            if (string.IsNullOrEmpty(typeID) == true)
                            {
                                CCustomException objError = CCustomExceptionHandler.CreateException(1039u,
                                    GetType().ToString(), "CheckCombinedFieldIntegrity", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                throw objError;
                            }
                            break;
                        }
                    default:
                        {
                            continue;
                        }
                }

                // NONE, SELECTED and LASTACTIVECH do not refer to a stored entry, so the value
                // must be exactly "0". Any other value raises error 1039.
                if ((typeID == "NONE") || (typeID == "SELECTED") || (typeID == "LASTACTIVECH"))
                {
                    if (fldValue != "0")
                    {
                        CCustomException objError = CCustomExceptionHandler.CreateException(1039u,
                            GetType().ToString(), "CheckCombinedFieldIntegrity", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw objError;
                    }
                    continue;
                }

                string fixedRange;
                bool rangeFlag;
                XmlDocument rangeDoc;
                // The referenced type is checked against the range only when the field has a fixed
                // range ("true"). Fields without one, or whose range document has no RANGE
                // element, are accepted without further checks.
                fldRangeObj.GetFixedRange(rangeName, out fixedRange, out rangeFlag, out rangeDoc);
                if (fixedRange.Equals("true") != true)
                {
                    continue;
                }

                XmlNodeList rangeNodes = rangeDoc.DocumentElement.SelectNodes("RANGE");
                if (rangeNodes.Count <= 0)
                {
                    continue;
                }

                XmlNode rangeNode = rangeNodes[0];
                // A combined field's fixed range must be a choice list. Any other range type
                // raises error 1039.
                if (rangeNode.Attributes["type"].Value.Equals("choice") != true)
                {
                    CCustomException objError = CCustomExceptionHandler.CreateException(1039u,
                        GetType().ToString(), "CheckCombinedFieldIntegrity", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw objError;
                }

                // The TypeID must appear as an element somewhere under the choice range, so only
                // the listed kinds are allowed.
                string choicePath = "descendant::" + typeID;
                XmlNode refNode = rangeNode.SelectSingleNode(choicePath);
                if (refNode == null)
                {
                    CCustomException objError = CCustomExceptionHandler.CreateException(1039u,
                        GetType().ToString(), "CheckCombinedFieldIntegrity", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw objError;
                }

                // The value is taken as the list ID of an entry of type TypeID, and that entry
                // must exist. Example: TypeID X with value "12" needs an X entry with list ID 12,
                // or error 1039 is raised. refNode is reused as the out parameter.
                GetPtr2NodeIfExists(typeID, Convert.ToInt32(fldValue), -1, out refNode);
                if (refNode == null)
                {
                    CCustomException objError = CCustomExceptionHandler.CreateException(1039u,
                        GetType().ToString(), "CheckCombinedFieldIntegrity", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw objError;
                }
            }
        }


        /// <summary>
        /// checks ranges and dependencies of all the pasted fields
        /// </summary>
        /// <param name="valueCheck">passed from UI; check whether value comparison is to be done</param>
        /// <param name="attribCheck">passed from UI; check whether attribute comparison is to be done</param>
        /// <param name="pasteBool">Indicates whether the dependencies are to be logged</param>
        /// <param name="multiInstancePaste">Indicates whether the pasted types are to be checked</param>
        private void ChkIntegrity3(bool valueCheck, bool attribCheck, bool pasteBool, ushort checkType, bool multiInstancePaste,
            ref XmlDocument updNodes, ref XmlDocument chkNodes, ArrayList delItemsArray)
        {
            try
            {
                // Like ChkIntegrity2, this starts with an empty dependency log. It needs an update
                // document and raises error 1042 without one.
                dpdncyLog.Clear();
                XmlNode updatesRoot;
                XmlNode cachedNode;
                XmlNode dllNode;
                XmlNamespaceManager nsMgr;

                if (updNodes != null)
                {
                    updatesRoot = updNodes.DocumentElement;
                    // The namespace manager maps the empty prefix to the update document's
                    // namespace URI and is used for both type-node selections.
                    nsMgr = new XmlNamespaceManager(updatesRoot.OwnerDocument.NameTable);
                    nsMgr.AddNamespace(string.Empty, updatesRoot.OwnerDocument.NamespaceURI);
                }
                else
                {
                    CCustomException objError = CCustomExceptionHandler.CreateException(1042u,
                        GetType().ToString(), "ChkIntegrity3", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw objError;
                }

                XmlNode typeNode = null;
                XmlNodeList typeNodes;
                string fldPath = string.Empty;

                // All the work here happens only for a multi-instance paste. Otherwise the method
                // just clears dpdncyLog.
                if (multiInstancePaste == true)
                {
                    // This is the same filter as in ChkIntegrity2 but with fixed suffixes: it
                    // keeps CMP, DLH and DLL type elements and drops group elements and names that
                    // continue past the type suffix.
                    fldPath = "descendant::node()[(contains(name(),'_CMP_TYPE')" +
                        " or contains(name(),'_DLH_TYPE')" +
                        " or contains(name(),'_DLL_TYPE'))" +
                        " and not(contains(name(),'_TYPE_GRP'))" +
                        " and not(contains(name(),'_DLH_TYPE_'))" +
                        " and not(contains(name(),'_DLL_TYPE_'))]";

                    // validate the ranges of the pasted fields
                    typeNodes = updatesRoot.SelectNodes(fldPath, nsMgr);
                    for (int counter = 0; counter < typeNodes.Count; counter++)
                    {
                        typeNode = typeNodes[counter];
                        for (int innerCounter = 0; innerCounter < typeNode.ChildNodes.Count; innerCounter++)
                        {
                            XmlNode fieldNode = typeNode.ChildNodes[innerCounter];
                            // This is the range pass. The listed identifier and alias fields skip
                            // range validation. SUB_TABLES is validated recursively. The slot item
                            // fields are validated only when the paste comes from another archive.
                            // Everything else goes to ValidateRng4Paste.
                            switch (fieldNode.Name)
                            {
                                case "TRKS_HMSYSID":
                                case "TRKS_DTPROITEM":
                                case "TRKS_TSCCLITEM":
                                case "TRKS_TSACILITEM":
                                case "TRKS_TSIIOCALITEM":
                                case "TRKS_TSSALITEM":
                                case "TRKS_TSSATLITEM":
                                case "TRKS_TSMALITEM":
                                case "TRKS_TSMATLITEM":
                                case "TRKS_TSSITEALITEM":
                                case "TRKS_TSSITEATLITEM":
                                case "TRKS_SKMFPROLITEM":
                                case "TRKP_TGLSTEN":
                                case "TRKP_TGLSTENID":
                                case "TRKPAGTGF_TRKPERAGTGFSALIAS":
                                case "SHADOW_HMINDID":
                                    {
                                        break;
                                    }
                                case "SUB_TABLES":
                                    {
                                        ValidatePasteFldRange(ref fieldNode, valueCheck, ref updNodes, delItemsArray);
                                        break;
                                    }
                                case "TRKP_SLITEM":
                                case "TRKP_SLITEMID":
                                    {
                                        if (inSameArchiveForPaste != true)
                                        {
                                            ValidateRng4Paste(ref fieldNode, valueCheck, ref updNodes, ref delItemsArray);
                                        }
                                        break;
                                    }
                                case "TRKP_TPPSSLITEM":
                                case "TRKP_TPPSSLITEMID":
                                case "TRKP_TPAGTGFLITEM":
                                case "TRKP_TPAGTGFLITEMID":
                                    {
                                        // These item fields take their own ListID as their value,
                                        // so the pasted value is replaced instead of being
                                        // range-checked.
                                        fieldNode.InnerText = fieldNode.Attributes["ListID"].Value;
                                        break;
                                    }
                                default:
                                    {
                                        ValidateRng4Paste(ref fieldNode, valueCheck, ref updNodes, ref delItemsArray);
                                        break;
                                    }
                            }
                        }
                    }

                    // check the dependencies of the pasted fields
                    typeNodes = updatesRoot.SelectNodes(fldPath, nsMgr);
                    for (int counter = 0; counter < typeNodes.Count; counter++)
                    {
                        typeNode = typeNodes[counter];
                        // tgPerChecked records whether one of TRKS_ATGTGPER or TRKS_DYNTGPER has
                        // already been checked in this type node. The first of the pair seen is
                        // always checked.
                        bool tgPerChecked = false;
                        for (int innerCounter = 0; innerCounter < typeNode.ChildNodes.Count; innerCounter++)
                        {
                            XmlNode fieldNode = typeNode.ChildNodes[innerCounter];
                            if (fieldNode.Name == "SUB_TABLES")
                            {
                                continue;
                            }

                            switch (fieldNode.Name)
                            {
                                case "TRKEP_EMERCONACKREQ":
                                case "TRKP_TSITEM":
                                case "TRKP_TSITEMID":
                                    {
                                        break;
                                    }
                                case "TRKS_ATGTGPER":
                                case "TRKS_DYNTGPER":
                                    {
                                        bool checkNeeded = true;
                                        // The second field of the pair is skipped when the other
                                        // field, read from updNodes at the same ListID, has TypeID
                                        // TRK_PER_CMP_TYPE and the same trimmed text. Example:
                                        // both hold "4" and the other has that TypeID, so the
                                        // second field gets no dependency checks.
                                        if (tgPerChecked == true)
                                        {
                                            string otherFldName = "TRKS_DYNTGPER";
                                            if (fieldNode.Name == "TRKS_DYNTGPER")
                                            {
                                                otherFldName = "TRKS_ATGTGPER";
                                            }
                                            GetPtrToSpecificNode(ref updNodes, otherFldName,
                                                Convert.ToInt32(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo), -1, false, out cachedNode);
                                            if (cachedNode.Attributes["TypeID"].Value.Equals("TRK_PER_CMP_TYPE") &&
                                                cachedNode.InnerText.Trim().Equals(fieldNode.InnerText.Trim()))
                                            {
                                                checkNeeded = false;
                                            }
                                        }

                                        if (checkNeeded == true)
                                        {
                                            ChkFldValueDpd(ref fieldNode, valueCheck, validateType.paste, checkType, ref updNodes, ref chkNodes, delItemsArray);
                                            ChkFldAttributeDpd(ref fieldNode, attribCheck, checkType, ref updNodes, ref chkNodes);
                                            ChkFldValAttrDpd(ref fieldNode, valueCheck, attribCheck, pasteBool, checkType, ref updNodes, ref chkNodes);
                                        }
                                        tgPerChecked = true;
                                        break;
                                    }
                                // If the list already exists in guiData, an ATG or DYN type copies
                                // Applicable and TypeID from it. A TRK_PER_AG_TG_FS_DLL_TYPE type
                                // copies them only when the pasted document holds a DLL entry
                                // whose ListLetID equals the field's numeric value, and the field
                                // text is then rewritten from that attribute.
                                case "TRKP_TGLSTEN":
                                    {
                                        int listID = Convert.ToInt32(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                        cachedNode = guiDataCache.RetrieveSingleNode(guiData, "TRKP_TGLSTEN", listID, -1);
                                        if (cachedNode != null)
                                        {
                                            string typeID = cachedNode.Attributes["TypeID"].Value;
                                            if (typeID.Equals("ATG") || typeID.Equals("DYN"))
                                            {
                                                fieldNode.Attributes["Applicable"].Value = cachedNode.Attributes["Applicable"].Value;
                                                fieldNode.Attributes["TypeID"].Value = typeID;
                                            }
                                            else if (typeID.Equals("TRK_PER_AG_TG_FS_DLL_TYPE"))
                                            {
                                                dllNode = updNodes.SelectSingleNode("//TRK_PER_AG_TG_FS_DLL_TYPE[@ListLetID=\"" +
                                                    Convert.ToInt32(fieldNode.InnerText, NumberFormatInfo.InvariantInfo) + "\"]");
                                                if (dllNode != null)
                                                {
                                                    fieldNode.Attributes["Applicable"].Value = cachedNode.Attributes["Applicable"].Value;
                                                    fieldNode.Attributes["TypeID"].Value = typeID;
                                                    fieldNode.InnerText = dllNode.Attributes["ListLetID"].Value;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // For a list that exists only in the pasted data, an
                                            // ATG or DYN entry is switched to
                                            // TRK_PER_AG_TG_FS_DLL_TYPE and enabled, but only if a
                                            // matching DLL entry was pasted along with it.
                                            cachedNode = updDataCache.RetrieveSingleNode(updNodes, "TRKP_TGLSTEN", listID, -1);
                                            string typeID = cachedNode.Attributes["TypeID"].Value;
                                            if (typeID.Equals("ATG") || typeID.Equals("DYN"))
                                            {
                                                dllNode = updNodes.SelectSingleNode("//TRK_PER_AG_TG_FS_DLL_TYPE[@ListLetID=\"" +
                                                    Convert.ToInt32(fieldNode.InnerText, NumberFormatInfo.InvariantInfo) + "\"]");
                                                if (dllNode != null)
                                                {
                                                    fieldNode.Attributes["Applicable"].Value = "Enabled";
                                                    fieldNode.Attributes["TypeID"].Value = "TRK_PER_AG_TG_FS_DLL_TYPE";
                                                    fieldNode.InnerText = dllNode.Attributes["ListLetID"].Value;
                                                }
                                            }
                                        }
                                        break;
                                    }
                                // For an existing list, Applicable and the type text are copied
                                // from guiData. For a new list with an ATG or DYN type, the field
                                // is enabled and the type is rewritten to
                                // TRK_PER_AG_TG_FS_DLL_TYPE in the node returned by updDataCache.
                                case "TRKP_TGLSTENTYPE":
                                    {
                                        int listID = Convert.ToInt32(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                        cachedNode = guiDataCache.RetrieveSingleNode(guiData, "TRKP_TGLSTENTYPE", listID, -1);
                                        if (cachedNode != null)
                                        {
                                            fieldNode.Attributes["Applicable"].Value = cachedNode.Attributes["Applicable"].Value;
                                            fieldNode.InnerText = cachedNode.InnerText;
                                        }
                                        else
                                        {
                                            cachedNode = updDataCache.RetrieveSingleNode(updNodes, "TRKP_TGLSTENTYPE", listID, -1);
                                            if (cachedNode.InnerText.Equals("ATG") || cachedNode.InnerText.Equals("DYN"))
                                            {
                                                fieldNode.Attributes["Applicable"].Value = "Enabled";
                                                cachedNode.InnerText = "TRK_PER_AG_TG_FS_DLL_TYPE";
                                            }
                                        }
                                        break;
                                    }
                                // The ID field follows the type of the matching TRKP_TGLSTEN
                                // entry. For an ATG or DYN list that exists in guiData, only
                                // Applicable is copied from that list's own ID field. For DLL
                                // types, the ID is replaced by the ListLetID of the matching
                                // pasted DLL entry.
                                case "TRKP_TGLSTENID":
                                    {
                                        int listID = Convert.ToInt32(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                        cachedNode = guiDataCache.RetrieveSingleNode(guiData, "TRKP_TGLSTEN", listID, -1);
                                        if (cachedNode != null)
                                        {
                                            string typeID = cachedNode.Attributes["TypeID"].Value;
                                            if (typeID.Equals("ATG") || typeID.Equals("DYN"))
                                            {
                                                cachedNode = guiDataCache.RetrieveSingleNode(guiData, "TRKP_TGLSTENID", listID, -1);
                                                if (cachedNode != null)
                                                {
                                                    fieldNode.Attributes["Applicable"].Value = cachedNode.Attributes["Applicable"].Value;
                                                }
                                            }
                                            else if (typeID.Equals("TRK_PER_AG_TG_FS_DLL_TYPE"))
                                            {
                                                dllNode = updNodes.SelectSingleNode("//TRK_PER_AG_TG_FS_DLL_TYPE[@ListLetID=\"" +
                                                    Convert.ToInt32(fieldNode.InnerText, NumberFormatInfo.InvariantInfo) + "\"]");
                                                if (dllNode != null)
                                                {
                                                    fieldNode.Attributes["Applicable"].Value = cachedNode.Attributes["Applicable"].Value;
                                                    fieldNode.InnerText = dllNode.Attributes["ListLetID"].Value;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            cachedNode = updDataCache.RetrieveSingleNode(updNodes, "TRKP_TGLSTEN", listID, -1);
                                            string typeID = cachedNode.Attributes["TypeID"].Value;
                                            if (typeID.Equals("ATG") || typeID.Equals("DYN"))
                                            {
                                                dllNode = updNodes.SelectSingleNode("//TRK_PER_AG_TG_FS_DLL_TYPE[@ListLetID=\"" +
                                                    Convert.ToInt32(fieldNode.InnerText, NumberFormatInfo.InvariantInfo) + "\"]");
                                                if (dllNode != null)
                                                {
                                                    fieldNode.Attributes["Applicable"].Value = "Enabled";
                                                    fieldNode.InnerText = dllNode.Attributes["ListLetID"].Value;
                                                }
                                            }
                                        }
                                        break;
                                    }
                                default:
                                    {
                                        // All other fields get the three dependency checks in this
                                        // order, always as validateType.paste.
                                        ChkFldValueDpd(ref fieldNode, valueCheck, validateType.paste, checkType, ref updNodes, ref chkNodes, delItemsArray);
                                        ChkFldAttributeDpd(ref fieldNode, attribCheck, checkType, ref updNodes, ref chkNodes);
                                        ChkFldValAttrDpd(ref fieldNode, valueCheck, attribCheck, pasteBool, checkType, ref updNodes, ref chkNodes);
                                        break;
                                    }
                            }
                        }
                    }
                }

                dpdncyLog.Clear();
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }


        /// <summary>
        /// Validates the range of the pasted field and of all its descendant fields
        /// </summary>
        public void ValidatePasteFldRange(ref XmlNode fieldNode, bool valCheck, ref XmlDocument pastedDoc, ArrayList delItemsArray)
        {
            // A field with no children, or with exactly one text child, is a leaf and is
            // range-checked. Any other field is a container and is walked recursively. The
            // TRKPAGTGF_TRKPERAGTGFSALIAS leaf is never range-checked.
            if (fieldNode.ChildNodes.Count == 0)
            {
                ValidateRng4Paste(ref fieldNode, valCheck, ref pastedDoc, ref delItemsArray);
            }
            else if (fieldNode.ChildNodes.Count >= 1)
            {
                if ((fieldNode.ChildNodes.Count == 1) && (fieldNode.ChildNodes[0].NodeType.Equals(XmlNodeType.Text)))
                {
                    if (fieldNode.Name != "TRKPAGTGF_TRKPERAGTGFSALIAS")
                    {
                        ValidateRng4Paste(ref fieldNode, valCheck, ref pastedDoc, ref delItemsArray);
                    }
                }
                else
                {
                    for (int i = 0; i < fieldNode.ChildNodes.Count; i++)
                    {
                        XmlNode tempField = fieldNode.ChildNodes[i];
                        // Each child gets its own local so it can be passed by reference. The
                        // recursion goes down to any depth until it reaches leaves.
                        ValidatePasteFldRange(ref tempField, valCheck, ref pastedDoc, delItemsArray);
                    }
                }
            }
        }

        #endregion Helper Methods
    }
}
