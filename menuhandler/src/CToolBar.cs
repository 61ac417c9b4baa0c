/*
 * Supplies a toolbar whose buttons carry a string ID, with helpers to create, find and remove
 * buttons. Lookup and removal match on each button's Tag using Equals. CMenuHandler reads that Tag
 * as the ID of the menu item linked to the button.
 */
using System;
using System.Windows.Forms;

namespace menuhandler
{
	public class CToolBarButton : System.Windows.Forms.ToolBarButton
    {
        /// <summary>
        /// The lookup helpers match on Tag, not on this ID.
        /// </summary>
        private string buttonID;

        public string ButtonID
        {
            set{
                buttonID = value;
            }

            get{
                return buttonID;
            }
        }

        public CToolBarButton() : base()
        {
            buttonID = null;
        }


	}

    public class CToolBar : System.Windows.Forms.ToolBar
    {
        public CToolBar() : base()
        {
        }

        public CToolBarButton AddToolBarButton(
                                    string buttonID,
                                    string name,
                                    string text,
                                    object tag,
                                    bool enabled,
                                    bool visible,
                                    int imageIndex, 
                                    System.Windows.Forms.ToolBarButtonStyle style
                                    )
        {
            CToolBarButton button = new CToolBarButton();
            button.ButtonID = buttonID;
            button.Text = text;
            button.Name = name; 
            button.Tag = tag;
            button.Enabled = enabled;
            button.Visible = visible;
            button.ImageIndex = imageIndex;
            button.Style = style;

            // Appending makes this toolbar the button's parent, which CCommandMgmt needs before it
            // can hook the toolbar's click event.
            this.Buttons.Add(button);
            return button;
        }

        public CToolBarButton GetToolBarButton(object tag)
        {
            if( tag != null)
            {
                // The foreach casts every button to CToolBarButton, so the collection must hold
                // only those; a null tag or no match returns null.
                foreach( CToolBarButton item in this.Buttons)
                {
                    if( item.Tag != null && item.Tag.Equals(tag) )
                        return item;
                }
            }
            return null;
        }

        public void RemoveToolBarButton(object tag)
        {
            if( tag != null)
            {
                foreach( CToolBarButton item in this.Buttons)
                {
                    if( item.Tag != null && item.Tag.Equals(tag) )
                    {
                        // Only the first match is removed, and breaking right after the change
                        // stops the foreach from going on over the altered collection.
                        this.Buttons.Remove(item);
                        break;
                    }
                }
            }
        }
    }//end of class
}//=============namespace menuhandler
