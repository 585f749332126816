/*
 * Converts an email item's attachments into PDF files and can merge them with the email's own PDF.
 * SaveEmailToHtml writes the email body to a temporary HTML file, saves the attachments into a
 * temp folder, and stores both paths and an attachment name prefix in mGlobal. AttachmentsToPDF
 * then picks or creates an output folder based on mGlobal.intAttachmentType and the global
 * settings. It hands over to ConvertAttachmentsToPDF, which calls toPDF for each file and then
 * either returns the individual PDF paths or builds a pipe-delimited parameter string for
 * mPdfMerger.PerformPDFMerger. toPDF reads mGlobal.strAttachmentPrefix, so SaveEmailToHtml has to
 * run for the same email first. Every method catches its own exceptions, reports them through
 * subGlobalErrorHandler and returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using LorsaRix.EmlToPdfHelper;

namespace LorsaRix.EmlToPdf
{
	/// <summary>
	/// Holds no state of its own; everything shared between the methods goes through mGlobal
	/// fields.
	/// </summary>
	public static class mExportToWordApp
	{
		/// <summary>
		/// An empty destination path skips all work and returns null without touching mGlobal.
		/// Otherwise the return value is null, or "0" when saving the attachments reports "0". The
		/// attachment folder path is left in mGlobal.strAttachmentsTempFolder for later steps.
		/// </summary>
		public static string SaveEmailToHtml(object ouiItem, string strDestinationFilePath, bool blnDeleteAttachmentFolderIfExists = false, bool blnMergeMode = false, string strAttachmentTempFolder = "")
		{
			try
			{
				string functionReturnValue = null;

				if (strDestinationFilePath != "")
				{

					// Builds the body HTML with inline CID image references replaced by file
					// paths; the attachment steps below only run if this file exists.
					mGlobal.strHTMLTempPathForEmail = LorsaRix.EmlToPdfHelper.mWordAutomation.ReplaceinlineImageCIDToFilePath(ouiItem, "");

					// toPDF later puts this prefix in front of each individual attachment PDF
					// name.
					mGlobal.strAttachmentPrefix = LorsaRix.EmlToPdfHelper.mDeriveNameFromOutlookItem.GetDefaultNameForAttachment(ouiItem);

					// Reset so a folder from the previous email never carries over when this email
					// gets no attachment folder.
					mGlobal.strAttachmentsTempFolder = "";

					if (LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.FileExists(mGlobal.strHTMLTempPathForEmail))
					{
						bool blnDeleteFilesInFolder = false;
						bool blnMergeIntoEmailPdf = false;

						// Attachments are saved to a temp folder in every mode except
						// enAttachmentOnly.
						if (mGlobal.intAttachmentType != mGlobal.enPDFExportMode.enAttachmentOnly)
						{
							string strGUID = mFileHandling.GenerateGUID();
							string tempPath = mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath());
							blnMergeIntoEmailPdf = true;
							// Overrides the caller's argument, so in this branch an existing
							// attachment folder is always cleared, whatever was passed in.
							blnDeleteAttachmentFolderIfExists = true;
							mGlobal.strAttachmentsTempFolder = LorsaRix.EmlToPdfHelper.mWordAutomation.subSaveAttachmentsToFolder(ouiItem, tempPath, strGUID, blnMergeIntoEmailPdf, blnDeleteFilesInFolder, false, blnDeleteAttachmentFolderIfExists, mGlobal.strHTMLTempPathForEmail, false);

							// "0" from subSaveAttachmentsToFolder is passed straight back to the
							// caller as this method's result.
							if (mGlobal.strAttachmentsTempFolder == "0")
							{
								return "0";
							}
							else
							{
								strAttachmentTempFolder = mGlobal.strAttachmentsTempFolder;
							}

						}

					}
				}
				return functionReturnValue;
			}
			catch (Exception ex)
			{
				// SetProjectError loads ex into Err(), so the handler gets its description and
				// number plus a label naming this method.
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "MSOffice.SaveEmailToHtml");
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				return null;
			}
		}

		/// <summary>
		/// Returns "" when strAttachmentsTempFolderPath is empty or not an existing folder. Returns
		/// null when there are no settings, when folder creation fails, or on an exception.
		/// Otherwise it returns ConvertAttachmentsToPDF's result as a string.
		/// strDestinationAttachmentsFolder gets a value only when a subfolder is used.
		/// </summary>
		public static string AttachmentsToPDF(string DestinationFile, string strAttachmentsTempFolderPath, ref BackgroundWorker BackgroundWorker1, ref DoWorkEventArgs e, int intEmailCounter, string strParentMergedPDFPath, ref string strSourceFilesInFolder, bool blnOutputRawPDFOnly, ref int intConvertedPdfs, ref string strDestinationAttachmentsFolder)
		{
			try
			{
				string functionReturnValue = null;

				string strEmailsPerPdfAttachmentFolderPath = "";
				// This early exit happens before strDestinationAttachmentsFolder is reset, so the
				// caller's value is left as it was.
				if (mGlobal.objGlobalSettings == null)
				{
					return functionReturnValue;
				}
				string strAttachmentsFolder_WhereParentPdf_WillBeKept;
				string strParentPdfFileName = "";
				functionReturnValue = "";
				strDestinationAttachmentsFolder = "";

				//*** -------- CONVERT EACH ATTACHMENT TO PDF --------
				if (strAttachmentsTempFolderPath != "")
				{
					if (LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.DirectoryExists(strAttachmentsTempFolderPath))
					{
						strAttachmentsFolder_WhereParentPdf_WillBeKept = "";

						//*** -------- WHERE THE EMAIL WAS GENERATED --------
						if (Operators.CompareString(strParentMergedPDFPath, "", false) == 0)
						{
							strAttachmentsFolder_WhereParentPdf_WillBeKept = mFileHandling.fncClearEndSlash(mWordAutomation.GetParentFolderFromChildFolderPath(DestinationFile));
							strParentPdfFileName = mFileHandling.GetFileNameWithoutExtension(mFileHandling.GetFolderNameFromPath(DestinationFile));
						}
						else
						{
							strAttachmentsFolder_WhereParentPdf_WillBeKept = mFileHandling.fncClearEndSlash(mWordAutomation.GetParentFolderFromChildFolderPath(strParentMergedPDFPath));
							strParentPdfFileName = mFileHandling.GetFileNameWithoutExtension(mFileHandling.GetFolderNameFromPath(strParentMergedPDFPath));
						}

						// Only the individual and attachments-as-one modes may get a named
						// subfolder. Merge-into-email mode passes "" as the destination. Any other
						// mode keeps the parent folder.
						if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.enIndividualPdfPerAttachment || mGlobal.intAttachmentType == mGlobal.enPDFExportMode.mAttachmentsAsOneEvenForIndividualEmails)
						{
							if (mGlobal.objGlobalSettings.intOutputToSubFolder != 0)
							{
								// *** Set a descriptive folder name ***
								strEmailsPerPdfAttachmentFolderPath = "";
								// The folder is named after the parent PDF, e.g. parent folder
								// C:\Out and name Mail1 give C:\Out\Mail1. The suffix length (5
								// for "_PDFs", 17 for "_Attachments_PDFs") is passed to
								// GetTruncatedFullFolderPath before the suffix is appended, e.g.
								// C:\Out\Mail1_PDFs.
								strEmailsPerPdfAttachmentFolderPath = mFileHandling.fncClearEndSlash(strAttachmentsFolder_WhereParentPdf_WillBeKept) + "\\" + strParentPdfFileName;

								if (mGlobal.objGlobalSettings.intOutputEmailPDFToSubFolder != 0)
								{
									strEmailsPerPdfAttachmentFolderPath = mFileHandling.GetTruncatedFullFolderPath(strEmailsPerPdfAttachmentFolderPath, Strings.Len("_PDFs"));
									strAttachmentsFolder_WhereParentPdf_WillBeKept = mFileHandling.fncClearEndSlash(strEmailsPerPdfAttachmentFolderPath) + "_PDFs";
								}
								else
								{
									strEmailsPerPdfAttachmentFolderPath = mFileHandling.GetTruncatedFullFolderPath(strEmailsPerPdfAttachmentFolderPath, Strings.Len("_Attachments_PDFs"));
									strAttachmentsFolder_WhereParentPdf_WillBeKept = mFileHandling.fncClearEndSlash(strEmailsPerPdfAttachmentFolderPath) + "_Attachments_PDFs";
								}

								// This is the only place the ref output
								// strDestinationAttachmentsFolder is filled.
								strDestinationAttachmentsFolder = strAttachmentsFolder_WhereParentPdf_WillBeKept;
							}
							else
							{
								strAttachmentsFolder_WhereParentPdf_WillBeKept = mFileHandling.fncClearEndSlash(strAttachmentsFolder_WhereParentPdf_WillBeKept);
							}
						}
						else if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.mMergePdfsAndAlsoMergeAttachmentItself)
						{
							strAttachmentsFolder_WhereParentPdf_WillBeKept = "";
						}

						// An empty folder, as in merge-into-email mode, skips the existence check
						// and creation.
						if (Operators.CompareString(strAttachmentsFolder_WhereParentPdf_WillBeKept, "", false) != 0)
						{
							if (!LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.DirectoryExists(strAttachmentsFolder_WhereParentPdf_WillBeKept))
							{
								// Creation failure is caught here and returns null directly, so it
								// is not sent to the global error handler.
								bool blnFolderCreated = true;
								try
								{
									LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.CreateDirectory(strAttachmentsFolder_WhereParentPdf_WillBeKept);
								}
								catch (Exception)
								{
									blnFolderCreated = false;
								}

								if (!blnFolderCreated)
								{
									return null;
								}
							}
						}

						functionReturnValue = Conversions.ToString(ConvertAttachmentsToPDF(strAttachmentsTempFolderPath, strAttachmentsFolder_WhereParentPdf_WillBeKept, DestinationFile, ref BackgroundWorker1, ref e, intEmailCounter, ref strSourceFilesInFolder, blnOutputRawPDFOnly, ref intConvertedPdfs));
					}
				}

				return functionReturnValue;
			}
			catch (Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "DocumentProcess.AttachmentsToPDF");
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				return null;
			}
		}

		/// <summary>
		/// Walks the attachment folder, converts each file through toPDF, then merges according to
		/// mGlobal.intAttachmentType. In individual mode it returns the CRLF-separated list of
		/// produced PDF paths. In the other modes it returns the merged file path from
		/// PerformPDFMerger or from the single-file copy. strSourceFilesInFolder receives the
		/// "Attachment: name" caption list, and intConvertedPdfs counts the files that gave a
		/// non-empty result.
		/// </summary>
		public static object ConvertAttachmentsToPDF(string strAttachmentFolderPath, string strDestinationFolderPath, string strEmailPDFFilePath, ref BackgroundWorker BackgroundWorker1, ref DoWorkEventArgs e, int intEmailCounter, ref string strSourceFilesInFolder, bool blnOutputRawPDFOnly, ref int intConvertedPdfs)
		{
			try
			{
				string functionReturnValue = "";
				string strOutputFile = "";
				string strMergedOutputFile = "";
				string strMergeFolderParameter = "";
				string strAttachmentNames = "";
				int intConvertedAttachments = 0;
				int intTotalAttachments = 0;
				bool blnMergeIntoEmailPdf = false;

				string strExtLstFile = "";
				string tempContents = "";
				cSingleList objDictionaryList = new cSingleList();

				string strSourceFilesInFolder1 = "";

				if (LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.DirectoryExists(strAttachmentFolderPath))
				{
					//*** Process ExtLst.txt to detect all the hyperlink files Dictionary
					strExtLstFile = mFileHandling.fncClearEndSlash(strAttachmentFolderPath) + "\\ExtLst.txt";

					if (LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.FileExists(strExtLstFile))
					{
						tempContents = LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.ReadAllText(strExtLstFile);
						objDictionaryList.FromString(tempContents, "\r\n");
					}

					// -------------- GET AN HTML FILE TO CONVERT TO PDF --------------
					DirectoryInfo objDirInfo = LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.GetDirectoryInfo(strAttachmentFolderPath);
					if (objDirInfo != null)
					{
						// The count is reset only when directory info is available; otherwise the
						// caller's value stays unchanged.
						intConvertedPdfs = 0;

						// The total includes ExtLst.txt, and the counter also advances for it. So
						// with three files, one of them ExtLst.txt, the last status shows "3/3"
						// even though only two are converted.
						intTotalAttachments = objDirInfo.GetFiles().Count();

						foreach (FileInfo objFile in objDirInfo.GetFiles())
						{
							intConvertedAttachments = intConvertedAttachments + 1;

							//*** Cancelled? ***
							if (BackgroundWorker1.CancellationPending)
							{
								// On cancellation the loop stops, but the merge steps below still
								// run on the PDFs produced so far.
								e.Cancel = true;
								break;
							}

							//*** -------- Convert each of the files to PDF. When ExtLst.txt file is encountered, it knows to use linked file's raw PDF ***
							if (Operators.CompareString(objFile.Name, "ExtLst.txt", false) != 0)
							{
								string strStatusMessage = intConvertedAttachments + "/" + intTotalAttachments + " attachments converted to PDF. Working on '" + objFile.Name + "'";

								BackgroundWorker1.ReportProgress(intConvertedAttachments, new LorsaRix.EmlToPdfHelper.mFileHandling.ControlWithText(strStatusMessage, intTotalAttachments, LorsaRix.EmlToPdfHelper.mFileHandling.ControlWithText.eStatusBar.hide, ""));

								// An empty result means the file was unsupported or skipped. Such
								// a file adds no path, caption or count.
								strOutputFile = Conversions.ToString(toPDF(objFile, strDestinationFolderPath, objDictionaryList, blnOutputRawPDFOnly));

								if (Operators.CompareString(strOutputFile, "", false) != 0)
								{
									//*** -------- WHEN EACH PDF IS IN ITS OWN FILE, ADD OVERALL EMAIL BODY TO THIS FILE ----
									if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.enIndividualPdfPerAttachment)
									{
										// In individual mode with
										// AddEmailBodyToIndividualPDFAttachment set, the email PDF
										// is merged into each attachment PDF. The two-line caption
										// puts the email first unless intEmailAtEnd is set, e.g.
										// subject Invoice and file a.xlsx give "Email:
										// Invoice\r\nAttachment: a.xlsx".
										if (mGlobal.objGlobalSettings.AddEmailBodyToIndividualPDFAttachment != 0)
										{
											string strEmailSubject = "Email: " + mGlobal.strEmailSubjectFromAddin;
											string strFriendlyName = "Attachment: " + objFile.Name;

											// Append email subject after attachment name
											if (mGlobal.objGlobalSettings.intEmailAtEnd != 0)
											{
												strFriendlyName += "\r\n" + strEmailSubject;
											}
											else
											{
												strFriendlyName = strEmailSubject + "\r\n" + strFriendlyName;
											}

											//*** Merge PDFS ***

											string strPdfMergeProgram = "";
											// Fields are joined by "|" in the order
											// PerformPDFMerger reads them: email PDF, caption,
											// attachment PDF, the email-at-end flag, then fixed
											// values and the fixed marker "CORN". The three text
											// fields are encoded first with
											// EncodeFriendlyCommandParameter.
											strPdfMergeProgram = mWordAutomation.EncodeFriendlyCommandParameter(strEmailPDFFilePath) + "|" + mWordAutomation.EncodeFriendlyCommandParameter(strFriendlyName) + "|" + mWordAutomation.EncodeFriendlyCommandParameter(strOutputFile) + "|" + Conversions.ToString(mGlobal.objGlobalSettings.intEmailAtEnd) + "|0|" + Conversions.ToString(Math.Abs(1)) + "|0|" + "CORN" + "|";
											LorsaRix.EmlToPdfHelper.mPdfMerger.PerformPDFMerger(strPdfMergeProgram);

										}
									}

									//-------- APPEND THIS PDF FILE TO ITS OWNNER EMAIL ---------
									if (Operators.CompareString(strSourceFilesInFolder1, "", false) == 0)
									{
										// Paths build up as a CRLF-separated list, the same form
										// later passed to the merger or returned in individual
										// mode.
										strSourceFilesInFolder1 = strOutputFile;
									}
									else
									{
										strSourceFilesInFolder1 = strSourceFilesInFolder1 + "\r\n" + strOutputFile;
									}

									intConvertedPdfs += 1;

									//*** -------- KEEP THIS ATTACHMENT TO THIS PDF FILE -------- 
									if (Operators.CompareString(strAttachmentNames, "", false) == 0)
									{
										strAttachmentNames = "Attachment: " + objFile.Name;
									}
									else
									{
										strAttachmentNames = strAttachmentNames + "\r\nAttachment: " + objFile.Name;
									}

								}

							}
						}

					}
					objDirInfo = null;
				}

				// -------------- MERGE ALL THE ATTACHMENT INTO ONE PDF  --------------
				if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.mAttachmentsAsOneEvenForIndividualEmails)
				{
					// The target is named after the email PDF with "_AttachmentsMerged.pdf" in the
					// destination folder, e.g. Mail1.pdf gives Mail1_AttachmentsMerged.pdf. Any
					// existing file is deleted first.
					strMergedOutputFile = mFileHandling.fncClearEndSlash(strDestinationFolderPath) + "\\" + mFileHandling.GetFileNameWithoutExtension(strEmailPDFFilePath) + "_AttachmentsMerged.pdf";

					//**** SAFELY OVERWRITE ****
					mFileHandling.SafeFileDelete(strMergedOutputFile);
					//*** -----------------------------------------------------------

					blnMergeIntoEmailPdf = false;
					// In this mode the email PDF goes in as the merge folder parameter, and the
					// merge-into-email flag stays false.
					strMergeFolderParameter = strEmailPDFFilePath;
				}
				else if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.mMergePdfsAndAlsoMergeAttachmentItself)
				{
					// -------------- ADD EMAIL TO TOP OF THE FIRST ATTACHMENT ------------
					strMergedOutputFile = strEmailPDFFilePath;
					// Here the email PDF itself is the merge target. Its subject line is added to
					// the captions at the start, or at the end when intEmailAtEnd is set.
					blnMergeIntoEmailPdf = true;
					strMergeFolderParameter = "";

					string strEmailSubject1 = "Email: " + mGlobal.strEmailSubjectFromAddin;
					if (mGlobal.objGlobalSettings.intEmailAtEnd != 0)
					{
						strAttachmentNames = strAttachmentNames + "\r\n" + strEmailSubject1;
					}
					else
					{
						strAttachmentNames = strEmailSubject1 + "\r\n" + strAttachmentNames;
					}
				}

				if (mGlobal.intAttachmentType != mGlobal.enPDFExportMode.enIndividualPdfPerAttachment)
				{
					//*** HANDLES NON-MERGING ONLY ***
					if (intConvertedPdfs <= 1 && Operators.CompareString(strSourceFilesInFolder1, "", false) != 0)
					{
						//*** ATTACHMENTS MERGED CASE
						if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.mAttachmentsAsOneEvenForIndividualEmails)
						{
							//*** Remove Password Suffix
							strSourceFilesInFolder1 = Strings.Replace(strSourceFilesInFolder1, ".PASSWORD", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
							strMergedOutputFile = mFileHandling.GetTruncatedFullFilePath(strMergedOutputFile);
							//**** SAFELY OVERWRITE ****
							mFileHandling.SafeFileCopy(strSourceFilesInFolder1, strMergedOutputFile);
							//*** -----------------------------------------------------------
							strSourceFilesInFolder1 = "";
							functionReturnValue = strMergedOutputFile;
						}
					}

					//*** -------- MERGE ALL THE PDF FILES INTO ONE MERGED FILE ----
					if (Operators.CompareString(strSourceFilesInFolder1, "", false) != 0)
					{
						string strPdfMergeProgram = "";
						// The merge flag is written as 1 or 0 (Math.Abs(0 - 1) = 1 when merging
						// into the email PDF). The last field is the merge folder parameter set
						// above, "" in merge-into-email mode.
						strPdfMergeProgram = mWordAutomation.EncodeFriendlyCommandParameter(strSourceFilesInFolder1) + "|" + mWordAutomation.EncodeFriendlyCommandParameter(strAttachmentNames) + "|" + mWordAutomation.EncodeFriendlyCommandParameter(strMergedOutputFile) + "|" + Conversions.ToString(mGlobal.objGlobalSettings.intEmailAtEnd) + "|0|" + Conversions.ToString(Math.Abs(0 - (blnMergeIntoEmailPdf ? 1 : 0))) + "|0|" + mWordAutomation.EncodeFriendlyCommandParameter(strMergeFolderParameter) + "|";

						functionReturnValue = LorsaRix.EmlToPdfHelper.mPdfMerger.PerformPDFMerger(strPdfMergeProgram);
					}
				}
				else
				{
					//*** -------- ONE PDF PER ATTACHMENT --------
					functionReturnValue = strSourceFilesInFolder1;
				}

				// The ref output receives the caption list, not file paths.
				strSourceFilesInFolder = strAttachmentNames;

				return functionReturnValue;
			}
			catch (Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "DocumentProcess.ConvertAttachmentsToPDF");
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				return null;
			}
		}

		/// <summary>
		/// Returns the path of the produced PDF, "" when the file is skipped or unsupported, or
		/// null on an exception. Ready-made PDFs come back with ".PASSWORD" appended so later steps
		/// do not convert them again. In individual mode, unless only raw output is wanted, the
		/// result also gets page numbers, a footer and a watermark/password step.
		/// </summary>
		private static object toPDF(FileInfo objFile, string strDestinationFolderPath, cSingleList dicExemptedList, bool blnOutputOnlyRawPDF)
		{
			try
			{
				string strFullFilePath = "";

				// The non-short-circuit & evaluates both checks; a file must be supported and not
				// exempted.
				if (mFileFormats.IsSupportedSourceFileFormat(objFile.Name) & mFileFormats.IsExemptedFileFormat(objFile.Name) == false)
				{
					if (mFileFormats.IsWordUnfriendlyFileFormat(objFile.Name) == false)
					{
						// -------------- GENERATE BASIC OUTPUT PDF FILENAME ---------------
						string strFileNameBasic;

						// Individual mode writes into the destination folder with the prefix and a
						// .pdf extension, e.g. prefix P- and report.docx give P-report.pdf. Other
						// modes use a temp name with a random six-digit suffix and no extension,
						// e.g. report_483920, and the converter returns the final path.
						if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.enIndividualPdfPerAttachment)
						{
							// this is for every attachement. each attachment is a seperate PDF and can be attached to an email directly
							strFileNameBasic = mFileHandling.GetFileNameWithoutExtension(objFile.Name);

							if (Operators.CompareString(mGlobal.strAttachmentPrefix, "", false) != 0)
							{
								strFileNameBasic = mGlobal.strAttachmentPrefix + strFileNameBasic;
							}


							strFullFilePath = mFileHandling.fncClearEndSlash(strDestinationFolderPath) + "\\" + strFileNameBasic;
							strFullFilePath += ".pdf";
						}
						else
						{
							strFullFilePath = mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + "\\" + mFileHandling.GetFileNameWithoutExtension(objFile.Name) + "_" + Conversions.ToString(mFunctions.GetRandom(111111, 999999));
						}


						// Each converter returns the path it actually wrote, and that path
						// replaces the planned one.
						if (mFileFormats.IsExcelDocs(objFile.Name))
						{
							strFullFilePath = LorsaRix.EmlToPdfHelper.mExcelAutomation.fncConvertExcelDocumentsToPDF(objFile.FullName, strFullFilePath, 17, true);
						}
						else if (mFileFormats.IsPowerPointDocs(objFile.Name))
						{
							strFullFilePath = LorsaRix.EmlToPdfHelper.mPowerPointAutomation.fncConvertPowerPointDocumentsToPDF(objFile.FullName, strFullFilePath, 17, true);
						}
						else if (mFileFormats.IsImageDocs(objFile.Name))
						{
							bool blnProcessImages = true;

							// Web images whose names are in the ExtLst.txt list are not converted.
							if (Operators.ConditionalCompareObjectEqual(mFileFormats.IsWebImages(objFile.Name), true, false))
							{
								// ' This is a blank image, so will throw and error
								if (dicExemptedList.dicList.ContainsKey(objFile.Name))
								{
									blnProcessImages = false;
								}

							}

							if (blnProcessImages)
							{
								strFullFilePath = fncConvertImageToPDF(objFile.Name, objFile.FullName, strFullFilePath);
							}

						}
						else
						{
							// HTML attachments are read as ISO-8859-1 so that every byte maps to
							// one character and is written back unchanged, apart from style blocks
							// wrapped in HTML comments. Only these exact lowercase, uppercase and
							// capitalised tags without attributes are matched. Any failure leaves
							// the file as it was, and conversion goes on.
							if (mGlobal.objGlobalSettings.intIgnoreStylesInHTMLAttachment != 0)
							{
								if (mFileFormats.IsHTMLDocs(objFile.Name))
								{
									try
									{
										System.Text.Encoding encByteKeeping = System.Text.Encoding.GetEncoding("iso-8859-1");
										string tempContents = encByteKeeping.GetString(File.ReadAllBytes(objFile.FullName));



										tempContents = Strings.Replace(tempContents, "<style>", "<!-- <style>", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
										tempContents = Strings.Replace(tempContents, "<STYLE>", "<!-- <STYLE>", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
										tempContents = Strings.Replace(tempContents, "<Style>", "<!-- <Style>", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
										tempContents = Strings.Replace(tempContents, "</style>", "</style> -->", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
										tempContents = Strings.Replace(tempContents, "</STYLE>", "</STYLE> -->", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
										tempContents = Strings.Replace(tempContents, "</Style>", "</Style> -->", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);

										File.WriteAllBytes(objFile.FullName, encByteKeeping.GetBytes(tempContents));
									}
									catch (Exception)
									{
									}
								}
							}


							// Every remaining supported format, HTML included, is converted
							// through Word with zero fit sizes.
							strFullFilePath = mWordAutomation.fncConvertRTF2WordDocuments(objFile.FullName, strFullFilePath, false, true, 0f, 0f);
						}
					}
					else
					{
						// -------- ALREADY IN PDF FORMAT ---------------
						if (Operators.CompareString(Strings.LCase(mFileHandling.GetExtensionNameWithoutDotFromFileName(objFile.Name)), "pdf", false) == 0)
						{
							// -------------- GENERATE BASIC OUTPUT PDF FILENAME ---------------
							string strFileNameBasic;

							// In individual mode the PDF is copied under the prefixed name. On a
							// name clash, a target inside the temp path is first sent to the
							// recycle bin. If that fails, or the target is outside the temp path,
							// a random three-digit suffix is added, e.g. report_527.pdf. A failed
							// copy clears the path before the marker is added.
							if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.enIndividualPdfPerAttachment)
							{
								// this is for every attachement. each attachment is a seperate PDF and can be attached to an email directly
								strFileNameBasic = mFileHandling.GetFileNameWithoutExtension(objFile.Name);

								if (Operators.CompareString(mGlobal.strAttachmentPrefix, "", false) != 0)
								{
									strFileNameBasic = mGlobal.strAttachmentPrefix + strFileNameBasic;
								}

								strFullFilePath = mFileHandling.fncClearEndSlash(strDestinationFolderPath) + "\\" + strFileNameBasic + ".pdf";

								// ---------- HANDLE NAME-COLLISION ---------
								if (LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.FileExists(strFullFilePath))
								{
									// Allow files to be overwritten in the temp directory
									string strWindowsTempPath;
									strWindowsTempPath = mFileHandling.fncGetTempPath();

									// The check is case-insensitive (both sides uppercased): any
									// nonzero InStr position means the target lies under the temp
									// path.
									if (System.Convert.ToBoolean(Strings.InStr(Strings.UCase(strFullFilePath), Strings.UCase(strWindowsTempPath), Microsoft.VisualBasic.CompareMethod.Binary)))
									{
										try
										{
											LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.DeleteFile(strFullFilePath, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
										}
										catch (Exception)
										{
											strFullFilePath = mFileHandling.fncClearEndSlash(strDestinationFolderPath) + "\\" + strFileNameBasic + "_" + Conversions.ToString(mFunctions.GetRandom(111, 999)) + ".pdf";
										}
									}
									else
									{
										strFullFilePath = mFileHandling.fncClearEndSlash(strDestinationFolderPath) + "\\" + strFileNameBasic + "_" + Conversions.ToString(mFunctions.GetRandom(111, 999)) + ".pdf";
									}


								}

								// ' Just copy the file since no modification is required
								strFullFilePath = mFileHandling.GetTruncatedFullFilePath(strFullFilePath);

								if (mFileHandling.SafeFileCopy(objFile.FullName, strFullFilePath) == false)
								{
									strFullFilePath = "";
								}

							}
							else
							{
								// In the other modes the original file in the attachment folder is
								// used in place, without copying.
								strFullFilePath = objFile.FullName;
							}

							// Mark it as PDF so no conversion will happen
							strFullFilePath = strFullFilePath + ".PASSWORD";
						}
					}
				}

				// Footer and watermark steps apply only to individual mode when raw output is not
				// requested. ProcessWatermarkPasswordAction's returned path replaces the result.
				if (blnOutputOnlyRawPDF == false)
				{
					if (mGlobal.intAttachmentType == mGlobal.enPDFExportMode.enIndividualPdfPerAttachment)
					{
						LorsaRix.EmlToPdfHelper.mPdfMerger.AddPageNumberAndFooterCaption(strFullFilePath);

						strFullFilePath = LorsaRix.EmlToPdfHelper.mPdfMerger.ProcessWatermarkPasswordAction(strFullFilePath, false);
					}
				}

				return strFullFilePath;
			}
			catch (Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				// This label names ConvertAttachmentsToPDF, so errors from toPDF are reported
				// under that name.
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "DocumentProcess.ConvertAttachmentsToPDF");
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				return null;
			}
		}

		/// <summary>
		/// Returns null without settings, "" when the fallback route produces nothing, and
		/// otherwise the output path. The target is first passed through
		/// GetFileNamePathWithoutOverwriting. TIFFs go to the multipage converter. Formats
		/// supported by iText go to ImageToPDF, falling back to the HTML/Word route if no file
		/// appears. All other images go straight to that route.
		/// </summary>
		public static string fncConvertImageToPDF(string imageName, string strImagePath, string strOutputFile)
		{
			try
			{
				string functionReturnValue = null;

				if (mGlobal.objGlobalSettings != null)
				{
					int intPaperSize = LorsaRix.EmlToPdfHelper.mGlobal.objGlobalSettings.intPaperSize;
					int intPaperOrientation = LorsaRix.EmlToPdfHelper.mGlobal.objGlobalSettings.intPaperOrientation;


					functionReturnValue = "";

					strOutputFile = mFileHandling.GetFileNamePathWithoutOverwriting(strOutputFile);

					if (mFileFormats.IsTiffFile(strImagePath))
					{
						var objP2P2 = new PdfManipulation2();
						// intUseImageOriginalSize is passed in VB form: true becomes 0 - 1 = -1,
						// false becomes 0.
						strOutputFile = objP2P2.ConvertMultipageTifftoPdf(strImagePath, strOutputFile, 0 - (mGlobal.objGlobalSettings.intUseImageOriginalSize ? 1 : 0), intPaperSize, intPaperOrientation);
						objP2P2 = null;

						// The TIFF result is returned without checking that the file exists.
						functionReturnValue = strOutputFile;

					}
					else if (mFileFormats.IsiTextSupportedImageFormat(strImagePath))
					{
						// ' --------- Do not use iTextSharp convert, unless it really has to be. This is because when an email is forwarded, then the actual image is lost. ---------
						//'--------CREATE BASIC PDF FIRST---------
						var objP2P = new PdfManipulation2();
						string strEncodeFileName = imageName;

						strOutputFile = objP2P.ImageToPDF(strImagePath, strOutputFile, strEncodeFileName, 0 - (mGlobal.objGlobalSettings.intUseImageOriginalSize ? 1 : 0), intPaperSize, intPaperOrientation);
						objP2P = null;

						if (LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.FileExists(strOutputFile))
						{
							functionReturnValue = strOutputFile;
						}
						else
						{
							//' --------- alternative is to convert image to HTML, then HTML to Word, then HTML to PDF. ---------
							int dy1 = 0;
							int dy2 = 0;
							// ProcessImageToPNG fills dy1 and dy2 with the best-fit width and
							// height, which size the image in the HTML page. An empty path leaves
							// the result "".
							string blankResizedpath = LorsaRix.EmlToPdfHelper.mBestFitImage.ProcessImageToPNG(strImagePath, ref dy1, ref dy2, 0 - (mGlobal.objGlobalSettings.intUseImageOriginalSize ? 1 : 0), intPaperSize);
							if (blankResizedpath != "")
							{
								//' --------- THIS IS SLOW! ---------
								functionReturnValue = SaveImageToHTMLFile(imageName, blankResizedpath, dy1, dy2, strOutputFile);
							}
						}

					}
					else
					{
						//' --------- alternative is to convert image to HTML, then HTML to Word, then HTML to PDF. ---------
						int dy1 = 0;
						int dy2 = 0;
						// Same fallback as above, used directly for formats outside TIFF and the
						// iText set.
						string blankResizedpath = LorsaRix.EmlToPdfHelper.mBestFitImage.ProcessImageToPNG(strImagePath, ref dy1, ref dy2, 0 - (mGlobal.objGlobalSettings.intUseImageOriginalSize ? 1 : 0), intPaperSize);

						if (blankResizedpath != "")
						{
							//' --------- THIS IS SLOW! ---------
							functionReturnValue = SaveImageToHTMLFile(imageName, blankResizedpath, dy1, dy2, strOutputFile);
						}
					}

				}

				return functionReturnValue;
			}
			catch (Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "FileToPDFMain.fncConvertImageToPDF");
				Information.Err().Clear();
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				return null;
			}
		}

		/// <summary>
		/// Writes a minimal HTML page that shows the image by file path into a GUID-named .htm in
		/// the Windows temp folder. The page is converted through Word using the fit sizes, and the
		/// temp file is deleted afterwards. Returns "" if the page file is missing, or null on an
		/// exception.
		/// </summary>
		public static string SaveImageToHTMLFile(string imageName, string strImagePath, int bestFitWidth, int bestFitHeight, string strOutputFile)
		{
			try
			{
				string strTempFile = null;
				string functionReturnValue = null;
				string myHTMLcontent;
				functionReturnValue = "";
				strTempFile = "";
				myHTMLcontent = "";

				// A GUID name keeps calls from sharing a temp file.
				strTempFile = mFileHandling.fncClearEndSlash(mFileHandling.GetWindowsTempFolder()) + "\\" + mFileHandling.GenerateGUID() + ".htm";

				myHTMLcontent = "<html>";
				myHTMLcontent = myHTMLcontent + "\r\n<head>";
				myHTMLcontent = myHTMLcontent + "\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=windows-1252\">";
				myHTMLcontent = myHTMLcontent + "\r\n<title>Image</title>";
				myHTMLcontent = myHTMLcontent + "\r\n</head>";

				myHTMLcontent = myHTMLcontent + "\r\n<body>";
				myHTMLcontent = myHTMLcontent + "\r\n<p>";

				// A width of 0 leaves out the size attributes so the image shows at its own size.
				// Otherwise, e.g. 600 and 400 give width="600" height="400".
				if (bestFitWidth == 0)
				{
					myHTMLcontent = myHTMLcontent + "\r\n<img border=\"0\" src=\"" + strImagePath + "\">";
				}
				else
				{
					myHTMLcontent = myHTMLcontent + "\r\n<img border=\"0\" src=\"" + strImagePath + "\" width=\"" + Conversions.ToString(bestFitWidth) + "\" height=\"" + Conversions.ToString(bestFitHeight) + "\">";
				}

				myHTMLcontent = myHTMLcontent + "\r\n</p>";
				myHTMLcontent = myHTMLcontent + "\r\n</body>";
				myHTMLcontent = myHTMLcontent + "\r\n</html>";

				// The append flag is false, so the file is written fresh.
				LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.WriteAllText(strTempFile, myHTMLcontent, false);

				if (Operators.CompareString(strTempFile, "", false) != 0)
				{

					if (LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.FileExists(strTempFile))
					{
						functionReturnValue = mWordAutomation.fncConvertRTF2WordDocuments(strTempFile, strOutputFile, false, true, bestFitWidth, bestFitHeight);
					}
				}

				// Deletion has its own try, so a failed cleanup cannot turn a finished conversion
				// into a null result.
				try
				{
					LorsaRix.EmlToPdf.My.MyProject.Computer.FileSystem.DeleteFile(strTempFile);
				}
				catch (Exception)
				{
				}
				return functionReturnValue;
			}
			catch (Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				LorsaRix.EmlToPdfHelper.mErrorHandling.subGlobalErrorHandler(Microsoft.VisualBasic.Information.Err().Description, Microsoft.VisualBasic.Information.Err().Number, Microsoft.VisualBasic.Information.Erl(), "FileToPDFMain.SaveImageToHTMLFile");
				Information.Err().Clear();
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				return null;
			}
		}
	}
}
