/*
 * Downloads two text feeds over HTTPS and turns them into dialogs. CheckForUpdateAsync reads the
 * version feed and pulls the current development and stable release cells out of comma-separated
 * lines that carry markup. It offers the download page when the stable version is newer than the
 * given local version. CheckForAlertAsync reads the news feed, keeps only entries whose leading
 * key is absent from the saved list of seen alerts, and records those keys when the user ticks the
 * checkbox. GetOnlineStreamAsync returns the string "ERROR" instead of throwing, and both checks
 * test for it, while the fields versionsOfInterest, stableRelease and newDates carry parser
 * results to the dialogs and persist across calls on one instance.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;

namespace evtalio
{
    /// <summary>
    /// Checks the update and news feeds (addresses from the settings UpdateUrl and AlertUrl) and offers
    /// the download page (DownloadUrl); results are kept in fields between calls.
    /// </summary>
    public class AutoUpdate
    {
        /// <summary>
        /// Text listing the development and stable versions that the update dialog shows;
        /// IsUpdateAvailable sets it.
        /// </summary>
        private string versionsOfInterest = "";
        private string stableRelease;
        /// <summary>
        /// Comma-terminated alert keys that AnyNews found unseen; they are appended to the saved
        /// seen list only when the user ticks the checkbox, and the field is never cleared, so
        /// repeated calls on one instance keep adding keys.
        /// </summary>
        private string newDates = "";
        private readonly char[] linesep = new char[] { '\n' };
        private readonly char[] clmsep = new char[] { ',' };
        private readonly char[] datesep = new char[] { ':' };
        private readonly string updateUri = Properties.Settings.Default.UpdateUrl;
        private readonly string alertUri = Properties.Settings.Default.AlertUrl;

        public async Task CheckForUpdateAsync(string versionNumber)
        {
            // Only the version number is compared: an informational suffix such as "+commit" is dropped.
            versionNumber = versionNumber.Split('+', ' ')[0];
            var onlineStream = await GetOnlineStreamAsync(updateUri);

            // A failed download yields exactly "ERROR"; this test is case-sensitive, unlike the
            // one in CheckForAlertAsync.
            if (onlineStream.Contains("ERROR"))
            {
                MessageBox.Show("No online connection could be established. Please check manually for possible updates of the pelrerel software.",
                "Check for Updates", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!(string.IsNullOrEmpty(onlineStream)) && this.IsUpdateAvailable(versionNumber, onlineStream))
            {
                if (MessageBox.Show(string.Concat("There exists a newer version of pelrerel: ", Environment.NewLine, this.versionsOfInterest, Environment.NewLine, "(Your current version is: ", versionNumber, ")", Environment.NewLine, Environment.NewLine, "We recommend to download the newest stable version ", this.stableRelease, " from www.pelrerel.com.", Environment.NewLine, "Do you want to access the website now?"), "Update available", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    OptionsForm.MainFormReference.CallHelp(Properties.Settings.Default.DownloadUrl);
                }
            }
        }

        public async Task CheckForAlertAsync()
        {
            var onlineStream = await GetOnlineStreamAsync(alertUri);

            // Blank text, or "ERROR" in any letter case, means there is nothing to show.
            if (onlineStream.Trim() != "" && !onlineStream.ToUpper().Contains("ERROR"))
            {
                var news = AnyNews(onlineStream);
                if (news != "") //Show News Dialog
                {
                    MessageForm f = new MessageForm("Latest News for the pelrerel Community", news, true);
                    f.ShowDialog();
                    // Keys are recorded only when the box is ticked, so news shown without it
                    // appears again at the next check.
                    if (f.DontShowCheckBox.Checked)
                    {
                        Properties.Settings.Default.ListOfSeenAlerts += newDates;
                        Properties.Settings.Default.Save();
                    }
                }
            }
        }
            //Get News that have not been seen
            private string AnyNews(string _alert)
        {
            // The first line of the feed is skipped. A line containing ':' starts an entry keyed
            // by the text before its first colon, and following lines without a colon belong to
            // that entry. Example: with seen list "A1," and lines "head", "A1: old", "more", "B2:
            // new", "detail", the A1 entry and "more" are skipped, news becomes "B2: new" and
            // "detail", each followed by a newline, and newDates gains "B2,".
            string[] onlineVersionInfo = _alert.Split(linesep, StringSplitOptions.RemoveEmptyEntries);
            string[] alertLine;
            string news = "";

            if (onlineVersionInfo.Length > 1)
            {
                bool dateReached = false;

                for (int i = 1; i < onlineVersionInfo.Length; i++)
                {
                    if (onlineVersionInfo[i].Contains(':')) //only if a date exists in the string
                    {
                        alertLine = onlineVersionInfo[i].Split(datesep, StringSplitOptions.RemoveEmptyEntries);
                        if (!Properties.Settings.Default.ListOfSeenAlerts.Contains(alertLine[0].Trim()))
                        {
                            dateReached = true;
                            newDates += alertLine[0].Trim() + ",";
                            // Puts an extra newline between consecutive new entries.
                            if (news != "")
                                news += Environment.NewLine;
                        }
                        else dateReached = false;
                    }
                    
                    if (dateReached)
                        news += onlineVersionInfo[i] + Environment.NewLine;
                }
            }
            return news;
        }
        //Check Version number online 
        private bool IsUpdateAvailable(string _versionNumber, string _onlineVersion)
        {
            // Stays false whenever the comparison cannot finish, and the catch below returns this
            // same value for any exception while parsing.
            bool isAvailable = false;

            try
            {
                //Split in lines
                var lines = _onlineVersion.Split(linesep, StringSplitOptions.RemoveEmptyEntries);
                //search for current development version and for current stable version
                foreach (var item in lines)
                {
                    // Lines are matched case-insensitively, and their columns are a label, a
                    // version cell and one more cell, each cell wrapped in markup that RemoveHash
                    // strips. A matching line with fewer than three columns throws and ends the
                    // check as false.
                    if (item.ToUpper().Contains("CURRENT DEVELOPMENT"))
                    {
                        var cold2 = item.Split(clmsep, StringSplitOptions.RemoveEmptyEntries); //Split in colums
                        // Overwrites text left from an earlier call, while the stable line below
                        // appends to it.
                        this.versionsOfInterest = Environment.NewLine + cold2[0].Trim() + ": " + RemoveHash(cold2[1].Trim()) + ", " + RemoveHash(cold2[2].Trim()) + Environment.NewLine;
                    }
                    if (item.ToUpper().Contains("CURRENT STABLE"))
                    {
                        string[] cold = item.Split(clmsep, StringSplitOptions.RemoveEmptyEntries); //Split in colums
                        this.stableRelease = RemoveHash(cold[1].Trim());
                        this.versionsOfInterest = versionsOfInterest + Environment.NewLine + cold[0].Trim() + ": " + this.stableRelease + ", " + RemoveHash(cold[2].Trim()) + Environment.NewLine;
                        // Stops at the first stable line, so a development line after it is
                        // ignored.
                        break;
                    }
                }

                // stableRelease is a field, so a value from an earlier call still counts here if
                // this feed has no stable line.
                if (!String.IsNullOrEmpty(this.stableRelease))
                {
                    var localversion = _versionNumber.Split(new[] { '.' });
                    var releaseversion = this.stableRelease.Split(new[] { '.' });
                    int k = 0;
                    int result = 0;

                    // Parts are compared left to right as integers. Example: local 3.1.6 against
                    // 3.1.7 gives equal, equal, then 6 < 7, so an update is available; local 3.2
                    // against 3.1.7 stops at 2 > 1 with false. A local version with more parts
                    // than the release indexes past the release array and throws into the catch.
                    foreach (var item in localversion)
                    {
                        if (!String.IsNullOrEmpty(releaseversion[k]) && int.TryParse(releaseversion[k], out int l))
                        {
                            // A non-numeric local part parses as 0.
                            int.TryParse(item, out int n);
                            result = n.CompareTo(l);
                            if (result == 0)
                            {
                                ++k;
                                continue;
                            }
                            else if (result < 0)
                            {
                                isAvailable = true;
                                break;
                            }
                            else //local higher than release
                            {
                                isAvailable = false;
                                break;
                            }
                        }
                        else
                        {
                            // A non-numeric release part is skipped, the result is reset to false,
                            // and comparison moves on to the next part.
                            isAvailable = false;
                            ++k;
                        }
                    }
                }
                return isAvailable;
            }
            catch
            {
                return isAvailable;
            }
        }

        private string RemoveHash(string hashValue)
        {
            if (hashValue == "")
            {
                return "";
            }
            else
            {
                //remove formating commands
                var i1 = hashValue.IndexOf('>') + 1;
                var i2 = hashValue.LastIndexOf('<');
                // Keeps the text between the first '>' and the last '<'. For "<b>3.1.7</b>", i1 is
                // 3 and i2 is 8, which gives the five characters 3.1.7. Without a '>', the text
                // starts at index 0; without a '<', the length is negative and Substring throws.
                return hashValue.Substring(i1, i2 - i1); //get text, like "3.1.7"
            }
        }

        private async Task<string> GetOnlineStreamAsync(string website)
        {
            // Returned unchanged when any step throws, so callers check for this marker instead of
            // catching exceptions.
            var ret = "ERROR";
            try
            {
                // Both ServicePointManager settings apply to the whole process, not just this
                // request.
                ServicePointManager.ServerCertificateValidationCallback += ValidateRemoteCertificate;
                // TLS 1.2 for https addresses
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // Don't use "using var" here as it would also dispose / close Stream
                // hence, StreamReader cannot read anything anymore later on
                using (HttpClient webClient = new HttpClient())
                {
                    Stream strm = await webClient.GetStreamAsync(website);
                    using (StreamReader sr = new StreamReader(strm))
                    {
                        ret = await sr.ReadToEndAsync();
                        // The text is returned only after a further two-second wait.
                        await Task.Delay(2000);
                        return ret;
}
                }
            }
            catch
            {
                return ret;
            }
        }

        /// <summary>
        /// Validates Server Certificate
        /// </summary>
        /// <param name="sender">HttpClient calling method</param>
        /// <param name="cert">Remote Server certficate</param>
        /// <param name="chain">Remote Server Certificate Chain</param>
        /// <param name="error">Policy Errors that governs if certificate can be trusted</param>
        /// <returns></returns>
        private static bool ValidateRemoteCertificate(object sender,
                                                     System.Security.Cryptography.X509Certificates.X509Certificate cert,
                                                     System.Security.Cryptography.X509Certificates.X509Chain chain,
                                                     System.Net.Security.SslPolicyErrors error)
        {
            // Accepts a certificate only when the platform reported no policy errors; otherwise it
            // writes the subject and errors to the console and rejects it, so the request fails.
            if (error == System.Net.Security.SslPolicyErrors.None)
            {
                return true;
            }

            Console.WriteLine("X509Certificate [{0}] Policy Error: '{1}'",
                cert.Subject,
                error.ToString());

            return false;
        }
    }
}
