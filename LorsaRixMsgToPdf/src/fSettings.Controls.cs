namespace LorsaRix.MsgToPdf
{
    public partial class fSettings : global::System.Windows.Forms.Form
    {
        internal System.Windows.Forms.TabControl tabMain { get; set; }
        internal System.Windows.Forms.TabPage tpAttachments { get; set; }
        internal System.Windows.Forms.CheckBox chkIgnoreStylesInAttachment { get; set; }
        internal System.Windows.Forms.CheckBox chkOutputSubFolder { get; set; }
        internal System.Windows.Forms.TabPage tpNaming { get; set; }
        internal System.Windows.Forms.Label lblMail2 { get; set; }
        internal System.Windows.Forms.Label lblSepMail1 { get; set; }
        internal System.Windows.Forms.Label lblMail1 { get; set; }
        internal System.Windows.Forms.ComboBox cboMail2 { get; set; }
        internal System.Windows.Forms.ComboBox cboSeparatorMail { get; set; }
        internal System.Windows.Forms.ComboBox cboMail1 { get; set; }
        internal System.Windows.Forms.Label lblForOutlookMailItem { get; set; }
        internal System.Windows.Forms.GroupBox gbPageSetup { get; set; }
        internal System.Windows.Forms.Label lblOrientation { get; set; }
        internal System.Windows.Forms.RadioButton optOrientationLandscape { get; set; }
        internal System.Windows.Forms.RadioButton optOrientationPortrait { get; set; }
        internal System.Windows.Forms.ComboBox cboPaperSize { get; set; }
        internal System.Windows.Forms.Label lblPaperSize { get; set; }
        internal System.Windows.Forms.GroupBox gbPDFOptimization { get; set; }
        internal System.Windows.Forms.Label lblSmallerSize { get; set; }
        internal System.Windows.Forms.Label lblLargerSize { get; set; }
        internal System.Windows.Forms.RadioButton optionPDFOptimizationSize { get; set; }
        internal System.Windows.Forms.RadioButton optionPDFOptimizationQuality { get; set; }
        private global::System.Windows.Forms.Button _cmdSave;

        internal global::System.Windows.Forms.Button cmdSave
        {
            get
            {
                return _cmdSave;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler EventHandler = cmdSave_Click;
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

        private global::System.Windows.Forms.Button _cmdExit;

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

        internal System.Windows.Forms.Label lblTask3 { get; set; }
        internal System.Windows.Forms.Label lblSepTask2 { get; set; }
        internal System.Windows.Forms.ComboBox cboTask3 { get; set; }
        internal System.Windows.Forms.ComboBox cboSeparatorTask2 { get; set; }
        internal System.Windows.Forms.Label lblTask2 { get; set; }
        internal System.Windows.Forms.Label lblSepTask1 { get; set; }
        internal System.Windows.Forms.Label lblTask1 { get; set; }
        internal System.Windows.Forms.ComboBox cboTask2 { get; set; }
        internal System.Windows.Forms.ComboBox cboSeparatorTask { get; set; }
        internal System.Windows.Forms.ComboBox cboTask1 { get; set; }
        internal System.Windows.Forms.Label lblForOutlookTaskItem { get; set; }
        internal System.Windows.Forms.Label lblAppointment3 { get; set; }
        internal System.Windows.Forms.Label lblSepAppointment2 { get; set; }
        internal System.Windows.Forms.ComboBox cboAppointment3 { get; set; }
        internal System.Windows.Forms.ComboBox cboSeparatorAppointment2 { get; set; }
        internal System.Windows.Forms.Label lblAppointment2 { get; set; }
        internal System.Windows.Forms.Label lblSepAppointment1 { get; set; }
        internal System.Windows.Forms.Label lblAppointment1 { get; set; }
        internal System.Windows.Forms.ComboBox cboAppointment2 { get; set; }
        internal System.Windows.Forms.ComboBox cboSeparatorAppointment { get; set; }
        internal System.Windows.Forms.ComboBox cboAppointment1 { get; set; }
        internal System.Windows.Forms.Label lblForOutlookAppointmentItem { get; set; }
        internal System.Windows.Forms.Label lblMail3 { get; set; }
        internal System.Windows.Forms.Label lblSepMail2 { get; set; }
        internal System.Windows.Forms.ComboBox cboMail3 { get; set; }
        internal System.Windows.Forms.ComboBox cboSeparatorMail2 { get; set; }
        internal System.Windows.Forms.CheckBox chkEmailAtEnd { get; set; }
        internal System.Windows.Forms.ComboBox cboDateFormat { get; set; }
        internal System.Windows.Forms.Label lblDateFormatToUse { get; set; }
        internal System.Windows.Forms.CheckBox chkExcludeEML { get; set; }
        internal System.Windows.Forms.CheckBox chkExcludeMSG { get; set; }
        internal System.Windows.Forms.CheckBox chkExcludeZIP { get; set; }
        internal System.Windows.Forms.CheckBox chkUseOriginalImageSize { get; set; }
        internal System.Windows.Forms.TabPage tpExemptedExtensions { get; set; }
        internal System.Windows.Forms.TextBox txtNewExtension { get; set; }
        internal System.Windows.Forms.Label lblDontProcessFollowingAttachments { get; set; }
        internal System.Windows.Forms.ListBox lbExtensions { get; set; }
        internal System.Windows.Forms.Label lblEnterDotNote { get; set; }
        private global::System.Windows.Forms.Button _cmdAddNewExtension;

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

        private global::System.Windows.Forms.Button _cmdRemoveExtensions;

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

        internal System.Windows.Forms.CheckBox chkIgnorePassword { get; set; }
        internal System.Windows.Forms.ImageList il16 { get; set; }
        internal System.Windows.Forms.TabPage tpWatermark { get; set; }
        internal System.Windows.Forms.TabPage tpSecurity { get; set; }
        internal System.Windows.Forms.ComboBox cboTemplatesWatermark1 { get; set; }
        private global::System.Windows.Forms.Button _cbRemoveWatermark;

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

        internal System.Windows.Forms.ImageList il17 { get; set; }
        private global::System.Windows.Forms.Button _cbNewWatermark;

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

        private global::System.Windows.Forms.Button _cbEditWatermark;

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

        internal System.Windows.Forms.ListBox lbTemplatesWatermark { get; set; }
        internal System.Windows.Forms.ComboBox cboTemplatesSecurity1 { get; set; }
        private global::System.Windows.Forms.Button _cbRemoveSecurity;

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

        private global::System.Windows.Forms.Button _cbNewSecurity;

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
    }
}
