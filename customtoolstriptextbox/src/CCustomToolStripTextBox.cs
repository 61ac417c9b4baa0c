/*
 * A ToolStripTextBox that replaces its hosted control's right-click menu with Cut, Copy, Paste and
 * Delete items. The constructor creates the designer container and then builds the menu. Each time
 * the menu opens, it recomputes which items are enabled from ReadOnly, the current selection and
 * the clipboard's text. Item clicks go to the hosted TextBox, to Paste, or to DeleteText.
 * LoadMenuText can replace the captions once the constructor has run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace customtoolstriptextbox
{
	public class CCustomToolStripTextBox : ToolStripTextBox
	{
		#region Constant
		
		// OBS: plase change original values manually 
		const string CUT = "Cu&t";
		const string COPY = "&Copy";
		const string PASTE = "&Paste1";
		const string DELETE = "&Delete";
		
		#endregion
		
		#region Fields
		
		private ToolStripMenuItem mnuCut;
		private ToolStripMenuItem mnuCopy;
		private ToolStripMenuItem mnuPaste;
		private ToolStripMenuItem mnuDelete;
		private ToolStripSeparator mnuSep2;
		private System.ComponentModel.IContainer components;
		
		#endregion
		
		#region Constructor
		
		public CCustomToolStripTextBox()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Create Menu
			InitMenu();
		}

		/// <summary>
		/// Sets ShortcutKeys on each item but hides them in the menu. Assigning a new
		/// ContextMenuStrip to the hosted Control replaces any menu it had before.
		/// </summary>
		private void InitMenu() {
			// Cut Menu Item
			mnuCut = new ToolStripMenuItem();
			mnuCut.MergeIndex = 3;
			mnuCut.ShortcutKeys = Keys.Control | Keys.X;
			mnuCut.ShowShortcutKeys = false;
			mnuCut.Click += new EventHandler(mnuCutClick);
			mnuCut.Text = CUT;
			
			// Copy Menu Item
			mnuCopy = new ToolStripMenuItem();
			mnuCopy.MergeIndex = 4;
			mnuCopy.ShortcutKeys = Keys.Control | Keys.C;
			mnuCopy.ShowShortcutKeys = false;
			mnuCopy.Click += new EventHandler(mnuCopyClick);
			mnuCopy.Text = COPY;
			
			// Paste Menu Item
			mnuPaste = new ToolStripMenuItem();
			mnuPaste.MergeIndex = 5;
			mnuPaste.ShortcutKeys = Keys.Control | Keys.V;
			mnuPaste.ShowShortcutKeys = false;
			mnuPaste.Click += new EventHandler(mnuPasteClick);
			mnuPaste.Text = PASTE;
			
			// Menu Item Separator MyRegion
			mnuSep2 = new ToolStripSeparator();
			mnuSep2.MergeIndex = 7;
			
			// Delete Menu Item
			mnuDelete = new ToolStripMenuItem();
			mnuDelete.MergeIndex = 6;
			mnuDelete.ShortcutKeys = Keys.Delete;
			mnuDelete.ShowShortcutKeys = false;
			mnuDelete.Click += new EventHandler(mnuDeleteClick);
			mnuDelete.Text = DELETE;
			
			// add new context Menu
			Control.ContextMenuStrip = new ContextMenuStrip();
			Control.ContextMenuStrip.Items.Add(mnuCut);
			Control.ContextMenuStrip.Items.Add(mnuCopy);
			Control.ContextMenuStrip.Items.Add(mnuPaste);
			Control.ContextMenuStrip.Items.Add(mnuSep2);
			Control.ContextMenuStrip.Items.Add(mnuDelete);
			Control.ContextMenuStrip.Opened += new EventHandler(ContextMenuPopup);
		}
		
		#endregion
		
		#region "context" Menu Popup

		/// <summary>
		/// Runs on Opened, so the enabled states are recomputed every time the menu is shown.
		/// </summary>
		void ContextMenuPopup(object sender, EventArgs e) {
			// Perform Focus First
			if (!Focused) {
				Focus();
				SelectAll();
			}
			
			// In read-only mode only Copy can be enabled, and only when text is selected.
			if (this.ReadOnly) {
				mnuCut.Enabled = false;
				mnuPaste.Enabled = false;
				mnuDelete.Enabled = false;

				if (System.String.IsNullOrEmpty(this.SelectedText))
					mnuCopy.Enabled = false;
				else
					mnuCopy.Enabled = true;
			} else {

				if (System.String.IsNullOrEmpty(this.SelectedText)) {
					mnuCut.Enabled = false;
					mnuCopy.Enabled = false;
					mnuDelete.Enabled = false;
				}
				else {
					mnuCut.Enabled = true;
					mnuCopy.Enabled = true;
					mnuDelete.Enabled = true;
				}
				
				
				// OBS: slow
				object result = System.Windows.Forms.Clipboard.GetDataObject()?.GetData(System.Windows.Forms.DataFormats.UnicodeText, true);
				string textSource = (string)result;
				if (System.String.IsNullOrEmpty(textSource))
					mnuPaste.Enabled = false;
				else
					mnuPaste.Enabled = true;
			}
		}
		
		#endregion

		#region Methods
		
		/// <summary>
		/// Empty or null arguments keep the current caption. The undo argument is not read.
		/// </summary>
		public void LoadMenuText(string cut, string copy, string paste, string delete, string undo) {
			// Overrides only if not empty.								
			
			// Cut
			if (!System.String.IsNullOrEmpty(cut))
				mnuCut.Text = cut;
			
			// Copy
			if (!System.String.IsNullOrEmpty(copy))
				mnuCopy.Text = copy;
			
			// Paste
			if (!System.String.IsNullOrEmpty(paste))
				mnuPaste.Text = paste;
			
			// Delete
			if (!System.String.IsNullOrEmpty(delete))
				mnuDelete.Text = delete;
		}
		
		private void mnuCopyClick(object sender, EventArgs e)	{
			// Copy Action
			TextBox.Copy();
		}
		
		private void mnuPasteClick(object sender, EventArgs e)	{
			// Paste action
			this.Paste();
		}
		
		/// <summary>
		/// Hides the base Paste, so calls made through this class's type reach this method.
		/// </summary>
		public new void Paste() {			
			base.Paste();
		}

		private void mnuCutClick(object sender, EventArgs e) {
			TextBox.Cut();
		}
		
		/// <summary>
		/// Does nothing in read-only mode, even if the item is somehow clicked.
		/// </summary>
		private void mnuDeleteClick(object sender, EventArgs e)	{
			if (!this.ReadOnly)
				DeleteText();
		}
		
        /// <summary>
        /// With a selection, it clears the selected text. Otherwise it removes the one character
        /// after the caret. For example, with "abc" and the caret at 1, the text becomes "ac" and
        /// the caret is put back at 1. With the caret at 3, which equals Length, nothing is
        /// removed.
        /// </summary>
        public void DeleteText()
        {
            try
            {
                // Handle Delete action						
                if (!System.String.IsNullOrEmpty(this.SelectedText))
                {
                    this.SelectedText = System.String.Empty;
                }
                else if (!System.String.IsNullOrEmpty(this.Text))
                {
                    // Put cursor position again
                    int _positionCursor = this.SelectionStart;
                    if (SelectionStart < this.Text.Length)
                    {
                        this.Text = this.Text.Remove(this.SelectionStart, 1);
                        // Assigning Text moves the caret, so the saved position is restored.
                        this.SelectionStart = _positionCursor;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
		
		#endregion

		#region IDisposable

		/// <summary>
		/// Disposes only the designer container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components!=null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#endregion
		
		#region Designer
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

	}
}
