/*
 * Builds XPath queries keyed on ListID and ListLetID attributes, reads field text from XML nodes,
 * checks a device codeplug version against a version pattern, and copies a modified field into an
 * update document. The two field readers build their queries with GetXpath and throw a custom
 * exception (code 1060) when nothing matches. AddModifiedField uses GetXpathQuery on the codeplug
 * document to find the field, or else an ancestor level above packunpackNode. It nests the
 * imported field inside copied or new ancestor elements and then attaches the result under the
 * update document's root.
 */
namespace phoenix_cpservices {

    using System;
    using System.Xml;
    using System.Globalization;
    using custom_exception;

    /// <summary>
    /// Holds no per-instance state, so one instance can serve any number of GetFieldValue or
    /// GetLocalFieldValue calls.
    /// </summary>
    internal class CXMLProcess {
        // Constant values used for getting the minor key,major key  from Codeplug file
        private const Int32 CPMAJVERSLGTH = 2;
        private const Int32 CPMAJVERSINDEX = 0;
        private const Int32 CPMINVERSINDEX = 2;

        public CXMLProcess() { }

        // This method retrieves the field specified by the field name, ListID and ListLetID
        public void GetFieldValue(string tagName, int listID, int listLetID, ref XmlNode xmlDocRoot, ref string fieldValue) {
            // Declare a Query for Affected fields
            string strQuery = "descendant::" + GetXpath(tagName, listID, listLetID);
            // Query the XML nodes that are selected by the filtering strQuery 
            XmlNodeList xnlSelectedNodes = xmlDocRoot.SelectNodes(strQuery);
            // If the there is no information for a field is not found in the delta change report, raise an exception
            if (xnlSelectedNodes.Count == 0) {
                // Because the query starts with descendant::, a match at any depth below
                // xmlDocRoot counts, and the first in document order is read; fieldValue is left
                // unchanged when this exception is thrown.
                CCustomException cceExceptionHandler = CCustomExceptionHandler.CreateException(1060,GetType().ToString(),"GetFieldValue",Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw(cceExceptionHandler);
            }
            // field value in the XMLNode field is assigned to the string sFieldValue
            fieldValue = xnlSelectedNodes[0].InnerText;
        }
        public static string GetXpath(string tagName, int iListID, int iListLetID) {
            string xpath = string.Empty;
            if (iListLetID == -1) {
                xpath=tagName+"[@ListID=\""+ iListID.ToString(NumberFormatInfo.InvariantInfo)+"\"]";
            }
            else {
                xpath =tagName +"[@ListID=\""+ iListID.ToString(NumberFormatInfo.InvariantInfo)+"\" and @ListLetID=\""+ iListLetID.ToString(NumberFormatInfo.InvariantInfo)+"\"]";
            }
            return xpath;
        }
        
        /// <summary>
        /// Every result starts with descendant::, and -1 for both IDs drops all attribute tests,
        /// which AddModifiedField uses to match an ancestor by name alone. The ListLetID test is
        /// added whenever listLetID is not -1, even when listID is -1, in which case ListID="-1" is
        /// required.
        /// </summary>
        public static string GetXpathQuery(string tagNameStr, int listID, int listLetID) {
            string xpath = string.Empty;
            if (listID == -1 && listLetID == -1) {
                xpath = "descendant::" + tagNameStr;
            } else if (listLetID == -1) {
                xpath = "descendant::" + tagNameStr + "[@ListID=\"" + listID.ToString(NumberFormatInfo.InvariantInfo) + "\"]";
            } else {
                xpath = "descendant::" + tagNameStr + "[@ListID=\"" + listID.ToString(NumberFormatInfo.InvariantInfo) + "\"" + "and" + "@ListLetID=\"" + listLetID.ToString(NumberFormatInfo.InvariantInfo) + "\"]";
            }
            return xpath;
        }

        public static string GetXPathAttrMatch(string attribName, string attribValue) {
            return "*[@" + attribName + "=\"" + attribValue + "\"]";
        }

        // This method retrieves the field specified by the field name, ListID and ListLetID from an XML node
        public void GetLocalFieldValue(string tagName, int iListID, int iListLetID, ref XmlNode xnXMLDocRoot, ref string sFieldValue) {
            // Declare a Query for Affected fields
            string strQuery = GetXpath(tagName, iListID, iListLetID);
            // Query the XML nodes that are selected by the filtering strQuery 
            XmlNode xnSelectedNodes = xnXMLDocRoot.SelectSingleNode(strQuery);
            // If the there is no information for a field is not found in the delta change report, raise an exception
            if (xnSelectedNodes != null) {
                // field value in the XMLNode field is assigned to the string sFieldValue
                sFieldValue = xnSelectedNodes.InnerText;
            } else {
                // GetXpath has no axis, so only direct children of xnXMLDocRoot are searched,
                // unlike GetFieldValue; SelectSingleNode returns null when none match.
                CCustomException cceExceptionHandler = CCustomExceptionHandler.CreateException(1060, GetType().ToString(), "GetLocalFieldValue", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw (cceExceptionHandler);
            }
        }

        /// <summary>
        /// "All" matches anything; a four-character pattern must equal devCPVers; five characters
        /// are four digits plus "+" (devCPVers at or above) or "-" (at or below); nine are two
        /// four-digit inclusive bounds joined by "~". Any other shape returns false. The
        /// comparisons are on strings, so they follow numeric order only when devCPVers also has
        /// four digits.
        /// </summary>
        public static bool CompareCPVersion(string cpVers, string devCPVers) {
             bool bResult = false;
            if (cpVers.Equals("All")) {
                bResult = true;
                return bResult;
            }
            if (cpVers.Length.Equals(4)) {
                if (cpVers.Equals(devCPVers)) {
                    bResult = true;
                }
            }
            else if (cpVers.Length.Equals(5)) {
                bool bIsDigit = true;
                for (int i = 0; i < 4; i++) {
                    if (char.IsDigit(cpVers[i]) == false) {
                        bIsDigit = false;
                        break;
                    }
                }
                if (bIsDigit == false) {
                    bResult = false;
                }
                else {
                    // "0102+" against "0105" is true and against "0099" false; CompareTo here is
                    // culture-aware, while the range check is ordinal.
                    switch (cpVers.Substring(4)) {
                        case "+":
                            bResult = (0 <= devCPVers.CompareTo(cpVers.Substring(0, 4)));
                            break;
                        case "-":
                            bResult = (0 >= devCPVers.CompareTo(cpVers.Substring(0, 4)));
                            break;
                        default:
                            bResult = false;
                            break;
                    }
                }
            }
            else if (cpVers.Length.Equals(9)) {
                bool bIsDigit = true;
                for (int i = 0; i < 9; i++) {
                    // Position 4 must be the "~" separator; the other eight positions must be
                    // digits.
                    if (i == 4) {
                        if(cpVers[i].Equals('~') == true) {
                            continue;
                        }
                        bIsDigit = false;
                        break;
                    }
                    if (char.IsDigit(cpVers[i]) == false) {
                        bIsDigit = false;
                        break;
                    }
                }
                // Both bounds are inclusive: "0100~0200" accepts "0100", "0150" and "0200" but
                // rejects "0201".
                if (bIsDigit == false) {
                    bResult = false;
                }
                else if (string.Compare(devCPVers, cpVers.Substring(0, 4), StringComparison.Ordinal) >= 0 &&
                    string.Compare(devCPVers, cpVers.Substring(5, 4), StringComparison.Ordinal) <= 0) {
                    bResult = true;
                }                
            }
            else{
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// nodeType sets where the climb above packunpackNode starts: 0 when it has a CONVERSION
        /// child, 1 when its parent is APP_PARTITION; any other packunpackNode throws 1075.
        /// </summary>
        public static void AddModifiedField(XmlNode modifiedField, ref XmlNode packunpackNode, ref XmlDocument codeplugXml, ref XmlDocument updNodes) {
            int nodeType = -1;
            if (packunpackNode["CONVERSION"] != null) {
                nodeType = 0;
            } else if (packunpackNode.ParentNode.Name.Equals("APP_PARTITION") == true) {
                nodeType = 1;
            } else {
                CCustomException cceExceptionHandler;
                cceExceptionHandler = CCustomExceptionHandler.CreateException(1075,"CXMLProcess", "AddModifiedField", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw (cceExceptionHandler);
            }
            int listId=-1;
            int listLetId = -1; 
            // A missing ListID or ListLetID stays -1 for GetXpathQuery; a modifiedField that is
            // not an element fails this cast.
            if (((XmlElement)modifiedField).HasAttribute("ListID")) {
                listId = Convert.ToInt32((((XmlElement)modifiedField).GetAttribute("ListID")), 
                                                        NumberFormatInfo.InvariantInfo);
            }
            if (((XmlElement)modifiedField).HasAttribute("ListLetID")) {
                listLetId = Convert.ToInt32((((XmlElement)modifiedField).GetAttribute("ListLetID")), NumberFormatInfo.InvariantInfo);
            }
            string tag = modifiedField.Name.ToString();
            string strquery = GetXpathQuery(tag, listId, listLetId);
            XmlNodeList resultList = codeplugXml.DocumentElement.SelectNodes(strquery);
            // import the modified field into the update node XML doc
            XmlNode selectedNode = updNodes.ImportNode(modifiedField, true);
            // If the codeplug already holds the field, the deep copy goes straight under the
            // update root; otherwise it is wrapped in ancestor elements first.
            if (resultList.Count == 0) {
                //if the field is not found in the codeplug then go to parent level and get the node with xpathvalue
                String parentTagName = null;
                // Case 0 then checks the parent with the field's IDs (level 1); case 1 checks the
                // parent by name only (level 2).
                nodeType++;   //start from the next parenttag
                //get the parent Node till we get the valid node based on xpathvalue for the field
                XmlNode xmlNode = packunpackNode;
                Boolean nodeExists = true;
                // Each pass climbs one level. When the codeplug has that level, the first match in
                // updNodes is reused, or a shallow copy of the codeplug node with its attributes
                // is imported. The chain built so far is appended to it and the loop ends. A
                // missing level gets a new wrapper and raises nodeType; once level 2 also misses,
                // the next pass throws 1093.
                while (nodeExists) {
                    XmlNode parentNode = xmlNode.ParentNode;
                    xmlNode = parentNode;
                    parentTagName = parentNode.Name;
                    string xpathValue;
                    if (nodeType == 1) {
                        xpathValue = CXMLProcess.GetXpathQuery(parentTagName, listId, listLetId);
                    } else if (nodeType == 2) {
                        xpathValue = CXMLProcess.GetXpathQuery(parentTagName, -1, -1);
                    } else {
                        CCustomException cceExceptionHandler;
                        cceExceptionHandler = CCustomExceptionHandler.CreateException(1093,"CXMLProcess", "AddModifiedField", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw (cceExceptionHandler);
                    }
                   XmlNodeList resultListTmp = codeplugXml.DocumentElement.SelectNodes(xpathValue);
                    if (resultListTmp.Count > 0)     {
                        XmlNodeList updParentNode = updNodes.DocumentElement.SelectNodes(xpathValue);
                        XmlNode newNode = null;
                        if (updParentNode.Count > 0) {
                            newNode = updParentNode[0];
                        } else {
                            newNode = updNodes.ImportNode(resultListTmp[0], false);
                        }
                        newNode.AppendChild(selectedNode);
                        selectedNode = newNode;
                        nodeExists = false;     //break from the loop
                    } else {
                        XmlNode newNode = updNodes.CreateElement(parentTagName);
                        // Only a level checked with IDs gets Applicable="Enabled", ListID and,
                        // when set, ListLetID; name-only levels are created bare.
                        if (nodeType == 1) {
                            XmlElement newElement = (XmlElement)newNode;
                            newElement.SetAttribute("Applicable", "Enabled");
                            newElement.SetAttribute("ListID", listId.ToString(NumberFormatInfo.InvariantInfo));
                            if (listLetId != -1) {
                                newElement.SetAttribute("ListLetID", listLetId.ToString(NumberFormatInfo.InvariantInfo));
                            }
                        }
                        newNode.AppendChild(selectedNode);
                        selectedNode = newNode;
                        nodeType++;
                    }
                }
            }
            // A reused ancestor already in updNodes is removed from its place by AppendChild and
            // becomes the root's last child.
            updNodes.DocumentElement.AppendChild(selectedNode);
        }
    }
}
