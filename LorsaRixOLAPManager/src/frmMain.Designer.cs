using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static LorsaRix.OLAP.Helper.mDB;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.OLAP.Manager
{
    public partial class frmMain : Form
    {
        private bool _trialMode = true;

        public frmMain()
        {
            FormClosing += new FormClosingEventHandler(form1_FormClosing);
            Load += this.frmMain_Load;
            ResizeEnd += this.frmMain_ResizeEnd;
            objDBInfo = new cDB();
            InitializeComponent();

            // GetExecutingAssembly
            _version = Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
            _productCode = ("OLAPManager-V" + _version);
            _productName = "OLAP Manager";
            _webSite = "http://vendor.example/";
            _formCaption = _productName + " " + _version + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
            _companyName = "Example Vendor";
            _trialDays = 14;
            Common.Gui.GuiException.ProgramName = _productName;
        }

        internal LinkLabel lblLicenseKey
        {
            get
            {
                return _lblLicenseKey;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler value_LinkClicked = lblLicenseKey_LinkClicked;
                LinkLabel temp_LinkClicked = _lblLicenseKey;
                if (temp_LinkClicked != null)
                    temp_LinkClicked.LinkClicked -= value_LinkClicked;
                _lblLicenseKey = value;
                temp_LinkClicked = _lblLicenseKey;
                if (temp_LinkClicked != null)
                    temp_LinkClicked.LinkClicked += value_LinkClicked;
            }
        }

        internal TableLayoutPanel tlpTrialOver
        {
            get
            {
                return cc;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                cc = value;
            }
        }

        internal LinkLabel lblPurchaseLicense
        {
            get
            {
                return _lblPurchaseLicense;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler value_LinkClicked = lblPurchaseLicense_LinkClicked;
                LinkLabel temp_LinkClicked = _lblPurchaseLicense;
                if (temp_LinkClicked != null)
                    temp_LinkClicked.LinkClicked -= value_LinkClicked;
                _lblPurchaseLicense = value;
                temp_LinkClicked = _lblPurchaseLicense;
                if (temp_LinkClicked != null)
                    temp_LinkClicked.LinkClicked += value_LinkClicked;
            }
        }

        internal PictureBox pEntepriseLicense2
        {
            get
            {
                return _pEntepriseLicense2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = pEntepriseLicense2_Click;
                PictureBox temp_Click = _pEntepriseLicense2;
                if (temp_Click != null)
                    temp_Click.Click -= value_Click;
                _pEntepriseLicense2 = value;
                temp_Click = _pEntepriseLicense2;
                if (temp_Click != null)
                    temp_Click.Click += value_Click;
            }
        }

        internal PictureBox pEntepriseLicense1
        {
            get
            {
                return _pEntepriseLicense1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = pEntepriseLicense1_Click;
                PictureBox temp_Click = _pEntepriseLicense1;
                if (temp_Click != null)
                    temp_Click.Click -= value_Click;
                _pEntepriseLicense1 = value;
                temp_Click = _pEntepriseLicense1;
                if (temp_Click != null)
                    temp_Click.Click += value_Click;
            }
        }

        internal LinkLabel lblProductPage
        {
            get
            {
                return _lblProductPage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler value_LinkClicked = lblProductPage_LinkClicked;
                LinkLabel temp_LinkClicked = _lblProductPage;
                if (temp_LinkClicked != null)
                    temp_LinkClicked.LinkClicked -= value_LinkClicked;
                _lblProductPage = value;
                temp_LinkClicked = _lblProductPage;
                if (temp_LinkClicked != null)
                    temp_LinkClicked.LinkClicked += value_LinkClicked;
            }
        }
    }
}
