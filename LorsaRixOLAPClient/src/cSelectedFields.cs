/*
 * Turns a CRLF-separated text description into database connection details and a list of selected
 * field records, then builds one SQL SELECT statement from them. FromString reads every line,
 * filling dicList, TableName and DBInfo, then calls GetTablesDictionary and GetPK_FK to derive
 * dicTables and dicPK_FK from the stored fields. Joins turns the key links into the WHERE text,
 * and Tables turns the table set into the FROM list. All state lives in the shared collections,
 * which FromString never clears, so a second call adds to the entries of the first. Errors in each
 * method go to the global error handler instead of propagating.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.OLAP.Client
{
	public class cSelectedFields
	{
		//dictionary that contains the selected fields list
		public Collection dicList;
		//dictionary that contains all the tables
		public Collection dicTables = new Collection();
		//dictionary that contains all the primary / foreign key links
		public Collection dicPK_FK = new Collection();			
		// combined fields dictionary
		private Dictionary<string, cSelectedField> dicCompositeFields = new Dictionary<string, cSelectedField>();
		/// <summary>
		/// After FromString, this is the caption of the last field with a nonzero IndexField; if
		/// there is none, it is the first plain column.
		/// </summary>
		public string defaultMeasureField;
		/// <summary>
		/// Stays as it was until FromString finds at least one field line.
		/// </summary>
		public string SQL;
		private string strDBInfo;
        public string TableName;
        private LorsaRix.OLAP.Helper.mDB.cDB DBInfo = new LorsaRix.OLAP.Helper.mDB.cDB();
		public string DBPathOrLocation;
		
		// initializes the object and its dictionaries
		public cSelectedFields()
		{
            dicList = new Collection();
            dicTables = new Collection();
            dicPK_FK = new Collection();
            dicCompositeFields = new Dictionary<string,cSelectedField>();
	        SQL = "";
            strDBInfo = "";
		    TableName = "";
            DBInfo = new LorsaRix.OLAP.Helper.mDB.cDB();
		}

		// converts a string into individual pieces
		public LorsaRix.OLAP.Helper.mDB.cDB FromString(string StringToParse)
		{
			// Stays at its default if any step throws, so callers get no DB info on a failed
			// parse.
			LorsaRix.OLAP.Helper.mDB.cDB functionReturnValue = default(LorsaRix.OLAP.Helper.mDB.cDB);
			cSelectedField SelectedField = null;

			try {
				// Lines split only on CRLF. Markers are matched anywhere in a line and checked in
				// the order DB, Table, Type.
				foreach (object Line in Strings.Split(StringToParse, "\r\n", -1, CompareMethod.Binary)) {
					if (Strings.InStr(Conversions.ToString(Line), "DB:=", CompareMethod.Binary) > 0) {
						strDBInfo = Strings.Replace(Conversions.ToString(Line), "DB:=", "", 1, -1, CompareMethod.Binary);
					} else if (Strings.InStr(Conversions.ToString(Line), "Table:=", CompareMethod.Binary) > 0) {
						TableName = Strings.Replace(Conversions.ToString(Line), "Table:=", "", 1, -1, CompareMethod.Binary);
					} else if (Strings.InStr(Conversions.ToString(Line), "Type:=", CompareMethod.Binary) > 0) {
						// A non-numeric Type value throws here and aborts the whole parse in the
						// outer catch.
						DBInfo.eDBInfo = (LorsaRix.OLAP.Helper.mDB.eDB)Conversions.ToInteger(Strings.Replace(Conversions.ToString(Line), "Type:=", "", 1, -1, CompareMethod.Binary));
					} else {
						// A field line needs at least 8 semicolon parts
						// (name;caption;table;type;PK_FK;index;function;related tables), so blank
						// lines and short lines are skipped.
						object sList = Strings.Split(Conversions.ToString(Line), ";", -1, CompareMethod.Binary);
						if (((Array)sList).Length < 8) continue;
						SelectedField = new cSelectedField();
						{
							cSelectedField argSelectedField = SelectedField;
							argSelectedField.FieldName = Conversions.ToString(NewLateBinding.LateIndexGet(sList, new object[] {
								0
							}, null));
							argSelectedField.FieldCaption = Conversions.ToString(NewLateBinding.LateIndexGet(sList, new object[] {
								1
							}, null));
							argSelectedField.FieldTable = Conversions.ToString(NewLateBinding.LateIndexGet(sList, new object[] {
								2
							}, null));
							argSelectedField.FieldType = Conversions.ToString(NewLateBinding.LateIndexGet(sList, new object[] {
								3
							}, null));
							argSelectedField.PK_FK = Conversions.ToString(NewLateBinding.LateIndexGet(sList, new object[] {
								4
							}, null));
						}
						// A missing or non-integer index, such as an empty part, falls back to 0,
						// which means the field is not the default measure.
						try {
							SelectedField.IndexField = Conversions.ToInteger(NewLateBinding.LateIndexGet(sList, new object[] {
								5
							}, null));
						} catch (Exception e) {
							SelectedField.IndexField = 0;
							Information.Err().Clear();
						}
						{
							cSelectedField argSelectedField1 = SelectedField;
							argSelectedField1.FunctionName = Conversions.ToString(NewLateBinding.LateIndexGet(sList, new object[] {
								6
							}, null));
							argSelectedField1.AllRelatedTables = Conversions.ToString(NewLateBinding.LateIndexGet(sList, new object[] {
								7
							}, null));
						}
						// The first line with a given caption wins, and later duplicates are
						// dropped.
						if (!dicList.Contains(SelectedField.FieldCaption)) {
							dicList.Add(SelectedField, SelectedField.FieldCaption, null, null);
						}
						SelectedField = null;
					}
				}

				// DB info is parsed only after all lines are read, so the DB line may appear
				// anywhere in the text.
				DBInfo.FromString(strDBInfo);
				DBPathOrLocation = Conversions.ToString(DBInfo.GetPath());

				// Both helpers read dicList, so they must run after the field loop and before
				// Joins and Tables are used below.
				GetTablesDictionary();
				GetPK_FK();

				// builds the select statement
				string strFields = "";
				string strCalculated = "";
				Collection compositeFields = new Collection();

				// With no fields, SQL keeps its previous value.
				if (dicList.Count > 0) {
					int loopTo = dicList.Count;
					for (int i = 1; i <= loopTo; i++) {
						SelectedField = (cSelectedField)dicList[i];

						if (SelectedField.IndexField != 0) {
							defaultMeasureField = SelectedField.FieldCaption;
						}

						// For a calculated field, the text before the first "|", with the marker
						// removed, is used verbatim as a column expression. For example,
						// "CALCULATEDa+b AS c|x" adds "a+b AS c".
						if (Strings.InStr(SelectedField.PK_FK, "CALCULATED", CompareMethod.Binary) > 0) {
							string[] calcList = Strings.Split(SelectedField.PK_FK, "|", -1, CompareMethod.Binary);
							strCalculated = Strings.Replace(calcList[0], "CALCULATED", "", 1, -1, CompareMethod.Binary);
							if (Strings.Len(strFields) == 0) {
								strFields = strCalculated;
							} else {
								strFields = strFields + "," + strCalculated;
							}
						} else if (Strings.InStr(SelectedField.PK_FK, "COMPOSITE", CompareMethod.Binary) > 0) {
							string[] compositeList = Strings.Split(SelectedField.PK_FK, "|", -1, CompareMethod.Binary);
							string[] compositeItems = Strings.Split(compositeList[1], ",", -1, CompareMethod.Binary);
							foreach (string Item in compositeItems) {
								if (!compositeFields.Contains(Item)) {
									compositeFields.Add(Item, Item, null, null);
								}
							}
						} else {
							if (Strings.Len(defaultMeasureField) == 0) {
								defaultMeasureField = SelectedField.FieldCaption;
							}
							if (Strings.Len(strFields) == 0) {
								// A plain field is rendered as, for example, [Orders].[Amt] as
								// [Sales].
								strFields = "[" + SelectedField.FieldTable + "].[" + SelectedField.FieldName + "] as [" + SelectedField.FieldCaption + "]";
							} else {
								strFields = strFields + ",[" + SelectedField.FieldTable + "].[" + SelectedField.FieldName + "] as [" + SelectedField.FieldCaption + "]";
							}
						}
					}

					// Tables are joined implicitly, with their key equalities placed in the WHERE
					// clause.
					string strWhere = Joins();
					if (Strings.Len(strWhere) > 0) {
						strWhere = " WHERE " + strWhere;
					}

					if (compositeFields.Count > 0) {
						int loopTo1 = compositeFields.Count;
						for (int j = 1; j <= loopTo1; j++) {
							string strItem = Conversions.ToString(compositeFields[j]);
							if (Strings.Len(strItem) > 0) {
								// An item is skipped if its text already occurs anywhere in the
								// column list, including as part of a longer name.
								if (Strings.InStr(strFields, strItem, CompareMethod.Binary) == 0) {
									if (Strings.Len(strFields) == 0) {
										strFields = strItem;
									} else {
										strFields = strFields + "," + strItem;
									}
								}
							}
						}
					}

					// Gives text such as SELECT [Orders].[Amt] as [Sales] FROM
					// [Orders],[Customers] WHERE [Orders].[CustId]=[Customers].[Id].
					SQL = "SELECT " + strFields + " FROM " + Tables() + strWhere;
				}

				compositeFields = null;
				SelectedField = null;
				functionReturnValue = DBInfo;
			} catch (Exception e) {
				LorsaRix.OLAP.Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "cSelectedFields.SetString", "");
			}

			return functionReturnValue;
		}

		// collects all tables used by the selected fields
		public void GetTablesDictionary()
		{
			try {
				//get the tables
				if (dicList.Count > 0) {
					int loopTo = dicList.Count;
					for (int i = 1; i <= loopTo; i++) {
						cSelectedField field = (cSelectedField)dicList[i];
						// AllRelatedTables is a comma list. Every table named by any field enters
						// the FROM list, not only each field's own FieldTable.
						string[] tabless = Strings.Split(field.AllRelatedTables, ",", -1, CompareMethod.Binary);

						foreach (object Table in tabless) {
							if (!dicTables.Contains(Conversions.ToString(Table))) {
								dicTables.Add(Conversions.ToString(Table), Conversions.ToString(Table), null, null);
							}
						}
					}
				}
			} catch (Exception e) {
				LorsaRix.OLAP.Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "cSelectedFields.GetTablesDictionary", "");
			}
		}

		// collects the key links between the tables
		public void GetPK_FK()
		{
			try {
				//get the key links
				if (dicList.Count > 0) {
					int loopTo = dicList.Count;
					for (int i = 1; i <= loopTo; i++) {
						cSelectedField field = (cSelectedField)dicList[i];
						if (Strings.Len(field.PK_FK) > 0) {
							// Calculated and composite values hold expressions rather than key
							// links, so they are left out of the join list.
							if (Strings.InStr(field.PK_FK, "CALCULATED", CompareMethod.Binary) == 0 & Strings.InStr(field.PK_FK, "COMPOSITE", CompareMethod.Binary) == 0) {
								object pkList = Strings.Split(field.PK_FK, "|", -1, CompareMethod.Binary);
								if (!dicPK_FK.Contains(Conversions.ToString(NewLateBinding.LateIndexGet(pkList, new object[] {
									0
								}, null)))) {
									dicPK_FK.Add(NewLateBinding.LateIndexGet(pkList, new object[] { 0 }, null), Conversions.ToString(NewLateBinding.LateIndexGet(pkList, new object[] {
										0
									}, null)), null, null);
								}
								// The second part is added only when there are exactly two parts.
								// With three or more parts, only the first is kept.
								if (Information.UBound((Array)pkList, 1) == 1) {
									if (!dicPK_FK.Contains(Conversions.ToString(NewLateBinding.LateIndexGet(pkList, new object[] {
										1
									}, null)))) {
										dicPK_FK.Add(NewLateBinding.LateIndexGet(pkList, new object[] { 1 }, null), Conversions.ToString(NewLateBinding.LateIndexGet(pkList, new object[] {
											1
										}, null)), null, null);
									}
								}
							}
						}
					}
				}
			} catch (Exception e) {
				LorsaRix.OLAP.Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "cSelectedFields.GetPK_FK", "");
			}
		}

		// builds the joins between tables
		public string Joins()
		{
			// Stays null if an exception is caught. The caller's Strings.Len treats null as empty,
			// so no WHERE is added.
			string functionReturnValue = null;

			try {
				string strReturn = "";
				string strTemp = "";

				if (dicPK_FK.Count > 0) {
					int loopTo = dicPK_FK.Count;
					for (int i = 1; i <= loopTo; i++) {
						strTemp = Conversions.ToString(dicPK_FK[i]);

						if (Strings.Len(strTemp) > 0) {
							if (Strings.Len(strReturn) > 0) {
								// Every "." becomes "].[" and ":" becomes "]=[". For example,
								// Orders.CustId:Customers.Id becomes
								// [Orders].[CustId]=[Customers].[Id]. Links are joined with " and
								// ".
								strReturn = strReturn + " and [" + Strings.Replace(Strings.Replace(strTemp, ".", "].[", 1, -1, CompareMethod.Binary), ":", "]=[", 1, -1, CompareMethod.Binary) + "]";
							} else {
								strReturn = "[" + Strings.Replace(Strings.Replace(strTemp, ".", "].[", 1, -1, CompareMethod.Binary), ":", "]=[", 1, -1, CompareMethod.Binary) + "]";
							}
						}
					}
				}

				functionReturnValue = strReturn;
			} catch (Exception e) {
				LorsaRix.OLAP.Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "cSelectedFields.Joins", "");
			}

			return functionReturnValue;
		}

		// builds the table list
		public string Tables()
		{
			string functionReturnValue = null;

			try {
				string strReturn = "";
				string strTemp = "";

				if (dicTables.Count > 0) {
					int loopTo = dicTables.Count;
					for (int i = 1; i <= loopTo; i++) {
						strTemp = Conversions.ToString(dicTables[i]);
						// Blank or whitespace-only names are skipped. The others form a list such
						// as [Orders],[Customers].
						if (Strings.Len(Strings.Trim(strTemp)) > 0) {
							if (Strings.Len(strReturn) > 0) {
								strReturn = strReturn + ",[" + strTemp + "]";
							} else {
								strReturn = "[" + strTemp + "]";
							}
						}
					}
				}

				functionReturnValue = strReturn;
			} catch (Exception e) {
				LorsaRix.OLAP.Helper.modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "cSelectedFields.Tables", "");
			}

			return functionReturnValue;
		}

	}
}
