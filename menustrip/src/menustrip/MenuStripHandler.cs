/*
 * Builds a WinForms menu bar and toolbar from an encrypted, signed XML menu file, and keeps lookup
 * lists of the items it creates. A constructor decrypts the file, checks its signature, loads it
 * into an XML document, and walks the /root/TopMenuItem nodes recursively. Each CMenuStripItem and
 * CSeparator it creates goes onto the strip and into one of two linked lists, in creation order.
 * Those lists back the lookups by name or text, the enabling calls and the toolbar linking, so
 * CreateToolStripButtons and MapTButtonToMenuItem must run after construction. PopulateContextMenu
 * copies chosen drop-down entries into a context menu, and CSeparator turns XML attributes into
 * merge and visibility settings.
 */
using System;
using System.Xml;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using resource_handler;
using custom_exception;
using menuhandler;
using System.Diagnostics;
using System.Globalization;



namespace menustrip
{
    /// <summary>
    /// Class used for Menu Management
    /// </summary>
    public class CMenuStripHandler
    {
        #region Private Data Members

        /// <summary>
        /// The menu definition after decryption and the signature check; it is kept so
        /// CreateToolStripButtons can read the ToolStripButton nodes later.
        /// </summary>
        private XmlDataDocument doc;

        /// <summary>
        /// Passed to each child CMenuStripItem when it is built from its XML node; top-level items
        /// are built without it.
        /// </summary>
        private CShorcutHandler shortcutHandler;

        /// <summary>
        /// Holds every separator created under a top-level menu, in depth-first document order;
        /// GetMenuSeparatorById searches it.
        /// </summary>
        private LinkedList<CSeparator> menuSeparators;

        /// <summary>
        /// Holds top-level and nested items in creation order: a top item, then its descendants
        /// depth-first, then the next top item. The name and text lookups return the first match in
        /// this order, so with duplicate names the earlier item wins.
        /// </summary>
        private LinkedList<CMenuStripItem> menuItems;


        /// <summary>
        /// Used to wire a toolbar button's click to the menu item it is linked to.
        /// </summary>
        public CCommandMgmt commandMgmt;

        /// <summary>
        /// Supplies display text by item name and button images by IMAGEID.
        /// </summary>
        private CResourceHandler resourceHandler;
        #endregion

        #region Properties

