/*
 * Runs a user-chosen Python post-processing script on a selected simulation file and shows its
 * output in a message box. The launcher program from the PythonShell setting is started with all
 * streams redirected, and one command line is written to its standard input and then closed. On
 * Unix /bin/sh is started instead, and the configured Python is put in front of the command. Both
 * output streams are read to the end before the result is shown.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace evtalio
{
    class PostprocessingPython
    {
        string pythonExe = global::evtalio.Properties.Settings.Default.PythonShell;
        
        public PostprocessingPython()
        {
        }

        public void RunPostprocessing(string pythonScriptPath, string pathSimFolder, string pathSimFile)
        {
            string pythonScriptFolder = Path.GetDirectoryName(pythonScriptPath);

            string pythonScriptName = Path.GetFileName(pythonScriptPath);

            // Each value is preceded by a quoted label, and each label gives its own position,
            // counting the script path as 1; so the script finds its values at positions 3, 5, 7
            // and, when present, 9.
            string argument = "\"" + pythonScriptPath + "\"";
            argument += " \"Argument 2, path to Python folder:\"";
            // The trailing separator is followed by a space because a backslash directly before a
            // closing quote would escape the quote.
            argument += " \"" + pythonScriptFolder + Path.DirectorySeparatorChar + " " + "\"";
            argument += " \"Argument 4, path to selected simulation file:\"";
            argument += " \"" + pathSimFile + "\"";
            argument += " \"Argument 6, path to simulation folder:\"";
            argument += " \"" + pathSimFolder + Path.DirectorySeparatorChar + " " + "\"";

            // The Paraview pair is added only when the configured file exists, so the script gets
            // either eight or ten positions.
            if (File.Exists(global::evtalio.Properties.Settings.Default.ParaviewPath))
            {
                argument += " \"Argument 8, path to paraview executable if specified:\"";
                argument += " \"" + global::evtalio.Properties.Settings.Default.ParaviewPath + "\"";
            }

            // Unix has no cmd that runs a .py file by its association: there /bin/sh reads the
            // line, with the configured Python in front of the script.
            bool unix = Environment.OSVersion.Platform == PlatformID.Unix;
            if (unix)
                argument = "\"" + pythonExe + "\" " + argument;

            try
            {
                // Redirecting the streams requires UseShellExecute to be false.
                ProcessStartInfo procInfo = new ProcessStartInfo()
                {
                    // Capture the output
                    RedirectStandardOutput = true,
                    RedirectStandardInput = true,
                    RedirectStandardError = true,
                    UseShellExecute = false,
                    FileName = unix ? "/bin/sh" : pythonExe,
                    CreateNoWindow = true
                };

                var process = new Process();
                process.StartInfo = procInfo;
                if (process.Start())
                {
                    using (StreamWriter standardInput = process.StandardInput)
                    {
                        if (standardInput.BaseStream.CanWrite)
                        {
                            // Start the python script:
                            standardInput.WriteLine(argument);
                        }

                        // Closing standard input ends the input, so the started program can run
                        // the line and exit; otherwise the reads below would keep waiting.
                        standardInput.Close();
                    }
                }

                // Standard output is read asynchronously while standard error is read here, so
                // that neither pipe can fill up and stall the child.
                var outputTask = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEnd();
                var result = outputTask.Result;
                // The prefix is added only when standard error has non-whitespace text.
                if (!(error.Trim() == ""))
                {
                    error = "Error: " + error;
                }

                System.Windows.Forms.MessageBox.Show("Function call finished." + Environment.NewLine + "Selected simulation file: " + pathSimFile + Environment.NewLine + Environment.NewLine + "Selected Python script: " + pythonScriptPath + Environment.NewLine + Environment.NewLine + "Output: "  + Environment.NewLine + result + Environment.NewLine + error, "Calling Python script");
            }
            catch (Exception e)
            {
                // Failures from starting the process or reading its streams land here and are
                // shown with the full exception text.
                System.Windows.Forms.MessageBox.Show("Execution of postprocessing failed" + Environment.NewLine + e, "Error", System.Windows.Forms.MessageBoxButtons.OK);
            }
    
        }
    }
}
