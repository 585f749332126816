using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.VisualBasic;

// The helper modules of the PDF Merger: each is the family's shared module of the same name, with
// what this program alone uses.
namespace LorsaRix.PdfMergerHelper
{
    public class mErrorHandling : LorsaRix.MsgToPdfHelper.mErrorHandling { }

    public class mFileHandling : LorsaRix.MsgToPdfHelper.mFileHandling
    {
        /// <summary>
        /// The name of a PDF to write: "name.pdf", or "name_n.pdf" for the n-th one.
        /// </summary>
        public static string EnsureOnePDFFileName(string strName, int intNumber)
        {
            return strName + (intNumber > 0 ? "_" + intNumber : "") + LorsaRix.MsgToPdfHelper.mWordAutomation.CONST_PDF_EXTENSION;
        }

        /// <summary>
        /// A new, empty folder in the program's temporary folder.
        /// </summary>
        public static string GetTempSubFolder()
        {
            string strFolder = fncClearEndSlash(fncGetTempPath()) + "\\" + GenerateGUID();
            Directory.CreateDirectory(strFolder);
            return strFolder;
        }

        /// <summary>
        /// True for a folder within the program's temporary folder, which the program may delete.
        /// </summary>
        public static bool IsTempFolder(string strFolder)
        {
            string strTemp = fncClearEndSlash(fncGetTempPath()).Replace("\\", "/");
            return (strFolder ?? "").Replace("\\", "/").StartsWith(strTemp + "/", StringComparison.OrdinalIgnoreCase);
        }
    }

    public class mGlobal : LorsaRix.MsgToPdfHelper.mGlobal
    {
        /// <summary>
        /// The family's settings object, as this program's settings.
        /// </summary>
        public static new cSettings objGlobalSettings
        {
            get { return (cSettings)LorsaRix.MsgToPdfHelper.mGlobal.objGlobalSettings; }
            set { LorsaRix.MsgToPdfHelper.mGlobal.objGlobalSettings = value; }
        }
    }

    public class mRedemption : LorsaRix.MsgToPdfHelper.mRedemption
    {
        /// <summary>
        /// Ends the session of the messages that were extracted.
        /// </summary>
        public static void subShutdownRdoSession()
        {
            objRdoSession = null;
        }
    }

    public class mListViewFunctions : LorsaRix.MsgToPdfHelper.mListViewFunctions { }

    public class mWordAutomation : LorsaRix.MsgToPdfHelper.mWordAutomation
    {
        /// <summary>
        /// Converts a document on the paper and orientation given, or, where a width and height in
        /// points are given, on a page of that size.
        /// </summary>
        public static string fncConvertRTF2WordDocuments(string strSourceFile, string strOutputFile, bool blnSingleMode, int intPaperSize, int intPaperOrientation, int intWidth, int intHeight, int intOptimizedFor)
        {
            return fncConvertToPdf(strSourceFile, strOutputFile, intPaperSize, intPaperOrientation, intWidth, intHeight);
        }

        /// <summary>
        /// Every file of the zip archive, out of its folders, into the output folder.
        /// </summary>
        public static void ExtractZipFile3(string strZipFile, string strOutputFolder, mGlobal.enPDFExportMode intPDFType, bool blnUnused, mGlobal.enPDFExportMode intLocalPDFExportMode)
        {
            Directory.CreateDirectory(strOutputFolder);
            using (ZipArchive objZip = ZipFile.OpenRead(strZipFile))
            {
                foreach (ZipArchiveEntry objEntry in objZip.Entries.Where(z => z.Name != ""))
                {
                    objEntry.ExtractToFile(mFileHandling.GetFileNamePathWithoutOverwriting(mFileHandling.fncClearEndSlash(strOutputFolder) + "\\" + mFileHandling.GetValidWindowsFileName(objEntry.Name)));
                }
            }
        }

        public static string ExtractMSGFile3(string strMsgFile, ref string strOutputFolder, mGlobal.enPDFExportMode intPDFType, bool blnUnused, int intNoOfFiles, mGlobal.enPDFExportMode intLocalPDFExportMode)
        {
            mRedemption.StartRdoSession();
            return ExtractMessage(mRedemption.objRdoSession.GetMessageFromMsgFile(strMsgFile), strMsgFile, strOutputFolder);
        }

        public static string ExtractEmlFile3(string strEmlFile, string strOutputFolder, mGlobal.enPDFExportMode intPDFType, bool blnUnused, int intNoOfFiles, mGlobal.enPDFExportMode intLocalPDFExportMode)
        {
            mRedemption.StartRdoSession();
            Redemption.RDOMail objMail = mRedemption.objRdoSession.CreateMessageFromMsgFile(mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + "\\" + mFileHandling.GenerateGUID() + ".msg");
            objMail.Import(strEmlFile, (int)Redemption.rdoSaveAsType.olRFC822);
            return ExtractMessage(objMail, strEmlFile, strOutputFolder);
        }

