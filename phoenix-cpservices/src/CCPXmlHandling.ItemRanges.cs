#region NAMESPACE
// Define the namespace to which this class belongs
namespace phoenix_cpservices // starts namespace
{
#endregion NAMESPACE

#region USING

using System;
using System.Xml;
using custom_exception;

using System.Globalization;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;

#endregion USING

#region CLASS DECLARATION
public partial class CCPXmlHandling 
{
  
  #region PUBLIC METHODS
  /// <summary>
  /// static to  Convert Hex selected String to Decimal String integer
  /// </summary>
  /// <param name="sHex">Hex selected String</param>
  /// <returns>Converted Dec String corresponding to the Hex Selected String</returns>
  public static String ConvertHextoDec(String sHex) 
  {  
   // START S2_HEADER 
   /*
   PURPOSE: 
   Convert Hex selected String to Decimal String
   INPUTS: 
   sHex - Hex selected String
    OUTPUT: 
   Converted Dec String corresponding to the Hex Selected String
   
   */
   // END S2_HEADER  
    return    CDataConvert.HexStringtoDecString (sHex);
  } 


  /// <summary>
  /// static to Convert Decimal selected String to Hex String
  /// </summary>
  /// <param name="sDec">Decimal selected String</param>
  /// <returns>Converted hex String corresponding to the Decimal Selected String</returns>
  public static String ConvertDectoHex(String sDec)
  {
   // START S2_HEADER 
   /*
   PURPOSE: 
   Convert Decimal selected String to Hex String
   INPUTS: 
   sDec - Decimal selected String
   OUTPUT: 
   Converted hex String corresponding to the Decimal Selected String
   */
   // END S2_HEADER 
   return CDataConvert.DecStringtoHexString(sDec);
  }

  #endregion

