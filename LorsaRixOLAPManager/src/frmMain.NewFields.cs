/*
 * Three button handlers for the field grid in fps. The two "new" handlers open a dialog and, when
 * it returns OK with a name and fields, append one row to the active sheet, fill columns 0 to 10,
 * lock parts of that row and raise a counter kept in a label's Tag. The statistics handler reads
 * the sheet's non-empty rows into a 12-column array and rebuilds a field collection from it. It
 * then either saves a schema file and starts the client with that file, or shows which fields are
 * empty and which captions are duplicated.
 */
using System;
using Microsoft.VisualBasic; // Install-Package Microsoft.VisualBasic
using Microsoft.VisualBasic.CompilerServices; // Install-Package Microsoft.VisualBasic
using static LorsaRix.OLAP.Helper.mDB;
using static LorsaRix.OLAP.Helper.modErrorHandling;
using static LorsaRix.OLAP.Helper.modGlobal;
using static LorsaRix.OLAP.Helper.mFileHandling;
using static LorsaRix.OLAP.Helper.mFunctions;
using Microsoft.VisualBasic.FileIO;
using static FarPoint.Win.Spread.CurrencyRenderer;
using static LorsaRix.OLAP.Manager.frmMain;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Windows.Forms;

using System.Drawing;
using LorsaRix.OLAP.Helper;
using LorsaRix.Common_Gui;
using LorsaRix.Helper;

namespace LorsaRix.OLAP.Manager
{
	public partial class frmMain
	{
		/// <summary>
		/// Field list handed to both new-field dialogs. cmdRunStatistics_Click declares a local of
		/// the same name, so the list it rebuilds does not replace this one.
		/// </summary>
		private LorsaRix.OLAP.Helper.cTableFields objListFields;
		/// <summary>
		/// Connection details passed with the schema text when the schema file is saved.
		/// </summary>
		private LorsaRix.OLAP.Helper.mDB.cDB objDBInfo;

