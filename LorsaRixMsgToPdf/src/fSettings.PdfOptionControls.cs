using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.CSharp;

namespace LorsaRix.MsgToPdf
{
	public partial class fSettings : Form
	{
		/// <summary>
		/// Unlike the plain auto-properties below, this setter rewires the Click handler whenever a
		/// new button is assigned, so cbEditSecurity_Click always follows the button currently
		/// stored.
		/// </summary>
		internal virtual Button cbEditSecurity
		{
			get
			{
				return _cbEditSecurity;
			}

			// Synchronized locks on the form instance, so two assignments cannot interleave their
			// detach and attach steps.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cbEditSecurity_Click;
				// Detach from the outgoing button first, or a replaced button would keep raising
				// cbEditSecurity_Click. Re-assigning the same button still ends with exactly one
				// subscription, because it is removed and then added again.
				if (_cbEditSecurity != null)
				{
					_cbEditSecurity.Click -= obj;
				}

				_cbEditSecurity = value;
				// Assigning null only detaches the old button and leaves nothing wired.
				if (_cbEditSecurity != null)
				{
					_cbEditSecurity.Click += obj;
				}
			}
		}

		/// <summary>
		/// These setters only store the control; no event handler is attached through them, unlike
		/// cbEditSecurity, chkAddFooterCaption and chkAddPageNumber.
		/// </summary>
		internal virtual ListBox lbTemplatesSecurity { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual GroupBox gbHeader { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual TextBox tbFooterCaption { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		/// <summary>
		/// Same rewiring as cbEditSecurity, for CheckedChanged; the handler enables or disables
		/// tbFooterCaption to match the box.
		/// </summary>
		internal virtual CheckBox chkAddFooterCaption
		{
			get
			{
				return _chkAddFooterCaption;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = chkAddFooterCaption_CheckedChanged;
				if (_chkAddFooterCaption != null)
				{
					_chkAddFooterCaption.CheckedChanged -= obj;
				}

				_chkAddFooterCaption = value;
				if (_chkAddFooterCaption != null)
				{
					_chkAddFooterCaption.CheckedChanged += obj;
				}
			}
		}

		/// <summary>
		/// Same rewiring pattern; the handler enables or disables gbPageNumber to match the box.
		/// </summary>
		internal virtual CheckBox chkAddPageNumber
		{
			get
			{
				return _chkAddPageNumber;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = chkAddPageNumber_CheckedChanged;
				if (_chkAddPageNumber != null)
				{
					_chkAddPageNumber.CheckedChanged -= obj;
				}

				_chkAddPageNumber = value;
				if (_chkAddPageNumber != null)
				{
					_chkAddPageNumber.CheckedChanged += obj;
				}
			}
		}

		internal virtual GroupBox gbPageNumber { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual RadioButton optLeft { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual RadioButton optRight { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual RadioButton optBottom { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual RadioButton optTop { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual CheckBox chkAddBookmark { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual CheckBox chkAddEmailBodyToIndividualPDFAttachment { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual GroupBox GroupBox4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual GroupBox GroupBox6 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual CheckBox chkPDFACompliant { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual TextBox tbAttachmentName { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual ComboBox cboSeparatorAttachment2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label Label6 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual ComboBox cboAttachment2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual ComboBox cboSeparatorAttachment { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label Label5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label Label2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual ComboBox cboAttachment1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label Label7 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label Label3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label Label12 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label Label16 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label Label15 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label Label17 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label Label14 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label Label20 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label Label1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label Label21 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual CheckBox chkPDFGrayscale { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual CheckBox chkDiscardMessageHeaders { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual CheckBox chkDiscardEmailAddresses { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual CheckBox chkEmbedAttachmentsInOriginalFormat { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual CheckBox chkEmbedExemptedAttachmentsToPdf { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual CheckBox chkEmbedPasswordProtectedPdfs { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual CheckBox chkIncludeMarkup { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual ComboBox cboTask5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual ComboBox cboSeparatorTask4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label lblTask5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label lblSepTask4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual ComboBox cboTask4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual ComboBox cboSeparatorTask3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label lblTask4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label lblSepTask3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual ComboBox cboAppointment5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual ComboBox cboSeparatorAppointment4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label lblAppointment5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label lblSepAppointment4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual ComboBox cboAppointment4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual ComboBox cboSeparatorAppointment3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label lblAppointment4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label lblSepAppointment3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual ComboBox cboMail5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual ComboBox cboSeparatorMail4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label lblMail5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label lblSepMail4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual ComboBox cboMail4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual ComboBox cboSeparatorMail3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label lblMail4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label lblSepMail3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual GroupBox GroupBox12 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual GroupBox GroupBox11 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual GroupBox GroupBox15 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual GroupBox GroupBox14 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual GroupBox GroupBox13 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual CheckBox chkOutputSubFolderEmailToo { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		internal virtual Label Label4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

		public fSettings() : base()
		{
			Load += fSettings_Load;
			intTab = 0;
			InitializeComponent();
			// Called after InitializeComponent, so it receives the form once its controls have
			// been created.
			LorsaRix.MsgToPdfHelper.mFunctions.subResolveButtonImageKeys(this);
		}

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// The container is released only on explicit disposal, never from a finalizer; the
				// null check covers a form that never created one.
				if (disposing && components != null)
					components.Dispose();
			}
			finally
			{
				// Placed in finally so the base Form is still disposed if components.Dispose
				// throws.
				base.Dispose(disposing);
			}
		}
	}
}
