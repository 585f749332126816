using System;
using System.Collections.Generic;
using LorsaRix.PstToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.PstToPdf
{
    public static partial class mMain
    {
        /// <summary>
        /// The checked folders of each open PST that a folder export converts, by PST path: folder
        /// path to folder tag.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> colFoldersCollection;

        /// <summary>
        /// The start of the PST to PDF Converter: the settings read, then the main window.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            try
            {
                ProjectData.ClearProjectError();
                System.Windows.Forms.Application.EnableVisualStyles();
                mGlobal.objGlobalSettings = new cSettings();
                mGlobal.objGlobalSettings.ReadSettings();
                mLicense.subGetLicense();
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
    }
}
