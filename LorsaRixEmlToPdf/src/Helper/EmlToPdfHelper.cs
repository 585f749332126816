// The helper modules of the EML to PDF Converter: each is the family's shared module of the same
// name, with what this program alone uses.
namespace LorsaRix.EmlToPdfHelper
{
    /// <summary>
    /// These classes declare no members of their own, so everything reached through them comes from
    /// the base class; a member added to one of them would apply in this program only.
    /// </summary>
    public class mErrorHandling : LorsaRix.MsgToPdfHelper.mErrorHandling { }
    public class mFileHandling : LorsaRix.MsgToPdfHelper.mFileHandling { }
    public class mGlobal : LorsaRix.MsgToPdfHelper.mGlobal { }
    public class mRedemption : LorsaRix.MsgToPdfHelper.mRedemption { }
    public class mListViewFunctions : LorsaRix.MsgToPdfHelper.mListViewFunctions { }
    public class mWordAutomation : LorsaRix.MsgToPdfHelper.mWordAutomation { }
    public class mLicense : LorsaRix.MsgToPdfHelper.mLicense { }
    public class mDeriveNameFromOutlookItem : LorsaRix.MsgToPdfHelper.mDeriveNameFromOutlookItem { }
    public class mPreviewEmail : LorsaRix.MsgToPdfHelper.mPreviewEmail { }
    public class mFunctions : LorsaRix.MsgToPdfHelper.mFunctions { }
    public class mUrl : LorsaRix.MsgToPdfHelper.mUrl { }
    public class cUISettings : LorsaRix.MsgToPdfHelper.cUISettings { }
    public class mPdfMerger : LorsaRix.MsgToPdfHelper.mPdfMerger { }
    public class mExcelAutomation : LorsaRix.MsgToPdfHelper.mExcelAutomation { }
    public class mPowerPointAutomation : LorsaRix.MsgToPdfHelper.mPowerPointAutomation { }
    public class mFileFormats : LorsaRix.MsgToPdfHelper.mFileFormats { }
    public class PdfManipulation2 : LorsaRix.MsgToPdfHelper.PdfManipulation2 { }
    public class mBestFitImage : LorsaRix.MsgToPdfHelper.mBestFitImage { }
    public class cSingleList : LorsaRix.MsgToPdfHelper.cSingleList { }

    /// <summary>
    /// Unlike the classes above, mLanguages has no base class, so this constant is all it provides.
    /// </summary>
    public class mLanguages
    {
        /// <summary>
        /// The literal token [X] stays in the text for the caller to replace with a file name;
        /// being const, the string is compiled into every assembly that uses it, so changing it
        /// means rebuilding those assemblies.
        /// </summary>
        public const string LANG_OVERWRITE_CONFIRMATION = "The file [X] already exists. Do you want to replace it?";
    }
}
