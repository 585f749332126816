/*
 * Starts the converter and holds the state its forms share. Main first compares the bitness of
 * Office with that of the running process. If the app is 64-bit and Office is 32-bit, it only
 * offers a download. Otherwise it loads settings, opens the Redemption session, checks the license
 * and shows the main form modally, and subEnd then drops the shared references. ProcessMsgsToEmls
 * runs on a BackgroundWorker: it converts every MSG path held as a key in colItems into an .eml
 * file in the destination folder taken from objUISettings. Most methods clear the VB error state
 * first, and on an exception they pass Err's description and number to the global handler instead
 * of rethrowing.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using LorsaRix.MsgToEmlHelper;
using static LorsaRix.MsgToEmlHelper.mFileHandling;
using static LorsaRix.MsgToEmlHelper.mGlobal;
using static LorsaRix.MsgToEmlHelper.mRedemption;
using static LorsaRix.MsgToEmlHelper.mErrorHandling;
using static LorsaRix.MsgToEmlHelper.mLicense;

namespace LorsaRix.MsgToEml
{
    public static class mMain
{
        public static fProgress frmOutlookAlert = null;
        
        public static fMain frmMain = null;
        
        /// <summary>
        /// Keys are the MSG file paths that ProcessMsgsToEmls converts, in key order; the values
        /// are not read here. Main and subEnd both set the field to null, so code running after
        /// them must not assume it exists.
        /// </summary>
        public static Dictionary<string, string> colItems = new Dictionary<string, string>();
        
        /// <summary>
        /// Supplies FolderDestinationFolder, the target folder for every converted .eml file.
        /// </summary>
        public static cUISettings objUISettings = new cUISettings();
        
        /// <summary>
        /// Drops the references held by this module and by the helper modules so they can be
        /// collected. It only sets them to null and does not close the Redemption session.
        /// </summary>
        public static void subEnd()
        {
            try
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                
                //Cleanup
                frmMain = null;
                frmOutlookAlert = null;

                //Release Object from Memory.
                LorsaRix.MsgToEmlHelper.mGlobal.objGlobalSettings = null;
                
                // Needed because Main's normal path has already set colItems to null before it
                // calls subEnd.
                if (colItems != null)
                {
                    colItems.Clear();
                    colItems = null;
                }
                
                objUISettings = null;
                
                //Kill Redemption
                LorsaRix.MsgToEmlHelper.mRedemption.RedemptionLoaded = null;
                LorsaRix.MsgToEmlHelper.mRedemption.objRdoSession = null;
            }
            catch (Exception exc)
            {
                // SetProjectError loads the exception into Err, so Information.Err().Description
                // and Number carry its data to the handler.
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc);

                //Global Error Handling.
                LorsaRix.MsgToEmlHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.subEnd");

                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Windows Forms dialogs such as the MsgBox and ShowDialog below need a single-threaded
        /// apartment.
        /// </summary>
        [STAThreadAttribute()]
        public static void Main()
        {
            try
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                System.Windows.Forms.Application.EnableVisualStyles();

                // Both flags are stored in mRedemption, where later Redemption code can read them.
                LorsaRix.MsgToEmlHelper.mRedemption.Bit64Office = LorsaRix.MsgToEmlHelper.mRedemption.IsOutlook64Bit();
                LorsaRix.MsgToEmlHelper.mRedemption.Bit64App = LorsaRix.MsgToEmlHelper.mRedemption.IsCurrentAppRunningIn64Bit();

                //Oops, I've put up the wrong setup even thought I've 32-bits Office? Let us rectify the mistake.
                if (LorsaRix.MsgToEmlHelper.mRedemption.Bit64App && !LorsaRix.MsgToEmlHelper.mRedemption.Bit64Office)
                {
                    // Only the 64-bit app on 32-bit Office case is blocked. A 32-bit app on 64-bit
                    // Office takes the normal path below.
                    Microsoft.VisualBasic.MsgBoxResult answer = Interaction.MsgBox("It seems like you have installed the wrong setup. As you have 32-bit Office installed, you should also install the 32-bit setup of MSG to EML Converter." + Constants.vbCrLf + "Do you want to download the 32-bit setup instead?", Microsoft.VisualBasic.MsgBoxStyle.OkCancel | Microsoft.VisualBasic.MsgBoxStyle.Critical, "MSG to EML Converter");

                    // On OK the download page opens through the shell. On Cancel, or once the
                    // shell call returns, control reaches subEnd and the program ends without
                    // showing a form.
                    if (answer == Microsoft.VisualBasic.MsgBoxResult.Ok)
                    {
                        string url = "http://www.converter-vendor.example/";
                        LorsaRix.MsgToEmlHelper.mFileHandling.ExecuteShell(url);
                    }
                }
                else //Everything alright? Then, shall we start?
                {
                    //Used to get the Settings.
                    mGlobal.objGlobalSettings = new cSettings();
                    // Settings must be loaded before the license XML is tested and before
                    // subGetLicense runs.
                    mGlobal.objGlobalSettings.ReadSettings();

                    //Create a new session.
                    mRedemption.StartRdoSession();

                    //If we don't find a valid xml string we know that this is the first start.
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(mGlobal.objGlobalSettings.strLicenseXML, "", false) == 0)
                    {
                        // An empty strLicenseXML counts as the first start, so subMarkItem(false)
                        // runs before the license is determined.
                        mLicense.subMarkItem(false);
                    }

                    //Determine entered licence is valid.
                    mLicense.subGetLicense();

                    //Start MainGUI
                    frmMain = new fMain();
                    // Blocks until the main form closes, so all user work, including conversions,
                    // happens inside this call.
                    frmMain.ShowDialog();

                    //Restore GUI, after new session is started.
                    frmMain = null;

                    //Colllections for in Save Dialog.
                    colItems.Clear();
                    // After this, subEnd sees null and skips its own Clear.
                    colItems = null;
                }

                // Runs on both branches, but it is skipped if anything above throws, because
                // control then jumps to the catch.
                subEnd();
            }
            catch (Exception exc)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc);

                //Global Error Handling.
                LorsaRix.MsgToEmlHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.Main");

                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Tags are split on "|" into fields. Index 0 is the PST file path, 1 the folder name, 2
        /// the folder path and 3 the store ID, as the four getters below read them. For example,
        /// "a.pst|Inbox|\Top\Inbox|X1" gives "X1". A tag with no "|" returns null.
        /// </summary>
        public static string GetPstFolderStoreIDFromTag(string strTag)
        {
            try
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                string strReturn = null;

                //Determine is the folder a PST Folder?
                string[] arrPstFile = Strings.Split(strTag, "|", System.Convert.ToInt32(-1), Microsoft.VisualBasic.CompareMethod.Binary);

                // More than one element means the tag holds at least one "|". A plain value
                // without a separator is not treated as a PST tag.
                if (arrPstFile.Count() > 1)
                {
                    strReturn = arrPstFile[3];
                }

                return strReturn;
            }
            catch (Exception exc)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc);

                //Global Error Handling
                LorsaRix.MsgToEmlHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetPstFolderStoreIDFromTag");

                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                return default;
            }
        }

        /// <summary>
        /// Returns field 2 of the same "|"-separated tag, for example "\Top\Inbox" from
        /// "a.pst|Inbox|\Top\Inbox|X1".
        /// </summary>
        public static string GetPstFolderPathFromTag(string strTag)
        {
            try
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                string strReturn = null;

                //Determine is the folder a PST Folder?
                string[] arrPstFile = Strings.Split(strTag, "|", System.Convert.ToInt32(-1), Microsoft.VisualBasic.CompareMethod.Binary);

                if (arrPstFile.Count() > 1)
                {
                    strReturn = arrPstFile[2];
                }

                return strReturn;
            }
            catch (Exception exc)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc);

                //Global Error Handling
                LorsaRix.MsgToEmlHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetFolderPathFromTag");

                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                return default;
            }
        }

        /// <summary>
        /// Returns field 1 of the tag, for example "Inbox" from "a.pst|Inbox|\Top\Inbox|X1".
        /// </summary>
        public static string GetPstFolderNameFromTag(string strTag)
        {
            try
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                string strReturn = null;

                //Determine is the folder a PST Folder?
                string[] arrPstFile = Strings.Split(strTag, "|", System.Convert.ToInt32(-1), Microsoft.VisualBasic.CompareMethod.Binary);

                if (arrPstFile.Count() > 1)
                {
                    strReturn = arrPstFile[1];
                }

                return strReturn;
            }
            catch (Exception exc)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc);

                //Global Error Handling
                LorsaRix.MsgToEmlHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetPstFolderNameFromTag");

                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                return default;
            }
        }

        /// <summary>
        /// Returns field 0 of the tag, for example "a.pst" from "a.pst|Inbox|\Top\Inbox|X1".
        /// </summary>
        public static string GetPstFilePathFromTag(string strTag)
        {
            try
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                string strReturn = null;

                //Determine is the folder a PST Folder?
                string[] arrPstFile = Strings.Split(strTag, "|", System.Convert.ToInt32(-1), Microsoft.VisualBasic.CompareMethod.Binary);

                if (arrPstFile.Count() > 1)
                {
                    strReturn = arrPstFile[0];
                }

                return strReturn;
            }
            catch (Exception exc)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc);

                //Global Error Handling
                LorsaRix.MsgToEmlHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "FileToPDFMain.GetPstFilePathFromTag");

                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                return default;
            }
        }
        
        /// <summary>
        /// Builds the help file path from the application folder and opens it through the shell. If
        /// the file is missing, nothing happens and no message is shown.
        /// </summary>
        public static void OpenHelpPDFFile()
        {
            try
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                string strNeededFile = LorsaRix.MsgToEmlHelper.mFileHandling.fncClearEndSlash(LorsaRix.MsgToEmlHelper.mFileHandling.GetAppFolderPath()) + @"\MsgToEmlConverter.pdf";

                if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(My.MyProject.Computer.FileSystem.FileExists(strNeededFile), true, false))
                {
                    LorsaRix.MsgToEmlHelper.mFileHandling.ExecuteShell(strNeededFile);
                }
            }
            catch (Exception exc)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc);

                //Global Errorhandling
                LorsaRix.MsgToEmlHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "Toolbar.cmdHelpTopics.Click");

                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Runs on the worker thread, so the UI is reached only through ReportProgress, which
        /// throws unless the worker has WorkerReportsProgress set. Each MSG is saved under its own
        /// base name, so "C:\In\Mail.msg" with destination "C:\Out" gives "C:\Out\Mail.eml". The
        /// name is first limited in length and then made unique, so the uniqueness check applies to
        /// the final name. Any exception ends the whole loop, and the remaining files are not
        /// converted.
        /// </summary>
        public static void ProcessMsgsToEmls(ref System.ComponentModel.BackgroundWorker BackgroundWorker1, ref System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                //Do we have Settings?
                if (LorsaRix.MsgToEmlHelper.mGlobal.objGlobalSettings is object)
                {
                    // intIdx counts from 1, so the third of five files reports "Emails : 3 of 5".
                    int intIdx = 0;
                    int intCount = 0;

                    string strEmailName = "";

                    Redemption.RDOMail objRDOMail = null;

                    string strEmlPath = "";

                    intCount = colItems.Count;

                    //Enough mails to save?
                    if (intCount > 0)
                    {
                        //Progress bar.
                        foreach (string itemPath in colItems.Keys)
                        {
                            // Cancellation is checked once before each file, so a save already in
                            // progress always finishes.
                            if (BackgroundWorker1.CancellationPending == true)
                            {
                                // Stop the background operation.
                                e.Cancel = true;
                                break;
                            }

                            //Progress status.
                            intIdx = checked(intIdx + 1);

                            //Drag & Drop: We've got a file. Now, determine the Redemption object for it.
                            objRDOMail = LorsaRix.MsgToEmlHelper.mRedemption.objRdoSession.GetMessageFromMsgFile(itemPath, false);

                            //Make sure a valid mail is returned.
                            if (objRDOMail is object)
                            {
                                // The subject is used only as display text for progress. The
                                // output file name comes from the MSG path, not from the subject.
                                strEmailName = objRDOMail.Subject;
                                
                                //Progress Information.
                                string strProgressText = "Emails : " + Conversions.ToString(intIdx) + " of " + Conversions.ToString(intCount);
                                // intIdx itself, not a percentage, is passed as the progress
                                // value. The total goes separately in ControlWithText.
                                BackgroundWorker1.ReportProgress(intIdx, new LorsaRix.MsgToEmlHelper.mFileHandling.ControlWithText(strProgressText, intCount, LorsaRix.MsgToEmlHelper.mFileHandling.ControlWithText.eStatusBar.ActionWithPercentAdvance, "Converting to EML files ...", strEmailName));

                                // Save mail as EML format.
                                // Note: SaveAs method does not delete the destination MSG file even if the extension is changed using this method.
                                strEmlPath = LorsaRix.MsgToEmlHelper.mFileHandling.fncClearEndSlash(objUISettings.FolderDestinationFolder) + @"\" + LorsaRix.MsgToEmlHelper.mFileHandling.GetFileNameWithoutExtension(itemPath) + ".eml";

                                //Assure actual filename doesn't exceed a maximum length of 250 without extension.
                                strEmlPath = LorsaRix.MsgToEmlHelper.mFileHandling.GetFileName250characters(strEmlPath);
                                
                                //Assure actual filename doesn't exist.
                                strEmlPath = LorsaRix.MsgToEmlHelper.mFileHandling.GetFileNamePathWithoutOverwriting(strEmlPath);

                                //Save MSG to EML format and Process next email.
                                objRDOMail.SaveAs(strEmlPath, Redemption.rdoSaveAsType.olRFC822);
                            }

                            //Free
                            object obj = objRDOMail;
                            // Releasing each message inside the loop means only one RDOMail is
                            // held at a time, even for long lists. It also runs when
                            // GetMessageFromMsgFile returned nothing.
                            LorsaRix.MsgToEmlHelper.mRedemption.ReleaseCOM(ref obj, true);
                            objRDOMail = (Redemption.RDOMail)obj;
                            objRDOMail = null;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc);

                //Global Error Handling
                LorsaRix.MsgToEmlHelper.mErrorHandling.subGlobalErrorHandler(Information.Err().Description, Information.Err().Number, Information.Erl(), "DocumentProcess.ProcessMsgsToEmls");

                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Has no try/catch, so exceptions reach the caller. InStrRev gives a 1-based position, and
        /// Left keeps the characters before it. For example, in "C:\a\b.msg" the dot is at position
        /// 7, so Left(6) returns "C:\a\b".
        /// </summary>
        public static string GetFilePathWithoutExtension(string strFilePath)
        {
            string strReturn = strFilePath;
            string strExtension = LorsaRix.MsgToEmlHelper.mFileHandling.GetExtensionNameFromFileName(strFilePath);
            
            // If the helper reports no extension, the path is returned unchanged, even when a
            // folder name contains a dot.
            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectNotEqual(strExtension, "", false))
            {
                long lngDotPosition = Strings.InStrRev(strFilePath, ".", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                // InStrRev returns 0 when there is no dot, and this guard keeps Left from being
                // asked for -1 characters.
                if (lngDotPosition != 0L)
                {
                    lngDotPosition = checked(lngDotPosition - 1L);
                    strReturn = Strings.Left(strFilePath, checked((int)lngDotPosition));
                }
            }
            
            return strReturn;
        }
    }
}
