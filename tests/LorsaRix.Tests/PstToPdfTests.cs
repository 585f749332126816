/*
 * Drives the PstToPdf program's window through opening PST files, browsing their folders and
 * messages, previewing, filtering and exporting to PDF in several layouts. Each test gets its own
 * source and output folders and a "Mailbox" PST built by PstToEmlTests.MakePst, holding two Inbox
 * messages and one Sent message. The constructor resets the program's shared dictionaries, filter,
 * session collection and last error, and deletes the settings key, so each test starts like a
 * first run. OpenMainWindow and then OpenPst must run before the folder, list and save helpers.
 * Exports are checked by listing the output tree through Pdfs, counting pages, or reading text
 * through MsgToPdfTests.PdfText.
 */
extern alias PstToPdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using PstToPdf::LorsaRix.PstToPdfHelper;
using Xunit;
using fMain = PstToPdf::LorsaRix.PstToPdf.fMain;
using mMain = PstToPdf::LorsaRix.PstToPdf.mMain;

namespace LorsaRix.Tests
{
    public class PstToPdfTests : IDisposable
    {
        private readonly string strFolder = TestMail.NewFolder();
        private readonly string strOutput = TestMail.NewFolder();
        /// <summary>
        /// The full path returned by MakePst; the tree's root nodes are named by such paths.
        /// </summary>
        private readonly string strPst;
        private fMain frmMain;

        public PstToPdfTests()
        {
            // Each tuple pairs a path inside the PST, folder then file, with the message stored
            // there.
            strPst = PstToEmlTests.MakePst(strFolder, "Mailbox",
                ("Inbox/report.eml", TestMail.Message("Quarterly report", "Sales went up", "figures.txt")),
                ("Inbox/lunch.eml", TestMail.Message("Lunch plans", "Pizza at noon")),
                ("Sent/reply.eml", TestMail.Message("Re: report", "Thanks for the numbers")));
            mMain.colItems = new Dictionary<string, string>();
            mMain.colPSTs = new Dictionary<string, string>();
            mMain.enFilterData = new mMain.structFilterData();
            // A closed PST is expected to leave this collection, which the first test checks with
            // Contains.
            mRedemption.objRdoSessionCollection = new Microsoft.VisualBasic.Collection();
            mErrorHandling.strLastError = "";
            // Each test starts from the program's first start: no settings kept.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(LorsaRix.MsgToPdfHelper.cSettings.fncRegistryKey(), false);
        }

        public void Dispose()
        {
            if (frmMain != null && !frmMain.IsDisposed)
            {
                frmMain.Close();
            }
            Directory.Delete(strFolder, true);
            Directory.Delete(strOutput, true);
        }

        private static int Pages(string strPdf)
        {
            return new PdfReader(strPdf).NumberOfPages;
        }

        private fMain OpenMainWindow()
        {
            mGlobal.objGlobalSettings = new cSettings();
            mGlobal.objGlobalSettings.ReadSettings();
            mLicense.subGetLicense();
            frmMain = new fMain();
            FormDriver.Answer(() => frmMain.Show(), frmNag => FormDriver.Click(frmNag, "Continue"));
            return frmMain;
        }

        /// <summary>
        /// Each call opens one open dialog, which ChooseFile answers with the path.
        /// </summary>
        private void OpenPst(string strPath)
        {
            FormDriver.Answer(() => frmMain.cmdOpen.PerformClick(), FormDriver.ChooseFile(strPath, "Open"));
        }

        private TreeNode Folder(string strName)
        {
            // Searches only the folders directly under each PST root. It matches "Name (" because
            // a node's text carries its count after the name, e.g. "Inbox (2)" or "Inbox (1/2)"
            // under a filter. First throws when no folder matches.
            return frmMain.tvFolders.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text.StartsWith(strName + " ("));
        }

