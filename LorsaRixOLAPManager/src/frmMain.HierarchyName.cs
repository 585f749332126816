/*
 * Shortens a raw hierarchy expression by cutting its alias, removing the bracket after each period
 * and dropping the final character, and reports failures through the shared error handler.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Manager
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// For example, "[Dim].[Hier] AS [X]" becomes "[Dim].[Hier]", then "[Dim].Hier]", then
        /// "[Dim].Hier". The " AS " search is case-sensitive, so input without that exact text
        /// gives an empty string.
        /// </summary>
        private string GetProperHierarchyName(string strRAW)
        {
            try
            {
                //Function that cleans-up a native hierarchy name.

                //Remove the alias
                string strHier = Strings.Trim(Strings.Left(strRAW, Strings.InStr(strRAW, " AS ", Microsoft.VisualBasic.CompareMethod.Binary)));

                //Remove the erroneous periods
                strHier = Strings.Replace(strHier, ".[", ".", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);

                //Remove the trailing character
                if (Strings.Len(strHier) > 0)
                {
                    // The length guard keeps Left from getting a negative length on empty input.
                    strHier = Strings.Left(strHier, Strings.Len(strHier) - 1);
                }

                Information.Err().Clear();

                //Return result
                return strHier;
            }
            catch (Exception __exception__)
            {
                ProjectData.SetProjectError(__exception__);
                LorsaRix.OLAP.Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fMain.GetProperHierarchyName", "");
                ProjectData.ClearProjectError();
                // Null marks failure and differs from the empty string returned for input without
                // an alias.
                return null;
            }

        }
    }

}
