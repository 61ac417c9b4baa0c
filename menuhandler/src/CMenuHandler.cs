/*
 * Owns a menu bar, context menu, toolbar and command manager, and links menu items to toolbar
 * buttons. MapMenuItemToTButton reads each button's Tag as a menu ID and finds the matching menu
 * bar item. It then links them both ways: the item keeps the button so its Enabled state follows,
 * and the command manager maps the button so a click runs the item.
 */
using System;
using System.Windows.Forms;
using custom_exception;
using System.Globalization;

namespace menuhandler
{
	public class CMenuHandler
    {
        private CMenuBar        menuBar;
        private CContextMenu    contextMenu;
        private CToolBar        toolBar;
        private CCommandMgmt    commandMgmt;

        private const string    PIPE = "|";
        private const string    EMPTY_SPACE = " ";

        public CMenuHandler()
        {
            menuBar = new CMenuBar();
            contextMenu = new CContextMenu();
            toolBar = new CToolBar();
            commandMgmt = new CCommandMgmt();
        }

        public CMenuBar MenuBar
        {
            get{ return menuBar;}
        }

        public CContextMenu ContextMenu
        {
            get{ return contextMenu;}
        }

        public CToolBar ToolBar
        {
            get{ return toolBar;}
        }

        public CCommandMgmt CommandMgmt
        {
            get{ return commandMgmt;}
        }

        public void MapMenuItemToTButton(ref CToolBar linkToolBar)
        {
            try
            {
                for(int i=0; i < linkToolBar.Buttons.Count; i++)
                {
                    // A Tag that is not a string makes this cast throw; a null Tag finds no item,
                    // so that button is skipped.
                    string mnuId = (string)linkToolBar.Buttons[i].Tag;
                    CMenuItem mnuItem = menuBar.GetMenuBarItemFromID(mnuId);
                    if(mnuItem != null)
                    {
                        mnuItem.LinkedToolbarButton = linkToolBar.Buttons[i];
                        commandMgmt.SetToolbarFunction(linkToolBar.Buttons[i], mnuItem  );
                    }
                }
            }

            catch(Exception e)
            {
                // Example: a Source of "menuhandler" becomes "1693| menuhandler" before the
                // rethrow.
                e.Source = 1693.ToString(CultureInfo.InvariantCulture) + PIPE + EMPTY_SPACE + e.Source;
                CCustomException.Rethrow(e);
            }
        }
    }
}
