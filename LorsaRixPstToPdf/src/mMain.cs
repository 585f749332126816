/*
 * Turns one email's temporary content into a PDF through Word automation, then handles the email's
 * attachments according to the export mode in mGlobal.intAttachmentType. Depending on the mode,
 * attachments are converted and merged, embedded as files inside the PDF, or copied next to it,
 * and then page numbers, a footer and watermark or password steps are applied. All inputs and the
 * main output path live in shared mGlobal state, and several steps replace
 * mGlobal.strOutputEmailPdfFile with the path returned by the previous call, so the order of calls
 * matters. After the main block, each cleanup and renaming step runs on its own, so one failure
 * does not stop the steps after it.
 */
namespace LorsaRix.PstToPdf
{
    using global::LorsaRix.PstToPdfHelper;

    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic.FileIO;

    using System;
    using System.ComponentModel;

    public static partial class mMain
    {

        public static void ProcessEmailToPdf(ref BackgroundWorker BackgroundWorker1, ref DoWorkEventArgs e)
        {
            // Holds the path or paths that AttachmentsToPDF returns; several paths come back
            // joined by CRLF.
            string strReturnFile = "";
            // Filled either by AttachmentsToPDF through ref or by the Bytescout branch; the
            // cleanup step later moves the email PDF into this folder when it is set.
            string mstrEmailAttachmentsDir = "";
            string strAttachmentTitles = "";
            int intAttachmentsConverted = 0;
            // True only in PDF_GS_Merged mode; it is passed to the Word conversion and also
            // selects the merged post-processing branch below.
            bool mblnUseWordFormatFile = false;

            // Resets the VB error state so that the description read in the catch block refers
            // only to this run.
            ProjectData.ClearProjectError();
            try
            {
                // An empty target path stops the method here, before any cleanup, so the temporary
                // folders are left in place.
                if (Operators.CompareString(mGlobal.strOutputEmailPdfFile, "", false) == 0)
                {
                    if (mGlobal.blnDebugMode)
                    {
                        Interaction.MsgBox("Error 105 - OriginDestinationFile is empty '" + mGlobal.strOutputEmailPdfFile + "'", MsgBoxStyle.OkOnly, null);
                    }
                    return;
                }

                if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.PDF_GS_Merged)
                {
                    mblnUseWordFormatFile = true;
                }

                // The converter returns the path it actually wrote, and the trimmed result
                // replaces the global that every later step reads.
                mGlobal.strOutputEmailPdfFile = Strings.Trim(mWordAutomation.fncConvertRTF2WordDocuments(mGlobal.strHTMLTempPathForEmail, mGlobal.strOutputEmailPdfFile, mblnUseWordFormatFile, false, 0f, 0f));

                // Waits once for one second if the file is not visible yet; nothing checks again,
                // and processing continues either way.
                if (!My.MyProject.Computer.FileSystem.FileExists(mGlobal.strOutputEmailPdfFile))
                {
                    System.Threading.Thread.Sleep(1000);
                }

                if (Operators.CompareString(mGlobal.strOutputEmailPdfFile, "", false) == 0 && mGlobal.blnDebugMode)
                {
                    Interaction.MsgBox("Error 103 - PDF file Failed to be generated from Word '" + mGlobal.strOutputEmailPdfFile + "'", MsgBoxStyle.OkOnly, null);
                }

                // Only modes other than WordWrite and Bytescout convert attachments here; those
                // two modes work on the raw attachment files further down.
                if (mGlobal.intAttachmentType != mGlobal.enPDFExportMode.PDF_WordWrite && mGlobal.intAttachmentType != mGlobal.enPDFExportMode.PDF_Bytescout)
                {
                    strReturnFile = mExportToWordApp.AttachmentsToPDF(mGlobal.strOutputEmailPdfFile, mGlobal.strAttachmentsTempFolder, ref BackgroundWorker1, ref e, 1, "", ref strAttachmentTitles, false, ref intAttachmentsConverted, ref mstrEmailAttachmentsDir);
                }

                // Merged mode: unsupported attachments are embedded, then the footer is added,
                // then the watermark and password step runs with true, and its returned path
                // becomes the new output path.
                if (mblnUseWordFormatFile)
                {
                    if (Operators.CompareString(mGlobal.strOutputEmailPdfFile, "", false) != 0)
                    {
                        if (mGlobal.blnDebugMode && My.MyProject.Computer.FileSystem.FileExists(mGlobal.strOutputEmailPdfFile))
                        {
                            Interaction.MsgBox("Error 104 - OriginDestinationFile exists before sanitized action '" + mGlobal.strOutputEmailPdfFile + "'", MsgBoxStyle.OkOnly, null);
                        }

                        if (Operators.CompareString(mGlobal.strOutputEmailPdfFile, "", false) != 0)
                        {
                            mPdfMerger.EmbedUnsupportedAttachmentsToPdf(mGlobal.strAttachmentsTempFolder, mGlobal.strOutputEmailPdfFile);
                            mPdfMerger.AddPageNumberAndFooterCaption(mGlobal.strOutputEmailPdfFile);
                            mGlobal.strOutputEmailPdfFile = mPdfMerger.ProcessWatermarkPasswordAction(mGlobal.strOutputEmailPdfFile, true);
                        }
                    }
                }
                else
                {
                    // Attachment handling needs a temporary attachments folder, but the footer and
                    // watermark steps after this block run even without one.
                    if (Operators.CompareString(mGlobal.strAttachmentsTempFolder, "", false) != 0)
                    {
                        if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.PDF_WordWrite)
                        {
                            int n = 0;
                            // GetAttachmentsInfo returns the file list and sets n to its count;
                            // nothing is embedded when n is zero.
                            string[] arrAttachmentsList = (string[])GetAttachmentsInfo(mGlobal.strAttachmentsTempFolder, ref n);
                            if (n > 0)
                            {
                                mPdfMerger.EmbedAttachmentToExistingPdfFile(mGlobal.strOutputEmailPdfFile, arrAttachmentsList, "", 1, "");
                            }
                        }
                        else if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.PDF_Bytescout)
                        {
                            string strAttachmentPath = "";
                            int n = 0;
                            // By default the attachments are copied into the same folder as the
                            // email PDF.
                            strAttachmentPath = mFileHandling.fncGetFolderPath(mGlobal.strOutputEmailPdfFile);
                            string[] arrAttachmentsList = (string[])GetAttachmentsInfo(mGlobal.strAttachmentsTempFolder, ref n);
                            if (n > 0)
                            {
                                // The subfolder name comes from the output path with its extension
                                // removed. The folder path is shortened to leave room for the
                                // suffix before the suffix is added: 5 characters for "_PDFs" or
                                // 12 for "_Attachments".
                                if (mGlobal.objGlobalSettings.intOutputToSubFolder != 0)
                                {
                                    string mstrSubfolderName = mFileHandling.GetFileNameWithoutExtension(mFileHandling.GetFolderNameFromPath(mGlobal.strOutputEmailPdfFile));
                                    string mstrCurrentFolderpath = mFileHandling.fncClearEndSlash(strAttachmentPath) + "\\" + mstrSubfolderName;
                                    if (mGlobal.objGlobalSettings.intOutputEmailPDFToSubFolder != 0)
                                    {
                                        mstrCurrentFolderpath = mFileHandling.GetTruncatedFullFolderPath(mstrCurrentFolderpath, Strings.Len("_PDFs"));
                                        strAttachmentPath = mFileHandling.fncClearEndSlash(mstrCurrentFolderpath) + "_PDFs";
                                    }
                                    else
                                    {
                                        mstrCurrentFolderpath = mFileHandling.GetTruncatedFullFolderPath(mstrCurrentFolderpath, Strings.Len("_Attachments"));
                                        strAttachmentPath = mFileHandling.fncClearEndSlash(mstrCurrentFolderpath) + "_Attachments";
                                    }
                                    // Recorded only when subfolder output is on; this is what
                                    // allows the later move of the email PDF.
                                    mstrEmailAttachmentsDir = strAttachmentPath;
                                }

                                // Copies also happen when subfolder output is off, and then go
                                // into the PDF's own folder, with mGlobal.strAttachmentPrefix
                                // passed along.
                                mPdfMerger.CopyAttachmentsToDestinationFolder(strAttachmentPath, arrAttachmentsList, mGlobal.strAttachmentPrefix);
                            }
                        }
                        else if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.PDF_Structure_Preserved)
                        {
                            // Embeds into the file returned by AttachmentsToPDF if that path
                            // exists; a multi-line list of paths is not an existing file, so it
                            // falls back to the email PDF.
                            if (My.MyProject.Computer.FileSystem.FileExists(strReturnFile))
                            {
                                mPdfMerger.EmbedUnsupportedAttachmentsToPdf(mGlobal.strAttachmentsTempFolder, strReturnFile);
                            }
                            else
                            {
                                mPdfMerger.EmbedUnsupportedAttachmentsToPdf(mGlobal.strAttachmentsTempFolder, mGlobal.strOutputEmailPdfFile);
                            }
                        }
                        else
                        {
                            mPdfMerger.EmbedUnsupportedAttachmentsToPdf(mGlobal.strAttachmentsTempFolder, mGlobal.strOutputEmailPdfFile);
                        }
                    }

