using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LorsaRix.EmlToMsgHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;

namespace LorsaRix.EmlToMsg
{
	public partial class fMain : Form
	{
		private void cmdSaveAsPdfEmails_Click(object sender, EventArgs e)
		{
			subSaveEmailsToMsgs();
		}

		private void cmdSaveAsPdfEmail_Click(object sender, EventArgs e)
		{
			SaveEmailToMsg();
		}

		private void lblFolderName_CheckedChanged(object sender, EventArgs e)
		{
			ProjectData.ClearProjectError();
			try
			{
				foreach (ListViewItem item in this.lvEmails.Items)
				{
					item.Checked = this.lblFolderName.Checked;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, (int)Information.Erl(), "MSOffice.lblFolderName_CheckedChanged");
				ProjectData.ClearProjectError();
			}

		}

		/// <summary>
		/// Copies the previewed file into a temporary MSG whose name is a new GUID in the temp
		/// folder, then saves it where the user chooses. Nothing happens if the path in
		/// wbPreview.Tag does not exist.
		/// </summary>
		private void SaveEmailToMsg()
		{
			ProjectData.ClearProjectError();
			try
			{
				Redemption.RDOMail rdoMail = null;
				string text = mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + "\\" + mFileHandling.GenerateGUID() + ".msg";
				string text2 = "";
				text2 = Conversions.ToString(this.wbPreview.Tag);
				if (My.MyProject.Computer.FileSystem.FileExists(text2))
				{
					rdoMail = mRedemption.objRdoSession.CreateMessageFromMsgFile(text, Missing.Value, Missing.Value);
					if (Information.Err().Number == 0 && rdoMail != null)
					{
						rdoMail.Import(text2, 1024);
						rdoMail.Save();
						mGlobal.strOutputEmailPdfFile = Strings.Trim(AskForFilePathToSave(mFileHandling.GetFileNameWithoutExtension(text2)));
						// A blank or cancelled answer skips the save, but the temporary message
						// and file are still removed.
						if (mGlobal.strOutputEmailPdfFile != "")
						{
							// The extension is removed before the length limit is applied, and
							// ".msg" is added after it.
							mGlobal.strOutputEmailPdfFile = mMain.GetFilePathWithoutExtension(mGlobal.strOutputEmailPdfFile);
							mGlobal.strOutputEmailPdfFile = mFileHandling.GetFileName250characters(mGlobal.strOutputEmailPdfFile);
							string pdfFileName = mFileHandling.fncClearEndSlash(mGlobal.strOutputEmailPdfFile) + GetExtensionFromFormatIndex();
							rdoMail.SaveAs(pdfFileName, 1035);
						}
						// Each cleanup step has its own empty catch, so a failed delete or release
						// does not stop the temporary file from being deleted.
						ProjectData.ClearProjectError();
						try
						{
							rdoMail.Delete(Missing.Value);
						}
						catch (Exception)
						{
						}
						object objectValue = RuntimeHelpers.GetObjectValue(rdoMail);
						try
						{
							mRedemption.ReleaseCOM(ref objectValue, true);
							rdoMail = (Redemption.RDOMail)RuntimeHelpers.GetObjectValue(objectValue);
						}
						catch (Exception)
						{
						}
						rdoMail = null;
						Information.Err().Clear();
						ProjectData.ClearProjectError();
						try
						{
							My.MyProject.Computer.FileSystem.DeleteFile(text, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
						}
						catch (Exception)
						{
						}
						Information.Err().Clear();
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, (int)Information.Erl(), "MSOffice.SaveEmailToPdf");
				ProjectData.ClearProjectError();
			}

		}

		/// <summary>
		/// Returns ".msg" on every call.
		/// </summary>
		public string GetExtensionFromFormatIndex()
		{
			string result = "";
			result = ".msg";
			return result;
		}

		/// <summary>
		/// Fills mMain.colItems with the name and Tag path of each checked row, then hands them to
		/// fProgress. Nothing is queued when no row is checked, the dialog is cancelled or the
		/// folder is gone.
		/// </summary>
		private void subSaveEmailsToMsgs()
		{
			ProjectData.ClearProjectError();
			try
			{
				// The list is cleared even when nothing is checked, so it holds at most one run.
				mMain.colItems.Clear();
				if (this.lvEmails.CheckedItems.Count > 0)
				{
					if (My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.FolderDestinationFolder))
					{
						// The last folder is preselected only while it still exists.
						FBD.SelectedPath = mMain.objUISettings.FolderDestinationFolder;
					}
					FBD.ShowNewFolderButton = true;
					FBD.Description = "Choose a destination folder from your disk where the MSG files would be saved.";
					if (FBD.ShowDialog() == System.Windows.Forms.DialogResult.OK && My.MyProject.Computer.FileSystem.DirectoryExists(FBD.SelectedPath))
					{
						// The folder is stored before the progress dialog opens, so it is kept
						// even if the conversion fails.
						mMain.objUISettings.FolderDestinationFolder = FBD.SelectedPath;
						mMain.objUISettings.SaveUICommon();
						foreach (ListViewItem item in this.lvEmails.CheckedItems)
						{
							mMain.colItems.Add(item.Name, Conversions.ToString(item.Tag));
						}
						mMain.frmOutlookAlert = new fProgress();
						mMain.frmOutlookAlert.ShowDialog(this);
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, (int)Information.Erl(), "MSOffice.SaveEmailsToPDFsToolStripMenuItem1_Click");
				ProjectData.ClearProjectError();
			}

		}

		private void cbKBVertical_CheckedChanged(object sender, EventArgs e)
		{
			ProjectData.ClearProjectError();
			try
			{
				this.tblRight.Orientation = System.Windows.Forms.Orientation.Vertical;
				// Math.Round rounds halves to even. A width of 501 gives 250.5, which becomes 250.
				this.tblRight.SplitterDistance = checked((int)Math.Round(this.tblRight.Width / 2.0));
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, (int)Information.Erl(), "MSOffice.cbKBVertical_CheckedChanged");
				ProjectData.ClearProjectError();
			}

		}

		private void cbKBHorizontal_CheckedChanged(object sender, EventArgs e)
		{
			ProjectData.ClearProjectError();
			try
			{
				this.tblRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
				this.tblRight.SplitterDistance = checked((int)Math.Round(this.tblRight.Height / 2.0));
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, (int)Information.Erl(), "MSOffice.cbKBHorizontal_CheckedChanged");
				ProjectData.ClearProjectError();
			}

		}

