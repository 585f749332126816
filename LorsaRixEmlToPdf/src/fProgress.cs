/*
 * Runs EML-to-PDF conversion on a BackgroundWorker behind a small progress dialog. On load the
 * form moves itself to the bottom-right of the screen's working area and starts the worker. DoWork
 * sets up watermark security, then picks a routine by mGlobal.WorkMode and hands it the worker so
 * it can report progress. ProgressChanged reads a ControlWithText capsule from UserState and
 * updates either the parent bar or the inner bar. Completion, or the Cancel button, disposes the
 * worker and closes the form.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using mFileHandling = LorsaRix.EmlToPdfHelper.mFileHandling;
using LorsaRix.EmlToPdf.My;
using mErrorHandling = LorsaRix.EmlToPdfHelper.mErrorHandling;
using mGlobal = LorsaRix.EmlToPdfHelper.mGlobal;

namespace LorsaRix.EmlToPdf
{
    public partial class fProgress : Form
    {
        public string SQL;

        public fProgress()
        {
            // The handler is attached before InitializeComponent, but the worker starts only at
            // Load, so the designer setters have already wired the worker's events by then.
            Load += new System.EventHandler(fOutlookAlert_Load);
            SQL = "";

            // This call is required by the designer.
            InitializeComponent();
        }

        private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                mMain.InitializeWatermarkSecurity();
                switch (mGlobal.WorkMode)
                {
                    case mGlobal.eBatchMode.emlfolder:
                        {
                            // Call the main function with parameters
                            var worker = BackgroundWorker1;
                            // The routine takes the worker by ref, so it goes through a local and
                            // is written back. Reassigning the property reruns its setter, which
                            // moves the three event handlers onto whatever instance comes back.
                            mMain.ProcesEmailsToPdfs(ref worker, ref e);
                            BackgroundWorker1 = worker;
                            break;
                        }

                    case mGlobal.eBatchMode.emlfile:
                        {
                            var worker = BackgroundWorker1;
                            mMain.ProcessEmailToPdf(ref worker, ref e);
                            BackgroundWorker1 = worker;
                            break;
                        }

                    // Nothing runs in this mode, so the worker completes at once and the form
                    // closes.
                    case mGlobal.eBatchMode.msoutlook:
                        {
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // The exception is handled here, on the worker thread, instead of propagating.
                // RunWorkerCompleted therefore still runs and closes the form with OK.
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "fOutlookAlert.BackgroundWorker1_DoWork");
                ProjectData.ClearProjectError();
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending, and the routine must poll it. The form
            // disposes and closes without waiting for the work to stop.
            BackgroundWorker1.CancelAsync();
            BackgroundWorker1.Dispose();

            // close the form
            Close();
        }

        private void fOutlookAlert_Load(object sender, EventArgs e)
        {
            try
            {
                // show at the right side of the screen
                SetDesktopLocation(My.MyProject.Computer.Screen.WorkingArea.Width - Width, My.MyProject.Computer.Screen.WorkingArea.Height - Height);

                BackgroundWorker1.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "fOutlookAlert.fOutlookAlert_Load");
                ProjectData.ClearProjectError();
            }
        }


        private void BackgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // UserState of any other type is ignored.
                if (e.UserState is mFileHandling.ControlWithText)
                {
                    var oCapsule = (mFileHandling.ControlWithText)e.UserState;
                    // The show value updates the parent bar and hides the inner bar and its label.
                    // The hide value updates the inner bar and makes it visible.
                    switch (oCapsule.InnerProgressBar)
                    {
                        case mFileHandling.ControlWithText.eStatusBar.show:
                            {
                                // Parent progress bar
                                pb.Maximum = oCapsule.Maximum;
                                // Maximum is set before Value. ProgressPercentage is treated as a
                                // count against Maximum, and a Value above Maximum throws, which
                                // the catch below handles.
                                pb.Value = e.ProgressPercentage;

                                pb2.Visible = false;

                                // inner status label
                                lblStatusInner.Visible = false;

                                // parent status label
                                lblStatusParent.Text = oCapsule.Text;
                                // With Maximum 8 and Value 2, the title reads "Progress Status (25
                                // %)". Value 0 with Maximum 0 gives NaN, and the checked cast
                                // throws.
                                Text = "Progress Status (" + Conversions.ToString(checked((int)System.Math.Round(pb.Value / (double)pb.Maximum * 100))) + " %)";
                                break;
                            }

                        case mFileHandling.ControlWithText.eStatusBar.hide:
                            {
                                // Child Progress
                                // inner status
                                pb2.Maximum = oCapsule.Maximum;
                                pb2.Visible = true;
                                pb2.Value = e.ProgressPercentage;
                                lblStatusInner.Text = oCapsule.Text;
                                lblStatusInner.Visible = true;
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mErrorHandling.subGlobalErrorHandler(ex.Message, Information.Err().Number, Information.Erl(), "fOutlookAlert.BackgroundWorker1_ProgressChanged");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. The Cancel button is hidden so it cannot be
        /// clicked once the worker is disposed.
        /// </summary>
        private void BackgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // hide the cancel
            cmdCancel.Visible = false;

            BackgroundWorker1.Dispose();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
