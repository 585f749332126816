/*
 * Handles a double-click on a row of the fps sheet. It reads the descriptor text in column 8 and,
 * depending on whether that text contains COMPOSITE or CALCULATED, opens frmNewDimension or
 * frmNewCalculatedMember prefilled from the descriptor. After the dialog is confirmed, the values
 * it exposes are written back into the same row. Most steps run through a local wrapper that
 * records an exception instead of throwing. Failures outside that wrapper reach the outer handler,
 * tagged with the last marker value.
 */
using FarPoint.Win.Spread;
using LorsaRix.OLAP.Helper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Manager
{
	public partial class frmMain : Form
	{
		private void fps_CellDoubleClick(object sender, CellClickEventArgs e)
		{
			// Marker passed with any error caught by the outer handler; each assignment before a
			// step identifies that step for Erl().
			int lineNumber = 0;
			// Runs one step and records any exception in the VB error object so later steps still
			// run; the Err().Clear() calls after each block discard that record.
			Action<Action> resumeNext = action =>
			{
				try
				{
					action();
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
				}
			};
			SheetView spreadSheetView = null;
			string hierarchyText;
			string[] array;
			string[] array2 = null;
			string text = null;
			string realName = null;
			string realName2 = null;
			string realName3 = null;
			string realName4 = null;
			try
			{
				ProjectData.ClearProjectError();
				lineNumber = 120;
				spreadSheetView = fps.ActiveSheet;
				lineNumber = 130;
				hierarchyText = spreadSheetView.GetText(e.Row, 8);
				lineNumber = 140;
				// InStr is 1-based and returns 0 when absent, so > 0 means the tag occurs
				// anywhere, case-sensitively; COMPOSITE is tested first, so text holding both tags
				// takes this branch.
				if (Strings.InStr(hierarchyText, "COMPOSITE", CompareMethod.Binary) > 0)
				{
					lineNumber = 150;
					array = Strings.Split(hierarchyText, "|", -1, CompareMethod.Binary);
					lineNumber = 160;
					// Example: "COMPOSITE|Year,Month" gives array2 = {"Year","Month"}; text with
					// no "|" makes array[1] throw here, outside the wrapper, so the outer handler
					// reports marker 160.
					array2 = Strings.Split(array[1], ",", -1, CompareMethod.Binary);
					lineNumber = 170;
					frmNewDimension frmNewDimension = new frmNewDimension();
					lineNumber = 180;
					frmNewDimension.LoadTextFields(objListFields);
					lineNumber = 200;
					frmNewDimension.cmdConfirm.Text = "Update";
					lineNumber = 210;
					frmNewDimension.lblTitle.Text = "Edit Hierarchy";
					lineNumber = 220;
					frmNewDimension.Text = "Edit Hierarchy";
					lineNumber = 230;
					// The dialog's name comes from column 2, not from the descriptor.
					hierarchyText = fps.ActiveSheet.GetText(e.Row, 2);
					lineNumber = 240;
					frmNewDimension.txtDimensionName.Text = hierarchyText;

					// Up to five levels are prefilled; with fewer entries the index throws inside
					// the wrapper and that combo stays unset, so the two-field example fills only
					// cboField1 and cboField2.
					resumeNext(() =>
					{
						text = array2[0];
						if (Operators.CompareString(text, "", false) != 0)
						{
							frmNewDimension.cboField1.SelectedItem = GetProperHierarchyName(text);
						}
					});
					// text is shared by every block and reset between them.
					text = "";
					Information.Err().Clear();

					resumeNext(() =>
					{
						text = array2[1];
						if (Operators.CompareString(text, "", false) != 0)
						{
							frmNewDimension.cboField2.SelectedItem = GetProperHierarchyName(text);
						}
					});
					text = "";
					Information.Err().Clear();

					resumeNext(() =>
					{
						text = array2[2];
						if (Operators.CompareString(text, "", false) != 0)
						{
							frmNewDimension.cboField3.SelectedItem = GetProperHierarchyName(text);
						}
					});
					text = "";
					Information.Err().Clear();

					resumeNext(() =>
					{
						text = array2[3];
						if (Operators.CompareString(text, "", false) != 0)
						{
							frmNewDimension.cboField4.SelectedItem = GetProperHierarchyName(text);
						}
					});
					text = "";
					Information.Err().Clear();

					resumeNext(() =>
					{
						text = array2[4];
						if (Operators.CompareString(text, "", false) != 0)
						{
							frmNewDimension.cboField5.SelectedItem = GetProperHierarchyName(text);
						}
					});
					text = "";
					Information.Err().Clear();

					// confirmed starts true, so if ShowDialog itself throws, the write-back below
					// still runs with whatever the dialog properties return.
					bool confirmed = true;
					resumeNext(() => confirmed = frmNewDimension.ShowDialog() == DialogResult.OK);
					if (confirmed)
					{
						resumeNext(() => realName = frmNewDimension.DimensionName);
						resumeNext(() => realName2 = frmNewDimension.DimensionFields);
						resumeNext(() => realName3 = frmNewDimension.Tables);
						resumeNext(() => realName4 = frmNewDimension.Formula);
						ProjectData.ClearProjectError();
						resumeNext(() => frmNewDimension.Close());
						frmNewDimension = null;
						Information.Err().Clear();
						// The non-short-circuit & evaluates both comparisons; CompareString treats
						// null as empty, so a null name or field list also skips the update.
						if (Operators.CompareString(realName, "", false) != 0 & Operators.CompareString(realName2, "", false) != 0)
						{
							// The name goes to columns 1 and 2, tables to 3 and 10, formula to 5
							// and the field list to column 8, where a later double-click parses it
							// again; column 4 is cleared, 9 set to "0", and 7 fixed to a centred,
							// locked "None".
							resumeNext(() => spreadSheetView.SetText(e.Row, 1, realName));
							resumeNext(() => spreadSheetView.SetText(e.Row, 2, realName));
							resumeNext(() => spreadSheetView.SetText(e.Row, 3, realName3));
							resumeNext(() => spreadSheetView.SetText(e.Row, 4, ""));
							resumeNext(() => spreadSheetView.SetText(e.Row, 5, realName4));
							resumeNext(() => spreadSheetView.SetText(e.Row, 7, "None"));
							resumeNext(() => spreadSheetView.Cells[e.Row, 7].HorizontalAlignment = CellHorizontalAlignment.Center);
							resumeNext(() => spreadSheetView.Cells[e.Row, 7].Locked = true);
							resumeNext(() => spreadSheetView.SetText(e.Row, 8, realName2));
							resumeNext(() => spreadSheetView.SetText(e.Row, 9, "0"));
							resumeNext(() => spreadSheetView.SetText(e.Row, 10, realName3));
						}
					}
				}
				else if (Strings.InStr(hierarchyText, "CALCULATED", CompareMethod.Binary) > 0)
				{
					lineNumber = 850;
					array = Strings.Split(hierarchyText, "|", -1, CompareMethod.Binary);
					lineNumber = 880;
					// Example: "CALCULATED|Sales:*:Qty!1" gives array3 = {"Sales:*:Qty","1"}, then
					// num3 = 1 and array2 = {"Sales","*","Qty"}.
					string[] array3 = Strings.Split(array[1], "!", -1, CompareMethod.Binary);

					int num3 = 0;
					// A missing or non-numeric part after "!" leaves num3 at 0, which selects
					// optPrecedence1.
					resumeNext(() => num3 = Conversions.ToInteger(array3[1]));
					Information.Err().Clear();
					// If this split fails, array2 stays null and every combo prefill below is
					// swallowed by the wrapper.
					resumeNext(() => array2 = Strings.Split(array3[0], ":", -1, CompareMethod.Binary));

					frmNewCalculatedMember frmNewCalculatedMember = null;
					// Construction and setup are all wrapped here, unlike the composite branch, so
					// a failure leaves the form null and each later call on it is swallowed.
					resumeNext(() => frmNewCalculatedMember = new frmNewCalculatedMember());
					resumeNext(() => frmNewCalculatedMember.cmdAdd.Text = "Update");
					resumeNext(() => frmNewCalculatedMember.lblTitle.Text = "Edit Calculated Field");
					resumeNext(() => frmNewCalculatedMember.Text = "Edit Calculated Field");
					resumeNext(() => frmNewCalculatedMember.LoadNumericFields(objListFields, fps));
					resumeNext(() => hierarchyText = fps.ActiveSheet.GetText(e.Row, 2));
					resumeNext(() => frmNewCalculatedMember.txtCaption.Text = hierarchyText);
					resumeNext(() => frmNewCalculatedMember.CalculatedFieldName = hierarchyText);
					if (num3 == 0)
					{
						resumeNext(() => frmNewCalculatedMember.optPrecedence1.Checked = true);
					}
					else
					{
						resumeNext(() => frmNewCalculatedMember.optPrecedence2.Checked = true);
					}

					ProjectData.ClearProjectError();
					resumeNext(() =>
					{
						text = array2[0];
						if (Operators.CompareString(text, "", false) != 0)
						{
							// Calculated items are selected by their raw text, without the
							// GetProperHierarchyName conversion used for hierarchy levels.
							frmNewCalculatedMember.cboFirst.SelectedItem = text;
						}
					});
					text = "";
					Information.Err().Clear();

					resumeNext(() =>
					{
						text = array2[1];
						if (Operators.CompareString(text, "", false) != 0)
						{
							frmNewCalculatedMember.cboOperator1.SelectedItem = text;
						}
					});
					text = "";
					Information.Err().Clear();

					resumeNext(() =>
					{
						text = array2[2];
						if (Operators.CompareString(text, "", false) != 0)
						{
							frmNewCalculatedMember.cboSecond.SelectedItem = text;
						}
					});
					text = "";
					Information.Err().Clear();

					resumeNext(() =>
					{
						text = array2[3];
						if (Operators.CompareString(text, "", false) != 0)
						{
							frmNewCalculatedMember.cboOperator2.SelectedItem = text;
						}
					});
					text = "";
					Information.Err().Clear();

					resumeNext(() =>
					{
						text = array2[4];
						if (Operators.CompareString(text, "", false) != 0)
						{
							frmNewCalculatedMember.cboThird.SelectedItem = text;
						}
					});
					text = "";
					Information.Err().Clear();

					bool confirmed = true;
					resumeNext(() => confirmed = frmNewCalculatedMember.ShowDialog() == DialogResult.OK);
					if (confirmed)
					{
						ProjectData.ClearProjectError();
						lineNumber = 1450;
						// These reads are not wrapped, so a failure goes to the outer handler
						// carrying the marker set just before it.
						realName = frmNewCalculatedMember.CalculatedFieldCaption;
						lineNumber = 1460;
						realName2 = frmNewCalculatedMember.CalculatedFormula;
						lineNumber = 1470;
						realName3 = frmNewCalculatedMember.Tables;
						lineNumber = 1480;
						realName4 = frmNewCalculatedMember.Formula;
						resumeNext(() => frmNewCalculatedMember.Close());
						frmNewCalculatedMember = null;
						Information.Err().Clear();
						if (Operators.CompareString(realName, "", false) != 0 & Operators.CompareString(realName2, "", false) != 0)
						{
							resumeNext(() => spreadSheetView.SetText(e.Row, 1, realName));
							resumeNext(() => spreadSheetView.SetText(e.Row, 2, realName));
							resumeNext(() => spreadSheetView.SetText(e.Row, 3, realName3));
							// Unlike the composite update, columns 4 and 7 keep their existing
							// contents.
							resumeNext(() => spreadSheetView.SetText(e.Row, 5, realName4));
							resumeNext(() => spreadSheetView.SetText(e.Row, 8, realName2));
							resumeNext(() => spreadSheetView.SetText(e.Row, 9, "0"));
							resumeNext(() => spreadSheetView.SetText(e.Row, 10, realName3));
						}
					}
				}
				spreadSheetView = null;
			}
			catch (Exception ex)
			{
				// The marker lets Erl() report the failing step; clearing afterwards leaves no
				// pending error once the event returns.
				ProjectData.SetProjectError(ex, lineNumber);
				modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.fps_DblClick", "");
				ProjectData.ClearProjectError();
			}
		}
	}
}
