using Microsoft.VisualBasic;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// Whether this copy is registered. A licence is valid only when the licence server accepts
    /// its key, so the programs run unregistered, within their trial.
    /// </summary>
    public class mLicense
    {
        public static bool blnRegistered;

        /// <summary>
        /// Marks this copy as registered or not.
        /// </summary>
        public static void subMarkItem(bool blnValid)
        {
            blnRegistered = blnValid;
        }

        /// <summary>
        /// Evaluates the stored licence: with no licence stored, or one the server refuses, the
        /// copy is unregistered.
        /// </summary>
        public static void subGetLicense()
        {
            string strLicenseXML = mGlobal.objGlobalSettings == null ? "" : mGlobal.objGlobalSettings.strLicenseXML;
            subMarkItem(strLicenseXML != "" && LorsaRix.Licensing.LicenseServer.ActivateLicense(System.Windows.Forms.Application.ProductName, "", strLicenseXML));
        }

        public static void subCheckSupportSubscription()
        {
            if (blnRegistered)
            {
                Interaction.MsgBox("Your support subscription is valid.", MsgBoxStyle.Information, LorsaRix.Common.Gui.GuiException.ProgramName);
            }
            else
            {
                Interaction.MsgBox("This copy is not registered, so it has no support subscription.", MsgBoxStyle.Exclamation, LorsaRix.Common.Gui.GuiException.ProgramName);
            }
        }
    }
}
