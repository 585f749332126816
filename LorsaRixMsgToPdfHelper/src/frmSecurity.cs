/*
 * Loads a security profile into the dialog's check boxes and text boxes when the dialog is shown.
 * On Save, it writes the edited values back as a profile file named after the cleaned name box.
 * The caller sets TemplateNameToEdit before showing the dialog, because the Load handler reads it.
 * Renaming an existing profile saves it under the new name first, then removes the old file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// Edits a security profile: the password to open the PDF, the password to change its
    /// permissions, and what it permits. Saving writes (name).sprofile into the templates folder
    /// and answers OK.
    /// </summary>
    public partial class frmSecurity : Form
    {
        /// <summary>
        /// Name of the profile opened for editing; when it is left empty, Save has no old file to
        /// remove.
        /// </summary>
        public string TemplateNameToEdit = "";

        public frmSecurity()
        {
            InitializeComponent();
        }

        private void frmSecurity_Load(object sender, EventArgs e)
        {
            txtName.Text = TemplateNameToEdit;
            mSecurityWatermark.sPDFSecurity objSecurity = mTemplatesSecurity.LoadTemplateSecurity(mSecurityWatermark.GetTemplatePath(TemplateNameToEdit, mSecurityWatermark.SECURITY_EXTENSION));
            chkOpenPassword.Checked = objSecurity.blnOpenPassword;
            txtOpenPassword.Text = objSecurity.strOpenPassword;
            chkPermissionsPassword.Checked = objSecurity.blnPermissionsPassword;
            txtPermissionsPassword.Text = objSecurity.strPermissionsPassword;
            chkAllowPrinting.Checked = objSecurity.blnAllowPrinting;
            chkAllowCopy.Checked = objSecurity.blnAllowCopy;
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // Characters a file name may not hold become "_" and outer spaces are trimmed, so a
            // name of only spaces gives "" and is refused below.
            string strName = mFileHandling.GetValidWindowsFileName(txtName.Text);
            if (strName == "")
            {
                lblMessage.Text = "A profile name is required.";
                // Returning without setting DialogResult keeps the dialog open so a name can be
                // entered.
                return;
            }
            mSecurityWatermark.sPDFSecurity objSecurity = new mSecurityWatermark.sPDFSecurity
            {
                blnOpenPassword = chkOpenPassword.Checked,
                strOpenPassword = txtOpenPassword.Text,
                blnPermissionsPassword = chkPermissionsPassword.Checked,
                strPermissionsPassword = txtPermissionsPassword.Text,
                blnAllowPrinting = chkAllowPrinting.Checked,
                blnAllowCopy = chkAllowCopy.Checked
            };
            mTemplatesSecurity.SaveTemplateSecurity(mSecurityWatermark.GetTemplatePath(strName, mSecurityWatermark.SECURITY_EXTENSION), objSecurity);
            // Only a renamed profile loses its old file, and only after the new one has been
            // written.
            if (TemplateNameToEdit != "" && TemplateNameToEdit != strName)
            {
                File.Delete(mSecurityWatermark.GetTemplatePath(TemplateNameToEdit, mSecurityWatermark.SECURITY_EXTENSION));
            }
            DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
