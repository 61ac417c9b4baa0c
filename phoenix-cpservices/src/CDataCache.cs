/*
 * Indexes every element of one XmlDocument by tag name, then ListID, then ListLetID, so that
 * lookups need no tree walk. The first Retrieve call for a document builds the index and
 * subscribes to that document's NodeInserted and NodeRemoved events, which keep the index in step
 * with later edits. A call with a different document drops the old index and its event
 * subscriptions, then indexes the new one. Throughout, -1 serves both as the key for a missing
 * ListID or ListLetID attribute and as the wildcard in lookups.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using custom_exception;

namespace phoenix_cpservices
{
	/// <summary>
	/// Summary description for CDataCache.
	/// </summary>
	internal class CDataCache
	{
		/// <summary>
		/// Three levels of Hashtable: element name maps to a table keyed by ListID, whose values
		/// map ListLetID to the XmlNode itself.
		/// </summary>
		private Hashtable tbCache;		
		private XmlDocument xmlOwnerDoc;		

		/// <summary>
		/// Created once in the constructor; these are the delegate instances that Load attaches and
		/// ClearCache detaches.
		/// </summary>
		private XmlNodeChangedEventHandler nodeInsertedEnvent;
		private XmlNodeChangedEventHandler nodeRemovedEnvent;

		public CDataCache()
		{		
			this.tbCache = new Hashtable();
			this.xmlOwnerDoc = null;

			this.nodeInsertedEnvent = new XmlNodeChangedEventHandler(this.xmlOwnerDoc_NodeInserted);
			this.nodeRemovedEnvent = new XmlNodeChangedEventHandler(this.xmlOwnerDoc_NodeRemoved);
		}

		/// <summary>
		/// Returns at once when asked to load the document that is already indexed, so repeated
		/// lookups on one document do not rebuild the index.
		/// </summary>
		private void Load(XmlDocument xmlDoc)
		{
			if ((this.xmlOwnerDoc != null) && (this.xmlOwnerDoc.Equals(xmlDoc)))
			{
				return;
			}

			// Clears the index and detaches the handlers from the previous document, so its later
			// edits no longer reach this cache.
			this.ClearCache();

			this.xmlOwnerDoc = xmlDoc;			
			this.AddNodes(xmlDoc.DocumentElement);						

			// Subscribes only after the initial walk, so the walk itself does not depend on the
			// events.
			this.xmlOwnerDoc.NodeInserted += this.nodeInsertedEnvent;
			this.xmlOwnerDoc.NodeRemoved += this.nodeRemovedEnvent;
		}

		/// <summary>
		/// Empties the index and unhooks the document, leaving the cache as new; the next Retrieve
		/// call reindexes whatever document it is given.
		/// </summary>
		public void ClearCache()
		{
			this.tbCache.Clear();

			if (this.xmlOwnerDoc != null)
			{
				this.xmlOwnerDoc.NodeInserted -= this.nodeInsertedEnvent;
				this.xmlOwnerDoc.NodeRemoved -= this.nodeRemovedEnvent;
				this.xmlOwnerDoc = null;
			}
		}

		private void xmlOwnerDoc_NodeRemoved(object sender, XmlNodeChangedEventArgs e)
		{
			this.RemoveNodes(e.Node);
		}

		/// <summary>
		/// Indexes the whole inserted subtree, but only when the node has an OwnerDocument.
		/// </summary>
		private void xmlOwnerDoc_NodeInserted(object sender, XmlNodeChangedEventArgs e)
		{
			if (e.Node.OwnerDocument != null)
				this.AddNodes(e.Node);
		}

		/// <summary>
		/// Recursive walk that skips null and non-element nodes; ListID and ListLetID are parsed as
		/// invariant integers, and an absent attribute gives -1.
		/// </summary>
		private void AddNodes(XmlNode root)
		{
			if ((root == null) || (root.NodeType != XmlNodeType.Element))
			{
				return;			
			}

			int iListID = -1;
			int iListLetID = -1;

			if (root.Attributes["ListID"] != null)			
			{
				iListID = int.Parse(root.Attributes["ListID"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
			}

			if (root.Attributes["ListLetID"] != null)
			{
				iListLetID = int.Parse(root.Attributes["ListLetID"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
			}

			if (!this.tbCache.ContainsKey(root.Name))
			{
				this.tbCache.Add(root.Name, new Hashtable());
			}
			Hashtable htTmp = (Hashtable)this.tbCache[root.Name];
			if (!htTmp.ContainsKey(iListID))
			{
				htTmp.Add(iListID, new Hashtable());
			}
			Hashtable htTmp2 = (Hashtable)htTmp[iListID];
			// If two elements share a name, ListID and ListLetID, only the first one reached is
			// kept; later ones are not indexed.
			if (!htTmp2.ContainsKey(iListLetID))
			{
				htTmp2.Add(iListLetID, root);
			}

			foreach (XmlNode node in root.ChildNodes)
			{
				this.AddNodes(node);
			}
		}

		/// <summary>
		/// Mirror of AddNodes: computes the same three keys and recurses into child elements.
		/// </summary>
		private void RemoveNodes(XmlNode root)
		{
			if ((root == null) || root.NodeType != XmlNodeType.Element)			
			{
				return;
			}

			string sTagName = root.Name;
			int iListID = -1;
			int iListLetID = -1;

			if (root.Attributes["ListID"] != null)
			{
				iListID = int.Parse(root.Attributes["ListID"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
			}
			if (root.Attributes["ListLetID"] != null)
			{
				iListLetID = int.Parse(root.Attributes["ListLetID"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
			}

			if (this.tbCache.ContainsKey(sTagName))
			{
				Hashtable htTmp = (Hashtable)this.tbCache[sTagName];
				
				if (htTmp.ContainsKey(iListID))
				{
					Hashtable htTmp2 = (Hashtable)htTmp[iListID];

					// Removes the entry only if it refers to this very node, so removing a
					// duplicate that was never indexed leaves the indexed one in place.
					if (htTmp2.ContainsKey(iListLetID) && (htTmp2[iListLetID] == root))
					{
						htTmp2.Remove(iListLetID);

						// Prunes empty tables bottom-up, so a tag with no remaining nodes
						// disappears from tbCache and ContainsKey(tag) stays a true existence
						// test.
						if (htTmp2.Count == 0)
						{
							htTmp.Remove(iListID);

							if (htTmp.Count == 0)
							{
								this.tbCache.Remove(sTagName);
							}
						}
					}
				}
			}

			foreach (XmlNode node in root.ChildNodes)
			{
				if (node.NodeType.Equals(XmlNodeType.Element))
				{
					this.RemoveNodes(node);
				}
			}
		}
		
		/// <summary>
		/// Returns one indexed node, or null if none matches; an iListID or iListLetID of -1
		/// matches any value at that level.
		/// </summary>
		public XmlNode RetrieveSingleNode(XmlDocument xmlSrcDoc, string sTagName, int iListID, int iListLetID)
		{
			XmlNode retNode = null;
			try
			{
				if (xmlSrcDoc == null)
				{
					CCustomException ce = CCustomExceptionHandler.CreateException(CCustomException.PHX_INVALID_PARM_INXML, this.GetType().ToString(), "CDataCache", Environment.StackTrace.ToString());
					throw ce;
				}

				// Switching documents rebuilds the index, so alternating between two documents
				// reindexes on every call.
				if ( (this.xmlOwnerDoc == null) || (!this.xmlOwnerDoc.Equals(xmlSrcDoc)) )
				{
					this.Load(xmlSrcDoc);
				}

				if (this.tbCache.ContainsKey(sTagName))
				{
					// With the wildcard, the result is whichever entry the Hashtable enumerates
					// first, which is not guaranteed to be document order.
					if (iListID == -1)
					{
						foreach (Hashtable ht in ((Hashtable)this.tbCache[sTagName]).Values)
						{
							foreach (XmlNode node in ht.Values)
							{
								retNode = node;
								break;
							}
							break;
						}						
					}
					else if (((Hashtable)this.tbCache[sTagName]).ContainsKey(iListID))
					{
						Hashtable htTmp = (Hashtable)((Hashtable)this.tbCache[sTagName])[iListID];

						if (iListLetID == -1)
						{
							foreach (XmlNode node in htTmp.Values)
							{
								retNode = node;
								break;
							}
						}
						else if (htTmp.ContainsKey(iListLetID))
						{
							retNode = (XmlNode)htTmp[iListLetID];
						}
					}
				}
			}
			catch (CCustomException ce)
			{
				throw ce;
			}
			catch (Exception e)
			{
				// Any failure other than the null-document check is passed to HandleE, and if that
				// returns, the method returns retNode as it stood, possibly null.
				CCustomExceptionHandler.HandleE(e);
			}
			return retNode;
		}

		public XmlNode RetrieveSingleNode(XmlDocument xmlSrcDoc, string sTagName, int iListID)
		{
			return this.RetrieveSingleNode(xmlSrcDoc, sTagName, iListID, -1);
		}

		public XmlNode RetrieveSingleNode(XmlDocument xmlSrcDoc, string sTagName)
		{
			return this.RetrieveSingleNode(xmlSrcDoc, sTagName, -1, -1);
		}

		/// <summary>
		/// The result shape depends on the arguments. iListID -1 gives the cache's own ListID
		/// table, whose values are inner tables. A known iListID with iListLetID -1 gives the
		/// cache's own ListLetID-to-node table. A given iListLetID gives a new table of zero or one
		/// entry. The result is null when the tag or ListID is not indexed. The first two are not
		/// copies.
		/// </summary>
		public Hashtable RetrieveNodes(XmlDocument xmlSrcDoc, string sTagName, int iListID, int iListLetID)
		{
			Hashtable retNodes = null;

			try
			{
				if (xmlSrcDoc == null)
				{
					CCustomException ce = CCustomExceptionHandler.CreateException(CCustomException.PHX_INVALID_PARM_INXML, this.GetType().ToString(), "CDataCache", Environment.StackTrace.ToString());
					throw ce;
				}

				if ( (this.xmlOwnerDoc == null) || (!this.xmlOwnerDoc.Equals(xmlSrcDoc)) )
				{
					this.Load(xmlSrcDoc);
				}

				if (this.tbCache.ContainsKey(sTagName))
				{
					if (iListID == -1)
					{
						retNodes = (Hashtable)this.tbCache[sTagName];
					}
					else if (((Hashtable)this.tbCache[sTagName]).ContainsKey(iListID))
					{
						retNodes = (Hashtable)((Hashtable)this.tbCache[sTagName])[iListID];
						
						if (iListLetID != -1)
						{
							// A new table is built here, so the caller gets only the requested
							// ListLetID rather than the whole shared inner table.
							Hashtable htTmp = new Hashtable();
							if (retNodes.ContainsKey(iListLetID))
								htTmp.Add(iListLetID, (XmlNode)retNodes[iListLetID]);
							retNodes = htTmp;
						}
					}
				}
			}
			catch (CCustomException ce)
			{
				throw ce;
			}
			catch (Exception e)
			{
				CCustomExceptionHandler.HandleE(e);
			}
			return retNodes;
		}

		/// <summary>
		/// Same matching as RetrieveSingleNode, but returns every match flattened into a list, and
		/// an empty list rather than null when nothing matches.
		/// </summary>
		public List<XmlNode> RetrieveNodeList(XmlDocument xmlSrcDoc, string sTagName, int iListID, int iListLetID)
		{
			List<XmlNode> retNodes = new List<XmlNode>();

			try
			{
				if (xmlSrcDoc == null)
				{
					CCustomException ce = CCustomExceptionHandler.CreateException(CCustomException.PHX_INVALID_PARM_INXML, this.GetType().ToString(), "CDataCache", Environment.StackTrace.ToString());
					throw ce;
				}

				if ((this.xmlOwnerDoc == null) || (!this.xmlOwnerDoc.Equals(xmlSrcDoc)))
				{
					this.Load(xmlSrcDoc);
				}

				if (this.tbCache.ContainsKey(sTagName))
				{
					if (iListID == -1)
					{
						foreach (Hashtable ht in ((Hashtable)this.tbCache[sTagName]).Values)
						{
							foreach (XmlNode node in ht.Values)
							{
								retNodes.Add(node);
							}
						}
					}
					else if (((Hashtable)this.tbCache[sTagName]).ContainsKey(iListID))
					{
						Hashtable htTmp = (Hashtable)((Hashtable)this.tbCache[sTagName])[iListID];

						if (iListLetID == -1)
						{
							foreach (XmlNode node in htTmp.Values)
							{
								retNodes.Add(node);
							}
						}
						else if (htTmp.ContainsKey(iListLetID))
						{
							retNodes.Add((XmlNode)htTmp[iListLetID]);
						}
					}
                    
				}
                // The list is reversed from the Hashtable's enumeration order before it is
                // returned.
                if (retNodes.Count > 1)
                {
                    retNodes.Reverse();
                }
			}
			catch (CCustomException ce)
			{
				throw ce;
			}
			catch (Exception e)
			{
				CCustomExceptionHandler.HandleE(e);
			}
			return retNodes;
		}

		public List<XmlNode> RetrieveNodeList(XmlDocument xmlSrcDoc, string sTagName, int iListID)
		{
			return this.RetrieveNodeList(xmlSrcDoc, sTagName, iListID, -1);
		}

		public List<XmlNode> RetrieveNodeList(XmlDocument xmlSrcDoc, string sTagName)
		{
			return this.RetrieveNodeList(xmlSrcDoc, sTagName, -1, -1);
		}
	}
}