        /// <summary>
        /// Writes the message's body, with its header, as "(message name).htm" into the folder,
        /// and its attachments (not the images the body shows) beside it; returns the body's path.
        /// </summary>
        private static string ExtractMessage(Redemption.RDOMail objMail, string strMessageFile, string strOutputFolder)
        {
            Directory.CreateDirectory(strOutputFolder);
            string strHtml = ReplaceinlineImageCIDToFilePath(objMail, "");
            string strBody = mFileHandling.fncClearEndSlash(strOutputFolder) + "\\" + mFileHandling.GetFileNameWithoutExtension(strMessageFile) + ".htm";
            File.Copy(strHtml, strBody, true);
            File.Delete(strHtml);
            foreach (Redemption.RDOAttachment objAttachment in objMail.Attachments)
            {
                if (Convert.ToString(objAttachment[LorsaRix.MsgToPdfHelper.mPreviewEmail.PR_ATTACH_CONTENT_ID]) == "")
                {
                    objAttachment.SaveAsFile(mFileHandling.GetFileNamePathWithoutOverwriting(mFileHandling.fncClearEndSlash(strOutputFolder) + "\\" + mFileHandling.GetValidWindowsFileName(objAttachment.FileName)));
                }
            }
            return strBody;
        }

        /// <summary>
        /// Each conversion quits its word processor; one left open by an automation is quit here.
        /// </summary>
        public static void ShutdownWord()
        {
            if (objWordApplication != null)
            {
                ((dynamic)objWordApplication).Quit();
                objWordApplication = null;
            }
        }
    }

    public class mLicense : LorsaRix.MsgToPdfHelper.mLicense { }
    public class mFunctions : LorsaRix.MsgToPdfHelper.mFunctions { }
    public class mUrl : LorsaRix.MsgToPdfHelper.mUrl { }

    public class cUISettings : LorsaRix.MsgToPdfHelper.cUISettings
    {
        public int Col_Type;
        public int Col_Insert = 150;
        public int Col_Folder;
    }

    public class cSettings : LorsaRix.MsgToPdfHelper.cSettings
    {
        /// <summary>
        /// Adding a folder adds the files of its subfolders too.
        /// </summary>
        public int intIncludeSubFolders;
    }

    public class mPdfMerger : LorsaRix.MsgToPdfHelper.mPdfMerger
    {
        /// <summary>
        /// Merges the PDFs (a ".PASSWORD" one taken as it is, an empty entry skipped) into the
        /// parent PDF, a bookmark each from the descriptions where the settings want them; with no
        /// PDF to merge none is written. False when the merge failed.
        /// </summary>
        public static bool PerformPDFMerger(string[] arrFiles, string strDescriptions, string strParentPdf, bool blnCreateTempPdf, bool blnUnused)
        {
            try
            {
                PerformPDFMerger(EncodeFriendlyCommandParameter(string.Join("\r\n", arrFiles)) + "|" + EncodeFriendlyCommandParameter(strDescriptions) + "|" + EncodeFriendlyCommandParameter(strParentPdf) + "|0|0|0|0||");
                return true;
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, 0, "mPdfMerger.PerformPDFMerger");
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                return false;
            }
        }

        private static string EncodeFriendlyCommandParameter(string strText)
        {
            return LorsaRix.MsgToPdfHelper.mWordAutomation.EncodeFriendlyCommandParameter(strText);
        }

