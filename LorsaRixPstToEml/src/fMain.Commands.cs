/*
 * Handles the main form's commands: exporting checked emails, switching the preview split, sorting
 * the email list, closing an opened PST, showing the About, license and help screens, and building
 * or clearing a search filter. Ten of the handlers share one error pattern. A loop runs a switch
 * on a jump value, an exception filter records the error with the last step marker reached, and a
 * second pass through the switch reports it to the global error handler. For filtering, the dialog
 * fills the shared filter data in mMain, which becomes the restriction string Sql.
 * ApplyFilterToTreeView and its recursive child walk then use Sql to relabel folder nodes with
 * item counts, through the Redemption session kept current per PST.
 */
#pragma warning disable 1591

namespace LorsaRix.PstToEml
{
    public partial class fMain : System.Windows.Forms.Form
    {

        /// <summary>
        ///     ''' Lets the user choose a destination folder and saves the checked
        ///     ''' emails as EML files.
        ///     ''' </summary>
        ///     ''' <remarks></remarks>
        private void subSaveEmailsToMsgs()
        {
            // Err_Jump picks which switch case runs. 0 is the normal body; the catch filter sets
            // it to the handler case, and the loop then runs again into the handler.
            int Err_Jump = 0;
            // Err_Erl holds the step marker last passed. SetProjectError stores it, so Erl() in
            // the handler reports where the failure happened; for example, a failure inside
            // FBD.ShowDialog reports 90.
            int Err_Erl = 0;
            // LErr2 turns error handling on. It becomes nonzero only after ClearProjectError, so
            // an exception before that point is not caught here and propagates to the caller.
            int LErr2 = 0;
            // LErr2Set marks that the handler has run. Once it is -1 the catch filter no longer
            // matches, so an exception raised inside the handler propagates instead of looping
            // again.
            int LErr2Set = 0;
            // The loop runs at most twice: once for the body, and once more for the handler case
            // after a caught exception. Both paths end at the break after the try.
            while (true)
            {
                try
                {
                    switch (Err_Jump)
                    {
                        case 0:
                            {
                                Err_Erl = 10;
                                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                                LErr2 = 2;
                                Err_Erl = 20;
                                // The shared item collection is emptied on every call, even when
                                // nothing is checked or the user cancels the dialog.
                                mMain.colItems.Clear();

                                Err_Erl = 30;
                                // With no checked rows, nothing further happens and no folder
                                // dialog appears.
                                if ((lvEmails.CheckedItems.Count > 0))
                                {
                                    Err_Erl = 40;
                                    // The last saved destination is preselected only if it still
                                    // exists on disk. Otherwise the dialog keeps whatever path it
                                    // already holds.
                                    if (LorsaRix.PstToEml.My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.FolderDestinationFolder))
                                    {
                                        Err_Erl = 50;
                                        FBD.SelectedPath = mMain.objUISettings.FolderDestinationFolder;
                                        Err_Erl = 60;
                                    }

                                    Err_Erl = 70;
                                    FBD.ShowNewFolderButton = true;
                                    Err_Erl = 80;
                                    FBD.Description = "Choose a destination folder from your disk where the EML files would be saved.";
                                    Err_Erl = 90;
                                    // Only OK continues. Cancel leaves the saved settings, the
                                    // global destination and the item collection untouched.
                                    if ((FBD.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                                    {
                                        Err_Erl = 100;
                                        // The chosen path goes to the helper's global destination
                                        // and to the UI settings. SaveUICommon persists the
                                        // settings, so a later call preselects this folder.
                                        LorsaRix.PstToEmlHelper.mGlobal.strPdfDestinationFolder = FBD.SelectedPath;
                                        Err_Erl = 110;
                                        mMain.objUISettings.FolderDestinationFolder = FBD.SelectedPath;
                                        Err_Erl = 120;
                                        mMain.objUISettings.SaveUICommon();
                                        Err_Erl = 130;
                                        // WorkMode, the item collection and the PST path are all
                                        // set before the progress form opens, so they are in place
                                        // when it starts.
                                        LorsaRix.PstToEmlHelper.mGlobal.WorkMode = LorsaRix.PstToEmlHelper.mGlobal.eBatchMode.BatchMode_EmailsToMsgs;
                                        Err_Erl = 140;
                                        foreach (System.Windows.Forms.ListViewItem itm in lvEmails.CheckedItems)
                                        {
                                            Err_Erl = 150;
                                            // Each checked row is added under its Name with its
                                            // Tag converted to a string, in the order the ListView
                                            // reports its checked items.
                                            mMain.colItems.Add(itm.Name, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(itm.Tag));
                                            Err_Erl = 160;
                                        }

                                        Err_Erl = 170;
                                        // The list view's own Tag supplies the path of the PST
                                        // whose emails are listed.
                                        LorsaRix.PstToEmlHelper.mGlobal.strCurrentPstPath = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(lvEmails.Tag);
                                        Err_Erl = 180;
                                        mMain.frmOutlookAlert = new fProgress();
                                        Err_Erl = 190;
                                        // The progress form is shown modally with this form as
                                        // owner, so the method returns only after it closes.
                                        mMain.frmOutlookAlert.ShowDialog(this);
                                        Err_Erl = 200;
                                    }

                                    Err_Erl = 210;
                                }

                                Err_Erl = 220;
                                break;
                            }
                        case 500:
                            {
                                // LErr2Set is set before anything else in the handler, so any
                                // exception from the reporting call itself escapes the catch
                                // filter.
                                LErr2Set = -1;
                                Err_Erl = 230;
                                // Reports the error description, the error number and Erl(), which
                                // is the step marker stored by SetProjectError, under a fixed
                                // context string.
                                LorsaRix.PstToEmlHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "MSOffice.SaveEmailsToPDFsToolStripMenuItem1_Click");
                                break;
                            }
                    }
                }
                catch (System.Exception obj) when (obj != null && (LErr2 != 0 & LErr2Set == 0))
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(obj, Err_Erl);
                    Err_Jump = 500;
                    continue;
                }

                // Normal completion and a finished handler both leave the loop here.
                break;
            }

