/*
 * Previews an email file chosen in the list. The file is imported into a temporary GUID-named .msg
 * created through the shared Redemption session, and its details fill the From, Subject, To and
 * Attachments boxes. Its HTML goes into the preview browser. Rendering either builds HTML through
 * mPreviewEmail, which may write into strTempSubFolder, or shows the message's HTML body with
 * active content removed. That subfolder lives until the next selection, which deletes it first.
 * Errors are passed to the global error handler, and further methods clear the preview and ask for
 * a .msg save path.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using LorsaRix.EmlToMsgHelper;
using Redemption;
using System.Collections.Generic;

namespace LorsaRix.EmlToMsg
{
    public partial class fMain : Form
    {
        private void lvEmails_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            RDOMail objSelectedEmail = default;
            string strTmpFullFilePath = "";
            object recipients = null;

            try
            {
                objSelectedEmail = null;
                // When an earlier preview left a temporary subfolder, it is removed before a new
                // preview starts, with any delete failure ignored. The field is then emptied so
                // that getPreviewEmailHtml, which receives it by ref, can record a new folder.
                if (strTempSubFolder == "" == false)
                {
                    if (My.MyProject.Computer.FileSystem.DirectoryExists(strTempSubFolder))
                    {
                        try
                        {
                            My.MyProject.Computer.FileSystem.DeleteDirectory(strTempSubFolder, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                        }
                        catch (Exception ex2)
                        {
                        }
                    }
                    strTempSubFolder = "";
                }
                if (mRedemption.objRdoSession != null)
                {
                    // The trailing slash is stripped from the temp path so that exactly one
                    // backslash joins it to the GUID name, giving a fresh file for each selection.
                    strTmpFullFilePath = mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + @"\" + mFileHandling.GenerateGUID() + ".msg";
                    objSelectedEmail = mRedemption.objRdoSession.CreateMessageFromMsgFile(strTmpFullFilePath);

                    recipients = null;

                    if (objSelectedEmail != null)
                    {
                        // The item's Name is used as the path of the file to import into the new
                        // message, which is saved before its properties are read.
                        objSelectedEmail.Import(e.Item.Name, 1024);
                        objSelectedEmail.Save();

                        // Despite its name, this variable holds the attachments collection, which
                        // is used only for its late-bound Count below.
                        recipients = objSelectedEmail.Attachments;

                        // The browser's Tag keeps the source path of the shown email, and
                        // resetEmailPreview clears it.
                        wbPreview.Tag = e.Item.Name;

                        tbFrom.Text = "From: " + objSelectedEmail.SenderName + " <" + objSelectedEmail.SenderEmailAddress + ">" + " on " + Conversions.ToString(objSelectedEmail.ReceivedTime);
                        tbSubject.Text = objSelectedEmail.Subject;
                        tbTo.Text = "To: " + objSelectedEmail.To;
                        tbAttachments.Text = GetAttachmentsText(ref objSelectedEmail);
                        // The generated preview is used when the message has an embedded image, or
                        // when its class is IPM.TASK (any case) and it has at least one
                        // attachment. For example, a task with 2 attachments takes the first
                        // branch. A note without embedded images shows its stripped HTMLBody
                        // instead.
                        if (Conversions.ToBoolean(Operators.OrObject(hasEmbeddedImage(ref objSelectedEmail), Operators.AndObject(Operators.CompareString(Strings.UCase(objSelectedEmail.MessageClass), "IPM.TASK", false) == 0, Operators.CompareObjectGreater(NewLateBinding.LateGet(recipients, null, "Count", new object[0], null, null, null), 0, false)))))
                        {
                            wbPreview.DocumentText = mPreviewEmail.getPreviewEmailHtml(objSelectedEmail, ref strTempSubFolder);
                        }
                        else
                        {
                            wbPreview.DocumentText = mPreviewEmail.fncRemoveActiveContent(objSelectedEmail.HTMLBody);
                        }

                        // The attachments collection is released before the message is deleted and
                        // released, so no COM reference to it is left behind.
                        mRedemption.ReleaseCOM(ref recipients, true);
                        recipients = null;
                        try
                        {
                            // The temporary message is deleted and released with any failure
                            // ignored, so the preview already shown is kept.
                            objSelectedEmail.Delete();
                        }
                        catch (Exception ex3)
                        {
                        }
                        try
                        {
                            object argO = objSelectedEmail;
                            mRedemption.ReleaseCOM(ref argO, true);
                            objSelectedEmail = (RDOMail)argO;
                        }
                        catch (Exception ex5)
                        {
                        }
                        objSelectedEmail = null;
                    }

                    try
                    {
                        // This runs even when no message was created, and it removes the temporary
                        // .msg from disk. A failure here is ignored.
                        My.MyProject.Computer.FileSystem.DeleteFile(strTmpFullFilePath, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                    }
                    catch (Exception ex4)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // The error's description and number from the VB Err object are forwarded with a
                // label naming this handler.
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.lvEmails_ItemSelectionChanged");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Empties every preview control and the stored source path. Any temporary subfolder is
        /// left for the next selection to delete.
        /// </summary>
        private void resetEmailPreview()
        {
            try
            {
                wbPreview.DocumentText = "";
                wbPreview.Tag = "";
                tbFrom.Text = "";
                tbSubject.Text = "";
                tbTo.Text = "";
                tbAttachments.Text = "";
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.resetEmailPreview");
                ProjectData.ClearProjectError();
            }
        }

        private string GetAttachmentsText(ref RDOMail objSelectedEmail)
        {
            try
            {
                string strAttachments = "";
                object attachments = null;
                attachments = objSelectedEmail.Attachments;

                // With no attachments, null is returned instead of an empty string, after the
                // collection is released.
                if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(attachments, null, "Count", new object[0], null, null, null), 0, false))
                {
                    mRedemption.ReleaseCOM(ref attachments, true);
                    attachments = null;
                    return null;
                }

                foreach (RDOAttachment objSelectedEmailAttach in (System.Collections.IEnumerable)attachments)
                {
                    // An attachment is left out of the list when its property at tag 923926558 is
                    // non-empty and its file name is an image. If all attachments are left out,
                    // the result is an empty string.
                    if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(objSelectedEmailAttach[923926558], "", false), mFileHandling.IsImageFile(objSelectedEmailAttach.FileName))))
                    {
                        // do nothing
                    }
                    else if (Operators.CompareString(strAttachments, "", false) == 0)
                    {
                        // Each listed attachment appears as its display name plus a readable size
                        // in parentheses. Entries after the first are joined with ", ", as in
                        // "a.pdf (size), b.doc (size)".
                        strAttachments = objSelectedEmailAttach.DisplayName + " (" + mFileHandling.GetSizeReadable(objSelectedEmailAttach.FileSize) + ")";
                    }
                    else
                    {
                        strAttachments = strAttachments + ", " + objSelectedEmailAttach.DisplayName + " (" + mFileHandling.GetSizeReadable(objSelectedEmailAttach.FileSize) + ")";
                    }
                    // release COM after each iteration
                    object argO = objSelectedEmailAttach;
                    // Each attachment object is released in its own iteration, so references do
                    // not build up across a long collection.
                    mRedemption.ReleaseCOM(ref argO, true);
                }
                mRedemption.ReleaseCOM(ref attachments, true);
                attachments = null;
                return strAttachments;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.GetAttachmentsText");
                ProjectData.ClearProjectError();
            }
            return null;
        }

        public string AskForFilePathToSave(string filename = "")
        {
            try
            {
                string fileToSavePath = "";

                // The .msg filter and the suggested file name are passed to SaveFileToDisk, and
                // its returned path is handed back unchanged. If an exception occurs, null is
                // returned.
                fileToSavePath = SaveFileToDisk("Outlook Message Format (*.msg)|*.msg", filename);

                return fileToSavePath;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.OpenFileFromDisk");
                ProjectData.ClearProjectError();
            }
            return null;
        }
    }
}
