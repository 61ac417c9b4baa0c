using System;
using System.Collections;
using System.Xml;




namespace phoenix_cpservices
{
	partial class CFldRange
	{
		// One level cache for Availabilty.
		internal class CacheOneLevel
		{		
			// Store store actual items.
			private Hashtable theTable = new Hashtable();

			// Constructor.
			public CacheOneLevel()
			{}

			// Clear and reinitialize cache.
			public void ClearCache()
			{
				theTable.Clear();
			}

			// Lookup Field, FieldId in cache and return availability, Value.
			// Return true if found, else return false.  
			// If not found then value of availability is not defined.
			public bool GetValue(string FieldId, out bool Value, out string typeAttr)
			{
				bool retValFound = false;

				bool retVal = false;

                // On a miss the out values stay at these defaults, with Value false.
                typeAttr = "";
				
				if (theTable.Contains(FieldId))
				{
                    CFldRange.FldAvailData fadata = (CFldRange.FldAvailData)this.theTable[FieldId];
                    retVal = fadata.fldAvailability;
                    typeAttr = fadata.fldTypeAttr;
                    retValFound = true;
				}
				
				Value = retVal;
				return retValFound;
			}

			// Add availability Value and type attribute for FieldId to the cache.
			public void AddValue(string FieldId, bool Value, string typeAttr)
			{
                // Hashtable.Add throws ArgumentException if FieldId is already cached, so add only
                // after GetValue returns false or after ClearCache.
                this.theTable.Add(FieldId, new CFldRange.FldAvailData(Value, typeAttr));
			}

		} // class - end

        /// <summary>
        /// Takes all storage and lookup from CacheOneLevel; the constructor keeps no reference to
        /// the range.
        /// </summary>
        internal class AvailCache : CacheOneLevel
        {
            public AvailCache(CFldRange aFldRange)
            {
                aFldRange.ToString();
            }
        }

        /// <summary>
        /// Holds one entry per field name. Unlike CacheOneLevel, storing a name again replaces the
        /// old entry instead of throwing.
        /// </summary>
        internal class FixedRangeCache
        {
            //Hashtable for storing cached range tags.
            private Hashtable rangeHashTable;

            //constructor
            public FixedRangeCache()
            {
                this.rangeHashTable = new Hashtable();
            }

            /// <summary>
            /// Read-only after construction. The XmlDocument is held by reference, so later changes
            /// to that document are seen by cache readers.
            /// </summary>
            class FixedRangeEntry
            {
                private string fixedString;
                private XmlDocument rangeDoc;
                private bool itemDpd;
                
                //constructor
                public FixedRangeEntry(string aFixedString, XmlDocument aRangeDoc, bool aItemDpd)
                {
                    this.fixedString = aFixedString;
                    this.rangeDoc = aRangeDoc;
                    this.itemDpd = aItemDpd;
                }
                
                public string FixedString
                {
                    get
                    {
                        return this.fixedString;
                    }
                }

                public XmlDocument RangeDoc
                {
                    get
                    {
                        return this.rangeDoc;
                    }
                }

                public bool ItemDpd
                {
                    get
                    {
                        return this.itemDpd;
                    }
                }
            }

            //method to store an entry in the cache.
            public void SetInCache(string FieldName, string Fixed, XmlDocument RangeDoc, bool ItemDpd)
            {
                FixedRangeEntry rangeEntry = new FixedRangeEntry(Fixed, RangeDoc, ItemDpd);
                // Remove first because Hashtable.Add throws on an existing key; this makes
                // SetInCache an overwrite.
                if (this.rangeHashTable.Contains(FieldName))
                {                    
                    this.rangeHashTable.Remove(FieldName);                    
                }
                this.rangeHashTable.Add(FieldName, rangeEntry);
            }

            //method to fetch an entry from the cache.
            public bool FindInCache(string FieldName, out string Fixed, out XmlDocument RangeDoc, out bool ItemDpd)
            {
                bool keyValueFound = this.rangeHashTable.ContainsKey(FieldName);
                // Defaults are set before the lookup so a miss still returns defined outs: an
                // empty string, a null document and false.
                Fixed = string.Empty;
                RangeDoc = null;
                ItemDpd = false;
                if (keyValueFound)
                {
                    FixedRangeEntry rangeEntry = (FixedRangeEntry)this.rangeHashTable[FieldName];
                    Fixed = rangeEntry.FixedString;
                    RangeDoc = rangeEntry.RangeDoc;
                    ItemDpd = rangeEntry.ItemDpd;
                }


                return keyValueFound;
            }

            //method to remove the entries of a field from the cache.
            public void RemoveFromCache(params string[] fields)
            {
                foreach (string field in fields)
                {
                    // Names not in the cache are skipped, so removing an absent field does
                    // nothing.
                    if (this.rangeHashTable.ContainsKey(field))
                    {
                        this.rangeHashTable.Remove(field);
                    }
                }
            }

            //method to flush the entire cache.
            public void ClearCache()
            {
                this.rangeHashTable.Clear();
            }
        }
	}
}
