/*
 * Drives the Input tab's editor the way a user does. Menu and tool-strip handlers are invoked by
 * name through Ui.Call, and dialogs are answered by the Ui.Answer callback that each test swaps
 * in. Keys reach the RichTextBox as window messages through Control.WndProc. Each form-based test
 * starts an empty form, opens or adds an input tab, and closes the form in finally. Highlighting,
 * type detection and file watching run after the text changes, so steps wait on DisplayMessage or
 * other state with Ui.WaitFor. The dialogs shown are recorded in Ui.Dialogs and checked
 * afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using evtalio;
using evtalio.Properties;
using Xunit;

namespace SuiteTests
{
    // The input side: the Input tab's editor as the File and Edit menus and the tab's tool strip drive it.
    [Collection("Console")]
    public class InputTests
    {
        /// <summary>
        /// The single 300 is what the edit tests replace. Find counts three case-insensitive
        /// occurrences of temp here: the variable's definition, temperature, and the variable's
        /// use.
        /// </summary>
        const string Teltetor = "# small pelrerel++ input, simulate3D{}\n$temp = 300\nglobal{\n   temperature = $temp\n}\n";

        // File > Open Recent File > <item>: the item's tool tip holds the path.
        static InputControl Open(MainForm form, string path)
        {
            // The handler reads the path from the clicked item's ToolTipText, so a fresh item is
            // enough; opening a path that is already open returns that tab.
            var item = new ToolStripMenuItem(Path.GetFileName(path)) { ToolTipText = path };
            Ui.Call(form, "openRecentMainMenu_DropDownItemClicked", form, new ToolStripItemClickedEventArgs(item));
            var input = form.getCurrentInputControl();
            Ui.WaitFor(() => input.editorcontrol.DisplayMessage == "");  // highlighting done
            return input;
        }

        /// <summary>
        /// Each menu handler takes (sender, EventArgs) and is private, so it is invoked by name
        /// with the form as sender.
        /// </summary>
        static void Menu(MainForm form, string handler) => Ui.Call(form, handler, form, EventArgs.Empty);

        static RichTextBox Box(InputControl input) => input.editorcontrol.richTextBox1;

        // Selects as the user does: Mono's Select raises SelectionChanged before the new length is set.
        static void Select(InputControl input, int start, int length)
        {
            Box(input).Select(start, length);
            // Raising the handler again after Select lets the editor see the final selection
            // length, which is what sets the Cut and Copy enablement.
            Ui.Call(input.editorcontrol, "RichTextBox1_SelectionChanged", Box(input), EventArgs.Empty);
        }

        // A key typed into the editor, as the window system hands it on.
        static void Type(RichTextBox box, char key) => Send(box, 0x0102 /* WM_CHAR */, key);

        /// <summary>
        /// WndProc is protected on Control, so it is reached by reflection; the key travels in
        /// wParam, and the box's own message handling runs as it would for a real key.
        /// </summary>
        static void Send(RichTextBox box, int message, int key) =>
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(box, new object[] { Message.Create(box.Handle, message, (IntPtr)key, IntPtr.Zero) });

        // Selects as the user does from the caret: Home, then Shift held (in Mono's keyboard state, as the window
        // system keeps it) while the keys are pressed.
        static void SelectWithShift(RichTextBox box, int caret, params Keys[] keys)
        {
            // The caret is placed first so Home goes to the start of its line, the anchor from
            // which the shifted keys extend the selection.
            box.Select(caret, 0);
            Send(box, 0x0100 /* WM_KEYDOWN */, (int)Keys.Home);
            // This is Mono's X11 driver type; under any other back end the lookup finds nothing
            // and the helper cannot run.
            var keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11")
                .GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var state = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
            // 0x80 is the key-down bit in that table; the finally clears it even if a Send throws,
            // so later key presses are not shifted.
            state[(int)Keys.ShiftKey] = 0x80;
            try { foreach (var key in keys) Send(box, 0x0100 /* WM_KEYDOWN */, (int)key); }
            finally { state[(int)Keys.ShiftKey] = 0; }
        }

        [Fact]
        public void OpenedFileIsSavedWithItsEditsAndStaysInTheRecentListAfterARestart()
        {
            string path = TestPaths.Write("qw.in", Teltetor);
            var form = Ui.StartEmpty();
            try
            {
                // Only the Open dialog is answered, with the file's path; any other dialog is
                // cancelled.
                Ui.Answer = f => f.Text == "Open input file" ? Ui.PickFile(f, path) : DialogResult.Cancel;
                Menu(form, "openMainMenu_Click");
                var input = form.getCurrentInputControl();
                Assert.Equal(path, input.editorcontrol.FileName);
                Assert.Equal("qw.in", input.TabReference.Text);
                Ui.WaitFor(() => input.editorcontrol.DisplayMessage == "");
                Assert.Equal("evtalio - " + path, form.Text);

                var box = Box(input);
                // Replacing selected text counts as an edit, which turns Modified on and enables
                // Save.
                box.Select(box.Text.IndexOf("300"), 3);
                box.SelectedText = "77";
                Assert.True(input.editorcontrol.Modified);
                Assert.True(Ui.Field<ToolStripMenuItem>(form, "saveInputFileMainMenu").Enabled);
                Menu(form, "saveMainMenu_Click");
                // Line endings are normalized because the saved file may be written with CRLF.
                Assert.Equal(Teltetor.Replace("300", "77"), File.ReadAllText(path).Replace("\r\n", "\n"));
                Assert.False(input.editorcontrol.Modified);
            }
            finally { Ui.Close(form); }

            // The first form is closed, so the recent list read here must come from stored state,
            // not from that form's menu.
            form = Ui.StartEmpty();
            try
            {
                var recent = Ui.Field<ToolStripMenuItem>(form, "openRecentMainMenu");
                // The recent items are built when the drop-down opens, so that handler runs before
                // they are read; the last file opened comes first.
                Menu(form, "openRecentMainMenu_DropDownOpening");
                Assert.Equal(path, recent.DropDownItems[0].ToolTipText);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void SaveAsProposesTheExtensionOfTheFilesTypeAndWritesTheFile()
        {
            // The name has no extension, so the dialog's default extension decides the name of the
            // file written.
            string path = Path.Combine(TestPaths.NewFolder(), "saved");
            var form = Ui.StartEmpty();
            try
            {
                // AddInputTab makes an empty, unnamed tab, and setInputTab makes it current so the
                // menus act on it.
                var input = (InputControl)Ui.Call(form, "AddInputTab");
                form.setInputTab(input);
                var dialog = Ui.Field<SaveFileDialog>(input.editorcontrol, "saveFileDialog1");
                // The content decides the file type, and Save As proposes that type's extension;
                // every dialog is cancelled in this loop, so nothing is written.
                foreach (var (text, extension) in new[] { ("global{ }\n", "in"), ("$end_simulation-dimension\n", "in"),
                    ("msb{ }\n", "negf"), ("<pelrerel.NEGF>\n", "xml"), ("custom-executable-input\n", "txt"), ("negf{ }\n", "negf") })
                {
                    Box(input).Text = text;
                    Menu(form, "saveAsMainMenu_Click");
                    Assert.Equal(extension, dialog.DefaultExt);
                }

                // Now the Save dialog is answered, and the last text set, negf{ }, is written with
                // .negf appended to the chosen name.
                Ui.Answer = f => f.Text == "Save input file" ? Ui.PickFile(f, path) : DialogResult.Cancel;
                Menu(form, "saveAsMainMenu_Click");
                Assert.Equal("negf{ }\n", File.ReadAllText(path + ".negf"));
                Assert.Equal(path + ".negf", input.editorcontrol.FileName);
                Assert.Equal("saved.negf", input.TabReference.Text);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void SaveAsOfANamedFileAndOntoAFileOpenInAnotherTab()
        {
            // other is opened in its own tab first, so a later save onto its path meets a file
            // that is already open.
            string folder = TestPaths.NewFolder(), other = TestPaths.Write(folder, "other.in", "# other\n"), copy = Path.Combine(folder, "copy.in");
            var form = Ui.StartEmpty();
            try
            {
                Open(form, other);
                var input = Open(form, TestPaths.Write(folder, "named.in", Teltetor));
                // As in the highlighting test, Checked is set first and the handler then applies
                // it to the editor.
                var menu = Ui.Field<ToolStripMenuItem>(form, "SyntaxHighlightingMainMenu");
                menu.Checked = false;
                Menu(form, "SyntaxHighlightingMainMenu_Click");
                // highlighting off: after the Save As the editor still follows its selection
                Ui.Answer = f => f.Text == "Save input file" ? Ui.PickFile(f, copy) : DialogResult.Cancel;
                Menu(form, "saveAsMainMenu_Click");
                Assert.Equal(Teltetor, File.ReadAllText(copy));
                Select(input, Teltetor.IndexOf("300"), 3);
                Assert.True(input.CutButton.Enabled);

                // a new file saved on closing onto the file of the other tab, declined: nothing is saved, evtalio stays open
                var added = (InputControl)Ui.Call(form, "AddInputTab");
                form.setInputTab(added);
                Box(added).Text = "# new\n";
                added.editorcontrol.Modified = true;
                Ui.Field<SaveFileDialog>(added.editorcontrol, "saveFileDialog1").OverwritePrompt = false;   // as if the user agreed to overwrite
                // Closing asks to save the modified tab (Yes), and the Save dialog picks other's
                // path. The warning that this file is open in another tab is then declined (No),
                // and any other dialog is cancelled.
                Ui.Answer = f => f.Text == "Closing evtalio" ? DialogResult.Yes : f.Text == "Save input file" ? Ui.PickFile(f, other)
                    : f.Text == "File is already open in evtalio" ? DialogResult.No : DialogResult.Cancel;
                // Declining the overwrite aborts the close: the form stays visible, other keeps
                // its content and the new tab keeps its text.
                form.Close();
                Assert.True(form.Visible);
                Assert.Equal("# other\n", File.ReadAllText(other));
                Assert.Equal("# new\n", Box(added).Text);
            }
            finally
            {
                // The added tab is still modified, so closing asks again; No discards it, and
                // Cancel is set back afterwards.
                Ui.Answer = f => DialogResult.No;
                Ui.Close(form);
                Ui.Answer = f => DialogResult.Cancel;
            }
        }

        [Fact]
        public void SaveAndAddAsksForANewFilesNameFirst()
        {
            string path = Path.Combine(TestPaths.NewFolder(), "new.in");
            var form = Ui.StartEmpty();
            try
            {
                // The tab was never saved, so Save and Add asks for a name first. The file must
                // then exist and be the batch list's last entry.
                var input = (InputControl)Ui.Call(form, "AddInputTab");
                form.setInputTab(input);
                Box(input).Text = Teltetor;
                Ui.Answer = f => f.Text == "Save input file" ? Ui.PickFile(f, path) : DialogResult.Cancel;
                Menu(form, "saveAddMainMenu_Click");   // File > Save Input File and Add to Batch List
                Assert.True(File.Exists(path));
                // The batch list sits on the form's private run control and is indexed like a
                // list.
                var list = Ui.Field<RunControl>(form, "runControl1").batchListControl1;
                Assert.Equal(path, list[list.Count - 1].LongFilename);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void EditCommandsActOnTheEditorAndFollowItsSelection()
        {
            var form = Ui.StartEmpty();
            try
            {
                var input = Open(form, TestPaths.Write("edit.in", Teltetor));
                var box = Box(input);
                var cut = Ui.Field<ToolStripMenuItem>(form, "cutMainMenu");
                // An empty selection must disable Cut in both the menu and the tool strip.
                Select(input, 0, 0);
                Assert.False(cut.Enabled);
                Assert.False(input.CutButton.Enabled);

                int at = Teltetor.IndexOf("300");
                Select(input, at, 3);
                Assert.True(cut.Enabled);
                Assert.True(input.CopyButton.Enabled);
                // Copy puts 300 on the clipboard and Clear Selection deletes it, so Paste below
                // can put it back.
                Menu(form, "copyMainMenu_Click");
                Menu(form, "clearSelectionMainMenu_Click");
                Assert.Equal(Teltetor.Remove(at, 3), box.Text);
                // The caret goes to where the text was removed, so Paste inserts there.
                Select(input, at, 0);
                Assert.True(Ui.Field<ToolStripMenuItem>(form, "undoMainMenu").Enabled);
                Assert.True(input.UndoButton.Enabled);
                Menu(form, "pasteMainMenu_Click");
                Assert.Equal(Teltetor, box.Text);
                // The typed 9 lands after the pasted 300, and one Undo takes back only that key.
                Type(box, '9');
                Assert.Equal(Teltetor.Insert(at + 3, "9"), box.Text);
                Menu(form, "undoMainMenu_Click");
                Assert.Equal(Teltetor, box.Text);

                Menu(form, "selectAllMainMenu_Click");
                Assert.Equal(box.Text, box.SelectedText);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void FindCountsTheMatchesAndStepsThroughThem()
        {
            var form = Ui.StartEmpty();
            try
            {
                var input = Open(form, TestPaths.Write("find.in", Teltetor));
                var box = Box(input);
                box.Select(0, 0);
                // Setting the find text searches at once and case-insensitively; with the caret at
                // 0 it selects the first match.
                input.FindTextBoxText = "TEMP";
                Assert.Equal("3 matches", input.FindResults);
                int first = box.SelectionStart;
                Assert.Equal(Teltetor.IndexOf("temp"), first);
                Assert.Equal(4, box.SelectionLength);

                // Find Next moves to the following occurrence and enables Find Previous, which
                // goes back to the first.
                Menu(form, "findNextMainMenu_Click");
                int second = box.SelectionStart;
                Assert.Equal(Teltetor.IndexOf("temp", first + 1), second);
                Assert.True(Ui.Field<ToolStripMenuItem>(form, "findPreviousMainMenu").Enabled);
                Menu(form, "findPreviousMainMenu_Click");
                Assert.Equal(first, box.SelectionStart);

                // A text that is absent reports not found and disables Find Next.
                input.FindTextBoxText = "nowhere";
                Assert.Equal("not found", input.FindResults);
                Assert.False(input.FindNextButton.Enabled);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void CommentingUsesTheMarkerOfTheFilesType()
        {
            var form = Ui.StartEmpty();
            try
            {
                // The marker follows the detected type: # for the brace formats, ! for the
                // $-section format.
                foreach (var (name, text, marker) in new[] {
                    ("c.in", "global{\n   simulate3D{}\n   temperature = 300\n}\n", "#"),
                    ("c.negf", "negf{\n   temperature = 300\n}\n", "#"),
                    ("c3.in", "$simulation-dimension\n dimension = 1\n$end_simulation-dimension\n", "!") })
                {
                    var input = Open(form, TestPaths.Write(name, text));
                    var box = Box(input);
                    box.Select(box.GetFirstCharIndexFromLine(1) + 3, 0);
                    Menu(form, "Commentout_Click");
                    Assert.Equal(text.Split('\n')[1].Insert(0, marker), box.Lines[1]);
                    Menu(form, "Commentin_Click");
                    Assert.Equal(text, box.Text);

                    // the lines a selection reaches: from a line start to the end of the next line, then to the start of the one after
                    SelectWithShift(box, 0, Keys.Down, Keys.End);
                    Menu(form, "Commentout_Click");
                    Assert.Equal(new[] { marker + text.Split('\n')[0], marker + text.Split('\n')[1], text.Split('\n')[2] }, box.Lines.Take(3));
                    SelectWithShift(box, 0, Keys.Down, Keys.Down);
                    Menu(form, "Commentin_Click");
                    Assert.Equal(text, box.Text);
                }
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void ConditionalIfIsReplacedWithWhenAndBack()
        {
            // #IF is the deprecated conditional marker. After opening, the editor scans the text,
            // sets ContainsCondCh to IF and shows a Deprecated syntax dialog.
            const string text = "$x = 1\nglobal{ }\n#IF $x output{ }\n";
            var form = Ui.StartEmpty();
            try
            {
                var input = Open(form, TestPaths.Write("cond.in", text));
                Ui.WaitFor(() => input.editorcontrol.ContainsCondCh == "IF");
                Assert.Contains(Ui.Dialogs, d => d.Contains("Deprecated syntax found"));

                // The replace command turns #IF into !WHEN. After the rescan reports WHEN, running
                // it again turns !WHEN back into #IF.
                Menu(form, "ReplaceCondSpecifierMainMenu_Click");
                Assert.Equal(text.Replace("#IF", "!WHEN"), Box(input).Text);
                Ui.WaitFor(() => input.editorcontrol.ContainsCondCh == "WHEN");
                Menu(form, "ReplaceCondSpecifierMainMenu_Click");
                Assert.Equal(text, Box(input).Text);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void HighlightingColoursTheSyntaxAndItsSwitchesAgree()
        {
            // The setting is set before the form starts, so highlighting is already on when the
            // file opens.
            Settings.Default.SyntaxHighDefaultEnabled = true;
            var form = Ui.StartEmpty();
            try
            {
                var input = Open(form, TestPaths.Write("hl.in", Teltetor));
                var box = Box(input);
                var menu = Ui.Field<ToolStripMenuItem>(form, "SyntaxHighlightingMainMenu");
                Assert.True(menu.Checked);
                Assert.True(input.SyntaxHighlightButton.Checked);
                // A colour is read by selecting one character; the wait covers the highlighting
                // that runs after opening.
                Color ColourAt(int index) { box.Select(index, 1); return box.SelectionColor; }
                Ui.WaitFor(() => ColourAt(0).ToArgb() == Color.Blue.ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), ColourAt(0).ToArgb());                              // # comment
                Assert.Equal(Color.Purple.ToArgb(), ColourAt(Teltetor.IndexOf("$temp")).ToArgb());    // variable
                Assert.Equal(Color.Crimson.ToArgb(), ColourAt(Teltetor.IndexOf("global")).ToArgb());  // group

                // As a click would, Checked is flipped first, and the handler then applies it to
                // the editor, the tool-strip button and the item's text.
                menu.Checked = false;
                Menu(form, "SyntaxHighlightingMainMenu_Click");
                Assert.False(input.editorcontrol.SyntaxHighlightingEnabled);
                Assert.False(input.SyntaxHighlightButton.Checked);
                Assert.Equal("Enable Syntax Highlighting", menu.Text);

                // The caret goes to the end, so the typed x is appended to the text.
                box.Select(box.TextLength, 0);
                // The tool-strip button turns highlighting back on, and the menu item follows it.
                input.SyntaxHighlightButton.PerformClick();
                Assert.True(input.editorcontrol.SyntaxHighlightingEnabled);
                Assert.True(menu.Checked);
                Assert.Equal("Disable Syntax Highlighting", menu.Text);
                // a key typed while the highlighting runs is kept
                Type(box, 'x');
                Ui.WaitFor(() => input.editorcontrol.DisplayMessage == "");
                Assert.Equal(Teltetor + "x", box.Text);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void CompletionOffersTheKeywordsAndChoicesAtTheCaret()
        {
            var form = Ui.StartEmpty();
            try
            {
                // Puts the caret right after the given text, has the editor build the completion
                // list for that position, and returns the items of its private menu.
                string[] Proposals(InputControl input, string before)
                {
                    var box = Box(input);
                    box.Select(box.Text.IndexOf(before) + before.Length, 0);
                    input.editorcontrol.Read_keywords(box.SelectionStart);
                    return Ui.Field<AutocompleteMenuNS.AutocompleteMenu>(input.editorcontrol, "complete_menu").Items;
                }

                var teltetor = Open(form, TestPaths.Write("k.in", "$t = 1\nglobal{\n   \n   temperature_dependent_bandgap = \n}\n"));
                // Completion depends on the detected file type, which is set after opening, so the
                // test waits for it.
                Ui.WaitFor(() => Ui.Field<InputFileType>(teltetor.editorcontrol, "pelrerelversion") == InputFileType.teltetor);
                var inGlobal = Proposals(teltetor, "global{\n   ");
                Assert.Contains("simulate1D{}", inGlobal);
                Assert.Contains("temperature = ", inGlobal);
                Assert.Contains("$t", inGlobal);
                // After a key that takes a yes/no choice, only those two are offered; they are
                // sorted because order is not part of the check.
                Assert.Equal(new[] { "no", "yes" }, Proposals(teltetor, "bandgap = ").OrderBy(p => p));

                var galralia = Open(form, TestPaths.Write("k3.in", "$simulation-dimension\n \n$end_simulation-dimension\n"));
                Ui.WaitFor(() => Ui.Field<InputFileType>(galralia.editorcontrol, "pelrerelversion") == InputFileType.galralia);
                // In the $-section format the keywords offered come from the enclosing section.
                Assert.Contains("dimension = ", Proposals(galralia, "dimension\n "));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void TypeDetectionTellsTheSimulatorsFilesApart()
        {
            // With UseTeltetorForMSB off, each sample is classified from its text alone by the
            // static GetPelrerelVersion, with no form; text matching no format gives unknown.
            Settings.Default.UseTeltetorForMSB = false;
            foreach (var (text, type) in new[] {
                ("$simulation-dimension\n dimension = 1\n$end_simulation-dimension\n", InputFileType.galralia),
                ("# teltetor\nglobal{ simulate1D{} }\n", InputFileType.teltetor),
                ("msb{ }\n", InputFileType.MSBnnpNgf),
                ("<pelrerel.MSB>\n</pelrerel.MSB>\n", InputFileType.MSB),
                ("negf{ }\n", InputFileType.NEGFngf),
                ("<pelrerel.NEGF>\n</pelrerel.NEGF>\n", InputFileType.NEGF),
                ("<pelrerel.QCL>\n</pelrerel.QCL>\n", InputFileType.QCL),
                ("# custom-executable-input\nsteps = 3\n", InputFileType.custom),
                ("database{ }\n", InputFileType.nnpdb),
                ("just text\n", InputFileType.unknown) })
                Assert.Equal(type, TheExecutorBase.GetPelrerelVersion(text));
        }

        [Fact]
        public void KeywordTreeAndContextHelpOpenInTheBrowser()
        {
            // The Browser folder of TestPaths.Stubs goes first on PATH. The program found there is
            // expected to append each address it is asked to open to the log named by
            // BROWSER_STUB_LOG.
            string log = Path.Combine(TestPaths.NewFolder(), "browser.log");
            string oldPath = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Path.Combine(TestPaths.Stubs, "Browser") + Path.PathSeparator + oldPath);
            Environment.SetEnvironmentVariable("BROWSER_STUB_LOG", log);
            var form = Ui.StartEmpty();
            try
            {
                var input = Open(form, TestPaths.Write("help.in", Teltetor));
                var box = Box(input);
                // Both must be ready first: the keyword path, from which the tree page's path is
                // built, and the highlighting, seen as a non-black colour at the selection.
                Ui.WaitFor(() => input.editorcontrol.KeywordPath != "" && box.SelectionColor.ToArgb() != Color.Black.ToArgb());
                Menu(form, "KeywordtreeMainMenu_Click");
                Ui.WaitFor(() => File.Exists(log));
                Assert.Equal(Path.Combine(input.editorcontrol.KeywordPath, "keywords_teltetor.html"), File.ReadAllLines(log).Last());

                // The caret sits inside global, so context help opens that keyword's page under
                // ContextHelpPrefix, and the log grows to two lines.
                box.Select(Teltetor.IndexOf("global") + 2, 0);
                Menu(form, "ContextHelpMainMenu_Click");
                Ui.WaitFor(() => File.ReadAllLines(log).Length == 2);
                Assert.Equal(Settings.Default.ContextHelpPrefix + "pelrerel++/keywords/global.html", File.ReadAllLines(log).Last());
                Assert.Empty(Ui.Dialogs);
            }
            finally
            {
                Ui.Close(form);
                Environment.SetEnvironmentVariable("PATH", oldPath);
            }
        }

        [Fact]
        public void DefaultDatabasesOpenFromTheSettingOrFoundBesideTheSimulator()
        {
            // The teltetor, galralia and MSB databases open from the files their settings name.
            // NEGF's setting is empty, so its file is expected in the database folder beside the
            // simulator executable.
            string simulator = TestPaths.Simulator;
            string databases = Path.Combine(TestPaths.Stubs, "Simulator", "database");
            string msb = TestPaths.Write("Materials.xml", "<Materials>\n</Materials>\n");
            Settings.Default.DatabaseFile_teltetor = Path.Combine(databases, "database_teltetor.in");
            Settings.Default.DatabaseFile_galralia = Path.Combine(databases, "database_galralia.in");
            Settings.Default.DatabaseFile_MSB = msb;
            Settings.Default.UsePPVrsnOfNegfExe = false;
            Settings.Default.DatabaseFile_NEGFCSharp = "";
            Settings.Default.NegfCSharpExeWin = simulator;
            var form = Ui.StartEmpty();
            Ui.Answer = f => f.Text.StartsWith("About the") ? DialogResult.OK : DialogResult.Cancel;
            try
            {
                foreach (var (handler, file) in new[] {
                    ("openDatabasennpMainMenu_Click", Path.Combine(databases, "database_teltetor.in")),
                    ("openDatabasenn3MainMenu_Click", Path.Combine(databases, "database_galralia.in")),
                    ("openDatabaseMSBMainMenu_Click", msb),
                    ("openDatabaseNEGFMainMenu_Click", Path.Combine(databases, "materials.negf")) })
                {
                    Menu(form, handler);
                    Assert.Equal(file, form.getCurrentInputControl().editorcontrol.FileName);
                    Assert.Equal(File.ReadAllText(file), Box(form.getCurrentInputControl()).Text);
                }
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void DroppedInputFileOpens()
        {
            string path = TestPaths.Write("dropped.negf", "negf{ }\n");
            var form = Ui.StartEmpty();
            try
            {
                var input = Open(form, TestPaths.Write("first.in", Teltetor));
                // Dropping a file onto a tab that already holds one replaces its content and name,
                // with no dialog.
                input.editorcontrol.FileDropped(path);
                Assert.Equal(path, input.editorcontrol.FileName);
                Assert.Equal("negf{ }\n", Box(input).Text);
                Assert.Empty(Ui.Dialogs);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void FileChangedOnDiskIsReloadedWhenTheUserAgrees()
        {
            string path = TestPaths.Write("changed.in", Teltetor);
            var form = Ui.StartEmpty();
            // Dialogs titled with the application's name are answered Yes; that is the reload
            // question asked when the file changes on disk.
            Ui.Answer = f => f.Text == "evtalio" ? DialogResult.Yes : DialogResult.Cancel;
            try
            {
                var input = Open(form, path);
                // picked again from the recent files (as after a start with the file named): evtalio's own save asks nothing
                Assert.Same(input, Open(form, path));
                // Ui.Pump lets the form handle its messages for the given milliseconds, giving the
                // file watch time to react after opening and after the save; the application's own
                // save must raise no dialog.
                Ui.Pump(1000);
                Box(input).Select(Teltetor.IndexOf("300"), 3);
                Box(input).SelectedText = "5";
                Menu(form, "saveMainMenu_Click");
                Ui.Pump(1500);
                Assert.Empty(Ui.Dialogs);
                // A write from outside is expected to be noticed within ten seconds, answered Yes
                // and reloaded into the box.
                File.WriteAllText(path, Teltetor.Replace("300", "4"));
                Ui.WaitFor(() => Box(input).Text.Contains("= 4"), 10000);
                Assert.Equal(Teltetor.Replace("300", "4"), Box(input).Text);
                Assert.Contains("MessageBoxForm: evtalio: Yes No", Ui.Dialogs);
            }
            finally { Ui.Close(form); }
        }
        [Fact]
        public void PrintingLaysTheWholeTextOutOverPages()
        {
            // 150 comment lines and a group are more than one page holds, so printing must spread
            // them over several pages.
            string text = string.Concat(Enumerable.Range(1, 150).Select(i => "# line " + i + "\n")) + "global{ }\n";
            var form = Ui.StartEmpty();
            Ui.Answer = f => f.Text == "Print" ? DialogResult.OK : DialogResult.Cancel;
            try
            {
                var input = Open(form, TestPaths.Write("print.in", text));
                var preview = new PreviewPrintController();
                // A PreviewPrintController keeps the printed pages in memory instead of sending
                // them to a printer.
                Ui.Field<PrintDocument>(input.editorcontrol, "docToPrint").PrintController = preview;
                Menu(form, "printMainMenu_Click");
                // Only the Print dialog may appear; each record is cut before its second colon,
                // leaving its kind and title.
                Assert.Equal(new[] { "DialogForm: Print" }, Ui.Dialogs.Select(d => d.Substring(0, d.IndexOf(':', d.IndexOf(':') + 1))));
                Assert.InRange(preview.GetPreviewPageInfo().Length, 2, 10);
                // textToPrint must be empty again once printing has finished.
                Assert.Equal("", Ui.Field<string>(input.editorcontrol, "textToPrint"));
            }
            finally { Ui.Close(form); }
        }
    }
}
