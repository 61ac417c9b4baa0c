/*
 * Tests CMenuStripHandler, which loads an encrypted and signed menu file and fills a MenuStrip,
 * ToolStrip or ContextMenuStrip with CMenuStripItem entries that are looked up by id. The tests
 * check item properties read from the shipped file, and the links between toolbar buttons and menu
 * items through forwarded clicks and shared enabled state. They also cover filtering by database
 * type, refusal of missing, unsigned or altered files, the CSecure encrypt and decrypt round trip
 * reached through reflection, and shortcut names from CShorcutHandler.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using custom_exception;
using menustrip;
using resource_handler;
using Xunit;

namespace Tests.Menustrip
{
    // The shipped menu file resources/MainMenu.dat (source menustrip/resources/MainMenu.xml), encrypted and signed.
    public class MenuStripHandlerTests
    {
        /// <summary>
        /// Path of the menu file placed next to the test binaries; each handler test reads it.
        /// </summary>
        private static readonly string ShippedMenu = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resources", "MainMenu.dat");

        [Fact]
        public void TheShippedMenuFileFillsTheMenuStripAndItsToolStrip()
        {
            var menuStrip = new MenuStrip();
            var toolStrip = new ToolStrip();
            var handler = new CMenuStripHandler(ShippedMenu, menuStrip, new CResourceHandler());
            handler.CreateToolStripButtons(toolStrip, 1);

            // Top-level items follow the file's order, and the window menu becomes the MDI window
            // list.
            Assert.Equal(new[] { "mnuFile", "mnuView", "mnuWindow", "mnuHelp" }, menuStrip.Items.Cast<ToolStripItem>().Select(i => i.Name));
            Assert.Same(handler.GetMenuItemById("mnuWindow"), menuStrip.MdiWindowListItem);
            CMenuStripItem open = handler.GetMenuItemById("mnuOpen");
            Assert.Equal("&Open...", open.Text);
            Assert.Equal(Keys.Control | Keys.O, open.ShortcutKeys);
            // mnuHelpTopics is expected to show its own id as its text.
            Assert.Equal("mnuHelpTopics", handler.GetMenuItemById("mnuHelpTopics").Text);
            Assert.True(handler.GetMenuItemById("mnuToolbar").Checked);
            Assert.False(handler.GetMenuItemById("mnuStatusBar").Enabled);
            // mnuDbTools is absent when no database type is given; the database type test below
            // shows it appearing.
            Assert.Null(handler.GetMenuItemById("mnuDbTools"));
            Assert.NotNull(handler.GetMenuSeparatorById("sepFile1"));
            Assert.Same(handler.GetMenuItemById("mnuView"), handler.GetMenuBarItemFromText("&View"));

            // Toolbar buttons are created in file order and share click and enabled state with
            // their menu items: clicking tbOpen raises mnuOpen's Click, and disabling mnuSave
            // disables tbSave.
            Assert.Equal(new[] { "tbOpen", "tbSave", "tbSep1" }, toolStrip.Items.Cast<ToolStripItem>().Select(i => i.Name));
            Assert.NotNull(toolStrip.Items["tbOpen"].Image);
            Assert.Equal(TextImageRelation.ImageBeforeText, toolStrip.Items["tbOpen"].TextImageRelation);
            int clicks = 0;
            open.Click += (s, e) => clicks++;
            toolStrip.Items["tbOpen"].PerformClick();
            Assert.Equal(1, clicks);
            handler.MenuItemEnableDisable("mnuSave", false);
            Assert.False(toolStrip.Items["tbSave"].Enabled);
        }

        [Fact]
        public void AHostMadeToolStripIsLinkedToItsItemsByTag()
        {
            var handler = new CMenuStripHandler(ShippedMenu, new MenuStrip(), new CResourceHandler());
            var save = new ToolStripButton("Save") { Tag = "mnuSave" };
            var statusBar = new ToolStripButton("Status") { Tag = "mnuStatusBar" };
            var toolStrip = new ToolStrip(save, statusBar, new ToolStripSeparator());
            int clicks = 0;
            handler.GetMenuItemById("mnuSave").Click += (s, e) => clicks++;

            // Buttons made by the host are matched to menu items through a Tag that holds the item
            // id; the untagged separator must not stop the mapping.
            handler.MapTButtonToMenuItem(toolStrip);

            save.PerformClick();
            Assert.Equal(1, clicks);
            // The button takes over mnuStatusBar's disabled state and is stored as that item's
            // LinkedTstrpButton.
            Assert.False(statusBar.Enabled);
            Assert.Same(statusBar, handler.GetMenuItemById("mnuStatusBar").LinkedTstrpButton);
        }

        [Fact]
        public void TheDatabaseTypeKeepsOnlyTheItemsOfThatType()
        {
            // With database type 1 the handler keeps mnuDbTools, which the default construction
            // leaves out.
            var handler = new CMenuStripHandler(ShippedMenu, new MenuStrip(), new CResourceHandler(), 1);
            Assert.Equal("&Database tools", handler.GetMenuItemById("mnuDbTools").Text);
        }

        [Fact]
        public void TheContextMenuGetsTheReplaceItemsWithTheirSubmenusAndClickHandlers()
        {
            var handler = new CMenuStripHandler(ShippedMenu, new MenuStrip(), new CResourceHandler());
            int clicks = 0;
            handler.GetMenuItemById("mnuOpen").Click += (s, e) => clicks++;
            var context = new ContextMenuStrip();
            // Copies the items under mnuFile into the context menu, including the separator and
            // the submenu, and clicks still reach the original items' handlers.
            handler.PopulateContextMenu(context, handler.GetMenuItemById("mnuFile"));

            Assert.Equal(new[] { "mnuOpen", "mnuSave", "sepFile1", "mnuExport" }, context.Items.Cast<ToolStripItem>().Select(i => i.Name));
            Assert.Equal(2, ((ToolStripMenuItem)context.Items["mnuExport"]).DropDownItems.Count);
            context.Items["mnuOpen"].PerformClick();
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void AMissingUnsignedOrEditedMenuFileIsRefused()
        {
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
            // A file that does not exist is refused with error 1754.
            Assert.Equal(1754u, Assert.Throws<CCustomException>(() => new CMenuStripHandler(missing, new MenuStrip(), new CResourceHandler())).ErrorID);

            // Encrypted with the menu key through CSecure itself, but not signed.
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resources", "MainMenu.xml");
            string unsigned = Path.GetTempFileName();
            // CSecure is reached through reflection and created with nonPublic set to true on
            // Activator.
            Type secure = typeof(CMenuStripHandler).Assembly.GetType("menuhandler.CSecure");
            Type encryptType = secure.GetNestedType("EncryptType");
            secure.GetMethod("EncryptFile", new[] { typeof(string), typeof(string), typeof(bool), encryptType })
                .Invoke(Activator.CreateInstance(secure, true), new object[] { source, unsigned, false, Enum.Parse(encryptType, "PREDEFINEDS") });
            // A file that is encrypted but not signed is refused with error 1837, as is the
            // shipped file with one bit flipped at offset 100.
            Assert.Equal(1837u, Assert.Throws<CCustomException>(() => new CMenuStripHandler(unsigned, new MenuStrip(), new CResourceHandler())).ErrorID);

            byte[] edited = File.ReadAllBytes(ShippedMenu);
            edited[100] ^= 1;
            string editedFile = Path.GetTempFileName();
            File.WriteAllBytes(editedFile, edited);
            Assert.Equal(1837u, Assert.Throws<CCustomException>(() => new CMenuStripHandler(editedFile, new MenuStrip(), new CResourceHandler())).ErrorID);
            File.Delete(unsigned);
            File.Delete(editedFile);
        }

        [Fact]
        public void AFileEncryptedIntoAStringBufferDecryptsBackToItsBytes()
        {
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resources", "MainMenu.xml");
            Type secure = typeof(CMenuStripHandler).Assembly.GetType("menuhandler.CSecure");
            Type encryptType = secure.GetNestedType("EncryptType");
            object type = Enum.Parse(encryptType, "PREDEFINEDS");
            // For both compression settings, encrypting into the by-ref string output gives Base64
            // text that DecryptFile must turn back into the original bytes.
            foreach (bool compress in new[] { false, true })
            {
                object[] encrypt = { source, string.Empty, compress, type };
                // The overload is picked by its by-ref string parameter, and the encrypted text is
                // read back from the argument array after Invoke.
                secure.GetMethod("EncryptFile", new[] { typeof(string), typeof(string).MakeByRefType(), typeof(bool), encryptType })
                    .Invoke(Activator.CreateInstance(secure, true), encrypt);
                object[] decrypt = { Convert.FromBase64String((string)encrypt[1]), null, compress, type };
                secure.GetMethod("DecryptFile", new[] { typeof(byte[]), typeof(byte[]).MakeByRefType(), typeof(bool), encryptType })
                    .Invoke(Activator.CreateInstance(secure, true), decrypt);
                Assert.Equal(File.ReadAllBytes(source), (byte[])decrypt[1]);
            }
        }

        [Fact]
        public void ShortcutNamesGiveTheirKeysAndAnUnknownNameNone()
        {
            var shortcuts = new CShorcutHandler();
            // Named shortcuts map to key combinations; CtrlShiftQ is not a known name and gives
            // Keys.None.
            Assert.Equal(Keys.Control | Keys.D5, shortcuts.GetStandardMenuShortCut("Ctrl5"));
            Assert.Equal(Keys.Shift | Keys.F3, shortcuts.GetStandardMenuShortCut("ShiftF3"));
            Assert.Equal(Keys.None, shortcuts.GetStandardMenuShortCut("CtrlShiftQ"));
        }
    }
}
