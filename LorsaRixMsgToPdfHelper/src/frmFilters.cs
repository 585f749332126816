using System;
using System.Windows.Forms;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// The filter of the PST programs: a keyword in the subject or body, the sender, the
    /// recipients and a period of one of the message's dates. OK applies it, Remove Filter
    /// (Abort) removes it.
    /// </summary>
    public partial class frmFilters : Form
    {
        public frmFilters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the captions and the choices, each list on its first choice.
        /// </summary>
        public void setCaptions()
        {
            Text = "Filter";
            cmbIn.Items.Clear();
            cmbIn.Items.AddRange(new object[] { "Subject", "Body", "Subject and Body" });
            cmbIn.SelectedIndex = 0;
            cmbTime.Items.Clear();
            cmbTime.Items.AddRange(new object[] { "None", "Received", "Sent", "Created", "Modified" });
            cmbTime.SelectedIndex = 0;
            cmbTimeValue.Items.Clear();
            cmbTimeValue.Items.AddRange(new object[] { "None", "Today", "Yesterday", "Last 7 Days", "This Week", "Last Week", "This Month", "Last Month", "This Year", "Last Year", "Custom", "On" });
            cmbTimeValue.SelectedIndex = 0;
        }

        private void cmbTimeValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            dtStart.Enabled = cmbTimeValue.Text == "Custom" || cmbTimeValue.Text == "On";
            dtEnd.Enabled = cmbTimeValue.Text == "Custom";
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // "On" is the one day of the start date.
            if (cmbTimeValue.Text == "On")
            {
                dtEnd.Value = dtStart.Value;
            }
            DialogResult = DialogResult.OK;
        }

        private void cmdRemoveFilter_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
