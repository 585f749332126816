using LorsaRix.Licensing;
using LorsaRix.OLAP.Helper;

namespace LorsaRix.OLAP.Manager
{
    /// <summary>
    /// The licence state the main window shows: registered (the licence server accepted the stored
    /// licence), enterprise, and whether the program may still be used with the trial days left.
    /// </summary>
    public sealed class mLicense
    {
        public static bool blnRegistered;
        public static bool IsEnterpriseLicense;
        public static bool blnEval;
        public static int intRemainingdays;

        public static void subMarkItem(bool blnValid)
        {
            blnRegistered = blnValid;
        }

        /// <summary>
        /// Checks the stored licence with the licence server and the trial of this version.
        /// </summary>
        public static void subGetLicense()
        {
            string strProductCode = "OLAPManager-V" + typeof(mLicense).Assembly.GetName().Version.Major.ToString();
            string strLicenseXML = mGlobalVariables.objGlobalSettings.strLicenseXML;
            subMarkItem(strLicenseXML != "" && LicenseServer.ActivateLicense(strProductCode, "", strLicenseXML));
            IsEnterpriseLicense = false;
            var objLicense = new LicensingLibrary(strProductCode, "OLAP Manager", "http://vendor.example/", string.Empty, string.Empty);
            objLicense.TrialDays = 14;
            intRemainingdays = objLicense.RemainingDays;
            blnEval = blnRegistered || objLicense.CheckLicense();
        }
    }
}
