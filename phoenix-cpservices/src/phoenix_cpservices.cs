using System;
using System.Globalization;
using System.Diagnostics;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using custom_exception;
using modelhandler;

namespace phoenix_cpservices
{
	/// <summary>
	/// This takes care of the stop-gap situation where if the error ID is
	/// not identified, it displays a generic error.  This should really be
	/// moved into the Infrastructure structure.
	/// </summary>
	public class CErrorHandling
	{
		public const string IDATABASE		= "Database";
		public const string SLASHT			= "\t";	//add a tab character to the header of the text messages

		/// <summary>
		/// True only when the message starts with a number and a tab and that number is an HRESULT
		/// member. A message without a tab gives false.
		/// </summary>
		public bool CheckErrorCode( Exception exception )
		{
			string sErrorMessage = exception.Message;
			int iTabIndex = sErrorMessage.IndexOf( SLASHT, 0, StringComparison.Ordinal );
			// If no tab exists, the idea is to skip over
			// the error header check.
			if ( iTabIndex < 0 )
			{
				// skip
				return false;
			}

			uint uErrorCode = 0;
			try
			{
				// The message form is "<code>\t<text>", and only the text before the first tab is
				// parsed. An empty prefix, a non-number, or a value above UInt32.MaxValue all end
				// in error 1102.
				uErrorCode = UInt32.Parse( sErrorMessage.Substring( 0, iTabIndex ), NumberFormatInfo.InvariantInfo );
			}
			catch
			{
				// If we cannot parse the error id, there
				// is nothing we can do, so we fail this.
				// Really, this only happens if someone 
				// changed the error string, and in those
				// cases, it is not accurate to start with.
				uint errorID = 1102u;
				custom_exception.CCustomException ce = CCustomExceptionHandler.CreateException( errorID, GetType().ToString(), "CheckErrorCode", Environment.StackTrace.ToString( NumberFormatInfo.InvariantInfo ) );
				throw ce;
			}

			// Checks if the error code is defined in the enumeration of error id's.
			// No assumptions are given that an error will always be defined in the
			// enumeration of error id's.
			return Enum.IsDefined( typeof (custom_exception.CCustomException.HRESULT), (CCustomException.HRESULT)uErrorCode );
		}
	}

	internal class CCustomExceptionHandler
	{
		public const string CUST_EXCPT_HNDLER = "CCustomExceptionHandler";
		// peek at the error ID 
		public static uint GetHRESULTID( CCustomException exception )
		{
			uint hresultID = 0;
			hresultID = exception.ErrorID;
			return hresultID;
		}

		// rethrow the exception...
        public static void HandleE(Exception exception)
		{
			// if it's one of ours, then rethrow it...
            if (!(CCustomException.CheckErrorIDExsists(exception)))
			{
				// ... Otherwise, hack into the exception, 
				// and swap out the head... libary constant..
                exception.Source = Convert.ToString((uint)CCustomException.HRESULT.ID_DATABASE_UNHANDLED_SYSTEM_EXCEPTION, NumberFormatInfo.InvariantInfo) + "|" + exception.Source;
                // Source now reads the code, a bar, then the old source, for example
                // "<code>|System.Xml".
                CCustomException.Rethrow(exception);
                return;
			}
			// ... Otherwise, rethrow the native exception
            CCustomException.Rethrow(exception);
		}

		public static void HandleE(Exception exception, uint newErrorID)
		{
			// if it's one of ours, then rethrow it...
			if ( !(CCustomException.CheckErrorIDExsists(exception) ))
			{
				// ... Otherwise, hack into the exception, and replace the head.
				exception.Source = Convert.ToString( newErrorID, NumberFormatInfo.InvariantInfo ) + "|" + exception.Source;
                // The same prefixing as above, with the caller's code, for example
                // "1646|System.Xml".
                CCustomException.Rethrow(exception);
			}
			else
			{
				throw exception;
			}
		}

		public static void HandleNew( object obj )
		{
			if ( obj == null )
			{
				// A null object is reported as error 1091 from this class.
				CCustomException ce = CreateException( 1091u, CUST_EXCPT_HNDLER, "HandleNew", Environment.StackTrace.ToString( NumberFormatInfo.InvariantInfo ) );
				throw ce;
			}
		}

		public static CCustomException CreateException( uint ErrorID, string ClassName, string FunctionName, string Trace )
		{
			// Every exception gets the source "Codeplug Services" and the location "ClassName,
			// FunctionName".
			CCustomException ce = new CCustomException( ErrorID, "Codeplug Services", ClassName +", "+ FunctionName, Trace );

			return ce;
		}
	} // End of class


	struct RedoUndoIndicator
	{
		public static bool NeedsRedoUndo
		{
			get
			{
				return needsRedoUndo;
			}

			set
			{
				needsRedoUndo = value;
			}
		}

		/// <summary>
		/// Shared by all instances and defaults to true. When it is false, DataDelete removes nodes
		/// without logging them, so those deletions cannot be undone.
		/// </summary>
		private static bool	needsRedoUndo = true;
	}

	/// <summary> RedoUndoHandling handles user's Redo and Undo requests on data updates.</summary> 
	/// <remarks>
	/// Log data updates history into <seealso cref="RedoUndoHistory"/> structure.
	/// Perform Redo and Undo requests using the history structure.
	///</remarks>
	/// <seealso cref="RedoUndoUserAction"/>
	/// <seealso cref="RedoUndoActionItem"/>
	internal class RedoUndoHandling
	{
		private CCPXmlHandling		theXmlHandling;
		private RedoUndoHistory		redoUndoHistory;

		///  Constructor for RedoUndoHandling. 
		///  This initializes the RedoUndoHistory.
		public RedoUndoHandling( CCPXmlHandling aXmlHandling )
		{
			theXmlHandling = aXmlHandling;
			// A depth of 1 keeps only the latest completed user action; see LogUserActionEnd.
			redoUndoHistory = new RedoUndoHistory(1);

			// throw exception if resource creation fails...
			if ( redoUndoHistory == null )
			{
				CCustomException ce = CCustomExceptionHandler.CreateException( (uint)CCustomException.HRESULT.ID_OUT_OF_MEMORY, GetType().ToString(), "RedoUndoHandling()", Environment.StackTrace.ToString( CultureInfo.InvariantCulture ) );
				throw ce;
			}
		}

