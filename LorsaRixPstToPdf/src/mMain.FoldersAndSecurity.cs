/*
 * Holds the shared module-level state for the converter: form references, item and PST
 * dictionaries, UI settings and the current filter values. It also holds helpers for PDF
 * protection, PST tree tags, settings and help. InitializeWatermarkSecurity loads the default
 * watermark and security templates into mGlobal, then calls IsPasswordProtectOrWatermarkRequired,
 * which reads those values through IsWatermarkApplied and then IsPasswordApplied. The tag helpers
 * each split one pipe-delimited tag and return a single field. Every method catches its own
 * exceptions, passes Err's description, number and line to mErrorHandling.subGlobalErrorHandler,
 * and then returns its default of false, null or nothing.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using LorsaRix.PstToPdfHelper;

namespace LorsaRix.PstToPdf
{
    [StandardModule]
    public static partial class mMain
    {
        public static fProgress frmOutlookAlert = null;
        public static fMain frmMain = null;
        /// <summary>
        /// Static and shared by the whole program; both dictionaries start empty and keep their
        /// entries until other code clears them.
        /// </summary>
        public static Dictionary<string, string> colItems = new Dictionary<string, string>();
        public static Dictionary<string, string> colPSTs = new Dictionary<string, string>();
        public static cUISettings objUISettings = new cUISettings();
        /// <summary>
        /// Starts at the struct default: string fields null, fIn zero, and both dates
        /// DateTime.MinValue.
        /// </summary>
        public static structFilterData enFilterData = default(structFilterData);

        /// <summary>
        /// This is a value type, so copying enFilterData into a local and editing the copy leaves
        /// the shared field unchanged unless the copy is assigned back.
        /// </summary>
        public struct structFilterData
        {
            public string fKeyword;
            public string fFrom;
            public string fTo;
            public int fIn;
            public string fTime;
            public string fTimeValue;
            public DateTime dteStartDate;
            public DateTime dteEndDate;
        }

        /// <summary>
        /// Runs only when mLicense.IsTrialOver() returns false; otherwise mGlobal.PDFWatermark,
        /// mGlobal.PDFSecurity and the action flag keep whatever they held before. A template name
        /// such as "Draft" is looked up as Draft.wprofile for a watermark, or Draft.sprofile for
        /// security, in the templates folder.
        /// </summary>
        public static void InitializeWatermarkSecurity()
        {
            try
            {
                if (!mLicense.IsTrialOver())
                {
                    string strTemplatePath = "";
                    // Trimming first means a name made only of spaces counts as no template.
                    if (Strings.Trim(mGlobal.objGlobalSettings.DefaultTemplateWatermark1) != "")
                    {
                        strTemplatePath = mFileHandling.fncClearEndSlash(mSecurityWatermark.GetTemplatesFolder()) + "\\" + mGlobal.objGlobalSettings.DefaultTemplateWatermark1 + ".wprofile";
                        mGlobal.PDFWatermark = mTemplatesWatermark.LoadTemplateWatermark(strTemplatePath);
                    }
                    else
                    {
                        // Resetting to the struct default keeps a previously loaded watermark from
                        // surviving once the default name is cleared.
                        mGlobal.PDFWatermark = default(mSecurityWatermark.sPDFWatermark);
                    }

                    if (Strings.Trim(mGlobal.objGlobalSettings.DefaultTemplateSecurity1) != "")
                    {
                        strTemplatePath = mFileHandling.fncClearEndSlash(mSecurityWatermark.GetTemplatesFolder()) + "\\" + mGlobal.objGlobalSettings.DefaultTemplateSecurity1 + ".sprofile";
                        mGlobal.PDFSecurity = mTemplatesSecurity.LoadTemplateSecurity(strTemplatePath);
                    }
                    else
                    {
                        mGlobal.PDFSecurity = default(mSecurityWatermark.sPDFSecurity);
                    }

                    // Must come after both template loads, because the checks read the mGlobal
                    // watermark and security values just set.
                    mGlobal.blnPasswordOrWatermarkAction = IsPasswordProtectOrWatermarkRequired();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.InitializeWatermarkSecurity");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns true when either a watermark or a password is set. The password check runs only
        /// when no watermark was found. On an exception the result stays false.
        /// </summary>
        private static bool IsPasswordProtectOrWatermarkRequired()
        {
            bool blnResult = false;
            try
            {
                bool blnRequired = IsWatermarkApplied();
                if (!blnRequired)
                {
                    blnRequired = IsPasswordApplied();
                }
                blnResult = blnRequired;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.IsPasswordProtectOrWatermarkRequired");
                ProjectData.ClearProjectError();
            }
            return blnResult;
        }

        /// <summary>
        /// An Image watermark counts when its path is not the empty string. A Text watermark counts
        /// when its lines are not null and, joined with CRLF and trimmed, are not empty. Any other
        /// watermark type gives false.
        /// </summary>
        public static bool IsWatermarkApplied()
        {
            bool blnResult = false;
            try
            {
                bool blnApplied = false;
                if (mGlobal.PDFWatermark.WatermarkType == mSecurityWatermark.enWatermarkType.Image)
                {
                    if (mGlobal.PDFWatermark.WatermarkImagePath != "")
                    {
                        blnApplied = true;
                    }
                }
                if (!blnApplied && mGlobal.PDFWatermark.WatermarkType == mSecurityWatermark.enWatermarkType.Text)
                {
                    if (mGlobal.PDFWatermark.watermarkText != null)
                    {
                        string strText = Strings.Trim(string.Join("\r\n", mGlobal.PDFWatermark.watermarkText));
                        if (strText != "")
                        {
                            blnApplied = true;
                        }
                    }
                }
                blnResult = blnApplied;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.IsWatermarkApplied");
                ProjectData.ClearProjectError();
            }
            return blnResult;
        }

        /// <summary>
        /// Each password counts only when its enable flag is set and its string is non-empty. So a
        /// set flag with an empty password gives false, and either password alone is enough for
        /// true.
        /// </summary>
        public static bool IsPasswordApplied()
        {
            bool blnResult = false;
            try
            {
                bool blnApplied = false;
                if (mGlobal.PDFSecurity.blnOpenPassword)
                {
                    if (mGlobal.PDFSecurity.strOpenPassword != "")
                    {
                        blnApplied = true;
                    }
                }
                if (!blnApplied && mGlobal.PDFSecurity.blnPermissionsPassword)
                {
                    if (mGlobal.PDFSecurity.strPermissionsPassword != "")
                    {
                        blnApplied = true;
                    }
                }
                blnResult = blnApplied;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.IsPasswordApplied");
                ProjectData.ClearProjectError();
            }
            return blnResult;
        }

        /// <summary>
        /// Tags hold pipe-separated fields: PST file path, folder name, folder path, then store ID.
        /// For example, "C:\a.pst|Inbox|\Top\Inbox|ABC" gives "ABC". A tag with fewer than four
        /// fields gives null.
        /// </summary>
        public static string GetPstFolderStoreIDFromTag(string strTag)
        {
            string strResult = null;
            try
            {
                string[] arrParts = Strings.Split(strTag, "|", -1, CompareMethod.Binary);
                if (arrParts.Count() > 3)
                {
                    strResult = arrParts[3];
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetPstFolderStoreIDFromTag");
                ProjectData.ClearProjectError();
            }
            return strResult;
        }

        /// <summary>
        /// Returns field 2, so the example tag "C:\a.pst|Inbox|\Top\Inbox|ABC" gives "\Top\Inbox".
        /// A tag with fewer than three fields gives null.
        /// </summary>
        public static string GetPstFolderPathFromTag(string strTag)
        {
            string strResult = null;
            try
            {
                string[] arrParts = Strings.Split(strTag, "|", -1, CompareMethod.Binary);
                if (arrParts.Count() > 2)
                {
                    strResult = arrParts[2];
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetFolderPathFromTag");
                ProjectData.ClearProjectError();
            }
            return strResult;
        }

        /// <summary>
        /// Returns field 1, which is "Inbox" for the example tag. A tag without any pipe gives
        /// null.
        /// </summary>
        public static string GetPstFolderNameFromTag(string strTag)
        {
            string strResult = null;
            try
            {
                string[] arrParts = Strings.Split(strTag, "|", -1, CompareMethod.Binary);
                if (arrParts.Count() > 1)
                {
                    strResult = arrParts[1];
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetPstFolderNameFromTag");
                ProjectData.ClearProjectError();
            }
            return strResult;
        }

        /// <summary>
        /// The guard requires at least two fields even though only field 0 is read. So "C:\a.pst"
        /// alone gives null, while "C:\a.pst|Inbox" gives "C:\a.pst".
        /// </summary>
        public static string GetPstFilePathFromTag(string strTag)
        {
            string strResult = null;
            try
            {
                string[] arrParts = Strings.Split(strTag, "|", -1, CompareMethod.Binary);
                if (arrParts.Count() > 1)
                {
                    strResult = arrParts[0];
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetPstFilePathFromTag");
                ProjectData.ClearProjectError();
            }
            return strResult;
        }

        /// <summary>
        /// The tab value is stored on the new form before ShowDialog, so it is already set when the
        /// modal dialog opens. The call blocks until the user closes the dialog.
        /// </summary>
        public static void subShowSettings(int intTab)
        {
            try
            {
                fSettings frmSettings = new fSettings();
                frmSettings.intTab = intTab;
                frmSettings.ShowDialog();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.subShowSettings");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Looks for PstToPdfConverter.pdf in the application folder and opens it through
        /// mFileHandling.ExecuteShell. If the file is absent, nothing happens and no message is
        /// shown.
        /// </summary>
        public static void OpenHelpPDFFile()
        {
            try
            {
                string strHelpFile = mFileHandling.fncClearEndSlash(mFileHandling.GetAppFolderPath()) + "\\PstToPdfConverter.pdf";
                if (My.MyProject.Computer.FileSystem.FileExists(strHelpFile))
                {
                    mFileHandling.ExecuteShell(strHelpFile);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "Toolbar.cmdHelpTopics.Click");
                ProjectData.ClearProjectError();
            }
        }
    }
}
