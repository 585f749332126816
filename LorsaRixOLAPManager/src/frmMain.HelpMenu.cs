/*
 * Partial form code behind the help, about, licensing, update and purchase controls, plus the
 * button that saves the field configuration. Most handlers hand off straight to shared helper
 * routines, so several controls lead to the same action. The about and registration handlers each
 * build a fresh licensing object from the form's product fields. Saving reads the active grid into
 * a 2-D array and lets the field collection check it. It then writes the schema file only when
 * that check returns an empty error string.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using static LorsaRix.OLAP.Helper.mDB;

namespace LorsaRix.OLAP.Manager
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Each member has an explicit value from 0 to 3, so integer casts map to fixed members no
        /// matter how the list is reordered.
        /// </summary>
        public enum eOLAPFieldType
        {
            Standard = 0,
            Hierarchy = 1,
            Calculated = 2,
            MeasureCandidate = 3
        }

        /// <summary>
        /// The toolbar button and the Help Topics menu item both open the same help PDF helper.
        /// </summary>
        private void cmdHelpMenu_ButtonClick(object sender, EventArgs e)
        {
            LorsaRix.OLAP.Helper.mFunctions.OpenHelpPDFFile();
        }
        private void mnuAbout_Click(object sender, EventArgs e)
        {
            LorsaRix.Licensing.LicensingLibrary license = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
            license.TrialDays = _trialDays;
            // CheckLicense runs before AdditionalInfo is read, so the About dialog receives
            // whatever the check left in that property.
            license.CheckLicense();

            LorsaRix.Common.Gui.frmAbout frm = new LorsaRix.Common.Gui.frmAbout(_productName, _formCaption, _companyName, _webSite, "info@vendor.example", "contact@vendor.example", license.AdditionalInfo);
            // Shown modally with this form as owner, so the main window stays blocked until the
            // dialog closes.
            frm.ShowDialog(this);
        }
        /// <summary>
        /// Copies the grid into a field collection and validates it, then either lists the problems
        /// or saves the schema file; any exception goes to the global error handler instead of
        /// propagating.
        /// </summary>
        private void cmdSaveConfig_Click(object sender, EventArgs e)
        {
            ProjectData.ClearProjectError();
            try
            {
                Helper.cTableFields lcFields = new Helper.cTableFields();
                FarPoint.Win.Spread.SheetView wsData = fps.ActiveSheet;

                object varData;
                if (wsData.NonEmptyRowCount > 0)
                {
                    varData = new object[wsData.NonEmptyRowCount + 1, 12];
                }
                else
                {
                    varData = new object[1, 12];
                }
                // GetArray takes a start row, a start column, a row count and a column count, so
                // five non-empty rows read rows 0 to 4 across columns 0 to 11.
                varData = (object[,])wsData.GetArray(0, 0, wsData.NonEmptyRowCount, 12);

                // An empty return means the fields passed validation; anything else is the
                // "missing|duplicated" text split below.
                string lcError = lcFields.FromArray(varData);

                if (lcError != "")
                {
                    // For an error of "Name|", the missing part is "Name" and the duplicated part
                    // is empty, so only the Empty Fields line is added.
                    string[] lnError = Strings.Split(lcError, "|");
                    string lcMissing = Conversions.ToString(lnError[0]);
                    string lcDuplicated = Conversions.ToString(lnError[1]);
                    string lcMsg = "The followings need your attention!" + "\r\n\r\n";
                    if (lcMissing != "")
                    {
                        lcMsg = lcMsg + "Empty Fields = " + lcMissing + "\r\n\r\n";
                    }
                    if (lcDuplicated != "")
                    {
                        lcMsg = lcMsg + "Duplicated Captions = " + lcDuplicated + "\r\n";
                    }
                    lcMsg += "\r\nPlease specify unique caption for each of the selected field to save!";
                    Interaction.MsgBox(lcMsg, MsgBoxStyle.Critical, "LorsaRix OLAP");
                }
                else
                {
                    // The grid's Tag is converted to text and passed with the database info, and
                    // the helper returns the path it wrote.
                    string lcSchemaFile = Helper.mFunctions.SaveOLAPSchemaToFile(lcFields.ToText(), objDBInfo, Conversions.ToString(fps.Tag));
                    // The success message appears only if the returned path exists on disk;
                    // otherwise nothing is shown.
                    if (My.MyProject.Computer.FileSystem.FileExists(lcSchemaFile))
                    {
                        Interaction.MsgBox("Configuration Saved!" + "\r\n" + "You can close the window if you like and the same configuration will be loaded next time.", MsgBoxStyle.Information, "LorsaRix OLAP");
                    }
                }

                wsData = null;
                lcFields = null;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Err and Erl are passed along with this handler's label so the global handler can
                // report where the failure happened.
                Helper.modErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err(), Microsoft.VisualBasic.Information.Erl(), "fMain.cmdSaveConfig_Click", "");
                ProjectData.ClearProjectError();
            }
        }
        private void mnuHelpTopics_Click(object sender, EventArgs e)
        {
            LorsaRix.OLAP.Helper.mFunctions.OpenHelpPDFFile();
        }
        private void mnuLicense_Click(object sender, EventArgs e)
        {
            // Unlike the About handler, this one does not call CheckLicense before giving the
            // license to the registration dialog; the license-key link below does the same.
            LorsaRix.Licensing.LicensingLibrary license = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
            license.TrialDays = _trialDays;
            LorsaRix.Common.Gui.frmRegistration frm = new LorsaRix.Common.Gui.frmRegistration(license);
            frm.ShowDialog(this);
        }
        private void mnuHomepage_Click(object sender, EventArgs e)
        {
            LorsaRix.OLAP.Helper.mFunctions.GotoHomePage();
        }
        private void mnuKB_Click(object sender, EventArgs e)
        {
            LorsaRix.OLAP.Helper.mFunctions.GotoKBSite();
        }
        private void mnuUpdate_Click(object sender, EventArgs e)
        {
            LorsaRix.OLAP.Helper.mUpgrade.subCheckUpgrade(false);
        }
        private void mnuPurchase_Click(object sender, EventArgs e)
        {
            // The purchase page opens from this menu item, the purchase link and both
            // enterprise-license controls.
            LorsaRix.OLAP.Helper.mFunctions.GotoPurchasePage();
        }
        private void lblLicenseKey_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LorsaRix.Licensing.LicensingLibrary license = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
            license.TrialDays = _trialDays;
            LorsaRix.Common.Gui.frmRegistration frm = new LorsaRix.Common.Gui.frmRegistration(license);
            frm.ShowDialog(this);
        }
        private void lblPurchaseLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LorsaRix.OLAP.Helper.mFunctions.GotoPurchasePage();
        }
        private void pEntepriseLicense1_Click(object sender, EventArgs e)
        {
            LorsaRix.OLAP.Helper.mFunctions.GotoPurchasePage();
        }
        private void pEntepriseLicense2_Click(object sender, EventArgs e)
        {
            LorsaRix.OLAP.Helper.mFunctions.GotoPurchasePage();
        }
        private void lblProductPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LorsaRix.OLAP.Helper.mFunctions.GotoHomePage();
        }
    }
}
