/*
 * Converts GUI configuration documents between the Mackinaw and Matrix layouts and inserts
 * placeholder fields into them, always by editing the XmlDocument in place.
 * Mackinaw2MatrixSpecialCase adds a SHADOW_HMINDID child to each TRK_PER_CMP_TYPE_GRP entry. It
 * also turns each trunk's TRKS_PHDTMFOPT, a position within CNV_SYS_CMP_TYPE_GRP, into
 * TRKS_PHONESYS, TRKS_PHONESYSTYPE and TRKS_PHONESYSID children that carry the referenced entry's
 * ListID, and Matrix2MackinawSpecialCase maps those ListIDs back to positions. AddFakeFields
 * copies each child name of a conversion node into every matching node of the document, using
 * fldRange for availability and defaults. Custom exceptions are traced and rethrown, while other
 * exceptions are traced and handed to CCustomExceptionHandler.HandleE.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using custom_exception;

namespace phoenix_cpservices
{
    public partial class CLTDApp
    {
        // Structure to hold 1 typenode in SCF
        public struct TypeStruct
        {
            public string typeID;               // DLL_SIZE
            public UInt16 typeIDInteger;        // instance id as integer
            public string structure;            // size
            public string sAssociatedTypeID;   // NULL for normal ones. If one dll type has alias, then 2 type nodes are in dll xml for sizes, each.
            public UInt16 usAssociatedTypeID;  // NULL for normal ones. If one dll type has alias, then 2 type nodes are in dll xml for sizes, each.
            public string sAssociateStructure;  // NULL for normal ones, nonNULL for alias . If one dll type has alias, then 2 type nodes are in dll xml for sizes, each.
            public bool isListLetNeeded;      // In DLL and CP instances, ListLetID is needed
            public bool blReadOnly;            // The flag means current type is read-only one, meaning user cant change that.
        }

        /// <summary>
        /// Tracks a ListID before and after renumbering; every setter recomputes IsChanged, so
        /// after the latest call it is true exactly when OldID and ExpID differ.
        /// </summary>
        private struct ListIDInField
        {
            public bool IsChanged;  //Flag to indicate the ListID has already been adjusted
            public int OldID;       //Old ListID
            public int ExpID;       //Expected ListID

            public void SetOldID (string ID)
            {
                // Parsed with the invariant culture; a non-numeric string makes Convert.ToInt32
                // throw FormatException.
                OldID = (int)(Convert.ToInt32(ID, System.Globalization.NumberFormatInfo.InvariantInfo));
                IsChanged = (OldID == ExpID) ? false : true;
            }
            public void SetOldID(int ID)
            {
                OldID = ID;
                IsChanged = (OldID == ExpID) ? false : true;
            }
            public void SetExpectID(string ID)
            {
                // Parses the same way as SetOldID(string); for example, with OldID 3,
                // SetExpectID("5") leaves IsChanged true and SetExpectID("3") resets it to false.
                ExpID = (int)(Convert.ToInt32(ID, System.Globalization.NumberFormatInfo.InvariantInfo));
                IsChanged = (OldID == ExpID) ? false : true;
            }
            public void SetExpectID(int ID)
            {
                ExpID = ID;
                IsChanged = (OldID == ExpID) ? false : true;
            }
            /// <summary>
            /// Starts with both IDs equal, so a new instance reports no change until one side is
            /// set to a different value.
            /// </summary>
            public ListIDInField(int ID)
            {
                OldID = ID;
                ExpID = ID;
                IsChanged = false;
            }
        }

        #region - In Mackinaw and later Matrix libraries has below special case.

        /// <summary>
        /// MATRIXGUIDOC needs to have TRKS_PHONESYS, TRKS_PHONESYSTYPE and TRKS_PHONESYSID
        /// so, generate them, according to TRKS_PHDTMFOPT
        /// </summary>
        private static void Mackinaw2MatrixSpecialCase(ref XmlDocument guiDoc)
        {
            try
            {
                // TRK_PER_CMP_TYPE_GRP section
                XmlNode mackGrp = guiDoc.DocumentElement.SelectSingleNode("//TRK_PER_CMP_TYPE_GRP");
                XmlNode shadowNode;
                XmlAttribute newApplAttr, newListIDAttr;
                // If TRK_PER_CMP_TYPE_GRP is absent, mackGrp is null and the foreach raises
                // NullReferenceException, which reaches the generic catch below.
                foreach (XmlNode trkPerCmpTypeNode in mackGrp)
                {
                    // construct SHADOW_HMINDID
                    shadowNode = guiDoc.CreateNode(XmlNodeType.Element, "SHADOW_HMINDID", String.Empty);
                    newApplAttr = guiDoc.CreateAttribute("Applicable");
                    newApplAttr.Value = "Enabled";
                    newListIDAttr = guiDoc.CreateAttribute(LISTID);
                    newListIDAttr.Value = trkPerCmpTypeNode.Attributes[LISTID].Value;
                    shadowNode.Attributes.Append(newApplAttr);
                    shadowNode.Attributes.Append(newListIDAttr);
                    shadowNode.InnerText = "0";
                    // Each entry gets a SHADOW_HMINDID child that is Enabled, holds "0" and reuses
                    // the entry's own ListID, so the added field lines up with its parent entry.
                    trkPerCmpTypeNode.AppendChild(shadowNode);
                }

                // TRK_SYS_CMP_TYPE_GRP and CNV_SYS_CMP_TYPE_GRP section
                Dictionary<string, string> cnvMap = new Dictionary<string, string>();
                XmlNode cnvGrp = guiDoc.DocumentElement.SelectSingleNode("//CNV_SYS_CMP_TYPE_GRP");
                // When CNV_SYS_CMP_TYPE_GRP is missing, the whole trunk section is skipped and no
                // TRKS_PHONESYS nodes are added.
                if (cnvGrp != null)
                {
                    int cnvListID;
                    for (cnvListID = 0; cnvListID < cnvGrp.ChildNodes.Count; cnvListID++)
                    {
                        XmlNode cnvNode = cnvGrp.ChildNodes[cnvListID];
                        // Keys are positions within CNV_SYS_CMP_TYPE_GRP as invariant strings, and
                        // values are each entry's ListID; for example, children with ListIDs "4"
                        // and "7" give {"0":"4","1":"7"}. Positions are unique, so Add cannot
                        // collide.
                        cnvMap.Add(cnvListID.ToString(System.Globalization.NumberFormatInfo.InvariantInfo), cnvNode.Attributes[LISTID].Value);
                    }

                    // add additional nodes
                    XmlNode trkSysCmpTypeGrp = guiDoc.DocumentElement.SelectSingleNode("//TRK_SYS_CMP_TYPE_GRP");
                    string typeID;
                    string typeValueID;
                    string dtmfOPtValue;
                    string listID;
                    XmlNode newTypeNode;
                    XmlAttribute typeIDAttr, listIDAttr;
                    // Each trunk entry is expected to have a TRKS_PHDTMFOPT element and a ListID
                    // attribute; otherwise the indexer yields null and the resulting exception
                    // goes to the generic catch.
                    foreach (XmlNode trkSysCmpTypeNode in trkSysCmpTypeGrp.ChildNodes)
                    {
                        // These defaults stand for no phone system and are kept when
                        // TRKS_PHDTMFOPT is "255".
                        typeID = "NONE";           //default value
                        typeValueID = "0";          //default value
                        dtmfOPtValue = trkSysCmpTypeNode[TRKS_PHDTMFOPT].InnerText;

                        if (!dtmfOPtValue.Equals("255"))
                        {
                            // Any other value must be a position present in cnvMap; for example,
                            // "5" with only three CNV entries raises custom exception 1106, which
                            // the first catch rethrows.
                            if (!cnvMap.ContainsKey(dtmfOPtValue))
                            {
                                /* throw exception case - TRKS_PHDTMFOPT has invalid ListID to reference anything in CNV_SYS_CMP_TYPE_GRP */
                                CCustomException ex = CCustomExceptionHandler.CreateException(
                                    1106u, "CLTDApp", "Mackinaw2MatrixSpecialCase",
                                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                throw ex;
                            }
                            typeID = "CNV_SYS_CMP_TYPE";
                            // With the map above, a TRKS_PHDTMFOPT of "1" gives TypeID
                            // "CNV_SYS_CMP_TYPE" and value "7".
                            typeValueID = cnvMap[dtmfOPtValue];
                        }

                        // All three new children share the trunk entry's ListID.
                        listID = trkSysCmpTypeNode.Attributes[LISTID].Value;

                        // append TRKS_PHONESYS
                        newTypeNode = guiDoc.CreateNode(XmlNodeType.Element, TRKS_PHONESYS, String.Empty);
                        newApplAttr = guiDoc.CreateAttribute("Applicable");
                        newApplAttr.Value = "Enabled";
                        typeIDAttr = guiDoc.CreateAttribute("TypeID");
                        typeIDAttr.Value = typeID;
                        newListIDAttr = guiDoc.CreateAttribute(LISTID);
                        newListIDAttr.Value = listID;
                        newTypeNode.Attributes.Append(newApplAttr);
                        newTypeNode.Attributes.Append(typeIDAttr);
                        newTypeNode.Attributes.Append(newListIDAttr);
                        // TRKS_PHONESYS carries the type as an attribute and the referenced ListID
                        // as its text, or "0" when the type is NONE.
                        newTypeNode.InnerText = typeValueID;
                        trkSysCmpTypeNode.AppendChild(newTypeNode);

                        // append TRKS_PHONESYSTYPE
                        newTypeNode = guiDoc.CreateNode(XmlNodeType.Element, TRKS_PHONESYSTYPE, String.Empty);
                        newApplAttr = guiDoc.CreateAttribute("Applicable");
                        newApplAttr.Value = "Enabled";
                        newListIDAttr = guiDoc.CreateAttribute(LISTID);
                        newListIDAttr.Value = listID;
                        newTypeNode.Attributes.Append(newApplAttr);
                        newTypeNode.Attributes.Append(newListIDAttr);
                        // TRKS_PHONESYSTYPE holds the type name itself as its text.
                        newTypeNode.InnerText = typeID;
                        trkSysCmpTypeNode.AppendChild(newTypeNode);

                        // append TRKS_PHONESYSID
                        newTypeNode = guiDoc.CreateNode(XmlNodeType.Element, TRKS_PHONESYSID, String.Empty);
                        newApplAttr = guiDoc.CreateAttribute("Applicable");
                        newApplAttr.Value = "Enabled";
                        newListIDAttr = guiDoc.CreateAttribute(LISTID);
                        newListIDAttr.Value = listID;
                        newTypeNode.Attributes.Append(newApplAttr);
                        newTypeNode.Attributes.Append(newListIDAttr);
                        // TRKS_PHONESYSID holds the same referenced ListID as TRKS_PHONESYS.
                        newTypeNode.InnerText = typeValueID;
                        trkSysCmpTypeNode.AppendChild(newTypeNode);
                    }
                }
            }
            catch (CCustomException ce)
            {
                // Custom exceptions such as 1106 are logged and passed on to the caller.
                System.Diagnostics.Trace.WriteLine("ISSUE: Matrix2MakinawSpecialCase() failed");
                throw ce;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("ISSUE: Matrix2MakinawSpecialCase() failed");
                // Any other failure, such as a null reference from a missing group or element,
                // goes to HandleE, and what follows depends on that handler.
                CCustomExceptionHandler.HandleE(ex);
            }
        }


        /// <summary>
        /// Convert current matrix GUIDOC structure into previous Mackinaw
        /// </summary>
        private static void Matrix2MackinawSpecialCase(ref XmlDocument guiDoc)
        {
            try
            {
                // This map is the inverse of the one in Mackinaw2MatrixSpecialCase: ListID to
                // position, so ListIDs "4" and "7" give {"4":"0","7":"1"}. Two CNV entries with
                // the same ListID make Add throw ArgumentException, and a missing
                // CNV_SYS_CMP_TYPE_GRP fails at cnvGrp.ChildNodes; both reach the generic catch.
                Dictionary<string, string> cnvMap = new Dictionary<string, string>();
                XmlNode cnvGrp = guiDoc.DocumentElement.SelectSingleNode("//CNV_SYS_CMP_TYPE_GRP");
                int cnvListID;
                for (cnvListID = 0; cnvListID < cnvGrp.ChildNodes.Count; cnvListID++)
                {
                    XmlNode cnvNode = cnvGrp.ChildNodes[cnvListID];
                    cnvMap.Add(cnvNode.Attributes[LISTID].Value, cnvListID.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                }

                // CP_ANSYSITEM
                string xPath = "//" + CP_ANSYSITEM;
                XmlNodeList cpNodes = guiDoc.DocumentElement.SelectNodes(xPath);
                // For each CP_ANSYSITEM, the sibling CP_AUTOACCDSEL and CP_PDTMFOPT fields both
                // get the same value: "255" for type NONE, otherwise the CNV position of the
                // ListID held in its text.
                foreach (XmlNode cpNode in cpNodes)
                {
                    if (cpNode.Attributes["TypeID"].Value.Equals("NONE"))
                    {
                        cpNode.ParentNode[CP_AUTOACCDSEL].InnerText = "255";
                        cpNode.ParentNode[CP_PDTMFOPT].InnerText = "255";
                    }
                    else
                    {
                        // A ListID that is not present in CNV_SYS_CMP_TYPE_GRP throws
                        // KeyNotFoundException, which the generic catch handles.
                        cpNode.ParentNode[CP_AUTOACCDSEL].InnerText = cnvMap[cpNode.InnerText];
                        cpNode.ParentNode[CP_PDTMFOPT].InnerText = cnvMap[cpNode.InnerText];
                    }
                }

                // TRKS_PHONESYS
                xPath = "//" + TRKS_PHONESYS;
                XmlNodeList trkNodes = guiDoc.DocumentElement.SelectNodes(xPath);
                // Trunks follow the same rule: with the map above, a TRKS_PHONESYS holding "7"
                // sets the sibling TRKS_PHDTMFOPT to "1", which Mackinaw2MatrixSpecialCase would
                // turn back into "7".
                foreach (XmlNode trkNode in trkNodes)
                {
                    if (trkNode.Attributes["TypeID"].Value.Equals("NONE"))
                    {
                        trkNode.ParentNode[TRKS_PHDTMFOPT].InnerText = "255";
                    }
                    else
                    {
                        trkNode.ParentNode[TRKS_PHDTMFOPT].InnerText = cnvMap[trkNode.InnerText];
                    }
                }

                // TRK_SYS_CMP_TYPE_GRP section
                XmlNode trkSysCmpTypeGrp = guiDoc.DocumentElement.SelectSingleNode("//TRK_SYS_CMP_TYPE_GRP");
                int trkListID;
                XmlNode trkNode1;
                string listID;
                // Each of the six TRKS_TS fields of a trunk entry is overwritten with that entry's
                // own ListID; an entry lacking any of them gets null from the indexer and fails on
                // InnerText.
                for (trkListID = 0; trkListID < trkSysCmpTypeGrp.ChildNodes.Count; trkListID++)
                {
                    trkNode1 = trkSysCmpTypeGrp.ChildNodes[trkListID];
                    listID = trkNode1.Attributes[LISTID].Value.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

                    trkNode1["TRKS_TSSATLITEM"].InnerText = listID;
                    trkNode1["TRKS_TSSATLITEMID"].InnerText = listID;
                    trkNode1["TRKS_TSMATLITEM"].InnerText = listID;
                    trkNode1["TRKS_TSMATLITEMID"].InnerText = listID;
                    trkNode1["TRKS_TSSITEATLITEM"].InnerText = listID;
                    trkNode1["TRKS_TSSITEATLITEMID"].InnerText = listID;
                }
            }
            catch (CCustomException ce)
            {
                System.Diagnostics.Trace.WriteLine("ISSUE: Matrix2MakinawSpecialCase() failed");
                throw ce;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("ISSUE: Matrix2MakinawSpecialCase() failed");
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        #endregion

        #region - START: Ss FakeFields

        /// <summary>
        /// We prepare node in advance. If there is no occurence of the node in the Xml guiDoc file,
        /// we just drop it off.
        /// </summary>
        private void AddFakeFields(ref XmlDocument guiDoc, XmlNode Conversion)
        {
            try
            {
                // there is nothing to add.
                if (Conversion.ChildNodes.Count == 0)
                {
                    // A conversion node without children is treated as an error and raises custom
                    // exception 1111 instead of returning.
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        1111u, "CLTDApp", FTB_ADDFAKEFIELDS,
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // Check if we have area to add. We can get last child node in unique node.
                string uniName = Conversion.Name;
                // The conversion node's own name selects the target nodes anywhere in the
                // document: its children name the fields, and the node name says where they go.
                XmlNodeList uniNodes = guiDoc.SelectNodes("//" + uniName);
                if (uniNodes.Count == 0)
                {
                    return; // nothing to do because the particular trunk isn't supported
                }

                // Now start to insert fake field fo the value in the parent node.
                XmlNode inFakeFld;
                // For C children and N matching nodes, C × N new elements are appended, one per
                // field per node; only each child's name is used, not its attributes or text.
                for (int ii = 0; ii < Conversion.ChildNodes.Count; ii++)
                {
                    inFakeFld = Conversion.ChildNodes[ii];
                    string inName = inFakeFld.Name;

                    for (int ji = 0; ji < uniNodes.Count; ji++)
                    {
                        // create listid attribute and append
                        XmlNode newNode = guiDoc.CreateNode(XmlNodeType.Element, inName, "");
                        XmlAttribute listAtt = guiDoc.CreateAttribute(LISTID);
                        // Each new field copies the ListID of the node it goes into. For node
                        // names ending in "DLL_TYPE" (ordinal, case-sensitive) it also copies that
                        // node's ListLetID, which the node must have.
                        listAtt.Value = uniNodes[ji].Attributes[LISTID].Value;
                        newNode.Attributes.Append(listAtt);

                        // If it is DLL type, then append ListLetID field
                        if (uniName.EndsWith("DLL_TYPE", StringComparison.Ordinal))
                        {
                            XmlAttribute listLetAtt = guiDoc.CreateAttribute(LISTLETID);
                            listLetAtt.Value = uniNodes[ji].Attributes[LISTLETID].Value;
                            newNode.Attributes.Append(listLetAtt);
                        }

                        // append applicable attribute
                        string dummy;
                        XmlAttribute applAtt = guiDoc.CreateAttribute("Applicable");
                        // Applicable is "Enabled" when fldRange.ValidateAvail accepts the field
                        // name and "NA" otherwise; the out value is not used.
                        if (fldRange.ValidateAvail(newNode.Name, out dummy))
                        {
                            applAtt.Value = "Enabled";
                        }
                        else
                        {
                            applAtt.Value = "NA";
                        }
                        newNode.Attributes.Append(applAtt);

                        // append default
                        fldRange.GetDefault(ref newNode);

                        // The node has already passed through fldRange.GetDefault by reference,
                        // with its ListID, ListLetID and Applicable attributes set, before it is
                        // appended here.
                        uniNodes[ji].AppendChild(newNode);
                    }
                } // for (int ii = 0; ii < Conversion.ChildNodes.Count; ii++)
            }
            catch (CCustomException ce)
            {
                // The rethrown custom exceptions include 1111 for an empty conversion node.
                System.Diagnostics.Trace.WriteLine("ISSUE: AddFakeFields() failed");
                throw ce;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("ISSUE: AddFakeFields() failed");
                // Missing ListID or ListLetID attributes show up here as NullReferenceException
                // and go to HandleE.
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        #endregion - END: Ss FakeFields
    }

}
