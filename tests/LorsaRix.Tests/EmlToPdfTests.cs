/*
 * Drives the EmlToPdf main window through FormDriver as a user would, and checks the list, the
 * preview, the saved PDFs, the settings and the trial behaviour. The constructor writes two .eml
 * messages and resets the shared static state and the kept settings, so each test starts alike.
 * Most tests first call OpenMainWindow, then add messages, then answer the options and file
 * dialogs. Each save is checked through mErrorHandling.strLastError, and PDF text is read with
 * MsgToPdfTests.PdfText. Dispose closes the window and deletes both temporary folders.
 */
extern alias EmlToPdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using LorsaRix.MsgToPdfHelper;
using Xunit;
using fMain = EmlToPdf::LorsaRix.EmlToPdf.fMain;
using fSettings = EmlToPdf::LorsaRix.MsgToPdf.fSettings;
using mMain = EmlToPdf::LorsaRix.MsgToPdf.mMain;

namespace LorsaRix.Tests
{
    public class EmlToPdfTests : IDisposable
    {
        /// <summary>
        /// Input messages and results live in separate folders, so counting the files in strOutput
        /// sees only what a save wrote.
        /// </summary>
        private readonly string strFolder = TestMail.NewFolder();
        private readonly string strOutput = TestMail.NewFolder();
        private readonly string strReport;
        private readonly string strLunch;
        private fMain frmMain;

        public EmlToPdfTests()
        {
            // Only this message carries an attachment, figures.txt; the save tests look for its
            // text, "text of figures.txt", in what was written.
            strReport = TestMail.Eml(Path.Combine(strFolder, "report.eml"), "Quarterly report", "Sales went up", "figures.txt", true);
            strLunch = TestMail.Eml(Path.Combine(strFolder, "lunch.eml"), "Lunch plans", "Pizza at noon");
            // colItems is static, and the batch test fills it directly, so it starts empty here.
            mMain.colItems = new Dictionary<string, string>();
            mGlobal.blnPasswordOrWatermarkAction = false;
            mErrorHandling.strLastError = "";
            // Each test starts from the program's first start: no settings kept.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(cSettings.fncRegistryKey(), false);
        }

        public void Dispose()
        {
            // Tests that never open the window leave frmMain null.
            if (frmMain != null && !frmMain.IsDisposed)
            {
                frmMain.Close();
            }
            Directory.Delete(strFolder, true);
            Directory.Delete(strOutput, true);
        }

        /// <summary>
        /// The settings, the Redemption session and the licence are set up before the window is
        /// built. Show opens a modal nag that is answered with Continue, and Answer throws if that
        /// nag never opens.
        /// </summary>
        private fMain OpenMainWindow()
        {
            mGlobal.objGlobalSettings = new cSettings();
            mGlobal.objGlobalSettings.ReadSettings();
            mRedemption.StartRdoSession();
            mLicense.subGetLicense();
            frmMain = new fMain();
            FormDriver.Answer(() => frmMain.Show(), frmNag => FormDriver.Click(frmNag, "Continue"));
            return frmMain;
        }

        /// <summary>
        /// Each file needs its own click, because the open dialog is answered with one path at a
        /// time.
        /// </summary>
        private void AddFiles(params string[] arrFiles)
        {
            foreach (string strFile in arrFiles)
            {
                FormDriver.Answer(() => frmMain.cmdAddFiles.PerformClick(), FormDriver.ChooseFile(strFile, "Open"));
            }
        }