        public LinkedList<CMenuStripItem> MenuItems
        {
            get { return menuItems; }

        }
        public LinkedList<CSeparator> MenuSeparators
        {
            get { return menuSeparators; }

        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Constructor with menu strip and resource handler.Initializes all menus and sub menus.
        /// </summary>
        public CMenuStripHandler(string menuXmlFile, MenuStrip ms, CResourceHandler resHandler)
        {
            // With a missing argument the constructor returns with nothing loaded, and the lists,
            // the document and the command manager stay null.
            if (string.IsNullOrEmpty(menuXmlFile) || ms == null || resHandler == null)
            {
                return;
            }
            resourceHandler = resHandler;
            InitCommonMembers(menuXmlFile);
            // Here dbType 0 is the value compared with DBTYPE attributes, so only children with no
            // DBTYPE or with DBTYPE="0" appear.
            CreateTopLevelMenu(ms, 0);

        }
 
        /// <summary>
        /// Same as the three-argument constructor, but it keeps only child menu items whose DBTYPE
        /// attribute is absent or equals dbType written as invariant text.
        /// </summary>
        public CMenuStripHandler(string menuXmlFile, MenuStrip ms, CResourceHandler resHandler,Int32 dbType)
        {
            if (string.IsNullOrEmpty(menuXmlFile) || ms == null || resHandler == null)
            {
                return;
            }
            resourceHandler = resHandler;
            InitCommonMembers(menuXmlFile);
            CreateTopLevelMenu(ms, dbType);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Creates the collections, the shortcut handler and the command manager, then loads the
        /// menu file; CreateTopLevelMenu depends on all of them.
        /// </summary>
        private void InitCommonMembers(string menuXmlFile)
        {
            menuItems = new LinkedList<CMenuStripItem>();
            menuSeparators = new LinkedList<CSeparator>();
            shortcutHandler = new CShorcutHandler();
            commandMgmt = new CCommandMgmt();
            LoadMenuXmlfile(menuXmlFile);
        }

        /// <summary>
        /// Method to load main menu xml file.
        /// </summary>
        private void LoadMenuXmlfile(string menuXmlFile)
        {
            // A CCustomException passes through unchanged. Any other exception gets a numeric
            // prefix on its Source and goes through CCustomException.Rethrow; for example, Source
            // "System.Xml" becomes "1625| System.Xml".
            try
            {
                string decryptedFile = string.Empty;
                doc = new XmlDataDocument();
                // A missing file is reported before any decryption is attempted.
                if (!File.Exists(menuXmlFile))
                {
                    CCustomException cex = new CCustomException(1754u,
                                    GetType().ToString(),
                                    "CreateTopLevelMenu", Environment.StackTrace.ToString());
                    throw cex;
                }

                // Decryption and the signature check must both succeed before any XML is parsed;
                // any status other than PASSED stops the load with a CCustomException.
                CSecure secure = new CSecure();
                //decrypted XML data is stored in memory in decryptedFile variable
                secure.DecryptFile(menuXmlFile, ref decryptedFile, false, CSecure.EncryptType.PREDEFINEDS);
                //Check for signature of the decrypted data 
                CSecure.VerificationStatus result =
                    CSecure.VerifySignature(CSecure.SignatureType.PREDEFINEDS, ref decryptedFile);
                //if signature does  not match then throw exception 
                if (result != CSecure.VerificationStatus.PASSED)
                {
                    CCustomException cex = new CCustomException(1837u,
                        GetType().ToString(),
                        "CreateTopLevelMenu", Environment.StackTrace.ToString());
                    throw cex;
                }
                //if file is authentic we are loading this xml file as string reader
                XmlReader xmlReader = XmlReader.Create(new System.IO.StringReader(decryptedFile));

                doc.Load(xmlReader);

            }

            catch (CCustomException ex)
            {
                throw ex;

            }
            catch (Exception ex)
            {
                ex.Source = 1625u.ToString(CultureInfo.InvariantCulture) + "| " + ex.Source;
                CCustomException.Rethrow(ex);
            }


        }
        /// <summary>
        /// Method to Create Top level Menu Item
        /// </summary>
        /// <param name="ms">Menu Strip</param>
        private void CreateTopLevelMenu(MenuStrip ms, Int32 dbType)
        {
            CMenuStripItem menuStrpItem = null;
            XmlNode rootNode = doc.DocumentElement;
            try
            {
                // The absolute path selects only TopMenuItem children of a root element named
                // root; other top-level element names are ignored.
                XmlNodeList nodes = doc.DocumentElement.SelectNodes("/root/TopMenuItem");
                if (nodes == null)
                {
                    CCustomException cex = new CCustomException(1713u, this.GetType().ToString(), "CreateTopLevelMenu", Environment.StackTrace.ToString());
                    throw cex;
                }

                foreach (XmlNode node in nodes)
                {
                    // Each TopMenuItem needs a Type attribute. Only Type="Menu" nodes become
                    // menu-bar entries, and a missing attribute raises a NullReferenceException,
                    // which the general handler wraps.
                    if (node.Attributes["Type"].Value == "Menu")
                    {

                        menuStrpItem = new CMenuStripItem(node);
                        // Top-level text comes straight from the resources, with no fallback to
                        // the name as child items have.
                        menuStrpItem.Text = resourceHandler.GetString(menuStrpItem.Name);
                        ms.Items.Add(menuStrpItem);
                        menuItems.AddLast(menuStrpItem);
                        // If several top menus carry MDILIST="Y", the last one processed becomes
                        // the MDI window list.
                        if (node.Attributes["MDILIST"] != null && "Y".Equals(node.Attributes["MDILIST"].Value))
                        {
                            ms.MdiWindowListItem = menuStrpItem;
                        }
                        // Children are built only after the top item has been added to the strip
                        // and to menuItems, which keeps the list in parent-before-child order.
                        CreateChildMenus(node, menuStrpItem, dbType);
                    }
                }
            }
            catch (CCustomException cex)
            {
                throw cex;
           
            }
            catch (Exception ex)
            {
                ex.Source = 1693u.ToString(CultureInfo.InvariantCulture) + "| " + ex.Source;
                CCustomException.Rethrow(ex);
            }
        }

        /// <summary>
        /// Create Child Menu
        /// </summary>
        /// <param name="nodes">Parent node</param>
        /// <param name="topMenu">Tool Strip Menu</param>
        private void CreateChildMenus(XmlNode nodes, ToolStripMenuItem topMenu, Int32 dbType)
        {
            CMenuStripItem menuStripItem = null;
            CSeparator menuSeparator = null;
            try
            {
                // Converted once so that each DBTYPE attribute is compared as text. With dbType 2
                // the value is "2": DBTYPE="2" or no DBTYPE is kept, while DBTYPE="1" is skipped
                // together with its whole subtree.
                String dbValue = Convert.ToString(dbType, CultureInfo.InvariantCulture);
   
                foreach (XmlNode node in nodes.ChildNodes)
                {
                    // Toolbar definitions sit among the menu children but are built by
                    // CreateToolStripButtons instead.
                    if (node.Name == "ToolStripButton")
                    {
                        continue;
                    }

                    // Separators are added whatever their DBTYPE, because the filter applies only
                    // to the branch below.
                    if (node.Attributes["Type"].Value == "Separator")
                    {
                        menuSeparator = new CSeparator(node);
                        menuSeparators.AddLast(menuSeparator);
                        topMenu.DropDownItems.Add(menuSeparator);
                    }
                    else if ((node.Attributes["DBTYPE"] == null)
                        || node.Attributes["DBTYPE"].Value == dbValue)
                    {

                        menuStripItem = new CMenuStripItem(node, shortcutHandler);
                        menuStripItem.Text = resourceHandler.GetString(menuStripItem.Name);

                        // Falls back to the XML name when the resources give null or empty text.
                        if (string.IsNullOrEmpty(menuStripItem.Text))
                        {
                            menuStripItem.Text = menuStripItem.Name;
                        }

                        topMenu.DropDownItems.Add(menuStripItem);
                        menuItems.AddLast(menuStripItem);
                        // Recursion makes the menu nesting follow the XML, and the descendants of
                        // a filtered-out item are never visited.
                        CreateChildMenus(node, menuStripItem, dbType);
                    }
                }

           
            }
            catch (Exception ex)
            {
                ex.Source = 1693u.ToString(CultureInfo.InvariantCulture) + "| " + ex.Source;
                CCustomException.Rethrow(ex);
            }

        }

        /// <summary>
        /// Method to create tool strip button 
        /// </summary>
        /// <param name="ts">Tool Strip</param>
        public void CreateToolStripButtons(ToolStrip ts, int imageTextRelation)
        {
            ToolStripButton menuStripItem = null;
            ToolStripSeparator menuToolStripSeparator = null;
            XmlNode rootNode = doc.DocumentElement;

            try
            {
                // The document is read before this check, so the handler must have loaded its file
                // even when ts is null.
                if (ts == null)
                {
                    return;
                }

                // Buttons come from ToolStripButton elements directly under any TopMenuItem, in
                // document order, and they are not filtered by DBTYPE.
                XmlNodeList nodes = doc.DocumentElement.SelectNodes("/root/TopMenuItem/ToolStripButton");

                foreach (XmlNode node in nodes)
                {
                    // Separators need only Type and NAME and are not linked to any menu item.
                    if (node.Attributes["Type"].Value == "Separator")
                    {
                        menuToolStripSeparator = new ToolStripSeparator();
                        menuToolStripSeparator.Name = node.Attributes["NAME"].Value;
                        ts.Items.Add(menuToolStripSeparator);
                    }
                    else
                    {
                        menuStripItem = new ToolStripButton();
                        // Other buttons need NAME, Tag and IMAGEID attributes: NAME keys the
                        // caption, IMAGEID keys the image, and Tag names the menu item the button
                        // links to.
                        menuStripItem.Name = node.Attributes["NAME"].Value;
                        menuStripItem.Tag = node.Attributes["Tag"].Value;
                        menuStripItem.Text = resourceHandler.GetString(menuStripItem.Name);
                        string imageResource = node.Attributes["IMAGEID"].Value;
                        // The resource object is cast to Image, so a resource of another type
                        // raises InvalidCastException, which the general handler wraps.
                        menuStripItem.Image = (Image)resourceHandler.GetObject(imageResource);
                        ResetImageTextAlignment(menuStripItem, imageTextRelation);
                        menuStripItem.TextAlign = ContentAlignment.MiddleCenter;
                        menuStripItem.ToolTipText = menuStripItem.Text;
                        // Linking relies on menuItems having been filled by the constructor; a Tag
                        // that matches no menu item leaves the button unlinked.
                        MapTButtonToMenuItem(menuStripItem);
                        ts.Items.Add(menuStripItem);
                    }
                }
            }
            catch (CCustomException cex)
            {
                throw cex;

            }
            catch (Exception ex)
            {
                ex.Source = 1883u.ToString(CultureInfo.InvariantCulture) + "| " + ex.Source;
                CCustomException.Rethrow(ex);
            }

        }


        /// <summary>
        /// A value of 0 puts the image above the text; any other value, such as 1 or -1, puts it
        /// before the text.
        /// </summary>
        public void ResetImageTextAlignment(ToolStripButton tsb, Int32 imageTextRelation)
        {
            if (imageTextRelation == 0)
            {
                tsb.TextImageRelation = TextImageRelation.ImageAboveText;
            }
            else
            {
                tsb.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }

        /// <summary>
        /// Applies the same 0 or non-zero rule to every button already on the toolbar.
        /// </summary>
        public void ResetImageTextAlignment(ToolStrip ts, Int32 imageTextRelation)
        {
            foreach (object item in ts.Items)
            {
                // Compares the exact type name, so other item kinds and subclasses of
                // ToolStripButton are left unchanged.
                if (item.GetType().ToString() == "System.Windows.Forms.ToolStripButton")
                {
                    if (imageTextRelation == 0)
                    {
                        ((ToolStripButton)item).TextImageRelation = TextImageRelation.ImageAboveText;
                    }
                    else
                    {
                        ((ToolStripButton)item).TextImageRelation = TextImageRelation.ImageBeforeText;
                    }
                }
            }

            

        }
        /// <summary>
        /// Method which returns the menu item according to ID
        /// </summary>
        /// <param name="id">Menu Item Id</param>
        /// <returns>Object of menu strip item</returns>
        public CMenuStripItem GetMenuItemById(string id)
        {
            // Returns null for empty input. Otherwise it makes a linear, case-sensitive match on
            // Name and returns the first hit in creation order.
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }
            foreach (CMenuStripItem item in menuItems)
            {
                if (item.Name.Equals(id))
                {
                    return item;
                }

            }
            return null;
        }

        /// <summary>
        /// Method which returns the menu separator according to ID
        /// </summary>
        /// <param name="id">Menu Separator Id</param>
        /// <returns>Object of menu separator</returns>
        public CSeparator GetMenuSeparatorById(string id)
        {
            // The same first-match search as GetMenuItemById, run over the separators.
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }
            foreach (CSeparator item in menuSeparators)
            {
                if (item.Name.Equals(id))
                {
                    return item;
                }

            }
            return null;
        }

        /// <summary>
        /// Retrieve the first menu-bar item according to the given item's text
        /// </summary>
        /// <param name="text">Menu Item Text</param>
        /// <returns>Object of menu strip item</returns>
        public CMenuStripItem GetMenuBarItemFromText(string text)
        {
            // Matches the displayed text, which is the resource string or, for child items, the
            // name fallback; the comparison is case-sensitive.
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            foreach (CMenuStripItem item in menuItems)
            {
                if (item.Text.Equals(text))
                {
                    return item;
                }

            }
            return null;
        }

        /// <summary>
        /// Method to map one toollstrip button with menu item
        /// </summary>
        public void MapTButtonToMenuItem(ToolStripButton linkToolStripButton)
        {
            try
            {
                if (linkToolStripButton != null)
                {
                    // Tag must not be null, because ToString is called on it; a null Tag raises
                    // NullReferenceException, which is wrapped and rethrown.
                    CMenuStripItem menuItem = GetMenuItemById(linkToolStripButton.Tag.ToString());
                    if (menuItem != null)
                    {
                        // The menu item stores a reference to its button before the click event is
                        // mapped.
                        menuItem.LinkedTstrpButton = linkToolStripButton;
                        commandMgmt.MapToolbarClickEvent(linkToolStripButton, menuItem);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Source = 1693u.ToString(CultureInfo.InvariantCulture) + "| " + ex.Source;
                CCustomException.Rethrow(ex);
            }
        }

        /// <summary>
        /// Method to map one toollstrip with menu item
        /// </summary>
        public void MapTButtonToMenuItem(ToolStrip linkToolBar)
        {
            // Links every plain ToolStripButton already on the toolbar to the menu item named by
            // its Tag, in the same way as the single-button overload.
            if (linkToolBar == null)
            {
                return;
            }

            try
            {
                foreach (object item in linkToolBar.Items)
                {
                    // Exact type-name check, so separators and subclassed buttons are skipped.
                    if (item.GetType().ToString().Equals("System.Windows.Forms.ToolStripButton"))
                    {
                        ToolStripButton tstButton = (ToolStripButton)item;
                        String btnTag = tstButton.Tag.ToString();
                        CMenuStripItem menuItem = GetMenuItemById(btnTag);
                        if (menuItem != null)
                        {
                            menuItem.LinkedTstrpButton = tstButton;
                            menuItem.Enabled = menuItem.Enabled;
                            commandMgmt.MapToolbarClickEvent(tstButton, menuItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Source = 1693u.ToString(CultureInfo.InvariantCulture) + "| " + ex.Source;
                CCustomException.Rethrow(ex);
            }
        }

        /// <summary>
        /// Method which enables or disables the menu item according to ID
        /// </summary>
        /// <param name="menuID">Name of the menu item to be enabled or disabled</param>
        /// <param name="isEnable">Whether to enable the menu item</param>
        public void MenuItemEnableDisable(string menuID, bool isEnable)
        {
            // Empty or unknown IDs are ignored without error.
            CMenuStripItem item = GetMenuItemById(menuID);
            if(item != null)
            {
                item.Enabled = isEnable;
            }
        }
      

        /// <summary>
        /// Method for populating context menu
        /// </summary>
        /// <param name="contextMenu">context menu object</param>
        /// <param name="sender">contect menu strip item</param>
        public void PopulateContextMenu(ContextMenuStrip contextMenu, CMenuStripItem sender)
        {
            // Only direct children of sender are filtered by MergeAction. Separators with
            // MatchOnly or Replace and menu items with Replace are copied; other entries, such as
            // Append items, are left out.
            try
            {
                for (int i = 0; i < sender.DropDownItems.Count; i++)
                {
                    if (sender.DropDownItems[i].GetType().ToString().Equals("menustrip.CSeparator"))
                    {
                        if (sender.DropDownItems[i].MergeAction == MergeAction.MatchOnly || sender.DropDownItems[i].MergeAction == MergeAction.Replace)
                        {
                            // Copies are added rather than the originals, because adding a
                            // ToolStripItem to another strip would move it out of the menu bar.
                            CSeparator toolSep = ((CSeparator)sender.DropDownItems[i]).Clone();
                            if (toolSep != null)
                            {
                                contextMenu.Items.Add(toolSep);
                            }
                        }
                    }
                    else if (sender.DropDownItems[i].GetType().ToString().Equals("menustrip.CMenuStripItem") && sender.DropDownItems[i].MergeAction == MergeAction.Replace)
                    {
                        CMenuStripItem toolStrpItem = (CMenuStripItem)((CMenuStripItem)sender.DropDownItems[i]).Clone();
                        if (toolStrpItem != null)
                        {
                            // The submenus of a copied item are copied separately by
                            // GetChildMenus.
                            if (((CMenuStripItem)sender.DropDownItems[i]).HasDropDownItems)
                            {
                                GetChildMenus(toolStrpItem, (CMenuStripItem)sender.DropDownItems[i]);
                            }
                            contextMenu.Items.Add(toolStrpItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Source = 1693u.ToString(CultureInfo.InvariantCulture) + "| " + ex.Source;
                CCustomException.Rethrow(ex);
            }
        }


        /// <summary>
        /// Copies every drop-down entry of source into parent recursively, without the MergeAction
        /// filter used at the top level.
        /// </summary>
        private void GetChildMenus(CMenuStripItem parent, CMenuStripItem source)
        {
            for (int i = 0; i < source.DropDownItems.Count; i++)
            {
                if (source.DropDownItems[i].GetType().ToString().Equals("menustrip.CSeparator"))
                {
                    CSeparator toolSep = ((CSeparator)source.DropDownItems[i]).Clone();
                    if (toolSep != null)
                    {
                        // Copied separators are forced visible even when the XML hid the
                        // originals.
                        toolSep.Visible = true;
                        parent.DropDownItems.Add(toolSep);
                    }
                }
                else
                {
                    // Any entry that is not a separator is cast to CMenuStripItem, so source must
                    // hold only these two kinds.
                    CMenuStripItem toolStrpItem = (CMenuStripItem)((CMenuStripItem)source.DropDownItems[i]).Clone();
                    if (toolStrpItem != null)
                    {
                        if (((CMenuStripItem)source.DropDownItems[i]).HasDropDownItems)
                        {
                            GetChildMenus(toolStrpItem, (CMenuStripItem)source.DropDownItems[i]);
                        }
                        parent.DropDownItems.Add(toolStrpItem);
                    }
                }
            }
        }
        #endregion



     
    
    }

    /// <summary>
    /// Class Representing the menu separator. 
    /// </summary>
    public class CSeparator : ToolStripSeparator
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public CSeparator()
            : base()
        {

        }
        /// <summary>
        /// Reads merge order, merge type, name and visibility from the node; a null node leaves a
        /// default separator.
        /// </summary>
        public CSeparator(XmlNode node)
        {
            if (node == null)
            {
                return;
            }
            // A missing MergeOrder gives index 0; a present one must parse as Int32, or Convert
            // throws FormatException.
            if (node.Attributes["MergeOrder"] == null)
            {
                MergeIndex = 0;
            }
            else
            {
                MergeIndex = Convert.ToInt32(node.Attributes["MergeOrder"].Value);
            }
            // Without MergeType, MergeAction keeps the ToolStripItem default, Append.
            if (node.Attributes["MergeType"] != null)
            {
                SetSeparatoMergeType(node.Attributes["MergeType"].Value);
            }
            if (node.Attributes["NAME"] != null)
            {
                Name = node.Attributes["NAME"].Value;
            }


            // Visible is set only when the attribute exists: "Y" shows the separator, and any
            // other value hides it.
            if (node.Attributes["Visible"] != null)
            {
                SetSeparatorVisibilty(node.Attributes["Visible"].Value);
            }
        }
        /// <summary>
        /// Builds a new separator and copies the event handlers and display properties one by one,
        /// so the copy can sit in a context menu while the original stays in place.
        /// </summary>
        internal CSeparator Clone()
        {
            CSeparator tmpSeparator = new CSeparator();
            // Copies the registered event handlers so the copy raises them too.
            tmpSeparator.Events.AddHandlers(Events);
            tmpSeparator.AccessibleName = AccessibleName;
            tmpSeparator.AccessibleRole = AccessibleRole;
            tmpSeparator.Alignment = Alignment;
            tmpSeparator.AllowDrop = AllowDrop;
            tmpSeparator.Anchor = Anchor;
            tmpSeparator.AutoSize = AutoSize;
            tmpSeparator.AutoToolTip = AutoToolTip;
            tmpSeparator.BackColor = BackColor;
            tmpSeparator.BackgroundImage = BackgroundImage;
            tmpSeparator.BackgroundImageLayout = BackgroundImageLayout;
            tmpSeparator.DisplayStyle = DisplayStyle;
            tmpSeparator.Dock = Dock;
            tmpSeparator.DoubleClickEnabled = DoubleClickEnabled;
            tmpSeparator.Enabled = Enabled;
            tmpSeparator.Font = Font;
            tmpSeparator.ForeColor = ForeColor;
            tmpSeparator.Image = Image;
            tmpSeparator.ImageAlign = ImageAlign;
            tmpSeparator.ImageScaling = ImageScaling;
            tmpSeparator.ImageTransparentColor = ImageTransparentColor;
            tmpSeparator.Margin = Margin;
            tmpSeparator.MergeAction = MergeAction;
            tmpSeparator.MergeIndex = MergeIndex;
            tmpSeparator.Name = Name;
            tmpSeparator.Overflow = Overflow;
            tmpSeparator.Padding = Padding;
            tmpSeparator.RightToLeft = RightToLeft;
            tmpSeparator.Visible = Visible;

            tmpSeparator.Tag = Tag;
            tmpSeparator.Text = Text;
            tmpSeparator.TextAlign = TextAlign;
            tmpSeparator.TextDirection = TextDirection;
            tmpSeparator.TextImageRelation = TextImageRelation;
            tmpSeparator.ToolTipText = ToolTipText;

            // Available is set after Visible, so the copy ends with this separator's Available
            // value.
            tmpSeparator.Available = Available;

            // Size is copied only for fixed-size separators, since auto-sized ones compute their
            // own.
            if (!AutoSize)
            {
                tmpSeparator.Size = Size;
            }
            return tmpSeparator;
        }

        private void SetSeparatoMergeType(string mergeType)
        {
            // Maps XML names to MergeAction values: "Add" gives Append and "MergeItems" gives
            // MatchOnly, and an unmapped value such as "Insert" also falls back to MatchOnly.
            switch (mergeType)
            {
                case "Add":
                    MergeAction = MergeAction.Append;
                    break;
                case "Replace":
                    MergeAction = MergeAction.Replace;
                    break;
                case "MergeItems":
                    MergeAction = MergeAction.MatchOnly;
                    break;
                case "Remove":
                    MergeAction = MergeAction.Remove;
                    break;
                default:
                    MergeAction = MergeAction.MatchOnly;
                    break;
            }
        }
        /// <summary>
        /// Only the exact, case-sensitive "Y" shows the separator; "y" or "N" hide it.
        /// </summary>
        private void SetSeparatorVisibilty(string isVisible)
        {
            if (isVisible.Equals("Y"))
            {
                Visible = true;
            }
            else
            {
                Visible = false;
            }
        }
        /// <summary>
        /// Applies the same "Y" rule as visibility to Enabled.
        /// </summary>
        private void SetSeparatorEnable(string isEnable)
        {
            if (isEnable.Equals("Y"))
            {
                Enabled = true;
            }
            else
            {
                Enabled = false;
            }
        }
    }

}
