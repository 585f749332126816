using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.PstToPdf
{
	public partial class fMain : System.Windows.Forms.Form
	{
		private void lvFiles_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int lineNumber = 0;
			try
			{
				lineNumber = 10;
				ProjectData.ClearProjectError();
				lineNumber = 20;
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					lineNumber = 30;
					System.Windows.Forms.ListView listView = (System.Windows.Forms.ListView)sender;
					lineNumber = 40;
					if (listView.DoDragDrop(listView.SelectedItems, System.Windows.Forms.DragDropEffects.Copy | System.Windows.Forms.DragDropEffects.Move) == System.Windows.Forms.DragDropEffects.Move)
					{
						lineNumber = 50;
						if (hitItem != null)
						{
							lineNumber = 60;
							foreach (System.Windows.Forms.ListViewItem listViewItem in listView.SelectedItems)
							{
								lineNumber = 70;
								listView.Items.Remove(listViewItem);
								lineNumber = 80;
							}
							hitItem = null;
							lineNumber = 90;
						}
						lineNumber = 100;
					}
					lineNumber = 110;
				}
				lineNumber = 120;
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex, lineNumber);
				lineNumber = 130;
				LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.lvFiles_MouseMove");
				ProjectData.ClearProjectError();
			}
		}

		private void chkEmailPreview_CheckedChanged(object sender, System.EventArgs e)
		{
			if (blnFinishedLoading)
			{
				subEmailPreview();
			}
		}

		private void subEmailPreview()
		{
			int lineNumber = 0;
			try
			{
				lineNumber = 10;
				ProjectData.ClearProjectError();
				lineNumber = 20;
				if (chkEmailPreview.Checked)
				{
					lineNumber = 30;
					tblMain.Panel2.Controls.Remove(tlpFolder);
					lineNumber = 40;
					tblRight.Panel1.Controls.Add(tlpFolder);
					lineNumber = 50;
					tlpFolder.Dock = System.Windows.Forms.DockStyle.Fill;
					lineNumber = 60;
					tlpFolder.Visible = true;
					lineNumber = 70;
					tblMain.Panel2.Controls.Add(tblRight);
					lineNumber = 80;
					tblRight.Dock = System.Windows.Forms.DockStyle.Fill;
					lineNumber = 90;
					tblRight.Visible = true;
					lineNumber = 100;
					cbVertical.Visible = true;
					lineNumber = 110;
					cbHorizontal.Visible = true;
					lineNumber = 120;
				}
				else
				{
					lineNumber = 130;
					tblRight.Panel1.Controls.Remove(tlpFolder);
					lineNumber = 140;
					tblMain.Panel2.Controls.Remove(tblRight);
					lineNumber = 150;
					tblRight.Visible = false;
					lineNumber = 160;
					tblMain.Panel2.Controls.Add(tlpFolder);
					lineNumber = 170;
					tlpFolder.Dock = System.Windows.Forms.DockStyle.Fill;
					lineNumber = 180;
					tlpFolder.Visible = true;
					lineNumber = 190;
					cbVertical.Visible = false;
					lineNumber = 200;
					cbHorizontal.Visible = false;
					lineNumber = 210;
				}
				lineNumber = 220;
				tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
				lineNumber = 230;
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex, lineNumber);
				lineNumber = 240;
				LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.chkEmailPreview_CheckedChanged");
				ProjectData.ClearProjectError();
			}
		}
	}
}
