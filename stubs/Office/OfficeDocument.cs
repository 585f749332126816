// Stand-in for what the Office applications do when they export a document as PDF: the
// document's content, as HTML, is written into a PDF with iTextSharp's HTML parser. HTML files
// keep their text, paragraphs, tables and the images the parser reads; RTF is turned into HTML;
// Office Open XML documents, CSV and other files give their text.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;

namespace Office
{
    internal static class OfficeDocument
    {
        /// <summary>
        /// The document's content as HTML.
        /// </summary>
        internal static string ReadAsHtml(string strPath)
        {
            switch (Path.GetExtension(strPath).ToLowerInvariant())
            {
                case ".htm":
                case ".html":
                    return File.ReadAllText(strPath);
                case ".rtf":
                    return RtfPipe.Rtf.ToHtml(File.ReadAllText(strPath));
                case ".docx":
                    return OpenXmlParagraphs(strPath, "word/document.xml", "p", "t");
                case ".pptx":
                    return OpenXmlParagraphs(strPath, "ppt/slides/", "p", "t");
                case ".xlsx":
                    return WorkbookTables(strPath);
                case ".csv":
                    return "<table border=\"1\">" + string.Concat(File.ReadAllLines(strPath).Select(l => Row(l.Split(',')))) + "</table>";
                default:
                    return "<p>" + WebUtility.HtmlEncode(File.ReadAllText(strPath)).Replace("\r\n", "\n").Replace("\n", "<br>") + "</p>";
            }
        }

        private static string Row(string[] arrCells)
        {
            return "<tr>" + string.Concat(arrCells.Select(c => "<td>" + WebUtility.HtmlEncode(c) + "</td>")) + "</tr>";
        }

        /// <summary>
        /// The text of the paragraphs of the parts under the path, a paragraph each.
        /// </summary>
        private static string OpenXmlParagraphs(string strPath, string strPart, string strParagraph, string strText)
        {
            StringBuilder objHtml = new StringBuilder();
            using (ZipArchive objZip = ZipFile.OpenRead(strPath))
            {
                foreach (ZipArchiveEntry objEntry in objZip.Entries.Where(e => e.FullName.StartsWith(strPart) && e.FullName.EndsWith(".xml")).OrderBy(e => e.FullName.Length).ThenBy(e => e.FullName))
                {
                    XDocument objXml = XDocument.Load(objEntry.Open());
                    foreach (XElement objParagraph in objXml.Descendants().Where(e => e.Name.LocalName == strParagraph))
                    {
                        objHtml.Append("<p>" + WebUtility.HtmlEncode(string.Concat(objParagraph.Descendants().Where(e => e.Name.LocalName == strText).Select(e => e.Value))) + "</p>");
                    }
                }
            }
            return objHtml.ToString();
        }

        /// <summary>
        /// Each worksheet as a table of its cells' values.
        /// </summary>
        private static string WorkbookTables(string strPath)
        {
            StringBuilder objHtml = new StringBuilder();
            using (ZipArchive objZip = ZipFile.OpenRead(strPath))
            {
                ZipArchiveEntry objStrings = objZip.GetEntry("xl/sharedStrings.xml");
                string[] arrStrings = objStrings == null ? new string[0] : XDocument.Load(objStrings.Open()).Descendants().Where(e => e.Name.LocalName == "si").Select(e => string.Concat(e.Descendants().Where(t => t.Name.LocalName == "t").Select(t => t.Value))).ToArray();
                foreach (ZipArchiveEntry objSheet in objZip.Entries.Where(e => e.FullName.StartsWith("xl/worksheets/") && e.FullName.EndsWith(".xml")).OrderBy(e => e.FullName))
                {
                    objHtml.Append("<table border=\"1\">");
                    foreach (XElement objRow in XDocument.Load(objSheet.Open()).Descendants().Where(e => e.Name.LocalName == "row"))
                    {
                        objHtml.Append(Row(objRow.Elements().Where(e => e.Name.LocalName == "c").Select(c =>
                        {
                            string strValue = string.Concat(c.Descendants().Where(v => v.Name.LocalName == "v" || v.Name.LocalName == "t").Select(v => v.Value));
                            return (string)c.Attribute("t") == "s" ? arrStrings[int.Parse(strValue)] : strValue;
                        }).ToArray()));
                    }
                    objHtml.Append("</table>");
                }
            }
            return objHtml.ToString();
        }

        private static bool IsReadableImage(string strFile)
        {
            try
            {
                return File.Exists(strFile) && Image.GetInstance(strFile) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the HTML into a PDF with pages of the size in points. HTML the parser cannot read
        /// is written as its text.
        /// </summary>
        internal static void SavePdf(string strHtml, string strFolder, string strPdf, float sngWidth, float sngHeight)
        {
            string strBody = Regex.Replace(strHtml, @"<!--.*?-->|<head[\s>].*?</head>|<style.*?</style>|<script.*?</script>|<!DOCTYPE[^>]*>|<\?xml[^>]*>|</?\w+:\w+[^>]*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // Images are read from files: a relative address is looked for in the folder, and an
            // image that is not there, or not readable, is left out.
            strBody = Regex.Replace(strBody, @"<img\b[^>]*?\bsrc\s*=\s*[""']?([^""'\s>]+)[""']?[^>]*>", m =>
            {
                string strFile = Uri.TryCreate(m.Groups[1].Value, UriKind.Absolute, out Uri objUri) && objUri.IsFile ? objUri.LocalPath : Path.Combine(strFolder, m.Groups[1].Value.Replace('\\', '/'));
                return IsReadableImage(strFile) ? m.Value.Replace(m.Groups[1].Value, strFile.Replace('\\', '/')) : "";
            }, RegexOptions.IgnoreCase);
            using (FileStream objOut = File.Create(strPdf))
            {
                Document objDocument = new Document(new Rectangle(sngWidth, sngHeight), 36, 36, 36, 36);
                PdfWriter.GetInstance(objDocument, objOut);
                objDocument.Open();
                System.util.NullValueDictionary<string, object> objProperties = new System.util.NullValueDictionary<string, object>();
                try
                {
                    // Headings in points, as a word processor shows them.
                    StyleSheet objStyles = new StyleSheet();
                    int[] arrHeadingSizes = { 24, 18, 14, 12, 10, 8 };
                    for (int intLevel = 1; intLevel <= 6; intLevel++)
                    {
                        objStyles.LoadTagStyle("h" + intLevel, "size", arrHeadingSizes[intLevel - 1] + "pt");
                    }
                    foreach (IElement objElement in HtmlWorker.ParseToList(new StringReader(strBody), objStyles, objProperties))
                    {
                        objDocument.Add(objElement);
                    }
                }
                catch (Exception)
                {
                    objDocument.Add(new Paragraph(WebUtility.HtmlDecode(Regex.Replace(strBody, "<[^>]+>", " "))));
                }
                objDocument.Add(new Chunk(""));
                objDocument.Close();
            }
        }
    }
}
