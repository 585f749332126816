// Stand-in for the LorsaRix licence server, which cannot be reached here.
// It answers every activation request with a refusal: no key is valid.
namespace LorsaRix.Licensing
{
    public static class LicenseServer
    {
        /// <summary>
        /// Asks the server whether the key registers the product for that e-mail address: always refused.
        /// </summary>
        public static bool ActivateLicense(string strProductCode, string strEmail, string strLicenseKey)
        {
            return false;
        }
    }
}
