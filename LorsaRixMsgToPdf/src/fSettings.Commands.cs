/*
 * Copies the settings form's control states into the shared mGlobal.objGlobalSettings object,
 * persists them, and manages the list of file extensions and the two lists of template profiles
 * shown on the form. Saving reads every control once, converts check boxes to 0 or -1 flags and
 * option buttons to small integer codes, then calls WriteSettings and closes the form. The
 * extension buttons edit lbExtensions in place, and that list is only copied into the settings on
 * save. Each handler catches its own exceptions and passes them to
 * mErrorHandling.subGlobalErrorHandler together with a location tag.
 */
namespace LorsaRix.MsgToPdf
{
    using LorsaRix.MsgToPdfHelper;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class fSettings : Form
    {
        /// <summary>
        /// Values are assigned to objGlobalSettings one by one, so if a step throws, the fields set
        /// before it keep their new values, while WriteSettings and Close are skipped and the form
        /// stays open.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            ProjectData.ClearProjectError();
            try
            {
                // The combo box index is turned into a paper size code by mSettings, so the order
                // of entries in cboPaperSize has to match what GetWordPaperSizeFromSelectedIndex
                // expects.
                mGlobal.objGlobalSettings.intPaperSize = mSettings.GetWordPaperSizeFromSelectedIndex(this.cboPaperSize.SelectedIndex);
                // Orientation is stored as 0 for portrait and 1 for any other choice.
                if (this.optOrientationPortrait.Checked)
                {
                    mGlobal.objGlobalSettings.intPaperOrientation = 0;
                }
                else
                {
                    mGlobal.objGlobalSettings.intPaperOrientation = 1;
                }
                // PDF optimization is stored as 0 for quality and 1 otherwise.
                if (this.optionPDFOptimizationQuality.Checked)
                {
                    mGlobal.objGlobalSettings.intPDFOptimizedFor = 0;
                }
                else
                {
                    mGlobal.objGlobalSettings.intPDFOptimizedFor = 1;
                }
                // Check boxes are stored as 0 or -1 flags: a checked box gives 0 - 1 = -1 and an
                // unchecked box gives 0 - 0 = 0. Every line below that uses this pattern follows
                // the same rule.
                mGlobal.objGlobalSettings.intOutputToSubFolder = 0 - (this.chkOutputSubFolder.Checked ? 1 : 0);
                mGlobal.objGlobalSettings.intOutputEmailPDFToSubFolder = 0 - (this.chkOutputSubFolderEmailToo.Checked ? 1 : 0);
                // This field is given the Checked boolean directly rather than a 0 or -1 value.
                mGlobal.objGlobalSettings.intUseImageOriginalSize = this.chkUseOriginalImageSize.Checked;
                mGlobal.objGlobalSettings.intIgnorePassword = 0 - (this.chkIgnorePassword.Checked ? 1 : 0);
                mGlobal.objGlobalSettings.intAddBookmark = 0 - (this.chkAddBookmark.Checked ? 1 : 0);
                mGlobal.objGlobalSettings.intEmailAtEnd = 0 - (this.chkEmailAtEnd.Checked ? 1 : 0);
                // The date format and the name part combo boxes store the selected item converted
                // to a string, so text typed into the box without choosing an item is not what
                // gets saved.
                mGlobal.objGlobalSettings.DateFormatToUse = Conversions.ToString(this.cboDateFormat.SelectedItem);
                mGlobal.objGlobalSettings.intIgnoreStylesInHTMLAttachment = 0 - (this.chkIgnoreStylesInAttachment.Checked ? 1 : 0);
                mGlobal.objGlobalSettings.strDefaultNameMail1 = Conversions.ToString(this.cboMail1.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameMail2 = Conversions.ToString(this.cboMail2.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameMail3 = Conversions.ToString(this.cboMail3.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameMail4 = Conversions.ToString(this.cboMail4.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameMail5 = Conversions.ToString(this.cboMail5.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameAttachment1 = Conversions.ToString(this.cboAttachment1.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameAttachment2 = Conversions.ToString(this.cboAttachment2.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameSeparatorAttachment = Conversions.ToString(this.cboSeparatorAttachment.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameSeparatorAttachment2 = Conversions.ToString(this.cboSeparatorAttachment2.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameSeparatorMail = Conversions.ToString(this.cboSeparatorMail.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameSeparatorMail2 = Conversions.ToString(this.cboSeparatorMail2.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameSeparatorMail3 = Conversions.ToString(this.cboSeparatorMail3.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameSeparatorMail4 = Conversions.ToString(this.cboSeparatorMail4.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameAppointment1 = Conversions.ToString(this.cboAppointment1.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameAppointment2 = Conversions.ToString(this.cboAppointment2.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameAppointment3 = Conversions.ToString(this.cboAppointment3.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameAppointment4 = Conversions.ToString(this.cboAppointment4.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameAppointment5 = Conversions.ToString(this.cboAppointment5.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment = Conversions.ToString(this.cboSeparatorAppointment.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment2 = Conversions.ToString(this.cboSeparatorAppointment2.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment3 = Conversions.ToString(this.cboSeparatorAppointment3.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameSeparatorAppointment4 = Conversions.ToString(this.cboSeparatorAppointment4.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameTask1 = Conversions.ToString(this.cboTask1.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameTask2 = Conversions.ToString(this.cboTask2.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameTask3 = Conversions.ToString(this.cboTask3.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameTask4 = Conversions.ToString(this.cboTask4.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameTask5 = Conversions.ToString(this.cboTask5.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameSeparatorTask = Conversions.ToString(this.cboSeparatorTask.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameSeparatorTask2 = Conversions.ToString(this.cboSeparatorTask2.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameSeparatorTask3 = Conversions.ToString(this.cboSeparatorTask3.SelectedItem);
                mGlobal.objGlobalSettings.strDefaultNameSeparatorTask4 = Conversions.ToString(this.cboSeparatorTask4.SelectedItem);
                mGlobal.objGlobalSettings.intExcludeZIP = 0 - (this.chkExcludeZIP.Checked ? 1 : 0);
                mGlobal.objGlobalSettings.intExcludeMSG = 0 - (this.chkExcludeMSG.Checked ? 1 : 0);
                mGlobal.objGlobalSettings.intExcludeEML = 0 - (this.chkExcludeEML.Checked ? 1 : 0);
                mGlobal.objGlobalSettings.AddEmailBodyToIndividualPDFAttachment = 0 - (this.chkAddEmailBodyToIndividualPDFAttachment.Checked ? 1 : 0);
                mGlobal.objGlobalSettings.intEmbedExemptedAttachmentsToPdf = 0 - (this.chkEmbedExemptedAttachmentsToPdf.Checked ? 1 : 0);
                mGlobal.objGlobalSettings.intIncludeMarkup = 0 - (this.chkIncludeMarkup.Checked ? 1 : 0);
                // The list box goes through a local variable because FromListBox takes it by ref,
                // and the reference that comes back is stored on the form again.
                ListBox extensionsList = this.lbExtensions;
                mGlobal.objGlobalSettings.Extensions.FromListBox(ref extensionsList);
                this.lbExtensions = extensionsList;
                // The template settings use the combo box Text rather than SelectedItem, so the
                // visible text is saved even if it does not match a listed template.
                mGlobal.objGlobalSettings.DefaultTemplateWatermark1 = this.cboTemplatesWatermark1.Text;
                mGlobal.objGlobalSettings.DefaultTemplateSecurity1 = this.cboTemplatesSecurity1.Text;
                mGlobal.objGlobalSettings.intAddPageNumber = 0 - (this.chkAddPageNumber.Checked ? 1 : 0);
                // Page number position codes are top 0, bottom 1, left 2 and right 3. If no option
                // button is checked, the value stays at its initial 0, the same as top.
                int num = 0;
                if (this.optTop.Checked)
                {
                    num = 0;
                }
                else if (this.optBottom.Checked)
                {
                    num = 1;
                }
                else if (this.optLeft.Checked)
                {
                    num = 2;
                }
                else if (this.optRight.Checked)
                {
                    num = 3;
                }
                mGlobal.objGlobalSettings.intPageNumberLocation = num;
                mGlobal.objGlobalSettings.intAddFooterCaption = 0 - (this.chkAddFooterCaption.Checked ? 1 : 0);
                mGlobal.objGlobalSettings.strFooterCaption = this.tbFooterCaption.Text;
                mGlobal.objGlobalSettings.intPDFACompliant = 0 - (this.chkPDFACompliant.Checked ? 1 : 0);
                mGlobal.objGlobalSettings.intPDFGrayscale = 0 - (this.chkPDFGrayscale.Checked ? 1 : 0);
                mGlobal.objGlobalSettings.intDiscardMessageHeaders = 0 - (this.chkDiscardMessageHeaders.Checked ? 1 : 0);
                mGlobal.objGlobalSettings.intDiscardEmailAddresses = 0 - (this.chkDiscardEmailAddresses.Checked ? 1 : 0);
                mGlobal.objGlobalSettings.intEmbedUnsupportedAttachmentsInOriginalFormat = 0 - (this.chkEmbedAttachmentsInOriginalFormat.Checked ? 1 : 0);
                mGlobal.objGlobalSettings.intEmbedPasswordProtectedPdfs = 0 - (this.chkEmbedPasswordProtectedPdfs.Checked ? 1 : 0);
                // Persisting happens only after every field has been assigned, and the form closes
                // only when WriteSettings returns without throwing.
                mGlobal.objGlobalSettings.WriteSettings();
                this.Close();
            }
            catch (Exception exception1)
            {
                // Err is filled from the caught exception so the handler can read its description,
                // number and Erl, and it is cleared afterwards so later code does not see a stale
                // error.
                ProjectData.SetProjectError(exception1);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, Information.Erl(), "fSettings.cmdSave_Click");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Closes the form without saving, so any changes made on the form are not written to
        /// objGlobalSettings.
        /// </summary>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Adds one or more comma-separated extensions typed by the user to lbExtensions and skips
        /// those already in the list.
        /// </summary>
        private void cmdAddNewExtension_Click(object sender, EventArgs e)
        {
            ProjectData.ClearProjectError();
            try
            {
                // The whole input is trimmed and lowercased before splitting. Spaces next to
                // commas are kept, so "PDF, Doc" becomes the entries "pdf" and " doc".
                string str = Strings.LCase(Strings.Trim(this.txtNewExtension.Text));
                if (Operators.CompareString(str, "", false) != 0)
                {
                    // The text is split on commas with binary comparison, so an input without
                    // commas gives a single entry.
                    IEnumerator enumerator = ((IEnumerable)Strings.Split(str, ",", -1, CompareMethod.Binary)).GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        str = Conversions.ToString(enumerator.Current);
                        // The duplicate check uses the list's item equality. Because the input is
                        // lowercased, "PDF" and "pdf" typed at different times end up as the same
                        // entry.
                        if (this.lbExtensions.Items.Contains(str))
                        {
                            continue;
                        }
                        this.lbExtensions.Items.Add(str);
                        // The text box is cleared only when at least one new entry was added. If
                        // every entry was already present, the typed text stays in the box.
                        this.txtNewExtension.Text = "";
                    }
                    // The enumerator is disposed only when the loop ends normally. An exception
                    // jumps straight to the catch block.
                    if (enumerator is IDisposable)
                    {
                        (enumerator as IDisposable).Dispose();
                    }
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, Information.Erl(), "fSettings.cmdAddNewExtension_Click");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Removes every selected extension from lbExtensions. The saved settings do not change
        /// until Save is pressed.
        /// </summary>
        private void cmdRemoveExtensions_Click(object sender, EventArgs e)
        {
            ProjectData.ClearProjectError();
            try
            {
                // An empty list, or a missing selection collection, returns without doing
                // anything.
                if (this.lbExtensions.Items.Count == 0)
                {
                    return;
                }
                if (this.lbExtensions.SelectedItems == null)
                {
                    return;
                }
                // Each removal shrinks SelectedItems, so the loop always removes item 0 and stops
                // when nothing is selected.
                while (this.lbExtensions.SelectedItems.Count > 0)
                {
                    this.lbExtensions.Items.Remove(RuntimeHelpers.GetObjectValue(this.lbExtensions.SelectedItems[0]));
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, Information.Erl(), "fSettings.cmdRemoveExtensions_Click");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Fills the watermark and security template lists and combo boxes from the files in the
        /// templates folder, then shows the saved default template of each kind.
        /// </summary>
        private void LoadTemplatesToComboBox(bool blnReload = false)
        {
            ProjectData.ClearProjectError();
            try
            {
                // When reloading, the current combo choices are recorded before the Clear calls
                // below remove the items.
                if (blnReload)
                {
                    this.RememberChosenTemplateComboBoxesValues();
                }
                // All four lists are emptied first, so repeated calls do not produce duplicate
                // entries.
                this.lbTemplatesWatermark.Items.Clear();
                this.lbTemplatesSecurity.Items.Clear();
                this.cboTemplatesWatermark1.Items.Clear();
                this.cboTemplatesSecurity1.Items.Clear();
                // fNZ converts the folder value before the string comparison. An empty folder
                // makes the method return with all lists empty.
                string templatesFolder = Conversions.ToString(mFunctions.fNZ(mSecurityWatermark.GetTemplatesFolder(), VariantType.Char));
                // This return is inside the first try block, so the saved defaults below are not
                // applied when there is no templates folder.
                if (Operators.CompareString(templatesFolder, "", false) == 0)
                {
                    return;
                }
                // A single space entry is added at the top of each combo box, giving the user an
                // entry that names no template.
                this.cboTemplatesWatermark1.Items.Add(" ");
                this.cboTemplatesSecurity1.Items.Add(" ");
                foreach (string currentFile in My.MyProject.Computer.FileSystem.GetFiles(templatesFolder))
                {
                    string name = mFileHandling.GetFileNameWithoutExtension(currentFile);
                    // The file type is chosen by a case-insensitive suffix test: "Draft.WPROFILE"
                    // adds "Draft" to both watermark lists, a ".sprofile" file goes to both
                    // security lists, and any other file is ignored.
                    if (Operators.CompareString(Strings.LCase(Strings.Right(currentFile, Strings.Len(".wprofile"))), ".wprofile", false) == 0)
                    {
                        this.cboTemplatesWatermark1.Items.Add(name);
                        this.lbTemplatesWatermark.Items.Add(name);
                    }
                    else if (Operators.CompareString(Strings.LCase(Strings.Right(currentFile, Strings.Len(".sprofile"))), ".sprofile", false) == 0)
                    {
                        this.cboTemplatesSecurity1.Items.Add(name);
                        this.lbTemplatesSecurity.Items.Add(name);
                    }
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, Information.Erl(), "frmSettings.LoadTemplatesToComboBox");
                ProjectData.ClearProjectError();
                return;
            }

            // This part runs only when the template lists loaded without error, because the catch
            // block above returns.
            ProjectData.ClearProjectError();
            try
            {
                // A blank or whitespace-only saved default is skipped, so the combo keeps its
                // current text.
                if (Operators.CompareString(Strings.Trim(mGlobal.objGlobalSettings.DefaultTemplateWatermark1), "", false) != 0)
                {
                    this.cboTemplatesWatermark1.Text = mGlobal.objGlobalSettings.DefaultTemplateWatermark1;
                }
            }
            catch (Exception exception2)
            {
                ProjectData.SetProjectError(exception2);
            }
            // The security default has its own try block, so a failure while setting the watermark
            // text does not stop it from being applied.
            try
            {
                if (Operators.CompareString(Strings.Trim(mGlobal.objGlobalSettings.DefaultTemplateSecurity1), "", false) != 0)
                {
                    this.cboTemplatesSecurity1.Text = mGlobal.objGlobalSettings.DefaultTemplateSecurity1;
                }
            }
            catch (Exception exception3)
            {
                ProjectData.SetProjectError(exception3);
            }
            // Errors from the two default assignments are only recorded and then cleared here, so
            // they never reach the global error handler.
            Information.Err().Clear();
            ProjectData.ClearProjectError();
        }
    }
}
