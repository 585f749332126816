/*
 * Reads the LicenseXML registry setting into a public string field.
 */
using System.Windows.Forms;

namespace LorsaRix.OLAP.Helper
{    
    public class cSettings
    {
        /// <summary>
        /// Null until ReadSettings runs.
        /// </summary>
        public string strLicenseXML;

        public void ReadSettings()
        {
            strLicenseXML = mRegFunctions.ReadSettingFromRegistry("", "LicenseXML", "");
        }
    }
}
