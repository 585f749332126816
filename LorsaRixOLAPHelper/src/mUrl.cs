using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Helper
{
    public sealed class mUrl
    {
        public static void PurchaseUrl()
        {
            mFileHandling.ExecuteShell("http://www.lorsarix.com");
        }

        public static void VideoUrl()
        {
            mFileHandling.ExecuteShell("https://www.youtube.com/");
        }

        public static void ProductUrl()
        {
            mFileHandling.ExecuteShell("http://www.lorsarix.com/");
        }

        public static void CompanyUrl()
        {
            mFileHandling.ExecuteShell("http://www.lorsarix.com/");
        }

        public static void DownloadUrl()
        {
            mFileHandling.ExecuteShell(GetDownloadUrl());
        }

        /// <summary>
        /// The same address DownloadUrl opens, for callers that need the text instead of launching
        /// it. The setting DownloadUrl beside the program's others replaces it.
        /// </summary>
        public static string GetDownloadUrl()
        {
            string strDownLoadURL = mRegFunctions.ReadSettingFromRegistry("", "DownloadUrl", "http://www.lorsarix.com/");
            return strDownLoadURL;
        }
    }

}
