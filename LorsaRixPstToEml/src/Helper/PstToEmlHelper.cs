// The helper modules of the PST to EML Converter: each is the family's shared module of the same name.
namespace LorsaRix.PstToEmlHelper
{
    public class mGlobal : LorsaRix.MsgToPdfHelper.mGlobal { }

    public class cSettings : LorsaRix.MsgToPdfHelper.cSettings { }
    public class cUISettings : LorsaRix.MsgToPdfHelper.cUISettings { }
    public class mRedemption : LorsaRix.MsgToPdfHelper.mRedemption { }
    public class mErrorHandling : LorsaRix.MsgToPdfHelper.mErrorHandling { }

    public class mFileHandling : LorsaRix.MsgToPdfHelper.mFileHandling { }

    public class mLicense : LorsaRix.MsgToPdfHelper.mLicense { }
    public class mListViewFunctions : LorsaRix.MsgToPdfHelper.mListViewFunctions { }
    public class mPreviewEmail : LorsaRix.MsgToPdfHelper.mPreviewEmail { }
    public class mFunctions : LorsaRix.MsgToPdfHelper.mFunctions { }
    public class mUrl : LorsaRix.MsgToPdfHelper.mUrl { }
}
