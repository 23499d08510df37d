/*
 * Exercises the Options dialog in two ways: through the main window's Tools menu handler, and as a
 * directly built OptionsForm. The tests check that OK copies edited fields into Settings.Default,
 * that the main window then applies the font, colours and licence state, and that Cancel leaves
 * every setting as it was. Modal dialogs opened by the code under test are answered by the
 * Ui.Answer delegate, so each test sets it before the triggering call. Each test resets it to
 * Cancel in finally, so that later dialogs, including any raised while closing, do not reuse an
 * earlier answer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using evtalio;
using Xunit;
using Settings = evtalio.Properties.Settings;

namespace SuiteTests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel with each other, which these tests need
    /// because they all read and write the single Settings.Default instance.
    /// </summary>
    [Collection("Console")]
    public class OptionsTests
    {
        // Tools > Options...: values changed on several tabs are saved by OK and applied by the main
        // window (editor font and colours, output view font, licence check); Cancel keeps them all.
        [Fact]
        public void OkSavesTheTabsAndMainFormAppliesThemCancelKeepsThem()
        {
            string folder = TestPaths.NewFolder();
            // The file is named license_free.lic and holds "free"; after OK the test expects
            // LicVersionTELTETOR to read this as LicenseFileType.freeTest.
            string freeLicense = Path.Combine(folder, "license_free.lic");
            File.WriteAllText(freeLicense, "free");
            var s = Settings.Default;
            // The path starts empty, so finding freeLicense in it afterwards can only come from
            // the dialog's OK.
            s.LicenseFilennp = "";
            // The asserts compare by Font equality, so the setting, the editor and the output view
            // must all end up with a font equal to this one.
            var font = new Font(FontFamily.GenericMonospace, 13f);
            var form = Ui.StartMainForm();
            try
            {
                // An open, selected input tab with text gives the main window an editor to which
                // it can apply the new font and background colour.
                var input = (InputControl)Ui.Call(form, "AddInputTab");
                Ui.Field<TabControl>(form, "InputTabs").SelectedTab = input.TabReference;
                input.editorcontrol.richTextBox1.Text = "global{\n}\n";

                // Runs when the dialog is shown. Any form other than OptionsForm is refused with
                // Cancel, and the Options controls are then reached by field name.
                Ui.Answer = f =>
                {
                    if (!(f is OptionsForm)) return DialogResult.Cancel;
                    Ui.Field<TextBox>(f, "teltetorExeWinTB").Text = "/opt/pelrerel/teltetor";
                    Ui.Field<TextBox>(f, "textBoxDatabase_teltetor").Text = "/opt/pelrerel/database.in";
                    Ui.Field<TextBox>(f, "textBoxLicenseFilennp").Text = freeLicense;
                    Ui.Field<TextBox>(f, "customCommandLine").Text = "$INPUTFILE -x";
                    Ui.Field<Label>(f, "EditorFontLabel").Font = font;
                    // The reset runs before shButton16 is coloured, so it cannot undo that colour;
                    // the test expects button 16 to land at index 15 of
                    // SyntaxHlgthColorCollection.
                    Ui.Call(f, "ShResetButton_Click", f, EventArgs.Empty);
                    Ui.Field<Button>(f, "shButton16").BackColor = Color.Honeydew;
                    // Each checkbox is set to the opposite of its stored value, so the change is
                    // real whatever the settings held before the test.
                    Ui.Field<CheckBox>(f, "replacetabwithspacesbox").Checked = !s.TabReplaceWithSpaces;
                    Ui.Field<ToolStripButton>(f, "DiagramGridButton").Checked = !s.ShowDiagramGrid;
                    Ui.Field<CheckBox>(f, "keyBoxedCheckBox").Checked = !s.GpltKeyBoxed;
                    Ui.Field<TextBox>(f, "paraviewPath").Text = "/opt/paraview/bin/paraview";
                    Ui.Field<CheckBox>(f, "AutoCancelCheckBox").Checked = !s.AutoCancelAfterTime;
                    return DialogResult.OK;
                };
                // These values are read before the dialog runs. They stay the baseline for both
                // the OK and the Cancel halves of the test.
                bool tabs = s.TabReplaceWithSpaces, grid = s.ShowDiagramGrid, boxed = s.GpltKeyBoxed, cancel = s.AutoCancelAfterTime;
                Ui.Call(form, "optionsMainMenu_Click", form, EventArgs.Empty);

                Assert.Equal("/opt/pelrerel/teltetor", s.TELTETORExeWin);
                Assert.Equal("/opt/pelrerel/database.in", s.DatabaseFile_teltetor);
                Assert.Equal(freeLicense, s.LicenseFilennp);
                Assert.Equal("$INPUTFILE -x", s.CustomAdditionalCommandLine);
                Assert.Equal(font, s.MonospaceFont);
                Assert.Equal("Honeydew", s.SyntaxHlgthColorCollection[15]);
                Assert.Equal(!tabs, s.TabReplaceWithSpaces);
                Assert.Equal(!grid, s.ShowDiagramGrid);
                Assert.Equal(!boxed, s.GpltKeyBoxed);
                Assert.Equal("/opt/paraview/bin/paraview", s.ParaviewPath);
                Assert.Equal(!cancel, s.AutoCancelAfterTime);
                // applied by the main window
                Assert.Equal(font, input.editorcontrol.EditorFont);
                Assert.Equal(font, form.getCurrentOutputControl().graphControl1.TextFont);
                Assert.Equal(LicenseFileType.freeTest, form.LicVersionTELTETOR);
                // Messages are pumped before the colour is checked. Colours are compared by ToArgb
                // because Color equality also compares the name, and Color.Honeydew would not
                // equal an unnamed colour with the same channels.
                Ui.Pump(1000);
                Assert.Equal(Color.Honeydew.ToArgb(), input.editorcontrol.richTextBox1.BackColor.ToArgb());

                // Snapshot of the colour scale, to prove that the Cancel below does not store the
                // changed colour count.
                var colours = s.CustomColorScale1.Cast<string>().ToList();
                Ui.Answer = f =>
                {
                    if (!(f is OptionsForm)) return DialogResult.Cancel;
                    Ui.Field<TextBox>(f, "teltetorExeWinTB").Text = "/other";
                    Ui.Field<TextBox>(f, "textBoxLicenseFilennp").Text = "";
                    Ui.Field<Label>(f, "EditorFontLabel").Font = new Font(FontFamily.GenericSansSerif, 8f);
                    Ui.Field<CheckBox>(f, "replacetabwithspacesbox").Checked = tabs;
                    var count = Ui.Field<NumericUpDown>(f, "nofColors1NumericF");
                    // Flips the count between 2 and 3: a count of 2 becomes 3, and any other count
                    // becomes 2, so the edit always differs from the stored value.
                    count.Value = count.Value == 2 ? 3 : 2;
                    // The syntax colour reset also runs under Cancel; the Honeydew check below
                    // shows that it is discarded too.
                    Ui.Call(f, "ShResetButton_Click", f, EventArgs.Empty);
                    return DialogResult.Cancel;
                };
                Ui.Call(form, "optionsMainMenu_Click", form, EventArgs.Empty);

                Assert.Equal("/opt/pelrerel/teltetor", s.TELTETORExeWin);
                Assert.Equal(freeLicense, s.LicenseFilennp);
                Assert.Equal(font, s.MonospaceFont);
                Assert.Equal(font, input.editorcontrol.EditorFont);
                Assert.Equal(!tabs, s.TabReplaceWithSpaces);
                Assert.Equal(colours, s.CustomColorScale1.Cast<string>());
                Assert.Equal("Honeydew", s.SyntaxHlgthColorCollection[15]);
            }
            finally
            {
                // Closing the main window may open questions, and they must not get the earlier OK
                // answer.
                Ui.Answer = f => DialogResult.Cancel;
                form.Close();
            }
        }

        [Fact]
        public void CheckboxesEnableTheirDependentControls()
        {
            // The main window runs during the test, as it does while the dialog is used in the
            // program.
            var form = Ui.StartMainForm();
            var s = Settings.Default;
            // Fixed starting values, so the enabled states read on load are known before each
            // checkbox is flipped.
            s.AutoCancelAfterTime = true;
            s.Savelog_periodicaly = false;
            s.UsePPVrsnOfNegfExe = true;
            s.TabReplaceWithSpaces = false;
            s.CopyExecutableForSimulation = true;
            s.DontDeleteExeCopy = true;
            s.ShowNonworkingFeatures = false;
            s.UseTeltetorForMSB = false;
            try
            {
                // Built without being shown. Handlers run from setting Checked in code, so no
                // modal answer is needed.
                using (var o = new OptionsForm())
                {
                    // Both helpers look controls up by field name, so a renamed designer field
                    // fails the test at that lookup.
                    Func<string, bool> enabled = name => Ui.Field<Control>(o, name).Enabled;
                    Action<string, bool> check = (name, value) => Ui.Field<CheckBox>(o, name).Checked = value;

                    // as loaded from the settings
                    Assert.True(enabled("AutoCancelTimeFloatTextBox") && enabled("killRadioButton") && enabled("softkillRadioButton"));
                    Assert.False(enabled("logsaveinterval"));
                    Assert.True(enabled("NegfPPExeWinTB"));
                    Assert.False(enabled("NegfCsharpExeWinTB"));
                    Assert.False(enabled("tabSpacesNumericUpDown"));
                    Assert.True(enabled("DontDeleteExeCopyCheckBox"));
                    Assert.False(enabled("TolConstantPointsFloat"));
                    Assert.True(enabled("groupBoxpelrerelMSB"));

                    check("AutoCancelCheckBox", false);
                    Assert.False(enabled("AutoCancelTimeFloatTextBox") || enabled("killRadioButton") || enabled("softkillRadioButton"));
                    check("Savelog_periodicalyCheckBox", true);
                    Assert.True(enabled("logsaveinterval"));
                    check("useNegfPPVrsCheckBox", false);
                    Assert.False(enabled("NegfPPExeWinTB") || enabled("NegfPPExeLinButton"));
                    Assert.True(enabled("NegfCsharpExeWinTB") && enabled("NegfCsharpExeWinButton"));
                    check("replacetabwithspacesbox", true);
                    Assert.True(enabled("tabSpacesNumericUpDown"));
                    check("copyExecutableCheckBox", false);
                    Assert.False(enabled("DontDeleteExeCopyCheckBox"));
                    // Unchecking the copy option also clears the dependent checkbox, not only
                    // disables it.
                    Assert.False(Ui.Field<CheckBox>(o, "DontDeleteExeCopyCheckBox").Checked);
                    check("ShowNonworkingCheckBox", true);
                    Assert.True(enabled("TolConstantPointsFloat"));
                    check("useTeltetorForMsbCheckBox", true);
                    Assert.False(enabled("groupBoxpelrerelMSB") || enabled("groupBoxLicenseMSB"));
                }
            }
            finally { form.Close(); }
        }

        // The licence library stand-in refuses every signed licence; license_free.lic is the free version.
        [Fact]
        public void LicensesTabShowsEachProductsLicenceState()
        {
            string folder = TestPaths.NewFolder();
            string free = Path.Combine(folder, "license_free.lic"), signed = Path.Combine(folder, "pelrerel.lic");
            File.WriteAllText(free, "free");
            File.WriteAllText(signed, "signed");
            var s = Settings.Default;
            var form = Ui.StartMainForm();
            try
            {
                // Both licence paths are set and checked before the dialog is built, so it starts
                // from the main window's current licence state.
                s.LicenseFilennp = free;
                s.LicenseFilenn3 = signed;
                form.CheckAllLicenses();
                using (var o = new OptionsForm())
                {
                    Assert.Equal("Free version license", o.labelValidityTELTETOR.Text);
                    Assert.Equal(Color.PowderBlue, o.groupBoxLicenseTELTETOR.BackColor);
                    // pelrerel.lic holds "signed", and the test expects it to be reported as no or
                    // invalid licence.
                    Assert.Equal("No license or invalid license", o.labelValidityGALRALIA.Text);
                    Assert.Equal(Color.MistyRose, o.groupBoxLicenseGALRALIA.BackColor);

                    // a new path is unverified until Refresh checks it
                    Ui.Field<TextBox>(o, "textBoxLicenseFilenn3").Text = free;
                    Assert.Equal("not verified yet", o.labelValidityGALRALIA.Text);
                    Assert.Equal(signed, s.LicenseFilenn3);
                    Ui.Call(o, "ApplyLicensesButton_Click", o, EventArgs.Empty);
                    Assert.Equal("Free version license", o.labelValidityGALRALIA.Text);
                    Assert.Equal(LicenseFileType.freeTest, form.LicVersionGALRALIA);
                    Assert.Equal(free, s.LicenseFilenn3);
                }
            }
            finally { form.Close(); }
        }

        [Fact]
        public void OutputFolderCheckOffersToCreateAMissingFolder()
        {
            string folder = TestPaths.NewFolder();
            string created = Path.Combine(folder, "created"), declined = Path.Combine(folder, "declined");
            // A plain file. A folder path beneath it cannot be created, which drives the error
            // branch at the end.
            string file = Path.Combine(folder, "file");
            File.WriteAllText(file, "");
            var form = Ui.StartMainForm();
            try
            {
                using (var o = new OptionsForm())
                {
                    var edit = Ui.Field<TextBox>(o, "simOutputEdit");
                    // Fills the box and then raises the Leave handler, which is where the folder
                    // check runs.
                    Action<string> leave = text => { edit.Text = text; Ui.Call(o, "simOutputEdit_Leave", o, EventArgs.Empty); };
                    // Ui.Dialogs collects the message text of each dialog shown, so it is cleared
                    // before the counts below are asserted.
                    Ui.Dialogs.Clear();

                    Ui.Answer = f => DialogResult.Yes;
                    // The padding tests trimming: the folder is created and the box is expected to
                    // hold the path without the spaces.
                    leave(" " + created + " ");
                    Assert.True(Directory.Exists(created));
                    Assert.Equal(created, edit.Text);
                    Assert.Contains("Folder not found", Ui.Dialogs.Single());

                    Ui.Answer = f => DialogResult.No;
                    // Answering No leaves the folder uncreated but keeps the typed text in the
                    // box.
                    leave(declined);
                    Assert.False(Directory.Exists(declined));
                    Assert.Equal(declined, edit.Text);

                    // an existing folder or an empty box: no question
                    Ui.Dialogs.Clear();
                    leave(folder);
                    leave("");
                    Assert.Empty(Ui.Dialogs);

                    // a folder that can't be created: error, and the box goes back to the saved folder
                    Ui.Answer = f => DialogResult.Yes;
                    // Creating "sub" under a file fails, so the box is expected to fall back to
                    // Settings.Default.SimOutput.
                    leave(Path.Combine(file, "sub"));
                    Assert.Equal(Settings.Default.SimOutput, edit.Text);
                    Assert.Contains(Ui.Dialogs, d => d.Contains("Cannot create directory"));
                }
            }
            finally
            {
                Ui.Answer = f => DialogResult.Cancel;
                form.Close();
            }
        }
    }
}
