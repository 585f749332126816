using System;
using System.Windows.Forms;

// The helper modules of the PST to EML Converter: each is the family's shared module of the same
// name, with what this program alone uses.
namespace LorsaRix.PstToEmlHelper
{
    public class mGlobal : LorsaRix.MsgToPdfHelper.mGlobal
    {
        /// <summary>
        /// The status bar's filter text.
        /// </summary>
        public const string CONST_FILTER_APPLIED = "Filter applied";
        public const string CONST_NO_FILTER = "";
    }

    public class cSettings : LorsaRix.MsgToPdfHelper.cSettings { }
    public class cUISettings : LorsaRix.MsgToPdfHelper.cUISettings { }
    public class mRedemption : LorsaRix.MsgToPdfHelper.mRedemption { }
    public class mErrorHandling : LorsaRix.MsgToPdfHelper.mErrorHandling { }

    public class mFileHandling : LorsaRix.MsgToPdfHelper.mFileHandling
    {
        /// <summary>
        /// True for a date that a date picker can show; false for an unset one.
        /// </summary>
        public static bool IsValidDate(DateTime dteDate)
        {
            return dteDate >= DateTimePicker.MinimumDateTime && dteDate <= DateTimePicker.MaximumDateTime;
        }
    }

    public class mLicense : LorsaRix.MsgToPdfHelper.mLicense { }
    public class mListViewFunctions : LorsaRix.MsgToPdfHelper.mListViewFunctions { }
    public class mPreviewEmail : LorsaRix.MsgToPdfHelper.mPreviewEmail { }
    public class mFunctions : LorsaRix.MsgToPdfHelper.mFunctions { }
    public class mUrl : LorsaRix.MsgToPdfHelper.mUrl { }
}
