// Stand-in for Redemption's RDOMail and RDOAttachment(s), the MAPI message objects, which cannot be
// had here. A message is read from .eml with MimeKit and from .msg with MsgReader; it is written as
// .eml or .msg with MimeKit and MsgKit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using MimeKit;

namespace Redemption
{
    /// <summary>
    /// Save writes back the bytes last loaded, converted to .msg if they were .eml. Changes to
    /// Subject, Body or other properties are therefore not written, and a message from
    /// CreateMessageFromMsgFile has no bytes and writes no file. Redemption's Save commits the
    /// changed properties to the message.
    /// </summary>
    public enum rdoSaveAsType
    {
        olMSG = 3,
        olMSGUnicode = 9,
        olRFC822 = 1024
    }

    public class RDOMail
    {
        /// <summary>
        /// The format number that the programs pass to write a .msg file besides olMSG and olMSGUnicode.
        /// </summary>
        public const int SAVEAS_FORMAT_MSG = 1035;
        public const int PR_ATTACH_CONTENT_ID = 0x3712001E;

        private byte[] bytMessage;
        private bool blnIsMsg;
        private MessagePriority enPriority = MessagePriority.Normal;
        private readonly string strFilePath;

        public string MessageClass { get; set; } = "IPM.Note";
        public string Subject { get; set; } = "";
        public string SenderName { get; set; } = "";
        public string SenderEmailAddress { get; set; } = "";
        public string To { get; set; } = "";
        public string CC { get; set; } = "";
        public string Body { get; set; } = "";
        public string HTMLBody { get; set; } = "";
        public DateTime ReceivedTime { get; set; }
        public DateTime SentOn { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime LastModificationTime { get; set; }
        public int Size { get; set; }
        public string EntryID { get; set; } = "";
        public RDOAttachments Attachments { get; private set; } = new RDOAttachments();

        internal RDOMail(string strPath)
        {
            strFilePath = strPath;
            CreationTime = LastModificationTime = DateTime.Now;
        }

        internal static RDOMail FromFile(string strPath)
        {
            RDOMail objMail = new RDOMail(strPath) { EntryID = strPath };
            objMail.Load(File.ReadAllBytes(strPath), strPath.EndsWith(".msg", StringComparison.OrdinalIgnoreCase));
            FileInfo objInfo = new FileInfo(strPath);
            objMail.CreationTime = objInfo.CreationTime;
            objMail.LastModificationTime = objInfo.LastWriteTime;
            return objMail;
        }

        internal void Load(byte[] bytData, bool blnMsg)
        {
            bytMessage = bytData;
            blnIsMsg = blnMsg;
            Size = bytData.Length;
            Attachments = new RDOAttachments();
            if (blnMsg)
            {
                LoadMsg(bytData);
            }
            else
            {
                LoadEml(bytData);
            }
        }

        private void LoadEml(byte[] bytData)
        {
            MimeMessage objMessage = MimeMessage.Load(new MemoryStream(bytData));
            MailboxAddress objFrom = objMessage.From.Mailboxes.FirstOrDefault();
            MessageClass = "IPM.Note";
            Subject = objMessage.Subject ?? "";
            SenderEmailAddress = objFrom == null ? "" : objFrom.Address;
            SenderName = objFrom == null ? "" : (string.IsNullOrEmpty(objFrom.Name) ? objFrom.Address : objFrom.Name);
            To = DisplayNames(objMessage.To.Mailboxes.Select(m => string.IsNullOrEmpty(m.Name) ? m.Address : m.Name));
            CC = DisplayNames(objMessage.Cc.Mailboxes.Select(m => string.IsNullOrEmpty(m.Name) ? m.Address : m.Name));
            SentOn = ReceivedTime = objMessage.Date.LocalDateTime;
            Body = objMessage.TextBody ?? HtmlToText(objMessage.HtmlBody);
            HTMLBody = objMessage.HtmlBody ?? TextToHtml(Body);
            foreach (MimePart objPart in objMessage.BodyParts.OfType<MimePart>())
            {
                if (objPart.FileName != null || !string.IsNullOrEmpty(objPart.ContentId))
                {
                    MemoryStream objData = new MemoryStream();
                    objPart.Content.DecodeTo(objData);
                    Attachments.Add(new RDOAttachment(objPart.FileName ?? objPart.ContentId, objData.ToArray(), objPart.ContentId));
                }
            }
        }

        private void LoadMsg(byte[] bytData)
        {
            using (MsgReader.Outlook.Storage.Message objMessage = new MsgReader.Outlook.Storage.Message(new MemoryStream(bytData)))
            {
                MessageClass = MessageClassOf(objMessage.Type);
                if (objMessage.Importance.HasValue)
                {
                    enPriority = objMessage.Importance.Value == MsgReader.Outlook.MessageImportance.High ? MessagePriority.Urgent : objMessage.Importance.Value == MsgReader.Outlook.MessageImportance.Low ? MessagePriority.NonUrgent : MessagePriority.Normal;
                }
                Subject = objMessage.Subject ?? "";
                SenderEmailAddress = objMessage.Sender == null ? "" : objMessage.Sender.Email ?? "";
                SenderName = objMessage.Sender == null ? "" : (string.IsNullOrEmpty(objMessage.Sender.DisplayName) ? SenderEmailAddress : objMessage.Sender.DisplayName);
                To = DisplayNames(RecipientNames(objMessage, MsgReader.Outlook.RecipientType.To));
                CC = DisplayNames(RecipientNames(objMessage, MsgReader.Outlook.RecipientType.Cc));
                SentOn = objMessage.SentOn.HasValue ? objMessage.SentOn.Value.LocalDateTime : DateTime.MinValue;
                ReceivedTime = objMessage.ReceivedOn.HasValue ? objMessage.ReceivedOn.Value.LocalDateTime : SentOn;
                if (objMessage.CreationTime.HasValue)
                {
                    CreationTime = objMessage.CreationTime.Value.LocalDateTime;
                }
                if (objMessage.LastModificationTime.HasValue)
                {
                    LastModificationTime = objMessage.LastModificationTime.Value.LocalDateTime;
                }
                Body = objMessage.BodyText ?? HtmlToText(objMessage.BodyHtml);
                HTMLBody = objMessage.BodyHtml ?? TextToHtml(Body);
                foreach (object objItem in objMessage.Attachments)
                {
                    if (objItem is MsgReader.Outlook.Storage.Attachment objAttachment)
                    {
                        Attachments.Add(new RDOAttachment(objAttachment.FileName, objAttachment.Data, objAttachment.IsInline ? objAttachment.ContentId : ""));
                    }
                    else if (objItem is MsgReader.Outlook.Storage.Message objEmbedded)
                    {
                        MemoryStream objData = new MemoryStream();
                        objEmbedded.Save(objData);
                        Attachments.Add(new RDOAttachment((objEmbedded.Subject ?? "message") + ".msg", objData.ToArray(), ""));
                    }
                }
            }
        }

        private static IEnumerable<string> RecipientNames(MsgReader.Outlook.Storage.Message objMessage, MsgReader.Outlook.RecipientType enType)
        {
            return objMessage.Recipients.Where(r => r.Type == enType).Select(r => string.IsNullOrEmpty(r.DisplayName) ? r.Email : r.DisplayName);
        }

        private static string DisplayNames(IEnumerable<string> colNames)
        {
            return string.Join("; ", colNames);
        }

        /// <summary>
        /// The text of an HTML body, as a message without a text body gives it.
        /// </summary>
        private static string HtmlToText(string strHtml)
        {
            return WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(strHtml ?? "", "<[^>]*>", " ")).Trim();
        }

