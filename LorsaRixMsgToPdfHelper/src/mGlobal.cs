namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// State that the forms and the workers of a program share.
    /// </summary>
    public class mGlobal
    {
        /// <summary>
        /// What the progress dialog's worker does. Each mode carries every name the programs give it.
        /// </summary>
        public enum eBatchMode
        {
            Batch = 0,
            Single = 1,
            BatchMode_PSTsToEmails = 2,
            bmEmailsToPdfs = Batch,
            bmMsgToPdf = Single,
            BatchMode_EmailsToMsgs = Batch,
            emlfolder = Batch,
            emlfile = Single,
            msoutlook = 3,
            BatchSaveFolder = BatchMode_PSTsToEmails,
            BatchSaveEmail = Batch,
            emPstEmailConcatenateMode = Single,
            eBatch = Batch
        }

        /// <summary>
        /// What an export does with the attachments. Each mode carries every name the programs give it.
        /// </summary>
        public enum enPDFExportMode
        {
            pcOnlyMsg = 0,
            pcAttachPdf = 1,
            pcExtractAttachments = 2,
            pcEmbedAttachments = 3,
            pcCombineAttachments = 4,
            pcCombineEmailAndAttachments = 5,
            EMAIL_WITHOUT_ATTACHMENTS = pcOnlyMsg,
            EMAIL_AND_ATTACHMENTS_AS_SEPARATE_PDF_FILES = pcAttachPdf,
            EMAIL_ATTACHMENTS_MERGED = pcCombineAttachments,
            EMAIL_ONLY_AS_PDF = pcCombineEmailAndAttachments,
            PDFExp_Email = pcOnlyMsg,
            PDFExp_Attachment = pcAttachPdf,
            PDFExp_ExtractAttachment = pcExtractAttachments,
            PDFExp_EmbedAttachment = pcEmbedAttachments,
            PDFExp_MergeAttachmentsToOnePDF = pcCombineAttachments,
            PDFExp_MergeEmailAndAttachmentsToOnePDF = pcCombineEmailAndAttachments,
            NoAttachment = pcOnlyMsg,
            AttachmentToPdf = pcAttachPdf,
            ExtractAttachment = pcExtractAttachments,
            EmbedAttachment = pcEmbedAttachments,
            CombineAttachmentsToOnePdf = pcCombineAttachments,
            CombineEmailAndAttachmentsToOnePdf = pcCombineEmailAndAttachments,
            enAttachmentOnly = pcOnlyMsg,
            enIndividualPdfPerAttachment = pcAttachPdf,
            mAttachmentsAsOneEvenForIndividualEmails = pcCombineAttachments,
            mMergePdfsAndAlsoMergeAttachmentItself = pcCombineEmailAndAttachments,
            singlePdf = 6,
            sametoSamePdf = 7,
            PDFAttachmentNone = pcOnlyMsg,
            ToPDFOnly = pcOnlyMsg,
            None = pcOnlyMsg,
            eNone = pcOnlyMsg,
            PDFAttachmentAsPDF = pcAttachPdf,
            ConvertAttachmentsToPDF = pcAttachPdf,
            MergeAttachmentToSeparatePDFs = pcAttachPdf,
            MergeAttachments = pcAttachPdf,
            eMergeAttachments = pcAttachPdf,
            PDFAttachmentExtract = pcExtractAttachments,
            ExtractAttachmentsToFolder = pcExtractAttachments,
            CopyAttachmentsToFolder = pcExtractAttachments,
            eEmailOnly = pcExtractAttachments,
            PDF_Bytescout = pcExtractAttachments,
            PDFAttachmentEmbed = pcEmbedAttachments,
            EmbedAttachmentsToPDF = pcEmbedAttachments,
            EmbedAttachments = pcEmbedAttachments,
            ePDF = pcEmbedAttachments,
            PDF_WordWrite = pcEmbedAttachments,
            Attach = pcEmbedAttachments,
            PDFAttachmentCombineAllAttachments = pcCombineAttachments,
            CombineAttachmentsToOnePDF = pcCombineAttachments,
            MergeAttachmentsToSinglePDFSeperately = pcCombineAttachments,
            SeparateAttachmentsPdf = pcCombineAttachments,
            eBoth = pcCombineAttachments,
            PDF_Structure_Preserved = pcCombineAttachments,
            PDFAttachmentCombineWithEmail = pcCombineEmailAndAttachments,
            CombineEmailAndAttachmentToOnePDF = pcCombineEmailAndAttachments,
            MergeAllIntoSinglePDF = pcCombineEmailAndAttachments,
            MergeAndEmbedAttachments = pcCombineEmailAndAttachments,
            eWord = pcCombineEmailAndAttachments,
            PDF_GS_Merged = pcCombineEmailAndAttachments
        }

        /// <summary>
        /// A file of the PDF programs' queue: where it comes from and what its work makes of it.
        /// </summary>
        public class cFileInfo
        {
            public string SourceFile = "";
            public string OutputFile = "";
            public string OutputFolder = "";
            public string AttachmentsFolder = "";
            public string Password = "";
            public bool MergeAsAttachment;
            public bool IsMsgEml;
            public bool IsMsg;
            public bool IsEml;
        }

        /// <summary>
        /// The queue of the PDF programs' work, by source file, and where it goes.
        /// </summary>
        public struct sPDFParameters
        {
            public System.Collections.Generic.Dictionary<string, cFileInfo> dicFiles;
            public enPDFExportMode PDFExportMode;
            public string ParentPDFPath;
            public string OutputFolderPath;
        }

        public static sPDFParameters PDFParameters;

        public static cSettings objGlobalSettings;

        /// <summary>
        /// The file that a single save writes.
        /// </summary>
        public static string strOutputEmailPdfFile = "";

        public static eBatchMode WorkMode;
        public static enPDFExportMode intAttachmentType;
        public static bool blnMergeEmailsToOnePdf;
        public static string strOnePdfName = "";
        public static string strPdfDestinationFolder = "";

        /// <summary>
        /// The PST file whose session the listed items come from.
        /// </summary>
        public static string strCurrentPstPath = "";

        /// <summary>
        /// The status bar's filter text of the PST programs.
        /// </summary>
        public const string CONST_FILTER_APPLIED = "Filter applied";
        public const string CONST_NO_FILTER = "";

        /// <summary>
        /// The e-mail being exported: its HTML file, the folder of its saved attachments, its subject.
        /// </summary>
        public static string strHTMLTempPathForEmail = "";
        public static string strAttachmentsTempFolder = "";
        public static string strEmailSubjectFromAddin = "";
        public static string strAttachmentPrefix = "";

        /// <summary>
        /// The watermark and security profiles that the exports apply, and whether either applies.
        /// </summary>
        public static mSecurityWatermark.sPDFWatermark PDFWatermark;
        public static mSecurityWatermark.sPDFSecurity PDFSecurity;
        public static bool blnPasswordOrWatermarkAction;
    }
}
