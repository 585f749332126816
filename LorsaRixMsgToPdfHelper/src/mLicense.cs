using LorsaRix.Licensing;
using Microsoft.VisualBasic;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// Whether this copy is registered, and whether its trial is over. A licence is valid only
    /// when the licence server accepts its key, so the programs run unregistered, within their
    /// trial.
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
            subMarkItem(strLicenseXML != "" && LicenseServer.ActivateLicense(System.Windows.Forms.Application.ProductName, "", strLicenseXML));
        }

        /// <summary>
        /// True once the trial that the program checked at start is over, and before it checked one.
        /// </summary>
        public static bool IsTrialOver()
        {
            return !blnRegistered && (LicensingLibrary.Current == null || !LicensingLibrary.Current.CheckLicense());
        }

        public static string RequireLicenseCaption()
        {
            return "The trial period is over: a license is required for this option.";
        }

        public static string PremiumCaption()
        {
            return "Premium feature, available during the trial.";
        }

        /// <summary>
        /// Tells an unregistered user after the trial that the free edition stops here.
        /// </summary>
        public static void subNagUpgradeToPaidVersion()
        {
            Interaction.MsgBox("The trial period is over: the free edition takes no more files. Please purchase a license to go on.", MsgBoxStyle.Exclamation, LorsaRix.Common.Gui.GuiException.ProgramName);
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