        /// <summary>
        /// The combo index picks the export layout and the radio button picks the attachment
        /// handling. The test reads failures from the shared last-error string after the dialog
        /// closes.
        /// </summary>
        private void SaveFolders(int intPdfType, string strAttachmentOption = "optNone")
        {
            FormDriver.Answer(() => frmMain.cmdSaveAsPdfFolders.PerformClick(), frmSave =>
            {
                FormDriver.Find<ComboBox>(frmSave, c => c.Name == "cmbPDF").SelectedIndex = intPdfType;
                FormDriver.Find<RadioButton>(frmSave, o => o.Name == strAttachmentOption).Checked = true;
                FormDriver.Find<TextBox>(frmSave, t => t.Name == "tbDestinationFolder").Text = strOutput;
                FormDriver.Click(frmSave, "Convert");
            });
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
        }

        private string[] Subjects()
        {
            return frmMain.lvEmails.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private string[] Pdfs()
        {
            // Strips the output folder and its separator, turns backslashes into slashes and
            // sorts, so the lists compare alike on any platform. For example,
            // "<output>\Mailbox.pst\Inbox\Lunch plans.pdf" becomes "Mailbox.pst/Inbox/Lunch
            // plans.pdf".
            return Directory.GetFiles(strOutput, "*.pdf", SearchOption.AllDirectories).Select(f => f.Substring(strOutput.Length + 1).Replace('\\', '/')).OrderBy(f => f).ToArray();
        }

        [Fact]
        public void PstsOpenWithTheirFolderTreeListTheirItemsAndClose()
        {
            OpenMainWindow();
            // A second PST, so the test can check that closing one of them leaves the other open.
            string strOther = PstToEmlTests.MakePst(strFolder, "Archive", ("Old/old.eml", TestMail.Message("Old news", "Long ago")));
            OpenPst(strPst);
            OpenPst(strOther);
            // Root nodes are expected in the order the files were opened; Split keeps the file
            // name ahead of the count.
            Assert.Equal(new[] { "Mailbox.pst", "Archive.pst" }, frmMain.tvFolders.Nodes.Cast<TreeNode>().Select(n => n.Text.Split(' ')[0]));
            Assert.Equal(new[] { "Inbox (2)", "Sent (1)" }, frmMain.tvFolders.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
            Assert.Equal("PSTs Opened: 2", frmMain.lblPSTsOpened.Text);

            // Selecting a folder node fills the message list; the first three columns are expected
            // to be subject, sender and receiver.
            frmMain.tvFolders.SelectedNode = Folder("Inbox");
            ListViewItem objRow = frmMain.lvEmails.Items.Cast<ListViewItem>().Single(i => i.Text == "Quarterly report");
            Assert.Equal(new[] { "Quarterly report", "Ann Sender", "Bob Receiver" }, objRow.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
            FormDriver.Raise(frmMain.lvEmails, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "Lunch plans", "Quarterly report" }, Subjects());
            // This box clears the checks of every message row, while the other box checks every
            // folder node, including those of the second PST.
            frmMain.lblFolderName.Checked = false;
            Assert.Empty(frmMain.lvEmails.CheckedItems);
            frmMain.lblFoldersList.Checked = true;
            Assert.All(frmMain.tvFolders.Nodes[1].Nodes.Cast<TreeNode>(), n => Assert.True(n.Checked));

            // Closing acts on the PST that holds the selected folder, so "Archive" goes and its
            // root, session and count go with it.
            frmMain.tvFolders.SelectedNode = Folder("Old");
            frmMain.cmdClosePst.PerformClick();
            Assert.Equal(new[] { strPst }, frmMain.tvFolders.Nodes.Cast<TreeNode>().Select(n => n.Name));
            Assert.False(mRedemption.objRdoSessionCollection.Contains(strOther));
            Assert.Equal("PSTs Opened: 1", frmMain.lblPSTsOpened.Text);
            Assert.Equal("Active Folder:", frmMain.lblActiveFolder.Text);
            // The active-folder label is expected to lose its folder name once that folder's PST
            // is closed.
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
        }

        [Fact]
        public void AnEmptyFolderLeavesTheSortOfTheNextListing()
        {
            // The Archive folder holds only a text file, which is expected to yield no list item.
            string strMailbox = PstToEmlTests.MakePst(strFolder, "Sorted",
                ("Inbox/report.eml", TestMail.Message("Quarterly report", "Sales went up")),
                ("Inbox/lunch.eml", TestMail.Message("Lunch plans", "Pizza at noon")),
                ("Archive/readme.txt", TestMail.Message("Not an item", "")));
            OpenMainWindow();
            OpenPst(strMailbox);
            frmMain.tvFolders.SelectedNode = Folder("Inbox");
            // The header text after sorting is taken as the sort mark; it must survive the empty
            // listing in between.
            FormDriver.Raise(frmMain.lvEmails, "OnColumnClick", new ColumnClickEventArgs(0));
            string strMark = frmMain.lvEmails.Columns["Col_Subject"].Text;
            frmMain.tvFolders.SelectedNode = Folder("Archive");
            Assert.Empty(Subjects());
            frmMain.tvFolders.SelectedNode = Folder("Inbox");
            Assert.Equal(new[] { "Lunch plans", "Quarterly report" }, Subjects());
            Assert.Equal(strMark, frmMain.lvEmails.Columns["Col_Subject"].Text);
        }

        [Fact]
        public void PreviewShowsTheSelectedItemAndCanBeHiddenOrTurned()
        {
            OpenMainWindow();
            OpenPst(strPst);
            frmMain.tvFolders.SelectedNode = Folder("Inbox");
            frmMain.lvEmails.Items.Cast<ListViewItem>().Single(i => i.Text == "Quarterly report").Selected = true;
            // Lets the selection's handlers run before the preview boxes are read.
            Application.DoEvents();
            Assert.Equal("Quarterly report", frmMain.tbSubject.Text);
            Assert.Contains("ann@example.com", frmMain.tbFrom.Text);
            Assert.StartsWith("figures.txt", frmMain.tbAttachments.Text);

            // Turning the split vertical and then hiding the preview is expected to move the
            // folder panel into the main split's second panel.
            frmMain.cbVertical.Checked = true;
            Assert.Equal(Orientation.Vertical, frmMain.tblRight.Orientation);
            frmMain.chkEmailPreview.Checked = false;
            Assert.False(frmMain.tblRight.Visible);
            Assert.Same(frmMain.tblMain.Panel2, frmMain.tlpFolder.Parent);
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
        }

        /// <summary>
        /// The filter narrows the folders' counts and the list, and the folder export takes it.
        /// </summary>
        [Fact]
        public void FilterNarrowsTheFoldersAndTheFolderExportAndIsRemoved()
        {
            OpenMainWindow();
            OpenPst(strPst);
            frmMain.tvFolders.SelectedNode = Folder("Inbox");
            FormDriver.Answer(() => frmMain.cbFilterPst.PerformClick(), frmFilter =>
            {
                // The keyword narrows each folder's count to "shown/total" and narrows the list to
                // the matching message.
                FormDriver.Find<TextBox>(frmFilter, t => t.Name == "tbKeywords").Text = "Quarterly";
                FormDriver.Click(frmFilter, "OK");
            });
            Assert.Equal(new[] { "Inbox (1/2)", "Sent (0/1)" }, frmMain.tvFolders.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
            Assert.Equal(new[] { "Quarterly report" }, Subjects());
            Assert.Equal(mGlobal.CONST_FILTER_APPLIED, frmMain.lblFilter.Text);
            frmMain.lblFoldersList.Checked = true;
            // The folder export honours the filter, so only the matching message's PDF is written.
            SaveFolders(0);
            Assert.Equal(new[] { "Mailbox.pst/Inbox/Quarterly report.pdf" }, Pdfs());

            // Removing the filter is expected to restore the plain counts and both Inbox rows.
            FormDriver.Answer(() => frmMain.cbFilterPst.PerformClick(), frmFilter => FormDriver.Click(frmFilter, "Remove Filter"));
            Assert.Equal(new[] { "Inbox (2)", "Sent (1)" }, frmMain.tvFolders.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
            Assert.Equal(2, Subjects().Length);
        }

        private string SaveReport(string strOption, string strName)
        {
            frmMain.tvFolders.SelectedNode = Folder("Inbox");
            frmMain.lvEmails.Items.Cast<ListViewItem>().Single(i => i.Text == "Quarterly report").Selected = true;
            Application.DoEvents();
            // The command opens two dialogs in order, the options and then the save dialog. Answer
            // takes them in that order.
            FormDriver.Answer(() => frmMain.cmdSaveAsPdfEmail.PerformClick(),
                frmOptions =>
                {
                    FormDriver.Find<RadioButton>(frmOptions, o => o.Name == strOption).Checked = true;
                    FormDriver.Click(frmOptions, "Convert");
                },
                FormDriver.ChooseFile(Path.Combine(strOutput, strName), "Save"));
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            // The save dialog got the name without an extension, so ".pdf" is appended here.
            return Path.Combine(strOutput, strName + ".pdf");
        }

        [Fact]
        public void PreviewedMessageIsSavedAsPdfWithItsAttachments()
        {
            OpenMainWindow();
            OpenPst(strPst);
            string strCombined = MsgToPdfTests.PdfText(SaveReport("optCombineEmailAndAttachmentsToOnePdf", "combined"));
            Assert.Contains("Sales went up", strCombined);
            Assert.Contains("text of figures.txt", strCombined);

            // With no attachment option, the body is kept and the attachment's text is absent.
            string strOnly = MsgToPdfTests.PdfText(SaveReport("optNone", "only"));
            Assert.Contains("Sales went up", strOnly);
            Assert.DoesNotContain("text of figures.txt", strOnly);

            SaveReport("optExtractAttachment", "extract");
            Assert.Equal("text of figures.txt", File.ReadAllText(Directory.GetFiles(strOutput, "Quarterly report_figures.txt", SearchOption.AllDirectories).Single()));
        }

        /// <summary>
        /// Saves the checked messages as the PDF type and attachment option say, a merged PDF as
        /// "All".
        /// </summary>
        private void SaveChecked(int intPdfType, string strAttachmentOption = "optNone", string strOnePdfName = "All")
        {
            FormDriver.Answer(() => frmMain.cmdSaveAsPdfEmails.PerformClick(), frmSave =>
            {
                FormDriver.Find<ComboBox>(frmSave, c => c.Name == "cmbPDF").SelectedIndex = intPdfType;
                FormDriver.Find<RadioButton>(frmSave, o => o.Name == strAttachmentOption).Checked = true;
                FormDriver.Find<TextBox>(frmSave, t => t.Name == "tbDestinationFolder").Text = strOutput;
                FormDriver.Find<TextBox>(frmSave, t => t.Name == "tbOnePdfName").Text = strOnePdfName;
                FormDriver.Click(frmSave, "Convert");
            });
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
        }

        [Fact]
        public void CheckedMessagesAreSavedAsPdfsEachOrMerged()
        {
            OpenMainWindow();
            OpenPst(strPst);
            frmMain.tvFolders.SelectedNode = Folder("Inbox");
            // Checks both Inbox messages, so layout 0 writes one PDF for each.
            frmMain.lblFolderName.Checked = true;
            SaveChecked(0);
            Assert.Equal(new[] { "Lunch plans.pdf", "Quarterly report.pdf" }, Pdfs());
            Assert.Contains("Pizza at noon", MsgToPdfTests.PdfText(Path.Combine(strOutput, "Lunch plans.pdf")));

            // Layout 1 merges the checked messages into "All.pdf", one page for each message.
            SaveChecked(1);
            Assert.Equal(2, Pages(Path.Combine(strOutput, "All.pdf")));

            // Without a name for the one PDF, the destination folder and what it holds stay.
            SaveChecked(1, strOnePdfName: "");
            Assert.True(File.Exists(Path.Combine(strOutput, "All.pdf")));
        }

        [Fact]
        public void CheckedMessagesConvertTheirAttachmentsEachUnderItsOwnPrefix()
        {
            // Both messages carry an attachment named "report.txt"; the subject prefix keeps the
            // two converted PDFs apart.
            string strTwins = PstToEmlTests.MakePst(strFolder, "Twins",
                ("Inbox/charlie.eml", TestMail.Message("Charlie", "From Charlie", null, false, ("report.txt", System.Text.Encoding.ASCII.GetBytes("Charlie's figures")))),
                ("Inbox/delta.eml", TestMail.Message("Delta", "From Delta", null, false, ("report.txt", System.Text.Encoding.ASCII.GetBytes("Delta's figures")))));
            OpenMainWindow();
            OpenPst(strTwins);
            frmMain.tvFolders.SelectedNode = Folder("Inbox");
            frmMain.lblFolderName.Checked = true;
            SaveChecked(0, "optAttachmentToPdf");
            Assert.Contains("Charlie's figures", MsgToPdfTests.PdfText(Path.Combine(strOutput, "Charlie_report.pdf")));
            Assert.Contains("Delta's figures", MsgToPdfTests.PdfText(Path.Combine(strOutput, "Delta_report.pdf")));
        }

        /// <summary>
        /// The checked folders of the open PSTs: a PDF per message in a folder per PST folder, a
        /// PDF per folder with a page per message, or one PDF per PST.
        /// </summary>
        [Fact]
        public void CheckedFoldersAreSavedPerMessagePerFolderOrPerPst()
        {
            OpenMainWindow();
            OpenPst(strPst);
            // Checks every folder node, so the whole PST is exported.
            frmMain.lblFoldersList.Checked = true;
            SaveFolders(0);
            // The colon of "Re: report" becomes an underscore in the file name.
            Assert.Equal(new[] { "Mailbox.pst/Inbox/Lunch plans.pdf", "Mailbox.pst/Inbox/Quarterly report.pdf", "Mailbox.pst/Sent/Re_ report.pdf" }, Pdfs());
            Assert.Contains("Thanks for the numbers", MsgToPdfTests.PdfText(Path.Combine(strOutput, "Mailbox.pst", "Sent", "Re_ report.pdf")));
            // Removes the run's output tree so that Pdfs sees only the next layout's files.
            Directory.Delete(Path.Combine(strOutput, "Mailbox.pst"), true);

            // With both subfolder settings on, a message's PDF goes into its attachments' folder.
            mGlobal.objGlobalSettings.intOutputToSubFolder = 1;
            mGlobal.objGlobalSettings.intOutputEmailPDFToSubFolder = 1;
            SaveFolders(0, "optAttachmentToPdf");
            // Only the message that has an attachment gets the "_PDFs" folder; the other messages
            // stay in their folder.
            Assert.Equal(new[] { "Mailbox.pst/Inbox/Lunch plans.pdf", "Mailbox.pst/Inbox/Quarterly report_PDFs/Quarterly report.pdf", "Mailbox.pst/Inbox/Quarterly report_PDFs/Quarterly report_figures.pdf", "Mailbox.pst/Sent/Re_ report.pdf" }, Pdfs());
            Directory.Delete(Path.Combine(strOutput, "Mailbox.pst"), true);

            // Layout 1 writes one PDF for each folder, with a page for each message.
            SaveFolders(1);
            Assert.Equal(new[] { "Mailbox.pst/Inbox/Inbox.pdf", "Mailbox.pst/Sent/Sent.pdf" }, Pdfs());
            Assert.Equal(2, Pages(Path.Combine(strOutput, "Mailbox.pst", "Inbox", "Inbox.pdf")));
            Directory.Delete(Path.Combine(strOutput, "Mailbox.pst"), true);

            // Layout 2 writes a single file for the PST, holding all three messages.
            SaveFolders(2);
            string strOne = Pdfs().Single();
            Assert.Equal(3, Pages(Path.Combine(strOutput, strOne)));
            Assert.Contains("Thanks for the numbers", MsgToPdfTests.PdfText(Path.Combine(strOutput, strOne)));
        }

        [Fact]
        public void FolderExportReportsProgressAndStopsWhenCancelled()
        {
            OpenMainWindow();
            OpenPst(strPst);
            frmMain.lblFoldersList.Checked = true;
            // The first export, through the dialog, sets up what the direct calls below export
            // again.
            SaveFolders(0);
            Directory.Delete(Path.Combine(strOutput, "Mailbox.pst"), true);

            // ProcessPstToPdf is called directly on the test thread with a worker that was never
            // started, so its progress reports are collected by hand.
            var objWorker = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            var colReports = new List<mFileHandling.ControlWithText>();
            objWorker.ProgressChanged += (s, e) => colReports.Add((mFileHandling.ControlWithText)e.UserState);
            var objArgs = new System.ComponentModel.DoWorkEventArgs(null);
            mMain.ProcessPstToPdf(ref objWorker, ref objArgs, "");
            // Pumps pending messages for at most 50 × 20 ms, stopping once five reports have
            // arrived: the two overall and three parent reports asserted below.
            for (int i = 0; i < 50 && colReports.Count < 5; i++)
            {
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
            }
            Assert.Equal(2, colReports.Count(r => r.InnerProgressBar == mFileHandling.ControlWithText.eStatusBar.Overall));
            Assert.Equal(3, colReports.Count(r => r.InnerProgressBar == mFileHandling.ControlWithText.eStatusBar.Parent));
            Assert.Equal(3, Pdfs().Length);

            Directory.Delete(Path.Combine(strOutput, "Mailbox.pst"), true);
            // With cancellation supported, CancelAsync sets CancellationPending. The second run is
            // then expected to set Cancel and write nothing.
            objWorker.CancelAsync();
            mMain.ProcessPstToPdf(ref objWorker, ref objArgs, "");
            Assert.True(objArgs.Cancel);
            Assert.Empty(Pdfs());
        }
    
        /// <summary>
        /// The settings dialog's choices and a watermark profile made in it are kept and reach the
        /// PDFs of the next export; the profile is removed again.
        /// </summary>
        [Fact]
        public void SettingsAndProfilesAreSavedReadBackAndApplied()
        {
            OpenMainWindow();
            OpenPst(strPst);
            // A unique name keeps the profile apart from any other stored under the same key.
            string strName = "Test profile " + Guid.NewGuid().ToString("N");
            using (PstToPdf::LorsaRix.PstToPdf.fSettings frmSettings = new PstToPdf::LorsaRix.PstToPdf.fSettings())
            {
                frmSettings.Show();
                // Index 6 of the paper combo is expected to be stored as paper size 7.
                frmSettings.cboPaperSize.SelectedIndex = 6;
                frmSettings.optOrientationLandscape.Checked = true;
                frmSettings.chkAddPageNumber.Checked = true;
                frmSettings.cboMail1.SelectedItem = "SenderName";
                // Mail1, the separator and Mail2 make up the file name, giving "Ann Sender-Re_
                // report.pdf" below.
                frmSettings.cboSeparatorMail.SelectedItem = "-";
                frmSettings.cboMail2.SelectedItem = "Subject";
                frmSettings.tabMain.SelectedTab = FormDriver.Find<TabPage>(frmSettings, t => t.Name == "tpExemptedExtensions");
                FormDriver.Find<TextBox>(frmSettings, t => t.Name == "txtNewExtension").Text = "zip";
                frmSettings.cmdAddNewExtension.PerformClick();
                frmSettings.tabMain.SelectedTab = frmSettings.tpWatermark;
                // The new-watermark button opens a name prompt and then the watermark editor,
                // answered in that order.
                FormDriver.Answer(() => frmSettings.cbNewWatermark.PerformClick(),
                    frmInput => { FormDriver.Find<TextBox>(frmInput).Text = strName; FormDriver.Click(frmInput, "OK"); },
                    frmEdit => { ((LorsaRix.MsgToPdfHelper.frmWatermark)frmEdit).txtText.Text = "DRAFT"; FormDriver.Click(frmEdit, "Save"); });
                frmSettings.cboTemplatesWatermark1.SelectedItem = strName;
                frmSettings.cmdSave.PerformClick();
            }
            // A fresh settings object reads back what the dialog's Save stored.
            cSettings objRead = new cSettings();
            objRead.ReadSettings();
            Assert.Equal(7, objRead.intPaperSize);
            Assert.Equal(1, objRead.intPaperOrientation);
            Assert.Equal("SenderName", objRead.strDefaultNameMail1);
            Assert.Contains("zip", objRead.Extensions.dicList.Keys);
            Assert.Equal(strName, objRead.DefaultTemplateWatermark1);

            frmMain.tvFolders.SelectedNode = Folder("Sent");
            frmMain.lblFoldersList.Checked = true;
            SaveFolders(0);
            string strPdf = Path.Combine(strOutput, "Mailbox.pst", "Sent", "Ann Sender-Re_ report.pdf");
            // Landscape is expected to give the first page a width of 842.
            Assert.Equal(842f, new PdfReader(strPdf).GetPageSizeWithRotation(1).Width, 0);
            string strText = MsgToPdfTests.PdfText(strPdf);
            Assert.Contains("(Page 1 of 1)", strText);
            Assert.Contains("(DRAFT)", strText);

            using (PstToPdf::LorsaRix.PstToPdf.fSettings frmSettings = new PstToPdf::LorsaRix.PstToPdf.fSettings())
            {
                frmSettings.Show();
                frmSettings.tabMain.SelectedTab = frmSettings.tpWatermark;
                frmSettings.lbTemplatesWatermark.SelectedItem = strName;
                // Removing the profile is expected to take it out of the list at once.
                frmSettings.cbRemoveWatermark.PerformClick();
                Assert.DoesNotContain(strName, frmSettings.lbTemplatesWatermark.Items.Cast<string>());
            }
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
        }

        /// <summary>
        /// A trial that ends while the program runs: the folder export offers no attachment option.
        /// </summary>
        [Fact]
        public void AfterTheTrialTheFolderExportHasNoAttachmentOptions()
        {
            OpenMainWindow();
            OpenPst(strPst);
            frmMain.lblFoldersList.Checked = true;
            bool blnOffered = true;
            // The trial ends after the window and PST are open, so the check is made when the
            // export dialog opens.
            LicensingTests.AfterTheTrial("PstToPdf-V1", () =>
            {
                FormDriver.Answer(() => frmMain.cmdSaveAsPdfFolders.PerformClick(), frmSave =>
                {
                    blnOffered = FormDriver.Find<RadioButton>(frmSave, o => o.Name == "optCombineFolderAttachmentToPdf").Enabled;
                    FormDriver.Find<ComboBox>(frmSave, c => c.Name == "cmbPDF").SelectedIndex = 1;
                    FormDriver.Find<TextBox>(frmSave, t => t.Name == "tbDestinationFolder").Text = strOutput;
                    FormDriver.Click(frmSave, "Convert");
                });
            });
            Assert.False(blnOffered);
            Assert.Equal(new[] { "Mailbox.pst/Inbox/Inbox.pdf", "Mailbox.pst/Sent/Sent.pdf" }, Pdfs());
            // With no attachment option, no file named after the attachment is written anywhere.
            Assert.Empty(Directory.GetFiles(strOutput, "figures.*", SearchOption.AllDirectories));
        }

        [Fact]
        public void AfterTheTrialTheProgramClosesWithoutAnError()
        {
            string strNag = "";
            LicensingTests.AfterTheTrial("PstToPdf-V1", () =>
            {
                // After the trial only the nag is answered, and Main is expected to return on its
                // own.
                FormDriver.Answer(mMain.Main, frmNag => { strNag = FormDriver.AllText(frmNag); FormDriver.Click(frmNag, "Continue"); });
            });
            // An error box would have stayed open, unanswered.
            Assert.Contains("trial period is over", strNag);
            Assert.Empty(Application.OpenForms.Cast<Form>().Where(f => f is fMain && f.Visible));
        }

        [Fact]
        public void StartShowsTheTrialNagAndKeepsTheWindowAcrossStarts()
        {
            string strNag = "", strCaption = "", strAbout = "";
            FormDriver.Answer(mMain.Main,
                frmNag => { strNag = FormDriver.AllText(frmNag); FormDriver.Click(frmNag, "Continue"); },
                frmWindow =>
                {
                    strCaption = frmWindow.Text;
                    fMain frmOpen = (fMain)frmWindow;
                    // Runs after the answer returns and inside Main's loop. The width changes are
                    // made before Close, so they are stored when the window closes.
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
            Assert.Contains(") FREE EDITION (", strCaption);
            Assert.Contains("lorsaRix PstToPdf", strAbout);

            // A second window, read from the stored settings, is expected to reopen with the width
            // of 950 and the column width of 123.
            OpenMainWindow();
            Assert.Equal(950, frmMain.Width);
            Assert.Equal(123, frmMain.lvEmails.Columns["Col_From"].Width);
        }
    }
}
