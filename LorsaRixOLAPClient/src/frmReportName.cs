/*
 * Shows a small fixed-size dialog that asks for a report name and hands the answer back through
 * the public strReportName field. Save copies the text box into that field. If the text is empty
 * it shows a message and leaves the dialog open; otherwise it closes. Cancel clears the field and
 * closes. The button property setters attach the Click handlers, so the buttons only respond once
 * InitializeComponent has assigned them.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Client
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class frmReportName : Form
	{
		public frmReportName() : base()
		{
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			// Starting empty means a dialog closed from its title bar, without Save, yields ""
			// just as Cancel does.
			strReportName = "";
		}
		// Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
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
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			Label1 = new Label();
			txtReport = new TextBox();
			cmdSave = new Button();
			cmdCancel = new Button();
			this.SuspendLayout();
			// 
			// Label1
			// 
			Label1.AutoSize = true;
			Label1.Location = new Point(5, 9);
			Label1.Name = "Label1";
			Label1.Size = new Size(68, 13);
			Label1.TabIndex = 0;
			Label1.Text = "Report name";
			// 
			// txtReport
			// 
			txtReport.Location = new Point(8, 25);
			txtReport.Name = "txtReport";
			txtReport.Size = new Size(307, 20);
			txtReport.TabIndex = 1;
			// 
			// cmdSave
			// 
			cmdSave.Location = new Point(167, 51);
			cmdSave.Name = "cmdSave";
			cmdSave.Size = new Size(75, 28);
			cmdSave.TabIndex = 2;
			cmdSave.Text = "Save";
			cmdSave.UseVisualStyleBackColor = true;
			// 
			// cmdCancel
			// 
			cmdCancel.Location = new Point(248, 51);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new Size(67, 28);
			cmdCancel.TabIndex = 3;
			cmdCancel.Text = "Cancel";
			cmdCancel.UseVisualStyleBackColor = true;
			// 
			// frmReportName
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(328, 86);
			this.Controls.Add(cmdCancel);
			this.Controls.Add(cmdSave);
			this.Controls.Add(txtReport);
			this.Controls.Add(Label1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "frmReportName";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Enter a title for the report";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		[DebuggerNonUserCode()]
		internal Label Label1
		{
			get
			{
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}
		[AccessedThroughProperty("Label1")]
		private Label _Label1;

		[DebuggerNonUserCode()]
		internal TextBox txtReport
		{
			get
			{
				return _txtReport;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtReport = value;
			}
		}
		[AccessedThroughProperty("txtReport")]
		private TextBox _txtReport;

		[DebuggerNonUserCode()]
		internal Button cmdSave
		{
			get
			{
				return _cmdSave;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Detaching from the old button before attaching to the new one keeps the handler
				// on exactly one button. Assigning null only detaches it.
				EventHandler value1 = new EventHandler(cmdSave_Click);
				Button typedValueToSet = _cmdSave;
				if (typedValueToSet != null)
				{
					typedValueToSet.Click -= value1;
				}
				_cmdSave = value;
				typedValueToSet = _cmdSave;
				if (typedValueToSet != null)
				{
					typedValueToSet.Click += value1;
				}
			}
		}
		[DebuggerNonUserCode()]
		internal Button cmdCancel
		{
			get
			{
				return _cmdCancel;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Same swap as the cmdSave setter, but for cmdCancel_Click.
				EventHandler value1 = new EventHandler(cmdCancel_Click);
				Button typedValueToSet = _cmdCancel;
				if (typedValueToSet != null)
				{
					typedValueToSet.Click -= value1;
				}
				_cmdCancel = value;
				typedValueToSet = _cmdCancel;
				if (typedValueToSet != null)
				{
					typedValueToSet.Click += value1;
				}
			}
		}
		
		/// <summary>
		/// The caller reads this after the dialog closes: the typed name after a successful Save,
		/// otherwise "".
		/// </summary>
		public string strReportName;
		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
			strReportName = "";
			this.Close();
		}
		private void cmdSave_Click(System.Object sender, System.EventArgs e)
		{
			strReportName = txtReport.Text;
			// This case-sensitive comparison treats a null Text as "" too, but whitespace such as
			// "  " does not match, so it is accepted as a name.
			if (Operators.CompareString(strReportName, "", false) == 0)
			{
				Interaction.MsgBox("Please enter a valid name", MsgBoxStyle.Information, "LorsaRix OLAP");
				// Returning without Close keeps the dialog open so the user can retry;
				// strReportName is "" at this point.
				return;
			}
			// Closing a dialog leaves it undisposed, so the caller can still read strReportName.
			this.Close();
		}
		
		[AccessedThroughProperty("cmdSave")]
		private Button _cmdSave;
		
		[AccessedThroughProperty("cmdCancel")]
		private Button _cmdCancel;
	}
	
}
