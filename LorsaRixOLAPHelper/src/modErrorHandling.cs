/*
 * Collects the product version, OS and Outlook bitness with the failure's source, number,
 * description, line and details into a text report, and shows it in a modal frmErrorReport.
 * subOpenEmail can then pass a report to the default mail program as a mailto link. Catch blocks
 * elsewhere set the VB project error before calling subGlobalErrorHandler, so Information.Err()
 * carries the exception's number and description.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.OLAP.Helper
{
    public sealed class modErrorHandling
    {
        /// <summary>
        /// Holds the text of the most recent report; each call to subGlobalErrorHandler overwrites
        /// it.
        /// </summary>
        public static string strErrorMessage;
        public static frmErrorReport fErrorReport = default(frmErrorReport);

        public static string fileVersion()
        {
            return My.MyProject.Application.Info.Version.ToString() ?? "";
        }

        public static long fileVersionLong()
        {
            return Conversions.ToLong(Strings.Replace(My.MyProject.Application.Info.Version.ToString() ?? "", ".", ""));
        }

        public static string fncAppVersion()
        {
            return My.MyProject.Application.Info.Version.ToString() ?? "";
        }

        private static string GetOutlookBitness()
        {
            // The result fills the report's Outlook field.
            if (mRegFunctions.IsOutlook64Bit())
            {
                return "x64";
            }
            else
            {
                return "x86";
            }
        }

        /// <summary>
        /// Wraps a non-empty value in single quotes, e.g. abc -&gt; 'abc'; null and empty come back
        /// unchanged.
        /// </summary>
        public static string getValueInEnclosedSingleInvertedComma(string strRaw)
        {
            string strRet = strRaw;

            if (!string.IsNullOrEmpty(strRet))
            {
                strRet = "'" + strRet + "'";
            }

            return strRet;
        }

        /// <summary>
        /// Builds the error report and shows it in frmErrorReport, from where the user can mail it.
        /// </summary>
        public static void subGlobalErrorHandler(ErrObject objErr, int intErl, string strSource, string strExtra = "")
        {
            // Source, description and details are quoted only when non-empty, so an empty strExtra
            // leaves "Details: " with nothing after it.
            strErrorMessage = "Application: " + mGlobalVariables.STRPRODUCTNAME + " " + fncAppVersion() + mGlobalVariables.ROW_SEPARATOR
                + "Source: " + getValueInEnclosedSingleInvertedComma(strSource) + mGlobalVariables.ROW_SEPARATOR
                + "Error: " + objErr.Number + " " + getValueInEnclosedSingleInvertedComma(objErr.Description) + mGlobalVariables.ROW_SEPARATOR
                + "Line: " + intErl + mGlobalVariables.ROW_SEPARATOR
                + "Details: " + getValueInEnclosedSingleInvertedComma(strExtra) + mGlobalVariables.ROW_SEPARATOR
                + "OS: " + Environment.OSVersion.ToString() + " Outlook: " + GetOutlookBitness();
            // Each call makes a new form, and ShowDialog blocks until the user closes it.
            fErrorReport = new frmErrorReport();
            fErrorReport.txtReport.Text = strErrorMessage;
            fErrorReport.lblBuild.Text = "Build " + fileVersion();
            fErrorReport.ShowDialog();
        }

        /// <summary>
        /// Opens a new mail to support in the default mail program, with the report as its body.
        /// </summary>
        public static void subOpenEmail(string strReport)
        {
            // Subject and body are percent-encoded so spaces, line breaks and ampersands in the
            // report keep the address intact; a null report gives an empty body.
            mFileHandling.ExecuteShell("mailto:lorsarix@gmail.com?subject=" + Uri.EscapeDataString(mGlobalVariables.STRPRODUCTNAME + " error report")
                + "&body=" + Uri.EscapeDataString(strReport ?? ""));
        }
    }

}
