/*
 * A menu item carrying a string ID, a checkbox flag and an optional linked toolbar button whose
 * Enabled state follows the item's.
 */
using System.Windows.Forms;
using custom_exception;

namespace menuhandler
{
	public class CMenuItem : System.Windows.Forms.MenuItem
	{
        private System.Windows.Forms.ToolBarButton linkedTbarButton;
        private string menuID;
        private bool addCheckBox;

        public System.Windows.Forms.ToolBarButton LinkedToolbarButton
        {
            set
            {
                linkedTbarButton = value;
            }
            get
            {
                return linkedTbarButton;
            }
        }

        /// <summary>
        /// This hides the base property rather than overriding it. The button is kept in step only
        /// when Enabled is set through a CMenuItem reference; setting it through a MenuItem
        /// reference leaves the button unchanged.
        /// </summary>
        public new bool Enabled
        {
            set
            {
                base.Enabled = value;
                if(linkedTbarButton != null)
                    linkedTbarButton.Enabled = value;
            }
            get
            {
                return base.Enabled;
            }
        }

        public string ID
        {
            get { return menuID; }
            set { menuID = value; }
        }

        public bool CheckBoxMenu
        {
            get
            {
                return addCheckBox;
            }
            set
            {
                addCheckBox = value;
            }
        }
        public CMenuItem() : base()
        {
            menuID = null;
            addCheckBox = false;
       }

        /// <summary>
        /// Both helpers go through the hiding Enabled, so they update a linked button too.
        /// </summary>
        public void EnableItem()
        {
            Enabled = true;
        }

        public void DisableItem()
        {
            Enabled = false;
        }
    }//============end of CMenuItem

    //===============end of namespace===================//
}
