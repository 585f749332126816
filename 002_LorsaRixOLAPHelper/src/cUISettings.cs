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
    }

}
