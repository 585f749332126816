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
    }
}
