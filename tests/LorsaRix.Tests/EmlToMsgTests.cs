/*
 * Drives the EmlToMsg program's main window and its batch worker through FormDriver. It lists .eml
 * files that TestMail writes into a fresh source folder, previews them, converts them to .msg in a
 * fresh output folder and reads the results back with MsgReader. The program keeps its state in
 * static modules (mMain, mGlobal, mErrorHandling) and in the registry, so the constructor resets
 * these before each test and Dispose closes the window and removes both folders. OpenMainWindow
 * repeats the start-up steps before each window test, and several tests check
 * mErrorHandling.strLastError to see that no error was recorded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorsaRix.EmlToMsg;
using LorsaRix.EmlToMsgHelper;
using Xunit;

namespace LorsaRix.Tests
{
    public class EmlToMsgTests : IDisposable
    {
        private readonly string strFolder = TestMail.NewFolder();
        /// <summary>
        /// Converted files go to this separate folder, so a folder scan of strFolder never picks
        /// them up and the output can be counted exactly.
        /// </summary>
        private readonly string strOutput = TestMail.NewFolder();
        private readonly string strReport;
        private readonly string strLunch;
        /// <summary>
        /// The window is kept in a field so that Dispose can close it even when an assertion fails
        /// midway.
        /// </summary>
        private fMain frmMain;

        public EmlToMsgTests()
        {
            strReport = TestMail.Eml(Path.Combine(strFolder, "report.eml"), "Quarterly report", "Sales went up", "figures.txt", true);
            strLunch = TestMail.Eml(Path.Combine(strFolder, "lunch.eml"), "Lunch plans", "Pizza at noon");
            // These static members outlive a test, so the list, UI settings and last error are set
            // afresh here rather than carried over from the previous test.
            mMain.colItems = new Dictionary<string, string>();
            mMain.objUISettings = new cUISettings();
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

        /// <summary>
        /// Starts the program as mMain.Main does, and shows its main window past the trial nag.
        /// </summary>
        private fMain OpenMainWindow()
        {
            // The settings are read, the session started and the licence checked before fMain is
            // constructed, so the window finds them in place as it loads.
            mGlobal.objGlobalSettings = new cSettings();
            mGlobal.objGlobalSettings.ReadSettings();
            mRedemption.StartRdoSession();
            mLicense.subGetLicense();
            frmMain = new fMain();
            // Showing the window opens the trial nag first, and the handler clicks Continue on it
            // so that Show can finish.
            FormDriver.Answer(() => frmMain.Show(), frmNag => FormDriver.Click(frmNag, "Continue"));
            return frmMain;
        }

        private void AddFiles(params string[] arrFiles)
        {
            foreach (string strFile in arrFiles)
            {
                // Each file goes through its own Open dialog, one click of Add Files per file.
                FormDriver.Answer(() => frmMain.cmdAddFiles.PerformClick(), FormDriver.ChooseFile(strFile, "Open"));
            }
        }

        private string[] Subjects()
        {
            return frmMain.lvEmails.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private static MsgReader.Outlook.Storage.Message ReadMsg(string strPath)
        {
            // Checking that the file exists first makes a missing output fail with its path
            // instead of an exception from MsgReader.
            Assert.True(File.Exists(strPath), strPath + " was not written");
            return new MsgReader.Outlook.Storage.Message(strPath);
        }

        [Fact]
        public void AddFilesAndFolderListsTheMessages()
        {
            OpenMainWindow();
            AddFiles(strReport);
            // Rows are keyed by the file's full path, which is why Items can be indexed by
            // strReport.
            ListViewItem objRow = frmMain.lvEmails.Items[strReport];
            Assert.Equal(new[] { "Quarterly report", "Ann Sender", "Bob Receiver" }, objRow.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
            Assert.Equal("EML files in List : 1", frmMain.lblPSTsOpened.Text);

            // The folder now holds report.eml, lunch.eml, notes.txt and broken.eml. The .txt file
            // is passed over and report.eml is not listed twice, so the list ends with 3 rows:
            // lunch, report and the broken file with an empty subject.
            File.WriteAllText(Path.Combine(strFolder, "notes.txt"), "not a message");
            File.WriteAllBytes(Path.Combine(strFolder, "broken.eml"), new byte[] { 0, 1, 2, 255, 254 });
            frmMain.FBD.SelectedPath = strFolder;
            FormDriver.Answer(() => frmMain.cmdAddFolders.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"));
            // A file that holds no message is imported as one without headers, as the code has it.
            Assert.Equal(new[] { "", "Lunch plans", "Quarterly report" }, Subjects().OrderBy(s => s));
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            Assert.Equal("EML files in List : 3", frmMain.lblPSTsOpened.Text);
        }

        [Fact]
        public void SelectingARowPreviewsTheMessage()
        {
            OpenMainWindow();
            AddFiles(strReport);
            frmMain.lvEmails.Items[strReport].Selected = true;
            // DoEvents lets the selection handler run and fill the preview fields before they are
            // read.
            Application.DoEvents();
            Assert.Equal("Quarterly report", frmMain.tbSubject.Text);
            Assert.Contains("ann@example.com", frmMain.tbFrom.Text);
            Assert.StartsWith("figures.txt", frmMain.tbAttachments.Text);
            Assert.Equal(strReport, frmMain.wbPreview.Tag);
        }

        [Fact]
        public void SaveAsMsgWritesThePreviewedMessage()
        {
            OpenMainWindow();
            AddFiles(strReport);
            frmMain.lvEmails.Items[strReport].Selected = true;
            // A name typed with the source's extension still gives a .msg file of that name.
            string strTarget = Path.Combine(strOutput, "single.eml");
            FormDriver.Answer(() => frmMain.cmdSaveAsPdfEmail.PerformClick(), FormDriver.ChooseFile(strTarget, "Save"));
            using (MsgReader.Outlook.Storage.Message objSaved = ReadMsg(Path.Combine(strOutput, "single.msg")))
            {
                Assert.Equal("Quarterly report", objSaved.Subject);
                // Either body is accepted, as the conversion may carry the text as HTML or as
                // plain text.
                Assert.Contains("Sales went up", objSaved.BodyHtml ?? objSaved.BodyText);
            }
        }

        [Fact]
        public void SaveAsMsgsConvertsTheCheckedMessagesThroughTheProgressDialog()
        {
            OpenMainWindow();
            AddFiles(strReport, strLunch);
            // The destination is set before the click, so the folder dialog only needs OK. Each
            // output is named after its source: report.eml gives report.msg.
            mMain.objUISettings.FolderDestinationFolder = strOutput;
            FormDriver.Answer(() => frmMain.cmdSaveAsPdfEmails.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"));
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            using (MsgReader.Outlook.Storage.Message objReport = ReadMsg(Path.Combine(strOutput, "report.msg")))
            {
                Assert.Equal("Quarterly report", objReport.Subject);
                Assert.Equal("ann@example.com", objReport.Sender.Email);
                Assert.Contains("Sales went up", objReport.BodyHtml ?? objReport.BodyText);
                // Single fails if figures.txt is missing or appears twice, and the bytes are
                // compared as ASCII text.
                MsgReader.Outlook.Storage.Attachment objAttachment = objReport.Attachments.OfType<MsgReader.Outlook.Storage.Attachment>().Single(a => a.FileName == "figures.txt");
                Assert.Equal("text of figures.txt", System.Text.Encoding.ASCII.GetString(objAttachment.Data));
            }
            using (MsgReader.Outlook.Storage.Message objLunch = ReadMsg(Path.Combine(strOutput, "lunch.msg")))
            {
                Assert.Equal("Lunch plans", objLunch.Subject);
            }
        }

        /// <summary>
        /// The batch worker that fProgress runs: it reports each message to the dialog's message
        /// line, names each file after its source without overwriting one that is there, and stops
        /// when cancelled.
        /// </summary>
        [Fact]
        public void ConversionReportsEachMessageKeepsExistingFilesAndStopsWhenCancelled()
        {
            // No window is opened here: the worker method is called directly on the test thread,
            // so only the session, settings and item list it reads are set up.
            mRedemption.StartRdoSession();
            mGlobal.objGlobalSettings = new cSettings();
            mMain.objUISettings.FolderDestinationFolder = strOutput;
            mMain.colItems.Add(strLunch, "");
            BackgroundWorker objWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            var colReports = new List<mFileHandling.ControlWithText>();
            objWorker.ProgressChanged += (s, e) => colReports.Add((mFileHandling.ControlWithText)e.UserState);
            DoWorkEventArgs objArgs = new DoWorkEventArgs(null);
            // Running twice on the same source shows the naming rule: the first run writes
            // lunch.msg, and the second finds it and writes lunch (1).msg.
            mMain.ProcesEmlsToMsgs(ref objWorker, ref objArgs);
            mMain.ProcesEmlsToMsgs(ref objWorker, ref objArgs);
            // DoEvents lets the queued ProgressChanged calls reach colReports before they are
            // checked.
            Application.DoEvents();
            Assert.Equal(new[] { "lunch (1).msg", "lunch.msg" }, Directory.GetFiles(strOutput).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal(mFileHandling.ControlWithText.eStatusBar.Parent, colReports[0].InnerProgressBar);
            Assert.Equal("Lunch plans", colReports[0].EmailName);

            // After CancelAsync the next run sets Cancel in the event args and writes nothing, so
            // the folder still holds 2 files.
            objWorker.CancelAsync();
            mMain.ProcesEmlsToMsgs(ref objWorker, ref objArgs);
            Assert.True(objArgs.Cancel);
            Assert.Equal(2, Directory.GetFiles(strOutput).Length);
        }

        [Fact]
        public void ListCommandsCheckSortSelectRemoveAndSwitchLayout()
        {
            OpenMainWindow();
            AddFiles(strReport, strLunch);
            // Unchecking this box clears the check on every row and checking it checks all of them
            // again, here 0 and then 2.
            frmMain.lblFolderName.Checked = false;
            Assert.Equal(0, frmMain.lvEmails.CheckedItems.Count);
            frmMain.lblFolderName.Checked = true;
            Assert.Equal(2, frmMain.lvEmails.CheckedItems.Count);

            // The first click on the Subject column sorts ascending and prefixes the header with
            // "> ". The second click reverses the order.
            FormDriver.Raise(frmMain.lvEmails, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "Lunch plans", "Quarterly report" }, Subjects());
            Assert.Equal("> Subject", frmMain.lvEmails.Columns[0].Text);
            FormDriver.Raise(frmMain.lvEmails, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "Quarterly report", "Lunch plans" }, Subjects());

            // Ctrl+A selects every row and Ctrl+Z clears the selection. Delete then removes only
            // the selected lunch row, and the count label follows.
            FormDriver.Raise(frmMain.lvEmails, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.A));
            Assert.Equal(2, frmMain.lvEmails.SelectedItems.Count);
            FormDriver.Raise(frmMain.lvEmails, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Z));
            Assert.Equal(0, frmMain.lvEmails.SelectedItems.Count);
            frmMain.lvEmails.Items[strLunch].Selected = true;
            FormDriver.Raise(frmMain.lvEmails, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { "Quarterly report" }, Subjects());
            Assert.Equal("EML files in List : 1", frmMain.lblPSTsOpened.Text);

            // The two layout boxes switch the orientation of the right-hand split between vertical
            // and horizontal.
            frmMain.cbVertical.Checked = true;
            Assert.Equal(Orientation.Vertical, frmMain.tblRight.Orientation);
            frmMain.cbHorizontal.Checked = true;
            Assert.Equal(Orientation.Horizontal, frmMain.tblRight.Orientation);
        }

        [Fact]
        public void WindowColumnsSortAndLayoutAreKeptAcrossStarts()
        {
            OpenMainWindow();
            // Width, column width, layout and a sort on column 1 (From) are changed and the window
            // is closed. The registry was cleared only in the constructor, so the second start
            // reads what this close saved.
            frmMain.Width = 900;
            frmMain.lvEmails.Columns["Col_From"].Width = 123;
            frmMain.cbVertical.Checked = true;
            FormDriver.Raise(frmMain.lvEmails, "OnColumnClick", new ColumnClickEventArgs(1));
            frmMain.Close();

            OpenMainWindow();
            AddFiles(strReport);
            Assert.Equal(900, frmMain.Width);
            Assert.Equal(123, frmMain.lvEmails.Columns["Col_From"].Width);
            Assert.True(frmMain.cbVertical.Checked);
            Assert.Equal("> From", frmMain.lvEmails.Columns["Col_From"].Text);
        }

        [Fact]
        public void StartShowsTheTrialNagAndTheHelpMenu()
        {
            string strNag = "", strCaption = "", strAbout = "", strLicence = "";
            // Main runs with two handlers: the first answers the trial nag and the second gets the
            // main window. BeginInvoke queues the menu clicks until the window's message loop is
            // running, and closing the window ends Main so the assertions can run.
            FormDriver.Answer(mMain.Main,
                frmNag => { strNag = FormDriver.AllText(frmNag); FormDriver.Click(frmNag, "Continue"); },
                frmWindow =>
                {
                    strCaption = frmWindow.Text;
                    fMain frmOpen = (fMain)frmWindow;
                    frmOpen.BeginInvoke(new Action(() =>
                    {
                        FormDriver.Answer(() => frmOpen.AboutToolStripMenuItem.PerformClick(), frmAbout => { strAbout = FormDriver.AllText(frmAbout); frmAbout.Close(); });
                        FormDriver.Answer(() => frmOpen.LicenseInformationToolStripMenuItem.PerformClick(), frmLicence => { strLicence = FormDriver.AllText(frmLicence); frmLicence.Close(); });
                        frmOpen.Close();
                    }));
                });
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            Assert.Contains("days left to evaluate", strNag);
            // Under the trial licence the caption ends with the edition shown in brackets.
            Assert.EndsWith(") FREE EDITION", strCaption);
            Assert.Contains("lorsaRix EmlToMsg", strAbout);
            Assert.Contains("Trial version", strLicence);
        }
    }
}
