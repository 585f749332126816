using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RadarSoft.WinForms;
using RadarSoft.WinForms.Desktop;
using RadarSoft.WinForms.Grid;
using RadarSoft.WinForms.GridChart;
using LorsaRix.OLAP.Client.My;
using LorsaRix.OLAP.Helper;
using Microsoft.Win32;
namespace LorsaRix.OLAP.Client
{
    public partial class frmMain : Form
    {
        private bool ShowOpenOfflineCubeFile(string strCubeFilePath = "")
        {
            bool blSucceed = false;
            try
            {
                string strDateiPfad = "";
                // An empty argument means the user picks the file; any other value is opened
                // without a dialog.
                if (Operators.CompareString(strCubeFilePath, "", false) == 0)
                {
                    var argopenFileDialog1 = OpenFileDialog1;
                    argopenFileDialog1.Filter = "Offline Cube file (*.offlinecube)|*.offlinecube";
                    argopenFileDialog1.FilterIndex = 0;
                    argopenFileDialog1.Multiselect = false;
                    // Cancel leaves the path empty.
                    if (argopenFileDialog1.ShowDialog() == DialogResult.OK)
                        strDateiPfad = argopenFileDialog1.FileName;
                }
                else
                {
                    strDateiPfad = strCubeFilePath;
                }

                // Nothing is reset and false is returned when no path was chosen or the file does
                // not exist.
                if (Operators.CompareString(strDateiPfad, "", false) != 0)
                {
                    if (MyProject.Computer.FileSystem.FileExists(strDateiPfad))
                    {
                        {
                            var withBlock = this;
                            // The selected fields, view path and grid and chart layouts are
                            // cleared first so nothing from the previous cube or report view
                            // carries over to the new one.
                            withBlock.objSelectedFields = null;
                            withBlock.CurrentViewFilePath = "";
                            withBlock.OfflineCubeFilePath = strDateiPfad;
                            withBlock.ResetGrid();
                            withBlock.ResetChart();
                            // The cube is deactivated before loading and reactivated afterwards;
                            // grid and chart are bound and refreshed only once it is active again.
                            withBlock.TolapCube1.Active = false;
                            TolapCube1.Load(strDateiPfad);
                            TolapCube1.Active = true;
                            TolapGrid1.Cube = TolapCube1;
                            TolapGrid1.Refresh();
                            TolapChart1.Cube = TolapCube1;
                            TolapChart1.Refresh();
                            // Set last, so offline mode is flagged only after the load and binding
                            // have succeeded.
                            withBlock.IsOfflineCubeMode = true;
                        }

                        // Reached only when no step above threw; an exception leaves the result
                        // false.
                        blSucceed = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.ShowOpenOfflineCubeFile");
            }

            return blSucceed;
        }

        private void ShowOpenReportViewFromFile()
        {
            try
            {
                string strDateiPfad = "";
                {
                    var argopenFileDialog1 = OpenFileDialog1;
                    argopenFileDialog1.Filter = "OLAP Report View (*.olapreport)|*.olapreport";
                    argopenFileDialog1.FilterIndex = 0;
                    argopenFileDialog1.Multiselect = false;
                    if (argopenFileDialog1.ShowDialog() == DialogResult.OK)
                        strDateiPfad = argopenFileDialog1.FileName;
                }

                if (Operators.CompareString(strDateiPfad, "", false) != 0)
                {
                    if (MyProject.Computer.FileSystem.FileExists(strDateiPfad))
                    {
                        // Opening is handed over only for a chosen file that still exists.
                        OpenCustomReport(strDateiPfad);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.ShowOpenReportViewFromFile");
            }
        }

        private string ShowSaveReportViewToFile()
        {
            try
            {
                string strDateiPfad = "";
                {
                    var argsaveFileDialog1 = SaveFileDialog1;
                    argsaveFileDialog1.Filter = "OLAP Report View (*.olapreport)|*.olapreport";
                    argsaveFileDialog1.FilterIndex = 0;
                    // The dialog itself asks before an existing file is replaced.
                    argsaveFileDialog1.OverwritePrompt = true;
                    if (argsaveFileDialog1.ShowDialog() == DialogResult.OK)
                        strDateiPfad = argsaveFileDialog1.FileName;
                }

                // A cancelled dialog yields an empty path; callers must check it before saving.
                return strDateiPfad;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.ShowSaveReportViewToFile");
            }

            // Returned only after an error has been passed to the global handler.
            return null;
        }

        /// <summary>
/// Schreibt Daten in Registry des Client unter Software\LorsaRix für Grid Settings
/// </summary>
        private void WriteGridSettings(string strFieldName, string strValue)
        {
            // Settings are kept per user under the current-user hive.
            mRegFunctions.WriteToRegistry(RegistryHive.CurrentUser, @"Software\LorsaRix\OLAPStatisticsReporting\GridSettings", strFieldName, (object)strValue);
        }

        /// <summary>
/// Schreibt Daten in Registry des Client unter Software\LorsaRix für Chart Settings
/// </summary>
        private void WriteChartSettings(string strFieldName, string strValue)
        {
            mRegFunctions.WriteToRegistry(RegistryHive.CurrentUser, @"Software\LorsaRix\OLAPStatisticsReporting\ChartSettings", strFieldName, (object)strValue);
        }

        /// <summary>
/// Liest Registry Einträge von Software\LorsaRix für Grid Settings 
/// </summary>
/// <returns>Gibt gefunden Wert zurück</returns>
        private object ReadGridSettings(string strRegField)
        {
            string strVorgabe = "";
            // The empty string is passed as the default for a value that does not exist yet.
            object returnValue = mRegFunctions.ReadFromRegistry(RegistryHive.CurrentUser, @"Software\LorsaRix\OLAPStatisticsReporting\GridSettings", strRegField, ref strVorgabe);
            return returnValue;
        }

        /// <summary>
/// Liest Registry Einträge von Software\LorsaRix für Chart Settings 
/// </summary>
/// <returns>Gibt gefunden Wert zurück</returns>
        private object ReadChartSettings(string strRegField)
        {
            string strVorgabe = "";
            object returnValue = mRegFunctions.ReadFromRegistry(RegistryHive.CurrentUser, @"Software\LorsaRix\OLAPStatisticsReporting\ChartSettings", strRegField, ref strVorgabe);
            return returnValue;
        }

        /// <summary>
/// Konvertiert das Font mit diesem Format in ein String 
/// </summary>
/// <param name="oFont">Font Objekt</param>
/// <returns>Font string</returns>
        private string FontToString(Font oFont)
        {
            // The style field is the sum of four flags, each converted with Visual Basic rules
            // where true becomes -1, so bold plus italic gives -2 and a plain font gives 0.
            // Example: Arial, 9.75 pt, bold, points gives "Arial,9.75,-1,3"; the size always has a
            // decimal point, as the comma separates the parts.
            return oFont.FontFamily.Name + "," + 
                    oFont.SizeInPoints.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + 
                    Conversions.ToString(Conversions.ToInteger(oFont.Bold) + Conversions.ToInteger(oFont.Underline) + Conversions.ToInteger(oFont.Strikeout) + Conversions.ToInteger(oFont.Italic)) + "," + 
                    Conversions.ToString((int)oFont.Unit);
        }

        /// <summary>
/// String mit paar Information in das System.Drawing.Font konvertiert
/// </summary>
        private Font GetFontFromString(string strFontString)
        {
            object arrInfo = Strings.Split(strFontString, ",", -1, CompareMethod.Binary);
            // Only fields 0, 1 and 3 are read; the style field is skipped and every font comes
            // back regular. A string with fewer than four fields fails on the index lookup.
            return new Font(Conversions.ToString(NewLateBinding.LateIndexGet(arrInfo, new object[] {
                0
            }, null)), float.Parse(Conversions.ToString(NewLateBinding.LateIndexGet(arrInfo, new object[] {
                1
            }, null)), System.Globalization.CultureInfo.InvariantCulture), FontStyle.Regular, (GraphicsUnit)Conversions.ToInteger(NewLateBinding.LateIndexGet(arrInfo, new object[] {
                3
            }, null)));
        }
    }
}
