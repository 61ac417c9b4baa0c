/*
 * Measures and paints one owner-drawn menu item onto a supplied Graphics. The constructor stores
 * the item and graphics and builds a font from the static family and size, falling back to a
 * default when none have been set. CalcHeight and CalcWidth give the item's size, and
 * DrawBackground, DrawSeperator and DrawMenu paint it. DrawMenu draws the text and shortcut, then
 * a checkbox image from the caller's ImageList when the item is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace menuhandler
{
    //class CDrawMenu

    public class CDrawMenu
    {
        private const int   SEPARATOR_HEIGHT   = 8;
        private const int   SBORDER_WIDTH      = 1;
        private const int   BORDER_SIZE        = 2;
        private const int   LBUFFER_WIDTH      = 15;
        private const int   SHORTCUT_BUFFER_SIZE = 20;
        private const int   ARROW_WIDTH        = 15;
        /// <summary>
        /// These are read from SystemInformation when each instance is created; the buffer reserved
        /// left of checkbox text equals the small icon width.
        /// </summary>
        private int         m_IMAGE_WIDTH      = SystemInformation.SmallIconSize.Width;
        private int         m_IMAGE_HEIGHT     = SystemInformation.SmallIconSize.Height;
        private int         m_IMAGE_BUFFER_SIZE = SystemInformation.SmallIconSize.Width;

        /// <summary>
        /// These are positions in the ImageList passed to DrawMenu, so that list needs at least 24
        /// images or the lookup throws.
        /// </summary>
        private const int CHECKBOX_BLANKINDEX   = 21;
        private const int CHECKBOX_BLACKINDEX   = 22;
        private const int CHECKBOX_WHITEINDEX   = 23;
        
        private const string DEFAULT_FONT_FAMILY    = "Arial Unicode MS";
        private const float DEFAULT_FONT_SIZE       = 8;

        private MenuItem menuItem = null;
        private Graphics graphicsObject = null;
        private Font unicodeFont;

        /// <summary>
        /// Shared by all instances and read only in SetFont, so a change made through
        /// SetFontProperties affects instances created afterwards, not existing ones.
        /// </summary>
        public static string FONT_FAMILY;
        public static float FONT_SIZE;

	    public CDrawMenu(System.Windows.Forms.MenuItem mnuItem, Graphics graphics)
	    {
            menuItem = mnuItem;
            graphicsObject = graphics;
            SetFont();
	    }

        public bool HasShortcut()
        {
            if( menuItem.ShowShortcut && (menuItem.Shortcut != Shortcut.None) )
                return true;
            else
                return false;
        }

        public bool IsSeperator()
        {
            return( menuItem.Text == "-");
        }

        public bool IsTopLevel()
        {
            // An item counts as top-level only when its direct parent is a MainMenu; items in
            // submenus or context menus do not.
            return ( menuItem.Parent is MainMenu);
        }

        public string ShortcutText
        {
            get{
                // Returns null when no shortcut is shown; otherwise a tab is prefixed to the key
                // converter's text for the shortcut keys.
                if(menuItem.ShowShortcut && ((int)menuItem.Shortcut != 0))
                {
                    Keys k = ((Keys)menuItem.Shortcut);
                    return Convert.ToChar(Keys.Tab) + TypeDescriptor.GetConverter(k.GetType()).ConvertToString(k);
                    // returns shortcut
                }//===========
                return null;
            }
        }

        public int CalcHeight()
        {
            int height = 0;
            // Separators get a fixed 8 pixels; other items get the taller of font and small icon
            // plus 2, so a 13-pixel font with 16-pixel icons gives 18.
            if(menuItem.Text == "-")
                return SEPARATOR_HEIGHT;
            if(unicodeFont.Height > SystemInformation.SmallIconSize.Height)
                height = unicodeFont.Height + 2;
            else
                height = SystemInformation.SmallIconSize.Height + 2;
            return height;
        }

        public int CalcWidth()
        {
            // what stringformat to use
            StringFormat strFormat = new StringFormat();
            strFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            int cX,cY;
            // width of the main text
#pragma warning disable 168
            System.Drawing.SizeF stringSize;
            stringSize = graphicsObject.MeasureString(
                            menuItem.Text,
                            unicodeFont, 
							1000,
                            strFormat
							);
            cX = (int)stringSize.Width;
            // width of the shortcut text if present
            cY = (int)graphicsObject.MeasureString(
                                            ShortcutText,
                                            unicodeFont, 
                                            1000, 
                                            strFormat).Width;
            // if the menu is top-level or there isnt a shortcut button for this menu, 
            // the width only include main text and arrow

            if(IsTopLevel())
                return cX; // arrow width is taken care by owner

            // width of the checkbox if present
            if(menuItem.Checked)
                return m_IMAGE_BUFFER_SIZE+cX  + (SHORTCUT_BUFFER_SIZE + cY);
            
            // Example: text 60 and shortcut 40 give 60 + 20 + 40 = 120; a checked item adds the
            // image buffer (136 with 16-pixel icons); a top-level item returns just 60.
            return cX  + SHORTCUT_BUFFER_SIZE + cY;
        }

        /// <summary>
        /// isCheckBoxMenu only shifts the text; the checkbox image is drawn only for a Checked
        /// item, after the text.
        /// </summary>
        public void DrawMenu(Rectangle bounds, bool selected, bool isCheckBoxMenu, System.Windows.Forms.ImageList il)
        {
            // draw menu text, with shortcut and any accompanying images (like checkbox)
            DrawMenuText(bounds, selected, isCheckBoxMenu);

            // handle BOX
            if(menuItem.Checked)
                DrawCheckBox(bounds, il, selected);
       }

        public void DrawBackground(Rectangle bounds, bool selected)
        {
            if(selected)
                graphicsObject.FillRectangle(SystemBrushes.Highlight, bounds);
            else
                graphicsObject.FillRectangle(SystemBrushes.Menu, bounds);
        }
        public void DrawSeperator(Rectangle bounds)
        {
            // The line spans the full bounds width at the vertical middle, so an 8-pixel separator
            // with top 100 is drawn at y 104.
            Pen pen = new Pen(SystemColors.ControlDark);
            int x1 = bounds.Left;
            int x2 = x1 + bounds.Width;
            int yPos = bounds.Top + bounds.Height/2;
            graphicsObject.DrawLine(pen, x1, yPos, x2, yPos);
        }

        private void DrawMenuText(Rectangle bounds, bool selected, bool isCheckBoxMenu)
        {
            // set brush and color according to selected/enabled flags
            // ie if selected - > highlight. If enabled

            SolidBrush textBrush = null;
            // Disabled takes priority over selected, so a disabled item that is selected still
            // draws in GrayText.
            if(!menuItem.Enabled)
            {
                textBrush = new SolidBrush(SystemColors.GrayText);
            }
            else if(selected)
            {
                textBrush = new SolidBrush(SystemColors.HighlightText);
            }else{
                textBrush = new SolidBrush(SystemColors.MenuText);
            }
    
            // Text is vertically centred with integer division: bounds 18 high and a 13-pixel font
            // start 2 pixels below the top. Checkbox items start one image buffer to the right to
            // leave room for the box.
            StringFormat strFormat = new StringFormat();
            strFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            
            // draw the text
            if(isCheckBoxMenu)
                graphicsObject.DrawString(
                    menuItem.Text, unicodeFont,
                    textBrush, (float)bounds.Left + m_IMAGE_BUFFER_SIZE,
                    (float)bounds.Top + (bounds.Height - unicodeFont.Height) / 2, strFormat);
            else
                graphicsObject.DrawString(
                    menuItem.Text, unicodeFont,
                    textBrush, (float)bounds.Left,
                    (float)bounds.Top + (bounds.Height - unicodeFont.Height) / 2, strFormat);

            // draw shortcut text but only if its not toplevel or there is ashortcut
            if(!IsTopLevel() && HasShortcut())
            {
                // draw the shortcut options
                // set up stringFormat before owner draws the menu's bkground
                StringFormat shortcutStrFormat = new StringFormat();
                shortcutStrFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
                // performed if shortcut text is non empty 
                // right align the shotcut text
#pragma warning restore 168
                shortcutStrFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                int strWidth = (int)graphicsObject.MeasureString(
                    ShortcutText, unicodeFont, 1000,
                    shortcutStrFormat).Width;
                // Drawn at x equal to the bounds width minus 15, with right-to-left direction set
                // on this format only; a 150-wide item puts the anchor at 135.
                graphicsObject.DrawString(ShortcutText, unicodeFont,
                    textBrush,
                    (float)bounds.Width-LBUFFER_WIDTH,
                    (float)bounds.Top + (bounds.Height - unicodeFont.Height) / 2, shortcutStrFormat);

            }

        }

        // checkbox/arrow is a 16sq pic
        private void DrawCheckBox(Rectangle bounds, System.Windows.Forms.ImageList il, bool selected)
        {
            System.Drawing.Image menuImage = null;

            // A checked, selected item takes the white image and a checked, unselected item the
            // black one; DrawMenu calls this only for checked items.
            if(menuItem.Checked)
            {
                if(selected)
                {
                    menuImage = il.Images[CHECKBOX_WHITEINDEX];
                }else
                {
                    menuImage = il.Images[CHECKBOX_BLACKINDEX];
                }
            }else
            {
                menuImage = il.Images[CHECKBOX_BLANKINDEX];                
            }

            // draw image at position, width height using the Image.DrawImage
            DrawImage(menuImage, bounds);
        }
       
        private void DrawArrow(System.Drawing.Image menuImage, Rectangle bounds)
        {
        }
        private void DrawImage(System.Drawing.Image menuImage, Rectangle bounds)
        {
            // draw image at position, width height using the Image.DrawImage
            // make sure to re-adjust the position accordingoly using margins

            // parameter for draw image
            // left is image startx
            // top is image start

             if(menuItem.Enabled) {
                // Enabled images draw at icon size, one pixel in and vertically centred, so bounds
                // 18 high with 16-pixel icons give top + 1. Disabled images are greyed by
                // ControlPaint over the menu colour.
                graphicsObject.DrawImage(menuImage,
                                (bounds.Left + 1), //(SBORDER_WIDTH)= 1
                                (bounds.Top + (bounds.Height - m_IMAGE_HEIGHT) / 2),
                                m_IMAGE_WIDTH, m_IMAGE_HEIGHT);
            } else {
                ControlPaint.DrawImageDisabled(
                    graphicsObject, menuImage,
                    (bounds.Left + 1),
                    (bounds.Top + (bounds.Height - m_IMAGE_HEIGHT) / 2),
                    SystemColors.Menu);
            }
        }

        protected void SetFont()
        {
            // This needs a non-empty family set through SetFontProperties and a non-zero size;
            // otherwise the 8-point default family is used.
            if (FONT_FAMILY != null && FONT_FAMILY.Length > 0 && 0.0F != FONT_SIZE) {
                unicodeFont = new Font(FONT_FAMILY, FONT_SIZE);
            } else {
                unicodeFont = new Font(DEFAULT_FONT_FAMILY, DEFAULT_FONT_SIZE);
            }
        }

        public static void SetFontProperties(string fontFamily, float fontSize)
        {
            // A null or empty family or a zero size is ignored, leaving the earlier values in
            // place.
            if (fontFamily != null && fontFamily.Length > 0 && 0.0F != fontSize) {
                FONT_FAMILY = fontFamily;
                FONT_SIZE = fontSize;
            }
        }

	}//====end of class

}//===========end of namespace