		///  Reset the Document.
		public void Recover(string sCPDoc, ref XmlDocument xdGUIXMLDoc)
		{
			// History items point at nodes of the document being replaced. For that reason the
			// history is cleared and cached pointers are dropped once the new document is in
			// place.
			XmlDocument tempDoc = new XmlDocument();
			// throw exception if resource creation fails...
			if ( tempDoc == null )
			{
				CCustomException ce = CCustomExceptionHandler.CreateException( (uint)CCustomException.HRESULT.ID_OUT_OF_MEMORY, GetType().ToString(), "Recover()", Environment.StackTrace.ToString( CultureInfo.InvariantCulture ) );
				throw ce;
			}

			// Parsed into a separate document first, so a parse failure leaves the caller's
			// document, the history and the cache untouched.
			try
			{
				// load the xml cp document.
				tempDoc.LoadXml(sCPDoc);
			}
			catch
			{
				// If we encounter an error here, there
				// really isnt anything we can do. We let
				// the exception go on to the gui.
				CCustomException ce = CCustomExceptionHandler.CreateException(
																				Convert.ToUInt32(CCustomException.HRESULT.ID_CP_SVC_XML_LOAD_FAILED,NumberFormatInfo.InvariantInfo), 
																				GetType().ToString(), 
																				"RecoverCP", 
																				Environment.StackTrace.ToString( NumberFormatInfo.InvariantInfo ) );
				throw ce;
			}

			//Assign this to the document variable.
			xdGUIXMLDoc = tempDoc;
			// clear history...
			redoUndoHistory.Clear();
			// clear XmlHandling caches...
			this.theXmlHandling.NeedFreshCache();
		}

		///  Reset the Document from the merge updates.
		public void Recover(System.Xml.XmlDocument cpDoc, ref XmlDocument xdGUIXMLDoc)
		{
			// A null document is rejected with the out-of-memory code. The passed document is used
			// as it is, not copied.
			if(cpDoc == null)
			{
				// throw exception if resource creation fails...
				CCustomException ce = CCustomExceptionHandler.CreateException( (uint)CCustomException.HRESULT.ID_OUT_OF_MEMORY, GetType().ToString(), "Recover()", Environment.StackTrace.ToString( CultureInfo.InvariantCulture ) );
				throw ce;
			}

			//Assign this to the document variable.
			xdGUIXMLDoc = cpDoc;
			// clear history...
			redoUndoHistory.Clear();
			// clear XmlHandling caches...
			this.theXmlHandling.NeedFreshCache();
		}

		///  Undo last user action. 
		///  Guarantee: UNDO is sucessfully performed, if one edit has been made right before this method is called. 
		///  Member 'undoLocation' in the history structure points to 
		///  the latest 'redoable' user action. This function calls the history structure's 'Undo' function.
		//  Invariants : none
		public void Undo()
		{
			try 
			{
				redoUndoHistory.Undo();
                // Undo changes the DOM under cached node pointers, so the cache is dropped after
                // every call, even one that had nothing to undo.
                this.theXmlHandling.NeedFreshCache();
			}
			catch (CCustomException ce)
			{
				// Custom exceptions pass through unchanged; any other exception gets an error code
				// prefix in HandleE.
				throw ce;
			}
			catch (Exception exception)
			{
				
                CCustomExceptionHandler.HandleE(exception);
			}
		}

		///  Redo last user action.
		///  Guarantee: REDO is sucessfully performed, if one edit has been successfully undone right before this method is called.

		public void Redo()
		{
			try 
			{
				redoUndoHistory.Redo();
				// Same as Undo: the cache is dropped after every redo.
				this.theXmlHandling.NeedFreshCache();
			}
			catch (CCustomException ce)
			{
				throw ce;
			}
			catch (Exception exception)
			{
				
                CCustomExceptionHandler.HandleE(exception);
			}
		}

		///  Get notification of ending of updates representing an user action.
		public void EndUpdates()
		{
			// Everything logged since the previous call becomes one undo step, even when nothing
			// was logged.
			redoUndoHistory.LogUserActionEnd();
		}

		///  update CP data
		/// 
		///  xdUpdXMLDoc is a XML structure containing set of CP block updates. New blocks are added and old ones are modified.
		///  An update document holding a DELETED element is rejected. The individual block is an Object comprising of parameters and
		///  it's attributes. xdUpdXMLDoc is not closed and closing is left to the called.
		///  Invariants : CP document must have been loaded.
		public void DataUpdate( ref XmlDocument xdUpdXMLDoc )
		{
			// store the update sets in a structure that can be updated
			XmlDocument tmpDocRef = new XmlDocument();
			// throw exception if resource creation fails...
			if ( tmpDocRef == null )
			{
				CCustomException ce = CCustomExceptionHandler.CreateException( (uint)CCustomException.HRESULT.ID_OUT_OF_MEMORY, GetType().ToString(), "DataUpdate", Environment.StackTrace.ToString( CultureInfo.InvariantCulture ) );
				throw ce;
			}

			// The merge strips Overwrite attributes and SUB_TABLES children from the update nodes
			// it walks. Working on a clone keeps the caller's document unchanged. The empty
			// document created above is replaced here.
			tmpDocRef = (XmlDocument) xdUpdXMLDoc.Clone();

			// Ensure no delete CP object is found here.
			// This should never occur, but if it happens, throw an exception
			XmlNode xnDeleted = tmpDocRef.DocumentElement.SelectSingleNode("DELETED");
			// Only a DELETED element directly under the root is checked; deletions go through
			// DataDelete.
			if (xnDeleted != null)
			{
				CCustomException ce = CCustomExceptionHandler.CreateException(
					Convert.ToUInt32(CCustomException.HRESULT.ID_CP_SVC_XML_LOAD_FAILED,NumberFormatInfo.InvariantInfo), 
					GetType().ToString(), 
					"DataUpdate", 
					Environment.StackTrace.ToString( NumberFormatInfo.InvariantInfo ));

				throw ce;
			}
			// A null target means merge into the GUI data and log every change for undo.
			XmlDocument tempTargetDoc = null;

			// Call the private merge function to do the actual merge
			MergeUpdates( tmpDocRef, ref tempTargetDoc);
		}

