/*
 * Starts and ends the client's session and opens a cube from a schema file. On load it restores
 * saved settings, then passes each command-line argument with an .olapschema extension to
 * subLoadDB. subLoadDB reads the schema, pulls the query's rows into a DataTable, rebuilds the
 * cube's hierarchies and measures from it, and binds the grid and chart to the cube. On closing,
 * the grid's and chart's export options are written under fixed key names and the UI settings are
 * saved. Errors while loading, opening a cube or saving settings go to the shared global error
 * handler instead of escaping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using LorsaRix.OLAP.Helper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RadarSoft.WinForms;

namespace LorsaRix.OLAP.Client
{
    public partial class frmMain
    {
        /// <summary>
        /// Restores the grid's and chart's settings, then opens the cube whose schema file the OLAP
        /// Manager names on the command line.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // subLoadDB traps its own errors, so a bad schema file does not stop the loop. An
            // exception from reading settings or from decoding an argument does end it, and any
            // later arguments are skipped.
            try
            {
                ReadSettingsFromRegistry();
                OpenUISettings();
                // Each matching argument is loaded in turn and each load replaces the cube, so
                // when two schema files are given only the last one stays open.
                foreach (string strArgument in My.MyProject.Application.CommandLineArgs)
                {
                    string strSchemaFile = mFileHandling.DecodeParameterFriendly(strArgument);
                    // LCase makes the test case-insensitive: Sales.OLAPSCHEMA passes, while a name
                    // with no extension gives an empty string and is skipped.
                    if (Strings.LCase(System.IO.Path.GetExtension(strSchemaFile)) == ".olapschema")
                    {
                        subLoadDB(strSchemaFile);
                    }
                }
            }
            catch (Exception ex)
            {
                // SetProjectError makes the exception the current VB Err object, which
                // Information.Err() then hands to the handler; ClearProjectError resets it
                // afterwards.
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmMain.frmMain_Load", "");
                ProjectData.ClearProjectError();
            }
        }

        private void frmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // SaveSettingsToRegistry traps its own errors, so SaveUISettings still runs if writing
            // the export settings fails.
            SaveSettingsToRegistry();
            SaveUISettings();
        }

        /// <summary>
        /// Opens the cube of a schema file: runs the schema's query on its database and gives the
        /// rows to the cube, with a hierarchy for each field without a measure function (a date by
        /// its parts, a hierarchy of several fields made up of them) and a measure for each other.
        /// </summary>
        private void subLoadDB(string strSchemaFilePath)
        {
            try
            {
                cSelectedFields objFields = new cSelectedFields();
                // FromString fills objFields from the schema text, including the SQL, the table
                // name, the field list and the database location. It returns the connection
                // details that subSetupConnection uses.
                mDB.cDB objDBInfo = objFields.FromString(mFunctions.ReadOLAPSchemaFromFile(strSchemaFilePath));
                mDB.subSetupConnection(objDBInfo);
                // A null connection means setup failed. Returning here leaves the cube, grid and
                // chart that were already open untouched.
                if (mDB.adcConnection == null)
                {
                    Interaction.MsgBox("The database of this cube can't be opened!\r\n\r\n" + objFields.DBPathOrLocation, MsgBoxStyle.Critical, "LorsaRix OLAP");
                    return;
                }
                DataTable objTable = new DataTable(objFields.TableName);
                // The reader is read to the end into objTable before the connection is closed, so
                // the cube works on an in-memory copy of the rows.
                using (DbCommand objCommand = mDB.adcConnection.CreateCommand())
                {
                    objCommand.CommandText = objFields.SQL;
                    using (DbDataReader objReader = objCommand.ExecuteReader())
                    {
                        objTable.Load(objReader);
                    }
                }
                mDB.CloseConnection();

                // The old views are emptied and the cube is deactivated before its items and data
                // source change. It is reactivated only after every item has been defined.
                EmptyGridChartReset();
                TolapCube1.Active = false;
                TolapCube1.Items.Clear();
                TolapCube1.DataSource = objTable;
                foreach (cSelectedField objField in objFields.dicList)
                {
                    // A composite marker anywhere in PK_FK takes precedence over the field's type
                    // and its function name.
                    if (Strings.InStr(objField.PK_FK, mGlobalVariables.strCompositeTAG) > 0)
                    {
                        // COMPOSITE(caption1,caption2)|...: the captions of the query's columns
                        List<string> colParts = new List<string>(Strings.Split(Strings.Split(Strings.Split(objField.PK_FK, "(", 2)[1], ")")[0], ","));
                        // Example: "COMPOSITE(Year,Month)|x" splits at the first "(" into
                        // "Year,Month)|x". Keeping the text before ")" gives "Year,Month", and
                        // splitting on commas gives Year and Month. Spaces are not trimmed, so
                        // "Year, Month" yields " Month".
                        foreach (string strPart in colParts)
                        {
                            // Every part is added as a hierarchy before MakeUpCompositeHierarchy
                            // receives the same names in colParts.
                            TolapCube1.AddHierarchy(objField.FieldCaption, strPart, strPart);
                        }
                        TolapCube1.MakeUpCompositeHierarchy(objField.FieldCaption, objField.FieldCaption, colParts);
                    }
                    else if (objField.FunctionName == "" || objField.FunctionName == "None")
                    {
                        if (Strings.LCase(objField.FieldType) == "date")
                        {
                            AddDateHierarchy(objField.FieldCaption, objField.FieldCaption, ref objTable);
                        }
                        else
                        {
                            TolapCube1.AddHierarchy(objField.FieldCaption, objField.FieldCaption, objField.FieldCaption);
                        }
                    }
                    else
                    {
                        TolapCube1.AddMeasure(objField.FieldCaption, objField.FieldCaption, objField.FunctionName);
                    }
                }
                TolapCube1.Active = true;
                // The grid and the chart share one cube object.
                TolapGrid1.Cube = TolapCube1;
                TolapGrid1.Refresh();
                TolapChart1.Cube = TolapCube1;
                TolapChart1.Refresh();
                // The record of the open cube is switched only after every step above has
                // succeeded. These values mark the cube as built from a database rather than from
                // an offline file.
                objSelectedFields = objFields;
                IsOfflineCubeMode = false;
                OfflineCubeFilePath = "";
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmMain.subLoadDB", strSchemaFilePath);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Writes the grid's and chart's print settings under the names ReadSettingsFromRegistry reads.
        /// </summary>
        private void SaveSettingsToRegistry()
        {
            try
            {
                // Both exports go through the same method, so the grid and the chart use identical
                // key names and are kept apart only by the write delegate that stores them.
                subSaveExportSettings(TolapGrid1.OLAPExport, WriteGridSettings);
                subSaveExportSettings(TolapChart1.OLAPExport, WriteChartSettings);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmMain.SaveSettingsToRegistry", "");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Enums are stored as integers, booleans as True or False, colors as signed ARGB integers
        /// (opaque red gives -65536) and fonts through FontToString.
        /// </summary>
        private void subSaveExportSettings(TOLAPExport objExport, Action<string, string> subWrite)
        {
            TExportOptions objOptions = objExport.Options;
            subWrite("Skin", ((int)objExport.Skin).ToString());
            subWrite("Author", objOptions.Author);
            subWrite("Title", objOptions.Title);
            subWrite("PageOrientation", ((int)objOptions.PageOrientation).ToString());
            // The key keeps the library property's spelling; renaming it would orphan values that
            // were already saved.
            subWrite("PageBreakeMode", ((int)objOptions.PageBreakeMode).ToString());
            subWrite("PrintColCaptions", objOptions.PrintColCaptions.ToString());
            subWrite("PrintRowCaptions", objOptions.PrintRowCaptions.ToString());
            subWrite("Unit", ((int)objOptions.Unit).ToString());
            var dicViews = new Dictionary<string, TCellView>
            {
                { "CellCaptionView", objOptions.CellCaptionView },
                { "CellDataTotalView", objOptions.CellDataTotalView },
                { "CellDataView", objOptions.CellDataView },
                { "CellGroupView", objOptions.CellGroupView },
                { "CellMemberTotalView", objOptions.CellMemberTotalView },
                { "CellMemberView", objOptions.CellMemberView }
            };
            // Six views with six keys each, plus eight option keys, gives 44 writes per export,
            // for example CellDataView.ForeColor.
            foreach (KeyValuePair<string, TCellView> objView in dicViews)
            {
                subWrite(objView.Key + ".AlignLine", ((int)objView.Value.AlignLine).ToString());
                subWrite(objView.Key + ".AlignText", ((int)objView.Value.AlignText).ToString());
                subWrite(objView.Key + ".Background", objView.Value.Background.ToArgb().ToString());
                subWrite(objView.Key + ".BorderColor", objView.Value.BorderColor.ToArgb().ToString());
                subWrite(objView.Key + ".Font", FontToString(objView.Value.Font));
                subWrite(objView.Key + ".ForeColor", objView.Value.ForeColor.ToArgb().ToString());
            }
        }
    }
}
