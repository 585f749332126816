/*
 * Drives the MsgToPdf program both through its windows and by calling its export, merge, naming
 * and file-format routines directly. The report message carries a text file, a TIFF and a PNG, so
 * each attachment mode can be checked for every kind of file. Results are read back with
 * iTextSharp: page content streams for text, page sizes, page counts, bookmarks, and raw file
 * bytes for embedded files and images. Program state is static on mGlobal, mMain and
 * mErrorHandling; the constructor resets it and deletes the settings registry key, and Dispose
 * closes the window and deletes both folders. Tests change mGlobal.objGlobalSettings between steps
 * to switch paper, numbering, profiles, bookmarks and naming.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using LorsaRix.MsgToPdf;
using LorsaRix.MsgToPdfHelper;
using Xunit;

namespace LorsaRix.Tests
{
    public class MsgToPdfTests : IDisposable
    {
        private readonly string strFolder = TestMail.NewFolder();
        private readonly string strOutput = TestMail.NewFolder();
        private readonly string strReport;
        private readonly string strLunch;
        private fMain frmMain;

        public MsgToPdfTests()
        {
            // The TIFF comes back as a two-page PDF in the separate-attachment mode, and the PNG
            // is expected as an image there.
            strReport = TestMail.Msg(Path.Combine(strFolder, "report.msg"), "Quarterly report", "Sales went up", "figures.txt", true, ("scan.tif", TestMail.Tiff(2)), ("photo.png", TestMail.PNG));
            strLunch = TestMail.Msg(Path.Combine(strFolder, "lunch.msg"), "Lunch plans", "Pizza at noon");
            LorsaRix.MsgToPdf.mMain.colItems = new Dictionary<string, string>();
            // Static flag reset so a password or watermark action from an earlier test does not
            // carry over.
            mGlobal.blnPasswordOrWatermarkAction = false;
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
        /// The text of a PDF's pages as their content streams hold it.
        /// </summary>
        public static string PdfText(string strPdf, string strPassword = null)
        {
            // The password is passed as its ASCII bytes. Opening an encrypted file without it
            // throws BadPasswordException, which one test relies on.
            PdfReader objReader = strPassword == null ? new PdfReader(strPdf) : new PdfReader(strPdf, Encoding.ASCII.GetBytes(strPassword));
            // Pages are numbered from 1. Decoding with code page 1252 maps each byte to one
            // character, so string operands such as "(Page 1 of 1)" can be searched for directly
            // in the content streams.
            return string.Concat(Enumerable.Range(1, objReader.NumberOfPages).Select(p => Encoding.GetEncoding(1252).GetString(objReader.GetPageContent(p))));
        }

        private fMain OpenMainWindow()
        {
            // Same startup order as the program: settings, RDO session, licence, then Show with
            // the trial nag answered by Continue.
            mGlobal.objGlobalSettings = new cSettings();
            mGlobal.objGlobalSettings.ReadSettings();
            mRedemption.StartRdoSession();
            mLicense.subGetLicense();
            frmMain = new fMain();
            FormDriver.Answer(() => frmMain.Show(), frmNag => FormDriver.Click(frmNag, "Continue"));
            return frmMain;
        }

        private void AddFiles(params string[] arrFiles)
        {
            foreach (string strFile in arrFiles)
            {
                // One Add Files click per path, with the Open dialog given that path.
                FormDriver.Answer(() => frmMain.cmdAddFiles.PerformClick(), FormDriver.ChooseFile(strFile, "Open"));
            }
        }

        [Fact]
        public void SaveAsPdfWritesTheEmailWithItsAttachmentsCombined()
        {
            OpenMainWindow();
            AddFiles(strReport);
            frmMain.lvEmails.Items[strReport].Selected = true;
            string strTarget = Path.Combine(strOutput, "single");
            // Three dialogs are answered in order: the options dialog (choose combining mail and
            // attachments, then Convert), then the Save dialog with a path to which ".pdf" is
            // appended.
            FormDriver.Answer(() => frmMain.cmdSaveAsPdfEmail.PerformClick(),
                frmOptions => { FormDriver.Find<RadioButton>(frmOptions, r => r.Name == "optCombineEmailAndAttachmentsToOnePdf").Checked = true; FormDriver.Click(frmOptions, "Convert"); },
                FormDriver.ChooseFile(strTarget, "Save"));
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            string strText = PdfText(strTarget + ".pdf");
            Assert.Contains("Quarterly report", strText);
            Assert.Contains("Sales went up", strText);
            Assert.Contains("text of figures.txt", strText);
        }

        private T Control<T>(Form frmForm, string strName) where T : Control
        {
            // Finds a child control of the given type by its Name anywhere on the form.
            return FormDriver.Find<T>(frmForm, c => c.Name == strName);
        }

        private string[] Subjects()
        {
            return frmMain.lvEmails.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void ListCommandsAddDropMoveRemoveClearCheckAndSort()
        {
            OpenMainWindow();
            AddFiles(strReport);
            frmMain.FBD.SelectedPath = strFolder;
            FormDriver.Answer(() => frmMain.cmdAddFolders.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"));
            // The report was added first and the folder then adds only lunch, so the list keeps
            // insertion order with no duplicate.
            Assert.Equal(new[] { "Quarterly report", "Lunch plans" }, Subjects());

            frmMain.cmdClearList.PerformClick();
            Assert.Equal("MSG files in List : 0", frmMain.lblPSTsOpened.Text);
            // A FileDrop of the folder onto the list adds both messages, just as Add Folders does.
            FormDriver.Raise(frmMain.lvEmails, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { strFolder }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal("MSG files in List : 2", frmMain.lblPSTsOpened.Text);
            string strFirst = Subjects()[0];

            frmMain.lvEmails.Items[0].Selected = true;
            // Down moves the selected first row to second place, and Up moves it back.
            frmMain.cmdDown.PerformClick();
            Assert.Equal(strFirst, Subjects()[1]);
            frmMain.cmdUp.PerformClick();
            Assert.Equal(strFirst, Subjects()[0]);

            frmMain.lblFolderName.Checked = false;
            Assert.Equal(0, frmMain.lvEmails.CheckedItems.Count);
            FormDriver.Raise(frmMain.lvEmails, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "Lunch plans", "Quarterly report" }, Subjects());
            Assert.Equal("> Subject", frmMain.lvEmails.Columns[0].Text);

            // Ctrl+Z clears the selection first, so Delete afterwards removes only the lunch row.
            FormDriver.Raise(frmMain.lvEmails, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Z));
            frmMain.lvEmails.Items[strLunch].Selected = true;
            FormDriver.Raise(frmMain.lvEmails, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { "Quarterly report" }, Subjects());
        }

        [Fact]
        public void PreviewShowsTheMessageAndCanBeHiddenOrTurned()
        {
            OpenMainWindow();
            AddFiles(strReport);
            frmMain.lvEmails.Items[strReport].Selected = true;
            Assert.Equal("Quarterly report", frmMain.tbSubject.Text);
            Assert.Contains("ann@example.com", frmMain.tbFrom.Text);
            Assert.StartsWith("figures.txt", frmMain.tbAttachments.Text);

            // Hiding the preview hides tblRight and moves tlpFolder so that its parent is tblMain
            // itself.
            frmMain.chkEmailPreview.Checked = false;
            Assert.False(frmMain.tblRight.Visible);
            Assert.Same(frmMain.tblMain, frmMain.tlpFolder.Parent);
            frmMain.chkEmailPreview.Checked = true;
            Assert.True(frmMain.tblRight.Visible);
            frmMain.cbVertical.Checked = true;
            Assert.Equal(Orientation.Vertical, frmMain.tblRight.Orientation);
        }

        /// <summary>
        /// Exports the report as the single save does, with the attachment mode; returns the PDF.
        /// </summary>
        private string ExportReport(mGlobal.enPDFExportMode enMode, string strName)
        {
            // The mode and output path are static globals that ProcessEmailToPdf reads.
            mGlobal.intAttachmentType = enMode;
            mGlobal.strOutputEmailPdfFile = Path.Combine(strOutput, strName);
            string strTemp = "";
            // Both steps run on the calling thread, one after the other; the fresh, uncancelled
            // worker only carries progress and cancellation.
            mExportToWordApp.SaveEmailToHtml(mRedemption.objRdoSession.GetMessageFromMsgFile(strReport), mGlobal.strOutputEmailPdfFile, false, false, ref strTemp);
            var objWorker = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            var objArgs = new System.ComponentModel.DoWorkEventArgs(null);
            LorsaRix.MsgToPdf.mMain.ProcessEmailToPdf(ref objWorker, ref objArgs);
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            // Returns mGlobal.strOutputEmailPdfFile as it stands after the run, which the caller
            // opens as the PDF.
            return mGlobal.strOutputEmailPdfFile;
        }

        /// <summary>
        /// The attachment modes of the single save, on the paper and in the orientation of the settings.
        /// </summary>
        [Fact]
        public void AttachmentModesOfTheSingleSave()
        {
            // Paper size 7 with orientation 1 (landscape, as the settings test maps it); the first
            // page is expected to be 842 points wide with its rotation applied.
            mGlobal.objGlobalSettings = new cSettings { intPaperSize = 7, intPaperOrientation = 1 };
            mRedemption.StartRdoSession();

            // Each mode writes under its own name in strOutput, so the later calls do not
            // overwrite earlier output.
            string strOnly = ExportReport(mGlobal.enPDFExportMode.pcOnlyMsg, "only");
            Assert.Contains("Sales went up", PdfText(strOnly));
            Assert.DoesNotContain("text of figures.txt", PdfText(strOnly));
            Assert.Equal(842f, new PdfReader(strOnly).GetPageSizeWithRotation(1).Width, 0);

            // Separate mode writes each attachment as its own PDF named "<subject>_<attachment
            // base name>.pdf": the text file, the two-page TIFF and the PNG as an image object.
            ExportReport(mGlobal.enPDFExportMode.pcAttachPdf, "separate");
            Assert.Contains("text of figures.txt", PdfText(Path.Combine(strOutput, "Quarterly report_figures.pdf")));
            Assert.Equal(2, new PdfReader(Path.Combine(strOutput, "Quarterly report_scan.pdf")).NumberOfPages);
            Assert.Contains("/Image", Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(strOutput, "Quarterly report_photo.pdf"))));

            ExportReport(mGlobal.enPDFExportMode.pcExtractAttachments, "extract");
            Assert.Equal("text of figures.txt", File.ReadAllText(Path.Combine(strOutput, "Quarterly report_figures.txt")));

            // Embed mode puts figures.txt into the PDF as an embedded file, shown by its name and
            // the /EmbeddedFiles entry in the raw bytes.
            string strEmbedded = ExportReport(mGlobal.enPDFExportMode.pcEmbedAttachments, "embed");
            Assert.Contains("figures.txt", Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(strEmbedded)));
            Assert.Contains("/EmbeddedFiles", Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(strEmbedded)));

            // Combine mode writes the attachments to "<output name>_AttachmentsMerged.pdf".
            ExportReport(mGlobal.enPDFExportMode.pcCombineAttachments, "combine");
            Assert.Contains("text of figures.txt", PdfText(Path.Combine(strOutput, "combine_AttachmentsMerged.pdf")));
        }

        private void SaveChecked(Action<Form> subChoose)
        {
            // Save As PDF converts the checked rows. The options dialog gets the destination
            // folder, then the caller's choices, then Convert; no error may be recorded.
            FormDriver.Answer(() => frmMain.cmdSaveAsPdf.PerformClick(), frmOptions =>
            {
                Control<TextBox>(frmOptions, "tbDestinationFolder").Text = strOutput;
                subChoose(frmOptions);
                FormDriver.Click(frmOptions, "Convert");
            });
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
        }

        [Fact]
        public void SaveAsPdfConvertsTheCheckedMessagesEachOrMerged()
        {
            OpenMainWindow();
            AddFiles(strReport, strLunch);
            // Index 0 of cmbPDF writes one PDF per message, named after its subject.
            SaveChecked(frmOptions => Control<ComboBox>(frmOptions, "cmbPDF").SelectedIndex = 0);
            Assert.Contains("Pizza at noon", PdfText(Path.Combine(strOutput, "Lunch plans.pdf")));
            Assert.Contains("Sales went up", PdfText(Path.Combine(strOutput, "Quarterly report.pdf")));

            SaveChecked(frmOptions =>
            {
                // Index 1 merges all the messages into a single PDF named from tbOnePdfName.
                Control<ComboBox>(frmOptions, "cmbPDF").SelectedIndex = 1;
                Control<TextBox>(frmOptions, "tbOnePdfName").Text = "All";
            });
            PdfReader objMerged = new PdfReader(Path.Combine(strOutput, "All.pdf"));
            Assert.Equal(2, objMerged.NumberOfPages);
            // Each message becomes one page with a bookmark "Email: <subject>", in list order.
            Assert.Equal(new[] { "Email: Quarterly report", "Email: Lunch plans" }, SimpleBookmark.GetBookmark(objMerged).Select(b => (string)b["Title"]));
        }

        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            mGlobal.objGlobalSettings = new cSettings();
            // fSettings edits mGlobal.objGlobalSettings; cmdSave stores the values in the
            // registry, and a new cSettings reads them back with ReadSettings.
            using (fSettings frmSettings = new fSettings())
            {
                frmSettings.Show();
                frmSettings.cboPaperSize.SelectedIndex = 6;
                frmSettings.optOrientationLandscape.Checked = true;
                frmSettings.chkAddPageNumber.Checked = true;
                frmSettings.optTop.Checked = true;
                frmSettings.chkAddFooterCaption.Checked = true;
                frmSettings.tbFooterCaption.Text = "Confidential";
                frmSettings.cboMail1.SelectedItem = "SenderName";
                frmSettings.cboSeparatorMail.SelectedItem = "-";
                frmSettings.cboMail2.SelectedItem = "Subject";
                frmSettings.tabMain.SelectedTab = frmSettings.tpExemptedExtensions;
                frmSettings.txtNewExtension.Text = "zip,exe";
                frmSettings.cmdAddNewExtension.PerformClick();
                frmSettings.cmdSave.PerformClick();
            }
            cSettings objRead = new cSettings();
            objRead.ReadSettings();
            // Expected stored values: paper index 6 is read back as 7, landscape as 1, a checked
            // page number as -1, top position as 0.
            Assert.Equal(7, objRead.intPaperSize);
            Assert.Equal(1, objRead.intPaperOrientation);
            Assert.Equal(-1, objRead.intAddPageNumber);
            Assert.Equal(0, objRead.intPageNumberLocation);
            Assert.Equal("Confidential", objRead.strFooterCaption);
            Assert.Equal("SenderName", objRead.strDefaultNameMail1);
            Assert.Equal("-", objRead.strDefaultNameSeparatorMail);
            // "zip,exe" is split on commas into the exemption list's keys, whose order is not
            // fixed, so the test sorts them.
            Assert.Equal(new[] { "exe", "zip" }, objRead.Extensions.dicList.Keys.OrderBy(k => k));
        }

        [Fact]
        public void WatermarkAndSecurityProfilesAreMadeEditedAndRemoved()
        {
            mGlobal.objGlobalSettings = new cSettings();
            // A GUID in the name keeps the profile apart from profiles left by other runs.
            string strName = "Test profile " + Guid.NewGuid().ToString("N");
            using (fSettings frmSettings = new fSettings())
            {
                frmSettings.Show();
                frmSettings.tabMain.SelectedTab = frmSettings.tpWatermark;
                // New Watermark first asks for a name in an input form, then opens the editor,
                // where the text is set and saved.
                FormDriver.Answer(() => frmSettings.cbNewWatermark.PerformClick(),
                    frmInput => { FormDriver.Find<TextBox>(frmInput).Text = strName; FormDriver.Click(frmInput, "OK"); },
                    frmEdit => { ((frmWatermark)frmEdit).txtText.Text = "DRAFT"; FormDriver.Click(frmEdit, "Save"); });
                Assert.Contains(strName, frmSettings.lbTemplatesWatermark.Items.Cast<string>());
                frmSettings.lbTemplatesWatermark.SelectedItem = strName;
                string strShown = "";
                // The editor opened for the selected profile must show the saved text; Cancel
                // closes it without changes.
                FormDriver.Answer(() => frmSettings.cbEditWatermark.PerformClick(), frmEdit => { strShown = ((frmWatermark)frmEdit).txtText.Text; FormDriver.Click(frmEdit, "Cancel"); });
                Assert.Equal("DRAFT", strShown);
                frmSettings.cbRemoveWatermark.PerformClick();
                Assert.DoesNotContain(strName, frmSettings.lbTemplatesWatermark.Items.Cast<string>());

                frmSettings.tabMain.SelectedTab = frmSettings.tpSecurity;
                FormDriver.Answer(() => frmSettings.cbNewSecurity.PerformClick(),
                    frmInput => { FormDriver.Find<TextBox>(frmInput).Text = strName; FormDriver.Click(frmInput, "OK"); },
                    frmEdit => { ((frmSecurity)frmEdit).chkOpenPassword.Checked = true; ((frmSecurity)frmEdit).txtOpenPassword.Text = "secret"; FormDriver.Click(frmEdit, "Save"); });
                // The security profile is checked by loading its template file directly, not
                // through the list.
                Assert.True(mTemplatesSecurity.LoadTemplateSecurity(mSecurityWatermark.GetTemplatePath(strName, mSecurityWatermark.SECURITY_EXTENSION)).blnOpenPassword);
                frmSettings.lbTemplatesSecurity.SelectedItem = strName;
                frmSettings.cbRemoveSecurity.PerformClick();
                Assert.Empty(frmSettings.lbTemplatesSecurity.Items.Cast<string>().Where(n => n == strName));
            }
        }

        private static void SaveProfiles(string strName, string strWatermark, string strPassword)
        {
            // Writes a watermark template with one line of text and a security template that
            // requires an open password, then makes both the first default templates.
            mTemplatesWatermark.SaveTemplateWatermark(mSecurityWatermark.GetTemplatePath(strName, mSecurityWatermark.WATERMARK_EXTENSION), new mSecurityWatermark.sPDFWatermark { watermarkText = new[] { strWatermark } });
            mTemplatesSecurity.SaveTemplateSecurity(mSecurityWatermark.GetTemplatePath(strName, mSecurityWatermark.SECURITY_EXTENSION), new mSecurityWatermark.sPDFSecurity { blnOpenPassword = true, strOpenPassword = strPassword });
            mGlobal.objGlobalSettings.DefaultTemplateWatermark1 = strName;
            mGlobal.objGlobalSettings.DefaultTemplateSecurity1 = strName;
        }

        [Fact]
        public void PageNumbersFooterWatermarkAndPasswordAreInTheOutput()
        {
            OpenMainWindow();
            // -1 switches on page numbers and the footer caption, the value the settings test
            // shows for a checked box.
            mGlobal.objGlobalSettings.intAddPageNumber = -1;
            mGlobal.objGlobalSettings.intAddFooterCaption = -1;
            mGlobal.objGlobalSettings.strFooterCaption = "Confidential";
            SaveProfiles("Test " + Guid.NewGuid().ToString("N"), "DRAFT", "secret");
            // Called after SaveProfiles so that the new default profiles are picked up for the
            // export that follows.
            LorsaRix.MsgToPdf.mMain.InitializeWatermarkSecurity();
            string strPdf = ExportReport(mGlobal.enPDFExportMode.pcOnlyMsg, "stamped");
            // The open password makes the PDF unreadable without "secret"; with it, page number,
            // footer and watermark appear as PDF string operands.
            Assert.Throws<BadPasswordException>(() => new PdfReader(strPdf));
            string strText = PdfText(strPdf, "secret");
            Assert.Contains("(Page 1 of 1)", strText);
            Assert.Contains("(Confidential)", strText);
            Assert.Contains("(DRAFT)", strText);
        }

        /// <summary>
        /// Once the trial is over while the program runs, a single save exports the message alone,
        /// whatever the dialog offered, and no watermark or security profile applies.
        /// </summary>
        [Fact]
        public void AfterTheTrialASingleSaveHasNoAttachmentsNorProfiles()
        {
            // The profiles are saved before the trial ends, so their absence from the output comes
            // from the expired trial alone.
            OpenMainWindow();
            AddFiles(strReport);
            SaveProfiles("Test " + Guid.NewGuid().ToString("N"), "DRAFT", "secret");
            string strTarget = Path.Combine(strOutput, "late");
            string strAbout = "";
            LicensingTests.AfterTheTrial("MsgToPdf-V1", () =>
            {
                frmMain.lvEmails.Items[strReport].Selected = true;
                FormDriver.Answer(() => frmMain.cmdSaveAsPdfEmail.PerformClick(),
                    frmOptions => { Assert.False(Control<RadioButton>(frmOptions, "optCombineEmailAndAttachmentsToOnePdf").Enabled); FormDriver.Click(frmOptions, "Convert"); },
                    FormDriver.ChooseFile(strTarget, "Save"));
                FormDriver.Answer(() => frmMain.AboutToolStripMenuItem.PerformClick(), frmAbout => { strAbout = FormDriver.AllText(frmAbout); frmAbout.Close(); });
            });
            string strText = PdfText(strTarget + ".pdf");
            Assert.Contains("Sales went up", strText);
            Assert.DoesNotContain("text of figures.txt", strText);
            Assert.DoesNotContain("DRAFT", strText);
            Assert.Contains("trial period is over", strAbout);
        }

        private static string MakePdf(string strPath, string strText)
        {
            // Writes a one-page PDF holding one paragraph; Document.Close finishes the file before
            // the using block closes the stream.
            using (FileStream objOut = File.Create(strPath))
            {
                iTextSharp.text.Document objDocument = new iTextSharp.text.Document();
                PdfWriter.GetInstance(objDocument, objOut);
                objDocument.Open();
                objDocument.Add(new iTextSharp.text.Paragraph(strText));
                objDocument.Close();
            }
            return strPath;
        }

        private static string[] PageTexts(string strPdf)
        {
            PdfReader objReader = new PdfReader(strPdf);
            // Labels each page "Email" when its content holds the literal "(Email)" written by
            // MakePdf, otherwise "Attachment", so page order can be compared.
            return Enumerable.Range(1, objReader.NumberOfPages).Select(p => Encoding.ASCII.GetString(objReader.GetPageContent(p)).Contains("(Email)") ? "Email" : "Attachment").ToArray();
        }

        private static string Merge(string strSources, string strTitles, string strTarget, int intEmailAtEnd, int intWithTarget, string strEmail)
        {
            // Builds the pipe-separated parameter string: sources, titles and target go through
            // EncodeFriendlyCommandParameter, followed by the email-at-end flag, 0, the
            // with-target flag, 0, the email marker and a closing pipe. Several sources or titles
            // are separated by CRLF.
            return mPdfMerger.PerformPDFMerger(mWordAutomation.EncodeFriendlyCommandParameter(strSources) + "|" + mWordAutomation.EncodeFriendlyCommandParameter(strTitles) + "|" + mWordAutomation.EncodeFriendlyCommandParameter(strTarget) + "|" + intEmailAtEnd + "|0|" + intWithTarget + "|0|" + strEmail + "|");
        }

        /// <summary>
        /// PerformPDFMerger's parameters: the PDFs and their bookmarks; the target's own pages,
        /// which are the e-mail unless the PDFs are ("CORN"), first or with the e-mail at the end;
        /// the ".PASSWORD" marker of PDFs taken as they are; bookmarks only where the settings want them.
        /// </summary>
        [Fact]
        public void MergerParameters()
        {
            mGlobal.objGlobalSettings = new cSettings();
            string strEmail = Path.Combine(strOutput, "email.pdf"), strAttachment = Path.Combine(strOutput, "attachment.pdf");
            // Two sources and two titles give two pages, and each title becomes the bookmark of
            // its source, in order.
            string strMerged = Merge(MakePdf(strEmail, "Email") + "\r\n" + MakePdf(strAttachment, "Attachment") + ".PASSWORD", "Email: a\r\nAttachment: b", Path.Combine(strOutput, "merged.pdf"), 0, 0, "");
            Assert.Equal(new[] { "Email", "Attachment" }, PageTexts(strMerged));
            Assert.Equal(new[] { "Email: a", "Attachment: b" }, SimpleBookmark.GetBookmark(new PdfReader(strMerged)).Select(b => (string)b["Title"]));

            string strTarget = Path.Combine(strOutput, "target.pdf");
            File.Copy(strEmail, strTarget);
            // With the target flag 1, the target's own page (here the email) comes first and the
            // attachment follows.
            Assert.Equal(new[] { "Email", "Attachment" }, PageTexts(Merge(strAttachment, "", strTarget, 0, 1, "")));
            File.Copy(strEmail, strTarget, true);
            // Email-at-end -1 puts the target's pages after the source, giving Attachment then
            // Email.
            Assert.Equal(new[] { "Attachment", "Email" }, PageTexts(Merge(strAttachment, "", strTarget, -1, 1, "")));
            File.Copy(strAttachment, strTarget, true);
            // The target now holds the attachment, and EMAIL_IN_SOURCES marks the source as the
            // email, so the source page comes first.
            Assert.Equal(new[] { "Email", "Attachment" }, PageTexts(Merge(strEmail, "", strTarget, 0, 1, mPdfMerger.EMAIL_IN_SOURCES)));

            mGlobal.objGlobalSettings.intAddBookmark = 0;
            // With intAddBookmark 0 the merged file has no outline, and GetBookmark returns null.
            Assert.Null(SimpleBookmark.GetBookmark(new PdfReader(Merge(strEmail + "\r\n" + strAttachment, "", Path.Combine(strOutput, "plain.pdf"), 0, 0, ""))));
        }

        [Fact]
        public void FileFormatsDecideWhatIsConvertedAndWhatIsExempted()
        {
            mGlobal.objGlobalSettings = new cSettings();
            // Extensions are matched without regard to case; a PDF is supported but counted as
            // unfriendly to Word, and exe is not supported.
            Assert.True(mFileFormats.IsSupportedSourceFileFormat("a.DOCX"));
            Assert.True(mFileFormats.IsSupportedSourceFileFormat("scan.tif"));
            Assert.True(mFileFormats.IsSupportedSourceFileFormat("b.pdf"));
            Assert.True(mFileFormats.IsWordUnfriendlyFileFormat("b.pdf"));
            Assert.False(mFileFormats.IsSupportedSourceFileFormat("setup.exe"));
            Assert.False(mFileFormats.IsExemptedFileFormat("a.zip"));
            // zip is exempted only once intExcludeZIP is -1; docx is exempted after it is added to
            // the extension list, while xlsx is not.
            mGlobal.objGlobalSettings.intExcludeZIP = -1;
            mGlobal.objGlobalSettings.Extensions.FromString("docx", ",");
            Assert.True(mFileFormats.IsExemptedFileFormat("a.zip"));
            Assert.True(mFileFormats.IsExemptedFileFormat("a.docx"));
            Assert.False(mFileFormats.IsExemptedFileFormat("a.xlsx"));
        }

        [Fact]
        public void OutputNamesAreMadeOfTheChosenMessageFields()
        {
            mGlobal.objGlobalSettings = new cSettings { strDefaultNameMail1 = "SenderName", strDefaultNameSeparatorMail = "-", strDefaultNameMail2 = "Subject" };
            mRedemption.StartRdoSession();
            Redemption.RDOMail objMail = mRedemption.objRdoSession.GetMessageFromMsgFile(strReport);
            // The name is field 1, the separator, then field 2: "Ann Sender" + "-" + "Quarterly
            // report".
            Assert.Equal("Ann Sender-Quarterly report", mDeriveNameFromOutlookItem.GetDefaultNameForDocument(objMail));
            mGlobal.objGlobalSettings.DateFormatToUse = "yyyyMMdd";
            // With a date format set, the received time in that format and a space are put in
            // front of the name.
            Assert.Equal(objMail.ReceivedTime.ToString("yyyyMMdd") + " Ann Sender-Quarterly report", mDeriveNameFromOutlookItem.GetDefaultNameForDocument(objMail));
            mGlobal.objGlobalSettings = new cSettings { strDefaultNameMail1 = "" };
            // An empty first field on otherwise default settings leaves only the subject, with no
            // separator.
            Assert.Equal("Quarterly report", mDeriveNameFromOutlookItem.GetDefaultNameForDocument(objMail));
        }

        [Fact]
        public void MergedExportKeepsAnAttachmentThatCannotBeConverted()
        {
            mGlobal.objGlobalSettings = new cSettings();
            mRedemption.StartRdoSession();
            // A merged batch that combines each mail with its attachments; data.xyz is not
            // converted but must be embedded in All.pdf, and no error may be recorded.
            mGlobal.blnMergeEmailsToOnePdf = true;
            mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcCombineEmailAndAttachments;
            mGlobal.strPdfDestinationFolder = strOutput;
            mGlobal.strOnePdfName = "All";
            LorsaRix.MsgToPdf.mMain.colItems.Add(TestMail.Msg(Path.Combine(strFolder, "odd.msg"), "Odd file", "See attached", "data.xyz"), "");
            var objWorker = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            var objArgs = new System.ComponentModel.DoWorkEventArgs(null);
            LorsaRix.MsgToPdf.mMain.ProcesEmailsToPdfs(ref objWorker, ref objArgs);
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            string strMerged = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(Path.Combine(strOutput, "All.pdf")));
            Assert.Contains("/EmbeddedFiles", strMerged);
            Assert.Contains("data.xyz", strMerged);
        }

        [Fact]
        public void BatchStopsWhenCancelled()
        {
            mGlobal.objGlobalSettings = new cSettings();
            mRedemption.StartRdoSession();
            mGlobal.blnMergeEmailsToOnePdf = false;
            mGlobal.intAttachmentType = mGlobal.enPDFExportMode.pcOnlyMsg;
            mGlobal.strPdfDestinationFolder = strOutput;
            LorsaRix.MsgToPdf.mMain.colItems.Add(strReport, "");
            var objWorker = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            var objArgs = new System.ComponentModel.DoWorkEventArgs(null);
            // Cancelling before the run makes the worker set Cancel and write nothing.
            objWorker.CancelAsync();
            LorsaRix.MsgToPdf.mMain.ProcesEmailsToPdfs(ref objWorker, ref objArgs);
            Assert.True(objArgs.Cancel);
            Assert.Empty(Directory.GetFiles(strOutput));
        }

        [Fact]
        public void SortIsKeptAcrossStarts()
        {
            OpenMainWindow();
            // Two clicks on the subject column leave a descending sort, which the next start
            // restores before the folder is loaded.
            FormDriver.Raise(frmMain.lvEmails, "OnColumnClick", new ColumnClickEventArgs(0));
            FormDriver.Raise(frmMain.lvEmails, "OnColumnClick", new ColumnClickEventArgs(0));
            frmMain.Close();
            OpenMainWindow();
            frmMain.FBD.SelectedPath = strFolder;
            FormDriver.Answer(() => frmMain.cmdAddFolders.PerformClick(), frmFolder => FormDriver.Click(frmFolder, "OK"));
            Assert.Equal(new[] { "Quarterly report", "Lunch plans" }, Subjects());
            Assert.Equal("< Subject", frmMain.lvEmails.Columns[0].Text);
        }
    }
}
