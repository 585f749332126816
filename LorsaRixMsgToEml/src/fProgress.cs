/*
 * Shows progress for a batch MSG to EML conversion that runs on a background worker, and closes
 * itself when the worker finishes. Loading the form moves it to the bottom right of the screen's
 * working area and starts the worker, whose DoWork hands itself and its event args to
 * mMain.ProcessMsgsToEmls. Progress reports carrying a mFileHandling.ControlWithText are routed by
 * its InnerProgressBar to the overall, parent or inner bar and their labels. Completion sets
 * DialogResult to OK and closes the form, while Cancel requests cancellation and closes it at
 * once.
 */
using LorsaRix.MsgToEmlHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.MsgToEml
{

    /// <summary>
    /// Each control is reached through a property whose setter stores it. For the worker and the
    /// Cancel button, the setter also moves the event handlers from the old instance to the new
    /// one, so InitializeComponent's assignments are what wire up the events.
    /// </summary>
    [DesignerGenerated()]
    public class fProgress : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Running base.Dispose in finally releases the form's own resources even when
                // disposing the component container throws.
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
            var resources = new ComponentResourceManager(typeof(fProgress));
            lblStatusInner = new Label();
            pb = new ProgressBar();
            cmdCancel = new Button();
            BackgroundWorker1 = new BackgroundWorker();
            lblStatusParent = new Label();
            pb2 = new ProgressBar();
            pbOverall = new ProgressBar();
            lblStatusOverall = new Label();
            lblPST = new Label();
            PictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // lblStatusInner
            // 
            lblStatusInner.ForeColor = System.Drawing.Color.Black;
            lblStatusInner.Location = new System.Drawing.Point(12, 200);
            lblStatusInner.Name = "lblStatusInner";
            lblStatusInner.Size = new System.Drawing.Size(571, 31);
            lblStatusInner.TabIndex = 6;
            // 
            // pb
            // 
            pb.Location = new System.Drawing.Point(12, 172);
            pb.Margin = new Padding(3, 0, 3, 0);
            pb.Name = "pb";
            pb.Size = new System.Drawing.Size(571, 8);
            pb.TabIndex = 4;
            pb.Value = 50;
            // 
            // cmdCancel
            // 
            cmdCancel.Image = (Image)resources.GetObject("cmdCancel.Image");
            cmdCancel.Location = new System.Drawing.Point(456, 264);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(124, 34);
            cmdCancel.TabIndex = 7;
            cmdCancel.Text = "Cancel";
            cmdCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdCancel.UseVisualStyleBackColor = true;
            // 
            // BackgroundWorker1
            // 
            BackgroundWorker1.WorkerReportsProgress = true;
            BackgroundWorker1.WorkerSupportsCancellation = true;
            // 
            // lblStatusParent
            // 
            lblStatusParent.BackColor = System.Drawing.Color.Transparent;
            lblStatusParent.ForeColor = System.Drawing.Color.Black;
            lblStatusParent.Location = new System.Drawing.Point(12, 131);
            lblStatusParent.Name = "lblStatusParent";
            lblStatusParent.Size = new System.Drawing.Size(571, 37);
            lblStatusParent.TabIndex = 3;
            lblStatusParent.Text = "Email 1 of 1";
            lblStatusParent.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pb2
            // 
            pb2.Location = new System.Drawing.Point(12, 186);
            pb2.Margin = new Padding(3, 0, 3, 0);
            pb2.Name = "pb2";
            pb2.Size = new System.Drawing.Size(571, 4);
            pb2.TabIndex = 5;
            // 
            // pbOverall
            // 
            pbOverall.Location = new System.Drawing.Point(12, 113);
            pbOverall.Margin = new Padding(3, 0, 3, 0);
            pbOverall.Name = "pbOverall";
            pbOverall.Size = new System.Drawing.Size(571, 8);
            pbOverall.TabIndex = 2;
            pbOverall.Value = 50;
            // 
            // lblStatusOverall
            // 
            lblStatusOverall.BackColor = System.Drawing.Color.Transparent;
            lblStatusOverall.ForeColor = System.Drawing.Color.Black;
            lblStatusOverall.Location = new System.Drawing.Point(12, 69);
            lblStatusOverall.Name = "lblStatusOverall";
            lblStatusOverall.Size = new System.Drawing.Size(568, 41);
            lblStatusOverall.TabIndex = 1;
            lblStatusOverall.Text = "Email 1 of 1";
            lblStatusOverall.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblPST
            // 
            lblPST.BackColor = System.Drawing.Color.Transparent;
            lblPST.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            lblPST.ForeColor = System.Drawing.Color.Black;
            lblPST.Location = new System.Drawing.Point(65, 11);
            lblPST.Name = "lblPST";
            lblPST.Size = new System.Drawing.Size(515, 41);
            lblPST.TabIndex = 0;
            lblPST.Text = "Processing sample.pst ...";
            lblPST.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PictureBox1
            // 
            PictureBox1.BackColor = System.Drawing.Color.DarkGray;
            PictureBox1.Location = new System.Drawing.Point(2, 250);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(588, 1);
            PictureBox1.TabIndex = 65;
            PictureBox1.TabStop = false;
            // 
            // fProgress
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new System.Drawing.Size(595, 334);
            ControlBox = false;
            Controls.Add(PictureBox1);
            Controls.Add(lblPST);
            Controls.Add(lblStatusOverall);
            Controls.Add(pbOverall);
            Controls.Add(lblStatusInner);
            Controls.Add(pb);
            Controls.Add(cmdCancel);
            Controls.Add(lblStatusParent);
            Controls.Add(pb2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fProgress";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Please wait... Processing";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
        }
        public string SQL;

        public fProgress()
        {
            // Subscribing to Load, rather than starting work here, means the conversion begins
            // only when the form is first shown, after InitializeComponent has created the worker.
            this.Load += new System.EventHandler(fOutlookAlert_Load);
            SQL = "";
            InitializeComponent();
        }

        private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ProjectData.ClearProjectError();
                // A property can't be passed by ref, so the worker goes through a local and is
                // written back. The setter then detaches and reattaches the three handlers, which
                // leaves exactly one subscription each when the reference is unchanged.
                var localmMain = BackgroundWorker1;
                mMain.ProcessMsgsToEmls(ref localmMain, ref e);
                BackgroundWorker1 = localmMain;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Because the exception is swallowed here, RunWorkerCompleted sees no error and
                // the form still closes with OK.
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Conversions.ToLong(Information.Err().Number), Information.Erl(), "fOutlookAlert.BackgroundWorker1_DoWork");
                ProjectData.ClearProjectError();
            }
        }
        private Label _lblStatusInner;
        internal Label lblStatusInner
        {
            get
            {
                return _lblStatusInner;
            }

            // Synchronized makes this setter lock on the form instance, so assignments from
            // different threads are serialized; reads take no lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblStatusInner = value;
            }
        }

        private ProgressBar _pb;
        internal ProgressBar pb
        {
            get
            {
                return _pb;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pb = value;
            }
        }

        private Button _cmdCancel;

        internal Button cmdCancel
        {
            get
            {
                return _cmdCancel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler is removed from the old button before the swap, so replacing the
                // button never leaves the old one live or subscribes the click twice.
                System.EventHandler cancelHandler = cmdCancel_Click;
                if (_cmdCancel != null)
                {
                    _cmdCancel.Click -= cancelHandler;
                }

                _cmdCancel = value;
                if (_cmdCancel != null)
                {
                    _cmdCancel.Click += cancelHandler;
                }
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises the worker's CancellationPending flag; the conversion stops
            // early only if the processing code checks it.
            BackgroundWorker1.CancelAsync();
            BackgroundWorker1.Dispose();
            // This code closes the form without setting DialogResult, unlike the completion path,
            // which sets OK.
            Close();
        }

        private BackgroundWorker _BackgroundWorker1;

        internal BackgroundWorker BackgroundWorker1
        {
            get
            {
                return _BackgroundWorker1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler DoWorkEventHandler = BackgroundWorker1_DoWork;
                ProgressChangedEventHandler ProgressChangedEventHandler = BackgroundWorker1_ProgressChanged;
                RunWorkerCompletedEventHandler RunWorkerCompletedEventHandler = BackgroundWorker1_RunWorkerCompleted;
                if (_BackgroundWorker1 != null)
                {
                    _BackgroundWorker1.DoWork -= DoWorkEventHandler;
                    _BackgroundWorker1.ProgressChanged -= ProgressChangedEventHandler;
                    _BackgroundWorker1.RunWorkerCompleted -= RunWorkerCompletedEventHandler;
                }

                _BackgroundWorker1 = value;
                if (_BackgroundWorker1 != null)
                {
                    _BackgroundWorker1.DoWork += DoWorkEventHandler;
                    _BackgroundWorker1.ProgressChanged += ProgressChangedEventHandler;
                    _BackgroundWorker1.RunWorkerCompleted += RunWorkerCompletedEventHandler;
                }
            }
        }

        private void fOutlookAlert_Load(object sender, EventArgs e)
        {
            try
            {
                ProjectData.ClearProjectError();
                // With a working area of 1920 by 1040 and a 600 by 370 form, the form is placed at
                // (1320, 670), flush with the bottom right corner; this overrides the designer's
                // CenterScreen start position.
                SetDesktopLocation(checked(My.MyProject.Computer.Screen.WorkingArea.Width - Width), checked(My.MyProject.Computer.Screen.WorkingArea.Height - Height));
                // RunWorkerAsync returns at once. DoWork then runs on a thread-pool thread while
                // this form keeps handling reports on the UI thread.
                BackgroundWorker1.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Conversions.ToLong(Information.Err().Number), Information.Erl(), "fOutlookAlert.fOutlookAlert_Load");
                ProjectData.ClearProjectError();
            }
        }

        private Label _lblStatusParent;
        internal Label lblStatusParent
        {
            get
            {
                return _lblStatusParent;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblStatusParent = value;
            }
        }

        private ProgressBar _pb2;
        internal ProgressBar pb2
        {
            get
            {
                return _pb2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pb2 = value;
            }
        }

        private ProgressBar _pbOverall;
        internal ProgressBar pbOverall
        {
            get
            {
                return _pbOverall;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbOverall = value;
            }
        }

        private Label _lblStatusOverall;
        internal Label lblStatusOverall
        {
            get
            {
                return _lblStatusOverall;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblStatusOverall = value;
            }
        }

        private Label _lblPST;
        internal Label lblPST
        {
            get
            {
                return _lblPST;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblPST = value;
            }
        }

        private void BackgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                ProjectData.ClearProjectError();
                // Reports whose UserState is anything else, including null, are ignored.
                if (e.UserState is mFileHandling.ControlWithText)
                {
                    var inner = (mFileHandling.ControlWithText)e.UserState;
                    switch (inner.InnerProgressBar)
                    {
                        case mFileHandling.ControlWithText.eStatusBar.Overall:
                            {
                                // Maximum is set before Value because ProgressBar throws when
                                // Value falls outside Minimum to Maximum, and any such throw lands
                                // in the catch below. ProgressPercentage is used as a raw count,
                                // so a report of 3 with Maximum 10 fills the bar to 3 of 10.
                                pbOverall.Maximum = inner.Maximum;
                                pbOverall.Value = e.ProgressPercentage;
                                lblStatusOverall.Text = inner.Text;
                                lblPST.Text = inner.PstName;
                                break;
                            }

                        case mFileHandling.ControlWithText.eStatusBar.Parent:
                            {
                                pb.Maximum = inner.Maximum;
                                pb.Value = e.ProgressPercentage;
                                // A parent report hides the inner bar and label and, below, the
                                // overall bar, showing only the per-email progress until an inner
                                // report makes the inner ones visible again.
                                pb2.Visible = false;
                                lblStatusInner.Visible = false;
                                lblStatusParent.Text = inner.Text;
                                // CompareString treats null as an empty string, so a null or empty
                                // PstName or EmailName leaves the current text unchanged; an empty
                                // EmailName also hides the overall label.
                                if (Operators.CompareString(inner.PstName, "", false) != 0)
                                {
                                    lblPST.Text = inner.PstName;
                                }

                                if (Operators.CompareString(inner.EmailName, "", false) != 0)
                                {
                                    lblStatusOverall.Text = inner.EmailName;
                                }
                                else
                                {
                                    lblStatusOverall.Visible = false;
                                }

                                pbOverall.Visible = false;
                                break;
                            }

                        case mFileHandling.ControlWithText.eStatusBar.Inner:
                            {
                                // Maximum precedes Value here for the same range rule as in the
                                // overall case.
                                pb2.Maximum = inner.Maximum;
                                pb2.Visible = true;
                                pb2.Value = e.ProgressPercentage;
                                lblStatusInner.Text = inner.Text;
                                lblStatusInner.Visible = true;
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Conversions.ToLong(Information.Err().Number), Information.Erl(), "fOutlookAlert.BackgroundWorker1_ProgressChanged");
                ProjectData.ClearProjectError();
            }
        }

        private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted runs on the UI thread and reads neither e.Cancelled nor e.Error,
            // so a finished, cancelled or failed run all end with DialogResult OK.
            cmdCancel.Visible = false;
            BackgroundWorker1.Dispose();
            DialogResult = DialogResult.OK;
            Close();
        }

        private PictureBox _PictureBox1;
        internal PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }
    }
}
