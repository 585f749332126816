/*
 * Exercises the PstToEml main window end to end. Each test builds a PST as a zip of message
 * entries, opens the window, answers its dialogs through FormDriver, and checks the folder tree,
 * item list, preview and exported .eml files. The constructor replaces the static state held in
 * mMain, mRedemption and mErrorHandling, so nothing carries over between tests. Dispose closes the
 * window and deletes both temp folders. OpenMainWindow must run before OpenPst, Folder or
 * Subjects, because those helpers read the frmMain field it sets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using LorsaRix.PstToEml;
using LorsaRix.PstToEmlHelper;
using MimeKit;
using Xunit;

namespace LorsaRix.Tests
{
    public class PstToEmlTests : IDisposable
    {
        /// <summary>
        /// Generated PSTs go here and exports go to strOutput, so listings of the output folder
        /// contain only exported files.
        /// </summary>
        private readonly string strFolder = TestMail.NewFolder();
        private readonly string strOutput = TestMail.NewFolder();
        private readonly string strPst;
        /// <summary>
        /// Set only by OpenMainWindow and stays null in tests that never call it, which is why
        /// Dispose checks for null.
        /// </summary>
        private fMain frmMain;

        public PstToEmlTests()
        {
            // Inbox gets two messages, one of them with an attachment, and Sent gets one; these
            // give the "Inbox (2)" and "Sent (1)" counts the tests expect.
            strPst = MakePst(strFolder, "Mailbox",
                ("Inbox/report.eml", TestMail.Message("Quarterly report", "Sales went up", "figures.txt")),
                ("Inbox/lunch.eml", TestMail.Message("Lunch plans", "Pizza at noon")),
                ("Sent/reply.eml", TestMail.Message("Re: report", "Thanks for the numbers")));
            // These statics outlive a test instance, so items, open sessions, a filter or a last
            // error left by an earlier test would otherwise leak into this one.
            mMain.colItems = new Dictionary<string, string>();
            mMain.colPSTs = new Dictionary<string, string>();
            mMain.enFilterData = new mMain.structFilterData();
            mRedemption.objRdoSessionCollection = new Microsoft.VisualBasic.Collection();
            mErrorHandling.strLastError = "";
            // Each test starts from the program's first start: no settings kept.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(LorsaRix.MsgToPdfHelper.cSettings.fncRegistryKey(), false);
        }

        public void Dispose()
        {
            // A window that was never shown stays null; one already closed during the test is
            // disposed, and closing it again would throw.
            if (frmMain != null && !frmMain.IsDisposed)
            {
                frmMain.Close();
            }
            // Recursive delete, so PSTs and any mirrored export subfolders go too.
            Directory.Delete(strFolder, true);
            Directory.Delete(strOutput, true);
        }

        /// <summary>
        /// A PST as the Redemption stand-in reads one: a zip archive of folders of message files.
        /// </summary>
        public static string MakePst(string strFolder, string strName, params (string strEntry, MimeMessage objMessage)[] arrItems)
        {
            // Each entry path such as "Inbox/report.eml" supplies a folder name and a message
            // inside that folder.
            string strPst = Path.Combine(strFolder, strName + ".pst");
            using (ZipArchive objZip = ZipFile.Open(strPst, ZipArchiveMode.Create))
            {
                foreach ((string strEntry, MimeMessage objMessage) in arrItems)
                {
                    // ZipArchive in Create mode allows only one open entry stream at a time, so
                    // each stream is disposed before the next entry is created.
                    using (Stream objStream = objZip.CreateEntry(strEntry).Open())
                    {
                        objMessage.WriteTo(objStream);
                    }
                }
            }
            return strPst;
        }

        private fMain OpenMainWindow()
        {
            // Settings are read after the constructor deleted the registry key, so defaults load
            // unless an earlier step in the same test saved some.
            mGlobal.objGlobalSettings = new cSettings();
            mGlobal.objGlobalSettings.ReadSettings();
            mLicense.subGetLicense();
            frmMain = new fMain();
            // Showing the window brings up the trial nag dialog, which the handler dismisses
            // through its Continue button.
            FormDriver.Answer(() => frmMain.Show(), frmNag => FormDriver.Click(frmNag, "Continue"));
            return frmMain;
        }

        private void OpenPst(string strPath)
        {
            // The Open button shows a file dialog, which is answered with the given path and its
            // Open button.
            FormDriver.Answer(() => frmMain.cmdOpen.PerformClick(), FormDriver.ChooseFile(strPath, "Open"));
        }

        private TreeNode Folder(string strName)
        {
            // Searches only the second level, the folders under each PST root. It matches the
            // prefix "Name (" because node text carries a count such as "Inbox (2)" or "Inbox
            // (1/2)". First throws if no folder matches.
            return frmMain.tvFolders.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text.StartsWith(strName + " ("));
        }

        private string[] Subjects()
        {
            // The subject is the row's own Text, the first column.
            return frmMain.lvEmails.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void PstsOpenWithTheirFolderTreeAndClose()
        {
            OpenMainWindow();
            string strOther = MakePst(strFolder, "Archive", ("Old/old.eml", TestMail.Message("Old news", "Long ago")));
            OpenPst(strPst);
            OpenPst(strOther);
            // A root node's text starts with the file name followed by a space, so Split keeps
            // only the name; roots appear in opening order.
            Assert.Equal(new[] { "Mailbox.pst", "Archive.pst" }, frmMain.tvFolders.Nodes.Cast<TreeNode>().Select(n => n.Text.Split(' ')[0]));
            // Sorted before comparing so the assertion does not depend on the order of child
            // nodes.
            Assert.Equal(new[] { "Inbox (2)", "Sent (1)" }, frmMain.tvFolders.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
            Assert.Equal("PSTs Opened: 2", frmMain.lblPSTsOpened.Text);

            // Selecting a folder of Archive makes Archive the PST that the close button acts on.
            frmMain.tvFolders.SelectedNode = Folder("Old");
            frmMain.cmdClosePst.PerformClick();
            // Root nodes are named by full path, and the session collection uses the same path as
            // its key.
            Assert.Equal(new[] { strPst }, frmMain.tvFolders.Nodes.Cast<TreeNode>().Select(n => n.Name));
            Assert.False(mRedemption.objRdoSessionCollection.Contains(strOther));
            // Closing empties the item list and resets the active-folder label even though Mailbox
            // stays open.
            Assert.Empty(Subjects());
            Assert.Equal("PSTs Opened: 1", frmMain.lblPSTsOpened.Text);
            Assert.Equal("Active Folder:", frmMain.lblActiveFolder.Text);
        }

        [Fact]
        public void FolderListsItsItemsSortsAndPreviewsTheSelectedOne()
        {
            OpenMainWindow();
            OpenPst(strPst);
            frmMain.tvFolders.SelectedNode = Folder("Inbox");
            ListViewItem objRow = frmMain.lvEmails.Items.Cast<ListViewItem>().Single(i => i.Text == "Quarterly report");
            // The first three columns are subject, sender name and recipient name.
            Assert.Equal(new[] { "Quarterly report", "Ann Sender", "Bob Receiver" }, objRow.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
            // OnColumnClick is protected, so it is raised through FormDriver. A click on column 0
            // sorts by subject, putting "Lunch plans" before "Quarterly report".
            FormDriver.Raise(frmMain.lvEmails, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "Lunch plans", "Quarterly report" }, Subjects());

            objRow.Selected = true;
            // Pumps messages so the selection handler runs and fills the preview fields before
            // they are read.
            Application.DoEvents();
            Assert.Equal("Quarterly report", frmMain.tbSubject.Text);
            Assert.Contains("ann@example.com", frmMain.tbFrom.Text);
            // StartsWith because the attachment box may show more after the file name.
            Assert.StartsWith("figures.txt", frmMain.tbAttachments.Text);

            frmMain.cbVertical.Checked = true;
            Assert.Equal(Orientation.Vertical, frmMain.tblRight.Orientation);
        }

        [Fact]
        public void FilterNarrowsTheFoldersAndIsRemoved()
        {
            OpenMainWindow();
            OpenPst(strPst);
            frmMain.tvFolders.SelectedNode = Folder("Inbox");
            FormDriver.Answer(() => frmMain.cbFilterPst.PerformClick(), frmFilter =>
            {
                FormDriver.Find<TextBox>(frmFilter, t => t.Name == "tbKeywords").Text = "report";
                FormDriver.Click(frmFilter, "OK");
            });
            // With a filter, each folder shows matched/total. "report" matches "Quarterly report"
            // in Inbox (1 of 2) and "Re: report" in Sent (1 of 1).
            Assert.Equal(new[] { "Inbox (1/2)", "Sent (1/1)" }, frmMain.tvFolders.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
            Assert.Equal(new[] { "Quarterly report" }, Subjects());
            Assert.Equal(mGlobal.CONST_FILTER_APPLIED, frmMain.lblFilter.Text);

            // Removing the filter brings back the plain counts and the full list.
            FormDriver.Answer(() => frmMain.cbFilterPst.PerformClick(), frmFilter => FormDriver.Click(frmFilter, "Remove Filter"));
            Assert.Equal(new[] { "Inbox (2)", "Sent (1)" }, frmMain.tvFolders.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
            Assert.Equal(2, Subjects().Length);
        }

        [Fact]
        public void PreviewedItemIsSavedAsOneEml()
        {
            OpenMainWindow();
            OpenPst(strPst);
            frmMain.tvFolders.SelectedNode = Folder("Inbox");
            frmMain.lvEmails.Items.Cast<ListViewItem>().Single(i => i.Text == "Quarterly report").Selected = true;
            Application.DoEvents();
            // The path is given without an extension, and the saved file appears as single.eml.
            FormDriver.Answer(() => frmMain.cmdSaveAsPdfEmail.PerformClick(), FormDriver.ChooseFile(Path.Combine(strOutput, "single"), "Save"));
            MimeMessage objSaved = MimeMessage.Load(Path.Combine(strOutput, "single.eml"));
            Assert.Equal("Quarterly report", objSaved.Subject);
            Assert.Equal("figures.txt", objSaved.Attachments.Single().ContentDisposition.FileName);
        }

        [Fact]
        public void CheckedItemsAreExportedThroughTheProgressDialog()
        {
            OpenMainWindow();
            OpenPst(strPst);
            frmMain.tvFolders.SelectedNode = Folder("Inbox");
            // This check box toggles every item: unchecking clears all checks, and rechecking sets
            // them all again. Lunch plans is then unchecked, so only Quarterly report is exported.
            frmMain.lblFolderName.Checked = false;
            Assert.Empty(frmMain.lvEmails.CheckedItems);
            frmMain.lblFolderName.Checked = true;
            frmMain.lvEmails.Items.Cast<ListViewItem>().Single(i => i.Text == "Lunch plans").Checked = false;
            // The folder browser is preset, so the confirming dialog only needs OK.
            frmMain.FBD.SelectedPath = strOutput;
            FormDriver.Answer(() => frmMain.cmdSaveAsPdfEmails.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"));
            // Passing the error text as the message shows what failed when the assertion breaks.
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            // Each export is named after its subject.
            Assert.Equal(new[] { "Quarterly report.eml" }, Directory.GetFiles(strOutput).Select(Path.GetFileName));

            // An item of another PST listed after the export previews from its own PST.
            OpenPst(MakePst(strFolder, "Archive", ("Old/old.eml", TestMail.Message("Old news", "Long ago"))));
            frmMain.tvFolders.SelectedNode = Folder("Old");
            // Selecting the row triggers the preview; the error check that follows shows the item
            // loaded through Archive's own session.
            FormDriver.Answer(() => frmMain.lvEmails.Items[0].Selected = true);
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            Assert.Equal("Old news", frmMain.tbSubject.Text);
        }

        [Fact]
        public void CheckedFoldersOfAllPstsAreExportedToMirroredFolders()
        {
            OpenMainWindow();
            OpenPst(strPst);
            // Toggles the checks of all folders in the tree, the same way lblFolderName does for
            // items.
            frmMain.lblFoldersList.Checked = false;
            Assert.DoesNotContain(frmMain.tvFolders.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Checked);
            frmMain.lblFoldersList.Checked = true;
            frmMain.FBD.SelectedPath = strOutput;
            FormDriver.Answer(() => frmMain.cmdSaveAsPdfFolders.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"));
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            // The export mirrors the PST as a top folder with one subfolder per mail folder.
            string strRoot = Path.Combine(strOutput, "Mailbox.pst");
            Assert.Equal(new[] { "Lunch plans.eml", "Quarterly report.eml" }, Directory.GetFiles(Path.Combine(strRoot, "Inbox")).Select(Path.GetFileName).OrderBy(f => f));
            // The colon in "Re: report" becomes an underscore in the file name.
            Assert.Equal("Re: report", MimeMessage.Load(Path.Combine(strRoot, "Sent", "Re_ report.eml")).Subject);
        }

        /// <summary>
        /// The folder export that fProgress runs: it takes the active filter, reports the folders
        /// and the items to the dialog's bars, and stops when cancelled.
        /// </summary>
        [Fact]
        public void FolderExportFollowsTheFilterReportsProgressAndStopsWhenCancelled()
        {
            OpenMainWindow();
            OpenPst(strPst);
            frmMain.tvFolders.SelectedNode = Folder("Inbox");
            FormDriver.Answer(() => frmMain.cbFilterPst.PerformClick(), frmFilter =>
            {
                FormDriver.Find<TextBox>(frmFilter, t => t.Name == "tbKeywords").Text = "Quarterly";
                FormDriver.Click(frmFilter, "OK");
            });
            frmMain.FBD.SelectedPath = strOutput;
            FormDriver.Answer(() => frmMain.cmdSaveAsPdfFolders.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"));
            // Only the filtered item is exported, so a search through all subfolders finds a
            // single file.
            Assert.Equal(new[] { "Quarterly report.eml" }, Directory.GetFiles(strOutput, "*.eml", SearchOption.AllDirectories).Select(Path.GetFileName));

            // The export is run directly with a worker that was never started; its ProgressChanged
            // handler collects every report.
            var objWorker = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            var colReports = new List<mFileHandling.ControlWithText>();
            objWorker.ProgressChanged += (s, e) => colReports.Add((mFileHandling.ControlWithText)e.UserState);
            var objArgs = new System.ComponentModel.DoWorkEventArgs(null);
            mMain.ProcessPstToMsgs(ref objWorker, ref objArgs, "");
            // Pumps messages for up to 50 × 20 ms = 1 s, stopping early once five reports have
            // arrived, so queued reports get delivered.
            for (int i = 0; i < 50 && colReports.Count < 5; i++)
            {
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
            }
            // The five expected reports split into two on the overall bar and three on the parent
            // bar.
            Assert.Equal(2, colReports.Count(r => r.InnerProgressBar == mFileHandling.ControlWithText.eStatusBar.ProgressBarOverall));
            Assert.Equal(3, colReports.Count(r => r.InnerProgressBar == mFileHandling.ControlWithText.eStatusBar.ProgressBarParent));

            // With cancellation pending, the second run must set Cancel and write no further
            // files, so the file count is compared before and after.
            objWorker.CancelAsync();
            int intFiles = Directory.GetFiles(strOutput, "*.eml", SearchOption.AllDirectories).Length;
            mMain.ProcessPstToMsgs(ref objWorker, ref objArgs, "");
            Assert.True(objArgs.Cancel);
            Assert.Equal(intFiles, Directory.GetFiles(strOutput, "*.eml", SearchOption.AllDirectories).Length);
        }

        /// <summary>
        /// Each kind of condition of the filter dialog, evaluated by the store's Restrict.
        /// </summary>
        [Fact]
        public void FilterConditionsSelectTheMatchingItems()
        {
            // Uses a session without the window, so mFilter.GetSQL is checked only against the
            // store's Restrict.
            mRedemption.objRdoSession = new Redemption.RDOSession();
            // Three messages dated today, yesterday and 40 days ago, so each time condition
            // selects exactly one.
            Redemption.RDOStore objStore = mRedemption.objRdoSession.LogonPstStore(MakePst(strFolder, "Dated",
                ("Inbox/a.eml", Dated(TestMail.Message("Budget 2024", "Numbers inside"), DateTime.Today)),
                ("Inbox/b.eml", Dated(TestMail.Message("Team lunch", "About the budget"), DateTime.Today.AddDays(-1))),
                ("Inbox/c.eml", Dated(TestMail.Message("O'Brien visit", "Hello"), DateTime.Today.AddDays(-40)))));
            Redemption.RDOItems objItems = objStore.IPMRootFolder.Folders.Cast<Redemption.RDOFolder>().Single().Items;
            // GetSQL reads the global mMain.enFilterData, so each case is stored there before
            // querying.
            string[] Matching(mMain.structFilterData objFilter)
            {
                mMain.enFilterData = objFilter;
                return objItems.Restrict(mFilter.GetSQL()).Cast<Redemption.RDOMail>().Select(m => m.Subject).OrderBy(s => s).ToArray();
            }
            // fIn selects where the keyword is searched. 0 matches "Budget 2024" by subject, 1
            // matches "Team lunch" by body, and 2 matches both.
            Assert.Equal(new[] { "Budget 2024" }, Matching(new mMain.structFilterData { fKeyword = "budget", fIn = 0, fTime = "None", fTimeValue = "None" }));
            Assert.Equal(new[] { "Team lunch" }, Matching(new mMain.structFilterData { fKeyword = "budget", fIn = 1, fTime = "None", fTimeValue = "None" }));
            Assert.Equal(new[] { "Budget 2024", "Team lunch" }, Matching(new mMain.structFilterData { fKeyword = "budget", fIn = 2, fTime = "None", fTimeValue = "None" }));
            // A keyword containing an apostrophe still forms a working query and finds its
            // message.
            Assert.Equal(new[] { "O'Brien visit" }, Matching(new mMain.structFilterData { fKeyword = "O'Brien", fTime = "None", fTimeValue = "None" }));
            // Partial matches on the sender address and the recipient name hold for all three
            // messages.
            Assert.Equal(3, Matching(new mMain.structFilterData { fFrom = "ann@example", fTo = "Bob", fTime = "None", fTimeValue = "None" }).Length);
            Assert.Empty(Matching(new mMain.structFilterData { fFrom = "nobody", fTime = "None", fTimeValue = "None" }));
            Assert.Equal(new[] { "Team lunch" }, Matching(new mMain.structFilterData { fTime = "Received", fTimeValue = "Yesterday" }));
            Assert.Equal(new[] { "Budget 2024" }, Matching(new mMain.structFilterData { fTime = "Received", fTimeValue = "Today" }));
            // The range from 41 to 39 days back encloses only the message dated 40 days ago.
            Assert.Equal(new[] { "O'Brien visit" }, Matching(new mMain.structFilterData { fTime = "Received", fTimeValue = "Custom", dteStartDate = DateTime.Today.AddDays(-41), dteEndDate = DateTime.Today.AddDays(-39) }));
        }

        private static MimeMessage Dated(MimeMessage objMessage, DateTime dtmDate)
        {
            // Noon keeps the local timestamp away from midnight, so the message stays on its
            // intended day in the date conditions.
            objMessage.Date = new DateTimeOffset(dtmDate.AddHours(12));
            return objMessage;
        }

        [Fact]
        public void StartShowsTheTrialNagAndKeepsTheWindowAcrossStarts()
        {
            string strNag = "", strCaption = "", strAbout = "";
            // Runs the program's real start. The first handler answers the nag dialog and the
            // second answers the main window.
            FormDriver.Answer(mMain.Main,
                frmNag => { strNag = FormDriver.AllText(frmNag); FormDriver.Click(frmNag, "Continue"); },
                frmWindow =>
                {
                    strCaption = frmWindow.Text;
                    fMain frmOpen = (fMain)frmWindow;
                    // BeginInvoke defers the work until the window's message loop runs. Closing
                    // the window at the end lets Main return, and the new width and column width
                    // are set before that close.
                    frmOpen.BeginInvoke(new Action(() =>
                    {
                        FormDriver.Answer(() => frmOpen.AboutToolStripMenuItem.PerformClick(), frmAbout => { strAbout = FormDriver.AllText(frmAbout); frmAbout.Close(); });
                        frmOpen.Width = 950;
                        frmOpen.lvEmails.Columns["Col_From"].Width = 123;
                        frmOpen.Close();
                    }));
                });
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            Assert.Contains("days left to evaluate", strNag);
            Assert.EndsWith(") FREE EDITION", strCaption);
            Assert.Contains("lorsaRix PstToEml", strAbout);

            // Only the item dictionaries are reset; the registry is left alone, so settings stored
            // when the window closed are read again.
            mMain.colItems = new Dictionary<string, string>();
            mMain.colPSTs = new Dictionary<string, string>();
            OpenMainWindow();
            // Width and column width set during the first start come back on the next open.
            Assert.Equal(950, frmMain.Width);
            Assert.Equal(123, frmMain.lvEmails.Columns["Col_From"].Width);
        }
    }
}
