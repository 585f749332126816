#pragma warning disable 1591

namespace LorsaRix.OLAP.Helper
{
    public partial class frmErrorKBDialog
    {
        internal System.Windows.Forms.Label lblApplication
        {
            get { return _lblApplication; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _lblApplication = value; }
        }

        internal System.Windows.Forms.Label lblBuild
        {
            get { return _lblBuild; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _lblBuild = value; }
        }

        internal System.Windows.Forms.Button Button1
        {
            get { return _Button1; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_Button1 != null)
                    _Button1.Click -= Button1_Click;
                _Button1 = value;
                if (_Button1 != null)
                    _Button1.Click += Button1_Click;
            }
        }

        internal System.Windows.Forms.Label Label2
        {
            get { return _Label2; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label2 = value; }
        }

        internal System.Windows.Forms.Label Label1
        {
            get { return _Label1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }

        internal System.Windows.Forms.WebBrowser wwwKB
        {
            get { return _wwwKB; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _wwwKB = value; }
        }

        internal System.Windows.Forms.Button cmdOpenKB
        {
            get { return _cmdOpenKB; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_cmdOpenKB != null)
                    _cmdOpenKB.Click -= cmdOpenKB_Click;
                _cmdOpenKB = value;
                if (_cmdOpenKB != null)
                    _cmdOpenKB.Click += cmdOpenKB_Click;
            }
        }

        internal System.Windows.Forms.TextBox txtSuggestion
        {
            get { return _txtSuggestion; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _txtSuggestion = value; }
        }
    }
}

#pragma warning restore 1591
