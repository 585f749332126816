/*
 * Builds the inputs the conversion tests read. Message makes a MimeKit message with a fixed
 * sender, recipient and date, an HTML body, an optional inline image and optional attachments. Eml
 * writes it as MIME text, and Msg converts it through MsgKit to a .msg file. Tiff writes a
 * multi-page image byte by byte, and NewFolder returns a unique, freshly created temp directory.
 */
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

        /// <summary>
        /// A grayscale TIFF of one pixel per page, written by hand: libgdiplus writes no multi-page TIFF.
        /// </summary>
        public static byte[] Tiff(int intPages)
        {
            MemoryStream objTiff = new MemoryStream();
            BinaryWriter objOut = new BinaryWriter(objTiff);
            // The 8 written next is the offset of the first page's directory, right after this
            // 8-byte header.
            objOut.Write(new byte[] { 0x49, 0x49, 42, 0 });
            objOut.Write(8);
            for (int intPage = 0; intPage < intPages; intPage++)
            {
                // Each directory begins at the current stream position, which is 8 for the first
                // page.
                int intIfd = (int)objTiff.Position;
                // Each row is tag, type and value. The row with 273 points at the pixel byte at
                // intIfd + 102, which skips the 2-byte count, 8 × 12 entry bytes and the 4-byte
                // next offset.
                int[,] arrEntries = { { 256, 3, 1 }, { 257, 3, 1 }, { 258, 3, 8 }, { 259, 3, 1 }, { 262, 3, 1 }, { 273, 4, intIfd + 102 }, { 278, 3, 1 }, { 279, 4, 1 } };
                objOut.Write((short)8);
                for (int intEntry = 0; intEntry < 8; intEntry++)
                {
                    objOut.Write((short)arrEntries[intEntry, 0]);
                    objOut.Write((short)arrEntries[intEntry, 1]);
                    objOut.Write(1);
                    objOut.Write(arrEntries[intEntry, 2]);
                }
                // The next directory follows the pixel byte and one pad byte; 0 ends the chain.
                // Example: page 0 at 8 has its pixel at 110, so page 1 starts at 112.
                objOut.Write(intPage == intPages - 1 ? 0 : intIfd + 104);
                // Pages get different shades: 0, 100, 200.
                objOut.Write((byte)(intPage * 100));
                // The pad byte keeps each following directory on an even offset.
                objOut.Write((byte)0);
            }
            return objTiff.ToArray();
        }

        public static MimeMessage Message(string strSubject, string strBody, string strAttachment = null, bool blnInlineImage = false, params (string strName, byte[] bytData)[] arrFiles)
        {
            MimeMessage objMessage = new MimeMessage();
            objMessage.From.Add(new MailboxAddress("Ann Sender", "ann@example.com"));
            objMessage.To.Add(new MailboxAddress("Bob Receiver", "bob@example.com"));
            objMessage.Subject = strSubject;
            // A fixed date keeps the messages identical from run to run; callers may overwrite it.
            objMessage.Date = new DateTimeOffset(2024, 5, 6, 7, 8, 9, TimeSpan.Zero);
            // The img tag's cid:img1 matches the linked resource's ContentId set below, so the
            // image resolves inline.
            BodyBuilder objBody = new BodyBuilder { HtmlBody = "<html><body><p>" + strBody + "</p>" + (blnInlineImage ? "<img src=\"cid:img1\">" : "") + "</body></html>" };
            if (blnInlineImage)
            {
                objBody.LinkedResources.Add("pic.png", PNG).ContentId = "img1";
            }
            if (strAttachment != null)
            {
                // The attachment's content is the ASCII text "text of " followed by its name.
                objBody.Attachments.Add(strAttachment, Encoding.ASCII.GetBytes("text of " + strAttachment));
            }
            foreach ((string strName, byte[] bytData) in arrFiles)
            {
                // Extra files are added as further attachments, after the named one.
                objBody.Attachments.Add(strName, bytData);
            }
            objMessage.Body = objBody.ToMessageBody();
            return objMessage;
        }

        public static string Eml(string strPath, string strSubject, string strBody, string strAttachment = null, bool blnInlineImage = false)
        {
            Message(strSubject, strBody, strAttachment, blnInlineImage).WriteTo(strPath);
            return strPath;
        }

        public static string Msg(string strPath, string strSubject, string strBody, string strAttachment = null, bool blnInlineImage = false, params (string strName, byte[] bytData)[] arrFiles)
        {
            // The message is serialized to memory and rewound so the converter reads it from the
            // start.
            MemoryStream objEml = new MemoryStream();
            Message(strSubject, strBody, strAttachment, blnInlineImage, arrFiles).WriteTo(objEml);
            objEml.Position = 0;
            using (FileStream objMsg = File.Create(strPath))
            {
                MsgKit.Converter.ConvertEmlToMsg(objEml, objMsg);
            }
            return strPath;
        }

        public static string NewFolder()
        {
            // A GUID in the name keeps parallel tests and leftovers from colliding.
            string strFolder = Path.Combine(Path.GetTempPath(), "lorsarix-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            return strFolder;
        }
    }
}
