/*
 * Converts the files saved from one email's attachments into PDFs, then arranges them according to
 * the global export mode. The modes are separate PDFs, one merged attachments PDF, or one PDF
 * merged with the email. SaveEmailToHtml saves the attachments into a GUID-named temporary folder
 * and publishes that folder through mGlobal. AttachmentsToPDF works out and creates the output
 * folder, then hands off to ConvertAttachmentsToPDF, which walks the folder, calls toPDF per file
 * and finally builds a pipe-delimited command for mPdfMerger. Images go through
 * fncConvertImageToPDF, which can fall back to SaveImageToHTMLFile. Every method catches its own
 * exceptions and reports them to subGlobalErrorHandler, so callers see null or empty results
 * rather than exceptions.
 */
namespace LorsaRix.PstToPdf {
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.FileIO;
    using LorsaRix.PstToPdfHelper;
    using Microsoft.VisualBasic.Devices;
    using System.Linq;

    /// <summary>
    /// As a VB standard module, every member is static. The module keeps no fields of its own and
    /// shares state through mGlobal: intAttachmentType, objGlobalSettings, strAttachmentPrefix and
    /// strEmailSubjectFromAddin.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    public sealed class mExportToWordApp {
        /// <summary>
        /// Saves the item's attachments to a fresh temporary folder and records that folder in
        /// mGlobal.strAttachmentsTempFolder. Returns "0" only when the save step itself reports
        /// "0". Every other outcome, including an empty destination path, returns null. The
        /// blnMergeMode parameter is never read; strAttachmentTempFolder receives the folder too.
        /// </summary>
        public static string SaveEmailToHtml(object ouiItem, string strDestinationFilePath, bool blnDeleteAttachmentFolderIfExists, bool blnMergeMode, ref string strAttachmentTempFolder) {
            // Passed to subGlobalErrorHandler so a reported error can be traced back to this
            // routine.
            const string FUNCTION_NAME = "MSOffice.SaveEmailToHtml";
            string functionReturnValue = null;
            try {
                // Resets the VB Err object so that an error left over from an earlier call cannot
                // be read as belonging to this one.
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                // The destination path is only tested for being non-empty. When it is empty,
                // nothing runs, mGlobal is left untouched and the result stays null.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strDestinationFilePath, "", false) != 0) {
                    // The returned path is stored globally. It gates the attachment save below
                    // through FileExists and is also handed to subSaveAttachmentsToFolder as its
                    // last path argument.
                    LorsaRix.PstToPdfHelper.mGlobal.strHTMLTempPathForEmail = LorsaRix.PstToPdfHelper.mWordAutomation.ReplaceinlineImageCIDToFilePath(RuntimeHelpers.GetObjectValue(ouiItem), "");
                    // toPDF reads this prefix later to name each attachment PDF in
                    // MergeAttachmentToSeparatePDFs mode, so it must be set before any conversion
                    // starts.
                    LorsaRix.PstToPdfHelper.mGlobal.strAttachmentPrefix = LorsaRix.PstToPdfHelper.mDeriveNameFromOutlookItem.GetDefaultNameForAttachment(RuntimeHelpers.GetObjectValue(ouiItem));
                    // Cleared so that a folder saved for a previous item is not reused when this
                    // item saves no attachments.
                    LorsaRix.PstToPdfHelper.mGlobal.strAttachmentsTempFolder = "";

                    if (My.MyProject.Computer.FileSystem.FileExists(LorsaRix.PstToPdfHelper.mGlobal.strHTMLTempPathForEmail)) {
                        // An attachment type of 0 skips the attachment save entirely, and the
                        // method returns null without touching strAttachmentTempFolder.
                        if (LorsaRix.PstToPdfHelper.mGlobal.intAttachmentType != 0) {
                            // A fresh GUID per call gives each email its own subfolder under the
                            // temp path, so attachments from different emails never share a
                            // folder.
                            string strTempFolderName = LorsaRix.PstToPdfHelper.mFileHandling.GenerateGUID();
                            string strSourceAttachmentParentFolder = LorsaRix.PstToPdfHelper.mFileHandling.fncClearEndSlash(LorsaRix.PstToPdfHelper.mFileHandling.fncGetTempPath());
                            bool blnCreateSubFolder = true;
                            bool blnUseAttachmentNameAsSubFolderName = false;
                            // Overrides the caller's value, so an existing folder of the same name
                            // is always cleared before saving.
                            blnDeleteAttachmentFolderIfExists = true;
                            // Arguments in order: a subfolder is created, the attachment name is
                            // not used as the subfolder name, and the existing folder is deleted.
                            // The call returns either the folder it filled or the string "0".
                            LorsaRix.PstToPdfHelper.mGlobal.strAttachmentsTempFolder = LorsaRix.PstToPdfHelper.mWordAutomation.subSaveAttachmentsToFolder(RuntimeHelpers.GetObjectValue(ouiItem), strSourceAttachmentParentFolder, strTempFolderName, blnCreateSubFolder, blnUseAttachmentNameAsSubFolderName, false, blnDeleteAttachmentFolderIfExists, LorsaRix.PstToPdfHelper.mGlobal.strHTMLTempPathForEmail, false);

                            // A result of "0" is passed straight back to the caller.
                            // mGlobal.strAttachmentsTempFolder keeps "0" and the ref parameter is
                            // not written.
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(LorsaRix.PstToPdfHelper.mGlobal.strAttachmentsTempFolder, "0", false) == 0) {
                                functionReturnValue = "0";
                                return functionReturnValue;
                            }
                            else {
                                // Only a non-"0" result is copied to the ref parameter. On every
                                // other path the caller's variable keeps whatever it held before
                                // the call.
                                strAttachmentTempFolder = LorsaRix.PstToPdfHelper.mGlobal.strAttachmentsTempFolder;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex) {
                // SetProjectError loads the exception into Err so that its Description, Number and
                // Erl can be forwarded to the global handler. The Err state is then cleared so it
                // does not leak into the caller.
                ProjectData.SetProjectError(ex);
                LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, (long)Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), FUNCTION_NAME);

                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

            // This is null on every path except the "0" case above.
            return functionReturnValue;
        }

        /// <summary>
        /// Works out where the attachment PDFs should go for the current export mode, creates that
        /// folder, and then runs the conversion. Returns "" when there is no temporary folder or it
        /// does not exist, and null when settings are missing, the folder cannot be created, or an
        /// exception occurs. The caller receives the folder computed here in
        /// strDestinationAttachmentsFolder.
        /// </summary>
        public static string AttachmentsToPDF(string DestinationFile, string strAttachmentsTempFolderPath, ref System.ComponentModel.BackgroundWorker BackgroundWorker1, ref System.ComponentModel.DoWorkEventArgs e, int intEmailCounter, string strParentMergedPDFPath, ref string strSourceFilesInFolder, bool blnOutputRawPDFOnly, ref int intConvertedPdfs, ref string strDestinationAttachmentsFolder) {
            // Used as the location tag in error reports.
            const string FUNCTION_NAME = "DocumentProcess.AttachmentsToPDF";
            string functionReturnValue = null;
            try {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                // Missing settings return null before strDestinationAttachmentsFolder is reset. In
                // that case the caller's variable keeps its old value.
                if (LorsaRix.PstToPdfHelper.mGlobal.objGlobalSettings == null) {
                    return functionReturnValue;
                }

                // ret stays "" for both early exits below. A caller can therefore tell "no
                // attachments folder" ("") apart from "settings missing or folder creation failed"
                // (null).
                string ret = "";
                string strDestinationFolderPath = "";
                strDestinationAttachmentsFolder = "";
                // An empty or missing temporary folder means there are no attachments to process.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strAttachmentsTempFolderPath, "", false) == 0) {
                    return ret;
                }
                if (!My.MyProject.Computer.FileSystem.DirectoryExists(strAttachmentsTempFolderPath)) {
                    return ret;
                }

                string strParentFolderPath = "";
                // Without a parent merged PDF, the output location is derived from the email's own
                // destination file. Otherwise it is derived from the parent merged PDF. In both
                // cases strParentFolderPath is the containing folder without a trailing slash, and
                // strDestinationFolderPath is a base name without extension.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strParentMergedPDFPath, "", false) == 0) {
                    strParentFolderPath = LorsaRix.PstToPdfHelper.mFileHandling.fncClearEndSlash(LorsaRix.PstToPdfHelper.mWordAutomation.GetParentFolderFromChildFolderPath(DestinationFile));
                    strDestinationFolderPath = LorsaRix.PstToPdfHelper.mFileHandling.GetFileNameWithoutExtension(LorsaRix.PstToPdfHelper.mFileHandling.GetFolderNameFromPath(DestinationFile));
                }
                else {
                    strParentFolderPath = LorsaRix.PstToPdfHelper.mFileHandling.fncClearEndSlash(LorsaRix.PstToPdfHelper.mWordAutomation.GetParentFolderFromChildFolderPath(strParentMergedPDFPath));
                    strDestinationFolderPath = LorsaRix.PstToPdfHelper.mFileHandling.GetFileNameWithoutExtension(LorsaRix.PstToPdfHelper.mFileHandling.GetFolderNameFromPath(strParentMergedPDFPath));
                }


                // The mode decides where attachment PDFs are written. Modes not listed keep the
                // folder computed above.
                switch (LorsaRix.PstToPdfHelper.mGlobal.intAttachmentType) {
                    case LorsaRix.PstToPdfHelper.mGlobal.enPDFExportMode.MergeAttachmentToSeparatePDFs:
                    case LorsaRix.PstToPdfHelper.mGlobal.enPDFExportMode.MergeAttachmentsToSinglePDFSeperately:
                        // With sub-folder output on, attachment PDFs go into a sibling folder
                        // named after the email. Only in this branch does the caller receive a
                        // non-empty strDestinationAttachmentsFolder.
                        if (LorsaRix.PstToPdfHelper.mGlobal.objGlobalSettings.intOutputToSubFolder != 0) {
                            string strMergedPDFDocName = "";
                            // Example: parent "C:\Out" and base "Mail1" give "C:\Out\Mail1" before
                            // truncation.
                            strMergedPDFDocName = LorsaRix.PstToPdfHelper.mFileHandling.fncClearEndSlash(strParentFolderPath) + "\\" + strDestinationFolderPath;

                            if (LorsaRix.PstToPdfHelper.mGlobal.objGlobalSettings.intOutputEmailPDFToSubFolder != 0) {
                                // The path is truncated with room left for the 5-character "_PDFs"
                                // suffix. With no truncation needed, "C:\Out\Mail1" becomes
                                // "C:\Out\Mail1_PDFs".
                                strMergedPDFDocName = LorsaRix.PstToPdfHelper.mFileHandling.GetTruncatedFullFolderPath(strMergedPDFDocName, "_PDFs".Length);
                                strParentFolderPath = LorsaRix.PstToPdfHelper.mFileHandling.fncClearEndSlash(strMergedPDFDocName) + "_PDFs";
                            }
                            else {
                                // Same pattern with the 17-character "_Attachments_PDFs" suffix.
                                // Example: "C:\Out\Mail1" becomes "C:\Out\Mail1_Attachments_PDFs".
                                strMergedPDFDocName = LorsaRix.PstToPdfHelper.mFileHandling.GetTruncatedFullFolderPath(strMergedPDFDocName, "_Attachments_PDFs".Length);
                                strParentFolderPath = LorsaRix.PstToPdfHelper.mFileHandling.fncClearEndSlash(strMergedPDFDocName) + "_Attachments_PDFs";
                            }

                            strDestinationAttachmentsFolder = strParentFolderPath;
                        }
                        else {
                            // Without sub-folder output, attachment PDFs are written beside the
                            // email PDF.
                            strParentFolderPath = LorsaRix.PstToPdfHelper.mFileHandling.fncClearEndSlash(strParentFolderPath);
                        }


                        break;

                    case LorsaRix.PstToPdfHelper.mGlobal.enPDFExportMode.MergeAllIntoSinglePDF:
                        // In merge-all mode the attachment PDFs go to the temp path (see toPDF)
                        // and the final output is the email PDF itself. No destination folder is
                        // needed, and the creation step below is skipped.
                        strParentFolderPath = "";
                        break;

                    default:
                        break;
                }

                // Creates the output folder when needed. Any failure is caught into Err and turned
                // into a null return, instead of letting the conversion write into a folder that
                // does not exist.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strParentFolderPath, "", false) != 0) {
                    if (My.MyProject.Computer.FileSystem.DirectoryExists(strParentFolderPath) == false) {
                        // Clearing first ensures that Err.Number below reflects only the
                        // CreateDirectory attempt.
                        Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                        try {
                            My.MyProject.Computer.FileSystem.CreateDirectory(strParentFolderPath);
                        }
                        catch (System.Exception ex1) {
                            Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex1);
                        }

                        if (Microsoft.VisualBasic.Information.Err().Number != 0) {
                            Microsoft.VisualBasic.Information.Err().Clear();
                            return functionReturnValue;
                        }
                    }
                }

                // The converter's object result is the merged PDF path, the copied single PDF, or
                // a CRLF-separated list of separate PDFs. strSourceFilesInFolder and
                // intConvertedPdfs are filled through the ref parameters.
                ret = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(ConvertAttachmentsToPDF(strAttachmentsTempFolderPath, strParentFolderPath, DestinationFile, ref BackgroundWorker1, ref e, intEmailCounter, ref strSourceFilesInFolder, blnOutputRawPDFOnly, ref intConvertedPdfs));
                return ret;
            }
            catch (System.Exception ex2) {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex2);
                LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, (long)Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), FUNCTION_NAME);
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }

        // this is the procedure that actually does the conversion
        public static object ConvertAttachmentsToPDF(string strAttachmentFolderPath, string strDestinationFolderPath, string strEmailPDFFilePath, ref System.ComponentModel.BackgroundWorker BackgroundWorker1, ref System.ComponentModel.DoWorkEventArgs e, int intEmailCounter, ref string strSourceFilesInFolder, bool blnOutputRawPDFOnly, ref int intConvertedPdfs) {
            // Flow: read ExtLst.txt into an exemption list, convert each file in the folder
            // through toPDF, and collect the resulting paths and display names as CRLF-separated
            // lists. Then, depending on the mode, copy one PDF or hand both lists to
            // PerformPDFMerger. The return value is the final path or list.
            const string FUNCTION_NAME = "DocumentProcess.ConvertAttachmentsToPDF";
            object functionReturnValue = null;
            try {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                string strSourceFilePath = "";
                string strCombinedPDFPath = "";
                string strCombinedDocuments = "";
                string strMergedPDFFilePath = "";
                bool blnMergeRawPDF = false;
                string strEmailSourcePDFPath = "";
                string strCombinedPDFPathrecheck = "";
                int intIndex = 0;
                int intTotalAttachments = 0;
                // Filled from ExtLst.txt below and consulted by toPDF, which skips web images
                // whose file names appear in it.
                LorsaRix.PstToPdfHelper.cSingleList dicExemptedList = new LorsaRix.PstToPdfHelper.cSingleList();
                string tempAttachmentName = "";

                // When the folder is missing, the loop is skipped and intConvertedPdfs keeps the
                // value the caller passed in, because it is reset only inside this branch.
                if (My.MyProject.Computer.FileSystem.DirectoryExists(strAttachmentFolderPath) == true) {
                    // this is a small file containing info on the attachments
                    string strExtListPath = LorsaRix.PstToPdfHelper.mFileHandling.fncClearEndSlash(strAttachmentFolderPath) + "\\ExtLst.txt";
                    string extLst = "";

                    if (My.MyProject.Computer.FileSystem.FileExists(strExtListPath)) {
                        extLst = My.MyProject.Computer.FileSystem.ReadAllText(strExtListPath);
                        // Each CRLF-separated line of ExtLst.txt becomes one key in dicList.
                        dicExemptedList.FromString(extLst, "\r\n");
                    }

                    DirectoryInfo objFolder = My.MyProject.Computer.FileSystem.GetDirectoryInfo(strAttachmentFolderPath);
                    if (objFolder != null) {
                        intConvertedPdfs = 0;
                        // The total includes ExtLst.txt, and intIndex is incremented before that
                        // file is skipped. A folder with ExtLst.txt and three attachments
                        // therefore reports totals of 4.
                        intTotalAttachments = objFolder.GetFiles().Count();
                        FileInfo[] files = objFolder.GetFiles();
                        foreach (FileInfo objAttachmentDocument in files) {
                            intIndex++;
                            // Cancellation is checked before each file. After the break, the merge
                            // step below still runs with the PDFs converted so far.
                            if (BackgroundWorker1.CancellationPending) {
                                e.Cancel = true;
                                break;
                            }
                            else {
                                // ExtLst.txt is matched by binary, case-sensitive comparison, so
                                // only that exact spelling is excluded from conversion.
                                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(objAttachmentDocument.Name, "ExtLst.txt", false) != 0) {
                                    tempAttachmentName = objAttachmentDocument.Name;
                                    // Only the display name is adjusted, for the progress text and
                                    // the document list. The first matching test wins, and
                                    // objAttachmentDocument itself is still what gets converted.
                                    if (LorsaRix.PstToPdfHelper.mWordAutomation.IsMsgFile(tempAttachmentName)) {
                                        tempAttachmentName = LorsaRix.PstToPdfHelper.mFileHandling.GetFileNameWithoutExtension(tempAttachmentName) + ".msg";
                                    }
                                    else if (LorsaRix.PstToPdfHelper.mWordAutomation.IsEmlFile(tempAttachmentName)) {
                                        tempAttachmentName = LorsaRix.PstToPdfHelper.mFileHandling.GetFileNameWithoutExtension(tempAttachmentName) + ".eml";
                                    }
                                    else if (LorsaRix.PstToPdfHelper.mWordAutomation.IsOriginalMsgFile(tempAttachmentName)) {
                                        tempAttachmentName = LorsaRix.PstToPdfHelper.mWordAutomation.GetMSGFileNameFromHTM(tempAttachmentName);
                                    }
                                    else if (LorsaRix.PstToPdfHelper.mWordAutomation.IsOriginalEmlFile(tempAttachmentName)) {
                                        tempAttachmentName = LorsaRix.PstToPdfHelper.mWordAutomation.GetEMLFileNameFromHTM(tempAttachmentName);
                                    }

                                    string tempMessage = "" + intIndex + "/" + intTotalAttachments + " attachments converted to PDF. Working on '" + LorsaRix.PstToPdfHelper.mFileHandling.GetFileName30characters(tempAttachmentName) + "'";
                                    // The file index is passed as the progress value, and the
                                    // total travels inside ControlWithText for the status display.
                                    BackgroundWorker1.ReportProgress(intIndex, new LorsaRix.PstToPdfHelper.mFileHandling.ControlWithText(tempMessage, intTotalAttachments, LorsaRix.PstToPdfHelper.mFileHandling.ControlWithText.eStatusBar.empty, "", ""));

                                    // Convert.ToString turns a null result from toPDF into "", so
                                    // a failed or skipped file falls through the check below and
                                    // is not counted.
                                    strSourceFilePath = Convert.ToString(toPDF(objAttachmentDocument, strDestinationFolderPath, dicExemptedList, blnOutputRawPDFOnly, false));
                                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strSourceFilePath, "", false) != 0) {
                                        // In separate mode, with the email-body option on, the
                                        // email PDF is merged with this attachment's PDF, with an
                                        // email header and an attachment header in that order.
                                        if (LorsaRix.PstToPdfHelper.mGlobal.intAttachmentType == LorsaRix.PstToPdfHelper.mGlobal.enPDFExportMode.MergeAttachmentToSeparatePDFs) {
                                            if (LorsaRix.PstToPdfHelper.mGlobal.objGlobalSettings.AddEmailBodyToIndividualPDFAttachment != 0) {
                                                string header1 = "Email: " + LorsaRix.PstToPdfHelper.mGlobal.strEmailSubjectFromAddin;
                                                string header2 = "Attachment: " + objAttachmentDocument.Name;

                                                // Example: subject "Q3" and attachment "a.xlsx" with
                                                // intEmailAtEnd 0 give "Email: Q3\r\nAttachment:
                                                // a.xlsx". A non-zero value puts the email line
                                                // second.
                                                if (LorsaRix.PstToPdfHelper.mGlobal.objGlobalSettings.intEmailAtEnd != 0) {
                                                    header2 = header2 + "\r\n" + header1;
                                                }
                                                else {
                                                    header2 = header1 + "\r\n" + header2;
                                                }

                                                string strCommand = "";
                                                // Fields joined with "|": email PDF, headers,
                                                // attachment PDF, email-at-end flag, "0", "1"
                                                // (Math.Abs(-1)), "0", "CORN". The text and path
                                                // fields pass through EncodeFriendlyCommandParameter
                                                // first.
                                                strCommand = LorsaRix.PstToPdfHelper.mWordAutomation.EncodeFriendlyCommandParameter(strEmailPDFFilePath) + "|" + LorsaRix.PstToPdfHelper.mWordAutomation.EncodeFriendlyCommandParameter(header2) + "|" + LorsaRix.PstToPdfHelper.mWordAutomation.EncodeFriendlyCommandParameter(strSourceFilePath) + "|" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(LorsaRix.PstToPdfHelper.mGlobal.objGlobalSettings.intEmailAtEnd) + "|0|" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Math.Abs(-1)) + "|0|CORN|";
                                                LorsaRix.PstToPdfHelper.mPdfMerger.PerformPDFMerger(strCommand);

                                            }
                                        }

                                        // Successful paths accumulate in folder enumeration order.
                                        // Example: "a.pdf", then "a.pdf\r\nb.pdf". This order is
                                        // the order handed to the merger.
                                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strCombinedPDFPath, "", false) == 0) {
                                            strCombinedPDFPath = strSourceFilePath;
                                        }
                                        else {
                                            strCombinedPDFPath = strCombinedPDFPath + "\r\n" + strSourceFilePath;
                                        }

                                        // Counts only files that produced a non-empty path. The
                                        // single-PDF shortcut below depends on this count.
                                        intConvertedPdfs++;

                                        // A display-name list is built alongside the path list,
                                        // one "Attachment: name" line per converted file. It is
                                        // returned to the caller through strSourceFilesInFolder.
                                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strCombinedDocuments, "", false) == 0) {
                                            strCombinedDocuments = "Attachment: " + tempAttachmentName;
                                        }
                                        else {
                                            strCombinedDocuments = strCombinedDocuments + "\r\nAttachment: " + tempAttachmentName;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    objFolder = null;
                }

                if (LorsaRix.PstToPdfHelper.mGlobal.intAttachmentType == LorsaRix.PstToPdfHelper.mGlobal.enPDFExportMode.MergeAttachmentsToSinglePDFSeperately) {
                    // Example: email "C:\Out\Mail1.pdf" and destination
                    // "C:\Out\Mail1_Attachments_PDFs" give
                    // "C:\Out\Mail1_Attachments_PDFs\Mail1_AttachmentsMerged.pdf".
                    strMergedPDFFilePath = LorsaRix.PstToPdfHelper.mFileHandling.fncClearEndSlash(strDestinationFolderPath) + "\\" + LorsaRix.PstToPdfHelper.mFileHandling.GetFileNameWithoutExtension(strEmailPDFFilePath) + "_AttachmentsMerged.pdf";
                    // An existing merged file from an earlier run is removed first, so an old file
                    // cannot stand in for the new output.
                    LorsaRix.PstToPdfHelper.mFileHandling.SafeFileDelete(strMergedPDFFilePath);
                    blnMergeRawPDF = false;
                    strEmailSourcePDFPath = strEmailPDFFilePath;
                }
                else if (LorsaRix.PstToPdfHelper.mGlobal.intAttachmentType == LorsaRix.PstToPdfHelper.mGlobal.enPDFExportMode.MergeAllIntoSinglePDF) {
                    // A single PDF containing email and all merged attachments will be output
                    strMergedPDFFilePath = strEmailPDFFilePath;
                    // This flag produces "1" in the sixth merger field, against "0" in the
                    // attachments-only mode.
                    blnMergeRawPDF = true;
                    strEmailSourcePDFPath = "";

                    // The email's entry goes after the attachments when intEmailAtEnd is set, and
                    // before them otherwise. With no converted attachments and intEmailAtEnd 0,
                    // the list becomes "Email: S\r\n".
                    string tempMergedMsg = "Email: " + LorsaRix.PstToPdfHelper.mGlobal.strEmailSubjectFromAddin;
                    if (LorsaRix.PstToPdfHelper.mGlobal.objGlobalSettings.intEmailAtEnd != 0) {
                        strCombinedDocuments = strCombinedDocuments + "\r\n" + tempMergedMsg;
                    }
                    else {
                        strCombinedDocuments = tempMergedMsg + "\r\n" + strCombinedDocuments;
                    }
                }

                if (LorsaRix.PstToPdfHelper.mGlobal.intAttachmentType != LorsaRix.PstToPdfHelper.mGlobal.enPDFExportMode.MergeAttachmentToSeparatePDFs) {
                    // When one attachment or none was converted there is nothing to merge. In
                    // "attachments merged" mode the single PDF is copied directly, with its
                    // ".PASSWORD" marker removed so the copy is made from the real file name. With
                    // zero PDFs there is nothing to copy.
                    if (!(intConvertedPdfs > 1) && Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strCombinedPDFPath, "", false) != 0) {
                        // In merge-all mode a single attachment PDF is not copied.
                        // strCombinedPDFPath stays non-empty, so it still goes through the merger
                        // together with the email PDF.
                        if (LorsaRix.PstToPdfHelper.mGlobal.intAttachmentType == LorsaRix.PstToPdfHelper.mGlobal.enPDFExportMode.MergeAttachmentsToSinglePDFSeperately) {
                            strCombinedPDFPath = strCombinedPDFPath.Replace(".PASSWORD", "");
                            // The target path is truncated before copying, so the copy is made to
                            // a path that fits the truncation limit.
                            strMergedPDFFilePath = LorsaRix.PstToPdfHelper.mFileHandling.GetTruncatedFullFilePath(strMergedPDFFilePath);
                            LorsaRix.PstToPdfHelper.mFileHandling.SafeFileCopy(strCombinedPDFPath, strMergedPDFFilePath);
                            // Clearing the list skips the merge step below. The copied file
                            // becomes the result.
                            strCombinedPDFPath = "";
                            strCombinedPDFPathrecheck = strMergedPDFFilePath;
                        }
                    }

                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strCombinedPDFPath, "", false) != 0) {
                        string strCommand = "";
                        // Fields joined with "|": PDF list, document-name list, output file,
                        // email-at-end flag, "0", raw-merge flag ("1" only in merge-all mode),
                        // "0", email source PDF. The email source is empty in merge-all mode.
                        strCommand = LorsaRix.PstToPdfHelper.mWordAutomation.EncodeFriendlyCommandParameter(strCombinedPDFPath) + "|" + LorsaRix.PstToPdfHelper.mWordAutomation.EncodeFriendlyCommandParameter(strCombinedDocuments) + "|" + LorsaRix.PstToPdfHelper.mWordAutomation.EncodeFriendlyCommandParameter(strMergedPDFFilePath) + "|" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(LorsaRix.PstToPdfHelper.mGlobal.objGlobalSettings.intEmailAtEnd) + "|0|" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Math.Abs(0 - (blnMergeRawPDF ? 1 : 0))) + "|0|" + LorsaRix.PstToPdfHelper.mWordAutomation.EncodeFriendlyCommandParameter(strEmailSourcePDFPath) + "|";
                        // The merger's return value is used as the result, not
                        // strMergedPDFFilePath.
                        strCombinedPDFPathrecheck = LorsaRix.PstToPdfHelper.mPdfMerger.PerformPDFMerger(strCommand);
                    }

                }
                else {
                    // Separate mode returns the CRLF-separated list of individual PDF paths.
                    strCombinedPDFPathrecheck = strCombinedPDFPath;
                }

                // The caller receives the document list.
                strSourceFilesInFolder = strCombinedDocuments;

                // The result is "" when nothing was converted and nothing was merged.
                functionReturnValue = strCombinedPDFPathrecheck;
            }
            catch (System.Exception ex) {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, (long)Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), FUNCTION_NAME);
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }
        
        /// <summary>
        /// Turns one attachment into a PDF and returns its path, or "" for files not taken by the
        /// format checks. blnSingleMode is forwarded to the Excel, PowerPoint and Word converters.
        /// </summary>
        private static object toPDF(FileInfo objFile, string strDestinationFolderPath, LorsaRix.PstToPdfHelper.cSingleList dicExemptedList, bool blnOutputOnlyRawPDF, bool blnSingleMode = true) {
            const string FUNCTION_NAME = "DocumentProcess.ConvertAttachmentsToPDF";
            object functionReturnValue = null;
            try {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                
                string strSourceFilePath = "";
                string strTempFileName = "";
                bool blnConvertToPDF = false;
                string strHTMLSource = "";
                // The non-short-circuit "&" evaluates both format checks. A file must be supported
                // and not exempted to be converted at all.
                if (LorsaRix.PstToPdfHelper.mFileFormats.IsSupportedSourceFileFormat(objFile.Name) & !LorsaRix.PstToPdfHelper.mFileFormats.IsExemptedFileFormat(objFile.Name)) {
                    if (!LorsaRix.PstToPdfHelper.mFileFormats.IsWordUnfriendlyFileFormat(objFile.Name)) {
                        // In separate mode the PDF is written under its final name. Example:
                        // prefix "P_", file "Report.docx" and folder "C:\Out\X_PDFs" give
                        // "C:\Out\X_PDFs\P_Report.pdf".
                        if (LorsaRix.PstToPdfHelper.mGlobal.intAttachmentType == LorsaRix.PstToPdfHelper.mGlobal.enPDFExportMode.MergeAttachmentToSeparatePDFs) {
                            strTempFileName = LorsaRix.PstToPdfHelper.mFileHandling.GetFileNameWithoutExtension(objFile.Name);
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(LorsaRix.PstToPdfHelper.mGlobal.strAttachmentPrefix, "", false) != 0) {
                                strTempFileName = LorsaRix.PstToPdfHelper.mGlobal.strAttachmentPrefix + strTempFileName;
                            }
                            strSourceFilePath = LorsaRix.PstToPdfHelper.mFileHandling.fncClearEndSlash(strDestinationFolderPath) + "\\" + strTempFileName;
                            strSourceFilePath = strSourceFilePath + ".pdf";
                        }
                        else {
                            // In the other modes, PDFs are intermediates in the temp path. The
                            // name is the base name, "_" and a number from GetRandom(111111,
                            // 999999), with no extension, for example "C:\Temp\Report_482913". The
                            // converter decides the final path.
                            strSourceFilePath = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(LorsaRix.PstToPdfHelper.mFileHandling.fncClearEndSlash(LorsaRix.PstToPdfHelper.mFileHandling.fncGetTempPath()) + "\\" + LorsaRix.PstToPdfHelper.mFileHandling.GetFileNameWithoutExtension(objFile.Name) + "_", LorsaRix.PstToPdfHelper.mFunctions.GetRandom(111111, 999999)));
                        }

                        // supported excel files
                        if (LorsaRix.PstToPdfHelper.mFileFormats.IsExcelDocs(objFile.Name)) {
                            // Each converter receives the planned path and returns the path
                            // actually written, which replaces the planned one.
                            strSourceFilePath = LorsaRix.PstToPdfHelper.mExcelAutomation.fncConvertExcelDocumentsToPDF(objFile.FullName, strSourceFilePath, 17, blnSingleMode);
                        }
                        else if (LorsaRix.PstToPdfHelper.mFileFormats.IsPowerPointDocs(objFile.Name)) {
                            strSourceFilePath = LorsaRix.PstToPdfHelper.mPowerPointAutomation.fncConvertPowerPointDocumentsToPDF(objFile.FullName, strSourceFilePath, 17, blnSingleMode);
                        }
                        else if (LorsaRix.PstToPdfHelper.mFileFormats.IsImageDocs(objFile.Name)) {
                            blnConvertToPDF = true;
                            // IsWebImages returns an object, so it is compared through the VB
                            // late-bound equality. Web images listed in ExtLst.txt are not
                            // converted.
                            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(LorsaRix.PstToPdfHelper.mFileFormats.IsWebImages(objFile.Name), true, false)) {
                                if (dicExemptedList.dicList.ContainsKey(objFile.Name)) {
                                    blnConvertToPDF = false;
                                }
                            }

                            if (blnConvertToPDF) {
                                strSourceFilePath = fncConvertImageToPDF(objFile.Name, objFile.FullName, strSourceFilePath);
                            }
                        }
                        else {
                            // When "ignore styles" is on, HTML attachments are edited in place so
                            // that each style block becomes an HTML comment: "<style>...</style>"
                            // becomes "<!-- <style>...</style> -->". Only the three exact casings
                            // shown are matched, and an opening tag with attributes is not.
                            if (LorsaRix.PstToPdfHelper.mGlobal.objGlobalSettings.intIgnoreStylesInHTMLAttachment != 0) {
                                if (LorsaRix.PstToPdfHelper.mFileFormats.IsHTMLDocs(objFile.Name)) {
                                    Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                                    try {
                                        // ISO-8859-1 maps every byte to one character and back, so
                                        // the rewrite preserves all original bytes except the
                                        // inserted comment markers, whatever the file's real
                                        // encoding.
                                        System.Text.Encoding encByteKeeping = System.Text.Encoding.GetEncoding("iso-8859-1");
                                        strHTMLSource = encByteKeeping.GetString(System.IO.File.ReadAllBytes(objFile.FullName));
                                        strHTMLSource = Microsoft.VisualBasic.Strings.Replace(strHTMLSource, "<style>", "<!-- <style>", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                                        strHTMLSource = Microsoft.VisualBasic.Strings.Replace(strHTMLSource, "<STYLE>", "<!-- <STYLE>", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                                        strHTMLSource = Microsoft.VisualBasic.Strings.Replace(strHTMLSource, "<Style>", "<!-- <Style>", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                                        strHTMLSource = Microsoft.VisualBasic.Strings.Replace(strHTMLSource, "</style>", "</style> -->", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                                        strHTMLSource = Microsoft.VisualBasic.Strings.Replace(strHTMLSource, "</STYLE>", "</STYLE> -->", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                                        strHTMLSource = Microsoft.VisualBasic.Strings.Replace(strHTMLSource, "</Style>", "</Style> -->", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                                        System.IO.File.WriteAllBytes(objFile.FullName, encByteKeeping.GetBytes(strHTMLSource));
                                    }
                                    catch (System.Exception ex1) {
                                        Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex1);
                                    }
                                    // Any read or write error is discarded, and conversion
                                    // proceeds with the file as it is on disk.
                                    Microsoft.VisualBasic.Information.Err().Clear();
                                }
                            }

                            // All remaining supported formats, including HTML, go through the
                            // Word-based converter with no size hints (0f, 0f).
                            strSourceFilePath = LorsaRix.PstToPdfHelper.mWordAutomation.fncConvertRTF2WordDocuments(objFile.FullName, strSourceFilePath, false, blnSingleMode, 0f, 0f);
                        }
                    }
                    else {
                        // Among Word-unfriendly formats, only PDFs are handled. Any other file
                        // leaves the path "" and produces no output.
                        if ((Microsoft.VisualBasic.Strings.LCase(LorsaRix.PstToPdfHelper.mFileHandling.GetExtensionNameWithoutDotFromFileName(objFile.Name)) == "pdf")) {
                            // In separate mode the PDF is copied to its final name in the
                            // destination folder. In other modes the temp file is used where it
                            // is.
                            if (LorsaRix.PstToPdfHelper.mGlobal.intAttachmentType == LorsaRix.PstToPdfHelper.mGlobal.enPDFExportMode.MergeAttachmentToSeparatePDFs) {
                                strTempFileName = LorsaRix.PstToPdfHelper.mFileHandling.GetFileNameWithoutExtension(objFile.Name);
                                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(LorsaRix.PstToPdfHelper.mGlobal.strAttachmentPrefix, "", false) != 0) {
                                    strTempFileName = LorsaRix.PstToPdfHelper.mGlobal.strAttachmentPrefix + strTempFileName;
                                }
                                strSourceFilePath = LorsaRix.PstToPdfHelper.mFileHandling.fncClearEndSlash(strDestinationFolderPath) + "\\" + strTempFileName + ".pdf";


                                // On a name clash, a file inside the temp folder (case-insensitive
                                // substring match) is sent to the Recycle Bin. Outside the temp
                                // folder, or when the deletion fails, "_" and a number from
                                // GetRandom(111, 999) are appended instead, for example
                                // "P_Report_457.pdf".
                                if (My.MyProject.Computer.FileSystem.FileExists(strSourceFilePath)) {
                                    string tempFolder = LorsaRix.PstToPdfHelper.mFileHandling.fncGetTempPath();

                                    if (Strings.InStr(Strings.UCase(strSourceFilePath), Strings.UCase(tempFolder), Microsoft.VisualBasic.CompareMethod.Binary) > 0) {
                                        Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                                        try {
                                            My.MyProject.Computer.FileSystem.DeleteFile(strSourceFilePath, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
                                        }
                                        catch (System.Exception ex2) {
                                            Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex2);
                                        }

                                        if (Microsoft.VisualBasic.Information.Err().Number != 0) {
                                            strSourceFilePath = Convert.ToString(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject((LorsaRix.PstToPdfHelper.mFileHandling.fncClearEndSlash(strDestinationFolderPath) + "\\" + strTempFileName + "_"), LorsaRix.PstToPdfHelper.mFunctions.GetRandom(111, 999)), ".pdf"));
                                        }

                                        Microsoft.VisualBasic.Information.Err().Clear();
                                    }
                                    else {
                                        strSourceFilePath = Convert.ToString(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject((LorsaRix.PstToPdfHelper.mFileHandling.fncClearEndSlash(strDestinationFolderPath) + "\\" + strTempFileName + "_"), LorsaRix.PstToPdfHelper.mFunctions.GetRandom(111, 999)), ".pdf"));
                                    }
                                }

                                // The path is truncated before copying. A failed copy clears the
                                // path, so the file is not counted by the caller.
                                strSourceFilePath = LorsaRix.PstToPdfHelper.mFileHandling.GetTruncatedFullFilePath(strSourceFilePath);

                                if (!LorsaRix.PstToPdfHelper.mFileHandling.SafeFileCopy(objFile.FullName, strSourceFilePath)) {
                                    strSourceFilePath = "";
                                }
                                Microsoft.VisualBasic.Information.Err().Clear();
                            }
                            else {
                                strSourceFilePath = objFile.FullName;
                            }

                            // The ".PASSWORD" marker is appended to every PDF path taken from this
                            // branch. ConvertAttachmentsToPDF strips it again before its
                            // single-file copy.
                            strSourceFilePath = strSourceFilePath + ".PASSWORD";
                        }
                    }
                }

                // Page numbers, footer, watermark and password are applied only to final
                // separate-mode files, and only when raw output is off.
                // ProcessWatermarkPasswordAction returns the path used from then on.
                if (!blnOutputOnlyRawPDF) {
                    if (LorsaRix.PstToPdfHelper.mGlobal.intAttachmentType == LorsaRix.PstToPdfHelper.mGlobal.enPDFExportMode.MergeAttachmentToSeparatePDFs) {
                        LorsaRix.PstToPdfHelper.mPdfMerger.AddPageNumberAndFooterCaption(strSourceFilePath);
                        strSourceFilePath = LorsaRix.PstToPdfHelper.mPdfMerger.ProcessWatermarkPasswordAction(strSourceFilePath, false);
                    }
                }

                functionReturnValue = strSourceFilePath;
            }
            catch (System.Exception ex) {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, (long)Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), FUNCTION_NAME);
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Tries three routes in order: multipage TIFF conversion, iText-supported formats, then a
        /// PNG-in-HTML page rendered through Word. Returns null when settings are missing, and ""
        /// when the PNG step yields nothing.
        /// </summary>
        public static string fncConvertImageToPDF(string imageName, string strImagePath, string strOutputFile) {
            const string FUNCTION_NAME = "FileToPDFMain.fncConvertImageToPDF";
            string functionReturnValue = null;
            try {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                if (LorsaRix.PstToPdfHelper.mGlobal.objGlobalSettings != null) {
                    PdfManipulation2 process = null;
                    string tmpHTMLFile = "";
                    string strConvertedFile = "";
                    int intPageSize = LorsaRix.PstToPdfHelper.mGlobal.objGlobalSettings.intPaperSize;
                    int intOrientation = LorsaRix.PstToPdfHelper.mGlobal.objGlobalSettings.intPaperOrientation;

                    // A non-clashing output name is chosen once, up front, and all three routes
                    // use it.
                    strOutputFile = LorsaRix.PstToPdfHelper.mFileHandling.GetFileNamePathWithoutOverwriting(strOutputFile);

                    if (LorsaRix.PstToPdfHelper.mFileFormats.IsTiffFile(strImagePath)) {
                        process = new PdfManipulation2();
                        // "0 - (flag ? 1 : 0)" yields -1 when the original-size setting is on and
                        // 0 otherwise, matching the VB convention that True is -1.
                        strOutputFile = process.ConvertMultipageTifftoPdf(strImagePath, strOutputFile, 0 - ((LorsaRix.PstToPdfHelper.mGlobal.objGlobalSettings.intUseImageOriginalSize) ? 1 : 0), intPageSize, intOrientation);
                        process = null;
                        functionReturnValue = strOutputFile;
                        return functionReturnValue;
                    }

                    // prefer this as it sorts out orientation, image size issues
                    if (LorsaRix.PstToPdfHelper.mFileFormats.IsiTextSupportedImageFormat(strImagePath)) {
                        process = new PdfManipulation2();
                        strOutputFile = process.ImageToPDF(strImagePath, strOutputFile, imageName, 0 - ((LorsaRix.PstToPdfHelper.mGlobal.objGlobalSettings.intUseImageOriginalSize) ? 1 : 0), intPageSize, intOrientation);
                        process = null;

                        // A successful return alone does not count as success: the output file
                        // must exist, or the code falls through to the HTML route.
                        if (My.MyProject.Computer.FileSystem.FileExists(strOutputFile)) {
                            functionReturnValue = strOutputFile;
                            return functionReturnValue;
                        }
                    }

                    // if it didn't exit, it's an unsupported image format. Use other methods to convert to barebone HTML and the insert the picture in HTML for conversion
                    int intBestFitWidth = 0;
                    int intBestFitHeight = 0;
                    // ProcessImageToPNG returns an image path, which becomes the img src, and
                    // fills the best-fit width and height through the ref parameters.
                    tmpHTMLFile = LorsaRix.PstToPdfHelper.mBestFitImage.ProcessImageToPNG(strImagePath, ref intBestFitWidth, ref intBestFitHeight, 0 - ((LorsaRix.PstToPdfHelper.mGlobal.objGlobalSettings.intUseImageOriginalSize) ? 1 : 0), intPageSize);
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(tmpHTMLFile, "", false) != 0) {
                        strConvertedFile = SaveImageToHTMLFile(imageName, tmpHTMLFile, intBestFitWidth, intBestFitHeight, strOutputFile);
                    }

                    functionReturnValue = strConvertedFile;
                }
            }
            catch (System.Exception ex) {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, (long)Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), FUNCTION_NAME);
                Microsoft.VisualBasic.Information.Err().Clear();
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Writes a minimal HTML page that shows the image into a GUID-named .htm file in the
        /// Windows temp folder. The page is converted with the Word-based converter, passing the
        /// best-fit size, and the .htm file is then deleted. Returns the converter's output path.
        /// </summary>
        public static string SaveImageToHTMLFile(string imageName, string strImagePath, int bestFitWidth, int bestFitHeight, string strOutputFile) {
            const string FUNCTION_NAME = "FileToPDFMain.SaveImageToHTMLFile";
            string functionReturnValue = null;
            try {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                string strConvertedFile = "";
                string strTempFileName = LorsaRix.PstToPdfHelper.mFileHandling.fncClearEndSlash(LorsaRix.PstToPdfHelper.mFileHandling.GetWindowsTempFolder()) + "\\" + LorsaRix.PstToPdfHelper.mFileHandling.GenerateGUID() + ".htm";
                string strContents = "";

                strContents = "<html>";
                strContents = strContents + "\r\n<head>";
                strContents = strContents + "\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=windows-1252\">";
                strContents = strContents + "\r\n<title>Image</title>";
                strContents = strContents + "\r\n</head>";
                strContents = strContents + "\r\n<body>";
                strContents = strContents + "\r\n<p>";

                // A width of 0 means no best fit is known, so the image keeps its natural size.
                // Example: 600 and 400 produce width="600" height="400".
                if (bestFitWidth == 0) {
                    strContents = strContents + "\r\n<img border=\"0\" src=\"" + strImagePath + "\">";
                }
                else {
                    strContents = strContents + "\r\n<img border=\"0\" src=\"" + strImagePath + "\" width=\"" + Convert.ToString(bestFitWidth) + "\" height=\"" + Convert.ToString(bestFitHeight) + "\">";
                }

                strContents = strContents + "\r\n</p>";
                strContents = strContents + "\r\n</body>";
                strContents = strContents + "\r\n</html>";

                // With append set to false, any existing file of that name is replaced.
                My.MyProject.Computer.FileSystem.WriteAllText(strTempFileName, strContents, false);

                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strTempFileName, "", false) != 0) {
                    if (My.MyProject.Computer.FileSystem.FileExists(strTempFileName)) {
                        // The best-fit size is passed to the converter as well as being written
                        // into the img tag.
                        strConvertedFile = LorsaRix.PstToPdfHelper.mWordAutomation.fncConvertRTF2WordDocuments(strTempFileName, strOutputFile, false, false, bestFitWidth, bestFitHeight);
                    }
                }

                // Failure to delete the temporary page is ignored, so a conversion result is still
                // returned even if the .htm file remains.
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                try {
                    My.MyProject.Computer.FileSystem.DeleteFile(strTempFileName);
                }
                catch (System.Exception ex1) {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex1);
                }
                Microsoft.VisualBasic.Information.Err().Clear();

                functionReturnValue = strConvertedFile;
            }
            catch (System.Exception ex) {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, (long)Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), FUNCTION_NAME);
                Microsoft.VisualBasic.Information.Err().Clear();
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }
    }
}
