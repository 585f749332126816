/*
 * Drives the PdfMerger program's main window as a user would and checks the PDFs it writes. xUnit
 * builds a new instance for each test, so each test gets a source folder holding three small PDFs
 * and an empty output folder, and both are deleted in Dispose. The constructor also resets the
 * program's shared module state and deletes its settings key, so every test begins like a first
 * start. OpenMainWindow must run before any helper that touches frmMain: it reads settings and the
 * licence, then shows the window and answers its nag dialog. The helpers send each dialog-opening
 * command through FormDriver.Answer, and PageTexts or raw-byte searches check the output
 * afterwards.
 */
extern alias PdfMerger;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using PdfMerger::LorsaRix.PdfMerger;
using PdfMerger::LorsaRix.PdfMergerHelper;
using Xunit;

namespace LorsaRix.Tests
{
    public class PdfMergerTests : IDisposable
    {
        /// <summary>
        /// Both folders are removed recursively in Dispose, so nothing a test writes outlives it.
        /// </summary>
        private readonly string strFolder = TestMail.NewFolder();
        private readonly string strOutput = TestMail.NewFolder();
        /// <summary>
        /// List rows are looked up by these full paths (Items[strOne]), while Names returns the
        /// rows' shown text, which is the bare file name.
        /// </summary>
        private readonly string strOne, strTwo, strThree;
        /// <summary>
        /// Stays null in a test that never calls OpenMainWindow, which Dispose allows for.
        /// </summary>
        private fMain frmMain;

        public PdfMergerTests()
        {
            // The a, b, c prefixes make name order known, so the column sort can be asserted. "b
            // two.pdf" has two pages, which the page-number test depends on ("Page 2 of 2").
            strOne = MakePdf(Path.Combine(strFolder, "a one.pdf"), "First");
            strTwo = MakePdf(Path.Combine(strFolder, "b two.pdf"), "Second", "Third");
            strThree = MakePdf(Path.Combine(strFolder, "c three.pdf"), "Fourth");
            // These statics live in the program's module and persist between tests, which run one
            // at a time, so each test replaces them.
            mGlobal.PDFParameters.dicFiles = new Dictionary<string, mGlobal.cFileInfo>();
            mGlobal.blnPasswordOrWatermarkAction = false;
            mErrorHandling.strLastError = "";
            // Each test starts from the program's first start: no settings kept.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(LorsaRix.MsgToPdfHelper.cSettings.fncRegistryKey(), false);
        }

        public void Dispose()
        {
            // Skips a window that was never opened or that the test has already closed.
            if (frmMain != null && !frmMain.IsDisposed)
            {
                frmMain.Close();
            }
            Directory.Delete(strFolder, true);
            Directory.Delete(strOutput, true);
        }

        /// <summary>
        /// A PDF with a page for each text.
        /// </summary>
        public static string MakePdf(string strPath, params string[] arrPages)
        {
            // One NewPage and Paragraph per text, so the file's page count equals the number of
            // texts. Closing the document inside the using block finishes the PDF before the
            // stream is disposed.
            using (FileStream objOut = File.Create(strPath))
            {
                iTextSharp.text.Document objDocument = new iTextSharp.text.Document();
                PdfWriter.GetInstance(objDocument, objOut);
                objDocument.Open();
                foreach (string strPage in arrPages)
                {
                    objDocument.NewPage();
                    objDocument.Add(new iTextSharp.text.Paragraph(strPage));
                }
                objDocument.Close();
            }
            return strPath;
        }

        private fMain OpenMainWindow()
        {
            // A new settings object read after the key was deleted holds the defaults.
            mGlobal.objGlobalSettings = new cSettings();
            mGlobal.objGlobalSettings.ReadSettings();
            mLicense.subGetLicense();
            frmMain = new fMain();
            // Answer throws if the nag dialog never opens, so a missing nag also fails the test.
            FormDriver.Answer(() => frmMain.Show(), frmNag => FormDriver.Click(frmNag, "Continue"));
            return frmMain;
        }