        /// <summary>
        /// Writes the name of the file a PDF was made from at the bottom left of its pages.
        /// </summary>
        public static void PrintFileNameinFooter(string strPdf, string strFileName)
        {
            StampPdf(strPdf, (objReader, objStamper) =>
            {
                BaseFont objFont = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.WINANSI, false);
                for (int intPage = 1; intPage <= objReader.NumberOfPages; intPage++)
                {
                    ShowText(objStamper.GetOverContent(intPage), objFont, 8, Element.ALIGN_LEFT, strFileName, 20, 10, 0);
                }
            });
        }

        /// <summary>
        /// Writes a one-page PDF that introduces the files embedded into it: the note, else the
        /// names of the files.
        /// </summary>
        public static void WriteCoverNotePdfPortfolio(string strPdf, string strNote, string[] arrFiles)
        {
            using (FileStream objOut = File.Create(strPdf))
            {
                Document objDocument = new Document();
                PdfWriter.GetInstance(objDocument, objOut);
                objDocument.Open();
                objDocument.Add(new Paragraph("Files attached to this PDF:"));
                foreach (string strFile in arrFiles)
                {
                    objDocument.Add(new Paragraph(mFileHandling.fncGetFileName(strFile)));
                }
                objDocument.Close();
            }
        }

        /// <summary>
        /// Embeds each file with the name of the file it came from as its description.
        /// </summary>
        public static void EmbedFilesWithDescription(string strPdf, Dictionary<string, string> dicFiles)
        {
            foreach (IGrouping<string, KeyValuePair<string, string>> objGroup in dicFiles.GroupBy(p => p.Value))
            {
                EmbedAttachmentToExistingPdfFile(strPdf, objGroup.Select(p => p.Key).ToArray(), objGroup.Key, 1, "");
            }
        }
    }

    public class mExcelAutomation : LorsaRix.MsgToPdfHelper.mExcelAutomation
    {
        public static string fncConvertExcelDocumentsToPDF(string strSourceFile, string strOutputFile, bool blnSingleMode, int intPaperSize, int intPaperOrientation, int intOptimizedFor)
        {
            return fncConvertExcelDocumentsToPDF(strSourceFile, strOutputFile, 17, true);
        }

        /// <summary>
        /// Each conversion quits its spreadsheet program: none is left to quit.
        /// </summary>
        public static void ShutdownExcel()
        {
        }
    }

    public class mPowerPointAutomation : LorsaRix.MsgToPdfHelper.mPowerPointAutomation
    {
        public static string fncConvertPowerPointDocumentsToPDF(string strSourceFile, string strOutputFile, bool blnSingleMode)
        {
            return fncConvertPowerPointDocumentsToPDF(strSourceFile, strOutputFile, 17, true);
        }

        /// <summary>
        /// Each conversion quits its presentation program: none is left to quit.
        /// </summary>
        public static void ShutdownPowerPoint()
        {
        }
    }

    public class mFileFormats : LorsaRix.MsgToPdfHelper.mFileFormats
    {
        /// <summary>
        /// What the merger makes pages of: the family's formats, and the messages and zip
        /// archives whose contents it extracts.
        /// </summary>
        public static new bool IsSupportedSourceFileFormat(string strFileName)
        {
            return LorsaRix.MsgToPdfHelper.mFileFormats.IsSupportedSourceFileFormat(strFileName) || mWordAutomation.IsMsgFile(strFileName) || mWordAutomation.IsEmlFile(strFileName) || mWordAutomation.IsZipFile(strFileName);
        }

        /// <summary>
        /// Files the merger does not take: programs, system and temporary files.
        /// </summary>
        public static bool IsBannedFileFormat(string strFileName)
        {
            return new[] { "exe", "com", "bat", "cmd", "msi", "dll", "sys", "scr", "pif", "lnk", "tmp" }.Contains(Strings.LCase(mFileHandling.GetExtensionNameWithoutDotFromFileName(strFileName)));
        }
    }

    public class PdfManipulation2 : LorsaRix.MsgToPdfHelper.PdfManipulation2 { }
    public class mBestFitImage : LorsaRix.MsgToPdfHelper.mBestFitImage { }
    public class mSecurityWatermark : LorsaRix.MsgToPdfHelper.mSecurityWatermark { }
    public class mTemplatesWatermark : LorsaRix.MsgToPdfHelper.mTemplatesWatermark { }
    public class mTemplatesSecurity : LorsaRix.MsgToPdfHelper.mTemplatesSecurity { }
    public class mSettings : LorsaRix.MsgToPdfHelper.mSettings { }

    /// <summary>
    /// A file's type as the list shows it: "PDF File" for a .pdf.
    /// </summary>
    public class mFileTypeInfo
    {
        public static string GetFileTypeInfo(string strFile)
        {
            string strExtension = mFileHandling.GetExtensionNameWithoutDotFromFileName(strFile);
            return strExtension == "" ? "File" : Strings.UCase(strExtension) + " File";
        }
    }

    public enum ShellIconSize
    {
        SmallIcon = 0,
        LargeIcon = 1
    }

    /// <summary>
    /// The icon of a file type. There is no shell that associates icons here: a blank one.
    /// </summary>
    public class FileAssociatedIcon
    {
        public static Icon GetIconForExtension(string strExtension, ShellIconSize enSize)
        {
            int intSize = enSize == ShellIconSize.SmallIcon ? 16 : 32;
            return Icon.FromHandle(new Bitmap(intSize, intSize).GetHicon());
        }
    }

    public enum eOrientation
    {
        ePortrait = 0,
        eLandscape = 1
    }

    /// <summary>
    /// The tabs of the settings that the save dialog opens.
    /// </summary>
    public enum eOptionPage
    {
        Watermark = 3,
        Security = 4
    }
}
