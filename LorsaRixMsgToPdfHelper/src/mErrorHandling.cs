using Microsoft.VisualBasic;

namespace LorsaRix.MsgToPdfHelper
{
    public class mErrorHandling
    {
        /// <summary>
        /// The last error reported, as it was shown.
        /// </summary>
        public static string strLastError = "";

        /// <summary>
        /// Shows an error that a procedure caught, with where it happened.
        /// </summary>
        public static void subGlobalErrorHandler(string strDescription, long lngNumber, int intErl, string strSource)
        {
            strLastError = "Error " + lngNumber + " in " + strSource + " (line " + intErl + "):" + Constants.vbCrLf + strDescription;
            Interaction.MsgBox(strLastError, MsgBoxStyle.Critical, LorsaRix.Common.Gui.GuiException.ProgramName);
        }
    }
}