        private void AddFiles(params string[] arrFiles)
        {
            foreach (string strFile in arrFiles)
            {
                // One Answer per file, because each click of the add button opens a single open
                // dialog that ChooseFile fills with one path.
                FormDriver.Answer(() => frmMain.cmdAddFiles.PerformClick(), FormDriver.ChooseFile(strFile, "Open"));
            }
        }

        private string[] Names()
        {
            return frmMain.lvFiles.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private static string[] PageTexts(string strPdf)
        {
            // Decodes each page's content as Windows-1252 and reports the first listed word it
            // contains, or "?" when none matches. A page drawn from a text file holding "hello
            // text" is reported as "hello text", and an unexpected page shows up as "?".
            PdfReader objReader = new PdfReader(strPdf);
            string[] arrWords = { "First", "Second", "Third", "Fourth", "hello text" };
            return Enumerable.Range(1, objReader.NumberOfPages).Select(p => Encoding.GetEncoding(1252).GetString(objReader.GetPageContent(p))).Select(t => arrWords.FirstOrDefault(t.Contains) ?? "?").ToArray();
        }

        private void Select(string strFile)
        {
            // Clears the selection first so that the command that follows acts on exactly one row.
            frmMain.lvFiles.SelectedItems.Clear();
            frmMain.lvFiles.Items[strFile].Selected = true;
        }

        private void MergeToOne(string strTarget, bool blnLandscape = false)
        {
            // The combine command opens one dialog. Both orientation buttons are set explicitly,
            // so the result does not depend on what the dialog last kept. Failures are read from
            // the shared last-error string, which Assert.True also shows as its message.
            FormDriver.Answer(() => frmMain.cmdCombineToOnePdf.PerformClick(), frmSave =>
            {
                FormDriver.Find<TextBox>(frmSave, t => t.Name == "tbDestinationFolder").Text = strTarget;
                FormDriver.Find<RadioButton>(frmSave, t => t.Name == "optOrientationLandscape").Checked = blnLandscape;
                FormDriver.Find<RadioButton>(frmSave, t => t.Name == "optOrientationPortrait").Checked = !blnLandscape;
                FormDriver.Click(frmSave, "Convert");
            });
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
        }

        [Fact]
        public void ListCommandsAddFolderDropMoveRemoveClearCheckAndSort()
        {
            OpenMainWindow();
            string strSub = Directory.CreateDirectory(Path.Combine(strFolder, "sub")).FullName;
            MakePdf(Path.Combine(strSub, "d four.pdf"), "Fifth");
            // A non-PDF file in the folder; the assertion that follows expects it to be left out.
            File.WriteAllText(Path.Combine(strFolder, "setup.exe"), "not taken");
            // Setting the path in advance means the folder dialog needs only its OK button.
            frmMain.FBD.SelectedPath = strFolder;
            FormDriver.Answer(() => frmMain.cmdAddFolders.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"));
            // Sorted before comparing, because the order in which the folder's files are added is
            // not fixed.
            Assert.Equal(new[] { "a one.pdf", "b two.pdf", "c three.pdf" }, Names().OrderBy(n => n));
            Assert.Equal("Files in Queue List : 3", frmMain.lblPSTsOpened.Text);

            frmMain.cmdClearList.PerformClick();
            Assert.Equal("Files in Queue List : 0", frmMain.lblPSTsOpened.Text);
            // Drops the folder on the list through the protected OnDragDrop. The subfolder is not
            // yet included, so three rows are expected.
            FormDriver.Raise(frmMain.lvFiles, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { strFolder }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal(3, frmMain.lvFiles.Items.Count);
            frmMain.cmdClearList.PerformClick();
            // With subfolders included, "sub/d four.pdf" joins the list.
            mGlobal.objGlobalSettings.intIncludeSubFolders = 1;
            FormDriver.Answer(() => frmMain.cmdAddFolders.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"));
            Assert.Equal(new[] { "a one.pdf", "b two.pdf", "c three.pdf", "d four.pdf" }, Names().OrderBy(n => n));

            // The first row is moved down by the button and then back up by the menu item.
            string strFirst = Names()[0];
            frmMain.lvFiles.SelectedItems.Clear();
            frmMain.lvFiles.Items[0].Selected = true;
            frmMain.cmdDown.PerformClick();
            Assert.Equal(strFirst, Names()[1]);
            frmMain.MoveUpInTheQueueToolStripMenuItem.PerformClick();
            Assert.Equal(strFirst, Names()[0]);
            // Clicking column 0 is expected to sort by name in ascending order.
            FormDriver.Raise(frmMain.lvFiles, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "a one.pdf", "b two.pdf", "c three.pdf", "d four.pdf" }, Names());

            // Unchecking this box clears every row's check, and checking it again restores the
            // checks for the later steps.
            frmMain.lblFolderName.Checked = false;
            Assert.Empty(frmMain.lvFiles.CheckedItems);
            frmMain.lblFolderName.Checked = true;
            // Three removal routes are tried in turn: the delete button, the Delete key, and the
            // context-menu item. Each one removes only the selected row, leaving just "d
            // four.pdf".
            Select(strTwo);
            frmMain.cmdDelete.PerformClick();
            Select(strThree);
            FormDriver.Raise(frmMain.lvFiles, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Select(strOne);
            frmMain.RemoveFromQueueToolStripMenuItem.PerformClick();
            Assert.Equal(new[] { "d four.pdf" }, Names());
            Assert.Equal("Files in Queue List : 1", frmMain.lblPSTsOpened.Text);
        }

        [Fact]
        public void CheckedFilesMergeIntoOnePdfInTheListOrder()
        {
            OpenMainWindow();
            // Added out of name order, so the merge is expected to follow the list order.
            AddFiles(strThree, strOne, strTwo);
            string strNote = Path.Combine(strFolder, "note.txt");
            File.WriteAllText(strNote, "hello text");
            AddFiles(strNote);
            // The unchecked row is left out, so "Fourth" must be missing from the result.
            frmMain.lvFiles.Items[strThree].Checked = false;
            MergeToOne(Path.Combine(strOutput, "merged.pdf"), true);
            Assert.Equal(new[] { "First", "Second", "Third", "hello text" }, PageTexts(Path.Combine(strOutput, "merged.pdf")));
            // The text's page takes the paper of the dialog, which the settings keep.
            iTextSharp.text.Rectangle objPage = new PdfReader(Path.Combine(strOutput, "merged.pdf")).GetPageSizeWithRotation(4);
            Assert.True(objPage.Width > objPage.Height);
            cSettings objRead = new cSettings();
            objRead.ReadSettings();
            // The landscape choice made in the dialog is expected to be stored as orientation 1.
            Assert.Equal(1, objRead.intPaperOrientation);
        }

        [Fact]
        public void RowSetToAttachmentIsEmbeddedInTheMergedPdf()
        {
            OpenMainWindow();
            string strPicture = Path.Combine(strFolder, "picture.png");
            // The PNG bytes come from TestMail.PNG.
            File.WriteAllBytes(strPicture, TestMail.PNG);
            AddFiles(strOne, strTwo, strPicture);
            // Only the selected row's merge option is changed; column 1 of that row shows the
            // choice.
            Select(strTwo);
            FormDriver.Answer(() => frmMain.cmdMergeAs.PerformClick(), frmOptions =>
            {
                ((fMergeOptions)frmOptions).cboOptions.SelectedItem = "Merge File as Attachment";
                ((fMergeOptions)frmOptions).cmdSave.PerformClick();
            });
            Assert.Equal("Merge File as Attachment", frmMain.lvFiles.Items[strTwo].SubItems[1].Text);
            MergeToOne(Path.Combine(strOutput, "merged.pdf"));
            string strMerged = Path.Combine(strOutput, "merged.pdf");
            // Two pages, from "a one.pdf" and the picture; the two pages of the attached file are
            // not among them.
            Assert.Equal(2, new PdfReader(strMerged).NumberOfPages);
            // The image is searched for in page 2's content and in the whole file, so that either
            // place satisfies the check.
            Assert.Contains("/Image", Encoding.GetEncoding(1252).GetString(new PdfReader(strMerged).GetPageContent(2)) + Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(strMerged)));
            string strRaw = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(strMerged));
            // Embedded files appear in the raw bytes under /EmbeddedFiles along with their names.
            Assert.Contains("/EmbeddedFiles", strRaw);
            Assert.Contains("b two.pdf", strRaw);
        }

        [Fact]
        public void SelectedFileIsConvertedToItsOwnPdf()
        {
            OpenMainWindow();
            string strNote = Path.Combine(strFolder, "note.txt");
            File.WriteAllText(strNote, "hello text");
            AddFiles(strNote);
            Select(strNote);
            // The save dialog gets a path without an extension, and "note.pdf" is expected to be
            // the only file written.
            FormDriver.Answer(() => frmMain.ConvertToPDFToolStripMenuItem.PerformClick(), FormDriver.ChooseFile(Path.Combine(strOutput, "note"), "Save"));
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            Assert.Equal(new[] { "note.pdf" }, Directory.GetFiles(strOutput).Select(Path.GetFileName));
            Assert.Equal(new[] { "hello text" }, PageTexts(Path.Combine(strOutput, "note.pdf")));
        }

        /// <summary>
        /// Messages and zip archives are extracted: the message's body and its attachments, the
        /// archive's files, each become pages of the merged PDF.
        /// </summary>
        [Fact]
        public void MessagesAndArchivesAreExtractedIntoTheMerge()
        {
            OpenMainWindow();
            // A message with a body and an attached text file; the assertions expect both the body
            // and the attachment's text in the merge.
            string strMsg = TestMail.Msg(Path.Combine(strFolder, "mail.msg"), "Quarterly report", "Sales went up", "figures.txt");
            string strZip = Path.Combine(strFolder, "pack.zip");
            using (System.IO.Compression.ZipArchive objZip = System.IO.Compression.ZipFile.Open(strZip, System.IO.Compression.ZipArchiveMode.Create))
            {
                // The entry sits in an inner folder of the archive, and its page ("Fourth") is
                // still expected in the merge.
                System.IO.Compression.ZipFileExtensions.CreateEntryFromFile(objZip, strThree, "inner/c three.pdf");
            }
            AddFiles(strMsg, strZip);
            MergeToOne(Path.Combine(strOutput, "merged.pdf"));
            string strText = MsgToPdfTests.PdfText(Path.Combine(strOutput, "merged.pdf"));
            Assert.Contains("Sales went up", strText);
            Assert.Contains("text of figures.txt", strText);
            Assert.Contains("Fourth", strText);
        }

        /// <summary>
        /// A merge of one row gives what that row gives in a merge of several.
        /// </summary>
        [Fact]
        public void OneRowIsMergedWithItsPageNumbersAttachmentsAndCoverNote()
        {
            OpenMainWindow();
            // Page numbers are turned on; the merged two-page file is expected to read "Page 2 of
            // 2".
            mGlobal.objGlobalSettings.intAddPageNumber = 1;
            AddFiles(strTwo);
            MergeToOne(Path.Combine(strOutput, "numbered.pdf"));
            Assert.Contains("Page 2 of 2", MsgToPdfTests.PdfText(Path.Combine(strOutput, "numbered.pdf")));

            frmMain.cmdClearList.PerformClick();
            AddFiles(TestMail.Eml(Path.Combine(strFolder, "mail.eml"), "Quarterly report", "Sales went up", "figures.txt"));
            MergeToOne(Path.Combine(strOutput, "mail.pdf"));
            string strText = MsgToPdfTests.PdfText(Path.Combine(strOutput, "mail.pdf"));
            Assert.Contains("Sales went up", strText);
            Assert.Contains("text of figures.txt", strText);

            frmMain.cmdClearList.PerformClick();
            AddFiles(strOne);
            Select(strOne);
            // The attachment option on the only row: the file is expected to appear by name in the
            // output's bytes.
            FormDriver.Answer(() => frmMain.cmdMergeAs.PerformClick(), frmOptions =>
            {
                ((fMergeOptions)frmOptions).cboOptions.SelectedItem = "Merge File as Attachment";
                ((fMergeOptions)frmOptions).cmdSave.PerformClick();
            });
            MergeToOne(Path.Combine(strOutput, "note.pdf"));
            Assert.Contains("a one.pdf", Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(Path.Combine(strOutput, "note.pdf"))));
        }

        [Fact]
        public void UnsupportedFilesOfMessagesAreEmbeddedInAMergeOfSeveralRows()
        {
            OpenMainWindow();
            string strEml = Path.Combine(strFolder, "mail.eml");
            // An attachment with an unconvertible extension, expected to be embedded rather than
            // paged.
            TestMail.Message("Quarterly report", "Sales went up", null, false, ("data.xyz", Encoding.ASCII.GetBytes("raw data"))).WriteTo(strEml);
            AddFiles(strOne, strEml);
            MergeToOne(Path.Combine(strOutput, "merged.pdf"));
            string strRaw = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(Path.Combine(strOutput, "merged.pdf")));
            Assert.Contains("/EmbeddedFiles", strRaw);
            Assert.Contains("data.xyz", strRaw);
        }

