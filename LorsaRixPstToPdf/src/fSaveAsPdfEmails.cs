/*
 * Collects the options for a batch export of emails to PDF: the destination folder, whether each
 * email gets its own PDF or all are combined, how attachments are handled, paper size and
 * orientation, and the watermark and password templates. On Load it fills the combo boxes and
 * restores earlier choices from mGlobal.objGlobalSettings and mMain.objUISettings. It then applies
 * the license state by disabling or hiding controls. Convert checks the folder and writes paper
 * and template choices through WriteSettings, and mode, attachment and folder choices through
 * SaveUICommon. It then sets DialogResult to OK. Every handler sends exceptions to
 * mErrorHandling.subGlobalErrorHandler instead of letting them propagate.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;
using LorsaRix.PstToPdfHelper;

namespace LorsaRix.PstToPdf
{
	public partial class fSaveAsPdfEmails : Form
	{

		public fSaveAsPdfEmails() : base()
		{
			// The Load handler runs only when the form is first shown, so every control built by
			// InitializeComponent exists by then.
			Load += fSaveAsPdf_Load;
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		private void cmdBrowse_Click(object sender, EventArgs e)
		{

			try
			{

				// The dialog starts at the typed path only if that folder exists; otherwise it
				// opens at its own default.
				if (My.MyProject.Computer.FileSystem.DirectoryExists(tbDestinationFolder.Text))
				{

					FBD.SelectedPath = tbDestinationFolder.Text;

				}

				//Set to allow the new folder button
				FBD.ShowNewFolderButton = true;

				//Set description
				FBD.Description = "Choose a destination folder from your disk where the PDF files would be saved.";

				//Show the FolderBrowserDialog.
				if (FBD.ShowDialog() == DialogResult.OK)
				{
					// The text box changes only on OK, so cancelling keeps the previous path.
					tbDestinationFolder.Text = FBD.SelectedPath;
				}

			}
			catch (Exception ex)
			{

				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.cmdBrowse_Click");
				ProjectData.ClearProjectError();

			}

		}

		private void cmdConvert_Click(object sender, EventArgs e)
		{

			try
			{

				// Each failed check sets lblWarning and returns before anything is written, so a
				// rejected click leaves every stored setting unchanged.
				if (tbDestinationFolder.Text == "")
				{

					lblWarning.Text = "Destination folder is required";
					return;

				}

				if (!My.MyProject.Computer.FileSystem.DirectoryExists(tbDestinationFolder.Text))
				{

					lblWarning.Text = "Destination folder does not exists!";
					return;

				}

				// The selected index maps to a stored paper size through mSettings, so its
				// position must match the list order built in subloadOtherOptions.
				mGlobal.objGlobalSettings.intPaperSize = mSettings.GetWordPaperSizeFromSelectedIndex(cboPaperSize.SelectedIndex);

				// Any state other than Portrait checked, including neither button checked, is
				// saved as landscape.
				if (optOrientationPortrait.Checked)
				{

					mGlobal.objGlobalSettings.intPaperOrientation = (int)e_Orientation.ePortrait;

				}
				else
				{

					mGlobal.objGlobalSettings.intPaperOrientation = (int)e_Orientation.eLandscape;

				}

				mGlobal.objGlobalSettings.DefaultTemplateWatermark1 = cboTemplatesWatermark1.Text;
				mGlobal.objGlobalSettings.DefaultTemplateSecurity1 = cboTemplatesSecurity1.Text;

				// Global settings are saved here, before the attachment options are read, so an
				// exception further down leaves them saved while the UI settings are not.
				mGlobal.objGlobalSettings.WriteSettings();

				// Stays 0 if no radio button in gbEach is checked; the buttons share one
				// container, so at most one matches.
				int intAttachmentOptionsEach = 0;

				// Index 0 is one PDF per email and 1 is all emails combined, per the items added
				// in LoadTemplatesToComboBox; both attachment groups are saved whichever mode is
				// selected.
				mMain.objUISettings.FolderPdfType = cmbPDF.SelectedIndex;

				if (optNone.Checked)
				{

					intAttachmentOptionsEach = (int)e_FolderPdfExportOptionsEach.eNone;

				}
				else if (optAttachmentToPdf.Checked)
				{

					intAttachmentOptionsEach = (int)e_FolderPdfExportOptionsEach.eAttachmentToPdf;

				}
				else if (optExtractAttachment.Checked)
				{

					intAttachmentOptionsEach = (int)e_FolderPdfExportOptionsEach.eExtractAttachment;

				}
				else if (optEmbedAttachment.Checked)
				{

					intAttachmentOptionsEach = (int)e_FolderPdfExportOptionsEach.eEmbedAttachment;

				}
				else if (optCombineAttachmentsToOnePdf.Checked)
				{

					intAttachmentOptionsEach = (int)e_FolderPdfExportOptionsEach.eCombineAttachmentsToOnePdf;

				}
				else if (optCombineEmailAndAttachmentsToOnePdf.Checked)
				{

					intAttachmentOptionsEach = (int)e_FolderPdfExportOptionsEach.eCombineEmailAndAttachmentsToOnePdf;

				}

				mMain.objUISettings.FolderAttachmentOptionsEach = intAttachmentOptionsEach;

				// Read from gbCombine's own radio group, independently of the gbEach choice above.
				int intAttachmentOptionsCombine = 0;

				if (optCombineNone.Checked)
				{

					intAttachmentOptionsCombine = (int)e_FolderPdfExportOptionsCombine.eNone;

				}
				else if (optCombineAttachmentToPdf.Checked)
				{

					intAttachmentOptionsCombine = (int)e_FolderPdfExportOptionsCombine.eAttachmentToPdf;

				}
				else if (optCombineExtractAttachment.Checked)
				{

					intAttachmentOptionsCombine = (int)e_FolderPdfExportOptionsCombine.eExtractAttachment;

				}
				else if (optCombineEmbedAttachment.Checked)
				{

					intAttachmentOptionsCombine = (int)e_FolderPdfExportOptionsCombine.eEmbedAttachment;

				}

				mMain.objUISettings.FolderAttachmentOptionsCombine = intAttachmentOptionsCombine;

				mMain.objUISettings.FolderDestinationFolder = tbDestinationFolder.Text;

				mMain.objUISettings.SaveUICommon();

				// OK tells a ShowDialog caller that the options were accepted; Hide removes the
				// form without disposing it.
				this.DialogResult = DialogResult.OK;

				this.Hide();

			}
			catch (Exception ex)
			{

				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.cmdBrowse_Click");
				ProjectData.ClearProjectError();

			}

		}

		private void fSaveAsPdf_Load(object sender, EventArgs e)
		{

			LoadTemplatesToComboBox();

		}

		private void LoadTemplatesToComboBox()
		{

			try
			{

				// The paper and template lists must be filled before the license branch and before
				// saved choices are restored.
				subloadOtherOptions();

				tbDestinationFolder.Text = mMain.objUISettings.FolderDestinationFolder;
				var _with1 = cmbPDF;
				// Items are appended without clearing, so this list is built once per Load.
				_with1.Items.Add("Convert each email to own PDF file");
				_with1.Items.Add("Combine all emails into one PDF file");
				// Setting SelectedIndex raises cmbPDF_SelectedIndexChanged, which shows the
				// matching option group; a stored value outside -1 to 1 throws, the catch below
				// takes it, and the license setup is skipped.
				_with1.SelectedIndex = mMain.objUISettings.FolderPdfType;

				// An expired trial disables the watermark and password panel, shows the purchase
				// link, and forces both attachment groups to None with every other choice
				// disabled; saved attachment choices are not restored in this branch.
				if (mLicense.IsTrialOver())
				{

					lblPremium1.Text = mLicense.RequireLicenseCaption();
					gbWatermarkPanel.Enabled = false;

					lblPurchase.Visible = true;

					optNone.Checked = true;
					optAttachmentToPdf.Enabled = false;
					optExtractAttachment.Enabled = false;
					optEmbedAttachment.Enabled = false;
					optCombineAttachmentsToOnePdf.Enabled = false;
					optCombineEmailAndAttachmentsToOnePdf.Enabled = false;

					optCombineNone.Checked = true;
					optCombineAttachmentToPdf.Enabled = false;
					optCombineExtractAttachment.Enabled = false;
					optCombineEmbedAttachment.Enabled = false;

				}
				else
				{

					lblPurchase.Visible = false;

					gbWatermarkPanel.Enabled = true;

					// An unregistered user still in trial keeps the premium badges with a caption;
					// a registered user gets all ten badges, the caption and the link hidden.
					if (!mLicense.blnRegistered)
					{

						lblPremium1.Text = mLicense.PremiumCaption();

					}
					else
					{

						//Hide all these because it is a registered version.
						premium1.Visible = false;
						premium2.Visible = false;
						premium3.Visible = false;
						premium4.Visible = false;
						premium5.Visible = false;
						premium6.Visible = false;
						premium7.Visible = false;
						premium8.Visible = false;
						premium9.Visible = false;
						premium10.Visible = false;

						lblPurchase.Visible = false;
						lblPremium1.Visible = false;

					}

					// A stored value that matches no case leaves the designer default None
					// checked; the same holds for the combine switch below.
					switch (mMain.objUISettings.FolderAttachmentOptionsEach)
					{
						case (int)e_FolderPdfExportOptionsEach.eNone:
							optNone.Checked = true;
							break;
						case (int)e_FolderPdfExportOptionsEach.eAttachmentToPdf:
							optAttachmentToPdf.Checked = true;
							break;
						case (int)e_FolderPdfExportOptionsEach.eExtractAttachment:
							optExtractAttachment.Checked = true;
							break;
						case (int)e_FolderPdfExportOptionsEach.eEmbedAttachment:
							optEmbedAttachment.Checked = true;
							break;
						case (int)e_FolderPdfExportOptionsEach.eCombineAttachmentsToOnePdf:
							optCombineAttachmentsToOnePdf.Checked = true;
							break;
						case (int)e_FolderPdfExportOptionsEach.eCombineEmailAndAttachmentsToOnePdf:
							optCombineEmailAndAttachmentsToOnePdf.Checked = true;
							break;
					}

					switch (mMain.objUISettings.FolderAttachmentOptionsCombine)
					{
						case (int)e_FolderPdfExportOptionsCombine.eNone:
							optCombineNone.Checked = true;
							break;
						case (int)e_FolderPdfExportOptionsCombine.eAttachmentToPdf:
							optCombineAttachmentToPdf.Checked = true;
							break;
						case (int)e_FolderPdfExportOptionsCombine.eExtractAttachment:
							optCombineExtractAttachment.Checked = true;
							break;
						case (int)e_FolderPdfExportOptionsCombine.eEmbedAttachment:
							optCombineEmbedAttachment.Checked = true;
							break;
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
		/// Clears and rebuilds the paper size and template lists, so it can run again after the
		/// settings window without duplicating items.
		/// </summary>
		private void subloadOtherOptions()
		{

			try
			{

				//Paper Size
				var _with2 = cboPaperSize;
				_with2.Items.Clear();
				_with2.Items.Add("Letter");
				_with2.Items.Add("Tabloid");
				_with2.Items.Add("Ledger");
				_with2.Items.Add("Legal");
				_with2.Items.Add("Executive");
				_with2.Items.Add("A3");
				_with2.Items.Add("A4");
				_with2.Items.Add("A5");
				_with2.Items.Add("B4");
				_with2.Items.Add("B5");
				_with2.Items.Add("Note");
				_with2.Items.Add("11x17");
				// The list ends with an empty entry, giving 13 items at indices 0 to 12 that
				// mSettings maps to and from stored paper sizes.
				_with2.Items.Add("");
				cboPaperSize.SelectedIndex = mSettings.GetSelectedIndexFromPaperSize(mGlobal.objGlobalSettings.intPaperSize);

				if (mGlobal.objGlobalSettings.intPaperOrientation == (int)e_Orientation.ePortrait)
				{

					optOrientationPortrait.Checked = true;

				}
				else
				{

					optOrientationLandscape.Checked = true;

				}

				//TEMPLATE
				cboTemplatesWatermark1.Items.Clear();
				cboTemplatesSecurity1.Items.Clear();

				// When the resulting folder string is empty, both template boxes stay empty,
				// without even the blank first entry.
				string selectedTemplateWatermark = Conversions.ToString(mFunctions.fNZ(mSecurityWatermark.GetTemplatesFolder(), VariantType.Char));
				if (!string.IsNullOrEmpty(selectedTemplateWatermark))
				{

					// The leading blank entry lets the user pick no template.
					cboTemplatesWatermark1.Items.Add(" ");
					cboTemplatesSecurity1.Items.Add(" ");

					foreach (string file in My.MyProject.Computer.FileSystem.GetFiles(selectedTemplateWatermark))
					{

						string FileName = mFileHandling.GetFileNameWithoutExtension(file);

						// Compares the lowercased tail of the path, so the extension matches
						// regardless of case; for example, Draft.WPROFILE becomes ".wprofile" and
						// goes to the watermark list, while files with other extensions are
						// skipped.
						if (Strings.LCase(Strings.Right(file, Strings.Len(".wprofile"))) == ".wprofile")
						{

							cboTemplatesWatermark1.Items.Add(FileName);

						}
						else if (Strings.LCase(Strings.Right(file, Strings.Len(".sprofile"))) == ".sprofile")
						{

							cboTemplatesSecurity1.Items.Add(FileName);

						}

					}

				}

				// Any exception from restoring the saved template names is swallowed here and does
				// not reach the outer handler.
				try
				{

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

			// Reloading after the settings window shows any new templates, but it also resets
			// paper size and orientation to the stored values, discarding unsaved changes made in
			// this dialog.
			mMain.subShowSettings(3);

			subloadOtherOptions();

		}

		private void cbSecurityCustomize_Click(object sender, EventArgs e)
		{

			// Same as the watermark button, but opens the settings window with argument 4.
			mMain.subShowSettings(4);

			subloadOtherOptions();

		}

		private void lblPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{

			mUrl.PurchaseUrl();

		}

		private void cmbPDF_SelectedIndexChanged(object sender, EventArgs e)
		{

			try
			{

				// Both groups are hidden first and then at most one is shown; index -1 leaves both
				// hidden.
				gbEach.Visible = false;
				gbCombinePanel.Visible = false;

				// gbCombinePanel is laid out below the client area, so it is moved onto gbEach's
				// spot before it is shown.
				gbCombinePanel.Left = gbEach.Left;
				gbCombinePanel.Top = gbEach.Top;

				switch (cmbPDF.SelectedIndex)
				{
					case 0:
						gbEach.Visible = true;
						break;
					case 1:
						gbCombinePanel.Visible = true;
						break;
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
