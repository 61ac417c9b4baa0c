/*
 * Extends ToolStripMenuItem with two event flags, an optional linked ToolStripButton, and
 * constructors that read name, merge order and type, visibility, enabled and checked state, and
 * event flags from an XmlNode's attributes. The Y/N and merge-type strings are compared against
 * CMenuConstants, and the second XML constructor turns a ShortCut name into Keys through
 * CShorcutHandler. Setting Enabled on the item also sets it on the linked button, so a toolbar
 * button that CCommandMgmt forwards to this item's PerformClick is greyed out along with it. Clone
 * builds a fresh item carrying the same handlers and display settings.
 */
using System;
using System.Windows.Forms;
using System.Xml;
namespace menustrip
{
    public class CMenuStripItem : ToolStripMenuItem
    {

        /// <summary>
        /// Set from the OnSelect and OnClick attributes; nothing in this class reads them to gate
        /// its own events.
        /// </summary>
        private bool isMenuSelectEvent;
        private bool isMenuClickEvent;
         //linked ToolstripButton
        private ToolStripButton linkedTstrpButton;

        #region "Properties"
        public bool IsMenuSelectEvent
        {
            get { return isMenuSelectEvent; }
            set { isMenuSelectEvent = value; }
        }

        public bool IsMenuClickEvent
        {
            get { return isMenuClickEvent; }
            set { isMenuClickEvent = value; }
        }

