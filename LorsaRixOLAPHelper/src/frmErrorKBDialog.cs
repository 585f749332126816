/*
 * Shows a fixed-size error dialog with read-only suggestion text, a small browser area and build
 * and application labels. Assigning the two buttons through their properties in
 * InitializeComponent hooks their Click handlers: Exit closes the form, and Open KB passes the
 * public KB_URL field to mFileHandling.ExecuteShell, so callers set KB_URL before the user clicks.
 */
using System;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Helper
{
    /// <summary>
    /// Error encountered when performing an action.
    /// Possible Knowledge Base link would be returned.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmErrorKBDialog : Form
    {
        // Form overrides dispose to clean up the component list.

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block lets the base form release its resources even if disposing the
            // component container throws.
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

        [System.Diagnostics.DebuggerStepThrough()]

        private void InitializeComponent()
        {
            lblApplication = new Label();
            lblBuild = new Label();
            Button1 = new Button();
            Label2 = new Label();
            Label1 = new Label();
            wwwKB = new WebBrowser();
            cmdOpenKB = new Button();
            txtSuggestion = new TextBox();
            SuspendLayout();
            // 
            // lblApplication
            // 
            lblApplication.AutoSize = true;
            lblApplication.Location = new System.Drawing.Point(12, 353);
            lblApplication.Name = "lblApplication";
            lblApplication.Size = new System.Drawing.Size(39, 13);
            lblApplication.TabIndex = 19;
            lblApplication.Text = "Label1";
            // 
            // lblBuild
            // 
            lblBuild.AutoSize = true;
            lblBuild.Location = new System.Drawing.Point(12, 320);
            lblBuild.Name = "lblBuild";
            lblBuild.Size = new System.Drawing.Size(39, 13);
            lblBuild.TabIndex = 18;
            lblBuild.Text = "Label1";
            // 
            // Button1
            // 
            _Button1.Location = new System.Drawing.Point(400, 353);
            _Button1.Name = "Button1";
            _Button1.Size = new System.Drawing.Size(168, 27);
            _Button1.TabIndex = 17;
            _Button1.Text = "Exit";
            _Button1.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.ForeColor = System.Drawing.Color.Red;
            Label2.Location = new System.Drawing.Point(9, 233);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(205, 13);
            Label2.TabIndex = 16;
            Label2.Text = "Click the KB below to view the possible fix";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.ForeColor = System.Drawing.Color.Red;
            Label1.Location = new System.Drawing.Point(11, 5);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(93, 13);
            Label1.TabIndex = 15;
            Label1.Text = "Attention Needed!";
            // 
            // wwwKB
            // 
            wwwKB.Location = new System.Drawing.Point(12, 249);
            wwwKB.MinimumSize = new System.Drawing.Size(20, 20);
            wwwKB.Name = "wwwKB";
            wwwKB.Size = new System.Drawing.Size(556, 52);
            wwwKB.TabIndex = 14;
            // 
            // cmdOpenKB
            // 
            _cmdOpenKB.Location = new System.Drawing.Point(400, 320);
            _cmdOpenKB.Name = "cmdOpenKB";
            _cmdOpenKB.Size = new System.Drawing.Size(168, 27);
            _cmdOpenKB.TabIndex = 13;
            _cmdOpenKB.Text = "Open KB";
            _cmdOpenKB.UseVisualStyleBackColor = true;
            // 
            // txtSuggestion
            // 
            txtSuggestion.Location = new System.Drawing.Point(15, 21);
            txtSuggestion.Multiline = true;
            txtSuggestion.Name = "txtSuggestion";
            txtSuggestion.ReadOnly = true;
            txtSuggestion.Size = new System.Drawing.Size(556, 201);
            txtSuggestion.TabIndex = 12;
            // 
            // frmErrorKBDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(585, 408);
            Controls.Add(lblApplication);
            Controls.Add(lblBuild);
            Controls.Add(_Button1);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(wwwKB);
            Controls.Add(_cmdOpenKB);
            Controls.Add(txtSuggestion);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmErrorKBDialog";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Possible Fix";
            ResumeLayout(false);
            PerformLayout();
        }

        private Label _lblApplication;

        private Label _lblBuild;

        /// <summary>
        /// InitializeComponent sets this field's layout directly only after the Button1 setter has
        /// attached Button1_Click.
        /// </summary>
        private Button _Button1;

        private Label _Label2;

        private Label _Label1;

        private WebBrowser _wwwKB;

        private Button _cmdOpenKB;

        /// <summary>
        /// The KB URL Address.
        /// </summary>
        public string KB_URL;

        private TextBox _txtSuggestion;

        /// <summary>
        /// Error encountered when performing an action.
        /// Possible Knowledge Base link would be returned.
        /// </summary>
        public frmErrorKBDialog()
        {
            // Load is subscribed before the controls are built; its handler does nothing.
            Load += frmErrorKBDialog_Load;
            InitializeComponent();
        }

        private void frmErrorKBDialog_Load(object sender, EventArgs e)
        {
        }

        private void cmdOpenKB_Click(object sender, EventArgs e)
        {
            // KB_URL is passed as is, so its value at click time is what gets opened.
            openKBArticleInBrowser(KB_URL);
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private static void openKBArticleInBrowser(string strUrl)
        {
            mFileHandling.ExecuteShell(strUrl);
        }
    }
}
