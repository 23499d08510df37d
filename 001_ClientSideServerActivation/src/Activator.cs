/*
 * Generates a user file by running an external executable, sends that file's text to a server on
 * TCP port 8001, and turns the XML reply into license files. The constructor stores every setting
 * once, and both public methods read those fields. CreateUserFile passes the user fields as quoted
 * command-line options and waits for the executable to exit. ActivateOnline then reads the file at
 * the same userfilepath, so it should run afterwards. From the reply, each License element inside
 * a Success Answer is base64-decoded and written as name.lic under outputpath.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Xml;

namespace ClientSideServerActivation
{
    class Activator
    {
        /// <summary>
        /// Set only by the constructor; email is also printed as the used license key when no
        /// license arrives.
        /// </summary>
        private string activatorexe = "";
        private string userfirstname = "";
        private string userlastname = "";
        private string useremail = "";
        private string email = "";
        private string institute = "";
        private string address = "";
        private string userfilepath = "";
        private string outputpath = "";
  
        public Activator(string activatorexe_, string userfirstname_,string userlastname_,string useremail_, string email_, string institute_, string address_, string outputpath_, string userfilepath_)
        {
            activatorexe = activatorexe_;
            userlastname = userlastname_;
            userfirstname = userfirstname_;
            useremail = useremail_;
            email = email_;
            institute = institute_;
            address = address_;
            outputpath = outputpath_;
            userfilepath = userfilepath_;
        }

        /// <summary>
        /// Builds one argument using the Windows command-line rules for quotes and backslashes, so
        /// the executable receives each value unchanged even when it has spaces, quotes or a
        /// trailing backslash; null is treated as empty.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (value == null)
            {
                value = "";
            }
            StringBuilder quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char ch in value)
            {
                // Backslashes are only counted here, because how many to emit depends on the
                // character that follows them.
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (ch == '"')
                {
                    // Before a quote, each backslash is doubled and one more escapes the quote:
                    // a\"b becomes "a\\\"b".
                    quoted.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    // Backslashes before any other character are literal, so C:\x stays as C:\x
                    // inside the quotes.
                    quoted.Append('\\', backslashes);
                }
                backslashes = 0;
                quoted.Append(ch);
            }
            // Trailing backslashes are doubled so the closing quote is not escaped: C:\dir\
            // becomes "C:\dir\\".
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }

        /// <summary>
        /// Passes userfilepath as the -O option, which is the same path ReadUserString reads later;
        /// address and outputpath are not passed.
        /// </summary>
        public void CreateUserFile()
        {
            string arguments = "";
            arguments += "-O ";
            arguments += QuoteArgument(userfilepath); 
            arguments += " -UF ";
            arguments += QuoteArgument(userfirstname);
            arguments += " -UL ";
            arguments += QuoteArgument(userlastname);
            arguments += " -UE ";
            arguments += QuoteArgument(useremail);
            arguments += " -E ";  
            arguments += QuoteArgument(email);
            arguments +=" -In ";
            arguments += QuoteArgument(institute);

            Process process = new Process();
            process.StartInfo.FileName = activatorexe;
            process.StartInfo.Arguments = arguments;
            process.Start();
            // Blocks until the executable exits, so the user file is complete before
            // ActivateOnline reads it.
            process.WaitForExit();
        }

        /// <summary>
        /// A missing user file yields an empty string, and that empty string is what gets
        /// transmitted.
        /// </summary>
        private string ReadUserString()
        {
            if(!File.Exists(userfilepath))
            {
                return "";
            }
            else
            {
                return System.IO.File.ReadAllText(userfilepath);
            }
        }

        /// <summary>
        /// Appending "/" makes the base end in a separator, so folder "lic" does not match
        /// "lic2/a.lic". GetFullPath resolves "..", so with folder C:/lic the file C:/lic/../a.lic
        /// becomes C:\a.lic and is rejected. The comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string folder, string file)
        {
            string basePath = Path.GetFullPath(folder + "/");
            string fullPath = Path.GetFullPath(file);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Throws FormatException on invalid base64; in ActivateOnline that lands in the outer
        /// catch and stops reading further licenses.
        /// </summary>
        private static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        public void ActivateOnline()
        {
            string answer = "";
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> licenses = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();

            string additionalInfo = "";
            // Progress marker printed on any exception: "0" means failure before the socket
            // closed, "010" starts the parsing stage, each "1" marks a passed nested check, and
            // "2", "3" and "4" mark loop steps. A success path with one license and no extra text
            // ends as 01011111111234.
            string debug = "0";
            try
            {              
                TcpClient tcp = new TcpClient();

                //prints the time
                Console.WriteLine(DateTime.Now.ToString() + Environment.NewLine + "Connecting...");

                try
                {
                    // On failure execution continues, and the later GetStream call on the
                    // unconnected client throws, which the outer catch reports.
                    tcp.Connect(address, 8001);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Cannot connect on port 8001 to " + address.ToString() + "." + Environment.NewLine +
                        "Please use 'Activate offline' and send the generated fingerprint.txt file to support@vendor.example. ");
                    string errorResult = e.ToString().Trim();
                    if(errorResult != "")
                    {
                        Console.WriteLine("Please also attach a screenshot of the following error message: " + Environment.NewLine + errorResult);

                    }
                }
                Console.WriteLine("Successfully connected." + Environment.NewLine);

                string usermessage = ReadUserString(); 
             

                var network = tcp.GetStream();
                // ASCII encoding turns any non-ASCII character of the user file into '?'.
                byte[] outdata = new ASCIIEncoding().GetBytes(usermessage);

                Console.WriteLine("Trying to transmit the following data: " + Environment.NewLine + usermessage);
                network.Write(outdata, 0, outdata.Length);
                Console.WriteLine("Successfully transmitted." + Environment.NewLine);

                Console.WriteLine("Receiving answer..... ");
                byte[] indata = new byte[20000];

                // A single Read returns whatever has arrived so far, at most 20000 bytes. Each
                // byte becomes one char through Convert.ToChar.
                int read = network.Read(indata, 0, 20000);
                if (read > 0)
                {
                    for (int i = 0; i < read; i++)
                    {
                        answer += System.Convert.ToChar(indata[i]).ToString();
                    }
                }
                else
                {
                    Console.WriteLine("Answer is empty");
                }
             
                tcp.Close();
                
                debug = "010";
                // Text after the last '>' is kept as additional info, and the answer is cut to run
                // from the first '<' to the last '>'. For example, <Answer Result="Success"/>OK
                // gives additionalInfo "OK" and leaves only the XML. A reply ending in '>' is left
                // uncut.
                int cutb_ = answer.IndexOf('<');
                int cute_ = answer.LastIndexOf('>');
                if (answer.Length - cute_ - 1 > 0)
                {
                   additionalInfo = answer.Substring(cute_+1);
                   debug += additionalInfo;
                   answer = answer.Substring(cutb_, cute_ - cutb_ + 1); //answer without additional Info
                }


                // Contains("Answer") already implies a non-empty answer.
                if (answer.Contains("Answer") && answer.Length > 0)
                {
                    debug += "1";
                    XmlTextReader reader = new XmlTextReader(new System.IO.StringReader(answer));
                    debug += "1";
                    if (reader.Read())
                    {
                        debug += "1";
                        if (reader.ReadToFollowing("Answer"))
                        {
                            debug += "1";
                            // Only the exact value "Success" leads on to reading licenses; any
                            // other result ends with no license.
                            string resulttype = reader.GetAttribute("Result");
                            if (resulttype.Length > 0)
                            {
                                debug += "1";
                                if (resulttype == "Success")
                                {
                                    debug += "1";
                                    if (reader.ReadToFollowing("Licenses"))
                                    {
                                        debug += "1";
                                        bool more = reader.ReadToFollowing("License");
                                        debug += "1";
                                        while (more)
                                        {
                                            debug += "2";
                                            string licensename = reader.GetAttribute("Name");
                                            // ReadString takes the License element's text content.
                                            // Elements with empty content are skipped without an
                                            // entry.
                                            string modelstring = reader.ReadString();
                                            if (modelstring.Length > 0)
                                            {
                                                string licensestring = Base64Decode(modelstring);

                                                Console.WriteLine("Received " + licensename);
                                                licenses.Add(
                                                    new System.Collections.Generic.KeyValuePair<string, string>(licensename, licensestring)
                                                );
                                                debug += "3";
                                            }
                                            // Moves on to the next License element anywhere later
                                            // in the document, until none remain.
                                            more = reader.ReadToFollowing("License");
                                            debug += "4";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Debug Info: Please send us a screenshot. Returned value: " + debug + Environment.NewLine + answer + Environment.NewLine + "Error stack: " + e.StackTrace);
            }
 
            // Licenses collected before an exception are still reported and written below.
            if (licenses.Count > 0)
            {
                System.Console.WriteLine("Following licenses successfully received: " + licenses.Count.ToString() + Environment.NewLine);
                if(additionalInfo.Trim()!= "")
                {
                    Console.WriteLine("Additional Info (debug): " + additionalInfo);
                }
            }
            else
            {
                Console.WriteLine("No License could be received!" + Environment.NewLine +
                           "Used License Key: " + email + Environment.NewLine +
                           Environment.NewLine +
                           "Info: " + answer
                           );
            }

            for (int i=0; i < licenses.Count; i++)
            {
                // Each file is named after the license's Name attribute. The IsInsideFolder check
                // keeps a name such as ../x from writing outside outputpath.
                string out_file = outputpath + "/" + licenses[i].Key + ".lic";
                try
                {
                    if (IsInsideFolder(outputpath, out_file))
                    {
                        System.IO.File.WriteAllText(out_file, licenses[i].Value);
                    }
                    else
                    {
                        Console.WriteLine("Invalid license name: " + licenses[i].Key);
                        // Skips printing the path for a rejected name.
                        continue;
                    }
                }
                catch(Exception e)
                {
                    // A failed write is printed and the loop continues with the next license.
                    Console.WriteLine(e.ToString());
                }

                System.Console.WriteLine(out_file);
            }
 
        }

    }

}
