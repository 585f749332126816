/*
 * Runs a Windows Forms program that converts queued EML files into MSG files through a Redemption
 * RDO session. Main checks Office and process bitness, then either offers a download of the other
 * setup or reads settings, starts the session, checks the license and shows fMain modally. While
 * that dialog is open, colItems holds the queued source paths as keys, and ProcesEmlsToMsgs,
 * driven by a BackgroundWorker, writes each MSG into the destination folder taken from
 * objUISettings. subEnd then drops the shared static references, and most methods report
 * exceptions to mErrorHandling instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LorsaRix.EmlToMsgHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.EmlToMsg
{
    /// <summary>
    /// All members are static, so the fields below act as process-wide state shared by Main, the
    /// forms and the conversion worker.
    /// </summary>
    public sealed class mMain
    {
        public static fProgress frmOutlookAlert = null;
        public static fMain frmMain = null;
        /// <summary>
        /// Keys are the source EML paths that ProcesEmlsToMsgs imports and names the output after;
        /// the values are not read anywhere in this class.
        /// </summary>
        public static Dictionary<string, string> colItems = new Dictionary<string, string>();
        /// <summary>
        /// Supplies FolderDestinationFolder, the folder each converted MSG is saved into.
        /// </summary>
        public static cUISettings objUISettings = new cUISettings();

        /// <summary>
        /// Releases the shared references by setting them to null, so any use of these fields after
        /// this call sees null.
        /// </summary>
        public static void subEnd()
        {
            try
            {
                frmMain = null;
                frmOutlookAlert = null;

                mGlobal.objGlobalSettings = null;

                // Main already clears and nulls colItems on its normal path before calling here,
                // so this null check keeps that second cleanup from throwing.
                if (colItems != null)
                {
                    colItems.Clear();
                    colItems = null;
                }

                objUISettings = null;
                mRedemption.RedemptionLoaded = null;
                mRedemption.objRdoSession = null;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.subEnd");
            }
        }

        #region "Main routine, Settings"
        
        [STAThread]
        public static void Main() {
            try
            {
                Application.EnableVisualStyles();

                //######################################################
                //##SETTINGS############################################
                //###################################################### 

                //Check if 32 or 64bits
                //And download correct exe/msi
                mRedemption.Bit64Office = mRedemption.IsOutlook64Bit();
                // Office bitness and the bitness of this process are both stored, and only their
                // combination decides the branch below.
                mRedemption.Bit64App = mRedemption.IsCurrentAppRunningIn64Bit();

                // Only a 64-bit process on 32-bit Office is rejected; every other combination,
                // including a 32-bit process on 64-bit Office, takes the normal path.
                if (mRedemption.Bit64App && !mRedemption.Bit64Office)
                {
                    MsgBoxResult mResult = Interaction.MsgBox("It seems like you have installed the wrong setup. As you have 32-bit Office installed, " +
                        "you should also install the 32-bit setup of EML to MSG Converter." + "\r\n" + "Do you want to download the 32-bit setup instead?", MsgBoxStyle.OkCancel | MsgBoxStyle.Critical, "EML to MSG Converter");
                    // On Ok the download page is opened through ExecuteShell. In both cases the
                    // branch ends without showing fMain and falls through to subEnd.
                    if (mResult == MsgBoxResult.Ok)
                    {
                        string strURL = "http://www.downloads.example/";
                        mFileHandling.ExecuteShell(strURL);
                    }
                  
                }
                else
                {
                    //global settings
                    mGlobal.objGlobalSettings = new cSettings();
                    // Settings must be read before the license check below, which tests
                    // strLicenseXML.
                    mGlobal.objGlobalSettings.ReadSettings();

                    //Start a session
                    mRedemption.StartRdoSession();

                    // An empty license XML first triggers subMarkItem(false), and subGetLicense
                    // then runs either way.
                    if (mGlobal.objGlobalSettings.strLicenseXML == "")
                    {
                        mLicense.subMarkItem(false);
                    }
                    mLicense.subGetLicense();

                    //######################################################
                    //##MAIN################################################
                    //######################################################
                    frmMain = new fMain();
                    // ShowDialog blocks until the form closes, so the conversion work happens
                    // while this call is pending.
                    frmMain.ShowDialog();
                    frmMain = null;
                    
                    // colItems is cleared and nulled here as well as in subEnd, which is why
                    // subEnd guards it against null.
                    colItems.Clear();
                    colItems = null;
                }

                subEnd();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description,Information.Err().Number,Information.Erl(), "DocumentProcess.Main");
            }
        }
        #endregion

        #region "PST Functions"

        /// <summary>
        /// Tags are pipe-separated: field 0 is read as the PST file path, 1 as the folder name, 2
        /// as the folder path and 3 as the store ID. A tag "p|n|f|s" gives "s" here, and a tag with
        /// three or fewer fields gives null.
        /// </summary>
        public static string GetPstFolderStoreIDFromTag(string strTag)
        {
            string strToReturn = null;

            try
            {

                string[] strSplitItem = Strings.Split(strTag, "|", -1, CompareMethod.Binary);
                if (strSplitItem.Count() > 3)
                {
                    strToReturn = strSplitItem[3];
                }

            }
          
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetPstFolderStoreIDFromTag");
            }

          
            return strToReturn;
        }

        /// <summary>
        /// Needs at least three fields. For "p|n|f" it returns "f", and for "p|n" it returns null.
        /// </summary>
        public static string GetPstFolderPathFromTag(string strTag)
        {
            string strToReturn = null;

            try
            {

                string[] strSplitItem = Strings.Split(strTag, "|", -1, CompareMethod.Binary);
                if (strSplitItem.Count() > 2)
                {
                    strToReturn = strSplitItem[2];
                }

            }
          
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetFolderPathFromTag");
            }

            return strToReturn;
           
        }

        /// <summary>
        /// Needs at least two fields. For "p|n" it returns "n".
        /// </summary>
        public static string GetPstFolderNameFromTag(string strTag)
        {
            string strToReturn = null;

            try
            {
                string[] strSplitItem = Strings.Split(strTag, "|", -1, CompareMethod.Binary);
                if (strSplitItem.Count() > 1)
                {
                    strToReturn = strSplitItem[1];
                }

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetPstFolderNameFromTag");
            }

            return strToReturn;
          
        }

        public static string GetPstFilePathFromTag(string strTag)
        {
            string strToReturn = null;

            try
            {
                string[] strSplitItem = Strings.Split(strTag, "|", -1, CompareMethod.Binary);
                // The check requires more than one field even though index 0 always exists, so a
                // tag with no "|" returns null rather than the whole string.
                if (strSplitItem.Count() > 1)
                {
                    strToReturn = strSplitItem[0];
                }

            }
          
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetPstFilePathFromTag");
            }

            return strToReturn;
           
        }
        #endregion
        
        #region "Open Help file"

        public static void OpenHelpPDFFile()
        {
            try
            {
                // The help PDF is expected beside the executable; if it is missing, nothing opens
                // and no message is shown.
                string strFilePath = mFileHandling.fncClearEndSlash(mFileHandling.GetAppFolderPath()) + "\\EmlToMsgConverter.pdf";
                //check if application is available
                if (My.MyProject.Computer.FileSystem.FileExists(strFilePath))
                {
                    mFileHandling.ExecuteShell(strFilePath);
                }
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "Toolbar.cmdHelpTopics.Click");
            }
        }
        #endregion

        #region "Saving Functions"


        /// <summary>
        /// Requires Main to have set objGlobalSettings and started objRdoSession; without settings
        /// the method does nothing. Cancellation is checked before each item: it sets e.Cancel and
        /// stops the loop, leaving earlier outputs in place.
        /// </summary>
        public static void ProcesEmlsToMsgs(ref System.ComponentModel.BackgroundWorker BackgroundWorker1, ref System.ComponentModel.DoWorkEventArgs e)
        {
            // Format codes passed to Import and SaveAs below.
            const int IMPORT_FORMAT_RFC822 = 1024;
            const int SAVEAS_FORMAT_MSG = 1035;

            try
            {


                if (mGlobal.objGlobalSettings != null)
                {
                    int iEmailCounter = 0;
                    int lngCountOfActiveSelections = 0;
                   string strMsg_Subject = "";


                    lngCountOfActiveSelections = colItems.Count;

                    if (lngCountOfActiveSelections > 0)
                    {
                        string myKey = "";
                        string strCompleteSavePath = "";
                        string strTempMSGFile = "";
                        Redemption.RDOMail objRdoMail = null;


                        // colItems must not be changed while this loop runs, because enumerating a
                        // Dictionary's keys throws once the dictionary is modified.
                        foreach (string strItemKey in colItems.Keys)
                        {
                            myKey = strItemKey;

                            if (BackgroundWorker1.CancellationPending)
                            {
                                e.Cancel = true;
                                break;
                            }

                            // The counter rises before the item is converted, so with 3 queued
                            // files the first report reads "Emails : 1 of 3".
                            iEmailCounter += 1;


                            //################################################################################
                            //==CONVERT EMAIL TO MSG CONTENT=================================================
                            //################################################################################

                            //use the source file but saveas a new msg file
                            strTempMSGFile = mFileHandling.fncClearEndSlash(mFileHandling.fncGetTempPath()) + "\\" + mFileHandling.GenerateGUID() + ".msg";

                            // A temporary MSG with a GUID name in the temp folder serves as the
                            // working item that the EML is imported into.
                            objRdoMail = mRedemption.objRdoSession.CreateMessageFromMsgFile(strTempMSGFile);


                            //source file is Eml file
                            if (objRdoMail != null)
                            {

                                // Import fills the item from the EML at myKey, and Save writes it
                                // before Subject is read for the progress report.
                                objRdoMail.Import(myKey, IMPORT_FORMAT_RFC822);
                                objRdoMail.Save();

                                //Get Subject
                                strMsg_Subject = objRdoMail.Subject;

                                //##progress
                                string strStatus = "Emails : " + iEmailCounter + " of " + lngCountOfActiveSelections;
                                // The counter is passed as the progress value rather than a
                                // percentage; the ControlWithText payload carries the status text,
                                // the total, the status-bar mode, a caption and the subject.
                                BackgroundWorker1.ReportProgress(iEmailCounter, new mFileHandling.ControlWithText(strStatus, lngCountOfActiveSelections, mFileHandling.ControlWithText.eStatusBar.eENABLEOFF, "Converting to MSG files ...", strMsg_Subject));
                               
                                //START CHECK SAVE PATH
                                
                                strCompleteSavePath = mFileHandling.fncClearEndSlash(objUISettings.FolderDestinationFolder) + "\\" + mFileHandling.GetFileNameWithoutExtension(myKey) + ".msg";
                                //treat the long path/filename issue
                                strCompleteSavePath = mFileHandling.GetFileName250characters(strCompleteSavePath);


                                //check incrementation for the path if there is already a file with this name and path exists
                                strCompleteSavePath = mFileHandling.GetFileNamePathWithoutOverwriting(strCompleteSavePath);

                                // The output path is the destination folder plus the source name
                                // with ".msg". For source "C:\in\mail.eml" and destination
                                // "D:\out" it becomes "D:\out\mail.msg", then is shortened by
                                // GetFileName250characters and renamed by
                                // GetFileNamePathWithoutOverwriting if a file already exists
                                // there.
                                objRdoMail.SaveAs(strCompleteSavePath, SAVEAS_FORMAT_MSG);

                            }
                           
                            try
                            {
                                // Removes the temporary item. If CreateMessageFromMsgFile returned
                                // null, this call throws and the empty catch swallows it, so the
                                // loop goes on to the next file.
                                objRdoMail.Delete();
                            }
                            catch { }

                            try
                            {
                                object objCom = objRdoMail;
                                // ReleaseCOM takes its argument by ref as object, so the mail goes
                                // through an object local and is cast back afterwards.
                                mRedemption.ReleaseCOM(ref objCom, true);
                                objRdoMail = (Redemption.RDOMail)objCom;
                            }
                            catch { }

                            objRdoMail = null;
                            // Resets the VB error state so a swallowed failure above does not
                            // carry over to the next item.
                            Information.Err().Clear();

                            //delete temp msg
                            try
                            {
                                // A failed delete is ignored, which leaves the temporary MSG in
                                // the temp folder.
                                My.MyProject.Computer.FileSystem.DeleteFile(strTempMSGFile);
                            }
                            catch { }

                            Information.Err().Clear();
                        }
                    }
                }
            }
           
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.ProcesEmailsToPdfs");

            }
        }

        /// <summary>
        /// Strips the extension only for ".msg" or ".eml" (case-insensitive). Other paths are
        /// returned unchanged. For example, "C:\x\a.MSG" gives "C:\x\a".
        /// </summary>
        public static string GetFilePathWithoutExtension(string strFilePath)
        {
            string strToReturn = strFilePath;

            string strExtensionName = mFileHandling.GetExtensionNameFromFileName(strFilePath);

            if (!string.IsNullOrEmpty(strExtensionName))
            {
                bool bIsMSGFormat = false;

                if (strExtensionName.ToLower() == ".msg" || strExtensionName.ToLower() == ".eml")
                {
                    bIsMSGFormat = true;
                }
                if (bIsMSGFormat == true)
                {
                    // InStrRev gives the 1-based position of the last "." and Left takes one fewer
                    // characters. For "C:\x\a.MSG" the dot is at 7, so Left keeps 6 characters.
                    long lngPositionOfChar = Strings.InStrRev(strFilePath, ".", -1, CompareMethod.Binary);
                    if (lngPositionOfChar != 0)
                    {
                        lngPositionOfChar -= 1;
                        strToReturn = Strings.Left(strFilePath, (int)lngPositionOfChar);
                    }
                }
            }

            return strToReturn;
        }

        #endregion
    }
}
