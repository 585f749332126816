/*
 * Holds one MyComputer, created once with the class and returned by every read of Computer.
 */
namespace LorsaRix.EmlToMsg.My
{
    [global::Microsoft.VisualBasic.HideModuleName()]
    internal static class MyProject
    {
        private static readonly MyComputer m_Computer = new MyComputer();

        internal static MyComputer Computer
        {
            get { return m_Computer; }
        }
    }
}