		private void lvEmails_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			ProjectData.ClearProjectError();
			try
			{
				System.Windows.Forms.ListView listView = this.lvEmails;
				// The list view is passed by reference and written back through its property,
				// whose setter detaches and reattaches its handlers. m_SortingColumn carries the
				// last sorted column between clicks.
				mListViewFunctions.lvwBooks_ColumnClick(ref listView, ref this.m_SortingColumn, e.Column);
				this.lvEmails = listView;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, (int)Information.Erl(), "MSOffice.lvEmails_ColumnClick");
				ProjectData.ClearProjectError();
			}

		}

		private void cbCancelLoading_ButtonClick(object sender, EventArgs e)
		{
			// Only sets the flag. Nothing is stopped here.
			this.blnCancelLoading = true;
		}

		private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A new library is created and checked on every open, so AdditionalInfo shows the
			// current licence state.
			LorsaRix.Licensing.LicensingLibrary licensingLibrary = new LorsaRix.Licensing.LicensingLibrary(this._productCode, this._productName, this._webSite, string.Empty, string.Empty);
			licensingLibrary.TrialDays = this._trialDays;
			licensingLibrary.CheckLicense();
			new LorsaRix.Common.Gui.frmAbout(this._productName, this._formCaption, this._companyName, this._webSite, "info@company.example", "support@company.example", licensingLibrary.AdditionalInfo).ShowDialog(this);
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
			// A new library is created on every open, and any key is applied through this
			// instance.
			LorsaRix.Licensing.LicensingLibrary licensingLibrary = new LorsaRix.Licensing.LicensingLibrary(this._productCode, this._productName, this._webSite, string.Empty, string.Empty);
			licensingLibrary.TrialDays = this._trialDays;
			new LorsaRix.Common.Gui.frmRegistration(licensingLibrary).ShowDialog(this);
		}

		private void HelpManualToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mMain.OpenHelpPDFFile();
		}

		/// <summary>
		/// Ctrl+A selects every row, Ctrl+Z clears the selection, and Delete removes the selected
		/// rows from the list.
		/// </summary>
		private void lvEmails_KeyDown(object sender, KeyEventArgs e)
		{
			ProjectData.ClearProjectError();
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.A && e.Control)
				{
					if (this.lvEmails.Items.Count > 0)
					{
						foreach (ListViewItem item in this.lvEmails.Items)
						{
							item.Selected = true;
						}
					}
				}
				else if (e.KeyCode == System.Windows.Forms.Keys.Z && e.Control)
				{
					if (this.lvEmails.Items.Count > 0)
					{
						foreach (ListViewItem item in this.lvEmails.Items)
						{
							item.Selected = false;
						}
					}
				}
				else if (e.KeyCode == System.Windows.Forms.Keys.Delete)
				{
					this.RemoveMsgFiles();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, (int)Information.Erl(), "lvEmails_KeyDown");
				ProjectData.ClearProjectError();
			}

		}

		/// <summary>
		/// Takes rows out of the list only. Files on disk are not touched, and the count in the
		/// status bar is refreshed.
		/// </summary>
		private void RemoveMsgFiles()
		{
			ProjectData.ClearProjectError();
			try
			{
				if (this.lvEmails.SelectedItems.Count > 0)
				{
					ListViewItem item = null;
					string text = "";
					if (this.lvEmails.SelectedItems.Count == 1)
					{
						item = this.lvEmails.SelectedItems[0];
						item.Remove();
					}
					else
					{
						List<string> list = new List<string>();
						foreach (ListViewItem selectedItem in this.lvEmails.SelectedItems)
						{
							item = selectedItem;
							text = item.Name;
							list.Add(text);
						}
						if (list.Count > 0)
						{
							foreach (ListViewItem selectedItem in this.lvEmails.SelectedItems)
							{
								item = selectedItem;
								item.Remove();
							}
						}
					}
					this.lblPSTsOpened.Text = "EML files in List : " + Conversions.ToString(this.lvEmails.Items.Count);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, (int)Information.Erl(), "RemoveMsgFiles");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdPrint_Click(object sender, EventArgs e)
		{
			ProjectData.ClearProjectError();
			try
			{
				this.wbPreview.ShowPrintDialog();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, (int)Information.Erl(), "cmdPrint_Click");
				ProjectData.ClearProjectError();
			}

		}

		private void lvEmails_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
	}
}
