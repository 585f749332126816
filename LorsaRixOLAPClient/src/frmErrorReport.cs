/*
 * Cancel hides the error report form, and Open Email hides it and then passes the report text
 * box's contents to the email helper.
 */
using System;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Client
{
	public partial class frmErrorReport : Form
	{
		public frmErrorReport()
		{
			InitializeComponent();
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			this.Hide();
		}
		private void cmdOpenEmail_Click(object sender, EventArgs e)
		{
			this.Hide();
			Helper.modErrorHandling.subOpenEmail(txtReport.Text);
		}

	}
}
