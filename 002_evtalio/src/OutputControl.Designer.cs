namespace evtalio
{
    public class OutputControl : System.Windows.Forms.UserControl
    {
        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        public OutputControl()
        {
            InitializeComponent();
            graphControl1.OutputControlReference = this;
        }

        public string PointerXLabelText { get => PointerXLabel.Text; set => PointerXLabel.Text = value; }
        public string PointerYLabelText { get => PointerYLabel.Text; set => PointerYLabel.Text = value; }
        public string PointerValueLabelText { get => PointerValueLabel.Text; set => PointerValueLabel.Text = value; }
        public bool pointersVisible
        {
            get => PointerXLabel.Visible;
            set
            {
                PointerXLabel.Visible = value;
                PointerYLabel.Visible = value;
                PointerValueLabel.Visible = value;
                SnapToolStripButton.Visible = value;
                fullsizeSplitButton.Visible = value;
            }
        }

        public bool snapToGridSelected
        {
            get => SnapToolStripButton.Checked;
            set => SnapToolStripButton.Checked = value;
        }
        private void SnapToolStripButton_Click(object sender, System.EventArgs e)
        {
            SnapToolStripButton.Checked = !SnapToolStripButton.Checked;
        }
        public bool graphViewEnabled
        {
            get => MainFormReference.getGraphViewMainMenu().Enabled;
            set
            {
                MainFormReference.getGraphViewMainMenu().Enabled = value;
                switchGraphViewButton.Enabled = value;
            }
        }
        public bool graphViewSelected
        {
            get => MainFormReference.getGraphViewMainMenu().Checked;
            set
            {
                MainFormReference.getGraphViewMainMenu().Checked = value;
                switchGraphViewButton.Checked = value;
            }
        }

        public bool keepOverlayEnabled
        {
            get => MainFormReference.getKeepOverlayMainMenu().Enabled;
            set
            {
                MainFormReference.getKeepOverlayMainMenu().Enabled = value;
                KeepOverlayToolStripButton.Enabled = value;
                if (!value)
                    MainFormReference.setAddOverlayEnabled(false);
            }
        }

        public MainForm MainFormReference
        {
            get => graphControl1.MainFormReference;
            set => graphControl1.MainFormReference = value;
        }

        public RunControl RunControlReference
        {
            get => graphControl1.RunControlReference;
            set => graphControl1.RunControlReference = value;
        }

        public System.Windows.Forms.TabPage TabReference { get => tabrefernce; set => tabrefernce = value; }

        private void switchGraphViewButton_Click(object sender, System.EventArgs e)
        {
            graphControl1.switchToGraphView();
            graphControl1.SetTextViewAfterUpdate_function(false);
        }
        private void switchTextViewButton_Click(object sender, System.EventArgs e)
        {
            graphControl1.switchToTextView();
            graphControl1.SetTextViewAfterUpdate_function(true);
        }

        public bool showSlicesSelected { 
            get => slicesButton.Checked;
            set
            {
                slicesButton.Checked = value;
                slicesButton.Checked = value;
            }       
        }
        public bool showSlicesEnabled
        {
            get => slicesButton.Enabled;
            set
            {
                slicesButton.Enabled = value;
                slicesButton.Enabled = value;
            }
        }

        private void slicesButton_Click(object sender, System.EventArgs e)
        {
            showSlicesSelected = !showSlicesSelected;
            graphControl1.ShowSlices = showSlicesSelected;
        }

        private void KeepOverlayToolStripButton_Click(object sender, System.EventArgs e)
        {
            graphControl1.ShowOverlayListPanel();
        }

        private void addoverlay_Click(object sender, System.EventArgs e)
        {
            graphControl1.AddToOverlay();
        }

        private void clearoverlay_Click(object sender, System.EventArgs e)
        {
            graphControl1.ClearOverlay();
        }

        private void JumpBackwardButton_Click(object sender, System.EventArgs e)
        {
            graphControl1.JumpBackward();
        }

        private void JumpForwardButton_Click(object sender, System.EventArgs e)
        {
            graphControl1.JumpForward();
        }

        private void removeoverlay_Click(object sender, System.EventArgs e)
        {
            graphControl1.RemoveFromOverlay();
        }
        private void createGnuplotButton_Click(object sender, System.EventArgs e)
        {
            ViewGraphControl c = graphControl1.getViewGraphControl();

            if (c.Datas.OverlayItems.Count != 0)
                c.CreateGnuplot_overlay();
        }

        private void createGnuplotButtonVisible_Click(object sender, System.EventArgs e)
        {
            ViewGraphControl c = graphControl1.getViewGraphControl();
            c.CreateGnuplot_visible();
        }

        private void CallPythonPostprocessButton_Click(object sender, System.EventArgs e)
        {
            if (Properties.Settings.Default.ShowNonworkingFeatures == false)
            {
                System.Windows.Forms.MessageBox.Show("To use this functionality, please turn on \"Show experimental features\" within Tools -> Options -> Expert features."
                    + System.Environment.NewLine + "Also note, that you need to set up a functional Python environment beforehand.", "Expert feature");
                return;
            }

            string PythonScriptFilePath = "";

            openPythonScriptFileDialog.Title = "Choose Python script for postprocessing";
            try
            {
                if (System.IO.Directory.Exists(Properties.Settings.Default.PythonScriptDir))
                {
                    openPythonScriptFileDialog.InitialDirectory = Properties.Settings.Default.PythonScriptDir;
                    openPythonScriptFileDialog.FileName = "";   // reset remembered filename
                }
                else
                {
                    openPythonScriptFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(Properties.Settings.Default.AppDirectory);
                    openPythonScriptFileDialog.FileName = "";   // reset remembered filename
                }
            }
            catch (System.Exception ex)
            {
                logger.Error(ex, "Tried to do something but failed.");
            }

            if (openPythonScriptFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (openPythonScriptFileDialog.FileName == "")
                    return;
                PythonScriptFilePath = openPythonScriptFileDialog.FileName;
                Properties.Settings.Default.PythonScriptDir = System.IO.Path.GetDirectoryName(PythonScriptFilePath);
                graphControl1.ExportToPythonScript(PythonScriptFilePath);

            }

        }

        private void createParaviewButton_Click(object sender, System.EventArgs e)
        {
            if (System.IO.File.Exists(Properties.Settings.Default.ParaviewPath))
                graphControl1.exportParaview();
            else
                System.Windows.Forms.MessageBox.Show("Please specify the Paraview installation path under Tools -> Options -> Data export.");
        }

        private void CreateTextEditorButton_Click(object sender, System.EventArgs e)
        {
            if (System.IO.File.Exists(Properties.Settings.Default.TexteditorPath))
                graphControl1.exportTexteditor();
            else
                System.Windows.Forms.MessageBox.Show("Please specify a valid text editor installation path under Tools -> Options -> Data export.");
        }
        
        private void CreateVisualToolButton_Click(object sender, System.EventArgs e)
        {
            if (System.IO.File.Exists(Properties.Settings.Default.VisualToolPath))
                graphControl1.exportVisualTool();
            else
                System.Windows.Forms.MessageBox.Show("Please specify a valid visualization tool installation path under Tools -> Options -> Data export.");
        }

        private void FullsizeSplitButton_ButtonClick(object sender, System.EventArgs e)
        {
            if (fullsizeSplitButton.DefaultItem == null)
                InitializeFullsizeSplitButton();
            else
            {
                if ((fullsizeSplitButton.DefaultItem == fullsizeSpecialMenuItem) && !fullsizeSpecialMenuItem.Enabled)
                    FullsizeMenuItem_Click(sender, e);
            }
        }
        private void InitializeFullsizeSplitButton()
        {
            fullsizeSplitButton.DefaultItem = fullsizeMenuItem;
            fullsizeSplitButton.Image = fullsizeMenuItem.Image;
            fullsizeSplitButton.ToolTipText = fullsizeMenuItem.ToolTipText;
        }
        private void FullsizeMenuItem_Click(object sender, System.EventArgs e)
        {
            if (fullsizeSplitButton.DefaultItem == null)
                InitializeFullsizeSplitButton();

            if (fullsizeSplitButton.DefaultItem != fullsizeMenuItem)
            {
                fullsizeSplitButton.DefaultItem = fullsizeMenuItem;
                fullsizeSplitButton.Image = fullsizeMenuItem.Image;
                fullsizeSplitButton.ToolTipText = fullsizeMenuItem.ToolTipText;
            }
            graphControl1.SelectFullSize();
        }
        private void FullsizeSpecialMenuItem_Click(object sender, System.EventArgs e)
        {
            if (fullsizeSplitButton.DefaultItem == null)
                InitializeFullsizeSplitButton();

            if (fullsizeSplitButton.DefaultItem != fullsizeSpecialMenuItem)
            {
                fullsizeSplitButton.DefaultItem = fullsizeSpecialMenuItem;
                fullsizeSplitButton.Image = fullsizeSpecialMenuItem.Image;
                fullsizeSplitButton.ToolTipText = fullsizeSpecialMenuItem.ToolTipText;
            }
                graphControl1.SelectSpecialFullSize();
        }
        private void createSVGGnuplotButtonVisible_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("This feature is under development. State: February 2023.");
            return;
        }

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
            base.Dispose(disposing);
        }

        #region Code generated by the Visual Studio Designer

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(evtalio.OutputControl));
            this.graphControl1 = new evtalio.GraphControl();
            outputToolStrip = new System.Windows.Forms.ToolStrip();
            this.openPythonScriptFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.switchGraphViewButton = new System.Windows.Forms.ToolStripButton();
            this.switchTextViewButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.slicesButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.clearoverlay = new System.Windows.Forms.ToolStripButton();
            this.addoverlay = new System.Windows.Forms.ToolStripButton();
            this.removeoverlay = new System.Windows.Forms.ToolStripButton();
            this.KeepOverlayToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PointerValueLabel = new System.Windows.Forms.ToolStripLabel();
            this.PointerYLabel = new System.Windows.Forms.ToolStripLabel();
            this.PointerXLabel = new System.Windows.Forms.ToolStripLabel();
            this.JumpBackwardButton = new System.Windows.Forms.ToolStripButton();
            this.JumpForwardButton = new System.Windows.Forms.ToolStripButton();
            this.SnapToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.exportDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.createGnuplotButton = new System.Windows.Forms.ToolStripMenuItem();
            this.createGnuplotButtonFromVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.createSVGGnuplotButton = new System.Windows.Forms.ToolStripMenuItem();
            this.createParaviewButton = new System.Windows.Forms.ToolStripMenuItem();
            this.createTextEditorButton = new System.Windows.Forms.ToolStripMenuItem();
            this.createVisualToolButton = new System.Windows.Forms.ToolStripMenuItem();
            this.CallPythonPostprocessButton = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.fullsizeSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.fullsizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullsizeSpecialMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            outputToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // graphControl1
            // 
            this.graphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphControl1.Location = new System.Drawing.Point(0, 26);
            this.graphControl1.Margin = new System.Windows.Forms.Padding(4);
            this.graphControl1.Name = "graphControl1";
            this.graphControl1.Size = new System.Drawing.Size(1045, 583);
            this.graphControl1.TabIndex = 3;
            // 
            // openPythonScriptFileDialog
            // 
            this.openPythonScriptFileDialog.DefaultExt = "py";
            this.openPythonScriptFileDialog.FileName = "openPythonScriptFileDialog";
            this.openPythonScriptFileDialog.Filter = "Python files|*.py|All files|*.*";
            // 
            // switchGraphViewButton
            // 
            this.switchGraphViewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.switchGraphViewButton.Image = global::evtalio.Properties.Resources.file_graph;
            this.switchGraphViewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.switchGraphViewButton.Margin = new System.Windows.Forms.Padding(1);
            this.switchGraphViewButton.Name = "switchGraphViewButton";
            this.switchGraphViewButton.Size = new System.Drawing.Size(24, 24);
            this.switchGraphViewButton.Text = "toolStripButton1";
            this.switchGraphViewButton.ToolTipText = "Show Output File as Graph";
            this.switchGraphViewButton.Click += new System.EventHandler(this.switchGraphViewButton_Click);
            // 
            // switchTextViewButton
            // 
            this.switchTextViewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.switchTextViewButton.Image = ((System.Drawing.Image)(resources.GetObject("switchTextViewButton.Image")));
            this.switchTextViewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.switchTextViewButton.Margin = new System.Windows.Forms.Padding(1);
            this.switchTextViewButton.Name = "switchTextViewButton";
            this.switchTextViewButton.Size = new System.Drawing.Size(24, 24);
            this.switchTextViewButton.Text = "toolStripButton2";
            this.switchTextViewButton.ToolTipText = "Show Output File as Text";
            this.switchTextViewButton.Click += new System.EventHandler(this.switchTextViewButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 26);
            // 
            // slicesButton
            // 
            this.slicesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.slicesButton.Image = global::evtalio.Properties.Resources.slices_new;
            this.slicesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.slicesButton.Margin = new System.Windows.Forms.Padding(1);
            this.slicesButton.Name = "slicesButton";
            this.slicesButton.Size = new System.Drawing.Size(24, 24);
            this.slicesButton.Text = "toolStripButton1";
            this.slicesButton.ToolTipText = "Show Horizontal and Vertical Slices";
            this.slicesButton.Click += new System.EventHandler(this.slicesButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
            // 
            // clearoverlay
            // 
            this.clearoverlay.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.clearoverlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.clearoverlay.Enabled = false;
            this.clearoverlay.Image = global::evtalio.Properties.Resources.overlayClear;
            this.clearoverlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.clearoverlay.Margin = new System.Windows.Forms.Padding(1);
            this.clearoverlay.Name = "clearoverlay";
            this.clearoverlay.Size = new System.Drawing.Size(24, 24);
            this.clearoverlay.Text = "Clear all overlays";
            this.clearoverlay.ToolTipText = "Clear all Overlays";
            this.clearoverlay.Click += new System.EventHandler(this.clearoverlay_Click);
            // 
            // addoverlay
            // 
            this.addoverlay.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.addoverlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addoverlay.Enabled = false;
            this.addoverlay.Image = global::evtalio.Properties.Resources.overlayAdd;
            this.addoverlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addoverlay.Margin = new System.Windows.Forms.Padding(1);
            this.addoverlay.Name = "addoverlay";
            this.addoverlay.Size = new System.Drawing.Size(24, 24);
            this.addoverlay.Text = "Add to overlay";
            this.addoverlay.ToolTipText = "Add to Overlay";
            this.addoverlay.Click += new System.EventHandler(this.addoverlay_Click);
            // 
            // removeoverlay
            // 
            this.removeoverlay.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.removeoverlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeoverlay.Enabled = false;
            this.removeoverlay.Image = global::evtalio.Properties.Resources.overlayMinus;
            this.removeoverlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeoverlay.Margin = new System.Windows.Forms.Padding(1);
            this.removeoverlay.Name = "removeoverlay";
            this.removeoverlay.Size = new System.Drawing.Size(24, 24);
            this.removeoverlay.Text = "Delete from overlay";
            this.removeoverlay.ToolTipText = "Delete from Overlay";
            this.removeoverlay.Click += new System.EventHandler(this.removeoverlay_Click);
            // 
            // KeepOverlayToolStripButton
            // 
            this.KeepOverlayToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.KeepOverlayToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.KeepOverlayToolStripButton.Enabled = false;
            this.KeepOverlayToolStripButton.Image = global::evtalio.Properties.Resources.overlayShow;
            this.KeepOverlayToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.KeepOverlayToolStripButton.Margin = new System.Windows.Forms.Padding(1);
            this.KeepOverlayToolStripButton.Name = "KeepOverlayToolStripButton";
            this.KeepOverlayToolStripButton.Size = new System.Drawing.Size(24, 24);
            this.KeepOverlayToolStripButton.Text = "toolStripButton1";
            this.KeepOverlayToolStripButton.ToolTipText = "Show Overlay List";
            this.KeepOverlayToolStripButton.Click += new System.EventHandler(this.KeepOverlayToolStripButton_Click);
            // 
            // PointerValueLabel
            // 
            this.PointerValueLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.PointerValueLabel.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.PointerValueLabel.Name = "PointerValueLabel";
            this.PointerValueLabel.Size = new System.Drawing.Size(85, 23);
            this.PointerValueLabel.Text = "value: -0.12345";
            this.PointerValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PointerYLabel
            // 
            this.PointerYLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.PointerYLabel.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.PointerYLabel.Name = "PointerYLabel";
            this.PointerYLabel.Size = new System.Drawing.Size(63, 23);
            this.PointerYLabel.Text = "y: -0.12345";
            this.PointerYLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PointerXLabel
            // 
            this.PointerXLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.PointerXLabel.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.PointerXLabel.Name = "PointerXLabel";
            this.PointerXLabel.Size = new System.Drawing.Size(69, 23);
            this.PointerXLabel.Text = "  x: -0.12345";            
            this.PointerXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // JumpBackwardButton
            // 
            this.JumpBackwardButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.JumpBackwardButton.Image = ((System.Drawing.Image)(resources.GetObject("JumpBackwardButton.Image")));
            this.JumpBackwardButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.JumpBackwardButton.Margin = new System.Windows.Forms.Padding(1);
            this.JumpBackwardButton.Name = "JumpBackwardButton";
            this.JumpBackwardButton.Size = new System.Drawing.Size(24, 24);
            this.JumpBackwardButton.Text = "toolStripButton2";
            this.JumpBackwardButton.ToolTipText = "Backward in Plot History";
            this.JumpBackwardButton.Click += new System.EventHandler(this.JumpBackwardButton_Click);
            // 
            // JumpForwardButton
            // 
            this.JumpForwardButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.JumpForwardButton.Image = ((System.Drawing.Image)(resources.GetObject("JumpForwardButton.Image")));
            this.JumpForwardButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.JumpForwardButton.Margin = new System.Windows.Forms.Padding(1);
            this.JumpForwardButton.Name = "JumpForwardButton";
            this.JumpForwardButton.Size = new System.Drawing.Size(24, 24);
            this.JumpForwardButton.Text = "toolStripButton3";
            this.JumpForwardButton.ToolTipText = "Forward in Plot History";
            this.JumpForwardButton.Click += new System.EventHandler(this.JumpForwardButton_Click);
            // 
            // SnapToolStripButton
            // 
            this.SnapToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.SnapToolStripButton.Checked = true;
            this.SnapToolStripButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SnapToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SnapToolStripButton.Image = global::evtalio.Properties.Resources.magnet;
            this.SnapToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SnapToolStripButton.Margin = new System.Windows.Forms.Padding(1);
            this.SnapToolStripButton.Name = "SnapToolStripButton";
            this.SnapToolStripButton.Size = new System.Drawing.Size(24, 24);
            this.SnapToolStripButton.Text = "SnapToolStripButton";
            this.SnapToolStripButton.ToolTipText = "Snap to Grid Points";
            this.SnapToolStripButton.Click += new System.EventHandler(this.SnapToolStripButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 26);
            // 
            // exportDropDownButton
            // 
            this.exportDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.exportDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createGnuplotButton,
            this.createGnuplotButtonFromVisible,
            this.createSVGGnuplotButton,
            this.createParaviewButton,
            this.createTextEditorButton,
            this.createVisualToolButton,
            this.CallPythonPostprocessButton});
            this.exportDropDownButton.Image = global::evtalio.Properties.Resources.Export;
            this.exportDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportDropDownButton.Name = "exportDropDownButton";
            this.exportDropDownButton.Size = new System.Drawing.Size(33, 24);
            this.exportDropDownButton.Text = "exportDropDownButton";
            this.exportDropDownButton.ToolTipText = "Export and Open in specific Format";
            // 
            // createGnuplotButton
            // 
            this.createGnuplotButton.Enabled = false;
            this.createGnuplotButton.Image = global::evtalio.Properties.Resources.GnuplotIcon;
            this.createGnuplotButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createGnuplotButton.Margin = new System.Windows.Forms.Padding(1);
            this.createGnuplotButton.Name = "createGnuplotButton";
            this.createGnuplotButton.Padding = new System.Windows.Forms.Padding(1);
            this.createGnuplotButton.Size = new System.Drawing.Size(390, 24);
            this.createGnuplotButton.Text = "Create and Open Gnuplot File (*.plt) from Items of Overlay ";
            this.createGnuplotButton.Click += new System.EventHandler(this.createGnuplotButton_Click);
            // 
            // createGnuplotButtonFromVisible
            // 
            this.createGnuplotButtonFromVisible.Image = global::evtalio.Properties.Resources.GnuplotIcon;
            this.createGnuplotButtonFromVisible.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createGnuplotButtonFromVisible.Margin = new System.Windows.Forms.Padding(1);
            this.createGnuplotButtonFromVisible.Name = "createGnuplotButtonFromVisible";
            this.createGnuplotButtonFromVisible.Padding = new System.Windows.Forms.Padding(1);
            this.createGnuplotButtonFromVisible.Size = new System.Drawing.Size(390, 24);
            this.createGnuplotButtonFromVisible.Text = "Create and Open Gnuplot File (*.plt) of Visible Graphs ";
            this.createGnuplotButtonFromVisible.Click += new System.EventHandler(this.createGnuplotButtonVisible_Click);
            // 
            // createSVGGnuplotButton
            // 
            this.createSVGGnuplotButton.Image = global::evtalio.Properties.Resources.GnuplotIconSVG;
            this.createSVGGnuplotButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createSVGGnuplotButton.Name = "createSVGGnuplotButton";
            this.createSVGGnuplotButton.Size = new System.Drawing.Size(388, 24);
            this.createSVGGnuplotButton.Text = "Export visible graphs via Gnuplot and save as SVG file";
            this.createSVGGnuplotButton.Click += new System.EventHandler(this.createSVGGnuplotButtonVisible_Click);
            // 
            // createParaviewButton
            // 
            this.createParaviewButton.Image = global::evtalio.Properties.Resources.paraview;
            this.createParaviewButton.Name = "createParaviewButton";
            this.createParaviewButton.Size = new System.Drawing.Size(388, 24);
            this.createParaviewButton.Text = "Open File with Paraview";
            this.createParaviewButton.ToolTipText = "Export 2D and 3D *.vtr-files to Paraview";
            this.createParaviewButton.Click += new System.EventHandler(this.createParaviewButton_Click);
            // 
            // createTextEditorButton
            // 
            this.createTextEditorButton.Name = "createTextEditorButton";
            this.createTextEditorButton.Size = new System.Drawing.Size(388, 24);
            this.createTextEditorButton.Text = "Open File with custom Text Editor";
            this.createTextEditorButton.ToolTipText = "Exports current File to Text Editor specified in Tools - Options ";
            this.createTextEditorButton.Click += new System.EventHandler(this.CreateTextEditorButton_Click);
            // 
            // createVisualToolButton
            // 
            this.createVisualToolButton.Name = "createVisualToolButton";
            this.createVisualToolButton.Size = new System.Drawing.Size(388, 24);
            this.createVisualToolButton.Text = "Open file with custom Visualization Tool";
            this.createVisualToolButton.ToolTipText = "Exports current File to Visualization Tool specified in Tools - Options";
            this.createVisualToolButton.Click += new System.EventHandler(this.CreateVisualToolButton_Click);
            // 
            // CallPythonPostprocessButton
            // 
            this.CallPythonPostprocessButton.Name = "CallPythonPostprocessButton";
            this.CallPythonPostprocessButton.Size = new System.Drawing.Size(388, 24);
            this.CallPythonPostprocessButton.Text = "Call Python Postprocessing Scripts";
            this.CallPythonPostprocessButton.ToolTipText = "Calls custom or pelrerel postprocessing scripts";
            this.CallPythonPostprocessButton.Click += new System.EventHandler(this.CallPythonPostprocessButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 26);
            // 
            // fullsizeSplitButton
            // 
            this.fullsizeSplitButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Left;
            this.fullsizeSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fullsizeSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fullsizeMenuItem,
            this.fullsizeSpecialMenuItem});
            this.fullsizeSplitButton.Image = global::evtalio.Properties.Resources.full_screen_small;
            this.fullsizeSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fullsizeSplitButton.Margin = new System.Windows.Forms.Padding(1);
            this.fullsizeSplitButton.Name = "fullsizeSplitButton";
            this.fullsizeSplitButton.Size = new System.Drawing.Size(36, 24);
            this.fullsizeSplitButton.Text = "Full Size";
            this.fullsizeSplitButton.ButtonClick += new System.EventHandler(this.FullsizeSplitButton_ButtonClick);
            // 
            // fullsizeMenuItem
            // 
            this.fullsizeMenuItem.Image = global::evtalio.Properties.Resources.full_screen_small;
            this.fullsizeMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fullsizeMenuItem.Name = "fullsizeMenuItem";
            this.fullsizeMenuItem.Size = new System.Drawing.Size(241, 24);
            this.fullsizeMenuItem.Text = "Full Scale of Whole Data Sheet";
            this.fullsizeMenuItem.Click += new System.EventHandler(this.FullsizeMenuItem_Click);
            // 
            // fullsizeSpecialMenuItem
            // 
            this.fullsizeSpecialMenuItem.AutoSize = false;
            this.fullsizeSpecialMenuItem.Image = global::evtalio.Properties.Resources.full_screen_star_small;
            this.fullsizeSpecialMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fullsizeSpecialMenuItem.Name = "fullsizeSpecialMenuItem";
            this.fullsizeSpecialMenuItem.Size = new System.Drawing.Size(231, 24);
            this.fullsizeSpecialMenuItem.Text = "Full Scale of only one Column";
            this.fullsizeSpecialMenuItem.Click += new System.EventHandler(this.FullsizeSpecialMenuItem_Click);
            // 
            // outputToolStrip
            // 
            this.outputToolStrip.AutoSize = false;
            this.outputToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.outputToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.outputToolStrip.ImageScalingSize = new System.Drawing.Size(20, 24);
            this.outputToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.switchGraphViewButton,
            this.switchTextViewButton,
            this.toolStripSeparator5,
            this.slicesButton,           
            this.toolStripSeparator2,
            this.clearoverlay,
            this.removeoverlay,
            this.addoverlay,
            this.KeepOverlayToolStripButton,
            this.PointerValueLabel,
            this.PointerYLabel,
            this.PointerXLabel,
            this.JumpBackwardButton,
            this.JumpForwardButton,
            this.SnapToolStripButton,
            this.toolStripSeparator6,
            this.exportDropDownButton,
            this.toolStripSeparator7,
            this.fullsizeSplitButton});
            this.outputToolStrip.Location = new System.Drawing.Point(0, 0);
            this.outputToolStrip.MinimumSize = new System.Drawing.Size(400, 26);
            this.outputToolStrip.Name = "outputToolStrip";
            this.outputToolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.outputToolStrip.Size = new System.Drawing.Size(1045, 26);
            this.outputToolStrip.TabIndex = 2;
            this.outputToolStrip.Text = "toolStrip4";
            // 
            // OutputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.graphControl1);
            this.Controls.Add(this.outputToolStrip);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "OutputControl";
            this.Size = new System.Drawing.Size(1045, 609);
            outputToolStrip.ResumeLayout(false);
            outputToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.TabPage tabrefernce;

        private System.ComponentModel.IContainer components;

        public GraphControl graphControl1;
        private System.Windows.Forms.OpenFileDialog openPythonScriptFileDialog;
        private System.Windows.Forms.ToolStripButton switchGraphViewButton;
        public System.Windows.Forms.ToolStripButton switchTextViewButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        internal System.Windows.Forms.ToolStripButton slicesButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripButton clearoverlay;
        internal System.Windows.Forms.ToolStripButton addoverlay;
        internal System.Windows.Forms.ToolStripButton removeoverlay;
        private System.Windows.Forms.ToolStripButton KeepOverlayToolStripButton;
        private System.Windows.Forms.ToolStripLabel PointerValueLabel;
        private System.Windows.Forms.ToolStripLabel PointerYLabel;
        private System.Windows.Forms.ToolStripLabel PointerXLabel;
        private System.Windows.Forms.ToolStripButton JumpBackwardButton;
        private System.Windows.Forms.ToolStripButton JumpForwardButton;
        private System.Windows.Forms.ToolStripButton SnapToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        internal System.Windows.Forms.ToolStripDropDownButton exportDropDownButton;
        internal System.Windows.Forms.ToolStripMenuItem createGnuplotButton;
        internal System.Windows.Forms.ToolStripMenuItem createGnuplotButtonFromVisible;
        internal System.Windows.Forms.ToolStripMenuItem createParaviewButton;
        internal System.Windows.Forms.ToolStripMenuItem createTextEditorButton;
        internal System.Windows.Forms.ToolStripMenuItem createVisualToolButton;
        internal System.Windows.Forms.ToolStripMenuItem CallPythonPostprocessButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSplitButton fullsizeSplitButton;
        private System.Windows.Forms.ToolStripMenuItem fullsizeMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem fullsizeSpecialMenuItem;

        private System.Windows.Forms.ToolStrip outputToolStrip;
        private System.Windows.Forms.ToolStripMenuItem createSVGGnuplotButton;
    }


}