            // After the handler has run, the recorded error is cleared from the shared VB error
            // state.
            if ((LErr2Set != 0))
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        ///     ''' When the user checks this box, we split preview mode between a left and
        ///     ''' right section (we use a split container becauses it gives nice, wide dividing
        ///     ''' bar).
        ///     ''' </summary>
        ///     ''' <param name="sender"></param>
        ///     ''' <param name="e"></param>
        ///     ''' <remarks></remarks>
        private void cbKBVertical_CheckedChanged(object sender, System.EventArgs e)
        {
            int Err_Jump = 0;
            int Err_Erl = 0;
            int LErr2 = 0;
            int LErr2Set = 0;
            while (true)
            {
                try
                {
                    switch (Err_Jump)
                    {
                        case 0:
                            {
                                Err_Erl = 10;
                                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                                LErr2 = 2;
                                Err_Erl = 20;
                                // Vertical orientation places the two preview panels side by side.
                                // This is set on every CheckedChanged, whether the box was checked
                                // or unchecked.
                                tblRight.Orientation = System.Windows.Forms.Orientation.Vertical;
                                Err_Erl = 30;
                                // The divider goes to the middle: Width over 2.0 is rounded to
                                // even, so a width of 801 gives 400.5 and then 400, while 803
                                // gives 401.5 and then 402.
                                tblRight.SplitterDistance = checked((int)System.Math.Round(tblRight.Width / 2.0d));
                                Err_Erl = 40;
                                break;
                            }
                        case 120:
                            {
                                // This case is reached only when the catch filter sets Err_Jump to
                                // 120. A failure while setting the splitter reports step 30.
                                LErr2Set = -1;
                                Err_Erl = 50;
                                LorsaRix.PstToEmlHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "MSOffice.cbKBVertical_CheckedChanged");
                                break;
                            }
                    }
                }
                catch (System.Exception obj) when (obj != null && (LErr2 != 0 & LErr2Set == 0))
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(obj, Err_Erl);
                    Err_Jump = 120;
                    continue;
                }

                break;
            }

            if ((LErr2Set != 0))
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        ///     ''' When the user checks this box, we split preview mode between a top and
        ///     ''' bottom section (we use a split container becauses it gives nice, wide dividing
        ///     ''' bar).
        ///     ''' </summary>
        ///     ''' <param name="sender"></param>
        ///     ''' <param name="e"></param>
        ///     ''' <remarks></remarks>
        private void cbKBHorizontal_CheckedChanged(object sender, System.EventArgs e)
        {
            int Err_Jump = 0;
            int Err_Erl = 0;
            int LErr2 = 0;
            int LErr2Set = 0;
            while (true)
            {
                try
                {
                    switch (Err_Jump)
                    {
                        case 0:
                            {
                                Err_Erl = 10;
                                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                                LErr2 = 2;
                                Err_Erl = 20;
                                // Horizontal orientation stacks the two preview panels top and
                                // bottom, again on every CheckedChanged.
                                tblRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
                                Err_Erl = 30;
                                // The same halving uses Height: a height of 600 puts the divider
                                // at 300, and 601 gives 300.5, which rounds to 300.
                                tblRight.SplitterDistance = checked((int)System.Math.Round(tblRight.Height / 2.0d));
                                Err_Erl = 40;
                                break;
                            }
                        case 120:
                            {
                                // Reached only through the catch below. The reported step is 20 or
                                // 30, depending on which assignment failed.
                                LErr2Set = -1;
                                Err_Erl = 50;
                                LorsaRix.PstToEmlHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "MSOffice.cbKBHorizontal_CheckedChanged");
                                break;
                            }
                    }
                }
                catch (System.Exception obj) when (obj != null && (LErr2 != 0 & LErr2Set == 0))
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(obj, Err_Erl);
                    Err_Jump = 120;
                    continue;
                }

