/*
 * Drives the main form's email preview pane. When a list item is selected, the previously shown
 * message is released and its temporary folder is deleted. The session for the current PST is then
 * chosen, and the message is loaded and rendered into the browser control and the header text
 * boxes. Helper methods walk a message's attachments to count ordinary attachments or to detect
 * inline images, releasing each COM object as they go. Each method catches its own exceptions,
 * passes them to the global error handler and then returns its type's default value.
 */
using LorsaRix.PstToEmlHelper;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.PstToEml
{
	public partial class fMain : Form
	{
		/// <summary>
		/// Climbs Parent links until one is null, so a node with no parent returns itself.
		/// </summary>
		private TreeNode FindRootNode(TreeNode treeNode)
		{
			try
			{
				checked
				{
					while (treeNode.Parent != null)
					{
						treeNode = treeNode.Parent;
					}
					return treeNode;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.FindRootNode");
				ProjectData.ClearProjectError();
			}
			TreeNode result = default(TreeNode);
			return result;
		}

		/// <summary>
		/// Counts attachments that are not inline images. An attachment is skipped only when it has
		/// a non-empty content ID and also an image file name, so three attachments of which one is
		/// an inline picture give 2.
		/// </summary>
		private int GetAttachmentsCount(Redemption.RDOMail objEmail)
		{
			try
			{
				checked
				{
					int result = 0;
					object objAttachments = null;
					objAttachments = objEmail.Attachments;
					foreach (Redemption.RDOAttachment attachment in (IEnumerable)objAttachments)
					{
						Redemption.RDOAttachment item = attachment;
						if (!Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(item[mPreviewEmail.PR_ATTACH_CONTENT_ID], "", false), mFileHandling.IsImageFile(item.FileName))))
						{
							result = result + 1;
						}
						// Each attachment is released after its test, before the loop fetches the
						// next one.
						object objComObject = item;
						mRedemption.ReleaseCOM(ref objComObject, true);
						item = (Redemption.RDOAttachment)objComObject;
						item = null;
					}
					mRedemption.ReleaseCOM(ref objAttachments, true);
					objAttachments = null;
					return result;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.GetAttachmentsCount");
				ProjectData.ClearProjectError();
			}
			int result2 = default(int);
			return result2;
		}

		/// <summary>
		/// Uses the same test as GetAttachmentsCount but not inverted. It returns true at the first
		/// attachment that has a content ID and an image file name, and stops scanning there.
		/// </summary>
		private bool hasEmbeddedImage(Redemption.RDOMail objEmail)
		{
			try
			{
				checked
				{
					bool result = false;
					object objAttachments = null;
					objAttachments = objEmail.Attachments;
					foreach (Redemption.RDOAttachment attachment in (IEnumerable)objAttachments)
					{
						Redemption.RDOAttachment item = attachment;
						if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(item[mPreviewEmail.PR_ATTACH_CONTENT_ID], "", false), mFileHandling.IsImageFile(item.FileName))))
						{
							result = true;
							object objComObject = item;
							mRedemption.ReleaseCOM(ref objComObject, true);
							item = (Redemption.RDOAttachment)objComObject;
							item = null;
							mRedemption.ReleaseCOM(ref objAttachments, true);
							objAttachments = null;
							break;
						}
						object objComObject2 = item;
						mRedemption.ReleaseCOM(ref objComObject2, true);
						item = (Redemption.RDOAttachment)objComObject2;
						item = null;
					}
					mRedemption.ReleaseCOM(ref objAttachments, true);
					objAttachments = null;
					return result;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.hasEmbeddedImage");
				ProjectData.ClearProjectError();
			}
			bool result2 = default(bool);
			return result2;
		}

		/// <summary>
		/// Turns a count into list-view text: zero or a negative count gives an empty string, while
		/// 5 gives "5".
		/// </summary>
		private string GetAttachmentsInfoListView(int intAttachmentsCount)
		{
			try
			{
				string result = "";
				if (intAttachmentsCount > 0)
				{
					result = Conversions.ToString(intAttachmentsCount);
				}
				return result;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.GetAttachmentsInfoListView");
				ProjectData.ClearProjectError();
			}
			string result2 = default(string);
			return result2;
		}

		private void lvEmails_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			try
			{
				checked
				{
					// Drops the previously previewed message before the new one is fetched, so
					// only one selected message is held at a time.
					object objComObject = objSelectedEmail;
					mRedemption.ReleaseCOM(ref objComObject, true);
					objSelectedEmail = (Redemption.RDOMail)objComObject;
					objSelectedEmail = null;
					// A non-empty path means an earlier preview wrote files to disk. They are
					// deleted permanently and the path is reset, so the next preview starts
					// without leftovers.
					if (Operators.CompareString(strTempSubFolder, "", false) != 0)
					{
						if (My.MyProject.Computer.FileSystem.DirectoryExists(strTempSubFolder))
						{
							My.MyProject.Computer.FileSystem.DeleteDirectory(strTempSubFolder, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);
						}
						strTempSubFolder = "";
					}
					// Prefers the session stored under the current PST path. When no session is
					// stored under that key, whichever session is already in objRdoSession is
					// used.
					if (Operators.CompareString(mGlobal.strCurrentPstPath, "", false) != 0 && mRedemption.objRdoSessionCollection != null && mRedemption.objRdoSessionCollection.Count > 0 && mRedemption.objRdoSessionCollection.Contains(mGlobal.strCurrentPstPath))
					{
						mRedemption.objRdoSession = (Redemption.RDOSession)mRedemption.objRdoSessionCollection[mGlobal.strCurrentPstPath];
					}
					if (mRedemption.objRdoSession != null)
					{
						// The list item's Name and Tag supply the two IDs passed to
						// GetMessageFromID.
						objSelectedEmail = ((Redemption.IRDOSession)mRedemption.objRdoSession).GetMessageFromID(e.Item.Name, e.Item.Tag, RuntimeHelpers.GetObjectValue(Missing.Value));
						if (objSelectedEmail != null)
						{
							Redemption.RDOAttachments objAttachments = null;
							objAttachments = objSelectedEmail.Attachments;
							// Here & binds tighter than |, and neither operator short-circuits, so
							// the condition reads: has an inline image, or (is a task and has any
							// attachment). A task with one attachment and no inline image
							// therefore takes the full preview path. A mail without inline images
							// shows only its HTML body, with active content removed.
							if (hasEmbeddedImage(objSelectedEmail) | (Operators.CompareString(Strings.UCase(objSelectedEmail.MessageClass), "IPM.TASK", false) == 0) & (objAttachments.Count > 0))
							{
								// strTempSubFolder is passed by reference so the builder can
								// record where it wrote files; the next selection change deletes
								// that folder.
								wbPreview.DocumentText = mPreviewEmail.getPreviewEmailHtml(objSelectedEmail, ref strTempSubFolder);
							}
							else
							{
								wbPreview.DocumentText = mPreviewEmail.fncRemoveActiveContent(objSelectedEmail.HTMLBody);
							}
							// The entry ID stored on the browser control records which message is
							// currently on screen.
							wbPreview.Tag = objSelectedEmail.EntryID;
							tbFrom.Text = "From: " + objSelectedEmail.SenderName + " <" + objSelectedEmail.SenderEmailAddress + "> on " + Conversions.ToString(objSelectedEmail.ReceivedTime);
							tbSubject.Text = objSelectedEmail.Subject;
							tbTo.Text = "To: " + objSelectedEmail.To;
							tbAttachments.Text = GetAttachmentsText(objSelectedEmail);
							objComObject = objAttachments;
							mRedemption.ReleaseCOM(ref objComObject, true);
							objAttachments = (Redemption.RDOAttachments)objComObject;
							objAttachments = null;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.lvEmails_ItemSelectionChanged");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Blanks the preview pane and the header boxes and forgets the selected message; the
		/// temporary folder path is left unchanged.
		/// </summary>
		private void resetEmailPreview()
		{
			try
			{
				wbPreview.DocumentText = "";
				wbPreview.Tag = "";
				tbFrom.Text = "";
				tbSubject.Text = "";
				tbTo.Text = "";
				tbAttachments.Text = "";
				objSelectedEmail = null;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileOI.resetEmailPreview");
				ProjectData.ClearProjectError();
			}
		}
	}
}
