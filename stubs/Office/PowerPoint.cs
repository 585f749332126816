// Stand-in for Microsoft PowerPoint's automation objects, as the helpers use them: open a
// presentation, save it as PDF (format 32), close it, quit.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Office
{
    [ComVisible(true)]
    [ProgId("PowerPoint.Application")]
    public class PowerPointApplication
    {
        public PowerPointPresentations Presentations = new PowerPointPresentations();

        public void Quit()
        {
        }
    }

    public class PowerPointPresentations
    {
        public PowerPointPresentation Open(string FileName)
        {
            return new PowerPointPresentation(FileName);
        }
    }

    public class PowerPointPresentation
    {
        public const int ppSaveAsPDF = 32;
        private readonly string strPath;

        internal PowerPointPresentation(string strFileName)
        {
            if (!File.Exists(strFileName))
            {
                throw new FileNotFoundException("PowerPoint cannot find the presentation.", strFileName);
            }
            strPath = strFileName;
        }

        /// <summary>
        /// Writes the slides' text into a PDF of 4:3 slide pages.
        /// </summary>
        public void SaveAs(string FileName, int FileFormat)
        {
            if (FileFormat != ppSaveAsPDF)
            {
                throw new NotSupportedException("Only saving as PDF (32) is supported.");
            }
            OfficeDocument.SavePdf(OfficeDocument.ReadAsHtml(strPath), Path.GetDirectoryName(strPath), FileName, 720, 540);
        }

        public void Close()
        {
        }
    }
}