        private static string TextToHtml(string strText)
        {
            return "<html><body>" + WebUtility.HtmlEncode(strText).Replace("\r\n", "\n").Replace("\n", "<br>") + "</body></html>";
        }

        private static string MessageClassOf(MsgReader.Outlook.MessageType enType)
        {
            string strType = enType.ToString();
            if (strType.StartsWith("AppointmentRequest"))
            {
                return "IPM.Schedule.Meeting.Request";
            }
            if (strType.StartsWith("AppointmentResponse"))
            {
                return "IPM.Schedule.Meeting.Resp";
            }
            if (strType.StartsWith("Appointment"))
            {
                return "IPM.Appointment";
            }
            if (strType.StartsWith("Task"))
            {
                return "IPM.Task";
            }
            if (strType == "Contact")
            {
                return "IPM.Contact";
            }
            if (strType == "StickyNote")
            {
                return "IPM.StickyNote";
            }
            return "IPM.Note";
        }

        /// <summary>
        /// Reads a message from a file into this one; 1024 (olRFC822) is an .eml file.
        /// </summary>
        public void Import(string Path, int Type)
        {
            // Only olRFC822 is accepted here and any other type throws, whereas Redemption's
            // Import also reads other formats such as olMSG.
            if (Type != (int)rdoSaveAsType.olRFC822)
            {
                throw new NotSupportedException("Import format " + Type + " is not supported.");
            }
            Load(File.ReadAllBytes(Path), false);
        }

