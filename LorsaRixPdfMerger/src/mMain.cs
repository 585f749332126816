/*
 * Starts the desktop application, prepares the files the user queued for PDF conversion, converts
 * and merges them, and shuts everything down at exit. Main checks bitness, reads settings and the
 * license, and shows the main form, which later calls the Process* methods to fill in each
 * mGlobal.PDFParameters.dicFiles entry. ToPDF then walks those entries on a BackgroundWorker:
 * FileToPDF converts one file, and FolderToPDF converts the attachments extracted by
 * ExtractFilesFrom_ZIP_MSG_EML2. The results go into mGlobal.PDFParameters.ParentPDFPath, where
 * mPdfMerger adds embedded files, footers, watermark and password. The mGlobal settings, the
 * dictionary and ParentPDFPath are shared global state, so the Process* step has to run before
 * ToPDF.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using LorsaRix.PdfMergerHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.PdfMerger
{
    /// <summary>
    /// Static holder for application start-up and shutdown, the conversion pipeline, a few tag
    /// parsers and the shared form references. Every method traps its own exceptions and reports
    /// them through mErrorHandling.subGlobalErrorHandler, so callers get a default value (null,
    /// false or nothing) instead of an exception.
    /// </summary>
    public sealed class mMain
    {
        /// <summary>
        /// Releases the forms, settings and session objects, then closes the automation servers.
        /// Everything runs inside one try block, so an exception in an early step skips the later
        /// shutdown calls; the error is only reported.
        /// </summary>
        public static void subEnd()
        {
            try
            {

                // The globals are cleared first so nothing refers to the forms or settings while
                // the automation servers below are being closed.
                frmMain = null;
                frmOutlookAlert = null;
                mGlobal.objGlobalSettings = null;
                objUISettings = null;
                mRedemption.RedemptionLoaded = null;
                // The session has to be shut down while objRdoSession still holds it, so the
                // reference is cleared only after subShutdownRdoSession returns.
                mRedemption.subShutdownRdoSession();
                mRedemption.objRdoSession = null;
                // The spreadsheet, presentation and word-processor automation servers are closed
                // one after another; each call runs even if the previous one had nothing to close.
                mExcelAutomation.ShutdownExcel();
                mPowerPointAutomation.ShutdownPowerPoint();
                mWordAutomation.ShutdownWord();
            }
            catch (Exception ex)
            {
                // VB-style error path: SetProjectError fills Information.Err(), so the handler can
                // read Description, Number and Erl (line info) from it, together with a fixed
                // location label.
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.subEnd");
            }
        }

        /// <summary>
        /// WinForms dialogs and the COM automation used by the conversion modules need a
        /// single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            try
            {

                // Must run before any form is created, or the forms are drawn without visual
                // styles.
                Application.EnableVisualStyles();

                // Both bitness flags are stored on mRedemption so later code can read them without
                // probing again.
                mRedemption.Bit64Office = mFileHandling.IsOutlook64Bit();
                mRedemption.Bit64App = mFileHandling.IsCurrentAppRunningIn64Bit();
                // == binds tighter than &, so this reads Bit64App & (Bit64Office == false). A
                // 64-bit process with a 32-bit mail client shows the warning and never opens the
                // main form. A 32-bit process starts normally, whatever the client's bitness.
                if (mRedemption.Bit64App & mRedemption.Bit64Office == false)
                {
                    MsgBoxResult response;
                    // OkCancel dialog: only Ok opens the download page; Cancel falls through to
                    // subEnd and the process ends.
                    response = Interaction.MsgBox("It seems like you have installed the wrong setup. As you have 32-bit Office installed, you should also install the 32-bit setup of PDF Merger.\r\nDo you want to download the 32-bit setup instead?", MsgBoxStyle.Critical | MsgBoxStyle.OkCancel, "PDF Merger");
                    if (response == MsgBoxResult.Ok)
                    {
                        // Handed to the shell, which opens the default browser; nothing is
                        // downloaded by this code itself.
                        string downloadURL = "http://www.pdfmerger-vendor.example/";
                        mFileHandling.ExecuteShell(downloadURL);
                    }
                }
                else
                {

                    // iTextSharp flag that lets PdfReader open PDFs carrying owner-password
                    // restrictions, which the merge and copy steps later read.
                    PdfReader.AllowOpenWithFullPermissions = true;
                    // INITILIAZE ALL THE GLOBAL VARIABLES
                    mGlobal.PDFParameters.dicFiles = new Dictionary<string, mGlobal.cFileInfo>();
                    // The watermark and security profiles start empty; InitializeWatermarkSecurity
                    // fills them from templates when it is called.
                    mGlobal.PDFWatermark = default;
                    mGlobal.PDFSecurity = default;

                    // INITIALIZE AND READ THE SETTING INTO THE GLOBAL SETTING VARIABLE
                    mGlobal.objGlobalSettings = new cSettings();
                    // Settings must be loaded before the license step and the main form, since
                    // both read mGlobal.objGlobalSettings.
                    mGlobal.objGlobalSettings.ReadSettings();

                    // A null or empty license XML is treated the same way, thanks to ?? "", and
                    // triggers subMarkItem(false) before the normal license lookup.
                    if ((mGlobal.objGlobalSettings.strLicenseXML ?? "") == (""))
                        mLicense.subMarkItem(false);

                    //LICENSE
                    mLicense.subGetLicense();

                    // SHOW THE MAIN USER INTERFACE
                    frmMain = new fMain();
                    // ShowDialog blocks until the main form closes, so all conversions run while
                    // this call is on the stack, and subEND runs only afterwards.
                    frmMain.ShowDialog();
                    frmMain = null;
                }

                // ENDING THE APP
                subEnd();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.Main");
            }
        }

        /// <summary>
        /// Returns (as object) a string array of the full paths of the files directly inside
        /// strAttachmentFolderPath, leaving out strSourceFile, and writes the file count to
        /// intTotalAttachments. A missing folder gives a count of 0 and a split of the empty list.
        /// Returns null after an error, and in that case the count is not written.
        /// </summary>
        public static object GetAttachmentsInfo(string strAttachmentFolderPath, ref int intTotalAttachments, string strSourceFile = "")
        {
            try
            {

                string strAttList = "";
                int intAttachmentsCount = 0;

                // LOOP THROUGH THE ATTACHMENT FOLDER PATH
                {
                    // Only the top level of the folder is read; GetFiles() does not recurse into
                    // subfolders.
                    if (My.MyProject.Computer.FileSystem.DirectoryExists(strAttachmentFolderPath))
                    {
                        DirectoryInfo dirInfo = My.MyProject.Computer.FileSystem.GetDirectoryInfo(strAttachmentFolderPath);
                        if (dirInfo is not null)
                        {
                            // The count covers every file, including the excluded source file.
                            // Example: a folder with mail.htm, a.docx and b.xlsx and strSourceFile
                            // = mail.htm gives a count of 3 but a list of 2 paths.
                            intAttachmentsCount = dirInfo.GetFiles().Count();

                            foreach (var fileInfo in dirInfo.GetFiles())
                            {
                                // Case-insensitive full-path comparison via LCase, so
                                // "C:\X\Mail.HTM" and "c:\x\mail.htm" match and are skipped.
                                if (Strings.LCase(fileInfo.FullName) != Strings.LCase(strSourceFile))
                                {
                                    if (strAttList == "")
                                    {
                                        strAttList = fileInfo.FullName;
                                    }
                                    else
                                    {
                                        strAttList = strAttList + "\r\n" + fileInfo.FullName;
                                    }
                                }
                            }
                        }
                    }
                }

                intTotalAttachments = intAttachmentsCount;
                // The list is built CRLF-joined and then split back, so the order is that of
                // GetFiles().
                return Strings.Split(strAttList, "\r\n");
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.GetAttachmentsInfo");
            }

            // Reached only after the catch block; callers must handle null.
            return null;
        }

        /// <summary>
        /// Like GetAttachmentsInfo but returns the CRLF-joined string itself, and it filters by
        /// file name instead of by source path. intTotalAttachments still counts every file in the
        /// folder, including the filtered ones.
        /// </summary>
        public static string GetAttachmentsInfoString(string strAttachmentFolderPath, ref int intTotalAttachments)
        {
            try
            {

                string strAttList = "";
                int intAttachmentsCount = 0;

                // LOOP THROUGH THE ATTACHMENT FOLDER PATH
                {
                    if (My.MyProject.Computer.FileSystem.DirectoryExists(strAttachmentFolderPath))
                    {
                        DirectoryInfo dirInfo = My.MyProject.Computer.FileSystem.GetDirectoryInfo(strAttachmentFolderPath);
                        if (dirInfo is not null)
                        {
                            intAttachmentsCount = dirInfo.GetFiles().Count();

                            foreach (var fileInfo in dirInfo.GetFiles())
                            {
                                // Exact, case-sensitive match on the bare name; only a file named
                                // ExtLst.txt is dropped.
                                if ((fileInfo.Name ?? "") != ("ExtLst.txt"))
                                {
                                    // InStr with the default binary compare: names containing
                                    // "Untitled Attachment" with that exact casing are dropped;
                                    // "untitled attachment.pdf" would be kept.
                                    if (Strings.InStr(fileInfo.Name, "Untitled Attachment") == 0)
                                    {
                                        if (strAttList == "")
                                        {
                                            strAttList = fileInfo.FullName;
                                        }
                                        else
                                        {
                                            strAttList = strAttList + "\r\n" + fileInfo.FullName;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The ref count is written only on success; after an exception the caller's value
                // is left as it was.
                intTotalAttachments = intAttachmentsCount;
                return strAttList;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.GetAttachmentsInfoString");
            }

            return null;
        }

        /// <summary>
        /// Prepares every queued entry for single-PDF export into strOutputFile. It sets the mode
        /// and ParentPDFPath, flags message and archive types, and extracts their contents to temp
        /// folders. Each entry receives the same OutputFile, folder\name.pdf.tmp, derived from the
        /// chosen output name.
        /// </summary>
        public static void ProcessFileForConversion(string strOutputFile)
        {
            try
            {

                string strSource = "";

                // GET THE OUTPUT FOLDER AND FILE
                string strOutputFolder = mFileHandling.fncGetFolderPath(strOutputFile);
                // ParentPDFPath is the output folder (end slash removed by fncClearEndSlash)
                // joined with whatever EnsureOnePDFFileName returns for this base name. The
                // parameter strOutputFile is reused inside the loop as the temp path.
                string strOutputFileWithoutExtension = mFileHandling.GetFileNameWithoutExtension(strOutputFile);

                // SET THE DEFAULT PDF TYPE AS SINGLE PDF
                mGlobal.PDFParameters.PDFExportMode = mGlobal.enPDFExportMode.singlePdf;

                // SET THE PARENT PDF PATH
                mGlobal.PDFParameters.ParentPDFPath = $"{mFileHandling.fncClearEndSlash(strOutputFolder)}\\{mFileHandling.EnsureOnePDFFileName(strOutputFileWithoutExtension, 0)}";

                // GO THROUGH ALL FILES
                foreach (string strKey in mGlobal.PDFParameters.dicFiles.Keys)
                {
                    // DEFAULT VALUE
                    bool blnExtractFiles = false;
                    // Cleared per entry so a body file returned for one message cannot be carried
                    // over to the next entry.
                    strSource = "";

                    // SET THE PATH
                    strOutputFile = $"{mFileHandling.fncClearEndSlash(strOutputFolder)}\\{strOutputFileWithoutExtension}.pdf.tmp";

                    // GET THE FILE INFO
                    mGlobal.cFileInfo objFileInfo = mGlobal.PDFParameters.dicFiles[strKey];

                    // CHECK ZIP MSG EML
                    if (mWordAutomation.IsMsgFile(strKey) || mWordAutomation.IsEmlFile(strKey))
                    {
                        // IsMsgEml marks any mail item (its source is deleted later in ToPDF);
                        // IsMsg and IsEml are set separately because ToPDF uses them to restore
                        // the .msg or .eml extension in the displayed name.
                        objFileInfo.IsMsgEml = true;
                        blnExtractFiles = true;
                    }
                    if (mWordAutomation.IsMsgFile(strKey))
                    {
                        objFileInfo.IsMsg = true;
                    }
                    if (mWordAutomation.IsEmlFile(strKey))
                    {
                        objFileInfo.IsEml = true;
                    }
                    // Archives are extracted too but get no mail flags, so their source file is
                    // never deleted by ToPDF.
                    if (mWordAutomation.IsZipFile(strKey))
                    {
                        blnExtractFiles = true;
                    }

                    // SET THE OUTPUT FILE
                    objFileInfo.OutputFile = strOutputFile;

                    // EXTRACT ATTACHMENTS FILES
                    if (blnExtractFiles)
                    {
                        // AttachmentsFolder becomes a new temp subfolder; for zip files strSource
                        // comes back empty, for mail it holds the extracted body file.
                        objFileInfo.AttachmentsFolder = ExtractFilesFrom_ZIP_MSG_EML2(strKey, ref strSource, mGlobal.PDFParameters.PDFExportMode);
                        if ((strSource ?? "") != "")
                        {
                            // For mail items the extracted body file replaces SourceFile, so ToPDF
                            // converts the body and not the raw .msg or .eml container.
                            objFileInfo.SourceFile = strSource;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.ProcessFileForConversion");
            }
        }

        /// <summary>
        /// One-PDF variant: each entry not marked MergeAsAttachment is given its own temp output
        /// inside one new temp subfolder, and these pieces are later merged into ParentPDFPath.
        /// Entries marked MergeAsAttachment are left untouched here; ToPDF embeds them whole.
        /// </summary>
        public static void ProcessFilesForOnePdfConversion(string strOutputFile)
        {
            try
            {

                string strSource = "";
                string strTempFolder = "";
                // Filled per entry below with tempFolder\<source name without extension>.pdf.tmp.
                string tmpFilePath = "";

                // SET THE PARENT FOLDER AND PARENT PDF FILE PATH
                string strParentFolder = mFileHandling.fncGetFolderPath(strOutputFile);
                // Same ParentPDFPath rule as ProcessFileForConversion: chosen folder plus
                // EnsureOnePDFFileName of the chosen name.
                string strParentFileNameWithoutExtension = mFileHandling.GetFileNameWithoutExtension(strOutputFile);

                // SET THE PARENT PDF FILE PATH WITH A POSSIBLE ENUMERATED FILE NAME
                mGlobal.PDFParameters.ParentPDFPath = $"{mFileHandling.fncClearEndSlash(strParentFolder)}\\{mFileHandling.EnsureOnePDFFileName(strParentFileNameWithoutExtension, 0)}";

                // ALWAYS USE BROWSE SINGLE
                mGlobal.PDFParameters.PDFExportMode = mGlobal.enPDFExportMode.singlePdf;

                // CREATE A UNIQUE SUB FOLDER IN TEMP
                strTempFolder = mFileHandling.GetTempSubFolder();

                // GO THROUGH ALL THE FILES
                foreach (string strKey in mGlobal.PDFParameters.dicFiles.Keys)
                {
                    // cFileInfo is a reference type (it is tested against null below), so setting
                    // its properties updates the dictionary entry without writing it back.
                    mGlobal.cFileInfo objFileInfo = mGlobal.PDFParameters.dicFiles[strKey];
                    if (objFileInfo is not null)
                    {
                        // Rows to be merged as attachments get no OutputFile or extraction; ToPDF
                        // collects their SourceFile separately.
                        if (objFileInfo.MergeAsAttachment == false)
                        {
                            // WE WILL UPDATE THIS VARIABLE
                            bool blnExtractFiles = false;
                            // Temp names depend only on the base name, so C:\A\report.docx and
                            // C:\B\report.xlsx both map to report.pdf.tmp; FileToPDF then adds a
                            // random suffix when that target already exists.
                            strSource = "";

                            // GET TEMP FILE WITH ORIGINAL NAME
                            tmpFilePath = $"{mFileHandling.fncClearEndSlash(strTempFolder)}\\{mFileHandling.GetFileNameWithoutExtension(strKey)}.pdf.tmp";

                            // CHECK ZIP MSG EML
                            if (mWordAutomation.IsMsgFile(strKey) || mWordAutomation.IsEmlFile(strKey))
                            {
                                objFileInfo.IsMsgEml = true;
                                blnExtractFiles = true;
                            }
                            if (mWordAutomation.IsMsgFile(strKey))
                            {
                                objFileInfo.IsMsg = true;
                            }
                            if (mWordAutomation.IsEmlFile(strKey))
                            {
                                objFileInfo.IsEml = true;
                            }
                            if (mWordAutomation.IsZipFile(strKey))
                            {
                                blnExtractFiles = true;
                            }

                            // SET THE OUTPUT FILE
                            objFileInfo.OutputFile = tmpFilePath;

                            // EXTRACT ATTACHMENTS FILES
                            if (blnExtractFiles)
                            {
                                // The export mode passed here is always singlePdf, set a few lines
                                // above.
                                objFileInfo.AttachmentsFolder = ExtractFilesFrom_ZIP_MSG_EML2(strKey, ref strSource, mGlobal.PDFParameters.PDFExportMode);
                                if ((strSource ?? "") != "")
                                {
                                    // As in ProcessFileForConversion, the extracted mail body
                                    // becomes the file that ToPDF converts.
                                    objFileInfo.SourceFile = strSource;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.ProcessFilesForOnePdfConversion");
            }
        }

        /// <summary>
        /// Own-PDF variant: each queued file gets its own &lt;name&gt;.pdf.tmp in
        /// strDestinationFolder, and the mode is set to sametoSamePdf. ParentPDFPath is not touched
        /// here, so it keeps whatever value it had before.
        /// </summary>
        public static void ProcessFilesToForOwnPdfsConversion(string strDestinationFolder)
        {
            try
            {

                string strSource = "";
                string strOutputFileNameWithoutExtenion = "";
                // Recomputed for every entry; two sources with the same base name share one output
                // path.
                string strOutputFile = "";

                // SET THE PDF EXPORT TYPE
                mGlobal.PDFParameters.PDFExportMode = mGlobal.enPDFExportMode.sametoSamePdf;

                // GO THROUGH EACH ITEM
                foreach (string strKey in mGlobal.PDFParameters.dicFiles.Keys)
                {
                    // WE WILL UPDATE THIS VARIABLE
                    bool blnExtractFiles = false;
                    // Reset per entry, as in the other Process* methods.
                    strSource = "";

                    // GET THE FILE NAME WITHOUT EXTENTION
                    strOutputFileNameWithoutExtenion = mFileHandling.GetFileNameWithoutExtension(strKey);

                    // SET THE OUTPUT FILE
                    strOutputFile = $"{mFileHandling.fncClearEndSlash(strDestinationFolder)}\\{strOutputFileNameWithoutExtenion}.pdf.tmp";

                    // GET THE FILE INFORMATION OF A PARTICULAR ITEM
                    mGlobal.cFileInfo objFileInfo = mGlobal.PDFParameters.dicFiles[strKey];

                    // CHECK ZIP MSG EML
                    if (mWordAutomation.IsMsgFile(strKey) || mWordAutomation.IsEmlFile(strKey))
                    {
                        // The same mail and archive detection as in the two methods above, so
                        // ToPDF treats entries alike whichever method prepared them.
                        objFileInfo.IsMsgEml = true;
                        blnExtractFiles = true;
                    }
                    if (mWordAutomation.IsMsgFile(strKey))
                    {
                        objFileInfo.IsMsg = true;
                    }
                    if (mWordAutomation.IsEmlFile(strKey))
                    {
                        objFileInfo.IsEml = true;
                    }
                    if (mWordAutomation.IsZipFile(strKey))
                    {
                        blnExtractFiles = true;
                    }

                    // SET THE OUTPUT FILE
                    objFileInfo.OutputFile = strOutputFile;

                    // EXTRACT ATTACHMENTS FILES
                    if (blnExtractFiles)
                    {
                        // The sametoSamePdf mode is passed on to the extraction step.
                        objFileInfo.AttachmentsFolder = ExtractFilesFrom_ZIP_MSG_EML2(strKey, ref strSource, mGlobal.PDFParameters.PDFExportMode);
                        if ((strSource ?? "") != "")
                        {
                            objFileInfo.SourceFile = strSource;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.ProcessFilesToForOwnPdfsConversion");
            }
        }

        /// <summary>
        /// Converts one source file to PDFFile and returns the path actually written. The return is
        /// PDFFile unchanged when the source is missing, the format unsupported, or word-unfriendly
        /// but not a PDF. The path gets a random suffix if the target already exists, and a
        /// ".PASSWORD" suffix when an existing PDF was copied rather than converted. Returns null
        /// after an error.
        /// </summary>
        public static string FileToPDF(string strSourceFile, string PDFFile, bool blnSingleMode = true)
        {
            try
            {

                // INITIALIZE
                string strPDFfile = PDFFile;
                // Format checks use only the file name, so the decision rests on the extension.
                string strFileName = mFileHandling.fncGetFileName(strSourceFile);

                // IF SOURCE FILE DOES NOT EXIST
                if (My.MyProject.Computer.FileSystem.FileExists(strSourceFile) == false)
                {
                    // Nothing is created, yet the caller still receives a non-empty path and must
                    // check that the file exists.
                    return strPDFfile;
                }

                // IF IT IS NOT A SUPPORTED SOURCE FILE FORMAT
                if (mFileFormats.IsSupportedSourceFileFormat(strFileName) == false)
                {
                    // Same early return as for a missing file: the requested target is returned
                    // unchanged.
                    return strPDFfile;
                }

                // WORD FRIENDLY FILE FORMATS ARE CONVERTED
                if (mFileFormats.IsWordUnfriendlyFileFormat(strFileName) == false)
                {
                    // DO NOT OVERWRITE AN EXISTING PDF FILE
                    if (My.MyProject.Computer.FileSystem.FileExists(strPDFfile))
                    {
                        // Example: if report.pdf.tmp already exists, the target becomes
                        // GetFilePathWithoutExtension of it plus "_", a number from
                        // GetRandom(11111, 99999) and ".pdf", so an earlier conversion is never
                        // overwritten.
                        strPDFfile = mFileHandling.GetFilePathWithoutExtension(strPDFfile) + "_" + mFunctions.GetRandom(11111, 99999) + ".pdf";
                    }

                    // IF EXCEL
                    if (mFileFormats.IsExcelDocs(strFileName))
                    {
                        // The spreadsheet converter receives the paper size, orientation and
                        // optimisation settings; its returned path replaces the target.
                        strPDFfile = mExcelAutomation.fncConvertExcelDocumentsToPDF(strSourceFile, strPDFfile, blnSingleMode, mGlobal.objGlobalSettings.intPaperSize, mGlobal.objGlobalSettings.intPaperOrientation, mGlobal.objGlobalSettings.intPDFOptimizedFor);
                    }
                    // IF POWERPOINT
                    else if (mFileFormats.IsPowerPointDocs(strFileName))
                    {
                        // The presentation converter only receives the single-mode flag, not the
                        // paper settings.
                        strPDFfile = mPowerPointAutomation.fncConvertPowerPointDocumentsToPDF(strSourceFile, strPDFfile, blnSingleMode);
                    }
                    // IF IMAGE FILE THEN HANDLE IT FIRST
                    else if (mFileFormats.IsImageDocs(strFileName))
                    {
                        // Images are recognised before the word-processor fallback and are
                        // converted by mExportToWordApp.
                        strPDFfile = mExportToWordApp.fncConvertImageToPDF(strFileName, strSourceFile, strPDFfile);
                    }
                    // WORD OTHER NON-WORD FRIENDLY FILE TYPES
                    else
                    {
                        // Every other supported, word-friendly format goes through the
                        // word-processor converter with the paper settings; the two zeros fill the
                        // parameters between orientation and optimisation.
                        strPDFfile = mWordAutomation.fncConvertRTF2WordDocuments(strSourceFile, strPDFfile, blnSingleMode, mGlobal.objGlobalSettings.intPaperSize, mGlobal.objGlobalSettings.intPaperOrientation, 0, 0, mGlobal.objGlobalSettings.intPDFOptimizedFor);
                    }
                }
                // A PDF FILE IS COPIED AS IT IS
                else if (Operators.CompareString(Strings.LCase(mFileHandling.GetExtensionNameWithoutDotFromFileName(strFileName)), "pdf", false) == 0)
                {
                    // PDF copies use a six-digit suffix from GetRandom(111111, 999999) instead of
                    // the five-digit one used for conversions.
                    if (My.MyProject.Computer.FileSystem.FileExists(strPDFfile))
                    {
                        strPDFfile = mFileHandling.GetFilePathWithoutExtension(strPDFfile) + "_" + mFunctions.GetRandom(111111, 999999) + ".pdf";
                    }

                    try
                    {
                        // CopyFile without overwrite; the existence check above makes a collision
                        // unlikely.
                        My.MyProject.Computer.FileSystem.CopyFile(strSourceFile, strPDFfile);
                    }
                    catch (Exception ex)
                    {
                        // A failed copy empties the path, so the method returns just ".PASSWORD",
                        // which becomes empty once callers remove the suffix.
                        strPDFfile = "";
                    }

                    // ".PASSWORD" marks a copied source PDF. Example: C:\t\a.pdf.tmp becomes
                    // C:\t\a.pdf.tmp.PASSWORD; ToPDF removes the suffix with Replace before it
                    // touches the file.
                    strPDFfile = strPDFfile + ".PASSWORD";
                }

                // For word-friendly sources this is whatever the converter returned, which may
                // differ from the requested path.
                return strPDFfile;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.AttachmentsToPDF");
            }

            // Reached only after an error; callers comparing the result with "" see null as
            // different from "".
            return null;
        }

        /// <summary>
        /// Runs on the BackgroundWorker and turns the prepared dicFiles entries into the final PDF
        /// at ParentPDFPath. A single entry is converted or embedded directly and then moved onto
        /// ParentPDFPath. Several entries are converted one by one, their attachment folders
        /// expanded, and everything merged with PerformPDFMerger, after which attachment rows and
        /// unsupported files are embedded. Progress goes out through ReportProgress with
        /// ControlWithText; cancellation is checked between entries.
        /// </summary>
        public static void ToPDF(ref BackgroundWorker BackgroundWorker1, ref DoWorkEventArgs e, Label lbl)
        {
            try
            {

                string strSourceFile = "";
                string strOutputFile = "";
                string strDestinationFolder = "";
                string strAttachmentNameDesc = "";
                string strFileList = "";
                string strProcessedFiles = "";
                string strParentPDFFilePath = "";
                string strMsg = "";
                string strFile = "";
                string outputPDFFileName = "";
                string strSingleMsgEml;
                string temp;
                string newPath;
                bool blnZipFile;
                bool blnSingleFolder = false;
                int intCounter;

                // Collects unsupported files found in extracted mail or archives, keyed by full
                // path with the parent file name as value; FolderToPDF fills it, and it is
                // embedded at the end.
                Dictionary<string, string> dicUnsupportedFilesInMSGEMLZip = new Dictionary<string, string>();

                // ONLY ONE FILE
                if (mGlobal.PDFParameters.dicFiles.Count == 1)
                {
                    // blnSingleFolder is passed as FolderToPDF's blnOnePDF, so the attachments are
                    // merged straight into this entry's output.
                    blnSingleFolder = true;
                    // With exactly one entry, First() is that entry whatever its key.
                    mGlobal.cFileInfo objFileInfo = mGlobal.PDFParameters.dicFiles.First().Value;
                    // GET THE SOURCE FILE AND OUTPUT FILE
                    strSourceFile = objFileInfo.SourceFile;
                    // Set by one of the Process* methods; an empty value skips conversion below.
                    strOutputFile = objFileInfo.OutputFile;

                    // MERGE THE FILE AS ATTACHMENT
                    if (objFileInfo.MergeAsAttachment)
                    {
                        // SourceFile may hold several CRLF-separated paths; each becomes one
                        // embedded file.
                        string[] arrSrcFiles = Strings.Split(strSourceFile, "\r\n");
                        // A row merged as attachment has no output file of its own: the cover
                        // note is the finished PDF.
                        strOutputFile = mGlobal.PDFParameters.ParentPDFPath;
                        // The cover note is written first so that EmbedAttachmentToExistingPdfFile
                        // has an existing PDF to add to.
                        mPdfMerger.WriteCoverNotePdfPortfolio(strOutputFile, strSourceFile, arrSrcFiles);
                        // Footer and then watermark/password are applied last, after every page
                        // and attachment is in place.
                        mPdfMerger.EmbedAttachmentToExistingPdfFile(strOutputFile, arrSrcFiles, "", 1, "");
                        mPdfMerger.AddPageNumberAndFooterCaption(strOutputFile);
                        // Since strOutputFile already equals ParentPDFPath, the move at the end of
                        // this branch is skipped.
                        mPdfMerger.ProcessWatermarkPasswordAction(strOutputFile, true);
                    }
                    else
                    {
                        // Archives are not converted themselves; only their extracted contents are
                        // converted below.
                        blnZipFile = mWordAutomation.IsZipFile(strSourceFile);
                        // Display name for the progress form: the parent file name with every
                        // ".tmp" removed, e.g. out.pdf.tmp becomes out.pdf.
                        outputPDFFileName = Strings.Replace(mFileHandling.fncGetFileName(mGlobal.PDFParameters.ParentPDFPath), ".tmp", "", 1, -1, CompareMethod.Binary);
                        // GET THE FILE NAME
                        strFile = mFileHandling.fncGetFileName(strSourceFile);
                        // For mail, SourceFile is the extracted body, so its extension is swapped
                        // back to .msg or .eml for display and for the footer.
                        if (objFileInfo.IsMsg)
                        {
                            strFile = mFileHandling.GetFileNameWithoutExtension(strFile) + ".msg";
                        }
                        else if (objFileInfo.IsEml)
                        {
                            strFile = mFileHandling.GetFileNameWithoutExtension(strFile) + ".eml";
                        }
                        // REPORT ON PROGRESS
                        strMsg = "Converting to Pdf : (" + mFileHandling.DecodeWindowFileName(strFile) + ")";
                        // Single-file mode always reports step 1 of 1.
                        BackgroundWorker1.ReportProgress(1, new mFileHandling.ControlWithText(strMsg, 1, false, outputPDFFileName));
                        // The attachments are converted in a folder of their own (FolderToPDF's
                        // single mode), which the output PDF is copied into, not in the output's.
                        strDestinationFolder = "";
                        // CONVERT 
                        if (blnZipFile == false && Operators.CompareString(strOutputFile, "", false) != 0)
                        {
                            // Unsupported sources are not converted, but their name is still
                            // recorded in strProcessedFiles below.
                            if (mFileFormats.IsSupportedSourceFileFormat(strSourceFile))
                            {
                                // blnSingleMode true; the converter may return a different path,
                                // and the ".PASSWORD" marker is removed at once so later calls get
                                // a real file path.
                                strOutputFile = FileToPDF(strSourceFile, strOutputFile, true);
                                strOutputFile = Strings.Replace(strOutputFile, ".PASSWORD", "", 1, -1, CompareMethod.Binary);
                                mPdfMerger.PrintFileNameinFooter(strOutputFile, strFile);
                            }
                            // Becomes the strSourceFiles list FolderToPDF passes to the merge,
                            // with this file named first.
                            strProcessedFiles = strFile;
                        }
                        //ATTACHMENTS CONVERSION
                        if (Operators.CompareString(objFileInfo.AttachmentsFolder, "", false) != 0)
                        {
                            // IF IT IS MSG/EML WE WILL DELETE THE SOURCE FILE
                            if (objFileInfo.IsMsgEml)
                            {
                                // The mail body (SourceFile) has already been converted, so it is
                                // deleted before its folder is merged; a failure to delete is
                                // ignored.
                                try
                                {
                                    My.MyProject.Computer.FileSystem.DeleteFile(strSourceFile);
                                }
                                catch (Exception ex)
                                {
                                    Information.Err().Clear();
                                }
                            }
                            // CONVERT THE FOLDER
                            strAttachmentNameDesc = FolderToPDF(ref BackgroundWorker1, ref e, lbl, objFileInfo.AttachmentsFolder, blnSingleFolder, ref strDestinationFolder, strOutputFile, blnZipFile, false, true, strProcessedFiles, strFile, dicUnsupportedFilesInMSGEMLZip);
                            // EMBED THE CONTENT IN TO MAIN PDF FILE
                            if (dicUnsupportedFilesInMSGEMLZip.Count > 0)
                            {
                                // FolderToPDF above ran in one-PDF mode with strOutputFile as the
                                // parent and append set, so the converted attachments are already
                                // merged into strOutputFile. The unsupported files are embedded
                                // into that same file afterwards.
                                mPdfMerger.EmbedFilesWithDescription(strOutputFile, dicUnsupportedFilesInMSGEMLZip);
                            }
                            // ADD THE FOOTER AND WATERMARK/PASSWORD
                            mPdfMerger.AddPageNumberAndFooterCaption(strOutputFile);
                            // Footer and security are applied only after the attachments have been
                            // merged and embedded, so they cover the added pages too.
                            mPdfMerger.ProcessWatermarkPasswordAction(strOutputFile, true);
                        }
                        else
                        {
                            // ADD THE FOOTER AND WATERMARK/PASSWORD
                            mPdfMerger.AddPageNumberAndFooterCaption(strOutputFile);
                            // With no attachments folder the output only needs footer and
                            // security.
                            mPdfMerger.ProcessWatermarkPasswordAction(strOutputFile, true);
                        }
                        // REMOVE THE ATTACHMENT FOLDER
                        if (Operators.CompareString(objFileInfo.AttachmentsFolder, "", false) != 0)
                        {
                            // The attachment folder is removed only when
                            // mFileHandling.IsTempFolder accepts it, so a folder outside the temp
                            // area is never deleted here.
                            temp = "";
                            temp = objFileInfo.AttachmentsFolder;
                            // IsTempFolder guards the permanent delete below, which bypasses the
                            // recycle bin.
                            if (mFileHandling.IsTempFolder(temp))
                            {
                                if (My.MyProject.Computer.FileSystem.DirectoryExists(temp))
                                {
                                    try
                                    {
                                        // OnlyErrorDialogs can show a dialog on failure; any
                                        // exception is then cleared and the run goes on.
                                        My.MyProject.Computer.FileSystem.DeleteDirectory(temp, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);
                                    }
                                    catch (Exception ex)
                                    {
                                        Information.Err().Clear();
                                    }
                                }
                            }
                        }
                    }
                    // The finished file takes the name the user chose.
                    strOutputFile = Strings.Replace(strOutputFile, ".PASSWORD", "", 1, -1, CompareMethod.Binary);
                    // The move is skipped when the file is missing (for example, conversion
                    // failed) or is already at ParentPDFPath, as in the attachment branch.
                    if (My.MyProject.Computer.FileSystem.FileExists(strOutputFile) && strOutputFile != mGlobal.PDFParameters.ParentPDFPath)
                    {
                        // Overwrite is true, so an existing file at ParentPDFPath is replaced.
                        My.MyProject.Computer.FileSystem.MoveFile(strOutputFile, mGlobal.PDFParameters.ParentPDFPath, true);
                    }
                }
                // SEVERAL FILES
                else
                {
                    // CRLF list of SourceFile values from rows marked MergeAsAttachment; they are
                    // embedded after the merge.
                    strSingleMsgEml = "";
                    // Counts only converted rows. Example: 3 entries with one MergeAsAttachment
                    // show "1 of 3" and "2 of 3" and never reach 3.
                    intCounter = 0;
                    // Shared display name for every progress report in this branch.
                    outputPDFFileName = Strings.Replace(mFileHandling.fncGetFileName(mGlobal.PDFParameters.ParentPDFPath), ".tmp", "", 1, -1, CompareMethod.Binary);

                    // GO THROUGH EACH ITEM
                    foreach (mGlobal.cFileInfo objFileInfo in mGlobal.PDFParameters.dicFiles.Values)
                    {
                        // COLLECT THE FILES TO MERGE AS ATTACHMENT
                        if (objFileInfo.MergeAsAttachment)
                        {
                            // The order of attachment rows follows the dictionary's enumeration
                            // order.
                            if (Operators.CompareString(strSingleMsgEml, "", false) == 0)
                            {
                                strSingleMsgEml = objFileInfo.SourceFile;
                            }
                            else
                            {
                                // Joined with CRLF and split back before embedding.
                                strSingleMsgEml = strSingleMsgEml + "\r\n" + objFileInfo.SourceFile;
                            }
                        }
                        else
                        {
                            // UPDATE THE COUNTER
                            intCounter = intCounter + 1;
                            // INITIALIZE
                            strAttachmentNameDesc = "";
                            // Cleared per row so a failed or skipped row cannot reuse the previous
                            // row's path.
                            strOutputFile = "";
                            // CHECK IF CANCELLED
                            if (BackgroundWorker1.CancellationPending)
                            {
                                // After break the code still falls through to the merge below with
                                // the files gathered so far; only opening the output folder is
                                // skipped, through e.Cancel.
                                e.Cancel = true;
                                break;
                            }
                            // GET THE SOURCE FILE AND OUTPUT FILE
                            strSourceFile = objFileInfo.SourceFile;
                            // Path chosen by the Process* step, usually a .pdf.tmp name.
                            strOutputFile = objFileInfo.OutputFile;
                            // GET THE FILE NAME
                            strFile = mFileHandling.fncGetFileName(strSourceFile);
                            // The display extension is restored as in the single-file branch.
                            if (objFileInfo.IsMsg)
                            {
                                strFile = mFileHandling.GetFileNameWithoutExtension(strFile) + ".msg";
                            }
                            else if (objFileInfo.IsEml)
                            {
                                strFile = mFileHandling.GetFileNameWithoutExtension(strFile) + ".eml";
                            }
                            // REPORT ON PROGRESS
                            strMsg = Conversions.ToString(intCounter) + " of " + Conversions.ToString(mGlobal.PDFParameters.dicFiles.Count) + " (" + mFileHandling.GetFileName30characters(mFileHandling.DecodeWindowFileName(strFile)) + ")";
                            // The file name is shortened by GetFileName30characters for the
                            // progress label; the total is the dictionary count.
                            BackgroundWorker1.ReportProgress(intCounter, new mFileHandling.ControlWithText(strMsg, mGlobal.PDFParameters.dicFiles.Count, false, outputPDFFileName));
                            // Archives skip direct conversion, and strOutputFile is cleared so
                            // only their extracted files are merged.
                            blnZipFile = mWordAutomation.IsZipFile(strSourceFile);
                            strDestinationFolder = "";
                            // CONVERT 
                            if (blnZipFile == false && Operators.CompareString(strOutputFile, "", false) != 0)
                            {
                                // An unsupported source keeps its OutputFile path; it is added to
                                // the merge list below only if a file exists there.
                                if (mFileFormats.IsSupportedSourceFileFormat(strSourceFile))
                                {
                                    // blnSingleMode false here, unlike the single-file branch.
                                    strOutputFile = FileToPDF(strSourceFile, strOutputFile, false);
                                    if (Operators.CompareString(strOutputFile, "", false) != 0)
                                    {
                                        if (Operators.CompareString(strFile, "", false) != 0)
                                        {
                                            // Only converted files with a name get a footer and a
                                            // place in strProcessedFiles, the name list handed to
                                            // PerformPDFMerger.
                                            mPdfMerger.PrintFileNameinFooter(strOutputFile, strFile);
                                            if (Operators.CompareString(strProcessedFiles, "", false) == 0)
                                            {
                                                strProcessedFiles = strFile;
                                            }
                                            else
                                            {
                                                strProcessedFiles = strProcessedFiles + "\r\n" + strFile;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Archives and rows with no OutputFile contribute no PDF of their
                                // own.
                                strOutputFile = "";
                            }
                            //ATTACHMENTS CONVERSION
                            if (Operators.CompareString(objFileInfo.AttachmentsFolder, "", false) != 0)
                            {
                                // IF IT IS MSG/EML WE WILL DELETE THE SOURCE FILE
                                if (objFileInfo.IsMsgEml)
                                {
                                    // As in the single-file branch, the converted mail body is
                                    // deleted before its attachments are processed.
                                    try
                                    {
                                        My.MyProject.Computer.FileSystem.DeleteFile(strSourceFile);
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed delete is cleared and does not stop the run.
                                        Information.Err().Clear();
                                    }
                                }
                                // CONVERT THE FOLDER
                                strAttachmentNameDesc = FolderToPDF(ref BackgroundWorker1, ref e, lbl, objFileInfo.AttachmentsFolder, false, ref strDestinationFolder, strOutputFile, blnZipFile, false, false, strProcessedFiles, strFile, dicUnsupportedFilesInMSGEMLZip);
                            }
                            // ADD THE CONVERTED FILE TO THE MERGE LIST
                            if (Operators.CompareString(strOutputFile, "", false) != 0)
                            {
                                // FolderToPDF in multi mode (blnOnePDF false) returns its
                                // converted files as a CRLF list. The row's own PDF is added only
                                // when it differs from that list, so it is never counted twice.
                                if (Operators.CompareString(strOutputFile, strAttachmentNameDesc, false) != 0)
                                {
                                    // The existence check uses the stripped path, but the list
                                    // keeps the marked path with ".PASSWORD" for PerformPDFMerger.
                                    newPath = Strings.Replace(strOutputFile, ".PASSWORD", "", 1, -1, CompareMethod.Binary);
                                    if (My.MyProject.Computer.FileSystem.FileExists(newPath))
                                    {
                                        if (Operators.CompareString(strFileList, "", false) == 0)
                                        {
                                            // The first entry starts the CRLF list; later entries
                                            // are appended after it.
                                            strFileList = strOutputFile;
                                        }
                                        else
                                        {
                                            strFileList = strFileList + "\r\n" + strOutputFile;
                                        }
                                    }
                                }
                            }
                            // ADD THE ATTACHMENTS PDF TO THE MERGE LIST
                            if (Operators.CompareString(strAttachmentNameDesc, "", false) != 0)
                            {
                                // strAttachmentNameDesc may itself hold several CRLF-separated
                                // paths; they are appended after this row's own PDF so attachments
                                // follow their parent.
                                if (Operators.CompareString(strFileList, "", false) == 0)
                                {
                                    strFileList = strAttachmentNameDesc;
                                }
                                else
                                {
                                    strFileList = strFileList + "\r\n" + strAttachmentNameDesc;
                                }
                                // The shared ProcessedPDFFiles is refreshed only here, when an
                                // attachments result was added.
                                ProcessedPDFFiles = strFileList;
                            }
                        }
                    }

                    // The merge order is the order built up above: each row's PDF followed by its
                    // attachments.
                    string[] arrFiles = Strings.Split(strFileList, "\r\n", -1, CompareMethod.Binary);
                    // false: merge into ParentPDFPath directly, not into a temporary PDF.
                    bool blnCreateTempPDF = false;

                    // SET THE PARENT PDF FILE
                    strParentPDFFilePath = mGlobal.PDFParameters.ParentPDFPath;

                    // MERGE ALL FILES INTO THE PARENT PDF FILE
                    if (Operators.CompareString(strParentPDFFilePath, "", false) != 0)
                    {
                        // Embedding, footer and security run only when PerformPDFMerger reports
                        // success.
                        if (mPdfMerger.PerformPDFMerger(arrFiles, strProcessedFiles, strParentPDFFilePath, blnCreateTempPDF, false))
                        {
                            // EMBED THE FILES TO MERGE AS ATTACHMENT
                            if (Operators.CompareString(strSingleMsgEml, "", false) != 0)
                            {
                                string[] arrSrcFiles = Strings.Split(strSingleMsgEml, "\r\n", -1, CompareMethod.Binary);
                                // When every row was an attachment row, nothing was merged, so a
                                // cover note is written to give the attachments a host PDF.
                                if (My.MyProject.Computer.FileSystem.FileExists(strParentPDFFilePath) == false)
                                {
                                    // The empty second argument means no source text is given for
                                    // the cover note, unlike the single-file branch.
                                    mPdfMerger.WriteCoverNotePdfPortfolio(strParentPDFFilePath, "", arrSrcFiles);
                                }

                                // Attachment rows are embedded as files, not converted into pages.
                                mPdfMerger.EmbedAttachmentToExistingPdfFile(strParentPDFFilePath, arrSrcFiles, "", 1, "");
                            }
                            // Unsupported files found in messages and archives are embedded too.
                            if (dicUnsupportedFilesInMSGEMLZip.Count > 0)
                            {
                                // Each dictionary value (the parent file name) is handed along
                                // with its file for the embedded file's description.
                                mPdfMerger.EmbedFilesWithDescription(strParentPDFFilePath, dicUnsupportedFilesInMSGEMLZip);
                            }
                            // The footer comes before watermark/password, as in the single-file
                            // branch.
                            mPdfMerger.AddPageNumberAndFooterCaption(strParentPDFFilePath);
                            mPdfMerger.ProcessWatermarkPasswordAction(strParentPDFFilePath, true);
                        }
                    }
                }

                // OPEN FOLDER
                if (e.Cancel == false)
                {
                    // The folder is opened only for a finished, non-cancelled run, and only if it
                    // was set and exists.
                    if (Operators.CompareString(mGlobal.PDFParameters.OutputFolderPath, "", false) != 0)
                    {
                        if (My.MyProject.Computer.FileSystem.DirectoryExists(mGlobal.PDFParameters.OutputFolderPath))
                        {
                            // Opened via the shell, so the system's file browser shows the output.
                            mFileHandling.ExecuteShell(mGlobal.PDFParameters.OutputFolderPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.ToPDF");
            }
        }

        /// <summary>
        /// Converts every supported file directly inside strSourceFolder to a .pdf.tmp in a target
        /// folder. Unsupported files go into dicUnsupportedFilesInMsgEmlZip; that dictionary must
        /// be non-null when such files may occur. In one-PDF mode (blnOnePDF) it merges the
        /// existing parent PDF plus all converted files into strParentPDFfile and returns that
        /// path. Otherwise it returns the CRLF list of converted PDFs, and null after an error.
        /// </summary>
        public static string FolderToPDF(ref BackgroundWorker BackgroundWorker1, ref DoWorkEventArgs e, Label lbl, string strSourceFolder, bool blnOnePDF, ref string strDestinationFolder, string strParentPDFfile = "", bool blnZipFile = false, bool blnAttachToEmail = false, bool blnAppendToExistingPDFFile = false, string strSourceFiles = "", string strParentFileName = "", Dictionary<string, string> dicUnsupportedFilesInMsgEmlZip = null)
        {
            try
            {

                // INTIALIZE VARIABLE
                string strOutputFile = "";
                string strConvertedPDF = "";
                string tempPDF = "";
                // An empty strDestinationFolder selects the default <source>\PDF folder below.
                string targetDir = strDestinationFolder;
                int intCounter = 0;
                string strMsg;
                bool blnMergeOriginalFile;
                // Counts successful conversions; checked arithmetic turns an overflow into an
                // exception handled by the catch.
                long lngFileCount = 0;
                string strLocation = "";
                string strPDFinPath = "";
                bool blnCreateTempPDF;
                string strEmailPrefix;
                string strZip2MsgAttachmentPrefix;
                string[] arrFilesInPath;


                // Labels for the merge source list and for progress: mail attachments get
                // "Attachment: ", archives the parent name, e.g. "docs.zip: a.docx".
                if (blnZipFile == false)
                {
                    strEmailPrefix = "Attachment: ";
                    strZip2MsgAttachmentPrefix = "Attachments to Pdf: ";
                }
                else
                {
                    if (Operators.CompareString(strParentFileName, "", false) != 0)
                    {
                        // For a zip called with an empty parent name, the location text is the
                        // bare file name.
                        strEmailPrefix = strParentFileName + ": ";
                    }
                    else
                    {
                        strEmailPrefix = "";
                    }
                    // Shown before the counter, e.g. "Zip to Pdf: 2 of 5 (a.docx)".
                    strZip2MsgAttachmentPrefix = "Zip to Pdf: ";
                }


                // LOOP THROUGH THE FOLDER PATH
                if (My.MyProject.Computer.FileSystem.DirectoryExists(strSourceFolder))
                {
                    // A missing source folder skips the loop, so the method proceeds with an empty
                    // output list.
                    DirectoryInfo dirInfo = My.MyProject.Computer.FileSystem.GetDirectoryInfo(strSourceFolder);
                    if (dirInfo is not null)
                    {
                        // SINGLE OR ONE PDF MODE
                        if (Operators.CompareString(targetDir, "", false) == 0)
                        {
                            // Converted files are written under <source>\PDF, inside the extracted
                            // folder, so they are deleted along with it.
                            targetDir = mFileHandling.fncClearEndSlash(strSourceFolder) + "\\PDF";
                            if (!My.MyProject.Computer.FileSystem.DirectoryExists(targetDir))
                            {
                                My.MyProject.Computer.FileSystem.CreateDirectory(targetDir);
                                // The caller's ref folder is set only when the PDF folder had to
                                // be created; if it already existed, the caller keeps "".
                                strDestinationFolder = targetDir;
                            }
                        }


                        lngFileCount = 0;
                        // GO THROUGH 

                        FileInfo[] fileArray = dirInfo.GetFiles();
                        // The snapshot of files is taken before converting, so the new PDFs in the
                        // PDF subfolder are never picked up in this pass.
                        int tmpCount = fileArray.Count();
                        foreach (var fileInfo in fileArray)
                        {
                            blnMergeOriginalFile = false;
                            // Counts every file, supported or not, for the "n of total" text.
                            intCounter = checked(intCounter + 1);

                            // CHECK IF CANCELLED
                            if (BackgroundWorker1.CancellationPending)
                            {
                                // Sets the caller's Cancel through ref and stops converting; the
                                // one-PDF merge below still runs with what was converted so far.
                                e.Cancel = true;
                                break;
                            }


                            // GET THE PATH
                            var input = fileInfo.FullName;
                            // Display name: file name only, later with the mail extension
                            // restored.
                            var output = mFileHandling.fncGetFileName(input);

                            // GET THE MSG OR EML EXTENSION
                            if (mWordAutomation.IsMsgFile(fileInfo.Name))
                            {
                                // As in ToPDF, extracted mail files are shown as .msg or .eml.
                                output = mFileHandling.GetFileNameWithoutExtension(output) + ".msg";
                            }
                            else if (mWordAutomation.IsEmlFile(fileInfo.Name))
                            {
                                output = mFileHandling.GetFileNameWithoutExtension(output) + ".eml";
                            }

                            // REPORT ON PROGRESS
                            strMsg = strZip2MsgAttachmentPrefix + Conversions.ToString(intCounter) + " of " + Conversions.ToString(tmpCount) + " (" + mFileHandling.GetFileName30characters(mFileHandling.DecodeWindowFileName(output)) + ")";
                            // The third ControlWithText argument is true here, unlike ToPDF's
                            // calls, marking progress of an inner folder. The target becomes
                            // targetDir\<name>.pdf.tmp, e.g. PDF\a.pdf.tmp for a.docx.
                            BackgroundWorker1.ReportProgress(intCounter, new mFileHandling.ControlWithText(strMsg, tmpCount, true, output));

                            // FIND THE FILE PATH OF THE TEMP FILE WITH THE ORIGINAL FORMAT AS INPUT
                            tempPDF = mFileHandling.fncClearEndSlash(targetDir) + "\\" + mFileHandling.GetFileNameWithoutExtension(input) + ".pdf.tmp";


                            // CONVERT ONLY SUPPORTED FILE FORMATS
                            if (mFileFormats.IsSupportedSourceFileFormat(input))
                            {
                                // CHECK IF THE PARENT PDF IS IN THE SOURCE ATTACHMENT FOLDER
                                // IF IT IS THEN WE SHOULD NOT CONVERT IT TO PDF
                                if (Operators.CompareString(strParentFileName, "", false) != 0)
                                {
                                    // Case-insensitive match on the bare file name. A folder file
                                    // with the same name as the parent is neither converted nor
                                    // added to the unsupported list.
                                    if (Operators.CompareString(Strings.LCase(fileInfo.Name), Strings.LCase(strParentFileName), false) == 0)
                                    {
                                        // Skipped files still count towards intCounter.
                                        blnMergeOriginalFile = true;
                                    }
                                }

                                // CONVERT TO PDF
                                if (blnMergeOriginalFile == false)
                                {
                                    // CONVERT IT TO PDF AND ADD TO STRING
                                    strConvertedPDF = FileToPDF(input, tempPDF, false);
                                    // FileToPDF returns the target path even for some unconverted
                                    // inputs, so non-empty does not prove a file was written.
                                    if (Operators.CompareString(strConvertedPDF, "", false) != 0)
                                    {
                                        if (Operators.CompareString(strOutputFile, "", false) == 0)
                                        {
                                            strOutputFile = strConvertedPDF;
                                        }
                                        else
                                        {
                                            // CRLF list in folder enumeration order; in one-PDF
                                            // mode it is split for the merge.
                                            strOutputFile = strOutputFile + "\r\n" + strConvertedPDF;
                                        }

                                        // ADD THE PDF FOOTER
                                        if (Operators.CompareString(output, "", false) != 0)
                                        {
                                            // The footer shows the display name, with the restored
                                            // mail extension.
                                            mPdfMerger.PrintFileNameinFooter(strConvertedPDF, output);

                                            if (Operators.CompareString(strLocation, "", false) == 0)
                                            {
                                                // Each location line is the prefix plus the display
                                                // name, e.g. "Attachment: a.docx".
                                                strLocation = strEmailPrefix + output;
                                            }
                                            else
                                            {
                                                // Lines follow the conversion order, matching the
                                                // order of the converted files.
                                                strLocation = strLocation + "\r\n" + strEmailPrefix + output;
                                            }
                                        }

                                        // checked: overflow throws and ends in the catch block.
                                        lngFileCount = checked(lngFileCount + 1L);
                                    }
                                }
                            }
                            // ADD IT TO DICT IF UNSUPPORTED FILSE
                            else
                            {
                                // ADD UNSUPPORTED FILES AND CORRESPONDING PARENT FILE FOR USE AS ATTACHMENT IN THE PDF
                                if (dicUnsupportedFilesInMsgEmlZip.ContainsKey(input) == false)
                                {
                                    // The first parent seen for a path is kept; a repeated path is
                                    // not added again.
                                    dicUnsupportedFilesInMsgEmlZip.Add(input, strParentFileName);
                                }
                            }
                        }
                    }
                    // The local reference is dropped once the loop has finished with the folder.
                    dirInfo = null;
                }

                // ADD LOCATION
                if (Operators.CompareString(strLocation, "", false) != 0)
                {
                    if (Operators.CompareString(strSourceFiles, "", false) == 0)
                    {
                        // strSourceFiles is a by-value copy, so these location lines reach the
                        // merge below but not the caller's list.
                        strSourceFiles = strLocation;
                    }
                    else
                    {
                        // Caller's names first, then this folder's location lines.
                        strSourceFiles = strSourceFiles + "\r\n" + strLocation;
                    }
                }

                // INITIALIZE
                strPDFinPath = "";
                // MERGE THEM TO ON PDF
                if (blnOnePDF)
                {
                    // Without a parent path nothing is merged, and the return value is the last
                    // computed temp path.
                    if (Operators.CompareString(strParentPDFfile, "", false) != 0)
                    {
                        if (My.MyProject.Computer.FileSystem.FileExists(strParentPDFfile))
                        {
                            // The parent is copied into targetDir under its own file name so it
                            // can lead the merge list.
                            strPDFinPath = mFileHandling.fncGetFileName(strParentPDFfile);
                            // IF IT NEEDS TO BE UPDATE THE TEMP FILE WITH SAME NAME
                            string tmpFile = "";
                            tmpFile = mFileHandling.fncClearEndSlash(targetDir) + "\\" + strPDFinPath;
                            // The copy is listed only if SafeFileCopy reports success; otherwise
                            // the merge proceeds without the parent's existing pages.
                            if (mFileHandling.SafeFileCopy(strParentPDFfile, tmpFile))
                            {
                                if (Operators.CompareString(strOutputFile, "", false) == 0)
                                {
                                    strOutputFile = tmpFile;
                                }
                                else
                                {
                                    // The parent goes first. Example: PDF\out.pdf.tmp, then
                                    // PDF\a.pdf.tmp, then PDF\b.pdf.tmp.
                                    strOutputFile = tmpFile + "\r\n" + strOutputFile;
                                }
                            }
                        }
                    }

                    // Split back into the ordered array that PerformPDFMerger expects.
                    arrFilesInPath = Strings.Split(strOutputFile, "\r\n", -1, CompareMethod.Binary);

                    if (arrFilesInPath.Count() > 0)
                    {
                        // ToPDF's single-file path passes true here, so the merge uses
                        // PerformPDFMerger's temporary-PDF option.
                        blnCreateTempPDF = blnAppendToExistingPDFFile;

                        // APPEND THE EXISTING PDF
                        if (Operators.CompareString(strParentPDFfile, "", false) != 0)
                        {
                            // The result of the merge is not checked; the parent path is returned
                            // whether or not it succeeded.
                            mPdfMerger.PerformPDFMerger(arrFilesInPath, strSourceFiles, strParentPDFfile, blnCreateTempPDF, false);
                            // In one-PDF mode the caller gets the parent path back instead of a
                            // list.
                            tempPDF = strParentPDFfile;
                        }
                    }
                }
                // MERGE BACK EACH FILE TO ITS ORIGINAL DIRECTORY ONE BY ONE
                else
                {
                    // Multi mode: the caller receives the CRLF list and merges it itself.
                    tempPDF = strOutputFile;
                }

                // May be the parent path, a CRLF list, the last temp path or "", depending on the
                // branch taken.
                return tempPDF;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.FolderToPDF");
            }

            return null;
        }

        /// <summary>
        /// Extracts a zip, msg or eml file into a new temp subfolder and returns that folder, with
        /// no trailing slash. For mail, strEmailHTMLFile receives the body file reported by the
        /// extractor; for zip it stays "". Any other type returns "" and creates no folder; an
        /// error returns null.
        /// </summary>
        public static string ExtractFilesFrom_ZIP_MSG_EML2(string strSourceFile, ref string strEmailHTMLFile, mGlobal.enPDFExportMode intPDFType = (mGlobal.enPDFExportMode)(-1), mGlobal.enPDFExportMode intLocalPDFExportMode = (mGlobal.enPDFExportMode)(-1))
        {
            try
            {

                string strOut = "";
                // Cleared first so a zip or an unknown type never leaves an older value in the
                // caller's variable.
                strEmailHTMLFile = "";

                if (mWordAutomation.IsZipFile(strSourceFile))
                {
                    // Each call creates its own temp subfolder, so extractions never share a
                    // folder.
                    strOut = mFileHandling.fncClearEndSlash(mFileHandling.GetTempSubFolder());
                    mWordAutomation.ExtractZipFile3(strSourceFile, strOut, intPDFType, false, intLocalPDFExportMode);
                }
                else if (mWordAutomation.IsMsgFile(strSourceFile))
                {
                    strOut = mFileHandling.fncClearEndSlash(mFileHandling.GetTempSubFolder());
                    int intNoofFile = 0;
                    // strOut goes by ref here, so the msg extractor may change the folder that is
                    // returned.
                    strEmailHTMLFile = mWordAutomation.ExtractMSGFile3(strSourceFile, ref strOut, intPDFType, false, intNoofFile, intLocalPDFExportMode);
                }
                else if (mWordAutomation.IsEmlFile(strSourceFile))
                {
                    strOut = mFileHandling.fncClearEndSlash(mFileHandling.GetTempSubFolder());
                    string strEmlFile = strSourceFile;
                    string strExtractionFolder = strOut;
                    int intNoofFile = 0;
                    // The eml extractor gets a copy of the folder path, so the returned strOut is
                    // always the folder created above.
                    strEmailHTMLFile = mWordAutomation.ExtractEmlFile3(strEmlFile, strExtractionFolder, intPDFType, false, intNoofFile, intLocalPDFExportMode);
                }

                // Archive types are tested before mail types, so a path that counts as a zip is
                // never treated as mail.
                return strOut;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.ExtractFilesFrom_ZIP_MSG_EML2");
            }

            return null;
        }

        /// <summary>
        /// Loads the default watermark and security templates into mGlobal and sets the flag that
        /// tells later steps whether watermark or password work is needed. When the trial is over
        /// nothing changes, so the values set earlier (default after Main) stay.
        /// </summary>
        public static void InitializeWatermarkSecurity()
        {
            try
            {
                // Only licensed or still-running trials load templates.
                if (mLicense.IsTrialOver() == false)
                {
                    // WATERMARK
                    string strFile = "";
                    if (Operators.CompareString(Strings.Trim(mGlobal.objGlobalSettings.DefaultTemplateWatermark1), "", false) != 0)
                    {
                        // The template path is the templates folder plus the setting's name plus
                        // ".wprofile"; a blank or whitespace-only name skips loading.
                        strFile = mFileHandling.fncClearEndSlash(mSecurityWatermark.GetTemplatesFolder()) + "\\" + mGlobal.objGlobalSettings.DefaultTemplateWatermark1 + ".wprofile";
                        // The loaded profile replaces any earlier watermark in the global.
                        mGlobal.PDFWatermark = mTemplatesWatermark.LoadTemplateWatermark(strFile);
                    }
                    else
                    {
                        // An empty setting clears any previously loaded watermark.
                        mGlobal.PDFWatermark = default;
                    }

                    // SECURITY
                    if (Operators.CompareString(Strings.Trim(mGlobal.objGlobalSettings.DefaultTemplateSecurity1), "", false) != 0)
                    {
                        // The security profile is built the same way, with the ".sprofile"
                        // extension.
                        strFile = mFileHandling.fncClearEndSlash(mSecurityWatermark.GetTemplatesFolder()) + "\\" + mGlobal.objGlobalSettings.DefaultTemplateSecurity1 + ".sprofile";
                        mGlobal.PDFSecurity = mTemplatesSecurity.LoadTemplateSecurity(strFile);
                    }
                    else
                    {
                        // With both profiles set or cleared, blnPasswordOrWatermarkAction is
                        // refreshed from them just below.
                        mGlobal.PDFSecurity = default;
                    }

                    // SET THE FLAG VALUE
                    mGlobal.blnPasswordOrWatermarkAction = IsPasswordProtectOrWatermarkRequired();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.InitializeWatermarkSecurity");
            }
        }

        /// <summary>
        /// True when either a usable watermark or a usable password is configured; the password
        /// check runs only when no watermark is found. Returns false after an error.
        /// </summary>
        private static bool IsPasswordProtectOrWatermarkRequired()
        {
            try
            {
                bool blnRequired = false;

                // CHECK IF WATERMARK IS APPLIED
                blnRequired = IsWatermarkApplied();

                // CHECK IF PASSWORD IS APPLIED
                if (blnRequired == false)
                {
                    // Checked only when no watermark was found.
                    blnRequired = IsPasswordApplied();
                }

                return blnRequired;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.IsPasswordProtectOrWatermarkRequired");
            }

            return false;
        }

        /// <summary>
        /// Returns true for an image watermark with a non-empty path, or a text watermark whose
        /// lines are not blank once joined. Example: {"DRAFT"} gives true, {"  "} gives false. The
        /// type must match, so a text set under the image type does not count.
        /// </summary>
        public static bool IsWatermarkApplied()
        {
            try
            {

                bool blnToReturn = false;

                // WATERMARK
                if (mGlobal.PDFWatermark.WatermarkType == mSecurityWatermark.enWatermarkType.watermarkImage)
                {
                    // An image watermark needs a non-empty path; whether the file exists is not
                    // checked.
                    if (Operators.CompareString(mGlobal.PDFWatermark.WatermarkImagePath, "", false) != 0)
                    {
                        blnToReturn = true;
                    }
                }

                if (mGlobal.PDFWatermark.WatermarkType == mSecurityWatermark.enWatermarkType.watermarktext)
                {
                    if (mGlobal.PDFWatermark.watermarkText is not null)
                    {
                        // Lines are joined with CRLF before trimming, so a single non-blank line
                        // makes the whole text count.
                        var joined_watermarkText = string.Join("\r\n", mGlobal.PDFWatermark.watermarkText);
                        string strWatermarkText = Strings.Trim(joined_watermarkText);
                        if (Operators.CompareString(strWatermarkText, "", false) != 0)
                        {
                            blnToReturn = true;
                        }
                    }
                }

                return blnToReturn;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.IsWatermarkApplied");
            }

            return false;
        }

        /// <summary>
        /// True when an open password or a permissions password is enabled and non-empty; a flag
        /// without a password, or a password without its flag, does not count.
        /// </summary>
        public static bool IsPasswordApplied()
        {
            try
            {
                bool blnToReturn = false;

                // SECURITY
                if (mGlobal.PDFSecurity.blnOpenPassword)
                {
                    // Open (user) password: the flag and a non-empty string are both needed.
                    if (Operators.CompareString(mGlobal.PDFSecurity.strOpenPassword, "", false) != 0)
                    {
                        blnToReturn = true;
                    }
                }

                if (mGlobal.PDFSecurity.blnPermissionsPassword)
                {
                    // Permissions (owner) password, tested the same way; either password alone is
                    // enough.
                    if (Operators.CompareString(mGlobal.PDFSecurity.strPermissionsPassword, "", false) != 0)
                    {
                        blnToReturn = true;
                    }
                }

                return blnToReturn;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.IsPasswordApplied");
            }

            return false;
        }

        /// <summary>
        /// Tags are "|"-separated; element 3 is returned here. A tag without any "|" yields null.
        /// </summary>
        public static string GetPstFolderStoreIDFromTag(string strTag)
        {
            try
            {

                string strStoreID = null;
                string[] arrTag = Strings.Split(strTag, "|", -1, CompareMethod.Binary);
                {
                    if (arrTag.Count() > 1)
                    {
                        // Index 3 is the fourth field, after file path, name and folder path.
                        strStoreID = arrTag[3];
                    }
                }
                return strStoreID;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetPstFolderStoreIDFromTag");
            }

            return null;
        }

        /// <summary>
        /// Returns field 2 of the "|"-separated tag, or null when the tag has a single part.
        /// </summary>
        public static string GetPstFolderPathFromTag(string strTag)
        {
            try
            {

                string strPath = null;
                string[] arrTag = Strings.Split(strTag, "|", -1, CompareMethod.Binary);
                {
                    if (arrTag.Count() > 1)
                    {
                        // Field order used by the four tag readers: 0 file path, 1 name, 2 folder
                        // path, 3 store ID.
                        strPath = arrTag[2];
                    }
                }
                return strPath;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetFolderPathFromTag");
            }

            return null;
        }

        /// <summary>
        /// Returns field 1 of the tag, or null when the tag has a single part.
        /// </summary>
        public static string GetPstFolderNameFromTag(string strTag)
        {
            try
            {

                string strName = null;
                string[] arrTag = Strings.Split(strTag, "|", -1, CompareMethod.Binary);
                {
                    if (arrTag.Count() > 1)
                    {
                        // Field 1 is the name, between the file path and the folder path.
                        strName = arrTag[1];
                    }
                }
                return strName;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetPstFolderNameFromTag");
            }

            return null;
        }

        /// <summary>
        /// Returns field 0 of the tag, but only when the tag has more than one field.
        /// </summary>
        public static string GetPstFilePathFromTag(string strTag)
        {
            try
            {

                string strPath = null;
                string[] arrTag = Strings.Split(strTag, "|", -1, CompareMethod.Binary);
                {
                    if (arrTag.Count() > 1)
                    {
                        // Even though field 0 always exists after a split, a tag without "|" still
                        // returns null.
                        strPath = arrTag[0];
                    }
                }
                return strPath;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetPstFilePathFromTag");
            }

            return null;
        }

        /// <summary>
        /// Opens the settings dialog modally on the tab intTab and returns after it closes.
        /// </summary>
        public static void subShowSettings(int intTab)
        {
            try
            {

                {
                    var withBlock = new fSettings();
                    // intTab has to be set before ShowDialog so the form can use it when it loads.
                    withBlock.intTab = intTab;
                    // Modal: the caller waits here until the settings form closes.
                    withBlock.ShowDialog();
                    withBlock = null;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.subShowSettings");
            }
        }

        /// <summary>
        /// Opens the bundled manual next to the executable through the shell; if the file is
        /// missing, nothing happens.
        /// </summary>
        public static void OpenHelpPDFFile()
        {
            try
            {

                // The manual's name is fixed and is looked up in the application folder.
                string strPdfManualFile = mFileHandling.fncClearEndSlash(mFileHandling.GetAppFolderPath()) + $"\\PdfMergerManual.pdf";
                if (My.MyProject.Computer.FileSystem.FileExists(strPdfManualFile))
                {
                    mFileHandling.ExecuteShell(strPdfManualFile);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "Toolbar.cmdHelpTopics.Click");
            }
        }

        /// <summary>
        /// Progress form reference shared with other modules; cleared by subEnd.
        /// </summary>
        public static fProgress frmOutlookAlert = null;
        /// <summary>
        /// Set while the main form's modal loop runs in Main and cleared after it returns.
        /// </summary>
        public static fMain frmMain = null;
        /// <summary>
        /// Created with the class itself; subEnd sets it to null at shutdown.
        /// </summary>
        public static cUISettings objUISettings = new cUISettings();
        /// <summary>
        /// CRLF list of PDFs gathered for the last multi-file merge; updated only in ToPDF's
        /// multi-file branch, when an attachments result is added.
        /// </summary>
        public static string ProcessedPDFFiles = "";
    }
}
