using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.OLAP.Helper
{
    public sealed class modErrorHandling
    {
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
    }

}
