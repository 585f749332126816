/*
 * Keeps one shared Computer object, created when the class is first used, whose file system the
 * preview uses.
 */
namespace LorsaRix.MsgToPdf.My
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
