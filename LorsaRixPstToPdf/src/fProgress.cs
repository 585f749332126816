/*
 * Shows a progress window that starts the conversion as soon as it loads and closes itself when
 * the work ends. Load places the window and starts BackgroundWorker1; DoWork picks one of three
 * mMain routines by mGlobal.WorkMode and hands each the worker and its event args by ref, so they
 * can report progress and see cancellation. ProgressChanged reads a ControlWithText from each
 * report to choose which of the three bars and labels to update. Completion sets OK and closes the
 * form, while Cancel closes it with no result set, which a modal form turns into Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LorsaRix.PstToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.PstToPdf
{
    /// <summary>
    /// Runs a conversion in the background, as the work mode says: the checked folders of the
    /// open PSTs, the checked e-mails, or the previewed e-mail; shows its progress by PST or
    /// folder, e-mail and attachment, and stops on Cancel.
    /// </summary>
    public class fProgress : Form
    {
        /// <summary>
        /// The filter that the folder export applies to each folder's items.
        /// </summary>
        public string SQL = "";

        public fProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The inner label and bar start hidden and appear only with an Inner report. ControlBox is
        /// off, so Cancel is the user's only way to close the window.
        /// </summary>
        private void InitializeComponent()
        {
            lblPST = new Label();
            lblStatusOverall = new Label();
            pbOverall = new ProgressBar();
            lblStatusParent = new Label();
            pb = new ProgressBar();
            lblStatusInner = new Label();
            pb2 = new ProgressBar();
            cmdCancel = new Button();
            BackgroundWorker1 = new BackgroundWorker();
            SuspendLayout();
            lblPST.Location = new System.Drawing.Point(12, 10);
            lblPST.Size = new System.Drawing.Size(560, 20);
            lblPST.Text = "Converting to PDF ...";
            lblStatusOverall.Location = new System.Drawing.Point(12, 36);
            lblStatusOverall.Size = new System.Drawing.Size(560, 20);
            pbOverall.Location = new System.Drawing.Point(12, 58);
            pbOverall.Size = new System.Drawing.Size(560, 18);
            lblStatusParent.Location = new System.Drawing.Point(12, 86);
            lblStatusParent.Size = new System.Drawing.Size(560, 20);
            pb.Location = new System.Drawing.Point(12, 108);
            pb.Size = new System.Drawing.Size(560, 18);
            lblStatusInner.Location = new System.Drawing.Point(12, 136);
            lblStatusInner.Size = new System.Drawing.Size(560, 20);
            lblStatusInner.Visible = false;
            pb2.Location = new System.Drawing.Point(12, 158);
            pb2.Size = new System.Drawing.Size(560, 18);
            pb2.Visible = false;
            cmdCancel.Location = new System.Drawing.Point(472, 190);
            cmdCancel.Size = new System.Drawing.Size(100, 27);
            cmdCancel.Text = "Cancel";
            cmdCancel.Click += cmdCancel_Click;
            BackgroundWorker1.WorkerReportsProgress = true;
            BackgroundWorker1.WorkerSupportsCancellation = true;
            BackgroundWorker1.DoWork += BackgroundWorker1_DoWork;
            BackgroundWorker1.ProgressChanged += BackgroundWorker1_ProgressChanged;
            BackgroundWorker1.RunWorkerCompleted += BackgroundWorker1_RunWorkerCompleted;
            ClientSize = new System.Drawing.Size(584, 229);
            Controls.AddRange(new Control[] { lblPST, lblStatusOverall, pbOverall, lblStatusParent, pb, lblStatusInner, pb2, cmdCancel });
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Progress Status";
            TopMost = true;
            Load += fOutlookAlert_Load;
            ResumeLayout(false);
        }

        internal Label lblPST;
        internal Label lblStatusOverall;
        internal ProgressBar pbOverall;
        internal Label lblStatusParent;
        internal ProgressBar pb;
        internal Label lblStatusInner;
        internal ProgressBar pb2;
        internal Button cmdCancel;
        internal BackgroundWorker BackgroundWorker1;

        private void fOutlookAlert_Load(object sender, EventArgs e)
        {
            try
            {
                // show at the right side of the screen
                SetDesktopLocation(My.MyProject.Computer.Screen.WorkingArea.Width - Width, My.MyProject.Computer.Screen.WorkingArea.Height - Height);
                // The work starts from Load, so a caller only has to show the form. Width and
                // Height are the outer size, so the window sits flush with the bottom-right corner
                // of the working area.
                BackgroundWorker1.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "fOutlookAlert.fOutlookAlert_Load");
                ProjectData.ClearProjectError();
            }
        }

        private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ProjectData.ClearProjectError();
                // Runs before every work mode.
                mMain.InitializeWatermarkSecurity();
                // Passing a local by ref keeps any reassignment inside the mMain routines from
                // replacing the form's own field.
                BackgroundWorker objWorker = BackgroundWorker1;
                // A WorkMode outside these three cases runs nothing, and the worker completes at
                // once and closes the form.
                switch (mGlobal.WorkMode)
                {
                    case mGlobal.eBatchMode.BatchSaveFolder:
                        // Only the folder export gets SQL, the filter text the caller set on this
                        // form.
                        mMain.ProcessPstToPdf(ref objWorker, ref e, SQL);
                        break;
                    case mGlobal.eBatchMode.BatchSaveEmail:
                        mMain.ProcesEmailsToPdfs(ref objWorker, ref e);
                        break;
                    case mGlobal.eBatchMode.emPstEmailConcatenateMode:
                        mMain.ProcessEmailToPdf(ref objWorker, ref e);
                        break;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "fOutlookAlert.BackgroundWorker1_DoWork");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// A PST's folders on the overall bar, the e-mails on the middle one, an e-mail's
        /// attachments on the inner one.
        /// </summary>
        private void BackgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Reports whose UserState is not a ControlWithText are ignored.
                mFileHandling.ControlWithText objReport = e.UserState as mFileHandling.ControlWithText;
                if (objReport == null)
                {
                    return;
                }
                switch (objReport.InnerProgressBar)
                {
                    case mFileHandling.ControlWithText.eStatusBar.Overall:
                        // Maximum is set before Value because a ProgressBar rejects a Value above
                        // its current Maximum. ProgressPercentage is used as a position up to that
                        // maximum, not as a percent: folder 3 of 12 gives Maximum 12 and Value 3.
                        pbOverall.Maximum = objReport.Maximum;
                        pbOverall.Value = e.ProgressPercentage;
                        lblStatusOverall.Text = objReport.Text;
                        lblPST.Text = objReport.PstName;
                        break;
                    case mFileHandling.ControlWithText.eStatusBar.Parent:
                        pb.Maximum = objReport.Maximum;
                        pb.Value = e.ProgressPercentage;
                        lblStatusParent.Text = objReport.Text;
                        // A new Parent step hides the inner bar, so attachment progress from the
                        // previous e-mail does not linger.
                        pb2.Visible = false;
                        lblStatusInner.Visible = false;
                        // In the folder export the top two labels belong to Overall reports, so a
                        // Parent report changes them only in the e-mail modes, and only when it
                        // names a PST.
                        if (!string.IsNullOrEmpty(objReport.PstName) && mGlobal.WorkMode != mGlobal.eBatchMode.BatchSaveFolder)
                        {
                            lblPST.Text = objReport.PstName;
                            lblStatusOverall.Text = objReport.EmailName;
                        }
                        break;
                    case mFileHandling.ControlWithText.eStatusBar.Inner:
                        pb2.Maximum = objReport.Maximum;
                        pb2.Value = e.ProgressPercentage;
                        pb2.Visible = true;
                        lblStatusInner.Text = objReport.Text;
                        lblStatusInner.Visible = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "fOutlookAlert.BackgroundWorker1_ProgressChanged");
                ProjectData.ClearProjectError();
            }
        }

        private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            cmdCancel.Visible = false;
            BackgroundWorker1.Dispose();
            // DialogResult becomes OK however DoWork ended, a run stopped by CancelAsync included,
            // since DoWork catches its own errors and sets no result.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending; the mMain routines have to check it
            // through the worker they were given, so work can still be running when the form
            // closes.
            BackgroundWorker1.CancelAsync();
            BackgroundWorker1.Dispose();
            Close();
        }
    }
}
