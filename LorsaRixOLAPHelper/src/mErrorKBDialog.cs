/*
 * Holds one address constant, which GotoKBSite opens through ExecuteShell.
 */
namespace LorsaRix.OLAP.Helper
{

    public sealed class mErrorKBDialog
    {
        public const string KB_469 = "http://www.lorsarix.com/";
    }

}
