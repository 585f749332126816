/*
 * Turns one image file into a PDF at the output path, choosing one of three routes from the image
 * format. TIFF files go through the multipage TIFF converter. Formats the PDF helper accepts
 * directly go through ImageToPDF. Any other image, or a direct conversion that leaves no output
 * file, is turned into a PNG, wrapped in a temporary HTML page by SaveImageToHTMLFile, and
 * converted through Word automation. The global settings supply paper size, orientation and the
 * original-size switch for every route, and errors go to the global error handler instead of being
 * thrown.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;

namespace LorsaRix.PdfMerger
{
    public static class mExportToWordApp
    {
        /// <summary>
        /// Returns the path of the produced PDF. It returns null when global settings are missing
        /// or when an exception occurs before a result is recorded. It returns an empty string when
        /// the PNG step yields no image path.
        /// </summary>
        public static string fncConvertImageToPDF(string imageName, string strImagePath, string strOutputFile)
        {
            string strTIFFConvert = null;

            try
            {
                string strImageRTFConvert;

                strImageRTFConvert = "";

                // Without global settings nothing is converted and the method returns null.
                if (LorsaRix.PdfMergerHelper.mGlobal.objGlobalSettings != null)
                {
                    int intPageOrientationSetting, intPaperSizeSetting;

                    intPaperSizeSetting = LorsaRix.PdfMergerHelper.mGlobal.objGlobalSettings.intPaperSize;
                    intPageOrientationSetting = LorsaRix.PdfMergerHelper.mGlobal.objGlobalSettings.intPaperOrientation;

                    // The output path is replaced before any conversion, so every route writes to
                    // the path this helper returns rather than to the one passed in.
                    strOutputFile = LorsaRix.PdfMergerHelper.mFileHandling.GetFileNamePathWithoutOverwriting(strOutputFile);

                    if (LorsaRix.PdfMergerHelper.mFileFormats.IsTiffFile(strImagePath))
                    {
                        LorsaRix.PdfMergerHelper.PdfManipulation2 pdfManipTiff = new LorsaRix.PdfMergerHelper.PdfManipulation2();
                        // The size argument is -1 when the original-size setting is on and 0
                        // otherwise; the other two routes use the same switch.
                        strOutputFile = pdfManipTiff.ConvertMultipageTifftoPdf(strImagePath, strOutputFile, (LorsaRix.PdfMergerHelper.mGlobal.objGlobalSettings.intUseImageOriginalSize ? -1 : 0), intPaperSizeSetting, intPageOrientationSetting);
                        pdfManipTiff = null;

                        strTIFFConvert = strOutputFile;
                    }
                    else
                    {
                        bool blnConvertToPNG = true;

                        if (LorsaRix.PdfMergerHelper.mFileFormats.IsiTextSupportedImageFormat(strImagePath))
                        {
                            LorsaRix.PdfMergerHelper.PdfManipulation2 pdfManip = new LorsaRix.PdfMergerHelper.PdfManipulation2();
                            strOutputFile = pdfManip.ImageToPDF(strImagePath, strOutputFile, imageName, (LorsaRix.PdfMergerHelper.mGlobal.objGlobalSettings.intUseImageOriginalSize ? -1 : 0), intPaperSizeSetting, intPageOrientationSetting);
                            pdfManip = null;

                            // Only an output file that exists counts as success. Otherwise
                            // blnConvertToPNG stays true and the same image falls back to the PNG
                            // route.
                            if (FileSystem.FileExists(strOutputFile))
                            {
                                strTIFFConvert = strOutputFile;
                                blnConvertToPNG = false;
                            }
                        }

                        if (blnConvertToPNG)
                        {
                            int intImageWidth = 0, intImageHeight = 0;

                            string strPNGImagePath;
                            strPNGImagePath = LorsaRix.PdfMergerHelper.mBestFitImage.ProcessImageToPNG(strImagePath, ref intImageWidth, ref intImageHeight, (LorsaRix.PdfMergerHelper.mGlobal.objGlobalSettings.intUseImageOriginalSize ? -1 : 0), intPaperSizeSetting);

                            // ProcessImageToPNG fills the width and height through its ref
                            // arguments. If it returns no path, strImageRTFConvert stays "", so
                            // the method returns an empty string.
                            if (!string.IsNullOrEmpty(strPNGImagePath))
                            {
                                strImageRTFConvert = SaveImageToHTMLFile(imageName, strPNGImagePath, intImageWidth, intImageHeight, strOutputFile);
                            }

                            strTIFFConvert = strImageRTFConvert;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is passed to the global handler through the VB Err object, tagged with
                // a caller name. The method then returns whatever strTIFFConvert held when the
                // error occurred.
                ProjectData.SetProjectError(ex);
                LorsaRix.PdfMergerHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "FileToPDFMain.fncConvertImageToPDF");
                Microsoft.VisualBasic.Information.Err().Clear();
                ProjectData.ClearProjectError();
            }

            return strTIFFConvert;
        }

        /// <summary>
        /// Writes a temporary HTML page that shows the image and has Word automation convert it to
        /// the output file. Returns that conversion's result, or null if an exception occurs.
        /// </summary>
        public static string SaveImageToHTMLFile(string imageName, string strImagePath, int bestFitWidth, int bestFitHeight, string strOutputFile)
        {
            string strImageRTFConvert;
            string newPath;

            try
            {
                strImageRTFConvert = "";

                // save image as html file
                newPath = LorsaRix.PdfMergerHelper.mFileHandling.fncClearEndSlash(LorsaRix.PdfMergerHelper.mFileHandling.GetWindowsTempFolder()) + "\\" + LorsaRix.PdfMergerHelper.mFileHandling.GenerateGUID() + ".htm";

                string strHTML;
                strHTML = "<html>";
                strHTML += "\r\n<head>";
                strHTML += "\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=windows-1252\">";
                strHTML += "\r\n<title>Image</title>";
                strHTML += "\r\n</head>";
                strHTML += "\r\n<body>";
                strHTML += "\r\n<p>";

                // A width of 0 leaves the img tag without size attributes, so the page shows the
                // image at its own size. Height is only written when width is non-zero.
                if (bestFitWidth != 0)
                {
                    strHTML += "\r\n<img border=\"0\" src=\"" + strImagePath + "\" width=\"" + bestFitWidth.ToString() + "\" height=\"" + bestFitHeight.ToString() + "\">";
                }
                else
                {
                    strHTML += "\r\n<img border=\"0\" src=\"" + strImagePath + "\">";
                }

                strHTML += "\r\n</p>";
                strHTML += "\r\n</body>";
                strHTML += "\r\n</html>";
                // The false argument overwrites instead of appending. The GUID name keeps each
                // call's page apart in the temp folder.
                FileSystem.WriteAllText(newPath, strHTML, false);

                if (newPath != "")
                {
                    if (FileSystem.FileExists(newPath))
                    {
                        strImageRTFConvert = LorsaRix.PdfMergerHelper.mWordAutomation.fncConvertRTF2WordDocuments(newPath, strOutputFile, true, -2, 0, bestFitWidth, bestFitHeight, -2);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                LorsaRix.PdfMergerHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "FileToPDFMain.SaveImageToHTMLFile");
                Microsoft.VisualBasic.Information.Err().Clear();
                ProjectData.ClearProjectError();
                return null;
            }

            try
            {
                // Removes the temporary page once conversion is done. A failed delete is ignored
                // so it cannot change the returned result.
                FileSystem.DeleteFile(newPath);
            }
            catch (Exception)
            {
            }

            return strImageRTFConvert;
        }
    }
}
