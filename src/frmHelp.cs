/*
 * Read-only help window whose whole text is set in the designer part.
 */
using System;
using System.Windows.Forms;

namespace OziGoogle
{
    public partial class frmHelp : Form
    {
        public frmHelp()
        {
            InitializeComponent();
        }
    }
}
