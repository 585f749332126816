/*
 * Looks for a newer program version. When a network is available, it fetches a version file from
 * the download address, reads the first field as a version and compares it with this build's file
 * version. When the fetched version is higher, it shows the update form and starts the download on
 * Yes. A failed fetch leaves the reply empty, which is then reported the same way as having no
 * connection. Any other error goes to the global error handler.
 */
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Helper
{
    public sealed class mUpgrade
    {
        /// <summary>
        /// Same check as mHTTPRequest: any active network interface counts.
        /// </summary>
        public static bool IsOutsideNetworkAvailable()
        {
            if (My.MyProject.Computer.Network.IsAvailable)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Asks the product site for the latest version ("version;date") and offers the download
        /// when it is newer than this build. blnSilent holds back the messages for no connection and
        /// no newer version.
        /// </summary>
        public static void subCheckUpgrade(bool blnSilent)
        {
            try
            {
                string strReply = "";
                if (IsOutsideNetworkAvailable())
                {
                    try
                    {
                        // A failed request is swallowed, so strReply stays "" and the version
                        // parse below fails.
                        strReply = mHTTPRequest.ExecuteUrl(mUrl.GetDownloadUrl() + "olapversion.txt", true, 10000);
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // Splitting an empty reply still gives one empty item, so arrReply[0] always
                // exists.
                string[] arrReply = Strings.Split(Strings.Trim(strReply), mGlobalVariables.COLUMN_SEPARATOR);
                System.Version objLatest;
                // An empty or unreadable reply, from no network or a failed request, gets the
                // no-connection message.
                if (!System.Version.TryParse(arrReply[0], out objLatest))
                {
                    if (!blnSilent)
                    {
                        Interaction.MsgBox(mLanguages.CONST_NO_INTERNET_CONNECTION_AVAILABLE, MsgBoxStyle.Exclamation, mLanguages.CONST_CHECK_FOR_NEW_VERSION);
                    }
                }
                else if (objLatest > new System.Version(modErrorHandling.fileVersion()))
                {
                    var objForm = new frmUpdates();
                    // [DATE] takes the reply's last field. A reply holding only a version puts the
                    // version text there.
                    objForm.lblProceed.Text = Strings.Replace(Strings.Replace(mLanguages.CONST_NEW_VERSION_AVAILABLE, "[DATE]", arrReply[arrReply.Length - 1]), "[LF]", "\r\n");
                    // Only a Yes answer starts the download; any other close does nothing.
                    if (objForm.ShowDialog() == DialogResult.Yes)
                    {
                        mUrl.DownloadUrl();
                    }
                }
                else if (!blnSilent)
                {
                    // The up-to-date message fills [BUILD] with this build's version.
                    Interaction.MsgBox(Strings.Replace(mLanguages.CONST_NO_NEW_VERSION_AVAILABLE, "[BUILD]", modErrorHandling.fileVersion()), MsgBoxStyle.Information, mLanguages.CONST_CHECK_FOR_NEW_VERSION);
                }
            }
            catch (System.Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                // Errors are logged under this method's name, with no message box of its own here.
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "mUpgrade.subCheckUpgrade", "");
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }
    }

}
