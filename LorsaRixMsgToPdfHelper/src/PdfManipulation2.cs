using System;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.codec;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// Images and the pages of TIFF files to PDF, a page for each: at the image's own size, or fitted
    /// into the paper of the settings within its margin.
    /// </summary>
    public class PdfManipulation2
    {
        private const float CONST_POINTS_MARGIN = 36f;

        public string ConvertMultipageTifftoPdf(string strSourceFile, string strOutputFile, int intOriginalSize, int intPaperSize, int intPaperOrientation)
        {
            string strPdf = mWordAutomation.GetPdfPath(strOutputFile);
            RandomAccessFileOrArray objTiff = new RandomAccessFileOrArray(strSourceFile);
            using (FileStream objOut = File.Create(strPdf))
            {
                Document objDocument = new Document();
                PdfWriter.GetInstance(objDocument, objOut);
                for (int intPage = 1; intPage <= TiffImage.GetNumberOfPages(objTiff); intPage++)
                {
                    AddImagePage(objDocument, TiffImage.GetTiffImage(objTiff, intPage), intOriginalSize, intPaperSize, intPaperOrientation);
                }
                objDocument.Close();
            }
            objTiff.Close();
            return strPdf;
        }

        public string ImageToPDF(string strSourceFile, string strOutputFile, string strImageName, int intOriginalSize, int intPaperSize, int intPaperOrientation)
        {
            string strPdf = mWordAutomation.GetPdfPath(strOutputFile);
            using (FileStream objOut = File.Create(strPdf))
            {
                Document objDocument = new Document();
                PdfWriter.GetInstance(objDocument, objOut);
                objDocument.AddTitle(strImageName);
                AddImagePage(objDocument, Image.GetInstance(strSourceFile), intOriginalSize, intPaperSize, intPaperOrientation);
                objDocument.Close();
            }
            return strPdf;
        }

        /// <summary>
        /// Adds a page holding the image; -1 keeps the image's size, else it is fitted into the paper.
        /// </summary>
        private static void AddImagePage(Document objDocument, Image objImage, int intOriginalSize, int intPaperSize, int intPaperOrientation)
        {
            Rectangle objPage = intOriginalSize == -1
                ? new Rectangle(objImage.ScaledWidth + 2 * CONST_POINTS_MARGIN, objImage.ScaledHeight + 2 * CONST_POINTS_MARGIN)
                : mSettings.GetPageSize(intPaperSize, intPaperOrientation);
            objDocument.SetPageSize(objPage);
            objDocument.SetMargins(CONST_POINTS_MARGIN, CONST_POINTS_MARGIN, CONST_POINTS_MARGIN, CONST_POINTS_MARGIN);
            if (objDocument.IsOpen())
            {
                objDocument.NewPage();
            }
            else
            {
                objDocument.Open();
            }
            float sngWidth = objPage.Width - 2 * CONST_POINTS_MARGIN, sngHeight = objPage.Height - 2 * CONST_POINTS_MARGIN;
            if (objImage.ScaledWidth > sngWidth || objImage.ScaledHeight > sngHeight)
            {
                objImage.ScaleToFit(sngWidth, sngHeight);
            }
            objImage.SetAbsolutePosition((objPage.Width - objImage.ScaledWidth) / 2, objPage.Height - CONST_POINTS_MARGIN - objImage.ScaledHeight);
            objDocument.Add(objImage);
        }
    }

    /// <summary>
    /// Images that the PDF library does not read, as PNG files sized for the paper.
    /// </summary>
    public class mBestFitImage
    {
        private const float CONST_POINTS_MARGIN = 36f;

        /// <summary>
        /// Saves the image as a PNG in the temporary folder and returns its path, with its width and
        /// height: its own (intOriginalSize -1), or made smaller to fit the paper within its margin.
        /// </summary>
        public static string ProcessImageToPNG(string strImagePath, ref int intWidth, ref int intHeight, int intOriginalSize, int intPaperSize)
        {
            using (System.Drawing.Image objImage = System.Drawing.Image.FromFile(strImagePath))
            {
                intWidth = objImage.Width;
                intHeight = objImage.Height;
                if (intOriginalSize != -1)
                {
                    Rectangle objPage = mSettings.GetPageSize(intPaperSize, 0);
                    double dblScale = Math.Min(1, Math.Min((objPage.Width - 2 * CONST_POINTS_MARGIN) / intWidth, (objPage.Height - 2 * CONST_POINTS_MARGIN) / intHeight));
                    intWidth = (int)(intWidth * dblScale);
                    intHeight = (int)(intHeight * dblScale);
                }
                string strPng = mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + "\\" + mFileHandling.GenerateGUID() + ".png";
                objImage.Save(strPng, System.Drawing.Imaging.ImageFormat.Png);
                return strPng;
            }
        }
    }
}