        /// <summary>
        /// Hides the base Enabled with new rather than overriding it, so the linked button is
        /// updated only when the setter is reached through a CMenuStripItem reference; setting
        /// Enabled through a ToolStripItem reference changes the menu item alone.
        /// </summary>
        new public bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                //Enabled property of the menu item is redefined to set the Enabled state of 
                //linked ToolstripButton
                base.Enabled = value;
                if (linkedTstrpButton != null)
                {
                    linkedTstrpButton.Enabled = value;
                }
            }
        }

        public ToolStripButton LinkedTstrpButton
        {
            get { return this.linkedTstrpButton; }
            // Assigning a button copies this item's current Enabled onto it at once, so a button
            // linked to a disabled item starts disabled; assigning null only unlinks and leaves
            // the old button as it was.
            set
            {
                this.linkedTstrpButton = value;
                if (linkedTstrpButton != null)
                {
                    linkedTstrpButton.Enabled = this.Enabled;
                }
            }
        }

        #endregion

        #region "Constructors"

        /// <summary>
        /// Defaults for items built in code: both event flags on, no linked button, merge index 0,
        /// unchecked.
        /// </summary>
        public CMenuStripItem()
        {
            this.isMenuSelectEvent = true;
            this.isMenuClickEvent = true;
            this.linkedTstrpButton = null;
            this.MergeIndex = 0;
            this.Checked = false;
        }
        /// <summary>
        /// Builds an item from XML without shortcut handling: the ShortCut and OnClick attributes
        /// are not read, the click flag starts false and the select flag true. A null node returns
        /// at once, leaving both flags false and every other property at its base default.
        /// </summary>
        public CMenuStripItem(XmlNode node)
        {
            if (node == null)
                return;
            this.isMenuSelectEvent = true;
            this.isMenuClickEvent = false;
            this.linkedTstrpButton = null;
            //Click event of Menu is handled by toolbar click.Hence isMenuClickEvent is set to false

            //customised constructor for handling for XML node is created for not using short cut 
            //key handler class      
            this.MergeIndex = 0;
            this.Checked = false;

            this.SetCommonProperties(node);
            if (node.Attributes[CMenuConstants.TAG_ONSELECT] != null)
            {
                this.SetOnSelect(node.Attributes[CMenuConstants.TAG_ONSELECT].Value);
            }

            

        }
        /// <summary>
        /// shortCutHndl must be non-null whenever the node carries a ShortCut attribute, or the
        /// lookup throws NullReferenceException. An unknown shortcut name comes back as Keys.None,
        /// which leaves the item without a shortcut.
        /// </summary>
        public CMenuStripItem(XmlNode node, CShorcutHandler shortCutHndl)
        {
            if (node == null)
                return;
            this.isMenuSelectEvent = true;
            this.isMenuClickEvent = true;
            this.linkedTstrpButton = null;
            this.MergeIndex = 0;
            this.SetCommonProperties(node);
            //Conversion of Shortcut name to shortcut keys object
            if (node.Attributes[CMenuConstants.TAG_SHORTCUT] != null)
            {

                this.ShortcutKeys = shortCutHndl.GetStandardMenuShortCut(node.Attributes[CMenuConstants.TAG_SHORTCUT].Value);

            }
            // OnSelect is read before OnClick so that OnClick wins: with OnSelect="Y" and
            // OnClick="N" the select flag is first set true and then forced false by SetOnClick.
            if (node.Attributes[CMenuConstants.TAG_ONSELECT] != null)
            {
                this.SetOnSelect(node.Attributes[CMenuConstants.TAG_ONSELECT].Value);
            }

            if (node.Attributes[CMenuConstants.TAG_ONCLICK] != null)
            {
                this.SetOnClick(node.Attributes[CMenuConstants.TAG_ONCLICK].Value);
            }
        }
       
        #endregion

        #region "Public Methods"
        /// <summary>
        /// Both go through the hiding Enabled setter, so the linked button follows.
        /// </summary>
        public void EnableItem()
        {
            this.Enabled = true;
        }
        public void DisableItem()
        {
            this.Enabled = false;
        }
        #endregion


        //method for cloning the menu item
        internal ToolStripMenuItem Clone()
        {
            // Starts from the parameterless constructor and overwrites its defaults;
            // Events.AddHandlers appends every delegate stored in this item's EventHandlerList, so
            // the clone raises the same handlers registered on this item.
            CMenuStripItem newMenuItem = new CMenuStripItem();
            //common properties
            newMenuItem.Events.AddHandlers(this.Events); //copying event handlers(click & select ) to new menu item
            newMenuItem.IsMenuSelectEvent = this.IsMenuSelectEvent;
            newMenuItem.IsMenuClickEvent = this.IsMenuClickEvent;
            // The clone shares the same button instance. Its setter first pushes the clone's
            // default Enabled (true) onto the button, then the Enabled copy below sets it again to
            // this item's value, so a disabled source leaves the button disabled.
            if (this.LinkedTstrpButton != null)
                newMenuItem.LinkedTstrpButton = this.LinkedTstrpButton;
            newMenuItem.AccessibleName = this.AccessibleName;
            newMenuItem.AccessibleRole = this.AccessibleRole;
            newMenuItem.Alignment = this.Alignment;
            newMenuItem.AllowDrop = this.AllowDrop;
            newMenuItem.Anchor = this.Anchor;
            newMenuItem.AutoSize = this.AutoSize;
            newMenuItem.AutoToolTip = this.AutoToolTip;
            newMenuItem.BackColor = this.BackColor;
            newMenuItem.BackgroundImage = this.BackgroundImage;
            newMenuItem.BackgroundImageLayout = this.BackgroundImageLayout;
            newMenuItem.Checked = this.Checked;
            newMenuItem.CheckOnClick = this.CheckOnClick;
            newMenuItem.CheckState = this.CheckState;
            newMenuItem.DisplayStyle = this.DisplayStyle;
            newMenuItem.Dock = this.Dock;
            newMenuItem.DoubleClickEnabled = this.DoubleClickEnabled;
            newMenuItem.Enabled = this.Enabled;
            newMenuItem.Font = this.Font;
            newMenuItem.ForeColor = this.ForeColor;
            newMenuItem.Image = this.Image;
            newMenuItem.ImageAlign = this.ImageAlign;
            newMenuItem.ImageScaling = this.ImageScaling;
            newMenuItem.ImageTransparentColor = this.ImageTransparentColor;
            newMenuItem.Margin = this.Margin;
            newMenuItem.MergeAction = this.MergeAction;
            newMenuItem.MergeIndex = this.MergeIndex;
            newMenuItem.Name = this.Name;
            newMenuItem.Overflow = this.Overflow;
            newMenuItem.Padding = this.Padding;            
            newMenuItem.RightToLeft = this.RightToLeft;
            newMenuItem.Visible = this.Visible;
            newMenuItem.ShortcutKeys = this.ShortcutKeys;
            newMenuItem.ShowShortcutKeys = this.ShowShortcutKeys;
            newMenuItem.Tag = this.Tag;
            newMenuItem.Text = this.Text;
            newMenuItem.TextAlign = this.TextAlign;
            newMenuItem.TextDirection = this.TextDirection;
            newMenuItem.TextImageRelation = this.TextImageRelation;
            newMenuItem.ToolTipText = this.ToolTipText;
            newMenuItem.Available = this.Available;
            // Size is copied only for fixed-size items, since an auto-sized item measures itself.
            if(!this.AutoSize)
                newMenuItem.Size = this.Size;
            // Returned as ToolStripMenuItem, so callers must cast back to CMenuStripItem to reach
            // the flags, the linked button or the hiding Enabled setter.
            return newMenuItem;
        }

        //internal methods
        private void SetMenuVisibilty(String isVisible)
        {
            //Convert string(Y/N) to boolean value for visibilty            
            if (isVisible.Equals(CMenuConstants.YES))
                this.Visible = true;
            else
                this.Visible = false;
        }
        /// <summary>
        /// Only the exact, case-sensitive "Y" enables; "y", "N" or any other text disables. Uses
        /// the hiding Enabled setter, so a linked button follows.
        /// </summary>
        private void SetMenuEnable(String isEnable)
        {
            //Convert string(Y/N) to boolean value for enabled property
            if (isEnable.Equals(CMenuConstants.YES))

                this.Enabled = true;
            else
                this.Enabled = false;
        }
        /// <summary>
        /// Same rule as above: anything but "Y" unchecks.
        /// </summary>
        private void SetMenuChecked(String isChecked)
        {
            //Convert string(Y/N) to boolean value for Checked property
            if (isChecked.Equals(CMenuConstants.YES))
                this.Checked = true;
            else
                this.Checked = false;
        }
        private void SetMenuMergeType(string mergeType)
        {
            //Convert string to C# enum type Merge Type
            switch (mergeType)
            {
                // Matching is exact and case-sensitive.
                case CMenuConstants.ADD:
                    this.MergeAction = MergeAction.Append;
                    break;
                case CMenuConstants.REPLACE:
                    this.MergeAction = MergeAction.Replace;
                    break;
                case CMenuConstants.MERGEITEM:
                    this.MergeAction = MergeAction.MatchOnly;
                    break;
                case CMenuConstants.REMOVE:
                    this.MergeAction = MergeAction.Remove;
                    break;
                // Any unrecognised word, including wrong case such as "add", falls back to
                // MatchOnly, the same result as MergeItems.
                default:
                    this.MergeAction = MergeAction.MatchOnly;
                    break;
            }


        }
        //For handling event property
        private void SetOnSelect(String isOnSelect)
        {
            //Convert string(Y/N) to boolean value for OnSelect property
            if (isOnSelect.Equals(CMenuConstants.YES))
                this.isMenuSelectEvent = true;
            else
                this.isMenuSelectEvent = false;
        }

        //For handling event property
        private void SetOnClick(String isOnClick)
        {
            //Convert string(Y/N) to boolean value for OnClick property
            if (isOnClick.Equals(CMenuConstants.YES))
                this.isMenuClickEvent = true;
            else
            {
                this.isMenuClickEvent = false;
                //can not use select event without click event.Hence Set blocked if OnClick is NO
                this.isMenuSelectEvent = false;
            }
        }
        //method for setting common properties
        private void SetCommonProperties(XmlNode node)
        {
            //Name of Toolstrip menu item
            if (node.Attributes[CMenuConstants.TAG_NAME] != null)
            {
                // Each attribute is optional; a missing one leaves the value set by the
                // constructor or the base default.
                this.Name = node.Attributes[CMenuConstants.TAG_NAME].Value;
            }            
            //Order to be placed while merging
            if (node.Attributes[CMenuConstants.TAG_MERGEORDER] != null)
            {
                // Convert.ToInt32 throws FormatException for non-numeric text and
                // OverflowException outside the Int32 range; nothing here catches it, so it
                // escapes the constructor.
                this.MergeIndex = Convert.ToInt32(node.Attributes[CMenuConstants.TAG_MERGEORDER].Value);
            }
			//Type of Merging
            if (node.Attributes[CMenuConstants.TAG_MERGTYPE] != null)
            {
                this.SetMenuMergeType(node.Attributes[CMenuConstants.TAG_MERGTYPE].Value);
            }
            if (node.Attributes[CMenuConstants.TAG_VISIBLE] != null)
            {
                this.SetMenuVisibilty(node.Attributes[CMenuConstants.TAG_VISIBLE].Value);
            }
            if (node.Attributes[CMenuConstants.TAG_ENABLED] != null)
            {
                this.SetMenuEnable(node.Attributes[CMenuConstants.TAG_ENABLED].Value);
            }
            if (node.Attributes[CMenuConstants.TAG_CHECKED] != null)
            {
                this.SetMenuChecked(node.Attributes[CMenuConstants.TAG_CHECKED].Value);
            }
        }
    }
}
