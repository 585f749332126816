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
            strReport = TestMail.Msg(Path.Combine(strFolder, "report.msg"), "Quarterly report", "Sales went up", "figures.txt", true);
            strLunch = TestMail.Msg(Path.Combine(strFolder, "lunch.msg"), "Lunch plans", "Pizza at noon");
            LorsaRix.MsgToPdf.mMain.colItems = new Dictionary<string, string>();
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
            PdfReader objReader = strPassword == null ? new PdfReader(strPdf) : new PdfReader(strPdf, Encoding.ASCII.GetBytes(strPassword));
            return string.Concat(Enumerable.Range(1, objReader.NumberOfPages).Select(p => Encoding.GetEncoding(1252).GetString(objReader.GetPageContent(p))));
        }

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

        private void AddFiles(params string[] arrFiles)
        {
            foreach (string strFile in arrFiles)
            {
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
            Assert.Equal(new[] { "Quarterly report", "Lunch plans" }, Subjects());

            frmMain.cmdClearList.PerformClick();
            Assert.Equal("MSG files in List : 0", frmMain.lblPSTsOpened.Text);
            FormDriver.Raise(frmMain.lvEmails, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { strFolder }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal("MSG files in List : 2", frmMain.lblPSTsOpened.Text);
            string strFirst = Subjects()[0];

            frmMain.lvEmails.Items[0].Selected = true;
            frmMain.cmdDown.PerformClick();
            Assert.Equal(strFirst, Subjects()[1]);
            frmMain.cmdUp.PerformClick();
            Assert.Equal(strFirst, Subjects()[0]);

            frmMain.lblFolderName.Checked = false;
            Assert.Equal(0, frmMain.lvEmails.CheckedItems.Count);
            FormDriver.Raise(frmMain.lvEmails, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "Lunch plans", "Quarterly report" }, Subjects());
            Assert.Equal("> Subject", frmMain.lvEmails.Columns[0].Text);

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
            mGlobal.intAttachmentType = enMode;
            mGlobal.strOutputEmailPdfFile = Path.Combine(strOutput, strName);
            string strTemp = "";
            mExportToWordApp.SaveEmailToHtml(mRedemption.objRdoSession.GetMessageFromMsgFile(strReport), mGlobal.strOutputEmailPdfFile, false, false, ref strTemp);
            var objWorker = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            var objArgs = new System.ComponentModel.DoWorkEventArgs(null);
            LorsaRix.MsgToPdf.mMain.ProcessEmailToPdf(ref objWorker, ref objArgs);
            Assert.True(mErrorHandling.strLastError == "", mErrorHandling.strLastError);
            return mGlobal.strOutputEmailPdfFile;
        }

        /// <summary>
        /// The attachment modes of the single save, on the paper and in the orientation of the settings.
        /// </summary>
        [Fact]
        public void AttachmentModesOfTheSingleSave()
        {
            mGlobal.objGlobalSettings = new cSettings { intPaperSize = 7, intPaperOrientation = 1 };
            mRedemption.StartRdoSession();

            string strOnly = ExportReport(mGlobal.enPDFExportMode.pcOnlyMsg, "only");
            Assert.Contains("Sales went up", PdfText(strOnly));
            Assert.DoesNotContain("text of figures.txt", PdfText(strOnly));
            Assert.Equal(842f, new PdfReader(strOnly).GetPageSizeWithRotation(1).Width, 0);

            ExportReport(mGlobal.enPDFExportMode.pcAttachPdf, "separate");
            Assert.Contains("text of figures.txt", PdfText(Path.Combine(strOutput, "figures.pdf")));

            ExportReport(mGlobal.enPDFExportMode.pcExtractAttachments, "extract");
            Assert.Equal("text of figures.txt", File.ReadAllText(Path.Combine(strOutput, "figures.txt")));

            string strEmbedded = ExportReport(mGlobal.enPDFExportMode.pcEmbedAttachments, "embed");
            Assert.Contains("figures.txt", Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(strEmbedded)));
            Assert.Contains("/EmbeddedFiles", Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(strEmbedded)));

            ExportReport(mGlobal.enPDFExportMode.pcCombineAttachments, "combine");
            Assert.Contains("text of figures.txt", PdfText(Path.Combine(strOutput, "combine_AttachmentsMerged.pdf")));
        }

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
        public void SaveAsPdfConvertsTheCheckedMessagesEachOrMerged()
        {
            OpenMainWindow();
            AddFiles(strReport, strLunch);
            SaveChecked(frmOptions => Control<ComboBox>(frmOptions, "cmbPDF").SelectedIndex = 0);
            Assert.Contains("Pizza at noon", PdfText(Path.Combine(strOutput, "Lunch plans.pdf")));
            Assert.Contains("Sales went up", PdfText(Path.Combine(strOutput, "Quarterly report.pdf")));

            SaveChecked(frmOptions =>
            {
                Control<ComboBox>(frmOptions, "cmbPDF").SelectedIndex = 1;
                Control<TextBox>(frmOptions, "tbOnePdfName").Text = "All";
            });
            PdfReader objMerged = new PdfReader(Path.Combine(strOutput, "All.pdf"));
            Assert.Equal(2, objMerged.NumberOfPages);
            Assert.Equal(new[] { "Email: Quarterly report", "Email: Lunch plans" }, SimpleBookmark.GetBookmark(objMerged).Select(b => (string)b["Title"]));
        }
    }
}
