/*
 * Builds and applies value ranges for fields pasted into an XML configuration document.
 * AddAliasForAvailableMemberList fills the RANGE element of a range document with entries taken
 * from guiData for each item type. For a NONE type it adds a plain entry; for any other type it
 * adds an ALIAS element holding the type, the list id and the alias text, or an id-only element
 * when isIDFld is set. ValidateRng4Paste takes one pasted field node and looks up its alias in the
 * dynamic range that GetDynamicRange builds. It writes the matching type and CP back into the
 * field and into its companion TYPE and ID sibling nodes, and falls back to defaults when nothing
 * matches. XPathLiteral quotes text for the XPath queries that both methods build, and the small
 * Update helpers write node text and attributes.
 */
namespace phoenix_cpservices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Xml;
    using custom_exception;
    using modelhandler;

    public partial class CCPXmlHandling
    {
        /// <summary>
        /// Appends range entries under the RANGE element of itemRangeXml, with one pass for each
        /// element node in itemTypes. For a type other than NONE it gets the alias field through
        /// GetAliasField and selects every such field under that type anywhere in guiData. It then
        /// skips those whose list id has an entry in the deleted items sorted for that type. The
        /// scan type of list listID decides which type names are renamed or left out.
        /// </summary>
        private void AddAliasForAvailableMemberList(string fldID, int listID, int listLetID, XmlNodeList itemTypes, bool isIDFld, ref XmlDocument itemRangeXml, ref XmlDocument updNodes, ArrayList delItems)
        {
            XmlNode scanTypeNode;
            XmlNode rangeRootNode;
            int i;
            XmlNode currNode;
            string name;
            XmlElement newNode;
            XmlNode tagIDNode;
            string cpValue;
            bool useListLetID;
            XmlNodeList aliasNodes;
            string aliasFld;
            string aliasXPath;
            SortedList sortedDelAlias;
            int j;
            XmlNode tempCurrNode;
            string aliasStr;
            string itemListID;
            string trunkingSystemItem;
            XmlElement childNode;
            try
            {
                // Reads the scan-list type node for listID, whose text (PRIORITYSCAN,
                // CONVENTIONALSCAN or another value) steers the renaming and filtering below. If
                // the node comes back null, the first InnerText access throws
                // NullReferenceException, and the handler at the end turns that into a custom
                // exception.
                this.GetPtrToSpecificNode("SCANLSTELH_SLTY", listID, -1, out scanTypeNode);
                // All entries go under the RANGE child of the document element, so itemRangeXml
                // must already contain it.
                rangeRootNode = itemRangeXml.DocumentElement.SelectSingleNode("RANGE");
                for (i = 0; i < itemTypes.Count; i++)
                {
                    currNode = itemTypes[i];
                    // Only element nodes count; text, comment or whitespace nodes in itemTypes are
                    // skipped.
                    if (currNode.NodeType.Equals(XmlNodeType.Element))
                    {
                        name = currNode.Name;
                        // In a priority scan list, a single item type pasted into SP_CNVPERCOMPID
                        // is treated as TRK_PER_CMP_TYPE whatever its own name, so its aliases
                        // come from the TRK_PER_CMP_TYPE entries.
                        if (scanTypeNode.InnerText.Equals("PRIORITYSCAN") && fldID.Equals("SP_CNVPERCOMPID") && (itemTypes.Count == 1))
                        {
                            name = "TRK_PER_CMP_TYPE";
                        }
                        // NONE has no aliases. A non-ID field gets a NONE element carrying TypeID
                        // and the CP of the item type; an ID field gets an element named ID plus
                        // that CP.
                        if (name.Equals("NONE"))
                        {
                            if (!isIDFld)
                            {
                                newNode = (XmlElement)itemRangeXml.CreateNode(XmlNodeType.Element, name, string.Empty);
                                newNode.SetAttribute("TypeID", name);
                                newNode.SetAttribute("CP", currNode.Attributes["CP"].Value);
                                rangeRootNode.AppendChild(newNode);
                            }
                            else
                            {
                                cpValue = currNode.Attributes["CP"].Value;
                                tagIDNode = itemRangeXml.CreateNode(XmlNodeType.Element, ID + cpValue, string.Empty);
                                ((XmlElement)tagIDNode).SetAttribute("CP", cpValue);
                                rangeRootNode.AppendChild(tagIDNode);
                            }
                        }
                        else if ((!scanTypeNode.InnerText.Equals("CONVENTIONALSCAN") || !name.Equals("TRK_PER_CMP_TYPE")) && (!scanTypeNode.InnerText.Equals("PRIORITYSCAN") || !name.Equals("CNV_PER_CMP_TYPE")))
                        {
                            // Reached only when the type fits the scan list: TRK_PER_CMP_TYPE is
                            // left out of conventional scan lists and CNV_PER_CMP_TYPE out of
                            // priority scan lists. GetAliasField gives the child field that holds
                            // the alias text, and whether entries are keyed by ListLetID instead
                            // of ListID.
                            this.GetAliasField(name, out aliasFld, out useListLetID);
                            // Example: for TRK_PER_CMP_TYPE in a priority scan list whose system
                            // item is 5, with alias field F, the path becomes
                            // //TRK_PER_CMP_TYPE[TRKP_TSITEM='5']/F. Only entries of the list's
                            // own trunking system are then offered.
                            aliasXPath = "//" + name;
                            if (scanTypeNode.InnerText == "PRIORITYSCAN")
                            {
                                // The trunking system item is read from a sibling of the scan type
                                // node, under the same list header.
                                trunkingSystemItem = scanTypeNode.ParentNode["SCANLSTELH_TRKSYSITEM"].InnerText;
                                aliasXPath = aliasXPath + "[TRKP_TSITEM=" + XPathLiteral(trunkingSystemItem) + "]";
                            }
                            aliasXPath += "/" + aliasFld;
                            aliasNodes = this.guiData.SelectNodes(aliasXPath);
                            sortedDelAlias = null;
                            if (delItems != null)
                            {
                                // Deleted items of this type, keyed by numeric list id, so that
                                // entries being deleted in the same operation are left out of the
                                // range.
                                sortedDelAlias = GetDelSortedList(delItems, name);
                            }
                            for (j = 0; j < aliasNodes.Count; j++)
                            {
                                tempCurrNode = aliasNodes[j];
                                aliasStr = tempCurrNode.InnerText;
                                if (useListLetID)
                                {
                                    itemListID = tempCurrNode.Attributes["ListLetID"].Value;
                                }
                                else
                                {
                                    itemListID = tempCurrNode.Attributes["ListID"].Value;
                                }
                                // An entry is kept when there is no delete list or when its
                                // numeric id has no entry in the list. A non-numeric id makes
                                // Convert.ToInt32 throw, and that exception goes to the general
                                // handler.
                                if ((sortedDelAlias == null) || (sortedDelAlias[Convert.ToInt32(itemListID, CultureInfo.InvariantCulture)] == null))
                                {
                                    // ID fields take every entry that survives, even one with
                                    // empty alias text, as an element named ID plus the list id.
                                    if (isIDFld)
                                    {
                                        tagIDNode = itemRangeXml.CreateNode(XmlNodeType.Element, ID + itemListID, string.Empty);
                                        ((XmlElement)tagIDNode).SetAttribute("CP", itemListID);
                                        rangeRootNode.AppendChild(tagIDNode);
                                        continue;
                                    }
                                    // For alias fields, an entry with empty alias text is not
                                    // offered.
                                    if (aliasStr.Length <= 0)
                                    {
                                        continue;
                                    }
                                    // TRK_PER_CMP_TYPE entries whose TRKP_TGLSTEN has TypeID ATG
                                    // or DYN are not offered as aliases.
                                    if (tempCurrNode.ParentNode.Name.Equals("TRK_PER_CMP_TYPE"))
                                    {
                                        XmlNode talkgroupListNode = tempCurrNode.ParentNode["TRKP_TGLSTEN"];
                                        string talkgroupListType = talkgroupListNode.Attributes["TypeID"].Value;
                                        if (talkgroupListType.Equals("ATG") || talkgroupListType.Equals("DYN"))
                                        {
                                            continue;
                                        }
                                    }
                                    // The entry is an ALIAS element with TypeID and CP attributes
                                    // and the alias as its text. This is the same shape
                                    // ValidateRng4Paste searches for by text and TypeID.
                                    childNode = (XmlElement)itemRangeXml.CreateNode(XmlNodeType.Element, "ALIAS", string.Empty);
                                    childNode.SetAttribute("TypeID", name);
                                    childNode.SetAttribute("CP", itemListID);
                                    childNode.InnerText = aliasStr;
                                    rangeRootNode.AppendChild(childNode);
                                }
                            }
                        }
                    }
                }
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            catch (NullReferenceException)
            {
                // A null reference anywhere above, such as a missing RANGE element, attribute or
                // sibling node, becomes a custom exception with code 0x412 and the current stack
                // trace.
                throw CCustomExceptionHandler.CreateException(0x412U, GetType().ToString(), "AddAliasForScanList", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
            }
            catch (Exception ex)
            {
                // Other exceptions are passed to CCustomExceptionHandler.HandleE instead of being
                // rethrown here.
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// Makes one pasted field fit its target. Fields with a TypeID attribute are item
        /// references and are resolved by alias against a range; other fields are checked as plain
        /// values and replaced by a default when out of range. fieldNode must carry a numeric
        /// ListID attribute; ListLetID is optional and becomes -1 when absent. checkOnly is only
        /// passed on to the top button handler.
        /// </summary>
        private void ValidateRng4Paste(ref XmlNode fieldNode, bool checkOnly, ref XmlDocument updNodes, ref ArrayList delItems)
        {
            string name = fieldNode.Name;
            string fieldValue = fieldNode.InnerText;
            int listID = int.Parse(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
            int listLetID;
            string pastedSystemItem = null;
            if (fieldNode.Attributes["ListLetID"] != null)
            {
                listLetID = int.Parse(fieldNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
            }
            else
            {
                listLetID = -1;
            }
            XmlNode parentNode = fieldNode.ParentNode;
            // A TypeID attribute marks an item reference, whose value is a type plus an id, paired
            // with the sibling fields name+TYPE and name+ID.
            if (fieldNode.Attributes["TypeID"] != null)
            {
                XmlNode rangeItem;
                XmlNode firstAlias;
                string aliasName = string.Empty;
                // The alias is read from Alias or, failing that, from ALIAS; with neither present
                // it stays empty.
                if (fieldNode.Attributes["Alias"] != null)
                {
                    aliasName = fieldNode.Attributes["Alias"].Value;
                }
                else if (fieldNode.Attributes["ALIAS"] != null)
                {
                    aliasName = fieldNode.Attributes["ALIAS"].Value;
                }
                string fixedString = null;
                bool itemDpd;
                XmlDocument rangeXml = null;
                // A field has a fixed range when GetFixedRange reports the string true. In that
                // case the value is only checked against that range and replaced by the default if
                // invalid, and none of the alias matching runs.
                this.fldRangeObj.GetFixedRange(name, out fixedString, out itemDpd, out rangeXml);
                if (fixedString.Equals("true"))
                {
                    if (!this.fldRangeObj.ValidateFixedRange(name, fixedString))
                    {
                        string defaultValue = null;
                        this.fldRangeObj.GetDefault(name, out defaultValue);
                        UpdateFieldValue(fieldNode, defaultValue);
                    }
                    return;
                }
                bool rangeMatched = true;
                XmlNode rangeRootNode = null;
                // Whether alias matching runs depends on whether the paste stays in the same
                // archive. TRKP_SLITEM is matched only within it, and TRKS_DYNTGPER and
                // TRKS_ATGTGPER only across archives; otherwise these fields go straight to the
                // fallback below.
                if ((name == "TRKP_SLITEM") && !this.inSameArchiveForPaste)
                {
                    rangeMatched = false;
                }
                if (((name == "TRKS_DYNTGPER") || (name == "TRKS_ATGTGPER")) && this.inSameArchiveForPaste)
                {
                    rangeMatched = false;
                }
                if (rangeMatched)
                {
                    // Builds the dynamic range for the field into rangeXml, taking updNodes and
                    // delItems into account, and then searches its RANGE element.
                    this.GetDynamicRange(name, listID, listLetID, false, ref rangeXml, ref updNodes, delItems);
                    rangeRootNode = rangeXml.DocumentElement.SelectSingleNode("RANGE");
                    // First tries a non-ALIAS entry whose element name equals the alias, such as a
                    // NONE entry. XPathLiteral keeps quotes inside the alias from breaking the
                    // query.
                    string xpath = "node()[name()!='ALIAS' and name()=" + XPathLiteral(aliasName) + "]";
                    rangeItem = rangeRootNode.SelectSingleNode(xpath);
                    // On a hit the field takes the entry's TypeID, and the entry's CP becomes the
                    // field text.
                    if (rangeItem != null)
                    {
                        string typeID = rangeItem.Attributes["TypeID"].Value;
                        string cpValue = rangeItem.Attributes["CP"].Value;
                        fieldNode.Attributes["TypeID"].Value = typeID;
                        fieldNode.InnerText = cpValue;
                        // A pasted trunking system item is remembered for the scan list cleanup at
                        // the end.
                        if (fieldNode.Name.Equals("TRKP_TSITEM"))
                        {
                            pastedSystemItem = cpValue;
                        }
                        rangeMatched = true;
                    }
                    else
                    {
                        // Otherwise looks for an ALIAS entry with the same text and the same
                        // TypeID as the pasted field. For alias R1 and TypeID T the test is
                        // node()[name()='ALIAS' and text()='R1' and @TypeID='T'].
                        xpath = "node()[name()='ALIAS' and text()=" + XPathLiteral(aliasName) + " and @TypeID=" + XPathLiteral(fieldNode.Attributes["TypeID"].Value) + "]";
                        rangeItem = rangeRootNode.SelectSingleNode(xpath);
                        if (rangeItem != null)
                        {
                            string typeID = rangeItem.Attributes["TypeID"].Value;
                            string cpValue = rangeItem.Attributes["CP"].Value;
                            fieldNode.Attributes["TypeID"].Value = typeID;
                            fieldNode.InnerText = cpValue;
                            if (fieldNode.Name.Equals("TRKP_TSITEM"))
                            {
                                pastedSystemItem = cpValue;
                            }
                            rangeMatched = true;
                        }
                        else
                        {
                            rangeMatched = false;
                        }
                    }
                    // Whether or not a match was found, the companion TYPE and ID fields are set
                    // from the field and given its Applicable value. With no match they still get
                    // the unchanged pasted values here, which the switch below may then overwrite.
                    string typeFieldName = name + TYPE;
                    string idFieldName = name + ID;
                    XmlNode typeFieldNode = parentNode[typeFieldName];
                    XmlNode idFieldNode = parentNode[idFieldName];
                    string typeValue = fieldNode.Attributes["TypeID"].Value;
                    string idValue = fieldNode.InnerText;
                    UpdateFieldValAttr(typeFieldNode, typeValue, fieldNode.Attributes["Applicable"].Value);
                    UpdateFieldValAttr(idFieldNode, idValue, fieldNode.Attributes["Applicable"].Value);
                }
                // Fallback used when no entry matched or when matching was skipped.
                if (!rangeMatched)
                {
                    XmlNode typeFieldNode;
                    XmlNode idFieldNode;
                    string typeFieldName;
                    string idFieldName;
                    string typeValue;
                    string idValue;
                    string aliasText;
                    switch (name)
                    {
                        // ZP_PERSIT keeps the pasted value as it is.
                        case "ZP_PERSIT":
                            break;

                        // Signalling system items reset the field and both companions to the
                        // defaults of the TYPE and ID fields.
                        case "CP_RXSIGSYSIT":
                        case "CP_TXSIGSYSIT":
                            typeFieldName = name + TYPE;
                            idFieldName = name + ID;
                            this.fldRangeObj.GetDefault(typeFieldName, out typeValue);
                            this.fldRangeObj.GetDefault(idFieldName, out idValue);
                            typeFieldNode = parentNode[typeFieldName];
                            idFieldNode = parentNode[idFieldName];
                            UpdateItemFldValue(fieldNode, typeValue, idValue);
                            UpdateFieldValue(typeFieldNode, typeValue);
                            UpdateFieldValue(idFieldNode, idValue);
                            break;

                        // Matching always runs for TRKP_TSITEM, so rangeRootNode is set here. The
                        // field falls back to the first ALIAS entry of the range, together with
                        // its alias text.
                        case "TRKP_TSITEM":
                            typeFieldName = name + TYPE;
                            idFieldName = name + ID;
                            firstAlias = rangeRootNode.SelectSingleNode("ALIAS");
                            typeValue = firstAlias.Attributes["TypeID"].Value;
                            idValue = firstAlias.Attributes["CP"].Value;
                            pastedSystemItem = firstAlias.Attributes["CP"].Value;
                            aliasText = firstAlias.InnerText;
                            UpdateItemFldValue(fieldNode, typeValue, idValue);
                            // Writes the alias text back under Alias, or under ALIAS when Alias is
                            // absent.
                            if (fieldNode.Attributes["Alias"] != null)
                            {
                                fieldNode.Attributes["Alias"].Value = aliasText;
                            }
                            else
                            {
                                fieldNode.Attributes["ALIAS"].Value = aliasText;
                            }
                            typeFieldNode = parentNode[typeFieldName];
                            idFieldNode = parentNode[idFieldName];
                            UpdateFieldValue(typeFieldNode, typeValue);
                            UpdateFieldValue(idFieldNode, idValue);
                            break;

                        default:
                            typeFieldName = name + TYPE;
                            idFieldName = name + ID;
                            typeFieldNode = parentNode[typeFieldName];
                            idFieldNode = parentNode[idFieldName];
                            this.fldRangeObj.GetDefault(typeFieldName, out typeValue);
                            this.fldRangeObj.GetDefault(idFieldName, out idValue);
                            // Other item fields get a second check through ValidateRange with the
                            // original pasted text. Only if that fails are the field and its
                            // companions reset to the TYPE and ID defaults.
                            if (!this.ValidateRange(name, fieldValue, listID, listLetID, ref updNodes, delItems))
                            {
                                if (fieldNode.Attributes["TypeID"] != null)
                                {
                                    typeFieldName = name + TYPE;
                                    idFieldName = name + ID;
                                    this.fldRangeObj.GetDefault(typeFieldName, out typeValue);
                                    this.fldRangeObj.GetDefault(idFieldName, out idValue);
                                    typeFieldNode = parentNode[typeFieldName];
                                    idFieldNode = parentNode[idFieldName];
                                    UpdateItemFldValue(fieldNode, typeValue, idValue);
                                    UpdateFieldValue(typeFieldNode, typeValue);
                                    UpdateFieldValue(idFieldNode, idValue);
                                }
                                else
                                {
                                    string defaultValue;
                                    this.fldRangeObj.GetDefault(name, out defaultValue);
                                    UpdateFieldValue(fieldNode, defaultValue);
                                }
                            }
                            break;
                    }
                }
                // After every TRKP_TSITEM paste, the shadow home individual id in updNodes is
                // copied from TRKS_HMINDID of the same list, when both exist.
                if (name == "TRKP_TSITEM")
                {
                    XmlNode homeIndividualIDNode = this.guiDataCache.RetrieveSingleNode(this.guiData, "TRKS_HMINDID", Convert.ToInt32(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo), -1);
                    XmlNode shadowHomeIndividualIDNode = this.updDataCache.RetrieveSingleNode(updNodes, "SHADOW_HMINDID", int.Parse(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo), -1);
                    if ((homeIndividualIDNode != null) && (shadowHomeIndividualIDNode != null))
                    {
                        shadowHomeIndividualIDNode.InnerText = homeIndividualIDNode.InnerText;
                    }
                    // For each priority scan list header whose system item differs from the pasted
                    // one, every SP_CNVPERCOMP in guiData whose text equals this field's ListID
                    // has its SCAN_PER_DLL_TYPE removed. Example: a paste on list 7 with system
                    // item 3 and a priority header on system item 2 cause each member whose
                    // SP_CNVPERCOMP text is 7 to be dropped.
                    List<XmlNode> scanListHeaders = this.guiDataCache.RetrieveNodeList(this.guiData, "SCAN_PER_DLH_TYPE");
                    string scanSystemItem = null;
                    XmlNode scanMemberNode = null;
                    foreach (XmlNode scanListHeader in scanListHeaders)
                    {
                        if (scanListHeader.SelectSingleNode("SCANLSTELH_SLTY").InnerText.Equals("PRIORITYSCAN"))
                        {
                            scanSystemItem = scanListHeader.SelectSingleNode("SCANLSTELH_TRKSYSITEM").InnerText;
                            if (!scanSystemItem.Equals(pastedSystemItem))
                            {
                                List<XmlNode> scanMemberRefs = this.guiDataCache.RetrieveNodeList(this.guiData, "SP_CNVPERCOMP");
                                if (scanMemberRefs != null)
                                {
                                    foreach (XmlNode current in scanMemberRefs)
                                    {
                                        if (current.InnerText.Equals(fieldNode.Attributes["ListID"].Value))
                                        {
                                            // The member is looked up by the ListID and ListLetID
                                            // of the reference's parent element.
                                            scanMemberNode = this.guiDataCache.RetrieveSingleNode(this.guiData, "SCAN_PER_DLL_TYPE", Convert.ToInt32(current.ParentNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo), Convert.ToInt32(current.ParentNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo));
                                            scanMemberNode.ParentNode.RemoveChild(scanMemberNode);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                XmlDocument rangeXmlDoc = null;
                // Channel bandwidth drives band selection: STR_12PT5KHZAT900M sets TRKS_BDSEL to
                // STR_900 and any other value sets STR_700800. The bandwidth value itself is not
                // range-checked.
                if (name == "TRKS_TRKCHANBANDW")
                {
                    if (fieldNode.InnerText.Equals("STR_12PT5KHZAT900M"))
                    {
                        this.HndlFldValueDpd("TRKS_BDSEL", "STR_900", listID, listLetID, false, ref updNodes, ref rangeXmlDoc);
                    }
                    else
                    {
                        this.HndlFldValueDpd("TRKS_BDSEL", "STR_700800", listID, listLetID, false, ref updNodes, ref rangeXmlDoc);
                    }
                    return;
                }
                // A plain value that is out of range is replaced by the field's default.
                if (!this.ValidateRange(name, fieldValue, listID, listLetID, ref updNodes, delItems))
                {
                    string defaultValue = null;
                    this.GetDefault(name, listID, out defaultValue, ref updNodes, delItems);
                    UpdateFieldValue(fieldNode, defaultValue);
                }
                // The two top button fields then go through HndlFldValueDpd_EMERGENCYONOFF with
                // checkOnly, whether or not the value was replaced.
                if (name.Equals("TBP_TOPBTNSHORT", StringComparison.InvariantCulture) || name.Equals("TBP_TOPBTNLONG", StringComparison.InvariantCulture))
                {
                    this.HndlFldValueDpd_EMERGENCYONOFF(ref fieldNode, checkOnly, ref updNodes, ref rangeXmlDoc);
                }
            }
        }

        /// <summary>
        /// Quotes a string as an XPath 1.0 literal, which has no escape syntax. It uses single
        /// quotes when the text has no single quote, double quotes when it has no double quote, and
        /// otherwise a concat() of pieces split at each single quote. Example: it's "ok" becomes
        /// concat('it',"'",'s "ok"'). Null is treated as empty.
        /// </summary>
        private static string XPathLiteral(string value)
        {
            if (value == null)
            {
                value = string.Empty;
            }
            if (value.IndexOf('\'') < 0)
            {
                return "'" + value + "'";
            }
            if (value.IndexOf('"') < 0)
            {
                return "\"" + value + "\"";
            }
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        private static void UpdateFieldValue(XmlNode fieldNode, string fieldValue)
        {
            fieldNode.InnerText = fieldValue;
        }

        /// <summary>
        /// Sets an item field's TypeID and id text. A field without a TypeID attribute is rejected
        /// with custom exception 0x41d before anything changes.
        /// </summary>
        private void UpdateItemFldValue(XmlNode fieldNode, string itemTypeValue, string itemIDValue)
        {
            if (fieldNode.Attributes["TypeID"] == null)
            {
                throw CCustomExceptionHandler.CreateException(0x41dU, GetType().ToString(), "UpdateItemFldValue", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
            }
            fieldNode.Attributes["TypeID"].Value = itemTypeValue;
            fieldNode.InnerText = itemIDValue;
        }

        /// <summary>
        /// Writes the value and the Applicable attribute; the node must already have that
        /// attribute.
        /// </summary>
        private static void UpdateFieldValAttr(XmlNode fieldNode, string fieldValue, string applicValue)
        {
            fieldNode.InnerText = fieldValue;
            fieldNode.Attributes["Applicable"].Value = applicValue;
        }

        /// <summary>
        /// Takes the default from the range object by field name.
        /// </summary>
        private void GetDefault(string fieldName, int listID, out string defaultValue, ref XmlDocument updNodes, ArrayList deletedItems)
        {
            this.fldRangeObj.GetDefault(fieldName, out defaultValue);
        }
    }
}
