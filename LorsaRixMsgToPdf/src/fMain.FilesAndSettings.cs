/*
 * Builds a readable attachment summary from a late-bound mail item, asks the user for save and
 * open paths, checks the license, restores the saved layout when the form loads, and saves
 * settings on close. Each dialog method writes the chosen folder back into the shared
 * mMain.objUISettings object and persists it through SaveUICommon, so the next dialog of that kind
 * opens there. In Load, ReadUISettings must run before the sorting-arrow code, because it creates
 * the settings object and adds the list view columns that code looks up by name. Errors pass
 * through the VB project-error state to mErrorHandling.subGlobalErrorHandler. The string-returning
 * methods give back null when an exception reaches their outer handler.
 */
using LorsaRix.Common.Gui;
using LorsaRix.Licensing;
using LorsaRix.MsgToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.MsgToPdf
{
	public partial class fMain
	{
		/// <summary>
		/// Returns null when the item has no attachments or an error occurs, and otherwise a
		/// comma-separated "DisplayName (size)" list. If every attachment is skipped, it returns an
		/// empty string rather than null. For example, with a.pdf and b.txt the result reads "a.pdf
		/// (…), b.txt (…)", where each bracket holds the text from GetSizeReadable.
		/// </summary>
		private string GetAttachmentsText(ref object objSelectedEmail)
		{
			try
			{
				ProjectData.ClearProjectError();

                var strAttachments = "";
				object objAttachments = null;
				// The mail item is only known as object, so Attachments is read through late
				// binding.
				objAttachments = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objSelectedEmail, null, "Attachments", new object[0], null, null, null));
				// An empty collection is released and answered with null, which keeps "no
				// attachments" apart from "all skipped" (an empty string).
				if (Conversions.ToInteger(NewLateBinding.LateGet(objAttachments, null, "Count", new object[0], null, null, null)) == 0)
				{
					mRedemption.ReleaseCOM(ref objAttachments, true);
					objAttachments = null;
					return null;
				}

                foreach (object attachmentItem in (IEnumerable)objAttachments)
				{
					object objAttachment = RuntimeHelpers.GetObjectValue(attachmentItem);
                    // An attachment is left out when the Fields lookup with this argument is
                    // non-empty and its file name is an image file. AndObject evaluates both
                    // sides, so both lookups always run.
                    if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(NewLateBinding.LateGet(objAttachment, null, "Fields", new object[] { 923926558 }, null, null, null), "", false), mFileHandling.IsImageFile(Conversions.ToString(NewLateBinding.LateGet(objAttachment, null, "FileName", new object[0], null, null, null))))))
					{}
					else if (Operators.CompareString(strAttachments, "", false) == 0)
					{
						// The first listed entry gets no leading separator.
						strAttachments = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(NewLateBinding.LateGet(objAttachment, null, "DisplayName", new object[0], null, null, null), " ("), mFileHandling.GetSizeReadable(Conversions.ToLong(NewLateBinding.LateGet(objAttachment, null, "FileSize", new object[0], null, null, null)))), ")"));
					}
					else
					{
						// Later entries are appended after ", ".
						strAttachments = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(strAttachments + ", ", NewLateBinding.LateGet(objAttachment, null, "DisplayName", new object[0], null, null, null)), " ("), mFileHandling.GetSizeReadable(Conversions.ToLong(NewLateBinding.LateGet(objAttachment, null, "FileSize", new object[0], null, null, null)))), ")"));
					}
					// Each attachment's COM object is released after use, skipped ones included.
					mRedemption.ReleaseCOM(ref objAttachment, true);
					objAttachment = null;
				}

                mRedemption.ReleaseCOM(ref objAttachments, true);
				objAttachments = null;
				return strAttachments;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.GetAttachmentsText");
				ProjectData.ClearProjectError();
				return null;
			}
		}

		/// <summary>
		/// Wraps SaveFileToDisk with a PDF-only filter. A cancel yields what SaveFileToDisk returns
		/// on cancel, and an error yields null.
		/// </summary>
		public string AskForFilePathToSave(string filename = "")
		{
			try
			{
				ProjectData.ClearProjectError();
				return this.SaveFileToDisk(" Adobe Portable (*.pdf)|*.pdf", filename);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.OpenFileFromDisk");
				ProjectData.ClearProjectError();
				return null;
			}
		}

		/// <summary>
		/// Shows the save dialog in a loop that only ends through a return. Error number 5 is
		/// treated as a path that is too long and re-prompts while the counter is at most 2.
		/// Tracing it: counters 0, 1 and 2 each retry, so there are three re-prompts, and a fourth
		/// error shows the critical message and returns null.
		/// </summary>
		public string SaveFileToDisk(string strFilter, string filename = "")
		{
            const int SAVE_FILENAME_TOO_LONG_RETRIES = 2;
			try
			{
				ProjectData.ClearProjectError();
				string strFile = "";
				int fnameTooLongCounter = 0;

				while (true)
				{
					// The dialog starts in the last destination folder, but only if that folder
					// still exists.
					if (LorsaRix.MsgToPdf.My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.EmailDestinationFolder))
					{
						SaveFileDialog1.InitialDirectory = mMain.objUISettings.EmailDestinationFolder;
					}

					SaveFileDialog1.Filter = strFilter;
					SaveFileDialog1.FileName = filename;

					// Errors from here on are skipped and checked afterwards
					ProjectData.ClearProjectError();
					// This starts as true so that an exception thrown by ShowDialog is not
					// mistaken for a cancel; that error is then handled by the checks below.
					bool dialogOk = true;
					try
					{
						dialogOk = SaveFileDialog1.ShowDialog() == DialogResult.OK;
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
					}

					// On the first pass strFile is still empty, so cancelling there returns "".
					if (!dialogOk)
					{
						Information.Err().Clear();
						return strFile;
					}

					// An error of the dialog itself is kept for the checks below.
					if (Information.Err().Number == 0)
					{
						try
						{
							// The chosen folder is remembered only when the dialog itself raised
							// no error.
							mMain.objUISettings.EmailDestinationFolder = mFileHandling.fncGetFolderPath(SaveFileDialog1.FileName);
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
						}
						try
						{
							mMain.objUISettings.SaveUICommon();
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
						}

						// Errors from storing the folder or saving the settings are discarded, so
						// they cannot trigger the retry or error paths below.
						ProjectData.ClearProjectError();
					}
					try
					{
						strFile = SaveFileDialog1.FileName;
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
					}

					if (Information.Err().Number == 5)
					{
						if (fnameTooLongCounter <= SAVE_FILENAME_TOO_LONG_RETRIES)
						{
							Information.Err().Clear();
							fnameTooLongCounter = checked(fnameTooLongCounter + 1);
							// The message shows the filename argument passed in, not the path the
							// user typed.
							Interaction.MsgBox(filename + "\r\n\r\nPath is too long. Try with a shorter name.", MsgBoxStyle.Exclamation);
							continue;
						}

						Interaction.MsgBox("Cannot Output because of the following error:\r\n" + Information.Err().Description, MsgBoxStyle.Critical);
						Information.Err().Clear();
						return null;
					}
					else if (Information.Err().Number != 0)
					{
						// Any other error number goes to the global handler and returns null
						// without clearing Err.
						mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.SaveFileToDisk");
						return null;
					}

					Information.Err().Clear();
					return strFile;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.SaveFileToDisk");
				ProjectData.ClearProjectError();
				return null;
			}
		}

		/// <summary>
		/// Returns the dialog's FileNames on OK, null on cancel or error. The folder of the first
		/// selected file is saved as the next starting folder, but only if that file exists.
		/// </summary>
		public string[] OpenFileFromDisk(string strFilter)
		{
			try
			{
				ProjectData.ClearProjectError();

				string[] filenames = null;

				if (LorsaRix.MsgToPdf.My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.strPSTFolder))
				{
					OpenFileDialog1.InitialDirectory = mMain.objUISettings.strPSTFolder;
				}

				OpenFileDialog1.Filter = strFilter;
				OpenFileDialog1.FileName = "";
				if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
				{
					filenames = OpenFileDialog1.FileNames;

					string strFilename = "";
					// Count() here is the LINQ extension over the array.
					if (filenames.Count() > 0)
					{
						strFilename = filenames[0];

						if (LorsaRix.MsgToPdf.My.MyProject.Computer.FileSystem.FileExists(strFilename))
						{
							mMain.objUISettings.strPSTFolder = mFileHandling.fncGetFolderPath(strFilename);
							mMain.objUISettings.SaveUICommon();
						}
					}
				}
				return filenames;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.OpenFileFromDisk");
				ProjectData.ClearProjectError();
				return null;
			}
		}

        private void fMain_Load(object sender, EventArgs e)
		{
			try
			{
				// The license is checked first. An unlicensed user sees the nag dialog, and the
				// license is checked again afterwards.
				LicensingLibrary licensingManager = new LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
                licensingManager.TrialDays = _trialDays;
                licensingManager.CheckLicense();
                if (!licensingManager.LicensedUser)
                {
                    new frmNag(licensingManager, "http://lorsarix.example").ShowDialog(this);

                    if (!licensingManager.CheckLicense())
                    {
                        // If the re-check fails, the application is asked to exit.
                        Application.Exit();
                    }

                    // Only a licensed user clears trial mode; otherwise _trialMode keeps its
                    // current value.
                    if (licensingManager.LicensedUser)
                    {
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
				// Licensing exceptions are handled on their own so that the settings block below
				// still runs.
				GuiException.HandleException(ex);
			}


			try
			{
				ProjectData.ClearProjectError();

                //Initialization
                blnFinishedLoading = false;
								
                //Working zone
                // Read Move UI Settings
                ReadUISettings();
                blnFinishedLoading = true;
                
                resetEmailPreview();


                // Take care of sorting indicator arrow
                if (m_SortingColumn == null)
                {
                    // Initialize m_SortingColumn
                    if (lvEmails.Columns.ContainsKey(mMain.objUISettings.SortingColumnName))
                    {
                        // The column is found by the key stored in the settings, which matches the
                        // keys ReadUISettings gives the columns.
                        m_SortingColumn = lvEmails.Columns[mMain.objUISettings.SortingColumnName];
                        if (m_SortingColumn != null)
                        {
                            string strOrderArrow = "";
                            // The stored symbol and the shown arrow are opposite: a stored ">"
                            // shows "< " and a stored "<" shows "> ". Any other value adds no
                            // arrow.
                            if (Strings.Trim(mMain.objUISettings.SortingColumnOrder) == ">")
                            {
                                // Descending
                                strOrderArrow = "< ";
                            }
                            else if (Strings.Trim(mMain.objUISettings.SortingColumnOrder) == "<")
                            {
                                // Ascending
                                strOrderArrow = "> ";
                            }

                            // The arrow is prefixed to the header text, which the branch below
                            // tests with StartsWith.
                            m_SortingColumn.Text = strOrderArrow + m_SortingColumn.Text;
                        }
                    }
                }
                else
                {
                    // The sorting column is already selected. Do a sort up or down.
                    if (m_SortingColumn.Text.StartsWith("> "))
                    {
                        // Descending
                        m_SortingColumn.Text = Strings.Replace(m_SortingColumn.Text, "> ", "< ", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                    }
                    else if (m_SortingColumn.Text.StartsWith("< "))
                    {
                        // Ascending
                        m_SortingColumn.Text = Strings.Replace(m_SortingColumn.Text, "< ", "> ", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                    }
                }
            }
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.fMain_Load");
				ProjectData.ClearProjectError();
			}
		}

		private void fMain_FormClosing(object sender, FormClosingEventArgs e)
		{
            // When the trial is over the window closes from Load, before its settings were read.
            if (lvEmails.Columns.Count > 0)
            {
                SaveUISettings();
            }
		}

		private void ReadUISettings()
		{
			try
			{

				ProjectData.ClearProjectError();

				// A fresh settings object replaces any earlier one before the stored values are
				// read into it.
				mMain.objUISettings = new cUISettings();
				mMain.objUISettings.ReadUICommon();
				// Restore Window UI Settings
				string strLicense = "";
				// The registration flag decides the text on both the version label and the window
				// title.
				if (mLicense.blnRegistered)
				{
					strLicense = "LORSARIX";
				}
				else
				{
					strLicense = "FREE EDITION";
				}
				lblVersion.Text = strLicense;
				this.Text = "LorsaRix MSG to PDF Converter (" + mFunctions.fncAppVersion() + ") " + strLicense;

                // A stored value of zero unchecks the preview box; any other value checks it.
                // subEmailPreview then runs with that state.
                chkEmailPreview.Checked = (mMain.objUISettings.intEmailPreview != 0);
                subEmailPreview();

				var Col_Subject = mMain.objUISettings.Col_Subject;
				var Col_From = mMain.objUISettings.Col_From;
				var Col_To = mMain.objUISettings.Col_To;
				var Col_Received = mMain.objUISettings.Col_Received;
				var Col_Size = mMain.objUISettings.Col_Size;
				var Col_Attachments = mMain.objUISettings.Col_Attachments;
				var Col_MessageClass = mMain.objUISettings.Col_MessageClass;
				var Col_Path = mMain.objUISettings.Col_Path;

				// A stored width of zero counts as unset and gets a default. For example, a stored
				// Col_Subject of 0 becomes 200.
				if (Col_Subject == 0) { Col_Subject = 200; }
				if (Col_From == 0) { Col_From = 150; }
				if (Col_To == 0) { Col_To = 150; }
                if (Col_Received == 0) { Col_Received = 200; }
				if (Col_Size == 0) { Col_Size = 100; }
				if (Col_Attachments == 0) { Col_Attachments = 100; }
				if (Col_MessageClass == 0) { Col_MessageClass = 100; }
				if (Col_Path == 0) { Col_Path = 100; }
				// Each column's key and Tag equal its settings name, so Load can find the saved
				// sorting column with ContainsKey.
				lvEmails.Columns.Add("Col_Subject", "Subject", Col_Subject).Tag = "Col_Subject";
				lvEmails.Columns.Add("Col_From", "From", Col_From).Tag = "Col_From";
				lvEmails.Columns.Add("Col_To", "To", Col_To).Tag = "Col_To";
				lvEmails.Columns.Add("Col_Received", "Received", Col_Received).Tag = "Col_Received";
				lvEmails.Columns.Add("Col_Size", "Size", Col_Size).Tag = "Col_Size";
				lvEmails.Columns.Add("Col_Attachments", "Attachments", Col_Attachments).Tag = "Col_Attachments";
				lvEmails.Columns.Add("Col_MessageClass", "Type", Col_MessageClass).Tag = "Col_MessageClass";
				lvEmails.Columns.Add("Col_Path", "Path", Col_Path).Tag = "Col_Path";

				var Form_Width = mMain.objUISettings.Form_Width;
				var Form_Height = mMain.objUISettings.Form_Height;
                // The size is raised to at least 800 by 500. For example, a stored 640 by 480
                // becomes 800 by 500.
                if (Form_Width < 800) { Form_Width = 800; }
				if (Form_Height < 500) { Form_Height = 500; }

				// The stored integer is cast straight to FormWindowState.
				WindowState = (FormWindowState)mMain.objUISettings.WindowState;

                // A minimized state is restored as Normal without applying the stored size. A
                // maximized state also skips the size, since only the else branch sets it.
                if (WindowState == FormWindowState.Minimized)
				{
                    WindowState = FormWindowState.Normal;						
				}
                else
                {
				    this.Width = Form_Width;
					this.Height = Form_Height;
				}

				if (mMain.objUISettings.blnVerticalPreview)
				{
					cbVertical.Checked = true;
				}
				else
				{
					cbHorizontal.Checked = true;
				}

				// Restore Splitter Position
				tblRight.SplitterDistance = mMain.objUISettings.intSplitterPreview;

				// Runs only when a sorting column is already known, and then re-sorts the list
				// through the column-click routine.
				if (m_SortingColumn != null)
				{
					// The call takes the list view by ref, so it goes through a local variable and
					// is assigned back afterwards.
					ListView listView = lvEmails;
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
	}
}
