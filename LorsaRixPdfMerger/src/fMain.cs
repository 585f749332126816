/*
 * Runs the main window of a desktop tool that queues files in a list view and hands the checked or
 * selected rows to a PDF merge or single-file conversion step. Files enter through the open-file
 * dialog, a folder picker, or drag and drop, and each of these adds rows through AddFileToList,
 * which keys every row by its full path so a path appears only once. Before a merge or conversion,
 * the rows are copied into the shared mGlobal.PDFParameters.dicFiles dictionary; mMain then
 * processes them while a modal progress dialog is open. Column widths, the sort column and its
 * order, window size and the last used folders are kept in mMain.objUISettings, read when the form
 * loads and written back when it closes. The column order built in ReadUISettings must match the
 * sub-item order written in AddFileToList, because several methods read the merge mode from
 * SubItems[1].
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using LorsaRix.PdfMergerHelper;
using System.Windows.Forms;

namespace LorsaRix.PdfMerger
{
	public partial class fMain : Form
	{
		/// <summary>
		/// Path of a temporary folder. SaveUISettings deletes it when it is not empty and then
		/// resets it to "", so an empty string means there is nothing to clean up.
		/// </summary>
		string strTempSubFolder;
		/// <summary>
		/// Header of the column the list is sorted by, or null when the list is unsorted. Its text
		/// carries a "&gt; " or "&lt; " prefix, which SaveUISettings stores as the sort order. The
		/// sort helper receives this field by ref, so it can switch it to the clicked header.
		/// </summary>
		System.Windows.Forms.ColumnHeader m_SortingColumn;
		//Flag to tell the filesystem enumeration when to stop looping
		bool blnCancelLoading;
		/// <summary>
		/// Row under the cursor when dragged rows were dropped inside the list. lvFiles_DragDrop
		/// sets it, and lvFiles_MouseMove checks it after DoDragDrop returns Move to decide whether
		/// the dragged originals are removed.
		/// </summary>
		System.Windows.Forms.ListViewItem hitItem;
		#region Form Events
		/// <summary>
		/// Runs the licence check and then restores the saved UI layout. The two stages sit in
		/// separate try blocks, so a licensing exception does not stop the columns and window
		/// settings from being loaded.
		/// </summary>
		private void fMain_Load(System.Object sender, System.EventArgs e)
		{
            // New licensing
            try
            {
                // The licensing object is built from the product fields set in the constructor. If
                // the user is not licensed, the nag dialog opens modally and the licence is
                // checked again. A failed recheck calls Application.Exit, and a user who became
                // licensed in the dialog leaves trial mode.
                LorsaRix.Licensing.LicensingLibrary license = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
                license.TrialDays = _trialDays;
                license.CheckLicense();
                if (!license.LicensedUser)
                {
                    LorsaRix.Common.Gui.frmNag frmNag = new LorsaRix.Common.Gui.frmNag(license, "http://www.pdfmerger.example");
                    frmNag.ShowDialog(this);
                    if (!license.CheckLicense())
                    {
                        Application.Exit();
                    }
                    if (license.LicensedUser)
                    {
                        _trialMode = false;
                    }
                }
                else
                {
                    // Registered
                    _trialMode = false;
                }
            }
            catch (System.Exception ex)
            {
                // A licensing failure goes to the GUI exception handler only. _trialMode keeps its
                // initial true value and loading continues.
                LorsaRix.Common.Gui.GuiException.HandleException(ex);
            }

			try
			{
				// ReadUISettings creates the list columns, so the sort column lookup below can
				// only find a header after this call.
				ReadUISettings();
				
				if (m_SortingColumn == null)
				{
					// The stored name is a column key such as "Col_Size". An unknown or empty name
					// leaves m_SortingColumn null, and the headers get no marker.
					if (lvFiles.Columns.ContainsKey(mMain.objUISettings.SortingColumnName))
					{
						m_SortingColumn = lvFiles.Columns[mMain.objUISettings.SortingColumnName];
						if (m_SortingColumn != null)
						{
							string strPostfix = "";
							// The stored order is trimmed and mapped to the opposite marker. A
							// saved "> " trims to ">" and gives the prefix "< ", so "Size" becomes
							// "< Size". Any other value leaves the header text without a prefix.
							if (Strings.Trim(mMain.objUISettings.SortingColumnOrder) == ">")
							{
								strPostfix = "< ";
							}
							else if (Strings.Trim(mMain.objUISettings.SortingColumnOrder) == "<")
							{
								strPostfix = "> ";
							}
							m_SortingColumn.Text = strPostfix + m_SortingColumn.Text;
						}
					}
				}
				else
				{
					// When a sort column is already set, its marker is flipped between "> " and "<
					// ". Replace starts at position 1 with count -1, so every occurrence in the
					// header text is swapped.
					if (m_SortingColumn.Text.StartsWith("> "))
					{
						m_SortingColumn.Text = Strings.Replace(m_SortingColumn.Text, "> ", "< ", 1, -1, CompareMethod.Binary);
					}
					else if (m_SortingColumn.Text.StartsWith("< "))
					{
						m_SortingColumn.Text = Strings.Replace(m_SortingColumn.Text, "< ", "> ", 1, -1, CompareMethod.Binary);
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				// Errors are passed to the shared handler with the VB error number, the line and a
				// label for where they came from. The form still opens afterwards.
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.fMain_Load");
			}
		}
		
		private void fMain_FormClosing(System.Object sender, FormClosingEventArgs e)
		{
			// When the trial is over the window closes from Load, before its settings were read.
			if (lvFiles.Columns.Count > 0)
			{
				// SaveUISettings looks up each column by key. With no columns those lookups return
				// null, so the column-count guard above decides whether saving runs at all.
				SaveUISettings();
			}
		}

		#endregion

		#region Manage User Interface
		/// <summary>
		/// Builds the list columns and sizes the window from the stored UI settings. It also sets
		/// the edition text in the status bar and the caption. It must run before anything reads
		/// lvFiles.Columns by key.
		/// </summary>
		private void ReadUISettings()
		{
			try
			{
				//User interface settings
				mMain.objUISettings = new LorsaRix.PdfMergerHelper.cUISettings();
				// A new settings object replaces any earlier one in mMain.objUISettings before
				// reading. Every later read and save in this form, including the dialog folder
				// memory, goes through this instance.
				mMain.objUISettings.ReadUICommon();
				string strAdditional = "";
				// The edition text follows mLicense.blnRegistered, not the _trialMode field set in
				// Load. It appears both in the status-bar label and in the window caption, after
				// the application version.
				if (mLicense.blnRegistered)
				{
					strAdditional = "LORSARIX";
				}
				else
				{
					strAdditional = "FREE EDITION";
				}
				lblVersion.Text = strAdditional;
				this.Text = "LorsaRix PDF Merger (" + LorsaRix.PdfMergerHelper.mFunctions.fncAppVersion() + ") " + strAdditional;
				
				int Col_File = mMain.objUISettings.Col_File;
				int Col_Type = mMain.objUISettings.Col_Type;
				int Col_Created = mMain.objUISettings.Col_Created;
				int Col_Modified = mMain.objUISettings.Col_Modified;
                int Col_Insert = mMain.objUISettings.Col_Insert;
				int Col_Size = mMain.objUISettings.Col_Size;
				int Col_Folder = mMain.objUISettings.Col_Folder;
				
				//------------------------------------
				// General Files List
				//------------------------------------
				if (Col_File == 0)
				{
					// A stored width of 0 means no saved value, so the column gets a default
					// width. For example, File Name gets 200 px, and Size and Type get 100 px.
					Col_File = 200;
				}
				
				if (Col_Created == 0)
				{
					Col_Created = 150;
				}
				if (Col_Modified == 0)
				{
					Col_Modified = 150;
				}
                if (Col_Folder == 0)
				{
					Col_Folder = 200;
				}
				if (Col_Size == 0)
				{
					Col_Size = 100;
				}
				
				if (Col_Type == 0)
				{
					Col_Type = 100;
				}
				
				ListView tmpListView = lvFiles;
				// Column keys double as Tag values and are used by SaveUISettings and the sort
				// restore. The order must match the SubItems.Add sequence in AddFileToList: index
				// 1 is the merge-as column, which UpdateFilesQueue, UpdateSelectedFileQueue and
				// MergeAsOption read.
				tmpListView.Columns.Add("Col_File", "File Name", Col_File).Tag = "Col_File";
				tmpListView.Columns.Add("Col_Insert", "Set Merge As", Col_Insert).Tag = "Col_Insert";
                tmpListView.Columns.Add("Col_Size", "Size", Col_Size).Tag = "Col_Size";
				tmpListView.Columns.Add("Col_Type", "Type", Col_Type).Tag = "Col_Type";
				tmpListView.Columns.Add("Col_Created", "Created", Col_Created).Tag = "Col_Created";
				tmpListView.Columns.Add("Col_Modified", "Modified", Col_Modified).Tag = "Col_Modified";
				tmpListView.Columns.Add("Col_Folder", "Folder", Col_Folder).Tag = "Col_Folder";
				tmpListView = null;
				
				//Form Layout
				int intFormWidth = mMain.objUISettings.Form_Width;
				int intFormHeight = mMain.objUISettings.Form_Height;
				// The stored size is clamped to at least 800 x 500. A saved width of 640 is raised
				// to 800, while a saved 1200 is kept.
				if (intFormWidth < 800)
				{
					intFormWidth = 800;
				}
				if (intFormHeight < 500)
				{
					intFormHeight = 500;
				}
				
				// The stored integer is cast straight to FormWindowState. A minimized state is
				// turned into Normal without applying the stored size. Normal and Maximized both
				// get the stored width and height.
				WindowState = (FormWindowState) (mMain.objUISettings.WindowState);
				if (WindowState == FormWindowState.Minimized)
				{
					WindowState = FormWindowState.Normal;
				}
				else
				{
					this.Width = intFormWidth;
					this.Height = intFormHeight;
				}
				//Do Sorting
				if (m_SortingColumn != null)
				{
					ListView tmp7 = lvFiles;
					// Properties can't be passed by ref, so the list goes through a local and is
					// assigned back. The lvFiles setter then unhooks and rehooks the same eight
					// handlers, so no handler is attached twice. This block only runs when
					// m_SortingColumn was already set before the call.
					LorsaRix.PdfMergerHelper.mListViewFunctions.lvwBooks_ColumnClick(ref tmp7, ref m_SortingColumn, m_SortingColumn.Index);
					lvFiles = tmp7;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.ReadUISettings");
			}
		}
		
		/// <summary>
		/// Deletes the temporary folder, then copies column widths, the sort column and its order,
		/// and the window state and size into the settings object, and persists them. FormClosing
		/// calls it only when columns exist.
		/// </summary>
		private void SaveUISettings()
		{
			try
			{
				//------------------------------------
				// Clean up temporary files, if any
				//------------------------------------
				if (strTempSubFolder != "")
				{
					if (LorsaRix.PdfMerger.My.MyProject.Computer.FileSystem.DirectoryExists(strTempSubFolder))
					{
						try
						{
							// The folder is deleted permanently, without going to the recycle bin.
							// Any failure is swallowed and the VB error state is cleared, so the
							// settings below are still saved.
							LorsaRix.PdfMerger.My.MyProject.Computer.FileSystem.DeleteDirectory(strTempSubFolder, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
						}
						catch (Exception)
						{
						}
						Information.Err().Clear();
					}
				}
				strTempSubFolder = "";
				// Each width is read by column key. The keys must stay equal to those added in
				// ReadUISettings, or the lookup returns null and the save stops in the catch
				// block.
				mMain.objUISettings.Col_File = lvFiles.Columns["Col_File"].Width;
				mMain.objUISettings.Col_Type = lvFiles.Columns["Col_Type"].Width;
				mMain.objUISettings.Col_Created = lvFiles.Columns["Col_Created"].Width;
				mMain.objUISettings.Col_Modified = lvFiles.Columns["Col_Modified"].Width;
				mMain.objUISettings.Col_Size = lvFiles.Columns["Col_Size"].Width;
				mMain.objUISettings.Col_Folder = lvFiles.Columns["Col_Folder"].Width;
				mMain.objUISettings.Col_Insert = lvFiles.Columns["Col_Insert"].Width;
				if (m_SortingColumn != null)
				{
					mMain.objUISettings.SortingColumnName = m_SortingColumn.Name;
					// The order is taken from the header prefix. A header with neither "> " nor "<
					// " keeps whatever order was loaded earlier.
					if (m_SortingColumn.Text.StartsWith("> "))
					{
						mMain.objUISettings.SortingColumnOrder = "> ";
					}
					else if (m_SortingColumn.Text.StartsWith("< "))
					{
						mMain.objUISettings.SortingColumnOrder = "< ";
					}
				}
				
				// A minimized window is not stored, so the next start does not open minimized.
				// Width and height are saved only in Normal state, so a maximized close keeps the
				// last restored size.
				if (WindowState != FormWindowState.Minimized)
				{
					mMain.objUISettings.WindowState = (int) (WindowState);
					if (WindowState == FormWindowState.Normal)
					{
						mMain.objUISettings.Form_Width = this.Width;
						mMain.objUISettings.Form_Height = this.Height;
					}
				}
				// Nothing is written to storage until this call. The assignments above only change
				// the in-memory object.
				mMain.objUISettings.SaveUICommon();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.SaveUISettings");
			}
		}
		#endregion

		#region Add/Remove Items From the List
		/// <summary>
		/// Lets the user pick one or more files and queues them. In trial-over mode the dialog
		/// filter offers only *.pdf, which is the only PDF restriction on this path, because
		/// ListEmailsInLV does not check file types.
		/// </summary>
		private void cmdOpen_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				string[] strPSTFiles = null;
				string strFlt = "";
				if (mLicense.IsTrialOver())
				{
					strFlt = " Adobe Portable (*.pdf)|*.pdf";
				}
				else
				{
					strFlt = "All files (*.*)|*.*";
				}
				// OpenFileFromDisk returns null when the dialog is cancelled or fails, so the null
				// check is needed before counting.
				strPSTFiles = OpenFileFromDisk(strFlt);
				if ((strPSTFiles != null))
				{
					if (Enumerable.Count<string>((IEnumerable<string>)strPSTFiles) > 0)
					{
						ListEmailsInLV(strPSTFiles);
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.cmdOpen_Click");
			}
		}
		
		/// <summary>
		/// Adds the given paths one by one while showing the progress bar and the Cancel button in
		/// the status bar. Afterwards it re-sorts the list and refreshes the count label.
		/// </summary>
		private void ListEmailsInLV(string[] strPSTFiles)
		{
			try
			{
				// The cancel flag is cleared first, so a Cancel pressed during an earlier load
				// does not stop this one.
				blnCancelLoading = false;
				
				int intCount = 0;
				// The trial limit counts rows already in the list plus the files added in this
				// call.
				int intTotal = lvFiles.Items.Count;
				
				intCount = Enumerable.Count<string>((IEnumerable<string>)strPSTFiles);
				if (intCount > 0)
				{
					// Maximum equals the number of paths. Value goes up once per path, including
					// skipped banned ones, so it reaches Maximum after the last path.
					pbLoadingFolder.Maximum = intCount;
					pbLoadingFolder.Visible = true;
					
					lblLoadingFolder.Visible = true;
					cbCancelLoading.Visible = true;
					
					int intProgress = 0;
					foreach (string thisStrPSTFile in strPSTFiles)
					{
                        // Banned formats are skipped silently. They still advance the progress bar
                        // but do not count toward the limit.
                        if (!LorsaRix.PdfMergerHelper.mFileFormats.IsBannedFileFormat(thisStrPSTFile))
                        {
                            // With the trial over and 8 rows present, picking 5 files adds 2 files
                            // (total 10). The third allowed file then shows the upgrade nag and
                            // ends the loop.
                            if (mLicense.IsTrialOver() && intTotal >= 10)
                            {
                                mLicense.subNagUpgradeToPaidVersion();
                                break;
                            }
                            else
                            {
                                AddFileToList(thisStrPSTFile);
                                intTotal += 1;
                            }
                        }
                        // DoEvents lets the Cancel button's click handler run in the middle of the
                        // loop; that handler sets blnCancelLoading, which is read right after.
                        Application.DoEvents();
                        if (blnCancelLoading) break;
						intProgress += 1;
						pbLoadingFolder.Value = intProgress;
					}
					
					
					// break only leaves the foreach, so these lines also run after a cancel or the
					// trial limit, hiding the indicators again.
					pbLoadingFolder.Visible = false;
					lblLoadingFolder.Visible = false;
					cbCancelLoading.Visible = false;
					
					// New rows are appended at the end, so the active sort is applied again to put
					// them in order.
					if (m_SortingColumn != null)
					{
						ListView tmp6 = lvFiles;
						LorsaRix.PdfMergerHelper.mListViewFunctions.lvwBooks_ColumnClick(ref tmp6, ref m_SortingColumn, m_SortingColumn.Index);
						lvFiles = tmp6;
					}
					
					UpdateCount();
					
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.ListEmailsInLV");
			}
		}
		
		/// <summary>
		/// Asks for a folder and passes it to AddFolder. Cancelling the dialog does nothing.
		/// </summary>
		private void cmdAddFolders_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				string strSelectedFolder = "";
				FBD.Description = "Choose a folder from your disk where your files are located.";
				if (FBD.ShowDialog() == DialogResult.OK)
				{
					strSelectedFolder = FBD.SelectedPath;
                    AddFolder(strSelectedFolder);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.cmdAddFolders_Click");
			}
		}

        /// <summary>
        /// Adds the files of one folder with progress and cancel support. It calls itself for each
        /// subfolder when the global include-subfolders setting is non-zero.
        /// </summary>
        private void AddFolder(string strFolderPath)
        {
            try
            {
                // The loop body always ends in the break below, so it runs exactly once per call.
                while (true)
                {
                    blnCancelLoading = false;

                    int intCount = 0;
                    bool blnMaxLimitReached = false;
                    System.IO.DirectoryInfo dirInfo = LorsaRix.PdfMerger.My.MyProject.Computer.FileSystem.GetDirectoryInfo(strFolderPath);
                    bool blnAcceptFile = true;

                    // With no files, the progress UI is not shown, but subfolders are still
                    // walked.
                    intCount = Enumerable.Count<System.IO.FileInfo>((IEnumerable<System.IO.FileInfo>)dirInfo.GetFiles());
                    if (intCount > 0)
                    {
                        pbLoadingFolder.Maximum = intCount;
                        pbLoadingFolder.Visible = true;

                        lblLoadingFolder.Visible = true;
                        cbCancelLoading.Visible = true;

                        // The total starts from the rows in the list. A recursive call starts
                        // again from the row count at that moment, so the limit check covers rows
                        // added by parent and sibling folders too.
                        int intTotal = lvFiles.Items.Count;

                        int intProgress = 0;
                        //Loop Through the Files, Looking for Files.
                        foreach (System.IO.FileInfo fileInfo in dirInfo.GetFiles())
                        {
                            blnAcceptFile = true;

                            if (!LorsaRix.PdfMergerHelper.mFileFormats.IsBannedFileFormat(fileInfo.FullName))
                            {
                                // The limit check comes before the PDF check. With 10 rows counted
                                // after the trial, the next non-banned file of any type shows the
                                // nag, stops this folder and blocks descent into subfolders.
                                if (mLicense.IsTrialOver() && intTotal >= 10)
                                {
                                    mLicense.subNagUpgradeToPaidVersion();
                                    blnMaxLimitReached = true;
                                    break;
                                }
                                else
                                {
                                    // After the trial, only PDFs are added. Other files are passed
                                    // over without counting toward the limit.
                                    if (mLicense.IsTrialOver())
                                    {
                                        if (!LorsaRix.PdfMergerHelper.mFileFormats.IsPdfFile(fileInfo.FullName))
                                        {
                                            blnAcceptFile = false;
                                        }
                                    }

                                    if (blnAcceptFile)
                                    {
                                        intTotal += 1;
                                        AddFileToList(fileInfo.FullName);
                                    }
                                }
                            }

                            // Yields to the message loop so the Cancel click can set
                            // blnCancelLoading before the next file.
                            Application.DoEvents();
                            if (blnCancelLoading) break;
                            intProgress = intProgress + 1;
                            pbLoadingFolder.Value = intProgress;
                        }
                        pbLoadingFolder.Visible = false;
                        lblLoadingFolder.Visible = false;
                        cbCancelLoading.Visible = false;
                        // Re-sorts once per folder, after its files are added.
                        if (m_SortingColumn != null)
                        {
                            ListView tmp4 = lvFiles;
                            LorsaRix.PdfMergerHelper.mListViewFunctions.lvwBooks_ColumnClick(ref tmp4, ref m_SortingColumn, m_SortingColumn.Index);
                            lvFiles = tmp4;
                        }
                        UpdateCount();
                    }

                    string strSubFolder = "";
                    if (LorsaRix.PdfMergerHelper.mGlobal.objGlobalSettings.intIncludeSubFolders != 0)
                    {
                        if (!blnMaxLimitReached)
                        {
                            foreach (System.IO.DirectoryInfo dri in dirInfo.GetDirectories())
                            {
                                strSubFolder = dri.FullName;
                                // Each nested call has its own try block. An error in one
                                // subfolder, such as denied access, goes to the error handler
                                // there, and this loop goes on with the next subfolder.
                                AddFolder(strSubFolder);
                            }
                        }
                    }

                    dirInfo = null;
                    break;

                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.AddFolder");
            }
        }
		
		/// <summary>
		/// Shows the current row count in the status bar; every path that adds, removes or clears
		/// rows calls this afterwards.
		/// </summary>
		private void UpdateCount()
		{
			try
			{
				lblPSTsOpened.Text = "Files in Queue List : " + Conversions.ToString(lvFiles.Items.Count);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.UpdateCount");
			}
		}
		
		/// <summary>
		/// Adds one existing file as a checked row, keyed by its full path. It gives the row an
		/// icon, a merge mode with a colour, and size, type, dates and folder cells.
		/// </summary>
		private void AddFileToList(string strFile)
		{
			try
			{
				// Paths that no longer exist and paths already listed are ignored. The row key is
				// the full path, so ContainsKey is what keeps each file to a single row.
				if (!LorsaRix.PdfMerger.My.MyProject.Computer.FileSystem.FileExists(strFile))
				{
					return;
				}
				if (lvFiles.Items.ContainsKey(strFile))
				{
					return;
				}
				
				// One form of the extension, with a dot, is used to ask the shell for an icon. The
				// other, without a dot, is the image key shared by every file of that type.
				string fileType = mFileHandling.GetExtensionNameFromFileName(strFile);
				string strFileType = mFileHandling.GetExtensionNameWithoutDotFromFileName(strFile);
				// An extension that is already cached needs no new icon.
				if (ilFiles.Images.ContainsKey(strFileType))
				{
				}
				else
				{
					Information.Err().Clear();
					try
					{
						// Err is cleared first so that only a failure from this icon lookup is
						// seen by the Err.Number test below.
						Icon objIcon = LorsaRix.PdfMergerHelper.FileAssociatedIcon.GetIconForExtension(fileType, LorsaRix.PdfMergerHelper.ShellIconSize.SmallIcon);
						ilFiles.Images.Add(strFileType, objIcon);
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
					}
					// A failed lookup leaves a non-zero Err.Number through SetProjectError. The
					// extension then gets the blank resource image, so later files of that type
					// reuse it.
					if (Information.Err().Number != 0)
					{
						ilFiles.Images.Add(strFileType, My.Resources.files.blank);
					}
					Information.Err().Clear();
				}
				
				System.IO.FileInfo objFileInfo = LorsaRix.PdfMerger.My.MyProject.Computer.FileSystem.GetFileInfo(strFile);
				// The key is the full path, the text is the file name only, and the image key is
				// the extension without the dot.
				ListViewItem thisFile = lvFiles.Items.Add(strFile, mFileHandling.fncGetFileName(strFile), strFileType);
				// Tag repeats the path; UpdateFilesQueue and UpdateSelectedFileQueue fall back to
				// it when a row's Name is empty.
				thisFile.Tag = strFile;
				
				string strMergeAs = "";
				
				// Types the merge step supports become pages and all others attachments.
				// MergeAsOption keeps unsupported types as attachments later as well.
				if (LorsaRix.PdfMergerHelper.mFileFormats.IsSupportedSourceFileFormat(strFile))
				{
					strMergeAs = "Merge File as Pages";
				}
				else
				{
					strMergeAs = "Merge File as Attachment";
				}
				
				// Without this flag the list view draws sub-items with the item's style and
				// ignores the BackColor set below.
				thisFile.UseItemStyleForSubItems = false;
				
				ListViewItem.ListViewSubItem objSubItem = thisFile.SubItems.Add(strMergeAs);
				
				if (Operators.CompareString(strMergeAs, "Merge File as Pages", false) == 0)
				{
					objSubItem.BackColor = Color.LightGreen;
				}
				else
				{
					objSubItem.BackColor = Color.MistyRose;
				}
                // Sub-items are added in the same order as the columns in ReadUISettings: merge
                // mode, size, type, created, modified, folder.
                thisFile.SubItems.Add(mFileHandling.GetFileSizeFromBytes((ulong)(objFileInfo.Length)));
                thisFile.SubItems.Add(mFileTypeInfo.GetFileTypeInfo(strFile));
				thisFile.SubItems.Add(Conversions.ToString(objFileInfo.CreationTime));
				thisFile.SubItems.Add(Conversions.ToString(objFileInfo.LastWriteTime));
				thisFile.SubItems.Add(mFileHandling.fncGetFolderPath(strFile));
				
				// New rows start checked, so they are part of the next merge unless the user
				// unchecks them.
				thisFile.Checked = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.AddFileToList");
			}
		}
		#endregion
		
		private bool hasEmbeddedImage(ref object objEmail)
		{
			try
			{
				bool blnHasImage = false;
				object objImgAttachments = null;
				objImgAttachments = RuntimeHelpers.GetObjectValue(Interaction.CallByName(objEmail, "Attachments", CallType.Get));
				
				foreach (object objAttachment in (IEnumerable) objImgAttachments)
				{
					object objImgAttach = RuntimeHelpers.GetObjectValue(objAttachment);
					if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(Interaction.CallByName(objImgAttach, "Fields", CallType.Get, 923926558), "", false), mFileHandling.IsImageFile(Conversions.ToString(Interaction.CallByName(objImgAttach, "FileName", CallType.Get))))))
					{
						blnHasImage = true;
						mRedemption.ReleaseCOM(ref objImgAttach, true);
						objImgAttach = null;
						mRedemption.ReleaseCOM(ref objImgAttachments, true);
						objImgAttachments = null;
						return blnHasImage;
					}
					mRedemption.ReleaseCOM(ref objImgAttach, true);
					objImgAttach = null;
				}
				mRedemption.ReleaseCOM(ref objImgAttachments, true);
				objImgAttachments = null;
				
				return blnHasImage;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.hasEmbeddedImage");
				return false;
			}
		}
		
		private string GetAttachmentsInfoListView(int intAttachmentsCount)
		{
			try
			{
				string strAttachmentsInfo = "";
				if (intAttachmentsCount > 0)
				{
					strAttachmentsInfo = Conversions.ToString(intAttachmentsCount);
				}
				return strAttachmentsInfo;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.GetAttachmentsInfoListView");
				return null;
			}
		}
		
		/// <summary>
		/// Opens the save dialog for a PDF target with the given name proposed. It returns the
		/// chosen path, "" on cancel, or null on failure, as produced by SaveFileToDisk.
		/// </summary>
		public string AskForFilePathToSave(string filename = "")
		{
			try
			{
				string strExportFilePath = "";
				strExportFilePath = SaveFileToDisk(" Adobe Portable (*.pdf)|*.pdf", filename);
				return strExportFilePath;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.OpenFileFromDisk");
				return null;
			}
		}
		/// <summary>
		/// Shows the save dialog and remembers the chosen folder in the settings. It loops only to
		/// retry after error 5, with at most three retries.
		/// </summary>
		public string SaveFileToDisk(string strFilter, string filename = "")
		{
			try
			{
				string SaveFileToDisk = null;
				string strPath = "";
				int intWhileCount = 0;
				
				while (true)
				{
					// The dialog opens in the last used output folder, but only if that folder
					// still exists.
					if (LorsaRix.PdfMerger.My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.EmailDestinationFolder))
					{
						SaveFileDialog1.InitialDirectory = mMain.objUISettings.EmailDestinationFolder;
					}
					
					SaveFileDialog1.Filter = strFilter;
					SaveFileDialog1.FileName = filename;
					if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
					{
						try
						{
							// The folder is stored and saved at once. A failure here is swallowed
							// and Err cleared, so it cannot be mistaken for an error from reading
							// FileName.
							mMain.objUISettings.EmailDestinationFolder = LorsaRix.PdfMergerHelper.mFileHandling.fncGetFolderPath(SaveFileDialog1.FileName);
							mMain.objUISettings.SaveUICommon();
						}
						catch (Exception)
						{
						}
						Information.Err().Clear();
						
						try
						{
							strPath = SaveFileDialog1.FileName;
						}
						catch (Exception ex1)
						{
							ProjectData.SetProjectError(ex1);
						}
						
						// Error 5 from reading FileName is reported as a path that is too long.
						if (Information.Err().Number == 5)
						{
							// intWhileCount goes 0 to 1, 1 to 2 and 2 to 3 on the first three
							// errors, each time reopening the dialog. A fourth error finds 3,
							// shows the critical message and returns null.
							if (intWhileCount <= 2)
							{
								Information.Err().Clear();
								intWhileCount += 1;
								Interaction.MsgBox(filename + "\r\n\r\nPath is too long. Try with a shorter name.", MsgBoxStyle.Exclamation, null);
								continue;
							}
							else
							{
								Interaction.MsgBox("Cannot Output because of the following error:\r\n" + Information.Err().Description, MsgBoxStyle.Critical, null);
								Information.Err().Clear();
								break;
							}
							
						}
						else if (Information.Err().Number != 0)
						{
							// Any other error is reported and the method returns null, because
							// SaveFileToDisk is never assigned on this path.
							mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.SaveFileToDisk");
							break;
						}
					}
					Information.Err().Clear();
					// After a cancel, strPath is still "", so the caller gets an empty string
					// rather than null.
					SaveFileToDisk = strPath;
					break;
				}
				
				return SaveFileToDisk;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.SaveFileToDisk");
				return null;
			}
		}
		
		/// <summary>
		/// Opens the multi-select open dialog with the given filter. It returns the chosen paths,
		/// or null on cancel or error, and remembers the folder of the first file for next time.
		/// </summary>
		public string[] OpenFileFromDisk(string strFilter)
		{
			try
			{
				string[] OpenFileFromDisk = null;
				
				if (LorsaRix.PdfMerger.My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.strPSTFolder))
				{
					OpenFileDialog1.InitialDirectory = mMain.objUISettings.strPSTFolder;
				}
				OpenFileDialog1.Filter = strFilter;
				OpenFileDialog1.FileName = "";
				if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
				{
					OpenFileFromDisk = OpenFileDialog1.FileNames;
					string strSel = "";
					if (Enumerable.Count<string>((IEnumerable<string>)OpenFileFromDisk) > 0)
					{
						// Only the first file decides the remembered folder, and only when it
						// exists. The setting is saved immediately.
						strSel = OpenFileFromDisk[0];
						if (LorsaRix.PdfMerger.My.MyProject.Computer.FileSystem.FileExists(strSel))
						{
							mMain.objUISettings.strPSTFolder = LorsaRix.PdfMergerHelper.mFileHandling.fncGetFolderPath(strSel);
							mMain.objUISettings.SaveUICommon();
						}
					}
				}
				
				return OpenFileFromDisk;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.OpenFileFromDisk");
				return null;
			}
		}
		
		/// <summary>
		/// Opens the settings dialog modally. Nothing here reads its result.
		/// </summary>
		private void cmdSettings_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				fSettings frmSettings = new fSettings();
				frmSettings.ShowDialog();
				frmSettings = null;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.cmdSettings_Click");
			}
		}
		
		/// <summary>
		/// The bold check box above the list acts as a check-all switch: each row's Checked value
		/// is set to match it.
		/// </summary>
		private void lblFolderName_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			try
			{
				foreach (ListViewItem objItem in lvFiles.Items)
				{
					objItem.Checked = lblFolderName.Checked;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.lblFolderName_CheckedChanged");
			}
		}
		
		
		/// <summary>
		/// Merges the checked rows into one PDF. It needs at least one checked row and an OK from
		/// the options dialog. The queue is then rebuilt from the list, the merge is started with
		/// the chosen destination folder, and the progress dialog blocks this window.
		/// </summary>
		private void subMergeFilestoOnePdf()
		{
			try
			{
				if (lvFiles.CheckedItems.Count > 0)
				{
					fSaveFilesAsPdf frmSaveFilesAsPdf = new fSaveFilesAsPdf();
					if (frmSaveFilesAsPdf.ShowDialog() == DialogResult.OK)
					{
						fSaveFilesAsPdf tmpForm = frmSaveFilesAsPdf;
						// The queue must be filled before ProcessFilesForOnePdfConversion, which
						// reads mGlobal.PDFParameters.dicFiles.
						UpdateFilesQueue();
						string strDestFolder = "";
						strDestFolder = tmpForm.tbDestinationFolder.Text;
						mMain.ProcessFilesForOnePdfConversion(strDestFolder);
						tmpForm = null;
						// The progress dialog is stored in mMain.frmOutlookAlert, so code outside
						// this form can reach it. ShowDialog(this) keeps the main window blocked
						// until it closes.
						mMain.frmOutlookAlert = new fProgress();
						mMain.frmOutlookAlert.ShowDialog(this);
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.subSaveFilesToPdfs");
			}
		}
		
		/// <summary>
		/// Copies the checked rows into the merge queue dictionary, keyed by source path, with a
		/// flag for merging as an attachment.
		/// </summary>
		private void UpdateFilesQueue()
		{
			try
			{
				ListViewItem objItem = null;
				string SourceFile = "";
				string strMergeAs = "";
				
				// dicFiles is rebuilt from scratch from the checked rows in list order, which sets
				// the order of the merged output. A path already present is skipped.
				LorsaRix.PdfMergerHelper.mGlobal.PDFParameters.dicFiles.Clear();
				
				foreach (ListViewItem objEachItem in lvFiles.CheckedItems)
				{
					objItem = objEachItem;
					// Name holds the full path set in AddFileToList. Tag is the fallback for a row
					// whose Name is empty.
					SourceFile = objItem.Name;
					if (Operators.CompareString(SourceFile, "", false) == 0)
					{
						SourceFile = Conversions.ToString(objItem.Tag);
					}
					// SubItems[1] is the merge-as column. Only the exact text "Merge File as
					// Attachment" sets the flag; any other text is merged as pages.
					strMergeAs = objItem.SubItems[1].Text;
					
					LorsaRix.PdfMergerHelper.mGlobal.cFileInfo objFileInfo = new LorsaRix.PdfMergerHelper.mGlobal.cFileInfo();
					if (Operators.CompareString(strMergeAs, "Merge File as Attachment", false) == 0)
					{
						objFileInfo.MergeAsAttachment = true;
					}
					else
					{
						objFileInfo.MergeAsAttachment = false;
					}
					
					objFileInfo.SourceFile = SourceFile;
					if (!LorsaRix.PdfMergerHelper.mGlobal.PDFParameters.dicFiles.ContainsKey(SourceFile))
					{
						LorsaRix.PdfMergerHelper.mGlobal.PDFParameters.dicFiles.Add(objFileInfo.SourceFile, objFileInfo);
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.UpdateFilesQueue");
			}
		}
		
		/// <summary>
		/// Converts the one selected row to a PDF chosen in a save dialog. It is reached only from
		/// the row context menu, which lvFiles_MouseClick shows only when exactly one row is
		/// selected.
		/// </summary>
		private void subSaveFileToPdf()
		{
			try
			{
				if (lvFiles.Items.Count > 0)
				{
					// The queue is replaced with just the selected row before the save dialog
					// opens.
					UpdateSelectedFileQueue();
					
					ListViewItem objItem = null;
					string strFileToSave = "";
					objItem = lvFiles.SelectedItems[0];
					if (!(objItem == null))
					{
						// The proposed output name is the row's file name without its extension.
						// For example, "report.docx" proposes "report".
						strFileToSave = LorsaRix.PdfMergerHelper.mFileHandling.GetFileNameWithoutExtension(objItem.Text);
					}
					objItem = null;
					string CurDirPath = "";
					// Trim turns a null result into "", so a cancelled dialog and a failed dialog
					// both end the method here.
					CurDirPath = Strings.Trim(AskForFilePathToSave(strFileToSave));
					if (Operators.CompareString(CurDirPath, "", false) != 0)
					{
						// The target path goes to mMain, which reads the one-entry queue. The
						// progress dialog then blocks this window as in the merge path.
						mMain.ProcessFileForConversion(CurDirPath);
						mMain.frmOutlookAlert = new fProgress();
						mMain.frmOutlookAlert.ShowDialog(this);
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.subSaveFilesToPdfs");
			}
		}
		
		/// <summary>
		/// Like UpdateFilesQueue, but it fills the queue from only the first selected row, whether
		/// or not that row is checked.
		/// </summary>
		private void UpdateSelectedFileQueue()
		{
			try
			{
				ListViewItem objItem = null;
				string SourceFile = "";
				string strMergeAs = "";
				
				LorsaRix.PdfMergerHelper.mGlobal.PDFParameters.dicFiles.Clear();
				
				// With no selected row, this indexer throws and the catch below reports it. The
				// queue has already been cleared by then.
				objItem = lvFiles.SelectedItems[0];
				
				SourceFile = objItem.Name;
				strMergeAs = objItem.SubItems[1].Text;
				
				if (Operators.CompareString(SourceFile, "", false) == 0)
				{
					SourceFile = Conversions.ToString(objItem.Tag);
				}
				
				LorsaRix.PdfMergerHelper.mGlobal.cFileInfo objFileInfo = new LorsaRix.PdfMergerHelper.mGlobal.cFileInfo();
				objFileInfo.SourceFile = SourceFile;
				if (Operators.CompareString(strMergeAs, "Merge File as Attachment", false) == 0)
				{
					objFileInfo.MergeAsAttachment = true;
				}
				else
				{
					objFileInfo.MergeAsAttachment = false;
				}
				
				if (!LorsaRix.PdfMergerHelper.mGlobal.PDFParameters.dicFiles.ContainsKey(SourceFile))
				{
					LorsaRix.PdfMergerHelper.mGlobal.PDFParameters.dicFiles.Add(objFileInfo.SourceFile, objFileInfo);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.UpdateSelectedFileQueue");
			}
		}
		#region Sort columns Alphabtically
		/// <summary>
		/// Sorts by the clicked column through the shared helper. The helper gets m_SortingColumn
		/// by ref so it can record the clicked header, and the list is assigned back through the
		/// event-wiring setter.
		/// </summary>
		private void lvEmails_ColumnClick(System.Object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				// Sort the column.
				ListView tmp5 = lvFiles;
				LorsaRix.PdfMergerHelper.mListViewFunctions.lvwBooks_ColumnClick(ref tmp5, ref m_SortingColumn, e.Column);
				lvFiles = tmp5;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.lvEmails_ColumnClick");
			}
		}
		#endregion

		#region Cancel Loading Folder
		/// <summary>
		/// Only raises the flag; the loading loops in ListEmailsInLV and AddFolder stop at their
		/// next check after DoEvents.
		/// </summary>
		private void cbCancelLoading_ButtonClick(System.Object sender, System.EventArgs e)
		{
			blnCancelLoading = true;
		}
		#endregion
		
		/// <summary>
		/// Creates a new licensing object and checks it, so the About dialog shows current licence
		/// details from AdditionalInfo rather than state kept from Load.
		/// </summary>
		private void AboutToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
            LorsaRix.Licensing.LicensingLibrary license = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
            license.TrialDays = _trialDays;
            license.CheckLicense();
            LorsaRix.Common.Gui.frmAbout aboutWindow = new LorsaRix.Common.Gui.frmAbout(_productName, _formCaption, _companyName, _webSite, "info@pdfmerger.example", "support@pdfmerger.example", license.AdditionalInfo);
            aboutWindow.ShowDialog(this);
		}
		
		private void ProductWebsiteToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			mUrl.ProductUrl();
		}
		
		private void FAQsToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			mUrl.KnowledgeBaseUrl();
		}
		
		private void CheckSupportValidityToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			mLicense.subCheckSupportSubscription();
		}
		
		/// <summary>
		/// Opens the registration dialog with a new licensing object. Unlike the About handler, it
		/// does not call CheckLicense first.
		/// </summary>
		private void LicenseInformationToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
            LorsaRix.Licensing.LicensingLibrary license = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
            license.TrialDays = _trialDays;
            LorsaRix.Common.Gui.frmRegistration frmReg = new LorsaRix.Common.Gui.frmRegistration(license);
            frmReg.ShowDialog(this);
		}
		private void HelpManualToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			mMain.OpenHelpPDFFile();
		}
		
		
		
		/// <summary>
		/// Ctrl+A selects all rows, Ctrl+Z clears the selection and Delete removes the selected
		/// rows.
		/// </summary>
		private void lvEmails_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.A & e.Control)
				{
					if (lvFiles.Items.Count > 0)
					{
						foreach (ListViewItem thisListViewItem in lvFiles.Items)
						{
							thisListViewItem.Selected = true;
						}
					}
				}
				else if (e.KeyCode == Keys.Z & e.Control)
				{
					if (lvFiles.Items.Count > 0)
					{
						foreach (ListViewItem thisListViewItem in lvFiles.Items)
						{
							thisListViewItem.Selected = false;
						}
					}
				}
				else if (e.KeyCode == Keys.Delete)
				{
					RemoveFiles();
				}
				
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "lvEmails_KeyDown");
			}
		}
		
		/// <summary>
		/// Removes the selected rows and refreshes the count. It does nothing when no row is
		/// selected.
		/// </summary>
		private void RemoveFiles()
		{
			try
			{
				if (lvFiles.SelectedItems.Count > 0)
				{
					ListViewItem objItem = null;
					string strItem = "";
					// A single selected row is removed directly. Several rows are removed one by
					// one from SelectedItems.
					if (lvFiles.SelectedItems.Count == 1)
					{
						objItem = lvFiles.SelectedItems[0];
						objItem.Remove();
					}
					else
					{
						List<string> objFileList = new List<string>();
						foreach (ListViewItem objListViewItem in lvFiles.SelectedItems)
						{
							objItem = objListViewItem;
							strItem = objItem.Name;
							objFileList.Add(strItem);
						}
						if (objFileList.Count > 0)
						{
							foreach (ListViewItem objListViewItem in lvFiles.SelectedItems)
							{
								objItem = objListViewItem;
								objItem.Remove();
							}
						}
					}
					
					UpdateCount();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "RemoveMsgFiles");
			}
		}
		
		
		private void cmdCombineToOnePdf_Click(System.Object sender, System.EventArgs e)
		{
			subMergeFilestoOnePdf();
		}
		
		/// <summary>
		/// Picks the drag effect shown over the list. Files from the shell are copied in, and rows
		/// dragged inside the list are moved, or copied when Ctrl is held.
		/// </summary>
		private void lvFiles_DragEnter(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				if (e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					e.Effect = DragDropEffects.Copy;
				}
				else if (e.Data.GetDataPresent(typeof (ListView.SelectedListViewItemCollection)))
				{
					// Bit 8 of KeyState is the Ctrl key, so Ctrl with a row drag turns the move
					// into a copy.
					if ((e.KeyState & 8) == 8)
					{
						e.Effect = DragDropEffects.Copy;
					}
					else
					{
						e.Effect = DragDropEffects.Move;
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.lvFiles_DragEnter");
			}
		}
		
		/// <summary>
		/// Handles both kinds of drop. Shell files or folders are loaded through
		/// LoadDraggedFilesToListView. Rows dragged inside the list are cloned in at the row under
		/// the cursor, and lvFiles_MouseMove later removes the originals for a move.
		/// </summary>
		private void lvFiles_DragDrop(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			ListView destinationListView = null;
			ListViewHitTestInfo hit = null;
			ListView.SelectedListViewItemCollection sourceLVItems = null;
			try
			{
				destinationListView = (ListView) sender;
				System.Drawing.Point cp = destinationListView.PointToClient(Cursor.Position);
				// The hit test uses the cursor position converted to list coordinates, because the
				// drop event gives screen coordinates.
				hit = destinationListView.HitTest(cp);
				
				// hitItem is cleared on every drop, so a leftover value from an earlier drag
				// cannot trigger the removal in lvFiles_MouseMove.
				hitItem = null;
				
				sourceLVItems = (ListView.SelectedListViewItemCollection) e.Data.GetData(typeof (ListView.SelectedListViewItemCollection));
				
				string[] droppedFiles = null;
				droppedFiles = (string[]) e.Data.GetData(DataFormats.FileDrop);
				// For a row drag there is no file list, so the count on null throws. The catch
				// clears Err and control continues to the reorder part below.
				if (Enumerable.Count<string>((IEnumerable<string>)droppedFiles) > 0)
				{
					if (Enumerable.Count<string>((IEnumerable<string>)droppedFiles) > 0)
					{
						LoadDraggedFilesToListView(droppedFiles);
					}
					
					return;
				}
			}
			catch (Exception)
			{
				Information.Err().Clear();
			}
			
			try
			{
				// The sorter is removed so the inserted clones stay where they were dropped
				// instead of being re-sorted.
				lvFiles.ListViewItemSorter = null;
				
				ListViewItem sourceListItem = null;
				
				if (hit != null)
				{
					hitItem = hit.Item;
				}
				
				// Each clone is inserted at the hit row's current index. Dropping rows 5 and 6
				// onto row 2 puts the first clone at 2, which pushes the hit row to 3, so the
				// second clone lands at 3 and the order is kept.
				if (hitItem != null)
				{
					foreach (ListViewItem lviSelected in sourceLVItems)
					{
						string strItem = lviSelected.Name;
						sourceListItem = (ListViewItem) Interaction.CallByName(destinationListView.Items, "Insert", CallType.Method, hitItem.Index, lviSelected.Clone());
						// The row key is set again on each clone, so lookups by path such as
						// AddFileToList's ContainsKey still find the row.
						sourceListItem.Name = strItem;
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.lvFiles_DragDrop");
			}
		}
		
		
		/// <summary>
		/// Adds dropped shell paths with the same banned-format, PDF-only and ten-row trial rules
		/// as AddFolder. A dropped folder contributes only its top-level files. There is no
		/// progress bar, cancel or re-sort here.
		/// </summary>
		private void LoadDraggedFilesToListView(string[] files)
		{
			try
			{
                bool blnAcceptFile = true;
				string FirstPath = "";
				System.IO.DirectoryInfo objFiles = null;
				
				// One running total covers all dropped paths, starting from the rows already
				// listed.
				int intTotal = lvFiles.Items.Count;
				
				for (int i = 0; i <= files.Length - 1; i++)
				{
					FirstPath = files[i];
					
					// Folders are expanded one level through GetFiles; subfolders of a dropped
					// folder are not visited.
					if (LorsaRix.PdfMerger.My.MyProject.Computer.FileSystem.DirectoryExists(FirstPath))
					{
						objFiles = LorsaRix.PdfMerger.My.MyProject.Computer.FileSystem.GetDirectoryInfo(FirstPath);
						if (objFiles != null)
						{
							foreach (System.IO.FileInfo fileInfo in objFiles.GetFiles())
							{
                                blnAcceptFile = true;
                                if (!LorsaRix.PdfMergerHelper.mFileFormats.IsBannedFileFormat(fileInfo.FullName))
                                {
                                    if (mLicense.IsTrialOver() && intTotal >= 10)
                                    {
                                        mLicense.subNagUpgradeToPaidVersion();
                                        // This break leaves only the current folder's file loop.
                                        // The outer loop moves on to the next dropped path, where
                                        // the same limit check applies.
                                        break;
                                    }
                                    else
                                    {
                                        if (mLicense.IsTrialOver())
                                        {
                                            if (!LorsaRix.PdfMergerHelper.mFileFormats.IsPdfFile(fileInfo.FullName))
                                            {
                                                blnAcceptFile = false;
                                            }
                                        }

                                        if (blnAcceptFile)
                                        {
                                            intTotal += 1;
                                            AddFileToList(fileInfo.FullName);
                                        }
                                    }
                                }
							}
						}
						objFiles = null;
					}
					else
					{
                        // A dropped file path goes through the same checks as a file inside a
                        // dropped folder, and here the break ends the whole drop.
                        blnAcceptFile = true;
                        if (!LorsaRix.PdfMergerHelper.mFileFormats.IsBannedFileFormat(FirstPath))
						{
							if (mLicense.IsTrialOver() && intTotal >= 10)
							{
								mLicense.subNagUpgradeToPaidVersion();
								break;
							}
							else
							{
                                if (mLicense.IsTrialOver())
                                {
                                    if (!LorsaRix.PdfMergerHelper.mFileFormats.IsPdfFile(FirstPath))
                                    {
                                        blnAcceptFile = false;
                                    }
                                }

                                if (blnAcceptFile)
                                {
                                    intTotal += 1;
                                    AddFileToList(FirstPath);
                                }
							}
						}
					}
				}
				
				// The count is refreshed once, after all dropped paths are processed.
				UpdateCount();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.LoadDraggedFilesToListView");
			}
		}
		
		private void cmdUp_Click(System.Object sender, System.EventArgs e)
		{
			subMoveUp();
		}
		
		/// <summary>
		/// Swaps the single selected row with the one above it and keeps it selected. Multiple
		/// selections and the first row are left unchanged.
		/// </summary>
		private void subMoveUp()
		{
			try
			{
				if (lvFiles.SelectedIndices.Count == 0)
				{
					return;
				}
				if (lvFiles.SelectedIndices.Count > 1)
				{
					return;
				}
				int sel = lvFiles.SelectedIndices[0];
				// Row 0 has nothing above it, so the method returns without changes.
				if (sel == 0)
				{
					return;
				}
				ListViewItem objItem = lvFiles.Items[sel - 1];
				string text1 = objItem.Name;
				string text2 = lvFiles.Items[sel].Name;
				
				// The swap replaces both rows with clones. For sel = 3, row 2 becomes a copy of
				// row 3 and row 3 becomes a copy of the old row 2.
				lvFiles.Items[sel - 1] = (ListViewItem) lvFiles.Items[sel].Clone();
				lvFiles.Items[sel] = (ListViewItem) objItem.Clone();
				
				// Each clone gets the path key of the row it came from, so the keys move with the
				// rows.
				lvFiles.Items[sel - 1].Name = text2;
				lvFiles.Items[sel].Name = text1;
				
				// The moved row is focused and selected at its new index, and the list takes
				// focus, so pressing Up again keeps moving the same file.
				lvFiles.Items[sel - 1].Focused = true;
				lvFiles.Items[sel - 1].Selected = true;
				lvFiles.Select();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.cbUp_Click");
			}
		}
		
		private void cmdDown_Click(System.Object sender, System.EventArgs e)
		{
			subMoveDown();
		}
		
		/// <summary>
		/// Mirror of subMoveUp: swaps the single selected row with the one below it. The last row
		/// is left in place.
		/// </summary>
		private void subMoveDown()
		{
			try
			{
				if (lvFiles.SelectedIndices.Count == 0)
				{
					return;
				}
				if (lvFiles.SelectedIndices.Count > 1)
				{
					return;
				}
				int sel = lvFiles.SelectedIndices[0];
				// The last row has nothing below it, so the method returns without changes.
				if (sel == (lvFiles.Items.Count - 1))
				{
					return;
				}
				ListViewItem objItem = lvFiles.Items[sel + 1];
				string text1 = objItem.Name;
				string text2 = lvFiles.Items[sel].Name;
				
				lvFiles.Items[sel + 1] = (ListViewItem) lvFiles.Items[sel].Clone();
				lvFiles.Items[sel] = (ListViewItem) objItem.Clone();
				
				lvFiles.Items[sel + 1].Name = text2;
				lvFiles.Items[sel].Name = text1;
				
				lvFiles.Items[sel + 1].Focused = true;
				lvFiles.Items[sel + 1].Selected = true;
				lvFiles.Select();
				
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.cbDown_Click");
			}
		}
		
		private void cmdDelete_Click(System.Object sender, System.EventArgs e)
		{
			RemoveFiles();
		}
		
		private void lvFiles_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			
		}
		
		/// <summary>
		/// On a right click, opens the full row menu when exactly one row is selected, or the
		/// merge-mode-only menu for several rows. With no selection, no menu opens.
		/// </summary>
		private void lvFiles_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (e.Button != MouseButtons.Right) return;
				if (lvFiles.SelectedItems == null) return;
				
				if (lvFiles.SelectedItems.Count == 1)
				{
					cms.Show((Control) sender, e.Location);
				}
				else if (lvFiles.SelectedItems.Count > 1)
				{
					cmsMerge.Show((Control) sender, e.Location);
				}
			}
			catch (Exception)
			{
				Information.Err().Clear();
			}
		}
		
		/// <summary>
		/// Starts a drag on every mouse move with the left button held. DoDragDrop blocks until the
		/// drop ends. A Move result with hitItem set by lvFiles_DragDrop means clones were
		/// inserted, so the still-selected originals are removed.
		/// </summary>
		private void lvFiles_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Left)
				{
					ListView lvFolders = (ListView) sender;
					if (lvFolders.DoDragDrop(lvFolders.SelectedItems, DragDropEffects.Copy | DragDropEffects.Move) == DragDropEffects.Move)
					{
						if (hitItem != null)
						{
							foreach (ListViewItem lviSelected in lvFolders.SelectedItems)
							{
								lvFolders.Items.Remove(lviSelected);
							}
							hitItem = null;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.lvFiles_MouseMove");
			}
		}
		
		
		private void ConvertToPDFToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			subSaveFileToPdf();
		}
		
		private void RemoveFromQueueToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			RemoveFiles();
		}
		
		private void MoveUpInTheQueueToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			subMoveUp();
		}
		
		private void MoveDownInTheQueueToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			subMoveDown();
		}
		
		private void cmdMergeAs_Click(System.Object sender, System.EventArgs e)
		{
			MergeAsOption();
		}
		
		/// <summary>
		/// Lets the user change the merge mode of the selected rows through the options dialog. The
		/// chosen text goes into SubItems[1] with its colour: green for pages, rose for attachment.
		/// </summary>
		private void MergeAsOption()
		{
			try
			{
				if (lvFiles.Items.Count <= 0)
				{
					return;
				}
				ListViewItem objItem = null;
				string strNewOption = "";
				string strFile = "";
				ListViewItem.ListViewSubItem objItemSubItem = null;
				
				// One selected row gets a dialog preloaded with its current mode. Any other count,
				// including none, takes the bulk branch below.
				if (lvFiles.SelectedItems.Count == 1)
				{
					objItem = lvFiles.SelectedItems[0];
					if (!(objItem == null))
					{
						strFile = objItem.Text;
						fMergeOptions frmMergeOptions = new fMergeOptions();
						strNewOption = objItem.SubItems[1].Text;
						frmMergeOptions.LoadOptions(strNewOption);
						frmMergeOptions.lblFile.Text = "Choose how '" + strFile + "' should appear in the merged PDF file";
						
						// For a type that cannot be merged as pages, the combo box and save button
						// are disabled, so the row stays "Merge File as Attachment".
						if (!LorsaRix.PdfMergerHelper.mFileFormats.IsSupportedSourceFileFormat(strFile))
						{
							frmMergeOptions.cboOptions.Enabled = false;
							frmMergeOptions.cmdSave.Enabled = false;
							frmMergeOptions.lblWarning.Text = "NOTE: This file type is not supported for page merge. Instead, it will be embedded as attachment.";
						}
						
						if (frmMergeOptions.ShowDialog() == DialogResult.OK)
						{
							strNewOption = Conversions.ToString(frmMergeOptions.cboOptions.SelectedItem);
							objItem.SubItems[1].Text = strNewOption;
							// Sub-item colours show only when the item style is switched off for
							// sub-items, so the flag is set again for each row changed.
							objItem.UseItemStyleForSubItems = false;
							objItemSubItem = objItem.SubItems[1];
							
							if (Operators.CompareString(strNewOption, "Merge File as Pages", false) == 0)
							{
								objItemSubItem.BackColor = Color.LightGreen;
							}
							else
							{
								objItemSubItem.BackColor = Color.MistyRose;
							}
						}
						frmMergeOptions.Close();
						frmMergeOptions = null;
					}
					objItem = null;
				}
				else
				{
					// The bulk dialog starts with no preset. With no selected rows, it still opens
					// but changes nothing.
					fMergeOptions frmMergeOptions = new fMergeOptions();
					frmMergeOptions.LoadOptions("");
					if (frmMergeOptions.ShowDialog() == DialogResult.OK)
					{
						strNewOption = Conversions.ToString(frmMergeOptions.cboOptions.SelectedItem);
						foreach (ListViewItem objListItem in lvFiles.SelectedItems)
						{
							objItem = objListItem;
							strFile = objItem.Text;
							// Unsupported file types are skipped, so a bulk change never turns an
							// attachment-only file into a page merge.
							if (LorsaRix.PdfMergerHelper.mFileFormats.IsSupportedSourceFileFormat(strFile))
							{
								objItem.SubItems[1].Text = strNewOption;
								objItem.UseItemStyleForSubItems = false;
								objItemSubItem = objItem.SubItems[1];
								
								if (Operators.CompareString(strNewOption, "Merge File as Pages", false) == 0)
								{
									objItemSubItem.BackColor = Color.LightGreen;
								}
								else
								{
									objItemSubItem.BackColor = Color.MistyRose;
								}
							}
						}
					}
					frmMergeOptions.Close();
					frmMergeOptions = null;
				}
				
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.MergeAsOption");
			}
		}
		
		private void MergeAsToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			MergeAsOption();
		}
		
		private void ToolStripMenuItem2_Click(System.Object sender, System.EventArgs e)
		{
			MergeAsOption();
		}
		
		private void cmdClearList_Click(System.Object sender, System.EventArgs e)
		{
			// Removes every row; the merge queue dictionary is not touched here, because
			// UpdateFilesQueue rebuilds it from the list before each merge.
			lvFiles.Items.Clear();
			UpdateCount();
		}
		
		private void lvFiles_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
		}
	}
	
}
