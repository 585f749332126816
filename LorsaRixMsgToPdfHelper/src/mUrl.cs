/*
 * Three menu actions, each handing the same product address to mFileHandling.ExecuteShell.
 */
namespace LorsaRix.MsgToPdfHelper
{
    public class mUrl
    {
        public const string PRODUCT_URL = "http://www.lorsarix.com/";

        public static void ProductUrl()
        {
            mFileHandling.ExecuteShell(PRODUCT_URL);
        }

        /// <summary>
        /// Like PurchaseUrl below, this passes the same product address as ProductUrl.
        /// </summary>
        public static void KnowledgeBaseUrl()
        {
            mFileHandling.ExecuteShell(PRODUCT_URL);
        }

        public static void PurchaseUrl()
        {
            mFileHandling.ExecuteShell(PRODUCT_URL);
        }
    }
}
