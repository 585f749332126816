/*
 * Loads MSG message files into the lvEmails list view, either from files picked in an open dialog
 * or from every .msg file directly inside a chosen folder. Both routes loop over the paths and
 * call AddMsgFileToList for each one, which opens the file as a message object through a
 * late-bound session held in a helper module, reads its fields, picks an image key from the MAPI
 * message class and adds one row keyed by the path. During a load the progress controls are shown,
 * one panel is hidden, events are pumped after each file, and the loop stops once blnCancelLoading
 * is set. Afterwards the list is re-sorted on m_SortingColumn and the count label is refreshed.
 * Failures go to a shared global error handler together with a routine name and are not rethrown.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
    
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace LorsaRix.MsgToPdf
{
    public partial class fMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens a picker limited to *.msg and forwards the chosen paths to ListEmailsInLV. A null
        /// result or an empty array ends the handler without touching the list.
        /// </summary>
        private void cmdOpen_Click(object sender, EventArgs e)
        {
            try
            {
                string[] arrFiles = null;
                string fileExt = "";

                fileExt = "MSG Files (*.msg)|*.msg";

                arrFiles = OpenFileFromDisk(fileExt);

                if (arrFiles is null)
                    return;

                if (checked(arrFiles.Count()) == 0)
                {
                    return;
                }

                ListEmailsInLV(arrFiles);
                return;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                LorsaRix.MsgToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.cmdOpen_Click");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Maps a numeric item type to an image key: 0 to 4 give folder, appointment, contact, task
        /// and journal, and any other value falls back to "folder" (for example 7 gives "folder").
        /// The null return after the catch is reached only if the handler swallows an exception.
        /// </summary>
        private string getIconForMapiItemType(int intType)
        {
            try
            {

                string retVal = "";

                switch (intType)
                {
                    case 0: // folder
                        {
                            retVal = "folder";
                            break;
                        }

                    case 1: // appointment
                        {
                            retVal = "appointment";
                            break;
                        }

                    case 2: // contact
                        {
                            retVal = "contact";
                            break;
                        }

                    case 3: // task
                        {
                            retVal = "task";
                            break;
                        }

                    case 4: // journal
                        {
                            retVal = "journal";
                            break;
                        }

                    default:
                        {
                            retVal = "folder";
                            break;
                        }
                }

                return retVal;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                LorsaRix.MsgToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.getIconForMapiItemType");
                ProjectData.ClearProjectError();
            }

            return null;
        }

        /// <summary>
        /// Hides tblRight when chkEmailPreview is checked, otherwise tlpFolder. FinalizeLoading
        /// undoes this by reading the same checkbox, so the checkbox must read the same in both
        /// calls or the panel hidden here stays hidden.
        /// </summary>
        private void InitializeLoading()
        {
            lblLoading.Visible = true;

            if (checked(chkEmailPreview.Checked))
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

            if (checked(chkEmailPreview.Checked))
            {
                tblRight.Visible = true;
            }
            else
            {
                tlpFolder.Visible = true;
            }
        }

        /// <summary>
        /// Takes each path in the array as an MSG file and adds it. Duplicate paths and missing
        /// files are dropped inside AddMsgFileToList. With an empty array nothing is shown and the
        /// count label is not refreshed.
        /// </summary>
        private void ListEmailsInLV(string[] strPSTFiles)
        {

            try
            {
                // Resets the cancel flag so that a cancel from an earlier load does not stop this
                // one at the first file.
                blnCancelLoading = false;

                int nFilesCount = strPSTFiles.Count();

                if (checked(nFilesCount > 0))
                {

                    // One progress step per path. For 3 paths Maximum is 3 and Value moves 1, 2,
                    // 3.
                    pbLoadingFolder.Maximum = nFilesCount;

                    pbLoadingFolder.Visible = true;
                    lblLoadingFolder.Visible = true;
                    cbCancelLoading.Visible = true;

                    InitializeLoading();

                    int loadcount = 0;

                    foreach (string strFile in strPSTFiles)
                    {
                        AddMsgFileToList(strFile);

                        // Lets pending window messages run during this loop on the UI thread. The
                        // flag is checked right after, so a change made by any event handled here
                        // stops the loop before the next file. A cancelled file does not advance
                        // the progress bar.
                        Application.DoEvents();
                        if (blnCancelLoading)
                            break;

                        loadcount = checked(loadcount + 1);
                        pbLoadingFolder.Value = loadcount;
                    }

                    pbLoadingFolder.Visible = false;
                    lblLoadingFolder.Visible = false;
                    cbCancelLoading.Visible = false;

                    // Re-applies the current sort to the rows just added. The list view is passed
                    // by reference and assigned back afterwards.
                    if (!(m_SortingColumn is null))
                    {
                        var argobjListView = lvEmails;
                        LorsaRix.MsgToPdfHelper.mListViewFunctions.lvwBooks_ColumnClick(ref argobjListView, ref m_SortingColumn, m_SortingColumn.Index);
                        lvEmails = argobjListView;
                    }

                    FinalizeLoading();
                    subUpdateCount();

                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                LorsaRix.MsgToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.ListEmailsInLV");
                ProjectData.ClearProjectError();
            }

        }

        /// <summary>
        /// Adds every .msg file found directly in the chosen folder; subfolders are not searched.
        /// </summary>
        private void cmdAddFolders_Click(object sender, EventArgs e)
        {
            try
            {
                FBD.Description = "Choose a folder from your disk where the MSG files are located.";

                if (FBD.ShowDialog() == DialogResult.OK)
                {

                    blnCancelLoading = false;
                    int nFilesCount = 0;

                    var svrDir = LorsaRix.MsgToPdf.My.MyProject.Computer.FileSystem.GetDirectoryInfo(FBD.SelectedPath);

                    // Counts all files, not only .msg ones, because the loop below advances the
                    // progress bar once for every file, including the ones it skips. For a folder
                    // with 2 .msg files and 3 others, Maximum is 5 and the bar reaches 5 while
                    // only 2 rows are added.
                    nFilesCount = svrDir.GetFiles().Count();

                    if (checked(nFilesCount > 0))
                    {
                        InitializeLoading();

                        pbLoadingFolder.Maximum = nFilesCount;
                        pbLoadingFolder.Visible = true;
                        lblLoadingFolder.Visible = true;
                        cbCancelLoading.Visible = true;

                        int loadcount = 0;

                        foreach (var file in svrDir.GetFiles())
                        {

                            // Lower-cases the extension before an exact comparison, so ".MSG" and
                            // ".Msg" are also accepted.
                            if (Operators.CompareString(Strings.LCase(file.Extension), ".msg", false) == 0)
                            {
                                AddMsgFileToList(file.FullName);
                            }

                            Application.DoEvents();
                            if (blnCancelLoading)
                                break;

                            loadcount = checked(loadcount + 1);
                            pbLoadingFolder.Value = loadcount;
                        }

                        pbLoadingFolder.Visible = false;
                        lblLoadingFolder.Visible = false;
                        cbCancelLoading.Visible = false;

                        if (!(m_SortingColumn is null))
                        {
                            var argobjListView = lvEmails;
                            LorsaRix.MsgToPdfHelper.mListViewFunctions.lvwBooks_ColumnClick(ref argobjListView, ref m_SortingColumn, m_SortingColumn.Index);
                            lvEmails = argobjListView;
                        }

                        FinalizeLoading();
                    }

                    // Runs even when the folder is empty, so the label always reflects the list
                    // after a folder is chosen.
                    subUpdateCount();

                    svrDir = null;
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                LorsaRix.MsgToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.cmdAddFolders_Click");
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Writes the current row count of lvEmails into lblPSTsOpened, for example "MSG files in
        /// List : 12".
        /// </summary>
        private void subUpdateCount()
        {
            try
            {

                lblPSTsOpened.Text = "MSG files in List : " + Conversions.ToString(lvEmails.Items.Count);
                return;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                LorsaRix.MsgToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.cmdAddFolders_Click");
                ProjectData.ClearProjectError();
            }

        }

        /// <summary>
        /// Builds one list row from an MSG file. The path serves as the item key, the subject as
        /// the item text and the icon key as the image key. The subitems follow in this order:
        /// sender name, To, received time, readable size, attachment summary, message class and
        /// full path.
        /// </summary>
        private void AddMsgFileToList(string strPSTFilePath)
        {
            object objMessage = null;
            string strMessageClass = "";
            int nAttachmentsCount = 0;
            string strItemIcon = "";
            ListViewItem li;
            string strTo = "";
            string strReceived = "";
            string strFrom = "";
            string strAttachmentsInfo = "";
            string strSubject = "";
            string strSize = "";

            if (!LorsaRix.MsgToPdf.My.MyProject.Computer.FileSystem.FileExists(strPSTFilePath))
                return;

            // exit if already exists
            if (lvEmails.Items.ContainsKey(strPSTFilePath))
                return;

            try
            {
                // Any exception while opening the file is swallowed and leaves objMessage null, so
                // an unreadable file is skipped without a report.
                objMessage = NewLateBinding.LateGet(LorsaRix.MsgToPdfHelper.mRedemption.objRdoSession, null, "GetMessageFromMsgFile", new object[] { strPSTFilePath }, null, null, null);
            }
            catch (Exception)
            {
            }

            // Clears the VB error state left by the swallowed failure so it is not passed on to
            // the handler below.
            Information.Err().Clear();

            try
            {
                if (!(objMessage is null))
                {

                    strMessageClass = Conversions.ToString(NewLateBinding.LateGet(objMessage, null, "MessageClass", new object[] { }, null, null, null));

                    nAttachmentsCount = GetAttachmentsCount(ref objMessage);

                    // Message classes are upper-cased first because the lookups match substrings
                    // case-sensitively. Messages with attachments use a separate lookup for their
                    // image key.
                    if (nAttachmentsCount == 0)
                        strItemIcon = getIconForItemMessageClass(Strings.UCase(strMessageClass));
                    else
                        strItemIcon = getIconATTForItemMessageClass(Strings.UCase(strMessageClass));


                    strTo = Conversions.ToString(NewLateBinding.LateGet(objMessage, null, "To", new object[] { }, null, null, null));
                    // Each empty field value is replaced with a single space, so every subitem
                    // gets a non-empty text.
                    if (Operators.CompareString(strTo, "", false) == 0)
                        strTo = " ";

                    strSubject = Conversions.ToString(NewLateBinding.LateGet(objMessage, null, "Subject", new object[] { }, null, null, null));
                    if (Operators.CompareString(strSubject, "", false) == 0)
                        strSubject = " ";

                    strFrom = Conversions.ToString(NewLateBinding.LateGet(objMessage, null, "SenderName", new object[] { }, null, null, null));
                    if (Operators.CompareString(strFrom, "", false) == 0)
                        strFrom = " ";

                    strReceived = Conversions.ToString(NewLateBinding.LateGet(objMessage, null, "ReceivedTime", new object[] { }, null, null, null));
                    if (Operators.CompareString(strReceived, "", false) == 0)
                        strReceived = " ";

                    strSize = LorsaRix.MsgToPdfHelper.mFileHandling.GetSizeReadable(Conversions.ToLong(NewLateBinding.LateGet(objMessage, null, "Size", new object[] { }, null, null, null)));
                    if (Operators.CompareString(strSize, "", false) == 0)
                        strSize = " ";

                    strAttachmentsInfo = GetAttachmentsInfoListView(nAttachmentsCount);
                    if (Operators.CompareString(strAttachmentsInfo, "", false) == 0)
                        strAttachmentsInfo = " ";

                    li = lvEmails.Items.Add(strPSTFilePath, strSubject, strItemIcon);

                    // A new row takes the current checked state of lblFolderName.
                    li.Checked = lblFolderName.Checked;
                    li.SubItems.Add(strFrom);
                    li.SubItems.Add(strTo);
                    li.SubItems.Add(strReceived);
                    li.SubItems.Add(strSize);
                    li.SubItems.Add(strAttachmentsInfo);
                    li.SubItems.Add(strMessageClass);
                    li.SubItems.Add(strPSTFilePath);

                }

                // Hands the message object to the helper release routine even when it is null,
                // then drops the local reference.
                LorsaRix.MsgToPdfHelper.mRedemption.ReleaseCOM(ref objMessage, true);
                objMessage = null;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                LorsaRix.MsgToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.AddMsgFileToList");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Picks an image key by substring search, in a fixed order where the first match wins.
        /// "IPM.NOTE.SMIME" contains "IPM.NOTE" and gives "mail", "IPM.MEETING" gives
        /// "appointment", "IPM.ACTIVITY" gives "journal", and an unmatched class such as "IPM.POST"
        /// falls back to "mail". The binary compare is case-sensitive, so the caller passes an
        /// upper-cased class.
        /// </summary>
        private string getIconForItemMessageClass(string strMessageClass)
        {

            try
            {
                string retVal = "";

                if (Strings.InStr(strMessageClass, "IPM.NOTE", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                {
                    retVal = "mail";

                }
                else if (Strings.InStr(strMessageClass, "IPM.APPOINTMENT", Microsoft.VisualBasic.CompareMethod.Binary) > 0 | Strings.InStr(strMessageClass, "IPM.MEETING", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                {
                    retVal = "appointment";

                }
                else if (Strings.InStr(strMessageClass, "IPM.TASK", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                {
                    retVal = "task";

                }
                else if (Strings.InStr(strMessageClass, "IPM.CONTACT", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                {
                    retVal = "contact";

                }
                else if (Strings.InStr(strMessageClass, "IPM.ACTIVITY", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                {
                    retVal = "journal";

                }
                else
                {
                    retVal = "mail";
                }

                return retVal;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                LorsaRix.MsgToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.getIconForItemMessageClass");
                ProjectData.ClearProjectError();
            }

            return null;
        }
    }
}
