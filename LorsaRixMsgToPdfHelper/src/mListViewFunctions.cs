/*
 * Sorts a ListView when a column header is clicked and shows the sort order in that header. The
 * click handler keeps the caller's reference to the sorting column, moves the "> " or "< " marker
 * onto the clicked header, and installs a new comparer for that column and order. The comparer
 * compares two rows by one cell's text, trying file sizes, numbers and dates before plain text.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace LorsaRix.MsgToPdfHelper
{
    public class mListViewFunctions
    {
        /// <summary>
        /// Both markers are exactly two characters long, because the click handler removes either
        /// one by cutting the first two characters.
        /// </summary>
        public const string SORT_ASCENDING = "> ";
        public const string SORT_DESCENDING = "< ";

        /// <summary>
        /// Sorts the list by a column, as a click on its header does: a new column sorts ascending,
        /// the sorting column again turns its order round. The order stands in front of the
        /// header's text ("> " ascending, "< " descending).
        /// </summary>
        public static void lvwBooks_ColumnClick(ref ListView lvList, ref ColumnHeader colSorting, int intColumn)
        {
            ColumnHeader colNew = lvList.Columns[intColumn];
            SortOrder enOrder = SortOrder.Ascending;
            // colSorting is the caller's record of the column sorted last; when it is null nothing
            // has been sorted yet, so the first click sorts ascending.
            if (colSorting != null)
            {
                // Only a second click on a column shown ascending turns it descending; a click on
                // a descending column, or on any other column, sorts ascending again.
                if (colNew == colSorting && colSorting.Text.StartsWith(SORT_ASCENDING))
                {
                    enOrder = SortOrder.Descending;
                }
                // The old marker is removed before the new one is added, so repeated clicks on the
                // same column swap the marker instead of stacking markers.
                if (colSorting.Text.StartsWith(SORT_ASCENDING) || colSorting.Text.StartsWith(SORT_DESCENDING))
                {
                    colSorting.Text = colSorting.Text.Substring(2);
                }
            }
            colSorting = colNew;
            colSorting.Text = (enOrder == SortOrder.Ascending ? SORT_ASCENDING : SORT_DESCENDING) + colSorting.Text;
            // A new comparer is set on each click because it carries the column and the order;
            // Sort then reorders the items with it.
            lvList.ListViewItemSorter = new cListViewComparer(intColumn, enOrder);
            lvList.Sort();
        }

        /// <summary>
        /// Compares two rows by the text of one column: as numbers, sizes or dates where both are,
        /// else as text.
        /// </summary>
        private class cListViewComparer : IComparer
        {
            private readonly int intColumn;
            private readonly SortOrder enOrder;

            public cListViewComparer(int intSortColumn, SortOrder enSortOrder)
            {
                intColumn = intSortColumn;
                enOrder = enSortOrder;
            }

            private static string CellText(object objItem, int intIndex)
            {
                ListViewItem objRow = (ListViewItem)objItem;
                // A row with fewer subitems than the column index sorts as if its cell were empty.
                return intIndex < objRow.SubItems.Count ? objRow.SubItems[intIndex].Text : "";
            }

            private static double SizeValue(string strText)
            {
                // Only a number, one space and a unit are accepted, and the unit's position in the
                // list is its power of 1024, so "12 KB" gives 12288 and "1.5 MB" gives 1572864;
                // anything else gives NaN.
                string[] arrParts = strText.Split(' ');
                double dblValue;
                if (arrParts.Length != 2 || !double.TryParse(arrParts[0], out dblValue))
                {
                    return double.NaN;
                }
                int intUnit = Array.IndexOf(new[] { "bytes", "KB", "MB", "GB" }, arrParts[1]);
                return intUnit < 0 ? double.NaN : dblValue * Math.Pow(1024, intUnit);
            }

            public int Compare(object x, object y)
            {
                string strX = CellText(x, intColumn);
                string strY = CellText(y, intColumn);
                int intResult;
                double dblX = SizeValue(strX), dblY = SizeValue(strY);
                // The tests run in order: sizes, numbers, dates, then case-insensitive text. A
                // pair falls through to a later test when either cell fails an earlier one, so "12
                // KB" against "5" compares as text.
                if (!double.IsNaN(dblX) && !double.IsNaN(dblY))
                {
                    intResult = dblX.CompareTo(dblY);
                }
                else if (Information.IsNumeric(strX) && Information.IsNumeric(strY))
                {
                    intResult = Convert.ToDouble(strX).CompareTo(Convert.ToDouble(strY));
                }
                else if (Information.IsDate(strX) && Information.IsDate(strY))
                {
                    intResult = DateTime.Compare(Convert.ToDateTime(strX), Convert.ToDateTime(strY));
                }
                else
                {
                    intResult = string.Compare(strX, strY, StringComparison.CurrentCultureIgnoreCase);
                }
                // Descending order negates the result instead of swapping the arguments.
                return enOrder == SortOrder.Descending ? -intResult : intResult;
            }
        }
    }
}
