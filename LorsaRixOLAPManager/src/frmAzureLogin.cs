/*
 * Runs a modal dialog that checks SQL Server login details for an Azure-hosted server and sets
 * DialogResult to OK only when that check passes. Every button handler leads into
 * IsValidDBInfoAzure, which gets connection strings from BuildSQLConnection, opens a server-level
 * connection, can list the server's databases in a chooser, and then opens a second connection to
 * the named database. showBusyProgress and subEnableAzure wrap each attempt, showing the bar and
 * locking the inputs while the UI thread is blocked, and finally blocks restore them. The text
 * boxes and the two status labels are the only state that carries over between calls.
 */
using LorsaRix.OLAP.Helper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Manager
{
    public partial class frmAzureLogin
    {
        public frmAzureLogin() : base()
        {
            // The Load handler is attached before InitializeComponent, so frmAzureLogin_Load can
            // reset the progress bar and the inputs that the designer code has just created.
            Load += frmAzureLogin_Load;
            InitializeComponent();
        }

        private void cmdTestAzure_Click(object sender, EventArgs e)
        {
            // The result is discarded because the outcome is reported through lblStatus and
            // labelDBStatus, and the dialog stays open.
            IsValidDBInfoAzure();
        }

        private void cbChooseDBFromAzureServer_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing true makes the server step fill the database chooser before the database
                // step runs, so a name picked there is tested straight away.
                IsValidDBInfoAzure(true);
            }
            catch (Exception ex)
            {
                // The exception is stored in the Visual Basic Err object so that
                // subGlobalErrorHandler can read it through Information.Err(), and it is cleared
                // once handled.
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "DBSettings.cbChooseDBFromAzureServer_Click", "");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Shows or hides the progress bar. DoEvents lets the change paint before the caller starts
        /// a connection that blocks the UI thread. Any exception is swallowed.
        /// </summary>
        private void showBusyProgress(bool blnshow)
        {
            try
            {
                pb.Visible = blnshow;
                Application.DoEvents();
                Information.Err().Clear();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Turns the four credential text boxes on or off. The buttons are left as they are.
        /// </summary>
        private void subEnableAzure(bool blnEnabled)
        {
            try
            {
                txtServerAzure.Enabled = blnEnabled;
                txtDatabaseAzure.Enabled = blnEnabled;
                txtUserNameAzure.Enabled = blnEnabled;
                txtPasswordAzure.Enabled = blnEnabled;
                Information.Err().Clear();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds a SQL-authentication, encrypted connection string from the text boxes. The server
        /// box holds only the short name, so "myserver" becomes the data source
        /// "tcp:myserver.database.windows.net,1433". The server name is not trimmed, while the
        /// database name is. On an exception the global handler runs and null is returned.
        /// </summary>
        public string BuildSQLConnection(bool blnTest = false)
        {
            try
            {
                var builder = new SqlConnectionStringBuilder();
                builder.DataSource = "tcp:" + txtServerAzure.Text + ".database.windows.net,1433";
                builder.Password = txtPasswordAzure.Text;
                builder.UserID = txtUserNameAzure.Text;
                builder.IntegratedSecurity = false;
                builder.Encrypt = true;
                // With blnTest true, no InitialCatalog is set, so the login reaches the server
                // without depending on any one database existing.
                if (!blnTest)
                {
                    string strDatabase = Strings.Trim(txtDatabaseAzure.Text);
                    builder.InitialCatalog = strDatabase;
                }

                return builder.ConnectionString;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "DatabaseSettings.GetSQLConnectionString", "");
                ProjectData.ClearProjectError();
                return null;
            }
        }

        /// <summary>
        /// Runs the two-stage check: first a login to the server with no database named, then, if a
        /// database name is given, a second login to that database. Returns true when the database
        /// opened or when no database was named;
        /// returns false when the server name is blank or the server step fails.
        /// </summary>
        private bool IsValidDBInfoAzure(bool blnShowDatabases = false)
        {
            // blnSODatabaseAzure is set to true only inside the database step, so any return
            // before that step reports false.
            SqlConnection oconn = null;
            bool blnSODatabaseAzure = false;
            bool UseTimeOut = false;
            bool UseTimeOutDB = false;
            // The outer loop runs once and ends at the break after the finally block. The only
            // other path is the continue taken on the first server timeout, which retries once
            // with UseTimeOut set.
            while (true)
            {
                try
                {
                    // A blank or whitespace-only server name returns false before any label is
                    // written. The finally block still runs and restores the controls.
                    if (Strings.Len(Strings.Trim(txtServerAzure.Text)) <= 0)
                        return blnSODatabaseAzure;
                    showBusyProgress(true);
                    subEnableAzure(false);
                    oconn = new SqlConnection();
                    string ConnStr = BuildSQLConnection(true);
                    // On the retry pass the timeout is raised to 40 seconds. Appending works
                    // because the built string never already ends with a separator.
                    if (UseTimeOut)
                        ConnStr += ";Connection Timeout=40";
                    oconn.ConnectionString = ConnStr;
                    oconn.Open();
                    lblStatus.ForeColor = Color.Green;
                    lblStatus.Text = "Connection to Azure Database '" + txtServerAzure.Text + "' succeeded!";
                    // Populate Database Chooser
                    if (blnShowDatabases)
                    {
                        DataTable dtDatabases = new DataTable();
                        // database_id values 1 to 4 are SQL Server's system databases, so only
                        // user databases are listed.
                        SqlDataAdapter adapter = new SqlDataAdapter("SELECT name FROM sys.databases d WHERE d.database_id > 4", oconn);
                        adapter.Fill(dtDatabases);
                        if (dtDatabases.Rows.Count > 0)
                        {
                            // Show the Chooser
                            var databasesChooser = new frmDatabases();
                            foreach (DataRow rowDB in dtDatabases.Rows)
                            {
                                // Each name is added with the image key "db", which the chooser's
                                // image list is expected to provide.
                                databasesChooser.lvDatabases.Items.Add(rowDB[0].ToString(), "db");
                            }
                            // The database box is overwritten only when the chooser closes with
                            // OK. Cancelling keeps whatever name was typed before.
                            if (databasesChooser.ShowDialog() == DialogResult.OK)
                            {
                                txtDatabaseAzure.Text = databasesChooser.ChosenDatabase;
                            }
                            databasesChooser = null;
                        }
                        dtDatabases.Clear();
                        dtDatabases = null;
                        adapter = null;
                    }

                    // Close our connection with the server
                    oconn.Close();

                    // The inner loop mirrors the outer one: it makes one pass, plus a single
                    // continue on the first database-step timeout, with UseTimeOutDB set.
                    while (true)
                    {
                        try
                        {
                            if (Strings.Len(Strings.Trim(txtDatabaseAzure.Text)) > 0)
                            {
                                // Check if the DB exists
                                string strConnect = BuildSQLConnection();
                                if (UseTimeOutDB)
                                    strConnect += ";Connection Timeout=40";
                                oconn = new SqlConnection();
                                // oconn2 is only an alias. oconn still holds the open connection,
                                // so the inner finally closes it.
                                var oconn2 = oconn;
                                oconn2.ConnectionString = strConnect;
                                oconn2.Open();
                                oconn2 = null;
                                // Database exists, set a boolean
                                blnSODatabaseAzure = true;
                                labelDBStatus.ForeColor = Color.Green;
                                labelDBStatus.Text = "Connection to database '" + Strings.Trim(txtDatabaseAzure.Text) + "' succeeded!";
                            }
                            else
                            {
                                // No database name counts as success for the return value, but the
                                // red message still asks for one.
                                blnSODatabaseAzure = true;
                                labelDBStatus.ForeColor = Color.Red;
                                labelDBStatus.Text = "Specify a database to continue.";
                            }
                        }
                        catch (SqlException sqlex)
                        {
                            labelDBStatus.ForeColor = Color.Red;
                            // Errors -1, 2 and 53 leave blnSODatabaseAzure at false because Open
                            // threw before it was set. The login-failure cases 4060 and 18456 set
                            // it to false explicitly.
                            switch (sqlex.Number)
                            {
                                case -1:
                                case 2:
                                case 53:
                                    {
                                        labelDBStatus.Text = "Database '" + Strings.Trim(txtDatabaseAzure.Text) + "' does not exist!\r\nError Number: " + Conversions.ToString(sqlex.Number) + " Message = " + sqlex.Message;
                                        break;
                                    }

                                case 4060:
                                case 18456:
                                    {
                                        labelDBStatus.Text = "Database '" + Strings.Trim(txtDatabaseAzure.Text) + "' does not exist!\r\nSystem Exception was : Number = " + Conversions.ToString(sqlex.Number) + " Message = " + sqlex.Message;
                                        blnSODatabaseAzure = false;
                                        break;
                                    }

                                case 847:
                                case -2:
                                case 1421:
                                    {
                                        // Only the first timeout retries. A second timeout falls
                                        // through and shows the message instead.
                                        if (!UseTimeOutDB)
                                        {
                                            UseTimeOutDB = true;
                                            // A connection that did not reach Open is closed and
                                            // dropped so the retry pass starts with a fresh
                                            // SqlConnection.
                                            if (oconn != null)
                                            {
                                                if (oconn.State != ConnectionState.Open)
                                                {
                                                    oconn.Close();
                                                    oconn = null;
                                                }
                                            }

                                            Information.Err().Clear();
                                            // Continue runs the inner finally first, which
                                            // re-enables and hides progress. The retry then goes
                                            // straight to opening the database, without disabling
                                            // the inputs again.
                                            continue;
                                        }
                                        else
                                        {
                                            labelDBStatus.Text = "TimeOut Error: " + Conversions.ToString(sqlex.Number) + "\r\n" + sqlex.Message;
                                        }

                                        break;
                                    }

                                case 18451:
                                case 18458:
                                case 18459:
                                case 18460:
                                case 18461:
                                    {
                                        labelDBStatus.Text = "Not Enough Permission to connect to '" + Strings.Trim(txtDatabaseAzure.Text) + "'\r\nError Number: " + Conversions.ToString(sqlex.Number) + " Message = " + sqlex.Message;
                                        break;
                                    }

                                case 18357:
                                    {
                                        labelDBStatus.Text = "Azure Server is configured for Windows Authentication only\r\nError Number: " + Conversions.ToString(sqlex.Number) + " Message = " + sqlex.Message;
                                        break;
                                    }

                                default:
                                    {
                                        labelDBStatus.Text = "Other Unknown Error: " + Conversions.ToString(sqlex.Number) + "\r\n" + sqlex.Message;
                                        break;
                                    }
                            }

                            // After any SQL error here the method still falls through to return
                            // blnSODatabaseAzure rather than rethrowing.
                            Information.Err().Clear();
                        }
                        catch (Exception ex)
                        {
                            lblStatus.ForeColor = Color.Red;
                            lblStatus.Text = "Error Occured!";
                            labelDBStatus.Text = "The error was at Line Number: " + Conversions.ToString(Information.Erl()) + "\r\n" + Conversions.ToString(ex.HResult) + "\r\n" + ex.Message;
                            Information.Err().Clear();
                        }
                        finally
                        {
                            // The inner finally runs on every path of the database step, including
                            // the retry continue, and closes the database connection if one
                            // exists.
                            subEnableAzure(true);
                            showBusyProgress(false);
                            if (oconn != null)
                                oconn.Close();
                        }

                        break;
                    }
                }
                catch (SqlException sqlex)
                {
                    // These failures come from the server-level login, so blnSODatabaseAzure is
                    // still false and the method returns false.
                    switch (sqlex.Number)
                    {
                        // When unable to connect to the server
                        case -1:
                        case 2:
                        case 53:
                            {
                                lblStatus.ForeColor = Color.Red;
                                lblStatus.Text = "Connection Failed! The Azure Server is either Offline, or does not exist.";
                                labelDBStatus.Text = "The error was at Line Number: " + Conversions.ToString(Information.Erl()) + ", Error Number: " + Conversions.ToString(sqlex.Number) + "\r\n" + sqlex.Message;
                                break;
                            }

                        case 847:
                        case -2:
                        case 1421:
                            {
                                // The retry logic matches the database step: the first timeout
                                // sets UseTimeOut and reruns the whole server step with the longer
                                // timeout.
                                if (!UseTimeOut)
                                {
                                    UseTimeOut = true;
                                    if (oconn != null)
                                    {
                                        if (oconn.State != ConnectionState.Open)
                                        {
                                            oconn.Close();
                                            oconn = null;
                                        }
                                    }

                                    Information.Err().Clear();
                                    // Continue passes through the outer finally, which re-enables
                                    // the inputs and hides the bar. The next pass then turns them
                                    // off again at its start.
                                    continue;
                                }
                                else
                                {
                                    lblStatus.Text = "TimeOut Error!";
                                    labelDBStatus.Text = Conversions.ToString(sqlex.Number) + "\r\n" + sqlex.Message;
                                }

                                break;
                            }

                        case 18451:
                        case 18458:
                        case 18459:
                        case 18460:
                        case 18461:
                            {
                                // In this case only labelDBStatus is written, so lblStatus keeps
                                // whatever an earlier attempt left in it.
                                labelDBStatus.Text = "Not Enough Permission to connect to '" + Strings.Trim(txtServerAzure.Text) + "'\r\nError Number: " + Conversions.ToString(sqlex.Number) + " Message = " + sqlex.Message;
                                break;
                            }

                        case 18357:
                            {
                                labelDBStatus.Text = "Azure Server is configured for Windows Authentication only\r\nError Number: " + Conversions.ToString(sqlex.Number) + " Message = " + sqlex.Message;
                                break;
                            }

                        default:
                            {
                                labelDBStatus.Text = "Other Unknown Error: " + Conversions.ToString(sqlex.Number) + "\r\n" + sqlex.Message;
                                break;
                            }
                    }

                    Information.Err().Clear();
                }
                catch (Exception ex)
                {
                    lblStatus.ForeColor = Color.Red;
                    lblStatus.Text = "Generic Error Occured!";
                    labelDBStatus.Text = "The error was at Line Number: " + Conversions.ToString(Information.Erl()) + "\r\n" + Conversions.ToString(ex.HResult) + "\r\n" + ex.Message;
                    Information.Err().Clear();
                }
                finally
                {
                    // Every exit from an attempt, including the blank-server return and each
                    // retry, ends here. It restores the inputs, hides the bar and returns focus to
                    // the form.
                    subEnableAzure(true);
                    showBusyProgress(false);
                    oconn = null;
                    this.Focus();
                }

                break;
            }

            // Reached after the break. The value reflects the last pass only.
            return blnSODatabaseAzure;
        }

        private void frmAzureLogin_Load(object sender, EventArgs e)
        {
            try
            {
                // The designer leaves the bar visible with its animation running, so it is hidden
                // here until an attempt starts.
                showBusyProgress(false);
                subEnableAzure(true);
                Information.Err().Clear();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "DatabaseSettings.frmAzureLogin_Load", "");
                ProjectData.ClearProjectError();
            }
        }

        private void cmdConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // A false result keeps the dialog open for another try.
                if (!IsValidDBInfoAzure())
                {
                    // The fallback message is shown only when nothing has written to lblStatus.
                    // That is the case when the server box is blank before any test has run.
                    if (Strings.Len(lblStatus.Text) == 0)
                    {
                        lblStatus.ForeColor = Color.Red;
                        lblStatus.Text = "Server name is mandatory!";
                    }

                    showBusyProgress(false);
                    subEnableAzure(true);
                    return;
                }

                // Setting DialogResult on a modal form closes it, and the caller then sees OK.
                DialogResult = DialogResult.OK;
                Information.Err().Clear();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "DatabaseSettings.cmdConnect_Click", "");
                ProjectData.ClearProjectError();
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog with Cancel and runs no connection check.
            DialogResult = DialogResult.Cancel;
        }
    }
}
