/*
 * Answers requests for cached XML nodes picked by a tag name, a list ID and a list-let ID, and
 * returns them as copies under a new UPDATES root. It also declares a validation-type enum and
 * small holders for delete requests and field values. GetNodeUsingID rejects a list-let ID given
 * without a list ID, then asks the range object whether the tag applies and, if not, returns a
 * single Applicable="NA" element. Otherwise it clears the cache when the refresh flag is set,
 * calls SetNodesInTable for a tag with no entry yet, and walks a two-level hashtable in which -1
 * means "any".
 */
using System;
using System.Data.Common;
using System.Collections;
using System.Linq;
using System.Xml;
using phoenix_interfaces;
using xml_handler;
using System.Reflection;
using System.Globalization;
using System.Runtime.Remoting.Messaging;
using custom_exception;

namespace phoenix_cpservices
{
    //this class is dependant on the cptags and rangeobj class

    public partial class CCPXmlHandling
    {
        #region NodeCaching
        public partial class NodeCache
        {
            /// <summary>
            /// Builds a new document whose root is UPDATES and fills it from the cache, using -1 as
            /// a wildcard: (-1,-1) returns every node under the tag, (5,-1) returns every list-let
            /// under list 5, and (5,3) returns at most one node. A list or list-let ID that is not
            /// in the table gives an empty UPDATES root rather than an error.
            /// </summary>
            public void GetNodeUsingID(string tagNameStr, int listID, int listLetID,
                out XmlDocument returnXmlNode)
            {
                returnXmlNode = new XmlDocument();

                CCustomException customException;

                if (null == returnXmlNode)
                {
                    customException = CCustomExceptionHandler.CreateException((uint)EExceptionErrorCodes.XML_NULL_VALUE_BY_REF,
                        GetType().ToString(), "GetNodeUsingID", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw customException;
                }

                // Declare new root
                XmlNode rootNode = returnXmlNode.CreateNode(XmlNodeType.Element, "UPDATES", string.Empty);
                returnXmlNode.AppendChild(rootNode);

                // A specific list-let ID is meaningless without its list ID, so this pair throws
                // NODE_CACHE_CORRUPT before the cache is read or refreshed.
                if (listID == -1 && listLetID != -1)
                {
                    customException = CCustomExceptionHandler.CreateException((uint)EExceptionErrorCodes.NODE_CACHE_CORRUPT,
                        GetType().ToString(), "GetNodeUsingID", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw customException;
                }

                string validString;
                // When the tag is not available, the reply is one element named after the tag with
                // Applicable="NA". The cache is neither refreshed nor loaded on this path.
                if (false == cpXmlHandlingObj.fldRangeObj.ValidateAvail(tagNameStr, out validString))
                {
                    // Return XML Doc
                    XmlNode resultNode = returnXmlNode.CreateNode(XmlNodeType.Element, tagNameStr, string.Empty);
                    ((XmlElement)resultNode).SetAttribute("Applicable", "NA");
                    rootNode.AppendChild(resultNode);
                    return;
                }

                // The refresh has to come before the key check below. Otherwise stale entries
                // would satisfy ContainsKey and SetNodesInTable would be skipped for them.
                CheckCacheStatus();

                if(!nodeHashTable.ContainsKey(tagNameStr))
                {
                    SetNodesInTable(tagNameStr);
                }

                XmlNodeArrayList nodeTempList = new XmlNodeArrayList();
                
                // nodeHashTable maps a tag to a Hashtable keyed by list ID. Each of those maps
                // list-let IDs to a NumberNodePair.
                if (-1 == listID && -1 == listLetID)
                {
                    if (true == nodeHashTable.Contains(tagNameStr))
                    {
                        Hashtable listIDTable = (Hashtable)nodeHashTable[tagNameStr];
                        foreach (int inumID in listIDTable.Keys)
                        {
                            Hashtable listLetIDTable = (Hashtable)listIDTable[inumID];
                            foreach (int inumLID in listLetIDTable.Keys)
                            {
                                NumberNodePair nodeTempPair = (NumberNodePair)listLetIDTable[inumLID];
                                nodeTempList.Add(nodeTempPair);
                            }
                        }
                    }
                }
                else if (-1 != listID && -1 == listLetID)
                {
                    if (true == nodeHashTable.Contains(tagNameStr))
                    {
                        Hashtable listIDTable = (Hashtable)nodeHashTable[tagNameStr];
                        if (true == listIDTable.ContainsKey(listID))
                        {
                            Hashtable listLetIDTable = (Hashtable)listIDTable[listID];
                            foreach (int inumLID in listLetIDTable.Keys)
                            {
                                NumberNodePair nodeTempPair = (NumberNodePair)listLetIDTable[inumLID];
                                nodeTempList.Add(nodeTempPair);
                            }
                        }
                    }
                }
                else if (-1 != listID && -1 != listLetID)
                {
                    if (true == nodeHashTable.Contains(tagNameStr))
                    {
                        Hashtable listIDTable = (Hashtable)nodeHashTable[tagNameStr];
                        if (true == listIDTable.ContainsKey(listID))
                        {
                            Hashtable listLetIDTable = (Hashtable)listIDTable[listID];
                            if (true == listLetIDTable.ContainsKey(listLetID))
                            {
                                NumberNodePair nodeTempPair = (NumberNodePair)listLetIDTable[listLetID];
                                nodeTempList.Add(nodeTempPair);
                            }
                        }
                    }
                }

                //clone the existing cache node to return as we do not want that node to be modified
                for (int inumIndex = 0; inumIndex < nodeTempList.Count; ++inumIndex)
                {
                    // ImportNode with deep set to true copies the node and its whole subtree. It
                    // also makes returnXmlNode the owner of the copy, which AppendChild requires.
                    XmlNode nodeTemp = returnXmlNode.ImportNode(nodeTempList[inumIndex], /*deep*/true);
                    // DocumentElement is the UPDATES node appended above, so every match becomes a
                    // direct child of the root.
                    returnXmlNode.DocumentElement.AppendChild(nodeTemp);
                }
            }

            /// <summary>
            /// When needFresh is set, empties the whole cache and clears the flag. Tags are then
            /// reloaded one by one as GetNodeUsingID asks for them.
            /// </summary>
            private void CheckCacheStatus()
            {
                if (true == needFresh)
                {
                    ClearCache();
                    needFresh = false;
                }
            }
        }
        /* NodeChaching*/
        #endregion
        #region validateType
        /// <summary>
        /// Indicate Validation Type For CheckValidity method
        /// </summary>
        public enum validateType
        {
            /// <summary>
            /// The values are 0 to 4. pasteChkRange (3) equals the sum of paste (1) and chkRange
            /// (2).
            /// </summary>
            unassigned = 0,
            paste = 1,
            chkRange = 2,
            pasteChkRange = 3,
            chkAccess = 4
        }
        #endregion
    }//end of class

