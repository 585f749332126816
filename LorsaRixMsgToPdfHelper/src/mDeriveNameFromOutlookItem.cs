/*
 * Builds file names for exported messages and their attachments from the message's own fields, and
 * fills the combo boxes in which the settings choose those fields and the separators between them.
 * GetDefaultNameForDocument and GetDefaultNameForAttachment pick field and separator lists from
 * the global settings and hand them to GetName. GetName reads each field by late binding through
 * FieldText, joins the values, adds the received date where a format is set, and cleans the result
 * for use as a file name.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// Output names made of a message's fields, as the naming settings choose them.
    /// </summary>
    public class mDeriveNameFromOutlookItem
    {
        public const string DO_NOT_ADD_DATE = "(Do not add date)";
        /// <summary>
        /// The empty first entry lets a setting choose no field; FieldText returns "" for it
        /// without reading the item.
        /// </summary>
        private static readonly string[] arrFields = { "", "Subject", "SenderName", "SenderEmailAddress", "To", "CC", "ReceivedTime", "SentOn", "CreationTime" };
        private static readonly string[] arrSeparators = { "", " ", "-", "_", ".", " - " };

        /// <summary>
        /// Clearing first means a combo filled twice holds each entry once.
        /// </summary>
        private static void LoadCombo(ComboBox cboList, string[] arrItems)
        {
            cboList.Items.Clear();
            cboList.Items.AddRange(arrItems);
        }

        public static void LoadComboMailFields(ComboBox cboList)
        {
            LoadCombo(cboList, arrFields);
        }

        public static void LoadComboAppointmentFields(ComboBox cboList)
        {
            LoadCombo(cboList, arrFields);
        }

        public static void LoadComboTaskFields(ComboBox cboList)
        {
            LoadCombo(cboList, arrFields);
        }

        public static void LoadComboAttachmentFields(ComboBox cboList)
        {
            LoadCombo(cboList, arrFields);
        }

        public static void LoadComboSeparator(ComboBox cboList)
        {
            LoadCombo(cboList, arrSeparators);
        }

        public static void LoadComboSeparatorAttachment(ComboBox cboList)
        {
            LoadCombo(cboList, arrSeparators);
        }

        /// <summary>
        /// The name of a message's PDF, from the mail, appointment or task fields of the settings.
        /// </summary>
        public static string GetDefaultNameForDocument(object objItem)
        {
            cSettings objSettings = mGlobal.objGlobalSettings;
            // MessageClass is upper-cased so the checks below match it in any case. Appointment
            // and schedule classes are tested before task, and any other class takes the mail
            // settings.
            string strClass = Strings.UCase(Conversions.ToString(NewLateBinding.LateGet(objItem, null, "MessageClass", new object[0], null, null, null)));
            if (strClass.Contains("IPM.APPOINTMENT") || strClass.Contains("IPM.SCHEDULE"))
            {
                return GetName(objItem, new[] { objSettings.strDefaultNameAppointment1, objSettings.strDefaultNameAppointment2, objSettings.strDefaultNameAppointment3, objSettings.strDefaultNameAppointment4, objSettings.strDefaultNameAppointment5 },
                    new[] { objSettings.strDefaultNameSeparatorAppointment, objSettings.strDefaultNameSeparatorAppointment2, objSettings.strDefaultNameSeparatorAppointment3, objSettings.strDefaultNameSeparatorAppointment4 });
            }
            if (strClass.Contains("IPM.TASK"))
            {
                return GetName(objItem, new[] { objSettings.strDefaultNameTask1, objSettings.strDefaultNameTask2, objSettings.strDefaultNameTask3, objSettings.strDefaultNameTask4, objSettings.strDefaultNameTask5 },
                    new[] { objSettings.strDefaultNameSeparatorTask, objSettings.strDefaultNameSeparatorTask2, objSettings.strDefaultNameSeparatorTask3, objSettings.strDefaultNameSeparatorTask4 });
            }
            return GetName(objItem, new[] { objSettings.strDefaultNameMail1, objSettings.strDefaultNameMail2, objSettings.strDefaultNameMail3, objSettings.strDefaultNameMail4, objSettings.strDefaultNameMail5 },
                new[] { objSettings.strDefaultNameSeparatorMail, objSettings.strDefaultNameSeparatorMail2, objSettings.strDefaultNameSeparatorMail3, objSettings.strDefaultNameSeparatorMail4 });
        }

        /// <summary>
        /// The prefix of a message's attachments' names: the attachment fields of the settings, and
        /// the separator that joins them to the attachment's own name.
        /// </summary>
        public static string GetDefaultNameForAttachment(object objItem)
        {
            cSettings objSettings = mGlobal.objGlobalSettings;
            // Two fields with one separator between them. The second separator is appended even
            // when the prefix is empty, to join it to the attachment's own name.
            return GetName(objItem, new[] { objSettings.strDefaultNameAttachment1, objSettings.strDefaultNameAttachment2 }, new[] { objSettings.strDefaultNameSeparatorAttachment }) + objSettings.strDefaultNameSeparatorAttachment2;
        }

        /// <summary>
        /// The chosen fields' values joined by the separators chosen between them, led by the
        /// received date where a date format is chosen; the subject where no field gives a value.
        /// </summary>
        protected static string GetName(object objItem, string[] arrNameFields, string[] arrNameSeparators)
        {
            string strName = "";
            for (int intIndex = 0; intIndex < arrNameFields.Length; intIndex++)
            {
                string strValue = FieldText(objItem, arrNameFields[intIndex]);
                if (strValue != "")
                {
                    // The separator is picked by the field's position, not by how many values came
                    // before. With separators {" - ", "_"}, fields 1 and 3 giving "Q3" and "Sales"
                    // and field 2 empty, field 3 uses index 1 and gives "Q3_Sales". The index is
                    // held to the last separator, and a null one adds nothing.
                    strName += (strName == "" ? "" : Conversions.ToString(arrNameSeparators[intIndex - 1 < 0 ? 0 : Math.Min(intIndex - 1, arrNameSeparators.Length - 1)]) ?? "") + strValue;
                }
            }
            if (strName == "")
            {
                // Falls back to the subject when every chosen field is empty or none is chosen.
                strName = FieldText(objItem, "Subject");
            }
            string strDateFormat = mGlobal.objGlobalSettings.DateFormatToUse ?? "";
            if (strDateFormat != "" && strDateFormat != DO_NOT_ADD_DATE)
            {
                DateTime dtmReceived = Conversions.ToDate(NewLateBinding.LateGet(objItem, null, "ReceivedTime", new object[0], null, null, null));
                // The received time goes first, followed by a space; characters such as ":" or "/"
                // that the format yields are turned into "_" by the cleaning below.
                strName = dtmReceived.ToString(strDateFormat) + " " + strName;
            }
            return mFileHandling.GetValidWindowsFileName(strName);
        }

        private static string FieldText(object objItem, string strField)
        {
            if (string.IsNullOrEmpty(strField))
            {
                return "";
            }
            object objValue = NewLateBinding.LateGet(objItem, null, strField, new object[0], null, null, null);
            // Dates use dots between hours and minutes, which a file name may hold; every other
            // value is converted to text and trimmed.
            return objValue is DateTime dtmValue ? dtmValue.ToString("yyyy-MM-dd HH.mm") : Conversions.ToString(objValue).Trim();
        }
    }
}
