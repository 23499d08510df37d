using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace evtalio
{
    /// <summary>
    /// Tells whether a file or folder lies where the user normally cannot write: below Program Files,
    /// or owned by the system. Both answer false for null, empty or unreadable paths.
    /// </summary>
    static class IOQueries
    {
        public static bool IsInProgramFiles(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return false;
            }
            try
            {
                string fullPath = Path.GetFullPath(path);
                foreach (Environment.SpecialFolder folder in new[] { Environment.SpecialFolder.ProgramFiles, Environment.SpecialFolder.ProgramFilesX86 })
                {
                    // empty where the system has no such folder (Linux, macOS)
                    string programFiles = Environment.GetFolderPath(folder);
                    if (programFiles == "")
                    {
                        continue;
                    }
                    programFiles = Path.GetFullPath(programFiles).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    if ((fullPath + Path.DirectorySeparatorChar).StartsWith(programFiles, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// On Windows: the owner is SYSTEM, the Administrators group or a service (TrustedInstaller).
        /// Elsewhere: the owner is root, and evtalio is not run by root.
        /// </summary>
        public static bool IsSystemOwned(string path)
        {
            if (string.IsNullOrWhiteSpace(path) || !(File.Exists(path) || Directory.Exists(path)))
            {
                return false;
            }
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    FileSystemSecurity security = Directory.Exists(path) ? (FileSystemSecurity)Directory.GetAccessControl(path, AccessControlSections.Owner)
                                                                         : File.GetAccessControl(path, AccessControlSections.Owner);
                    SecurityIdentifier owner = (SecurityIdentifier)security.GetOwner(typeof(SecurityIdentifier));
                    return owner.IsWellKnown(WellKnownSidType.LocalSystemSid)
                        || owner.IsWellKnown(WellKnownSidType.BuiltinAdministratorsSid)
                        || owner.Value.StartsWith("S-1-5-80-");
                }
                // Mono's own POSIX library (Mono.Posix) reads the owner under Unix; it is looked up at run time
                // because the .NET Framework reference assemblies don't have it.
                Type unixFileInfo = Type.GetType("Mono.Unix.UnixFileInfo, Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756");
                if (unixFileInfo == null)
                {
                    return false;
                }
                object info = Activator.CreateInstance(unixFileInfo, path);
                return Convert.ToInt64(unixFileInfo.GetProperty("OwnerUserId").GetValue(info, null)) == 0 && Environment.UserName != "root";
            }
            catch
            {
                return false;
            }
        }
    }
}
