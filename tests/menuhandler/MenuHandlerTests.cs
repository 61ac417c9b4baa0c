/*
 * Tests the MainMenu and ToolBar based menu classes. CMenuHandler owns a CMenuBar and a CToolBar.
 * MapMenuItemToTButton links each button to the menu item whose ID matches the button's tag, so a
 * button click raises the item's Click and the item's enabled state is copied to the button. Other
 * tests find and remove items and buttons by ID, text and tag, run the context menu's entries, and
 * check how CDrawMenu measures an item and draws it into a bitmap.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using menuhandler;
using Xunit;

namespace Tests.Menuhandler
{
    public class MenuHandlerTests
    {
        private static void ClickButton(ToolBar toolBar, ToolBarButton button)
        {
            // What a click on the button does: the toolbar raises ButtonClick with it.
            typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(toolBar, new object[] { new ToolBarButtonClickEventArgs(button) });
        }

        [Fact]
        public void ALinkedButtonClicksItsItemAndFollowsItsEnabledState()
        {
            var handler = new CMenuHandler();
            CMenuItem open = handler.MenuBar.AddMenuBarItem("&Open", "mnuOpen", true, false, true);
            handler.MenuBar.AddMenuBarItem("&Save", "mnuSave", true, false, true);
            CToolBar toolBar = handler.ToolBar;
            CToolBarButton openButton = toolBar.AddToolBarButton("b1", "btnOpen", "Open", "mnuOpen", true, true, 0, ToolBarButtonStyle.PushButton);
            toolBar.AddToolBarButton("b2", "btnOther", "Other", "mnuOther", true, true, 1, ToolBarButtonStyle.PushButton);
            int clicks = 0;
            open.Click += (s, e) => clicks++;

            // Only the button tagged mnuOpen matches an item ID; mnuOther does not, and the
            // command dictionary ends up with one entry.
            handler.MapMenuItemToTButton(ref toolBar);

            Assert.Same(openButton, open.LinkedToolbarButton);
            Assert.Equal(1, handler.CommandMgmt.Dictionary.Count);
            ClickButton(toolBar, openButton);
            Assert.Equal(1, clicks);
            // Disabling and enabling the item carries over to its linked button.
            open.DisableItem();
            Assert.False(openButton.Enabled);
            open.EnableItem();
            Assert.True(openButton.Enabled);
        }

        [Fact]
        public void MenuBarAndToolBarFindAndRemoveByIdTextAndTag()
        {
            var menuBar = new CMenuBar();
            CMenuItem save = menuBar.AddMenuBarItem("&Save", "mnuSave", true, true, false);
            Assert.Same(save, menuBar.GetMenuBarItemFromText("&Save"));
            // Added with the flags true, true, false, the item starts disabled.
            Assert.False(save.Enabled);
            menuBar.RemoveMenuBarItemFromID("mnuSave");
            Assert.Null(menuBar.GetMenuBarItemFromID("mnuSave"));

            var toolBar = new CToolBar();
            CToolBarButton button = toolBar.AddToolBarButton("b1", "btnSave", "Save", "mnuSave", true, true, 0, ToolBarButtonStyle.PushButton);
            // Buttons are found and removed by the menu ID passed fourth, not by the b1 or btnSave
            // values.
            Assert.Same(button, toolBar.GetToolBarButton("mnuSave"));
            toolBar.RemoveToolBarButton("mnuSave");
            Assert.Empty(toolBar.Buttons);
        }

        [Fact]
        public void AButtonWithoutTagIsPassedOverWhenFindingOrRemovingByTag()
        {
            var toolBar = new CToolBar();
            // A separator with a null tag comes first and must be passed over by the tag search;
            // after the removal it is the only button left.
            toolBar.AddToolBarButton("sep1", "sep1", "", null, true, true, -1, ToolBarButtonStyle.Separator);
            CToolBarButton button = toolBar.AddToolBarButton("b1", "btnSave", "Save", "mnuSave", true, true, 0, ToolBarButtonStyle.PushButton);
            Assert.Same(button, toolBar.GetToolBarButton("mnuSave"));
            toolBar.RemoveToolBarButton("mnuSave");
            Assert.Single(toolBar.Buttons);
        }

        [Fact]
        public void TheContextMenuShowsACloneAndRemovesTheItemItShows()
        {
            var context = new CContextMenu();
            var item = new CMenuItem { Text = "&Copy", ID = "mnuCopy" };
            int clicks = 0;
            item.Click += (s, e) => clicks++;
            context.AddContextMenuItem(item);
            context.AddContextMenuItem(new CMenuItem { Text = "&Paste", ID = "mnuPaste" });

            Assert.Same(item, context.GetContextMenuItemFromID("mnuCopy"));
            // The entry shown in MenuItems raises the Click handler of the added item.
            context.MenuItems[0].PerformClick();
            Assert.Equal(1, clicks);
            // Removal by ID also takes the entry out of MenuItems, leaving paste alone.
            context.RemoveContextMenuItemFromID("mnuCopy");
            Assert.Null(context.GetContextMenuItemFromID("mnuCopy"));
            Assert.Single(context.MenuItems);
            Assert.Equal("&Paste", context.MenuItems[0].Text);
        }

        [Fact]
        public void AnOwnerDrawnItemIsMeasuredWithItsShortcutAndDrawnWithItsCheckBox()
        {
            using (var bitmap = new Bitmap(200, 24))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                var plain = new MenuItem("&Open");
                var withShortcut = new MenuItem("&Open") { Shortcut = Shortcut.CtrlO, Checked = true };
                new MainMenu().MenuItems.Add(new MenuItem("&File", new[] { plain, withShortcut }));
                // The shortcut text makes the item wider, and a "-" separator measures 8 pixels
                // high.
                Assert.True(new CDrawMenu(withShortcut, g).CalcWidth() > new CDrawMenu(plain, g).CalcWidth());
                Assert.Equal(8, new CDrawMenu(new MenuItem("-"), g).CalcHeight());

                var images = new ImageList();
                // There are 24 solid images and only index 22 is red: drawing a checked item takes
                // its check box image from that index, which turns pixel (8, 12) red.
                for (int i = 0; i < 24; i++)
                {
                    var image = new Bitmap(16, 16);
                    using (Graphics ig = Graphics.FromImage(image))
                        ig.Clear(i == 22 ? Color.Red : Color.Blue);
                    images.Images.Add(image);
                }
                var draw = new CDrawMenu(withShortcut, g);
                var bounds = new Rectangle(0, 0, 200, 24);
                // The background is drawn first, then the item with the image list.
                draw.DrawBackground(bounds, false);
                draw.DrawMenu(bounds, false, true, images);
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(8, 12).ToArgb());
                int textPixels = 0;
                // Counts the pixels right of the image that differ from the background colour
                // sampled at the far corner, which shows that the text was drawn.
                for (int x = 17; x < 150; x++)
                    for (int y = 0; y < 24; y++)
                        if (bitmap.GetPixel(x, y).ToArgb() != bitmap.GetPixel(199, 0).ToArgb())
                            textPixels++;
                Assert.True(textPixels > 0);
            }
        }
    }
}
