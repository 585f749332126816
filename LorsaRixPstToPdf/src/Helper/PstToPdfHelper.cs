// The helper modules of the PST to PDF Converter: each is the family's shared module of the same name.
namespace LorsaRix.PstToPdfHelper
{
    public class mGlobal : LorsaRix.MsgToPdfHelper.mGlobal
    {
        /// <summary>
        /// The save dialog's choice: all messages of a folder go into one PDF.
        /// </summary>
        public static bool blnMergeFolderToOnePdf;

        /// <summary>
        /// The save dialog's choice: all messages of the PST go into one PDF.
        /// </summary>
        public static bool blnMergePstToOnePdf;

        /// <summary>
        /// Shows the conversion's inner error messages.
        /// </summary>
        public static bool blnDebugMode;
    }
    public class mErrorHandling : LorsaRix.MsgToPdfHelper.mErrorHandling { }
    public class mFileHandling : LorsaRix.MsgToPdfHelper.mFileHandling { }
    public class mFunctions : LorsaRix.MsgToPdfHelper.mFunctions { }
    public class mLicense : LorsaRix.MsgToPdfHelper.mLicense { }
    public class mSecurityWatermark : LorsaRix.MsgToPdfHelper.mSecurityWatermark { }
    public class mSettings : LorsaRix.MsgToPdfHelper.mSettings { }
    public class mUrl : LorsaRix.MsgToPdfHelper.mUrl { }
    public class cSettings : LorsaRix.MsgToPdfHelper.cSettings { }
    public class cUISettings : LorsaRix.MsgToPdfHelper.cUISettings
    {
        // The last choices of the PST save dialog
        public int PstPdfType;
        public int PstAttachmentOptionsEmail;
        public int PstAttachmentOptionsFolder;
        public int PstAttachmentOptionsPST;
        public string PstDestinationFolder = "";
    }
    public class cSingleList : LorsaRix.MsgToPdfHelper.cSingleList { }
    public class mRedemption : LorsaRix.MsgToPdfHelper.mRedemption
    {
        /// <summary>
        /// The bitness of the running program, for the window title.
        /// </summary>
        public static string GetBitness()
        {
            return IsCurrentAppRunningIn64Bit() ? "(64-bit)" : "(32-bit)";
        }
    }
    public class mWordAutomation : LorsaRix.MsgToPdfHelper.mWordAutomation { }
    public class mExcelAutomation : LorsaRix.MsgToPdfHelper.mExcelAutomation { }
    public class mPowerPointAutomation : LorsaRix.MsgToPdfHelper.mPowerPointAutomation { }
    public class mPdfMerger : LorsaRix.MsgToPdfHelper.mPdfMerger { }
    public class PdfManipulation2 : LorsaRix.MsgToPdfHelper.PdfManipulation2 { }
    public class mBestFitImage : LorsaRix.MsgToPdfHelper.mBestFitImage { }
    public class mFileFormats : LorsaRix.MsgToPdfHelper.mFileFormats { }
    public class mDeriveNameFromOutlookItem : LorsaRix.MsgToPdfHelper.mDeriveNameFromOutlookItem
    {
        /// <summary>
        /// The name of a message's PDF in a batch, from the five fields and four separators that
        /// the caller took from the settings for the message's class.
        /// </summary>
        public static string GetBatchDefaultNameForDocument(object objItem, string strName1, string strName2, string strName3, string strName4, string strName5, string strSeparator, string strSeparator1, string strSeparator2, string strSeparator3)
        {
            return GetName(objItem, new[] { strName1, strName2, strName3, strName4, strName5 }, new[] { strSeparator, strSeparator1, strSeparator2, strSeparator3 });
        }
    }
    public class mPreviewEmail : LorsaRix.MsgToPdfHelper.mPreviewEmail { }
    public class mListViewFunctions : LorsaRix.MsgToPdfHelper.mListViewFunctions { }
    public class mTemplatesWatermark : LorsaRix.MsgToPdfHelper.mTemplatesWatermark { }
    public class mTemplatesSecurity : LorsaRix.MsgToPdfHelper.mTemplatesSecurity { }
    public class mOutlookCode : LorsaRix.MsgToPdfHelper.mFileHandling { }

    public enum e_Orientation
    {
        ePortrait = 0,
        eLandscape = 1
    }

    /// <summary>
    /// What happens to the attachments when each e-mail gets its own PDF.
    /// </summary>
    public enum e_FolderPdfExportOptionsEach
    {
        eNone = 0,
        eAttachmentToPdf = 1,
        eExtractAttachment = 2,
        eEmbedAttachment = 3,
        eCombineAttachmentsToOnePdf = 4,
        eCombineEmailAndAttachmentsToOnePdf = 5
    }

    /// <summary>
    /// What happens to the attachments when all e-mails go into one PDF.
    /// </summary>
    public enum e_FolderPdfExportOptionsCombine
    {
        eNone = 0,
        eAttachmentToPdf = 1,
        eExtractAttachment = 2,
        eEmbedAttachment = 3
    }
}
