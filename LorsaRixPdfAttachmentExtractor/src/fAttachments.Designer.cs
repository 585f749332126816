using LorsaRix.PdfAttachmentExtractorHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace LorsaRix.PdfAttachmentExtractor
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class fAttachments : Form
	{
		private IContainer components;
		[DebuggerNonUserCode]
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
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LorsaRix.PdfAttachmentExtractor.fAttachments));
			this.lvAttachments = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.il16 = new System.Windows.Forms.ImageList(this.components);
			this.cmdExtract = new System.Windows.Forms.Button();
			this.cmdExtractAll = new System.Windows.Forms.Button();
			this.tlp = new System.Windows.Forms.TableLayoutPanel();
			this.FBD = new System.Windows.Forms.FolderBrowserDialog();
			this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ExtractToFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tlp.SuspendLayout();
			this.cms.SuspendLayout();
			this.SuspendLayout();
			this.lvAttachments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colName
			});
			this.tlp.SetColumnSpan(this.lvAttachments, 2);
			this.lvAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvAttachments.Location = new System.Drawing.Point(3, 44);
			this.lvAttachments.Name = "lvAttachments";
			this.lvAttachments.Size = new System.Drawing.Size(791, 562);
			this.lvAttachments.SmallImageList = this.il16;
			this.lvAttachments.TabIndex = 2;
			this.lvAttachments.UseCompatibleStateImageBehavior = false;
			this.lvAttachments.View = System.Windows.Forms.View.Details;
			this.colName.Text = "Name";
			this.colName.Width = 472;
			this.il16.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.il16.ImageSize = new System.Drawing.Size(16, 16);
			this.il16.TransparentColor = System.Drawing.Color.Transparent;
			this.cmdExtract.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmdExtract.Image = (System.Drawing.Image)resources.GetObject("cmdExtract.Image");
			this.cmdExtract.Location = new System.Drawing.Point(3, 3);
			this.cmdExtract.Name = "cmdExtract";
			this.cmdExtract.Size = new System.Drawing.Size(98, 35);
			this.cmdExtract.TabIndex = 0;
			this.cmdExtract.Text = "Extract";
			this.cmdExtract.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cmdExtract.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cmdExtract.UseVisualStyleBackColor = true;
			this.cmdExtractAll.Dock = System.Windows.Forms.DockStyle.Left;
			this.cmdExtractAll.Image = (System.Drawing.Image)resources.GetObject("cmdExtractAll.Image");
			this.cmdExtractAll.Location = new System.Drawing.Point(107, 3);
			this.cmdExtractAll.Name = "cmdExtractAll";
			this.cmdExtractAll.Size = new System.Drawing.Size(128, 35);
			this.cmdExtractAll.TabIndex = 1;
			this.cmdExtractAll.Text = "Extract All";
			this.cmdExtractAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cmdExtractAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cmdExtractAll.UseVisualStyleBackColor = true;
			this.tlp.ColumnCount = 2;
			this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tlp.Controls.Add(this.cmdExtract, 0, 0);
			this.tlp.Controls.Add(this.cmdExtractAll, 1, 0);
			this.tlp.Controls.Add(this.lvAttachments, 0, 1);
			this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlp.Location = new System.Drawing.Point(0, 0);
			this.tlp.Name = "tlp";
			this.tlp.RowCount = 2;
			this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tlp.Size = new System.Drawing.Size(797, 609);
			this.tlp.TabIndex = 0;
			this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.ExtractToFolderToolStripMenuItem
			});
			this.cms.Name = "cms";
			this.cms.Size = new System.Drawing.Size(161, 26);
			this.ExtractToFolderToolStripMenuItem.Name = "ExtractToFolderToolStripMenuItem";
			this.ExtractToFolderToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.ExtractToFolderToolStripMenuItem.Text = "Extract to Folder";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(797, 609);
			base.Controls.Add(this.tlp);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "fAttachments";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Attachments - FileName";
			this.tlp.ResumeLayout(false);
			this.cms.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		internal ListView lvAttachments
		{
			get
			{
				return this._lvAttachments;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MouseEventHandler value2 = new MouseEventHandler(this.lvAttachments_MouseClick);
				ListView lvAttachments = this._lvAttachments;
				if (lvAttachments != null)
				{
					lvAttachments.MouseClick -= value2;
				}
				this._lvAttachments = value;
				lvAttachments = this._lvAttachments;
				if (lvAttachments != null)
				{
					lvAttachments.MouseClick += value2;
				}
			}
		}
		internal ImageList il16
		{
			get
			{
				return this._il16;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._il16 = value;
			}
		}

		internal ColumnHeader colName
		{
			get
			{
				return this._colName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._colName = value;
			}
		}

		internal Button cmdExtract
		{
			get
			{
				return this._cmdExtract;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.cmdExtract_Click);
				Button cmdExtract = this._cmdExtract;
				if (cmdExtract != null)
				{
					cmdExtract.Click -= value2;
				}
				this._cmdExtract = value;
				cmdExtract = this._cmdExtract;
				if (cmdExtract != null)
				{
					cmdExtract.Click += value2;
				}
			}
		}
		internal Button cmdExtractAll
		{
			get
			{
				return this._cmdExtractAll;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.cmdExtractAll_Click);
				Button cmdExtractAll = this._cmdExtractAll;
				if (cmdExtractAll != null)
				{
					cmdExtractAll.Click -= value2;
				}
				this._cmdExtractAll = value;
				cmdExtractAll = this._cmdExtractAll;
				if (cmdExtractAll != null)
				{
					cmdExtractAll.Click += value2;
				}
			}
		}
		internal TableLayoutPanel tlp
		{
			get
			{
				return this._tlp;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._tlp = value;
			}
		}

		internal FolderBrowserDialog FBD
		{
			get
			{
				return this._FBD;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._FBD = value;
			}
		}

		internal ContextMenuStrip cms
		{
			get
			{
				return this._cms;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._cms = value;
			}
		}

		internal ToolStripMenuItem ExtractToFolderToolStripMenuItem
		{
			get
			{
				return this._ExtractToFolderToolStripMenuItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.ExtractToFolderToolStripMenuItem_Click);
				ToolStripMenuItem ExtractToFolderToolStripMenuItem = this._ExtractToFolderToolStripMenuItem;
				if (ExtractToFolderToolStripMenuItem != null)
				{
					ExtractToFolderToolStripMenuItem.Click -= value2;
				}
				this._ExtractToFolderToolStripMenuItem = value;
				ExtractToFolderToolStripMenuItem = this._ExtractToFolderToolStripMenuItem;
				if (ExtractToFolderToolStripMenuItem != null)
				{
					ExtractToFolderToolStripMenuItem.Click += value2;
				}
			}
		}
		public fAttachments()
		{
			base.Load += new EventHandler(this.fAttachments_Load);
			base.FormClosing += new FormClosingEventHandler(this.fMain_FormClosing);
			base.ResizeEnd += new EventHandler(this.fAttachments_ResizeEnd);
			this.strPdfFile = "";
			this.strPassword = "";
			this.InitializeComponent();
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("lvAttachments")]
		private ListView _lvAttachments;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("cmdExtract")]
		private Button _cmdExtract;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("cmdExtractAll")]
		private Button _cmdExtractAll;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("ExtractToFolderToolStripMenuItem")]
		private ToolStripMenuItem _ExtractToFolderToolStripMenuItem;
		public string strPdfFile;
		public string strPassword;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("il16")]
		private ImageList _il16;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("colName")]
		private ColumnHeader _colName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("tlp")]
		private TableLayoutPanel _tlp;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("FBD")]
		private FolderBrowserDialog _FBD;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("cms")]
		private ContextMenuStrip _cms;
		private void ReportError(Exception ex, string source)
		{
			ProjectData.SetProjectError(ex);
			mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, Information.Erl(), source);
			ProjectData.ClearProjectError();
		}
		private void fAttachments_Load(object sender, EventArgs e)
		{
			ProjectData.ClearProjectError();
			try
			{
				mMain.objUISettings.ReadUIAttachmentForm();
				string pdfFile = this.strPdfFile;
				ListView listView = this.lvAttachments;
				ImageList imageList = this.il16;
				mPdfMerger.LoadAttachmentsInfoToListView(pdfFile, ref listView, ref imageList, ref this.strPassword);
				this.il16 = imageList;
				this.lvAttachments = listView;
				this.RefreshTitle();
				int aAttachmentForm_Width = mMain.objUISettings.AttachmentForm_Width;
				int aAttachmentForm_Height = mMain.objUISettings.AttachmentForm_Height;
				if (aAttachmentForm_Width < 300)
				{
					aAttachmentForm_Width = 300;
				}
				if (aAttachmentForm_Height < 300)
				{
					aAttachmentForm_Height = 300;
				}
				base.Width = aAttachmentForm_Width;
				base.Height = aAttachmentForm_Height;
				this.colName.Width = checked(this.lvAttachments.Width - 25);
			}
			catch (Exception ex)
			{
				this.ReportError(ex, "fAttachments.fAttachments_Load");
			}
		}
		private void RefreshTitle()
		{
			this.Text = "Attachments (" + Conversions.ToString(this.lvAttachments.Items.Count) + ") - " + mFileHandling.fncGetFileName(this.strPdfFile);
		}
		private void fMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.SaveUISettings();
		}
		private void SaveUISettings()
		{
			ProjectData.ClearProjectError();
			try
			{
				mMain.objUISettings.AttachmentForm_Width = this.Width;
				mMain.objUISettings.AttachmentForm_Height = this.Height;
				mMain.objUISettings.SaveUIAttachmentForm();
			}
			catch (Exception ex)
			{
				this.ReportError(ex, "fAttachments.SaveUISettings");
			}
		}
		private void fAttachments_ResizeEnd(object sender, EventArgs e)
		{
			this.colName.Width = checked(this.lvAttachments.Width - 25);
		}
		private void cmdExtract_Click(object sender, EventArgs e)
		{
			this.ExtractSelectedAttachments();
		}
		private void ExtractSelectedAttachments()
		{
			ProjectData.ClearProjectError();
			try
			{
				string text2 = "";
				Collection collection = new Collection();
				if (this.lvAttachments.SelectedItems.Count > 0)
				{
					this.FBD.Description = "Choose a folder location where the selected attachments will be extracted";
					if (this.FBD.ShowDialog() == DialogResult.OK)
					{
						string selectedPath = this.FBD.SelectedPath;
						if (this.lvAttachments.SelectedItems.Count == 1)
						{
							ListViewItem listViewItem = this.lvAttachments.SelectedItems[0];
							text2 = listViewItem.Text;
							collection.Add(text2, text2, null, null);
						}
						else
						{
							foreach (ListViewItem listViewItem in this.lvAttachments.SelectedItems)
							{
								text2 = listViewItem.Text;
								collection.Add(text2, text2, null, null);
							}
						}
						int num2 = mPdfMerger.ExtractAttachmentsFromPdfFile(this.strPdfFile, collection, selectedPath, ref this.strPassword);
						if (num2 > 0)
						{
							Interaction.MsgBox("Extracted " + Conversions.ToString(num2) + " attachment(s) from the PDF to folder (" + selectedPath + ")", MsgBoxStyle.Information, "LorsaRix PDF Attachment Extractor");
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.ReportError(ex, "FileOI.ExtractSelectedAttachments");
			}
		}
		private void cmdExtractAll_Click(object sender, EventArgs e)
		{
			ProjectData.ClearProjectError();
			try
			{
				string text2 = "";
				Collection collection = new Collection();
				if (this.lvAttachments.Items.Count > 0)
				{
					this.FBD.Description = "Choose a folder location where all the attachments will be extracted";
					if (this.FBD.ShowDialog() == DialogResult.OK)
					{
						string selectedPath = this.FBD.SelectedPath;
						foreach (ListViewItem listViewItem in this.lvAttachments.Items)
						{
							text2 = listViewItem.Text;
							collection.Add(text2, text2, null, null);
						}
						int num2 = mPdfMerger.ExtractAttachmentsFromPdfFile(this.strPdfFile, collection, selectedPath, ref this.strPassword);
						if (num2 > 0)
						{
							Interaction.MsgBox("Extracted " + Conversions.ToString(num2) + " attachment(s) from the PDF to folder (" + selectedPath + ")", MsgBoxStyle.Information, "LorsaRix PDF Attachment Extractor");
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.ReportError(ex, "FileOI.cmdExtractAll_Click");
			}
		}
		private void ExtractToFolderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ExtractSelectedAttachments();
		}
		private void lvAttachments_MouseClick(object sender, MouseEventArgs e)
		{
			ProjectData.ClearProjectError();
			try
			{
				if (e.Button == MouseButtons.Right && this.lvAttachments.SelectedItems != null)
				{
					this.cms.Show((Control)sender, e.Location);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
			}
			Information.Err().Clear();
		}
	}
}
