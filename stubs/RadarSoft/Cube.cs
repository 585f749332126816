// Stand-in for the RadarCube OLAP cube: it holds the rows of its data source with the
// hierarchies (plain, date parts, composite) and measures defined on them, gives each row's member
// of a hierarchy, and saves and loads rows and definitions as an offline cube file (XML, gzip
// compressed or not).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;

namespace RadarSoft.Common
{
    public enum TMeasurePosition { mpFirst, mpLast }

    public enum THierarchyState { hsNone, hsNotInitialized, hsInitialized, hsActive }

    public enum TSkinType { stDefault, stClassic, stModern }

    public enum TPageOrientation { poPortrait, poLandscape }

    public enum TPageBreakMode { pbNone, pbByRows, pbByColumns }

    public enum TMeasureUnits { muMillimeters, muInches }
}

namespace RadarSoft.WinForms.Desktop
{
    public enum TBIMembersType { Year, Quarter, Month, DayOfWeek, DayOfMonth, DayOfYear, Week, MonthNumber, Hour }

    public class TCalculateFieldArgs : EventArgs
    {
    }

    public delegate void TCalculateFieldEvent(object Sender, TCalculateFieldArgs e);

    /// <summary>
    /// A hierarchy ("Hierarchy", "BI", "Composite") or measure ("Measure") of the cube.
    /// </summary>
    public class TCubeItem
    {
        public string Kind;
        public string Dimension;
        public string Name;
        public string Field;
        public string Function;
        public string[] Parts = new string[0];
    }

    public class TOLAPCube : Component
    {
        public const string MEMBER_SEPARATOR = " / ";
        // Between the members of an axis' hierarchies: apart from the levels of one member.
        public const string AXIS_SEPARATOR = " | ";

        public event TCalculateFieldEvent OnCalculateField;

        /// <summary>
        /// Raised when the cube is switched on or off, so that the controls bound to it rebuild.
        /// </summary>
        public event EventHandler ActiveChanged;

        public readonly List<TCubeItem> Items = new List<TCubeItem>();

        private bool blnActive;

        /// <summary>
        /// The rows: a DataTable whose columns the hierarchies and measures name.
        /// </summary>
        public object DataSource { get; set; }

