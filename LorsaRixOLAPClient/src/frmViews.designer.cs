using System;
using System.ComponentModel;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using Microsoft.VisualBasic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace LorsaRix.OLAP.Client
{
	[DesignerGenerated()]
	public partial class frmViews : System.Windows.Forms.Form
{

	//Form overrides dispose to clean up the component list.
	[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
	{
		try {
			if (disposing && components != null) {
				components.Dispose();
			}
		}
		finally {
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViews));
			this.lv = new System.Windows.Forms.ListView();
			this.view = new System.Windows.Forms.ColumnHeader();
			this.dbtable = new System.Windows.Forms.ColumnHeader();
			this.ilViews = new System.Windows.Forms.ImageList(this.components);
			this.Label1 = new System.Windows.Forms.Label();
			this.cmdLoad = new System.Windows.Forms.Button();
			this.cmdRemove = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//lv
			//
			this.lv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.view,
			this.dbtable
		});
			this.lv.FullRowSelect = true;
			this.lv.Location = new System.Drawing.Point(12, 22);
			this.lv.Name = "lv";
			this.lv.Size = new System.Drawing.Size(440, 282);
			this.lv.SmallImageList = this.ilViews;
			this.lv.TabIndex = 0;
			this.lv.UseCompatibleStateImageBehavior = false;
			this.lv.View = System.Windows.Forms.View.Details;
			//
			//view
			//
			this.view.Text = "View Name";
			this.view.Width = 195;
			//
			//dbtable
			//
			this.dbtable.Text = "Database/table";
			this.dbtable.Width = 209;
			//
			//ilViews
			//
			this.ilViews.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ilViews.ImageStream");
			this.ilViews.TransparentColor = System.Drawing.Color.Transparent;
			this.ilViews.Images.SetKeyName(0, "view");
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(9, 6);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(106, 13);
			this.Label1.TabIndex = 1;
			this.Label1.Text = "Select a view to load";
			//
			//cmdLoad
			//
			this.cmdLoad.Location = new System.Drawing.Point(468, 21);
			this.cmdLoad.Name = "cmdLoad";
			this.cmdLoad.Size = new System.Drawing.Size(125, 26);
			this.cmdLoad.TabIndex = 2;
			this.cmdLoad.Text = "L&oad";
			this.cmdLoad.UseVisualStyleBackColor = true;
			//
			//cmdRemove
			//
			this.cmdRemove.Location = new System.Drawing.Point(468, 53);
			this.cmdRemove.Name = "cmdRemove";
			this.cmdRemove.Size = new System.Drawing.Size(125, 26);
			this.cmdRemove.TabIndex = 3;
			this.cmdRemove.Text = "&Remove";
			this.cmdRemove.UseVisualStyleBackColor = true;
			//
			//cmdCancel
			//
			this.cmdCancel.Location = new System.Drawing.Point(468, 85);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(125, 26);
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			//
			//frmViews
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(606, 314);
			this.ControlBox = false;
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdRemove);
			this.Controls.Add(this.cmdLoad);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.lv);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmViews";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Available OLAP Views";
			this.ResumeLayout(false);
			this.PerformLayout();
	}
	private System.Windows.Forms.ListView _lv;

		internal System.Windows.Forms.ListView lv {
			get { return _lv; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.Windows.Forms.ListViewItemSelectionChangedEventHandler value1 = lv_ItemSelectionChanged;
				var value2 = _lv;
				if (value2 != null) {
					value2.ItemSelectionChanged -= value1;
				}
				_lv = value;
				value2 = _lv;
				if (value2 != null) {
					value2.ItemSelectionChanged += value1;
				}
			}
		}

	private System.Windows.Forms.Label _Label1;

		internal System.Windows.Forms.Label Label1 {
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}
	private System.Windows.Forms.Button _cmdLoad;

		internal System.Windows.Forms.Button cmdLoad {
			get { return _cmdLoad; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value1 = this.cmdLoad_Click;
				var value2 = _cmdLoad;
				if (value2 != null) {
					value2.Click -= value1;
				}
				_cmdLoad = value;
				value2 = _cmdLoad;
				if (value2 != null) {
					value2.Click += value1;
				}
			}
		}

	private System.Windows.Forms.ColumnHeader _view;

		internal System.Windows.Forms.ColumnHeader view {
			get { return _view; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _view = value; }
		}
	private System.Windows.Forms.Button _cmdRemove;

		internal System.Windows.Forms.Button cmdRemove {
			get { return _cmdRemove; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value1 = this.cmdRemove_Click;
				var value2 = _cmdRemove;
				if (value2 != null) {
					value2.Click -= value1;
				}
				_cmdRemove = value;
				value2 = _cmdRemove;
				if (value2 != null) {
					value2.Click += value1;
				}
			}
		}
	private System.Windows.Forms.Button _cmdCancel;

		internal System.Windows.Forms.Button cmdCancel {
			get { return _cmdCancel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value1 = this.cmdCancel_Click;
				var value2 = _cmdCancel;
				if (value2 != null) {
					value2.Click -= value1;
				}
				_cmdCancel = value;
				value2 = _cmdCancel;
				if (value2 != null) {
					value2.Click += value1;
				}
			}
		}

	private System.Windows.Forms.ImageList _ilViews;

		internal System.Windows.Forms.ImageList ilViews {
			get { return _ilViews; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ilViews = value; }
		}

	private System.Windows.Forms.ColumnHeader _dbtable;

		internal System.Windows.Forms.ColumnHeader dbtable {
			get { return _dbtable; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _dbtable = value; }
		}
	
}
}
