/*
 * Lists Outlook .msg files in a ListView, previews the selected one, and saves one message or all
 * checked ones as .eml files. Files come from a multi-file open dialog or from the top level of a
 * chosen folder, and each is opened through the shared Redemption session in
 * mRedemption.objRdoSession. Its fields are copied into a ListViewItem whose Name is the file
 * path, and its COM objects are released with mRedemption.ReleaseCOM. Selecting a row reopens that
 * file by its path to fill the preview and stores the path in wbPreview.Tag, which the single-save
 * button reads later. Load checks the license and then calls ReadUISettings, which creates
 * mMain.objUISettings and adds the list columns; SaveUISettings writes them back on closing, and
 * most methods send exceptions to mErrorHandling.subGlobalErrorHandler and return a fallback
 * value.
 */
using LorsaRix.Common.Gui;
using LorsaRix.Licensing;
using LorsaRix.MsgToEmlHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Redemption;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LorsaRix.MsgToEml
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Wires Load and FormClosing, resets the shared fields and builds the controls, then
        /// derives the product strings from the executing assembly's version. For example, version
        /// 3.2 gives _version "3", _productCode "MsgToEml-V3" and a caption ending in "3.2".
        /// </summary>
        public fMain()
        {
            Load += new EventHandler(fMain_Load);
            FormClosing += new FormClosingEventHandler(fMain_FormClosing);
            strTempSubFolder = "";
            m_SortingColumn = null;
            blnCancelLoading = false;
            InitializeComponent();
            // This runs after InitializeComponent, so the controls it is given already exist.
            mFunctions.subResolveButtonImageKeys(this);

            // Only the major number goes into _productCode, so every minor release of one major
            // version produces the same code; the minor number appears only in the caption.
            _version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
            _productCode = "MsgToEml-V" + _version;
            _productName = "lorsaRix MsgToEml";           
            _webSite = "http://www.mailtools.example/";
            _formCaption = _productName + " " + _version + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
            _companyName = "LorsaRix";
            // Every LicensingLibrary created in Load, About and License information is given this
            // trial length.
            _trialDays = 14;
            GuiException.ProgramName = "lorsaRix MsgToEml";
        }

        /// <summary>
        /// These are set once in the constructor and then only read by the licensing, About and
        /// registration handlers.
        /// </summary>
        private string _version;
        private string _productCode;
        private string _productName;
        private string _webSite;
        private string _formCaption;
        private string _companyName;
        private int _trialDays;

        /// <summary>
        /// Lets the user pick .msg files and appends them to the list.
        /// </summary>
        private void cmdOpen_Click(object sender, EventArgs e)
        {
            try
            {
                string[] strPSTFiles = OpenFileFromDisk("OUtlook Message Format (*.msg)|*.msg");

                // OpenFileFromDisk returns null when the dialog is cancelled or throws, and the
                // array can be empty, so both checks guard ListEmailsInLV.
                if (strPSTFiles != null)
                {
                    if (strPSTFiles.Count() > 0)
                    {
                        ListEmailsInLV(strPSTFiles);
                    }
                }
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "FileOI.cmdOpen_Click");
                return;
            }
        }

        /// <summary>
        /// Maps a numeric item type to an image key: 0 to 4 have their own keys, and any other
        /// value, including 5, 6 and 7 from the list below, gets "folder". It returns null if an
        /// exception is reported.
        /// </summary>
        private string getIconForMapiItemType(int intType)
        {
            try
            {

                // 0 olFolder, 1 olAppointmentItem, 2 olContactItem, 3 olTask,
                // 4 olJournalItem, 5 olMailItem, 6 olNoteItem, 7 olPostItem

                string strIcon = "";

                // For example, 3 gives "task" and 6 falls to the default "folder".
                switch (intType)
                {
                    // olFolder
                    case 0:
                        {
                            strIcon = "folder";
                            break;
                        }
                    // olAppointmentItem
                    case 1:
                        {
                            strIcon = "appointment";
                            break;
                        }
                    // olContactItem
                    case 2:
                        {
                            strIcon = "contact";
                            break;
                        }
                    // olTask
                    case 3:
                        {
                            strIcon = "task";
                            break;
                        }
                    // olJournalItem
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
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "FileOI.getIconForMapiItemType");
                return null;
            }
        }

        /// <summary>
        /// Adds each path through AddMsgFileToList while a progress bar, a label and a cancel
        /// button are shown. The bar's Maximum is the number of paths, and it advances once per
        /// path even when the path was skipped as missing or already listed. An empty array changes
        /// nothing, not even the count label.
        /// </summary>
        private void ListEmailsInLV(string[] strPSTFiles)
        {
            try
            {
                // The flag is cleared so that a cancel pressed during an earlier load does not
                // stop this one after its first file.
                blnCancelLoading = false;
                int intRowsPST = 0;
                intRowsPST = strPSTFiles.Count();
                if (intRowsPST > 0)
                {
                    pbLoadingFolder.Maximum = intRowsPST;
                    pbLoadingFolder.Visible = true;
                    lblLoadingFolder.Visible = true;
                    cbCancelLoading.Visible = true;

                    // count is reset to 0
                    int i = 0;
                    foreach (var strMsgFile in strPSTFiles)
                    {
                        AddMsgFileToList(strMsgFile);

                        // DoEvents processes pending window messages so the cancel button's click
                        // can set blnCancelLoading. The flag is tested after the current file is
                        // added, so a cancel stops before the next one.
                        Application.DoEvents();
                        if (blnCancelLoading)
                        {
                            break;
                        }

                        // i is the number of paths handled so far; with three paths the bar
                        // reaches 1, 2 and 3, and 3 equals Maximum.
                        i = checked(i + 1);
                        pbLoadingFolder.Value = i;
                    }

                    pbLoadingFolder.Visible = false;
                    lblLoadingFolder.Visible = false;
                    cbCancelLoading.Visible = false;

                    // Rows are appended at the end, so the shared column-click helper is called
                    // again with the remembered column to place them by that column.
                    if (m_SortingColumn != null)
                    {
                        // The helper takes the ListView by ref, so it goes through the local
                        // lvTemp, and whatever the helper leaves there is stored back into
                        // lvEmails.
                        ListView lvTemp = lvEmails;
                        mListViewFunctions.lvwBooks_ColumnClick(ref lvTemp, ref m_SortingColumn, m_SortingColumn.Index);
                        lvEmails = lvTemp;
                    }

                    // This is the total number of rows in the list, including rows from earlier
                    // loads, not only this batch.
                    lblPSTsOpened.Text = "MSG files in List : " + Conversions.ToString(lvEmails.Items.Count);
                }
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "FileOI.ListEmailsInLV");
                return;
            }
        }


        /// <summary>
        /// Adds the .msg files found directly in a chosen folder; DirectoryInfo.GetFiles without a
        /// search option does not look into subfolders.
        /// </summary>
        private void cmdAddFolders_Click(object sender, EventArgs e)
        {
            try
            {
                FBD.Description = "Choose a folder from your disk where the MSG files are located.";
                if (FBD.ShowDialog() == DialogResult.OK)
                {
                    blnCancelLoading = false;
                    int intRowsPST = 0;
                    var dirInfo = My.MyProject.Computer.FileSystem.GetDirectoryInfo(FBD.SelectedPath);
                    // All files are counted, not just .msg files, so the progress bar advances for
                    // every file in the folder. A folder with no files skips the whole block,
                    // including the count label.
                    intRowsPST = dirInfo.GetFiles().Count();
                    if (intRowsPST > 0)
                    {

                        // The same show, load, hide, re-sort and recount sequence as
                        // ListEmailsInLV follows, with the extension test added.
                        pbLoadingFolder.Maximum = intRowsPST;
                        pbLoadingFolder.Visible = true;
                        lblLoadingFolder.Visible = true;
                        cbCancelLoading.Visible = true;

                        // count is reset to 0
                        int i = 0;
                        var files = dirInfo.GetFiles();
                        foreach (var f in files)
                        {
                            // does the extension say it is an MSG file?
                            if (Strings.LCase(f.Extension) == ".msg")
                            {
                                // The extension is lower-cased before comparing, so "Report.MSG"
                                // is accepted as well as "report.msg".
                                AddMsgFileToList(f.FullName);
                            }

                            // DoEvents runs for every file, matching or not, so a cancel click is
                            // seen even while non-.msg files are skipped.
                            Application.DoEvents();
                            if (blnCancelLoading)
                            {
                                break;
                            }

                            i = checked(i + 1);
                            pbLoadingFolder.Value = i;
                        }

                        pbLoadingFolder.Visible = false;
                        lblLoadingFolder.Visible = false;
                        cbCancelLoading.Visible = false;

                        if (m_SortingColumn != null)
                        {
                            ListView lvTemp = lvEmails;
                            // The helper gets the remembered column and its index, so the new rows
                            // are placed by that column.
                            mListViewFunctions.lvwBooks_ColumnClick(ref lvTemp, ref m_SortingColumn, m_SortingColumn.Index);
                            lvEmails = lvTemp;
                        }

                        lblPSTsOpened.Text = "MSG files in List : " + Conversions.ToString(lvEmails.Items.Count);
                    }

                    dirInfo = null;
                }
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "frmShellOptions.cmdAddFolders_Click");
                return;
            }
        }

        /// <summary>
        /// Adds one row for an .msg file unless the path does not exist or is already listed. The
        /// file is opened through Redemption, its attachments are counted to choose between the
        /// plain and "_attach" icon sets, and its fields are written as sub-items in the column
        /// order that ReadUISettings creates.
        /// </summary>
        private void AddMsgFileToList(string strMsgFilePath)
        {
            try
            {
                if (!My.MyProject.Computer.FileSystem.FileExists(strMsgFilePath))
                {
                    // do nothing
                    return;
                }

                // The row key is the full path set by Items.Add below. ListView key lookup ignores
                // case, so "C:\A.msg" and "c:\a.msg" count as the same row.
                if (lvEmails.Items.ContainsKey(strMsgFilePath))
                {
                    // do nothing
                    return;
                }

                string strMessageClass = "";
                int intAttachmentsCount = 0;

                string strIcon = "";
                // The false argument tells GetMessageFromMsgFile to open the existing file instead
                // of creating a new one.
                RDOMail objEmail = ((IRDOSession)mRedemption.objRdoSession).GetMessageFromMsgFile(strMsgFilePath, false);

                strMessageClass = objEmail.MessageClass;
                // The count is taken by walking the collection, and each attachment is released
                // inside GetAttachmentsCount.
                intAttachmentsCount = GetAttachmentsCount(ref objEmail);

                // The message class is upper-cased because the icon helpers search with a
                // case-sensitive binary compare; "IPM.Note" would otherwise not match "IPM.NOTE".
                if (intAttachmentsCount == 0)
                {
                    strIcon = getIconForItemMessageClass(Strings.UCase(strMessageClass));
                }
                else
                {
                    strIcon = getIconATTForItemMessageClass(Strings.UCase(strMessageClass));
                }

                // Items.Add(key, text, imageKey) makes the path the row's Name, the subject the
                // first column, and the chosen icon the image.
                ListViewItem li = lvEmails.Items.Add(strMsgFilePath, objEmail.Subject, strIcon);

                // New rows follow the check-all box, so a file added while it is ticked starts out
                // checked.
                li.Checked = lblFolderName.Checked;
                // The sub-items follow the column order: From, To, Received, Size, Attachments,
                // Type and Path.
                li.SubItems.Add(objEmail.SenderName);
                li.SubItems.Add(objEmail.To);
                li.SubItems.Add(Conversions.ToString(objEmail.ReceivedTime));
                li.SubItems.Add(mFileHandling.GetSizeReadable((long)objEmail.Size));
                // This is empty text when there are no attachments, otherwise the count as text.
                li.SubItems.Add(GetAttachmentsInfoListView(intAttachmentsCount));
                li.SubItems.Add(strMessageClass);
                // The path is also shown as the last column, while the row's Name, not this text,
                // is what the selection and save code read.
                li.SubItems.Add(strMsgFilePath);

                // ReleaseCOM takes an object by ref, so the mail goes through objTemp and is cast
                // back before the variable is cleared.
                object objTemp = objEmail;
                mRedemption.ReleaseCOM(ref objTemp, true);
                objEmail = (RDOMail)objTemp;
                objEmail = null;
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "frmShellOptions.cmdAddFolders_Click");
                return;
            }
        }

        /// <summary>
        /// Chooses the icon for a row without attachments by searching the upper-cased class for
        /// known prefixes, in order, with the first match winning. InStr returns the 1-based
        /// position or 0, so "&gt; 0" means the text appears anywhere. For example,
        /// "IPM.NOTE.SMIME" gives "mail", and "IPM.MEETING.REQUEST" gives "appointment".
        /// </summary>
        private string getIconForItemMessageClass(string strMessageClass)
        {
            try
            {

                string strIcon = "";

                if (Strings.InStr(strMessageClass, "IPM.NOTE", CompareMethod.Binary) > 0)
                {
                    strIcon = "mail";
                }
                else if (Strings.InStr(strMessageClass, "IPM.APPOINTMENT", CompareMethod.Binary) > 0 | Strings.InStr(strMessageClass, "IPM.MEETING", CompareMethod.Binary) > 0)
                {
                    strIcon = "appointment";
                }
                else if (Strings.InStr(strMessageClass, "IPM.TASK", CompareMethod.Binary) > 0)
                {
                    strIcon = "task";
                }
                else if (Strings.InStr(strMessageClass, "IPM.CONTACT", CompareMethod.Binary) > 0)
                {
                    strIcon = "contact";
                }
                else if (Strings.InStr(strMessageClass, "IPM.ACTIVITY", CompareMethod.Binary) > 0)
                {
                    strIcon = "journal";
                }
                else
                {
                    // Any class that matches none of the searches, for example "IPM.POST", is
                    // shown with the mail icon.
                    strIcon = "mail";
                }

                return strIcon;
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "FileOI.getIconForItemMessageClass");
                return null;
            }

        }

        /// <summary>
        /// Does the same as getIconForItemMessageClass for rows whose attachment count is above
        /// zero, returning the same names with "_attach" added. Unknown classes get "mail_attach".
        /// </summary>
        private string getIconATTForItemMessageClass(string strMessageClass)
        {
            try
            {

                string strIcon = "";

                if (Strings.InStr(strMessageClass, "IPM.NOTE", CompareMethod.Binary) > 0)
                {
                    strIcon = "mail_attach";
                }
                else if (Strings.InStr(strMessageClass, "IPM.APPOINTMENT", CompareMethod.Binary) > 0 | Strings.InStr(strMessageClass, "IPM.MEETING", CompareMethod.Binary) > 0)
                {
                    strIcon = "appointment_attach";
                }
                else if (Strings.InStr(strMessageClass, "IPM.TASK", CompareMethod.Binary) > 0)
                {
                    strIcon = "task_attach";
                }
                else if (Strings.InStr(strMessageClass, "IPM.CONTACT", CompareMethod.Binary) > 0)
                {
                    strIcon = "contact_attach";
                }
                else if (Strings.InStr(strMessageClass, "IPM.ACTIVITY", CompareMethod.Binary) > 0)
                {
                    strIcon = "journal_attach";
                }
                else
                {
                    strIcon = "mail_attach";
                }

                return strIcon;
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "FileOI.getIconATTForItemMessageClass");
                return null;
            }

        }

        /// <summary>
        /// Counts attachments by enumerating them instead of reading Count, and releases each
        /// attachment and then the collection. It returns 0 when an exception is reported, so the
        /// row then gets the icon for a message without attachments.
        /// </summary>
        private int GetAttachmentsCount(ref RDOMail objEmail)
        {
            try
            {
                int intAttachmentsCount = 0;

                object objAttachments = objEmail.Attachments;
                // The collection is held as object, so it is cast to IEnumerable for foreach, and
                // each element is cast to RDOAttachment.
                foreach (RDOAttachment objAtt in (IEnumerable)objAttachments)
                {
                    intAttachmentsCount = checked(intAttachmentsCount + 1);
                    object objTemp = objAtt;
                    mRedemption.ReleaseCOM(ref objTemp, true);
                }

                mRedemption.ReleaseCOM(ref objAttachments, true);
                objAttachments = null;

                return intAttachmentsCount;
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "FileOI.GetAttachmentsCount");
                return 0;
            }

        }

        /// <summary>
        /// Reports whether any attachment passes the same test that GetAttachmentsText uses to hide
        /// attachments: a non-empty value for the numeric property tag read from the attachment,
        /// and IsImageFile true for its file name. It stops at the first match. The result decides
        /// which preview path the selection handler takes, and it returns false when an exception
        /// is reported.
        /// </summary>
        private bool hasEmbeddedImage(ref RDOMail objEmail)
        {
            try
            {
                bool hasEmbededImage = false;

                object objAttachments = objEmail.Attachments;
                foreach (RDOAttachment objAtt in (IEnumerable)objAttachments)
                {
                    // an image attachment with a content id is embedded in the body
                    if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(objAtt[923926558], "", false), mFileHandling.IsImageFile(objAtt.FileName))))
                    {
                        // On a match, the attachment and the collection are released here, because
                        // the break skips the release at the end of the loop body.
                        hasEmbededImage = true;
                        object objFound = objAtt;
                        mRedemption.ReleaseCOM(ref objFound, true);
                        mRedemption.ReleaseCOM(ref objAttachments, true);
                        objAttachments = null;
                        break;
                    }

                    // Attachments that do not match are released before the next one is read.
                    object objTemp = objAtt;
                    mRedemption.ReleaseCOM(ref objTemp, true);
                }

                mRedemption.ReleaseCOM(ref objAttachments, true);
                objAttachments = null;

                return hasEmbededImage;
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "FileOI.hasEmbeddedImage");
                return false;
            }

        }

        /// <summary>
        /// Formats the Attachments column: for example, 3 gives "3" and 0 gives an empty string. It
        /// returns null when an exception is reported.
        /// </summary>
        private string GetAttachmentsInfoListView(int intAttachmentsCount)
        {
            try
            {
                string AttachmentsText = "";

                // if there are attachments, the column shows the total
                if (intAttachmentsCount > 0)
                {
                    AttachmentsText = Conversions.ToString(intAttachmentsCount);
                }

                return AttachmentsText;
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "FileOI.GetAttachmentsInfoListView");
                return null;
            }
        }

        /// <summary>
        /// Shows the item whose selection changed in the preview panel. e.IsSelected is not
        /// checked, so an item that is being deselected also reloads the preview. The message is
        /// reopened from its path (the item's Name) and released at the end.
        /// </summary>
        private void lvEmails_ItemSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                RDOMail objSelectedEmail = null;
                object objAttachments = null;

                // the temporary folder of the previous preview is removed
                if (!string.IsNullOrEmpty(strTempSubFolder))
                {
                    // strTempSubFolder is filled by reference in getPreviewEmailHtml, so each rich
                    // preview leaves one folder, and it is deleted here before the next preview.
                    // Deletion errors are swallowed and Err is cleared so that a locked file does
                    // not block the new preview.
                    if (My.MyProject.Computer.FileSystem.DirectoryExists(strTempSubFolder))
                    {
                        try
                        {
                            My.MyProject.Computer.FileSystem.DeleteDirectory(strTempSubFolder, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);
                        }
                        catch (Exception)
                        {
                            // errors while deleting are ignored
                        }
                        Information.Err().Clear();
                    }

                    // The path is cleared whether or not the folder still existed, so a stale path
                    // is not tried again.
                    strTempSubFolder = "";
                }

                // Without a Redemption session the handler does nothing, and the previous preview
                // stays on screen.
                if (mRedemption.objRdoSession != null)
                {
                    objSelectedEmail = ((IRDOSession)mRedemption.objRdoSession).GetMessageFromMsgFile(e.Item.Name, false);

                    objAttachments = null;

                    if (objSelectedEmail != null)
                    {
                        objAttachments = objSelectedEmail.Attachments;

                        // Tag records which file is shown; SaveEmailToEml saves the message whose
                        // path is stored here.
                        wbPreview.Tag = e.Item.Name;
                        // For example: "From: Ann <ann@host> on " followed by the received time
                        // converted with the current culture.
                        tbFrom.Text = "From: " + objSelectedEmail.SenderName + " <" + objSelectedEmail.SenderEmailAddress + "> on " + Conversions.ToString(objSelectedEmail.ReceivedTime);
                        tbSubject.Text = objSelectedEmail.Subject;
                        tbTo.Text = "To: " + objSelectedEmail.To;
                        tbAttachments.Text = GetAttachmentsText(ref objSelectedEmail);

                        // if email has attachments, we need to save them first to a temporal folder before reading the preview file
                        if (Conversions.ToBoolean(Operators.OrObject(hasEmbeddedImage(ref objSelectedEmail), Operators.AndObject(Operators.CompareString(Strings.UCase(objSelectedEmail.MessageClass), "IPM.TASK", false) == 0, Operators.CompareObjectGreater(NewLateBinding.LateGet(objAttachments, null, "Count", new object[] { }, null, null, null), 0, false)))))
                        {
                            // load the file in the preview window
                            wbPreview.DocumentText = mPreviewEmail.getPreviewEmailHtml(objSelectedEmail, ref strTempSubFolder);
                        }
                        else
                        {
                            // This branch is taken when no attachment passes the embedded-image
                            // test and the message is not an upper-cased "IPM.TASK" with a
                            // late-bound Attachments.Count above 0. For example, a note with one
                            // PDF attachment comes here and shows its HTML body after
                            // fncRemoveActiveContent, and no temporary folder is created.
                            wbPreview.DocumentText = mPreviewEmail.fncRemoveActiveContent(objSelectedEmail.HTMLBody);
                        }

                        // The collection is released before the message it came from, and both
                        // variables are then cleared.
                        mRedemption.ReleaseCOM(ref objAttachments, true);

                        objAttachments = null;
                        object objTemp = objSelectedEmail;
                        mRedemption.ReleaseCOM(ref objTemp, true);
                        objSelectedEmail = (RDOMail)objTemp;
                        objSelectedEmail = null;
                    }
                }
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "FileOI.lvEmails_ItemSelectionChanged");
            }
        }
        #region Documents

        /// <summary>
        /// Clears every preview field and the Tag. An empty Tag makes SaveEmailToEml return early,
        /// because no file exists at an empty path.
        /// </summary>
        private void resetEmailPreview()
        {
            try
            {
                wbPreview.DocumentText = "";
                wbPreview.Tag = "";
                tbFrom.Text = "";
                tbSubject.Text = "";
                tbTo.Text = "";
                tbAttachments.Text = "";
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "FileOI.resetEmailPreview");
            }
        }

        /// <summary>
		/// Gets the names and sizes of the attachments and return in a text format to display in the preview
		/// </summary>
        private string GetAttachmentsText(ref RDOMail objSelectedEmail)
        {
            // Returns an empty string at once when the late-bound Count is 0. Otherwise it joins
            // "DisplayName (size)" entries with ", ", skipping attachments that pass the
            // embedded-image test. For example, two listed attachments give "a.pdf (size), b.txt
            // (size)", with each size text from GetSizeReadable. It returns null when an exception
            // is reported.
            try
            {
                string AttachmentsText = "";

                object objAttachments = objSelectedEmail.Attachments;

                // objAttachments is typed as object, so Count is read by late binding and compared
                // as an object.
                if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(objAttachments, null, "Count", new object[] { }, null, null, null), 0, false)))
                {
                    // The collection is released on this early return too, because the release at
                    // the end of the method is skipped.
                    mRedemption.ReleaseCOM(ref objAttachments, true);

                    objAttachments = null;
                    return AttachmentsText;
                }

                foreach (RDOAttachment objAtt in (IEnumerable)objAttachments)
                {
                    if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(objAtt[923926558], "", false), mFileHandling.IsImageFile(objAtt.FileName))))
                    {
                        // embedded images are not listed
                    }
                    else
                    {
                        // The first entry has no leading separator; each later entry is appended
                        // after ", ".
                        if (Operators.CompareString(AttachmentsText, "", false) == 0)
                        {
                            AttachmentsText = objAtt.DisplayName + " (" + mFileHandling.GetSizeReadable((long)objAtt.FileSize) + ")";
                        }
                        else
                        {
                            AttachmentsText = AttachmentsText + ", " + objAtt.DisplayName + " (" + mFileHandling.GetSizeReadable((long)objAtt.FileSize) + ")";
                        }
                    }

                    // Every attachment is released, including the hidden ones.
                    object objTemp = objAtt;
                    mRedemption.ReleaseCOM(ref objTemp, true);
                }

                mRedemption.ReleaseCOM(ref objAttachments, true);

                objAttachments = null;

                return AttachmentsText;
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "FileOI.GetAttachmentsText");
                return null;
            }

        }

        /// <summary>
        /// Opens the save dialog with the EML filter, and the given name pre-fills the file name
        /// box. It returns what SaveFileToDisk returns, or null when an exception is reported.
        /// </summary>
        public string AskForFilePathToSave(string filename = "")
        {
            try
            {
                return SaveFileToDisk("Electronic Mail Format (*.eml)|*.eml", filename);
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "FileOI.OpenFileFromDisk");
                return null;
            }

        }

        /// <summary>
        /// Shows the save dialog in a loop so the user can retry after a dialog error. The dialog
        /// starts in the saved EmailDestinationFolder when that folder exists, and an OK stores the
        /// chosen folder and saves the settings. Cancel returns "", success returns the chosen
        /// path, and any other error is reported and returns null.
        /// </summary>
        public string SaveFileToDisk(string strFilter, string filename = "")
        {
            try
            {
                string strResult = "";
                int intErrorStop = 0;

                while (true)
                {
                    if (My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.EmailDestinationFolder))
                    {
                        SaveFileDialog1.InitialDirectory = mMain.objUISettings.EmailDestinationFolder;
                    }

                    SaveFileDialog1.Filter = strFilter;
                    SaveFileDialog1.FileName = filename;

                    // errors of the dialog are checked below
                    Information.Err().Clear();
                    try
                    {
                        if (SaveFileDialog1.ShowDialog() != DialogResult.OK)
                        {
                            return strResult;
                        }

                        mMain.objUISettings.EmailDestinationFolder = mFileHandling.fncGetFolderPath(SaveFileDialog1.FileName);
                        mMain.objUISettings.SaveUICommon();
                    }
                    catch (Exception exDialog)
                    {
                        // An exception from the dialog or the settings save is copied into Err, so
                        // the checks below handle it like the other errors.
                        ProjectData.SetProjectError(exDialog);
                    }

                    // The chosen name is taken even after an exception, but it is returned only
                    // when Err is 0.
                    strResult = SaveFileDialog1.FileName;

                    // Error 5 is shown as a path that is too long. intErrorStop starts at 0 and is
                    // tested before it is increased, so three such errors each bring a retry, and
                    // the fourth shows the critical message and returns null.
                    if (Information.Err().Number == 5)
                    {
                        if (intErrorStop > 2)
                        {
                            Interaction.MsgBox("Cannot Output because of the following error:" + Constants.vbCrLf + Information.Err().Description, MsgBoxStyle.Critical);
                            Information.Err().Clear();
                            return null;
                        }

                        // let the user try again with a shorter name
                        Information.Err().Clear();
                        intErrorStop = checked(intErrorStop + 1);
                        // The message shows the name passed in, not the name the user typed.
                        Interaction.MsgBox(filename + Constants.vbCrLf + Constants.vbCrLf + "Path is too long. Try with a shorter name.", MsgBoxStyle.Exclamation);
                        continue;
                    }

                    if (Information.Err().Number != 0)
                    {
                        // Report Error
                        mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.SaveFileToDisk");
                        return null;
                    }

                    Information.Err().Clear();
                    return strResult;
                }
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "FileOI.SaveFileToDisk");
                return null;
            }
        }

        /// <summary>
        /// Shows the open dialog in the saved strPSTFolder when that folder exists, and returns the
        /// selected FileNames. It returns null when the dialog is cancelled or an exception is
        /// reported.
        /// </summary>
        public string[] OpenFileFromDisk(string strFilter)
        {
            try
            {
                string[] OpenResult = null;

                if (My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.strPSTFolder))
                {
                    OpenFileDialog1.InitialDirectory = mMain.objUISettings.strPSTFolder;
                }

                OpenFileDialog1.Filter = strFilter;
                OpenFileDialog1.FileName = "";
                if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    OpenResult = OpenFileDialog1.FileNames;

                    string mpstrFullPath = "";
                    // Only the first selected file's folder is remembered. It is stored only when
                    // that file exists, and the settings are saved at once.
                    if (Conversions.ToInteger(OpenResult.Count()) > 0)
                    {
                        mpstrFullPath = OpenResult[0];

                        // save last folder it was opened from for future use
                        if (My.MyProject.Computer.FileSystem.FileExists(mpstrFullPath))
                        {
                            mMain.objUISettings.strPSTFolder = mFileHandling.fncGetFolderPath(mpstrFullPath);
                            mMain.objUISettings.SaveUICommon();
                        }
                    }
                }

                return OpenResult;
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "FileOI.OpenFileFromDisk");
                return null;
            }

        }
        #endregion


        #region FORM METHODS

        /// <summary>
        /// Runs in two stages with separate error handling. First, the license is checked; if the
        /// user is not licensed, the nag dialog is shown modally and the license is checked again,
        /// and the application exits if that check fails. _trialMode is set to false only when
        /// LicensedUser is true, either at once or after the nag. Exceptions in this stage go to
        /// GuiException.HandleException, and the settings stage below still runs.
        /// </summary>
        private void fMain_Load(object sender, EventArgs e)
        {
            try
            {
                LicensingLibrary objLicense = new LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
                objLicense.TrialDays = _trialDays;
                objLicense.CheckLicense();

                if (!objLicense.LicensedUser)
                {
                    new LorsaRix.Common.Gui.frmNag(objLicense, "http://www.mailtools.example").ShowDialog(this);
                    if (!(objLicense.CheckLicense()))
                    {
                        Application.Exit();
                    }
                    if (objLicense.LicensedUser)
                    {
                        _trialMode = false;
                    }
                }
                else
                {
                    _trialMode = false;
                }
            }
            catch (Exception ex)
            {
                GuiException.HandleException(ex);
            }


            try
            {
                // ReadUISettings must run first: it creates mMain.objUISettings and adds the named
                // columns that the lookup below searches.
                ReadUISettings();
                // this erases the preview to avoid flickering on the first load
                resetEmailPreview();

                // reload the sorting arrow if any
                if (m_SortingColumn == null)
                {
                    // Columns are found by the "Col_*" names that ReadUISettings gives them, so a
                    // saved name that is unknown or empty leaves the list unsorted.
                    if (lvEmails.Columns.ContainsKey(mMain.objUISettings.SortingColumnName))
                    {
                        m_SortingColumn = lvEmails.Columns[mMain.objUISettings.SortingColumnName];
                        if (m_SortingColumn != null)
                        {
                            string sOrder = "";
                            // The saved order is written inverted onto the header: a saved ">"
                            // gives the prefix "< ", a saved "<" gives "> ", and any other value
                            // gives no prefix. The value is trimmed because SaveUISettings stores
                            // it with a trailing space.
                            if (Strings.Trim(mMain.objUISettings.SortingColumnOrder) == ">")
                            {
                                sOrder = "< ";
                            }
                            else if (Strings.Trim(mMain.objUISettings.SortingColumnOrder) == "<")
                            {
                                sOrder = "> ";
                            }
                            m_SortingColumn.Text = sOrder + m_SortingColumn.Text;
                        }
                    }
                }
                else
                {
                    // If a column is already remembered, the arrow prefix on its header is
                    // swapped; for example, "> Subject" becomes "< Subject".
                    if (m_SortingColumn.Text.StartsWith("> "))
                    {
                        m_SortingColumn.Text = Strings.Replace(m_SortingColumn.Text, "> ", "< ", 1, -1, CompareMethod.Binary);
                    }
                    else if (m_SortingColumn.Text.StartsWith("< "))
                    {
                        m_SortingColumn.Text = Strings.Replace(m_SortingColumn.Text, "< ", "> ", 1, -1, CompareMethod.Binary);
                    }
                }
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "FileOI.fMain_Load");
            }
        }

        /// <summary>
        /// Saves the UI settings when the window closes.
        /// </summary>
        private void fMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the trial is over the window closes from Load, before its settings were read.
            if (lvEmails.Columns.Count > 0)
            {
                // SaveUISettings reads the columns by name, so it is called only when
                // ReadUISettings has already added them.
                SaveUISettings();
            }
        }

        /// <summary>
        /// Creates and loads a new mMain.objUISettings, sets the caption from
        /// mLicense.blnRegistered, then adds the eight list columns and restores the window size,
        /// preview orientation and splitter. Each column gets Name and Tag "Col_*" so that
        /// SaveUISettings and the sort lookup in Load can find it.
        /// </summary>
        private void ReadUISettings()
        {
            try
            {
                mMain.objUISettings = new cUISettings();
                mMain.objUISettings.ReadUICommon();

                string strLic = "";
                if (mLicense.blnRegistered)
                {
                    strLic = "LORSARIX";
                }
                else
                {
                    strLic = "FREE EDITION";
                }

                lblVersion.Text = strLic;
                this.Text = "LorsaRix MSG to EML Converter (" + mFunctions.fncAppVersion() + ") " + strLic;

                // MSG Columns and Sorting Order
                int intColSubject = mMain.objUISettings.Col_Subject;
                int intColFrom = mMain.objUISettings.Col_From;
                int intColTo = mMain.objUISettings.Col_To;
                int intColReceived = mMain.objUISettings.Col_Received;
                int intColSize = mMain.objUISettings.Col_Size;
                int intColAttachments = mMain.objUISettings.Col_Attachments;
                int intColMessageClass = mMain.objUISettings.Col_MessageClass;
                int intColPath = mMain.objUISettings.Col_Path;

                // A stored width of 0 is treated as never saved and replaced by a default; for
                // example, Subject gets 200 and From gets 150.
                if (intColSubject == 0)
                {
                    intColSubject = 200;
                }

                if (intColFrom == 0)
                {
                    intColFrom = 150;
                }

                if (intColTo == 0)
                {
                    intColTo = 150;
                }

                if (intColReceived == 0)
                {
                    intColReceived = 200;
                }

                if (intColSize == 0)
                {
                    intColSize = 100;
                }

                if (intColAttachments == 0)
                {
                    intColAttachments = 100;
                }

                if (intColMessageClass == 0)
                {
                    intColMessageClass = 100;
                }

                if (intColPath == 0)
                {
                    intColPath = 100;
                }

                var withBlock = lvEmails;
                // The column order here must match the sub-item order written in AddMsgFileToList,
                // or values would appear under the wrong headers.
                withBlock.Columns.Add("Col_Subject", "Subject", intColSubject).Tag = "Col_Subject";
                withBlock.Columns.Add("Col_From", "From", intColFrom).Tag = "Col_From";
                withBlock.Columns.Add("Col_To", "To", intColTo).Tag = "Col_To";
                withBlock.Columns.Add("Col_Received", "Received", intColReceived).Tag = "Col_Received";
                withBlock.Columns.Add("Col_Size", "Size", intColSize).Tag = "Col_Size";
                withBlock.Columns.Add("Col_Attachments", "Attachments", intColAttachments).Tag = "Col_Attachments";
                withBlock.Columns.Add("Col_MessageClass", "Type", intColMessageClass).Tag = "Col_MessageClass";
                withBlock.Columns.Add("Col_Path", "Path", intColPath).Tag = "Col_Path";

                // WINDOW SIZE
                int intWidth = mMain.objUISettings.Form_Width;
                int intHeight = mMain.objUISettings.Form_Height;

                // Sizes are raised to at least 800 by 500; for example, a stored 640 by 0 becomes
                // 800 by 500.
                if (intWidth < 800)
                {
                    intWidth = 800;
                }

                if (intHeight < 500)
                {
                    intHeight = 500;
                }

                // The stored integer is cast to FormWindowState. Minimized becomes Normal without
                // applying the stored size, and Maximized also skips the stored size.
                WindowState = (FormWindowState)mMain.objUISettings.WindowState;
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                else
                {
                    Width = intWidth;
                    Height = intHeight;
                }

                // One of the two orientation check boxes is ticked according to the saved preview
                // layout.
                if (mMain.objUISettings.blnVerticalPreview)
                {
                    cbVertical.Checked = true;
                }
                else
                {
                    cbHorizontal.Checked = true;
                }

                tblRight.SplitterDistance = mMain.objUISettings.intSplitterPreview;

                // When called from Load this block is skipped, because the remembered column is
                // looked up only after ReadUISettings returns.
                if (m_SortingColumn != null)
                {
                    ListView lvTemp = lvEmails;
                    mListViewFunctions.lvwBooks_ColumnClick(ref lvTemp, ref m_SortingColumn, m_SortingColumn.Index);
                    lvEmails = lvTemp;
                }
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "FileOI.ReadUISettings");
            }
        }

        /// <summary>
        /// Deletes the preview's temporary folder and writes the layout back to
        /// mMain.objUISettings, then saves it with SaveUICommon. Columns are read by name, so a
        /// missing column throws, which is reported and skips the rest of the save.
        /// </summary>
        private void SaveUISettings()
        {
            try
            {
                // the temporary folder of the preview is removed
                if (!string.IsNullOrEmpty(strTempSubFolder))
                {
                    if (My.MyProject.Computer.FileSystem.DirectoryExists(strTempSubFolder))
                    {
                        try
                        {
                            My.MyProject.Computer.FileSystem.DeleteDirectory(strTempSubFolder, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);
                        }
                        catch (Exception)
                        {
                            // errors while deleting are ignored
                        }
                        Information.Err().Clear();
                    }

                    strTempSubFolder = "";
                }

                mMain.objUISettings.Col_Subject = Conversions.ToInteger(lvEmails.Columns["Col_Subject"].Width);
                mMain.objUISettings.Col_From = Conversions.ToInteger(lvEmails.Columns["Col_From"].Width);
                mMain.objUISettings.Col_To = Conversions.ToInteger(lvEmails.Columns["Col_To"].Width);
                mMain.objUISettings.Col_Received = Conversions.ToInteger(lvEmails.Columns["Col_Received"].Width);
                mMain.objUISettings.Col_Size = Conversions.ToInteger(lvEmails.Columns["Col_Size"].Width);
                mMain.objUISettings.Col_Attachments = Conversions.ToInteger(lvEmails.Columns["Col_Attachments"].Width);
                mMain.objUISettings.Col_MessageClass = Conversions.ToInteger(lvEmails.Columns["Col_MessageClass"].Width);
                mMain.objUISettings.Col_Path = Conversions.ToInteger(lvEmails.Columns["Col_Path"].Width);

                if (m_SortingColumn != null)
                {
                    // The order is stored as "> " or "< " with its trailing space. If the header
                    // has neither prefix, the previously stored order is left unchanged.
                    mMain.objUISettings.SortingColumnName = m_SortingColumn.Name;

                    if (m_SortingColumn.Text.StartsWith("> "))
                    {
                        mMain.objUISettings.SortingColumnOrder = "> ";
                    }
                    else if (m_SortingColumn.Text.StartsWith("< "))
                    {
                        mMain.objUISettings.SortingColumnOrder = "< ";
                    }
                }

                // WINDOW SIZE
                if (WindowState != FormWindowState.Minimized)
                {
                    mMain.objUISettings.WindowState = (int)WindowState;
                }

                // Size is stored only in the Normal state, so a maximized window keeps its last
                // normal size for the next start.
                if (WindowState == FormWindowState.Normal)
                {
                    mMain.objUISettings.Form_Width = Width;
                    mMain.objUISettings.Form_Height = Height;
                }

                mMain.objUISettings.intSplitterPreview = tblRight.SplitterDistance;
                if (cbVertical.Checked)
                {
                    mMain.objUISettings.blnVerticalPreview = true;
                }
                else
                {
                    mMain.objUISettings.blnVerticalPreview = false;
                }

                mMain.objUISettings.SaveUICommon();
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "frmShellOptions.SaveUISettings");
            }
        }
        #endregion




        /// <summary>
        /// Saves every checked row through subSaveEmailsToEmls.
        /// </summary>
        private void cmdSaveAsPdfEmails_Click(object sender, EventArgs e)
        {
            subSaveEmailsToEmls();
        }

        /// <summary>
        /// Saves the message shown in the preview through SaveEmailToEml.
        /// </summary>
        private void cmdSaveAsPdfEmail_Click(object sender, EventArgs e)
        {
            SaveEmailToEml();
        }

        /// <summary>
        /// Sets every row's check box to match this box; AddMsgFileToList uses the same box for new
        /// rows.
        /// </summary>
        private void lblFolderName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem li in lvEmails.Items)
                    li.Checked = lblFolderName.Checked;
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "MSOffice.lblFolderName_CheckedChanged");
            }
        }

        #region SAVE EMAILS
        /// <summary>
        /// Tries to save the selected email in the listview into an EML file and gives a name automatically
        /// </summary>
        private void SaveEmailToEml()
        {
            // The path comes from wbPreview.Tag, that is, the item last shown in the preview. If
            // that path is empty or the file is gone, nothing happens.
            try
            {
                RDOMail objEmail = null;
                string filePath = "";
                filePath = Conversions.ToString(wbPreview.Tag);

                if (!My.MyProject.Computer.FileSystem.FileExists(filePath))
                {
                    return;
                }

                // Open the msg file    
                try
                {
                    // A failure to open the file is swallowed and Err is cleared, leaving objEmail
                    // null so nothing is saved.
                    objEmail = ((IRDOSession)mRedemption.objRdoSession).GetMessageFromMsgFile(filePath, false);
                }

                catch (Exception)
                {
                    Information.Err().Clear();
                }

                if (objEmail != null)
                {
                    // The dialog is pre-filled with the .msg file's name without its extension.
                    // Strings.Trim turns a null result into an empty string, so a cancel or an
                    // error skips saving.
                    mGlobal.strOutputEmailPdfFile = Strings.Trim(AskForFilePathToSave(mFileHandling.GetFileNameWithoutExtension(filePath)));

                    if (Operators.CompareString(mGlobal.strOutputEmailPdfFile, "", false) != 0)
                    {
                        // LIMIT FILENAME TO 250 CHARACTERS
                        mGlobal.strOutputEmailPdfFile = mMain.GetFilePathWithoutExtension(mGlobal.strOutputEmailPdfFile);
                        mGlobal.strOutputEmailPdfFile = mFileHandling.GetFileName250characters(mGlobal.strOutputEmailPdfFile);
                        mGlobal.strOutputEmailPdfFile = mFileHandling.fncClearEndSlash(mGlobal.strOutputEmailPdfFile) + ".eml";

                        // The message is written to the path built above, with the save type 1024
                        // passed to Redemption's SaveAs.
                        objEmail.SaveAs(mGlobal.strOutputEmailPdfFile, 1024);
                    }

                    // The message is released even when the user cancelled the dialog.
                    object objTemp = objEmail;
                    mRedemption.ReleaseCOM(ref objTemp, true);
                    objEmail = (RDOMail)objTemp;
                    objEmail = null;
                }
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "MSOffice.SaveEmailToPdf");
            }
        }

        /// <summary>
        /// Collects the checked rows and opens the progress form modally. mMain.colItems is cleared
        /// on every call, even when nothing is checked. The folder dialog starts in the saved
        /// FolderDestinationFolder when that folder exists, and nothing is collected unless the
        /// user presses OK and the chosen folder exists.
        /// </summary>
        private void subSaveEmailsToEmls()
        {
            try
            {
                mMain.colItems.Clear();

                // only the checked rows are processed
                if (lvEmails.CheckedItems.Count > 0)
                {
                    if (My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.FolderDestinationFolder))
                    {
                        FBD.SelectedPath = mMain.objUISettings.FolderDestinationFolder;
                    }

                    FBD.ShowNewFolderButton = true;
                    FBD.Description = "Choose a destination folder from your disk where the EML files would be saved.";

                    if (FBD.ShowDialog() == DialogResult.OK)
                    {
                        if (My.MyProject.Computer.FileSystem.DirectoryExists(FBD.SelectedPath))
                        {
                            mMain.objUISettings.FolderDestinationFolder = FBD.SelectedPath;
                            mMain.objUISettings.SaveUICommon();
                            // Keys are the row Names, which are file paths; AddMsgFileToList never
                            // lists a path twice, so these keys do not repeat.
                            foreach (ListViewItem li in lvEmails.CheckedItems)
                                mMain.colItems.Add(li.Name, Conversions.ToString(li.Tag));

                            // The progress form is kept in mMain.frmOutlookAlert and shown modally
                            // only after colItems is filled.
                            mMain.frmOutlookAlert = new fProgress();
                            mMain.frmOutlookAlert.ShowDialog(this);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "MSOffice.subSaveEmailsToEmls");
            }
        }

        #endregion

        /// <summary>
        /// Lays the preview panes side by side and splits the width in half. Math.Round rounds
        /// halves to even, so a width of 901 gives 450.5, which becomes 450.
        /// </summary>
        private void cbKBVertical_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                tblRight.Orientation = Orientation.Vertical;
                tblRight.SplitterDistance = checked((int)System.Math.Round(tblRight.Width / 2.0d));
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "MSOffice.cbKBVertical_CheckedChanged");
            }
        }

        /// <summary>
        /// Stacks the preview panes and splits the height in half; for example, a height of 600
        /// gives 300.
        /// </summary>
        private void cbKBHorizontal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                tblRight.Orientation = Orientation.Horizontal;
                tblRight.SplitterDistance = checked((int)System.Math.Round(tblRight.Height / 2.0d));
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "MSOffice.cbKBHorizontal_CheckedChanged");
            }
        }

        /// <summary>
        /// The shared helper sorts by the clicked column index and may replace m_SortingColumn
        /// through the ref argument. That value is what SaveUISettings stores on closing.
        /// </summary>
        private void lvEmails_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                ListView lvTemp = lvEmails;
                mListViewFunctions.lvwBooks_ColumnClick(ref lvTemp, ref m_SortingColumn, e.Column);
                lvEmails = lvTemp;
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "MSOffice.lvEmails_ColumnClick");
            }
        }

        /// <summary>
        /// This only raises the flag; the loading loops see it after their next DoEvents call.
        /// </summary>
        private void cbCancelLoading_ButtonClick(object sender, EventArgs e)
        {
            blnCancelLoading = true;
        }

        /// <summary>
        /// A fresh license object is checked before the About dialog opens, so AdditionalInfo
        /// reflects the current state.
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LicensingLibrary objLicense = new LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
            objLicense.TrialDays = _trialDays;
            objLicense.CheckLicense();

            new LorsaRix.Common.Gui.frmAbout(_productName, _formCaption, _companyName, _webSite, "info@mailtools.example", "support@mailtools.example", objLicense.AdditionalInfo).ShowDialog(this);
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

        /// <summary>
        /// Opens the registration dialog with a license object that is not checked first, unlike
        /// the one used by About.
        /// </summary>
        private void LicenseInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LicensingLibrary objLicense = new LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
            objLicense.TrialDays = _trialDays;
            new LorsaRix.Common.Gui.frmRegistration(objLicense).ShowDialog(this);
        }

        private void HelpManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mMain.OpenHelpPDFFile();
        }

        #region LISTVIEW DOCUMENTS

        /// <summary>
        /// Ctrl+A selects every row, Ctrl+Z deselects every row, and Delete removes the selected
        /// rows from the list. The files on disk are not touched.
        /// </summary>
        private void lvEmails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.A & e.Control)
                {
                    // Select all
                    if (lvEmails.Items.Count > 0)
                    {
                        foreach (ListViewItem li in lvEmails.Items)
                            li.Selected = true;
                    }
                }
                else if (e.KeyCode == Keys.Z & e.Control)
                {
                    // Deselect all
                    if (lvEmails.Items.Count > 0)
                    {
                        foreach (ListViewItem li in lvEmails.Items)
                            li.Selected = false;
                    }
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    RemoveMsgFiles();
                }
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "lvEmails_KeyDown");
            }
        }

        /// <summary>
        /// Removes the selected rows from the list only and then refreshes the count label. It
        /// returns at once when nothing is selected.
        /// </summary>
        private void RemoveMsgFiles()
        {
            try
            {
                if (lvEmails.SelectedItems.Count <= 0)
                {
                    return;
                }


                ListViewItem oItem;
                string strFilePath = "";

                // simple case, one item only
                if (lvEmails.SelectedItems.Count == 1)
                {
                    oItem = lvEmails.SelectedItems[0];
                    oItem.Remove();
                }
                else
                {
                    // For several rows, their paths are gathered first, and the removal runs only
                    // when that list is not empty.
                    List<string> dicArray = new List<string>();
                    foreach (ListViewItem oItem1 in lvEmails.SelectedItems)
                    {
                        oItem = oItem1;
                        strFilePath = oItem.Name;
                        dicArray.Add(strFilePath);
                    }

                    if (dicArray.Count > 0)
                    {
                        // kill selected
                        foreach (ListViewItem oItem1 in lvEmails.SelectedItems)
                        {
                            oItem = oItem1;
                            oItem.Remove();
                        }
                    }
                }

                lblPSTsOpened.Text = "MSG files in List : " + Conversions.ToString(lvEmails.Items.Count);
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "RemoveMsgFiles");
            }
        }

        /// <summary>
        /// Opens the browser control's print dialog for whatever the preview currently shows.
        /// </summary>
        private void cmdPrint_Click(object sender, EventArgs e)
        {
            try
            {
                wbPreview.ShowPrintDialog();
            }

            catch (Exception ex)
            {
                // Report Error
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "cmdPrint_Click");
            }
        }
        #endregion

        private void lvEmails_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
