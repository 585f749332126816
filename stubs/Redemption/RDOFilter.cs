// Stand-in for the filter that Redemption's RDOItems.Restrict evaluates: the SQL-like text
// "SELECT ... FROM FOLDER WHERE condition", whose condition compares message properties with
// =, <>, <, >, <=, >= and LIKE ('%' and '_' wildcards), joined by AND, OR, NOT and parentheses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Redemption
{
    internal class RDOFilter
    {
        private readonly List<string> colTokens = new List<string>();
        private int intPos;
        private RDOMail objMail;

        internal RDOFilter(string strFilter)
        {
            string strCondition = strFilter ?? "";
            Match objWhere = Regex.Match(strCondition, @"^\s*SELECT\b.*?\bFROM\s+\w+\s*(WHERE\b(?<c>.*))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (objWhere.Success)
            {
                strCondition = objWhere.Groups["c"].Value;
            }
            foreach (Match objToken in Regex.Matches(strCondition, @"'(?:[^']|'')*'|<=|>=|<>|[=<>()]|[^\s=<>()']+"))
            {
                colTokens.Add(objToken.Value);
            }
        }

        internal bool IsMatch(RDOMail objItem)
        {
            if (colTokens.Count == 0)
            {
                return true;
            }
            objMail = objItem;
            intPos = 0;
            bool blnResult = ParseOr();
            if (intPos != colTokens.Count)
            {
                throw new FormatException("Unexpected '" + colTokens[intPos] + "' in the filter.");
            }
            return blnResult;
        }

        private string Peek()
        {
            return intPos < colTokens.Count ? colTokens[intPos] : "";
        }

        private string Next()
        {
            if (intPos >= colTokens.Count)
            {
                throw new FormatException("The filter ends too early.");
            }
            return colTokens[intPos++];
        }

        private bool ParseOr()
        {
            bool blnResult = ParseAnd();
            while (Peek().Equals("OR", StringComparison.OrdinalIgnoreCase))
            {
                Next();
                bool blnRight = ParseAnd();
                blnResult = blnResult || blnRight;
            }
            return blnResult;
        }

        private bool ParseAnd()
        {
            bool blnResult = ParseNot();
            while (Peek().Equals("AND", StringComparison.OrdinalIgnoreCase))
            {
                Next();
                bool blnRight = ParseNot();
                blnResult = blnResult && blnRight;
            }
            return blnResult;
        }

        private bool ParseNot()
        {
            if (Peek().Equals("NOT", StringComparison.OrdinalIgnoreCase))
            {
                Next();
                return !ParseNot();
            }
            if (Peek() == "(")
            {
                Next();
                bool blnResult = ParseOr();
                if (Next() != ")")
                {
                    throw new FormatException("A ')' is missing in the filter.");
                }
                return blnResult;
            }
            return ParseComparison();
        }

        private bool ParseComparison()
        {
            string strProperty = Next().Trim('[', ']', '"');
            string strOperator = Next().ToUpperInvariant();
            string strLiteral = Next();
            if (strLiteral.StartsWith("'"))
            {
                strLiteral = strLiteral.Substring(1, strLiteral.Length - 2).Replace("''", "'");
            }
            // Only a public RDOMail property of that name is found here, with case ignored.
            // Redemption's Restrict also accepts DASL property names such as MAPI property tags in
            // the condition, which this stub rejects as unknown properties with a FormatException.
            PropertyInfo objProperty = typeof(RDOMail).GetProperty(strProperty, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (objProperty == null)
            {
                throw new FormatException("Unknown property '" + strProperty + "' in the filter.");
            }
            object objValue = objProperty.GetValue(objMail, null);
            if (strOperator == "LIKE")
            {
                return IsLike(Convert.ToString(objValue), strLiteral);
            }
            int intCompare;
            if (objValue is DateTime dtmValue)
            {
                intCompare = dtmValue.CompareTo(DateTime.Parse(strLiteral, CultureInfo.InvariantCulture));
            }
            else if (objValue is int intValue)
            {
                intCompare = intValue.CompareTo(int.Parse(strLiteral, CultureInfo.InvariantCulture));
            }
            else
            {
                intCompare = string.Compare(Convert.ToString(objValue), strLiteral, StringComparison.OrdinalIgnoreCase);
            }
            switch (strOperator)
            {
                case "=": return intCompare == 0;
                case "<>": return intCompare != 0;
                case "<": return intCompare < 0;
                case ">": return intCompare > 0;
                case "<=": return intCompare <= 0;
                case ">=": return intCompare >= 0;
                default: throw new FormatException("Unknown operator '" + strOperator + "' in the filter.");
            }
        }

        private static bool IsLike(string strValue, string strPattern)
        {
            StringBuilder objRegex = new StringBuilder("^");
            foreach (char chrPattern in strPattern)
            {
                objRegex.Append(chrPattern == '%' ? ".*" : chrPattern == '_' ? "." : Regex.Escape(chrPattern.ToString()));
            }
            return Regex.IsMatch(strValue ?? "", objRegex.Append("$").ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
    }
}
