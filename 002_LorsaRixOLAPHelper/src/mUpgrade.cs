using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Helper
{
    public sealed class mUpgrade
    {
        /// <summary>
        /// Same check as mHTTPRequest: any active network interface counts.
        /// </summary>
        public static bool IsOutsideNetworkAvailable()
        {
            if (My.MyProject.Computer.Network.IsAvailable)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

}
