/*
 * Runs the main form's save commands: it stores the window layout into the shared
 * mMain.objUISettings object, routes the toolbar buttons to the PDF export routines, and pushes
 * the master checkbox state down to the folder tree and the email list. Saving a single email
 * takes two steps. subSaveEmailToPdf shows an options dialog and writes the chosen mode into
 * mGlobal fields, then calls SaveEmailToPdf. SaveEmailToPdf asks for a path, exports the item to
 * HTML, opens a modal progress window and then deletes the temporary attachment folder. Each
 * handler catches its own exceptions and reports them to mErrorHandling.subGlobalErrorHandler with
 * the Err description, number and Erl.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using LorsaRix.PstToPdfHelper;
using LorsaRix.PstToPdf.My;

namespace LorsaRix.PstToPdf
{
    public partial class fMain : System.Windows.Forms.Form
    {
        #region Save UI Settings
        /// <summary>
        /// Deletes the temporary sub folder first, then copies column widths, sort state, window
        /// state and size, splitter positions and preview flags into mMain.objUISettings.
        /// SaveUICommon writes them out last. An exception at any step skips every step after it.
        /// </summary>
        private void SaveUISettings()
        {
            try
            {
                // Remove temporary sub folder
                if (Operators.CompareString(strTempSubFolder, "", false) != 0)
                {
                    if (My.MyProject.Computer.FileSystem.DirectoryExists(strTempSubFolder))
                    {
                        try
                        {
                            // A failed delete is swallowed by the empty catch, so the settings are
                            // still saved. Err is then cleared so the swallowed error does not
                            // linger.
                            My.MyProject.Computer.FileSystem.DeleteDirectory(strTempSubFolder, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);
                        }
                        catch
                        {
                        }
                        Information.Err().Clear();
                    }
                    // The path is reset even when the folder was already gone or the delete
                    // failed, so a later call will not try this folder again.
                    strTempSubFolder = "";
                }

                // Save Column Positions
                mMain.objUISettings.Col_Subject = lvEmails.Columns["Col_Subject"].Width;
                // Columns are looked up by key. A missing key gives null, and reading Width then
                // throws into the outer catch, which skips everything below.
                mMain.objUISettings.Col_From = lvEmails.Columns["Col_From"].Width;
                mMain.objUISettings.Col_To = lvEmails.Columns["Col_To"].Width;
                mMain.objUISettings.Col_Received = lvEmails.Columns["Col_Received"].Width;
                mMain.objUISettings.Col_Size = lvEmails.Columns["Col_Size"].Width;
                mMain.objUISettings.Col_Attachments = lvEmails.Columns["Col_Attachments"].Width;
                mMain.objUISettings.Col_MessageClass = lvEmails.Columns["Col_MessageClass"].Width;

                // The sort direction is read from a "> " or "< " prefix on the header text. When
                // the text has neither prefix, the name is updated but SortingColumnOrder keeps
                // its earlier value.
                if ((m_SortingColumn != null))
                {
                    // Save Sorting Column
                    mMain.objUISettings.SortingColumnName = m_SortingColumn.Name;
                    if (m_SortingColumn.Text.StartsWith("> "))
                    {
                        mMain.objUISettings.SortingColumnOrder = "> ";
                    }
                    else if (m_SortingColumn.Text.StartsWith("< "))
                    {
                        mMain.objUISettings.SortingColumnOrder = "< ";
                    }
                }

                // A minimized state is never stored, so the stored value stays whatever was saved
                // before.
                if ((WindowState != FormWindowState.Minimized))
                    mMain.objUISettings.WindowState = (int)WindowState;

                // The size is stored only in the Normal state, so a maximized size never
                // overwrites the restored size.
                if ((WindowState == FormWindowState.Normal))
                {
                    mMain.objUISettings.Form_Width = Width;
                    mMain.objUISettings.Form_Height = Height;
                }

                // Splitter Settings
                mMain.objUISettings.intSplitterPST = tblMain.SplitterDistance;
                // Save Splitter Position, if Visible.
                if ((chkEmailPreview.Checked))
                {
                    // While the preview is hidden, the stored preview splitter position is left
                    // unchanged.
                    mMain.objUISettings.intSplitterPreview = tblRight.SplitterDistance;
                }

                // Save Preview Mode Settings:
                if ((cbVertical.Checked))
                {
                    mMain.objUISettings.blnVerticalPreview = true;
                }
                else
                {
                    mMain.objUISettings.blnVerticalPreview = false;
                }

                // Stored as the VB boolean number: checked gives 1, negated to -1; unchecked gives
                // 0.
                mMain.objUISettings.intEmailPreview = -(chkEmailPreview.Checked ? 1 : 0);
                // Save General UI Settings:
                mMain.objUISettings.SaveUICommon();
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.SaveUISettings");
            }
        }
        #endregion Save UI Settings
        #region Controls Events

        private void cmdSettings_Click(object sender, EventArgs e)
        {
            try
            {
                var frmSettings = new fSettings();
                // Modal: this handler waits here until the settings dialog closes.
                frmSettings.ShowDialog();
                frmSettings = null;
            }

            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.cmdSettings_Click");
            }
        }
        #endregion Controls Events

        private void cmdSaveAsPdfFolders_Click(object sender, EventArgs e)
        {
            // Each of these three buttons only calls its matching save routine.
            subSavePstToPdfs();
        }

        private void cmdSaveAsPdfEmails_Click(object sender, EventArgs e)
        {
            subSaveEmailsToPdfs();
        }

        private void cmdSaveAsPdfEmail_Click(object sender, EventArgs e)
        {
            // Passes the current selection; a null selection makes subSaveEmailToPdf return at
            // once.
            subSaveEmailToPdf(RuntimeHelpers.GetObjectValue(objSelectedEmail));
        }

        /// <summary>
        /// The master checkbox sets every root node, and checkNodes then carries the same value
        /// down to all of their descendants.
        /// </summary>
        private void lblFoldersList_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Recursive
                foreach (TreeNode objParentNode in tvFolders.Nodes)
                {
                    objParentNode.Checked = lblFoldersList.Checked;
                    checkNodes(objParentNode);
                }
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.lblFoldersList_CheckedChanged");
            }
        }

        /// <summary>
        /// Depth-first recursion. Each child gets the master checkbox value directly, not its
        /// parent's, which gives the same result because the parent was just set to that value.
        /// </summary>
        private void checkNodes(TreeNode objParentNode)
        {
            try
            {
                // An exception in a subtree is reported here and ends the loop over this node's
                // remaining children; other roots still go through the loop in
                // lblFoldersList_CheckedChanged.
                foreach (TreeNode objChildNode in objParentNode.Nodes)
                {
                    objChildNode.Checked = lblFoldersList.Checked;
                    checkNodes(objChildNode);
                }
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.checkNodes");
            }
        }

        private void lblFolderName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Check / Uncheck all emails:
                foreach (ListViewItem objListViewItem in lvEmails.Items)
                    objListViewItem.Checked = lblFolderName.Checked;
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.lblFolderName_CheckedChanged");
            }
        }

        /// <summary>
        /// Returns without action on a null item or when the options dialog is not confirmed with
        /// OK. On OK, merging is turned off and intAttachmentType is chosen, all before
        /// SaveEmailToPdf runs.
        /// </summary>
        private void subSaveEmailToPdf(object ouiItem)
        {
            try
            {
                if (ouiItem == null)
                    return;

                var frmSaveAsPdfEmail = new fSaveAsPdfEmail();
                if ((frmSaveAsPdfEmail.ShowDialog() == DialogResult.OK))
                {
                    var argfrmSaveAsPdfEmail = frmSaveAsPdfEmail;

                    mGlobal.blnMergeEmailsToOnePdf = false;
                    // When IsTrialOver is true, the mode is ToPDFOnly whatever option the user
                    // picked.
                    if ((mLicense.IsTrialOver()))
                    {
                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.ToPDFOnly;
                    }
                    else if ((argfrmSaveAsPdfEmail.optAttachmentToPdf.Checked))
                    {
                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.ConvertAttachmentsToPDF;
                    }
                    else if ((argfrmSaveAsPdfEmail.optExtractAttachment.Checked))
                    {
                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.ExtractAttachmentsToFolder;
                    }
                    else if ((argfrmSaveAsPdfEmail.optEmbedAttachment.Checked))
                    {
                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.EmbedAttachmentsToPDF;
                    }
                    else if ((argfrmSaveAsPdfEmail.optCombineAttachmentsToOnePdf.Checked))
                    {
                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.CombineAttachmentsToOnePDF;
                    }
                    else if ((argfrmSaveAsPdfEmail.optCombineEmailAndAttachmentsToOnePdf.Checked))
                    {
                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.CombineEmailAndAttachmentToOnePDF;
                    }
                    else
                    {
                        mGlobal.intAttachmentType = mGlobal.enPDFExportMode.ToPDFOnly;
                    }

                    argfrmSaveAsPdfEmail = null;
                    // The export itself reads the mode from the mGlobal fields set above, not from
                    // the options form.
                    SaveEmailToPdf(RuntimeHelpers.GetObjectValue(ouiItem));
                }
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.subSaveEmailToPdf");
            }
        }

        /// <summary>
        /// Does nothing for a null item or an empty path. Otherwise it builds the output base path,
        /// exports the item, shows the progress window and removes the attachment folder.
        /// </summary>
        private void SaveEmailToPdf(object ouiItem)
        {
            try
            {
                if (ouiItem != null)
                {
                    // The default file name comes from the item; the path the user returns is
                    // trimmed of spaces.
                    mGlobal.strOutputEmailPdfFile = Strings.Trim(AskForFilePathToSave(mDeriveNameFromOutlookItem.GetDefaultNameForDocument(RuntimeHelpers.GetObjectValue(ouiItem))));
                    // An empty path skips the export. Otherwise the extension is removed and the
                    // path is cut to 250 characters before SaveEmailToHtml receives it; that call
                    // fills strAttachmentFolder by ref.
                    if (Operators.CompareString(mGlobal.strOutputEmailPdfFile, "", false) != 0)
                    {
                        // Trim off extension
                        mGlobal.strOutputEmailPdfFile = mWordAutomation.GetFilePathWithoutExtension(mGlobal.strOutputEmailPdfFile);
                        // Trim to Max 250 character to prevent corruption:
                        mGlobal.strOutputEmailPdfFile = mFileHandling.GetFileName250characters(mGlobal.strOutputEmailPdfFile);
                        // Clear End Slash & Add Extension:
                        string strPdfFileWithExtension = mFileHandling.fncClearEndSlash(mGlobal.strOutputEmailPdfFile) + mWordAutomation.GetExtensionFromFormatIndex();

                        // The folder of the saved attachments, deleted after the progress dialog.
                        string strAttachmentFolder = "";
                        // Export Email
                        mExportToWordApp.SaveEmailToHtml(RuntimeHelpers.GetObjectValue(ouiItem), mGlobal.strOutputEmailPdfFile, false, false, ref strAttachmentFolder);

                        // WorkMode is set before the progress form is created, so it is already in
                        // place when that form opens.
                        mGlobal.WorkMode = mGlobal.eBatchMode.emPstEmailConcatenateMode;

                        // The progress form is kept in the shared mMain.frmOutlookAlert. The
                        // overall label and bar are hidden for a single email, and the parent
                        // label shows the item's Subject, read by late binding.
                        mMain.frmOutlookAlert = new fProgress();
                        mMain.frmOutlookAlert.lblPST.Text = "Saving Email to PDF";
                        mMain.frmOutlookAlert.lblStatusOverall.Visible = false;
                        mMain.frmOutlookAlert.pbOverall.Visible = false;
                        mMain.frmOutlookAlert.lblStatusParent.Text = Conversions.ToString(NewLateBinding.LateGet(ouiItem, null, "Subject", new object[] { }, null, null, null));
                        // Blocks with this form as owner, so the cleanup below runs only after the
                        // progress window closes.
                        mMain.frmOutlookAlert.ShowDialog(this);

                        if (Operators.CompareString(strAttachmentFolder, "", false) != 0)
                        {
                            // Delete temporary output folder after PDF generated
                            if (My.MyProject.Computer.FileSystem.DirectoryExists(strAttachmentFolder))
                            {
                                // Deleted permanently without the recycle bin. Unlike in
                                // SaveUISettings, a failure here goes to the outer catch and is
                                // reported.
                                My.MyProject.Computer.FileSystem.DeleteDirectory(strAttachmentFolder, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.SaveEmailToPdf");
            }
        }
    }
}
