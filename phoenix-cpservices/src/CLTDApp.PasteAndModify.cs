using System; 
using System.Collections; 
using System.Diagnostics; 
using System.Globalization;
using System.Xml;
using custom_exception;

namespace phoenix_cpservices
{ 
    public partial class  CLTDApp
    {
        ///<Description>
        /// This function pastes a single instance type XmlNode into the the current CP (or the Loaded CP that has
        /// been set by call "SetEntireDocument" function).
        ///</Description>
        ///<param name = "pastedField">Node that needs to be pasted.</param> 
        ///<param name = "pastedDoc">CP Document that the node has come from.</param> 
        ///<param name = "depth">The depth level from where the paste has initiated.</param>
        private void PasteSingleInstanceField(ref XmlNode pastedField, ref XmlDocument pastedDoc, int depth)
        {
            // Only the first VERSLENGTH characters of the device version are compared against
            // CPVER ranges. A shorter version string makes Substring throw
            // ArgumentOutOfRangeException.
            string versionStr;
            deviceInfo.GetCPVer(out versionStr);
            versionStr = versionStr.Substring(0, VERSLENGTH);
            //If it is predefined choice or value table, then overwrite the LisId and 
            //LisLetId with the paste location's LisId and LisLetId attribute
            if (depth >= 2)
            {
                // The target parent must carry the LISTLETID attribute (DLL_TYPE parents) or the
                // LISTID attribute (others), and so must the pasted field. Otherwise the attribute
                // access throws.
                if (pastedField.ParentNode.Name.EndsWith("DLL_TYPE", StringComparison.Ordinal))
                {
                    if (!pastedField.ParentNode.Attributes[LISTLETID].Value.Equals(pastedField.Attributes[LISTLETID].Value))
                    {
                        pastedField.Attributes[LISTLETID].Value = pastedField.ParentNode.Attributes[LISTLETID].Value;
                    }
                }
                else
                {
                    if (!pastedField.ParentNode.Attributes[LISTID].Value.Equals(pastedField.Attributes[LISTID].Value))
                    {
                        pastedField.Attributes[LISTID].Value = pastedField.ParentNode.Attributes[LISTID].Value;
                    }
                }
            }
            // LISTID is required. LISTLETID is optional, and "-1" stands for "none", the same
            // value CreateAttribute uses to leave the listlet attribute off.
            string sourceListID = pastedField.Attributes[LISTID].Value;//source listID
            string sourceListLetID = "-1";
            if (pastedField.Attributes[LISTLETID] != null)
            {
                sourceListLetID = pastedField.Attributes[LISTLETID].Value;//source listLetID
            }

            // Both ids must be decimal integer text. Convert.ToInt32 throws FormatException
            // otherwise.
            int listID = Convert.ToInt32(sourceListID, NumberFormatInfo.InvariantInfo);
            int listLetID = Convert.ToInt32(sourceListLetID, NumberFormatInfo.InvariantInfo);

            //using unpack pack xml file to check if the paste data is OBSOLETE    
            XmlNodeList sourceFieldList;
            XmlNode matchingField;
            string nodeName;
            // Only fields with a TypeID attribute are checked against the unpack pack definitions.
            // Every definition node with the same name is gathered, and the first whose CPVER
            // range covers the device version is used.
            if (null != pastedField.Attributes["TypeID"])
            {
                sourceFieldList = unpackPackDoc.DocumentElement.SelectNodes("//" + pastedField.Name);
                matchingField = LocateFieldByCPVer(sourceFieldList, versionStr);
                //For combine type, make sure its id and type are correctly set
                if (matchingField != null && matchingField.Attributes["type"].Value.Equals("combine"))
                {
                    int count = 0;
                    bool blFoundBoundID = false;
                    // Each ID or TYPE child of the matching definition must have a sibling next to
                    // the pasted field. A missing one is created in pastedDoc and appended to the
                    // pasted field's parent, not under the pasted field itself.
                    for (int i = 0; i < matchingField.ChildNodes.Count; i++)
                    {
                        nodeName = matchingField.ChildNodes[i].Name;
                        if (nodeName.EndsWith("ID", StringComparison.Ordinal) || nodeName.EndsWith("TYPE", StringComparison.Ordinal))
                        {
                            string xpathQuery = CXMLProcess.GetXpathQuery(nodeName, Convert.ToInt32(sourceListID, NumberFormatInfo.InvariantInfo), -1);
                            XmlNode node = pastedField.SelectSingleNode(xpathQuery);
                            if (null == node)
                            {
                                // A created ID node takes the pasted field's text and a created
                                // TYPE node takes its TypeID value. Both carry the source list id,
                                // and carry a listlet id only when the source has one other than
                                // "-1".
                                XmlNode nodeId = pastedDoc.CreateElement(nodeName);
                                CreateAttribute(ref nodeId, sourceListID, sourceListLetID);
                                if (nodeName.EndsWith("ID", StringComparison.Ordinal))
                                {
                                    nodeId.InnerText = pastedField.InnerText;
                                    blFoundBoundID = true;
                                    count++;
                                }
                                else if (nodeName.EndsWith("TYPE", StringComparison.Ordinal))
                                {
                                    nodeId.InnerText = pastedField.Attributes["TypeID"].Value;
                                    blFoundBoundID = true;
                                    count++;
                                }
                                pastedField.ParentNode.AppendChild(nodeId);
                            }
                        }
                    }
                    //if ID type is not found, throw exception
                    if (blFoundBoundID && count != 2)
                    {
                        CCustomException ex = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.RESULT_COMBINE_FIELD_TYPE_BAD, NumberFormatInfo.InvariantInfo), this.GetType().ToString(), "PasteItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw ex;
                    }
                }
            }