        /// <summary>
        /// Returns the item texts in list order, so the tests can check moves and sorting as well
        /// as contents.
        /// </summary>
        private string[] Subjects()
        {
            return frmMain.lvEmails.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        /// <summary>
        /// Searches nested containers depth first. A wrong name returns null, and the test then
        /// fails where the control is used.
        /// </summary>
        private static T Control<T>(Form frmForm, string strName) where T : Control
        {
            return FormDriver.Find<T>(frmForm, c => c.Name == strName);
        }

        [Fact]
        public void ListCommandsAddDropMoveRemoveClearCheckAndSort()
        {
            OpenMainWindow();
            AddFiles(strReport);
            frmMain.FBD.SelectedPath = strFolder;
            // The folder dialog returns the preset path when OK is clicked.
            FormDriver.Answer(() => frmMain.cmdAddFolders.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"));
            // The folder holds both messages, and report.eml was already added, yet two items
            // show. The texts are ordered before comparing, because the folder's file order isn't
            // fixed.
            Assert.Equal(new[] { "Lunch plans", "Quarterly report" }, Subjects().OrderBy(s => s));
            Assert.Equal("EML files in List : 2", frmMain.lblPSTsOpened.Text);

            frmMain.cmdClearList.PerformClick();
            Assert.Equal("EML files in List : 0", frmMain.lblPSTsOpened.Text);
            // Dropping the folder through the protected OnDragDrop handler fills the cleared list
            // again.
            FormDriver.Raise(frmMain.lvEmails, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { strFolder }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal(2, frmMain.lvEmails.Items.Count);
            string strFirst = Subjects()[0];
            frmMain.lvEmails.Items[0].Selected = true;
            // Moving down and then up must bring the first item back to index 0.
            frmMain.cmdDown.PerformClick();
            Assert.Equal(strFirst, Subjects()[1]);
            frmMain.cmdUp.PerformClick();
            Assert.Equal(strFirst, Subjects()[0]);

            // Unchecking this box leaves no item checked.
            frmMain.lblFolderName.Checked = false;
            Assert.Empty(frmMain.lvEmails.CheckedItems);
            // A click on the first column sorts by subject: "Lunch plans" comes before "Quarterly
            // report".
            FormDriver.Raise(frmMain.lvEmails, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "Lunch plans", "Quarterly report" }, Subjects());

            FormDriver.Raise(frmMain.lvEmails, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Z));
            // Items are keyed by file path, so the lunch message is picked by its path. Delete
            // then removes only the selected item.
            frmMain.lvEmails.Items[strLunch].Selected = true;
            FormDriver.Raise(frmMain.lvEmails, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { "Quarterly report" }, Subjects());
            Assert.Equal("EML files in List : 1", frmMain.lblPSTsOpened.Text);
        }

        [Fact]
        public void PreviewShowsTheMessageAndCanBeHiddenOrTurned()
        {
            OpenMainWindow();
            AddFiles(strReport);
            frmMain.lvEmails.Items[strReport].Selected = true;
            // Lets the selection handler fill the preview boxes before they are read.
            Application.DoEvents();
            Assert.Equal("Quarterly report", frmMain.tbSubject.Text);
            Assert.Contains("ann@example.com", frmMain.tbFrom.Text);
            Assert.StartsWith("figures.txt", frmMain.tbAttachments.Text);
            frmMain.cbVertical.Checked = true;
            Assert.Equal(Orientation.Vertical, frmMain.tblRight.Orientation);
            frmMain.chkEmailPreview.Checked = false;
            // With the preview hidden, the folder panel sits directly in tblMain.
            Assert.Same(frmMain.tblMain, frmMain.tlpFolder.Parent);
        }

        /// <summary>
        /// Saves the previewed message through two dialogs: the options dialog with the radio named
        /// strMode, then a save dialog given a path without extension. The caller gets the path
        /// with ".pdf" added; for example, "combined" becomes strOutput/combined.pdf.
        /// </summary>
        private string SaveReport(string strMode, string strName)
        {
            frmMain.lvEmails.Items[strReport].Selected = true;
            Application.DoEvents();
            string strTarget = Path.Combine(strOutput, strName);
            FormDriver.Answer(() => frmMain.cmdSaveAsPdfEmail.PerformClick(),
                frmOptions => { Control<RadioButton>(frmOptions, strMode).Checked = true; FormDriver.Click(frmOptions, "Convert"); },
                FormDriver.ChooseFile(strTarget, "Save"));
            // The assert message carries strLastError, so a failure shows the program's error.
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            return strTarget + ".pdf";
        }

        /// <summary>
        /// The previewed message saved with each attachment mode of the save dialog.
        /// </summary>
        [Fact]
        public void PreviewedMessageIsSavedWithEachAttachmentMode()
        {
            OpenMainWindow();
            AddFiles(strReport);
            string strText = MsgToPdfTests.PdfText(SaveReport("optCombineEmailAndAttachmentsToOnePdf", "combined"));
            Assert.Contains("Quarterly report", strText);
            Assert.Contains("Sales went up", strText);
            Assert.Contains("text of figures.txt", strText);

            SaveReport("optAttachmentToPdf", "separate");
            // The attachment's PDF is named subject, underscore, then the attachment name without
            // its extension.
            Assert.Contains("text of figures.txt", MsgToPdfTests.PdfText(Path.Combine(strOutput, "Quarterly report_figures.pdf")));
            SaveReport("optExtractAttachment", "extract");
            // Extracting keeps the attachment's own extension and its bytes.
            Assert.Equal("text of figures.txt", File.ReadAllText(Path.Combine(strOutput, "Quarterly report_figures.txt")));
            // An embedded attachment shows up as the /EmbeddedFiles name in the raw PDF. Code page
            // 1252 maps each byte to one character, so the text search works on binary content.
            Assert.Contains("/EmbeddedFiles", Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(SaveReport("optEmbedAttachment", "embed"))));
            SaveReport("optCombineAttachmentsToOnePdf", "merged");
            // The merged attachments go to the chosen name plus "_AttachmentsMerged".
            Assert.Contains("text of figures.txt", MsgToPdfTests.PdfText(Path.Combine(strOutput, "merged_AttachmentsMerged.pdf")));
        }

