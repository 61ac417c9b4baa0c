/*
 * Caches XPath node-list lookups against the availability XML root of the owning CFldRange, keyed
 * by the exact XPath string the caller passes. GetNodeList is the only read path. It first applies
 * any pending refresh, then returns the stored list, or runs SelectNodes and stores the result
 * before returning it. NeedFreshCache only raises a flag, so the table is actually emptied on the
 * next GetNodeList. ClearCache and RemoveFromCache empty entries at once, and the dropped keys are
 * queried again on their next use.
 */
using System.Xml;
using phoenix_cpservices;
using System.Collections;
using phoenix_cpservices.CFSAppFeatures;

namespace phoenix_cpservices
{
	partial class CFldRange
	{
        internal class CAvailNodeCache
        {
            private CFldRange fldRange;
            private bool needFresh = true;
            /// <summary>
            /// Maps each XPath string to the XmlNodeList that SelectNodes returned for it. An empty
            /// result list is stored as well, so a tag with no nodes is not queried again until its
            /// key is removed or the table is cleared.
            /// </summary>
            private Hashtable nodeListHashTable = new Hashtable();

            public CAvailNodeCache(CFldRange fldRange)
            {
                this.fldRange = fldRange;
                this.NeedFreshCache();
            }

            public void NeedFreshCache()
            {
                this.needFresh = true;
            }

            public void ClearCache()
            {
                this.nodeListHashTable.Clear();
            }


            // Get XmlNodeList from cache.
            public XmlNodeList GetNodeList(string tagName)
            {
                XmlNodeList availNodes = null;

                // This must run before the ContainsKey test, so that a pending refresh empties the
                // table before any stale list could be returned.
                this.CheckCacheStatus();

                if (this.nodeListHashTable.ContainsKey(tagName))
                {
                    //fetch the value from the cache
                    this.FindNodeInTable(tagName, out availNodes);
                }
                else
                {
                    //fetch the value from the xml and cache it
                    this.SetInTable(tagName);
                    this.FindNodeInTable(tagName, out availNodes);
                }

                return availNodes;
            }

            private void FindNodeInTable(string tagName, out XmlNodeList xmlNodes)
            {
                xmlNodes = (XmlNodeList)this.nodeListHashTable[tagName];
            }

            // Store XmlNodeList in cache.
            private void SetInTable(string tagName)
            {
                XmlNodeList availNodeList = this.fldRange.availXmlRoot.SelectNodes(tagName);
                
                // Hashtable.Add throws on a duplicate key. It is reached only after GetNodeList
                // found the key missing, and GetNodeList is the only caller.
                this.nodeListHashTable.Add(tagName, availNodeList);
            }

            public void RemoveFromCache(params string[] fields)
            {
                foreach (string field in fields)
                {
                    // Keys must match the exact strings given to GetNodeList, such as a tag and
                    // the tag plus "/VALID". Keys that are absent are skipped silently.
                    if (this.nodeListHashTable.ContainsKey(field))
                    {
                        this.nodeListHashTable.Remove(field);
                    }
                }
            }

            private void CheckCacheStatus()
            {
                if (this.needFresh)
                {
                    this.ClearCache();
                    this.needFresh = false;
                }
            }
        }
	}
}
