/*
 * Exercises CCustomToolStripTextBox on a shown Form. OnForm builds the host on a new STA thread,
 * runs the test body there and rethrows any failure on the test thread. Tests set the text,
 * selection, ReadOnly flag and clipboard, then read which context menu entries are enabled, click
 * them, or call DeleteText, Paste and LoadMenuText directly. The menu holds cut, copy, paste, a
 * separator and delete, and the helpers index it by those positions.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using customtoolstriptextbox;
using Xunit;

namespace Tests.CustomToolStripTextBox
{
    // Runs under Xvfb: the text box sits in a ToolStrip on a shown Form, as a program would host it, all on one UI thread.
    public class CustomToolStripTextBoxTests
    {
        /// <summary>
        /// Created anew by each OnForm call on the UI thread, and used by bodies and helpers only
        /// there.
        /// </summary>
        CCustomToolStripTextBox box;

        void OnForm(Action body)
        {
            // Set on the UI thread and read after Join, so an assertion that fails inside body
            // fails the test on the calling thread.
            Exception failure = null;
            var thread = new Thread(() =>
            {
                box = new CCustomToolStripTextBox();
                using (var form = new Form())
                {
                    var strip = new ToolStrip();
                    strip.Items.Add(box);
                    form.Controls.Add(strip);
                    form.Show();
                    box.Width = 150; // Mono lays the box out 1 px wide here, and Select then never returns
                    Application.DoEvents();
                    try { body(); }
                    catch (Exception ex) { failure = ex; }
                    form.Close();
                }
            });
            // The clipboard and the form need a single-threaded apartment, which must be set
            // before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        ToolStripItemCollection Menu { get { return box.Control.ContextMenuStrip.Items; } }

        // Opens the context menu as a right click does, then gives back each entry's enabled state.
        string OpenMenu()
        {
            ContextMenuStrip menu = box.Control.ContextMenuStrip;
            menu.Show(box.Control, new Point(1, 1));
            Application.DoEvents();
            menu.Close();
            // Entry 3 is the separator, so the states read are those of entries 0, 1, 2 and 4.
            return string.Format("cut={0} copy={1} paste={2} delete={3}", Menu[0].Enabled, Menu[1].Enabled, Menu[2].Enabled, Menu[4].Enabled);
        }

        [Fact]
        public void ContextMenuFollowsSelectionReadOnlyAndClipboard()
        {
            OnForm(() =>
            {
                Assert.Equal(new[] { "Cu&t", "&Copy", "&Paste1", "", "&Delete" }, new[] { Menu[0].Text, Menu[1].Text, Menu[2].Text, Menu[3].Text, Menu[4].Text });
                Assert.IsType<ToolStripSeparator>(Menu[3]);

                Clipboard.Clear();
                Assert.Equal("cut=False copy=False paste=False delete=False", OpenMenu());

                box.Text = "hello";
                box.Select(1, 2);
                // Selected editable text enables cut, copy and delete, while paste stays off
                // because the clipboard is still empty.
                Assert.Equal("cut=True copy=True paste=False delete=True", OpenMenu());

                Clipboard.SetText("world");
                box.Select(5, 0);
                // A bare caret disables the selection commands, and clipboard text enables paste.
                Assert.Equal("cut=False copy=False paste=True delete=False", OpenMenu());

                box.ReadOnly = true;
                // ReadOnly turns every entry off when nothing is selected; with a selection, only
                // copy returns.
                Assert.Equal("cut=False copy=False paste=False delete=False", OpenMenu());
                box.Select(0, 5);
                Assert.Equal("cut=False copy=True paste=False delete=False", OpenMenu());
            });
        }

        [Fact]
        public void MenuEntriesCutCopyPasteAndDelete()
        {
            OnForm(() =>
            {
                box.Text = "hello world";
                box.Select(0, 6);
                // Copy puts "hello " on the clipboard, cut then leaves "world", paste at the end
                // appends the clipboard text, and delete removes the five selected characters.
                Menu[1].PerformClick();
                Assert.Equal("hello ", Clipboard.GetText());
                Menu[0].PerformClick();
                Assert.Equal("world", box.Text);
                box.Select(5, 0);
                Menu[2].PerformClick();
                Assert.Equal("worldhello ", box.Text);
                box.Select(0, 5);
                Menu[4].PerformClick();
                Assert.Equal("hello ", box.Text);
            });
        }

        [Fact]
        public void DeleteTextRemovesTheSelectionElseTheCharacterAfterTheCaret()
        {
            OnForm(() =>
            {
                box.Text = "hello world";
                box.Select(0, 5);
                box.DeleteText();
                Assert.Equal(" world", box.Text);
                // With no selection, the character after the caret goes, here the o at index 2,
                // and the caret stays put; at the end of the text nothing is removed.
                box.Select(2, 0);
                box.DeleteText();
                Assert.Equal(" wrld", box.Text);
                Assert.Equal(2, box.SelectionStart);
                box.Select(5, 0);
                box.DeleteText();
                Assert.Equal(" wrld", box.Text);
            });
        }

        [Fact]
        public void TheDeleteKeyLeavesAReadOnlyBoxAlone()
        {
            OnForm(() =>
            {
                box.Text = "hello";
                box.ReadOnly = true;
                box.Select(1, 0);
                // The Delete key, the context menu never opened: the box hands it to the menu as a shortcut.
                var message = Message.Create(box.Control.Handle, 0x100, (IntPtr)(int)Keys.Delete, IntPtr.Zero);
                // ProcessCmdKey is protected, so reflection calls it with a Delete key message.
                typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box.Control, new object[] { message, Keys.Delete });
                Assert.Equal("hello", box.Text);
            });
        }

        [Fact]
        public void PasteReplacesTheSelectionWithTheClipboardText()
        {
            OnForm(() =>
            {
                Clipboard.SetText("radio");
                box.Text = "my phone";
                box.Select(3, 5);
                box.Paste();
                Assert.Equal("my radio", box.Text);
            });
        }

        [Fact]
        public void LoadMenuTextReplacesOnlyTheTextsGiven()
        {
            OnForm(() =>
            {
                // Entries 0 and 2 take the new texts, while copy, given null, and delete keep
                // their defaults.
                box.LoadMenuText("Couper", null, "Coller", "", "Annuler");
                Assert.Equal(new[] { "Couper", "&Copy", "Coller", "&Delete" }, new[] { Menu[0].Text, Menu[1].Text, Menu[2].Text, Menu[4].Text });
            });
        }
    }
}
