/*
 * Drives the MsgToEml program through its real windows: each test writes two message files into a
 * temporary folder, opens the main window past the trial nag, then presses buttons, keys and
 * column headers. FormDriver answers, in order, each dialog that an action opens. Program state
 * lives in statics on mMain, mGlobal and mErrorHandling, so the constructor resets the item
 * dictionary, UI settings and last error and deletes the settings registry key before every test.
 * Dispose closes a main window still open and deletes both folders. Saved EML files are loaded
 * back with MimeKit to check subject, sender, body and attachment, and one test calls the batch
 * worker directly without a window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LorsaRix.MsgToEml;
using LorsaRix.MsgToEmlHelper;
using MimeKit;
using Xunit;

namespace LorsaRix.Tests
{
    public class MsgToEmlTests : IDisposable
    {
        /// <summary>
        /// strFolder holds the source .msg files and strOutput receives what the program writes;
        /// Dispose deletes both recursively.
        /// </summary>
        private readonly string strFolder = TestMail.NewFolder();
        private readonly string strOutput = TestMail.NewFolder();
        /// <summary>
        /// The report message has subject "Quarterly report", body "Sales went up" and the
        /// attachment figures.txt, whose text the tests expect to read back as "text of
        /// figures.txt"; the lunch message has no attachment.
        /// </summary>
        private readonly string strReport;
        private readonly string strLunch;
        /// <summary>
        /// Set by OpenMainWindow so Dispose can close it if the test left it open.
        /// </summary>
        private fMain frmMain;

        public MsgToEmlTests()
        {
            strReport = TestMail.Msg(Path.Combine(strFolder, "report.msg"), "Quarterly report", "Sales went up", "figures.txt", true);
            strLunch = TestMail.Msg(Path.Combine(strFolder, "lunch.msg"), "Lunch plans", "Pizza at noon");
            // These statics outlive a test, so each is reset here; otherwise rows or errors from
            // an earlier test would leak into the next one.
            mMain.colItems = new Dictionary<string, string>();
            mMain.objUISettings = new cUISettings();
            mErrorHandling.strLastError = "";
            // Each test starts from the program's first start: no settings kept.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(LorsaRix.MsgToPdfHelper.cSettings.fncRegistryKey(), false);
        }

        public void Dispose()
        {
            // A test may already have closed the window itself (for example to restart it), so
            // Close is called only on a live form.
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
            // The order follows startup: settings are read before the window is built so it can
            // restore saved size, columns, layout and sort; the RDO session comes next so message
            // files can be opened; the licence is read so Show can display the nag, which is then
            // answered with Continue.
            mGlobal.objGlobalSettings = new cSettings();
            mGlobal.objGlobalSettings.ReadSettings();
            mRedemption.StartRdoSession();
            mLicense.subGetLicense();
            frmMain = new fMain();
            FormDriver.Answer(() => frmMain.Show(), frmNag => FormDriver.Click(frmNag, "Continue"));
            return frmMain;
        }

        /// <summary>
        /// Each path takes its own Add Files click, and FormDriver fills the Open dialog with that
        /// path.
        /// </summary>
        private void AddFiles(params string[] arrFiles)
        {
            foreach (string strFile in arrFiles)
            {
                FormDriver.Answer(() => frmMain.cmdAddFiles.PerformClick(), FormDriver.ChooseFile(strFile, "Open"));
            }
        }

        [Fact]
        public void AddFilesAndFolderListsTheMessages()
        {
            OpenMainWindow();
            AddFiles(strReport);
            // Rows are keyed by the message's full path, which is why Items[strReport] finds the
            // row.
            ListViewItem objRow = frmMain.lvEmails.Items[strReport];
            // The first three columns hold subject, sender name and recipient name, read from the
            // message itself.
            Assert.Equal(new[] { "Quarterly report", "Ann Sender", "Bob Receiver" }, objRow.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
            Assert.Equal("MSG files in List : 1", frmMain.lblPSTsOpened.Text);

            // SelectedPath is preset so that answering the folder dialog with OK picks the source
            // folder; it holds both messages, and the report already listed is not added a second
            // time, which gives a count of 2.
            frmMain.FBD.SelectedPath = strFolder;
            FormDriver.Answer(() => frmMain.cmdAddFolders.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"));
            Assert.Equal(2, frmMain.lvEmails.Items.Count);
            Assert.Equal("MSG files in List : 2", frmMain.lblPSTsOpened.Text);
        }

        [Fact]
        public void SelectingARowPreviewsTheMessage()
        {
            OpenMainWindow();
            AddFiles(strReport);
            frmMain.lvEmails.Items[strReport].Selected = true;
            // Processes the queued window messages so the selection handler has filled the preview
            // fields before they are read.
            Application.DoEvents();
            Assert.Equal("Quarterly report", frmMain.tbSubject.Text);
            Assert.Contains("ann@example.com", frmMain.tbFrom.Text);
            Assert.StartsWith("figures.txt", frmMain.tbAttachments.Text);
            Assert.Equal(strReport, frmMain.wbPreview.Tag);
            // strTempSubFolder is private, so it is read by reflection; the preview writes the
            // message's picture pic.png there.
            string strTempSubFolder = (string)typeof(fMain).GetField("strTempSubFolder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmMain);
            Assert.True(File.Exists(Path.Combine(strTempSubFolder, "pic.png")));
            string strTempFolder = "";
            string strHtml = mPreviewEmail.getPreviewEmailHtml(mRedemption.objRdoSession.GetMessageFromMsgFile(strReport), ref strTempFolder);
            Assert.Contains("<img src=\"" + new Uri(Path.Combine(strTempFolder, "pic.png")).AbsoluteUri + "\">", strHtml);
            Assert.Contains("Sales went up", strHtml);
            Directory.Delete(strTempFolder, true);
        }

        private static MimeMessage ReadEml(string strPath)
        {
            // Checking existence first makes a missing file fail with its path instead of a
            // MimeKit load exception.
            Assert.True(File.Exists(strPath), strPath + " was not written");
            return MimeMessage.Load(strPath);
        }

        [Fact]
        public void SaveAsEmlWritesThePreviewedMessage()
        {
            OpenMainWindow();
            AddFiles(strReport);
            frmMain.lvEmails.Items[strReport].Selected = true;
            string strTarget = Path.Combine(strOutput, "single");
            // In this program the single-save button writes EML: the Save dialog gets a path with
            // no extension, and ".eml" is appended to it.
            FormDriver.Answer(() => frmMain.cmdSaveAsPdfEmail.PerformClick(), FormDriver.ChooseFile(strTarget, "Save"));
            MimeMessage objSaved = ReadEml(strTarget + ".eml");
            Assert.Equal("Quarterly report", objSaved.Subject);
            Assert.Contains("Sales went up", objSaved.HtmlBody);
        }

        [Fact]
        public void SaveAsEmlsConvertsTheCheckedMessagesThroughTheProgressDialog()
        {
            OpenMainWindow();
            AddFiles(strReport, strLunch);
            // The destination is taken from the UI settings, so the folder dialog only needs OK.
            // Each output is named after its .msg file rather than its subject, which gives
            // report.eml and lunch.eml.
            mMain.objUISettings.FolderDestinationFolder = strOutput;
            FormDriver.Answer(() => frmMain.cmdSaveAsPdfEmails.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"));
            MimeMessage objReport = ReadEml(Path.Combine(strOutput, "report.eml"));
            Assert.Equal("Ann Sender", objReport.From.Mailboxes.Single().Name);
            Assert.Contains("Sales went up", objReport.HtmlBody);
            // The single attachment comes back as a MIME text part with the file's text.
            Assert.Equal("text of figures.txt", ((TextPart)objReport.Attachments.Single()).Text);
            Assert.Equal("Lunch plans", ReadEml(Path.Combine(strOutput, "lunch.eml")).Subject);
        }

        /// <summary>
        /// The batch worker that fProgress runs: it names each file after its message file without
        /// overwriting one that is there, and stops when cancelled.
        /// </summary>
        [Fact]
        public void ConversionKeepsExistingFilesAndStopsWhenCancelled()
        {
            // No window is used: session, settings, destination and item list are set directly,
            // exactly as the worker reads them.
            mRedemption.StartRdoSession();
            mGlobal.objGlobalSettings = new cSettings();
            mMain.objUISettings.FolderDestinationFolder = strOutput;
            mMain.colItems.Add(strLunch, "");
            BackgroundWorker objWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            DoWorkEventArgs objArgs = new DoWorkEventArgs(null);
            // Two runs over the same item: the first writes lunch.eml, and the second finds it
            // there and writes "lunch (1).eml" instead.
            mMain.ProcessMsgsToEmls(ref objWorker, ref objArgs);
            mMain.ProcessMsgsToEmls(ref objWorker, ref objArgs);
            Assert.Equal(new[] { "lunch (1).eml", "lunch.eml" }, Directory.GetFiles(strOutput).Select(Path.GetFileName).OrderBy(f => f));

            // CancelAsync sets CancellationPending; the third run sees it, sets e.Cancel and
            // writes nothing, so two files remain.
            objWorker.CancelAsync();
            mMain.ProcessMsgsToEmls(ref objWorker, ref objArgs);
            Assert.True(objArgs.Cancel);
            Assert.Equal(2, Directory.GetFiles(strOutput).Length);
        }

        /// <summary>
        /// First-column text (the subject) of each row, in display order.
        /// </summary>
        private string[] Subjects()
        {
            return frmMain.lvEmails.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void ListCommandsCheckSortSelectRemoveAndSwitchLayout()
        {
            OpenMainWindow();
            AddFiles(strReport, strLunch);
            // The Checked state of lblFolderName checks or unchecks every row in the list.
            frmMain.lblFolderName.Checked = false;
            Assert.Equal(0, frmMain.lvEmails.CheckedItems.Count);
            frmMain.lblFolderName.Checked = true;
            Assert.Equal(2, frmMain.lvEmails.CheckedItems.Count);

            // Raise calls the list's protected OnColumnClick so the sort handler runs as it would
            // for a real header click; the first click sorts ascending and prefixes "> ", the
            // second sorts descending with "< ".
            FormDriver.Raise(frmMain.lvEmails, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "Lunch plans", "Quarterly report" }, Subjects());
            Assert.Equal("> Subject", frmMain.lvEmails.Columns[0].Text);
            FormDriver.Raise(frmMain.lvEmails, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "Quarterly report", "Lunch plans" }, Subjects());
            Assert.Equal("< Subject", frmMain.lvEmails.Columns[0].Text);

            // Ctrl+A selects every row, Ctrl+Z clears the selection, and Delete removes the
            // selected rows and updates the count label.
            FormDriver.Raise(frmMain.lvEmails, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.A));
            Assert.Equal(2, frmMain.lvEmails.SelectedItems.Count);
            FormDriver.Raise(frmMain.lvEmails, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Z));
            Assert.Equal(0, frmMain.lvEmails.SelectedItems.Count);
            frmMain.lvEmails.Items[strLunch].Selected = true;
            FormDriver.Raise(frmMain.lvEmails, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { "Quarterly report" }, Subjects());

            // The lunch file can be added again after removal, giving two rows that Ctrl+A and
            // Delete then clear completely.
            AddFiles(strLunch);
            FormDriver.Raise(frmMain.lvEmails, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.A));
            FormDriver.Raise(frmMain.lvEmails, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Empty(Subjects());
            Assert.Equal("MSG files in List : 0", frmMain.lblPSTsOpened.Text);

            // The two layout check boxes set the split orientation of the preview panel tblRight.
            frmMain.cbVertical.Checked = true;
            Assert.Equal(Orientation.Vertical, frmMain.tblRight.Orientation);
            frmMain.cbHorizontal.Checked = true;
            Assert.Equal(Orientation.Horizontal, frmMain.tblRight.Orientation);
        }

        /// <summary>
        /// Sizes sort by their value, not their text.
        /// </summary>
        [Fact]
        public void WindowColumnsSortAndLayoutAreKeptAcrossStarts()
        {
            // The first start changes width, the From column's width, the layout and the sort
            // (column 1 is From), and Close stores them under the registry key the constructor
            // cleared; the second start must bring all four back.
            OpenMainWindow();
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
        public void CancelClickedWhileAFolderIsAddedStopsAfterTheFirstFile()
        {
            OpenMainWindow();
            // Cancel is clicked as soon as it shows; the click waits in the window's queue until
            // the loading lets it through.
            frmMain.cbCancelLoading.VisibleChanged += (s, e) => frmMain.BeginInvoke(new Action(frmMain.cbCancelLoading.PerformButtonClick));
            // The folder holds two messages, so a single row shows loading stopped after the first
            // file.
            frmMain.FBD.SelectedPath = strFolder;
            FormDriver.Answer(() => frmMain.cmdAddFolders.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"));
            Assert.Single(frmMain.lvEmails.Items);
        }

        [Fact]
        public void StartShowsTheTrialNagAndTheFreeEdition()
        {
            // Main runs the whole startup. The first handler reads and dismisses the nag; the
            // second reads the main window's caption and closes it so that Main returns.
            string strNag = "", strCaption = "";
            FormDriver.Answer(mMain.Main,
                frmNag => { strNag = FormDriver.AllText(frmNag); FormDriver.Click(frmNag, "Continue"); },
                frmWindow => { strCaption = frmWindow.Text; frmWindow.Close(); });
            // strLastError is passed as the failure message so any recorded error shows up in the
            // test output.
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            Assert.Contains("days left to evaluate", strNag);
            Assert.EndsWith(") FREE EDITION", strCaption);
        }

        [Fact]
        public void AfterTheTrialTheProgramCloses()
        {
            string strNag = "";
            // Inside AfterTheTrial the nag must report the trial as over, and no visible fMain may
            // remain once Main returns.
            LicensingTests.AfterTheTrial("MsgToEml-V1", () =>
            {
                FormDriver.Answer(mMain.Main, frmNag => { strNag = FormDriver.AllText(frmNag); FormDriver.Click(frmNag, "Continue"); });
            });
            Assert.Contains("trial period is over", strNag);
            Assert.Empty(Application.OpenForms.Cast<Form>().Where(f => f is fMain && f.Visible));
        }

        [Fact]
        public void HelpMenuShowsAboutAndLicenceInformation()
        {
            OpenMainWindow();
            string strAbout = "", strLicence = "";
            FormDriver.Answer(() => frmMain.AboutToolStripMenuItem.PerformClick(), frmAbout => { strAbout = FormDriver.AllText(frmAbout); frmAbout.Close(); });
            FormDriver.Answer(() => frmMain.LicenseInformationToolStripMenuItem.PerformClick(), frmLicence => { strLicence = FormDriver.AllText(frmLicence); frmLicence.Close(); });
            Assert.Contains("lorsaRix MsgToEml", strAbout);
            Assert.Contains("days left", strAbout);
            Assert.Contains("Trial version", strLicence);

            // With no URL handler, the website command records an ExecuteShell error and shows an
            // error form; the test closes that form and the main window stays open.
            LicensingTests.WithoutUrlHandler(() => FormDriver.Answer(() => frmMain.ProductWebsiteToolStripMenuItem.PerformClick(), frmError => frmError.Close()));
            Assert.Contains("ExecuteShell", mErrorHandling.strLastError);
            Assert.True(frmMain.Visible);
        }
    }
}
