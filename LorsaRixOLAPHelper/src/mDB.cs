/*
 * Reads the layout of a fact table and of the tables its foreign keys point to, through one shared
 * connection, into a cTableFields list for the grid and the dialogs. subSetupConnection must run
 * first; without an open adcConnection, GetTableFields returns a list with no fields.
 * GetTableFields calls fncGetForeignKeys, then subAddTableFields once for the fact table and once
 * for each referenced table. subAddTableFields picks SQLite or OLE DB schema calls by the
 * connection's type and names each column's type with fncFieldType. cDB carries the settings, and
 * ToText and FromString turn them into text and back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Mono.Data.Sqlite;

namespace LorsaRix.OLAP.Helper
{
    public sealed class mDB
    {
        /// <summary>
        /// Connection settings for one database; the strings start empty rather than null.
        /// </summary>
        public class cDB
        {
            /// <summary>
            /// Chooses both the text format FromString expects and the connection
            /// subSetupConnection builds, so set it first. It defaults to Access, the enum's first
            /// value (0).
            /// </summary>
            public eDB eDBInfo;
            public string Database;
            public string Server;
            public string UserID;
            public string Password;
            /// <summary>
            /// Read only on the SQL branch of subSetupConnection; the Azure branch always sends
            /// UserID and Password.
            /// </summary>
            public bool IntegratedSecurity;

            public cDB()
            {
                Database = "";
                Server = "";
                UserID = "";
                Password = "";
            }

            /// <summary>
            /// The text the remembered lists and schema files keep: an Access file's path, or the
            /// server's settings for SQL Server and SQL Azure.
            /// </summary>
            public string ToText()
            {
                if (eDBInfo == eDB.Access)
                {
                    return Database;
                }
                // Example: Server "srv", Database "Sales", IntegratedSecurity true and empty
                // credentials give "Server=srv;Database=Sales;User ID=;Password=;Integrated
                // Security=True".
                return "Server=" + Server + ";Database=" + Database + ";User ID=" + UserID + ";Password=" + Password + ";Integrated Security=" + IntegratedSecurity.ToString();
            }

            /// <summary>
            /// Reads the text ToText wrote for the type eDBInfo already holds.
            /// </summary>
            public void FromString(string strText)
            {
                if (eDBInfo == eDB.Access)
                {
                    Database = strText;
                    return;
                }
                // Each part is cut at its first "=", and the key keeps the "=" so it matches the
                // cases. A part with no "=" yields key "" and is skipped, as are unknown keys.
                // Fields missing from the text keep their current values.
                foreach (string strPart in Strings.Split(strText, ";"))
                {
                    string strValue = Strings.Mid(strPart, Strings.InStr(strPart, "=") + 1);
                    switch (Strings.Left(strPart, Strings.InStr(strPart, "=")))
                    {
                        case "Server=":
                            Server = strValue;
                            break;
                        case "Database=":
                            Database = strValue;
                            break;
                        case "User ID=":
                            UserID = strValue;
                            break;
                        case "Password=":
                            Password = strValue;
                            break;
                        case "Integrated Security=":
                            // Text such as "True" or "False" converts; other text makes ToBoolean
                            // throw.
                            IntegratedSecurity = Conversions.ToBoolean(strValue);
                            break;
                    }
                }
            }

            /// <summary>
            /// Where the database lies: the Access file, or server and database.
            /// </summary>
            public object GetPath()
            {
                if (eDBInfo == eDB.Access)
                {
                    return Database;
                }
                // Example: Server "srv" and Database "Sales" give "srv\Sales", which
                // GetTableFields stores as DBPath.
                return Server + "\\" + Database;
            }
        }

        /// <summary>
        /// The last three names are aliases with the same values, so SqlServer equals SQL.
        /// </summary>
        public enum eDB
        {
            Access,
            SQL,
            Azure,
            MicrosoftAccess = Access,
            SqlServer = SQL,
            SqlAzure = Azure
        }

        /// <summary>
        /// One connection shared across the process; it starts null.
        /// </summary>
        public static DbConnection adcConnection = default(DbConnection);

        /// <summary>
        /// Opens adcConnection on the database; it stays null when the database can't be opened.
        /// An Access database is read as an SQLite file here; SQL Server and SQL Azure go through
        /// their OLE DB provider.
        /// </summary>
        public static void subSetupConnection(cDB objDBInfo)
        {
            // The old connection is disposed first, so a failed open leaves adcConnection null,
            // not holding the previous database.
            CloseConnection();
            try
            {
                switch (objDBInfo.eDBInfo)
                {
                    case eDB.Access:
                        // FailIfMissing makes Open throw for a file that does not exist, instead
                        // of creating an empty database.
                        adcConnection = new SqliteConnection("Data Source=" + objDBInfo.Database + ";FailIfMissing=True");
                        break;
                    case eDB.SQL:
                        adcConnection = new OleDbConnection("Provider=SQLOLEDB;Data Source=" + objDBInfo.Server + ";Initial Catalog=" + objDBInfo.Database
                            + (objDBInfo.IntegratedSecurity ? ";Integrated Security=SSPI" : ";User ID=" + objDBInfo.UserID + ";Password=" + objDBInfo.Password));
                        break;
                    // Covers Azure and any other value. Server "abc" becomes
                    // "tcp:abc.database.windows.net,1433".
                    default:
                        adcConnection = new OleDbConnection("Provider=SQLOLEDB;Data Source=tcp:" + objDBInfo.Server + ".database.windows.net,1433;Initial Catalog=" + objDBInfo.Database
                            + ";User ID=" + objDBInfo.UserID + ";Password=" + objDBInfo.Password + ";Use Encryption for Data=True");
                        break;
                }
                adcConnection.Open();
            }
            catch (Exception)
            {
                // The exception is swallowed; callers tell success from failure only by
                // adcConnection being non-null.
                adcConnection = null;
            }
        }

        /// <summary>
        /// Does nothing when there is no connection, so it can be called repeatedly.
        /// </summary>
        public static void CloseConnection()
        {
            if (adcConnection != null)
            {
                adcConnection.Dispose();
                adcConnection = null;
            }
        }

        /// <summary>
        /// The fields of a fact table and of the tables its foreign keys point to, with their key
        /// information, data type, index and the join that brings each related table in.
        /// </summary>
        public static cTableFields GetTableFields(cDB objDBInfo, string strTableName)
        {
            // Name, path and type are filled before the connection check, so even an empty result
            // says which table it was for.
            var objFields = new cTableFields();
            objFields.TableName = strTableName;
            objFields.DBPath = Conversions.ToString(objDBInfo.GetPath());
            objFields.eDBInfo = objDBInfo.eDBInfo;
            try
            {
                if (adcConnection == null)
                {
                    return objFields;
                }
                // The fact table's own keys are passed so its foreign key columns get their key
                // text and join.
                List<string[]> colForeignKeys = fncGetForeignKeys(strTableName);
                subAddTableFields(objFields, strTableName, colForeignKeys, null);
                var colRelated = new List<string>();
                foreach (string[] arrKey in colForeignKeys)
                {
                    // Adds each referenced table once, and skips a table that refers to itself,
                    // compared without case. Two keys pointing at "Customer" bring it in once.
                    if (!colRelated.Contains(arrKey[1]) && Strings.UCase(arrKey[1]) != Strings.UCase(strTableName))
                    {
                        colRelated.Add(arrKey[1]);
                        // The join text has the form "Orders.CustID:Customer.ID". The related
                        // table's own keys only mark its columns; the tables they point to are not
                        // loaded, so the list reaches one level out from the fact table.
                        subAddTableFields(objFields, arrKey[1], fncGetForeignKeys(arrKey[1]), strTableName + "." + arrKey[0] + ":" + arrKey[1] + "." + arrKey[2]);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // On error, the fields added so far are still returned below.
                modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "mDB.GetTableFields", strTableName);
                ProjectData.ClearProjectError();
            }
            return objFields;
        }

        /// <summary>
        /// Adds a table's columns; strJoin is the link from the fact table for a related table, null
        /// for the fact table itself.
        /// </summary>
        private static void subAddTableFields(cTableFields objFields, string strTable, List<string[]> colForeignKeys, string strJoin)
        {
            // Takes the fact table from the join text up to its first ".":
            // "Orders.CustID:Customer.ID" gives "Orders".
            string strFactTable = strJoin == null ? strTable : Strings.Left(strJoin, Strings.InStr(strJoin, ".") - 1);
            bool blnSqlite = adcConnection is SqliteConnection;
            var colPrimaryKeys = new List<string>();
            var colIndexed = new List<string>();
            // The restriction array puts the table name third; null entries match anything.
            DataTable objColumns = adcConnection.GetSchema("Columns", new string[] { null, null, strTable, null });
            if (blnSqlite)
            {
                foreach (DataRow objRow in objColumns.Rows)
                {
                    if (Conversions.ToBoolean(objRow["PRIMARY_KEY"]))
                    {
                        colPrimaryKeys.Add(objRow["COLUMN_NAME"].ToString());
                    }
                }
                foreach (DataRow objRow in adcConnection.GetSchema("IndexColumns", new string[] { null, null, strTable }).Rows)
                {
                    colIndexed.Add(objRow["COLUMN_NAME"].ToString());
                }
            }
            else
            {
                // OLE DB supplies primary keys through its own schema rowset; the table name is
                // the third restriction.
                foreach (DataRow objRow in ((OleDbConnection)adcConnection).GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys, new object[] { null, null, strTable }).Rows)
                {
                    colPrimaryKeys.Add(objRow["COLUMN_NAME"].ToString());
                }
                foreach (DataRow objRow in adcConnection.GetSchema("Indexes", new string[] { null, null, null, null, strTable }).Rows)
                {
                    colIndexed.Add(objRow["COLUMN_NAME"].ToString());
                }
            }
            // Sorting on ORDINAL_POSITION keeps the table's column order.
            foreach (DataRow objRow in objColumns.Select("", "ORDINAL_POSITION"))
            {
                var objField = new cTableField();
                objField.Name = objRow["COLUMN_NAME"].ToString();
                // The ID counts across all tables in objFields. If the fact table has 5 columns,
                // the first related column gets "6", so keys in dicList stay unique.
                objField.ID = Conversions.ToString(objFields.dicList.Count + 1);
                objField.Caption = objField.Name;
                objField.Table = strTable;
                objField.functionName = "";
                // The AUTOINCREMENT column is read only for SQLite rows, because && stops at a
                // false blnSqlite.
                objField.FieldType = fncFieldType(objRow["DATA_TYPE"], blnSqlite && Conversions.ToBoolean(objRow["AUTOINCREMENT"]));
                objField.IndexField = colPrimaryKeys.Contains(objField.Name) || colIndexed.Contains(objField.Name);
                objField.KeyInfo = colPrimaryKeys.Contains(objField.Name) ? "PK" : "";
                objField.PK_FK = strJoin ?? "";
                // A fact table column lists only its own table; a related column lists both, e.g.
                // "Orders,Customer".
                objField.AllRelatedTables = strJoin == null ? strTable : strFactTable + "," + strTable;
                foreach (string[] arrKey in colForeignKeys)
                {
                    if (arrKey[0] == objField.Name)
                    {
                        // A primary key that is also a foreign key reads "PK, FK (Customer)". Only
                        // the first matching key is used, because of the break.
                        objField.KeyInfo = (objField.KeyInfo == "" ? "" : "PK, ") + "FK (" + arrKey[1] + ")";
                        objField.ForeignKey = true;
                        // Only fact table columns take the key's own join; related columns keep
                        // the join back to the fact table.
                        if (strJoin == null)
                        {
                            objField.PK_FK = strTable + "." + arrKey[0] + ":" + arrKey[1] + "." + arrKey[2];
                            objField.AllRelatedTables = strTable + "," + arrKey[1];
                        }
                        break;
                    }
                }
                objFields.dicList.Add(objField.ID, objField);
            }
        }

        /// <summary>
        /// A table's foreign keys as { column, referenced table, referenced column }.
        /// </summary>
        private static List<string[]> fncGetForeignKeys(string strTable)
        {
            var colKeys = new List<string[]>();
            if (adcConnection is SqliteConnection)
            {
                foreach (DataRow objRow in adcConnection.GetSchema("ForeignKeys", new string[] { null, null, strTable }).Rows)
                {
                    // Order is column, referenced table, referenced column; GetTableFields reads
                    // items 1 and 2.
                    colKeys.Add(new string[] { objRow["FKEY_FROM_COLUMN"].ToString(), objRow["FKEY_TO_TABLE"].ToString(), objRow["FKEY_TO_COLUMN"].ToString() });
                }
            }
            else
            {
                foreach (DataRow objRow in ((OleDbConnection)adcConnection).GetOleDbSchemaTable(OleDbSchemaGuid.Foreign_Keys, new object[] { null, null, null, null, null, strTable }).Rows)
                {
                    colKeys.Add(new string[] { objRow["FK_COLUMN_NAME"].ToString(), objRow["PK_TABLE_NAME"].ToString(), objRow["PK_COLUMN_NAME"].ToString() });
                }
            }
            return colKeys;
        }

        /// <summary>
        /// The type names the grid and the dialogs know: autonumber, integer, number, currency,
        /// date, yesno and text. OLE DB gives a type number, SQLite the declared type.
        /// </summary>
        private static string fncFieldType(object objDataType, bool blnAutoIncrement)
        {
            // OLE DB gives a type number, named through OleDbType, so 3 becomes "integer". SQLite
            // gives the declared text, e.g. "varchar(50)".
            string strType = objDataType is string ? Strings.LCase((string)objDataType) : Strings.LCase(((OleDbType)Conversions.ToInteger(objDataType)).ToString());
            // Checked first, so an autoincrementing integer column is "autonumber", not "integer".
            if (blnAutoIncrement)
            {
                return "autonumber";
            }
            // Item 0 is the result and the rest are substrings, tested in this order. "bigint"
            // gives integer, "smallmoney" and "decimal" give currency (ahead of number),
            // "datetime" gives date, and "bit" gives yesno.
            foreach (string[] arrType in new string[][] {
                new string[] { "integer", "int" },
                new string[] { "currency", "currency", "money", "decimal" },
                new string[] { "number", "double", "float", "real", "single", "numeric", "number" },
                new string[] { "date", "date", "time" },
                new string[] { "yesno", "bool", "bit" } })
            {
                for (int i = 1; i < arrType.Length; i++)
                {
                    if (Strings.InStr(strType, arrType[i]) > 0)
                    {
                        return arrType[0];
                    }
                }
            }
            // Anything unmatched, such as "varchar" or "guid", is "text".
            return "text";
        }
    }

}
