/*
 * Tests the PDF attachment extractor by driving its main window through FormDriver, with no user
 * input. Each test builds PDFs with iTextSharp in a fresh input folder and opens the window the
 * way the program start does. It then adds files through answered dialogs and checks list cells,
 * extracted files and the rewritten PDFs. The tests share static state: mGlobal's file dictionary,
 * mErrorHandling.strLastError and the settings registry key, all reset in the constructor.
 * OpenMainWindow must run before AddFiles, Cell or ExtractChecked, since they all use frmMain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using LorsaRix.PdfAttachmentExtractor;
using LorsaRix.PdfAttachmentExtractorHelper;
using Xunit;

namespace LorsaRix.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the constructor runs before every test and
    /// Dispose after it.
    /// </summary>
    public class PdfAttachmentExtractorTests : IDisposable
    {
        /// <summary>
        /// Inputs and extraction results go to separate folders, so counting the files in strOutput
        /// never picks up an input PDF.
        /// </summary>
        private readonly string strFolder = TestMail.NewFolder();
        private readonly string strOutput = TestMail.NewFolder();
        /// <summary>
        /// report.pdf holds two attachments, locked.pdf is opened with the password "secret" and
        /// holds one, and plain.pdf holds none.
        /// </summary>
        private readonly string strReport, strLocked, strPlain;
        /// <summary>
        /// Set only by OpenMainWindow, so it stays null in a test that never opens the window.
        /// </summary>
        private fMain frmMain;

        public PdfAttachmentExtractorTests()
        {
            strReport = MakePdf(Path.Combine(strFolder, "report.pdf"), null, ("figures.txt", "the figures"), ("notes.doc", "the notes"));
            strLocked = MakePdf(Path.Combine(strFolder, "locked.pdf"), "secret", ("hidden.txt", "the hidden text"));
            strPlain = MakePdf(Path.Combine(strFolder, "plain.pdf"), null);
            // The statics outlive one test in the same process, and later assertions expect
            // strLastError to be empty unless the current test set it.
            mGlobal.PDFParameters.dicFiles = new Dictionary<string, mGlobal.cFileInfo>();
            mErrorHandling.strLastError = "";
            // Each test starts from the program's first start: no settings kept.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(LorsaRix.MsgToPdfHelper.cSettings.fncRegistryKey(), false);
        }

        public void Dispose()
        {
            // Closed only when a window was opened and not already closed by the test itself.
            if (frmMain != null && !frmMain.IsDisposed)
            {
                frmMain.Close();
            }
            // The recursive delete also removes the copies, the notes file and the extracted files
            // the tests add.
            Directory.Delete(strFolder, true);
            Directory.Delete(strOutput, true);
        }

        /// <summary>
        /// A PDF with the files embedded, opened with the password where one is given.
        /// </summary>
        private static string MakePdf(string strPath, string strPassword, params (string strName, string strText)[] arrFiles)
        {
            using (FileStream objOut = File.Create(strPath))
            {
                iTextSharp.text.Document objDocument = new iTextSharp.text.Document();
                PdfWriter objWriter = PdfWriter.GetInstance(objDocument, objOut);
                // The owner password is fixed, and only the user password varies between PDFs; the
                // encryption is set before the document is opened.
                if (strPassword != null)
                {
                    objWriter.SetEncryption(Encoding.ASCII.GetBytes(strPassword), Encoding.ASCII.GetBytes("owner"), PdfWriter.AllowPrinting, PdfWriter.STRENGTH128BITS);
                }
                objDocument.Open();
                objDocument.Add(new iTextSharp.text.Paragraph("A document"));
                foreach ((string strName, string strText) in arrFiles)
                {
                    // Each attachment uses its name both as its description and as its file name,
                    // and the same name may be given twice.
                    objWriter.AddFileAttachment(PdfFileSpecification.FileEmbedded(objWriter, strName, strName, Encoding.ASCII.GetBytes(strText)));
                }
                // Closing the document writes the PDF out, and the using block then closes the
                // stream.
                objDocument.Close();
            }
            return strPath;
        }

        /// <summary>
        /// Repeats the program start: it loads settings from the registry, rebuilds the extension
        /// dictionary and reads the license, then shows the window. Showing it brings up the trial
        /// nag, which is answered with Continue. The window is kept in frmMain for the other
        /// helpers and for Dispose.
        /// </summary>
        private fMain OpenMainWindow()
        {
            // As mMain.Main does, which gives the error handlers their error state.
            Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            mGlobal.objGlobalSettings = new cSettings();
            mGlobal.objGlobalSettings.ReadSettings();
            mGlobal.objGlobalSettings.ReloadExtensionDictionary();
            mLicense.subGetLicense();
            frmMain = new fMain();
            FormDriver.Answer(() => frmMain.Show(), frmNag => FormDriver.Click(frmNag, "Continue"));
            return frmMain;
        }

        private void AddFiles(params string[] arrFiles)
        {
            foreach (string strFile in arrFiles)
            {
                // Each file gets its own Add Files click, with the open dialog answered by
                // choosing that one file.
                FormDriver.Answer(() => frmMain.cmdAddFiles.PerformClick(), FormDriver.ChooseFile(strFile, "Open"));
            }
        }

        private string Cell(string strFile, int intColumn)
        {
            // Rows are keyed by the full path. Column 1 holds the attachment count or "Require
            // Password", and column 6 holds the result of the last run.
            return frmMain.lvFiles.Items[strFile].SubItems[intColumn].Text;
        }

        private static T Control<T>(Form frmForm, string strName) where T : Control
        {
            return FormDriver.Find<T>(frmForm, c => c.Name == strName);
        }

        /// <summary>
        /// Runs the extraction of the checked PDFs with the options the action chooses, and waits
        /// for it to end.
        /// </summary>
        private void ExtractChecked(Action<Form> subChoose)
        {
            // The options dialog is pointed at strOutput before subChoose runs, so a test can
            // still change any option. The Extract click then starts the run.
            FormDriver.Answer(() => frmMain.cmdCombineToOnePdf.PerformClick(), frmOptions =>
            {
                Control<RadioButton>(frmOptions, "optCustomFolder").Checked = true;
                Control<TextBox>(frmOptions, "tbDestinationFolder").Text = strOutput;
                subChoose(frmOptions);
                FormDriver.Click(frmOptions, "Extract");
            });
            // Polls up to 600 times 50 ms, 30 seconds in all, and pumps messages so the worker's
            // reports reach the window. It stops once tlpMain is visible again, which marks the
            // end of the run.
            for (int i = 0; i < 600 && !frmMain.tlpMain.Visible; i++)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
            // The recorded error text serves as the failure message.
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
        }

        [Fact]
        public void ListCommandsShowTheAttachmentCountsAndAddFolderDropRemoveClearCheckAndSort()
        {
            OpenMainWindow();
            AddFiles(strReport, strLocked);
            // Without a password the locked file shows "Require Password" and is left unchecked,
            // so only report.pdf is checked.
            Assert.Equal("2", Cell(strReport, 1));
            Assert.Equal("Require Password", Cell(strLocked, 1));
            Assert.Equal(new[] { strReport }, frmMain.lvFiles.CheckedItems.Cast<ListViewItem>().Select(i => i.Name));

            frmMain.cmdClearList.PerformClick();
            Assert.Equal("Files in Queue List : 0", frmMain.lblPSTsOpened.Text);
            // A non-PDF file in the folder is skipped by Add Folders, which leaves the three PDFs.
            File.WriteAllText(Path.Combine(strFolder, "notes.txt"), "not a PDF");
            frmMain.FBD.SelectedPath = strFolder;
            FormDriver.Answer(() => frmMain.cmdAddFolders.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"));
            Assert.Equal(3, frmMain.lvFiles.Items.Count);
            frmMain.cmdClearList.PerformClick();
            // The drop is raised directly with the folder path, and its rows are sorted before
            // comparing because their order isn't checked here.
            FormDriver.Raise(frmMain.lvFiles, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { strFolder }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal(new[] { "locked.pdf", "plain.pdf", "report.pdf" }, frmMain.lvFiles.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));

            // A click on column 0 sorts the rows by name, ascending.
            FormDriver.Raise(frmMain.lvFiles, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "locked.pdf", "plain.pdf", "report.pdf" }, frmMain.lvFiles.Items.Cast<ListViewItem>().Select(i => i.Text));
            // lblFolderName acts as a check-all box: clearing it unchecks every row and setting it
            // checks all three.
            frmMain.lblFolderName.Checked = false;
            Assert.Empty(frmMain.lvFiles.CheckedItems);
            frmMain.lblFolderName.Checked = true;
            Assert.Equal(3, frmMain.lvFiles.CheckedItems.Count);
            // One row is removed with the Delete button and the other with the Delete key. Both
            // paths update the queue count label.
            frmMain.lvFiles.Items[strPlain].Selected = true;
            frmMain.cmdDelete.PerformClick();
            frmMain.lvFiles.Items[strLocked].Selected = true;
            FormDriver.Raise(frmMain.lvFiles, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { "report.pdf" }, frmMain.lvFiles.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal("Files in Queue List : 1", frmMain.lblPSTsOpened.Text);
        }

        [Fact]
        public void AttachmentsOfOnePdfAreListedAfterItsPasswordAndExtracted()
        {
            OpenMainWindow();
            AddFiles(strLocked);
            frmMain.lvFiles.Items[strLocked].Selected = true;
            string strWrong = "";
            // The answers are taken in the order the forms appear: a wrong guess, the error
            // message, the right password, then the attachments window.
            FormDriver.Answer(() => frmMain.cmdViewAttachments.PerformClick(),
                frmAsk => { FormDriver.Find<TextBox>(frmAsk).Text = "guess"; FormDriver.Click(frmAsk, "OK"); },
                frmMessage => { strWrong = FormDriver.AllText(frmMessage); FormDriver.Click(frmMessage, "OK"); },
                frmAsk => { FormDriver.Find<TextBox>(frmAsk).Text = "secret"; FormDriver.Click(frmAsk, "OK"); },
                frmAttachments =>
                {
                    fAttachments frmOpen = (fAttachments)frmAttachments;
                    Assert.Equal(new[] { "hidden.txt" }, frmOpen.lvAttachments.Items.Cast<ListViewItem>().Select(i => i.Text));
                    frmOpen.FBD.SelectedPath = strOutput;
                    // The extraction is queued with BeginInvoke so that it runs after the
                    // attachments window has been shown. Extract All then asks for a folder,
                    // preset here to strOutput, and shows a done message before the window is
                    // closed.
                    frmOpen.BeginInvoke(new Action(() =>
                    {
                        FormDriver.Answer(() => frmOpen.cmdExtractAll.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"), frmDone => FormDriver.Click(frmDone, "OK"));
                        frmOpen.Close();
                    }));
                });
            Assert.Contains("password is not correct", strWrong);
            Assert.Equal("the hidden text", File.ReadAllText(Path.Combine(strOutput, "hidden.txt")));
            // The password the user gave opens the file for the count and the later runs.
            Assert.Equal("1", Cell(strLocked, 1));
            // The accepted password is stored in the row's Tag.
            Assert.Equal("secret", frmMain.lvFiles.Items[strLocked].Tag);
        }

        [Fact]
        public void CheckedPdfsAreExtractedWithTheOptionsAndRowsKeepTheirPasswords()
        {
            OpenMainWindow();
            AddFiles(strReport, strLocked);
            // Setting Tag does what a successful password prompt does, and checking the row is
            // needed because locked rows come in unchecked.
            frmMain.lvFiles.Items[strLocked].Tag = "secret";
            frmMain.lvFiles.Items[strLocked].Checked = true;
            ExtractChecked(frmOptions =>
            {
                Control<RadioButton>(frmOptions, "optExtractMatchingExtensions").Checked = true;
                Control<TextBox>(frmOptions, "tbExtensions").Text = "txt";
                Control<RadioButton>(frmOptions, "optPdfNameAndAttachmentName").Checked = true;
            });
            // Only the .txt attachments are taken, each named with its PDF name and an underscore,
            // so notes.doc stays in report.pdf.
            Assert.Equal(new[] { "locked_hidden.txt", "report_figures.txt" }, Directory.GetFiles(strOutput).Select(Path.GetFileName).OrderBy(f => f));
            Assert.StartsWith("1 files extracted", Cell(strReport, 6));
            Assert.True(frmMain.Visible);

            // A run that takes nothing from a file leaves it its password.
            ExtractChecked(frmOptions =>
            {
                // report_figures.txt is already in the folder, so iterative overwrite writes "
                // (1)" into the new name. Removal then takes figures.txt out of report.pdf, and
                // its count falls from 2 to 1.
                Control<RadioButton>(frmOptions, "optExtractMatchingName").Checked = true;
                Control<TextBox>(frmOptions, "tbName").Text = "figures";
                Control<RadioButton>(frmOptions, "optOverwriteIterative").Checked = true;
                Control<CheckBox>(frmOptions, "chkRemoveAttachments").Checked = true;
            });
            Assert.Equal("No Match Found", Cell(strLocked, 6));
            Assert.Equal("secret", frmMain.lvFiles.Items[strLocked].Tag);
            Assert.True(File.Exists(Path.Combine(strOutput, "report_figures (1).txt")));
            Assert.Equal("1", Cell(strReport, 1));
        }

        /// <summary>
        /// The texts of the PDF's streams, embedded files' data among them.
        /// </summary>
        private static string[] StreamTexts(string strPdf, string strPassword)
        {
            // An empty password opens an unencrypted PDF. Object numbers run from 1 because entry
            // 0 of a PDF cross-reference table is always free.
            PdfReader objReader = new PdfReader(strPdf, Encoding.ASCII.GetBytes(strPassword));
            // GetStreamBytes returns the decoded data, so the embedded files' plain text can be
            // matched.
            return Enumerable.Range(1, objReader.XrefSize - 1).Select(objReader.GetPdfObject).OfType<PrStream>().Select(o => Encoding.ASCII.GetString(PdfReader.GetStreamBytes(o))).ToArray();
        }

        [Fact]
        public void RemovalTakesOutOnlyTheExtractedFilesAndKeepsThePassword()
        {
            // The second hidden.txt is not written, as its name then stands in the folder.
            string strSecret = MakePdf(Path.Combine(strFolder, "secret.pdf"), "secret", ("hidden.txt", "the hidden text"), ("kept.doc", "the kept notes"), ("hidden.txt", "the other text"));
            OpenMainWindow();
            AddFiles(strReport, strSecret);
            frmMain.lvFiles.Items[strSecret].Tag = "secret";
            frmMain.lvFiles.Items[strSecret].Checked = true;
            ExtractChecked(frmOptions =>
            {
                Control<RadioButton>(frmOptions, "optExtractMatchingExtensions").Checked = true;
                Control<TextBox>(frmOptions, "tbExtensions").Text = "txt";
                Control<RadioButton>(frmOptions, "optOverwriteNone").Checked = true;
                Control<CheckBox>(frmOptions, "chkRemoveAttachments").Checked = true;
            });
            // With no naming option chosen the attachment names are kept. The second hidden.txt is
            // not written because overwriting is turned off.
            Assert.Equal(new[] { "figures.txt", "hidden.txt" }, Directory.GetFiles(strOutput).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal("1", Cell(strReport, 1));
            // The count of 2 covers kept.doc and the second hidden.txt, which was not extracted
            // and so was not removed.
            Assert.Equal("2", Cell(strSecret, 1));
            Assert.Contains("the notes", StreamTexts(strReport, ""));
            Assert.DoesNotContain("the figures", StreamTexts(strReport, ""));
            // The rewritten file is still encrypted, so opening it without the password fails.
            Assert.Throws<BadPasswordException>(() => new PdfReader(strSecret));
            Assert.Contains("the kept notes", StreamTexts(strSecret, "secret"));
            Assert.Contains("the other text", StreamTexts(strSecret, "secret"));
            Assert.DoesNotContain("the hidden text", StreamTexts(strSecret, "secret"));
        }

        /// <summary>
        /// Hands what the worker posts to the window and waits until the window has done it.
        /// </summary>
        private class cWaitingContext : SynchronizationContext
        {
            private readonly SynchronizationContext objWindow;

            public cWaitingContext(SynchronizationContext objWindowContext)
            {
                objWindow = objWindowContext;
            }

            public override void Post(SendOrPostCallback objCallback, object objState)
            {
                // Send on the window context runs the callback on the window thread and returns
                // only after it has finished.
                objWindow.Send(objCallback, objState);
            }
        }

        [Fact]
        public void CancelStopsEachRunAfterTheFileInWorkAndTheWindowStays()
        {
            OpenMainWindow();
            for (int i = 0; i < 5; i++)
            {
                File.Copy(strReport, Path.Combine(strFolder, "copy" + i + ".pdf"));
            }
            frmMain.FBD.SelectedPath = strFolder;
            FormDriver.Answer(() => frmMain.cmdAddFolders.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"));
            // The worker waits at each progress report until the window has shown it; the user
            // presses Cancel when the first file is reported.
            frmMain.BackgroundWorker1.ProgressChanged += (s, e) =>
            {
                // Because the worker waits in Send, this cancel click lands before the next file
                // is started.
                if (e.ProgressPercentage == 1)
                {
                    frmMain.cmdCancel.PerformClick();
                }
            };
            SynchronizationContext objWindow = SynchronizationContext.Current;
            try
            {
                for (int intRun = 1; intRun <= 2; intRun++)
                {
                    // The context is set from inside the options dialog's callback, on the window
                    // thread, just before Extract starts the worker. The worker therefore captures
                    // the waiting context.
                    ExtractChecked(frmOptions => SynchronizationContext.SetSynchronizationContext(new cWaitingContext(objWindow)));
                    // Each run finishes the file in work, whose two attachments make 2 more files:
                    // 2 after the first run, 4 after the second.
                    Assert.Equal(2 * intRun, Directory.GetFiles(strOutput).Length);
                }
            }
            finally
            {
                // Restored even when an assertion fails, so later work on this thread no longer
                // goes through the waiting context.
                SynchronizationContext.SetSynchronizationContext(objWindow);
            }
            Assert.True(frmMain.Visible);
        }

        [Fact]
        public void AfterTheTrialOnePdfIsQueued()
        {
            OpenMainWindow();
            // Inside the expired trial, one PDF is accepted. A second one is refused with a
            // message, and the list stays at one row.
            LicensingTests.AfterTheTrial("PdfAttachmentExtractor-V1", () =>
            {
                AddFiles(strReport);
                string strNag = "";
                FormDriver.Answer(() => frmMain.cmdAddFiles.PerformClick(), FormDriver.ChooseFile(strPlain, "Open"), frmMessage => { strNag = FormDriver.AllText(frmMessage); FormDriver.Click(frmMessage, "OK"); });
                Assert.Equal(1, frmMain.lvFiles.Items.Count);
                Assert.Contains("trial period is over", strNag);
            });
        }

        [Fact]
        public void StartShowsTheTrialNagAndKeepsTheWindowAcrossStarts()
        {
            string strNag = "", strCaption = "", strAbout = "";
            // mMain.Main runs the real start. The nag is answered first, then the main window is
            // handled after it appears, by queuing work with BeginInvoke.
            FormDriver.Answer(mMain.Main,
                frmNag => { strNag = FormDriver.AllText(frmNag); FormDriver.Click(frmNag, "Continue"); },
                frmWindow =>
                {
                    strCaption = frmWindow.Text;
                    fMain frmOpen = (fMain)frmWindow;
                    frmOpen.BeginInvoke(new Action(() =>
                    {
                        FormDriver.Answer(() => frmOpen.AboutToolStripMenuItem.PerformClick(), frmAbout => { strAbout = FormDriver.AllText(frmAbout); frmAbout.Close(); });
                        // The window and column sizes are changed before Close so that closing
                        // stores them.
                        frmOpen.Width = 950;
                        frmOpen.lvFiles.Columns["Col_Size"].Width = 123;
                        frmOpen.Close();
                    }));
                });
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            Assert.Contains("days left to evaluate", strNag);
            Assert.EndsWith(") FREE EDITION", strCaption);
            Assert.Contains("lorsaRix PdfAttachmentExtractor", strAbout);
            // The second window reads the settings saved when the first closed, and the
            // constructor had cleared any earlier ones.
            OpenMainWindow();
            Assert.Equal(950, frmMain.Width);
            Assert.Equal(123, frmMain.lvFiles.Columns["Col_Size"].Width);
        }
    }
}
