/*
 * Shared constants for separators, tags, product names and file names, plus one settings object
 * created once when the type is first used and shared by all callers.
 */
using Microsoft.VisualBasic;

namespace LorsaRix.OLAP.Helper
{
    public sealed class mGlobalVariables
    {
        public const string TOOLBARNAME = "LorsaRix OLAP";
        public const string APP_CODE = "OSA";

        /// <summary>
        /// Saved schema files join their lines with this CRLF.
        /// </summary>
        public const string ROW_SEPARATOR = "\r\n";
        public const string COLUMN_SEPARATOR = ";";
        public const string COLUMN_SEPARATOR_COLON = ":";
        public const string strCalculatedTAG = "CALCULATED";
        public const string strCompositeTAG = "COMPOSITE";
        public const string STRPRODUCTNAME = "LorsaRix OLAP";

        public const string CONT_GRID_UI_SETTINGS_FILE = "GridUISettings.uinterface";
        public const string CONT_CHART_UI_SETTINGS_FILE = "ChartUISettings.uinterface";
        public const string HELPCHM = "LorsaRixOLAPHelp.pdf";

        public static cSettings objGlobalSettings = new cSettings();
    }

}
