/*
 * Plain data holder describing one selected field, with public fields and no logic.
 */
namespace LorsaRix.OLAP.Client
{
    public class cSelectedField
    {
        public string FieldName;
        public string FieldCaption;
        public string FieldTable;
        public string FieldType;
        public string FunctionName;
        public string PK_FK;
        /// <summary>
        /// Unset fields default to zero here and null for strings.
        /// </summary>
        public int IndexField;
        public string AllRelatedTables;
    }

}
