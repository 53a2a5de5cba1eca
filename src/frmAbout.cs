/*
 * Shows a fixed dialog with the product name, version and a one-line description of the
 * KML-to-OziExplorer conversion; OK closes it.
 */
using System;
using System.Windows.Forms;

namespace OziGoogle
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            lblName.Text = Application.ProductName + " " + Application.ProductVersion
                + "\nПреобразует путевые точки и пути Google Earth (KML) в файлы OziExplorer.";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
