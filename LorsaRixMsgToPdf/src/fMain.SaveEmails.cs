/*
 * Saves the form's layout and preview settings, and exports the previewed email or the checked
 * emails to PDF. The single-email path (subSaveEmailToPdf, then SaveEmailToPdf) reads the
 * attachment mode from a dialog into shared mGlobal fields. It then opens the .msg whose path is
 * held in wbPreview.Tag through the Redemption session, asks for an output path and shows a
 * progress form. The batch path fills mMain.colItems from the checked list items, sets the mode,
 * merge flag and folder, and shows the same progress form. Both paths set these shared values and
 * WorkMode before the modal fProgress opens, and every handler sends exceptions to
 * mErrorHandling.subGlobalErrorHandler instead of letting them escape.
 */
using System;
using System.Windows.Forms;
using LorsaRix.MsgToPdf.My;
using LorsaRix.MsgToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;

namespace LorsaRix.MsgToPdf
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Deletes the temporary subfolder, copies the current UI state into mMain.objUISettings
        /// and then persists it with SaveUICommon. Because the save call comes last, any exception
        /// on the way sends control to the catch and nothing is written.
        /// </summary>
        private void SaveUISettings()
        {
            try
            {
                // An empty string means there is no temporary folder to remove. The field is reset
                // to "" afterwards, even when the directory no longer exists, so later calls don't
                // try again.
                if (!string.Equals(strTempSubFolder, ""))
                {
                    if (My.MyProject.Computer.FileSystem.DirectoryExists(strTempSubFolder))
                    {
                        try
                        {
                            // A failed delete, for example a locked file, is swallowed so the
                            // remaining settings are still saved. The Err object is cleared
                            // afterwards so no stale VB error state is left.
                            My.MyProject.Computer.FileSystem.DeleteDirectory(strTempSubFolder, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
                        }
                        catch (Exception)
                        {
                        }

                        Information.Err().Clear();
                    }

                    strTempSubFolder = "";
                }

                // Email Preview
                mMain.objUISettings.intEmailPreview = chkEmailPreview.Checked ? -1 : 0;

                // column widths
                mMain.objUISettings.Col_Subject = lvEmails.Columns["Col_Subject"].Width;
                // Columns are looked up by key. If a key is missing the indexer yields null, and
                // .Width then throws, which skips SaveUICommon.
                mMain.objUISettings.Col_From = lvEmails.Columns["Col_From"].Width;
                mMain.objUISettings.Col_To = lvEmails.Columns["Col_To"].Width;
                mMain.objUISettings.Col_Received = lvEmails.Columns["Col_Received"].Width;
                mMain.objUISettings.Col_Size = lvEmails.Columns["Col_Size"].Width;
                mMain.objUISettings.Col_Attachments = lvEmails.Columns["Col_Attachments"].Width;
                mMain.objUISettings.Col_MessageClass = lvEmails.Columns["Col_MessageClass"].Width;
                mMain.objUISettings.Col_Path = lvEmails.Columns["Col_Path"].Width;

                // sorting
                if (m_SortingColumn != null)
                {
                    mMain.objUISettings.SortingColumnName = m_SortingColumn.Name;
                    // The sort direction is read from a "> " or "< " prefix on the header text. If
                    // the text has neither, SortingColumnOrder keeps whatever value it already
                    // held.
                    if (m_SortingColumn.Text.StartsWith("> "))
                    {
                        mMain.objUISettings.SortingColumnOrder = "> ";
                    }
                    else if (m_SortingColumn.Text.StartsWith("< "))
                    {
                        mMain.objUISettings.SortingColumnOrder = "< ";
                    }
                }

                // window position
                if (WindowState != FormWindowState.Minimized)
                {
                    // A minimized state is never stored, so the previously saved state stays in
                    // place.
                    mMain.objUISettings.WindowState = (int)WindowState;
                }

                // Size is stored only in the Normal state, so a maximized window does not
                // overwrite the restored width and height.
                if (WindowState == FormWindowState.Normal)
                {
                    mMain.objUISettings.Form_Width = Width;
                    mMain.objUISettings.Form_Height = Height;
                }

                // Preview
                mMain.objUISettings.intSplitterPreview = tblRight.SplitterDistance;
                // The checkbox state is stored as a bool, alongside the splitter distance saved
                // just above.
                if (cbVertical.Checked)
                {
                    mMain.objUISettings.blnVerticalPreview = true;
                }
                else
                {
                    mMain.objUISettings.blnVerticalPreview = false;
                }

                // Runs only after every field above has been assigned.
                mMain.objUISettings.SaveUICommon();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // The same pattern is used by every handler: record the exception as the VB
                // project error, pass its description and number to the global handler with a
                // location label, then clear it.
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.SaveUISettings");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Opens the settings dialog modally. Nothing from it is read back here.
        /// </summary>
        private void cmdSettings_Click(object sender, EventArgs e)
        {
            try
            {
                var frmSettings = new fSettings();
                frmSettings.ShowDialog();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.cmdSettings_Click");
                ProjectData.ClearProjectError();
            }
        }

        private void cmdSaveAsPdfEmail_Click(object sender, EventArgs e)
        {
            // The button only delegates to the single-email export.
            subSaveEmailToPdf();
        }

        /// <summary>
        /// The header checkbox sets the checked state of every item in lvEmails to match its own.
        /// </summary>
        private void lblFolderName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem objItem in lvEmails.Items)
                {
                    objItem.Checked = lblFolderName.Checked;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.lblFolderName_CheckedChanged");
                ProjectData.ClearProjectError();
            }
        }


        /// <summary>
        /// Asks how attachments should be handled for the previewed email, stores the answer in
        /// mGlobal, then runs SaveEmailToPdf. If the dialog returns anything but OK, nothing is
        /// changed or exported.
        /// </summary>
        private void subSaveEmailToPdf()
        {
            try
            {
                // Export to PDF: attachment
                var frmSaveAsPdfEmail = new fSaveAsPdfEmail();

                if (frmSaveAsPdfEmail.ShowDialog() == DialogResult.OK)
                {
                    var argfrmSaveAsPdfEmail = frmSaveAsPdfEmail;
                    // PDF Settings
                    mGlobal.blnMergeEmailsToOnePdf = false;

                    // An expired trial overrides whatever the user picked and forces the
                    // message-only mode.
                    if (mLicense.IsTrialOver())
                    {
                        // trial
                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcOnlyMsg;
                    }
                    else if (argfrmSaveAsPdfEmail.optAttachmentToPdf.Checked)
                    {
                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcAttachPdf;
                    }
                    else if (argfrmSaveAsPdfEmail.optExtractAttachment.Checked)
                    {
                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcExtractAttachments;
                    }
                    else if (argfrmSaveAsPdfEmail.optEmbedAttachment.Checked)
                    {
                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcEmbedAttachments;
                    }
                    else if (argfrmSaveAsPdfEmail.optCombineAttachmentsToOnePdf.Checked)
                    {
                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcCombineAttachments;
                    }
                    else if (argfrmSaveAsPdfEmail.optCombineEmailAndAttachmentsToOnePdf.Checked)
                    {
                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcCombineEmailAndAttachments;
                    }
                    else
                    {
                        // With none of the listed options checked, the mode falls back to message
                        // only.
                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcOnlyMsg;
                    }

                    argfrmSaveAsPdfEmail = null;
                    // Called only after intAttachmentType and blnMergeEmailsToOnePdf are set, so
                    // the export sees the current choice.
                    SaveEmailToPdf();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.subSaveEmailToPdf");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Exports the message currently shown in the preview. Its path comes from wbPreview.Tag;
        /// if that is not an existing file, the method returns before any COM object is created.
        /// </summary>
        private void SaveEmailToPdf()
        {
            try
            {
                // save as pdf
                object objMsg = null;
                // msg file
                string strPathMsg = "";
                strPathMsg = Conversions.ToString(wbPreview.Tag);
                if (!My.MyProject.Computer.FileSystem.FileExists(strPathMsg))
                {
                    return;
                }

                // Opens the .msg through a late-bound call on the shared Redemption session's
                // GetMessageFromMsgFile.
                objMsg = NewLateBinding.LateGet(mRedemption.objRdoSession, null, "GetMessageFromMsgFile", new object[] { strPathMsg }, null, null, null);

                if (objMsg != null)
                {
                    // ask for file path
                    mGlobal.strOutputEmailPdfFile = Strings.Trim(AskForFilePathToSave(mDeriveNameFromOutlookItem.GetDefaultNameForDocument(objMsg)));
                    // An empty path after trimming ends the export without any HTML output or
                    // progress form.
                    if (!string.Equals(mGlobal.strOutputEmailPdfFile, ""))
                    {
                        // The extension is removed and the result passed through
                        // GetFileName250characters before it is used as the base output name.
                        mGlobal.strOutputEmailPdfFile = mWordAutomation.GetFilePathWithoutExtension(mGlobal.strOutputEmailPdfFile);
                        mGlobal.strOutputEmailPdfFile = mFileHandling.GetFileName250characters(mGlobal.strOutputEmailPdfFile);
                        string strTemp = "";
                        // strTemp is passed by reference only to satisfy the signature; its value
                        // is not used afterwards.
                        mExportToWordApp.SaveEmailToHtml(objMsg, mGlobal.strOutputEmailPdfFile, false, false, ref strTemp);
                        mGlobal.WorkMode = mGlobal.eBatchMode.bmMsgToPdf;
                        // The progress form is stored in the shared mMain.frmOutlookAlert,
                        // labelled with the message subject and shown modally with this form as
                        // owner, so this call blocks until it closes.
                        mMain.frmOutlookAlert = new fProgress();
                        mMain.frmOutlookAlert.lblPST.Text = "Saving Email to PDF";
                        mMain.frmOutlookAlert.lblStatusParent.Text = Conversions.ToString(NewLateBinding.LateGet(objMsg, null, "Subject", new object[] {}, null, null, null));

                        mMain.frmOutlookAlert.ShowDialog(this);
                    }
                }

                // Reached whether or not a file path was chosen, so the message object is released
                // on every path past the early return.
                mRedemption.ReleaseCOM(ref objMsg, true);
                objMsg = null;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.SaveEmailToPdf");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Collects the checked emails and the batch PDF options, then runs the batch through the
        /// progress form. colItems is cleared first, so entries from an earlier batch never carry
        /// over, even when nothing is checked.
        /// </summary>
        private void subSaveEmailsToPdfs()
        {
            try
            {
                // Export to PDF: attachment
                mMain.colItems.Clear();

                // With no checked items, no dialog is shown and colItems stays empty.
                if (lvEmails.CheckedItems.Count > 0)
                {
                    var frmSaveAsPdfEmails = new fSaveAsPdfEmails();
                    if (frmSaveAsPdfEmails.ShowDialog() == DialogResult.OK)
                    {
                        // PDF Settings
                        int intMultiEmail = 0;
                        intMultiEmail = frmSaveAsPdfEmails.cmbPDF.SelectedIndex;
                        var argfrmSaveAsPdfEmails = frmSaveAsPdfEmails;
                        // Index 0 gives one PDF per email and index 1 merges into one PDF. Any
                        // other index, such as -1, leaves the merge flag and attachment mode at
                        // their previous values.
                        switch (intMultiEmail)
                        {
                            case 0:
                                {
                                    mGlobal.blnMergeEmailsToOnePdf = false;
                                    if (argfrmSaveAsPdfEmails.optAttachmentToPdf.Checked)
                                    {
                                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcAttachPdf;
                                    }
                                    else if (argfrmSaveAsPdfEmails.optExtractAttachment.Checked)
                                    {
                                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcExtractAttachments;
                                    }
                                    else if (argfrmSaveAsPdfEmails.optEmbedAttachment.Checked)
                                    {
                                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcEmbedAttachments;
                                    }
                                    else if (argfrmSaveAsPdfEmails.optCombineAttachmentsToOnePdf.Checked)
                                    {
                                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcCombineAttachments;
                                    }
                                    else if (argfrmSaveAsPdfEmails.optCombineEmailAndAttachmentsToOnePdf.Checked)
                                    {
                                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcCombineEmailAndAttachments;
                                    }
                                    else
                                    {
                                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcOnlyMsg;
                                    }

                                    break;
                                }

                            case 1:
                                {
                                    mGlobal.blnMergeEmailsToOnePdf = true;
                                    // In merge mode, if none of the four options is checked,
                                    // intAttachmentType keeps its previous value.
                                    if (argfrmSaveAsPdfEmails.optCombineNone.Checked)
                                    {
                                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcOnlyMsg;
                                    }
                                    else if (argfrmSaveAsPdfEmails.optCombineExtractAttachment.Checked)
                                    {
                                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcExtractAttachments;
                                    }
                                    else if (argfrmSaveAsPdfEmails.optCombineEmbedAttachment.Checked)
                                    {
                                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcEmbedAttachments;
                                    }
                                    else if (argfrmSaveAsPdfEmails.optCombineAttachmentToPdf.Checked)
                                    {
                                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcAttachPdf;
                                    }

                                    // The single-PDF name is assigned only in merge mode;
                                    // otherwise strOnePdfName keeps its earlier value.
                                    mGlobal.strOnePdfName = argfrmSaveAsPdfEmails.tbOnePdfName.Text;
                                    break;
                                }
                        }

                        // The destination folder is taken from the dialog in both modes.
                        mGlobal.strPdfDestinationFolder = argfrmSaveAsPdfEmails.tbDestinationFolder.Text;
                        argfrmSaveAsPdfEmails = null;
                        mGlobal.WorkMode = mGlobal.eBatchMode.bmEmailsToPdfs;

                        // create collection of items to process
                        foreach (ListViewItem item in lvEmails.CheckedItems)
                            mMain.colItems.Add(item.Name, Conversions.ToString(item.Tag));

                        // process
                        mMain.frmOutlookAlert = new fProgress();
                        // Shown only after WorkMode and colItems are filled. Each entry is keyed
                        // by the list item's Name and holds its Tag converted to a string.
                        mMain.frmOutlookAlert.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.SaveEmailsToPDFsToolStripMenuItem1_Click");
                ProjectData.ClearProjectError();
            }
        }




        /// <summary>
        /// Sets the preview split to vertical and centres the splitter. For a width of 801, 801 /
        /// 2.0 = 400.5, and Math.Round's default round-to-even gives 400.
        /// </summary>
        private void cbKBVertical_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                tblRight.Orientation = Orientation.Vertical;
                // ensure that splitter is horizontally centered
                tblRight.SplitterDistance = (int)Math.Round(tblRight.Width / 2.0d);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.cbKBVertical_CheckedChanged");
                ProjectData.ClearProjectError();
            }
        }
    }
}
