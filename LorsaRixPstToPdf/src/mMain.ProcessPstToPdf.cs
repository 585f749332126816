/*
 * Converts Outlook data files to PDF inside a BackgroundWorker, one data file at a time, and
 * reports progress as it goes. For each data file it walks that file's MAPI folders and passes
 * each folder to ConvertRdoFolderToPdf, which returns the folder's PDF list and fills titles,
 * attachment paths, captions and attachment folders through ref strings. When
 * mGlobal.blnMergePstToOnePdf is set, those per-folder results are joined with CRLF into
 * data-file-wide lists. After the last folder, the lists are merged into one PDF, attachments are
 * embedded, and page numbers and watermark or password steps are applied. Without merging, the
 * per-folder results are dropped after each folder.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using LorsaRix.PstToPdfHelper;
using LorsaRix.PstToPdf.My;

namespace LorsaRix.PstToPdf
{
    public static partial class mMain
    {

        /// <summary>
        /// Both the worker and its event args are passed by ref so that e.Cancel can be set on
        /// cancellation. SQL is passed unchanged to every ConvertRdoFolderToPdf call.
        /// </summary>
        public static void ProcessPstToPdf(ref BackgroundWorker BackgroundWorker1, ref DoWorkEventArgs e, string SQL = "")
        {
            // These values hold the current folder's paths and the current data file's merge
            // state; they are reused across loop iterations instead of being redeclared.
            string MAPIFolderPath = string.Empty; string PSTName = string.Empty; string PSTFilePath = string.Empty;
            string AttachmentOutputFolder = string.Empty;
            string strFolderAttachmentCaptions = string.Empty;
            string RDOFolderName = string.Empty; string RDOStoreID = string.Empty;
            // strPdfList, strPdfTitles and strSaveAsPdfMergeFilePath accumulate across the folders
            // of one data file and feed the single merge call.
            string strPdfList = string.Empty; string strPdfTitles = string.Empty; string strSaveAsPdfMergeFilePath = string.Empty;
            string strFolderProgressMessage = string.Empty;
            int intFolderCounter = 0;
            // Running total of CaptionFileSize over the merged folders, later passed as the size
            // argument when attachments are embedded.
            int PdfMergeRawArraySize = 0;
            int intTotalItemCount = 0;
            int CaptionFileSize = 0;

            string AttachmentPaths = string.Empty;
            string strAttachmentFolders = string.Empty;
            string strAttachmentCaptions = string.Empty;
            string strFolderPdfTitles = string.Empty; string strFolderAttachmentFolders = string.Empty; string strFolderPdfList = string.Empty;
            string strMsgAttachmentPaths = string.Empty;
            string strMainTempFolder = string.Empty; string strMergePstName = string.Empty; string strTempProgressMessage = string.Empty;

            // Holds the MAPI folder path to tag map of the data file currently being processed.
            Dictionary<string, string> dicMAPIFolder = null;
            int intPackedFolderCounter = 0;

            try
            {
                // Each key names one data file. Its value is a dictionary of MAPI folder paths,
                // and colPSTs maps the same key to a file name.
                foreach (string strFoldersCollection in colFoldersCollection.Keys)
                {

                    // Cancellation is checked before each data file. The return exits without
                    // merging the current data file.
                    if (BackgroundWorker1.CancellationPending == true)
                    {
                        e.Cancel = true;
                        return;
                    }


                    intPackedFolderCounter = intPackedFolderCounter + 1;
                    strTempProgressMessage = "(" + Conversions.ToString(intPackedFolderCounter) + " of " + Conversions.ToString(colFoldersCollection.Count) + ") Processing " + LorsaRix.PstToPdfHelper.mFileHandling.fncGetFileName(strFoldersCollection) + " ...";


                    dicMAPIFolder = colFoldersCollection[strFoldersCollection];

                    //get a unique temp folder to create the files in before merging
                    if (mGlobal.blnMergePstToOnePdf == true)
                    {
                        // Each data file gets a new GUID-named folder under the temp path, so
                        // intermediate PDFs from different data files never share a directory.
                        strMainTempFolder = mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + @"\" + mFileHandling.GenerateGUID();
                        MyProject.Computer.FileSystem.CreateDirectory(strMainTempFolder);
                        strMergePstName = colPSTs[strFoldersCollection];
                        // strSaveAsPdfMergeFilePath is only set when the mapped name is non-empty.
                        // Otherwise it starts empty for this data file. The merge below is skipped
                        // only while it is still empty.
                        strSaveAsPdfMergeFilePath = "";
                        if (Operators.CompareString(strMergePstName, "", false) != 0)
                        {
                            strSaveAsPdfMergeFilePath = mFileHandling.fncClearEndSlash(mGlobal.strPdfDestinationFolder) + @"\" + strMergePstName + ".pdf";
                        }
                    }


                    intFolderCounter = 0;

                    // The total is the number of folders in this data file and is used as the
                    // denominator in the folder progress text.
                    intTotalItemCount = dicMAPIFolder.Count;

                    //loop thru mapi folders
                    foreach (string strMAPIFolderPath in dicMAPIFolder.Keys)
                    {
                        // A break here only leaves the folder loop. The merge block below still
                        // runs for this data file before the outer loop's check returns.
                        if (BackgroundWorker1.CancellationPending == true)
                        {
                            e.Cancel = true;
                            break;
                        }

                        intFolderCounter = intFolderCounter + 1;
                        MAPIFolderPath = strMAPIFolderPath;
                        // The folder name and store ID are both parsed from the same tag value
                        // stored for this MAPI path.
                        RDOFolderName = GetPstFolderNameFromTag(dicMAPIFolder[strMAPIFolderPath]);
                        RDOStoreID = GetPstFolderStoreIDFromTag(dicMAPIFolder[strMAPIFolderPath]);

                        if (mGlobal.blnMergePstToOnePdf == false)
                        {
                            // Every occurrence of ".pst" is removed with a case-sensitive compare:
                            // "Archive.pst" becomes "Archive". The MAPI path segment \\Archive\ is
                            // then rewritten to \\Archive.pst\, and an output folder is created
                            // from that path under the destination folder.
                            PSTFilePath = colPSTs[strFoldersCollection];
                            PSTName = Strings.Replace(PSTFilePath, ".pst", "", 1, -1, CompareMethod.Binary);
                            string origMAPIFolderPath = Strings.Replace(MAPIFolderPath, "\\\\" + PSTName + "\\", "\\\\" + PSTFilePath + "\\", 1, -1, CompareMethod.Binary);
                            AttachmentOutputFolder = mOutlookCode.CreateFileFolderBasedOnMapiFolderPath(origMAPIFolderPath, mFileHandling.fncClearEndSlash(mGlobal.strPdfDestinationFolder));
                        }
                        else
                        {
                            // In merge mode every folder writes into the shared temp folder, so
                            // the later merge reads all of them from one place.
                            AttachmentOutputFolder = strMainTempFolder;
                        }


                        strFolderProgressMessage = Conversions.ToString(intFolderCounter) + " of " + Conversions.ToString(intTotalItemCount) + " folders. Working on " + MAPIFolderPath;
                        // The folder counter is passed as the progress value. The ControlWithText
                        // carries the folder message, the folder total and the data-file message
                        // for the status bar.
                        BackgroundWorker1.ReportProgress(intFolderCounter, new LorsaRix.PstToPdfHelper.mFileHandling.ControlWithText(strFolderProgressMessage, intTotalItemCount, LorsaRix.PstToPdfHelper.mFileHandling.ControlWithText.eStatusBar.ProgressBar, strTempProgressMessage, ""));

                        strFolderPdfList = "";
                        strFolderPdfTitles = "";
                        strMsgAttachmentPaths = "";
                        strFolderAttachmentCaptions = "";
                        strFolderAttachmentFolders = "";

                        // The ref arguments are cleared just above so that a folder which yields
                        // nothing does not repeat the previous folder's titles, attachments or
                        // captions in the merge lists.
                        strFolderPdfList = ConvertRdoFolderToPdf(SQL, ref BackgroundWorker1, ref e, AttachmentOutputFolder, MAPIFolderPath, strFoldersCollection, ref strFolderPdfTitles, ref strMsgAttachmentPaths, ref CaptionFileSize, ref strFolderAttachmentCaptions, ref strFolderAttachmentFolders, ref strSaveAsPdfMergeFilePath);

                        // This check catches a cancellation that arrived during the conversion,
                        // before its partial results are accumulated.
                        if (BackgroundWorker1.CancellationPending)
                            break;

                        if (mGlobal.blnMergePstToOnePdf == true)
                        {
                            // Each list joins folder results with CRLF and avoids a leading
                            // separator: "" plus "a.pdf" gives "a.pdf", then adding "b.pdf" gives
                            // "a.pdf\r\nb.pdf". All five lists are joined in the same folder
                            // order, so their lines stay aligned.
                            if (Operators.CompareString(strPdfList, "", false) == 0)
                                strPdfList = strFolderPdfList;
                            else
                                strPdfList = strPdfList + Constants.vbCrLf + strFolderPdfList;

                            if (Operators.CompareString(strPdfTitles, "", false) == 0)
                                strPdfTitles = strFolderPdfTitles;
                            else
                                strPdfTitles = strPdfTitles + Constants.vbCrLf + strFolderPdfTitles;

                            if (Operators.CompareString(AttachmentPaths, "", false) == 0)
                                AttachmentPaths = strMsgAttachmentPaths;
                            else
                                AttachmentPaths = AttachmentPaths + Constants.vbCrLf + strMsgAttachmentPaths;

                            if (Operators.CompareString(strAttachmentCaptions, "", false) == 0)
                                strAttachmentCaptions = strFolderAttachmentCaptions;
                            else
                                strAttachmentCaptions = strAttachmentCaptions + Constants.vbCrLf + strFolderAttachmentCaptions;

                            if (Operators.CompareString(strAttachmentFolders, "", false) == 0)
                                strAttachmentFolders = strFolderAttachmentFolders;
                            else
                                strAttachmentFolders = strAttachmentFolders + Constants.vbCrLf + strFolderAttachmentFolders;

                            PdfMergeRawArraySize = PdfMergeRawArraySize + CaptionFileSize;
                        }
                        else
                        {
                            // Without merging, each folder's output is already final, so every
                            // accumulator is cleared to keep nothing from leaking into the next
                            // folder.
                            strFolderPdfList = "";
                            strFolderPdfTitles = "";
                            strMsgAttachmentPaths = "";
                            strFolderAttachmentFolders = "";
                            PdfMergeRawArraySize = 0;
                            strAttachmentFolders = "";
                            strAttachmentCaptions = "";
                            AttachmentPaths = "";
                            strPdfTitles = "";
                            strPdfList = "";
                        }
                    }


                    if (mGlobal.blnMergePstToOnePdf == true)
                    {

                        // The merge runs only if at least one folder returned a PDF and a
                        // target path exists.
                        if (Operators.CompareString(strPdfList, "", false) != 0  && Operators.CompareString(strSaveAsPdfMergeFilePath, "", false) != 0)
                        {

                            string AttachFilePath = "";
                            string AttachmentString = "";
                            // The email-at-end setting is passed as the fourth field of the merge
                            // parameter string.
                            Int32 convertMethod = mGlobal.objGlobalSettings.intEmailAtEnd;

                            // The fields are pipe-delimited: PDFs, titles, target path, the
                            // email-at-end setting, and 0. The text fields go through
                            // EncodeFriendlyCommandParameter so that their embedded CRLFs and
                            // pipes do not break the field split.
                            AttachmentString = mWordAutomation.EncodeFriendlyCommandParameter(strPdfList) + '|' + mWordAutomation.EncodeFriendlyCommandParameter(strPdfTitles) + '|' + mWordAutomation.EncodeFriendlyCommandParameter(strSaveAsPdfMergeFilePath) + '|' + Conversions.ToString(convertMethod) + '|' + Conversions.ToString(0) + "|||";
                            // The merged file's path is returned. An empty result skips all
                            // embedding and post-processing below.
                            AttachFilePath = mPdfMerger.PerformPDFMerger(AttachmentString);


                            if (Operators.CompareString(AttachFilePath, "", false) != 0)
                            {
                                // In Attach mode the attachment paths are embedded straight into
                                // the merged file. In the other mode each line of
                                // strAttachmentFolders is treated as a directory to embed from
                                // and then delete.
                                if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.Attach)
                                {
                                    // The accumulated CRLF-joined paths are split back into one
                                    // entry per line. This array goes with the summed size and the
                                    // joined captions.
                                    string[] AttachmentRawArray = Strings.Split(AttachmentPaths, Constants.vbCrLf, -1, CompareMethod.Binary);
                                    mPdfMerger.EmbedAttachmentToExistingPdfFile(AttachFilePath, AttachmentRawArray, "", PdfMergeRawArraySize, strAttachmentCaptions);
                                }
                                else
                                {
                                    var AttachmentDirs = Strings.Split(strAttachmentFolders, Constants.vbCrLf, -1, CompareMethod.Binary);
                                    foreach (var AttachmentDir in AttachmentDirs)
                                    {
                                        // errors on a single folder are ignored and the next folder is processed
                                        try
                                        {
                                            // Lines that do not name an existing directory are
                                            // skipped. This includes any empty lines from folders
                                            // that produced none.
                                            if (MyProject.Computer.FileSystem.DirectoryExists(Conversions.ToString(AttachmentDir)))
                                            {
                                                try
                                                {
                                                    mPdfMerger.EmbedUnsupportedAttachmentsToPdf(Conversions.ToString(AttachmentDir), AttachFilePath);
                                                }
                                                catch (Exception)
                                                {
                                                }
                                                try
                                                {
                                                    // The directory is deleted even if embedding from it
                                                    // failed, because the two steps have separate empty
                                                    // catch blocks.
                                                    MyProject.Computer.FileSystem.DeleteDirectory(Conversions.ToString(AttachmentDir), UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        // Resets the Visual Basic Err object so that errors
                                        // swallowed in this iteration do not remain visible to
                                        // later code.
                                        Information.Err().Clear();
                                    }
                                }


                                if (Operators.CompareString(AttachFilePath, "", false) != 0)
                                {
                                    // Add Page count in every PDF pages
                                    mPdfMerger.AddPageNumberAndFooterCaption(AttachFilePath);
                                    // The returned path replaces AttachFilePath. It is not used
                                    // again in this method.
                                    AttachFilePath = mPdfMerger.ProcessWatermarkPasswordAction(AttachFilePath); // Protect the Final PDF with password
                                }
                            }
                        }

                        // All merge accumulators are cleared after each data file, so the next
                        // data file's merge starts from empty lists and a zero size.
                        strPdfList = "";
                        strPdfTitles = "";
                        strAttachmentFolders = "";
                        strMsgAttachmentPaths = "";
                        PdfMergeRawArraySize = 0;
                        strAttachmentCaptions = "";
                        AttachmentPaths = "";
                        strFolderPdfList = "";
                        strFolderPdfTitles = "";
                        strFolderAttachmentFolders = "";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends processing of all remaining data files. The Err description,
                // number and line are passed to the global handler under this method's name, and
                // then the project error is cleared.
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.ProcessPstToPdf");
                ProjectData.ClearProjectError();
            }
        }



    }
}
