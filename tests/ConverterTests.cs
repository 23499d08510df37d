/*
 * Tests the syntax converter in two ways. End to end, it runs Program.Main and checks both the
 * console text and the file it writes. Directly, it uses InputFile_galralia, whose FromText parse
 * fills the Keywords, Values, Comment and MarkedForDeletion lists that its getters read by index.
 * The end-to-end tests write the shared SmallGalraliaFile into a fresh folder, and the converter
 * saves its result beside it as small_teltetor.in. Reading values through the getters marks their
 * lines as converted. The lines of $unknown-section, which nothing reads, come back in the output
 * as "# not converted" comments.
 */
using System;
using System.IO;
using System.Linq;
using galralia_teltetor_syntax_converter;
using Xunit;

namespace SuiteTests
{
    // Program.Main writes to the console, so these tests redirect Console.Out and run one after the other.
    [Collection("Console")]
    public class ConverterTests
    {
        /// <summary>
        /// Holds a macro (%width) used by the grid and a region, ! comments before and after
        /// values, and one section the converter has no rule for. The not-converted listing
        /// therefore has exactly two lines to show.
        /// </summary>
        static readonly string[] SmallGalraliaFile =
        {
            "! small test structure",
            "%width = 10.0d0   ! well width",
            "$global-parameters",
            " lattice-temperature = 77.0d0   ! Kelvin",
            "$end_global-parameters",
            "$simulation-dimension",
            " dimension = 1",
            " orientation = 1 0 0",
            "$end_simulation-dimension",
            "$domain-coordinates",
            " crystal-type = zincblende  pseudomorphic-on = GaAs",
            " hkl-x-direction-zb = 0 0 1   hkl-y-direction-zb = 1 0 0",
            "$end_domain-coordinates",
            "$simulation-flow-control",
            " flow-scheme = 0",
            "$end_simulation-flow-control",
            "$grid-specification",
            " x-grid-lines = 0d0 %width",
            " x-nodes = 9",
            "$end_grid-specification",
            "$regions",
            " region-number = 1  base-geometry = line  region-priority = 1",
            " x-coordinates = 0d0 %width",
            "$end_regions",
            "$region-cluster",
            " cluster-number = 1  region-numbers = 1",
            "$end_region-cluster",
            "$material",
            " material-number = 1  material-name = GaAs  cluster-numbers = 1",
            "$end_material",
            "$impurity-parameters",
            " impurity-number = 1  impurity-type = n-type  number-of-energy-levels = 1",
            " energy-levels-relative = -0.005d0  degeneracy-of-energy-levels = 2",
            "$end_impurity-parameters",
            "$doping-function",
            " doping-function-number = 1  impurity-number = 1  doping-concentration = 0.5d0",
            " only-region = 0d0 5d0",
            "$end_doping-function",
            "$poisson-boundary-conditions",
            " poisson-cluster-number = 1  region-cluster-number = 1  boundary-condition-type = ohmic  applied-voltage = 0.1d0",
            "$end_poisson-boundary-conditions",
            "$unknown-section",
            " mystery-key = 42",
            "$end_unknown-section",
        };

        /// <summary>
        /// Program is looked up by name in the converter's assembly and its Main is run with args;
        /// the returned text is checked for the console messages.
        /// </summary>
        static string RunConverter(params string[] args) =>
            TestPaths.RunMain(typeof(InputFile_galralia).Assembly.GetType("galralia_teltetor_syntax_converter.Program"), args);

        /// <summary>
        /// Parses the lines in memory, with no file and no Program, so the parser and getters can
        /// be checked alone.
        /// </summary>
        static InputFile_galralia Galralia(params string[] lines)
        {
            var galralia = new InputFile_galralia();
            galralia.FromText(lines);
            return galralia;
        }

