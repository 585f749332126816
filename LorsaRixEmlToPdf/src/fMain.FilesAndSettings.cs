using System;
using System.Windows.Forms;

namespace LorsaRix.EmlToPdf
{
	public partial class fMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shows the save dialog, opening in the last destination folder when that folder still
		/// exists. Returns the chosen path, "" when the user cancels, and null when an error ends
		/// the loop. On error 5 the dialog is offered again, up to three times, before a critical
		/// message gives up.
		/// </summary>
		public string SaveFileToDisk(string strFilter, string filename = "")
		{
			string SaveFileToDiskRet = default;
			try
			{
				short intCount;
				string strReturn = "";

				intCount = 0;
				while (true)
				{
					// InitialDirectory is only set for an existing folder; otherwise the dialog
					// keeps whatever folder it already had.
					if (LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.EmailDestinationFolder))
					{
						SaveFileDialog1.InitialDirectory = mMain.objUISettings.EmailDestinationFolder;
					}

					SaveFileDialog1.Filter = strFilter;
					SaveFileDialog1.FileName = filename;
					// Cleared before each attempt so the Err number tested below belongs to this
					// attempt only.
					Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
					try
					{
						if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							// The folder is remembered and saved as soon as a name is chosen,
							// before the caller writes anything there.
							mMain.objUISettings.EmailDestinationFolder = LorsaRix.EmlToPdfHelper.mFileHandling.fncGetFolderPath(SaveFileDialog1.FileName);
							mMain.objUISettings.SaveUICommon();
							strReturn = SaveFileDialog1.FileName;
						}
					}
					catch (Exception ex)
					{
						// Maps the exception onto Err so the branches below can sort it by number.
						Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
					}

					// intCount counts retries: the warning is shown at 0, 1 and 2, and the fourth
					// failure (intCount 3) ends the loop.
					if (Microsoft.VisualBasic.Information.Err().Number == 5)
					{
						// e.g. path too long.
						if (intCount > 2)
						{
							Microsoft.VisualBasic.Interaction.MsgBox("Cannot Output because of the following error:\r\n" + Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.MsgBoxStyle.Critical);
							Microsoft.VisualBasic.Information.Err().Clear();
							break;
						}
						else
						{
							// Cleared so the next pass starts from Err 0; the loop then reopens
							// the dialog with the same suggested name.
							Microsoft.VisualBasic.Information.Err().Clear();
							checked
							{
								intCount += 1;
							}
							Microsoft.VisualBasic.Interaction.MsgBox(filename + "\r\n\r\nPath is too long. Try with a shorter name.", Microsoft.VisualBasic.MsgBoxStyle.Exclamation);
						}
					}
					else if (Microsoft.VisualBasic.Information.Err().Number != 0)
					{
						// Global Error Handler
						LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "FileOI.SaveFileToDisk");
						// Any other error is reported and the method returns null.
						break;
					}
					else
					{
						Microsoft.VisualBasic.Information.Err().Clear();
						// Reached on both OK and cancel; strReturn is still "" after a cancel.
						SaveFileToDiskRet = strReturn;
						break;
					}
				}
				return SaveFileToDiskRet;
			}
			catch (Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				// Global Error Handler
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "FileOI.SaveFileToDisk");
			}
			return SaveFileToDiskRet;
		}

		/// <summary>
		/// Shows the open dialog in the last folder used for opening. Returns every selected path,
		/// or null when the user cancels or an error is reported. The loop body always runs exactly
		/// once.
		/// </summary>
		public string[] OpenFileFromDisk(string strFilter)
		{
			string[] OpenFileFromDiskRet = default;
			try
			{
				while (true)
				{
					string[] filePath = null;
					if (LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.strPSTFolder))
					{
						OpenFileDialog1.InitialDirectory = mMain.objUISettings.strPSTFolder;
					}

					OpenFileDialog1.Filter = strFilter;
					OpenFileDialog1.FileName = "";
					if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						filePath = OpenFileDialog1.FileNames;
						string strTemp = "";
						if (filePath.Length > 0)
						{
							strTemp = filePath[0];
							// Only the first file's folder is remembered, and only when that file
							// exists.
							if (LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.FileExists(strTemp))
							{
								mMain.objUISettings.strPSTFolder = LorsaRix.EmlToPdfHelper.mFileHandling.fncGetFolderPath(strTemp);
								mMain.objUISettings.SaveUICommon();
							}
						}
					}

					OpenFileFromDiskRet = filePath;
					break;
				}
			}
			catch (Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				// Global Error Handler
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "FileOI.OpenFileFromDisk");
			}
			return OpenFileFromDiskRet;
		}

		/// <summary>
		/// Checks the license before anything else. An unlicensed user sees the nag form, and if
		/// the license still fails afterward the application is told to exit. Licensing errors are
		/// shown and loading carries on.
		/// </summary>
		private void fMain_Load(object sender, EventArgs e)
		{
			try
			{
				var objLic = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
				objLic.TrialDays = _trialDays;
				objLic.CheckLicense();
				if (!objLic.LicensedUser)
				{
					var nagForm = new Common.Gui.frmNag(objLic, "http://lorsarix.com");
					nagForm.ShowDialog(this);
					if (!objLic.CheckLicense())
					{
						// Exit raises FormClosing on open forms at once, before ReadUISettings has
						// added any columns; FormClosing relies on that to skip saving.
						System.Windows.Forms.Application.Exit();
					}

					if (objLic.LicensedUser)
					{
						// Trial mode is cleared only once the license is confirmed.
						_trialMode = false;
					}
				}
				else
				{
					_trialMode = false;
				}
			}
			catch (Exception ex)
			{
				Common.Gui.GuiException.HandleException(ex);
			}


			// -------------------------------------------------------------------
			// Phase 1: Read settings saved from previous session
			// -------------------------------------------------------------------
			try
			{
				// The flag stays false while saved settings are applied. It turns true once
				// ReadUISettings returns, even if that failed, because errors are handled inside
				// it.
				blnFinishedLoading = false;
				ReadUISettings();
				blnFinishedLoading = true;
				resetEmailPreview();
				// -------------------------------------------------------------------
				// Phase 2: Set the sorting column header to the right type (< or >)
				// -------------------------------------------------------------------
				if (m_SortingColumn is null)
				{
					// The saved name is one of the column keys added in ReadUISettings, so this
					// lookup has to follow it. An unknown name leaves no column marked.
					if (lvEmails.Columns.ContainsKey(mMain.objUISettings.SortingColumnName))
					{
						m_SortingColumn = lvEmails.Columns[mMain.objUISettings.SortingColumnName];
						if (m_SortingColumn != null)
						{
							string sortingSymbol = "";
							// An order other than ">" or "<" after trimming leaves the header
							// without a prefix.
							if (Microsoft.VisualBasic.Strings.Trim(mMain.objUISettings.SortingColumnOrder) == ">")
							{
								sortingSymbol = "< ";
							}
							else if (Microsoft.VisualBasic.Strings.Trim(mMain.objUISettings.SortingColumnOrder) == "<")
							{
								sortingSymbol = "> "; // Return opposite
							}

							m_SortingColumn.Text = sortingSymbol + m_SortingColumn.Text;
						}
					}
				}
				else if (m_SortingColumn.Text.StartsWith("> "))
				{
					// It's currently Descending - Reset it so that next click is Ascending
					m_SortingColumn.Text = Microsoft.VisualBasic.Strings.Replace(m_SortingColumn.Text, "> ", "< ", 1, -1);
				}
				else if (m_SortingColumn.Text.StartsWith("< "))
				{
					// Mirrors the branch above. Replace changes every "< " in the header text, not
					// only the leading one.
					m_SortingColumn.Text = Microsoft.VisualBasic.Strings.Replace(m_SortingColumn.Text, "< ", "> ", 1, -1);
				}
			}
			catch (Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				// Global Error Handler
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "FileOI.fMain_Load");
			}
		}

		private void fMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// When the trial is over the window closes from Load, before its settings were read.
			if (lvEmails.Columns.Count > 0)
			{
				SaveUISettings();
			}
		}

		// Reads settings from previous session
		private void ReadUISettings()
		{
			// Replaces mMain.objUISettings with a fresh object read from storage, so values held
			// only by the old object are dropped.
			try
			{
				// -----------------------
				// Email screen
				// -----------------------
				mMain.objUISettings = new LorsaRix.EmlToPdfHelper.cUISettings();
				mMain.objUISettings.ReadUICommon();
				var strRegistered = "";
				if (LorsaRix.EmlToPdfHelper.mLicense.blnRegistered == true)
				{
					strRegistered = "LORSARIX";
				}
				else
				{
					strRegistered = "FREE EDITION";
				}

				lblVersion.Text = strRegistered;
				this.Text = "LorsaRix EML to PDF Converter (" + LorsaRix.EmlToPdfHelper.mFunctions.fncAppVersion() + ") " + strRegistered;
				// Any non-zero stored value turns the preview on.
				chkEmailPreview.Checked = mMain.objUISettings.intEmailPreview != 0;
				// Lays out the preview panels for the restored checkbox state now, before the
				// splitter distance below is applied to tblRight.
				subEmailPreview();
				// ' -----------------------
				// ' Columns
				// ' -----------------------
				int colSubject = mMain.objUISettings.Col_Subject;
				int colFrom = mMain.objUISettings.Col_From;
				int colTo = mMain.objUISettings.Col_To;
				int colReceived = mMain.objUISettings.Col_Received;
				int colSize = mMain.objUISettings.Col_Size;
				int colAttachments = mMain.objUISettings.Col_Attachments;
				int colMessageClass = mMain.objUISettings.Col_MessageClass;
				int colPath = mMain.objUISettings.Col_Path;
				// A stored width of 0 means none was saved, so the default is used; any other
				// value, negative included, passes through.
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
				if (colMessageClass == 0)
					colMessageClass = 100;
				if (colPath == 0)
					colPath = 100;
				{
					// Setup ListView headers
					ColumnHeader loopColumnHeader1 = null;
					var withBlock = lvEmails;
					// Keys and Tags use the settings property names, which SortingColumnName is
					// matched against in fMain_Load. Columns are only added here, so a non-zero
					// column count tells FormClosing that settings were read.
					withBlock.Columns.Add("Col_Subject", "Subject", colSubject).Tag = "Col_Subject";
					withBlock.Columns.Add("Col_From", "From", colFrom).Tag = "Col_From";
					withBlock.Columns.Add("Col_To", "To", colTo).Tag = "Col_To";
					withBlock.Columns.Add("Col_Received", "Received", colReceived).Tag = "Col_Received";
					withBlock.Columns.Add("Col_Size", "Size", colSize).Tag = "Col_Size";
					loopColumnHeader1 = withBlock.Columns.Add("Col_Attachments", "Attachments", colAttachments);
					loopColumnHeader1.Tag = "Col_Attachments";
					loopColumnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
					withBlock.Columns.Add("Col_MessageClass", "Type", colMessageClass).Tag = "Col_MessageClass";
					withBlock.Columns.Add("Col_Path", "Path", colPath).Tag = "Col_Path";
					loopColumnHeader1 = null;
				}
				// ' -----------------------
				// ' Window size & position
				// ' -----------------------
				int wWidth = mMain.objUISettings.Form_Width;
				int wHeight = mMain.objUISettings.Form_Height;
				// Stored sizes are raised to at least 800 x 500.
				if (wWidth < 800)
					wWidth = 800;
				if (wHeight < 500)
					wHeight = 500;
				// The stored integer is cast without a range check. A minimized state is restored
				// as Normal, and the stored size is then not applied.
				WindowState = (System.Windows.Forms.FormWindowState)mMain.objUISettings.WindowState;
				if (WindowState == System.Windows.Forms.FormWindowState.Minimized)
				{
					WindowState = System.Windows.Forms.FormWindowState.Normal;
				}
				else
				{
					this.Width = wWidth;
					this.Height = wHeight;
				}

				if (mMain.objUISettings.blnVerticalPreview == true)
				{
					cbVertical.Checked = true;
				}
				else
				{
					cbHorizontal.Checked = true;
				}

				// A stored distance outside the splitter's allowed range throws, which skips the
				// sorting step below and goes to the global handler.
				tblRight.SplitterDistance = mMain.objUISettings.intSplitterPreview;
				if (m_SortingColumn != null)
				{
					System.Windows.Forms.ListView listView = lvEmails;
					// lvEmails goes through a local because the helper takes it by ref; writing it
					// back keeps any change the helper makes to that reference.
					LorsaRix.EmlToPdfHelper.mListViewFunctions.lvwBooks_ColumnClick(ref listView, ref m_SortingColumn, m_SortingColumn.Index);
					lvEmails = listView;
				}
			}
			catch (Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				// Global Error Handler
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "FileOI.ReadUISettings");
			}
		}
	}
}
