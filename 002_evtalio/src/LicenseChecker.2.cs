namespace evtalio
{
    internal partial class LicenseChecker
    {
        /// <summary>
        /// Checks the signed licence file with the vendor's licence library: true when it holds a valid
        /// licence for the id (product, or product and edition).
        /// </summary>
        public bool CheckLocalLicense(string path, string id)
        {
            valid = pelrerel.Licensing.LicenseVerifier.Verify(path, id);
            logger.Debug("License " + path + ", id " + id + ": " + (valid ? "valid" : "not valid"));
            return valid;
        }
    }
}
