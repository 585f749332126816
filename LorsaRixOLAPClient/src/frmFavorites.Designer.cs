using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System;
using Microsoft.VisualBasic;
using LorsaRix.OLAP.Client.My;

namespace LorsaRix.OLAP.Client
{
    [DesignerGenerated()]
    public partial class frmFavorites : System.Windows.Forms.Form
    {

        // Required by the Windows Form Designer
        private IContainer components;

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

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFavorites));
            this.lv = new System.Windows.Forms.ListView();
            this.db = new System.Windows.Forms.ColumnHeader();
            this.table = new System.Windows.Forms.ColumnHeader();
            this.path = new System.Windows.Forms.ColumnHeader();
            this.il = new System.Windows.Forms.ImageList(this.components);
            this.cmdLoad = new System.Windows.Forms.Button();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lv
            // 
            this.lv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.db, this.table, this.path });
            this.lv.FullRowSelect = true;
            this.lv.Location = new System.Drawing.Point(12, 25);
            this.lv.Name = "lv";
            this.lv.Size = new System.Drawing.Size(462, 329);
            this.lv.SmallImageList = this.il;
            this.lv.TabIndex = 0;
            this.lv.UseCompatibleStateImageBehavior = false;
            this.lv.View = System.Windows.Forms.View.Details;
            // 
            // db
            // 
            this.db.Text = "Database";
            this.db.Width = 180;
            // 
            // table
            // 
            this.table.Text = "Fact Table";
            this.table.Width = 135;
            // 
            // path
            // 
            this.path.Text = "Path";
            this.path.Width = 138;
            // 
            // il
            // 
            this.il.ImageStream = (ImageListStreamer)(resources.GetObject("il.ImageStream"));
            this.il.TransparentColor = System.Drawing.Color.Transparent;
            this.il.Images.SetKeyName(0, "cube");
            // 
            // cmdLoad
            // 
            this.cmdLoad.Location = new System.Drawing.Point(488, 25);
            this.cmdLoad.Name = "cmdLoad";
            this.cmdLoad.Size = new System.Drawing.Size(110, 25);
            this.cmdLoad.TabIndex = 1;
            this.cmdLoad.Text = "L&oad Cube";
            this.cmdLoad.UseVisualStyleBackColor = true;
            // 
            // cmdRemove
            // 
            this.cmdRemove.Location = new System.Drawing.Point(488, 56);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(110, 25);
            this.cmdRemove.TabIndex = 2;
            this.cmdRemove.Text = "&Remove";
            this.cmdRemove.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(488, 87);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(110, 25);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "C&ancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new System.Drawing.Point(13, 6);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(231, 13);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "Select a OLAP schema file and click \'Load Cube\'";
            // 
            // frmFavorites
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 365);
            this.ControlBox = false;
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdLoad);
            this.Controls.Add(this.lv);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmFavorites";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Available OLAP schema files";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal ListView lv
        {
            get
            {
                return _lv;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ListViewItemSelectionChangedEventHandler value2 = lv_ItemSelectionChanged;
                ListView lv = _lv;
                if (lv != null)
                {
                    lv.ItemSelectionChanged -= value2;
                }
                _lv = value;
                lv = _lv;
                if (lv != null)
                {
                    lv.ItemSelectionChanged += value2;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("lv")]
        private ListView _lv;

        internal Button cmdLoad
        {
            get
            {
                return _cmdLoad;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = cmdLoad_Click;
                Button cmdLoad = _cmdLoad;
                if (cmdLoad != null)
                {
                    cmdLoad.Click -= value2;
                }
                _cmdLoad = value;
                cmdLoad = _cmdLoad;
                if (cmdLoad != null)
                {
                    cmdLoad.Click += value2;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("cmdLoad")]
        private Button _cmdLoad;

        internal Button cmdRemove
        {
            get
            {
                return _cmdRemove;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = cmdRemove_Click;
                Button cmdRemove = _cmdRemove;
                if (cmdRemove != null)
                {
                    cmdRemove.Click -= value2;
                }
                _cmdRemove = value;
                cmdRemove = _cmdRemove;
                if (cmdRemove != null)
                {
                    cmdRemove.Click += value2;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("cmdRemove")]
        private Button _cmdRemove;

        internal Button cmdCancel
        {
            get
            {
                return _cmdCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = cmdCancel_Click;
                Button cmdCancel = _cmdCancel;
                if (cmdCancel != null)
                {
                    cmdCancel.Click -= value2;
                }
                _cmdCancel = value;
                cmdCancel = _cmdCancel;
                if (cmdCancel != null)
                {
                    cmdCancel.Click += value2;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("cmdCancel")]
        private Button _cmdCancel;
        public string strSelectedSchemaPath;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("lblCaption")]
        private Label _lblCaption;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("db")]
        private ColumnHeader _db;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("table")]
        private ColumnHeader _table;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("path")]
        private ColumnHeader _path;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("il")]
        private ImageList _il;

        internal Label lblCaption { get => _lblCaption; [MethodImpl(MethodImplOptions.Synchronized)] set => _lblCaption = value; }
        internal ColumnHeader db { get => _db; [MethodImpl(MethodImplOptions.Synchronized)] set => _db = value; }
        internal ColumnHeader table { get => _table; [MethodImpl(MethodImplOptions.Synchronized)] set => _table = value; }
        internal ColumnHeader path { get => _path; [MethodImpl(MethodImplOptions.Synchronized)] set => _path = value; }
        internal ImageList il { get => _il; [MethodImpl(MethodImplOptions.Synchronized)] set => _il = value; }
    }
}
