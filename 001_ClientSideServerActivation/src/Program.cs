/*
 * Reads named options from the command line and decides whether to reuse an existing user file or
 * generate one in a new temporary file. It then runs the Activator: CreateUserFile only when
 * generating, followed by ActivateOnline in every case.
 */
using System;
using System.IO;

namespace ClientSideServerActivation
{
    class Program
    {
  
        /// <summary>
        /// Returns the token after the first exact match of the name. The loop stops before the
        /// last token, so a name given last with no value, as in {"-E","key","-O"} for "-O", yields
        /// "" just like an absent option.
        /// </summary>
        private static string getParameterbyName(string[] args, string parametername_)
        {
            for(int i = 0; i < args.Length-1; i++)
            {
                if(parametername_ == args[i])
                {
                    return args[i + 1];
                }
            }
            return "";
        }
        static void Main(string[] args)
        {
            bool useExistingUserFile;

            string activatorexe = getParameterbyName(args, "-Exe");

            string userfirstname = getParameterbyName(args, "-UF");
            string userlastname = getParameterbyName(args, "-UL");
            string useremail = getParameterbyName(args, "-UE");


            string email = getParameterbyName(args, "-E");
            string institute = getParameterbyName(args, "-In");
            string address = getParameterbyName(args, "-A");
            string outputpath = getParameterbyName(args, "-O");

            string userfilepath= "";
            try
            {
                userfilepath = getParameterbyName(args, "-FP");
            }
            catch
            {
                System.Console.WriteLine("No fingerprint file path specified. Generating fingerprint.");
            }

            // An existing file named by -FP is sent as it is, and the external executable is not
            // run.
            if(userfilepath != "" && File.Exists(userfilepath))
            {
                useExistingUserFile = true;
            }
            else
            {
                // GetTempFileName creates an empty file and returns its path, which CreateUserFile
                // then passes to the executable as -O.
                userfilepath = Path.GetTempFileName();
                useExistingUserFile = false;
            }
   
            Activator activator = new Activator(activatorexe, userfirstname, userlastname, useremail, email, institute, address, outputpath, userfilepath);
            if(!useExistingUserFile)
            {
                activator.CreateUserFile();
            }
            activator.ActivateOnline();

        }
    }
}
