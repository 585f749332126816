using System.Security.Cryptography;
using Microsoft.Win32;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace LorsaRix.OLAP.Helper
{
    public sealed class mFunctions
    {
        /// <summary>
        /// Items are appended, so a list that already has entries gains duplicates.
        /// </summary>
        public static void LoadMeasureFunctionNamesNumber(ref ListBox LB)
        {
            System.Windows.Forms.ListBox.ObjectCollection objItems = LB.Items;
            objItems.Add("None");
            objItems.Add("Average");
            objItems.Add("Count");
            objItems.Add("Distinct Count");
            objItems.Add("Max");
            objItems.Add("Median");
            objItems.Add("Min");
            objItems.Add("Sum");
        }

        /// <summary>
        /// Text measures get only None and the two counting functions.
        /// </summary>
        public static void LoadMeasureFunctionNamesText(ref ListBox LB)
        {
            System.Windows.Forms.ListBox.ObjectCollection objItems = LB.Items;
            objItems.Add("None");
            objItems.Add("Count");
            objItems.Add("Distinct Count");
        }

        public static void ShowAbout()
        {
        }

        public static void GotoHomePage()
        {
            mUrl.ProductUrl();
        }

        public static void GotoPurchasePage()
        {
            mUrl.PurchaseUrl();
        }
    }

}
