namespace LorsaRix.OLAP.Manager
{
    public sealed class mVariables
    {
        /// <summary>
        /// The main window's layout, read at start and saved when it closes.
        /// </summary>
        public static LorsaRix.OLAP.Helper.cUISettings objUISettings = new LorsaRix.OLAP.Helper.cUISettings();
    }
}
