using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.OLAP.Manager
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        public void LoadFields(ref int intPK, ref int intFK, ref int intFieldsTable, ref int intFieldsHierarchy, ref int intFieldsCalculated, ref int intForeignTables)
        {
            try
            {
                intFieldsTable = 0;
                intFieldsHierarchy = 0;
                intFieldsCalculated = 0;
                intForeignTables = 0;
                intFK = 0;
                intPK = 0;

                // ------------------------------------------------------------------------------------------------------------
                // Get the fields into the objListFields object from the objDBInfo object and the OSA Schema file, if it exists
                // ------------------------------------------------------------------------------------------------------------
                var blnDefCheck = SetSelectedFields(objDBInfo, Conversions.ToString(fps.Tag), ref objListFields);

                // ------------------------------------------------------------------------
                // Copy the objListFields into the Grid.  This will copy the selected ones
                // as well as overwrite the values that are there from the DB
                // ------------------------------------------------------------------------
                if (objListFields.dicList.Count > 0)
                {
                    fps.ActiveSheet.SetArray(0, 0, (object[,])objListFields.ToArray());
                    fps.ActiveSheet.RowCount = objListFields.dicList.Count;
                }

                // ------------------------------------
                // And lock the uneditable fields
                // ------------------------------------
                LockCells(0, 1, 0, fps.ActiveSheet.RowCount - 1, true);
                LockCells(3, 5, 0, fps.ActiveSheet.RowCount - 1, true);

                // --------------------------------------------------------------
                // NOW WE MANIPULATE THE DATA FURTHER TO SET THE GRID
                // PROPERLY.
                // --------------------------------------------------------------

                System.Collections.Generic.Dictionary<string, string> dicForeignTables = new System.Collections.Generic.Dictionary<string, string>();

                if (fps.ActiveSheet.NonEmptyRowCount > 0)
                {
                    for (long i = 0L, loopTo = fps.ActiveSheet.NonEmptyRowCount - 1;
                        i <= loopTo;
                        i++)
                    {
                        string txt = fps.ActiveSheet.GetText((int)i, 4);
                        if (txt == "PK" | Strings.InStr(txt, "PK,", CompareMethod.Binary) > 0)
                        {
                            intPK += 1;
                        }

                        if (Strings.InStr(txt, "FK (", CompareMethod.Binary) > 0)
                        {
                            intFK += 1;
                        }

                        txt = fps.ActiveSheet.GetText((int)i, 3);
                        if (!dicForeignTables.ContainsKey(txt))
                        {
                            // Add it to the Foreign Tables collection
                            dicForeignTables.Add(txt, txt);
                            intForeignTables += 1;
                        }

                        string strFunction = Strings.Trim(fps.ActiveSheet.GetText((int)i, 7));
                        if (strFunction == "")
                        {
                            // set default of None for a function
                            fps.ActiveSheet.SetText((int)i, 7, "None");
                        }

                        bool blnIncluded = Conversions.ToBoolean(LorsaRix.OLAP.Helper.mFileHandling.fNZ(fps.ActiveSheet.GetText((int)i, 11), Microsoft.VisualBasic.VariantType.Boolean, false));
                        bool blnSelected = Conversions.ToBoolean(LorsaRix.OLAP.Helper.mFileHandling.fNZ(fps.ActiveSheet.GetText((int)i, 9), Microsoft.VisualBasic.VariantType.Boolean, false));
                        string strDataType = fps.ActiveSheet.GetText((int)i, 5);
                        switch (Strings.LCase(strDataType) ?? "")
                        {
                            case "autonumber":
                            case "integer":
                            case "number":
                            case "currency":
                                {
                                    fps.ActiveSheet.Cells[(int)i, 7].CellType = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                                    fps.ActiveSheet.Cells[(int)i, 7].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                                    var oCell = (FarPoint.Win.Spread.CellType.ComboBoxCellType)fps.ActiveSheet.Cells[(int)i, 7].CellType;

                                    // Set the drop down to be Measure Functions
                                    System.Windows.Forms.ListBox lstTemp = new System.Windows.Forms.ListBox();
                                    LorsaRix.OLAP.Helper.mFunctions.LoadMeasureFunctionNamesNumber(ref lstTemp);
                                    lstTemp.BackColor = System.Drawing.Color.Beige;
                                    lstTemp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                                    lstTemp.ForeColor = System.Drawing.Color.Red;
                                    lstTemp.ItemHeight = 30;
                                    oCell.Editable = false;
                                    oCell.ListControl = lstTemp;
                                    oCell = null;

                                    if (!blnSelected && !blnIncluded)
                                    {

                                        // Since it's not included, open up the function list
                                        LockCells(7, 7, i, i, false, eOLAPFieldType.MeasureCandidate);
                                        if (blnDefCheck)
                                        {
                                            fps.ActiveSheet.SetText((int)i, 7, "Sum");
                                            fps.ActiveSheet.SetText((int)i, 6, "1");
                                        }
                                    }

                                    break;
                                }

                            default:
                                {
                                    string strPK_FK = fps.ActiveSheet.GetText((int)i, 8);
                                    if (Strings.InStr(strPK_FK, "CALCULATED", CompareMethod.Binary) > 0)
                                    {
                                        fps.ActiveSheet.Cells[(int)i, 7].CellType = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                                        fps.ActiveSheet.Cells[(int)i, 7].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                                        var oCell = (FarPoint.Win.Spread.CellType.ComboBoxCellType)fps.ActiveSheet.Cells[(int)i, 7].CellType;

                                        // Set the drop down to be Measure Functions
                                        System.Windows.Forms.ListBox lstTemp = new System.Windows.Forms.ListBox();
                                        LorsaRix.OLAP.Helper.mFunctions.LoadMeasureFunctionNamesNumber(ref lstTemp);
                                        lstTemp.BackColor = System.Drawing.Color.Beige;
                                        lstTemp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                                        lstTemp.ForeColor = System.Drawing.Color.Red;
                                        lstTemp.ItemHeight = 30;
                                        oCell.Editable = false;
                                        oCell.ListControl = lstTemp;
                                        oCell = null;

                                        // make the function "Unlocked" for calculated columns
                                        LockCells(0, 5, i, i, true, eOLAPFieldType.Calculated);
                                        LockCells(7, 7, i, i, false, eOLAPFieldType.MeasureCandidate);
                                        intFieldsCalculated += 1;
                                    }
                                    else if (Strings.InStr(strPK_FK, "COMPOSITE", CompareMethod.Binary) > 0)
                                    {
                                        // Plain cell for the Hierarchy
                                        fps.ActiveSheet.Cells[(int)i, 7].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
                                        fps.ActiveSheet.SetText((int)i, 7, "None");
                                        fps.ActiveSheet.Cells[(int)i, 7].HorizontalAlignment = (FarPoint.Win.Spread.CellHorizontalAlignment)FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                                        LockCells(0, 1, i, i, true, eOLAPFieldType.Hierarchy);
                                        LockCells(3, 5, i, i, true, eOLAPFieldType.Hierarchy);
                                        // complete lock down the function cell
                                        LockCells(7, 7, i, i, true, eOLAPFieldType.Hierarchy);
                                        intFieldsHierarchy += 1;
                                    }
                                    else
                                    {
                                        // Normal cell
                                        fps.ActiveSheet.Cells[(int)i, 7].CellType = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                                        fps.ActiveSheet.Cells[(int)i, 7].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                                        var oCell = (FarPoint.Win.Spread.CellType.ComboBoxCellType)fps.ActiveSheet.Cells[(int)i, 7].CellType;

                                        // Set the drop down to be the text functions
                                        System.Windows.Forms.ListBox lstTemp = new System.Windows.Forms.ListBox();
                                        LorsaRix.OLAP.Helper.mFunctions.LoadMeasureFunctionNamesText(ref lstTemp);
                                        lstTemp.BackColor = System.Drawing.Color.Beige;
                                        lstTemp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                                        lstTemp.ForeColor = System.Drawing.Color.Red;
                                        lstTemp.ItemHeight = 30;
                                        oCell.Editable = false;
                                        oCell.ListControl = lstTemp;
                                        oCell = null;
                                    }

                                    break;
                                }
                        }
                    }
                }

                if (intForeignTables > 0)
                {
                    // If there were foreign tables then we should subtract one from this
                    intForeignTables -= 1;
                }

                intFieldsTable = fps.ActiveSheet.NonEmptyRowCount - intFieldsHierarchy - intFieldsCalculated;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                LorsaRix.OLAP.Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.LoadFields", "");
                ProjectData.ClearProjectError();
            }
        }

        public void LockCells(long Col, long col2, long Row, long row2, bool celllock, eOLAPFieldType etype = eOLAPFieldType.Standard)
        {
            try
            {
                // Lock a set of cells
                fps.ActiveSheet.Cells[(int)Row, (int)Col, (int)row2, (int)col2].Locked = celllock;

                System.Drawing.Color newColor = default(System.Drawing.Color);
                switch (etype)
                {
                    case eOLAPFieldType.Standard:
                        {
                            newColor = System.Drawing.Color.Beige;
                            break;
                        }

                    case eOLAPFieldType.Hierarchy:
                        {
                            newColor = System.Drawing.Color.Lavender;
                            break;
                        }

                    case eOLAPFieldType.Calculated:
                        {
                            newColor = System.Drawing.Color.PaleGreen;
                            break;
                        }

                    case eOLAPFieldType.MeasureCandidate:
                        {
                            newColor = System.Drawing.Color.MistyRose;
                            break;
                        }
                }

                fps.ActiveSheet.Cells[(int)Row, (int)Col, (int)row2, (int)col2].BackColor = newColor;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                LorsaRix.OLAP.Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "LockCells", "");
                ProjectData.ClearProjectError();
            }
        }

        private bool SetSelectedFields(LorsaRix.OLAP.Helper.mDB.cDB objDBInfo, string TableName, ref LorsaRix.OLAP.Helper.cTableFields objAllFields)
        {
            try
            {
                bool blnDefAll = true;

                // Set the selected fields for each table from the returned string
                string strFile = Helper.mFunctions.GetOSASchemaFile(Conversions.ToString(objDBInfo.GetPath()), TableName);
                if (My.MyProject.Computer.FileSystem.FileExists(strFile))
                {
                    blnDefAll = false;
                    // Read in the file
                    string strOLAPSchema = Helper.mFunctions.ReadOLAPSchemaFromFile(strFile);
                    if (strOLAPSchema != "")
                    {
                        var objTableFields = new Helper.cTableFields();
                        objTableFields.FromString(strOLAPSchema);

                        // Check to see if the table name is the same
                        if (Strings.UCase(objTableFields.TableName) == Strings.UCase(TableName))
                        {
                            if (objTableFields.dicList.Count > 0)
                            {
                                // Set the value of the All Fields collection based on the list returned from file
                                if (objAllFields.dicList.Count > 0)
                                {
                                    foreach (object obj in objTableFields.dicList.Values)
                                    {
                                        var objFromFile = (LorsaRix.OLAP.Helper.cTableField)obj;
                                        // check to see if the field is in there
                                        var objField = objAllFields.GetCorrespondingField(objFromFile.Table, objFromFile.Name);
                                        if (objField != null)
                                        {
                                            objField.IsSelected = true;
                                            if (Operators.CompareString(objFromFile.Caption, "", false) != 0)
                                            {
                                                objField.Caption = objFromFile.Caption;
                                            }

                                            objField.functionName = objFromFile.functionName;
                                        }
                                        else if (Strings.InStr(objFromFile.PK_FK, "CALCULATED") > 0 | Strings.InStr(objFromFile.PK_FK, "COMPOSITE") > 0)
                                        {
                                            // Add the calculated and hierarchy columns
                                            objField = objFromFile;
                                            objField.ID = Conversions.ToString(objAllFields.dicList.Count + 1);
                                            objField.IsSelected = true;
                                            objAllFields.dicList.Add(objField.ID, objField);
                                        }
                                    }
                                }
                            }
                        }

                        objTableFields.dicList.Clear();
                    }
                }

                return blnDefAll;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                LorsaRix.OLAP.Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.SetSelectedFields", "");
                ProjectData.ClearProjectError();
            }

            return false;
        }

        private void subSetupGrid()
        {
            try
            {
                fps.ActiveSheet.Reset();
                var rs = fps.ActiveSheet;

                rs.ColumnCount = 12;

                rs.ColumnHeader.Cells[0, 0].Text = "Field ID";
                rs.Columns[0].Visible = false;
                rs.ColumnHeader.Cells[0, 1].Text = "Field Name";
                rs.ColumnHeader.Cells[0, 2].Text = "Your Caption";
                rs.ColumnHeader.Cells[0, 3].Text = "Table";
                rs.ColumnHeader.Cells[0, 4].Text = "Key Info";
                rs.ColumnHeader.Cells[0, 5].Text = "Data Type";
                rs.ColumnHeader.Cells[0, 6].Text = "Include in Statistics";
                rs.ColumnHeader.Cells[0, 6].HorizontalAlignment = (FarPoint.Win.Spread.CellHorizontalAlignment)FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                rs.Columns[6].HorizontalAlignment = (FarPoint.Win.Spread.CellHorizontalAlignment)FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                var chkbox = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
                rs.Columns[6].CellType = (FarPoint.Win.Spread.CellType.ICellType)chkbox;
                rs.ColumnHeader.Cells[0, 7].Text = "Function";
                rs.ColumnHeader.Cells[0, 8].Text = "PK_FK";
                rs.Columns[8].Visible = false;
                rs.ColumnHeader.Cells[0, 9].Text = "Indexed Field";
                rs.Columns[9].Visible = false;
                rs.ColumnHeader.Cells[0, 10].Text = "Related Tables";
                rs.Columns[10].Visible = false;
                rs.ColumnHeader.Cells[0, 11].Text = "Foreign Key";
                rs.Columns[11].Visible = false;
                rs.Columns[1].Width = (float)mVariables.objUISettings.MainForm_Col_FieldName;
                rs.Columns[2].Width = (float)mVariables.objUISettings.MainForm_Col_FieldCaption;
                rs.Columns[3].Width = (float)mVariables.objUISettings.MainForm_Col_Table;
                rs.Columns[4].Width = (float)mVariables.objUISettings.MainForm_Col_KeyInfo;
                rs.Columns[5].Width = (float)mVariables.objUISettings.MainForm_Col_DataType;
                rs.Columns[6].Width = (float)mVariables.objUISettings.MainForm_Col_IncludeInStatistics;
                rs.Columns[7].Width = (float)mVariables.objUISettings.MainForm_Col_Function;

                for (int j = 0, loopTo = fps.Sheets[0].ColumnCount - 1; j <= loopTo; j++)
                {
                    fps.Sheets[0].Columns[j].AllowAutoSort = true;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                LorsaRix.OLAP.Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.subSetupGrid", "");
                ProjectData.ClearProjectError();
            }
        }
    }
}
