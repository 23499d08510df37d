using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace evtalio
{
    /// <summary>
    /// Sibling of OutputFolderView: shows the files (and subfolders) of the simulation folder
    /// selected there and keeps a history of the files looked at. In list view only the folder's
    /// own entries are shown and a double-click on a subfolder opens it in the output folder view;
    /// in tree view subfolders expand in place.
    /// </summary>
    public class SimulationFolderView : UserControl
    {
        private TreeView fileTreeView;
        private FileSystemWatcher fileSystemWatcher1;
        private string simFolder = "";
        private string selectedFile = "";
        private bool listView = false;
        private bool navigating = false; // true while a history entry is shown, so it is not added again

        public List<string> historyoffiles = new List<string>();
        public int selectedhistoryitem = 0;

        public event SelectedFileChangedEventHandler SelectedFileChanged;
        public event OpenFolderNodeEventHandler OpenFolderNode;

        public SimulationFolderView()
        {
            fileTreeView = new TreeView();
            fileSystemWatcher1 = new FileSystemWatcher();
            ((System.ComponentModel.ISupportInitialize)fileSystemWatcher1).BeginInit();
            SuspendLayout();
            fileTreeView.Dock = DockStyle.Fill;
            fileTreeView.HideSelection = false;
            fileTreeView.AfterSelect += new TreeViewEventHandler(fileTreeView_AfterSelect);
            fileTreeView.BeforeExpand += new TreeViewCancelEventHandler(fileTreeView_BeforeExpand);
            fileTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(fileTreeView_NodeMouseDoubleClick);
            fileSystemWatcher1.EnableRaisingEvents = false;
            fileSystemWatcher1.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName;
            fileSystemWatcher1.SynchronizingObject = this;
            fileSystemWatcher1.Created += new FileSystemEventHandler(fileSystemWatcher1_Changed);
            fileSystemWatcher1.Deleted += new FileSystemEventHandler(fileSystemWatcher1_Changed);
            fileSystemWatcher1.Renamed += new RenamedEventHandler(fileSystemWatcher1_Changed);
            Controls.Add(fileTreeView);
            Name = "SimulationFolderView";
            ((System.ComponentModel.ISupportInitialize)fileSystemWatcher1).EndInit();
            ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) fileSystemWatcher1.Dispose();
            base.Dispose(disposing);
        }

        public OutputFolderView OutputView { get; set; }

        public RunControl RunControlReference { get; set; }

        /// <summary>
        /// Full path of the selected file, "" when none is selected.
        /// </summary>
        public string SelectedFile
        {
            get { return selectedFile; }
        }

        public bool ListView
        {
            get { return listView; }
            set
            {
                listView = value;
                fileTreeView.ShowRootLines = !listView;
                UpdateTree();
            }
        }

        /// <summary>
        /// Folder whose files are shown. A new folder clears the file selection; setting the same
        /// folder again refreshes the view and keeps it.
        /// </summary>
        public string SimFolder
        {
            get { return simFolder; }
            set
            {
                string folder = value ?? "";
                if (folder != "" && !Directory.Exists(folder)) { folder = ""; }
                bool changed = (folder != simFolder);
                simFolder = folder;
                fileSystemWatcher1.EnableRaisingEvents = false;
                if (simFolder != "")
                {
                    fileSystemWatcher1.Path = simFolder;
                    fileSystemWatcher1.IncludeSubdirectories = !listView;
                    fileSystemWatcher1.EnableRaisingEvents = true;
                }
                if (changed) { selectedFile = ""; }
                UpdateTree();
                if (changed && !navigating) { SelectedFileChanged?.Invoke(this, EventArgs.Empty); }
            }
        }

        /// <summary>
        /// Shows the history entry at index: its folder is selected in the output folder view and
        /// the file is selected here. An index outside the history (empty history) does nothing.
        /// </summary>
        public void SetNewIteminHistory(int index)
        {
            if (index < 0 || index >= historyoffiles.Count) { return; }
            selectedhistoryitem = index;
            string file = historyoffiles[index];
            string folder = Path.GetDirectoryName(file);
            navigating = true;
            try
            {
                if (OutputView != null) { OutputView.SelectedFolder = folder; }
                if (String.Compare(simFolder, folder, true) != 0) { SimFolder = folder; }
                selectedFile = File.Exists(file) ? file : "";
                SelectNode(fileTreeView.Nodes, selectedFile);
            }
            finally
            {
                navigating = false;
            }
            SelectedFileChanged?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateTree()
        {
            // Removing the selected node may select another one (Mono), which must not count as
            // a selection by the user.
            bool wasNavigating = navigating;
            navigating = true;
            fileTreeView.BeginUpdate();
            fileTreeView.SelectedNode = null;
            fileTreeView.Nodes.Clear();
            if (simFolder != "")
            {
                AddEntries(fileTreeView.Nodes, simFolder);
            }
            if (selectedFile != "" && !File.Exists(selectedFile)) { selectedFile = ""; }
            SelectNode(fileTreeView.Nodes, selectedFile);
            fileTreeView.EndUpdate();
            navigating = wasNavigating;
        }

        /// <summary>
        /// Adds the subfolders (first) and files of folder; in tree view a subfolder gets a
        /// placeholder child so it can be expanded, and is filled on expanding.
        /// </summary>
        private void AddEntries(TreeNodeCollection nodes, string folder)
        {
            try
            {
                string[] dirs = Directory.GetDirectories(folder);
                string[] files = Directory.GetFiles(folder);
                Array.Sort(dirs, StringComparer.OrdinalIgnoreCase);
                Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                foreach (string dir in dirs)
                {
                    TreeNode n = new TreeNode("[" + Path.GetFileName(dir) + "]");
                    n.Tag = dir;
                    if (!listView) { n.Nodes.Add(new TreeNode()); }
                    nodes.Add(n);
                }
                foreach (string file in files)
                {
                    TreeNode n = new TreeNode(Path.GetFileName(file));
                    n.Tag = file;
                    n.Name = file;
                    nodes.Add(n);
                }
            }
            catch (Exception ex)
            {
                nodes.Add(new TreeNode("Cannot read folder: " + ex.Message));
            }
        }

        private bool SelectNode(TreeNodeCollection nodes, string file)
        {
            if (file == "")
            {
                fileTreeView.SelectedNode = null;
                return false;
            }
            foreach (TreeNode n in nodes)
            {
                if (n.Tag == null) { continue; }
                string path = n.Tag.ToString();
                if (String.Compare(path, file, true) == 0)
                {
                    fileTreeView.SelectedNode = n;
                    return true;
                }
                if (!listView && Directory.Exists(path) && file.StartsWith(path + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                {
                    n.Expand();
                    return SelectNode(n.Nodes, file);
                }
            }
            return false;
        }

        private void fileTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // The placeholder child is replaced by the folder's entries.
            if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
            {
                e.Node.Nodes.Clear();
                AddEntries(e.Node.Nodes, e.Node.Tag.ToString());
            }
        }

        private void fileTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (navigating || e.Node.Tag == null || !File.Exists(e.Node.Tag.ToString())) { return; }
            // The tree selects its first node when it gets the focus without a selection (e.g. on
            // the click onto another file); that is no choice of the user and is undone.
            if (e.Action == TreeViewAction.Unknown)
            {
                navigating = true;
                fileTreeView.SelectedNode = null;
                navigating = false;
                return;
            }
            selectedFile = e.Node.Tag.ToString();
            // A new file drops the entries after the current history position.
            if (selectedhistoryitem < 0 || selectedhistoryitem >= historyoffiles.Count || historyoffiles[selectedhistoryitem] != selectedFile)
            {
                if (selectedhistoryitem + 1 < historyoffiles.Count)
                {
                    historyoffiles.RemoveRange(selectedhistoryitem + 1, historyoffiles.Count - selectedhistoryitem - 1);
                }
                historyoffiles.Add(selectedFile);
                selectedhistoryitem = historyoffiles.Count - 1;
            }
            SelectedFileChanged?.Invoke(this, EventArgs.Empty);
        }

        private void fileTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (listView && e.Node.Tag != null && Directory.Exists(e.Node.Tag.ToString()))
            {
                OpenFolderNode?.Invoke(this, new TreeViewEventArgs(e.Node));
            }
        }

        private void fileSystemWatcher1_Changed(object sender, FileSystemEventArgs e)
        {
            UpdateTree();
            // The shown file was deleted or renamed: the graph panel is reset.
            if (selectedFile == "" && fileTreeView.SelectedNode == null && e.ChangeType != WatcherChangeTypes.Created)
            {
                SelectedFileChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
