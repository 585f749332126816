/*
 * Fills the settings form's combo boxes and copies each saved option from the shared
 * mGlobal.objGlobalSettings object into its matching control. Fixed paper-size and date-format
 * lists come first, then field and separator lists from mDeriveNameFromOutlookItem, and only then
 * are the saved values selected, because a combo must hold an item before SelectedItem can pick
 * it. Integer flags become checkboxes by testing for non-zero, and coded integers choose one radio
 * button of a pair or group. Any exception stops loading and is passed to
 * mErrorHandling.subGlobalErrorHandler with the Visual Basic Err details.
 */
using LorsaRix.Common;
using LorsaRix.MsgToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorsaRix.MsgToPdf
{
    public partial class fSettings : Form
    {
        /// <summary>
        /// Load handler that runs once as the form opens; it only reads the global settings into
        /// controls and writes nothing back to them.
        /// </summary>
        private void fSettings_Load(object sender, EventArgs e)
        {
            // One outer try covers the whole load, so a failure at any step skips every later
            // step; the form may then show partly filled controls.
            try
            {
                // Populate Page Size combobox
                var cboPaperSize = this.cboPaperSize;
                // The order of these items is significant, because the paper-size selection below
                // is set by index and not by text: Letter is index 0, A4 is index 6 and the
                // attachment-size entry is index 12. Inserting or reordering items shifts which
                // size a saved value selects.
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
                cboPaperSize.Items.Add("(Use size of attachment)");

                // Populate Date format combobox
                var cboDateFormat = this.cboDateFormat;
                // Index 0 means no date is added; every other entry is a .NET custom date format
                // string, where yyyy is the four-digit year, MM the month, dd the day, HH the
                // 24-hour hour, mm the minutes and ss the seconds.
                cboDateFormat.Items.Add("(Do not add date)");
                cboDateFormat.Items.Add("yyyyMMdd.HHmmss");
                cboDateFormat.Items.Add("yyyyMMdd_HHmmss");
                cboDateFormat.Items.Add("yyyyMMdd-HHmmss");
                cboDateFormat.Items.Add("yyyy.MM.dd.HH.mm.ss");
                cboDateFormat.Items.Add("yyyy_MM_dd_HH_mm_ss");
                cboDateFormat.Items.Add("yyyy-MM-dd-HH-mm-ss");
                cboDateFormat.Items.Add("MM.dd.yyyy.HH.mm.ss");
                cboDateFormat.Items.Add("MM_dd_yyyy_HH_mm_ss");
                cboDateFormat.Items.Add("MM-dd-yyyy-HH-mm-ss");
                cboDateFormat.Items.Add("dd.MM.yyyy.HH.mm.ss");
                cboDateFormat.Items.Add("dd_MM_yyyy_HH_mm_ss");
                cboDateFormat.Items.Add("dd-MM-yyyy-HH-mm-ss");
                cboDateFormat.Items.Add("yyyyMMdd");
                cboDateFormat.Items.Add("yyyy.MM.dd");
                cboDateFormat.Items.Add("yyyy_MM_dd");
                cboDateFormat.Items.Add("yyyy-MM-dd");
                cboDateFormat.Items.Add("MM.dd.yyyy");
                cboDateFormat.Items.Add("MM_dd_yyyy");
                cboDateFormat.Items.Add("MM-dd-yyyy");
                cboDateFormat.Items.Add("dd.MM.yyyy");
                cboDateFormat.Items.Add("dd_MM_yyyy");
                cboDateFormat.Items.Add("dd-MM-yyyy");
                cboDateFormat.Items.Add("yyyyMMddHHmm");

                // The inner try and its empty catch let loading go on if this assignment throws. A
                // saved format that is not in the list does not throw; the selection is simply
                // left unchanged, so no item is selected.
                try
                {
                    cboDateFormat.SelectedItem = mGlobal.objGlobalSettings.DateFormatToUse;
                }
                catch (Exception)
                {
                }

                // Resets the Visual Basic Err object before the remaining steps, so the outer
                // handler cannot report a leftover error number or description.
                Information.Err().Clear();

                // These field lists must be loaded before the SelectedItem assignments further
                // down, or the saved names would find no matching item. Attachments get two field
                // combos, while mail, appointments and tasks get five each.
                mDeriveNameFromOutlookItem.LoadComboAttachmentFields(cboAttachment1);
                mDeriveNameFromOutlookItem.LoadComboAttachmentFields(cboAttachment2);

                mDeriveNameFromOutlookItem.LoadComboMailFields(cboMail1);
                mDeriveNameFromOutlookItem.LoadComboMailFields(cboMail2);
                mDeriveNameFromOutlookItem.LoadComboMailFields(cboMail3);
                mDeriveNameFromOutlookItem.LoadComboMailFields(cboMail4);
                mDeriveNameFromOutlookItem.LoadComboMailFields(cboMail5);

                mDeriveNameFromOutlookItem.LoadComboAppointmentFields(cboAppointment1);
                mDeriveNameFromOutlookItem.LoadComboAppointmentFields(cboAppointment2);
                mDeriveNameFromOutlookItem.LoadComboAppointmentFields(cboAppointment3);
                mDeriveNameFromOutlookItem.LoadComboAppointmentFields(cboAppointment4);
                mDeriveNameFromOutlookItem.LoadComboAppointmentFields(cboAppointment5);

                mDeriveNameFromOutlookItem.LoadComboTaskFields(cboTask1);
                mDeriveNameFromOutlookItem.LoadComboTaskFields(cboTask2);
                mDeriveNameFromOutlookItem.LoadComboTaskFields(cboTask3);
                mDeriveNameFromOutlookItem.LoadComboTaskFields(cboTask4);
                mDeriveNameFromOutlookItem.LoadComboTaskFields(cboTask5);

                // Attachment separators are filled by LoadComboSeparatorAttachment and all other
                // separators by LoadComboSeparator, so the two kinds may offer different choices.
                // Attachments have two separator combos; mail, appointments and tasks have four
                // each.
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

                // 0 selects portrait; any other value, not only 1, selects landscape.
                if (mGlobal.objGlobalSettings.intPaperOrientation == 0)
                    optOrientationPortrait.Checked = true;
                else
                    optOrientationLandscape.Checked = true;

                // mSettings.GetSelectedIndexFromPaperSize turns the stored size code into a
                // position in the list filled above, so the two must stay in the same order.
                cboPaperSize.SelectedIndex = mSettings.GetSelectedIndexFromPaperSize(mGlobal.objGlobalSettings.intPaperSize);

                // Stored as integers: any non-zero value checks the box and 0 clears it.
                chkOutputSubFolder.Checked = mGlobal.objGlobalSettings.intOutputToSubFolder != 0;
                chkOutputSubFolderEmailToo.Checked = mGlobal.objGlobalSettings.intOutputEmailPDFToSubFolder != 0;
                // Unlike its neighbours, intUseImageOriginalSize is assigned to Checked directly,
                // so it holds a bool despite its prefix.
                chkUseOriginalImageSize.Checked = mGlobal.objGlobalSettings.intUseImageOriginalSize;
                chkIgnorePassword.Checked = mGlobal.objGlobalSettings.intIgnorePassword != 0;
                chkAddBookmark.Checked = mGlobal.objGlobalSettings.intAddBookmark != 0;
                chkAddEmailBodyToIndividualPDFAttachment.Checked = mGlobal.objGlobalSettings.AddEmailBodyToIndividualPDFAttachment != 0;

                // 0 selects quality; any other value selects size.
                if (mGlobal.objGlobalSettings.intPDFOptimizedFor == 0)
                    optionPDFOptimizationQuality.Checked = true;
                else
                    optionPDFOptimizationSize.Checked = true;

                chkEmailAtEnd.Checked = mGlobal.objGlobalSettings.intEmailAtEnd != 0;
                chkIgnoreStylesInAttachment.Checked = mGlobal.objGlobalSettings.intIgnoreStylesInHTMLAttachment != 0;

                // Saved names are matched against the items loaded above. A name that is missing
                // from the list leaves the combo unselected, and a null value clears the
                // selection.
                cboAttachment1.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameAttachment1;
                cboAttachment2.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameAttachment2;

                cboSeparatorAttachment.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorAttachment;
                cboSeparatorAttachment2.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorAttachment2;

                cboMail1.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameMail1;
                cboMail2.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameMail2;
                cboMail3.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameMail3;
                cboMail4.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameMail4;
                cboMail5.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameMail5;

                cboSeparatorMail.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorMail;
                cboSeparatorMail2.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorMail2;
                cboSeparatorMail3.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorMail3;
                cboSeparatorMail4.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorMail4;

                cboAppointment1.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameAppointment1;
                cboAppointment2.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameAppointment2;
                cboAppointment3.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameAppointment3;
                cboAppointment4.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameAppointment4;
                cboAppointment5.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameAppointment5;

                cboSeparatorAppointment.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment;
                cboSeparatorAppointment2.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment2;
                cboSeparatorAppointment3.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment3;
                cboSeparatorAppointment4.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment4;

                cboTask1.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameTask1;
                cboTask2.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameTask2;
                cboTask3.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameTask3;
                cboTask4.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameTask4;
                cboTask5.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameTask5;

                cboSeparatorTask.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorTask;
                cboSeparatorTask2.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorTask2;
                cboSeparatorTask3.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorTask3;
                cboSeparatorTask4.SelectedItem = mGlobal.objGlobalSettings.strDefaultNameSeparatorTask4;

                // Same non-zero-means-checked rule for the embedding, markup and exclusion flags.
                chkEmbedExemptedAttachmentsToPdf.Checked = mGlobal.objGlobalSettings.intEmbedExemptedAttachmentsToPdf != 0;
                chkIncludeMarkup.Checked = mGlobal.objGlobalSettings.intIncludeMarkup != 0;
                chkExcludeZIP.Checked = mGlobal.objGlobalSettings.intExcludeZIP != 0;
                chkExcludeMSG.Checked = mGlobal.objGlobalSettings.intExcludeMSG != 0;
                chkExcludeEML.Checked = mGlobal.objGlobalSettings.intExcludeEML != 0;

                // ToListBox takes its list box by ref, so it goes through a local that is written
                // back afterwards; this keeps the field pointing at whatever list box the call
                // leaves there.
                ListBox extensionsListBox = lbExtensions;
                mGlobal.objGlobalSettings.Extensions.ToListBox(ref extensionsListBox);
                lbExtensions = extensionsListBox;

                chkAddPageNumber.Checked = mGlobal.objGlobalSettings.intAddPageNumber != 0;
                // Codes 0 to 3 map to top, bottom, left and right. Any other code matches no case,
                // so all four buttons keep their designer state.
                switch (mGlobal.objGlobalSettings.intPageNumberLocation)
                {
                    case 0:
                        optTop.Checked = true;
                        break;
                    case 1:
                        optBottom.Checked = true;
                        break;
                    case 2:
                        optLeft.Checked = true;
                        break;
                    case 3:
                        optRight.Checked = true;
                        break;
                }

                chkAddFooterCaption.Checked = mGlobal.objGlobalSettings.intAddFooterCaption != 0;
                tbFooterCaption.Text = mGlobal.objGlobalSettings.strFooterCaption;
                // Enabled is set from the checkboxes just assigned above, so these two lines must
                // stay after them to match the saved flags when the form opens.
                tbFooterCaption.Enabled = chkAddFooterCaption.Checked;
                gbPageNumber.Enabled = chkAddPageNumber.Checked;

                // Fills the template combo through a method of this form; it runs after the
                // page-number and footer controls are set and before the PDF options.
                LoadTemplatesToComboBox(false);

                // PDF output flags, again checked for any non-zero value.
                chkPDFACompliant.Checked = mGlobal.objGlobalSettings.intPDFACompliant != 0;
                chkPDFGrayscale.Checked = mGlobal.objGlobalSettings.intPDFGrayscale != 0;

                // Flags for discarding message headers and email addresses use the same non-zero
                // rule.
                chkDiscardMessageHeaders.Checked = mGlobal.objGlobalSettings.intDiscardMessageHeaders != 0;
                chkDiscardEmailAddresses.Checked = mGlobal.objGlobalSettings.intDiscardEmailAddresses != 0;

                // Flags for embedding attachments in their original format and for
                // password-protected PDFs.
                chkEmbedAttachmentsInOriginalFormat.Checked = mGlobal.objGlobalSettings.intEmbedUnsupportedAttachmentsInOriginalFormat != 0;
                chkEmbedPasswordProtectedPdfs.Checked = mGlobal.objGlobalSettings.intEmbedPasswordProtectedPdfs != 0;

                // Opens the form on the tab stored in intTab; set last so it runs only if every
                // earlier step succeeded.
                tabMain.SelectedIndex = intTab;
            }
            catch (Exception ex)
            {
                // SetProjectError copies the exception into the Visual Basic Err object, so
                // Err().Description and Err().Number on the next line describe this exception.
                // ClearProjectError then resets it after the handler returns.
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "fSettings.Form_Load");
                ProjectData.ClearProjectError();
            }
        }
    }
}
