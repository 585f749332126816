using System;
using System.Globalization;
using Microsoft.Win32;

namespace LorsaRix.Licensing
{
    /// <summary>
    /// Licence state of one product. The trial runs TrialDays days from the product's first start,
    /// which is recorded per product code where the family keeps its settings. A key counts only
    /// when the licence server accepts it.
    /// </summary>
    public class LicensingLibrary : LorsaRix.Common.ILicenseInterface
    {
        public const string REGISTRY_KEY = @"Software\LorsaRix\Licensing\";
        public const string FIRST_START_VALUE = "FirstStart";
        private const string DATE_FORMAT = "yyyy-MM-dd";

        private readonly string _productCode;
        private readonly string _productName;
        private readonly string _webSite;

        /// <summary>
        /// The product the running program checked last.
        /// </summary>
        public static LicensingLibrary Current { get; private set; }

        public int TrialDays { get; set; }
        public bool LicensedUser { get; private set; }

        public LicensingLibrary(string productCode, string productName, string webSite, string strRegisteredEmail, string strLicenseKey)
        {
            _productCode = productCode;
            _productName = productName;
            _webSite = webSite;
        }

        public string ProductName
        {
            get { return _productName; }
        }

        /// <summary>
        /// The product's first start, recorded now when this is the first. A record that can't be
        /// read counts as a trial that is over.
        /// </summary>
        public DateTime FirstStart
        {
            get
            {
                using (RegistryKey objKey = Registry.CurrentUser.CreateSubKey(REGISTRY_KEY + _productCode))
                {
                    string strDate = Convert.ToString(objKey.GetValue(FIRST_START_VALUE, ""));
                    DateTime dtmFirst;
                    if (strDate == "")
                    {
                        dtmFirst = DateTime.Today;
                        objKey.SetValue(FIRST_START_VALUE, dtmFirst.ToString(DATE_FORMAT, CultureInfo.InvariantCulture));
                    }
                    else if (!DateTime.TryParseExact(strDate, DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtmFirst))
                    {
                        dtmFirst = DateTime.MaxValue;
                    }
                    return dtmFirst;
                }
            }
        }

        /// <summary>
        /// Trial days left; none when the recorded first start lies in the future.
        /// </summary>
        public int RemainingDays
        {
            get
            {
                DateTime dtmFirst = FirstStart;
                if (dtmFirst > DateTime.Today)
                {
                    return 0;
                }
                return Math.Max(0, TrialDays - (DateTime.Today - dtmFirst).Days);
            }
        }

        /// <summary>
        /// True for a licensed user, and for an unlicensed one while the trial lasts.
        /// </summary>
        public bool CheckLicense()
        {
            Current = this;
            return LicensedUser || RemainingDays > 0;
        }

        public string AdditionalInfo
        {
            get
            {
                if (LicensedUser)
                {
                    return "Licensed version";
                }
                int intDays = RemainingDays;
                if (intDays > 0)
                {
                    return "Trial version: " + intDays + " of " + TrialDays + " days left";
                }
                return "Trial version: the trial period is over";
            }
        }

        /// <summary>
        /// Hands the key to the licence server; the product is licensed only if the server accepts it.
        /// </summary>
        public bool RegisterLicense(string strEmail, string strLicenseKey)
        {
            LicensedUser = LicenseServer.ActivateLicense(_productCode, strEmail, strLicenseKey);
            return LicensedUser;
        }
    }
}
