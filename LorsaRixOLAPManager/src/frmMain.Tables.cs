/*
 * Lists the tables of the chosen database in a tree and, when a table is clicked, loads its fields
 * into the grid. LoadMDBStructures resets the status strip and tree, connects through Helper.mDB
 * using objDBInfo, and reads the "Tables" schema. It adds one child node per schema row under a
 * root node for the database. Clicking a leaf node runs LoadTableFields, which reconnects, stores
 * the field list in objListFields, fills the grid through LoadFields and writes per-category
 * counts to labels. LoadURLsFromRegistry fills the txtDBPath drop-down from a registry value
 * chosen by database kind. Errors are passed to the global handler through VB project-error state.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Manager
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Shows or hides the progress bar, then pumps the message queue so the change is painted
        /// before the caller blocks on database work; failures in either step are swallowed, and
        /// Err is cleared so they do not surface in later Err checks.
        /// </summary>
        private void showBusyProgress(bool blnshow)
        {
            try
            {
                pb.Visible = blnshow;
            }
            catch (Exception)
            {
            }
            try
            {
                Application.DoEvents();
            }
            catch (Exception)
            {
            }
            Information.Err().Clear();
        }

        private void LoadMDBStructures()
        {
            try
            {
                var strDBMode = "";
                showBusyProgress(true);
                Helper.mDB.CloseConnection();
                tvTables.Nodes.Clear();
                pWait.Visible = true;
                pFields.Visible = true;
                tsDatabase.Text = "";
                tsTable.Text = "";
                tsFields.Text = "";
                lblProgressMain.Text = "Please wait... connecting to the database!";
                // The "Tables" restriction array holds catalog, schema, table name and table type;
                // only the type slot is set, so the other three are unrestricted.
                var restrictions = new string[4];
                restrictions[3] = "Table";
                string fileName;
                // For Access only the file name is shown, taken from the stored path; SQL uses the
                // database value as is, and any mode that is neither Access nor SQL is treated as
                // Azure.
                if (optAccess.Checked)
                {
                    strDBMode = "access";
                    fileName = Helper.mFileHandling.fncGetFileName(RuntimeHelpers.GetObjectValue(objDBInfo.Database));
                }
                else if (optSQL.Checked)
                {
                    strDBMode = "sql";
                    fileName = Conversions.ToString(objDBInfo.Database);
                }
                else
                {
                    strDBMode = "azure";
                    fileName = Conversions.ToString(objDBInfo.Database);
                }
                Helper.mDB.subSetupConnection(objDBInfo);
                // When the connection could not be set up, this returns early, before the tree
                // root is added, so the wait panel keeps its connecting message.
                if (Helper.mDB.adcConnection == null)
                {
                    lblWarning.Text = "Error with Database Connectivity";
                    return;
                }
                DataTable schema = Helper.mDB.adcConnection.GetSchema("Tables", restrictions);
                fps.Tag = "";
                // The chosen path is saved only after the schema was read without an exception.
                saveURLsToRegistry(Strings.Trim(Conversions.ToString(txtDBPath.SelectedItem)));
                // The root node uses the database as its key, the display name as its text and the
                // mode string as its image key, so the icon follows the database kind.
                TreeNode root = tvTables.Nodes.Add(objDBInfo.Database, fileName, strDBMode);
                if (schema != null)
                {
                    if (schema.Rows.Count > 0)
                    {
                        int lastIndex = checked(schema.Rows.Count - 1);
                        for (int index = 0; index <= lastIndex; index = checked(index + 1))
                        {
                            // Column 2 of the schema table is taken as the table name, which
                            // serves as both the node key and the node text.
                            var tableName = schema.Rows[index][2].ToString();
                            TreeNode treeNode = root.Nodes.Add(tableName, tableName, "table");
                        }
                        // The wait panel is hidden only when at least one table was found; an
                        // empty schema leaves the connecting message visible.
                        lblProgressMain.Text = "";
                        pWait.Visible = false;
                    }
                }
                else
                {
                    lblWarning.Text = "Invalid database!";
                    lblProgressMain.Text = "Please specify a valid Access database file!";
                    pWait.Visible = true;
                }
                // Reached whether or not tables were found, so even an empty root is shown
                // expanded and the status strip is updated.
                root.ExpandAll();
                schema = null;
                showBusyProgress(false);
                tsDatabase.Text = fileName;
                tsOthers.Text = Conversions.ToString(Operators.ConcatenateObject("Location: ", objDBInfo.GetPath()));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                showBusyProgress(false);
                Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.LoadMDBStructures", "");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The registry key depends on the database kind; a kind not listed leaves the key empty.
        /// Stored entries are separated by CR-LF.
        /// </summary>
        private void LoadURLsFromRegistry(Helper.mDB.eDB eDBInfo)
        {
            try
            {
                string strKey = "";
                string strURLs = null;
                txtDBPath.Items.Clear();
                switch (eDBInfo)
                {
                    case Helper.mDB.eDB.Access:
                        strKey = "URLsList_Access";
                        break;
                    case Helper.mDB.eDB.SQL:
                        strKey = "URLsList_SQL";
                        break;
                    case Helper.mDB.eDB.Azure:
                        strKey = "URLsList_Azure";
                        break;
                }
                try
                {
                    // A failed read is ignored and leaves strURLs null; CompareString treats null
                    // as equal to "", so the list stays empty.
                    strURLs = Helper.mRegFunctions.ReadSettingFromRegistry("", strKey, "");
                }
                catch (Exception)
                {
                }
                Information.Err().Clear();
                if (Operators.CompareString(strURLs, "", false) != 0)
                {
                    // Blank entries are skipped, so "a\r\n\r\nb" adds only "a" and "b".
                    foreach (string strURL in Strings.Split(strURLs, "\r\n"))
                    {
                        if (Operators.CompareString(strURL, "", false) != 0)
                        {
                            txtDBPath.Items.Add(strURL);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.LoadURLsFromRegistry", "");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Only nodes without children are treated as tables. A database root with no tables also
        /// counts as a leaf here, and its text would be passed as the table name.
        /// </summary>
        private void tvTables_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                blnProcessing = true;
                // Nodes with children keep their normal icon when selected; leaves switch to the
                // selected-table icon.
                if (e.Node.Nodes.Count == 0)
                {
                    e.Node.SelectedImageKey = "tableselected";
                    lblPleaseWait.Text = "Select a fact table from the tree to show the fields";
                    pFields.Visible = true;
                    // fps.Tag records the current table name; LoadMDBStructures clears it when the
                    // tree is rebuilt.
                    fps.Tag = e.Node.Text;
                    if (!LoadTableFields(e.Node.Text))
                    {
                        lblPleaseWait.Text = "The selected table does not contain any fields!";
                        pFields.Visible = true;
                    }
                    else
                    {
                        lblPleaseWait.Text = "Select a fact table from the tree to show the fields";
                        // The pFields panel covers the grid; it is hidden only after fields were
                        // loaded.
                        pFields.Visible = false;
                    }
                }
                else
                {
                    e.Node.SelectedImageKey = e.Node.ImageKey;
                }
                blnProcessing = false;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.tvTables_NodeClick", "");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns true only when the table has at least one field. It clears the grid and the
        /// select-all box, reconnects, reads the fields into objListFields, and lets LoadFields
        /// fill the grid and count each category through the ref counters.
        /// </summary>
        private bool LoadTableFields(string strTableName)
        {
            try
            {
                int intPrimaryKeys = 0;
                int intForeignKeys = 0;
                int intTableFields = 0;
                int intHierarchyFields = 0;
                int intCalculatedFields = 0;
                int intForeignTables = 0;
                showBusyProgress(true);
                var flag = false;
                subSetupGrid();
                chkAll.Checked = false;
                Helper.mDB.subSetupConnection(objDBInfo);
                objListFields = Helper.mDB.GetTableFields(objDBInfo, strTableName);
                if (objListFields.dicList.Count > 0)
                {
                    flag = true;
                    lblFPS.Text = "Select fields to be included into the statistics";
                    // LoadFields updates the six counters by reference; the labels below are built
                    // from them, so it must run first.
                    LoadFields(ref intPrimaryKeys, ref intForeignKeys, ref intTableFields, ref intHierarchyFields, ref intCalculatedFields, ref intForeignTables);
                    tsTable.Text = "Fact Table: " + strTableName + ", Foreign Tables (" + Conversions.ToString(intForeignTables) + ")";
                    lblPK.Text = "Primary Key (" + Conversions.ToString(intPrimaryKeys) + ")";
                    lblFK.Text = "Foreign Key (" + Conversions.ToString(intForeignKeys) + ")";
                    lblFieldsTable.Text = "Table Fields (" + Conversions.ToString(intTableFields) + ")";
                    lblFieldsCalculated.Text = "Calculated Fields (" + Conversions.ToString(intCalculatedFields) + ")";
                    lblFieldsHierarchy.Text = "Hierarchy Fields (" + Conversions.ToString(intHierarchyFields) + ")";
                    // With 2 primary and 3 foreign keys among 10 fields, tsFields reads "10 Fields
                    // - Primary Keys (2) Foreign Keys(3)".
                    var text = "Primary Keys (" + Conversions.ToString(intPrimaryKeys) + ") Foreign Keys(" + Conversions.ToString(intForeignKeys) + ")";
                    tsFields.Text = Conversions.ToString(objListFields.dicList.Count) + " Fields - " + text;
                    // The calculated and hierarchy counts are also kept as numbers in the label
                    // Tags; the empty branch resets them to 0 so no earlier table's counts remain.
                    lblFieldsCalculated.Tag = intCalculatedFields;
                    lblFieldsHierarchy.Tag = intHierarchyFields;
                }
                else
                {
                    tsFields.Text = "";
                    tsTable.Text = strTableName;
                    lblPK.Text = "Primary Key";
                    lblFK.Text = "Foreign Key";
                    lblFieldsTable.Text = "Table Fields";
                    lblFieldsCalculated.Text = "Calculated Fields";
                    lblFieldsHierarchy.Text = "Hierarchy Fields";
                    lblFieldsCalculated.Tag = 0;
                    lblFieldsHierarchy.Tag = 0;
                    flag = false;
                }
                showBusyProgress(false);
                return flag;
            }
            catch (Exception ex)
            {
                // On failure the busy indicator is still hidden, and false tells the caller to
                // show the "no fields" message.
                ProjectData.SetProjectError(ex);
                showBusyProgress(false);
                Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "LoadTableFields", "");
                ProjectData.ClearProjectError();
                return false;
            }
        }
    }
}
