/*
 * Caches converted choice values in two levels. The outer table is keyed by field ID, and each
 * inner Hashtable maps an input value to its converted string. CvtCPToGUIChoice and
 * CvtGUIChoiceToCP each own a separate instance, one per direction, and both call GetValue before
 * AddValue.
 */
using System;
using System.Collections;

namespace phoenix_cpservices
{
	partial class CFldRange
	{
        internal class GuiCpCache
        {   
            private Hashtable theTable = new Hashtable();

            public GuiCpCache()
            {
            }

            public void ClearCache()
            {
                this.theTable.Clear();
            }

            /// <summary>
            /// Returns false with Value set to empty when either the field or the input value is
            /// missing. A cached empty string is returned with true.
            /// </summary>
            public bool GetValue(string FieldId, string inValue, out string Value)
            {
                bool retValFound = false;
                string retVal = string.Empty;

                if (this.theTable.Contains(FieldId))
                {
                    Hashtable cacheNode = (Hashtable)this.theTable[FieldId];                    

                    if (cacheNode.Contains(inValue))
                    {                        
                        retVal = (string)cacheNode[inValue];
                        retValFound = true;
                    }                    
                }
                
                Value = retVal;
                return retValFound;
            }

            public void AddValue(string FieldId, string inValue, string Value)
            {
                if (this.theTable.Contains(FieldId))
                {
                    Hashtable cacheNode = (Hashtable)this.theTable[FieldId];
                    // Hashtable.Add throws if this field already has inValue, so values are added
                    // only after GetValue has missed.
                    cacheNode.Add(inValue, Value);
                }
                else
                {
                    Hashtable newCache = new Hashtable();
                    newCache.Add(inValue, Value);
                    this.theTable.Add(FieldId, newCache);
                }                
            }
        }
	}
}
