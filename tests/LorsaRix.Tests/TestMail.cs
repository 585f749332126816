using System;
using System.IO;
using System.Text;
using MimeKit;

namespace LorsaRix.Tests
{
    /// <summary>
    /// Makes the messages the tests convert.
    /// </summary>
    public static class TestMail
    {
        /// <summary>
        /// A 1x1 PNG image.
        /// </summary>
        public static readonly byte[] PNG = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

        public static MimeMessage Message(string strSubject, string strBody, string strAttachment = null, bool blnInlineImage = false)
        {
            MimeMessage objMessage = new MimeMessage();
            objMessage.From.Add(new MailboxAddress("Ann Sender", "ann@example.com"));
            objMessage.To.Add(new MailboxAddress("Bob Receiver", "bob@example.com"));
            objMessage.Subject = strSubject;
            objMessage.Date = new DateTimeOffset(2024, 5, 6, 7, 8, 9, TimeSpan.Zero);
            BodyBuilder objBody = new BodyBuilder { HtmlBody = "<html><body><p>" + strBody + "</p>" + (blnInlineImage ? "<img src=\"cid:img1\">" : "") + "</body></html>" };
            if (blnInlineImage)
            {
                objBody.LinkedResources.Add("pic.png", PNG).ContentId = "img1";
            }
            if (strAttachment != null)
            {
                objBody.Attachments.Add(strAttachment, Encoding.ASCII.GetBytes("text of " + strAttachment));
            }
            objMessage.Body = objBody.ToMessageBody();
            return objMessage;
        }

        public static string Eml(string strPath, string strSubject, string strBody, string strAttachment = null, bool blnInlineImage = false)
        {
            Message(strSubject, strBody, strAttachment, blnInlineImage).WriteTo(strPath);
            return strPath;
        }

        public static string Msg(string strPath, string strSubject, string strBody, string strAttachment = null, bool blnInlineImage = false)
        {
            MemoryStream objEml = new MemoryStream();
            Message(strSubject, strBody, strAttachment, blnInlineImage).WriteTo(objEml);
            objEml.Position = 0;
            using (FileStream objMsg = File.Create(strPath))
            {
                MsgKit.Converter.ConvertEmlToMsg(objEml, objMsg);
            }
            return strPath;
        }

        public static string NewFolder()
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "lorsarix-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            return strFolder;
        }
    }
}