        public bool Active
        {
            get { return blnActive; }
            set
            {
                if (value && !(DataSource is DataTable))
                {
                    throw new InvalidOperationException("The cube has no data source.");
                }
                blnActive = value;
                ActiveChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public DataTable Table
        {
            get { return DataSource as DataTable; }
        }

        public void AddHierarchy(string strDimension, string strName, string strField)
        {
            Items.Add(new TCubeItem { Kind = "Hierarchy", Dimension = strDimension, Name = strName, Field = strField });
        }

        public object AddBIHierarchy(string strDimension, DataTable objTable, string strName, string strField, TBIMembersType enType)
        {
            var objItem = new TCubeItem { Kind = "BI", Dimension = strDimension, Name = strName, Field = strField, Function = enType.ToString() };
            Items.Add(objItem);
            return objItem;
        }

        /// <summary>
        /// A hierarchy whose members join the members of the named hierarchies, in their order.
        /// </summary>
        public void MakeUpCompositeHierarchy(string strDimension, string strName, IList<string> colNames)
        {
            Items.Add(new TCubeItem { Kind = "Composite", Dimension = strDimension, Name = strName, Parts = new List<string>(colNames).ToArray() });
        }

        /// <summary>
        /// A measure: the field's values of a cell's rows, aggregated as the function says (Sum,
        /// Count, Distinct Count, Average, Min, Max, Median).
        /// </summary>
        public void AddMeasure(string strName, string strField, string strFunction)
        {
            Items.Add(new TCubeItem { Kind = "Measure", Name = strName, Field = strField, Function = strFunction });
        }

        public TCubeItem FindItem(string strName)
        {
            return Items.Find(i => i.Name == strName && i.Kind != "Measure");
        }

        /// <summary>
        /// The row's member of a hierarchy, as the grid and the chart show it.
        /// </summary>
        public string Member(TCubeItem objItem, DataRow objRow)
        {
            if (objItem.Kind == "Composite")
            {
                var colParts = new List<string>();
                foreach (string strPart in objItem.Parts)
                {
                    TCubeItem objPart = FindItem(strPart);
                    colParts.Add(objPart == null ? "" : Member(objPart, objRow));
                }
                return string.Join(MEMBER_SEPARATOR, colParts);
            }
            object objValue = objRow[objItem.Field];
            if (objValue == DBNull.Value)
            {
                return "";
            }
            if (objItem.Kind != "BI")
            {
                return Convert.ToString(objValue, CultureInfo.CurrentCulture);
            }
            DateTime dtmValue = Convert.ToDateTime(objValue, CultureInfo.CurrentCulture);
            switch ((TBIMembersType)Enum.Parse(typeof(TBIMembersType), objItem.Function))
            {
                case TBIMembersType.Year:
                    return dtmValue.Year.ToString();
                case TBIMembersType.Quarter:
                    return "Q" + ((dtmValue.Month + 2) / 3);
                case TBIMembersType.Month:
                    return CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(dtmValue.Month);
                case TBIMembersType.DayOfWeek:
                    return CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(dtmValue.DayOfWeek);
                case TBIMembersType.DayOfMonth:
                    return dtmValue.Day.ToString();
                case TBIMembersType.DayOfYear:
                    return dtmValue.DayOfYear.ToString();
                case TBIMembersType.Week:
                    return CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(dtmValue, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday).ToString();
                case TBIMembersType.MonthNumber:
                    return dtmValue.Month.ToString();
                default:
                    return dtmValue.Hour.ToString();
            }
        }

        public void SaveCompressed(string strFile)
        {
            using (Stream objFile = File.Create(strFile))
            using (Stream objZip = new GZipStream(objFile, CompressionMode.Compress))
            {
                Save(objZip);
            }
        }

        public void SaveUncompressed(string strFile)
        {
            using (Stream objFile = File.Create(strFile))
            {
                Save(objFile);
            }
        }

        /// <summary>
        /// The rows and the definitions, written as one DataSet with its schema.
        /// </summary>
        private void Save(Stream objStream)
        {
            var objSet = new DataSet("OfflineCube");
            DataTable objRows = Table.Copy();
            objRows.TableName = "Rows";
            objSet.Tables.Add(objRows);
            DataTable objItems = objSet.Tables.Add("Items");
            foreach (string strColumn in new[] { "Kind", "Dimension", "Name", "Field", "Function", "Parts" })
            {
                objItems.Columns.Add(strColumn);
            }
            foreach (TCubeItem objItem in Items)
            {
                objItems.Rows.Add(objItem.Kind, objItem.Dimension, objItem.Name, objItem.Field, objItem.Function, string.Join("\n", objItem.Parts));
            }
            objSet.WriteXml(objStream, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Reads a file that SaveCompressed or SaveUncompressed wrote.
        /// </summary>
        public void Load(string strFile)
        {
            byte[] bytFile = File.ReadAllBytes(strFile);
            Stream objStream = new MemoryStream(bytFile);
            if (bytFile.Length > 1 && bytFile[0] == 0x1f && bytFile[1] == 0x8b)
            {
                objStream = new GZipStream(objStream, CompressionMode.Decompress);
            }
            var objSet = new DataSet();
            using (objStream)
            {
                objSet.ReadXml(objStream, XmlReadMode.ReadSchema);
            }
            Items.Clear();
            foreach (DataRow objRow in objSet.Tables["Items"].Rows)
            {
                Items.Add(new TCubeItem
                {
                    Kind = (string)objRow["Kind"],
                    Dimension = objRow["Dimension"] as string,
                    Name = (string)objRow["Name"],
                    Field = objRow["Field"] as string,
                    Function = objRow["Function"] as string,
                    Parts = ((objRow["Parts"] as string) ?? "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                });
            }
            DataTable objRows = objSet.Tables["Rows"];
            objSet.Tables.Remove(objRows);
            DataSource = objRows;
        }
    }
}
