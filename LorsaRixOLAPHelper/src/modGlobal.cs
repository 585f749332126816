namespace LorsaRix.OLAP.Helper
{
    public sealed class modGlobal
    {
        /// <summary>
        /// Starts another program of the family from the application folder, e.g.
        /// "LorsaRix.OLAP.Client", with its arguments.
        /// </summary>
        public static void subExecute(string strApplication, string strArguments)
        {
            System.Diagnostics.Process.Start(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, strApplication + ".exe"), strArguments);
        }
    }
}
