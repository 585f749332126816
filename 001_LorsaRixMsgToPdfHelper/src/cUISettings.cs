using System;
using System.Reflection;
using Microsoft.Win32;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// The state of the main window: size, column widths, sorting, layout and the folders last
    /// chosen. Every public field, a program's own included, is kept in the registry under the
    /// program's settings key, sub key UI.
    /// </summary>
    public class cUISettings
    {
        public int Form_Width;
        public int Form_Height;
        public int WindowState;
        public int intSplitterPreview = 250;
        public bool blnVerticalPreview;
        public int Col_Subject;
        public int Col_From;
        public int Col_To;
        public int Col_Received;
        public int Col_Size;
        public int Col_Attachments;
        public int Col_MessageClass;
        public int Col_Path;
        public string SortingColumnName = "";
        public string SortingColumnOrder = "";
        public string EmailDestinationFolder = "";
        public string FolderDestinationFolder = "";
        public string strPSTFolder = "";

        public void ReadUICommon()
        {
            using (RegistryKey objKey = Registry.CurrentUser.CreateSubKey(cSettings.fncRegistryKey() + @"\UI"))
            {
                foreach (FieldInfo objField in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    object objValue = objKey.GetValue(objField.Name);
                    if (objValue != null)
                    {
                        objField.SetValue(this, Conversions.ChangeType(Conversions.ToString(objValue), objField.FieldType));
                    }
                }
            }
        }

        public void SaveUICommon()
        {
            using (RegistryKey objKey = Registry.CurrentUser.CreateSubKey(cSettings.fncRegistryKey() + @"\UI"))
            {
                foreach (FieldInfo objField in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    objKey.SetValue(objField.Name, Conversions.ToString(objField.GetValue(this)) ?? "");
                }
            }
        }
    }
}
