using System;
using System.Xml;
using System.Collections;
using System.Globalization;
using custom_exception;

namespace phoenix_cpservices
{
	/// <summary>
	/// Handles queries, range validation and updates on the configuration XML data
	/// </summary>
	
	public partial class CCPXmlHandling
	{
		/// <summary>
		/// Fetch the particular node according to the arguments that are passed to it
		/// </summary>
		/// <param name="tagNameStr">The name of the tag to be retrieved.</param>
		/// <param name="listID">The List ID of the tag to be fetched</param>
		/// <param name="listLetID">The List Letter ID of the tag to be fetched</param>
		/// <param name="returnXmlNode">Returns the tag that was asked for</param>
		public void GetPtrToSpecificNode(string tagNameStr, int listID, int listLetID, out XmlNode returnXmlNode)
		{  
			try
			{
				// -1 means "no list" and is rejected, because a node is identified by its list.
				if(listID == -1) 
				{
					CCustomException customException = CCustomExceptionHandler.CreateException(PExceptionCodes.ListIDMandatory, GetType().ToString(), "GetPtrToSpecificNode", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
					throw customException;
				}
	
				returnXmlNode = guiDataCache.RetrieveSingleNode(guiData,tagNameStr, listID, listLetID);
				//if the record is not found validation then throw exception
				if(null == returnXmlNode)
				{
					CCustomException customException = CCustomExceptionHandler.CreateException(PExceptionCodes.RecordNotFound, GetType().ToString(), "GetPtrToSpecificNode", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
					throw customException;
				}
			}

			catch ( CCustomException customException )
			{
				// Custom exceptions pass through unchanged. Any other exception goes to HandleE
				// with a null result.
				throw customException; 
			}

			catch ( Exception ex )
			{
				// The failure may come before the lookup, and an out value must be set on every
				// normal exit.
				returnXmlNode = null; 
				CCustomExceptionHandler.HandleE( ex ); 
			}
		}

		/// <summary>
		///  Get the particular node without throwing the exception if it is not found
		/// </summary>
		/// <param name="tagName">Name of the tag that needs to fetched</param>
		/// <param name="listID">The List ID of the tag to be fetched</param>
		/// <param name="listLetID">The List Letter ID of the tag to be fetched</param>
		/// <param name="xmlNode">Returns the tag that was asked for</param>
		public void GetPtr2NodeIfExists(string tagName, int listID, int listLetID, out XmlNode xmlNode)
		{
			try 
			{
			   // Set first so the out value is assigned even when the lookup fails.
			   xmlNode = null;
               if(listID == -1) 
			   {
				   CCustomException customException = CCustomExceptionHandler.CreateException(PExceptionCodes.ListIDMandatory, GetType().ToString(), "GetPtrToSpecificNode", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
				   throw customException;
			   }
			
			   // Returns null when nothing matches, without raising RecordNotFound.
			   xmlNode = guiDataCache.RetrieveSingleNode(guiData, tagName, listID, listLetID);
			}

			catch ( CCustomException customException )
			{
				throw customException; 
			}

			catch ( Exception ex )
			{
				xmlNode = null; 
				CCustomExceptionHandler.HandleE( ex ); 
			}

		}

		/// <summary>
		/// Use this method to run any XPath query on the tree and get the results.
		/// </summary>
		/// <param name="tagNameStr">itemtype</param>
		/// <param name="listID">listID attribute to be applied in the query</param>
		/// <param name="listLetID">listLetID attribute to be applied in the query</param>
		/// <param name="returnXmlNode">Returns the tag that was asked for</param>
		public void XPathQuery(string tagNameStr, int listID, int listLetID, out XmlNode returnXmlNode)
		{
			XmlElement root = guiData.DocumentElement ;
			
			XmlNamespaceManager manager = new XmlNamespaceManager( guiData.NameTable );
			
			manager.AddNamespace( string.Empty, guiData.NamespaceURI );
			
			string xPathQuery = string.Empty;
            // -1 for listLetID means match on ListID alone.
            if( listLetID == -1 )
			{
				// tagNameStr goes into the query unquoted, so it must be a valid XPath name step.
				xPathQuery = "descendant::"+tagNameStr+"[@ListID=\""+listID.ToString(CultureInfo.InvariantCulture)+"\"]" ;
			}
			else
			{
				// Attribute values compare as strings, so the numbers must be written exactly as
				// ToString with the invariant culture gives them; "05" does not match 5.
				xPathQuery = "descendant::"+tagNameStr+"[@ListID=\""+listID.ToString(CultureInfo.InvariantCulture)+"\"and@ListLetID=\""+
					listLetID.ToString(CultureInfo.InvariantCulture)+"\"]" ;
			}

			returnXmlNode = root.SelectSingleNode(xPathQuery,manager);

			if(returnXmlNode ==null)
			{
				CCustomException customException = CCustomExceptionHandler.CreateException(PExceptionCodes.RecordNotFound, GetType().ToString(), "XPathQuery", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
				throw customException;
			}
		}

		/// <summary>
		/// Use this method to find a specific tag on the tree and get the results. The result is a node list
		/// </summary>
		/// <param name="tagNameStr">itemtype</param>
		/// <param name="listID">listID attribute to be applied in the query</param>
		/// <param name="listLetID">listLetID attribute to be applied in the query</param>
		/// <param name="fldVal">Value of a specific tag</param>
		/// <param name="returnNodes">Returns teh nodeList of the tag asked for</param>
		public void XPathQuery(string tagNameStr, int listID, int listLetID,string fldVal, out XmlNodeList returnNodes)
		{
			returnNodes = null;
			
			XmlElement root = guiData.DocumentElement ;
			XmlNamespaceManager manager = new XmlNamespaceManager( guiData.NameTable );
			manager.AddNamespace( string.Empty, guiData.NamespaceURI );
			
			string xPathQuery = string.Empty;
			
			// With both IDs -1 only the text is matched. A listLetID with listID -1 still filters
			// on ListID="-1".
			if( listLetID == -1 )
			{
				if(listID != -1)
				{
					// .= compares the node's whole text, including text of descendants, with the
					// literal.
					xPathQuery = "descendant::"+tagNameStr+"[@ListID=\""+listID.ToString(CultureInfo.InvariantCulture)+"\" and .="+ToXPathLiteral(fldVal)+"]" ;
				}
				else
				{
					xPathQuery = "descendant::"+tagNameStr+"[.="+ToXPathLiteral(fldVal)+"]" ;
				}
			}
			else
			{
				xPathQuery = "descendant::"+tagNameStr+"[@ListID=\""+listID.ToString(CultureInfo.InvariantCulture)+"\"and@ListLetID=\""+
					listLetID.ToString(CultureInfo.InvariantCulture)+"\" and .="+ToXPathLiteral(fldVal)+"]" ;
			}
						
			// SelectNodes gives an empty list, not null, when nothing matches.
			returnNodes  = root.SelectNodes(xPathQuery,manager);

		}
	  
		/// <summary>
		/// Use this method to find a node on the tree without throwing exception if the node is not found.
		/// </summary>
		/// <param name="tagNameStr">itemtype</param>
		/// <param name="listID">listID attribute to be applied in the query</param>
		/// <param name="listLetID">listLetID attribute to be applied in the query</param>
		/// <param name="returnXmlNode">Returns the tag that was asked for</param>
		public void XPathQueryIfExists(string tagNameStr, int listID, int listLetID, out XmlNode returnXmlNode)
		{
			XmlElement root = guiData.DocumentElement ;
			XmlNamespaceManager manager = new XmlNamespaceManager( guiData.NameTable );
			manager.AddNamespace( string.Empty, guiData.NamespaceURI );
			
			string xPathQuery = string.Empty;
			
			if( listLetID == -1 )
			{
				xPathQuery = "descendant::"+tagNameStr+"[@ListID=\""+listID.ToString(CultureInfo.InvariantCulture)+"\"]" ;
			}
			else
			{
				xPathQuery = "descendant::"+tagNameStr+"[@ListID=\""+listID.ToString(CultureInfo.InvariantCulture)+"\"and@ListLetID=\""+
					listLetID.ToString(CultureInfo.InvariantCulture)+"\"]" ;
			}
						
			// Null when not found; no exception is raised.
			returnXmlNode = root.SelectSingleNode(xPathQuery,manager);
			}

		/// <summary>
		/// To get the value of a specific node
		/// </summary>
		/// <param name="tagNameStr">itemtype</param>
		/// <param name="listID">listID attribute to be applied in the query</param>
		/// <param name="listLetID">listLetID attribute to be applied in the query</param>
		/// <param name="fieldValue">Returns the field value of the tag asked for</param>
		/// <param name="errorNotFound">true if you want exceptions to be thrown if the node is not found</param>
		/// <returns>returns true if the node is found</returns>
		public bool GetFieldValueDirect(string tagNameStr, int listID, int listLetID, out string fieldValue, bool errorNotFound)
		{
			bool retVal = false ;
			fieldValue	= string.Empty;

			try
			{
				if(listID == -1) 
				{
					CCustomException customException = CCustomExceptionHandler.CreateException(PExceptionCodes.ListIDMandatory, GetType().ToString(), "GetFieldValueDirect", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
					throw customException;
				}
	
				XmlNode xmlNode		= null;
				XmlElement root		= guiData.DocumentElement ;
				XmlNamespaceManager manager = new XmlNamespaceManager( guiData.NameTable );

				manager.AddNamespace( string.Empty, guiData.NamespaceURI );
			
				string xPathQuery	= string.Empty;
			
				if( listLetID == -1 )
				{
					xPathQuery = "descendant::"+tagNameStr+"[@ListID=\""+listID.ToString(CultureInfo.InvariantCulture)+"\"]" ;
				}
				else
				{
					xPathQuery = "descendant::"+tagNameStr+"[@ListID=\""+listID.ToString(CultureInfo.InvariantCulture)+"\"and@ListLetID=\""+
						listLetID.ToString(CultureInfo.InvariantCulture)+"\"]" ;
				}
				
				xmlNode = root.SelectSingleNode(xPathQuery,manager);
			
				// With errorNotFound false, a missing node returns false and leaves fieldValue
				// empty.
				if(xmlNode == null)
				{
					if(errorNotFound)
					{
						CCustomException customException = CCustomExceptionHandler.CreateException( PExceptionCodes.RecordNotFound, GetType().ToString(), "GetFieldValueDirect",Environment.StackTrace.ToString( NumberFormatInfo.InvariantInfo ) );
						throw customException;
					}
				}
				else
				{	
					// InnerText joins the text of all descendants.
					fieldValue	= xmlNode.InnerText ;
					retVal		= true;
				}
			}

			catch ( CCustomException customException )
			{
				throw customException; 
			}

			catch ( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex ); 
			}

			return retVal;
		}

		/// <summary>
		/// Fetch the particular node from the given document
		/// </summary>
		/// <param name="xmlObj">Document to be searched</param>
		/// <param name="tagNameStr">The name of the tag to be retrieved.</param>
		/// <param name="listID">The List ID of the tag to be fetched</param>
		/// <param name="listLetID">The List Letter ID of the tag to be fetched</param>
		/// <param name="errIfNotFound">true if an exception is to be thrown if the node is not found</param>
		/// <param name="returnXmlNode">Returns the tag that was asked for</param>
		public void GetPtrToSpecificNode(ref XmlDocument xmlObj,string tagNameStr, int listID, int listLetID,bool errIfNotFound,out XmlNode returnXmlNode)
		{  
			try
			{
				// Unlike the other overload, there is no -1 check on listID, and lookup goes
				// through updDataCache on the given document.
				returnXmlNode = updDataCache.RetrieveSingleNode(xmlObj,tagNameStr, listID, listLetID);

				// A missing node with errIfNotFound false returns null without raising.
				if((returnXmlNode == null) && (true == errIfNotFound) )
				{
					CCustomException customException = CCustomExceptionHandler.CreateException(PExceptionCodes.RecordNotFound, GetType().ToString(), "GetPtrToSpecificNode", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
					throw customException;
				}
			}

			catch ( CCustomException customException )
			{
				throw customException; 
			}

			catch ( Exception ex )
			{
				returnXmlNode = null; 
				CCustomExceptionHandler.HandleE( ex ); 
			}
		}
	
		/// <summary>
		/// To validate the range of all fields
		/// </summary>
		/// <param name="fieldID">ID of the field to be validated</param>
		/// <param name="fieldValue">Value to be validated</param>
		/// <param name="listID">List ID in case of dynamic range validation</param>
		/// <param name="listLetID">List Letter ID in case of dynamic range validation</param>
		/// <param name="updNodes">Document containing the node details</param>
		/// <param name="delItemsArray">Deleted nodes array</param>
		/// <returns>true if the value is within range</returns>
		public bool ValidateRange(string fieldID, string fieldValue, int listID, int listLetID, ref XmlDocument updNodes, ArrayList delItemsArray)
		{
			string	typeStr;
			XmlDocument range		= null;
			bool	returnValue		= false;
			bool	specialFldValue = false;
			bool	retValue		= false;
			bool	minValue;

			// typeStr selects the path: "true" or "special" means a fixed range, "false" a dynamic
			// one per list. Any other value throws UnKnownValidationType.
			fldRangeObj.GetFixedRange(fieldID,out typeStr,out minValue,out range);
			
			if(typeStr.Equals("true")||typeStr.Equals("special"))
			{
				// When ValidateSpecialFlds marks the value as special, its result is final and the
				// range is not consulted. fieldValue is passed by ref and may be changed before
				// the fixed-range check.
				retValue = CFldRange.ValidateSpecialFlds(fieldID, ref fieldValue, out specialFldValue);
				if(specialFldValue)
					return retValue ;

				returnValue = fldRangeObj.ValidateFixedRange(fieldValue,range);

			}
			else if(typeStr.Equals("false"))
			{
				GetDynamicRange(fieldID, listID, listLetID, false, ref range, ref updNodes, delItemsArray) ;
				
				// GetDynamicRange must leave range with a root that has a RANGE child carrying a
				// type attribute of "value" or "choice". Any other type throws UnKnownDynamicType.
				XmlNode rangeNode = range.DocumentElement.SelectSingleNode("RANGE");
				
				if(rangeNode.Attributes["type"].Value.Equals("value"))
				{
					returnValue = fldRangeObj.ValidateValueRange(rangeNode, fieldID, fieldValue);
				} 
				else if(rangeNode.Attributes["type"].Value.Equals("choice"))
				{
					string attNameStr = fieldValue ;
					
					bool allDigit = true ;
					
					retValue = CFldRange.ValidateSpecialFlds(fieldID, ref fieldValue, out specialFldValue);
					if(specialFldValue)
						return retValue ;

					// All-digit values are looked up as ID + value because an XML element name
					// cannot start with a digit. An empty value passes this loop unchanged, so it
					// is looked up as ID alone.
					for(int i=0;i < fieldValue.Length; i++)
					{
						if( !Char.IsDigit(fieldValue, i))
						{
							allDigit = false ;
							break;
						}
					}
					if(allDigit)
						attNameStr =  ID + fieldValue;

					// The indexer finds a child element by name, so a choice is valid only if
					// RANGE has a child with exactly that name.
					if( rangeNode[attNameStr] != null )
					{
						returnValue = true ;
					}
				} 
				else
				{
					CCustomException customException = CCustomExceptionHandler.CreateException(PExceptionCodes.UnKnownDynamicType, GetType().ToString(), "ValidateRange", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
					throw customException;
				}
			}
			else
			{
				CCustomException customException = CCustomExceptionHandler.CreateException(PExceptionCodes.UnKnownValidationType, GetType().ToString(), "ValidateRange", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
				throw customException;
			}

			return returnValue;
		}

		/// <summary>
		/// Use this method when you want to set values for multiple nodes in one shot. This method performs the validation of all the nodes passed to it before updation. The nodes obtained by performing an Xpath 
		///  query can be passed on to this method i.e all modified nodes obtained by an xpath query can be provided at one go.
		/// </summary>
		/// <param name="flds">Nodelist containing all the nodes which need to be modified.</param>
		/// <param name="outOfRangeFlds">Array List containing the nodes which are out of range</param>
		public void ValidateRange(XmlNodeList flds, out ArrayList outOfRangeFlds)
		{
			if(flds==null ||flds.Count==0)
			{
				CCustomException customException = CCustomExceptionHandler.CreateException(PExceptionCodes.TagNotFound, GetType().ToString(), "ValidateRange", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
				throw customException;
			}
			
			// The first node's name selects the range for the whole list, so every node passed
			// must share the same tag.
			string fieldName =  flds[0].Name ;

			outOfRangeFlds	= new ArrayList();

			// Fixed-range validation gets a copy, so it never changes the autoCorrect field. The
			// dynamic path below passes the field itself by ref.
			bool tempAutoCorrect = autoCorrect ;

			string typeStr;
			
			XmlDocument range;
			bool	minValue;
			fldRangeObj.GetFixedRange(fieldName,out typeStr,out minValue,out range);
			
			if(typeStr.Equals("true") || typeStr.Equals("special"))
			{
				fldRangeObj.ValidateFixedRange(flds,range,ref tempAutoCorrect, ref outOfRangeFlds);
				return ;
			}

			if(typeStr.Equals("false"))
			{
				// Without minValue, one dynamic range serves all nodes. It is taken from the first
				// node's ListID and ListLetID.
				if(!minValue)
				{
					// The ListID attribute is required and must parse as an integer. ListLetID is
					// optional and -1 when absent.
					int listID    = Convert.ToInt32(flds[0].Attributes["ListID"].Value,CultureInfo.InvariantCulture);

					int listLetID = -1;
					if(flds[0].Attributes["ListLetID"] != null)
					{
						listLetID = Convert.ToInt32(flds[0].Attributes["ListLetID"].Value,CultureInfo.InvariantCulture);
					}
					XmlDocument updNodes = null;
					ArrayList delItemsArray = null;
					GetDynamicRange(fieldName, listID, listLetID, true, ref range, ref updNodes, delItemsArray);

					ValidateDynmcRange(flds, ref range, ref autoCorrect, ref outOfRangeFlds);
					return;
				}

				for(int i=0; i < flds.Count; i++)
				{
					XmlDocument tempRange;

					// Each node gets a fresh clone of the fixed range, so filling it with this
					// node's dynamic range does not leak into the next node.
					tempRange	= new XmlDocument();
					XmlNode tempNode	= tempRange.ImportNode( (XmlNode)range.DocumentElement,true) ;
					tempRange.AppendChild( tempNode ) ;

					XmlNode tempFld = flds[i];
					
					int listID = Convert.ToInt32(tempFld.Attributes["ListID"].Value,CultureInfo.InvariantCulture);
					
					int listLetID = -1;
					if( tempFld.Attributes["ListLetID"]!=null )
					{
						listLetID = Convert.ToInt32(tempFld.Attributes["ListLetID"].Value,CultureInfo.InvariantCulture);
					}

					XmlDocument updNodes = null;
					ArrayList delItemsArray = null;
					GetDynamicRange(tempFld.Name, listID, listLetID, true, ref tempRange, ref updNodes, delItemsArray);

					string fldVal = flds[i].InnerText;
					bool specialFldValue;

					bool retValue = CFldRange.ValidateSpecialFlds(flds[i].Name, ref fldVal, out specialFldValue);
					// System ID fields must match an ALIAS in their range. A mismatch throws
					// instead of being listed, and a match skips the checks below, including the
					// result of ValidateSpecialFlds.
					if(flds[i].Name.EndsWith( "TRKS_HMSYSID", StringComparison.OrdinalIgnoreCase ))
					{
						if(ValidateSystemID(fldVal,ref tempRange))
							continue;
						else
						{
							CCustomException customException = CCustomExceptionHandler.CreateException(PExceptionCodes.InvalidSystemIDRange, GetType().ToString(), "ValidateSystemID", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
							throw customException;
						}
					}

					if(specialFldValue)
					{
						if(!retValue)
						{
							outOfRangeFlds.Add(flds[i]);
						}
					}
					else if(!ValidateDynmcRange(fldVal, ref tempRange ))
					{
						outOfRangeFlds.Add(flds[i]);
					}

					// Without autoCorrect validation stops at the first out-of-range node, so the
					// list then holds one entry.
					if(!autoCorrect && (outOfRangeFlds.Count >0))
						break;
				}
				return;
			}

			CCustomException customException1 = CCustomExceptionHandler.CreateException(PExceptionCodes.UnKnownValidationType, GetType().ToString(), "ValidateRange", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
			throw customException1;
		}

		/// <summary>
		/// Checks whether the system ID is one of the aliases of the dynamic range
		/// </summary>
		/// <param name="fieldValue">System ID to be checked</param>
		/// <param name="dynRange">Range to be used in the validation</param>
		/// <returns>true if the system ID is found in the range</returns>
		private static bool ValidateSystemID(string fieldValue, ref XmlDocument dynRange)
		{
			// The value is quoted through ToXPathLiteral so IDs containing quotes still form a
			// valid query.
			string query  =  "//ALIAS[@CP="+ ToXPathLiteral(fieldValue) +"]" ;
			
			XmlElement atribToFind = dynRange.SelectSingleNode(query) as XmlElement ;

			if(atribToFind != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Builds an XPath string literal for the given value
		/// </summary>
		/// <param name="value">Value to be quoted</param>
		/// <returns>The quoted value</returns>
		internal static string ToXPathLiteral(string value)
		{
			// A null value yields the empty literal "", so the query matches nodes with empty text
			// instead of failing.
			if(value == null)
				value = string.Empty;

			// Without a double quote the value can be wrapped in double quotes. Failing that, the
			// check below uses single quotes when the value has none.
			if(value.IndexOf('"') < 0)
				return "\"" + value + "\"";

			if(value.IndexOf('\'') < 0)
				return "'" + value + "'";

			// XPath 1.0 has no escape for quotes, so a value holding both kinds is split at each
			// double quote and joined with concat. For example a"b'c becomes concat("a", '"',
			// "b'c").
			return "concat(\"" + value.Replace("\"", "\", '\"', \"") + "\")";
		}

		/// <summary>
		/// To validate the range of all dynamic fields
		/// </summary>
		/// <param name="fieldValue">Fields to be validated</param>
		/// <param name="range">Range to be used in the validation</param>
		/// <returns>true if the value is valid ie within range</returns>
		private bool ValidateDynmcRange(string fieldValue, ref XmlDocument range)
		{
			bool returnVal10 = false;
			
			XmlNode rangeNode = range.DocumentElement.SelectSingleNode("RANGE");

			if(rangeNode.Attributes["type"].Value.Equals("value"))
			{
				// No field ID is passed, so the value is checked without field-specific handling.
				returnVal10 = fldRangeObj.ValidateValueRange(rangeNode, string.Empty, fieldValue);
			} 
			else if(rangeNode.Attributes["type"].Value.Equals("choice"))
			{
				string attNameStr = fieldValue ;

				bool allDigit = true ;
				
				for(int i=0;i < fieldValue.Length;i++)
				{
					if( !Char.IsDigit(fieldValue, i))
					{
						allDigit = false ;
						break;
					}
				}
				if(allDigit)
					attNameStr =  ID + fieldValue;

				if( rangeNode[attNameStr] != null)
				{
					returnVal10 = true;
				}
			} 
			else
			{
				CCustomException customException = CCustomExceptionHandler.CreateException(PExceptionCodes.UnKnownDynamicType, GetType().ToString(), "ValidateRange", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
				throw customException;
			}

			return returnVal10;
		}

		/// <summary>
		/// To validate the range of all dynamic fields
		/// </summary>
		/// <param name="flds">Fields to be validated</param>
		/// <param name="range">Range to be used in the validation</param>
		/// <param name="autoCorrect">Set to true if it suppose to auto corret the value if the range validation fails</param>
		/// <param name="outOfRangeFlds">Array List containing the nodes which are out of range</param>
		private void ValidateDynmcRange(XmlNodeList flds, ref XmlDocument range, ref bool autoCorrect, ref ArrayList outOfRangeFlds)
		{
			XmlNode rangeNode = range.DocumentElement.SelectSingleNode("RANGE") ;

			if(rangeNode.Attributes["type"].Value.Equals("value"))
			{
				fldRangeObj.ValidateValueRange(rangeNode, flds, ref autoCorrect, ref outOfRangeFlds);
			} 
			else if(rangeNode.Attributes["type"].Value.Equals("choice"))
			{
				for(int j = 0;j < flds.Count; j++)
				{
					string attNameStr = flds[j].InnerText ;
					
					bool specialFldValue;
					// Special values are judged before the digit prefix, so they never reach the
					// choice lookup.
					bool returnVal6 = CFldRange.ValidateSpecialFlds(flds[j].Name, ref attNameStr, out specialFldValue);

					if(specialFldValue)
					{
						if(!returnVal6)
							outOfRangeFlds.Add(flds[j]);
						// Without autoCorrect the loop stops at the first failure, special or not.
						if(!autoCorrect && (outOfRangeFlds.Count >0))
							break;
						continue ;
					}

					bool allDigit = true ;
					
					for(int i=0;i < attNameStr.Length; i++)
					{
						if( !Char.IsDigit(attNameStr, i))
						{
							allDigit = false ;
							break;
						}
					}
					if(allDigit)
						attNameStr =  ID + attNameStr;
					
					if( rangeNode[attNameStr] == null )
					{
						outOfRangeFlds.Add(flds[j]);
					}

					if(!autoCorrect && (outOfRangeFlds.Count >0))
						break;
				}
				return;
			} 
			
			CCustomException customException = CCustomExceptionHandler.CreateException(PExceptionCodes.UnKnownDynamicType, GetType().ToString(), "ValidateRange", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
			throw customException;
			
		}

		/// <summary>
		/// Use this method to check whether all rules will be satisfied if the items are added or 
		/// deleted. Pass true if items need to be added and false if items need to be deleted.
		/// </summary>
		/// <param name="typeIDStr">Item type whose item availability is needed to be checked.</param>
		/// <param name="listID">List ID is to be passed if the item needs to be validated in the child list
		/// In already available cases pass -1</param>
		/// <param name="add">pass true if items need to be added, else false</param>
		/// <param name="usNumOfItems">Number to fo Items that are suppose to be added or removed</param>
		/// <returns>Returns true if item still available if added or after it is removed</returns>
		public bool CheckItemNum( string typeIDStr, int listID, bool add, ushort usNumOfItems )
		{

			// Same rules as CheckItemNum4SpecificDoc, with no document passed.
			return this.CheckItemNum4SpecificDoc(null, typeIDStr,listID, add, usNumOfItems);

			
		}

		/// <summary>
		/// Checks the item count rules for the given document if items are added or deleted
		/// </summary>
		/// <param name="tempDoc">Document whose items are to be counted</param>
		/// <param name="typeIDStr">Item type whose item availability is needed to be checked.</param>
		/// <param name="listID">List ID of the list the items belong to</param>
		/// <param name="add">pass true if items need to be added, else false</param>
		/// <param name="usNumOfItems">Number of Items that are suppose to be added or removed</param>
		/// <returns>Returns true if the item count is within range after the change</returns>
		public bool CheckItemNum4SpecificDoc(XmlDocument tempDoc,  string typeIDStr, int listID, bool add, ushort usNumOfItems )
		{
			
			string			avail;
			CCustomException		customException;
			bool			returnValue				= false;

			// A type with no range rule cannot be checked and throws RangeNotFound.
			if(!fldRangeObj.ValidateAvail(typeIDStr,out avail))
			{
				customException = CCustomExceptionHandler.CreateException(PExceptionCodes.RangeNotFound, GetType().ToString(), "CheckItemNum",Environment.StackTrace.ToString( NumberFormatInfo.InvariantInfo )  );
				throw customException;
			}
				
			int countOfPersNodes = 0;
			// The two personality types share one limit, so the nodes of both are counted together
			// whichever of them is asked for.
			if( typeIDStr != "CNV_PER_CMP_TYPE" && typeIDStr !="TRK_PER_CMP_TYPE")
			{
				countOfPersNodes = GetMatchingNodesCount(tempDoc , typeIDStr, listID, -1);
			}
			else
			{
				// here we need to check the count of items rather than the nodes
				// hence the count is calculated for nodes with TypeID = CNV_PER_CMP_TYPE  
				// and TRK_PER_CMP_TYPE and added togther to get the count
				countOfPersNodes  = GetMatchingNodesCount( tempDoc,"CNV_PER_CMP_TYPE", listID, -1);
				countOfPersNodes += GetMatchingNodesCount( tempDoc, "TRK_PER_CMP_TYPE", listID, -1);
			}

			int count;
			
			// usNumOfItems widens to int, so the sum cannot wrap. A removal can give a negative
			// count, for example 2 nodes minus 3 is -1, and this is left to the range check.
			if(add)
				count = countOfPersNodes + usNumOfItems ;
			else
				count = countOfPersNodes - usNumOfItems;

			// These two types are limited by the Min and Max of the list's dynamic range, both
			// bounds inclusive.
			if(typeIDStr.Equals("TRK_SYS_CC_DLL_TYPE"))
			{
			
				XmlDocument updNodes		= null;
				XmlDocument rangeDoc		= null;
				ArrayList delItemsArray = null ;
				
				GetDynamicRange(typeIDStr, listID, -1, false, ref rangeDoc, ref updNodes, delItemsArray);
				XmlNode minNode = rangeDoc.DocumentElement.SelectSingleNode("RANGE/Min") ;
				XmlNode maxNode = rangeDoc.DocumentElement.SelectSingleNode("RANGE/Max") ;
			
				if(count >= Convert.ToInt32(minNode.InnerText,CultureInfo.InvariantCulture) && count <= Convert.ToInt32(maxNode.InnerText,CultureInfo.InvariantCulture))
				{
						returnValue = true;
				}
				
				return returnValue ;
			}
			else if(typeIDStr.Equals("SCAN_PER_DLL_TYPE"))
			{
				XmlDocument updNodes		= null;
				XmlDocument rangeDoc		= null;
				ArrayList delItemsArray = null ;
				
				GetDynamicRange(typeIDStr, listID, -1, false, ref rangeDoc, ref updNodes, delItemsArray);
				XmlNode minNode = rangeDoc.DocumentElement.SelectSingleNode("RANGE/Min") ;
				XmlNode maxNode = rangeDoc.DocumentElement.SelectSingleNode("RANGE/Max") ;

				if(count >= Convert.ToInt32(minNode.InnerText,CultureInfo.InvariantCulture) && count <= Convert.ToInt32(maxNode.InnerText,CultureInfo.InvariantCulture))
				{
						returnValue = true;
				}
				
				return returnValue ;
			}
			
			//This if added to allow deletion of items based on minimum rules
			//as for the case of Trunked and conv personalities
			if(!add)
			{
				// Deleting these types is checked only against the minimum of the fixed range. All
				// other cases check the full range.
				if(typeIDStr == "CNV_PER_CMP_TYPE" ||
                    typeIDStr == "TRK_PER_CMP_TYPE" ||
                    typeIDStr == "TRK_PER_AG_TG_FS_DLT_TYPE" ||
                    typeIDStr == "TRK_PER_PREF_SITE_DLT_TYPE")
				{
					returnValue = fldRangeObj.ValidateMinimumFixedRange(typeIDStr,count.ToString(CultureInfo.InvariantCulture));
				}
				else
				{
					returnValue = fldRangeObj.ValidateFixedRange(typeIDStr,count.ToString(CultureInfo.InvariantCulture));
				}
			}
			else
			{
				returnValue = fldRangeObj.ValidateFixedRange(typeIDStr,count.ToString(CultureInfo.InvariantCulture));
			}

			return returnValue ;
		}

		/// <summary>
		/// Set the value for a specific node
		/// </summary>
		/// <param name="fieldID">ITEM TYPE</param>
		/// <param name="listID">List ID</param>
		/// <param name="listLetID">List Letter ID</param>
		/// <param name="fieldValue">Value to be set</param>
		public void SetFieldValue(string fieldID, int listID, int listLetID, string fieldValue)
		{
			XmlNode tempNode ;
			GetPtrToSpecificNode(fieldID, listID, listLetID,out tempNode);

			// Reached only if the lookup swallowed an exception and returned null.
			if(tempNode == null)
			{
				CCustomException customException = CCustomExceptionHandler.CreateException(PExceptionCodes.FieldNotFound,GetType().ToString(), "SetFieldValue", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
				throw customException;
			}

			// Setting InnerText replaces all child nodes with a single text node.
			tempNode.InnerText = fieldValue ;
		}

		/// <summary>
		/// To get the value of a specific node
		/// </summary>
		/// <param name="fieldID">ITEM TYPE</param>
		/// <param name="listID">List ID</param>
		/// <param name="listLetID">List Letter ID</param>
		/// <param name="fieldValue">Value to be returned</param>
		public void GetFieldValue(string fieldID, int listID, int listLetID, ref string fieldValue)
		{
			XmlNode tempNode ;
			GetPtrToSpecificNode(fieldID, listID, listLetID,out tempNode);

			if(tempNode == null)
			{
				CCustomException customException = CCustomExceptionHandler.CreateException(PExceptionCodes.FieldNotFound,GetType().ToString(), "GetFieldValue", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
				throw customException;
			}

			fieldValue = tempNode.InnerText ;
		}

		/// <summary>
		/// To move a table down or up
		/// </summary>
		/// <param name="itemTypeStr">Item Type</param>
		/// <param name="srcListID">Source table list ID</param>
		/// <param name="srcListLetID">Source table list letter ID</param>
		/// <param name="destListID">Destination table list ID</param>
		/// <param name="destListLetID">Destination table list letter ID</param>
		public void MoveItem(string itemTypeStr, int srcListID, int srcListLetID, int destListID, int destListLetID)
		{
			try
			{
				// Items can only be reordered within one list. Moving across lists is rejected.
				if(srcListID!=destListID)
				{
					CCustomException customException = CCustomExceptionHandler.CreateException(PExceptionCodes.OP_NOTSUPPORTED, GetType().ToString(), "MoveItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
					throw customException;
				}
				// Same source and destination position is a no-op, and no update is recorded.
				if(srcListLetID == destListLetID)
				{
					return ;
				}

				// Only DLL item types are accepted, because the suffix is replaced to find the
				// table.
				if(!itemTypeStr.EndsWith(DLL_TYPE, StringComparison.OrdinalIgnoreCase))
				{
					CCustomException customException = CCustomExceptionHandler.CreateException(PExceptionCodes.ItemTypeDLLExpectedDLT,GetType().ToString(), "MoveItem", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
					throw customException;
				}

				XmlNode returnXmlNode ;
				// Derives the list table type from the item type by swapping the DLL_TYPE suffix
				// for DLT_TYPE. For example "X" + DLL_TYPE becomes "X" + DLT_TYPE.
				string itemTypeDltStr = itemTypeStr.Substring(0, itemTypeStr.Length - DLL_TYPE.Length) + DLT_TYPE; 

				GetPtrToSpecificNode(itemTypeDltStr, srcListID, -1, out returnXmlNode);

				XmlDocument doc = new XmlDocument();

				doc.LoadXml("<UPDATES></UPDATES>") ;

				// Works on an imported copy so the live tree is not edited directly. The change
				// reaches it only through DataUpdate, which keeps it in redo/undo.
				XmlNode updNode = doc.ImportNode(returnXmlNode,true);

				XmlNodeList items = updNode.SelectNodes( "//ZP_PERSIT" ) ;

				XmlNodeList itemTypes = updNode.SelectNodes("//ZP_PERSITTYPE") ;

				XmlNodeList itemIDs = updNode.SelectNodes("//ZP_PERSITID") ;

				int	itemNo1  = -1;
				int	itemNo2  = -1;

				for(int i=0;i<items.Count;i++)
				{
					if( items[i].Attributes["ListLetID"].Value.Equals(srcListLetID.ToString(CultureInfo.InvariantCulture)))
					{
						itemNo1 = i;
					}
					else if(items[i].Attributes["ListLetID"].Value.Equals(destListLetID.ToString(CultureInfo.InvariantCulture)))
					{
						itemNo2 = i;
					}
					if(itemNo1!=-1 && itemNo2!=-1)
					{
						break;
					}
				}

				XmlNode itemToBeinserted = items[itemNo1];
			
				// Moving towards a higher position shifts each entry between source and
				// destination one step back, then writes the moved entry at the destination. For
				// example, moving position 1 to 3 copies 2 into 1 and 3 into 2, then the old 1
				// into 3.
				if(itemNo1 < itemNo2)
				{
					string tmpItem				= itemToBeinserted.InnerText ;
					string tmpType				= itemToBeinserted.Attributes["TypeID"].Value;
					int tmpInd					= 0;
				
					for(tmpInd = itemNo1 ; tmpInd < itemNo2 ; tmpInd++)
					{

						items[tmpInd].InnerText								= items[tmpInd+1].InnerText;
						items[tmpInd].Attributes["TypeID"].Value			= items[tmpInd+1].Attributes["TypeID"].Value;
						itemTypes[tmpInd].InnerText							= itemTypes[tmpInd+1].InnerText;
						itemIDs[tmpInd].InnerText							= itemIDs[tmpInd+1].InnerText;
						// Appending each touched entry under UPDATES moves it out of the copy, so
						// the update document holds only the entries that changed.
						doc.DocumentElement.AppendChild(items[tmpInd]);
						doc.DocumentElement.AppendChild(itemTypes[tmpInd]);
						doc.DocumentElement.AppendChild(itemIDs[tmpInd]);

					}

					items[tmpInd].InnerText			= tmpItem ;
					items[tmpInd].Attributes["TypeID"].Value		= tmpType ;
					itemTypes[tmpInd].InnerText		= tmpType;
					itemIDs[tmpInd].InnerText		= tmpItem;
					doc.DocumentElement.AppendChild(items[tmpInd]);
					doc.DocumentElement.AppendChild(itemTypes[tmpInd]);
					doc.DocumentElement.AppendChild(itemIDs[tmpInd]);
				}
				else
				{
					string tmpItem				= itemToBeinserted.InnerText ;
					string tmpType				= itemToBeinserted.Attributes["TypeID"].Value;
					int tmpInd					= 0;
					
					// Mirror of the loop above for a move towards a lower position: entries shift
					// one step forward, from the source down to the destination.
					for(tmpInd = itemNo1 ; tmpInd > itemNo2 ; tmpInd--)
					{

						items[tmpInd].InnerText								= items[tmpInd-1].InnerText;
						items[tmpInd].Attributes["TypeID"].Value			= items[tmpInd-1].Attributes["TypeID"].Value;
						itemTypes[tmpInd].InnerText							= itemTypes[tmpInd-1].InnerText;
						itemIDs[tmpInd].InnerText							= itemIDs[tmpInd-1].InnerText;
						doc.DocumentElement.AppendChild(items[tmpInd]);
						doc.DocumentElement.AppendChild(itemTypes[tmpInd]);
						doc.DocumentElement.AppendChild(itemIDs[tmpInd]);

					}

					items[tmpInd].InnerText			= tmpItem ;
					items[tmpInd].Attributes["TypeID"].Value		= tmpType ;
					itemTypes[tmpInd].InnerText		= tmpType;
					itemIDs[tmpInd].InnerText		= tmpItem;
					doc.DocumentElement.AppendChild(items[tmpInd]);
					doc.DocumentElement.AppendChild(itemTypes[tmpInd]);
					doc.DocumentElement.AppendChild(itemIDs[tmpInd]);
				}
				redoUndoHandlingObj.DataUpdate(ref doc);
			}

			catch ( CCustomException customException )
			{
				throw customException; 
			}

			catch ( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex ); 
			}
		}

		/// <summary>
		/// Finds the list of deleted items of the given type
		/// </summary>
		/// <param name="delItemsArray">Deleted items array</param>
		/// <param name="delTypeStr">Type ID of the deleted items</param>
		/// <returns>The matching sorted list, or null if none is found</returns>
		private static SortedList GetDelSortedList(ArrayList delItemsArray, string delTypeStr)
		{
			SortedList delItemsHashTbl = null ;
			if(delItemsArray!=null)	
			{
				for(int cnt = 0; cnt < delItemsArray.Count ;cnt++)
				{
					SortedList tempList =  (SortedList)(delItemsArray[cnt]) ;
					// A list is identified by the type of its first entry, and the first match
					// wins. Empty lists are skipped, and null comes back when none matches.
					if(tempList!=null && tempList.Count>0 && ((DeleteItemDataNewID)tempList.GetByIndex(0)).sTypeID.Equals(delTypeStr))
					{
						delItemsHashTbl = tempList ;
						break;
					}
				}
			}
			return delItemsHashTbl ;
		}
	}
}
