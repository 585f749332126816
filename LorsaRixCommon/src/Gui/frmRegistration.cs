/*
 * Shows the licence state line and sends the trimmed e-mail and key to
 * LicensingLibrary.RegisterLicense. The outcome appears in the message label, which starts out
 * holding the note about the server connection.
 */
using System;
using System.Windows.Forms;
using LorsaRix.Licensing;

namespace LorsaRix.Common.Gui
{
    /// <summary>
    /// Shows the licence state and takes a registered e-mail and licence key.
    /// </summary>
    public partial class frmRegistration : Form
    {
        private readonly LicensingLibrary objLicense;

        public frmRegistration(LicensingLibrary objLicense)
        {
            InitializeComponent();
            this.objLicense = objLicense;
            Text = objLicense.ProductName + " - License Information";
            lblState.Text = objLicense.AdditionalInfo;
        }

        private void cmdRegister_Click(object sender, EventArgs e)
        {
            // A field holding only spaces counts as empty, and in that case nothing is sent.
            if (txtEmail.Text.Trim() == "" || txtKey.Text.Trim() == "")
            {
                lblMessage.Text = "Registered Email and license key are required fields!";
            }
            else if (objLicense.RegisterLicense(txtEmail.Text.Trim(), txtKey.Text.Trim()))
            {
                lblMessage.Text = "License successfully applied.";
            }
            else
            {
                lblMessage.Text = "Invalid License Information!";
            }
            // The state line is refreshed after every outcome, including the empty-field case, so
            // it always matches the licence object after a click.
            lblState.Text = objLicense.AdditionalInfo;
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
