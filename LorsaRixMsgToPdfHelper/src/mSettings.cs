using System;
using iTextSharp.text;

namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// The paper sizes of the settings' lists, in their order: Letter, Tabloid, Ledger, Legal,
    /// Executive, A3, A4, A5, B4, B5, Note, 11x17, and last the choice to keep each attachment's
    /// own size.
    /// </summary>
    public class mSettings
    {
        private static readonly int[] arrWordPaperSizes = { 2, 23, 19, 4, 5, 6, 7, 9, 10, 11, 18, 1, 41 };
        private static readonly Rectangle[] arrPageSizes = { PageSize.Letter, PageSize.Tabloid, PageSize.Ledger, PageSize.Legal, PageSize.Executive, PageSize.A3, PageSize.A4, PageSize.A5, PageSize.B4, PageSize.B5, PageSize.Note, PageSize._11X17 };

        /// <summary>
        /// The list position of a word processor paper size code; Letter for an unknown code.
        /// </summary>
        public static int GetSelectedIndexFromPaperSize(int intPaperSize)
        {
            return Math.Max(0, Array.IndexOf(arrWordPaperSizes, intPaperSize));
        }

        public static int GetWordPaperSizeFromSelectedIndex(int intIndex)
        {
            return intIndex >= 0 && intIndex < arrWordPaperSizes.Length ? arrWordPaperSizes[intIndex] : mWordAutomation.wdPaperLetter;
        }

        /// <summary>
        /// The page of a paper size code in the orientation (1 landscape); Letter for the
        /// attachment's own size, which pages that have no size of their own take.
        /// </summary>
        public static Rectangle GetPageSize(int intPaperSize, int intOrientation)
        {
            int intIndex = GetSelectedIndexFromPaperSize(intPaperSize);
            Rectangle objPage = arrPageSizes[intIndex < arrPageSizes.Length ? intIndex : 0];
            return intOrientation == 1 ? objPage.Rotate() : objPage;
        }
    }
}
