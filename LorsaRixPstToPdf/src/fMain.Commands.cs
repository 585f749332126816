using LorsaRix.Common.Gui;
using LorsaRix.PstToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.PstToPdf
{
	public partial class fMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Gathers the checked folders of every open PST and starts the folder batch in fProgress.
		/// Nothing is exported if the dialog is not confirmed with OK, or if no folder anywhere is
		/// checked.
		/// </summary>
		void subSavePstToPdfs()
		{
			try
			{
				// Clears the previous run's PSTs and folders so none of their entries carry over
				// into this batch.
				mMain.colPSTs.Clear();
				if ((mMain.colFoldersCollection != null))
				{
					mMain.colFoldersCollection.Clear();
					mMain.colFoldersCollection = null;
				}
				if (tvFolders.Nodes.Count > 0)
				{
					fSaveAsPdfPst frmSave = new fSaveAsPdfPst();
					// Both merge flags are reset before the dialog, so only the chosen index below
					// sets one. Index 0 leaves both false.
					mGlobal.blnMergeFolderToOnePdf = false;
					mGlobal.blnMergePstToOnePdf = false;
					switch (frmSave.ShowDialog())
					{
						case System.Windows.Forms.DialogResult.OK:
							int intIndex = 0;
							intIndex = frmSave.cmbPDF.SelectedIndex;
							fSaveAsPdfPst with_1 = frmSave;
							// Index 0 makes one PDF per email, 1 one PDF per folder, and 2 one PDF
							// per PST. In cases 1 and 2, if no option is checked,
							// intAttachmentType keeps the value it already had.
							switch (intIndex)
							{
								case 0: // Email PDFs

									{
										if (with_1.optAttachmentToPdf.Checked == true)
										{
											mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentAsPDF;
										}
										else if (with_1.optExtractAttachment.Checked == true)
										{
											mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentExtract;
										}
										else if (with_1.optEmbedAttachment.Checked == true)
										{
											mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentEmbed;
										}
										else if (with_1.optCombineAttachmentsToOnePdf.Checked == true)
										{
											mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentCombineAllAttachments;
										}
										else if (with_1.optCombineEmailAndAttachmentsToOnePdf.Checked == true)
										{
											mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentCombineWithEmail;
										}
										else
										{
											// Index 0 falls back to no attachment handling when no
											// option is checked.
											mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentNone;
										}
										break;
									}
								case 1: // Folder merged PDFs

									{
										mGlobal.blnMergeFolderToOnePdf = true;
										if (with_1.optCombineFolderNone.Checked == true)
										{
											mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentNone;
										}
										else if (with_1.optCombineFolderExtractAttachment.Checked == true)
										{
											mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentExtract;
										}
										else if (with_1.optCombineFolderEmbedAttachment.Checked == true)
										{
											mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentEmbed;
										}
										else if (with_1.optCombineFolderAttachmentToPdf.Checked == true)
										{
											mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentAsPDF;
										}
										break;
									}
								case 2: // PST merged PDFs

									{
										mGlobal.blnMergePstToOnePdf = true;
										if (with_1.optCombinePstNone.Checked == true)
										{
											mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentNone;
										}
										else if (with_1.optCombinePstExtractAttachment.Checked == true)
										{
											mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentExtract;
										}
										else if (with_1.optCombinePstEmbedAttachment.Checked == true)
										{
											mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentEmbed;
										}
										else if (with_1.optCombinePstAttachmentToPdf.Checked == true)
										{
											mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentAsPDF;
										}
										break;
									}
							}

							mGlobal.strPdfDestinationFolder = with_1.tbDestinationFolder.Text;
							frmSave = null;

							mGlobal.WorkMode = mGlobal.eBatchMode.BatchSaveFolder;
							string strPSTKey = "";
							Dictionary<string, string> colFolders = null;
							mMain.colFoldersCollection = new Dictionary<string, Dictionary<string, string>>();
							// Each root node is one PST. Its Name is the key used in colPSTs and
							// colFoldersCollection, and also for the session collection in
							// ApplyFilterToTreeView and cmdClosePst_Click.
							foreach (TreeNode objParentNode in tvFolders.Nodes)
							{
								strPSTKey = objParentNode.Name;
								mMain.colPSTs.Add(strPSTKey, Conversions.ToString(objParentNode.Tag));
								if (objParentNode.Nodes.Count > 0)
								{
									colFolders = new Dictionary<string, string>();
									ScanPSTNodes(objParentNode, ref colFolders);
									// A PST with no checked folder gets no entry. So the count
									// below is zero only when nothing is checked in any PST.
									if ((colFolders.Count > 0))
									{
										mMain.colFoldersCollection.Add(strPSTKey, colFolders);
									}
								}
							}
							// Returns before fProgress opens. colPSTs still holds every root at
							// this point.
							if (mMain.colFoldersCollection.Count == 0)
							{
								Interaction.MsgBox("You have not checked any folders in the PST stores", MsgBoxStyle.Information, "PST to PDF Converter");
								return;
							}

							mMain.frmOutlookAlert = new fProgress();
							// The active filter goes with the batch. It is an empty string when no
							// filter is set (see RemoveFilter).
							mMain.frmOutlookAlert.SQL = Sql;
							mMain.frmOutlookAlert.ShowDialog(this);
							break;
						default:
							break;
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are reported through the shared handler and then swallowed, so the caller
				// sees a normal return.
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.subSavePstToPdfs");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Walks all descendants depth first and collects each checked node, keyed by its folder
		/// path with its tag as the value. Unchecked folders are still descended, so a checked
		/// subfolder under an unchecked parent is included. The node passed in is never examined
		/// itself.
		/// </summary>
		private void ScanPSTNodes(TreeNode objCurrentNode, ref Dictionary<string, string> colFolders)
		{
			try
			{
				string strKey = "";
				foreach (TreeNode objChildNode in objCurrentNode.Nodes)
				{
					if (objChildNode.Checked)
					{
						// Get checked items
						strKey = mMain.GetPstFolderPathFromTag(Conversions.ToString(objChildNode.Tag));
						// When two checked nodes resolve to the same folder path, the first tag
						// found is kept.
						if (!colFolders.ContainsKey(strKey)) { colFolders.Add(strKey, Conversions.ToString(objChildNode.Tag)); }
					}
					// Get subfolders recursively
					if (objChildNode.Nodes.Count > 0)
					{
						ScanPSTNodes(objChildNode, ref colFolders);
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.ScanPSTNodes");
				ProjectData.ClearProjectError();
			}
		}


		/// <summary>
		/// Exports only the checked rows of the list. Each row is stored under its Name with its
		/// Tag as the value.
		/// </summary>
		void subSaveEmailsToPdfs()
		{
			try
			{
				mMain.colItems.Clear();
				if (lvEmails.CheckedItems.Count > 0)
				{
					fSaveAsPdfEmails frmSave = new fSaveAsPdfEmails();
					if (frmSave.ShowDialog() == DialogResult.OK)
					{
						int intIndex = 0;
						intIndex = frmSave.cmbPDF.SelectedIndex;
						fSaveAsPdfEmails with_1 = frmSave;
						switch (intIndex)
						{
							case 0: // Email PDFs

								{
									// blnMergeEmailsToOnePdf is set only for indexes 0 and 1. Any
									// other index leaves it as it was.
									mGlobal.blnMergeEmailsToOnePdf = false;
									if (with_1.optAttachmentToPdf.Checked == true)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentAsPDF;
									}
									else if (with_1.optExtractAttachment.Checked == true)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentExtract;
									}
									else if (with_1.optEmbedAttachment.Checked == true)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentEmbed;
									}
									else if (with_1.optCombineAttachmentsToOnePdf.Checked == true)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentCombineAllAttachments;
									}
									else if (with_1.optCombineEmailAndAttachmentsToOnePdf.Checked == true)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentCombineWithEmail;
									}
									else
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentNone;
									}
									break;
								}
							case 1: // Folder merged PDFs

								{
									mGlobal.blnMergeEmailsToOnePdf = true;
									if (with_1.optCombineNone.Checked == true)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentNone;
									}
									else if (with_1.optCombineExtractAttachment.Checked == true)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentExtract;
									}
									else if (with_1.optCombineEmbedAttachment.Checked == true)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentEmbed;
									}
									else if (with_1.optCombineAttachmentToPdf.Checked == true)
									{
										mGlobal.intAttachmentType = mGlobal.enPDFExportMode.PDFAttachmentAsPDF;
									}
									// Only the merged mode takes a file name. strOnePdfName is
									// left unchanged for index 0.
									mGlobal.strOnePdfName = with_1.tbOnePdfName.Text;
									break;
								}
						}

						mGlobal.strPdfDestinationFolder = with_1.tbDestinationFolder.Text;
						frmSave = null;

						mGlobal.WorkMode = mGlobal.eBatchMode.BatchSaveEmail;
						foreach (ListViewItem objItem in lvEmails.CheckedItems)
						{
							mMain.colItems.Add(objItem.Name, Conversions.ToString(objItem.Tag));
						}
						// The list's Tag holds the PST path of the listed folder, and it becomes
						// the current PST for this batch.
						mGlobal.strCurrentPstPath = Conversions.ToString(lvEmails.Tag);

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

		private void cbKBVertical_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				tblRight.Orientation = Orientation.Vertical;
				// Puts the splitter at half the new width. Math.Round rounds halves to even, so a
				// width of 801 gives 400.5, which becomes 400.
				tblRight.SplitterDistance = (int)Math.Round(tblRight.Width / 2d);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.cbKBVertical_CheckedChanged");
				ProjectData.ClearProjectError();
			}
		}

		private void cbKBHorizontal_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				tblRight.Orientation = Orientation.Horizontal;
				// Same as the vertical case but uses the height. A height of 603 gives 301.5,
				// which becomes 302.
				tblRight.SplitterDistance = (int)Math.Round(tblRight.Height / 2d);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.cbKBHorizontal_CheckedChanged");
				ProjectData.ClearProjectError();
			}
		}

		private void lvEmails_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			try
			{
				// The helper takes the list by ref, so a local is passed in and whatever comes
				// back is written to lvEmails.
				ListView argobjListView = lvEmails;
				mListViewFunctions.lvwBooks_ColumnClick(ref argobjListView, ref m_SortingColumn, e.Column);
				lvEmails = argobjListView;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.lvEmails_ColumnClick");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Closes the whole PST that contains the selected node, at whatever level that node sits.
		/// Nothing happens unless a node is selected and a current session exists.
		/// </summary>
		private void cmdClosePst_Click(object sender, EventArgs e)
		{
			try
			{
				TreeNode objParentNode = null;
				string strSessionKey = "";
				objParentNode = tvFolders.SelectedNode;
				if (objParentNode != null)
				{
					if ((mRedemption.objRdoSession != null))
					{
						// A child node gets the PST key from its tag, then climbs to the root so
						// the entire PST subtree is removed. A root node's Name is already the
						// key.
						if (objParentNode.Parent != null)
						{
							strSessionKey = mMain.GetPstFilePathFromTag(Conversions.ToString(objParentNode.Tag));
							objParentNode = FindRootNode(objParentNode);
						}
						else
						{
							strSessionKey = objParentNode.Name;
						}
						// The session is removed only when a key was found. The current session is
						// cleared no matter which PST it belonged to.
						if (Operators.CompareString(strSessionKey, "", false) != 0)
						{
							mRedemption.objRdoSession = null;
							mRedemption.objRdoSessionCollection.Remove(strSessionKey);
						}
						objParentNode.Remove();
						lvEmails.Items.Clear();
						lblFolderName.Text = "";
						// Counted after Remove, so the closed PST is already excluded.
						lblPSTsOpened.Text = "PSTs Opened: " + Conversions.ToString(tvFolders.Nodes.Count);
						lblActiveFolder.Text = "Active Folder:";
						resetEmailPreview();
					}
				}
				objParentNode = null;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "MSOffice.cmdClosePst_Click");
				ProjectData.ClearProjectError();
			}
		}

		private void cbCancelLoading_ButtonClick(object sender, EventArgs e)
		{
			// Only raises the flag; no loading is stopped here.
			blnCancelLoading = true;
		}

		private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LorsaRix.Licensing.LicensingLibrary objLicense = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
			objLicense.TrialDays = _trialDays;
			// CheckLicense runs before the About dialog reads AdditionalInfo.
			objLicense.CheckLicense();
			new frmAbout(_productName, _formCaption, _companyName, _webSite, "info@lorsarix.com", "lorsarix@gmail.com", objLicense.AdditionalInfo).ShowDialog(this);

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
			LorsaRix.Licensing.LicensingLibrary objLicense = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
			objLicense.TrialDays = _trialDays;
			new frmRegistration(objLicense).ShowDialog(this);
		}
		private void HelpManualToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mMain.OpenHelpPDFFile();
		}
	}
}
