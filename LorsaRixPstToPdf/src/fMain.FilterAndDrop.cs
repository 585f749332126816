/*
 * Handles the main window's filter and the drag and drop on its list. The filter dialog writes its
 * fields into mMain.enFilterData, mFilter.GetSQL then sets Sql, and ApplyFilterToTreeView walks
 * every root of tvFolders with the RDO session stored under the root's Name, recounting each
 * folder node and relisting the selected folder. RemoveFilter empties Sql and runs the same walk,
 * so an empty Sql is the shared sign of no filter. PST files dropped from outside are loaded,
 * while list items dragged inside the list are inserted as copies before the item under the
 * cursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LorsaRix.PstToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.PstToPdf
{
    public partial class fMain
    {
        private void cmdPrint_Click(object sender, EventArgs e)
        {
            try
            {
                wbPreview.ShowPrintDialog();
            }
            catch (Exception ex)
            {
                // Every handler here routes an exception the same way: it becomes the VB project
                // error, so Information.Err() can give its description and number to
                // subGlobalErrorHandler along with the handler's name, and it is then cleared, so
                // no exception leaves the event handler.
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "cmdPrint_Click");
                ProjectData.ClearProjectError();
            }
        }

        private void lvEmails_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the filter dialog on the current filter: OK applies the new filter to the folders'
        /// counts and the listed items, Remove Filter removes it.
        /// </summary>
        private void cbFilterPst_Click(object sender, EventArgs e)
        {
            try
            {
                frmFilters objFilter = new frmFilters();
                objFilter.setCaptions();
                objFilter.tbKeywords.Text = mMain.enFilterData.fKeyword;
                objFilter.cmbIn.SelectedIndex = mMain.enFilterData.fIn;
                objFilter.tbFrom.Text = mMain.enFilterData.fFrom;
                objFilter.tbTo.Text = mMain.enFilterData.fTo;
                // fTime is null in a default structFilterData, as after RemoveFilter or before any
                // filter, and the time boxes then keep the dialog's own values.
                if (mMain.enFilterData.fTime != null)
                {
                    objFilter.cmbTime.Text = mMain.enFilterData.fTime;
                    objFilter.cmbTimeValue.Text = mMain.enFilterData.fTimeValue;
                }
                // After a reset dteStartDate is DateTime's default, year 1, below a
                // DateTimePicker's MinDate, which the picker would reject; the dates are copied
                // only when IsValidDate accepts the start date.
                if (mFileHandling.IsValidDate(mMain.enFilterData.dteStartDate))
                {
                    objFilter.dtStart.Value = mMain.enFilterData.dteStartDate;
                    objFilter.dtEnd.Value = mMain.enFilterData.dteEndDate;
                }
                // Only OK and Abort (the Remove Filter button) are acted on; any other result,
                // such as Cancel or closing the dialog, leaves the current filter as it was.
                switch (objFilter.ShowDialog(this))
                {
                    case DialogResult.OK:
                        // A whole new struct replaces the old one, so every field, the dates
                        // included, comes from the dialog even if the user set no date range.
                        mMain.enFilterData = new mMain.structFilterData
                        {
                            fKeyword = objFilter.tbKeywords.Text,
                            fIn = objFilter.cmbIn.SelectedIndex,
                            fFrom = objFilter.tbFrom.Text,
                            fTo = objFilter.tbTo.Text,
                            fTime = objFilter.cmbTime.Text,
                            fTimeValue = objFilter.cmbTimeValue.Text,
                            dteStartDate = objFilter.dtStart.Value,
                            dteEndDate = objFilter.dtEnd.Value
                        };
                        // GetSQL takes no argument and is called only after enFilterData holds the
                        // dialog's values; the Sql it returns is what ApplyFilterToTreeView tests
                        // and passes to Restrict.
                        Sql = mFilter.GetSQL();
                        cbFilterPst.Image = il16.Images["filter_applied"];
                        lblFilter.Text = mGlobal.CONST_FILTER_APPLIED;
                        ApplyFilterToTreeView();
                        break;
                    case DialogResult.Abort:
                        RemoveFilter();
                        break;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.cbFilterPst_Click");
                ProjectData.ClearProjectError();
            }
        }

        private void cbRemoveFilter_Click(object sender, EventArgs e)
        {
            RemoveFilter();
        }

        private void RemoveFilter()
        {
            // Sql must be emptied before ApplyFilterToTreeView runs, since both the node counts
            // and the tree's background test Sql == "".
            Sql = "";
            mMain.enFilterData = new mMain.structFilterData();
            lblFilter.Text = mGlobal.CONST_NO_FILTER;
            cbFilterPst.Image = il16.Images["filter"];
            ApplyFilterToTreeView();
        }

        /// <summary>
        /// Recounts every folder of the open PSTs with the filter, lists the selected folder again
        /// and shows a filtered tree on a tinted background.
        /// </summary>
        private void ApplyFilterToTreeView()
        {
            try
            {
                foreach (TreeNode objRoot in tvFolders.Nodes)
                {
                    // A root node's Name is the key of its PST's RDO session in
                    // objRdoSessionCollection; the cast expects a session there for every root.
                    ApplyFilterToTreeViewChild(objRoot, (Redemption.RDOSession)mRedemption.objRdoSessionCollection[objRoot.Name]);
                }
                if (tvFolders.SelectedNode != null)
                {
                    ListEmailsInLV(tvFolders.SelectedNode);
                }
                // Honeydew marks a filtered tree, white an unfiltered one.
                tvFolders.BackColor = Sql == "" ? Color.White : Color.Honeydew;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.ApplyFilterToTreeView");
                ProjectData.ClearProjectError();
            }
        }

        private void ApplyFilterToTreeViewChild(TreeNode objParent, Redemption.RDOSession objSession)
        {
            foreach (TreeNode objNode in objParent.Nodes)
            {
                // The node's Tag holds a string from which mMain derives both the folder's path
                // inside the PST and its display name.
                Redemption.RDOFolder objFolder = objSession.GetFolderFromPath(mMain.GetPstFolderPathFromTag(Conversions.ToString(objNode.Tag)));
                int intTotal = objFolder.Items.Count;
                // With a filter, a folder of 120 items of which 15 match reads "Inbox (15/120)";
                // with no filter it reads "Inbox (120)". Restrict applies the Sql text to the
                // folder's items.
                objNode.Text = mMain.GetPstFolderNameFromTag(Conversions.ToString(objNode.Tag)) + " (" + (Sql == "" ? "" : objFolder.Items.Restrict(Sql).Count + "/") + intTotal + ")";
                // Recursion goes depth first with the same session, so every nested folder under a
                // root is recounted.
                ApplyFilterToTreeViewChild(objNode, objSession);
            }
        }

        private void lvFiles_DragEnter(object sender, DragEventArgs e)
        {
            // Files from outside are copied in and list items dragged inside the control are
            // moved; for any other data no effect is set here.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// PST files dropped on the list are opened; items dragged within it move to where they
        /// are dropped, lvFiles_MouseMove then removing them from where they were.
        /// </summary>
        private void lvFiles_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Only files whose extension, lower-cased, is pst are loaded and others are
                // skipped; the return keeps a file drop out of the reorder code below.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    foreach (string strFile in (string[])e.Data.GetData(DataFormats.FileDrop))
                    {
                        if (Strings.LCase(mFileHandling.GetExtensionNameWithoutDotFromFileName(strFile)) == "pst")
                        {
                            LoadPST(strFile);
                        }
                    }
                    return;
                }
                // The drop point comes in screen coordinates and is turned into lvEmails' client
                // coordinates for the hit test.
                Point objPoint = lvEmails.PointToClient(new Point(e.X, e.Y));
                hitItem = lvEmails.GetItemAt(objPoint.X, objPoint.Y);
                ListView.SelectedListViewItemCollection colDragged = (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));
                // Dropping on empty space, with no dragged items, or onto one of the dragged items
                // does nothing, and hitItem is reset to null.
                if (hitItem == null || colDragged == null || colDragged.Contains(hitItem))
                {
                    hitItem = null;
                    return;
                }
                foreach (ListViewItem objItem in colDragged)
                {
                    // Each insert at hitItem.Index pushes hitItem down one place, so the copies
                    // keep their dragged order ahead of it: dragging A and B onto the item at
                    // index 5 puts A at 5 and B at 6, with the target now at 7.
                    ListViewItem objCopy = (ListViewItem)objItem.Clone();
                    objCopy.Name = objItem.Name;
                    lvEmails.Items.Insert(hitItem.Index, objCopy);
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
