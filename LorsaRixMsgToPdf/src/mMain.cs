/*
 * Runs the MSG to PDF Converter: Main reads the settings, starts the Redemption session, evaluates
 * the licence and then blocks on the main form until it closes. The export methods take the
 * progress dialog's BackgroundWorker, report progress through it and stop when cancellation is
 * pending. Each message is loaded from a .msg, or imported from an .eml, and written as HTML with
 * its attachments saved to a temp folder. It is converted to PDF, and subExportAttachments then
 * handles the attachments by the mode in mGlobal.intAttachmentType. Much state passes through
 * mGlobal fields, such as the subject, the attachment prefix and the output paths, so each is set
 * before the call that reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using LorsaRix.MsgToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.MsgToPdf
{
    /// <summary>
    /// The start of the MSG to PDF Converter, and the PDF exports that its progress dialog runs. The
    /// EML to PDF Converter is started and run by it too.
    /// </summary>
    public static class mMain
    {
        public static fProgress frmOutlookAlert = null;

        /// <summary>
        /// Holds the main form only while its dialog is open; Main sets it back to null once
        /// ShowDialog returns.
        /// </summary>
        public static fMain frmMain = null;

        /// <summary>
        /// The message files of a batch export, by path.
        /// </summary>
        public static Dictionary<string, string> colItems = new Dictionary<string, string>();

        public static cUISettings objUISettings = new cUISettings();

        /// <summary>
        /// Windows Forms dialogs and the COM session both need a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            try
            {
                ProjectData.ClearProjectError();
                System.Windows.Forms.Application.EnableVisualStyles();

                // The settings are read before the licence is evaluated from them.
                mGlobal.objGlobalSettings = new cSettings();
                // The session is started after the settings are read and before any export can use
                // mRedemption.objRdoSession.
                mGlobal.objGlobalSettings.ReadSettings();
                mRedemption.StartRdoSession();
                // With no licence XML in the settings, subMarkItem(false) is called before the
                // licence is read.
                if (mGlobal.objGlobalSettings.strLicenseXML == "")
                {
                    mLicense.subMarkItem(false);
                }
                mLicense.subGetLicense();

                frmMain = new fMain();
                // ShowDialog blocks until the main form closes, so the cleanup below runs once, at
                // the end of the program.
                frmMain.ShowDialog();
                frmMain = null;
                colItems.Clear();
                // Dropping the session reference here ends its use by this class once the main
                // form is gone.
                mRedemption.objRdoSession = null;
            }
            catch (Exception exc)
            {
                // SetProjectError puts the exception into the VB Err object, so Err().Description
                // and Err().Number passed to the handler describe this exception.
                ProjectData.SetProjectError(exc);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.Main");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Opens the settings on a tab.
        /// </summary>
        public static void subShowSettings(int intTab)
        {
            fSettings frmSettings = new fSettings();
            // The tab index is set before ShowDialog, which blocks until the settings dialog
            // closes.
            frmSettings.intTab = intTab;
            frmSettings.ShowDialog();
        }

        public static void OpenHelpPDFFile()
        {
            // The trailing slash is removed from the app folder before the backslash is added, so
            // no double separator is built. If the help file is missing, nothing happens.
            string strHelpFile = mFileHandling.fncClearEndSlash(mFileHandling.GetAppFolderPath()) + "\\MsgToPdfConverter.pdf";
            if (My.MyProject.Computer.FileSystem.FileExists(strHelpFile))
            {
                mFileHandling.ExecuteShell(strHelpFile);
            }
        }

        /// <summary>
        /// Loads the watermark and security profiles that the settings choose, while the trial lasts.
        /// </summary>
        public static void InitializeWatermarkSecurity()
        {
            // Both profiles are reset first, so a profile from an earlier call is not kept when
            // the trial is over or a template name is blank.
            mGlobal.PDFWatermark = default(mSecurityWatermark.sPDFWatermark);
            mGlobal.PDFSecurity = default(mSecurityWatermark.sPDFSecurity);
            // Templates are loaded only while the trial is not over; otherwise both profiles stay
            // at their defaults.
            if (!mLicense.IsTrialOver())
            {
                if (Strings.Trim(mGlobal.objGlobalSettings.DefaultTemplateWatermark1) != "")
                {
                    mGlobal.PDFWatermark = mTemplatesWatermark.LoadTemplateWatermark(mSecurityWatermark.GetTemplatePath(Strings.Trim(mGlobal.objGlobalSettings.DefaultTemplateWatermark1), mSecurityWatermark.WATERMARK_EXTENSION));
                }
                if (Strings.Trim(mGlobal.objGlobalSettings.DefaultTemplateSecurity1) != "")
                {
                    mGlobal.PDFSecurity = mTemplatesSecurity.LoadTemplateSecurity(mSecurityWatermark.GetTemplatePath(Strings.Trim(mGlobal.objGlobalSettings.DefaultTemplateSecurity1), mSecurityWatermark.SECURITY_EXTENSION));
                }
            }
            // The flag is true if any one of these holds: the watermark text lines, joined, are
            // not blank; an image watermark has a path; or an enabled password is not empty. For
            // example, text lines "" and " " join to " ", which trims to "", so the text alone
            // leaves the flag false.
            mGlobal.blnPasswordOrWatermarkAction = (mGlobal.PDFWatermark.watermarkText != null && string.Join("", mGlobal.PDFWatermark.watermarkText).Trim() != "")
                || (mGlobal.PDFWatermark.WatermarkType == mSecurityWatermark.enWatermarkType.Image && (mGlobal.PDFWatermark.WatermarkImagePath ?? "") != "")
                || (mGlobal.PDFSecurity.blnOpenPassword && (mGlobal.PDFSecurity.strOpenPassword ?? "") != "")
                || (mGlobal.PDFSecurity.blnPermissionsPassword && (mGlobal.PDFSecurity.strPermissionsPassword ?? "") != "");
        }

        /// <summary>
        /// Exports the previewed message, whose HTML and attachments SaveEmailToHtml prepared, to
        /// its PDF with the chosen attachment mode.
        /// </summary>
        public static void ProcessEmailToPdf(ref BackgroundWorker BackgroundWorker1, ref DoWorkEventArgs e)
        {
            try
            {
                // An empty output path means there is nothing to export, so it returns before any
                // progress is reported.
                if (mGlobal.strOutputEmailPdfFile == "")
                {
                    return;
                }
                BackgroundWorker1.ReportProgress(1, new mFileHandling.ControlWithText("Converting the e-mail to PDF ...", 1, mFileHandling.ControlWithText.eStatusBar.Parent));
                // The path returned by the conversion replaces the requested one, so the later
                // steps use the file it gives back.
                mGlobal.strOutputEmailPdfFile = mWordAutomation.fncConvertRTF2WordDocuments(mGlobal.strHTMLTempPathForEmail, mGlobal.strOutputEmailPdfFile, false, false, 0f, 0f);
                // blnFinish is true, so this single PDF gets its page numbers, footer, watermark
                // and passwords here.
                subExportAttachments(mGlobal.strOutputEmailPdfFile, mGlobal.strAttachmentsTempFolder, ref BackgroundWorker1, ref e, 1, true);
                // The temp folders are deleted only after the attachments have been handled,
                // because that step reads them.
                subDeleteTempFolders(mGlobal.strHTMLTempPathForEmail, mGlobal.strAttachmentsTempFolder);
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.ProcessEmailToPdf");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Exports the message (or .eml) files of colItems: a PDF each, named by the naming settings, into
        /// the destination folder; or all into one PDF with a bookmark each.
        /// </summary>
        public static void ProcesEmailsToPdfs(ref BackgroundWorker BackgroundWorker1, ref DoWorkEventArgs e)
        {
            try
            {
                if (mGlobal.objGlobalSettings == null)
                {
                    return;
                }
                string strWorkFolder = mGlobal.strPdfDestinationFolder;
                // When merging, the PDF for each e-mail goes to a new temp work folder, which is
                // deleted after the merge; otherwise it goes straight to the destination folder.
                if (mGlobal.blnMergeEmailsToOnePdf)
                {
                    strWorkFolder = mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + "\\" + mFileHandling.GenerateGUID();
                    Directory.CreateDirectory(strWorkFolder);
                }
                // The one-PDF path is always built, and named "Emails" when no name is set. In
                // extract mode the merge branch also uses it as the place beside which attachments
                // are copied.
                string strOnePdf = mFileHandling.fncClearEndSlash(mGlobal.strPdfDestinationFolder) + "\\" + mFileHandling.GetValidWindowsFileName(mGlobal.strOnePdfName == "" ? "Emails" : mGlobal.strOnePdfName) + mWordAutomation.CONST_PDF_EXTENSION;
                strOnePdf = mFileHandling.GetFileNamePathWithoutOverwriting(strOnePdf);
                List<string> colPdfs = new List<string>();
                List<string> colTitles = new List<string>();
                List<string> colEmbedded = new List<string>();
                // Filled in pairs: each e-mail's HTML path and then its attachments folder, read
                // two at a time after the merge.
                List<string> colTempFolders = new List<string>();
                int intCounter = 0;
                foreach (string strMsgFile in colItems.Keys)
                {
                    // Cancellation is checked before each message. After a break, a merge still
                    // runs for the PDFs already made.
                    if (BackgroundWorker1.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                    intCounter++;
                    // An .eml is imported into a new message; any other file is opened as .msg
                    // through the session. A null result skips the file, with the counter already
                    // advanced.
                    object objMsg = mWordAutomation.IsEmlFile(strMsgFile) ? fncImportEmlFile(strMsgFile) : NewLateBinding.LateGet(mRedemption.objRdoSession, null, "GetMessageFromMsgFile", new object[] { strMsgFile }, null, null, null);
                    if (objMsg == null)
                    {
                        continue;
                    }
                    // The subject is stored for the bookmark title, and the prefix is stored for
                    // subExportAttachments, which reads it when copying attachments.
                    mGlobal.strEmailSubjectFromAddin = Conversions.ToString(NewLateBinding.LateGet(objMsg, null, "Subject", new object[0], null, null, null));
                    mGlobal.strAttachmentPrefix = mDeriveNameFromOutlookItem.GetDefaultNameForAttachment(objMsg);
                    // The progress value is the counter, and the text shows it against the total,
                    // e.g. "Emails : 3 of 10".
                    BackgroundWorker1.ReportProgress(intCounter, new mFileHandling.ControlWithText("Emails : " + intCounter + " of " + colItems.Count, colItems.Count, mFileHandling.ControlWithText.eStatusBar.Parent));
                    string strPdf = mFileHandling.GetFileNamePathWithoutOverwriting(mFileHandling.fncClearEndSlash(strWorkFolder) + "\\" + mDeriveNameFromOutlookItem.GetDefaultNameForDocument(objMsg) + mWordAutomation.CONST_PDF_EXTENSION);
                    string strHtml = mWordAutomation.ReplaceinlineImageCIDToFilePath(objMsg, "");
                    // In message-only mode no attachments are saved and the folder is "", which
                    // subDeleteTempFolders skips.
                    string strAttachments = mGlobal.intAttachmentType == mGlobal.enPDFExportMode.pcOnlyMsg ? "" : mWordAutomation.subSaveAttachmentsToFolder(objMsg, mFileHandling.fncGetTempPath(), mFileHandling.GenerateGUID(), true, false, false, true, strHtml, false);
                    strPdf = mWordAutomation.fncConvertRTF2WordDocuments(strHtml, strPdf, false, false, 0f, 0f);
                    // Without merging, each e-mail is finished in full and its temp files are
                    // removed at once.
                    if (!mGlobal.blnMergeEmailsToOnePdf)
                    {
                        subExportAttachments(strPdf, strAttachments, ref BackgroundWorker1, ref e, intCounter, true);
                        subDeleteTempFolders(strHtml, strAttachments);
                    }
                    else
                    {
                        // Each e-mail's converted attachments follow it; embedded ones, and those
                        // not converted, go into the one PDF at the end, as merging keeps no
                        // embedded files.
                        if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.pcEmbedAttachments)
                        {
                            // In embed mode the files are only collected here. Their folders are
                            // kept until after they are embedded into the merged PDF.
                            colEmbedded.AddRange(mPdfMerger.GetAttachmentFiles(strAttachments));
                        }
                        else
                        {
                            mGlobal.enPDFExportMode enMode = mGlobal.intAttachmentType;
                            if (enMode == mGlobal.enPDFExportMode.pcAttachPdf)
                            {
                                // In attach-PDF mode the mode is set to the combine mode for this
                                // one call, so the converted attachments join the e-mail's PDF
                                // before the merge. It is then restored.
                                mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcCombineEmailAndAttachments;
                            }
                            // Extracted attachments go beside the one PDF: the work folder is deleted after the merge.
                            subExportAttachments(enMode == mGlobal.enPDFExportMode.pcExtractAttachments ? strOnePdf : strPdf, strAttachments, ref BackgroundWorker1, ref e, intCounter, false);
                            mGlobal.intAttachmentType = enMode;
                            // blnFinish is false in this call, so unconverted attachments are not
                            // embedded per e-mail; they are collected here for the one PDF
                            // instead.
                            if (mGlobal.objGlobalSettings.intEmbedUnsupportedAttachmentsInOriginalFormat != 0)
                            {
                                colEmbedded.AddRange(mPdfMerger.GetUnconvertedAttachments(strAttachments));
                            }
                        }
                        colPdfs.Add(strPdf);
                        // Titles are added in the same order as colPdfs, so each bookmark matches
                        // its PDF.
                        colTitles.Add("Email: " + mGlobal.strEmailSubjectFromAddin);
                        colTempFolders.Add(strHtml);
                        colTempFolders.Add(strAttachments);
                    }
                    // The COM message is released on every iteration that loaded one; skipped
                    // files have nothing to release.
                    mRedemption.ReleaseCOM(ref objMsg, true);
                }
                if (mGlobal.blnMergeEmailsToOnePdf && colPdfs.Count > 0)
                {
                    // The parameter joins the newline-separated PDF list, the matching titles and
                    // the output path with "|", followed by the trailing fields as written.
                    mPdfMerger.PerformPDFMerger(mWordAutomation.EncodeFriendlyCommandParameter(string.Join("\r\n", colPdfs)) + "|" + mWordAutomation.EncodeFriendlyCommandParameter(string.Join("\r\n", colTitles)) + "|" + mWordAutomation.EncodeFriendlyCommandParameter(strOnePdf) + "|0|0|0|0||");
                    // Finishing runs once, on the merged file, after the collected attachments are
                    // embedded into it.
                    mPdfMerger.EmbedAttachmentToExistingPdfFile(strOnePdf, colEmbedded.ToArray(), "", 1, "");
                    mPdfMerger.AddPageNumberAndFooterCaption(strOnePdf);
                    mPdfMerger.ProcessWatermarkPasswordAction(strOnePdf, false);
                    for (int intIndex = 0; intIndex < colTempFolders.Count; intIndex += 2)
                    {
                        subDeleteTempFolders(colTempFolders[intIndex], colTempFolders[intIndex + 1]);
                    }
                    // The work folder is removed with the per-e-mail PDFs still in it, after the
                    // temp folders have been deleted.
                    Directory.Delete(strWorkFolder, true);
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.ProcesEmailsToPdfs");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// An .eml file (of the EML to PDF Converter) read as RFC 822 into a new message.
        /// </summary>
        private static object fncImportEmlFile(string strEmlFile)
        {
            // A new message is created on a fresh GUID-named .msg path in the temp folder, and the
            // .eml content is then imported into it.
            object objMsg = NewLateBinding.LateGet(mRedemption.objRdoSession, null, "CreateMessageFromMsgFile", new object[] { mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + "\\" + mFileHandling.GenerateGUID() + ".msg" }, null, null, null);
            NewLateBinding.LateCall(objMsg, null, "Import", new object[] { strEmlFile, 1024 }, null, null, null, true);
            return objMsg;
        }

        /// <summary>
        /// Does with the attachments saved in the folder what the attachment mode asks: converts
        /// them to PDFs beside the e-mail's PDF, combined into one or merged into the e-mail's PDF,
        /// copies them beside it, or embeds them in it; attachments that are not converted are
        /// embedded where the settings keep them. Finishing adds page numbers, footer, watermark
        /// and passwords to the e-mail's PDF.
        /// </summary>
        private static void subExportAttachments(string strPdf, string strAttachmentsFolder, ref BackgroundWorker BackgroundWorker1, ref DoWorkEventArgs e, int intCounter, bool blnFinish)
        {
            // The attachment list is read once, before the mode is chosen.
            string[] arrAttachments = mPdfMerger.GetAttachmentFiles(strAttachmentsFolder);
            switch (mGlobal.intAttachmentType)
            {
                case mGlobal.enPDFExportMode.pcOnlyMsg:
                    break;
                case mGlobal.enPDFExportMode.pcExtractAttachments:
                    string strFolder = mFileHandling.fncGetFolderPath(strPdf);
                    // With the sub-folder setting on, the files go to a folder named after the
                    // PDF, e.g. C:\Out\Report.pdf gives C:\Out\Report_Attachments.
                    if (mGlobal.objGlobalSettings.intOutputToSubFolder != 0)
                    {
                        strFolder = mFileHandling.fncClearEndSlash(strFolder) + "\\" + mFileHandling.GetFileNameWithoutExtension(strPdf) + "_Attachments";
                    }
                    mPdfMerger.CopyAttachmentsToDestinationFolder(strFolder, arrAttachments, mGlobal.strAttachmentPrefix);
                    break;
                case mGlobal.enPDFExportMode.pcEmbedAttachments:
                    mPdfMerger.EmbedAttachmentToExistingPdfFile(strPdf, arrAttachments, "", 1, "");
                    break;
                // The remaining modes convert the attachments. Of the values AttachmentsToPDF
                // returns by ref, only strDestinationFolder is read here.
                default:
                    string strTitles = "";
                    int intConverted = 0;
                    string strDestinationFolder = "";
                    mExportToWordApp.AttachmentsToPDF(strPdf, strAttachmentsFolder, ref BackgroundWorker1, ref e, intCounter, "", ref strTitles, false, ref intConverted, ref strDestinationFolder);
                    if (blnFinish)
                    {
                        // Only when finishing; a merge collects unconverted attachments itself and
                        // embeds them into the one PDF.
                        mPdfMerger.EmbedUnsupportedAttachmentsToPdf(strAttachmentsFolder, strPdf);
                    }
                    // With the e-mail's PDF also going into the attachments' sub folder, it joins them.
                    if (blnFinish && strDestinationFolder != "" && mGlobal.objGlobalSettings.intOutputEmailPDFToSubFolder != 0 && File.Exists(strPdf))
                    {
                        string strMoved = mFileHandling.GetFileNamePathWithoutOverwriting(mFileHandling.fncClearEndSlash(strDestinationFolder) + "\\" + mFileHandling.fncGetFileName(strPdf));
                        File.Move(strPdf, strMoved);
                        strPdf = strMoved;
                    }
                    break;
            }
            if (blnFinish)
            {
                mPdfMerger.AddPageNumberAndFooterCaption(strPdf);
                mPdfMerger.ProcessWatermarkPasswordAction(strPdf, false);
            }
        }

        /// <summary>
        /// Deletes an e-mail's HTML with its folder, and the folder of its saved attachments.
        /// </summary>
        private static void subDeleteTempFolders(string strHtml, string strAttachmentsFolder)
        {
            mWordAutomation.subDeleteTempFilesFolder(strHtml);
            // An empty or already missing folder is skipped, so message-only mode, with no
            // attachments folder, causes no error.
            if (!string.IsNullOrEmpty(strAttachmentsFolder) && Directory.Exists(strAttachmentsFolder))
            {
                Directory.Delete(strAttachmentsFolder, true);
            }
        }
    }
}
