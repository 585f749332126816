/*
 * Lets the user pick EML files or a folder and fills the email list view with one row per EML
 * file. Both entry points feed file paths to AddMsgFileToList, which imports each EML into a
 * temporary MSG through the shared Redemption session, reads its fields, adds a row, then deletes
 * the message and the temp file. A progress bar and a cancel flag are shown during loading, and
 * the list is re-sorted by the remembered column afterwards. Exceptions in each method go to the
 * global error handler rather than propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Redemption;
using LorsaRix.EmlToMsgHelper;
namespace LorsaRix.EmlToMsg
{

    public partial class fMain : System.Windows.Forms.Form
    {
        private void cmdOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Stays null if the dialog returns nothing, so the null check below comes before
                // Count() to avoid calling it on null.
                string[] strPSTFiles = null;
                strPSTFiles = OpenFileFromDisk("EML Files (*.eml)|*.eml");
                if (strPSTFiles is object)
                {
                    if (strPSTFiles.Count() > 0)
                        ListEmailsInLV(strPSTFiles);
                }
            }
            catch (Exception exc)
            {
                mErrorHandling.subGlobalErrorHandler(exc.Message, exc.HResult, 0, "FileOI.cmdOpen_Click");
            }
        }

        /// <summary>
        /// Maps a numeric item type to an image key: 0 gives "folder", 1 "appointment", 2
        /// "contact", 3 "task", 4 "journal", and any other value (for example 7) falls back to
        /// "folder". Returns null only if the error handler path is taken.
        /// </summary>
        private string getIconForMapiItemType(int intType)
        {
            try
            {
                string getIconForMapiItemTypeRet = default;
                string strIconType = "";
                switch (intType)
                {
                    case 0 // Folder
                   :
                        {
                            strIconType = "folder";
                            break;
                        }

                    case 1 // Appointment or recurring appointment
             :
                        {
                            strIconType = "appointment";
                            break;
                        }

                    case 2 // Contact
             :
                        {
                            strIconType = "contact";
                            break;
                        }

                    case 3 // Task
             :
                        {
                            strIconType = "task";
                            break;
                        }

                    case 4 // Journal
             :
                        {
                            strIconType = "journal";
                            break;
                        }

                    default:
                        {
                            strIconType = "folder";
                            break;
                        }
                }

                getIconForMapiItemTypeRet = strIconType;
                return getIconForMapiItemTypeRet;
            }
            catch (Exception exc)
            {
                mErrorHandling.subGlobalErrorHandler(exc.Message, exc.HResult, 0, "FileOI.getIconForMapiItemType");
            }

            return null;
        }


        /// <summary>
        /// Adds each given EML path in order, showing the progress controls while it runs and
        /// hiding them at the end, even after a cancel.
        /// </summary>
        private void ListEmailsInLV(string[] strPSTFiles)
        {
            try
            {
                // The cancel flag is reset here so a cancel from an earlier load does not stop
                // this one at the first file.
                blnCancelLoading = false;
                int intEmailsInPST = 0;
                intEmailsInPST = strPSTFiles.Count();
                if (intEmailsInPST > 0)
                {
                    // Maximum equals the number of paths and the counter is bumped once per
                    // processed path, so after the last of 5 paths Value is 5 and never exceeds
                    // Maximum.
                    pbLoadingFolder.Maximum = intEmailsInPST;
                    pbLoadingFolder.Visible = true;
                    lblLoadingFolder.Visible = true;
                    cbCancelLoading.Visible = true;
                    int intPosCounter = 0;
                    foreach (string obStrPSTFiles in strPSTFiles)
                    {
                        AddMsgFileToList(obStrPSTFiles);
                        // Cancel is checked after the current file is added, so the file in
                        // progress is always finished; the pending window messages, a click on
                        // the cancel control among them, are handled first.
                        Application.DoEvents();
                        if (blnCancelLoading)
                            break;
                        // checked makes an overflow throw instead of wrapping, which would land in
                        // the catch below.
                        intPosCounter = checked(intPosCounter + 1);
                        pbLoadingFolder.Value = intPosCounter;
                    }

                    pbLoadingFolder.Visible = false;
                    lblLoadingFolder.Visible = false;
                    cbCancelLoading.Visible = false;
                    // And then after all the emails is added, we sort them through the same restore sorting format we had
                    if (m_SortingColumn is object)
                    {
                        // The list is passed through a local for the by-ref call and the possibly
                        // replaced reference is written back afterwards.
                        var argList = lvEmails;
                        mListViewFunctions.lvwBooks_ColumnClick(ref argList, ref m_SortingColumn, m_SortingColumn.Index);
                        lvEmails = argList;
                    }

                    // Counts every row in the list, including rows from earlier loads, not just
                    // the files added now.
                    lblPSTsOpened.Text = "EML files in List : " + Conversions.ToString(lvEmails.Items.Count);
                }
            }
            catch (Exception exc)
            {
                mErrorHandling.subGlobalErrorHandler(exc.Message, exc.HResult, 0, "FileOI.ListEmailsInLV");
            }
        }

        private void cmdAddFolders_Click(object sender, EventArgs e)
        {
            try
            {
                FBD.Description = "Choose a folder from your disk where the EML files are located.";
                var result = FBD.ShowDialog();
                if (result == DialogResult.OK)
                {
                    blnCancelLoading = false;
                    int intEmailsInPST = 0;
                    // Only the top level of the chosen folder is read; subfolders are not
                    // searched.
                    System.IO.DirectoryInfo objFolder = new System.IO.DirectoryInfo(FBD.SelectedPath);
                    // Maximum is the count of all files, not only EML files, because the counter
                    // below advances for every file. For example, 10 files of which 4 are .eml
                    // gives Maximum 10 and 4 rows added.
                    intEmailsInPST = objFolder.GetFiles().Count();
                    if (intEmailsInPST > 0)
                    {
                        pbLoadingFolder.Maximum = intEmailsInPST;
                        pbLoadingFolder.Visible = true;
                        lblLoadingFolder.Visible = true;
                        cbCancelLoading.Visible = true;
                        int intPosCounter = 0;
                        foreach (System.IO.FileInfo objFile in objFolder.GetFiles())
                        {
                            // The extension is lower-cased first, so ".EML" and ".Eml" are
                            // accepted as well.
                            if (Strings.LCase(objFile.Extension) == ".eml")
                                AddMsgFileToList(objFile.FullName);
                            Application.DoEvents();
                            if (blnCancelLoading)
                                break;
                            intPosCounter = checked(intPosCounter + 1);
                            pbLoadingFolder.Value = intPosCounter;
                        }

                        pbLoadingFolder.Visible = false;
                        lblLoadingFolder.Visible = false;
                        cbCancelLoading.Visible = false;
                        // And then after all the emails is added, we sort them through the same restore sorting format we had
                        if (m_SortingColumn is object)
                        {
                            var argList = lvEmails;
                            mListViewFunctions.lvwBooks_ColumnClick(ref argList, ref m_SortingColumn, m_SortingColumn.Index);
                            lvEmails = argList;
                        }

                        lblPSTsOpened.Text = "EML files in List : " + Conversions.ToString(lvEmails.Items.Count);
                    }

                    objFolder = null;
                }
            }
            catch (Exception exc)
            {
                mErrorHandling.subGlobalErrorHandler(exc.Message, exc.HResult, 0, "frmShellOptions.cmdAddFolders_Click");
            }
        }


        /// <summary>
        /// Turns one EML file into a list row. Nothing happens if the file does not exist or if its
        /// path is already a row key, so adding the same file twice produces only one row.
        /// </summary>
        private void AddMsgFileToList(string strEmlFilePath)
        {
            try
            {
                RDOMail objEml = null;
                string strMessageClass = "";
                int intAttCount;
                string strIcon;
                ListViewItem itmEmail;
                string strRandomMsgFile;
                // Create a random MSG tmp filename.
                strRandomMsgFile = mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + @"\" + mFileHandling.GenerateGUID() + ".msg";
                if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(strEmlFilePath))
                {
                    if (!lvEmails.Items.ContainsKey(strEmlFilePath))
                    {
                        try
                        {
                            // The message is backed by the new temp MSG file; the EML content is
                            // then imported into it as RFC822 and saved before any property is
                            // read.
                            objEml = ((IRDOSession)mRedemption.objRdoSession).CreateMessageFromMsgFile(strRandomMsgFile, Type.Missing, Type.Missing);
                            objEml.Import(strEmlFilePath, (int)rdoSaveAsType.olRFC822);
                            objEml.Save();
                        }
                        catch (Exception)
                        {
                            // a message that could not be created is reported when it is read below
                        }

                        strMessageClass = objEml.MessageClass;
                        // The count decides between the plain icon and the "_attach" variant, and
                        // is also shown in the attachments column.
                        intAttCount = GetAttachmentsCount(ref objEml);
                        // We need the attachments count to indicate we have attachments in the emails list itself
                        if (intAttCount == 0)
                        {
                            // The class is upper-cased because the icon lookup compares
                            // case-sensitively against upper-case class names.
                            strIcon = getIconForItemMessageClass(Strings.UCase(strMessageClass));
                        }
                        else
                        {
                            strIcon = getIconATTForItemMessageClass(Strings.UCase(strMessageClass));
                        }

                        // The EML path is the item key, which is what the ContainsKey check above
                        // tests for duplicates; the subject is the text and the icon string is the
                        // image key.
                        itmEmail = lvEmails.Items.Add(strEmlFilePath, objEml.Subject, strIcon);
                        // New rows take their checked state from that control, so rows added while
                        // it is checked start checked.
                        itmEmail.Checked = lblFolderName.Checked;
                        // Sub-item order must match the column order: sender, recipients, received
                        // time, readable size, attachments info, message class, source path.
                        itmEmail.SubItems.Add(objEml.SenderName);
                        itmEmail.SubItems.Add(objEml.To);
                        itmEmail.SubItems.Add(Conversions.ToString(objEml.ReceivedTime));
                        itmEmail.SubItems.Add(LorsaRix.EmlToMsgHelper.mFileHandling.GetSizeReadable((long)objEml.Size));
                        itmEmail.SubItems.Add(GetAttachmentsInfoListView(intAttCount));
                        itmEmail.SubItems.Add(strMessageClass);
                        itmEmail.SubItems.Add(strEmlFilePath);
                        // dispose all the objects we do not need anymore
                        try
                        {
                            // Cleanup steps each have their own empty catch so a failure in one
                            // (delete, COM release, file delete) does not skip the others or
                            // report an error after the row is already added.
                            objEml.Delete(Type.Missing);
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            object objReleased = objEml;
                            mRedemption.ReleaseCOM(ref objReleased, true);
                        }
                        catch (Exception)
                        {
                        }

                        objEml = null;
                        // Clears any error state left in the Visual Basic Err object by the calls
                        // above.
                        Information.Err().Clear();
                        try
                        {
                            // The temp MSG is removed permanently, bypassing the recycle bin; only
                            // an error would show a dialog.
                            Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(strRandomMsgFile, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, 0, "frmShellOptions.cmdAddFolders_Click");
            }
        }

        /// <summary>
        /// Picks the icon for a message class by substring match, so the first case whose text
        /// occurs anywhere in the class wins. For example "IPM.NOTE.SMIME" and
        /// "REPORT.IPM.NOTE.NDR" both give "mail", and "IPM.APPOINTMENT" gives "appointment".
        /// </summary>
        private string getIconForItemMessageClass(string strMessageClass)
        {
            try
            {
                string getIconForItemMessageClassRet = default;
                // A null class becomes an empty string, which matches no case and falls to the
                // "mail" default.
                switch (strMessageClass ?? "")
                {
                    // InStr with a binary compare is case-sensitive and 1-based, so a result above
                    // 0 means the upper-case text was found; lower-case input would miss every
                    // case.
                    case var @case when Strings.InStr(@case, "IPM.NOTE", Microsoft.VisualBasic.CompareMethod.Binary) > 0:
                        {
                            getIconForItemMessageClassRet = "mail";
                            break;
                        }

                    // Both appointment and meeting classes share the appointment icon; the
                    // non-short-circuit | evaluates both searches, which is harmless here.
                    case var case1 when Strings.InStr(case1, "IPM.APPOINTMENT", Microsoft.VisualBasic.CompareMethod.Binary) > 0 | Strings.InStr(case1, "IPM.MEETING", Microsoft.VisualBasic.CompareMethod.Binary) > 0:
                        {
                            getIconForItemMessageClassRet = "appointment";
                            break;
                        }

                    case var case2 when Strings.InStr(case2, "IPM.TASK", Microsoft.VisualBasic.CompareMethod.Binary) > 0:
                        {
                            getIconForItemMessageClassRet = "task";
                            break;
                        }

                    case var case3 when Strings.InStr(case3, "IPM.CONTACT", Microsoft.VisualBasic.CompareMethod.Binary) > 0:
                        {
                            getIconForItemMessageClassRet = "contact";
                            break;
                        }

                    // Activity classes map to the journal icon, not an activity-named one.
                    case var case4 when Strings.InStr(case4, "IPM.ACTIVITY", Microsoft.VisualBasic.CompareMethod.Binary) > 0:
                        {
                            getIconForItemMessageClassRet = "journal";
                            break;
                        }

                    default:
                        {
                            getIconForItemMessageClassRet = "mail";
                            break;
                        }
                }

                return getIconForItemMessageClassRet;
            }
            catch (Exception exc)
            {
                mErrorHandling.subGlobalErrorHandler(exc.Message, exc.HResult, 0, "FileOI.getIconForItemMessageClass");
            }

            return null;
        }

        /// <summary>
        /// Same matching order and rules as getIconForItemMessageClass, but returns the "_attach"
        /// image keys used when a message has attachments; unknown or null classes give
        /// "mail_attach".
        /// </summary>
        private string getIconATTForItemMessageClass(string strMessageClass)
        {
            try
            {
                string getIconATTForItemMessageClassRet = default;
                switch (strMessageClass ?? "")
                {
                    case var @case when Strings.InStr(@case, "IPM.NOTE", Microsoft.VisualBasic.CompareMethod.Binary) > 0:
                        {
                            getIconATTForItemMessageClassRet = "mail_attach";
                            break;
                        }

                    // Appointment and meeting classes both map to "appointment_attach", mirroring
                    // the plain lookup.
                    case var case1 when Strings.InStr(case1, "IPM.APPOINTMENT", Microsoft.VisualBasic.CompareMethod.Binary) > 0 | Strings.InStr(case1, "IPM.MEETING", Microsoft.VisualBasic.CompareMethod.Binary) > 0:
                        {
                            getIconATTForItemMessageClassRet = "appointment_attach";
                            break;
                        }

                    case var case2 when Strings.InStr(case2, "IPM.TASK", Microsoft.VisualBasic.CompareMethod.Binary) > 0:
                        {
                            getIconATTForItemMessageClassRet = "task_attach";
                            break;
                        }

                    case var case3 when Strings.InStr(case3, "IPM.CONTACT", Microsoft.VisualBasic.CompareMethod.Binary) > 0:
                        {
                            getIconATTForItemMessageClassRet = "contact_attach";
                            break;
                        }

                    case var case4 when Strings.InStr(case4, "IPM.ACTIVITY", Microsoft.VisualBasic.CompareMethod.Binary) > 0:
                        {
                            getIconATTForItemMessageClassRet = "journal_attach";
                            break;
                        }

                    default:
                        {
                            getIconATTForItemMessageClassRet = "mail_attach";
                            break;
                        }
                }

                return getIconATTForItemMessageClassRet;
            }
            catch (Exception exc)
            {
                mErrorHandling.subGlobalErrorHandler(exc.Message, exc.HResult, 0, "FileOI.getIconATTForItemMessageClass");
            }

            // Reached only when the error handler path is taken; the row would then be added with
            // a null image key.
            return null;
        }
    }
}
