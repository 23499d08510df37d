using System;
using System.IO;
using System.Reflection;

// evtalio's windows share one message loop and static references: the tests run one after the other.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SuiteTests
{
    static class TestPaths
    {
        // The checkout's root: the folder that holds the tests folder.
        public static readonly string Root = FindRoot();
        public static readonly string Stubs = Path.Combine(Root, "stubs");
        public static readonly string Simulator = Path.Combine(Stubs, "Simulator", "bin", "simulator");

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

        public static string Write(string folder, string name, string text)
        {
            string path = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        // Writes the file into a new folder of its own.
        public static string Write(string name, string text) => Write(NewFolder(), name, text);

        // Runs a console program's Main in this process and returns what it printed.
        public static string RunMain(Type program, string[] args)
        {
            var output = new StringWriter();
            var saved = Console.Out;
            Console.SetOut(output);
            try { program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args }); }
            finally { Console.SetOut(saved); }
            return output.ToString();
        }
    }
}
