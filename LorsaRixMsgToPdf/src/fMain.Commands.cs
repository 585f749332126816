using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using LorsaRix.MsgToPdfHelper;

namespace LorsaRix.MsgToPdf
{
	public partial class fMain : Form
	{
        private void cbKBHorizontal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.tblRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
                // Splits the preview in half. A height of 601 gives 300.5, which Math.Round's
                // default to-even rounding turns into 300.
                this.tblRight.SplitterDistance = (int) Math.Round((double) this.tblRight.Height / 2);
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
                // lvEmails goes through a local because the helper takes it by ref; writing it
                // back keeps any change the helper makes to that reference.
                ListView listView = lvEmails;
                mListViewFunctions.lvwBooks_ColumnClick(ref listView, ref this.m_SortingColumn, e.Column);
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
            // Only sets the flag; nothing is stopped in this handler.
            this.blnCancelLoading = true;
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new licensing object is checked each time the form opens, so the About form shows
            // the current license details.
            Licensing.LicensingLibrary lc = new Licensing.LicensingLibrary(this._productCode, this._productName, this._webSite, string.Empty, string.Empty);
            lc.TrialDays = this._trialDays;
            lc.CheckLicense();
            new Common.Gui.frmAbout(this._productName, this._formCaption, this._companyName, this._webSite, "info@vendor.example", "support@vendor.example", lc.AdditionalInfo).ShowDialog(this);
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
            Licensing.LicensingLibrary li = new Licensing.LicensingLibrary(this._productCode, this._productName, this._webSite, string.Empty, string.Empty);
            li.TrialDays = this._trialDays;
            new Common.Gui.frmRegistration(li).ShowDialog(this);
        }

