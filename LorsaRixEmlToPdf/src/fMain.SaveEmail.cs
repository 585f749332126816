/*
 * Saves the main form's layout and handles its settings, select-all and save-to-PDF commands.
 * SaveUISettings deletes any temporary subfolder, copies the preview checkbox, column widths, sort
 * column, window state and size, and splitter layout into mMain.objUISettings, then calls
 * SaveUICommon to persist them. For export, the button click calls subSaveEmailToPdf. That method
 * shows the options dialog, records the chosen attachment mode and merge flag in mGlobal, and only
 * then calls SaveEmailToPdf. Each handler here catches every exception and passes the VB Err
 * description, number and Erl to mErrorHandling.subGlobalErrorHandler instead of letting it
 * propagate.
 */
using LorsaRix.EmlToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace LorsaRix.EmlToPdf
{
    public partial class fMain : System.Windows.Forms.Form
    {
        private void SaveUISettings()
        {
            try
            {
                // The temporary subfolder is handled only when a path is recorded. A failed delete
                // is swallowed and the path is still cleared, so a folder that cannot be deleted
                // is abandoned rather than retried on a later call.
                if (Operators.CompareString(strTempSubFolder, "", false) != 0)
                {
                    if (new global::Microsoft.VisualBasic.Devices.ServerComputer().FileSystem.DirectoryExists(strTempSubFolder))
                    {
                        try
                        {
                            new global::Microsoft.VisualBasic.Devices.ServerComputer().FileSystem.DeleteDirectory(strTempSubFolder, global::Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, global::Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);
                        }
                        catch
                        {
                            // Resets the VB Err state so the ignored delete failure does not
                            // linger for later Err readers.
                            global::Microsoft.VisualBasic.Information.Err().Clear();
                        }
                    }

                    strTempSubFolder = "";
                }

                {
                    // The ref alias makes each assignment below land on the stored
                    // mMain.objUISettings field itself rather than on a local copy.
                    ref var withBlock = ref mMain.objUISettings;
                    // Uses the VB boolean convention: checked stores -1 and unchecked stores 0.
                    withBlock.intEmailPreview = 0 - (chkEmailPreview.Checked ? 1 : 0);

                    // Columns are looked up by key. A key missing from lvEmails gives a null
                    // header, so reading Width throws and the rest of the save is skipped through
                    // the catch below.
                    withBlock.Col_Subject = lvEmails.Columns["Col_Subject"].Width;
                    withBlock.Col_From = lvEmails.Columns["Col_From"].Width;
                    withBlock.Col_To = lvEmails.Columns["Col_To"].Width;
                    withBlock.Col_Received = lvEmails.Columns["Col_Received"].Width;
                    withBlock.Col_Size = lvEmails.Columns["Col_Size"].Width;
                    withBlock.Col_Attachments = lvEmails.Columns["Col_Attachments"].Width;
                    withBlock.Col_MessageClass = lvEmails.Columns["Col_MessageClass"].Width;
                    withBlock.Col_Path = lvEmails.Columns["Col_Path"].Width;

                    if (m_SortingColumn is object)
                    {
                        withBlock.SortingColumnName = m_SortingColumn.Name;
                        // Sort direction is read from a "> " or "< " prefix on the header text. If
                        // the text has neither prefix, SortingColumnOrder keeps whatever value it
                        // already had.
                        if (m_SortingColumn.Text.StartsWith("> "))
                        {
                            withBlock.SortingColumnOrder = "> ";
                        }
                        else if (m_SortingColumn.Text.StartsWith("< "))
                        {
                            withBlock.SortingColumnOrder = "< ";
                        }
                    }
                }

                {
                    // A minimized state is never stored, so the settings keep the last Normal or
                    // Maximized state.
                    if (WindowState != global::System.Windows.Forms.FormWindowState.Minimized)
                    {
                        mMain.objUISettings.WindowState = (int)WindowState;
                    }

                    // Size is taken only in the Normal state, so a maximized window does not
                    // overwrite the restore size with its screen-filling dimensions.
                    if (WindowState == global::System.Windows.Forms.FormWindowState.Normal)
                    {
                        mMain.objUISettings.Form_Width = Width;
                        mMain.objUISettings.Form_Height = Height;
                    }
                }

                mMain.objUISettings.intSplitterPreview = tblRight.SplitterDistance;

                if (cbVertical.Checked)
                {
                    mMain.objUISettings.blnVerticalPreview = true;
                }
                else
                {
                    mMain.objUISettings.blnVerticalPreview = false;
                }

                // Everything above only changes the in-memory settings object; this call is what
                // persists them.
                mMain.objUISettings.SaveUICommon();
            }
            catch (global::System.Exception exc)
            {
                ProjectData.SetProjectError(exc);
                mErrorHandling.subGlobalErrorHandler((Information.Err().Description), Information.Err().Number, Information.Erl(), "frmShellOptions.SaveUISettings");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Opens the settings form modally and blocks until it is closed.
        /// </summary>
        private void cmdSettings_Click(object sender, global::System.EventArgs e)
        {
            try
            {
                fSettings frmSettings;
                frmSettings = new fSettings();
                frmSettings.ShowDialog();
                frmSettings = null;
            }
            catch (global::System.Exception exc)
            {
                ProjectData.SetProjectError(exc);
                mErrorHandling.subGlobalErrorHandler((Information.Err().Description), Information.Err().Number, Information.Erl(), "FileOI.cmdSettings_Click");
                ProjectData.ClearProjectError();
            }
        }

        private void cmdSaveAsPdfEmail_Click(object sender, global::System.EventArgs e)
        {
            subSaveEmailToPdf();
        }

        /// <summary>
        /// Copies the header checkbox state to every row, acting as select-all or clear-all.
        /// </summary>
        private void lblFolderName_CheckedChanged(object sender, global::System.EventArgs e)
        {
            try
            {
                foreach (ListViewItem lvi in lvEmails.Items)
                    lvi.Checked = lblFolderName.Checked;
            }
            catch (global::System.Exception exc)
            {
                ProjectData.SetProjectError(exc);
                mErrorHandling.subGlobalErrorHandler((Information.Err().Description), Information.Err().Number, Information.Erl(), "MSOffice.lblFolderName_CheckedChanged");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Asks for export options and runs the export only when the dialog returns OK; cancelling
        /// changes no globals.
        /// </summary>
        private void subSaveEmailToPdf()
        {
            try
            {
                fSaveAsPdfEmail frmSaveAsPdfEmail;
                frmSaveAsPdfEmail = new fSaveAsPdfEmail();

                if (frmSaveAsPdfEmail.ShowDialog() == global::System.Windows.Forms.DialogResult.OK)
                {
                    {
                        var withBlock = frmSaveAsPdfEmail;

                        // Single-file export always clears the merge-all-emails flag, so a value
                        // left by another export path cannot carry over.
                        mGlobal.blnMergeEmailsToOnePdf = false;

                        // After the trial ends, the dialog choice is ignored and plain email
                        // export is forced. The options are checked in order and the first checked
                        // one wins.
                        if (mLicense.IsTrialOver())
                        {
                            mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFExp_Email;
                        }
                        else if (withBlock.optAttachmentToPdf.Checked)
                        {
                            mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFExp_Attachment;
                        }
                        else if (withBlock.optExtractAttachment.Checked)
                        {
                            mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFExp_ExtractAttachment;
                        }
                        else if (withBlock.optEmbedAttachment.Checked)
                        {
                            mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFExp_EmbedAttachment;
                        }
                        else if (withBlock.optCombineAttachmentsToOnePdf.Checked)
                        {
                            mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFExp_MergeAttachmentsToOnePDF;
                        }
                        else if (withBlock.optCombineEmailAndAttachmentsToOnePdf.Checked)
                        {
                            mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFExp_MergeEmailAndAttachmentsToOnePDF;
                        }
                        else
                        {
                            mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFExp_Email;
                        }

                        frmSaveAsPdfEmail = null;

                        // SaveEmailToPdf is called only after intAttachmentType and
                        // blnMergeEmailsToOnePdf have been set above.
                        SaveEmailToPdf();
                    }
                }
            }
            catch (global::System.Exception exc)
            {
                ProjectData.SetProjectError(exc);
                mErrorHandling.subGlobalErrorHandler((Information.Err().Description), Information.Err().Number, Information.Erl(), "MSOffice.subSaveEmailToPdf");
                ProjectData.ClearProjectError();
            }
        }
    }
}
