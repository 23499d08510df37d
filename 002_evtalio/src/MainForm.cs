/*
 * Routes the main window's menu, toolbar and tab events to the active input editor or output
 * graph, found through getCurrentInputControl and getCurrentOutputControl. The input actions open,
 * save and print files, or add files to the run tab's batch list. The save-and-run path saves the
 * active editor, checks the output path length, refills the batch list and starts the run. Recent
 * files are kept in Settings.Default.RecentFiles as "*path#time" entries: LoadRecentFiles rebuilds
 * RecentFiles newest first, and SaveRecentFiles appends the list back. The database finders
 * resolve material database paths from explicit settings or from folders relative to configured
 * executables, and the Enabled/Checked properties keep menu items and per-tab toolbar buttons in
 * step.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Collections.Generic;
using System.Collections.Specialized;
using Microsoft.Win32;
using NLog;
using evtalio.Properties;

namespace evtalio
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        //**************************some event-handling methods:

        private void InputTabs_DrawItem(object sender, DrawItemEventArgs e)
        {
            //select one tab page and draw it diffrently:
            if (InputTabs.SelectedIndex == e.Index)
            {
                // The selected tab is drawn with a new bold Font built from the page font's family
                // and size, in DeepSkyBlue, laid out inside the whole tab rectangle.
                e.Graphics.DrawString(InputTabs.TabPages[e.Index].Text, new Font(InputTabs.TabPages[e.Index].Font.FontFamily,
                    InputTabs.TabPages[e.Index].Font.Size, FontStyle.Bold), Brushes.DeepSkyBlue, e.Bounds);
            }
            else
            {
                // Unselected tabs use the page's own font in dim gray, drawn from a point 2 pixels
                // in from the rectangle's top-left corner rather than into the rectangle.
                e.Graphics.DrawString(InputTabs.TabPages[e.Index].Text, InputTabs.TabPages[e.Index].Font, Brushes.DimGray, e.Bounds.X+2, e.Bounds.Y+2);
            }
        }  

        /// <summary>
        /// The toolbar jump buttons first bring the output page to the front, so the history step
        /// is visible, and then move the current output graph one step forward.
        /// </summary>
        private void JumpForwardButton_Click(object sender, System.EventArgs e)
        {
            tabControl1.SelectedTab = tabPageOutput;
            OutputControl ct = this.getCurrentOutputControl();
            if (ct != null)
            {
                ct.graphControl1.JumpForward();
            }
        }

        /// <summary>
        /// This is the backward twin of JumpForwardButton_Click: it switches to the output page,
        /// then steps the current graph back through its history.
        /// </summary>
        private void JumpBackwardButton_Click(object sender, System.EventArgs e)
        {
            tabControl1.SelectedTab = tabPageOutput;
            OutputControl ct = this.getCurrentOutputControl();
            if (ct != null)
            {
                ct.graphControl1.JumpBackward();
            }
        }

        /// <summary>
        /// Unlike the toolbar buttons, the menu history commands act only when the output page is
        /// already selected; on any other page they do nothing.
        /// </summary>
        private void stepBackwardInHistoryToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPageOutput)
            {
                OutputControl ct = this.getCurrentOutputControl();
                if (ct != null)
                {
                    ct.graphControl1.JumpBackward();
                }
            }
        }

        private void stepForwardInHistoryToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPageOutput)
            {
                OutputControl ct = this.getCurrentOutputControl();
                if (ct != null)
                {
                    ct.graphControl1.JumpForward();
                }
            }
        }

        /// <summary>
        /// The overlay commands act on the current output control's graph without switching the
        /// main tab, and do nothing when no output control is current.
        /// </summary>
        private void addovelay_Click(object sender, System.EventArgs e)
        {
            OutputControl ct = this.getCurrentOutputControl();
            if (ct != null)
            {
                ct.graphControl1.AddToOverlay();
            }
        }

        private void removeoverlay_Click(object sender, System.EventArgs e)
        {
            OutputControl ct = this.getCurrentOutputControl();
            if (ct != null)
            {
                ct.graphControl1.RemoveFromOverlay();
            }
        }

        private void clearoverlay_Click(object sender, System.EventArgs e)
        {
            OutputControl ct = this.getCurrentOutputControl();
            if (ct != null)
            {
                ct.graphControl1.ClearOverlay();
            }
        }

        private void addNewOutputTabToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.AddOutputTab();
        }

        /// <summary>
        /// On a right-click each tab rectangle is hit-tested against the mouse position, and a new
        /// context menu is built and shown over the tab that contains it.
        /// </summary>
        private void OutputTabs_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                for (int i = 0; i < OutputTabs.TabPages.Count; i++)
                {
                    if (OutputTabs.GetTabRect(i).Contains(e.Location))
                    {
                        // The item texts here are matched by substring in
                        // outputTtabContextMenu_ItemClicked ("close", "add new"), so a renamed
                        // item must keep those words or the handler ignores it.
                        var ctx = new ContextMenuStrip()
                        {
                            Items = { "Add new Output Visualization tab", "Close this Output Visualization tab" }
                        };
                        ctx.Show(OutputTabs, e.Location);
                        ctx.ItemClicked += new ToolStripItemClickedEventHandler(outputTtabContextMenu_ItemClicked);
                    }
                }
            }
        }

        /// <summary>
        /// The item is chosen by its lower-cased text. "Close" removes the tab of the current
        /// output control, found through getCurrentOutputControl rather than from the click
        /// position.
        /// </summary>
        private void outputTtabContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem item = e.ClickedItem;
            if (item.Text.ToLower().Contains("close"))
            {
                OutputControl ct = this.getCurrentOutputControl();
                if (ct != null)
                {
                    // The close is refused when only one output tab is left, so at least one
                    // output tab always remains.
                    if (this.getNumOutputTabs() > 1)
                    {
                        // Example: with three tabs, closing index 2 leaves a count of 2, so the
                        // control moves to the last tab (index 1). Closing index 0 moves it to the
                        // tab that has shifted into index 0.
                        int index = this.OutputTabs.TabPages.IndexOf(ct.TabReference);
                        this.OutputTabs.TabPages.Remove(ct.TabReference);
                        if (index < this.OutputTabs.TabCount)
                        {
                            // The same OutputControl object is kept, and only its TabReference is
                            // moved to a remaining tab, which is then selected.
                            ct.TabReference = this.OutputTabs.TabPages[index];
                        }
                        else
                        {
                            ct.TabReference = this.OutputTabs.TabPages[OutputTabs.TabCount - 1];
                        }
                        this.OutputTabs.SelectedTab = ct.TabReference;
                    }
                }
            }
            else if (item.Text.ToLower().Contains("add new"))
            {
                AddOutputTab();
            }
        }

        private void graphControl1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }

        private void outputToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// The sequence is: switch to the input page, add a new input tab, make it current, then
        /// run the open dialog through OpenClick in that tab.
        /// </summary>
        private void openMainMenu_Click(object sender, System.EventArgs e)
        {
            tabControl1.SelectedTab = tabPageInput;
            InputControl ct = this.AddInputTab();
            setInputTab(ct);
            if (ct != null)
            {
                ct.OpenClick();
            }
            // After the open dialog, a title of exactly "evtalio - " means no file was loaded, so
            // the tab just added is removed again. The file watcher is switched off first so the
            // removed editor no longer reacts to file changes.
            if (this.Text == ("evtalio - "))//no file open
            {
                InputControl ctr = this.getCurrentInputControl();
                if (ctr != null)
                {
                    ctr.editorcontrol.EnableFileSystemWatcher = false;
                    this.InputTabs.TabPages.Remove(ctr.TabReference);
                }
            }
        }

        /// <summary>
        /// The dropdown items show only file names, while the full path is kept in ToolTipText by
        /// openRecentMainMenu_DropDownOpening, so the path is read from there. A failed open does
        /// not remove the new tab here.
        /// </summary>
        private void openRecentMainMenu_DropDownItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            tabControl1.SelectedTab = tabPageInput;
            InputControl ct = this.AddInputTab();
            setInputTab(ct);
            if (ct != null)
            {
                ct.OpenbyName(e.ClickedItem.ToolTipText);
            }
        }

        private void openRecentMainMenu_DropDownOpening(object sender, System.EventArgs e)
        {
            // The dropdown is rebuilt every time it opens, so it reflects the current RecentFiles.
            // Blank paths are skipped, and an empty result becomes a single disabled "none" item.
            openRecentMainMenu.DropDownItems.Clear();
            ToolStripItem item;
            if (RecentFiles != null)
            {
                foreach (string s in RecentFiles)
                {
                    if (s != "")
                    {
                        item = openRecentMainMenu.DropDownItems.Add(Path.GetFileName(s));
                        item.ToolTipText = s;
                    }
                }
            }
            if (openRecentMainMenu.DropDownItems.Count == 0)
            {
                item = openRecentMainMenu.DropDownItems.Add("none");
                item.Enabled = false;
            }

        }

        /// <summary>
        /// Parses the stored recent-file string, keeps only existing files, sorts them newest
        /// first, drops repeated paths, trims the list to MaxNumRecentFiles, then writes the
        /// cleaned string back and saves the settings.
        /// </summary>
        private void LoadRecentFiles()
        {
            try
            {
                string strData = Settings.Default.RecentFiles;
                // The setting holds entries such as "*a.in#T1*b.in#T2": splitting on '*' with
                // empty entries removed gives "a.in#T1" and "b.in#T2".
                string[] Files = strData.Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
                // LastAccess and LastWritePropablyModified are parallel arrays: index i holds the
                // time and path parsed from entry i.
                DateTime[] LastAccess = new DateTime[Files.Length];
                string[] LastWritePropablyModified = new string[Files.Length];
                RecentFiles = new StringCollection();
                for (int i = 0; i < Files.Length; i++)
                {
                    string file = "";
					try 
					{
                    	// The path is the first non-empty piece before '#'. An entry made only of
                    	// '#' characters splits to nothing, and the index throws; that failure is
                    	// logged and file stays "".
                    	file = Files[i].Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries)[0];
					}
					catch (Exception ex)
					{
						logger.Error(ex, "Tried to do something but failed.");
					}
                    // A missing or unreadable file keeps an empty path and the default DateTime
                    // (MinValue), so after the sort and reverse below it lands at the end of the
                    // list.
                    if (file != "" && File.Exists(file))
                    {
                        LastWritePropablyModified[i] = file;
                        try
                        {
                            // The stored time is parsed with the current culture. If it is absent
                            // or cannot be parsed, the file's current last access time is used
                            // instead.
                            LastAccess[i] = Convert.ToDateTime(Files[i].Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries)[1]);
                        }
                        catch
                        {
                            LastAccess[i] = File.GetLastAccessTime(file);
                        }
                    }
                    else
                    {
                        LastWritePropablyModified[i] = "";
                    }
                }
                // Array.Sort with a key array reorders the paths together with their times,
                // ascending. Reversing both arrays gives newest first while keeping each pair
                // aligned.
                Array.Sort(LastAccess, LastWritePropablyModified);
                Array.Reverse(LastAccess);
                Array.Reverse(LastWritePropablyModified);
                List<string> fileList = LastWritePropablyModified.ToList();
                List<DateTime> dateList = LastAccess.ToList();
                // This pass removes the blank entries it meets. For a non-blank path it finds the
                // first (newest) occurrence and deletes every later copy, removing the same index
                // from dateList to keep both lists parallel.
                for (int i = 0; i < fileList.Count; i++)
                {
                    string file = fileList[i];
                    if (file == "")
                    {
                        fileList.RemoveAt(i);
                        dateList.RemoveAt(i);
                    }
                    else
                    {
                        int j = fileList.IndexOf(file);
                        while (fileList.IndexOf(file, j + 1) > 0)
                        {
                            int ind = fileList.IndexOf(file, j + 1);
                            fileList.RemoveAt(ind);
                            dateList.RemoveAt(ind);
                        }
                    }
                }
                LastWritePropablyModified = fileList.ToArray();
                LastAccess = dateList.ToArray();

                // The string is rebuilt from scratch and RecentFiles is filled in the same
                // newest-first order. The limit is tested against the list position: with
                // MaxNumRecentFiles 3, the loop stops after position 2.
                string newRecentFiles = "";
                for (int i = 0; (i < fileList.Count); i++)
                {
                    if (LastWritePropablyModified[i] != "")
                    {
                        RecentFiles.Add(LastWritePropablyModified[i]);
                        // Each entry uses the "*path#time" shape that the split above reads back.
                        // The time comes from DateTime.ToString in the current culture, so it
                        // parses back under the same culture.
                        newRecentFiles = newRecentFiles + "*" + LastWritePropablyModified[i] + "#" + LastAccess[i].ToString();
                        if ((i + 1) >= Settings.Default.MaxNumRecentFiles)
                        {
                            break;
                        }
                    }
                }
                // The cleaned string replaces the stored one and is saved at once, so the next
                // load starts from deduplicated, trimmed data.
                Settings.Default.RecentFiles = newRecentFiles;
                Settings.Default.Save();
            }
            catch (Exception ex)
            {
                // If the failure happens before RecentFiles is replaced, it keeps its earlier
                // value, which may be null; openRecentMainMenu_DropDownOpening checks for null
                // before reading it.
                logger.Error(ex, "Loading recent files failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Appends an entry for each path in RecentFiles to the existing setting, stamped with that
        /// file's current last access time. The repeats this creates are removed by
        /// LoadRecentFiles, which keeps only the newest copy of each path.
        /// </summary>
        private void SaveRecentFiles()
        {
            try
            {
                string addStr = "";
                DateTime date;
                foreach (string s in RecentFiles)
                {
                    date = File.GetLastAccessTime(s);
                    addStr = addStr + "*" + s + "#" + date.ToString();
                }
                // This method does not call Settings.Default.Save; the appended value is written
                // only when a save happens, for example in LoadRecentFiles.
                Settings.Default.RecentFiles = Settings.Default.RecentFiles + addStr;

            }
            catch (Exception ex)
            {
                logger.Error(ex, "Tried to do something but failed.");
            }
        }

        /// <summary>
        /// The menu item's state is what the getter reports. The setter pushes the same state to
        /// the Save-and-Run button of every input tab, skipping null entries, not just the current
        /// tab.
        /// </summary>
        public bool SaveRunEnabled
        {
            get { return saveRunMainMenu.Enabled; }
            set
            {
                saveRunMainMenu.Enabled = value;
                InputControl[] controls = getInputControls();
                for (int i = 0; i < controls.Length; i++)
                {
                    if (controls[i] != null)
                    {
                        controls[i].SaveRunButton.Enabled = value;
                    }
                }
            }
        }

        /// <summary>
        /// The save commands switch to the input page first, so the editor being saved is visible,
        /// and act only on the current input tab.
        /// </summary>
        private void saveMainMenu_Click(object sender, System.EventArgs e)
        {
            tabControl1.SelectedTab = tabPageInput;
            InputControl ct = this.getCurrentInputControl();
            if (ct != null)
            {
                ct.editorcontrol.SaveFileUI();
            }
        }

        private void saveAsMainMenu_Click(object sender, System.EventArgs e)
        {
            tabControl1.SelectedTab = tabPageInput;
            InputControl ct = this.getCurrentInputControl();
            if (ct != null)
            {
                ct.editorcontrol.SaveFileWithDialog();
            }
        }

        /// <summary>
        /// Saves the current editor if needed, asks before replacing a non-empty batch list, checks
        /// the output path length, then puts this single file in the batch list and starts the run.
        /// </summary>
        public void saveAndRunCurrent()
        {
            InputControl ct = this.getCurrentInputControl();
            if (ct == null)
            {
                return;
            }

            // For an unsaved editor the name is "" and the save branch runs, so the read-only
            // check below only meets saved files.
            if (ct.editorcontrol.Modified || ct.editorcontrol.FileName == "")
            {
                // A false result from SaveFileUI stops everything, so nothing is queued or run for
                // an unsaved file.
                if (!ct.editorcontrol.SaveFileUI())
                {
                    return;
                }
            }
            else if (!(new FileInfo(ct.editorcontrol.FileName).IsReadOnly || IOQueries.IsInProgramFiles(ct.editorcontrol.FileName) ))
            {
                File.SetLastAccessTime(ct.editorcontrol.FileName, DateTime.Now);
            }
            tabControl1.SelectedTab = tabPageRun;

            // The prompt says "input file" for exactly one entry and "input files" otherwise.
            // Cancel returns with the batch list intact.
            if (runControl1.batchListControl1.Count >= 1)
            {
                string nfileString = " input files.";
                if (runControl1.batchListControl1.Count == 1)
                {
                    nfileString = " input file.";
                }
                if (MessageBox.Show("Batch list currently includes " + runControl1.batchListControl1.Count + nfileString + Environment.NewLine
                    + "Clear all and continue?", "Save input file and run simulation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
            }
            // The list is cleared whether or not the prompt was shown, so the run below processes
            // only the current file.
            runControl1.batchListControl1.ClearAll();
            // If the length check rejects the file, the method returns with the batch list already
            // cleared and no run started.
            if (!IsOutputFileLengthOkay(ct.editorcontrol.FileName))
            {
                return;
            }
            this.AddFileToBatchList(ct.editorcontrol.FileName);
            // The run is started by calling the run control's click handler directly, as if its
            // Run button had been pressed.
            runControl1.RunButton_Click(this, EventArgs.Empty);
        }

        private void saveRunMainMenu_Click(object sender, EventArgs e)
        {
            this.saveAndRunCurrent();
        }

        /// <summary>
        /// Same save and access-time steps as saveAndRunCurrent, but the file is appended to the
        /// existing batch list without clearing it, prompting or starting a run.
        /// </summary>
        public void saveAndAddCurrent()
        {
            InputControl ct = this.getCurrentInputControl();
            if (ct == null)
            {
                return;
            }

            if (ct.editorcontrol.Modified || ct.editorcontrol.FileName == "")
            {
                if (!ct.editorcontrol.SaveFileUI())
                {
                    return;
                }
            }
            else if (!(new FileInfo(ct.editorcontrol.FileName).IsReadOnly || IOQueries.IsInProgramFiles(ct.editorcontrol.FileName) ))
            {
                File.SetLastAccessTime(ct.editorcontrol.FileName, DateTime.Now);
            }
            tabControl1.SelectedTab = tabPageRun;
            if (!IsOutputFileLengthOkay(ct.editorcontrol.FileName))
            {
                return;
            }
            this.AddFileToBatchList(ct.editorcontrol.FileName);
        }

        private void saveAddMainMenu_Click(object sender, EventArgs e)
        {
            this.saveAndAddCurrent();
        }

        public void AddFileToBatchList(string Filename)
        {
            runControl1.batchListControl1.AddRow(Filename);
        }

        /// <summary>
        /// Adds the input file name length to the length of "&lt;SimOutput&gt;&lt;sep&gt;&lt;name
        /// without extension&gt;&lt;sep&gt;". Example: SimOutput "C:\out" and file "sample.in" give
        /// 9 + 14 = 23, which is compared with MaxFilenameLength.
        /// </summary>
        public bool IsOutputFileLengthOkay(string Filename)
        {
            // check Filename + DestinationPath for reasonable length
            string inputFile = Path.GetFileName(Filename);
            string outputPath = Settings.Default.SimOutput;
            string simOutputPath = outputPath + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(inputFile) + Path.DirectorySeparatorChar;
            if ( (inputFile.Length + simOutputPath.Length) > Settings.Default.MaxFilenameLength)
            {
                DialogResult result = MessageBox.Show("The combined path of this input file name and simulation output folder destination is too long." + Environment.NewLine
                        + "The simulation probably won't run through successfully. We recommend to rename the input file and/or change the simulation output folder." + Environment.NewLine
                        + Environment.NewLine + "Current input file: " + inputFile + Environment.NewLine
                        + Environment.NewLine + "Current simulation output destination: " + simOutputPath + Environment.NewLine
                        + Environment.NewLine + "Combined char path length: " + (inputFile.Length + simOutputPath.Length) + Environment.NewLine
                        + "Max. supported length: " + Settings.Default.MaxFilenameLength + Environment.NewLine
                        + Environment.NewLine + "Do you want to proceed in adding this file to the BatchList?", "Path too long", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Exclamation);
                // Only Abort (or Cancel) rejects the file. Retry and Ignore both return true, and
                // Retry does not repeat the check.
                if (result == DialogResult.Abort
                    || result == DialogResult.Cancel)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// This overload passes a sweep path along with the file to the batch list row.
        /// </summary>
        public void AddFileToBatchList(string Filename, string sweeppath)
        {
            runControl1.batchListControl1.AddRow(Filename, sweeppath);
        }

        /// <summary>
        /// trys to get path of database of pelrerel.NEGF (C#)
        /// if it fails it returns an empty string.
        /// </summary>
        public string findDatabase_nnNEGFcsharp()
        {
            // An explicit DatabaseFile_NEGFCSharp setting wins and is returned without checking
            // that it exists. Otherwise up to four locations derived from the executable path are
            // tried in order.
            string DatabasePath = "";
            try
            {
                if (Settings.Default.DatabaseFile_NEGFCSharp != "")
                {
                    DatabasePath = Settings.Default.DatabaseFile_NEGFCSharp;
                }
                else if (Settings.Default.NegfCSharpExeWin != "")
                {
                    // PelrerelNEGF, default
                    DatabasePath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.NegfCSharpExeWin)), "database", "materials.negf");
                    if (!File.Exists(DatabasePath))
                    {
                        // PelrerelNEGF, old
                        DatabasePath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.NegfCSharpExeWin)), "database", "Material_Database.xml");
                        if (!File.Exists(DatabasePath))
                        {
                            // PelrerelNEGF, even older
                            DatabasePath = Path.Combine(Path.GetDirectoryName(Settings.Default.NegfCSharpExeWin), "materials.negf");
                            if (!File.Exists(DatabasePath))
                            {
                                // PelrerelNEGF, even older
                                DatabasePath = Path.Combine(Path.GetDirectoryName(Settings.Default.NegfCSharpExeWin), "Material_Database.xml");
                            }
                        }

                    }
                }
                // When both settings are empty the result stays "". Exceptions from the path
                // calls, for example on invalid characters, also yield "".
                return DatabasePath;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// trys to get path of database of pelrerel.NEGF (C++)
        /// if it fails it returns an empty string.
        /// </summary>
        public string findDatabase_nnNEGFpp()
        {
            // The explicit DatabaseFile_NEGFpp setting wins. Otherwise it tries
            // "database\Material_Database.negf" two levels above the executable, then
            // "Material_DatabaseCpp.negf" beside it, returning the second without an existence
            // check.
            string DatabasePath = "";
            try
            {
                if (Settings.Default.DatabaseFile_NEGFpp != "")
                {
                    DatabasePath = Settings.Default.DatabaseFile_NEGFpp;
                }
                else if (Settings.Default.NegfPPExeWin != "")
                {
                    // PelrerelNEGF, default
                    DatabasePath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.NegfPPExeWin)), "database", "Material_Database.negf");
                    if (!File.Exists(DatabasePath))
                    {
                        // PelrerelNEGF, old
                        DatabasePath = Path.Combine(Path.GetDirectoryName(Settings.Default.NegfPPExeWin), "Material_DatabaseCpp.negf");

                    }
                }
                return DatabasePath;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// trys to get path of database of galralia
        /// if it fails it returns an empty string.
        /// </summary>
        public string findDatabase_galralia()
        {
            // The file name is chosen before the try block: the free test license uses a separate
            // file name, and both candidate folders below use whichever name was chosen.
            string DatabasePath = "";
            string nn3database = "database_galralia.in";
            if(LicVersionGALRALIA == LicenseFileType.freeTest)
			{
            	nn3database = "database_galralia_free.in";
			}
            try
            {
                if (Settings.Default.DatabaseFile_galralia != "")
                {
                    DatabasePath = Settings.Default.DatabaseFile_galralia;
                }
                else if (Settings.Default.NN3ExeWin != "")
                {
                    // The candidates sit two levels above the executable: first in a "database"
                    // folder, then in a "Syntax" folder. The second is returned even if it is
                    // missing.
                    DatabasePath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.NN3ExeWin)), "database", nn3database);
                    if (!File.Exists(DatabasePath))
                    {
                        DatabasePath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.NN3ExeWin)), "Syntax", nn3database);
                    }
                }
                return DatabasePath;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// trys to get path of database of nnMSB
        /// if it fails it returns an empty string.
        /// </summary>
        public string findDatabase_nnMSB()
        {
            // An explicit setting wins, then locations relative to MSBExecutable, and only when
            // that is empty, locations relative to TELTETORExeWin.
            string DatabasePath = "";
            try
            {
                if (Settings.Default.DatabaseFile_MSB != "")
                {
                    DatabasePath = Settings.Default.DatabaseFile_MSB;
                }
                else if (Settings.Default.MSBExecutable != "")
                {
                    DatabasePath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.MSBExecutable)), "materials.negf");
                    if (!File.Exists(DatabasePath))
                    {
                        DatabasePath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.MSBExecutable)), "Materials.xml");

                    }
                }
                else if (!File.Exists(DatabasePath) && Settings.Default.TELTETORExeWin != "")
                {
                    // Three levels up from "R\A\B\t.exe" gives "R", so the candidate is
                    // "R\pelrerel.MSB\database\materials.negf", followed by two files under its
                    // "Syntax" folder.
                    DatabasePath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.TELTETORExeWin))), "pelrerel.MSB", "database", "materials.negf");
                    if (!File.Exists(DatabasePath))
                    {
                        DatabasePath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.TELTETORExeWin))), "pelrerel.MSB", "Syntax", "materials.negf");
                        if (!File.Exists(DatabasePath))
                        {
                            DatabasePath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.TELTETORExeWin))), "pelrerel.MSB", "Syntax", "Materials.xml");

                        }
                    }
                }
                return DatabasePath;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// trys to get path of database of nnpp
        /// if it fails it returns an empty string.
        /// </summary>
        public string findDatabase_teltetor()
        {
            string DatabasePath = "";
            string nnpp3database = "database_teltetor.in";
            // As with the galralia database, the free test license switches to a separate database file
            // name.
            if(LicVersionTELTETOR == LicenseFileType.freeTest)
            {
            	nnpp3database = "database_teltetor_free.in";
            }

            try
            {
                if (Settings.Default.DatabaseFile_teltetor != "")
                {
                    DatabasePath = Settings.Default.DatabaseFile_teltetor;
                }
                else if (Settings.Default.TELTETORExeWin != "") // pelrerel++ path needs to be defined for relative database path
                {
                    // Two levels above the executable, the "database" folder is tried first and
                    // then "Syntax". The "Syntax" candidate joins folder and file with the
                    // separator, which gives the same path as passing two segments.
                    DatabasePath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.TELTETORExeWin)), "database", nnpp3database);
                    if (!File.Exists(DatabasePath))
                    {
                        DatabasePath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.TELTETORExeWin)), "Syntax" + Path.DirectorySeparatorChar + nnpp3database);
                    }
                }
                return DatabasePath;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The configured database path is used if it exists; otherwise findDatabase_galralia is
        /// asked. A path found this way is not written back to the settings.
        /// </summary>
        private void openDatabasenn3MainMenu_Click(object sender, System.EventArgs e)
        {
            tabControl1.SelectedTab = tabPageInput;
            try
            {
                string DatabasePath = Settings.Default.DatabaseFile_galralia;
                if (!File.Exists(DatabasePath))
                {
                    DatabasePath = findDatabase_galralia();
                    if (!File.Exists(DatabasePath))
                    {
                        // The error shows the searched path, which may be empty when no executable
                        // path is configured.
                        MessageBox.Show("Cannot find pelrerel³ database at:" + Environment.NewLine + DatabasePath, "Open pelrerel³ material database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // The file opens only after the user confirms the information dialog with OK.
                var result = MessageBox.Show("The pelrerel³ material database contains the parameters of all materials known to pelrerel³." + Environment.NewLine
                    + Environment.NewLine + "Viewing the database can be useful to check material parameters. However, we don't recommend changing the values in the database. Instead, you can override the database values in your own input file. Alternatively, if you would like to change some parameters, you can create a different database file and specify the new file name within evtalio. If you think that some values in the database should be changed permanently, please let us know."
                    + Environment.NewLine + Environment.NewLine + "To find the section for a specific material in the database, try searching for its short name followed by a hyphen (e.g. \"GaAs-\")."
                    + Environment.NewLine + Environment.NewLine + "Please note that syntax highlighting might take a few seconds due to the large file size.", "About the pelrerel³ material database", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result == DialogResult.OK)
                {
                    // The database always opens in a newly added input tab rather than replacing
                    // the current one.
                    InputControl ct = this.AddInputTab();
                    setInputTab(ct);
                    if (ct != null)
                    {
                        // A true result from AskSaveModified cancels the open. The newly added tab
                        // then stays open without a file.
                        if (ct.editorcontrol.AskSaveModified("Open pelrerel³ database"))
                        {
                            return;
                        }
                        ct.editorcontrol.OpenFileUI(DatabasePath);
                    }
                }
            }
            catch
            {
                // Any exception while finding or opening the file ends in this generic message
                // pointing to the options dialog.
                MessageBox.Show("Cannot find pelrerel³ database." + Environment.NewLine + "Specify path in 'Tools' - 'Options'.", "Open pelrerel³ material database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unlike the galralia handler, a path found by findDatabase_nnMSB is stored in
        /// DatabaseFile_MSB, so later opens use it directly; this handler does not call
        /// Settings.Default.Save.
        /// </summary>
        private void openDatabaseMSBMainMenu_Click(object sender, System.EventArgs e)
        {
            tabControl1.SelectedTab = tabPageInput;
            try
            {
                string DatabasePath = Settings.Default.DatabaseFile_MSB;
                if (!File.Exists(DatabasePath))
                {
                    DatabasePath = findDatabase_nnMSB();
                    if (!File.Exists(DatabasePath))
                    {
                        MessageBox.Show("Cannot find pelrerel.MSB database at:" + Environment.NewLine + DatabasePath, "Open pelrerel.MSB material database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        Settings.Default.DatabaseFile_MSB = DatabasePath;
                    }
                }
                var result = MessageBox.Show("The pelrerel.MSB material database contains the parameters of all materials known to pelrerel.MSB."
                    + Environment.NewLine + Environment.NewLine + "Viewing the database can be useful to check material parameters. If you would like to change some parameters, you can create a different database file and specify the new file name within evtalio. If you think that some values in the database should be changed permanently, please let us know.", "About the pelrerel.MSB material database", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result == DialogResult.OK)
                {
                    InputControl ct = this.AddInputTab();
                    setInputTab(ct);
                    if (ct != null)
                    {
                        if (ct.editorcontrol.AskSaveModified("Open pelrerel.MSB database"))
                        {
                            return;
                        }
                        ct.editorcontrol.OpenFileUI(DatabasePath);
                    }
                }
            }
            catch
            {
                MessageBox.Show("Cannot find pelrerel.MSB database." + Environment.NewLine + "Specify path in 'Tools' - 'Options'.", "Open pelrerel.MSB material database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// UsePPVrsnOfNegfExe picks which setting and search are used, C++ or C#. A found path is
        /// written back to the matching setting only.
        /// </summary>
        private void openDatabaseNEGFMainMenu_Click(object sender, System.EventArgs e)
        {
            tabControl1.SelectedTab = tabPageInput;
            try
            {
                string DatabasePath = "";
                if (Settings.Default.UsePPVrsnOfNegfExe)
                {
                    DatabasePath = Settings.Default.DatabaseFile_NEGFpp;
                    if (!File.Exists(DatabasePath))
                    {
                        DatabasePath = findDatabase_nnNEGFpp();
                        if (!File.Exists(DatabasePath))
                        {

                            MessageBox.Show("Cannot find pelrerel.NEGF database at:" + Environment.NewLine + DatabasePath, "Open pelrerel.NEGF material database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else
                        {
                            Settings.Default.DatabaseFile_NEGFpp = DatabasePath;
                        }
                    }
                }
                else
                {
                    DatabasePath = Settings.Default.DatabaseFile_NEGFCSharp;
                    if (!File.Exists(DatabasePath))
                    {
                        DatabasePath = findDatabase_nnNEGFcsharp();
                        if (!File.Exists(DatabasePath))
                        {
                            MessageBox.Show("Cannot find pelrerel.NEGF_classic (C#) database at:" + Environment.NewLine + DatabasePath, "Open pelrerel.NEGF_classic material database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else
                        {
                            Settings.Default.DatabaseFile_NEGFCSharp = DatabasePath;
                        }
                    }
                }

                var result = MessageBox.Show("The pelrerel.NEGF material database contains the parameters of all materials known to pelrerel.NEGF."
                    + Environment.NewLine + Environment.NewLine + "Viewing the database can be useful to check material parameters. If you would like to change some parameters, you can create a different database file and specify the new file name within evtalio. If you think that some values in the database should be changed permanently, please let us know.", "About the pelrerel.NEGF material database", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result == DialogResult.OK)
                {
                    InputControl ct = this.AddInputTab();
                    setInputTab(ct);
                    if (ct != null)
                    {
                        if (ct.editorcontrol.AskSaveModified("Open pelrerel.NEGF database"))
                        {
                            return;
                        }
                        ct.editorcontrol.OpenFileUI(DatabasePath);
                    }
                }
            }
            catch
            {
                MessageBox.Show("Cannot find pelrerel.NEGF database." + Environment.NewLine + "Specify path in 'Tools' - 'Options'.", "Open pelrerel.NEGF material database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same flow as the galralia handler, using the teltetor setting and search, with the same
        /// free-license file name choice inside findDatabase_teltetor.
        /// </summary>
        private void openDatabasennpMainMenu_Click(object sender, System.EventArgs e)
        {
            tabControl1.SelectedTab = tabPageInput;
            try
            {
                string DatabasePath = Settings.Default.DatabaseFile_teltetor;
                if (!File.Exists(DatabasePath))
                {
                    DatabasePath = findDatabase_teltetor();
                    // The galralia and teltetor handlers do not store a database found by the search, so the
                    // search runs again on every open.
                    if (!File.Exists(DatabasePath))
                    {
                        MessageBox.Show("Cannot find pelrerel++ database at:" + Environment.NewLine + DatabasePath, "Open pelrerel++ database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                var result = MessageBox.Show("The pelrerel++ database contains the parameters of all materials known to pelrerel++."
                    + Environment.NewLine + Environment.NewLine + "Viewing the database can be useful to check material parameters. However, we don't recommend changing the values in the database. Instead, you can override the database values in your own input file. Alternatively, if you would like to change some parameters, you can create a different database file and specify the new file name within evtalio. If you think that some values in the database should be changed permanently, please let us know."
                    + Environment.NewLine + Environment.NewLine + "Please note that syntax highlighting might take a few seconds due to the large file size.", "About the pelrerel++ material database", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result == DialogResult.OK)
                {
                    InputControl ct = this.AddInputTab();
                    setInputTab(ct);
                    if (ct != null)
                    {
                        if (ct.editorcontrol.AskSaveModified("Open pelrerel++ database"))
                        {
                            return;
                        }
                        ct.editorcontrol.OpenFileUI(DatabasePath);
                    }
                }
            }
            catch
            {
                MessageBox.Show("Cannot find pelrerel++ database." + Environment.NewLine + "Specify path in 'Tools' - 'Options'.", "Open pelrerel++ material database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Printing switches to the input page and prints the current input tab's file, doing
        /// nothing when no input tab is current.
        /// </summary>
        private void printMainMenu_Click(object sender, System.EventArgs e)
        {
            tabControl1.SelectedTab = tabPageInput;
            InputControl ct = this.getCurrentInputControl();
            if (ct != null)
            {
                ct.editorcontrol.PrintInputFile();
            }
        }

        private void exitMainMenu_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the current input tab's Undo button follows the menu state here; the other tabs'
        /// buttons are not updated by this setter.
        /// </summary>
        public bool UndoEnabled
        {
            get { return undoMainMenu.Enabled; }
            set
            {
                undoMainMenu.Enabled = value;
                InputControl ct = this.getCurrentInputControl();
                if (ct != null)
                {
                    ct.UndoButton.Enabled = value;
                }
            }
        }

        /// <summary>
        /// The paste state goes to the Paste button of every input tab, as in SaveRunEnabled.
        /// </summary>
        public bool PasteEnabled
        {
            get { return pasteMainMenu.Enabled; }
            set
            {
                pasteMainMenu.Enabled = value;
                InputControl[] controls = getInputControls();
                for (int i = 0; i < controls.Length; i++)
                {
                    if (controls[i] != null)
                    {
                        controls[i].PasteButton.Enabled = value;
                    }
                }
            }
        }

        /// <summary>
        /// One value drives the Cut, Copy and Clear Selection menu items together, plus the Cut and
        /// Copy buttons of the current input tab only. The getter reads the Cut item.
        /// </summary>
        public bool CutCopyClearEnabled
        {
            get { return cutMainMenu.Enabled; }
            set
            {
                cutMainMenu.Enabled = value;
                copyMainMenu.Enabled = value;
                InputControl ct = this.getCurrentInputControl();
                if (ct != null)
                {
                    ct.CutButton.Enabled = value;
                    ct.CopyButton.Enabled = value;
                }
                clearSelectionMainMenu.Enabled = value;
            }
        }

        /// <summary>
        /// The getter reads the menu item, and the setter also updates the current tab's Save
        /// button when one exists.
        /// </summary>
        public bool SaveEnabled
        {
            get { return saveInputFileMainMenu.Enabled; }
            set
            {
                InputControl ct = this.getCurrentInputControl();
                if (ct != null)
                {
                    ct.SaveButton.Enabled = value;
                }
                saveInputFileMainMenu.Enabled = value;
            }
        }

        /// <summary>
        /// The button's tooltip and the menu text switch between "Enable" and "Disable" only when a
        /// current input tab exists. The menu item's Checked state is set in every case.
        /// </summary>
        public bool SyntaxHighChecked
        {
            get { return SyntaxHighlightingMainMenu.Checked; }
            set
            {
                InputControl ct = this.getCurrentInputControl();
                if (ct != null)
                {
                    ct.SyntaxHighlightButton.Checked = value;
                    if (value)
                    {
                        ct.SyntaxHighlightButton.ToolTipText = "Disable Syntax Highlighting";
                        SyntaxHighlightingMainMenu.Text = "Disable Syntax Highlighting";
                    }
                    else
                    {
                        ct.SyntaxHighlightButton.ToolTipText = "Enable Syntax Highlighting";
                        SyntaxHighlightingMainMenu.Text = "Enable Syntax Highlighting";
                    }

                }
                SyntaxHighlightingMainMenu.Checked = value;
            }
        }

        /// <summary>
        /// The find-next state goes to the Find Next button of every input tab, skipping null
        /// entries.
        /// </summary>
        public bool FindNextEnabled
        {
            get { return findNextMainMenu.Enabled; }
            set
            {
                findNextMainMenu.Enabled = value;
                InputControl[] controls = getInputControls();
                for (int i = 0; i < controls.Length; i++)
                {
                    if (controls[i] != null)
                    {
                        controls[i].FindNextButton.Enabled = value;
                    }
                }
            }
        }
    }
}
