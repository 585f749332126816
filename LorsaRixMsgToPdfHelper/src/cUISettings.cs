namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// The state of the main window: size, column widths, sorting, layout and the choices and
    /// folders last made. Every public field, a program's own included, is kept in the registry
    /// under the program's settings key, sub key UI.
    /// </summary>
    public class cUISettings
    {
        public int Form_Width;
        public int Form_Height;
        public int WindowState;
        public int intSplitterPreview = 250;
        public int intSplitterPST = 250;
        public bool blnVerticalPreview;
        public int intEmailPreview = -1;
        public int Col_Subject;
        public int Col_From;
        public int Col_To;
        public int Col_Received;
        public int Col_Size;
        public int Col_Attachments;
        public int Col_MessageClass;
        public int Col_Path;
        public int Col_File;
        public int Col_Created;
        public int Col_Modified;
        public string SortingColumnName = "";
        public string SortingColumnOrder = "";
        public string EmailDestinationFolder = "";
        public string FolderDestinationFolder = "";
        public string strPSTFolder = "";

        // The last choices of the save dialogs
        public int EmailAttachmentOptions;
        public int FolderPdfType;
        public int FolderAttachmentOptionsEach;
        public int FolderAttachmentOptionsCombine;

        public void ReadUICommon()
        {
            cSettings.ReadFields(this, cSettings.fncRegistryKey() + @"\UI");
        }

        public void SaveUICommon()
        {
            cSettings.WriteFields(this, cSettings.fncRegistryKey() + @"\UI");
        }
    }
}
