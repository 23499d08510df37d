namespace evtalio
{
    partial class GraphControl
    {
        private System.ComponentModel.IContainer components = null;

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

        public void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.FileDateLabel = new System.Windows.Forms.Label();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.CheckNoneButton = new System.Windows.Forms.Button();
            this.CheckAllButton = new System.Windows.Forms.Button();
            this.CurvesListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SelectAllButton = new System.Windows.Forms.Button();
            this.SelectNoneButton = new System.Windows.Forms.Button();
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.viewTextControl1 = new ViewTextControl();
            this.viewGraphControl1 = new ViewGraphControl();
            this.slicesControl1 = new SlicesControl();
            this.outputFolderView1 = new OutputFolderView();
            this.simulationFolderView1 = new SimulationFolderView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            this.splitContainer1.Panel1MinSize = 200;
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Size = new System.Drawing.Size(817, 446);
            this.splitContainer1.SplitterDistance = 240;
            this.splitContainer1.TabIndex = 5;
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.Location = new System.Drawing.Point(0, 19);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer3.Panel1.Controls.Add(this.viewTextControl1);
            this.splitContainer3.Panel1.Controls.Add(this.viewGraphControl1);
            this.splitContainer3.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer3.Panel2.Controls.Add(this.slicesControl1);
            this.splitContainer3.Size = new System.Drawing.Size(817, 221);
            this.splitContainer3.SplitterDistance = 545;
            this.splitContainer3.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.FileDateLabel);
            this.panel3.Controls.Add(this.TitleLabel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(817, 19);
            this.panel3.TabIndex = 9;
            // 
            // FileDateLabel
            // 
            this.FileDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FileDateLabel.AutoSize = true;
            this.FileDateLabel.Location = new System.Drawing.Point(742, 3);
            this.FileDateLabel.Name = "FileDateLabel";
            this.FileDateLabel.Size = new System.Drawing.Size(72, 13);
            this.FileDateLabel.TabIndex = 1;
            this.FileDateLabel.Text = "FileDateLabel";
            this.FileDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.Location = new System.Drawing.Point(3, 3);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(53, 13);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.Text = "TitleLabel";
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer4.Panel1MinSize = 120;
            this.splitContainer4.Panel2.Controls.Add(this.CheckNoneButton);
            this.splitContainer4.Panel2.Controls.Add(this.CheckAllButton);
            this.splitContainer4.Panel2.Controls.Add(this.CurvesListView);
            this.splitContainer4.Panel2.Controls.Add(this.SelectAllButton);
            this.splitContainer4.Panel2.Controls.Add(this.SelectNoneButton);
            this.splitContainer4.Panel2MinSize = 120;
            this.splitContainer4.Size = new System.Drawing.Size(817, 202);
            this.splitContainer4.SplitterDistance = 668;
            this.splitContainer4.TabIndex = 19;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer2.Panel1.Controls.Add(this.outputFolderView1);
            this.splitContainer2.Panel1MinSize = 50;
            this.splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer2.Panel2.Controls.Add(this.simulationFolderView1);
            this.splitContainer2.Panel2MinSize = 50;
            this.splitContainer2.Size = new System.Drawing.Size(668, 202);
            this.splitContainer2.SplitterDistance = 321;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;
            // 
            // CheckNoneButton
            // 
            this.CheckNoneButton.BackColor = System.Drawing.SystemColors.Control;
            this.CheckNoneButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.CheckNoneButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckNoneButton.Location = new System.Drawing.Point(58, 22);
            this.CheckNoneButton.Margin = new System.Windows.Forms.Padding(0);
            this.CheckNoneButton.Name = "CheckNoneButton";
            this.CheckNoneButton.Size = new System.Drawing.Size(61, 21);
            this.CheckNoneButton.TabIndex = 20;
            this.CheckNoneButton.Text = "Uncheck";
            this.CheckNoneButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CheckNoneButton.UseVisualStyleBackColor = false;
            this.CheckNoneButton.Click += new System.EventHandler(this.CheckNoneButton_Click);
            // 
            // CheckAllButton
            // 
            this.CheckAllButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(173)))), ((int)(((byte)(181)))));
            this.CheckAllButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.CheckAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckAllButton.Location = new System.Drawing.Point(2, 22);
            this.CheckAllButton.Margin = new System.Windows.Forms.Padding(0);
            this.CheckAllButton.Name = "CheckAllButton";
            this.CheckAllButton.Size = new System.Drawing.Size(55, 21);
            this.CheckAllButton.TabIndex = 19;
            this.CheckAllButton.Text = "Check";
            this.CheckAllButton.UseVisualStyleBackColor = false;
            this.CheckAllButton.Click += new System.EventHandler(this.CheckAllButton_Click);
            // 
            // CurvesListView
            // 
            this.CurvesListView.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.CurvesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CurvesListView.CheckBoxes = true;
            this.CurvesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.CurvesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.CurvesListView.HideSelection = false;
            this.CurvesListView.Location = new System.Drawing.Point(2, 43);
            this.CurvesListView.Name = "CurvesListView";
            this.CurvesListView.Size = new System.Drawing.Size(143, 158);
            this.CurvesListView.TabIndex = 15;
            this.CurvesListView.UseCompatibleStateImageBehavior = false;
            this.CurvesListView.View = System.Windows.Forms.View.Details;
            this.CurvesListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.CurvesListView_ItemCheckedChanged);
            this.CurvesListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.CurvesListView_ItemSelectionChanged);
            this.CurvesListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CurvesListView_KeyDown);
            this.CurvesListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CurvesListView_MouseDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 100;
            // 
            // SelectAllButton
            // 
            this.SelectAllButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(173)))), ((int)(((byte)(181)))));
            this.SelectAllButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.SelectAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SelectAllButton.Location = new System.Drawing.Point(2, 0);
            this.SelectAllButton.Name = "SelectAllButton";
            this.SelectAllButton.Size = new System.Drawing.Size(55, 21);
            this.SelectAllButton.TabIndex = 16;
            this.SelectAllButton.Text = "Select";
            this.SelectAllButton.UseVisualStyleBackColor = true;
            this.SelectAllButton.Click += new System.EventHandler(this.SelectAllButton_Click);
            // 
            // SelectNoneButton
            // 
            this.SelectNoneButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.SelectNoneButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SelectNoneButton.Location = new System.Drawing.Point(58, 0);
            this.SelectNoneButton.Name = "SelectNoneButton";
            this.SelectNoneButton.Size = new System.Drawing.Size(61, 21);
            this.SelectNoneButton.TabIndex = 17;
            this.SelectNoneButton.Text = "Deselect";
            this.SelectNoneButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectNoneButton.UseVisualStyleBackColor = true;
            this.SelectNoneButton.Click += new System.EventHandler(this.SelectNoneButton_Click);
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.NotifyFilter = System.IO.NotifyFilters.LastWrite;
            this.fileSystemWatcher1.SynchronizingObject = this;
            this.fileSystemWatcher1.Changed += new System.IO.FileSystemEventHandler(this.FileWatcher_Changed);
            // 
            // viewTextControl1
            // 
            this.viewTextControl1.Location = new System.Drawing.Point(4, 2);
            this.viewTextControl1.Margin = new System.Windows.Forms.Padding(4);
            this.viewTextControl1.Message = "label1";
            this.viewTextControl1.Name = "viewTextControl1";
            this.viewTextControl1.Size = new System.Drawing.Size(143, 176);
            this.viewTextControl1.TabIndex = 6;
            this.viewTextControl1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // viewGraphControl1
            // 
            this.viewGraphControl1.Data = null;
            this.viewGraphControl1.FirstLoad = false;
            this.viewGraphControl1.Location = new System.Drawing.Point(275, 22);
            this.viewGraphControl1.MainFormReference = null;
            this.viewGraphControl1.Margin = new System.Windows.Forms.Padding(4);
            this.viewGraphControl1.Name = "viewGraphControl1";
            this.viewGraphControl1.OutputControlReference = null;
            this.viewGraphControl1.OverlayPanelVisibility = false;
            this.viewGraphControl1.Size = new System.Drawing.Size(149, 446);
            this.viewGraphControl1.TabIndex = 8;
            this.viewGraphControl1.ZoomToolSelected = true;
            // 
            // slicesControl1
            // 
            this.slicesControl1.Datas = null;
            this.slicesControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slicesControl1.Location = new System.Drawing.Point(0, 0);
            this.slicesControl1.Margin = new System.Windows.Forms.Padding(4);
            this.slicesControl1.Name = "slicesControl1";
            this.slicesControl1.Size = new System.Drawing.Size(268, 221);
            this.slicesControl1.TabIndex = 0;
            // 
            // outputFolderView1
            // 
            this.outputFolderView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputFolderView1.ListView = false;
            this.outputFolderView1.Location = new System.Drawing.Point(0, 0);
            this.outputFolderView1.Margin = new System.Windows.Forms.Padding(4);
            this.outputFolderView1.MinimumSize = new System.Drawing.Size(30, 30);
            this.outputFolderView1.Name = "outputFolderView1";
            this.outputFolderView1.OutputFolder = "";
            this.outputFolderView1.SelectedFolder = "";
            this.outputFolderView1.Size = new System.Drawing.Size(321, 202);
            this.outputFolderView1.TabIndex = 9;
            // 
            // simulationFolderView1
            // 
            this.simulationFolderView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simulationFolderView1.ListView = false;
            this.simulationFolderView1.Location = new System.Drawing.Point(0, 0);
            this.simulationFolderView1.Margin = new System.Windows.Forms.Padding(4);
            this.simulationFolderView1.Name = "simulationFolderView1";
            this.simulationFolderView1.OutputView = null;
            this.simulationFolderView1.SimFolder = "";
            this.simulationFolderView1.Size = new System.Drawing.Size(343, 202);
            this.simulationFolderView1.TabIndex = 10;
            // 
            // GraphControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "GraphControl";
            this.Size = new System.Drawing.Size(817, 446);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private ViewGraphControl viewGraphControl1;
        private ViewTextControl viewTextControl1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Label FileDateLabel;
        public OutputFolderView outputFolderView1;
        public SimulationFolderView simulationFolderView1;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        public System.Windows.Forms.SplitContainer splitContainer3;
        public SlicesControl slicesControl1;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        public System.Windows.Forms.ListView CurvesListView;
        public System.Windows.Forms.Button SelectAllButton;
        public System.Windows.Forms.Button SelectNoneButton;
        public System.Windows.Forms.Button CheckNoneButton;
        public System.Windows.Forms.Button CheckAllButton;
    }
}