        [Fact]
        public void JobConvertsKnownKeysAndListsTheRestAsNotConverted()
        {
            string folder = TestPaths.NewFolder();
            string input = Path.Combine(folder, "small.in");
            File.WriteAllLines(input, SmallGalraliaFile);

            // Both required arguments are given; the output is named after the input's base name
            // with a _teltetor suffix and goes to --outputdirectory.
            string output = RunConverter("--outputdirectory", folder, "--galralia-file", input);

            string converted = Path.Combine(folder, "small_teltetor.in");
            Assert.Contains("Converted input file saved to: " + converted, output);
            string[] lines = File.ReadAllLines(converted);
            // The leading ! comment becomes a # comment on the output's first line.
            Assert.Equal("# small test structure", lines[0]);
            Assert.Contains(lines, l => l.StartsWith("$width") && l.Contains("10.0e0"));   // the macro, in front of the body
            Assert.Contains("   simulate1D{}", lines);
            Assert.Contains("   temperature = 77.0 # Kelvin", lines);
            Assert.Contains("   substrate{ name = \"GaAs\" }", lines);
            Assert.Contains("      x_hkl = [0, 0, 1]", lines);
            Assert.Contains("      line{ pos = 10.0 spacing = 1.0 }", lines);               // grid line given by the macro
            Assert.Contains("         x = [0, $width]", lines);                               // region
            Assert.Contains("         name = \"GaAs\"", lines);                               // its material
            Assert.Contains("      contact { name = contact1 }", lines);
            Assert.Contains("            conc = 5.0E17", lines);                               // doping
            Assert.Contains("   donor{", lines);
            Assert.Contains("   ohmic{", lines);
            Assert.Contains("      bias = 0.1", lines);
            Assert.Contains(" # not converted: $unknown-section", lines);
            Assert.Contains(" # not converted:  mystery-key = 42", lines);
            // Every other section is read by the template, so only the two lines of
            // $unknown-section may be listed.
            Assert.DoesNotContain(lines, l => l.Contains("not converted") && !l.Contains("unknown-section") && !l.Contains("mystery-key"));

            // the same under a language that writes a decimal comma
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under de-DE a culture-sensitive number format would write 77,0; the file written
            // under this culture must equal, line for line, the one written before.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            // The finally puts the culture back even if Main throws, since later tests run on the
            // same thread.
            try { RunConverter("--outputdirectory", folder, "--galralia-file", input); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            Assert.Equal(lines, File.ReadAllLines(converted));

            // a grid without its nodes: the conversion goes on and says so
            File.WriteAllLines(input, SmallGalraliaFile.Where(l => l != " x-nodes = 9"));
            RunConverter("--outputdirectory", folder, "--galralia-file", input);
            // The message keeps the empty value in its wording, which leaves two spaces before
            // "of".
            Assert.Contains("# Could not parse  of x-nodes in $grid-specification.", File.ReadAllLines(converted));

            // Without --outputdirectory Main prints an error instead of converting, and a missing
            // input file is reported the same way.
            Assert.Contains("Error: Arguments not specified.", RunConverter("--galralia-file", input));
            Assert.Contains("Error: Input file does not exist", RunConverter("--outputdirectory", folder, "--galralia-file", Path.Combine(folder, "missing.in")));
        }

        [Fact]
        public void UserTemplateReplacesTheBuiltInOne()
        {
            string folder = TestPaths.NewFolder();
            string input = Path.Combine(folder, "small.in");
            File.WriteAllLines(input, SmallGalraliaFile);
            string template = Path.Combine(folder, "template.txt");
            // The <HeaderComments> placeholder comes first, so the user's own "# user template"
            // line lands at index 1. The <FloatValue:section:key:> placeholder pulls one value,
            // and its ! comment is carried along as a # comment.
            File.WriteAllText(template, "<HeaderComments>\n# user template\n#\n#\nT = <FloatValue:$global-parameters:lattice-temperature:>\n");

            RunConverter("--outputdirectory", folder, "--galralia-file", input, "--conversion-template", template);

            string[] lines = File.ReadAllLines(Path.Combine(folder, "small_teltetor.in"));
            Assert.Equal("# user template", lines[1]);
            Assert.Contains("T = 77.0 # Kelvin", lines);
            // Nothing of the built-in template appears, and $regions, which this template never
            // reads, is listed as not converted.
            Assert.DoesNotContain("global{", lines);
            Assert.Contains(" # not converted: $regions", lines);
        }

        [Fact]
        public void LineWithSeveralAssignmentsIsSplit()
        {
            // Three key = value pairs on one line become three entries; the trailing ! comment,
            // with the ! removed and its leading space kept, is stored at the last pair's index.
            var galralia = Galralia(" region-number = 1  base-geometry = line  region-priority = 2 ! the well");

            Assert.Equal(new[] { "region-number", "base-geometry", "region-priority" }, galralia.Keywords);
            Assert.Equal(new[] { "1", "line", "2" }, galralia.Values);
            Assert.Equal(" the well", galralia.Comment[2]);

            // without spaces around the '=', and a tab before it
            galralia = Galralia("x-nodes=9 y-nodes=5", " dimension\t= 1");
            Assert.Equal(new[] { "x-nodes", "y-nodes", "dimension" }, galralia.Keywords);
            Assert.Equal(new[] { "9", "5", "1" }, galralia.Values);
        }

        [Fact]
        public void CommentsAndMacrosAreReadBeforeSimulationDimension()
        {
            // Lines before $simulation-dimension are header comments and macro definitions; a %
            // inside a comment is rewritten to $, the form the macro name takes in the output.
            var galralia = Galralia("! header", "!", "%width = 10.0d0 ! well %width", "$simulation-dimension", " dimension = %width", "$end_simulation-dimension");

            Assert.Equal(new[] { "# header", "#" }, galralia.ExtractHeaderComments());
            Assert.Equal(" well $width", galralia.Comment[2]);
            // The d0 exponent is dropped from the macro's value, and a minus written before the
            // reference is applied to it, giving -10.0.
            Assert.Equal("10.0", galralia.GetSingleMacroValue("%width", false));
            Assert.Equal("-10.0", galralia.GetSingleMacroValue("-%width", false));
            // A value that is a macro reference comes back as its $ name, not as the number.
            Assert.Equal("$width", galralia.GetSingleValue("$simulation-dimension", "dimension", false));
        }

        [Fact]
        public void NumberKeyedBlocksKeepTheirValuesApart()
        {
            // The x-coordinates line has no region-number of its own, so it belongs to the block
            // opened by the last region-number line, here 2.
            var galralia = Galralia("$regions", " region-number = 1  base-geometry = line",
                " region-number = 2  base-geometry = rectangle", " x-coordinates = 0d0 5d0", "$end_regions");

            // Block 1 has no x-coordinates, so the lookup gives empty rather than block 2's value;
            // the missing block 3 gives empty as well.
            Assert.Equal("", galralia.GetSingleValue("$regions", "x-coordinates", true, "region-number", 1));
            Assert.Equal("0, 5", galralia.GetSingleValue("$regions", "x-coordinates", true, "region-number", 2));
            Assert.Equal("rectangle", galralia.GetSingleValue("$regions", "base-geometry", true, "region-number", 2));
            Assert.Equal("", galralia.GetSingleValue("$regions", "base-geometry", true, "region-number", 3));
            // Reading a block's value marks it and its number line as converted; block 1 is untouched.
            Assert.Equal(new[] { false, false, false, true, true, true, false }, galralia.MarkedForDeletion);
        }
    }
}
