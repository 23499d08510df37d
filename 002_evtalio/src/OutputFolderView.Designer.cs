using System.Timers;

namespace evtalio
{
    partial class OutputFolderView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // the watcher is no component of the container; under Mono it holds an inotify instance
            if (disposing) fileSystemWatcher1.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputFolderView));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.DefaultButton = new System.Windows.Forms.Button();
            this.SelectButton = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.outputPathTreeView = new System.Windows.Forms.TreeView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.orderByDateCBox = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "FolderIcon.bmp");
            this.imageList1.Images.SetKeyName(1, "PelrerelFolderIcon.bmp");
            this.imageList1.Images.SetKeyName(2, "FolderOpenedIcon.bmp");
            this.imageList1.Images.SetKeyName(3, "PelrerelFolderOpenedIcon.bmp");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.orderByDateCBox);
            this.panel1.Controls.Add(this.DefaultButton);
            this.panel1.Controls.Add(this.SelectButton);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(447, 43);
            this.panel1.TabIndex = 6;
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // DefaultButton
            // 
            this.DefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DefaultButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.DefaultButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DefaultButton.ForeColor = System.Drawing.SystemColors.Control;
            this.DefaultButton.Image = global::evtalio.Properties.Resources.homepage;
            this.DefaultButton.Location = new System.Drawing.Point(420, -2);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(24, 24);
            this.DefaultButton.TabIndex = 16;
            this.DefaultButton.TabStop = false;
            this.toolTip1.SetToolTip(this.DefaultButton, "Go back to default simulation output folder");
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // SelectButton
            // 
            this.SelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.SelectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SelectButton.ForeColor = System.Drawing.SystemColors.Control;
            this.SelectButton.Image = global::evtalio.Properties.Resources.openFolder_small;
            this.SelectButton.Location = new System.Drawing.Point(391, -2);
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Size = new System.Drawing.Size(24, 24);
            this.SelectButton.TabIndex = 15;
            this.SelectButton.TabStop = false;
            this.toolTip1.SetToolTip(this.SelectButton, "Browse for output folder");
            this.SelectButton.UseVisualStyleBackColor = true;
            this.SelectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(78, 1);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(213, 21);
            this.comboBox1.TabIndex = 9;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_Leave);
            this.comboBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBox1_KeyUp);
            this.comboBox1.Leave += new System.EventHandler(this.comboBox1_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Simulations in";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Choose simulation output folder for graph view:";
            // 
            // outputPathTreeView
            // 
            this.outputPathTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputPathTreeView.HideSelection = false;
            this.outputPathTreeView.ImageIndex = 0;
            this.outputPathTreeView.ImageList = this.imageList1;
            this.outputPathTreeView.Location = new System.Drawing.Point(0, 43);
            this.outputPathTreeView.Name = "outputPathTreeView";
            this.outputPathTreeView.SelectedImageIndex = 3;
            this.outputPathTreeView.Size = new System.Drawing.Size(447, 265);
            this.outputPathTreeView.TabIndex = 10;
            this.outputPathTreeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.outputPathTreeView_AfterExpand);
            this.outputPathTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.outputPathTreeView_AfterSelect);
            this.outputPathTreeView.DoubleClick += new System.EventHandler(this.outputPathTreeView_DoubleClick);
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.IncludeSubdirectories = true;
            this.fileSystemWatcher1.NotifyFilter = System.IO.NotifyFilters.DirectoryName;
            this.fileSystemWatcher1.SynchronizingObject = this;
            this.fileSystemWatcher1.Created += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Created);
            this.fileSystemWatcher1.Deleted += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Deleted);
            this.fileSystemWatcher1.Renamed += new System.IO.RenamedEventHandler(this.fileSystemWatcher1_Renamed);
            // 
            // orderByDateCBox
            // 
            this.orderByDateCBox.Location = new System.Drawing.Point(1, 22);
            this.orderByDateCBox.Name = "orderByDateCBox";
            this.orderByDateCBox.Padding = new System.Windows.Forms.Padding(6, 2, 0, 0);
            this.orderByDateCBox.Size = new System.Drawing.Size(137, 19);
            this.orderByDateCBox.TabIndex = 24;
            this.orderByDateCBox.Text = "Order folders by date";
            this.orderByDateCBox.UseVisualStyleBackColor = true;
            this.orderByDateCBox.CheckedChanged += new System.EventHandler(this.OrderByDateCBox_CheckedChanged);
            // 
            // OutputFolderView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.outputPathTreeView);
            this.Controls.Add(this.panel1);
            this.Name = "OutputFolderView";
            this.Size = new System.Drawing.Size(447, 308);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button DefaultButton;
        private System.Windows.Forms.Button SelectButton;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TreeView outputPathTreeView;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        internal System.Windows.Forms.CheckBox orderByDateCBox;
        private readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();


        private class OutFolderNodeSorter : System.Collections.IComparer
        {
            bool date = Properties.Settings.Default.OutputFolderSortByDate;

            public int Compare(object x, object y)
            {
                // Automatically numbered iterations can mix up the visual sorting compared to the slider order
                // Therefore, this compare function tries to skip the issue
                // This means comparing custom text lengths, and then comparing number values

                System.Windows.Forms.TreeNode tx = (System.Windows.Forms.TreeNode)x;
                System.Windows.Forms.TreeNode ty = (System.Windows.Forms.TreeNode)y;

                string stringX = "";
                string stringY = "";

                if (date)
                {
                    stringY = System.IO.Directory.GetLastWriteTime(tx.Tag.ToString()).ToString("s");
                    stringX = System.IO.Directory.GetLastWriteTime(ty.Tag.ToString()).ToString("s");
                }
                else
                {
                    stringX = tx.Text;
                    stringY = ty.Text;
                }

                // Check for null values first.
                if (stringX == null)
                {
                    return 0;
                }

                if (stringY == null)
                {
                    return 0;
                }

                int lengthX = stringX.Length;
                int lengthY = stringY.Length;

                int indexX = 0;
                int indexY = 0;

                while (indexX < lengthX && indexY < lengthY)
                {
                    char charX = stringX[indexX];
                    char charY = stringY[indexY];

                    char[] bufferX = new char[lengthX];
                    int reserveX = 0;
                    char[] bufferY = new char[lengthY];
                    int reserveY = 0;

                    do
                    {
                        bufferX[reserveX++] = charX;
                        indexX++;

                        if (indexX >= lengthX) { break; }
                        charX = stringX[indexX];
                    } while (char.IsDigit(charX) == char.IsDigit(bufferX[0]));

                    do
                    {
                        bufferY[reserveY++] = charY;
                        indexY++;

                        if (indexY >= lengthY) { break; }
                        charY = stringY[indexY];
                    } while (char.IsDigit(charY) == char.IsDigit(bufferY[0]));

                    string compareX = new string(bufferX);
                    string compareY = new string(bufferY);

                    int result;

                    if (char.IsDigit(bufferX[0]) && char.IsDigit(bufferY[0]))
                    {
                        try
                        {
                            int numX = int.Parse(compareX);
                            int numY = int.Parse(compareY);

                            result = numX.CompareTo(numY);
                        }
                        catch
                        {
                            result = compareX.CompareTo(compareY);
                        }
                    }
                    else
                    {
                        result = compareX.CompareTo(compareY);
                    }

                    if (result != 0)
                    {
                        return result;
                    }
                }
                return lengthX - lengthY;
            }
        }
    }
}
