/*
 * Runs the settings dialog's new, edit and remove buttons for watermark and security template
 * profiles, plus two checkboxes that switch related controls on and off. New and edit open
 * frmWatermark or frmSecurity modally, with the profile name passed in TemplateNameToEdit. Remove
 * deletes the matching profile file from the templates folder, using .wprofile for watermark and
 * .sprofile for security. A successful new or any remove calls LoadTemplatesToComboBox(true) to
 * refresh the lists. Each handler updates a local line marker before each step and, on an
 * exception, passes that marker to mErrorHandling.subGlobalErrorHandler with the message, HResult
 * and "fSettings.<method>", so errors are reported rather than thrown.
 */
using System;
using System.Windows.Forms;
using LorsaRix.PstToPdfHelper;

namespace LorsaRix.PstToPdf
{
    public partial class fSettings
    {
        /// <summary>
        /// Saves the text shown in the two template combo boxes as the global default watermark and
        /// security templates, as typed or selected, without checking it against the lists.
        /// </summary>
        private void RememberChosenTemplateComboBoxesValues()
        {
            // Marker reported on failure: 30 means the watermark assignment failed and 40 means
            // the security assignment failed.
            int line = 0;
            try
            {
                line = 30;
                mGlobal.objGlobalSettings.DefaultTemplateWatermark1 = cboTemplatesWatermark1.Text;
                line = 40;
                mGlobal.objGlobalSettings.DefaultTemplateSecurity1 = cboTemplatesSecurity1.Text;
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, line, nameof(fSettings) + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void cbNewWatermark_Click(object sender, EventArgs e)
        {
            var s = "";
            frmWatermark frm = null;
            int line = 0;
            try
            {
                line = 30;
                // The typed name, which defaults to Profile1, is passed to the editor exactly as
                // entered.
                s = Microsoft.VisualBasic.Interaction.InputBox("Enter a name for the Profile", "New Profile", "Profile1", -1, -1);
                line = 40;
                frm = new frmWatermark();
                line = 50;
                frm.TemplateNameToEdit = s;
                line = 60;
                // Only an OK result reloads the template lists; any other dialog result leaves
                // them as they were.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    line = 70;
                    LoadTemplatesToComboBox(true);
                }
                // Close runs after the modal dialog has returned, and any exception it raises is
                // swallowed so it never reaches the outer handler.
                try
                {
                    frm.Close();
                }
                catch
                {
                }
                frm = null;
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, line, nameof(fSettings) + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void cbEditWatermark_Click(object sender, EventArgs e)
        {
            var s = "";
            frmWatermark frm = null;
            int line = 0;
            try
            {
                line = 30;
                // With nothing selected this yields null or an empty string, and the handler then
                // does nothing.
                s = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(lbTemplatesWatermark.SelectedItem);
                if (!string.IsNullOrEmpty(s))
                {
                    line = 60;
                    frm = new frmWatermark();
                    line = 70;
                    frm.TemplateNameToEdit = s;
                    line = 90;
                    // Editing never reloads the lists, whatever result the dialog returns.
                    frm.ShowDialog();
                    try
                    {
                        frm.Close();
                    }
                    catch
                    {
                    }
                    frm = null;
                }
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, line, nameof(fSettings) + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void cbRemoveWatermark_Click(object sender, EventArgs e)
        {
            int line = 0;
            try
            {
                string t = "";
                string fileToDelete = "";
                line = 40;
                t = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(lbTemplatesWatermark.SelectedItem);
                if (!string.IsNullOrEmpty(t))
                {
                    line = 60;
                    // The path is built from the templates folder after fncClearEndSlash, then a
                    // backslash, the selected name and .wprofile; a selection named Draft gives
                    // <folder>\Draft.wprofile.
                    fileToDelete = mFileHandling.fncClearEndSlash(mSecurityWatermark.GetTemplatesFolder()) + @"\" + t + ".wprofile";
                    line = 70;
                    // A file that is already gone is skipped without error, and the lists are
                    // still reloaded below.
                    if (My.MyProject.Computer.FileSystem.FileExists(fileToDelete))
                    {
                        line = 80;
                        My.MyProject.Computer.FileSystem.DeleteFile(fileToDelete);
                    }
                    line = 100;
                    // Reloading after the delete drops the removed name from the lists.
                    LoadTemplatesToComboBox(true);
                }
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, line, nameof(fSettings) + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void cbEditSecurity_Click(object sender, EventArgs e)
        {
            var s = "";
            frmSecurity frm = null;
            int line = 0;
            try
            {
                line = 30;
                // Conversions.ToString turns a missing selection into null or empty, which the
                // check below treats as nothing to edit.
                s = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(lbTemplatesSecurity.SelectedItem);
                if (!string.IsNullOrEmpty(s))
                {
                    line = 60;
                    frm = new frmSecurity();
                    line = 70;
                    frm.TemplateNameToEdit = s;
                    line = 90;
                    // The security editor result is ignored, so the lists are not refreshed after
                    // an edit.
                    frm.ShowDialog();
                    try
                    {
                        frm.Close();
                    }
                    catch
                    {
                    }
                    frm = null;
                }
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, line, nameof(fSettings) + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void cbNewSecurity_Click(object sender, EventArgs e)
        {
            var s = "";
            frmSecurity frm = null;
            int line = 0;
            try
            {
                line = 30;
                // Same prompt as for watermark profiles, and the name is passed to frmSecurity
                // unchanged.
                s = Microsoft.VisualBasic.Interaction.InputBox("Enter a name for the Profile", "New Profile", "Profile1", -1, -1);
                line = 40;
                frm = new frmSecurity();
                line = 50;
                frm.TemplateNameToEdit = s;
                line = 60;
                // Only OK triggers a reload of the template lists.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    line = 70;
                    LoadTemplatesToComboBox(true);
                }
                try
                {
                    frm.Close();
                }
                catch
                {
                }
                frm = null;
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, line, nameof(fSettings) + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void cbRemoveSecurity_Click(object sender, EventArgs e)
        {
            int line = 0;
            try
            {
                string t = "";
                string fileToDelete = "";
                line = 40;
                t = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(lbTemplatesSecurity.SelectedItem);
                if (!string.IsNullOrEmpty(t))
                {
                    line = 60;
                    // Same path rule as watermark removal but with the .sprofile extension, so
                    // Draft maps to <folder>\Draft.sprofile.
                    fileToDelete = mFileHandling.fncClearEndSlash(mSecurityWatermark.GetTemplatesFolder()) + @"\" + t + ".sprofile";
                    line = 70;
                    // A missing file is skipped quietly, and the lists are still reloaded.
                    if (My.MyProject.Computer.FileSystem.FileExists(fileToDelete))
                    {
                        line = 80;
                        My.MyProject.Computer.FileSystem.DeleteFile(fileToDelete);
                    }
                    line = 100;
                    LoadTemplatesToComboBox(true);
                }
            }
            catch (Exception ex)
            {
                mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, line, nameof(fSettings) + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void chkAddPageNumber_CheckedChanged(object sender, EventArgs e)
        {
            // The page number group box is usable only while its checkbox is ticked.
            gbPageNumber.Enabled = chkAddPageNumber.Checked;
        }

        private void chkAddFooterCaption_CheckedChanged(object sender, EventArgs e)
        {
            // The footer caption text box is editable only while its checkbox is ticked.
            tbFooterCaption.Enabled = chkAddFooterCaption.Checked;
        }
    }
}
