/*
 * Fills the settings form's drop-down lists and then copies each value of the shared
 * mGlobal.objGlobalSettings object into its matching control, so the form opens showing the stored
 * settings. The lists are filled first: fixed paper sizes and date formats here, and field and
 * separator choices from the mDeriveNameFromOutlookItem helpers. Selections are made only after
 * that, because setting SelectedItem or SelectedIndex picks from items already in a list. Integer
 * flags become check states by comparing with zero, and coded integers choose one radio button. An
 * exception in the outer block skips the remaining assignments and is passed to
 * mErrorHandling.subGlobalErrorHandler through the Visual Basic Err object.
 */
using LorsaRix.PstToPdfHelper;

namespace LorsaRix.PstToPdf
{
    public partial class fSettings : System.Windows.Forms.Form
    {
        private void fSettings_Load(object sender, System.EventArgs e)
        {
            try
            {
                // This order sets the indexes 0 to 12 that the index returned by
                // mSettings.GetSelectedIndexFromPaperSize points into, so adding or reordering an
                // entry here means changing that helper too.
                _ = cboPaperSize.Items.Add("Letter");
                _ = cboPaperSize.Items.Add("Tabloid");
                _ = cboPaperSize.Items.Add("Ledger");
                _ = cboPaperSize.Items.Add("Legal");
                _ = cboPaperSize.Items.Add("Executive");
                _ = cboPaperSize.Items.Add("A3");
                _ = cboPaperSize.Items.Add("A4");
                _ = cboPaperSize.Items.Add("A5");
                _ = cboPaperSize.Items.Add("B4");
                _ = cboPaperSize.Items.Add("B5");
                _ = cboPaperSize.Items.Add("Note");
                _ = cboPaperSize.Items.Add("11x17");
                // The blank entry is the last one, at index 12, after the twelve named sizes.
                _ = cboPaperSize.Items.Add("");

                // Each entry is a .NET custom date and time format string; for example
                // "yyyyMMdd_HHmmss" gives eight date digits, an underscore and six time digits.
                System.Windows.Forms.ComboBox argcboList = cboDateFormat;
                // This blank first entry lets an empty stored format match an item when the stored
                // setting is selected below.
                _ = argcboList.Items.Add("");
                _ = argcboList.Items.Add("yyyyMMdd.HHmmss");
                _ = argcboList.Items.Add("yyyyMMdd_HHmmss");
                _ = argcboList.Items.Add("yyyyMMdd-HHmmss");
                _ = argcboList.Items.Add("yyyy.MM.dd.HH.mm.ss");
                _ = argcboList.Items.Add("yyyy_MM_dd_HH_mm_ss");
                _ = argcboList.Items.Add("yyyy-MM-dd-HH-mm-ss");
                _ = argcboList.Items.Add("MM.dd.yyyy.HH.mm.ss");
                _ = argcboList.Items.Add("MM_dd_yyyy_HH_mm_ss");
                _ = argcboList.Items.Add("MM-dd-yyyy-HH-mm-ss");
                _ = argcboList.Items.Add("dd.MM.yyyy.HH.mm.ss");
                _ = argcboList.Items.Add("dd_MM_yyyy_HH_mm_ss");
                _ = argcboList.Items.Add("dd-MM-yyyy-HH-mm-ss");
                _ = argcboList.Items.Add("yyyyMMdd");
                _ = argcboList.Items.Add("yyyy.MM.dd");
                _ = argcboList.Items.Add("yyyy_MM_dd");
                _ = argcboList.Items.Add("yyyy-MM-dd");
                _ = argcboList.Items.Add("MM.dd.yyyy");
                _ = argcboList.Items.Add("MM_dd_yyyy");
                _ = argcboList.Items.Add("MM-dd-yyyy");
                _ = argcboList.Items.Add("dd.MM.yyyy");
                _ = argcboList.Items.Add("dd_MM_yyyy");
                _ = argcboList.Items.Add("dd-MM-yyyy");
                _ = argcboList.Items.Add("yyyyMMddHHmm");

                // set date format to the stored setting
                try
                {
                    // Any exception from this assignment is swallowed by the empty catch, so a bad
                    // stored format cannot stop the rest of the settings from loading.
                    cboDateFormat.SelectedItem = mGlobal.objGlobalSettings.DateFormatToUse;
                }
                catch (System.Exception)
                {
                }
                // Resets the Visual Basic Err object before loading continues.
                Microsoft.VisualBasic.Information.Err().Clear();

                // now sets the values for each of the property
                // attachment
                mDeriveNameFromOutlookItem.LoadComboAttachmentFields(cboAttachment1);
                mDeriveNameFromOutlookItem.LoadComboAttachmentFields(cboAttachment2);

                // mail
                mDeriveNameFromOutlookItem.LoadComboMailFields(cboMail1);
                mDeriveNameFromOutlookItem.LoadComboMailFields(cboMail2);
                mDeriveNameFromOutlookItem.LoadComboMailFields(cboMail3);
                mDeriveNameFromOutlookItem.LoadComboMailFields(cboMail4);
                mDeriveNameFromOutlookItem.LoadComboMailFields(cboMail5);

                // appointment
                mDeriveNameFromOutlookItem.LoadComboAppointmentFields(cboAppointment1);
                mDeriveNameFromOutlookItem.LoadComboAppointmentFields(cboAppointment2);
                mDeriveNameFromOutlookItem.LoadComboAppointmentFields(cboAppointment3);
                mDeriveNameFromOutlookItem.LoadComboAppointmentFields(cboAppointment4);
                mDeriveNameFromOutlookItem.LoadComboAppointmentFields(cboAppointment5);

                // task
                mDeriveNameFromOutlookItem.LoadComboTaskFields(cboTask1);
                mDeriveNameFromOutlookItem.LoadComboTaskFields(cboTask2);
                mDeriveNameFromOutlookItem.LoadComboTaskFields(cboTask3);
                mDeriveNameFromOutlookItem.LoadComboTaskFields(cboTask4);
                mDeriveNameFromOutlookItem.LoadComboTaskFields(cboTask5);

                // separator
                mDeriveNameFromOutlookItem.LoadComboSeparatorAttachment(cboSeparatorAttachment);
                mDeriveNameFromOutlookItem.LoadComboSeparatorAttachment(cboSeparatorAttachment2);

                mDeriveNameFromOutlookItem.LoadComboSeparator(cboSeparatorMail);
                mDeriveNameFromOutlookItem.LoadComboSeparator(cboSeparatorMail2);
                mDeriveNameFromOutlookItem.LoadComboSeparator(cboSeparatorMail3);
                mDeriveNameFromOutlookItem.LoadComboSeparator(cboSeparatorMail4);

                mDeriveNameFromOutlookItem.LoadComboSeparator(cboSeparatorAppointment);
                mDeriveNameFromOutlookItem.LoadComboSeparator(cboSeparatorAppointment2);
                mDeriveNameFromOutlookItem.LoadComboSeparator(cboSeparatorAppointment3);
                mDeriveNameFromOutlookItem.LoadComboSeparator(cboSeparatorAppointment4);

                mDeriveNameFromOutlookItem.LoadComboSeparator(cboSeparatorTask);
                mDeriveNameFromOutlookItem.LoadComboSeparator(cboSeparatorTask2);
                mDeriveNameFromOutlookItem.LoadComboSeparator(cboSeparatorTask3);
                mDeriveNameFromOutlookItem.LoadComboSeparator(cboSeparatorTask4);
                // Only zero selects portrait; every other value selects landscape, including
                // values outside the expected range.
                if (mGlobal.objGlobalSettings.intPaperOrientation == 0)
                {
                    optOrientationPortrait.Checked = true;
                }
                else
                {
                    optOrientationLandscape.Checked = true;
                }

                // The helper turns the stored paper size code into a position in the list built
                // above.
                cboPaperSize.SelectedIndex = mSettings.GetSelectedIndexFromPaperSize(mGlobal.objGlobalSettings.intPaperSize);
                // Each of these integer settings counts as checked when it is non-zero, so any
                // non-zero value works, not just 1.
                chkOutputSubFolder.Checked = mGlobal.objGlobalSettings.intOutputToSubFolder != 0;
                chkOutputSubFolderEmailToo.Checked = mGlobal.objGlobalSettings.intOutputEmailPDFToSubFolder != 0;
                // Unlike its neighbours, intUseImageOriginalSize is assigned straight to Checked
                // rather than being compared with zero.
                chkUseOriginalImageSize.Checked = mGlobal.objGlobalSettings.intUseImageOriginalSize;
                chkIgnorePassword.Checked = mGlobal.objGlobalSettings.intIgnorePassword != 0;
                chkAddBookmark.Checked = mGlobal.objGlobalSettings.intAddBookmark != 0;
                chkAddEmailBodyToIndividualPDFAttachment.Checked = mGlobal.objGlobalSettings.AddEmailBodyToIndividualPDFAttachment != 0;
                // Zero selects the quality option; any other value selects the size option.
                if (mGlobal.objGlobalSettings.intPDFOptimizedFor == 0)
                {
                    optionPDFOptimizationQuality.Checked = true;
                }
                else
                {
                    optionPDFOptimizationSize.Checked = true;
                }

                chkEmailAtEnd.Checked = mGlobal.objGlobalSettings.intEmailAtEnd != 0;
                chkIgnoreStylesInAttachment.Checked = mGlobal.objGlobalSettings.intIgnoreStylesInHTMLAttachment != 0;

                // attachment
                cboAttachment1.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameAttachment1;
                cboAttachment2.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameAttachment2;
                cboSeparatorAttachment.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorAttachment;
                cboSeparatorAttachment2.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorAttachment2;

                // mail
                cboMail1.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameMail1;
                cboMail2.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameMail2;
                cboMail3.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameMail3;
                cboMail4.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameMail4;
                cboMail5.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameMail5;
                cboSeparatorMail.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorMail;
                cboSeparatorMail2.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorMail2;
                cboSeparatorMail3.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorMail3;
                cboSeparatorMail4.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorMail4;

                // appointment
                cboAppointment1.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameAppointment1;
                cboAppointment2.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameAppointment2;
                cboAppointment3.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameAppointment3;
                cboAppointment4.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameAppointment4;
                cboAppointment5.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameAppointment5;
                cboSeparatorAppointment.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment;
                cboSeparatorAppointment2.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment2;
                cboSeparatorAppointment3.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment3;
                cboSeparatorAppointment4.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment4;

                // task
                cboTask1.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameTask1;
                cboTask2.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameTask2;
                cboTask3.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameTask3;
                cboTask4.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameTask4;
                cboTask5.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameTask5;
                cboSeparatorTask.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorTask;
                cboSeparatorTask2.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorTask2;
                cboSeparatorTask3.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorTask3;
                cboSeparatorTask4.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorTask4;
                // The same non-zero rule applies to the attachment exclusion and embedding flags.
                chkEmbedExemptedAttachmentsToPdf.Checked = mGlobal.objGlobalSettings.intEmbedExemptedAttachmentsToPdf != 0;
                chkIncludeMarkup.Checked = mGlobal.objGlobalSettings.intIncludeMarkup != 0;
                chkExcludeZIP.Checked = mGlobal.objGlobalSettings.intExcludeZIP != 0;
                chkExcludeMSG.Checked = mGlobal.objGlobalSettings.intExcludeMSG != 0;
                chkExcludeEML.Checked = mGlobal.objGlobalSettings.intExcludeEML != 0;
                // ToListBox takes the list box by ref, so it goes through a local variable. The
                // result is written back to lbExtensions afterwards so that any reference the
                // callee assigns is kept.
                System.Windows.Forms.ListBox argListBox = lbExtensions;
                mGlobal.objGlobalSettings.Extensions.ToListBox(ref argListBox);
                lbExtensions = argListBox;
                chkAddPageNumber.Checked = mGlobal.objGlobalSettings.intAddPageNumber != 0;
                // The values 0 to 3 map to top, bottom, left and right. There is no default case,
                // so any other value leaves all four options as the designer set them.
                switch (mGlobal.objGlobalSettings.intPageNumberLocation)
                {
                    case 0:
                        {
                            optTop.Checked = true;
                            break;
                        }

                    case 1:
                        {
                            optBottom.Checked = true;
                            break;
                        }

                    case 2:
                        {
                            optLeft.Checked = true;
                            break;
                        }

                    case 3:
                        {
                            optRight.Checked = true;
                            break;
                        }
                }

                chkAddFooterCaption.Checked = mGlobal.objGlobalSettings.intAddFooterCaption != 0;
                tbFooterCaption.Text = mGlobal.objGlobalSettings.strFooterCaption;
                // Enabled is read from the Checked values just assigned, so the caption box and
                // the page-number group start out matching their check boxes. These lines must
                // therefore come after those two Checked assignments.
                tbFooterCaption.Enabled = chkAddFooterCaption.Checked;
                gbPageNumber.Enabled = chkAddPageNumber.Checked;
                // The templates list is filled through this form's own method, and the false
                // argument is passed through unchanged.
                LoadTemplatesToComboBox(false);
                chkPDFACompliant.Checked = mGlobal.objGlobalSettings.intPDFACompliant != 0;
                chkPDFGrayscale.Checked = mGlobal.objGlobalSettings.intPDFGrayscale != 0;
                chkDiscardMessageHeaders.Checked = mGlobal.objGlobalSettings.intDiscardMessageHeaders != 0;
                chkDiscardEmailAddresses.Checked = mGlobal.objGlobalSettings.intDiscardEmailAddresses != 0;
                chkEmbedAttachmentsInOriginalFormat.Checked = mGlobal.objGlobalSettings.intEmbedUnsupportedAttachmentsInOriginalFormat != 0;
                chkEmbedPasswordProtectedPdfs.Checked = mGlobal.objGlobalSettings.intEmbedPasswordProtectedPdfs != 0;
                // The starting tab is chosen last, from the form's intTab field, once every
                // control holds its stored value.
                tabMain.SelectedIndex = intTab;
            }
            catch (System.Exception excep)
            {
                // SetProjectError loads the caught exception into the Visual Basic Err object. The
                // global handler then receives its Description and Number, the Erl() value and the
                // tag "fSettings.Form_Load", and ClearProjectError resets Err afterwards.
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(excep);
                mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "fSettings.Form_Load");
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }
    }
}
