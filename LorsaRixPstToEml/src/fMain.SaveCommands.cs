using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using LorsaRix.PstToEmlHelper;

namespace LorsaRix.PstToEml
{
	public partial class fMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Removes temporary preview files and releases the selected message, then stores the
        /// layout. Any failure stops the remaining saves and is only reported.
        /// </summary>
        private void SaveUISettings()
		{
			try
			{
				//Remove the temporary subfolder
				if (Operators.CompareString(strTempSubFolder, "", false) != 0)
				{
					if (My.MyProject.Computer.FileSystem.DirectoryExists(strTempSubFolder))
					{
						try
						{
							// A failed delete is ignored, so the settings below are still saved.
							My.MyProject.Computer.FileSystem.DeleteDirectory(strTempSubFolder, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);
						}
						catch (Exception)
						{
						}
					}
					strTempSubFolder = "";
				}

				//Release the selected email
				object objEmail = objSelectedEmail;
				mRedemption.ReleaseCOM(ref objEmail, true);
				objSelectedEmail = null;

				//Save the columns width
				mMain.objUISettings.Col_Subject = lvEmails.Columns["Col_Subject"].Width;
				mMain.objUISettings.Col_From = lvEmails.Columns["Col_From"].Width;
				mMain.objUISettings.Col_To = lvEmails.Columns["Col_To"].Width;
				mMain.objUISettings.Col_Received = lvEmails.Columns["Col_Received"].Width;
				mMain.objUISettings.Col_Size = lvEmails.Columns["Col_Size"].Width;
				mMain.objUISettings.Col_Attachments = lvEmails.Columns["Col_Attachments"].Width;
				mMain.objUISettings.Col_MessageClass = lvEmails.Columns["Col_MessageClass"].Width;

				//Save the sorting column and order
				if (m_SortingColumn != null)
				{
					mMain.objUISettings.SortingColumnName = m_SortingColumn.Name;
					// The sort direction comes from the "> " or "< " prefix in the header text. A
					// header with neither prefix leaves the stored order unchanged.
					if (m_SortingColumn.Text.StartsWith("> "))
					{
						mMain.objUISettings.SortingColumnOrder = "> ";
					}
					else if (m_SortingColumn.Text.StartsWith("< "))
					{
						mMain.objUISettings.SortingColumnOrder = "< ";
					}
				}

				//Save the Window State
				if ((WindowState != System.Windows.Forms.FormWindowState.Minimized))
					mMain.objUISettings.WindowState = (int)WindowState;

				//Save the Form Size
				if ((WindowState == System.Windows.Forms.FormWindowState.Normal))
				{
					// A minimized state is never stored. The size is taken only in Normal state,
					// so maximized bounds never replace the restore size.
					mMain.objUISettings.Form_Width = Width;
					mMain.objUISettings.Form_Height = Height;
				}

				//Setup the Splitter distance
				mMain.objUISettings.intSplitterPST = tblMain.SplitterDistance;
				mMain.objUISettings.intSplitterPreview = tblRight.SplitterDistance;

				if (cbVertical.Checked == true)
				{
					mMain.objUISettings.blnVerticalPreview = true;
				}
				else
				{
					mMain.objUISettings.blnVerticalPreview = false;
				}

				//Save the user's settings
				mMain.objUISettings.SaveUICommon();

			}
			catch (Exception ex)
			{

				// No line number is available here, so 0 is passed.
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, 0, "frmShellOptions.SaveUISettings");

			}

		}

        private void cmdSaveAsPdfFolders_Click(object sender, System.EventArgs e)
        {
            subSavePstToMsgs();
        }

        private void cmdSaveAsPdfEmails_Click(object sender, System.EventArgs e)
        {
            subSaveEmailsToMsgs();
        }

        /// <summary>
        /// Passes the message currently previewed; nothing is saved when none is selected.
        /// </summary>
        private void cmdSaveAsPdfEmail_Click(object sender, System.EventArgs e)
        {
            SaveEmailToMsg(objSelectedEmail);
        }

        /// <summary>
        /// Applies the header check box to every node at every depth. Each assignment raises the
        /// tree's check events.
        /// </summary>
        private void lblFoldersList_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                foreach (System.Windows.Forms.TreeNode treeNode in tvFolders.Nodes)
                {
                    treeNode.Checked = lblFoldersList.Checked;
                    checkNodes(treeNode);
                }
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, 0, "FileOI.lblFoldersList_CheckedChanged");
            }
        }

        /// <summary>
        /// Recursion depth equals the tree's depth.
        /// </summary>
        private void checkNodes(System.Windows.Forms.TreeNode objParentNode)
        {
            try
            {
                foreach (System.Windows.Forms.TreeNode treeNode in objParentNode.Nodes)
                {
                    treeNode.Checked = lblFoldersList.Checked;
                    checkNodes(treeNode);
                }
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, 0, "FileOI.checkNodes");
            }
        }

        private void lblFolderName_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Each item's Checked change raises the list's ItemChecked event.
                foreach (System.Windows.Forms.ListViewItem listViewItem in lvEmails.Items)
                    listViewItem.Checked = lblFolderName.Checked;
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, 0, "MSOffice.lblFolderName_CheckedChanged");
            }
        }

        private void SaveEmailToMsg(object ouiItem)
        {
            try
            {
                if ((ouiItem != null))
                {
                    // Subject is read by late binding, so any object with Subject and SaveAs
                    // members is accepted. An empty answer skips the save.
                    mGlobal.strOutputEmailPdfFile = Strings.Trim(AskForFilePathToSave(Conversions.ToString(NewLateBinding.LateGet(ouiItem, null, "Subject", new object[] { }, null, null, null))));
                    if ((Operators.CompareString(mGlobal.strOutputEmailPdfFile, "", false) != 0))
                    {
                        // Order matters: strip the extension, pass the name through
                        // GetFileName250characters, drop a trailing slash, then append .eml. The
                        // result always ends in .eml, whatever the user typed.
                        mGlobal.strOutputEmailPdfFile = mFileHandling.GetFilePathWithoutExtension((string)mGlobal.strOutputEmailPdfFile);
                        mGlobal.strOutputEmailPdfFile = mFileHandling.GetFileName250characters((string)mGlobal.strOutputEmailPdfFile);
                        mGlobal.strOutputEmailPdfFile = mFileHandling.fncClearEndSlash((string)mGlobal.strOutputEmailPdfFile) + ".eml";

                        //Save the email as EML
                        const int olRFC822 = 1024;
                        NewLateBinding.LateCall(ouiItem, null, "SaveAs", new object[] { mGlobal.strOutputEmailPdfFile, olRFC822 }, null, null, null, true);
                    }
                }
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, 0, "MSOffice.SaveEmailToMsg");
            }
        }

        private void subSavePstToMsgs()
        {
            try
            {
                // The filter is captured first and handed to the progress form.
                string strFilter = Sql;

                // Lists from an earlier batch are cleared first, so their stores and folders never
                // carry over.
                mMain.colPSTs.Clear();

                if ((mMain.colFoldersCollection != null))
                {
                    mMain.colFoldersCollection.Clear();
                    mMain.colFoldersCollection = null;
                }

                if (tvFolders.Nodes.Count > 0)
                {

                    //Ask the user for the destination folder
                    if (My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.FolderDestinationFolder))
                    {
                        FBD.SelectedPath = mMain.objUISettings.FolderDestinationFolder;
                    }
                    FBD.ShowNewFolderButton = true;
                    FBD.Description = "Choose a destination folder from your disk where the EML files would be saved.";
                    // The chosen folder is saved to settings at once, so it is kept even when no
                    // folder is checked and nothing runs.
                    if (FBD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        mGlobal.strPdfDestinationFolder = FBD.SelectedPath;
                        mMain.objUISettings.FolderDestinationFolder = FBD.SelectedPath;
                        mMain.objUISettings.SaveUICommon();
                        mGlobal.WorkMode = mGlobal.eBatchMode.BatchMode_PSTsToEmails;
                        string strPSTPath = "";
                        System.Collections.Generic.Dictionary<string, string> colFolders = null;
                        mMain.colFoldersCollection = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();

                        foreach (System.Windows.Forms.TreeNode objNode in tvFolders.Nodes)
                        {
                            strPSTPath = objNode.Name;
                            // Every top-level store enters colPSTs, but only stores with checked
                            // folders enter colFoldersCollection.
                            mMain.colPSTs.Add(strPSTPath, Conversions.ToString(objNode.Tag));

                            if (objNode.Nodes.Count > 0)
                            {
                                colFolders = new System.Collections.Generic.Dictionary<string, string>();
                                ScanPSTNodes(objNode, ref colFolders);
                                if (colFolders.Count > 0)
                                {
                                    // Two top-level nodes with the same Name make this Add throw,
                                    // which ends the whole batch in the handler.
                                    mMain.colFoldersCollection.Add(strPSTPath, colFolders);
                                }
                            }
                        }

                        // Zero means no folder is checked in any store, so the batch stops before
                        // the progress form opens.
                        if (mMain.colFoldersCollection.Count == 0)
                        {
                            Interaction.MsgBox("You have not checked any folders in the PST stores", Microsoft.VisualBasic.MsgBoxStyle.Information, "PST to EML Converter");
                            return;
                        }

                        //Show the conversion for the whole PST
                        mMain.frmOutlookAlert = new fProgress();
                        mMain.frmOutlookAlert.SQL = strFilter;
                        // Shown modally, so this method returns only after the progress form
                        // closes.
                        mMain.frmOutlookAlert.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, 0, "MSOffice.subSavePstToPdfs");
            }
        }

        /// <summary>
        /// Collects checked folders at any depth, keyed by folder path. The children of an
        /// unchecked node are still scanned. The first node found for a path wins, and later
        /// duplicates are dropped.
        /// </summary>
        private void ScanPSTNodes(System.Windows.Forms.TreeNode objCurrentNode, ref System.Collections.Generic.Dictionary<string, string> colFolders)
        {
            try
            {
                string FolderPath = "";

                foreach (System.Windows.Forms.TreeNode subNode in objCurrentNode.Nodes)
                {
                    if (subNode.Checked)
                    {
                        FolderPath = mMain.GetPstFolderPathFromTag(Conversions.ToString(subNode.Tag));
                        if (!colFolders.ContainsKey(FolderPath))
                        {
                            colFolders.Add(FolderPath, Conversions.ToString(subNode.Tag));
                        }
                    }

                    if (subNode.Nodes.Count > 0)
                    {
                        ScanPSTNodes(subNode, ref colFolders);
                    }
                }
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, 0, "MSOffice.ScanPSTNodes");
            }
        }
    }
}
