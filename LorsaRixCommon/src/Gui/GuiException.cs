using System;
using System.Windows.Forms;

namespace LorsaRix.Common.Gui
{
    /// <summary>
    /// Shows an error that a program caught, under the program's name.
    /// </summary>
    public static class GuiException
    {
        public static string ProgramName = "";

        public static void HandleException(Exception ex)
        {
            MessageBox.Show(ex.Message, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
