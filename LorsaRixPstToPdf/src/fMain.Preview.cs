/*
 * Maps Outlook message classes to icon keys, counts and tests a message's attachments, and shows
 * the selected list item in a preview pane. The selection handler shares two fields with the rest
 * of the form. objSelectedEmail holds the previewed message, and strTempSubFolder holds a temp
 * folder left by the previous preview; both are released or deleted before the next item loads.
 * Every method reports failures to the global error handler and then returns the type's default
 * instead of throwing.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.CompilerServices;

namespace LorsaRix.PstToPdf
{
	public partial class fMain : Form
	{
		/// <summary>
		/// Tests the class with case-sensitive substring checks in a fixed order, and the first
		/// match wins. For example, "IPM.TASKREQUEST" contains "IPM.TASK" and gets "task", while
		/// "IPM.Note" matches no uppercase test and falls through to "mail". Any class that matches
		/// none of the tests, including an empty one, also gets "mail".
		/// </summary>
		private string getIconForItemMessageClass(string strMessageClass)
		{
			try
			{
				string strIconPath = "";
				// Appointment and meeting classes share one key because the two InStr tests are
				// joined before the branch is chosen.
				if (Strings.InStr(strMessageClass, "IPM.NOTE", CompareMethod.Binary) > 0)
				{
					strIconPath = "mail";
				}
				else if (Strings.InStr(strMessageClass, "IPM.APPOINTMENT", CompareMethod.Binary) > 0 | Strings.InStr(strMessageClass, "IPM.MEETING", CompareMethod.Binary) > 0)
				{
					strIconPath = "appointment";
				}
				else if (Strings.InStr(strMessageClass, "IPM.TASK", CompareMethod.Binary) > 0)
				{
					strIconPath = "task";
				}
				else if (Strings.InStr(strMessageClass, "IPM.CONTACT", CompareMethod.Binary) > 0)
				{
					strIconPath = "contact";
				}
				else if (Strings.InStr(strMessageClass, "IPM.ACTIVITY", CompareMethod.Binary) > 0)
				{
					strIconPath = "journal";
				}
				else
				{
					strIconPath = "mail";
				}
				return strIconPath;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				// The handler receives the VB Err description, number and line plus a label;
				// control then drops to the default return below.
				LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Conversions.ToLong(Information.Err().Number), Information.Erl(), "FileOI.getIconForItemMessageClass");
				ProjectData.ClearProjectError();
			}

			// Reached only after an exception, so callers get null instead of a key.
			return default;
		}
		/// <summary>
		/// Uses the same order and tests as getIconForItemMessageClass but returns the "_attach"
		/// variant of each key. The two mappings must be changed together so a class picks the same
		/// family in both.
		/// </summary>
		private string getIconATTForItemMessageClass(string strMessageClass)
		{
			try
			{
				string strIconPath = "";
				if (Strings.InStr(strMessageClass, "IPM.NOTE", CompareMethod.Binary) > 0)
				{
					strIconPath = "mail_attach";
				}
				else if (Strings.InStr(strMessageClass, "IPM.APPOINTMENT", CompareMethod.Binary) > 0 | Strings.InStr(strMessageClass, "IPM.MEETING", CompareMethod.Binary) > 0)
				{
					strIconPath = "appointment_attach";
				}
				else if (Strings.InStr(strMessageClass, "IPM.TASK", CompareMethod.Binary) > 0)
				{
					strIconPath = "task_attach";
				}
				else if (Strings.InStr(strMessageClass, "IPM.CONTACT", CompareMethod.Binary) > 0)
				{
					strIconPath = "contact_attach";
				}
				else if (Strings.InStr(strMessageClass, "IPM.ACTIVITY", CompareMethod.Binary) > 0)
				{
					strIconPath = "journal_attach";
				}
				else
				{
					strIconPath = "mail_attach";
				}
				return strIconPath;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Conversions.ToLong(Information.Err().Number), Information.Erl(), "FileOI.getIconATTForItemMessageClass");
				ProjectData.ClearProjectError();
			}

			return default;
		}
		/// <summary>
		/// Climbs Parent links until a node has none, so a top-level node returns itself. A null
		/// argument throws inside the try and ends with a null result.
		/// </summary>
		private TreeNode FindRootNode(TreeNode treeNode)
		{
			try
			{
				while (treeNode.Parent != null)
				{
					treeNode = treeNode.Parent;
				}
				return treeNode;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Conversions.ToLong(Information.Err().Number), Information.Erl(), "FileOI.FindRootNode");
				ProjectData.ClearProjectError();
			}

			return default;
		}
		/// <summary>
		/// Counts only attachments that do not pass the embedded-image test. That test needs a
		/// non-empty value from Fields with the numeric tag and a FileName accepted by IsImageFile.
		/// For example, take a mail with a PDF, an image whose field is set, and an image whose
		/// field is empty: it counts 2.
		/// </summary>
		private int GetAttachmentsCount(object objEmail)
		{
			try
			{
				int intCount = 0;
				// The message is an untyped COM object, so every member is reached through late
				// binding.
				object objAttachments = NewLateBinding.LateGet(objEmail, null, "Attachments", new object[] { }, null, null, null);
				var enumerator = ((IEnumerable)objAttachments).GetEnumerator();
				while (enumerator.MoveNext())
				{
					object objAttachment = RuntimeHelpers.GetObjectValue(enumerator.Current);
					if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(NewLateBinding.LateGet(objAttachment, null, "Fields", new object[] { 923926558 }, null, null, null), "", false), LorsaRix.PstToPdfHelper.mFileHandling.IsImageFile(Conversions.ToString(NewLateBinding.LateGet(objAttachment, null, "FileName", new object[] { }, null, null, null))))))
					{
					}
					else
					{
						intCount += 1;
					}
					// Each attachment is released before the next MoveNext, so COM references do
					// not pile up across a long collection.
					LorsaRix.PstToPdfHelper.mRedemption.ReleaseCOM(ref objAttachment, true);
					objAttachment = null;
				}
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}

				// The collection is released only after enumeration ends and the enumerator has
				// been disposed.
				LorsaRix.PstToPdfHelper.mRedemption.ReleaseCOM(ref objAttachments, true);
				objAttachments = null;
				return intCount;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Conversions.ToLong(Information.Err().Number), Information.Erl(), "FileOI.GetAttachmentsCount");
				ProjectData.ClearProjectError();
			}

			return default;
		}
		/// <summary>
		/// Uses the same test that GetAttachmentsCount uses to skip an attachment, so a message
		/// counts attachments here exactly when something is skipped there. The loop stops at the
		/// first match.
		/// </summary>
		private bool hasEmbeddedImage(object objEmail)
		{
			try
			{
				bool blnHasImageEmbedded = false;
				object objAttachments = NewLateBinding.LateGet(objEmail, null, "Attachments", new object[] { }, null, null, null);
				var enumerator = ((IEnumerable)objAttachments).GetEnumerator();
				while (enumerator.MoveNext())
				{
					object objAttachment = RuntimeHelpers.GetObjectValue(enumerator.Current);
					if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(NewLateBinding.LateGet(objAttachment, null, "Fields", new object[] { 923926558 }, null, null, null), "", false), LorsaRix.PstToPdfHelper.mFileHandling.IsImageFile(Conversions.ToString(NewLateBinding.LateGet(objAttachment, null, "FileName", new object[] { }, null, null, null))))))
					{
						// On a match, the attachment and the collection are released before break,
						// because the loop is left early.
						blnHasImageEmbedded = true;
						LorsaRix.PstToPdfHelper.mRedemption.ReleaseCOM(ref objAttachment, true);
						objAttachment = null;
						LorsaRix.PstToPdfHelper.mRedemption.ReleaseCOM(ref objAttachments, true);
						objAttachments = null;
						break;
					}

					LorsaRix.PstToPdfHelper.mRedemption.ReleaseCOM(ref objAttachment, true);
					objAttachment = null;
				}
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}

				LorsaRix.PstToPdfHelper.mRedemption.ReleaseCOM(ref objAttachments, true);
				objAttachments = null;
				return blnHasImageEmbedded;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Conversions.ToLong(Information.Err().Number), Information.Erl(), "FileOI.hasEmbeddedImage");
				ProjectData.ClearProjectError();
			}

			return default;
		}
		/// <summary>
		/// Zero or a negative count gives an empty cell, so the list shows nothing rather than "0";
		/// for example, 3 gives "3".
		/// </summary>
		private string GetAttachmentsInfoListView(int intAttachmentsCount)
		{
			try
			{
				string strInfoAttachments = "";
				if (intAttachmentsCount > 0)
				{
					strInfoAttachments = Conversions.ToString(intAttachmentsCount);
				}
				return strInfoAttachments;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Conversions.ToLong(Information.Err().Number), Information.Erl(), "FileOI.GetAttachmentsInfoListView");
				ProjectData.ClearProjectError();
			}

			return default;
		}
		/// <summary>
		/// Runs on every selection change. It first releases the previous message and removes the
		/// previous temp folder, and only then loads a new preview if chkEmailPreview is checked.
		/// </summary>
		private void lvEmails_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			try
			{
				
					// The old message must be released before objSelectedEmail is overwritten, or
					// its COM reference would be lost.
					LorsaRix.PstToPdfHelper.mRedemption.ReleaseCOM(ref objSelectedEmail, true);
					objSelectedEmail = null;

					// delete temp folder
					if (Operators.CompareString(strTempSubFolder, "", false) != 0)
					{
						// strTempSubFolder is handed back by reference from getPreviewEmailHtml on
						// an earlier preview. It is deleted permanently, and a dialog appears only
						// on error.
						if (My.MyProject.Computer.FileSystem.DirectoryExists(strTempSubFolder))
						{

							My.MyProject.Computer.FileSystem.DeleteDirectory(strTempSubFolder, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);

						}
						// Cleared even when the folder was already gone, so the next change does
						// not try again.
						strTempSubFolder = "";
					}
					
					if (chkEmailPreview.Checked)
					{

						// Sessions are kept in a collection keyed by PST path. If the current path
						// has no entry, whatever objRdoSession already holds is used unchanged.
						if (Operators.CompareString(LorsaRix.PstToPdfHelper.mGlobal.strCurrentPstPath, "", false) != 0)
						{
							if (LorsaRix.PstToPdfHelper.mRedemption.objRdoSessionCollection != null)
							{
								if (LorsaRix.PstToPdfHelper.mRedemption.objRdoSessionCollection.Count > 0)
								{
									if (LorsaRix.PstToPdfHelper.mRedemption.objRdoSessionCollection.Contains(LorsaRix.PstToPdfHelper.mGlobal.strCurrentPstPath))
									{
										LorsaRix.PstToPdfHelper.mRedemption.objRdoSession = (Redemption.RDOSession)RuntimeHelpers.GetObjectValue(LorsaRix.PstToPdfHelper.mRedemption.objRdoSessionCollection[LorsaRix.PstToPdfHelper.mGlobal.strCurrentPstPath]);
									}
								}
							}
						}

						if (LorsaRix.PstToPdfHelper.mRedemption.objRdoSession != null)
						{
							object x = LorsaRix.PstToPdfHelper.mRedemption.objRdoSession;
							string argMethodName = "GetMessageFromID";
							string[] argargumentNames = (string[])null;
							
							// The item's Name and Tag are the two arguments that identify the
							// message for GetMessageFromID.
							var argArguments = new object[] { e.Item.Name, e.Item.Tag };
							object[] arguments = argArguments;
							// The CopyBack flags let the late binder report arguments passed by
							// reference; the checks below write any returned values back onto the
							// list item.
							bool[] argCopyBack = new[] { true, true };
							var CopyBack = argCopyBack;
							object result = NewLateBinding.LateGet(x, null, argMethodName, arguments, argargumentNames, null, argCopyBack);
							if (CopyBack[0])
							{
								e.Item.Name = Conversions.ToString(Conversions.ChangeType(RuntimeHelpers.GetObjectValue(arguments[0]), typeof(string)));
							}

							if (CopyBack[1])
							{
								e.Item.Tag = RuntimeHelpers.GetObjectValue(RuntimeHelpers.GetObjectValue(arguments[1]));
							}
							objSelectedEmail = RuntimeHelpers.GetObjectValue(result);
							if (objSelectedEmail != null)
							{
								object objAttachments = NewLateBinding.LateGet(objSelectedEmail, null, "Attachments", new object[] { }, null, null, null);
								// hasEmbeddedImage's result is stored under the name IsIPMTASK and
								// feeds the rendering choice below.
								bool IsIPMTASK = hasEmbeddedImage(RuntimeHelpers.GetObjectValue(objSelectedEmail));
								var argInput = NewLateBinding.LateGet(objSelectedEmail, null, "MessageClass", new object[] { }, null, null, null);
								object[] args = new object[] { argInput };
								// The class is uppercased and compared for equality, so "IPM.Task"
								// matches but "IPM.Task.Custom" does not. This is stricter than
								// the substring tests in the icon mappings.
								object objMessageClassUpper = NewLateBinding.LateGet(null, typeof(Strings), "UCase", args, null, null, null);
								// Messages with an embedded image, or task items that have
								// attachments, get HTML built by getPreviewEmailHtml, which may
								// set strTempSubFolder. Every other message shows its HTMLBody
								// after fncRemoveActiveContent.
								if (Conversions.ToBoolean(Operators.OrObject(IsIPMTASK, Operators.AndObject(Operators.CompareObjectEqual(objMessageClassUpper, "IPM.TASK", false), Operators.CompareObjectGreater(NewLateBinding.LateGet(objAttachments, null, "Count", new object[] { }, null, null, null), 0, false)))))
								{
									wbPreview.DocumentText = LorsaRix.PstToPdfHelper.mPreviewEmail.getPreviewEmailHtml(RuntimeHelpers.GetObjectValue(objSelectedEmail), ref strTempSubFolder);
								}
								else
								{
									wbPreview.DocumentText = LorsaRix.PstToPdfHelper.mPreviewEmail.fncRemoveActiveContent(Conversions.ToString(NewLateBinding.LateGet(objSelectedEmail, null, "HTMLBody", new object[] { }, null, null, null)));
								}

								// The preview's Tag keeps the EntryID of the message on screen.
								wbPreview.Tag = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objSelectedEmail, null, "EntryID", new object[] { }, null, null, null));
								// Builds text of the form "From: name <address> on time" from
								// three late-bound properties joined as objects.
								tbFrom.Text = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject("From: ", NewLateBinding.LateGet(objSelectedEmail, null, "SenderName", new object[] { }, null, null, null)), " <"), NewLateBinding.LateGet(objSelectedEmail, null, "SenderEmailAddress", new object[] { }, null, null, null)), "> on "), NewLateBinding.LateGet(objSelectedEmail, null, "ReceivedTime", new object[] { }, null, null, null)));
								tbSubject.Text = Conversions.ToString(NewLateBinding.LateGet(objSelectedEmail, null, "Subject", new object[] { }, null, null, null));
								tbTo.Text = Conversions.ToString(Operators.ConcatenateObject("To: ", NewLateBinding.LateGet(objSelectedEmail, null, "To", new object[] { }, null, null, null)));
								tbAttachments.Text = GetAttachmentsText(RuntimeHelpers.GetObjectValue(objSelectedEmail));
								// Only the collection fetched for the task check is released here.
								// objSelectedEmail stays live until the next selection change
								// releases it.
								LorsaRix.PstToPdfHelper.mRedemption.ReleaseCOM(ref objAttachments, true);
								objAttachments = null;
							}
						}
					}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Conversions.ToLong(Information.Err().Number), Information.Erl(), "FileOI.lvEmails_ItemSelectionChanged");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Blanks the pane and the header boxes. It drops the message reference without calling
		/// ReleaseCOM, and it leaves strTempSubFolder as it is, so the next selection change still
		/// deletes that folder.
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
				LorsaRix.PstToPdfHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Conversions.ToLong(Information.Err().Number), Information.Erl(), "FileOI.resetEmailPreview");
				ProjectData.ClearProjectError();
			}
		}
	}
}
