/*
 * Gives the helper library one shared computer object and one application object, each built once
 * when MyProject is first used and read through static getters.
 */
namespace LorsaRix.OLAP.Helper.My
{
    [global::Microsoft.VisualBasic.HideModuleName()]
    internal static class MyProject
    {
        private static readonly MyComputer m_Computer = new MyComputer();
        private static readonly MyApplication m_Application = new MyApplication();

        internal static MyComputer Computer
        {
            get { return m_Computer; }
        }

        internal static MyApplication Application
        {
            get { return m_Application; }
        }
    }
}
