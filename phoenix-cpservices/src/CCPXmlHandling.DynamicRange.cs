/*
 * Builds the allowed-value range for a configuration field whose limits or choices depend on other
 * data. It starts from the field's fixed range and reshapes the RANGE element in place.
 * GetDynamicRange switches on the tag name. Some tags are handed to GetItmTypeDynRange or
 * GetItemRange. Others read related values through GetUpdNodeValue, GetUpdatedFldVal,
 * GetFieldValue, GetPtrToSpecificNode or guiData, then rewrite Min/Max, remove choice children, or
 * append choice elements. The range document is passed by ref, so one created here from
 * fldRangeObj reaches the caller. Unknown tags and inconsistent neighbour values raise
 * CCustomException code 1063, null dereferences become 1042, and other exceptions go to
 * CCustomExceptionHandler.HandleE.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Collections;
using custom_exception;
using xml_handler;
using System.Diagnostics;
 
namespace phoenix_cpservices
{
  public partial class CCPXmlHandling
  {
    /// <summary>
    /// Method to get the dynamic value range for the specified tag
    /// </summary>
    /// <param name="tagNameStr">refer the strTagName param of 
    /// HandleXmlMsgGetFieldRange method</param>
    /// <param name="listID">refer the iListID param of 
    /// HandleXmlMsgGetFieldRange method</param>
    /// <param name="listLetID">refer the iListLetID param of 
    /// HandleXmlMsgGetFieldRange method</param>
    /// <param name="isReadOperation">to specify if write or  read op</param>
    /// <param name="xnFieldRange">Input Xml document. Output Xml document 
    /// with Range element containing the range values</param>
    ///<param name="updNodes"> Xml document of the updated nodes</param>
    ///<param name="delItemsArray"> deleted items list</param> 
   
    public void GetDynamicRange(string tagNameStr,
      int listID, int listLetID,  bool isReadOperation, ref XmlDocument xnFieldRange,ref 
      XmlDocument updNodes, ArrayList delItemsArray)
    {      
      try
      {        
        string strDataType;
        bool bVariableLen;
        // With no document from the caller, the field's fixed range from fldRangeObj becomes the
        // starting point; its data type and variable-length outputs are not used afterwards. A
        // caller-supplied document is reshaped as it stands, so it must already hold the RANGE
        // element, Min or Max nodes that the chosen case edits.
        if (xnFieldRange == null)
        {
          fldRangeObj.GetFixedRange(tagNameStr, out strDataType,out bVariableLen,
          out xnFieldRange );
        }
        // Each case edits xnFieldRange in place and then leaves the switch; a break inside a
        // case's inner if also ends the whole switch, leaving the range as it was.
        switch (tagNameStr)
        {
          // The last-selected ID's range is computed from its paired type field,
          // RD_LASTSELPERSITTYPE, at the same list position.
          case "RD_LASTSELPERSITID" :
            {
              GetItmTypeDynRange("RD_LASTSELPERSITTYPE",
                listID, listLetID,ref xnFieldRange, ref updNodes);
            }
            break;

          // Same delegation as above, paired with RD_LASTPRIVPERSITTYPE.
          case "RD_LASTPRIVPERSITID" :
            {
              GetItmTypeDynRange("RD_LASTPRIVPERSITTYPE",
                listID,listLetID, ref xnFieldRange, ref updNodes);
            }
            break;

          // ID-style item tags share GetItemRange with the item tags of the next group and differ
          // from them only by passing true as the fourth argument.
          case "CP_TXSIGSYSITID":
          case "CP_RXSIGSYSITID":
          case "AU_MDCSYSID":
          case "ZP_PERSITID": 
          case "CP_SCANPERSLISTITID":
          case "CP_TGLISTITID":
          case "SP_CNVPERCOMPID":
          case "RC_RDINHIBITPERSITID":
          case "ACCY_DATARVTCHNLID":      
          case "AU_RVRTPERSID":
          case "SP_DSGTXMEMID":
          case "CP_STSRCHLSTITID":
          case "OTC_UCLITEMID": 
            {
              // The read/write flag and the deleted-items list are passed through unchanged, so
              // GetItemRange sees exactly what the caller supplied.
              GetItemRange( tagNameStr, listID, listLetID,true, isReadOperation,
                ref xnFieldRange,ref updNodes, delItemsArray); 
            }
            break;

          // Item tags pass false for that fourth argument; everything else matches the ID group
          // above.
          case "CP_TXSIGSYSIT":
          case "CP_RXSIGSYSIT":
          case "ZP_PERSIT":
          case "CP_SCANPERSLISTIT":
          case "CP_TGLISTIT":
          case "SP_CNVPERCOMP":
          case "RC_RDINHIBITPERSIT":
          case "ACCY_DATARVTCHNL": 
          case "ACCY_PREDATARVTCHNL": 
          case "AU_RVRTPERS":
          case "SP_DSGTXMEM":
          case "TRKP_TSITEM":
          case "TRKP_SLITEM":
          case "TRKP_TPPSSLITEM":
          case "TRKP_TPAGTGFLITEM":
          case "TRKP_TPTGATLITEM":
          case "CP_ANSYSITEM":
          case "TRKS_PHONESYS":
          case "OTC_UCLITEM":
          case "CS_CONVEMERPROCITEM":
          case "CS_DTPROCITEM":
          case "CS_CONVSYSQCIITLSTITEM":      
          case "CP_DIGSYSITEM":
          case "CP_CPCOLITEM":
          case "CP_ASTROTGLSTITEM":
          case "CP_ASTROTGTXTLSTITEM":
          case "CP_SINGLETONESYSITEM":
          case "CP_ANHOTITEM":
          case "CP_DIGHOTLSTITEM":
          case "CP_SECKMFPLITEM":
          case "ZCPALELL_CAVFDLITEM":
          case "ZCPALELL_RPITEM":
          case "TRKP_TRKEPITEM":
          case "TRKP_HCLITEM":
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
          case "TRKS_DYNTGPER":
          case "TRKS_ATGTGPER":  
          case "TRKP_TGLSTEN":
          case "SCANLSTELH_TRKSYSITEM":
            {
              GetItemRange( tagNameStr, listID, listLetID,false, isReadOperation,
                ref xnFieldRange,ref updNodes, delItemsArray);
            }
            break;

          // These GPIO tags take over the choice list of a parent field whose name is the tag cut
          // at its second underscore. Example for AC_GPIO1FS_MOBRPTR: the first "_" is at index 2
          // and the second at index 10, so aliasName is "AC_GPIO1FS". Every tag here must contain
          // at least two underscores for the Substring to work.
          case "AC_GPIO1FS_MOBRPTR":
          case "AC_GPIO1FS_PORT":
          case "AC_GPIO2FS_MOBRPTR":
          case "AC_GPIO3FS_MOBRPTR":
          case "AC_GPIO3FS_PORT":
          case "AC_GPIO4FS_PORT":
          case "AC_GPIO6FS_MOBRPTR":
          case "AC_GPIO7FS_MOBRPTR":
          case "AC_GPIO8FS_MOBRPTR":
          case "AC_GPIO10FS_MOBRPTR":
            {
              int dash = tagNameStr.IndexOf("_",StringComparison.OrdinalIgnoreCase);
              dash = tagNameStr.IndexOf("_", dash + 1,StringComparison.OrdinalIgnoreCase);            
              string aliasName = tagNameStr.Substring(0, dash);            
              XmlDocument xnAlias;            
              fldRangeObj.GetFixedRange(aliasName, out strDataType,
                out bVariableLen, out xnAlias );
              // ImportNode with deep set to true copies the alias RANGE with all its children into
              // xnFieldRange, because a node owned by one XmlDocument cannot be appended to
              // another directly.
              XmlElement range = (XmlElement)xnFieldRange.ImportNode(
                xnAlias.DocumentElement["RANGE"],true);              
              // The copied range is marked as a non-fixed choice list before it takes the place of
              // the field's own RANGE.
              range.SetAttribute("type",
                "choice");              
              range.SetAttribute("fixed",
                "false");              
              // Removing the old RANGE before appending keeps exactly one RANGE element under the
              // document element.
              xnFieldRange.DocumentElement.
                RemoveChild(xnFieldRange.DocumentElement["RANGE"]);              
              xnFieldRange.DocumentElement.AppendChild(range);
            }
            break;

          // Builds the choice list for the two priority members. NONE is always offered, SELECTED
          // only in some cases, and one ALIAS for each scan-list entry whose component is of
          // conventional or trunking type.
          case "SP_PR1MEM":          
          case "SP_PR2MEM":
            {                        
              // Existing children of RANGE are kept and the new choices are appended after them;
              // only the type attribute is switched to choice.
              XmlNode rangeNode = xnFieldRange.
                DocumentElement.SelectSingleNode("RANGE");              
              rangeNode.Attributes["type"].
                Value = "choice";
              XmlNode typeIDFldNode = null;
              string typeID, typeIDVal;
              // Both tags read the updated SP_PR1MEM node, so for SP_PR2MEM typeID and typeIDVal
              // describe the first member's current setting. A missing node throws here and is
              // reported as error 1042.
              GetUpdNodeValue( "SP_PR1MEM", listID,listLetID,
                ref updNodes,out typeIDFldNode) ;
              typeID = typeIDFldNode.Attributes["TypeID"].Value;
              typeIDVal = typeIDFldNode.InnerText;
              XmlElement noneElem = (XmlElement)xnFieldRange.CreateNode(
                XmlNodeType.Element,"NONE",string.Empty); 
              noneElem.SetAttribute("TypeID",
                "NONE");
              noneElem.SetAttribute("CP","0");             
              rangeNode.AppendChild(noneElem);             
              // SP_PR1MEM always continues. SP_PR2MEM continues only when the first member is
              // SELECTED or a scan-list entry; otherwise its list stays at NONE alone.
              if ((tagNameStr.Equals("SP_PR1MEM"))|| 
                   (tagNameStr.Equals("SP_PR2MEM")
                   && (typeID.Equals("SELECTED") || typeID.Equals("SCAN_PER_DLL_TYPE"))))                                
              { 
                // SELECTED (CP STR_65535) is offered to SP_PR1MEM, and to SP_PR2MEM only when the
                // first member is not SELECTED. For example, PR1 with TypeID SELECTED gives PR2
                // just NONE plus the aliases.
                if (tagNameStr.Equals("SP_PR1MEM")||(
                  tagNameStr.Equals("SP_PR2MEM") &&
                  !typeID.Equals("SELECTED")))
                {
                  XmlElement selectedElem = (XmlElement)
                    xnFieldRange.CreateNode(XmlNodeType.Element,"SELECTED",
                    string.Empty);
                  selectedElem.SetAttribute("TypeID",
                    "SELECTED"); 
                  selectedElem.SetAttribute("CP",
                    STR_65535);             
                  rangeNode.AppendChild(selectedElem);
                }
                XmlNode nickName = null;
                // The SCAN_PER_DLT_TYPE node for this list holds one SCAN_PER_DLL_TYPE child per
                // scan-list entry; each child's ListLetID becomes the CP value of its choice.
                GetPtrToSpecificNode("SCAN_PER_DLT_TYPE",
                                    listID, -1, out nickName);
                XmlNodeList NickNameList = nickName.
                  SelectNodes("SCAN_PER_DLL_TYPE");
                for (int ctr = 0; ctr < NickNameList.Count; ctr++)
                {
                  int value = Convert.ToInt32(NickNameList[ctr].
                      Attributes["ListLetID"].Value,CultureInfo.InvariantCulture);
                  // For SP_PR2MEM, the entry already chosen by the first member is left out. If
                  // PR1 has TypeID SCAN_PER_DLL_TYPE and value "3", the entry with ListLetID 3 is
                  // skipped.
                  if ( !(tagNameStr.Equals("SP_PR2MEM")
                    && typeID.Equals("SCAN_PER_DLL_TYPE") && typeIDVal.
                      Equals(value.ToString(CultureInfo.InvariantCulture))))
                  {
                    XmlNode relatedCmpType = NickNameList[ctr]["SP_CNVPERCOMPTYPE"];
                    XmlNode relatedCmpID   = NickNameList[ctr]["SP_CNVPERCOMPID"];
                    // Only entries whose related component type text is CNV_PER_CMP_TYPE or
                    // TRK_PER_CMP_TYPE produce a choice; any other entry adds nothing.
                    if ((relatedCmpType.InnerText.Equals("CNV_PER_CMP_TYPE"))
                      || (relatedCmpType.InnerText.Equals("TRK_PER_CMP_TYPE")))
                    {
                      // get alias value
                      string cpAliasStr;
                      bool bParents;
                      // GetAliasField gives the field that holds the alias for this component
                      // type. That field is then read at the list ID found in the entry's
                      // SP_CNVPERCOMPID.
                      GetAliasField(relatedCmpType.InnerText, out cpAliasStr, out bParents);
                      XmlNode alisNode = null;
                      GetPtrToSpecificNode(cpAliasStr,
                                          Convert.ToInt32(relatedCmpID.InnerText,CultureInfo.InvariantCulture),
                                           -1, out alisNode);
                      string aliasValCol = alisNode.InnerText;
                      // Each ALIAS carries the entry number in CP, the component's ID and type in
                      // CnvPerID and Tag, and the alias text as its content.
                      XmlElement scanTypeAliasElem = (XmlElement)xnFieldRange.CreateNode(XmlNodeType.Element,
                      "ALIAS",string.Empty);
                      scanTypeAliasElem.SetAttribute("TypeID","SCAN_PER_DLL_TYPE");
                      scanTypeAliasElem.SetAttribute("CP",value.ToString(CultureInfo.InvariantCulture));
                      scanTypeAliasElem.SetAttribute("CnvPerID",relatedCmpID.InnerText);
                      scanTypeAliasElem.SetAttribute("Tag",relatedCmpType.InnerText);
                      scanTypeAliasElem.InnerText = aliasValCol;
                      rangeNode.AppendChild(scanTypeAliasElem); 
                    }  
                  }
                 }                                                
              } 
            }
            break;

          // The ID variants build the same kind of list as the case above, but as elements named
          // by number (the ID0 element, ID65535, and ID followed by a ListLetID) that carry only a
          // CP attribute.
          case "SP_PR1MEMID":          
          case "SP_PR2MEMID":
            {             
              string typeID, typeIDVal;
              XmlNode typeIDFldNode = null;
              GetUpdNodeValue( "SP_PR1MEM", listID,listLetID,ref  updNodes,out typeIDFldNode) ;
              typeID = typeIDFldNode.Attributes["TypeID"].Value;
              typeIDVal = typeIDFldNode.InnerText;
              XmlNode rangeNode = xnFieldRange.DocumentElement.SelectSingleNode("RANGE");              
              rangeNode.Attributes["type"].Value = 
                "choice";
              // All existing choices are cleared first. Removing index 0 until the count reaches
              // zero avoids skipping nodes while the child list shrinks.
              while (rangeNode.ChildNodes.Count > 0)
              {
                rangeNode.RemoveChild(rangeNode.ChildNodes[0]);
              }
              // The ID0 element with CP 0 is always present, in the role NONE plays in the case
              // above.
              XmlNode noneIDNode = xnFieldRange.CreateNode(XmlNodeType.Element,
                ID0, string.Empty);
              (noneIDNode as XmlElement).SetAttribute("CP","0");
              rangeNode.AppendChild(noneIDNode);              
              if ((tagNameStr.Equals("SP_PR1MEMID"))||
                  (tagNameStr.Equals("SP_PR2MEMID")
                  && (typeID.Equals("SELECTED") ||
                  typeID.Equals("SCAN_PER_DLL_TYPE")))) 
              {                                
                // Same gating as the SP_PR1MEM case: ID65535 with CP STR_65535 is added unless
                // this is SP_PR2MEMID and the first member is SELECTED.
                if (tagNameStr.Equals("SP_PR1MEMID")||(
                  tagNameStr.Equals("SP_PR2MEMID") &&
                  !typeID.Equals("SELECTED")))
                {
                  XmlNode selctdIDNode = xnFieldRange.CreateNode(XmlNodeType.Element,
                    "ID65535", string.Empty);
                  (selctdIDNode as XmlElement).SetAttribute("CP",
                    STR_65535);
                  rangeNode.AppendChild(selctdIDNode);
                }               
                XmlNode nickName = null;
                // Unlike the SP_PR1MEM case, the scan-list node is read from updNodes through
                // GetUpdNodeValue instead of GetPtrToSpecificNode.
                GetUpdNodeValue("SCAN_PER_DLT_TYPE",
                                    listID, -1, ref updNodes, out nickName);
                XmlNodeList NickNameList = nickName.
                  SelectNodes("SCAN_PER_DLL_TYPE");                
                for (int ctr = 0; ctr < NickNameList.Count; ctr++)
                {
                  int scanPerDLLNickName = Convert.ToInt32(NickNameList[ctr].
                    Attributes["ListLetID"].Value, CultureInfo.InvariantCulture);
                  // Entry 0 is skipped, since CP 0 is already covered by the ID0 element added
                  // above.
                  if (scanPerDLLNickName.ToString(CultureInfo.InvariantCulture).Equals("0"))
                  {                   
                    continue;
                  }
                  // For SP_PR2MEMID, the entry equal to the first member's value is skipped; only
                  // the value is compared here, not the TypeID. Example: ListLetIDs 0, 1 and 2,
                  // with PR1 at TypeID SCAN_PER_DLL_TYPE and value "2", give PR2 the ID0 element,
                  // ID65535, and ID followed by 1.
                  if (tagNameStr.Equals("SP_PR2MEMID") 
                    && typeIDVal.Equals(scanPerDLLNickName.ToString(CultureInfo.InvariantCulture)))
                  {                
                    continue;
                  }                                  
                  XmlNode scanPerDLLNickNameDisplayNode = xnFieldRange.CreateNode(XmlNodeType.Element,
                      ID + scanPerDLLNickName.ToString(CultureInfo.InvariantCulture),string.Empty);
                  (scanPerDLLNickNameDisplayNode as XmlElement).SetAttribute("CP",
                  scanPerDLLNickName.ToString(CultureInfo.InvariantCulture));                 
                  rangeNode.AppendChild(scanPerDLLNickNameDisplayNode);                 
                }              
              }                           
            }
            break;

          // Call ID limits depend on the call type stored at the same list position. When both
          // indices are -1 there is no position, so the fixed range is kept.
          case "AU_CALLLSTID":
            {
              if ((listID == -1) && (listLetID == -1))
              {
                break;
              }                          
              string callTypeFldVal;
              GetUpdatedFldVal( "AU_CALLTYPE",listID,listLetID,ref updNodes,
                out callTypeFldVal);                          
              // MDCPRIVCALL gives Min 1 and Max STR_65534. MDCGPCALL gives STR_57344 to STR_61439.
              // ANLGALLSYSCALL sets both ends to STR_65535, allowing one value. Any other call
              // type keeps the fixed limits.
              if (callTypeFldVal.Equals("MDCPRIVCALL"))
              {
                // If the range document lacks RANGE/Max or RANGE/Min, SelectSingleNode returns
                // null and the next line throws, which is reported as 1042.
                XmlNode maxNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Max");
                maxNode.InnerText = STR_65534;
                XmlNode minNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Min");
                minNode.InnerText = "1";
              }
              else if (callTypeFldVal.Equals("MDCGPCALL"))
              {
                XmlNode maxNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Max");
                maxNode.InnerText = STR_61439;
                XmlNode minNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Min");
                minNode.InnerText = STR_57344;
              }
              else if (callTypeFldVal.Equals("ANLGALLSYSCALL"))
              {
                XmlNode maxNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Max");
                maxNode.InnerText = STR_65535;
                XmlNode minNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Min");
                minNode.InnerText = STR_65535;
              }
            }
            break;
          // Entry numbers are bounded by the scan list type. CONVENTIONALSCAN allows 0–15,
          // PRIORITYSCAN 0–9 and TALKGROUPSCAN 0–250; any other type keeps the fixed range.
          case "SCAN_PER_DLL_TYPE":
            {
              if ((listID == -1) && (listLetID == -1))
              {
                break;
              }                          
              string scanTypeFldVal;
              GetUpdatedFldVal( "SCANLSTELH_SLTY",listID,listLetID,ref updNodes,
                                   out scanTypeFldVal);
              if (scanTypeFldVal.Equals("CONVENTIONALSCAN"))
              {
                XmlNode maxNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Max");
                maxNode.InnerText = "15";
                XmlNode minNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Min");
                minNode.InnerText = "0";
              }
              else if (scanTypeFldVal.Equals("PRIORITYSCAN"))
              {
                XmlNode maxNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Max");
                maxNode.InnerText = "9";
                XmlNode minNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Min");
                minNode.InnerText = "0";
              }
              else if (scanTypeFldVal.Equals
                      ("TALKGROUPSCAN"))
              {
                XmlNode maxNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Max");
                maxNode.InnerText = "250";
                XmlNode minNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Min");
                minNode.InnerText = "0";
              }            
            }
            break;

          // Same limits as AU_CALLLSTID, driven by TIIUCLELL_CALLTYPE instead.
          case "TIIUCLELL_CALLID":
            {
              if ((listID == -1) && (listLetID == -1))
              {
                break;
              }                          
              string callTypeFldVal;
              GetUpdatedFldVal( "TIIUCLELL_CALLTYPE",listID,listLetID,ref updNodes,
                out callTypeFldVal);                          
              if (callTypeFldVal.Equals("MDCPRIVCALL"))
              {
                XmlNode maxNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Max");
                maxNode.InnerText = STR_65534;
                XmlNode minNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Min");
                minNode.InnerText = "1";
              }
              else if (callTypeFldVal.Equals("MDCGPCALL"))
              {
                XmlNode maxNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Max");
                maxNode.InnerText = STR_61439;
                XmlNode minNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Min");
                minNode.InnerText = STR_57344;
              }
              else if (callTypeFldVal.Equals("ANLGALLSYSCALL"))
              {
                XmlNode maxNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Max");
                maxNode.InnerText = STR_65535;
                XmlNode minNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE/Min");
                minNode.InnerText = STR_65535;
              }
            }
            break;

          // Reference-frequency choices are trimmed by the band reported by deviceInfoObj. UHF
          // drops STR_4PT2MHZ and STR_3PT36MHZ, VHF drops STR_8PT4MHZ and STR_5PT6MHZ, and any
          // other band keeps every choice.
          case "CP_TXREFFREQ":
          case "CP_RXREFFREQ":
            {
              string freqType;
              deviceInfoObj.GetFreqType(out freqType);
              XmlNode rangeNode = xnFieldRange.
                DocumentElement.SelectSingleNode("RANGE");
              for (int i = 0; i < rangeNode.ChildNodes.Count; i++)
              {
                if (freqType.Equals("UHF"))
                {
                  if (rangeNode.ChildNodes[i].Name.Equals(
                    "STR_4PT2MHZ") || rangeNode.ChildNodes[i].Name.Equals(
                    "STR_3PT36MHZ"))
                  {
                    // After RemoveChild the following siblings move down one index, so i--
                    // re-examines the same index; without it the child right after a removed one
                    // would be skipped.
                    rangeNode.RemoveChild(rangeNode.ChildNodes[i]);
                    i--;
                  }
                }
                else if (freqType.Equals("VHF"))
                {
                  if (rangeNode.ChildNodes[i].Name.Equals(
                    "STR_8PT4MHZ") || rangeNode.ChildNodes[i].Name.Equals(
                    "STR_5PT6MHZ"))
                  {
                    rangeNode.RemoveChild(rangeNode.ChildNodes[i]);
                    i--;
                  }
                }
              }
            }
            break;

          // The language set is restricted only when the display type is NONE, leaving just the
          // NONE choices. Any other display type keeps the full list.
          case "FD_LANGSET":
            {
              string dispType;
              GetUpdatedFldVal("FD_DISPTYPE", listID, listLetID, 
                ref updNodes, out dispType);
              if (!dispType.Equals("NONE"))
              {
                break;
              }
              XmlNode langSetRangeNode = xnFieldRange.DocumentElement.
                SelectSingleNode("RANGE");
              for (int i = 0; i < langSetRangeNode.ChildNodes.Count; i++)
              {
                if (!langSetRangeNode.ChildNodes[i].Name.Equals("NONE"))
                {
                  langSetRangeNode.RemoveChild(langSetRangeNode.ChildNodes[i]);
                  i--;
                }
              }
            }
            break;

          // Message length depends on the call type at this position. Without a list ID the fixed
          // Max stays.
          case "OTC_STTMSGONETCHIN":
            {
              string msgType = string.Empty;
              if (listID == -1)
              {
                break;
              }
              GetUpdatedFldVal( "OTC_CALLTYPE",listID,listLetID,ref updNodes,
                out msgType);
              string maxlen = "16";
              // There is no default branch: STATUS gives 8, and MESSAGE or any other value keeps
              // the preset "16".
              switch (msgType)
              {
                case "STATUS":
                  maxlen = "8";
                  break;
                case "MESSAGE":
                  maxlen = "16";
                  break;
              }
              XmlNode maxNode = xnFieldRange.DocumentElement.
                SelectSingleNode("RANGE/Max");
              maxNode.InnerText = maxlen;
            }
            break;

          // Power limits for set 1 are copied from RS_MINTXPWR and RS_MAXTXPWR, exactly as the
          // strings GetFieldValue returns them.
          case "RC_TXHGHPWR1":
          case "RC_TXLOWPWR1":
            {
              string minVal = string.Empty;
              string maxVal = string.Empty;
              // These reads use list 0 and list-let -1, whatever listID and listLetID were passed
              // in.
              GetFieldValue("RS_MINTXPWR",0,-1,ref minVal);
              GetFieldValue("RS_MAXTXPWR",0,-1,ref maxVal);
              XmlNode minRange = xnFieldRange.DocumentElement.SelectSingleNode("RANGE/Min");
              XmlNode maxRange = xnFieldRange.DocumentElement.SelectSingleNode("RANGE/Max");
              minRange.InnerText = minVal;
              maxRange.InnerText = maxVal;  
            } 
            break;

          // Set 2 uses RS_MINTXPWR2 and RS_MAXTXPWR2 in the same way.
          case "RC_TXHGHPWR2":
          case "RC_TXLOWPWR2":
            {
              string minVal2 = string.Empty;
              string maxVal2 = string.Empty;
              GetFieldValue("RS_MINTXPWR2",0,-1,ref minVal2);
              GetFieldValue("RS_MAXTXPWR2",0,-1,ref maxVal2);
              XmlNode minRange2 = xnFieldRange.DocumentElement.SelectSingleNode("RANGE/Min");
              XmlNode maxRange2 = xnFieldRange.DocumentElement.SelectSingleNode("RANGE/Max");
              minRange2.InnerText = minVal2;
              maxRange2.InnerText = maxVal2;              
            }
            break;
          // When RC_DISABLEALLT reads "1", the ALERTDISPLAY and ALERTONLY choices are removed from
          // these indicator fields; any other value leaves all choices.
          case "RC_OORIND":
          case "RC_IMBCVINDCT":
          case "RC_STIS":
            { 
              string bDisableVal = string.Empty;
              GetFieldValue("RC_DISABLEALLT",0,-1,ref bDisableVal);
              if (bDisableVal.Equals("1")== true)
              {
                XmlNode rangeNode = xnFieldRange.DocumentElement.
                  SelectSingleNode("RANGE");
                for (int i = 0; i < rangeNode.ChildNodes.Count; i++)
                {
                  if (rangeNode.ChildNodes[i].Name.Equals("ALERTDISPLAY" )|| 
                    rangeNode.ChildNodes[i].Name.Equals("ALERTONLY" ) )
                  {
                    rangeNode.RemoveChild(rangeNode.ChildNodes[i]);
                    i--;
                  }
                }                
              }                        
            }
            break;
          // When squelch type CP_XSQCHTY is CSQ, the ONCORRCTPL choice is removed. The break after
          // RemoveChild ends the loop, so only the first matching child goes.
          case "CP_TXINHXPLEN":
            {
              string msgVal = string.Empty;
              GetUpdatedFldVal( "CP_XSQCHTY",listID,-1,ref updNodes,
                out msgVal);
              if (!msgVal.Equals("CSQ") )
              {
                break;
              }
              XmlNode rangeNode = xnFieldRange.
                DocumentElement.SelectSingleNode("RANGE");
              for (int i = 0; i < rangeNode.ChildNodes.Count; i++)
              {
                if (rangeNode.ChildNodes[i].Name.Equals
                  ("ONCORRCTPL"))
                {
                  rangeNode.RemoveChild(rangeNode.ChildNodes[i]);
                  break;
                }
              }              
            }
            break;

          // The four RSSI thresholds form a strict chain PATHR < AGTHR < GVTHR < VETHR. Each one
          // ranges from its lower neighbour plus 1 to its upper neighbour minus 1, and the two
          // ends of the chain keep their own fixed Min or Max. Neighbour values are read at list 0
          // and converted with CDataConvert.HexStringToDec.
          case "TRKSZE_RSSIPATHR":
          case "TRKSZE_RSSIAGTHR":
          case "TRKSZE_RSSIGVTHR":
          case "TRKSZE_RSSIVETHR":
            { 
              string pathReportVal = string.Empty;
              string attackVal= string.Empty;
              string sMin = pathReportVal;
              string sMax = attackVal;
              // rangeNode is the Min node and rangeNode1 the Max node; at the chain ends their
              // current text supplies that side of the range.
              XmlNode rangeNode = xnFieldRange.DocumentElement.SelectSingleNode("RANGE/Min");
              XmlNode rangeNode1 = xnFieldRange.DocumentElement.SelectSingleNode("RANGE/Max");
 
              if (tagNameStr=="TRKSZE_RSSIPATHR")
              {
                sMin=rangeNode.InnerText ;
                GetFieldValue("TRKSZE_RSSIAGTHR",0,-1,ref attackVal);
                // Example: if AGTHR converts to 20, PATHR's range becomes its fixed Min up to 19.
                sMax=Convert.ToString((CDataConvert.HexStringToDec(attackVal)-1),CultureInfo.InvariantCulture );
              }
              else if (tagNameStr=="TRKSZE_RSSIAGTHR" )
              {
                GetFieldValue("TRKSZE_RSSIPATHR",0,-1,ref pathReportVal);
                GetFieldValue("TRKSZE_RSSIGVTHR",0,-1,ref attackVal);
                sMin=Convert.ToString((CDataConvert.HexStringToDec(pathReportVal)+1),CultureInfo.InvariantCulture );
                sMax=Convert.ToString((CDataConvert.HexStringToDec(attackVal)-1),CultureInfo.InvariantCulture );
              }
              else if (tagNameStr=="TRKSZE_RSSIGVTHR" )
              {
                GetFieldValue("TRKSZE_RSSIAGTHR",0,-1,ref pathReportVal);
                GetFieldValue("TRKSZE_RSSIVETHR",0,-1,ref attackVal);
                sMin=Convert.ToString((CDataConvert.HexStringToDec(pathReportVal)+1),CultureInfo.InvariantCulture );
                sMax=Convert.ToString((CDataConvert.HexStringToDec(attackVal)-1),CultureInfo.InvariantCulture );
              }
              else if (tagNameStr=="TRKSZE_RSSIVETHR" )
              {
                GetFieldValue("TRKSZE_RSSIGVTHR",0,-1,ref pathReportVal);
                sMin= Convert.ToString((CDataConvert.HexStringToDec(pathReportVal)+1),CultureInfo.InvariantCulture );
                sMax=rangeNode1.InnerText ;
              }
              // When the neighbours leave no room, error 1063 is raised and Min and Max stay
              // unchanged. For example, PATHR at 20 and GVTHR at 21 would give AGTHR the empty
              // range 21 to 20.
              if (Convert.ToInt32(sMin,CultureInfo.InvariantCulture) > Convert.ToInt32(sMax,CultureInfo.InvariantCulture))
              {
                CCustomException ex = CCustomExceptionHandler.CreateException(1063, GetType().ToString(), "GetDynamicRange", Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                throw ex;
              }                            
              int min=0;
              int max=0;
              string strDataType1 ;
              bool bVariableLen1;
              XmlDocument xnFieldRange1 = new XmlDocument();
              XmlDocument xnFieldRange2 = new XmlDocument();
              // The outer limits of the chain are PATHR's fixed Min and VETHR's fixed Max; a
              // computed bound beyond either also raises 1063.
              fldRangeObj.GetFixedRange("TRKSZE_RSSIPATHR", out strDataType1,
                out bVariableLen1, out xnFieldRange1 );
              fldRangeObj.GetFixedRange("TRKSZE_RSSIVETHR", out strDataType1,
                out bVariableLen1, out xnFieldRange2 );
              min=Convert.ToInt32(xnFieldRange1.DocumentElement.SelectSingleNode("RANGE/Min").InnerText,CultureInfo.InvariantCulture);
              max=Convert.ToInt32(xnFieldRange2.DocumentElement.SelectSingleNode("RANGE/Max").InnerText,CultureInfo.InvariantCulture);
              if (Convert.ToInt32(sMin, CultureInfo.InvariantCulture) < min)
              {
                CCustomException ex = CCustomExceptionHandler.CreateException(1063, GetType().ToString(), "GetDynamicRange", Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                throw ex;
              }
              if (Convert.ToInt32(sMax, CultureInfo.InvariantCulture) > max)
              {
                CCustomException ex = CCustomExceptionHandler.CreateException(1063, GetType().ToString(), "GetDynamicRange", Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                throw ex;
              }
              // These writes run only after all three checks pass, so a failed check leaves the
              // range document as it was.
              rangeNode.InnerText=sMin;
              rangeNode1.InnerText=sMax;
            }
            break;

          // The filter constants are ordered K3 <= K2 <= K1 with inclusive bounds. K1 runs from K2
          // up to its fixed Max, K2 from K3 to K1, and K3 from its fixed Min up to K2. Values are
          // parsed as decimal, without the hex conversion used by the other two chains.
          case "TRKSZE_FLTCONSK1":
          case "TRKSZE_FLTCONSK2":
          case "TRKSZE_FLTCONSK3":
            { 
              string Avg1 = string.Empty;
              string Avg2= string.Empty;
              XmlNode rangeNode = xnFieldRange.DocumentElement.SelectSingleNode("RANGE/Min");
              XmlNode rangeNode1 = xnFieldRange.DocumentElement.SelectSingleNode("RANGE/Max");
 
              if (tagNameStr=="TRKSZE_FLTCONSK1")
              {
                GetFieldValue("TRKSZE_FLTCONSK2",0,-1,ref Avg1);
                Avg2=rangeNode1.InnerText ;
              }
              else if (tagNameStr=="TRKSZE_FLTCONSK2" )
              {
                GetFieldValue("TRKSZE_FLTCONSK3",0,-1,ref Avg1);
                GetFieldValue("TRKSZE_FLTCONSK1",0,-1,ref Avg2);
              }
              else if (tagNameStr=="TRKSZE_FLTCONSK3" )
              {
                GetFieldValue("TRKSZE_FLTCONSK2",0,-1,ref Avg2);
                Avg1=rangeNode.InnerText;
              }
              // Example: K3 = 4 and K1 = 9 give K2 the range 4 to 9, while K3 = 10 with K1 = 9
              // raises 1063.
              if (Convert.ToInt32(Avg1,CultureInfo.InvariantCulture) > Convert.ToInt32(Avg2, CultureInfo.InvariantCulture))
              {
                CCustomException ex = CCustomExceptionHandler.CreateException(1063, GetType().ToString(), "GetDynamicRange", Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                throw ex;
              }                            
              int min=0;
              int max=0;
              string strDataType1 ;
              bool bVariableLen1;
              XmlDocument xnFieldRange1 = new XmlDocument();
              XmlDocument xnFieldRange2 = new XmlDocument();
              // The chain's outer limits are K3's fixed Min and K1's fixed Max.
              fldRangeObj.GetFixedRange("TRKSZE_FLTCONSK3", out strDataType1,
                out bVariableLen1, out xnFieldRange1 );
              fldRangeObj.GetFixedRange("TRKSZE_FLTCONSK1", out strDataType1,
                out bVariableLen1, out xnFieldRange2 );
              min=Convert.ToInt32(xnFieldRange1.DocumentElement.SelectSingleNode("RANGE/Min").InnerText,CultureInfo.InvariantCulture);
              max=Convert.ToInt32(xnFieldRange2.DocumentElement.SelectSingleNode("RANGE/Max").InnerText,CultureInfo.InvariantCulture);
              if (Convert.ToInt32(Avg1,CultureInfo.InvariantCulture) < min)
              {
                CCustomException ex = CCustomExceptionHandler.CreateException(1063, GetType().ToString(), "GetDynamicRange", Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                throw ex;
              }
              if (Convert.ToInt32(Avg2, CultureInfo.InvariantCulture) > max)
              {
                CCustomException ex = CCustomExceptionHandler.CreateException(1063, GetType().ToString(), "GetDynamicRange", Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                throw ex;
              }
              rangeNode.InnerText=Avg1;
              rangeNode1.InnerText=Avg2;
            }
            break;

          // The threshold constants are ordered THR1 <= THR2 <= THR3 with inclusive bounds.
          // Neighbour values pass through CDataConvert.HexStringtoDecString before comparing,
          // while the chain ends use the fixed Min or Max text as it is.
          case "TRKSZE_FLTTHRCONST1":
          case "TRKSZE_FLTTHRCONST2":
          case "TRKSZE_FLTTHRCONST3":
            { 
              string thr1 = string.Empty;
              string thr2= string.Empty;
              string sV1 = thr1;
              string sV2 = thr2;
              XmlNode rangeNode = xnFieldRange.DocumentElement.SelectSingleNode("RANGE/Min");
              XmlNode rangeNode1 = xnFieldRange.DocumentElement.SelectSingleNode("RANGE/Max");
 
              if (tagNameStr=="TRKSZE_FLTTHRCONST1")
              {
                sV1=rangeNode.InnerText ;
                GetFieldValue("TRKSZE_FLTTHRCONST2",0,-1,ref thr2);
                sV2=CDataConvert.HexStringtoDecString(thr2);
              }
              else if (tagNameStr=="TRKSZE_FLTTHRCONST2" )
              {
                GetFieldValue("TRKSZE_FLTTHRCONST1",0,-1,ref thr1);
                GetFieldValue("TRKSZE_FLTTHRCONST3",0,-1,ref thr2);
                sV1=CDataConvert.HexStringtoDecString(thr1);
                sV2=CDataConvert.HexStringtoDecString(thr2);
              }
              else if (tagNameStr=="TRKSZE_FLTTHRCONST3" )
              {
                GetFieldValue("TRKSZE_FLTTHRCONST2",0,-1,ref thr1);
                sV1=CDataConvert.HexStringtoDecString(thr1);
                sV2=rangeNode1.InnerText;
              }
              if (Convert.ToInt32(sV1,CultureInfo.InvariantCulture) > Convert.ToInt32(sV2,CultureInfo.InvariantCulture))
              {
                CCustomException ex = CCustomExceptionHandler.CreateException(1063, GetType().ToString(), "GetDynamicRange", Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                throw ex;
              }                            
              int min=0;
              int max=0;
              string strDataType1 ;
              bool bVariableLen1;
              XmlDocument xnFieldRange1 = new XmlDocument();
              XmlDocument xnFieldRange2 = new XmlDocument();
              // The chain's outer limits are THR1's fixed Min and THR3's fixed Max.
              fldRangeObj.GetFixedRange("TRKSZE_FLTTHRCONST1", out strDataType1,
                out bVariableLen1, out xnFieldRange1 );
              fldRangeObj.GetFixedRange("TRKSZE_FLTTHRCONST3", out strDataType1,
                out bVariableLen1, out xnFieldRange2 );
              min=Convert.ToInt32(xnFieldRange1.DocumentElement.SelectSingleNode("RANGE/Min").InnerText,CultureInfo.InvariantCulture);
              max=Convert.ToInt32(xnFieldRange2.DocumentElement.SelectSingleNode("RANGE/Max").InnerText,CultureInfo.InvariantCulture);
              if (Convert.ToInt32(sV1, CultureInfo.InvariantCulture) < min)
              {
                CCustomException ex = CCustomExceptionHandler.CreateException(1063, GetType().ToString(), "GetDynamicRange", Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                throw ex;
              }
              if (Convert.ToInt32(sV2, CultureInfo.InvariantCulture) > max)
              {
                CCustomException ex = CCustomExceptionHandler.CreateException(1063, GetType().ToString(), "GetDynamicRange", Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                throw ex;
              }
              rangeNode.InnerText=sV1;
              rangeNode1.InnerText=sV2;
            }
            break;

          // The control channel list's Max depends on the coverage type of the trunking system
          // that owns it. That system is the TRK_SYS_CMP_TYPE element in guiData whose
          // TRKS_TSCCLITEM child equals listID; its ListID attribute locates TRKS_CVRGTY.
          case "TRK_SYS_CC_DLL_TYPE" :
            { 
              XmlNode rangeNode = xnFieldRange.DocumentElement.SelectSingleNode("RANGE/Max");
              string strCCInfoQuery  = 
                "//TRK_SYS_CMP_TYPE[TRKS_TSCCLITEM=" +  
                    listID.ToString(CultureInfo.InvariantCulture) + "]";
              XmlNode nodeCCInfo = guiData.DocumentElement.SelectSingleNode(strCCInfoQuery);
              // If no system references this list, nodeCCInfo is null and this line throws, which
              // is reported as error 1042.
              int iCCListID = Convert.ToInt32(nodeCCInfo.Attributes["ListID"].Value,CultureInfo.InvariantCulture);
              string cov_type = string.Empty;
              GetFieldValue("TRKS_CVRGTY" , iCCListID , listLetID, ref cov_type);              
              // SMARTZONE coverage allows a Max of 128 and any other coverage 8; Min is left
              // untouched.
              if(cov_type == "SMARTZONE")
              {
                rangeNode.InnerText =128.ToString(CultureInfo.InvariantCulture) ;                
              }
              else 
              {
                rangeNode.InnerText = 8.ToString(CultureInfo.InvariantCulture);
              }
            }
            break;

          // The home system ID becomes a choice list rebuilt from scratch. The current value comes
          // first when the field is disabled, then every ID from sskm.GetSystemIdList, with the
          // current value as a fallback if nothing was added.
          case "TRKS_HMSYSID" :
            {
              XmlNode rangeNode = xnFieldRange.DocumentElement.SelectSingleNode("RANGE");
              while (rangeNode.ChildNodes.Count > 0)
              {
                rangeNode.RemoveChild(rangeNode.ChildNodes[0]);
              }

              string[] aliasValCol = sskm.GetSystemIdList(); 
              string systemQuery =
                            "//TRKS_HMSYSID[@ListID=\"" + listID + "\"]";
              XmlElement xnTRKS_HMSYSID = guiData.SelectSingleNode(systemQuery) as XmlElement;              
              if (xnTRKS_HMSYSID != null)
              {
                // A matching node without an Applicable attribute throws here and is reported as
                // 1042.
                if (xnTRKS_HMSYSID.Attributes["Applicable"].Value.Equals("Disabled"))
                {
                  string aliasDecString = string.Empty;
                  string aliasValue = string.Empty;
                  GetFieldValue("TRKS_HMSYSID",listID,listLetID,ref aliasDecString);
                  // CP keeps the stored decimal string while the text shows four-digit uppercase
                  // hex; for example, stored "26" is shown as "001A".
                  aliasValue = (Convert.ToInt32(aliasDecString, CultureInfo.InvariantCulture)).ToString("X4", CultureInfo.InvariantCulture);
                  XmlElement aliasValElem = (XmlElement)xnFieldRange.CreateNode(XmlNodeType.Element,
                    "ALIAS", string.Empty); aliasValElem.SetAttribute("TypeID", "TRKS_HMSYSID");
                  aliasValElem.SetAttribute("CP", aliasDecString);
                  aliasValElem.InnerText = aliasValue;
                  rangeNode.AppendChild(aliasValElem); 
                }
              }
             
              foreach (string sysId in aliasValCol)
              {
                // List entries are hex strings: the text shows them unchanged and CP carries the
                // decimal form produced by HexStringtoDecString.
                string decString = CDataConvert.HexStringtoDecString(sysId); 
                XmlElement aliasValElem = (XmlElement)xnFieldRange.CreateNode(XmlNodeType.Element,
                  "ALIAS", string.Empty); aliasValElem.SetAttribute("TypeID", "TRKS_HMSYSID");
                aliasValElem.SetAttribute("CP", decString); aliasValElem.InnerText = sysId;
                rangeNode.AppendChild(aliasValElem); 
              }                      
              // Runs only when the field was not disabled and the ID list was empty, so the
              // returned list still holds the current value.
              if (rangeNode.ChildNodes.Count == 0)
              {
                string aliasDecString = string.Empty;
                string aliasValue = string.Empty;
                GetFieldValue("TRKS_HMSYSID",listID,listLetID,ref aliasDecString);
                aliasValue = (Convert.ToInt32(aliasDecString, CultureInfo.InvariantCulture)).ToString("X4", CultureInfo.InvariantCulture);
                XmlElement aliasValElem = (XmlElement)xnFieldRange.CreateNode(XmlNodeType.Element,
                  "ALIAS", string.Empty); aliasValElem.SetAttribute("TypeID", "TRKS_HMSYSID");
                aliasValElem.SetAttribute("CP", aliasDecString);
                aliasValElem.InnerText = aliasValue;
                rangeNode.AppendChild(aliasValElem); 
              }                            
            }
            break;

          // Tags without a dynamic rule raise error 1063.
          default:
            {
              CCustomException ex = CCustomExceptionHandler.CreateException(1063, GetType().ToString(), "GetDynamicRange", Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
              throw ex;
            }             
        }
  }
  
  catch (CCustomException)
  {
    // Custom exceptions, including every 1063 raised above, pass through unchanged instead of
    // reaching the general handler below.
    throw;
  }

  catch (NullReferenceException)
  {
    // Any null dereference in the cases above, such as a missing XML node, attribute or lookup
    // result, is turned into error 1042.
    CCustomException ex = CCustomExceptionHandler.CreateException
      (1042, GetType().ToString(), "GetDynamicRange",
      Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
    throw ex;
  } // Catching null reference


  catch (Exception otherExcep)
  {
    // Remaining exceptions, such as a FormatException from Convert.ToInt32 on a non-numeric value,
    // go to HandleE. This catch does not rethrow, so whether the caller sees an error depends on
    // HandleE.
    CCustomExceptionHandler.HandleE(otherExcep);
  }
}

}

}
