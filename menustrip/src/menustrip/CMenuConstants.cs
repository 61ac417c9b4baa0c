/*
 * Collects the fixed strings and numbers that the menu code compares XML against: attribute names,
 * Y/N flag values, merge-type words, XPath queries and type names, so the XML files and the
 * parsing code share one spelling.
 */
using System;

namespace menustrip
{
    class CMenuConstants
    {
        /// <summary>
        /// Attribute names looked up on menu XmlNodes; XML names are case-sensitive, so the files
        /// must use these exact spellings.
        /// </summary>
        public const string TAG_NAME = "NAME";
        public const string TAG_TYPE = "Type";
        public const string TAG_MERGEORDER = "MergeOrder";
        public const string TAG_MERGTYPE = "MergeType";
        public const string TAG_VISIBLE = "Visible";
        public const string TAG_ENABLED = "Enabled";
        public const string TAG_CHECKED = "Checked";
        public const string TAG_SHORTCUT = "ShortCut";
        public const string TAG_ONCLICK = "OnClick";
        public const string TAG_ONSELECT = "OnSelect";
        public const string TAG_MDILIST = "MDILIST";
        public const string TAG_DBTYPE = "DBTYPE";

        /// <summary>
        /// CMenuStripItem treats only an exact YES as true.
        /// </summary>
        public const string YES = "Y";
        public const string NO = "N";

        /// <summary>
        /// Words that CMenuStripItem maps to MergeAction; NONE is not among the mapped words, so it
        /// falls to the MatchOnly default.
        /// </summary>
        public const string NONE = "None";
        public const string ADD = "Add";
        public const string REPLACE = "Replace";
        public const string MERGEITEM = "MergeItems";
        public const string REMOVE = "Remove";


        public const string SEPARATOR = "Separator";
        public const string SEPARATOR_CAPTION = "-";

        public const string MENUTYPE = "Menu";
        public const string TAG = "Tag";

        public const string IMAGEID = "IMAGEID";


        public const Int32 IMAGE_ABOVE_TEXT = 0;

        public const Int32 IMAGE_BEFORE_TEXT = 1;

        public const Int32 NO_DATABASE = 0;
        public const string DOUBLE_SLASH = "//";
        public const string MENU_XPATH = "/root/TopMenuItem";
        public const string XPATH_FORTOOLBAR = "/root/TopMenuItem/ToolStripButton";
        public const string PIPE = "|";
        public const string EMPTY_SPACE = " ";

        public const string CONTROL_TSBUTTON = "System.Windows.Forms.ToolStripButton";

        public const string MENUSEPARATORTYPE = "menustrip.CSeparator";
        public const string MENUSTRIPITEM = "menustrip.CMenuStripItem";

    }

}
