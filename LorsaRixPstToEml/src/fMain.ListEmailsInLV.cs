/*
 * Fills the email list view with the messages of the folder picked in the tree, and chooses a list
 * icon for each message from its message class and whether it has attachments. ListEmailsInLV
 * walks up to the root node to get the PST path, switches to the Redemption session stored under
 * that path, opens the folder by entry ID and store ID, and can narrow its items with the Sql
 * restriction. It then adds one row per message while pumping UI events, so the cancel flag can
 * stop the loop. Both icon helpers take the upper-cased message class, and errors go to the global
 * error handler without being rethrown.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using LorsaRix.PstToEmlHelper;
using Redemption;

namespace LorsaRix.PstToEml
{
	public partial class fMain
	{
		private void ListEmailsInLV(System.Windows.Forms.TreeNode objSelectedNode)
		{
			Redemption.RDOFolder oRootFolder = null;
			Redemption.RDOItems colMessages = null;
			try
			{
				ProjectData.ClearProjectError();
				lblActiveFolder.Text = "Active Folder:";
				blnCancelLoading = false;
				objSelectedNode.SelectedImageKey = objSelectedNode.ImageKey;
				string strPSTFileName = "";
				// A node whose Name is the path of an existing file only switches the active
				// session and returns, leaving the list as it was. Any other node is handled as a
				// folder whose Name is its entry ID.
				if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(objSelectedNode.Name))
				{
					strPSTFileName = objSelectedNode.Name;
					mRedemption.objRdoSession = (Redemption.RDOSession)mRedemption.objRdoSessionCollection[strPSTFileName];
					return;
				}

				lvEmails.Items.Clear();
				string strPSTFileStoreID = "";
				System.Windows.Forms.TreeNode RootNode = null;
				// The root node's Name is the PST path that keys objRdoSessionCollection. With no
				// root node, or a path that no longer exists, the method returns with the list
				// already cleared.
				RootNode = FindRootNode(objSelectedNode);
				if (RootNode == null)
				{
					return;
				}

				strPSTFileName = RootNode.Name;
				if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(strPSTFileName))
				{
					return;
				}

				mRedemption.objRdoSession = (Redemption.RDOSession)mRedemption.objRdoSessionCollection[strPSTFileName];
				lvEmails.Tag = strPSTFileName;
				mGlobal.strCurrentPstPath = strPSTFileName;
				string strRootFolder = "";
				// The node's Tag holds both the folder path shown in the label and the store ID,
				// which is passed to GetFolderFromID and then stored in each row's Tag.
				strRootFolder = mMain.GetPstFolderPathFromTag(Conversions.ToString(objSelectedNode.Tag));
				strPSTFileStoreID = mMain.GetPstFolderStoreIDFromTag(Conversions.ToString(objSelectedNode.Tag));
				int intAttachmentsCount = 0;
				int intMessagesCount = 0;
				string strAttsImageKey = "";
				try
				{
					// If the lookup fails, oRootFolder stays null and the error is cleared below,
					// so no rows are added and the label keeps the bare "Active Folder:" text.
					oRootFolder = ((Redemption.IRDOSession)mRedemption.objRdoSession).GetFolderFromID(objSelectedNode.Name, strPSTFileStoreID, System.Reflection.Missing.Value);
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
				}

				Information.Err().Clear();
				if (oRootFolder != null)
				{
					resetEmailPreview();
					lblFolderName.Text = objSelectedNode.Text;
					// On the first load, the sorting column is restored from the saved settings
					// and given the mark opposite to the saved order, so ">" gives "< ". On later
					// loads the current mark is flipped, because the column-click call after the
					// loop flips it back.
					if (m_SortingColumn == null)
					{
						if (lvEmails.Columns.ContainsKey(mMain.objUISettings.SortingColumnName))
						{
							m_SortingColumn = lvEmails.Columns[mMain.objUISettings.SortingColumnName];
							if (m_SortingColumn != null)
							{
								string strSortingText = "";
								if (Operators.CompareString(Strings.Trim(mMain.objUISettings.SortingColumnOrder), ">", false) == 0)
								{
									strSortingText = "< ";
								}
								else if (Operators.CompareString(Strings.Trim(mMain.objUISettings.SortingColumnOrder), "<", false) == 0)
								{
									strSortingText = "> ";
								}

								m_SortingColumn.Text = strSortingText + m_SortingColumn.Text;
							}
						}
					}
					else
					{
						if (m_SortingColumn.Text.StartsWith("> "))
						{
							m_SortingColumn.Text = Strings.Replace(m_SortingColumn.Text, "> ", "< ", 1, -1, CompareMethod.Binary);
						}
						else if (m_SortingColumn.Text.StartsWith("< "))
						{
							m_SortingColumn.Text = Strings.Replace(m_SortingColumn.Text, "< ", "> ", 1, -1, CompareMethod.Binary);
						}
					}

					colMessages = null;
					// A non-empty Sql string filters the folder's items through Restrict, and an
					// empty one lists every item in the folder.
					if (Operators.CompareString(Sql, "", false) != 0)
					{
						colMessages = oRootFolder.Items.Restrict(Sql);
					}
					else
					{
						colMessages = oRootFolder.Items;
					}

					intMessagesCount = colMessages.Count;
					// An empty folder leaves the progress controls hidden; the sort call and the
					// folder label still run, so the sorting mark swapped above is swapped back.
					if (intMessagesCount > 0)
					{
						pbLoadingFolder.Maximum = intMessagesCount;
						pbLoadingFolder.Visible = true;
						lblLoadingFolder.Visible = true;
						cbCancelLoading.Visible = true;
						System.Windows.Forms.ListViewItem objNewItem = null;
						int lngColCounter = 0;
						string strMailMessageClass = "";
						foreach (object objMessage in colMessages)
						{
							Redemption.RDOMail oMessage = (Redemption.RDOMail)objMessage;
							// DoEvents lets a click on the cancel control set blnCancelLoading
							// while the loop runs. Breaking out keeps the rows that were already
							// added.
							Application.DoEvents();
							if (blnCancelLoading)
							{
								break;
							}

							// The counter runs from 1 up to the message count that was set as the
							// progress bar's Maximum, so 250 messages move the bar from 1 to 250.
							lngColCounter = checked(lngColCounter + 1);
							pbLoadingFolder.Value = lngColCounter;
							strMailMessageClass = oMessage.MessageClass;
							// The attachment count chooses the icon set. For example, class
							// "IPM.Note" becomes "IPM.NOTE", and with 2 attachments it maps to
							// "mail_attach".
							intAttachmentsCount = GetAttachmentsCount(oMessage);
							if (intAttachmentsCount == 0)
							{
								strAttsImageKey = getIconForItemMessageClass(Strings.UCase(strMailMessageClass));
							}
							else
							{
								strAttsImageKey = getIconATTForItemMessageClass(Strings.UCase(strMailMessageClass));
							}

							// The item key is the EntryID and the text is the Subject. Subitems
							// follow in a fixed order: sender, To, received time, readable size,
							// attachment info, message class. Each row's check state copies the
							// folder label's check state.
							objNewItem = lvEmails.Items.Add(oMessage.EntryID, oMessage.Subject, strAttsImageKey);
							objNewItem.Checked = lblFolderName.Checked;
							objNewItem.Tag = strPSTFileStoreID;
							objNewItem.SubItems.Add(oMessage.SenderName);
							objNewItem.SubItems.Add(oMessage.To);
							objNewItem.SubItems.Add(Conversions.ToString(oMessage.ReceivedTime));
							objNewItem.SubItems.Add(mFileHandling.GetSizeReadable((long)oMessage.Size));
							objNewItem.SubItems.Add(GetAttachmentsInfoListView(intAttachmentsCount));
							objNewItem.SubItems.Add(strMailMessageClass);
							object objComMessage = oMessage;
							// Each message's COM reference is released at the end of its own
							// iteration.
							mRedemption.ReleaseCOM(ref objComMessage, true);
							oMessage = null;
						}

						pbLoadingFolder.Visible = false;
						lblLoadingFolder.Visible = false;
						cbCancelLoading.Visible = false;
						object objComMessages = colMessages;
						mRedemption.ReleaseCOM(ref objComMessages, true);
						colMessages = null;
					}

					if (m_SortingColumn != null)
					{
						System.Windows.Forms.ListView argControl = lvEmails;
						// The list view is passed by ref and assigned back after the call.
						mListViewFunctions.lvwBooks_ColumnClick(ref argControl, ref m_SortingColumn, m_SortingColumn.Index);
						lvEmails = argControl;
					}

					lblActiveFolder.Text = "Active Folder: " + strRootFolder;
				}

				object objComFolder = oRootFolder;
				mRedemption.ReleaseCOM(ref objComFolder, true);
				oRootFolder = null;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				// Any error is reported to the global handler and then cleared, so the caller
				// never sees an exception.
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, Information.Erl(), "FileOI.tvFolders_NodeMouseClick");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Maps a message class to an icon key by a case-sensitive substring search, which is why
		/// callers upper-case the class first. The first test that matches wins, so
		/// "IPM.NOTE.SMIME" gives "mail". An unmatched class such as "IPM.POST" also falls back to
		/// "mail". If an exception is caught, the method returns null.
		/// </summary>
		private string getIconForItemMessageClass(string strMessageClass)
		{
			string strResult = null;
			try
			{
				ProjectData.ClearProjectError();
				string strIconName = "";
				if (Strings.InStr(strMessageClass, "IPM.NOTE", CompareMethod.Binary) > 0)
				{
					strIconName = "mail";
				}
				else if (Strings.InStr(strMessageClass, "IPM.APPOINTMENT", CompareMethod.Binary) > 0 | Strings.InStr(strMessageClass, "IPM.MEETING", CompareMethod.Binary) > 0)
				{
					strIconName = "appointment";
				}
				else if (Strings.InStr(strMessageClass, "IPM.TASK", CompareMethod.Binary) > 0)
				{
					strIconName = "task";
				}
				else if (Strings.InStr(strMessageClass, "IPM.CONTACT", CompareMethod.Binary) > 0)
				{
					strIconName = "contact";
				}
				else if (Strings.InStr(strMessageClass, "IPM.ACTIVITY", CompareMethod.Binary) > 0)
				{
					strIconName = "journal";
				}
				else
				{
					strIconName = "mail";
				}

				strResult = strIconName;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, Information.Erl(), "FileOI.getIconForItemMessageClass");
				ProjectData.ClearProjectError();
			}

			return strResult;
		}

		/// <summary>
		/// Uses the same mapping and test order as getIconForItemMessageClass but returns the
		/// "_attach" variant of each key. The two methods must be changed together so their icons
		/// stay paired.
		/// </summary>
		private string getIconATTForItemMessageClass(string strMessageClass)
		{
			string strResult = null;
			try
			{
				ProjectData.ClearProjectError();
				string strIconName = "";
				if (Strings.InStr(strMessageClass, "IPM.NOTE", CompareMethod.Binary) > 0)
				{
					strIconName = "mail_attach";
				}
				else if (Strings.InStr(strMessageClass, "IPM.APPOINTMENT", CompareMethod.Binary) > 0 | Strings.InStr(strMessageClass, "IPM.MEETING", CompareMethod.Binary) > 0)
				{
					strIconName = "appointment_attach";
				}
				else if (Strings.InStr(strMessageClass, "IPM.TASK", CompareMethod.Binary) > 0)
				{
					strIconName = "task_attach";
				}
				else if (Strings.InStr(strMessageClass, "IPM.CONTACT", CompareMethod.Binary) > 0)
				{
					strIconName = "contact_attach";
				}
				else if (Strings.InStr(strMessageClass, "IPM.ACTIVITY", CompareMethod.Binary) > 0)
				{
					strIconName = "journal_attach";
				}
				else
				{
					strIconName = "mail_attach";
				}

				strResult = strIconName;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, (long)Information.Err().Number, Information.Erl(), "FileOI.getIconATTForItemMessageClass");
				ProjectData.ClearProjectError();
			}

			return strResult;
		}
	}
}
#pragma warning restore 1591
