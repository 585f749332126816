/*
 * Builds a calculated-member expression from up to three numeric fields joined by two arithmetic
 * operators, and hands it back to the caller through public fields. The caller must call
 * LoadNumericFields before showing the dialog; it fills the combos, stores the late-bound fps
 * object and enables only the first field combo. Each SelectedIndexChanged handler then enables or
 * resets the next control in the chain (first field, operator 1, second field, operator 2, third
 * field) and refreshes the read-only preview through GetView(true). On Add, cmdAdd_Click validates
 * the choices, checks the caption against fps, builds the SQL form with GetView(false) and sets
 * DialogResult.OK.
 */
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LorsaRix.OLAP.Helper;


namespace LorsaRix.OLAP.Manager
{
    public partial class frmNewCalculatedMember : Form
    {

    public frmNewCalculatedMember()
    {
        // The handler is attached before InitializeComponent, so the designer's property setters
        // hook the combo, radio and button handlers while this Load handler is already in place.
        Load += frmNewCalculatedMember_Load;
        InitializeComponent();
    }

    /// <summary>
    /// Set to the caption on Add; CustomFieldAlreadyExist skips rows equal to this name, so a value
    /// preset by the caller excludes that field from the duplicate check.
    /// </summary>
    public string CalculatedFieldName;
    /// <summary>
    /// Written by cmdAdd_Click as "CALCULATED(&lt;bracketed expression&gt;) AS
    /// [&lt;name&gt;]|&lt;field:op:field[:op:field]&gt;!&lt;0 or 1&gt;", where the last digit is
    /// the precedence choice.
    /// </summary>
    public string CalculatedFormula;
    /// <summary>
    /// A comma-separated list of the distinct table names used by the operands, in selection order.
    /// </summary>
    public string Tables;

    public string CalculatedFieldCaption;


    /// <summary>
    /// The bracketed expression wrapped in CALCULATED(...) without the alias or the trailing parts
    /// of CalculatedFormula.
    /// </summary>
    public string Formula;

    /// <summary>
    /// Reached only through late binding: it must expose ActiveSheet, and that sheet must expose
    /// NonEmptyRowCount and GetText(row, column).
    /// </summary>
    public object fps;

    private string GetTableName(string strRawString)
    {
        // Takes everything before the first dot: "Sales.Amount" gives InStr = 6 and Left(…, 5) =
        // "Sales". The input must contain a dot, as every non-empty item added by
        // LoadNumericFields does.
        return Strings.Left(strRawString, checked(Strings.InStr(strRawString, ".", CompareMethod.Binary) - 1));
    }

    private string GetSQLTableName(string strRawString)
    {
        string GetSQLTableNameRet = default;
        // Every dot becomes "].[" and the whole is bracketed, so "Sales.Amount" becomes
        // "[Sales].[Amount]".
        GetSQLTableNameRet = "[" + Strings.Replace(strRawString, ".", "].[", 1, -1, Constants.vbBinaryCompare) + "]";
        return GetSQLTableNameRet;
    }

    private string GetArithmaticOperator(string strOperatorTag)
    {
        string GetArithmaticOperatorRet = default;
        string strRet = "";
        // The tags match the items added to both operator combos in LoadNumericFields, spelling
        // included; the match ignores case, and null, empty or unknown tags give an empty
        // operator.
        switch (Strings.UCase(strOperatorTag ?? ""))
        {
            case "MULTIPLY":
                {
                    strRet = "*";
                    break;
                }

            case "DIVIDE":
                {
                    strRet = "/";
                    break;
                }

            case "ADD":
                {
                    strRet = "+";
                    break;
                }

            case "SUBSTRACT":
                {
                    strRet = "-";
                    break;
                }
        }

        GetArithmaticOperatorRet = strRet;
        return GetArithmaticOperatorRet;
    }

