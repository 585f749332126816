/*
 * Turns the filter choices held in mMain.enFilterData into a query string of the form "SELECT
 * Subject FROM FOLDER WHERE ...", or an empty string when no filter is set. GetSQL joins the
 * keyword, sender, recipient and date conditions with AND, passing each text value through
 * EscapeSQL first. For a date filter it first calls GetTimePeriod, which writes dteStartDate and
 * dteEndDate back into the same shared filter data, and only then reads those dates to build the
 * range. TotalDays supplies month lengths for the "Last Month" range, and errors in GetSQL or
 * GetTimePeriod go to mErrorHandling and make that method return null.
 */
using System;
using LorsaRix.PstToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using static Microsoft.VisualBasic.Conversion;
using static Microsoft.VisualBasic.DateAndTime;
using static Microsoft.VisualBasic.Strings;


namespace LorsaRix.PstToPdf
{
    
    public sealed class mFilter
    {
        public static string strSQL = "";
        /// <summary>
        /// Builds the query from the current filter state. strAppSQLPart accumulates conditions,
        /// and each block prefixes " AND " only when something came before. Example: keyword "cat"
        /// with fIn 0 and fTo "bob" yields "SELECT Subject FROM FOLDER WHERE Subject LIKE '%cat%'
        /// AND To LIKE '%bob%'".
        /// </summary>
        public static string GetSQL()
        {
            try
            {
                string strAppSQL = "";
                string strDateSQL = "";
                string strAppSQLPart = "";

                Information.Err().Clear();

                // A null or empty keyword adds no condition at all, rather than matching
                // everything through LIKE '%%'.
                if (!string.IsNullOrEmpty(mMain.enFilterData.fKeyword))
                {
                    string keyword = EscapeSQL(mMain.enFilterData.fKeyword);
                    // fIn 0 searches Subject and 1 searches Body. Any other value searches both,
                    // wrapped in parentheses so the OR stays grouped when later conditions are
                    // ANDed on.
                    if (mMain.enFilterData.fIn == 0)
                    {
                        strAppSQLPart = $"Subject LIKE '%{keyword}%'";
                    }
                    else if (mMain.enFilterData.fIn == 1)
                    {
                        strAppSQLPart = $"Body LIKE '%{keyword}%'";
                    }
                    else
                    {
                        strAppSQLPart = $"(Subject LIKE '%{keyword}%' OR Body LIKE '%{keyword}%')";
                    }
                }

                if (!string.IsNullOrEmpty(mMain.enFilterData.fFrom))
                {
                    // A sender matches on either the address or the display name. The parentheses
                    // keep that OR from binding to neighbouring AND terms.
                    string from = EscapeSQL(mMain.enFilterData.fFrom);
                    if (strAppSQLPart != "")
                    {
                        strAppSQLPart = $"{strAppSQLPart} AND (SenderEmailAddress LIKE '%{from}%' OR SenderName LIKE '%{from}%')";
                    }
                    else
                    {
                        strAppSQLPart = $"(SenderEmailAddress LIKE '%{from}%' OR SenderName LIKE '%{from}%')";
                    }
                }

                if (!string.IsNullOrEmpty(mMain.enFilterData.fTo))
                {
                    string to = EscapeSQL(mMain.enFilterData.fTo);
                    if (strAppSQLPart != "")
                    {
                        strAppSQLPart = $"{strAppSQLPart} AND To LIKE '%{to}%'";
                    }
                    else
                    {
                        strAppSQLPart = $"To LIKE '%{to}%'";
                    }
                }

                // Both the column choice and the period must be set. The non-short-circuit & still
                // yields false if either is "None".
                if (mMain.enFilterData.fTime != "None" & mMain.enFilterData.fTimeValue != "None")
                {
                    // Only the side effect is used here: the returned label is discarded, but
                    // dteStartDate and dteEndDate on mMain.enFilterData are updated before the
                    // switch below reads them. For "Custom" or "On" the dates stay whatever the
                    // caller stored.
                    GetTimePeriod(mMain.enFilterData.fTimeValue);

                    // fTime selects the date column. An unknown value leaves strDateSQL empty, so
                    // no date condition is added even though GetTimePeriod has already changed the
                    // shared dates.
                    switch (mMain.enFilterData.fTime)
                    {
                        case "Received":
                            // The start and end bounds differ only in the second argument to
                            // GetRedemptionFriendlyDate (true for the start, false for the end).
                            // The result is "(Column >= 'start' AND Column <= 'end')".
                            strDateSQL = "(ReceivedTime >= '" + mRedemption.GetRedemptionFriendlyDate(mMain.enFilterData.dteStartDate, true, false, false) + "' AND ";
                            strDateSQL = $"{strDateSQL}ReceivedTime <= '" + mRedemption.GetRedemptionFriendlyDate(mMain.enFilterData.dteEndDate, false, false, false) + "')";
                            break;
                        case "Sent":
                            strDateSQL = "(SentOn >= '" + mRedemption.GetRedemptionFriendlyDate(mMain.enFilterData.dteStartDate, true, false, false) + "' AND ";
                            strDateSQL = $"{strDateSQL}SentOn <= '" + mRedemption.GetRedemptionFriendlyDate(mMain.enFilterData.dteEndDate, false, false, false) + "')";
                            break;
                        case "Created":
                            strDateSQL = "(CreationTime >= '" + mRedemption.GetRedemptionFriendlyDate(mMain.enFilterData.dteStartDate, true, false, false) + "' AND ";
                            strDateSQL = $"{strDateSQL}CreationTime <= '" + mRedemption.GetRedemptionFriendlyDate(mMain.enFilterData.dteEndDate, false, false, false) + "')";
                            break;
                        case "Modified":
                            strDateSQL = "(LastModificationTime >= '" + mRedemption.GetRedemptionFriendlyDate(mMain.enFilterData.dteStartDate, true, false, false) + "' AND ";
                            strDateSQL = $"{strDateSQL}LastModificationTime <= '" + mRedemption.GetRedemptionFriendlyDate(mMain.enFilterData.dteEndDate, false, false, false) + "')";
                            break;
                        default:
                            strDateSQL = "";
                            break;
                    }
                }

                if (strDateSQL != "")
                {
                    if (strAppSQLPart != "")
                    {
                        strAppSQLPart = $"{strAppSQLPart} AND {strDateSQL}";
                    }
                    else
                    {
                        strAppSQLPart = strDateSQL;
                    }
                }
                
                // The WHERE clause and SELECT are built only when at least one condition exists.
                // Otherwise strAppSQL stays "" and the caller receives an empty string.
                if (strAppSQLPart != "")
                {
                    strAppSQLPart = $" WHERE {strAppSQLPart}";
                    strAppSQL = $"SELECT Subject FROM FOLDER{strAppSQLPart}";
                }

                return strAppSQL;

            }
            catch (Exception e)
            {
                // SetProjectError loads the exception into the Err object so the handler can read
                // its Description and Number. The caller gets null, which is distinct from the
                // empty "no filter" result.
                ProjectData.SetProjectError(e);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmFilters.GetSQL");
                ProjectData.ClearProjectError();
                return null;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value cannot close the quoted literal, for example O'Brien
        /// becomes O''Brien. Null becomes "", though callers here already skip null or empty
        /// values.
        /// </summary>
        private static string EscapeSQL(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Sets mMain.enFilterData.dteStartDate and dteEndDate for a named period and returns a
        /// display label such as "Last 7 Days [start to end]" in short date format. Dates from Now
        /// keep the current time of day, while dates from DateSerial fall at midnight.
        /// </summary>
        private static string GetTimePeriod(string TimePeriod)
        {
            try
            {
                Information.Err().Clear();

                string FilterTimePeriod = "";

                switch (TimePeriod)
                {
                    case "Today":
                        mMain.enFilterData.dteStartDate = Now;
                        mMain.enFilterData.dteEndDate = Now;
                        FilterTimePeriod = $"{TimePeriod} [{FormatDateTime(mMain.enFilterData.dteStartDate, DateFormat.ShortDate)}]";
                        break;

                    case "Yesterday":
                        // Start and end are both the same moment one day back, so the range covers
                        // a single day only through however the query formatting treats the two
                        // bounds.
                        mMain.enFilterData.dteStartDate = DateAndTime.DateAdd(DateInterval.Day, -1, Now);
                        mMain.enFilterData.dteEndDate = DateAndTime.DateAdd(DateInterval.Day, -1, Now);
                        FilterTimePeriod = $"{TimePeriod} [{FormatDateTime(mMain.enFilterData.dteStartDate, DateFormat.ShortDate)}]";
                        break;

                    case "Last 7 Days":
                        // Covers the seven days before today and excludes today: start is Now
                        // minus 7 days and end is Now minus 1 day.
                        mMain.enFilterData.dteStartDate = DateAndTime.DateAdd(DateInterval.Day, -7, Now);
                        mMain.enFilterData.dteEndDate = DateAndTime.DateAdd(DateInterval.Day, -1, Now);
                        FilterTimePeriod = $"{TimePeriod} [{FormatDateTime(mMain.enFilterData.dteStartDate, DateFormat.ShortDate)} to {FormatDateTime(mMain.enFilterData.dteEndDate, DateFormat.ShortDate)}]";
                        break;

                    case "This Week":
                        // Weekday with Sunday first returns 1 to 7, so the start moves back to
                        // Sunday and the end moves forward to Saturday. Example: on a Wednesday
                        // (4), start is Now minus 3 days and end is Now plus 3 days.
                        mMain.enFilterData.dteStartDate = DateAndTime.DateAdd(DateInterval.Day, 0 - (DateAndTime.Weekday(Now, FirstDayOfWeek.Sunday) - 1), Now);
                        mMain.enFilterData.dteEndDate = DateAndTime.DateAdd(DateInterval.Day, 7 - DateAndTime.Weekday(Now, FirstDayOfWeek.Sunday), Now);
                        FilterTimePeriod = $"{TimePeriod} [{FormatDateTime(mMain.enFilterData.dteStartDate, DateFormat.ShortDate)} to {FormatDateTime(mMain.enFilterData.dteEndDate, DateFormat.ShortDate)}]";
                        break;

                    case "Last Week":
                        // Computes this week's Sunday-to-Saturday span as above, then shifts both
                        // ends back 7 days.
                        mMain.enFilterData.dteStartDate = DateAndTime.DateAdd(DateInterval.Day, 0 - (DateAndTime.Weekday(Now, FirstDayOfWeek.Sunday) - 1), Now);
                        mMain.enFilterData.dteEndDate = DateAndTime.DateAdd(DateInterval.Day, 7 - DateAndTime.Weekday(Now, FirstDayOfWeek.Sunday), Now);
                        mMain.enFilterData.dteStartDate = DateAndTime.DateAdd(DateInterval.Day, -7, mMain.enFilterData.dteStartDate);
                        mMain.enFilterData.dteEndDate = DateAndTime.DateAdd(DateInterval.Day, -7, mMain.enFilterData.dteEndDate);
                        FilterTimePeriod = $"{TimePeriod} [{FormatDateTime(mMain.enFilterData.dteStartDate, DateFormat.ShortDate)} to {FormatDateTime(mMain.enFilterData.dteEndDate, DateFormat.ShortDate)}]";
                        break;

                    case "This Month":
                        // Runs from midnight on the 1st of the current month up to the present
                        // moment.
                        mMain.enFilterData.dteStartDate = DateAndTime.DateSerial(DateAndTime.Year(Now), DateAndTime.Month(Now), 1);
                        mMain.enFilterData.dteEndDate = Now;
                        FilterTimePeriod = $"{TimePeriod} [{FormatDateTime(mMain.enFilterData.dteStartDate, DateFormat.ShortDate)} to {FormatDateTime(mMain.enFilterData.dteEndDate, DateFormat.ShortDate)}]";
                        break;

                    case "Last Month":
                        mMain.enFilterData.dteStartDate = DateAndTime.DateSerial(DateAndTime.Year(Now), DateAndTime.Month(Now), 1);
                        // The 1st of the current month minus one month gives the 1st of last
                        // month, and the end uses that month's length. Example: in March 2024 the
                        // start is 1 Feb 2024 and TotalDays(2) gives 29, so the end is 29 Feb
                        // 2024.
                        mMain.enFilterData.dteStartDate = DateAndTime.DateAdd(DateInterval.Month, -1, mMain.enFilterData.dteStartDate);
                        mMain.enFilterData.dteEndDate = DateAndTime.DateSerial(DateAndTime.Year(mMain.enFilterData.dteStartDate), DateAndTime.Month(mMain.enFilterData.dteStartDate), TotalDays(DateAndTime.Month(mMain.enFilterData.dteStartDate)));
                        FilterTimePeriod = $"{TimePeriod} [{FormatDateTime(mMain.enFilterData.dteStartDate, DateFormat.ShortDate)} to {FormatDateTime(mMain.enFilterData.dteEndDate, DateFormat.ShortDate)}]";
                        break;

                    case "This Year":
                        mMain.enFilterData.dteStartDate = DateAndTime.DateSerial(DateAndTime.Year(Now), 1, 1);
                        mMain.enFilterData.dteEndDate = DateAndTime.Now;
                        FilterTimePeriod = $"{TimePeriod} [{FormatDateTime(mMain.enFilterData.dteStartDate, DateFormat.ShortDate)} to {FormatDateTime(mMain.enFilterData.dteEndDate, DateFormat.ShortDate)}]";
                        break;

                    case "Last Year":
                        // Covers the whole previous calendar year, from 1 January to 31 December,
                        // both at midnight.
                        mMain.enFilterData.dteStartDate = DateAndTime.DateSerial((DateAndTime.Year(Now) - 1), 1, 1);
                        mMain.enFilterData.dteEndDate = DateAndTime.DateSerial((DateAndTime.Year(Now) - 1), 12, 31);
                        FilterTimePeriod = $"{TimePeriod} [{FormatDateTime(mMain.enFilterData.dteStartDate, DateFormat.ShortDate)} to {FormatDateTime(mMain.enFilterData.dteEndDate, DateFormat.ShortDate)}]";
                        break;

                    // "Custom" and "On" change no dates, relying on dates already stored in the
                    // filter data, and they return an empty label.
                    case "Custom":
                        break;
                    case "On":
                        break;
                }

                // An unrecognised period falls through every case, so it also leaves the dates
                // unchanged and returns "".
                return FilterTimePeriod;

            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmFilters.GetTimePeriod");
                ProjectData.ClearProjectError();
                return null;
            }
        }

        /// <summary>
        /// Returns the number of days in a month given as 1 to 12.
        /// </summary>
        private static int TotalDays(int intMonth)
        {
            int intDaysInMonth = 0;

            Information.Err().Clear();

            switch (intMonth)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    intDaysInMonth = 31;
                    break;
                case 2:
                    // February's length depends on the current year, not on a year passed in. It
                    // gives 29 when that year divides by 4.
                    intDaysInMonth = DateAndTime.Year(Now) % 4 == 0 ? 29 : 28;
                    break;
                // April, June, September and November get 30 here, as does any value outside 1 to
                // 12.
                default:
                    intDaysInMonth = 30;
                    break;
            }

            Information.Err().Clear();

            return intDaysInMonth;
        }
    }
}
