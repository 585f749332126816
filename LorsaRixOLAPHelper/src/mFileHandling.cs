/*
 * Static helpers for text, file names and shell launching. Some helpers build on others:
 * IsImageFile relies on GetExtensionNameWithoutDotFromFileName, and TrimServerDisplayName ends
 * with fncClearEndSlash. ExecuteShell catches launch failures and reports them to the shared error
 * handler instead of throwing.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Helper
{
    public sealed partial class mFileHandling
    {
        public static string DecodeParameterFriendly(string strRawPath)
        {
            // Reverses EncodeParameterFriendly, so "My Data" -> "My*_*Data" -> "My Data"; text
            // that already held "*_*" comes back with a space in its place.
            string strRet = Strings.Replace(strRawPath, "*_*", " ");
            return strRet;
        }

        public static string EncodeParameterFriendly(string strDBPath)
        {
            string strRet = Strings.Replace(strDBPath, " ", "*_*");
            return strRet;
        }

        public static object GetRandom(long Lowerbound, long Upperbound)
        {
            Microsoft.VisualBasic.VBMath.Randomize();
            // Rnd gives a value in [0, 1) and Int floors it, so the result runs from Lowerbound to
            // Upperbound - 1: for 1 and 10, 9 * 0.99 + 1 floors to 9. A difference outside long's
            // range throws OverflowException.
            return Conversion.Int((checked(Upperbound - Lowerbound) * Microsoft.VisualBasic.VBMath.Rnd()) + Lowerbound);
        }

        public static bool IsImageFile(string filename)
        {
            // The switch is case-sensitive, so "a.png" counts as an image but "a.PNG" does not.
            switch (GetExtensionNameWithoutDotFromFileName(filename))
            {
                case "jpg":
                case "png":
                case "gif":
                    {
                        return true;
                    }

                default:
                    {
                        return false;
                    }
            }
        }

        public static string TrimServerDisplayName(string strURL)
        {
            string strLower = Strings.LCase(strURL);
            strLower = Strings.Replace(strLower, "http://", "");
            strLower = Strings.Replace(strLower, "https://", "");
            string strRet = fncClearEndSlash(strLower);
            return strRet;
        }

        public static object GetNullObject(bool dbFormat)
        {
            if (dbFormat == true)
            {
                return System.DBNull.Value;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Removes one trailing backslash or slash, e.g. "C:\Data\" -&gt; "C:\Data".
        /// </summary>
        public static string fncClearEndSlash(string strPath)
        {
            string strRet = strPath ?? "";
            if (strRet.EndsWith("\\") || strRet.EndsWith("/"))
            {
                strRet = Strings.Left(strRet, Strings.Len(strRet) - 1);
            }
            return strRet;
        }

        /// <summary>
        /// The text after the last dot of the name, as written ("a.JPG" -&gt; "JPG"); "" without a dot.
        /// </summary>
        public static string GetExtensionNameWithoutDotFromFileName(string strFileName)
        {
            // InStrRev is 1-based and gives 0 when there is no dot; a dot in a folder name counts
            // as well, so "v1.2\readme" yields "2\readme".
            int intPos = Strings.InStrRev(strFileName ?? "", ".");
            if (intPos == 0)
            {
                return "";
            }
            return Strings.Mid(strFileName, intPos + 1);
        }

        /// <summary>
        /// The value converted to the given type; objDefault (or the type's empty value) when it is
        /// null, DBNull or empty.
        /// </summary>
        public static object fNZ(object objValue, VariantType vType, object objDefault = null)
        {
            // Any value whose text is empty falls back to objDefault; when that is null too,
            // Boolean gives false and Integer 0, and every other type takes the string branch.
            if (objValue == null || objValue is DBNull || Conversions.ToString(objValue) == "")
            {
                objValue = objDefault;
            }
            switch (vType)
            {
                case VariantType.Boolean:
                    return Conversions.ToBoolean(objValue ?? false);
                case VariantType.Integer:
                    return Conversions.ToInteger(objValue ?? 0);
                default:
                    return Conversions.ToString(objValue);
            }
        }

        /// <summary>
        /// The file name of a path, "C:\Data\Sales.mdb" -&gt; "Sales.mdb".
        /// </summary>
        public static string fncGetFileName(object objPath)
        {
            // Backslashes become slashes so that either separator splits off the name on any
            // platform.
            return System.IO.Path.GetFileName(Conversions.ToString(objPath).Replace("\\", "/"));
        }

        /// <summary>
        /// Opens a file, folder or address with the program the system gives it.
        /// </summary>
        public static void ExecuteShell(string strPath)
        {
            try
            {
                System.Diagnostics.Process.Start(strPath);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // 0 is passed as the error line, and the failure is reported rather than rethrown.
                modErrorHandling.subGlobalErrorHandler(Information.Err(), 0, "mFileHandling.ExecuteShell");
                ProjectData.ClearProjectError();
            }
        }
    }
}
