/*
 * Fills the preview pane when a message is selected in the list. It deletes the previous temporary
 * image folder, then opens the message file named by the item through the session in mRedemption
 * using late binding. The header fields and the attachment list go into the text boxes. Messages
 * with attachments get their HTML from mPreviewEmail.getPreviewEmailHtml, which writes the new
 * folder back into strTempSubFolder; other messages show their HTML body with active content
 * removed. Errors go to mErrorHandling, and the helpers clear the pane, count attachments and name
 * icons.
 */
using System;
using System.Windows.Forms;
using LorsaRix.MsgToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.MsgToPdf
{
    public partial class fMain
    {
        /// <summary>
        /// Reads a property, or calls a member with no arguments, by name at run time, because the
        /// message objects are held as plain object.
        /// </summary>
        private static object LateGet(object objTarget, string strMember)
        {
            return NewLateBinding.LateGet(objTarget, null, strMember, new object[0], null, null, null);
        }

        /// <summary>
        /// Previews the selected message: sender, subject, recipients, attachments and its HTML
        /// body, whose inline images are saved into a temporary folder first. The preview's Tag
        /// keeps the message file's path for the single save.
        /// </summary>
        private void lvEmails_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                // The folder from the last preview is removed first; a failed delete is ignored so
                // that the new preview still loads.
                if (!string.IsNullOrEmpty(strTempSubFolder) && My.MyProject.Computer.FileSystem.DirectoryExists(strTempSubFolder))
                {
                    try
                    {
                        My.MyProject.Computer.FileSystem.DeleteDirectory(strTempSubFolder, Microsoft.VisualBasic.FileIO.DeleteDirectoryOption.DeleteAllContents);
                    }
                    catch (Exception)
                    {
                        // errors while deleting are ignored
                    }
                }
                // Emptied so that a message without attachments leaves no stale folder path
                // behind; only getPreviewEmailHtml sets it again.
                strTempSubFolder = "";
                // The item's Name is the message file's path, passed as the only argument.
                object objSelectedEmail = NewLateBinding.LateGet(mRedemption.objRdoSession, null, "GetMessageFromMsgFile", new object[] { e.Item.Name }, null, null, null);
                if (objSelectedEmail != null)
                {
                    wbPreview.Tag = e.Item.Name;
                    tbFrom.Text = "From: " + Conversions.ToString(LateGet(objSelectedEmail, "SenderName")) + " <" + Conversions.ToString(LateGet(objSelectedEmail, "SenderEmailAddress")) + "> on " + Conversions.ToString(LateGet(objSelectedEmail, "ReceivedTime"));
                    tbSubject.Text = Conversions.ToString(LateGet(objSelectedEmail, "Subject"));
                    tbTo.Text = "To: " + Conversions.ToString(LateGet(objSelectedEmail, "To"));
                    tbAttachments.Text = GetAttachmentsText(ref objSelectedEmail);
                    if (GetAttachmentsCount(ref objSelectedEmail) > 0)
                    {
                        wbPreview.DocumentText = mPreviewEmail.getPreviewEmailHtml(objSelectedEmail, ref strTempSubFolder);
                    }
                    else
                    {
                        wbPreview.DocumentText = mPreviewEmail.fncRemoveActiveContent(Conversions.ToString(LateGet(objSelectedEmail, "HTMLBody")));
                    }
                    mRedemption.ReleaseCOM(ref objSelectedEmail, true);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.lvEmails_ItemSelectionChanged");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The Tag is emptied too, so no message path is left for the single save.
        /// </summary>
        private void resetEmailPreview()
        {
            wbPreview.DocumentText = "";
            wbPreview.Tag = "";
            tbFrom.Text = "";
            tbSubject.Text = "";
            tbTo.Text = "";
            tbAttachments.Text = "";
        }

        private int GetAttachmentsCount(ref object objEmail)
        {
            object objAttachments = LateGet(objEmail, "Attachments");
            int intCount = Conversions.ToInteger(LateGet(objAttachments, "Count"));
            mRedemption.ReleaseCOM(ref objAttachments, true);
            return intCount;
        }

        /// <summary>
        /// For example, 3 gives "3" and 0 gives an empty cell.
        /// </summary>
        private string GetAttachmentsInfoListView(int intAttachmentsCount)
        {
            return intAttachmentsCount > 0 ? Conversions.ToString(intAttachmentsCount) : "";
        }

        /// <summary>
        /// An empty icon name falls back to "mail_attach"; any other name, such as "note", becomes
        /// "note_attach".
        /// </summary>
        private string getIconATTForItemMessageClass(string strMessageClass)
        {
            string strIcon = getIconForItemMessageClass(strMessageClass);
            return strIcon == "" ? "mail_attach" : strIcon + "_attach";
        }
    }
}
