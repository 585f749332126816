using System;

namespace LorsaRix.EmlToMsg
{
    public partial class fMain : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// MAPI property tag: the upper word is the property id and the low word 0x001E marks an
        /// 8-bit string value. It is read through the attachment indexer.
        /// </summary>
        private const int PR_ATTACH_CONTENT_ID = 0x3712001E;

        /// <summary>
        /// Counts only attachments shown as files. An image with a non-empty content id is treated
        /// as an inline body image and skipped. On any exception the global handler is called and 0
        /// is returned.
        /// </summary>
        private int GetAttachmentsCount(ref global::Redemption.RDOMail objEmail)
        {
            int functionReturnValue = default;
            try
            {
                int intAttachmentsCount = default;
                object objAttachments = default;
                intAttachmentsCount = 0;
                objAttachments = objEmail.Attachments;
                foreach (global::Redemption.RDOAttachment attachment in (global::System.Collections.IEnumerable)objAttachments)
                {
                    global::Redemption.RDOAttachment objAttachment = attachment;
                    // AndObject gets both operands already evaluated, so FileName is read even
                    // when the content id is empty. Under VB comparison rules a null content id
                    // compares equal to "" and so counts as empty.
                    if (Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(Microsoft.VisualBasic.CompilerServices.Operators.AndObject(Microsoft.VisualBasic.CompilerServices.Operators.CompareObjectNotEqual(objAttachment[PR_ATTACH_CONTENT_ID], "", false), LorsaRix.EmlToMsgHelper.mFileHandling.IsImageFile(objAttachment.FileName))))
                    {
                        // Ignore embedded image attachments or the cid link will no longer be displayed in the email body.
                    }
                    else
                    {
                        // An overflow here throws into the catch below, so the method then returns
                        // 0 rather than a wrapped count.
                        intAttachmentsCount = checked(intAttachmentsCount + 1);
                    }

                    // Every attachment is released in the loop, including the skipped ones.
                    object objRelease = objAttachment;
                    LorsaRix.EmlToMsgHelper.mRedemption.ReleaseCOM(ref objRelease, true);
                    objAttachment = null;
                }

                LorsaRix.EmlToMsgHelper.mRedemption.ReleaseCOM(ref objAttachments, true);
                objAttachments = null;
                functionReturnValue = intAttachmentsCount;
            }

            catch (Exception exc)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc);
                LorsaRix.EmlToMsgHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, (long)Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "FileOI.GetAttachmentsCount");
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Uses the same inline-image test as GetAttachmentsCount, so a mail with an uncounted
        /// attachment reports true here. Returns false when there is none or on error.
        /// </summary>
        private bool hasEmbeddedImage(ref global::Redemption.RDOMail objEmail)
        {
            bool functionReturnValue = default;
            try
            {
                bool hasEmbeddedImage = default;
                object objAttachments = default;
                hasEmbeddedImage = false;
                objAttachments = objEmail.Attachments;
                foreach (global::Redemption.RDOAttachment attachment in (global::System.Collections.IEnumerable)objAttachments)
                {
                    global::Redemption.RDOAttachment objAttachment = attachment;
                    object objRelease;
                    if (Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(Microsoft.VisualBasic.CompilerServices.Operators.AndObject(Microsoft.VisualBasic.CompilerServices.Operators.CompareObjectNotEqual(objAttachment[PR_ATTACH_CONTENT_ID], "", false), LorsaRix.EmlToMsgHelper.mFileHandling.IsImageFile(objAttachment.FileName))))
                    {
                        hasEmbeddedImage = true;
                        objRelease = objAttachment;
                        LorsaRix.EmlToMsgHelper.mRedemption.ReleaseCOM(ref objRelease, true);
                        objAttachment = null;
                        // The collection is released before leaving the loop early; the code after
                        // the loop still runs with objAttachments already null.
                        LorsaRix.EmlToMsgHelper.mRedemption.ReleaseCOM(ref objAttachments, true);
                        objAttachments = null;
                        break;
                    }

                    objRelease = objAttachment;
                    LorsaRix.EmlToMsgHelper.mRedemption.ReleaseCOM(ref objRelease, true);
                    objAttachment = null;
                }

                LorsaRix.EmlToMsgHelper.mRedemption.ReleaseCOM(ref objAttachments, true);
                objAttachments = null;
                functionReturnValue = hasEmbeddedImage;
            }

            catch (Exception exc)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc);
                LorsaRix.EmlToMsgHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, (long)Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "FileOI.hasEmbeddedImage");
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Text for the list view count column, for example 3 gives "3". Zero or a negative count
        /// gives an empty string, so no "0" is shown.
        /// </summary>
        private string GetAttachmentsInfoListView(int intAttachmentsCount)
        {
            string functionReturnValue = default;
            try
            {
                string strMessage = "";
                if (intAttachmentsCount > 0)
                {
                    strMessage = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(intAttachmentsCount);
                }

                functionReturnValue = strMessage;
            }

            catch (Exception exc)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc);
                LorsaRix.EmlToMsgHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, (long)Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "FileOI.GetAttachmentsInfoListView");
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }
    }
}
