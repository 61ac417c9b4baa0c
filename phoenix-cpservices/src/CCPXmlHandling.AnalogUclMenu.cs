/*
 * Three private handlers react to one changed command field and push the effects onto the fields
 * that depend on it. Each reads the field's name, text, required ListID and optional ListLetID,
 * then switches on the name. The analog call-type branches allow at most one system-wide call
 * entry and reset the call list id to the minimum of its dynamic range. The attribute handler
 * enables or disables AU_CALLLSTID. The radio-menu handler sets MENU_SCAN, MENU_MESSAGE and
 * MENU_CALLLOG from pairs of flags. All changes go through the ref updNodes and chkNodes documents
 * handed to the Hndl* helpers.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;
using custom_exception;

namespace phoenix_cpservices
{
	/// <summary>
	/// CCPXmlHandling - This class edits the set of XML nodes, such as field and 
	/// fieldgroup nodes. The CCPXmlHandling class has methods to retrieve field 
	/// information, validate field value, attributes etc.
	/// </summary>
	/// 
	public partial class CCPXmlHandling
	{
		/// <summary>
		/// ChkFldValueDpd_AnalogUCL - This method handles the value of the dependant 
		/// fields for the command field AU_CALLTYPE and checks for the analog systemwide call
		/// </summary>
		/// <param name="fieldNode"></param>
		/// <param name="checkOnly"></param>
		/// <param name="pasteBool"></param>
		/// <param name="updNodes"></param>
		/// <param name="chkNodes"></param>
		private void ChkFldValueDpd_AnalogUCL(XmlNode fieldNode, bool checkOnly, bool pasteBool, ref XmlDocument updNodes, ref XmlDocument chkNodes)
		{
			string	fldName = fieldNode.Name;
			string	value = fieldNode.InnerText;
			// ListID must be present: if it is missing, the indexer returns null and reading Value
			// throws. The text is parsed with invariant culture, so "12" gives 12.
			int listID = Convert.ToInt32(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
			// ListLetID is optional, and -1 stands for "none" in every helper call below.
			int listLetID = (fieldNode.Attributes["ListLetID"] != null ? Convert.ToInt32(fieldNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo) : -1);

			// The parent is passed on as the source node whose dependent fields are handled.
			XmlNode srcNode = fieldNode.ParentNode;
			XmlNodeList nodeList;

			switch (fldName)
			{
				case "AU_CALLTYPE":
					if (value.Equals("ANLGALLSYSCALL")) 
					{
						// Finds the existing AU_CALLTYPE nodes that already hold the system-wide
						// call value.
						XPathQuery("AU_CALLTYPE", -1, -1, "ANLGALLSYSCALL", out nodeList);
						
						if (nodeList.Count == 1)
						{
							// A single match passes only in check-only mode or when its ListLetID
							// text equals this field's, for example "3" against 3 or "-1" against
							// -1. Any other match belongs to another list-let and raises the
							// call-wide error. The match must carry a ListLetID attribute.
							if (!(checkOnly || (nodeList[0].Attributes["ListLetID"].Value.Equals(listLetID.ToString(NumberFormatInfo.InvariantInfo)))))
							{
								throw CCustomExceptionHandler.CreateException((uint)CCustomError.XML_INVALIDCALLWIDE_ERROR,
									GetType().ToString(), "ChkFldValueDpd_AnalogUCL", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
							} 
						} 
						else if (nodeList.Count > 1)
						{
							// Two or more system-wide entries are an error even in check-only
							// mode. With no match at all, execution simply falls through.
							throw CCustomExceptionHandler.CreateException((uint)CCustomError.XML_MORETHAN_ONE_XMLNODE, 
								GetType().ToString(), "ChkFldValueDpd_AnalogUCL", Environment.StackTrace.ToString(
								NumberFormatInfo.InvariantInfo));
						}

						XmlDocument XmlDocDynamic = new XmlDocument();
						// The new document is dropped at once. The next lines dereference
						// XmlDocDynamic, so GetDynamicRange must assign it through the ref
						// parameter.
						XmlDocDynamic = null;

						GetDynamicRange("AU_CALLLSTID", listID, listLetID, false, ref XmlDocDynamic, ref updNodes, null);
						// Takes RANGE/Min below the root element. The decimal text is converted
						// with CDataConvert.DecStringtoHexString before being written.
						XmlNode node = XmlDocDynamic.DocumentElement.SelectSingleNode("RANGE/Min");
						string hexValue = CDataConvert.DecStringtoHexString(node.InnerText);
						// Writes the converted minimum into AU_CALLLSTID, or only checks it when
						// checkOnly is set.
						HndlFldValueDpd(srcNode, "AU_CALLLSTID", hexValue, false, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					} 
					else if (!pasteBool) 
					{
						// Paste operations skip this branch, so pasted non-system-wide call types
						// leave the list id as it is.
						string preValue = string.Empty;
						
						try
						{
							// Reads the stored AU_CALLTYPE for the same list and list-let to
							// detect a real change.
							GetFieldValue("AU_CALLTYPE", listID, listLetID, ref preValue);
						}
						catch
						{
							// If the stored value cannot be read, the method returns and no
							// dependent field is touched.
							return;
                        }

                        // The list id is reset to the range minimum only when the call type
                        // actually changed. Re-entering the same value keeps the current id.
                        if (!value.Equals(preValue))
                        {
                            XmlDocument XmlDocDynamic = new XmlDocument();
                            XmlDocDynamic = null;

                            GetDynamicRange("AU_CALLLSTID", listID, listLetID, false, ref XmlDocDynamic, ref updNodes, null);
                            XmlNode node = XmlDocDynamic.DocumentElement.SelectSingleNode("RANGE/Min");
                            string hexValue = CDataConvert.DecStringtoHexString(node.InnerText);
                            HndlFldValueDpd(srcNode, "AU_CALLLSTID", hexValue, false, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
                        }
                    }
					break;
				// Mirrors the AU_CALLTYPE branch with TIIUCLELL_CALLID as the dependent field. It
				// has no non-system-wide branch, so other values leave the call id alone.
				case "TIIUCLELL_CALLTYPE":
					if (value.Equals("ANLGALLSYSCALL")) 
					{
						XPathQuery("TIIUCLELL_CALLTYPE", -1, -1, "ANLGALLSYSCALL", out nodeList);
						
						if (nodeList.Count == 1)
						{
							if (!(checkOnly || (nodeList[0].Attributes["ListLetID"].Value.Equals(listLetID.ToString(NumberFormatInfo.InvariantInfo)))))
							{
								throw CCustomExceptionHandler.CreateException((uint)CCustomError.XML_INVALIDCALLWIDE_ERROR,
									GetType().ToString(), "ChkFldValueDpd_AnalogUCL", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
							} 
						} 
						else if (nodeList.Count > 1)
						{
							throw CCustomExceptionHandler.CreateException((uint)CCustomError.XML_MORETHAN_ONE_XMLNODE, 
								GetType().ToString(), "ChkFldValueDpd_AnalogUCL", Environment.StackTrace.ToString(
								NumberFormatInfo.InvariantInfo));
						}
						XmlDocument XmlDocDynamic = new XmlDocument();
						XmlDocDynamic = null;

						GetDynamicRange("TIIUCLELL_CALLID", listID, listLetID, false, ref XmlDocDynamic, ref updNodes, null);
						XmlNode node = XmlDocDynamic.DocumentElement.SelectSingleNode("RANGE/Min");
						string hexValue = CDataConvert.DecStringtoHexString(node.InnerText);
						HndlFldValueDpd(srcNode, "TIIUCLELL_CALLID", hexValue, false, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					break;
				default:
					// Any field name not listed here is rejected as undefined.
					throw CCustomExceptionHandler.CreateException((uint)CCustomError.XML_UNDEF_FLDCNTRL,
						GetType().ToString(), "ChkFldValueDpd_AnalogUCL", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
			}
		}



		/// <summary>
		/// ChkFldAttrDpd_AnalogUCL - This method handles the attribute of the dependant fields for the field AU_CALLTYPE and checks for the analog systemwide call
		/// </summary>
		/// <param name="fieldNode"></param>
		/// <param name="checkOnly"></param>
		/// <param name="updNodes"></param>
		/// <param name="chkNodes"></param>
		private void ChkFldAttrDpd_AnalogUCL(XmlNode fieldNode, bool checkOnly, ref XmlDocument updNodes, ref XmlDocument chkNodes)
		{
			string	fldName = fieldNode.Name;
			string	value = fieldNode.InnerText;
			int listID = Convert.ToInt32(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
			int listLetID = (fieldNode.Attributes["ListLetID"] != null ? Convert.ToInt32(fieldNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo) : -1);

			XmlNode srcNode = fieldNode.ParentNode;

			switch (fldName)
			{
				case "AU_CALLTYPE":
					if(value.Equals("ANLGALLSYSCALL"))
					{
						// A system-wide call disables AU_CALLLSTID whether or not updNodes is
						// null.
						HndlFldAttrDpd(srcNode, "AU_CALLLSTID", "Disabled", listID, listLetID, checkOnly, ref updNodes, ref chkNodes);	
					} 
					else if (updNodes != null) 
					{
						// Other call types enable the list id, but only when an update document
						// exists. With a null updNodes nothing happens.
						HndlFldAttrDpd(srcNode, "AU_CALLLSTID", "Enabled", listID, listLetID, checkOnly, ref updNodes, ref chkNodes);	
					}
					break;
				default:
					// the node is invalid!
					throw CCustomExceptionHandler.CreateException((uint)CCustomError.XML_UNDEF_FLDCNTRL,
						GetType().ToString(), "ChkFldAttrDpd_AnalogUCL", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
			}
		}
		
		/// <summary>
		/// ChkFldValAttrDpd_RadioMenu - This method handles the Value & Attribute of the dependant fields for the command field MENU_STATUSONOFF, MENU_EDITLIST , MENU_MSG, MENU_IN , MENU_OUT
		/// </summary>
		/// <param name="fieldNode"></param>
		/// <param name="valCheck"></param>
		/// <param name="attrCheck"></param>
		/// <param name="checkType"></param>
		/// <param name="updNodes"></param>
		/// <param name="chkNodes"></param>
		private void ChkFldValAttrDpd_RadioMenu(ref XmlNode fieldNode, bool valCheck, bool attrCheck, ushort checkType, ref XmlDocument updNodes, ref XmlDocument chkNodes)
		{
			// command name
			string	cmdName = fieldNode.Name;
			// value of the command field
			string	cmdValue = fieldNode.InnerText;
			// Radio-menu fields always use listLetID -1. A field carrying ListLetID is rejected
			// before any dependency is applied.
			int listID = Convert.ToInt32(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
			int listLetID = -1;
			// a RadioMenu command does not have a listLetID
			if (fieldNode.Attributes["ListLetID"] != null)
			{
				throw CCustomExceptionHandler.CreateException((uint)CCustomError.XML_RADIOFLD_UNDEFCMD,
					GetType().ToString(), "ChkFldValAttrDpd_RadioMenu", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
			}
			XmlNode srcNode = fieldNode.ParentNode;
			string menuScanOnOff, editLst, statusMenu;
			string InCalls, OutCalls;
			// There is no default branch, so an unlisted command name is ignored here, unlike in
			// the analog handlers.
			switch (cmdName)
			{
				case "MENU_SCANONOFFSUB":
					// MENU_SCAN behaves like an OR of the scan and edit-list flags. "1" enables it
					// at once; "0" defers to the edit-list value.
					if (cmdValue.Equals("1"))
					{
						HndlValAttrDpd(srcNode, "MENU_SCAN", "1", "Enabled", listID, listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
					}
					else if (cmdValue.Equals("0"))
					{
						// The edit-list value is fetched with updNodes passed in. A value other
						// than "0" or "1" leaves MENU_SCAN untouched.
						GetUpdatedFldVal("MENU_EDITLSTSUB", listID, listLetID, ref updNodes, out editLst);
						if (editLst.Equals("0"))
						{
							HndlValAttrDpd(srcNode, "MENU_SCAN", "0", "Disabled", listID, listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
						}
						else if (editLst.Equals("1"))
						{
							HndlValAttrDpd(srcNode, "MENU_SCAN", "1", "Enabled", listID, listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
						}
					}
					break;
				case "MENU_EDITLSTSUB": 
				{
					// if the checkType is external
					// i.e. fields outside the RadioMenu group require validation against the
					// current RadioMenu Select parameter	
					if (checkType == CXmlConstant.EXTERNAL_CHECK)
					{
						// This branch runs only for external checks. Setting edit-list to "1"
						// enables MENU_SCAN with value 1.
						if (cmdValue.Equals("1"))
						{
							HndlValAttrDpd(srcNode, "MENU_SCAN", "1", "Enabled", listID, listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
						}
						else if (cmdValue.Equals("0"))
						{
							GetUpdatedFldVal("MENU_SCANONOFFSUB", listID, listLetID, ref updNodes, out menuScanOnOff);
							// When edit-list is "0" and scan is "1", nothing is written, so
							// MENU_SCAN stays enabled from the scan flag.
							if (menuScanOnOff.Equals("0"))
							{
								HndlValAttrDpd(srcNode, "MENU_SCAN", "0", "Disabled", listID, listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
							}
						}
					}
					break;
				}
				case "MENU_MSGSUB":
				case "MENU_STATUSSUB":
					// Whichever of the message and status flags changed, the other one is fetched,
					// so the two are treated as a pair.
					if (cmdName.Equals("MENU_MSGSUB"))
					{
						GetUpdatedFldVal("MENU_STATUSSUB", listID, listLetID, ref updNodes, out statusMenu);
					}
					else
					{
						GetUpdatedFldVal("MENU_MSGSUB", listID, listLetID, ref updNodes, out statusMenu);
					}
					// MENU_MESSAGE is disabled with value 0 only when both flags are "0". For
					// example, message "0" with status "1" gives "1" and Enabled, and so does any
					// unexpected text.
					if (cmdValue.Equals("0") && statusMenu.Equals("0"))
					{
						HndlValAttrDpd(srcNode, "MENU_MESSAGE", "0", "Disabled", listID, listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
					}
					else
					{
						HndlValAttrDpd(srcNode, "MENU_MESSAGE", "1", "Enabled", listID, listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
					}
					break;
				case "MENU_INSUB":
				{
					// if the checkType is external
					// i.e. fields outside the RadioMenu group require validation against the
					// current RadioMenu Select parameter	
					if (checkType == CXmlConstant.EXTERNAL_CHECK)
					{
						// For external checks, incoming calls "1" enables MENU_CALLLOG with value
						// 1, whatever the outgoing flag holds.
						if (cmdValue.Equals("1"))
						{
							HndlValAttrDpd(srcNode, "MENU_CALLLOG", "1", "Enabled", listID, listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
						}
						else if (cmdValue.Equals("0"))
						{
							// With incoming calls at "0", the call log is disabled only if
							// outgoing calls are also "0". Otherwise it is left as it is.
							GetUpdatedFldVal("MENU_OUTSUB", listID, listLetID, ref updNodes, out OutCalls);
							if (OutCalls.Equals("0"))
							{
								HndlValAttrDpd(srcNode, "MENU_CALLLOG", "0", "Disabled", listID, listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
							}
						}
					}
					break;
				}
				case "MENU_OUTSUB":
				{
					// if the checkType is external
					// i.e. fields outside the RadioMenu group require validation against the
					// current RadioMenu Select parameter	
					if (checkType == CXmlConstant.EXTERNAL_CHECK)
					{
						if (cmdValue.Equals("1"))
						{
							// This is symmetric to MENU_INSUB: outgoing calls "1" enables
							// MENU_CALLLOG.
							HndlValAttrDpd(srcNode, "MENU_CALLLOG", "1", "Enabled", listID, listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
						}
						else if (cmdValue.Equals("0"))
						{
							GetUpdatedFldVal("MENU_INSUB", listID, listLetID, ref updNodes, out InCalls);
							// With outgoing calls at "0", MENU_CALLLOG is turned off only when
							// incoming calls are "0" too, so the log stays on while either flag is
							// set.
							if (InCalls.Equals("0"))
							{
								HndlValAttrDpd(srcNode, "MENU_CALLLOG", "0", "Disabled", listID, listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
							}
						}
					}
					break;
				}
			}
		}
	}
}
