/*
 * Lets the user pick a database for the main form, loads its table structure, and restores the
 * form's layout and licence-driven state when it starts. cmdBrowse_Click builds a new cDB from a
 * file dialog or a login form, adds its ToText string to txtDBPath when it is not already there,
 * selects it, and then calls LoadMDBStructures. frmMain_Load runs LoadFirstTime and then a
 * separate licence check that can end the application. LoadFirstTime restores saved UI settings,
 * picks the database option and enables or disables features from the mLicense fields. The option
 * handlers and cmdEditDB_Click refill the saved list through LoadURLsFromRegistry for one database
 * type.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using FarPoint.Win.Spread;
using LorsaRix.Common.Gui;
using LorsaRix.Licensing;
using LorsaRix.OLAP.Helper;
using static LorsaRix.OLAP.Helper.mDB;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Manager
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Replaces objDBInfo only when the user confirms a dialog; cancelling leaves the current
        /// connection, the tree and the list untouched. blnUpdate defers LoadMDBStructures until
        /// blnProcessing has been cleared again.
        /// </summary>
        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                bool blnUpdate = false;
                this.blnProcessing = true;

                // Access, then SQL Server; when neither option is checked, control falls through
                // to the Azure branch.
                if (this.optAccess.Checked)
                {                                                                                       // Access
                                                                                                        // MS Access                      
                    OFD.Filter = "Access database (*.mdb)|*.mdb|Access database (*.accdb)|*.accdb|All Access databases|*.mdb;*.accdb";
                    // FilterIndex is 1-based, so 3 selects the third filter pair, "All Access
                    // databases", which shows .mdb and .accdb files together by default.
                    OFD.FilterIndex = 3;
                    var response = OFD.ShowDialog();
                    // The non-short-circuit | evaluates both comparisons; either OK or Yes accepts
                    // the chosen file.
                    if (response == DialogResult.OK |
                        response == DialogResult.Yes)
                    {
                        // A fresh cDB means no server, user or password from an earlier SQL
                        // connection carries over into the Access entry.
                        objDBInfo = new cDB();
                        objDBInfo.eDBInfo = eDB.MicrosoftAccess;
                        objDBInfo.Database = OFD.FileName;
                        tvTables.Nodes.Clear();
                        // The ToText string is the list key, so the same database is never added
                        // twice, and the selection below always finds a matching item.
                        if ((txtDBPath.Items.Contains(objDBInfo.ToText()) == false))
                        {
                            txtDBPath.Items.Add(objDBInfo.ToText());
                        }

                        txtDBPath.SelectedItem = objDBInfo.ToText();
                        blnUpdate = true;
                    }
                }
                else if (this.optSQL.Checked)
                {
                    var oF = new frmSQLLogin();
                    // Pre-fills the login form only when the current connection is already SQL
                    // Server. eDBInfo is read from objDBInfo here, so objDBInfo is expected to be
                    // set; an exception from this point goes to the catch below.
                    cDB objdbInfTemp = objDBInfo;
                    if (objdbInfTemp.eDBInfo == eDB.SqlServer)
                    {
                        oF.txtServer.Text = objdbInfTemp.Server;
                        oF.txtUserName.Text = objdbInfTemp.UserID;
                        oF.txtPassword.Text = objdbInfTemp.Password;
                        oF.chkIntegratedSecurity.Checked = objdbInfTemp.IntegratedSecurity;
                    }

                    // Clearing the local alias does not touch objDBInfo, which still holds the
                    // previous connection until the dialog is confirmed.
                    objdbInfTemp = null;
                    if (oF.ShowDialog() == DialogResult.OK)
                    {
                        // The database name comes from the login form's own field, not from the
                        // previous connection.
                        objDBInfo = new cDB();
                        cDB objdbInfo = objDBInfo;
                        objdbInfo.eDBInfo = eDB.SqlServer;
                        objdbInfo.Database = oF.txtDatabase.Text;
                        objdbInfo.Server = oF.txtServer.Text;
                        objdbInfo.UserID = oF.txtUserName.Text;
                        objdbInfo.Password = oF.txtPassword.Text;
                        objdbInfo.IntegratedSecurity = oF.chkIntegratedSecurity.Checked;
                        objdbInfo = null;
                        tvTables.Nodes.Clear();
                        if ((txtDBPath.Items.Contains(objDBInfo.ToText()) == false))
                        {
                            txtDBPath.Items.Add(objDBInfo.ToText());
                        }

                        txtDBPath.SelectedItem = objDBInfo.ToText();
                        blnUpdate = true;
                    }
                }
                else
                {
                    // Azure pre-fill copies server, user and password but no integrated security
                    // flag; the new cDB below never sets IntegratedSecurity, so it keeps the cDB
                    // default.
                    var oF = new frmAzureLogin();
                    cDB objdbInfTemp = objDBInfo;
                    if (objdbInfTemp.eDBInfo == eDB.SqlAzure)
                    {
                        oF.txtServerAzure.Text = objdbInfTemp.Server;
                        oF.txtUserNameAzure.Text = objdbInfTemp.UserID;
                        oF.txtPasswordAzure.Text = objdbInfTemp.Password;
                    }

                    objdbInfTemp = null;
                    if (oF.ShowDialog() == DialogResult.OK)
                    {
                        objDBInfo = new cDB();
                        cDB objdbInfo = objDBInfo;
                        objdbInfo.eDBInfo = eDB.SqlAzure;
                        objdbInfo.Database = oF.txtDatabaseAzure.Text;
                        objdbInfo.Server = oF.txtServerAzure.Text;
                        objdbInfo.UserID = oF.txtUserNameAzure.Text;
                        objdbInfo.Password = oF.txtPasswordAzure.Text;
                        objdbInfo = null;
                        tvTables.Nodes.Clear();
                        if ((txtDBPath.Items.Contains(objDBInfo.ToText()) == false))
                        {
                            txtDBPath.Items.Add(objDBInfo.ToText());
                        }

                        txtDBPath.SelectedItem = objDBInfo.ToText();
                        blnUpdate = true;
                    }
                }

                // Cleared before the structure load, which runs outside the processing window.
                this.blnProcessing = false;

                if (blnUpdate)
                {
                    this.LoadMDBStructures();
                }
            }
            catch (System.Exception ex)
            {
                // Records the exception in the VB Err object so Information.Err() and
                // Information.Erl() can report it to the global handler, then resets it.
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmMain.cmdBrowse_Click");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// LoadFirstTime sits outside this try because it catches its own errors. The licensing
        /// library check that follows is separate from the mLicense state that LoadFirstTime uses.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            this.LoadFirstTime();
            try
            {
                // Built from the form's product code, name and web site, plus two empty strings;
                // TrialDays must be set before CheckLicense reads it.
                LorsaRix.Licensing.LicensingLibrary licenseFile = new LorsaRix.Licensing.LicensingLibrary(this._productCode, this._productName, this._webSite, string.Empty, string.Empty);
                licenseFile.TrialDays = this._trialDays;
                licenseFile.CheckLicense();
                if (!licenseFile.LicensedUser)
                {
                    // For an unlicensed user, a modal nag dialog is shown first, which can change
                    // the licence before the second check.
                    new LorsaRix.Common.Gui.frmNag(licenseFile, "http://lorsarix.com").ShowDialog(this);

                    // A failed second check exits the application and returns at once. A passing
                    // check that still reports no licensed user leaves _trialMode as it was.
                    if (!licenseFile.CheckLicense())
                    {
                        Application.Exit();
                        return;
                    }
                    if (licenseFile.LicensedUser)
                        this._trialMode = false;
                }
                else
                    this._trialMode = false;
            }
            catch (Exception ex)
            {
                LorsaRix.Common.Gui.GuiException.HandleException(ex);
            }

        }

        /// <summary>
        /// Also re-run from ShowRegister to re-apply layout and licence gating once the
        /// registration state changes.
        /// </summary>
        private void LoadFirstTime()
        {
            try
            {
                Application.EnableVisualStyles();
                this.Text += " (" + modErrorHandling.fncAppVersion() + ")";
                this.showBusyProgress(false);
                this.tsToolbar.ImageList = il16;
                this.cmdNewHierarchy.ImageKey = "Hierarchy";
                this.cmdNewCalculatedField.ImageKey = "sum";
                this.cmdRunStatistics.ImageKey = "Chart";
                this.pEntepriseLicense1.Visible = false;
                this.pEntepriseLicense2.Visible = false;
                this.cmdHelpMenu.ImageKey = "help";
                this.cmdSaveConfig.ImageKey = "save";
                // The settings object is re-created and read on every call, before any of its
                // values are used below.
                mVariables.objUISettings = new cUISettings();
                mVariables.objUISettings.ReadMainFormUIValues();
                // The wait panel fills the area until a database is loaded; resetUI shows it again
                // with the same prompt.
                this.pWait.Visible = true;
                this.pWait.Dock = DockStyle.Fill;
                this.pFields.Dock = DockStyle.Fill;
                (this.fps).Dock = DockStyle.Fill;
                this.splitMain.Dock = DockStyle.Fill;
                this.tabRight.Dock = DockStyle.Fill;
                this.lblProgressMain.Text = "Specify a database to load";
                this.subSetupGrid();
                // The stored choice maps 0 to Access and 1 to SQL Server; any other number selects
                // Azure.
                int intWindowOption = mVariables.objUISettings.MainForm_Database_Choice;
                if (intWindowOption == 0) // Access
                {
                    optAccess.Checked = true;
                    lblChosenDB.Text = optAccess.Text + " db";
                    LoadURLsFromRegistry(eDB.MicrosoftAccess);
                }
                else if (intWindowOption == 1)
                {
                    optSQL.Checked = true;
                    cmdBrowse.Text = "Connect to...";
                    lblChosenDB.Text = optSQL.Text + " db";
                }
                else
                {
                    optAzure.Checked = true;
                    cmdBrowse.Text = "Connect to...";
                    lblChosenDB.Text = optAzure.Text + " db";
                };
                // The stored number is cast straight to eDB, so it names the matching type only if
                // eDB's values line up with 0, 1 and 2. For Access, this runs again after the
                // Access branch's own call.
                LoadURLsFromRegistry((eDB)intWindowOption);
                // Window state comes from the stored setting as an integer cast to
                // FormWindowState.
                this.WindowState = (System.Windows.Forms.FormWindowState)mVariables.objUISettings.MainForm_WindowState;
                // The saved size is clamped to at least 700 by 500. For example, a saved width of
                // 640 gives 700, and a saved height of 520 is kept. frmMain_ResizeEnd uses the
                // same minimums.
                if (mVariables.objUISettings.MainForm_Width < 700)
                {
                    this.Width = 700;
                }
                else
                {
                    this.Width = mVariables.objUISettings.MainForm_Width;
                }

                if (mVariables.objUISettings.MainForm_Height < 500)
                {
                    this.Height = 500;
                }
                else
                {
                    this.Height = mVariables.objUISettings.MainForm_Height;
                }

                this.splitMain.SplitterDistance = mVariables.objUISettings.MainForm_Splitter;
                intWindowOption = 0;

                // GLOBAL SETTINGS                
                mGlobalVariables.objGlobalSettings = new cSettings();
                mGlobalVariables.objGlobalSettings.ReadSettings();
                // An empty stored licence XML (length 0) calls subMarkItem(false) before the
                // licence is read.
                if (Strings.Len(mGlobalVariables.objGlobalSettings.strLicenseXML) == 0)
                {
                    mLicense.subMarkItem(false);
                }

                // REGISTRATION
                mLicense.subGetLicense();
                // When blnEval is false, the top panel is disabled and the status strip shows a
                // warning with the unregistered and trial-ended texts. Strings.Replace starts at 1
                // with count -1, so every "[X]" is replaced; with 12 remaining days, "[X] days"
                // becomes "12 days".
                if (mLicense.blnEval == false)
                {
                    this.lblProgressMain.Text = Strings.Replace(mLanguages.LANG_LICENSE_DESC, "[X]", mLicense.intRemainingdays.ToString(), 1, -1, CompareMethod.Binary);
                    tlpTrialOver.Visible = true;
                    tlpTop.Enabled = false;
                    tsDatabase.Text = "WARNING:";
                    tsTable.Text = mLanguages.LNGUNREG;
                    tsFields.Text = mLanguages.LNGTRIALENDED;
                    tsOthers.Text = "";
                }
                else
                {
                    tlpTop.Enabled = true;
                    // Registered users lose the purchase menu item; what else they get depends on
                    // the enterprise flag below.
                    if (mLicense.blnRegistered)
                    {
                        tlpTrialOver.Visible = false;
                        mnuPurchase.Visible = false;
                        // A registered licence without enterprise rights disables SQL Server and
                        // Azure, forces Access, and shows the upgrade panels in place of the trial
                        // notice.
                        if (!mLicense.IsEnterpriseLicense)
                        {
                            tlpTrialOver.Visible = true;
                            lblLicenseKey.Text = "Enter Enterprise License";
                            lblPurchaseLicense.Text = "Upgrade License";
                            pEntepriseLicense1.Visible = true;
                            pEntepriseLicense2.Visible = true;
                            optSQL.Enabled = false;
                            optAzure.Enabled = false;
                            optAccess.Checked = true;
                        }
                        else
                        {
                            pEntepriseLicense1.Visible = false;
                            pEntepriseLicense2.Visible = false;
                            optSQL.Enabled = true;
                            optAzure.Enabled = true;
                        }
                    }
                    else
                    {
                        // An unregistered user still in evaluation keeps the top panel. The
                        // licence text, with the same "[X]" replacement, is placed above the
                        // existing prompt, with a blank line between them.
                        tlpTrialOver.Visible = true;
                        this.lblProgressMain.Text = Strings.Replace(mLanguages.LANG_LICENSE_DESC, "[X]", mLicense.intRemainingdays.ToString(), 1, -1, CompareMethod.Binary) + "\r\n\r\n" + this.lblProgressMain.Text;
                        tsDatabase.Text = "WARNING:";
                        tsTable.Text = mLanguages.LNGUNREG;
                        tsFields.Text = "www.lorsarix.com";
                        tsOthers.Text = "";
                    }
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.Form_Load");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Re-runs LoadFirstTime when registration has gone from false to true, or when an
        /// enterprise licence appears together with registration. It compares the values it
        /// captures against the current mLicense fields, using the non-short-circuit &amp;.
        /// </summary>
        public void ShowRegister()
        {
            try
            {
                bool initialRegistrationValue = mLicense.blnRegistered;
                bool initialIsEnterpriseLicense = mLicense.IsEnterpriseLicense;
                if ((initialRegistrationValue == false) & (mLicense.blnRegistered))
                {
                    LoadFirstTime();
                }
                else if ((initialIsEnterpriseLicense == false) & (mLicense.IsEnterpriseLicense & mLicense.blnRegistered))
                {
                    LoadFirstTime();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.ShowRegister");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Switching to Access restores the "Browse..." caption that the SQL and Azure handlers
        /// replace, and lists the saved Access entries.
        /// </summary>
        private void optAccess_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.cmdBrowse.Text = "Browse...";
                this.lblChosenDB.Text = this.optAccess.Text + " db";
                LoadURLsFromRegistry(eDB.MicrosoftAccess);
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmFields.optAccess_CheckedChanged");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// SQL Server uses a login dialog instead of a file dialog, hence the "Connect to..."
        /// caption; the list is refilled with saved SQL Server entries.
        /// </summary>
        private void optSQL_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.cmdBrowse.Text = "Connect to...";
                this.lblChosenDB.Text = this.optSQL.Text + " db";
                LoadURLsFromRegistry(eDB.SqlServer);
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmFields.optSQL_CheckedChanged");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Same as the SQL Server handler, but the list is refilled with saved Azure entries.
        /// </summary>
        private void optAzure_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.cmdBrowse.Text = "Connect to...";
                this.lblChosenDB.Text = this.optAzure.Text + " db";
                LoadURLsFromRegistry(eDB.SqlAzure);
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmFields.optAzure_CheckedChanged");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns the right-hand area to its state before any database was chosen: empty tree,
        /// wait panel, the starting prompt and a freshly set-up grid.
        /// </summary>
        private void resetUI()
        {
            try
            {
                this.tvTables.Nodes.Clear();
                this.pWait.Visible = true;
                this.lblProgressMain.Text = "Specify a database to load";
                this.subSetupGrid();
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmFields.resetUI");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Removes the selected saved configuration after a Yes/No confirmation and clears the
        /// loaded structure.
        /// </summary>
        private void cmdEditDB_Click(object sender, EventArgs e)
        {
            try
            {

                // A blank or whitespace-only selection skips everything; the compare is
                // case-sensitive, although that does not matter against an empty string.
                if (Operators.CompareString(Strings.Trim(Conversions.ToString(this.txtDBPath.SelectedItem)), "", false) != 0)
                {
                    // Do you want to remove the configuration
                    var iAnswer = Interaction.MsgBox("Are you sure you want to remove the OLAP configuration made from this database?",
                                                        MsgBoxStyle.YesNo | MsgBoxStyle.Question, "LorsaRix OLAP");
                    if (iAnswer == MsgBoxResult.Yes)
                    {
                        // The order matters. The connection is closed and the UI reset first, and
                        // the registry entry is removed using the selected item before Items.Clear
                        // drops the selection. The list is then refilled for objDBInfo's type.
                        mDB.CloseConnection();
                        this.resetUI();
                        this.RemoveURLFromRegistry(Conversions.ToString(this.txtDBPath.SelectedItem));
                        this.txtDBPath.Items.Clear();
                        LoadURLsFromRegistry(this.objDBInfo.eDBInfo);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmFields.cmdEditDB_Click");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Runs once the user finishes a resize and enforces the same 700 by 500 minimum that
        /// LoadFirstTime applies to the saved size.
        /// </summary>
        private void frmMain_ResizeEnd(object sender, EventArgs e)
        {
            try
            {
                if (this.Width < 700)
                {
                    this.Width = 700;
                }
                if (this.Height < 500)
                {
                    this.Height = 500;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "OLAP.frmMain_ResizeEnd");
                ProjectData.ClearProjectError();
            }
        }
    }
}
