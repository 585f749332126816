using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.PstToPdf
{
    [DesignerGenerated()]
    public partial class fSettings : Form
    {
        public fSettings()
        {
            Load += fSettings_Load;
            intTab = 0;
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.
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

        internal Button cbEditSecurity
        {
            get
            {
                return _cbEditSecurity;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cbEditSecurity_Click;
                var withEventsField_cbEditSecurity = _cbEditSecurity;
                if (withEventsField_cbEditSecurity != null)
                {
                    withEventsField_cbEditSecurity.Click -= eventHandler;
                }
                _cbEditSecurity = value;
                withEventsField_cbEditSecurity = _cbEditSecurity;
                if (withEventsField_cbEditSecurity != null)
                {
                    withEventsField_cbEditSecurity.Click += eventHandler;
                }
            }
        }

        internal ListBox lbTemplatesSecurity { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal GroupBox gbHeader { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal TextBox tbFooterCaption { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal CheckBox chkAddFooterCaption
        {
            get
            {
                return _chkAddFooterCaption;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = chkAddFooterCaption_CheckedChanged;
                var withEventsField_chkAddFooterCaption = _chkAddFooterCaption;
                if (withEventsField_chkAddFooterCaption != null)
                {
                    withEventsField_chkAddFooterCaption.CheckedChanged -= eventHandler;
                }
                _chkAddFooterCaption = value;
                withEventsField_chkAddFooterCaption = _chkAddFooterCaption;
                if (withEventsField_chkAddFooterCaption != null)
                {
                    withEventsField_chkAddFooterCaption.CheckedChanged += eventHandler;
                }
            }
        }

        internal CheckBox chkAddPageNumber
        {
            get
            {
                return _chkAddPageNumber;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = chkAddPageNumber_CheckedChanged;
                var withEventsField_chkAddPageNumber = _chkAddPageNumber;
                if (withEventsField_chkAddPageNumber != null)
                {
                    withEventsField_chkAddPageNumber.CheckedChanged -= eventHandler;
                }
                _chkAddPageNumber = value;
                withEventsField_chkAddPageNumber = _chkAddPageNumber;
                if (withEventsField_chkAddPageNumber != null)
                {
                    withEventsField_chkAddPageNumber.CheckedChanged += eventHandler;
                }
            }
        }

        internal GroupBox gbPageNumber { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal RadioButton optLeft { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal RadioButton optRight { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal RadioButton optBottom { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal RadioButton optTop { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal CheckBox chkAddBookmark { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal CheckBox chkAddEmailBodyToIndividualPDFAttachment { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal GroupBox GroupBox4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal GroupBox GroupBox6 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal CheckBox chkPDFACompliant { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal TextBox tbAttachmentName { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ComboBox cboSeparatorAttachment2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label Label6 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ComboBox cboAttachment2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ComboBox cboSeparatorAttachment { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label Label5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label Label2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ComboBox cboAttachment1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label Label7 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label Label3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label Label12 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label Label16 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label Label15 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label Label17 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label Label14 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label Label20 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label Label1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label Label21 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal CheckBox chkPDFGrayscale { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal CheckBox chkDiscardMessageHeaders { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal CheckBox chkDiscardEmailAddresses { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal CheckBox chkEmbedAttachmentsInOriginalFormat { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal CheckBox chkEmbedExemptedAttachmentsToPdf { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal CheckBox chkEmbedPasswordProtectedPdfs { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal CheckBox chkIncludeMarkup { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ComboBox cboTask5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ComboBox cboSeparatorTask4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label lblTask5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label lblSepTask4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ComboBox cboTask4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ComboBox cboSeparatorTask3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label lblTask4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label lblSepTask3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ComboBox cboAppointment5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ComboBox cboSeparatorAppointment4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label lblAppointment5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label lblSepAppointment4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ComboBox cboAppointment4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ComboBox cboSeparatorAppointment3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label lblAppointment4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label lblSepAppointment3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ComboBox cboMail5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ComboBox cboSeparatorMail4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label lblMail5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label lblSepMail4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ComboBox cboMail4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ComboBox cboSeparatorMail3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label lblMail4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label lblSepMail3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal GroupBox GroupBox12 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal GroupBox GroupBox11 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal GroupBox GroupBox15 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal GroupBox GroupBox14 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal GroupBox GroupBox13 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal CheckBox chkOutputSubFolderEmailToo { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Label Label4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
    }
}
