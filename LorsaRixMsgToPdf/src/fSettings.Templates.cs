using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace LorsaRix.MsgToPdf {
	public partial class fSettings : System.Windows.Forms.Form{
		/// <summary>
		/// Stores each combo box's Text, which is what the box displays, rather than its
		/// SelectedItem. Errors go to the global handler and are not rethrown.
		/// </summary>
		void RememberChosenTemplateComboBoxesValues() {
			try {
				LorsaRix.MsgToPdfHelper.mGlobal.objGlobalSettings.DefaultTemplateWatermark1 = this.cboTemplatesWatermark1.Text;
				LorsaRix.MsgToPdfHelper.mGlobal.objGlobalSettings.DefaultTemplateSecurity1 = this.cboTemplatesSecurity1.Text;
			} catch (Exception ex) {
				const string subName = "fSettings.RememberChosenTemplateComboBoxesValues";
				LorsaRix.MsgToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, 0, subName);
			}
		}
		private void cbNewWatermark_Click(System.Object sender, System.EventArgs e) {
			try {
				string templateName = "";
				// The -1, -1 position arguments leave the input box at its default centred
				// position.
				templateName = Interaction.InputBox("Enter a name for the Profile", "New Profile", "Profile1", -1, -1);
				LorsaRix.MsgToPdfHelper.frmWatermark frm = new LorsaRix.MsgToPdfHelper.frmWatermark();
				frm.TemplateNameToEdit = templateName;
				// The lists are reloaded only when the editor returns OK; a cancelled dialog
				// leaves them as they were.
				if ((frm.ShowDialog() == DialogResult.OK)) {
					this.LoadTemplatesToComboBox(true);
				}
				// A failure while closing the finished dialog is swallowed, so it never reaches
				// the global error handler.
				try {
					frm.Close();
				} catch {
				}
				frm = null;
			} catch (Exception ex) {
				const string subName = "fSettings.cbNewWatermark_Click";
				LorsaRix.MsgToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, 0, subName);
			}
		}
		
		private void cbEditWatermark_Click(System.Object sender, System.EventArgs e) {
			try {
				string templateNameValue = "";
				// SelectedItem is null when nothing is selected, and the check below makes that a
				// no-op. A non-string item would throw here and end up in the global handler.
				templateNameValue = (string)this.lbTemplatesWatermark.SelectedItem;
				if (!string.IsNullOrEmpty(templateNameValue)) {
					LorsaRix.MsgToPdfHelper.frmWatermark frm = new LorsaRix.MsgToPdfHelper.frmWatermark();
					frm.TemplateNameToEdit = templateNameValue;
					if ((frm.ShowDialog() == DialogResult.OK)) {
						this.LoadTemplatesToComboBox(true);
					}
					try {
						frm.Close();
					} catch {
					}
					frm = null;
				}
			} catch (Exception ex) {
				const string subName = "fSettings.cbEditWatermark_Click";
				LorsaRix.MsgToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, 0, subName);
			}
		}
		
		private void cbRemoveWatermark_Click(System.Object sender, System.EventArgs e) {
			try {
				string templateNameValue = "";
				string templateFileName = "";
				templateNameValue = (string)this.lbTemplatesWatermark.SelectedItem;
				if (!string.IsNullOrEmpty(templateNameValue)) {
					// fncClearEndSlash runs on the folder before "\\" is appended. For a folder
					// "Templates" and a name "A", the path is "Templates\A.wprofile".
					templateFileName = LorsaRix.MsgToPdfHelper.mFileHandling.fncClearEndSlash(LorsaRix.MsgToPdfHelper.mSecurityWatermark.GetTemplatesFolder()) + "\\" + templateNameValue + ".wprofile";
					// Only an existing file is deleted, so a missing profile does not raise an
					// error. The list is reloaded either way so it matches the folder.
					if (My.MyProject.Computer.FileSystem.FileExists(templateFileName)) {
						My.MyProject.Computer.FileSystem.DeleteFile(templateFileName);
					}
					this.LoadTemplatesToComboBox(true);
				}
			} catch (Exception ex) {
				const string subName = "fSettings.cbRemoveWatermark_Click";
				LorsaRix.MsgToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, 0, subName);
			}
		}
		
		private void cbEditSecurity_Click(System.Object sender, System.EventArgs e) {
			try {
				string templateNameValue = "";
				templateNameValue = (string)this.lbTemplatesSecurity.SelectedItem;
				if (!string.IsNullOrEmpty(templateNameValue)) {
					LorsaRix.MsgToPdfHelper.frmSecurity frm = new LorsaRix.MsgToPdfHelper.frmSecurity();
					frm.TemplateNameToEdit = templateNameValue;
					if ((frm.ShowDialog() == DialogResult.OK)) {
						this.LoadTemplatesToComboBox(true);
					}
					try {
						frm.Close();
					} catch {
					}
					frm = null;
				}
			} catch (Exception ex) {
				const string subName = "fSettings.cbEditSecurity_Click";
				LorsaRix.MsgToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, 0, subName);
			}
		}
		
		private void cbNewSecurity_Click(System.Object sender, System.EventArgs e) {
			try {
				string templateName = "";
				templateName = Interaction.InputBox("Enter a name for the Profile", "New Profile", "Profile1", -1, -1);
				LorsaRix.MsgToPdfHelper.frmSecurity frm = new LorsaRix.MsgToPdfHelper.frmSecurity();
				frm.TemplateNameToEdit = templateName;
				if ((frm.ShowDialog() == DialogResult.OK)) {
					this.LoadTemplatesToComboBox(true);
				}
				try {
					frm.Close();
				} catch {
				}
				frm = null;
			} catch (Exception ex) {
				const string subName = "fSettings.cbNewSecurity_Click";
				LorsaRix.MsgToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, 0, subName);
			}
		}
		
		private void cbRemoveSecurity_Click(System.Object sender, System.EventArgs e) {
			try {
				string templateNameValue = "";
				string templateFileName = "";
				templateNameValue = (string)this.lbTemplatesSecurity.SelectedItem;
				if (!string.IsNullOrEmpty(templateNameValue)) {
					// Same layout as watermark removal, but with the ".sprofile" extension, so
					// both profile kinds can share one folder.
					templateFileName = LorsaRix.MsgToPdfHelper.mFileHandling.fncClearEndSlash(LorsaRix.MsgToPdfHelper.mSecurityWatermark.GetTemplatesFolder()) + "\\" + templateNameValue + ".sprofile";
					if (My.MyProject.Computer.FileSystem.FileExists(templateFileName)) {
						My.MyProject.Computer.FileSystem.DeleteFile(templateFileName);
					}
					this.LoadTemplatesToComboBox(true);
				}
			} catch (Exception ex) {
				const string subName = "fSettings.cbRemoveSecurity_Click";
				LorsaRix.MsgToPdfHelper.mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, 0, subName);
			}
		}
		
		private void chkAddPageNumber_CheckedChanged(System.Object sender, System.EventArgs e) {
			// Greys out the position options while page numbers are off. This runs only when
			// Checked changes.
			this.gbPageNumber.Enabled = this.chkAddPageNumber.Checked;
		}
		
		private void chkAddFooterCaption_CheckedChanged(System.Object sender, System.EventArgs e) {
			this.tbFooterCaption.Enabled = this.chkAddFooterCaption.Checked;
		}
	}
	
}
