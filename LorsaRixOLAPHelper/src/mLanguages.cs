/*
 * User-facing texts for licensing, trials and update checks, held as static fields that can be
 * reassigned at run time.
 */
using System;

namespace LorsaRix.OLAP.Helper
{
    public sealed class mLanguages
    {
        public static string CONST_TEMPORARY_LICENSE_ALREADY_USED = "Sorry, the temporary license has already been used!";
        public static string LNGUNREG = "Unregistered version!";
        public static string LNGTRIALENDED = "The trial period is over! You need to register to use this application further!";
        /// <summary>
        /// [X], [DATE], [LF] and [BUILD] are placeholders left in the text; nothing here replaces
        /// them, so callers must substitute them before showing a message.
        /// </summary>
        public static string LANG_LICENSE_DESC = "This product can be evaluated for [X] days before you decide if the application meets your requirements. To use the application further, you need a valid license.";
        public static string LANG_DAYS_LEFT = "You have [X] days left to evaluate the product.";
        public static string LANG_LICENSE_INFORMATION = "License Information";
        public static string LANG_LICENSE_NOTE = "NOTE: Registration requires a live connection to our server!";
        public static string LANG_LICENSE_ENTER_AGAIN = "Registered Email and license key are required fields!";
        public static string LANG_LICENSE_INVALID = "Invalid License Information!";
        /// <summary>
        /// The day count is fixed in the text rather than taken from any value.
        /// </summary>
        public static string LANG_TRAIL_EXTENDED = "The trial of this product is successfully extended to 15 more days";
        public static string LANG_LICENSE_APPLIED_SUCCESSFULLY = "License succesfully applied for all users of this product";
        public static string LANG_LICENSE_FAILED_POSSIBLE_REASON = "Possible Reason: Please check your internet connection!";
        /// <summary>
        /// Same wording as the update dialog's default label except for the product phrase named in
        /// it.
        /// </summary>
        public static string CONST_NEW_VERSION_AVAILABLE = "A new version of OLAP tool is available ([DATE])! Would you like to download and upgrade to this new version? [LF] NOTE: Shutdown Outlook before running the upgrade!";
        public static string CONST_NO_INTERNET_CONNECTION_AVAILABLE = "No Internet Connection available!";
        public static string CONST_NO_NEW_VERSION_AVAILABLE = "No version newer than ([BUILD]) released yet!";
        public static string CONST_CHECK_FOR_NEW_VERSION = "Check for New Version";
    }

}
