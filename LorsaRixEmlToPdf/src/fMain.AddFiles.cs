/*
 * Loads EML files as rows of the lvEmails list view, either from files picked in an open dialog or
 * from the top level of a chosen folder. Both paths hand each file to AddMsgFileToList. That
 * method imports the EML into a temporary MSG item through the late-bound Redemption session,
 * reads the item's fields into a new row keyed by the EML path, and then discards the item and the
 * temp file. The two loaders share blnCancelLoading and the progress controls. Each loop stops
 * early when that flag is set during Application.DoEvents or when a file cannot be added, then
 * runs the sort routine with the current sort column and FinalizeLoading. Exceptions go through
 * the VB project-error calls to mErrorHandling.subGlobalErrorHandler.
 */
using System;
using System.Collections;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using LorsaRix.EmlToPdfHelper;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;


using DateTime = System.DateTime;
using DriveInfo = System.IO.DriveInfo;
using Hashtable = System.Collections.Hashtable;
using File = System.IO.File;
using Interaction = Microsoft.VisualBasic.Interaction;
using ProcessStartInfo = System.Diagnostics.ProcessStartInfo;
using Thread = System.Threading.Thread;

namespace LorsaRix.EmlToPdf
{
    public partial class fMain : Form
    {
        private void cmdOpen_Click(object sender, EventArgs e)
        {
            try
            {
                var fullFilePaths = OpenFileFromDisk("EML Files (*.eml)|*.eml");
                // OpenFileFromDisk gives null or an empty array when nothing is chosen, and either
                // case leaves the list untouched.
                if (fullFilePaths == null) return;
                if (fullFilePaths.Count() == 0) return;
                ListEmailsInLV(fullFilePaths);
            }
            catch (Exception ex)
            {
                // The exception is loaded into the VB Err object so the global handler can read
                // its description and number, and it is cleared afterwards so the error state does
                // not leak into later calls.
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.cmdOpen_Click");
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Maps a MAPI item type number to an image key name: 1 to 4 give appointment, contact,
        /// task and journal. Type 0 and any other value, such as 7, fall back to "folder".
        /// </summary>
        private string getIconForMapiItemType(int intType)
        {
            try
            {
                var strIcon = "";
                switch (intType)
                {
                    case 0:
                        {
                            strIcon = "folder";
                            break;
                        }

                    case 1:
                        {
                            strIcon = "appointment";
                            break;
                        }

                    case 2:
                        {
                            strIcon = "contact";
                            break;
                        }

                    case 3:
                        {
                            strIcon = "task";
                            break;
                        }

                    case 4:
                        {
                            strIcon = "journal";
                            break;
                        }

                    default:
                        {
                            strIcon = "folder";
                            break;
                        }
                }

                return strIcon;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.getIconForMapiItemType");
                ProjectData.ClearProjectError();
            }

            // Reached only after the catch block has run, so callers get null instead of a key.
            return null;
        }
        /// <summary>
        /// Adds the given paths to the list view, showing progress and allowing cancellation. Paths
        /// that do not exist on disk or are already present as a row key are skipped without
        /// counting. For example, with 5 paths of which 2 are already listed, Maximum is 5 but the
        /// bar stops at 3.
        /// </summary>
        private void ListEmailsInLV(string[] strPSTFiles)
        {
            try
            {
                // Reset before the loop so a cancel left over from an earlier load does not stop
                // this one at once.
                blnCancelLoading = false;
                var intFilesInFolders = 0;
                intFilesInFolders = strPSTFiles.Count();
                if (intFilesInFolders > 0)
                {
                    pbLoadingFolder.Maximum = intFilesInFolders;
                    pbLoadingFolder.Visible = true;
                    lblLoadingFolder.Visible = true;
                    cbCancelLoading.Visible = true;
                    InitializeLoading();
                    var c = 0;
                    foreach (var s in strPSTFiles)
                    {
                        // Lets pending UI events run so the cancel control can set
                        // blnCancelLoading before the check just below; here the check comes
                        // before each file is processed.
                        Application.DoEvents();
                        if (blnCancelLoading)
                            break;
                        if (My.MyProject.Computer.FileSystem.FileExists(s))
                        {
                            // Row keys are the full EML paths set in AddMsgFileToList, so this
                            // lookup is what keeps one file from being listed twice.
                            if (!lvEmails.Items.ContainsKey(s))
                            {
                                if (AddMsgFileToList(s) == false)
                                {
                                    // A false result means no Redemption item could be created,
                                    // and every remaining path is abandoned. The cleanup below
                                    // still runs, hiding the progress controls and refreshing the
                                    // list.
                                    break;
                                }

                                c += 1;
                                pbLoadingFolder.Value = c;
                            }
                        }
                    }

                    pbLoadingFolder.Visible = false;
                    lblLoadingFolder.Visible = false;
                    cbCancelLoading.Visible = false;
                    if (m_SortingColumn != null)
                    {
                        // The column-click routine takes the list view by ref, so it is passed
                        // through a local and the result is written back to lvEmails afterwards.
                        var listView = lvEmails;
                        mListViewFunctions.lvwBooks_ColumnClick(ref listView, ref m_SortingColumn, m_SortingColumn.Index);
                        lvEmails = listView;
                    }

                    FinalizeLoading();
                    subUpdateCount();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.ListEmailsInLV");
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Lets the user pick a folder and adds every .eml file directly inside it; GetFiles
        /// without arguments does not enter subfolders.
        /// </summary>
        private void cmdAddFolders_Click(object sender, EventArgs e)
        {
            try
            {
                FBD.Description = "Choose a folder from your disk where the EML files are located.";
                if (FBD.ShowDialog() == DialogResult.OK)
                {
                    blnCancelLoading = false;
                    var intFilesInFolders = 0;
                    var dirInfo = My.MyProject.Computer.FileSystem.GetDirectoryInfo(FBD.SelectedPath);
                    // Maximum counts all files in the folder, not only .eml ones. A folder of 10
                    // files with 4 EMLs ends with the bar at 4 of 10.
                    intFilesInFolders = dirInfo.GetFiles().Count();
                    if (intFilesInFolders > 0)
                    {
                        InitializeLoading();
                        pbLoadingFolder.Maximum = intFilesInFolders;
                        pbLoadingFolder.Visible = true;
                        lblLoadingFolder.Visible = true;
                        cbCancelLoading.Visible = true;
                        var intFilesComplete = 0;
                        foreach (var strFile in dirInfo.GetFiles())
                        {
                            // The extension is lower-cased first, so ".EML" and ".Eml" match as
                            // well.
                            if (Strings.LCase(strFile.Extension) == ".eml")
                            {
                                if (!lvEmails.Items.ContainsKey(strFile.FullName))
                                {
                                    if (AddMsgFileToList(strFile.FullName) == false)
                                    {
                                        break;
                                    }

                                    intFilesComplete += 1;
                                    pbLoadingFolder.Value = intFilesComplete;
                                }
                            }

                            // Here the cancel check comes after each file rather than before, so
                            // the file in progress is always finished first.
                            Application.DoEvents();
                            if (blnCancelLoading)
                                break;
                        }

                        pbLoadingFolder.Visible = false;
                        lblLoadingFolder.Visible = false;
                        cbCancelLoading.Visible = false;
                        if (m_SortingColumn != null)
                        {
                            var listView = lvEmails;
                            mListViewFunctions.lvwBooks_ColumnClick(ref listView, ref m_SortingColumn, m_SortingColumn.Index);
                            lvEmails = listView;
                        }

                        FinalizeLoading();
                    }

                    // Called whether or not the folder had files, unlike ListEmailsInLV, which
                    // updates the count only when it received paths.
                    subUpdateCount();
                    dirInfo = null;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.cmdAddFolders_Click");
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Returns true once a Redemption item exists for the temporary MSG path, and false when it
        /// cannot be created. Both callers stop their loops on false. Any exception after creation
        /// falls to the outer handler, which reports it and also returns false.
        /// </summary>
        private bool AddMsgFileToList(string strEmlFilePath)
        {
            var blnReturn = default(bool);
            object RDOItem = null;
            try
            {
                // The temp path is the temp folder with its trailing slash removed, then a
                // backslash, a new GUID and ".msg", so each call gets its own file name.
                var strTempMsgFile = mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + "\\" + mFileHandling.GenerateGUID() + ".msg";
                try
                {
                    // A failure here is swallowed and leaves RDOItem null, which the check below
                    // turns into a false result.
                    RDOItem = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(mRedemption.objRdoSession, null, "CreateMessageFromMsgFile", new object[] { strTempMsgFile }, null, null, new bool[] { true }));
                }
                catch (Exception)
                {
                }

                if (RDOItem != null)
                {
                    // Set before Import and Save, so success means only that the item was created.
                    // A later failure goes through the outer catch and returns false instead.
                    blnReturn = true;
                    // Reads the EML at the given path into the MSG item, passing the second
                    // argument unchanged, and Save writes it to the temp file before any property
                    // is read.
                    NewLateBinding.LateCall(RDOItem, null, "Import", new object[] { strEmlFilePath, 1024 }, null, null, null, true);
                    NewLateBinding.LateCall(RDOItem, null, "Save", new object[] { }, null, null, null, true);
                    var MessageClass = Conversions.ToString(NewLateBinding.LateGet(RDOItem, null, "MessageClass", new object[] { }, null, null, null));
                    var AttachmentsCount = GetAttachmentsCount(ref RDOItem);
                    string strICON;
                    // Items with attachments get the attachment variant of the class icon; both
                    // lookups receive the message class in upper case.
                    if (AttachmentsCount == 0)
                    {
                        strICON = getIconForItemMessageClass(Strings.UCase(MessageClass));
                    }
                    else
                    {
                        strICON = getIconATTForItemMessageClass(Strings.UCase(MessageClass));
                    }

                    var strMessageTo = Conversions.ToString(NewLateBinding.LateGet(RDOItem, null, "To", new object[] { }, null, null, null));
                    // Empty field values are replaced by a single space, so every subitem added
                    // below has non-empty text.
                    if (Operators.CompareString(strMessageTo, "", false) == 0)
                    {
                        strMessageTo = " ";
                    }

                    var strMessageSubject = Conversions.ToString(NewLateBinding.LateGet(RDOItem, null, "Subject", new object[] { }, null, null, null));
                    if (Operators.CompareString(strMessageSubject, "", false) == 0)
                    {
                        strMessageSubject = " ";
                    }

                    var strMessageFrom = Conversions.ToString(NewLateBinding.LateGet(RDOItem, null, "SenderName", new object[] { }, null, null, null));
                    if (Operators.CompareString(strMessageFrom, "", false) == 0)
                    {
                        strMessageFrom = " ";
                    }

                    var strMessageDate = Conversions.ToString(NewLateBinding.LateGet(RDOItem, null, "ReceivedTime", new object[] { }, null, null, null));
                    if (Operators.CompareString(strMessageDate, "", false) == 0)
                    {
                        strMessageDate = " ";
                    }

                    // The late-bound Size is converted to a long and turned into readable text by
                    // GetSizeReadable.
                    var strMessageSize = mFileHandling.GetSizeReadable(Conversions.ToLong(NewLateBinding.LateGet(RDOItem, null, "Size", new object[] { }, null, null, null)));
                    if (Operators.CompareString(strMessageSize, "", false) == 0)
                    {
                        strMessageSize = " ";
                    }

                    var strMessageAttachments = GetAttachmentsInfoListView(AttachmentsCount);
                    if (Operators.CompareString(strMessageAttachments, "", false) == 0)
                    {
                        strMessageAttachments = " ";
                    }

                    // The EML path is the row key that the callers' ContainsKey checks rely on.
                    // The subject becomes the main text and the icon key picks the image.
                    var lvItem = lvEmails.Items.Add(strEmlFilePath, strMessageSubject, strICON);
                    // New rows take their checked state from the lblFolderName checkbox.
                    lvItem.Checked = lblFolderName.Checked;
                    // Subitems are added in a fixed order: sender, recipient, date, size,
                    // attachments, message class, path. This order must stay in step with the list
                    // view's columns.
                    lvItem.SubItems.Add(strMessageFrom);
                    lvItem.SubItems.Add(strMessageTo);
                    lvItem.SubItems.Add(strMessageDate);
                    lvItem.SubItems.Add(strMessageSize);
                    lvItem.SubItems.Add(strMessageAttachments);
                    lvItem.SubItems.Add(MessageClass);
                    lvItem.SubItems.Add(strEmlFilePath);
                    try
                    {
                        // The item is deleted and its COM reference released, each with errors
                        // ignored, so a cleanup failure does not undo a row that was already
                        // added.
                        NewLateBinding.LateCall(RDOItem, null, "Delete", new object[] { }, null, null, null, true);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        mRedemption.ReleaseCOM(ref RDOItem, true);
                    }
                    catch (Exception)
                    {
                    }

                    RDOItem = null;
                }
                else
                {
                    blnReturn = false;
                }

                try
                {
                    // Runs whether or not an item was created and deletes the temp MSG
                    // permanently, bypassing the recycle bin; a failure to delete is ignored.
                    My.MyProject.Computer.FileSystem.DeleteFile(strTempMsgFile, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);
                }
                catch (Exception)
                {
                }

                return blnReturn;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.cmdAddFolders_Click");
                ProjectData.ClearProjectError();
            }

            return false;
        }
    }
}
