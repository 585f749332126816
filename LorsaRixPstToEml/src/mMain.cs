/*
 * Runs a Windows Forms converter that saves Outlook mail items from PST stores as .eml files
 * through Redemption RDO sessions. Main checks that the process bitness suits the installed
 * Office, loads settings and the license, shows the main form modally, and then calls subEnd to
 * drop the shared static state. The worker methods read the static dictionaries, so these must be
 * filled before they run, and they run on a BackgroundWorker. ProcessPstToMsgs walks selected
 * folders per PST and hands each one to ConvertRdoFolderToMsgs, while ProcesEmailsToMsgs converts
 * single items by entry ID. All of them report progress through ControlWithText objects and stop
 * once cancellation is pending.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LorsaRix.PstToEmlHelper;
using Redemption;

namespace LorsaRix.PstToEml
{
    [StandardModule]
    public sealed class mMain
    {
		
		public static fProgress frmOutlookAlert = null;
        /// <summary>
        /// Set only while Main shows the form modally, and cleared afterwards both in Main and in
        /// subEnd.
        /// </summary>
        public static fMain frmMain = null;

		/// <summary>
		/// Maps a message entry ID to its store ID; ProcesEmailsToMsgs opens each pair with
		/// GetMessageFromID and saves it.
		/// </summary>
		public static Dictionary<string, string> colItems = new Dictionary<string, string>();
		/// <summary>
		/// Uses the same PST path keys as colFoldersCollection; the value is the PST name that
		/// ProcessPstToMsgs uses to rewrite folder paths before it creates output folders.
		/// </summary>
		public static Dictionary<string, string> colPSTs = new Dictionary<string, string>();

		/// <summary>
		/// The outer key is a PST path, which is also the key into objRdoSessionCollection; each
		/// inner map goes from an RDO folder path to a pipe-separated tag that the Get...FromTag
		/// helpers read.
		/// </summary>
		public static Dictionary<string, Dictionary<string, string>> colFoldersCollection;
		public static cUISettings objUISettings = new cUISettings();

		public struct structFilterData
		{
			public string fKeyword;
			public string fFrom;
			public string fTo;
			public int fIn;
			public string fTime;
			public string fTimeValue;
			public DateTime dteStartDate;
			public DateTime dteEndDate;
		}
		public static structFilterData enFilterData;

		/// <summary>
		/// Drops references to the forms, settings, collections and current RDO session so they can
		/// be collected. Each dictionary is cleared before it is nulled. The null checks matter
		/// because Main has already cleared and nulled colItems before it calls this.
		/// </summary>
		public static void subEnd()
		{
			try
			{
				frmMain = null;
				frmOutlookAlert = null;
				mGlobal.objGlobalSettings = null;
				if (colItems != null)
				{
					colItems.Clear();
					colItems = null;
				}
				if (colPSTs != null)
				{
					colPSTs.Clear();
					colPSTs = null;
				}
				if (colFoldersCollection != null)
				{
					colFoldersCollection.Clear();
					colFoldersCollection = null;
					// objUISettings is reset only inside this branch, so it stays set when no
					// folder collection was ever built.
					objUISettings = null;
				}
				mRedemption.RedemptionLoaded = null;
				mRedemption.objRdoSession = null;
				if (mRedemption.objRdoSessionCollection != null)
				{
					foreach (object objSession in mRedemption.objRdoSessionCollection)
					{
						object objReleased = objSession;
						objReleased = null;
					}
				}
			}
			catch (Exception excep)
			{
				// VB-style error reporting: the exception is stored in Err so the global handler
				// can read its description and number, and then it is cleared, so nothing
				// propagates to the caller.
				ProjectData.SetProjectError(excep);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.subEnd");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Windows Forms dialogs and the COM objects created from this thread need a
		/// single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			try
			{
				Application.EnableVisualStyles();

				//
				// Get the application architecture - 32/64
				//
				mRedemption.Bit64Office = mFileHandling.IsOutlook64Bit();
				mRedemption.Bit64App = mFileHandling.IsCurrentAppRunningIn64Bit();
				// Only this combination is blocked: a 64-bit process with non-64-bit Office never
				// shows the main form, and the user can only choose to open the download page. A
				// 32-bit process with 64-bit Office continues.
				if (mRedemption.Bit64App && mRedemption.Bit64Office == false) {
	                if (Interaction.MsgBox("It seems like you have installed the wrong setup. As you have 32-bit Office installed, you should also install the 32-bit setup of PST to EML Converter.\r\nDo you want to download the 32-bit setup instead?", MsgBoxStyle.OkCancel | MsgBoxStyle.Critical, "PST to EML Converter") == MsgBoxResult.Ok) {
	                    string downloadURL = "http://www.lorsarix.com/";
	                    mFileHandling.ExecuteShell(downloadURL);
	                }
	            } else {
	                //
	                // Restore settings, load btnUI setting. 
	                //
	                mGlobal.objGlobalSettings = new cSettings();
	                // Settings must be read first, because the license check below looks at
	                // strLicenseXML from them.
	                mGlobal.objGlobalSettings.ReadSettings();
	                //
	                // Mark that we don't have a valid license if there is on license item in the btnUI setting
	                //
	                if (mGlobal.objGlobalSettings.strLicenseXML == "") {
	                    mLicense.subMarkItem(false);
	                }
	                //
	                // Get the License
	                //
	                mLicense.subGetLicense();
	                //
	                //Start the application
	                frmMain = new fMain();
	                // ShowDialog blocks until the main form closes, so everything after it runs
	                // only at shutdown.
	                frmMain.ShowDialog();

	                //
	                // Exit the Application
	                //
	                frmMain = null;
	                // After this, colItems is null, and subEnd's null check skips it.
	                colItems.Clear();
	                colItems = null;
	            }
				//
				// Release memory for objects
				//
				subEnd();
			}
			catch (Exception excep)
			{
				ProjectData.SetProjectError(excep);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.Main");
				ProjectData.ClearProjectError();
			}
		}

        /// <summary>
        /// Gives two levels of progress: strOuterStatus counts PSTs, and the ProgressBarOverall
        /// report counts folders inside the current PST, while ConvertRdoFolderToMsgs drives the
        /// per-item bar. SQL is passed through unchanged as a Restrict filter, and an empty string
        /// means every item in the folder.
        /// </summary>
        public static void ProcessPstToMsgs(ref System.ComponentModel.BackgroundWorker BackgroundWorker1, ref System.ComponentModel.DoWorkEventArgs e, string SQL = "")
		{
            try
            {
                string strOutputFolder = "";
                string strPstFolderName = "";
                string strPstFolderStoreID = "";
                string strMsg = "";
                string strPstPath = "";
                string strNewFolderPath = "";
                int intFolderCount = 0;
                int intFolderTotal = 0;
                int intFolders = 0;
                string strOuterStatus = "";
                intFolders = 0;

                foreach (string strPstFilePath in colFoldersCollection.Keys)
                {
                    // Cancellation is checked before each PST, and e.Cancel is set so the worker's
                    // completion sees a cancelled run.
                    if (BackgroundWorker1.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                    intFolders += 1;
                    strOuterStatus = "(" + intFolders + " of " + colFoldersCollection.Count + ") Processing " 
                        + mFileHandling.fncGetFileName(strPstFilePath) + " ...";
                    Dictionary<string, string> colPstFolders = colFoldersCollection[strPstFilePath];
                    intFolderCount = 0;
                    intFolderTotal = 0;

                    foreach (string strPstFolderPath in colPstFolders.Keys)
					{
						// Assigned on every pass but always the same value, the number of selected
						// folders in this PST.
						intFolderTotal = colPstFolders.Count;
						if (BackgroundWorker1.CancellationPending)
						{
							e.Cancel = true;
							break;
						}
						intFolderCount += 1;
						string tag = colPstFolders[strPstFolderPath];
						strPstFolderName = GetPstFolderNameFromTag(tag);
						strPstFolderStoreID = GetPstFolderStoreIDFromTag(tag);
						strPstPath = colPSTs[strPstFilePath];
						// Strings.Replace removes every ".pst" and is case-sensitive, so a name
						// ending in ".PST" is left unchanged. Example: "Archive.pst" gives
						// "Archive".
						string pstFileNameOnly = Strings.Replace(strPstPath, ".pst", "", 1, -1, CompareMethod.Binary);
						// Turns the store's display root into the PST name for the output tree;
						// for example, a folder path starting with two backslashes then
						// "Archive\Inbox" becomes two backslashes then "Archive.pst\Inbox". Only a
						// root that matches exactly, with the leading double backslash and the
						// trailing backslash, is rewritten.
						string strPstFolderPathFull = Strings.Replace(strPstFolderPath, "\\\\" + pstFileNameOnly + "\\", "\\\\" + strPstPath + "\\", 1, -1, CompareMethod.Binary);
						// The output folder mirrors the rewritten folder path under the global
						// destination folder, which has its trailing slash stripped first.
						strNewFolderPath = mFileHandling.CreateFileFolderBasedOnMapiFolderPath(strPstFolderPathFull, mFileHandling.fncClearEndSlash(mGlobal.strPdfDestinationFolder));
						strMsg = intFolderCount + " of " + intFolderTotal + " folders. Working on " + strPstFolderPath;
						BackgroundWorker1.ReportProgress(intFolderCount, (object)new mFileHandling.ControlWithText(strMsg, intFolderTotal, mFileHandling.ControlWithText.eStatusBar.ProgressBarOverall, strOuterStatus));

						//
						// Processing Folder starts from here
						//
						ConvertRdoFolderToMsgs(SQL, ref BackgroundWorker1, ref e, strNewFolderPath, strPstFolderPath, strPstFilePath);

						// ConvertRdoFolderToMsgs sets e.Cancel itself when it stops, so this only
						// needs to leave the loop; the outer loop's check then ends the PST loop
						// as well.
						if (BackgroundWorker1.CancellationPending)
						{
							break;
						}
					}
				}
            }
            catch (Exception excep)
            {
                ProjectData.SetProjectError(excep);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.ProcessPstToPdf");
                ProjectData.ClearProjectError();
            }
		}

        /// <summary>
        /// Opens the folder through the RDO session stored for the PST path, optionally narrows its
        /// items with Restrict(SQL), and saves each item as an RFC 822 .eml file in
        /// strOutputFolder. Each mail, the item collection and the folder are released through
        /// ReleaseCOM once they are no longer needed. Exceptions are reported and not rethrown, so
        /// the caller moves on to the next folder.
        /// </summary>
        public static void ConvertRdoFolderToMsgs(
            string SQL, 
            ref BackgroundWorker BackgroundWorker1, 
            ref DoWorkEventArgs e, 
            string strOutputFolder, 
            string strPstFolderPath, 
            string strPstFilePath)
		{
			// Returns quietly once subEnd has nulled the global settings.
			if (mGlobal.objGlobalSettings == null) {
                return;
            }
            int intCount = 0;
            string strSubject = "";
            string strStatus = "";
            string strNewFileName = "";

            RDOMail objRdoMail = null;
            RDOFolder objRdoFolder = null;
            RDOItems objRdoItems = null;
            int itemsCount = 0;
            object objRelease = null;

            try
            {
                // The session collection is keyed by PST file path, the same key that
                // colFoldersCollection uses.
                mRedemption.objRdoSession = (RDOSession) mRedemption.objRdoSessionCollection[strPstFilePath];
                objRdoFolder = mRedemption.objRdoSession.GetFolderFromPath(strPstFolderPath);
                if (objRdoFolder != null)
                {
                    // CompareString with false is a binary comparison, so any non-empty SQL, even
                    // whitespace, is applied as a filter.
                    if (Operators.CompareString(SQL, "", false) != 0)
                    {
                        objRdoItems = objRdoFolder.Items.Restrict(SQL);
                    }
                    else
                    {
                        objRdoItems = objRdoFolder.Items;
                    }
                    // The count is taken once and used as the denominator in every progress
                    // message for this folder.
                    itemsCount = objRdoItems.Count;
                    if (itemsCount > 0)
                    {
                        foreach (RDOMail objRdoMail_loopVariable in objRdoItems)
                        {
                            // Only mail items are expected in the collection, because the foreach
                            // casts each element to RDOMail.
                            objRdoMail = objRdoMail_loopVariable;
                            if (BackgroundWorker1.CancellationPending)
                            {
                                e.Cancel = true;
                                break;
                            }

                            intCount += 1;

                            if (objRdoMail != null)
                            {
                                strSubject = objRdoMail.Subject;
                                strStatus = intCount + " of " + itemsCount + " emails converted to EMLs. Working on '" + strSubject + "'";
                                BackgroundWorker1.ReportProgress(intCount, (object)new mFileHandling.ControlWithText(strStatus, itemsCount, mFileHandling.ControlWithText.eStatusBar.ProgressBarParent));

                                // The file name comes from the subject, and the helper steps run
                                // in a fixed order; the step that avoids overwriting runs last, so
                                // it checks the path that is actually written.
                                strNewFileName = mFileHandling.fncClearEndSlash(strOutputFolder) + "\\" + mFileHandling.GetValidWindowsFileName(strSubject) + ".eml";
                                strNewFileName = mFileHandling.GetFileName250characters(strNewFileName);
                                strNewFileName = mFileHandling.GetFileNamePathWithoutOverwriting(strNewFileName);
                                // olRFC822 writes the message in MIME form, which is what the .eml
                                // extension holds.
                                objRdoMail.SaveAs(strNewFileName, rdoSaveAsType.olRFC822);
                            }

                            // Release the objRdoMail
                            objRelease = objRdoMail;
                            // ReleaseCOM takes the object by reference, so it is copied back and
                            // the typed variable is then nulled to drop the last managed
                            // reference.
                            mRedemption.ReleaseCOM(ref objRelease, true);
                            objRdoMail = (RDOMail)objRelease;
                            objRdoMail = null;

                        }

                        // Release the objRdoItems
                        objRelease = objRdoItems;
                        mRedemption.ReleaseCOM(ref objRelease, true);
                        objRdoItems = (RDOItems)objRelease;
                        objRdoItems = null;
                    }
                }

                // Release the objRdoFolder
                objRelease = objRdoFolder;
                mRedemption.ReleaseCOM(ref objRelease, true);
                objRdoFolder = (RDOFolder)objRelease;
                objRdoFolder = null;
                objRdoItems = null;
            }
            catch (Exception excep)
            {
                ProjectData.SetProjectError(excep);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.ConvertRdoFolderToPdf");
                ProjectData.ClearProjectError();
            }
        }

		/// <summary>
		/// Converts every entry in colItems and writes the files to the UI-chosen destination
		/// folder, not to the global destination folder used in folder mode. It uses a single
		/// session for every item, so all items are opened through whatever objRdoSession holds.
		/// </summary>
		public static void ProcesEmailsToMsgs(ref BackgroundWorker BackgroundWorker1, ref DoWorkEventArgs e)
		{
			if (mGlobal.objGlobalSettings == null) {
                return;
            }
            string strMsg = "";
            int intItemCount = 0;

            int intEmailsProcesed = 0;
            string strSubject = "";
            Redemption.RDOMail objRdoMail = null;
            string strOutputFile = "";
            object objRelease = null;
            try
            {
                intItemCount = mMain.colItems.Count;
                if (intItemCount > 0)
                {

                    //-- 2020-07-13 Check if there is only 1 pst process it so that there is no need to open another redemption session
                    if (mRedemption.objRdoSessionCollection.Contains(mGlobal.strCurrentPstPath))
                    {
                        // If the current PST path is not in the collection, the session already
                        // stored in objRdoSession is used unchanged.
                        mRedemption.objRdoSession = (RDOSession) mRedemption.objRdoSessionCollection[mGlobal.strCurrentPstPath];
                    }
                    foreach (string strEntryID in mMain.colItems.Keys)
                    {
                        if (BackgroundWorker1.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }
                        intEmailsProcesed += 1;
                        string strStoreID = colItems[strEntryID];
                        // Missing.Value fills the optional third argument of GetMessageFromID.
                        objRdoMail = (RDOMail) mRedemption.objRdoSession.GetMessageFromID(strEntryID, strStoreID, Missing.Value);
                        if (objRdoMail != null)
                        {
                            Microsoft.VisualBasic.Information.Err().Clear();
                            strSubject = objRdoMail.Subject;

                            // show progress on status bar
                            strMsg = "Emails : " + intEmailsProcesed + " of " + intItemCount;
                            // This report carries a header text and the subject as well as the
                            // count, unlike the per-folder report in ConvertRdoFolderToMsgs.
                            BackgroundWorker1.ReportProgress(intEmailsProcesed, (object)new mFileHandling.ControlWithText(strMsg, intItemCount, mFileHandling.ControlWithText.eStatusBar.ProgressBarParent, "Converting to EML files ...", strSubject));

                            //
                            // Save as EML
                            //
                            strOutputFile = mFileHandling.fncClearEndSlash(objUISettings.FolderDestinationFolder) + "\\" + mFileHandling.GetValidWindowsFileName(strSubject) + ".eml";
                            strOutputFile = mFileHandling.GetFileName250characters(strOutputFile);
                            strOutputFile = mFileHandling.GetFileNamePathWithoutOverwriting(strOutputFile);
                            objRdoMail.SaveAs(strOutputFile, rdoSaveAsType.olRFC822);
                        }

                        // Release the objRdoMail
                        objRelease = objRdoMail;
                        // Runs even when GetMessageFromID returned null, so ReleaseCOM is called
                        // with null in that case.
                        mRedemption.ReleaseCOM(ref objRelease, true);
                        objRdoMail = (RDOMail)objRelease;
                        objRdoMail = null;
                    }
                }
            }
            catch (Exception excep)
            {
                ProjectData.SetProjectError(excep);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.ProcesEmailsToPdfs");
                ProjectData.ClearProjectError();
            }
        }

		/// <summary>
		/// Tags are split on "|" with field 0 as the PST file path, 1 as the folder name, 2 as the
		/// folder path and 3 as the store ID; for "C:\a.pst|Inbox|\\a\Inbox|S1" this returns "S1".
		/// A tag without "|" yields null, and any exception is reported and also yields null.
		/// </summary>
		public static string GetPstFolderStoreIDFromTag(string strTag)
		{
			string strReturnPath = null;
			try {
				string[] arrTag = Strings.Split(strTag, "|", -1, CompareMethod.Binary);
				if (arrTag.Count() > 1)
					strReturnPath = arrTag[3];
			} catch (Exception excep) {
				ProjectData.SetProjectError(excep);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetPstFolderStoreIDFromTag");
				ProjectData.ClearProjectError();
			}
			return strReturnPath;
		}

		/// <summary>
		/// Uses the same tag layout and returns field 2, the folder path.
		/// </summary>
		public static string GetPstFolderPathFromTag(string strTag)
		{
			string strReturnPath = null;
			try {
				string[] arrTag = Strings.Split(strTag, "|", -1, CompareMethod.Binary);
				if (arrTag.Count() > 1)
					strReturnPath = arrTag[2];
			} catch (Exception excep) {
				ProjectData.SetProjectError(excep);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetFolderPathFromTag");
				ProjectData.ClearProjectError();
			}
			return strReturnPath;
		}

		/// <summary>
		/// Uses the same tag layout and returns field 1, the folder name.
		/// </summary>
		public static string GetPstFolderNameFromTag(string strTag)
		{
			string strReturnPath = null;
			try {
				string[] arrTag = Strings.Split(strTag, "|", -1, CompareMethod.Binary);
				if (arrTag.Count() > 1)
					strReturnPath = arrTag[1];
			} catch (Exception excep) {
				ProjectData.SetProjectError(excep);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetPstFolderNameFromTag");
				ProjectData.ClearProjectError();
			}
			return strReturnPath;
		}

		/// <summary>
		/// Uses the same tag layout and returns field 0, the PST file path.
		/// </summary>
		public static string GetPstFilePathFromTag(string strTag)
		{
			string strReturnPath = null;
			try {
				string[] arrTag = Strings.Split(strTag, "|", -1, CompareMethod.Binary);
				if (arrTag.Count() > 1)
					strReturnPath = arrTag[0];
			} catch (Exception excep) {
				ProjectData.SetProjectError(excep);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetPstFilePathFromTag");
				ProjectData.ClearProjectError();
			}
			return strReturnPath;
		}

		/// <summary>
		/// Opens the PDF help file next to the executable through the shell, and does nothing when
		/// the file is not there.
		/// </summary>
		public static void OpenHelpPDFFile()
		{
			try {
				string strHelpFile = mFileHandling.fncClearEndSlash(mFileHandling.GetAppFolderPath()) + @"\PstToEmlConverter.pdf";
				if (My.MyProject.Computer.FileSystem.FileExists(strHelpFile)) {
					mFileHandling.ExecuteShell(strHelpFile);
				}
			} catch (Exception excep) {
				ProjectData.SetProjectError(excep);
				mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "Toolbar.cmdHelpTopics.Click");
				ProjectData.ClearProjectError();
			}
		}
    }
}
