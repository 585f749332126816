using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.OLAP.Client
{
public partial class frmMain : System.Windows.Forms.Form
{

private bool _trialMode = true;

public frmMain()
{
FormClosing += frmMain_FormClosing;
Load += frmMain_Load;
Resize += frmMain_Resize;
CurrentViewFilePath = "";
OfflineCubeFilePath = "";
IsOfflineCubeMode = false;
InitializeComponent();
}

private void frmMain_Resize(object sender, EventArgs e)
{
			if (this.WindowState != FormWindowState.Minimized)
			{
				try { tcOLAP.Top = this.tsOLAP.Top + this.tsOLAP.Height; } catch { }
				try { tcOLAP.Left = 0; } catch { }
				try { tcOLAP.Width = this.Width - 6; } catch { }
				try { this.tcOLAP.Height = this.Height - this.tsOLAP.Top - this.tsOLAP.Height - 32; } catch { }

			Information.Err().Clear();
			}
}

private void tsOpenSchema_Click(object sender, EventArgs e)
{
OpenCubeSchemaFile();
}
private void OpenOLAPViewToolStripMenuItem_Click(object sender, EventArgs e)
{
OpenOLAPViewFile();
}
private void tsOpenView_Click(object sender, EventArgs e)
{
OpenOLAPViewFile();
}
private void SaveOLAPViewToolStripMenuItem_Click(object sender, EventArgs e)
{
SaveOLAPViewFile(false);
}
private void SaveOLAPViewAsToolStripMenuItem_Click(object sender, EventArgs e)
{
SaveOLAPViewFile(true);
}
private void EmptyChartGridToolStripMenuItem_Click(object sender, EventArgs e)
{
EmptyGridChartReset();
}
private void tsSaveView_Click(object sender, EventArgs e)
{
SaveOLAPViewFile(false);
}
private void SynchronizeChartGridToolStripMenuItem_Click(object sender, EventArgs e)
{
SynchronizeView();
}
private void tsSyncChartGrid_Click(object sender, EventArgs e)
{
SynchronizeView();
}
private void CloseCubeToolStripMenuItem_Click(object sender, EventArgs e)
{
objSelectedFields = null;
IsOfflineCubeMode = false;
CurrentViewFilePath = "";
OfflineCubeFilePath = "";
try { ResetGrid(); } catch { }
try { ResetChart(); } catch { }
try { TolapCube1.DataSource = null; } catch { }
try { TolapCube1.Active = false; } catch { }
Information.Err().Clear();
}

private void OpenCubeSchemaFile()
{
try {
 
LorsaRix.OLAP.Client.My.MyProject.Forms.frmFavorites.ShowDialog();
string strFilePath = LorsaRix.OLAP.Client.My.MyProject.Forms.frmFavorites.strSelectedSchemaPath;
LorsaRix.OLAP.Client.My.MyProject.Forms.frmFavorites = null;
if (!string.IsNullOrEmpty(strFilePath))
subLoadDB(strFilePath);

}
catch (Exception ex) {
ProjectData.SetProjectError(ex);
LorsaRix.OLAP.Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmMain.OpenCubeSchemaFile", "");
ProjectData.ClearProjectError(); }}

private void OpenOLAPViewFile()
{
try {
 
string strFilePath = "";
LorsaRix.OLAP.Client.My.MyProject.Forms.frmViews.IsOfflineCubeMode = IsOfflineCubeMode;
LorsaRix.OLAP.Client.My.MyProject.Forms.frmViews.ShowDialog();
strFilePath = LorsaRix.OLAP.Client.My.MyProject.Forms.frmViews.ViewFieldPath;
LorsaRix.OLAP.Client.My.MyProject.Forms.frmViews = null;
if (!string.IsNullOrEmpty(strFilePath))
{
OpenCustomReport(strFilePath);
}

}
catch (Exception ex) {
ProjectData.SetProjectError(ex);
LorsaRix.OLAP.Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.OpenOLAPViewFile", "");
ProjectData.ClearProjectError(); }}

/// <summary>
/// <para>Copies the active layout of the chart or the grid to the other view.</para>
/// </summary>
private void SynchronizeView()
{
try {
 
cViewFields objDimensionFields = new cViewFields();
cViewFields objMeasureFields = new cViewFields();
RadarSoft.WinForms.TDimensions objDimensions = null;
RadarSoft.WinForms.TMeasures objMeasures = null;
bool blnIsChart = false;
if (tcOLAP.SelectedTab.Text == "Chart")
{
objDimensions = TolapChart1.Dimensions;
objMeasures = TolapChart1.Measures;
blnIsChart = true;
}
else if (tcOLAP.SelectedTab.Text == "Grid")
{
objDimensions = TolapGrid1.Dimensions;
objMeasures = TolapGrid1.Measures;
blnIsChart = false;
}
foreach (RadarSoft.WinForms.TDimension objDimension in objDimensions)
{
foreach (RadarSoft.WinForms.THierarchy objHierarchy in objDimension.Hierarchies)
{
if (objHierarchy.State != RadarSoft.Common.THierarchyState.hsNotInitialized & objHierarchy.State != RadarSoft.Common.THierarchyState.hsInitialized)
{
cViewField objField = new cViewField();
objField.DisplayName = objHierarchy.DisplayName;
if (objDimension.Grid.AxesLayout.ColumnAxis.Contains(objHierarchy))
{
objField.IsColumnField = true;
objField.IndexNumber = objDimension.Grid.AxesLayout.ColumnAxis.IndexOf(objHierarchy);
}
else if (objDimension.Grid.AxesLayout.RowAxis.Contains(objHierarchy))
{
objField.IsColumnField = false;
objField.IndexNumber = objDimension.Grid.AxesLayout.RowAxis.IndexOf(objHierarchy);
}
if (!objDimensionFields.dicList.Contains(objField.DisplayName))
{
objDimensionFields.dicList.Add(objField, objField.DisplayName);
}
}
}
}
foreach (RadarSoft.WinForms.TMeasure objMeasure in objMeasures)
{
if (objMeasure.IsActive)
{
int intMeasurePosition = (int)objMeasure.Grid.AxesLayout.MeasurePosition;
cViewField objField = new cViewField();
objField.DisplayName = objMeasure.DisplayName;
objField.MeasurePosition = intMeasurePosition;
if (!objMeasure.Visible)
{
objField.IsColumnField = true;
}
else
{
objField.IsColumnField = false;
}
if (blnIsChart)
{
objField.IndexNumber = TolapChart1.Measures.IndexOf(objMeasure);
}
else
{
objField.IndexNumber = TolapGrid1.Measures.IndexOf(objMeasure);
}
if (!objMeasureFields.dicList.Contains(objField.DisplayName))
{
objMeasureFields.dicList.Add(objField, objField.DisplayName);
}
}
}
if (objDimensionFields.dicList.Count > 0 & objMeasureFields.dicList.Count > 0)
{
if (blnIsChart)
{
ShowReportGridDynamic(objDimensionFields, objMeasureFields, blnIsChart);
tcOLAP.SelectedIndex = 0;
}
else
{
ShowReportChartDynamic(objDimensionFields, objMeasureFields, blnIsChart);
tcOLAP.SelectedIndex = 1;
}
}
objDimensionFields = null;
objMeasureFields = null;

}
catch (Exception ex) {
ProjectData.SetProjectError(ex);
LorsaRix.OLAP.Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.SynchronizeView", "");
ProjectData.ClearProjectError(); }}

/// <summary>
/// <para>Purpose         : Clears view identifier and resets grid and chart</para>
/// </summary>
private void EmptyGridChartReset()
{
CurrentViewFilePath = "";
try { ResetGrid(); } catch { }
try { ResetChart(); } catch { }
Information.Err().Clear();
}

private void SaveUISettings()
{
string strGridPath = null;
string strChartPath = null;
try { strChartPath = LorsaRix.OLAP.Helper.mFileHandling.fncClearEndSlash(LorsaRix.OLAP.Helper.mFunctions.GetOSASettingsFolder()) + "\\ChartUISettings.uinterface"; } catch { }
try { strGridPath = LorsaRix.OLAP.Helper.mFileHandling.fncClearEndSlash(LorsaRix.OLAP.Helper.mFunctions.GetOSASettingsFolder()) + "\\GridUISettings.uinterface"; } catch { }
try { TolapGrid1.SaveAsXml(strGridPath); } catch { }
try { TolapChart1.SaveAsXml(strChartPath); } catch { }

Information.Err().Clear();
}

private void OpenUISettings()
{
string strGridPath = null;
string strChartPath = null;
try { strGridPath = LorsaRix.OLAP.Helper.mFileHandling.fncClearEndSlash(LorsaRix.OLAP.Helper.mFunctions.GetOSASettingsFolder()) + "\\GridUISettings.uinterface"; } catch { }
try { strChartPath = LorsaRix.OLAP.Helper.mFileHandling.fncClearEndSlash(LorsaRix.OLAP.Helper.mFunctions.GetOSASettingsFolder()) + "\\ChartUISettings.uinterface"; } catch { }
if (My.MyProject.Computer.FileSystem.FileExists(strGridPath))
{
try { TolapGrid1.LoadDockFrom(strGridPath); } catch { }
}

if (My.MyProject.Computer.FileSystem.FileExists(strChartPath))
{
try { TolapChart1.LoadDockFrom(strChartPath); } catch { }
}

Information.Err().Clear();
}

private void HelpDocumentationToolStripMenuItem_Click(object sender, EventArgs e)
{
LorsaRix.OLAP.Helper.mFunctions.OpenHelpPDFFile();
}
private void tsResetChartGrid_Click(object sender, EventArgs e)
{
EmptyGridChartReset();
}
private void VideoTourToolStripMenuItem_Click(object sender, EventArgs e)
{
LorsaRix.OLAP.Helper.mFunctions.GotoHomePage();
}
private void ContactUsToolStripMenuItem_Click(object sender, EventArgs e)
{
LorsaRix.OLAP.Helper.mFunctions.GotoKBSite();
}
private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
{
LorsaRix.OLAP.Helper.mFunctions.GotoKBSite();
}
private void LoadOfflineCubeToolStripMenuItem_Click(object sender, EventArgs e)
{
ShowOpenOfflineCubeFile("");
}
private void LoadReportViewFromFileToolStripMenuItem_Click(object sender, EventArgs e)
{
ShowOpenReportViewFromFile();
}
private void GenerateOfflineCubeToolStripMenuItem_Click(object sender, EventArgs e)
{
ShowSaveOfflineCubeToFile(false);
}
private void SaveCubeUncompressedToolStripMenuItem_Click(object sender, EventArgs e)
{
ShowSaveOfflineCubeToFile(true);
}
private string ShowSaveOfflineCubeToFile(bool blnUnCompressed = false)
{
string strFilePath = null;
try {
 
if (!TolapCube1.Active)
{
return "";
}

string strSelectedFile = "";
SaveFileDialog SaveFileDialog1 = this.SaveFileDialog1;
if (blnUnCompressed)
{
SaveFileDialog1.Filter = "Offline Uncompressed Cube file (*.offlinecube)|*.offlinecube";
}
else
{
SaveFileDialog1.Filter = "Offline Compressed Cube file (*.offlinecube)|*.offlinecube";
}

SaveFileDialog1.FilterIndex = 0;
SaveFileDialog1.OverwritePrompt = true;
if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
strSelectedFile = SaveFileDialog1.FileName;
SaveFileDialog1 = null;
strFilePath = strSelectedFile;
if (strSelectedFile != "")
{
if (!blnUnCompressed)
{
TolapCube1.SaveCompressed(strSelectedFile);
}
else
{
TolapCube1.SaveUncompressed(strSelectedFile);
}
}

}
catch (Exception ex) {
ProjectData.SetProjectError(ex);
LorsaRix.OLAP.Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.ShowSaveOfflineCubeToFile", "");
ProjectData.ClearProjectError(); }
return strFilePath;
}
}
}
