/*
 * Acts as the output browser of one tab. Choosing a folder in the output folder view fills the
 * simulation folder view, and choosing a file there loads the file, watches it for writes and
 * shows it as a graph or as text. UpdateGraph picks a reader from the file extension, keeps the
 * parsed result in data and chooses the view, and SelectViewControl then sets which view is
 * visible and the state of the owning OutputControl's buttons. A watcher on the current file
 * reruns UpdateGraph after writes, and updatingGraph lets only one such reload run at a time. The
 * curves list copies every check and selection, by index, into the graph control's dummy list and
 * then redraws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Linq;

// created 2012-12-04 - use from version 1.3.7.5 on
// this class combines FolderView and either GraphViewControl or TextViewControl

namespace evtalio
{
    public partial class GraphControl : UserControl
    {
        /// <summary>
        /// Owning tab control. It receives the view-dependent button states in SelectViewControl
        /// and the tab caption in UpdateTabRefText, and is also passed on to the graph view.
        /// </summary>
        private OutputControl outputcontrol;
        /// <summary>
        /// Called directly by the select buttons and the selection handler to enable or disable
        /// adding to the overlay, so it is set before those handlers run.
        /// </summary>
        private MainForm mainForm;
        
        /// <summary>
        /// Compared with the newly selected file so that selecting the same file again does not
        /// reload it. UpdateAll sets it to "?" so that the next selection always reloads.
        /// </summary>
        private string CurrentFilename = ""; // file displayed at the moment (full path)
        /// <summary>
        /// Set by UpdateGraph for each extension and passed to the text view, which uses it to
        /// decide how the file is shown.
        /// </summary>
        private TextFileType FileType;
        /// <summary>
        /// Parsed contents of the current file. It stays null when the file is not a data file or
        /// cannot be parsed, and null makes UpdateGraph fall back to the text view.
        /// </summary>
        private SciData data;
        /// <summary>
        /// Appended to the title in brackets, for example "(ASCII data file with 120 points)".
        /// </summary>
        string FileTypeStr = ""; // displayed in title bar
        /// <summary>
        /// Only the text-type cases in UpdateGraph reset this to false. After
        /// SetTextViewAfterUpdate_function(true), data files also open in the text view until a
        /// text-type file is shown.
        /// </summary>
        bool SetTextViewAfterUpdate; // if true, view is switched to text view after UpdateGraph

        /// <summary>
        /// Used only by SelectViewControl; any value other than Text or Graph hides both views.
        /// </summary>
        private enum ViewModes
        {
            Nothing = -2, // neither text nor graph view visible
            Text = 0,
            Graph = 2,
        }

        /// <summary>
        /// True while FileWatcher_Changed is reloading, including the optional delay, so that
        /// further change events are dropped.
        /// </summary>
        bool updatingGraph = false;
        /// <summary>
        /// Kept across file loads and applied to the graph view on every switchToGraphView;
        /// ShowOverlayListPanel toggles it.
        /// </summary>
        private bool overlaypanelvisibility = false;
        /// <summary>
        /// Backing field of ShowSlices; SelectViewControl reads it to decide whether the slices
        /// panel is collapsed.
        /// </summary>
        private bool showSlices = false;

        public GraphControl()
        {
            // The designer code must run first because every line below uses controls it creates.
            InitializeComponent();
            
            TitleLabel.Text = "";
            FileDateLabel.Text = "";
            // Both views fill the same panel, one on top of the other, and only their Visible
            // flags decide which one is seen.
            viewTextControl1.Dock = DockStyle.Fill;
            viewGraphControl1.Dock = DockStyle.Fill;
            // With false, the setter only clears the slices data and collapses the panel, so it
            // does not touch data, which is still null here.
            ShowSlices = false;

            viewGraphControl1.MarkerMoved += new MarkerMovedEventHandler(viewGraphControl1_MarkerMoved);
            outputFolderView1.SelectedFolderChanged += new SelectedFolderChangedEventHandler(outputFolderView1_SelectedFolderChanged);
            simulationFolderView1.SelectedFileChanged += new SelectedFileChangedEventHandler(simulationFolderView1_SelectedFileChanged);
            simulationFolderView1.OpenFolderNode += new OpenFolderNodeEventHandler(simulationFolderView1_OpenFolderNode);
            fileSystemWatcher1.Error += new ErrorEventHandler(FileWatcher_Error);
            // Links the simulation view to the output view it works with.
            simulationFolderView1.OutputView = outputFolderView1;

            // Overrides the Nonclickable header style set by the designer, so neither curves list
            // shows a header row at run time.
            CurvesListView.HeaderStyle = ColumnHeaderStyle.None;
            viewGraphControl1.dummyVGCListView.HeaderStyle = ColumnHeaderStyle.None;

            // Applies the saved tree or list choice to both folder views.
            UpdateTreeAndListView();
        }

        /// <summary>
        /// Counts reloads done by the watcher since the last file selection; it is shown in the
        /// title only when ShowNonworkingFeatures is set.
        /// </summary>
        int watchercount = 0;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private void simulationFolderView1_OpenFolderNode(object sender, TreeViewEventArgs e) {
            // Opening a folder node in the simulation view makes that node's Tag path the selected
            // folder of the output view.
            outputFolderView1.SelectedFolder = e.Node.Tag.ToString();
        }
        //---
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ViewGraphControl getViewGraphControl()
        {
            // Gives callers direct access to the embedded graph view.
            return viewGraphControl1;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OutputControl OutputControlReference
        {   // we need this for text comments in the viewGraphControl
            get
            {
                return outputcontrol;
            }
            set
            {
                // Passed on so that the graph view can reach the same OutputControl.
                viewGraphControl1.OutputControlReference = value;
                outputcontrol = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MainForm MainFormReference
        {   // we need this for the add-to-overlay-button
            get
            {
                return mainForm;
            }
            set
            {
                // The graph view gets the same form for its overlay button.
                mainForm = value;
                viewGraphControl1.MainFormReference = value;
                // removing the next line results in the following bug: the log file is viewed for both new and old FolderView
                SelectViewControl(ViewModes.Nothing); // needed in OutputControl.setDefaultFolderViewSettings()
            }
        }
        //---
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void JumpForward() {
            // Moves one step forward in the file history and clamps at the last entry. With 3
            // entries and index 2, the index becomes 3, equals Count and goes back to 2, so the
            // last entry is loaded again.
            simulationFolderView1.selectedhistoryitem++;
            if (simulationFolderView1.selectedhistoryitem == simulationFolderView1.historyoffiles.Count) {
                simulationFolderView1.selectedhistoryitem--;
            }
            simulationFolderView1.SetNewIteminHistory(simulationFolderView1.selectedhistoryitem);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void JumpBackward() {
            // Moves one step back and clamps at 0: from index 0 the index becomes -1 and is reset
            // to 0, which reloads the first entry.
            simulationFolderView1.selectedhistoryitem--;
            if (simulationFolderView1.selectedhistoryitem == -1) {
                simulationFolderView1.selectedhistoryitem++;
            }
            simulationFolderView1.SetNewIteminHistory(simulationFolderView1.selectedhistoryitem);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RunControl RunControlReference
        {
            get {
                // The run control lives in the simulation folder view; this property only forwards
                // to it.
                return simulationFolderView1.RunControlReference;
            }
            set {
                simulationFolderView1.RunControlReference = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Font TextFont
        {
            get
            {
                // Forwards to the text view, which is the only view that uses this font.
                return viewTextControl1.TextFont;
            }
            set
            {
                viewTextControl1.TextFont = value;
            }
        }

        public void UpdateTreeAndListView()
        {
            // The two views always get opposite values: with the tree-view setting on, the output
            // view shows a tree and the simulation view a list, and with it off the other way
            // round.
            bool usetreeview = Properties.Settings.Default.OutputFolderBrowserTreeView;
            outputFolderView1.ListView = !usetreeview;
            simulationFolderView1.ListView = usetreeview;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void UpdateAll()
        {
            // Re-applies the saved sort order before the folder view is refreshed.
            outputFolderView1.orderByDateCBox.Checked = Properties.Settings.Default.OutputFolderSortByDate;
            // No real path equals "?", so the next file selection cannot hit the same-file early
            // return and the file is reloaded.
            CurrentFilename = "?";

            try {
                // An empty output folder means no folder has been set yet, so the folder from
                // settings is used; otherwise the existing folder is only rescanned.
                if (outputFolderView1.OutputFolder == "") {
                    outputFolderView1.OutputFolder = Properties.Settings.Default.SimOutput;
                    // a tab made before the output folder was known (first start) is named now
                    if (outputcontrol?.TabReference?.Text == "") outputcontrol.TabReference.Text = outputFolderView1.OutputFolder;
                } else {
                    outputFolderView1.RefreshView();
                }
            }
            catch (Exception ex) {
                // On any failure the user is shown the message, then the options dialog modally,
                // and the output folder is read from settings again after the dialog closes.
                MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine + "Please set valid output folder.", "Cannot refresh output folder view", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // bring to foreground
                OptionsForm f = new OptionsForm();
                f.ShowDialog();
                outputFolderView1.OutputFolder = Properties.Settings.Default.SimOutput;
            }
        }

        #region Events
        /// <summary>
        /// Passes the folder chosen in the output view to the simulation view as its folder. An
        /// empty string is accepted without the existence check, and a missing folder is reported
        /// first but still passed on.
        /// </summary>
        void outputFolderView1_SelectedFolderChanged(object sender, EventArgs e)
        {
            try
            {
                if (outputFolderView1.SelectedFolder != null && (outputFolderView1.SelectedFolder == "" || System.IO.Directory.Exists(outputFolderView1.SelectedFolder))) {
                    simulationFolderView1.SimFolder = outputFolderView1.SelectedFolder;
                } else {
                    MessageBox.Show("Debugging Info: Empty or nonexisting folder was tried to be set as Simulation Directory.");
                    simulationFolderView1.SimFolder = outputFolderView1.SelectedFolder;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Cannot set simulation folder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs whenever the simulation view's selected file changes. An empty, null or missing
        /// file resets the control to empty; the same file again does nothing; a new file is
        /// watched and loaded.
        /// </summary>
        void simulationFolderView1_SelectedFileChanged(object sender, EventArgs e)
        {
            if (fileSystemWatcher1 == null)
            {
                MessageBox.Show("No output filewatcher is set. ");
                FileSystemWatcher watcher1 = new FileSystemWatcher();
                watcher1.BeginInit();
                watcher1.Changed += new FileSystemEventHandler(FileWatcher_Changed);
                watcher1.Error += new ErrorEventHandler(FileWatcher_Error);
                watcher1.EndInit();
            }

            // This also covers an empty simulation folder, and stopping the watcher here keeps
            // events for the previous file from reloading it.
            if (simulationFolderView1.SelectedFile == "" || simulationFolderView1.SelectedFile == null || !File.Exists(simulationFolderView1.SelectedFile) || simulationFolderView1.SimFolder == "")
            {
                SelectViewControl(ViewModes.Nothing);
                CurvesListView.Items.Clear();
                viewGraphControl1.dummyVGCListView.Items.Clear();
                TitleLabel.Text = "";
                FileDateLabel.Text = "";
                CurrentFilename = "";
                fileSystemWatcher1.EnableRaisingEvents = false;
                // The tab caption falls back to the folder names, since CurrentFilename is now
                // empty.
                UpdateTabRefText();
                return;
            }
            // Avoids a second load and a watcher reset when the same file is reported again.
            if (CurrentFilename == simulationFolderView1.SelectedFile)
            {
                return;
            }
            CurrentFilename = simulationFolderView1.SelectedFile;

            //setup filewatcher
            fileSystemWatcher1.Path = Path.GetDirectoryName(CurrentFilename);
            // Watches the file's directory with the exact file name as filter, so only writes to
            // this one file raise Changed.
            fileSystemWatcher1.Filter = Path.GetFileName(CurrentFilename);
            fileSystemWatcher1.NotifyFilter = NotifyFilters.LastWrite;
            // Buffer size in bytes for queued change notifications.
            fileSystemWatcher1.InternalBufferSize = 8192;
            fileSystemWatcher1.EnableRaisingEvents = true;

            //update graph
            UpdateGraph();

            // The counter starts again for each newly selected file.
            watchercount = 0;
        }

        private void FileWatcher_Error(object sender, ErrorEventArgs e)
        {
            // Reports watcher failures, for example an overflow of the notification buffer,
            // together with the exception text when there is one.
            MessageBox.Show("An error occured. Debug info: " + e.ToString() + e.GetException()?.ToString(), "Graph control file watcher");
        }

        /// <summary>
        /// Reloads the file after a write. Events are turned off during the reload and the optional
        /// delay, and the write time is read before and after so that a file still being written
        /// gets one more reload. Because of SynchronizingObject this runs on the UI thread, and the
        /// await returns to it.
        /// </summary>
        private async void FileWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            // Events that arrive while a reload is in progress are dropped.
            if (updatingGraph) return;
            updatingGraph = true;
            fileSystemWatcher1.EnableRaisingEvents = false;

            //Check bug info 40-41
            string TimeStampFirst = File.GetLastWriteTime(Path.Combine(fileSystemWatcher1.Path, fileSystemWatcher1.Filter)).ToString("hh:mm:ss.ffff");

            UpdateGraph();
            watchercount++;
            if (Properties.Settings.Default.ShowNonworkingFeatures)
            {
                TitleLabel.Text = "FileWatcher called, time:" + DateTime.Now.ToLongTimeString() + ", counter:" + watchercount.ToString();
            }

            //DelayedUpdate for big files
            if (Properties.Settings.Default.UseOutputDelay)
            {
                try
                {
                    // When the delay setting is on, waits the configured number of milliseconds
                    // before checking the write time again; any exception from the delay is
                    // ignored.
                    await System.Threading.Tasks.Task.Delay(Properties.Settings.Default.OutputDelayValue);
                }
                catch
                {
                }
            }

            //Check bug info 40-41
            string TimeStampSecond = File.GetLastWriteTime(Path.Combine(fileSystemWatcher1.Path, fileSystemWatcher1.Filter)).ToString("hh:mm:ss.ffff");
            // For example "03:15:42.1234" before and "03:15:42.6012" after the delay means the
            // file changed meanwhile, so it is read a second time; equal stamps skip the second
            // read.
            if (TimeStampFirst != TimeStampSecond)
            {
                UpdateGraph();
            }
            // Clearing the flag and turning events back on last means only writes after this point
            // start a new reload.
            updatingGraph = false;
            fileSystemWatcher1.EnableRaisingEvents=true;

        }
        #endregion

        /// <summary>
        /// Sets the tab caption to the most specific name there is: the file name, else the last
        /// part of the simulation folder, else the whole output folder path. With no file and a
        /// simulation folder D:\out\run7, the caption becomes "run7".
        /// </summary>
        void UpdateTabRefText()
        {
            // Without a main form nothing is changed.
            if (mainForm == null) return;
            // the tab of this control, which need not be the selected one (file watcher)
            OutputControl oc = outputcontrol;
            if (oc == null) return;

            string tabreftext = "";
            if (Path.GetFileName(CurrentFilename) != "")
            {
                tabreftext = Path.GetFileName(CurrentFilename);
            }
            else if (simulationFolderView1.SimFolder != "")
            {
                tabreftext = Path.GetFileName(simulationFolderView1.SimFolder);
            }
            else if (outputFolderView1.OutputFolder != "")
            {
                tabreftext = outputFolderView1.OutputFolder;
            }
            // When all three are empty the caption is set to an empty string.
            oc.TabReference.Text = tabreftext;
        }

        /// <summary>
        /// Loads CurrentFilename. It shows the title and the write date, picks a reader from the
        /// extension, stores the parsed result in data, and switches to the graph view when data
        /// was read, or to the text view otherwise.
        /// </summary>
        void UpdateGraph()
        {
            // Shows the wait cursor for the whole application while the file is read.
            Application.UseWaitCursor = true;

            TitleLabel.Text = CurrentFilename;
            UpdateTabRefText();

            string strsuffix = "";
            // A file written today shows only the time, for example " (written today at 14:05";
            // any other file shows the date. The closing bracket is added below.
            DateTime fdate = File.GetLastWriteTime(CurrentFilename);
            if (fdate.Date.CompareTo(DateTime.Now.Date) == 0)
                strsuffix = " (written today at " + fdate.ToShortTimeString();
            else
                strsuffix = " (written on " + fdate.ToShortDateString();

            FileDateLabel.ForeColor = SystemColors.ControlText;
            // When the run control reports the file as part of a running simulation and its
            // directory was written after the file, the label turns red and gets ", not updated
            // yet".
            if (RunControlReference.IsRunning(CurrentFilename) && Directory.GetLastWriteTime(Path.GetDirectoryName(CurrentFilename)) > fdate)
            {
                // if file modification date is older than output file modification date AND the simulation is still running
                FileDateLabel.ForeColor = Color.Red;
                strsuffix += ", not updated yet";
            }

            FileDateLabel.Text = strsuffix + ")";
            // Keeps the label right-aligned in the title panel, since its width changes with its
            // text.
            FileDateLabel.Left = panel3.Width - FileDateLabel.Width;
            // Repaints the title panel at once, before a possibly slow file read.
            panel3.Update();

            // Cleared first so that text-type files leave data null and the view choice below
            // falls back to the text view.
            data = null;
            // Lowercase before mapping, so "RESULT.MAT" becomes ".mat" and then ".mtx" and is read
            // as a matrix. ".txt" goes to the ASCII data reader only when ConsiderTxtAsData is on;
            // otherwise it is shown as a text file.
            string ext = Path.GetExtension(CurrentFilename).ToLower();
            if (ext == ".txt" && Properties.Settings.Default.ConsiderTxtAsData)
            {
                ext = ".dat";
            }
            if (ext == ".mat")
            {
                ext = ".mtx";
            }
            switch (ext)
            {
                case ".vtr": //VTK for 1-3 dimensional data
                    data = new SciData();
                    try
                    {
                        // Any read error leaves data null and puts the exception message into the
                        // title.
                        data.ReadVTR(CurrentFilename);
                    }
                    catch (Exception ex)
                    {
                        data = null;
                        FileTypeStr = "Cannot read VTR data file: " + ex.Message;
                    }
                    if (data != null)
                        FileTypeStr = data.NofCoordDim + "D VTK file";
                    FileType = TextFileType.DataFile;
                    break;

                case ".fld": // AVS for 1-3 dimensional data
                    data = new SciData();
                    try {
                        data.ReadAVS(CurrentFilename);
                        // Only 1 to 3 coordinate dimensions are accepted; for any other count data
                        // is dropped after the file was read, and the title says that count is not
                        // supported.
                        if (data.NofCoordDim < 1 || data.NofCoordDim > 3) {
                            FileTypeStr = data.NofCoordDim + "-dimensional AVS files not supported";
                            data = null;
                        }
                    }
                    catch (Exception ex) {
                        data = null;
                        FileTypeStr = "Cannot read AVS data file: " + ex.Message;
                    }
                    if (data != null)
                        FileTypeStr = data.NofCoordDim + "D AVS file";
                    FileType = TextFileType.DataFile;
                    break;

                case ".mtx": // matrix for 2D but in principle from 1 to 3-dim - this case is checked before ".dat"
                    data = new SciData();
                    try
                    {
                        data.ReadMatrix(CurrentFilename);
                        // A result with zero points in its first dimension counts as unreadable,
                        // just like an exception.
                        if (data.NoPoints[0] == 0)
                            data = null;
                    }
                    catch
                    {
                        data = null;
                    }
                    if (data == null)
                        FileTypeStr = "Cannot read ASCII matrix file";
                    else
                        FileTypeStr = "ASCII matrix file " + data.NoPoints[0] + " x " + data.NoPoints[1];
                    FileType = TextFileType.DataFile;
                    break;

                case ".dat": // ASCII data
                    data = new SciData();
                    try
                    {
                        data.ReadASCII(CurrentFilename);
                        if (data.NoPoints[0] == 0)
                            data = null;
                    }
                    catch
                    {
                        data = null;
                    }
                    if (data == null)
                        FileTypeStr = "No points found in ASCII data file";
                    else
                        FileTypeStr = "ASCII data file with " + data.NoPoints[0] + " points";
                    FileType = TextFileType.DataFile;
                    break;

                // The cases from here to ".txt" read no data, so data stays null and the text view
                // is used.
                case ".in":
                    SetTextViewAfterUpdate = false;
                    FileTypeStr = "input file";
                    FileType = TextFileType.InputFile;
                    break;
                case ".tmplt":
                    SetTextViewAfterUpdate = false;
                    FileTypeStr = "template input file";
                    FileType = TextFileType.InputFile;
                    break;
                case ".negf":
                    SetTextViewAfterUpdate = false;
                    FileTypeStr = "input file";
                    FileType = TextFileType.InputFile;
                    break;
                case ".xml":
                    SetTextViewAfterUpdate = false;
                    FileTypeStr = "XML file";
                    FileType = TextFileType.InputFile;
                    break;
                case ".log":
                    SetTextViewAfterUpdate = false;
                    FileTypeStr = "log file";
                    FileType = TextFileType.LogFile;
                    break;
                case ".raw":
                    SetTextViewAfterUpdate = false;
                    FileTypeStr = "binary file";
                    FileType = TextFileType.Binary;
                    break;
                case ".ijk":
                    SetTextViewAfterUpdate = false;
                    FileTypeStr = "ASCII data file x,y,z,f(x,y,z)";
                    FileType = TextFileType.DataFile;
                    break;
                case ".zip":
                    SetTextViewAfterUpdate = false;
                    FileTypeStr = "binary file";
                    FileType = TextFileType.Binary;
                    break;
                case ".txt":
                    SetTextViewAfterUpdate = false;
                    FileTypeStr = "text file";
                    FileType = TextFileType.TextFile;
                    break;
                default:
                    // Unknown extensions are tried as ASCII data. If that finds points the file is
                    // graphed, and if not it is shown as a text file.
                    data = new SciData();
                    try
                    {
                        data.ReadASCII(CurrentFilename);
                        if (data.NoPoints[0] == 0)
                            data = null;
                    }
                    catch
                    {
                        data = null;
                    }
                    if (data == null)
                        FileTypeStr = "unknown file";
                    else
                        FileTypeStr = "unknown data file with " + data.NoPoints[0] + " points";
                    FileType = TextFileType.TextFile;
                    break;
            }
            TitleLabel.Text += "   (" + FileTypeStr + ")";

            // Without the flag, data decides: non-null data goes to the graph view, null data to
            // the text view.
            if (SetTextViewAfterUpdate)
                switchToTextView();
            else
                if (data == null)
                    switchToTextView();
                else
                    switchToGraphView();
            
            Application.UseWaitCursor = false;
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void SetTextViewAfterUpdate_function(bool value) {
            // Lets callers force the text view for the next loads; it stays in effect until a
            // text-type file resets it.
            SetTextViewAfterUpdate = value;
        }

        public void SelectFullSize() {
            // Setting the graph view's full-size check box applies full size.
            viewGraphControl1.FullSizeCheckBox.Checked = true;
        }
        
        public void SelectSpecialFullSize() {
            // Rescales the graph, then selects one curve in the list: the first entry of the graph
            // view's selectedCurvesList, which must hold at least one index.
            viewGraphControl1.rescaleGraph();
            // if anything was checked, select it, otherwise the first item
            int tempIndex = viewGraphControl1.currentRescaleCurve;
            // The flag keeps the selection handler from redrawing for each item that is
            // deselected.
            updatingCurves = true;
            foreach (ListViewItem Item in CurvesListView.Items)
                Item.Selected = false;
            updatingCurves = false;
            CurvesListView.Items[viewGraphControl1.selectedCurvesList[0]].Selected = true;
            viewGraphControl1.currentRescaleCurve = tempIndex;
            CurvesListView.Focus();
        }
        
        /// <summary>
        /// Shows the text view, the graph view or neither, and sets the state of the OutputControl
        /// buttons that depend on the view. Without an OutputControl only the two views' visibility
        /// changes.
        /// </summary>
        private void SelectViewControl(ViewModes mode)
        {
            viewTextControl1.Visible = (mode == ViewModes.Text);
            viewGraphControl1.Visible = (mode == ViewModes.Graph);
            if (outputcontrol == null)
                return;
            outputcontrol.pointersVisible = (mode == ViewModes.Graph);
            // Special full size is offered only for graphs with one coordinate dimension and more
            // than one value dimension.
            outputcontrol.fullsizeSpecialMenuItem.Enabled = (mode == ViewModes.Graph && data != null && data.NofCoordDim == 1 && data.NofValueDim > 1);
            outputcontrol.graphViewSelected = (mode == ViewModes.Graph);
            outputcontrol.switchTextViewButton.Checked = (mode == ViewModes.Text);
            outputcontrol.graphViewEnabled = (mode == ViewModes.Graph || data != null);
            // The external viewer button needs a .vtr file with more than one coordinate
            // dimension.
            outputcontrol.createParaviewButton.Enabled = ((mode == ViewModes.Graph || data != null) && data.NofCoordDim>1 && Path.GetExtension(CurrentFilename).ToLower() == ".vtr");
            outputcontrol.createTextEditorButton.Enabled = (mode == ViewModes.Text || mode == ViewModes.Graph);
            outputcontrol.createVisualToolButton.Enabled = (mode == ViewModes.Text || mode == ViewModes.Graph);
            // The post-processing button depends only on a shell path being set in settings and on
            // data being loaded, not on the mode.
            outputcontrol.CallPythonPostprocessButton.Enabled = Properties.Settings.Default.PythonShell != "" && data != null;
            outputcontrol.keepOverlayEnabled = (mode == ViewModes.Graph);
            // Slices are offered and shown only for graphs with two or more coordinate dimensions;
            // in the other modes the test ends before data is read.
            outputcontrol.showSlicesEnabled = (mode == ViewModes.Graph && data.NofCoordDim > 1); 
            ShowSlices = (mode == ViewModes.Graph && data.NofCoordDim > 1);
            outputcontrol.showSlicesSelected = (mode == ViewModes.Graph && data.NofCoordDim > 1);

            // In the graph view the slices panel opens only when slices are on and the data has at
            // least 2 coordinate dimensions; in every other mode it stays collapsed.
            if (mode == ViewModes.Graph)
                splitContainer3.Panel2Collapsed = !showSlices || data.NofCoordDim<2;
            else
                splitContainer3.Panel2Collapsed = true;
        }

        /// <summary>
        /// Does nothing when no data was read. The view is switched before the data is handed over,
        /// and FirstLoad marks the graph as newly loaded.
        /// </summary>
        public void switchToGraphView()
        {
            if (data == null)
                return;
            try
            {
                SelectViewControl(ViewModes.Graph);
                viewGraphControl1.Data = data;
                viewGraphControl1.OverlayPanelVisibility = overlaypanelvisibility;
                viewGraphControl1.FirstLoad = true;
                // the overlay buttons follow the new file (adding its checked curves is possible)
                viewGraphControl1.updateoverlayselectall();
            }
            catch (Exception ex)
            {
                // If the graph cannot take the data, the file is shown as text with the error
                // message instead, and FileType is set to Error for the text view.
                data = null;
                SelectViewControl(ViewModes.Text);
                viewTextControl1.Message = "GRAPH DISPLAY ERROR: " + ex.Message;
                FileType = TextFileType.Error;
                viewTextControl1.UpdateText(CurrentFilename, FileType);
            }
           
        }

        public void switchToTextView()
        {
            SelectViewControl(ViewModes.Text);
            // The curves list is cleared because it only describes curves of a graph.
            viewTextControl1.UpdateText(CurrentFilename, FileType);
            CurvesListView.Items.Clear();
        }


        // for graph control

        public void ShowOverlayListPanel()
        {
            // Toggles the overlay list, then makes the graph view update its items and redraw.
            overlaypanelvisibility = !overlaypanelvisibility;
            viewGraphControl1.OverlayPanelVisibility = overlaypanelvisibility;
            viewGraphControl1.Datas.OnAnyItemChanged();
            viewGraphControl1.UpdateDiagr();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void AddToOverlay()
        {
            // Does nothing when the graph view has no current item.
            if (viewGraphControl1.Datas.CurrentItem == null) { return; }
            // After the change, the items are updated, the diagram is redrawn and the overlay
            // select-all state is refreshed, in that order; the remove and clear methods below end
            // the same way.
            viewGraphControl1.addtooverlay();
            viewGraphControl1.Datas.OnAnyItemChanged();
            viewGraphControl1.UpdateDiagr();
            viewGraphControl1.updateoverlayselectall();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void RemoveFromOverlay()
        {
            viewGraphControl1.removefromoverlay();
            viewGraphControl1.Datas.OnAnyItemChanged();
            viewGraphControl1.UpdateDiagr();
            viewGraphControl1.updateoverlayselectall();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void ClearOverlay()
        {
            viewGraphControl1.clearoverlay();
            viewGraphControl1.Datas.OnAnyItemChanged();
            viewGraphControl1.UpdateDiagr();
            viewGraphControl1.updateoverlayselectall();
        }


        //##############################################################
        // Show/hide slices

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowSlices 
        {
            get
            {
                return showSlices;
            }
            set
            {
                // Turning slices on hands the graph's data collection to the slices control. The
                // panel opens only when the graph view is visible and the data has two or more
                // coordinate dimensions.
                showSlices = value;
                if (value)
                {
                    slicesControl1.Datas = viewGraphControl1.Datas;
                    splitContainer3.Panel2Collapsed = !viewGraphControl1.Visible || data.NofCoordDim < 2;
                }
                else
                {
                    // Turning slices off detaches the slices control from the data and always
                    // collapses its panel.
                    slicesControl1.Datas = null;
                    splitContainer3.Panel2Collapsed = true;
                }
            }
        }


        //##############################################################
        // SlicesControl and graph.MarkerMoved

        void viewGraphControl1_MarkerMoved(object sender, MarkerMovedEventArgs e)
        {
            // Passes every marker move on the graph to the slices control, which gets the new
            // point.
            slicesControl1.SetNewPoint(e);
        }

        //##############################################################
        // Paraview

        public void exportParaview() {
            // The file name is put in double quotes so that a path with spaces reaches the
            // configured program as one argument. The three export methods differ only in the
            // settings path they start and in their message.
            string command = "";
            try {
                command = "\"" + viewGraphControl1.Datas.CurrentItem.Filename + "\"";
                Process p = new Process();
                ProcessStartInfo i = new ProcessStartInfo(Properties.Settings.Default.ParaviewPath, command);
                p.StartInfo = i;
                p.Start();
            } catch {
                // Any failure, including a missing current item, shows this message. If the
                // failure happens before the command is built, the file name in the message is
                // empty.
                MessageBox.Show("Could not export file " + command + " to " + Properties.Settings.Default.ParaviewPath + ".", "Export to Paraview", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public void exportTexteditor() {
            string command = "";
            try {
                command = "\"" + viewGraphControl1.Datas.CurrentItem.Filename + "\"";
                Process p = new Process();
                ProcessStartInfo i = new ProcessStartInfo(Properties.Settings.Default.TexteditorPath, command);
                p.StartInfo = i;
                p.Start();
            } catch {
                MessageBox.Show("Could not export file " + command + " to " + Properties.Settings.Default.TexteditorPath + ".", "Export to custom Text Editor", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public void exportVisualTool() {
            string command = "";
            try {
                command = "\"" + viewGraphControl1.Datas.CurrentItem.Filename + "\"";
                Process p = new Process();
                ProcessStartInfo i = new ProcessStartInfo(Properties.Settings.Default.VisualToolPath, command);
                p.StartInfo = i;
                p.Start();
            }
            catch {
                MessageBox.Show("Could not export file " + command + " to " + Properties.Settings.Default.VisualToolPath + ".", "Export to custom visualization tool", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //##############################################################
        // Python

        public void ExportToPythonScript(string pythonScriptPath)
        {
            // Passes the script path, the folder chosen in the output view and the file chosen in
            // the simulation view.
            string outputFolder = outputFolderView1.SelectedFolder;
            string outputFile = simulationFolderView1.SelectedFile;
            PostprocessingPython pPython = new PostprocessingPython();
            pPython.RunPostprocessing(pythonScriptPath, outputFolder, outputFile);
        }

        //##############################################################
        // CurvesListView
        
        // using "updatingCurves=true" is necessary to avoid calling UpdateDiagr() at each selection, which
        // results in calling this click repeatedly whenever "Select", "Deselect" ... are clicked
        // this bug was occurring since version 1.3.7 and was fixed at 2014-08-01 in version 1.3.12
        public bool updatingCurves = false;

        /// <summary>
        /// Rebuilds both curve lists from the current item of the graph view and marks its checked
        /// and selected lists as outdated. When the old list has the same number of curves and at
        /// least one was checked, the check and selection of every position are kept; otherwise all
        /// curves are checked for xv1D and only the first for other types.
        /// </summary>
        public void LoadCurvesListView()
        {
            // Select all stays disabled during the rebuild and is enabled at the end only for the
            // xv1D type.
            SelectAllButton.Enabled = false;
            updatingCurves = true;
            viewGraphControl1.outdatedCheckedList = true;
            viewGraphControl1.outdatedSelectedList = true;
            // recover curves if times changed for ts-reaD and ts-rereaD:
            if (CurvesListView.Items.Count > 0 && CurvesListView.CheckedItems.Count > 0 && CurvesListView.Items.Count == viewGraphControl1.Datas.CurrentItem.NofValueDim)
            {
                // A temporary ListView holds clones of the old items, because the real list is
                // cleared before it is refilled.
                ListView checkedList = new ListView();
                foreach (ListViewItem Curve in CurvesListView.Items)
                {
                    ListViewItem selectedItem = (ListViewItem)Curve.Clone();
                    checkedList.Items.Add(selectedItem);
                }
                CurvesListView.Items.Clear();
                viewGraphControl1.dummyVGCListView.Items.Clear();
                viewGraphControl1.currentRescaleCurve = 0;
                // CurvesListView and dummyVGCListView are filled in the same order, so index i
                // refers to the same curve in both; the handlers below depend on that.
                for (int i = 0; i < viewGraphControl1.Datas.CurrentItem.NofValueDim; i++)
                {
                    string StringItem = viewGraphControl1.Datas.CurrentItem.ValueName[i];
                    if (StringItem == "")
                        StringItem = "curve no. " + (i + 1);                    
                    ListViewItem Curve1 = new ListViewItem(StringItem);
                    ListViewItem Curve2 = new ListViewItem(StringItem);
                    // Only the visible list gets the pen colour of its curve.
                    Curve1.ForeColor = viewGraphControl1.GraphPen[i].Color;
                    CurvesListView.Items.Add(Curve1);
                    viewGraphControl1.dummyVGCListView.Items.Add(Curve2);
                    CurvesListView.Items[i].Checked = checkedList.Items[i].Checked;
                    viewGraphControl1.dummyVGCListView.Items[i].Checked = checkedList.Items[i].Checked;
                    CurvesListView.Items[i].Selected = checkedList.Items[i].Selected;
                    viewGraphControl1.dummyVGCListView.Items[i].Selected = checkedList.Items[i].Selected;
                }
                // For other types than xv1D, the first previously checked index is checked again,
                // so one curve stays checked.
                if (viewGraphControl1.Datas.Type != DisplayType.xv1D)
                {
                    CurvesListView.Items[checkedList.CheckedIndices[0]].Checked = true;
                    viewGraphControl1.dummyVGCListView.Items[checkedList.CheckedIndices[0]].Checked = true;
                }
                checkedList.Items.Clear();

            }
            else
            {
                CurvesListView.Items.Clear();
                viewGraphControl1.dummyVGCListView.Items.Clear();
                viewGraphControl1.currentRescaleCurve = 0;
                for (int i = 0; i < viewGraphControl1.Datas.CurrentItem.NofValueDim; i++)
                {
                    string StringItem = viewGraphControl1.Datas.CurrentItem.ValueName[i];
                    if (StringItem == "")
                        StringItem = "curve no. " + (i + 1);
                    ListViewItem Curve1 = new ListViewItem(StringItem);
                    ListViewItem Curve2 = new ListViewItem(StringItem);
                    Curve1.ForeColor = viewGraphControl1.GraphPen[i].Color;
                    if (viewGraphControl1.Datas.Type == DisplayType.xv1D)
                    {
                        Curve1.Checked = true;
                        Curve2.Checked = true;
                    }
                    CurvesListView.Items.Add(Curve1);
                    viewGraphControl1.dummyVGCListView.Items.Add(Curve2);

                }
                if (viewGraphControl1.Datas.Type != DisplayType.xv1D)
                {
                    CurvesListView.Items[0].Checked = true;
                    viewGraphControl1.dummyVGCListView.Items[0].Checked = true;
                }
            }
            // A width of -1 sizes the column to its widest item.
            columnHeader1.Width = -1;
            updatingCurves = false;
            SelectAllButton.Enabled = (viewGraphControl1.Datas.Type == DisplayType.xv1D);
            CurvesListView.Refresh();
        }

        /// <summary>
        /// Checks every curve in both lists without running the selection logic, marks the checked
        /// list as outdated and redraws once. An overflow while drawing is reported and answered by
        /// switching to full size.
        /// </summary>
        private void CheckAllButton_Click(object sender, EventArgs e)
        {
            updatingCurves = true;
            foreach (ListViewItem Item in CurvesListView.Items)
                Item.Checked = true;
            foreach (ListViewItem dummyItem in viewGraphControl1.dummyVGCListView.Items)
                dummyItem.Checked = true;
            viewGraphControl1.outdatedCheckedList = true;
            updatingCurves = false;
            try
            {
                viewGraphControl1.UpdateDiagr();
            }
            catch (OverflowException ex)
            {
                MessageBox.Show("Cannot draw diagram: " + ex.Message + Environment.NewLine + Environment.NewLine + "Reset zoom to full size.");
                viewGraphControl1.FullSizeCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// Same steps as CheckAllButton_Click, but unchecks all curves, so the graph view is drawn
        /// with no curve checked.
        /// </summary>
        private void CheckNoneButton_Click(object sender, EventArgs e)
        {
            updatingCurves = true;
            foreach (ListViewItem Item in CurvesListView.Items)
                Item.Checked = false;
            foreach (ListViewItem dummyItem in viewGraphControl1.dummyVGCListView.Items)
                dummyItem.Checked = false;
            viewGraphControl1.outdatedCheckedList = true;
            updatingCurves = false;
            try
            {
                viewGraphControl1.UpdateDiagr();
            }
            catch (OverflowException ex)
            {
                MessageBox.Show("Cannot draw diagram: " + ex.Message + Environment.NewLine + Environment.NewLine + "Reset zoom to full size.");
                viewGraphControl1.FullSizeCheckBox.Checked = true;
            }

        }

        /// <summary>
        /// Selects every curve in both lists, enables adding to the overlay and gives focus back to
        /// the list before one redraw.
        /// </summary>
        private void SelectAllButton_Click(object sender, EventArgs e)
        {
            updatingCurves = true;
            foreach (ListViewItem Item in CurvesListView.Items)
                Item.Selected = true;
            foreach (ListViewItem dummyItem in viewGraphControl1.dummyVGCListView.Items)
                dummyItem.Selected=true;
            viewGraphControl1.outdatedSelectedList = true;
            updatingCurves = false;
            mainForm.setAddOverlayEnabled(true);
            CurvesListView.Focus();
            try
            {
                viewGraphControl1.UpdateDiagr();
            }
            catch (OverflowException ex)
            {
                MessageBox.Show("Cannot draw diagram: " + ex.Message + Environment.NewLine + Environment.NewLine + "Reset zoom to full size.");
                viewGraphControl1.FullSizeCheckBox.Checked = true;
            }

        }

        /// <summary>
        /// Deselects all curves and disables adding to the overlay. Unlike the other buttons, this
        /// redraw has no overflow handler.
        /// </summary>
        private void SelectNoneButton_Click(object sender, EventArgs e)
        {
            updatingCurves = true;
            foreach (ListViewItem Item in CurvesListView.Items)
                Item.Selected = false;
            foreach (ListViewItem dummyItem in viewGraphControl1.dummyVGCListView.Items)
                dummyItem.Selected = false;
            viewGraphControl1.outdatedSelectedList = true;
            updatingCurves = false;
            mainForm.setAddOverlayEnabled(false);
            CurvesListView.Focus();
            viewGraphControl1.UpdateDiagr();
        }

        private void CurvesListView_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse click in the list ends the graph's first-load state.
            viewGraphControl1.FirstLoad = false;
        }

        /// <summary>
        /// Copies a single selection change to the same index in the dummy list and redraws. During
        /// bulk updates (updatingCurves) it returns at once.
        /// </summary>
        private void CurvesListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (updatingCurves)
                return;
            viewGraphControl1.dummyVGCListView.Items[e.Item.Index].Selected = e.IsSelected;
            viewGraphControl1.outdatedSelectedList = true;
            try
            {
                // The rescale curve follows the selection only when exactly one item is now
                // selected and it is checked.
                if (e.IsSelected)
                    if (e.Item.ListView.SelectedIndices.Count == 1)
                        if (CurvesListView.Items[e.ItemIndex].Checked)
                            viewGraphControl1.currentRescaleCurve = e.ItemIndex;
                viewGraphControl1.UpdateDiagr();
            }
            catch (OverflowException ex)
            {
                MessageBox.Show("Cannot draw diagram: " + ex.Message + Environment.NewLine + Environment.NewLine + "Reset zoom to full size.");
                viewGraphControl1.FullSizeCheckBox.Checked = true;
            }
            // Adding is enabled unless the current curve is already in the overlay and the
            // overlay's first-load test also holds.
            mainForm.setAddOverlayEnabled(!viewGraphControl1.isinoverlay() || !viewGraphControl1.isinoverlayfirstload());
            viewGraphControl1.FirstLoad = false;
        }

        /// <summary>
        /// Copies a check change to the dummy list and redraws. Unlike the selection handler it
        /// does not look at updatingCurves.
        /// </summary>
        private void CurvesListView_ItemCheckedChanged(object sender, ItemCheckedEventArgs e)
        {
            viewGraphControl1.FirstLoad = false;
            // -1 means no single curve is checked; it is set to the index below when the changed
            // item ends up checked.
            viewGraphControl1.Datas.CheckedCurve2D3D = -1;
            viewGraphControl1.outdatedCheckedList = true;
            // The dummy list may be shorter while it is being built, so the index is checked
            // first.
            if (viewGraphControl1.dummyVGCListView.Items.Count > 0 && viewGraphControl1.dummyVGCListView.Items.Count > e.Item.Index)
                viewGraphControl1.dummyVGCListView.Items[e.Item.Index].Checked = e.Item.Checked;
            if (viewGraphControl1.Datas.Type != DisplayType.xv1D) // only one checked for 2D and 3D
            {
                // Unsubscribes itself while unchecking the other items, so those changes do not
                // run this handler again; it subscribes again after the loop. If the user checks
                // item 2 of 3, items 0 and 1 are unchecked and CheckedCurve2D3D becomes 2.
                CurvesListView.ItemChecked -= CurvesListView_ItemCheckedChanged;
                for (int i = 0; i < CurvesListView.Items.Count; i++)
                {
                    if (CurvesListView.Items[i] != e.Item)
                    {
                        CurvesListView.Items[i].Checked = false;
                        viewGraphControl1.dummyVGCListView.Items[i].Checked = false;
                    }
                    else
                        if (CurvesListView.Items[i].Checked)
                        {
                            viewGraphControl1.Datas.CheckedCurve2D3D = i;
                            viewGraphControl1.dummyVGCListView.Items[i].Checked = true;
                        }
                            
                }
                CurvesListView.ItemChecked += new ItemCheckedEventHandler(CurvesListView_ItemCheckedChanged);
            }
            try
            {
                viewGraphControl1.UpdateDiagr();
            }
            catch (OverflowException ex)
            {
                MessageBox.Show("Cannot draw diagram: " + ex.Message + Environment.NewLine + Environment.NewLine + "Reset zoom to full size.");
                viewGraphControl1.FullSizeCheckBox.Checked = true;
            }
        }

        private void CurvesListView_KeyDown(object sender, KeyEventArgs e)
        {
            // The numpad plus key or the A key adds the current curve to the overlay when the list
            // is not empty.
            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.A)
                if (CurvesListView.Items.Count > 0)
                    AddToOverlay();
        }

    }
}
