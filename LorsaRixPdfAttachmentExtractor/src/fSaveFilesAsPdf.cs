/*
 * A settings dialog for attachment extraction. On load it copies the shared global settings object
 * into its controls. When Extract is clicked it validates the inputs, writes the choices back as
 * integer codes, persists them and hides with an OK result. Assigning the wrapped button and radio
 * properties inside InitializeComponent hooks up their handlers, so the CheckedChanged handlers
 * also run when loading sets a radio. They keep the text boxes and the Browse button enabled only
 * for the option that uses them. A failed check writes a message to lblWarning and returns, but
 * any code already assigned for that group stays in the settings object.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace LorsaRix.PdfAttachmentExtractor
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class fSaveFilesAsPdf : System.Windows.Forms.Form
	{
		public fSaveFilesAsPdf()
		{
			// Subscribed before InitializeComponent, but Load only fires when the form is first
			// shown, so the controls subloadOtherOptions fills already exist by then.
			Load += fSaveAsPdf_Load;
			InitializeComponent();
		}
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// components is only created in InitializeComponent. Disposing it also releases
				// il17, which was constructed with it as container.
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
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.TextBox tbDestinationFolder;
		private System.Windows.Forms.Button _cmdBrowse;

		/// <summary>
		/// The setter removes cmdBrowse_Click from the old button before attaching it to the new
		/// one, so reassigning the control never leaves a second subscription or a stale button
		/// wired up.
		/// </summary>
		internal System.Windows.Forms.Button cmdBrowse
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _cmdBrowse;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdBrowse_Click;
				if (_cmdBrowse is object)
				{
					_cmdBrowse.Click -= obj;
				}

				_cmdBrowse = value;
				if (_cmdBrowse is object)
				{
					_cmdBrowse.Click += obj;
				}
			}
		}

		private System.Windows.Forms.Button _cmdExtract;

		/// <summary>
		/// Assigning a button here wires its Click to cmdConvert_Click, which validates and saves
		/// every option on the form.
		/// </summary>
		internal System.Windows.Forms.Button cmdExtract
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _cmdExtract;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdConvert_Click;
				if (_cmdExtract is object)
				{
					_cmdExtract.Click -= obj;
				}

				_cmdExtract = value;
				if (_cmdExtract is object)
				{
					_cmdExtract.Click += obj;
				}
			}
		}

		/// <summary>
		/// Used only by cmdBrowse_Click to pick the custom destination folder.
		/// </summary>
		internal System.Windows.Forms.FolderBrowserDialog FBD;
		/// <summary>
		/// Holds the latest validation message from cmdConvert_Click; a message stays until a later
		/// check overwrites it.
		/// </summary>
		internal System.Windows.Forms.Label lblWarning;
		internal System.Windows.Forms.Button cmdCancel;
		internal System.Windows.Forms.PictureBox PictureBox1;
		internal System.Windows.Forms.CheckBox chkIgnorePassword;
		private System.Windows.Forms.RadioButton _optOriginalFolder;

		/// <summary>
		/// Setting Checked in subloadOtherOptions raises this handler too, so the folder controls'
		/// enabled state follows the loaded setting.
		/// </summary>
		internal System.Windows.Forms.RadioButton optOriginalFolder
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _optOriginalFolder;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = optOriginalFolder_CheckedChanged;
				if (_optOriginalFolder is object)
				{
					_optOriginalFolder.CheckedChanged -= obj;
				}

				_optOriginalFolder = value;
				if (_optOriginalFolder is object)
				{
					_optOriginalFolder.CheckedChanged += obj;
				}
			}
		}

		private System.Windows.Forms.RadioButton _optSubfolder;

		internal System.Windows.Forms.RadioButton optSubfolder
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _optSubfolder;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = optSubfolder_CheckedChanged;
				if (_optSubfolder is object)
				{
					_optSubfolder.CheckedChanged -= obj;
				}

				_optSubfolder = value;
				if (_optSubfolder is object)
				{
					_optSubfolder.CheckedChanged += obj;
				}
			}
		}

		private System.Windows.Forms.RadioButton _optCustomFolder;

		internal System.Windows.Forms.RadioButton optCustomFolder
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _optCustomFolder;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = optCustomFolder_CheckedChanged;
				if (_optCustomFolder is object)
				{
					_optCustomFolder.CheckedChanged -= obj;
				}

				_optCustomFolder = value;
				if (_optCustomFolder is object)
				{
					_optCustomFolder.CheckedChanged += obj;
				}
			}
		}

		internal System.Windows.Forms.ImageList il17;
		internal System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.RadioButton _optExtractMatchingName;

		internal System.Windows.Forms.RadioButton optExtractMatchingName
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _optExtractMatchingName;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = optExtractMatchingName_CheckedChanged;
				if (_optExtractMatchingName is object)
				{
					_optExtractMatchingName.CheckedChanged -= obj;
				}

				_optExtractMatchingName = value;
				if (_optExtractMatchingName is object)
				{
					_optExtractMatchingName.CheckedChanged += obj;
				}
			}
		}

		internal System.Windows.Forms.TextBox tbExtensions;
		private System.Windows.Forms.RadioButton _optExtractMatchingExtensions;

		internal System.Windows.Forms.RadioButton optExtractMatchingExtensions
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _optExtractMatchingExtensions;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = optExtractMatchingExtensions_CheckedChanged;
				if (_optExtractMatchingExtensions is object)
				{
					_optExtractMatchingExtensions.CheckedChanged -= obj;
				}

				_optExtractMatchingExtensions = value;
				if (_optExtractMatchingExtensions is object)
				{
					_optExtractMatchingExtensions.CheckedChanged += obj;
				}
			}
		}

		private System.Windows.Forms.RadioButton _optExtractAll;

		internal System.Windows.Forms.RadioButton optExtractAll
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _optExtractAll;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = optExtractAll_CheckedChanged;
				if (_optExtractAll is object)
				{
					_optExtractAll.CheckedChanged -= obj;
				}

				_optExtractAll = value;
				if (_optExtractAll is object)
				{
					_optExtractAll.CheckedChanged += obj;
				}
			}
		}

		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.GroupBox GroupBox17;
		/// <summary>
		/// The overwrite and naming radios have no handlers; they are only read in cmdConvert_Click
		/// and set in subloadOtherOptions.
		/// </summary>
		internal System.Windows.Forms.RadioButton optOverwriteIterative;
		internal System.Windows.Forms.RadioButton optOverwriteFile;
		internal System.Windows.Forms.GroupBox GroupBox3;
		internal System.Windows.Forms.RadioButton optPdfNameAndAttachmentName;
		internal System.Windows.Forms.RadioButton optAttachmentName;
		internal System.Windows.Forms.RadioButton optOverwriteNone;
		internal System.Windows.Forms.CheckBox chkRemoveAttachments;

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(fSaveFilesAsPdf));
			Label2 = new System.Windows.Forms.Label();
			tbDestinationFolder = new System.Windows.Forms.TextBox();
			cmdBrowse = new System.Windows.Forms.Button();
			cmdExtract = new System.Windows.Forms.Button();
			lblWarning = new System.Windows.Forms.Label();
			FBD = new System.Windows.Forms.FolderBrowserDialog();
			cmdCancel = new System.Windows.Forms.Button();
			PictureBox1 = new System.Windows.Forms.PictureBox();
			chkIgnorePassword = new System.Windows.Forms.CheckBox();
			optOriginalFolder = new System.Windows.Forms.RadioButton();
			optSubfolder = new System.Windows.Forms.RadioButton();
			optCustomFolder = new System.Windows.Forms.RadioButton();
			il17 = new System.Windows.Forms.ImageList(components);
			tbName = new System.Windows.Forms.TextBox();
			optExtractMatchingName = new System.Windows.Forms.RadioButton();
			tbExtensions = new System.Windows.Forms.TextBox();
			optExtractMatchingExtensions = new System.Windows.Forms.RadioButton();
			optExtractAll = new System.Windows.Forms.RadioButton();
			GroupBox1 = new System.Windows.Forms.GroupBox();
			GroupBox2 = new System.Windows.Forms.GroupBox();
			GroupBox17 = new System.Windows.Forms.GroupBox();
			optOverwriteNone = new System.Windows.Forms.RadioButton();
			optOverwriteIterative = new System.Windows.Forms.RadioButton();
			optOverwriteFile = new System.Windows.Forms.RadioButton();
			GroupBox3 = new System.Windows.Forms.GroupBox();
			optPdfNameAndAttachmentName = new System.Windows.Forms.RadioButton();
			optAttachmentName = new System.Windows.Forms.RadioButton();
			chkRemoveAttachments = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
			GroupBox1.SuspendLayout();
			GroupBox2.SuspendLayout();
			GroupBox17.SuspendLayout();
			GroupBox3.SuspendLayout();
			SuspendLayout();
			// 
			// Label2
			// 
			Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			Label2.Location = new System.Drawing.Point(67, 22);
			Label2.Name = "Label2";
			Label2.Size = new System.Drawing.Size(703, 39);
			Label2.TabIndex = 0;
			Label2.Text = "Extract Attachments from PDF files";
			// 
			// tbDestinationFolder
			// 
			tbDestinationFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbDestinationFolder.Location = new System.Drawing.Point(36, 101);
			tbDestinationFolder.Name = "tbDestinationFolder";
			tbDestinationFolder.Size = new System.Drawing.Size(523, 23);
			tbDestinationFolder.TabIndex = 3;
			// 
			// cmdBrowse
			// 
			cmdBrowse.Image = (System.Drawing.Image)resources.GetObject("cmdBrowse.Image");
			cmdBrowse.Location = new System.Drawing.Point(565, 97);
			cmdBrowse.Name = "cmdBrowse";
			cmdBrowse.Size = new System.Drawing.Size(142, 30);
			cmdBrowse.TabIndex = 4;
			cmdBrowse.Text = "Browse...";
			cmdBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			cmdBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			cmdBrowse.UseVisualStyleBackColor = true;
			// 
			// cmdExtract
			// 
			cmdExtract.Image = (System.Drawing.Image)resources.GetObject("cmdExtract.Image");
			cmdExtract.Location = new System.Drawing.Point(497, 576);
			cmdExtract.Name = "cmdExtract";
			cmdExtract.Size = new System.Drawing.Size(142, 35);
			cmdExtract.TabIndex = 7;
			cmdExtract.Text = "Extract";
			cmdExtract.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			cmdExtract.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			cmdExtract.UseVisualStyleBackColor = true;
			// 
			// lblWarning
			// 
			lblWarning.ForeColor = System.Drawing.Color.Red;
			lblWarning.Location = new System.Drawing.Point(15, 576);
			lblWarning.Name = "lblWarning";
			lblWarning.Size = new System.Drawing.Size(463, 40);
			lblWarning.TabIndex = 6;
			lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmdCancel
			// 
			cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			cmdCancel.Location = new System.Drawing.Point(645, 576);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(142, 35);
			cmdCancel.TabIndex = 8;
			cmdCancel.Text = "&Cancel";
			cmdCancel.UseVisualStyleBackColor = true;
			// 
			// PictureBox1
			// 
			PictureBox1.BackColor = System.Drawing.Color.Silver;
			PictureBox1.Location = new System.Drawing.Point(3, 556);
			PictureBox1.Name = "PictureBox1";
			PictureBox1.Size = new System.Drawing.Size(800, 1);
			PictureBox1.TabIndex = 41;
			PictureBox1.TabStop = false;
			// 
			// chkIgnorePassword
			// 
			chkIgnorePassword.Location = new System.Drawing.Point(65, 529);
			chkIgnorePassword.Name = "chkIgnorePassword";
			chkIgnorePassword.Size = new System.Drawing.Size(264, 17);
			chkIgnorePassword.TabIndex = 5;
			chkIgnorePassword.Text = "Ignore password protected PDF files";
			chkIgnorePassword.UseVisualStyleBackColor = true;
			// 
			// optOriginalFolder
			// 
			optOriginalFolder.AutoSize = true;
			optOriginalFolder.Location = new System.Drawing.Point(16, 24);
			optOriginalFolder.Name = "optOriginalFolder";
			optOriginalFolder.Size = new System.Drawing.Size(137, 17);
			optOriginalFolder.TabIndex = 0;
			optOriginalFolder.TabStop = true;
			optOriginalFolder.Text = "Same folder as the PDF";
			optOriginalFolder.UseVisualStyleBackColor = true;
			// 
			// optSubfolder
			// 
			optSubfolder.AutoSize = true;
			optSubfolder.Location = new System.Drawing.Point(16, 50);
			optSubfolder.Name = "optSubfolder";
			optSubfolder.Size = new System.Drawing.Size(223, 17);
			optSubfolder.TabIndex = 1;
			optSubfolder.TabStop = true;
			optSubfolder.Text = "Subfolder with the same name as the PDF";
			optSubfolder.UseVisualStyleBackColor = true;
			// 
			// optCustomFolder
			// 
			optCustomFolder.AutoSize = true;
			optCustomFolder.Location = new System.Drawing.Point(16, 78);
			optCustomFolder.Name = "optCustomFolder";
			optCustomFolder.Size = new System.Drawing.Size(152, 17);
			optCustomFolder.TabIndex = 2;
			optCustomFolder.TabStop = true;
			optCustomFolder.Text = "Save in the following folder";
			optCustomFolder.UseVisualStyleBackColor = true;
			// 
			// il17
			// 
			il17.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("il17.ImageStream");
			il17.TransparentColor = System.Drawing.Color.Transparent;
			il17.Images.SetKeyName(0, "save");
			il17.Images.SetKeyName(1, "new");
			il17.Images.SetKeyName(2, "delete");
			il17.Images.SetKeyName(3, "image");
			il17.Images.SetKeyName(4, "edit");
			// 
			// tbName
			// 
			tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbName.Location = new System.Drawing.Point(38, 144);
			tbName.Name = "tbName";
			tbName.Size = new System.Drawing.Size(521, 23);
			tbName.TabIndex = 4;
			// 
			// optExtractMatchingName
			// 
			optExtractMatchingName.AutoSize = true;
			optExtractMatchingName.Location = new System.Drawing.Point(18, 121);
			optExtractMatchingName.Name = "optExtractMatchingName";
			optExtractMatchingName.Size = new System.Drawing.Size(257, 17);
			optExtractMatchingName.TabIndex = 3;
			optExtractMatchingName.TabStop = true;
			optExtractMatchingName.Text = "Extract Attachments matching the following name";
			optExtractMatchingName.UseVisualStyleBackColor = true;
			// 
			// tbExtensions
			// 
			tbExtensions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbExtensions.Location = new System.Drawing.Point(38, 69);
			tbExtensions.Multiline = true;
			tbExtensions.Name = "tbExtensions";
			tbExtensions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			tbExtensions.Size = new System.Drawing.Size(521, 46);
			tbExtensions.TabIndex = 2;
			// 
			// optExtractMatchingExtensions
			// 
			optExtractMatchingExtensions.AutoSize = true;
			optExtractMatchingExtensions.Location = new System.Drawing.Point(18, 46);
			optExtractMatchingExtensions.Name = "optExtractMatchingExtensions";
			optExtractMatchingExtensions.Size = new System.Drawing.Size(485, 17);
			optExtractMatchingExtensions.TabIndex = 1;
			optExtractMatchingExtensions.TabStop = true;
			optExtractMatchingExtensions.Text = "Extract Attachments with the following extensions separated by comma (For example: doc, xls, zip)";
			optExtractMatchingExtensions.UseVisualStyleBackColor = true;
			// 
			// optExtractAll
			// 
			optExtractAll.AutoSize = true;
			optExtractAll.Location = new System.Drawing.Point(18, 23);
			optExtractAll.Name = "optExtractAll";
			optExtractAll.Size = new System.Drawing.Size(134, 17);
			optExtractAll.TabIndex = 0;
			optExtractAll.TabStop = true;
			optExtractAll.Text = "Extract All Attachments";
			optExtractAll.UseVisualStyleBackColor = true;
			// 
			// GroupBox1
			// 
			GroupBox1.Controls.Add(chkRemoveAttachments);
			GroupBox1.Controls.Add(optExtractAll);
			GroupBox1.Controls.Add(optExtractMatchingExtensions);
			GroupBox1.Controls.Add(tbName);
			GroupBox1.Controls.Add(tbExtensions);
			GroupBox1.Controls.Add(optExtractMatchingName);
			GroupBox1.Location = new System.Drawing.Point(65, 55);
			GroupBox1.Name = "GroupBox1";
			GroupBox1.Size = new System.Drawing.Size(721, 217);
			GroupBox1.TabIndex = 1;
			GroupBox1.TabStop = false;
			GroupBox1.Text = "Attachments Extraction Filter";
			// 
			// GroupBox2
			// 
			GroupBox2.Controls.Add(optOriginalFolder);
			GroupBox2.Controls.Add(tbDestinationFolder);
			GroupBox2.Controls.Add(cmdBrowse);
			GroupBox2.Controls.Add(optCustomFolder);
			GroupBox2.Controls.Add(optSubfolder);
			GroupBox2.Location = new System.Drawing.Point(65, 278);
			GroupBox2.Name = "GroupBox2";
			GroupBox2.Size = new System.Drawing.Size(721, 139);
			GroupBox2.TabIndex = 2;
			GroupBox2.TabStop = false;
			GroupBox2.Text = "Output folder for Attachments";
			// 
			// GroupBox17
			// 
			GroupBox17.Controls.Add(optOverwriteNone);
			GroupBox17.Controls.Add(optOverwriteIterative);
			GroupBox17.Controls.Add(optOverwriteFile);
			GroupBox17.Location = new System.Drawing.Point(436, 423);
			GroupBox17.Name = "GroupBox17";
			GroupBox17.Size = new System.Drawing.Size(351, 100);
			GroupBox17.TabIndex = 4;
			GroupBox17.TabStop = false;
			GroupBox17.Text = "Attachment Overwrite Policy";
			// 
			// optOverwriteNone
			// 
			optOverwriteNone.AutoSize = true;
			optOverwriteNone.Location = new System.Drawing.Point(9, 26);
			optOverwriteNone.Name = "optOverwriteNone";
			optOverwriteNone.Size = new System.Drawing.Size(51, 17);
			optOverwriteNone.TabIndex = 0;
			optOverwriteNone.TabStop = true;
			optOverwriteNone.Text = "None";
			optOverwriteNone.UseVisualStyleBackColor = true;
			// 
			// optOverwriteIterative
			// 
			optOverwriteIterative.AutoSize = true;
			optOverwriteIterative.Location = new System.Drawing.Point(9, 72);
			optOverwriteIterative.Name = "optOverwriteIterative";
			optOverwriteIterative.Size = new System.Drawing.Size(237, 17);
			optOverwriteIterative.TabIndex = 2;
			optOverwriteIterative.TabStop = true;
			optOverwriteIterative.Text = "Keep existing file and use iterative numbering";
			optOverwriteIterative.UseVisualStyleBackColor = true;
			// 
			// optOverwriteFile
			// 
			optOverwriteFile.AutoSize = true;
			optOverwriteFile.Location = new System.Drawing.Point(9, 49);
			optOverwriteFile.Name = "optOverwriteFile";
			optOverwriteFile.Size = new System.Drawing.Size(124, 17);
			optOverwriteFile.TabIndex = 1;
			optOverwriteFile.TabStop = true;
			optOverwriteFile.Text = "Overwrite existing file";
			optOverwriteFile.UseVisualStyleBackColor = true;
			// 
			// GroupBox3
			// 
			GroupBox3.Controls.Add(optPdfNameAndAttachmentName);
			GroupBox3.Controls.Add(optAttachmentName);
			GroupBox3.Location = new System.Drawing.Point(65, 423);
			GroupBox3.Name = "GroupBox3";
			GroupBox3.Size = new System.Drawing.Size(354, 100);
			GroupBox3.TabIndex = 3;
			GroupBox3.TabStop = false;
			GroupBox3.Text = "Attachment Naming Scheme";
			// 
			// optPdfNameAndAttachmentName
			// 
			optPdfNameAndAttachmentName.AutoSize = true;
			optPdfNameAndAttachmentName.Location = new System.Drawing.Point(9, 49);
			optPdfNameAndAttachmentName.Name = "optPdfNameAndAttachmentName";
			optPdfNameAndAttachmentName.Size = new System.Drawing.Size(174, 17);
			optPdfNameAndAttachmentName.TabIndex = 1;
			optPdfNameAndAttachmentName.TabStop = true;
			optPdfNameAndAttachmentName.Text = "PDF Name + Attachment Name";
			optPdfNameAndAttachmentName.UseVisualStyleBackColor = true;
			// 
			// optAttachmentName
			// 
			optAttachmentName.AutoSize = true;
			optAttachmentName.Location = new System.Drawing.Point(9, 24);
			optAttachmentName.Name = "optAttachmentName";
			optAttachmentName.Size = new System.Drawing.Size(110, 17);
			optAttachmentName.TabIndex = 0;
			optAttachmentName.TabStop = true;
			optAttachmentName.Text = "Attachment Name";
			optAttachmentName.UseVisualStyleBackColor = true;
			// 
			// chkRemoveAttachments
			// 
			chkRemoveAttachments.Location = new System.Drawing.Point(16, 182);
			chkRemoveAttachments.Name = "chkRemoveAttachments";
			chkRemoveAttachments.Size = new System.Drawing.Size(543, 17);
			chkRemoveAttachments.TabIndex = 5;
			chkRemoveAttachments.Text = "Remove attachments permanently from PDF document after extraction";
			chkRemoveAttachments.UseVisualStyleBackColor = true;
			// 
			// fSaveFilesAsPdf
			// 
			AcceptButton = cmdExtract;
			AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
			BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			CancelButton = cmdCancel;
			ClientSize = new System.Drawing.Size(799, 637);
			Controls.Add(GroupBox3);
			Controls.Add(GroupBox17);
			Controls.Add(GroupBox2);
			Controls.Add(GroupBox1);
			Controls.Add(chkIgnorePassword);
			Controls.Add(cmdCancel);
			Controls.Add(PictureBox1);
			Controls.Add(lblWarning);
			Controls.Add(cmdExtract);
			Controls.Add(Label2);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "fSaveFilesAsPdf";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Attachment Extraction Options";
			((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
			GroupBox1.ResumeLayout(false);
			GroupBox1.PerformLayout();
			GroupBox2.ResumeLayout(false);
			GroupBox2.PerformLayout();
			GroupBox17.ResumeLayout(false);
			GroupBox17.PerformLayout();
			GroupBox3.ResumeLayout(false);
			GroupBox3.PerformLayout();
			ResumeLayout(false);
		}

		/// <summary>
		/// Checking the custom-folder option first runs optCustomFolder_CheckedChanged, which
		/// enables the path box and this button. The path is only replaced when the dialog returns
		/// OK, so cancelling keeps the previous text.
		/// </summary>
		private void cmdBrowse_Click(object sender, EventArgs e)
		{
			try
			{
				optCustomFolder.Checked = true;
				FBD.Description = "Choose the destination folder where the PDF files will be saved";
				if (FBD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					tbDestinationFolder.Text = FBD.SelectedPath;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				// Any exception is passed with the VB Err description, number and line (Erl) plus
				// a location label, and is then cleared, so the dialog stays open.
				LorsaRix.PdfAttachmentExtractorHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.cmdBrowse_Click");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Validates and stores the options in a fixed order: filter, texts, removal flag, output
		/// folder, password flag, naming, overwrite. Settings are only written to disk if no check
		/// returned early.
		/// </summary>
		private void cmdConvert_Click(object sender, EventArgs e)
		{
			try
			{
				// Filter codes are 0 = all, 1 = by extension, 2 = by name. The final else also
				// catches the case where no filter radio is checked, which then counts as a name
				// filter.
				if (optExtractAll.Checked)
				{
					LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intFilter = 0;
				}
				else if (optExtractMatchingExtensions.Checked)
				{
					LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intFilter = 1;
					// The text is trimmed before measuring, so "  " becomes "" with length 0 and
					// is rejected, while "zip" passes.
					if (Strings.Len(Strings.Trim(tbExtensions.Text)) < 1)
					{
						lblWarning.Text = "Extension filter should atleast be 1 character in length";
						return;
					}
				}
				else
				{
					LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intFilter = 2;
					// For example, " ab " trims to "ab" with length 2 and is refused; "invoice"
					// passes.
					if (Strings.Len(Strings.Trim(tbName.Text)) < 3)
					{
						lblWarning.Text = "Name filter should atleast be 3 characters in length";
						return;
					}
				}

				// Both filter texts are saved untrimmed, whichever filter is active, so switching
				// filters later brings back the other text.
				LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.FilterExtensions = tbExtensions.Text;
				LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.FilterName = tbName.Text;
				// Booleans are stored as -1 for true and 0 for false; subloadOtherOptions treats
				// any nonzero value as checked.
				LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intRemoveAttachments = (chkRemoveAttachments.Checked ? -1 : 0);
				// The folder text is saved even when the original-folder or subfolder option is
				// chosen, so it survives a later switch back to a custom folder.
				LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.FolderDestinationFolder = tbDestinationFolder.Text;
				if (optOriginalFolder.Checked)
				{
					LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intOutputChoice = 0;
				}
				else if (optSubfolder.Checked)
				{
					LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intOutputChoice = 1;
				}
				else
				{
					LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intOutputChoice = 2;
					// This is a binary comparison against "", so only a truly empty box fails
					// here; whitespace-only text goes on to the DirectoryExists check.
					if (Operators.CompareString(tbDestinationFolder.Text, "", false) == 0)
					{
						lblWarning.Text = "Please choose a destination folder where the attachments from PDF files will be extracted to. Click 'Browse' to continue.";
						return;
					}
					else if (!My.MyProject.Computer.FileSystem.DirectoryExists(tbDestinationFolder.Text))
					{
						lblWarning.Text = "The folder you had entered is not valid. Click 'Browse' to continue.";
						return;
					}
				}

				LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intIgnorePassword = (chkIgnorePassword.Checked ? -1 : 0);
				// Naming codes are 0 = attachment name and 1 = anything else, including no radio
				// checked.
				if (optAttachmentName.Checked)
				{
					LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intAttachmentNaming = 0;
				}
				else
				{
					LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intAttachmentNaming = 1;
				}
				// If none of the three overwrite radios is checked, intOverwritePolicy keeps
				// whatever value it held before.
				if (optOverwriteNone.Checked)
				{
					LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intOverwritePolicy = 0;
				}
				else if (optOverwriteFile.Checked)
				{
					LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intOverwritePolicy = 1;
				}
				else if (optOverwriteIterative.Checked)
				{
					LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intOverwritePolicy = 2;
				}
				// Reached only after every check above passed, so a rejected entry never gets as
				// far as WriteSettings.
				LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.WriteSettings();
				LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.ReloadExtensionDictionary();
				// Setting DialogResult to OK ends a modal ShowDialog with that result; Hide leaves
				// the instance alive for the caller.
				DialogResult = System.Windows.Forms.DialogResult.OK;
				Hide();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				LorsaRix.PdfAttachmentExtractorHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.cmdBrowse_Click");
				ProjectData.ClearProjectError();
			}
		}

		private void fSaveAsPdf_Load(object sender, EventArgs e)
		{
			subloadOtherOptions();
		}

		/// <summary>
		/// Maps stored codes back onto the radios. A code outside the listed cases checks nothing
		/// in that group, and the designer sets no default. For example, intOutputChoice = 5 leaves
		/// all three folder radios unchecked, and a later Extract then falls through to code 2 and
		/// demands a custom folder.
		/// </summary>
		private void subloadOtherOptions()
		{
			try
			{
				switch (LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intOutputChoice)
				{
					case 0:
						{
							optOriginalFolder.Checked = true;
							break;
						}

					case 1:
						{
							optSubfolder.Checked = true;
							break;
						}

					case 2:
						{
							optCustomFolder.Checked = true;
							break;
						}
				}
				switch (LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intFilter)
				{
					case 0:
						{
							optExtractAll.Checked = true;
							break;
						}

					case 1:
						{
							optExtractMatchingExtensions.Checked = true;
							break;
						}

					case 2:
						{
							optExtractMatchingName.Checked = true;
							break;
						}
				}
				// The text boxes are filled after the radios, so a radio's handler only changes
				// their Enabled state, never their contents.
				tbExtensions.Text = LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.FilterExtensions;
				tbName.Text = LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.FilterName;
				tbDestinationFolder.Text = LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.FolderDestinationFolder;

				// Any nonzero value counts as true: -1 and 1 both check the box.
				chkIgnorePassword.Checked = LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intIgnorePassword != 0;
				chkRemoveAttachments.Checked = LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intRemoveAttachments != 0;

				switch (LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intAttachmentNaming)
				{
					case 0:
						{
							optAttachmentName.Checked = true;
							break;
						}

					case 1:
						{
							optPdfNameAndAttachmentName.Checked = true;
							break;
						}
				}
				switch (LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intOverwritePolicy)
				{
					case 0:
						{
							optOverwriteNone.Checked = true;
							break;
						}

					case 1:
						{
							optOverwriteFile.Checked = true;
							break;
						}

					case 2:
						{
							optOverwriteIterative.Checked = true;
							break;
						}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				LorsaRix.PdfAttachmentExtractorHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmSettings.subloadOtherOptions");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Fires both when this radio becomes checked and when it loses the check. tbExtensions
		/// follows this radio's state, while tbName is turned off either way.
		/// </summary>
		private void optExtractMatchingExtensions_CheckedChanged(object sender, EventArgs e)
		{
			tbExtensions.Enabled = optExtractMatchingExtensions.Checked;
			tbName.Enabled = false;
		}

		/// <summary>
		/// Mirrors the extension handler: tbName follows this radio and tbExtensions is always
		/// disabled.
		/// </summary>
		private void optExtractMatchingName_CheckedChanged(object sender, EventArgs e)
		{
			tbName.Enabled = optExtractMatchingName.Checked;
			tbExtensions.Enabled = false;
		}

		/// <summary>
		/// The path box and the Browse button are enabled together, only while the custom-folder
		/// option is checked.
		/// </summary>
		private void optCustomFolder_CheckedChanged(object sender, EventArgs e)
		{
			tbDestinationFolder.Enabled = optCustomFolder.Checked;
			cmdBrowse.Enabled = optCustomFolder.Checked;
		}

		/// <summary>
		/// With no filter text needed, both filter boxes are disabled.
		/// </summary>
		private void optExtractAll_CheckedChanged(object sender, EventArgs e)
		{
			tbExtensions.Enabled = false;
			tbName.Enabled = false;
		}

		/// <summary>
		/// The destination is derived from the PDF's location, so the custom path controls are
		/// disabled.
		/// </summary>
		private void optOriginalFolder_CheckedChanged(object sender, EventArgs e)
		{
			tbDestinationFolder.Enabled = false;
			cmdBrowse.Enabled = false;
		}

		/// <summary>
		/// Same as the original-folder handler: the custom path controls are not used for this
		/// output choice.
		/// </summary>
		private void optSubfolder_CheckedChanged(object sender, EventArgs e)
		{
			tbDestinationFolder.Enabled = false;
			cmdBrowse.Enabled = false;
		}
	}
}
