/*
 * Fills a fixed dialog with the product name, a caption line, the maker, a web site, two mail
 * addresses and a free line of text, all taken from the constructor's arguments. The OK button
 * closes it.
 */
using System;
using System.Windows.Forms;

namespace LorsaRix.Common.Gui
{
    /// <summary>
    /// The product, its maker, where to reach them and the licence state.
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout(string strProductName, string strFormCaption, string strCompanyName, string strWebSite, string strInfoMail, string strSupportMail, string strAdditionalInfo)
        {
            InitializeComponent();
            Text = "About " + strProductName;
            lblProduct.Text = strProductName;
            lblCaption.Text = strFormCaption;
            lblCompany.Text = strCompanyName;
            lblWebSite.Text = strWebSite;
            // Only the two mail lines get fixed prefixes. Every other label shows its argument
            // unchanged, and the window title is the product name after "About ".
            lblInfoMail.Text = "Information: " + strInfoMail;
            lblSupportMail.Text = "Support: " + strSupportMail;
            lblAdditionalInfo.Text = strAdditionalInfo;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
