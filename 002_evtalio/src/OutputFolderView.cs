/*
 * Shows the subfolders of a chosen simulation output folder, either as a flat list or as a tree
 * loaded level by level, and reports the user's pick through SelectedFolderChanged. Setting
 * OutputFolder records the path in the recent-folders combo box, points the FileSystemWatcher at
 * it and rebuilds the view through UpdateTree. KnownDirectoriesLUT maps each loaded folder path to
 * the node collection that holds its subfolders, so the watcher handlers can patch the tree in
 * place when folders are created, deleted or renamed. The updating flag keeps comboBox1_Leave from
 * re-setting OutputFolder while code changes the combo box itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;


namespace evtalio
{
    public partial class OutputFolderView : UserControl
    {
        /// <summary>
        /// Full path with no trailing separator except for a three-character disk root, or empty
        /// when no existing folder is set, in which case the view stays empty.
        /// </summary>
        string outputPath = "";
        /// <summary>
        /// Full path (node Tag) of the selected folder, or empty; UpdateTree uses it to reselect
        /// the same folder after a rebuild.
        /// </summary>
        string selectedFolder = "";
        /// <summary>
        /// When true, the subfolders of outputPath are the top-level nodes and no root node or
        /// deeper levels are shown.
        /// </summary>
        bool listView = false;
        bool updating = false;
        /// <summary>
        /// Keys must match watcher paths exactly, since the dictionary's default comparer is case
        /// sensitive; it is cleared and refilled with the nodes on each UpdateTree.
        /// </summary>
        Dictionary<string, TreeNodeCollection> KnownDirectoriesLUT = new Dictionary<string, TreeNodeCollection>();
        /// <summary>
        /// Raised after each selection change, including when the selection is cleared to an empty
        /// path.
        /// </summary>
        public event SelectedFolderChangedEventHandler SelectedFolderChanged = null;

        public OutputFolderView()
        {
            InitializeComponent();

            // Fills the combo box before anything sets OutputFolder.
            LoadRecentFolders();

            outputPathTreeView.Sorted = true;
        }

        public string OutputFolder
        {
            get
            {
                return outputPath;
            }
            set
            {
                // Empty or missing paths clear outputPath and stop the watcher; UpdateTree then
                // empties the view and reports an empty selection.
                if (!Directory.Exists(value))
                {
                    outputPath = "";
                    fileSystemWatcher1.EnableRaisingEvents = false;
                }
                else
                {
                    // Example: "C:\Sims\" becomes "C:\Sims", while "C:\" keeps its separator; this
                    // matches the form Path.GetDirectoryName returns for watcher events, so LUT
                    // lookups succeed.
                    outputPath = Path.GetFullPath(value);
                    if (outputPath[outputPath.Length - 1] == Path.DirectorySeparatorChar && outputPath.Length > 3)
                    {
                        outputPath = outputPath.Substring(0, outputPath.Length - 1);
                    }

                    AddRecentFolder(outputPath);

                    fileSystemWatcher1.Path = outputPath;
                    fileSystemWatcher1.EnableRaisingEvents = true;
                }

                // Runs even when the path is unchanged, so setting the same folder again rebuilds
                // the view.
                UpdateTree();
            }
        }

        public string SelectedFolder
        {
            get
            {
                return selectedFolder;
            }
            set
            {
                // Only paths under outputPath are handled; other values leave the selection
                // unchanged. selectedFolder itself changes only through AfterSelect.
                if (value.StartsWith(outputPath, true, null)) // Ignore case
                {
                    char[] separator = { Path.DirectorySeparatorChar };
                    // Example: outputPath "C:\Sims" and value "C:\Sims\run1\iter2" give ["run1",
                    // "iter2"].
                    string[] nodeTreeNames = value.Substring(outputPath.Length).Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    TreeNodeCollection currNodes = outputPathTreeView.Nodes;
                    // In tree mode the top level holds only the root node, so the walk starts
                    // among its children.
                    if (!ListView && currNodes.Count > 0)
                    {
                        currNodes = currNodes[0].Nodes;
                    }

                    TreeNode t = null;
                    for (int i = 0; i < nodeTreeNames.Length; i++)
                    {
                        // Stop if we've run out of nodes in the tree.
                        // Folder's not in the output directory.
                        if (!currNodes.ContainsKey(nodeTreeNames[i])) { break; }

                        t = currNodes[currNodes.IndexOfKey(nodeTreeNames[i])];
                        // Expanding fires AfterExpand, which loads the level below, so the next
                        // ContainsKey can find the next name.
                        if (i < nodeTreeNames.Length - 1) { t.Expand(); }

                        currNodes = t.Nodes;
                    }
                    // t is the deepest node matched, so a folder that is gone selects its nearest
                    // surviving ancestor; a value equal to outputPath, or whose first name is
                    // missing, selects nothing.
                    outputPathTreeView.SelectedNode = t;
                }
            }
        }

        public void RefreshView()
        {
            // Re-reads the typed path, which may set OutputFolder and rebuild; UpdateTree then
            // rebuilds once more. While updating is set, only the second step has effect.
            comboBox1_Leave(this, EventArgs.Empty);
            UpdateTree();
        }

        public bool ListView
        {
            get
            {
                return listView;
            }
            set
            {
                listView = value;
                // Hiding root lines and deeper watcher events fits the flat list, which shows no
                // nested folders.
                outputPathTreeView.ShowRootLines = !listView;
                fileSystemWatcher1.IncludeSubdirectories = !listView;
                UpdateTree();
            }
        }

        private void LoadRecentFolders()
        {
            updating = true;
            comboBox1.Items.Clear();

            // Recent folders are kept as one '*'-separated string; entries whose folders no longer
            // exist are dropped on load.
            string[] ss = Properties.Settings.Default.RecentGraphOutputFolders.Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in ss)
            {
                if (Directory.Exists(s))
                {
                    comboBox1.Items.Add(s);
                }
            }
            updating = false;
        }

        private void AddRecentFolder(string folder)
        {
            int pos = comboBox1.Items.IndexOf(folder);
            // Already the most recent entry, so neither the list nor the setting changes.
            if (pos == 0) { return; }
            // Removing the selected entry changes the selection, which must not run comboBox1_Leave
            // (it would set this folder again, endlessly).
            bool wasUpdating = updating;
            updating = true;
            if (pos > 0) { comboBox1.Items.RemoveAt(pos); }

            comboBox1.Items.Insert(0, folder);
            // Keeps at most eight entries; after the insert, index 8 is the oldest.
            if (comboBox1.Items.Count > 8) { comboBox1.Items.RemoveAt(8); }
            updating = wasUpdating;

            string recentPaths = "";
            foreach (string s in comboBox1.Items)
            {
                if (recentPaths == "") { recentPaths = s; }
                else { recentPaths = recentPaths + "*" + s; }
            }
            // The setting is assigned here but not saved by this method.
            Properties.Settings.Default.RecentGraphOutputFolders = recentPaths;
        }

        private void selectButton_Click(object sender, EventArgs e)
        {
            // The dialog opens at the path currently typed.
            folderBrowserDialog1.SelectedPath = comboBox1.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                OutputFolder = folderBrowserDialog1.SelectedPath;
            }
        }

        private void DefaultButton_Click(object sender, EventArgs e)
        {
            OutputFolder = Properties.Settings.Default.SimOutput;
        }

        private void comboBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                comboBox1_Leave(sender, EventArgs.Empty);
            }
        }

        private void comboBox1_Leave(object sender, EventArgs e)
        {
            if (!updating)
            {
                // Order of fallbacks: the typed path, then the default folder without a message,
                // then the message box.
                if (Directory.Exists(comboBox1.Text))
                {
                    OutputFolder = comboBox1.Text;
                }
                else if (Directory.Exists(Properties.Settings.Default.SimOutput))
                {
                    comboBox1.Text = Properties.Settings.Default.SimOutput;
                    OutputFolder = comboBox1.Text;
                }
                else
                {
                    MessageBox.Show("Path '" + comboBox1.Text + "' does not exist." +
                                    Environment.NewLine +
                                    Environment.NewLine +
                                    "Using default output folder instead.",
                    "Cannot set path", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Here the default folder does not exist either, so the OutputFolder setter
                    // clears outputPath and the view.
                    DefaultButton_Click(this, EventArgs.Empty);
                }
            }
        }

        private void UpdateTree()
        {
            // Enabled only when the default folder exists and differs from the current one,
            // ignoring case.
            DefaultButton.Enabled = (Directory.Exists(Properties.Settings.Default.SimOutput) &&
                                    String.Compare(Properties.Settings.Default.SimOutput, outputPath, true) != 0);

            if (comboBox1.Text != outputPath)
            {
                // The guard keeps this text change from running comboBox1_Leave.
                updating = true;
                comboBox1.Text = outputPath;
                updating = false;
            }
            KnownDirectoriesLUT.Clear();
            // Removing the selected node would select the others in turn (and announce them), so
            // the selection is dropped first; it is restored from selectedFolder below.
            outputPathTreeView.SelectedNode = null;
            outputPathTreeView.Nodes.Clear();

            if (outputPath != "")
            {
                // Suppresses redrawing while nodes are added in bulk.
                outputPathTreeView.BeginUpdate();
                if (ListView)
                {
                    // In list mode outputPath's subfolders go straight into the top-level
                    // collection.
                    KnownDirectoriesLUT.Add(outputPath, outputPathTreeView.Nodes);
                    PopulateTreeNode(null);
                }
                else
                {
                    //sorting by date is currently !! UNAVAILABLE !! in tree view
                    if (Properties.Settings.Default.OutputFolderSortByDate) { Properties.Settings.Default.OutputFolderSortByDate = false; }

                    TreeNode root;
                    // A disk root such as "C:\" is shown whole; otherwise the last segment is
                    // shown, e.g. "C:\Sims\out" gives "out".
                    if (outputPath.Length == 3) //Disk root
                        root = new TreeNode(outputPath, 0, 2);
                    else
                        root = new TreeNode(outputPath.Substring(outputPath.LastIndexOf(Path.DirectorySeparatorChar) + 1), 0, 2);
                    // Tag holds the full path used by every lookup; Name holds the folder name,
                    // which SelectedFolder and the watcher handlers use as the key.
                    root.Tag = outputPath;
                    root.Name = root.Text;
                    outputPathTreeView.Nodes.Add(root);
                    KnownDirectoriesLUT.Add(outputPath, root.Nodes);
                    // Loads the root's children and their children; the Expand that follows
                    // re-runs PopulateTreeNode, but GetDirectories skips folders already loaded.
                    PopulateTreeNode(root);
                    root.Expand();

                }
                // A new sorter is needed each time because it reads OutputFolderSortByDate only
                // when created. It compares runs of digits numerically, so "run9" comes before
                // "run10"; in date mode it compares last-write times in reverse, newest first.
                outputPathTreeView.TreeViewNodeSorter = new OutFolderNodeSorter();
                outputPathTreeView.Sort();
                outputPathTreeView.EndUpdate();
                // Reselects the previous folder by path, which raises AfterSelect if a node is
                // found.
                SelectedFolder = selectedFolder;
            }

            // Nothing is selected when outputPath is empty or the previous folder is no longer in
            // the view, so listeners are told the selection is empty.
            if (outputPathTreeView.SelectedNode == null)
            {
                this.selectedFolder = "";
                if (SelectedFolderChanged != null) { SelectedFolderChanged(this, EventArgs.Empty); }
            }
        }


        /// <summary>
        /// n is null only for the top level in list mode. After loading the children, each child
        /// that holds a .log file plus an .in, .tmplt, .xml or .negf file gets the
        /// simulation-folder icons 1 and 3; in tree mode each child's own subfolders are then
        /// loaded so the node shows an expand button.
        /// </summary>
        private void PopulateTreeNode(TreeNode n)
        {
            GetDirectories(n);
            TreeNodeCollection matTreeNodeCollection;
            if (n == null)
            {
                matTreeNodeCollection = outputPathTreeView.Nodes;
            }
            else
            {
                matTreeNodeCollection = n.Nodes;
            }
            foreach (TreeNode tn in matTreeNodeCollection)
            {
                try
                {
                    if (Directory.GetFiles(tn.Tag.ToString() + Path.DirectorySeparatorChar, "*.log").Length > 0)
                    {
                        if ((Directory.GetFiles(tn.Tag.ToString() + Path.DirectorySeparatorChar, "*.in").Length > 0) ||
                        (Directory.GetFiles(tn.Tag.ToString() + Path.DirectorySeparatorChar, "*.tmplt").Length > 0) ||
                        (Directory.GetFiles(tn.Tag.ToString() + Path.DirectorySeparatorChar, "*.xml").Length > 0) ||
                        (Directory.GetFiles(tn.Tag.ToString() + Path.DirectorySeparatorChar, "*.negf").Length > 0))
                        {
                            tn.ImageIndex = 1;
                            tn.SelectedImageIndex = 3;
                        }
                    }
                }
                catch (UnauthorizedAccessException ex)
                {
                    // A message is shown for each folder that denies access, and that folder keeps
                    // its default icon.
                    MessageBox.Show("Searching for files within the folder \"" + tn.Text + "\" was denied. Please do not choose an Output directory which contains system owned subdirectories." + Environment.NewLine + "Debug info: " + ex.Message, "evtalio is not allowed access to folder");
                }
            }
            if (!ListView)
            {
                foreach (TreeNode tn in matTreeNodeCollection)
                {
                    GetDirectories(tn);
                }
            }
        }


        /// <summary>
        /// A collection that already has nodes counts as loaded, so each folder is read once per
        /// rebuild. Any exception is logged and keeps the nodes added so far.
        /// </summary>
        private void GetDirectories(TreeNode parentNode)
        {
            try
            {
                string[] dirList;
                TreeNodeCollection thisNodeCollection;
                if (parentNode == null)
                {
                    thisNodeCollection = outputPathTreeView.Nodes;
                    if (thisNodeCollection.Count > 0) { return; }
                    dirList = Directory.GetDirectories(outputPath);
                }
                else
                {
                    thisNodeCollection = parentNode.Nodes;
                    if (thisNodeCollection.Count > 0) { return; }
                    dirList = Directory.GetDirectories(parentNode.Tag.ToString());
                }

                for (int i = 0; i < dirList.Length; i++)
                {
                    // Image 0 is shown normally and image 2 while selected; simulation folders are
                    // switched to 1 and 3 later.
                    TreeNode newTn = new TreeNode(dirList[i].Substring(dirList[i].LastIndexOf(Path.DirectorySeparatorChar) + 1), 0, 2);
                    newTn.Tag = dirList[i];
                    newTn.Name = newTn.Text;
                    thisNodeCollection.Add(newTn);
                    // Registers the folder so watcher events inside it can find its child
                    // collection.
                    KnownDirectoriesLUT.Add(dirList[i], newTn.Nodes);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Tried to do something but failed.");
            }
        }

        private void outputPathTreeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Keeps loading one level ahead of what is visible, so newly shown nodes already know
            // whether they have children.
            PopulateTreeNode(e.Node);
        }

        private void outputPathTreeView_DoubleClick(object sender, EventArgs e)
        {
            if (outputPathTreeView.SelectedNode != null)
            {
                if (!outputPathTreeView.SelectedNode.IsExpanded)
                {
                    outputPathTreeView.SelectedNode.Collapse();
                }
                else
                {
                    // Re-checks the icons of the node's children and loads any of their subfolders
                    // that are missing.
                    PopulateTreeNode(outputPathTreeView.SelectedNode);
                }
            }
        }

        private void outputPathTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Tag is the node's full path, so listeners read SelectedFolder as an absolute path.
            this.selectedFolder = e.Node.Tag.ToString();
            if (SelectedFolderChanged != null) { SelectedFolderChanged(this, EventArgs.Empty); }
        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            // Below 260 px the label and buttons are hidden and the combo box takes the whole
            // width; otherwise it starts after the label, e.g. a 447 px panel gives a 308 px combo
            // box, leaving 61 px on the right for the two buttons.
            bool fullSize = (panel1.Width > 260);
            label1.Visible = fullSize;
            SelectButton.Visible = fullSize;
            DefaultButton.Visible = fullSize;
            if (fullSize)
            {
                comboBox1.Left = 78;
                comboBox1.Width = panel1.Width - 139;
            }
            else
            {
                comboBox1.Left = 0;
                comboBox1.Width = panel1.Width;
            }
        }

        private void fileSystemWatcher1_Created(object sender, FileSystemEventArgs e)
        {
            string file_path = e.FullPath;
            string dir_path = Path.GetDirectoryName(file_path);
            // Events arrive on the UI thread because the watcher's SynchronizingObject is this
            // control. A folder is added only if its parent is loaded and it is not yet known;
            // otherwise it appears when its parent is loaded.
            if (KnownDirectoriesLUT.ContainsKey(dir_path) && !KnownDirectoriesLUT.ContainsKey(file_path))
            {
                TreeNode newTn = new TreeNode(file_path.Substring(file_path.LastIndexOf(Path.DirectorySeparatorChar) + 1), 0, 2);
                newTn.Tag = file_path;
                newTn.Name = newTn.Text;
                KnownDirectoriesLUT[dir_path].Add(newTn);
                KnownDirectoriesLUT.Add(file_path, newTn.Nodes);
            }
        }

        private void fileSystemWatcher1_Deleted(object sender, FileSystemEventArgs e)
        {
            string file_path = e.FullPath;
            string dir_path = Path.GetDirectoryName(file_path);
            if (KnownDirectoriesLUT.ContainsKey(dir_path) && KnownDirectoriesLUT.ContainsKey(file_path))
            {
                // The node is found by folder name, which is its Name key.
                KnownDirectoriesLUT[dir_path].RemoveByKey(file_path.Substring(file_path.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                KnownDirectoriesLUT.Remove(file_path);
            }

            // A rebuild follows when the selected folder, or one of its ancestors, was deleted;
            // the prefix check ignores case.
            if (selectedFolder.StartsWith(file_path, true, null))
            { // Ignore case
                UpdateTree();
            }
        }

        private void fileSystemWatcher1_Renamed(object sender, RenamedEventArgs e)
        {
            string old_file_path = e.OldFullPath;
            string new_file_path = e.FullPath;
            string dir_path = Path.GetDirectoryName(old_file_path);
            if (KnownDirectoriesLUT.ContainsKey(dir_path) && KnownDirectoriesLUT.ContainsKey(old_file_path))
            {
                TreeNodeCollection parentNode = KnownDirectoriesLUT[dir_path];
                // The renamed node is found in its parent's collection by its old folder name.
                TreeNode tn = parentNode[parentNode.IndexOfKey(old_file_path.Substring(old_file_path.LastIndexOf(Path.DirectorySeparatorChar) + 1))];
                tn.Tag = new_file_path;
                tn.Text = new_file_path.Substring(new_file_path.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                tn.Name = tn.Text;
                // The node keeps its child collection, so the dictionary key of the renamed
                // folder is moved, and the paths of loaded folders below it are moved too.
                TreeNodeCollection movedFileParent = KnownDirectoriesLUT[old_file_path];
                KnownDirectoriesLUT.Remove(old_file_path);
                KnownDirectoriesLUT.Add(new_file_path, movedFileParent);
                MoveDescendantPaths(tn, old_file_path, new_file_path);
                // The new name may belong in another position.
                outputPathTreeView.Sort();

            }

            // After the rebuild, selectedFolder still holds the old path, so SelectedFolder
            // selects the nearest ancestor that still exists, or nothing.
            if (selectedFolder.StartsWith(old_file_path, true, null))
            { // Ignore case
                UpdateTree();
            }
        }

        /// <summary>
        /// Rewrites the Tag of every node below parent by swapping the prefix, e.g. "C:\S\a\x" with
        /// oldPrefix "C:\S\a" and newPrefix "C:\S\b" becomes "C:\S\b\x"; only paths already in the
        /// LUT get their key moved.
        /// </summary>
        private void MoveDescendantPaths(TreeNode parent, string oldPrefix, string newPrefix)
        {
            foreach (TreeNode child in parent.Nodes)
            {
                string oldChildPath = child.Tag.ToString();
                string newChildPath = newPrefix + oldChildPath.Substring(oldPrefix.Length);
                child.Tag = newChildPath;
                if (KnownDirectoriesLUT.ContainsKey(oldChildPath))
                {
                    KnownDirectoriesLUT.Remove(oldChildPath);
                    KnownDirectoriesLUT[newChildPath] = child.Nodes;
                }
                MoveDescendantPaths(child, oldPrefix, newPrefix);
            }
        }

        private void OrderByDateCBox_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.OutputFolderSortByDate = orderByDateCBox.Checked;
            // Saved at once, and RefreshView rebuilds with a new sorter that reads this value; in
            // tree mode UpdateTree resets it to false.
            Properties.Settings.Default.Save();

            RefreshView();
        }
    }
}
