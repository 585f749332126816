/*
 * Lists the schema files kept in a "LorsaRix OLAP" folder under My Documents, lets the user pick
 * one to load or delete, and leaves the chosen file's path in strSelectedSchemaPath for the
 * caller. The form's Load event fills the list through LoadAllSchemaFiles, which reads each file
 * and hands its text to AddItemToListView. Each list item's Tag holds its file's full path, and
 * the Load and Remove buttons read it from there. Cancel, a reload and a fresh open all reset
 * strSelectedSchemaPath to "", so an empty string means nothing was chosen.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using LorsaRix.OLAP.Client.My;
using LorsaRix.OLAP.Helper;

namespace LorsaRix.OLAP.Client
{
    public partial class frmFavorites
    {
        public frmFavorites() : base()
        {
            // The Load handler is wired before InitializeComponent, and the designer's property
            // setters hook the list and button events as the controls are assigned.
            Load += frmFavorites_Load;
            strSelectedSchemaPath = "";
            InitializeComponent();
        }

        public void LoadAllSchemaFiles()
        {
            Microsoft.VisualBasic.MyServices.FileSystemProxy MyF;
            string MyFolder;
            string TextLine;

            try
            {
                // Clearing the list also drops the selection, so both buttons are disabled to
                // match until a new item is selected.
                lv.Items.Clear();
                cmdLoad.Enabled = false;
                cmdRemove.Enabled = false;
                strSelectedSchemaPath = "";
                MyF = MyProject.Computer.FileSystem;
                MyFolder = MyF.SpecialDirectories.MyDocuments;
                TextLine = "";
                // The trailing slash is stripped first so the folder name is joined with exactly
                // one backslash; if the folder is missing, the list simply stays empty.
                MyFolder = mFileHandling.fncClearEndSlash((string)MyFolder) + @"\LorsaRix OLAP";
                if (MyF.DirectoryExists(MyFolder))
                {
                    System.IO.DirectoryInfo objF = MyF.GetDirectoryInfo(MyFolder);
                    System.IO.FileInfo[] objFIs = objF.GetFiles();
                    foreach (System.IO.FileInfo objFI in objFIs)
                    {
                        // The extension is lower-cased before comparison, so "Sales.OLAPSchema"
                        // matches as well as "sales.olapschema".
                        if (Operators.CompareString(Strings.LCase(objFI.Extension), ".olapschema", false) == 0)
                        {
                            using (System.IO.StreamReader reader = objFI.OpenText())
                            {
                                TextLine = reader.ReadToEnd();
                            }
                            AddItemToListView(TextLine, objFI.FullName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Errors go to the global handler and are then cleared, so the method returns
                // normally with whatever items were added before the failure.
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "cSelectedFields.LoadAllSchemaFiles", "");
                ProjectData.ClearProjectError();
            }
        }

        public void AddItemToListView(string StringToParse, string strSchemaFilePath)
        {
            string strCubeName = "";
            string strTableName = "";

            try
            {
                // Each line is checked for the "DB:=" marker before "Table:=", so a line holding
                // both counts as DB; a later matching line overwrites an earlier value.
                foreach (var item_0 in Strings.Split(StringToParse, "\r\n", -1, CompareMethod.Binary))
                {
                    var LineToProcess = item_0;
                    if (Strings.InStr(Conversions.ToString(LineToProcess), "DB:=", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                    {
                        // The marker is removed wherever it occurs, so "DB:=C:\Data\Sales.mdb"
                        // yields "C:\Data\Sales.mdb".
                        strCubeName = Strings.Replace(Conversions.ToString(LineToProcess), "DB:=", "", 1, -1, CompareMethod.Binary);
                    }
                    else if (Strings.InStr(Conversions.ToString(LineToProcess), "Table:=", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                    {
                        strTableName = Strings.Replace(Conversions.ToString(LineToProcess), "Table:=", "", 1, -1, CompareMethod.Binary);
                    }
                }
                // The item key is the schema file path, its text comes from fncGetFileName on the
                // DB value, and it uses the "cube" image; the sub-items fill the "Fact Table" and
                // "Path" columns in that order.
                ListViewItem objLVI = lv.Items.Add(strSchemaFilePath, mFileHandling.fncGetFileName(strCubeName), "cube");
                objLVI.Tag = strSchemaFilePath;
                objLVI.SubItems.Add(strTableName);
                objLVI.SubItems.Add(strCubeName);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "cSelectedFields.AddItemToListView", "");
                ProjectData.ClearProjectError();
            }
        }

        private void cmdLoad_Click(object sender, EventArgs e)
        {
            if (lv.SelectedItems[0] is object)
            {
                strSelectedSchemaPath = Conversions.ToString(lv.SelectedItems[0].Tag);
                // Closing a dialog leaves it undisposed, so the caller can still read
                // strSelectedSchemaPath after the dialog returns.
                this.Close();
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            strSelectedSchemaPath = "";
            this.Close();
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (lv.SelectedItems[0] is object)
                {
                    string strToRemove = Conversions.ToString(lv.SelectedItems[0].Tag);
                    // The dialog is system modal and only an explicit Yes deletes the file.
                    MsgBoxResult mbr = Interaction.MsgBox("Are you sure you want to delete the Cube schema file '" + lv.SelectedItems[0].Tag + "'?", MsgBoxStyle.YesNo | MsgBoxStyle.Information | MsgBoxStyle.SystemModal);
                    if (mbr == MsgBoxResult.Yes)
                    {
                        MyProject.Computer.FileSystem.DeleteFile(strToRemove);
                        // Reloading rebuilds the list from disk, which removes the deleted entry
                        // and disables both buttons again.
                        LoadAllSchemaFiles();
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "cSelectedFields.cmdRemove_Click", "");
                ProjectData.ClearProjectError();
            }
        }

        private void lv_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The event fires per item, so selecting B while A is selected also reports A being
            // deselected; the buttons end up following whichever event comes last.
            if (e.IsSelected)
            {
                cmdLoad.Enabled = true;
                cmdRemove.Enabled = true;
            }
            else
            {
                cmdRemove.Enabled = false;
                cmdLoad.Enabled = false;
            }
        }

        private void frmFavorites_Load(object sender, EventArgs e)
        {
            try
            {
                LoadAllSchemaFiles();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "cSelectedFields.frmFavorites_Load", "");
                ProjectData.ClearProjectError();
            }
        }
    }
}
