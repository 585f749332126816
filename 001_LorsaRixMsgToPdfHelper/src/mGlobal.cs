namespace LorsaRix.MsgToPdfHelper
{
    /// <summary>
    /// State that the forms and the workers of a program share.
    /// </summary>
    public class mGlobal
    {
        public static cSettings objGlobalSettings;

        /// <summary>
        /// The file that a single save writes.
        /// </summary>
        public static string strOutputEmailPdfFile = "";
    }
}
