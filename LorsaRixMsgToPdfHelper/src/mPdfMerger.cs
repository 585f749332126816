using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.util;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.VisualBasic;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// Work on finished PDFs: merging with bookmarks, page numbers and footer, watermark and
    /// passwords, embedded and extracted attachments.
    /// </summary>
    public class mPdfMerger
    {
        /// <summary>
        /// The marker of PerformPDFMerger's eighth field that says the sources are the e-mail.
        /// </summary>
        public const string EMAIL_IN_SOURCES = "CORN";
        public const string PASSWORD_MARKER = ".PASSWORD";

        /// <summary>
        /// Merges PDFs into the target and returns its path. The parameters are joined by "|", the
        /// text ones encoded with EncodeFriendlyCommandParameter: 0 the PDFs (one per line),
        /// 1 their bookmark titles (one per line, in the order of the merged parts), 2 the target,
        /// 3 -1/1 when the e-mail goes last, 4 unused, 5 1 when the target's own pages are merged
        /// too, 6 unused, 7 "CORN" when the PDFs are the e-mail, else the e-mail's PDF. The e-mail
        /// part (the target's pages, or the PDFs with "CORN") goes first, or last when asked.
        /// A PDF whose path ends with ".PASSWORD" is taken as it is, opened even with an owner
        /// password where the settings ignore passwords, and left out when it cannot be opened.
        /// </summary>
        public static string PerformPDFMerger(string strParameters)
        {
            string[] arrParameters = Strings.Split(strParameters, "|");
            List<string> colParts = SplitLines(arrParameters[0]);
            List<string> colTitles = SplitLines(arrParameters[1]);
            string strTarget = mWordAutomation.DecodeFriendlyCommandParameter(arrParameters[2]);
            bool blnEmailAtEnd = arrParameters[3] != "0";
            if (arrParameters[5] != "0" && File.Exists(strTarget))
            {
                bool blnSourcesAreEmail = arrParameters[7] == EMAIL_IN_SOURCES;
                colParts.Insert(blnSourcesAreEmail == blnEmailAtEnd ? 0 : colParts.Count, strTarget);
            }
            List<PdfReader> colReaders = new List<PdfReader>();
            List<string> colUsedTitles = new List<string>();
            for (int intPart = 0; intPart < colParts.Count; intPart++)
            {
                PdfReader objReader = OpenPdf(colParts[intPart].Replace(PASSWORD_MARKER, ""));
                if (objReader != null)
                {
                    colReaders.Add(objReader);
                    colUsedTitles.Add(intPart < colTitles.Count ? colTitles[intPart] : mFileHandling.GetFileNameWithoutExtension(colParts[intPart].Replace(PASSWORD_MARKER, "")));
                }
            }
            if (colReaders.Count == 0)
            {
                return strTarget;
            }
            MemoryStream objOut = new MemoryStream();
            Document objDocument = new Document();
            PdfCopy objCopy = new PdfCopy(objDocument, objOut);
            objDocument.Open();
            List<INullValueDictionary<string, object>> colBookmarks = new List<INullValueDictionary<string, object>>();
            int intFirstPage = 1;
            for (int intPart = 0; intPart < colReaders.Count; intPart++)
            {
                NullValueDictionary<string, object> objBookmark = new NullValueDictionary<string, object>();
                objBookmark["Title"] = colUsedTitles[intPart];
                objBookmark["Action"] = "GoTo";
                objBookmark["Page"] = intFirstPage + " Fit";
                colBookmarks.Add(objBookmark);
                for (int intPage = 1; intPage <= colReaders[intPart].NumberOfPages; intPage++)
                {
                    objCopy.AddPage(objCopy.GetImportedPage(colReaders[intPart], intPage));
                }
                intFirstPage += colReaders[intPart].NumberOfPages;
            }
            if (mGlobal.objGlobalSettings.intAddBookmark != 0)
            {
                objCopy.Outlines = colBookmarks;
            }
            objDocument.Close();
            colReaders.ForEach(r => r.Close());
            File.WriteAllBytes(strTarget, objOut.ToArray());
            return strTarget;
        }

        private static List<string> SplitLines(string strEncoded)
        {
            return Strings.Split(mWordAutomation.DecodeFriendlyCommandParameter(strEncoded), "\r\n").Where(s => s.Trim() != "").ToList();
        }

        /// <summary>
        /// The PDF read into memory; null when it is missing or its password keeps it closed.
        /// </summary>
        protected static PdfReader OpenPdf(string strPdf)
        {
            if (!File.Exists(strPdf))
            {
                return null;
            }
            PdfReader.AllowOpenWithFullPermissions = mGlobal.objGlobalSettings.intIgnorePassword != 0;
            try
            {
                return new PdfReader(File.ReadAllBytes(strPdf));
            }
            catch (BadPasswordException)
            {
                return null;
            }
        }

        /// <summary>
        /// Rewrites the PDF through a stamper that the action fills.
        /// </summary>
        protected static void StampPdf(string strPdf, Action<PdfReader, PdfStamper> subStamp)
        {
            PdfReader objReader = OpenPdf(strPdf);
            if (objReader == null)
            {
                return;
            }
            MemoryStream objOut = new MemoryStream();
            PdfStamper objStamper = new PdfStamper(objReader, objOut);
            subStamp(objReader, objStamper);
            objStamper.Close();
            objReader.Close();
            File.WriteAllBytes(strPdf, objOut.ToArray());
        }

        protected static void ShowText(PdfContentByte objContent, BaseFont objFont, float sngSize, int intAlign, string strText, float sngX, float sngY, float sngRotation)
        {
            objContent.BeginText();
            objContent.SetFontAndSize(objFont, sngSize);
            objContent.ShowTextAligned(intAlign, strText, sngX, sngY, sngRotation);
            objContent.EndText();
        }

        /// <summary>
        /// Writes "Page n of m" on every page, at the top, bottom, left or right as the settings
        /// choose, and the footer caption at the bottom, where the settings ask for them.
        /// </summary>
        public static void AddPageNumberAndFooterCaption(string strPdf)
        {
            cSettings objSettings = mGlobal.objGlobalSettings;
            if (objSettings.intAddPageNumber == 0 && objSettings.intAddFooterCaption == 0)
            {
                return;
            }
            StampPdf(strPdf, (objReader, objStamper) =>
            {
                BaseFont objFont = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.WINANSI, false);
                for (int intPage = 1; intPage <= objReader.NumberOfPages; intPage++)
                {
                    Rectangle objSize = objReader.GetPageSizeWithRotation(intPage);
                    PdfContentByte objContent = objStamper.GetOverContent(intPage);
                    if (objSettings.intAddPageNumber != 0)
                    {
                        string strNumber = "Page " + intPage + " of " + objReader.NumberOfPages;
                        switch (objSettings.intPageNumberLocation)
                        {
                            case 0:
                                ShowText(objContent, objFont, 9, Element.ALIGN_CENTER, strNumber, objSize.Width / 2, objSize.Height - 20, 0);
                                break;
                            case 2:
                                ShowText(objContent, objFont, 9, Element.ALIGN_LEFT, strNumber, 20, 20, 0);
                                break;
                            case 3:
                                ShowText(objContent, objFont, 9, Element.ALIGN_RIGHT, strNumber, objSize.Width - 20, 20, 0);
                                break;
                            default:
                                ShowText(objContent, objFont, 9, Element.ALIGN_CENTER, strNumber, objSize.Width / 2, 20, 0);
                                break;
                        }
                    }
                    if (objSettings.intAddFooterCaption != 0 && objSettings.strFooterCaption != "")
                    {
                        ShowText(objContent, objFont, 9, Element.ALIGN_CENTER, objSettings.strFooterCaption, objSize.Width / 2, 32, 0);
                    }
                }
            });
        }

        /// <summary>
        /// Applies the watermark and the passwords of the chosen profiles, where any applies, and
        /// returns the PDF's path.
        /// </summary>
        public static string ProcessWatermarkPasswordAction(string strPdf, bool blnEmbedded = false)
        {
            if (!mGlobal.blnPasswordOrWatermarkAction || !File.Exists(strPdf))
            {
                return strPdf;
            }
            mSecurityWatermark.sPDFWatermark objWatermark = mGlobal.PDFWatermark;
            mSecurityWatermark.sPDFSecurity objSecurity = mGlobal.PDFSecurity;
            StampPdf(strPdf, (objReader, objStamper) =>
            {
                string strOpen = objSecurity.blnOpenPassword ? objSecurity.strOpenPassword ?? "" : "";
                string strPermissions = objSecurity.blnPermissionsPassword ? objSecurity.strPermissionsPassword ?? "" : "";
                if (strOpen != "" || strPermissions != "")
                {
                    int intPermissions = (objSecurity.blnAllowPrinting ? PdfWriter.AllowPrinting : 0) | (objSecurity.blnAllowCopy ? PdfWriter.AllowCopy : 0);
                    objStamper.SetEncryption(PdfWriter.STRENGTH128BITS, strOpen, strPermissions == "" ? null : strPermissions, intPermissions);
                }
                string strText = string.Join("\n", objWatermark.watermarkText ?? new string[0]).Trim();
                bool blnImage = objWatermark.WatermarkType == mSecurityWatermark.enWatermarkType.Image && File.Exists(objWatermark.WatermarkImagePath ?? "");
                if (!blnImage && strText == "")
                {
                    return;
                }
                BaseFont objFont = BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, BaseFont.WINANSI, false);
                PdfGState objState = new PdfGState { FillOpacity = (objWatermark.intOpacity <= 0 ? 30 : objWatermark.intOpacity) / 100f };
                for (int intPage = 1; intPage <= objReader.NumberOfPages; intPage++)
                {
                    Rectangle objSize = objReader.GetPageSizeWithRotation(intPage);
                    PdfContentByte objContent = objStamper.GetOverContent(intPage);
                    objContent.SaveState();
                    objContent.SetGState(objState);
                    if (blnImage)
                    {
                        Image objImage = Image.GetInstance(objWatermark.WatermarkImagePath);
                        objImage.ScaleToFit(objSize.Width / 2, objSize.Height / 2);
                        objImage.SetAbsolutePosition((objSize.Width - objImage.ScaledWidth) / 2, (objSize.Height - objImage.ScaledHeight) / 2);
                        objContent.AddImage(objImage);
                    }
                    else
                    {
                        string[] arrLines = strText.Split('\n');
                        float sngSize = objWatermark.intFontSize <= 0 ? 48 : objWatermark.intFontSize;
                        for (int intLine = 0; intLine < arrLines.Length; intLine++)
                        {
                            ShowText(objContent, objFont, sngSize, Element.ALIGN_CENTER, arrLines[intLine].Trim(), objSize.Width / 2, objSize.Height / 2 - (intLine - (arrLines.Length - 1) / 2f) * sngSize * 1.2f, objWatermark.intRotation);
                        }
                    }
                    objContent.RestoreState();
                }
            });
            return strPdf;
        }

        /// <summary>
        /// Embeds the files into the PDF as its file attachments.
        /// </summary>
        public static void EmbedAttachmentToExistingPdfFile(string strPdf, string[] arrFiles, string strDescription, int intUnused, string strUnused)
        {
            if (arrFiles == null || arrFiles.Length == 0)
            {
                return;
            }
            StampPdf(strPdf, (objReader, objStamper) =>
            {
                foreach (string strFile in arrFiles.Where(File.Exists))
                {
                    string strName = mFileHandling.fncGetFileName(strFile);
                    objStamper.AddFileAttachment(strDescription == "" ? strName : strDescription, File.ReadAllBytes(strFile), strName, strName);
                }
            });
        }

        /// <summary>
        /// The saved attachments in the folder, without the images the body shows (ExtLst.txt).
        /// </summary>
        public static string[] GetAttachmentFiles(string strFolder)
        {
            if (!Directory.Exists(strFolder))
            {
                return new string[0];
            }
            string strExceptions = Path.Combine(strFolder, mWordAutomation.EXCEPTIONS_LIST_FILE);
            cSingleList objInline = new cSingleList();
            if (File.Exists(strExceptions))
            {
                objInline.FromString(File.ReadAllText(strExceptions), "\r\n");
            }
            return Directory.GetFiles(strFolder).Where(f => mFileHandling.fncGetFileName(f) != mWordAutomation.EXCEPTIONS_LIST_FILE && !objInline.dicList.ContainsKey(mFileHandling.fncGetFileName(f))).ToArray();
        }

        /// <summary>
        /// The attachments in the folder that are not converted: those of an unsupported format,
        /// and the exempted ones where the settings embed those.
        /// </summary>
        public static string[] GetUnconvertedAttachments(string strFolder)
        {
            return GetAttachmentFiles(strFolder).Where(f => !mFileFormats.IsSupportedSourceFileFormat(f)
                || (mFileFormats.IsExemptedFileFormat(f) && mGlobal.objGlobalSettings.intEmbedExemptedAttachmentsToPdf != 0)).ToArray();
        }

        /// <summary>
        /// Embeds the attachments in the folder that are not converted into the PDF, where the
        /// settings keep them in their original format.
        /// </summary>
        public static void EmbedUnsupportedAttachmentsToPdf(string strFolder, string strPdf)
        {
            if (mGlobal.objGlobalSettings.intEmbedUnsupportedAttachmentsInOriginalFormat != 0)
            {
                EmbedAttachmentToExistingPdfFile(strPdf, GetUnconvertedAttachments(strFolder), "", 1, "");
            }
        }

        /// <summary>
        /// Copies the files into the folder, their names led by the prefix, replacing none.
        /// </summary>
        public static void CopyAttachmentsToDestinationFolder(string strFolder, string[] arrFiles, string strPrefix)
        {
            Directory.CreateDirectory(strFolder);
            foreach (string strFile in arrFiles)
            {
                File.Copy(strFile, mFileHandling.GetFileNamePathWithoutOverwriting(mFileHandling.fncClearEndSlash(strFolder) + "\\" + strPrefix + mFileHandling.fncGetFileName(strFile)));
            }
        }

        /// <summary>
        /// Gives a finished "*.pdf.tmp" file its ".pdf" name, replacing none, and returns its path.
        /// </summary>
        public static string RenameOutputTmpToPdf(string strFile)
        {
            if (!strFile.EndsWith(mWordAutomation.CONST_PDF_TMP_EXTENSION, StringComparison.OrdinalIgnoreCase) || !File.Exists(strFile))
            {
                return strFile;
            }
            string strPdf = mFileHandling.GetFileNamePathWithoutOverwriting(strFile.Substring(0, strFile.Length - 4));
            File.Move(strFile, strPdf);
            return strPdf;
        }
    }
}