    /// <summary>
    /// With blnDisplayMode true the raw "Table.Field" items are used for the preview; with false
    /// each operand is bracketed by GetSQLTableName for the stored formula. Any exception goes to
    /// the global error handler and the method returns null.
    /// </summary>
    private string GetView(bool blnDisplayMode)
    {
        string str1;
        string str2;
        string str3;
        string str4;
        string str5;

        try
        {
            if (blnDisplayMode)
            {
                str1 = Conversions.ToString(cboFirst.SelectedItem);
                str2 = Conversions.ToString(cboSecond.SelectedItem);
                str3 = Conversions.ToString(cboThird.SelectedItem);
            }
            else
            {
                str1 = GetSQLTableName(Conversions.ToString(cboFirst.SelectedItem));
                str2 = GetSQLTableName(Conversions.ToString(cboSecond.SelectedItem));
                str3 = GetSQLTableName(Conversions.ToString(cboThird.SelectedItem));
            }

            str4 = GetArithmaticOperator(Conversions.ToString(cboOperator1.SelectedItem));
            if (optPrecedence1.Checked)
            {
                // 1st runtime Precedence
                if (Operators.CompareString(str4, "/", false) == 0)
                {
                    // A division is wrapped so a divisor that is not above zero yields 0:
                    // "IIf(b>0,a / b, 0)".
                    str5 = "IIf(" + str2 + ">0," + str1 + " " + str4 + " " + str2 + ", 0)";
                }
                else
                {
                    // First precedence groups the first pair: a ADD b gives "(a + b)", which a
                    // second operator then extends as "(a + b) * c".
                    str5 = "(" + str1 + " " + str4 + " " + str2 + ")";
                }
            }
            else
            {
                // 2nd runtime Precedence            
                str5 = str1 + " " + str4 + " (" + str2;
            }

            // Under VB comparison rules an unselected combo (null SelectedItem) compares equal to
            // "", so the third operand is added only when both a third field and a second operator
            // are chosen.
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectNotEqual(cboThird.SelectedItem, "", false)))
            {
                if (Conversions.ToBoolean(Operators.ConditionalCompareObjectNotEqual(cboOperator2.SelectedItem, "", false)))
                {
                    string strOperator3 = GetArithmaticOperator(Conversions.ToString(cboOperator2.SelectedItem));
                    if (optPrecedence1.Checked)
                    {
                        // first runtime Precedence
                        if (Operators.CompareString(strOperator3, "/", false) == 0)
                        {
                            // The whole first-precedence expression becomes the dividend: "(a +
                            // b)" with DIVIDE c gives "IIf(c>0,(a + b) / c, 0)".
                            str5 = "IIf(" + str3 + ">0," + str5 + " " + strOperator3 + " " + str3 + ", 0)";
                        }
                        else
                        {
                            str5 = str5 + " " + strOperator3 + " " + str3;
                        }
                    }
                    else
                    {
                        // 2nd runtime Precedence
                        if (Operators.CompareString(strOperator3, "/", false) == 0)
                        {
                            // Here the inner parenthesis opened for second precedence is closed
                            // inside the IIf: "IIf(c>0,a + (b / c), 0)".
                            str5 = "IIf(" + str3 + ">0," + str5 + " " + strOperator3 + " " + str3 + "), 0)";
                        }
                        else
                        {
                            // Closes the bracket opened before the second operand: "a + (b * c)".
                            str5 = str5 + " " + strOperator3 + " " + str3 + ")";
                        }
                    }
                }
            }

            return str5;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            // Errors are passed with the VB Err and Erl values and a location label to the shared
            // handler, then cleared, so callers receive null instead of an exception.
            modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewCalculatedMember.GetView", "");
            ProjectData.ClearProjectError();
        }

