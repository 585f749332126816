using Microsoft.VisualBasic.CompilerServices;
namespace LorsaRix.OLAP.Manager
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmNewCalculatedMember : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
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
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblTitle = new System.Windows.Forms.Label();
            txtCaption = new System.Windows.Forms.TextBox();
            lblServerAzure = new System.Windows.Forms.Label();
            cboThird = new System.Windows.Forms.ComboBox();
            cboSecond = new System.Windows.Forms.ComboBox();
            cboOperator1 = new System.Windows.Forms.ComboBox();
            cboFirst = new System.Windows.Forms.ComboBox();
            Label1 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            Label4 = new System.Windows.Forms.Label();
            Label5 = new System.Windows.Forms.Label();
            Label6 = new System.Windows.Forms.Label();
            Label8 = new System.Windows.Forms.Label();
            cboOperator2 = new System.Windows.Forms.ComboBox();
            Label10 = new System.Windows.Forms.Label();
            Label7 = new System.Windows.Forms.Label();
            Label9 = new System.Windows.Forms.Label();
            optPrecedence1 = new System.Windows.Forms.RadioButton();
            optPrecedence2 = new System.Windows.Forms.RadioButton();
            lblWarning = new System.Windows.Forms.Label();
            Label12 = new System.Windows.Forms.Label();
            cmdCancel = new System.Windows.Forms.Button();
            cmdAdd = new System.Windows.Forms.Button();
            txtView = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.Font = new System.Drawing.Font("Tahoma", 11.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            lblTitle.ForeColor = System.Drawing.Color.Gray;
            lblTitle.Location = new System.Drawing.Point(12, 9);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(273, 20);
            lblTitle.TabIndex = 19;
            lblTitle.Text = "New Calculated Field";
            // 
            // txtCaption
            // 
            txtCaption.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            txtCaption.Location = new System.Drawing.Point(12, 64);
            txtCaption.Name = "txtCaption";
            txtCaption.Size = new System.Drawing.Size(229, 21);
            txtCaption.TabIndex = 18;
            // 
            // lblServerAzure
            // 
            lblServerAzure.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            lblServerAzure.Location = new System.Drawing.Point(12, 43);
            lblServerAzure.Name = "lblServerAzure";
            lblServerAzure.Size = new System.Drawing.Size(273, 18);
            lblServerAzure.TabIndex = 17;
            lblServerAzure.Text = "Give a caption for this calculated member ";
            lblServerAzure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboThird
            // 
            cboThird.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboThird.FormattingEnabled = true;
            cboThird.Location = new System.Drawing.Point(620, 123);
            cboThird.Name = "cboThird";
            cboThird.Size = new System.Drawing.Size(173, 21);
            cboThird.TabIndex = 27;
            // 
            // cboSecond
            // 
            cboSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSecond.FormattingEnabled = true;
            cboSecond.Location = new System.Drawing.Point(316, 123);
            cboSecond.Name = "cboSecond";
            cboSecond.Size = new System.Drawing.Size(173, 21);
            cboSecond.TabIndex = 26;
            // 
            // cboOperator1
            // 
            cboOperator1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOperator1.FormattingEnabled = true;
            cboOperator1.Location = new System.Drawing.Point(191, 123);
            cboOperator1.Name = "cboOperator1";
            cboOperator1.Size = new System.Drawing.Size(119, 21);
            cboOperator1.TabIndex = 25;
            // 
            // cboFirst
            // 
            cboFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboFirst.FormattingEnabled = true;
            cboFirst.Location = new System.Drawing.Point(12, 123);
            cboFirst.Name = "cboFirst";
            cboFirst.Size = new System.Drawing.Size(173, 21);
            cboFirst.TabIndex = 24;
            // 
            // Label1
            // 
            Label1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label1.Location = new System.Drawing.Point(12, 102);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(91, 18);
            Label1.TabIndex = 29;
            Label1.Text = "Select 1st field";
            Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label2
            // 
            Label2.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label2.ForeColor = System.Drawing.Color.Red;
            Label2.Location = new System.Drawing.Point(86, 102);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(28, 18);
            Label2.TabIndex = 30;
            Label2.Text = "*";
            Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label3
            // 
            Label3.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label3.ForeColor = System.Drawing.Color.Red;
            Label3.Location = new System.Drawing.Point(241, 102);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(28, 18);
            Label3.TabIndex = 32;
            Label3.Text = "*";
            Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label4
            // 
            Label4.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label4.Location = new System.Drawing.Point(188, 102);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(53, 18);
            Label4.TabIndex = 31;
            Label4.Text = "operator";
            Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label5
            // 
            Label5.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label5.ForeColor = System.Drawing.Color.Red;
            Label5.Location = new System.Drawing.Point(393, 102);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(28, 18);
            Label5.TabIndex = 34;
            Label5.Text = "*";
            Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label6
            // 
            Label6.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label6.Location = new System.Drawing.Point(313, 102);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(91, 18);
            Label6.TabIndex = 33;
            Label6.Text = "Select 2nd field";
            Label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label8
            // 
            Label8.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label8.Location = new System.Drawing.Point(492, 102);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(53, 18);
            Label8.TabIndex = 36;
            Label8.Text = "operator";
            Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboOperator2
            // 
            cboOperator2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOperator2.FormattingEnabled = true;
            cboOperator2.Location = new System.Drawing.Point(495, 123);
            cboOperator2.Name = "cboOperator2";
            cboOperator2.Size = new System.Drawing.Size(119, 21);
            cboOperator2.TabIndex = 35;
            // 
            // Label10
            // 
            Label10.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label10.Location = new System.Drawing.Point(617, 102);
            Label10.Name = "Label10";
            Label10.Size = new System.Drawing.Size(91, 18);
            Label10.TabIndex = 38;
            Label10.Text = "Select 3rd field";
            Label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label7
            // 
            Label7.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label7.ForeColor = System.Drawing.Color.Red;
            Label7.Location = new System.Drawing.Point(9, 175);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(28, 18);
            Label7.TabIndex = 39;
            Label7.Text = "*";
            Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label9
            // 
            Label9.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label9.Location = new System.Drawing.Point(23, 175);
            Label9.Name = "Label9";
            Label9.Size = new System.Drawing.Size(91, 18);
            Label9.TabIndex = 40;
            Label9.Text = "Required fields";
            Label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // optPrecedence1
            // 
            optPrecedence1.AutoSize = true;
            optPrecedence1.Checked = true;
            optPrecedence1.Location = new System.Drawing.Point(191, 150);
            optPrecedence1.Name = "optPrecedence1";
            optPrecedence1.Size = new System.Drawing.Size(100, 17);
            optPrecedence1.TabIndex = 41;
            optPrecedence1.TabStop = true;
            optPrecedence1.Text = "1st Precedence";
            optPrecedence1.UseVisualStyleBackColor = true;
            // 
            // optPrecedence2
            // 
            optPrecedence2.AutoSize = true;
            optPrecedence2.Location = new System.Drawing.Point(495, 150);
            optPrecedence2.Name = "optPrecedence2";
            optPrecedence2.Size = new System.Drawing.Size(100, 17);
            optPrecedence2.TabIndex = 42;
            optPrecedence2.Text = "2nd Precedence";
            optPrecedence2.UseVisualStyleBackColor = true;
            // 
            // lblWarning
            // 
            lblWarning.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            lblWarning.ForeColor = System.Drawing.Color.Red;
            lblWarning.Location = new System.Drawing.Point(9, 209);
            lblWarning.Name = "lblWarning";
            lblWarning.Size = new System.Drawing.Size(500, 66);
            lblWarning.TabIndex = 43;
            lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label12
            // 
            Label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            Label12.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label12.Location = new System.Drawing.Point(-5, 202);
            Label12.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            Label12.Name = "Label12";
            Label12.Size = new System.Drawing.Size(800, 1);
            Label12.TabIndex = 46;
            Label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdCancel
            // 
            cmdCancel.Location = new System.Drawing.Point(652, 218);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(131, 28);
            cmdCancel.TabIndex = 45;
            cmdCancel.Text = "Cancel";
            cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdAdd
            // 
            cmdAdd.Location = new System.Drawing.Point(515, 218);
            cmdAdd.Name = "cmdAdd";
            cmdAdd.Size = new System.Drawing.Size(131, 28);
            cmdAdd.TabIndex = 44;
            cmdAdd.Text = "Add";
            cmdAdd.UseVisualStyleBackColor = true;
            // 
            // txtView
            // 
            txtView.BackColor = System.Drawing.SystemColors.ButtonFace;
            txtView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtView.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            txtView.ForeColor = System.Drawing.Color.Blue;
            txtView.Location = new System.Drawing.Point(244, 67);
            txtView.Name = "txtView";
            txtView.ReadOnly = true;
            txtView.Size = new System.Drawing.Size(549, 14);
            txtView.TabIndex = 47;
            // 
            // frmNewCalculatedMember
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(796, 284);
            Controls.Add(txtView);
            Controls.Add(Label12);
            Controls.Add(cmdCancel);
            Controls.Add(cmdAdd);
            Controls.Add(lblWarning);
            Controls.Add(optPrecedence2);
            Controls.Add(optPrecedence1);
            Controls.Add(Label9);
            Controls.Add(Label7);
            Controls.Add(Label10);
            Controls.Add(Label8);
            Controls.Add(cboOperator2);
            Controls.Add(Label5);
            Controls.Add(Label6);
            Controls.Add(Label3);
            Controls.Add(Label4);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(cboThird);
            Controls.Add(cboSecond);
            Controls.Add(cboOperator1);
            Controls.Add(cboFirst);
            Controls.Add(lblTitle);
            Controls.Add(txtCaption);
            Controls.Add(lblServerAzure);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmNewCalculatedMember";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Add new calculated member";
            ResumeLayout(false);
            PerformLayout();
        }



        internal System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.TextBox txtCaption;
        internal System.Windows.Forms.Label lblServerAzure;
        private System.Windows.Forms.ComboBox _cboThird;

        internal System.Windows.Forms.ComboBox cboThird
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboThird;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = cboThird_SelectedIndexChanged;
                if (_cboThird != null)
                {
                    _cboThird.SelectedIndexChanged -= eventHandler;
                }

                _cboThird = value;
                if (_cboThird != null)
                {
                    _cboThird.SelectedIndexChanged += eventHandler;
                }
            }
        }

        private System.Windows.Forms.ComboBox _cboSecond;

        internal System.Windows.Forms.ComboBox cboSecond
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboSecond;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = cboSecond_SelectedIndexChanged;
                if (_cboSecond != null)
                {
                    _cboSecond.SelectedIndexChanged -= eventHandler;
                }

                _cboSecond = value;
                if (_cboSecond != null)
                {
                    _cboSecond.SelectedIndexChanged += eventHandler;
                }
            }
        }

        private System.Windows.Forms.ComboBox _cboOperator1;

        internal System.Windows.Forms.ComboBox cboOperator1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboOperator1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = cboOperator1_SelectedIndexChanged;
                if (_cboOperator1 != null)
                {
                    _cboOperator1.SelectedIndexChanged -= eventHandler;
                }

                _cboOperator1 = value;
                if (_cboOperator1 != null)
                {
                    _cboOperator1.SelectedIndexChanged += eventHandler;
                }
            }
        }

        private System.Windows.Forms.ComboBox _cboFirst;

        internal System.Windows.Forms.ComboBox cboFirst
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboFirst;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = cboFirst_SelectedIndexChanged;
                if (_cboFirst != null)
                {
                    _cboFirst.SelectedIndexChanged -= eventHandler;
                }

                _cboFirst = value;
                if (_cboFirst != null)
                {
                    _cboFirst.SelectedIndexChanged += eventHandler;
                }
            }
        }

        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label Label8;
        private System.Windows.Forms.ComboBox _cboOperator2;

        internal System.Windows.Forms.ComboBox cboOperator2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboOperator2;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = cboOperator2_SelectedIndexChanged;
                if (_cboOperator2 != null)
                {
                    _cboOperator2.SelectedIndexChanged -= eventHandler;
                }

                _cboOperator2 = value;
                if (_cboOperator2 != null)
                {
                    _cboOperator2.SelectedIndexChanged += eventHandler;
                }
            }
        }

        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label Label9;
        private System.Windows.Forms.RadioButton _optPrecedence1;

        internal System.Windows.Forms.RadioButton optPrecedence1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _optPrecedence1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = optPrecedence1_CheckedChanged;
                if (_optPrecedence1 != null)
                {
                    _optPrecedence1.CheckedChanged -= eventHandler;
                }

                _optPrecedence1 = value;
                if (_optPrecedence1 != null)
                {
                    _optPrecedence1.CheckedChanged += eventHandler;
                }
            }
        }

        private System.Windows.Forms.RadioButton _optPrecedence2;

        internal System.Windows.Forms.RadioButton optPrecedence2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _optPrecedence2;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = optPrecedence2_CheckedChanged;
                if (_optPrecedence2 != null)
                {
                    _optPrecedence2.CheckedChanged -= eventHandler;
                }

                _optPrecedence2 = value;
                if (_optPrecedence2 != null)
                {
                    _optPrecedence2.CheckedChanged += eventHandler;
                }
            }
        }

        internal System.Windows.Forms.Label lblWarning;
        internal System.Windows.Forms.Label Label12;
        private System.Windows.Forms.Button _cmdCancel;

        internal System.Windows.Forms.Button cmdCancel
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cmdCancel;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = cmdCancel_Click;
                if (_cmdCancel != null)
                {
                    _cmdCancel.Click -= eventHandler;
                }

                _cmdCancel = value;
                if (_cmdCancel != null)
                {
                    _cmdCancel.Click += eventHandler;
                }
            }
        }

        private System.Windows.Forms.Button _cmdAdd;

        internal System.Windows.Forms.Button cmdAdd
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cmdAdd;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = cmdAdd_Click;
                if (_cmdAdd != null)
                {
                    _cmdAdd.Click -= eventHandler;
                }

                _cmdAdd = value;
                if (_cmdAdd != null)
                {
                    _cmdAdd.Click += eventHandler;
                }
            }
        }

        internal System.Windows.Forms.TextBox txtView;
    }
}
