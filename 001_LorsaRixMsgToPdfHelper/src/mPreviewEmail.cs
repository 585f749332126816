using System;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.MsgToPdfHelper
{
    public class mPreviewEmail
    {
        public const int PR_ATTACH_CONTENT_ID = 0x3712001E;

        /// <summary>
        /// The HTML body of a message, its attachments saved into a new temporary folder and its
        /// inline images ("cid:") pointing at the saved files. The folder is returned through
        /// strTempSubFolder; the caller deletes it when the preview changes.
        /// </summary>
        public static string getPreviewEmailHtml(object objItem, ref string strTempSubFolder)
        {
            Redemption.RDOMail objMail = (Redemption.RDOMail)objItem;
            strTempSubFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strTempSubFolder);
            string strHtml = objMail.HTMLBody;
            foreach (Redemption.RDOAttachment objAttachment in objMail.Attachments)
            {
                string strFile = mFileHandling.GetFileNamePathWithoutOverwriting(Path.Combine(strTempSubFolder, objAttachment.FileName));
                objAttachment.SaveAsFile(strFile);
                string strContentId = Conversions.ToString(objAttachment[PR_ATTACH_CONTENT_ID]);
                if (strContentId != "")
                {
                    strHtml = strHtml.Replace("cid:" + strContentId, new Uri(strFile).AbsoluteUri);
                }
            }
            return strHtml;
        }
    }
}
