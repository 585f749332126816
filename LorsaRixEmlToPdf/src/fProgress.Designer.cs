using System;
using System.Windows.Forms;

namespace LorsaRix.EmlToPdf
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class fProgress : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerStepThrough()]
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
            this.lblStatusInner.ForeColor = System.Drawing.Color.Black;
            this.lblStatusInner.Location = new System.Drawing.Point(12, 138);
            this.lblStatusInner.Name = "lblStatusInner";
            this.lblStatusInner.Size = new System.Drawing.Size(571, 31);
            this.lblStatusInner.TabIndex = 4;
            this.pb.Location = new System.Drawing.Point(12, 110);
            this.pb.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(571, 8);
            this.pb.TabIndex = 2;
            this.pb.Value = 50;
            this.cmdCancel.Image = (System.Drawing.Image)resources.GetObject("cmdCancel.Image");
            this.cmdCancel.Location = new System.Drawing.Point(456, 202);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(124, 34);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.BackgroundWorker1.WorkerReportsProgress = true;
            this.BackgroundWorker1.WorkerSupportsCancellation = true;
            this.lblStatusParent.BackColor = System.Drawing.Color.Transparent;
            this.lblStatusParent.ForeColor = System.Drawing.Color.Black;
            this.lblStatusParent.Location = new System.Drawing.Point(12, 69);
            this.lblStatusParent.Name = "lblStatusParent";
            this.lblStatusParent.Size = new System.Drawing.Size(571, 37);
            this.lblStatusParent.TabIndex = 1;
            this.lblStatusParent.Text = "Email 1 of 1";
            this.lblStatusParent.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.pb2.Location = new System.Drawing.Point(12, 124);
            this.pb2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pb2.Name = "pb2";
            this.pb2.Size = new System.Drawing.Size(571, 4);
            this.pb2.TabIndex = 3;
            this.lblPST.BackColor = System.Drawing.Color.Transparent;
            this.lblPST.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPST.ForeColor = System.Drawing.Color.Black;
            this.lblPST.Location = new System.Drawing.Point(65, 11);
            this.lblPST.Name = "lblPST";
            this.lblPST.Size = new System.Drawing.Size(515, 41);
            this.lblPST.TabIndex = 0;
            this.lblPST.Text = "Processing EML files to PDF...";
            this.lblPST.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.PictureBox1.BackColor = System.Drawing.Color.DarkGray;
            this.PictureBox1.Location = new System.Drawing.Point(2, 188);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(588, 1);
            this.PictureBox1.TabIndex = 65;
            this.PictureBox1.TabStop = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(595, 253);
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

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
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

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblStatusInner")]
        private Label _lblStatusInner;

        internal Label lblStatusInner
        {
            get
            {
                return _lblStatusInner;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblStatusInner = value;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("pb")]
        private ProgressBar _pb;

        internal ProgressBar pb
        {
            get
            {
                return _pb;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pb = value;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdCancel")]
        private Button _cmdCancel;

        internal Button cmdCancel
        {
            get
            {
                return _cmdCancel;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = cmdCancel_Click;
                var withEventsField = _cmdCancel;
                if (withEventsField != null)
                {
                    withEventsField.Click -= handler;
                }

                _cmdCancel = value;
                withEventsField = _cmdCancel;
                if (withEventsField != null)
                {
                    withEventsField.Click += handler;
                }
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("BackgroundWorker1")]
        private System.ComponentModel.BackgroundWorker _BackgroundWorker1;

        internal System.ComponentModel.BackgroundWorker BackgroundWorker1
        {
            get
            {
                return _BackgroundWorker1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.DoWorkEventHandler handler = BackgroundWorker1_DoWork;
                System.ComponentModel.ProgressChangedEventHandler handler1 = BackgroundWorker1_ProgressChanged;
                System.ComponentModel.RunWorkerCompletedEventHandler handler2 = BackgroundWorker1_RunWorkerCompleted;
                var withEventsField = _BackgroundWorker1;
                if (withEventsField != null)
                {
                    withEventsField.DoWork -= handler;
                    withEventsField.ProgressChanged -= handler1;
                    withEventsField.RunWorkerCompleted -= handler2;
                }

                _BackgroundWorker1 = value;
                withEventsField = _BackgroundWorker1;
                if (withEventsField != null)
                {
                    withEventsField.DoWork += handler;
                    withEventsField.ProgressChanged += handler1;
                    withEventsField.RunWorkerCompleted += handler2;
                }
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblStatusParent")]
        private Label _lblStatusParent;

        internal Label lblStatusParent
        {
            get
            {
                return _lblStatusParent;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblStatusParent = value;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("pb2")]
        private ProgressBar _pb2;

        internal ProgressBar pb2
        {
            get
            {
                return _pb2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pb2 = value;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblPST")]
        private Label _lblPST;

        internal Label lblPST
        {
            get
            {
                return _lblPST;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblPST = value;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("PictureBox1")]
        private PictureBox _PictureBox1;

        internal PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }
    }
}
