/*
 * Takes a list of paths, adds every one that mWordAutomation.IsMsgFile accepts to the list through
 * AddMsgFileToList, and then refreshes the count once with subUpdateCount. A folder path is
 * expanded to the files directly inside it, while any other path is tested as a file itself. The
 * up and down buttons pass straight to subMoveUp and subMoveDown.
 */
namespace LorsaRix.MsgToPdf
{
    using LorsaRix.MsgToPdf.My;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic;
    using System;
    using System.ComponentModel;
    using System.IO;
    using LorsaRix.MsgToPdfHelper;
    using System.Windows.Forms;

    public partial class fMain : Form
    {

        private void LoadDraggedFilesToListView(string[] files)
        {
            try
            {
                string strPath;
                DirectoryInfo current;
                int index;

                index = 0;
                strPath = "";
                current = null;
                while (true)
                {
                    // The loop ends once index reaches files.Length. An empty array adds nothing,
                    // but the count is still refreshed below.
                    if (index >= files.Length)
                    {
                        break;
                    }
                    strPath = files[index];
                    if (My.MyProject.Computer.FileSystem.DirectoryExists(strPath))
                    {
                        current = My.MyProject.Computer.FileSystem.GetDirectoryInfo(strPath);
                        if (current != null)
                        {
                            // GetFiles() with no arguments returns only the folder's top-level
                            // files, so files inside subfolders are never added.
                            foreach (FileInfo file in current.GetFiles())
                            {
                                if (mWordAutomation.IsMsgFile(file.FullName))
                                {
                                    AddMsgFileToList(file.FullName);
                                }
                            }
                        }
                        current = null;
                    }
                    else if (mWordAutomation.IsMsgFile(strPath))
                    {
                        AddMsgFileToList(strPath);
                    }
                    index++;
                }
                subUpdateCount();
            }
            catch (Exception ex)
            {
                // Any exception stops the loop and goes to the global handler. Paths that were
                // added before the failure stay in the list, and subUpdateCount is not called.
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "frmShellOptions.LoadDraggedFilesToListView");
                ProjectData.ClearProjectError();
            }
        }

        private void cmdUp_Click(object sender, EventArgs e)
        {
            subMoveUp();
        }

        private void cmdDown_Click(object sender, EventArgs e)
        {
            subMoveDown();
        }
    }
}
