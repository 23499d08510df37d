/*
 * Classifies a license file by its path, its name and CheckLocalLicense checks against a list of
 * license IDs. It can also relocate a file whose path has non-ASCII characters. PreCheckLicPath
 * returns the path to use, either the original or the moved copy, and GetAndCheckLicenseVersion
 * maps a path to a LicenseFileType value.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace evtalio
{
    internal partial class LicenseChecker
    {
        private bool valid;
        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Eight display labels, ranging from no license to professional license.
        /// </summary>
        public static string[] LicenseFileTypeDisplay = new string[] { "No license or invalid license",
            "Unverified license",
            "Free version license",
            "Evaluation license",
            "Deprecated license type",
            "Standard license",
            "Educational license",
            "Professional license",
            };

        /// <summary>
        /// Returns "" when the path is null or the file is missing, and the same path when it is
        /// pure ASCII or the user cancels. Otherwise it returns the new path of a copy placed in a
        /// fixed folder under the path's root, such as C:\ for a file on drive C.
        /// </summary>
        public string PreCheckLicPath(string licPath)
        {
            if (licPath == null || !File.Exists(licPath))
            {
                return "";
            }
            
            if (!ContainsUnicodeCharacter(licPath))
            {
                return licPath;
            }
            string pathTo = "";
            pathTo = Path.Combine(Path.GetPathRoot(licPath), "pelrerelLicense");
            //Move lic file
            if(MessageBox.Show("The path to the license file, \"" + licPath + "\", contains non-ASCII characters which will cause the license check to fail." + Environment.NewLine
                + "License will be moved to the directory: " + pathTo + @"\", "License path contains non-ASCII characters", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                if (!Directory.Exists(pathTo))//If dir does not exist create
                {
                    Directory.CreateDirectory(pathTo);
                }

                pathTo = Path.Combine(pathTo, Path.GetFileName(licPath));

                
                try
                {
                    // Overwrites any file of the same name already in the target folder.
                    File.Copy(licPath, pathTo, true);
                }
                catch
                {
                    MessageBox.Show("Copying license file failed. Please copy it manually to a path with only contains Ascii characters.", "Operation failed", MessageBoxButtons.OK);
                }

                // The original is deleted only when a file exists at the target, and a failed
                // delete still returns the new path with both files left in place. If copying
                // failed and nothing is there, the original path is returned.
                if (File.Exists(pathTo))
                {
                    try
                    {
                        File.Delete(licPath);
                    }
                    catch { }
                    return pathTo;
                }
            }
            return licPath;
        }

        public bool ContainsUnicodeCharacter(string input)
        {
            // Any character above 127 lies outside ASCII; an empty string gives false.
            return input.Any(c => c > 127);
        }

        /// <summary>
        /// Checks run in a fixed order and the first match wins: a missing file, a file named
        /// license_free.lic in any letter case, any name containing ".txt", then CheckLocalLicense
        /// with the standard, evaluation, educational and professional IDs. Standard and evaluation
        /// each try two IDs.
        /// </summary>
        public LicenseFileType GetAndCheckLicenseVersion(string licPath, 
            string standardLicID, 
            string evalLicID = "eval", 
            string eduLicID = "edu", 
            string profLicID = "prof", 
            string standardLicID2 = "stan2",
            string evalLicID2 = "eval2")
        {
            try
            {
                if (licPath == null || licPath.Trim() == "" || !File.Exists(licPath))
                {
                    return LicenseFileType.none;
                }
                else if (Path.GetFileName(licPath).ToLower().Equals(@"license_free.lic"))
                {
                    return LicenseFileType.freeTest;
                }
                else if (Path.GetFileName(licPath).Contains(".txt"))
                {
                    return LicenseFileType.oldtxt;
                }
                else if (CheckLocalLicense(licPath, standardLicID) || CheckLocalLicense(licPath, standardLicID2))
                {
                    return LicenseFileType.standard;
                }
                else if (CheckLocalLicense(licPath, evalLicID) || CheckLocalLicense(licPath, evalLicID2))
                {
                    return LicenseFileType.evaluation;
                }
                else if (CheckLocalLicense(licPath, eduLicID))
                {
                    return LicenseFileType.education;
                }
                else if (CheckLocalLicense(licPath, profLicID))
                {
                    return LicenseFileType.professional;
                }
                else
                {
                    return LicenseFileType.none;
                }
            }
            catch
            {
                // Any exception during the checks, including one from CheckLocalLicense, gives
                // unverified rather than none.
                return LicenseFileType.unverified;
            }
        }
    }
}
