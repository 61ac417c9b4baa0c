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
                this.GetPtrToSpecificNode("SCANLSTELH_SLTY", listID, -1, out scanTypeNode);
                rangeRootNode = itemRangeXml.DocumentElement.SelectSingleNode("RANGE");
                for (i = 0; i < itemTypes.Count; i++)
                {
                    currNode = itemTypes[i];
                    if (currNode.NodeType.Equals(XmlNodeType.Element))
                    {
                        name = currNode.Name;
                        if (scanTypeNode.InnerText.Equals("PRIORITYSCAN") && fldID.Equals("SP_CNVPERCOMPID") && (itemTypes.Count == 1))
                        {
                            name = "TRK_PER_CMP_TYPE";
                        }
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
                            this.GetAliasField(name, out aliasFld, out useListLetID);
                            aliasXPath = "//" + name;
                            if (scanTypeNode.InnerText == "PRIORITYSCAN")
                            {
                                trunkingSystemItem = scanTypeNode.ParentNode["SCANLSTELH_TRKSYSITEM"].InnerText;
                                aliasXPath = aliasXPath + "[TRKP_TSITEM=" + XPathLiteral(trunkingSystemItem) + "]";
                            }
                            aliasXPath += "/" + aliasFld;
                            aliasNodes = this.guiData.SelectNodes(aliasXPath);
                            sortedDelAlias = null;
                            if (delItems != null)
                            {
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
                                if ((sortedDelAlias == null) || (sortedDelAlias[Convert.ToInt32(itemListID, CultureInfo.InvariantCulture)] == null))
                                {
                                    if (isIDFld)
                                    {
                                        tagIDNode = itemRangeXml.CreateNode(XmlNodeType.Element, ID + itemListID, string.Empty);
                                        ((XmlElement)tagIDNode).SetAttribute("CP", itemListID);
                                        rangeRootNode.AppendChild(tagIDNode);
                                        continue;
                                    }
                                    if (aliasStr.Length <= 0)
                                    {
                                        continue;
                                    }
                                    if (tempCurrNode.ParentNode.Name.Equals("TRK_PER_CMP_TYPE"))
                                    {
                                        XmlNode talkgroupListNode = tempCurrNode.ParentNode["TRKP_TGLSTEN"];
                                        string talkgroupListType = talkgroupListNode.Attributes["TypeID"].Value;
                                        if (talkgroupListType.Equals("ATG") || talkgroupListType.Equals("DYN"))
                                        {
                                            continue;
                                        }
                                    }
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
                throw CCustomExceptionHandler.CreateException(0x412U, GetType().ToString(), "AddAliasForScanList", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        private void ValidateRng4Paste(ref XmlNode fieldNode, bool checkOnly, ref XmlDocument updNodes, ref ArrayList delItems)
        {
            string name = fieldNode.Name;
            string str2 = fieldNode.InnerText;
            int listID = int.Parse(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
            int num2;
            string str4 = null;
            if (fieldNode.Attributes["ListLetID"] != null)
            {
                num2 = int.Parse(fieldNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
            }
            else
            {
                num2 = -1;
            }
            XmlNode parentNode = fieldNode.ParentNode;
            if (fieldNode.Attributes["TypeID"] != null)
            {
                XmlNode node10;
                XmlNode node11;
                string str5 = string.Empty;
                if (fieldNode.Attributes["Alias"] != null)
                {
                    str5 = fieldNode.Attributes["Alias"].Value;
                }
                else if (fieldNode.Attributes["ALIAS"] != null)
                {
                    str5 = fieldNode.Attributes["ALIAS"].Value;
                }
                string str6 = null;
                bool flag;
                XmlDocument rangeXml = null;
                this.fldRangeObj.GetFixedRange(name, out str6, out flag, out rangeXml);
                if (str6.Equals("true"))
                {
                    if (!this.fldRangeObj.ValidateFixedRange(name, str6))
                    {
                        string fieldValue = null;
                        this.fldRangeObj.GetDefault(name, out fieldValue);
                        UpdateFieldValue(fieldNode, fieldValue);
                    }
                    return;
                }
                bool flag2 = true;
                XmlNode node3 = null;
                if ((name == "TRKP_SLITEM") && !this.inSameArchiveForPaste)
                {
                    flag2 = false;
                }
                if (((name == "TRKS_DYNTGPER") || (name == "TRKS_ATGTGPER")) && this.inSameArchiveForPaste)
                {
                    flag2 = false;
                }
                if (flag2)
                {
                    this.GetDynamicRange(name, listID, num2, false, ref rangeXml, ref updNodes, delItems);
                    node3 = rangeXml.DocumentElement.SelectSingleNode("RANGE");
                    string xpath = "node()[name()!='ALIAS' and name()=" + XPathLiteral(str5) + "]";
                    node10 = node3.SelectSingleNode(xpath);
                    if (node10 != null)
                    {
                        string str8 = node10.Attributes["TypeID"].Value;
                        string str9 = node10.Attributes["CP"].Value;
                        fieldNode.Attributes["TypeID"].Value = str8;
                        fieldNode.InnerText = str9;
                        if (fieldNode.Name.Equals("TRKP_TSITEM"))
                        {
                            str4 = str9;
                        }
                        flag2 = true;
                    }
                    else
                    {
                        xpath = "node()[name()='ALIAS' and text()=" + XPathLiteral(str5) + " and @TypeID=" + XPathLiteral(fieldNode.Attributes["TypeID"].Value) + "]";
                        node10 = node3.SelectSingleNode(xpath);
                        if (node10 != null)
                        {
                            string str10 = node10.Attributes["TypeID"].Value;
                            string str11 = node10.Attributes["CP"].Value;
                            fieldNode.Attributes["TypeID"].Value = str10;
                            fieldNode.InnerText = str11;
                            if (fieldNode.Name.Equals("TRKP_TSITEM"))
                            {
                                str4 = str11;
                            }
                            flag2 = true;
                        }
                        else
                        {
                            flag2 = false;
                        }
                    }
                    string str12 = name + TYPE;
                    string str13 = name + ID;
                    XmlNode node12 = parentNode[str12];
                    XmlNode node13 = parentNode[str13];
                    string fieldValue = fieldNode.Attributes["TypeID"].Value;
                    string str15 = fieldNode.InnerText;
                    UpdateFieldValAttr(node12, fieldValue, fieldNode.Attributes["Applicable"].Value);
                    UpdateFieldValAttr(node13, str15, fieldNode.Attributes["Applicable"].Value);
                }
                if (!flag2)
                {
                    XmlNode node16;
                    XmlNode node17;
                    string str17;
                    string str18;
                    string str20;
                    string str21;
                    string str26;
                    switch (name)
                    {
                        case "ZP_PERSIT":
                            break;

                        case "CP_RXSIGSYSIT":
                        case "CP_TXSIGSYSIT":
                            str17 = name + TYPE;
                            str18 = name + ID;
                            this.fldRangeObj.GetDefault(str17, out str20);
                            this.fldRangeObj.GetDefault(str18, out str21);
                            node16 = parentNode[str17];
                            node17 = parentNode[str18];
                            UpdateItemFldValue(fieldNode, str20, str21);
                            UpdateFieldValue(node16, str20);
                            UpdateFieldValue(node17, str21);
                            break;

                        case "TRKP_TSITEM":
                            str17 = name + TYPE;
                            str18 = name + ID;
                            node11 = node3.SelectSingleNode("ALIAS");
                            str20 = node11.Attributes["TypeID"].Value;
                            str21 = node11.Attributes["CP"].Value;
                            str4 = node11.Attributes["CP"].Value;
                            str26 = node11.InnerText;
                            UpdateItemFldValue(fieldNode, str20, str21);
                            if (fieldNode.Attributes["Alias"] != null)
                            {
                                fieldNode.Attributes["Alias"].Value = str26;
                            }
                            else
                            {
                                fieldNode.Attributes["ALIAS"].Value = str26;
                            }
                            node16 = parentNode[str17];
                            node17 = parentNode[str18];
                            UpdateFieldValue(node16, str20);
                            UpdateFieldValue(node17, str21);
                            break;

                        default:
                            str17 = name + TYPE;
                            str18 = name + ID;
                            node16 = parentNode[str17];
                            node17 = parentNode[str18];
                            this.fldRangeObj.GetDefault(str17, out str20);
                            this.fldRangeObj.GetDefault(str18, out str21);
                            UpdateItemFldValue(fieldNode, str20, str21);
                            UpdateFieldValue(node16, str20);
                            UpdateFieldValue(node17, str21);
                            if (!this.ValidateRange(name, str2, listID, num2, ref updNodes, delItems))
                            {
                                if (fieldNode.Attributes["TypeID"] != null)
                                {
                                    str17 = name + TYPE;
                                    str18 = name + ID;
                                    this.fldRangeObj.GetDefault(str17, out str20);
                                    this.fldRangeObj.GetDefault(str18, out str21);
                                    node16 = parentNode[str17];
                                    node17 = parentNode[str18];
                                    UpdateItemFldValue(fieldNode, str20, str21);
                                    UpdateFieldValue(node16, str20);
                                    UpdateFieldValue(node17, str21);
                                }
                                else
                                {
                                    string str27;
                                    this.fldRangeObj.GetDefault(name, out str27);
                                    UpdateFieldValue(fieldNode, str27);
                                }
                            }
                            break;
                    }
                }
                if (name == "TRKP_TSITEM")
                {
                    XmlNode node18 = this.guiDataCache.RetrieveSingleNode(this.guiData, "TRKS_HMINDID", Convert.ToInt32(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo), -1);
                    XmlNode node19 = this.updDataCache.RetrieveSingleNode(updNodes, "SHADOW_HMINDID", int.Parse(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo), -1);
                    if ((node18 != null) && (node19 != null))
                    {
                        node19.InnerText = node18.InnerText;
                    }
                    List<XmlNode> list = this.guiDataCache.RetrieveNodeList(this.guiData, "SCAN_PER_DLH_TYPE");
                    string str25 = null;
                    XmlNode node20 = null;
                    foreach (XmlNode node21 in list)
                    {
                        if (node21.SelectSingleNode("SCANLSTELH_SLTY").InnerText.Equals("PRIORITYSCAN"))
                        {
                            str25 = node21.SelectSingleNode("SCANLSTELH_TRKSYSITEM").InnerText;
                            if (!str25.Equals(str4))
                            {
                                List<XmlNode> list2 = this.guiDataCache.RetrieveNodeList(this.guiData, "SP_CNVPERCOMP");
                                if (list2 != null)
                                {
                                    foreach (XmlNode current in list2)
                                    {
                                        if (current.InnerText.Equals(fieldNode.Attributes["ListID"].Value))
                                        {
                                            node20 = this.guiDataCache.RetrieveSingleNode(this.guiData, "SCAN_PER_DLL_TYPE", Convert.ToInt32(current.ParentNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo), Convert.ToInt32(current.ParentNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo));
                                            node20.ParentNode.RemoveChild(node20);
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
                if (name == "TRKS_TRKCHANBANDW")
                {
                    if (fieldNode.InnerText.Equals("STR_12PT5KHZAT900M"))
                    {
                        this.HndlFldValueDpd("TRKS_BDSEL", "STR_900", listID, num2, false, ref updNodes, ref rangeXmlDoc);
                    }
                    else
                    {
                        this.HndlFldValueDpd("TRKS_BDSEL", "STR_700800", listID, num2, false, ref updNodes, ref rangeXmlDoc);
                    }
                    return;
                }
                if (!this.ValidateRange(name, str2, listID, num2, ref updNodes, delItems))
                {
                    string defaultValue = null;
                    this.GetDefault(name, listID, out defaultValue, ref updNodes, delItems);
                    UpdateFieldValue(fieldNode, defaultValue);
                }
                if (name.Equals("TBP_TOPBTNSHORT", StringComparison.InvariantCulture) || name.Equals("TBP_TOPBTNLONG", StringComparison.InvariantCulture))
                {
                    this.HndlFldValueDpd_EMERGENCYONOFF(ref fieldNode, checkOnly, ref updNodes, ref rangeXmlDoc);
                }
            }
        }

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

        private void UpdateItemFldValue(XmlNode fieldNode, string itemTypeValue, string itemIDValue)
        {
            if (fieldNode.Attributes["TypeID"] == null)
            {
                throw CCustomExceptionHandler.CreateException(0x41dU, GetType().ToString(), "UpdateItemFldValue", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
            }
            fieldNode.Attributes["TypeID"].Value = itemTypeValue;
            fieldNode.InnerText = itemIDValue;
        }

        private static void UpdateFieldValAttr(XmlNode fieldNode, string fieldValue, string applicValue)
        {
            fieldNode.InnerText = fieldValue;
            fieldNode.Attributes["Applicable"].Value = applicValue;
        }

        private void GetDefault(string fieldName, int listID, out string defaultValue, ref XmlDocument updNodes, ArrayList deletedItems)
        {
            this.fldRangeObj.GetDefault(fieldName, out defaultValue);
        }
    }
}
