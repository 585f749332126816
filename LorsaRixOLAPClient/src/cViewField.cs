/*
 * Serializes one view field to a semicolon-separated line and parses it back. ToText writes name,
 * column flag, index and measure position in that order, and FromText reads the same four
 * positions, so the two must change together. Errors in either go to the global error handler with
 * the last step number.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.OLAP.Client
{
    public class cViewField
    {
        public string DisplayName;
        public bool IsColumnField;
        public int IndexNumber;
        public int MeasurePosition;

        public string ToText()
        {
            string tmpToText = null;
            // Step marker passed with the exception so the error handler can report which step
            // failed.
            int lineNumber = 0;

            try
            {
                lineNumber = 100;
                // True becomes -1 and false 0, so a column field "Sales" at index 2, measure 0
                // gives "Sales;-1;2;0".
                tmpToText = DisplayName + ";" + Conversions.ToString(0 - System.Convert.ToInt32(IsColumnField)) + ";" + IndexNumber.ToString() + ";" + MeasurePosition.ToString();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex, lineNumber);
                LorsaRix.OLAP.Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "ViewField.ToText", "");
                ProjectData.ClearProjectError();
            }

            return tmpToText;

        }

        public void FromText(string strField)
        {           
            int lineNumber = 0;

            try
            {
                string[] arrMember = null;
                lineNumber = 110;
                // DisplayName must hold no semicolon, or later values shift position; too few
                // parts throw after earlier fields are already set.
                arrMember = Strings.Split(strField, ";", -1, CompareMethod.Binary);
                lineNumber = 120;
                DisplayName = arrMember[0].ToString();
                lineNumber = 130;
                IsColumnField = Conversions.ToBoolean(arrMember[1]);
                lineNumber = 140;
                IndexNumber = Conversions.ToInteger(arrMember[2]);
                lineNumber = 150;
                MeasurePosition = Conversions.ToInteger(arrMember[3]);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex, lineNumber);
                LorsaRix.OLAP.Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "ViewField.FromText", "");
                ProjectData.ClearProjectError();
            }

        }

    }

}
