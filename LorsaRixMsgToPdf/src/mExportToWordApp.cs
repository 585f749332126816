/*
 * Converts the attachments of an Outlook item into PDF files. The conversion is driven by shared
 * state imported from mGlobal, mainly intAttachmentType, objGlobalSettings, strAttachmentPrefix
 * and strEmailSubjectFromAddin. SaveEmailToHtml writes the item to temporary HTML and saves its
 * attachments into a temp folder, handing the folder path back through a ref parameter. It also
 * sets the attachment-name prefix that toPDF later reads, so it is meant to run before the
 * conversion step. AttachmentsToPDF picks and creates the output folder for the current export
 * mode. It then calls ConvertAttachmentsToPDF, which walks the folder, converts each file through
 * toPDF, and then returns the PDFs as a list, merges them, or copies a single one, depending on
 * the mode. Images take their own route through fncConvertImageToPDF, which can fall back to
 * wrapping a best-fit PNG in a small HTML page that SaveImageToHTMLFile converts.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using LorsaRix.MsgToPdfHelper;
using static LorsaRix.MsgToPdfHelper.mGlobal;

namespace LorsaRix.MsgToPdf
{

    /// <summary>
    /// Static helpers with no fields of their own; every piece of state they share lives in
    /// mGlobal, so results depend on what was set there before each call.
    /// </summary>
    public static class mExportToWordApp
    {
        /// <summary>
        /// The method's return value only signals the "0" case from the attachment save; every
        /// other outcome, success included, returns null. Callers read the saved folder path from
        /// strAttachmentTempFolder, which stays as passed when no folder was produced.
        /// </summary>
        public static string SaveEmailToHtml(object ouiItem, string strDestinationFilePath, bool blnDeleteAttachmentFolderIfExists, bool blnMergeMode, ref string strAttachmentTempFolder)
        {
            try
            {
                // Resets the VB Err object so that the Description and Number read in the catch
                // block come only from this call.
                Information.Err().Clear();
                // A null or empty destination path skips all work, and the method returns null.
                if ((strDestinationFilePath ?? "") != "")
                {
                    // The result is stored in the shared strHTMLTempPathForEmail, checked with
                    // File.Exists below, and passed again to the attachment save.
                    strHTMLTempPathForEmail = mWordAutomation.ReplaceinlineImageCIDToFilePath(ouiItem, "");
                    // Stored globally because toPDF prefixes each separate attachment PDF name
                    // with this value.
                    strAttachmentPrefix = mDeriveNameFromOutlookItem.GetDefaultNameForAttachment(ouiItem);
                    // Cleared so that a folder left over from a previously processed item is never
                    // reused for this one.
                    strAttachmentsTempFolder = "";
                    if (File.Exists(strHTMLTempPathForEmail))
                    {
                        // In EMAIL_WITHOUT_ATTACHMENTS mode no attachments are saved, and the ref
                        // output keeps its incoming value.
                        if (intAttachmentType != enPDFExportMode.EMAIL_WITHOUT_ATTACHMENTS)
                        {
                            // A fresh GUID and the temp root, with its trailing slash removed, are
                            // passed to subSaveAttachmentsToFolder together with the email HTML
                            // path.
                            string strTempGuid = mFileHandling.GenerateGUID();
                            string strTempHtmlFolderPath = mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath());
                            bool blnBeDownloaded = true;
                            bool blnAttachEmbeddedMsg = false;

                            // The delete-if-exists flag is set to true here, so the incoming value
                            // never reaches the save call.
                            blnDeleteAttachmentFolderIfExists = true;
                            strAttachmentsTempFolder = mWordAutomation.subSaveAttachmentsToFolder(ouiItem, strTempHtmlFolderPath, strTempGuid, blnBeDownloaded, blnAttachEmbeddedMsg, false, blnDeleteAttachmentFolderIfExists, strHTMLTempPathForEmail, false);
                            // The save call reports "0" as a distinct result, and that result is
                            // passed straight up as this method's return; any other value becomes
                            // the ref output.
                            if ((strAttachmentsTempFolder ?? "") == ("0"))
                            {
                                return "0";
                            }
                            else
                            {
                                strAttachmentTempFolder = strAttachmentsTempFolder;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // SetProjectError loads the exception into the VB Err object so the global handler
                // gets its Description and Number; the method then falls through and returns null.
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, 0, "MSOffice.SaveEmailToHtml");
                ProjectData.ClearProjectError();
            }

            return null;
        }

        /// <summary>
        /// Returns null when there are no global settings, when the output folder cannot be
        /// created, or when an exception occurs. Returns "" when the temp folder path is empty or
        /// does not exist. Otherwise it returns ConvertAttachmentsToPDF's result as a string.
        /// strDestinationAttachmentsFolder is only written when subfolder output is enabled.
        /// </summary>
        public static string AttachmentsToPDF(string DestinationFile, string strAttachmentsTempFolderPath, ref BackgroundWorker BackgroundWorker1, ref DoWorkEventArgs e, int intEmailCounter, string strParentMergedPDFPath, ref string strSourceFilesInFolder, bool blnOutputRawPDFOnly, ref int intConvertedPdfs, ref string strDestinationAttachmentsFolder)
        {
            string functionReturnValue = null;
            try
            {
                // Settings are read throughout the export mode branches, so without them nothing
                // is attempted.
                if (objGlobalSettings == null)
                {
                    return functionReturnValue;
                }

                functionReturnValue = "";
                if ((strAttachmentsTempFolderPath ?? "") == "")
                {
                    return functionReturnValue;
                }

                if (Directory.Exists(strAttachmentsTempFolderPath) == false)
                {
                    return functionReturnValue;
                }

                string strEmailFolderPathToUse = "";
                string strEmailFileToUse = "";
                // The base folder and base name come from DestinationFile, unless a parent merged
                // PDF path is supplied, in which case that path is used instead.
                if ((strParentMergedPDFPath ?? "") == "")
                {
                    strEmailFolderPathToUse = mFileHandling.fncClearEndSlash(mWordAutomation.GetParentFolderFromChildFolderPath(DestinationFile));
                    strEmailFileToUse = mFileHandling.GetFileNameWithoutExtension(mFileHandling.GetFolderNameFromPath(DestinationFile));
                }
                else
                {
                    strEmailFolderPathToUse = mFileHandling.fncClearEndSlash(mWordAutomation.GetParentFolderFromChildFolderPath(strParentMergedPDFPath));
                    strEmailFileToUse = mFileHandling.GetFileNameWithoutExtension(mFileHandling.GetFolderNameFromPath(strParentMergedPDFPath));
                }

                switch (intAttachmentType)
                {
                    case enPDFExportMode.EMAIL_AND_ATTACHMENTS_AS_SEPARATE_PDF_FILES:
                    case enPDFExportMode.EMAIL_ATTACHMENTS_MERGED:
                        {
                            // With intOutputToSubFolder set, attachments go to a sibling folder
                            // named after the email, rather than into the email's own folder.
                            if (Convert.ToInt32(objGlobalSettings.intOutputToSubFolder) != 0)
                            {
                                string strEmailFolderPathToUseTemp = "";
                                // Base folder plus base name; for folder "C:\Out" and name "Mail"
                                // this gives "C:\Out\Mail", which receives a suffix below.
                                strEmailFolderPathToUseTemp = mFileHandling.fncClearEndSlash(strEmailFolderPathToUse) + "\\" + strEmailFileToUse;
                                if (Convert.ToInt32(objGlobalSettings.intOutputEmailPDFToSubFolder) != 0)
                                {
                                    // The truncation helper is passed the suffix length (5 for
                                    // "_PDFs", 17 for "_Attachments_PDFs") before that suffix is
                                    // appended, so the final name is built from the truncated
                                    // path.
                                    strEmailFolderPathToUseTemp = mFileHandling.GetTruncatedFullFolderPath(strEmailFolderPathToUseTemp, Strings.Len("_PDFs"));
                                    strEmailFolderPathToUse = mFileHandling.fncClearEndSlash(strEmailFolderPathToUseTemp) + "_PDFs";
                                }
                                else
                                {
                                    strEmailFolderPathToUseTemp = mFileHandling.GetTruncatedFullFolderPath(strEmailFolderPathToUseTemp, Strings.Len("_Attachments_PDFs"));
                                    strEmailFolderPathToUse = mFileHandling.fncClearEndSlash(strEmailFolderPathToUseTemp) + "_Attachments_PDFs";
                                }

                                // Only this branch reports the attachment folder back to the
                                // caller through the ref parameter.
                                strDestinationAttachmentsFolder = strEmailFolderPathToUse;
                            }
                            else
                            {
                                strEmailFolderPathToUse = mFileHandling.fncClearEndSlash(strEmailFolderPathToUse);
                            }

                            break;
                        }

                    // Email-only mode needs no attachment folder here: toPDF writes non-PDF output
                    // to the temp path, and the merge target becomes the email PDF itself.
                    case enPDFExportMode.EMAIL_ONLY_AS_PDF:
                        {
                            strEmailFolderPathToUse = "";
                            break;
                        }

                    // Any other mode, EMAIL_WITHOUT_ATTACHMENTS included, keeps the base folder
                    // computed above.
                    default:
                        {
                            break;
                        }
                }

                // An empty folder path skips creation; a failed creation returns null, which
                // callers can tell apart from the "" returned for a missing source folder.
                if ((strEmailFolderPathToUse ?? "") != "")
                {
                    if (Directory.Exists(strEmailFolderPathToUse) == false)
                    {
                        try
                        {
                            Directory.CreateDirectory(strEmailFolderPathToUse);
                        }
                        catch (Exception)
                        {
                            return null;
                        }
                    }
                }

                functionReturnValue = Conversions.ToString(ConvertAttachmentsToPDF(strAttachmentsTempFolderPath, strEmailFolderPathToUse, DestinationFile, ref BackgroundWorker1, ref e, intEmailCounter, ref strSourceFilesInFolder, blnOutputRawPDFOnly, ref intConvertedPdfs));
            }
            catch (Exception ex)
            {
                functionReturnValue = null;
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, 0, "DocumentProcess.AttachmentsToPDF");
                ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Walks the attachment folder and converts each file via toPDF, collecting two
        /// CRLF-separated lists: one of PDF paths and one of "Attachment: name" titles. What
        /// happens next depends on the mode. Separate mode returns the path list. Merged mode
        /// writes an _AttachmentsMerged.pdf, or copies the single PDF. Email-only mode merges the
        /// attachments into the email PDF. The titles come back through strSourceFilesInFolder; an
        /// exception yields null.
        /// </summary>
        public static object ConvertAttachmentsToPDF(string strAttachmentFolderPath, string strDestinationFolderPath, string strEmailPDFFilePath, ref BackgroundWorker BackgroundWorker1, ref DoWorkEventArgs e, int intEmailCounter, ref string strSourceFilesInFolder, bool blnOutputRawPDFOnly, ref int intConvertedPdfs)
        {
            object functionReturnValue = null;
            try
            {
                string strFileOutputPath = "";
                string strMultiMessage = "";
                string strSingleEmailBodyTitles = "";
                string strAttachmentPdfs = "";
                string strEmailMergedPdfFilePath = "";
                bool blnIsEmail = false;
                string strDestinationMergedPDFToTarget = "";
                int intExtensionCounter = 0;
                int intTotalExtensionCounter = 0;
                string strPdfFile = "";
                string strExtTxtFile = "";
                string strExtLstRaw = "";
                var dicExemptedList = new cSingleList();
                string strFileName = "";
                if (Directory.Exists(strAttachmentFolderPath))
                {
                    // ExtLst.txt in the attachment folder holds file names, one per CRLF line,
                    // loaded into dicExemptedList. toPDF uses that list to skip web images, and
                    // the loop below skips the list file itself.
                    strExtTxtFile = mFileHandling.fncClearEndSlash(strAttachmentFolderPath) + "\\ExtLst.txt";
                    if (File.Exists(strExtTxtFile))
                    {
                        strExtLstRaw = File.ReadAllText(strExtTxtFile);
                        dicExemptedList.FromString(strExtLstRaw, "\r\n");
                    }

                    var di = new DirectoryInfo(strAttachmentFolderPath);
                    if (!ReferenceEquals(di, null))
                    {
                        // The converted count is reset per call here, and the merge step below
                        // uses it to choose between copying and merging.
                        intConvertedPdfs = 0;
                        intTotalExtensionCounter = di.GetFiles().Count();
                        foreach (var objAttachmentFile in di.GetFiles())
                        {
                            // Checked arithmetic turns an overflow into an exception, which is
                            // reported by the outer catch.
                            intExtensionCounter = checked(intExtensionCounter + 1);
                            // Cancellation is checked before each file. It sets e.Cancel and
                            // leaves the loop, but the merge or copy step after the loop still
                            // runs on the PDFs collected so far.
                            if (BackgroundWorker1.CancellationPending)
                            {
                                e.Cancel = true;
                                break;
                            }

                            if ((objAttachmentFile.Name ?? "") != "ExtLst.txt")
                            {
                                strFileName = objAttachmentFile.Name;
                                // Only the displayed name is normalised, for progress text and
                                // titles; toPDF still receives the original FileInfo.
                                if (mWordAutomation.IsMsgFile(strFileName))
                                {
                                    strFileName = mFileHandling.GetFileNameWithoutExtension(strFileName) + ".msg";
                                }
                                else if (mWordAutomation.IsEmlFile(strFileName))
                                {
                                    strFileName = mFileHandling.GetFileNameWithoutExtension(strFileName) + ".eml";
                                }
                                else if (mWordAutomation.IsOriginalMsgFile(strFileName))
                                {
                                    strFileName = mWordAutomation.GetMSGFileNameFromHTM(strFileName);
                                }
                                else if (mWordAutomation.IsOriginalEmlFile(strFileName))
                                {
                                    strFileName = mWordAutomation.GetEMLFileNameFromHTM(strFileName);
                                }

                                // The counter is incremented before conversion, so "3/7
                                // attachments converted to PDF" is shown while the third of seven
                                // files is being worked on.
                                string strWorkingOnStatusText = Convert.ToString(intExtensionCounter) + "/" + Convert.ToString(intTotalExtensionCounter) + " attachments converted to PDF. Working on '" + mFileHandling.GetFileName30characters(strFileName) + "'";
                                BackgroundWorker1.ReportProgress(intExtensionCounter, new mFileHandling.ControlWithText(strWorkingOnStatusText, intTotalExtensionCounter));
                                strPdfFile = Convert.ToString(toPDF(objAttachmentFile, strDestinationFolderPath, dicExemptedList, blnOutputRawPDFOnly));
                                // An empty result means toPDF produced nothing for this file. Such
                                // a file is left out of the path list, the title list and
                                // intConvertedPdfs.
                                if ((strPdfFile ?? "") != "")
                                {
                                    if (intAttachmentType == enPDFExportMode.EMAIL_AND_ATTACHMENTS_AS_SEPARATE_PDF_FILES)
                                    {
                                        // In separate mode with
                                        // AddEmailBodyToIndividualPDFAttachment set, each
                                        // attachment PDF is merged with the email PDF.
                                        // intEmailAtEnd decides whether the email title goes after
                                        // or before the attachment title.
                                        if (objGlobalSettings.AddEmailBodyToIndividualPDFAttachment != 0)
                                        {
                                            string strSubjectLine = "Email: " + strEmailSubjectFromAddin;
                                            string strEmailBodyAttachment = strPdfFile;
                                            string strAttachmentSubject = "Attachment: " + strFileName;
                                            if (objGlobalSettings.intEmailAtEnd != 0)
                                            {
                                                strAttachmentSubject += "\r\n" + strSubjectLine;
                                            }
                                            else
                                            {
                                                strAttachmentSubject = strSubjectLine + "\r\n" + strAttachmentSubject;
                                            }

                                            string strProcessParam = "";
                                            // The pipe-separated fields are the email PDF path,
                                            // the title text and the attachment PDF (each encoded
                                            // by EncodeFriendlyCommandParameter), then the
                                            // email-at-end flag and fixed values; PerformPDFMerger
                                            // parses them in this order.
                                            strProcessParam = mWordAutomation.EncodeFriendlyCommandParameter(strEmailPDFFilePath) + "|" + mWordAutomation.EncodeFriendlyCommandParameter(strAttachmentSubject) + "|" + mWordAutomation.EncodeFriendlyCommandParameter(strEmailBodyAttachment) + "|" + Convert.ToInt32(objGlobalSettings.intEmailAtEnd) + "|" + 0 + "|" + 1 + "|0|CORN|";
                                            mPdfMerger.PerformPDFMerger(strProcessParam);
                                        }
                                    }

                                    // Builds a CRLF-joined path list: after "a.pdf" and "b.pdf" it
                                    // holds "a.pdf\r\nb.pdf", the form the merger receives below.
                                    if ((strAttachmentPdfs ?? "") == "")
                                    {
                                        strAttachmentPdfs = strPdfFile;
                                    }
                                    else
                                    {
                                        strAttachmentPdfs += "\r\n" + strPdfFile;
                                    }

                                    intConvertedPdfs = checked(intConvertedPdfs + 1);
                                    if ((strSingleEmailBodyTitles ?? "") == "")
                                    {
                                        strSingleEmailBodyTitles = "Attachment: " + strFileName;
                                    }
                                    else
                                    {
                                        strSingleEmailBodyTitles += "\r\nAttachment: " + strFileName;
                                    }
                                }

                            }

                            // Every FileInfo in the loop, the list file included, is handed to
                            // ReleaseCOM through an object reference before the next file.
                            object objFileReference = objAttachmentFile;
                            mRedemption.ReleaseCOM(ref objFileReference, true);
                        }
                    }

                    di = null;
                }

                if (intAttachmentType == enPDFExportMode.EMAIL_ATTACHMENTS_MERGED)
                {
                    // The target is the destination folder plus the email PDF's base name plus
                    // "_AttachmentsMerged.pdf"; any existing file there is deleted first so the
                    // new result does not collide with it.
                    strDestinationMergedPDFToTarget = mFileHandling.fncClearEndSlash(strDestinationFolderPath) + "\\" + mFileHandling.GetFileNameWithoutExtension(strEmailPDFFilePath) + "_AttachmentsMerged.pdf";
                    mFileHandling.SafeFileDelete(strDestinationMergedPDFToTarget);
                    blnIsEmail = false;
                    // Merged mode passes the email PDF path as a separate merge field, with
                    // blnIsEmail false.
                    strEmailMergedPdfFilePath = strEmailPDFFilePath;
                }
                else if (intAttachmentType == enPDFExportMode.EMAIL_ONLY_AS_PDF)
                {
                    // Email-only mode merges into the email PDF itself, and the email title is
                    // placed at the end or the start of the title list according to intEmailAtEnd.
                    strDestinationMergedPDFToTarget = strEmailPDFFilePath;
                    blnIsEmail = true;
                    strEmailMergedPdfFilePath = "";
                    string strSubjectTitle = "Email: " + strEmailSubjectFromAddin;
                    if (objGlobalSettings.intEmailAtEnd != 0)
                    {
                        strSingleEmailBodyTitles += "\r\n" + strSubjectTitle;
                    }
                    else
                    {
                        strSingleEmailBodyTitles = strSubjectTitle + "\r\n" + strSingleEmailBodyTitles;
                    }
                }

                if (intAttachmentType != enPDFExportMode.EMAIL_AND_ATTACHMENTS_AS_SEPARATE_PDF_FILES)
                {
                    // With at most one converted PDF in merged mode, the file is copied instead of
                    // merged. The ".PASSWORD" marker that toPDF appends is stripped with a
                    // case-sensitive replace so that the copy reads the real file. Clearing the
                    // list then skips the merge below. Email-only mode always goes through the
                    // merger.
                    if (intConvertedPdfs > 1 == false && (strAttachmentPdfs ?? "") != "")
                    {
                        if (intAttachmentType == enPDFExportMode.EMAIL_ATTACHMENTS_MERGED)
                        {
                            strAttachmentPdfs = Strings.Replace(strAttachmentPdfs, ".PASSWORD", "", 1, -1, Constants.vbBinaryCompare);
                            strDestinationMergedPDFToTarget = mFileHandling.GetTruncatedFullFilePath(strDestinationMergedPDFToTarget);
                            mFileHandling.SafeFileCopy(strAttachmentPdfs, strDestinationMergedPDFToTarget);
                            strAttachmentPdfs = "";
                            strFileOutputPath = strDestinationMergedPDFToTarget;
                        }
                    }

                    if ((strAttachmentPdfs ?? "") != "")
                    {
                        string strProcessParam = "";
                        // Fields, in order, are the PDF list, the titles, the target, the
                        // email-at-end flag, 0, the email flag as 0 or 1, 0, and the email PDF
                        // path. The merger's return value becomes the output path.
                        strProcessParam = mWordAutomation.EncodeFriendlyCommandParameter(strAttachmentPdfs) + "|" + mWordAutomation.EncodeFriendlyCommandParameter(strSingleEmailBodyTitles) + "|" + mWordAutomation.EncodeFriendlyCommandParameter(strDestinationMergedPDFToTarget) + "|" + Convert.ToInt32(objGlobalSettings.intEmailAtEnd) + "|0|" + Math.Abs(Convert.ToInt32(blnIsEmail)) + "|0|" + mWordAutomation.EncodeFriendlyCommandParameter(strEmailMergedPdfFilePath) + "|";
                        strFileOutputPath = mPdfMerger.PerformPDFMerger(strProcessParam);
                    }
                }
                else
                {
                    // Separate mode does no merging here and returns the CRLF-joined list of
                    // individual PDF paths.
                    strFileOutputPath = strAttachmentPdfs;
                }

                strSourceFilesInFolder = strSingleEmailBodyTitles;
                functionReturnValue = strFileOutputPath;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, 0, "DocumentProcess.ConvertAttachmentsToPDF");
                ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Returns the path of the PDF made for one attachment, "" when the file's format is
        /// unsupported, exempted, or Word-unfriendly other than PDF, and null on an exception. In
        /// separate mode the output goes to the destination folder under the prefixed name; in
        /// other modes it goes to a randomly suffixed temp name that is later merged.
        /// </summary>
        private static object toPDF(FileInfo objFile, string strDestinationFolderPath, cSingleList dicExemptedList, bool blnOutputOnlyRawPDF)
        {
            object functionReturnValue = null;
            try
            {
                functionReturnValue = null;
                string strPdfFile = "";
                string strOutputName = "";
                // Only supported, non-exempted formats are handled at all; anything else keeps the
                // empty result.
                if (mFileFormats.IsSupportedSourceFileFormat(objFile.Name) && !(mFileFormats.IsExemptedFileFormat(objFile.Name)))
                {
                    if (!mFileFormats.IsWordUnfriendlyFileFormat(objFile.Name))
                    {
                        if (intAttachmentType == enPDFExportMode.EMAIL_AND_ATTACHMENTS_AS_SEPARATE_PDF_FILES)
                        {
                            strOutputName = mFileHandling.GetFileNameWithoutExtension(objFile.Name);
                            if ((strAttachmentPrefix ?? "") != "")
                            {
                                strOutputName = strAttachmentPrefix + strOutputName;
                            }

                            strPdfFile = mFileHandling.fncClearEndSlash(strDestinationFolderPath) + "\\" + strOutputName;
                            strPdfFile = (strPdfFile) + ".pdf";
                        }
                        else
                        {
                            // Non-separate modes write to the temp folder as the base name plus a
                            // random suffix from GetRandom(111111, 999999), with no ".pdf" added
                            // here, so the same base name can be converted more than once.
                            strPdfFile = Convert.ToString(mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + "\\" + mFileHandling.GetFileNameWithoutExtension((objFile.Name)) + "_" + (mFunctions.GetRandom(111111, 999999)));
                        }

                        // Dispatches by format in this order: Excel, PowerPoint, images, and then
                        // Word for everything else; each converter's return replaces the target
                        // path.
                        if (mFileFormats.IsExcelDocs(objFile.Name))
                        {
                            strPdfFile = mExcelAutomation.fncConvertExcelDocumentsToPDF(objFile.FullName, strPdfFile, 17, true);
                        }
                        else if (mFileFormats.IsPowerPointDocs(objFile.Name))
                        {
                            strPdfFile = mPowerPointAutomation.fncConvertPowerPointDocumentsToPDF(objFile.FullName, strPdfFile, 17, true);
                        }
                        else if (mFileFormats.IsImageDocs(objFile.Name))
                        {
                            bool blnConvertImageToPDF = true;
                            if (Convert.ToBoolean(mFileFormats.IsWebImages(objFile.Name)))
                            {
                                // Web images named in ExtLst.txt are not converted.
                                if (dicExemptedList.dicList.ContainsKey(objFile.Name))
                                {
                                    blnConvertImageToPDF = false;
                                }
                            }

                            if (blnConvertImageToPDF)
                            {
                                strPdfFile = fncConvertImageToPDF(objFile.Name, objFile.FullName, strPdfFile);
                            }

                        }
                        else
                        {
                            // When intIgnoreStylesInHTMLAttachment is set, an HTML attachment is
                            // rewritten in place so each style block sits inside an HTML comment.
                            // Only the three casings shown are matched. Reading and writing
                            // through ISO-8859-1 maps every byte to one character and back, so
                            // bytes outside the tags survive unchanged. A failed rewrite is
                            // ignored, and the file is converted as it was.
                            if (objGlobalSettings.intIgnoreStylesInHTMLAttachment != 0)
                            {
                                if (mFileFormats.IsHTMLDocs(objFile.Name))
                                {
                                    try
                                    {
                                        Encoding encByteKeeping = Encoding.GetEncoding("iso-8859-1");
                                        File.WriteAllBytes(objFile.FullName, encByteKeeping.GetBytes(encByteKeeping.GetString(File.ReadAllBytes(objFile.FullName)).Replace("<style>", "<!-- <style>").Replace("<STYLE>", "<!-- <STYLE>").Replace("<Style>", "<!-- <Style>").Replace("</style>", "</style> -->").Replace("</STYLE>", "</STYLE> -->").Replace("</Style>", "</Style> -->")));
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }
                            }

                            // Every remaining supported format goes through the Word conversion
                            // with no size hints.
                            strPdfFile = mWordAutomation.fncConvertRTF2WordDocuments(objFile.FullName, strPdfFile, false, true, 0f, 0f);
                        }

                    }
                    else
                    {
                        // Among Word-unfriendly formats only PDF is passed through; every other
                        // one yields "".
                        if (Strings.LCase(mFileHandling.GetExtensionNameWithoutDotFromFileName(objFile.Name)) == "pdf")
                        {
                            if (intAttachmentType == enPDFExportMode.EMAIL_AND_ATTACHMENTS_AS_SEPARATE_PDF_FILES)
                            {
                                strOutputName = mFileHandling.GetFileNameWithoutExtension(objFile.Name);
                                if ((strAttachmentPrefix ?? "") != "")
                                {
                                    strOutputName = strAttachmentPrefix + strOutputName;
                                }

                                strPdfFile = mFileHandling.fncClearEndSlash(strDestinationFolderPath) + "\\" + strOutputName + ".pdf";
                                // When the target already exists inside the temp folder (compared
                                // in upper case), it is sent to the recycle bin. If that fails, or
                                // if the target lies outside temp, a random three-digit suffix is
                                // added instead; for example "C:\Out\Mail_Report.pdf" becomes
                                // "C:\Out\Mail_Report_457.pdf".
                                if (File.Exists(strPdfFile))
                                {
                                    string strTempFolderPath = mFileHandling.fncGetTempPath();
                                    if (Strings.InStr(Strings.UCase(strPdfFile), Strings.UCase(strTempFolderPath), Constants.vbBinaryCompare) > 0)
                                    {
                                        try
                                        {
                                            Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(strPdfFile, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                                        }
                                        catch (Exception)
                                        {
                                            strPdfFile = mFileHandling.fncClearEndSlash(strDestinationFolderPath) + "\\" + strOutputName + "_" + mFunctions.GetRandom(111, 999) + ".pdf";
                                        }
                                    }
                                    else
                                    {
                                        strPdfFile = mFileHandling.fncClearEndSlash(strDestinationFolderPath) + "\\" + strOutputName + "_" + mFunctions.GetRandom(111, 999) + ".pdf";
                                    }

                                }

                                strPdfFile = mFileHandling.GetTruncatedFullFilePath(strPdfFile);
                                // A failed copy clears the path.
                                if (mFileHandling.SafeFileCopy(objFile.FullName, strPdfFile) == false)
                                {
                                    strPdfFile = "";
                                }

                                Information.Err().Clear();
                            }
                            else
                            {
                                // Outside separate mode the original attachment file is used
                                // directly as the PDF to merge.
                                strPdfFile = objFile.FullName;
                            }

                            // Pass-through PDFs carry a ".PASSWORD" suffix on their path.
                            // ConvertAttachmentsToPDF strips it before a single-file copy;
                            // otherwise it reaches PerformPDFMerger as part of the path list.
                            strPdfFile = strPdfFile + ".PASSWORD";
                        }

                    }

                }

                // Only separate mode, and only when raw output is not requested, adds page numbers
                // and a footer. The result of the watermark and password step replaces the path.
                if (blnOutputOnlyRawPDF == false)
                {
                    if (intAttachmentType == enPDFExportMode.EMAIL_AND_ATTACHMENTS_AS_SEPARATE_PDF_FILES)
                    {
                        mPdfMerger.AddPageNumberAndFooterCaption(strPdfFile);
                        strPdfFile = mPdfMerger.ProcessWatermarkPasswordAction(strPdfFile, false);
                    }
                }

                functionReturnValue = strPdfFile;

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, 0, "DocumentProcess.ConvertAttachmentsToPDF");
                ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Returns null when settings are missing, null on an exception, "" when no route produced
        /// a file, and otherwise the output path. TIFF files go to the multipage converter. Formats
        /// iText supports go to ImageToPDF. Everything else, and any ImageToPDF call that leaves no
        /// output file, falls back to a best-fit PNG that SaveImageToHTMLFile converts.
        /// </summary>
        public static string fncConvertImageToPDF(string imageName, string strImagePath, string strOutputFile)
        {
            try
            {
                if (objGlobalSettings == null)
                {
                    return null;
                }

                string fncConvertImageToPDF = "";
                int bestFitWidth = 0;
                int bestFitHeight = 0;
                string strBestFitImagePath = "";
                int intPaperSize = Convert.ToInt32(objGlobalSettings.intPaperSize);
                int intPaperOrientation = Convert.ToInt32(objGlobalSettings.intPaperOrientation);
                // The target is first made unique, so an existing file is not overwritten by any
                // of the routes below.
                strOutputFile = mFileHandling.GetFileNamePathWithoutOverwriting(strOutputFile);
                if (mFileFormats.IsTiffFile(strImagePath))
                {
                    var tiff2pdfApp = new PdfManipulation2();
                    // The original-size setting is passed as -1 when enabled and 0 otherwise,
                    // together with the paper size and orientation from settings.
                    strOutputFile = tiff2pdfApp.ConvertMultipageTifftoPdf(strImagePath, strOutputFile, (objGlobalSettings.intUseImageOriginalSize ? -1 : 0), intPaperSize, intPaperOrientation);
                    tiff2pdfApp = null;
                    fncConvertImageToPDF = strOutputFile;
                }
                else if (mFileFormats.IsiTextSupportedImageFormat(strImagePath))
                {
                    var i2pApp = new PdfManipulation2();
                    strOutputFile = i2pApp.ImageToPDF(strImagePath, strOutputFile, imageName, (objGlobalSettings.intUseImageOriginalSize ? -1 : 0), intPaperSize, intPaperOrientation);
                    i2pApp = null;
                    if (File.Exists(strOutputFile) == false)
                    {
                        // A missing output file after ImageToPDF triggers the PNG fallback, which
                        // fills bestFitWidth and bestFitHeight through ref for sizing the image in
                        // HTML.
                        strBestFitImagePath = mBestFitImage.ProcessImageToPNG(strImagePath, ref bestFitWidth, ref bestFitHeight, (objGlobalSettings.intUseImageOriginalSize ? -1 : 0), intPaperSize);
                    }
                    else
                    {
                        fncConvertImageToPDF = strOutputFile;
                    }
                }
                else
                {
                    strBestFitImagePath = mBestFitImage.ProcessImageToPNG(strImagePath, ref bestFitWidth, ref bestFitHeight, (objGlobalSettings.intUseImageOriginalSize ? -1 : 0), intPaperSize);
                }

                // The HTML route runs only when a best-fit PNG path was produced, so a successful
                // TIFF or iText conversion keeps its own result.
                if ((strBestFitImagePath ?? "") != "")
                {
                    fncConvertImageToPDF = SaveImageToHTMLFile(imageName, strBestFitImagePath, bestFitWidth, bestFitHeight, strOutputFile);
                }

                return fncConvertImageToPDF;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, 0, "FileToPDFMain.fncConvertImageToPDF");
                Information.Err().Clear();
                ProjectData.ClearProjectError();
            }

            return default(string);
        }

        /// <summary>
        /// Builds a one-image HTML page in the Windows temp folder under a GUID name, converts it
        /// through fncConvertRTF2WordDocuments with the image size, then deletes the page. Returns
        /// "" if the page is missing after writing, and null on an exception.
        /// </summary>
        public static string SaveImageToHTMLFile(string imageName, string strImagePath, int bestFitWidth, int bestFitHeight, string strOutputFile)
        {
            string functionReturnValue = null;
            try
            {
                string strTempPath = "";
                string ConsistentLines = "";
                functionReturnValue = "";
                strTempPath = mFileHandling.fncClearEndSlash(mFileHandling.GetWindowsTempFolder()) + "\\" + mFileHandling.GenerateGUID() + ".htm";
                ConsistentLines = "<html>";
                ConsistentLines += "\r\n<head>";
                ConsistentLines += "\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=windows-1252\">";
                ConsistentLines += "\r\n<title>Image</title>";
                ConsistentLines += "\r\n</head>";
                ConsistentLines += "\r\n<body>";
                ConsistentLines += "\r\n<p>";
                // A width of 0 omits the size attributes; for a 600 by 800 best fit the tag gets
                // width="600" height="800".
                if (bestFitWidth == 0)
                {
                    // The src attribute is the local image path exactly as passed in, so the
                    // converter must be able to read that file while the page is converted.
                    ConsistentLines = ConsistentLines + "\r\n<img border=\"0\" src=\"" + (strImagePath) + "\">";
                }
                else
                {
                    ConsistentLines = ConsistentLines + "\r\n<img border=\"0\" src=\"" + strImagePath + "\" width=\"" + Convert.ToString(bestFitWidth) + "\" height=\"" + Convert.ToString(bestFitHeight) + "\">";
                }

                ConsistentLines += "\r\n</p>";
                ConsistentLines += "\r\n</body>";
                ConsistentLines += "\r\n</html>";
                File.WriteAllText(strTempPath, ConsistentLines, Encoding.UTF8);
                if ((strTempPath ?? "") != "")
                {
                    if (File.Exists(strTempPath))
                    {
                        // The same width and height are also passed to the converter as the last
                        // two arguments.
                        functionReturnValue = mWordAutomation.fncConvertRTF2WordDocuments(strTempPath, strOutputFile, false, true, bestFitWidth, bestFitHeight);
                    }
                }

                // The temp page is deleted whether or not conversion succeeded; a failed delete is
                // ignored so it does not change the result.
                try
                {
                    File.Delete(strTempPath);
                }
                catch (Exception)
                {
                }

                Information.Err().Clear();
            }
            catch (Exception ex)
            {
                functionReturnValue = null;
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, 0, "FileToPDFMain.SaveImageToHTMLFile");
                ProjectData.ClearProjectError();
            }
            finally
            {
                // Err is cleared in finally, so no error state from this method remains after it
                // returns on any path.
                Information.Err().Clear();
            }

            return functionReturnValue;
        }
    }
}