            //Check if this field has been deprecated in the current device, 
            //if yes then replace node with the available one
            XmlNode checkField = null;
            // The current CP is looked up by name, list id and listlet id (-1 when absent). A
            // match copies its Applicable value onto the pasted field, which must already have an
            // Applicable attribute.
            cpXmlHandling.GetPtr2NodeIfExists(pastedField.Name, listID, listLetID, out checkField);
            if (checkField != null)
            {
                pastedField.Attributes["Applicable"].Value = checkField.Attributes["Applicable"].Value;
            }

            //Handle single paste dependency
            if (pastedField.Name.Equals("RC_INTANLGFX") || pastedField.Name.Equals("RC_INTANLGFX_M") ||
                pastedField.Name.Equals("RC_EXTANLGFX") || pastedField.Name.Equals("RC_EXTANLGFX_M") ||
                pastedField.Name.Equals("RC_IXTDIGFX_M") || pastedField.Name.Equals("RC_IXTDIGFX") ||
                pastedField.Name.Equals("RC_EXTDIGFX_M") || pastedField.Name.Equals("RC_EXTDIGFX"))
            {
                cpXmlHandling.HandleSinglePasteDpdncy(ref pastedField, ref pastedDoc);
            }
        }
        ///<Description>
        /// This iterative function processes each node in an XML tree.  It sends each found element node to be
        /// processed by PasteSingleInstanceField.
        ///</Description>
        ///<param name = "itemsProcessed">The arralist that log all the items that have been processed.</param>        
        ///<param name = "currentNode">Node that needs to be pasted.</param> 
        ///<param name = "pastedDoc">CP Document that the node has come from.</param> 
        ///<param name = "deletedItems">Arraylist of structure that store the deleted attribute of all the tagname that has less item than the current CP.</param>
        ///<param name = "depth">The depth level from where the paste has initiated.</param>
        private void IteratePasteFields(ref ArrayList itemsProcessed, ref XmlNode currentNode, ref XmlDocument pastedDoc, ref ArrayList deletedItems, int depth)
        {
            // A node with no children, or with only one text child, is one field value and is
            // pasted directly.
            if (currentNode.ChildNodes.Count == 0)
            {
                PasteSingleInstanceField(ref currentNode, ref pastedDoc, depth);
            }
            else if (currentNode.ChildNodes.Count >= 1)
            {
                if (currentNode.ChildNodes.Count == 1 && currentNode.ChildNodes[0].NodeType.Equals(XmlNodeType.Text))
                {
                    PasteSingleInstanceField(ref currentNode, ref pastedDoc, depth);
                }
                else
                {
                    //if it is multi-instance field, such as DP_WFDRMTXXETA_M etc
                    XmlNode tempNode;
                    // This collects every instance of the tag anywhere in the current CP, in
                    // document order, for comparison with the pasted document.
                    XmlNodeList oriCPSingleInstanceTags = cpXmlHandling.guiData.DocumentElement.SelectNodes("//" + currentNode.Name);
                    if (currentNode.ChildNodes[0].NodeType.Equals(XmlNodeType.Element))
                    {
                        XmlNode childNode = currentNode.ChildNodes[0];
                        if (childNode.ChildNodes.Count == 0 || childNode.ChildNodes[0].NodeType.Equals(XmlNodeType.Text))
                        {
                            // Renumbering runs only at depth 1 and only once per tag name.
                            // SelectNodes("//name") below already covers every instance in both
                            // documents, so a repeated sibling with the same name must not redo
                            // it. itemsProcessed records the name.
                            if (1 == depth && !itemsProcessed.Contains(currentNode.Name))
                            {
                                if (!currentNode.Name.Equals("TEL_CMP_TYPE"))
                                {
                                    XmlNodeList pastedSingleInstanceTags = pastedDoc.DocumentElement.SelectNodes("//" + currentNode.Name);
                                    // The first minCount pasted instances take, in document order,
                                    // the list id of the current CP instance at the same index
                                    // (the listlet id for DLL_TYPE). For example, with 5 pasted
                                    // and 3 current, pasted instances 0 to 2 take the current ids
                                    // and instances 3 and 4 are handled as extras below.
                                    int minCount = pastedSingleInstanceTags.Count;
                                    if (oriCPSingleInstanceTags.Count < pastedSingleInstanceTags.Count)
                                    {
                                        minCount = oriCPSingleInstanceTags.Count;
                                    }

                                    for (int i = 0; i < minCount; i++)
                                    {
                                        if (currentNode.Name.EndsWith("DLL_TYPE", StringComparison.Ordinal))
                                        {
                                            pastedSingleInstanceTags[i].Attributes[LISTLETID].Value = oriCPSingleInstanceTags[i].Attributes[LISTLETID].Value;
                                        }
                                        else
                                        {
                                            pastedSingleInstanceTags[i].Attributes[LISTID].Value = oriCPSingleInstanceTags[i].Attributes[LISTID].Value;
                                        }
                                    }

                                    //Case 1: pastedOptList Count> currentDocList Count
                                    if (pastedSingleInstanceTags.Count > oriCPSingleInstanceTags.Count)
                                    {
                                        // quantity is the number of pasted instances with no
                                        // counterpart in the current CP. The (UInt16) casts keep
                                        // only the low 16 bits of a larger count. The capacity
                                        // check throws before pastedDoc is changed.
                                        int quantity = pastedSingleInstanceTags.Count - oriCPSingleInstanceTags.Count;
                                        bool _use_first = true;
                                        ArrayList ids = new ArrayList();
                                        cpXmlHandling.GetMinAvailID(currentNode.Name, -1, (UInt16)quantity, ref ids);

                                        //get the dlh or dll node in current CP
                                        int listIDForSpecial = -1;
                                        if (currentNode.Name.EndsWith("DLL_TYPE", StringComparison.Ordinal))
                                        {
                                            listIDForSpecial = 0;//For dll, the list always starts with 0
                                        }
                                        if (!cpXmlHandling.CheckItemNum(currentNode.Name, listIDForSpecial, _use_first, (UInt16)quantity))
                                        {
                                            CCustomException ex = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.RESULT_CP_ITEM_EXCEED_MAX, NumberFormatInfo.InvariantInfo),
                                                this.GetType().ToString(), "PasteItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                            throw ex;
                                        }

                                        //Ptr to a dlh or dll block
                                        string parentXpth;
                                        XmlElement parentNode;
                                        // The DLL_TYPE parent is named by replacing the
                                        // DLL_TYPE-length suffix with DLT_TYPE and is looked up in
                                        // the current CP. CMP_TYPE gets a new empty element named
                                        // name + "_GRP". Any other tag with extra instances is
                                        // rejected.
                                        if (currentNode.Name.EndsWith("DLL_TYPE", StringComparison.Ordinal))
                                        {
                                            parentXpth = currentNode.Name.Substring(0, currentNode.Name.Length - DLL_TYPE.Length) + DLT_TYPE;

                                            // Both id attributes are required on a DLL_TYPE node
                                            // before its parent block can be located.
                                            if (null == currentNode.Attributes[LISTID] || null == currentNode.Attributes[LISTLETID])
                                            {
                                                CCustomException ex = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.RESULT_NULL_ATTRIBUTE, NumberFormatInfo.InvariantInfo),
                                                  this.GetType().ToString(), "IteratePasteFields", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                                throw ex;
                                            }

                                            int listID = Convert.ToInt32(currentNode.Attributes[LISTID].Value,NumberFormatInfo.InvariantInfo);
                                            // The DLT block is addressed by list id alone, so no
                                            // listlet id is given.
                                            int listLetID = -1;
                                            XmlNode originalListParentNode;
                                            cpXmlHandling.GetPtrToSpecificNode(parentXpth, listID, listLetID, out originalListParentNode);
                                            // The import is shallow: only the current CP's DLT
                                            // element and its attributes are copied. The moved
                                            // instances become its only children.
                                            parentNode = (XmlElement)pastedDoc.ImportNode(originalListParentNode, false);
                                        }
                                        else if (currentNode.Name.EndsWith("CMP_TYPE", StringComparison.Ordinal))
                                        {
                                            parentXpth = currentNode.Name + "_GRP";
                                            parentNode = pastedDoc.CreateElement(parentXpth);
                                        }
                                        else
                                        {
                                            CCustomException ex = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.RESULT_NO_ID_AVAILABLE, NumberFormatInfo.InvariantInfo),
                                              this.GetType().ToString(), "IteratePasteFields", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                            throw ex;
                                        }

                                        //Create new node inside parent node
                                        bool blUseFirst = true;
                                        // Extra instance i takes ids[i - oriCount]. With 3 current
                                        // and 5 pasted, instances 3 and 4 get ids[0] and ids[1].
                                        // The same id is written onto every child, so each child
                                        // must carry the LISTLETID attribute (DLL_TYPE) or the
                                        // LISTID attribute (otherwise).
                                        for (int i = oriCPSingleInstanceTags.Count; i < pastedSingleInstanceTags.Count; i++)
                                        {
                                            XmlNode newNode = pastedDoc.ImportNode(pastedSingleInstanceTags[i], true);
                                            if (currentNode.Name.EndsWith("DLL_TYPE", StringComparison.Ordinal))
                                            {
                                                blUseFirst = false;
                                                newNode.Attributes[LISTLETID].Value = ((int)ids[i - oriCPSingleInstanceTags.Count]).ToString(NumberFormatInfo.InvariantInfo);
                                                
                                            }
                                            else
                                            {
                                                blUseFirst = true;
                                                newNode.Attributes[LISTID].Value = ((int)ids[i - oriCPSingleInstanceTags.Count]).ToString(NumberFormatInfo.InvariantInfo);                                              
                                            }

                                            for (int j = 0; j < newNode.ChildNodes.Count; j++)
                                            {
                                                
                                                    if (blUseFirst)
                                                    {
                                                        newNode.ChildNodes[j].Attributes[LISTID].Value = ((int)ids[i - oriCPSingleInstanceTags.Count]).ToString(NumberFormatInfo.InvariantInfo);
                                                    }
                                                    else
                                                    {
                                                        newNode.ChildNodes[j].Attributes[LISTLETID].Value = ((int)ids[i - oriCPSingleInstanceTags.Count]).ToString(NumberFormatInfo.InvariantInfo);
                                                    }
                                                

                                            }
                                            // The renumbered copy goes under the new parent block
                                            // and the original is removed from where it was. Each
                                            // extra instance therefore ends up in exactly one
                                            // place.
                                            parentNode.AppendChild(newNode);
                                            pastedSingleInstanceTags[i].ParentNode.RemoveChild(pastedSingleInstanceTags[i]);
                                        }
                                        // The block is appended to the document root only after
                                        // all extras are moved in. Every extra instance of this
                                        // tag ends up in one block at the end of the document.
                                        pastedDoc.DocumentElement.AppendChild(parentNode);
                                    }
                                    //Case 2: pastedOptList Count <currentDocList Count
                                    else if (oriCPSingleInstanceTags.Count > pastedSingleInstanceTags.Count)
                                    {
                                        SortedList sl = new SortedList();
                                        int listID = -1;
                                        int listLetID = -1;
                                        for (int i = pastedSingleInstanceTags.Count; i < oriCPSingleInstanceTags.Count; i++)
                                        {
                                            listID = Convert.ToInt32(oriCPSingleInstanceTags[i].Attributes[LISTID].Value, NumberFormatInfo.InvariantInfo);
                                            int id = listID;
                                            if (null != oriCPSingleInstanceTags[i].Attributes[LISTLETID])
                                            {
                                                listLetID = Convert.ToInt32(oriCPSingleInstanceTags[i].Attributes[LISTLETID].Value, NumberFormatInfo.InvariantInfo);
                                                id = listLetID;
                                            }
                                            DeleteItemDataNewID delItem = new DeleteItemDataNewID(currentNode.Name, listID, listLetID, -1, -1);
                                            sl.Add(id, delItem);
                                        }
                                        deletedItems.Add(sl);
                                    }
                                }
                                else
                                {
                                    XmlNodeList pastedSingleInstanceTags = pastedDoc.DocumentElement.SelectNodes("//" + currentNode.Name);
                                    if (pastedSingleInstanceTags.Count > oriCPSingleInstanceTags.Count)
                                    {
                                        // The loop walks backwards from the last surplus instance
                                        // to the first index past the current count.
                                        for (int i = pastedSingleInstanceTags.Count - 1; i >= oriCPSingleInstanceTags.Count; i--)
                                        {
                                            pastedSingleInstanceTags[i].ParentNode.RemoveChild(pastedSingleInstanceTags[i]);
                                        }
                                    }
                                }
                                itemsProcessed.Add(currentNode.Name);
                            }
                        }
                    }

