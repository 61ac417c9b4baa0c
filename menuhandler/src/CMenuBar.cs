/*
 * A list of CMenuItem objects for a menu bar, with creation, lookup and removal by ID or text.
 * Lookups walk the list in order and return the first match. A null or empty key, or no match,
 * returns null.
 */
using System;
using System.Windows.Forms;

namespace menuhandler
{
	public class CMenuBar : System.Collections.ArrayList
	{
        public CMenuBar()
        {
        }

        public CMenuItem AddMenuBarItem(string text, string menuID, bool visible, bool checkBox, bool enabled)
        {
            CMenuItem mnuItem = new CMenuItem();
            mnuItem.Text = text;
            mnuItem.ID = menuID;
            mnuItem.Visible = visible;
            mnuItem.Enabled = enabled;
            mnuItem.CheckBoxMenu = checkBox;
            // MergeOrder is taken from Index while the item is not yet in any menu.
            mnuItem.MergeOrder = mnuItem.Index;
            mnuItem.MergeType = MenuMerge.MergeItems;
            this.Add(mnuItem);
            return mnuItem;
        }

        public CMenuItem GetMenuBarItemFromID(string id)
        {
            if(!System.String.IsNullOrEmpty(id))
            {
                foreach(CMenuItem item in this)
                {
                    // String.Equals compares ordinally, so IDs match case-sensitively.
                    if(String.Equals(item.ID, id))
                        return item;
                }
            }
            return null;
        }

		public CMenuItem GetMenuBarItemFromText(string text)
		{
            if(!System.String.IsNullOrEmpty(text))
            {
                foreach(CMenuItem item in this)
                {
                    if(string.Equals(item.Text, text))
                        return item;
                }
            }
            return null;
		}


        public void RemoveMenuBarItemFromID(string id)
        {
            if(!System.String.IsNullOrEmpty(id))
            {
                foreach(CMenuItem item in this)
                {
                    if(String.Equals(item.ID, id))
                    {
                        // Only the first item with the ID is removed; the break leaves the foreach
                        // before the modified list's enumerator throws.
                        this.Remove(item);
                        break;
                    }
                }
            }
        }
    }//========end of CmenuBar
}