        /// <summary>
        /// Saves the checked messages with one options dialog and no save dialog. The destination
        /// folder is typed in before subChoose sets the mode.
        /// </summary>
        private void SaveChecked(Action<Form> subChoose)
        {
            FormDriver.Answer(() => frmMain.cmdSaveAsPdf.PerformClick(), frmOptions =>
            {
                Control<TextBox>(frmOptions, "tbDestinationFolder").Text = strOutput;
                subChoose(frmOptions);
                FormDriver.Click(frmOptions, "Convert");
            });
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
        }

        [Fact]
        public void CheckedMessagesAreSavedEachOrMerged()
        {
            OpenMainWindow();
            AddFiles(strReport, strLunch);
            // Index 0 writes one PDF per message, named after its subject.
            SaveChecked(frmOptions => Control<ComboBox>(frmOptions, "cmbPDF").SelectedIndex = 0);
            Assert.Contains("Pizza at noon", MsgToPdfTests.PdfText(Path.Combine(strOutput, "Lunch plans.pdf")));
            Assert.Contains("Sales went up", MsgToPdfTests.PdfText(Path.Combine(strOutput, "Quarterly report.pdf")));

            SaveChecked(frmOptions =>
            {
                Control<ComboBox>(frmOptions, "cmbPDF").SelectedIndex = 1;
                Control<TextBox>(frmOptions, "tbOnePdfName").Text = "All";
            });
            // Index 1 merges both messages into tbOnePdfName plus ".pdf"; the two short messages
            // give two pages.
            Assert.Equal(2, new PdfReader(Path.Combine(strOutput, "All.pdf")).NumberOfPages);
        }

        /// <summary>
        /// The batch that fProgress runs reports each message to the dialog's bar and the
        /// attachments to its inner bar, and stops when cancelled.
        /// </summary>
        [Fact]
        public void BatchReportsMessagesAndAttachmentsAndStopsWhenCancelled()
        {
            // The batch runs without the window, so the globals that the options dialog would set
            // are set here.
            mGlobal.objGlobalSettings = new cSettings();
            mRedemption.StartRdoSession();
            mGlobal.blnMergeEmailsToOnePdf = false;
            mGlobal.intAttachmentType = mGlobal.enPDFExportMode.AttachmentToPdf;
            mGlobal.strPdfDestinationFolder = strOutput;
            mMain.colItems.Add(strReport, "");
            // The worker is never started: ProcesEmailsToPdfs runs on the test thread and only
            // uses it to report progress and to read cancellation.
            var objWorker = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            var colReports = new List<mFileHandling.ControlWithText>();
            objWorker.ProgressChanged += (s, e) => colReports.Add((mFileHandling.ControlWithText)e.UserState);
            var objArgs = new System.ComponentModel.DoWorkEventArgs(null);
            mMain.ProcesEmailsToPdfs(ref objWorker, ref objArgs);
            // Pumps messages for at most 50 × 20 ms = 1 s, until a report hides the inner bar.
            for (int i = 0; i < 50 && !colReports.Any(r => r.InnerProgressBar == mFileHandling.ControlWithText.eStatusBar.hide); i++)
            {
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
            }
            Assert.Contains(colReports, r => r.InnerProgressBar == mFileHandling.ControlWithText.eStatusBar.show);
            Assert.Contains(colReports, r => r.InnerProgressBar == mFileHandling.ControlWithText.eStatusBar.hide && r.Text.Contains("figures.txt"));
            Assert.True(File.Exists(Path.Combine(strOutput, "Quarterly report.pdf")));

            // The worker supports cancellation, so CancelAsync marks it as pending. The second run
            // must then set Cancel and write nothing, leaving the file count unchanged.
            objWorker.CancelAsync();
            int intFiles = Directory.GetFiles(strOutput, "*", SearchOption.AllDirectories).Length;
            mMain.ProcesEmailsToPdfs(ref objWorker, ref objArgs);
            Assert.True(objArgs.Cancel);
            Assert.Equal(intFiles, Directory.GetFiles(strOutput, "*", SearchOption.AllDirectories).Length);
        }

