/*
 * Reshapes element blocks in a GUI XmlDocument under a conversion-spec node whose name gives one
 * type and whose children give the others: CombineBlocks moves source children into target
 * elements, SplitBlocks adds source items to match target elements and copies values across, and
 * MergeAlias copies one named child's text into new elements. Targets are found through a LISTID
 * on the spec node, a LISTID on its child, or by position. A LISTID or LISTLETID starting with a
 * digit is a fixed number; any other value names a child element holding the number. Each copied
 * element gets the destination's ids and an Applicable flag.
 */
namespace phoenix_cpservices {
    using System;
    using System.Collections;
    using System.Xml;
    using System.Diagnostics;
    using System.Globalization;

    using xml_handler;
    using custom_exception;
    using System.Collections.Generic;

public partial class CLTDApp
{
    /// <summary>
    /// Stamps updnode with the LISTID of standard, and with its LISTLETID when standard has one;
    /// otherwise any LISTLETID already on updnode is dropped so the node carries only the ids of
    /// its new place. standard must carry a LISTID attribute. New attributes are created from
    /// standard's document, and an attribute from another document cannot be appended, so both
    /// nodes must belong to the same document; every call here passes nodes of guiDoc.
    /// </summary>
    private static void UpdateListIDListLetID(XmlNode standard, ref XmlNode updnode) {
        XmlDocument ownerDoc = standard.OwnerDocument;

        if(updnode.Attributes[LISTID] == null) {
            updnode.Attributes.Append(ownerDoc.CreateAttribute(LISTID));
        }
        updnode.Attributes[LISTID].Value = standard.Attributes[LISTID].Value;

        if(standard.Attributes[LISTLETID] != null) {
            if(updnode.Attributes[LISTLETID] == null) {
                updnode.Attributes.Append(ownerDoc.CreateAttribute(LISTLETID));
            }
            updnode.Attributes[LISTLETID].Value = standard.Attributes[LISTLETID].Value;
        }
        else {
            //Remove LISTLETID if node is not applicable
            if(updnode.Attributes[LISTLETID] != null) {
                updnode.Attributes.Remove(updnode.Attributes[LISTLETID]);
            }
        }
    }

