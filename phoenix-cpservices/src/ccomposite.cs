/*
 * Converts between a list of binary item records (type ID, list ID, byte payload) and an XML tree
 * of item nodes, and validates or adds such nodes. Unpack passes each record to UnpackItem. It
 * then stamps the record's ListID on whatever node that call appended. Pack reads the ListID back
 * from each child node and rebuilds the records through PackItem. Validate parses GUI XML and runs
 * ValidateItem on each child of the root. Add builds a group element with one item per list ID.
 * Each public method rethrows CCustomException and hands any other exception to
 * CCustomExceptionHandler.HandleE.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using custom_exception;
using System.Collections;
using System.Globalization;

namespace phoenix_cpservices
{
    class CComposite : CCPData
    {
        #region ATTRIBUTES

        /// <summary>
        /// Name of the attribute on parentTag that carries a non-empty resort request returned by
        /// UnpackItem.
        /// </summary>
        private const string RESORT = "RESORT";

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Holds no state of its own; all arguments go straight to the CCPData base.
        /// </summary>
        public CComposite(ref CDeviceInfo deviceInfo, ref CCPXmlHandling xmlHandlingObj, XmlDocument unpackPackXml, CFldRange fldRange)
            : base(ref deviceInfo, ref xmlHandlingObj, unpackPackXml, fldRange)
        {
           
        }

        #endregion
        #region METHODS

        // DECOMPOSE FUNCTION
        public override void Unpack(ArrayList itemData, ref bool autoCorrectionReq, ref XmlNode parentTag)
        {
            try
            {
                XmlDocument xmlDoc = parentTag.OwnerDocument;
                for (int i = 0; i < itemData.Count; i++)
                {
                    string typeID = "";
                    int listID = 0;

                    typeID = ((ItemData)itemData[i]).typeID;
                    listID = ((ItemData)itemData[i]).listID;
                    byte[] bItemData = ((ItemData)itemData[i]).bCPData;

                    // Child count is taken before UnpackItem so a change afterwards shows that a
                    // node was appended for this record.
                    int iChildCount = parentTag.ChildNodes.Count;
                    string strRetReSortReq = "";
                    UnpackItem(typeID, bItemData, ref autoCorrectionReq, ref parentTag, ref strRetReSortReq);
                    string sReSortReqStr = strRetReSortReq;
                    // XmlAttributeCollection.Append replaces an attribute of the same name, so
                    // when several records return a resort string, the last non-empty one is kept.
                    if (!String.IsNullOrEmpty(sReSortReqStr))
                    {
                        XmlAttribute xmlAtr = xmlDoc.CreateAttribute(CComposite.RESORT);
                        xmlAtr.Value = sReSortReqStr;

                        parentTag.Attributes.Append(xmlAtr);
                    }
                    // Only parentTag.LastChild is tagged. This relies on UnpackItem appending its
                    // node at the end.
                    if (parentTag.ChildNodes.Count != iChildCount) // added something to parenttag
                    {
                        XmlAttribute xmlAtr = xmlDoc.CreateAttribute("ListID");
                        // Invariant culture keeps the text culture-neutral, e.g. listID 12 becomes
                        // "12", which Pack parses back.
                        xmlAtr.Value = listID.ToString(NumberFormatInfo.InvariantInfo);
                        parentTag.LastChild.Attributes.Append(xmlAtr);
                        //add listid in all its child
                        for (int count = 0; count < parentTag.LastChild.ChildNodes.Count; count++)
                        {
                            xmlAtr = xmlDoc.CreateAttribute("ListID");
                            xmlAtr.Value = listID.ToString(NumberFormatInfo.InvariantInfo);
                            // Only direct children of the new node get ListID; deeper descendants
                            // are left untouched.
                            XmlNode parentElement = (XmlNode)parentTag.LastChild.ChildNodes[count];
                            parentElement.Attributes.Append(xmlAtr);
                        }
                    }

                }
            }
            catch (CCustomException custom)
            {
                throw custom;
            }
            catch (Exception exp)
            {
                CCustomExceptionHandler.HandleE(exp);
            }
        }

        // COMPOSE FUNCTION

        public override void Pack(XmlNode parentTag, ref ArrayList itemData, ref XmlNode addedNodes, ref ArrayList delItems)
        {
            try
            {
                for (int i = 0; i < parentTag.ChildNodes.Count; i++)
                {
                    XmlNode childTag = parentTag.ChildNodes[i];
                    string sTypeIDStr = childTag.Name;
                    // Every child must carry a ListID attribute. A missing attribute or
                    // non-numeric text throws here and goes to HandleE.
                    int iListIDInt = Int32.Parse(childTag.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);

                    byte[] bItemData;
                    PackItem(sTypeIDStr, ref childTag, out bItemData, ref addedNodes, ref delItems);
                    ItemData tempItem = new ItemData();
                    tempItem.typeID = sTypeIDStr;
                    tempItem.listID = iListIDInt;
                    // The payload is copied into a fresh array, so the stored record does not
                    // share the array PackItem returned.
                    tempItem.bCPData = new byte[bItemData.Length];
                    bItemData.CopyTo(tempItem.bCPData, 0);

                    // Records are added in child-node order, so itemData mirrors the XML order.
                    itemData.Add(tempItem);
                }
            }
            catch (CCustomException custom)
            {
                throw custom;
            }
            catch (Exception exp)
            {
                CCustomExceptionHandler.HandleE(exp);

            }

        }
        // VALIDATE FUNCTION
        public override void Validate(ref string guiDataXML)
        {
            try
            {
                XmlDocument strTagsXmlDocument = new XmlDocument();

                try
                {
                    // Malformed GUI XML is reported as CCustomException code 1092 instead of the
                    // raw parser error. The outer catch rethrows it unchanged.
                    strTagsXmlDocument.LoadXml(guiDataXML);
                }
                catch (Exception)
                {
                    CCustomException custom = CCustomExceptionHandler.CreateException(1092u, this.GetType().ToString(), "Validate", System.Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                    throw custom;
                }

                XmlNode rootNode = strTagsXmlDocument.DocumentElement;
                // Only direct children of the document element are validated, each by
                // ValidateItem.
                for (int i = 0; i < rootNode.ChildNodes.Count; i++)
                {
                    XmlNode childNode = rootNode.ChildNodes[i];
                    ValidateItem(ref childNode);
                }
            }
            catch (CCustomException custom)
            {
                throw custom;
            }
            catch (Exception exp)
            {
                CCustomExceptionHandler.HandleE(exp);

            }
        }

        public override void Add(string typeID, bool isListLetNeeded, ArrayList listID, ArrayList listLetID, ref XmlNode topTag)
        {
            try
            {
                int iList = listID.Count;
                XmlDocument xmlDoc = topTag.OwnerDocument;
                // The group element is named from the type ID, e.g. "ABC" gives "ABC_GRP". It is
                // appended to topTag even when listID is empty.
                XmlNode nodeToAdd = xmlDoc.CreateElement((typeID + "_GRP"));

                for (int i = 0; i < iList; i++)
                {
                    // AddItem is expected to append the new item as the last child, since
                    // LastChild is tagged next.
                    AddItem(typeID, ref nodeToAdd);

                    // Converting to int and back normalizes the text, e.g. a list ID of "007" is
                    // written as "7".
                    int iListAdded = Convert.ToInt32(listID[i], NumberFormatInfo.InvariantInfo);
                    XmlAttribute xmlAtr = xmlDoc.CreateAttribute("ListID");
                    xmlAtr.Value = iListAdded.ToString(NumberFormatInfo.InvariantInfo);
                    nodeToAdd.LastChild.Attributes.Append(xmlAtr);
                    //add listid in all its child
                    for (int count = 0; count < nodeToAdd.LastChild.ChildNodes.Count; count++)
                    {
                        xmlAtr = xmlDoc.CreateAttribute("ListID");
                        xmlAtr.Value = iListAdded.ToString(NumberFormatInfo.InvariantInfo);
                        nodeToAdd.LastChild.ChildNodes[count].Attributes.Append(xmlAtr);
                    }
                }

                topTag.AppendChild(nodeToAdd);
            }

            catch (CCustomException custom)
            {
                throw custom;
            }
            catch (Exception exp)
            {
                CCustomExceptionHandler.HandleE(exp);

            }
        }
        #endregion
    }

    /// <summary>
    /// Pairs an item type ID with a field ID; the constructor just stores both strings.
    /// </summary>
    public struct ItemTypeAndFldID
    {
        internal string typeIDStr;
        internal string fieldID;
        public ItemTypeAndFldID(string setType, string setField)
        {
            this.typeIDStr = setType;
            this.fieldID = setField;
        }
    }
}
