/*
 * Shows the save and open file dialogs, checks the license and restores or saves the main window's
 * layout, all through the shared mMain.objUISettings object. The dialogs start in the last folders
 * used and write the newly chosen folder back right away. Load checks the license first, then
 * calls ReadUISettings, which creates the settings object, adds the list view columns and restores
 * the sort marker. On closing, SaveUISettings looks those same columns up by name and writes
 * widths, sort, size, splitter and preview orientation back through SaveUICommon.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using LorsaRix.Common.Gui;
using LorsaRix.EmlToMsgHelper;
using LorsaRix.Licensing;
using ILicensingLibrary = LorsaRix.Common.ILicenseInterface;
using System.Windows.Forms;

namespace LorsaRix.EmlToMsg
{
	public partial class fMain : Form
	{
		// Runs a statement, recording any error in Err instead of throwing.
		private static void ResumeNext(Action statement)
		{
			try
			{
				statement();
			}
			catch (Exception ex)
			{
				// The error stays in Err so the caller can test Information.Err().Number after the
				// call. Callers clear Err first, or an older error would look like it came from
				// this statement.
				ProjectData.SetProjectError(ex);
			}
		}

		/// <summary>
		/// Returns the chosen path, an empty string when the user cancels (strFile is never
		/// assigned), or null when an error is reported.
		/// </summary>
		public string SaveFileToDisk(string strFilter, string filename = "")
		{
			string strFile = "";
			int intErrCounter = 0;

			while (true)
			{
				try
				{
					// If the saved folder no longer exists, the dialog keeps its own default start
					// folder.
					if (My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.EmailDestinationFolder))
						SaveFileDialog1.InitialDirectory = mMain.objUISettings.EmailDestinationFolder;

					SaveFileDialog1.Filter = strFilter;
					SaveFileDialog1.FileName = filename;
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.SaveFileToDisk");
					ProjectData.ClearProjectError();
					return null;
				}

				// Clears any earlier error so that the Err checks below see only this attempt.
				ProjectData.ClearProjectError();
				bool blnOk = true;
				// blnOk starts true so that if ShowDialog throws, the branch below still runs and
				// reports the error recorded in Err.
				ResumeNext(() => blnOk = SaveFileDialog1.ShowDialog() == DialogResult.OK);

				if (blnOk)
				{
					if (Information.Err().Number == 0)
					{
						// The chosen file's folder becomes the next start folder and is saved at
						// once.
						ResumeNext(() => mMain.objUISettings.EmailDestinationFolder = mFileHandling.fncGetFolderPath(SaveFileDialog1.FileName));
						ResumeNext(() => mMain.objUISettings.SaveUICommon());

						// Errors from storing the folder are dropped here. Only the dialog or
						// reading FileName decides the outcome below.
						ProjectData.ClearProjectError();
					}
					// Error 5 raised here is treated as a path-length failure and starts a retry.
					ResumeNext(() => strFile = SaveFileDialog1.FileName);

					// When path is too long, exception arises, retry with shorter file name and folder.
					if (Information.Err().Number == 5)
					{
						// intErrCounter goes 0→1→2→3 over three retries. A fourth failure finds it
						// at 3, above the limit, and shows the critical message instead.
						if (intErrCounter <= 2)
						{
							Information.Err().Clear();
							intErrCounter = intErrCounter + 1;
							// The message shows the filename that was passed in, not the path the
							// user chose.
							Interaction.MsgBox(filename + "\r\n\r\nPath is too long. Try with a shorter name.", MsgBoxStyle.Exclamation);
							continue;
						}
						else
						{
							Interaction.MsgBox("Cannot Output because of the following error:" + "\r\n" + Information.Err().Description, MsgBoxStyle.Critical);
							Information.Err().Clear();
							return null;
						}
					}
					else if (Information.Err().Number != 0)
					{
						mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.SaveFileToDisk");
						return null;
					}
				}

				Information.Err().Clear();
				return strFile;
			}
		}

		/// <summary>
		/// Returns the dialog's FileNames on OK, null on cancel, and null after an error.
		/// </summary>
		public string[] OpenFileFromDisk(string strFilter)
		{
			string[] returnValue = null;

			try
			{
				string[] fileNames = null;
				if (My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.strPSTFolder))
					OpenFileDialog1.InitialDirectory = mMain.objUISettings.strPSTFolder;

				OpenFileDialog1.Filter = strFilter;
				OpenFileDialog1.FileName = "";

				if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
				{
					fileNames = OpenFileDialog1.FileNames;
					string sPath = "";
					// Only the first file decides the remembered folder, and only if that file
					// exists. It goes to strPSTFolder, which is kept apart from the save folder.
					if (fileNames.Length > 0)
					{
						sPath = fileNames[0];
						if (My.MyProject.Computer.FileSystem.FileExists(sPath))
						{
							mMain.objUISettings.strPSTFolder = mFileHandling.fncGetFolderPath(sPath);
							mMain.objUISettings.SaveUICommon();
						}
					}
				}

				returnValue = fileNames;
			}

			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.OpenFileFromDisk");
				ProjectData.ClearProjectError();
			}

			return returnValue;
		}

		/// <summary>
		/// Licensing runs before any settings are read. Exceptions from it go to GuiException, and
		/// the load still goes on to read settings.
		/// </summary>
		private void fMain_Load(object sender, EventArgs e)
		{
			// License
			try
			{
				LicensingLibrary objLicense = new LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
				objLicense.TrialDays = _trialDays;

				objLicense.CheckLicense();

				if (objLicense.LicensedUser == false)
				{
					// The nag dialog is modal, so CheckLicense below runs only after the user
					// closes it.
					new frmNag(objLicense, "http://lorsarix.example").ShowDialog(this);

					// If the second check fails, the application is asked to exit. _trialMode is
					// cleared only when the user ends up licensed.
					if (objLicense.CheckLicense() == false)
					{
						Application.Exit();
					}

					if (objLicense.LicensedUser == true)
						_trialMode = false;
				}
				else
				{
					_trialMode = false;
				}
			}
			catch (Exception ex)
			{
				GuiException.HandleException(ex);
			}

			try
			{
				// ReadUISettings must run first: it creates mMain.objUISettings and adds the
				// columns that the sort lookup below searches by key.
				ReadUISettings();
				resetEmailPreview();

				// Set ascending/descending mark and last column sorted
				if (m_SortingColumn is null)
				{
					if (lvEmails.Columns.ContainsKey(mMain.objUISettings.SortingColumnName))
					{
						m_SortingColumn = lvEmails.Columns[mMain.objUISettings.SortingColumnName];
						if (m_SortingColumn is not null)
						{
							string mark = "";
							// The saved order is stored with a trailing space, so it is trimmed
							// before comparing. The marker drawn is the opposite sign: a saved ">
							// " gives a header such as "< Subject".
							if (Operators.CompareString(Strings.Trim(mMain.objUISettings.SortingColumnOrder), ">", false) == 0)
								mark = "< ";
							else if (Operators.CompareString(Strings.Trim(mMain.objUISettings.SortingColumnOrder), "<", false) == 0)
								mark = "> ";
							m_SortingColumn.Text = mark + m_SortingColumn.Text;
						}
					}
				}
				else
				{
					// If a sorting column is already set, its marker is flipped between "> " and
					// "< ". Replace with count -1 changes every occurrence in the header text.
					if (m_SortingColumn.Text.StartsWith("> "))
						m_SortingColumn.Text = Strings.Replace(m_SortingColumn.Text, "> ", "< ", 1, -1, CompareMethod.Binary);
					else if (m_SortingColumn.Text.StartsWith("< "))
						m_SortingColumn.Text = Strings.Replace(m_SortingColumn.Text, "< ", "> ", 1, -1, CompareMethod.Binary);
				}
			}

			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.fMain_Load");
				ProjectData.ClearProjectError();
			}
		}

		private void fMain_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// When the trial is over the window closes from Load, before its settings were read.
			if (lvEmails.Columns.Count > 0)
			{
				// SaveUISettings looks each column up by key, so it runs only when the columns
				// exist.
				SaveUISettings();
			}
		}

		private void ReadUISettings()
		{
			try
			{
				// Replaces the shared settings object with a fresh one before reading the stored
				// values.
				mMain.objUISettings = new cUISettings();
				mMain.objUISettings.ReadUICommon();

				// License Mode
				string lic = "";
				// The caption comes from mLicense.blnRegistered, not from the LicensingLibrary
				// check in Load.
				if (mLicense.blnRegistered == true)
					lic = "NORTHWIND LABS";
				else
					lic = "FREE EDITION";

				lblVersion.Text = lic;
				this.Text = "LorsaRix EML to MSG Converter (" + mFunctions.fncAppVersion() + ") " + lic;

				int colSubject = mMain.objUISettings.Col_Subject;
				int colFrom = mMain.objUISettings.Col_From;
				int colTo = mMain.objUISettings.Col_To;
				int colReceived = mMain.objUISettings.Col_Received;
				int colSize = mMain.objUISettings.Col_Size;
				int colAttachments = mMain.objUISettings.Col_Attachments;
				int colMsgClass = mMain.objUISettings.Col_MessageClass;
				int colPath = mMain.objUISettings.Col_Path;
				// A stored width of 0 is taken as unset and replaced with a default; for example,
				// Subject 0 becomes 200.
				if (colSubject == 0)
					colSubject = 200;
				if (colFrom == 0)
					colFrom = 150;
				if (colTo == 0)
					colTo = 150;
				if (colReceived == 0)
					colReceived = 200;
				if (colSize == 0)
					colSize = 100;
				if (colAttachments == 0)
					colAttachments = 100;
				if (colMsgClass == 0)
					colMsgClass = 100;
				if (colPath == 0)
					colPath = 100;

				// Add the columns to the ListView
				ListView lvwEmails = lvEmails;
				// Each column's key and Tag are set to the same name that SaveUISettings uses to
				// find it again.
				lvwEmails.Columns.Add("Col_Subject", "Subject", colSubject).Tag = "Col_Subject";
				lvwEmails.Columns.Add("Col_From", "From", colFrom).Tag = "Col_From";
				lvwEmails.Columns.Add("Col_To", "To", colTo).Tag = "Col_To";
				lvwEmails.Columns.Add("Col_Received", "Received", colReceived).Tag = "Col_Received";
				lvwEmails.Columns.Add("Col_Size", "Size", colSize).Tag = "Col_Size";
				lvwEmails.Columns.Add("Col_Attachments", "Attachments", colAttachments).Tag = "Col_Attachments";
				lvwEmails.Columns.Add("Col_MessageClass", "Type", colMsgClass).Tag = "Col_MessageClass";
				lvwEmails.Columns.Add("Col_Path", "Path", colPath).Tag = "Col_Path";

				int width = mMain.objUISettings.Form_Width;
				int height = mMain.objUISettings.Form_Height;
				// The saved size is raised to at least 800×500; for example, a saved width of 640
				// becomes 800.
				if (width < 800)
					width = 800;
				if (height < 500)
					height = 500;

				WindowState = (FormWindowState)mMain.objUISettings.WindowState;
				// A window saved as minimized opens as Normal without the saved size. Normal and
				// Maximized get the size applied.
				if (WindowState == FormWindowState.Minimized)
				{
					WindowState = FormWindowState.Normal;
				}
				else
				{
					this.Width = width;
					this.Height = height;
				}

				if (mMain.objUISettings.blnVerticalPreview == true)
				{
					cbVertical.Checked = true;
				}
				else
				{
					cbHorizontal.Checked = true;
				}

				tblRight.SplitterDistance = mMain.objUISettings.intSplitterPreview;

				// Display sorting descending/ascending mark by sorting last column 
				if (m_SortingColumn is not null)
				{
					ListView listView = lvEmails;
					// The column-click routine takes the list view and the sorting column by ref.
					// lvEmails is reassigned in case the routine replaced it.
					mListViewFunctions.lvwBooks_ColumnClick(ref listView, ref m_SortingColumn, m_SortingColumn.Index);
					lvEmails = listView;

				}
			}

			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.ReadUISettings");
				ProjectData.ClearProjectError();
			}
		}

		private void SaveUISettings()
		{
			try
			{
				// Deletes the temporary subfolder first. Errors from the delete are recorded and
				// then cleared, and the path is emptied so no later call tries it again.
				if (Operators.CompareString(strTempSubFolder, "", false) != 0)
				{
					if (My.MyProject.Computer.FileSystem.DirectoryExists(strTempSubFolder))
					{
						Information.Err().Clear();
						ResumeNext(() => My.MyProject.Computer.FileSystem.DeleteDirectory(strTempSubFolder, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently));
						Information.Err().Clear();
					}
					strTempSubFolder = "";
				}

				// Save column width
				mMain.objUISettings.Col_Subject = lvEmails.Columns["Col_Subject"].Width;
				mMain.objUISettings.Col_From = lvEmails.Columns["Col_From"].Width;
				mMain.objUISettings.Col_To = lvEmails.Columns["Col_To"].Width;
				mMain.objUISettings.Col_Received = lvEmails.Columns["Col_Received"].Width;
				mMain.objUISettings.Col_Size = lvEmails.Columns["Col_Size"].Width;
				mMain.objUISettings.Col_Attachments = lvEmails.Columns["Col_Attachments"].Width;
				mMain.objUISettings.Col_MessageClass = lvEmails.Columns["Col_MessageClass"].Width;
				mMain.objUISettings.Col_Path = lvEmails.Columns["Col_Path"].Width;

				// Save last column sorted (for ascending/descending)
				if (m_SortingColumn is not null)
				{
					// Name column, unique
					mMain.objUISettings.SortingColumnName = m_SortingColumn.Name;

					// Order
					if (m_SortingColumn.Text.StartsWith("> "))
						mMain.objUISettings.SortingColumnOrder = "> ";
					else if (m_SortingColumn.Text.StartsWith("< "))
						mMain.objUISettings.SortingColumnOrder = "< ";
				}

				// The state is not saved when minimized, so the stored state from earlier stays.
				// The size is saved only in Normal state, so a maximized window keeps its last
				// normal size.
				if (WindowState != FormWindowState.Minimized)
				{
					// Save state
					mMain.objUISettings.WindowState = (int)WindowState;

					// Save location & window state
					if (WindowState == FormWindowState.Normal)
					{
						mMain.objUISettings.Form_Width = this.Width;
						mMain.objUISettings.Form_Height = this.Height;
					}
				}

				// Save Splitter Setting
				mMain.objUISettings.intSplitterPreview = tblRight.SplitterDistance;

				// Save Preview Setting
				if (cbVertical.Checked)
					mMain.objUISettings.blnVerticalPreview = true;
				else
					mMain.objUISettings.blnVerticalPreview = false;

				// Nothing reaches storage until this call, so an exception above leaves the stored
				// settings as they were.
				mMain.objUISettings.SaveUICommon();
			}

			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.SaveUISettings");
				ProjectData.ClearProjectError();
			}
		}
	}
}
