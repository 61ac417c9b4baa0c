using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using custom_exception;
using xml_handler;
namespace phoenix_cpservices
{
	public partial class CCPXmlHandling 
	{
		#region Handling Feature Dependency
		/// <summary>
		/// This method handles the Feature Dependency while pasting the Personality.
		/// </summary>
		/// <param name="fieldNode">Field Node</param>
		/// <param name="pastedDoc">Pasted Codeplug Doc</param>
		public void HandleSinglePasteDpdncy(ref XmlNode fieldNode, 
			ref XmlDocument pastedDoc)
		{
			string tagName = fieldNode.Name;

			switch(tagName)
			{
				case "RC_INTANLGFX":
				case "RC_INTANLGFX_M":
					// The companion nodes are imported only when the pasted field is available on
					// this radio.
					if(fldRangeObj.ValidateAvail(tagName, out string _))
					{
						// "//" searches the whole pasted document, so a copy anywhere prevents the
						// import.
						XmlNode intSqldDefault = pastedDoc.DocumentElement.SelectSingleNode("//RC_INTMICAGCEN");
						if(intSqldDefault == null)
						{
							XmlNode intSqpdDefault;
							GetPtr2NodeIfExists("RC_INTMICAGCEN", 0, -1, out intSqpdDefault);
							if(intSqpdDefault != null)
							{
								// ImportNode is needed because the node belongs to the current
								// codeplug, not to pastedDoc. The deep import brings its children
								// too. It is appended at the document root.
								XmlNode ctcssSqldImported = 
									pastedDoc.ImportNode(intSqpdDefault, true);
								pastedDoc.DocumentElement.AppendChild(ctcssSqldImported);
							}
						}
						intSqldDefault = pastedDoc.DocumentElement.SelectSingleNode("//RP_EXTMICANAGC");
						if(intSqldDefault == null)
						{
							XmlNode intSqpdDefault;
							GetPtr2NodeIfExists("RP_EXTMICANAGC", 0, -1, out intSqpdDefault);
							if(intSqpdDefault != null)
							{
								XmlNode ctcssSqldImported = 
									pastedDoc.ImportNode(intSqpdDefault, true);
								pastedDoc.DocumentElement.AppendChild(ctcssSqldImported);
							}
						}
					}
					break;
				case "RC_EXTANLGFX":
				case "RC_EXTANLGFX_M":
					if(fldRangeObj.ValidateAvail(tagName, out string _))
					{
						// The external analog fields pull in the same two companion nodes as the
						// internal ones.
						XmlNode extSqldDefault = pastedDoc.DocumentElement.SelectSingleNode("//RC_INTMICAGCEN");
						if(extSqldDefault == null)
						{
							XmlNode extSqpdDefault;
							GetPtr2NodeIfExists("RC_INTMICAGCEN", 0, -1, out extSqpdDefault);
							if(extSqpdDefault != null)
							{
								XmlNode ctcssSqldImported = 
									pastedDoc.ImportNode(extSqpdDefault, true);
								pastedDoc.DocumentElement.AppendChild(ctcssSqldImported);
							}
						}
						extSqldDefault = pastedDoc.DocumentElement.SelectSingleNode("//RP_EXTMICANAGC");
						if(extSqldDefault == null)
						{
							XmlNode extSqpdDefault;
							GetPtr2NodeIfExists("RP_EXTMICANAGC", 0, -1, out extSqpdDefault);
							if(extSqpdDefault != null)
							{
								XmlNode ctcssSqldImported = 
									pastedDoc.ImportNode(extSqpdDefault, true);
								pastedDoc.DocumentElement.AppendChild(ctcssSqldImported);
							}
						}
					}
					break;
				case "RC_IXTDIGFX_M":
				case "RC_IXTDIGFX":
				case "RC_EXTDIGFX_M":
				case "RC_EXTDIGFX":
					if(fldRangeObj.ValidateAvail(tagName, out string _))
					{
						// The digital fields need only RC_DGTLMICAGCEN.
						XmlNode extDigDefault = pastedDoc.DocumentElement.SelectSingleNode("//RC_DGTLMICAGCEN");
						if(extDigDefault == null)
						{
							XmlNode extDigCodeplugDefault;
							GetPtr2NodeIfExists("RC_DGTLMICAGCEN", 0, -1, out extDigCodeplugDefault);
							if(extDigCodeplugDefault != null)
							{
								XmlNode codeplugExtDigNode = 
									pastedDoc.ImportNode(extDigCodeplugDefault, true);
								pastedDoc.DocumentElement.AppendChild(codeplugExtDigNode);
							}
						}
					}
					break;
				default	:
					// Any tag other than those above raises 1063, so callers may pass only these
					// fields.
					CCustomException customException =
						CCustomExceptionHandler.CreateException(1063u, 
						GetType().ToString(), "ChkFldAttrDpd_AnalogUCL", 
						System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
					throw customException;
			}
		}
				#endregion


		#region Handling Pack Feature Dependency
		/// <summary>
		/// If Talkaround is Disabled on Channel Configuration Arcadia / Pack From the Earlier Version
		/// then you need to set 'Use Talkarounds' to On
		/// </summary>
		/// <param name="codeplugDoc">Codeplug Doc</param>
		/// <param name="featDesc">Feature Description Node</param>
		public void HandlePackDpndcy(ref XmlDocument codeplugDoc, ref XmlNode featDesc, ref XmlDocument updatedDoc)
		{
			
			try
			{
				if(updatedDoc != null)
				{
					XmlNode updNode = featDesc;
				}

				string radioType;
				deviceInfoObj.GetRadioType(out radioType);
				string cpVersion;
				deviceInfoObj.GetCPVer(out cpVersion);
				//updTypeArch = 0 - Pack, 1 - Upgrade
				short updTypeArch;
				string archVer;
				deviceInfoObj.GetUpdTypeArchVer(out updTypeArch, out archVer);
				//fetching the CPVersion in the codeplug into a local variable
				cpVersion = cpVersion.Substring(0, VERSLENGTH);
				XmlNodeList channelEleList = codeplugDoc.DocumentElement.SelectNodes("//CP_TALKAROUNDEN");
				for(int i=0; i<channelEleList.Count; i++)
				{
					XmlNode talkaroundNode = channelEleList[i];
					//Check the Applicablity of 'Talkaround' to be Enabled 
					if(talkaroundNode.Attributes["Applicable"].Value.Equals("Enabled"))
					{
						talkaroundNode.ParentNode["CP_USELD"].InnerText = "OFF";
					}
						//Talkaround Is Disabled(i.e value is '0')
					else if(talkaroundNode.Attributes["Applicable"].Value.Equals("Disabled")
						&& talkaroundNode.InnerText.Equals("0"))
					{
						talkaroundNode.ParentNode["CP_USELD"].InnerText = "ON";
					}
				}
			}
            catch (CCustomException ccmEx)
            {
                throw ccmEx;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
	}

		/// <summary>
		/// This method handles the scan list dependency of earlier codeplugs on pack
		/// </summary>
		/// <param name="updatedDoc">Updated Codeplug Doc</param>
		/// <param name="cpVers">Codeplug Version</param>
		/// <param name="arcVers">Archive Version</param>
		public void HandleVersionUpdateDpndcyOnPack(ref XmlDocument updatedDoc, string cpVers, string arcVers)
		{
			try
			{
				//Need to Handle the Channel List Dependency for Earlier Codeplugs.
				ArrayList deletedItems = new ArrayList();
				HandleInvalidScanListsOnPack(ref updatedDoc, ref deletedItems,
					cpVers, arcVers); 
				// DeleteItem3 runs only when something was queued.
				if(deletedItems.Count > 0)
					DeleteItem3(deletedItems, ref updatedDoc);
			}
            catch (CCustomException ccmEx)
            {
                throw ccmEx;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
	}

		/// <summary>
		/// This method collects the Talkgroup type scan lists to be deleted on pack
		/// </summary>
		/// <param name="updatedDoc">Updated Codeplug Doc</param>
		/// <param name="deletedItems">Items to be deleted</param>
		/// <param name="cpVers">Codeplug Version</param>
		/// <param name="arcVers">Archive Version</param>
		private void HandleInvalidScanListsOnPack(ref XmlDocument updatedDoc, ref ArrayList deletedItems, 
			string cpVers, string arcVers)
		{
			try
			{
                    // These are plain string comparisons. They match numeric order only for
                    // equal-length, zero-padded versions, such as "0150" < "0200". This applies
                    // only when the codeplug is older than 0200 and the archive is 0200 or newer.
                    if (cpVers.CompareTo("0200") < 0
                        && arcVers.CompareTo("0200") >= 0)
                    {
                        XmlNode scanEleLists = guiData.DocumentElement.SelectSingleNode(
                            "//SCAN_PER_DLH_TYPE_GRP");
                        // Check whether there any Scan List of 'Talkgroup Scan type'
                        string scanXpath = ".//SCAN_PER_DLH_TYPE[SCANLSTELH_SLTY=\"TALKGROUPSCAN\"]";
                        XmlNodeList scanListOfTlkTypeList = scanEleLists.SelectNodes(scanXpath);
                        // This counts every SCAN_PER_DLH_TYPE in guiData, not only those under
                        // scanEleLists.
                        XmlNodeList scanList = scanEleLists.SelectNodes("//SCAN_PER_DLH_TYPE");
                        // When every scan list is talkgroup type, none would survive the deletion,
                        // so 1223 is raised instead.
                        if (scanList.Count == scanListOfTlkTypeList.Count)
                        {
                            // You have only T-G type scan lists
                            CCustomException Ex =
                                CCustomExceptionHandler.CreateException(
                                1223u,
                                 GetType().ToString(), "HandleInvalidChannelsOnPack",
                                 System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw Ex;
                        }
                        if (scanListOfTlkTypeList.Count > 0)
                        {
                            SortedList deleteList = new SortedList();
                            bool deleteExist = false;
                            // An existing SCAN_PER_DLT_TYPE batch, recognised by its first entry,
                            // is extended rather than duplicated. If several match, the last one
                            // is used.
                            foreach (SortedList sList in deletedItems)
                            {
                                DeleteItemDataNewID dItem = (DeleteItemDataNewID)sList.GetByIndex(0);
                                if (dItem.sTypeID.Equals("SCAN_PER_DLT_TYPE"))
                                {
                                    deleteList = sList;
                                    deleteExist = true;
                                }
                            }
                            foreach (XmlNode tlkGrpNode in scanListOfTlkTypeList)
                            {
                                XmlNode talkGrpList = tlkGrpNode.ParentNode;
                                int scanGrpIndex = Convert.ToInt32(
                                    talkGrpList.Attributes["ListID"].Value,
                                    NumberFormatInfo.InvariantInfo);
                                DeleteItemDataNewID dItemData =
                                    new DeleteItemDataNewID("SCAN_PER_DLT_TYPE",
                                                                       scanGrpIndex, -1, -1, -1);
                                // Entries are keyed by the parent's ListID. SortedList.Add throws
                                // if that ListID is already queued.
                                deleteList.Add(scanGrpIndex, dItemData);
                            }
                            // A new batch is queued only when no existing one was reused.
                            if (!deleteExist)
                                deletedItems.Add(deleteList);
                        }
                    }
			}
            catch (CCustomException ccmEx)
            {
                throw ccmEx;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }
		}


		/// <summary>
		/// This method sets the Default Codeplug Value for the particular pack
		/// </summary>
		/// <param name="fieldNode">FieldNode under group</param>
		/// <param name="blkID">Block ID</param>
		/// <param name="updNodes">Updated Nodes</param>
		public void GetDefaultValueForPack(ref XmlNode fieldNode, 
			int blkID, ref XmlDocument updNodes)
		{
			string tagName = fieldNode.Name;
			// RI_MIDAPPVERS is the only field handled. Its value is copied from updNodes, and 1060
			// is raised when updNodes lacks it.
			if(tagName.Equals("RI_MIDAPPVERS"))
			{
				XmlNode appVerNode = updNodes.DocumentElement.SelectSingleNode("//" + tagName);
				if(appVerNode == null)
				{
					CCustomException customException =
						CCustomExceptionHandler.CreateException(1060u, 
						GetType().ToString(), "SortScanMembers", 
						System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
					throw customException;
				}
				fieldNode.InnerText = appVerNode.InnerText;
			}
		}

        private struct OTCContactsType
        {
            private string contactsType;
            public string Flag;

            public string ContactsType
            {
                get { return contactsType; }
                set
                {
                    contactsType = value;
                    // Setting ContactsType always rewrites Flag. Unlisted types clear it to empty.
                    switch (value)
                    {
                        case "UCL_TRK_T2_ID_DLL_TYPE":
                            Flag = "TIIUCLELL_ONETCHCLFLG";
                            return;
                        case "UCL_GLB_PHONE_NUMBER_DLL_TYPE":
                            Flag = "PHNUCLELL_ONETCHCLFLG";
                            return;
                    }

                    Flag = string.Empty;
                }
            }
        }
        #endregion
		#region Handling Scan Lists
		/// <summary>
		/// This function has been added to sort the Scan Member Lists btween the 
		/// range 137 and 174 accoring to frequency. There were some issues with 
		/// handling Scan Member List in V6 and onwards. So this function (esp to fix 
		/// bugs 19648, 20252) needs to be called at the end.
		/// </summary>
		public void SortScanMembers()
		{
			//Get the scan lists.
			XmlNodeList scanEleListNodeList = guiData.SelectNodes("//SCAN_PER_DLT_TYPE");
			for (int i=0; i < scanEleListNodeList.Count;i++)
			{
				XmlNode currScanEleList = scanEleListNodeList[i];
				//Get the scan lists SCAN_ELEMENT.
				XmlNodeList scanEleNodeList = currScanEleList.SelectNodes("SCAN_PER_DLL_TYPE");
				if(scanEleNodeList.Count > 1)
				{
					// This is an insertion sort by CP_RXFREQ, ascending. For example [150, 140,
					// 160]: 140 moves to index 0, and 160 stays in place. A strict > keeps equal
					// frequencies in their original order.
					for (int j=1; j < scanEleNodeList.Count;j++)
					{
						XmlNode currScanEleNode = scanEleNodeList[j];
						//Fetch the Conv Per Comp from the current SCAN_ELEMET.
						XmlNode curCNVPERCMPScanNode = currScanEleNode["SP_CNVPERCOMP"];
						string curTypeIDAttrVal = curCNVPERCMPScanNode.Attributes["TypeID"].Value;
						// The first member whose TypeID is not CNV_PER_CMP_TYPE stops sorting this
						// list. Members from there on keep their order.
						if(!curTypeIDAttrVal.Equals("CNV_PER_CMP_TYPE"))
							break;
						int curCnvPerListID = Convert.ToInt32(curCNVPERCMPScanNode.InnerText, NumberFormatInfo.InvariantInfo);
						//Select the CNV_PER_CMP node based on the list id.
						XmlNode curTargetCNVPERCMPNode;
						GetPtrToSpecificNode("CNV_PER_CMP_TYPE", curCnvPerListID, -1, out curTargetCNVPERCMPNode);
						//Get the scan lists cp_rxfreq of the selected CNV_PER_CMP.
						double curScanElRxfreq = Convert.ToDouble(curTargetCNVPERCMPNode["CP_RXFREQ"].InnerText, NumberFormatInfo.InvariantInfo);

						//Now to sort these groups inside this list according to frequency; in the ascending order.
						int curIndex = j;

						for (; curIndex > 0; curIndex--)
						{
							XmlNode prevScanEleNode = scanEleNodeList[curIndex-1];
							//Get the prevSCAN_ELEMENT.
							XmlNode prevCNVPERCMPScanNode = prevScanEleNode["SP_CNVPERCOMP"];
							string prevTypeIDAttrVal = prevCNVPERCMPScanNode.Attributes["TypeID"].Value;
							// A non-conventional member found among the already-sorted members
							// raises 1064. Index 0 is only checked here, when it is compared.
							if(!prevTypeIDAttrVal.Equals("CNV_PER_CMP_TYPE"))
							{
								CCustomException Ex =
									CCustomExceptionHandler.CreateException(
									1064u,
									GetType().ToString(), "SortScanMembers", 
									System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
								throw Ex;
							}
							int prevCnvPerListID = Convert.ToInt32(prevCNVPERCMPScanNode.InnerText, NumberFormatInfo.InvariantInfo);
							//Select the CNV_PER_CMP node based on the list id.
							XmlNode prevTargetCNVPERCMPNode;
							GetPtrToSpecificNode("CNV_PER_CMP_TYPE", prevCnvPerListID, -1, out prevTargetCNVPERCMPNode);
							//Get the scan lists cp_rxfreq of the selected CNV_PER_CMP.
							double prevScanElRxfreq = Convert.ToDouble(prevTargetCNVPERCMPNode["CP_RXFREQ"].InnerText, NumberFormatInfo.InvariantInfo);

							//Get the current and previous TCH_ELEMENTs to Switch.
							bool shouldSwitch = false;
							if(prevScanElRxfreq > curScanElRxfreq)
								shouldSwitch = true;//unsorted.
							//Sort it
							if(!shouldSwitch)
								break;
						}

						//Now Insert this node in its correct position in the NodeList.
						XmlNode refNode = scanEleNodeList[curIndex];
						// When no move is needed, refNode is the current node itself.
						currScanEleList.InsertBefore(currScanEleNode, refNode);

						//update the node list;
						scanEleNodeList = currScanEleList.SelectNodes("SCAN_PER_DLL_TYPE");
					}
				}
			}
		}

        #endregion
        #region Undo Redo Handling
		/// <summary>
		/// Forms the Redo data from the Undo data. 
		/// </summary>
		public void Redo()
		{
			redoUndoHandlingObj.Redo();
		}


		/// <summary>
		/// This method is called to perform undo operation.
		/// </summary>
		public void Undo()
		{
			redoUndoHandlingObj.Undo();
		}


		/// <summary>
		/// This method is is called when fremo applies Undo Redo at the end of the setting.
		/// </summary>
		public void EndUpdates()
		{
			redoUndoHandlingObj.EndUpdates();
		}
        #endregion

		#region SearchValues

		/// <summary>
		/// This method returns the list of resource tag which have the searched values
		/// </summary>
		/// <param name="resourcesFound">all resources found during keyword search are stored. </param>
		/// <param name="currentView">all the nodes which belong to group like scan etc is there.
		/// For instance, CPHONES is having 6 children</param> 
		/// <param name="prefixTable">prefix element added to a field</param>
		/// <param name="resultXml">String xml which returns the search result </param>
		public void SearchValues(string searchVal,	bool searchExact,
			Hashtable resourcesFound, Hashtable currentView, 
			Hashtable prefixTable, ref string resultXml)
		{
			XmlDocument trimmedCP = new XmlDocument();
			XmlNode cpRes = trimmedCP.CreateNode(XmlNodeType.Element, TRIMMED_CP, string.Empty);
			trimmedCP.AppendChild(cpRes);

			XmlDocument searchResult = new XmlDocument();
			XmlNode searchRes = searchResult.CreateNode(XmlNodeType.Element, SEARCH, string.Empty);
			searchResult.AppendChild(searchRes);

			// Trimming must finish before the XPath runs, since the search only sees the flattened
			// copy.
			TrimCodePlug(resourcesFound, currentView, prefixTable, ref trimmedCP);
			CCustomContext nmsManager = new CCustomContext((NameTable)trimmedCP.NameTable);
			// The filter expressions refer to the "s" prefix, so it has to be registered before
			// SelectNodes runs.
			nmsManager.AddNamespace("s", "http://cps.local/");
			string strFilter;
			//case insensitive filte is only filter to be used
			if(searchExact)
				strFilter = FIND_CASE_INSENSITIVE_EXACT;
			else
				strFilter = FIND_CASE_INSENSITIVE;
			
			// The filter constant must contain REPLACE_CHAR wrapped in double quotes. That whole
			// quoted token, quotes included, is replaced by the XPath literal built from
			// searchVal.
			string strFilterreplace = strFilter.Replace("\"" + REPLACE_CHAR + "\"", ToXPathLiteral(searchVal));
			// The filter applies to direct children of the trimmed root. TrimCodePlug keeps that
			// flat shape.
			string strXPath = "//" + TRIMMED_CP + "/*";
			strXPath += "" + strFilterreplace;
			
			XmlNodeList foundNodes = trimmedCP.SelectNodes(strXPath, nmsManager);
			SetSrchTreeNodes(currentView, foundNodes, ref searchResult);

			//return the zoomed codeplug
			resultXml = searchResult.OuterXml;
		}

		/// <summary>
		/// This method returns the list of  resource names which have the value as the
		/// searched value
		/// </summary>
		/// <param name="resourcesFound">Table of resources found during the search am=nd
		/// re-used in the next iteration</param> 
		/// <param name="currentView">Table of all nodes which belong to group like scan etc
		/// are there. For instance, CPHONES is having 6 children</param> 
		/// <param name="prefixTable">prefix element added to a field</param>
		/// <param name="trimmedCP">Stores the search result</param>
		public void TrimCodePlug(Hashtable resourcesFound, Hashtable currentView, 
			Hashtable prefixTable, ref XmlDocument trimmedCP)
		{
			string strXpath = string.Empty;
			string resName = string.Empty;
			//This contains the invalid values which aren't to be searched. Infinite value is
			//invalid
			Hashtable infiniteValues;
			fldRangeObj.GetConversionValues("Infinite", out infiniteValues);
            Hashtable disabledValues;
            fldRangeObj.GetConversionValues("STR_DISABLED", out disabledValues);
			//invalid values are stored in Conversion.xml. N/C and all are not searchable.
			//Below mentioned xPath expression get all the tags except the invalid values.
			strXpath = "descendant::node()" + "[@ListID and child::text() and @Applicable!=\"NA\"]";
			XmlNodeList currentNode = guiData.SelectNodes(strXpath);

			for(int nodeIndex=0; nodeIndex<currentNode.Count; nodeIndex++)
			{
				if(currentView.ContainsKey(currentNode[nodeIndex].Name))
				{
					XmlElement newFoundNode;
					string nodeName = currentNode[nodeIndex].Name;
					// Only the first view entry registered for the tag decides how the value is
					// turned into searchable text.
					switch(((List<XmlNode>) currentView[currentNode[nodeIndex].Name])[0].Attributes[CONTROL].Value)
					{
						case DROPLIST:
							string cntrlType = string.Empty;
							if(nodeName.Equals("TRKS_HMSYSID"))
							{
								int hmSysId;
								if(int.TryParse(currentNode[nodeIndex].InnerText, NumberStyles.Integer, 
									NumberFormatInfo.InvariantInfo, out hmSysId))
								{
									// Shallow import copies the element and its attributes,
									// including ListID and ListLetID, without children. Its text
									// is then set explicitly. PARENT_NAME keeps the original
									// parent so SetSrchTreeNodes can find the tree node.
									newFoundNode = (XmlElement) trimmedCP.ImportNode(
										currentNode[nodeIndex], false);
									// The home system ID is searched as four-digit uppercase hex,
									// for example 4660 becomes "1234" and 255 becomes "00FF". Text
									// that does not parse as an integer is left out of the search.
									newFoundNode.InnerText = hmSysId.ToString("X4", NumberFormatInfo.InvariantInfo);
									newFoundNode.SetAttribute(PARENT_NAME, currentNode[nodeIndex].ParentNode.Name);
									trimmedCP.DocumentElement.AppendChild(newFoundNode);
								}
							}
							else
							{
								if(currentNode[nodeIndex].Attributes["TypeID"] != null)
								{
									cntrlType = currentNode[nodeIndex].Attributes["TypeID"].Value;
									// These TypeID values are not alias lookups. They are only
									// searchable when resourcesFound has an entry keyed by the
									// TypeID itself.
									if ( cntrlType != "NONE" && cntrlType != "SELECTED" && cntrlType != "LASTACTIVECH"
										&& cntrlType != "ATG" && cntrlType != "DYN" )
									{
										string retFld;
										bool listIdExists;
										GetAliasField(cntrlType, out retFld, out listIdExists);
										int listID;
										int listLetID;
									
										// For OTC_UCLITEM the text identifies the alias. It is
										// used as the second key under list 0 when the alias type
										// is two-keyed, and as the list itself otherwise. Other
										// fields take the list from their ListID attribute.
										// int.Parse throws on non-numeric text.
										if (currentNode[nodeIndex].Name.Equals("OTC_UCLITEM"))
										{
											if (listIdExists) //UCL Telephone
											{
												listID = int.Parse("0", NumberFormatInfo.InvariantInfo);
												listLetID = int.Parse(currentNode[nodeIndex].InnerText, 
													NumberFormatInfo.InvariantInfo);
											}
											else //UCL Trunked ID
											{									
												listID = int.Parse(currentNode[nodeIndex].InnerText, 
													NumberFormatInfo.InvariantInfo);
												listLetID = -1;
											}
										}
										else
										{
											if (listIdExists)
											{
												listID = int.Parse
													(currentNode[nodeIndex].Attributes["ListID"].Value, 
													NumberFormatInfo.InvariantInfo);
												listLetID = int.Parse(currentNode[nodeIndex].InnerText, 
													NumberFormatInfo.InvariantInfo);
											}
											else
											{
												listID = int.Parse(currentNode[nodeIndex].InnerText, 
													NumberFormatInfo.InvariantInfo);
												listLetID = -1;
											}
										}
										XmlNode selectedNode;
										// selectedNode must exist for the alias type and keys. Its
										// text replaces the numeric value, so users search by
										// name.
										GetPtrToSpecificNode(retFld, listID, listLetID, out selectedNode);
										resName = selectedNode.InnerText;
										// The prefix is prepended so a search can also match the
										// prefixed form shown for these list types.
										if (cntrlType.Equals("SCAN_PER_DLH_TYPE"))
										{
											if (prefixTable.ContainsKey("SCAN_PER_DLH_TYPE"))
											{
												resName = prefixTable["SCAN_PER_DLH_TYPE"] + resName;
											}
										}
										else if (cntrlType.Equals("ST_SRCH_DLH_TYPE"))
										{
											if (prefixTable.ContainsKey("ST_SRCH_DLH_TYPE"))
											{
												resName = prefixTable["ST_SRCH_DLH_TYPE"] + resName;
											}
										}
										newFoundNode = (XmlElement) trimmedCP.ImportNode(
											currentNode[nodeIndex], false);
										newFoundNode.InnerText = resName;
										newFoundNode.SetAttribute(PARENT_NAME, currentNode[nodeIndex].ParentNode.Name);
										trimmedCP.DocumentElement.AppendChild(newFoundNode);
									}
									else if (resourcesFound.ContainsKey(cntrlType))
									{
										newFoundNode = (XmlElement) trimmedCP.ImportNode(
											currentNode[nodeIndex], false);
										newFoundNode.InnerText = resourcesFound[cntrlType].ToString();
										newFoundNode.SetAttribute(PARENT_NAME, currentNode[nodeIndex].ParentNode.Name);
										trimmedCP.DocumentElement.AppendChild(newFoundNode);
									}
								}
								else if (resourcesFound.ContainsKey(currentNode[nodeIndex].InnerText))
								{
									newFoundNode = (XmlElement) trimmedCP.ImportNode(
										currentNode[nodeIndex], false);
									newFoundNode.InnerText = resourcesFound[currentNode[nodeIndex].InnerText].ToString();
									newFoundNode.SetAttribute(PARENT_NAME, currentNode[nodeIndex].ParentNode.Name);
									trimmedCP.DocumentElement.AppendChild(newFoundNode);
								}
							}
							break;
						default:
							// OCTAL and DATETIME fields are never searchable.
							if( !((List<XmlNode>) currentView[nodeName])[0].Attributes[TYPE]
								.Value.Equals(OCTAL) && !((List<XmlNode>) 
								currentView[nodeName])[0].Attributes[TYPE]
								.Value.Equals(DATETIME))	
							{
								// A field is skipped when its value equals that field's entry in
								// the "Infinite" or "STR_DISABLED" conversion tables, or when it
								// is ENHPRI_PKEY holding "FFFFFFFFFF".
								if(!((infiniteValues.ContainsKey(nodeName)) && (currentNode
									[nodeIndex].InnerText.Equals(infiniteValues[nodeName].ToString()))))
                                {
                                    if (!((disabledValues.ContainsKey(nodeName)) && (currentNode
                                    [nodeIndex].InnerText.Equals(disabledValues[nodeName].ToString()))))
                                    {
                                        if (!(nodeName.Equals("ENHPRI_PKEY") && (currentNode
                                             [nodeIndex].InnerText.Equals(
                                                 "FFFFFFFFFF"))))
                                        {
                                            newFoundNode = (XmlElement)trimmedCP.ImportNode(
                                                currentNode[nodeIndex], false);
                                            newFoundNode.InnerText = currentNode[nodeIndex].InnerText;
                                            newFoundNode.SetAttribute(PARENT_NAME, currentNode[nodeIndex].ParentNode.Name);
                                            trimmedCP.DocumentElement.AppendChild(newFoundNode);
                                        }
                                    }
                                }
							}
							break;
					}
				}

			}
		}

		/// <summary>
		/// This method sets the no of tree nodes which have the search resources
		/// </summary>
		/// <param name="currentView">Table of all nodes which belong to group like scan etc
		/// are there. For instance, CPHONES is having 6 children</param> 
		/// <param name="foundNodes">List of tree nodes which have the resources</param> 
		/// <param name="searchResultDoc">Search result is returned through this param</param>
		public void SetSrchTreeNodes(Hashtable currentView, 
			XmlNodeList foundNodes, ref XmlDocument searchResultDoc)
		{
			for(int nodeIndex=0; nodeIndex<foundNodes.Count; nodeIndex++)
			{
				string tagName = foundNodes[nodeIndex].Name;
				// Every node in trimmedCP was added only when currentView held its name, so this
				// lookup is not null.
				List<XmlNode> viewNodes = (List<XmlNode>) currentView[tagName];
				if(viewNodes.Count > 1)
				{
					string fldName = string.Empty;
					// When several view entries share a tag, the owning tree node is chosen by
					// name. It comes from the alias of the parent's type where GetTypeFld returns
					// one, and from the parent name otherwise. Each view entry whose TREE_NODE
					// matches gets its own result entry.
					string typeFld = GetTypeFld(foundNodes[nodeIndex].Attributes[PARENT_NAME].Value);
					if(typeFld.Length > 0)
					{
						int listLetId;
						if(foundNodes[nodeIndex].Attributes["ListLetID"] != null)
						{
							listLetId = int.Parse(foundNodes[nodeIndex].Attributes[
								"ListLetID"].Value, NumberFormatInfo.InvariantInfo);
						}
						else
						{
							listLetId = -1;
						}

						int listId = int.Parse(foundNodes[nodeIndex].Attributes[
							"ListID"].Value, NumberFormatInfo.InvariantInfo);

						GetFieldValue(typeFld, listId, listLetId, ref fldName);
					}
					else
					{
						fldName = foundNodes[nodeIndex].Attributes[PARENT_NAME].Value;
					}

					if (!string.IsNullOrEmpty(fldName))
					{
						for(int index = 0; index < viewNodes.Count; index++)
						{
							if(viewNodes[index].Attributes[TREE_NODE].
								Value.Equals(fldName))
							{
								UpdateSearchResultXml(foundNodes[nodeIndex] as XmlElement,
									viewNodes[index], ref searchResultDoc);
							}
						}
					}
				}
				else if(viewNodes.Count > 0)
				{
					UpdateSearchResultXml(foundNodes[nodeIndex] as XmlElement,
									viewNodes[0], ref searchResultDoc);
				}
			}
		}

		/// <summary>
		/// This method checks for whether group box and attaches to the search 
		/// resultbox
		/// </summary>
		/// <param name="foundNode">Resources which were found as a part of 
		/// the current search iteration</param> 
		/// <param name="viewNode">all nodes which belong to group like scan etc
		/// are there. For instance, CPHONES is having 6 children</param> 
		/// <param name="searchResultDoc">Search result xml</param>
		public static void UpdateSearchResultXml(XmlElement foundNode, 
			XmlNode viewNode, ref XmlDocument searchResultDoc)
		{
			/* For instance, if "Ptt Id" of So1 is 2 among codeplug having 80 Talkgroup Ids. If we
			 * type "2" in search field, all groups having "Ptt Id" 2 will be found. So we need to
			 * add group boxes to search result.e.g all Talkgroup Ids except 5, 21, ...67 will lie
			 * under Talkgroup group box.
			 */
			string fieldName = foundNode.Name;
			// The import is shallow, so the result entry carries the view node's attributes only,
			// without its children.
			XmlElement searchResultEle = searchResultDoc.ImportNode(viewNode, false) as XmlElement;
			string strValue = foundNode.InnerText;
			int length = 0;
			if (viewNode.Attributes["LENGTH"] != null)
			{
				length = Convert.ToInt32(viewNode.Attributes["LENGTH"].Value, NumberFormatInfo.InvariantInfo);
			}

			//If length > 0, means the search resource is greater than 5 BYTE_ARRAY type fields.
			//Let's say search resource is "FF FF FF FF FF FF". search result will only have
			//"FF FF FF FF FF" because a Byte Array type field can hold only 5 bytes.
			//"FF FF FF FF FF" will be searched against all Byte Array type fields at the end
			//of while loop below and tree nodes will be displayed.
			if (length > 0 && strValue.Length > length)
			{
				// This keeps the last `length` characters. With LENGTH 14, "FF FF FF FF FF FF" (17
				// characters) becomes "FF FF FF FF FF".
				strValue = strValue.Remove(0, strValue.Length - length);

				//set an attribute so that in future search result box will display search result
				//by removing FF FF FF.
				XmlAttribute lengthAttr = searchResultDoc.CreateAttribute(FIELD_VALUE_CHANGED);
				lengthAttr.Value = "1"; 
				searchResultEle.Attributes.Append(lengthAttr);
			}

			if (viewNode.Attributes[GRID_NAME] != null)
			{
				searchResultEle.SetAttribute(FIELD_VALUE, strValue);
				searchResultEle.SetAttribute("ListID", foundNode.Attributes["ListID"].Value);
				if(foundNode.Attributes["ListLetID"] != null)
				{
					searchResultEle.SetAttribute("ListLetID", foundNode.Attributes["ListLetID"].Value);
				}
				else
				{
					searchResultEle.SetAttribute("ListID", "0");
					searchResultEle.SetAttribute("ListLetID", foundNode.Attributes["ListID"].Value);
				}
				searchResultEle.SetAttribute(FIELD_NAME, fieldName);
				searchResultDoc.DocumentElement.AppendChild(searchResultEle);
			}
			else
			{
				searchResultEle.SetAttribute(FIELD_VALUE, strValue);
				// Outside grids the ListLetID is preferred as the single ListID. When the node has
				// neither attribute, no ListID is written.
				if(foundNode.HasAttribute("ListLetID") )
					searchResultEle.SetAttribute("ListID", foundNode.Attributes["ListLetID"].Value);
				else if(foundNode.HasAttribute("ListID") )
					searchResultEle.SetAttribute("ListID", foundNode.Attributes["ListID"].Value);
				searchResultDoc.DocumentElement.AppendChild(searchResultEle);
			}
		}
		#endregion
		 /// <summary>
		/// This method returns the special default value of a field for the given band
		/// </summary>
		public void GetSpecailDefaultValue(string fieldID, string band, out string fieldDefault)
		{
			fldRangeObj.GetSpecailDefaultValue(fieldID, band, out fieldDefault);
		}

		#region Node Cache
		public class XmlNodeArrayList
		{
			/// <summary>
			/// This is stands in for an XmlNodeList to work around memory handle
			///   problems related to the way compatibility data is sorted.
			/// </summary>

			#region Member Variables

			private ArrayList pairList;
			/// <summary>
			/// Array of NumberNodePair to be used as a container of XmlNode elements
			/// </summary>

			private bool isListSorted;
			/// <summary>
			/// The sort state of the list.
			/// </summary>

			#endregion

			#region Constructors

			public XmlNodeArrayList()
			{
				/// <summary>
				/// Constructor
				/// </summary>

				// Initialize the objects and variables
				pairList = new ArrayList();
				isListSorted = false;
			}

			#endregion

			#region Properties

			public XmlNode this[int index]
			{
				/// <summary>
				/// Provide XMLNode access to XmlNodeArrayList class
				/// </summary>

				get
				{
					// Sorting waits until the first indexed read, so a run of Add calls costs one
					// sort. Count never sorts.
					if (!isListSorted)
					{
						// List is Unsorted, so sort it now
						pairList.Sort();
						isListSorted = true;
					}
					// Get the pair at index from the list
					NumberNodePair nodePair = (NumberNodePair)pairList[index];
					// Return the node contained in the pair.
					return nodePair.Node;
				}
			}

			#endregion

			#region class methods

			public void Add(NumberNodePair aPair)
			{
				pairList.Add(aPair);
				isListSorted = false;
			}

			public int Count
			{
				/// <summary>
				/// Return the number of items contained in the pairlist
				/// </summary>

				get { return pairList.Count; }
			}

			#endregion
		}//End of XmlNodeArrayList

		public class NumberNodePair : IComparable
		{
			/// <summary>
			/// Pair two information into an object for storage in an ArrayList
			/// </summary>

			#region member variables

			private int sequenceNumber;
			/// <summary>
			/// Integer used as a hashkey to sort a NumberNodePair
			/// </summary>

			private XmlNode node;
			/// <summary> 
			/// Represention of a node of XML data
			/// </summary>

			#endregion

			#region constructors

			public NumberNodePair(int sequence, XmlNode aNode)
			{
				/// <summary>
				/// Constructor
				/// </summary>

				// Initialize the object and variables
				sequenceNumber = sequence;
				node = aNode;
			}

			#endregion

			#region properties

			public XmlNode Node
			{
				/// <summary>
				/// Provide Node access to NumberNodePair only
				/// </summary>

				get { return node; }
			}

			#endregion

			#region class methods

			public int CompareTo(Object obj)
			{
				/// <summary>
				/// Compare the two NumberNodePairs using the numeric key
				/// </summary>

				int comparision = 0;

				// Comparing with anything that is not a NumberNodePair raises 1042.
				NumberNodePair compareNumberNodePair = obj as NumberNodePair;
				if (compareNumberNodePair != null)
				{
					//Our list is usually only one element
					comparision = sequenceNumber - compareNumberNodePair.sequenceNumber;
				}
				else
				{
					// I really only want to sort numberNodePairs
					CCustomException customException =
						CCustomExceptionHandler.CreateException(1042u, 
						GetType().ToString(), "CompareTo", 
						System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
					throw customException;
				}
				return comparision;
			}

			#endregion

		}//End of NumberNodePair

		public partial class NodeCache
		{
			CCPXmlHandling cpXmlHandlingObj;
			/// <summary>
			/// This class is to address a memory handle problem related to
			///  retrieving many hundreds of thousands of nodes. This only
			///  affects a specific subset (PCC Plus) of radio configurations.
			/// </summary>

			#region Member Variables

			private bool needFresh = true;
			/// <summary>
			/// Tracks whether we need a fresh version of the cache
			/// </summary>

			private Hashtable nodeHashTable = new Hashtable();
			/// <summary>
			/// Hashtable used as primary storage for cache
			/// </summary>

			private Hashtable nodeListTable = new Hashtable();
			/// <summary>
			/// Hashtable used as primary storage for long lists with multiple keys
			/// </summary>

			#endregion

			#region Constructors

			public NodeCache(CCPXmlHandling aCPXmlHandling)
			{
				/// <summary>
				/// Zero param constructor
				/// </summary>

				// Initialize variables and objects
				cpXmlHandlingObj = aCPXmlHandling;
				// A new cache starts marked as needing refresh.
				NeedFreshCache();
			}

			#endregion

			#region Class Methods

			public void NeedFreshCache()
			{
				/// <summary>
				/// Indicate that the cache is no longer current
				/// </summary>

				needFresh = true;
			}

			public void ClearCache()
			{
				/// <summary>
				/// Clear out the node cache
				/// </summary>

				nodeHashTable.Clear();
				nodeListTable.Clear();
			}

			public void GetNode(string tagNameStr, int listID, int listLetID, out XmlNode xnXMLNode)
			{
				/// <summary>
				///  Retrieve a single node from the codeplug based on a node name and
				///   an element with one or two keys (ID or ID letter).
				/// </summary> <variable name="tagNameStr">The node to retrieve.</variable>
				/// <variable name="listID">The first key for a node based on many hundreds
				///  of thousands of each object (group, channel).</variable>
				/// <variable name="listLetID">The second key when a given radio has more
				///  groups than can be indexed by one characer (like the numbers).</variable>

				// Lets use outs and initialize
				xnXMLNode = null;

				// Is the cache good
				CheckCacheStatus();

				// Do we have this specific node
				if (nodeHashTable.ContainsKey(tagNameStr))
				{
					// Yes this node is cached from an earlier request
					FindNodeInTable(tagNameStr, listID, listLetID, out xnXMLNode);
				}
				else
				{
					// No this node is not cached, load it up and find it.
					SetNodesInTable(tagNameStr);
					// After loading, the lookup can still return null when no node has these keys.
					FindNodeInTable(tagNameStr, listID, listLetID, out xnXMLNode);
				}
			}

			private void GetNodeListImp(string tagNameStr, out XmlNodeArrayList nodeList)
			{
				/// <summary>
				/// Implements the coherant cache searching and node retrieval logic if needed
				///  a private implementation of the public GetNodeList since it needs an
				///  out arg instead of a return. Since it is private it has direct access
				///  to set a pass in/return parameter.
				/// </summary>
				/// <variable name="tagNameStr">The name of the node to be retrieved as
				///  a complete list. Example would be "CP_RXFREQ" which might be repeated
				///  many thousands of times in a PCC Plus radio.</variable>
				/// <variable name="nodeList">The return value list of the requested nodes</variable>

				// Lets use outs and initialize
				nodeList = null;

				// Is the cache good
				CheckCacheStatus();

				// Do we have this specific node
				if (nodeHashTable.ContainsKey(tagNameStr))
				{
					// Yes this node is cached from an earlier request
					FindNodeListInTable(tagNameStr, out nodeList);
				}
				else
				{
					// No this node is not cached, load it up and find it.
					SetNodesInTable(tagNameStr);
					FindNodeListInTable(tagNameStr, out nodeList);
				}
			}

			private void FindNodeListInTable(string tagNameStr, out XmlNodeArrayList nodeList)
			{
				/// <summary>
				/// Find a list of Nodes upon a cache hit. First search the nodeList
				///  to see if we have already built one in the past. Given that
				///  the NodeCache dramatically increases as does the requests for lists
				///  because the radio has so many elements
				///  the nodeList will be reused repeatedly.
				/// </summary> <variable name="tagNameStr">The node name to find in the
				///  cache and retrieve a list of.</variable>
				/// <variable name="nodeList">The list returned to the caller.
				///  This is not that big of a list for most radios.</variable>

				// Do we have this specific nodeList
				if (nodeListTable.ContainsKey(tagNameStr))
				{
					// Yes this nodeList is cached from an earlier request
					nodeList = (XmlNodeArrayList)nodeListTable[tagNameStr];
				}
				else
				{
					// Build a new list
					XmlNodeArrayList nodePairList = new XmlNodeArrayList();
					if (nodeHashTable.Contains(tagNameStr))
					{
						Hashtable allList = (Hashtable)nodeHashTable[tagNameStr];
						// Hashtable key enumeration order is unspecified, so the pairs are added
						// here in arbitrary order. Order is restored only when the
						// XmlNodeArrayList indexer sorts them by sequence number.
						foreach (int first in allList.Keys)
						{
							// foreach first list in allList
							Hashtable secoundList = (Hashtable)allList[first];
							foreach (int scndKey in secoundList.Keys)
							{
								// Add the pair to the list
								NumberNodePair nodePair = (NumberNodePair)secoundList[scndKey];
								nodePairList.Add(nodePair);
							}
						}
						// once the entire nodeList is built add it to the table
						nodeListTable.Add(tagNameStr, nodePairList);
					}
					// Either way return the nodeList result
					nodeList = nodePairList;
				}
			}

			private void FindNodeInTable(string tagNameStr, int listID, 
				int listLetID, out XmlNode xnXMLNode)
			{
				/// <summary>
				/// Find a node within a given level of the cache. In some instances this
				///  will be an exact node. In other instances, where they xPath would otherwise
				///  allign to the same bytes once hashed, the return value could be the
				///  wrong node.
				/// </summary> <variable name="tagNameStr">The node name to look for.</variable>
				/// <variable name="listID">The list key of the node.</variable>
				/// <variable name="listLetID">The letID key if any, of the node.</variable>
				/// <variable name="xnXMLNode">The return node to the caller</variable>

				// Lets use outs and initialize
				xnXMLNode = null;

				// Do we have this node
				if (nodeHashTable.Contains(tagNameStr))
				{
					// Find the node within the table
					Hashtable secondList = (Hashtable)nodeHashTable[tagNameStr];
					// Find the sub group
					if (secondList.ContainsKey(listID))
					{
						Hashtable thirdList = (Hashtable)secondList[listID];
						// find the String key within the seconf List
						if (thirdList.ContainsKey(listLetID))
						{
							// The result stays null when either key is absent.
							NumberNodePair nodePair = (NumberNodePair)thirdList[listLetID];
							// return the result node
							xnXMLNode = nodePair.Node;
						}
					}
					else
					{
						// no needed node found
						xnXMLNode = null;
					}
				}
			}

			private void SetNodesInTable(string tagNameStr)
			{
				/// <summary>
				/// Loads missed nodes into the cache
				/// </summary> <variable name="tagNameStr">Which element cache needs to load?</variable>

				// First remove the older hashtable
				if (nodeHashTable.ContainsKey(tagNameStr))
				{
					nodeHashTable.Remove(tagNameStr);
				}
				// Then find the parent node and the entire set of similar named elements
				//  within the xData and add them to the cache in a hashtable context
				//  with the integer index set to the listID and the string key set to
				//  the listLetID.
				Hashtable tagNameElems = new Hashtable();
				XmlNodeList nodeList;

				XmlNode xnTagNameNode = 
					cpXmlHandlingObj.guiDataCache.RetrieveSingleNode(cpXmlHandlingObj.guiData, tagNameStr);
				if (xnTagNameNode != null)
				{
					// get the name of the parent of this node we are looking for
					//  the parent node name ends in "_GRP".
					XmlNode parentNode = xnTagNameNode.ParentNode;
					// For a tag that is itself a _GRP element, the search starts at its parent.
					// That way ".//" finds the group node and its same-named siblings.
					if (xnTagNameNode.Name.EndsWith("_GRP", StringComparison.InvariantCulture))
					{
						//the Name given can be a GRP
						//do nothing
					}
					else
					{
						// We will keep traversing up the xml document to find
						// the parent node that ends in "_GRP" and match our
						// Tag Name
						while (!parentNode.Name.EndsWith("_GRP", StringComparison.InvariantCulture))
						{
							parentNode = parentNode.ParentNode;
						}
					}

					// Only same-named elements under this one _GRP ancestor are cached. Elements
					// with that name elsewhere in guiData are not.
					nodeList = parentNode.SelectNodes(".//" + tagNameStr);
				}
				else
				{
					// If there is a null value passed in, We need to create an empty NodeList
					nodeList = cpXmlHandlingObj.guiData.DocumentElement.SelectNodes("./THIS_IS_EMPTY_LIST_XPATH");
				}

				for (int i = 0; i < nodeList.Count; i++)
				{
					// For each node in the list create a complex hash
					int firstKey = -1;
					if (nodeList[i].Attributes["ListID"] != null)
					{
						firstKey = int.Parse(nodeList[i].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
					}
					bool firstKeyExists = false;
					Hashtable thirdList = new Hashtable();
					if (tagNameElems.ContainsKey(firstKey))
					{
						// Yes we already have two nodes in here with the same
						// ListId
						firstKeyExists = true;
						thirdList = (Hashtable)tagNameElems[firstKey];
					}

					int secoundKey = -1;
					if (nodeList[i].Attributes["ListLetID"] != null)
					{
						secoundKey = int.Parse(nodeList[i].Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
					}
					// The sequence number is the node's position in the document-order result of
					// SelectNodes. It is the only thing that puts a built list back in document
					// order, because the Hashtables lose insertion order. A second node with the
					// same ListID and ListLetID makes Hashtable.Add throw.
					thirdList.Add(secoundKey, new NumberNodePair(i, nodeList[i]));

					if (!firstKeyExists)
					{
						tagNameElems.Add(firstKey, thirdList);
					}
				}
				// Now add the complex hash of nodes to the map for the named node type
				if (tagNameElems.Count > 0)
				{
					// When no nodes were found, nothing is stored for this tag. Every later
					// request for it reloads through SetNodesInTable.
					nodeHashTable.Add(tagNameStr, tagNameElems);
				}
			}

			public XmlNodeArrayList GetNodeList(string tagNameStr)
			{
				/// <summary>
				/// Given a node name retrieve a complete list of that type of node.
				/// </summary> <variable name="tagNameStr">The type of node to retrieve a list of.</variable>
				/// <variable name="nodeList"></variable>

				XmlNodeArrayList nodeList = null;
				GetNodeListImp(tagNameStr, out nodeList);
				return nodeList;
			}

			#endregion
		}//End of NodeCache
	#endregion
	}
}
