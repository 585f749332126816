/*
 * Runs a modal dialog that collects SQL Server connection details, tests them by opening real
 * connections, and returns OK only once a connection to the named database succeeds. IsValidDBInfo
 * does the work in two stages: it first connects to the server with no database, can then list
 * user databases for picking, and finally connects again with the database, reporting each stage
 * in lblStatus and labelDBStatus. BuildSQLConnection turns the text boxes into a connection
 * string, escaping values through QuoteConnectionValue. While a check runs, showBusyProgress and
 * subEnable show the progress bar and lock the inputs, and finally blocks undo both.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ERR = LorsaRix.OLAP.Helper.modErrorHandling;

namespace LorsaRix.OLAP.Manager
{
	public partial class frmSQLLogin
	{
		public frmSQLLogin()
		{
			// Load is wired before InitializeComponent; the button and checkbox handlers are
			// attached by the designer property setters when InitializeComponent assigns those
			// controls.
			this.Load += frmSQLLogin_Load;
			InitializeComponent();
		}


		private void cmdTest_Click(object sender, EventArgs e)
		{
			// Runs the same two-stage check as Connect but discards the result, so only the status
			// labels change and the dialog stays open.
			IsValidDBInfo(false);
		}

		private void showBusyProgress(bool blnshow)
		{
			try
			{
				// Each step has its own try so a failure here still lets DoEvents run; DoEvents
				// lets the bar repaint before the blocking Open call that usually follows.
				pb.Visible = blnshow;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
			}
			try
			{
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
			}
			// Clears the Visual Basic error state set by either catch, so the caller's later Err()
			// reads see nothing from here.
			Information.Err().Clear();
		}

		private void subEnable(bool blnEnabled)
		{
			// num records the last step reached; SetProjectError passes it on as the line number
			// that Erl reports to the global error handler, the pattern used by every method
			// below.
			int num = 10;
			try
			{
				num = 30;
				this.txtServer.Enabled = blnEnabled;
				num = 40;
				this.txtDatabase.Enabled = blnEnabled;
				num = 50;
				this.txtUserName.Enabled = blnEnabled;
				num = 60;
				this.txtPassword.Enabled = blnEnabled;
				num = 70;
				// User name and password are enabled here whatever the integrated-security box
				// says; only chkIntegratedSecurity_CheckedChanged greys them out.
				this.chkIntegratedSecurity.Enabled = blnEnabled;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex, num);
				ERR.subGlobalErrorHandler(Information.Err(), Information.Erl(), "DatabaseSettings.subEnable", "");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Returns true only when the second connection, to the server plus the named database,
		/// opens. A blank server box skips everything and returns false with no status text; a
		/// blank database box stops after the server stage with a prompt. With blnShowDatabases
		/// true, the database chosen in the picker fills txtDatabase before the database stage.
		/// </summary>
		private bool IsValidDBInfo(bool blnShowDatabases = false)
		{
			int num = 10;
			SqlConnection sqlConnection = null;
			string text = "";
			bool result = false;
			// Each flag allows one retry per stage; the retry appends a 40-second connection
			// timeout, and a second timeout is reported instead of retried.
			bool blnServerTimeoutRetried = false;
			bool blnDatabaseTimeoutRetried = false;
			// The outer loop exists so a server-stage timeout can continue and repeat the whole
			// check; every other path leaves through the break after the finally block.
			while (true)
			{
				try
				{
					try
					{
						num = 80;
						if (Strings.Trim(this.txtServer.Text) != "")
						{
							num = 90;
							this.showBusyProgress(true);
							num = 100;
							this.subEnable(false);
							num = 110;
							sqlConnection = new SqlConnection();
							num = 130;
							// Server stage: with blnTest true the string carries an empty
							// database, e.g. Server=srv;Trusted_Connection=True;Database=, so this
							// only proves the server accepts the login.
							text = this.BuildSQLConnection(true);
							if (blnServerTimeoutRetried)
							{
								text += ";Connection Timeout=40";
							}
							num = 150;
							sqlConnection.ConnectionString = text;
							num = 160;
							sqlConnection.Open();
							num = 190;
							this.lblStatus.ForeColor = Color.Green;
							num = 200;
							this.lblStatus.Text = "Connection to SQL Server '" + this.txtServer.Text + "' succeeded!";
							num = 210;
							if (blnShowDatabases)
							{
								num = 220;
								var dataTable = new DataTable();
								num = 230;
								// database_id greater than 4 skips the system databases that SQL
								// Server numbers 1 to 4, leaving user databases.
								SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT name FROM sys.databases d WHERE d.database_id > 4", sqlConnection);
								num = 240;
								sqlDataAdapter.Fill(dataTable);
								num = 250;
								// With no rows the picker is not shown and txtDatabase keeps its
								// text.
								if (dataTable.Rows.Count > 0)
								{
									num = 260;
									frmDatabases frmDatabases = new frmDatabases();
									foreach (DataRow dataRow in dataTable.Rows)
									{
										num = 290;
										frmDatabases.lvDatabases.Items.Add(dataRow[0].ToString(), "db");
									}
									num = 310;
									if (frmDatabases.ShowDialog() == DialogResult.OK)
									{
										num = 320;
										// Cancelling the picker leaves txtDatabase as it was, and
										// the database stage below uses whatever it holds.
										this.txtDatabase.Text = frmDatabases.ChosenDatabase;
									}
								}
								num = 380;
								dataTable.Clear();
								dataTable = null;
								sqlDataAdapter = null;
							}
							num = 420;
							sqlConnection.Close();
							// Mirrors the outer loop for the database stage: a timeout continues
							// here, so only the database connection is retried, not the server
							// check or the picker.
							while (true)
							{
								try
								{
									try
									{
										num = 440;
										if (Strings.Trim(this.txtDatabase.Text) != "")
										{
											num = 450;
											text = this.BuildSQLConnection(false);
											if (blnDatabaseTimeoutRetried)
											{
												text += ";Connection Timeout=40";
											}
											sqlConnection = new SqlConnection();
											num = 480;
											sqlConnection.ConnectionString = text;
											num = 490;
											sqlConnection.Open();
											num = 560;
											// result is set only after Open succeeds, so any
											// exception in this stage leaves it false.
											result = true;
											num = 570;
											this.labelDBStatus.ForeColor = Color.Green;
											num = 580;
											this.labelDBStatus.Text = "Connection to database '" + Strings.Trim(this.txtDatabase.Text) + "' succeeded!";
										}
										else
										{
											num = 610;
											result = false;
											this.labelDBStatus.ForeColor = Color.Red;
											this.labelDBStatus.Text = "Specify a database to continue.";
										}
									}
									catch (SqlException ex)
									{
										ProjectData.SetProjectError(ex, num);
										num = 640;
										this.labelDBStatus.ForeColor = Color.Red;
										num = 650;
										switch (ex.Number)
										{
											// Exceptions of the database stage are handled by
											// these inner catches and never reach the outer
											// SqlException handler, which therefore only sees
											// server-stage and listing failures.
											case -1:
											case 2:
											case 53:
												num = 660;
												this.labelDBStatus.Text = "Database '" + Strings.Trim(this.txtDatabase.Text) + "' does not exist!" + "\r\n" + "Error Number: " + Conversions.ToString(ex.Number) + " Message = " + ex.Message;
												break;
											case -2:
											case 847:
											case 1421:
												num = 680;
												// On the first timeout the failed connection is
												// dropped and the inner loop continues; the inner
												// finally still runs before the retry, re-enabling
												// the inputs, hiding the bar and closing any
												// connection still referenced.
												if (!blnDatabaseTimeoutRetried)
												{
													blnDatabaseTimeoutRetried = true;
													if (sqlConnection != null && sqlConnection.State != ConnectionState.Open)
													{
														sqlConnection.Close();
														sqlConnection = null;
													}
													ProjectData.ClearProjectError();
													continue;
												}
												num = 750;
												this.labelDBStatus.Text = "TimeOut Error: " + Conversions.ToString(ex.Number) + "\r\n" + ex.Message;
												break;
											case 4060:
											case 18456:
												num = 780;
												this.labelDBStatus.Text = "Database '" + Strings.Trim(this.txtDatabase.Text) + "' does not exist!" + "\r\n" + "System Exception was : Number = " + Conversions.ToString(ex.Number) + " Message = " + ex.Message;
												num = 790;
												result = false;
												break;
											case 18451:
											case 18458:
											case 18459:
											case 18460:
											case 18461:
												num = 810;
												this.labelDBStatus.Text = "Not Enough Permission to connect to '" + Strings.Trim(this.txtDatabase.Text) + "'" + "\r\n" + "Error Number: " + Conversions.ToString(ex.Number) + " Message = " + ex.Message;
												break;
											case 18357:
												num = 830;
												this.labelDBStatus.Text = "Server is configured for Windows Authentication only" + "\r\n" + "Error Number: " + Conversions.ToString(ex.Number) + " Message = " + ex.Message;
												break;
											default:
												num = 850;
												this.labelDBStatus.Text = "Other Unknown Error: " + Conversions.ToString(ex.Number) + "\r\n" + ex.Message;
												break;
										}
										ProjectData.ClearProjectError();
									}
									catch (Exception ex2)
									{
										ProjectData.SetProjectError(ex2, num);
										num = 880;
										this.lblStatus.ForeColor = Color.Red;
										num = 890;
										this.lblStatus.Text = "Error Occured!";
										num = 900;
										this.labelDBStatus.Text = "The error was at Line Number: " + Conversions.ToString(Information.Erl()) + "\r\n" + ex2.Message;
										ProjectData.ClearProjectError();
									}
								}
								finally
								{
									// Runs after every database-stage attempt, including one that
									// continues into a retry, and closes the database connection
									// whether or not it opened.
									num = 960;
									this.subEnable(true);
									num = 920;
									this.showBusyProgress(false);
									num = 930;
									if (sqlConnection != null)
									{
										sqlConnection.Close();
									}
								}
								// Leaves the inner loop once an attempt finishes without a retry.
								break;
							}
						}
						num = 990;
					}
					catch (SqlException ex3)
					{
						ProjectData.SetProjectError(ex3, num);
						num = 1000;
						this.lblStatus.ForeColor = Color.Red;
						num = 1010;
						switch (ex3.Number)
						{
							case -1:
							case 2:
							case 53:
								num = 1020;
								this.lblStatus.Text = "Connection Failed! The Server is either Offline, or does not exist.";
								num = 1030;
								this.labelDBStatus.Text = "The error was at Line Number: " + Conversions.ToString(Information.Erl()) + ", Error Number: " + Conversions.ToString(ex3.Number) + "\r\n" + ex3.Message;
								break;
							case -2:
							case 847:
							case 1421:
								num = 1050;
								// On the first server timeout the outer loop restarts from the
								// server stage; the outer finally runs first and resets
								// sqlConnection there.
								if (!blnServerTimeoutRetried)
								{
									blnServerTimeoutRetried = true;
									if (sqlConnection != null && sqlConnection.State != ConnectionState.Open)
									{
										sqlConnection.Close();
										sqlConnection = null;
									}
									ProjectData.ClearProjectError();
									continue;
								}
								num = 1120;
								this.lblStatus.Text = "TimeOut Error!";
								num = 1130;
								this.labelDBStatus.Text = Conversions.ToString(ex3.Number) + "\r\n" + ex3.Message;
								break;
							case 17142:
								num = 1160;
								this.lblStatus.Text = "No Connection to SQL server allowed because it's paused!";
								num = 1170;
								this.labelDBStatus.Text = "The error was at Line Number: " + Conversions.ToString(Information.Erl()) + ", Error Number: " + Conversions.ToString(ex3.Number) + "\r\n" + ex3.Message;
								break;
							case 18451:
							case 18458:
							case 18459:
							case 18460:
							case 18461:
								num = 1190;
								this.lblStatus.Text = "Inadequate Permission!";
								num = 1200;
								this.labelDBStatus.Text = "Not Enough Permission to connect to '" + Strings.Trim(this.txtServer.Text) + "'" + "\r\n" + "Error Number: " + Conversions.ToString(ex3.Number) + " Message = " + ex3.Message;
								break;
							case 18357:
								num = 1220;
								this.lblStatus.Text = "Inadequate Permission!";
								num = 1230;
								this.labelDBStatus.Text = "Server is configured for Windows Authentication only" + "\r\n" + "Error Number: " + Conversions.ToString(ex3.Number) + " Message = " + ex3.Message;
								break;
							default:
								num = 1250;
								this.lblStatus.Text = "Other Unknown Error!";
								num = 1260;
								this.labelDBStatus.Text = Conversions.ToString(ex3.Number) + "\r\n" + ex3.Message;
								break;
						}
						ProjectData.ClearProjectError();
					}
					catch (Exception ex4)
					{
						ProjectData.SetProjectError(ex4, num);
						num = 1280;
						this.lblStatus.ForeColor = Color.Red;
						num = 1290;
						this.lblStatus.Text = "Generic Error Occured!";
						num = 1300;
						this.labelDBStatus.Text = "The error was at Line Number: " + Conversions.ToString(Information.Erl()) + "\r\n" + ex4.Message;
						ProjectData.ClearProjectError();
					}
				}
				finally
				{
					// Runs on every exit from the outer try, including a retry continue, so inputs
					// and the progress bar are restored; the next pass disables them again.
					this.subEnable(true);
					num = 1320;
					this.showBusyProgress(false);
					num = 1330;
					sqlConnection = null;
					num = 1340;
					this.Focus();
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Builds a SqlClient connection string from the form. blnTest true leaves the database
		/// empty for a server-only check. Integrated security adds Trusted_Connection=True;
		/// otherwise Password and User ID come from the text boxes. Example: server srv, user sa,
		/// password p;w gives Server=srv;Password="p;w";User ID=sa;Database=. Returns null if an
		/// exception is raised, after the global handler has reported it.
		/// </summary>
		public string BuildSQLConnection(bool blnTest = false)
		{
		    int num = 10;
		    string result = null;
		    try
		    {
		        string text = "";
		        string text2 = "";
		        num = 40;
		        text = "Server=" + QuoteConnectionValue(this.txtServer.Text);
		        num = 50;
		        if (!blnTest)
		        {
		            num = 60;
		            text2 = Strings.Trim(this.txtDatabase.Text);
		        }
		        num = 80;
		        if (this.chkIntegratedSecurity.Checked)
		        {
		            num = 90;
		            text += ";Trusted_Connection=True";
		        }
		        else
		        {
		            num = 110;
		            text = string.Concat(new string[]
		            {
		                text,
		                ";Password=",
		                QuoteConnectionValue(this.txtPassword.Text),
		                ";User ID=",
		                QuoteConnectionValue(this.txtUserName.Text)
		            });
		        }

		        num = 130;
		        // Database= is added in both modes, with an empty value in test mode.
		        text = text + ";Database=" + QuoteConnectionValue(text2);
		        num = 140;
		        result = text;
		    }
		    catch (Exception ex)
		    {
		        ProjectData.SetProjectError(ex, num);
		        ERR.subGlobalErrorHandler(Information.Err(), Information.Erl(), "DatabaseSettings.GetSQLConnectionString", "");
		        ProjectData.ClearProjectError();
		    }

		    return result;
		}

		/// <summary>
		/// Returns the value unchanged unless it holds a semicolon or a quote character; then it is
		/// wrapped in double quotes with inner double quotes doubled, so the connection string
		/// reads it as one value. Example: a"b;c becomes "a""b;c". Null passes through unchanged.
		/// </summary>
		private static string QuoteConnectionValue(string value)
		{
			if (value == null || value.IndexOfAny(new char[] { ';', '\'', '"' }) < 0)
			{
				return value;
			}
			return "\"" + value.Replace("\"", "\"\"") + "\"";
		}

		private void cbChooseDBFromSQLServer_Click(object sender, EventArgs e)
		{
		    int num = 10;
		    try
		    {
		        num = 20;
		        // Same check as Test but with the database picker; its boolean result is ignored.
		        this.IsValidDBInfo(true);
		    }
		    catch (Exception ex)
		    {
		        ProjectData.SetProjectError(ex, num);
		        ERR.subGlobalErrorHandler(Information.Err(), Information.Erl(), "DBSettings.cbChooseDBFromSQLServer_Click", "");
		        ProjectData.ClearProjectError();
		    }
		}

		/// <summary>
		/// Greys out and disables the credential boxes when integrated security is on;
		/// BuildSQLConnection then uses Trusted_Connection and does not read them.
		/// </summary>
		private void chkIntegratedSecurity_CheckedChanged(object sender, EventArgs e)
		{
		    int num = 10;
		    try
		    {
		        num = 20;
		        if (!this.chkIntegratedSecurity.Checked)
		        {
		            num = 30;
		            this.txtUserName.Enabled = true;
		            num = 40;
		            this.txtPassword.Enabled = true;
		            num = 50;
		            this.txtUserName.BackColor = Color.White;
		            num = 60;
		            this.txtPassword.BackColor = Color.White;
		        }
		        else
		        {
		            num = 80;
		            this.txtUserName.Enabled = false;
		            num = 90;
		            this.txtPassword.Enabled = false;
		            num = 100;
		            this.txtUserName.BackColor = Color.Gray;
		            num = 110;
		            this.txtPassword.BackColor = Color.Gray;
		        }
		    }
		    catch (Exception ex)
		    {
		        ProjectData.SetProjectError(ex, num);
		        ERR.subGlobalErrorHandler(Information.Err(), Information.Erl(), "DatabaseSettings.cboDatabaseTypes_SelectedIndexChanged", "");
		        ProjectData.ClearProjectError();
		    }
		}

		private void frmSQLLogin_Load(object sender, EventArgs e)
		{
		    int num = 10;
		    try
		    {
		        num = 20;
		        // Hides the progress bar, whose animation is set to run from design time, and
		        // unlocks the inputs when the form opens.
		        this.showBusyProgress(false);
		        num = 30;
		        this.subEnable(true);
		    }
		    catch (Exception ex)
		    {
		        ProjectData.SetProjectError(ex, num);
		        ERR.subGlobalErrorHandler(Information.Err(), Information.Erl(), "DatabaseSettings.frmSQLLogin_Load", "");
		        ProjectData.ClearProjectError();
		    }
		}

		/// <summary>
		/// Closes the dialog with OK only when IsValidDBInfo succeeds; otherwise the dialog stays
		/// open with the status labels explaining why.
		/// </summary>
		private void cmdConnect_Click(object sender, EventArgs e)
		{
		    int num = 10;
			try
			{
				num = 20;
				if (!this.IsValidDBInfo())
				{
					num = 30;
					// An empty lblStatus means IsValidDBInfo never reached the server stage, which
					// happens when the server box is blank; text left by an earlier attempt
					// suppresses this message.
					if (Operators.CompareString(this.lblStatus.Text, "", false) == 0)
					{
						num = 40;
						this.lblStatus.ForeColor = Color.Red;
						this.lblStatus.Text = "Server name is mandatory!";
					}
					num = 60;
					this.showBusyProgress(false);
					num = 70;
					this.subEnable(true);
				}
				else
				{
					num = 100;
					// Setting DialogResult closes a form shown with ShowDialog and hands OK to the
					// caller, which can then read the text boxes or call BuildSQLConnection.
					base.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex, num);
				ERR.subGlobalErrorHandler(Information.Err(), Information.Erl(), "DatabaseSettings.cmdConnect_Click", "");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			// Closes the dialog with Cancel without testing anything.
			base.DialogResult = DialogResult.Cancel;
		}
	}
}
