/*
 * Titles itself with the licence object's product name, then shows one of three messages based on
 * that object's state: thanks for a licensed user, the trial length with the days left, or that
 * the trial is over. Entering a key opens the registration dialog modally and then rewrites the
 * message. Buying starts the purchase address through the shell, and Continue just closes.
 */
using System;
using System.Windows.Forms;
using LorsaRix.Licensing;

namespace LorsaRix.Common.Gui
{
    /// <summary>
    /// Shown at start to an unlicensed user: the trial days left, or that the trial is over.
    /// </summary>
    public partial class frmNag : Form
    {
        private readonly LicensingLibrary objLicense;
        private readonly string strPurchaseUrl;

        public frmNag(LicensingLibrary objLicense, string strUrl)
        {
            InitializeComponent();
            this.objLicense = objLicense;
            strPurchaseUrl = strUrl;
            Text = objLicense.ProductName;
            lblTitle.Text = objLicense.ProductName;
            subShowState();
        }

        private void subShowState()
        {
            // RemainingDays is read before the licensed check, so the first-start record is read,
            // and written if missing, even for a licensed user. For example, TrialDays 30 with 12
            // days gone gives 18.
            int intDays = objLicense.RemainingDays;
            if (objLicense.LicensedUser)
            {
                lblMessage.Text = "Thank you for registering " + objLicense.ProductName + ".";
            }
            else if (intDays > 0)
            {
                lblMessage.Text = "This product can be evaluated for " + objLicense.TrialDays + " days. You have " + intDays + " days left to evaluate the product.";
            }
            else
            {
                lblMessage.Text = "The trial period is over! You need to register to use this application further!";
            }
        }

        private void cmdEnterKey_Click(object sender, EventArgs e)
        {
            new frmRegistration(objLicense).ShowDialog(this);
            // This runs after ShowDialog returns, so a key accepted in the registration dialog
            // shows here as thanks.
            subShowState();
        }

        private void cmdBuy_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(strPurchaseUrl);
            }
            catch (Exception ex)
            {
                // A failed start of the purchase address shows the error under
                // GuiException.ProgramName instead of ending the program.
                GuiException.HandleException(ex);
            }
        }

        private void cmdContinue_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