        /// <summary>
        /// After the trial: only PDF files, at most ten, and no watermark or password.
        /// </summary>
        [Fact]
        public void AfterTheTrialOnlyTenPdfsAndNoProfiles()
        {
            OpenMainWindow();
            LicensingTests.AfterTheTrial("PdfMerger-V1", () =>
            {
                // Eleven PDFs plus a text file: after the trial the add is expected to stop at ten
                // PDFs, skip the text file and show a nag.
                for (int i = 0; i < 11; i++)
                {
                    MakePdf(Path.Combine(strOutput, "file" + i + ".pdf"), "Page " + i);
                }
                File.WriteAllText(Path.Combine(strOutput, "note.txt"), "hello text");
                frmMain.FBD.SelectedPath = strOutput;
                string strNag = "";
                FormDriver.Answer(() => frmMain.cmdAddFolders.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"), frmMessage => { strNag = FormDriver.AllText(frmMessage); FormDriver.Click(frmMessage, "OK"); });
                Assert.Equal(10, frmMain.lvFiles.Items.Count);
                Assert.DoesNotContain(Names(), n => n == "note.txt");
                Assert.Contains("trial period is over", strNag);
                mGlobal.objGlobalSettings.DefaultTemplateWatermark1 = "Any";
                // A watermark template is set, yet the watermark-or-password flag is expected to
                // stay false.
                mMain.InitializeWatermarkSecurity();
                Assert.False(mGlobal.blnPasswordOrWatermarkAction);
            });
        }

        [Fact]
        public void StartShowsTheTrialNagAndTheHelpMenu()
        {
            string strNag = "", strCaption = "", strAbout = "";
            int intMergeAsWidth = 0;
            // Main runs inside Answer: the nag is answered first, then the main window. Work on
            // the window goes through BeginInvoke, so it runs inside Main's message loop after the
            // answer returns. Closing the window ends Main, which lets the outer Answer finish.
            FormDriver.Answer(mMain.Main,
                frmNag => { strNag = FormDriver.AllText(frmNag); FormDriver.Click(frmNag, "Continue"); },
                frmWindow =>
                {
                    strCaption = frmWindow.Text;
                    fMain frmOpen = (fMain)frmWindow;
                    // The width is read while the window is open, before it closes.
                    intMergeAsWidth = frmOpen.lvFiles.Columns["Col_Insert"].Width;
                    frmOpen.BeginInvoke(new Action(() =>
                    {
                        FormDriver.Answer(() => frmOpen.AboutToolStripMenuItem.PerformClick(), frmAbout => { strAbout = FormDriver.AllText(frmAbout); frmAbout.Close(); });
                        frmOpen.Close();
                    }));
                });
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            Assert.Contains("days left to evaluate", strNag);
            Assert.EndsWith(") FREE EDITION", strCaption);
            // With no widths kept, the merge column opens as wide as its default.
            Assert.Equal(150, intMergeAsWidth);
            Assert.Contains("lorsaRix PdfMerger", strAbout);
        }
    }
}
