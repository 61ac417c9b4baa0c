/*
 * Keeps dependent fields of the device configuration XML consistent with each other. A changed
 * GPIO pin function is passed on to the pin's direction and accessory fields, and the radio and
 * accessory IP addresses are kept in step. Opened archives and newly read system keys are
 * re-validated as a whole. The dependency handlers turn a changed field into expected values for
 * related fields and hand them to HndlFldValueDpd or HndlValAttrDpd, which either compare them
 * (check mode, throwing on mismatch) or correct them. When an updNodes document is given,
 * corrections gather under its UPDATES root instead of being written into guiData, and lookups
 * read pending updates before device data. OpenArchiveDpd and NewKeyImportedDpd call
 * SystemKeyPreprocess first, then run the trunking checks, then pass the collected updates to the
 * redo/undo handler.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

using constants;
using xml_handler;
using phoenix_cpservices.CFSAppFeatures;
using custom_exception;

namespace phoenix_cpservices
{
  public partial class CCPXmlHandling
  {

    /// <summary>
    /// This function will validate any changes in the GPIO config, as per range and relation in the device, the related
    /// values in the device gui (CP GUI) or updated config (ICW) are also liable to change and such are identified and updated
    /// 
    /// Change of any of the following fields trigger the validation in GCAI map
    /// AC_GPIO1FS
    /// AC_GPIO2FS
    /// AC_GPIO3FS
    /// AC_GPIO4FS
    /// AC_GPIO5FS
    /// AC_GPIO6FS
    /// AC_GPIO7FS
    /// AC_GPIO8FS
    /// AC_GPIO10FS
    ///         
    /// </summary>
    /// <param name="fieldNode">GPIO pin field which has been modified, value and related attributes should be updated and present in the node</param>
    /// <param name="checkOnly">boolean for if check-only or update-data in place</param>
    /// <param name="checkType">validationType for mode of check</param>
    /// <param name="updNodes">to be used for check-only and adding any discrepancy in GPIO field value</param>
    /// <param name="chkNodes">to be used for returning fields which have been checked and are found to be in order</param>
    private void ChkFldValueDpd_GCAIMapCnnctr(XmlNode fieldNode, bool checkOnly, UInt16 checkType,
                                              ref XmlDocument updNodes, ref XmlDocument chkNodes)
    {
      // The element name picks the dependency rule in the switch below; the element text is the
      // new value to propagate.
      string    fieldID       = fieldNode.Name;
      string    updaValue     = fieldNode.InnerText;
      // ListID must be present on the field node, otherwise reading .Value fails with a
      // NullReferenceException before any rule runs. Both list IDs are passed on unchanged, so
      // related fields are looked up in the same list entry.
      int       fLsitID       = Convert.ToInt32(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
      int       sListID;
      // A field without ListLetID gets -1, the "no sub-list" marker expected by the lookups
      // further down.
      if (fieldNode.Attributes["ListLetID"] != null)
        sListID     = Convert.ToInt32(fieldNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
      else
        sListID     = -1;

      // The parent node goes to the pin-level rules; the accessory-field rule passes null instead.
      XmlNode   parentNode    = fieldNode.ParentNode;
      string    radioVersion;
      deviceInfoObj.GetRadioType(out radioVersion);

      // There are three groups: pin function fields, accessory fields derived from a pin, and
      // anything else, which is rejected with SELECTED_SINGLE_NODE_ID.
      switch (fieldID)
      {
        case "AC_GPIO1FS":
        case "AC_GPIO2FS":
        case "AC_GPIO3FS":
        case "AC_GPIO4FS":
        case "AC_GPIO5FS":
        case "AC_GPIO6FS":
        case "AC_GPIO7FS":
        case "AC_GPIO8FS":
        case "AC_GPIO10FS":
          // Drops the last two characters of the name, so "AC_GPIO1FS" becomes "AC_GPIO1" and
          // "AC_GPIO10FS" becomes "AC_GPIO10". That is the field which receives the pin direction.
          string    modPNFieldID  = fieldID.Substring(0, fieldID.Length - 2);
          // Functions in the first list send "INPUT" to the direction field and those in the
          // second list send "OUTPUT". Any other function value leaves the direction field alone.
          switch (updaValue)
          {
            case "EXTMICPTT":
            case "DATAPTT":
            case "TXPLINHBT":
            case "TOCREVBRSTDSBLE":
            case "TXAUDIOMUTE":
            case "RXAUDIOMUTE":
            case "EXTMICOFFHOOK":
            case "MONITOR":
            case "CHANNELSEL1":
            case "CHANNELSEL2":
            case "CHANNELSEL3":
            case "CHANNELSEL4":
            case "CHANNELSEL5":
            case "REQSTSEND":
            case "EXTRNALCALLBTN1":
            case "EXTRNALCALLBTN2":
            case "EMRGNCYINPUT":
            case "PASWITCH":
            case "DATAREVERT":
            case "EXTEMRGSWTCH":
            case "IGNTIONSENSE":
            case "RPTTXPWLEVCHANGE":
              HndlFldValueDpd( parentNode, modPNFieldID, "INPUT", 
                              false, fLsitID, sListID, checkOnly, ref updNodes, ref chkNodes );
              break;

            case "EXTALRMHRNLGTS":
            case "CSQDETECT":
            case "PLTLKGRPDETECT":
            case "CLEARTOSEND":
            case "CHNNLACTVTY":
            case "VIPOPENCLLCTR":
            case "INTERNALRELAY":
            case "ANTENNARELAY":
            case "RPTMAJALARM":
            case "RPTMINALARM":
              HndlFldValueDpd( parentNode, modPNFieldID, "OUTPUT",
                              false, fLsitID, sListID, checkOnly, ref updNodes, ref chkNodes );
              break;
            default:
              break;
          }
          break;

        case "AC_GPIO1FS_MOBRPTR":
        case "AC_GPIO2FS_MOBRPTR":
        case "AC_GPIO3FS_MOBRPTR":
        case "AC_GPIO6FS_MOBRPTR":
        case "AC_GPIO7FS_MOBRPTR":
        case "AC_GPIO8FS_MOBRPTR":
        case "AC_GPIO10FS_MOBRPTR":
        case "AC_GPIO1FS_PORT":
        case "AC_GPIO3FS_PORT":
        case "AC_GPIO4FS_PORT":
        case "AC_GPIO1AL_MOBRPTR":
        case "AC_GPIO1AL_PORT":
        case "AC_GPIO1DB_MOBRPTR":
        case "AC_GPIO1DB_PORT":
        case "AC_GPIO3AL_MOBRPTR":
        case "AC_GPIO3AL_PORT":
        case "AC_GPIO3DB_MOBRPTR":
        case "AC_GPIO3DB_PORT":
          // Accessory fields are only followed up in access-check mode. In any other mode this
          // case does nothing.
          if (checkType == (UInt16)validateType.chkAccess)
          {
            // Cuts the name at its second underscore to recover the base field.
            // "AC_GPIO1FS_MOBRPTR" has underscores at positions 2 and 10, giving "AC_GPIO1FS";
            // "AC_GPIO3DB_PORT" gives "AC_GPIO3DB".
            int     eRecLevenPos  = fieldID.IndexOf("_", StringComparison.OrdinalIgnoreCase);
            eRecLevenPos          = fieldID.IndexOf("_", eRecLevenPos+1, StringComparison.OrdinalIgnoreCase);
            string  modGPIOFieldID= fieldID.Substring(0, eRecLevenPos);
            // The accessory field's own value is pushed back onto the base field, with null passed
            // in place of a parent node.
            HndlFldValueDpd( null, modGPIOFieldID, updaValue, false, fLsitID, sListID, checkOnly, ref updNodes, ref chkNodes );
          }
          break;

        default:
          // A field that is not listed in either group is rejected with an exception rather than
          // ignored.
          CCustomException  ccustexptn = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.SELECTED_SINGLE_NODE_ID, GetType().ToString(), "ChkFldValueDpd_GCAIMapCnnctr", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
          throw ccustexptn;
      }
      // This is the reverse of the accessory rule: in access-check mode a changed pin function is
      // copied onto the pin's accessory fields. Pin 5 has none, and accessory field IDs match
      // neither list below, so processing for them ends here.
      if ((checkType == (UInt16)validateType.chkAccess) && (!fieldID.Equals("AC_GPIO5FS")))
      {
        string  accssFieldID    = string.Empty;
        // Pins 1, 2, 3, 6, 7, 8 and 10 have a _MOBRPTR companion. For example, AC_GPIO2FS set to
        // "DATAPTT" sends "DATAPTT" to AC_GPIO2FS_MOBRPTR.
        if (fieldID.Equals("AC_GPIO1FS") || fieldID.Equals("AC_GPIO2FS") ||
            fieldID.Equals("AC_GPIO3FS") || fieldID.Equals("AC_GPIO6FS") ||
            fieldID.Equals("AC_GPIO7FS") || fieldID.Equals("AC_GPIO8FS") ||
            fieldID.Equals("AC_GPIO10FS"))
        {
          accssFieldID  = fieldID + "_MOBRPTR";
          HndlFldValueDpd( parentNode, accssFieldID, updaValue, false, fLsitID, sListID, checkOnly, ref updNodes, ref chkNodes );
        }
        // Pins 1, 3 and 4 have a _PORT companion. As a result, pins 1 and 3 update both
        // companions, while pin 4 updates only its port field.
        if (fieldID.Equals("AC_GPIO1FS") || fieldID.Equals("AC_GPIO3FS") ||
            fieldID.Equals("AC_GPIO4FS"))
        {
          accssFieldID  = fieldID + "_PORT";
          HndlFldValueDpd( parentNode, accssFieldID, updaValue, false, fLsitID, sListID, checkOnly, ref updNodes, ref chkNodes );
        }
      }
    }


    /// <summary>
    /// Validates the radio and accessory IP addresses of the network settings against each other.
    /// The accessory address follows the radio address, with the last octet incremented by one.
    /// </summary>
    /// <param name="fieldNode">network setting field which has been modified</param>
    /// <param name="valCheck">boolean for if check-only or update-data in place</param>
    /// <param name="checkType">validationType for mode of check</param>
    /// <param name="updNodes">updated fields</param>
    /// <param name="chkNodes">fields which have been checked and are found to be in order</param>
    private void ChkFldValAttrDpd_NetSet(ref XmlNode fieldNode, bool valCheck, UInt16 checkType,
                                         ref XmlDocument updNodes, ref XmlDocument chkNodes)
    {
      string    fieldID       = fieldNode.Name;
      string    updaValue     = fieldNode.InnerText;
      // ListID is required. A field that carries a ListLetID is rejected outright, so sListID
      // stays -1 for every lookup below.
      int       fLsitID       = Convert.ToInt32(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
      int       sListID       = -1;
      if (fieldNode.Attributes["ListLetID"] != null)
      {
        CCustomException ccustexptn = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.UNEXPECTED_LIST_LET_ID, GetType().ToString(), "ChkFldValAttrDpd_OTC", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
        throw ccustexptn;
      }

      XmlNode   parentNode    = fieldNode.ParentNode;

      // Only the radio address and the accessory address are handled here; any other field throws
      // SELECTED_SINGLE_NODE_ID.
      switch (fieldID)
      {
        case "NETSET_RDIPADDR":
        {
          string[]  rdOctets    = new string[4];
          int       dotPos      = 0;
          for (int octetIdx = 0; octetIdx < 4; octetIdx++)
          {
            // A dotPos of 0 marks the first pass, so scanning starts at the beginning of the
            // string; on later passes it starts just past the previous dot.
            int     startPos    = (dotPos == 0) ? 0 : dotPos + 1;
            dotPos              = updaValue.IndexOf(".", startPos, StringComparison.OrdinalIgnoreCase);
            // The fourth octet has no trailing dot, so it takes the rest of the string. A missing
            // dot before the fourth octet means there are fewer than four parts, and
            // INVALID_IP_ADDRESS_ID is thrown.
            if ((dotPos == -1) && (octetIdx == 3))
            {
              dotPos            = updaValue.Length;
            }
            else if (dotPos == -1)
            {
              CCustomException ccustexptn = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.INVALID_IP_ADDRESS_ID, GetType().ToString(), "ChkFldValAttrDpd_NetSet", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
              throw ccustexptn;
            }
            rdOctets[octetIdx]  = updaValue.Substring(startPos, dotPos - startPos);
          }

          if (checkType == (UInt16)validateType.chkAccess)
          {
            string  accIPAddr;
            GetUpdatedFldVal( "NETSET_ACCEIPADDR", fLsitID, sListID, ref updNodes, out accIPAddr );
            // Convert.ToInt32 throws a FormatException for non-numeric octet text, so a malformed
            // last octet stops the method here.
            int     accLastOctet  = Convert.ToInt32(rdOctets[3], NumberFormatInfo.InvariantInfo) + 1;
            string  newAccIPAddr  = rdOctets[0] + "." + rdOctets[1] + "." + rdOctets[2] + "." +
                                    accLastOctet.ToString(NumberFormatInfo.InvariantInfo);
            HndlFldValueDpd( parentNode, "NETSET_ACCEIPADDR", newAccIPAddr, false, fLsitID, sListID, valCheck, ref updNodes, ref chkNodes );
            HndlFldValueDpd( parentNode, "NETSET_ACCEIPADDR0", rdOctets[0], false, fLsitID, sListID, valCheck, ref updNodes, ref chkNodes );
            HndlFldValueDpd( parentNode, "NETSET_ACCEIPADDR1", rdOctets[1], false, fLsitID, sListID, valCheck, ref updNodes, ref chkNodes );
            HndlFldValueDpd( parentNode, "NETSET_ACCEIPADDR2", rdOctets[2], false, fLsitID, sListID, valCheck, ref updNodes, ref chkNodes );
            HndlFldValueDpd( parentNode, "NETSET_ACCEIPADDR3", accLastOctet.ToString(NumberFormatInfo.InvariantInfo), false, fLsitID, sListID, valCheck, ref updNodes, ref chkNodes );
          }
          else if (checkType == (UInt16)validateType.chkRange)
          {
            HndlFldValueDpd( parentNode, "NETSET_ACCEIPADDR0", rdOctets[0], false, fLsitID, sListID, valCheck, ref updNodes, ref chkNodes );
            HndlFldValueDpd( parentNode, "NETSET_ACCEIPADDR1", rdOctets[1], false, fLsitID, sListID, valCheck, ref updNodes, ref chkNodes );
            HndlFldValueDpd( parentNode, "NETSET_ACCEIPADDR2", rdOctets[2], false, fLsitID, sListID, valCheck, ref updNodes, ref chkNodes );
            int     accLastOctet  = Convert.ToInt32(rdOctets[3], NumberFormatInfo.InvariantInfo) + 1;
            HndlFldValueDpd( parentNode, "NETSET_ACCEIPADDR3", accLastOctet.ToString(NumberFormatInfo.InvariantInfo), false, fLsitID, sListID, valCheck, ref updNodes, ref chkNodes );
          }
          break;
        }

        case "NETSET_ACCEIPADDR":
        {
          // Uses the same four-way split as the radio address, with the same rejection when there
          // are fewer than three dots.
          string[]  accOctets   = new string[4];
          int       dotPos      = 0;
          for (int octetIdx = 0; octetIdx < 4; octetIdx++)
          {
            int     startPos    = (dotPos == 0) ? 0 : dotPos + 1;
            dotPos              = updaValue.IndexOf(".", startPos, StringComparison.OrdinalIgnoreCase);
            if ((dotPos == -1) && (octetIdx == 3))
            {
              dotPos            = updaValue.Length;
            }
            else if (dotPos == -1)
            {
              CCustomException ccustexptn = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.INVALID_IP_ADDRESS_ID, GetType().ToString(), "ChkFldValAttrDpd_NetSet", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
              throw ccustexptn;
            }
            accOctets[octetIdx] = updaValue.Substring(startPos, dotPos - startPos);
          }

          // The radio octets are read from pending updates first and from device data otherwise,
          // always for list entry 0 with no sub-list. This case only validates and never writes.
          string  rdOctet0, rdOctet1, rdOctet2, rdOctet3, accOctet3;
          GetUpdatedFldVal( "NETSET_RDIPADDR0", 0, -1, ref updNodes, out rdOctet0 );
          GetUpdatedFldVal( "NETSET_RDIPADDR1", 0, -1, ref updNodes, out rdOctet1 );
          GetUpdatedFldVal( "NETSET_RDIPADDR2", 0, -1, ref updNodes, out rdOctet2 );
          GetUpdatedFldVal( "NETSET_RDIPADDR3", 0, -1, ref updNodes, out rdOctet3 );
          GetUpdatedFldVal( "NETSET_ACCEIPADDR3", 0, -1, ref updNodes, out accOctet3 );

          int     rdLastOctet   = Convert.ToInt32(rdOctet3, NumberFormatInfo.InvariantInfo);
          int     accLastOctet  = Convert.ToInt32(accOctets[3], NumberFormatInfo.InvariantInfo);
          // The accessory's last octet must be exactly one above the radio's last octet. With a
          // radio address ending in 10, only 11 passes.
          if (rdLastOctet + 1 != accLastOctet)
          {
            CCustomException ccustexptn = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.INVALID_IP_ADDRESS_ID, GetType().ToString(), "ChkFldValAttrDpd_NetSet", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
            throw ccustexptn;
          }
          // The first three octets are compared as text, so "010" does not match "10" even though
          // the numbers are equal.
          if (!(rdOctet0.Equals( accOctets[0] ) && rdOctet1.Equals( accOctets[1] ) && rdOctet2.Equals( accOctets[2] )))
          {
            CCustomException ccustexptn = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.INVALID_IP_ADDRESS_ID, GetType().ToString(), "ChkFldValAttrDpd_NetSet", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
            throw ccustexptn;
          }
          break;
        }

        default:
        {
          CCustomException ccustexptn = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.SELECTED_SINGLE_NODE_ID, GetType().ToString(), "ChkFldValAttrDpd_NetSet", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
          throw ccustexptn;
        }
      }
    }


    private uint IP2Value(uint val, string IP)
    {
      int dotpos     = IP.IndexOf(".", StringComparison.OrdinalIgnoreCase);
      string subIP   = IP;
      // When no dot is left, IndexOf returns -1 and the whole remaining text is the last octet, so
      // the recursion ends. Octet text that is not an unsigned number makes Convert throw.
      if (dotpos > 0)
      {
        subIP        = IP.Substring(0, dotpos);
      }
      uint numIP     = val * 256 + Convert.ToUInt32(subIP, NumberFormatInfo.InvariantInfo);
      if (dotpos > 0)
      {
        numIP        = IP2Value(numIP, (IP.Substring(dotpos + 1)));
      }
      return numIP;
    }

    /// <summary>
    /// Returns the classful default subnet mask for an IPv4 address as dotted text, based on the
    /// top bits of its first octet.
    /// </summary>
    private string CalcMask(string ipAddress)
    {
      //reference:  http://msdn.microsoft.com/en-us/library/65wsaeba(VS.80).aspx
      uint numAddress = IP2Value( 0, ipAddress );                                // Convert ip to int
      // Starts from the class C mask 255.255.255.0. That mask is kept for every address whose top
      // two bits are both set, for example 192.168.1.1.
      uint numMask    = 0xffffff00;                                              // default subnet mask class C
      if ((numAddress & 0x80000000) == 0)                                        // Class A
      {
        numMask       = 0xff000000;
      }
      else
      {
        if ((numAddress & 0xc0000000) == 0x80000000)                             // Class B
        {
          numMask     = 0xffff0000;
        }
      }

      // Each line masks out one byte and shifts it down by division. For 0xffff0000 this yields
      // 255, 255, 0 and 0.
      uint z1         = (numMask & 0xff000000) / 0x1000000;
      uint z2         = (numMask & 0x00ff0000) / 0x10000;
      uint z3         = (numMask & 0x0000ff00) / 0x100;
      uint z4         = (numMask & 0x000000ff);

      string netMask  = z1.ToString( NumberFormatInfo.InvariantInfo ) + "." +
                        z2.ToString( NumberFormatInfo.InvariantInfo ) + "." +
                        z3.ToString( NumberFormatInfo.InvariantInfo ) + "." +
                        z4.ToString( NumberFormatInfo.InvariantInfo );
      return netMask;
    }

    /// <summary>
    /// This function checks and corrects all changes in the archive upon opening one,
    /// This will enable CP (and on the fly CP) to work with changes being noticed in the device,
    /// changes can happen due to factors mentioned below, and will follow a fixed policy.
    /// - range change with new SW
    /// - relation change with new parties
    /// 
    /// On opening an archive which does not have the fields that are optional,
    /// default value will be taken into consideration - active state though not enforced in the archive will
    /// be set to attribute Applicable-Enabled
    /// where as in case of non opetional but in-active - fields with attribute Applicable-NA
    /// </summary>
    public void OpenArchiveDpd()
    {
      // System key validity is settled first, because it rewrites the Applicable attributes of
      // system IDs and profiles before the trunking checks run over the data.
      SystemKeyPreprocess();

      // chkNodes stays null, so HndlValAttrDpd records no checked-but-unchanged fields in this
      // pass. Corrections collect under the empty UPDATES root.
      XmlDocument chkNodes   = null;
      XmlDocument updNodes   = new XmlDocument();
      updNodes.LoadXml( "<UPDATES></UPDATES>" );
      ChkTrunkingDpd( false, false, validateType.chkRange, false, 0, ref updNodes, ref chkNodes, null );

      // The collected corrections are applied through the redo/undo handler, and its change log is
      // cleared afterwards.
      redoUndoHandlingObj.DataUpdate( ref updNodes );
      redoUndoHandlingObj.ClearChangeLog();

      string      cfsXPath   = "//CS_INFO_TYPE/CS_CFS";
      XmlNodeList cfsNodes   = guiData.SelectNodes( cfsXPath );
      // CFS feature elements are validated only when the archive contains some. With none present,
      // both the validation and the correction are skipped.
      if ((cfsNodes.Count > 0) && (!fldRangeObj.cfsFeatureInfo.ValidateFeature( cfsNodes, true )))
      {
        fldRangeObj.cfsFeatureInfo.CheckAndCorrectArchive( guiData, true, CFSAppHandler.OperationType.OpenArchive );
      }
    }


    /// <summary>
    /// Replaces every CS_CFS element under CS_INFO_TYPE with one element per currently active
    /// feature string.
    /// </summary>
    public void AttachCFSFeatures()
    {
      //remove all the CFS Elements first
      //attach the current ones

      XmlNode csInfoNode  = guiData.SelectSingleNode( "//CS_INFO_TYPE" );
      // An archive without a CS_INFO_TYPE node is returned unchanged.
      if (csInfoNode == null)
      {
        return;
      }
      //remove all the CFS Elements first

      XmlNodeList eleList = csInfoNode.SelectNodes( "CS_CFS" );
      // Removal happens before the availability check. When CS_CFS is not available, the archive
      // therefore ends up with no CS_CFS elements at all.
      foreach (XmlNode node in eleList)
      {
        csInfoNode.RemoveChild( node );
      }
      //attach the enabled Features
      ArrayList avail;
      if (!fldRangeObj.ValidateAvail( "CS_CFS", out avail ))
      {
        return;
      }
      // Features are attached only when the active feature value is above QT_CFS_NO_CFS_1;
      // otherwise the list stays empty.
      if (CFSAppHandler.ActiveFeature > QtSystemTags.QT_CFS_NO_CFS_1)
      {
        // One template pair of attributes is built here and cloned for each element, because an
        // XmlAttribute can be owned by only one element.
        XmlAttribute applicAttr   = guiData.CreateAttribute("Applicable");
        applicAttr.Value          = "Enabled";

        XmlAttribute listAttr     = guiData.CreateAttribute("ListID");
        listAttr.Value            = "0";

        foreach (string elementValue in CFSAppHandler.ActiveFeatureString)
        {
          XmlNode featureNode     = guiData.CreateElement( "CS_CFS" );
          csInfoNode.AppendChild( featureNode );
          featureNode.Attributes.Append( (XmlAttribute)applicAttr.Clone() );
          featureNode.Attributes.Append( (XmlAttribute)listAttr.Clone() );
          // Each element carries Applicable="Enabled" and ListID="0", with the feature string as
          // its text.
          featureNode.InnerText   = elementValue;
        }
      }
    }

    /// <summary>
    /// This function checks and corrects at one go changes which has occured as a result of reading a new key on 
    /// the device, SSKM module is used to find out the key and that will be used to override any
    /// profile data (ID, Address, etc.) to conform to the new key
    /// in the event of architecture change, data overflow, smaller number of profiles, Data is lost.
    ///
    /// General range and relation policies are in-forced.
    /// </summary>
    public void NewKeyImportedDpd()
    {
      // Follows the same sequence as OpenArchiveDpd without the CFS step: re-evaluate the system
      // keys, run the range checks into updNodes, apply the results, and clear the change log.
      SystemKeyPreprocess();

      XmlDocument updNodes  = new XmlDocument();
      updNodes.LoadXml( "<UPDATES></UPDATES>" );
      XmlDocument chkNodes  = null;
      ChkTrunkingDpd( false, false, validateType.chkRange, false, 0, ref updNodes, ref chkNodes, null );

      redoUndoHandlingObj.DataUpdate( ref updNodes );
      redoUndoHandlingObj.ClearChangeLog();
    }


    public void SystemKeyPreprocess()
    {
      // Every system ID field in the GUI data is collected. This list is reused below to resolve
      // profiles.
      List<XmlNode> guiSIDList  = guiDataCache.RetrieveNodeList( guiData, "TRKS_HMSYSID" );

      SSKM.SoftwareSystemKeyManager sskmHanldlr = SSKM.SoftwareSystemKeyManager.Instance;
      // If there is no key manager instance, OBJ_NULL_SKSETR_ID is thrown before any attribute
      // changes.
      if (sskmHanldlr != null)
      {
        foreach (XmlNode cSysID in guiSIDList)
        {
          string        sKyStr    = cSysID.InnerText;
          // Stored IDs are decimal, but the key manager is queried with four-digit uppercase hex:
          // "4660" becomes "1234". Non-numeric text throws here.
          sKyStr                  = Convert.ToInt32(sKyStr, NumberFormatInfo.InvariantInfo).ToString("X4", NumberFormatInfo.InvariantInfo);
          if (sskmHanldlr.IsValidSystemID( sKyStr ))
          {
            // Each system ID node must already carry an Applicable attribute, since only its value
            // is set.
            cSysID.Attributes["Applicable"].Value = "Enabled";
          }
          else
          {
            cSysID.Attributes["Applicable"].Value = "Disabled";
          }
        }
      }
      else
      {
        CCustomException ccustexptn = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.OBJ_NULL_SKSETR_ID, GetType().ToString(), "SystemKeyPreprocess", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
        throw ccustexptn;
      }

      // This second pass depends on the first. Each profile's text is a system ID index, matched
      // against the ListID of the system ID nodes, and the profile copies that node's freshly set
      // Applicable state.
      List<XmlNode> guiPrflList   = guiDataCache.RetrieveNodeList( guiData, "TRKP_TSITEM" );
      foreach (XmlNode profile in guiPrflList)
      {
        string      sKyIdx        = profile.InnerText;
        XmlElement  syskNode      = null;
        foreach (XmlNode cKyStr in guiSIDList)
        {
          // The match is by string equality and the first match wins.
          if (cKyStr.Attributes["ListID"].Value.Equals( sKyIdx ))
          {
            syskNode              = cKyStr as XmlElement;
            break;
          }
        }

        // A profile that refers to no existing system ID keeps its current attribute.
        if (syskNode != null)
        {
          if (syskNode.Attributes["Applicable"].Value.Equals( "Enabled" ))
          {
            profile.Attributes["Applicable"].Value = "Enabled";
          }
          else
          {
            profile.Attributes["Applicable"].Value = "Disabled";
          }
        }
      }
    }




    /// <summary>
    /// Returns the field's text, preferring a pending update over device data. Custom exceptions
    /// propagate. If the lookup yields a null node, reading InnerText raises a
    /// NullReferenceException, which lands in the general catch with an empty value and is passed
    /// to HandleE.
    /// </summary>
    private void GetUpdatedFldVal(string fieldID, int listID, int listLetID, ref XmlDocument updNodes, out string fieldValue)
    {
      try
      {
        fieldValue              = string.Empty;
        XmlNode matchedNode;
        GetUpdNodeValue( fieldID, listID, listLetID, ref updNodes, out matchedNode );
        fieldValue              = matchedNode.InnerText;
      }
      catch (CCustomException ccustexptn)
      {
        throw ccustexptn;
      }
      catch (Exception excptn)
      {
        fieldValue              = string.Empty;
        CCustomExceptionHandler.HandleE( excptn );
      }
    }

    /// <summary>
    /// Uses the same lookup but returns the Applicable attribute. There is no catch here, so any
    /// failure reaches the caller.
    /// </summary>
    private void GetUpdatedFldAppAttr(string fieldID, int listID, int listLetID, ref XmlDocument updNodes, out string fldAppAttr)
    {
      fldAppAttr                = string.Empty;
      XmlNode matchedNode;
      GetUpdNodeValue( fieldID, listID, listLetID, ref updNodes, out matchedNode );
      fldAppAttr                = matchedNode.Attributes["Applicable"].Value;
    }



    /// <summary>
    /// This is used to retrieve the value of a field, which is already updated or is in the device
    /// </summary>
    /// <param name="fieldID"></param>
    /// <param name="listID"></param>
    /// <param name="listLetID"></param>
    /// <param name="updNodes"></param>
    /// <param name="matchedNode"></param>
    public void GetUpdNodeValue(string fieldID, int listID, int listLetID, ref XmlDocument updNodes, out XmlNode matchedNode)
    {
      try
      {
        matchedNode             = null;
        // Pending updates are searched first, and device data only when nothing is found there, so
        // a field already corrected in this pass is read with its new value.
        GetNodeInUpdNodes( fieldID, listID, listLetID, ref updNodes, out matchedNode );
        if (matchedNode == null)
        {
          GetPtrToSpecificNode( fieldID, listID, listLetID, out matchedNode );
        }
      }
      catch (CCustomException ccustexptn)
      {
        throw ccustexptn;
      }
      catch (Exception excptn)
      {
        matchedNode             = null;
        CCustomExceptionHandler.HandleE( excptn );
      }
    }

    /// <summary>
    /// This is used to retrieve the value of a field, which has already been updated
    /// </summary>
    public void GetNodeInUpdNodes(string fieldID, int listID, int listLetID, ref XmlDocument updNodes, out XmlNode matchedNode)
    {
      try
      {
        matchedNode                 = null;
        // A null document, or one without a root element, yields a null node without raising an
        // error.
        if ((updNodes != null) && (updNodes.DocumentElement != null))
        {
          // A listID of -1 is rejected with UNEXPECTED_LIST_ID, but only once a document is
          // present.
          if (listID == -1)
          {
            CCustomException ccustexptn   = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.UNEXPECTED_LIST_ID, GetType().ToString(), "GetNodeInUpdNodes", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
            throw ccustexptn;
          }
          else
          {
            // The lookup is keyed by field name, list ID and list-let ID.
            matchedNode             = updDataCache.RetrieveSingleNode( updNodes, fieldID, listID, listLetID );
          }
        }
      }
      catch (CCustomException ccustexptn)
      {
        throw ccustexptn;
      }
      catch (Exception excptn)
      {
        matchedNode                 = null;
        CCustomExceptionHandler.HandleE( excptn );
      }
    }



    /// <summary>
    /// This is being done because its just one field and it should not throw any error if it is not available in the archive
    /// </summary>
    /// <param name="fldNode"></param>
    /// <param name="updatedValue"></param>
    /// <param name="updNodes"></param>
    public static void AddFld2UpdNodes(XmlNode fldNode, string updatedValue, ref XmlDocument updNodes)
    {
      // A deep copy is imported into updNodes, so the source node in the device data keeps its
      // value. updNodes must already have a root element to append to.
      XmlNode newCopy             = updNodes.ImportNode( fldNode, true );
      newCopy.InnerText           = updatedValue;
      updNodes.DocumentElement.AppendChild( newCopy );
    }


    /// <summary>
    /// This function is used to check if any updation is required, and where not done,
    /// then do the updation also. if valCheck boolean is on, it implies:
    /// check-only is being done, and no updates are required, instead, report any discrepancy
    /// so in that case, during check only, when ever a field is found to be having an updated value
    /// specified, that value will be added to the updNodes node.
    /// </summary>
    /// <param name="fieldID"></param>
    /// <param name="updatedVal"></param>
    /// <param name="updatedAttr"></param>
    /// <param name="listID"></param>
    /// <param name="listLetID"></param>
    /// <param name="valCheck"></param>
    /// <param name="attrCheck"></param>
    /// <param name="updNodes"></param>
    /// <param name="chkNodes"></param>
    public void HndlValAttrDpd(string fieldID , string updatedVal, string updatedAttr, int listID, int listLetID,
                              bool valCheck , bool attrCheck, ref XmlDocument updNodes, ref XmlDocument chkNodes)
    {
      try
      {
        // Without an updates document, the device node itself is compared and corrected in place.
        if (updNodes == null)
        {
          string  gCurrValue  = string.Empty;
          try
          {
            XmlNode   gCurrNode;
            GetPtr2NodeIfExists( fieldID, listID, listLetID, out gCurrNode );
            // A field that cannot be found is an error only when the field range data says it
            // should be available; otherwise it is skipped.
            if (gCurrNode == null)
            {
              if (fldRangeObj.ValidateFldAvail( fieldID ))
              {
                CCustomException ccustexptn   = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.FLD_NOT_FOUND_r_UNEXPECTED_MISSING_ID, GetType().ToString(), "HndlValAttrDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
                throw ccustexptn;
              }
            }
            else
            {
              // Fields marked NA are skipped unless their ID is in ignoredAttrFields.
              if (!gCurrNode.Attributes["Applicable"].Value.Equals( "NA" ) ||
                   ignoredAttrFields.Contains( fieldID ))
              {
                gCurrValue    = gCurrNode.InnerText;

                if (!gCurrValue.Equals( updatedVal ))
                {
                  // In check mode a differing value raises FLD_VALUE_DISCREPANCY_ID. Otherwise the
                  // value is overwritten and CCPTags.AutoCorrect is set.
                  if (valCheck)
                  {
                    CCustomException ccustexptn   = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.FLD_VALUE_DISCREPANCY_ID, GetType().ToString(), "HndlValAttrDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
                    throw ccustexptn;
                  }
                  else
                  {
                    CCPTags.AutoCorrect   = true;
                    gCurrNode.InnerText   = updatedVal;
                  }
                }

                // In this path a requested "Enabled" is never applied; only other attribute values
                // are compared and, unless attrCheck is set, written.
                if ((!updatedAttr.Equals( "Enabled" ))
                    && (!gCurrNode.Attributes["Applicable"].Value.Equals( updatedAttr )))
                {
                  if (attrCheck)
                  {
                    CCustomException ccustexptn   = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.FLD_ATTR_DISCREPANCY_ID, GetType().ToString(), "HndlValAttrDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
                    throw ccustexptn;
                  }
                  else
                  {
                    gCurrNode.Attributes["Applicable"].Value = updatedAttr;
                  }
                }
              }
            }
          }
          catch (CCustomException excptn)
          {
            // NULL_SLCT_NODE_ID from the lookup is treated like a missing node. Any other custom
            // exception propagates.
            if (CCustomExceptionHandler.GetHRESULTID( excptn ).Equals( (UInt32)exceptionID.NULL_SLCT_NODE_ID ))
            {
              if (fldRangeObj.ValidateFldAvail( fieldID ))
              {
                CCustomException ccustexptn   = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.FLD_NOT_FOUND_r_UNEXPECTED_MISSING_ID, GetType().ToString(), "HndlValAttrDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
                throw ccustexptn;
              }
            }
            else
            {
              throw excptn;
            }
          }
          catch (Exception excptn)
          {
            CCustomExceptionHandler.HandleE( excptn );
          }
        }
        //updNodes exists
        else
        {
          XmlNode uCurrNode;
          // The field is searched for among the pending updates first. A listID of -1 throws here.
          GetNodeInUpdNodes( fieldID, listID, listLetID, ref updNodes, out uCurrNode );

          if (uCurrNode != null)
          {
            // A field that is already pending is edited in place. Unlike the device-only path,
            // "Enabled" is also compared and written here.
            if (!uCurrNode.Attributes["Applicable"].Value.Equals( "NA" )
              || ignoredAttrFields.Contains( fieldID ))
            {
              string uCurrValue           = uCurrNode.InnerText;

              if (!uCurrValue.Equals( updatedVal ))
              {
                if (valCheck)
                {
                  CCustomException ccustexptn = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.FLD_VALUE_DISCREPANCY_ID, GetType().ToString(), "HndlValAttrDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
                  throw ccustexptn;
                }
                uCurrNode.InnerText           = updatedVal;
              }

              if (!uCurrNode.Attributes["Applicable"].Value.Equals( updatedAttr ))
              {
                if (attrCheck)
                {
                  CCustomException ccustexptn   = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.FLD_ATTR_DISCREPANCY_ID, GetType().ToString(), "HndlValAttrDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
                  throw ccustexptn;
                }
                uCurrNode.Attributes["Applicable"].Value   = updatedAttr;
              }
            }
          }
          //UpdRbsNodes do not have the node NOT in DEVICE
          else
          {
            // The field is not pending, so the device node is read but never modified; any
            // differences go into a copy in updNodes.
            string gCurrValue = string.Empty;
            try
            {
              XmlNode gCurrNode;
              GetPtr2NodeIfExists( fieldID, listID, listLetID, out gCurrNode );
              if (gCurrNode == null)
              {
                if (fldRangeObj.ValidateFldAvail( fieldID ))
                {
                  CCustomException ccustexptn = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.FLD_NOT_FOUND_r_UNEXPECTED_MISSING_ID, GetType().ToString(), "HndlValAttrDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
                  throw ccustexptn;
                }
              }
              else
              {
                bool  chkCurrNode       = false;
                if (!gCurrNode.Attributes["Applicable"].Value.Equals( "NA" )
                    || ignoredAttrFields.Contains( fieldID ))
                {
                  chkCurrNode           = true;
                }

                if (chkCurrNode)
                {
                  bool  chngdValue      = false;
                  bool  chngdAttr       = false;

                  gCurrValue            = gCurrNode.InnerText;

                  if (!gCurrValue.Equals( updatedVal ))
                  {
                    if (valCheck)
                    {
                      CCustomException ccustexptn   = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.FLD_VALUE_DISCREPANCY_ID, GetType().ToString(), "HndlValAttrDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
                      throw ccustexptn;
                    }
                    else
                    {
                      chngdValue        = true;
                    }
                  }

                  if (!gCurrNode.Attributes["Applicable"].Value.Equals( updatedAttr ))
                  {
                    if (attrCheck)
                    {
                      CCustomException ccustexptn   = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.FLD_ATTR_DISCREPANCY_ID, GetType().ToString(), "HndlValAttrDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
                      throw ccustexptn;
                    }
                    else
                    {
                      chngdAttr         = true;
                    }
                  }

                  // For example, a device value of "OUTPUT" with "INPUT" requested and valCheck
                  // false appends a copy holding "INPUT" to updNodes, while the device node keeps
                  // "OUTPUT".
                  if (chngdValue || chngdAttr)
                  {
                    XmlNode   newCopy   = updNodes.ImportNode( gCurrNode, true );

                    if (chngdValue)
                      newCopy.InnerText = updatedVal;

                    if (chngdAttr)
                      newCopy.Attributes["Applicable"].Value = updatedAttr;

                    updNodes.DocumentElement.AppendChild( newCopy );
                  }
                  else if (chkNodes != null)
                  {
                    XmlNode   chkListNode;
                    GetNodeInUpdNodes( fieldID, listID, listLetID, ref chkNodes, out chkListNode );

                    if (chkListNode != null)
                    {
                      if ((!chkListNode.InnerText.Equals( updatedVal )) ||
                          (!chkListNode.Attributes["Applicable"].Value.Equals( updatedAttr )))
                      {
                        CCustomException ccustexptn   = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.FLD_VALUE_DISCREPANCY_ID, GetType().ToString(), "HndlValAttrDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
                        throw ccustexptn;
                      }
                    }
                    else
                    {
                      //also insert this Node in chkNodes
                      XmlNode newCopy     = chkNodes.ImportNode( gCurrNode, true );
                      chkNodes.DocumentElement.AppendChild( newCopy );
                    }
                  }
                }
              }
            }
            catch (CCustomException excptn)
            {
              // This applies the same missing-node rule as the device-only path above.
              if (CCustomExceptionHandler.GetHRESULTID( excptn ).Equals( (UInt32)exceptionID.NULL_SLCT_NODE_ID ))
              {
                if (fldRangeObj.ValidateFldAvail( fieldID ))
                {
                  CCustomException ccustexptn   = CCustomExceptionHandler.CreateException( (UInt32)exceptionID.FLD_NOT_FOUND_r_UNEXPECTED_MISSING_ID, GetType().ToString(), "HndlValAttrDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo) );
                  throw ccustexptn;
                }
              }
              else
              {
                throw excptn;
              }
            }
            catch (Exception excptn)
            {
              CCustomExceptionHandler.HandleE( excptn );
            }
          }

        }
      }
      catch (CCustomException ccustexptn)
      {
        // Custom exceptions from any path reach the caller unchanged; every other exception goes
        // to HandleE.
        throw ccustexptn;
      }
      catch (Exception excptn)
      {
        CCustomExceptionHandler.HandleE( excptn );
      }
    }
  }
}
