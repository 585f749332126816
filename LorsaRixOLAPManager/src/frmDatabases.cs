/*
 * A dialog that shows database names in a single-column details ListView and reports the user's
 * pick through ChosenDatabase and DialogResult. The form adds no items itself; whoever fills the
 * public lvDatabases supplies them. Picking a row copies its text into ChosenDatabase, Choose sets
 * DialogResult to OK, and Cancel leaves it at None, and both then hide the form so the caller can
 * still read the fields afterwards. Each control property's setter moves the event handler onto
 * the new control, and every handler sends exceptions to modErrorHandling.subGlobalErrorHandler.
 */
using System;
using System.Collections.Generic;
using LorsaRix.OLAP.Helper;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Manager
{
    [DesignerGenerated]
    public class frmDatabases : System.Windows.Forms.Form
    {
        public frmDatabases()
        {
            // ChosenDatabase starts as an empty string, so a caller that reads it without any row
            // having been selected gets "" rather than null.
            Load += new EventHandler(frmDatabases_Load);
            ChosenDatabase = "";
            InitializeComponent();
        }
        public ListView lvDatabases {
            get {
                return _lvDatabases;
            }

            // Synchronized locks on the form instance, so two threads cannot both be switching the
            // handler between the old and new control at once.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                // The handler is taken off the old control before the swap and put on the new one
                // after, so a replaced ListView stops updating ChosenDatabase and the handler is
                // attached only once.
                EventHandler eventHandler = this.lvDatabases_SelectedIndexChanged;
                {
                    var withBlock = _lvDatabases;
                    if (withBlock != null) {
                        withBlock.SelectedIndexChanged -= eventHandler;
                    }
                }

                _lvDatabases = value;
                {
                    var withBlock = _lvDatabases;
                    if (withBlock != null) {
                        withBlock.SelectedIndexChanged += eventHandler;
                    }
                }
            }
        }

        internal ColumnHeader colDatabase {
            get {
                return _colDatabase;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _colDatabase = value;
            }
        }

        internal Button cmdChoose {
            get {
                return _cmdChoose;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                // The same detach-then-attach swap as lvDatabases, here for the Click that accepts
                // the selection.
                EventHandler eventHandler = this.cmdChoose_Click;
                {
                    var withBlock = _cmdChoose;
                    if (withBlock != null) {
                        withBlock.Click -= eventHandler;
                    }
                }

                _cmdChoose = value;
                {
                    var withBlock = _cmdChoose;
                    if (withBlock != null) {
                        withBlock.Click += eventHandler;
                    }
                }
            }
        }

        internal Button cmdCancel {
            get {
                return _cmdCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                // The same swap, wiring Click to cmdCancel_Click.
                EventHandler eventHandler = this.cmdCancel_Click;
                {
                    var withBlock = _cmdCancel;
                    if (withBlock != null) {
                        withBlock.Click -= eventHandler;
                    }
                }

                _cmdCancel = value;
                {
                    var withBlock = _cmdCancel;
                    if (withBlock != null) {
                        withBlock.Click += eventHandler;
                    }
                }
            }
        }

        internal ImageList il {
            get {
                return _il;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _il = value;
            }
        }

        /// <summary>
        /// This field only changes when a row is selected, and nothing here resets it. After Cancel
        /// it can still hold an earlier pick, so callers should check DialogResult before using it.
        /// </summary>
        public string ChosenDatabase;
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the designer components
            // throws.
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
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ListView _lvDatabases;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Button _cmdChoose;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Button _cmdCancel;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ColumnHeader _colDatabase;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ImageList _il;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDatabases));
            this.lvDatabases = new System.Windows.Forms.ListView();
            this.colDatabase = new System.Windows.Forms.ColumnHeader();
            this.il = new System.Windows.Forms.ImageList(this.components);
            this.cmdChoose = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //lvDatabases
            //
            this.lvDatabases.BackColor = System.Drawing.SystemColors.Window;
            this.lvDatabases.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colDatabase });
            this.lvDatabases.FullRowSelect = true;
            this.lvDatabases.Location = new System.Drawing.Point(12, 12);
            this.lvDatabases.MultiSelect = false;
            this.lvDatabases.Name = "lvDatabases";
            this.lvDatabases.Size = new System.Drawing.Size(353, 343);
            this.lvDatabases.SmallImageList = this.il;
            this.lvDatabases.TabIndex = 6;
            this.lvDatabases.UseCompatibleStateImageBehavior = false;
            this.lvDatabases.View = System.Windows.Forms.View.Details;
            //
            //colDatabase
            //
            this.colDatabase.Text = "Databases";
            this.colDatabase.Width = 311;
            //
            //il
            //
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            this.il.TransparentColor = System.Drawing.Color.Transparent;
            this.il.Images.SetKeyName(0, "db");
            //
            //cmdChoose
            //
            this.cmdChoose.Location = new System.Drawing.Point(173, 361);
            this.cmdChoose.Name = "cmdChoose";
            this.cmdChoose.Size = new System.Drawing.Size(93, 29);
            this.cmdChoose.TabIndex = 7;
            this.cmdChoose.Text = "Choose";
            this.cmdChoose.UseVisualStyleBackColor = true;
            //
            //cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(272, 361);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(93, 29);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            //
            //frmDatabases
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 431);
            this.Controls.Add(this.lvDatabases);
            this.Controls.Add(this.cmdChoose);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDatabases";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Choose from Existing Databases";
            this.ResumeLayout(false);
        }

        private void cmdChoose_Click(object sender, EventArgs e)
        {
            try {
                ProjectData.ClearProjectError();
                // OK is the only result this form sets that signals a real choice.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                // Hide keeps the instance alive, so ChosenDatabase stays readable after the dialog
                // returns.
                this.Hide();
            }
            catch (Exception ex) {
                // SetProjectError loads ex into the VB Err object, so the global handler can read
                // it through Information.Err(). The string names the procedure for its report.
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmDatabases.cmdChoose_Click", "");
                ProjectData.ClearProjectError();
            }

        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try {
                ProjectData.ClearProjectError();
                // None is left as the result so the caller can tell a cancel apart from OK.
                DialogResult = System.Windows.Forms.DialogResult.None;
                this.Hide();
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmDatabases.cmdCancel_Click", "");
                ProjectData.ClearProjectError();
            }
        }


        private void lvDatabases_SelectedIndexChanged(object sender, EventArgs e)
        {
            try {
                ProjectData.ClearProjectError();
                // MultiSelect is false, so at most one item is selected. When the selection is
                // cleared, Count is 0 and the previous ChosenDatabase is kept.
                if (lvDatabases.SelectedItems != null) {
                    if (lvDatabases.SelectedItems.Count > 0) {
                        // The item's display text is the value stored, for example "Sales" for a
                        // row labelled Sales.
                        ChosenDatabase = lvDatabases.SelectedItems[0].Text;
                    }
                }
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "frmDatabases.lvDatabases_SelectedIndexChanged", "");
                ProjectData.ClearProjectError();
            }
        }

        private void frmDatabases_Load(object sender, EventArgs e)
        {
        }
    }
}