  #region PRIVATE METHODS
  /// <summary>  
  /// private GetItmTypeDynRange to
  /// Provides Item  Type IDs corresponding to the typeIDStr
  /// </summary>    
  /// <param name="typeIDStr">Type ID</param>
  /// <param name="listID">ListID of the device</param>
  /// <param name="listLetID">listLetID of the device</param>
  /// <param name="rangeXml">Xml Document containing Range Details for a fld</param>
  ///  <param name="updNodes">Xml Document containing the updated nodes</param>
  private void GetItmTypeDynRange (String typeIDStr, int listID, int listLetID,
    ref XmlDocument rangeXml,ref XmlDocument updNodes) 
  {
    // START S2_HEADER 
    /*
    PURPOSE: 
    Provides Item  Type IDs corresponding to the typeIDStr
    INPUTS: 
    typeIDStr - Type ID
    listID - ListID of the device
    listLetID - listLetID of the device
    rangeXml - Xml Document containing Range Details for a fld
    OUTPUT:    
    rangeXml - Xml Document containing Range Details for a fld
    */
    // END S2_HEADER 
    try {
      // Any NullReferenceException in this method, such as a missing RANGE element or type
      // attribute, reaches the general catch and goes to HandleE.
      XmlNode rangeXmlNode = ((XmlNode)rangeXml.DocumentElement.SelectSingleNode("RANGE"));
      rangeXmlNode.Attributes["type"].Value = "choice";
      // ChildNodes is live, so the first child is removed until none is left.
      while(rangeXmlNode.ChildNodes.Count > 0)
        rangeXmlNode.RemoveChild(rangeXmlNode.ChildNodes[0]);

      String itemType = String.Empty;
      GetUpdatedFldVal(typeIDStr,listID,listLetID,ref updNodes,out itemType);

      // The "0" entry is always added first, even when the item type names no list.
      XmlNode newNodeXml = rangeXml.CreateNode(XmlNodeType.Element,ID0,String.Empty);
      ((XmlElement)newNodeXml).SetAttribute("CP","0");
      rangeXmlNode.AppendChild(newNodeXml);
       
      // These values name no list, so the range keeps only the "0" entry.
      if(itemType.Equals("NULL") || itemType.Equals("NONE") || 
                itemType.Equals("SELECTED") || itemType.Equals("LASTACTIVECH"))
      {
        /// Do nothing.
      }
      else
      { 
        String sListIDStr = String.Empty;
        // Item types ending in DLL_TYPE are rejected with 1634 before anything is looked up.
        if(itemType.EndsWith(DLL_TYPE, StringComparison.OrdinalIgnoreCase))
        {
          CCustomException newException = 
              CCustomExceptionHandler.CreateException(1634,GetType().ToString(),"GetItmTypeDynRange",
              System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
          throw newException;
        }
        // Every element named by the item type anywhere in guiData is taken, so itemType must be a
        // valid XPath name.
        XmlNodeList aItmIDNodes = guiData.DocumentElement.SelectNodes("//" + itemType);
        sListIDStr = "ListID";
      
        for(int loop=0;loop< aItmIDNodes.Count;loop++)
        {   
          String listIDItem = aItmIDNodes[loop].Attributes[sListIDStr].Value;
          // ListID "0" is skipped because the "0" entry was already added above. For example,
          // ListID "5" becomes element ID + "5" with CP "5".
          if (!listIDItem.Equals("0"))
          {
            newNodeXml = rangeXml.CreateNode (XmlNodeType.Element, ID + listIDItem, String.Empty);
            ((XmlElement)newNodeXml).SetAttribute("CP",listIDItem);
            rangeXmlNode.AppendChild (newNodeXml);
          }
        }
      }
    }
    catch(custom_exception.CCustomException ce)
    {
      // Custom exceptions reach the caller unchanged, and all others go to HandleE.
      throw ce;
    }
      catch(Exception exc)
    {
      CCustomExceptionHandler.HandleE(exc);
    }
    
  }

  /// <summary>  
  /// private GetItemRange to Element Range
  /// </summary>    
  /// <param name="fldID">FLD ID</param>
  /// <param name="listID">List ID of the device</param>
  /// <param name="listLetID">ListLetID of the device</param>
  /// <param name="isIDFld">Whether it is an ID Fld or not</param>
  /// <param name="isReadOperation">Whether it is a read operation or not</param>
  /// <param name="fldRange">Resulting Xml is returned in this document
  ///  as child of "RANGE" element</param>
  /// <param name="updNodes">Contains nodes that specifies the rows in which
  /// updated values would be loaded</param>
  /// <param name="delItems">Array Item which would be deleted if new items are added</param>
  private void GetItemRange (String fldID, int listID,
    int listLetID, bool isIDFld, bool isReadOperation, 
    ref XmlDocument fldRange, ref XmlDocument updNodes,
    System.Collections.ArrayList delItems) 
  {
    // START S2_HEADER 
    /*
    PURPOSE: 
    Element Range
    REFERENCE:     
    INPUTS: 
    fldID - FLD ID
    listID - List ID of the device
    listLetID - ListLetID of the device
    isIDFld - Whether it is an ID Fld or not
    isReadOperation - Whether it is a read operation or not
    fldRange - Resulting Xml is returned in this document
     as child of "RANGE" element
    updNodes - Contains nodes that specifies the rows in which
     updated values would be loaded
    OUTPUT:    
    fldRange - Resulting Xml is returned in this document
     as child of "RANGE" element
      
    */
    // END S2_HEADER 
    
    try
    {
      String typeIDStr = string.Empty; /// This typeIDStr can be dynamic reassigned in case of accomodating bulk fld
    
      String typeStr  = string.Empty;  /// TYPE ID value of the Item
      String idFldStr = fldID; /// fldID can be dynamic reassigned in case of accomodating bulk fld
    
      ///Logic Branch: Radio Type
      String radioVer;
      deviceInfoObj.GetCPVer(out radioVer); 
      // A version string shorter than VERSLENGTH throws here, and the general catch reports it.
      radioVer = radioVer.Substring(0,VERSLENGTH); ///CP version for logic branch

    
      String radioType;
      deviceInfoObj.GetRadioType(out radioType);
    
    
    
      XmlElement rangeXmlNode = ((XmlElement)fldRange.DocumentElement.SelectSingleNode("RANGE"));
      
      if (isIDFld)
      {   
        // RemoveAll clears the attributes as well as the children, so any "dpdncy" attribute is
        // gone before the check further down. For ID fields that check therefore always falls
        // through to the fixed-range lookup of fldID.
        rangeXmlNode.RemoveAll(); 
        rangeXmlNode.SetAttribute("type","choice");
         
        // The ID suffix is cut from fldID and "TYPE" is appended, giving the sibling field that
        // holds the item type.
        typeIDStr = fldID.Substring(0, fldID.Length - ID.Length)  
          + "type".ToUpper(CultureInfo.InvariantCulture);
      
        GetUpdatedFldVal(typeIDStr,listID,listLetID,ref updNodes,out typeStr);
        idFldStr = idFldStr + "@" + typeStr;

      } 
      else 
      {
        // Non-ID fields append "TYPE" to the name as it is; for example, "CP_TGLISTIT" becomes
        // "CP_TGLISTITTYPE".
        typeIDStr = fldID + "type".ToUpper(CultureInfo.InvariantCulture);
      }
      rangeXmlNode.SetAttribute("type","choice");
      
      bool bIsDynRange = false;
      /*
       * If the fld has attribute dpdncy value to "item", then get the dynamic range from
       * these methodcall.
       */
      string sType;
      bool bRange;
      XmlDocument range;
      fldRangeObj.GetFixedRange(typeIDStr, out sType, out bRange, out range);
      // A "dpdncy" of "item" marks the range as dynamic, and any other value marks it as static.
      // Without the attribute, bIsDynRange comes from the fixed-range lookup of fldID itself.
      if (rangeXmlNode.Attributes["dpdncy"] != null)
      {
        if (rangeXmlNode.Attributes["dpdncy"].Value.Equals("item"))
          bIsDynRange = true;
        else
          bIsDynRange = false;
      }
      else
      {
        String sType1;
        XmlDocument doc1;
        fldRangeObj.GetFixedRange(fldID, out sType1, out bIsDynRange, out doc1);
      }

      
      ///Obtain Range attributes
      String xPathStr = string.Empty;
      if (isIDFld)
      {
        // ID fields read with a static range take every range child. Otherwise only the nodes
        // named after the current type value are taken.
        if (isReadOperation && !bIsDynRange) // read fld
        {  
          
          xPathStr = "child::*";
        }
        else
        {
          ///Set the range value as the value of the SFLD (typeIDStr) for IDFld
          xPathStr = typeStr;
        }
      }
      else 
      {
        ///Get all tagNames of XpathType as ranges
        xPathStr = "child::*";
      }
      
    
      XmlNodeList fldIDNodes = range.DocumentElement["RANGE"].SelectNodes(xPathStr);
      
      // An empty source range fails with 1084, so every branch below can rely on at least one
      // range node.
      if(fldIDNodes.Count == 0 )
      {
        CCustomException newException = 
            CCustomExceptionHandler.CreateException(1084,GetType().ToString(),"GetDynamicRange",
                  System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
        throw newException;
      }  
      
      // A fldID not listed here leaves RANGE as it is. For ID fields it was emptied above, so it
      // stays empty.
      switch (fldID)
      {
        case "OTC_UCLITEM":          
        case "OTC_UCLITEMID":
          string fldTypeID = string.Empty;
          ArrayList accessTypeDLLs = new ArrayList();

          // With no specific row, both phone-number and T2-ID members are offered. Otherwise the
          // row's call type decides which are offered.
          if (listID < 0)
          {
            accessTypeDLLs.Add("UCL_GLB_PHONE_NUMBER_DLL_TYPE");
            accessTypeDLLs.Add("UCL_TRK_T2_ID_DLL_TYPE");
          }
          else 
          {
            XmlNode callTypeNode = null;

            // If the row has no OTC_CALLTYPE node, the InnerText read below throws, and the catch
            // reports it as 1042.
            nodeCache.GetNode("OTC_CALLTYPE",  listID,  listLetID,  out callTypeNode);

            string callType = callTypeNode.InnerText;

            // MESSAGE, STATUS and unknown call types add no member type, leaving only the "0"
            // entry.
            switch (callType)
            {
              case "PHONE" : accessTypeDLLs.Add("UCL_GLB_PHONE_NUMBER_DLL_TYPE");
                break;

              case "CALLALRT" : accessTypeDLLs.Add("UCL_TRK_T2_ID_DLL_TYPE");
                break;

              case "PRIVCALL" : accessTypeDLLs.Add("UCL_TRK_T2_ID_DLL_TYPE");
                break;

              case "MESSAGE" : break;

              case "STATUS" : break;
            }
          }

          ///Set the range value as NONE for stationary fld
          fldTypeID = "0";
          // The "0" entry is always added first, as NONE for the plain field or as ID + "0" for
          // the ID field.
          if (!isIDFld)
          {
            XmlElement newRangeXml = (XmlElement)fldRange.CreateNode (XmlNodeType.Element, 
              "NONE", String.Empty);
            newRangeXml.SetAttribute("TypeID", "NONE");
            newRangeXml.SetAttribute("CP", fldTypeID);
            newRangeXml.InnerText = String.Empty;
            rangeXmlNode.AppendChild((XmlNode) newRangeXml);
          }
          else 
          {   
            XmlNode newNodeXml = fldRange.CreateNode (XmlNodeType.Element, ID + fldTypeID, String.Empty);
            ((XmlElement)newNodeXml).SetAttribute("CP",fldTypeID);
            rangeXmlNode.AppendChild (newNodeXml);
          }

          foreach (string type in accessTypeDLLs)

          {
            XmlNodeArrayList memList = nodeCache.GetNodeList(type);
            for (int loop = 0; loop < memList.Count; loop++)
            {
              // Each member is offered under its ListLetID as the CP value.
              fldTypeID = memList[loop].Attributes["ListLetID"].Value;
              if (!isIDFld)
              {
                String aliasStr = string.Empty;
                bool needListID = false;
                // GetAliasField names the child element that holds the member's display text. If
                // that child is missing, the read throws and becomes 1042.
                GetAliasField(type, out aliasStr, out needListID);

                XmlNode nodeXml = memList[loop][aliasStr];
                XmlElement newRangeXml = (XmlElement)fldRange.CreateNode (XmlNodeType.Element, 
                  "ALIAS", String.Empty);
                newRangeXml.SetAttribute("TypeID", type);
                newRangeXml.SetAttribute("CP", fldTypeID);
                newRangeXml.InnerText = nodeXml.InnerText;
                rangeXmlNode.AppendChild((XmlNode) newRangeXml);
              }
              else {
                XmlNode newNodeXml = fldRange.CreateNode (XmlNodeType.Element, ID + fldTypeID, String.Empty);
                ((XmlElement)newNodeXml).SetAttribute("CP",fldTypeID);
                rangeXmlNode.AppendChild (newNodeXml);
              }

            }
          }
                 
        break;


        case "SP_DSGTXMEM":
        case "SP_DSGTXMEMID":
          String sTypeID = string.Empty;
          String sListLetID = string.Empty;
          
          XmlNode fldIDNode = null;

          for (int loop=0;loop< fldIDNodes.Count;loop++)
          {   
            fldIDNode = fldIDNodes[loop];
            sTypeID = fldIDNode.Name;
            // SELECTED and LASTACTIVECH both map to CP "0". In the ID form both give the same
            // element name, ID + "0", which the duplicate cleanup at the end may remove again.
            if (sTypeID.Equals("SELECTED"))
            {
              sListLetID = "0";
              if (!isIDFld)
              {
                XmlNode newNodeXml = fldRange.CreateNode (XmlNodeType.Element, sTypeID, String.Empty);
                ((XmlElement)newNodeXml).SetAttribute("TypeID",sTypeID);
                ((XmlElement)newNodeXml).SetAttribute("CP",sListLetID);
                rangeXmlNode.AppendChild (newNodeXml);
              }
              else {
                XmlNode newNodeXml = fldRange.CreateNode (XmlNodeType.Element, ID + sListLetID, String.Empty);
                ((XmlElement)newNodeXml).SetAttribute("CP",sListLetID);
                rangeXmlNode.AppendChild (newNodeXml);
              }
              
            }
            else if (sTypeID.Equals("LASTACTIVECH"))
            {
              sListLetID = "0";
              if (!isIDFld)
              {
                XmlNode newNodeXml = fldRange.CreateNode (XmlNodeType.Element, sTypeID, String.Empty);
                ((XmlElement)newNodeXml).SetAttribute("TypeID",sTypeID);
                ((XmlElement)newNodeXml).SetAttribute("CP",sListLetID);
                rangeXmlNode.AppendChild (newNodeXml);
              }
              else {
                XmlNode newNodeXml = fldRange.CreateNode (XmlNodeType.Element, ID + sListLetID, String.Empty);
                ((XmlElement)newNodeXml).SetAttribute("CP",sListLetID);
                rangeXmlNode.AppendChild (newNodeXml);
              }
              
            }
            else if ( sTypeID.Equals("SCAN_PER_DLL_TYPE"))
            {
              // A listLetID of -1 returns every scan member of the row. A null or empty result
              // adds no entries.
              System.Collections.Hashtable refNodes = 
                guiDataCache.RetrieveNodes(guiData, "SCAN_PER_DLL_TYPE", listID, -1);
              if (refNodes != null && refNodes.Count > 0)
              {
                String xPath = null;
                String sCNVPERComp_ListID = null;
                String sTskTypeStr = null;
                String sTskStr = null;
                foreach (System.Xml.XmlNode xnode in refNodes.Values)
                {
                  sCNVPERComp_ListID = xnode.SelectSingleNode("SP_CNVPERCOMPID").InnerText;

                  xPath = "//CP_RXONLYEN[@ListID=\"" + sCNVPERComp_ListID + "\"]";
                  sTskTypeStr = guiData.SelectSingleNode(xPath).InnerText;

                  // A scan member is offered only if its referenced personality has CP_RXONLYEN
                  // set to "0" and a non-empty alias. A missing node for either XPath throws a
                  // NullReferenceException, which is reported as 1042.
                  if (sTskTypeStr.Equals("0"))
                  {
                    xPath = "//CP_CNVPERSALIAS[@ListID=\"" + sCNVPERComp_ListID + "\"]";
                    sTskStr = guiData.SelectSingleNode(xPath).InnerText;
                    typeStr = "SCAN_PER_DLL_TYPE";
                    sListLetID = xnode.Attributes["ListLetID"].Value;
                    if (sTskStr.Length != 0)
                    {
                      if (!isIDFld)
                      {
                        XmlNode newNodeXml = fldRange.CreateNode(XmlNodeType.Element, "ALIAS", String.Empty);
                        ((XmlElement)newNodeXml).SetAttribute("TypeID", typeStr);
                        ((XmlElement)newNodeXml).SetAttribute("CP", sListLetID);
                        newNodeXml.InnerText = sTskStr;
                        rangeXmlNode.AppendChild(newNodeXml);
                      }
                      else
                      {
                        XmlNode newNodeXml = fldRange.CreateNode(XmlNodeType.Element, ID + sListLetID, String.Empty);
                        ((XmlElement)newNodeXml).SetAttribute("CP", sListLetID);
                        rangeXmlNode.AppendChild(newNodeXml);
                      }
                    }
                  }
                }
              }
            }
            else 
            { 
              // The fixed range for these fields may only contain SELECTED, LASTACTIVECH or
              // SCAN_PER_DLL_TYPE. Any other name aborts the whole range with 1064.
              CCustomException newException = 
                  CCustomExceptionHandler.CreateException(1064,GetType().ToString(),"GetDynamicRange",
                  System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
              throw newException;
            }
          }
              
        break;

        case "ACCY_DATARVTCHNL":
        case "ACCY_DATARVTCHNLID":
        case "ACCY_PREDATARVTCHNL":
        case "AU_RVRTPERS":
        case "AU_RVRTPERSID":         
          String fldTypeIDStr = String.Empty;
          String listLetIDStr = String.Empty;
          for (int loop=0;loop< fldIDNodes.Count;loop++)
          {   
            fldIDNode = fldIDNodes[loop];
            fldTypeIDStr = fldIDNode.Name;
            // These pseudo entries keep the CP value given by the fixed range itself.
            if (fldTypeIDStr.Equals("NONE")||fldTypeIDStr.Equals("SELECTED")||fldTypeIDStr.Equals("LASTACTIVECH"))
            {
              listLetIDStr = fldIDNode.Attributes["CP"].Value;
              if (!isIDFld)
              {
                XmlNode newNodeXml = fldRange.CreateNode (XmlNodeType.Element, fldTypeIDStr, String.Empty);
                ((XmlElement)newNodeXml).SetAttribute("TypeID",fldTypeIDStr);
                ((XmlElement)newNodeXml).SetAttribute("CP",listLetIDStr);
                rangeXmlNode.AppendChild (newNodeXml);
              }
              else {
                XmlNode newNodeXml = fldRange.CreateNode (XmlNodeType.Element, ID + listLetIDStr, String.Empty);
                ((XmlElement)newNodeXml).SetAttribute("CP",listLetIDStr);
                rangeXmlNode.AppendChild (newNodeXml);
              }
            }
              
             else if (fldTypeIDStr.Equals("CNV_PER_CMP_TYPE")) 
            {         
              String aliasStr = string.Empty;
              bool needListID = false;

              GetAliasField(fldTypeIDStr, out aliasStr, out needListID);
              XmlNodeArrayList memList = nodeCache.GetNodeList(aliasStr);
              for(int i1 = 0;i1< memList.Count;i1++)
              {                    
                int sRecListID =   System.Convert.ToInt32 ( memList[i1].Attributes["ListID"].Value,NumberFormatInfo.InvariantInfo);
                int sRecLetListID = -1;
                // Get node:CP_RXONLYEN
                XmlNode cNode = null;
                // CP_RXONLYEN is looked up in updNodes by the member's ListID with listLetID -1.
                // Only members whose value is "0" are offered.
                GetUpdNodeValue("CP_RXONLYEN", sRecListID, sRecLetListID,  ref updNodes, out cNode);
                
                if(cNode.InnerText.Equals("0"))
                {
                  XmlNode memNode = memList[i1];
                  String memStr = memNode.InnerText;
                  // needListID selects ListLetID as the CP value, otherwise ListID. Members with
                  // empty text are skipped.
                  if (needListID)
                  {
                    listLetIDStr = memNode.Attributes["ListLetID"].Value;
                  }
                  else 
                  {
                    listLetIDStr = memNode.Attributes["ListID"].Value;
                  }
                  if (memStr.Length != 0)
                  {
                    if (!isIDFld)
                    {
                      XmlNode newNodeXml = fldRange.CreateNode (XmlNodeType.Element 
                        , "ALIAS", String.Empty);
                      ((XmlElement)newNodeXml).SetAttribute("TypeID", fldTypeIDStr);
                      ((XmlElement)newNodeXml).SetAttribute("CP",listLetIDStr);
                      newNodeXml.InnerText = memStr;
                      rangeXmlNode.AppendChild (newNodeXml);
                    }
                    else 
                    {
                      XmlNode newNodeXml = fldRange.CreateNode (XmlNodeType.Element 
                        , ID + listLetIDStr, String.Empty);
                      ((XmlElement)newNodeXml).SetAttribute("CP",listLetIDStr);
                      rangeXmlNode.AppendChild (newNodeXml);
                    }
                  }
                }
              }
            }
          }
        break;

        case "SP_CNVPERCOMP":
        case "SP_CNVPERCOMPID":
          // A specific row gets the available-member variant. A listID of -1 gets the general
          // alias range.
          if(listID != -1)
          AddAliasForAvailableMemberList(fldID, listID, listLetID, 
            fldIDNodes, isIDFld,
            ref fldRange, 
            ref updNodes,
            delItems);
          else 
              addAliasRange(fldID, listID, listLetID, 
            fldIDNodes, isIDFld,
            ref fldRange, 
            ref updNodes,
            delItems);
          break;
        case "ZP_PERSIT":
        case "ZP_PERSITID":
        case "CP_TGLISTIT":
        case "CP_TGLISTITID":
        case "RC_RDINHIBITPERSIT":
        case "RC_RDINHIBITPERSITID":
        case "CP_STSRCHLSTITID":
        case "TRKP_TPPSSLITEM":
        case "TRKP_TPAGTGFLITEM":
        case "CP_ANSYSITEM":
        case "TRKS_PHONESYS":
        case "SCANLSTELH_TRKSYSITEM":
              addAliasRange(fldID, listID, listLetID, 
                    fldIDNodes, isIDFld,
                    ref fldRange, 
                    ref updNodes,
                    delItems);

                break;
        case "TRKP_TSITEM":
        case "TRKP_TSITEMID":
          if(listID != -1)
            addAliasRangeForTrunkingSystemAssignment(fldID, listID, listLetID, 
                fldIDNodes, isIDFld,
                ref fldRange, 
                ref updNodes,
                delItems);
          else
            addAliasRange(fldID, listID, listLetID, 
                fldIDNodes, isIDFld,
                ref fldRange, 
                ref updNodes,
                delItems);

          break;

        case "CP_SCANPERSLISTIT":
        case "CP_SCANPERSLISTITID":
          // The final argument selects the conventional scan list; it is true only for the
          // trunking scan-list fields.
          AddAliasForScanList(fldID, listID, listLetID, 
                fldIDNodes, isIDFld,
                ref fldRange, 
                ref updNodes,
                delItems,
                false);

            break;
        case "TRKP_SLITEM":
        case "TRKP_SLITEMID":
          AddAliasForScanList(fldID, listID, listLetID, 
                fldIDNodes, isIDFld,
                ref fldRange, 
                ref updNodes,
                delItems,
                true);

                break;    
    
        case "TRKS_DYNTGPER":
        case "TRKS_ATGTGPER":
          // A listID of -1 always uses the general alias range. With a row, a paste uses the paste
          // variant, and any other operation uses the assignment variant.
          if ((listID == -1) || (!isPasteOperation))
          {
            if ((listID != -1) && (!isPasteOperation))
              AddAliasRangeForAtgDynAssignment(fldID, listID, listLetID, fldIDNodes, isIDFld, 
                      ref fldRange, ref updNodes, delItems);
            else
              addAliasRange (fldID, listID, listLetID, fldIDNodes, isIDFld, 
                      ref fldRange, ref updNodes, delItems);
          }
          else
            AddAliasRangeForAtgDynAssignmentForPaste(fldID, listID, listLetID, 
                  fldIDNodes, isIDFld,
                  ref fldRange, 
                  ref updNodes,
                  delItems);
         break;

        case "TRKP_TGLSTEN":
          if(listID != -1)
            AddAliasRangeForTalkGroupAssignment(fldID, listID, listLetID, 
              fldIDNodes, isIDFld,
              ref fldRange, 
              ref updNodes,
              delItems);
          else
            addAliasRange(fldID, listID, listLetID, 
              fldIDNodes, isIDFld,
              ref fldRange, 
              ref updNodes,
              delItems);

          break;

        case "CP_RXSIGSYSIT":
        case "CP_RXSIGSYSITID":
        case "CP_TXSIGSYSIT":
        case "CP_TXSIGSYSITID":
          // The plain RX/TX fields with no row and no list entry get only the NONE entries, then
          // leave the switch.
          if ((fldID.Equals("CP_RXSIGSYSIT")) || (fldID.Equals("CP_TXSIGSYSIT")))
          {
            if ((listID == -1) && (listLetID == -1))
            {
              for (int loop = 0; loop < fldIDNodes.Count; loop++)
              {
                fldIDNode = fldIDNodes[loop];

                if (fldIDNode.NodeType == XmlNodeType.Element)
                {
                  String fldName = fldIDNode.Name;
                  if (fldName.Equals("NONE"))
                  {
                    XmlElement newRangeXml = (XmlElement)fldRange.CreateNode(XmlNodeType.Element,
                        fldName, String.Empty);
                    newRangeXml.SetAttribute("TypeID", fldName);
                    newRangeXml.SetAttribute("CP", fldIDNode.Attributes["CP"].Value);
                    rangeXmlNode.AppendChild((XmlNode)newRangeXml);
                  }
                }
              }
              break;
            }


          }
        
              
         // The ID forms, and the plain forms with a row, also add only NONE entries. The plain
         // form uses the fixed name, and the ID form uses ID + CP.
         bool skipNone = true;;
            
            for (int loop=0;loop< fldIDNodes.Count;loop++)
            {   
              fldIDNode = fldIDNodes[loop];
              
               if (fldIDNode.NodeType == XmlNodeType.Element) 
              {
                String fldName = fldIDNode.Name;
                if (fldName.Equals("NONE"))
                {
                  if(skipNone)
                  {
                    if (!isIDFld)
                    {
                      
                      XmlElement newRangeXml = (XmlElement)fldRange.CreateNode (XmlNodeType.Element, 
                          fldName, String.Empty);
                      newRangeXml.SetAttribute("TypeID",fldName);
                      newRangeXml.SetAttribute("CP",fldIDNode.Attributes["CP"].Value);
                      rangeXmlNode.AppendChild ((XmlNode) newRangeXml);
                    }
                    else 
                    {   
                      
                      String s0 = fldIDNode.Attributes["CP"].Value;
                      XmlElement newNodeXml = (XmlElement)fldRange.CreateNode (XmlNodeType.Element, ID + s0, String.Empty);
                        
                      ((XmlElement)newNodeXml).SetAttribute("CP",s0);
                      rangeXmlNode.AppendChild (newNodeXml);
                    }
                  }
                
                }
              
              }
          
            
        }
         break;
        
        
      }

      if (isIDFld)
      {    
        // The cleanup runs only for ID fields read with a static range. A dynamic range or a write
        // keeps every entry.
        if (isReadOperation && bIsDynRange == false)
        {
          // If not commitable we won't do the fld change, 
          // and the cache will contain the incorrect items in the range.
          // It wasn't too bad since the the cached item is not used again,
          // however if the CPS crashes, then opens the file again it will once
          // again try to do the fld change, and fail. By removing the duplicate range
          // item, we make sure that even if the fld change fails, the file can be 
          // opened up again.
          XmlNodeList duplicateIDs;

          String xPath0 = ID0;

          duplicateIDs = rangeXmlNode.SelectNodes (xPath0);
          // Only the first ID0 node in document order survives. With three ID0 nodes, those at
          // index 1 and 2 are removed.
          if (duplicateIDs.Count > 1)
          {
            // Remove the entries at the end of the nodelist. This will work
            // as dynamic ID node are always at the end of the nodelist.
            for (int index = 1; index < duplicateIDs.Count; index++)
            {
              rangeXmlNode.RemoveChild (duplicateIDs[index]);
            }
          }
        }
        
        
      } 
    }
    catch(CCustomException ce)
    {
      throw ce;
    }
    catch(System.NullReferenceException)
    {
      CCustomException newException = 
         CCustomExceptionHandler.CreateException(1042,GetType().ToString(),"GetDynamicRange",
          System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
      throw newException;
    }
    catch(Exception exc)
    {
      CCustomExceptionHandler.HandleE(exc);
    }
  }

  /// <summary>  
  /// public GetMinAvailID 
  /// </summary>    
  /// <param name="typeIDStr">input parameter typeIDStr</param>
  /// <param name="listID">input parameter listID </param>
  /// <param name="numItems">input parameter numItems</param>
  /// <param name="availIDArray">output parameter availIDArray</param>
  public void GetMinAvailID(String typeIDStr, int listID, ushort numItems, 
    ref ArrayList availIDArray) 
  {
    // A null document means the IDs are taken from the live guiData.
    GetMinAvailID4SpecificDoc(null, typeIDStr, listID, numItems, ref availIDArray);
  }

  /// <summary>  
  /// public GetMinAvailID 
  /// </summary>    
  /// <param name="tempDoc">tempDoc</param>
  /// <param name="typeIDStr">input parameter typeIDStr</param>
  /// <param name="listID">input parameter listID </param>
  /// <param name="numItems">input parameter numItems</param>
  /// <param name="availIDArray">output parameter availIDArray</param>
  public void GetMinAvailID4SpecificDoc(XmlDocument tempDoc, String typeIDStr, int listID, 
    ushort numItems, ref ArrayList availIDArray) 
  {
    // START S2_HEADER 
    /*
    PURPOSE: 
    Get the Min available ID

    INPUTS: 
    typeIDStr,listID,numItems,availIDArray
    OUTPUT:    
    availIDArray
      
    */
    // END S2_HEADER 

    Hashtable usedIDHashTable = new Hashtable();
    
    bool isFLE = false;
    bool isDON = false;

    if (typeIDStr.EndsWith(CL_TYPE_ENTRY_DATA, StringComparison.OrdinalIgnoreCase))
    {
      isFLE = true;
    }
    
    // These suffixes mark list types whose IDs are reused by gap-filling from 0. They are tested
    // before entry data, so a type matching both is handled as a list type.
    if(typeIDStr.EndsWith(DLL_TYPE, StringComparison.OrdinalIgnoreCase) || 
      typeIDStr.EndsWith(DLH_TYPE, StringComparison.OrdinalIgnoreCase) ||
      typeIDStr.EndsWith(CMP_TYPE, StringComparison.OrdinalIgnoreCase) ||
      typeIDStr.EndsWith(CL_TYPE_ENTRY_INFO, StringComparison.OrdinalIgnoreCase) ||
      typeIDStr.EndsWith("ELL_TYPE", StringComparison.OrdinalIgnoreCase) ||
      typeIDStr.EndsWith("ELH_TYPE", StringComparison.OrdinalIgnoreCase) 
      )
    {
      isDON = true;
    }

    if (isDON == true) 
    {
      int availID = 0;
      ushort listIDCounter = 0;
      CDataCache dataCache = null;
      XmlDocument doc;

      // A null tempDoc means the live guiData. Each document must be read through its own cache,
      // guiDataCache or updDataCache.
      if (tempDoc == null)
      {
        doc =  guiData;
        dataCache = guiDataCache;
      }
      else 
      {
        doc = tempDoc;
        dataCache = updDataCache;
      }
      List<XmlNode>  currentListNodes = null;
      String listIDStr = String.Empty;

      // DLL and ELL types are numbered per list by ListLetID inside listID. All other list types
      // are numbered across the whole document by ListID.
      if (typeIDStr.EndsWith(DLL_TYPE, StringComparison.OrdinalIgnoreCase) || typeIDStr.EndsWith("ELL_TYPE", StringComparison.OrdinalIgnoreCase))
      {
        currentListNodes = dataCache.RetrieveNodeList(doc, typeIDStr, listID);
        listIDStr = "ListLetID";
      }
      else 
      {
        currentListNodes = dataCache.RetrieveNodeList(doc, typeIDStr);
        listIDStr = "ListID";
      }

      // Duplicate IDs are stored once. A non-numeric ID throws, and nothing in this method catches
      // it.
      foreach (XmlNode node in currentListNodes)
      {
        int listIdItem = System.Convert.ToInt32(node.Attributes[listIDStr].Value);
        if (!usedIDHashTable.ContainsKey(listIdItem))
        {
          usedIDHashTable.Add(listIdItem, null);
        }
      }

      /// search for the min available id following certain criteria
      while(listIDCounter < numItems) 
      {
        /// SIT fix do insert only if free id not found in the array.
        bool useCurItemTest = true;

        // IDs already in availIDArray count as taken, so repeated calls that share one array never
        // hand out the same ID twice. For example, with used IDs {0,1,3}, an empty array and
        // numItems 2, the result is 2 and 4.
        if (availIDArray.Contains(availID))
        {
          useCurItemTest = false;
        }
        if (useCurItemTest && usedIDHashTable.ContainsKey(availID))
        {
          useCurItemTest = false;
        }
        if (useCurItemTest)
        {
          availIDArray.Add(availID);
          listIDCounter ++;
        }

        availID ++;
      
        // The candidate is checked after it is incremented, so 1081 is thrown as soon as it passes
        // INT_65535, whether or not more IDs were still wanted.
        if(availID > INT_65535) // no more room.
        {
          CCustomException newException = 
              CCustomExceptionHandler.CreateException(1081,GetType().ToString(),"GetMinAvailID",
              System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
          throw newException;
        }
      }
      
      
      //Check if got required numItems space available
      if(listIDCounter != numItems)
      {
        CCustomException newException = 
            CCustomExceptionHandler.CreateException(1081,GetType().ToString(),"GetMinAvailID",
            System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
        throw newException;
      }

      //End of processing for data done
    }
    
    else if (isFLE==true) 
    {
      // Entry data belongs to one list, so a call without a listID fails with 1074.
      if (listID == -1)
      {
        CCustomException newException = 
          CCustomExceptionHandler.CreateException(1074,GetType().ToString(),"GetMinAvailID",
          System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
        throw newException;
      }
      int listIDCounter = 0;    

      // The trailing ENTRY_DATA-length part is cut from the type name to get the name of the
      // parent entry-info node.
      String entryIDName = typeIDStr.Substring(0, typeIDStr.Length 
         - ENTRY_DATA.Length);

      XmlNode entryInfoNode;
      
      if (tempDoc == null)
      {
        GetPtrToSpecificNode(entryIDName, listID, -1, out entryInfoNode);
      }
      else 
      {
        entryInfoNode = updDataCache.RetrieveSingleNode(tempDoc, entryIDName, listID);
      }

      XmlNodeList currentEntryNodes = entryInfoNode.SelectNodes(typeIDStr);
      int currentEntryNodeCount = currentEntryNodes.Count;

      // Entry data is numbered from the current entry count upwards rather than by scanning for
      // gaps. For example, with 3 existing entries and an empty array, numItems 2 gives 3 and 4.
      // If the array already holds 3, the result is 4 and 5.
      int availCounter=currentEntryNodeCount; 
      for(int loop=0;loop< numItems;loop++)
      {   
        
        while (availIDArray.Contains(availCounter))
        {
          availCounter ++;

        }
 
        // Only the upper bound is checked here. The IDs are not compared with the IDs of existing
        // entries.
        if(availCounter > INT_65535) // no more room.
        {
          CCustomException newException = 
              CCustomExceptionHandler.CreateException(1081,GetType().ToString(),"GetMinAvailID",
              System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
          throw newException;
        }

        //push value in the output array
        availIDArray.Add (availCounter);
        // Update the temp counter
        listIDCounter++;
        availCounter ++;
      }

      //Check if got required numItems space available
      if(listIDCounter != numItems)
      {
        CCustomException newException = 
            CCustomExceptionHandler.CreateException(1081,GetType().ToString(),"GetMinAvailID",
            System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
        throw newException;
      }
      
      //End of processing for FLE
    }
    
    // A type that matches neither suffix group fails with 1080. When numItems is 0, a matching
    // type adds nothing and returns.
    if ((isFLE==false) && (isDON==false))
    {
      CCustomException newException = 
          CCustomExceptionHandler.CreateException(1080,GetType().ToString(),"GetMinAvailID",
          System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
      throw newException;
    }
    
  }
     
  /// <summary>  
  /// private ConvertDLTType2DLHType 
  /// </summary>    
  /// <param name="disListType">disListType</param>
  /// <returns>DLHType</returns>
  private static String ConvertDLTType2DLHType(String disListType) 
  {
    // The last DLT_TYPE-length characters are replaced by DLH_TYPE without checking the suffix. A
    // shorter name throws.
    String dlhType = disListType.Substring(0,disListType.Length - DLT_TYPE.Length) + DLH_TYPE;
    return (dlhType);
  }

  /// <summary>  
  /// public NeedFreshCache 
  /// </summary>    
  public void NeedFreshCache()
  {
    nodeCache.NeedFreshCache();
  }

  /// <summary>  
  /// public GetNodeUsingID 
  /// </summary>    
  /// <param name="tagNameStr">Tag name string</param>
  /// <param name="listID">List ID of the device</param>
  /// <param name="listLetID">List Let ID of the device</param>
  /// <param name="returnXmlNode">returnXmlNode</param>
  public void GetNodeUsingID (String tagNameStr, int listID, int listLetID,
    out XmlDocument returnXmlNode) 
  {
    // START S2_HEADER 
    /*
    PURPOSE: 
    This API accepts element name, listID and listLetID for which it 
    communicates with NodeCache to getNodeValue
    */
    
    try
    {
      nodeCache.GetNodeUsingID(tagNameStr, listID, listLetID, out returnXmlNode);   
    }
    catch(System.NullReferenceException)
    {
      // The out value is set before throwing so the method compiles on every path. Null references
      // become 1042, and other errors go to HandleE with a null result.
      returnXmlNode = null;
      CCustomException newException = 
          CCustomExceptionHandler.CreateException(1042,GetType().ToString(),"GetNodeUsingID",
          System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
      throw newException;
    }
    
    catch (Exception exc)
    {
      returnXmlNode = null;
      CCustomExceptionHandler.HandleE(exc);
    }      
    
  }

  /// <summary>  
  /// public method used as an API to get Matching nodes
  /// </summary>    
  /// <param name="tagNameStr">Tag name string</param>.
  /// <param name="listID">List ID of the device</param>
  /// <param name="listLetID">List Let ID of the device</param>
  /// <param name="returnXmlNode">returnXmlNode</param>
  public void GetMatchingNodes(String tagNameStr, int listID, int listLetID,
    out XmlDocument returnXmlNode) 
  {
    // START S2_HEADER 
    /*
    PURPOSE: 
    This API accepts node name, listID and listLetID for which it r
    eturns Matching nodeList as XML document
    */
    
    try
    {
      returnXmlNode = new XmlDocument ();
    
      if (returnXmlNode == null)
      {
        CCustomException newException = 
            CCustomExceptionHandler.CreateException(1042,GetType().ToString(),"GetMatchingNodes",
            System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
        throw newException;
      }

      // Matches are returned under a single "UPDATES" root. An empty result is just the bare root.
      XmlNode xmlReturnDummyNode = returnXmlNode.CreateNode (XmlNodeType.Element, "UPDATES", String.Empty);
      returnXmlNode.AppendChild (xmlReturnDummyNode);

      // A listLetID is meaningful only inside a list, so giving one without a listID fails with
      // 1075.
      if (listID == -1 && listLetID != -1)
      {
        CCustomException newException = 
            CCustomExceptionHandler.CreateException(1075,GetType().ToString(),"GetMatchingNodes",
          System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
        throw newException;
      }

      List<XmlNode> returnNodeList = guiDataCache.RetrieveNodeList(guiData, tagNameStr, listID, listLetID);

      for (int loop = 0; loop < returnNodeList.Count; loop++)
      {
        // The matches are deep copies, so changing the returned document does not change guiData.
        XmlNode newNode = returnXmlNode.ImportNode (returnNodeList[loop], true);
        returnXmlNode.DocumentElement.AppendChild (newNode);
      }  
    } 
    catch (CCustomException ce)
    {
      throw ce;
    }
    catch(System.NullReferenceException)
    {
      returnXmlNode = null;
      CCustomException newException = 
          CCustomExceptionHandler.CreateException(1042,GetType().ToString(),"GetMatchingNodes",
          System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
      throw newException;
    }
    catch(Exception exc)
    {
      returnXmlNode = null;
      CCustomExceptionHandler.HandleE(exc);
    }
  }

  /// <summary>  
  /// public method used as an API to get the count of Matching nodes
  /// </summary>    
  /// <param name="tempDoc">XmlDocument object</param>.
  /// <param name="sTagName">Tag name string</param>.
  /// <param name="iListID">List ID of the device</param>
  /// <param name="iListLetID">List Let ID of the device</param>
  /// <returns></returns>
  public int GetMatchingNodesCount (XmlDocument tempDoc, String sTagName, int iListID, int iListLetID)
  {
    int matchingNodesCount = 0;
    try
    {
      
      // This check follows the same rule as GetMatchingNodes, a listLetID only together with a
      // listID, and reports 1075 in the same way.
      if ((iListID == -1) && (iListLetID != -1))
      {
        CCustomException newException =
            CCustomExceptionHandler.CreateException(
            1075, GetType().ToString(), "GetMatchingNodes", 
            System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
       throw newException;
      }

      List<XmlNode> returnNodeList;

      // A null tempDoc counts matches in guiData. Otherwise updDataCache is searched in tempDoc.
      if (tempDoc == null)
      {
        returnNodeList = guiDataCache.RetrieveNodeList(guiData, sTagName, iListID, iListLetID);
      }
      else
      {
        returnNodeList = updDataCache.RetrieveNodeList(tempDoc, sTagName, iListID, iListLetID);
      }
      
      matchingNodesCount = returnNodeList.Count;

    }
    catch (CCustomException ce)
    {
      throw ce;
    }
    catch (Exception exc)
    {
      CCustomExceptionHandler.HandleE(exc);
    }

    // If HandleE returns instead of throwing, the count stays 0.
    return matchingNodesCount;
  }
  #endregion 
}
#endregion CLASS DECLARATION

#region NAMESPACE_END
}       // EOF namespace phoenix_cpservices 
#endregion NAMESPACE_END
