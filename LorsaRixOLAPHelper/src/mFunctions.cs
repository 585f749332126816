using System.Security.Cryptography;
using Microsoft.Win32;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace LorsaRix.OLAP.Helper
{
    public sealed class mFunctions
    {
        /// <summary>
        /// Items are appended, so a list that already has entries gains duplicates.
        /// </summary>
        public static void LoadMeasureFunctionNamesNumber(ref ListBox LB)
        {
            System.Windows.Forms.ListBox.ObjectCollection objItems = LB.Items;
            objItems.Add("None");
            objItems.Add("Average");
            objItems.Add("Count");
            objItems.Add("Distinct Count");
            objItems.Add("Max");
            objItems.Add("Median");
            objItems.Add("Min");
            objItems.Add("Sum");
        }

        /// <summary>
        /// Text measures get only None and the two counting functions.
        /// </summary>
        public static void LoadMeasureFunctionNamesText(ref ListBox LB)
        {
            System.Windows.Forms.ListBox.ObjectCollection objItems = LB.Items;
            objItems.Add("None");
            objItems.Add("Count");
            objItems.Add("Distinct Count");
        }

        public static void ShowAbout()
        {
        }

        public static void GotoHomePage()
        {
            mUrl.ProductUrl();
        }

        public static void GotoPurchasePage()
        {
            mUrl.PurchaseUrl();
        }

        public static void GotoKBSite()
        {
            mFileHandling.ExecuteShell(mErrorKBDialog.KB_469);
        }

        /// <summary>
        /// Opens the help PDF from the application folder; nothing happens when it is missing.
        /// </summary>
        public static void OpenHelpPDFFile()
        {
            try
            {
                string strNeededFile = System.IO.Path.Combine(Application.StartupPath, mGlobalVariables.HELPCHM);
                if (System.IO.File.Exists(strNeededFile))
                {
                    mFileHandling.ExecuteShell(strNeededFile);
                }
            }
            catch (System.Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "mFunctions.OpenHelpPDFFile", "");
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The schema file of a database's fact table: "My Documents\LorsaRix OLAP\" with the
        /// database's location flattened into its name; "" when there is none.
        /// </summary>
        public static string GetOSASchemaFile(string strDBPath, string strTableName)
        {
            string strFile = fncSchemaFilePath(strDBPath, strTableName);
            return System.IO.File.Exists(strFile) ? strFile : "";
        }

        private static string fncSchemaFilePath(string strDBPath, string strTableName)
        {
            return System.IO.Path.Combine(fncOSAFolder(""), mRegFunctions.EncodeFolderPath(strDBPath) + "_" + strTableName + ".olapschema");
        }

        /// <summary>
        /// "My Documents\LorsaRix OLAP\" and the sub folder, made where it is missing.
        /// </summary>
        private static string fncOSAFolder(string strSubFolder)
        {
            string strFolder = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), mGlobalVariables.STRPRODUCTNAME, strSubFolder);
            System.IO.Directory.CreateDirectory(strFolder);
            return strFolder;
        }

        /// <summary>
        /// The folder of the saved report views, ending with a separator.
        /// </summary>
        public static string GetOSAViewsFolder()
        {
            return fncOSAFolder("Views") + System.IO.Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// The folder of the grid's and chart's own settings.
        /// </summary>
        public static string GetOSASettingsFolder()
        {
            return fncOSAFolder("Settings");
        }

        public static string ReadOLAPSchemaFromFile(string strFile)
        {
            return System.IO.File.ReadAllText(strFile);
        }

        /// <summary>
        /// Writes the database, the fact table, the database type and the fields' lines, and
        /// returns the file's path; "" when it could not be written.
        /// </summary>
        public static string SaveOLAPSchemaToFile(string strFields, mDB.cDB objDBInfo, string strTableName)
        {
            try
            {
                string strFile = fncSchemaFilePath(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(objDBInfo.GetPath()), strTableName);
                System.IO.File.WriteAllText(strFile, "DB:=" + objDBInfo.ToText() + mGlobalVariables.ROW_SEPARATOR + "Table:=" + strTableName + mGlobalVariables.ROW_SEPARATOR
                    + "Type:=" + ((int)objDBInfo.eDBInfo).ToString() + mGlobalVariables.ROW_SEPARATOR + strFields);
                return strFile;
            }
            catch (System.Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "mFunctions.SaveOLAPSchemaToFile", strTableName);
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                return "";
            }
        }
    }

}
