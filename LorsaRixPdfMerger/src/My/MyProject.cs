/*
 * Gives the program one shared Microsoft.VisualBasic Computer object, created when the class is
 * first used. It also offers an image resource, blank, which returns a new 16 by 16 bitmap on
 * every read.
 */
namespace LorsaRix.PdfMerger.My
{
    [global::Microsoft.VisualBasic.HideModuleName()]
    internal static class MyProject
    {
        private static readonly global::Microsoft.VisualBasic.Devices.Computer m_Computer = new global::Microsoft.VisualBasic.Devices.Computer();

        internal static global::Microsoft.VisualBasic.Devices.Computer Computer
        {
            get { return m_Computer; }
        }
    }
}

namespace LorsaRix.PdfMerger.My.Resources
{
    /// <summary>
    /// The program's pictures: blank placeholders.
    /// </summary>
    internal static class files
    {
        internal static global::System.Drawing.Image blank
        {
            get { return new global::System.Drawing.Bitmap(16, 16); }
        }
    }
}
