/*
 * Saves OLAP report views as XML files, restores them, and tears the form down on exit.
 * OpenCustomReport reads a VIEWSCHEMA block (DB, table, source flag) and the DIMENSIONS and
 * MEASURES lists into cViewFields collections. It then checks the report against the loaded cube,
 * loading or opening the right cube if needed, and rebuilds the grid and chart. SaveOLAPViewFile
 * gathers active hierarchies and measures from the grid or chart tab, gets a target path, and
 * passes them to SaveCustomReport, which writes the element layout OpenCustomReport reads back.
 * The methods share objSelectedFields, IsOfflineCubeMode, OfflineCubeFilePath and
 * CurrentViewFilePath, and SubEnd clears these and disposes the OLAP controls one guarded step at
 * a time.
 */
using System;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using LorsaRix.OLAP.Helper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RadarSoft.Common;
using RadarSoft.WinForms;
using RadarSoft.WinForms.Desktop;
using RadarSoft.WinForms.GridChart;

namespace LorsaRix.OLAP.Client
{
    public partial class frmMain
    {
        
        /// <summary>
        /// Loads a saved view from an XML report file. If the file does not exist, it returns with
        /// no message. Any exception, including malformed XML or a missing child element, goes to
        /// the global error handler and the method ends.
        /// </summary>
        public void OpenCustomReport(string strFullReportPath)
        {
            try
            { 
                cViewFields ViewDimensions = new cViewFields();
                cViewFields ViewMeasures = new cViewFields();

                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // With no resolver, the document's external references are not fetched while
                // loading.
                xmlDoc.XmlResolver = null;
                int intSource;
                // Stays false when the report has no VIEWSCHEMA element, so such a report opens in
                // grid mode.
                bool blnChartMode = false;
                string strCubeFileDirectory = "";
                string strCubeFile = "";

                if (My.MyProject.Computer.FileSystem.FileExists(strFullReportPath))
                {
                    xmlDoc.Load(strFullReportPath);

                    // ==================================================================================
                    // Read DB Definedtions
                    // ==================================================================================
                    System.Xml.XmlNodeList NodeList = xmlDoc.GetElementsByTagName("VIEWSCHEMA");
                    if (NodeList != null)
                    {
                        if (NodeList.Count > 0)
                        {
                            System.Xml.XmlNode MyNode;
                            // Children are read by position, not by tag name: 0 is the DB path, 1
                            // the table, 2 the source flag. This is the order SaveCustomReport
                            // writes them, so reordering either side breaks the other.
                            MyNode = NodeList.Item(0).ChildNodes.Item(0);
                            strCubeFile = MyNode.InnerText;
                            

                            MyNode = NodeList.Item(0).ChildNodes.Item(1);
                            strCubeFileDirectory = MyNode.InnerText;

                            MyNode = NodeList.Item(0).ChildNodes.Item(2);
                            // SaveCustomReport writes "-1" for chart mode and "0" for grid mode.
                            // For "-1", ToInteger gives -1, which is non-zero, so blnChartMode is
                            // true. Non-numeric text throws and ends the load in the error
                            // handler.
                            intSource = Conversions.ToInteger(MyNode.InnerText);
                            blnChartMode = intSource != 0;
                        }
                    }

                    //===================================================================================
                    // READ COLUMNS
                    //===================================================================================
                    NodeList = xmlDoc.GetElementsByTagName("DIMENSIONS");
                    if (NodeList != null)
                    {
                        if (NodeList.Count > 0)
                        {
                            // Each DIMENSION child's text is parsed by cViewField.FromText, the
                            // reverse of the ToText call used when saving.
                            int I = NodeList.Item(0).ChildNodes.Count;

                            for (int W = 0; W <= (I - 1); W++)
                            {

                                System.Xml.XmlNode MyNode = NodeList.Item(0).ChildNodes.Item(W);

                                cViewField ViewDimension = new cViewField();
                                ViewDimension.FromText(MyNode.InnerText);

                                // The list is keyed by DisplayName, so when two entries share a
                                // name, only the first is kept.
                                if (!ViewDimensions.dicList.Contains(ViewDimension.DisplayName))
                                {
                                    ViewDimensions.dicList.Add(ViewDimension, ViewDimension.DisplayName);
                                }
                            }
                        }
                    }

                    //===================================================================================
                    // READ MEASURES
                    //===================================================================================
                    NodeList = xmlDoc.GetElementsByTagName("MEASURES");

                    if (NodeList != null)
                    {
                        if (NodeList.Count > 0)
                        {
                            int I = NodeList.Item(0).ChildNodes.Count;
                            for (int W = 0; W <= (I - 1); W++)
                            {
                                System.Xml.XmlNode MyNode = NodeList.Item(0).ChildNodes.Item(W);

                                cViewField ViewMeasure = new cViewField();
                                ViewMeasure.FromText(MyNode.InnerText);

                                // As with dimensions, a measure with a name seen before is skipped
                                // and the first one wins.
                                if (!ViewMeasures.dicList.Contains(ViewMeasure.DisplayName))
                                {
                                    ViewMeasures.dicList.Add(ViewMeasure, ViewMeasure.DisplayName);
                                }
                            }
                        }
                    }

                    xmlDoc = null;
                    bool blnSelectCube = false;

                    // A DB value ending in "offlinecube" (any case) marks an offline cube report. Such
                    // reports, and any report opened in offline mode, skip the database cube check
                    // and go to the branch below.
                    if (!IsOfflineCubeMode & (Strings.Right(Strings.LCase(strCubeFile), 11) ?? "") != "offlinecube")
                    {
                        // With no cube selected yet, the cube named in the report is always
                        // loaded, with no prompt.
                        if (objSelectedFields == null)
                        {
                            blnSelectCube = true;
                        }
                        else if ((Strings.UCase(strCubeFile) ?? "") == (Strings.UCase(objSelectedFields.DBPathOrLocation) ?? "") &
                            (Strings.UCase(strCubeFileDirectory) ?? "") == (Strings.UCase(objSelectedFields.TableName) ?? ""))
                        {
                            // DB path and table both match the open cube (compared
                            // case-insensitively), so the report is applied to the current data
                            // with no reload.
                            blnSelectCube = false;
                        }
                        else
                        {
                            // On a mismatch, OK marks the cube for reload, and Cancel leaves the
                            // current cube and view untouched.
                            MsgBoxResult YesOrNo = Interaction.MsgBox("The report view you selected is not related to the current cube data!\r\n" + "Do you want to close the current cube and load the relevant cube from the database?", MsgBoxStyle.OkCancel | MsgBoxStyle.Question, "LorsaRix OLAP");

                            if (YesOrNo == MsgBoxResult.Ok)
                            {
                                blnSelectCube = true;
                            }
                            else
                            {
                                return;
                            }
                        }

                        // This check runs after the reload decision. A report with an empty DB or
                        // table value is rejected as invalid even when it matched the open cube.
                        if (((strCubeFile ?? "") != "") & ((strCubeFileDirectory ?? "") != ""))
                        {
                            if (blnSelectCube)
                            {
                                // Resolves the schema file from the DB value and table. An empty
                                // result means no schema exists for this view.
                                string strSchemaFile = mFunctions.GetOSASchemaFile(strCubeFile, strCubeFileDirectory);

                                if ((strSchemaFile ?? "") != "")
                                {
                                    this.subLoadDB(strSchemaFile);
                                }
                                else
                                {
                                    // Clears the current view path so later saves don't target a
                                    // report that failed to open.
                                    this.CurrentViewFilePath = "";
                                    Interaction.MsgBox("The OLAP Schema file for this view does not exist!", MsgBoxStyle.Critical, "LorsaRix OLAP");
                                    return;
                                }
                            }
                        }
                        else
                        {
                            this.CurrentViewFilePath = "";
                            Interaction.MsgBox("Invalid OLAP View file!", MsgBoxStyle.Critical, "LorsaRix OLAP");
                            return;
                        }
                    }
                    else if ((strCubeFile ?? "") != "")
                    {
                        // Reached in offline mode or for an offline cube report. Only a DB value
                        // ending in "offlinecube" triggers an open of that cube. Any other
                        // non-empty value in offline mode keeps whatever cube is already open, and
                        // an empty value skips this block.
                        if (((Strings.Right(Strings.LCase(strCubeFile), 11) ?? "") == "offlinecube"))
                        {
                            if ((this.ShowOpenOfflineCubeFile(strCubeFile) == false))
                            {
                                Interaction.MsgBox("This OLAP report can't be opened because the offline cube from which the report was created, is not available!" + "\r\n\r\n" + "Offline Cube: " + strCubeFile, MsgBoxStyle.Critical, "LorsaRix OLAP");
                                return;
                            }
                        }
                    }

                    // The view is shown, and the path recorded, only when at least one dimension
                    // and one measure were read. Otherwise the method ends quietly, even if a cube
                    // was already loaded above.
                    if (((ViewDimensions.dicList.Count > 0) & (ViewMeasures.dicList.Count > 0)))
                    {
                        this.CurrentViewFilePath = strFullReportPath;

                        // Show the saved Grid & Chart report
                        ShowReportGridDynamic(ViewDimensions, ViewMeasures, blnChartMode);
                        // The grid is rebuilt first, then the chart, and both get the same saved
                        // mode flag.
                        ShowReportChartDynamic(ViewDimensions, ViewMeasures, blnChartMode);
                    }

                    ViewDimensions = null;
                    ViewMeasures = null;
                }

                return;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmMain.OpenCustomReport", "");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Saves the layout shown on the active tab. With blnSaveAsInFile true, a save dialog picks
        /// any path and the current view path is cleared. With false, the user names the report and
        /// it is stored in the views folder as the current view.
        /// </summary>
        private void SaveOLAPViewFile(bool blnSaveAsInFile)
        {
            try
            {
                cViewFields columnDimensions = new cViewFields();
                cViewFields columnMeasures = new cViewFields();
                string reportName = "";

                TDimensions olapControlDimensions = null;
                TMeasures olapControlMeasures = null;
                string newFilePath = "";
                bool isChartMode = false;

                // The tab caption, compared exactly and case-sensitively, decides whether the
                // chart's or the grid's dimensions and measures are saved.
                if (Operators.CompareString(tcOLAP.SelectedTab.Text, "Chart",false) == 0)
                {
                    olapControlDimensions = TolapChart1.Dimensions;
                    olapControlMeasures = TolapChart1.Measures;
                    isChartMode = true;
                }
                else if (Operators.CompareString(tcOLAP.SelectedTab.Text, "Grid",false) == 0)
                {
                    olapControlDimensions = TolapGrid1.Dimensions;
                    olapControlMeasures = TolapGrid1.Measures;
                    isChartMode = false;
                }

                // Collect all object names
                foreach (TDimension objDimension in olapControlDimensions)
                {
                    foreach (THierarchy objHierarchySelected in objDimension.Hierarchies)
                    {
                        // Only hierarchies whose state is neither hsNone nor hsInitialized are
                        // saved.
                        if ((objHierarchySelected.State != THierarchyState.hsNone) & (objHierarchySelected.State != THierarchyState.hsInitialized))
                        {
                            cViewField tmpCubeColHierarchy = new cViewField();

                            tmpCubeColHierarchy.DisplayName = objHierarchySelected.DisplayName;
                            // Need to work out if we are a column or a row variable by check against the TOLAP control
                            if (objDimension.Grid.AxesLayout.ColumnAxis.Contains(objHierarchySelected))
                            {
                                // IndexNumber is the hierarchy's position on its axis, so a
                                // reopened view can restore the column and row order. A hierarchy
                                // on neither axis keeps cViewField's initial IsColumnField and
                                // IndexNumber.
                                tmpCubeColHierarchy.IsColumnField = true;
                                tmpCubeColHierarchy.IndexNumber = objDimension.Grid.AxesLayout.ColumnAxis.IndexOf(objHierarchySelected);
                            }
                            else if (objDimension.Grid.AxesLayout.RowAxis.Contains(objHierarchySelected))
                            {
                                tmpCubeColHierarchy.IsColumnField = false;
                                tmpCubeColHierarchy.IndexNumber = objDimension.Grid.AxesLayout.RowAxis.IndexOf(objHierarchySelected);
                            }

                            // Hierarchies with the same display name in different dimensions
                            // collapse to the first one found.
                            if ((columnDimensions.dicList.Contains(tmpCubeColHierarchy.DisplayName) == false))
                            {
                                columnDimensions.dicList.Add(tmpCubeColHierarchy, tmpCubeColHierarchy.DisplayName);
                            }
                        }
                    }
                }

                foreach (TMeasure cubeMeasure in olapControlMeasures)
                {
                    // Inactive measures are left out of the saved view.
                    if (cubeMeasure.IsActive == true)
                    {
                        // MeasurePosition comes from the grid's axes layout, so every saved
                        // measure gets the same value, stored as an int.
                        int cubeMeasurePosition = (int)cubeMeasure.Grid.AxesLayout.MeasurePosition;

                        cViewField tmpCubeMeasure = new cViewField();
                        tmpCubeMeasure.DisplayName = cubeMeasure.DisplayName;
                        tmpCubeMeasure.MeasurePosition = cubeMeasurePosition;

                        // For measures, IsColumnField holds the inverse of Visible: a hidden
                        // measure is saved as true.
                        if (cubeMeasure.Visible == false)
                        {
                            tmpCubeMeasure.IsColumnField = true;
                        }
                        else
                        {
                            tmpCubeMeasure.IsColumnField = false;
                        }

                        if (isChartMode == true)
                        {
                            // The index is the measure's place in the control's measure list, not
                            // its place on an axis.
                            tmpCubeMeasure.IndexNumber = TolapChart1.Measures.IndexOf(cubeMeasure);
                        }
                        else
                        {
                            tmpCubeMeasure.IndexNumber = TolapGrid1.Measures.IndexOf(cubeMeasure);
                        }

                        if ((columnMeasures.dicList.Contains(tmpCubeMeasure.DisplayName) == false))
                        {
                            columnMeasures.dicList.Add(tmpCubeMeasure, tmpCubeMeasure.DisplayName);
                        }
                    }
                }

                // Nothing is written, and the current view path is left alone, unless at least one
                // dimension and one measure were collected.
                if (((columnDimensions.dicList.Count > 0) & (columnMeasures.dicList.Count > 0)))
                {
                    if (((blnSaveAsInFile)))
                    {
                        // Save the report configuration as a file definition
                        newFilePath = ShowSaveReportViewToFile();
                        CurrentViewFilePath = "";
                    }
                    else
                    {
                        // The name is read from the modal dialog before it is disposed. Reading it
                        // after disposal would lose the value.
                        My.MyProject.Forms.frmReportName.ShowDialog();
                        reportName = My.MyProject.Forms.frmReportName.strReportName;
                        My.MyProject.Forms.frmReportName.Dispose();

                        // For example, report name "Sales" becomes the views folder path followed
                        // by "Sales.olapreport". An existing file with that name is deleted first;
                        // Cancel gives no name and no path.
                        newFilePath = reportName == "" ? "" : mFunctions.GetOSAViewsFolder() + reportName + ".olapreport";
                        
                        if (My.MyProject.Computer.FileSystem.FileExists(newFilePath))
                        {
                            My.MyProject.Computer.FileSystem.DeleteFile(newFilePath);
                        }

                        // On Cancel, this sets the current view path to an empty string.
                        CurrentViewFilePath = newFilePath;
                    }

                    // An empty path from a cancelled dialog or name prompt means no file is
                    // written.
                    if ((newFilePath != ""))
                    {
                        this.SaveCustomReport(newFilePath, ref columnDimensions, ref columnMeasures, isChartMode);
                    }
                }

                columnDimensions = null;
                columnMeasures = null;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.SaveOLAPViewFile", "");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Writes the view as XML to strFullReportPath, replacing any file already there. The two
        /// collections are only read here, not reassigned. An empty path writes nothing.
        /// </summary>
        public void SaveCustomReport(string strFullReportPath, ref cViewFields colHierarchy, ref cViewFields colMeasure, bool blnChartMode)
        {
            try
            { 
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                string strTableName = "";
                string strDBPath = "";

                if ((strFullReportPath ?? "") != "")
                {
                    // Set the document version
                    xmlDoc.AppendChild(xmlDoc.CreateProcessingInstruction("xml", "version=\"1.0\""));

                    // Add the root element to the document
                    System.Xml.XmlElement rootElement = xmlDoc.CreateElement("OSAVIEW");
                    System.Xml.XmlAttribute xmlns = xmlDoc.CreateAttribute("xmlns");
                    System.Xml.XmlAttribute xmlnsxsi = xmlDoc.CreateAttribute("xmlns:xsi");
                    System.Xml.XmlAttribute xsischemaLocation = xmlDoc.CreateAttribute("xsi:schemaLocation");
                    rootElement.SetAttribute("xmlns", "http://www.lorsarix.com/xml");
                    rootElement.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                    rootElement.SetAttribute("xsi:schemaLocation", "http://www.lorsarix.com/xml/SCOREPORTS.xsd");
                    xmlDoc.AppendChild(rootElement);

                    // Save the Table and Path Information
                    rootElement = xmlDoc.CreateElement("VIEWSCHEMA");

                    // DB and table come from the selected cube. In offline mode with no selection,
                    // DB is the offline cube file and the table stays empty. With neither, both
                    // stay empty.
                    if (objSelectedFields != null)
                    {
                        strTableName = objSelectedFields.TableName;
                        strDBPath = objSelectedFields.DBPathOrLocation;
                    }
                    else if (IsOfflineCubeMode)
                    {
                        strDBPath = OfflineCubeFilePath;
                    }

                    System.Xml.XmlNode NewNode = rootElement.AppendChild(xmlDoc.CreateElement("DB"));
                    NewNode.InnerText = strDBPath;

                    NewNode = rootElement.AppendChild(xmlDoc.CreateElement("Table"));
                    NewNode.InnerText = strTableName;

                    NewNode = rootElement.AppendChild(xmlDoc.CreateElement("Source"));
                    // Negating the 1 or 0 gives "-1" for chart mode and "0" for grid mode.
                    // OpenCustomReport treats any non-zero value as chart mode.
                    NewNode.InnerText = Conversions.ToString(-(blnChartMode ? 1 : 0));

                    // The block is built detached and then appended as a deep copy. DB, Table and
                    // Source must stay in this order because they are read back by position.
                    xmlDoc.DocumentElement.AppendChild(rootElement.CloneNode(true));

                    // Save Columns
                    if (colHierarchy.dicList.Count > 0)
                    {
                        rootElement = xmlDoc.CreateElement("DIMENSIONS");

                        // Save each property
                        foreach (cViewField kvpValue in colHierarchy.dicList)
                        {
                            cViewField objSavedField = kvpValue;
                            if (objSavedField != null)
                            {
                                NewNode = rootElement.AppendChild(xmlDoc.CreateElement("DIMENSION"));
                                NewNode.InnerText = objSavedField.ToText();
                            }
                        }

                        xmlDoc.DocumentElement.AppendChild(rootElement.CloneNode(true));
                    }

                    // Save Measures
                    if (colMeasure.dicList.Count > 0)
                    {
                        rootElement = xmlDoc.CreateElement("MEASURES");

                        // Save each property
                        foreach (cViewField kvpValue in colMeasure.dicList)
                        {
                            cViewField objSavedField = kvpValue;
                            if (objSavedField != null)
                            {
                                NewNode = rootElement.AppendChild(xmlDoc.CreateElement("MEASURE"));
                                NewNode.InnerText = objSavedField.ToText();
                            }
                        }

                        xmlDoc.DocumentElement.AppendChild(rootElement.CloneNode(true));
                    }

                    xmlDoc.Save(strFullReportPath);
                }

                return;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.SaveCustomReport", "");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The Exit menu item runs the full shutdown sequence.
        /// </summary>
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SubEnd();
        }

        /// <summary>
        /// Releases forms and OLAP state in order. Grid and chart are reset and their trees cleared
        /// before the controls are disposed. The cube's data source is detached before the cube is
        /// disposed. The form itself is disposed near the end. Each step runs through ResumeNext,
        /// so one failure does not stop the rest, and the error object is cleared at the end.
        /// </summary>
        private void SubEnd()
        {
            ProjectData.ClearProjectError();

            // Each form is checked through its m_ backing field, so a form never opened is not
            // created just to be set to null.
            ResumeNext(() => { if (My.MyProject.Forms.m_frmErrorReport != null) { My.MyProject.Forms.frmErrorReport = null; } });
            ResumeNext(() => { if (My.MyProject.Forms.m_frmFavorites != null) { My.MyProject.Forms.frmFavorites = null; } });
            ResumeNext(() => { if (My.MyProject.Forms.m_frmReportName != null) { My.MyProject.Forms.frmReportName = null; } });
            ResumeNext(() => { if (My.MyProject.Forms.m_frmViews != null) { My.MyProject.Forms.frmViews = null; } });

            ResumeNext(() => CurrentViewFilePath = "");
            ResumeNext(() => OfflineCubeFilePath = "");

            ResumeNext(() => this.ResetGrid());
            ResumeNext(() => this.ResetChart());
            ResumeNext(() => TolapChart1.CubeStructureTree.Nodes.Clear());
            ResumeNext(() => TolapGrid1.CubeStructureTree.Nodes.Clear());
            ResumeNext(() => TolapCube1.DataSource = null);

            ResumeNext(() => TolapGrid1.Dispose());
            ResumeNext(() => TolapChart1.Dispose());
            ResumeNext(() => TolapCube1.Dispose());

            ResumeNext(() => this.Dispose());
            ResumeNext(() => objSelectedFields = null);

            Information.Err().Clear();
        }

        /// <summary>
        /// Runs one statement and records any exception as the project error instead of rethrowing,
        /// like resume-next error handling. Each failure replaces the error recorded before it.
        /// </summary>
        private static void ResumeNext(Action statement)
        {
            try
            {
                statement();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
            }
        }
    }
}
