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
        /// <summary>
        /// The Load handler is hooked before InitializeComponent, so it is in place before the form
        /// can be shown.
        /// </summary>
        public fSettings()
        {
            Load += fSettings_Load;
            intTab = 0;
            InitializeComponent();
            // This must follow InitializeComponent, since it works on the buttons that
            // InitializeComponent creates.
            LorsaRix.PstToPdfHelper.mFunctions.subResolveButtonImageKeys(this);
        }

        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from a
            // finalizer.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // base.Dispose runs in finally, so the form is released even if disposing the
                // components throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// This is the event-wiring pattern used by all the button properties below. The setter
        /// takes the Click handler off the old button before storing the new one and putting the
        /// handler on it. Replacing a button therefore moves the handler, and it never fires from
        /// two buttons. Setting null only detaches it.
        /// </summary>
        internal global::System.Windows.Forms.Button cmdSave
        {
            get
            {
                return _cmdSave;
            }

            // Synchronized on an instance member locks the form instance, so two assignments
            // cannot interleave the detach and attach steps.
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // A delegate made from the same method on the same instance compares equal, which
                // is why the -= below removes the handler an earlier set added.
                global::System.EventHandler EventHandler = cmdSave_Click;
                // On the first assignment there is no old button, so nothing is detached.
                if (_cmdSave != null)
                {
                    _cmdSave.Click -= EventHandler;
                }

                _cmdSave = value;
                if (_cmdSave != null)
                {
                    _cmdSave.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// This follows the same pattern as cmdSave, wired to cmdExit_Click.
        /// </summary>
        internal global::System.Windows.Forms.Button cmdExit
        {
            get
            {
                return _cmdExit;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler EventHandler = cmdExit_Click;
                if (_cmdExit != null)
                {
                    _cmdExit.Click -= EventHandler;
                }

                _cmdExit = value;
                if (_cmdExit != null)
                {
                    _cmdExit.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// This follows the same pattern, wired to cmdAddNewExtension_Click.
        /// </summary>
        internal global::System.Windows.Forms.Button cmdAddNewExtension
        {
            get
            {
                return _cmdAddNewExtension;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler EventHandler = cmdAddNewExtension_Click;
                if (_cmdAddNewExtension != null)
                {
                    _cmdAddNewExtension.Click -= EventHandler;
                }

                _cmdAddNewExtension = value;
                if (_cmdAddNewExtension != null)
                {
                    _cmdAddNewExtension.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// This follows the same pattern, wired to cmdRemoveExtensions_Click.
        /// </summary>
        internal global::System.Windows.Forms.Button cmdRemoveExtensions
        {
            get
            {
                return _cmdRemoveExtensions;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler EventHandler = cmdRemoveExtensions_Click;
                if (_cmdRemoveExtensions != null)
                {
                    _cmdRemoveExtensions.Click -= EventHandler;
                }

                _cmdRemoveExtensions = value;
                if (_cmdRemoveExtensions != null)
                {
                    _cmdRemoveExtensions.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// This follows the same pattern, wired to cbRemoveWatermark_Click.
        /// </summary>
        internal global::System.Windows.Forms.Button cbRemoveWatermark
        {
            get
            {
                return _cbRemoveWatermark;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler EventHandler = cbRemoveWatermark_Click;
                if (_cbRemoveWatermark != null)
                {
                    _cbRemoveWatermark.Click -= EventHandler;
                }

                _cbRemoveWatermark = value;
                if (_cbRemoveWatermark != null)
                {
                    _cbRemoveWatermark.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// This follows the same pattern, wired to cbNewWatermark_Click.
        /// </summary>
        internal global::System.Windows.Forms.Button cbNewWatermark
        {
            get
            {
                return _cbNewWatermark;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler EventHandler = cbNewWatermark_Click;
                if (_cbNewWatermark != null)
                {
                    _cbNewWatermark.Click -= EventHandler;
                }

                _cbNewWatermark = value;
                if (_cbNewWatermark != null)
                {
                    _cbNewWatermark.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// This follows the same pattern, wired to cbEditWatermark_Click.
        /// </summary>
        internal global::System.Windows.Forms.Button cbEditWatermark
        {
            get
            {
                return _cbEditWatermark;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler EventHandler = cbEditWatermark_Click;
                if (_cbEditWatermark != null)
                {
                    _cbEditWatermark.Click -= EventHandler;
                }

                _cbEditWatermark = value;
                if (_cbEditWatermark != null)
                {
                    _cbEditWatermark.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// This follows the same pattern, wired to cbRemoveSecurity_Click.
        /// </summary>
        internal global::System.Windows.Forms.Button cbRemoveSecurity
        {
            get
            {
                return _cbRemoveSecurity;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler EventHandler = cbRemoveSecurity_Click;
                if (_cbRemoveSecurity != null)
                {
                    _cbRemoveSecurity.Click -= EventHandler;
                }

                _cbRemoveSecurity = value;
                if (_cbRemoveSecurity != null)
                {
                    _cbRemoveSecurity.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// This follows the same pattern, wired to cbNewSecurity_Click.
        /// </summary>
        internal global::System.Windows.Forms.Button cbNewSecurity
        {
            get
            {
                return _cbNewSecurity;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler EventHandler = cbNewSecurity_Click;
                if (_cbNewSecurity != null)
                {
                    _cbNewSecurity.Click -= EventHandler;
                }

                _cbNewSecurity = value;
                if (_cbNewSecurity != null)
                {
                    _cbNewSecurity.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// This is the same detach-then-attach rule, written with a local copy of the field. The
        /// handler goes onto whatever _cbEditSecurity holds after the assignment.
        /// </summary>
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

        /// <summary>
        /// Plain auto-properties wire no events when set. Any handler for these controls is
        /// attached elsewhere and is not moved if a control is replaced.
        /// </summary>
        internal ListBox lbTemplatesSecurity { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal GroupBox gbHeader { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal TextBox tbFooterCaption { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// This is the same pattern as the buttons, but on CheckedChanged, so the handler also
        /// fires when Checked is changed from code, not only by a click.
        /// </summary>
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

        /// <summary>
        /// Like chkAddFooterCaption, this fires on every change of Checked, including changes made
        /// from code.
        /// </summary>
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

        /// <summary>
        /// From here on the controls carry no handlers of their own through their setters.
        /// </summary>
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
