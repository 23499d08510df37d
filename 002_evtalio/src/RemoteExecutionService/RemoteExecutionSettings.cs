/*
 * Wraps the application's settings behind IRemoteExecutionSettings. Getters return
 * Settings.Default values, and setters assign and save at once so the change persists without a
 * separate save call. The installation path is derived from the configured status executable's
 * path.
 */
using System;
using System.IO;
using evtalio.Properties;

namespace evtalio.RemoteExecutionService
{
    /// <summary>
    /// encapsulates all configuration values from app.config file
    /// </summary>
    public class RemoteExecutionSettings : IRemoteExecutionSettings
    {
        public RemoteExecutionSettings()
        {
        }

        public bool getRemoteServiceEmergencySwitchOff()
        {
            return evtalio.Properties.Settings.Default.CondorEmergencySwitchOff;
        }


        /// <summary>
        /// Save writes all current settings values, not only this one.
        /// </summary>
        public void setRemoteServiceEmergencySwitchOff(bool value)
        {
            evtalio.Properties.Settings.Default.CondorEmergencySwitchOff = value;
            evtalio.Properties.Settings.Default.Save();
        }

        public int getRemoteServiceDefaultMaxExe()
        {
            return evtalio.Properties.Settings.Default.CondorDefaultMaxExe;
        }

        public void setRemoteServiceDefaultMaxExe(int value)
        {
            evtalio.Properties.Settings.Default.CondorDefaultMaxExe = value;
            evtalio.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Cuts the path at the last platform directory separator: with '/' as the separator,
        /// a/b/tool becomes a/b. The setting must contain that separator. Without it, LastIndexOf
        /// gives -1 and Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public String getRemoteServiceInstallationPath()
        {
            String condourStatusExecutable = evtalio.Properties.Settings.Default.CondorStatusExecutable;
            int beginExecutableName = condourStatusExecutable.LastIndexOf(Path.DirectorySeparatorChar);
            return condourStatusExecutable.Substring(0, beginExecutableName);
        }

        public int getRemoteServiceRequestCPU()
        {
            return evtalio.Properties.Settings.Default.CondorRequestCPU;
        }

        public String getPropertySimOutput()
        {
            return evtalio.Properties.Settings.Default.SimOutput;
        }

        public Boolean getPropertyDebugOutput()
        {
            return evtalio.Properties.Settings.Default.DebugOutput;
        }

        public String getRemoteServiceSubmitParams()
        {
            return evtalio.Properties.Settings.Default.CondorSubmitParams;
        }

        public RemoteServicePoolOS getRemoteServicePoolOSTarget()
        {
            return evtalio.Properties.Settings.Default.CondorPoolOSTarget;
        }
    }
}
