/*
 * Fills the preview pane when the selection in the email list changes, and supplies helpers that
 * clear the pane, list attachments and ask for a PDF save path. The selection handler first
 * deletes the temporary subfolder left by the previous preview. When preview is on and a session
 * object exists, it imports the item's file into a message backed by a fresh temp .msg file, reads
 * headers and body through late binding, and writes them to the text boxes and browser.
 * strTempSubFolder is the state carried between calls: the HTML builder can set it through a ref
 * argument, and the next selection change removes it. On the normal path the message and its
 * attachment collection are released and the temp file deleted before the handler returns.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using LorsaRix.EmlToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using VbFileSystem = Microsoft.VisualBasic.FileIO.FileSystem;

namespace LorsaRix.EmlToPdf
{
    public partial class fMain : Form
    {
        /// <summary>
        /// The handler does not check e.IsSelected, so it runs for an item being deselected as well
        /// as one being selected.
        /// </summary>
        private void lvEmails_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            object objReceived = null;
            string strSaveas;
            object colAttachment;
            try
            {
                // CompareString treats null like an empty string, so cleanup runs only when an
                // earlier preview recorded a folder. A failed delete is swallowed, and the field
                // is reset either way so the next change does not retry it.
                if (Operators.CompareString(this.strTempSubFolder, "", false) != 0)
                {
                    if (VbFileSystem.DirectoryExists(this.strTempSubFolder))
                    {
                        try
                        {
                            VbFileSystem.DeleteDirectory(this.strTempSubFolder, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    this.strTempSubFolder = "";
                }

                // The folder cleanup above runs even with preview off, so the last temp folder is
                // still freed on the next selection change after preview is turned off.
                if (!this.chkEmailPreview.Checked)
                {
                    return;
                }

                if (mRedemption.objRdoSession != null)
                {
                    // A GUID file name gives each preview its own temp .msg file, and any trailing
                    // slash on the temp path is trimmed before one is added back.
                    strSaveas = mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + "\\" + mFileHandling.GenerateGUID() + ".msg";
                    objReceived = NewLateBinding.LateGet(mRedemption.objRdoSession, null, "CreateMessageFromMsgFile", new object[] { strSaveas }, null, null, null);
                    colAttachment = null;
                    if (objReceived != null)
                    {
                        // e.Item.Name holds the full path the list items are keyed by, so the
                        // selected file is imported into the temporary message before Save is
                        // called on it.
                        NewLateBinding.LateCall(objReceived, null, "Import", new object[] { e.Item.Name, 1024 }, null, null, null, true);
                        NewLateBinding.LateCall(objReceived, null, "Save", new object[0], null, null, null, true);
                        colAttachment = NewLateBinding.LateGet(objReceived, null, "Attachments", new object[0], null, null, null);
                        // wbPreview.Tag records which file the preview shows; resetEmailPreview
                        // sets it back to empty.
                        wbPreview.Tag = e.Item.Name;
                        tbFrom.Text = "From: " + Conversions.ToString(NewLateBinding.LateGet(objReceived, null, "SenderName", new object[0], null, null, null)) + " <" + Conversions.ToString(NewLateBinding.LateGet(objReceived, null, "SenderEmailAddress", new object[0], null, null, null)) + "> on " + Conversions.ToString(NewLateBinding.LateGet(objReceived, null, "ReceivedTime", new object[0], null, null, null));
                        tbSubject.Text = Conversions.ToString(NewLateBinding.LateGet(objReceived, null, "Subject", new object[0], null, null, null));
                        tbTo.Text = "To: " + Conversions.ToString(NewLateBinding.LateGet(objReceived, null, "To", new object[0], null, null, null));
                        tbAttachments.Text = GetAttachmentsText(ref objReceived);
                        object hasEmbeddedImageRet = hasEmbeddedImage(ref objReceived);
                        string strMessageClass = Strings.UCase(Conversions.ToString(NewLateBinding.LateGet(objReceived, null, "MessageClass", new object[0], null, null, null)));
                        // OrObject and AndObject do not short-circuit, so the attachment count is
                        // read even when an embedded image was found. Example: class "ipm.task"
                        // with 2 attachments becomes "IPM.TASK" after UCase and 2 > 0, so the
                        // built HTML preview is used; a message with neither condition shows its
                        // HTMLBody with active content stripped.
                        if (Conversions.ToBoolean(Operators.OrObject(hasEmbeddedImageRet, Operators.AndObject(Operators.CompareObjectEqual(strMessageClass, "IPM.TASK", false), Operators.CompareObjectGreater(NewLateBinding.LateGet(colAttachment, null, "Count", new object[0], null, null, null), 0, false)))))
                        {
                            // Passing strTempSubFolder by ref lets the builder record a folder,
                            // which the next selection change deletes at the top of this handler.
                            wbPreview.DocumentText = mPreviewEmail.getPreviewEmailHtml(objReceived, ref this.strTempSubFolder);
                        }
                        else
                        {
                            wbPreview.DocumentText = mPreviewEmail.fncRemoveActiveContent(Conversions.ToString(NewLateBinding.LateGet(objReceived, null, "HTMLBody", new object[0], null, null, null)));
                        }
                        // The attachment collection is released first, then Delete and the final
                        // release each sit in their own try, so a failure in one does not skip the
                        // next or reach the outer handler.
                        mRedemption.ReleaseCOM(ref colAttachment, true);
                        colAttachment = null;
                        try
                        {
                            NewLateBinding.LateCall(objReceived, null, "Delete", new object[0], null, null, null, true);
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            mRedemption.ReleaseCOM(ref objReceived, true);
                        }
                        catch (Exception)
                        {
                        }
                        objReceived = null;
                    }
                    try
                    {
                        // This runs whether or not the message was created, so the temp file is
                        // removed even when CreateMessageFromMsgFile returned null; a failed
                        // delete is ignored.
                        VbFileSystem.DeleteFile(strSaveas, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // SetProjectError loads the exception into the VB Err object, so Description and
                // Number come from ex; ClearProjectError resets Err afterwards.
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.lvEmails_ItemSelectionChanged");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Clears every field the selection handler fills, including the file path kept in the
        /// browser's Tag.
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

        private string GetAttachmentsText(ref object objSelectedEmail)
        {
            try
            {
                string strFiles = "";
                object colAttachments = null;
                colAttachments = NewLateBinding.LateGet(objSelectedEmail, null, "Attachments", new object[0], null, null, null);
                // A count of zero returns null rather than an empty string, after the collection
                // is released.
                if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(colAttachments, null, "Count", new object[0], null, null, null), 0, false))
                {
                    mRedemption.ReleaseCOM(ref colAttachments, true);
                    colAttachments = null;
                    return null;
                }
                foreach (object item in (IEnumerable)colAttachments)
                {
                    object oAttachment = item;
                    // An attachment is left out when its Fields lookup is non-empty and its file
                    // name is an image file; And evaluates both sides, so FileName is read either
                    // way.
                    if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(NewLateBinding.LateGet(oAttachment, null, "Fields", new object[] { 923926558 }, null, null, null), "", false), mFileHandling.IsImageFile(Conversions.ToString(NewLateBinding.LateGet(oAttachment, null, "FileName", new object[0], null, null, null))))))
                    {
                    }
                    else
                    {
                        // The first kept attachment starts the string and later ones are joined
                        // with ", ", so two kept attachments give "Name1 (size1), Name2 (size2)",
                        // each size text coming from GetSizeReadable applied to FileSize.
                        if (Operators.CompareString(strFiles, "", false) == 0)
                        {
                            strFiles = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(NewLateBinding.LateGet(oAttachment, null, "DisplayName", new object[0], null, null, null), " ("), mFileHandling.GetSizeReadable(Conversions.ToLong(NewLateBinding.LateGet(oAttachment, null, "FileSize", new object[0], null, null, null)))), ")"));
                        }
                        else
                        {
                            strFiles = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(strFiles + ", ", NewLateBinding.LateGet(oAttachment, null, "DisplayName", new object[0], null, null, null)), " ("), mFileHandling.GetSizeReadable(Conversions.ToLong(NewLateBinding.LateGet(oAttachment, null, "FileSize", new object[0], null, null, null)))), ")"));
                        }
                    }
                    // Each attachment is released inside the loop, whether it was listed or
                    // skipped.
                    mRedemption.ReleaseCOM(ref oAttachment, true);
                    oAttachment = null;
                }
                mRedemption.ReleaseCOM(ref colAttachments, true);
                colAttachments = null;
                // If every attachment was skipped the result is an empty string, unlike the null
                // returned for zero attachments.
                return strFiles;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.GetAttachmentsText");
                ProjectData.ClearProjectError();
            }
            // Reached only after an exception, so callers get null both for a failure and for a
            // message with no attachments.
            return null;
        }

        /// <summary>
        /// Returns whatever SaveFileToDisk gives for the PDF filter with filename as the suggested
        /// name, or null if it throws.
        /// </summary>
        public string AskForFilePathToSave(string filename = "")
        {
            string strFile = "";
            try
            {
                strFile = SaveFileToDisk(" Adobe Portable (*.pdf)|*.pdf", filename);
                return strFile;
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
