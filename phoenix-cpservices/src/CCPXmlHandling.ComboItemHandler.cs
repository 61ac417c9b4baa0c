#region ........................ Using Directives ...............................

using System;
using System.Xml ;
using System.Collections.Generic;
using System.Globalization;
using System.Diagnostics ;

using xml_handler ;
using custom_exception ;

using constants;


#endregion ..................... End of Using Directives ..........................

namespace phoenix_cpservices
{
    /// <summary>
	/// This class provides all the functionalities required by CP to check/update SKM field values
	/// </summary>
	public partial class CCPXmlHandling
	{
		#region	............................... Public Method .....................................

        /// <summary>
        /// This function checks if conditional combo/list fields need to be populated as per selected value.
        /// Needs to be done for checking/updation of CIT values to ISH ID.
        /// </summary>
        /// <param name="parentNode">Node to be updated/compared</param>
        /// <param name="fieldID">Field ID for which updation is to be done.</param>
        /// <param name="updISHID">Value to be compared for updation/checking</param>
        /// <param name="updISHType">ISH type to be compared for pdation/checking</param>
        /// <param name="listID">List ID for which updation is to be done.</param>
        /// <param name="listLetID">List letter ID or dependent field ID for which updation is to be done.</param>
        /// <param name="checkOnly">True if only needs to be checked, false for updation.</param>
        /// <param name="updNodes">String to store the XmlNode to be updated, in case of modified value.</param>
        /// <param name="chkNodes">String to store check nodes, as some values are checked and updated both, at a time.
        ///                         At that time update and check strings need to be different as same node needs both CIT ID and ISHID at a time.</param>
        public void HndlComboItemValDpd(XmlNode parentNode, String fieldID, String updISHID, String updISHType, int listID, int listLetID, bool checkOnly, ref
			                                            XmlDocument updNodes, ref XmlDocument chkNodes)
		{
			// With no updNodes, the device node is checked or changed in place. Otherwise, changes
			// go only to copies held in updNodes, and the device tree is not written.
			try
			{
				if (updNodes == null)
				{
					try
					{
						XmlNode xnFieldNode = null;
						if (parentNode != null)
						{
							// The search is relative to parentNode. When parentNode is null or has
							// no match, GetPtr2NodeIfExists is tried before giving up on the
							// field.
							String xPath = CXMLProcess.GetXpath(fieldID, listID, listLetID) ;
							xnFieldNode = parentNode.SelectSingleNode(xPath) ;
						}
						if (xnFieldNode == null)
						{
							GetPtr2NodeIfExists(fieldID, listID, listLetID, out xnFieldNode) ;
							if (xnFieldNode == null)
							{
								// A missing node is an error (1048) only for a field that
								// fldRangeObj reports as available. For any other field the method
								// returns with nothing done.
								if (fldRangeObj.ValidateFldAvail(fieldID))
								{
									CCustomException custObj = CCustomExceptionHandler.CreateException(1048, this.GetType().ToString(), 
										"HndlComboItemValDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo)) ;
									throw custObj ;
								}
								return ;
							}
						}

						// Fields marked "NA" are skipped, but CP_RXSIGSYSIT and CP_TXSIGSYSIT are
						// always compared. The node must carry Applicable and TypeID attributes.
						if (!xnFieldNode.Attributes["Applicable"].Value.Equals("NA") || fieldID.Equals("CP_RXSIGSYSIT") || 
                            fieldID.Equals("CP_TXSIGSYSIT"))
						{
							if (!xnFieldNode.InnerText.Equals(updISHID))
							{
								// In check mode the first mismatch raises 1086 and nothing is
								// written; the value is tested before the type. In update mode,
								// AutoCorrect is set so the change is flagged. Only this in-place
								// path sets it.
								if (checkOnly)
								{
									CCustomException custObj = CCustomExceptionHandler.CreateException(1086, this.GetType().ToString(), 
										"HndlComboItemValDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo)) ;
									throw custObj ;
								}
								CCPTags.AutoCorrect = true ;
								xnFieldNode.InnerText = updISHID ;
							}
							if (!xnFieldNode.Attributes["TypeID"].Value.Equals(updISHType))
							{
								if (checkOnly)
								{
									CCustomException custObj = CCustomExceptionHandler.CreateException(1086, this.GetType().ToString(), 
										"HndlComboItemValDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo)) ;
									throw custObj ;
								}
								CCPTags.AutoCorrect = true ;
								xnFieldNode.Attributes["TypeID"].Value = updISHType ;
							}
						}
					}
					catch (CCustomException ccustObj)
					{
						// Error 1060 from the lookups becomes 1048 for an available field. For any
						// other field it is swallowed, so the call ends normally.
						if (CCustomExceptionHandler.GetHRESULTID(ccustObj).Equals(1060)) 
						{
							if (fldRangeObj.ValidateFldAvail(fieldID))
							{
								CCustomException custObj = CCustomExceptionHandler.CreateException(1048, this.GetType().ToString(), 
									"HndlComboItemValDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo)) ;
								throw custObj ;
							}
						}
						else
						{
							throw ccustObj ;
						}
					}
					catch (Exception excObj)
					{
						CCustomExceptionHandler.HandleE(excObj) ;
					}
				}
				else
				{
					XmlNode xnFieldNode = null ;
					GetNodeInUpdNodes(fieldID, listID, listLetID, ref updNodes, out xnFieldNode) ;
					if (xnFieldNode != null)
					{
						// A copy already held in updNodes gets both its value and its type written
						// together when either one differs.
						if ((!xnFieldNode.Attributes["Applicable"].Value.Equals("NA") || fieldID.Equals("CP_RXSIGSYSIT") || fieldID.Equals("CP_TXSIGSYSIT")) &&
							(!xnFieldNode.InnerText.Equals(updISHID) || !xnFieldNode.Attributes["TypeID"].Value.Equals(updISHType)))
						{
							if (checkOnly)
							{
								CCustomException custObj = CCustomExceptionHandler.CreateException(1086, this.GetType().ToString(), 
									"HndlComboItemValDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo)) ;
								throw custObj ;
							}
							xnFieldNode.InnerText = updISHID;
							xnFieldNode.Attributes["TypeID"].Value = updISHType;
                        }
					}
					else
					{
						
						try
						{
							XmlNode xnFieldInNode = null;
							GetPtr2NodeIfExists(fieldID, listID, listLetID, out xnFieldInNode);
							if (xnFieldInNode == null)
							{
								if (fldRangeObj.ValidateFldAvail(fieldID))
								{
									CCustomException custObj = CCustomExceptionHandler.CreateException(1048, this.GetType().ToString(), 
										"HndlComboItemValDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo)) ;
									throw custObj ;
								}
								return;
							}

							bool isApplicable = false ;
								if (!xnFieldInNode.Attributes["Applicable"].Value.Equals("NA") || fieldID.Equals("CP_RXSIGSYSIT") || 
                                    fieldID.Equals("CP_TXSIGSYSIT")) 
								{
									isApplicable = true ;
								}
							if (isApplicable)
							{
								if (!xnFieldInNode.InnerText.Equals(updISHID) || !xnFieldInNode.Attributes["TypeID"].Value.Equals(updISHType))
								{
									if (checkOnly)
									{
										CCustomException custObj = CCustomExceptionHandler.CreateException(1086, this.GetType().ToString(), 
											"HndlComboItemValDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo)) ;
										throw custObj ;
									}
									// This is a deep copy. The device node keeps its values, and
									// the copy carries the new ones under the root of updNodes, so
									// updNodes must have a DocumentElement.
									XmlNode importNode = updNodes.ImportNode(xnFieldInNode, true) ;
									importNode.Attributes["TypeID"].Value = updISHType ;
									importNode.InnerText = updISHID ;
									updNodes.DocumentElement.AppendChild(importNode) ;
								}
								else if (chkNodes != null)
								{
									// A matching node is recorded in chkNodes the first time it is
									// seen. A later call expecting a different value or type for
									// the same node raises 1086, even in update mode.
									XmlNode tmpCheckNode = null ;
									GetNodeInUpdNodes(fieldID, listID, listLetID, ref chkNodes, out tmpCheckNode) ;
									if (tmpCheckNode != null)
									{
										if (!tmpCheckNode.Attributes["TypeID"].Value.Equals(updISHType) || !tmpCheckNode.InnerText.Equals(updISHID))
										{
											CCustomException custObj = CCustomExceptionHandler.CreateException(1086, this.GetType().ToString(), 
												"HndlComboItemValDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo)) ;
											throw custObj ;
										}
									}
									else
									{
										XmlNode importNode = chkNodes.ImportNode(xnFieldInNode, true) ;
										chkNodes.DocumentElement.AppendChild(importNode) ;
									}
								}
							}
						}
						catch (CCustomException ccustObj)
						{
							if (CCustomExceptionHandler.GetHRESULTID(ccustObj).Equals(1060)) 
							{
								if (fldRangeObj.ValidateFldAvail(fieldID))
								{
									CCustomException custObj = CCustomExceptionHandler.CreateException(1048, this.GetType().ToString(), 
										"HndlComboItemValDpd", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo)) ;
									throw custObj ;
								}
							}
							else
							{
								throw ccustObj ;
							}
						}
						catch (Exception excObj)
						{
							CCustomExceptionHandler.HandleE(excObj) ;
						}
					}
				}
			}
			catch (CCustomException ccustObj)
			{
				// Custom errors reach the caller as they are; any other exception goes to HandleE.
				throw ccustObj ;
			}
			catch (Exception excObj)
			{
				CCustomExceptionHandler.HandleE(excObj) ;
			}
		}
        #endregion .............................. End of Public Method ...............................
    }
}
