/*
 * Builds a context menu from CMenuItem objects while keeping the originals. Each added item is
 * cloned into the displayed MenuItems, and the original is stored at the same position in a
 * CMenuBar. ID lookups therefore return the original, and removal uses its position to drop the
 * matching clone.
 */
using System;
using System.Windows.Forms;
namespace menuhandler
{
    public class CContextMenu : System.Windows.Forms.ContextMenu
    {
        private CMenuBar contextMenuItems;

        public CContextMenu()
        {
            contextMenuItems = new CMenuBar();
        }

        public CMenuBar ContextMenuItems
        {
            get { return contextMenuItems; }
        }

        public void AddContextMenuItem(CMenuItem menuItem)
        {
            if(menuItem != null)
            {
                this.MenuItems.Add(menuItem.CloneMenu());
                this.contextMenuItems.Add(menuItem);
            }
        }

        public CMenuItem GetContextMenuItemFromID(string id)
        {
            if(!System.String.IsNullOrEmpty(id))
            {
                foreach(CMenuItem item in contextMenuItems)
                {
                    if(item.ID == id)
                        return item;
                }
            }
            return null;
        }

        public void RemoveContextMenuItemFromID(string id)
        {
            if(!System.String.IsNullOrEmpty(id))
            {
                foreach(CMenuItem item in contextMenuItems)
                {
                    if(item.ID == id)
                    {
                        // This relies on both lists staying in the same order. The break leaves
                        // the foreach before the changed list invalidates its enumerator.
                        this.MenuItems.RemoveAt(this.contextMenuItems.IndexOf(item));
                        this.contextMenuItems.Remove(item);
                        break;
                    }
                }
            }
        }
    }//=============end of CContextMenu

}
