/*
 * Runs the licence activator's Main in-process against a server on port 8001, then checks the text
 * it returns and the .lic files it writes. In one test a Python server stub refuses the request.
 * In the other, AnswerOnce answers a single connection with a success answer that holds three
 * base64 licences, and one of their names points outside the output folder. AnswerOnce binds the
 * port before RunActivator is called, so the activator always finds a listener.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace SuiteTests
{
    // The activator always talks to port 8001, so these tests share one class and run one after the other.
    [Collection("Console")]
    public class ActivatorTests
    {
        /// <summary>
        /// A null userFile becomes an empty argument, so the activator still gets the flag. The
        /// entry point is looked up in the assembly that holds ClientSideServerActivation.Activator
        /// and run through TestPaths.RunMain.
        /// </summary>
        static string RunActivator(string outputFolder, string userFile = null)
        {
            var args = new[] { "-Exe", Path.Combine(TestPaths.Stubs, "LicenseActivator", "pelrerelLicenseActivator"),
                "-UF", "Ada", "-UL", "Lovelace", "-UE", "ada@example.org", "-E", "KEY-1", "-In", "Uni",
                "-A", "127.0.0.1", "-O", outputFolder, "-FP", userFile ?? "" };
            return TestPaths.RunMain(typeof(ClientSideServerActivation.Activator).Assembly.GetType("ClientSideServerActivation.Program"), args);
        }

        // Answers one connection on 8001 with the given text and returns what the client sent.
        static Task<string> AnswerOnce(string answer)
        {
            // The listener is started before the task is returned, so the port is already open
            // when the caller then runs the activator.
            var listener = new TcpListener(IPAddress.Loopback, 8001);
            listener.Start();
            return Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var buffer = new byte[65536];
                    int read = client.GetStream().Read(buffer, 0, buffer.Length);
                    var bytes = Encoding.ASCII.GetBytes(answer);
                    client.GetStream().Write(bytes, 0, bytes.Length);
                    // Stopping after the one answer frees 8001 for the next test in the
                    // collection.
                    listener.Stop();
                    return Encoding.ASCII.GetString(buffer, 0, read);
                }
            });
        }

        /// <summary>
        /// The text is UTF-8 encoded and then base64 encoded, so "licence one" goes inside the
        /// element as bGljZW5jZSBvbmU=; the test then expects the decoded text back in the .lic
        /// file.
        /// </summary>
        static string License(string name, string text) =>
            "<License Name=\"" + name + "\">" + Convert.ToBase64String(Encoding.UTF8.GetBytes(text)) + "</License>";

        [Fact]
        public void RefusingServerGivesNoLicence()
        {
            string folder = TestPaths.NewFolder();
            // The server stub runs as its own process; the finally block kills it and waits, so
            // port 8001 is free again even when an assertion fails.
            var server = Process.Start(new ProcessStartInfo("python3",
                "\"" + Path.Combine(TestPaths.Stubs, "LicenseServer", "license_server.py") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // ReadLine blocks until the server prints its first line, so the activator cannot
                // connect before anything listens.
                server.StandardOutput.ReadLine(); // listening
                string output = RunActivator(folder);
                Assert.Contains("Fingerprint=", output);   // the user file the activator wrote was sent
                Assert.Contains("No License could be received!", output);
                Assert.Contains("No registered user", output);
                Assert.Empty(Directory.GetFiles(folder, "*.lic"));
            }
            finally { server.Kill(); server.WaitForExit(); }
        }

        [Fact]
        public async Task SuccessWritesEachLicenceAndRefusesNamesOutsideTheFolder()
        {
            string folder = TestPaths.NewFolder();
            string userFile = Path.Combine(folder, "user.txt");
            File.WriteAllText(userFile, "existing user file");
            // The answer is queued before the activator runs; the third licence, "../escaped",
            // would land one folder up if its name were used as a path.
            var sent = AnswerOnce("<?xml version=\"1.0\"?><Answer Result=\"Success\"><Licenses>" +
                License("teltetor", "licence one") + License("galralia", "licence two") +
                License("../escaped", "outside") + "</Licenses></Answer>");
            string output = RunActivator(folder, userFile);

            // Awaiting the task gives the bytes the activator sent, which must be the given user
            // file's text unchanged.
            Assert.Equal("existing user file", await sent);
            Assert.Equal("licence one", File.ReadAllText(Path.Combine(folder, "teltetor.lic")));
            Assert.Equal("licence two", File.ReadAllText(Path.Combine(folder, "galralia.lic")));
            Assert.Contains("Invalid license name: ../escaped", output);
            // escaped.lic is looked for in the parent of the output folder, where "../escaped"
            // would have put it.
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(folder), "escaped.lic")));
        }
    }
}