    /// <summary>
    /// Sets the Applicable attribute to Enabled or NA from fldRange.ValidateAvail, which is asked
    /// only about the element name, so elements with the same name always get the same flag; the
    /// out string is not used here. An existing Applicable attribute is reused and overwritten
    /// rather than duplicated.
    /// </summary>
    private void AppendApplicable(ref XmlNode node) {
        string ostring;
		bool available = this.fldRange.ValidateAvail(node.Name, out ostring);
        XmlAttribute appAttr = node.Attributes["Applicable"];
        if(appAttr == null) {
            appAttr = node.OwnerDocument.CreateAttribute("Applicable");
            node.Attributes.Append(appAttr);
        }
        if(available) {
            node.Attributes["Applicable"].Value = "Enabled";
        }
        else {
            node.Attributes["Applicable"].Value = "NA";
        }
    }
    /// <summary>
    /// Moves content into elements of the spec node's type (targetType) from elements named by each
    /// spec child (sourceType), then clears or removes the sources. Lookup, copy and cleanup run in
    /// turn for one child before the next, so later children see the document as changed by earlier
    /// ones. A spec with no children is rejected with INVALID_INPUT_SPEC.
    /// </summary>
    private void CombineBlocks(ref XmlDocument guiDoc, XmlNode Conversion) {
        try {
            if(Conversion.ChildNodes.Count == 0) {
                CCustomException cce;
                cce = CCustomExceptionHandler.CreateException(ErrorCode.INVALID_INPUT_SPEC, "CLTDApp", FTN_COMBINEBLOCKS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                throw cce;
            }

            string targetType = Conversion.Name;
            for(int i = 0; i < Conversion.ChildNodes.Count; i++) {
                XmlNode normalConv = Conversion.ChildNodes[i];
                string sourceType = normalConv.Name;

                // dynamic node addition acknowledge the ListID and ListLetID to be common naming convention <prefix>ListID, <prefix>ListLetID;
                XmlAttribute listIDType = Conversion.Attributes[LISTID];
                XmlAttribute listLetIDType = Conversion.Attributes[LISTLETID];
                XmlAttribute normalConvListID = normalConv.Attributes[LISTID];
                XmlAttribute normalConvListLetID = normalConv.Attributes[LISTLETID];

                // An id attribute that is present but empty is rejected up front; this is what
                // keeps the later [0] index on these values from ever meeting an empty string.
                if((listIDType != null && String.IsNullOrEmpty(listIDType.Value)) ||
                    (listLetIDType != null && String.IsNullOrEmpty(listLetIDType.Value)) ||
                    (normalConvListID != null && String.IsNullOrEmpty(normalConvListID.Value)) ||
                    (normalConvListLetID != null && String.IsNullOrEmpty(normalConvListLetID.Value))) {
                    CCustomException cce = CCustomExceptionHandler.CreateException(ErrorCode.INVALID_INPUT_SPEC,
                            "CLTDApp", FTN_SPLITALIAS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                    throw cce;
                }
                
                string _lid = string.Empty;
                string _llid = string.Empty;
                int lid = -1;
                int llid = -1;

                bool hasLID = false;
                bool hasLLID = false;
                // All elements named sourceType anywhere in the document, at any depth.
                XmlNodeList workingXMLNodes = guiDoc.DocumentElement.SelectNodes("//" + sourceType);
                // Mode 1, the spec node has LISTID: each source element is routed to a target
                // located by GetPtrToSpecificNode. Example: LISTID="3" sends every source's
                // children to target 3, while LISTID="Grp" reads the number from each source's Grp
                // child, so sources with Grp 1 and 2 go to different targets.
                if(listIDType != null) {
                    _lid = listIDType.Value;
                    // GetPtrToSpecificNode expects a int value
                    // if listID is loaded from a file, it is string
                    if(_lid[0] >= '0' && _lid[0] <= '9') {
                        lid = Convert.ToInt32(_lid, NumberFormatInfo.InvariantInfo);
                        hasLID = true;
                    }

                    // LISTLETID is read only when LISTID is present; without it llid stays -1.
                    if(listLetIDType != null) {
                        _llid = listLetIDType.Value;
                        // GetPtrToSpecificNode expects a int value
                        // if listID is loaded from a file, it is string
                        if(_llid[0] >= '0' && _llid[0] <= '9') {
                            llid = Convert.ToInt32(_llid, NumberFormatInfo.InvariantInfo);
                            hasLLID = true;
                        }
                    }

                    for(int cnt = 0; cnt < workingXMLNodes.Count; cnt++) {
                        // Runs only when the id is a child-element name; that child must exist on
                        // each source element and hold an integer, otherwise the exception reaches
                        // the general catch.
                        if(!String.IsNullOrEmpty(_lid) && !hasLID) {
                            lid = Convert.ToInt32(workingXMLNodes[cnt][_lid].InnerText, NumberFormatInfo.InvariantInfo);
                        }
                        if(!String.IsNullOrEmpty(_llid) && !hasLLID) {
                            llid = Convert.ToInt32(workingXMLNodes[cnt][_llid].InnerText, NumberFormatInfo.InvariantInfo);
                        }
                        XmlNode srcNode;
                        // Called once per source element; with a fixed lid every source maps to
                        // the same target, so their children accumulate there in document order.
                        this.cpXmlHandling.GetPtrToSpecificNode(ref guiDoc, targetType, lid, llid, true, out srcNode);

                        // Each child is deep-cloned before it is appended, so the source keeps its
                        // children until the cleanup step and the collection being enumerated is
                        // not changed.
                        foreach(XmlNode currValue in workingXMLNodes[cnt]) {
                            XmlNode combineNode = currValue.CloneNode(true);
                            UpdateListIDListLetID(srcNode, ref combineNode);
                            AppendApplicable(ref combineNode);
                            srcNode.AppendChild(combineNode);
                        }
                    }
                }
                else if(normalConvListID != null) {
                    // Mode 2, only the spec child has LISTID: the loop runs over target elements
                    // instead, taking the id from each target (or the fixed number) and pulling
                    // the children of the matching sourceType element into that target.
                    XmlNodeList nodes = guiDoc.DocumentElement.SelectNodes("//" + targetType);
                    _lid = normalConvListID.Value;
                    // GetPtrToSpecificNode expects a int value
                    // if listID is loaded from a file, it is string
                    if(_lid[0] >= '0' && _lid[0] <= '9') {
                        lid = Convert.ToInt32(_lid, NumberFormatInfo.InvariantInfo);
                        hasLID = true;
                    }

                    if(normalConvListLetID != null) {
                        _llid = normalConvListLetID.Value;
                        // GetPtrToSpecificNode expects a int value
                        // if listID is loaded from a file, it is string
                        if(_llid[0] >= '0' && _llid[0] <= '9') {
                            llid = Convert.ToInt32(_llid, NumberFormatInfo.InvariantInfo);
                            hasLLID = true;
                        }
                    }

                    // get those from target
                    for(int cnt = 0; cnt < nodes.Count; cnt++) {
                        if(!String.IsNullOrEmpty(_lid) && !hasLID) {
                            lid = Convert.ToInt32(nodes[cnt][_lid].InnerText, NumberFormatInfo.InvariantInfo);
                        }

                        if(!String.IsNullOrEmpty(_llid) && !hasLLID) {
                            llid = Convert.ToInt32(nodes[cnt][_llid].InnerText, NumberFormatInfo.InvariantInfo);
                        }
                        XmlNode nl;
                        this.cpXmlHandling.GetPtrToSpecificNode(ref guiDoc, sourceType, lid, llid, true, out nl);

                        // The children of the node returned by GetPtrToSpecificNode are copied,
                        // while the ids come from the target nodes[cnt] that receives them.
                        foreach(XmlNode currValue in nl) {
                            XmlNode combineNode = currValue.CloneNode(true);
                            UpdateListIDListLetID(nodes[cnt], ref combineNode);
                            AppendApplicable(ref combineNode);
                            nodes[cnt].AppendChild(combineNode);
                        }
                    }
                }
                else {
                    // Mode 3, no ids at all: the n-th target receives the children of the n-th
                    // source, so the two counts must match. Example: 3 targets and 2 sources
                    // throws INVALID_CONVERSION_SPEC before anything is copied.
                    XmlNodeList targetNodeList = guiDoc.DocumentElement.SelectNodes("//" + targetType);
                    if(targetNodeList.Count != workingXMLNodes.Count) {
                        CCustomException cce;
                        cce = CCustomExceptionHandler.CreateException(ErrorCode.INVALID_CONVERSION_SPEC, "CLTDApp", FTN_COMBINEBLOCKS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                        throw cce;
                    }

                    for(int cnt = 0; cnt < targetNodeList.Count; cnt++) {
                        foreach(XmlNode currNode in workingXMLNodes[cnt]) {
                            XmlNode combinedNode = currNode.CloneNode(true);

                            UpdateListIDListLetID(targetNodeList[cnt], ref combinedNode);
                            AppendApplicable(ref combinedNode);
                            targetNodeList[cnt].AppendChild(combinedNode);
                        }
                    }
                }

                // Cleanup comes after copying because the clones are taken from these source
                // nodes. For a DLL_TYPE source, clear=ALL empties the first matching DLH_TYPE_GRP
                // element (RemoveAll drops its children and attributes); otherwise only the source
                // elements themselves are detached. Example: ABC_DLL_TYPE maps to
                // ABC_DLH_TYPE_GRP.
                if(sourceType.EndsWith("DLL_TYPE", StringComparison.Ordinal)) {
                    XmlAttribute clrType = normalConv.Attributes["clear"];
                    if(clrType != null && clrType.Value.Equals(CLTDApp.ALL)) {
                        string dlh_typeGrp = sourceType.Replace("DLL_TYPE", "DLH_TYPE_GRP");
                        XmlNode workingNode = guiDoc.DocumentElement.SelectSingleNode("//" + dlh_typeGrp);
                        if(workingNode != null) {
                            workingNode.RemoveAll();
                        }
                    }
                    else {
                        for(int j = 0; j < workingXMLNodes.Count; j++) {
                            workingXMLNodes[j].ParentNode.RemoveChild(workingXMLNodes[j]);
                        }
                    }
                }
                else if(sourceType.EndsWith("DLH_TYPE", StringComparison.Ordinal)) {
                    // DLH_TYPE sources are cleared by emptying their group element, e.g.
                    // X_DLH_TYPE empties the first X_DLH_TYPE_GRP, which must exist.
                    string dlh_Gtype = sourceType.Replace("DLH_TYPE", "DLH_TYPE_GRP");
                    XmlNode nodeGrp = guiDoc.DocumentElement.SelectSingleNode("//" + dlh_Gtype);
                    nodeGrp.RemoveAll();
                }
                else if(sourceType.EndsWith("CMP_TYPE", StringComparison.Ordinal)) {
                    // CMP_TYPE sources empty the element named sourceType plus _GRP, e.g.
                    // X_CMP_TYPE empties X_CMP_TYPE_GRP, which must exist.
                    XmlNode nodeGrp = guiDoc.DocumentElement.SelectSingleNode("//" + sourceType + "_GRP");
                    nodeGrp.RemoveAll();
                }
                else {
                    CCustomExceptionHandler.CreateException(ErrorCode.INVALID_INPUT_SPEC,
                            "CLTDApp", FTN_SPLITALIAS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                }
            }
        }
        catch(CCustomException ce) {
            // Spec errors are logged with the spec name and rethrown; any other exception is
            // logged and handed to HandleE instead.
            Trace.WriteLine("ISSUE: CombineBlocks() failed, " + Conversion.Name);
            throw ce;
        }
        catch(Exception e) {
            Trace.WriteLine("ISSUE: CombineBlocks() failed, " + Conversion.Name);
            CCustomExceptionHandler.HandleE(e);
        }
    }

    /// <summary>
    /// Adds one TargetName item per entry of arID through AddItem4SpecificDoc, then empties arID
    /// for the caller's next group. With addDLH, a DLH_TYPE item is first created from arID[0] and
    /// every arID entry is replaced by the id it received, so the new DLL items use that DLH id.
    /// Example: arID [4,4] and a new DLH id 6 become [6,6] before the DLL items are added. A
    /// returned list whose length differs from the request throws INVALID_ALIAS_NOT_UNIQUE.
    /// </summary>
    private void SplitBlocks_AddItem(ref XmlDocument guiDoc, string TargetName, bool addDLH, ref ArrayList arID) {
        ArrayList listID = null;
        if(addDLH) {
            ArrayList dlhID = new ArrayList();
            dlhID.Add(arID[0]);
            string dlhTypeName = TargetName.Replace("DLL_TYPE", "DLH_TYPE");
            this.AddItem4SpecificDoc(ref guiDoc, dlhTypeName, dlhID, out listID);
            if(listID.Count != dlhID.Count) {
                CCustomException cce = CCustomExceptionHandler.CreateException(ErrorCode.INVALID_ALIAS_NOT_UNIQUE,
                        "CLTDApp", FTN_SPLITBLOCKS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                throw cce;
            }
            for(int i = 0; i < arID.Count; i++) {
                arID[i] = listID[0];
            }
        }
        this.AddItem4SpecificDoc(ref guiDoc, TargetName, arID, out listID);
        if(listID.Count != arID.Count) {
            CCustomException cce = CCustomExceptionHandler.CreateException(ErrorCode.INVALID_ALIAS_NOT_UNIQUE,
                    "CLTDApp", FTN_SPLITBLOCKS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
            throw cce;
        }
        // SplitBlocks relies on this clear, since its grouping test reads the last entry of arID.
        arID.Clear();
    }

    /// <summary>
    /// Raises the count of source-type elements (spec children) to the count of target-type
    /// elements (the spec node), then for each index copies each target child's text into the
    /// same-named child of the source and removes it from the target. Optionally writes ids back
    /// into named child elements. Node lists come from tempDataCache.
    /// </summary>
    private void SplitBlocks(ref XmlDocument guiDoc, XmlNode Conversion) {
        try {
            if(Conversion.ChildNodes.Count == 0) {
                CCustomException cce;
                cce = CCustomExceptionHandler.CreateException(ErrorCode.INVALID_INPUT_SPEC, "CLTDApp", FTN_SPLITBLOCKS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                throw cce;
            }

            string targetType = Conversion.Name;

            // dynamic node addition acknowledge the ListID and ListLetID to be common naming convention <prefix>ListID, <prefix>ListLetID;
            XmlAttribute listIDType = Conversion.Attributes[LISTID];
            XmlAttribute listLetIDType = Conversion.Attributes[LISTLETID];

            for(int i = 0; i < Conversion.ChildNodes.Count; i++) {
                XmlNode normalConv = Conversion.ChildNodes[i];
                string sourceType = normalConv.Name;

                XmlAttribute normalConvListID = normalConv.Attributes[LISTID];
                XmlAttribute normalConvListLetID = normalConv.Attributes[LISTLETID];

                // Validated for every child, including the spec node's own attributes, before any
                // items are added.
                if((normalConvListID != null && String.IsNullOrEmpty(normalConvListID.Value)) ||
                    (normalConvListLetID != null && String.IsNullOrEmpty(normalConvListLetID.Value)) ||
                    (listIDType != null && String.IsNullOrEmpty(listIDType.Value)) ||
                    (listLetIDType != null && String.IsNullOrEmpty(listLetIDType.Value))) {
                    CCustomException cce = CCustomExceptionHandler.CreateException(ErrorCode.INVALID_INPUT_SPEC,
                            "CLTDApp", FTN_SPLITALIAS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                    throw cce;
                }

                List<XmlNode> nodeSourceL = tempDataCache.RetrieveNodeList(guiDoc, sourceType);
                List<XmlNode> nodeTargetL = tempDataCache.RetrieveNodeList(guiDoc, targetType);

                bool isSameType = false;
                // isSameType decides whether new items are grouped by the target's LISTID;
                // otherwise each new item gets id 0. Both DLL_TYPE, both DLH_TYPE, or any LISTID
                // attribute turns grouping on, and then each target element must carry a numeric
                // LISTID attribute.
                if(sourceType.Contains("DLL_TYPE") && targetType.Contains("DLL_TYPE")
                    || sourceType.Contains("DLH_TYPE") && targetType.Contains("DLH_TYPE") ||
                    normalConvListID != null || listIDType != null) {
                    isSameType = true;
                }
                bool clrType = false;
                XmlAttribute clrAttrib = normalConv.Attributes["clear"];
                // clrType makes SplitBlocks_AddItem create a DLH parent for each group; it applies
                // only to DLL_TYPE sources with clear=ALL.
                if(sourceType.EndsWith("DLL_TYPE", StringComparison.Ordinal) && clrAttrib != null
                        && clrAttrib.Value.Equals(CLTDApp.ALL, StringComparison.Ordinal)) {
                    clrType = true;
                }
                ArrayList arID = new ArrayList();
                // Creates the missing source items, one per target index beyond the current source
                // count, batching consecutive equal ids into one call. Example: 1 source and
                // targets 1..3 with LISTID 5,5,7: indices 1 and 2 queue [5,5]; at index 3 the
                // change flushes [5,5], then 7 is queued and flushed, giving 3 new items. Nothing
                // is added when sources already equal or outnumber targets.
                for(int count = nodeSourceL.Count; count < nodeTargetL.Count; count++) {
                    int lti = 0;
                    if(isSameType) {
                        String _lid = nodeTargetL[count].Attributes[LISTID].Value;
                        lti = Convert.ToInt32(_lid, NumberFormatInfo.InvariantInfo);
                    }

                    // A change of id closes the queued group before the new id is queued.
                    if(arID.Count > 0 && lti != (int)arID[arID.Count - 1]) {
                        SplitBlocks_AddItem(ref guiDoc, sourceType, clrType, ref arID);
                    }
                    // On the last index the current id is queued and all is flushed, since no
                    // later pass would do it.
                    if(count == nodeTargetL.Count - 1) {
                        // last index of element
                        arID.Add(lti);
                        SplitBlocks_AddItem(ref guiDoc, sourceType, clrType, ref arID);
                    }
                    arID.Add(lti);
                }

                // set value
                nodeSourceL = tempDataCache.RetrieveNodeList(guiDoc, sourceType);

                // The source list was re-read after the additions; this loop indexes it with every
                // target index, so it must now be at least as long as the target list. Each source
                // child names the target child to copy from, which must exist; removing that child
                // afterwards leaves on the target only elements the source does not have.
                for(int j = 0; j < nodeTargetL.Count; j++) {
                    XmlNode targetItem;

                    foreach(XmlNode currNode in nodeSourceL[j]) {
                        targetItem = nodeTargetL[j][currNode.Name];
                        currNode.InnerText = targetItem.InnerText;
                        nodeTargetL[j].RemoveChild(targetItem);
                    }
                    // Child LISTID set: the target gets the source's id written into two children,
                    // the named one and the one with ID appended, using LISTID when the child's
                    // LISTID is a name, else LISTLETID when that is a name. Example: LISTID="Grp"
                    // writes into the target's Grp and GrpID. Both values being numbers throws
                    // INVALID_INPUT_SPEC.
                    if(normalConvListID != null && !String.IsNullOrEmpty(normalConvListID.Value)) {
                        if(normalConvListID.Value[0] < '0' || normalConvListID.Value[0] > '9') {
                            nodeTargetL[j][normalConvListID.Value].InnerText = nodeSourceL[j].Attributes[LISTID].Value;
                            nodeTargetL[j][normalConvListID.Value + "ID"].InnerText = nodeSourceL[j].Attributes[LISTID].Value; //Dynamic only
                        }
                        else if(normalConvListLetID != null
                                && (normalConvListLetID.Value[0] < '0' || normalConvListLetID.Value[0] > '9')) {
                            nodeTargetL[j][normalConvListLetID.Value].InnerText = nodeSourceL[j].Attributes[LISTLETID].Value;
                            nodeTargetL[j][normalConvListLetID.Value + "ID"].InnerText = nodeSourceL[j].Attributes[LISTLETID].Value; //Dynamic only
                        }
                        else {
                            CCustomException cce = CCustomExceptionHandler.CreateException(ErrorCode.INVALID_INPUT_SPEC,
                                    "CLTDApp", FTN_SPLITBLOCKS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                            throw cce;
                        }
                    }
                    else if(listIDType != null && !String.IsNullOrEmpty(listIDType.Value)) {
                        // Spec-node LISTID: the same write-back runs the other way, from the
                        // target's attributes into the source's named children.
                        if(listIDType.Value[0] < '0' || listIDType.Value[0] > '9') {
                            nodeSourceL[j][listIDType.Value].InnerText = nodeTargetL[j].Attributes[LISTID].Value;
                            nodeSourceL[j][listIDType.Value + "ID"].InnerText = nodeTargetL[j].Attributes[LISTID].Value; //Dynamic only
                        }
                        else if(listLetIDType != null
                                && (listLetIDType.Value[0] < '0' || listLetIDType.Value[0] > '9')) {
                            nodeSourceL[j][listLetIDType.Value].InnerText = nodeTargetL[j].Attributes[LISTLETID].Value;
                            nodeSourceL[j][listLetIDType.Value + "ID"].InnerText = nodeTargetL[j].Attributes[LISTLETID].Value; //Dynamic only
                        }
                        else {
                            CCustomException cce = CCustomExceptionHandler.CreateException(ErrorCode.INVALID_INPUT_SPEC,
                                    "CLTDApp", FTN_SPLITBLOCKS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                            throw cce;
                        }
                    }
                }
            }
        }
        catch(CCustomException ce) {
            Trace.WriteLine("ISSUE: SplitBlocks() failed, " + Conversion.Name);
            throw ce;
        }
        catch(Exception e) {
            Trace.WriteLine("ISSUE: SplitBlocks() failed, " + Conversion.Name);
            CCustomExceptionHandler.HandleE(e);
        }
    }

    /// <summary>
    /// Copies the text of one child, named by the spec child's inner text (sourceParam), into a new
    /// element named by the spec's NEWNAME attribute or by sourceParam. The spec must have exactly
    /// one child. nodeSource holds the spec node's type, where new elements go in modes 2 and 3,
    /// and nodeTarget holds the child's type, where values are read from.
    /// </summary>
    private void MergeAlias(ref XmlDocument guiDoc, XmlNode Conversion) {
        try {
            if(Conversion.ChildNodes.Count != 1) {
                CCustomException cce;
                cce = CCustomExceptionHandler.CreateException(ErrorCode.INVALID_INPUT_SPEC, "CLTDApp", FTN_MERGEALIAS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                throw cce;
            }

            XmlNode normalConv = Conversion.ChildNodes[0];
            string targetType = Conversion.Name;
            string sourceType = normalConv.Name;
            string sourceParam = normalConv.InnerText;
            string targetParam = sourceParam;
            XmlAttribute targetAttr = Conversion.Attributes[NEWNAME];
            if(targetAttr != null) {
                targetParam = targetAttr.Value;
            }
            bool clear = false;
            // clear is on only for the exact, case-sensitive text true, and later deletes the
            // read-from items.
            if(normalConv.Attributes["clear"] != null
                    && normalConv.Attributes["clear"].Value.Equals("true")) {
                clear = true;
            }

            // dynamic node addition acknowledge the ListID and ListLetID to be common naming convention <prefix>ListID, <prefix>ListLetID;
            XmlAttribute listIDType = Conversion.Attributes[LISTID];
            XmlAttribute listLetIDType = Conversion.Attributes[LISTLETID];
            XmlAttribute normalConvListID = normalConv.Attributes[LISTID];
            XmlAttribute normalConvListLetID = normalConv.Attributes[LISTLETID];

            if((listIDType != null && String.IsNullOrEmpty(listIDType.Value)) ||
                (listLetIDType != null && String.IsNullOrEmpty(listLetIDType.Value)) ||
                (normalConvListID != null && String.IsNullOrEmpty(normalConvListID.Value)) ||
                (normalConvListLetID != null && String.IsNullOrEmpty(normalConvListLetID.Value))) {
                CCustomException cce = CCustomExceptionHandler.CreateException(ErrorCode.INVALID_INPUT_SPEC,
                        "CLTDApp", FTN_SPLITALIAS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                throw cce;
            }

            ArrayList arListID = new ArrayList();
            ArrayList arListLetID = new ArrayList();
            ArrayList listID;
            ArrayList listletID;
            ArrayList sourceAvailability = new ArrayList();
            ArrayList sourceWarning = new ArrayList();
            string _lid = string.Empty;
            string _llid = string.Empty;
            int lid = -1;
            int llid = -1;
            bool hasLID = false;
            bool hasLLID = false;

            List<XmlNode> nodeSource = tempDataCache.RetrieveNodeList(guiDoc, targetType);
            List<XmlNode> nodeTarget = tempDataCache.RetrieveNodeList(guiDoc, sourceType);

            List<XmlNode> nodeTargetL = new List<XmlNode>();
            List<XmlNode> nodeSourceL = new List<XmlNode>();
            string scXPath = string.Empty;
            string tcXPath = string.Empty;

            // A condition becomes a relative XPath that keeps a node only if it has a matching
            // child. Example: [Name=$abc$] loses its leading [, = becomes [text()=, and $ becomes
            // a double quote, giving Name[text()="abc"]. The spec node's condition filters
            // nodeTarget; the child's condition filters nodeSource.
            XmlAttribute conditionAttrib = Conversion.Attributes["condition"];
            if(conditionAttrib != null) {
                string workcond = conditionAttrib.Value;
                tcXPath = workcond.TrimStart('[').Replace("=", "[text()=").Replace('$', '"');
                foreach(XmlNode currNode in nodeTarget) {
                    if(currNode.SelectSingleNode(tcXPath) != null) {
                        nodeTargetL.Add(currNode);
                    }
                }
            }
            else {
                // Without a condition the cached list itself is used, not a copy.
                nodeTargetL = nodeTarget;
            }

            conditionAttrib = normalConv.Attributes["condition"];
            if(conditionAttrib != null) {
                string workcond = conditionAttrib.Value;
                scXPath = workcond.TrimStart('[').Replace("=", "[text()=").Replace('$', '"');
                foreach(XmlNode currNode in nodeSource) {
                    if(currNode.SelectSingleNode(scXPath) != null) {
                        nodeSourceL.Add(currNode);
                    }
                }
            }
            else {
                nodeSourceL = nodeSource;
            }

            // Mode 1: for each read-from node, a merge target of the spec type is located by
            // GetPtrToSpecificNode and given a new element holding that node's sourceParam text.
            // Char.IsNumber also accepts non-ASCII numeric characters, unlike the '0'-'9' tests
            // elsewhere in this file.
            if(listIDType != null) {
                _lid = listIDType.Value;
                if(Char.IsNumber(_lid[0])) {
                    // GetPtrToSpecificNode expects a int value
                    // if listID is loaded from a file, it is string
                    lid = Convert.ToInt32(_lid, NumberFormatInfo.InvariantInfo);
                    hasLID = true;
                }

                if(listLetIDType != null) {
                    _llid = listLetIDType.Value;
                    if(Char.IsNumber(_llid[0])) {
                        // GetPtrToSpecificNode expects a int value
                        // if listID is loaded from a file, it is string
                        llid = Convert.ToInt32(_llid, NumberFormatInfo.InvariantInfo);
                        hasLLID = true;
                    }
                }

                for(int cnt = 0; cnt < nodeTargetL.Count; cnt++) {
                    if(!String.IsNullOrEmpty(_lid) && !hasLID) {
                        lid = Convert.ToInt32(nodeTargetL[cnt][_lid].InnerText, NumberFormatInfo.InvariantInfo);
                    }
                    if(!String.IsNullOrEmpty(_llid) && !hasLLID) {
                        llid = Convert.ToInt32(nodeTargetL[cnt][_llid].InnerText, NumberFormatInfo.InvariantInfo);
                    }
                    // arListID and arListLetID must stay the same length, since GetListIDArray
                    // returns false otherwise; a missing LISTLETID is recorded as -1.
                    arListID.Add(nodeTargetL[cnt].Attributes[LISTID].Value);
                    String sLLid = "-1";
                    if(nodeTargetL[cnt].Attributes[LISTLETID] != null) {
                        sLLid = nodeTargetL[cnt].Attributes[LISTLETID].Value;
                    }
                    arListLetID.Add(sLLid);
                    sourceAvailability.Add("-1");
                    sourceWarning.Add("-1");
                    XmlNode mergenode;
                    this.cpXmlHandling.GetPtrToSpecificNode(ref guiDoc, targetType, lid, llid, true, out mergenode);

                    XmlNode newNode = guiDoc.CreateNode(XmlNodeType.Element, targetParam, "");
                    newNode.InnerText = nodeTargetL[cnt][sourceParam].InnerText;
                    UpdateListIDListLetID(mergenode, ref newNode);
                    AppendApplicable(ref newNode);
                    mergenode.AppendChild(newNode);
                }
            }
            else if(normalConvListID != null) {
                // Mode 2: loops over nodeSource instead; the node to copy from is found by
                // GetPtrToSpecificNode with sourceParam as the type name, its whole InnerText is
                // copied, and its ids are recorded.
                _lid = normalConvListID.Value;
                if(_lid[0] >= '0' && _lid[0] <= '9') {
                    // GetPtrToSpecificNode expects a int value
                    // if listID is loaded from a file, it is string
                    lid = Convert.ToInt32(_lid, NumberFormatInfo.InvariantInfo);
                    hasLID = true;
                }

                if(normalConvListLetID != null) {
                    _llid = normalConvListLetID.Value;
                    if(_llid[0] >= '0' && _llid[0] <= '9') {
                        // GetPtrToSpecificNode expects a int value
                        // if listID is loaded from a file, it is string
                        llid = Convert.ToInt32(_llid, NumberFormatInfo.InvariantInfo);
                        hasLLID = true;
                    }
                }
                for(int cnt = 0; cnt < nodeSourceL.Count; cnt++) {
                    if(!String.IsNullOrEmpty(_lid) && !hasLID) {
                        lid = Convert.ToInt32(nodeSourceL[cnt][_lid].InnerText, NumberFormatInfo.InvariantInfo);
                    }
                    if(!String.IsNullOrEmpty(_llid) && !hasLLID) {
                        llid = Convert.ToInt32(nodeSourceL[cnt][_llid].InnerText, NumberFormatInfo.InvariantInfo);
                    }
                    XmlNode mergenode;
                    this.cpXmlHandling.GetPtrToSpecificNode(ref guiDoc, sourceParam, lid, llid, true, out mergenode);

                    arListID.Add(mergenode.Attributes[LISTID].Value);
                    String sLLid = "-1";
                    if(mergenode.Attributes[LISTLETID] != null) {
                        sLLid = mergenode.Attributes[LISTLETID].Value;
                    }
                    arListLetID.Add(sLLid);
                    sourceAvailability.Add("-1");
                    sourceWarning.Add("-1");
                    XmlNode newNode = guiDoc.CreateNode(XmlNodeType.Element, targetParam, "");
                    newNode.InnerText = mergenode.InnerText;
                    UpdateListIDListLetID(nodeSourceL[cnt], ref newNode);
                    AppendApplicable(ref newNode);
                    nodeSourceL[cnt].AppendChild(newNode);
                }
            }
            else {
                // Mode 3 pairs nodes by position after filtering, so the filtered counts must
                // match or INVALID_CONVERSION_SPEC is thrown.
                if(nodeSourceL.Count != nodeTargetL.Count) {
                    CCustomException cce = CCustomExceptionHandler.CreateException(ErrorCode.INVALID_CONVERSION_SPEC,
                            "CLTDApp", FTN_MERGEALIAS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                    throw cce;
                }

                for(int cnt = 0; cnt < nodeSourceL.Count; cnt++) {
                    arListID.Add(nodeTargetL[cnt].Attributes[LISTID].Value);
                    String sLLid = "-1";
                    if(nodeTargetL[cnt].Attributes[LISTLETID] != null) {
                        sLLid = nodeTargetL[cnt].Attributes[LISTLETID].Value;
                    }
                    arListLetID.Add(sLLid);
                    sourceAvailability.Add("-1");
                    sourceWarning.Add("-1");
                    XmlNode newNode = guiDoc.CreateNode(XmlNodeType.Element, targetParam, "");
                    newNode.InnerText = nodeTargetL[cnt][sourceParam].InnerText;
                    UpdateListIDListLetID(nodeSourceL[cnt], ref newNode);
                    AppendApplicable(ref newNode);
                    nodeSourceL[cnt].AppendChild(newNode);
                }
            }

            //This is counter for unused name
            if(clear) {
                // Deletes the read-from items one run of equal LISTID at a time until
                // GetListIDArray returns false.
                while(GetListIDArray(ref arListID, ref arListLetID, out listID, out listletID)) {
                    DeleteItem(sourceType, listID, listletID, sourceAvailability, sourceWarning);
                }
            }
        }
        catch(CCustomException ce) {
            Trace.WriteLine("ISSUE: MergeAlias() failed, " + Conversion.Name);
            throw ce;
        }
        catch(Exception e) {
            Trace.WriteLine("ISSUE: MergeAlias() failed, " + Conversion.Name);
            CCustomExceptionHandler.HandleE(e);
        }
    }

    /// <summary>
    /// Moves the leading run of entries equal to the first LISTID (compared as strings) out of both
    /// source lists into listID and listletID. Returns false with empty outputs when the lists are
    /// empty or differ in length; each true return removes at least one entry, so a loop over it
    /// ends. Example: [4,4,9] with [-1,2,-1] yields [4,4]/[-1,2], then [9]/[-1], then false. Only
    /// adjacent ids group, so [4,9,4] gives three runs.
    /// </summary>
    private static bool GetListIDArray(ref ArrayList sourceListID, ref ArrayList sourceListLetID,
            out ArrayList listID, out ArrayList listletID) {
        listID = new ArrayList();
        listletID = new ArrayList();
        if(sourceListID.Count == 0 || sourceListID.Count != sourceListLetID.Count) {
            return false;
        }

        string tempLid = (string)sourceListID[0];
        while(sourceListID.Count > 0) {
            if(!sourceListID[0].Equals(tempLid)) {
                // next LID
                break;
            }
            else {
                listID.Add(sourceListID[0]);
                listletID.Add(sourceListLetID[0]);
                sourceListID.RemoveAt(0);
                sourceListLetID.RemoveAt(0);
            }
        }
        return true;
    }

    /// <summary>
    /// Ensures a DLH_TYPE item exists for the first id in arListID when typename is a DLL_TYPE,
    /// creating it when the cache has none. Entries must be boxed ints. If the created item gets
    /// another id, every entry is replaced by it so all DLL items follow the new DLH. Example:
    /// [3,3] with new id 5 becomes [5,5]. The renamed typename stays local.
    /// </summary>
    private void CheckDLH(ref XmlDocument guiDoc, string typename, ref ArrayList arListID) {
        // Check if there is a matching DLH.
        if(typename.EndsWith("DLL_TYPE", StringComparison.Ordinal) && arListID.Count > 0) {
            // this is for DLH only
            int dlhIdx = (int)arListID[0];
            typename = typename.Replace("DLL_TYPE", "DLH_TYPE");
            XmlNode node = tempDataCache.RetrieveSingleNode(guiDoc, typename, dlhIdx);
            if(node == null) {
                ArrayList arID = new ArrayList();
                arID.Add(dlhIdx);
                ArrayList listID = null;
                this.AddItem4SpecificDoc(ref guiDoc, typename, arID, out listID);
                if(listID.Count != arID.Count) {
                    CCustomException cce = CCustomExceptionHandler.CreateException(ErrorCode.INVALID_ALIAS_NOT_UNIQUE,
                            "CLTDApp", FTN_SPLITALIAS, Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                    throw cce;
                }
                // and update the current index
                if((int)arID[0] != (int)listID[0]) {
                    // changed, update
                    int arSize = arListID.Count;
                    arListID.Clear();
                    for(int cIdx = 0; cIdx < arSize; cIdx++) {
                        arListID.Add((int)listID[0]);
                    }
                }
            }
        }
    }
}
}
