/*
 * Converts data in a GUI XML document between differently shaped forms, driven by conversion nodes
 * whose names, children and attributes name the fields to act on. SplitAlias moves one field's
 * values between two node lists and removes them from where they were read, first creating missing
 * source items so both lists line up. CvtIndex2Combine reads a pair of 1-based list indices from
 * each parent node, resolves them into a value and a type, and appends value, TYPE and ID
 * elements. CvtCombine2Index reverses that: it finds the referenced list entry, writes the 1-based
 * indices back and removes those three elements. RemoveUnassignedScanMembers prunes scan group
 * entries whose zone or channel is 0, and IsNumeric tells literal indices from field names. The
 * conversion methods edit guiDoc in place, log a trace line on failure, rethrow CCustomException
 * and pass any other exception to CCustomExceptionHandler.HandleE.
 */
using System.Globalization;
using custom_exception;
using System;
using System.Diagnostics;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

namespace phoenix_cpservices
{
     public partial class CLTDApp
    {
        #region Private functions

        /// <summary>
        /// Copies one field between two node lists of guiDoc and removes it from where it was read.
        /// The steps run in a fixed order: retrieve and optionally filter both lists, create source
        /// items until the counts can match, then move the values by list index or by position.
        /// </summary>
        private void SplitAlias(ref XmlDocument guiDoc, XmlNode Conversion)
        {
            try
            {
                // There should only be one ChildNode...
                if (1 != Conversion.ChildNodes.Count)
                {
                    // Exactly one child is required, because that child's name, text and
                    // attributes describe the whole split; zero or several children raise error
                    // 1111.
                    CCustomException exEx = CCustomExceptionHandler.CreateException(1111, "CLTDApp", FTN_SPLITALIAS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                    throw exEx;
                }
                // The conversion node's name is the destination list field and its child's name
                // the source list field; the child's text names the field written on each source
                // item.
                XmlNode SplitXmlNode         = Conversion.ChildNodes[0];
                string  sourcePositionsually = Conversion.Name;
                string  sourceFieldname      = SplitXmlNode.Name;
                string  sourceFieldValue     = SplitXmlNode.InnerText;
                // Without a NEWNAME attribute, the destination child that is read and removed has
                // the same name as the source child that is written.
                string  newFieldname         = sourceFieldValue;

                // Get the name of the new field
                XmlAttribute newNameAttr = Conversion.Attributes [NEWNAME];
                if ( null != newNameAttr )
                {
                    newFieldname = newNameAttr.Value;
                }

                // Get the full set of Source XML nodes
                List<XmlNode> sourceNodeList = tempDataCache.RetrieveNodeList(guiDoc, sourceFieldname);

                // Get the set of Destination XML nodes
                List<XmlNode> destNodeList = tempDataCache.RetrieveNodeList(guiDoc, sourcePositionsually);

                // Create a subset of the Source XML nodes. This may differ from the full set.
                List<XmlNode> subsetSourceNodeList = new List<XmlNode>();

                // Create a subset of the Destination XML nodes. This may differ from the full set.
                List<XmlNode> subsetDestNodeList = new List<XmlNode>();

                // Empty conditions mean no filtering. sourceCondition is kept because the source
                // subset is rebuilt with it after new items are created.
                string sourceCondition = string.Empty;
                string destCondition   = string.Empty;

                // Check if the "condition" attribute has been set for the split node.
                // If so then strip all but the XPath to use, and convert it to be
                // within a SelectNodes() statement.
                // For example:
                //    [@name="MscCf"]
                //    becomes...
                //    [@name[text()]="MscCf"]
                XmlAttribute sourceAttrib = SplitXmlNode.Attributes["condition"];
                if (null != sourceAttrib)
                {
                    // For a condition value [@name=$MscCf$], the leading '[' is trimmed, the '='
                    // becomes '[text()=' and each '$' becomes a double quote, giving
                    // @name[text()="MscCf"]; the input's trailing ']' closes the inserted bracket.
                    // Every '=' in the value is rewritten this way.
                    destCondition =
                            sourceAttrib.Value.TrimStart('[').Replace("=", "[text()=").Replace('$', '"');

                    foreach (XmlNode node in destNodeList)
                    {
                        // A destination node stays in the subset only when the relative XPath
                        // selects something under it, and the order of destNodeList is kept.
                        if (null != node.SelectSingleNode(destCondition))
                        {
                            subsetDestNodeList.Add(node);
                        }
                    }
                }
                else
                {
                    // Without a condition, the subset is the retrieved list object itself, not a
                    // copy.
                    subsetDestNodeList = destNodeList;
                }

                // Check if the "condition" attribute has been set for the source node.
                // If so then strip all but the XPath to use, and convert it to be
                // within a SelectNodes() statement.
                // For example:
                //    [@name="MscCf"]
                //    becomes...
                //    [@name[text()]="MscCf"]
                sourceAttrib = Conversion.Attributes["condition"];
                if (null != sourceAttrib)
                {
                    // Same rewrite as for the split child's condition, but this one is read from
                    // the conversion node and filters the source nodes.
                    sourceCondition =
                            sourceAttrib.Value.TrimStart('[').Replace("=", "[text()=").Replace('$', '"');

                    foreach (XmlNode node in sourceNodeList)
                    {
                        if (null != node.SelectSingleNode(sourceCondition))
                        {
                            subsetSourceNodeList.Add(node);
                        }
                    }
                }
                else
                {
                    subsetSourceNodeList = sourceNodeList;
                }

                // Assign All set to true only for DLL/DLH type so that, for new LL/HL,
                // they will be created (but not used) even though they're not used.
                //
                // This is required so that UI will have 15 LL/HL instead of 13 LL/HL.
                // Currently, the UI is sending only 13 LL/HL.
                bool AssignAll = false;
                // Both field names must contain DLL_TYPE, or both must contain DLH_TYPE; only then
                // is the ListID of each new item taken from the matching destination node.
                if ( (true == sourceFieldname.Contains("DLL_TYPE") && true == sourcePositionsually.Contains("DLL_TYPE")) ||
                     (true == sourceFieldname.Contains("DLH_TYPE") && true == sourcePositionsually.Contains("DLH_TYPE")) )
                {
                    AssignAll = true;
                }

                // List of all the generated ListID for node name (1-15 for DLL)
                ArrayList conValueList = new ArrayList();

                // The loop runs only when the destination subset is longer than the source subset,
                // once for each missing item. Example with AssignAll, 13 sources and destinations
                // with ListIDs 14 and 15: index 13 starts the run [14]; index 14 sees 15, flushes
                // [14] and then flushes [15] as the last index. Without AssignAll, two missing
                // items give [0,0], which is flushed at the last index.
                for (int index = subsetSourceNodeList.Count; index < subsetDestNodeList.Count; index++)
                {
                    int conValue = 0;
                    if (AssignAll)
                    {
                        // Each destination node beyond the source count must carry a LISTID
                        // attribute here, and its integer value becomes the list ID requested for
                        // the new source item.
                        string listIDString = subsetDestNodeList[index].Attributes[LISTID].Value;
                        conValue = System.Convert.ToInt32(listIDString, CultureInfo.InvariantCulture.NumberFormat);
                    }

                    // A change in conValue ends a run, so the collected IDs are created as one
                    // batch before the new value starts a fresh run. With AssignAll off, conValue
                    // is always 0, so this branch is never taken.
                    if ( conValueList.Count > 0 && conValue != (int)conValueList[conValueList.Count-1])
                    {
                        // Remove the Super-HLIM/SHIT if total DLHs below 5
                        CheckDLH(ref guiDoc, sourceFieldname, ref conValueList);

                        ArrayList XMLNODELIST;
                        AddItem4SpecificDoc( ref guiDoc, sourceFieldname, conValueList, out XMLNODELIST);
                        // AddItem4SpecificDoc must report one created node per requested ID; any
                        // other count raises error 1125.
                        if (XMLNODELIST.Count != conValueList.Count)
                        {
                            CCustomException ex1 = CCustomExceptionHandler.CreateException(1125, "CLTDApp", FTN_SPLITALIAS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                            throw(ex1);
                        }
                        conValueList.Clear();
                    }

                    // At the last destination index the current value joins the run and the final
                    // batch is created, because no later iteration would flush it.
                    if ( index == subsetDestNodeList.Count - 1 )
                    {
                        conValueList.Add(conValue);

                        // Remove the Super-HLIM/SHIT if total DLHs below 5
                        CheckDLH(ref guiDoc, sourceFieldname, ref conValueList);

                        ArrayList XMLNODELIST;
                        AddItem4SpecificDoc( ref guiDoc, sourceFieldname, conValueList, out XMLNODELIST);
                        if (XMLNODELIST.Count != conValueList.Count)
                        {
                            CCustomException ex1 = CCustomExceptionHandler.CreateException(1125, "CLTDApp", FTN_SPLITALIAS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                            throw(ex1);
                        }
                    }
                    // This also runs after the final flush; that entry stays in conValueList,
                    // which is not read again.
                    conValueList.Add(conValue);
                }

                // The source list is fetched again so that the items just created take part in the
                // copy below, and the same source condition is applied to it again.
                sourceNodeList = tempDataCache.RetrieveNodeList(guiDoc, sourceFieldname);
                subsetSourceNodeList.Clear();
                if (string.IsNullOrEmpty(sourceCondition) == false)
                {
                    foreach (XmlNode node in sourceNodeList)
                    {
                        if (null != node.SelectSingleNode(sourceCondition))
                        {
                            subsetSourceNodeList.Add(node);
                        }
                    }
                }
                else
                {
                    subsetSourceNodeList = sourceNodeList;
                }

                XmlAttribute CONN1IDAttr    = SplitXmlNode.Attributes[LISTID];
                XmlAttribute CONN1LETIDAttr = SplitXmlNode.Attributes[LISTLETID];
                XmlAttribute CONN2IDAttr    = Conversion.Attributes[LISTID];
                XmlAttribute CONN2LETIDAttr = Conversion.Attributes[LISTLETID];
                // An attribute that is present must not be empty, because its first character is
                // read below to tell a number from a field name. && binds tighter than ||, so any
                // attribute that is present but empty triggers error 1111.
                if (null != CONN1IDAttr && string.IsNullOrEmpty(CONN1IDAttr.Value) ||
                    null != CONN1LETIDAttr && string.IsNullOrEmpty(CONN1LETIDAttr.Value) ||
                    null != CONN2IDAttr  && string.IsNullOrEmpty(CONN2IDAttr.Value) ||
                    null != CONN2LETIDAttr && string.IsNullOrEmpty(CONN2LETIDAttr.Value))
                {
                    CCustomException ex2 = CCustomExceptionHandler.CreateException(1111, "CLTDApp", FTN_SPLITALIAS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                    throw(ex2);
                }

                string CONN1ID    = string.Empty;
                string CONN1LETID = string.Empty;
                int    CONN1Index = -1;
                int    CONN1LETIndex = -1;
                bool   CONN1Value = false;
                bool   CONN1LETValue = false;
                // Index attributes on the split child take precedence over those on the conversion
                // node. Only when neither carries LISTID are items paired by position.
                if (null != CONN1IDAttr)
                {
                    CONN1ID = CONN1IDAttr.Value;

                    // CONN1ID may hold numeric value or field name
                    if (CONN1ID[0] >= '0' && CONN1ID[0] <= '9')
                    {
                        // A leading digit makes the ID a fixed index used for every node; for
                        // example "2" gives 2. A leading letter or '-' makes it a child field name
                        // that is read for each node in the loop below.
                        CONN1Index = Convert.ToInt32(CONN1ID, CultureInfo.InvariantCulture.NumberFormat);
                        CONN1Value = true;
                    }

                    if (null != CONN1LETIDAttr)
                    {
                        // CONN1LETID may hold numeric value or field name
                        CONN1LETID = CONN1LETIDAttr.Value;
                        if (CONN1LETID[0] >= '0' && CONN1LETID[0] <= '9')
                        {
                            CONN1LETIndex = Convert.ToInt32(CONN1LETID, CultureInfo.InvariantCulture.NumberFormat);
                            CONN1LETValue = true;
                        }
                    }

                    // Each destination node's newFieldname child is copied into the node that
                    // GetPtrToSpecificNode returns for sourceFieldValue at the resolved indices,
                    // and is then removed from the destination node. CONN1LETIndex stays -1 when
                    // no LISTLETID is given.
                    for (int index = 0; index < subsetDestNodeList.Count; index++)
                    {
                        if (!(string.IsNullOrEmpty(CONN1ID)) && !CONN1Value)
                        {
                            // A field-based index is recomputed for each node and used exactly as
                            // stored, without a 1-based adjustment.
                            CONN1Index = Convert.ToInt32(subsetDestNodeList[index][CONN1ID].InnerText, CultureInfo.InvariantCulture.NumberFormat);
                        }
                        if (!(string.IsNullOrEmpty(CONN1LETID)) && !CONN1LETValue)
                        {
                            CONN1LETIndex = Convert.ToInt32(subsetDestNodeList[index][CONN1LETID].InnerText, CultureInfo.InvariantCulture.NumberFormat);
                        }
                        XmlNode nodePointed;
                        cpXmlHandling.GetPtrToSpecificNode (ref guiDoc, sourceFieldValue, CONN1Index, CONN1LETIndex, true, out nodePointed );
                        nodePointed.InnerText = subsetDestNodeList[index][newFieldname].InnerText;
                        // Remove the node
                        subsetDestNodeList[index].RemoveChild(subsetDestNodeList[index][newFieldname]);
                    }
                }
                else if (null != CONN2IDAttr)
                {
                    // The conversion node's attributes reuse the CONN1 variables, but the copy
                    // runs the other way: nodes located under newFieldname supply values to the
                    // source items.
                    CONN1ID = CONN2IDAttr.Value;

                    // CONN2ID may hold numeric value or field name
                    if (CONN1ID[0] >= '0' && CONN1ID[0] <= '9')
                    {
                        CONN1Index = Convert.ToInt32(CONN1ID, CultureInfo.InvariantCulture.NumberFormat);
                        CONN1Value = true;
                    }

                    if (null != CONN2LETIDAttr)
                    {
                        // CONN2LETID may hold numeric value or field name
                        CONN1LETID = CONN2LETIDAttr.Value;
                        if (CONN1LETID[0] >= '0' && CONN1LETID[0] <= '9')
                        {
                            CONN1LETIndex = Convert.ToInt32(CONN1LETID, CultureInfo.InvariantCulture.NumberFormat);
                            CONN1LETValue = true;
                        }
                    }

                    // Iterates the refreshed source subset, so items created above are filled too.
                    // Each located node is removed from its parent after its text is copied.
                    for (int index = 0; index < subsetSourceNodeList.Count; index++)
                    {
                        if (!(string.IsNullOrEmpty(CONN1ID)) && !CONN1Value)
                        {
                            CONN1Index = Convert.ToInt32(subsetSourceNodeList[index][CONN1ID].InnerText, CultureInfo.InvariantCulture.NumberFormat);
                        }
                        if (!(string.IsNullOrEmpty(CONN1LETID)) && !CONN1LETValue)
                        {
                            CONN1LETIndex = Convert.ToInt32(subsetSourceNodeList[index][CONN1LETID].InnerText, CultureInfo.InvariantCulture.NumberFormat);
                        }
                        XmlNode nodePointed;
                        cpXmlHandling.GetPtrToSpecificNode(ref guiDoc, newFieldname, CONN1Index, CONN1LETIndex, true, out nodePointed );
                        subsetSourceNodeList[index][sourceFieldValue].InnerText = nodePointed.InnerText;
                        // Remove the node
                        nodePointed.ParentNode.RemoveChild(nodePointed);
                    }
                }
                else
                {
                    // Positional pairing needs subsets of equal size. The creation loop only adds
                    // items when the source side is shorter, so a longer source subset still fails
                    // here.
                    if ( subsetSourceNodeList.Count != subsetDestNodeList.Count)
                    {
                        CCustomException exEx2 = CCustomExceptionHandler.CreateException(1106, "CLTDApp", FTN_MERGEALIAS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                        throw exEx2;
                    }
                    for (int index = 0; index < subsetSourceNodeList.Count; index++)
                    {
                        // Item n of the source subset takes the newFieldname text of item n of the
                        // destination subset, and that child is then removed from the destination
                        // node.
                        subsetSourceNodeList[index][sourceFieldValue].InnerText = subsetDestNodeList[index][newFieldname].InnerText;
                        // Remove the node
                        subsetDestNodeList[index].RemoveChild(subsetDestNodeList[index][newFieldname]);
                    }
                }
            }
            catch (CCustomException ex)
            {
                // Custom exceptions are logged with the conversion name and rethrown; any other
                // exception is logged and passed to HandleE.
                Trace.WriteLine("ISSUE: SplitAlias() failed, " + Conversion.Name);
                throw(ex);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ISSUE: SplitAlias() failed, " + Conversion.Name);
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        // This will check whtether or not the given value is an integer,
        // To be used instead of the TryParse routine
        //
        // This function respects all coding guidelines regarding number validation
        // i.e. Allows only 0-9 and '-' at the start of the string
        private static bool IsNumeric(string temp)
        {
            // temp[0] is read without a length check, so callers pass only non-empty strings. A
            // leading '-' is allowed; any other first character must be a digit. For example,
            // "-12" and "7" pass, while "1a" and "+3" fail.
            if ( temp[0] != '-')
            {
                if (temp[0] < '0' || temp[0] > '9')
                    return false;
            }
            // Every character after the first must be a digit; no sign, space or separator is
            // accepted.
            for (int i = 1; i < temp.Length; ++i)
            {
                if (temp[i] < '0' || temp[i] > '9')
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Adds combined value, TYPE and ID elements to each parent node selected by the conversion
        /// node's name, one set per child mapping. Indices are read as literals or from 1-based
        /// parent fields and resolved against a list with GetPtrToSpecificNode. If either field
        /// holds 0, the entry gets the NONE type with value 0.
        /// </summary>
        private void CvtIndex2Combine(ref XmlDocument guiDoc, XmlNode Conversion)
        {
            try
            {
                XmlNode tmpListXn = null;
                // There should be one child node for each mapping pair
                if (0 == Conversion.ChildNodes.Count)
                {
                    CCustomException exEx = CCustomExceptionHandler.CreateException(1111, "CLTDApp", FTB_CVTINDEX2COMBINE, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                    throw exEx;
                }

                // The conversion node's name selects the parent nodes, and each of its children
                // describes one combined field to add to every parent.
                string sourceFieldname = Conversion.Name;
                for (int childIndex = 0; childIndex < Conversion.ChildNodes.Count; childIndex++)
                {
                    XmlNode destXN  = Conversion.ChildNodes[childIndex];
                    string  destFN  = destXN.Name;
                    // Each mapping produces three sibling elements: destFN, destFN+"TYPE" and
                    // destFN+"ID". CvtCombine2Index later removes the same three names.
                    string  destTYPEFN = destFN+"TYPE";
                    string  destIDFN = destFN + "ID";

                    // Confirm there is one and only one childnode
                    if (destXN.ChildNodes.Count != 1)
                    {
                        CCustomException exEx = CCustomExceptionHandler.CreateException(1111, "CLTDApp", FTB_CVTINDEX2COMBINE, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                        throw exEx;
                    }
                    XmlNode sourceXN = destXN.ChildNodes[0];
                    string  sourceFN = sourceXN.Name;
                    // LISTID and LISTLETID on the inner element either name the parent's child
                    // fields that hold the indices or give literal numbers. On destXN, TypeID
                    // gives the type or a "value@" reference, and NONE gives the type used for
                    // unassigned entries.
                    XmlAttribute ListIDAttr = destXN.ChildNodes[0].Attributes[LISTID];
                    XmlAttribute ListLetIDAttr = destXN.ChildNodes[0].Attributes[LISTLETID];
                    XmlAttribute destTypeIDAttr = destXN.Attributes["TypeID"];
                    XmlAttribute destNoneAttr = destXN.Attributes["NONE"];

                    // Confirm the input ID fieldnames and output TYPE fieldname are valid
                    if (ListIDAttr == null || ListLetIDAttr == null || destTypeIDAttr == null)
                    {
                        CCustomException exEx = CCustomExceptionHandler.CreateException(1111, "CLTDApp", FTB_CVTINDEX2COMBINE, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                        throw exEx;
                    }

                    // Confirm the input ListID and/or ListLetID field name string are not empty
                    // NOTE: The ListID and ListLetID fields do not have to be 100% valid field names. The fields could also be
                    // a precise numeric index value. For example, the XPath below may be defined this way:
                    // index@KeyTblEntry[2]/@ListID
                    string ListIDStr = ListIDAttr.Value;
                    string ListLetIDStr = ListLetIDAttr.Value;
                    // One of the two may be empty, but not both.
                    if (string.IsNullOrEmpty(ListIDStr) && string.IsNullOrEmpty(ListLetIDStr))
                    {
                        CCustomException exEx = CCustomExceptionHandler.CreateException(1111, "CLTDApp", FTB_CVTINDEX2COMBINE, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                        throw exEx;
                    }

                    // Parents are selected anywhere in the document. When none exist the method
                    // returns, so later child mappings of this conversion are not processed
                    // either.
                    XmlNodeList sourceXNodeList = guiDoc.SelectNodes("//" + sourceFieldname);
                    if (sourceXNodeList.Count == 0)
                    {
                        return;
                    }

                    // For each output node
                    foreach (XmlNode srcParentNode in sourceXNodeList)
                    {
                        // Initial value of the ListID field -1 - Same as NONE
                        int ListIDInt = -1;
                        // Initial value of the ListLetID field -1 - Same as NONE
                        int ListLetIDInt = -1;
                        // NOTE: It is the responsibility of the source XML file to have indices begin at '1'
                        //
                        // For example, let's say we have the following source XML nodes, captured in XPath:
                        //
                        // KeyTblEntry[1]@ListID=[0]
                        // KeyTblEntry[2]@ListID=[0]
                        // KeyTblEntry[3]@ListID=[1]
                        // KeyTblEntry[4]@ListID=[3]
                        // KeyTblEntry[5]@ListID=[4]
                        // KeyTblEntry[6]@ListID=[6]
                        // KeyTblEntry[7]@ListID=[NONE]     <-- indicate "NONE" here, as per the guidelines.
                        // KeyTblEntry[8]@ListID=[NONE]     <-- Ditto
                        //
                        // Indices begin with '1', notice how index [2] has a ListID of '0' (zero), which is NOT allowed.
                        bool inValid = false;
                        if (string.IsNullOrEmpty(ListIDStr))
                        {
                            // With an empty ListIDStr, the index comes from the parent's own
                            // LISTID attribute and is used as stored, without subtracting 1.
                            ListIDInt = Convert.ToInt32(srcParentNode.Attributes[LISTID].Value, CultureInfo.InvariantCulture.NumberFormat);
                        }
                        else
                        {
                            if (true == IsNumeric(ListIDStr))
                            {
                                // A literal index is used as given and only negatives are
                                // rejected, so "0" selects the first entry.
                                ListIDInt = Convert.ToInt32(ListIDStr, CultureInfo.InvariantCulture.NumberFormat);

                                if (ListIDInt < 0)
                                {
                                    CCustomException exEx1 = CCustomExceptionHandler.CreateException(1111, "CLTDApp", FTB_CVTINDEX2COMBINE, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                                    throw exEx1;
                                }
                            }
                            else
                            {
                                // The ListID field is not a numeric string, so it must be a field name.
                                if ( null == srcParentNode[ListIDStr])
                                {
                                    CCustomException exEx2 = CCustomExceptionHandler.CreateException(1111, "CLTDApp", FTB_CVTINDEX2COMBINE, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                                    throw exEx2;
                                }
                                // The field holds a 1-based index, so 1 is subtracted: "3" becomes
                                // 2, and "0" becomes -1, which marks the entry as NONE.
                                ListIDInt = Convert.ToInt32(srcParentNode[ListIDStr].InnerText, CultureInfo.InvariantCulture.NumberFormat) - 1;
                                if ( ListIDInt == -1)
                                {
                                    inValid = true;
                                }
                            }
                        }

                        if (string.IsNullOrEmpty(ListLetIDStr))
                        {
                            // An empty ListLetIDStr means the list is addressed by ListID alone,
                            // which is signalled by -1.
                            ListLetIDInt = -1;
                        }
                        else
                        {
                            if (true == IsNumeric(ListLetIDStr))
                            {
                                ListLetIDInt = Convert.ToInt32(ListLetIDStr, CultureInfo.InvariantCulture.NumberFormat);

                                // Unlike a ListID literal, -1 is accepted here as an explicit
                                // absence of a sub-index.
                                if (ListLetIDInt < -1)
                                {
                                    CCustomException exEx1 = CCustomExceptionHandler.CreateException(1111, "CLTDApp", FTB_CVTINDEX2COMBINE, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                                    throw exEx1;
                                }
                            }
                            else
                            {
                                // The ListLetID field is not a numeric string, so it must be a field name.
                                if ( null == srcParentNode[ListLetIDStr])
                                {
                                    CCustomException exEx2 = CCustomExceptionHandler.CreateException(1111, "CLTDApp", FTB_CVTINDEX2COMBINE, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                                    throw exEx2;
                                }
                                // Same 1-based to 0-based step as for ListID: a stored 0 yields -1
                                // and marks the entry as NONE.
                                ListLetIDInt = Convert.ToInt32(srcParentNode[ListLetIDStr].InnerText, CultureInfo.InvariantCulture.NumberFormat) - 1;
                                if ( ListLetIDInt == -1)
                                {
                                    inValid = true;
                                }
                            }
                        }

                        // Populate output XML nodes/attributes
                        XmlNode destChildXN = guiDoc.CreateNode(XmlNodeType.Element, destFN, "");
                        XmlAttribute destChildTypeIDAttr = guiDoc.CreateAttribute("TypeID");
                        // NONE applies when either field held 0. No lookup is done then, and the
                        // mapping must carry NONE, otherwise error 1045 is raised.
                        if(inValid)
                        {
                            // Since we got a NONE value set the destChildXN.InnerText = 0 and destChildTypeIDAttr = destTypeIDAttr.Value ("NONE");
                            if(destNoneAttr == null)
                            {
                                CCustomException exEx = CCustomExceptionHandler.CreateException(1045, "CLTDApp", FTB_CVTINDEX2COMBINE, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                                throw exEx;
                            }
                            destChildXN.InnerText = "0";
                            destChildTypeIDAttr.Value = destNoneAttr.Value;
                        }
                        else
                        {
                            // The inner element's text chooses what the combined value holds: the
                            // text of the list entry at the indices, or the 0-based ListID or
                            // ListLetID itself. Any other text raises error 1111.
                            if (sourceXN.InnerText.Equals("value"))
                            {
                                cpXmlHandling.GetPtrToSpecificNode (ref guiDoc, sourceFN, ListIDInt, ListLetIDInt, true, out tmpListXn );
                                destChildXN.InnerText = tmpListXn.InnerText;
                            }
                            else if (sourceXN.InnerText.Equals(LISTID))
                            {
                                // Convert the index value to string and fill in the appropriate node
                                destChildXN.InnerText = ListIDInt.ToString(CultureInfo.InvariantCulture.NumberFormat);
                            }
                            else if (sourceXN.InnerText.Equals(LISTLETID))
                            {
                                // Convert the index value to string and fill in the appropriate node
                                destChildXN.InnerText = ListLetIDInt.ToString(CultureInfo.InvariantCulture.NumberFormat);
                            }
                            else
                            {
                                CCustomException exEx3 = CCustomExceptionHandler.CreateException(1111, "CLTDApp", FTB_CVTINDEX2COMBINE, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                                throw exEx3;
                            }
                            string typeID = destTypeIDAttr.Value;
                            string tempKeyWordValue = "value@";
                            // A TypeID such as "value@KIND" is resolved for each parent: KIND is
                            // looked up at the same indices and its text becomes the type. Any
                            // other TypeID is copied literally.
                            if ( typeID.IndexOf(tempKeyWordValue, StringComparison.Ordinal) == 0)
                            {
                                string tmpVar = typeID.Substring(tempKeyWordValue.Length);
                                cpXmlHandling.GetPtrToSpecificNode (ref guiDoc, tmpVar, ListIDInt, ListLetIDInt,  true, out tmpListXn );
                                typeID = tmpListXn.InnerText;
                            }
                            destChildTypeIDAttr.Value = typeID;
                        }
                        // The attribute must be appended before the special rules below, because
                        // they change it through Attributes["TypeID"].
                        destChildXN.Attributes.Append(destChildTypeIDAttr);

                        // Special Rule-1: if value == 65534 and type = DYN, ==> value =0.
                        // Instead of invalid, make it "SELECTED"
                        if (destFN.Equals("TRKP_TGLSTEN") && destChildXN.InnerText.Equals(STR_65534))
                        {
                            // TRKP_TGLSTEN with text STR_65534 becomes type DYN with value 0;
                            // CvtCombine2Index turns DYN back into STR_65534.
                            destChildXN.Attributes["TypeID"].Value = "DYN";
                            destChildXN.InnerText = "0";
                        }

                        // Special Rule-2 : if value == 254, => type = SELECTED, val = 0
                        if ((destFN.Equals("SP_PR1MEM") || destFN.Equals("SP_PR2MEM")))
                        {
                            // SP_PR1MEM or SP_PR2MEM holding STR_254 becomes type SELECTED with
                            // value 0; CvtCombine2Index reverses this.
                            if (destChildXN.InnerText.Equals(STR_254))
                            {
                                destChildXN.Attributes["TypeID"].Value = "SELECTED";
                                destChildXN.InnerText = "0";
                            }
                        }

                        UpdateListIDListLetID(srcParentNode, ref destChildXN);
                        AppendApplicable (ref destChildXN);
                        srcParentNode.AppendChild(destChildXN);

                        XmlNode destChildTypeXN = guiDoc.CreateNode(XmlNodeType.Element, destTYPEFN, "");
                        // The TYPE element copies the final TypeID, so it reflects both the
                        // special rules and the NONE handling.
                        destChildTypeXN.InnerText = destChildXN.Attributes["TypeID"].Value;
                        UpdateListIDListLetID(srcParentNode, ref destChildTypeXN);
                        AppendApplicable (ref destChildTypeXN);
                        srcParentNode.AppendChild(destChildTypeXN);

                        XmlNode destChildIDXN = guiDoc.CreateNode(XmlNodeType.Element, destIDFN, "");
                        // The ID element repeats the value text as it stands after the special
                        // rules.
                        destChildIDXN.InnerText = destChildXN.InnerText;
                        UpdateListIDListLetID(srcParentNode, ref destChildIDXN);
                        AppendApplicable (ref destChildIDXN);
                        srcParentNode.AppendChild(destChildIDXN);
                    }
                } // for ( int childIndex = 0; childIndex < Conversion.ChildNodes.Count; childIndex++ )
            }
            catch (CCustomException ex)
            {
                Trace.WriteLine("ISSUE: CvtIndex2Combine() failed, " + Conversion.Name);
                throw(ex);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ISSUE: CvtIndex2Combine() failed, " + Conversion.Name);
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// Reverses CvtIndex2Combine. For each parent it reads the combined value and its TypeID,
        /// writes 1-based indices back into the parent's ListID and ListLetID fields, and removes
        /// the value, TYPE and ID elements. For "value" mappings, the index comes from a search for
        /// the list entry whose field matches the stored value.
        /// </summary>
        private void CvtCombine2Index(ref XmlDocument guiDoc, XmlNode Conversion)
        {
            try
            {
                // There should be one child node for each mapping pair
                if (0 == Conversion.ChildNodes.Count)
                {
                    CCustomException exEx = CCustomExceptionHandler.CreateException(1111, "CLTDApp", FTB_CVTINDEX2COMBINE, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                    throw exEx;
                }

                // The conversion node's name selects the parents, and each child names a combined
                // field (sourceFN) that must exist in every parent.
                string destFieldname = Conversion.Name;
                for (int childIndex = 0; childIndex < Conversion.ChildNodes.Count; childIndex++)
                {
                    XmlNode sourceXN  = Conversion.ChildNodes[childIndex];
                    string  sourceFN  = sourceXN.Name;

                    // Confirm there is one and only one childnode
                    if (sourceXN.ChildNodes.Count != 1)
                    {
                        CCustomException exEx = CCustomExceptionHandler.CreateException(1111, "CLTDApp", FTB_CVTINDEX2COMBINE, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                        throw exEx;
                    }
                    XmlNode destXN  = sourceXN.ChildNodes[0];
                    string  destFN  = destXN.Name;

                    XmlAttribute ListIDAttr = sourceXN.ChildNodes[0].Attributes[LISTID];
                    XmlAttribute ListLetIDAttr = sourceXN.ChildNodes[0].Attributes[LISTLETID];
                    // NONE on the mapping gives the type that means unassigned; without it, no
                    // entry is treated as unassigned.
                    XmlAttribute destNoneAttr = sourceXN.Attributes["NONE"];

                    // Confirm the input ID fieldnames and output TYPE fieldname are valid
                    if ( (null == ListIDAttr) || (null == ListLetIDAttr) )
                    {
                        CCustomException exEx = CCustomExceptionHandler.CreateException(1111, "CLTDApp", FTB_CVTINDEX2COMBINE, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                        throw exEx;
                    }

                    // Confirm the input ListID and ListLetID are not both empty.
                    // NOTE: The ListID and/or ListLetID field does not have to be 100% valid field names. The fields could also be
                    // a precise numeric index value. For example, the XPath below may be defined this way:
                    // index@KeyTblEntry[2]/@ListID
                    string ListIDStr = ListIDAttr.Value;
                    string ListLetIDStr = ListLetIDAttr.Value;
                    if (string.IsNullOrEmpty(ListIDStr) && string.IsNullOrEmpty(ListLetIDStr))
                    {
                        CCustomException exEx = CCustomExceptionHandler.CreateException(1111, "CLTDApp", FTB_CVTINDEX2COMBINE, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                        throw exEx;
                    }

                    // As in CvtIndex2Combine, finding no parents ends the whole method and skips
                    // any later mappings.
                    XmlNodeList destXNodeList = guiDoc.SelectNodes("//" + destFieldname);
                    if (0 == destXNodeList.Count)
                    {
                        return;
                    }

                    // For each output node
                    foreach (XmlNode destParentNode in destXNodeList)
                    {
                        // Every parent must contain the combined field with a TypeID attribute; if
                        // either is missing, error 1106 is raised.
                        XmlNode tmpDestNode = destParentNode[sourceFN];
                        if ( null == tmpDestNode)
                        {
                            CCustomException exEx1 = CCustomExceptionHandler.CreateException(1106, "CLTDApp", FTN_CVTCOMBINE2INDEX, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                            throw(exEx1);
                        }

                        XmlAttribute destTypeIDAttr = tmpDestNode.Attributes["TypeID"];
                        if ( null == destTypeIDAttr )
                        {
                            CCustomException exEx2 = CCustomExceptionHandler.CreateException(1106, "CLTDApp", FTN_CVTCOMBINE2INDEX, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                            throw(exEx2);
                        }

                        // Special Rule: if type = DYN, => ==> value =65534.
                        if (tmpDestNode.Name.Equals("TRKP_TGLSTEN") && destTypeIDAttr.Value.Equals("DYN"))
                        {
                                // Restores the stored value for DYN before any lookup, so a
                                // "value" search compares against STR_65534.
                                tmpDestNode.InnerText = STR_65534;
                        }
                        // Update the Value for Special Rule-2 : if type = SELECTED, => value = 254
                        if ((tmpDestNode.Name.Equals("SP_PR1MEM") || tmpDestNode.Name.Equals("SP_PR2MEM")))
                        {
                            if (destTypeIDAttr.Value.Equals("SELECTED"))
                            {
                                // Same restoration for SELECTED, so later steps see STR_254 rather
                                // than 0.
                                tmpDestNode.InnerText = STR_254;
                            }
                        }

                        // If Type is NONE (ie "NOT_APLICABLE")
                        if (null != destNoneAttr && destTypeIDAttr.Value.Equals(destNoneAttr.Value))
                        {
                            // Set the new ListID nodes to 0.
                            if ( false == string.IsNullOrEmpty(ListIDStr))
                            {
                                // Fields named by ListIDStr and ListLetIDStr are reset to 0, the
                                // 1-based marker for no entry. Numeric literals name no field and
                                // are left alone.
                                if (false == IsNumeric(ListIDStr))
                                {
                                    destParentNode[ListIDStr].InnerText = "0";
                                }
                            }
                            if ( false == string.IsNullOrEmpty(ListLetIDStr))
                            {
                                if (false == IsNumeric(ListLetIDStr))
                                {
                                    destParentNode[ListLetIDStr].InnerText = "0";
                                }
                            }
                        }
                        else
                        {
                            // Populate the output XML nodes/attributes
                            if (destXN.InnerText.Equals("value"))
                            {
                                // The "parent" attribute names the list entry element to search
                                // for; without it, error 1111 is raised.
                                XmlAttribute Attr = destXN.Attributes["parent"];
                                if (null == Attr)
                                {
                                    CCustomException exEx2 = CCustomExceptionHandler.CreateException(1111, "CLTDApp", FTB_CVTINDEX2COMBINE, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                                    throw exEx2;
                                }

                                string tSetVariable = string.Empty;
                                string tempKeyWordValue = "value@";
                                // sourceXN must carry TypeID here. A "value@KIND" form adds a type
                                // condition, so entries with the same value but a different type
                                // are not matched.
                                string typeID = sourceXN.Attributes["TypeID"].Value;
                                if ( typeID.IndexOf(tempKeyWordValue,StringComparison.Ordinal) == 0)
                                {
                                    string[] temmp = {" and ", typeID.Substring(tempKeyWordValue.Length), "=\"", tmpDestNode.Attributes["TypeID"].Value, "\""};
                                    tSetVariable = string.Concat(temmp);
                                }
                                // XPath formation
                                string location = Attr.Value;
                                // Example: with location ENTRY, destFN NAME, value X, TypeID
                                // "value@KIND" and stored type T, the XPath is //ENTRY[NAME="X"
                                // and KIND="T"]. No match raises error 1106.
                                string[] temp = { "//", location, "[", destFN, "=\"", tmpDestNode.InnerText, "\"",tSetVariable,"]"};
                                string tXpath= string.Concat(temp);
                                XmlNode tListXn =  guiDoc.DocumentElement.SelectSingleNode(tXpath);
                                if (null == tListXn)
                                {
                                    CCustomException exEx3 = CCustomExceptionHandler.CreateException(1106, "CLTDApp", FTN_CVTCOMBINE2INDEX, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                                    throw exEx3;
                                }
                                // List attributes are 0-based and parent fields are 1-based, so 1
                                // is added: LISTID 4 is written as 5. If the entry has no
                                // LISTLETID, -1 is written.
                                int tListIDVal = Convert.ToInt32(tListXn.Attributes[LISTID].Value, CultureInfo.InvariantCulture.NumberFormat) + 1;
                                int tListLetIDVal = -1;
                                if ( null != tListXn.Attributes[LISTLETID])
                                {
                                    tListLetIDVal = Convert.ToInt32(tListXn.Attributes[LISTLETID].Value, CultureInfo.InvariantCulture.NumberFormat) + 1;
                                }
                                if ( false == string.IsNullOrEmpty(ListIDStr))
                                {
                                    if (false == IsNumeric(ListIDStr))
                                    {
                                        destParentNode[ListIDStr].InnerText = tListIDVal.ToString(CultureInfo.InvariantCulture.NumberFormat);
                                    }
                                }
                                if ( false == string.IsNullOrEmpty(ListLetIDStr))
                                {
                                    if (false == IsNumeric(ListLetIDStr))
                                    {
                                        destParentNode[ListLetIDStr].InnerText = tListLetIDVal.ToString(CultureInfo.InvariantCulture.NumberFormat);
                                    }
                                }
                            }
                            else if (destXN.InnerText.Equals(LISTID))
                            {
                                // The combined value is itself the 0-based index, so 1 is added
                                // before it is stored in the ListID field.
                                int val = Convert.ToInt32(tmpDestNode.InnerText, CultureInfo.InvariantCulture.NumberFormat) + 1;
                                // ListIDStr should be a field name, so the above call of
                                // isNumber(ListIDStr) should always be false.
                                destParentNode[ListIDStr].InnerText = val.ToString(CultureInfo.InvariantCulture.NumberFormat);
                            }
                            else if (destXN.InnerText.Equals(LISTLETID))
                            {
                                int val = Convert.ToInt32(tmpDestNode.InnerText, CultureInfo.InvariantCulture.NumberFormat) + 1;
                                destParentNode[ListLetIDStr].InnerText = val.ToString(CultureInfo.InvariantCulture.NumberFormat);
                            }
                        }
                        // Remove the redundant data
                        destParentNode.RemoveChild(tmpDestNode);
                        // The three elements that CvtIndex2Combine appends are removed for every
                        // parent, whether or not the entry was NONE.
                        destParentNode.RemoveChild(destParentNode[sourceFN+"TYPE"]);
                        destParentNode.RemoveChild(destParentNode[sourceFN + "ID"]);
                    }
                } // for ( int childIndex = 0; childIndex < Conversion.ChildNodes.Count; childIndex++ )
            }
            catch (CCustomException ex)
            {
                Trace.WriteLine("ISSUE: CvtCombine2Index() failed, " + Conversion.Name);
                throw(ex);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ISSUE: CvtCombine2Index() failed, " + Conversion.Name);
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// Remove SCAN_PER_DLH_TYPE_GRP memebers which are not assigned
        /// </summary>
        /// <param name="guiDoc"></param>
        private static void RemoveUnassignedScanMembers(ref XmlDocument guiDoc)
        {
            try
            {
                // Only the first SCAN_PER_DLH_TYPE_GRP node found is pruned; if there is none,
                // error 1106 is raised.
                string xpath = "//" + SCAN_PER_DLH_TYPE_GRP;
                XmlNode node = guiDoc.SelectSingleNode(xpath);
                if (null == node)
                {
                    CCustomException ex2 = CCustomExceptionHandler.CreateException(1106, "CLTDApp", FTN_REMOVEUNASSIGNEDSCANMEMBERS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture.NumberFormat));
                    throw(ex2);
                }
                // Each child of the group is a member list, and its own children are the entries
                // checked.
                foreach(XmlNode sourceParentNode in node)
                {
                    for (int childIndex = 0; childIndex < sourceParentNode.ChildNodes.Count; childIndex++)
                    {
                        XmlNode child = sourceParentNode.ChildNodes[childIndex];
                        // Children whose names end with DLH_TYPE are kept without checking their
                        // zone or channel.
                        if (child.Name.EndsWith(DLH_TYPE, StringComparison.Ordinal))
                        {
                            continue;
                        }
                        // An entry counts as unassigned when the text of either
                        // SCANLSTELL_SLENZONE or SCANLSTELL_SLENCHAN is "0", so each checked entry
                        // needs both children.
                        if (child[SCANLSTELL_SLENZONE].InnerText.Equals("0") || child[SCANLSTELL_SLENCHAN].InnerText.Equals("0"))
                        {
                            sourceParentNode.RemoveChild(child);
                            // Removing a child shifts later siblings down by one, so the index
                            // steps back: after removing index 1 of [A,B,C], the loop next checks
                            // C at index 1.
                            childIndex =childIndex-1;
                        }
                    }
                }
            }
            catch (CCustomException ex)
            {
                // Custom exceptions are logged and rethrown; any other exception is logged and
                // passed to HandleE.
                Trace.WriteLine("ISSUE: RemoveUnassignedScanMembers() failed");
                throw(ex);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ISSUE: RemoveUnassignedScanMembers() failed");
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        #endregion Private functions
    }
}
