using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.PstToPdf
{
    public partial class fSettings : Form
    {
        private void cmdSave_Click(object sender, EventArgs e)
        {
            try {
                PstToPdfHelper.mGlobal.objGlobalSettings.intPaperSize = PstToPdfHelper.mSettings.GetWordPaperSizeFromSelectedIndex(cboPaperSize.SelectedIndex);

                if (optOrientationPortrait.Checked) {
                    PstToPdfHelper.mGlobal.objGlobalSettings.intPaperOrientation = 0;
                } else {
                    PstToPdfHelper.mGlobal.objGlobalSettings.intPaperOrientation = 1;
                }

                if (optionPDFOptimizationQuality.Checked) {
                    PstToPdfHelper.mGlobal.objGlobalSettings.intPDFOptimizedFor = 0;
                } else {
                    PstToPdfHelper.mGlobal.objGlobalSettings.intPDFOptimizedFor = 1;
                }

                PstToPdfHelper.mGlobal.objGlobalSettings.intOutputToSubFolder = Conversions.ToInteger(chkOutputSubFolder.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.intOutputEmailPDFToSubFolder = Conversions.ToInteger(chkOutputSubFolderEmailToo.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.intUseImageOriginalSize = chkUseOriginalImageSize.Checked;
                PstToPdfHelper.mGlobal.objGlobalSettings.intIgnorePassword = Conversions.ToInteger(chkIgnorePassword.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.intAddBookmark = Conversions.ToInteger(chkAddBookmark.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.intEmailAtEnd = Conversions.ToInteger(chkEmailAtEnd.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.DateFormatToUse = Conversions.ToString(cboDateFormat.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.intIgnoreStylesInHTMLAttachment = Conversions.ToInteger(chkIgnoreStylesInAttachment.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameMail1 = Conversions.ToString(cboMail1.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameMail2 = Conversions.ToString(cboMail2.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameMail3 = Conversions.ToString(cboMail3.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameMail4 = Conversions.ToString(cboMail4.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameMail5 = Conversions.ToString(cboMail5.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameAttachment1 = Conversions.ToString(cboAttachment1.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameAttachment2 = Conversions.ToString(cboAttachment2.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameSeparatorAttachment = Conversions.ToString(cboSeparatorAttachment.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameSeparatorAttachment2 = Conversions.ToString(cboSeparatorAttachment2.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameSeparatorMail = Conversions.ToString(cboSeparatorMail.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameSeparatorMail2 = Conversions.ToString(cboSeparatorMail2.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameSeparatorMail3 = Conversions.ToString(cboSeparatorMail3.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameSeparatorMail4 = Conversions.ToString(cboSeparatorMail4.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameAppointment1 = Conversions.ToString(cboAppointment1.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameAppointment2 = Conversions.ToString(cboAppointment2.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameAppointment3 = Conversions.ToString(cboAppointment3.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameAppointment4 = Conversions.ToString(cboAppointment4.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameAppointment5 = Conversions.ToString(cboAppointment5.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment = Conversions.ToString(cboSeparatorAppointment.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment2 = Conversions.ToString(cboSeparatorAppointment2.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment3 = Conversions.ToString(cboSeparatorAppointment3.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment4 = Conversions.ToString(cboSeparatorAppointment4.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameTask1 = Conversions.ToString(cboTask1.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameTask2 = Conversions.ToString(cboTask2.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameTask3 = Conversions.ToString(cboTask3.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameTask4 = Conversions.ToString(cboTask4.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameTask5 = Conversions.ToString(cboTask5.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameSeparatorTask = Conversions.ToString(cboSeparatorTask.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameSeparatorTask2 = Conversions.ToString(cboSeparatorTask2.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameSeparatorTask3 = Conversions.ToString(cboSeparatorTask3.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.strDefaultNameSeparatorTask4 = Conversions.ToString(cboSeparatorTask4.SelectedItem);
                PstToPdfHelper.mGlobal.objGlobalSettings.intExcludeZIP = Conversions.ToInteger(chkExcludeZIP.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.intExcludeMSG = Conversions.ToInteger(chkExcludeMSG.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.intExcludeEML = Conversions.ToInteger(chkExcludeEML.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.AddEmailBodyToIndividualPDFAttachment = Conversions.ToInteger(chkAddEmailBodyToIndividualPDFAttachment.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.intEmbedExemptedAttachmentsToPdf = Conversions.ToInteger(chkEmbedExemptedAttachmentsToPdf.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.intIncludeMarkup = Conversions.ToInteger(chkIncludeMarkup.Checked);

                ListBox extensionsList = lbExtensions;
                PstToPdfHelper.mGlobal.objGlobalSettings.Extensions.FromListBox(ref extensionsList);
                lbExtensions = extensionsList;

                PstToPdfHelper.mGlobal.objGlobalSettings.DefaultTemplateWatermark1 = cboTemplatesWatermark1.Text;
                PstToPdfHelper.mGlobal.objGlobalSettings.DefaultTemplateSecurity1 = cboTemplatesSecurity1.Text;
                PstToPdfHelper.mGlobal.objGlobalSettings.intAddPageNumber = Conversions.ToInteger(chkAddPageNumber.Checked);
                int value = 0;

                if (optTop.Checked) {
                    value = 0;
                } else if (optBottom.Checked) {
                    value = 1;
                } else if (optLeft.Checked) {
                    value = 2;
                } else if (optRight.Checked) {
                    value = 3;
                }

                PstToPdfHelper.mGlobal.objGlobalSettings.intPageNumberLocation = value;
                PstToPdfHelper.mGlobal.objGlobalSettings.intAddFooterCaption = Conversions.ToInteger(chkAddFooterCaption.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.strFooterCaption = tbFooterCaption.Text;
                PstToPdfHelper.mGlobal.objGlobalSettings.intPDFACompliant = Conversions.ToInteger(chkPDFACompliant.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.intPDFGrayscale = Conversions.ToInteger(chkPDFGrayscale.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.intDiscardMessageHeaders = Conversions.ToInteger(chkDiscardMessageHeaders.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.intDiscardEmailAddresses = Conversions.ToInteger(chkDiscardEmailAddresses.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.intEmbedUnsupportedAttachmentsInOriginalFormat = Conversions.ToInteger(chkEmbedAttachmentsInOriginalFormat.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.intEmbedPasswordProtectedPdfs = Conversions.ToInteger(chkEmbedPasswordProtectedPdfs.Checked);
                PstToPdfHelper.mGlobal.objGlobalSettings.WriteSettings();
                Close();
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "fSettings.cmdSave_Click");
                ProjectData.ClearProjectError();
            }
        }


        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdAddNewExtension_Click(object sender, EventArgs e)
        {
            try {
                string str = Strings.LCase(Strings.Trim(txtNewExtension.Text));

                if (Operators.CompareString(str, "", false) != 0) {
                    object parts = Strings.Split(str, ",", -1, CompareMethod.Binary);
                    foreach (object part in ((IEnumerable)parts)) {
                        str = Conversions.ToString(part);

                        if (!lbExtensions.Items.Contains(str)) {
                            lbExtensions.Items.Add(str);
                            txtNewExtension.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "fSettings.cmdAddNewExtension_Click");
                ProjectData.ClearProjectError();
            }
        }

        private void cmdRemoveExtensions_Click(object sender, EventArgs e)
        {
            try {
                if (lbExtensions.Items.Count != 0) {
                    if (lbExtensions.SelectedItems != null) {
                        if (lbExtensions.SelectedItems.Count > 0) {
                            while (lbExtensions.SelectedItems.Count > 0) {
                                lbExtensions.Items.Remove(RuntimeHelpers.GetObjectValue(lbExtensions.SelectedItems[0]));
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "fSettings.cmdRemoveExtensions_Click");
                ProjectData.ClearProjectError();
            }
        }

        private void LoadTemplatesToComboBox(bool blnReload = false)
        {
            try {
                if (blnReload) {
                    RememberChosenTemplateComboBoxesValues();
                }

                lbTemplatesWatermark.Items.Clear();
                lbTemplatesSecurity.Items.Clear();
                cboTemplatesWatermark1.Items.Clear();
                cboTemplatesSecurity1.Items.Clear();
                string workingDir = Conversions.ToString(PstToPdfHelper.mFunctions.fNZ(PstToPdfHelper.mSecurityWatermark.GetTemplatesFolder(), VariantType.Char));

                if (Operators.CompareString(workingDir, "", false) != 0) {
                    cboTemplatesWatermark1.Items.Add(" ");
                    cboTemplatesSecurity1.Items.Add(" ");

                    foreach (string file in My.MyProject.Computer.FileSystem.GetFiles(workingDir)) {
                        string fileWithoutExt = PstToPdfHelper.mFileHandling.GetFileNameWithoutExtension(file);

                        if (Operators.CompareString(Strings.LCase(Strings.Right(file, Strings.Len(".wprofile"))), ".wprofile", false) == 0) {
                            cboTemplatesWatermark1.Items.Add(fileWithoutExt);
                            lbTemplatesWatermark.Items.Add(fileWithoutExt);
                        } else if (Operators.CompareString(Strings.LCase(Strings.Right(file, Strings.Len(".sprofile"))), ".sprofile", false) == 0) {
                            cboTemplatesSecurity1.Items.Add(fileWithoutExt);
                            lbTemplatesSecurity.Items.Add(fileWithoutExt);
                        }
                    }

                    try {
                        if (Operators.CompareString(Strings.Trim(PstToPdfHelper.mGlobal.objGlobalSettings.DefaultTemplateWatermark1), "", false) != 0) {
                            cboTemplatesWatermark1.Text = PstToPdfHelper.mGlobal.objGlobalSettings.DefaultTemplateWatermark1;
                        }
                    }
                    catch (Exception ex) {
                    }

                    try {
                        if (Operators.CompareString(Strings.Trim(PstToPdfHelper.mGlobal.objGlobalSettings.DefaultTemplateSecurity1), "", false) != 0) {
                            cboTemplatesSecurity1.Text = PstToPdfHelper.mGlobal.objGlobalSettings.DefaultTemplateSecurity1;
                        }
                    }
                    catch (Exception ex) {
                    }

                    Information.Err().Clear();
                }
            }
            catch (Exception ex2) {
                ProjectData.SetProjectError(ex2);
                PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmSettings.LoadTemplatesToComboBox");
                ProjectData.ClearProjectError();
            }
        }
    }
}
