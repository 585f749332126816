/*
 * Builds an email's attachment summary, runs the open and save dialogs, and handles form load and
 * close, with the last-used folders kept in the shared mMain.objUISettings object. fMain_Load
 * checks the license first and then calls ReadUISettings, which creates objUISettings and adds the
 * list view columns; FormClosing saves settings only once those columns exist. Each method records
 * its progress in a local DebugBreadCrumb, which it passes to ProjectData.SetProjectError when
 * something fails, so Information.Erl() tells the global error handler the last step reached.
 * SaveFileToDisk also switches partway into a mode where failing statements record an error
 * instead of throwing, and then branches on Information.Err().
 */
using System;
using System.Linq;
using global::Microsoft.VisualBasic;
using global::Microsoft.VisualBasic.CompilerServices;
using LorsaRix.PstToPdfHelper;

namespace LorsaRix.PstToPdf
{
    public partial class fMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds a comma-separated list of "DisplayName (size)" entries for an email's attachments
        /// through late-bound calls, so it works with any object that exposes Attachments, Count,
        /// Fields, FileName, DisplayName and FileSize. It returns null when there are no
        /// attachments, an empty string when every attachment was skipped as an embedded image, and
        /// null after an exception.
        /// </summary>
        private string GetAttachmentsText(object objSelectedEmail)
        {
            int DebugBreadCrumb = 0;
            string Result = null;
            try
            {
                DebugBreadCrumb = 10;
                ProjectData.ClearProjectError();
                DebugBreadCrumb = 20;
                object Attachments = null;
                DebugBreadCrumb = 30;
                Attachments = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objSelectedEmail, null, "Attachments", new object[] { }, null, null, null));
                DebugBreadCrumb = 40;
                // A count of zero releases the collection and returns early with Result still
                // null, not an empty string.
                if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(Attachments, null, "Count", new object[] { }, null, null, null), 0, false))
                {
                    DebugBreadCrumb = 50;
                    mRedemption.ReleaseCOM(ref Attachments, true);
                    DebugBreadCrumb = 60;
                    Attachments = null;
                    DebugBreadCrumb = 70;
                    return Result;
                }

                DebugBreadCrumb = 90;
                string strAttachments = "";
                DebugBreadCrumb = 100;
                // The collection is walked through IEnumerable, so each element arrives as a
                // late-bound object and needs its own release below.
                System.Collections.IEnumerator enumerator = ((System.Collections.IEnumerable)Attachments).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    object Item = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(enumerator.Current);
                    DebugBreadCrumb = 110;
                    // An item is skipped when its MAPI content-ID property is non-empty and its
                    // file name is an image, which keeps images embedded in the body out of the
                    // list. AndObject does not short-circuit, so Fields and FileName are both read
                    // for every item, and a failure in either one aborts the whole summary.
                    if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(NewLateBinding.LateGet(Item, null, "Fields", new object[] { LorsaRix.PstToPdfHelper.mPreviewEmail.PR_ATTACH_CONTENT_ID }, null, null, null), "", false), mFileHandling.IsImageFile(Conversions.ToString(NewLateBinding.LateGet(Item, null, "FileName", new object[] { }, null, null, null))))))
                    {
                        DebugBreadCrumb = 120;
                    }
                    else
                    {
                        DebugBreadCrumb = 130;
                        // The first entry gets no separator. For example, "a.pdf" and then "b.doc"
                        // give "a.pdf (x), b.doc (y)", where x and y are whatever GetSizeReadable
                        // returns for each FileSize.
                        if (Operators.CompareString(strAttachments, "", false) == 0)
                        {
                            DebugBreadCrumb = 140;
                            strAttachments = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(NewLateBinding.LateGet(Item, null, "DisplayName", new object[] { }, null, null, null), " ("), mFileHandling.GetSizeReadable(Conversions.ToLong(NewLateBinding.LateGet(Item, null, "FileSize", new object[] { }, null, null, null)))), ")"));
                            DebugBreadCrumb = 150;
                        }
                        else
                        {
                            DebugBreadCrumb = 160;
                            strAttachments = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(strAttachments + ", ", NewLateBinding.LateGet(Item, null, "DisplayName", new object[] { }, null, null, null)), " ("), mFileHandling.GetSizeReadable(Conversions.ToLong(NewLateBinding.LateGet(Item, null, "FileSize", new object[] { }, null, null, null)))), ")"));
                            DebugBreadCrumb = 170;
                        }

                        DebugBreadCrumb = 180;
                    }

                    DebugBreadCrumb = 190;
                    // Every item is released at the end of its iteration, skipped ones included,
                    // so no item reference is held past the loop.
                    mRedemption.ReleaseCOM(ref Item, true);
                    DebugBreadCrumb = 200;
                    Item = null;
                    DebugBreadCrumb = 210;
                }

                // The enumerator is disposed before the collection it came from is released.
                if (enumerator is System.IDisposable)
                    (enumerator as System.IDisposable).Dispose();
                DebugBreadCrumb = 220;
                mRedemption.ReleaseCOM(ref Attachments, true);
                DebugBreadCrumb = 230;
                Attachments = null;
                DebugBreadCrumb = 240;
                Result = strAttachments;
            }
            catch (Exception ex)
            {
                // Passing the breadcrumb as the error line makes Information.Erl() return it, so
                // the handler learns which step failed.
                ProjectData.SetProjectError(ex, DebugBreadCrumb);
                DebugBreadCrumb = 260;
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.GetAttachmentsText");
                ProjectData.ClearProjectError();
            }

            return Result;
        }

        /// <summary>
        /// Asks for a PDF destination by passing a PDF filter and the suggested name to
        /// SaveFileToDisk. It returns what that method returns: the chosen path, an empty string on
        /// cancel, or null after an error.
        /// </summary>
        public string AskForFilePathToSave(string filename = "")
        {
            int DebugBreadCrumb = 0;
            string Result = null;
            try
            {
                DebugBreadCrumb = 10;
                string filePath = "";
                DebugBreadCrumb = 20;
                ProjectData.ClearProjectError();
                DebugBreadCrumb = 100;
                // The filter uses the dialog's "description|pattern" form, so only .pdf files are
                // listed.
                filePath = SaveFileToDisk(" Adobe Portable (*.pdf)|*.pdf", filename);
                DebugBreadCrumb = 210;
                Result = filePath;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex, DebugBreadCrumb);
                DebugBreadCrumb = 230;
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.OpenFileFromDisk");
                ProjectData.ClearProjectError();
            }

            return Result;
        }

        /// <summary>
        /// Shows the save dialog and returns the chosen path. The dialog opens in the remembered
        /// destination folder when that folder still exists. Up to breadcrumb 90, failures throw
        /// into the outer catch. From the dialog onward, errors are only recorded and then read
        /// back through Information.Err(). Error number 5 is answered with a too-long-path message
        /// and the dialog is shown again, at most three extra times.
        /// </summary>
        public string SaveFileToDisk(string strFilter, string filename = "")
        {
            int DebugBreadCrumb = 0;
            bool blnResumeNext = false;
            string Result = null;
            string strFile = "";
            int intRetry = 0;

            // Once errors are set to be ignored, a failing statement only records its error.
            void RunStatement(int line, System.Action statement)
            {
                // The breadcrumb is set before the statement runs, so the outer catch's Erl and
                // any recorded error both carry this step's number.
                DebugBreadCrumb = line;
                if (!blnResumeNext)
                {
                    statement();
                    return;
                }

                try
                {
                    statement();
                }
                catch (Exception ex)
                {
                    // Recording the error instead of rethrowing it is what lets the later
                    // Err().Number checks see the failure. A later recorded error overwrites an
                    // earlier one.
                    ProjectData.SetProjectError(ex, line);
                }
            }

            try
            {
                DebugBreadCrumb = 10;
                ProjectData.ClearProjectError();
                DebugBreadCrumb = 20;
                strFile = "";
                DebugBreadCrumb = 30;
                intRetry = 0;

                // The loop repeats only on the retry path; every other path breaks out or returns.
                while (true)
                {
                    // This starts true, so if DirectoryExists fails in recording mode the code
                    // still tries to assign the folder, and that failure is recorded too.
                    bool blnFolderExists = true;
                    RunStatement(40, () => blnFolderExists = My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.EmailDestinationFolder));
                    if (blnFolderExists)
                    {
                        RunStatement(50, () => SaveFileDialog1.InitialDirectory = mMain.objUISettings.EmailDestinationFolder);
                    }

                    RunStatement(70, () => SaveFileDialog1.Filter = strFilter);
                    RunStatement(80, () => SaveFileDialog1.FileName = filename);

                    DebugBreadCrumb = 90;
                    // Clearing here means the checks below see only errors from the dialog onward.
                    ProjectData.ClearProjectError();
                    // Once set, the flag stays true for the rest of the call. On a retry pass, the
                    // folder, filter and name assignments therefore also only record their errors.
                    blnResumeNext = true;

                    // This starts true, so a recorded failure of ShowDialog itself leads on to the
                    // error checks instead of being treated as a cancel.
                    bool blnAccepted = true;
                    RunStatement(100, () => blnAccepted = SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK);
                    if (!blnAccepted)
                    {
                        // A cancel leaves through break, so Result becomes strFile. That is empty
                        // on the first pass, or the name read on an earlier pass that hit error 5.
                        break;
                    }

                    // The chosen folder is stored and saved only when nothing has failed so far.
                    // Any error from storing it is cleared right after, so saving settings can
                    // never trigger the retry or the error report below.
                    if (Information.Err().Number == 0)
                    {
                        RunStatement(110, () => mMain.objUISettings.EmailDestinationFolder = mFileHandling.fncGetFolderPath(SaveFileDialog1.FileName));
                        RunStatement(120, () => mMain.objUISettings.SaveUICommon());

                        DebugBreadCrumb = 130;
                        ProjectData.ClearProjectError();
                    }

                    // A failure reading FileName is recorded here, and it is the last recorded
                    // error the checks below can see.
                    RunStatement(140, () => strFile = SaveFileDialog1.FileName);

                    DebugBreadCrumb = 150;
                    if (Information.Err().Number == 5)
                    {
                        // intRetry goes 0→1→2→3 over three retries. A fourth error 5 finds 3,
                        // falls through to the critical message and returns null.
                        if (intRetry <= 2)
                        {
                            DebugBreadCrumb = 160;
                            Information.Err().Clear();
                            DebugBreadCrumb = 170;
                            intRetry = checked(intRetry + 1);
                            // The message shows the filename argument passed in, not the name
                            // typed in the dialog.
                            RunStatement(180, () => Interaction.MsgBox(filename + "\r\n\r\nPath is too long. Try with a shorter name.", MsgBoxStyle.Exclamation, null));
                            DebugBreadCrumb = 190;
                            continue;
                        }

                        RunStatement(210, () => Interaction.MsgBox("Cannot Output because of the following error:\r\n" + Information.Err().Description, MsgBoxStyle.Critical, null));
                        DebugBreadCrumb = 220;
                        Information.Err().Clear();
                        DebugBreadCrumb = 230;
                        return Result;
                    }

                    DebugBreadCrumb = 260;
                    // Any other recorded error goes to the global handler, and the method returns
                    // null. Erl reports the breadcrumb of the statement that failed, because
                    // SetProjectError stored it.
                    if (Information.Err().Number != 0)
                    {
                        RunStatement(320, () => mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.SaveFileToDisk"));
                        return Result;
                    }

                    break;
                }

                DebugBreadCrumb = 290;
                // Clearing here keeps the recorded-error state from leaking into a caller's later
                // Err() checks.
                Information.Err().Clear();
                DebugBreadCrumb = 300;
                Result = strFile;
            }
            catch (Exception ex)
            {
                // Only failures before recording mode, or in statements not wrapped by
                // RunStatement, reach this catch.
                ProjectData.SetProjectError(ex, DebugBreadCrumb);
                DebugBreadCrumb = 320;
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.SaveFileToDisk");
                ProjectData.ClearProjectError();
            }

            return Result;
        }

        /// <summary>
        /// Shows the open dialog, starting in the remembered PST folder when it exists. It returns
        /// the selected file names, or null when the dialog is cancelled or an error occurs.
        /// </summary>
        public string[] OpenFileFromDisk(string strFilter)
        {
            int DebugBreadCrumb = 0;
            string[] Result = null;
            try
            {
                DebugBreadCrumb = 10;
                ProjectData.ClearProjectError();
                DebugBreadCrumb = 20;
                string[] arrFiles = null;
                DebugBreadCrumb = 30;
                if (My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.strPSTFolder))
                {
                    DebugBreadCrumb = 40;
                    OpenFileDialog1.InitialDirectory = mMain.objUISettings.strPSTFolder;
                    DebugBreadCrumb = 50;
                }

                DebugBreadCrumb = 60;
                OpenFileDialog1.Filter = strFilter;
                DebugBreadCrumb = 70;
                // The file name is cleared so that no name from an earlier use of the shared
                // dialog is preselected.
                OpenFileDialog1.FileName = "";
                DebugBreadCrumb = 80;
                if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DebugBreadCrumb = 90;
                    arrFiles = OpenFileDialog1.FileNames;
                    DebugBreadCrumb = 100;
                    string arrFolder = "";
                    DebugBreadCrumb = 110;
                    // Only the first selected file's folder is remembered, and only if that file
                    // exists on disk. The new folder is saved right away, not at close.
                    if (arrFiles.Count() > 0)
                    {
                        DebugBreadCrumb = 120;
                        arrFolder = arrFiles[0];
                        DebugBreadCrumb = 130;
                        if (My.MyProject.Computer.FileSystem.FileExists(arrFolder))
                        {
                            DebugBreadCrumb = 140;
                            mMain.objUISettings.strPSTFolder = mFileHandling.fncGetFolderPath(arrFolder);
                            DebugBreadCrumb = 150;
                            mMain.objUISettings.SaveUICommon();
                            DebugBreadCrumb = 160;
                        }

                        DebugBreadCrumb = 170;
                    }

                    DebugBreadCrumb = 180;
                }

                DebugBreadCrumb = 190;
                Result = arrFiles;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex, DebugBreadCrumb);
                DebugBreadCrumb = 210;
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.OpenFileFromDisk");
                ProjectData.ClearProjectError();
            }

            return Result;
        }

        /// <summary>
        /// Runs the license check before any settings are read. If the user is still unlicensed
        /// after the nag dialog, Application.Exit is called. _trialMode is set to false only for a
        /// licensed user. Licensing exceptions are shown by the common handler, and loading then
        /// continues.
        /// </summary>
        private void fMain_Load(object sender, EventArgs e)
        {
            try
            {
                LorsaRix.Licensing.LicensingLibrary licLib = new LorsaRix.Licensing.LicensingLibrary(
                    _productCode,
                    _productName,
                    _webSite,
                    string.Empty,
                    string.Empty);

                licLib.TrialDays = _trialDays;
                licLib.CheckLicense();
                if (licLib.LicensedUser == false)
                {
                    var nag = new LorsaRix.Common.Gui.frmNag(licLib, "http://lorsarix.com");
                    nag.ShowDialog(this);
                    // CheckLicense runs again because the nag dialog is given the licensing
                    // object. Application.Exit does not end this method, so the settings block
                    // below still runs.
                    if (licLib.CheckLicense() is false)
                    {
                        System.Windows.Forms.Application.Exit();
                    }

                    if (licLib.LicensedUser is true)
                    {
                        _trialMode = false;
                    }
                }
                else _trialMode = false;
            }
            catch (Exception ex)
            {
                Common.Gui.GuiException.HandleException(ex);
            }

            int DebugBreadCrumb = 0;
            try
            {
                ProjectData.ClearProjectError();
                // blnFinishedLoading is false while ReadUISettings fills the controls and true
                // afterwards. Because ReadUISettings catches its own exceptions, the flag becomes
                // true even when reading stopped partway.
                blnFinishedLoading = false;
                ReadUISettings();
                blnFinishedLoading = true;
                DebugBreadCrumb = 240;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex, DebugBreadCrumb);
                DebugBreadCrumb = 250;
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.fMain_Load");
                ProjectData.ClearProjectError();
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

        /// <summary>
        /// Creates a fresh objUISettings, replacing any earlier instance, and loads the saved
        /// values into it. It then applies them to the preview checkbox, title, list columns,
        /// window size and state, preview orientation, splitters, sort and tree icons. The columns
        /// are added rather than replaced, so every call adds another set.
        /// </summary>
        private void ReadUISettings()
        {
            int DebugBreadCrumb = 0;
            try
            {
                DebugBreadCrumb = 10;
                ProjectData.ClearProjectError();
                DebugBreadCrumb = 20;
                mMain.objUISettings = new cUISettings();
                DebugBreadCrumb = 30;
                mMain.objUISettings.ReadUICommon();
                // Any nonzero stored value checks the preview box; zero unchecks it.
                chkEmailPreview.Checked = mMain.objUISettings.intEmailPreview != 0;
                subEmailPreview();
                DebugBreadCrumb = 40;
                string CurIndex = "";
                DebugBreadCrumb = 50;
                if (mLicense.blnRegistered == true)
                {
                    DebugBreadCrumb = 60;
                    CurIndex = "LORSARIX";
                    DebugBreadCrumb = 70;
                }
                else
                {
                    DebugBreadCrumb = 80;
                    CurIndex = "FREE EDITION";
                    DebugBreadCrumb = 90;
                }

                DebugBreadCrumb = 100;
                lblVersion.Text = CurIndex;
                DebugBreadCrumb = 110;
                // The title joins the version, the edition label chosen above and the bitness
                // text, e.g. "(version) FREE EDITION bitness" after the product name.
                Text = "LorsaRix PST to PDF Converter (" + mFunctions.fncAppVersion() + ") " + CurIndex + " " + mRedemption.GetBitness();
                DebugBreadCrumb = 120;
                int intSubject = mMain.objUISettings.Col_Subject;
                DebugBreadCrumb = 130;
                int intFrom = mMain.objUISettings.Col_From;
                DebugBreadCrumb = 140;
                int intTo = mMain.objUISettings.Col_To;
                DebugBreadCrumb = 150;
                int intReceived = mMain.objUISettings.Col_Received;
                DebugBreadCrumb = 160;
                int intSize = mMain.objUISettings.Col_Size;
                DebugBreadCrumb = 170;
                int intAttachments = mMain.objUISettings.Col_Attachments;
                DebugBreadCrumb = 180;
                int intType = mMain.objUISettings.Col_MessageClass;
                DebugBreadCrumb = 190;
                // A stored width of zero is treated as unset and replaced by a default: 200 for
                // Subject and Received, 150 for From and To, and 100 for Size, Attachments and
                // Type. Nonzero values, negative ones included, are used unchanged.
                if (intSubject == 0)
                {
                    intSubject = 200;
                }

                DebugBreadCrumb = 200;
                if (intFrom == 0)
                {
                    intFrom = 150;
                }

                DebugBreadCrumb = 210;
                if (intTo == 0)
                {
                    intTo = 150;
                }

                DebugBreadCrumb = 220;
                if (intReceived == 0)
                {
                    intReceived = 200;
                }

                DebugBreadCrumb = 230;
                if (intSize == 0)
                {
                    intSize = 100;
                }

                DebugBreadCrumb = 240;
                if (intAttachments == 0)
                {
                    intAttachments = 100;
                }

                DebugBreadCrumb = 250;
                if (intType == 0)
                {
                    intType = 100;
                }

                DebugBreadCrumb = 260;
                System.Windows.Forms.ColumnHeader ColX = null;
                DebugBreadCrumb = 270;
                var withBlock = lvEmails;
                DebugBreadCrumb = 280;
                // Each column's Name and Tag both hold the settings property name its width came
                // from, and the columns appear in this order.
                withBlock.Columns.Add("Col_Subject", "Subject", intSubject).Tag = "Col_Subject";
                DebugBreadCrumb = 290;
                withBlock.Columns.Add("Col_From", "From", intFrom).Tag = "Col_From";
                DebugBreadCrumb = 300;
                withBlock.Columns.Add("Col_To", "To", intTo).Tag = "Col_To";
                DebugBreadCrumb = 310;
                withBlock.Columns.Add("Col_Received", "Received", intReceived).Tag = "Col_Received";
                DebugBreadCrumb = 320;
                withBlock.Columns.Add("Col_Size", "Size", intSize).Tag = "Col_Size";
                DebugBreadCrumb = 330;
                // The Attachments column is kept in ColX so its text can be centred after it is
                // added.
                ColX = withBlock.Columns.Add("Col_Attachments", "Attachments", intAttachments);
                DebugBreadCrumb = 340;
                ColX.Tag = "Col_Attachments";
                DebugBreadCrumb = 350;
                ColX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                DebugBreadCrumb = 360;
                withBlock.Columns.Add("Col_MessageClass", "Type", intType).Tag = "Col_MessageClass";
                DebugBreadCrumb = 370;
                withBlock = null;
                DebugBreadCrumb = 380;
                int iWidth = mMain.objUISettings.Form_Width;
                DebugBreadCrumb = 390;
                int iHeight = mMain.objUISettings.Form_Height;
                DebugBreadCrumb = 400;
                // A saved size below 800 by 500 is raised to that minimum on each axis separately,
                // e.g. 640 by 600 becomes 800 by 600.
                if (iWidth < 800)
                {
                    iWidth = 800;
                }

                DebugBreadCrumb = 410;
                if (iHeight < 500)
                {
                    iHeight = 500;
                }

                DebugBreadCrumb = 420;
                // The stored integer is cast straight to FormWindowState. A minimized state is
                // turned back to Normal, and in that case the saved width and height are not
                // applied.
                WindowState = (System.Windows.Forms.FormWindowState)mMain.objUISettings.WindowState;
                DebugBreadCrumb = 430;
                if (WindowState == System.Windows.Forms.FormWindowState.Minimized)
                {
                    DebugBreadCrumb = 440;
                    this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    DebugBreadCrumb = 450;
                }
                else
                {
                    DebugBreadCrumb = 460;
                    this.Width = iWidth;
                    DebugBreadCrumb = 470;
                    this.Height = iHeight;
                    DebugBreadCrumb = 480;
                }

                DebugBreadCrumb = 490;
                if (mMain.objUISettings.blnVerticalPreview)
                {
                    DebugBreadCrumb = 500;
                    cbVertical.Checked = true;
                    DebugBreadCrumb = 510;
                }
                else
                {
                    DebugBreadCrumb = 520;
                    cbHorizontal.Checked = true;
                    DebugBreadCrumb = 530;
                }

                DebugBreadCrumb = 540;
                // The list splitter is always restored, but the preview splitter only when the
                // preview checkbox is checked.
                tblMain.SplitterDistance = mMain.objUISettings.intSplitterPST;
                if (chkEmailPreview.Checked == true)
                {
                    DebugBreadCrumb = 550;
                    tblRight.SplitterDistance = mMain.objUISettings.intSplitterPreview;
                }

                DebugBreadCrumb = 560;
                // Sorting is reapplied only when a sorting column is already set. lvEmails goes
                // through a local because the call takes it by ref, and whatever the call leaves
                // there is assigned back.
                if (m_SortingColumn != null)
                {
                    DebugBreadCrumb = 570;
                    var Div = lvEmails;
                    mListViewFunctions.lvwBooks_ColumnClick(ref Div, ref m_SortingColumn, m_SortingColumn.Index);
                    lvEmails = Div;
                    DebugBreadCrumb = 580;
                }

                DebugBreadCrumb = 590;
                // The folder tree gets its small icon list here, once settings and layout are in
                // place.
                tvFolders.ImageList = il16;
                DebugBreadCrumb = 600;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex, DebugBreadCrumb);
                DebugBreadCrumb = 610;
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.ReadUISettings");
                ProjectData.ClearProjectError();
            }
        }
    }
}
