using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LorsaRix.OLAP.Helper;

namespace LorsaRix.OLAP.Manager
{
	[DesignerGenerated]
	public class frmNewDimension : Form
	{
		private IContainer components;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("cboField1")]
		private ComboBox _cboField1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("cboField2")]
		private ComboBox _cboField2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("cboField3")]
		private ComboBox _cboField3;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("cboField4")]
		private ComboBox _cboField4;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("cmdCancel")]
		private Button _cmdCancel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("cmdConfirm")]
		private Button _cmdConfirm;

		public string DimensionName;

		public string DimensionFields;

		public string Tables;

		public string Formula;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("txtDimensionName")]
		private TextBox _txtDimensionName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("lblServerAzure")]
		private Label _lblServerAzure;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("lblTitle")]
		private Label _lblTitle;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label1")]
		private Label _Label1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label2")]
		private Label _Label2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("cboField5")]
		private ComboBox _cboField5;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label3")]
		private Label _Label3;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("lblWarning")]
		private Label _lblWarning;

		internal TextBox txtDimensionName
		{
			get
			{
				return this._txtDimensionName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtDimensionName = value;
			}
		}

		internal Label lblServerAzure
		{
			get
			{
				return this._lblServerAzure;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblServerAzure = value;
			}
		}

		internal Label lblTitle
		{
			get
			{
				return this._lblTitle;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblTitle = value;
			}
		}

		internal Label Label1
		{
			get
			{
				return this._Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label1 = value;
			}
		}

		internal Label Label2
		{
			get
			{
				return this._Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label2 = value;
			}
		}

		internal ComboBox cboField1
		{
			get
			{
				return this._cboField1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(this.cboField1_SelectedIndexChanged);
				ComboBox cboField = this._cboField1;
				if (cboField != null)
				{
					cboField.SelectedIndexChanged -= eventHandler;
				}
				this._cboField1 = value;
				cboField = this._cboField1;
				if (cboField != null)
				{
					cboField.SelectedIndexChanged += eventHandler;
				}
			}
		}

		internal ComboBox cboField2
		{
			get
			{
				return this._cboField2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(this.cboField2_SelectedIndexChanged);
				ComboBox cboField = this._cboField2;
				if (cboField != null)
				{
					cboField.SelectedIndexChanged -= eventHandler;
				}
				this._cboField2 = value;
				cboField = this._cboField2;
				if (cboField != null)
				{
					cboField.SelectedIndexChanged += eventHandler;
				}
			}
		}

		internal ComboBox cboField3
		{
			get
			{
				return this._cboField3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(this.cboField3_SelectedIndexChanged);
				ComboBox cboField = this._cboField3;
				if (cboField != null)
				{
					cboField.SelectedIndexChanged -= eventHandler;
				}
				this._cboField3 = value;
				cboField = this._cboField3;
				if (cboField != null)
				{
					cboField.SelectedIndexChanged += eventHandler;
				}
			}
		}

		internal ComboBox cboField4
		{
			get
			{
				return this._cboField4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(this.cboField4_SelectedIndexChanged);
				ComboBox cboField = this._cboField4;
				if (cboField != null)
				{
					cboField.SelectedIndexChanged -= eventHandler;
				}
				this._cboField4 = value;
				cboField = this._cboField4;
				if (cboField != null)
				{
					cboField.SelectedIndexChanged += eventHandler;
				}
			}
		}

		internal ComboBox cboField5
		{
			get
			{
				return this._cboField5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._cboField5 = value;
			}
		}

		internal Label Label3
		{
			get
			{
				return this._Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label3 = value;
			}
		}

		internal Button cmdCancel
		{
			get
			{
				return this._cmdCancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(this.cmdCancel_Click);
				Button cmdCancel = this._cmdCancel;
				if (cmdCancel != null)
				{
					cmdCancel.Click -= eventHandler;
				}
				this._cmdCancel = value;
				cmdCancel = this._cmdCancel;
				if (cmdCancel != null)
				{
					cmdCancel.Click += eventHandler;
				}
			}
		}

		internal Button cmdConfirm
		{
			get
			{
				return this._cmdConfirm;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(this.cmdConfirm_Click);
				Button cmdConfirm = this._cmdConfirm;
				if (cmdConfirm != null)
				{
					cmdConfirm.Click -= eventHandler;
				}
				this._cmdConfirm = value;
				cmdConfirm = this._cmdConfirm;
				if (cmdConfirm != null)
				{
					cmdConfirm.Click += eventHandler;
				}
			}
		}

		internal Label lblWarning
		{
			get
			{
				return this._lblWarning;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblWarning = value;
			}
		}

		public frmNewDimension()
		{
			this.InitializeComponent();
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.txtDimensionName = new TextBox();
			this.lblServerAzure = new Label();
			this.lblTitle = new Label();
			this.Label1 = new Label();
			this.Label2 = new Label();
			this.cboField1 = new ComboBox();
			this.cboField2 = new ComboBox();
			this.cboField3 = new ComboBox();
			this.cboField4 = new ComboBox();
			this.cboField5 = new ComboBox();
			this.Label3 = new Label();
			this.cmdCancel = new Button();
			this.cmdConfirm = new Button();
			this.lblWarning = new Label();
			base.SuspendLayout();
			this.txtDimensionName.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtDimensionName.Location = new Point(12, 64);
			this.txtDimensionName.Name = "txtDimensionName";
			this.txtDimensionName.Size = new Size(270, 21);
			this.txtDimensionName.TabIndex = 3;
			this.lblServerAzure.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblServerAzure.Location = new Point(12, 43);
			this.lblServerAzure.Name = "lblServerAzure";
			this.lblServerAzure.Size = new Size(273, 18);
			this.lblServerAzure.TabIndex = 2;
			this.lblServerAzure.Text = "Give a name to this new dimension";
			this.lblServerAzure.TextAlign = ContentAlignment.MiddleLeft;
			this.lblTitle.Font = new Font("Tahoma", 11f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblTitle.ForeColor = Color.Gray;
			this.lblTitle.Location = new Point(12, 9);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(273, 20);
			this.lblTitle.TabIndex = 16;
			this.lblTitle.Text = "New Hierarchy";
			this.Label1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label1.Location = new Point(12, 105);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(273, 18);
			this.Label1.TabIndex = 17;
			this.Label1.Text = "Specify fields for the hierarchy composite dimension";
			this.Label1.TextAlign = ContentAlignment.MiddleLeft;
			this.Label2.Font = new Font("Tahoma", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
			this.Label2.Location = new Point(12, 123);
			this.Label2.Name = "Label2";
			this.Label2.Size = new Size(273, 18);
			this.Label2.TabIndex = 18;
			this.Label2.Text = "Eg. Country > State > City";
			this.Label2.TextAlign = ContentAlignment.MiddleLeft;
			this.cboField1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboField1.FormattingEnabled = true;
			this.cboField1.Location = new Point(13, 156);
			this.cboField1.Name = "cboField1";
			this.cboField1.Size = new Size(268, 21);
			this.cboField1.TabIndex = 19;
			this.cboField2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboField2.FormattingEnabled = true;
			this.cboField2.Location = new Point(38, 183);
			this.cboField2.Name = "cboField2";
			this.cboField2.Size = new Size(268, 21);
			this.cboField2.TabIndex = 20;
			this.cboField3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboField3.FormattingEnabled = true;
			this.cboField3.Location = new Point(69, 210);
			this.cboField3.Name = "cboField3";
			this.cboField3.Size = new Size(268, 21);
			this.cboField3.TabIndex = 21;
			this.cboField4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboField4.FormattingEnabled = true;
			this.cboField4.Location = new Point(99, 237);
			this.cboField4.Name = "cboField4";
			this.cboField4.Size = new Size(268, 21);
			this.cboField4.TabIndex = 22;
			this.cboField5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboField5.FormattingEnabled = true;
			this.cboField5.Location = new Point(127, 264);
			this.cboField5.Name = "cboField5";
			this.cboField5.Size = new Size(268, 21);
			this.cboField5.TabIndex = 23;
			this.Label3.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label3.ForeColor = Color.Green;
			this.Label3.Location = new Point(9, 288);
			this.Label3.Name = "Label3";
			this.Label3.Size = new Size(577, 40);
			this.Label3.TabIndex = 24;
			this.Label3.Text = "Note: You need to specify at least 2 fields to create a composite hierarcy dimension";
			this.Label3.TextAlign = ContentAlignment.MiddleLeft;
			this.cmdCancel.Location = new Point(455, 92);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size(131, 26);
			this.cmdCancel.TabIndex = 26;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdConfirm.Location = new Point(455, 60);
			this.cmdConfirm.Name = "cmdConfirm";
			this.cmdConfirm.Size = new Size(131, 26);
			this.cmdConfirm.TabIndex = 25;
			this.cmdConfirm.Text = "Add";
			this.cmdConfirm.UseVisualStyleBackColor = true;
			this.lblWarning.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblWarning.ForeColor = Color.FromArgb(192, 0, 0);
			this.lblWarning.Location = new Point(397, 123);
			this.lblWarning.Name = "lblWarning";
			this.lblWarning.Size = new Size(189, 81);
			this.lblWarning.TabIndex = 27;
			this.lblWarning.TextAlign = ContentAlignment.MiddleLeft;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(594, 329);
			base.Controls.Add(this.lblWarning);
			base.Controls.Add(this.cmdCancel);
			base.Controls.Add(this.cmdConfirm);
			base.Controls.Add(this.Label3);
			base.Controls.Add(this.cboField5);
			base.Controls.Add(this.cboField4);
			base.Controls.Add(this.cboField3);
			base.Controls.Add(this.cboField2);
			base.Controls.Add(this.cboField1);
			base.Controls.Add(this.Label2);
			base.Controls.Add(this.Label1);
			base.Controls.Add(this.lblTitle);
			base.Controls.Add(this.txtDimensionName);
			base.Controls.Add(this.lblServerAzure);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmNewDimension";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Add new Composite dimension";
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public object LoadTextFields(LorsaRix.OLAP.Helper.cTableFields objListFields)
		{
			ProjectData.ClearProjectError();
			try
			{
				this.cboField1.Items.Add("");
				this.cboField2.Items.Add("");
				this.cboField3.Items.Add("");
				this.cboField4.Items.Add("");
				this.cboField5.Items.Add("");
				foreach (LorsaRix.OLAP.Helper.cTableField field in objListFields.dicList.Values)
				{
					if (Strings.InStr(field.PK_FK, "CALCULATED", CompareMethod.Binary) == 0 & Strings.InStr(field.PK_FK, "COMPOSITE", CompareMethod.Binary) == 0)
					{
						this.cboField1.Items.Add("[" + field.Table + "]." + field.Name);
						this.cboField2.Items.Add("[" + field.Table + "]." + field.Name);
						this.cboField3.Items.Add("[" + field.Table + "]." + field.Name);
						this.cboField4.Items.Add("[" + field.Table + "]." + field.Name);
						this.cboField5.Items.Add("[" + field.Table + "]." + field.Name);
					}
				}
				this.cboField1.Enabled = true;
				this.cboField2.Enabled = false;
				this.cboField3.Enabled = false;
				this.cboField4.Enabled = false;
				this.cboField5.Enabled = false;
			}
			catch (Exception projectError)
			{
				ProjectData.SetProjectError(projectError);
				modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewDimension.LoadTextFields", "");
				ProjectData.ClearProjectError();
			}
			return null;
		}

		private void cmdConfirm_Click(object sender, EventArgs e)
		{
			ProjectData.ClearProjectError();
			try
			{
				if (Operators.CompareString(Strings.Trim(this.txtDimensionName.Text), "", false) == 0)
				{
					this.lblWarning.Text = "Please specify a caption for this composite field";
					return;
				}
				if (Conversions.ToBoolean(Operators.OrObject(Operators.CompareObjectEqual(this.cboField1.SelectedItem, "", false), Operators.CompareObjectEqual(this.cboField2.SelectedItem, "", false))))
				{
					this.lblWarning.Text = "You need to specify atleast two fields to continue";
					return;
				}
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				if (Operators.ConditionalCompareObjectNotEqual(this.cboField1.SelectedItem, "", false))
				{
					if (!dictionary.ContainsKey(Conversions.ToString(this.cboField1.SelectedItem)))
					{
						dictionary.Add(Conversions.ToString(this.cboField1.SelectedItem), Conversions.ToString(this.cboField1.SelectedItem));
					}
				}
				if (Operators.ConditionalCompareObjectNotEqual(this.cboField2.SelectedItem, "", false))
				{
					if (dictionary.ContainsKey(Conversions.ToString(this.cboField2.SelectedItem)))
					{
						this.lblWarning.Text = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("The field '", this.cboField2.SelectedItem), "' cannot be selected more than once"));
						dictionary = null;
						return;
					}
					dictionary.Add(Conversions.ToString(this.cboField2.SelectedItem), Conversions.ToString(this.cboField2.SelectedItem));
				}
				if (Operators.ConditionalCompareObjectNotEqual(this.cboField3.SelectedItem, "", false))
				{
					if (dictionary.ContainsKey(Conversions.ToString(this.cboField3.SelectedItem)))
					{
						this.lblWarning.Text = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("The field '", this.cboField3.SelectedItem), "' cannot be selected more than once"));
						dictionary = null;
						return;
					}
					dictionary.Add(Conversions.ToString(this.cboField3.SelectedItem), Conversions.ToString(this.cboField3.SelectedItem));
				}
				if (Operators.ConditionalCompareObjectNotEqual(this.cboField4.SelectedItem, "", false))
				{
					if (dictionary.ContainsKey(Conversions.ToString(this.cboField4.SelectedItem)))
					{
						this.lblWarning.Text = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("The field '", this.cboField4.SelectedItem), "' cannot be selected more than once"));
						dictionary = null;
						return;
					}
					dictionary.Add(Conversions.ToString(this.cboField4.SelectedItem), Conversions.ToString(this.cboField4.SelectedItem));
				}
				if (Operators.ConditionalCompareObjectNotEqual(this.cboField5.SelectedItem, "", false))
				{
					if (dictionary.ContainsKey(Conversions.ToString(this.cboField5.SelectedItem)))
					{
						this.lblWarning.Text = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("The field '", this.cboField5.SelectedItem), "' cannot be selected more than once"));
						dictionary = null;
						return;
					}
					dictionary.Add(Conversions.ToString(this.cboField5.SelectedItem), Conversions.ToString(this.cboField5.SelectedItem));
				}
				if (dictionary.Count > 0)
				{
					this.DimensionName = this.txtDimensionName.Text;
					this.DimensionFields = "";
					string text = "";
					Dictionary<string, string> dictionary2 = new Dictionary<string, string>();
					foreach (string str in dictionary.Values)
					{
						if (Operators.CompareString(this.DimensionFields, "", false) == 0)
						{
							this.DimensionFields = this.GetCaptionSQLAs(str);
							text = Strings.Replace(str, ".", ".[", 1, -1, CompareMethod.Binary) + "] AS [" + this.GetCaptionSQLAs(str) + "]";
							string[] parts = Strings.Split(str, ".", -1, CompareMethod.Binary);
							dictionary2.Add(parts[0], parts[0]);
							this.Tables = this.StripBrackets(parts[0]);
						}
						else
						{
							this.DimensionFields = this.DimensionFields + "," + this.GetCaptionSQLAs(str);
							text = text + "," + Strings.Replace(str, ".", ".[", 1, -1, CompareMethod.Binary) + "] AS [" + this.GetCaptionSQLAs(str) + "]";
							string[] parts = Strings.Split(str, ".", -1, CompareMethod.Binary);
							if (!dictionary2.ContainsKey(parts[0]))
							{
								this.Tables = this.Tables + "," + this.StripBrackets(parts[0]);
								dictionary2.Add(parts[0], parts[0]);
							}
						}
					}
					this.Formula = "HIERARCHY(" + this.DimensionFields + ")";
					this.DimensionFields = "COMPOSITE(" + this.DimensionFields + ")|" + text;
					dictionary2 = null;
				}
				dictionary = null;
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception projectError)
			{
				ProjectData.SetProjectError(projectError);
				modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewDimension.cmdConfirm_Click", "");
				ProjectData.ClearProjectError();
			}
		}

		private string GetCaptionSQLAs(string strRAW)
		{
			return Strings.Replace(Strings.Replace(strRAW, "[", "", 1, -1, CompareMethod.Binary), "].", "_", 1, -1, CompareMethod.Binary);
		}

		private string StripBrackets(string strRawString)
		{
			strRawString = Strings.Replace(strRawString, "[", "", 1, -1, CompareMethod.Binary);
			strRawString = Strings.Replace(strRawString, "]", "", 1, -1, CompareMethod.Binary);
			return strRawString;
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			this.DimensionName = "";
			this.DimensionFields = "";
			this.DialogResult = DialogResult.Cancel;
		}

		private void cboField1_SelectedIndexChanged(object sender, EventArgs e)
		{
			ProjectData.ClearProjectError();
			try
			{
				if (Operators.ConditionalCompareObjectNotEqual(this.cboField1.SelectedItem, "", false))
				{
					this.cboField2.Enabled = true;
				}
				else
				{
					this.cboField2.SelectedIndex = 0;
					this.cboField2.Enabled = false;
				}
			}
			catch (Exception projectError)
			{
				ProjectData.SetProjectError(projectError);
				modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewDimension.cboField1_SelectedIndexChanged", "");
				ProjectData.ClearProjectError();
			}
		}

		private void cboField2_SelectedIndexChanged(object sender, EventArgs e)
		{
			ProjectData.ClearProjectError();
			try
			{
				if (Operators.ConditionalCompareObjectNotEqual(this.cboField2.SelectedItem, "", false))
				{
					this.cboField3.Enabled = true;
				}
				else
				{
					this.cboField3.SelectedIndex = 0;
					this.cboField3.Enabled = false;
				}
			}
			catch (Exception projectError)
			{
				ProjectData.SetProjectError(projectError);
				modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewDimension.cboField2_SelectedIndexChanged", "");
				ProjectData.ClearProjectError();
			}
		}

		private void cboField3_SelectedIndexChanged(object sender, EventArgs e)
		{
			ProjectData.ClearProjectError();
			try
			{
				if (Operators.ConditionalCompareObjectNotEqual(this.cboField3.SelectedItem, "", false))
				{
					this.cboField4.Enabled = true;
				}
				else
				{
					this.cboField4.SelectedIndex = 0;
					this.cboField4.Enabled = false;
				}
			}
			catch (Exception projectError)
			{
				ProjectData.SetProjectError(projectError);
				modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewDimension.cboField3_SelectedIndexChanged", "");
				ProjectData.ClearProjectError();
			}
		}

		private void cboField4_SelectedIndexChanged(object sender, EventArgs e)
		{
			ProjectData.ClearProjectError();
			try
			{
				if (Operators.ConditionalCompareObjectNotEqual(this.cboField4.SelectedItem, "", false))
				{
					this.cboField5.Enabled = true;
				}
				else
				{
					this.cboField5.SelectedIndex = 0;
					this.cboField5.Enabled = false;
				}
			}
			catch (Exception projectError)
			{
				ProjectData.SetProjectError(projectError);
				modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewDimension.cboField4_SelectedIndexChanged", "");
				ProjectData.ClearProjectError();
			}
		}
	}
}
