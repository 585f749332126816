using System;
using System.Diagnostics;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// File names and paths. Paths may use backslashes or slashes as separators.
    /// </summary>
    public class mFileHandling
    {
        /// <summary>
        /// What a worker reports to its progress dialog: a text, the maximum of the bar, and which
        /// part of the dialog shows it.
        /// </summary>
        public class ControlWithText
        {
            public enum eStatusBar
            {
                Overall = 0,
                Parent = 1,
                Inner = 2,
                eENABLEOFF = Parent,
                ActionWithPercentAdvance = Parent,
                ProgressBarOverall = Overall,
                ProgressBarParent = Parent,
                ProgressBarChild = Inner,
                show = Parent,
                hide = Inner,
                ProgressBar = Overall,
                eTotalProgress = Parent,
                FirstProgressPercentage = Parent,
                empty = Inner
            }

            public string Text;
            public int Maximum;
            public eStatusBar InnerProgressBar;
            public string PstName;
            public string EmailName;
            public bool blnInnerProgress;
            public string FileName;

            public ControlWithText(string strText, int intMaximum, eStatusBar enStatusBar = eStatusBar.Inner, string strPstName = "", string strEmailName = "")
            {
                Text = strText;
                Maximum = intMaximum;
                InnerProgressBar = enStatusBar;
                PstName = strPstName;
                EmailName = strEmailName;
            }

            /// <summary>
            /// A report for the file bar (blnInner) or the overall bar, naming the file worked on.
            /// </summary>
            public ControlWithText(string strText, int intMaximum, bool blnInner, string strFileName = "")
            {
                Text = strText;
                Maximum = intMaximum;
                blnInnerProgress = blnInner;
                FileName = strFileName;
            }
        }

        private static int LastSeparator(string strPath)
        {
            return Math.Max(strPath.LastIndexOf('\\'), strPath.LastIndexOf('/'));
        }

        /// <summary>
        /// Removes one trailing backslash or slash.
        /// </summary>
        public static string fncClearEndSlash(string strPath)
        {
            string strRet = strPath ?? "";
            if (strRet.EndsWith("\\") || strRet.EndsWith("/"))
            {
                strRet = strRet.Substring(0, strRet.Length - 1);
            }
            return strRet;
        }

        /// <summary>
        /// The folder of a file path, without a trailing separator.
        /// </summary>
        public static string fncGetFolderPath(string strFilePath)
        {
            int intPos = LastSeparator(strFilePath ?? "");
            return intPos < 0 ? "" : strFilePath.Substring(0, intPos);
        }

        /// <summary>
        /// The name of a file path, with its extension.
        /// </summary>
        public static string fncGetFileName(string strFilePath)
        {
            return (strFilePath ?? "").Substring(LastSeparator(strFilePath ?? "") + 1);
        }

        public static string GetFileNameWithoutExtension(string strFilePath)
        {
            string strName = fncGetFileName(strFilePath);
            int intDot = strName.LastIndexOf('.');
            return intDot <= 0 ? strName : strName.Substring(0, intDot);
        }

        /// <summary>
        /// The extension with its dot, e.g. ".msg"; "" when the name has none.
        /// </summary>
        public static string GetExtensionNameFromFileName(string strFilePath)
        {
            string strName = fncGetFileName(strFilePath);
            int intDot = strName.LastIndexOf('.');
            return intDot < 0 ? "" : strName.Substring(intDot);
        }

        /// <summary>
        /// The extension as written, without its dot, e.g. "MSG"; "" when the name has none.
        /// </summary>
        public static string GetExtensionNameWithoutDotFromFileName(string strFilePath)
        {
            string strExtension = GetExtensionNameFromFileName(strFilePath);
            return strExtension == "" ? "" : strExtension.Substring(1);
        }

        /// <summary>
        /// The path without the extension of its file name, e.g. "C:\x\a.pdf" -&gt; "C:\x\a".
        /// </summary>
        public static string GetFilePathWithoutExtension(string strFilePath)
        {
            return strFilePath.Substring(0, strFilePath.Length - GetExtensionNameFromFileName(strFilePath).Length);
        }

        /// <summary>
        /// Makes a folder for each level of a mail folder path below the root folder and returns
        /// the deepest: "\\Archive.pst\Inbox" under "C:\Out" gives "C:\Out\Archive.pst\Inbox".
        /// </summary>
        public static string CreateFileFolderBasedOnMapiFolderPath(string strMapiFolderPath, string strRootFolder)
        {
            string strFolder = fncClearEndSlash(strRootFolder);
            foreach (string strLevel in strMapiFolderPath.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                strFolder = strFolder + "\\" + GetValidWindowsFileName(strLevel);
            }
            Directory.CreateDirectory(strFolder);
            return strFolder;
        }

        /// <summary>
        /// The bitness checks of the start, answered as the mail library answers them.
        /// </summary>
        public static bool IsOutlook64Bit()
        {
            return mRedemption.IsOutlook64Bit();
        }

        public static bool IsCurrentAppRunningIn64Bit()
        {
            return mRedemption.IsCurrentAppRunningIn64Bit();
        }

        /// <summary>
        /// True for a date that a date picker can show; false for an unset one.
        /// </summary>
        public static bool IsValidDate(DateTime dteDate)
        {
            return dteDate >= System.Windows.Forms.DateTimePicker.MinimumDateTime && dteDate <= System.Windows.Forms.DateTimePicker.MaximumDateTime;
        }

        public static bool IsPdfFile(string strFileName)
        {
            return mFileFormats.IsPdfFile(strFileName);
        }

        /// <summary>
        /// A file name as people read it: "%20" and the like decoded.
        /// </summary>
        public static string DecodeWindowFileName(string strFileName)
        {
            return Uri.UnescapeDataString(strFileName ?? "");
        }

        public static string GetFileSizeFromBytes(ulong lngBytes)
        {
            return GetSizeReadable((long)lngBytes);
        }

        public static bool IsImageFile(string strFileName)
        {
            switch (Strings.LCase(GetExtensionNameWithoutDotFromFileName(strFileName)))
            {
                case "jpg":
                case "jpeg":
                case "png":
                case "gif":
                case "bmp":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The folder the program runs from.
        /// </summary>
        public static string GetAppFolderPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// A size for people to read: bytes, KB, MB or GB.
        /// </summary>
        public static string GetSizeReadable(long lngBytes)
        {
            string[] arrUnits = { "bytes", "KB", "MB", "GB" };
            double dblSize = lngBytes;
            int intUnit = 0;
            while (dblSize >= 1024 && intUnit < arrUnits.Length - 1)
            {
                dblSize /= 1024;
                intUnit++;
            }
            return (intUnit == 0 ? dblSize.ToString("0") : dblSize.ToString("0.##")) + " " + arrUnits[intUnit];
        }

        /// <summary>
        /// Cuts the path, without its extension, to 250 characters so that it stays within the
        /// system's path limit.
        /// </summary>
        public static string GetFileName250characters(string strFilePath)
        {
            string strExtension = GetExtensionNameFromFileName(strFilePath);
            string strPath = strFilePath.Substring(0, strFilePath.Length - strExtension.Length);
            return strPath.Length <= 250 ? strFilePath : strPath.Substring(0, 250) + strExtension;
        }

        /// <summary>
        /// The path itself when no file stands there, else the first free "name (n).ext".
        /// </summary>
        public static string GetFileNamePathWithoutOverwriting(string strFilePath)
        {
            string strExtension = GetExtensionNameFromFileName(strFilePath);
            string strPath = strFilePath.Substring(0, strFilePath.Length - strExtension.Length);
            string strRet = strFilePath;
            for (int intIndex = 1; File.Exists(strRet); intIndex++)
            {
                strRet = strPath + " (" + intIndex + ")" + strExtension;
            }
            return strRet;
        }

        /// <summary>
        /// Opens a file, folder or address with the program the system gives it.
        /// </summary>
        public static void ExecuteShell(string strPath)
        {
            try
            {
                Process.Start(strPath);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, 0, "mFileHandling.ExecuteShell");
                ProjectData.ClearProjectError();
            }
        }

        public static string GenerateGUID()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// The program's own temporary folder, created when missing.
        /// </summary>
        public static string fncGetTempPath()
        {
            string strPath = Path.Combine(Path.GetTempPath(), "LorsaRix");
            Directory.CreateDirectory(strPath);
            return strPath;
        }

        public static string GetWindowsTempFolder()
        {
            return Path.GetTempPath();
        }

        /// <summary>
        /// The last part of a path: the name of its file or folder.
        /// </summary>
        public static string GetFolderNameFromPath(string strPath)
        {
            return fncGetFileName(fncClearEndSlash(strPath));
        }

        /// <summary>
        /// A name cut to 30 characters for a status line, its end replaced by "...".
        /// </summary>
        public static string GetFileName30characters(string strName)
        {
            return strName.Length <= 30 ? strName : strName.Substring(0, 27) + "...";
        }

        /// <summary>
        /// The path cut to the system's limit of 255 characters, keeping its extension.
        /// </summary>
        public static string GetTruncatedFullFilePath(string strFilePath)
        {
            string strExtension = GetExtensionNameFromFileName(strFilePath);
            return strFilePath.Length <= 255 ? strFilePath : strFilePath.Substring(0, 255 - strExtension.Length) + strExtension;
        }

        /// <summary>
        /// The folder path cut so that a suffix of the given length still fits within 248 characters.
        /// </summary>
        public static string GetTruncatedFullFolderPath(string strFolderPath, int intSuffixLength)
        {
            int intMax = 248 - intSuffixLength;
            return strFolderPath.Length <= intMax ? strFolderPath : strFolderPath.Substring(0, intMax);
        }

        /// <summary>
        /// The text with the characters a file name may not hold replaced by "_".
        /// </summary>
        public static string GetValidWindowsFileName(string strName)
        {
            foreach (char chrInvalid in "\\/:*?\"<>|\r\n\t")
            {
                strName = strName.Replace(chrInvalid, '_');
            }
            return strName.Trim();
        }

        /// <summary>
        /// Copies a file, replacing the target; false when it cannot.
        /// </summary>
        public static bool SafeFileCopy(string strSource, string strTarget)
        {
            try
            {
                File.Copy(strSource, strTarget, true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool SafeFileDelete(string strFile)
        {
            try
            {
                File.Delete(strFile);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
}
}
