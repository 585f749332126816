/*
 * A dialog that starts a BackgroundWorker when it loads and runs either the batch or the single
 * email-to-PDF conversion, chosen by mGlobal.WorkMode. Progress reports carry a
 * mFileHandling.ControlWithText that selects which bar to update. pb and lblStatusParent track the
 * outer item, and pb2 and lblStatusInner track the inner steps. The worker's three handlers are
 * attached inside the BackgroundWorker1 property setter, so assigning that property, as
 * InitializeComponent does, is what connects them. The form closes when the worker completes or
 * when Cancel is pressed.
 */
namespace LorsaRix.MsgToPdf
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using LorsaRix.MsgToPdfHelper;
    using System.Windows.Forms;
    using LorsaRix.MsgToPdf.My;

    [DesignerGenerated]
    public class fProgress : Form
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblStatusInner")]
        private Label _lblStatusInner;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("pb")]
        private ProgressBar _pb;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdCancel")]
        private Button _cmdCancel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("BackgroundWorker1")]
        private BackgroundWorker _BackgroundWorker1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblStatusParent")]
        private Label _lblStatusParent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("pb2")]
        private ProgressBar _pb2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblPST")]
        private Label _lblPST;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("PictureBox1")]
        private PictureBox _PictureBox1;

        /// <summary>
        /// Load is subscribed before the controls exist, which is safe because the handler only
        /// runs when the form is first shown. That is also when the worker is started.
        /// </summary>
        public fProgress()
        {
            Load += new EventHandler(fOutlookAlert_Load);
            InitializeComponent();
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // components is never assigned in this class, so this branch does not run and
                // base.Dispose does the cleanup.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fProgress));
            this.lblStatusInner = new System.Windows.Forms.Label();
            this.pb = new System.Windows.Forms.ProgressBar();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.BackgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.lblStatusParent = new System.Windows.Forms.Label();
            this.pb2 = new System.Windows.Forms.ProgressBar();
            this.lblPST = new System.Windows.Forms.Label();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatusInner
            // 
            this.lblStatusInner.ForeColor = System.Drawing.Color.Black;
            this.lblStatusInner.Location = new System.Drawing.Point(9, 147);
            this.lblStatusInner.Name = "lblStatusInner";
            this.lblStatusInner.Size = new System.Drawing.Size(571, 31);
            this.lblStatusInner.TabIndex = 4;
            // 
            // pb
            // 
            this.pb.Location = new System.Drawing.Point(9, 119);
            this.pb.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(571, 8);
            this.pb.TabIndex = 2;
            this.pb.Value = 50;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Image = ((System.Drawing.Image)(resources.GetObject("cmdCancel.Image")));
            this.cmdCancel.Location = new System.Drawing.Point(453, 211);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(124, 34);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // BackgroundWorker1
            // 
            this.BackgroundWorker1.WorkerReportsProgress = true;
            this.BackgroundWorker1.WorkerSupportsCancellation = true;
            // 
            // lblStatusParent
            // 
            this.lblStatusParent.BackColor = System.Drawing.Color.Transparent;
            this.lblStatusParent.ForeColor = System.Drawing.Color.Black;
            this.lblStatusParent.Location = new System.Drawing.Point(9, 78);
            this.lblStatusParent.Name = "lblStatusParent";
            this.lblStatusParent.Size = new System.Drawing.Size(571, 37);
            this.lblStatusParent.TabIndex = 1;
            this.lblStatusParent.Text = "Email 1 of 1";
            this.lblStatusParent.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pb2
            // 
            this.pb2.Location = new System.Drawing.Point(9, 133);
            this.pb2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pb2.Name = "pb2";
            this.pb2.Size = new System.Drawing.Size(571, 4);
            this.pb2.TabIndex = 3;
            // 
            // lblPST
            // 
            this.lblPST.BackColor = System.Drawing.Color.Transparent;
            this.lblPST.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPST.ForeColor = System.Drawing.Color.Black;
            this.lblPST.Location = new System.Drawing.Point(65, 11);
            this.lblPST.Name = "lblPST";
            this.lblPST.Size = new System.Drawing.Size(515, 41);
            this.lblPST.TabIndex = 0;
            this.lblPST.Text = "Processing MSG files to PDF...";
            this.lblPST.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PictureBox1
            // 
            this.PictureBox1.BackColor = System.Drawing.Color.DarkGray;
            this.PictureBox1.Location = new System.Drawing.Point(-1, 197);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(588, 1);
            this.PictureBox1.TabIndex = 65;
            this.PictureBox1.TabStop = false;
            // 
            // fProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(595, 270);
            this.ControlBox = false;
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.lblPST);
            this.Controls.Add(this.lblStatusInner);
            this.Controls.Add(this.pb);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.lblStatusParent);
            this.Controls.Add(this.pb2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please wait... Processing";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        internal virtual Label lblStatusInner
        {
            get
            {
                return this._lblStatusInner;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblStatusInner = value;
            }
        }

        internal virtual ProgressBar pb
        {
            get
            {
                return this._pb;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._pb = value;
            }
        }

        internal virtual Button cmdCancel
        {
            get
            {
                return this._cmdCancel;
            }
            // The old button's Click handler is removed before the new one is attached. Because a
            // new delegate for the same target and method compares equal, the removal works, and
            // only the current button calls cmdCancel_Click.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value2 = new System.EventHandler(this.cmdCancel_Click);
                Button cmdCancel = this._cmdCancel;
                if (cmdCancel != null)
                {
                    cmdCancel.Click -= value2;
                }
                this._cmdCancel = value;
                cmdCancel = this._cmdCancel;
                if (cmdCancel != null)
                {
                    cmdCancel.Click += value2;
                }
            }
        }

        internal virtual BackgroundWorker BackgroundWorker1
        {
            get
            {
                return this._BackgroundWorker1;
            }
            // Like the cmdCancel setter, this detaches DoWork, ProgressChanged and
            // RunWorkerCompleted from the previous worker and attaches them to the new one.
            // Reassigning the same worker therefore leaves each handler subscribed exactly once.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.DoWorkEventHandler value2 = new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker1_DoWork);
                System.ComponentModel.ProgressChangedEventHandler value3 = new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorker1_ProgressChanged);
                System.ComponentModel.RunWorkerCompletedEventHandler value4 = new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker1_RunWorkerCompleted);
                BackgroundWorker backgroundWorker1 = this._BackgroundWorker1;
                if (backgroundWorker1 != null)
                {
                    backgroundWorker1.DoWork -= value2;
                    backgroundWorker1.ProgressChanged -= value3;
                    backgroundWorker1.RunWorkerCompleted -= value4;
                }
                this._BackgroundWorker1 = value;
                backgroundWorker1 = this._BackgroundWorker1;
                if (backgroundWorker1 != null)
                {
                    backgroundWorker1.DoWork += value2;
                    backgroundWorker1.ProgressChanged += value3;
                    backgroundWorker1.RunWorkerCompleted += value4;
                }
            }
        }

        public string SQL = "";

        internal virtual Label lblStatusParent
        {
            get
            {
                return this._lblStatusParent;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblStatusParent = value;
            }
        }

        internal virtual ProgressBar pb2
        {
            get
            {
                return this._pb2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._pb2 = value;
            }
        }

        internal virtual Label lblPST
        {
            get
            {
                return this._lblPST;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblPST = value;
            }
        }

        internal virtual PictureBox PictureBox1
        {
            get
            {
                return this._PictureBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._PictureBox1 = value;
            }
        }

        /// <summary>
        /// Runs on the worker thread, so it must not touch the form's controls. Progress reaches
        /// the UI only through ReportProgress and the ProgressChanged handler.
        /// </summary>
        private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                mMain.InitializeWatermarkSecurity();
                switch (mGlobal.WorkMode)
                {
                    case mGlobal.eBatchMode.Batch:
                        {
                            // The worker is passed by ref, so the called routine could replace it.
                            // Writing it back through the property keeps the event handlers
                            // attached to whichever worker is current.
                            BackgroundWorker worker = BackgroundWorker1;
                            mMain.ProcesEmailsToPdfs(ref worker, ref e);
                            BackgroundWorker1 = worker;
                            break;
                        }
                    case mGlobal.eBatchMode.Single:
                        {
                            BackgroundWorker worker = BackgroundWorker1;
                            mMain.ProcessEmailToPdf(ref worker, ref e);
                            BackgroundWorker1 = worker;
                            break;
                        }
                    // Any other mode does no work, and RunWorkerCompleted then closes the form
                    // straight away.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is reported and swallowed here, so RunWorkerCompleted receives no
                // Error for it.
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "fOutlookAlert.BackgroundWorker1_DoWork");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending, and the conversion routines stop only if they
        /// check it. The form closes immediately without waiting for the worker.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            BackgroundWorker1.CancelAsync();
            BackgroundWorker1.Dispose();
            Close();
        }

        private void fOutlookAlert_Load(object sender, EventArgs e)
        {
            try
            {
                // Places the form at the bottom-right of the working area, overriding the
                // CenterScreen start position. For example, a working area of 1920 by 1040 and a
                // form of 600 by 300 give a location of (1320, 740). An overflow in the checked
                // subtraction is caught below.
                int left = checked(My.MyProject.Computer.Screen.WorkingArea.Width - this.Width);
                int top = checked(My.MyProject.Computer.Screen.WorkingArea.Height - this.Height);
                SetDesktopLocation(left, top);
                // Starting the worker here means it runs only once the dialog is shown.
                // RunWorkerAsync throws if the worker is already busy.
                BackgroundWorker1.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "fOutlookAlert.fOutlookAlert_Load");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Runs on the UI thread. Reports whose UserState is not a ControlWithText are ignored.
        /// </summary>
        private void BackgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (e.UserState is mFileHandling.ControlWithText)
                {
                    mFileHandling.ControlWithText status = (mFileHandling.ControlWithText)e.UserState;
                    switch (status.InnerProgressBar)
                    {
                        case mFileHandling.ControlWithText.eStatusBar.Parent:
                            // Maximum is set before Value so the new value is checked against the
                            // right range. A percentage above Maximum throws and is caught below.
                            pb.Maximum = status.Maximum;
                            pb.Value = e.ProgressPercentage;
                            // A parent update hides the inner bar and its label until the next
                            // Inner report shows them again.
                            pb2.Visible = false;
                            lblStatusInner.Visible = false;
                            lblStatusParent.Text = status.Text;
                            // The caption shows Value as a share of Maximum. For example, Value 3
                            // and Maximum 12 give 0.25 × 100, shown as 25 %. A Maximum of 0 gives
                            // NaN, whose checked cast to int throws and lands in the catch block.
                            this.Text = "Progress Status (" + Conversions.ToString(checked((int)Math.Round((double)pb.Value / (double)pb.Maximum * 100d))) + " %)";
                            break;
                        case mFileHandling.ControlWithText.eStatusBar.Inner:
                            pb2.Maximum = status.Maximum;
                            pb2.Visible = true;
                            pb2.Value = e.ProgressPercentage;
                            lblStatusInner.Text = status.Text;
                            lblStatusInner.Visible = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "fOutlookAlert.BackgroundWorker1_ProgressChanged");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// e is not inspected, so the dialog result is OK whether the work finished, was cancelled
        /// or ended in an error handled inside DoWork.
        /// </summary>
        private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            cmdCancel.Visible = false;
            BackgroundWorker1.Dispose();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
