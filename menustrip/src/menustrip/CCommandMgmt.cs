using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using custom_exception;

namespace menustrip
{
    #region "Class CCommandMgmt"

    /* Class : CCommandMgmt
	* 
	* <description>
	* This class stores Toolstrip button-related Object linked to the MenuStripItems
	* along with Click Event. Event handler routine for the Toolstrip button component 
	* is called when a button is clicked.
	* This will call click event handler of the linked menu item 
	* </description> 
	*/

    public class CCommandMgmt : System.ComponentModel.Component, System.ComponentModel.IExtenderProvider
    {

        #region "Private data members"

        /// <summary>
        /// Maps a toolstrip component to the CMenuStripItem it triggers. A value may be null if the
        /// caller passed a null menuItem.
        /// </summary>
        private Hashtable dictionary; //Stores Dictionary of Toolstrip button
        #endregion //private data members

        #region "Properties"
        /* Property:Dictionary
            * <Description>
            Use this property to Get the key value pair of linked Toolstrip button and MenuItems
            </Description>  
            * return System.Collecctions.Hastable - Stores the toolstrip button key MenuItem
            */

        public Hashtable Dictionary
        {
            get
            {
                // Returns the live table rather than a copy, so callers that change it change
                // which menu item a button click runs.
                return dictionary;
            }

        }



        #endregion //Properties


        #region "General Methods"

        /* Constructor  : CCommandMgmt 
  
            * <description>
            * Default constructor. Initialize new instance of the class
            * </description>
      
            */
        public CCommandMgmt()
        {
            dictionary = new Hashtable();
            if (dictionary == null)
            {
                CCustomException e = new CCustomException((UInt32)CCustomException.HRESULT.E_MEMORY_ALLOCATION_FAIL, "CCommandMgmt", this.GetType().ToString(), System.Environment.StackTrace.ToString());
                throw (e);
            }
        }


        /* Function     : MapToolbarClickEvent 
        
            * <description>
            * This method stores mapping of MenuItem and Toolstrip button UI. Also to call
            * the event of Menu when its toolbar button  is clicked, the click event of button is handled
            * </description>
            * <param name="component">the toolstrip button to be mapped</param>            
            * <param name="menuItem">the MenuItem for which button has been created</param> 
            * return     Void
            */
        public void MapToolbarClickEvent(System.ComponentModel.Component component, CMenuStripItem menuItem)
        {
            // Only the first mapping of a component subscribes the click handler. Later calls just
            // retarget it, so one click never runs the menu item twice.
            if (dictionary.Contains(component) == false)
            {
                this.dictionary.Add(component, menuItem);
                // Only ToolStripButton gets click wiring. Other components are stored but nothing
                // here ever clicks them. Removing the handler before adding it keeps a single
                // subscription even if the button was wired elsewhere.
                if (component as ToolStripButton != null)
                {
                    ((ToolStripButton)component).Click -= new System.EventHandler(this.Handle_ToolbarButtonClick);
                    ((ToolStripButton)component).Click += new System.EventHandler(this.Handle_ToolbarButtonClick);
                }
            }
            else//Alredy component mapping available then update mapping of component with menuItem
            {
                // No rewiring is needed because the handler looks the item up at click time, so
                // the new target takes effect on the next click.
                this.dictionary[component] = menuItem;
            }
        }

        /* Function     : CanExtend
         * <Description>
        This procedure is provided becasue this class is extender provider for Toolb bar button
        </Description>  

        * <param>
     Component - The component which can use extended properties provided by this class
        <param>
        * return     Boolean - True, if component is Toolbarbutton
        */
        public Boolean CanExtend(Object component)
        {
            return (component is ToolBarButton);
        }
        #endregion //General Methods

        #region "Event Handlers"

        /*
	     Event Handler : Handle_ToolbarButtonClick
	     Description   : <This event handler is called when Toolstrip button is clicked. 
		    This intern calls event of the menu linked to the Toolstrip button>
	     Parameters:
		    Object : Object passed by Toolstrip button(sender)
		    EventArgs : Event Arguments
		     
     */
        private void Handle_ToolbarButtonClick(Object component, EventArgs e)
        {
            try
            {
                // A sender that is not a ToolStripButton throws here and falls into the general
                // catch below.
                ToolStripButton button = (ToolStripButton)component;
                if (dictionary.Contains(button) == true)
                {
                    // An unmapped button does nothing. A null entry is skipped by the check below.
                    CMenuStripItem ms = (CMenuStripItem)dictionary[button];
                    if (ms != null)
                    {
                        ms.PerformClick();
                    }
                }
            }
            catch (CCustomException exception)
            {
                // CCustomException passes through unchanged. Any other exception is handed to
                // CCustomException.Rethrow instead.
                throw (exception);
            }
            catch (Exception exception)
            {
                CCustomException.Rethrow(exception);
            }
        }
        #endregion

    }
    #endregion
}
