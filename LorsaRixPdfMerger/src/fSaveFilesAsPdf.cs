/*
 * Shows a modal dialog that gathers a destination PDF path, paper size and orientation, and
 * watermark and security template choices, then copies them into mGlobal.objGlobalSettings and
 * mMain.objUISettings. The button properties attach their Click handlers when InitializeComponent
 * assigns them. On Load, the combo boxes are filled from the global settings and the templates
 * folder. Browse runs cmdBrowse_Click, then AskForFilePathToSave, then SaveFileToDisk, which shows
 * the save dialog and remembers the chosen folder. Convert checks that a path was entered,
 * persists the settings, sets DialogResult to OK and hides the form. Errors are passed to
 * mErrorHandling.subGlobalErrorHandler rather than thrown.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using LorsaRix.PdfMerger.My;
using LorsaRix.PdfMergerHelper;
using MessageBox = System.Windows.Forms.MessageBox;

namespace LorsaRix.PdfMerger
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class fSaveFilesAsPdf : System.Windows.Forms.Form
    {
        /// <summary>
        /// Backing field for cmdBrowse; it stays null until InitializeComponent assigns the
        /// property.
        /// </summary>
        private System.Windows.Forms.Button _cmdBrowse;

        internal System.Windows.Forms.Button cmdBrowse
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cmdBrowse;
            }
            // The setter moves the Click handler from the old button to the new one, so the
            // handler is attached only to the current button, and assigning null detaches it.
            // Synchronized locks the form instance while the swap runs.
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = cmdBrowse_Click;
                if (_cmdBrowse != null)
                {
                    _cmdBrowse.Click -= obj;
                }

                _cmdBrowse = value;
                if (_cmdBrowse != null)
                {
                    _cmdBrowse.Click += obj;
                }
            }
        }

        private System.Windows.Forms.Button _cmdConvert;

        internal System.Windows.Forms.Button cmdConvert
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cmdConvert;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Same pattern as cmdBrowse: assigning a new button detaches cmdConvert_Click from
                // the old one before attaching it to the new one.
                System.EventHandler obj = cmdConvert_Click;
                if (_cmdConvert != null)
                {
                    _cmdConvert.Click -= obj;
                }

                _cmdConvert = value;
                if (_cmdConvert != null)
                {
                    _cmdConvert.Click += obj;
                }
            }
        }

        private System.Windows.Forms.Button _cbSecurityCustomize;

        internal System.Windows.Forms.Button cbSecurityCustomize
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cbSecurityCustomize;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Same pattern: cbSecurityCustomize_Click follows whichever button is currently
                // assigned.
                System.EventHandler obj = cbSecurityCustomize_Click;
                if (_cbSecurityCustomize != null)
                {
                    _cbSecurityCustomize.Click -= obj;
                }

                _cbSecurityCustomize = value;
                if (_cbSecurityCustomize != null)
                {
                    _cbSecurityCustomize.Click += obj;
                }
            }
        }

        private System.Windows.Forms.Button _cbWatermarkCustomize;

        internal System.Windows.Forms.Button cbWatermarkCustomize
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cbWatermarkCustomize;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Same pattern: cbWatermarkCustomize_Click follows whichever button is currently
                // assigned.
                System.EventHandler obj = cbWatermarkCustomize_Click;
                if (_cbWatermarkCustomize != null)
                {
                    _cbWatermarkCustomize.Click -= obj;
                }

                _cbWatermarkCustomize = value;
                if (_cbWatermarkCustomize != null)
                {
                    _cbWatermarkCustomize.Click += obj;
                }
            }
        }

        public fSaveFilesAsPdf()
        {
            // Load is subscribed here, but the button Click handlers are attached only when
            // InitializeComponent assigns the button properties. Skipping that call would leave
            // those buttons inert.
            Load += fSaveAsPdf_Load;
            InitializeComponent();
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // The box is cleared before the dialog opens, so cancelling leaves it empty rather
                // than keeping the previous path.
                tbDestinationFolder.Text = "";
                string FileName = "";

                // AskForFilePathToSave returns an empty string when the user cancels the save
                // dialog.
                FileName = System.Convert.ToString(Strings.Trim(this.AskForFilePathToSave()));

                // if the user didn't cancel
                if (string.Compare(FileName, "") != 0)
                {
                    // check max length
                    FileName = mFileHandling.GetFileName250characters(FileName);
                    // The path passes through mFileHandling.GetFileName250characters before it is
                    // displayed and later saved by Convert.
                    this.tbDestinationFolder.Text = FileName;
                }
            }
            catch (Exception ex)
            {
                // add error to collection
                ProjectData.SetProjectError(ex);
                // The VB Err object holds the exception set just above, so its description and
                // number describe this failure.
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, System.Convert.ToInt64(Information.Err().Number), Information.Erl(), "DocumentProcess.cmdBrowse_Click");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Lets the user pick one existing PDF file. Returns the chosen path, an empty string on
        /// cancel, or null if an exception is caught.
        /// </summary>
        public string OpenFileFromDisk()
        {
            try
            {
                string FileName = "";
                const string strFilter = "PDF files (*.pdf)|*.pdf";

                // Starts in strPSTFolder only when that folder exists; otherwise the dialog keeps
                // its own initial directory.
                if (My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.strPSTFolder))
                {
                    OpenFileDialog1.InitialDirectory = mMain.objUISettings.strPSTFolder;
                }

                OpenFileDialog1.Filter = strFilter;
                // The designer enables Multiselect, so it is switched off here so that FileName
                // holds a single path.
                OpenFileDialog1.Multiselect = false;
                OpenFileDialog1.FileName = "";
                if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    FileName = OpenFileDialog1.FileName;
                }

                return FileName;
            }
            catch (Exception ex)
            {
                // add error to collection
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, System.Convert.ToInt64(Information.Err().Number), Information.Erl(), "FileOI.OpenFileFromDisk");
                ProjectData.ClearProjectError();
            }

            return null;
        }

        public string AskForFilePathToSave(string filename = "")
        {
            try
            {
                string FileName = "";

                // open the file dialog
                FileName = this.SaveFileToDisk(" Adobe Portable (*.pdf)|*.pdf", filename);
                return FileName;
            }
            catch (Exception ex)
            {
                // add error to collection
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, System.Convert.ToInt64(Information.Err().Number), Information.Erl(), "FileOI.OpenFileFromDisk");
                ProjectData.ClearProjectError();
            }

            // Reached only after an exception has been caught and reported; the caller then
            // receives null.
            return null;
        }

        /// <summary>
        /// Shows the save dialog in a loop so that a path-too-long failure can be retried. Returns
        /// the chosen path, an empty string on cancel, or null when retries run out or another
        /// error occurs.
        /// </summary>
        public string SaveFileToDisk(string strFilter, string filename = "")
        {
            string FileName = "";
            int i = 0;

            try
            {
                while (true)
                {
                    // Opens in the last remembered folder, but only if it still exists.
                    if (My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.EmailDestinationFolder))
                    {
                        SaveFileDialog1.InitialDirectory = mMain.objUISettings.EmailDestinationFolder;
                    }

                    SaveFileDialog1.Filter = strFilter;
                    SaveFileDialog1.FileName = filename;
                    if (SaveFileDialog1.ShowDialog() != DialogResult.OK)
                    {
                        // Cancel leaves FileName as an empty string, and that empty string is what
                        // the method returns.
                        break;
                    }

                    // remember the chosen folder for next time
                    try
                    {
                        // The chosen folder is written back to EmailDestinationFolder and saved.
                        // Each step swallows its own failure so that storing the preference can
                        // never block returning the path.
                        mMain.objUISettings.EmailDestinationFolder = mFileHandling.fncGetFolderPath(SaveFileDialog1.FileName);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        mMain.objUISettings.SaveUICommon();
                    }
                    catch (Exception)
                    {
                    }

                    // Clears any earlier VB error so the checks below see only a failure from
                    // reading FileName.
                    ProjectData.ClearProjectError();
                    try
                    {
                        FileName = SaveFileDialog1.FileName;
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                    }

                    // Error 5 is treated as a path that is too long. The counter i starts at 0 and
                    // goes up once per retry: failures at i = 0, 1 and 2 show a warning and reopen
                    // the dialog. The fourth consecutive failure, at i = 3, shows a critical
                    // message and returns null.
                    if (Information.Err().Number == 5)
                    {
                        if (i > 2)
                        {
                            // too many attempts at saving; exit
                            Interaction.MsgBox("Cannot Output because of the following error:\r\n" + Information.Err().Description, MsgBoxStyle.Critical);
                            Information.Err().Clear();
                            return null;
                        }

                        Information.Err().Clear();
                        i = i + 1;
                        Interaction.MsgBox(filename + "\r\n\r\nPath is too long. Try with a shorter name.", MsgBoxStyle.Exclamation);
                        continue;
                    }

                    // Any other error is reported and ends with null instead of a retry.
                    if (Information.Err().Number != 0)
                    {
                        mErrorHandling.subGlobalErrorHandler(Information.Err().Description, System.Convert.ToInt64(Information.Err().Number), Information.Erl(), "FileOI.SaveFileToDisk");
                        ProjectData.ClearProjectError();
                        return null;
                    }

                    break;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, System.Convert.ToInt64(Information.Err().Number), Information.Erl(), "FileOI.SaveFileToDisk");
                ProjectData.ClearProjectError();
                return null;
            }

            // Leaves Err cleared for the next caller.
            Information.Err().Clear();
            return FileName;
        }

        private void cmdConvert_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty destination keeps the dialog open and shows a red warning; nothing is
                // saved.
                if (string.Compare(tbDestinationFolder.Text, "") == 0)
                {
                    lblWarning.Text = "You need to specify a location to save the PDF";
                    return;
                }

                // The paper size is stored by mapping the combo index through mSettings, so that
                // mapping must match the order in which subloadOtherOptions adds the items.
                mGlobal.objGlobalSettings.intPaperSize = mSettings.GetWordPaperSizeFromSelectedIndex(cboPaperSize.SelectedIndex);
                if (optOrientationPortrait.Checked)
                {
                    // Any state other than Portrait is saved as landscape.
                    mGlobal.objGlobalSettings.intPaperOrientation = (int)eOrientation.ePortrait;
                }
                else
                {
                    mGlobal.objGlobalSettings.intPaperOrientation = (int)eOrientation.eLandscape;
                }

                // Templates are stored by their displayed name. The leading " " entry stores a
                // single space, which the load code trims and treats as no default.
                mGlobal.objGlobalSettings.DefaultTemplateWatermark1 = cboTemplatesWatermark1.Text;
                mGlobal.objGlobalSettings.DefaultTemplateSecurity1 = cboTemplatesSecurity1.Text;
                mGlobal.objGlobalSettings.WriteSettings();
                mMain.objUISettings.FolderDestinationFolder = tbDestinationFolder.Text;
                mMain.objUISettings.SaveUICommon();
                // All values are already written to the global and UI settings before the OK
                // result is set and the form is hidden.
                DialogResult = DialogResult.OK;
                // OK, we are exporting; the form is not unloaded
                this.Hide();
                return;
            }
            catch (Exception ex)
            {
                // add error to collection
                ProjectData.SetProjectError(ex);
                // This handler reports errors under a fixed location string, just as the other
                // handlers do.
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, System.Convert.ToInt64(Information.Err().Number), Information.Erl(), "DocumentProcess.cmdBrowse_Click");
                ProjectData.ClearProjectError();
            }
        }

        private void fSaveAsPdf_Load(object sender, EventArgs e)
        {
            // Fills the form once the form and its controls exist.
            LoadTemplatesToComboBox();
        }

        private void LoadTemplatesToComboBox()
        {
            try
            {
                subloadOtherOptions();
                // Set after subloadOtherOptions, so the destination path is restored even when
                // that method returns early because no templates folder was found.
                tbDestinationFolder.Text = mMain.objUISettings.FolderDestinationFolder;
            }
            catch (Exception ex)
            {
                // add error to collection
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, System.Convert.ToInt64(Information.Err().Number), Information.Erl(), "frmSettings.LoadTemplatesToComboBox");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Rebuilds the paper size list, the orientation and both template lists from the current
        /// global settings. It is called on Load and again after each Customize dialog.
        /// </summary>
        private void subloadOtherOptions()
        {
            try
            {
                var cbo = cboPaperSize;
                cbo.Items.Clear();
                // Thirteen entries, index 0 (Letter) to index 12 (blank). mSettings converts
                // between these indexes and stored paper sizes in both directions, so reordering
                // or inserting items would change which size is saved.
                cbo.Items.Add("Letter");
                cbo.Items.Add("Tabloid");
                cbo.Items.Add("Ledger");
                cbo.Items.Add("Legal");
                cbo.Items.Add("Executive");
                cbo.Items.Add("A3");
                cbo.Items.Add("A4");
                cbo.Items.Add("A5");
                cbo.Items.Add("B4");
                cbo.Items.Add("B5");
                cbo.Items.Add("Note");
                cbo.Items.Add("11x17");
                cbo.Items.Add("");
                cboPaperSize.SelectedIndex = mSettings.GetSelectedIndexFromPaperSize(mGlobal.objGlobalSettings.intPaperSize);
                if (mGlobal.objGlobalSettings.intPaperOrientation == (int)eOrientation.ePortrait)
                {
                    optOrientationPortrait.Checked = true;
                }
                else
                {
                    optOrientationLandscape.Checked = true;
                }

                // Both template lists are emptied first so that a reload does not duplicate
                // entries.
                cboTemplatesWatermark1.Items.Clear();
                cboTemplatesSecurity1.Items.Clear();
                string sPath = Conversions.ToString(mFunctions.fNZ(mSecurityWatermark.GetTemplatesFolder(), VariantType.Char));
                if (string.Compare(sPath, "") == 0)
                {
                    // With no templates folder, both template combos stay empty, without even the
                    // blank entry, and the saved defaults are not reapplied.
                    return;
                }

                // A single-space first entry gives each list a choice that means no template.
                cboTemplatesWatermark1.Items.Add(" ");
                cboTemplatesSecurity1.Items.Add(" ");
                foreach (var file in My.MyProject.Computer.FileSystem.GetFiles(sPath))
                {
                    string s = mFileHandling.GetFileNameWithoutExtension(file);
                    // Compares the last nine characters, lower-cased, so ".WPROFILE" also matches.
                    // Files ending in neither extension are skipped.
                    if ((Strings.LCase(Strings.Right(file, Strings.Len(".wprofile"))) ?? "") == (".wprofile" ?? ""))
                    {
                        cboTemplatesWatermark1.Items.Add(s);
                    }
                    else if ((Strings.LCase(Strings.Right(file, Strings.Len(".sprofile"))) ?? "") == (".sprofile" ?? ""))
                    {
                        cboTemplatesSecurity1.Items.Add(s);
                    }
                }

                // A default is reapplied only when it is more than whitespace, which keeps the
                // blank " " choice from being forced back.
                if (string.Compare(Strings.Trim(mGlobal.objGlobalSettings.DefaultTemplateWatermark1), "") != 0)
                {
                    cboTemplatesWatermark1.Text = mGlobal.objGlobalSettings.DefaultTemplateWatermark1;
                }

                if (string.Compare(Strings.Trim(mGlobal.objGlobalSettings.DefaultTemplateSecurity1), "") != 0)
                {
                    cboTemplatesSecurity1.Text = mGlobal.objGlobalSettings.DefaultTemplateSecurity1;
                }
            }
            catch (Exception ex)
            {
                // add error to collection
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, System.Convert.ToInt64(Information.Err().Number), Information.Erl(), "frmSettings.subloadOtherOptions");
                ProjectData.ClearProjectError();
            }
        }

        private void cbWatermarkCustomize_Click(object sender, EventArgs e)
        {
            // Opens the settings on the watermark page, then reloads the lists so that new or
            // renamed templates appear. The reload also resets paper size and orientation to the
            // stored values, discarding unsaved changes made on this form.
            mMain.subShowSettings((int)eOptionPage.Watermark);
            subloadOtherOptions();
        }

        private void cbSecurityCustomize_Click(object sender, EventArgs e)
        {
            // Same as the watermark button, but opens the security page before reloading.
            mMain.subShowSettings((int)eOptionPage.Security);
            subloadOtherOptions();
        }

        private void lblPurchase_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Delegates to mUrl.PurchaseUrl.
            mUrl.PurchaseUrl();
        }

        private void cmbPDF_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clears the destination and resets the label and button captions to their generic
                // wording.
                tbDestinationFolder.Text = "";
                lblDestinationFileFolder.Text = "Save in";
                cmdBrowse.Text = "Browse...";
                return;
            }
            catch (Exception ex)
            {
                // add error to collection
                ProjectData.SetProjectError(ex);
                // Errors are reported under a fixed location string, as elsewhere in this form.
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, System.Convert.ToInt64(Information.Err().Number), Information.Erl(), "frmSettings.cmbPDF_SelectedIndexChanged");
                ProjectData.ClearProjectError();
            }
        }
    }
}
