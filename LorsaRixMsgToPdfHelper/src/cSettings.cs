/*
 * Saves and loads settings objects in the current user's registry by reflection. Each public
 * instance field is one value, named after the field and stored as text. ReadFields and
 * WriteFields take any object and key, and cUISettings uses them too with the sub key UI. Reading
 * leaves a field at its initializer when the key holds no value for it, so new fields keep working
 * with older stored keys. cSingleList fields are stored as comma-joined entries and refilled in
 * place.
 */
using System.Reflection;
using Microsoft.Win32;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// The program's settings, kept in the registry under Software\LorsaRix\(product name). Every
    /// public field is kept; flags are -1 for on and 0 for off.
    /// </summary>
    public class cSettings
    {
        /// <summary>
        /// Settings live under this root plus the product name, e.g. Software\LorsaRix\ followed by
        /// the product name.
        /// </summary>
        public const string REGISTRY_ROOT = @"Software\LorsaRix\";

        public string strLicenseXML = "";

        // PDF options
        public int intPaperSize = mWordAutomation.wdPaperLetter;
        public int intPaperOrientation;
        public int intPDFOptimizedFor;
        public int intPDFACompliant;
        public int intPDFGrayscale;
        /// <summary>
        /// Unlike the int flags around it, this field is a bool, so it is stored as "True" or
        /// "False" rather than -1 or 0.
        /// </summary>
        public bool intUseImageOriginalSize;
        public int intIgnorePassword;
        public int intAddBookmark = -1;
        public int intEmailAtEnd;
        public int intAddPageNumber;
        public int intPageNumberLocation = 1;
        public int intAddFooterCaption;
        public string strFooterCaption = "";
        public int intDiscardMessageHeaders;
        public int intDiscardEmailAddresses;
        public int intIncludeMarkup;

        // Attachments
        public int intOutputToSubFolder;
        public int intOutputEmailPDFToSubFolder;
        public int intIgnoreStylesInHTMLAttachment;
        public int AddEmailBodyToIndividualPDFAttachment;
        public int intEmbedExemptedAttachmentsToPdf;
        public int intEmbedUnsupportedAttachmentsInOriginalFormat = -1;
        public int intEmbedPasswordProtectedPdfs;
        public int intExcludeZIP;
        public int intExcludeMSG;
        public int intExcludeEML;

        /// <summary>
        /// Extensions of attachments that are not converted.
        /// </summary>
        public cSingleList Extensions = new cSingleList();

        // Naming: the message fields an output name is made of, and what stands between them
        public string DateFormatToUse = "";
        /// <summary>
        /// Each kind of item has its own fields, named Name1, Name2 and so on, with Separator
        /// fields for what stands between them; "Subject" is the default first field.
        /// </summary>
        public string strDefaultNameAttachment1 = "Subject";
        public string strDefaultNameAttachment2 = "";
        public string strDefaultNameSeparatorAttachment = "";
        public string strDefaultNameSeparatorAttachment2 = "_";
        public string strDefaultNameMail1 = "Subject";
        public string strDefaultNameMail2 = "";
        public string strDefaultNameMail3 = "";
        public string strDefaultNameMail4 = "";
        public string strDefaultNameMail5 = "";
        public string strDefaultNameSeparatorMail = "";
        public string strDefaultNameSeparatorMail2 = "";
        public string strDefaultNameSeparatorMail3 = "";
        public string strDefaultNameSeparatorMail4 = "";
        public string strDefaultNameAppointment1 = "Subject";
        public string strDefaultNameAppointment2 = "";
        public string strDefaultNameAppointment3 = "";
        public string strDefaultNameAppointment4 = "";
        public string strDefaultNameAppointment5 = "";
        public string strDefaultNameSeparatorAppointment = "";
        public string strDefaultNameSeparatorAppointment2 = "";
        public string strDefaultNameSeparatorAppointment3 = "";
        public string strDefaultNameSeparatorAppointment4 = "";
        public string strDefaultNameTask1 = "Subject";
        public string strDefaultNameTask2 = "";
        public string strDefaultNameTask3 = "";
        public string strDefaultNameTask4 = "";
        public string strDefaultNameTask5 = "";
        public string strDefaultNameSeparatorTask = "";
        public string strDefaultNameSeparatorTask2 = "";
        public string strDefaultNameSeparatorTask3 = "";
        public string strDefaultNameSeparatorTask4 = "";

        // Watermark and security profiles
        public string DefaultTemplateWatermark1 = "";
        public string DefaultTemplateSecurity1 = "";

        /// <summary>
        /// The key of the running program's settings.
        /// </summary>
        public static string fncRegistryKey()
        {
            return REGISTRY_ROOT + System.Windows.Forms.Application.ProductName;
        }

        /// <summary>
        /// Reads every public field of the object that the key holds a value for.
        /// </summary>
        public static void ReadFields(object objSettings, string strKey)
        {
            // CreateSubKey opens the key, or creates it empty when it is missing, so a first run
            // reads no values and every field keeps its default.
            using (RegistryKey objKey = Registry.CurrentUser.CreateSubKey(strKey))
            {
                foreach (FieldInfo objField in objSettings.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    // A name the key holds no value for reads as null here, and the loop skips
                    // that field.
                    string strValue = Conversions.ToString(objKey.GetValue(objField.Name));
                    if (strValue == null)
                    {
                        continue;
                    }
                    // A list is refilled inside the instance its field already holds, so other
                    // references to that list still see the loaded entries.
                    if (objField.FieldType == typeof(cSingleList))
                    {
                        ((cSingleList)objField.GetValue(objSettings)).FromString(strValue, ",");
                    }
                    else
                    {
                        // The stored text is converted to the field's type, e.g. "-1" becomes the
                        // int -1 and "True" becomes a bool. Text that does not convert makes the
                        // read fail.
                        objField.SetValue(objSettings, Conversions.ChangeType(strValue, objField.FieldType));
                    }
                }
            }
        }

        public static void WriteFields(object objSettings, string strKey)
        {
            using (RegistryKey objKey = Registry.CurrentUser.CreateSubKey(strKey))
            {
                foreach (FieldInfo objField in objSettings.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    object objValue = objField.GetValue(objSettings);
                    // Every field is written, including those still at their defaults. A list
                    // becomes its entries joined by commas, e.g. "zip,msg", and a null value is
                    // written as "".
                    objKey.SetValue(objField.Name, objValue is cSingleList objList ? objList.ToText(",") : Conversions.ToString(objValue) ?? "");
                }
            }
        }

        public void ReadSettings()
        {
            // Reads into this object's own fields, so unset fields keep their initializers. Call
            // it before the values are used.
            ReadFields(this, fncRegistryKey());
        }

        public void WriteSettings()
        {
            WriteFields(this, fncRegistryKey());
        }
    }
}
