/*
 * Keeps a per-database-kind list of recently used database paths or connection strings in the
 * registry, turns a selection in the txtDBPath combo into a new objDBInfo and loads its table
 * structures, toggles one grid column for all rows, and saves window and grid layout when the form
 * closes. The registry key is chosen from objDBInfo.eDBInfo, so objDBInfo must describe the
 * current database before either list method runs. Errors in each routine go to the shared global
 * error handler.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;
namespace LorsaRix.OLAP.Manager
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Puts strURL at the top of the stored list unless it is already there, ignoring case, and
		/// keeps at most 20 entries. Example: stored "a\r\nb" and strURL "c" gives "c\r\na\r\nb".
		/// </summary>
		private void saveURLsToRegistry(string strURL)
		{
			ProjectData.ClearProjectError();
			try
			{
				string text = "";
				LorsaRix.OLAP.Helper.mDB.eDB eDBInfo = objDBInfo.eDBInfo;
				string keyValue;
				if (eDBInfo == LorsaRix.OLAP.Helper.mDB.eDB.Access)
				{
					keyValue = "URLsList_Access";
				}
				else if (eDBInfo == LorsaRix.OLAP.Helper.mDB.eDB.SQL)
				{
					keyValue = "URLsList_SQL";
				}
				else if (eDBInfo != LorsaRix.OLAP.Helper.mDB.eDB.Azure)
				{
					keyValue = "";
				}
				else
				{
					keyValue = "URLsList_Azure";
				}
				try
				{
					// If the read fails, text stays empty and the list is treated as new.
					text = LorsaRix.OLAP.Helper.mRegFunctions.ReadSettingFromRegistry("", keyValue, "");
				}
				catch (Exception)
				{
				}
				Information.Err().Clear();
				bool flag = true;
				// The entries are split before text is reset below, so the rebuilding loop still
				// walks the old entries.
				string[] parts = Strings.Split(text, "\r\n", -1, CompareMethod.Binary);
				if (Operators.CompareString(text, "", false) != 0)
				{
					foreach (string current in parts)
					{
						if (Operators.CompareString(current, "", false) != 0)
						{
							if (Operators.CompareString(Strings.LCase(current), Strings.LCase(strURL), false) == 0)
							{
								// A URL that is already stored is left where it is and nothing is
								// written.
								flag = false;
								break;
							}
						}
					}
				}
				if (flag)
				{
					// At most 19 older entries are kept beside the new one.
					int num2 = 0;
					text = "";
					foreach (string current in parts)
					{
						if (Operators.CompareString(current, "", false) != 0)
						{
							// With 25 stored entries, only the first 19 are copied, and with
							// strURL prepended the list holds 20.
							if (num2 < 19)
							{
								if (Operators.CompareString(text, "", false) == 0)
								{
									text = current;
								}
								else
								{
									text = text + "\r\n" + current;
								}
								num2++;
							}
						}
					}
					if (Operators.CompareString(text, "", false) == 0)
					{
						text = strURL;
					}
					else
					{
						text = strURL + "\r\n" + text;
					}
					try
					{
						LorsaRix.OLAP.Helper.mRegFunctions.WriteSettingToRegistry("", keyValue, text);
					}
					catch (Exception)
					{
					}
					Information.Err().Clear();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.saveURLsToRegistry", "");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Rebuilds the list from the combo's current items rather than from the registry, dropping
		/// empty items and every item equal to strURL ignoring case. If nothing is left, an empty
		/// string is written.
		/// </summary>
		private void RemoveURLFromRegistry(string strURL)
		{
			ProjectData.ClearProjectError();
			try
			{
				string fromRegistry = "";
				LorsaRix.OLAP.Helper.mDB.eDB eDBInfo = objDBInfo.eDBInfo;
				string keyValue;
				if (eDBInfo == LorsaRix.OLAP.Helper.mDB.eDB.Access)
				{
					keyValue = "URLsList_Access";
				}
				else if (eDBInfo == LorsaRix.OLAP.Helper.mDB.eDB.SQL)
				{
					keyValue = "URLsList_SQL";
				}
				else if (eDBInfo != LorsaRix.OLAP.Helper.mDB.eDB.Azure)
				{
					keyValue = "";
				}
				else
				{
					keyValue = "URLsList_Azure";
				}
				fromRegistry = "";
				foreach (object item in txtDBPath.Items)
				{
					object current = item;
					if (Operators.ConditionalCompareObjectNotEqual(current, "", false))
					{
						if (Operators.CompareString(Strings.LCase(strURL), Strings.LCase(Conversions.ToString(current)), false) != 0)
						{
							if (Operators.CompareString(fromRegistry, "", false) == 0)
							{
								fromRegistry = Conversions.ToString(current);
							}
							else
							{
								fromRegistry = fromRegistry + "\r\n" + Conversions.ToString(current);
							}
						}
					}
				}
				try
				{
					LorsaRix.OLAP.Helper.mRegFunctions.WriteSettingToRegistry("", keyValue, fromRegistry);
				}
				catch (Exception)
				{
				}
				Information.Err().Clear();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.RemoveURLFromRegistry", "");
				ProjectData.ClearProjectError();
			}
		}

		private void txtDBPath_SelectedIndexChanged(object sender, EventArgs e)
		{
			ProjectData.ClearProjectError();
			try
			{
				// Code that fills the combo can set blnProcessing so that this event does not
				// reload the structures.
				if (blnProcessing)
				{
					return;
				}
				// A fresh cDB replaces the old one on every selection, even when the selection
				// turns out invalid.
				objDBInfo = new LorsaRix.OLAP.Helper.mDB.cDB();
				bool flag = false;
				if (optAccess.Checked)
				{
					if (Operators.ConditionalCompareObjectNotEqual(txtDBPath.SelectedItem, "", false))
					{
						// An Access entry is accepted only if the file exists on disk. Otherwise
						// the user is warned and the tree is not reloaded.
						if (LorsaRix.OLAP.Manager.My.MyProject.Computer.FileSystem.FileExists(Conversions.ToString(txtDBPath.SelectedItem)))
						{
							objDBInfo.eDBInfo = LorsaRix.OLAP.Helper.mDB.eDB.Access;
							objDBInfo.Database = Conversions.ToString(txtDBPath.SelectedItem);
							flag = true;
						}
						else
						{
							Interaction.MsgBox("'" + Conversions.ToString(txtDBPath.SelectedItem) + "' does not exists!", MsgBoxStyle.Critical, "LorsaRix OLAP");
						}
					}
					Information.Err().Clear();
				}
				else if (optSQL.Checked)
				{
					if (Operators.ConditionalCompareObjectNotEqual(txtDBPath.SelectedItem, "", false))
					{
						LorsaRix.OLAP.Helper.mDB.cDB obj = objDBInfo;
						objDBInfo.eDBInfo = LorsaRix.OLAP.Helper.mDB.eDB.SQL;
						// For SQL Server the selected text is parsed by FromString into the
						// connection details.
						obj.FromString(Conversions.ToString(txtDBPath.SelectedItem));
						flag = true;
					}
				}
				else if (Operators.ConditionalCompareObjectNotEqual(txtDBPath.SelectedItem, "", false))
				{
					LorsaRix.OLAP.Helper.mDB.cDB obj2 = objDBInfo;
					objDBInfo.eDBInfo = LorsaRix.OLAP.Helper.mDB.eDB.Azure;
					obj2.FromString(Conversions.ToString(txtDBPath.SelectedItem));
					flag = true;
				}
				if (flag)
				{
					// The old tree is cleared before LoadMDBStructures fills it from the new
					// objDBInfo.
					tvTables.Nodes.Clear();
					LoadMDBStructures();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.txtDBPath_SelectedValueChanged", "");
				ProjectData.ClearProjectError();
			}
		}

		private void chkAll_CheckedChanged(object sender, EventArgs e)
		{
			ProjectData.ClearProjectError();
			try
			{
				string text = "";
				// Column 6 holds "1" or "0" per row. It is the column whose width is saved as
				// IncludeInStatistics.
				if (chkAll.Checked)
				{
					text = "1";
				}
				else
				{
					text = "0";
				}
				// An empty sheet is skipped, so the loop never runs with a last index of -1.
				if (fps.ActiveSheet.RowCount > 0)
				{
					long num2 = checked(fps.ActiveSheet.RowCount - 1);
					long num3 = 0;
					while (num3 <= num2)
					{
						fps.ActiveSheet.SetText(checked((int)num3), 6, text);
						checked
						{
							num3++;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmFields.chkAll_Click", "");
				ProjectData.ClearProjectError();
			}
		}

		private void SaveUISettings()
		{
			ProjectData.ClearProjectError();
			try
			{
				LorsaRix.OLAP.Helper.cUISettings settings = mVariables.objUISettings;
				// Saving no minimized state keeps the form from reopening minimized.
				if (WindowState != FormWindowState.Minimized)
				{
					settings.MainForm_WindowState = (int)WindowState;
				}
				// When maximized, the stored normal size is kept rather than the full-screen size.
				if (WindowState != FormWindowState.Maximized)
				{
					settings.MainForm_Width = Width;
					settings.MainForm_Height = Height;
				}
				// Widths are rounded to whole numbers. A value too large for int throws, and then
				// the handler runs and SaveMainFormUIValues is not reached.
				settings.MainForm_Col_FieldName = checked((int)Math.Round(fps.ActiveSheet.Columns[1].Width));
				settings.MainForm_Col_FieldCaption = checked((int)Math.Round(fps.ActiveSheet.Columns[2].Width));
				settings.MainForm_Col_Table = checked((int)Math.Round(fps.ActiveSheet.Columns[3].Width));
				settings.MainForm_Col_KeyInfo = checked((int)Math.Round(fps.ActiveSheet.Columns[4].Width));
				settings.MainForm_Col_DataType = checked((int)Math.Round(fps.ActiveSheet.Columns[5].Width));
				settings.MainForm_Col_IncludeInStatistics = checked((int)Math.Round(fps.ActiveSheet.Columns[6].Width));
				settings.MainForm_Col_Function = checked((int)Math.Round(fps.ActiveSheet.Columns[7].Width));
				if (optAccess.Checked)
				{
					settings.MainForm_Database_Choice = 0;
				}
				else
				{
					// SQL Server is stored as 1 and SQL Azure as 2, the values of eDB that
					// LoadFirstTime restores.
					settings.MainForm_Database_Choice = optSQL.Checked ? 1 : 2;
				}
				// Everything is gathered into objUISettings first, and SaveMainFormUIValues then
				// stores it in one call.
				settings.MainForm_Splitter = splitMain.SplitterDistance;
				settings.SaveMainFormUIValues();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmFields.SaveUISettings", "");
				ProjectData.ClearProjectError();
			}
		}

		private void form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// SaveUISettings handles its own errors, so the connection is still closed even if
			// saving fails.
			SaveUISettings();
			LorsaRix.OLAP.Helper.mDB.CloseConnection();
		}
	}
}