        [Fact]
        public void AttachmentsAreNamedAsTheSettingsSaySoThatBatchesKeepThemApart()
        {
            // A second message with an attachment of the same name, figures.txt.
            string strOther = TestMail.Eml(Path.Combine(strFolder, "other.eml"), "Other report", "Sales went down", "figures.txt");
            OpenMainWindow();
            FormDriver.Answer(() => frmMain.cmdSettings.PerformClick(), frmOpen =>
            {
                var frmSettings = (fSettings)frmOpen;
                // The name becomes sender, space, subject, " - ", then the attachment name, for
                // example "<sender> Quarterly report - figures.pdf". The two attachments therefore
                // don't clash.
                frmSettings.cboAttachment1.SelectedItem = "SenderName";
                frmSettings.cboSeparatorAttachment.SelectedItem = " ";
                frmSettings.cboAttachment2.SelectedItem = "Subject";
                frmSettings.cboSeparatorAttachment2.SelectedItem = " - ";
                frmSettings.cmdSave.PerformClick();
            });
            AddFiles(strReport, strOther);
            SaveChecked(frmOptions =>
            {
                Control<ComboBox>(frmOptions, "cmbPDF").SelectedIndex = 0;
                Control<RadioButton>(frmOptions, "optAttachmentToPdf").Checked = true;
            });
            Assert.Contains("text of figures.txt", MsgToPdfTests.PdfText(Path.Combine(strOutput, "Ann Sender Quarterly report - figures.pdf")));
            Assert.Contains("text of figures.txt", MsgToPdfTests.PdfText(Path.Combine(strOutput, "Ann Sender Other report - figures.pdf")));
        }

        [Fact]
        public void MergedMessagesKeepTheirExtractedAttachmentsBesideTheOnePdf()
        {
            OpenMainWindow();
            AddFiles(strReport, strLunch);
            SaveChecked(frmOptions =>
            {
                Control<ComboBox>(frmOptions, "cmbPDF").SelectedIndex = 1;
                Control<TextBox>(frmOptions, "tbOnePdfName").Text = "All";
                // The messages are merged into All.pdf, and each attachment is also written beside
                // it under the extract naming.
                Control<RadioButton>(frmOptions, "optCombineExtractAttachment").Checked = true;
            });
            Assert.Equal(2, new PdfReader(Path.Combine(strOutput, "All.pdf")).NumberOfPages);
            Assert.Equal("text of figures.txt", File.ReadAllText(Path.Combine(strOutput, "Quarterly report_figures.txt")));
        }

        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            OpenMainWindow();
            FormDriver.Answer(() => frmMain.cmdSettings.PerformClick(), frmOpen =>
            {
                var frmSettings = (fSettings)frmOpen;
                // Index 6 is read back as 7.
                frmSettings.cboPaperSize.SelectedIndex = 6;
                frmSettings.chkAddFooterCaption.Checked = true;
                frmSettings.tbFooterCaption.Text = "Confidential";
                frmSettings.cmdSave.PerformClick();
            });
            // A fresh instance reads the registry again, so the assert checks what was stored, not
            // the window's copy.
            cSettings objRead = new cSettings();
            objRead.ReadSettings();
            Assert.Equal(7, objRead.intPaperSize);
            Assert.Equal("Confidential", objRead.strFooterCaption);
        }

        /// <summary>
        /// A trial that ends while the program runs.
        /// </summary>
        [Fact]
        public void AfterTheTrialASingleSaveHasNoAttachments()
        {
            OpenMainWindow();
            AddFiles(strReport);
            // The trial is marked over only after the window opened, so the save runs at the point
            // where the trial has just ended. The body is still written, but the attachment's text
            // is not.
            LicensingTests.AfterTheTrial("EmlToPdf-V1", () =>
            {
                string strText = MsgToPdfTests.PdfText(SaveReport("optCombineEmailAndAttachmentsToOnePdf", "trial"));
                Assert.Contains("Sales went up", strText);
                Assert.DoesNotContain("text of figures.txt", strText);
            });
        }

        [Fact]
        public void StartShowsTheTrialNagAndTheHelpMenu()
        {
            string strNag = "", strCaption = "", strAbout = "";
            // Main runs in full. FormDriver answers only modal forms, so the main window arrives
            // as the second dialog after the nag.
            FormDriver.Answer(mMain.Main,
                frmNag => { strNag = FormDriver.AllText(frmNag); FormDriver.Click(frmNag, "Continue"); },
                frmWindow =>
                {
                    strCaption = frmWindow.Text;
                    fMain frmOpen = (fMain)frmWindow;
                    // The About check is posted, so Answer's timer handler returns first. Closing
                    // the window then ends Main.
                    frmOpen.BeginInvoke(new Action(() =>
                    {
                        FormDriver.Answer(() => frmOpen.AboutToolStripMenuItem.PerformClick(), frmAbout => { strAbout = FormDriver.AllText(frmAbout); frmAbout.Close(); });
                        frmOpen.Close();
                    }));
                });
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            Assert.Contains("days left to evaluate", strNag);
            Assert.EndsWith(") FREE EDITION", strCaption);
            Assert.Contains("lorsaRix EmlToPdf", strAbout);
        }
    }
}
