/*
 * Shows a dialog where the user picks how a batch PST-to-PDF export lays out its output, then
 * saves those choices as settings. On Load, LoadTemplatesToComboBox calls subloadOtherOptions to
 * fill the paper, orientation and template controls from mGlobal.objGlobalSettings. It then
 * restores the destination folder, output mode and attachment choices from mMain.objUISettings and
 * locks or unlocks options according to mLicense. Changing the output-mode combo shows exactly one
 * of three attachment-option groups, all moved to the same spot. Convert validates the folder,
 * writes paper and template choices back to the global settings and attachment choices to the UI
 * settings, saves both, and hides the dialog with DialogResult OK.
 */
using LorsaRix.PstToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace LorsaRix.PstToPdf
{
    public partial class fSaveAsPdfPst
    {
        /// <summary>
        /// Lets the user pick the destination folder with FBD. The chosen path is written back only
        /// when the dialog returns OK, so cancelling leaves the text box unchanged.
        /// </summary>
        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // The typed path seeds the browser only if it is an existing directory; otherwise
                // FBD keeps whatever path it already had.
                if (My.MyProject.Computer.FileSystem.DirectoryExists(tbDestinationFolder.Text))
                {
                    // Set default path
                    FBD.SelectedPath = tbDestinationFolder.Text;
                }

                FBD.ShowNewFolderButton = true;
                FBD.Description = "Choose a destination folder from your disk where the PDF files would be saved.";
                if (FBD.ShowDialog() == DialogResult.OK)
                {
                    tbDestinationFolder.Text = FBD.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Errors are reported through the global handler and swallowed, so a failed browse
                // leaves the form open and usable.
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.cmdBrowse_Click");
                ProjectData.ClearProjectError();
            }
        }


        /// <summary>
        /// Subscribed to Load in the constructor, so the lists are filled after InitializeComponent
        /// has created every control.
        /// </summary>
        private void fSaveAsPdf_Load(object sender, EventArgs e)
        {
            LoadTemplatesToComboBox();
        }

        /// <summary>
        /// Validates the destination first and stops with a red warning on failure, before anything
        /// is saved and while the dialog stays open. On success it stores the paper and template
        /// settings, then the three attachment-option codes, then closes.
        /// </summary>
        private void cmdConvert_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an exactly empty string fails here; whitespace-only text passes and is
                // rejected by the existence check below.
                if (Operators.CompareString(tbDestinationFolder.Text, "", false) == 0)
                {
                    lblWarning.Text = "Destination folder is required";
                    return;
                }

                if (!My.MyProject.Computer.FileSystem.DirectoryExists(tbDestinationFolder.Text))
                {
                    lblWarning.Text = "Destination folder does not exists!";
                    return;
                }

                // Maps the combo index back to the stored paper-size value through mSettings, the
                // reverse of the lookup used in subloadOtherOptions.
                mGlobal.objGlobalSettings.intPaperSize = mSettings.GetWordPaperSizeFromSelectedIndex(cboPaperSize.SelectedIndex);
                // Orientation is stored as 0 for portrait and 1 for anything else, matching the
                // test in subloadOtherOptions that checks Portrait only when the value is 0.
                if (optOrientationPortrait.Checked)
                {
                    mGlobal.objGlobalSettings.intPaperOrientation = 0;
                }
                else
                {
                    mGlobal.objGlobalSettings.intPaperOrientation = 1;
                }

                mGlobal.objGlobalSettings.DefaultTemplateWatermark1 = cboTemplatesWatermark1.Text;
                mGlobal.objGlobalSettings.DefaultTemplateSecurity1 = cboTemplatesSecurity1.Text;
                // Global settings are persisted here, separately from the UI settings saved by
                // SaveUICommon below.
                mGlobal.objGlobalSettings.WriteSettings();
                int nSaveType = 0;
                // Index 0, 1 or 2 of cmbPDF: each email, each folder or each PST to one PDF, in
                // the order LoadTemplatesToComboBox adds the items.
                mMain.objUISettings.PstPdfType = cmbPDF.SelectedIndex;
                // Codes 0–5 must match the switch in LoadTemplatesToComboBox so a saved choice
                // restores the same radio; for example, Combine Attachments to One PDF is stored
                // as 4.
                if (optNone.Checked)
                {
                    nSaveType = 0;
                }
                else if (optAttachmentToPdf.Checked)
                {
                    nSaveType = 1;
                }
                else if (optExtractAttachment.Checked)
                {
                    nSaveType = 2;
                }
                else if (optEmbedAttachment.Checked)
                {
                    nSaveType = 3;
                }
                else if (optCombineAttachmentsToOnePdf.Checked)
                {
                    nSaveType = 4;
                }
                else if (optCombineEmailAndAttachmentsToOnePdf.Checked)
                {
                    nSaveType = 5;
                }

                mMain.objUISettings.PstAttachmentOptionsEmail = nSaveType;
                // The folder group uses codes 0–3 in the same order as the first four email codes,
                // with 1 meaning Append Attachments as PDF Pages.
                if (optCombineFolderNone.Checked)
                {
                    nSaveType = 0;
                }
                else if (optCombineFolderAttachmentToPdf.Checked)
                {
                    nSaveType = 1;
                }
                else if (optCombineFolderExtractAttachment.Checked)
                {
                    nSaveType = 2;
                }
                else if (optCombineFolderEmbedAttachment.Checked)
                {
                    nSaveType = 3;
                }

                mMain.objUISettings.PstAttachmentOptionsFolder = nSaveType;
                // The PST group uses the same 0–3 numbering as the folder group.
                if (optCombinePstNone.Checked)
                {
                    nSaveType = 0;
                }
                else if (optCombinePstAttachmentToPdf.Checked)
                {
                    nSaveType = 1;
                }
                else if (optCombinePstExtractAttachment.Checked)
                {
                    nSaveType = 2;
                }
                else if (optCombinePstEmbedAttachment.Checked)
                {
                    nSaveType = 3;
                }

                mMain.objUISettings.PstAttachmentOptionsPST = nSaveType;
                // The folder is saved as typed, and it is shown again on the next load.
                mMain.objUISettings.PstDestinationFolder = tbDestinationFolder.Text;
                mMain.objUISettings.SaveUICommon();
                // Setting DialogResult tells the caller the options were accepted; Hide keeps the
                // form object so its state can still be read.
                DialogResult = DialogResult.OK;
                Hide();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.cmdBrowse_Click");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Order matters: subloadOtherOptions fills the paper and template controls first. Setting
        /// cmbPDF.SelectedIndex then raises cmbPDF_SelectedIndexChanged, which positions and shows
        /// the matching attachment group. Only after that are license rules and saved radio choices
        /// applied.
        /// </summary>
        private void LoadTemplatesToComboBox()
        {
            try
            {
                subloadOtherOptions();
                tbDestinationFolder.Text = mMain.objUISettings.PstDestinationFolder;
                // Combine Attachment
                {
                    // Item order defines the indices read by cmbPDF_SelectedIndexChanged and
                    // stored as PstPdfType, so the items must not be reordered.
                    var withBlock = cmbPDF;
                    withBlock.Items.Add("Convert each email to own PDF file");
                    withBlock.Items.Add("Combine emails of each folder to one PDF");
                    withBlock.Items.Add("Combine emails of each PST to one PDF");
                    withBlock.SelectedIndex = mMain.objUISettings.PstPdfType;
                }

                // Once the trial is over, each group is forced to None and every other option is
                // disabled. Saved attachment choices are not restored, so Convert will then store
                // 0 for all three groups.
                if (mLicense.IsTrialOver())
                {
                    lblPremium1.Text = mLicense.RequireLicenseCaption();
                    // Disabling the panel locks both template combos and their customize buttons
                    // together.
                    gbWatermarkPanel.Enabled = false;
                    lblPurchase.Visible = true;
                    // 1st
                    optNone.Checked = true;
                    optAttachmentToPdf.Enabled = false;
                    optExtractAttachment.Enabled = false;
                    optEmbedAttachment.Enabled = false;
                    optCombineAttachmentsToOnePdf.Enabled = false;
                    optCombineEmailAndAttachmentsToOnePdf.Enabled = false;
                    // 2nd
                    optCombineFolderNone.Checked = true;
                    optCombineFolderAttachmentToPdf.Enabled = false;
                    optCombineFolderExtractAttachment.Enabled = false;
                    optCombineFolderEmbedAttachment.Enabled = false;
                    // 3rd
                    optCombinePstNone.Checked = true;
                    optCombinePstAttachmentToPdf.Enabled = false;
                    optCombinePstExtractAttachment.Enabled = false;
                    optCombinePstEmbedAttachment.Enabled = false;
                }
                else
                {
                    lblPurchase.Visible = false;
                    gbWatermarkPanel.Enabled = true;
                    // During an active trial, all options stay enabled and the premium badges stay
                    // visible next to them. A registered licence hides all thirteen badges plus
                    // the purchase link and caption.
                    if (!mLicense.blnRegistered)
                    {
                        lblPremium1.Text = mLicense.PremiumCaption();
                    }
                    else
                    {
                        // # No Attachment #
                        premium1.Visible = false;
                        premium2.Visible = false;
                        premium3.Visible = false;
                        premium4.Visible = false;
                        premium5.Visible = false;
                        // # Folder Attachment #
                        premium6.Visible = false;
                        premium7.Visible = false;
                        premium8.Visible = false;
                        // # PST Attachment #
                        premium9.Visible = false;
                        premium10.Visible = false;
                        premium11.Visible = false;
                        // # Security #
                        premium12.Visible = false;
                        premium13.Visible = false;
                        // # Others #
                        lblPurchase.Visible = false;
                        lblPremium1.Visible = false;
                    }

                    // PDF Attachment Save Options
                    switch (mMain.objUISettings.PstAttachmentOptionsEmail)
                    {
                        case 0:
                            {
                                optNone.Checked = true;
                                break;
                            }

                        case 1:
                            {
                                optAttachmentToPdf.Checked = true;
                                break;
                            }

                        case 2:
                            {
                                optExtractAttachment.Checked = true;
                                break;
                            }

                        case 3:
                            {
                                optEmbedAttachment.Checked = true;
                                break;
                            }

                        case 4:
                            {
                                optCombineAttachmentsToOnePdf.Checked = true;
                                break;
                            }

                        case 5:
                            {
                                optCombineEmailAndAttachmentsToOnePdf.Checked = true;
                                break;
                            }
                    }

                    // Values outside 0–3 leave optCombineFolderNone checked, as set in the
                    // designer.
                    switch (mMain.objUISettings.PstAttachmentOptionsFolder)
                    {
                        case 0:
                            {
                                optCombineFolderNone.Checked = true;
                                break;
                            }

                        case 1:
                            {
                                optCombineFolderAttachmentToPdf.Checked = true;
                                break;
                            }

                        case 2:
                            {
                                optCombineFolderExtractAttachment.Checked = true;
                                break;
                            }

                        case 3:
                            {
                                optCombineFolderEmbedAttachment.Checked = true;
                                break;
                            }
                    }

                    // Values outside 0–3 leave optCombinePstNone checked, as set in the designer.
                    switch (mMain.objUISettings.PstAttachmentOptionsPST)
                    {
                        case 0:
                            {
                                optCombinePstNone.Checked = true;
                                break;
                            }

                        case 1:
                            {
                                optCombinePstAttachmentToPdf.Checked = true;
                                break;
                            }

                        case 2:
                            {
                                optCombinePstExtractAttachment.Checked = true;
                                break;
                            }

                        case 3:
                            {
                                optCombinePstEmbedAttachment.Checked = true;
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmSettings.LoadTemplatesToComboBox");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Reloads paper size, orientation and both template lists from global settings. It runs at
        /// load and again after each customize button, so the combos are cleared before being
        /// filled to avoid duplicate entries.
        /// </summary>
        private void subloadOtherOptions()
        {
            try
            {
                {
                    var withBlock = cboPaperSize;
                    withBlock.Items.Clear();
                    withBlock.Items.Add("Letter");
                    withBlock.Items.Add("Tabloid");
                    withBlock.Items.Add("Ledger");
                    withBlock.Items.Add("Legal");
                    withBlock.Items.Add("Executive");
                    withBlock.Items.Add("A3");
                    withBlock.Items.Add("A4");
                    withBlock.Items.Add("A5");
                    withBlock.Items.Add("B4");
                    withBlock.Items.Add("B5");
                    withBlock.Items.Add("Note");
                    withBlock.Items.Add("11x17");
                    withBlock.Items.Add("");
                }

                // The stored paper-size value is turned into a combo index by mSettings, the
                // inverse of the mapping used in cmdConvert_Click.
                cboPaperSize.SelectedIndex = mSettings.GetSelectedIndexFromPaperSize(mGlobal.objGlobalSettings.intPaperSize);
                if (mGlobal.objGlobalSettings.intPaperOrientation == 0)
                {
                    optOrientationPortrait.Checked = true;
                }
                else
                {
                    optOrientationLandscape.Checked = true;
                }

                cboTemplatesWatermark1.Items.Clear();
                cboTemplatesSecurity1.Items.Clear();
                string strProfilesPath;

                // Template Watermark
                strProfilesPath = Conversions.ToString(mFunctions.fNZ(mSecurityWatermark.GetTemplatesFolder(), VariantType.Char));
                // When no templates folder path comes back, both template lists stay empty and the
                // saved default templates are not applied.
                if (Operators.CompareString(strProfilesPath, "", false) == 0)
                {
                    return;
                }

                // Both lists get a single-space first entry as a blank choice; Convert stores the
                // combo Text, so picking it saves a space.
                cboTemplatesWatermark1.Items.Add(" ");
                cboTemplatesSecurity1.Items.Add(" ");
                foreach (var strFile in My.MyProject.Computer.FileSystem.GetFiles(strProfilesPath))
                {
                    string strName = mFileHandling.GetFileNameWithoutExtension(strFile);
                    // Matches the extension case-insensitively on the last nine characters, so
                    // "Draft.WPROFILE" adds "Draft" to the watermark list. Files with neither
                    // extension are skipped.
                    if (Operators.CompareString(Strings.LCase(Strings.Right(strFile, Strings.Len(".wprofile"))), ".wprofile", false) == 0)
                    {
                        cboTemplatesWatermark1.Items.Add(strName);
                    }
                    else
                    {
                        if (Operators.CompareString(Strings.LCase(Strings.Right(strFile, Strings.Len(".sprofile"))), ".sprofile", false) == 0)
                        {
                            cboTemplatesSecurity1.Items.Add(strName);
                        }
                    }
                }

                // Defaults are applied only when non-blank after trimming, and any exception here
                // is swallowed so it never reaches the global handler.
                try
                {
                    if (Operators.CompareString(Strings.Trim(mGlobal.objGlobalSettings.DefaultTemplateWatermark1), "", false) != 0)
                    {
                        cboTemplatesWatermark1.Text = mGlobal.objGlobalSettings.DefaultTemplateWatermark1;
                    }

                    if (Operators.CompareString(Strings.Trim(mGlobal.objGlobalSettings.DefaultTemplateSecurity1), "", false) != 0)
                    {
                        cboTemplatesSecurity1.Text = mGlobal.objGlobalSettings.DefaultTemplateSecurity1;
                    }

                    Information.Err().Clear();
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmSettings.subloadOtherOptions");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Opens settings page 3 and then reloads the lists. The reload also resets paper size and
        /// orientation from global settings, discarding unsaved changes made in this dialog.
        /// </summary>
        private void cbWatermarkCustomize_Click(object sender, EventArgs e)
        {
            mMain.subShowSettings(3);
            subloadOtherOptions();
        }

        /// <summary>
        /// Same as the watermark button but opens settings page 4; the reload has the same reset
        /// effect on paper and orientation.
        /// </summary>
        private void cbSecurityCustomize_Click(object sender, EventArgs e)
        {
            mMain.subShowSettings(4);
            subloadOtherOptions();
        }

        /// <summary>
        /// Runs whenever the purchase link is clicked; the link is shown only while the trial is
        /// over.
        /// </summary>
        private void lblPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            mUrl.PurchaseUrl();
        }

        /// <summary>
        /// Hides all three groups, then moves the folder and PST groups onto gbEach's position. The
        /// designer places them below the visible client area. The group matching the selected
        /// index is then shown; any other index, such as -1, leaves all three hidden.
        /// </summary>
        private void cmbPDF_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Attachment Combine Options
                gbEach.Visible = false;
                gbFolderCombine.Visible = false;
                gbPstCombine.Visible = false;
                gbFolderCombine.Left = gbEach.Left;
                gbFolderCombine.Top = gbEach.Top;
                gbPstCombine.Left = gbEach.Left;
                gbPstCombine.Top = gbEach.Top;
                switch (cmbPDF.SelectedIndex)
                {
                    case 0:
                        {
                            gbEach.Visible = true;
                            break;
                        }

                    case 1:
                        {
                            gbFolderCombine.Visible = true;
                            break;
                        }

                    case 2:
                        {
                            gbPstCombine.Visible = true;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmSettings.cmbPDF_SelectedIndexChanged");
                ProjectData.ClearProjectError();
            }
        }
    }
}
