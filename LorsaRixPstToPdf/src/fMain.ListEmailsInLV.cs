/*
 * Fills the email list view with the items of the folder picked in the folder tree, reading each
 * item's fields through late-bound calls on a Redemption session kept per PST path in
 * mRedemption.objRdoSessionCollection. A node whose Name is an existing file only makes that
 * file's session current. For any other node, the root node's Name gives the PST path, and the
 * folder is fetched by the node's Name and a store ID decoded from its Tag. The items are
 * optionally filtered with Sql and added one row each, while a wait panel with a progress bar
 * takes the folder panel's place. The header sort marker is then set or flipped and the list
 * re-sorted, and any exception restores the panels before going to the global error handler.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LorsaRix.Common;
using LorsaRix.PstToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace LorsaRix.PstToPdf
{
    public partial class fMain
    {
        /// <summary>
        /// The node's Name is either a PST file path or the ID handed to GetFolderFromID, and its
        /// Tag is a string that the mMain helpers split into the folder path and the store ID.
        /// </summary>
        private void ListEmailsInLV(TreeNode objSelectedNode)
        {
            // Clears the VB Err state first, so that Err().Description and Number in the catch
            // block describe only a failure from this call.
            ProjectData.ClearProjectError();
            try
            {
                lblActiveFolder.Text = "Active Folder:";
                // Resets the cancel flag so that a cancel from an earlier load cannot stop this
                // one; the item loop checks the flag after each DoEvents.
                blnCancelLoading = false;
                objSelectedNode.SelectedImageKey = objSelectedNode.ImageKey;
                string strStartPath = "";
                // A node named by an existing file is a store root; it returns before the list is
                // cleared, so the rows already shown stay in place.
                if (File.Exists(objSelectedNode.Name))
                {
                    strStartPath = objSelectedNode.Name;
                    mRedemption.objRdoSession = (Redemption.RDOSession)RuntimeHelpers.GetObjectValue(mRedemption.objRdoSessionCollection[strStartPath]);
                    return;
                }

                // The list is cleared before the root lookup, so a missing root or a deleted PST
                // file leaves an empty list.
                lvEmails.Items.Clear();
                object objEmails = null;
                string strStoreID = "";
                TreeNode objRootNode = null;
                objRootNode = FindRootNode(objSelectedNode);
                if (objRootNode is null)
                {
                    return;
                }

                strStartPath = objRootNode.Name;
                if (!File.Exists(strStartPath))
                {
                    return;
                }

                // Switches the active session and records the PST path on the list's Tag and in
                // mGlobal, so later code knows which file the rows belong to.
                mRedemption.objRdoSession = (Redemption.RDOSession)RuntimeHelpers.GetObjectValue(mRedemption.objRdoSessionCollection[strStartPath]);
                lvEmails.Tag = strStartPath;
                mGlobal.strCurrentPstPath = strStartPath;
                string strPath = "";
                strPath = mMain.GetPstFolderPathFromTag(Conversions.ToString(objSelectedNode.Tag));
                strStoreID = mMain.GetPstFolderStoreIDFromTag(Conversions.ToString(objSelectedNode.Tag));
                int intEmailCount = 0;
                int intAttachmentsCount = 0;
                string strAttachmentIcon = "";
                // A failed folder lookup is caught here and leaves objEmails null, so the whole
                // listing block is skipped; the error is recorded and then cleared by the next two
                // statements, and it is not reported.
                try
                {
                    object withVar = mRedemption.objRdoSession;
                    var argArray = new object[] { objSelectedNode.Name, strStoreID };
                    // Both flags mark the arguments as by-reference, so the late binder copies any
                    // changed values back into argArray; the two ifs below then write them into
                    // the node's Name and strStoreID.
                    var argRefArray = new[] { true, true };
                    object r = NewLateBinding.LateGet(withVar, null, "GetFolderFromID", argArray, null, null, argRefArray);
                    if (argRefArray[0])
                    {
                        objSelectedNode.Name = Conversions.ToString(argArray[0]);
                    }

                    if (argRefArray[1])
                    {
                        strStoreID = Conversions.ToString(argArray[1]);
                    }

                    objEmails = RuntimeHelpers.GetObjectValue(r);
                }
                catch (System.Exception ex)
                {
                    ProjectData.SetProjectError( ex );
                }

                Microsoft.VisualBasic.Information.Err().Clear();
                ProjectData.ClearProjectError();
                if (objEmails is not null)
                {
                    resetEmailPreview();
                    lblFolderName.Text = objSelectedNode.Text;
                    // On the first load the sorting column comes from the saved UI settings, and
                    // only when lvEmails has a column by that name. A saved order of ">" puts "< "
                    // before the header text, "<" puts "> ", and any other value adds no prefix.
                    if (m_SortingColumn is null)
                    {
                        if (lvEmails.Columns.ContainsKey(mMain.objUISettings.SortingColumnName))
                        {
                            m_SortingColumn = lvEmails.Columns[mMain.objUISettings.SortingColumnName];
                            if (m_SortingColumn is not null)
                            {
                                string strPrefix = "";
                                if (Operators.CompareString(Strings.Trim(mMain.objUISettings.SortingColumnOrder), ">", TextCompare: false) == 0)
                                {
                                    strPrefix = "< ";
                                }
                                else
                                {
                                    if (Operators.CompareString(Strings.Trim(mMain.objUISettings.SortingColumnOrder), "<", TextCompare: false) == 0)
                                    {
                                        strPrefix = "> ";
                                    }
                                }

                                m_SortingColumn.Text = strPrefix + m_SortingColumn.Text;
                            }
                        }
                    }
                    else
                    {
                        // On later loads the existing marker is swapped, e.g. "> Subject" becomes
                        // "< Subject"; with count -1, Strings.Replace swaps every "> " in the text
                        // from position 1, not just the leading one.
                        if (m_SortingColumn.Text.StartsWith("> "))
                        {
                            m_SortingColumn.Text = Strings.Replace(m_SortingColumn.Text, "> ", "< ", 1, -1);
                        }
                        else
                        {
                            if (m_SortingColumn.Text.StartsWith("< "))
                            {
                                m_SortingColumn.Text = Strings.Replace(m_SortingColumn.Text, "< ", "> ", 1, -1);
                            }
                        }
                    }

                    object iEmails = null;
                    // A non-empty Sql goes to Items.Restrict, so only matching items are listed;
                    // an empty Sql lists every item in the folder.
                    if (Operators.CompareString(Sql, "", TextCompare: false) != 0)
                    {
                        {
                            var withVar = NewLateBinding.LateGet(objEmails, null, "Items", new object[] {}, null, null, null);
                            var argArray = new object[] { Sql };
                            var argRefArray = new[] { true };
                            object r = NewLateBinding.LateGet(withVar, null, "Restrict", argArray, null, null, argRefArray);
                            iEmails = RuntimeHelpers.GetObjectValue(r);
                        }
                    }
                    else
                    {
                        iEmails = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objEmails, null, "Items", new object[] {}, null, null, null));
                    }

                    // The count sets the progress bar's maximum; with zero items the panel swap
                    // and the loop are skipped, but the re-sort and the folder label still run.
                    intEmailCount = Conversions.ToInteger(NewLateBinding.LateGet(iEmails, null, "Count", new object[] {}, null, null, null));
                    if (intEmailCount > 0)
                    {
                        // The wait panel goes into whichever container holds the folder panel: the
                        // right split's Panel1 when the preview is on, or else the main split's
                        // Panel2.
                        if (chkEmailPreview.Checked)
                        {
                            tblRight.Panel1.Controls.Add(tlpFolderWait);
                            tlpFolderWait.Dock = DockStyle.Fill;
                            tlpFolderWait.Visible = true;
                            tlpFolder.Visible = false;
                        }
                        else
                        {
                            tblMain.Panel2.Controls.Add(tlpFolderWait);
                            tlpFolderWait.Dock = DockStyle.Fill;
                            tlpFolderWait.Visible = true;
                            tlpFolder.Visible = false;
                        }

                        pbLoadingFolder.Maximum = intEmailCount;
                        pbLoadingFolder.Visible = true;
                        lblLoadingFolder.Visible = true;
                        cbCancelLoading.Visible = true;
                        ListViewItem li = null;
                        int intCounter = 0;
                        string strMessageClass = "";
                        string strTo = "";
                        string strReceivedDate = "";
                        string strSubject = "";
                        string strSenderName = "";
                        string strAttachmentsInfo = "";
                        string strSize = "";
                        // The loop is written with MoveNext rather than foreach, which is why the
                        // enumerator is disposed by hand after it.
                        var enumerator = ((IEnumerable)iEmails).GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            object iEmail = RuntimeHelpers.GetObjectValue(enumerator.Current);
                            // DoEvents lets the cancel button set blnCancelLoading during a long
                            // load; breaking out keeps the rows already added and still runs the
                            // cleanup below.
                            Application.DoEvents();
                            if (blnCancelLoading)
                            {
                                break;
                            }

                            intCounter = checked(intCounter + 1);
                            pbLoadingFolder.Value = intCounter;
                            strMessageClass = Conversions.ToString(NewLateBinding.LateGet(iEmail, null, "MessageClass", new object[] {}, null, null, null));
                            // The icon key comes from the upper-cased message class, and items
                            // with at least one attachment get the attachment variant.
                            intAttachmentsCount = GetAttachmentsCount(RuntimeHelpers.GetObjectValue(iEmail));
                            if (intAttachmentsCount == 0)
                            {
                                strAttachmentIcon = getIconForItemMessageClass(Strings.UCase(strMessageClass));
                            }
                            else
                            {
                                strAttachmentIcon = getIconATTForItemMessageClass(Strings.UCase(strMessageClass));
                            }

                            strTo = Conversions.ToString(NewLateBinding.LateGet(iEmail, null, "To", new object[] {}, null, null, null));
                            // Each text column that comes back empty is stored as a single space;
                            // the same rule is applied to subject, sender, received time, size and
                            // attachment info below.
                            if (Operators.CompareString(strTo, "", TextCompare: false) == 0)
                            {
                                strTo = " ";
                            }

                            strSubject = Conversions.ToString(NewLateBinding.LateGet(iEmail, null, "Subject", new object[] {}, null, null, null));
                            if (Operators.CompareString(strSubject, "", TextCompare: false) == 0)
                            {
                                strSubject = " ";
                            }

                            strSenderName = Conversions.ToString(NewLateBinding.LateGet(iEmail, null, "SenderName", new object[] {}, null, null, null));
                            if (Operators.CompareString(strSenderName, "", TextCompare: false) == 0)
                            {
                                strSenderName = " ";
                            }

                            // ReceivedTime is turned into a string by Conversions.ToString, so the
                            // column holds culture-formatted text rather than a date value.
                            strReceivedDate = Conversions.ToString(NewLateBinding.LateGet(iEmail, null, "ReceivedTime", new object[] {}, null, null, null));
                            if (Operators.CompareString(strReceivedDate, "", TextCompare: false) == 0)
                            {
                                strReceivedDate = " ";
                            }

                            // Size is read as a byte count and passed as a long to GetSizeReadable
                            // for display.
                            strSize = mFileHandling.GetSizeReadable(Conversions.ToLong(NewLateBinding.LateGet(iEmail, null, "Size", new object[] {}, null, null, null)));
                            if (Operators.CompareString(strSize, "", TextCompare: false) == 0)
                            {
                                strSize = " ";
                            }

                            strAttachmentsInfo = GetAttachmentsInfoListView(intAttachmentsCount);
                            if (Operators.CompareString(strAttachmentsInfo, "", TextCompare: false) == 0)
                            {
                                strAttachmentsInfo = " ";
                            }

                            // The EntryID is the item key, the subject is the text and the icon is
                            // the image key. Tag keeps the store ID, so each row carries both IDs
                            // needed to reopen its message. The subitems must keep this order to
                            // match the columns: sender, to, received, size, attachments, message
                            // class.
                            li = lvEmails.Items.Add(Conversions.ToString(NewLateBinding.LateGet(iEmail, null, "EntryID", new object[] {}, null, null, null)), strSubject, strAttachmentIcon);
                            // Each new row's check mark copies the Checked state of lblFolderName.
                            li.Checked = lblFolderName.Checked;
                            li.Tag = strStoreID;
                            li.SubItems.Add(strSenderName);
                            li.SubItems.Add(strTo);
                            li.SubItems.Add(strReceivedDate);
                            li.SubItems.Add(strSize);
                            li.SubItems.Add(strAttachmentsInfo);
                            li.SubItems.Add(strMessageClass);
                            // Each item's COM object is released as soon as its row is built, so
                            // the loop does not hold one live object per message.
                            mRedemption.ReleaseCOM(ref iEmail, true);
                            iEmail = null;
                        }

                        if (enumerator is IDisposable)
                        {
                            (enumerator as IDisposable).Dispose();
                        }

                        // Hides the progress controls, releases the item collection and moves the
                        // folder panel back into the same container the wait panel used.
                        pbLoadingFolder.Visible = false;
                        lblLoadingFolder.Visible = false;
                        cbCancelLoading.Visible = false;
                        mRedemption.ReleaseCOM(ref iEmails, true);
                        iEmails = null;
                        if (chkEmailPreview.Checked)
                        {
                            tblRight.Panel1.Controls.Add(tlpFolder);
                            tlpFolder.Dock = DockStyle.Fill;
                            tlpFolder.Visible = true;
                            tlpFolderWait.Visible = false;
                        }
                        else
                        {
                            tblMain.Panel2.Controls.Add(tlpFolder);
                            tlpFolder.Dock = DockStyle.Fill;
                            tlpFolder.Visible = true;
                            tlpFolderWait.Visible = false;
                        }
                    }

                    if (m_SortingColumn is not null)
                    {
                        // The sort helper takes the ListView by ref, and a field-backed control is
                        // passed through a local that is assigned back afterwards.
                        ListView listViewLocalRef;
                        listViewLocalRef = this.lvEmails;
                        mListViewFunctions.lvwBooks_ColumnClick(ref listViewLocalRef, ref m_SortingColumn, m_SortingColumn.Index);
                        this.lvEmails = listViewLocalRef;
                    }

                    // The folder path appears in the label only when the folder was opened, since
                    // this line is inside the objEmails check.
                    lblActiveFolder.Text = "Active Folder: " + strPath;
                }

                // The folder object is released whether or not any items were listed.
                mRedemption.ReleaseCOM(ref objEmails, true);
                objEmails = null;
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError( ex );
                // If the failure happened while the wait panel was up, this restores the folder
                // panel and hides the progress controls, so the form is not left in its loading
                // state.
                if (tlpFolderWait.Visible)
                {
                    if (chkEmailPreview.Checked)
                    {
                        tblRight.Panel1.Controls.Add(tlpFolder);
                    }
                    else
                    {
                        tblMain.Panel2.Controls.Add(tlpFolder);
                    }

                    tlpFolder.Dock = DockStyle.Fill;
                    tlpFolder.Visible = true;
                    tlpFolderWait.Visible = false;
                    pbLoadingFolder.Visible = false;
                    lblLoadingFolder.Visible = false;
                    cbCancelLoading.Visible = false;
                }

                // Reports the VB error description, number and Erl value, with a fixed context
                // string, to the shared global error handler.
                LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number,
Microsoft.VisualBasic.Information.Erl(),
"FileOI.tvFolders_NodeMouseClick");
                // Clears the error state after reporting, so the next call starts with no leftover
                // error.
                ProjectData.ClearProjectError();
            }
        }
    }
}