		/// delete the specific CP data item given the item's tag name & ListID
		public void DataDelete( string sTagName, int iListID, int iListLetID )
		{
			// get the root element.
			XmlNode nodeToDelete = theXmlHandling.guiDataCache.RetrieveSingleNode(theXmlHandling.guiData, sTagName, iListID, iListLetID);

			// If we found a node, 
			if (nodeToDelete!=null)
			{
				if (RedoUndoIndicator.NeedsRedoUndo)
				{
					// Built before the removal below, because it records the previous sibling now;
					// after removal there would be none to record.
					RedoUndoDeletionItem userAction = new RedoUndoDeletionItem(nodeToDelete.ParentNode, nodeToDelete);

						if (userAction == null)
						{
							// throw exception if resource creation fails...
							CCustomException ce = CCustomExceptionHandler.CreateException( (uint)CCustomException.HRESULT.ID_OUT_OF_MEMORY, GetType().ToString(), "DeleteNode", Environment.StackTrace.ToString( CultureInfo.InvariantCulture ) );
							throw ce;
						}

					redoUndoHistory.LogAction(userAction);
				}

				// remove the node
				nodeToDelete.ParentNode.RemoveChild(nodeToDelete);
			}
			// ID not found, throw an exception.
			else
			{

				// An unknown tag, ListID and ListLetID combination is an error, and the cache is
				// not refreshed.
				CCustomException ce = CCustomExceptionHandler.CreateException(
					Convert.ToUInt32(CCustomException.HRESULT.ID_CP_SVC_INVALID_ITEM_IDENTIFIER,NumberFormatInfo.InvariantInfo), 
					GetType().ToString(), 
					"DataDelete", 
					Environment.StackTrace.ToString( NumberFormatInfo.InvariantInfo ));

				throw ce;
			}
			// Trigger a refresh of the cache.
			theXmlHandling.NeedFreshCache();
		}

	/// <summary> 
		///  Starts the merge process by processing the root element of the incoming
		///  update document. 
		///  
		///  Blocks that are replaced are inserted before the sibling that followed
		///  the removed block, all other new blocks are appended to their parent.
		/// </summary>
		/// <param name="xdUpdNodes">
		///   XmlDocument holding blocks which need to be updated/deleted/added.
		/// <example>
		///  <code>
		///  &lt;?xml version="1.0"?&gt;
		/// &lt;UPDATES&gt;
		///   &lt;SYS_VER_MAJOR_BLK ListID=0&gt;
		///     &lt;AirTimeoutTimer&gt;w&lt;/AirTimeoutTimer&gt;
		///     &lt;CompactTerminology&gt;GROUP DEFAULT MODSEL&lt;/CompactTerminology&gt;
		///   &lt;/SYS_VER_MAJOR_BLK&gt;
		///   <p>:</p>
		///   <p>:</p>
		///   &lt;SYS_VER_MAJOR_BLK ListID=2&gt;
		///     &lt;AirTimeoutTimer&gt;w&lt;/AirTimeoutTimer&gt;
		///     &lt;CompactTerminology&gt;GROUP DEFAULT&lt;/CompactTerminology&gt;
		///   &lt;/SYS_VER_MAJOR_BLK&gt;
		/// &lt;/UPDATES&gt;
		///  </code>
		/// </example>
		/// 
		/// </param>
		/// <param name="targetDoc">
		///   Document to merge into; when null the GUI data is used and
		///   the changes are logged into the redo/undo history.
		/// </param>
		/// <exception cref="Exception">Generic</exception>
		/// <exception cref="CCustomException">Custom</exception>
		/// <remarks>To be used to merge in user's updates to the Codeplug.</remarks>
		public void MergeUpdates(System.Xml.XmlDocument xdUpdNodes, ref XmlDocument targetDoc)
		{
            // get the root element.
            XmlNode updRootNode = xdUpdNodes.DocumentElement;

            // This will recursively merge in the updated statements
            // from the incoming document. Changes made are recorded
            // into the redo/undo history
            ProcessMergeNode(ref updRootNode, ref targetDoc);
		}

