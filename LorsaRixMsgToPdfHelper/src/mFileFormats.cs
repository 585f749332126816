using Microsoft.VisualBasic;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// Which attachments the exports convert, and how.
    /// </summary>
    public class mFileFormats
    {
        private static bool HasExtension(string strFileName, params string[] arrExtensions)
        {
            return System.Array.IndexOf(arrExtensions, Strings.LCase(mFileHandling.GetExtensionNameWithoutDotFromFileName(strFileName))) >= 0;
        }

        /// <summary>
        /// Documents the word processor opens: HTML, text, RTF and Word documents.
        /// </summary>
        public static bool IsWordDocs(string strFileName)
        {
            return HasExtension(strFileName, "htm", "html", "txt", "rtf", "docx");
        }

        public static bool IsExcelDocs(string strFileName)
        {
            return HasExtension(strFileName, "xlsx", "csv");
        }

        public static bool IsPowerPointDocs(string strFileName)
        {
            return HasExtension(strFileName, "pptx");
        }

        public static bool IsImageDocs(string strFileName)
        {
            return HasExtension(strFileName, "jpg", "jpeg", "png", "gif", "bmp", "tif", "tiff");
        }

        public static bool IsHTMLDocs(string strFileName)
        {
            return HasExtension(strFileName, "htm", "html");
        }

        public static bool IsTiffFile(string strFileName)
        {
            return HasExtension(strFileName, "tif", "tiff");
        }

        /// <summary>
        /// Images the PDF library reads itself.
        /// </summary>
        public static bool IsiTextSupportedImageFormat(string strFileName)
        {
            return HasExtension(strFileName, "jpg", "jpeg", "png", "gif", "bmp");
        }

        /// <summary>
        /// Images that an HTML body shows inline.
        /// </summary>
        public static bool IsWebImages(string strFileName)
        {
            return HasExtension(strFileName, "jpg", "jpeg", "png", "gif");
        }

        /// <summary>
        /// Formats that the word processor does not open: PDFs, which are taken as they are.
        /// </summary>
        public static bool IsWordUnfriendlyFileFormat(string strFileName)
        {
            return HasExtension(strFileName, "pdf");
        }

        public static bool IsPdfFile(string strFileName)
        {
            return HasExtension(strFileName, "pdf");
        }

        public static bool IsSupportedSourceFileFormat(string strFileName)
        {
            return IsWordDocs(strFileName) || IsExcelDocs(strFileName) || IsPowerPointDocs(strFileName) || IsImageDocs(strFileName) || IsWordUnfriendlyFileFormat(strFileName);
        }

        /// <summary>
        /// Formats the settings exempt from conversion: the listed extensions, and ZIP, MSG and EML
        /// files where they are excluded.
        /// </summary>
        public static bool IsExemptedFileFormat(string strFileName)
        {
            cSettings objSettings = mGlobal.objGlobalSettings;
            string strExtension = Strings.LCase(mFileHandling.GetExtensionNameWithoutDotFromFileName(strFileName));
            return objSettings.Extensions.dicList.ContainsKey(strExtension) || objSettings.Extensions.dicList.ContainsKey("." + strExtension)
                || (objSettings.intExcludeZIP != 0 && strExtension == "zip")
                || (objSettings.intExcludeMSG != 0 && strExtension == "msg")
                || (objSettings.intExcludeEML != 0 && strExtension == "eml");
        }
    }
}
