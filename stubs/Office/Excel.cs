// Stand-in for Microsoft Excel's automation objects, as the helpers use them: open a workbook,
// export it as PDF, close it, quit.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Office
{
    [ComVisible(true)]
    [ProgId("Excel.Application")]
    public class ExcelApplication
    {
        public ExcelWorkbooks Workbooks = new ExcelWorkbooks();

        public void Quit()
        {
        }
    }

    public class ExcelWorkbooks
    {
        public ExcelWorkbook Open(string Filename)
        {
            return new ExcelWorkbook(Filename);
        }
    }

    public class ExcelWorkbook
    {
        public const int xlTypePDF = 0;
        private readonly string strPath;

        internal ExcelWorkbook(string strFileName)
        {
            if (!File.Exists(strFileName))
            {
                throw new FileNotFoundException("Excel cannot find the workbook.", strFileName);
            }
            strPath = strFileName;
        }

        /// <summary>
        /// Writes the workbook's sheets as tables into a PDF of landscape Letter pages.
        /// </summary>
        public void ExportAsFixedFormat(int Type, string Filename)
        {
            if (Type != xlTypePDF)
            {
                throw new NotSupportedException("Only the PDF format (0) is supported.");
            }
            OfficeDocument.SavePdf(OfficeDocument.ReadAsHtml(strPath), Path.GetDirectoryName(strPath), Filename, 792, 612);
        }

        public void Close(object SaveChanges = null)
        {
        }
    }
}