        private void cmdNewHierarchy_Click(object sender, EventArgs e)
		{
			try
			{
				frmNewDimension frmNew = new frmNewDimension();
				frmNew.LoadTextFields(objListFields);
				// Any result other than OK returns before the sheet or counter is touched.
				if (frmNew.ShowDialog() == DialogResult.OK)
				{
				}
				else
				{
					return;
				}

				string strName = frmNew.DimensionName;
				string strFields = frmNew.DimensionFields;
				string strTables = frmNew.Tables;
				string strFormula = frmNew.Formula;
				frmNew.Close();
				frmNew = null;

				// Add data in the table
				int intNewRow = 0;
				Information.Err().Clear();
				// A row is added only when both name and fields are non-empty. Otherwise the
				// dialog's values are dropped and the counter stays as it was.
				if (!string.Equals(strName, "") & !string.Equals(strFields, ""))
				{
					// Add the new row
					SheetView objSheet = fps.ActiveSheet;
					SheetView argobjSheet = objSheet;
					// Raising RowCount by one appends a blank row at the bottom; with 10 rows the
					// count becomes 11 and the new row's index is 10.
					argobjSheet.RowCount += 1;
					// Set the Fields Detail
					intNewRow = objSheet.RowCount - 1;
					// Column 0 gets the name joined to a number from GetRandom(100, 999), e.g.
					// "Region" becomes "Region457". Columns 1 and 2 get the plain name.
					objSheet.SetText(intNewRow, 0, Conversions.ToString(Operators.ConcatenateObject((object)strName, (object)mFileHandling.GetRandom(100L, 999L))));
					objSheet.SetText(intNewRow, 1, strName);
					objSheet.SetText(intNewRow, 2, strName);
					objSheet.SetText(intNewRow, 3, strTables);
					objSheet.SetText(intNewRow, 4, "");
					objSheet.SetText(intNewRow, 5, strFormula);

					// Hierarchy rows get "1" in column 6, "None" in column 7 and "0" in column 9.
					// The tables string is written to both column 3 and column 10.
					objSheet.SetText(intNewRow, 6, "1");
					objSheet.SetText(intNewRow, 7, "None");
					objSheet.Cells[intNewRow, 7].HorizontalAlignment = CellHorizontalAlignment.Center;

					objSheet.SetText(intNewRow, 8, strFields);
					objSheet.SetText(intNewRow, 9, "0");
					objSheet.SetText(intNewRow, 10, strTables);

					// Lock/Unlock Column
					LockCells(0L, 2L, objSheet.RowCount - 1, objSheet.RowCount - 1, true, eOLAPFieldType.Hierarchy);
					// Only the new row is passed to LockCells, for columns 0–2, 3–5 and 7; columns
					// 6 and 8–10 are not passed.
					LockCells(3L, 5L, objSheet.RowCount - 1, objSheet.RowCount - 1, true, eOLAPFieldType.Hierarchy);
					LockCells(7L, 7L, objSheet.RowCount - 1, objSheet.RowCount - 1, true, eOLAPFieldType.Hierarchy);

					objSheet = null;

					// Update the Counter
					int intCount = 0;
					// The running count lives in the label's Tag and the caption is rebuilt from
					// it, e.g. Tag 3 becomes 4 and "Hierarchy Fields (4)".
					intCount = Conversions.ToInteger(fNZ(lblFieldsHierarchy.Tag, VariantType.Integer));
					intCount += 1;
					lblFieldsHierarchy.Text = "Hierarchy Fields (" + Conversions.ToString(intCount) + ")";
					lblFieldsHierarchy.Tag = intCount;
				}
			}
			catch (Exception exc) when (exc is not null)
			{
				// Call Error Handler
				ProjectData.SetProjectError(exc);
				// SetProjectError runs first so that Err() describes this exception when it
				// reaches the global handler.
				modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.tbFPS_ButtonClick");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdNewCalculatedField_Click(object sender, EventArgs e)
		{
			try
			{
                frmNewCalculatedMember frmNew = new frmNewCalculatedMember();
				frmNew.CalculatedFieldName = "";
				// Unlike the hierarchy dialog, this one also receives the grid itself.
				frmNew.LoadNumericFields(objListFields, fps);
				if (frmNew.ShowDialog() == DialogResult.OK)
				{
				}
				else
				{
					return;
				}

				string strName = frmNew.CalculatedFieldName;
				// The calculated formula goes to column 8 and Formula to column 5, matching where
				// the hierarchy handler puts its fields and formula.
				string strFields = frmNew.CalculatedFormula;
				string strTables = frmNew.Tables;
				string strFormula = frmNew.Formula;
				frmNew.Close();
				frmNew = null;

				// Add data in the table
				int intNewRow = 0;
				Information.Err().Clear();
				if (!string.Equals(strName, "") & !string.Equals(strFields, ""))
				{
					// Add the new row
					SheetView objSheet = fps.ActiveSheet;
					SheetView argobjSheet = objSheet;
					argobjSheet.RowCount += 1;
					// Set the Fields Detail
					intNewRow = objSheet.RowCount - 1;
					objSheet.SetText(intNewRow, 0, Conversions.ToString(Operators.ConcatenateObject((object)strName, (object)mFileHandling.GetRandom(100L, 999L))));
					objSheet.SetText(intNewRow, 1, strName);
					objSheet.SetText(intNewRow, 2, strName);
					objSheet.SetText(intNewRow, 3, strTables);
					// Column 4 is left empty here, while the hierarchy handler writes "" into it.
					objSheet.SetText(intNewRow, 5, strFormula);
					objSheet.SetText(intNewRow, 6, "1");
					// Column 7 starts at "Sum" and becomes a non-editable combo whose drop-down is
					// a styled ListBox filled with measure function names.
					objSheet.SetText(intNewRow, 7, "Sum");

					ComboBoxCellType objCB = new ComboBoxCellType();
					objSheet.Cells[intNewRow, 7].CellType = objCB;
					objSheet.Cells[intNewRow, 7].HorizontalAlignment = CellHorizontalAlignment.Center;

					ListBox objListBox = new ListBox();
					mFunctions.LoadMeasureFunctionNamesNumber(ref objListBox);

					objListBox.BackColor = Color.Beige;
					objListBox.BorderStyle = BorderStyle.Fixed3D;
					objListBox.ForeColor = Color.Red;
					objListBox.ItemHeight = 30;

					objCB.Editable = false;
					objCB.ListControl = objListBox;

					objSheet.SetText(intNewRow, 8, strFields);
					objSheet.SetText(intNewRow, 9, "0");
					objSheet.SetText(intNewRow, 10, strTables);

					// Lock/Unlock Column
					LockCells(0L, 2L, objSheet.RowCount - 1, objSheet.RowCount - 1, true, eOLAPFieldType.Calculated);
					LockCells(3L, 5L, objSheet.RowCount - 1, objSheet.RowCount - 1, true, eOLAPFieldType.Calculated);
					// Column 7 is passed as unlocked with the MeasureCandidate type, so the
					// aggregate can still be changed through the combo.
					LockCells(7L, 7L, objSheet.RowCount - 1, objSheet.RowCount - 1, false, eOLAPFieldType.MeasureCandidate);

					objSheet = null;

					// Update the Counter
					int intCount = 0;
					// Same Tag-based counter as for hierarchies, kept in lblFieldsCalculated.
					intCount = Conversions.ToInteger(fNZ(lblFieldsCalculated.Tag, VariantType.Integer));
					intCount += 1;
					lblFieldsCalculated.Text = "Calculated Fields (" + Conversions.ToString(intCount) + ")";
					lblFieldsCalculated.Tag = intCount;
				}
			}
			catch (Exception exc) when (exc is not null)
			{
				// Call Error Handler
				ProjectData.SetProjectError(exc);
				modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.tbFPS_ButtonClick");
				ProjectData.ClearProjectError();
			}
		}


		private void cmdRunStatistics_Click(object sender, EventArgs e)
		{
            try
            {
                // A fresh collection built only from the current sheet contents.
                cTableFields objListFields = new cTableFields();
                SheetView objSheet = fps.ActiveSheet;

                // Load data
                object arrData;
                if (objSheet.NonEmptyRowCount > 0)
                {
                    arrData = new object[checked(objSheet.NonEmptyRowCount + 1), 12];
                }
                else
                {
                    arrData = new object[1, 12];
                }
                // Reads NonEmptyRowCount rows and 12 columns starting at cell (0, 0), replacing
                // the array sized above.
                arrData = (object[,])objSheet.GetArray(0, 0, objSheet.NonEmptyRowCount, 12);

                // Get Fields Collection
                string strResult = objListFields.FromArray(arrData);

                // An empty result means FromArray found nothing to report. Otherwise the text
                // holds two parts split by "|": empty fields first, then duplicated captions.
                if (string.Equals(strResult, ""))
                {
                    // Save to File
                    string strFN = mFunctions.SaveOLAPSchemaToFile(objListFields.ToText(), objDBInfo, Conversions.ToString(fps.Tag));
                    // An empty file name means nothing was saved, so the client is not started.
                    // Otherwise the client gets the file name after EncodeParameterFriendly.
                    if (!string.Equals(strFN, ""))
                    {
                        // Run ...
                        subExecute("LorsaRix.OLAP.Client", EncodeParameterFriendly(strFN));
                    }
                }
                else
                {
                    //Split Result
                    string[] arrError = Strings.Split(strResult, "|");
                    // Reading index 1 relies on the result containing "|". For example,
                    // "Amount|Region" gives "Empty Fields = Amount" and "Duplicated Captions =
                    // Region".
                    string strError1 = Conversions.ToString(arrError[0]);
                    string strError2 = Conversions.ToString(arrError[1]);

                    string strMsg = "The followings need your attention!" + "\r\n\r\n";
                    if (!string.Equals(strError1, ""))
                    {
                        strMsg = strMsg + "Empty Fields = " + strError1 + "\r\n\r\n";
                    }
                    if (!string.Equals(strError2, ""))
                    {
                        strMsg = strMsg + "Duplicated Captions = " + strError2 + "\r\n";
                    }
                    // This closing request is appended whichever of the two lists is present.
                    strMsg += "\r\nPlease specify unique caption for each of the selected field to continue!";

                    Interaction.MsgBox(strMsg, MsgBoxStyle.Critical, "LorsaRix OLAP");
                }

                objSheet = null;
            }
            catch (Exception exc) when (exc is not null)
            {
                // Call Error Handler
                ProjectData.SetProjectError(exc);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.tbFPS_ButtonClick");
                ProjectData.ClearProjectError();
            }

        }
	}
}