                    // depth goes up once, before the first child, so every child of this node is
                    // visited at depth + 1. Because depth is passed by value, the caller's depth
                    // is unchanged. Children at depth 2 or more have their ids rewritten from
                    // their parent in PasteSingleInstanceField.
                    for (int i = 0; i < currentNode.ChildNodes.Count; i++)
                    {
                        tempNode = currentNode.ChildNodes[i];
                        if (0 == i)
                        {
                            depth++;
                        }
                        IteratePasteFields(ref itemsProcessed, ref tempNode, ref pastedDoc, ref deletedItems, depth);
                    }
                }
            }
        }
        ///<Description>
        /// This function accepts an XmlDocument and performs various checks and modifications against a the loaded cp informatin 
        ///database to confirm that the data presented is valid.
        ///</Description>   
        ///<param name = "xmlBuffer">Xml data in string formate that needs to be modified</param>
        public void ModifyItem(ref string xmlBuffer)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                LoadXmlString(ref doc, xmlBuffer);

                XmlDocument modifiedDoc = null;
                // There is no separate check document here, so null is passed in its place.
                cpXmlHandling.SetUpdatedCP("Modify", true, ref doc, ref modifiedDoc);
                // xmlBuffer is replaced only after SetUpdatedCP returns.
                xmlBuffer = doc.OuterXml;
            }
            catch (CCustomException ex1)
            {
                throw ex1;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
        }
        ///<Description>
        /// This function accepts an XmlDocument and performs various checks and modifications against a the loaded cp informatin 
        ///database to confirm that the data presented is valid.
        ///Ths function accepts two XMLDocuments.  The second is the "CHECK" document.  The first doc is the "UPDATE document.
        ///This function will load the update document into the cp structure, and then do a check comparison against the built
        ///in check document.  In this case, when CHECK_XML_1 is set to CHECK_XML_2, the CHECK_XML_2 will only mirror the structure
        ///of the UPDATE_XML_1 and will only populate values that have been changed from the prvious state
        ///</Description>
        ///<param name = "updXml">Xml data for modify in string formate</param>
        ///<param name = "chckXml">Xml data for check in string formate</param>
        public void ModifyItem(ref string updXml, ref string chckXml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                LoadXmlString(ref doc, updXml);
                XmlDocument checkDoc = new XmlDocument();
                LoadXmlString(ref checkDoc, chckXml);
                cpXmlHandling.SetUpdatedCP("Modify", true, ref doc, ref checkDoc);
                // Both buffers are replaced only after SetUpdatedCP returns.
                updXml = doc.OuterXml;
                chckXml = checkDoc.OuterXml;
            }
            catch (CCustomException ex1)
            {
                throw ex1;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
        }
        ///<Description>
        /// This function moves a LiID or LiLetID on an interprefix basis.
        ///</Description> 
        ///<param name = "tagName">The tag name of the field that needs to be moved.</param>
        ///<param name = "sourceListID">The source listid of the field.</param>
        ///<param name = "destListD">The destination listid of the field.</param>
        ///<param name = "sourceListLetID">The source listid-let of the field.</param>
        ///<param name = "destListLetID">The destination listid-let of the field.</param>
        public void MoveItem(string tagName, int sourceListID, int destinationListID, int sourceListLetID, int destinationListLetID)
        {
            try
            {
                //move item without recognizing of source SpecialListType 
                cpXmlHandling.MoveItem(tagName, sourceListID, sourceListLetID, destinationListID, destinationListLetID);
            }
            catch (CCustomException ex1)
            {
                throw ex1;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
        }
        ///<Description>
        /// This function returns an XmlDocument of the currently loaded CP parameter set.
        ///</Description>   
        ///<param name = "cpDoc">The current CP string</param>
        public void GetEntireDocument(ref string cpDoc)
        {
            try
            {
                cpDoc = cpXmlHandling.guiData.OuterXml;
            }
            catch (CCustomException ex1)
            {
                throw ex1;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
        }
        ///<Description>
        /// This function accepts an XmlDocument that is to be passed to the CP division.  The purpose of this is to 
        /// pass a gui structured set of parameters to the cp... they can then use the get's to retrieve and operate
        /// on this information.
        ///</Description>           
        public void SetEntireDocument(string doc)
        {
            try
            {
                // LoadXml replaces the whole content of the current CP document. Text that is not
                // well-formed XML raises XmlException, which goes to HandleE.
                cpXmlHandling.guiData.LoadXml(doc);
            }
            catch (CCustomException ex1)
            {
                throw ex1;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
        }
        ///<Description>
        /// This function accepts an XmlDocument that is to be passed to the CP division.  The purpose of this is to 
        /// pass a gui structured set of parameters to the cp... they can then use the get's to retrieve and operate
        /// on this information.
        ///</Description>   
        ///<param name = "cpDoc">XmlDocument that is to be passed</param>
        public void RecoverCP(XmlDocument cpDoc)
        {
            try
            {
                cpXmlHandling.RecoverCP(cpDoc);
            }
            catch (CCustomException ex1)
            {
                throw ex1;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
        }
        ///<Description>
        /// This function accepts an XmlDocument that is to be passed to the CP division.  The purpose of this is to 
        /// pass a gui structured set of parameters to the cp... they can then use the get's to retrieve and operate
        /// on this information.
        ///</Description>   
        ///<param name = "cpDoc">XmlDocument in string format that is to be passed</param>
        public void RecoverCP(string cpDoc)
        {
            try
            {
                cpXmlHandling.RecoverCP(cpDoc);
            }
            catch (CCustomException ex1)
            {
                throw ex1;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
        }

        ///<Description>
        /// This function gets the range of the specified fields that is passed.
        ///</Description>
        ///<param name = "tagName">tag name of the field</param>
        ///<param name = "listID">list ID of the field</param>
        ///<param name = "listLetID">list let ID of the field</param>
        ///<param name = "fieldRanges">the field range in xml format in string returned to the caller</param>
        public void GetRanges(ArrayList tagName, ArrayList listID, ArrayList listLetID, ref string fieldRanges)
        {
            try
            {
                XmlDocument singleXmlDoc = new XmlDocument();
                XmlDocument xmlDoc = new XmlDocument();
                //Load a initial xml string
                LoadXmlString(ref xmlDoc, "<UPDATES></UPDATES>");

                //Retrieve value of each item and save them in specified xml document
                for (int i = 0; i < tagName.Count; i++)
                {
                    // tagName, listID and listLetID are parallel lists, so entry i of each
                    // describes one field. listID and listLetID entries may be numbers or numeric
                    // strings because Convert.ToInt32 accepts both.
                    cpXmlHandling.RetrieveRange((string)tagName[i], Convert.ToInt32(listID[i], NumberFormatInfo.InvariantInfo), Convert.ToInt32(listLetID[i], NumberFormatInfo.InvariantInfo), ref singleXmlDoc);
                    // singleXmlDoc is reused on every pass. Only its root is deep-copied into the
                    // UPDATES result.
                    XmlNode importNode = xmlDoc.ImportNode(singleXmlDoc.DocumentElement, true);
                    xmlDoc.DocumentElement.AppendChild(importNode);
                }
                // With an empty tagName list the result is just the empty UPDATES root.
                fieldRanges = xmlDoc.OuterXml;
            }
            catch (CCustomException ex1)
            {
                throw ex1;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
        }
        ///<Description>
        /// This function is called to validate whether a particular field is available
        /// under the current device.  If it is valid, true is returned, else false
        ///</Description>
        ///<param name = "tagName">The name of the field in question.</param>
        ///<param name = "type">(not actually used).</param>
        ///<param name = "avail">true if field name is valid, false if its invalid</param>
        public void ValidateAvail(string tagName, string type, out bool avail)         
        {
            // avail starts false, so any path that leaves early through an exception reports the
            // field as unavailable.
            avail = false;
            try
            {
                // For these tags the CP must first hold data. If the retrieved UPDATES root has no
                // children, the answer is false without consulting fldRange.
                if (tagName.Equals("CS_AVAIL_MEMORY", StringComparison.Ordinal) || tagName.StartsWith("CS_LANGPACK", StringComparison.Ordinal))
                {
                    ArrayList tagNamesArray = new ArrayList();
                    ArrayList listIdArray = new ArrayList();
                    ArrayList listLetIdArray = new ArrayList();
                    // CS_LANGPACK_CHART is checked for data under CS_LANGPACK_TYPE.
                    if (tagName.Equals(CS_LANGPACK_CHART))
                    {
                        tagNamesArray.Add(CS_LANGPACK_TYPE);
                    }
                    else
                    {
                        tagNamesArray.Add(tagName);
                    }
                    listIdArray.Add(-1);
                    listLetIdArray.Add(-1);
                    string fieldRanges = string.Empty;
                    RetrieveItem(tagNamesArray, listIdArray, listLetIdArray, ref fieldRanges);
                    XmlDocument xmlDoc = new XmlDocument();
                    LoadXmlString(ref xmlDoc, fieldRanges);
                    if (0 == xmlDoc.DocumentElement.ChildNodes.Count)
                    {
                        avail = false;
                        return;
                    }

		    fldRange.ValidateAvail(tagName, type, out avail);
                }                
                else
                {
		    	// fldRange decides first, and the device-specific checks below can only turn a
		    	// true result into false.
		    	fldRange.ValidateAvail(tagName, type, out avail);	
                    if (avail)
                    {
                        XmlNode thisNode;
                        switch (tagName)
                        {
                            case "RC_DTMFTONEEN":
                            case "RC_DTMFACTDUR":
                                //If the chipset doesn't support DTMF, then these is not avail
                                cpXmlHandling.GetPtrToSpecificNode("FD_DTMFCAPBL", 0, -1, out thisNode);
                                if (thisNode.InnerText.Equals("0"))
                                {
                                    avail = false;
                                }
                                else
                                    avail = true;
                                break;
                            case "CS_PSDTVER":
                            case "CS_BLVER":
                                cpXmlHandling.GetPtr2NodeIfExists(tagName, 0, -1, out thisNode);
                                // These version fields count as available only when the node
                                // exists and has non-empty text.
                                if (thisNode == null || thisNode.InnerText.Length == 0)
                                {
                                    avail = false;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    return;
                }                  
            }
            catch (CCustomException ex1)
            {
                throw ex1;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
        }
        ///<Description>
        /// This function collects the feature fields of the feature description block
        /// that is passed into a new document.
        ///</Description>
        ///<param name = "featDescBlock">The Feature description block as an XmlNode.</param>
        ///<param name = "featFieldsXml">The returned structure.</param>
        private void GetFeatureFlds(XmlNode featDescBlock, out XmlDocument featFieldsXml)
        {
            ArrayList resultList = fldRange.GetFeatureFlds();

            featFieldsXml = new XmlDocument();
            XmlElement root = featFieldsXml.CreateElement(featDescBlock.Name);
            featFieldsXml.AppendChild(root);

            for (int i = 0; i < resultList.Count; i++)
            {
                // Each name returned by fldRange must be a direct child element of featDescBlock,
                // and the indexer takes the first one with that name. The new root has the block's
                // name but none of its attributes.
                XmlNode node = featFieldsXml.ImportNode(featDescBlock[(string)resultList[i]], true);
                featFieldsXml.DocumentElement.AppendChild(node);
            }
        }
        ///<Description>
        /// This function takes a string which represents a typeID, and returns a typeStruct of the attributes of that typeID.
        ///</Description>        
        ///<param name = "typeIDString">Type ID Integer.</param>
        ///<param name = "structure">Type structure.</param>
        private void GetStructureInfoByTypeIDString(string typeID, out TypeStruct structure)
         {
             structure = new TypeStruct();
             CCustomExceptionHandler.HandleNew(structure);
             try
             {
                 XmlNode docRoot = typeIDDoc.DocumentElement;
                 // typeID is evaluated as an XPath relative to the root, so it selects the first
                 // child element with that name. A name that is not valid XPath throws
                 // XPathException.
                 XmlNode docNode = docRoot.SelectSingleNode(typeID);
                 if (null == docNode)
                 {
                     CCustomException ex = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.RESULT_INCORRECT_TYPE_ID, NumberFormatInfo.InvariantInfo), this.GetType().ToString(), "GetStructureInfoByTypeIDString", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                     throw ex;
                 }
                 structure.typeID = docNode.Name;
                 // CPVAL must parse as an unsigned 16-bit value (0 to 65535). Otherwise Parse
                 // throws FormatException or OverflowException.
                 structure.typeIDInteger = UInt16.Parse(docNode[CPVAL].InnerText, NumberFormatInfo.InvariantInfo);
                 structure.structure = docNode[STRUCTURE].InnerText;

                 //Get Access Attribute
                 if (docNode[ACCESS].InnerText.Equals(READONLY))
                 {
                     structure.blReadOnly = true;
                 } 
                 else 
                 {
                     structure.blReadOnly=false;
                 }

                 //Get associated type attribute
                 if (null != docNode.Attributes[ASSOCIATEDTYPE])
                 {
                     structure.sAssociatedTypeID = docNode.Attributes[ASSOCIATEDTYPE].Value;
                 }
                 else
                 {
                     structure.sAssociatedTypeID = string.Empty;
                 }

                 //Get Attribute "ListLetNeeded"
                 if (null != docNode.Attributes[LISTLETNEEDED])
                 {
                     // Only the exact value "1" turns isListLetNeeded on. Any other value, or a
                     // missing attribute, leaves it off.
                     if (docNode.Attributes[LISTLETNEEDED].Value.Equals("1"))
                     {
                         structure.isListLetNeeded = true;
                     }
                     else
                     {
                         structure.isListLetNeeded = false;
                     }
                 }
                 else
                 {
                     structure.isListLetNeeded = false;
                 }

                 // A named associated type must itself exist as a child of the root, or the lookup
                 // fails with RESULT_INCORRECT_TYPE_ID. With no associated type,
                 // sAssociateStructure and usAssociatedTypeID are left at their struct defaults.
                 if (structure.sAssociatedTypeID.Length !=0)
                 {
                     docNode = null;
                     docNode = docRoot.SelectSingleNode(structure.sAssociatedTypeID);
                     if (null != docNode)
                     {
                         structure.sAssociateStructure = docNode[STRUCTURE].InnerText;
                         structure.usAssociatedTypeID = UInt16.Parse(docNode[CPVAL].InnerText, NumberFormatInfo.InvariantInfo);
                     }      
                     else
                     {
                         CCustomException ex = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.RESULT_INCORRECT_TYPE_ID, NumberFormatInfo.InvariantInfo), this.GetType().ToString(), "GetStructureInfoByTypeIDString", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                         throw ex;
                     }
                 }  
             }
             catch (CCustomException ex1)
             {
                 throw ex1;
             }
             catch (Exception e)
             {
                 CCustomExceptionHandler.HandleE(e);
             }
         }

        ///<Description>
        /// This function takes an Int that represents a typeIDInteger, and returns a boolean: 
        /// true if the type exists.  It also returns a structure of the attributes of that typeID.
        /// If the function gets a false return, it is still safe to check the structure struct
        /// because fields we are still unable to determine (due to error) are defaulted.
        ///</Description>
        ///<param name = "typeIDInteger">Type ID Integer.</param>
        ///<param name = "structure">Type structure.</param>
        private bool GetStructureInfoByTypeIDInt(UInt16 typeIDInteger, out TypeStruct structure)
        {            
            bool blReturn = false;
            structure = new TypeStruct();
            try
            {
                for (int i = 0; i < typeIDDoc.DocumentElement.ChildNodes.Count; i++)
                {
                    if (typeIDDoc.DocumentElement.ChildNodes[i].NodeType == XmlNodeType.Element)
                    {
                        try
                        {
                            XmlNode docNode = typeIDDoc.DocumentElement.ChildNodes[i];
                            // The match is on exact text against the invariant decimal form, so
                            // CPVAL text such as "07" never matches 7. The first matching element
                            // wins.
                            if (docNode[CPVAL].InnerText.Equals(typeIDInteger.ToString(NumberFormatInfo.InvariantInfo)))
                            {
                                structure.typeID = docNode.Name;
				structure.typeIDInteger = typeIDInteger;
                                structure.structure = docNode[STRUCTURE].InnerText;

                                //Get Access Attribute
                                if (docNode[ACCESS].InnerText.Equals(READONLY))
                                {
                                    structure.blReadOnly = true;
                                }
                                else
                                {
                                    structure.blReadOnly = false;
                                }

                                //Get associated type attribute
                                if (null != docNode.Attributes[ASSOCIATEDTYPE])
                                {
                                    structure.sAssociatedTypeID = docNode.Attributes[ASSOCIATEDTYPE].Value;
                                }
                                else
                                {
                                    structure.sAssociatedTypeID = string.Empty;
                                }

                                //Get Attribute "ListLetNeeded"
                                if (null != docNode.Attributes[LISTLETNEEDED])
                                {
                                    if (docNode.Attributes[LISTLETNEEDED].Value.Equals("1"))
                                    {
                                        structure.isListLetNeeded = true;
                                    }
                                    else
                                    {
                                        structure.isListLetNeeded = false;
                                    }
                                }
                                else
                                {
                                    structure.isListLetNeeded = false;
                                }

                                if (structure.sAssociatedTypeID.Length != 0)
                                {
                                    docNode = typeIDDoc.DocumentElement.SelectSingleNode(structure.sAssociatedTypeID);
                                    if (null != docNode)
                                    {
                                        structure.sAssociateStructure = docNode[STRUCTURE].InnerText;
                                        structure.usAssociatedTypeID = UInt16.Parse(docNode[CPVAL].InnerText, NumberFormatInfo.InvariantInfo);
                                    }
                                    else
                                    {
                                        CCustomException ex = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.RESULT_INCORRECT_TYPE_ID_INTEGER, NumberFormatInfo.InvariantInfo), this.GetType().ToString(), "GetStructureInfoByTypeIDInt", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                        throw ex;
                                    }
                                }
                                else
                                {
                                    // With no associated type, the associated fields are set to
                                    // empty and 0.
                                    structure.sAssociateStructure = string.Empty;
                                    structure.usAssociatedTypeID = 0;
                                }
                                blReturn = true;
                                break;
                            }
                        }
                        catch
                        {
                            // Any failure while reading a matching entry is reported as
                            // RESULT_INCORRECT_TYPE_ID_INTEGER. This includes a missing CPVAL,
                            // STRUCTURE or ACCESS child, a CPVAL outside the UInt16 range, and the
                            // exception thrown just above. Every element child before the match
                            // must also have a CPVAL child.
                            CCustomException ex = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.RESULT_INCORRECT_TYPE_ID_INTEGER, NumberFormatInfo.InvariantInfo), this.GetType().ToString(), "GetStructureInfoByTypeIDInt", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw ex;
                        }
                    } 
                }
            }
            catch (CCustomException ex1)
            {
                throw ex1;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
            // false means no entry matched, and structure keeps its default field values.
            return blReturn;
        }

        ///<Description>
        /// This function gets the content of the specified field.
        ///</Description>
        ///<param name = "fieldID">Tagname of the field.</param>
        ///<param name = "listIDValue">The list id value of the field, if not applicable then pass -1.</param>
        ///<param name = "listLetIDValue">The listlet id value of the field, if not applicable then pass -1.</param>
        ///<param name = "fieldValue">Output the content of the field.</param>
        public void GetSingleFieldValue(string fieldID, int listIDValue, int listLetIDValue, ref string fieldValue)
        {
            try
             {
                // When no CP document is loaded, nothing is read and fieldValue keeps the value
                // passed in.
                if(null!=cpXmlHandling.guiData.DocumentElement)
                {
                    cpXmlHandling.GetFieldValue(fieldID, listIDValue, listLetIDValue, ref fieldValue);
                }
             }
             catch (CCustomException ex1)
             {
                 throw ex1;
             }
             catch (Exception e)
             {
                 CCustomExceptionHandler.HandleE(e);
             }
        }
        ///<Description>
        /// This function locates the appropriate value in a XmlNodeList, and returns that XmlNode.
        /// If a valid result is not found, then null is returned.
        ///</Description>
        ///<param name = "fieldList">A node list of the field that its node name does not end with "_DLH_TYPE".</param>
        ///<param name = "ver">Device CP Version Information.</param>
        ///<returns>Returns the assciated value.</returns>
        private static XmlNode LocateFieldByCPVer(XmlNodeList fieldList, string deviceVer)
        {

            XmlNode matchingField = null;
            try
            {
                // The result is the first node in document order whose CPVER range covers the
                // version.
                for (int fieldCount = 0; fieldCount < fieldList.Count; fieldCount++)
                {
                    string cpVerRange = fieldList[fieldCount].Attributes["CPVER"].Value;
                    if (ApplicableCheck(cpVerRange, deviceVer))
                    {
                        matchingField = fieldList[fieldCount];
                        break;
                    }
                }
            }
            catch (CCustomException)
            {
                return null;
            }
            catch (Exception)
            {
                return null;
            }
            return matchingField;
        }
        //<Description>
        //This function is used to check if the give cp version number lies between the specified range
        //through possible "NA" versions.
        //</Description>
        //<param name = "cpVerRange">CPVER AttributeValue that is obtained from the field name node.</param>
        //<param name = "ver">The version that needs to be checked inthe given range</param>
        public static bool ApplicableCheck(string cpVerRange, string deviceVer)
        {
            bool applicableCheck = false;
            int i = 0, indexOfCommaInRange = -1;
            string currRange = string.Empty;
            // cpVerRange is a comma-separated list of ranges, each trimmed and tested in turn
            // until one matches. For example, "R1, R2" tests "R1" and then "R2". The loop tests
            // every segment that ends in a comma.
            while (-1 != cpVerRange.IndexOf(',', i))
            {
                indexOfCommaInRange = cpVerRange.IndexOf(',', i);
                currRange = cpVerRange.Substring(i, indexOfCommaInRange - i).Trim();
                if (CXMLProcess.CompareCPVersion(currRange,deviceVer))
                {
                    applicableCheck = true;
                    break;
                }
                i = indexOfCommaInRange + 1;
            }

            if (false == applicableCheck)
            {
                // The text after the last comma, or the whole string when there is no comma, is
                // tested here. A null cpVerRange throws before this point.
                currRange = cpVerRange.Substring(i).Trim();
                if (CXMLProcess.CompareCPVersion(currRange, deviceVer))
                {
                    applicableCheck = true;
                }
            }
            return applicableCheck;
        }
        ///<Description>
        /// This function sets the default attribute values to the fileds passed.
        ///</Description>
        ///<param name = "field">Field name node.</param>
        private void CreateDefAttribute(ref XmlNode field)
        {
            try
            {
                XmlAttribute applAttribute, listIdAttribute;
                XmlDocument xmlDoc = field.OwnerDocument;
                applAttribute = xmlDoc.CreateAttribute("Applicable");

                string applString = string.Empty;
                string temp;
                if (fldRange.ValidateAvail(field.Name,out temp)) 
                {
                	applString = "Enabled";
                } else {
                	applString = "NA";
                }
                applAttribute.Value = applString;
                // XmlAttributeCollection.Append replaces any existing attribute with the same
                // name, so calling this again only resets the values. field must be an element, or
                // Attributes is null.
                field.Attributes.Append(applAttribute);

                listIdAttribute = xmlDoc.CreateAttribute(LISTID);
                // The default list id is always "0".
                listIdAttribute.Value = "0";
                field.Attributes.Append(listIdAttribute);
            }

            catch (CCustomException ex1)
            {
                throw ex1;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
        }
        ///<Description>
        /// This function sets the attributes values to the fileds passed.
        ///</Description>
        ///<param name = "field">Field name node.</param>
        /// <param name = "listID">List ID Attribute value.</param>
        /// <param name = "listLetID">List Let ID Attribute value.</param>
        private void CreateAttribute(ref XmlNode field, string listID, string listLetID)
        {
            try
            {
                XmlAttribute applAttribute, listIdAttribute;
                XmlDocument xmlDoc = field.OwnerDocument;
                applAttribute = xmlDoc.CreateAttribute("Applicable");
                string applString = string.Empty;
                string temp;
                if (fldRange.ValidateAvail(field.Name,out temp)) 
                {
                	applString = "Enabled";
                } else {
                	applString = "NA";
                }
                applAttribute.Value = applString;
                field.Attributes.Append(applAttribute);

                listIdAttribute = xmlDoc.CreateAttribute(LISTID);
                listIdAttribute.Value = listID;
                field.Attributes.Append(listIdAttribute);
                // The "-1" listlet value means "none", so no listlet attribute is added for it.
                if (!listLetID.Equals("-1"))
                {
                    XmlAttribute listLetIdAttrib = xmlDoc.CreateAttribute(LISTLETID);
                    listLetIdAttrib.Value = listLetID;
                    field.Attributes.Append(listLetIdAttrib);
                }
            }
            catch (CCustomException ex1)
            {
                throw ex1;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
        }
        ///<Description>
        /// This function sets the attributes values to the fileds passed.
        ///</Description>
        ///<param name = "field">Field name node.</param>
        ///<param name = "applicable">Applicable Attribute value.</param>
        ///<param name = "listIDValue">List ID Attribute value.</param>
        private static void CreateAttribute(ref XmlNode field, string applicable, int listIDValue)
        {
            try
            {
                XmlAttribute applAttribute, listIdAttribute;
                XmlDocument xmlDoc = field.OwnerDocument;
                applAttribute = xmlDoc.CreateAttribute("Applicable");
                // The caller supplies the Applicable value here and no listlet attribute is ever
                // added.
                applAttribute.Value = applicable;
                field.Attributes.Append(applAttribute);

                listIdAttribute = xmlDoc.CreateAttribute(LISTID);
                listIdAttribute.Value = listIDValue.ToString(NumberFormatInfo.InvariantInfo);
                field.Attributes.Append(listIdAttribute);
            }
            catch (CCustomException ex1)
            {
                throw ex1;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
        }

        ///<Description>
        /// This function checks a string (typeID) , and returns a string of that types parent.
        /// <param name = "typeID">For example, typeID=PARAM_I2DCFDR_DLH_TYPE, the method will return PARAM_I2DCFDR_DLT_TYPE.</param>
        ///</Description>
        ///<returns>parent type.</returns>
        private static string GetListParentTagByTypeID(string typeID)
        {
            int typeIDLength = typeID.Length;
            string parentType = string.Empty;
            
           if ((typeID.EndsWith("DLH_TYPE", StringComparison.Ordinal)) || (typeID.EndsWith("DLL_TYPE", StringComparison.Ordinal)))
            {
                // The last "DLT_TYPE".Length characters are replaced by "DLT_TYPE", so
                // PARAM_I2DCFDR_DLH_TYPE becomes PARAM_I2DCFDR_DLT_TYPE. A typeID shorter than
                // that suffix makes Substring throw.
                parentType = typeID.Substring(0, typeIDLength - "DLT_TYPE".Length) + "DLT_TYPE";
            }
            else
            {
                parentType = typeID.Substring(0, typeIDLength - "DLT_TYPE".Length) + "DLT_TYPE";
            }
            return parentType;
        }
  
        ///<Description>
        /// This function verifies whether an ArrayList is empty.  If it is, an exception is thrown.
        ///</Description>
        private void NoEmptyArrayListAllowed(ArrayList al)
        {
            // A null list throws NullReferenceException here rather than the custom exception.
            if (0 == al.Count)
            {
                CCustomException ex = CCustomExceptionHandler.CreateException(Convert.ToUInt32(CCustomException.HRESULT.RESULT_EMPTY_ARRLIST, NumberFormatInfo.InvariantInfo), this.GetType().ToString(), "NoEmptyArrayListAllowed", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw ex;
            }
        }
    }
}
