/*
 * Adds date-part hierarchies to the OLAP cube and lays out the grid and chart controls from lists
 * of view fields. ShowReportGridDynamic and ShowReportChartDynamic each clear their control first,
 * through ResetGrid or ResetChart, and then, between BeginUpdate and EndUpdate, look up each
 * hierarchy and measure by display name and pivot it into the row or column area. Names with no
 * match on the control are skipped. The blnChartMode flag swaps which area IsColumnField selects.
 * Errors go to the global error handler and are not rethrown.
 */
namespace LorsaRix.OLAP.Client
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using LorsaRix.OLAP.Helper;
    using RadarSoft.Common;
    using RadarSoft.WinForms;
    using RadarSoft.WinForms.Desktop;
    using RadarSoft.WinForms.Grid;
    using RadarSoft.WinForms.GridChart;
    using System.Data;
    using System.Windows.Forms;

    public partial class frmMain : Form
    {
        /// <summary>
        /// Registers nine hierarchies over the date field strFieldName, all under strFieldCaption,
        /// each named as a date part plus the caption. For a caption of "Order Date", the first is
        /// "Year - Order Date" and the last is "Hour - Order Date". Mytable is passed by ref but is
        /// not reassigned here.
        /// </summary>
        private void AddDateHierarchy(string strFieldName, string strFieldCaption, ref DataTable Mytable)
        {
            checked
            {
                TolapCube1.AddBIHierarchy(strFieldCaption, Mytable, "Year - " + strFieldCaption, strFieldName,
                    TBIMembersType.Year);
                TolapCube1.AddBIHierarchy(strFieldCaption, Mytable, "Quarter - " + strFieldCaption, strFieldName,
                    TBIMembersType.Quarter);
                TolapCube1.AddBIHierarchy(strFieldCaption, Mytable, "Month - " + strFieldCaption, strFieldName,
                    TBIMembersType.Month);
                TolapCube1.AddBIHierarchy(strFieldCaption, Mytable, "Day of the Week - " + strFieldCaption, strFieldName,
                    TBIMembersType.DayOfWeek);
                TolapCube1.AddBIHierarchy(strFieldCaption, Mytable, "Day of the Month - " + strFieldCaption,
                    strFieldName, TBIMembersType.DayOfMonth);
                TolapCube1.AddBIHierarchy(strFieldCaption, Mytable, "Day of the Year - " + strFieldCaption, strFieldName,
                    TBIMembersType.DayOfYear);
                TolapCube1.AddBIHierarchy(strFieldCaption, Mytable, "Week Of the year - " + strFieldCaption, strFieldName,
                    TBIMembersType.Week);
                TolapCube1.AddBIHierarchy(strFieldCaption, Mytable, "Month Number - " + strFieldCaption, strFieldName,
                    TBIMembersType.MonthNumber);
                TolapCube1.AddBIHierarchy(strFieldCaption, Mytable, "Hour - " + strFieldCaption, strFieldName,
                    TBIMembersType.Hour);
                // The composite uses only five of the nine hierarchies, in this order, and refers
                // to them by the same name strings built above. A caption changed in one place has
                // to be changed in both.
                IList<string> hierarchies = new string[] {
                "Year - " + strFieldCaption,
                "Quarter - " + strFieldCaption,
                "Month - " + strFieldCaption,
                "Day of the Month - " + strFieldCaption,
                "Hour - " + strFieldCaption
             };
                // The caption serves as both the first and the second argument.
                TolapCube1.MakeUpCompositeHierarchy(strFieldCaption, strFieldCaption, hierarchies);
            }
        }
        private void TolapCube1_OnCalculateField(object Sender, TCalculateFieldArgs e)
        {
        }
        /// <summary>
        /// Loading from favorites goes through the same routine as opening a cube schema file.
        /// </summary>
        private void LoadFromFavoritesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenCubeSchemaFile();
        }
        /// <summary>
        /// Clears the grid by pivoting every hierarchy of every dimension out of both the column
        /// and the row area, then hides every measure. Each call has its own empty catch, so a
        /// failure for one hierarchy or one area is discarded and the rest are still processed.
        /// </summary>
        private void ResetGrid()
        {
            foreach (TDimension dim in ((TCustomOLAPControl)this.TolapGrid1).Dimensions)
            {
                foreach (THierarchy hierarchy in dim.Hierarchies)
                {
                    try
                    {
                        ((TCustomOLAPControl)this.TolapGrid1).PivotingOut(hierarchy, TLayoutArea.laColumn);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        ((TCustomOLAPControl)this.TolapGrid1).PivotingOut(hierarchy, TLayoutArea.laRow);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // On the grid, measures are only hidden. ResetChart instead pivots them out of both
            // areas.
            foreach (TMeasure measure in ((TCustomOLAPControl)this.TolapGrid1).Measures)
            {
                try
                {
                    measure.Visible = false;
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Same clearing pass as ResetGrid, but run on TolapChart1. Measures are pivoted out of the
        /// column and row areas rather than hidden, and each attempt fails silently on its own.
        /// </summary>
        private void ResetChart()
        {
            TOLAPChart chart = this.TolapChart1;

            foreach (TDimension dim in ((TCustomOLAPControl)chart).Dimensions)
            {
                foreach (THierarchy hierarchy in dim.Hierarchies)
                {
                    try
                    {
                        ((TCustomOLAPControl)chart).PivotingOut(hierarchy, TLayoutArea.laColumn);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        ((TCustomOLAPControl)chart).PivotingOut(hierarchy, TLayoutArea.laRow);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            foreach (TMeasure measure in ((TCustomOLAPControl)chart).Measures)
            {
                try
                {
                    chart.PivotingOut(measure, TLayoutArea.laColumn);
                }
                catch (Exception)
                {
                }
                try
                {
                    chart.PivotingOut(measure, TLayoutArea.laRow);
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Rebuilds the chart layout from colHierarchy and colMeasure, matching entries to chart
        /// hierarchies and measures by DisplayName.
        /// </summary>
        public void ShowReportChartDynamic(cViewFields colHierarchy, cViewFields colMeasure, bool blnChartMode)
        {
            try
            {
                // Clearing runs before BeginUpdate, so its pivot changes fall outside the update
                // bracket that the placements below use.
                ResetChart();
                ((TCustomOLAPControl)TolapChart1).BeginUpdate();
                try
                {
                foreach (cViewField ModelField in colHierarchy.dicList)
                {
                    // Null entries in the hierarchy list are skipped.
                    if (object.ReferenceEquals(ModelField, null) == false)
                    {
                        THierarchy dimensionUI = ((TCustomOLAPControl)TolapChart1).Dimensions.FindHierarchyByDisplayName(ModelField.DisplayName);
                        if (object.ReferenceEquals(dimensionUI, null) == false)
                        {
                            // In chart mode, a row field goes to the end of the row area and a
                            // column field to the front of the column area. Otherwise the two are
                            // swapped: a field with IsColumnField true ends up last in the row
                            // area.
                            if (blnChartMode == true)
                            {
                                if (ModelField.IsColumnField == false)
                                {
                                    ((TCustomOLAPControl)TolapChart1).PivotingLast(dimensionUI, TLayoutArea.laRow);
                                }
                                else
                                {
                                    ((TCustomOLAPControl)TolapChart1).PivotingFirst(dimensionUI, TLayoutArea.laColumn);
                                }
                            }
                            else
                            {
                                if (ModelField.IsColumnField == true)
                                {
                                    ((TCustomOLAPControl)TolapChart1).PivotingLast(dimensionUI, TLayoutArea.laRow);
                                }
                                else
                                {
                                    ((TCustomOLAPControl)TolapChart1).PivotingFirst(dimensionUI, TLayoutArea.laColumn);
                                }
                            }                        
                        }
                    }

                }
                // Unlike the hierarchy loop, this loop has no null check on the list entry before
                // reading DisplayName.
                foreach (cViewField ModelField in colMeasure.dicList)
                {
                    TMeasure mUI = ((TCustomOLAPControl)TolapChart1).Measures.FindByDisplayName(ModelField.DisplayName);
                    if (object.ReferenceEquals(mUI, null) == false)
                    {
                        // In chart mode, a measure not flagged as a column field goes to the
                        // column area and a flagged one to the row area. Outside chart mode every
                        // matched measure goes to the row area.
                        if (blnChartMode == true)
                        {
                            if (ModelField.IsColumnField == false)
                            {
                                TolapChart1.Pivoting(mUI, TLayoutArea.laColumn);
                            }
                            else
                            {
                                TolapChart1.Pivoting(mUI, TLayoutArea.laRow);
                            }
                        }
                        else
                        {
                            TolapChart1.Pivoting(mUI, TLayoutArea.laRow);
                        }
                        // The field's MeasurePosition is cast to the library enum and written to
                        // the axes layout reached through the measure's Grid. Each matched measure
                        // writes it again, so if they share one layout, the last measure in the
                        // list sets the value.
                        mUI.Grid.AxesLayout.MeasurePosition = (RadarSoft.Common.TMeasurePosition)ModelField.MeasurePosition;
                        // The measure is shown only after it has been placed.
                        mUI.Visible = true;
                    }
                }
                }
                finally
                {
                    ((TCustomOLAPControl)TolapChart1).EndUpdate();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // If any step after BeginUpdate throws, EndUpdate still runs before the error is
                // reported.
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmMain.ShowReportChartDynamic", "");
                // Clears the Err state set above once the handler has read it.
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Rebuilds the grid layout from colHierarchy and colMeasure. Unlike the chart version, it
        /// places each hierarchy at the explicit position IndexNumber. It has no null check on
        /// hierarchy list entries.
        /// </summary>
        public void ShowReportGridDynamic(cViewFields colHierarchy, cViewFields colMeasure, bool blnChartMode)
        {
            try
            {
                ResetGrid();
                ((TCustomOLAPControl)TolapGrid1).BeginUpdate();
                try
                {
                foreach (cViewField ModelField in colHierarchy.dicList)
                {
                    THierarchy dimensionUI = ((TCustomOLAPControl)TolapGrid1).Dimensions.FindHierarchyByDisplayName(ModelField.DisplayName);
                    if (object.ReferenceEquals(dimensionUI, null) == false)
                    {
                        // Outside chart mode, IsColumnField picks the area directly. In chart mode
                        // the areas are swapped, so a column field goes to rows. Either way,
                        // Convert.ToInt16 throws when IndexNumber cannot be converted or is
                        // outside -32768 to 32767, and that ends both loops.
                        if (blnChartMode == false)
                        {
                            if (ModelField.IsColumnField == false)
                            {
                                ((TCustomOLAPControl)TolapGrid1).Pivoting(dimensionUI, TLayoutArea.laRow, Convert.ToInt16(ModelField.IndexNumber));
                            }
                            else
                            {
                                ((TCustomOLAPControl)TolapGrid1).Pivoting(dimensionUI, TLayoutArea.laColumn, Convert.ToInt16(ModelField.IndexNumber));
                            }
                        }
                        else
                        {
                            if (ModelField.IsColumnField == true)
                            {
                                ((TCustomOLAPControl)TolapGrid1).Pivoting(dimensionUI, TLayoutArea.laRow, Convert.ToInt16(ModelField.IndexNumber));
                            }
                            else
                            {
                                ((TCustomOLAPControl)TolapGrid1).Pivoting(dimensionUI, TLayoutArea.laColumn, Convert.ToInt16(ModelField.IndexNumber));
                            }
                        }
                    }
                }
                // On the grid, measures are not pivoted to an area. They are only given a measure
                // position and made visible, the visibility undoing the hiding done by ResetGrid.
                foreach (cViewField ModelField in colMeasure.dicList)
                {
                    TMeasure mUI = ((TCustomOLAPControl)TolapGrid1).Measures.FindByDisplayName(ModelField.DisplayName);
                    if (object.ReferenceEquals(mUI, null) == false)
                    {
                        // As in the chart version, this writes the shared axes layout through the
                        // measure, so the last matching measure's position is the one that
                        // remains.
                        mUI.Grid.AxesLayout.MeasurePosition = (RadarSoft.Common.TMeasurePosition)ModelField.MeasurePosition;
                        mUI.Visible = true;
                    }
                }
                }
                finally
                {
                    ((TCustomOLAPControl)TolapGrid1).EndUpdate();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // If any step after BeginUpdate throws, EndUpdate still runs before the error is
                // reported.
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmMain.ShowReportGridDynamic", "");
                // Clears the Err state set above once the handler has read it.
                ProjectData.ClearProjectError();
            }
        }
    }
}