    /*For better Management of Delete Functionality*/
    public struct DeleteItemData
    {
        /// <summary>
        /// Together these fields name one item to delete: a type ID string plus its list and
        /// list-let IDs.
        /// </summary>
        internal string typeIDStr;
        internal int iListID;
        internal int iListLetID;

        public DeleteItemData(string sTypeIDVal,
            int iListIDVal, int iListLetIDVal)
        {
            typeIDStr = sTypeIDVal;
            iListID = iListIDVal;
            iListLetID = iListLetIDVal;
        }
    }

    /// <summary>
    /// Pairs an item's current list and list-let IDs with new ones for the same type ID. The
    /// parameterless constructor leaves sTypeID null and all four IDs at zero.
    /// </summary>
    public class DeleteItemDataNewID
    {
        internal string sTypeID;
        internal int iListID;
        internal int iListLetID;
        internal int iNewListID;
        internal int iNewListLetID;

        public DeleteItemDataNewID() { }

        public DeleteItemDataNewID(string sTypeIDVal,int iListIDVal,int iListLetIDVal,int iNewLIDVal,int iNewLLIDVal)
        {
            sTypeID = sTypeIDVal;
            iListID = iListIDVal;
            iListLetID = iListLetIDVal;
            iNewListID = iNewLIDVal;
            iNewListLetID = iNewLLIDVal;
        }
    }

    /// <summary>
    /// Holds one field's ID, value, list and list-let IDs and type-ID node. It is set only in the
    /// constructor and exposed through get-only properties.
    /// </summary>
    public class FieldInfo
    {
        private string fieldID;
        private string fieldValue;
        private int listID;
        private int listLetID;
        private XmlNode typeIDNode;

        public FieldInfo(string newFieldID,
            string newFieldValue, int newListID, int newListLetID, XmlNode newTypeIDNode)
        {
            fieldID = newFieldID;
            fieldValue = newFieldValue;
            listID = newListID;
            listLetID = newListLetID;
            typeIDNode = newTypeIDNode;
        }

        public string ID
        {
            get { return fieldID; }
        }

        public string fldVal
        {
            get { return fieldValue; }
        }

        public int listIDVal
        {
            get { return listID; }
        }

        public int listLetIDVal
        {
            get { return listLetID; }
        }

        /// <summary>
        /// Returns the same XmlNode reference that was passed to the constructor, so changes made
        /// through it affect that node wherever else it is held.
        /// </summary>
        public XmlNode typeIDRoot
        {
            get { return typeIDNode; }
        }
    }
}
