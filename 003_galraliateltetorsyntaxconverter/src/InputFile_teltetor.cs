/*
 * Converts the key/value input held by an InputFile_galralia object into teltetor text kept in
 * Lines. ImportFromnn3 first reads a few galralia values into flags, then walks a conversion
 * template: each line's first angle-bracket tag names optional conditions, an action and a
 * galralia section and key, and the action writes a value or a whole generated block. Afterwards
 * the galralia lines nobody consumed are scanned word by word. Material default blocks are rebuilt
 * inside a database{} block, and macro definitions are gathered in Macros and inserted near the
 * top of Lines. Whatever galralia still holds at the end is appended as "not converted" comment
 * lines. FromText and ToText only split and join Lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace galralia_teltetor_syntax_converter
{
    /// <summary>
    /// Holds the output as a list of text lines. FromText and ImportFromnn3 replace Lines entirely,
    /// and ToText only reads it. Macros is filled during ImportFromnn3 and spliced into Lines once
    /// at its end. The delimiter arrays are shared so that every split of the same kind uses the
    /// same separators.
    /// </summary>
    class InputFile_teltetor
    {
        /// <summary>
        /// Public and mutable. ImportFromnn3 clears it, then appends through AddLine or Lines.Add
        /// in template order, and finally makes one InsertRange call for the macro lines.
        /// </summary>
        public List<String> Lines = new List<string>();
        /// <summary>
        /// Filled only at the end of ImportFromnn3 from the macro lines found among the leftover
        /// galralia lines, then inserted into Lines as one block. Nothing in this class clears it,
        /// so on a second ImportFromnn3 call on the same instance its earlier entries are inserted
        /// as well.
        /// </summary>
        private List<String> Macros = new List<string>();
        /// <summary>
        /// '\r' and '\n' each split on their own and RemoveEmptyEntries is used, so "\r\n", "\n"
        /// and "\r" all end a line and blank lines vanish. For example "a\r\n\r\nb" gives exactly
        /// "a" and "b".
        /// </summary>
        private char[] LineDelim = new char[] { '\r', '\n' };
        /// <summary>
        /// Separates the fields inside a template tag, so "IntValue:$sec:key" gives the three
        /// fields IntValue, $sec and key.
        /// </summary>
        private char[] ColonDelim = new char[] { ':' };
        private char[] SpaceDelim = new char[] { ' ' };
        /// <summary>
        /// Counts the entries of a macro value. Only a comma followed by a space separates, so "1,
        /// 2, 3" gives three parts while "1,2,3" stays one part.
        /// </summary>
        private string[] CommaSpaceDelim = new string[] { ", " };


        /// <summary>
        /// Nothing to set up; Lines and Macros start empty from their field initialisers.
        /// </summary>
        public InputFile_teltetor()
        {
        }

        /// <summary>
        /// Loads existing teltetor text into Lines so that ToText can write it out again; any
        /// earlier content is discarded.
        /// </summary>
        public void FromText(String InputFile)
        {
            Lines.Clear();
            // Blank lines are dropped here. FromText followed by ToText therefore returns the text
            // without empty lines and with Environment.NewLine as the line ending.
            Lines.AddRange(InputFile.Split(LineDelim, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Joins the lines with the platform newline and adds none after the last line; an empty
        /// Lines gives an empty string.
        /// </summary>
        public String ToText()
        {
            // The copy into a plain array only feeds String.Join; Lines itself is left unchanged.
            String[] temp = new String[Lines.Count];
            Lines.CopyTo(temp, 0);
            return String.Join(Environment.NewLine, temp);
        }

        /// <summary>
        /// Builds the converted file by walking the conversion template line by line and pulling
        /// each value it names out of galralia. Reading a value with the "true" flag marks it as
        /// consumed, so whatever galralia still holds at the end is reported as "not converted". If the
        /// template path is empty, missing or unreadable, the built-in template is used.
        /// </summary>
        public void ImportFromnn3(InputFile_galralia galralia, String pathConversionTemplateFile = "" )
        {
            // Output starts empty on every call. galralia is changed while the method runs,
            // because consumed values and marked lines are removed from it, and by the end it
            // holds only what was not converted.
            Lines.Clear();


            //
            // Define some variables, which are controlling the conversion, due to the input file.
            //

            Int32 firstline;
            // firstline and secondline first hold the positions of '<' and '>' in a template line;
            // the grid-line code later reuses secondline as a plain loop index.
            Int32 secondline;
            // Number of header comment lines written by a HeaderComments tag. It fixes where the
            // macro block is inserted at the end and stays 0 when the template has no such tag.
            Int32 countComments = 0;
            string OutputLine;
            string regionline;
            string stringtemp;
            string[] stringArray;
            string temp;
            string str;
            string[] stringarray;
            // The built-in template is split on "\r\n" without removing empty entries, so its
            // blank lines come through as blank output lines; a user template read below loses its
            // blank lines.
            string templateContents = Properties.Resources.nn3nnp_conversion_template;

            String[] templateinputfile;
            if ((pathConversionTemplateFile != "") && (File.Exists(pathConversionTemplateFile)))
            {
                try
                {
                    // The file is opened read-only but shared for reading, writing and deletion,
                    // so a template another program still holds open can be read. ASCII decoding
                    // turns every byte above 127 into '?'.
                    StreamReader sr = new StreamReader(File.Open(pathConversionTemplateFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete), System.Text.Encoding.ASCII);
                    try
                    {
                        // Same splitting as FromText: each '\r' or '\n' ends a line, and empty
                        // lines are removed.
                        templateinputfile = sr.ReadToEnd().Split(LineDelim, StringSplitOptions.RemoveEmptyEntries);
                    }
                    finally
                    {
                        // Closing the reader also closes the FileStream it wraps, and the finally
                        // block runs even when ReadToEnd throws.
                        sr.Close();
                    }
                }
                catch
                {
                    // Any exception from opening or reading ends up here, including a file removed
                    // between the Exists check and the open. The message goes to the console and
                    // not into the output lines.
                    System.Console.WriteLine("Cannot read user specified conversion template. Taking default one.");
                    templateinputfile = Regex.Split(templateContents, "\r\n");
                }
            }
            else
            {
                // With an empty path or no file at that path, the built-in template is used and no
                // message is printed.
                templateinputfile = Regex.Split(templateContents, "\r\n");
            }

            // These flags are computed once from galralia before the template walk and are only
            // read by the "Only:" conditions; nothing in the walk changes them.
            Int32 dimension;
            bool magneticline;
            bool zincblende;
            Int32 flow;
            bool materialdefaults;
            bool binaryzbenabled;
            bool binarywzenabled;
            bool ternaryzbenabled;
            bool ternarywzenabled;
            bool simulatestrains;
            bool strainminimization;
            bool homogeneousstrains;
            bool computestrains;
            bool computeCrystalsystemstrains;
            bool singleelectron;
            bool kpelectron;
            bool singlehole;
            bool kphole;
            bool clusterelectron;
            bool clustercurrent;
            

            //
            // Get the information we need in advance regarding the input file.
            //
            string stemp;

            // Read without consuming, so a template tag can still output the dimension later. A
            // macro reference has its '$' swapped for '%', and the macro's own value is looked up
            // in its place.
            stemp = galralia.GetSingleValue("$simulation-dimension", "dimension", false);
            if (IsMacro(stemp))
            {
                stemp = stemp.Replace("$", "%");
                stemp = galralia.GetSingleMacroValue(stemp, false);
            }
            // On failure TryParse sets dimension to 0. None of the 1D, 2D or 3D conditions then
            // match, and the doping part writes no shape lines.
            if (!Int32.TryParse(stemp, out dimension))
            {
                AddLine("# Could not parse " + stemp + " of dimension in $simulation-dimension", "");
            }

            // Consumed here. Only the value "yes", in any case, turns the MagnField condition on;
            // any other value or a missing one leaves it off.
            magneticline = (galralia.GetSingleValue("$magnetic-field", "magnetic-field-on", true).ToLower() == "yes");


            // An explicit crystal type wins. Only "zincblende", in any case, counts as zinc
            // blende, and any other non-empty value means wurtzite.
            stemp = galralia.GetSingleValue("$domain-coordinates", "crystal-type", true).ToLower();
            if (stemp != "")
            {
                zincblende = (stemp == "zincblende");
            }
            else
            {
                // Without a crystal type, the upper-cased material name decides: a name ending in
                // N, O or (WZ) counts as wurtzite, so "GaN" gives wurtzite and "GaAs" gives zinc
                // blende. This read consumes pseudomorphic-on.
                stemp = galralia.GetSingleValue("$domain-coordinates", "pseudomorphic-on", true).ToUpper();
                zincblende = !(stemp.EndsWith("N") || stemp.EndsWith("O") || stemp.EndsWith("(WZ)"));
            }

            // Read without consuming; the flow-scheme key is consumed further down only when its
            // number lies in the accepted range.
            stemp = galralia.GetSingleValue("$simulation-flow-control", "flow-scheme", false);
            if (IsMacro(stemp))
            {
                stemp = stemp.Replace("$", "%");
                stemp = galralia.GetSingleMacroValue(stemp, false);
            }
            // On failure flow becomes 0. That value lies inside the accepted range, so an
            // unparsable scheme is still consumed below.
            if (!Int32.TryParse(stemp, out flow))
            {
                AddLine("# Could not parse " + stemp + " of flow-scheme in $simulation-flow-control.", "");
            }
            // Only schemes 0 to 4 are consumed here. Any other value stays in galralia and is later
            // reported as not converted.
            if ((0 <= flow) && (flow <= 4))
            {
                // This second read is made only for its consume flag; its result is not needed.
                galralia.GetSingleValue("$simulation-flow-control", "flow-scheme", true);
            }

            // None of these four reads consume, because the default blocks they belong to are
            // converted later from the leftover lines. A block counts as enabled when its type
            // value ends with a lower-case 't'.
            stemp = galralia.GetSingleValue("$binary-wz-default", "binary-type", false);
            binarywzenabled = stemp.EndsWith("t");
            stemp = galralia.GetSingleValue("$binary-zb-default", "binary-type", false);
            binaryzbenabled = stemp.EndsWith("t");

            stemp = galralia.GetSingleValue("$ternary-wz-default", "ternary-type", false);
            ternarywzenabled = stemp.EndsWith("t");
            stemp = galralia.GetSingleValue("$ternary-zb-default", "ternary-type", false);
            ternaryzbenabled = stemp.EndsWith("t");
            // If any of the four default blocks is enabled, the leftover pass wraps the rebuilt
            // blocks in database{ ... }.
            materialdefaults = (binarywzenabled || binaryzbenabled || ternarywzenabled || ternaryzbenabled);



            // strain-calculation is consumed, and each of the two strain modes accepts two
            // spellings. Any other value, or a missing one, leaves all strain flags false.
            stemp = galralia.GetSingleValue("$simulation-flow-control", "strain-calculation", true).ToLower();
            homogeneousstrains = ((stemp == "homogeneous-strain") || (stemp == "homogeneous-strain-sim-system"));
            strainminimization = ((stemp == "strain-minimization") || (stemp == "strain-minimization-new"));
            simulatestrains = (strainminimization || homogeneousstrains);
            // Because && stops early, the displacement-tensor key is read, and so consumed, only
            // when strains are simulated. Otherwise it stays in galralia and is listed as not
            // converted.
            computestrains = (simulatestrains &&
                              (galralia.GetSingleValue("$output-strain", "displacement-tensor-crystal-system", true).ToLower() == "yes"));
            // Same short-circuit rule. This flag is true when the simulation-system key is "no",
            // not "yes".
            computeCrystalsystemstrains = (simulatestrains &&
                                           (galralia.GetSingleValue("$output-strain", "displacement-tensor-simulation-system", true).ToLower() == "no"));

            // The electron flags and the hole flags each compare one model-name key against one
            // model. A model other than the two named leaves both flags of that carrier false.
            singleelectron = (galralia.GetSingleValue("$quantum-model-electrons", "model-name", true).ToLower() == "effective-mass");
            kpelectron = (galralia.GetSingleValue("$quantum-model-electrons", "model-name", true).ToLower() == "8x8kp");
            singlehole = (galralia.GetSingleValue("$quantum-model-holes", "model-name", true).ToLower() == "effective-mass");
            kphole = (galralia.GetSingleValue("$quantum-model-holes", "model-name", true).ToLower() == "6x6kp");

            // A cluster counts as active when it has a cluster-number and is not deactivated.
            // deactivate-cluster is read only when cluster-number is present.
            clusterelectron = ((galralia.GetSingleValue("$quantum-cluster", "cluster-number", true) != "") &&
                               (galralia.GetSingleValue("$quantum-cluster", "deactivate-cluster", true).ToLower() != "yes"));

            clustercurrent = ((galralia.GetSingleValue("$current-cluster", "cluster-number", true) != "") &&
                              (galralia.GetSingleValue("$current-cluster", "deactivate-cluster", true).ToLower() != "yes"));



            // These map the galralia axes onto the simulation axes. They start as the identity and are
            // changed only when an "Orientation" tag appears, so that tag has to come before any
            // tag that depends on the axes.
            Char simX = 'x';
            Char simY = 'y';
            Char simZ = 'z';

            // Each template line gives zero, one or many output lines. Lines without a usable tag
            // are copied through unchanged.
            foreach (String templateline in templateinputfile)
            {
                // Reset for every template line, so a "Default:" given in one tag does not act on
                // lookups made for later lines.
                galralia.DefaultValue = "";
                // Only one tag per line is handled; any later '<...>' stays in the suffix text and
                // is written literally.
                firstline = templateline.IndexOf('<');
                secondline = templateline.IndexOf('>');

                // An empty "<>" found first is skipped and the next pair after it is used. For "a
                // <> b <StringValue:$s:k>" the second pair is the tag, and "a <> b " becomes the
                // prefix.
                if (secondline == firstline + 1)
                {
                    firstline = templateline.IndexOf('<', secondline + 1);
                    secondline = templateline.IndexOf('>', secondline + 1);
                }

                // The brackets must enclose at least one character. Example: "   name =
                // <StringValue:$sec:key> # note" gives prefix "   name = ", fields StringValue,
                // $sec and key, and suffix " # note".
                if ((firstline >= 0) && (secondline >= 0) && (secondline - firstline > 1))
                {
                    stringtemp = templateline.Substring(0, firstline);
                    str = templateline.Substring(firstline + 1, secondline - firstline - 1);
                    stringarray = str.Split(ColonDelim);
                    if (secondline < templateline.Length - 1)
                        //forward comments
                        regionline = templateline.Substring(secondline + 1);
                    else
                        regionline = "";
                }
                else
                {
                    // Text without a tag is written exactly as it stands, and so are blank
                    // template lines.
                    AddLine(templateline, "");
                    continue;
                }


                //
                // Evaluate the conditions ("Only:...") and default values ("Default:...") in front of the tag
                //
                while (stringarray[0] == "Only" || stringarray[0] == "Default")
                {
                    // Each pass of the enclosing loop handles one "Only:" or "Default:" prefix and
                    // removes its two fields, so prefixes can be chained.
                    // Only:3D:Default:0:IntValue:$s:k becomes Default:0:IntValue:$s:k and then
                    // IntValue:$s:k, with DefaultValue set to "0". A failing condition sets the
                    // action to SkipLine, which also ends the loop.
                    bool lineconforms;
                    if (stringarray[0] == "Default")
                    {
                        // This default is returned by galralia when the looked-up key is missing.
                        galralia.DefaultValue = stringarray[1];
                        // A default never stops a line; it only changes what a missing key returns
                        // from here on for this template line.
                        lineconforms = true;
                    }
                    else
                    {
                        // Conditions read the flags computed above. Several also consume the
                        // galralia key they test, and because of && such a key is read only when
                        // the leading flag is true.
                        switch (stringarray[1])
                        {
                            case "1D":
                                if (dimension == 1) lineconforms = true; else lineconforms = false;
                                break;
                            case "2D":
                                if (dimension == 2) lineconforms = true; else lineconforms = false;
                                break;
                            case "3D":
                                if (dimension == 3) lineconforms = true; else lineconforms = false;
                                break;
                            case "2D3D":
                                if (dimension == 2 || dimension == 3) lineconforms = true; else lineconforms = false;
                                break;
                            case "1D2D":
                                if (dimension == 1 || dimension == 2) lineconforms = true; else lineconforms = false;
                                break;
                            case "MagnField":
                                if (magneticline) lineconforms = true; else lineconforms = false;
                                break;
                            case "Zincblende":
                                if (zincblende) lineconforms = true; else lineconforms = false;
                                break;
                            case "Wurtzite":
                                if (!zincblende) lineconforms = true; else lineconforms = false;
                                break;
                            case "Strain":
                                if (simulatestrains) lineconforms = true; else lineconforms = false;
                                break;
                            case "StrCrSy":
                                // StrCrSy, HyStr and ElEnDe consume their output-strain key only
                                // when strains are simulated; otherwise the key stays in galralia.
                                if (simulatestrains && (galralia.GetSingleValue("$output-strain", "strain-crystal-system", true).ToLower() == "yes")) lineconforms = true; else lineconforms = false;
                                break;
                            case "HyStr":
                                if (simulatestrains && (galralia.GetSingleValue("$output-strain", "hydrostatic-strain", true).ToLower() == "yes")) lineconforms = true; else lineconforms = false;
                                break;
                            case "ElEnDe":
                                if (simulatestrains && (galralia.GetSingleValue("$output-strain", "elastic-energy-density", true).ToLower() == "yes")) lineconforms = true; else lineconforms = false;
                                break;
                            case "PolCha":
                                // Either key may be "yes". || stops after the first match, so
                                // pyro-electricity stays unread when piezo-electricity already
                                // says "yes".
                                if (simulatestrains && ((galralia.GetSingleValue("$output-densities", "piezo-electricity", true).ToLower() == "yes") || (galralia.GetSingleValue("$output-densities", "pyro-electricity", true).ToLower() == "yes"))) lineconforms = true; else lineconforms = false;
                                break;
                            case "DistT":
                                // DistT accepts either displacement-tensor flag, while DistTCrSy
                                // below needs the crystal-system one.
                                if (computestrains || computeCrystalsystemstrains) lineconforms = true; else lineconforms = false;
                                break;
                            case "DistTCrSy":
                                if (computestrains) lineconforms = true; else lineconforms = false;
                                break;
                            case "StrainMM":
                                if (strainminimization) lineconforms = true; else lineconforms = false;
                                break;
                            case "DispMM":
                                if (strainminimization && (galralia.GetSingleValue("$output-strain", "displacements", true).ToLower() == "yes")) lineconforms = true; else lineconforms = false;
                                break;
                            case "StrainPM":
                                if (homogeneousstrains) lineconforms = true; else lineconforms = false;
                                break;
                            case "PyConst":
                                // The four material-output checks only test that a value exists;
                                // its content is not looked at.
                                if (simulatestrains && (galralia.GetSingleValue("$output-material", "spontaneous-polarization", true) != "")) lineconforms = true; else lineconforms = false;
                                break;
                            case "PiezConst":
                                if (simulatestrains && (galralia.GetSingleValue("$output-material", "piezoelectric-polarization", true) != "")) lineconforms = true; else lineconforms = false;
                                break;
                            case "ElConst":
                                if (simulatestrains && (galralia.GetSingleValue("$output-material", "elastic-constants", true) != "")) lineconforms = true; else lineconforms = false;
                                break;
                            case "LatConst":
                                if (simulatestrains && (galralia.GetSingleValue("$output-material", "lattice-constants", true) != "")) lineconforms = true; else lineconforms = false;
                                break;
                            case "ChaCarMas":
                                // Unlike the constants above, this does not need simulated
                                // strains. conduction-band-masses is left unread when
                                // valence-band-masses already has a value.
                                if ((galralia.GetSingleValue("$output-material", "valence-band-masses", true) != "") || (galralia.GetSingleValue("$output-material", "conduction-band-masses", true) != "")) lineconforms = true; else lineconforms = false;
                                break;
                            case "kp":
                                if ((galralia.GetSingleValue("$output-material", "6x6kp-parameters", true) != "") || (galralia.GetSingleValue("$output-material", "8x8kp-parameters", true) != "")) lineconforms = true; else lineconforms = false;
                                break;
                            case "ClassicalDensity":
                                // ClassicalDensity needs scheme 4 and NoQuantumDensity needs
                                // scheme 3 or 4. An unparsable scheme gives flow 0, so neither
                                // applies.
                                if (flow > 3) lineconforms = true; else lineconforms = false;
                                break;
                            case "NoQuantumDensity":
                                if (flow > 2) lineconforms = true; else lineconforms = false;
                                break;
                            case "SolvePoissonNoCurrent":
                                // Poisson without current: scheme 0 or 3, or any scheme when no
                                // current cluster is active, and in every case zero-potential must
                                // not be "yes". zero-potential is read only when the first part
                                // holds.
                                if ((flow == 0 || flow == 3 || !(clustercurrent)) && galralia.GetSingleValue("$numeric-control", "zero-potential", true).ToLower() != "yes") lineconforms = true; else lineconforms = false;
                                break;
                            case "SolveCurrentPoisson":
                                // Needs scheme 1, 2 or 4 together with an active current cluster.
                                // Case by case, this and SolvePoissonNoCurrent are never both
                                // true, and both are false when zero-potential is "yes" and this
                                // one does not hold.
                                if ((flow == 1 || flow == 2 || flow == 4) && clustercurrent) lineconforms = true; else lineconforms = false;
                                break;
                            case "SolveQuantum":
                                // SolveQuantum takes schemes 1 to 3 and OuterIteration only 1 and
                                // 2; both need an active quantum cluster.
                                if ((flow >= 1 && flow <= 3) && clusterelectron) lineconforms = true; else lineconforms = false;
                                break;
                            case "OuterIteration":
                                if ((flow >= 1 && flow <= 2) && clusterelectron) lineconforms = true; else lineconforms = false;
                                break;
                            case "ElEffM":
                                if (singleelectron) lineconforms = true; else lineconforms = false;
                                break;
                            case "ElHl8kp":
                                if (kpelectron) lineconforms = true; else lineconforms = false;
                                break;
                            case "HlEffM":
                                if (singlehole) lineconforms = true; else lineconforms = false;
                                break;
                            case "Hl6kp":
                                if (kphole) lineconforms = true; else lineconforms = false;
                                break;
                            case "IfValueIsYes":
                                // The generic tests name their own section and key in fields 2 and
                                // 3. Those two fields are removed here, and the common shift below
                                // removes the condition itself, four fields in all.
                                // Only:IfValueIsYes:$sec:key:StringValue:$a:b leaves
                                // StringValue:$a:b.
                                if (galralia.GetSingleValue(stringarray[2], stringarray[3], true).ToLower() == "yes") lineconforms = true; else lineconforms = false;
                                for (int shift = 2; shift < stringarray.Length; shift++)
                                {
                                    stringarray[shift - 2] = stringarray[shift];
                                }
                                stringarray[stringarray.Length - 2] = "";
                                stringarray[stringarray.Length - 1] = "";
                                break;
                            case "IfValueIsNo":
                                // Same field handling as IfValueIsYes; the lower-cased value must
                                // be exactly "no".
                                if (galralia.GetSingleValue(stringarray[2], stringarray[3], true).ToLower() == "no") lineconforms = true; else lineconforms = false;
                                for (int shift = 2; shift < stringarray.Length; shift++)
                                {
                                    stringarray[shift - 2] = stringarray[shift];
                                }
                                stringarray[stringarray.Length - 2] = "";
                                stringarray[stringarray.Length - 1] = "";
                                break;
                            case "IfValueExists":
                                // Any non-empty result passes, including a default set by an
                                // earlier "Default:" in the same tag, since that default is
                                // returned for a missing key.
                                if (galralia.GetSingleValue(stringarray[2], stringarray[3], true) != "") lineconforms = true; else lineconforms = false;
                                for (int shift = 2; shift < stringarray.Length; shift++)
                                {
                                    stringarray[shift - 2] = stringarray[shift];
                                }
                                stringarray[stringarray.Length - 2] = "";
                                stringarray[stringarray.Length - 1] = "";
                                break;
                            case "IfValueNotExists":
                                // Passes only on an empty result, so it cannot pass after a
                                // non-empty "Default:" earlier in the same tag.
                                if (galralia.GetSingleValue(stringarray[2], stringarray[3], true) == "") lineconforms = true; else lineconforms = false;
                                for (int shift = 2; shift < stringarray.Length; shift++)
                                {
                                    stringarray[shift - 2] = stringarray[shift];
                                }
                                stringarray[stringarray.Length - 2] = "";
                                stringarray[stringarray.Length - 1] = "";
                                break;
                            case "IfValueEquals":
                                // Compares the value with field 4, case-sensitively. Three fields
                                // go here and two below, five in all.
                                // Only:IfValueEquals:$s:k:abc:IntValue:$a:b leaves IntValue:$a:b
                                // and is kept only when the value is exactly "abc".
                                if (String.Compare(galralia.GetSingleValue(stringarray[2], stringarray[3], true), stringarray[4]) == 0) lineconforms = true; else lineconforms = false;
                                for (int shift = 3; shift < stringarray.Length; shift++)
                                {
                                    stringarray[shift - 3] = stringarray[shift];
                                }
                                stringarray[stringarray.Length - 3] = "";
                                stringarray[stringarray.Length - 2] = "";
                                stringarray[stringarray.Length - 1] = "";
                                break;
                            default:
                                // Unknown condition names never pass, so a misspelt condition
                                // drops its line without any message.
                                lineconforms = false;
                                break;
                        }
                    }
                    if (lineconforms)
                    {
                        // The array keeps its length. Fields move left by two and the last two
                        // slots are blanked, so empty trailing fields pile up as more prefixes are
                        // removed.
                        for (int shift = 2; shift < stringarray.Length; shift++)
                        {
                            stringarray[shift - 2] = stringarray[shift];
                        }
                        stringarray[stringarray.Length - 2] = "";
                        stringarray[stringarray.Length - 1] = "";
                    }
                    else
                    {
                        // SkipLine as the action makes the output switch write nothing for this
                        // line. Keys named later in the tag are not consumed and may be listed as
                        // not converted.
                        stringarray[0] = "SkipLine";
                    }
                }

                // Only field 2, the key, is renamed, and only for these fixed names. After
                // Orientation "0, 0, 1", simX is 'z', so "x-coordinates" becomes "z-coordinates"
                // and "hkl-x-direction-zb" becomes "hkl-z-direction-zb". With the starting
                // identity mapping nothing changes.
                if (stringarray.Length > 2)
                {
                    switch (stringarray[2])
                    {
                        // The Substring offsets point at the axis letter in each fixed name: index
                        // 0 here, index 4 after "hkl-" and index 5 after "hkil-".
                        case "x-coordinates": stringarray[2] = simX.ToString() + stringarray[2].Substring(1); break;
                        case "y-coordinates": stringarray[2] = simY.ToString() + stringarray[2].Substring(1); break;
                        case "z-coordinates": stringarray[2] = simZ.ToString() + stringarray[2].Substring(1); break;
                        case "hkl-x-direction-zb": stringarray[2] = stringarray[2].Substring(0, 4) + simX.ToString() + stringarray[2].Substring(5); break;
                        case "hkl-y-direction-zb": stringarray[2] = stringarray[2].Substring(0, 4) + simY.ToString() + stringarray[2].Substring(5); break;
                        case "hkl-z-direction-zb": stringarray[2] = stringarray[2].Substring(0, 4) + simZ.ToString() + stringarray[2].Substring(5); break;
                        case "hkil-x-direction": stringarray[2] = stringarray[2].Substring(0, 5) + simX.ToString() + stringarray[2].Substring(6); break;
                        case "hkil-y-direction": stringarray[2] = stringarray[2].Substring(0, 5) + simY.ToString() + stringarray[2].Substring(6); break;
                        case "hkil-z-direction": stringarray[2] = stringarray[2].Substring(0, 5) + simZ.ToString() + stringarray[2].Substring(6); break;
                        // The digit pattern is chosen by the mapped axis letter: 'x' gives 100,
                        // 'y' gives 010 and 'z' gives 001. For example, with simX 'y' the key
                        // boundary-condition-100 becomes boundary-condition-010.
                        case "boundary-condition-100": switch (simX) { case 'y': stringarray[2] = "boundary-condition-010"; break; case 'z': stringarray[2] = "boundary-condition-001"; break; } break;
                        case "boundary-condition-010": switch (simY) { case 'x': stringarray[2] = "boundary-condition-100"; break; case 'z': stringarray[2] = "boundary-condition-001"; break; } break;
                        case "boundary-condition-001": switch (simZ) { case 'x': stringarray[2] = "boundary-condition-100"; break; case 'y': stringarray[2] = "boundary-condition-010"; break; } break;
                    }
                }

                // stringarray[0] is the action. For value actions, fields 1 and 2 are the galralia
                // section and key. Most actions output the value between the template prefix and
                // suffix.
                switch (stringarray[0])
                {
                    //
                    // General information (int value, float value, etc.)
                    //
                    case "IntValue":
                        // IntValue, FloatValue, StringValue, IntArray and FloatArray behave alike:
                        // the stored text is taken unchanged and consumed, with no parsing or
                        // checking, and a list stays a single string.
                        OutputLine = galralia.GetSingleValue(stringarray[1], stringarray[2], true);
                        break;
                    case "FloatValue":
                        OutputLine = galralia.GetSingleValue(stringarray[1], stringarray[2], true);
                        break;
                    case "StringValue":
                        OutputLine = galralia.GetSingleValue(stringarray[1], stringarray[2], true);
                        break;
                    case "StringValueLowerCase":
                        // The only plain value action that changes the text; it lower-cases the
                        // whole value.
                        OutputLine = galralia.GetSingleValue(stringarray[1], stringarray[2], true).ToLower();
                        break;
                    case "IntArray":
                        String stemp2 = galralia.GetSingleValue(stringarray[1], stringarray[2], true);
                        OutputLine = stemp2;
                        break;
                    case "FirstIntValue":
                        // GetMultipleValues splits the value into components and the first one is
                        // used; an empty result writes the error marker in place of the value.
                        String[] intArray = galralia.GetMultipleValues(stringarray[1], stringarray[2], true);
                        if (intArray.Length > 0)
                        {
                            OutputLine = intArray[0];
                        }
                        else
                        {
                            OutputLine = "(ERROR: value missing)";
                        }
                        break;
                    case "SecondIntValue":
                        intArray = galralia.GetMultipleValues(stringarray[1], stringarray[2], true);
                        // A single entry that is a macro holds the whole vector, so the second and
                        // third components cannot be taken from it and are left empty. An empty
                        // list gives the error marker.
                        if (intArray.Length > 1)
                        {
                            OutputLine = intArray[1];
                        }
                        else
                        {
                            if (intArray.Length > 0 && IsMacro(intArray[0]))
                            {
                                OutputLine = "";
                            }
                            else
                            {
                               OutputLine = "(ERROR: value missing)";
                            }
                        }
                        break;
                    case "ThirdIntValue":
                        // Same rules as SecondIntValue, using the third component.
                        intArray = galralia.GetMultipleValues(stringarray[1], stringarray[2], true);
                        if (intArray.Length > 2)
                        {
                            OutputLine = intArray[2];
                        }
                        else
                        {
                            if (intArray.Length > 0 && IsMacro(intArray[0]))
                            {
                                OutputLine = "";
                            }
                            else
                            {
                                OutputLine = "(ERROR: value missing)";
                            }
                        }
                        break;
                    case "FloatArray":
                        OutputLine = galralia.GetSingleValue(stringarray[1], stringarray[2], true);
                        break;

                    //
                    // More complicated stuff
                    //
                    case "HeaderComments":
                        // Header comments are added straight to Lines at this point of the
                        // template, in their original order.
                        String[] headerComments = galralia.ExtractHeaderComments();
                        // Kept for the end of the method, where the macro lines are inserted just
                        // after this header block.
                        countComments = headerComments.Length;
                        foreach (String comment in headerComments)
                        {
                            temp = comment.TrimStart();
                            // A comment line that is blank or only whitespace becomes an empty
                            // output line.
                            if (temp == "")
                            {
                                Lines.Add("");
                            }
                            else
                            {
                                // Replaces the galralia comment character (the first non-blank
                                // character) with '#'.
                                Lines.Add("#" + temp.Substring(1));
                            }
                        }
                        OutputLine = "SkipLine";
                        break;
                    case "Orientation":
                        // Only these four exact spellings, with comma and space, change the axis
                        // mapping; any other value, including an empty one, keeps the identity.
                        // "0, 1, 0" and "0, 1, 1" give the same mapping, as do "0, 0, 1" and "1,
                        // 0, 1". The note line is written in place of a value.
                        OutputLine = galralia.GetSingleValue("$simulation-dimension", "orientation", true);
                        switch (OutputLine)
                        {
                            case "0, 1, 0":
                                simX = 'y';
                                simY = 'z';
                                simZ = 'x';
                                AddLine("   ", "Simulation coordinate system rotated from y to x");
                                break;
                            case "0, 0, 1":
                                simX = 'z';
                                simY = 'x';
                                simZ = 'y';
                                AddLine("   ", "Simulation coordinate system rotated from z to x");
                                break;
                            case "1, 0, 1":
                                simX = 'z';
                                simY = 'x';
                                simZ = 'y';
                                AddLine("   ", "Simulation coordinate system rotated from xz to xy");
                                break;
                            case "0, 1, 1":
                                simX = 'y';
                                simY = 'z';
                                simZ = 'x';
                                AddLine("   ", "Simulation coordinate system rotated from xz to xy");
                                break;
                        }
                        OutputLine = "SkipLine";
                        break;


                    //
                    // SPECIAL VECTOR OUTPUT
                    //
                    case "wz-hkl":
                        // A four-index direction drops its third entry, so "1, 0, -1, 0" becomes
                        // "1, 0, 0". A single macro entry is written unchanged, and any other
                        // count writes an empty value.
                        intArray = galralia.GetMultipleValues(stringarray[1], stringarray[2], true);
                        if (intArray.Length == 4)
                        {
                            OutputLine = intArray[0] + ", " + intArray[1] + ", " + intArray[3];
                        }
                        else
                        {
                            if (intArray.Length > 0 && IsMacro(intArray[0]))
                            {
                                OutputLine = intArray[0];
                            }
                            else
                            {
                                OutputLine = "";
                            }
                        }
                        break;

                    //
                    // GRIDLINES
                    //
                    case "GridLines":
                        // The template asks for the galralia axis; this reads the lines of the
                        // simulation axis mapped onto it.
                        switch (stringarray[1])
                        {
                            case "x": stringarray[1] = simX.ToString(); break;
                            case "y": stringarray[1] = simY.ToString(); break;
                            case "z": stringarray[1] = simZ.ToString(); break;
                        }
                        // The grid-lines key is consumed. From the switch above, field 1 now holds
                        // the mapped axis letter, which is reused for the nodes and factors keys
                        // and in the error messages.
                        intArray = galralia.GetMultipleValues("$grid-specification", stringarray[1] + "-grid-lines", true);
                        // LastComment is taken right after the read, so the comment of the
                        // grid-lines key is kept even though the macro lookups below make further
                        // galralia calls.
                        temp = galralia.LastComment;
                        // With several entries, each macro entry is replaced by its single value;
                        // entries "0", "$a", "10" with macro value 5 give 0, 5, 10. A lone macro
                        // entry holds the whole list, and its values replace the array.
                        if (intArray.Length > 1)
                        {
                            for (secondline = 0; secondline < intArray.Length; secondline++)
                            {
                                if (IsMacro(intArray[secondline]))
                                {
                                    intArray[secondline] = intArray[secondline].Replace("$", "%");
                                    intArray[secondline] = galralia.GetSingleMacroValue(intArray[secondline], false);
                                }
                            }
                        }
                        else
                        {
                            if (intArray.Length > 0 && IsMacro(intArray[0]))
                            {
                                intArray[0] = intArray[0].Replace("$", "%");
                                intArray = galralia.GetMultipleMacroValues(intArray[0], false);
                            }
                        }


                        // The saved comment becomes its own indented line ahead of the generated
                        // grid lines.
                        if (temp != "")
                        {
                            AddLine("      ", temp);
                        }
                        // Resolved the same way as the grid lines. Entry i belongs to the interval
                        // between grid lines i and i+1, so one entry fewer than the lines is
                        // expected.
                        stringArray = galralia.GetMultipleValues("$grid-specification", stringarray[1] + "-nodes", true);
                        temp = galralia.LastComment;
                        if (stringArray.Length > 1)
                        {
                            for (secondline = 0; secondline < stringArray.Length; secondline++)
                            {
                                if (IsMacro(stringArray[secondline]))
                                {
                                    stringArray[secondline] = stringArray[secondline].Replace("$", "%");
                                    stringArray[secondline] = galralia.GetSingleMacroValue(stringArray[secondline], false);
                                }
                            }
                        }
                        else
                        {
                            if (stringArray.Length > 0 && IsMacro(stringArray[0]))
                            {
                                stringArray[0] = stringArray[0].Replace("$", "%");
                                stringArray = galralia.GetMultipleMacroValues(stringArray[0], false);
                            }
                        }


                        if (temp != "")
                        {
                            AddLine("      ", temp);
                        }

                        Single linepreceding = Single.MaxValue;       // no grid line written yet
                        // Missing nodes are one empty entry, which the loop reports as not parsable.
                        if (stringArray.Length == 0) stringArray = new string[] { "" };
                        // Each grid line gives one output line when the spacing is the same on
                        // both sides, or up to three when it changes. A parse failure writes a
                        // note and ends the loop, keeping the lines already written.
                        for (secondline = 0; secondline < intArray.Length; secondline++)
                        {
                            Single thisgridline;
                            if (!Single.TryParse(intArray[secondline], out thisgridline))
                            {
                                AddLine("# Could not parse " + intArray[secondline] + " of grid-lines in $grid-specification.", "");
                                break;
                            }
                            Single nextgridline;
                            Single previousgridline;

                            Single thisnode;
                            Single previousnode;
                            Single nextspacing;
                            // Start value only; every branch that reaches the output below assigns
                            // both spacings first.
                            Single thisspacing = Single.MinValue;

                            // galralia gives "nodes" as the number of points strictly between two grid
                            // lines, so the spacing is distance/(nodes+1). Example: lines 0 and 10
                            // with 9 nodes give spacing 1.0. The first line uses the following
                            // interval and the last line uses the preceding one. With a single
                            // grid line, index 1 is out of range and throws.
                            if (secondline == 0)
                            {
                                if (!Single.TryParse(intArray[secondline + 1], out nextgridline))
                                {
                                    AddLine("# Could not parse " + intArray[secondline + 1] + " of " + stringarray[1] + "-grid-lines in $grid-specification.", "");
                                    break;
                                }
                                if (!Single.TryParse(stringArray[secondline], out thisnode))
                                {
                                    AddLine("# Could not parse " + stringArray[secondline] + " of " + stringarray[1] + "-nodes in $grid-specification.", "");
                                    break;
                                }

                                // First line: only the following interval exists, so both spacings
                                // are equal and a single line is written.
                                nextspacing = (nextgridline - thisgridline) / (thisnode + 1f);
                                thisspacing = nextspacing;
                            }
                            else if (secondline == intArray.Length - 1)
                            {
                                if (!Single.TryParse(intArray[secondline - 1], out previousgridline))
                                {
                                    AddLine("# Could not parse " + intArray[secondline - 1] + " of " + stringarray[1] + "-grid-lines in $grid-specification.", "");
                                    break;
                                }
                                if (!Single.TryParse(stringArray[secondline - 1], out previousnode))
                                {
                                    AddLine("# Could not parse " + stringArray[secondline - 1] + " of " + stringarray[1] + "-nodes in $grid-specification.", "");
                                    break;
                                }

                                // Last line: the preceding interval sets both spacings.
                                thisspacing = (thisgridline - previousgridline) / (previousnode + 1f);
                                nextspacing = thisspacing;
                            }
                            else
                            {
                                if (!Single.TryParse(intArray[secondline + 1], out nextgridline))
                                {
                                    AddLine("# Could not parse " + intArray[secondline + 1] + " of " + stringarray[1] + "-grid-lines in $grid-specification.", "");
                                    break;
                                }
                                if (!Single.TryParse(intArray[secondline - 1], out previousgridline))
                                {
                                    AddLine("# Could not parse " + intArray[secondline - 1] + " of " + stringarray[1] + "-grid-lines in $grid-specification.", "");
                                    break;
                                }
                                if (!Single.TryParse(stringArray[secondline], out thisnode))
                                {
                                    AddLine("# Could not parse " + stringArray[secondline] + " of " + stringarray[1] + "-nodes in $grid-specification.", "");
                                    break;
                                }
                                if (!Single.TryParse(stringArray[secondline - 1], out previousnode))
                                {
                                    AddLine("# Could not parse " + stringArray[secondline - 1] + " of " + stringarray[1] + "-nodes in $grid-specification.", "");
                                    break;
                                }

                                thisspacing = (thisgridline - previousgridline) / (previousnode + 1f);
                                nextspacing = (nextgridline - thisgridline) / (thisnode + 1f);
                            }

                            // Spacings closer than 1e-3 count as equal.
                            if (Math.Abs(thisspacing - nextspacing) < 1e-3f)
                            {
                                // "0.0##" keeps one to three decimals, so 1 prints as "1.0" and
                                // 0.1234 as "0.123". Parsing and formatting both follow the
                                // current culture.
                                AddLine("      line{ pos = " + thisgridline.ToString("0.0##") + " spacing = " + thisspacing.ToString("0.0##") + " }", "");
                                linepreceding = thisgridline;
                            }
                            else
                            {
                                // An extra line one old spacing earlier is written unless it is
                                // within 1e-3 of the last line written. In the example above this
                                // gives pos 9 spacing 1 (inserted), pos 10 with the larger spacing
                                // 2, and pos 12 spacing 2 (inserted).
                                if (Math.Abs(thisgridline - thisspacing - linepreceding) > 1e-3f)
                                {
                                    AddLine("      line{ pos = " + (thisgridline - thisspacing).ToString("0.0##") + " spacing = " + (thisspacing).ToString("0.0##") + " }", "inserted");
                                }
                                AddLine("      line{ pos = " + thisgridline.ToString("0.0##") + " spacing = " + Math.Max(thisspacing, nextspacing).ToString("0.0##") + " }", "spacing changes from " + thisspacing.ToString("0.0##") + " to " + nextspacing.ToString("0.0##"));
                                AddLine("      line{ pos = " + (thisgridline + nextspacing).ToString("0.0##") + " spacing = " + (nextspacing).ToString("0.0##") + " }", "inserted");
                                // The inserted line after the change becomes the point that the
                                // next insertion is checked against.
                                linepreceding = thisgridline + nextspacing;
                            }
                        }
                        // Only the factor 1 can be carried over (GetSingleValue gives "1" for 1d0,
                        // 1E0 or 1.0). Any other factor triggers a single warning.
                        intArray = galralia.GetMultipleValues("$grid-specification", stringarray[1] + "-grid-factors", true);
                        foreach (String temp2 in intArray)
                        {
                            if (temp2 != "1")
                            {
                                AddLine("      ", "WARNING: " + stringarray[1] + "-grid-factors are ignored");
                                break;
                            }
                        }

                        OutputLine = "SkipLine";
                        break;


                    //
                    // REGIONS
                    //
                    case "Regions":
                        // Regions are numbered from 1 without gaps, and counting stops at the
                        // first number whose region-priority is empty. maxpriority is the highest
                        // parsed priority and starts at 0.
                        int numberregions = 0;
                        int maxpriority = 0;
                        while (galralia.GetSingleValue("$regions", "region-priority", true, "region-number", numberregions + 1) != "")
                        {
                            numberregions++;
                            // The priority of the region just counted is read again so a macro can
                            // be resolved and the number parsed.
                            stemp = galralia.GetSingleValue("$regions", "region-priority", true, "region-number", numberregions);
                            if (IsMacro(stemp))
                            {
                                stemp = stemp.Replace("$", "%");
                                stemp = galralia.GetSingleMacroValue(stemp, false);
                            }
                            int tempint;
                            if (!Int32.TryParse(stemp, out tempint))
                            {
                                AddLine("# Could not parse " + stemp + " of region-priority in region-number: " + numberregions.ToString() + ".", "");
                                // A parse failure stops counting, so this region and all regions
                                // after it are left out of the output below.
                                break;
                            }
                            if (tempint > maxpriority)
                            {
                                maxpriority = tempint;
                            }
                        }


                        //
                        // count the region clusters and the materials
                        //


                        int contactsnn3cluster;
                        // Clusters and materials use the same gap-free numbering; the empty loop
                        // bodies only advance the counter. Clusters 1, 2 and 4 give a count of 2.
                        for (contactsnn3cluster = 0; galralia.GetSingleValue("$region-cluster", "region-numbers", true, "cluster-number", contactsnn3cluster + 1) != ""; contactsnn3cluster++);

                        int matnn3cluster;
                        for (matnn3cluster = 0; galralia.GetSingleValue("$material", "cluster-numbers", true, "material-number", matnn3cluster + 1) != ""; matnn3cluster++);


                        // Regions are written by priority from 0 up to maxpriority, and within one
                        // priority by region number. With priority 2 for region 1 and priority 1
                        // for region 2, region 2 comes first. The test compares text, so a
                        // priority is matched only when stored exactly as the decimal number, such
                        // as "1".
                        for (int thispriority = 0; thispriority < maxpriority + 1; thispriority++)
                        {
                            for (int thisregion = 1; thisregion < numberregions + 1; thisregion++)
                            {
                                if ((galralia.GetSingleValue("$regions", "region-priority", true, "region-number", thisregion) == thispriority.ToString()) || (thispriority == 0 && thisregion == numberregions + 1))
                                {

                                    // The comment of the priority lookup is saved before the
                                    // base-geometry read replaces LastComment; the two are then
                                    // joined with the geometry comment first.
                                    temp = galralia.LastComment;
                                    Lines.Add("   region{");

                                    // Lower-cased because it also names the output block, so
                                    // "Cuboid" is written as "cuboid{".
                                    String basegeometryvalue = galralia.GetSingleValue("$regions", "base-geometry", true, "region-number", thisregion).ToLower();

                                    temp = galralia.LastComment + " " + temp;

                                    AddLine("      " + basegeometryvalue + "{", temp.Trim());
                                    // The geometry sets which coordinate ranges are needed: line
                                    // takes x, rectangle takes x and y, cuboid takes all three.
                                    // Each range is read from the galralia axis that maps to the output
                                    // axis.
                                    if ((basegeometryvalue == "line") || (basegeometryvalue == "rectangle") || (basegeometryvalue == "cuboid"))
                                    {
                                        regionline = galralia.GetSingleValue("$regions", simX + "-coordinates", true, "region-number", thisregion);
                                        AddLine("         x = [" + regionline + "]", galralia.LastComment);
                                    }
                                    if ((basegeometryvalue == "rectangle") || (basegeometryvalue == "cuboid"))
                                    {
                                        regionline = galralia.GetSingleValue("$regions", simY + "-coordinates", true, "region-number", thisregion);
                                        AddLine("         y = [" + regionline + "]", galralia.LastComment);
                                    }
                                    if (basegeometryvalue == "cuboid")
                                    {
                                        regionline = galralia.GetSingleValue("$regions", simZ + "-coordinates", true, "region-number", thisregion);
                                        AddLine("         z = [" + regionline + "]", galralia.LastComment);
                                    }

                                    // Base coordinates are written only when exactly six values
                                    // are present. top is always written, even when empty.
                                    if (basegeometryvalue == "semiellipsoid")
                                    {
                                        intArray = galralia.GetMultipleValues("$regions", "base-coordinates", true, "region-number", thisregion);
                                        if (intArray.Length == 6)
                                        {
                                            AddLine("         base_x = [" + intArray[0] + ", " + intArray[1] + "]", galralia.LastComment);
                                            AddLine("         base_y = [" + intArray[2] + ", " + intArray[3] + "]", "");
                                            AddLine("         base_z = [" + intArray[4] + ", " + intArray[5] + "]", "");
                                        }
                                        regionline = galralia.GetSingleValue("$regions", "top-coordinates", true, "region-number", thisregion);
                                        AddLine("         top = [" + regionline + "]", galralia.LastComment);
                                    }
                                    AddLine("      }", "");
                                    // The inner break only leaves the inner loop, so when several
                                    // clusters list this region the highest-numbered one is kept;
                                    // 0 means the region is in no cluster.
                                    int nn3cluster = 0;
                                    for (int thiscluster = 1; thiscluster < contactsnn3cluster + 1; thiscluster++)
                                    {
                                        intArray = galralia.GetMultipleValues("$region-cluster", "region-numbers", true, "cluster-number", thiscluster);
                                        for (int j = 0; j < intArray.Length; j++)
                                        {
                                            if (intArray[j] == thisregion.ToString())
                                            {
                                                nn3cluster = thiscluster;
                                                break;
                                            }
                                        }
                                    }
                                    Int32 k = 0;
                                    Boolean pbccontact = false;
                                    // Boundary clusters are also numbered from 1 without gaps. The
                                    // first one tied to this region's cluster adds a contact named
                                    // after its own number, the same name the Contacts action
                                    // gives its block.
                                    while (galralia.GetSingleValue("$poisson-boundary-conditions", "boundary-condition-type", true, "poisson-cluster-number", (k + 1)) != "")
                                    {
                                        k++;
                                        if (galralia.GetSingleValue("$poisson-boundary-conditions", "region-cluster-number", true, "poisson-cluster-number", k) == nn3cluster.ToString())
                                        {
                                            AddLine("      contact { name = contact" + k.ToString() + " }", "");
                                            pbccontact = true;
                                            break;
                                        }
                                    }
                                    // A region of geometry "everywhere" without any contact still
                                    // gets a placeholder contact named dummy.
                                    if (pbccontact == false && basegeometryvalue == "everywhere")
                                    {
                                        AddLine("      contact { name = dummy }", "");
                                    }
                                    Int32 matnn3 = 0;

                                    // Same last-match rule as for clusters. Without a cluster no
                                    // material is looked up, and the region gets no material
                                    // block.
                                    if (nn3cluster > 0)
                                    {
                                        for (int thismat = 1; thismat < matnn3cluster + 1; thismat++)
                                        {
                                            intArray = galralia.GetMultipleValues("$material", "cluster-numbers", true, "material-number", thismat);
                                            for (int j = 0; j < intArray.Length; j++)
                                            {
                                                if (intArray[j] == nn3cluster.ToString())
                                                {
                                                    matnn3 = thismat;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (matnn3 > 0)
                                    {
                                        // Read without consuming, so material-model stays in
                                        // galralia and is listed as not converted.
                                        if (galralia.GetSingleValue("$material", "material-model", false, "material-number", matnn3) != "")
                                        {
                                            Lines.Add("      #ERROR: custom materials not converted");
                                        }
                                        else
                                        {
                                            if (galralia.GetSingleValue("$material", "alloy-function", true, "material-number", matnn3) == "")
                                            {
                                                // binary = ZB / WZ
                                                regionline = galralia.GetSingleValue("$material", "material-name", true, "material-number", matnn3);
                                                // Without an alloy function the material is binary.
                                                // Its name is written as it is, except that "metal"
                                                // in any case takes the pseudomorphic-on name when
                                                // one is present.
                                                if (regionline.ToLower() == "metal")
                                                {
                                                    stemp = galralia.GetSingleValue("$domain-coordinates", "pseudomorphic-on", false);
                                                    if (stemp != "")
                                                    {
                                                        regionline = stemp;
                                                    }
                                                }
                                                AddLine("      binary{", "");
                                                AddLine("         name = \"" + regionline + "\"", galralia.LastComment);
                                                AddLine("      }", "");
                                            }
                                            else if (galralia.GetSingleValue("$material", "alloy-function", true, "material-number", matnn3).ToLower() == "constant")
                                            {
                                                // Constant alloy: the material name and a single
                                                // alloy fraction.
                                                regionline = galralia.GetSingleValue("$material", "material-name", true, "material-number", matnn3);
                                                AddLine("      ternary_constant{", "");
                                                AddLine("         name = \"" + regionline + "\"", galralia.LastComment);
                                                regionline = galralia.GetSingleValue("$alloy-function", "xalloy", true, "material-number", matnn3);
                                                AddLine("         alloy_x = " + regionline, galralia.LastComment);
                                                AddLine("      }", "");
                                                // function-name is consumed only so that it is not
                                                // listed as not converted; nothing is written for
                                                // it.
                                                galralia.GetSingleValue("$alloy-function", "function-name", true, "material-number", matnn3);
                                            }
                                            else if (galralia.GetSingleValue("$material", "alloy-function", true, "material-number", matnn3).ToLower() == "linear")
                                            {
                                                // Linear alloy: the fraction range and the position
                                                // range are both written as lists.
                                                regionline = galralia.GetSingleValue("$material", "material-name", true, "material-number", matnn3);
                                                AddLine("      ternary_linear{", "");
                                                AddLine("         name = \"" + regionline + "\"", galralia.LastComment);
                                                regionline = galralia.GetSingleValue("$alloy-function", "xalloy-from-to", true, "material-number", matnn3);
                                                AddLine("         alloy_x = [ " + regionline + "]", galralia.LastComment);
                                                regionline = galralia.GetSingleValue("$alloy-function", "vary-from-pos-to-pos", true, "material-number", matnn3);
                                                AddLine("         x = [" + regionline + "]", galralia.LastComment);
                                                AddLine("      }", "");
                                                galralia.GetSingleValue("$alloy-function", "function-name", true, "material-number", matnn3);
                                            }
                                            else
                                            {
                                                // Any other alloy function writes an error comment
                                                // line in place of a material block.
                                                AddLine("      ", "ERROR");
                                            }
                                        }
                                    }
                                    // The region block is closed even when no material or contact
                                    // was found.
                                    Lines.Add("   }");
                                }
                            }

                        }

                        //
                        // Impurities / doping part
                        //
                        Int32 dopingnn3 = 0;
                        // Doping functions are numbered from 1 without gaps, and each becomes an
                        // extra region block that carries only the doping.
                        while (galralia.GetSingleValue("$doping-function", "impurity-number", true, "doping-function-number", (dopingnn3 + 1)) != "")
                        {
                            dopingnn3++;
                            AddLine("   region{", "doping");
                            intArray = galralia.GetMultipleValues("$doping-function", "only-region", true, "doping-function-number", dopingnn3);
                            // The shape depends on the simulation dimension, not on any region.
                            // Values are written only when only-region has exactly two, four or
                            // six entries for 1, 2 or 3 dimensions. A dimension of 0 writes no
                            // shape opening at all, only the closing brace below.
                            switch (dimension)
                            {
                                case 1:
                                    AddLine("      line{", "");
                                    if (intArray.Length == 2)
                                    {
                                        AddLine("         x = [" + intArray[0] + ", " + intArray[1] + "]", galralia.LastComment);
                                    }

                                    break;
                                case 2:
                                    AddLine("      rectangle{", "");
                                    if (intArray.Length == 4)
                                    {
                                        // In 2D with simX 'z' and simY 'x' the two pairs swap:
                                        // only-region "0, 10, 5, 20" gives x = [5, 20] and y = [0,
                                        // 10]. Under any other mapping they stay in order.
                                        if (simX == 'z' && simY == 'x')
                                        {
                                            AddLine("         x = [" + intArray[2] + ", " + intArray[3] + "]", galralia.LastComment);
                                            AddLine("         y = [" + intArray[0] + ", " + intArray[1] + "]", "");
                                        }
                                        else
                                        {
                                            AddLine("         x = [" + intArray[0] + ", " + intArray[1] + "]", galralia.LastComment);
                                            AddLine("         y = [" + intArray[2] + ", " + intArray[3] + "]", "");
                                        }
                                    }

                                    break;
                                case 3:
                                    AddLine("      cuboid{", "");
                                    if (intArray.Length == 6)
                                    {
                                        AddLine("         x = [" + intArray[0] + ", " + intArray[1] + "]", galralia.LastComment);
                                        AddLine("         y = [" + intArray[2] + ", " + intArray[3] + "]", "");
                                        AddLine("         z = [" + intArray[4] + ", " + intArray[5] + "]", "");
                                    }

                                    break;
                            }

                            AddLine("      }", "");
                            AddLine("      doping{", "");
                            stemp = galralia.GetSingleValue("$doping-function", "base-function-1", true, "doping-function-number", dopingnn3).ToLower();
                            temp = galralia.LastComment;
                            // Only a first base function that is "constant" or empty, with no
                            // second or third one, is converted. base-function-2 and -3 are read
                            // without consuming, so they stay listed as not converted.
                            if (((stemp != "constant") && (stemp != "")) || (galralia.GetSingleValue("$doping-function", "base-function-2", false, "doping-function-number", dopingnn3).ToLower() != "" || galralia.GetSingleValue("$doping-function", "base-function-3", false, "doping-function-number", dopingnn3).ToLower() != ""))
                            {
                                AddLine("      ", "ERROR: Only constant doping supported for conversion");
                            }
                            else
                            {
                                // position is consumed only; the constant block below has no
                                // position line.
                                stemp = galralia.GetSingleValue("$doping-function", "position", true, "doping-function-number", dopingnn3);

                                AddLine("         constant{", temp);
                                // Named from the impurity number, the same name the Impurities
                                // action writes for its donor or acceptor blocks.
                                stemp = galralia.GetSingleValue("$doping-function", "impurity-number", true, "doping-function-number", dopingnn3);
                                AddLine("            name = \"impurity" + stemp + "\"", galralia.LastComment);
                                stemp = galralia.GetSingleValue("$doping-function", "doping-concentration", true, "doping-function-number", dopingnn3);
                                if (IsMacro(stemp))
                                {
                                    stemp = stemp.Replace("$", "%");
                                    stemp = galralia.GetSingleMacroValue(stemp, false);
                                }
                                Single tempsingle;
                                if (!Single.TryParse(stemp, out tempsingle))
                                {
                                    AddLine("# Could not parse " + stemp + " of doping-concentration in $doping-function.", "");
                                }

                                // The value is scaled by 1e18 and printed with one to five
                                // decimals and a two-digit exponent, so "2.5" gives "2.5E18". An
                                // unparsable value leaves tempsingle at 0 and prints "0.0E00".
                                stemp = (tempsingle * 1e18).ToString("0.0####E00");

                                AddLine("            conc = " + stemp, galralia.LastComment);
                                AddLine("         }", "");
                            }

                            AddLine("      }", "");
                            AddLine("   }", "");
                        }

                        OutputLine = "SkipLine";
                        break;

                    //
                    // Impurities
                    //
                    case "Impurities":
                        Int32 impuritiesnn3 = 0;
                        // Impurities are numbered from 1 without gaps. Only n-type and p-type are
                        // written; other types skip the rest of the loop body, so their keys stay
                        // in galralia.
                        while (galralia.GetSingleValue("$impurity-parameters", "impurity-type", true, "impurity-number", (impuritiesnn3 + 1)) != "")
                        {
                            impuritiesnn3++;
                            stemp = galralia.GetSingleValue("$impurity-parameters", "impurity-type", true, "impurity-number", impuritiesnn3).ToLower();
                            if (stemp == "n-type")
                            {
                                AddLine("   donor{", galralia.LastComment);
                            }
                            else if (stemp == "p-type")
                            {
                                AddLine("   acceptor{", galralia.LastComment);
                            }
                            else
                            {
                                continue;
                            }
                            stemp = galralia.GetSingleValue("$impurity-parameters", "impurity-name", true, "impurity-number", impuritiesnn3);
                            // The written name is built from the number, so the original impurity
                            // name is kept in the comment instead.
                            stemp = (stemp + " " + galralia.LastComment).Trim();
                            AddLine("      name = \"impurity" + impuritiesnn3.ToString() + "\"", stemp);
                            // Any value other than exactly "1", empty included, adds the error
                            // note, but energy and degeneracy are still written.
                            if (galralia.GetSingleValue("$impurity-parameters", "number-of-energy-levels", true, "impurity-number", impuritiesnn3) != "1")
                            {
                                AddLine("      ", "ERROR: Only one energy level for each impurity supported for conversion");
                            }
                            stemp = galralia.GetSingleValue("$impurity-parameters", "energy-levels-relative", true, "impurity-number", impuritiesnn3);
                            AddLine("      energy = " + stemp, galralia.LastComment);
                            stemp = galralia.GetSingleValue("$impurity-parameters", "degeneracy-of-energy-levels", true, "impurity-number", impuritiesnn3);
                            AddLine("      degeneracy = " + stemp, galralia.LastComment);

                            AddLine("   }", "");
                        }

                        OutputLine = "SkipLine";
                        break;

                    //
                    // Boundary conditions
                    //
                    case "Contacts":
                        Int32 contactsnn3 = 0;
                        // Boundary conditions are numbered from 1 without gaps. The block name
                        // contact<number> matches the contact lines written in the region blocks.
                        // An unsupported type writes an error line and skips the rest, so its
                        // other keys stay unread.
                        while (galralia.GetSingleValue("$poisson-boundary-conditions", "boundary-condition-type", true, "poisson-cluster-number", (contactsnn3 + 1)) != "")
                        {
                            contactsnn3++;
                            stemp = galralia.GetSingleValue("$poisson-boundary-conditions", "boundary-condition-type", true, "poisson-cluster-number", contactsnn3).ToLower();
                            if (stemp == "ohmic")
                            {
                                AddLine("   ohmic{", galralia.LastComment);
                            }
                            else if (stemp == "schottky")
                            {
                                AddLine("   schottky{", galralia.LastComment);
                            }
                            else if (stemp == "fermi")
                            {
                                AddLine("   fermi{", galralia.LastComment);
                            }
                            else if (stemp == "charge-neutral")
                            {
                                AddLine("   charge_neutral{", galralia.LastComment);
                            }
                            else
                            {
                                AddLine("   ", "ERROR: poisson boundary condition " + stemp + " not supported for conversion");
                                continue;
                            }
                            AddLine("      name = contact" + contactsnn3.ToString(), "");
                            stemp = galralia.GetSingleValue("$poisson-boundary-conditions", "applied-voltage", true, "poisson-cluster-number", contactsnn3);
                            // bias and barrier are written only when the key has a value.
                            if (stemp != "")
                            {
                                AddLine("      bias = " + stemp, galralia.LastComment);
                            }
                            stemp = galralia.GetSingleValue("$poisson-boundary-conditions", "schottky-barrier", true, "poisson-cluster-number", contactsnn3);
                            if (stemp != "")
                            {
                                AddLine("      barrier = " + stemp, galralia.LastComment);
                            }
                            AddLine("   }", "");
                        }

                        OutputLine = "SkipLine";
                        break;

                    //
                    // leave outside of regions
                    //
                    case "": // empty tag
                        // An empty action is left after conditions have used up every field;
                        // "<Only:3D>" becomes the fields "" and "". Prefix and suffix are then
                        // written, so literal text can be made conditional.
                        AddLine(stringtemp + regionline, "");
                        OutputLine = "SkipLine";
                        break;

                    case "SkipLine":
                        OutputLine = "SkipLine";
                        break;

                    case "DeleteLine":
                        // The value is consumed without output, so it does not show up as not
                        // converted.
                        galralia.GetSingleValue(stringarray[1], stringarray[2], true);
                        OutputLine = "SkipLine";
                        break;

                    default:
                        // An unknown action echoes the whole template line after a marker, and
                        // nothing is consumed.
                        AddLine("SYNTAX ERROR IN CONVERSION TEMPLATE: " + templateline, "");
                        OutputLine = "SkipLine";
                        break;
                }

                if (OutputLine != "SkipLine")
                {
                    // The value goes between the template prefix and suffix, and the value's galralia
                    // comment is appended.
                    AddLine(stringtemp + OutputLine + regionline, galralia.LastComment);
                }
            }

            //
            // Here the galralia input file was converted line by line along the template into an teltetor input file.
            // Now delete the empty sections of the remaining galralia lines.
            //
            galralia.MarkEmptySectionsForDeletion();
            // What remains in galralia is everything the template did not use; the pass below works on
            // these lines.
            galralia.DeleteMarkedLines();

           
            //
            // Convert the material defaults and the macros of the remaining lines
            // They correspond to the database{} block in teltetor
            //
            if (galralia.Lines.Count > 0)
            {
                // These arrays are indexed by the position of a line in galralia.Lines. The band arrays
                // have one extra slot because index 0 holds the block opener and line i goes in
                // slot i+1.
                string[] convertedLines = new string[galralia.Lines.Count];                  // the converted text of each remaining galralia line
                // Filling with "" rather than null lets the later != "" tests and the string
                // concatenations work on every slot.
                Empty(convertedLines);
                string[] unconvertedMacroLines = new string[galralia.Lines.Count];           // macro lines, which are written in front of the converted lines
                string[] convertedValenceBandEnergyLines = new string[galralia.Lines.Count + 1];
                // Slot 0 holds the block opener. The flush loops start at 0 and keep this slot
                // while clearing the others.
                convertedValenceBandEnergyLines[0] = "valence_bands {  ";
                string[] convertedConductionBandEnergyLines = new string[galralia.Lines.Count + 1];
                convertedConductionBandEnergyLines[0] = "conduction_bands {  ";
                string[] convertedlatticeconstantlines = new string[6];              // This array collects the lattice_consts lines for one database entry
                Empty(convertedlatticeconstantlines);
                string[] convertedelasticconstantlines = new string[7];              // This array collects the elastic_consts lines for one database entry
                Empty(convertedelasticconstantlines);
                string[] convertdielectricconstantlines = new string[6];             // This array collects the dielectric_consts lines for one database entry
                Empty(convertdielectricconstantlines);
                string[] convertedpiezoelectricconstnatlines = new string[5];        // This array collects the piezoelectric_consts lines for one database entry
                Empty(convertedpiezoelectricconstnatlines);
                string[] convertedgammalines = new string[9];                        // This array collects the Gamma lines for one database entry
                Empty(convertedgammalines);
                string[] convertedlbandlines = new string[9];                        // This array collects the L band lines for one database entry
                Empty(convertedlbandlines);
                string[] convertedxbandlines = new string[9];                        // This array collects the X band lines for one database entry
                Empty(convertedxbandlines);
                string[] convertedhhlines = new string[4];                           // This array collects the HH lines for one database entry
                Empty(convertedhhlines);
                string[] convertedlhlines = new string[4];                           // This array collects the LH lines for one database entry
                Empty(convertedlhlines);
                string[] convertedsolines = new string[4];                           // This array collects the SO lines for one database entry
                Empty(convertedsolines);
                string[] converteddeltalines = new string[4];
                Empty(converteddeltalines);
                string[] convertedvbdefpotlines = new string[2];                     // This array collects the valence band deformation potentials
                Empty(convertedvbdefpotlines);
                string[] convertedvalencebandoffsetlines = new string[2];            // This array collects the valence band offset and band shift
                Empty(convertedvalencebandoffsetlines);
                string[] convertedconductionbandoffsetlines = new string[1];         // This array collects the conduction band shift
                Empty(convertedconductionbandoffsetlines);

                //
                // These are the teltetor keywords of the database entries, filled in by the ..._default() methods
                //

                string[] latticeconstnn3default = new string[6];
                // Array.Clear leaves every slot null until a block opener calls one of the
                // ..._default methods. A keyword met before any opener concatenates null, which C#
                // treats as empty text.
                Array.Clear(latticeconstnn3default, 0, 6);
                string[] elasticconstnn3default = new string[7];
                Array.Clear(elasticconstnn3default, 0, 7);
                string[] dielectricconstnn3default = new string[6];
                Array.Clear(dielectricconstnn3default, 0, 6);
                string[] piezoelectricconstnn3default = new string[5];
                Array.Clear(piezoelectricconstnn3default, 0, 5);
                string[] gammann3default = new string[9];
                Array.Clear(gammann3default, 0, 9);
                string[] lbandnn3default = new string[9];
                Array.Clear(lbandnn3default, 0, 9);
                string[] xbandnn3default = new string[9];
                Array.Clear(xbandnn3default, 0, 9);
                string[] hhnn3default = new string[4];
                Array.Clear(hhnn3default, 0, 4);
                string[] lhnn3default = new string[4];
                Array.Clear(lhnn3default, 0, 4);
                string[] sonn3default = new string[4];
                Array.Clear(sonn3default, 0, 4);
                string[] deltann3default = new string[4];
                Array.Clear(deltann3default, 0, 4);

                // Tabs and spaces both separate words in galralia lines.
                char[] SeperationChars = new char[] { ' ', '\t' };
                // Index of the current galralia line. It must match the positions in
                // galralia.MarkedForDeletion and in the per-line arrays, which is why it advances
                // once per line at the end of the loop body.
                Int32 lines = 0;   // counter for all lines in galralia

                // gotstuff, endofblock, macrofound, readysorted, findcomment, tobetaken,
                // nowtakevaluesplusone, gamma and isValenceConductionBand describe only the
                // current line and are reset after it. The others keep their value across lines:
                // the open block and its crystal type, which constant groups were found, and which
                // keyword still expects values on following lines.
                Boolean indefaultblock = false;
                Boolean gotstuff = false;
                Boolean endofblock = false;
                Boolean macrofound = false;
                Boolean readysorted = false;
                Boolean findcomment = false;
                Boolean findfunctionparsermacro = false;
                Boolean tobetaken = false;
                Boolean nowtakevaluesplusone = false;
                Boolean isValenceConductionBand = false;          // the line belongs to the valence bands
                Boolean isValenceConductionBand1 = false;         // valence band masses were found
                Boolean valencebandenergy = false;
                Boolean gamma = false;                            // the line belongs to the conduction bands
                Boolean findlatticeconstant = false;
                Boolean findelastic = false;
                Boolean findpiezoelectricconstant = false;
                Boolean finddielectricconstant = false;
                Boolean conductionbandenergy = false;
                Boolean wznn3default = false;
                Boolean wzbowdefault = false;
                Boolean zbnn3default = false;
                Boolean zbbowdefault = false;
                Boolean varshninextline = false;
                Boolean cbmassesnextline = false;
                Boolean vbmassesnextline = false;
                Boolean vbdefpotnextline = false;
                Boolean elasticnextline = false;
                Boolean firstcontinuation = false;
                Boolean secondcontinuation = false;
                // Separator put in front of each converted word: none before the first word, " \t
                // " between words, and a single space once a comment has begun.
                String distinguish = " \t ";
                Int32 commentstarted = 0;

                // Opened only when some default block was enabled; the matching brace is added
                // after the pass.
                if (materialdefaults)
                {
                    AddLine("database{", "");
                }
                // Holds the line being converted so the catch block can report it.
                String stestlocal = "";
                int placeforconversion;

                // A single try covers the whole pass. An exception on any line, such as a keyword
                // line with fewer values than the indices read, ends the pass for all later lines;
                // output written so far stays, and the closing lines below are still added.
                try
                {
                    // looking at the table with all the unconverted lines from the galralia input file and convert each line in a proper teltetor way
                    String testinput = "";
                    // Each leftover line is converted word by word into convertedLines[lines]. A
                    // recognised keyword usually fills a slot in one of the collection arrays
                    // instead and ends work on its line.
                    foreach (String inputlines in galralia.Lines)
                    {
                        testinput = inputlines;
                        stestlocal = testinput;       // the line, which is reported if the conversion fails
                        Int32 p = 0;
                        Boolean foundarguments = false;
                        // put spaces around the first '='
                        foreach (Char annotationchar in testinput)
                        {
                            if (annotationchar == '=')
                            {
                                foundarguments = true;
                                break;
                            }
                            p++;
                        }
                        // Spaces around the first '=' make it a word of its own, so in "key=1 2 3"
                        // the values sit at word indices 2, 3 and 4, as the keyword branches
                        // expect. "a=1" becomes "a = 1".
                        if (foundarguments)
                        {
                            testinput = testinput.Insert(p, " ");
                            testinput = testinput.Insert(p + 2, " ");
                        }

                        // split the line into words
                        String[] stringarray2 = testinput.Split(SeperationChars, StringSplitOptions.RemoveEmptyEntries);
                        String temp3 = "";
                        // A line with no words counts as handled; inside a default block it is
                        // removed without output.
                        if (stringarray2.GetLength(0) == 0)
                        {
                            gotstuff = true;
                            temp3 = "";
                        }
                        String storenumber = "";


                        //analyze each word and provide the same information in the format of teltetor input file

                        for (int j = 0; j < stringarray2.GetLength(0); j++)
                        {

                            temp3 = "";
                            if (j == 0)
                            {
                                // The first word gets no separator in front of it.
                                distinguish = "";
                            }
                            if (commentstarted == 1)
                            {
                                // Once a comment has started on this line, the remaining words are
                                // joined with single spaces.
                                distinguish = " ";
                            }
                            if (stringarray2[j] == "$binary-zb-default")
                            {
                                // Each opener writes its block heading, sets the crystal flag and
                                // loads the keyword prefixes of that crystal type into the
                                // ..._default arrays, which all later keywords of the block use.
                                indefaultblock = true;
                                temp3 = "binary_zb {";
                                gotstuff = true;
                                zbnn3default = true;
                                Zb_bi_default(latticeconstnn3default, elasticconstnn3default, dielectricconstnn3default,
                                           piezoelectricconstnn3default, gammann3default, lbandnn3default, xbandnn3default, hhnn3default,
                                           lhnn3default, sonn3default);
                            }
                            else if (stringarray2[j] == "$end_binary-zb-default")
                            {
                                // Each end marker sets endofblock, which makes the collected
                                // groups flush after the word loop, before the closing brace of
                                // this line is written.
                                indefaultblock = false;
                                endofblock = true;
                                temp3 = "   } \n";
                                // tobetaken ends work on this line after the current word and
                                // marks the galralia line as consumed.
                                tobetaken = true;
                                gotstuff = true;
                            }
                            else if (stringarray2[j] == "$binary-wz-default")
                            {
                                indefaultblock = true;
                                temp3 = "binary_wz {";
                                gotstuff = true;
                                wznn3default = true;
                                Wz_bi_default(latticeconstnn3default, elasticconstnn3default, dielectricconstnn3default,
                                           piezoelectricconstnn3default, gammann3default, hhnn3default, lhnn3default,
                                           sonn3default, deltann3default);
                            }
                            else if (stringarray2[j] == "$end_binary-wz-default")
                            {
                                indefaultblock = false;
                                endofblock = true;
                                temp3 = "   } \n";
                                tobetaken = true;
                                gotstuff = true;
                            }
                            else if (stringarray2[j] == "$ternary-zb-default")
                            {
                                indefaultblock = true;
                                // The ternary openers add a second line "valence =" whose value is
                                // left to be filled in by hand.
                                temp3 = "ternary_zb { \nvalence = # add group configuration of semiconductor: II_VI, III_V or IV_IV";
                                gotstuff = true;
                                zbbowdefault = true;
                                Zb_te_default(latticeconstnn3default, elasticconstnn3default, dielectricconstnn3default,
                                           piezoelectricconstnn3default, gammann3default, lbandnn3default, xbandnn3default,
                                           hhnn3default, lhnn3default, sonn3default);
                            }
                            else if (stringarray2[j] == "$end_ternary-zb-default")
                            {
                                indefaultblock = false;
                                endofblock = true;
                                temp3 = "   } \n";
                                tobetaken = true;
                                gotstuff = true;
                            }
                            else if (stringarray2[j] == "$ternary-wz-default")
                            {
                                indefaultblock = true;
                                temp3 = "ternary_wz { \nvalence = # add group configuration of semiconductor: II_VI, III_V or IV_IV  ";
                                gotstuff = true;
                                wzbowdefault = true;
                                Wz_te_default(latticeconstnn3default, elasticconstnn3default, dielectricconstnn3default,
                                           piezoelectricconstnn3default, gammann3default, hhnn3default, lhnn3default,
                                           sonn3default, deltann3default);
                            }
                            else if (stringarray2[j] == "$end_ternary-wz-default")
                            {
                                indefaultblock = false;
                                endofblock = true;
                                temp3 = "   } \n";
                                tobetaken = true;
                                gotstuff = true;
                            }
                            else if ((indefaultblock == true) && (stringarray2[0].IndexOf("!") == 0))
                            {
                                // Inside a block, a line whose first word starts with '!' is
                                // removed without output, whichever word is being looked at.
                                tobetaken = true;
                                temp3 = "";
                                gotstuff = true;
                            }
                            else if (stringarray2[j] == "%FunctionParser")
                            {
                                // The line is removed, and clearing macrofound keeps it out of the
                                // macro list even if an earlier word set the flag.
                                temp3 = "";
                                macrofound = false;
                                tobetaken = true;
                            }
                            else if (stringarray2[j] == "ternary-type" || stringarray2[j] == "binary-type")
                            {
                                // Writes "name =" and leaves the value to the nowtakevaluesplusone
                                // step below, which reads word 2.
                                temp3 = "name =  ";
                                gotstuff = true;
                                nowtakevaluesplusone = true;
                                tobetaken = true;
                            }
                            else if (stringarray2[j] == "apply-to-material-numbers")
                            {
                                // Removed without output.
                                temp3 = "";
                                gotstuff = true;
                                tobetaken = true;
                            }
                            else if (stringarray2[j] == "binary(x)")
                            {
                                // binary(x) and binary(1-x) name the binaries of a ternary; their
                                // value is written through the same word-2 step as the type names.
                                temp3 = "binary_x = ";
                                gotstuff = true;
                                nowtakevaluesplusone = true;
                                tobetaken = true;
                            }
                            else if (stringarray2[j] == "binary(1-x)")
                            {
                                temp3 = "binary_1_x = ";
                                gotstuff = true;
                                nowtakevaluesplusone = true;
                                tobetaken = true;
                            }
                            else if (stringarray2[j] == "band-gaps")
                            {
                                // Gamma takes the first value in every block, and L and X take the
                                // next two only in zinc-blende binaries. "band-gaps = 1 2 3" there
                                // gives Gamma bandgap = 1, L bandgap = 2 and X bandgap = 3; a
                                // wurtzite block keeps only Gamma.
                                gamma = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                convertedgammalines[1] = gammann3default[1] + ConvertValue(stringarray2[j + 2]);
                                if (zbnn3default)
                                {
                                    convertedlbandlines[1] = lbandnn3default[1] + ConvertValue(stringarray2[j + 3]);
                                    convertedxbandlines[1] = xbandnn3default[1] + ConvertValue(stringarray2[j + 4]);
                                }
                            }
                            else if (stringarray2[j] == "bow-band-gaps")
                            {
                                gamma = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                // Same layout as band-gaps, keyed on the zinc-blende ternary flag.
                                convertedgammalines[1] = gammann3default[1] + ConvertValue(stringarray2[j + 2]);
                                if (zbbowdefault)
                                {
                                    convertedlbandlines[1] = lbandnn3default[1] + ConvertValue(stringarray2[j + 3]);
                                    convertedxbandlines[1] = xbandnn3default[1] + ConvertValue(stringarray2[j + 4]);
                                }

                            }
                            else if (varshninextline)
                            {
                                // The line after varshni-parameters holds the beta values for
                                // Gamma, L and X at words 0, 1 and 2. This branch comes before the
                                // remaining keyword tests, so that line is taken whatever its
                                // first word is.
                                varshninextline = false;
                                gamma = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                convertedgammalines[3] = gammann3default[3] + ConvertValue(stringarray2[0]);
                                if (zbnn3default)
                                {
                                    convertedlbandlines[3] = lbandnn3default[3] + ConvertValue(stringarray2[1]);
                                    convertedxbandlines[3] = xbandnn3default[3] + ConvertValue(stringarray2[2]);
                                }
                            }
                            else if (stringarray2[j] == "varshni-parameters")
                            {

                                gamma = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                // The alpha values come from this line and the beta values from
                                // the next; the flag hands the next line to the branch above.
                                varshninextline = true;
                                convertedgammalines[2] = gammann3default[2] + ConvertValue(stringarray2[j + 2]);
                                if (zbnn3default)
                                {
                                    convertedlbandlines[2] = lbandnn3default[2] + ConvertValue(stringarray2[j + 3]);
                                    convertedxbandlines[2] = xbandnn3default[2] + ConvertValue(stringarray2[j + 4]);
                                }

                            }
                            else if (cbmassesnextline)
                            {
                                // Continuation lines of zinc-blende conduction masses. The first
                                // gives the L masses from words 0 and 2, and the second gives the
                                // X masses.
                                gamma = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                // secondcontinuation is tested before firstcontinuation, so the
                                // flag set while handling the first continuation line does not
                                // fire again on that same line.
                                if (secondcontinuation == true)
                                {
                                    secondcontinuation = false;
                                    cbmassesnextline = false;
                                    convertedxbandlines[4] = xbandnn3default[4] + ConvertValue(stringarray2[0]);
                                    convertedxbandlines[5] = xbandnn3default[5] + ConvertValue(stringarray2[2]);
                                }
                                if (firstcontinuation == true)
                                {
                                    firstcontinuation = false;
                                    secondcontinuation = true;
                                    convertedlbandlines[4] = lbandnn3default[4] + ConvertValue(stringarray2[0]);
                                    convertedlbandlines[5] = lbandnn3default[5] + ConvertValue(stringarray2[2]);
                                }
                            }
                            else if (stringarray2[j] == "conduction-band-masses")
                            {
                                gamma = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                // Wurtzite puts both Gamma masses on this line, mass_t from j+2
                                // and mass_l from j+4. Zinc blende takes only the Gamma mass here
                                // and expects two continuation lines.
                                if (wznn3default == true)
                                {
                                    convertedgammalines[5] = gammann3default[5] + ConvertValue(stringarray2[j + 2]);
                                    convertedgammalines[4] = gammann3default[4] + ConvertValue(stringarray2[j + 4]);
                                }
                                if (zbnn3default == true)
                                {
                                    convertedgammalines[4] = gammann3default[4] + ConvertValue(stringarray2[j + 2]);
                                    cbmassesnextline = true;
                                    firstcontinuation = true;
                                }
                            }
                            else if (stringarray2[j] == "bow-conduction-band-masses")
                            {
                                gamma = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                // Same as conduction-band-masses, for the ternary blocks.
                                if (wzbowdefault == true)
                                {
                                    convertedgammalines[5] = gammann3default[5] + ConvertValue(stringarray2[j + 2]);
                                    convertedgammalines[4] = gammann3default[4] + ConvertValue(stringarray2[j + 4]);
                                }
                                if (zbbowdefault)
                                {
                                    convertedgammalines[4] = gammann3default[4] + ConvertValue(stringarray2[j + 2]);
                                    cbmassesnextline = true;
                                    firstcontinuation = true;
                                }
                            }
                            else if (stringarray2[j] == "absolute-deformation-potentials-cbs")
                            {
                                gamma = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                // Wurtzite: t from j+2 and l from j+4. Zinc blende: Gamma, L and X
                                // from j+2, j+3 and j+4.
                                if (wznn3default)
                                {
                                    convertedgammalines[7] = gammann3default[7] + ConvertValue(stringarray2[j + 2]);
                                    convertedgammalines[6] = gammann3default[6] + ConvertValue(stringarray2[j + 4]);
                                }
                                if (zbnn3default)
                                {
                                    convertedgammalines[6] = gammann3default[6] + ConvertValue(stringarray2[j + 2]);
                                    convertedlbandlines[6] = lbandnn3default[6] + ConvertValue(stringarray2[j + 3]);
                                    convertedxbandlines[6] = xbandnn3default[6] + ConvertValue(stringarray2[j + 4]);
                                }
                            }
                            else if (stringarray2[j] == "bow-abs-deformation-pots-cbs")
                            {
                                gamma = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                if (wzbowdefault)
                                {
                                    convertedgammalines[7] = gammann3default[7] + ConvertValue(stringarray2[j + 2]);
                                    convertedgammalines[6] = gammann3default[6] + ConvertValue(stringarray2[j + 4]);
                                }
                                if (zbbowdefault)
                                {
                                    convertedgammalines[6] = gammann3default[6] + ConvertValue(stringarray2[j + 2]);
                                    convertedlbandlines[6] = lbandnn3default[6] + ConvertValue(stringarray2[j + 3]);
                                    convertedxbandlines[6] = xbandnn3default[6] + ConvertValue(stringarray2[j + 4]);
                                }
                            }
                            else if (stringarray2[j] == "uniax-cb-deformation-potentials" || stringarray2[j] == "bow-uniax-cb-deformation-pots")
                            {
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                // Only zinc-blende blocks keep values here, L from j+3 and X from
                                // j+4. In a wurtzite block the line is removed without output,
                                // because gamma stays false.
                                if (zbnn3default | zbbowdefault)
                                {
                                    gamma = true;
                                    convertedlbandlines[7] = lbandnn3default[7] + ConvertValue(stringarray2[j + 3]);
                                    convertedxbandlines[7] = xbandnn3default[7] + ConvertValue(stringarray2[j + 4]);
                                }
                            }
                            else if (stringarray2[j] == "valence-band-energies")
                            {
                                // Starts the bandoffset line; band-shift adds " + shift", so
                                // energy 1.2 and shift 0.3 give "bandoffset = \t1.2 + 0.3".
                                convertedvalencebandoffsetlines[0] = "bandoffset = \t" + ConvertValue(stringarray2[j + 2]);
                                isValenceConductionBand = true;
                                tobetaken = true;
                                temp3 = "";
                                gotstuff = true;
                            }
                            else if (stringarray2[j] == "band-shift")
                            {
                                // The shift also goes into the conduction offset array.
                                convertedvalencebandoffsetlines[1] =  " + " + ConvertValue(stringarray2[j + 2]);
                                convertedconductionbandoffsetlines[0] =  " + " + ConvertValue(stringarray2[j + 2]);
                                temp3 = "";
                                isValenceConductionBand = true;
                                gotstuff = true;
                                tobetaken = true;

                            }
                            else if (stringarray2[j] == "bow-valence-band-energies")
                            {
                                convertedvalencebandoffsetlines[0] = "bandoffset = \t" + ConvertValue(stringarray2[j + 2]);
                                isValenceConductionBand = true;
                                tobetaken = true;
                                temp3 = "";
                                gotstuff = true;
                            }
                            else if (stringarray2[j] == "bow-band-shift")
                            {
                                convertedvalencebandoffsetlines[1] = " + " + ConvertValue(stringarray2[j + 2]);
                                convertedconductionbandoffsetlines[0] = " + " + ConvertValue(stringarray2[j + 2]);
                                temp3 = "";
                                isValenceConductionBand = true;
                                gotstuff = true;
                                tobetaken = true;

                            }

                            else if (vbmassesnextline == true)
                            {
                                isValenceConductionBand = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                // Continuation lines of the valence masses. The first gives LH and
                                // the second gives SO; wurtzite reads mass_t from word 0 and
                                // mass_l from word 2, zinc blende a single mass from word 0. These
                                // continuation flags are shared with the conduction masses, so the
                                // two sets of continuation lines must not interleave.
                                if (secondcontinuation == true)
                                {
                                    if (wznn3default | wzbowdefault)
                                    {
                                        convertedsolines[2] = sonn3default[2] + ConvertValue(stringarray2[0]);
                                        convertedsolines[1] = sonn3default[1] + ConvertValue(stringarray2[2]);
                                    }
                                    if (zbnn3default | zbbowdefault)
                                    {
                                        convertedsolines[1] = sonn3default[1] + ConvertValue(stringarray2[0]);
                                    }
                                    secondcontinuation = false;
                                    vbmassesnextline = false;
                                }
                                if (firstcontinuation == true)
                                {
                                    if (wznn3default | wzbowdefault)
                                    {
                                        convertedlhlines[2] = lhnn3default[2] + ConvertValue(stringarray2[0]);
                                        convertedlhlines[1] = lhnn3default[1] + ConvertValue(stringarray2[2]);
                                    }
                                    if (zbnn3default | zbbowdefault)
                                    {
                                        convertedlhlines[1] = lhnn3default[1] + ConvertValue(stringarray2[0]);
                                    }
                                    firstcontinuation = false;
                                    secondcontinuation = true;
                                }
                            }
                            else if (stringarray2[j] == "valence-band-masses")
                            {
                                // Heavy-hole values sit on this line and light-hole and split-off
                                // values on the next two. isValenceConductionBand1 makes the flush
                                // write the HH, LH and SO openers and closers.
                                temp3 = "";
                                isValenceConductionBand = true;
                                isValenceConductionBand1 = true;
                                gotstuff = true;
                                tobetaken = true;
                                vbmassesnextline = true;
                                firstcontinuation = true;

                                if (wznn3default == true)
                                {
                                    convertedhhlines[2] = hhnn3default[2] +
                                                          ConvertValue(stringarray2[j + 2]);
                                    convertedhhlines[1] = hhnn3default[1] +
                                                          ConvertValue(stringarray2[j + 4]);
                                }
                                if (zbnn3default == true)
                                {
                                    convertedhhlines[1] = hhnn3default[1] + ConvertValue(stringarray2[j + 2]);
                                }
                            }
                            else if (stringarray2[j] == "bow-valence-band-masses")
                            {
                                temp3 = "";
                                isValenceConductionBand = true;
                                isValenceConductionBand1 = true;
                                gotstuff = true;
                                tobetaken = true;
                                vbmassesnextline = true;
                                firstcontinuation = true;
                                if (wzbowdefault == true)
                                {
                                    convertedhhlines[2] = hhnn3default[2] + ConvertValue(stringarray2[j + 2]);
                                    convertedhhlines[1] = hhnn3default[1] + ConvertValue(stringarray2[j + 4]);
                                }
                                if (zbbowdefault == true)
                                {
                                    convertedhhlines[1] = hhnn3default[1] + ConvertValue(stringarray2[j + 2]);
                                }
                            }
                            else if (stringarray2[j] == "absolute-deformation-potential-vb")
                            {
                                // Zinc blende keeps the text and does not end the line, so the
                                // remaining words are converted as plain words:
                                // "absolute-deformation-potential-vb = 1" becomes "defpot_absolute
                                // \t = \t 1". Wurtzite removes the line.
                                if (zbnn3default == true)
                                {
                                    temp3 = "defpot_absolute";
                                    isValenceConductionBand = true;
                                }
                                if (wznn3default == true)
                                {
                                    temp3 = "";
                                    tobetaken = true;
                                }
                                gotstuff = true;
                            }
                            else if (stringarray2[j] == "bow-abs-deformation-pot-vb")
                            {
                                if (zbbowdefault == true)
                                {
                                    temp3 = "defpot_absolute";
                                    isValenceConductionBand = true;
                                }
                                if (wzbowdefault == true)
                                {
                                    temp3 = "";
                                    tobetaken = true;
                                }
                                gotstuff = true;
                            }
                            else if (vbdefpotnextline == true)
                            {
                                // Second line of the wurtzite valence deformation potentials:
                                // three more values close the list begun on the line before.
                                isValenceConductionBand = true;
                                gotstuff = true;
                                tobetaken = true;
                                vbdefpotnextline = false;
                                temp3 = "";
                                convertedvbdefpotlines[1] = ConvertValue(stringarray2[0]) + ", " +
                                                            ConvertValue(stringarray2[1]) +
                                                            ", " + ConvertValue(stringarray2[2]) +
                                                            " ]";
                            }
                            else if (stringarray2[j] == "uniax-vb-deformation-potentials")
                            {
                                isValenceConductionBand = true;
                                gotstuff = true;
                                tobetaken = true;
                                // Zinc blende writes two lines, b from j+2 and d from j+3, through
                                // an embedded newline. Wurtzite starts a list in
                                // convertedvbdefpotlines that the next line completes.
                                if (zbnn3default)
                                {
                                    temp3 = "defpot_uniaxial_b = " + ConvertValue(stringarray2[j + 2]) +
                                            "\ndefpot_uniaxial_d = " +
                                            ConvertValue(stringarray2[j + 3]);
                                }
                                if (wznn3default == true)
                                {
                                    temp3 = "";
                                    vbdefpotnextline = true;
                                    convertedvbdefpotlines[0] = "defpotentials = [ " +
                                                                ConvertValue(stringarray2[j + 2]) +
                                                                ", " + ConvertValue(stringarray2[j + 3]) +
                                                                ", " + ConvertValue(stringarray2[j + 4]) +
                                                                ", ";
                                }
                            }
                            else if (stringarray2[j] == "bow-uniax-vb-deformation-pots")
                            {
                                isValenceConductionBand = true;
                                gotstuff = true;
                                tobetaken = true;
                                if (zbbowdefault == true)
                                {
                                    temp3 = "defpot_uniaxial_b = " + ConvertValue(stringarray2[j + 2]) +
                                            "\ndefpot_uniaxial_d = " +
                                            ConvertValue(stringarray2[j + 3]);
                                }
                                if (wzbowdefault == true)
                                {
                                    temp3 = "";
                                    vbdefpotnextline = true;
                                    convertedvbdefpotlines[0] = "defpotentials = [ " +
                                                                ConvertValue(stringarray2[j + 2]) +
                                                                ", " + ConvertValue(stringarray2[j + 3]) +
                                                                ", " + ConvertValue(stringarray2[j + 4]) +
                                                                ", ";

                                }
                            }
                            else if (stringarray2[j] == "lattice-constants" || stringarray2[j] == "bow-lattice-constants")
                            {
                                // The value is written as an expression multiplied by 10. Wurtzite
                                // also fills c from j+4.
                                findlatticeconstant = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                convertedlatticeconstantlines[1] = latticeconstnn3default[1] + ConvertValue(stringarray2[j + 2]) + " * 10";
                                if (wznn3default | wzbowdefault)
                                {
                                    convertedlatticeconstantlines[3] = latticeconstnn3default[3] + ConvertValue(stringarray2[j + 4]) + " * 10";
                                }
                            }
                            else if (stringarray2[j] == "lattice-constants-temp-coeff" || stringarray2[j] == "bow-lattice-constants-temp-coeff")
                            {
                                findlatticeconstant = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                // Temperature coefficients go to slots 2 and 4 and are likewise
                                // multiplied by 10.
                                convertedlatticeconstantlines[2] = latticeconstnn3default[2] + ConvertValue(stringarray2[j + 2]) + " * 10";
                                if (wznn3default | wzbowdefault)
                                {
                                    convertedlatticeconstantlines[4] = latticeconstnn3default[4] + ConvertValue(stringarray2[j + 4]) + " * 10";
                                }
                            }
                            else if (elasticnextline)
                            {
                                // Second wurtzite elastic line: c33 from word 0 and c44 from word
                                // 1.
                                convertedelasticconstantlines[4] = elasticconstnn3default[4] +
                                        ConvertValue(stringarray2[0]);
                                convertedelasticconstantlines[5] = elasticconstnn3default[5] +
                                        ConvertValue(stringarray2[1]);
                                gotstuff = true;
                                tobetaken = true;
                                elasticnextline = false;
                                temp3 = "";
                            }
                            else if (stringarray2[j] == "elastic-constants")
                            {
                                // Zinc blende reads c11, c12 and c44 from j+2 to j+4. Wurtzite
                                // reads c11, c12 and c13 there, and c33 and c44 from the next
                                // line.
                                findelastic = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                convertedelasticconstantlines[1] = elasticconstnn3default[1] + ConvertValue(stringarray2[j + 2]);
                                convertedelasticconstantlines[2] = elasticconstnn3default[2] + ConvertValue(stringarray2[j + 3]);
                                if (zbnn3default == true)
                                {
                                    convertedelasticconstantlines[5] = elasticconstnn3default[5] + ConvertValue(stringarray2[j + 4]);
                                }
                                if (wznn3default == true)
                                {
                                    convertedelasticconstantlines[3] = elasticconstnn3default[3] + ConvertValue(stringarray2[j + 4]);
                                    elasticnextline = true;
                                }
                            }
                            else if (stringarray2[j] == "bow-elastic-constants")
                            {
                                findelastic = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                convertedelasticconstantlines[1] = elasticconstnn3default[1] + ConvertValue(stringarray2[j + 2]);
                                convertedelasticconstantlines[2] = elasticconstnn3default[2] + ConvertValue(stringarray2[j + 3]);
                                if (zbbowdefault == true)
                                {
                                    convertedelasticconstantlines[5] = elasticconstnn3default[5] + ConvertValue(stringarray2[j + 4]);
                                }
                                if (wzbowdefault == true)
                                {
                                    convertedelasticconstantlines[3] = elasticconstnn3default[3] + ConvertValue(stringarray2[j + 4]);
                                    elasticnextline = true;
                                }
                            }
                            else if (stringarray2[j] == "static-dielectric-constants" || stringarray2[j] == "bow-static-dielectric-constants")
                            {
                                // Static constant a from j+2, and for wurtzite static constant c
                                // from j+4.
                                finddielectricconstant = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                convertdielectricconstantlines[1] = dielectricconstnn3default[1] + ConvertValue(stringarray2[j + 2]);
                                if (wznn3default | wzbowdefault)
                                {
                                    convertdielectricconstantlines[3] = dielectricconstnn3default[3] + ConvertValue(stringarray2[j + 4]);
                                }
                            }
                            else if (stringarray2[j] == "optical-dielectric-constants" || stringarray2[j] == "bow-optical-dielectric-constants")
                            {
                                finddielectricconstant = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                // Same layout as the static constants, written to the optical
                                // slots 2 and 4.
                                convertdielectricconstantlines[2] = dielectricconstnn3default[2] + ConvertValue(stringarray2[j + 2]);
                                if (wznn3default | wzbowdefault)
                                {
                                    convertdielectricconstantlines[4] = dielectricconstnn3default[4] + ConvertValue(stringarray2[j + 4]);
                                }
                            }
                            else if (stringarray2[j] == "piezo-electric-constants" || stringarray2[j] == "bow-piezo-electric-constants")
                            {
                                findpiezoelectricconstant = true;
                                gotstuff = true;
                                tobetaken = true;
                                temp3 = "";
                                // Zinc blende has one constant, labelled e14 by its prefix.
                                // Wurtzite reads e33, e31 and e15 from j+2 to j+4.
                                convertedpiezoelectricconstnatlines[1] = piezoelectricconstnn3default[1] + ConvertValue(stringarray2[j + 2]);
                                if (wznn3default | wzbowdefault)
                                {
                                    convertedpiezoelectricconstnatlines[2] = piezoelectricconstnn3default[2] + ConvertValue(stringarray2[j + 3]);
                                    convertedpiezoelectricconstnatlines[3] = piezoelectricconstnn3default[3] + ConvertValue(stringarray2[j + 4]);
                                }
                            }
                            else if (stringarray2[j] == "pyro-polarization" || stringarray2[j] == "bow-pyro-polarisation")
                            {
                                gotstuff = true;
                                tobetaken = true;
                                // Takes the word at j+4 and writes it as a line of its own instead
                                // of collecting it.
                                temp3 = "pyroelectric_const = " + ConvertValue(stringarray2[j + 4]);
                            }



                            //
                            // All other words are converted character by character
                            //

                            else
                            {
                                // Words that match no keyword are copied character by character
                                // with a few substitutions.
                                char[] testarraychar = stringarray2[j].ToCharArray();
                                Int32 lengtharray = testarraychar.GetLength(0);
                                Int32 jj = 0;
                                // instead of % sign, $ sign, needed since functionparser is used
                                foreach (Char compareupdate in stringarray2[j])
                                {
                                    // '!' starts an galralia comment and becomes '#'; all following
                                    // words are then joined with single spaces.
                                    if (compareupdate == '!')
                                    {
                                        testarraychar[jj] = '#';
                                        commentstarted = 1;
                                    }
                                    else if (compareupdate == '%')
                                    {
                                        // galralia macros use '%' and the output syntax uses '$'. Only
                                        // a macro in the first two words marks the line as a macro
                                        // definition.
                                        testarraychar[jj] = '$';
                                        if (j <= 1)
                                        {
                                            macrofound = true;
                                            findfunctionparsermacro = true;
                                        }
                                    }
                                    // avoid error from Lookandget
                                    if (jj < lengtharray - 1 && jj > 0 && testarraychar[jj] == 'd' && char.IsDigit(testarraychar[jj - 1]) && char.IsDigit(testarraychar[lengtharray - 1]))
                                    {
                                        // A 'd' exponent becomes 'e' when it follows a digit, is
                                        // not the last character and the word ends in a digit:
                                        // "1.5d-3" becomes "1.5e-3", while "add1" and "1d" stay as
                                        // they are.
                                        testarraychar[jj] = 'e';
                                    }
                                    temp3 += testarraychar[jj].ToString();
                                    jj++;

                                }
                                // A comment word among the first three marks the line as
                                // commented. If a macro word comes after it, as in "! %a = 1", the
                                // line is later used as-is in the macro list.
                                if (j <= 2 && temp3.IndexOf("#") == 0)
                                {
                                    findcomment = true;
                                }
                                // store the macro name, for the functionparser

                                if (findfunctionparsermacro)
                                {
                                    // Keeps the macro name in its '$' form for the lookup in the
                                    // macro branch.
                                    storenumber = temp3;
                                    findfunctionparsermacro = false;
                                    if (findcomment)
                                    {
                                        readysorted = true;
                                    }
                                }
                            }

                            if (nowtakevaluesplusone)
                            {
                                // The value is word 2, after '='. A value containing '%' is
                                // written as a '$' macro; otherwise it is quoted with its last 11
                                // characters dropped, so a 15-character word keeps its first 4 and
                                // a shorter word gives empty quotes. j is reset to 0, and because
                                // tobetaken is set the loop still ends after this word.
                                String macroname = ConvertMacro(stringarray2[2]);
                                if (macroname != "")
                                {
                                    temp3 += macroname;
                                }
                                else
                                {
                                    temp3 += " \"";
                                    char[] CharArrayWithValueForPlusOne = stringarray2[2].ToCharArray();
                                    Int32 count = CharArrayWithValueForPlusOne.GetLength(0) - 11;
                                    j = 0;
                                    for (; j < count; j++)
                                    {
                                        temp3 += CharArrayWithValueForPlusOne[j].ToString();
                                    }
                                    temp3 += "\" ";
                                }
                            }
                            if (temp3 != "")
                            {
                                // Converted text of the word is appended to this line's slot with
                                // the current separator.
                                convertedLines[lines] = convertedLines[lines] + distinguish + temp3;
                            }
                            if (j == 0)
                            {
                                distinguish = " \t ";
                            }
                            if (tobetaken)
                            {
                                // Marks the galralia line for removal and stops looking at its
                                // remaining words.
                                galralia.MarkedForDeletion[lines] = true;
                                break;
                            }
                        }

                        //
                        // Lines inside a material default block are collected and written into the database{} block
                        //
                        if (materialdefaults && (indefaultblock | endofblock))
                        {
                            // Inside a block, each line is routed by its flags into the conduction
                            // or valence slot at index lines+1. Other lines blank those slots so
                            // the flush loops skip them.
                            if (gamma)
                            {
                                convertedConductionBandEnergyLines[lines + 1] = convertedLines[lines];
                                conductionbandenergy = true;
                            }
                            else
                            {
                                convertedConductionBandEnergyLines[lines + 1] = "";
                            }
                            if (isValenceConductionBand)
                            {
                                convertedValenceBandEnergyLines[lines + 1] = convertedLines[lines];
                                valencebandenergy = true;
                            }
                            else
                            {
                                convertedValenceBandEnergyLines[lines + 1] = "";
                            }
                            // At the end marker the collected groups are written, each only when
                            // at least one of its keywords was seen.
                            if (endofblock)
                            {
                                if (findlatticeconstant)
                                {
                                    // Opener and closer are copied from the defaults only for
                                    // found groups; slots left empty, including the ones a
                                    // zinc-blende default sets to "", are skipped when writing.
                                    convertedlatticeconstantlines[0] = latticeconstnn3default[0];
                                    convertedlatticeconstantlines[5] = latticeconstnn3default[5];
                                }
                                if (findelastic)
                                {
                                    convertedelasticconstantlines[0] = elasticconstnn3default[0];
                                    convertedelasticconstantlines[6] = elasticconstnn3default[6];
                                }
                                if (finddielectricconstant)
                                {
                                    convertdielectricconstantlines[0] = dielectricconstnn3default[0];
                                    convertdielectricconstantlines[5] = dielectricconstnn3default[5];
                                }
                                if (findpiezoelectricconstant)
                                {
                                    convertedpiezoelectricconstnatlines[0] = piezoelectricconstnn3default[0];
                                    convertedpiezoelectricconstnatlines[4] = piezoelectricconstnn3default[4];
                                }
                                foreach (String temp81 in convertedlatticeconstantlines)
                                {
                                    if (temp81 != "")
                                    {
                                        AddLine(temp81, "");
                                    }
                                }
                                foreach (String temp82 in convertedelasticconstantlines)
                                {
                                    if (temp82 != "")
                                    {
                                        AddLine(temp82, "");
                                    }
                                }
                                foreach (String temp83 in convertdielectricconstantlines)
                                {
                                    if (temp83 != "")
                                    {
                                        AddLine(temp83, "");
                                    }
                                }
                                foreach (String temp84 in convertedpiezoelectricconstnatlines)
                                {
                                    if (temp84 != "")
                                    {
                                        AddLine(temp84, "");
                                    }
                                }
                                if (valencebandenergy)
                                {
                                    // HH, LH and SO get their opener and closer only when valence
                                    // masses were found.
                                    if (isValenceConductionBand1)
                                    {
                                        convertedhhlines[0] = hhnn3default[0];
                                        convertedlhlines[0] = lhnn3default[0];
                                        convertedsolines[0] = sonn3default[0];
                                        convertedhhlines[3] = hhnn3default[3];
                                        convertedlhlines[3] = lhnn3default[3];
                                        convertedsolines[3] = sonn3default[3];
                                    }
                                    String bandoffsetline = "";
                                    // Writes the valence_bands opener and every valence line
                                    // collected for earlier lines, then clears those slots but
                                    // keeps the opener.
                                    for (int mm = 0; mm < lines + 1; mm++)
                                    {
                                        if (convertedValenceBandEnergyLines[mm] != "")
                                        {
                                            AddLine(convertedValenceBandEnergyLines[mm], "");
                                            if (mm > 0)
                                            {
                                                convertedValenceBandEnergyLines[mm] = "";
                                            }
                                        }
                                    }
                                    foreach (String offsetpart in convertedvalencebandoffsetlines)
                                    {
                                        if (offsetpart != "")
                                        {
                                            bandoffsetline += offsetpart;
                                        }
                                    }
                                    // A shift without band energies is written commented out,
                                    // together with a note.
                                    if ((convertedvalencebandoffsetlines[0] == "") && (convertedvalencebandoffsetlines[1] != ""))
                                    {
                                        AddLine("# bandoffset = " + bandoffsetline,
                                            "To use the bandshift correctly, check if you need to add the valence band energies");
                                    }
                                    else if (bandoffsetline != "")
                                    {
                                        AddLine(bandoffsetline, "");
                                        bandoffsetline = "";
                                    }
                                    if (wznn3default)
                                    {
                                        foreach (String deltapart in converteddeltalines)
                                        {
                                            if (deltapart != "")
                                            {
                                                bandoffsetline += deltapart;
                                            }
                                        }
                                        if (bandoffsetline != "")
                                        {
                                            AddLine(bandoffsetline, "");
                                            bandoffsetline = "";
                                        }
                                        foreach (String deltapart in converteddeltalines)
                                        {
                                            if (deltapart != "")
                                            {
                                                bandoffsetline += deltapart;
                                            }
                                        }
                                        if (bandoffsetline != "")
                                        {
                                            AddLine(bandoffsetline, "");
                                            bandoffsetline = "";
                                        }
                                    }
                                    if (wzbowdefault)
                                    {
                                        foreach (String deltapart in converteddeltalines)
                                        {
                                            if (deltapart != "")
                                            {
                                                bandoffsetline += deltapart;
                                            }
                                        }
                                        if (bandoffsetline != "")
                                        {
                                            AddLine(bandoffsetline, "");
                                            bandoffsetline = "";
                                        }
                                    }
                                    foreach (String hhline in convertedhhlines)
                                    {
                                        if (hhline != "")
                                        {
                                            AddLine(hhline, "");
                                        }
                                    }
                                    foreach (String lhline in convertedlhlines)
                                    {
                                        if (lhline != "")
                                        {
                                            AddLine(lhline, "");
                                        }
                                    }
                                    foreach (String soline in convertedsolines)
                                    {
                                        if (soline != "")
                                        {
                                            AddLine(soline, "");
                                        }
                                    }
                                    // Closes valence_bands.
                                    AddLine("\t}", "");
                                    valencebandenergy = false;
                                }
                                if (conductionbandenergy)
                                {
                                    // Gamma always gets its opener and closer here; L and X get
                                    // theirs only in zinc-blende blocks.
                                    convertedgammalines[0] = gammann3default[0];
                                    convertedgammalines[8] = gammann3default[8];
                                    if (zbnn3default | zbbowdefault)
                                    {
                                        convertedlbandlines[0] = lbandnn3default[0];
                                        convertedlbandlines[8] = lbandnn3default[8];
                                        convertedxbandlines[0] = xbandnn3default[0];
                                        convertedxbandlines[8] = xbandnn3default[8];
                                    }
                                    // Same flush as the valence lines, for conduction_bands.
                                    for (int mm = 0; mm < lines + 1; mm++)
                                    {
                                        if (convertedConductionBandEnergyLines[mm] != "")
                                        {
                                            AddLine(convertedConductionBandEnergyLines[mm], "");
                                            if (mm > 0)
                                            {
                                                convertedConductionBandEnergyLines[mm] = "";
                                            }
                                        }
                                    }
                                    foreach (String gammaline in convertedgammalines)
                                    {
                                        if (gammaline != "")
                                        {
                                            AddLine(gammaline, "");
                                        }
                                    }
                                    foreach (String lbandline in convertedlbandlines)
                                    {
                                        if (lbandline != "")
                                        {
                                            AddLine(lbandline, "");
                                        }
                                    }
                                    foreach (String xbandline in convertedxbandlines)
                                    {
                                        if (xbandline != "")
                                        {
                                            AddLine(xbandline, "");
                                        }
                                    }
                                    // Closes conduction_bands.
                                    AddLine("\t} ", "");
                                    conductionbandenergy = false;
                                }
                                // Every per-block flag and collection array is reset so the next
                                // default block starts from empty slots.
                                zbbowdefault = false;
                                zbnn3default = false;
                                wzbowdefault = false;
                                wznn3default = false;
                                finddielectricconstant = false;
                                findpiezoelectricconstant = false;
                                findelastic = false;
                                findlatticeconstant = false;
                                Empty(convertedlatticeconstantlines);
                                Empty(convertedelasticconstantlines);
                                Empty(convertdielectricconstantlines);
                                Empty(convertedpiezoelectricconstnatlines);
                                Empty(convertedgammalines);
                                Empty(convertedlbandlines);
                                Empty(convertedxbandlines);
                                Empty(convertedhhlines);
                                Empty(convertedlhlines);
                                Empty(convertedsolines);
                                Empty(converteddeltalines);
                                Empty(convertedvbdefpotlines);
                                Empty(convertedvalencebandoffsetlines);
                                Empty(convertedconductionbandoffsetlines);
                            }

                            if (gotstuff)
                            {
                                // Other converted lines of the block are written directly, the
                                // band lines having been written by the flush. On an end line this
                                // runs after the flush, so the closing brace comes after the
                                // collected groups.
                                if (!(gamma | isValenceConductionBand) && convertedLines[lines] != "")
                                {
                                    AddLine(convertedLines[lines], "");
                                }
                            }
                            else if (convertedLines[lines] != "")
                            {
                                // Block lines whose words matched no keyword are written commented
                                // out, with a reminder to check them.
                                AddLine("# \t" + convertedLines[lines],
                                    "check if you have to change this line for nn+");
                            }
                            // Block lines never become macro lines, and all of them are removed
                            // from galralia.
                            unconvertedMacroLines[lines] = "";
                            galralia.MarkedForDeletion[lines] = true;
                        }
                        else if (macrofound)
                        {
                            // write out the macro with its value

                            double fnumber = -1;

                            // Back to '%' form for the macro lookup. The kind of value picks how
                            // the macro line is written.
                            storenumber = storenumber.Replace("$", "%");
                            string macroinput = galralia.GetSingletrueMacroValue(storenumber, true);
                            bool ismacrocalc = MacroisCalcul(macroinput);

                            // A list that is not a calculation and not commented out is written as
                            // "$name = [ values ]" with its comment; macro value "1, 2, 3" gives
                            // "$a \t \t = \t [ 1, 2, 3 ] \t # ...".
                            if (macroinput.Split(CommaSpaceDelim, StringSplitOptions.RemoveEmptyEntries).Length > 1 && !ismacrocalc && !readysorted)
                            {
                                unconvertedMacroLines[lines] = storenumber.Replace("%", "$") + "\t \t = \t [ " + macroinput + " ] \t # " + galralia.LastComment;
                            }
                            else if (ismacrocalc | readysorted)
                            {
                                // Calculations and commented macro lines keep the converted line
                                // text.
                                unconvertedMacroLines[lines] = convertedLines[lines] + "\t";
                            }
                            else if (macroinput == "")
                            {
                                // No value found: a message line naming the macro is written.
                                unconvertedMacroLines[lines] = "Could not find Macro" + storenumber;
                            }
                            else if (macroinput.Contains("$"))
                            {
                                // A value that refers to another macro keeps the converted line
                                // text.
                                unconvertedMacroLines[lines] = convertedLines[lines] + "\t";
                            }
                            else if (!double.TryParse(macroinput, out fnumber) && !readysorted && !ismacrocalc)
                            {
                                // A single non-numeric value is written as a quoted string.
                                unconvertedMacroLines[lines] = storenumber.Replace("%", "$") + "\t \t = \t \" " + macroinput + " \" \t # " + galralia.LastComment;
                            }
                            else
                            {
                                // A numeric value keeps the converted line text.
                                unconvertedMacroLines[lines] = convertedLines[lines] + "\t";
                            }

                            // Macro lines must not appear in the band flushes, so their slots are
                            // blanked.
                            convertedValenceBandEnergyLines[lines + 1] = convertedConductionBandEnergyLines[lines + 1] = "";
                            storenumber = "";
                            galralia.MarkedForDeletion[lines] = true;

                        }
                        else
                        {
                            // Lines neither in a block nor a macro are not marked, so they stay in
                            // galralia and are listed as not converted.
                            unconvertedMacroLines[lines] = convertedValenceBandEnergyLines[lines + 1] =
                                convertedConductionBandEnergyLines[lines + 1] = "";
                        }
                        // Per-line flags are reset before the next galralia line.
                        findcomment = false;
                        readysorted = false;
                        gamma = false;
                        isValenceConductionBand = false;
                        endofblock = false;
                        nowtakevaluesplusone = false;
                        tobetaken = false;
                        gotstuff = false;
                        macrofound = false;
                        commentstarted = 0;
                        distinguish = " \t ";
                        lines++;

                    }
                }
                catch
                {
                    // The failing line is printed to the console; output written so far is kept.
                    Console.WriteLine("Error: Cannot convert this line: \n" + stestlocal, "Conversion Error");
                }



                // Closes the database block opened before the pass.
                if (materialdefaults)
                {
                    AddLine("}", "");
                }
                AddLine("", "");

                //
                // insert the macro lines in front of the converted lines and add them to the macro table
                //
                placeforconversion = countComments + 3;
                // Macro lines keep their galralia order. They are inserted after the header
                // comments plus three more lines; with 4 header comment lines they start at index
                // 7. Lines must hold at least that many entries, or InsertRange throws.
                for (int j = 0; j < unconvertedMacroLines.GetLength(0); j++)
                {
                    if (unconvertedMacroLines[j] != "")
                    {
                        Macros.Add(unconvertedMacroLines[j]);
                    }
                }
                Lines.InsertRange(placeforconversion, Macros);
            }
            // Removes the lines consumed during the leftover pass.
            galralia.DeleteMarkedLines();


            //
            // finally delete all empty sections and comments and list the lines, which were not converted
            //
            galralia.MarkAllCommentsForDeletion();
            // Comments are removed before the empty-section pass, so sections that held only
            // comments can be found empty.
            galralia.DeleteMarkedLines();
            galralia.MarkEmptySectionsForDeletion();
            galralia.DeleteMarkedLines();
            AddLine("", "");

            // Each remaining non-empty line is written as a comment: "key = %a ! c" becomes " #
            // not converted: key = $a # c".
            foreach (String line in galralia.Lines)
            {
                if (line != "")
                {
                    String notconvertedline = line.Replace("%", "$");
                    notconvertedline = notconvertedline.Replace("!", "#");
                    AddLine("", "not converted: " + notconvertedline);
                }
            }
        }

        //
        // Additional custom sub routines used for the function ImportFromnn3(...)
        //

        private String ConvertMacro(String nn3macro)
        {
            // Returns the '$' form only when the word contains '%', otherwise "": "%mat" gives
            // "$mat" and "GaAs" gives "".
            String nnpmacro = "";
            Boolean convert = false;

            char[] temp = nn3macro.ToCharArray();
            int i = 0;
            foreach (Char line in nn3macro)
            {
                if (line == '%')
                {
                    temp[i] = '$';
                    convert = true;
                }
                nnpmacro += temp[i].ToString();
                i++;
            }

            if (!convert)
            {
                nnpmacro = "";
            }
            return nnpmacro;
        }

        /// <summary>
        /// Applies the word conversion used in the pass: '%' becomes '$', and a 'd' exponent
        /// between digits becomes 'e'. "%a" gives "$a" and "2.5d3" gives "2.5e3".
        /// </summary>
        private String ConvertValue(String value)
        {
            char[] valueas_char_array = value.ToCharArray();

            value = "";

            Int32 valueiter = 0;

            Int32 valuelength = valueas_char_array.GetLength(0);
            foreach (Char sign in valueas_char_array)
            {
                if (sign == '%')
                {
                    valueas_char_array[valueiter] = '$';
                }
                // avoid error from Lookandget
                if (valueiter < valuelength - 1 && valueiter > 0 && valueas_char_array[valueiter] == 'd' && char.IsDigit(valueas_char_array[valueiter - 1]) && char.IsDigit(valueas_char_array[valuelength - 1]))
                {
                    valueas_char_array[valueiter] = 'e';
                }
                value += valueas_char_array[valueiter].ToString();
                valueiter++;
            }

            return value;
        }

        /// <summary>
        /// True when the first '$' is at index 0 or 1: "$a" and "-$a" are macros, "ab$" is not. An
        /// empty string gives false.
        /// </summary>
        private Boolean IsMacro(String StringToVerify)
        {
            return (StringToVerify.IndexOf("$") == 0) || (StringToVerify.IndexOf("$") == 1);
        }

        /// <summary>
        /// The comment is trimmed and joined after " # ", so AddLine("a", " b ") adds "a # b"; an
        /// empty comment adds the line alone.
        /// </summary>
        private void AddLine(string addline, string comment)
        {
            if (comment != "")
            {
                Lines.Add(addline + " # " + comment.Trim());
            }
            else
            {
                Lines.Add(addline);
            }
        }

        /// <summary>
        /// Decides whether a macro value is a calculation. A single entry is never one. A list
        /// counts as one when any operator or function name occurs in it, so "1, 2" is not a
        /// calculation while "1, -2" is, because of the '-'.
        /// </summary>
        private Boolean MacroisCalcul(string MacroValueToVerify)
        {

            string[] FunctionString = new string[] { "+", "*", "/", "^", "abs", "exp", "sqrt", "log", "log10", "sin", "cos", "tan", "sinh", "cosh", "tanh", "asin", "acos", "atan", "-" };

            if (MacroValueToVerify.Split(CommaSpaceDelim, StringSplitOptions.RemoveEmptyEntries).Length <= 1)
            {
                return false;
            }
            else


                for (int j = 0; j < FunctionString.Length; j++)
                {
                    if (MacroValueToVerify.Contains(FunctionString[j]))
                    {
                        return true;
                    }
                }

            return false;
        }

        /// <summary>
        /// This method sets every entry of the given string array to an empty string.
        /// </summary>
        /// <param name="ArrayToClear"></param>
        private void Empty(string[] ArrayToClear)
        {
            // An index counter is needed because the foreach variable cannot be assigned.
            Int32 i = 0;
            foreach (String sarg in ArrayToClear)
            {
                ArrayToClear[i] = "";
                i++;
            }
        }


        //
        // Keywords of the database entries - in the special needed format
        //

        private void Wz_bi_default(String[] lattice_const, String[] elastic_const, string[] dielec_const, string[] piezoel_const, string[] gamma, string[] hh, string[] lh, string[] so,
                                                                                                                                                                string[] wzdelta)
        {

            // Fills the keyword prefixes for a wurtzite binary block. In each array index 0 is the
            // opener and the last index the closer, and the slots between match where the pass
            // stores values: lattice 1 a and 3 c, elastic 1 to 5 c11, c12, c13, c33 and c44.
            lattice_const[0] = "lattice_consts{ ";
            lattice_const[1] = "a = ";
            lattice_const[2] = "a_expansion = ";
            lattice_const[3] = "c = ";
            lattice_const[4] = "c_expansion = ";
            lattice_const[5] = "\t   }";

            elastic_const[0] = "elastic_consts{ ";
            elastic_const[1] = "c11 = ";
            elastic_const[2] = "c12 = ";
            elastic_const[3] = "c13 = ";
            elastic_const[4] = "c33 = ";
            elastic_const[5] = "c44 = ";
            elastic_const[6] = "\t   }";


            dielec_const[0] = "dielectric_consts{ ";
            dielec_const[1] = "static_a = ";
            dielec_const[2] = "optical_a = ";
            dielec_const[3] = "static_c = ";
            dielec_const[4] = "optical_c = ";
            dielec_const[5] = "\t   }";


            piezoel_const[0] = "piezoelectric_consts{ ";
            piezoel_const[1] = "e33 = ";
            piezoel_const[2] = "e31 = ";
            piezoel_const[3] = "e15 = ";
            piezoel_const[4] = "\t   }";


            gamma[0] = "Gamma{ ";
            gamma[1] = "bandgap = ";
            gamma[2] = "bandgap_alpha = ";
            gamma[3] = "bandgap_beta = ";
            gamma[4] = "mass_l = ";
            gamma[5] = "mass_t = ";
            gamma[6] = "defpot_absolute_l = ";
            gamma[7] = "defpot_absolute_t = ";
            gamma[8] = "\t   }";

            hh[0] = "HH{ ";
            hh[1] = "mass_l = ";
            hh[2] = "mass_t = ";
            hh[3] = "\t   }";

            lh[0] = "LH{";
            lh[1] = "mass_l = ";
            lh[2] = "mass_t = ";
            lh[3] = "\t   }";

            so[0] = "SO{ ";
            so[1] = "mass_l = ";
            so[2] = "mass_t = ";
            so[3] = "\t   }";

            wzdelta[0] = "delta = [ ";
            wzdelta[1] = ", ";
            wzdelta[2] = ", ";
            wzdelta[3] = " ]";
        }

        /// <summary>
        /// Same prefixes as the wurtzite binary block; ternary and binary wurtzite blocks give
        /// identical keyword layouts.
        /// </summary>
        private void Wz_te_default(string[] lattice_const, string[] elastic_const, string[] dielec_const, string[] piezoel_const, string[] gamma, string[] hh, string[] lh, string[] so,
                                                                                string[] wzdelta)
        {
            lattice_const[0] = "lattice_consts{ ";
            lattice_const[1] = "a = ";
            lattice_const[2] = "a_expansion = ";
            lattice_const[3] = "c = ";
            lattice_const[4] = "c_expansion = ";
            lattice_const[5] = "\t   }";

            elastic_const[0] = "elastic_consts{ ";
            elastic_const[1] = "c11 = ";
            elastic_const[2] = "c12 = ";
            elastic_const[3] = "c13 = ";
            elastic_const[4] = "c33 = ";
            elastic_const[5] = "c44 = ";
            elastic_const[6] = "\t   }";


            dielec_const[0] = "dielectric_consts{ ";
            dielec_const[1] = "static_a = ";
            dielec_const[2] = "optical_a = ";
            dielec_const[3] = "static_c = ";
            dielec_const[4] = "optical_c = ";
            dielec_const[5] = "\t   }";


            piezoel_const[0] = "piezoelectric_consts{ ";
            piezoel_const[1] = "e33 = ";
            piezoel_const[2] = "e31 = ";
            piezoel_const[3] = "e15 = ";
            piezoel_const[4] = "\t   }";


            gamma[0] = "Gamma{ ";
            gamma[1] = "bandgap = ";
            gamma[2] = "bandgap_alpha = ";
            gamma[3] = "bandgap_beta = ";
            gamma[4] = "mass_l = ";
            gamma[5] = "mass_t = ";
            gamma[6] = "defpot_absolute_l = ";
            gamma[7] = "defpot_absolute_t = ";
            gamma[8] = "\t   }";

            hh[0] = "HH{ ";
            hh[1] = "mass_l = ";
            hh[2] = "mass_t = ";
            hh[3] = "\t   }";

            lh[0] = "LH{";
            lh[1] = "mass_l = ";
            lh[2] = "mass_t = ";
            lh[3] = "\t   }";

            so[0] = "SO{ ";
            so[1] = "mass_l = ";
            so[2] = "mass_t = ";
            so[3] = "\t   }";

            wzdelta[0] = "delta = [ ";
            wzdelta[1] = ", ";
            wzdelta[2] = ", ";
            wzdelta[3] = " ]";
        }

        /// <summary>
        /// Zinc-blende binary prefixes. The wurtzite-only slots are set to "" so they are skipped
        /// when written, and the L and X arrays are filled while delta is left untouched.
        /// </summary>
        private void Zb_bi_default(String[] lattice_const, String[] elastic_const, string[] dielec_const, string[] piezoel_const, string[] gamma, string[] lcb, string[] xcb, string[] hh, string[] lh, string[] so)
        {

            lattice_const[0] = "lattice_consts{ ";
            lattice_const[1] = "a = ";
            lattice_const[2] = "a_expansion = ";
            lattice_const[3] = "";
            lattice_const[4] = "";
            lattice_const[5] = "\t   }";

            elastic_const[0] = "elastic_consts{ ";
            elastic_const[1] = "c11 = ";
            elastic_const[2] = "c12 = ";
            elastic_const[3] = "";
            elastic_const[4] = "";
            elastic_const[5] = "c44 = ";
            elastic_const[6] = "\t   }";


            dielec_const[0] = "dielectric_consts{ ";
            dielec_const[1] = "static_a = ";
            dielec_const[2] = "optical_a = ";
            dielec_const[3] = "";
            dielec_const[4] = "";
            dielec_const[5] = "\t   }";


            piezoel_const[0] = "piezoelectric_consts{ ";
            piezoel_const[1] = "e14 = ";
            piezoel_const[2] = "";
            piezoel_const[3] = "";
            piezoel_const[4] = "\t   }";


            gamma[0] = "Gamma{ ";
            gamma[1] = "bandgap = ";
            gamma[2] = "bandgap_alpha = ";
            gamma[3] = "bandgap_beta = ";
            gamma[4] = "mass = ";
            gamma[5] = "";
            gamma[6] = "defpot_absolute = ";
            gamma[7] = "defpot_uniaxial = ";
            gamma[8] = "\t   }";

            lcb[0] = "L{ ";
            lcb[1] = "bandgap = ";
            lcb[2] = "bandgap_alpha = ";
            lcb[3] = "bandgap_beta = ";
            lcb[4] = "mass_l = ";
            lcb[5] = "mass_t = ";
            lcb[6] = "defpot_absolute = ";
            lcb[7] = "defpot_uniaxial = ";
            lcb[8] = "\t   }";

            xcb[0] = "X{ ";
            xcb[1] = "bandgap = ";
            xcb[2] = "bandgap_alpha = ";
            xcb[3] = "bandgap_beta = ";
            xcb[4] = "mass_l = ";
            xcb[5] = "mass_t = ";
            xcb[6] = "defpot_absolute = ";
            xcb[7] = "defpot_uniaxial = ";
            xcb[8] = "\t   }";

            hh[0] = "HH{ ";
            hh[1] = "mass = ";
            hh[2] = "";
            hh[3] = "\t   }";

            lh[0] = "LH{";
            lh[1] = "mass = ";
            lh[2] = "";
            lh[3] = "\t   }";

            so[0] = "SO{ ";
            so[1] = "mass = ";
            so[2] = "";
            so[3] = "\t   }";

        }

        /// <summary>
        /// Same prefixes as the zinc-blende binary block, used for ternary zinc-blende blocks.
        /// </summary>
        private void Zb_te_default(string[] lattice_const, string[] elastic_const, string[] dielec_const, string[] piezoel_const, string[] gamma, string[] lcb, string[] xcb,
                                                                                     string[] hh, string[] lh, string[] so)
        {
            lattice_const[0] = "lattice_consts{ ";
            lattice_const[1] = "a = ";
            lattice_const[2] = "a_expansion = ";
            lattice_const[3] = "";
            lattice_const[4] = "";
            lattice_const[5] = "\t   }";

            elastic_const[0] = "elastic_consts{ ";
            elastic_const[1] = "c11 = ";
            elastic_const[2] = "c12 = ";
            elastic_const[3] = "";
            elastic_const[4] = "";
            elastic_const[5] = "c44 = ";
            elastic_const[6] = "\t   }";


            dielec_const[0] = "dielectric_consts{ ";
            dielec_const[1] = "static_a = ";
            dielec_const[2] = "optical_a = ";
            dielec_const[3] = "";
            dielec_const[4] = "";
            dielec_const[5] = "\t   }";


            piezoel_const[0] = "piezoelectric_consts{ ";
            piezoel_const[1] = "e14 = ";
            piezoel_const[2] = "";
            piezoel_const[3] = "";
            piezoel_const[4] = "\t   }";


            gamma[0] = "Gamma{ ";
            gamma[1] = "bandgap = ";
            gamma[2] = "bandgap_alpha = ";
            gamma[3] = "bandgap_beta = ";
            gamma[4] = "mass = ";
            gamma[5] = "";
            gamma[6] = "defpot_absolute = ";
            gamma[7] = "defpot_uniaxial = ";
            gamma[8] = "\t   }";

            lcb[0] = "L{ ";
            lcb[1] = "bandgap = ";
            lcb[2] = "bandgap_alpha = ";
            lcb[3] = "bandgap_beta = ";
            lcb[4] = "mass_l = ";
            lcb[5] = "mass_t = ";
            lcb[6] = "defpot_absolute = ";
            lcb[7] = "defpot_uniaxial = ";
            lcb[8] = "\t   }";

            xcb[0] = "X{ ";
            xcb[1] = "bandgap = ";
            xcb[2] = "bandgap_alpha = ";
            xcb[3] = "bandgap_beta = ";
            xcb[4] = "mass_l = ";
            xcb[5] = "mass_t = ";
            xcb[6] = "defpot_absolute = ";
            xcb[7] = "defpot_uniaxial = ";
            xcb[8] = "\t   }";

            hh[0] = "HH{ ";
            hh[1] = "mass = ";
            hh[2] = "";
            hh[3] = "\t   }";

            lh[0] = "LH{";
            lh[1] = "mass = ";
            lh[2] = "";
            lh[3] = "\t   }";

            so[0] = "SO{ ";
            so[1] = "mass = ";
            so[2] = "";
            so[3] = "\t   }";
        }
    }
}
