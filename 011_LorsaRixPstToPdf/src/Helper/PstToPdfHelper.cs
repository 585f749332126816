// The helper modules of the PST to PDF Converter: each is the family's shared module of the same name.
namespace LorsaRix.PstToPdfHelper
{
    public class mGlobal : LorsaRix.MsgToPdfHelper.mGlobal { }
    public class mErrorHandling : LorsaRix.MsgToPdfHelper.mErrorHandling { }
    public class mFileHandling : LorsaRix.MsgToPdfHelper.mFileHandling { }
    public class mFunctions : LorsaRix.MsgToPdfHelper.mFunctions { }
    public class mLicense : LorsaRix.MsgToPdfHelper.mLicense { }
    public class mSecurityWatermark : LorsaRix.MsgToPdfHelper.mSecurityWatermark { }
    public class mSettings : LorsaRix.MsgToPdfHelper.mSettings { }
    public class mUrl : LorsaRix.MsgToPdfHelper.mUrl { }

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