                    // Runs in every non-merged mode, passing false to the watermark step where the
                    // merged branch passes true.
                    mPdfMerger.AddPageNumberAndFooterCaption(mGlobal.strOutputEmailPdfFile);
                    mGlobal.strOutputEmailPdfFile = mPdfMerger.ProcessWatermarkPasswordAction(mGlobal.strOutputEmailPdfFile, false);

                    // In structure-preserved mode the returned attachment file gets the same
                    // footer and watermark treatment.
                    if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.PDF_Structure_Preserved)
                    {
                        mPdfMerger.AddPageNumberAndFooterCaption(strReturnFile);
                        strReturnFile = mPdfMerger.ProcessWatermarkPasswordAction(strReturnFile, false);
                    }
                }

                // Reached only when nothing above threw; after an exception the HTML temp folder
                // is not deleted.
                mWordAutomation.subDeleteTempFilesFolder(mGlobal.strHTMLTempPathForEmail);
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                // Hands the error description and number to the global handler, then returns,
                // which skips every cleanup step below.
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.ProcessEmailToPdf");
                ProjectData.ClearProjectError();
                return;
            }

            ProjectData.ClearProjectError();

            // Each step is wrapped so an exception is recorded as the project error and the next
            // step still runs.
            ResumeNext(() =>
            {
                if (My.MyProject.Computer.FileSystem.DirectoryExists(mGlobal.strAttachmentsTempFolder))
                {
                    // Deletes permanently instead of sending to the recycle bin, and shows only
                    // error dialogs.
                    My.MyProject.Computer.FileSystem.DeleteDirectory(mGlobal.strAttachmentsTempFolder, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                }
            });

            // Clears any error left by the deletion, so the error state reflects only the steps
            // that follow.
            Information.Err().Clear();

            // If the rename throws, the assignment is skipped and the global keeps its previous
            // path.
            ResumeNext(() => mGlobal.strOutputEmailPdfFile = mPdfMerger.RenameOutputTmpToPdf(mGlobal.strOutputEmailPdfFile));

            ResumeNext(() =>
            {
                // The move needs both subfolder settings on, a recorded attachments folder, and
                // that folder present on disk. It overwrites an existing file, and the global is
                // updated only after the move succeeds.
                if (mGlobal.objGlobalSettings.intOutputToSubFolder != 0 && mGlobal.objGlobalSettings.intOutputEmailPDFToSubFolder != 0)
                {
                    if (Operators.CompareString(mstrEmailAttachmentsDir, "", false) != 0)
                    {
                        if (My.MyProject.Computer.FileSystem.DirectoryExists(mstrEmailAttachmentsDir))
                        {
                            string mstrEmailFilePathInAttachmentsDir = mFileHandling.fncClearEndSlash(mstrEmailAttachmentsDir) + "\\" + mFileHandling.fncGetFileName(mGlobal.strOutputEmailPdfFile);
                            mstrEmailFilePathInAttachmentsDir = mFileHandling.GetTruncatedFullFilePath(mstrEmailFilePathInAttachmentsDir);
                            My.MyProject.Computer.FileSystem.MoveFile(mGlobal.strOutputEmailPdfFile, mstrEmailFilePathInAttachmentsDir, true);
                            mGlobal.strOutputEmailPdfFile = mstrEmailFilePathInAttachmentsDir;
                        }
                    }
                }
            });

            // In these modes strReturnFile may hold several paths; each is renamed on its own and
            // the results are joined again with CRLF.
            if (mGlobal.intAttachmentType != mGlobal.enPDFExportMode.PDF_Structure_Preserved)
            {
                if (Strings.InStr(strReturnFile, "\r\n", CompareMethod.Binary) > 0)
                {
                    string[] arrReturnFiles = Strings.Split(strReturnFile, "\r\n", -1, CompareMethod.Binary);
                    strReturnFile = "";
                    foreach (string mtempfile in arrReturnFiles)
                    {
                        // A per-item copy lets the lambda update it, and if the rename fails the
                        // original name stays in the rebuilt list.
                        string mstrTempFileName = mtempfile;
                        ResumeNext(() => mstrTempFileName = mPdfMerger.RenameOutputTmpToPdf(mstrTempFileName));
                        // The first entry is added without a leading separator, so "a" and "b"
                        // rebuild as "a\r\nb".
                        if (Operators.CompareString(strReturnFile, "", false) == 0)
                        {
                            strReturnFile = mstrTempFileName;
                        }
                        else
                        {
                            strReturnFile = strReturnFile + "\r\n" + mstrTempFileName;
                        }
                    }
                }
                else
                {
                    ResumeNext(() =>
                    {
                        // A single path is renamed only if the file exists; otherwise it is
                        // cleared to empty.
                        if (My.MyProject.Computer.FileSystem.FileExists(strReturnFile))
                        {
                            strReturnFile = mPdfMerger.RenameOutputTmpToPdf(strReturnFile);
                        }
                        else
                        {
                            strReturnFile = "";
                        }
                    });
                }
            }
            else
            {
                // Structure-preserved mode renames without checking first that the file exists.
                ResumeNext(() => strReturnFile = mPdfMerger.RenameOutputTmpToPdf(strReturnFile));
            }

            // Runs the action and stores any exception as the project error instead of rethrowing,
            // so the error state holds only the last failure.
            void ResumeNext(Action action)
            {
                try
                {
                    action();
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                }
            }
        }
    }
}
