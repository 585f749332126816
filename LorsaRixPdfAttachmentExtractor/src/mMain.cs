using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LorsaRix.PdfAttachmentExtractorHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.PdfAttachmentExtractor
{
    /// <summary>
    /// The start of the PDF Attachment Extractor.
    /// </summary>
    public sealed class mMain
    {
        public static fMain frmMain = null;
        public static cUISettings objUISettings = new cUISettings();

        [STAThread]
        public static void Main()
        {
            try
            {
                ProjectData.ClearProjectError();
                Application.EnableVisualStyles();

                // INITIALIZE THE FILE QUEUE AND READ THE SETTINGS INTO THE GLOBAL SETTING VARIABLE
                mGlobal.PDFParameters.dicFiles = new Dictionary<string, mGlobal.cFileInfo>();
                mGlobal.objGlobalSettings = new cSettings();
                mGlobal.objGlobalSettings.ReadSettings();
                mGlobal.objGlobalSettings.ReloadExtensionDictionary();

                if ((mGlobal.objGlobalSettings.strLicenseXML ?? "") == "")
                {
                    mLicense.subMarkItem(false);
                }
                mLicense.subGetLicense();

                // SHOW THE MAIN USER INTERFACE
                frmMain = new fMain();
                frmMain.ShowDialog();
                frmMain = null;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.Main");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Opens the help PDF from the application folder where it is there.
        /// </summary>
        public static void OpenHelpPDFFile()
        {
            string strHelpFile = mFileHandling.fncClearEndSlash(mFileHandling.GetAppFolderPath()) + "\\PdfAttachmentExtractorManual.pdf";
            if (My.MyProject.Computer.FileSystem.FileExists(strHelpFile))
            {
                mFileHandling.ExecuteShell(strHelpFile);
            }
        }
    }
}
