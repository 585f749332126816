#pragma warning disable 1591

using LorsaRix.OLAP.Helper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RadarSoft.Common;
using RadarSoft.WinForms;

namespace LorsaRix.OLAP.Client
{
    public partial class frmMain : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Applies the stored export settings to the grid, then to the chart. A property whose
        /// value is missing or can't be converted keeps its current value.
        /// </summary>
        private void ReadSettingsFromRegistry()
        {
            // Every setting is applied on its own; a failing one is skipped and the rest still load.
            global::System.Action<global::System.Action> resumeNext = step =>
            {
                // Every exception is swallowed, whether from reading, converting or setting the
                // value, and nothing is reported.
                try
                {
                    step();
                }
                catch (global::System.Exception)
                {
                }
            };

            // A failure while checking the key counts as a missing key.
            bool keyExists;
            try
            {
                keyExists = mRegFunctions.KeyExists(global::Microsoft.Win32.RegistryHive.CurrentUser, "Software\\LorsaRix\\OLAPStatisticsReporting\\GridSettings");
            }
            catch (global::System.Exception)
            {
                keyExists = false;
            }
            // Only the grid key is checked. When it is missing, the current grid and chart values
            // are written first, so the reads below find every name and set back what the controls
            // already show.
            if (!keyExists)
            {
                // SaveSettingsToRegistry reports its own failures and does not throw here. The
                // reads still run, and each name that can't be read is skipped.
                resumeNext(() => SaveSettingsToRegistry());
            }

            // The lambdas capture this local, so every step targets the grid assigned at this
            // point.
            var grid = TolapGrid1;
            // The cast does not check the range: any stored integer becomes the enum value, even
            // one with no named member.
            resumeNext(() => grid.OLAPExport.Skin = (TSkinType)Conversions.ToInteger(ReadGridSettings("Skin")));
            resumeNext(() => grid.OLAPExport.Options.Author = Conversions.ToString(ReadGridSettings("Author")));
            resumeNext(() => grid.OLAPExport.Options.Title = Conversions.ToString(ReadGridSettings("Title")));
            resumeNext(() => grid.OLAPExport.Options.PageOrientation = (TPageOrientation)Conversions.ToInteger(ReadGridSettings("PageOrientation")));
            resumeNext(() => grid.OLAPExport.Options.PageBreakeMode = (TPageBreakMode)Conversions.ToInteger(ReadGridSettings("PageBreakeMode")));
            // Conversions.ToBoolean reads back the "True"/"False" text that ToString wrote.
            resumeNext(() => grid.OLAPExport.Options.PrintColCaptions = Conversions.ToBoolean(ReadGridSettings("PrintColCaptions")));
            resumeNext(() => grid.OLAPExport.Options.PrintRowCaptions = Conversions.ToBoolean(ReadGridSettings("PrintRowCaptions")));
            resumeNext(() => grid.OLAPExport.Options.Unit = (TMeasureUnits)Conversions.ToInteger(ReadGridSettings("Unit")));
            // StringAlignment integers are 0 Near, 1 Center and 2 Far, as written by
            // subSaveExportSettings.
            resumeNext(() => grid.OLAPExport.Options.CellCaptionView.AlignLine = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadGridSettings("CellCaptionView.AlignLine")));
            resumeNext(() => grid.OLAPExport.Options.CellCaptionView.AlignText = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadGridSettings("CellCaptionView.AlignText")));
            // FromArgb restores the alpha as well: -65536 gives A=255, R=255, G=0, B=0.
            resumeNext(() => grid.OLAPExport.Options.CellCaptionView.Background = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellCaptionView.Background"))));
            resumeNext(() => grid.OLAPExport.Options.CellCaptionView.BorderColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellCaptionView.BorderColor"))));
            // GetFontFromString reads the text FontToString wrote. If it throws, the view keeps
            // its font.
            resumeNext(() => grid.OLAPExport.Options.CellCaptionView.Font = GetFontFromString(Conversions.ToString(ReadGridSettings("CellCaptionView.Font"))));
            resumeNext(() => grid.OLAPExport.Options.CellCaptionView.Font = GetFontFromString(Conversions.ToString(ReadGridSettings("CellCaptionView.Font"))));
            resumeNext(() => grid.OLAPExport.Options.CellCaptionView.ForeColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellCaptionView.ForeColor"))));
            // Each of the six cell views reads the same six names under its own prefix.
            resumeNext(() => grid.OLAPExport.Options.CellDataTotalView.AlignLine = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadGridSettings("CellDataTotalView.AlignLine")));
            resumeNext(() => grid.OLAPExport.Options.CellDataTotalView.AlignText = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadGridSettings("CellDataTotalView.AlignText")));
            resumeNext(() => grid.OLAPExport.Options.CellDataTotalView.Background = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellDataTotalView.Background"))));
            resumeNext(() => grid.OLAPExport.Options.CellDataTotalView.BorderColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellDataTotalView.BorderColor"))));
            resumeNext(() => grid.OLAPExport.Options.CellDataTotalView.Font = GetFontFromString(Conversions.ToString(ReadGridSettings("CellDataTotalView.Font"))));
            resumeNext(() => grid.OLAPExport.Options.CellDataTotalView.ForeColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellDataTotalView.ForeColor"))));
            resumeNext(() => grid.OLAPExport.Options.CellDataView.AlignLine = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadGridSettings("CellDataView.AlignLine")));
            resumeNext(() => grid.OLAPExport.Options.CellDataView.AlignText = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadGridSettings("CellDataView.AlignText")));
            resumeNext(() => grid.OLAPExport.Options.CellDataView.Background = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellDataView.Background"))));
            resumeNext(() => grid.OLAPExport.Options.CellDataView.BorderColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellDataView.BorderColor"))));
            resumeNext(() => grid.OLAPExport.Options.CellDataView.Font = GetFontFromString(Conversions.ToString(ReadGridSettings("CellDataView.Font"))));
            resumeNext(() => grid.OLAPExport.Options.CellDataView.ForeColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellDataView.ForeColor"))));
            resumeNext(() => grid.OLAPExport.Options.CellGroupView.AlignLine = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadGridSettings("CellGroupView.AlignLine")));
            resumeNext(() => grid.OLAPExport.Options.CellGroupView.AlignText = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadGridSettings("CellGroupView.AlignText")));
            resumeNext(() => grid.OLAPExport.Options.CellGroupView.Background = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellGroupView.Background"))));
            resumeNext(() => grid.OLAPExport.Options.CellGroupView.BorderColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellGroupView.BorderColor"))));
            resumeNext(() => grid.OLAPExport.Options.CellGroupView.Font = GetFontFromString(Conversions.ToString(ReadGridSettings("CellGroupView.Font"))));
            resumeNext(() => grid.OLAPExport.Options.CellGroupView.ForeColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellGroupView.ForeColor"))));
            resumeNext(() => grid.OLAPExport.Options.CellMemberTotalView.AlignLine = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadGridSettings("CellMemberTotalView.AlignLine")));
            resumeNext(() => grid.OLAPExport.Options.CellMemberTotalView.AlignText = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadGridSettings("CellMemberTotalView.AlignText")));
            resumeNext(() => grid.OLAPExport.Options.CellMemberTotalView.Background = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellMemberTotalView.Background"))));
            resumeNext(() => grid.OLAPExport.Options.CellMemberTotalView.BorderColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellMemberTotalView.BorderColor"))));
            resumeNext(() => grid.OLAPExport.Options.CellMemberTotalView.Font = GetFontFromString(Conversions.ToString(ReadGridSettings("CellMemberTotalView.Font"))));
            resumeNext(() => grid.OLAPExport.Options.CellMemberTotalView.ForeColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellMemberTotalView.ForeColor"))));
            resumeNext(() => grid.OLAPExport.Options.CellMemberView.AlignLine = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadGridSettings("CellMemberView.AlignLine")));
            resumeNext(() => grid.OLAPExport.Options.CellMemberView.AlignText = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadGridSettings("CellMemberView.AlignText")));
            resumeNext(() => grid.OLAPExport.Options.CellMemberView.Background = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellMemberView.Background"))));
            resumeNext(() => grid.OLAPExport.Options.CellMemberView.BorderColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellMemberView.BorderColor"))));
            resumeNext(() => grid.OLAPExport.Options.CellMemberView.Font = GetFontFromString(Conversions.ToString(ReadGridSettings("CellMemberView.Font"))));
            resumeNext(() => grid.OLAPExport.Options.CellMemberView.ForeColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadGridSettings("CellMemberView.ForeColor"))));

            // The chart reads the same names as the grid through ReadChartSettings. A grid step
            // that failed does not stop these.
            var chart = TolapChart1;
            resumeNext(() => chart.OLAPExport.Skin = (TSkinType)Conversions.ToInteger(ReadChartSettings("Skin")));
            resumeNext(() => chart.OLAPExport.Options.Author = Conversions.ToString(ReadChartSettings("Author")));
            resumeNext(() => chart.OLAPExport.Options.Title = Conversions.ToString(ReadChartSettings("Title")));
            resumeNext(() => chart.OLAPExport.Options.PageOrientation = (TPageOrientation)Conversions.ToInteger(ReadChartSettings("PageOrientation")));
            resumeNext(() => chart.OLAPExport.Options.PageBreakeMode = (TPageBreakMode)Conversions.ToInteger(ReadChartSettings("PageBreakeMode")));
            resumeNext(() => chart.OLAPExport.Options.PrintColCaptions = Conversions.ToBoolean(ReadChartSettings("PrintColCaptions")));
            resumeNext(() => chart.OLAPExport.Options.PrintRowCaptions = Conversions.ToBoolean(ReadChartSettings("PrintRowCaptions")));
            resumeNext(() => chart.OLAPExport.Options.Unit = (TMeasureUnits)Conversions.ToInteger(ReadChartSettings("Unit")));
            resumeNext(() => chart.OLAPExport.Options.CellCaptionView.AlignLine = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadChartSettings("CellCaptionView.AlignLine")));
            resumeNext(() => chart.OLAPExport.Options.CellCaptionView.AlignText = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadChartSettings("CellCaptionView.AlignText")));
            resumeNext(() => chart.OLAPExport.Options.CellCaptionView.Background = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellCaptionView.Background"))));
            resumeNext(() => chart.OLAPExport.Options.CellCaptionView.BorderColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellCaptionView.BorderColor"))));
            resumeNext(() => chart.OLAPExport.Options.CellCaptionView.Font = GetFontFromString(Conversions.ToString(ReadChartSettings("CellCaptionView.Font"))));
            resumeNext(() => chart.OLAPExport.Options.CellCaptionView.ForeColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellCaptionView.ForeColor"))));
            resumeNext(() => chart.OLAPExport.Options.CellDataTotalView.AlignLine = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadChartSettings("CellDataTotalView.AlignLine")));
            resumeNext(() => chart.OLAPExport.Options.CellDataTotalView.AlignText = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadChartSettings("CellDataTotalView.AlignText")));
            resumeNext(() => chart.OLAPExport.Options.CellDataTotalView.Background = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellDataTotalView.Background"))));
            resumeNext(() => chart.OLAPExport.Options.CellDataTotalView.BorderColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellDataTotalView.BorderColor"))));
            resumeNext(() => chart.OLAPExport.Options.CellDataTotalView.Font = GetFontFromString(Conversions.ToString(ReadChartSettings("CellDataTotalView.Font"))));
            resumeNext(() => chart.OLAPExport.Options.CellDataTotalView.ForeColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellDataTotalView.ForeColor"))));
            resumeNext(() => chart.OLAPExport.Options.CellDataView.AlignLine = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadChartSettings("CellDataView.AlignLine")));
            resumeNext(() => chart.OLAPExport.Options.CellDataView.AlignText = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadChartSettings("CellDataView.AlignText")));
            resumeNext(() => chart.OLAPExport.Options.CellDataView.Background = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellDataView.Background"))));
            resumeNext(() => chart.OLAPExport.Options.CellDataView.BorderColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellDataView.BorderColor"))));
            resumeNext(() => chart.OLAPExport.Options.CellDataView.Font = GetFontFromString(Conversions.ToString(ReadChartSettings("CellDataView.Font"))));
            resumeNext(() => chart.OLAPExport.Options.CellDataView.ForeColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellDataView.ForeColor"))));
            resumeNext(() => chart.OLAPExport.Options.CellGroupView.AlignLine = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadChartSettings("CellGroupView.AlignLine")));
            resumeNext(() => chart.OLAPExport.Options.CellGroupView.AlignText = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadChartSettings("CellGroupView.AlignText")));
            resumeNext(() => chart.OLAPExport.Options.CellGroupView.Background = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellGroupView.Background"))));
            resumeNext(() => chart.OLAPExport.Options.CellGroupView.BorderColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellGroupView.BorderColor"))));
            resumeNext(() => chart.OLAPExport.Options.CellGroupView.Font = GetFontFromString(Conversions.ToString(ReadChartSettings("CellGroupView.Font"))));
            resumeNext(() => chart.OLAPExport.Options.CellGroupView.ForeColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellGroupView.ForeColor"))));
            resumeNext(() => chart.OLAPExport.Options.CellMemberTotalView.AlignLine = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadChartSettings("CellMemberTotalView.AlignLine")));
            resumeNext(() => chart.OLAPExport.Options.CellMemberTotalView.AlignText = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadChartSettings("CellMemberTotalView.AlignText")));
            resumeNext(() => chart.OLAPExport.Options.CellMemberTotalView.Background = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellMemberTotalView.Background"))));
            resumeNext(() => chart.OLAPExport.Options.CellMemberTotalView.BorderColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellMemberTotalView.BorderColor"))));
            resumeNext(() => chart.OLAPExport.Options.CellMemberTotalView.Font = GetFontFromString(Conversions.ToString(ReadChartSettings("CellMemberTotalView.Font"))));
            resumeNext(() => chart.OLAPExport.Options.CellMemberTotalView.ForeColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellMemberTotalView.ForeColor"))));
            resumeNext(() => chart.OLAPExport.Options.CellMemberView.AlignLine = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadChartSettings("CellMemberView.AlignLine")));
            resumeNext(() => chart.OLAPExport.Options.CellMemberView.AlignText = (global::System.Drawing.StringAlignment)Conversions.ToInteger(ReadChartSettings("CellMemberView.AlignText")));
            resumeNext(() => chart.OLAPExport.Options.CellMemberView.Background = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellMemberView.Background"))));
            resumeNext(() => chart.OLAPExport.Options.CellMemberView.BorderColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellMemberView.BorderColor"))));
            resumeNext(() => chart.OLAPExport.Options.CellMemberView.Font = GetFontFromString(Conversions.ToString(ReadChartSettings("CellMemberView.Font"))));
            resumeNext(() => chart.OLAPExport.Options.CellMemberView.ForeColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(ReadChartSettings("CellMemberView.ForeColor"))));

            // Leaves the VB Err object cleared on return.
            Information.Err().Clear();
        }
    }
}
