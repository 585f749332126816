using System;
using System.IO;
using System.Text.RegularExpressions;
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
            strTempSubFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            return fncRemoveActiveContent(fncSaveInlineImages(objItem, strTempSubFolder, true));
        }

        /// <summary>
        /// Removes scripts, embedded objects, event handlers and script urls from the HTML that a preview shows.
        /// </summary>
        public static string fncRemoveActiveContent(string strHtml)
        {
            if (string.IsNullOrEmpty(strHtml))
            {
                return strHtml;
            }

            const RegexOptions objOptions = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            const string strScriptUrls = @"expression\s*\(|behavior\s*:|(javascript|vbscript|livescript)\s*:";
            strHtml = Regex.Replace(strHtml, @"<\s*(script|iframe|object|embed|applet)\b.*?<\s*/\s*\1\s*>", "", objOptions);
            strHtml = Regex.Replace(strHtml, @"<\s*/?\s*(script|iframe|frameset|frame|object|embed|applet|meta|base)\b[^>]*>", "", objOptions);
            strHtml = Regex.Replace(strHtml, @"<\s*style\b.*?<\s*/\s*style\s*>", m => Regex.Replace(m.Value, strScriptUrls, "", objOptions), objOptions);
            strHtml = Regex.Replace(strHtml, @"<[^>]+>", m => Regex.Replace(Regex.Replace(m.Value, @"[\s/]on[a-z]+\s*=\s*(""[^""]*""|'[^']*'|[^\s>]*)", " ", objOptions), strScriptUrls, "", objOptions), objOptions);
            return strHtml;
        }

        /// <summary>
        /// Saves a message's attachments into the folder and returns its HTML body with each inline
        /// image ("cid:") pointing at its saved file, as an address or as a plain path.
        /// </summary>
        internal static string fncSaveInlineImages(object objItem, string strFolder, bool blnAsUri)
        {
            Redemption.RDOMail objMail = (Redemption.RDOMail)objItem;
            Directory.CreateDirectory(strFolder);
            string strHtml = objMail.HTMLBody;
            foreach (Redemption.RDOAttachment objAttachment in objMail.Attachments)
            {
                string strFile = mFileHandling.GetFileNamePathWithoutOverwriting(Path.Combine(strFolder, objAttachment.FileName));
                objAttachment.SaveAsFile(strFile);
                string strContentId = Conversions.ToString(objAttachment[PR_ATTACH_CONTENT_ID]);
                if (strContentId != "")
                {
                    strHtml = strHtml.Replace("cid:" + strContentId, blnAsUri ? new Uri(strFile).AbsoluteUri : strFile);
                }
            }
            return strHtml;
        }
    }
}
