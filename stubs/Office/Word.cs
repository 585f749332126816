// Stand-in for Microsoft Word's automation objects, as the helpers use them: open a document,
// set its page size, save it as PDF (format 17), close it, quit.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Office
{
    [ComVisible(true)]
    [ProgId("Word.Application")]
    public class WordApplication
    {
        public bool Visible;
        public WordDocuments Documents = new WordDocuments();

        public void Quit(object SaveChanges = null)
        {
        }
    }

    public class WordDocuments
    {
        public WordDocument Open(string FileName)
        {
            return new WordDocument(FileName);
        }
    }

    public class WordPageSetup
    {
        /// <summary>
        /// The page in points; Letter until set.
        /// </summary>
        public float PageWidth = 612;
        public float PageHeight = 792;
    }

    public class WordDocument
    {
        public const int wdFormatPDF = 17;
        private readonly string strPath;
        public WordPageSetup PageSetup = new WordPageSetup();

        internal WordDocument(string strFileName)
        {
            if (!File.Exists(strFileName))
            {
                throw new FileNotFoundException("Word cannot find the document.", strFileName);
            }
            strPath = strFileName;
        }

        public void SaveAs(string FileName, object FileFormat)
        {
            if (Convert.ToInt32(FileFormat) != wdFormatPDF)
            {
                throw new NotSupportedException("Only saving as PDF (17) is supported.");
            }
            OfficeDocument.SavePdf(OfficeDocument.ReadAsHtml(strPath), Path.GetDirectoryName(strPath), FileName, PageSetup.PageWidth, PageSetup.PageHeight);
        }

        public void Close(object SaveChanges = null)
        {
        }
    }
}
