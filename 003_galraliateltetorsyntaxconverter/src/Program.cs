/*
 * Command-line entry point that reads a galralia text file, converts it through InputFile_galralia
 * and InputFile_teltetor, and writes the teltetor result into a chosen directory. Arguments are
 * scanned as flag and value pairs: the input file and output directory are required, and the
 * conversion template path is optional and stays an empty string when not given. The input is read
 * as ASCII and split into non-empty lines. FromText parses those lines, ImportFromnn3 converts the
 * result, and ToText produces the output text. Any exception during reading, conversion or writing
 * is reported on the console and ends the run without the success message.
 */
using System;
using System.Text;
using System.IO;

namespace galralia_teltetor_syntax_converter
{
    internal class Program
    {
        static void Main(string[] args)
        {
            // galralia and teltetor files write their numbers with a decimal point, whatever the machine's language.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            // An empty string marks an argument as not given, which the check after parsing relies
            // on.
            string inputPath = "";
            string outputPath = "";
            string outputFile = "";
            string outputPathWithFile = "";
            string conversionXmlPath = "";

            // Read cmd line arguments
            if (args.Length > 0)
                for (int c=0; c<args.Length; c++)
                {
                    // Flags match case-insensitively, and c is advanced past the consumed value so
                    // that value is never read as a flag; a flag with no following value is
                    // ignored.
                    if (args[c].ToLower() == "--outputdirectory")
                    {
                        if (c + 1 < args.Length && args[c + 1] != null)
                        {
                            outputPath = args[c + 1];
                            c++;
                        }
                    }
                    else if (args[c].ToLower() == "--galralia-file")
                    {
                        if (c + 1 < args.Length && args[c + 1] != null)
                        {
                            inputPath = args[c + 1];
                            c++;
                        }
                    }
                    else if (args[c].ToLower() == "--conversion-template" && c + 1 < args.Length && args[c + 1] != null)
                    {
                        conversionXmlPath = args[c + 1];
                        c++;
                    }
                }

            // A repeated flag overwrites its earlier value, so the last occurrence wins.
            if (args.Length == 0 || inputPath == "" || outputPath == "")
            {
                Console.WriteLine("Error: Arguments not specified.");
                Console.WriteLine("Use the following syntax:");
                Console.WriteLine("galralia-teltetor_syntax_converter.exe --outputdirectory <folderpath> --galralia-file <galralia input file path> [--conversion-template <optional conversion template to replace default one>]");
                return;
            }

            // Splitting on both characters with RemoveEmptyEntries handles LF and CRLF endings
            // alike, but also drops blank lines, so FromText never receives empty rows.
            char[] fileSeparators = new char[] { '\r', '\n' };

            InputFile_galralia input_galralia = new InputFile_galralia();
            InputFile_teltetor input_teltetor = new InputFile_teltetor();

            try
            {
                if (!File.Exists(inputPath))
                {
                    Console.WriteLine("Error: Input file does not exist: " + inputPath);
                    return;
                }

                // Output name keeps the input's extension and appends "_teltetor" to the base name,
                // e.g. "model.galralia" becomes "model_teltetor.galralia", so the input is never overwritten when
                // both share a folder.
                outputFile = Path.GetFileNameWithoutExtension(inputPath) + "_teltetor" + Path.GetExtension(inputPath);
                outputPathWithFile = Path.Combine(outputPath, outputFile);

                // Read galralia
                var sr = new StreamReader(File.Open(inputPath, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete), Encoding.ASCII);
                string[] input_galralia_rows;
                try
                {
                    input_galralia_rows = sr.ReadToEnd().Split(fileSeparators, StringSplitOptions.RemoveEmptyEntries);
                }
                finally
                {
                    // The reader is closed even if reading throws; the outer catch then reports
                    // the failure.
                    sr.Close();
                }

                // Convert to object
                input_galralia.FromText(input_galralia_rows);
                // Convert to teltetor
                input_teltetor.ImportFromnn3(input_galralia, conversionXmlPath);
                // Convert back to text and save
                var f = File.Create(outputPathWithFile);
                var outputFs = new StreamWriter(f);
                outputFs.Write(input_teltetor.ToText());
                outputFs.Close();
                f.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: Cannot convert input file.");
                Console.WriteLine(e.Message);
                return;
            }

            // Reached only on success, since every failure path returns earlier.
            Console.WriteLine("Converted input file saved to: " + outputPathWithFile);

            return;
        }
    }
}
