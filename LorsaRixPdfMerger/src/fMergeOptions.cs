/*
 * A modal dialog that asks how the selected files are merged, as pages or as an attachment. The
 * caller runs LoadOptions to fill the list and preselect a choice, then shows the form and reads
 * cboOptions once it returns OK. OK closes the dialog only when an item is chosen; Exit always
 * cancels.
 */
using System;
using LorsaRix.PdfMergerHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.PdfMerger
{
    public partial class fMergeOptions : Form
    {
        public fMergeOptions()
        {
            InitializeComponent();
        }

        public void LoadOptions(string selectedItem)
        {
            try
            {
                cboOptions.Items.Add("Merge File as Pages");
                cboOptions.Items.Add("Merge File as Attachment");
                // Each call appends both items again, so calling it twice lists each option twice.
                if (!string.IsNullOrEmpty(selectedItem))
                    cboOptions.SelectedItem = selectedItem;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "fMergeOptions.LoadOptions");
                ProjectData.ClearProjectError();
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                // An index of -1 means nothing is chosen, so the form stays open and shows the
                // warning instead.
                if (cboOptions.SelectedIndex == -1)
                {
                    lblWarning.Text = "You need to select a merge option for the selected file to continue!";
                }
                else
                {
                    // Setting DialogResult closes a form shown with ShowDialog and hands this
                    // result to the caller.
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Errors go to the shared handler and are cleared, so the dialog stays open.
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "fMergeOptions.cmdSave_Click");
                ProjectData.ClearProjectError();
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
