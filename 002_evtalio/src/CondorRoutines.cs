/*
 * Runs HTCondor command-line tools and writes HTCondor submit description files. RunExe launches
 * every tool. getCondorQuery and ForceStopJob build their command lines from executable paths in
 * application settings, passing IDs and attribute names through QuoteArgument. getCondorQuery then
 * reduces the captured output to one attribute value with ProcessReturnString. WriteCondorJob does
 * not use the launcher: it picks the executable, transferred files, arguments and environment by
 * input file type and writes a .sub file to the temporary folder.
 */
using System;
using System.Linq;
using System.IO;
using System.Diagnostics;


namespace evtalio
{
    public class CondorRoutines
    {
        /// <summary>
        /// Starts the program without a shell or window, then blocks in ReadToEnd until the child
        /// closes its standard output, so the result holds everything it printed; standard error is
        /// not captured. When Start returns false the result is an empty string, the same as for a
        /// program that printed nothing.
        /// </summary>
        public static string RunExe(string exepath_, string arguments_)
        {
            Process p = new Process();
            ProcessStartInfo info = new ProcessStartInfo(exepath_, arguments_);
            info.RedirectStandardOutput = true;
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
             p.StartInfo = info;
            if (p.Start() == true)
            {
                StreamReader reader = p.StandardOutput;
                string str =  reader.ReadToEnd();
                return str;
            }
            return "";
        }

        /// <summary>
        /// Strips every double quote and any trailing backslashes before wrapping the value in
        /// quotes, because a backslash just before the closing quote would escape it under Windows
        /// argument parsing; for example a"b\ becomes "ab". Null or empty input yields an empty
        /// string, so the argument drops out.
        /// </summary>
        private static string QuoteArgument(string value_)
        {
            if (string.IsNullOrEmpty(value_))
            {
                return "";
            }
            return "\"" + value_.Replace("\"", "").TrimEnd('\\') + "\"";
        }

        /// <summary>
        /// The attribute is quoted and passed along with -long and -format "%s". The output is
        /// parsed for that attribute, and an empty string comes back when no line carries it.
        /// </summary>
        public static string getCondorQuery (string ID, string attribute)
        {
             string str = RunExe(evtalio.Properties.Settings.Default.CondorQueryExecutable, " " + QuoteArgument(ID) +" -long -format \"%s\" " + QuoteArgument(attribute));
             return ProcessReturnString(str, attribute);     
        }

        /// <summary>
        /// Returns the remove tool's standard output as raw text, without parsing.
        /// </summary>
        public static string ForceStopJob(string ID)
        {
            string str = RunExe(evtalio.Properties.Settings.Default.CondorRemoveExecutable, " " + QuoteArgument(ID));
            return str;
        }

        
        /// <summary>
        /// Returns the text after the first '=' on the first line that contains attribute_
        /// anywhere, trimmed, which also drops the \r left by splitting CRLF output on '\n'; for
        /// example "JobStatus = 2\r" gives "2". Matching is by substring, so a longer name
        /// containing attribute_ can match first. Lines without '=' are skipped, text after a
        /// second '=' is dropped, and no match gives an empty string.
        /// </summary>
        public static string ProcessReturnString (string str_, string attribute_)
        {
            string[] strings = str_.Split('\n');
            if (strings != null)
            {
                for (int i = 0; i < strings.Length; i++)
                {
                    if (strings[i].Contains(attribute_))
                    {
                        string[] splitedstrings = strings[i].Split('=');
                        if (splitedstrings != null && splitedstrings.Length > 1)
                        {
                            return splitedstrings[1].Trim();
                        }
                    }
                }
            }
            return "";
        }



        public static void WriteCondorJob(string CondorInputfile, InputFileType nextVersion)
        {
            string filenamewithoutext = Path.GetFileNameWithoutExtension(CondorInputfile);
            string licenselocation = evtalio.Properties.Settings.Default.LicenseFilenn3;
            string executable = "";
            string transferinputfile1 = "";
            string transferinputfile2 = "";
            string transferinputfile3 = "";

            string transferinputfile = "";
            string arguments = "";
            string environment = "";
            string initialdir = evtalio.Properties.Settings.Default.SimOutput;
            
            // For MSB, galralia and teltetor, the transferred files are the input file,
            // libiomp5md.dll beside the executable, the executable's grandparent directory and the
            // license file. QCL sends the input file and the executable's directory with \.
            // appended, and no license. An unhandled type leaves these fields empty but still
            // writes the file.
            switch (nextVersion)
            {
                case InputFileType.MSB:
                     executable = evtalio.Properties.Settings.Default.MSBExecutable;
                     transferinputfile1 = System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.MSBExecutable) + "\\libiomp5md.dll";
                     transferinputfile2 = System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.MSBExecutable));
                     transferinputfile =  CondorInputfile + "," + transferinputfile1 + "," + transferinputfile2 + "," + licenselocation;
                     // Example: an input of C:\jobs\run1.xml gives the quoted argument -inputfile
                     // run1.xml.
                     arguments = " \"-inputfile " + filenamewithoutext + ".xml\" ";
                     environment = " \"PELREREL=./\" ";
                    break;
                case InputFileType.QCL:
                     executable = evtalio.Properties.Settings.Default.QCLExecutable;
                     transferinputfile1 = System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.QCLExecutable);
                     transferinputfile = CondorInputfile + "," + transferinputfile1 +"\\.";
                     arguments = " " + filenamewithoutext + ".xml THz_QCL_condor_test";
                     environment = " \"PELREREL=./\" ";
                    break;
                case InputFileType.galralia:
                     executable = evtalio.Properties.Settings.Default.nn3Executable;
                     transferinputfile1 = System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.nn3Executable) + "\\libiomp5md.dll";
                     transferinputfile2 = System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.nn3Executable));
                     transferinputfile = CondorInputfile + "," + transferinputfile1 + "," + transferinputfile2 + "," + licenselocation;
                     arguments = " \"-inputfile " + filenamewithoutext + ".in \" ";
                     environment = " \"PELREREL=./\" ";
                    break;
                case InputFileType.teltetor:
                     executable = evtalio.Properties.Settings.Default.teltetorExecutable;
                     transferinputfile1 = System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.teltetorExecutable) + "\\libiomp5md.dll";
                     transferinputfile2 = System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.teltetorExecutable));
                     transferinputfile = CondorInputfile + "," + transferinputfile1 + "," +  transferinputfile2 + "," + licenselocation;
                     arguments = " \" " + filenamewithoutext + ".in \" ";
                     environment = " \"PELREREL=.\" ";
                    break;


            }

            // Output names reuse the base name: run1.condor.log, run1.log, run1_error.txt and run1
            // as the output transferred back on exit. Any earlier run1.sub in the temp folder is
            // overwritten.
            string filename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), filenamewithoutext + ".sub");
            // Any exception while creating or writing the file is swallowed, so the caller gets no
            // sign of failure.
            try
            {
                System.IO.StreamWriter stream = new System.IO.StreamWriter(filename);
                stream.Write("# submit pelrerel-job \n executable = " + executable + "\n arguments = " + arguments
                        + " \n initialdir = " + initialdir + "\n \n transfer_input_files = " +  transferinputfile + "\n environment = " + environment + "\n log = " + filenamewithoutext + ".condor.log \n Output = " + filenamewithoutext + ".log \n Error = " + filenamewithoutext + "_error.txt \n should_transfer_files = YES \n transfer_output_files = " + filenamewithoutext + "\n when_to_transfer_output = ON_EXIT \n queue \n");
                stream.Close();
                
 
            }
            catch
            {
            }



        }

    }
}
