/*
 * Builds a query string that filters folder items by keyword, sender, recipient and a date window,
 * all taken from the shared settings in mMain.enFilterData. GetSQL drives the work: it escapes
 * each text value, then joins each non-empty condition with AND. For a date filter it first calls
 * GetTimePeriod, which writes the start and end dates back into the shared settings. GetDateRange
 * then reads those dates, so that call order matters. Exceptions are passed to HandleError, which
 * forwards them to the global error handler.
 */
using System;
using LorsaRix.PstToEmlHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.PstToEml
{
    public sealed class mFilter
    {
        public static string strSQL = "";

        /// <summary>
        /// Returns "SELECT Subject FROM FOLDER WHERE ..." when at least one condition applies, an
        /// empty string when none does, and null if anything throws. Example: keyword "Joe's" with
        /// fIn 0 and To "ann" yields "SELECT Subject FROM FOLDER WHERE Subject LIKE '%Joe''s%' AND
        /// To LIKE '%ann%'".
        /// </summary>
        public static string GetSQL()
        {
            try
            {
                string sql = "";
                string where = "";
                string timeFilter = "";

                string keyword = EscapeQuotes(mMain.enFilterData.fKeyword);
                if (!string.IsNullOrEmpty(keyword))
                {
                    // fIn 0 searches the subject only and 1 the body only. Any other value
                    // searches both, inside parentheses so that a later AND applies to the whole
                    // OR group.
                    if (mMain.enFilterData.fIn == 0)
                    {
                        where = "Subject LIKE '%" + keyword + "%'";
                    }
                    else if (mMain.enFilterData.fIn == 1)
                    {
                        where = "Body LIKE '%" + keyword + "%'";
                    }
                    else
                    {
                        where = "(Subject LIKE '%" + keyword + "%' OR Body LIKE '%" + keyword + "%')";
                    }
                }

                // The sender matches on either the address or the display name, and the pair is
                // parenthesised for the same reason as the keyword group.
                string from = EscapeQuotes(mMain.enFilterData.fFrom);
                if (!string.IsNullOrEmpty(from))
                {
                    where = AppendCondition(where, "(SenderEmailAddress LIKE '%" + from + "%' OR SenderName LIKE '%" + from + "%')");
                }

                string to = EscapeQuotes(mMain.enFilterData.fTo);
                if (!string.IsNullOrEmpty(to))
                {
                    where = AppendCondition(where, "To LIKE '%" + to + "%'");
                }

                // GetTimePeriod sets dteStartDate and dteEndDate for the named periods. For
                // "Custom", "On" or an unrecognised value it leaves them unchanged, so the range
                // uses whatever dates are already stored.
                if (mMain.enFilterData.fTime != "None" && mMain.enFilterData.fTimeValue != "None")
                {
                    GetTimePeriod(mMain.enFilterData.fTimeValue);

                    // fTime picks which date field is compared. An unrecognised value leaves
                    // timeFilter empty, so no date condition is added.
                    switch (mMain.enFilterData.fTime)
                    {
                        case "Received":
                            timeFilter = GetDateRange("ReceivedTime");
                            break;
                        case "Sent":
                            timeFilter = GetDateRange("SentOn");
                            break;
                        case "Created":
                            timeFilter = GetDateRange("CreationTime");
                            break;
                        case "Modified":
                            timeFilter = GetDateRange("LastModificationTime");
                            break;
                        default:
                            timeFilter = "";
                            break;
                    }
                }

                if (!string.IsNullOrEmpty(timeFilter))
                {
                    where = AppendCondition(where, timeFilter);
                }

                // " WHERE " is prefixed only here, so conditions stay bare while they are being
                // joined.
                if (!string.IsNullOrEmpty(where))
                {
                    where = " WHERE " + where;
                    sql = "SELECT Subject FROM FOLDER" + where;
                }

                return sql;
            }
            catch (Exception ex)
            {
                HandleError(ex, "frmFilters.GetSQL");
                return null;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted literal. Null or empty
        /// input comes back unchanged, and the callers' IsNullOrEmpty checks then skip it.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            return value.Replace("'", "''");
        }

        /// <summary>
        /// Adds " AND " only when a condition already exists, so the first condition has no leading
        /// operator.
        /// </summary>
        private static string AppendCondition(string where, string condition)
        {
            if (!string.IsNullOrEmpty(where))
            {
                return where + " AND " + condition;
            }

            return condition;
        }

        /// <summary>
        /// Builds an inclusive range with both bounds quoted as literals. Both dates go through the
        /// same conversion helper, with its first flag set only for the start date.
        /// </summary>
        private static string GetDateRange(string field)
        {
            string startDate = Conversions.ToString(mRedemption.GetRedemptionFriendlyDate(mMain.enFilterData.dteStartDate, true, false, false));
            string endDate = Conversions.ToString(mRedemption.GetRedemptionFriendlyDate(mMain.enFilterData.dteEndDate, false, false, false));

            return "(" + field + " >= '" + startDate + "' AND " + field + " <= '" + endDate + "')";
        }

        /// <summary>
        /// Writes the period's start and end into the shared filter settings and returns a label
        /// such as "Yesterday [date]". It returns null after reporting an error.
        /// </summary>
        private static string GetTimePeriod(string TimePeriod)
        {
            try
            {
                string description = "";
                DateTime now = DateAndTime.Now;
                // Counting from Sunday, weekday is 1 for Sunday through 7 for Saturday.
                int weekday = DateAndTime.Weekday(now, FirstDayOfWeek.Sunday);

                switch (TimePeriod)
                {
                    case "Today":
                        // The single-day periods keep the current time of day on both bounds,
                        // because now is used unchanged.
                        mMain.enFilterData.dteStartDate = now;
                        mMain.enFilterData.dteEndDate = now;
                        description = FormatSingleDate(TimePeriod);
                        break;
                    case "Yesterday":
                        mMain.enFilterData.dteStartDate = now.AddDays(-1);
                        mMain.enFilterData.dteEndDate = now.AddDays(-1);
                        description = FormatSingleDate(TimePeriod);
                        break;
                    case "Last 7 Days":
                        // The span covers seven days back through yesterday and excludes today.
                        mMain.enFilterData.dteStartDate = now.AddDays(-7);
                        mMain.enFilterData.dteEndDate = now.AddDays(-1);
                        description = FormatDateSpan(TimePeriod);
                        break;
                    case "This Week":
                        // Example: on a Wednesday (weekday 4), start is now minus 3 days (Sunday)
                        // and end is now plus 3 days (Saturday).
                        mMain.enFilterData.dteStartDate = now.AddDays(-(weekday - 1));
                        mMain.enFilterData.dteEndDate = now.AddDays(7 - weekday);
                        description = FormatDateSpan(TimePeriod);
                        break;
                    case "Last Week":
                        // Uses the same Sunday-to-Saturday span as "This Week", shifted back seven
                        // days.
                        mMain.enFilterData.dteStartDate = now.AddDays(-(weekday - 1)).AddDays(-7);
                        mMain.enFilterData.dteEndDate = now.AddDays(7 - weekday).AddDays(-7);
                        description = FormatDateSpan(TimePeriod);
                        break;
                    case "This Month":
                        mMain.enFilterData.dteStartDate = DateAndTime.DateSerial(now.Year, now.Month, 1);
                        mMain.enFilterData.dteEndDate = now;
                        description = FormatDateSpan(TimePeriod);
                        break;
                    case "Last Month":
                        // Example: when now is in January, start becomes 1 December of the
                        // previous year. The end then uses that start's year and month, with the
                        // day count taken from TotalDays, giving 31 December.
                        mMain.enFilterData.dteStartDate = DateAndTime.DateSerial(now.Year, now.Month, 1).AddMonths(-1);
                        mMain.enFilterData.dteEndDate = DateAndTime.DateSerial(mMain.enFilterData.dteStartDate.Year, mMain.enFilterData.dteStartDate.Month, TotalDays(mMain.enFilterData.dteStartDate.Month));
                        description = FormatDateSpan(TimePeriod);
                        break;
                    case "This Year":
                        mMain.enFilterData.dteStartDate = DateAndTime.DateSerial(now.Year, 1, 1);
                        mMain.enFilterData.dteEndDate = now;
                        description = FormatDateSpan(TimePeriod);
                        break;
                    case "Last Year":
                        mMain.enFilterData.dteStartDate = DateAndTime.DateSerial(now.Year - 1, 1, 1);
                        mMain.enFilterData.dteEndDate = DateAndTime.DateSerial(now.Year - 1, 12, 31);
                        description = FormatDateSpan(TimePeriod);
                        break;
                    case "Custom":
                    case "On":
                        break;
                }

                return description;
            }
            catch (Exception ex)
            {
                HandleError(ex, "frmFilters.GetTimePeriod");
                return null;
            }
        }

        /// <summary>
        /// Shows only the start date, since it equals the end date for the single-day periods.
        /// </summary>
        private static string FormatSingleDate(string period)
        {
            return period + " [" + Strings.FormatDateTime(mMain.enFilterData.dteStartDate, DateFormat.ShortDate) + "]";
        }

        private static string FormatDateSpan(string period)
        {
            return period + " [" + Strings.FormatDateTime(mMain.enFilterData.dteStartDate, DateFormat.ShortDate) + " to " + Strings.FormatDateTime(mMain.enFilterData.dteEndDate, DateFormat.ShortDate) + "]";
        }

        /// <summary>
        /// Returns the number of days in a month number. February gives 29 when the current year is
        /// divisible by 4 and 28 otherwise, and any number other than 1 to 12 falls through to 30.
        /// </summary>
        private static int TotalDays(int intMonth)
        {
            switch (intMonth)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    return 31;
                case 2:
                    if (DateAndTime.Now.Year % 4 == 0)
                    {
                        return 29;
                    }

                    return 28;
                default:
                    return 30;
            }
        }

        /// <summary>
        /// Loads the exception into the Visual Basic Err state so that Err().Description,
        /// Err().Number and Erl can be read. It passes those values and the source name to the
        /// global handler, then clears the state so it does not carry over.
        /// </summary>
        private static void HandleError(Exception ex, string source)
        {
            ProjectData.SetProjectError(ex);
            mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), source);
            ProjectData.ClearProjectError();
        }
    }
}
