using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using static Microsoft.VisualBasic.Information;

namespace LorsaRix.PstToEml
{
    public partial class fMain : System.Windows.Forms.Form
    {
        // START BLOCK - ALL OTHER FUNCTIONS

        private void cmdOpen_Click(object sender, EventArgs e)
        {
            try
            {
                string[] arrPSTs = null;
                string strPSTFilePath = "";
                arrPSTs = OpenFileFromDisk("PST File (*.pst)|*.pst");
                if (arrPSTs != null)
                {
                    if (arrPSTs.Count() != 0)
                    {
                        foreach (var currentStrPSTFilePath in arrPSTs)
                        {
                            strPSTFilePath = currentStrPSTFilePath;
                            if (My.MyProject.Computer.FileSystem.FileExists(strPSTFilePath))
                            {
                                LoadPST(strPSTFilePath);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                LorsaRix.PstToEmlHelper.mErrorHandling.subGlobalErrorHandler( Err().Description, Err().Number, Erl(), "FileOI.cmdOpen_Click");
                ProjectData.ClearProjectError();
            }
        }

        private void LoadPST(string strPSTFilePath)
        {
            Redemption.RDOItems objRdoItems;
            Redemption.RDOStore objStore;
            Redemption.RDOFolder objRootFolder;
            TreeNode objPSTNode;
            TreeNode objFolderNode;

            int intTotalItemsCount;
            string strFolderName;
            int intRestrictedItemsCount;
            string strFolderType;
            int intFolderNumber;
            int intTotalFoldersCount;

            objRdoItems = null;

            objStore = null;

            objRootFolder = null;

            objPSTNode = null;

            objFolderNode = null;

            intTotalItemsCount = 0;
            strFolderName = "";
            intRestrictedItemsCount = 0;
            strFolderType = "";
            intFolderNumber = 0;
            intTotalFoldersCount = 0;

            try
            {
                if (LorsaRix.PstToEmlHelper.mRedemption.objRdoSessionCollection.Contains(strPSTFilePath))
                {
                    return;
                }

                LorsaRix.PstToEmlHelper.mRedemption.objRdoSession = null;

                if (!My.MyProject.Computer.FileSystem.FileExists(strPSTFilePath))
                {
                    return;
                }

                objStore = null;
                // [2.2.2.0] Initialise object to null

                LorsaRix.PstToEmlHelper.mRedemption.StartRdoSession();


                // Try To open the PST as a new store of the session

                Err().Clear();

                try
                {
                    objStore = (Redemption.RDOStore)((Redemption.IRDOSession)LorsaRix.PstToEmlHelper.mRedemption.objRdoSession).LogonPstStore(strPSTFilePath, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                }
                catch (Exception exLogon)
                {
                    ProjectData.SetProjectError(exLogon);
                }

                if (objStore == null)
                {
                    return;
                }

                Err().Clear();
                // [1.0.1003.0] Checks if given password is wrong


                // Add Store To Session Collection
                LorsaRix.PstToEmlHelper.mRedemption.objRdoSessionCollection.Add(LorsaRix.PstToEmlHelper.mRedemption.objRdoSession, strPSTFilePath, null, null);


                // Retieve The Root Folder From The New Store
                objRootFolder = objStore.IPMRootFolder;

                // LIST THE FOLDERS

                // Declaring treenodes just for this function
                objPSTNode = null;
                objFolderNode = null;

                intTotalItemsCount = 0;
                strFolderName = "";
                intRestrictedItemsCount = 0;
                objRdoItems = null;

                // Add The PST To The Treeview
                objPSTNode = tvFolders.Nodes.Add(strPSTFilePath, LorsaRix.PstToEmlHelper.mFileHandling.fncGetFileName(strPSTFilePath) + " (" + LorsaRix.PstToEmlHelper.mFileHandling.fncGetFolderPath(strPSTFilePath) + ")", "pst");
                objPSTNode.Tag = LorsaRix.PstToEmlHelper.mFileHandling.fncGetFileName(strPSTFilePath); // [V9.0] Store PST Name, for convenience purposes in "ExtractEmailFromLV" sub
                objPSTNode.Checked = lblFoldersList.Checked; // [0.0.9038.0] Initialize checkboxes to current item

                intTotalFoldersCount = objRootFolder.Folders.Count;
                pbLoadingFolder.Maximum = intTotalFoldersCount;
                lblLoadingFolder.Visible = true;
                cbCancelLoading.Visible = true;
                pbLoadingFolder.Visible = true;

                // Iterate Through Folders
                foreach (Redemption.RDOFolder2 objFolder in objRootFolder.Folders)
                {
                    intFolderNumber++;

                    pbLoadingFolder.Value = intFolderNumber;

                    strFolderType = getIconForMapiItemType(objFolder.DefaultItemType);

                    strFolderName = "";

                    Err().Clear();

                    try
                    {
                        strFolderName = objFolder.FolderPath;
                    }
                    catch (Exception exFirstPath)
                    {
                        ProjectData.SetProjectError(exFirstPath);
                    }

                    if (Err().Number != 0)
                    {
                        Err().Clear();

                        try
                        {
                            strFolderName = objFolder.FolderPath;
                        }
                        catch (Exception exSecondPath)
                        {
                            ProjectData.SetProjectError(exSecondPath);
                        }

                        if (Err().Number != 0)
                        {
                            Err().Clear();
                            try
                            {
                                strFolderName = objFolder.FolderPath;
                            }
                            catch (Exception exThirdPath)
                            {
                                ProjectData.SetProjectError(exThirdPath);
                            }
                            Err().Clear();
                        }
                    }

                    if (!string.IsNullOrEmpty(strFolderName)) // [V9.0] Could be not necessary now
                    {
                        intTotalItemsCount = objFolder.Items.Count;

                        // [V9.0] Works but is really slow
                        if (!string.IsNullOrEmpty(Sql))
                        {
                            objRdoItems = objFolder.Items.Restrict(Sql);
                            intRestrictedItemsCount = objRdoItems.Count;
                            strFolderName = objFolder.Name + " (" + intRestrictedItemsCount + "/" + intTotalItemsCount + ")";
                        }
                        else
                        {
                            strFolderName = objFolder.Name + " (" + intTotalItemsCount + ")";
                        }
                        // [1.0.1006.0] Adding emails count to folders

                        objFolderNode = objPSTNode.Nodes.Add(objFolder.EntryID, strFolderName, strFolderType);
                        objFolderNode.Tag = strPSTFilePath + "|" + objFolder.Name + "|" + objFolder.FolderPath + "|" + objFolder.StoreID + "|";
                        objFolderNode.Checked = lblFoldersList.Checked; // [0.0.9038.0] Initialize checkboxes to current item

                        if (objFolder.Folders.Count > 0)
                        {
                            ScanFolders(ref objFolderNode, (Redemption.RDOFolder)objFolder, strPSTFilePath);
                        }
                        // [V9.0] ADDED: Recursion
                    }

                    object objItemsToRelease = objRdoItems;
                    LorsaRix.PstToEmlHelper.mRedemption.ReleaseCOM(ref objItemsToRelease, true);
                    objRdoItems = (Redemption.RDOItems)objItemsToRelease;

                    objRdoItems = null;
                }

                lblLoadingFolder.Visible = false;
                cbCancelLoading.Visible = false;
                pbLoadingFolder.Visible = false;
                objPSTNode.ExpandAll();

                objPSTNode = null;

                // Updates Global PSTs Opened CountLabel
                intTotalItemsCount = 0;
                foreach (TreeNode objItem in tvFolders.Nodes)
                {
                    intTotalItemsCount = intTotalItemsCount + 1;
                }

                lblPSTsOpened.Text = "PSTs Opened: " + Conversions.ToString(intTotalItemsCount);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                LorsaRix.PstToEmlHelper.mErrorHandling.subGlobalErrorHandler( Err().Description, Err().Number, Erl(), "FileOI.LoadPST");
                ProjectData.ClearProjectError();
            }
        }

        private void ScanFolders(ref TreeNode objFolderNode, Redemption.RDOFolder oufFolder, string strPSTFilePath)
        {
            string strFolderName;
            int intTotalItemsCount;
            int intRestrictedItemsCount;
            string strFolderType;
            TreeNode objTempNode;
            Redemption.RDOItems objRdoItems;
            strFolderName = "";
            intTotalItemsCount = 0;
            intRestrictedItemsCount = 0;
            strFolderType = "";
            objTempNode = null;
            objRdoItems = null;

            try
            {
                // Iterate thorough Child Folders
                foreach (Redemption.RDOFolder2 objChildFolder in oufFolder.Folders)
                {
                    intTotalItemsCount = objChildFolder.Items.Count;


                    if (!string.IsNullOrEmpty(Sql))
                    {
                        objRdoItems = objChildFolder.Items.Restrict(Sql);
                        intRestrictedItemsCount = objRdoItems.Count;
                        strFolderName = objChildFolder.Name + " (" + intRestrictedItemsCount + "/" + intTotalItemsCount + ")";
                    }
                    else
                    {
                        strFolderName = objChildFolder.Name + " (" + intTotalItemsCount + ")";
                        // [1.0.1006.0] Adding emails count to folders
                    }


                    strFolderType = getIconForMapiItemType(objChildFolder.DefaultItemType);

                    objTempNode = objFolderNode.Nodes.Add(objChildFolder.EntryID, strFolderName, strFolderType);
                    objTempNode.Tag = strPSTFilePath + "|" + objChildFolder.Name + "|" + objChildFolder.FolderPath + "|" + objChildFolder.StoreID + "|";
                    objTempNode.Checked = lblFoldersList.Checked; // [0.0.9038.0] Initialize checkboxes to current item

                    if (objChildFolder.Folders.Count > 0)
                    {
                        ScanFolders(ref objTempNode, (Redemption.RDOFolder)objChildFolder, strPSTFilePath);
                    }
                    // [V9.0] ADDED: Recursion

                    objRdoItems = null;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                LorsaRix.PstToEmlHelper.mErrorHandling.subGlobalErrorHandler( Err().Description, Err().Number, Erl(), "FileOI.ScanFolders");
                ProjectData.ClearProjectError();
            }
        }

        private string getIconForMapiItemType(int intType)
        {
            string functionReturnValue = null;

            try
            {
                string strReturn;
                strReturn = "";

                // Return Values Can Vary Depending On Outlook Version

                switch (intType)
                {
                    case 0:
                        {
                            strReturn = "folder"; // olFolderMail
                            break;
                        }

                    case 1:
                        {
                            strReturn = "appointment"; // olFolderCalendar
                            break;
                        }

                    case 2:
                        {
                            strReturn = "contact"; // olFolderContacts
                            break;
                        }

                    case 3:
                        {
                            strReturn = "task"; // olFolderTasks
                            break;
                        }

                    case 4:
                        {
                            strReturn = "journal"; // olFolderJournal
                            break;
                        }

                    default:
                        {
                            strReturn = "folder";
                            break;
                        }
                }


                functionReturnValue = strReturn;
                return functionReturnValue;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                LorsaRix.PstToEmlHelper.mErrorHandling.subGlobalErrorHandler( Err().Description, Err().Number, Erl(), "FileOI.getIconForMapiItemType");
                ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }

        private void tvFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ListEmailsInLV(e.Node);
        }

        // END BLOCK - ALL OTHER FUNCTIONS
    }
}
