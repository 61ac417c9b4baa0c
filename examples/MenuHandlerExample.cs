/*
 * Builds a CMenuHandler's menu bar, toolbar and context menu and prints how they are linked: each
 * menu item's id is "mnu"+text and its toolbar button carries the same id, which is how
 * MapMenuItemToTButton, called after all buttons exist, pairs them. Results are printed before
 * Application.Run shows the window.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using menuhandler;

namespace Examples
{
    // 024: "menuhandler <item text>... [seconds]" opens a window whose File menu holds one owner-drawn item per text, each
    // linked to a toolbar button, the first also in the context menu; clicks the first button, disables the last item,
    // removes the context item; closes after [seconds] if the last argument is a number.
    public static class MenuHandlerExample
    {
        public static int Run(string[] args)
        {
            int seconds = 0;
            // Only a last argument that parses as an integer, with at least one text before it, is
            // taken as seconds: "Open Save 5" gives texts Open, Save and 5 seconds, while a lone
            // "5" stays a text.
            bool close = args.Length > 1 && int.TryParse(args[args.Length - 1], out seconds);
            string[] texts = close ? args.Take(args.Length - 1).ToArray() : args;

            CMenuHandler handler = new CMenuHandler();
            CToolBar toolBar = handler.ToolBar;
            MenuItem file = new MenuItem("&File");
            foreach (string text in texts)
            {
                CMenuItem item = handler.MenuBar.AddMenuBarItem(text, "mnu" + text, true, false, true);
                item.OwnerDraw = true;
                // With OwnerDraw set, WinForms asks each item's size through MeasureItem and
                // paints it through DrawItem; both wrap the item and the event's Graphics in a
                // CDrawMenu.
                item.MeasureItem += (s, e) => { CDrawMenu draw = new CDrawMenu((MenuItem)s, e.Graphics); e.ItemHeight = draw.CalcHeight(); e.ItemWidth = draw.CalcWidth(); };
                item.DrawItem += (s, e) => { CDrawMenu draw = new CDrawMenu((MenuItem)s, e.Graphics); draw.DrawBackground(e.Bounds, (e.State & DrawItemState.Selected) != 0); draw.DrawMenu(e.Bounds, (e.State & DrawItemState.Selected) != 0, false, null); };
                item.Click += (s, e) => Console.WriteLine("clicked " + ((CMenuItem)s).ID);
                file.MenuItems.Add(item);
                // The fourth string is the menu id the button is tied to; GetToolBarButton is
                // later called with this id, not the "btn" name.
                toolBar.AddToolBarButton("btn" + text, "btn" + text, text, "mnu" + text, true, true, -1, ToolBarButtonStyle.PushButton);
            }
            handler.MapMenuItemToTButton(ref toolBar);
            Console.WriteLine("linked buttons: " + handler.CommandMgmt.Dictionary.Count);
            using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
            {
                CDrawMenu draw = new CDrawMenu(handler.MenuBar.GetMenuBarItemFromText(texts[0]), g);
                Console.WriteLine("owner-drawn " + texts[0] + ": " + draw.CalcWidth() + "x" + draw.CalcHeight());
            }

            handler.ContextMenu.AddContextMenuItem(handler.MenuBar.GetMenuBarItemFromID("mnu" + texts[0]));
            Console.WriteLine("context menu: " + handler.ContextMenu.MenuItems.Count + " item(s)");
            // What a click on the first button does: the toolbar raises ButtonClick with that button.
            typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(toolBar, new object[] { new ToolBarButtonClickEventArgs(toolBar.GetToolBarButton("mnu" + texts[0])) });
            // The button's Enabled is read after its menu item is disabled, showing whether the
            // link carries the state across.
            handler.MenuBar.GetMenuBarItemFromID("mnu" + texts[texts.Length - 1]).DisableItem();
            Console.WriteLine("disabled mnu" + texts[texts.Length - 1] + ": its button enabled=" + toolBar.GetToolBarButton("mnu" + texts[texts.Length - 1]).Enabled);

            Form form = new Form { Text = "menuhandler", Width = 480, Height = 320, Menu = new MainMenu(new[] { file }), ContextMenu = handler.ContextMenu };
            form.Controls.Add(toolBar);
            handler.ContextMenu.RemoveContextMenuItemFromID("mnu" + texts[0]);
            Console.WriteLine("context menu after removing mnu" + texts[0] + ": " + handler.ContextMenu.MenuItems.Count + " item(s)");
            if (close)
            {
                // The sleeping thread is a background thread so it cannot keep the process alive;
                // BeginInvoke runs Close on the UI thread, and InvalidOperationException is
                // swallowed when the form's handle is already gone.
                form.Shown += (s, e) => new Thread(() => { Thread.Sleep(seconds * 1000); try { form.BeginInvoke(new Action(form.Close)); } catch (InvalidOperationException) { } }) { IsBackground = true }.Start();
            }
            Application.Run(form);
            return 0;
        }
    }
}