                break;
            }

            if ((LErr2Set != 0))
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }


        /// <summary>
        ///     ''' This method processes the Listview columns so that we can
        ///     ''' sort emails by the clicked column.
        ///     ''' </summary>
        ///     ''' <param name="sender"></param>
        ///     ''' <param name="e"></param>
        ///     ''' <remarks></remarks>
        private void lvEmails_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            int Err_Jump = 0;
            int Err_Erl = 0;
            int LErr2 = 0;
            int LErr2Set = 0;
            while (true)
            {
                try
                {
                    switch (Err_Jump)
                    {
                        case 0:
                            {
                                Err_Erl = 10;
                                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                                LErr2 = 2;
                                Err_Erl = 20;
                                // The list helper takes the list view by ref, so it passes through
                                // a local and is written back afterward. m_SortingColumn is also
                                // passed by ref, which lets the helper keep the current sort
                                // column between clicks.
                                var ox = lvEmails;
                                LorsaRix.PstToEmlHelper.mListViewFunctions.lvwBooks_ColumnClick(ref ox, ref m_SortingColumn, e.Column);
                                // Writing ox back keeps lvEmails pointing at whatever the helper
                                // left in the ref argument.
                                lvEmails = ox;
                                Err_Erl = 30;
                                break;
                            }
                        case 99:
                            {
                                // Reached only through the catch, which sets Err_Jump to 99. A
                                // failure inside the sort reports step 20.
                                LErr2Set = -1;
                                Err_Erl = 40;
                                LorsaRix.PstToEmlHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "MSOffice.lvEmails_ColumnClick");
                                break;
                            }
                    }
                }
                catch (System.Exception obj) when (obj != null && (LErr2 != 0 & LErr2Set == 0))
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(obj, Err_Erl);
                    Err_Jump = 99;
                    continue;
                }

                break;
            }

            if ((LErr2Set != 0))
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        ///     ''' Close PST button
        ///     ''' </summary>
        ///     ''' <param name="sender"></param>
        ///     ''' <param name="e"></param>
        ///     ''' <remarks></remarks>
        private void cmdClosePst_Click(object sender, System.EventArgs e)
        {
            int Err_Jump = 0;
            int Err_Erl = 0;
            int LErr2 = 0;
            int LErr2Set = 0;
            while (true)
            {
                try
                {
                    switch (Err_Jump)
                    {
                        case 0:
                            {
                                Err_Erl = 10;
                                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                                LErr2 = 2;
                                Err_Erl = 20;
                                System.Windows.Forms.TreeNode objNodeRoot = null;
                                Err_Erl = 30;
                                string strKey = "";
                                Err_Erl = 40;
                                // The selected node can be a PST root or any folder beneath it.
                                objNodeRoot = tvFolders.SelectedNode;
                                Err_Erl = 50;
                                // Nothing happens without a selection or without a current
                                // Redemption session.
                                if ((objNodeRoot != null))
                                {
                                    Err_Erl = 60;
                                    if ((LorsaRix.PstToEmlHelper.mRedemption.objRdoSession != null))
                                    {
                                        Err_Erl = 70;
                                        // For a child node, the PST path is read from its Tag and
                                        // the node is swapped for its root, so the whole PST
                                        // branch is removed below rather than one folder.
                                        if ((objNodeRoot.Parent != null))
                                        {
                                            Err_Erl = 80;
                                            strKey = mMain.GetPstFilePathFromTag(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(objNodeRoot.Tag));
                                            Err_Erl = 90;
                                            objNodeRoot = FindRootNode(objNodeRoot);
                                            Err_Erl = 100;
                                        }
                                        else
                                        {
                                            Err_Erl = 110;
                                            // A root node's Name is the key under which its
                                            // session is stored in the session collection.
                                            strKey = objNodeRoot.Name;
                                            Err_Erl = 120;
                                        }

                                        Err_Erl = 130;
                                        // An empty key skips removing the session, but the node is
                                        // still removed and the labels are still reset.
                                        if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strKey, "", false) != 0))
                                        {
                                            Err_Erl = 140;
                                            // The current session reference is dropped before its
                                            // entry leaves the collection, so no current session
                                            // remains after a close.
                                            LorsaRix.PstToEmlHelper.mRedemption.objRdoSession = null;
                                            Err_Erl = 150;
                                            LorsaRix.PstToEmlHelper.mRedemption.objRdoSessionCollection.Remove(strKey);
                                            Err_Erl = 160;
                                        } // remove

                                        Err_Erl = 170;
                                        // Removing the root drops the whole PST branch. The count
                                        // label then shows the remaining top-level nodes; for
                                        // example, closing one of three opened PSTs shows "PSTs
                                        // Opened: 2".
                                        objNodeRoot.Remove();
                                        Err_Erl = 180;
                                        lvEmails.Items.Clear();
                                        Err_Erl = 190;
                                        lblFolderName.Text = "";
                                        lblActiveFolder.Text = "Active Folder:";
                                        lblPSTsOpened.Text = "PSTs Opened: " + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(tvFolders.Nodes.Count);
                                        Err_Erl = 200;
                                        // Resets the preview pane after the list view has been
                                        // cleared.
                                        resetEmailPreview();
                                        Err_Erl = 210;
                                    }

                                    Err_Erl = 220;
                                }

                                Err_Erl = 230;
                                // Clears the local reference. The node itself was already detached
                                // from the tree above.
                                objNodeRoot = null;
                                Err_Erl = 240;
                                break;
                            }
                        case 368:
                            {
                                LErr2Set = -1;
                                Err_Erl = 250;
                                // Reached only through the catch, which sets Err_Jump to 368.
                                LorsaRix.PstToEmlHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "MSOffice.cmdClosePst_Click");
                                break;
                            }
                    }
                }
                catch (System.Exception obj) when (obj != null && (LErr2 != 0 & LErr2Set == 0))
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(obj, Err_Erl);
                    Err_Jump = 368;
                    continue;
                }

                break;
            }

            if ((LErr2Set != 0))
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        ///     ''' Cancels loading of a folder from PST on disk.
        ///     ''' </summary>
        ///     ''' <param name="sender"></param>
        ///     ''' <param name="e"></param>
        ///     ''' <remarks></remarks>
        private void cbCancelLoading_ButtonClick(object sender, System.EventArgs e)
        {
            // Only raises the shared flag. This handler stops nothing itself; the code that reads
            // blnCancelLoading decides what happens next.
            blnCancelLoading = true;
        }

        /// <summary>
        ///     ''' Show user the "About" form.
        ///     ''' </summary>
        ///     ''' <param name="sender"></param>
        ///     ''' <param name="e"></param>
        ///     ''' <remarks></remarks>
        private void AboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // A licensing object is built from the product values and trial days. CheckLicense
            // runs before AdditionalInfo is read and passed to the About form, which is shown
            // modally with this form as owner.
            var objLib = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty) { TrialDays = _trialDays };
            objLib.CheckLicense();
            new LorsaRix.Common.Gui.frmAbout(_productName, _formCaption, _companyName, _webSite, "info@vendor.example", "support@vendor.example", objLib.AdditionalInfo) { }.ShowDialog(this);
        }

        /// <summary>
        ///     ''' Goto product website link
        ///     ''' </summary>
        ///     ''' <param name="sender"></param>
        ///     ''' <param name="e"></param>
        ///     ''' <remarks></remarks>
        private void ProductWebsiteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            LorsaRix.PstToEmlHelper.mUrl.ProductUrl();
        }

        /// <summary>
        ///     ''' Goto Products page (Knowledgebase)
        ///     ''' </summary>
        ///     ''' <param name="sender"></param>
        ///     ''' <param name="e"></param>
        ///     ''' <remarks></remarks>
        private void FAQsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            LorsaRix.PstToEmlHelper.mUrl.KnowledgeBaseUrl();
        }

        /// <summary>
        ///     ''' Check support subscription validty
        ///     ''' </summary>
        ///     ''' <param name="sender"></param>
        ///     ''' <param name="e"></param>
        ///     ''' <remarks></remarks>
        private void CheckSupportValidityToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            LorsaRix.PstToEmlHelper.mLicense.subCheckSupportSubscription();
        }


        /// <summary>
        ///     ''' License Info
        ///     ''' </summary>
        ///     ''' <param name="sender"></param>
        ///     ''' <param name="e"></param>
        ///     ''' <remarks></remarks>
        private void LicenseInformationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // A new licensing object with the same product values and trial days is handed to the
            // registration form, shown modally.
            var objLib = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty) { TrialDays = _trialDays };
            new LorsaRix.Common.Gui.frmRegistration(objLib) { }.ShowDialog(this);
        }

        /// <summary>
        ///     ''' Displays application help - Shows the PDF manual for product.
        ///     ''' </summary>
        ///     ''' <param name="sender"></param>
        ///     ''' <param name="e"></param>
        ///     ''' <remarks></remarks>
        private void HelpManualToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            mMain.OpenHelpPDFFile();
        }


        /// <summary>
        ///     ''' Opens filter dialog
        ///     ''' </summary>
        ///     ''' <param name="sender"></param>
        ///     ''' <param name="e"></param>
        ///     ''' <remarks></remarks>
        private void cbFilterPst_Click(object sender, System.EventArgs e)
        {
            int Err_Jump = 0;
            int Err_Erl = 0;
            int LErr2 = 0;
            int LErr2Set = 0;
            while (true)
            {
                try
                {
                    switch (Err_Jump)
                    {
                        case 0:
                            {
                                Err_Erl = 10;
                                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                                LErr2 = 2;
                                Err_Erl = 20;
                                // The dialog is filled from the shared filter data, so it reopens
                                // showing the criteria that were last stored.
                                var objFilter = new frmFilters();
                                Err_Erl = 30;
                                Err_Erl = 40;
                                // setCaptions runs before any field is filled from the stored
                                // data.
                                objFilter.setCaptions();
                                Err_Erl = 50;
                                var objF = objFilter;
                                Err_Erl = 60;
                                objF.tbKeywords.Text = mMain.enFilterData.fKeyword;
                                Err_Erl = 70;
                                // fIn is stored as a combo index, not as text, and is restored by
                                // index.
                                objF.cmbIn.SelectedIndex = mMain.enFilterData.fIn;
                                Err_Erl = 80;
                                objF.tbFrom.Text = mMain.enFilterData.fFrom;
                                Err_Erl = 90;
                                objF.tbTo.Text = mMain.enFilterData.fTo;
                                Err_Erl = 100;
                                objF.cmbTime.Text = mMain.enFilterData.fTime;
                                Err_Erl = 110;
                                objF.cmbTimeValue.Text = mMain.enFilterData.fTimeValue;
                                Err_Erl = 120;
                                // Stored dates go into the pickers only when IsValidDate accepts
                                // them. Otherwise the pickers keep the values the dialog gave
                                // them.
                                if (LorsaRix.PstToEmlHelper.mFileHandling.IsValidDate(mMain.enFilterData.dteStartDate))
                                {
                                    Err_Erl = 130;
                                    objF.dtStart.Value = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(LorsaRix.PstToEmlHelper.mFunctions.fNZ(mMain.enFilterData.dteStartDate, Microsoft.VisualBasic.VariantType.Date));
                                    Err_Erl = 140;
                                }

                                Err_Erl = 150;
                                if (LorsaRix.PstToEmlHelper.mFileHandling.IsValidDate(mMain.enFilterData.dteEndDate))
                                {
                                    Err_Erl = 160;
                                    objF.dtEnd.Value = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(LorsaRix.PstToEmlHelper.mFunctions.fNZ(mMain.enFilterData.dteEndDate, Microsoft.VisualBasic.VariantType.Date));
                                    Err_Erl = 170;
                                }

                                Err_Erl = 180;
                                // Only the alias is released. objFilter still holds the dialog for
                                // ShowDialog and for reading the results back.
                                objF = null;
                                Err_Erl = 190;
                                // The result decides the outcome: OK stores new criteria and
                                // applies them, Abort clears the filter, and any other result
                                // changes nothing.
                                var dr = objFilter.ShowDialog();
                                Err_Erl = 200;
                                switch (dr)
                                {
                                    case System.Windows.Forms.DialogResult.OK:
                                        {
                                            Err_Erl = 210;
                                            // A fresh filter record replaces the old one before
                                            // the fields are copied back, so any field not copied
                                            // here starts from its default.
                                            mMain.enFilterData = new mMain.structFilterData();
                                            Err_Erl = 220;
                                            var objF1 = objFilter;
                                            Err_Erl = 230;
                                            mMain.enFilterData.fKeyword = objF1.tbKeywords.Text;
                                            Err_Erl = 240;
                                            mMain.enFilterData.fIn = objF1.cmbIn.SelectedIndex;
                                            Err_Erl = 250;
                                            mMain.enFilterData.fFrom = objF1.tbFrom.Text;
                                            Err_Erl = 260;
                                            mMain.enFilterData.fTo = objF1.tbTo.Text;
                                            Err_Erl = 270;
                                            mMain.enFilterData.fTime = objF1.cmbTime.Text;
                                            Err_Erl = 280;
                                            mMain.enFilterData.fTimeValue = objF1.cmbTimeValue.Text;
                                            Err_Erl = 290;
                                            // Both dates are stored as they are. On the next open,
                                            // IsValidDate decides whether they go back into the
                                            // pickers.
                                            mMain.enFilterData.dteStartDate = objF1.dtStart.Value;
                                            Err_Erl = 300;
                                            mMain.enFilterData.dteEndDate = objF1.dtEnd.Value;
                                            Err_Erl = 310;
                                            objF1 = null;
                                            Err_Erl = 320;
                                            // GetSQL runs only after the new filter data is
                                            // stored. The string it returns goes into Sql, which
                                            // ApplyFilterToTreeView and its child walk read.
                                            Sql = mFilter.GetSQL();
                                            Err_Erl = 330;
                                            // The button image and the label switch to their
                                            // filter-applied state before the tree is recounted.
                                            cbFilterPst.Image = il16.Images["filter_applied"];
                                            Err_Erl = 340;
                                            lblFilter.Text = LorsaRix.PstToEmlHelper.mGlobal.CONST_FILTER_APPLIED;
                                            Err_Erl = 350;
                                            ApplyFilterToTreeView();
                                            Err_Erl = 360;
                                            break;
                                        }

                                    case System.Windows.Forms.DialogResult.Abort:
                                        {
                                            Err_Erl = 370;
                                            // Abort from the dialog takes the same path as the
                                            // Remove Filter button.
                                            RemoveFilter();
                                            Err_Erl = 380;
                                            break;
                                        }
                                }

                                Err_Erl = 390;
                                objFilter = null;
                                Err_Erl = 400;
                                break;
                            }
                        case 854:
                            {
                                LErr2Set = -1;
                                Err_Erl = 410;
                                // Reached only through the catch, which sets Err_Jump to 854. A
                                // failure in the tree recount itself is reported by
                                // ApplyFilterToTreeView's own handler, not here.
                                LorsaRix.PstToEmlHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "frmShellOptions.cbFilterPst_Click");
                                break;
                            }
                    }
                }
                catch (System.Exception obj) when (obj != null && (LErr2 != 0 & LErr2Set == 0))
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(obj, Err_Erl);
                    Err_Jump = 854;
                    continue;
                }

                break;
            }

            if ((LErr2Set != 0))
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        ///     ''' Clears the filter and reapplies it to TreeView
        ///     ''' </summary>
        ///     ''' <remarks></remarks>
        private void RemoveFilter()
        {
            int Err_Jump = 0;
            int Err_Erl = 0;
            int LErr2 = 0;
            int LErr2Set = 0;
            while (true)
            {
                try
                {
                    switch (Err_Jump)
                    {
                        case 0:
                            {
                                Err_Erl = 10;
                                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                                LErr2 = 2;
                                Err_Erl = 20;
                                // An empty Sql is what the child walk and the background colour
                                // treat as "no filter".
                                Sql = "";
                                Err_Erl = 30;
                                // Resetting the filter data makes the dialog reopen with default
                                // values.
                                mMain.enFilterData = new mMain.structFilterData();
                                Err_Erl = 40;
                                lblFilter.Text = LorsaRix.PstToEmlHelper.mGlobal.CONST_NO_FILTER;
                                Err_Erl = 50;
                                cbFilterPst.Image = il16.Images["filter"];
                                Err_Erl = 60;
                                // The recount runs after Sql is emptied, so node labels revert to
                                // showing only the total count.
                                ApplyFilterToTreeView();
                                Err_Erl = 70;
                                break;
                            }
                        case 155:
                            {
                                LErr2Set = -1;
                                Err_Erl = 80;
                                LorsaRix.PstToEmlHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "frmShellOptions.cbRemoveFilter_Click");
                                break;
                            }
                    }
                }
                catch (System.Exception obj) when (obj != null && (LErr2 != 0 & LErr2Set == 0))
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(obj, Err_Erl);
                    Err_Jump = 155;
                    continue;
                }

                break;
            }

            if ((LErr2Set != 0))
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }


        /// <summary>
        ///     ''' Remove filter and give full listing of open PST
        ///     ''' </summary>
        ///     ''' <param name="sender"></param>
        ///     ''' <param name="e"></param>
        ///     ''' <remarks></remarks>
        private void cbRemoveFilter_Click(object sender, System.EventArgs e)
        {
            // Shares RemoveFilter with the Abort result of the filter dialog.
            RemoveFilter();
        }

        private void ApplyFilterToTreeView()
        {
            int Err_Jump = 0;
            int Err_Erl = 0;
            int LErr2 = 0;
            int LErr2Set = 0;
            while (true)
            {
                try
                {
                    switch (Err_Jump)
                    {
                        case 0:
                            {
                                Err_Erl = 10;
                                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                                LErr2 = 2;
                                Err_Erl = 20;
                                string strKey = "";
                                Err_Erl = 30;
                                int intCntr = 0;
                                Err_Erl = 40;
                                // The progress bar counts top-level nodes: with three PSTs open,
                                // Maximum is 3 and Value steps through 1, 2 and 3.
                                pbLoadingFolder.Maximum = tvFolders.Nodes.Count;
                                Err_Erl = 50;
                                pbLoadingFolder.Visible = true;
                                Err_Erl = 60;
                                // With no nodes the loop is skipped, but the selected-node refresh
                                // and the background colour still run.
                                if ((tvFolders.Nodes.Count > 0))
                                {
                                    Err_Erl = 70;
                                    foreach (System.Windows.Forms.TreeNode objNodeRoot in tvFolders.Nodes)
                                    {
                                        Err_Erl = 80;
                                        intCntr = checked(intCntr + 1);
                                        Err_Erl = 90;
                                        pbLoadingFolder.Value = intCntr;
                                        Err_Erl = 100;
                                        strKey = objNodeRoot.Name;
                                        Err_Erl = 110;
                                        // Each root's Name selects its session from the collection
                                        // and makes it current, because the child walk resolves
                                        // folder paths through the current session. The last
                                        // root's session stays current afterwards.
                                        LorsaRix.PstToEmlHelper.mRedemption.objRdoSession = (Redemption.RDOSession)LorsaRix.PstToEmlHelper.mRedemption.objRdoSessionCollection[strKey];
                                        Err_Erl = 120;
                                        // A root with no child folders is counted on the progress
                                        // bar but not walked.
                                        if ((objNodeRoot.Nodes.Count > 0))
                                        {
                                            Err_Erl = 130;
                                            ApplyFilterToTreeViewChild(objNodeRoot);
                                            Err_Erl = 140;
                                        }

                                        Err_Erl = 150;
                                    }

                                    Err_Erl = 160;
                                }

                                Err_Erl = 170;
                                if ((tvFolders.SelectedNode != null))
                                {
                                    Err_Erl = 180;
                                    // After the counts change, the selected folder is passed to
                                    // ListEmailsInLV again.
                                    ListEmailsInLV(tvFolders.SelectedNode);
                                    Err_Erl = 190;
                                }

                                Err_Erl = 200;
                                // The background shows the filter state: White when Sql is empty,
                                // Honeydew otherwise.
                                if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Sql, "", false) == 0))
                                {
                                    Err_Erl = 210;
                                    tvFolders.BackColor = System.Drawing.Color.White;
                                    Err_Erl = 220;
                                }
                                else
                                {
                                    Err_Erl = 230;
                                    tvFolders.BackColor = System.Drawing.Color.Honeydew;
                                    Err_Erl = 240;
                                }

                                Err_Erl = 250;
                                pbLoadingFolder.Visible = false;
                                Err_Erl = 260;
                                break;
                            }
                        case 533:
                            {
                                LErr2Set = -1;
                                Err_Erl = 270;
                                // Reached only through the catch, which sets Err_Jump to 533.
                                LorsaRix.PstToEmlHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "frmShellOptions.ApplyFilterToTreeView");
                                break;
                            }
                    }
                }
                catch (System.Exception obj) when (obj != null && (LErr2 != 0 & LErr2Set == 0))
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(obj, Err_Erl);
                    Err_Jump = 533;
                    continue;
                }

                break;
            }

            if ((LErr2Set != 0))
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Walks the children of a node depth first. It resolves each folder through the current
        /// Redemption session and rewrites the node's label with item counts.
        /// </summary>
        private void ApplyFilterToTreeViewChild(System.Windows.Forms.TreeNode objNodeParent)
        {
            int Err_Jump = 0;
            int Err_Erl = 0;
            int LErr2 = 0;
            int LErr2Set = 0;
            while (true)
            {
                try
                {
                    switch (Err_Jump)
                    {
                        case 0:
                            {
                                Err_Erl = 10;
                                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                                LErr2 = 2;
                                Err_Erl = 20;
                                string strKey = "";
                                Err_Erl = 30;
                                Redemption.RDOFolder objRdoTargetFolder = null;
                                Err_Erl = 40;
                                Redemption.RDOItems objItems = null;
                                Err_Erl = 50;
                                int intCnts = 0;
                                Err_Erl = 60;
                                int intTotal = 0;
                                Err_Erl = 70;
                                foreach (System.Windows.Forms.TreeNode objNodeRoot in objNodeParent.Nodes)
                                {
                                    Err_Erl = 80;
                                    // The folder path is read from the node's Tag and resolved in
                                    // the session that ApplyFilterToTreeView made current.
                                    strKey = mMain.GetPstFolderPathFromTag(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(objNodeRoot.Tag));
                                    Err_Erl = 90;
                                    objRdoTargetFolder = LorsaRix.PstToEmlHelper.mRedemption.objRdoSession.GetFolderFromPath(strKey);
                                    Err_Erl = 100;
                                    // If the lookup yields null, the label stays as it was, yet
                                    // the node's children are still walked below.
                                    if ((objRdoTargetFolder != null))
                                    {
                                        Err_Erl = 110;
                                        // The total is taken before any restriction, so it always
                                        // counts every item in the folder.
                                        intTotal = objRdoTargetFolder.Items.Count;
                                        Err_Erl = 120;
                                        if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Sql, "", false) != 0))
                                        {
                                            Err_Erl = 130;
                                            // Restrict applies Sql to the folder's items. The
                                            // label shows matches over total; for example, 12
                                            // matches out of 340 items reads "Inbox (12/340)".
                                            objItems = objRdoTargetFolder.Items.Restrict(Sql);
                                            Err_Erl = 140;
                                            intCnts = objItems.Count;
                                            Err_Erl = 150;
                                            objNodeRoot.Text = objRdoTargetFolder.Name + " (" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(intCnts) + "/" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(intTotal) + ")";
                                            Err_Erl = 160;
                                        }
                                        else
                                        {
                                            Err_Erl = 170;
                                            // Without a filter, only the total appears, as in
                                            // "Inbox (340)".
                                            objNodeRoot.Text = objRdoTargetFolder.Name + " (" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(intTotal) + ")";
                                            Err_Erl = 180;
                                        }

                                        Err_Erl = 190;
                                    }

                                    Err_Erl = 200;
                                    objRdoTargetFolder = null;
                                    Err_Erl = 210;
                                    if ((objNodeRoot.Nodes.Count > 0))
                                    {
                                        Err_Erl = 220;
                                        // Recursion reaches any depth. An exception at a deeper
                                        // level is reported by that level's own handler, and the
                                        // walk then goes on with the next sibling at the level
                                        // above.
                                        ApplyFilterToTreeViewChild(objNodeRoot);
                                        Err_Erl = 230;
                                    }

                                    Err_Erl = 240;
                                }

                                Err_Erl = 250;
                                // Releases the last folder reference before the method leaves.
                                objRdoTargetFolder = null;
                                Err_Erl = 260;
                                break;
                            }
                        case 533:
                            {
                                LErr2Set = -1;
                                Err_Erl = 270;
                                // Reached only through the catch, which sets Err_Jump to 533. Each
                                // recursive call has its own copy of these locals.
                                LorsaRix.PstToEmlHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "frmShellOptions.ApplyFilterToTreeViewChild");
                                break;
                            }
                    }
                }
                catch (System.Exception obj) when (obj != null && (LErr2 != 0 & LErr2Set == 0))
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(obj, Err_Erl);
                    Err_Jump = 533;
                    continue;
                }

                break;
            }

            if ((LErr2Set != 0))
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        private void lvEmails_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        ///     ''' Prints the preview of an open EMAIL
        ///     ''' </summary>
        ///     ''' <param name="sender"></param>
        ///     ''' <param name="e"></param>
        ///     ''' <remarks></remarks>
        private void cmdPrint_Click(object sender, System.EventArgs e)
        {
            int Err_Jump = 0;
            int Err_Erl = 0;
            int LErr2 = 0;
            int LErr2Set = 0;
            while (true)
            {
                try
                {
                    switch (Err_Jump)
                    {
                        case 0:
                            {
                                Err_Erl = 10;
                                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                                LErr2 = 2;
                                // Hands printing to the preview browser's print dialog. A failure
                                // here reports step 10, the last marker set before this call.
                                wbPreview.ShowPrintDialog();
                                Err_Erl = 150;
                                break;
                            }
                        case 79:
                            {
                                LErr2Set = -1;
                                Err_Erl = 160;
                                // Reached only through the catch, which sets Err_Jump to 79.
                                LorsaRix.PstToEmlHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "cmdPrint_Click");
                                break;
                            }
                    }
                }
                catch (System.Exception obj) when (obj != null && (LErr2 != 0 & LErr2Set == 0))
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(obj, Err_Erl);
                    Err_Jump = 79;
                    continue;
                }

                break;
            }

            if ((LErr2Set != 0))
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }
    }
}
#pragma warning restore 1591
