/*
 * Turns each message listed in colItems (entry ID mapped to store ID) into a PDF on a
 * BackgroundWorker thread, handling attachments according to mGlobal.intAttachmentType. For each
 * item it opens the message through the RDO session for the current PST, picks name templates by
 * message class, has mWordAutomation write an intermediate file and convert it to PDF, then
 * merges, embeds or copies the attachments and applies page numbers, footer and the
 * watermark/password step. With blnMergeEmailsToOnePdf and a non-empty strOnePdfName, the
 * per-email PDFs go to a temporary GUID folder instead. Their paths and bookmark titles pile up
 * across the loop and feed one final merge, and the temporary folder is deleted afterwards. State
 * is shared through mGlobal: the destination folder is redirected in merge mode, and the subject
 * and attachment prefix are published for each item before the helper calls that follow.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using LorsaRix.PstToPdfHelper;

namespace LorsaRix.PstToPdf
{
    public static partial class mMain
    {
        /// <summary>
        /// Both parameters are passed by ref so they can be passed on to
        /// mExportToWordApp.AttachmentsToPDF, which also takes them by ref. Every exception inside
        /// is routed to the global error handler and swallowed, so the caller always sees a normal
        /// return; cancellation is reported only through e.Cancel.
        /// </summary>
        public static void ProcesEmailsToPdfs(ref System.ComponentModel.BackgroundWorker BackgroundWorker1, ref System.ComponentModel.DoWorkEventArgs e)
        {
            // The name templates and subfolder options all come from objGlobalSettings, so without
            // it the method returns before any session, file or folder is touched.
            if (mGlobal.objGlobalSettings == null)
            {
                return;
            }

            // Most of these locals are reset for each item. strPdfList, strBookmarks,
            // strAttachmentSaved, strAttachmentLocations and strAttachmentFiles accumulate over
            // the whole run, and blnEmbedAttachments is set inside the loop but never cleared, so
            // once true it stays true for the remaining items.
            int intCounter = 0;
            string strPdfPath = "";
            string strInline = "";
            string strPdfList = "";
            string strOnePdfPath = "";
            string strAttachmentsText = "";
            string strToWrite = "";
            string strEmailSubject = "";
            bool blnEmbedAttachments = false;
            bool blnAddAttachmentsInEmailToPDF = true;
            int intItemsCount = 0;
            string strAttachmentTitles = "";
            string strBookmarks = "";
            string strAttachmentLocations = "";
            string strAttachmentFiles = "";
            string strAttachmentSaved = "";
            string strAttachmentFolder = "";
            object oItem = null;
            string strEmailSender = "";
            int intAttachmentProcessed = 0;
            string strAttachmentsFolder = "";
            try
            {
                // Merge mode needs both the flag and a non-empty file name; with an empty name
                // strOnePdfPath stays "" and each email is written as its own PDF as in normal
                // mode.
                if (mGlobal.blnMergeEmailsToOnePdf)
                {
                    if (Operators.CompareString(mGlobal.strOnePdfName, "", false) != 0)
                    {
                        // strOnePdfPath must be built from the real destination before the next
                        // line overwrites it; with destination D:\Out and name Archive it becomes
                        // D:\Out\Archive.pdf.
                        strOnePdfPath = mFileHandling.fncClearEndSlash(mGlobal.strPdfDestinationFolder) + "\\" + mGlobal.strOnePdfName + ".pdf";
                        // From here on, every per-email PDF is written into this temporary GUID
                        // folder, because only the merged file is a final output. The global is
                        // not restored by this method.
                        mGlobal.strPdfDestinationFolder = mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + "\\" + mFileHandling.GenerateGUID();
                        if (!My.MyProject.Computer.FileSystem.DirectoryExists(mGlobal.strPdfDestinationFolder))
                        {
                            My.MyProject.Computer.FileSystem.CreateDirectory(mGlobal.strPdfDestinationFolder);
                        }
                    }
                }

                // colItems is keyed by message entry ID with the store ID as value. When it is
                // empty the loop and the merge are skipped, but the temporary-folder cleanup at
                // the end still runs.
                intItemsCount = colItems.Count;
                if (intItemsCount > 0)
                {
                    string strTemp6 = "";
                    string strTemp7 = "";
                    string strTemp8 = "";
                    string strTemp9 = "";
                    string strTemp10 = "";
                    string strTemp2 = "";
                    string strTemp3 = "";
                    string strTemp4 = "";
                    string strTemp5 = "";
                    string strTemp = "";
                    string strMessageClass = "";
                    string strOLStoreID = "";
                    // The session cached for the current PST path is selected; if none is cached,
                    // whatever objRdoSession already holds is used.
                    if (mRedemption.objRdoSessionCollection.Contains(mGlobal.strCurrentPstPath))
                    {
                        mRedemption.objRdoSession = (Redemption.RDOSession)mRedemption.objRdoSessionCollection[mGlobal.strCurrentPstPath];
                    }

                    foreach (string strEmailItemEntryID in colItems.Keys)
                    {
                        // Cancellation is checked once per item, before the message is opened. The
                        // break only leaves the loop, so in merge mode the PDFs gathered so far
                        // are still merged below.
                        if (BackgroundWorker1.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }

                        // checked makes an overflow throw into the catch block instead of wrapping
                        // the counter to a negative value.
                        intCounter = checked(intCounter + 1);
                        strOLStoreID = colItems[strEmailItemEntryID];
                        // GetMessageFromID is late-bound and receives the entry ID and store ID; a
                        // null result skips all processing for this key, but the release below
                        // still runs.
                        oItem = NewLateBinding.LateGet(mRedemption.objRdoSession, null, "GetMessageFromID", new object[] { strEmailItemEntryID, strOLStoreID }, null, null, null);
                        if (oItem != null)
                        {
                            // Upper-casing lets the binary InStr tests match any casing, and InStr
                            // matches substrings, so IPM.Note.SMIME hits the note branch and
                            // IPM.Schedule.Meeting.Request hits the appointment branch. Note
                            // classes are tested first.
                            strMessageClass = Strings.UCase(Conversions.ToString(NewLateBinding.LateGet(oItem, null, "MessageClass", new object[0], null, null, null)));
                            if (Strings.InStr(strMessageClass, "IPM.NOTE", CompareMethod.Binary) > 0 || Strings.InStr(strMessageClass, "IPM.POST", CompareMethod.Binary) > 0)
                            {
                                // Five name parts and four separators are read per class and
                                // passed as a set to GetBatchDefaultNameForDocument when the file
                                // name is built.
                                strTemp6 = mGlobal.objGlobalSettings.strDefaultNameMail1;
                                strTemp7 = mGlobal.objGlobalSettings.strDefaultNameMail2;
                                strTemp8 = mGlobal.objGlobalSettings.strDefaultNameMail3;
                                strTemp9 = mGlobal.objGlobalSettings.strDefaultNameMail4;
                                strTemp10 = mGlobal.objGlobalSettings.strDefaultNameMail5;
                                strTemp2 = mGlobal.objGlobalSettings.strDefaultNameSeparatorMail;
                                strTemp3 = mGlobal.objGlobalSettings.strDefaultNameSeparatorMail2;
                                strTemp4 = mGlobal.objGlobalSettings.strDefaultNameSeparatorMail3;
                                strTemp5 = mGlobal.objGlobalSettings.strDefaultNameSeparatorMail4;
                            }
                            else if (Strings.InStr(strMessageClass, "IPM.APPOINTMENT", CompareMethod.Binary) > 0 || Strings.InStr(strMessageClass, "IPM.SCHEDULE", CompareMethod.Binary) > 0 || Strings.InStr(strMessageClass, "IPM.MEETING", CompareMethod.Binary) > 0)
                            {
                                strTemp6 = mGlobal.objGlobalSettings.strDefaultNameAppointment1;
                                strTemp7 = mGlobal.objGlobalSettings.strDefaultNameAppointment2;
                                strTemp8 = mGlobal.objGlobalSettings.strDefaultNameAppointment3;
                                strTemp9 = mGlobal.objGlobalSettings.strDefaultNameAppointment4;
                                strTemp10 = mGlobal.objGlobalSettings.strDefaultNameAppointment5;
                                strTemp2 = mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment;
                                strTemp3 = mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment2;
                                strTemp4 = mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment3;
                                strTemp5 = mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment4;
                            }
                            else if (Strings.InStr(strMessageClass, "IPM.TASK", CompareMethod.Binary) > 0)
                            {
                                strTemp6 = mGlobal.objGlobalSettings.strDefaultNameTask1;
                                strTemp7 = mGlobal.objGlobalSettings.strDefaultNameTask2;
                                strTemp8 = mGlobal.objGlobalSettings.strDefaultNameTask3;
                                strTemp9 = mGlobal.objGlobalSettings.strDefaultNameTask4;
                                strTemp10 = mGlobal.objGlobalSettings.strDefaultNameTask5;
                                strTemp2 = mGlobal.objGlobalSettings.strDefaultNameSeparatorTask;
                                strTemp3 = mGlobal.objGlobalSettings.strDefaultNameSeparatorTask2;
                                strTemp4 = mGlobal.objGlobalSettings.strDefaultNameSeparatorTask3;
                                strTemp5 = mGlobal.objGlobalSettings.strDefaultNameSeparatorTask4;
                            }
                            else
                            {
                                // Only the first part is set for other classes, so strTemp7 to
                                // strTemp10 and the separators keep the values from the last item
                                // that matched a branch, or "" if none has.
                                strTemp6 = "Subject";
                            }

                            // An empty first name part in the settings falls back to the subject
                            // as well, so the name builder always gets at least one part.
                            if (Operators.CompareString(strTemp6, "", false) == 0)
                            {
                                strTemp6 = "Subject";
                            }

                            // The per-item values are cleared here so nothing from the previous
                            // email leaks into this one; later steps decide what to do by testing
                            // strToWrite and strPdfPath for "".
                            blnAddAttachmentsInEmailToPDF = false;
                            intAttachmentProcessed = 0;
                            strAttachmentTitles = "";
                            strAttachmentsText = "";
                            strEmailSubject = "";
                            strToWrite = "";
                            strPdfPath = "";
                            strAttachmentFolder = "";
                            mGlobal.strEmailSubjectFromAddin = "";
                            strEmailSubject = Conversions.ToString(NewLateBinding.LateGet(oItem, null, "Subject", new object[0], null, null, null));
                            // The subject is also published on mGlobal.strEmailSubjectFromAddin so
                            // other modules called for this item can read it.
                            mGlobal.strEmailSubjectFromAddin = strEmailSubject;
                            // With 3 of 10 items done the status text reads "Emails : 3 of 10";
                            // the counter itself goes out as the progress value and the total goes
                            // inside ControlWithText.
                            string currentMessage = "Emails : " + Conversions.ToString(intCounter) + " of " + Conversions.ToString(intItemsCount);
                            BackgroundWorker1.ReportProgress(intCounter, new mFileHandling.ControlWithText(currentMessage, intItemsCount, mFileHandling.ControlWithText.eStatusBar.FirstProgressPercentage, "Converting to PDF ...", strEmailSubject));
                            // The returned path is the intermediate file for this message. All
                            // conversion below is gated on that file existing, so if it is missing
                            // the item produces no PDF and no attachments are saved.
                            strInline = mWordAutomation.ReplaceinlineImageCIDToFilePath(oItem, "");
                            // The sender-derived name becomes the global attachment prefix and is
                            // later passed to CopyAttachmentsToDestinationFolder.
                            strEmailSender = mDeriveNameFromOutlookItem.GetDefaultNameForAttachment(oItem);
                            mGlobal.strAttachmentPrefix = strEmailSender;
                            if (My.MyProject.Computer.FileSystem.FileExists(strInline))
                            {
                                // In None mode the attachments are not saved at all, so strToWrite
                                // stays "" and every attachment step below is skipped.
                                if (mGlobal.intAttachmentType != mGlobal.enPDFExportMode.None)
                                {
                                    blnAddAttachmentsInEmailToPDF = true;
                                    bool blnSaveAttachmentsToFolder = true;
                                    bool blnOverWrite = false;
                                    // Attachments go into a new GUID folder under the temp path.
                                    // The returned string is used later both as a directory,
                                    // deleted after the item or after the merge, and as input to
                                    // GetAttachmentsInfo.
                                    strToWrite = mWordAutomation.subSaveAttachmentsToFolder(oItem, mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()), mFileHandling.GenerateGUID(), blnSaveAttachmentsToFolder, blnOverWrite, false, false, strInline, false);
                                }
                                else
                                {
                                    blnAddAttachmentsInEmailToPDF = false;
                                }
                            }

                            // An empty result leaves strPdfPath as "", which skips conversion for
                            // this item while the temporary files are still cleaned up.
                            strTemp = mDeriveNameFromOutlookItem.GetBatchDefaultNameForDocument(oItem, strTemp6, strTemp7, strTemp8, strTemp9, strTemp10, strTemp2, strTemp3, strTemp4, strTemp5);
                            if (Operators.CompareString(strTemp, "", false) != 0)
                            {
                                strPdfPath = mFileHandling.fncClearEndSlash(mGlobal.strPdfDestinationFolder) + "\\" + mFileHandling.GetValidWindowsFileName(strTemp);
                                // The trim runs once: a 258-character path loses four characters
                                // from the name and becomes 254; the name has to be at least four
                                // characters long for Left to get a valid length.
                                if (Strings.Len(strPdfPath) > 255)
                                {
                                    strTemp = Strings.Left(strTemp, checked(Strings.Len(strTemp) - 4));
                                    strPdfPath = mFileHandling.fncClearEndSlash(mGlobal.strPdfDestinationFolder) + "\\" + mFileHandling.GetValidWindowsFileName(strTemp);
                                }
                            }

                            // Each item's saved-attachment location is appended on its own line;
                            // in merge mode this list drives the embed-and-delete pass after the
                            // merged PDF exists.
                            if (Operators.CompareString(strToWrite, "", false) != 0)
                            {
                                if (Operators.CompareString(strAttachmentSaved, "", false) == 0)
                                {
                                    strAttachmentSaved = strToWrite;
                                }
                                else
                                {
                                    strAttachmentSaved = strAttachmentSaved + "\r\n" + strToWrite;
                                }
                            }

                            if (My.MyProject.Computer.FileSystem.FileExists(strInline))
                            {
                                if (Operators.CompareString(strPdfPath, "", false) != 0)
                                {
                                    // Embedding into the email PDF happens only for
                                    // MergeAndEmbedAttachments, outside merge mode, and only when
                                    // attachments were actually saved for an item.
                                    if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.MergeAndEmbedAttachments)
                                    {
                                        if (!mGlobal.blnMergeEmailsToOnePdf)
                                        {
                                            if (blnAddAttachmentsInEmailToPDF)
                                            {
                                                blnEmbedAttachments = true;
                                            }
                                        }
                                    }

                                    // The path returned by the conversion, trimmed, replaces
                                    // strPdfPath, and every later step works on that returned
                                    // path.
                                    strPdfPath = Strings.Trim(mWordAutomation.fncConvertRTF2WordDocuments(strInline, strPdfPath, blnEmbedAttachments, false, 0f, 0f));
                                    // This branch covers every mode other than EmbedAttachments
                                    // and CopyAttachmentsToFolder; None also lands here but has
                                    // blnAddAttachmentsInEmailToPDF false.
                                    if (mGlobal.intAttachmentType != mGlobal.enPDFExportMode.EmbedAttachments && mGlobal.intAttachmentType != mGlobal.enPDFExportMode.CopyAttachmentsToFolder)
                                    {
                                        if (blnAddAttachmentsInEmailToPDF)
                                        {
                                            if (Operators.CompareString(strToWrite, "", false) != 0)
                                            {
                                                // The two calls differ only in the boolean, which is
                                                // true in merge mode. The attachment titles, the
                                                // processed count and strAttachmentsFolder come back
                                                // by ref; strAttachmentsFolder is not reset between
                                                // items.
                                                if (!mGlobal.blnMergeEmailsToOnePdf)
                                                {
                                                    strAttachmentsText = mExportToWordApp.AttachmentsToPDF(strPdfPath, strToWrite, ref BackgroundWorker1, ref e, intCounter, "", ref strAttachmentTitles, false, ref intAttachmentProcessed, ref strAttachmentsFolder);
                                                }
                                                else
                                                {
                                                    strAttachmentsText = mExportToWordApp.AttachmentsToPDF(strPdfPath, strToWrite, ref BackgroundWorker1, ref e, intCounter, "", ref strAttachmentTitles, true, ref intAttachmentProcessed, ref strAttachmentsFolder);
                                                }
                                            }

                                            // Clearing the marker also keeps it out of strPdfList
                                            // in merge mode and out of the FileExists checks that
                                            // follow.
                                            if (Operators.CompareString(strAttachmentsText, ".PASSWORD", false) == 0)
                                            {
                                                strAttachmentsText = "";
                                                // just disregard the attachments and proceed to the next level
                                            }

                                            // In the embed case the unsupported attachments go
                                            // into the email PDF before numbering, and the
                                            // watermark/password step gets true instead of false.
                                            if (blnEmbedAttachments)
                                            {
                                                if (Operators.CompareString(strPdfPath, "", false) != 0)
                                                {
                                                    if (Operators.CompareString(strToWrite, "", false) != 0)
                                                    {
                                                        mPdfMerger.EmbedUnsupportedAttachmentsToPdf(strToWrite, strPdfPath);
                                                    }

                                                    mPdfMerger.AddPageNumberAndFooterCaption(strPdfPath);
                                                    strPdfPath = mPdfMerger.ProcessWatermarkPasswordAction(strPdfPath, true);
                                                }
                                            }
                                            else
                                            {
                                                // The email PDF is finished here when merged
                                                // attachments are wanted outside merge mode, or in
                                                // SeparateAttachmentsPdf mode, which also applies
                                                // while merging all emails.
                                                if ((mGlobal.intAttachmentType == mGlobal.enPDFExportMode.MergeAttachments && !mGlobal.blnMergeEmailsToOnePdf) || mGlobal.intAttachmentType == mGlobal.enPDFExportMode.SeparateAttachmentsPdf)
                                                {
                                                    // In SeparateAttachmentsPdf mode, unsupported
                                                    // attachments go into the email PDF only when no
                                                    // separate attachments PDF was produced; otherwise
                                                    // they are embedded into that file further down.
                                                    if (mGlobal.intAttachmentType != mGlobal.enPDFExportMode.SeparateAttachmentsPdf || !My.MyProject.Computer.FileSystem.FileExists(strAttachmentsText))
                                                    {
                                                        if (Operators.CompareString(strToWrite, "", false) != 0)
                                                        {
                                                            mPdfMerger.EmbedUnsupportedAttachmentsToPdf(strToWrite, strPdfPath);
                                                        }
                                                    }

                                                    mPdfMerger.AddPageNumberAndFooterCaption(strPdfPath);
                                                    strPdfPath = mPdfMerger.ProcessWatermarkPasswordAction(strPdfPath, false);
                                                }

                                                // The separate attachments PDF named by
                                                // strAttachmentsText gets the same embedding,
                                                // numbering and watermark steps as an email PDF, and
                                                // its returned path replaces strAttachmentsText.
                                                if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.SeparateAttachmentsPdf)
                                                {
                                                    if (Operators.CompareString(strAttachmentsText, "", false) != 0)
                                                    {
                                                        if (My.MyProject.Computer.FileSystem.FileExists(strAttachmentsText))
                                                        {
                                                            if (Operators.CompareString(strToWrite, "", false) != 0)
                                                            {
                                                                mPdfMerger.EmbedUnsupportedAttachmentsToPdf(strToWrite, strAttachmentsText);
                                                            }

                                                            mPdfMerger.AddPageNumberAndFooterCaption(strAttachmentsText);
                                                            strAttachmentsText = mPdfMerger.ProcessWatermarkPasswordAction(strAttachmentsText, false);
                                                        }
                                                    }
                                                }
                                            }

                                            // One "Attachments =n" line is added per email that
                                            // reaches this point, e.g. "Attachments =3" after
                                            // three attachments were processed.
                                            if (!mGlobal.blnMergeEmailsToOnePdf)
                                            {
                                                if (Operators.CompareString(strAttachmentLocations, "", false) == 0)
                                                {
                                                    strAttachmentLocations = "Attachments =" + Conversions.ToString(intAttachmentProcessed);
                                                }
                                                else
                                                {
                                                    strAttachmentLocations = strAttachmentLocations + "\r\nAttachments =" + Conversions.ToString(intAttachmentProcessed);
                                                }
                                            }
                                        }
                                        else if (!mGlobal.blnMergeEmailsToOnePdf)
                                        {
                                            mPdfMerger.AddPageNumberAndFooterCaption(strPdfPath);
                                            strPdfPath = mPdfMerger.ProcessWatermarkPasswordAction(strPdfPath, false);
                                        }

                                        // Same empty-folder removal or move of the PDF into
                                        // strAttachmentFolder as in the copy branch below;
                                        // strAttachmentFolder is cleared for each item and filled
                                        // only in that branch.
                                        if (!blnEmbedAttachments && !mGlobal.blnMergeEmailsToOnePdf)
                                        {
                                            // & is used on two bool comparisons here, so both
                                            // sides are always evaluated; both only read settings.
                                            if (mGlobal.objGlobalSettings.intOutputToSubFolder != 0 & mGlobal.objGlobalSettings.intOutputEmailPDFToSubFolder != 0)
                                            {
                                                if (Operators.CompareString(strAttachmentFolder, "", false) != 0)
                                                {
                                                    if (My.MyProject.Computer.FileSystem.DirectoryExists(strAttachmentFolder))
                                                    {
                                                        bool blnIsEmpty = false;
                                                        DirectoryInfo directoryInfo = null;
                                                        directoryInfo = My.MyProject.Computer.FileSystem.GetDirectoryInfo(strAttachmentFolder);
                                                        if (directoryInfo is object)
                                                        {
                                                            if (Enumerable.Count(directoryInfo.GetFiles()) == 0)
                                                            {
                                                                blnIsEmpty = true;
                                                            }
                                                        }

                                                        directoryInfo = null;
                                                        if (blnIsEmpty)
                                                        {
                                                            try
                                                            {
                                                                My.MyProject.Computer.FileSystem.DeleteDirectory(strAttachmentFolder, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                                                            }
                                                            catch (Exception)
                                                            {
                                                            }
                                                        }
                                                        else
                                                        {
                                                            string strPdfTemp = "";
                                                            strPdfTemp = mFileHandling.fncClearEndSlash(strAttachmentFolder) + "\\" + mFileHandling.fncGetFileName(strPdfPath);
                                                            if (My.MyProject.Computer.FileSystem.FileExists(strPdfTemp))
                                                            {
                                                                string strFilename = "";
                                                                string strFolderPath = "";
                                                                strFolderPath = mFileHandling.fncGetFolderPath(strPdfTemp);
                                                                strFilename = mFileHandling.GetFileNameWithoutExtension(strPdfTemp);
                                                                // A name collision gets an underscore and a number
                                                                // from GetRandom(100, 999) added, so Mail.pdf
                                                                // becomes something like Mail_457.pdf in the same
                                                                // folder.
                                                                strPdfTemp = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(mFileHandling.fncClearEndSlash(strFolderPath) + "\\" + strFilename + "_", mFunctions.GetRandom(100, 999)), ".pdf"));
                                                            }

                                                            strPdfTemp = mFileHandling.GetTruncatedFullFilePath(strPdfTemp);
                                                            // MoveFile is called with overwrite set, so a file
                                                            // already at the final name is replaced.
                                                            My.MyProject.Computer.FileSystem.MoveFile(strPdfPath, strPdfTemp, true);
                                                            strPdfPath = strPdfTemp;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.EmbedAttachments)
                                    {
                                        if (Operators.CompareString(strPdfPath, "", false) != 0)
                                        {
                                            int intAttachmentCount = 0;
                                            // intAttachmentCount comes back by ref; the array is
                                            // used as the list of files to embed and is joined
                                            // into strAttachmentFiles for the merged file.
                                            string[] strTempInfos = (string[])GetAttachmentsInfo(strToWrite, ref intAttachmentCount);
                                            // Outside merge mode the files are embedded into this
                                            // email's PDF at once; in merge mode they are only
                                            // recorded and embedded into the combined PDF after
                                            // the loop.
                                            if (!mGlobal.blnMergeEmailsToOnePdf)
                                            {
                                                if (intAttachmentCount > 0)
                                                {
                                                    mPdfMerger.EmbedAttachmentToExistingPdfFile(strPdfPath, strTempInfos, "", intItemsCount, "");
                                                }

                                                mPdfMerger.AddPageNumberAndFooterCaption(strPdfPath);
                                                strPdfPath = mPdfMerger.ProcessWatermarkPasswordAction(strPdfPath, false);
                                            }

                                            if (intAttachmentCount > 0)
                                            {
                                                // One location line is written per attachment, so an
                                                // email "Invoice" with two attachments adds two
                                                // "Email : Invoice" lines, matching its two file
                                                // lines.
                                                for (int intItem = 0; intItem < strTempInfos.Length; intItem++)
                                                {
                                                    if (Operators.CompareString(strAttachmentLocations, "", false) == 0)
                                                    {
                                                        strAttachmentLocations = "Email : " + strEmailSubject;
                                                    }
                                                    else
                                                    {
                                                        strAttachmentLocations = strAttachmentLocations + "\r\nEmail : " + strEmailSubject;
                                                    }
                                                }
                                            }

                                            // The file list is appended only when the email has
                                            // attachments, so its lines stay matched with the
                                            // location lines.
                                            if (Operators.CompareString(strAttachmentFiles, "", false) == 0)
                                            {
                                                strAttachmentFiles = Strings.Join(strTempInfos, "\r\n");
                                            }
                                            else if (intAttachmentCount > 0)
                                            {
                                                strAttachmentFiles = strAttachmentFiles + "\r\n" + Strings.Join(strTempInfos, "\r\n");
                                            }
                                        }
                                    }
                                    else if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.CopyAttachmentsToFolder)
                                    {
                                        if (Operators.CompareString(strPdfPath, "", false) != 0)
                                        {
                                            string strTempInfo = "";
                                            // In merge mode attachments are collected next to the
                                            // final PDF: D:\Out\Archive.pdf with name Archive
                                            // gives D:\Out\Archive_Attachments.
                                            if (mGlobal.blnMergeEmailsToOnePdf)
                                            {
                                                strTempInfo = mFileHandling.fncGetFolderPath(strOnePdfPath);
                                                string strPath = "";
                                                string strTempFilePath = "";
                                                strPath = mFileHandling.GetFileNameWithoutExtension(mGlobal.strOnePdfName);
                                                strTempFilePath = mFileHandling.fncClearEndSlash(strTempInfo) + "\\" + strPath;
                                                // The suffix length, 12 for "_Attachments" and 5 for
                                                // "_PDFs", is passed so the truncated folder path
                                                // keeps room for the suffix added next.
                                                strTempFilePath = mFileHandling.GetTruncatedFullFolderPath(strTempFilePath, Strings.Len("_Attachments"));
                                                strTempInfo = mFileHandling.fncClearEndSlash(strTempFilePath) + "_Attachments";
                                            }
                                            else
                                            {
                                                // Without the subfolder option attachments are
                                                // copied straight into the folder that holds the
                                                // email PDF, and strAttachmentFolder stays "".
                                                strTempInfo = mFileHandling.fncGetFolderPath(strPdfPath);
                                                if (mGlobal.objGlobalSettings.intOutputToSubFolder != 0)
                                                {
                                                    string strFilePath = "";
                                                    string strPath2 = "";
                                                    strPath2 = mFileHandling.GetFileNameWithoutExtension(mFileHandling.GetFolderNameFromPath(strPdfPath));
                                                    strFilePath = mFileHandling.fncClearEndSlash(strTempInfo) + "\\" + strPath2;
                                                    // With both subfolder options the folder gets
                                                    // "_PDFs" and the email PDF is later moved into it
                                                    // beside its attachments; with only the first option
                                                    // it gets "_Attachments".
                                                    if (mGlobal.objGlobalSettings.intOutputEmailPDFToSubFolder != 0)
                                                    {
                                                        strFilePath = mFileHandling.GetTruncatedFullFolderPath(strFilePath, Strings.Len("_PDFs"));
                                                        strTempInfo = mFileHandling.fncClearEndSlash(strFilePath) + "_PDFs";
                                                    }
                                                    else
                                                    {
                                                        strFilePath = mFileHandling.GetTruncatedFullFolderPath(strFilePath, Strings.Len("_Attachments"));
                                                        strTempInfo = mFileHandling.fncClearEndSlash(strFilePath) + "_Attachments";
                                                    }

                                                    // Only this assignment fills strAttachmentFolder,
                                                    // which is what enables the move of the PDF further
                                                    // down.
                                                    strAttachmentFolder = strTempInfo;
                                                }
                                            }

                                            int intAttachmentCount = 0;
                                            string[] strTempInfos = (string[])GetAttachmentsInfo(strToWrite, ref intAttachmentCount);
                                            // The folder is created only when the email has
                                            // attachments, so an email without any leaves no
                                            // folder, the DirectoryExists test below fails and its
                                            // PDF stays where it was written.
                                            if (intAttachmentCount > 0)
                                            {
                                                if (!My.MyProject.Computer.FileSystem.DirectoryExists(strTempInfo))
                                                {
                                                    My.MyProject.Computer.FileSystem.CreateDirectory(strTempInfo);
                                                }

                                                mPdfMerger.CopyAttachmentsToDestinationFolder(strTempInfo, strTempInfos, strEmailSender);
                                            }

                                            // The PDF is numbered and watermarked before any move,
                                            // so the moved file is the finished one; the returned
                                            // path from the watermark step is the one that gets
                                            // moved.
                                            if (!mGlobal.blnMergeEmailsToOnePdf)
                                            {
                                                mPdfMerger.AddPageNumberAndFooterCaption(strPdfPath);
                                                strPdfPath = mPdfMerger.ProcessWatermarkPasswordAction(strPdfPath, false);
                                                // When both subfolder options are on, an empty
                                                // attachment folder is deleted and the PDF stays
                                                // put; otherwise the PDF is moved into the folder as
                                                // folder + "\" + its file name.
                                                if (mGlobal.objGlobalSettings.intOutputToSubFolder != 0 & mGlobal.objGlobalSettings.intOutputEmailPDFToSubFolder != 0)
                                                {
                                                    if (Operators.CompareString(strAttachmentFolder, "", false) != 0)
                                                    {
                                                        if (My.MyProject.Computer.FileSystem.DirectoryExists(strAttachmentFolder))
                                                        {
                                                            bool blnIsEmpty = false;
                                                            DirectoryInfo directoryInfo = null;
                                                            directoryInfo = My.MyProject.Computer.FileSystem.GetDirectoryInfo(strAttachmentFolder);
                                                            if (directoryInfo is object)
                                                            {
                                                                if (Enumerable.Count(directoryInfo.GetFiles()) == 0)
                                                                {
                                                                    blnIsEmpty = true;
                                                                }
                                                            }

                                                            directoryInfo = null;
                                                            if (blnIsEmpty)
                                                            {
                                                                try
                                                                {
                                                                    // Deletion errors are ignored so a locked or
                                                                    // vanished folder does not abort the remaining
                                                                    // emails.
                                                                    My.MyProject.Computer.FileSystem.DeleteDirectory(strAttachmentFolder, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                                                                }
                                                                catch (Exception)
                                                                {
                                                                }
                                                            }
                                                            else
                                                            {
                                                                string strPdfTemp = "";
                                                                strPdfTemp = mFileHandling.fncClearEndSlash(strAttachmentFolder) + "\\" + mFileHandling.fncGetFileName(strPdfPath);
                                                                if (My.MyProject.Computer.FileSystem.FileExists(strPdfTemp))
                                                                {
                                                                    string strFilename = "";
                                                                    string strFolderPath = "";
                                                                    strFolderPath = mFileHandling.fncGetFolderPath(strPdfTemp);
                                                                    strFilename = mFileHandling.GetFileNameWithoutExtension(strPdfTemp);
                                                                    // On a collision the name gets "_" plus a number
                                                                    // from GetRandom(100, 999), e.g. Mail_457.pdf; that
                                                                    // new name is not checked again, and the move below
                                                                    // overwrites.
                                                                    strPdfTemp = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(mFileHandling.fncClearEndSlash(strFolderPath) + "\\" + strFilename + "_", mFunctions.GetRandom(100, 999)), ".pdf"));
                                                                }

                                                                strPdfTemp = mFileHandling.GetTruncatedFullFilePath(strPdfTemp);
                                                                // A null or empty result from the truncation skips
                                                                // the move, so the PDF stays at strPdfPath.
                                                                if (strPdfTemp is object)
                                                                {
                                                                    if (Operators.CompareString(strPdfTemp, "", false) != 0)
                                                                    {
                                                                        My.MyProject.Computer.FileSystem.MoveFile(strPdfPath, strPdfTemp, true);
                                                                        strPdfPath = strPdfTemp;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Each email adds two lines to both lists, even when the
                                    // second is empty, so the lists stay paired by position; first
                                    // email "A" gives a PDF list of its path plus an empty line
                                    // and bookmarks "A" plus an empty line.
                                    if (mGlobal.blnMergeEmailsToOnePdf)
                                    {
                                        if (Operators.CompareString(strPdfList, "", false) == 0)
                                        {
                                            strPdfList = strPdfPath + "\r\n" + strAttachmentsText;
                                        }
                                        else
                                        {
                                            strPdfList = strPdfList + "\r\n" + strPdfPath + "\r\n" + strAttachmentsText;
                                        }

                                        if (Operators.CompareString(strBookmarks, "", false) == 0)
                                        {
                                            strBookmarks = strEmailSubject + "\r\n" + strAttachmentTitles;
                                        }
                                        else
                                        {
                                            strBookmarks = strBookmarks + "\r\n" + strEmailSubject + "\r\n" + strAttachmentTitles;
                                        }
                                    }
                                }

                                // The intermediate files are removed after every item whose
                                // intermediate file existed, whether or not a PDF was produced.
                                mWordAutomation.subDeleteTempFilesFolder(strInline);
                                // Outside merge mode the saved-attachments folder is deleted now;
                                // in merge mode it is kept because the post-merge pass embeds its
                                // contents and deletes it then.
                                if (Operators.CompareString(strOnePdfPath, "", false) == 0)
                                {
                                    try
                                    {
                                        if (My.MyProject.Computer.FileSystem.DirectoryExists(strToWrite))
                                        {
                                            My.MyProject.Computer.FileSystem.DeleteDirectory(strToWrite, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }

                        // Every opened item is released here, including those skipped for an empty
                        // name; with a null item the call still runs and the reference is cleared
                        // afterwards.
                        mRedemption.ReleaseCOM(ref oItem, true);
                        oItem = null;
                    }

                    // This runs after a cancel break as well, so a cancelled merge run still
                    // produces a combined PDF of the emails converted so far.
                    if (mGlobal.blnMergeEmailsToOnePdf)
                    {
                        if (Operators.CompareString(strOnePdfPath, "", false) != 0)
                        {
                            string strMergedPdf = "";
                            string strMergeCommand = "";
                            int intEmailAtEnd = mGlobal.objGlobalSettings.intEmailAtEnd;
                            // The fields are positional, separated by "|": encoded PDF list,
                            // encoded bookmarks, encoded output path, intEmailAtEnd, "0", then
                            // empty fields.
                            strMergeCommand = mWordAutomation.EncodeFriendlyCommandParameter(strPdfList) + "|" + mWordAutomation.EncodeFriendlyCommandParameter(strBookmarks) + "|" + mWordAutomation.EncodeFriendlyCommandParameter(strOnePdfPath) + "|" + Conversions.ToString(intEmailAtEnd) + "|0|||";
                            strMergedPdf = mPdfMerger.PerformPDFMerger(strMergeCommand);
                            // An empty result means no merged file; embedding and finishing are
                            // then skipped, while the temporary folder is still deleted below.
                            if (Operators.CompareString(strMergedPdf, "", false) != 0)
                            {
                                if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.EmbedAttachments)
                                {
                                    // The file lines and the location lines are passed together
                                    // with intItemsCount, relying on them lining up line by line
                                    // as built in the loop.
                                    string[] arrAttachmentFiles = Strings.Split(strAttachmentFiles, "\r\n", -1, CompareMethod.Binary);
                                    mPdfMerger.EmbedAttachmentToExistingPdfFile(strMergedPdf, arrAttachmentFiles, "", intItemsCount, strAttachmentLocations);
                                }
                                else
                                {
                                    string[] arrAttachmentFolders = Strings.Split(strAttachmentSaved, "\r\n", -1, CompareMethod.Binary);
                                    // Each saved-attachments folder is embedded into the merged
                                    // PDF and then deleted; errors are swallowed per folder, so
                                    // one bad folder does not stop the rest.
                                    foreach (string strFolder in arrAttachmentFolders)
                                    {
                                        try
                                        {
                                            if (My.MyProject.Computer.FileSystem.DirectoryExists(strFolder))
                                            {
                                                mPdfMerger.EmbedUnsupportedAttachmentsToPdf(strFolder, strMergedPdf);
                                                My.MyProject.Computer.FileSystem.DeleteDirectory(strFolder, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                            }

                            if (Operators.CompareString(strMergedPdf, "", false) != 0)
                            {
                                // The combined file gets page numbers, footer and the
                                // watermark/password step here; the returned path replaces
                                // strMergedPdf.
                                mPdfMerger.AddPageNumberAndFooterCaption(strMergedPdf);
                                strMergedPdf = mPdfMerger.ProcessWatermarkPasswordAction(strMergedPdf, false);
                            }
                        }
                    }
                }

                // The temporary GUID folder holding the per-email PDFs is removed, errors ignored;
                // this also runs when colItems was empty. An exception earlier in the try skips
                // this cleanup.
                if (mGlobal.blnMergeEmailsToOnePdf && Operators.CompareString(strOnePdfPath, "", false) != 0)
                {
                    try
                    {
                        My.MyProject.Computer.FileSystem.DeleteDirectory(mGlobal.strPdfDestinationFolder, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // The VB project error is set so the handler can read Err().Description and
                // Err().Number together with Erl() and a location tag, then cleared so no error
                // state remains after the method returns.
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.ProcesEmailsToPdfs");
                ProjectData.ClearProjectError();
            }
        }
    }
}
