/*
 * Routes toolbar button clicks to menu items. SetToolbarFunction fills a Hashtable that maps each
 * registered component to a CMenuItem. On the first button that already has a parent toolbar, it
 * also hooks that toolbar's ButtonClick event. On a click, the handler looks up the button and
 * calls PerformClick on its item, so the button runs the same command as the menu.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using custom_exception;

namespace menuhandler
{
	/// <summary>
	/// Summary description for CCommandMgmt.
	/// </summary>
	public class CCommandMgmt : Component, IExtenderProvider
	{
        /// <summary>
        /// Keyed by the registered component and valued by the CMenuItem it triggers; each key
        /// holds one item, so registering the same component again replaces its item.
        /// </summary>
        private Hashtable   dictionary;
        /// <summary>
        /// The single toolbar whose ButtonClick is hooked; it stays null until a registered button
        /// reports a parent.
        /// </summary>
        private ToolBar toolBar;
        
		public Hashtable Dictionary 
		{
			get { return dictionary; }
		}

        public CCommandMgmt()
        {
            toolBar = null;
            dictionary = new Hashtable();
                    
            if(dictionary == null)
            {
                CCustomException ex = new CCustomException(
                    (uint)CCustomException.HRESULT.E_UNEXPECTED, 
                    "CCommandMgmt", this.GetType().ToString(), Environment.StackTrace.ToString());
                throw ex;
            }
        }

        public void SetToolbarFunction(Component component, CMenuItem menuItem)
        {
            if(!dictionary.Contains(component))
            {
                dictionary.Add(component, menuItem);
                // register the parent with click to handle the command
                if(toolBar == null)
                {
                    // find out the parent toolbar and store the reference
                    ToolBarButton button =  component as ToolBarButton ;
                    if(button != null)
                    {
                        // A button not yet added to a toolbar has no parent, so the field stays
                        // null and the next new registration tries again.
                        toolBar = button.Parent;
                        if(toolBar != null)
                        {
                            // remove and add for only one registration of event
                            toolBar.ButtonClick -= new ToolBarButtonClickEventHandler(this.Handle_ToolbarButtonClick);
                            toolBar.ButtonClick += new ToolBarButtonClickEventHandler(this.Handle_ToolbarButtonClick);
                        }
                    }
                }//===== end of if(toolBar = null and after the assignment

            }else
            {
                dictionary[component] = menuItem;
            }

        }


        // implimenting IExtenderProvider
        public bool CanExtend(object component)
        {
            return ( component is ToolBarButton);
        }

        private void Handle_ToolbarButtonClick(object component, ToolBarButtonClickEventArgs e)
        {
            try {
            // The lookup uses the clicked button and skips a null item; CCustomException passes
            // through, while any other exception goes to CCustomException.Rethrow.
            if(dictionary.Contains(e.Button))
            {
                CMenuItem item = (CMenuItem)dictionary[e.Button];
                if(item != null)
                    item.PerformClick();
            }
            } catch (CCustomException ex) {
                throw ex;
            } catch (Exception ex) {
                CCustomException.Rethrow(ex);
            }
            return;
        } //======================


	}//===============end of class
}//============namespace 
