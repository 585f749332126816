/*
 * Asks whether to take a new version: Yes hands DialogResult.Yes back to the caller, and No simply
 * closes the dialog.
 */
using Microsoft.VisualBasic;
using System;
using System.Diagnostics.Contracts;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Helper
{
    public partial class frmUpdates
    {
        public frmUpdates()
        {
            Load += frmUpdates_Load;
            InitializeComponent();
        }

        private void cmdYes_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog, while closing with No leaves Cancel as
            // its result instead.
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        private void cmdNo_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmUpdates_Load(object sender, EventArgs e)
        {
            this.TopMost = false;
        }
    }
}