		/// <summary>
		///  ProcessMergeNode recursivley processes the data contained
		///  in the Updates element to the Codeplug. 
		///  
		///  Updates of existing blocks change their attributes and text in place.
		///  Blocks that are marked for replacement are removed and the incoming
		///  block is inserted in their place. Blocks that do not exist yet are
		///  appended to their parent block.
		/// </summary>
		/// <param name="xnCurrNode">
		///   Current node that is being merged
		/// </param>
		/// <param name="targetDoc">
		///   Document to merge into; when null the GUI data is used.
		/// </param>
		/// <exception cref="Exception">Generic</exception>
		/// <exception cref="CCustomException">Custom</exception>
		/// <remarks>
		///  This section has both the ability for Additions &amp; Updates as well as 
		///  Deletions. 
		/// </remarks>
		private void ProcessMergeNode( ref XmlNode xnCurrNode, ref XmlDocument targetDoc)
		{
			XmlDocument mergeDoc;
			// Nodes and attributes are created in mergeDoc because nodes from another document
			// cannot be inserted directly.
			if (targetDoc == null)
			{
				mergeDoc = theXmlHandling.guiData;
			}
			else
			{
				mergeDoc = targetDoc;
			}

			bool isNewBlock			= false;
			bool isDeleteRequested	= false;
			XmlNode preDeleteSibling = null;

		    // If it is the root node, we can ignore all of the deletion
			// and attribute overwrite ops, and just begin working with the
			// child elements.
			if (!(xnCurrNode.Equals(xnCurrNode.OwnerDocument.DocumentElement)))
			{
				//skip _GRP updates if there are no elements in the XmlNode (to support merging from old XML)
				string	blockType = xnCurrNode.Name;
				bool	bInnerText = false;
				string	sInnerText = string.Empty;

                // A _GRP element with no children has nothing to merge, so it and its subtree are
                // skipped.
                if (xnCurrNode.ChildNodes.Count == 0 && xnCurrNode.Name.EndsWith("_GRP", StringComparison.Ordinal)) 
				{
					return; //To skip group tags if no children is updated (this case is to support merging from old XML...)
				}

                // A single text child is a value to write, and an empty element clears the target
                // text. A text of "SORTTYPEVALUE" is never written, and mixed or element content
                // leaves the text as it is.
                if (xnCurrNode.ChildNodes.Count == 1 && xnCurrNode.ChildNodes[0].NodeType.Equals(XmlNodeType.Text))
				{
					if (xnCurrNode.InnerText != "SORTTYPEVALUE")
					{
						bInnerText = true;
						sInnerText = xnCurrNode.InnerText;
					}
				}
				else if (xnCurrNode.ChildNodes.Count == 0 && xnCurrNode.InnerText != "SORTTYPEVALUE")
				{
					bInnerText = true;
					sInnerText = string.Empty;
				}

                // -1 stands for an absent ListID or ListLetID. int.Parse throws on a value that is
                // not an integer.
                int blockCount = -1;
                int letterboxCount = -1;

                if (xnCurrNode.Attributes["ListID"] != null)
                    blockCount = int.Parse(xnCurrNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);

                if (xnCurrNode.Attributes["ListLetID"] != null)
                    letterboxCount = int.Parse(xnCurrNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);

                // Look into the current data base for the block, using the block type (TagName)
                // block count and letterbox count to identify the block.
                // if the block exists in the database then preform a replace on the data
                // if not, append the data block.
                XmlNode docIndex = null;
                // The combined trunking/conventional group is looked up directly in
                // the underlying conventional and trunking group tables.

                XmlNode trkGrpTableIndex = null;
                XmlNode cnvGrpTableIndex = null;

                if (targetDoc == null)
                {
                    // The combined group has no table of its own; a match in either group table
                    // counts as found.
                    if (blockType != "TRK_CNV_PER_CMP_TYPE_GRP")
                    {
                        docIndex = theXmlHandling.guiDataCache.RetrieveSingleNode(theXmlHandling.guiData, blockType, blockCount, letterboxCount);
                    }
                    else
                    {
                        cnvGrpTableIndex = theXmlHandling.guiDataCache.RetrieveSingleNode(theXmlHandling.guiData, "CNV_PER_CMP_TYPE_GRP", blockCount, letterboxCount);
                        trkGrpTableIndex = theXmlHandling.guiDataCache.RetrieveSingleNode(theXmlHandling.guiData, "TRK_PER_CMP_TYPE_GRP", blockCount, letterboxCount);
                    }
                }
                else
                {
                    // With an explicit target, the lookup goes through GetPtrToSpecificNode and
                    // nothing is logged for undo.
                    theXmlHandling.GetPtrToSpecificNode(ref targetDoc, blockType, blockCount, letterboxCount, false, out docIndex);
                }

                if ((blockType != "TRK_CNV_PER_CMP_TYPE_GRP" && docIndex != null) ||
                    (blockType == "TRK_CNV_PER_CMP_TYPE_GRP" && (cnvGrpTableIndex != null || trkGrpTableIndex != null)))
                {
                    //DLT logic handling...
                    if (((xnCurrNode.ParentNode.Name.EndsWith("CMP_TYPE_GRP", StringComparison.Ordinal) && (xnCurrNode.Name.EndsWith("CMP_TYPE", StringComparison.Ordinal))) ||
                        ((xnCurrNode.ParentNode.Name.EndsWith("DLT_TYPE", StringComparison.Ordinal)) && ((xnCurrNode.Name.EndsWith("DLH_TYPE", StringComparison.Ordinal)) ||
                        ((xnCurrNode.Name.EndsWith("DLL_TYPE", StringComparison.Ordinal)))))))
                    {
                        // CMP_TYPE rows under a CMP_TYPE_GRP and DLH or DLL rows under a DLT_TYPE
                        // are replaced whole. Under TRK_SYS_CMP_TYPE_GRP they are updated in place
                        // instead.
                        if ((xnCurrNode.ParentNode.Name.Equals("TRK_SYS_CMP_TYPE_GRP")))
                            isDeleteRequested = false;
                        else
                            isDeleteRequested = true;
                    }

                    // The match is ordinal against "TRUE", so Overwrite="true" in lower case does
                    // not replace the block.
                    if ((xnCurrNode.Name.EndsWith("DLT_TYPE", StringComparison.Ordinal)) &&
                        (((xnCurrNode.Attributes["Overwrite"]) != null) && (xnCurrNode.Attributes["Overwrite"].Value.Equals("true".ToUpper(CultureInfo.InvariantCulture), StringComparison.Ordinal))))
                    {
                        isDeleteRequested = true;
                    }

                    if (isDeleteRequested)
                    {
                        // Taken before the removal so the replacement goes back into the same
                        // position.
                        preDeleteSibling = docIndex.NextSibling;
                        // These eight types are logged as a deletion here and as an addition once
                        // the new block is in place. Other replaced types are logged later as
                        // changes to the children of the new block.
                        if ((docIndex.Name.Equals("TRK_PER_PREF_SITE_DLT_TYPE")) ||
                            (docIndex.Name.Equals("TRK_PER_AG_TG_FS_DLT_TYPE")) ||
                            (docIndex.Name.Equals("TRK_SYS_STS_ALS_DLT_TYPE")) ||
                            (docIndex.Name.Equals("TRK_SYS_MSG_ALS_DLT_TYPE")) ||
                            (docIndex.Name.Equals("TRK_SYS_SITE_ALS_DLT_TYPE")) ||
                            (docIndex.Name.Equals("TRK_SYS_CC_DLT_TYPE")) ||
                            (docIndex.Name.Equals("UCL_TRK_T2_ID_DLT_TYPE")) ||
                            (docIndex.Name.Equals("UCL_GLB_PHONE_NUMBER_DLT_TYPE")))
                        {
                            RedoUndoDeletionItem userAction = new RedoUndoDeletionItem(docIndex.ParentNode, docIndex);

                            if (userAction == null)
                            {
                                // throw exception if resource creation fails...
                                CCustomException ce = CCustomExceptionHandler.CreateException((uint)CCustomException.HRESULT.ID_OUT_OF_MEMORY, GetType().ToString(), "ProcessMergeNode", Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                                throw ce;
                            }

                            redoUndoHistory.LogAction(userAction);
                        }
                        docIndex.ParentNode.RemoveChild(docIndex);

                        // stop future processing on this node since it's be deleted.
                        isNewBlock = true;

                    }
                    // If it exists, we go through and merge new '_DLT_TYPE' attributes in
                    // to the codeplug node...
                    else
                    {
                        // This is to ensure that we save the data we are going to
                        // change in the redo/undo history.
                        XmlNode backedUpNode = null;

                        // The backup is cloned before any attribute changes. It is taken only when
                        // the update carries text and merges into the GUI data.
                        if ((bInnerText) && (targetDoc == null))
                        {
                            backedUpNode = docIndex.Clone();

                            RedoUndoModificationItem userAction = new RedoUndoModificationItem(docIndex.ParentNode, backedUpNode, docIndex);

                            if (userAction == null)
                            {
                                // throw exception if resource creation fails...
                                CCustomException ce = CCustomExceptionHandler.CreateException(1646u, GetType().ToString(), "ProcessMergeNode", Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                                throw ce;
                            }

                            redoUndoHistory.LogAction(userAction);
                        }

                        // foreach attribute update the attributes in the node.
                        for (int i = 0; i < xnCurrNode.Attributes.Count; i++)
                        {
                            // ListID and ListLetID are the lookup key and are never copied. Target
                            // attributes missing from the update are kept, and an equal value is
                            // not rewritten.
                            if ((xnCurrNode.Attributes[i].Name != "ListID") && (xnCurrNode.Attributes[i].Name != "ListLetID"))
                            {
                                string attrName = xnCurrNode.Attributes[i].Name;
                                if (docIndex.Attributes[attrName] == null)
                                {
                                    XmlAttribute xa = mergeDoc.CreateAttribute(attrName);
                                    xa.Value = xnCurrNode.Attributes[i].Value;
                                    docIndex.Attributes.Append(xa);
                                }
                                else if (docIndex.Attributes[attrName].Value != xnCurrNode.Attributes[i].Value)
                                {
                                    docIndex.Attributes[attrName].Value = xnCurrNode.Attributes[i].Value;
                                }
                            }
                        }

                        if (bInnerText)
                            docIndex.InnerText = sInnerText;
                    }
                }
                else
                {   // Ok, it doesn't exist. We'll just need to add it in as a new element after the update
                    // grp. node.

                    // Bypass the update
                    isNewBlock = true;
                }

				// Ok, if the block was deleted or not found, it is added as a new block.
				if (isNewBlock)
				{
					// Yikes, we didnt find anything like it in the DB, we need
					// to switch over to appending the new block.
					if (xnCurrNode.ParentNode.Name == "UPDATES")
					{
						// A block directly under UPDATES must already exist; only nested blocks
						// can be added.
						CCustomException ce = CCustomExceptionHandler.CreateException(
							Convert.ToUInt32(CCustomException.HRESULT.ID_CP_SVC_INVALID_ITEM_IDENTIFIER,NumberFormatInfo.InvariantInfo), 
							GetType().ToString(), 
							"ProcessMergeNode", 
							Environment.StackTrace.ToString( NumberFormatInfo.InvariantInfo ));

						throw ce;
					}

					XmlNode parentNode = xnCurrNode.ParentNode;
					string parentTagName = parentNode.Name;
					int pblockCount = -1;
					int pletterboxCount = -1;

					// The parent is found by the update parent's tag and its own ListID and
					// ListLetID, each -1 when absent.
					if (parentNode.Attributes["ListID"] != null)
						pblockCount = Convert.ToInt32(parentNode.Attributes["ListID"].Value,NumberFormatInfo.InvariantInfo);

					if (parentNode.Attributes["ListLetID"] != null)
						pletterboxCount = Convert.ToInt32(parentNode.Attributes["ListLetID"].Value,NumberFormatInfo.InvariantInfo);

					//Make edit because append doest know that he need to add a list within the list...
					// One of the possible fail inputs...
					XmlNode parentIndex;
					// In the update, a CMP_TYPE row can sit under the combined TRK_CNV group, so
					// its parent is looked up in its own group table.
					if (targetDoc == null)
					{
						// hack right here
						if (xnCurrNode.Name == "CNV_PER_CMP_TYPE")
							parentTagName = "CNV_PER_CMP_TYPE_GRP";
						else if (xnCurrNode.Name == "TRK_PER_CMP_TYPE")
							parentTagName = "TRK_PER_CMP_TYPE_GRP";

						parentIndex = theXmlHandling.guiDataCache.RetrieveSingleNode(theXmlHandling.guiData, parentTagName, pblockCount, pletterboxCount);
					}
					else
					{
						theXmlHandling.GetPtrToSpecificNode(ref targetDoc, parentTagName, pblockCount, pletterboxCount, false, out parentIndex );
					}

					// We cant find the parent node, so we need to fail
					if (parentIndex == null)
					{
						CCustomException ce = CCustomExceptionHandler.CreateException(
							Convert.ToUInt32(CCustomException.HRESULT.ID_CP_SVC_INVALID_ITEM_IDENTIFIER,NumberFormatInfo.InvariantInfo), 
							GetType().ToString(), 
							"ProcessMergeNode", 
							Environment.StackTrace.ToString( NumberFormatInfo.InvariantInfo ));

						throw ce;
					}

					//In the case DLT_TYPE, we need to remove the Overwrite attribute because it will lead to creating
					// new instances of DLT_TYPE.

					if ((xnCurrNode.Name.EndsWith("DLT_TYPE", StringComparison.Ordinal)) && (xnCurrNode.Attributes["Overwrite"]!= null))
						xnCurrNode.Attributes.Remove(xnCurrNode.Attributes["Overwrite"]);

					// A deep copy, so the new block's children arrive with it and are not recursed
					// into.
					XmlNode importedNode = mergeDoc.ImportNode(xnCurrNode, true);

					// append the new node to the parent.
					// a replaced node is inserted at the place of the deleted one
					// to keep its proper sorted sequence...
					if (isDeleteRequested && preDeleteSibling != null)
					{
						// Used when the replaced block was not the last child; otherwise the new
						// block goes to the end.
						parentIndex.InsertBefore(importedNode, preDeleteSibling);
					}
					// otherwise append it at the end
					else
					{
						parentIndex.AppendChild(importedNode);
					}

					
					// Generate an update item here.
					if (targetDoc == null)
					{
						// if delete was requested and the deleted node was not one of our
						// "special" delete blocks, each child node of the deleted node is
						// logged as a modification of the new node. Otherwise the new
						// node is logged as an addition.
						if (isDeleteRequested)
						{
							XmlNode backedUpNode = null;

							if (!((docIndex.Name.Equals("TRK_PER_PREF_SITE_DLT_TYPE")) ||
								(docIndex.Name.Equals("TRK_PER_AG_TG_FS_DLT_TYPE")) ||
								(docIndex.Name.Equals("TRK_SYS_STS_ALS_DLT_TYPE")) ||
								(docIndex.Name.Equals("TRK_SYS_MSG_ALS_DLT_TYPE")) ||
								(docIndex.Name.Equals("TRK_SYS_SITE_ALS_DLT_TYPE")) ||
								(docIndex.Name.Equals("TRK_SYS_CC_DLT_TYPE")) ||
								(docIndex.Name.Equals("UCL_TRK_T2_ID_DLT_TYPE")) ||
								(docIndex.Name.Equals("UCL_GLB_PHONE_NUMBER_DLT_TYPE"))))
							{
								foreach (XmlNode intdlt in docIndex.ChildNodes)
								{
									// Picks the first child of the new block with the same name,
									// and logs the old child as its backup.
									XmlNode backedNode = importedNode.SelectSingleNode("./"+intdlt.Name);
									backedUpNode = intdlt.Clone();

									RedoUndoModificationItem userAction = new RedoUndoModificationItem(importedNode, backedUpNode, backedNode);

									if (userAction == null)
									{
										// throw exception if resource creation fails...
										CCustomException ce = CCustomExceptionHandler.CreateException( 1646u, GetType().ToString(), "ProcessMergeNode", Environment.StackTrace.ToString( CultureInfo.InvariantCulture ) );
										throw ce;
									}

									redoUndoHistory.LogAction(userAction);
								}
							}
							else
							{
								RedoUndoAdditionItem userAction2 = new RedoUndoAdditionItem(parentIndex , importedNode);

								if (userAction2 == null)
								{
									// throw exception if resource creation fails...
									CCustomException ce = CCustomExceptionHandler.CreateException( 1646u, GetType().ToString(), "ProcessMergeNode", Environment.StackTrace.ToString( CultureInfo.InvariantCulture ) );
									throw ce;
								}

								redoUndoHistory.LogAction(userAction2);
							}
						}
						else
						{
							RedoUndoAdditionItem userAction = new RedoUndoAdditionItem(parentIndex , importedNode);

							if (userAction == null)
							{
								// throw exception if resource creation fails...
								CCustomException ce = CCustomExceptionHandler.CreateException( 1646u, GetType().ToString(), "ProcessMergeNode", Environment.StackTrace.ToString( CultureInfo.InvariantCulture ) );
								throw ce;
							}

							redoUndoHistory.LogAction(userAction);
						}
					}
				}
            }
			// If we have a new subelement,
			//  Process the new subelement and retrieve/delete subelements until we get to the
			//    actual attribute/node level.
			if (!isNewBlock)					
			{
				// Recursion edits only the child's own subtree, so the child count of this node
				// stays fixed during the loop.
				for (int i = 0; i < xnCurrNode.ChildNodes.Count; i++)
				{
                    if (xnCurrNode.ChildNodes[i].NodeType.Equals(XmlNodeType.Element))
					{
						XmlNode childNode = xnCurrNode.ChildNodes[i];
						if (childNode.Name != "TRK_SYS_CMP_TYPE" && childNode.Name != "CNV_PER_CMP_TYPE" && childNode.Name != "TRK_PER_CMP_TYPE")
						{
							ProcessMergeNode(ref childNode, ref targetDoc);
						}
						else
						{
							
							// SUB_TABLES is detached before the row is merged, so its contents are
							// not treated as children of the row block.
							XmlNode nodeWithSub = childNode.SelectSingleNode("SUB_TABLES");

							if(nodeWithSub!=null)
							{
								childNode.RemoveChild(nodeWithSub);
								XmlDocument appendDoc= new XmlDocument();
								appendDoc.AppendChild(appendDoc.CreateElement("UPDATES"));
								// Under a fresh root the sub table entries count as top-level
								// blocks. Each must already exist, because a new block directly
								// under UPDATES is rejected.
								appendDoc.FirstChild.InnerXml = nodeWithSub.InnerXml;

								XmlNode appendNode = appendDoc.FirstChild;
								ProcessMergeNode(ref childNode, ref targetDoc);

								ProcessMergeNode(ref appendNode, ref targetDoc);
							}
							else
							{
								ProcessMergeNode(ref childNode, ref targetDoc);

							}
						}

					}
				}
			}

			// Reset the cached pointers in XmlHandling, since
			// we no longer know where is anything...
			// only for the root level...
			if (targetDoc == null)
			{
				// Runs at every level that merges into the GUI data, not only at the root. Lookups
				// made for later siblings then see this level's removals and insertions.
				this.theXmlHandling.NeedFreshCache();
			}
		}   // End of ProcessMergeNode

		/// <summary>
		/// Clear all logged updates. 
		/// This function is being called in 2 scenarios - 
		/// 1) On Recover - this means clear all updates because we are reflecting from the underlying saved work
		/// 2) On Save work- again clear the change log history cause this is a fresh starting
		/// At all other time, this is being done by the data class as it parses individual user changes...
		/// </summary>
		public void ClearChangeLog()
		{
			// clear all logged updates...
			redoUndoHistory.Clear();
		}
	}

	/// <summary> RedoUndoHistory handles user's Redo and Undo requests on CP data updates.</summary>
	/// <remarks>
	/// Member 'undoLocation' points to the latest 'redoable' user action.
	/// Member 'redoLocation' points to the latest 'undoable' user action.
	/// Member 'maxUndoRedoLevel' indicates maximum number of 'user actions' redo and undo that would be supported.
	/// Member 'currUserAction' creates user action structure that logs user actions as they are being made.
	/// 
	/// Each entry in 'userActions' is one user action. A user action causes zero to many 'low level'
	/// data updates, such as adding node, deleting node, modifying node's attribute(s).
	/// See class <see cref="RedoUndoUserAction"/> for specific user action data structure.
	/// 
	/// After receiving an 'undo' or 'redo' request, this class will call class <see cref="RedoUndoUserAction"/> for complete undo or
	/// redo action. See <see cref="RedoUndoUserAction.Undo"/> and <see cref="Redo"/>. 
	/// </remarks>
	///	<seealso cref="RedoUndoUserAction"/>
	/// <seealso cref="RedoUndoActionItem"/>
	internal class RedoUndoHistory
	{
		private int								maxUndoRedoLevel;
		private RedoUndoUserAction				currUserAction;
		private LinkedListNode<RedoUndoUserAction>	undoLocation;
		private LinkedListNode<RedoUndoUserAction>	redoLocation;
		private LinkedList<RedoUndoUserAction>		userActions;
		// ** METHODS **

		/// Constructor for RedoUndoHistory
		public RedoUndoHistory(int maxUndoRedoSupported)
		{
			// With n levels the list keeps at most n completed actions. With the depth of 1 used
			// here, ending a second action drops the first.
			maxUndoRedoLevel = maxUndoRedoSupported;
			userActions = new LinkedList<RedoUndoUserAction>();

			// throw exception if resource creation fails...
			if ( userActions == null )
			{
				CCustomException ce = CCustomExceptionHandler.CreateException( (uint)CCustomException.HRESULT.ID_OUT_OF_MEMORY, GetType().ToString(), "RedoUndoHistory()", Environment.StackTrace.ToString( CultureInfo.InvariantCulture ) );
				throw ce;
			}

			currUserAction = new RedoUndoUserAction();

			// throw exception if resource creation fails...
			if ( currUserAction == null )
			{
				CCustomException ce = CCustomExceptionHandler.CreateException( (uint)CCustomException.HRESULT.ID_OUT_OF_MEMORY, GetType().ToString(), "RedoUndoHistory()", Environment.StackTrace.ToString( CultureInfo.InvariantCulture ) );
				throw ce;
			}

			// start from the NULL
			undoLocation = null;
			redoLocation = null;
		}

		///  Perform a redo action on user action history structure.
		public void Redo()
		{
			// Null when nothing has been undone since the last completed action; Redo then does
			// nothing.
			if (redoLocation != null)
			{
				redoLocation.Value.Redo();

				// set undo location to current location
				undoLocation = redoLocation;

				// move the redo pointer to undoable location
				redoLocation = redoLocation.Next;
			}
		}

		///  Perform an undo action on user action history structure.
		public void Undo()
		{
			// Null on an empty history or once every kept action has been undone.
			if (undoLocation != null)
			{
				undoLocation.Value.Undo();

				// set redo location to current location
				redoLocation = undoLocation;

				// move the undo pointer to undoable location
				undoLocation = undoLocation.Previous;
			}
		}

		// Resets the history information until the last undo request only
		private void PartialClean()
		{
			// clean part of the structure from the tail end
			if (undoLocation != null)
			{
				// Drops the undone actions after undoLocation, so a new action ends the redo
				// branch. Nothing is removed when undoLocation is null.
				while(undoLocation.Next != null)
				{
					userActions.Remove(undoLocation.Next);
				}
			}
		}

		///  Reset the history structure
		public void Clear()
		{
			// This takes care of the list that was broken on
			// the close.
			currUserAction.Clear();

			// This takes care of the stale list elements
			// as a result of a broken list
			for( LinkedListNode<RedoUndoUserAction> tnode = userActions.First; tnode != null;  tnode = tnode.Next )
			{
				// The items are cleared too, so no stored action keeps references to nodes of the
				// replaced document.
				tnode.Value.Clear();
			}

			userActions.Clear();
			undoLocation = null;
			redoLocation = null;
		}

		/// <summary>
		///  Get notification that end of the user action.
		/// Because many CP updates could be made in one action
		/// We need mechanism to identify what group of actions
		/// should be called one action. We define 'add all updates made'
		/// until now as one user action. 
		/// </summary>
		public void LogUserActionEnd()
		{
			// For the all actions performed until the last undo request cannot be 'redone'
			PartialClean();

			// If history use up, throw away the oldest undo/redo log
			if (userActions.Count >= maxUndoRedoLevel)
			{
                // Compared after PartialClean, so undone actions no longer count against the
                // limit.
                userActions.RemoveFirst();
			}

			// add 'completed user action' as the history
			userActions.AddLast(currUserAction);

			// move the undo/redo pointers to current action
			undoLocation = userActions.Last;
			// A just-completed action has nothing to redo.
			redoLocation = null;

			// start a new user action...
			currUserAction = new RedoUndoUserAction();
		}

		/// <summary>
		///  Get notification of updates being made into CP. Log these CP updates details.
		/// We store all that is needed to recover data so that user actions can be undone
		/// and redone.
		/// <example>
		///  <code>
		///  Below is the snapshot from a Delete update. Delete are log as type RedoUndoDeletionItem:
		///  &lt;SYS_VER_MAJOR_BLK ListID="0"&gt;
		///    &lt;NameList_COUNT&gt;130&lt;/NameList_COUNT&gt;
		///    &lt;CenterFrequency&gt;
		///      &lt;UnitValue&gt;170,000.000&lt;/UnitValue&gt;
		///      &lt;Overwrite&gt;false&lt;/Overwrite&gt;
		///    &lt;/CenterFrequency&gt;
		///  &lt;/SYS_VER_MAJOR_BLK&gt;
		///  Likewise here is the snapshot from a Add update. Add are log as type RedoUndoAdditionItem:
		/// &lt;SCN_DATA_GRP ListID="0"&gt;
		///    &lt;SCN_DATA ListID="0"&gt;
		///      &lt;NameList_COUNT&gt;0&lt;/NameList_COUNT&gt;
		///    &lt;/SCN_DATA&gt;
		///    &lt;SCN_DATA ListID="1"&gt;
		///      &lt;NameList_COUNT&gt;1&lt;/NameList_COUNT&gt;
		///    &lt;/SCN_DATA&gt;
		///  &lt;/SCN_DATA_GRP&gt;
		///  Finally here is the snapshot from a Modified update. Modifications are log as type
		///  RedoUndoModificationItem. 
		///  &lt;UPDATES&gt;
		///    &lt;SYS_VER_MAJOR_BLK ListID="0"&gt;
		///      &lt;AirTimeoutTimer&gt;t&lt;/AirTimeoutTimer&gt;
		///    &lt;/SYS_VER_MAJOR_BLK&gt;
		///  &lt;/UPDATES&gt;
		///  </code>
		/// </example>
		/// </summary>
		/// <param name="actionItem">
		///   Low level Redo and Undo action item. See <see cref="RedoUndoActionItem"/>.
		/// </param>
		public void LogAction(RedoUndoActionItem actionItem)
		{
			// Items collect in the open action until LogUserActionEnd closes it.
			currUserAction.AddAction(actionItem);
		}
	}

	/// <summary> One user action would consist of zero to many 'low level' action structures
	/// such as addition or deletion. See <see cref="RedoUndoActionItem"/>. One RedoUndoUserAction
	/// can be alway undone and redone.</summary>
	/// 
	/// <seealso cref="RedoUndoActionItem"/>
	/// <seealso cref="RedoUndoHistory"/>
	internal class RedoUndoUserAction
	{
		private LinkedList<RedoUndoActionItem> actionItems;

		/// Constructor for User action info
		public RedoUndoUserAction()
		{
			actionItems = new LinkedList<RedoUndoActionItem>();
		}

		///  Reset the structure
		public void Clear()
		{
			actionItems.Clear();
		}

		///		Add the Action
		/// Add a low level action item to this user action.
		public void AddAction(RedoUndoActionItem actionItem)
		{
			actionItems.AddLast(actionItem);
		}

		///  Redo each user action
		public void Redo()
		{
			for(LinkedListNode<RedoUndoActionItem> tnode = actionItems.First; tnode != null; tnode = tnode.Next)
			{
				// Forward order replays the changes in the order they were first made.
				tnode.Value.Redo();
			}
		}

		///  Undo each user action
		public void Undo()
		{
			// Reverse order, so a later item on a node is reverted before the earlier item that
			// added or placed that node.
			for(LinkedListNode<RedoUndoActionItem> tnode = actionItems.Last; tnode != null; tnode = tnode.Previous)
			{
				tnode.Value.Undo();
			}
		}
	}

	/// <summary> This is an abstract class for undo and redo easy handling
	/// action. It declares methods that is based on the underlying
	/// data operation. </summary>
	internal abstract class RedoUndoActionItem
	{
		protected XmlNode parentNode;
		protected XmlNode preSiblingNode;
		protected XmlNode backedUpNode;

		public abstract void Redo();
		public abstract void Undo();
	}

	/// <summary> This supports redo and undo of node deletion. This would include
	/// CP item being deleted.</summary>
	///	<seealso cref="RedoUndoHistory"/>
	internal class RedoUndoDeletionItem : RedoUndoActionItem
	{
		/// Constructor for deleted node
		public RedoUndoDeletionItem(XmlNode parent, XmlNode memo)
		{
			parentNode = parent;			// store the parent node
			// Recorded when the item is built, so it must be built before the node is removed. A
			// null sibling means the node was the first child; undo puts it back first, since
			// InsertAfter with a null reference inserts at the start.
			preSiblingNode = memo.PreviousSibling;			//store the sibling node that is required for undo or redo...
			backedUpNode = memo;			//store the node...
		}

		///  Handle the node significance - Deletion...
		public override void Redo()
		{
			// removes the backedUpNode from DOM structure...
			backedUpNode = parentNode.RemoveChild(backedUpNode);
		}

		///  Handle the node significance - Addition
		public override void Undo()
		{
			// Insert it after the preceeding sibling...
			backedUpNode = parentNode.InsertAfter(backedUpNode, preSiblingNode);
		}
	}

	/// <summary> This supports redo and undo of node addition. This would include 
	/// CP item being added.</summary>
	///	<seealso cref="RedoUndoHistory"/>
	internal class RedoUndoAdditionItem : RedoUndoActionItem
	{
		/// Constructor for Add node
		public RedoUndoAdditionItem(XmlNode parent, XmlNode memo)
		{
			parentNode = parent;			// store the parent node
			// Built after the node is inserted, so PreviousSibling is the node it follows; redo
			// puts it back after that node.
			preSiblingNode = memo.PreviousSibling;			//store the sibling node that is required for redo...
			backedUpNode = memo;			//store the node...
		}

		///  Handle the node significance
		public override void Redo()
		{
			// add it back to the parent after the preceeding sibling
			backedUpNode = parentNode.InsertAfter(backedUpNode, preSiblingNode);
		}

		///  Handle the node significance
		public override void Undo()
		{
			//Remove it for undo...
			backedUpNode = parentNode.RemoveChild(backedUpNode);
		}
	}

	/// <summary> This supports undo and redo of node modification. This is basically 
	/// attribute and other value updates. Note these are not value updates in to the codeplug 
	/// but other updates to a block(node) in the codeplug</summary>
	///	<seealso cref="RedoUndoHistory"/>
	internal class RedoUndoModificationItem : RedoUndoActionItem
	{
		XmlNode nodeInCodeplug;

		/// Constructor for modified node
		public RedoUndoModificationItem(XmlNode parent, XmlNode memo, XmlNode inCodeplug)
		{
			parentNode = parent;			// store the parent node
			backedUpNode = memo;
			nodeInCodeplug = inCodeplug;	// This is the opposite of memo. (Which contains the modified info)
		}

		///  Handle the node significance
		public override void Redo()
		{
			// Undo and Redo both swap states. Each Replace stores what it overwrote as the next
			// backup, so calls must alternate.
			Replace();
		}

		///  Handle the node significance
		public override void Undo()
		{
			// This supports redo-ing the activity...
			Replace();
		}

		/// Applies the attributes and text of the backed up node to the node in the codeplug
		/// and keeps the replaced state as the new backup, so the next call reverses this one.
		private void Replace()
		{
			// Cloned before any change so the state being overwritten becomes the next backup.
			XmlNode tempNode = nodeInCodeplug.Clone();  //To swap back in case of Redo....
			
			bool bInnerText = false;
			string sInnerText = string.Empty;
			if (backedUpNode.ChildNodes.Count == 1 && backedUpNode.ChildNodes[0].NodeType.Equals(XmlNodeType.Text))
			{
				if (backedUpNode.InnerText != "SORTTYPEVALUE")
				{
					bInnerText = true;
					sInnerText = backedUpNode.InnerText;
				}
			}
			else if (backedUpNode.ChildNodes.Count == 0 && backedUpNode.InnerText != "SORTTYPEVALUE")
			{
				bInnerText = true;
				sInnerText = string.Empty;
			}

			// Attributes are only added or set, never removed, so one missing from the backup
			// keeps its current value. ListID and ListLetID are never touched.
			for (int i = 0; i < backedUpNode.Attributes.Count; i++)
			{
				if ((backedUpNode.Attributes[i].Name != "ListID") && (backedUpNode.Attributes[i].Name != "ListLetID"))
				{
					string attrName = backedUpNode.Attributes[i].Name;
					if (nodeInCodeplug.Attributes[attrName] == null)
					{
						XmlAttribute xa = nodeInCodeplug.OwnerDocument.CreateAttribute(attrName);
						xa.Value = backedUpNode.Attributes[i].Value;
						nodeInCodeplug.Attributes.Append(xa);
					}
					else if (nodeInCodeplug.Attributes[attrName].Value != backedUpNode.Attributes[i].Value)
					{
						nodeInCodeplug.Attributes[attrName].Value = backedUpNode.Attributes[i].Value;
					}
				}
			}
			
			if (bInnerText)
				nodeInCodeplug.InnerText = sInnerText;
			
			
			// For example, text 5 in the codeplug and 3 in the backup: this call writes 3 and
			// keeps 5, and the next call writes 5 back.
			backedUpNode = tempNode;
		}
	}




} // end of namespace phoenix_cpservices