        return null;
    }

    /// <summary>
    /// Returns true only when a row in column 2, other than the field being edited, matches the
    /// name ignoring case. It returns false when fps is unset, the sheet is empty or an error occurs,
    /// so a failure does not block a duplicate.
    /// </summary>
    public bool CustomFieldAlreadyExist(string strFieldName)
    {
        try
        {
            if (fps is object)
            {
                object objSheet = NewLateBinding.LateGet(fps, null, "ActiveSheet", new object[0], null, null, null);
                if (Conversions.ToBoolean(Operators.ConditionalCompareObjectGreater(NewLateBinding.LateGet(objSheet, null, "NonEmptyRowCount", new object[0], null, null, null), 0, false)))
                {
                    // NonEmptyRowCount minus one is the last index, so rows 0 through
                    // NonEmptyRowCount - 1 are scanned; with 5 non-empty rows, i runs 0 to 4.
                    int lngCountOfRows = Conversions.ToInteger(Operators.SubtractObject(NewLateBinding.LateGet(objSheet, null, "NonEmptyRowCount", new object[0], null, null, null), 1));
                    int i;
                    var loopTo = lngCountOfRows;
                    for (i = 0; i <= loopTo; i++)
                    {
                        // Column 2 of the active sheet holds the captions compared against; the
                        // match ignores case, and the caption of the field being edited is its own.
                        object ret = NewLateBinding.LateGet(objSheet, null, "GetText", new object[] { i, 2 }, null, null, null);
                        string strColName = Conversions.ToString(ret);
                        if (Operators.CompareString(Strings.UCase(strColName ?? ""), Strings.UCase(strFieldName ?? ""), false) == 0 && Strings.UCase(strColName ?? "") != Strings.UCase(CalculatedFieldName ?? ""))
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                // A missing fps only shows a message and falls through to false, so the caption is
                // accepted unchecked.
                Interaction.MsgBox("Fps is nothing", MsgBoxStyle.OkOnly);
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewCalculatedMember.CustomFieldAlreadyExist", "");
            ProjectData.ClearProjectError();
        }

        return false;
    }

    private void cmdAdd_Click(object sender, EventArgs e)
    {
        try
        {
            // Only the emptiness test trims; the untrimmed caption is what gets stored and
            // compared.
            if (Operators.CompareString(Strings.Trim(txtCaption.Text), "", false) == 0)
            {
                lblWarning.Text = "Please specify a caption for this calculated field";
                return;
            }

            // All three comparisons are evaluated; a null or empty first field, second field or
            // first operator stops the add with a warning and keeps the dialog open.
            if (Conversions.ToBoolean(Operators.OrObject(Operators.OrObject(Operators.CompareObjectEqual(cboFirst.SelectedItem, "", false), Operators.CompareObjectEqual(cboSecond.SelectedItem, "", false)), Operators.CompareObjectEqual(cboOperator1.SelectedItem, "", false))))
            {
                lblWarning.Text = "You need to specify atleast two operands and an operator to continue";
                return;
            }

            // Runs before CalculatedFieldName is overwritten below, so the exclusion inside
            // CustomFieldAlreadyExist uses the value the caller set.
            if (CustomFieldAlreadyExist(txtCaption.Text))
            {
                lblWarning.Text = "'" + txtCaption.Text + "' is already exists in the list! Specify another name.";
                return;
            }

            // These are assigned before the third-operand checks, so if those checks return, both
            // fields still hold the new caption.
            CalculatedFieldCaption = txtCaption.Text;
            CalculatedFieldName = txtCaption.Text;

            CalculatedFormula = "";
            // The dictionary only prevents a table name from being listed twice in Tables; keys
            // and values are the same table name.
            var objTable = new Dictionary<string, string>();
            // The colon-separated record of the choices, e.g. "Sales.Amount:ADD:Sales.Tax", later
            // extended with ":MULTIPLY:Stock.Qty".
            string strFormula = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(cboFirst.SelectedItem, ":"), cboOperator1.SelectedItem), ":"), cboSecond.SelectedItem));
            objTable.Add(GetTableName(Conversions.ToString(cboFirst.SelectedItem)), GetTableName(Conversions.ToString(cboFirst.SelectedItem)));
            Tables = GetTableName(Conversions.ToString(cboFirst.SelectedItem));
            if (!objTable.ContainsKey(GetTableName(Conversions.ToString(cboSecond.SelectedItem))))
            {
                Tables = Tables + "," + GetTableName(Conversions.ToString(cboSecond.SelectedItem));
                objTable.Add(GetTableName(Conversions.ToString(cboSecond.SelectedItem)), GetTableName(Conversions.ToString(cboSecond.SelectedItem)));
            }

            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectNotEqual(cboThird.SelectedItem, "", false)))
            {
                if (Conversions.ToBoolean(Operators.ConditionalCompareObjectNotEqual(cboOperator2.SelectedItem, "", false)))
                {
                    strFormula = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(strFormula + ":", cboOperator2.SelectedItem), ":"), cboThird.SelectedItem));
                    // The third table is checked against the dictionary but not added; with
                    // Sales.Amount, Sales.Tax and Stock.Qty, Tables ends as "Sales,Stock".
                    if (!objTable.ContainsKey(GetTableName(Conversions.ToString(cboThird.SelectedItem))))
                    {
                        Tables = Tables + "," + GetTableName(Conversions.ToString(cboThird.SelectedItem));
                    }
                }
                else
                {
                    lblWarning.Text = "You need to specify the second operator to continue";
                    objTable = null;
                    return;
                }
            }
            else if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(cboOperator2.SelectedItem, "", false), Operators.CompareObjectEqual(cboThird.SelectedItem, "", false))))
            {
                lblWarning.Text = "You need to specify the third operand to continue, or make the second operator empty";
                objTable = null;
                return;
            }

            if (Operators.CompareString(CalculatedFieldName, "", false) == 0)
            {
                CalculatedFieldName = CalculatedFieldCaption;
            }

            if (Operators.CompareString(CalculatedFieldName, "", false) == 0)
            {
                lblWarning.Text = "You need to specify a caption for this calculated field";
                return;
            }

            // GetView(false) is called again for CalculatedFormula below, so both fields are built
            // from the same selections.
            Formula = "CALCULATED(" + GetView(false) + ")";

            int nPrecedence;

            // The precedence is encoded as 0 for first and 1 for second, after the "!" in
            // CalculatedFormula.
            if (optPrecedence1.Checked)
            {
                nPrecedence = 0;
            }
            else
            {
                nPrecedence = 1;
            }

            // Example: Sales.Amount ADD Sales.Tax, first precedence, caption "Gross" gives
            // "CALCULATED(([Sales].[Amount] + [Sales].[Tax])) AS
            // [Gross]|Sales.Amount:ADD:Sales.Tax!0".
            CalculatedFormula = "CALCULATED(" + GetView(false) + ") AS [" + CalculatedFieldName + "]|" + strFormula + "!" + Conversions.ToString(nPrecedence);

            objTable = null;
            // Setting DialogResult on a modal form closes it; the caller reads the public fields
            // only after an OK result.
            DialogResult = DialogResult.OK;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewCalculatedMember.cmdAdd_Click", "");
            ProjectData.ClearProjectError();
        }
    }

    private void frmNewCalculatedMember_Load(object sender, EventArgs e)
    {
        try
        {
            // At load the combos are usually empty, so the preview starts from whatever GetView
            // builds for empty selections.
            txtView.Text = GetView(true);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewCalculatedMember.Form_Load", "");
            ProjectData.ClearProjectError();
        }
    }

    private void cmdCancel_Click(object sender, EventArgs e)
    {
        // Leaves the public result fields as they were; the caller sees Cancel.
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Must be called once before the dialog is shown. It always returns null; its effect is the
    /// filled combos, the stored fps and the initial enabled states.
    /// </summary>
    public object LoadNumericFields(cTableFields objListFields, object fps2)
    {
        // loads the numeric fields of a view into the field combos

        try
        {
            fps = fps2;
            // The empty entry goes in first in every combo, so index 0 is always the "no choice"
            // item that the change handlers reset to.
            cboOperator1.Items.Add("");
            cboOperator1.Items.Add("ADD");
            cboOperator1.Items.Add("SUBSTRACT");
            cboOperator1.Items.Add("MULTIPLY");
            cboOperator1.Items.Add("DIVIDE");
            cboOperator2.Items.Add("");
            cboOperator2.Items.Add("ADD");
            cboOperator2.Items.Add("SUBSTRACT");
            cboOperator2.Items.Add("MULTIPLY");
            cboOperator2.Items.Add("DIVIDE");
            cboFirst.Items.Add("");
            cboSecond.Items.Add("");
            cboThird.Items.Add("");
            var loopTo = objListFields.dicList.Values.GetEnumerator();
            while (loopTo.MoveNext())
            {
                var objField = loopTo.Current;
                // Only fields whose type is "currency" or "number", ignoring case, are offered as
                // operands.
                if (Operators.CompareString(Strings.LCase(objField.FieldType), "currency", false) == 0 || Operators.CompareString(Strings.LCase(objField.FieldType), "number", false) == 0)
                {
                    // Fields whose PK_FK text contains "CALCULATED" or "COMPOSITE" are left out;
                    // this match is case-sensitive.
                    if (Strings.InStr(objField.PK_FK, "CALCULATED", CompareMethod.Binary) == 0 & Strings.InStr(objField.PK_FK, "COMPOSITE", CompareMethod.Binary) == 0)
                    {
                        // Each operand combo gets the same "Table.Field" items, the form that
                        // GetTableName and GetSQLTableName expect.
                        cboFirst.Items.Add(objField.Table + "." + objField.Name);
                        cboSecond.Items.Add(objField.Table + "." + objField.Name);
                        cboThird.Items.Add(objField.Table + "." + objField.Name);
                    }
                }
            }

            // Only the first field is enabled at start; each later control is enabled by the
            // handler of the one before it.
            cboFirst.Enabled = true;
            cboOperator1.Enabled = false;
            cboSecond.Enabled = false;
            cboOperator2.Enabled = false;
            cboThird.Enabled = false;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewCalculatedMember.LoadNumericFields", "");
            ProjectData.ClearProjectError();
        }

        return default;
    }

    private void cboFirst_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            if (Operators.ConditionalCompareObjectEqual(cboFirst.SelectedItem, "", false))
            {
                // Resetting to index 0 fires cboOperator1_SelectedIndexChanged when the index
                // actually changes, which resets the second field and so on down the chain.
                cboOperator1.SelectedIndex = 0;
                cboOperator1.Enabled = false;
            }
            else
            {
                cboOperator1.Enabled = true;
            }

            txtView.Text = GetView(true);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewCalculatedMember.cboFirst_SelectedIndexChanged", "");
            ProjectData.ClearProjectError();
        }
    }

    private void cboOperator1_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            if (Operators.ConditionalCompareObjectEqual(cboOperator1.SelectedItem, "", false))
            {
                // Clearing the operator clears the second field, whose handler in turn resets and
                // disables the second operator.
                cboSecond.SelectedIndex = 0;
                cboSecond.Enabled = false;
            }
            else
            {
                cboSecond.Enabled = true;
            }

            txtView.Text = GetView(true);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewCalculatedMember.cboOperator1_SelectedIndexChanged", "");
            ProjectData.ClearProjectError();
        }
    }

    private void cboSecond_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            if (Operators.ConditionalCompareObjectEqual(cboSecond.SelectedItem, "", false))
            {
                // Clearing the second field clears the second operator, whose handler resets the
                // third field and the precedence choice.
                cboOperator2.SelectedIndex = 0;
                cboOperator2.Enabled = false;
            }
            else
            {
                cboOperator2.Enabled = true;
            }

            txtView.Text = GetView(true);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewCalculatedMember.Form_Load", "");
            ProjectData.ClearProjectError();
        }
    }

    private void cboOperator2_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            if (Operators.ConditionalCompareObjectEqual(cboOperator2.SelectedItem, "", false))
            {
                cboThird.SelectedIndex = 0;
                cboThird.Enabled = false;
                // With no second operator only one grouping is possible, so first precedence is
                // forced and the second option disabled.
                optPrecedence1.Checked = true;
                optPrecedence2.Enabled = false;
            }
            else
            {
                optPrecedence2.Enabled = true;
                cboThird.Enabled = true;
            }

            // The preview is refreshed only when a third field is set; otherwise it keeps its last
            // text.
            if (Operators.ConditionalCompareObjectNotEqual(cboThird.SelectedItem, "", false))
            {
                txtView.Text = GetView(true);
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewCalculatedMember.cboOperator2_SelectedIndexChanged", "");
            ProjectData.ClearProjectError();
        }
    }

    private void cboThird_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Clearing the third field resets the second operator, whose handler then disables the
            // third field and forces first precedence; cboOperator2 itself stays enabled here.
            if (Operators.ConditionalCompareObjectEqual(cboThird.SelectedItem, "", false))
            {
                cboOperator2.SelectedIndex = 0;
            }
            else
            {
                cboOperator2.Enabled = true;
            }

            txtView.Text = GetView(true);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewCalculatedMember.Form_Load", "");
            ProjectData.ClearProjectError();
        }
    }

    private void optPrecedence1_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            // Checking either radio button unchecks the other, so this handler also runs when the
            // second option is chosen and always refreshes the preview.
            txtView.Text = GetView(true);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewCalculatedMember.optPrecedence1.CheckedChanged", "");
            ProjectData.ClearProjectError();
        }
    }

    private void optPrecedence2_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            // Like cboOperator2_SelectedIndexChanged, refreshes only when a third field is chosen,
            // since second precedence only matters with three operands.
            if (!Operators.ConditionalCompareObjectEqual(cboThird.SelectedItem, "", false))
            {
                txtView.Text = GetView(true);
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fNewCalculatedMember.optPrecedence2.CheckedChanged", "");
            ProjectData.ClearProjectError();
        }
    }
}
}
