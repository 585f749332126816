/*
 * Shows a fixed dialog tracking a batch conversion that runs on a BackgroundWorker. On Load the
 * form moves itself to the bottom-right of the screen's working area and starts the worker. DoWork
 * picks a routine in mMain from mGlobal.WorkMode, passing the worker and event args by reference,
 * plus the SQL field in PST mode. Progress reports carrying a ControlWithText state are routed to
 * one of three levels of bars and labels. Cancel requests cancellation and closes the form,
 * completion sets DialogResult to OK and closes it, and exceptions in the handlers go to
 * mErrorHandling.subGlobalErrorHandler instead of propagating.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using LorsaRix.PstToEmlHelper;
namespace LorsaRix.PstToEml;

[DesignerGenerated()]
public class fProgress : System.Windows.Forms.Form
{
    // Form overrides dispose to clean up the component list.
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        // The try/finally makes sure base.Dispose still runs if disposing the component container
        // throws.
        try
        {
            // InitializeComponent never assigns components, so it stays null here and this check
            // keeps Dispose from throwing on it.
            if (disposing && components is object)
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
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(fProgress));
        lblStatusInner = new System.Windows.Forms.Label();
        pb = new System.Windows.Forms.ProgressBar();
        cmdCancel = new System.Windows.Forms.Button();
        BackgroundWorker1 = new System.ComponentModel.BackgroundWorker();
        lblStatusParent = new System.Windows.Forms.Label();
        pb2 = new System.Windows.Forms.ProgressBar();
        pbOverall = new System.Windows.Forms.ProgressBar();
        lblStatusOverall = new System.Windows.Forms.Label();
        lblPST = new System.Windows.Forms.Label();
        PictureBox1 = new System.Windows.Forms.PictureBox();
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
        pb.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        pb.Name = "pb";
        pb.Size = new System.Drawing.Size(571, 8);
        pb.TabIndex = 4;
        pb.Value = 50;
        // 
        // cmdCancel
        // 
        cmdCancel.Image = (System.Drawing.Image)resources.GetObject("cmdCancel.Image");
        cmdCancel.Location = new System.Drawing.Point(456, 264);
        cmdCancel.Name = "cmdCancel";
        cmdCancel.Size = new System.Drawing.Size(124, 34);
        cmdCancel.TabIndex = 7;
        cmdCancel.Text = "Cancel";
        cmdCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        cmdCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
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
        pb2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        pb2.Name = "pb2";
        pb2.Size = new System.Drawing.Size(571, 4);
        pb2.TabIndex = 5;
        // 
        // pbOverall
        // 
        pbOverall.Location = new System.Drawing.Point(12, 113);
        pbOverall.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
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
        lblPST.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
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
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
        BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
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
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "fProgress";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "Please wait... Processing";
        TopMost = true;
        ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
        ResumeLayout(false);
    }

    /// <summary>
    /// Plain wrapper over its backing field; the Synchronized attribute makes the setter lock on
    /// this form instance, as in the other control properties.
    /// </summary>
    internal System.Windows.Forms.Label lblStatusInner
    {
        get
        {
            return withEventsField_lblStatusInner;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            withEventsField_lblStatusInner = value;
        }
    }

    internal System.Windows.Forms.ProgressBar pb
    {
        get
        {
            return withEventsField_pb;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            withEventsField_pb = value;
        }
    }

    /// <summary>
    /// The setter unhooks cmdCancel_Click from the previous button and hooks it to the new one, so
    /// the assignment in InitializeComponent is what wires the Cancel click.
    /// </summary>
    internal System.Windows.Forms.Button cmdCancel
    {
        get
        {
            return _cmdCancel;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value_Click = cmdCancel_Click;
            var withEventsField__cmdCancel = _cmdCancel;
            if (withEventsField__cmdCancel is object)
            {
                withEventsField__cmdCancel.Click -= value_Click;
            }

            _cmdCancel = value;
            withEventsField__cmdCancel = _cmdCancel;
            if (withEventsField__cmdCancel is object)
            {
                withEventsField__cmdCancel.Click += value_Click;
            }
        }
    }

    /// <summary>
    /// Each assignment detaches DoWork, ProgressChanged and RunWorkerCompleted from the old worker
    /// and attaches them to the new one, so the handlers always follow whichever worker the
    /// property holds.
    /// </summary>
    internal System.ComponentModel.BackgroundWorker BackgroundWorker1
    {
        get
        {
            return _BackgroundWorker1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            System.ComponentModel.DoWorkEventHandler value_DoWork = BackgroundWorker1_DoWork;
            System.ComponentModel.ProgressChangedEventHandler value_ProgressChanged = BackgroundWorker1_ProgressChanged;
            System.ComponentModel.RunWorkerCompletedEventHandler value_RunWorkerCompleted = BackgroundWorker1_RunWorkerCompleted;
            var withEventsField__BackgroundWorker1 = _BackgroundWorker1;
            if (withEventsField__BackgroundWorker1 is object)
            {
                withEventsField__BackgroundWorker1.DoWork -= value_DoWork;
                withEventsField__BackgroundWorker1.ProgressChanged -= value_ProgressChanged;
                withEventsField__BackgroundWorker1.RunWorkerCompleted -= value_RunWorkerCompleted;
            }

            _BackgroundWorker1 = value;
            withEventsField__BackgroundWorker1 = _BackgroundWorker1;
            if (withEventsField__BackgroundWorker1 is object)
            {
                withEventsField__BackgroundWorker1.DoWork += value_DoWork;
                withEventsField__BackgroundWorker1.ProgressChanged += value_ProgressChanged;
                withEventsField__BackgroundWorker1.RunWorkerCompleted += value_RunWorkerCompleted;
            }
        }
    }

    internal System.Windows.Forms.Label lblStatusParent
    {
        get
        {
            return withEventsField_lblStatusParent;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            withEventsField_lblStatusParent = value;
        }
    }

    internal System.Windows.Forms.ProgressBar pb2
    {
        get
        {
            return withEventsField_pb2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            withEventsField_pb2 = value;
        }
    }

    internal System.Windows.Forms.ProgressBar pbOverall
    {
        get
        {
            return withEventsField_pbOverall;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            withEventsField_pbOverall = value;
        }
    }

    internal System.Windows.Forms.Label lblStatusOverall
    {
        get
        {
            return withEventsField_lblStatusOverall;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            withEventsField_lblStatusOverall = value;
        }
    }

    internal System.Windows.Forms.Label lblPST
    {
        get
        {
            return withEventsField_lblPST;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            withEventsField_lblPST = value;
        }
    }

    internal System.Windows.Forms.PictureBox PictureBox1
    {
        get
        {
            return withEventsField_PictureBox1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            withEventsField_PictureBox1 = value;
        }
    }

    /// <summary>
    /// Load is subscribed before InitializeComponent, and Load starts the worker, so anything the
    /// work needs, such as SQL, must be set before the form is shown.
    /// </summary>
    public fProgress() : base()
    {
        Load += fOutlookAlert_Load;
        // Starting from an empty string means DoWork never passes null to ProcessPstToMsgs when
        // the caller leaves SQL unset.
        SQL = "";
        InitializeComponent();
    }
    private System.Windows.Forms.Button _cmdCancel;
    private System.ComponentModel.BackgroundWorker _BackgroundWorker1;
    /// <summary>
    /// Read only in PST-to-emails mode, where it is handed unchanged to mMain.ProcessPstToMsgs.
    /// </summary>
    public string SQL;
    private System.Windows.Forms.Label withEventsField_lblStatusInner;
    private System.Windows.Forms.ProgressBar withEventsField_pb;
    private System.Windows.Forms.Label withEventsField_lblStatusParent;
    private System.Windows.Forms.ProgressBar withEventsField_pb2;
    private System.Windows.Forms.ProgressBar withEventsField_pbOverall;
    private System.Windows.Forms.Label withEventsField_lblStatusOverall;
    private System.Windows.Forms.Label withEventsField_lblPST;
    private System.Windows.Forms.PictureBox withEventsField_PictureBox1;

    /// <summary>
    /// Runs on a thread-pool thread, so controls are updated only through ProgressChanged, never
    /// from here.
    /// </summary>
    private void BackgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        try
        {
            ProjectData.ClearProjectError();
            // Any other mode does nothing, so the worker completes at once and the form closes
            // with DialogResult OK.
            switch (mGlobal.WorkMode)
            {
                case mGlobal.eBatchMode.BatchMode_PSTsToEmails:
                    {
                        // A property cannot be passed by ref, so a local copy is passed and
                        // written back afterwards; the write-back runs the setter, which removes
                        // and re-adds the three handlers, leaving one subscription each if the
                        // worker is unchanged and wiring a new one if the routine replaced it.
                        var withEventsField_BackgroundWorker1 = BackgroundWorker1;
                        mMain.ProcessPstToMsgs(ref withEventsField_BackgroundWorker1, ref e, SQL);
                        BackgroundWorker1 = withEventsField_BackgroundWorker1;
                        break;
                    }

                case mGlobal.eBatchMode.BatchMode_EmailsToMsgs:
                    {
                        var withEventsField_BackgroundWorker1 = BackgroundWorker1;
                        mMain.ProcesEmailsToMsgs(ref withEventsField_BackgroundWorker1, ref e);
                        BackgroundWorker1 = withEventsField_BackgroundWorker1;
                        break;
                    }

                default:
                    {
                        break;
                    }
            }
        }
        catch (Exception ex)
        {
            // Because the exception is logged and swallowed here, RunWorkerCompleted sees no error
            // and the form still closes with OK.
            ProjectData.SetProjectError(ex);
            mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, Information.Erl(), "fOutlookAlert.BackgroundWorker1_DoWork");
            ProjectData.ClearProjectError();
        }
    }

    private void cmdCancel_Click(object sender, EventArgs e)
    {
        // CancelAsync only sets CancellationPending; the work stops only if the running routine
        // checks it, and the form closes without waiting for it.
        BackgroundWorker1.CancelAsync();
        BackgroundWorker1.Dispose();
        Close();
    }

    private void fOutlookAlert_Load(object sender, EventArgs e)
    {
        try
        {
            ProjectData.ClearProjectError();
            // Overrides the CenterScreen start position. For a 1920 by 1040 working area and a 611
            // by 373 form the location is (1309, 667); the checked subtraction throws on overflow,
            // and that is logged below like any other failure.
            SetDesktopLocation(checked(My.MyProject.Computer.Screen.WorkingArea.Width - Width), checked(My.MyProject.Computer.Screen.WorkingArea.Height - Height));
            BackgroundWorker1.RunWorkerAsync();
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, Information.Erl(), "fOutlookAlert.fOutlookAlert_Load");
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Raised on the UI thread because the worker was started from Load; reports whose UserState is
    /// not a ControlWithText are ignored.
    /// </summary>
    private void BackgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
        try
        {
            ProjectData.ClearProjectError();
            if (e.UserState is mFileHandling.ControlWithText)
            {
                mFileHandling.ControlWithText cwt = (mFileHandling.ControlWithText)e.UserState;
                switch (cwt.InnerProgressBar)
                {
                    case mFileHandling.ControlWithText.eStatusBar.ProgressBarOverall:
                        {
                            // Maximum is set before Value because a Value outside Minimum to
                            // Maximum throws. ProgressPercentage is used as a raw count here, so a
                            // report of 37 with Maximum 120 fills the bar about 31 percent.
                            pbOverall.Maximum = cwt.Maximum;
                            pbOverall.Value = e.ProgressPercentage;
                            lblStatusOverall.Text = cwt.Text;
                            lblPST.Text = cwt.PstName;
                            break;
                        }

                    // A parent-level report hides the child bar and label; they reappear only on
                    // the next child-level report.
                    case mFileHandling.ControlWithText.eStatusBar.ProgressBarParent:
                        {
                            pb.Maximum = cwt.Maximum;
                            pb.Value = e.ProgressPercentage;
                            pb2.Visible = false;
                            lblStatusInner.Visible = false;
                            lblStatusParent.Text = cwt.Text;
                            // In emails-to-msgs mode the overall bar is hidden and the overall
                            // label is reused for the email name. Once hidden, neither is made
                            // visible again by this form, and lblPST keeps its old text when
                            // PstName is empty.
                            if (mGlobal.WorkMode == mGlobal.eBatchMode.BatchMode_EmailsToMsgs)
                            {
                                if (!string.IsNullOrEmpty(cwt.PstName))
                                {
                                    lblPST.Text = cwt.PstName;
                                }

                                if (!string.IsNullOrEmpty(cwt.EmailName))
                                {
                                    lblStatusOverall.Text = cwt.EmailName;
                                }
                                else
                                {
                                    lblStatusOverall.Visible = false;
                                }

                                pbOverall.Visible = false;
                            }

                            break;
                        }

                    // Visible is set before Value and the label is shown together with it, so each
                    // child report shows again what the last parent report hid.
                    case mFileHandling.ControlWithText.eStatusBar.ProgressBarChild:
                        {
                            pb2.Maximum = cwt.Maximum;
                            pb2.Visible = true;
                            pb2.Value = e.ProgressPercentage;
                            lblStatusInner.Text = cwt.Text;
                            lblStatusInner.Visible = true;
                            break;
                        }
                }
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, Information.Erl(), "fOutlookAlert.BackgroundWorker1_ProgressChanged");
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Runs after DoWork returns whether it finished, was cancelled or failed; e.Cancelled and
    /// e.Error are not read, so the result is always OK. Hiding Cancel first keeps it from being
    /// clicked while the form closes.
    /// </summary>
    private void BackgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        cmdCancel.Visible = false;
        BackgroundWorker1.Dispose();
        DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
    }
}