        private void HelpManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mMain.OpenHelpPDFFile();
        }

        private void lvEmails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+A selects every row, Ctrl+Z clears the selection, and Delete removes the
                // selected rows. Setting Selected one item at a time raises a selection event for
                // each row.
                if (e.KeyCode == Keys.A & e.Control)
                {
                    if (lvEmails.Items.Count > 0)
                    {
                        foreach (ListViewItem lvItem in lvEmails.Items)
                        {
                            lvItem.Selected = true;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Z & e.Control)
                {
                    if (lvEmails.Items.Count > 0)
                    {
                        foreach (ListViewItem lvItem in lvEmails.Items)
                        {
                            lvItem.Selected = false;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    this.RemoveMsgFiles();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "lvEmails_KeyDown");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Removes rows from the list only; nothing on disk is touched.
        /// </summary>
        private void RemoveMsgFiles()
        {
            try
            {
                if (lvEmails.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = null;
                    string msgFilePath = "";
                    if (lvEmails.SelectedItems.Count == 1)
                    {
                        lvItem = lvEmails.SelectedItems[0];
                        lvItem.Remove();
                    }
                    else
                    {
                        List<string> items = new List<string>();
                        foreach (ListViewItem lvItemSelector in lvEmails.SelectedItems)
                        {
                            lvItem = lvItemSelector;
                            msgFilePath = lvItem.Name;
                            items.Add(msgFilePath);
                        }
                        if (items.Count > 0)
                        {
                            // remove from list of items
                            foreach (ListViewItem lvItemSelector in lvEmails.SelectedItems)
                            {
                                lvItem = lvItemSelector;
                                lvItem.Remove();
                            }
                        }
                    }
                    this.subUpdateCount();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "RemoveMsgFiles");
                ProjectData.ClearProjectError();
            }
        }

        private void cmdPrint_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                wbPreview.ShowPrintDialog();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "cmdPrint_Click");
                ProjectData.ClearProjectError();
            }
        }

        private void chkEmailPreview_CheckedChanged(object sender, EventArgs e)
        {
            // Changes made before blnFinishedLoading turns true do not re-layout the panels.
            if (this.blnFinishedLoading == true)
            {
                this.subEmailPreview();
            }
        }

        private void subEmailPreview()
        {
            try
            {
                // With preview off, tlpFolder fills tblMain directly, and tblRight is taken out
                // together with the orientation buttons. With preview on, tlpFolder goes into
                // tblRight's first panel and tblRight fills tblMain.
                if (!chkEmailPreview.Checked)
                {
                    this.tblRight.Controls.Remove(this.tlpFolder);
                    this.tblMain.Controls.Remove(this.tblRight);
                    this.tblRight.Visible = false;
                    this.tblMain.Controls.Add(this.tlpFolder);
                    this.tlpFolder.Dock = DockStyle.Fill;
                    this.tlpFolder.Visible = true;
                    this.cbVertical.Visible = false;
                    this.cbHorizontal.Visible = false;
                }
                else
                {
                    // A control has one parent, so adding tlpFolder here also takes it out of
                    // tblMain.
                    this.tblRight.Panel1.Controls.Add(this.tlpFolder);
                    this.tlpFolder.Dock = DockStyle.Fill;
                    this.tlpFolder.Visible = true;
                    this.tblMain.Controls.Add(this.tblRight);
                    this.tblRight.Visible = true;
                    this.cbVertical.Visible = true;
                    this.cbHorizontal.Visible = true;
                    this.tblRight.Dock = DockStyle.Fill;
                }
                
                this.tblMain.Dock = DockStyle.Fill;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.chkEmailPreview_CheckedChanged");
                ProjectData.ClearProjectError();
            }
        }

        private void cmdClearList_Click(object sender, EventArgs e)
        {
            this.lvEmails.Items.Clear();
            this.subUpdateCount();
        }

        private void cmdSaveAsPdf_Click(object sender, EventArgs e)
        {
            this.subSaveEmailsToPdfs();
        }

        private void subMoveUp()
        {
            try
            {
                // Moves the single selected row up one place. Does nothing with no selection, with
                // more than one row selected, or on the first row.
                if (lvEmails.SelectedIndices.Count == 0)
                {
                    return;
                }

                if (lvEmails.SelectedIndices.Count > 1)
                {
                    return;
                }

                var idx = lvEmails.SelectedIndices[0];
                if (idx == 0)
                {
                    return;
                }

                var tempItem = lvEmails.Items[idx - 1];
                var tempName = tempItem.Name;
                var tempName2 = lvEmails.Items[idx].Name;
                // Rows are swapped by writing clones into each slot. Name holds the row's key and
                // is set explicitly on both clones so each key stays with its own row.
                lvEmails.Items[idx - 1] = (ListViewItem)lvEmails.Items[idx].Clone();
                lvEmails.Items[idx] = (ListViewItem)tempItem.Clone();
                lvEmails.Items[idx - 1].Name = tempName2;
                lvEmails.Items[idx].Name = tempName;
                lvEmails.Items[idx - 1].Focused = true;
                lvEmails.Items[idx - 1].Selected = true;
                
                // Gives the list focus so the selection stays visible and the arrow keys keep
                // working.
                lvEmails.Select();
                
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.cbUp_Click");
                ProjectData.ClearProjectError();
            }
        }

        private void subMoveDown()
        {
            try
            {
                // Mirror of subMoveUp; does nothing on the last row.
                if (lvEmails.SelectedIndices.Count == 0)
                {
                    return;
                }

                if (lvEmails.SelectedIndices.Count > 1)
                {
                    return;
                }

                var idx = lvEmails.SelectedIndices[0];
                if (idx == (lvEmails.Items.Count - 1))
                {
                    return;
                }

                var tempItem = lvEmails.Items[idx + 1];
                var tempName = tempItem.Name;
                var tempName2 = lvEmails.Items[idx].Name;
                lvEmails.Items[idx + 1] = (ListViewItem)lvEmails.Items[idx].Clone();
                lvEmails.Items[idx] = (ListViewItem)tempItem.Clone();
                lvEmails.Items[idx + 1].Name = tempName2;
                lvEmails.Items[idx].Name = tempName;
                lvEmails.Items[idx + 1].Focused = true;
                lvEmails.Items[idx + 1].Selected = true;

                lvEmails.Select();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.cbDown_Click");
                ProjectData.ClearProjectError();
            }
        }

        private void lvFiles_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    ListView lvFiles = (ListView)sender;
                    // DoDragDrop blocks until the drop ends, so lvFiles_DragDrop has already run
                    // and set hitItem by the time the result comes back. The originals are removed
                    // only for a move that landed on a row, since that drop inserted clones of
                    // them there.
                    if (lvFiles.DoDragDrop(lvFiles.SelectedItems, DragDropEffects.Copy | DragDropEffects.Move) == DragDropEffects.Move)
                    {
                        if (this.hitItem != null)
                        {
                            // remove item
                            foreach (ListViewItem lvItem in lvFiles.SelectedItems)
                            {
                                lvFiles.Items.Remove(lvItem);
                            }

                            // Cleared so a later drag does not reuse this drop target.
                            this.hitItem = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.lvFiles_MouseMove");
                ProjectData.ClearProjectError();
            }
        }

        private void lvFiles_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Files dropped from outside are always copied; other data gets no effect set
                // here.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
                {
                    if ((e.KeyState & 8) == 8)
                    {
                        //// The value of 8 indicates Ctrl is pressed in the KeyState.
                        e.Effect = DragDropEffects.Copy;
                    }
                    else
                    {
                        //// Move if Ctrl is not pressed.
                        e.Effect = DragDropEffects.Move;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.lvFiles_DragEnter");
                ProjectData.ClearProjectError();
            }
        }

        private void lvFiles_DragDrop(object sender, DragEventArgs e)
        {
            ListView lvFiles = null;
            ListViewHitTestInfo hit = null;
            ListView.SelectedListViewItemCollection sc = null;

            try
            {
                lvFiles = (ListView)sender;
                
                // Hit-tests the cursor in list coordinates. hitItem is reset so that only a drop
                // onto a row sets it.
                Point pt = lvFiles.PointToClient(Cursor.Position);
                hit = lvFiles.HitTest(pt);
                this.hitItem = null;

                sc = (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));

                String[] FileList = null;

                // A row drag carries no FileDrop data, so FileList is null and Count throws. The
                // empty catch then lets execution fall through to the reorder step below.
                FileList = (string[])e.Data.GetData(DataFormats.FileDrop);
                
                if (FileList.Count() > 0)
                {
                    // A file drop loads the files and returns, which skips the reorder.
                    this.InitializeLoading();

                    this.LoadDraggedFilesToListView(FileList);

                    this.FinalizeLoading();
                    
                    return;
                    
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // The sorter is cleared so inserted rows keep the position where they were
                // dropped.
                lvEmails.ListViewItemSorter = null;
                
                ListViewItem lvSrc = null;
                
                // if we hit an item then we record it
                if (hit != null)
                {
                    this.hitItem = hit.Item;
                }

                if (this.hitItem != null)
                {
                    // Each clone goes in at the target's current index, which moves down after
                    // every insert. Dragging A and B onto row 5 leaves A at 5, B at 6 and the
                    // target at 7.
                    foreach (ListViewItem lvItem in sc)
                    {
                        var NewKey = lvItem.Name;
                        // add the cloned item at the index of the destination item
                        lvSrc = (ListViewItem)lvFiles.Items.Insert(this.hitItem.Index, (ListViewItem)lvItem.Clone());
                        // The original Name is set on the clone so the key moves with the row.
                        lvSrc.Name = NewKey;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.lvFiles_DragDrop");
                ProjectData.ClearProjectError();
            }
        }
	}
}
