/*
 * Lets the user pick one or more PST files and adds each one to the folder tree. The click handler
 * passes each selected path that exists on disk to LoadPST. LoadPST skips paths already in the
 * helper module's session collection, logs on to the store, and lists its top-level folders under
 * a new root node, handing subfolders to ScanFolders. Folder labels show item counts, or the
 * restricted count over the total when Sql is non-empty. Errors in either method go to the global
 * error handler, tagged with a label naming the method.
 */
using System;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace LorsaRix.PstToPdf
{
    public partial class fMain : Form
    {
        private void cmdOpen_Click(object sender, EventArgs e)
        {
            try
            {
                string[] sFileNames = OpenFileFromDisk("PST File (*.pst)|*.pst");
                // A null or empty selection ends the handler without loading anything.
                if (sFileNames is null)
                    return;
                if (sFileNames.Count() == 0)
                    return;
                foreach (string sFile in sFileNames)
                {
                    // Paths that no longer exist are skipped silently rather than raising an
                    // error.
                    if (My.MyProject.Computer.FileSystem.FileExists(sFile))
                        LoadPST(sFile);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Any exception from the dialog or from a load is reported here, so the remaining
                // selected files are not loaded.
                LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.cmdOpen_Click");
                ProjectData.ClearProjectError();
            }

        }

        private void LoadPST(string strPSTFilePath)
        {
            try
            {
                dynamic objRdoSession = null;
                TreeNode objTNPST = null;
                dynamic objRdoStore = null;
                TreeNode objTNFolder = null;
                int intTotalItems = 0;
                string strName = "";
                int intIndex = 0;
                int intFolderCount = 0;
                int intRestrictedCount = 0;
                dynamic objFolder = null;
                object objRestrictedItems = null;
                string strFullFolderPath = "";
                string strIconForMapiItemType = "";

                // See if already opened

                if (LorsaRix.PstToPdfHelper.mRedemption.objRdoSessionCollection.Contains(strPSTFilePath))
                    return;
                LorsaRix.PstToPdfHelper.mRedemption.objRdoSession = null;
                if (!My.MyProject.Computer.FileSystem.FileExists(strPSTFilePath))
                    return;

                // Open session if not already open

                objRdoSession = null;
                // The logon below goes through the shared session field. It is cleared before the
                // file check so that a stale session is not used.
                LorsaRix.PstToPdfHelper.mRedemption.StartRdoSession();
                try
                {
                    // A failed logon is swallowed and leaves objRdoSession null, so the block
                    // below is skipped and the PST is neither recorded nor shown.
                    objRdoSession = ((dynamic)LorsaRix.PstToPdfHelper.mRedemption.objRdoSession).LogonPstStore(strPSTFilePath);
                }
                catch (Exception)
                {
                }

                if (objRdoSession is object)
                {
                    var argExpression = Information.Err();
                    argExpression.Clear();
                    // The path is recorded as soon as the logon succeeds, before the folders are
                    // read, so a later failure still leaves the PST marked as opened.
                    LorsaRix.PstToPdfHelper.mRedemption.objRdoSessionCollection.Add(LorsaRix.PstToPdfHelper.mRedemption.objRdoSession, strPSTFilePath);

                    //-----------------------------------

                    // Get the root folder for the PST
                    objRdoStore = null;
                    objRdoStore = objRdoSession.IPMRootFolder;                       // can generate an error if a corrupt PST

                    objTNPST = null;
                    objTNFolder = null;
                    intTotalItems = 0;
                    strName = "";
                    intIndex = 0;
                    intFolderCount = 0;
                    intRestrictedCount = 0;
                    objFolder = null;
                    objRestrictedItems = null;
                    strFullFolderPath = "";
                    strIconForMapiItemType = "";

                    // Add the first node (PST)
                    objTNPST = tvFolders.Nodes.Add(strPSTFilePath, LorsaRix.PstToPdfHelper.mFileHandling.fncGetFileName(strPSTFilePath) + " (" + LorsaRix.PstToPdfHelper.mFileHandling.fncGetFolderPath(strPSTFilePath) + ")", "pst");
                    objTNPST.Tag = LorsaRix.PstToPdfHelper.mFileHandling.fncGetFileName(strPSTFilePath);
                    // New nodes take their checked state from the folder list checkbox. Each
                    // folder node below does the same.
                    objTNPST.Checked = lblFoldersList.Checked;

                    // Only top-level folders drive the progress bar. Subfolders scanned by
                    // ScanFolders do not advance it.
                    intTotalItems = Conversions.ToInteger(objRdoStore.Folders.Count);

                    // Prepare loading
                    pbLoadingFolder.Maximum = intTotalItems;
                    lblLoadingFolder.Visible = true;
                    cbCancelLoading.Visible = true;
                    pbLoadingFolder.Visible = true;

                    // Add all Folders to the tree
                    foreach (object currentObjFolder in objRdoStore.Folders)
                    {
                        objFolder = currentObjFolder;
                        // The checked addition throws on overflow, which the outer catch reports.
                        intIndex = checked(intIndex + 1);
                        pbLoadingFolder.Value = intIndex;
                        strIconForMapiItemType = getIconForMapiItemType(Conversions.ToInteger(objFolder.DefaultItemType));
                        strName = "";

                        // can generate an error if a corrupt PST, so try up to three times
                        try
                        {
                            // If all three reads fail, strName stays empty and the folder gets no
                            // node.
                            strName = Conversions.ToString(objFolder.FolderPath);
                        }
                        catch (Exception)
                        {
                            try
                            {
                                strName = Conversions.ToString(objFolder.FolderPath);
                            }
                            catch (Exception)
                            {
                                try
                                {
                                    strName = Conversions.ToString(objFolder.FolderPath);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        if (Operators.CompareString(strName, "", false) != 0)
                        {
                            intFolderCount = Conversions.ToInteger(objFolder.Items.Count);
                            if (Operators.CompareString(Sql, "", false) != 0)
                            {
                                objRestrictedItems = objFolder.Items.Restrict(Sql);
                                intRestrictedCount = Conversions.ToInteger(((dynamic)objRestrictedItems).Count);
                                // For example, with 10 items of which 3 match Sql, the label reads
                                // "Inbox (3/10)".
                                strFullFolderPath = Conversions.ToString(objFolder.Name + " (" + intRestrictedCount + "/" + intFolderCount + ")");
                            }
                            else
                            {
                                strFullFolderPath = Conversions.ToString(objFolder.Name + " (" + intFolderCount + ")");
                            }

                            // The node key is the folder's EntryID, and the image key follows its
                            // default item type.
                            objTNFolder = objTNPST.Nodes.Add(Conversions.ToString(objFolder.EntryID), strFullFolderPath, strIconForMapiItemType);
                            // The tag holds the PST path, folder name, folder path and store ID,
                            // each followed by a pipe, including the last.
                            objTNFolder.Tag = strPSTFilePath + "|" + objFolder.Name + "|" + strName + "|" + objFolder.StoreID + "|";
                            objTNFolder.Checked = lblFoldersList.Checked;

                            // Add the subfolders
                            if (Conversions.ToInteger(objFolder.Folders.Count) > 0)
                                ScanFolders(ref objTNFolder, (object)objFolder, strPSTFilePath);
                        }

                        // The restricted item collection is released on every pass, including when
                        // no restriction was made.
                        LorsaRix.PstToPdfHelper.mRedemption.ReleaseCOM(ref objRestrictedItems, true);
                        objRestrictedItems = null;
                    }

                    // Hide loading elements
                    lblLoadingFolder.Visible = false;
                    cbCancelLoading.Visible = false;
                    pbLoadingFolder.Visible = false;

                    // Expand
                    objTNPST.ExpandAll();

                    // Update the count of PSTs
                    objTNFolder = null;
                    intFolderCount = 0;
                    // Each opened PST adds one top-level node, so counting the root nodes gives
                    // the number of PSTs opened.
                    foreach (TreeNode currentObjTNFolder in tvFolders.Nodes)
                    {
                        objTNFolder = currentObjTNFolder;
                        intFolderCount = checked(intFolderCount + 1);
                    }

                    lblPSTsOpened.Text = "PSTs Opened: " + Conversions.ToString(intFolderCount);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Errors here, such as from a corrupt store's root folder, abandon this PST. Any
                // progress controls already shown stay visible.
                LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.LoadPST");
                ProjectData.ClearProjectError();
            }
        }
    }
}
