/*
 * Registry and path-name helpers. ReadSettingFromRegistry and WriteSettingToRegistry build a key
 * path under REGISTRY_KEY in the current user's hive and delegate to ReadFromRegistry and
 * WriteToRegistry. Those two open the hive's default view and dispose the keys they open.
 * EncodeFolderPath flattens a path into one name segment, and the remaining methods test whether
 * keys exist and read a bitness value.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Helper
{
    public sealed class mRegFunctions
    {
        public static string EncodeFolderPath(string strPath)
        {
            // "C:\Data\Sales.mdb" -> "c__data_sales.mdb"; because separators, colons and case all
            // collapse, "C:/data" and "c:\Data" give the same name.
            string strRet = Strings.Replace(Strings.Replace(strPath, "\\", "_"), "/", "_");
            strRet = Strings.Replace(strRet, ":", "_");
            string strEncoded = Strings.LCase(strRet);
            return strEncoded;
        }

        public static bool KeyExists(Microsoft.Win32.RegistryHive Hive, string Key)
        {
            RegistryKey BaseRegistryKey = null;
            RegistryKey SubKey = null;

            // Six hives are mapped to their Registry roots; the sub key is opened read-only, and
            // only whether it opens matters.
            switch (Hive)
            {
                case Microsoft.Win32.RegistryHive.ClassesRoot:
                    {
                        BaseRegistryKey = Microsoft.Win32.Registry.ClassesRoot;
                        break;
                    }

                case Microsoft.Win32.RegistryHive.CurrentUser:
                    {
                        BaseRegistryKey = Microsoft.Win32.Registry.CurrentUser;
                        break;
                    }

                case Microsoft.Win32.RegistryHive.LocalMachine:
                    {
                        BaseRegistryKey = Microsoft.Win32.Registry.LocalMachine;
                        break;
                    }

                case Microsoft.Win32.RegistryHive.Users:
                    {
                        BaseRegistryKey = Microsoft.Win32.Registry.Users;
                        break;
                    }

                case Microsoft.Win32.RegistryHive.PerformanceData:
                    {
                        BaseRegistryKey = Microsoft.Win32.Registry.PerformanceData;
                        break;
                    }

                case Microsoft.Win32.RegistryHive.CurrentConfig:
                    {
                        BaseRegistryKey = Microsoft.Win32.Registry.CurrentConfig;
                        break;
                    }
            }

            SubKey = BaseRegistryKey.OpenSubKey(Key);

            if (SubKey != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes a value under a key of the hive, making the key where it is missing.
        /// </summary>
        public static void WriteToRegistry(RegistryHive Hive, string Key, string Name, object Value)
        {
            // CreateSubKey opens the key writable if it exists and otherwise creates every missing
            // level, so a new section needs no separate step.
            using (RegistryKey BaseRegistryKey = RegistryKey.OpenBaseKey(Hive, RegistryView.Default))
            using (RegistryKey SubKey = BaseRegistryKey.CreateSubKey(Key))
            {
                SubKey.SetValue(Name, Value);
            }
        }

        /// <summary>
        /// Reads a value under a key of the hive; Default when the key or the value is missing.
        /// </summary>
        public static object ReadFromRegistry(RegistryHive Hive, string Key, string Name, ref string Default)
        {
            using (RegistryKey BaseRegistryKey = RegistryKey.OpenBaseKey(Hive, RegistryView.Default))
            using (RegistryKey SubKey = BaseRegistryKey.OpenSubKey(Key))
            {
                // A missing key returns Default directly, and a missing value returns it through
                // GetValue's default; Default itself is never changed despite being passed by ref.
                return SubKey == null ? Default : SubKey.GetValue(Name, Default);
            }
        }

        public const string REGISTRY_KEY = @"Software\LorsaRix\OLAP";

        /// <summary>
        /// Reads a value of the program's key (a sub key when strSection is set); strDefault when
        /// it is not there.
        /// </summary>
        public static string ReadSettingFromRegistry(string strSection, string strName, string strDefault)
        {
            // An empty section reads the program key itself, while "Grid" would read
            // REGISTRY_KEY\Grid; non-string values such as DWORDs come back converted to text.
            return Conversions.ToString(ReadFromRegistry(RegistryHive.CurrentUser, REGISTRY_KEY + (strSection == "" ? "" : "\\" + strSection), strName, ref strDefault));
        }

        public static void WriteSettingToRegistry(string strSection, string strName, string strValue)
        {
            WriteToRegistry(RegistryHive.CurrentUser, REGISTRY_KEY + (strSection == "" ? "" : "\\" + strSection), strName, strValue);
        }

        /// <summary>
        /// True when the installed Outlook is the 64-bit build (its Bitness value under the Office key).
        /// </summary>
        public static bool IsOutlook64Bit()
        {
            // Versions are tried newest first and the first key found decides, even when it lacks
            // Bitness, which then reads as "" and gives false.
            foreach (string strVersion in new[] { "16.0", "15.0", "14.0" })
            {
                RegistryKey objKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Office\" + strVersion + @"\Outlook");
                if (objKey != null)
                {
                    return Conversions.ToString(objKey.GetValue("Bitness", "")) == "x64";
                }
            }
            // Finding none of the version keys also gives false.
            return false;
        }
    }

}
