/*
 * Manages the email list on the main form: keyboard selection and deletion, moving one entry up or
 * down, reordering entries by drag and drop, dropping EML files or folders onto the list, and
 * switching between a list-only layout and a split layout with a preview pane. Dropped paths go
 * through LoadDraggedFilesToListView, which filters them with IsEmlFile, skips paths already keyed
 * in the list and passes each new one to AddMsgFileToList, wrapped in InitializeLoading and
 * FinalizeLoading. Reordering by drag relies on the hitItem field, which lvFiles_DragDrop sets and
 * lvFiles_MouseMove reads after DoDragDrop returns. Exceptions caught in the try blocks go to
 * subGlobalErrorHandler with the message, HResult, Erl and a label.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LorsaRix.EmlToPdf
{
	public partial class fMain : Form
	{

		/// <summary>
		/// Ctrl+A selects every item, Ctrl+Z clears the selection, and Delete removes the selected
		/// items through RemoveMsgFiles; other keys do nothing.
		/// </summary>
		private void lvEmails_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.A & e.Control == true)
				{
					if (lvEmails.Items.Count > 0)
					{
						foreach (ListViewItem objListViewItem in lvEmails.Items)
						{
							objListViewItem.Selected = true;
						}

					}
				}
				else if (e.KeyCode == Keys.Z & e.Control == true)
				{
					if (lvEmails.Items.Count > 0)
					{
						foreach (ListViewItem objListViewItem in lvEmails.Items)
						{
							objListViewItem.Selected = false;
						}

					}
				}
				else if (e.KeyCode == Keys.Delete)
				{
					RemoveMsgFiles();
				}
			}
			catch (Exception ex)
			{
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "lvEmails_KeyDown");
			}

		}

		/// <summary>
		/// With nothing selected it returns without touching the label; otherwise it removes the
		/// selection and rewrites the count label with the same text subUpdateCount produces.
		/// </summary>
		private void RemoveMsgFiles()
		{
			try
			{
				if (lvEmails.SelectedItems.Count > 0)
				{
					ListViewItem lvwItem = null;
					string lvwItemValue = "";

					if (lvEmails.SelectedItems.Count == 1)
					{

						lvwItem = lvEmails.SelectedItems[0];
						lvwItem.Remove();
					}
					else
					{

						// first fill a temporary list
						// to not lose the selection while removing lvwItems
						List<string> tmpSelectedItems = new List<string>();
						// Names of all selected items are gathered before anything is removed; the
						// removal loop below runs only when at least one name was collected.
						foreach (ListViewItem objitem in lvEmails.SelectedItems)
						{
							lvwItem = objitem;
							lvwItemValue = lvwItem.Name;
							tmpSelectedItems.Add(lvwItemValue);
						}

						if (tmpSelectedItems.Count > 0)
						{
							foreach (ListViewItem objitem in lvEmails.SelectedItems)
							{
								lvwItem = objitem;
								lvwItem.Remove();
							}

						}

					}

					lblPSTsOpened.Text = "EML files in List : " + Conversions.ToString(lvEmails.Items.Count);
				}
			}
			catch (Exception ex)
			{
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "RemoveMsgFiles");
			}
		}

		/// <summary>
		/// Opens the print dialog of wbPreview for whatever that control currently displays.
		/// </summary>
		private void cmdPrint_Click(object sender, EventArgs e)
		{
			try
			{
				wbPreview.ShowPrintDialog();
			}
			catch (Exception ex)
			{
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "cmdPrint_Click");
			}
		}

		/// <summary>
		/// The layout is rearranged only once blnFinishedLoading is true, so toggles that happen
		/// while the form is still being set up are ignored here.
		/// </summary>
		private void chkEmailPreview_CheckedChanged(object sender, EventArgs e)
		{
			if (blnFinishedLoading)
			{
				subEmailPreview();
			}
		}

		/// <summary>
		/// Unchecked, tlpFolder fills tblMain by itself and the orientation buttons cbVertical and
		/// cbHorizontal are hidden; checked, tlpFolder goes into tblRight.Panel1 and tblRight is
		/// added back to tblMain with those buttons shown.
		/// </summary>
		private void subEmailPreview()
		{

			try
			{

				if (!chkEmailPreview.Checked)
				{

					// remove filelist and add to left/main panel
					tblRight.Controls.Remove(tlpFolder);
					tblMain.Controls.Remove(tblRight);
					tblRight.Visible = false;

					tblMain.Controls.Add(tlpFolder);
					tlpFolder.Dock = DockStyle.Fill;
					tlpFolder.Visible = true;

					cbVertical.Visible = false;
					cbHorizontal.Visible = false;
				}
				else
				{

					// remove filelist and add to left/panel
					tblRight.Panel1.Controls.Add(tlpFolder);
					tlpFolder.Dock = DockStyle.Fill;
					tlpFolder.Visible = true;

					tblMain.Controls.Add(tblRight);
					tblRight.Visible = true;

					cbVertical.Visible = true;
					cbHorizontal.Visible = true;

					tblRight.Dock = DockStyle.Fill;
				}

				tblMain.Dock = DockStyle.Fill;

			}
			catch (Exception ex)
			{
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.chkEmailPreview_CheckedChanged");
			}
		}

		/// <summary>
		/// Empties the list and refreshes the count label.
		/// </summary>
		private void cmdClearList_Click(object sender, EventArgs e)
		{
			lvEmails.Items.Clear();
			subUpdateCount();
		}

		/// <summary>
		/// The PDF conversion itself is done by subSaveEmailsToPdfs.
		/// </summary>
		private void cmdSaveAsPdf_Click(object sender, EventArgs e)
		{
			subSaveEmailsToPdfs();
		}

		/// <summary>
		/// Swaps the single selected item with the one above it. Example: with A, B, C and B
		/// selected (idx 1), item is A, item1Name is A's name and item2Name is B's; slot 0 receives
		/// a clone of B, slot 1 a clone of A, the names are reassigned, and slot 0 is focused and
		/// selected. No selection, several selected items, or idx 0 leave the list unchanged.
		/// </summary>
		private void subMoveUp()
		{

			try
			{

				if (lvEmails.SelectedIndices.Count == 0)
				{
					return;

					// don't if there's more than one files selected
				}
				else if (lvEmails.SelectedIndices.Count > 1)
				{
					return;
				}

				// get index of selected (also first) item
				int idx = lvEmails.SelectedIndices[0];

				// don't if already on top
				if (idx == 0)
				{
					return;
				}

				// get names of both
				ListViewItem item = lvEmails.Items[idx - 1];
				string item1Name = item.Name;
				string item2Name = lvEmails.Items[idx].Name;

				// get items by index
				lvEmails.Items[idx - 1] = (ListViewItem)lvEmails.Items[idx].Clone();
				lvEmails.Items[idx] = (ListViewItem)item.Clone();

				// re-set names afterwards
				lvEmails.Items[idx - 1].Name = item2Name;
				lvEmails.Items[idx].Name = item1Name;

				// focus and select new one
				lvEmails.Items[idx - 1].Focused = true;
				lvEmails.Items[idx - 1].Selected = true;
				lvEmails.Select();
			}
			catch (Exception ex)
			{
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.cbUp_Click");
			}
		}

		/// <summary>
		/// Mirrors subMoveUp toward the end of the list. Example: A, B, C with B selected (idx 1)
		/// becomes A, C, B, and B at idx 2 is selected. The last item, no selection or several
		/// selected items return early.
		/// </summary>
		private void subMoveDown()
		{

			try
			{

				if (lvEmails.SelectedIndices.Count == 0)
				{
					return;

					// don't if there's more than one files selected
				}
				else if (lvEmails.SelectedIndices.Count > 1)
				{
					return;
				}

				// get index of selected (also first) item
				int idx = lvEmails.SelectedIndices[0];

				// don't if already at bottom
				if (idx == lvEmails.Items.Count - 1)
				{
					return;
				}

				// get names of both
				ListViewItem item = lvEmails.Items[idx + 1];
				string item1Name = item.Name;
				string item2Name = lvEmails.Items[idx].Name;

				// get items by index
				lvEmails.Items[idx + 1] = (ListViewItem)lvEmails.Items[idx].Clone();
				lvEmails.Items[idx] = (ListViewItem)item.Clone();

				// re-set names afterwards
				lvEmails.Items[idx + 1].Name = item2Name;
				lvEmails.Items[idx].Name = item1Name;

				// focus and select new one
				lvEmails.Items[idx + 1].Focused = true;
				lvEmails.Items[idx + 1].Selected = true;
				lvEmails.Select();

			}
			catch (Exception ex)
			{
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.cbDown_Click");
			}
		}

		/// <summary>
		/// Holding the left button during a mouse move starts a drag of the selected items.
		/// DoDragDrop blocks until the drop is finished. If the result is Move and lvFiles_DragDrop
		/// set hitItem by dropping onto an item, the originals are removed so only the inserted
		/// clones stay, and hitItem is then cleared for the next drag.
		/// </summary>
		private void lvFiles_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{

				// drag start
				if (e.Button == MouseButtons.Left)
				{
					ListView dragSource = (ListView)sender;
					if (dragSource.DoDragDrop(dragSource.SelectedItems, DragDropEffects.Copy | DragDropEffects.Move) == DragDropEffects.Move)
					{

						// if moving: remove items, inc. children
						if (hitItem != null)
						{
							foreach (ListViewItem objListViewItem in dragSource.SelectedItems)
							{
								dragSource.Items.Remove(objListViewItem);
							}

							hitItem = null;
						}
					}
				}
			}
			catch (Exception ex)
			{
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.lvFiles_MouseMove");
			}
		}

		/// <summary>
		/// Files dropped from outside are always copied. For list items, bit 8 of KeyState is the
		/// Ctrl key in WinForms, so holding Ctrl gives Copy and otherwise Move, which
		/// lvFiles_MouseMove uses to decide whether to delete the originals.
		/// </summary>
		private void lvFiles_DragEnter(object sender, DragEventArgs e)
		{
			try
			{

				if (e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					e.Effect = DragDropEffects.Copy;
				}
				else if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
				{
					if ((e.KeyState & 8) == 8)
					{
						e.Effect = DragDropEffects.Copy;
					}
					else
					{
						e.Effect = DragDropEffects.Move;
					}
				}
			}
			catch (Exception ex)
			{
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.lvFiles_DragEnter");
			}
		}

		/// <summary>
		/// A FileDrop is loaded between InitializeLoading and FinalizeLoading, and the method then
		/// returns. For any other data, GetData(FileDrop) returns null, the Count call throws, and
		/// the second block inserts the dragged list items instead.
		/// </summary>
		private void lvFiles_DragDrop(object sender, DragEventArgs e)
		{

			ListView lvwTo = null;
			ListViewHitTestInfo hit = null;
			ListView.SelectedListViewItemCollection lvwDraggedChildren = null;

			try
			{

				// from lv to lv
				lvwTo = (ListView)sender;
				// The cursor position is converted to client coordinates so that HitTest finds the
				// item under the drop point.
				hit = lvwTo.HitTest(lvwTo.PointToClient(Cursor.Position));
				// Cleared first so that a drop on empty space leaves hitItem null and
				// lvFiles_MouseMove keeps the originals.
				hitItem = null;

				// get all dragged files
				lvwDraggedChildren = (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));

				{
					string[] draggedFiles = null;
					draggedFiles = (string[])e.Data.GetData(DataFormats.FileDrop);

					if (draggedFiles.Count() > 0)
					{
						InitializeLoading();
						LoadDraggedFilesToListView(draggedFiles);
						FinalizeLoading();
						return;
					}
				}
			}
			catch (Exception)
			{
				// no files dropped: go on with the dragged list items
			}

			try
			{
				// Removing the sorter keeps the inserted positions from being re-sorted.
				lvEmails.ListViewItemSorter = null;

				ListViewItem lvwInserted = null;

				// get hit item
				if (hit != null)
				{
					hitItem = hit.Item;
				}

				// insert in middle
				if (hitItem != null)
				{
					// Each clone is inserted at hitItem.Index, which moves down by one after every
					// insert, so dragged items keep their order just above the hit item. Example:
					// with the hit item at 3 and A and B dragged, A goes to 3, the hit item moves
					// to 4, B goes to 4, giving A, B, hit item.
					foreach (ListViewItem objlvwChild in lvwDraggedChildren)
					{
						string lvwChildName = objlvwChild.Name;

						lvwInserted = (ListViewItem)NewLateBinding.LateGet(lvwTo.Items, null, "Insert", new object[] { hitItem.Index, objlvwChild.Clone() }, null, null, null);
						lvwInserted.Name = lvwChildName;
					}
				}
			}
			catch (Exception ex)
			{
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.lvFiles_DragDrop");
			}
		}

		/// <summary>
		/// A directory adds only its top-level files, since GetFiles does not recurse, while a
		/// plain path is taken as it is. Either way the path must pass IsEmlFile and must not
		/// already be a key in lvEmails. Inside a directory, a false return from AddMsgFileToList
		/// skips that directory's remaining files; for a single file the return value is ignored.
		/// The count label is refreshed once at the end.
		/// </summary>
		private void LoadDraggedFilesToListView(string[] files)
		{

			try
			{

				string strPath = "";
				DirectoryInfo orgDir = null;

				for (int i = 0, loopTo = files.Length - 1; i <= loopTo; i++)
				{
					strPath = files[i];
					if (LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.DirectoryExists(strPath))
					{

						// DIR
						orgDir = LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.GetDirectoryInfo(strPath);
						if (orgDir != null)
						{

							// files from dragged directory
							var files_in_directory = orgDir.GetFiles();

							foreach (FileInfo eml_file in files_in_directory)
							{
								if (LorsaRix.EmlToPdfHelper.mWordAutomation.IsEmlFile(eml_file.FullName))
								{
									if (!lvEmails.Items.ContainsKey(eml_file.FullName))
									{
										if (!AddMsgFileToList(eml_file.FullName))
										{
											break;
										}
									}
								}
							}
						}

						orgDir = null;
					}
					else
					{
						if (LorsaRix.EmlToPdfHelper.mWordAutomation.IsEmlFile(strPath))
						{
							if (!lvEmails.Items.ContainsKey(strPath))
							{
								AddMsgFileToList(strPath);
							}
						}
					}
				}

				subUpdateCount();
			}
			catch (Exception ex)
			{
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.LoadDraggedFilesToListView");
			}
		}

		private void cmdUp_Click(object sender, EventArgs e)
		{
			subMoveUp();
		}

		private void cmdDown_Click(object sender, EventArgs e)
		{
			subMoveDown();
		}


		/// <summary>
		/// Shows lblLoading and hides tblRight in the preview layout or tlpFolder otherwise.
		/// FinalizeLoading reads chkEmailPreview in the same way to undo this, so the checkbox must
		/// not change between the two calls.
		/// </summary>
		private void InitializeLoading()
		{
			lblLoading.Visible = true;
			if (chkEmailPreview.Checked)
			{
				tblRight.Visible = false;
			}
			else
			{
				tlpFolder.Visible = false;
			}
		}

		private void FinalizeLoading()
		{
			lblLoading.Visible = false;
			if (chkEmailPreview.Checked)
			{
				tblRight.Visible = true;
			}
			else
			{
				tlpFolder.Visible = true;
			}
		}

		/// <summary>
		/// Shared count refresh, called after clearing the list and after loading dropped files.
		/// </summary>
		private void subUpdateCount()
		{
			try
			{
				lblPSTsOpened.Text = "EML files in List : " + Conversions.ToString(lvEmails.Items.Count);
			}
			catch (Exception ex)
			{
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.cmdAddFolders_Click");
			}
		}
	}
}
