using System.Collections.Generic;

namespace LorsaRix.OLAP.Helper
{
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
        public Dictionary<string, cTableField> dicList;
        public string TableName;
        public string DBPath;
        public mDB.eDB eDBInfo;

        public cTableFields()
        {
            // Created here so a new instance never has a null list.
            dicList = new Dictionary<string, cTableField>();
        }
    }
}
