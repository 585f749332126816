/*
 * Shows the main form's file dialogs, summarizes a mail's attachments and restores or saves the
 * window's UI settings. SaveFileToDisk and OpenFileFromDisk start their dialogs in folders held in
 * the shared mMain.objUISettings and write the chosen folder back through SaveUICommon.
 * GetAttachmentsText builds a one-line, comma-separated attachment list and releases each COM
 * object as it goes. On load the form checks the license, then ReadUISettings builds the list view
 * columns and restores size, state, preview side and splitters; on closing, settings are saved
 * only if those columns exist. Most methods catch exceptions and pass them to
 * mErrorHandling.subGlobalErrorHandler instead of throwing.
 */
#pragma warning disable AsyncFixer01

using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

using LorsaRix.PstToEmlHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using Redemption;


namespace LorsaRix.PstToEml
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Returns null when the mail has no attachments or an error occurs, and an empty string
        /// when every attachment is a skipped inline image, so callers must handle both empty
        /// cases.
        /// </summary>
        private string GetAttachmentsText(RDOMail objSelectedEmail)
        {
            string returnValue = null;
            try
            {
                object objAttCollection = null;
                Redemption.RDOAttachment objAttachment = default;
                objAttCollection = objSelectedEmail.Attachments;
                // Count is read late-bound because the collection is held as object; on zero the
                // collection is released before the early return so no COM reference is left open.
                if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(objAttCollection, null, "Count", new object[] { }, null, null, null), 0, false))
                {
                    mRedemption.ReleaseCOM(ref objAttCollection, true);
                    objAttCollection = null;
                    return returnValue;
                }

                string strReturn = "";
                // Each attachment is released at the end of its pass, whether it was listed or
                // skipped.
                foreach (RDOAttachment objItem in (IEnumerable)objAttCollection)
                {
                    objAttachment = objItem;
                    // Skip inline images (PR_ATTACH_CONTENT_ID set)
                    if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(objAttachment[mPreviewEmail.PR_ATTACH_CONTENT_ID], "", false), mFileHandling.IsImageFile(objAttachment.FileName))))
                    {
                    }
                    else
                    {
                        // The first listed attachment has no separator; for example, two files
                        // a.pdf and b.doc give "a.pdf (size), b.doc (size)" with sizes from
                        // GetSizeReadable.
                        if (Operators.CompareString(strReturn, "", false) == 0)
                        {
                            strReturn = objAttachment.DisplayName + " (" + mFileHandling.GetSizeReadable(objAttachment.FileSize) + ")";
                        }
                        else
                        {
                            strReturn = strReturn + ", " + objAttachment.DisplayName + " (" + mFileHandling.GetSizeReadable(objAttachment.FileSize) + ")";
                        }
                    }

                    // ReleaseCOM takes its argument by ref as object, so the typed attachment is
                    // copied into an object local first.
                    object objRelease = objAttachment;
                    mRedemption.ReleaseCOM(ref objRelease, true);
                    objAttachment = null;
                }

                mRedemption.ReleaseCOM(ref objAttCollection, true);
                objAttCollection = null;
                returnValue = strReturn;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.GetAttachmentsText");
                ProjectData.ClearProjectError();
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the chosen path, an empty string when the dialog is cancelled, or null when
        /// SaveFileToDisk fails.
        /// </summary>
        public string AskForFilePathToSave(string filename = "")
        {
            string returnValue = null;
            try
            {
                returnValue = SaveFileToDisk("Electronic Mail (*.eml)|*.eml", filename);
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
        /// Runs the save dialog in a retry loop that imitates VB error handling: steps run through
        /// RunStep, and Information.Err is checked afterwards to decide whether to retry, report or
        /// return.
        /// </summary>
        public string SaveFileToDisk(string strFilter, string filename = "")
        {
            string returnValue = null;
            try
            {
                ProjectData.ClearProjectError();
                string strFilename = "";
                int intErrorCount = 0;
                // On the first pass this is false, so a failure while preparing the dialog escapes
                // to the outer catch; it is set to true below and stays true for every retry after
                // a continue.
                bool blnResumeNext = false;
                while (true)
                {
                    // SET INITIAL DIRECTORY FOR FILE OPEN/SAVE
                    bool blnFolderExists = true;
                    // blnFolderExists starts as true, so if the existence check itself fails on a
                    // retry the initial directory is still attempted.
                    RunStep(blnResumeNext, () => blnFolderExists = LorsaRix.PstToEml.My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.EmailDestinationFolder));
                    if (blnFolderExists) // Trap for Invalid paths
                    {
                        RunStep(blnResumeNext, () => SaveFileDialog1.InitialDirectory = mMain.objUISettings.EmailDestinationFolder);
                    }

                    // SET FILTER
                    RunStep(blnResumeNext, () => SaveFileDialog1.Filter = strFilter);

                    // SET FILENAME
                    RunStep(blnResumeNext, () => SaveFileDialog1.FileName = filename);

                    // Clearing here makes Err reflect only the dialog and the steps after it.
                    ProjectData.ClearProjectError();
                    blnResumeNext = true;

                    // OPEN FILE DIALOG
                    bool blnAccepted = true;
                    // blnAccepted starts as true, so if ShowDialog throws, the accepted branch
                    // still runs and the recorded error is handled there; Cancel sets it false and
                    // the code falls through to return strFilename, which is still an empty
                    // string.
                    RunStep(true, () => blnAccepted = SaveFileDialog1.ShowDialog() == DialogResult.OK);
                    if (blnAccepted)
                    {
                        if (Information.Err().Number == 0)
                        {
                            // REMEMBER CURRENT PATH
                            RunStep(true, () => mMain.objUISettings.EmailDestinationFolder = mFileHandling.fncGetFolderPath(SaveFileDialog1.FileName));

                            // SAVE CURRENT PATH TO FILE
                            RunStep(true, () => mMain.objUISettings.SaveUICommon());

                            // This discards any error from remembering or saving the folder. Only a
                            // failure of the dialog or when reading FileName reaches the checks below.
                            ProjectData.ClearProjectError();
                        }

                        // GET FILENAME SELECTED
                        RunStep(true, () => strFilename = SaveFileDialog1.FileName);

                        // CHECK FOR INVALID PATH ERRORS
                        if (Information.Err().Number == 5) // Invalid Path
                        {
                            // intErrorCount starts at 0: the first three invalid-path errors raise
                            // it to 1, 2 and 3 and reopen the dialog, and the fourth finds 3 > 2,
                            // shows the critical message and returns null.
                            if (intErrorCount > 2)
                            {
                                Interaction.MsgBox("Cannot Output because of the following error:" + "\r\n" + Information.Err().Description, MsgBoxStyle.Critical);
                                Information.Err().Clear();
                                return returnValue;
                            }

                            Information.Err().Clear();
                            intErrorCount = checked(intErrorCount + 1);
                            // The message shows the filename passed in, not the one typed into the
                            // dialog.
                            Interaction.MsgBox(filename + "\r\n\r\nPath is too long. Try with a shorter name.", MsgBoxStyle.Exclamation);
                            continue;
                        }

                        // Any error other than 5 is reported once and the method returns null
                        // instead of a path.
                        if (Information.Err().Number != 0)
                        {
                            mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.SaveFileToDisk");
                            return returnValue;
                        }
                    }

                    // Reached on success or cancel; Err is cleared so no error state leaks to the
                    // caller.
                    Information.Err().Clear();
                    returnValue = strFilename;
                    return returnValue;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.SaveFileToDisk");
                ProjectData.ClearProjectError();
            }

            return returnValue;
        }

        /// <summary>
        /// When blnResumeNext is false the action runs unguarded and exceptions propagate; when
        /// true, an exception is stored in Information.Err through SetProjectError and execution
        /// continues, like On Error Resume Next.
        /// </summary>
        private static void RunStep(bool blnResumeNext, Action action)
        {
            if (!blnResumeNext)
            {
                action();
                return;
            }

            try
            {
                action();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
            }
        }

        /// <summary>
        /// Returns the selected file names when the dialog is accepted, and null when it is
        /// cancelled or an error occurs.
        /// </summary>
        public string[] OpenFileFromDisk(string strFilter)
        {
            string[] returnValue = null;
            try
            {
                string[] objFilenames = null;
                if (LorsaRix.PstToEml.My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.strPSTFolder))
                {
                    OpenFileDialog1.InitialDirectory = mMain.objUISettings.strPSTFolder;
                }

                OpenFileDialog1.Filter = strFilter;
                OpenFileDialog1.FileName = "";
                if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    objFilenames = OpenFileDialog1.FileNames;
                    string strResult = "";
                    // Only the first selected file decides the remembered folder, and only if that
                    // file exists on disk, so a bad selection leaves strPSTFolder unchanged.
                    if (objFilenames.Count() > 0)
                    {
                        strResult = objFilenames.First();
                        if (LorsaRix.PstToEml.My.MyProject.Computer.FileSystem.FileExists(strResult))
                        {
                            mMain.objUISettings.strPSTFolder = mFileHandling.fncGetFolderPath(strResult);
                            mMain.objUISettings.SaveUICommon();
                        }
                    }
                }

                returnValue = objFilenames;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.OpenFileFromDisk");
                ProjectData.ClearProjectError();
            }

            return returnValue;
        }

        private void fMain_Load(object sender, EventArgs e)
        {
            try
            {
                // The product fields and trial length come from form fields and configure the
                // license check run below.
                var lic = new Licensing.LicensingLibrary(this._productCode, this._productName, this._webSite, string.Empty, string.Empty);
                lic.TrialDays = this._trialDays;

                lic.CheckLicense();
                if (!lic.LicensedUser)
                {
                    // An unlicensed user sees the nag dialog modally, and the license is checked
                    // again after it closes.
                    new Common.Gui.frmNag(lic, "http://lorsarix.com").ShowDialog(this);
                    if (!lic.CheckLicense())
                    {
                        // If the second check fails, the application is asked to exit.
                        Application.Exit();
                    }

                    // _trialMode is cleared only for a licensed user; otherwise it keeps the value
                    // it already had.
                    if (lic.LicensedUser)
                    {
                        this._trialMode = false;
                    }
                }
                else
                {
                    this._trialMode = false;
                }
            }
            catch (Exception ex)
            {
                Common.Gui.GuiException.HandleException(ex);
            }

            // Settings are read in a separate try, so an exception from the license check does not
            // stop the window from being set up.
            try
            {
                // READ UI SETTINGS
                ReadUISettings();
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
            //SAVE UI SETTINGS
            // When the trial is over the window closes from Load, before its settings were read.
            if (lvEmails.Columns.Count > 0)
            {
                SaveUISettings();
            }
        }

        /// <summary>
        /// Must run before the dialogs above are used, because it replaces mMain.objUISettings,
        /// which they read, with freshly read values.
        /// </summary>
        private void ReadUISettings()
        {
            try
            {
                mMain.objUISettings = new cUISettings();
                mMain.objUISettings.ReadUICommon();
                string strMCLabel = "";
                // The label chosen here goes into lblVersion and is also added to the window title
                // after the app version.
                if (mLicense.blnRegistered)
                {
                    strMCLabel = "LORSARIX";
                }
                else
                {
                    strMCLabel = "FREE EDITION";
                }

                lblVersion.Text = strMCLabel;
                Text = "LorsaRix PST to EML Converter (" + mFunctions.fncAppVersion() + ") " + strMCLabel;

                // LIST VIEW COLUMNS SIZE (Default value if physical size is not found)
                int intWidthCol_1 = mMain.objUISettings.Col_Subject;
                int intWidthCol_2 = mMain.objUISettings.Col_From;
                int intWidthCol_3 = mMain.objUISettings.Col_To;
                int intWidthCol_4 = mMain.objUISettings.Col_Received;
                int intWidthCol_5 = mMain.objUISettings.Col_Size;
                int intWidthCol_6 = mMain.objUISettings.Col_Attachments;
                int intWidthCol_7 = mMain.objUISettings.Col_MessageClass;
                // A stored width of 0 counts as not set and gets a default; for example, Col_From
                // = 0 gives a From column 150 pixels wide, while any non-zero width, even a tiny
                // one, is kept.
                if (intWidthCol_1 == 0)
                {
                    intWidthCol_1 = 200;
                }

                if (intWidthCol_2 == 0)
                {
                    intWidthCol_2 = 150;
                }

                if (intWidthCol_3 == 0)
                {
                    intWidthCol_3 = 150;
                }

                if (intWidthCol_4 == 0)
                {
                    intWidthCol_4 = 200;
                }

                if (intWidthCol_5 == 0)
                {
                    intWidthCol_5 = 100;
                }

                if (intWidthCol_6 == 0)
                {
                    intWidthCol_6 = 100;
                }

                if (intWidthCol_7 == 0)
                {
                    intWidthCol_7 = 100;
                }

                ListView lstListViewArc = lvEmails;
                // The order of these Add calls sets the display order, and each column's Name and
                // Tag repeat its setting key.
                lstListViewArc.Columns.Add("Col_Subject", "Subject", intWidthCol_1).Tag = "Col_Subject";
                lstListViewArc.Columns.Add("Col_From", "From", intWidthCol_2).Tag = "Col_From";
                lstListViewArc.Columns.Add("Col_To", "To", intWidthCol_3).Tag = "Col_To";
                lstListViewArc.Columns.Add("Col_Received", "Received", intWidthCol_4).Tag = "Col_Received";
                lstListViewArc.Columns.Add("Col_Size", "Size", intWidthCol_5).Tag = "Col_Size";
                lstListViewArc.Columns.Add("Col_Attachments", "Attachments", intWidthCol_6).Tag = "Col_Attachments";
                lstListViewArc.Columns.Add("Col_MessageClass", "Type", intWidthCol_7).Tag = "Col_MessageClass";
                lstListViewArc = null;

                // SIZE AND POSITION
                int intWidth = mMain.objUISettings.Form_Width;
                int intHeight = mMain.objUISettings.Form_Height;
                // The size is clamped to at least 800 x 500; for example, a stored 640 x 480
                // becomes 800 x 500.
                if (intWidth < 800)
                {
                    intWidth = 800;
                }

                if (intHeight < 500)
                {
                    intHeight = 500;
                }

                // WINDOW STATE
                WindowState = (FormWindowState)mMain.objUISettings.WindowState;
                // A saved minimized state is turned into Normal and the stored size is not applied
                // in that case; for Normal and Maximized states the clamped size is set.
                if (WindowState == FormWindowState.Minimized) // Avoid app to start minimized
                {
                    WindowState = FormWindowState.Normal;
                }
                else
                {
                    Width = intWidth;
                    Height = intHeight;
                }

                // PREVIEW SIDE
                if (mMain.objUISettings.blnVerticalPreview)
                {
                    cbVertical.Checked = true;
                }
                else
                {
                    cbHorizontal.Checked = true;
                }

                // SPLITTER
                tblMain.SplitterDistance = mMain.objUISettings.intSplitterPST;
                tblRight.SplitterDistance = mMain.objUISettings.intSplitterPreview;

                // SORTING
                if (m_SortingColumn != null)
                {
                    ListView lstListViewTemp = lvEmails;
                    // The column-click helper takes the list view and sorting column by ref, so
                    // the list view is passed through a local and assigned back afterwards.
                    mListViewFunctions.lvwBooks_ColumnClick(ref lstListViewTemp, ref m_SortingColumn, m_SortingColumn.Index);
                    lvEmails = lstListViewTemp;
                }

                // FOLDER LIST
                tvFolders.ImageList = il16;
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
