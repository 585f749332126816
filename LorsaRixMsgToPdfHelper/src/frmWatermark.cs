/*
 * Fills the watermark dialog from a stored profile when it is shown and lets the user pick an
 * image file. On Save, it writes the controls back as a profile file named after the cleaned name
 * box. TemplateNameToEdit must be set before the dialog is shown, because Load reads it. A renamed
 * profile is saved under the new name before its old file is removed.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// Edits a watermark profile: text or image, size, opacity and angle. Saving writes
    /// (name).wprofile into the templates folder and answers OK.
    /// </summary>
    public partial class frmWatermark : Form
    {
        public string TemplateNameToEdit = "";

        public frmWatermark()
        {
            InitializeComponent();
        }

        private void frmWatermark_Load(object sender, EventArgs e)
        {
            txtName.Text = TemplateNameToEdit;
            mSecurityWatermark.sPDFWatermark objWatermark = mTemplatesWatermark.LoadTemplateWatermark(mSecurityWatermark.GetTemplatePath(TemplateNameToEdit, mSecurityWatermark.WATERMARK_EXTENSION));
            optImage.Checked = objWatermark.WatermarkType == mSecurityWatermark.enWatermarkType.Image;
            // The two options are set so that exactly one is checked; any type other than Image
            // shows as text.
            optText.Checked = !optImage.Checked;
            // A missing text array shows as an empty box; lines are joined with CR LF so that the
            // Lines array saved below gives back the same lines.
            txtText.Text = string.Join("\r\n", objWatermark.watermarkText ?? new string[0]);
            txtImagePath.Text = objWatermark.WatermarkImagePath;
            // A stored value of zero or less falls back to 48 points here and 30 percent below,
            // which also keeps both above the designer's minimums of 6 and 1.
            nudFontSize.Value = objWatermark.intFontSize <= 0 ? 48 : objWatermark.intFontSize;
            nudOpacity.Value = objWatermark.intOpacity <= 0 ? 30 : objWatermark.intOpacity;
            nudRotation.Value = objWatermark.intRotation;
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog objDialog = new OpenFileDialog { Filter = "Images (*.png;*.jpg;*.gif;*.bmp)|*.png;*.jpg;*.jpeg;*.gif;*.bmp" };
            if (objDialog.ShowDialog(this) == DialogResult.OK)
            {
                txtImagePath.Text = objDialog.FileName;
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            string strName = mFileHandling.GetValidWindowsFileName(txtName.Text);
            if (strName == "")
            {
                lblMessage.Text = "A profile name is required.";
                return;
            }
            mSecurityWatermark.sPDFWatermark objWatermark = new mSecurityWatermark.sPDFWatermark
            {
                WatermarkType = optImage.Checked ? mSecurityWatermark.enWatermarkType.Image : mSecurityWatermark.enWatermarkType.Text,
                watermarkText = txtText.Lines,
                WatermarkImagePath = txtImagePath.Text,
                intFontSize = (int)nudFontSize.Value,
                intOpacity = (int)nudOpacity.Value,
                intRotation = (int)nudRotation.Value
            };
            // The watermark is written under the cleaned new name before any old file is deleted,
            // so a rename never removes the only copy first.
            mTemplatesWatermark.SaveTemplateWatermark(mSecurityWatermark.GetTemplatePath(strName, mSecurityWatermark.WATERMARK_EXTENSION), objWatermark);
            if (TemplateNameToEdit != "" && TemplateNameToEdit != strName)
            {
                File.Delete(mSecurityWatermark.GetTemplatePath(TemplateNameToEdit, mSecurityWatermark.WATERMARK_EXTENSION));
            }
            DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
