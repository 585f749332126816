using Microsoft.Win32;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// The program's settings, kept in the registry under Software\LorsaRix\(product name).
    /// </summary>
    public class cSettings
    {
        public const string REGISTRY_ROOT = @"Software\LorsaRix\";

        public string strLicenseXML = "";

        /// <summary>
        /// The key of the running program's settings.
        /// </summary>
        public static string fncRegistryKey()
        {
            return REGISTRY_ROOT + System.Windows.Forms.Application.ProductName;
        }

        public void ReadSettings()
        {
            using (RegistryKey objKey = Registry.CurrentUser.CreateSubKey(fncRegistryKey()))
            {
                strLicenseXML = Conversions.ToString(objKey.GetValue("LicenseXML", ""));
            }
        }

        public void WriteSettings()
        {
            using (RegistryKey objKey = Registry.CurrentUser.CreateSubKey(fncRegistryKey()))
            {
                objKey.SetValue("LicenseXML", strLicenseXML ?? "");
            }
        }
    }
}
