namespace LorsaRix.MsgToPdfHelper
{
    partial class frmFilters
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblKeywords = new System.Windows.Forms.Label();
            this.tbKeywords = new System.Windows.Forms.TextBox();
            this.lblIn = new System.Windows.Forms.Label();
            this.cmbIn = new System.Windows.Forms.ComboBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.tbFrom = new System.Windows.Forms.TextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.tbTo = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.cmbTime = new System.Windows.Forms.ComboBox();
            this.cmbTimeValue = new System.Windows.Forms.ComboBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdRemoveFilter = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblKeywords
            // 
            this.lblKeywords.Location = new System.Drawing.Point(12, 15);
            this.lblKeywords.Name = "lblKeywords";
            this.lblKeywords.Size = new System.Drawing.Size(90, 20);
            this.lblKeywords.Text = "Keywords:";
            // 
            // tbKeywords
            // 
            this.tbKeywords.Location = new System.Drawing.Point(108, 12);
            this.tbKeywords.Name = "tbKeywords";
            this.tbKeywords.Size = new System.Drawing.Size(170, 20);
            this.tbKeywords.TabIndex = 0;
            // 
            // lblIn
            // 
            this.lblIn.Location = new System.Drawing.Point(284, 15);
            this.lblIn.Name = "lblIn";
            this.lblIn.Size = new System.Drawing.Size(24, 20);
            this.lblIn.Text = "in";
            // 
            // cmbIn
            // 
            this.cmbIn.Location = new System.Drawing.Point(312, 12);
            this.cmbIn.Name = "cmbIn";
            this.cmbIn.Size = new System.Drawing.Size(130, 20);
            this.cmbIn.TabIndex = 1;
            this.cmbIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(12, 44);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(90, 20);
            this.lblFrom.Text = "From:";
            // 
            // tbFrom
            // 
            this.tbFrom.Location = new System.Drawing.Point(108, 41);
            this.tbFrom.Name = "tbFrom";
            this.tbFrom.Size = new System.Drawing.Size(334, 20);
            this.tbFrom.TabIndex = 2;
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(12, 73);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(90, 20);
            this.lblTo.Text = "To:";
            // 
            // tbTo
            // 
            this.tbTo.Location = new System.Drawing.Point(108, 70);
            this.tbTo.Name = "tbTo";
            this.tbTo.Size = new System.Drawing.Size(334, 20);
            this.tbTo.TabIndex = 3;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(12, 102);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(90, 20);
            this.lblTime.Text = "Date:";
            // 
            // cmbTime
            // 
            this.cmbTime.Location = new System.Drawing.Point(108, 99);
            this.cmbTime.Name = "cmbTime";
            this.cmbTime.Size = new System.Drawing.Size(160, 20);
            this.cmbTime.TabIndex = 4;
            this.cmbTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cmbTimeValue
            // 
            this.cmbTimeValue.Location = new System.Drawing.Point(282, 99);
            this.cmbTimeValue.Name = "cmbTimeValue";
            this.cmbTimeValue.Size = new System.Drawing.Size(160, 20);
            this.cmbTimeValue.TabIndex = 5;
            this.cmbTimeValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeValue.SelectedIndexChanged += new System.EventHandler(this.cmbTimeValue_SelectedIndexChanged);
            // 
            // lblStart
            // 
            this.lblStart.Location = new System.Drawing.Point(12, 131);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(90, 20);
            this.lblStart.Text = "From date:";
            // 
            // dtStart
            // 
            this.dtStart.Location = new System.Drawing.Point(108, 128);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(160, 20);
            this.dtStart.TabIndex = 6;
            this.dtStart.Enabled = false;
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblEnd
            // 
            this.lblEnd.Location = new System.Drawing.Point(12, 160);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(90, 20);
            this.lblEnd.Text = "To date:";
            // 
            // dtEnd
            // 
            this.dtEnd.Location = new System.Drawing.Point(108, 157);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(160, 20);
            this.dtEnd.TabIndex = 7;
            this.dtEnd.Enabled = false;
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(132, 194);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(100, 27);
            this.cmdOK.TabIndex = 8;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdRemoveFilter
            // 
            this.cmdRemoveFilter.Location = new System.Drawing.Point(238, 194);
            this.cmdRemoveFilter.Name = "cmdRemoveFilter";
            this.cmdRemoveFilter.Size = new System.Drawing.Size(100, 27);
            this.cmdRemoveFilter.TabIndex = 9;
            this.cmdRemoveFilter.Text = "Remove Filter";
            this.cmdRemoveFilter.UseVisualStyleBackColor = true;
            this.cmdRemoveFilter.Click += new System.EventHandler(this.cmdRemoveFilter_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(344, 194);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(100, 27);
            this.cmdCancel.TabIndex = 10;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmFilters
            // 
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(456, 233);
            this.Controls.Add(this.lblKeywords);
            this.Controls.Add(this.tbKeywords);
            this.Controls.Add(this.lblIn);
            this.Controls.Add(this.cmbIn);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.tbFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.tbTo);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.cmbTime);
            this.Controls.Add(this.cmbTimeValue);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.dtStart);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.dtEnd);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdRemoveFilter);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFilters";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblKeywords;
        public System.Windows.Forms.TextBox tbKeywords;
        private System.Windows.Forms.Label lblIn;
        public System.Windows.Forms.ComboBox cmbIn;
        private System.Windows.Forms.Label lblFrom;
        public System.Windows.Forms.TextBox tbFrom;
        private System.Windows.Forms.Label lblTo;
        public System.Windows.Forms.TextBox tbTo;
        private System.Windows.Forms.Label lblTime;
        public System.Windows.Forms.ComboBox cmbTime;
        public System.Windows.Forms.ComboBox cmbTimeValue;
        private System.Windows.Forms.Label lblStart;
        public System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.Label lblEnd;
        public System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdRemoveFilter;
        private System.Windows.Forms.Button cmdCancel;
    }
}
