/*
 * Holds one MyComputer instance, created once and shared through the Computer property.
 */
namespace LorsaRix.PstToPdf.My
{
    internal static partial class MyProject
    {
        private static readonly MyComputer m_Computer = new MyComputer();

        internal static MyComputer Computer
        {
            get { return m_Computer; }
        }
    }
}
