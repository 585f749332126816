/*
 * Converts one table's field definitions between three forms: rows of a twelve-column grid array,
 * a line-based schema text, and a dictionary keyed by a running ID. FromArray and FromString both
 * clear the dictionary and renumber the IDs from "1", so any earlier IDs are lost. ToText writes
 * only eight of the field values, and FromString reads them back in that same order. FromString
 * also sets the table name, database type and database path from prefixed lines.
 */
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.OLAP.Helper
{
    /// <summary>
    /// One field's settings; the flags are stored as bool here but become "1"/"0" strings in the
    /// grid and text forms.
    /// </summary>
    public class cTableField
    {
        public string ID;
        public string Name;
        public string Caption;
        public string Table;
        public string FieldType;
        public bool IsSelected;
        public string functionName;
        public bool IndexField;

        public string AllRelatedTables;
        public string PK_FK;
        public bool ForeignKey;

        public string KeyInfo;
    }

    /// <summary>
    /// Holds the fields of one table, plus where that table came from.
    /// </summary>
    public class cTableFields
    {
        /// <summary>
        /// Keyed by ID; both loaders number the IDs 1, 2, 3… in the order the fields are read.
        /// </summary>
        public Dictionary<string, cTableField> dicList;
        public string TableName;
        public string DBPath;
        public mDB.eDB eDBInfo;

        public cTableFields()
        {
            // Created here so a new instance never has a null list.
            dicList = new Dictionary<string, cTableField>();
        }

        /// <summary>
        /// The fields as rows of the grid's twelve columns: ID, name, caption, table, key info,
        /// data type, included, function, PK_FK, indexed, related tables, foreign key.
        /// </summary>
        public object ToArray()
        {
            // Rows follow the dictionary's enumeration order; the return type is object, but the
            // value is an object[Count, 12] array.
            var arrData = new object[dicList.Count, 12];
            int i = 0;
            foreach (cTableField objField in dicList.Values)
            {
                // The order here fixes the grid's column indexes, which FromArray reads back by
                // number (column 6 = included).
                object[] arrRow = { objField.ID, objField.Name, objField.Caption, objField.Table, objField.KeyInfo, objField.FieldType, objField.IsSelected ? "1" : "0",
                    objField.functionName, objField.PK_FK, objField.IndexField ? "1" : "0", objField.AllRelatedTables, objField.ForeignKey ? "1" : "0" };
                for (int j = 0; j < 12; j++)
                {
                    arrData[i, j] = arrRow[j];
                }
                i++;
            }
            return arrData;
        }

        /// <summary>
        /// Keeps the grid rows that are included in the statistics. Returns "" when each of them has
        /// a caption used once, else the fields without a caption, "|" and the repeated captions.
        /// </summary>
        public string FromArray(object arrData)
        {
            var arrRows = (object[,])arrData;
            var colCaptions = new Dictionary<string, string>();
            string strEmpty = "";
            string strDuplicated = "";
            dicList.Clear();
            for (int i = 0; i <= arrRows.GetUpperBound(0); i++)
            {
                // Rows that are not marked as included are dropped entirely; they do not appear in
                // dicList and use up no ID.
                if (!Conversions.ToBoolean(mFileHandling.fNZ(arrRows[i, 6], VariantType.Boolean, false)))
                {
                    continue;
                }
                var objField = new cTableField();
                // The ID counts kept rows, not grid rows: if grid rows 0 and 2 are included, they
                // get IDs "1" and "2".
                objField.ID = Conversions.ToString(dicList.Count + 1);
                objField.Name = Conversions.ToString(arrRows[i, 1]);
                objField.Caption = Strings.Trim(Conversions.ToString(arrRows[i, 2]));
                objField.Table = Conversions.ToString(arrRows[i, 3]);
                objField.KeyInfo = Conversions.ToString(arrRows[i, 4]);
                objField.FieldType = Conversions.ToString(arrRows[i, 5]);
                objField.IsSelected = true;
                objField.functionName = Conversions.ToString(arrRows[i, 7]);
                objField.PK_FK = Conversions.ToString(arrRows[i, 8]);
                objField.IndexField = Conversions.ToBoolean(mFileHandling.fNZ(arrRows[i, 9], VariantType.Boolean, false));
                objField.AllRelatedTables = Conversions.ToString(arrRows[i, 10]);
                objField.ForeignKey = Conversions.ToBoolean(mFileHandling.fNZ(arrRows[i, 11], VariantType.Boolean, false));
                // Example: captions "Sales", "" (field Qty) and "sales" give strEmpty "Qty" and
                // strDuplicated "sales", so the method returns "Qty|sales".
                if (objField.Caption == "")
                {
                    strEmpty = strEmpty + (strEmpty == "" ? "" : ", ") + objField.Name;
                }
                else if (colCaptions.ContainsKey(Strings.UCase(objField.Caption)))
                {
                    // The repeated field is still added below; the message only reports it.
                    strDuplicated = strDuplicated + (strDuplicated == "" ? "" : ", ") + objField.Caption;
                }
                else
                {
                    // The key is upper-cased so that duplicates are found without regard to case,
                    // while the value keeps the first spelling.
                    colCaptions.Add(Strings.UCase(objField.Caption), objField.Caption);
                }
                // Fields with a missing or repeated caption are kept too, so dicList always holds
                // every included row.
                dicList.Add(objField.ID, objField);
            }
            if (strEmpty == "" && strDuplicated == "")
            {
                return "";
            }
            return strEmpty + "|" + strDuplicated;
        }

        /// <summary>
        /// One line a field: name;caption;table;type;PK_FK;indexed;function;related tables.
        /// </summary>
        public string ToText()
        {
            var colLines = new List<string>();
            foreach (cTableField objField in dicList.Values)
            {
                colLines.Add(string.Join(mGlobalVariables.COLUMN_SEPARATOR, objField.Name, objField.Caption, objField.Table, objField.FieldType, objField.PK_FK,
                    objField.IndexField ? "1" : "0", objField.functionName, objField.AllRelatedTables));
            }
            return string.Join(mGlobalVariables.ROW_SEPARATOR, colLines);
        }

        /// <summary>
        /// Reads a schema file's text: the database, the fact table, the database type and the
        /// fields' lines that ToText wrote.
        /// </summary>
        public void FromString(string strSchema)
        {
            var objDBInfo = new mDB.cDB();
            string strDBInfo = "";
            dicList.Clear();
            // The prefixed lines may come in any order; the database text is only applied after
            // the loop ends.
            foreach (string strLine in Strings.Split(strSchema, mGlobalVariables.ROW_SEPARATOR))
            {
                if (strLine.StartsWith("DB:="))
                {
                    strDBInfo = strLine.Substring(4);
                }
                else if (strLine.StartsWith("Table:="))
                {
                    TableName = strLine.Substring(7);
                }
                else if (strLine.StartsWith("Type:="))
                {
                    eDBInfo = (mDB.eDB)Conversions.ToInteger(strLine.Substring(6));
                }
                else if (strLine != "")
                {
                    // A field line must have at least eight parts, because index 7 is read
                    // unconditionally and a shorter line throws.
                    string[] arrParts = Strings.Split(strLine, mGlobalVariables.COLUMN_SEPARATOR);
                    var objField = new cTableField();
                    objField.ID = Conversions.ToString(dicList.Count + 1);
                    objField.Name = arrParts[0];
                    objField.Caption = arrParts[1];
                    objField.Table = arrParts[2];
                    objField.FieldType = arrParts[3];
                    objField.PK_FK = arrParts[4];
                    objField.IndexField = arrParts[5] == "1";
                    objField.functionName = arrParts[6];
                    objField.AllRelatedTables = arrParts[7];
                    // KeyInfo and ForeignKey are not part of the text, so they keep their default
                    // values here.
                    objField.IsSelected = true;
                    dicList.Add(objField.ID, objField);
                }
            }
            // The type read from the Type:= line is set on the helper before it parses the DB:=
            // text.
            objDBInfo.eDBInfo = eDBInfo;
            objDBInfo.FromString(strDBInfo);
            DBPath = Conversions.ToString(objDBInfo.GetPath());
        }

        /// <summary>
        /// The field of that table and name, compared without case; null when there is none.
        /// </summary>
        public cTableField GetCorrespondingField(string strTable, string strName)
        {
            // This is a linear scan that returns the first match, so if two fields share a table
            // and name, the lower one in enumeration order wins.
            foreach (cTableField objField in dicList.Values)
            {
                if (Strings.UCase(objField.Table) == Strings.UCase(strTable) && Strings.UCase(objField.Name) == Strings.UCase(strName))
                {
                    return objField;
                }
            }
            return null;
        }
    }
}