        /// <summary>
        /// Writes the message to the .msg file it was created from.
        /// </summary>
        public void Save()
        {
            if (strFilePath != null && bytMessage != null)
            {
                File.WriteAllBytes(strFilePath, MessageBytes(true));
            }
        }

        /// <summary>
        /// Writes the message as .eml (olRFC822) or .msg (olMSG, olMSGUnicode, 1035).
        /// </summary>
        public void SaveAs(string Path, object Type = null)
        {
            int intType = Type == null ? (int)rdoSaveAsType.olMSG : Convert.ToInt32(Type);
            switch (intType)
            {
                case (int)rdoSaveAsType.olRFC822:
                    File.WriteAllBytes(Path, MessageBytes(false));
                    break;
                case (int)rdoSaveAsType.olMSG:
                case (int)rdoSaveAsType.olMSGUnicode:
                case SAVEAS_FORMAT_MSG:
                    File.WriteAllBytes(Path, MessageBytes(true));
                    break;
                default:
                    // Only olRFC822, olMSG, olMSGUnicode and 1035 are written here and other types
                    // throw, whereas Redemption's SaveAs also writes formats such as plain text
                    // and HTML.
                    throw new NotSupportedException("SaveAs format " + intType + " is not supported.");
            }
        }

        private byte[] MessageBytes(bool blnMsg)
        {
            if (blnMsg == blnIsMsg)
            {
                return bytMessage;
            }
            MemoryStream objOut = new MemoryStream();
            if (blnMsg)
            {
                MsgKit.Converter.ConvertEmlToMsg(new MemoryStream(bytMessage), objOut);
            }
            else
            {
                // The converter marks every message urgent: the priority is the message's own.
                MsgKit.Converter.ConvertMsgToEml(new MemoryStream(bytMessage), objOut);
                MimeMessage objMime = MimeMessage.Load(new MemoryStream(objOut.ToArray()));
                objMime.Priority = enPriority;
                objOut = new MemoryStream();
                objMime.WriteTo(objOut);
            }
            return objOut.ToArray();
        }

        /// <summary>
        /// Deletes the message: the .msg file it was created from.
        /// </summary>
        public void Delete(object DeleteFlags = null)
        {
            // A message opened from a store has a null path, so nothing is deleted for it, whereas
            // Redemption's Delete removes a store message from its folder.
            if (strFilePath != null && File.Exists(strFilePath))
            {
                File.Delete(strFilePath);
            }
        }
    }

    public class RDOAttachments : IEnumerable
    {
        private readonly List<RDOAttachment> colAttachments = new List<RDOAttachment>();

        public int Count
        {
            get { return colAttachments.Count; }
        }

        internal void Add(RDOAttachment objAttachment)
        {
            colAttachments.Add(objAttachment);
        }

        public IEnumerator GetEnumerator()
        {
            return colAttachments.GetEnumerator();
        }
    }

    public class RDOAttachment
    {
        private readonly byte[] bytData;
        private readonly string strContentId;

        internal RDOAttachment(string strFileName, byte[] bytContent, string strCid)
        {
            FileName = strFileName ?? "";
            bytData = bytContent ?? new byte[0];
            strContentId = strCid ?? "";
        }

        public string FileName { get; private set; }

        public string DisplayName
        {
            get { return FileName; }
        }

        public int FileSize
        {
            get { return bytData.Length; }
        }

        /// <summary>
        /// A MAPI property of the attachment; the programs read PR_ATTACH_CONTENT_ID.
        /// </summary>
        public object Fields(object PropTag)
        {
            if (Convert.ToInt32(PropTag) == RDOMail.PR_ATTACH_CONTENT_ID)
            {
                return strContentId;
            }
            // Every property tag but PR_ATTACH_CONTENT_ID gives null here, whereas Redemption
            // returns the attachment's value for the requested property.
            return null;
        }

        public object this[object PropTag]
        {
            get { return Fields(PropTag); }
        }

        public void SaveAsFile(string Path)
        {
            File.WriteAllBytes(Path, bytData);
        }
    }
}
