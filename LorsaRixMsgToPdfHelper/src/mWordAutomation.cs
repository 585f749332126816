/*
 * Holds shared constants and small static helpers for turning mail files into PDF through Word
 * automation: Word export format codes, paper and margin limits in points, and file-name rules. A
 * mail file is tracked through an intermediate HTM whose name ends in a marker suffix.
 * IsOriginalMsgFile and IsOriginalEmlFile recognise that suffix, and GetMSGFileNameFromHTM and
 * GetEMLFileNameFromHTM map the HTM name back to a source name. The encode and decode pair swaps
 * spaces and pipes for bracket tokens, so a value can travel as one command parameter and be
 * restored. objWordApplication is a public static field that any caller can read or replace.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.MsgToPdfHelper
{
    [StandardModule]
    public partial class mWordAutomation
    {
        /// <summary>
        /// Each value is passed to Word as a save format code; wdFormatDocument has no explicit
        /// value, so it is 0.
        /// </summary>
        public enum typExportToFile
        {
            wdFormatDocument,
            wdFormatFilteredHTML = 10,
            wdFormatPDF = 17,
            wdFormatMHT = 9,
            wdFormatXPS = 18,
            wdFormatRTF = 6,
            wdFormatDocumentDefault = 16,
            wdFormatOpenDocumentText = 23
        }
        /// <summary>
        /// The three members take the implicit values 0, 1 and 2.
        /// </summary>
        public enum typHTMLBodyCopy
        {
            copyBOF,
            copyEOF,
            copyPlaceHolder
        }

        public const string CONST_PDF_TMP_EXTENSION = ".pdf.tmp";
        public const string CONST_PDF_EXTENSION = ".pdf";
        /// <summary>
        /// The two marker suffixes differ only in the character before ".htm", a dash for msg and
        /// an underscore for eml, and that character is what separates the two kinds of HTM.
        /// </summary>
        public const string CONST_MSG_EXTENSION = " -.htm";
        public const string CONST_EML_EXTENSION = " _.htm";

        // Paper sizes
        public const int wdPaperLetter = 2;
        private const int wdPaperTabloid = 23;
        private const int wdPaperLedger = 19;
        private const int wdPaperLegal = 4;
        private const int wdPaperExecutive = 5;
        private const int wdPaperA3 = 6;
        private const int wdPaperA4 = 7;
        private const int wdPaper11x17 = 1;

        // Orientation
        private const int wdOrientPortrait = 0;
        private const int wdOrientLandscape = 1;

        // Publish:
        public static object objWordApplication;
        public const string PDF_XPS_ADDON_SETUP_URL = "http://www.microsoft.com/downloads/details.aspx?familyid=4D951911-3E7E-4AE6-B059-A2E79ED87041&displaylang=en";
        /// <summary>
        /// All sizes here are in points, 72 to the inch, so the 72 margin is one inch and the half
        /// margin is half an inch.
        /// </summary>
        public const float CONST_POINTS_MAX_WIDTH = 1580f;
        public const float CONST_POINTS_MAX_HEIGHT = 1008f;
        private const float CONST_POINTS_MARGIN = 72f;
        private const float CONST_POINTS_MARGIN_HALF = 36f;
        private const float CONST_POINTS_MIN_WIDTH = 300f;
        private const float CONST_POINTS_MIN_HEIGHT = 300f;
        private const int CONST_PAPER_CUSTOM = 41;
        private const int CONST_PAPER_LEGAL = 4;

        /// <summary>
        /// Takes no argument and always returns the PDF extension.
        /// </summary>
        public static string GetExtensionFromFormatIndex()
        {
            string functionReturnValue = "";
            functionReturnValue = CONST_PDF_EXTENSION;
            return functionReturnValue;
        }

        //Get parent folder from Child folder path. For e.g. input 'C:\Output\HTM\xhtml'; output 'C:\Output\HTM\'
        public static string GetParentFolderFromChildFolderPath(string strFolderPath)
        {
            // Clear unwanted back slash at end
            string strNewPath = mFileHandling.fncClearEndSlash(strFolderPath);
            int charLocation;
            // InStrRev is 1-based, so the position counts the separator itself and Left keeps it;
            // Max picks whichever kind of slash comes last.
            charLocation = System.Math.Max(Strings.InStrRev(strNewPath, @"\"), Strings.InStrRev(strNewPath, "/"));
            // Cuts the original, untrimmed path rather than strNewPath, so the index only lines up
            // when the trim removed nothing past that point. Example: 'C:\Output\HTM\xhtml\' trims
            // to 'C:\Output\HTM\xhtml', the last slash is at position 14, and Left gives
            // 'C:\Output\HTM\'. A slash separates as a backslash does. With no separator at all
            // InStrRev returns 0 and the result is empty.
            string parentFolderPath = Strings.Left(strFolderPath, charLocation);
            return parentFolderPath;
        }

        //Encode friendly string to replace space and pipe
        public static string EncodeFriendlyCommandParameter(string strParameter)
        {
            // Replace space
            string strEncodedString = Strings.Replace(strParameter, " ", "[WS]");

            // Replace | (Pipe)
            strEncodedString = Strings.Replace(strEncodedString, @"|", "[PB]");
            // For example "a b|c" becomes "a[WS]b[PB]c", which holds no space for a command line
            // to split on.
            return strEncodedString;
        }

        //Decode friendly string to replace back space and pipe
        public static string DecodeFriendlyCommandParameter(string strEncodedString)
        {
            // Replace space
            string strDecodedString = Strings.Replace(strEncodedString, "[WS]", " ");

            // Replace | (Pipe)
            strDecodedString = Strings.Replace(strDecodedString, "[PB]", @"|");
            // Reverses EncodeFriendlyCommandParameter, so "a[WS]b[PB]c" turns back into "a b|c".
            return strDecodedString;
        }

        public static bool IsOriginalMsgFile(string strFile)
        {
            var returnVal = false;
            // LCase only feeds the length, so the tail comparison is case-sensitive: "Mail -.htm"
            // matches but "Mail -.HTM" does not.
            if (CONST_MSG_EXTENSION == Strings.Right(strFile, Strings.Len(Strings.LCase(CONST_MSG_EXTENSION))))
            {
                returnVal = true;
            }

            return returnVal;
        }

        public static string GetMSGFileNameFromHTM(string strFile)
        {
            string fileName = "";
            // Replace removes every occurrence of the suffix, not only a trailing one, and then
            // appends ".msg", so "Mail -.htm" becomes "Mail.msg".
            fileName = Strings.Replace(strFile, CONST_MSG_EXTENSION, "") + ".msg";
            return fileName;
        }

        public static string GetEMLFileNameFromHTM(string strFile)
        {
            string fileName = "";
            // As with the msg case, "Mail _.htm" becomes "Mail.eml".
            fileName = Strings.Replace(strFile, CONST_EML_EXTENSION, "") + ".eml";
            return fileName;
        }

        public static bool IsOriginalEmlFile(string strFile)
        {
            var returnVal = false;
            // Matching is case-sensitive here too, because LCase only sets the length of the tail.
            if (CONST_EML_EXTENSION == Strings.Right(strFile, Strings.Len(Strings.LCase(CONST_EML_EXTENSION))))
            {
                returnVal = true;
            }

            return returnVal;
        }

        public static bool IsMsgFile(string strFile)
        {
            string extension = mFileHandling.GetExtensionNameWithoutDotFromFileName(strFile);
            // Both sides are lowered, so "MSG" and "Msg" also match; the extension arrives without
            // its dot.
            if (Strings.LCase(extension) == Strings.LCase("msg"))
            {
                return true;
            }

            return false;
        }

        public static bool IsZipFile(string strFile)
        {
            string extension = mFileHandling.GetExtensionNameWithoutDotFromFileName(strFile);
            // Both sides are lowered before comparing, so ".ZIP" counts as a zip file.
            if (Strings.LCase(extension) == Strings.LCase("zip"))
            {
                return true;
            }

            return false;
        }

        public static bool IsEmlFile(string strFile)
        {
            string extension = mFileHandling.GetExtensionNameWithoutDotFromFileName(strFile);
            // Both sides are lowered before comparing, so "EML" and "Eml" also count.
            if (Strings.LCase(extension) == Strings.LCase("eml"))
            {
                return true;
            }

            return false;
        }
    }
}
