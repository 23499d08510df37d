// Stand-in for the vendor's licence library, which can't be had here. The real library reads a
// signed licence file (.lic), checks its signature against the vendor's certificate and tells whether
// it holds a valid licence for a product or edition id (e.g. "teltetor", "galralia_evaluation").
// This stand-in has no certificate and accepts no file: it refuses every licence. No key, file,
// setting or id lets a licence pass.
namespace pelrerel.Licensing
{
    public static class LicenseVerifier
    {
        /// <summary>
        /// Whether the licence file holds a valid licence for the id. Always false here.
        /// </summary>
        public static bool Verify(string licenseFilePath, string licenseId)
        {
            return false;
        }
    }
}
