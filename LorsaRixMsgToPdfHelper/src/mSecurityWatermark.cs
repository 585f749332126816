using System;
using System.IO;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// The watermark and security profiles that PDF exports apply.
    /// </summary>
    public class mSecurityWatermark
    {
        public enum enWatermarkType
        {
            Text = 0,
            Image = 1,
            watermarktext = Text,
            watermarkImage = Image
        }

        /// <summary>
        /// A watermark: its lines of text or an image, drawn across each page.
        /// </summary>
        public struct sPDFWatermark
        {
            public enWatermarkType WatermarkType;
            public string[] watermarkText;
            public string WatermarkImagePath;
            public int intFontSize;
            public int intOpacity;
            public int intRotation;
        }

        /// <summary>
        /// Passwords: one to open the PDF, one to change its permissions, and what it permits.
        /// </summary>
        public struct sPDFSecurity
        {
            public bool blnOpenPassword;
            public string strOpenPassword;
            public bool blnPermissionsPassword;
            public string strPermissionsPassword;
            public bool blnAllowPrinting;
            public bool blnAllowCopy;
        }

        public const string WATERMARK_EXTENSION = ".wprofile";
        public const string SECURITY_EXTENSION = ".sprofile";

        /// <summary>
        /// The folder of the profiles, in the user's application data, created when missing.
        /// </summary>
        public static string GetTemplatesFolder()
        {
            string strFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorsaRix", "Templates");
            Directory.CreateDirectory(strFolder);
            return strFolder;
        }

        public static string GetTemplatePath(string strName, string strExtension)
        {
            return Path.Combine(GetTemplatesFolder(), strName + strExtension);
        }
    }

    /// <summary>
    /// Watermark profiles (*.wprofile), kept as XML.
    /// </summary>
    public class mTemplatesWatermark
    {
        public static mSecurityWatermark.sPDFWatermark LoadTemplateWatermark(string strPath)
        {
            return mTemplatesSecurity.LoadProfile<mSecurityWatermark.sPDFWatermark>(strPath);
        }

        public static void SaveTemplateWatermark(string strPath, mSecurityWatermark.sPDFWatermark objWatermark)
        {
            mTemplatesSecurity.SaveProfile(strPath, objWatermark);
        }
    }

    /// <summary>
    /// Security profiles (*.sprofile), kept as XML.
    /// </summary>
    public class mTemplatesSecurity
    {
        public static mSecurityWatermark.sPDFSecurity LoadTemplateSecurity(string strPath)
        {
            return LoadProfile<mSecurityWatermark.sPDFSecurity>(strPath);
        }

        public static void SaveTemplateSecurity(string strPath, mSecurityWatermark.sPDFSecurity objSecurity)
        {
            SaveProfile(strPath, objSecurity);
        }

        /// <summary>
        /// A profile read from its file; the empty profile when there is no file.
        /// </summary>
        internal static T LoadProfile<T>(string strPath)
        {
            if (!File.Exists(strPath))
            {
                return default(T);
            }
            using (FileStream objFile = File.OpenRead(strPath))
            {
                return (T)new System.Xml.Serialization.XmlSerializer(typeof(T)).Deserialize(objFile);
            }
        }

        internal static void SaveProfile<T>(string strPath, T objProfile)
        {
            using (FileStream objFile = File.Create(strPath))
            {
                new System.Xml.Serialization.XmlSerializer(typeof(T)).Serialize(objFile, objProfile);
            }
        }
    }
}
