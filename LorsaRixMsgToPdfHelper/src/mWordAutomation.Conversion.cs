using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using iTextSharp.text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// Messages to HTML, and documents to PDF through the word processor.
    /// </summary>
    public partial class mWordAutomation
    {
        public const string EXCEPTIONS_LIST_FILE = "ExtLst.txt";

        /// <summary>
        /// The Office application of the ProgId. Where Office is not installed its stand-in answers,
        /// which has to be loaded for CreateObject to find it.
        /// </summary>
        public static object GetOfficeApplication(string strProgId)
        {
            try
            {
                Assembly.Load("Office");
            }
            catch (FileNotFoundException)
            {
            }
            return Interaction.CreateObject(strProgId);
        }

        /// <summary>
        /// The output path of a PDF: the path itself where it ends with ".pdf", else with ".pdf" added.
        /// </summary>
        public static string GetPdfPath(string strOutputFile)
        {
            return Strings.LCase(Strings.Right(strOutputFile, 4)) == CONST_PDF_EXTENSION ? strOutputFile : strOutputFile + CONST_PDF_EXTENSION;
        }

        /// <summary>
        /// The path without the extension of its file name.
        /// </summary>
        public static string GetFilePathWithoutExtension(string strFilePath)
        {
            string strExtension = mFileHandling.GetExtensionNameFromFileName(strFilePath);
            return strFilePath.Substring(0, strFilePath.Length - strExtension.Length);
        }

        /// <summary>
        /// Converts a document (HTML, text, RTF, Word) to a PDF with the word processor, on the
        /// paper of the settings or, where a width and height in points are given, on a page of
        /// that size with a margin. Returns the PDF's path: the output path with ".pdf".
        /// </summary>
        public static string fncConvertRTF2WordDocuments(string strSourceFile, string strOutputFile, bool blnUseWordFormat, bool blnAttachment, float sngWidth, float sngHeight)
        {
            return fncConvertToPdf(strSourceFile, strOutputFile, mGlobal.objGlobalSettings.intPaperSize, mGlobal.objGlobalSettings.intPaperOrientation, sngWidth, sngHeight);
        }

        /// <summary>
        /// The conversion on the paper and orientation given, or on a page of the width and height.
        /// </summary>
        protected static string fncConvertToPdf(string strSourceFile, string strOutputFile, int intPaperSize, int intOrientation, float sngWidth, float sngHeight)
        {
            string strPdf = GetPdfPath(strOutputFile);
            dynamic objWord = GetOfficeApplication("Word.Application");
            try
            {
                objWord.Visible = false;
                dynamic objDocument = objWord.Documents.Open(strSourceFile);
                if (sngWidth > 0 && sngHeight > 0)
                {
                    objDocument.PageSetup.PageWidth = sngWidth + 2 * CONST_POINTS_MARGIN;
                    objDocument.PageSetup.PageHeight = sngHeight + 2 * CONST_POINTS_MARGIN;
                }
                else
                {
                    Rectangle objPage = mSettings.GetPageSize(intPaperSize, intOrientation);
                    objDocument.PageSetup.PageWidth = objPage.Width;
                    objDocument.PageSetup.PageHeight = objPage.Height;
                }
                objDocument.SaveAs(strPdf, (int)typExportToFile.wdFormatPDF);
                objDocument.Close(false);
            }
            finally
            {
                objWord.Quit();
            }
            return strPdf;
        }

        /// <summary>
        /// Writes the message as an HTML file, led by its header (from, sent, to, cc, subject,
        /// attachments) unless the settings discard it, with its inline images saved beside it.
        /// Returns the file's path; subDeleteTempFilesFolder removes it with its folder.
        /// </summary>
        public static string ReplaceinlineImageCIDToFilePath(object objItem, string strFolder)
        {
            Redemption.RDOMail objMail = (Redemption.RDOMail)objItem;
            string strTempFolder = mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + "\\" + mFileHandling.GenerateGUID();
            string strHtml = mPreviewEmail.fncSaveInlineImages(objItem, strTempFolder, false);
            if (mGlobal.objGlobalSettings.intDiscardMessageHeaders == 0)
            {
                bool blnAddresses = mGlobal.objGlobalSettings.intDiscardEmailAddresses == 0;
                List<string> colAttachments = new List<string>();
                foreach (Redemption.RDOAttachment objAttachment in objMail.Attachments)
                {
                    if (Conversions.ToString(objAttachment[mPreviewEmail.PR_ATTACH_CONTENT_ID]) == "")
                    {
                        colAttachments.Add(objAttachment.DisplayName);
                    }
                }
                StringBuilder objHeader = new StringBuilder("<table>");
                AddHeaderRow(objHeader, "From", objMail.SenderName + (blnAddresses && objMail.SenderEmailAddress != "" ? " <" + objMail.SenderEmailAddress + ">" : ""));
                AddHeaderRow(objHeader, "Sent", objMail.SentOn == DateTime.MinValue ? "" : objMail.SentOn.ToString("f"));
                AddHeaderRow(objHeader, "To", objMail.To);
                AddHeaderRow(objHeader, "Cc", objMail.CC);
                AddHeaderRow(objHeader, "Subject", objMail.Subject);
                AddHeaderRow(objHeader, "Attachments", string.Join("; ", colAttachments));
                objHeader.Append("</table><hr>");
                int intBody = strHtml.IndexOf("<body", StringComparison.OrdinalIgnoreCase);
                int intInsert = intBody < 0 ? 0 : strHtml.IndexOf('>', intBody) + 1;
                strHtml = strHtml.Insert(intInsert, objHeader.ToString());
            }
            string strHtmlFile = strTempFolder + "\\" + mFileHandling.GenerateGUID() + ".htm";
            File.WriteAllText(strHtmlFile, strHtml, Encoding.UTF8);
            return strHtmlFile;
        }

        private static void AddHeaderRow(StringBuilder objHeader, string strName, string strValue)
        {
            if (!string.IsNullOrEmpty(strValue))
            {
                objHeader.Append("<tr><td><b>" + strName + ":</b></td><td>" + WebUtility.HtmlEncode(strValue) + "</td></tr>");
            }
        }

        /// <summary>
        /// Deletes the message's HTML file and the folder that holds it and its images.
        /// </summary>
        public static void subDeleteTempFilesFolder(string strHtmlFile)
        {
            string strFolder = mFileHandling.fncGetFolderPath(strHtmlFile ?? "");
            if (strFolder != "" && Directory.Exists(strFolder))
            {
                Directory.Delete(strFolder, true);
            }
        }

        /// <summary>
        /// Saves the message's attachments into a new folder "(folder)\(guid)", the old one deleted
        /// first where asked. Images the HTML body shows are listed in ExtLst.txt, so that they are
        /// not converted as attachments. Returns the folder, or "0" when saving fails.
        /// </summary>
        public static string subSaveAttachmentsToFolder(object objItem, string strFolder, string strGuid, bool blnBeDownloaded, bool blnAttachEmbeddedMsg, bool blnUnused, bool blnDeleteIfExists, string strHtmlFile, bool blnUnused2)
        {
            try
            {
                string strPath = mFileHandling.fncClearEndSlash(strFolder) + "\\" + strGuid;
                if (blnDeleteIfExists && Directory.Exists(strPath))
                {
                    Directory.Delete(strPath, true);
                }
                Directory.CreateDirectory(strPath);
                List<string> colInline = new List<string>();
                foreach (Redemption.RDOAttachment objAttachment in ((Redemption.RDOMail)objItem).Attachments)
                {
                    string strFile = mFileHandling.GetFileNamePathWithoutOverwriting(strPath + "\\" + mFileHandling.GetValidWindowsFileName(objAttachment.FileName));
                    objAttachment.SaveAsFile(strFile);
                    if (Conversions.ToString(objAttachment[mPreviewEmail.PR_ATTACH_CONTENT_ID]) != "")
                    {
                        colInline.Add(mFileHandling.fncGetFileName(strFile));
                    }
                }
                if (colInline.Count > 0)
                {
                    File.WriteAllText(strPath + "\\" + EXCEPTIONS_LIST_FILE, string.Join("\r\n", colInline));
                }
                return strPath;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, 0, "mWordAutomation.subSaveAttachmentsToFolder");
                ProjectData.ClearProjectError();
                return "0";
            }
        }
    }

    /// <summary>
    /// Workbooks to PDF through the spreadsheet program.
    /// </summary>
    public class mExcelAutomation
    {
        private const int xlTypePDF = 0;

        public static string fncConvertExcelDocumentsToPDF(string strSourceFile, string strOutputFile, int intFormat, bool blnQuit)
        {
            string strPdf = mWordAutomation.GetPdfPath(strOutputFile);
            dynamic objExcel = mWordAutomation.GetOfficeApplication("Excel.Application");
            try
            {
                dynamic objWorkbook = objExcel.Workbooks.Open(strSourceFile);
                objWorkbook.ExportAsFixedFormat(xlTypePDF, strPdf);
                objWorkbook.Close(false);
            }
            finally
            {
                objExcel.Quit();
            }
            return strPdf;
        }
    }

    /// <summary>
    /// Presentations to PDF through the presentation program.
    /// </summary>
    public class mPowerPointAutomation
    {
        private const int ppSaveAsPDF = 32;

        public static string fncConvertPowerPointDocumentsToPDF(string strSourceFile, string strOutputFile, int intFormat, bool blnQuit)
        {
            string strPdf = mWordAutomation.GetPdfPath(strOutputFile);
            dynamic objPowerPoint = mWordAutomation.GetOfficeApplication("PowerPoint.Application");
            try
            {
                dynamic objPresentation = objPowerPoint.Presentations.Open(strSourceFile);
                objPresentation.SaveAs(strPdf, ppSaveAsPDF);
                objPresentation.Close();
            }
            finally
            {
                objPowerPoint.Quit();
            }
            return strPdf;
        }
    }
}
