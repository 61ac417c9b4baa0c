using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;

using CommunicationController;
using constants;
using modelhandler;
using custom_exception;
using menuhandler;


namespace phoenix_cpservices {
	#region Class: CLTDApp

	public partial class CLTDApp {

		#region CLTDApp class data access methods

		/// <summary>
		/// Add new list item in XML and returns the added list row id's.
		/// If any error has been occurred then throw an exception.
		/// </summary>
		/// <param name="typeID">type id of the list to be added</param>
		/// <param name="subtype">sub type of the list, used for scan lists</param>
		/// <param name="alias">List item name</param>
		/// <param name="listID">List for specific ID to be added</param>
		/// <param name="addedID">Resultant added list items</param>
		/// <param name="updFldsXML">Updated Fields and their values</param>
		public void AddItem( string typeID, string subtype, string alias,
							 ArrayList listID,
							 out ArrayList addedID, out string updFldsXML ) {

			XmlDocument doc = new XmlDocument();
			XmlDocument updNewIDXml = null;

			CCustomExceptionHandler.HandleNew( doc );
			LoadXmlString( ref doc, "<UPDATES></UPDATES>" );

			// Adding to the two trunking types requires an imported system key. The check runs
			// before AddItemInUpdDoc changes doc.
			if ( typeID.Equals( "TRK_PER_CMP_TYPE" ) || typeID.Equals( "TRK_SYS_CMP_TYPE" ) ) {
				SSKM.SoftwareSystemKeyManager manager = SSKM.SoftwareSystemKeyManager.Instance;
				if ( manager.IsNoSystemIdImported() ) {
					CCustomException ex = CCustomExceptionHandler.CreateException(
												Convert.ToUInt32( CCustomException.HRESULT.NO_SYSTEM_KEY_IMPORTED,
												System.Globalization.NumberFormatInfo.InvariantInfo ),
												this.GetType().ToString(),
												"AddItem",
												Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
					throw ex;
				}
			}
            XmlNode insertedNode;
            // Special Handling for scan lists and talkgroup ID lists
            if (typeID == "SCAN_PER_DLH_TYPE" || typeID == "UCL_TRK_T2_ID_DLL_TYPE")
            {
                // Call the corresponding AddItemInUpdDoc function with the sub type information
                AddItemInUpdDoc(typeID, subtype, alias, listID, out addedID, ref doc, out insertedNode);
            }
            else
            {
                // Other types get an empty subtype, so the subtype argument only matters for scan
                // lists and talkgroup ID lists.
                AddItemInUpdDoc(typeID, string.Empty, alias, listID, out addedID, ref doc, out insertedNode);
            }

			// SetUpdatedCP works on doc in place. updNewIDXml starts as null and is not read again
			// in this method.
			cpXmlHandling.SetUpdatedCP( "Add", true, ref doc, ref updNewIDXml );
            updFldsXML = doc.OuterXml;
		}

		/// <summary>
		/// Save Archive file towards having high-level encryption security level. 
		/// </summary>
		/// <param name="pathAndFileName">Full path and name of the Radio Service Software archive.</param>
		/// <exception cref="CCustomException">
		/// This exception is raised when file accessing failed (in NotReadWriteError context)
		/// </exception>
		public void SaveArchive( string pathAndFileName ) {
			try {
				// attach CFS encryption key
				cpXmlHandling.AttachCFSFeatures();

				// add the signature into archive file
				string xmlString = cpXmlHandling.guiData.OuterXml;
                // The signature is applied to the string taken after AttachCFSFeatures, so the
                // attached CFS data is covered by it. Anything changed in guiData after this point
                // is not in the saved file. The resources directory is passed with a trailing
                // separator.
                CSecure.ApplySignature(System.IO.Path.Combine(this.installPath, "resources") + System.IO.Path.DirectorySeparatorChar, CSecure.SignatureType.ARCHIVES, ref xmlString);

				// Encoding.UTF8.GetBytes emits no byte order mark, so the file starts directly
				// with the signed XML text.
				byte[] fileBytes = System.Text.Encoding.UTF8.GetBytes( xmlString );

				WriteFile( pathAndFileName, ref fileBytes );
			} catch ( CCustomException p_ex ) {
				throw p_ex;
			} catch ( Exception p_e ) {
				CCustomExceptionHandler.HandleE( p_e );
			}
		}

		/// <summary>
		/// Encrypt the given bytes.
		/// </summary>
		/// <param name="unencrypted">unencypted bytes</param>
		/// <param name="encrypted">resulting encrypted bytes</param>
		/// <exception cref="CCustomException">
		/// This exception is raised when the system occurred errors while encrypting the file (in SecureError context)
		/// </exception>
		private void EncryptAndSaveXML( byte[] unencrypted, ref byte[] encrypted ) {
			try {
				CSecure csecure = new CSecure();
				try {
					// Any failure inside EncryptFile is reported as CSECURE_ERROR, and the
					// underlying exception is not kept.
					csecure.EncryptFile( unencrypted, ref encrypted, true, CSecure.EncryptType.ARCHIVESANDVIEWS );
				} catch {
					CCustomException ex = CCustomExceptionHandler.CreateException( 
												Convert.ToUInt32( CCustomException.HRESULT.CSECURE_ERROR,
												System.Globalization.NumberFormatInfo.InvariantInfo ), 
												this.GetType().ToString(), 
												"EncryptAndSaveXML",
												Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
					throw ex;
				}
			} catch ( CCustomException p_ex ) {
				throw p_ex;
			} catch ( Exception p_e ) {
				CCustomExceptionHandler.HandleE( p_e );
			}
		}

		/// <summary>
		/// Read an archive file, extract its radio data, decrypt it and load it as the current codeplug.
		/// </summary>
		/// <param name="pathAndFileName">Full path and name of the archive.</param>
		/// <exception cref="CCustomException">
		/// This exception is raised when the archive holds no radio data or cannot be decrypted
		/// </exception>
		private void DecryptAndOpenXML( string pathAndFileName ) {
			try {
				byte[] fileBytes = null;
				ReadFile( pathAndFileName, out fileBytes );
				string fileContent = System.Text.Encoding.UTF8.GetString( fileBytes );

				using ( XmlTextReader reader = new XmlTextReader( new StringReader( fileContent ) ) ) {
					// With no resolver, DTDs and external entities in the archive are not fetched
					// while scanning for the RADIO element.
					reader.XmlResolver = null;
					while ( reader.Read() ) {
						if ( reader.NodeType == XmlNodeType.Element && reader.Name == "RADIO" ) {
							// the encrypted radio data is the text of the RADIO element
							reader.Read();
							// Code page 1252 maps each character of the element text back to a
							// single byte. These bytes, not the UTF-8 file bytes, are what is
							// passed on for decryption.
							fileBytes = System.Text.Encoding.GetEncoding( 1252 ).GetBytes( reader.Value );
							break;
						}
					}
				}

				if ( fileBytes == null ) {
					CCustomException ex = CCustomExceptionHandler.CreateException(
												Convert.ToUInt32( CCustomException.HRESULT.NO_RADIO_DATA_IN_ARCHIVE,
												System.Globalization.NumberFormatInfo.InvariantInfo ),
												this.GetType().ToString(),
												"DecryptAndOpenXML",
												Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
					throw ex;
				}

				// LoadXml replaces the whole content of guiData, and only after the archive
				// signature has verified.
				GetDecryptedFile( fileBytes, ref cpXmlHandling.guiData );
			} catch ( CCustomException p_ex ) {
				throw p_ex;
			} catch ( Exception p_e ) {
				CCustomExceptionHandler.HandleE( p_e );
			}
		}

		/// <summary>
		/// Decrypt archive data, verify its signature and load it into the given document.
		/// </summary>
		/// <param name="xml1">Encrypted archive data</param>
		/// <param name="xmlDoc">Document receiving the decrypted xml</param>
		/// <exception cref="CCustomException">
		/// This exception is raised when the signature of the archive is not valid
		/// </exception>
		public static void GetDecryptedFile( byte[] xml1, ref XmlDocument xmlDoc ) {
			string xmlString = string.Empty;
			byte[] decrypted = null;
			byte[] content;

			CSecure csecure = new CSecure();
			// Decryption uses ARCHIVESANDVIEWS, the same type EncryptAndSaveXML encrypts with.
			csecure.DecryptFile( xml1, ref decrypted, true, CSecure.EncryptType.ARCHIVESANDVIEWS );

			System.Text.Encoding encoding;
			// The first two bytes decide the encoding: FF FE marks UTF-16 little endian and is
			// dropped before decoding, while anything else is decoded as UTF-8. For example, 10
			// decrypted bytes starting with FF FE leave 8 content bytes, which decode to 4
			// characters. Reading decrypted[1] requires at least two decrypted bytes.
			if ( decrypted[0] == 0xFF && decrypted[1] == 0xFE ) {
				// UTF-16 little endian: skip the byte order mark
				int length = decrypted.Length - 2;
				content = new byte[length];
				ArrayCopy( decrypted, 2, content, 0, length );
				encoding = System.Text.Encoding.Unicode;
			} else {
				content = decrypted;
				encoding = System.Text.Encoding.UTF8;
			}
			xmlString = encoding.GetString( content );

			// The signature is checked on the decoded string before LoadXml, so xmlDoc is only
			// changed when verification returns PASSED. Any other status throws
			// ARCHIVE_SIGNATURE_INVALID and leaves the document as it was.
			CSecure.VerificationStatus status = CSecure.VerifySignature( CSecure.SignatureType.ARCHIVES, ref xmlString );
			if ( status != CSecure.VerificationStatus.PASSED ) {
				CCustomException ex = CCustomExceptionHandler.CreateException(
											Convert.ToUInt32( CCustomException.HRESULT.ARCHIVE_SIGNATURE_INVALID,
											System.Globalization.NumberFormatInfo.InvariantInfo ),
											"CLTDApp",
											"GetDecryptedFile",
											Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
				throw ex;
			}
			xmlDoc.LoadXml( xmlString );
		}

		/// <summary>
		/// Deletes single/multiple item(s) from XML. If any error
		/// has been occurred then throws an exception. 
		/// </summary>
		/// <param name="typeID">Type id of the list.</param>
		/// <param name="listID">Item ID of the list to be deleted.</param>
		/// <param name="listLetID">Item's row ID.</param>
		/// <param name="newListID">Item number (new list id) of the list to be deleted.</param>
		/// <param name="newListLetID">Item row number (new list letter id)</param>
		/// <exception cref="CCustomException">
		/// This exception is raised when invalid values are sent for deleting the row and 
		/// if any error has been occurred while deleting the row(s)
		/// </exception>
		public void DeleteItem( string typeID, 
								ArrayList listID, 
								ArrayList listLetID, 
								ArrayList newListID, 
								ArrayList newListLetID ) {
			try
			{
				XmlDocument doc = new XmlDocument();
				// doc is filled by DeleteItem3 but not returned by this overload; the overload
				// taking updFldsXML returns it.
				LoadXmlString( ref doc, "<UPDATES></UPDATES>" );
				TypeStruct typeStruct;
				GetStructureInfoByTypeIDString( typeID, out typeStruct );

				string structure = typeStruct.structure;

				ushort listNoElemToDel = 0;
				// listID[0] is read before any check, so an empty listID throws here and the
				// exception goes to HandleE. listLetID, newListID and newListLetID must each hold
				// at least listID.Count entries.
				int listNo = ( Convert.ToInt32( listID[0], System.Globalization.NumberFormatInfo.InvariantInfo ) );
				// The cast keeps only the low 16 bits, so 65536 items would be checked as 0 and
				// 65537 as 1.
				listNoElemToDel = ( ushort ) listID.Count;
				bool boldDelete = false;

				switch ( structure )
				{
					case COMPOSITE:
						// ex: Message set
						listNo = -1;
						if ( !cpXmlHandling.CheckItemNum( typeID, listNo, boldDelete, listNoElemToDel )) {
							CCustomException ex = CCustomExceptionHandler.CreateException(
														Convert.ToUInt32( CCustomException.HRESULT.DST_LEN_OUT_OF_RANGE,
														System.Globalization.NumberFormatInfo.InvariantInfo ),
														this.GetType().ToString(), 
														"DeleteItem",
														Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
							throw ex;
						}
						break;
					case EXLISTH:
						// ex: voice alert list, vpt list
						listNo = -1;
						// From here on typeID is the parent tag, and that value is also stored in
						// every DeleteItemDataNewID built below.
						typeID = GetListParentTagByTypeID( typeID );
						if ( !cpXmlHandling.CheckItemNum( typeID, listNo, boldDelete, listNoElemToDel ) ) {
							CCustomException ex = CCustomExceptionHandler.CreateException(
													Convert.ToUInt32( CCustomException.HRESULT.DST_LEN_OUT_OF_RANGE,
													System.Globalization.NumberFormatInfo.InvariantInfo ), 
													this.GetType().ToString(), 
													"DeleteItem",
													Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
							throw ex;
						}
						break;
					case EXLISTL:
						// ex: prog data ID list
						if ( !cpXmlHandling.CheckItemNum( typeID, listNo, boldDelete, listNoElemToDel ) ) {
							CCustomException ex = CCustomExceptionHandler.CreateException(
													Convert.ToUInt32( CCustomException.HRESULT.DST_LEN_OUT_OF_RANGE,
													System.Globalization.NumberFormatInfo.InvariantInfo ), 
													this.GetType().ToString(), 
													"DeleteItem",
													Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
							throw ex;
						}
						break;
					default:
						{
                            CCustomException ex = CCustomExceptionHandler.CreateException(
                                                    Convert.ToUInt32(CCustomException.HRESULT.UNKNOWN_STRUCTURE,
                                                    System.Globalization.NumberFormatInfo.InvariantInfo),
                                                    this.GetType().ToString(), 
                                                    "DeleteItem",
                                                    Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
							throw ex;
						}
				}

				ArrayList alRowIdToDelete = new ArrayList();
				SortedList alNewIDtoDelete = new SortedList();
				// save the new id list for later validation
				for ( int i = 0; i < listID.Count; ++i ) {
					DeleteItemDataNewID d = new DeleteItemDataNewID();
					d.sTypeID = typeID;
					d.iListID = Convert.ToInt32( listID[i], System.Globalization.NumberFormatInfo.InvariantInfo );
					d.iListLetID = Convert.ToInt32( listLetID[i], System.Globalization.NumberFormatInfo.InvariantInfo );
					d.iNewListID = Convert.ToInt32( newListID[i], System.Globalization.NumberFormatInfo.InvariantInfo );
					d.iNewListLetID = Convert.ToInt32( newListLetID[i], System.Globalization.NumberFormatInfo.InvariantInfo );

					int deleteKey;
					// Whole-list structures are keyed by list ID, EXLISTL by row ID. SortedList
					// keeps keys ascending and Add throws on a duplicate key, so a list or row
					// given twice ends in HandleE. For example, row IDs 5, 2 and 9 reach
					// DeleteItem3 as 2, 5 and 9.
					if ( structure.Equals( COMPOSITE ) || structure.Equals( EXLISTH ) ) {
						deleteKey = d.iListID;
					} else {
						deleteKey = d.iListLetID;
					}

					alNewIDtoDelete.Add( deleteKey, d );
				}
				// All entries go to DeleteItem3 as a single SortedList inside the ArrayList.
				alRowIdToDelete.Add( alNewIDtoDelete );

				cpXmlHandling.DeleteItem3( alRowIdToDelete, ref doc );
			} catch ( CCustomException p_ex ) {
				throw p_ex;
			} catch ( Exception p_e ) {
				CCustomExceptionHandler.HandleE( p_e );
			}
		}

		/// <summary>
		/// Deletes single/multiple item(s) from XML. If any error
		/// has been occurred then throws an exception. 
		/// </summary>
		/// <param name="typeID">Type id of the list.</param>
		/// <param name="listID">Item ID of the list to be deleted.</param>
		/// <param name="listLetID">Item's row ID.</param>
		/// <param name="newListID">Item number (new list id) of the list to be deleted.</param>
		/// <param name="newListLetID">Item row number (new list letter id)</param>
		/// <param name="updFldsXML">Updated XML string</param>
		public void DeleteItem( string typeID, 
								ArrayList listID, 
								ArrayList listLetID, 
								ArrayList newListID, 
								ArrayList newListLetID, 
								ref string updFldsXML ) {
			try
			{
				XmlDocument doc = new XmlDocument();
				LoadXmlString( ref doc, "<UPDATES></UPDATES>" );

				// Deleting from these two types is refused while no system key is imported, before
				// the structure or item count is looked at.
				if ( typeID.Equals( "TRK_PER_CMP_TYPE" ) || typeID.Equals( "TRK_SYS_CMP_TYPE" ) ) {
					SSKM.SoftwareSystemKeyManager manager = SSKM.SoftwareSystemKeyManager.Instance;
					if ( manager.IsNoSystemIdImported() ) {
						CCustomException ex = CCustomExceptionHandler.CreateException( 
													Convert.ToUInt32( CCustomException.HRESULT.NO_SYSTEM_KEY_FOR_DELETE,
													System.Globalization.NumberFormatInfo.InvariantInfo ), 
													this.GetType().ToString(), 
													"No system key imported",
													Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
						throw ex;
					}
				}    

				TypeStruct typeStruct;
				GetStructureInfoByTypeIDString( typeID, out typeStruct );

				string structure = typeStruct.structure;

				ushort listNoElemToDel = 0;
				int listNo = ( Convert.ToInt32( listID[0], System.Globalization.NumberFormatInfo.InvariantInfo ) );
				listNoElemToDel = ( ushort ) listID.Count;
				bool boldDelete = false;
				switch ( structure )
				{
					case COMPOSITE:
						// ex: Message set
						listNo = -1;
						if ( !cpXmlHandling.CheckItemNum( typeID, listNo, boldDelete, listNoElemToDel )) {
							CCustomException ex = CCustomExceptionHandler.CreateException( 
														Convert.ToUInt32( CCustomException.HRESULT.DST_LEN_OUT_OF_RANGE,
														System.Globalization.NumberFormatInfo.InvariantInfo ), 
														this.GetType().ToString(), 
														"DeleteItem",
														Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
							throw ex;
						}
						break;
					case EXLISTH:
						// ex: voice alert list, vpt list
						listNo = -1;
						typeID = GetListParentTagByTypeID( typeID );
						if ( !cpXmlHandling.CheckItemNum( typeID, listNo, boldDelete, listNoElemToDel ) ) {
							CCustomException ex = CCustomExceptionHandler.CreateException(
														Convert.ToUInt32( CCustomException.HRESULT.DST_LEN_OUT_OF_RANGE,
														System.Globalization.NumberFormatInfo.InvariantInfo ), 
														this.GetType().ToString(), 
														"DeleteItem",
														Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
							throw ex;
						}
						break;
					case EXLISTL:
						// ex: prog data ID list
						if ( !cpXmlHandling.CheckItemNum( typeID, listNo, boldDelete, listNoElemToDel ) ) {
							CCustomException ex = CCustomExceptionHandler.CreateException( 
														Convert.ToUInt32( CCustomException.HRESULT.DST_LEN_OUT_OF_RANGE,
														System.Globalization.NumberFormatInfo.InvariantInfo ), 
														this.GetType().ToString(), "DeleteItem",
														Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
							throw ex;
						}
						break;
					default:
						{
                            CCustomException ex = CCustomExceptionHandler.CreateException(
                                                    Convert.ToUInt32(CCustomException.HRESULT.UNKNOWN_STRUCTURE,
                                                    System.Globalization.NumberFormatInfo.InvariantInfo),
                                                    this.GetType().ToString(), 
                                                    "DeleteItem",
                                                    Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
							throw ex;
						}
				}

				ArrayList alRowIdToDelete = new ArrayList();
				SortedList alNewIDtoDelete = new SortedList();
				// save the new id list for later validation
				for ( int i = 0; i < listID.Count; ++i ) {
					DeleteItemDataNewID d = new DeleteItemDataNewID();
					d.sTypeID = typeID;
					d.iListID = Convert.ToInt32( listID[i], System.Globalization.NumberFormatInfo.InvariantInfo );
					d.iListLetID = Convert.ToInt32( listLetID[i], System.Globalization.NumberFormatInfo.InvariantInfo );
					d.iNewListID = Convert.ToInt32( newListID[i], System.Globalization.NumberFormatInfo.InvariantInfo );
					d.iNewListLetID = Convert.ToInt32( newListLetID[i], System.Globalization.NumberFormatInfo.InvariantInfo );

					int deleteKey;
					if ( structure.Equals( COMPOSITE ) || structure.Equals( EXLISTH ) ) {
						deleteKey = d.iListID;
					} else {
						deleteKey = d.iListLetID;
					}

					alNewIDtoDelete.Add( deleteKey, d );
				}
				alRowIdToDelete.Add( alNewIDtoDelete );
				cpXmlHandling.DeleteItem3( alRowIdToDelete, ref doc );
				// updFldsXML is only assigned after DeleteItem3 succeeds; on an exception the
				// caller's value stays as it was.
				updFldsXML = doc.OuterXml;
			} catch ( CCustomException p_ex ) {
				throw p_ex;
			}catch ( Exception p_e ) {
				CCustomExceptionHandler.HandleE( p_e );
			}
		}
		
		/// <summary>
		/// Reads the current codeplug. 
		/// </summary>
		/// <param name="interfaceRCPCtrl">CommunicationController.IRadioCodeplugController interface</param>
		/// <param name="retrievedXML">Read codeplug data in XML format</param>
		/// <param name="autoCorrectionReq">informs whether auto correction /
		/// datacoherence is required or not</param>
		/// <param name="setProgressBar">Set the value of progress bar</param>
		/// <param name="pbarCount">Total count to construct progress bar</param>
		public void ReadCodeplug( ref IRadioCodeplugController interfaceRCPCtrl, 
										   ref string retrievedXML, 
										   ref bool autoCorrectionReq,
										   CCPTags.SetProgressBar setProgressBar, 
										   out uint pbarCount )
		{
			// pbarCount is assigned before the try so it holds 0 when a non-custom exception
			// reaches HandleE.
			uint total = 0;
			pbarCount = total;

			try
			{
				// Redo/undo stays off for the whole read. The finally block sets it back to true
				// on every exit, including failures.
				RedoUndoIndicator.NeedsRedoUndo = false; // To start with the read process.
				// A null or empty retrievedXML means a full codeplug read into guiData. The
				// DEVICEINFO value reads only identification data into a separate document. Any
				// other value throws NOT_CODEPLUG_NOR_DEVICE.
				if ( retrievedXML == null || retrievedXML.Length == 0 ) {
					// Clean the entire cp yet again , just to make it safe.
					XmlDocument m_guiData = cpXmlHandling.guiData;
					// guiData is emptied and reloaded with the root tag, so nothing from an
					// earlier codeplug is left when the partitions are unpacked.
					m_guiData.RemoveAll();
					m_guiData.LoadXml( CPROOTTAG );

					XmlNode m_securityPartition = null;
					try {
						m_securityPartition = m_guiData.CreateNode( XmlNodeType.Element, SECURITY_PARTITION, "" );
                        cpXmlHandling.guiData.DocumentElement.AppendChild(m_securityPartition);
					} catch {
						CCustomException ex = CCustomExceptionHandler.CreateException(
												Convert.ToUInt32( CCustomException.HRESULT.CREATE_ELEMENT_FAILURE,
												System.Globalization.NumberFormatInfo.InvariantInfo ), 
												this.GetType().ToString(), 
												"ReadCodeplug",
												Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
						throw ex;
					}

					// read/unpack the RADIO_SECURITY_INFO_CMP_TYPE
					byte bytePartIdEncoding = 129;
					string typeID = "RADIO_SECURITY_INFO_CMP_TYPE";
					string grpTypeID = typeID + "_GRP";
					XmlNode node3 = m_guiData.CreateNode( XmlNodeType.Element, grpTypeID, "" );
					bool cpVersionMismatch = false;
					ReadAndUnpackOneBlock( ref interfaceRCPCtrl, bytePartIdEncoding, typeID, ref cpVersionMismatch, ref node3 );
					if ( setProgressBar != null ) {
						total = total + 10; 
						setProgressBar( 10 );
					}
					m_securityPartition.AppendChild( node3 );

					// read / unpack the FEAT_DESCR_CMP_TYPE
					typeID = "FEAT_DESCR_CMP_TYPE";
					grpTypeID = typeID + "_GRP";
					XmlNode node4 = null ;
					try
					{
						node4 = m_guiData.CreateNode( XmlNodeType.Element, grpTypeID, "" );
					} catch {
						CCustomException ex = CCustomExceptionHandler.CreateException(
												Convert.ToUInt32( CCustomException.HRESULT.CREATE_NODE_FAILURE,
												System.Globalization.NumberFormatInfo.InvariantInfo ), 
												this.GetType().ToString(), 
												"ReadCodeplug",
												Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
						throw ex;
					}
					ReadAndUnpackOneBlock( ref interfaceRCPCtrl, bytePartIdEncoding, typeID, ref cpVersionMismatch, ref node4 );
					if ( setProgressBar != null ) {
						total = total + 10; 
						setProgressBar( 10 );
					}
					m_securityPartition.AppendChild( node4 );              

					// save feature flags into device info for entire application
					XmlDocument doc;
					// FeatSettings is set before the UCL and application partitions are unpacked.
					// The cache is cleared so that later lookups do not use values cached before
					// the flags were known.
					GetFeatureFlds( node4["FEAT_DESCR_CMP_TYPE"], out doc );
					deviceInfo.FeatSettings = doc;
					CleanCache();

					// read mackinaw data
					ArrayList dataMackinaw;
					byte[] bufRead = null;
					uint readLen = 0;

					interfaceRCPCtrl.ReadPartition( 0x93, ref bufRead, ref readLen );
					// total counts the bytes read plus fixed steps. With a callback these are 10 +
					// 10 + 5 + 10 + 20 + 10 = 65. With partitions of 1000 and 4000 bytes that
					// gives 5065; without a callback it is just 5000. Steps reported inside
					// UnpackAppUCLPartition are not added to total.
					total = total + readLen;
					if ( setProgressBar != null ) {
						total = total + 5; 
						setProgressBar( 5 );
					}
					CvtBufArray2ArrayList( bufRead, out dataMackinaw );
					NoEmptyArrayListAllowed( dataMackinaw );
					UnpackAppUCLPartition( "UCL_PARTITION", dataMackinaw, ref autoCorrectionReq, setProgressBar );

					// read application data and auto-correct/data coherence	
					ArrayList dataEncodings;
					bufRead = null;
					readLen = 0;

					interfaceRCPCtrl.ReadPartition( 128, ref bufRead, ref readLen );
					total = total + readLen;
					if ( setProgressBar != null ) {
						total = total + 10;
						setProgressBar( 10 );
					}
					CvtBufArray2ArrayList( bufRead, out dataEncodings );
					NoEmptyArrayListAllowed( dataEncodings );
					UnpackAppUCLPartition( APP_PARTITION, dataEncodings, ref autoCorrectionReq, setProgressBar );
					// CvtMackinaw2Matrix runs only after both the UCL and application partitions
					// are unpacked.
					CvtMackinaw2Matrix( ref cpXmlHandling.guiData );

					AttachCSPartition( ref interfaceRCPCtrl, ref m_guiData );
					AttachCPVer();

					string model;
					deviceInfo.GetModel( out model );

					// Radio have language pack then add Language pack information
					if ( model.Equals( "Phoenix_Morpheus" ) || model.Equals( "Phoenix_Neo" ) ) {
						string langRadioDetails = string.Empty;
						// Read the Language Pack meta data/version info of radio
						ReadLangPackInfo( interfaceRCPCtrl, ref langRadioDetails );
						LoadXmlString( ref langRadioInfo, langRadioDetails );

						XmlNode langRadioNode = langRadioInfo.DocumentElement["CS_LANGPACK_TYPE_GRP"];
						if ( langRadioNode == null ) {
							CCustomException ex = CCustomExceptionHandler.CreateException( Convert.ToUInt32( CCustomException.HRESULT.XML_EXCEPTION,
													System.Globalization.NumberFormatInfo.InvariantInfo ), 
													this.GetType().ToString(), READ_DEVICE,
													Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
							throw ex;
						}
						// The language pack group is copied only when it has more than one child.
						// ImportNode is needed because langRadioNode belongs to langRadioInfo, not
						// to guiData.
						if ( langRadioNode.ChildNodes.Count > 1 ) {
							// if has langpack, then add them to "codeplug" set
							XmlElement langRadioPartition = m_guiData.CreateElement( "CS_LANGPACK_PARTITION" );
							langRadioPartition.AppendChild( m_guiData.ImportNode( langRadioNode, true ) );
							m_guiData.DocumentElement.AppendChild( langRadioPartition );
						}
					}
					// Used in order to remove "NONE" group which is getting issue when import in the codeplug write process.
					XmlNode appPartitionNode = cpXmlHandling.guiData.DocumentElement.SelectSingleNode( "//" + APP_PARTITION );
					string sortType = "None";

					// Each _GRP child of the application partition that lacks SortType gets
					// "None". Inside a group ending in DLH_TYPE_GRP, sortType is reset per group
					// but not per child. Once a ZN_PER_ASGN_DLT_TYPE child is seen, it and every
					// later child without SortType get "Position". Existing SortType attributes
					// are never overwritten.
					for (int node = 0; node < appPartitionNode.ChildNodes.Count; ++node) {
						XmlNode childNode = appPartitionNode.ChildNodes[node];
						sortType = "None";
						if (childNode.Name.EndsWith("_GRP", StringComparison.Ordinal)) {
							if (childNode.Attributes["SortType"] == null) {
								XmlAttribute sortAttrib = cpXmlHandling.guiData.CreateAttribute("SortType");
								sortAttrib.Value = sortType;
								childNode.Attributes.Append(sortAttrib);
							}
							// Used to check & update if any scanlist(s) is/are removed through FW, then only need to send scanlist Position with delete action.
							// If scanlist is/are added then need to revert this Position update.
							if (childNode.Name.EndsWith(DLH_TYPE_GRP, StringComparison.Ordinal)) {
								for (int scanListNode = 0; scanListNode < childNode.ChildNodes.Count; ++scanListNode) {
									XmlNode scanListChildNode = childNode.ChildNodes[scanListNode];
									if (scanListChildNode.Name.Equals("ZN_PER_ASGN_DLT_TYPE")) {
										sortType = "Position";
									}
									if (scanListChildNode.Attributes["SortType"] == null) {
										XmlAttribute scanListSortAttrib = cpXmlHandling.guiData.CreateAttribute("SortType");
										scanListSortAttrib.Value = sortType;
										scanListChildNode.Attributes.Append(scanListSortAttrib);
									}
								}
							}
						}
					}
					// clean all caches
					CleanCache();
					// These run only after all partitions, the language pack and the SortType
					// attributes are in guiData, so ChkEntireCP checks the complete codeplug.
					SetupFieldsBeforeIntegrityChecking();
					cpXmlHandling.SystemKeyPreprocess();
					cpXmlHandling.ChkEntireCP( false, ref autoCorrectionReq );
					if ( setProgressBar != null ) {
						total = total + 20;
						setProgressBar( 20 );
					}
					if ( setProgressBar != null ) {
						total = total + 10; 
						setProgressBar( 10 );
					}
					pbarCount = total;
					// The full read returns here and sets pbarCount itself; the code after the if
					// chain only runs for DEVICEINFO.
					return;
				} else if ( retrievedXML == DEVICEINFO ) {
					// load info records
					XmlDocument doc = new XmlDocument();
					doc.LoadXml( "<UPDATES></UPDATES>" );

					// get the model number of the device	
					byte bytePartIdEncoding = 0;
					bytePartIdEncoding = 129;
					string typeID = string.Empty;
					typeID = "RADIO_SECURITY_INFO_CMP_TYPE";
					// Blocks read here go directly under the UPDATES root of a separate document,
					// and guiData is not touched.
					XmlNode infoNode = doc.DocumentElement;
					ReadAndUnpackOneBlock( ref interfaceRCPCtrl, bytePartIdEncoding, typeID,
																 ref autoCorrectionReq, ref infoNode );
					
					XmlNode modelNumNode = infoNode[ "RADIO_SECURITY_INFO_CMP_TYPE" ][ "RS_MODELNUM" ];
					if ( modelNumNode == null ) {
						CCustomException ex = CCustomExceptionHandler.CreateException( 
													Convert.ToUInt32( CCustomException.HRESULT.NO_MODEL_NUM_FIND,
													System.Globalization.NumberFormatInfo.InvariantInfo ), 
													this.GetType().ToString(), 
													READ_DEVICE,
													Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
						throw ex;
					}
					string c_ModelNumber = modelNumNode.InnerText;

					string modelName = string.Empty;
					string modelGroup = string.Empty;
					string modelId = string.Empty;
					if ( !modelHandler.ValidateModel( c_ModelNumber, ref modelName, ref modelGroup, ref modelId ) ) {
						CCustomException ex = CCustomExceptionHandler.CreateException( 
													Convert.ToUInt32( CCustomException.HRESULT.INVALID_MODEL_NUMBER,
													System.Globalization.NumberFormatInfo.InvariantInfo ), 
													this.GetType().ToString(), 
													READ_DEVICE,
													Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
						throw ex;
					}

					// append Model name, not number
					modelName = "Phoenix_" + modelName;
					modelNumNode = doc.CreateNode( XmlNodeType.Element, MODEL_TYPE, "" );
					modelNumNode.InnerText = modelName;
					infoNode.AppendChild( modelNumNode );
					bytePartIdEncoding = 128;
					typeID = "RAD_APP_INFO_CMP_TYPE";
					string infoRootTypeID = string.Empty;
					infoRootTypeID = typeID + "_GRP";
					modelNumNode = doc.CreateNode( XmlNodeType.Element, infoRootTypeID, "");
					ReadAndUnpackOneBlock( ref interfaceRCPCtrl, bytePartIdEncoding, typeID, 
																ref autoCorrectionReq, ref modelNumNode );

                    // find the LPG up to date of the app partition
                    string result = string.Empty;
                    xmlProcecss.GetFieldValue("RI_LPGDATE", 0, -1, ref modelNumNode, ref result);

					modelNumNode = doc.CreateNode( XmlNodeType.Element, "RI_LPGDATE", "" );
					modelNumNode.InnerText = result;
					infoNode.AppendChild( modelNumNode );

					modelNumNode = doc.CreateNode( XmlNodeType.Element, infoRootTypeID, "" );
					ReadAndUnpackOneBlock( ref interfaceRCPCtrl, bytePartIdEncoding, typeID, 
																ref autoCorrectionReq, ref modelNumNode );
																
					xmlProcecss.GetFieldValue("RI_LPGDATE", 0, -1, ref modelNumNode, ref result);
					modelNumNode = doc.CreateNode( XmlNodeType.Element, "RI_LPGDATE", "" );
					modelNumNode.InnerText = result;
					infoNode.AppendChild( modelNumNode );

					// obtain the firmware version
					string fwVerString = string.Empty; 
					GetRadioFWVer( interfaceRCPCtrl, ref fwVerString );

					modelNumNode = doc.CreateNode( XmlNodeType.Element, CS_FWVER, "" );
					modelNumNode.InnerText = fwVerString;
					infoNode.AppendChild( modelNumNode );

					// retrieved xml string
					retrievedXML = doc.OuterXml;
					if ( setProgressBar != null ) {
						total = total + 2; 
						setProgressBar( 2 );
					}
				}
				else {
					CCustomException ex = CCustomExceptionHandler.CreateException( 
												Convert.ToUInt32( CCustomException.HRESULT.NOT_CODEPLUG_NOR_DEVICE,
												System.Globalization.NumberFormatInfo.InvariantInfo ), 
												this.GetType().ToString(), 
												READ_DEVICE,
												Environment.StackTrace.ToString( System.Globalization.NumberFormatInfo.InvariantInfo ) );
					throw ex;
				}
				pbarCount = total;

			} catch ( CCustomException p_ex ) {
				// The progress reached so far travels with the custom exception and in pbarCount.
				// The cache is cleared on both failure paths.
				p_ex.pBarCount = total;
				CleanCache();
				pbarCount = total;
				throw p_ex; 
			} catch ( Exception p_e ) {
				CleanCache();
				
				CCustomExceptionHandler.HandleE( p_e );
			} finally {
				RedoUndoIndicator.NeedsRedoUndo = true; // Because read process completed.
			}
		}
		#endregion
	}
	#endregion
}
