using System;
using System.Drawing;
using System.Windows.Forms;
using customtoolstriptextbox;

namespace Examples
{
    // 008 (under xvfb-run): "customtoolstriptextbox <text> <selection start> <selection length> [clipboard text] [menu texts...]"
    // shows a CCustomToolStripTextBox holding the text and selection, opens its context menu and prints each entry's
    // state, then pastes the clipboard text over the selection and deletes the character after the caret.
    public static class CustomToolStripTextBoxExample
    {
        public static int Run(string[] args)
        {
            var box = new CCustomToolStripTextBox();
            using (var form = new Form())
            {
                var strip = new ToolStrip();
                strip.Items.Add(box);
                form.Controls.Add(strip);
                form.Show();
                box.Width = 150;
                Application.DoEvents();

                if (args.Length > 3)
                    Clipboard.SetText(args[3]);
                else
                    Clipboard.Clear();
                if (args.Length > 4)
                    box.LoadMenuText(args[4], args.Length > 5 ? args[5] : null, args.Length > 6 ? args[6] : null, args.Length > 7 ? args[7] : null, null);
                box.Focus();
                box.Text = args[0];
                box.Select(int.Parse(args[1]), int.Parse(args[2]));

                ContextMenuStrip menu = box.Control.ContextMenuStrip;
                menu.Show(box.Control, new Point(1, 1));
                Application.DoEvents();
                menu.Close();
                foreach (ToolStripItem item in menu.Items)
                    Console.WriteLine(item is ToolStripSeparator ? "  ----" : "  " + item.Text + (item.Enabled ? " (enabled)" : " (disabled)"));

                Console.WriteLine("selected: '" + box.SelectedText + "'");
                if (args.Length > 3)
                {
                    box.Paste();
                    Console.WriteLine("after Paste: '" + box.Text + "'");
                }
                box.Select(int.Parse(args[1]), 0);
                box.DeleteText();
                Console.WriteLine("after DeleteText at " + args[1] + ": '" + box.Text + "'");
                form.Close();
            }
            return 0;
        }
    }
}
