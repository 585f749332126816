/*
 * Dialog that collects the options for converting an email to PDF: paper size, orientation,
 * watermark and security templates, and one attachment mode. On Load it fills the controls from
 * mGlobal.objGlobalSettings and mMain.objUISettings. If mLicense.IsTrialOver() is true, it
 * disables the template panel and forces the attachment mode to none. Convert writes every choice
 * back to both settings objects, saves them, sets DialogResult to OK and hides the form. The two
 * customize buttons open a settings page and then reload the lists, so templates made there appear
 * here.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LorsaRix.PstToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.PstToPdf;

public partial class fSaveAsPdfEmail : Form
{
    public fSaveAsPdfEmail()
    {
        // Load is subscribed before InitializeComponent, which is fine because Load only fires
        // when the form is shown. The button Click handlers are wired by the designer property
        // setters when InitializeComponent assigns each button.
        Load += fSaveAsPdf_Load;
        InitializeComponent();
    }

    private void cmdConvert_Click(object sender, EventArgs e)
    {
        try
        {
            // Clears the VB error state so the handler below reports only an error raised during
            // this click.
            Information.Err().Clear();
            // convert paper size from combo index
            mGlobal.objGlobalSettings.intPaperSize = mSettings.GetWordPaperSizeFromSelectedIndex(cboPaperSize.SelectedIndex);

            // convert landscape/portrait radio buttons to word constant
            if (optOrientationPortrait.Checked)
            {
                // 0 means portrait and 1 means landscape. subloadOtherOptions reads the value back
                // the same way: 0 selects portrait and anything else selects landscape.
                mGlobal.objGlobalSettings.intPaperOrientation = 0;
            }
            else
            {
                mGlobal.objGlobalSettings.intPaperOrientation = 1;
            }
            // set watermark and security templates
            mGlobal.objGlobalSettings.DefaultTemplateWatermark1 = cboTemplatesWatermark1.Text;
            // In a DropDownList the Text is the selected item. Picking the blank " " entry stores
            // a space, and subloadOtherOptions trims it away, so no template is reselected next
            // time.
            mGlobal.objGlobalSettings.DefaultTemplateSecurity1 = cboTemplatesSecurity1.Text;

            // save
            mGlobal.objGlobalSettings.WriteSettings();

            // get selection of attachment options
            int intAttachmentOptions = 0;
            // Codes 0 to 5 follow the order of these checks, and the switch in
            // LoadTemplatesToComboBox maps the same codes back to buttons. If no button is
            // checked, the code stays 0.
            if (optNone.Checked)
            {
                intAttachmentOptions = 0;
            }
            else if (optAttachmentToPdf.Checked)
            {
                intAttachmentOptions = 1;
            }
            else if (optExtractAttachment.Checked)
            {
                intAttachmentOptions = 2;
            }
            else if (optEmbedAttachment.Checked)
            {
                intAttachmentOptions = 3;
            }
            else if (optCombineAttachmentsToOnePdf.Checked)
            {
                intAttachmentOptions = 4;
            }
            else if (optCombineEmailAndAttachmentsToOnePdf.Checked)
            {
                intAttachmentOptions = 5;
            }

            // save email attachment options
            mMain.objUISettings.EmailAttachmentOptions = intAttachmentOptions;
            mMain.objUISettings.SaveUICommon();

            // close form
            DialogResult = DialogResult.OK;
            // Setting DialogResult lets the caller see OK; Cancel returns DialogResult.Cancel
            // through the designer's cmdCancel setting.
            Hide();
        }
        catch (Exception ex)
        {
            // SetProjectError loads the exception into Err, so Description and Number can be
            // passed to the global handler. Erl is 0 when no numbered line label ran.
            ProjectData.SetProjectError(ex);
            mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.cmdBrowse_Click");
            ProjectData.ClearProjectError();
        }
    }

    private void fSaveAsPdf_Load(object sender, EventArgs e)
    {
        // load templates to combobox
        LoadTemplatesToComboBox();
    }

    /// <summary>
    /// Besides the templates, this fills paper size and orientation through subloadOtherOptions,
    /// applies the license state and restores the saved attachment mode.
    /// </summary>
    private void LoadTemplatesToComboBox()
    {
        try
        {
            Information.Err().Clear();
            // load other
            subloadOtherOptions();

            // premium option for Watermark and Security
            if (mLicense.IsTrialOver())
            {
                // license over
                lblPremium1.Text = mLicense.RequireLicenseCaption();
                // When the trial is over, only the watermark and security panel is locked. Paper
                // size and orientation stay editable.
                gbWatermarkPanel.Enabled = false;
                lblPurchase.Visible = true;

                // force to none
                optNone.Checked = true;
                // optNone is checked before the other modes are disabled, so the selection never
                // rests on a disabled button. This branch skips the restore below, so a Convert
                // here saves mode 0.
                optAttachmentToPdf.Enabled = false;
                optExtractAttachment.Enabled = false;
                optEmbedAttachment.Enabled = false;
                optCombineAttachmentsToOnePdf.Enabled = false;
                optCombineEmailAndAttachmentsToOnePdf.Enabled = false;
            }
            else
            {
                lblPurchase.Visible = false;
                gbWatermarkPanel.Enabled = true;

                // An unregistered trial shows the premium caption and keeps the badges. A
                // registered license hides all seven badge images, the purchase link and the
                // caption.
                if (!mLicense.blnRegistered)
                {
                    lblPremium1.Text = mLicense.PremiumCaption();
                }
                else
                {
                    // premium, hide
                    premium1.Visible = false;
                    premium2.Visible = false;
                    premium3.Visible = false;
                    premium4.Visible = false;
                    premium5.Visible = false;
                    premium6.Visible = false;
                    premium7.Visible = false;
                    lblPurchase.Visible = false;
                    lblPremium1.Visible = false;
                }
                // A stored value outside 0 to 5 matches no case and leaves the designer default,
                // optNone, checked.
                switch (mMain.objUISettings.EmailAttachmentOptions)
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
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmSettings.LoadTemplatesToComboBox");
            ProjectData.ClearProjectError();
        }
    }

    private void subloadOtherOptions()
    {
        try
        {
            Information.Err().Clear();
            // paper sizes
            cboPaperSize.Items.Clear();
            // Only the selected index reaches the mSettings conversion helpers, so this order must
            // match what GetWordPaperSizeFromSelectedIndex and GetSelectedIndexFromPaperSize
            // expect. The empty entry is index 12.
            cboPaperSize.Items.Add("Letter");
            cboPaperSize.Items.Add("Tabloid");
            cboPaperSize.Items.Add("Ledger");
            cboPaperSize.Items.Add("Legal");
            cboPaperSize.Items.Add("Executive");
            cboPaperSize.Items.Add("A3");
            cboPaperSize.Items.Add("A4");
            cboPaperSize.Items.Add("A5");
            cboPaperSize.Items.Add("B4");
            cboPaperSize.Items.Add("B5");
            cboPaperSize.Items.Add("Note");
            cboPaperSize.Items.Add("11x17");
            cboPaperSize.Items.Add("");

            // select current paper size
            cboPaperSize.SelectedIndex = mSettings.GetSelectedIndexFromPaperSize(mGlobal.objGlobalSettings.intPaperSize);

            // select current orientation
            if (mGlobal.objGlobalSettings.intPaperOrientation == 0)
                optOrientationPortrait.Checked = true;
            else
                optOrientationLandscape.Checked = true;

            // load templates
            cboTemplatesWatermark1.Items.Clear();
            cboTemplatesSecurity1.Items.Clear();
            // If the templates folder result is empty, both template lists stay empty and no
            // default is reselected.
            var strTemplatesFolder = Conversions.ToString(mFunctions.fNZ(mSecurityWatermark.GetTemplatesFolder(), VariantType.Char));
            if (strTemplatesFolder != "")
            {
                // A leading single-space entry gives each list a way to choose no template.
                cboTemplatesWatermark1.Items.Add(" ");
                cboTemplatesSecurity1.Items.Add(" ");
                string strName;
                foreach (var strFile in My.MyProject.Computer.FileSystem.GetFiles(strTemplatesFolder))
                {
                    strName = mFileHandling.GetFileNameWithoutExtension(strFile);
                    // Compares the last nine characters in lower case, so "Report.WPROFILE" also
                    // counts. The list shows the name without its extension, and files with any
                    // other ending are skipped.
                    if (Strings.LCase(Strings.Right(strFile, Strings.Len(".wprofile"))) == ".wprofile")
                    {
                        // watermark template
                        cboTemplatesWatermark1.Items.Add(strName);
                    }
                    else if (Strings.LCase(Strings.Right(strFile, Strings.Len(".sprofile"))) == ".sprofile")
                    {
                        // security template
                        cboTemplatesSecurity1.Items.Add(strName);
                    }
                }

                // selected default index
                try
                {
                    // This inner try swallows any failure while reselecting the saved defaults, so
                    // it never reaches the outer handler.
                    Information.Err().Clear();
                    if (Strings.Trim(mGlobal.objGlobalSettings.DefaultTemplateWatermark1) != "")
                    {
                        cboTemplatesWatermark1.Text = mGlobal.objGlobalSettings.DefaultTemplateWatermark1;
                    }

                    if (Strings.Trim(mGlobal.objGlobalSettings.DefaultTemplateSecurity1) != "")
                    {
                        cboTemplatesSecurity1.Text = mGlobal.objGlobalSettings.DefaultTemplateSecurity1;
                    }
                }
                catch
                {
                    Information.Err().Clear();
                }
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmSettings.subloadOtherOptions");
            ProjectData.ClearProjectError();
        }
    }

    private void cbWatermarkCustomize_Click(object sender, EventArgs e)
    {
        // After the settings page returns, the lists are rebuilt. This also resets paper size,
        // orientation and template choices to the saved settings, dropping any unsaved changes
        // made on this form.
        mMain.subShowSettings(3);
        subloadOtherOptions();
    }

    private void cbSecurityCustomize_Click(object sender, EventArgs e)
    {
        mMain.subShowSettings(4);
        subloadOtherOptions();
    }

    private void lblPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Opens the purchase link through mUrl; the label is shown only after the trial is over.
        mUrl.PurchaseUrl();
    }
}
