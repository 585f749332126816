/*
 * Lists the files in an attachment folder as full paths joined by CRLF, skipping "ExtLst.txt" and
 * any name containing "Untitled Attachment", and also reports the folder's file count. In batch
 * mode it deletes the temporary email HTML and attachment folders. Errors go to the global handler
 * rather than propagating.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Linq;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using LorsaRix.PstToPdfHelper;

namespace LorsaRix.PstToPdf
{
	public static partial class mMain
	{
		/// <summary>
		/// Returns the path list as a string array; an empty or missing folder yields a single
		/// empty element, not an empty array.
		/// </summary>
		public static object GetAttachmentsInfo(string strAttachmentFolderPath, ref int intTotalAttachments)
		{
			try
			{
				bool checkDirExist;
				string strAttachmentsInfo = "";
				int intFilesCount = 0;
				checkDirExist = My.MyProject.Computer.FileSystem.DirectoryExists(strAttachmentFolderPath);
				if (checkDirExist)
				{
					DirectoryInfo diAttach = My.MyProject.Computer.FileSystem.GetDirectoryInfo(strAttachmentFolderPath);
					if (diAttach != null)
					{
						// The count includes skipped files, so a folder holding a.pdf and
						// ExtLst.txt reports 2 but lists one path.
						intFilesCount = diAttach.GetFiles().Count();
						FileInfo[] listFile = diAttach.GetFiles();
						foreach (FileInfo fi in listFile)
						{
							// Binary comparison is case-sensitive, so "extlst.txt" is kept in the
							// list.
							if (Operators.CompareString(fi.Name, "ExtLst.txt", false) != 0)
							{
								if (Strings.InStr(fi.Name,"Untitled Attachment") == 0)
								{
									// The first kept path is taken as-is so the joined string has
									// no leading separator.
									if (Operators.CompareString(strAttachmentsInfo, "", false) == 0)
									{
										strAttachmentsInfo = fi.FullName;
									}
									else
									{
										strAttachmentsInfo = strAttachmentsInfo + "\r\n" + fi.FullName;
									}
								}
							}
						}
					}
				}
				// Set only on success; if an exception occurs first, the caller's value is left
				// unchanged.
				intTotalAttachments = intFilesCount;
				return Strings.Split(strAttachmentsInfo, "\r\n", -1, CompareMethod.Binary);
			}
			catch (Exception exp)
			{
				ProjectData.SetProjectError(exp);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.GetAttachmentsInfo");
				ProjectData.ClearProjectError();
				// A null result signals failure, unlike the single-element array returned for an
				// empty folder.
				return null;
			}
		}

		/// <summary>
		/// Same filtering and count as GetAttachmentsInfo, but returns the joined string; empty
		/// means no kept files, and null means an error.
		/// </summary>
		public static string GetAttachmentsInfoString(string strAttachmentFolderPath, ref int intTotalAttachments)
		{
			try
			{
				bool checkDirExist;
				string strAttachmentsInfo = "";
				int intFilesCount = 0;
				checkDirExist = My.MyProject.Computer.FileSystem.DirectoryExists(strAttachmentFolderPath);
				if (checkDirExist)
				{
					DirectoryInfo diAttach = My.MyProject.Computer.FileSystem.GetDirectoryInfo(strAttachmentFolderPath);
					if (diAttach != null)
					{
						intFilesCount = diAttach.GetFiles().Count();
						FileInfo[] listFile = diAttach.GetFiles();
						foreach (FileInfo fi in listFile)
						{
							if (Operators.CompareString(fi.Name, "ExtLst.txt", false) != 0 && Strings.InStr(fi.Name, "Untitled Attachment") == 0)
							{
								if (Operators.CompareString(strAttachmentsInfo, "", false) == 0)
								{
									strAttachmentsInfo = fi.FullName;
								}
								else
								{
									strAttachmentsInfo = strAttachmentsInfo + "\r\n" + fi.FullName;
								}
							}
						}
					}
				}
				intTotalAttachments = intFilesCount;
				return strAttachmentsInfo;
			}
			catch (Exception exp)
			{
				ProjectData.SetProjectError(exp);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.GetAttachmentsInfoString");
				ProjectData.ClearProjectError();
				return null;
			}
		}

		public static void DeleteTempFilesFolders(mGlobal.eBatchMode bMode, string strXMLPath)
		{
			try
			{
				// Cleanup follows the global work mode, not the bMode argument.
				if (mGlobal.WorkMode == mGlobal.eBatchMode.eBatch)
				{
					mWordAutomation.subDeleteTempFilesFolder(mGlobal.strHTMLTempPathForEmail);
					// Deletion errors on the attachments folder are swallowed so they never reach
					// the global handler.
					try
					{
						if (My.MyProject.Computer.FileSystem.DirectoryExists(mGlobal.strAttachmentsTempFolder))
						{
							My.MyProject.Computer.FileSystem.DeleteDirectory(mGlobal.strAttachmentsTempFolder, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
						}
					}
					catch (Exception)
					{
					}
					// Resets the VB error state left by any swallowed deletion failure.
					Information.Err().Clear();
				}
			}
			catch (Exception exp)
			{
				ProjectData.SetProjectError(exp);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.DeleteTempFilesFolders");
				ProjectData.ClearProjectError();
			}
		}
	}
}
