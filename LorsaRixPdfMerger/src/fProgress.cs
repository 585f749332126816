/*
 * Shows a progress dialog that runs the PDF merge on a BackgroundWorker and reports progress at
 * two levels. When the form loads, it moves to the bottom right of the screen's working area and
 * starts the worker. DoWork sets up watermark and security options, then passes the worker, its
 * event args and the inner status label to mMain.ToPDF. Each progress report carrying an
 * mFileHandling.ControlWithText updates either the outer bar pb or the inner bar pb2, depending on
 * blnInnerProgress. The form closes either when the work completes, with DialogResult OK, or when
 * Cancel is pressed.
 */
using System;
using LorsaRix.PdfMergerHelper;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.PdfMerger
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class fProgress : Form
	{
		/// <summary>
		/// Holds designer-created components so that Dispose can release them together; it stays
		/// null if none were added.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// Owned components are released only on an explicit dispose, not during
				// finalization.
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				// Runs in finally so the base form is disposed even if releasing the components
				// throws.
				base.Dispose(disposing);
			}
		}
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fProgress));
			lblStatusInner = new System.Windows.Forms.Label();
			pb = new System.Windows.Forms.ProgressBar();
			cmdCancel = new System.Windows.Forms.Button();
			BackgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			lblStatusParent = new System.Windows.Forms.Label();
			pb2 = new System.Windows.Forms.ProgressBar();
			lblPST = new System.Windows.Forms.Label();
			PictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
			this.SuspendLayout();
			//
			//lblStatusInner
			//
			this.lblStatusInner.ForeColor = System.Drawing.Color.Black;
			this.lblStatusInner.Location = new System.Drawing.Point(12, 139);
			this.lblStatusInner.Name = "lblStatusInner";
			this.lblStatusInner.Size = new System.Drawing.Size(571, 31);
			this.lblStatusInner.TabIndex = 4;
			//
			//pb
			//
			this.pb.Location = new System.Drawing.Point(12, 111);
			this.pb.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.pb.Name = "pb";
			this.pb.Size = new System.Drawing.Size(571, 8);
			this.pb.TabIndex = 2;
			this.pb.Value = 50;
			//
			//cmdCancel
			//
			this.cmdCancel.Image = (System.Drawing.Image)(resources.GetObject("cmdCancel.Image"));
			this.cmdCancel.Location = new System.Drawing.Point(456, 203);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(124, 34);
			this.cmdCancel.TabIndex = 5;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cmdCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cmdCancel.UseVisualStyleBackColor = true;
			//
			//BackgroundWorker1
			//
			this.BackgroundWorker1.WorkerReportsProgress = true;
			this.BackgroundWorker1.WorkerSupportsCancellation = true;
			//
			//lblStatusParent
			//
			this.lblStatusParent.BackColor = System.Drawing.Color.Transparent;
			this.lblStatusParent.ForeColor = System.Drawing.Color.Black;
			this.lblStatusParent.Location = new System.Drawing.Point(12, 70);
			this.lblStatusParent.Name = "lblStatusParent";
			this.lblStatusParent.Size = new System.Drawing.Size(571, 37);
			this.lblStatusParent.TabIndex = 1;
			this.lblStatusParent.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			//pb2
			//
			this.pb2.Location = new System.Drawing.Point(12, 125);
			this.pb2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.pb2.Name = "pb2";
			this.pb2.Size = new System.Drawing.Size(571, 4);
			this.pb2.TabIndex = 3;
			//
			//lblPST
			//
			this.lblPST.BackColor = System.Drawing.Color.Transparent;
			this.lblPST.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblPST.ForeColor = System.Drawing.Color.Black;
			this.lblPST.Location = new System.Drawing.Point(65, 11);
			this.lblPST.Name = "lblPST";
			this.lblPST.Size = new System.Drawing.Size(515, 59);
			this.lblPST.TabIndex = 0;
			this.lblPST.Text = "Merging chosen files to one PDF...";
			//
			//PictureBox1
			//
			this.PictureBox1.BackColor = System.Drawing.Color.DarkGray;
			this.PictureBox1.Location = new System.Drawing.Point(2, 189);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(588, 1);
			this.PictureBox1.TabIndex = 65;
			this.PictureBox1.TabStop = false;
			//
			//fProgress
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = (System.Drawing.Image)(resources.GetObject("$this.BackgroundImage"));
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
		/// <summary>
		/// Each control property below returns its backing field, and its setter is Synchronized,
		/// which locks on this form instance while assigning.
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
		
		internal System.Windows.Forms.Button cmdCancel
		{
			get
			{
				return withEventsField_cmdCancel;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// The old button's Click handler is removed before the field is replaced, so a
				// discarded button no longer triggers cmdCancel_Click.
				if (withEventsField_cmdCancel != null)
				{
					withEventsField_cmdCancel.Click -= cmdCancel_Click;
				}
				withEventsField_cmdCancel = value;
				if (withEventsField_cmdCancel != null)
				{
					withEventsField_cmdCancel.Click += cmdCancel_Click;
				}
			}
		}
		
		internal System.ComponentModel.BackgroundWorker BackgroundWorker1
		{
			get
			{
				return withEventsField_BackgroundWorker1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// Unhooking and rehooking the three worker events means that whatever worker is
				// assigned, including the one from InitializeComponent, drives this form's
				// handlers.
				if (withEventsField_BackgroundWorker1 != null)
				{
					withEventsField_BackgroundWorker1.DoWork -= BackgroundWorker1_DoWork;
					withEventsField_BackgroundWorker1.ProgressChanged -= BackgroundWorker1_ProgressChanged;
					withEventsField_BackgroundWorker1.RunWorkerCompleted -= BackgroundWorker1_RunWorkerCompleted;
				}
				withEventsField_BackgroundWorker1 = value;
				if (withEventsField_BackgroundWorker1 != null)
				{
					withEventsField_BackgroundWorker1.DoWork += BackgroundWorker1_DoWork;
					withEventsField_BackgroundWorker1.ProgressChanged += BackgroundWorker1_ProgressChanged;
					withEventsField_BackgroundWorker1.RunWorkerCompleted += BackgroundWorker1_RunWorkerCompleted;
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
		
		public fProgress()
		{
			// The Load handler starts the worker, so the merge begins only when the form is first
			// shown, not when it is constructed.
			this.Load += new EventHandler(fOutlookAlert_Load);
			SQL = "";
			InitializeComponent();
		}

		/// <summary>
		/// Public and initialised to empty; nothing in this form reads it.
		/// </summary>
		public string SQL = "";
		private System.Windows.Forms.Label withEventsField_lblStatusInner;
		private System.Windows.Forms.ProgressBar withEventsField_pb;
		private System.Windows.Forms.Button withEventsField_cmdCancel;
		private System.ComponentModel.BackgroundWorker withEventsField_BackgroundWorker1;
		private void BackgroundWorker1_DoWork(System.Object sender, DoWorkEventArgs e)
		{
			try
			{
				//Setup watermark / security options
				mMain.InitializeWatermarkSecurity();

				//Start ToPDF Process
				System.ComponentModel.BackgroundWorker worker = BackgroundWorker1;
				// The worker and e are passed by ref, so ToPDF can set e.Cancel or e.Result.
				// Assigning the worker back through the property rewires the events if ToPDF
				// swapped the instance.
				mMain.ToPDF(ref worker, ref e, lblStatusInner);
				BackgroundWorker1 = worker;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				// The exception is logged through the global handler and not rethrown, so
				// RunWorkerCompleted still fires and the form closes with OK.
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "fOutlookAlert.BackgroundWorker1_DoWork");
				ProjectData.ClearProjectError();
			}
		}
		
		private void cmdCancel_Click(System.Object sender, EventArgs e)
		{
			// CancelAsync only sets CancellationPending, and ToPDF must poll it. The form closes
			// at once without waiting for the worker to stop.
			BackgroundWorker1.CancelAsync();
			BackgroundWorker1.Dispose();
			this.Close();
		}
		private void fOutlookAlert_Load(System.Object sender, EventArgs e)
		{
			try
			{
				//Move form to bottom right
				SetDesktopLocation(My.MyProject.Computer.Screen.WorkingArea.Width - this.Width, My.MyProject.Computer.Screen.WorkingArea.Height - this.Height);

				//Start Background Worker
				BackgroundWorker1.RunWorkerAsync();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "fOutlookAlert.fOutlookAlert_Load");
				ProjectData.ClearProjectError();
			}
		}

		private void BackgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			try
			{
				//Progress Bar controls
				if (e.UserState is mFileHandling.ControlWithText) {
					mFileHandling.ControlWithText con = (mFileHandling.ControlWithText) e.UserState;

					// Outer level. Maximum is set before Value so the new value is checked against
					// the right range. A Value above Maximum throws, and the catch below logs it.
					if (con.blnInnerProgress == false) {
						pb.Maximum = con.Maximum;
						pb.Value = e.ProgressPercentage;
						lblStatusParent.Text = con.Text;
						lblPST.Text = "Merging chosen files to one PDF (" + con.FileName + ")";
						// Each outer report hides the inner bar and its label; they return only
						// with the next inner report.
						pb2.Visible = false;
						lblStatusInner.Visible = false;
						// Percentage example: Value 3 and Maximum 8 give 37.5, which Math.Round
						// rounds to 38, so the title reads "Progress Status (38 %)". With Maximum
						// 0 the checked cast of NaN throws, and the catch logs it.
						Text = "Progress Status (" + Convert.ToString(checked((int)Math.Round((Convert.ToDouble(pb.Value) / Convert.ToDouble(pb.Maximum)) * 100))) + " %)";
					} else {
						// Inner level: this updates only pb2 and lblStatusInner and leaves the
						// outer bar, the title and lblPST as they were.
						pb2.Maximum = con.Maximum;
						pb2.Visible = true;
						pb2.Value = e.ProgressPercentage;
						lblStatusInner.Text = con.Text;
						lblStatusInner.Visible = true;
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
		
		private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.cmdCancel.Visible = false;
			this.BackgroundWorker1.Dispose();
			// DialogResult OK is set only here, so a caller can tell a finished run from one
			// closed through Cancel.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
		private System.Windows.Forms.Label withEventsField_lblStatusParent;
		private System.Windows.Forms.ProgressBar withEventsField_pb2;
		private System.Windows.Forms.Label withEventsField_lblPST;
		private System.Windows.Forms.PictureBox withEventsField_PictureBox1;
	}
	
}
