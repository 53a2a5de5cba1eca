/*
 * A test harness that opens a real main window per test, finds controls and menu items by name,
 * and answers modal dialogs from a timer while a click blocks. Open writes a KML file into a
 * per-instance temporary folder and opens it through the menu; Dispose closes the window and
 * deletes the folder. Tests run one at a time because the harness searches Application.OpenForms,
 * which all open windows share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OziGoogle.Tests
{
    /// <summary>Drives the main window as a user does: controls by name, clicks, and the dialogs they open.</summary>
    class Ui : IDisposable
    {
        public readonly frmMain Main = new frmMain();
        public readonly string Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>The file name a file dialog offered, or the text of a message box.</summary>
        public string Shown;

        public Ui()
        {
            Directory.CreateDirectory(Dir);
            // Shown without blocking so the test keeps control and can click items directly.
            Main.Show();
        }

        public T Control<T>(string name) where T : Control
        {
            // Searches all nested controls; Single throws if the name is missing or appears more
            // than once.
            return (T)Main.Controls.Find(name, true).Single();
        }

        public ToolStripItem Item(ToolStrip strip, string name)
        {
            return Items(strip.Items).Single(i => i.Name == name);
        }

        /// <summary>
        /// Flattens a strip depth first, descending into drop-down items so that nested menu
        /// entries can be found by name.
        /// </summary>
        static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                ToolStripDropDownItem menu = item as ToolStripDropDownItem;
                if (menu == null) continue;
                foreach (ToolStripItem child in Items(menu.DropDownItems)) yield return child;
            }
        }

        public TreeView Tree { get { return Control<TreeView>("treeViewGPS"); } }
        public ListView List { get { return Control<ListView>("listViewDetails"); } }
        public ToolStrip Toolbar { get { return Control<ToolStrip>("toolStripProperty"); } }

        /// <summary>Clicks, and answers the dialogs it opens: a file dialog gets the path, a message box is closed.</summary>
        public void Answer(ToolStripItem item, string path)
        {
            // Cleared first so that a click which opens no dialog leaves null rather than the
            // previous answer.
            Shown = null;
            Form answered = null;
            // A forms Timer ticks on the UI thread, and its ticks still arrive inside the modal
            // loop that the click starts, which is what lets the handler reach the dialog.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Main && f != answered && f.Visible);
                if (dialog == null) return;
                // Remembering the handled dialog skips it while it is still visible and closing.
                // When a file dialog is followed by a message box, Shown ends up holding the
                // message text.
                answered = dialog;
                // A dialog holding an editable combo box is taken as a file dialog; anything else
                // is treated as a message box.
                ComboBox box = All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (box == null)
                {
                    // Reads the message text from the dialog's non-public msgbox_text field
                    // through reflection.
                    Shown = (string)dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    dialog.Close();
                    return;
                }
                Shown = box.Text;
                box.Text = path;
                dialog.AcceptButton.PerformClick();
            };
            timer.Start();
            item.PerformClick();
            // Stopped once the click and every dialog it opened have returned.
            timer.Stop();
        }

        public void Open(string kml)
        {
            // Always the same name, so a second Open overwrites the first file.
            string path = Path.Combine(Dir, "trip.kml");
            File.WriteAllText(path, "<kml xmlns=\"http://www.opengis.net/kml/2.2\"><Document>" + kml + "</Document></kml>");
            Answer(Item(Main.MainMenuStrip, "mnuMainItemOpen"), path);
        }

        /// <summary>
        /// Each index picks a child of the previous level, starting from the roots: Select(0, 1, 1)
        /// goes to the root, then its second child, then that node's second child. With no indexes,
        /// node stays null and the selection is cleared.
        /// </summary>
        public void Select(params int[] path)
        {
            TreeNodeCollection nodes = Tree.Nodes;
            TreeNode node = null;
            foreach (int i in path)
            {
                node = nodes[i];
                nodes = node.Nodes;
            }
            Tree.SelectedNode = node;
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c)) yield return child;
            }
        }

        public void Dispose()
        {
            Main.Close();
            // The recursive delete removes the written files along with the folder.
            Directory.Delete(Dir, true);
        }
    }
}
