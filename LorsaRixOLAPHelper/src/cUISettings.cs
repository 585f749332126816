/*
 * Keeps the main window's size, state, splitter and column widths as public integer fields, stored
 * as text in the registry sub key UI. ReadMainFormUIValues fills each field through fncReadValue,
 * which falls back to the given default when nothing is stored. SaveMainFormUIValues writes every
 * public field back under its own field name, so a read finds its value again only while the key
 * it uses matches that field name.
 */
namespace LorsaRix.OLAP.Helper
{
    /// <summary>
    /// Main window settings. Every value is a plain integer that stays zero until set.
    /// </summary>
    public class cUISettings
    {
        public int MainForm_Width;
        public int MainForm_Height;
        public int MainForm_WindowState;
        public int MainForm_Splitter;
        public int MainForm_Col_FieldName;
        public int MainForm_Col_FieldCaption;
        public int MainForm_Col_Table;
        public int MainForm_Col_KeyInfo;
        public int MainForm_Col_DataType;
        public int MainForm_Col_IncludeInStatistics;
        public int MainForm_Col_Function;

        public int MainForm_Database_Choice;       

        /// <summary>
        /// Reads the values kept in the registry, sub key UI; a first start gets a usable layout.
        /// </summary>
        public void ReadMainFormUIValues()
        {
            MainForm_Width = fncReadValue("MainForm_Width", 900);
            MainForm_Height = fncReadValue("MainForm_Height", 600);
            MainForm_WindowState = fncReadValue("MainForm_WindowState", 0);
            MainForm_Splitter = fncReadValue("MainForm_Splitter", 200);
            MainForm_Col_FieldName = fncReadValue("MainForm_Col_FieldName", 120);
            MainForm_Col_FieldCaption = fncReadValue("MainForm_Col_FieldCaption", 120);
            MainForm_Col_Table = fncReadValue("MainForm_Col_Table", 90);
            MainForm_Col_KeyInfo = fncReadValue("MainForm_Col_KeyInfo", 100);
            MainForm_Col_DataType = fncReadValue("MainForm_Col_DataType", 80);
            MainForm_Col_IncludeInStatistics = fncReadValue("MainForm_Col_IncludeInStatistics", 80);
            MainForm_Col_Function = fncReadValue("MainForm_Col_Function", 100);
            MainForm_Database_Choice = fncReadValue("MainForm_Database_Choice", 0);
        }

        public void SaveMainFormUIValues()
        {
            // Reflection picks up every public field, so a new field is saved without further
            // changes but is read back only once ReadMainFormUIValues gets a line for it.
            foreach (System.Reflection.FieldInfo objField in GetType().GetFields())
            {
                mRegFunctions.WriteSettingToRegistry("UI", objField.Name, objField.GetValue(this).ToString());
            }
        }

        private static int fncReadValue(string strName, int intDefault)
        {
            // The default goes in as text and is converted back, so with nothing stored for
            // MainForm_Width, "900" comes back as 900; a stored value that is not a number makes
            // the conversion throw.
            return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(mRegFunctions.ReadSettingFromRegistry("UI", strName, intDefault.ToString()));
        }
    }

}
