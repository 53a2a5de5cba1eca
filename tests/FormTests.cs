/*
 * Opens the real main window and checks that its icon and toolbar images load and that the Help
 * menu opens the About and Help windows with the expected text.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OziGoogle.Tests
{
    public class FormTests
    {
        [Fact]
        public void MainWindowLoadsItsIconAndToolbarImages()
        {
            using (Ui ui = new Ui())
            {
                Assert.NotNull(ui.Main.Icon);
                // Each named toolbar button must come up with an image already loaded.
                foreach (string name in new[] { "toolStripAllCheck", "toolStripAllUncheck", "toolStripSave" })
                    Assert.NotNull(ui.Item(ui.Toolbar, name).Image);
            }
        }

        [Fact]
        public void HelpMenuOpensAboutAndHelpWindows()
        {
            using (Ui ui = new Ui())
            {
                ui.Item(ui.Main.MainMenuStrip, "AboutToolStripMenuItem").PerformClick();
                // The window is found by its title; the menu click returns while the window is
                // still open, so it must be shown without blocking.
                Form about = Application.OpenForms.Cast<Form>().Single(f => f.Text == "О программе");
                // The label text built in frmAbout's constructor must contain the product name
                // OziGoogle.
                Assert.Contains("OziGoogle", about.Controls.Find("lblName", false).Single().Text);

                ui.Item(ui.Main.MainMenuStrip, "DocToolStripMenuItem").PerformClick();
                Form help = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Справка");
                Assert.Contains(".plt", help.Controls.Find("txtHelp", false).Single().Text);

                ((Button)about.Controls.Find("btnOK", false).Single()).PerformClick();
                // Clicking OK closes About, and a closed form drops out of Application.OpenForms.
                Assert.DoesNotContain(about, Application.OpenForms.Cast<Form>());
                // Help has no button of its own, so it is closed directly before the Ui is
                // disposed.
                help.Close();
            }
        }
    }
}
