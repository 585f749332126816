/*
 * Fills the folder tree from a late-bound Outlook folder object. ScanFolders walks each subfolder
 * depth-first, adds one node per folder under the given parent, and recurses into folders that
 * have children. Each node's label shows its item count, its icon comes from
 * getIconForMapiItemType, and its Tag holds the PST path and folder identity as a pipe-separated
 * string. Selecting a node passes it to ListEmailsInLV. All member access goes through LateGet, so
 * folder members are resolved at run time.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using LorsaRix.PstToPdfHelper;

namespace LorsaRix.PstToPdf
{
    public partial class fMain
    {
        /// <summary>
        /// An exception ends the scan of this level at that point. Nodes already added stay in the
        /// tree, and the error goes to the global handler instead of the caller. A failure inside a
        /// recursive call is caught there, so the parent level continues with its next sibling.
        /// </summary>
        private void ScanFolders(ref TreeNode objFolderNode, object oufFolder, string strPSTFilePath)
        {
            try
            {
                var _with1 = oufFolder;
                int _with2;
                foreach (object outItem in ((IEnumerable)LateGet(_with1, "Folders")))
                {
                    _with2 = Conversions.ToInteger(LateGet(LateGet(outItem, "Items"), "Count"));
                    TreeNode tnNode;

                    string strIcon;

                    string strLongName;

                    // With a filter in Sql, the label shows matching/total items. For example, it
                    // reads "Inbox (3/10)" when Restrict keeps 3 of 10 items; without a filter it
                    // reads "Inbox (10)".
                    if ((Sql ?? "") != (""))
                    {
                        object cc = NewLateBinding.LateGet(LateGet(outItem, "Items"), null, "Restrict", new object[] { Sql }, null, null, null);
                        int itemCount = Conversions.ToInteger(LateGet(cc, "Count"));
                        strLongName = Conversions.ToString(LateGet(outItem, "Name")) + " (" + itemCount + "/" + _with2 + ")";

                    }
                    else
                        strLongName = Conversions.ToString(LateGet(outItem, "Name")) + " (" + _with2 + ")";


                    strIcon = getIconForMapiItemType(Conversions.ToInteger(LateGet(outItem, "DefaultItemType")));

                    // The EntryID becomes the node key, so nodes can be found by folder identity
                    // rather than by display text.
                    tnNode = objFolderNode.Nodes.Add(Conversions.ToString(LateGet(outItem, "EntryID")), strLongName, strIcon);

                    // The Tag ends with a trailing separator: path|name|folderPath|storeID|.
                    tnNode.Tag = strPSTFilePath + "|" + LateGet(outItem, "Name") + "|" + LateGet(outItem, "FolderPath") + "|" + LateGet(outItem, "StoreID") + "|";

                    // New nodes take their check state from lblFoldersList as it stands during the
                    // scan.
                    tnNode.Checked = lblFoldersList.Checked;

                    if (Operators.ConditionalCompareObjectGreater(LateGet(LateGet(outItem, "Folders"), "Count"), 0, false))
                    {
                        // Scan this node, recursively.
                        ScanFolders(ref tnNode, outItem, strPSTFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.ScanFolders");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Reads a parameterless member by name through Visual Basic late binding.
        /// </summary>
        private static object LateGet(object target, string memberName)
        {
            return NewLateBinding.LateGet(target, null, memberName, new object[0], null, null, null);
        }

        private string getIconForMapiItemType(int intType)
        {
            string strReturn = "";
            switch (intType)
            {
                // These are the Outlook folder types
                case 0:
                    {
                        strReturn = "folder";
                        break;
                    }
                case 1:
                    {
                        strReturn = "appointment";
                        break;
                    }
                case 2:
                    {
                        strReturn = "contact";
                        break;
                    }
                case 3:
                    {
                        strReturn = "task";
                        break;
                    }
                case 4:
                    {
                        strReturn = "journal";
                        break;
                    }
                // Type 0 and any other unlisted value fall back to the plain folder icon.
                default:
                    {
                        strReturn = "folder";
                        break;
                    }
            }

            return strReturn;
        }

        private void tvFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ListEmailsInLV(e.Node);
        }
    }
}
