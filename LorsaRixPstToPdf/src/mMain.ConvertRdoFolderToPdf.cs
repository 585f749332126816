/*
 * Renders every item of one mailbox folder, reached through a Redemption session already
 * registered for the PST path, into PDF files, and treats each item's attachments according to the
 * global export mode. Items can be narrowed with a Restrict filter. Each is named by a pattern
 * picked from its message class, converted through Word automation, then finished with embedded or
 * copied attachments, page numbers and watermark or password. In folder-merge mode the per-item
 * PDFs collect in a GUID-named temp folder and are merged into one file named after the folder;
 * only that file gets the finishing steps. Settings and flags come from mGlobal, and ref strings
 * carry results across calls.
 */
#pragma warning disable RCS1090
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using LorsaRix.PstToPdfHelper;
using LorsaRix.PstToPdf.My;

namespace LorsaRix.PstToPdf
{
    public static partial class mMain
    {
        /// <summary>
        /// Converts every item of one folder in a mailbox file to PDF and returns the accumulated
        /// list of PDFs, or null when settings are missing or an exception is caught. The
        /// ref strings are appended to across calls, using "\r\n" as the separator, so one set can
        /// be collected over several folders. intTotalFiles is overwritten with this folder's item
        /// count.
        /// </summary>
        public static string ConvertRdoFolderToPdf(string SQL, ref BackgroundWorker BackgroundWorker1, ref DoWorkEventArgs e, string strFolderOutputPdf, string strPstFolderPath, string strPstFilePath, ref string strSourceFiles, ref string strAttachmentsToEmbed, ref int intTotalFiles, ref string strAttachmentsCount, ref string strAllAttachmentsFolders, ref string strPstOnePdfFilePath)
        {
            // strResult stays null unless the try block runs to its end. So a missing settings
            // object and any caught exception both yield null, while a folder that is not found or
            // has no items yields the empty strPdfList.
            string strResult = null;

            // Checked before anything else because every per-item naming branch and the subfolder
            // options read fields of this settings object.
            if (mGlobal.objGlobalSettings == null)
                return strResult;

            // Counts every enumerated item, including null ones and ones later skipped because
            // their body file is missing, so the "N of M" progress text also moves past them.
            int intFolderCounter = 0;
            string strNamedOutputFile = "";
            string strInputFile = "";
            string strPdfList = "";
            // Path of the merged folder PDF. It is set only in folder-merge mode when the folder
            // has a name. Its emptiness also decides, further down, whether each item's temp
            // attachment folder is deleted at once or kept for embedding into the merged file.
            string strPdfOutputFile = "";
            string strAttachmentsPdfFile = "";
            string strAttachmentFolder = "";
            string strMsgSubject = "";
            // Set true only in eWord mode without folder merge, and never reset inside the loop.
            // Since the mode does not change during a call, once the first convertible item sets
            // it, every later item also takes the embed-in-file path.
            bool blnEmbedImagesInFile = false;
            bool blnProcessAttachments = true;
            string strStatusBarProgressText1 = "";
            string strAttachmentTitles = "";
            string strMergedAttachmentsFolder = "";
            string strSubjects = "";
            string strOutputFolderNameToSubFolder = "";
            object objEmail = null;
            string strDefaultNameAttachment = "";
            int intEmailAttCounter = 0;
            string strOutputFolderName = "";
            // Folder that receives each item's converted file: a fresh GUID-named temp folder in
            // folder-merge mode, otherwise the caller's output folder. It stays empty in
            // folder-merge mode when the folder has no name.
            string strOutputFileFolder = "";
            object objOutlookFolder = null;
            object objOutlookItems = null;

            string strDefaultName1 = "";
            string strDefaultName2 = "";
            string strDefaultName3 = "";
            string strDefaultName4 = "";
            string strDefaultName5 = "";
            string strDefaultNameSeparator = "";
            string strDefaultNameSeparator1 = "";
            string strDefaultNameSeparator2 = "";
            string strDefaultNameSeparator3 = "";
            string strDefaultName = "";
            string strMessageClass = "";

            try
            {
                // Resets the Visual Basic Err object on entry, so no error state left by an
                // earlier call is carried into this one.
                ProjectData.ClearProjectError();

                // The session is taken from a collection keyed by the PST file path, so the caller
                // must have opened it and stored it under exactly this string before calling. It
                // is also written to the shared mRedemption.objRdoSession, replacing whichever
                // session was current.
                mRedemption.objRdoSession = (Redemption.RDOSession)RuntimeHelpers.GetObjectValue(mRedemption.objRdoSessionCollection[strPstFilePath]);
                // GetFolderFromPath is called late-bound with the folder path. If it yields null,
                // the whole conversion is skipped and the method returns the empty PDF list.
                objOutlookFolder = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(mRedemption.objRdoSession, null, "GetFolderFromPath", new object[] { strPstFolderPath }, null, null, null));

                if (objOutlookFolder != null)
                {
                    // In folder-merge mode nothing is written to the output folder per item; only
                    // the merged "<folder name>.pdf" lands there. Example: output "C:\Out\" and
                    // folder "Inbox" give "C:\Out\Inbox.pdf", because fncClearEndSlash drops the
                    // trailing backslash before one is added.
                    if (mGlobal.blnMergeFolderToOnePdf)
                    {
                        strOutputFolderName = Conversions.ToString(NewLateBinding.LateGet(objOutlookFolder, null, "Name", new object[0], null, null, null));
                        if (!string.IsNullOrEmpty(strOutputFolderName))
                        {
                            strPdfOutputFile = mFileHandling.fncClearEndSlash(strFolderOutputPdf) + "\\" + strOutputFolderName + ".pdf";
                            // A new GUID per call keeps the per-item PDFs of different folders and
                            // runs apart. This folder is deleted after the merge at the end of the
                            // try block.
                            strOutputFileFolder = mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + "\\" + mFileHandling.GenerateGUID();
                            if (!MyProject.Computer.FileSystem.DirectoryExists(strOutputFileFolder))
                            {
                                MyProject.Computer.FileSystem.CreateDirectory(strOutputFileFolder);
                            }
                        }
                    }
                    else
                    {
                        // Without folder merge, each item's PDF is written straight into the
                        // caller's output folder.
                        strOutputFileFolder = strFolderOutputPdf;
                    }

                    // With a non-empty filter, the folder's Items collection is narrowed by a
                    // late-bound Restrict call, and only the matching items are counted and
                    // enumerated. An empty or null filter takes all items.
                    if (!string.IsNullOrEmpty(SQL))
                    {
                        object objAllItems = NewLateBinding.LateGet(objOutlookFolder, null, "Items", new object[0], null, null, null);
                        objOutlookItems = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objAllItems, null, "Restrict", new object[] { SQL }, null, null, null));
                    }
                    else
                    {
                        objOutlookItems = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objOutlookFolder, null, "Items", new object[0], null, null, null));
                    }

                    // The caller's intTotalFiles is overwritten with the count of this folder's
                    // items, filtered or not. It feeds the progress text and is passed to the
                    // attachment-embedding calls.
                    intTotalFiles = Conversions.ToInteger(NewLateBinding.LateGet(objOutlookItems, null, "Count", new object[0], null, null, null));

                    // The naming variables are cleared once before the loop. The message-class
                    // branches below then assign them per item.
                    if (intTotalFiles > 0)
                    {
                        strDefaultName1 = "";
                        strDefaultName2 = "";
                        strDefaultName3 = "";
                        strDefaultName4 = "";
                        strDefaultName5 = "";
                        strDefaultNameSeparator = "";
                        strDefaultNameSeparator1 = "";
                        strDefaultNameSeparator2 = "";
                        strDefaultNameSeparator3 = "";
                        strDefaultName = "";
                        strMessageClass = "";

                        foreach (object objItem in (IEnumerable)objOutlookItems)
                        {
                            objEmail = RuntimeHelpers.GetObjectValue(objItem);

                            // Cancellation is checked before the item is counted or touched. The
                            // break leaves the loop but not the method, so in folder-merge mode
                            // the merge below still runs over the items done so far. e.Cancel
                            // tells the worker that the run was stopped.
                            if (BackgroundWorker1.CancellationPending)
                            {
                                e.Cancel = true;
                                break;
                            }

                            intFolderCounter = checked(intFolderCounter + 1);

                            if (objEmail != null)
                            {
                                // The class is upper-cased so the binary InStr tests below match
                                // regardless of case. InStr returns a 1-based position, or 0 when
                                // the text is absent, so any class that contains the text matches.
                                // Example: "IPM.Note.SMIME" upper-cased contains "IPM.NOTE" and
                                // takes the mail pattern.
                                strMessageClass = Strings.UCase(Conversions.ToString(NewLateBinding.LateGet(objEmail, null, "MessageClass", new object[0], null, null, null)));

                                // The tests run in order, and the first group whose text appears
                                // anywhere in the class wins.
                                if ((Strings.InStr(strMessageClass, "IPM.NOTE", CompareMethod.Binary) > 0) || (Strings.InStr(strMessageClass, "IPM.POST", CompareMethod.Binary) > 0))
                                {
                                    // Mail and post items share the mail pattern: five name parts
                                    // and four separators. The unnumbered separator setting maps
                                    // to strDefaultNameSeparator, and settings 2 to 4 map to
                                    // separators 1 to 3.
                                    strDefaultName1 = mGlobal.objGlobalSettings.strDefaultNameMail1;
                                    strDefaultName2 = mGlobal.objGlobalSettings.strDefaultNameMail2;
                                    strDefaultName3 = mGlobal.objGlobalSettings.strDefaultNameMail3;
                                    strDefaultName4 = mGlobal.objGlobalSettings.strDefaultNameMail4;
                                    strDefaultName5 = mGlobal.objGlobalSettings.strDefaultNameMail5;
                                    strDefaultNameSeparator = mGlobal.objGlobalSettings.strDefaultNameSeparatorMail;
                                    strDefaultNameSeparator1 = mGlobal.objGlobalSettings.strDefaultNameSeparatorMail2;
                                    strDefaultNameSeparator2 = mGlobal.objGlobalSettings.strDefaultNameSeparatorMail3;
                                    strDefaultNameSeparator3 = mGlobal.objGlobalSettings.strDefaultNameSeparatorMail4;
                                }
                                else if ((Strings.InStr(strMessageClass, "IPM.APPOINTMENT", CompareMethod.Binary) > 0) || (Strings.InStr(strMessageClass, "IPM.SCHEDULE", CompareMethod.Binary) > 0) || (Strings.InStr(strMessageClass, "IPM.MEETING", CompareMethod.Binary) > 0))
                                {
                                    // Appointment, schedule and meeting classes share the
                                    // appointment pattern, with the same offset between the
                                    // setting numbers and the separator variables.
                                    strDefaultName1 = mGlobal.objGlobalSettings.strDefaultNameAppointment1;
                                    strDefaultName2 = mGlobal.objGlobalSettings.strDefaultNameAppointment2;
                                    strDefaultName3 = mGlobal.objGlobalSettings.strDefaultNameAppointment3;
                                    strDefaultName4 = mGlobal.objGlobalSettings.strDefaultNameAppointment4;
                                    strDefaultName5 = mGlobal.objGlobalSettings.strDefaultNameAppointment5;
                                    strDefaultNameSeparator = mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment;
                                    strDefaultNameSeparator1 = mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment2;
                                    strDefaultNameSeparator2 = mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment3;
                                    strDefaultNameSeparator3 = mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment4;
                                }
                                else if (Strings.InStr(strMessageClass, "IPM.TASK", CompareMethod.Binary) > 0)
                                {
                                    // Any class containing "IPM.TASK" lands here, not only plain
                                    // tasks, and takes the task pattern.
                                    strDefaultName1 = mGlobal.objGlobalSettings.strDefaultNameTask1;
                                    strDefaultName2 = mGlobal.objGlobalSettings.strDefaultNameTask2;
                                    strDefaultName3 = mGlobal.objGlobalSettings.strDefaultNameTask3;
                                    strDefaultName4 = mGlobal.objGlobalSettings.strDefaultNameTask4;
                                    strDefaultName5 = mGlobal.objGlobalSettings.strDefaultNameTask5;
                                    strDefaultNameSeparator = mGlobal.objGlobalSettings.strDefaultNameSeparatorTask;
                                    strDefaultNameSeparator1 = mGlobal.objGlobalSettings.strDefaultNameSeparatorTask2;
                                    strDefaultNameSeparator2 = mGlobal.objGlobalSettings.strDefaultNameSeparatorTask3;
                                    strDefaultNameSeparator3 = mGlobal.objGlobalSettings.strDefaultNameSeparatorTask4;
                                }
                                else
                                {
                                    // Classes that none of the three tests match get the subject
                                    // as their first name part. The other parts are not assigned
                                    // in this branch.
                                    strDefaultName1 = "Subject";
                                }

                                // Guards against an empty first part in the settings, so the built
                                // name always has the subject to start from.
                                if (string.IsNullOrEmpty(strDefaultName1))
                                {
                                    strDefaultName1 = "Subject";
                                }

                                // Per-item fields are reset here. A value from the previous item,
                                // such as its attachment folder or subfolder, then cannot leak
                                // into this one when a step below does not assign it.
                                blnProcessAttachments = false;
                                intEmailAttCounter = 0;
                                strAttachmentTitles = "";
                                strAttachmentsPdfFile = "";
                                strMsgSubject = "";
                                strAttachmentFolder = "";
                                strNamedOutputFile = "";
                                strOutputFolderNameToSubFolder = "";
                                mGlobal.strEmailSubjectFromAddin = "";
                                // The subject is read once and reused for the progress text, the
                                // shared global, the attachment count lines and the source-file
                                // list.
                                strMsgSubject = Conversions.ToString(NewLateBinding.LateGet(objEmail, null, "Subject", new object[0], null, null, null));
                                mGlobal.strEmailSubjectFromAddin = strMsgSubject;
                                // Example: the 3rd of 10 items with subject "Budget" gives "3 of
                                // 10 emails converted to PDF. Working on 'Budget'".
                                strStatusBarProgressText1 = Conversions.ToString(intFolderCounter) + " of " + Conversions.ToString(intTotalFiles) + " emails converted to PDF. Working on '" + strMsgSubject + "'";
                                // The counter, not a percentage, is passed as the progress value.
                                // The ControlWithText object carries the text, the total and the
                                // target status-bar slot for the progress handler.
                                BackgroundWorker1.ReportProgress(intFolderCounter, new mFileHandling.ControlWithText(strStatusBarProgressText1, intTotalFiles, mFileHandling.ControlWithText.eStatusBar.eTotalProgress, "", ""));
                                // The item is written out as an input file for Word, with inline
                                // image references rewritten to file paths. The returned path must
                                // exist for anything further to happen; otherwise the item is only
                                // counted and released.
                                strInputFile = mWordAutomation.ReplaceinlineImageCIDToFilePath(objEmail, "");
                                // The attachment name prefix is derived from the item and stored
                                // in mGlobal.strAttachmentPrefix. It is also passed when
                                // attachments are copied in eEmailOnly mode.
                                strDefaultNameAttachment = mDeriveNameFromOutlookItem.GetDefaultNameForAttachment(objEmail);
                                mGlobal.strAttachmentPrefix = strDefaultNameAttachment;

                                if (MyProject.Computer.FileSystem.FileExists(strInputFile))
                                {
                                    // Attachments are saved only when the export mode is not
                                    // eNone, each item into its own GUID-named folder under the
                                    // temp path. The returned folder path is what the later steps
                                    // test, record and clean up.
                                    if (mGlobal.intAttachmentType != mGlobal.enPDFExportMode.eNone)
                                    {
                                        blnProcessAttachments = true;
                                        bool blnStrictSettings = true;
                                        bool blnAttachmentOption = false;
                                        strAttachmentFolder = mWordAutomation.subSaveAttachmentsToFolder(objEmail, mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()), mFileHandling.GenerateGUID(), blnStrictSettings, blnAttachmentOption, false, false, strInputFile, false);
                                    }
                                    else
                                    {
                                        blnProcessAttachments = false;
                                    }
                                }

                                // The name is built from the chosen pattern's five parts and four
                                // separators. An empty result leaves strNamedOutputFile empty, so
                                // the item gets no conversion and no list entries, though its temp
                                // files are still removed below.
                                strDefaultName = mDeriveNameFromOutlookItem.GetBatchDefaultNameForDocument(objEmail, strDefaultName1, strDefaultName2, strDefaultName3, strDefaultName4, strDefaultName5, strDefaultNameSeparator, strDefaultNameSeparator1, strDefaultNameSeparator2, strDefaultNameSeparator3);
                                if (!string.IsNullOrEmpty(strDefaultName))
                                {
                                    // The name is cleaned into a valid Windows file name. The
                                    // converter's returned path later replaces this value.
                                    strNamedOutputFile = mFileHandling.fncClearEndSlash(strOutputFileFolder) + "\\" + mFileHandling.GetValidWindowsFileName(strDefaultName);
                                    // When the full path exceeds 255 characters, the last four
                                    // characters of the name are dropped once and the path is
                                    // rebuilt. Example: a 257-character path becomes 253
                                    // characters, provided the cleaning step leaves the length
                                    // unchanged.
                                    if (Strings.Len(strNamedOutputFile) > 255)
                                    {
                                        strDefaultName = Strings.Left(strDefaultName, checked(Strings.Len(strDefaultName) - 4));
                                        strNamedOutputFile = mFileHandling.fncClearEndSlash(strOutputFileFolder) + "\\" + mFileHandling.GetValidWindowsFileName(strDefaultName);
                                    }
                                    if (MyProject.Computer.FileSystem.FileExists(strNamedOutputFile))
                                    {
                                        // A name already present in the folder gets "_" plus a
                                        // number from GetRandom(11, 99). Example: "C:\Out\Budget"
                                        // becomes "C:\Out\Budget_42".
                                        strNamedOutputFile = Conversions.ToString(Operators.ConcatenateObject(mFileHandling.fncClearEndSlash(strOutputFileFolder) + "\\" + mFileHandling.GetValidWindowsFileName(strDefaultName) + "_", mFunctions.GetRandom(11, 99)));
                                    }
                                }

                                // Every non-empty attachment folder is recorded in the caller's
                                // newline-separated list. In folder-merge mode, all of them can
                                // then be embedded into the merged PDF and deleted at the end,
                                // including folders recorded by earlier calls.
                                if (!string.IsNullOrEmpty(strAttachmentFolder))
                                {
                                    if (string.IsNullOrEmpty(strAllAttachmentsFolders))
                                    {
                                        strAllAttachmentsFolders = strAttachmentFolder;
                                    }
                                    else
                                    {
                                        strAllAttachmentsFolders = strAllAttachmentsFolders + "\r\n" + strAttachmentFolder;
                                    }
                                }

                                if (MyProject.Computer.FileSystem.FileExists(strInputFile))
                                {
                                    if (!string.IsNullOrEmpty(strNamedOutputFile))
                                    {
                                        // Only eWord mode without folder merge switches to
                                        // embedding images in the file. This flag also picks the
                                        // finishing branch further down.
                                        if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.eWord)
                                        {
                                            if (!mGlobal.blnMergeFolderToOnePdf)
                                            {
                                                blnEmbedImagesInFile = true;
                                            }
                                        }

                                        // The converter receives the input file and target name
                                        // and returns the path it actually wrote. That path is
                                        // trimmed and replaces strNamedOutputFile, so every later
                                        // step and the PDF list work on it.
                                        strNamedOutputFile = Strings.Trim(mWordAutomation.fncConvertRTF2WordDocuments(strInputFile, strNamedOutputFile, blnEmbedImagesInFile, false, 0f, 0f));

                                        // This branch covers every export mode other than ePDF and
                                        // eEmailOnly, which have their own branches below. eNone
                                        // falls here with blnProcessAttachments false, so it takes
                                        // the plain finishing branch.
                                        if ((mGlobal.intAttachmentType != mGlobal.enPDFExportMode.ePDF) && (mGlobal.intAttachmentType != mGlobal.enPDFExportMode.eEmailOnly))
                                        {
                                            if (blnProcessAttachments)
                                            {
                                                if (!string.IsNullOrEmpty(strAttachmentFolder))
                                                {
                                                    // Without any merge, the attachments PDF is built
                                                    // with the flag false, and its subfolder path comes
                                                    // back through strOutputFolderNameToSubFolder for
                                                    // the move step below. With a merge, the flag is
                                                    // true and the subfolder result goes to a separate
                                                    // variable, leaving strOutputFolderNameToSubFolder
                                                    // empty.
                                                    if (!mGlobal.blnMergeFolderToOnePdf && !mGlobal.blnMergePstToOnePdf)
                                                    {
                                                        strAttachmentsPdfFile = mExportToWordApp.AttachmentsToPDF(strNamedOutputFile, strAttachmentFolder, ref BackgroundWorker1, ref e, intFolderCounter, "", ref strAttachmentTitles, false, ref intEmailAttCounter, ref strOutputFolderNameToSubFolder);
                                                    }
                                                    else
                                                    {
                                                        strAttachmentsPdfFile = mExportToWordApp.AttachmentsToPDF(strNamedOutputFile, strAttachmentFolder, ref BackgroundWorker1, ref e, intFolderCounter, "", ref strAttachmentTitles, true, ref intEmailAttCounter, ref strMergedAttachmentsFolder);
                                                    }
                                                }

                                                // ".PASSWORD" comes back as a marker, not a path. It
                                                // is cleared so that it never gets into
                                                // strPdfList or the checks below that test
                                                // whether the file exists.
                                                if (strAttachmentsPdfFile == ".PASSWORD")
                                                {
                                                    strAttachmentsPdfFile = "";
                                                }

                                                // On the embed-in-file path, unsupported attachments
                                                // go into the email's own PDF. Page numbers and the
                                                // footer are then added, and the watermark/password
                                                // step runs with true. Its returned path replaces
                                                // the email file name.
                                                if (blnEmbedImagesInFile)
                                                {
                                                    if (!string.IsNullOrEmpty(strNamedOutputFile))
                                                    {
                                                        if (!string.IsNullOrEmpty(strAttachmentFolder))
                                                        {
                                                            mPdfMerger.EmbedUnsupportedAttachmentsToPdf(strAttachmentFolder, strNamedOutputFile);
                                                        }
                                                        mPdfMerger.AddPageNumberAndFooterCaption(strNamedOutputFile);
                                                        strNamedOutputFile = mPdfMerger.ProcessWatermarkPasswordAction(strNamedOutputFile, true);
                                                    }
                                                }
                                                else
                                                {
                                                    // eMergeAttachments is finished here only when no
                                                    // merge is active, while eBoth is finished in every
                                                    // case. Example: eMergeAttachments with folder merge
                                                    // on skips this block, so finishing happens once on
                                                    // the merged file.
                                                    if ((mGlobal.intAttachmentType == mGlobal.enPDFExportMode.eMergeAttachments && !mGlobal.blnMergeFolderToOnePdf && !mGlobal.blnMergePstToOnePdf) || (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.eBoth))
                                                    {
                                                        // In modes other than eBoth, unsupported attachments
                                                        // are always embedded into the email PDF. In eBoth
                                                        // they go into the email PDF only when no separate
                                                        // attachments PDF exists; otherwise they go into
                                                        // that attachments PDF below.
                                                        if ((mGlobal.intAttachmentType != mGlobal.enPDFExportMode.eBoth) || !MyProject.Computer.FileSystem.FileExists(strAttachmentsPdfFile))
                                                        {
                                                            if (!string.IsNullOrEmpty(strAttachmentFolder))
                                                            {
                                                                mPdfMerger.EmbedUnsupportedAttachmentsToPdf(strAttachmentFolder, strNamedOutputFile);
                                                            }
                                                        }
                                                        mPdfMerger.AddPageNumberAndFooterCaption(strNamedOutputFile);
                                                        strNamedOutputFile = mPdfMerger.ProcessWatermarkPasswordAction(strNamedOutputFile, false);

                                                        // In eBoth, an existing attachments PDF gets the
                                                        // same finishing steps as the email PDF. Its
                                                        // returned path replaces strAttachmentsPdfFile, so
                                                        // the list holds the final file.
                                                        if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.eBoth)
                                                        {
                                                            if (!string.IsNullOrEmpty(strAttachmentsPdfFile))
                                                            {
                                                                if (MyProject.Computer.FileSystem.FileExists(strAttachmentsPdfFile))
                                                                {
                                                                    if (!string.IsNullOrEmpty(strAttachmentFolder))
                                                                    {
                                                                        mPdfMerger.EmbedUnsupportedAttachmentsToPdf(strAttachmentFolder, strAttachmentsPdfFile);
                                                                    }
                                                                    mPdfMerger.AddPageNumberAndFooterCaption(strAttachmentsPdfFile);
                                                                    strAttachmentsPdfFile = mPdfMerger.ProcessWatermarkPasswordAction(strAttachmentsPdfFile, false);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                // The count line is kept only when no merge is
                                                // active, one line per item with attachment
                                                // processing. Example: two items with 3 and 0
                                                // attachments give "Attachments =3\r\nAttachments
                                                // =0".
                                                if (!mGlobal.blnMergeFolderToOnePdf && !mGlobal.blnMergePstToOnePdf)
                                                {
                                                    if (string.IsNullOrEmpty(strAttachmentsCount))
                                                    {
                                                        strAttachmentsCount = "Attachments =" + Conversions.ToString(intEmailAttCounter);
                                                    }
                                                    else
                                                    {
                                                        strAttachmentsCount = strAttachmentsCount + "\r\nAttachments =" + Conversions.ToString(intEmailAttCounter);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Without attachment processing, the email PDF still
                                                // gets page numbers and watermark/password, unless a
                                                // merge will apply them to the combined file.
                                                if (!mGlobal.blnMergeFolderToOnePdf && !mGlobal.blnMergePstToOnePdf)
                                                {
                                                    mPdfMerger.AddPageNumberAndFooterCaption(strNamedOutputFile);
                                                    strNamedOutputFile = mPdfMerger.ProcessWatermarkPasswordAction(strNamedOutputFile, false);
                                                }
                                            }

                                            // The email PDF is moved into the attachments
                                            // subfolder only when images were not embedded, no
                                            // merge is active, and both subfolder settings are
                                            // non-zero.
                                            if (!blnEmbedImagesInFile && !mGlobal.blnMergeFolderToOnePdf && !mGlobal.blnMergePstToOnePdf)
                                            {
                                                if (mGlobal.objGlobalSettings.intOutputToSubFolder != 0 && mGlobal.objGlobalSettings.intOutputEmailPDFToSubFolder != 0)
                                                {
                                                    // The subfolder path comes from the non-merge
                                                    // AttachmentsToPDF call above. It stays empty when
                                                    // that call was not made, which skips the move.
                                                    if (!string.IsNullOrEmpty(strOutputFolderNameToSubFolder))
                                                    {
                                                        if (MyProject.Computer.FileSystem.DirectoryExists(strOutputFolderNameToSubFolder))
                                                        {
                                                            bool blnAttachmentsFolderEmpty = false;
                                                            DirectoryInfo objEmailDirectory = null;
                                                            objEmailDirectory = MyProject.Computer.FileSystem.GetDirectoryInfo(strOutputFolderNameToSubFolder);
                                                            if (objEmailDirectory != null)
                                                            {
                                                                // A subfolder with no files is removed instead of
                                                                // receiving the email PDF, so that PDF stays where
                                                                // it was written. A failed delete is ignored and Err
                                                                // is cleared.
                                                                if (Enumerable.Count(objEmailDirectory.GetFiles()) == 0)
                                                                {
                                                                    blnAttachmentsFolderEmpty = true;
                                                                }
                                                            }
                                                            objEmailDirectory = null;

                                                            if (blnAttachmentsFolderEmpty)
                                                            {
                                                                try
                                                                {
                                                                    MyProject.Computer.FileSystem.DeleteDirectory(strOutputFolderNameToSubFolder, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                                                                }
                                                                catch (Exception)
                                                                {
                                                                }
                                                                Information.Err().Clear();
                                                            }
                                                            else
                                                            {
                                                                string strOutputFileToSubFolder = "";
                                                                strOutputFileToSubFolder = mFileHandling.fncClearEndSlash(strOutputFolderNameToSubFolder) + "\\" + mFileHandling.fncGetFileName(strNamedOutputFile);
                                                                // If the subfolder already holds a file of that
                                                                // name, "_" plus a number from GetRandom(100, 999)
                                                                // is put before ".pdf". Example: "<sub>\Budget.pdf"
                                                                // becomes "<sub>\Budget_517.pdf". The path is then
                                                                // truncated to fit, the file is moved with overwrite
                                                                // on, and the new path replaces strNamedOutputFile.
                                                                if (MyProject.Computer.FileSystem.FileExists(strOutputFileToSubFolder))
                                                                {
                                                                    string strBaseFileName = "";
                                                                    string strParentPath = "";
                                                                    strParentPath = mFileHandling.fncGetFolderPath(strOutputFileToSubFolder);
                                                                    strBaseFileName = mFileHandling.GetFileNameWithoutExtension(strOutputFileToSubFolder);
                                                                    strOutputFileToSubFolder = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(mFileHandling.fncClearEndSlash(strParentPath) + "\\" + strBaseFileName + "_", mFunctions.GetRandom(100, 999)), ".pdf"));
                                                                }
                                                                strOutputFileToSubFolder = mFileHandling.GetTruncatedFullFilePath(strOutputFileToSubFolder);
                                                                MyProject.Computer.FileSystem.MoveFile(strNamedOutputFile, strOutputFileToSubFolder, true);
                                                                strNamedOutputFile = strOutputFileToSubFolder;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.ePDF)
                                        {
                                            if (!string.IsNullOrEmpty(strNamedOutputFile))
                                            {
                                                int intAttachmentCount = 0;
                                                // GetAttachmentsInfo returns the attachments for the
                                                // item's folder as an array and their count through
                                                // the ref argument.
                                                string[] strAttachments = (string[])GetAttachmentsInfo(strAttachmentFolder, ref intAttachmentCount);

                                                // In ePDF mode without a merge, the attachments are
                                                // embedded as files into the email PDF, which then
                                                // gets page numbers and watermark/password. With a
                                                // merge, embedding waits for the merged file and
                                                // uses strAttachmentsToEmbed instead.
                                                if (!mGlobal.blnMergeFolderToOnePdf && !mGlobal.blnMergePstToOnePdf)
                                                {
                                                    if (intAttachmentCount > 0)
                                                    {
                                                        mPdfMerger.EmbedAttachmentToExistingPdfFile(strNamedOutputFile, strAttachments, "", intTotalFiles, "");
                                                    }
                                                    mPdfMerger.AddPageNumberAndFooterCaption(strNamedOutputFile);
                                                    strNamedOutputFile = mPdfMerger.ProcessWatermarkPasswordAction(strNamedOutputFile, false);
                                                }

                                                if (intAttachmentCount > 0)
                                                {
                                                    // One "Email : <subject>" line is added per
                                                    // attachment, not per item. Example: an item
                                                    // "Budget" with 3 attachments adds three identical
                                                    // lines, which are later passed along with the
                                                    // merged file.
                                                    foreach (string strAttachmentToEmbed in strAttachments)
                                                    {
                                                        if (string.IsNullOrEmpty(strAttachmentsCount))
                                                        {
                                                            strAttachmentsCount = "Email : " + strMsgSubject;
                                                        }
                                                        else
                                                        {
                                                            strAttachmentsCount = strAttachmentsCount + "\r\nEmail : " + strMsgSubject;
                                                        }
                                                    }
                                                }

                                                // This item's attachment paths are added to the
                                                // caller's embed list, one per line. While the list
                                                // is still empty it is set from the join even when
                                                // there are none; afterwards it grows only when
                                                // attachments exist.
                                                if (string.IsNullOrEmpty(strAttachmentsToEmbed))
                                                {
                                                    strAttachmentsToEmbed = Strings.Join(strAttachments, "\r\n");
                                                }
                                                else if (intAttachmentCount > 0)
                                                {
                                                    strAttachmentsToEmbed = strAttachmentsToEmbed + "\r\n" + Strings.Join(strAttachments, "\r\n");
                                                }
                                            }
                                        }
                                        else if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.eEmailOnly)
                                        {
                                            // In eEmailOnly mode, attachments are copied as plain
                                            // files next to the PDFs instead of being embedded.
                                            // The code below first decides their destination
                                            // folder.
                                            if (!string.IsNullOrEmpty(strNamedOutputFile))
                                            {
                                                string strPdfOutputFolder = "";
                                                // With a merge, the destination is "<merged
                                                // name>_Attachments" beside the merged file. The
                                                // name comes from the folder in folder-merge mode
                                                // and from the PST PDF in PST-merge mode. Example:
                                                // "C:\Out\Inbox.pdf" gives
                                                // "C:\Out\Inbox_Attachments".
                                                if (mGlobal.blnMergeFolderToOnePdf || mGlobal.blnMergePstToOnePdf)
                                                {
                                                    string strPdfOutputFileName = "";
                                                    if (mGlobal.blnMergeFolderToOnePdf)
                                                    {
                                                        strPdfOutputFolder = mFileHandling.fncGetFolderPath(strPdfOutputFile);
                                                        strPdfOutputFileName = mFileHandling.GetFileNameWithoutExtension(strOutputFolderName);
                                                    }
                                                    else if (mGlobal.blnMergePstToOnePdf)
                                                    {
                                                        strPdfOutputFolder = mFileHandling.fncGetFolderPath(strPstOnePdfFilePath);
                                                        strPdfOutputFileName = mFileHandling.GetFileNameWithoutExtension(strPstOnePdfFilePath);
                                                    }
                                                    string strPdfOutputFolderAttachment = "";
                                                    strPdfOutputFolderAttachment = mFileHandling.fncClearEndSlash(strPdfOutputFolder) + "\\" + strPdfOutputFileName;
                                                    // The folder path is truncated with room kept for
                                                    // the suffix, 12 characters for "_Attachments",
                                                    // before the suffix is appended.
                                                    strPdfOutputFolderAttachment = mFileHandling.GetTruncatedFullFolderPath(strPdfOutputFolderAttachment, Strings.Len("_Attachments"));
                                                    strPdfOutputFolder = mFileHandling.fncClearEndSlash(strPdfOutputFolderAttachment) + "_Attachments";
                                                }
                                                else
                                                {
                                                    // Without a merge, the destination defaults to the
                                                    // PDF's own folder. With the subfolder setting on,
                                                    // it becomes a folder named from
                                                    // GetFolderNameFromPath of the PDF path. The suffix
                                                    // is "_PDFs" (5 characters reserved) when email PDFs
                                                    // also go to the subfolder, and "_Attachments"
                                                    // otherwise.
                                                    strPdfOutputFolder = mFileHandling.fncGetFolderPath(strNamedOutputFile);
                                                    if (mGlobal.objGlobalSettings.intOutputToSubFolder != 0)
                                                    {
                                                        string strPdfOutputFolderAttachment = "";
                                                        string strPdfOutputFileName = "";
                                                        strPdfOutputFileName = mFileHandling.GetFileNameWithoutExtension(mFileHandling.GetFolderNameFromPath(strNamedOutputFile));
                                                        strPdfOutputFolderAttachment = mFileHandling.fncClearEndSlash(strPdfOutputFolder) + "\\" + strPdfOutputFileName;
                                                        if (mGlobal.objGlobalSettings.intOutputEmailPDFToSubFolder != 0)
                                                        {
                                                            strPdfOutputFolderAttachment = mFileHandling.GetTruncatedFullFolderPath(strPdfOutputFolderAttachment, Strings.Len("_PDFs"));
                                                            strPdfOutputFolder = mFileHandling.fncClearEndSlash(strPdfOutputFolderAttachment) + "_PDFs";
                                                        }
                                                        else
                                                        {
                                                            strPdfOutputFolderAttachment = mFileHandling.GetTruncatedFullFolderPath(strPdfOutputFolderAttachment, Strings.Len("_Attachments"));
                                                            strPdfOutputFolder = mFileHandling.fncClearEndSlash(strPdfOutputFolderAttachment) + "_Attachments";
                                                        }
                                                        // The chosen subfolder is stored so the move step
                                                        // below sees it, just as AttachmentsToPDF supplies
                                                        // it in the other branch.
                                                        strOutputFolderNameToSubFolder = strPdfOutputFolder;
                                                    }
                                                }

                                                int intFolderAttachmentCount = 0;
                                                string[] strFolderAttachments = (string[])GetAttachmentsInfo(strAttachmentFolder, ref intFolderAttachmentCount);
                                                // The destination folder is created only when the
                                                // item has attachments, so items without any leave
                                                // no folder behind.
                                                if (intFolderAttachmentCount > 0)
                                                {
                                                    if (!MyProject.Computer.FileSystem.DirectoryExists(strPdfOutputFolder))
                                                    {
                                                        MyProject.Computer.FileSystem.CreateDirectory(strPdfOutputFolder);
                                                    }
                                                    mPdfMerger.CopyAttachmentsToDestinationFolder(strPdfOutputFolder, strFolderAttachments, strDefaultNameAttachment);
                                                }

                                                // Same finishing and move logic as the earlier
                                                // branch. Without a merge, the PDF gets page numbers
                                                // and watermark/password. With both subfolder
                                                // settings on, it is then moved into the subfolder,
                                                // or the empty subfolder is removed. An item without
                                                // attachments has no subfolder and so skips the
                                                // move.
                                                if (!mGlobal.blnMergeFolderToOnePdf && !mGlobal.blnMergePstToOnePdf)
                                                {
                                                    mPdfMerger.AddPageNumberAndFooterCaption(strNamedOutputFile);
                                                    strNamedOutputFile = mPdfMerger.ProcessWatermarkPasswordAction(strNamedOutputFile, false);
                                                    if (mGlobal.objGlobalSettings.intOutputToSubFolder != 0 && mGlobal.objGlobalSettings.intOutputEmailPDFToSubFolder != 0)
                                                    {
                                                        if (!string.IsNullOrEmpty(strOutputFolderNameToSubFolder))
                                                        {
                                                            if (MyProject.Computer.FileSystem.DirectoryExists(strOutputFolderNameToSubFolder))
                                                            {
                                                                bool blnAttachmentsFolderEmptyEmailPDF = false;
                                                                DirectoryInfo objEmailDirectoryEmailPDF = null;
                                                                objEmailDirectoryEmailPDF = MyProject.Computer.FileSystem.GetDirectoryInfo(strOutputFolderNameToSubFolder);
                                                                if (objEmailDirectoryEmailPDF != null)
                                                                {
                                                                    if (Enumerable.Count(objEmailDirectoryEmailPDF.GetFiles()) == 0)
                                                                    {
                                                                        blnAttachmentsFolderEmptyEmailPDF = true;
                                                                    }
                                                                }
                                                                objEmailDirectoryEmailPDF = null;

                                                                if (blnAttachmentsFolderEmptyEmailPDF)
                                                                {
                                                                    try
                                                                    {
                                                                        MyProject.Computer.FileSystem.DeleteDirectory(strOutputFolderNameToSubFolder, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                                                                    }
                                                                    catch (Exception)
                                                                    {
                                                                    }
                                                                    Information.Err().Clear();
                                                                }
                                                                else
                                                                {
                                                                    string strPdfOutputFileToSubFolder = "";
                                                                    strPdfOutputFileToSubFolder = mFileHandling.fncClearEndSlash(strOutputFolderNameToSubFolder) + "\\" + mFileHandling.fncGetFileName(strNamedOutputFile);
                                                                    if (MyProject.Computer.FileSystem.FileExists(strPdfOutputFileToSubFolder))
                                                                    {
                                                                        string strBaseFileName = "";
                                                                        string strParentPath = "";
                                                                        strParentPath = mFileHandling.fncGetFolderPath(strPdfOutputFileToSubFolder);
                                                                        strBaseFileName = mFileHandling.GetFileNameWithoutExtension(strPdfOutputFileToSubFolder);
                                                                        strPdfOutputFileToSubFolder = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(mFileHandling.fncClearEndSlash(strParentPath) + "\\" + strBaseFileName + "_", mFunctions.GetRandom(100, 999)), ".pdf"));
                                                                    }
                                                                    strPdfOutputFileToSubFolder = mFileHandling.GetTruncatedFullFilePath(strPdfOutputFileToSubFolder);
                                                                    MyProject.Computer.FileSystem.MoveFile(strNamedOutputFile, strPdfOutputFileToSubFolder, true);
                                                                    strNamedOutputFile = strPdfOutputFileToSubFolder;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // strSubjects collects subjects one per line.
                                        // strSourceFiles collects subject and attachment-title lines in
                                        // pairs for the merge step.
                                        if (string.IsNullOrEmpty(strSubjects))
                                        {
                                            strSubjects = strMsgSubject;
                                        }
                                        else
                                        {
                                            strSubjects = strSubjects + "\r\n" + strMsgSubject;
                                        }

                                        // strPdfList holds two lines per item: the email PDF, then
                                        // the attachments PDF, which is empty when there is none.
                                        // Example: E1 with "A.pdf" and E2 without give
                                        // "E1\r\nA.pdf\r\nE2\r\n". This list goes to the folder
                                        // merge and is the return value.
                                        if (string.IsNullOrEmpty(strPdfList))
                                        {
                                            strPdfList = strNamedOutputFile + "\r\n" + strAttachmentsPdfFile;
                                        }
                                        else
                                        {
                                            strPdfList = strPdfList + "\r\n" + strNamedOutputFile + "\r\n" + strAttachmentsPdfFile;
                                        }

                                        // strSourceFiles belongs to the caller, so entries from
                                        // earlier calls are kept and are passed into this folder's
                                        // merge as well. Each item adds its subject line followed
                                        // by its attachment titles.
                                        if (string.IsNullOrEmpty(strSourceFiles))
                                        {
                                            strSourceFiles = strMsgSubject + "\r\n" + strAttachmentTitles;
                                        }
                                        else
                                        {
                                            strSourceFiles = strSourceFiles + "\r\n" + strMsgSubject + "\r\n" + strAttachmentTitles;
                                        }
                                    }

                                    // The temp input file is removed per item unless the PST is
                                    // being merged into one file.
                                    if (!mGlobal.blnMergePstToOnePdf)
                                    {
                                        mWordAutomation.subDeleteTempFilesFolder(strInputFile);
                                    }

                                    // Without a folder-merge target, the item's temp attachment
                                    // folder is removed now. In folder-merge mode it is kept, so
                                    // the end step can embed unsupported attachments into the
                                    // merged PDF before deleting it.
                                    if (string.IsNullOrEmpty(strPdfOutputFile))
                                    {
                                        if (MyProject.Computer.FileSystem.DirectoryExists(strAttachmentFolder))
                                        {
                                            try
                                            {
                                                MyProject.Computer.FileSystem.DeleteDirectory(strAttachmentFolder, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                        Information.Err().Clear();
                                    }
                                }
                            }

                            // Each item's COM reference is released at the end of every completed
                            // pass, whether the item was converted or skipped.
                            mRedemption.ReleaseCOM(ref objEmail, true);
                            objEmail = null;
                        }

                        // The filtered or full items collection is released after the loop,
                        // including after a cancel.
                        mRedemption.ReleaseCOM(ref objOutlookItems, true);
                        objOutlookItems = null;

                        // The merge runs only in folder-merge mode with a target path, and only
                        // when the folder had items, since it sits inside that count check.
                        if (mGlobal.blnMergeFolderToOnePdf)
                        {
                            if (!string.IsNullOrEmpty(strPdfOutputFile))
                            {
                                int intEmailAtEnd = mGlobal.objGlobalSettings.intEmailAtEnd;
                                // Fields are joined with "|": the encoded PDF list, encoded source
                                // files and encoded target path, then the email-at-end setting, a
                                // fixed 0 and three empty fields. Example with setting 1:
                                // "<list>|<sources>|<target>|1|0|||".
                                string strMergeParameters = mWordAutomation.EncodeFriendlyCommandParameter(strPdfList) + "|" + mWordAutomation.EncodeFriendlyCommandParameter(strSourceFiles) + "|" + mWordAutomation.EncodeFriendlyCommandParameter(strPdfOutputFile) + "|" + Conversions.ToString(intEmailAtEnd) + "|0|||";
                                // The merger returns the merged file's path. Every later step is
                                // skipped when that path is empty.
                                string strMergedPdfFile = mPdfMerger.PerformPDFMerger(strMergeParameters);

                                if (!string.IsNullOrEmpty(strMergedPdfFile))
                                {
                                    // In ePDF mode, the collected attachment paths are split back
                                    // into lines and embedded into the merged file along with the
                                    // "Email : <subject>" lines. Other modes embed unsupported
                                    // attachments from each recorded folder instead.
                                    if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.ePDF)
                                    {
                                        string[] strArrayAttachments = Strings.Split(strAttachmentsToEmbed, "\r\n", -1, CompareMethod.Binary);
                                        mPdfMerger.EmbedAttachmentToExistingPdfFile(strMergedPdfFile, strArrayAttachments, "", intTotalFiles, strAttachmentsCount);
                                    }
                                    else
                                    {
                                        // The recorded folders include ones from earlier calls.
                                        // DirectoryExists skips folders already removed and the
                                        // empty entry produced by splitting an empty list. Each
                                        // folder is embedded and then deleted, and a failure in
                                        // either step is ignored.
                                        foreach (string strAttachmentsFolder in Strings.Split(strAllAttachmentsFolders, "\r\n", -1, CompareMethod.Binary))
                                        {
                                            if (MyProject.Computer.FileSystem.DirectoryExists(strAttachmentsFolder))
                                            {
                                                try
                                                {
                                                    mPdfMerger.EmbedUnsupportedAttachmentsToPdf(strAttachmentsFolder, strMergedPdfFile);
                                                }
                                                catch (Exception)
                                                {
                                                }
                                                try
                                                {
                                                    MyProject.Computer.FileSystem.DeleteDirectory(strAttachmentsFolder, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                            Information.Err().Clear();
                                        }
                                    }
                                }

                                // The merged PDF gets page numbers and watermark/password here,
                                // once, because the per-item steps skip them whenever a merge is
                                // active.
                                if (!string.IsNullOrEmpty(strMergedPdfFile))
                                {
                                    mPdfMerger.AddPageNumberAndFooterCaption(strMergedPdfFile);
                                    strMergedPdfFile = mPdfMerger.ProcessWatermarkPasswordAction(strMergedPdfFile, false);
                                }
                            }
                        }
                    }
                }

                objOutlookFolder = null;
                mRedemption.ReleaseCOM(ref objOutlookFolder, true);
                objOutlookItems = null;

                // The temp folder holding the per-item PDFs is deleted after the merge. Failures
                // are ignored, including the one caused by an empty path when the folder had no
                // name.
                if (mGlobal.blnMergeFolderToOnePdf)
                {
                    try
                    {
                        MyProject.Computer.FileSystem.DeleteDirectory(strOutputFileFolder, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                    }
                    catch (Exception)
                    {
                    }
                    Information.Err().Clear();
                }

                // Reached only when no exception occurred. The result holds this call's items
                // only, because strPdfList is local.
                strResult = strPdfList;
            }
            catch (Exception ex)
            {
                // The exception is loaded into the Visual Basic Err state, so the global handler
                // receives its description and number together with Erl and a fixed location
                // label. strResult stays null.
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.ConvertRdoFolderToPdf");
                ProjectData.ClearProjectError();
            }

            return strResult;
        }
    }
}
