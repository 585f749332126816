using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using LorsaRix.EmlToPdfHelper;
using FileSystem = Microsoft.VisualBasic.FileIO.FileSystem;

namespace LorsaRix.EmlToPdf
{
	public partial class fMain
	{
		/// <summary>
		/// Exports the previewed EML through a temp .msg. It asks for a target path, asks again
		/// while the user declines an overwrite, and then shows the progress dialog. It returns
		/// silently when the path in wbPreview.Tag no longer exists.
		/// </summary>
		private void SaveEmailToPdf()
		{
			object message = null;
			string tempMsgFile;
			string emlFile;
			string outputFile;
			MsgBoxResult answer;
			string resultText;
			bool askAgain;
			try
			{
				// The Err check after CreateMessageFromMsgFile relies on this being cleared first.
				ProjectData.ClearProjectError();
				tempMsgFile = mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + @"\" + mFileHandling.GenerateGUID() + ".msg";
				emlFile = "";
				emlFile = Conversions.ToString(wbPreview.Tag);
				if (!FileSystem.FileExists(emlFile))
				{
					// Nothing has been created yet, so there is nothing to clean up.
					return;
				}
				message = NewLateBinding.LateGet(mRedemption.objRdoSession, null, "CreateMessageFromMsgFile", new object[] { tempMsgFile }, null, null, null);
				if (!(Information.Err().Number == 0 && message != null))
				{
					return;
				}
				NewLateBinding.LateCall(message, null, "Import", new object[] { emlFile, 1024 }, null, null, null, true);
				NewLateBinding.LateCall(message, null, "Save", new object[] { }, null, null, null, true);
				do
				{
					askAgain = false;
					// The suggested name comes from the message. A trimmed empty result means no
					// path was chosen, so the loop ends without exporting.
					mGlobal.strOutputEmailPdfFile = Strings.Trim(AskForFilePathToSave(mDeriveNameFromOutlookItem.GetDefaultNameForDocument(message)));
					if (Operators.CompareString(mGlobal.strOutputEmailPdfFile, "", false) != 0)
					{
						// The extension is stripped and the name shortened before the format's
						// extension is added. For example, "C:\out\Mail.msg" becomes "C:\out\Mail"
						// plus the extension from GetExtensionFromFormatIndex.
						mGlobal.strOutputEmailPdfFile = mWordAutomation.GetFilePathWithoutExtension(mGlobal.strOutputEmailPdfFile);
						mGlobal.strOutputEmailPdfFile = mFileHandling.GetFileName250characters(mGlobal.strOutputEmailPdfFile);
						outputFile = mFileHandling.fncClearEndSlash(mGlobal.strOutputEmailPdfFile) + mWordAutomation.GetExtensionFromFormatIndex();
						if (FileSystem.FileExists(outputFile))
						{
							// Yes falls through and overwrites, No asks for another path, and
							// Cancel stops the export.
							answer = Interaction.MsgBox(Strings.Replace(mLanguages.LANG_OVERWRITE_CONFIRMATION, "[X]", mFileHandling.fncGetFileName(outputFile), 1, -1, CompareMethod.Binary), MsgBoxStyle.YesNoCancel | MsgBoxStyle.Question, "EML to PDF Converter");
							if (answer == MsgBoxResult.No)
							{
								mGlobal.strOutputEmailPdfFile = "";
								askAgain = true;
								// In a do-while, continue jumps to the condition, and askAgain is
								// true, so the dialog reopens.
								continue;
							}
							else if (answer == MsgBoxResult.Cancel)
							{
								mGlobal.strOutputEmailPdfFile = "";
								return;
							}
						}
						resultText = "";
						mExportToWordApp.SaveEmailToHtml(message, mGlobal.strOutputEmailPdfFile, false, false, resultText);
						// The mode and output path are set in globals before the progress dialog
						// is shown.
						mGlobal.WorkMode = mGlobal.eBatchMode.emlfile;
						mMain.frmOutlookAlert = new fProgress();
						mMain.frmOutlookAlert.lblPST.Text = "Saving Email to PDF";
						mMain.frmOutlookAlert.lblStatusParent.Text = Conversions.ToString(NewLateBinding.LateGet(message, null, "Subject", new object[] { }, null, null, null));
						// This is modal and returns when the dialog closes. askAgain is still
						// false, so the loop ends.
						mMain.frmOutlookAlert.ShowDialog(this);
					}
				}
				while (askAgain);

				// Cleanup of the temporary message; failures here are ignored.
				ProjectData.ClearProjectError();
				try
				{
					NewLateBinding.LateCall(message, null, "Delete", new object[] { }, null, null, null, true);
				}
				catch (Exception)
				{
				}
				try
				{
					mRedemption.ReleaseCOM(ref message, true);
				}
				catch (Exception)
				{
				}
				message = null;
				// Err is cleared so that failures swallowed during cleanup do not remain for later
				// Err checks.
				Information.Err().Clear();
				try
				{
					FileSystem.DeleteFile(tempMsgFile, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
				}
				catch (Exception)
				{
				}
				Information.Err().Clear();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.SaveEmailToPdf");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Collects the checked items for a batch export. colItems is cleared first, so a cancelled
		/// dialog leaves it empty. Index 0 means separate PDFs and 1 means one merged PDF. Any
		/// other index keeps the merge flag and attachment mode from the previous run.
		/// </summary>
		private void subSaveEmailsToPdfs()
		{
			try
			{
				ProjectData.ClearProjectError();
				mMain.colItems.Clear();
				if (lvEmails.CheckedItems.Count > 0)
				{
					var saveDialog = new fSaveAsPdfEmails();
					if (saveDialog.ShowDialog() == DialogResult.OK)
					{
						int selectedIndex = saveDialog.cmbPDF.SelectedIndex;
						switch (selectedIndex)
						{
							case 0:
								{
									mGlobal.blnMergeEmailsToOnePdf = false;
									if (saveDialog.optAttachmentToPdf.Checked)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.AttachmentToPdf;
									}
									else if (saveDialog.optExtractAttachment.Checked)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.ExtractAttachment;
									}
									else if (saveDialog.optEmbedAttachment.Checked)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.EmbedAttachment;
									}
									else if (saveDialog.optCombineAttachmentsToOnePdf.Checked)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.CombineAttachmentsToOnePdf;
									}
									else if (saveDialog.optCombineEmailAndAttachmentsToOnePdf.Checked)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.CombineEmailAndAttachmentsToOnePdf;
									}
									else
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.NoAttachment;
									}
									break;
								}
							case 1:
								{
									mGlobal.blnMergeEmailsToOnePdf = true;
									// If no option is checked here, intAttachmentType is left
									// unchanged. The separate-PDF branch instead falls back to
									// NoAttachment.
									if (saveDialog.optCombineNone.Checked)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.NoAttachment;
									}
									else if (saveDialog.optCombineExtractAttachment.Checked)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.ExtractAttachment;
									}
									else if (saveDialog.optCombineEmbedAttachment.Checked)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.EmbedAttachment;
									}
									else if (saveDialog.optCombineAttachmentToPdf.Checked)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.AttachmentToPdf;
									}
									// Set only in merge mode, so otherwise the name from an
									// earlier run stays.
									mGlobal.strOnePdfName = saveDialog.tbOnePdfName.Text;
									break;
								}
						}
						mGlobal.strPdfDestinationFolder = saveDialog.tbDestinationFolder.Text;
						mGlobal.WorkMode = mGlobal.eBatchMode.emlfolder;
						foreach (ListViewItem li in lvEmails.CheckedItems)
						{
							// The item's Name is stored as the value and its Tag as the key. Two
							// checked items with the same Tag make Add throw, so the progress
							// dialog never opens.
							mMain.colItems.Add(li.Name, Conversions.ToString(li.Tag));
						}
						mMain.frmOutlookAlert = new fProgress();
						mMain.frmOutlookAlert.ShowDialog(this);
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.SaveEmailsToPDFsToolStripMenuItem1_Click");
				ProjectData.ClearProjectError();
			}
		}
		private void cbKBVertical_CheckedChanged(object eventSender, EventArgs eventArgs)
		{
			try
			{
				ProjectData.ClearProjectError();
				tblRight.Orientation = Orientation.Vertical;
				// Halves the width, e.g. 801 gives 400.5, which Math.Round makes 400. The checked
				// cast throws on overflow.
				tblRight.SplitterDistance = checked((int)Math.Round(tblRight.Width / 2d));
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.cbKBVertical_CheckedChanged");
				ProjectData.ClearProjectError();
			}
		}
		private void cbKBHorizontal_CheckedChanged(object eventSender, EventArgs eventArgs)
		{
			try
			{
				ProjectData.ClearProjectError();
				tblRight.Orientation = Orientation.Horizontal;
				// Same halving as the vertical case, applied to the height.
				tblRight.SplitterDistance = checked((int)Math.Round(tblRight.Height / 2d));
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.cbKBHorizontal_CheckedChanged");
				ProjectData.ClearProjectError();
			}
		}
		private void lvEmails_ColumnClick(object eventSender, global::System.Windows.Forms.ColumnClickEventArgs eventArgs)
		{
			try
			{
				ProjectData.ClearProjectError();
				ListView listView = lvEmails;
				// The list is passed by ref so the helper may replace it, and it is written back
				// afterwards.
				mListViewFunctions.lvwBooks_ColumnClick(ref listView, ref m_SortingColumn, eventArgs.Column);
				lvEmails = listView;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.lvEmails_ColumnClick");
				ProjectData.ClearProjectError();
			}
		}
		private void cbCancelLoading_ButtonClick(object sender, EventArgs e)
		{
			// Only raises the flag, and the loading loop must poll it to stop.
			this.blnCancelLoading = true;
		}
		private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LorsaRix.Licensing.LicensingLibrary licSuite = new LorsaRix.Licensing.LicensingLibrary(this._productCode, this._productName, this._webSite, string.Empty, string.Empty) { TrialDays = this._trialDays };
			licSuite.CheckLicense();
			new LorsaRix.Common.Gui.frmAbout(this._productName, this._formCaption, this._companyName, this._webSite, "info@vendor.example", "support@vendor.example", licSuite.AdditionalInfo).ShowDialog(this);
		}
		private void ProductWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mUrl.ProductUrl();
		}
		private void FAQsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mUrl.KnowledgeBaseUrl();
		}
		private void CheckSupportValidityToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mLicense.subCheckSupportSubscription();
		}
		private void LicenseInformationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LorsaRix.Licensing.LicensingLibrary licSuite = new LorsaRix.Licensing.LicensingLibrary(this._productCode, this._productName, this._webSite, string.Empty, string.Empty) { TrialDays = this._trialDays };
			new LorsaRix.Common.Gui.frmRegistration(licSuite).ShowDialog(this);
		}
		private void HelpManualToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mMain.OpenHelpPDFFile();
		}
	}
}
