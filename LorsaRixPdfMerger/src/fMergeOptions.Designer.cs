using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
namespace LorsaRix.PdfMerger
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class fMergeOptions : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.ComboBox cboOptions
        {
            get
            {
                return withEventsField_cboOptions;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_cboOptions = value;
            }
        }

        private System.Windows.Forms.ComboBox withEventsField_cboOptions;
        internal System.Windows.Forms.Label lblPaperSize
        {
            get
            {
                return withEventsField_lblPaperSize;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_lblPaperSize = value;
            }
        }

        private System.Windows.Forms.Label withEventsField_lblPaperSize;
        internal System.Windows.Forms.Button cmdExit
        {
            get
            {
                return withEventsField_cmdExit;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (withEventsField_cmdExit != null)
                {
                    withEventsField_cmdExit.Click -= cmdExit_Click;
                }

                withEventsField_cmdExit = value;
                if (withEventsField_cmdExit != null)
                {
                    withEventsField_cmdExit.Click += cmdExit_Click;
                }
            }
        }

        private System.Windows.Forms.Button withEventsField_cmdExit;
        internal System.Windows.Forms.Button cmdSave
        {
            get
            {
                return withEventsField_cmdSave;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (withEventsField_cmdSave != null)
                {
                    withEventsField_cmdSave.Click -= cmdSave_Click;
                }

                withEventsField_cmdSave = value;
                if (withEventsField_cmdSave != null)
                {
                    withEventsField_cmdSave.Click += cmdSave_Click;
                }
            }
        }

        private System.Windows.Forms.Button withEventsField_cmdSave;
        internal System.Windows.Forms.Label lblFile
        {
            get
            {
                return withEventsField_lblFile;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_lblFile = value;
            }
        }

        private System.Windows.Forms.Label withEventsField_lblFile;
        internal System.Windows.Forms.PictureBox PictureBox1
        {
            get
            {
                return withEventsField_PictureBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_PictureBox1 = value;
            }
        }

        private System.Windows.Forms.PictureBox withEventsField_PictureBox1;
        internal System.Windows.Forms.Label lblWarning
        {
            get
            {
                return withEventsField_lblWarning;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_lblWarning = value;
            }
        }

        private System.Windows.Forms.Label withEventsField_lblWarning;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(fMergeOptions));
            cboOptions = new ComboBox();
            lblPaperSize = new Label();
            cmdExit = new Button();
            cmdSave = new Button();
            lblFile = new Label();
            PictureBox1 = new PictureBox();
            lblWarning = new Label();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // cboOptions
            // 
            cboOptions.DropDownStyle = ComboBoxStyle.DropDownList;
            cboOptions.FormattingEnabled = true;
            cboOptions.Location = new Point(155, 73);
            cboOptions.Name = "cboOptions";
            cboOptions.Size = new Size(250, 21);
            cboOptions.TabIndex = 2;
            // 
            // lblPaperSize
            // 
            lblPaperSize.AutoSize = true;
            lblPaperSize.Location = new Point(82, 76);
            lblPaperSize.Name = "lblPaperSize";
            lblPaperSize.Size = new Size(67, 13);
            lblPaperSize.TabIndex = 1;
            lblPaperSize.Text = "Insert Option";
            // 
            // cmdExit
            // 
            cmdExit.Location = new Point(412, 172);
            cmdExit.Name = "cmdExit";
            cmdExit.Size = new Size(103, 32);
            cmdExit.TabIndex = 5;
            cmdExit.Text = "E&xit";
            cmdExit.UseVisualStyleBackColor = true;
            // 
            // cmdSave
            // 
            cmdSave.Image = (Image)resources.GetObject("cmdSave.Image");
            cmdSave.ImageAlign = ContentAlignment.MiddleRight;
            cmdSave.Location = new Point(293, 172);
            cmdSave.Name = "cmdSave";
            cmdSave.Size = new Size(113, 32);
            cmdSave.TabIndex = 4;
            cmdSave.Text = "OK";
            cmdSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdSave.UseVisualStyleBackColor = true;
            // 
            // lblFile
            // 
            lblFile.BackColor = SystemColors.ButtonFace;
            lblFile.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblFile.Location = new Point(19, 9);
            lblFile.Name = "lblFile";
            lblFile.Size = new Size(496, 56);
            lblFile.TabIndex = 0;
            lblFile.Text = "Choose how the selected files should appear in the merged PDF file";
            lblFile.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // PictureBox1
            // 
            PictureBox1.BackColor = Color.DarkGray;
            PictureBox1.Location = new Point(0, 121);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(588, 1);
            PictureBox1.TabIndex = 66;
            PictureBox1.TabStop = false;
            // 
            // lblWarning
            // 
            lblWarning.BackColor = SystemColors.ButtonFace;
            lblWarning.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblWarning.ForeColor = Color.Red;
            lblWarning.Location = new Point(12, 132);
            lblWarning.Name = "lblWarning";
            lblWarning.Size = new Size(512, 37);
            lblWarning.TabIndex = 3;
            lblWarning.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // fMergeOptions
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(527, 216);
            Controls.Add(lblWarning);
            Controls.Add(PictureBox1);
            Controls.Add(lblFile);
            Controls.Add(cmdExit);
            Controls.Add(cmdSave);
            Controls.Add(cboOptions);
            Controls.Add(lblPaperSize);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fMergeOptions";
            StartPosition = FormStartPosition.CenterParent;
            Text = "PDF File Insert Option";
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
