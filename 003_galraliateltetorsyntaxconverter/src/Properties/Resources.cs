using System.IO;

namespace galralia_teltetor_syntax_converter.Properties
{
    /// <summary>
    /// The converter's resources. The built-in conversion template is the file
    /// Properties/nn3nnp_conversion_template.txt, embedded in the assembly under that name. It keeps
    /// CRLF line ends (see .gitattributes beside it) because ImportFromnn3 splits it on "\r\n".
    /// </summary>
    internal static class Resources
    {
        internal static string nn3nnp_conversion_template
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("nn3nnp_conversion_template.txt"))
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
