/*
 * Loads a CMenuStripHandler from the menu file into the window's MenuStrip and ToolStrip, then
 * exercises it: a CCustomException from loading or from making the buttons ends with exit code 1
 * before any window, otherwise click printers go on every handler item, the context menu is filled
 * from mnuFile, the trees are printed, and the Open button and Save state test the menu-button
 * link.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using custom_exception;
using menustrip;
using resource_handler;

namespace Examples
{
    // 025: "menustrip <menu file> [dbType] [seconds]" fills a window's MenuStrip and ToolStrip from the encrypted, signed
    // menu file, prints them, clicks the Open button and disables Save; the window closes after [seconds] if given.
    public static class MenuStripExample
    {
        public static int Run(string[] args)
        {
            Form form = new Form { Text = "menustrip", IsMdiContainer = true, Width = 480, Height = 320 };
            MenuStrip menuStrip = new MenuStrip();
            ToolStrip toolStrip = new ToolStrip();
            CMenuStripHandler handler;
            try
            {
                // dbType defaults to 0 when absent.
                handler = new CMenuStripHandler(args[0], menuStrip, new CResourceHandler(), args.Length > 1 ? int.Parse(args[1]) : 0);
                handler.CreateToolStripButtons(toolStrip, 1);
            }
            catch (CCustomException ex)
            {
                Console.WriteLine("refused: error " + ex.ErrorID);
                return 1;
            }
            foreach (CMenuStripItem item in handler.MenuItems)
            {
                item.Click += (s, e) => Console.WriteLine("clicked " + ((ToolStripItem)s).Name);
            }
            form.Controls.Add(toolStrip);
            // Docking lays out the last-added control first, so adding the MenuStrip after the
            // ToolStrip puts the menu at the very top.
            form.Controls.Add(menuStrip);
            form.MainMenuStrip = menuStrip;
            form.ContextMenuStrip = new ContextMenuStrip();
            handler.PopulateContextMenu(form.ContextMenuStrip, handler.GetMenuItemById("mnuFile"));

            foreach (ToolStripMenuItem top in menuStrip.Items)
            {
                Print(top, "");
            }
            Console.WriteLine("MDI window list: " + menuStrip.MdiWindowListItem?.Name);
            foreach (ToolStripItem button in toolStrip.Items)
            {
                Console.WriteLine("tool strip: " + button.Name + " " + button.Text + " image=" + (button.Image != null) + " tag=" + button.Tag);
            }
            foreach (ToolStripItem item in form.ContextMenuStrip.Items)
            {
                Console.WriteLine("context menu: " + item.Name);
            }
            toolStrip.Items["tbOpen"].PerformClick();
            handler.MenuItemEnableDisable("mnuSave", false);
            Console.WriteLine("mnuSave disabled: tbSave enabled=" + toolStrip.Items["tbSave"].Enabled);

            if (args.Length > 2)
            {
                // A WinForms Timer ticks on the UI thread, so it can close the form directly;
                // Math.Max keeps the interval positive, turning 0 seconds into 1 ms, and stopping
                // in the first Tick makes it fire once.
                form.Shown += (s, e) => { System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = Math.Max(1, int.Parse(args[2]) * 1000) }; timer.Tick += (ts, te) => { timer.Stop(); form.Close(); }; form.FormClosed += (fs, fe) => timer.Dispose(); timer.Start(); };
            }
            Application.Run(form);
            return 0;
        }

        /// <summary>
        /// Prints an item and, recursively, its drop-down items two spaces deeper; shortcut,
        /// checked and disabled are added only when they differ from the default, and non-menu
        /// children such as separators print as ---- with their name.
        /// </summary>
        private static void Print(ToolStripMenuItem item, string indent)
        {
            Console.WriteLine(indent + item.Name + " \"" + item.Text + "\"" + (item.ShortcutKeys != Keys.None ? " " + item.ShortcutKeys : "")
                + (item.Checked ? " checked" : "") + (item.Enabled ? "" : " disabled"));
            foreach (ToolStripItem child in item.DropDownItems)
            {
                if (child is ToolStripMenuItem menuItem)
                    Print(menuItem, indent + "  ");
                else
                    Console.WriteLine(indent + "  ---- " + child.Name);
            }
        }
    }
}
