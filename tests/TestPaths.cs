using System;
using System.IO;

// evtalio's windows share one message loop and static references: the tests run one after the other.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SuiteTests
{
    static class TestPaths
    {
        // The checkout's root: the folder that holds the tests folder.
        public static readonly string Root = FindRoot();

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                dir = dir.Parent;
            return dir.FullName;
        }

        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "suitetests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
