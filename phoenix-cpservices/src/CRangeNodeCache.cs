/*
 * Caches single-node lookups: GetNode resolves a tag name against the owning CFldRange's range XML
 * root with SelectSingleNode and stores the result, including null when no node matches.
 * NeedFreshCache only raises a flag, and the next GetNode empties the table before looking
 * anything up. ClearCache is private, so the flag is the only way outside code can trigger a
 * refresh. GetFixedRange relies on this cache to find a field's range definition.
 */
using System.Xml;
using phoenix_cpservices;
using System.Collections;
using phoenix_cpservices.CFSAppFeatures;

namespace phoenix_cpservices
{
	partial class CFldRange
	{
        internal class CRangeNodeCache
        {
            private CFldRange fldRange;
            private bool needFresh = true;
            private Hashtable nodeHashTable = new Hashtable();

            public CRangeNodeCache(CFldRange fldRange)
            {
                this.fldRange = fldRange;
                this.NeedFreshCache();
            }

            public void NeedFreshCache()
            {
                this.needFresh = true;
            }

            private void ClearCache()
            {
                this.nodeHashTable.Clear();
            }

            public void GetNode(string tagName, out XmlNode xmlNode) 
            {
                xmlNode = null;

                // This must run before the lookup, so a pending refresh cannot return a node
                // cached before it.
                this.CheckCacheStatus();

                if (this.nodeHashTable.ContainsKey(tagName))
                {
                    //fetch the value from the cache
                    FindNodeInTable(tagName, out xmlNode);
                }
                else
                {
                    //fetch the value from the xml and cache it
                    SetInTable(tagName);
                    FindNodeInTable(tagName, out xmlNode);
                }
            }

            // Get XmlNode from cache.
            private void FindNodeInTable(string tagName, out XmlNode xmlNode)
            {
                xmlNode = (XmlNode)this.nodeHashTable[tagName];
            }

            // Store XmlNode in cache.
            private void SetInTable(string tagName)
            {
                XmlNode rangeNode = this.fldRange.rangeXmlRoot.SelectSingleNode(tagName);

                // Null is stored for an absent tag, so later calls return null straight from the
                // table without querying again. GetFixedRange treats that null as not found.
                this.nodeHashTable.Add(tagName, rangeNode);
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
