namespace evtalio
{
    partial class ExecutableWinOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ExecutableWinFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.pelrerelppGB = new System.Windows.Forms.GroupBox();
            this.pelrerelppFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.teltetorExeLabel = new System.Windows.Forms.Label();
            this.teltetorExeFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.teltetorExeTB = new System.Windows.Forms.TextBox();
            this.teltetorExeButton = new System.Windows.Forms.Button();
            this.pelrerel3GB = new System.Windows.Forms.GroupBox();
            this.pelrerel3FLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nn3ExeLabel = new System.Windows.Forms.Label();
            this.nn3ExeFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nn3ExeTB = new System.Windows.Forms.TextBox();
            this.nn3ExeButton = new System.Windows.Forms.Button();
            this.pelrerelNegfGB = new System.Windows.Forms.GroupBox();
            this.pelrerelNegfFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.useNegfPPVrsCheckBox = new System.Windows.Forms.CheckBox();
            this.nnNegfExeClassicLabel = new System.Windows.Forms.Label();
            this.nnNegfClassicFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nnNegfClassicExeTB = new System.Windows.Forms.TextBox();
            this.nnNegfClassicExeButton = new System.Windows.Forms.Button();
            this.nnNegfExeLabel = new System.Windows.Forms.Label();
            this.nnNegfExeFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nnNegfExeTB = new System.Windows.Forms.TextBox();
            this.nnNegfExeButton = new System.Windows.Forms.Button();
            this.pelrerelMsbGB = new System.Windows.Forms.GroupBox();
            this.pelrerelMsbFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nnMsbExeLabel = new System.Windows.Forms.Label();
            this.nnMsbExeFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nnMsbExeTB = new System.Windows.Forms.TextBox();
            this.nnMsbExeButton = new System.Windows.Forms.Button();
            this.nn3ExeWinLabel = new System.Windows.Forms.Label();
            this.nn3ExeWinButton = new System.Windows.Forms.Button();
            this.ExecutableWinFLP.SuspendLayout();
            this.pelrerelppGB.SuspendLayout();
            this.pelrerelppFLP.SuspendLayout();
            this.teltetorExeFLP.SuspendLayout();
            this.pelrerel3GB.SuspendLayout();
            this.pelrerel3FLP.SuspendLayout();
            this.nn3ExeFLP.SuspendLayout();
            this.pelrerelNegfGB.SuspendLayout();
            this.pelrerelNegfFLP.SuspendLayout();
            this.nnNegfClassicFLP.SuspendLayout();
            this.nnNegfExeFLP.SuspendLayout();
            this.pelrerelMsbGB.SuspendLayout();
            this.pelrerelMsbFLP.SuspendLayout();
            this.nnMsbExeFLP.SuspendLayout();
            this.SuspendLayout();
            // 
            // ExecutableWinFLP
            // 
            this.ExecutableWinFLP.AutoScroll = true;
            this.ExecutableWinFLP.Controls.Add(this.pelrerelppGB);
            this.ExecutableWinFLP.Controls.Add(this.pelrerel3GB);
            this.ExecutableWinFLP.Controls.Add(this.pelrerelNegfGB);
            this.ExecutableWinFLP.Controls.Add(this.pelrerelMsbGB);
            this.ExecutableWinFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExecutableWinFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ExecutableWinFLP.Location = new System.Drawing.Point(0, 0);
            this.ExecutableWinFLP.Margin = new System.Windows.Forms.Padding(2, 2, 1, 1);
            this.ExecutableWinFLP.Name = "ExecutableWinFLP";
            this.ExecutableWinFLP.Padding = new System.Windows.Forms.Padding(3, 2, 2, 2);
            this.ExecutableWinFLP.Size = new System.Drawing.Size(526, 400);
            this.ExecutableWinFLP.TabIndex = 0;
            this.ExecutableWinFLP.WrapContents = false;
            // 
            // pelrerelppGB
            // 
            this.pelrerelppGB.Controls.Add(this.pelrerelppFLP);
            this.pelrerelppGB.Location = new System.Drawing.Point(3, 4);
            this.pelrerelppGB.Margin = new System.Windows.Forms.Padding(0, 2, 0, 3);
            this.pelrerelppGB.Name = "pelrerelppGB";
            this.pelrerelppGB.Size = new System.Drawing.Size(522, 78);
            this.pelrerelppGB.TabIndex = 16;
            this.pelrerelppGB.TabStop = false;
            this.pelrerelppGB.Text = "pelrerel++";
            // 
            // pelrerelppFLP
            // 
            this.pelrerelppFLP.Controls.Add(this.teltetorExeLabel);
            this.pelrerelppFLP.Controls.Add(this.teltetorExeFLP);
            this.pelrerelppFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pelrerelppFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pelrerelppFLP.Location = new System.Drawing.Point(3, 19);
            this.pelrerelppFLP.Margin = new System.Windows.Forms.Padding(0);
            this.pelrerelppFLP.Name = "pelrerelppFLP";
            this.pelrerelppFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pelrerelppFLP.Size = new System.Drawing.Size(516, 56);
            this.pelrerelppFLP.TabIndex = 16;
            // 
            // teltetorExeLabel
            // 
            this.teltetorExeLabel.AutoSize = true;
            this.teltetorExeLabel.Location = new System.Drawing.Point(4, 3);
            this.teltetorExeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.teltetorExeLabel.Name = "teltetorExeLabel";
            this.teltetorExeLabel.Size = new System.Drawing.Size(196, 15);
            this.teltetorExeLabel.TabIndex = 11;
            this.teltetorExeLabel.Text = "Path to executable file for Windows:";
            // 
            // teltetorExeFLP
            // 
            this.teltetorExeFLP.Controls.Add(this.teltetorExeTB);
            this.teltetorExeFLP.Controls.Add(this.teltetorExeButton);
            this.teltetorExeFLP.Location = new System.Drawing.Point(2, 19);
            this.teltetorExeFLP.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.teltetorExeFLP.Name = "teltetorExeFLP";
            this.teltetorExeFLP.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.teltetorExeFLP.Size = new System.Drawing.Size(502, 30);
            this.teltetorExeFLP.TabIndex = 14;
            // 
            // teltetorExeTB
            // 
            this.teltetorExeTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teltetorExeTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.teltetorExeTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.teltetorExeTB.Location = new System.Drawing.Point(4, 4);
            this.teltetorExeTB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.teltetorExeTB.Name = "teltetorExeTB";
            this.teltetorExeTB.Size = new System.Drawing.Size(426, 23);
            this.teltetorExeTB.TabIndex = 10;
            // 
            // teltetorExeButton
            // 
            this.teltetorExeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teltetorExeButton.Location = new System.Drawing.Point(438, 4);
            this.teltetorExeButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.teltetorExeButton.Name = "teltetorExeButton";
            this.teltetorExeButton.Size = new System.Drawing.Size(47, 23);
            this.teltetorExeButton.TabIndex = 11;
            this.teltetorExeButton.Text = "...";
            this.teltetorExeButton.UseVisualStyleBackColor = true;
            this.teltetorExeButton.Click += new System.EventHandler(this.teltetorExeButton_Click);
            // 
            // pelrerel3GB
            // 
            this.pelrerel3GB.Controls.Add(this.pelrerel3FLP);
            this.pelrerel3GB.Location = new System.Drawing.Point(3, 85);
            this.pelrerel3GB.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.pelrerel3GB.Name = "pelrerel3GB";
            this.pelrerel3GB.Size = new System.Drawing.Size(522, 78);
            this.pelrerel3GB.TabIndex = 17;
            this.pelrerel3GB.TabStop = false;
            this.pelrerel3GB.Text = "pelrerel³";
            // 
            // pelrerel3FLP
            // 
            this.pelrerel3FLP.Controls.Add(this.nn3ExeLabel);
            this.pelrerel3FLP.Controls.Add(this.nn3ExeFLP);
            this.pelrerel3FLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pelrerel3FLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pelrerel3FLP.Location = new System.Drawing.Point(3, 19);
            this.pelrerel3FLP.Margin = new System.Windows.Forms.Padding(0);
            this.pelrerel3FLP.Name = "pelrerel3FLP";
            this.pelrerel3FLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pelrerel3FLP.Size = new System.Drawing.Size(516, 56);
            this.pelrerel3FLP.TabIndex = 16;
            // 
            // nn3ExeLabel
            // 
            this.nn3ExeLabel.AutoSize = true;
            this.nn3ExeLabel.Location = new System.Drawing.Point(4, 3);
            this.nn3ExeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nn3ExeLabel.Name = "nn3ExeLabel";
            this.nn3ExeLabel.Size = new System.Drawing.Size(196, 15);
            this.nn3ExeLabel.TabIndex = 11;
            this.nn3ExeLabel.Text = "Path to executable file for Windows:";
            // 
            // nn3ExeFLP
            // 
            this.nn3ExeFLP.Controls.Add(this.nn3ExeTB);
            this.nn3ExeFLP.Controls.Add(this.nn3ExeButton);
            this.nn3ExeFLP.Location = new System.Drawing.Point(2, 19);
            this.nn3ExeFLP.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.nn3ExeFLP.Name = "nn3ExeFLP";
            this.nn3ExeFLP.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.nn3ExeFLP.Size = new System.Drawing.Size(502, 30);
            this.nn3ExeFLP.TabIndex = 14;
            // 
            // nn3ExeTB
            // 
            this.nn3ExeTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nn3ExeTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.nn3ExeTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nn3ExeTB.Location = new System.Drawing.Point(4, 4);
            this.nn3ExeTB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nn3ExeTB.Name = "nn3ExeTB";
            this.nn3ExeTB.Size = new System.Drawing.Size(426, 23);
            this.nn3ExeTB.TabIndex = 10;
            // 
            // nn3ExeButton
            // 
            this.nn3ExeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nn3ExeButton.Location = new System.Drawing.Point(438, 4);
            this.nn3ExeButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nn3ExeButton.Name = "nn3ExeButton";
            this.nn3ExeButton.Size = new System.Drawing.Size(47, 23);
            this.nn3ExeButton.TabIndex = 11;
            this.nn3ExeButton.Text = "...";
            this.nn3ExeButton.UseVisualStyleBackColor = true;
            this.nn3ExeButton.Click += new System.EventHandler(this.nn3ExeButton_Click);
            // 
            // pelrerelNegfGB
            // 
            this.pelrerelNegfGB.Controls.Add(this.pelrerelNegfFLP);
            this.pelrerelNegfGB.Location = new System.Drawing.Point(3, 166);
            this.pelrerelNegfGB.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.pelrerelNegfGB.Name = "pelrerelNegfGB";
            this.pelrerelNegfGB.Size = new System.Drawing.Size(522, 147);
            this.pelrerelNegfGB.TabIndex = 18;
            this.pelrerelNegfGB.TabStop = false;
            this.pelrerelNegfGB.Text = "pelrerel.NEGF";
            // 
            // pelrerelNegfFLP
            // 
            this.pelrerelNegfFLP.Controls.Add(this.useNegfPPVrsCheckBox);
            this.pelrerelNegfFLP.Controls.Add(this.nnNegfExeClassicLabel);
            this.pelrerelNegfFLP.Controls.Add(this.nnNegfClassicFLP);
            this.pelrerelNegfFLP.Controls.Add(this.nnNegfExeLabel);
            this.pelrerelNegfFLP.Controls.Add(this.nnNegfExeFLP);
            this.pelrerelNegfFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pelrerelNegfFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pelrerelNegfFLP.Location = new System.Drawing.Point(3, 19);
            this.pelrerelNegfFLP.Margin = new System.Windows.Forms.Padding(0);
            this.pelrerelNegfFLP.Name = "pelrerelNegfFLP";
            this.pelrerelNegfFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pelrerelNegfFLP.Size = new System.Drawing.Size(516, 125);
            this.pelrerelNegfFLP.TabIndex = 16;
            // 
            // useNegfPPVrsCheckBox
            // 
            this.useNegfPPVrsCheckBox.AutoSize = true;
            this.useNegfPPVrsCheckBox.Location = new System.Drawing.Point(5, 3);
            this.useNegfPPVrsCheckBox.Margin = new System.Windows.Forms.Padding(5, 0, 3, 3);
            this.useNegfPPVrsCheckBox.Name = "useNegfPPVrsCheckBox";
            this.useNegfPPVrsCheckBox.Size = new System.Drawing.Size(243, 19);
            this.useNegfPPVrsCheckBox.TabIndex = 17;
            this.useNegfPPVrsCheckBox.Text = "Use the pelrerel.NEGF (C++) executable";
            this.useNegfPPVrsCheckBox.UseVisualStyleBackColor = true;
            this.useNegfPPVrsCheckBox.CheckedChanged += new System.EventHandler(this.useNegfPPVrsCheckBox_CheckedChanged);
            // 
            // nnNegfExeClassicLabel
            // 
            this.nnNegfExeClassicLabel.AutoSize = true;
            this.nnNegfExeClassicLabel.Location = new System.Drawing.Point(4, 25);
            this.nnNegfExeClassicLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nnNegfExeClassicLabel.Name = "nnNegfExeClassicLabel";
            this.nnNegfExeClassicLabel.Size = new System.Drawing.Size(345, 15);
            this.nnNegfExeClassicLabel.TabIndex = 11;
            this.nnNegfExeClassicLabel.Text = "Path to pelrerel.NEGF_classic (C#) executable file for Windows:";
            // 
            // nnNegfClassicFLP
            // 
            this.nnNegfClassicFLP.Controls.Add(this.nnNegfClassicExeTB);
            this.nnNegfClassicFLP.Controls.Add(this.nnNegfClassicExeButton);
            this.nnNegfClassicFLP.Location = new System.Drawing.Point(2, 41);
            this.nnNegfClassicFLP.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.nnNegfClassicFLP.Name = "nnNegfClassicFLP";
            this.nnNegfClassicFLP.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.nnNegfClassicFLP.Size = new System.Drawing.Size(502, 30);
            this.nnNegfClassicFLP.TabIndex = 14;
            // 
            // nnNegfClassicExeTB
            // 
            this.nnNegfClassicExeTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nnNegfClassicExeTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.nnNegfClassicExeTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nnNegfClassicExeTB.Location = new System.Drawing.Point(4, 4);
            this.nnNegfClassicExeTB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nnNegfClassicExeTB.Name = "nnNegfClassicExeTB";
            this.nnNegfClassicExeTB.Size = new System.Drawing.Size(426, 23);
            this.nnNegfClassicExeTB.TabIndex = 10;
            // 
            // nnNegfClassicExeButton
            // 
            this.nnNegfClassicExeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nnNegfClassicExeButton.Location = new System.Drawing.Point(438, 4);
            this.nnNegfClassicExeButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nnNegfClassicExeButton.Name = "nnNegfClassicExeButton";
            this.nnNegfClassicExeButton.Size = new System.Drawing.Size(47, 23);
            this.nnNegfClassicExeButton.TabIndex = 11;
            this.nnNegfClassicExeButton.Text = "...";
            this.nnNegfClassicExeButton.UseVisualStyleBackColor = true;
            this.nnNegfClassicExeButton.Click += new System.EventHandler(this.nnNegfClassicExeButton_Click);
            // 
            // nnNegfExeLabel
            // 
            this.nnNegfExeLabel.AutoSize = true;
            this.nnNegfExeLabel.Location = new System.Drawing.Point(4, 72);
            this.nnNegfExeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nnNegfExeLabel.Name = "nnNegfExeLabel";
            this.nnNegfExeLabel.Size = new System.Drawing.Size(315, 15);
            this.nnNegfExeLabel.TabIndex = 15;
            this.nnNegfExeLabel.Text = "Path to pelrerel.NEGF (C++) executable file for Windows:";
            // 
            // nnNegfExeFLP
            // 
            this.nnNegfExeFLP.Controls.Add(this.nnNegfExeTB);
            this.nnNegfExeFLP.Controls.Add(this.nnNegfExeButton);
            this.nnNegfExeFLP.Location = new System.Drawing.Point(2, 88);
            this.nnNegfExeFLP.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.nnNegfExeFLP.Name = "nnNegfExeFLP";
            this.nnNegfExeFLP.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.nnNegfExeFLP.Size = new System.Drawing.Size(502, 30);
            this.nnNegfExeFLP.TabIndex = 16;
            // 
            // nnNegfExeTB
            // 
            this.nnNegfExeTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nnNegfExeTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.nnNegfExeTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nnNegfExeTB.Location = new System.Drawing.Point(4, 4);
            this.nnNegfExeTB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nnNegfExeTB.Name = "nnNegfExeTB";
            this.nnNegfExeTB.Size = new System.Drawing.Size(426, 23);
            this.nnNegfExeTB.TabIndex = 10;
            // 
            // nnNegfExeButton
            // 
            this.nnNegfExeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nnNegfExeButton.Location = new System.Drawing.Point(438, 4);
            this.nnNegfExeButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nnNegfExeButton.Name = "nnNegfExeButton";
            this.nnNegfExeButton.Size = new System.Drawing.Size(47, 23);
            this.nnNegfExeButton.TabIndex = 11;
            this.nnNegfExeButton.Text = "...";
            this.nnNegfExeButton.UseVisualStyleBackColor = true;
            this.nnNegfExeButton.Click += new System.EventHandler(this.nnNegfExeButton_Click);
            // 
            // pelrerelMsbGB
            // 
            this.pelrerelMsbGB.Controls.Add(this.pelrerelMsbFLP);
            this.pelrerelMsbGB.Location = new System.Drawing.Point(3, 316);
            this.pelrerelMsbGB.Margin = new System.Windows.Forms.Padding(0);
            this.pelrerelMsbGB.Name = "pelrerelMsbGB";
            this.pelrerelMsbGB.Size = new System.Drawing.Size(522, 78);
            this.pelrerelMsbGB.TabIndex = 18;
            this.pelrerelMsbGB.TabStop = false;
            this.pelrerelMsbGB.Text = "pelrerel.MSB";
            // 
            // pelrerelMsbFLP
            // 
            this.pelrerelMsbFLP.Controls.Add(this.nnMsbExeLabel);
            this.pelrerelMsbFLP.Controls.Add(this.nnMsbExeFLP);
            this.pelrerelMsbFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pelrerelMsbFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pelrerelMsbFLP.Location = new System.Drawing.Point(3, 19);
            this.pelrerelMsbFLP.Margin = new System.Windows.Forms.Padding(0);
            this.pelrerelMsbFLP.Name = "pelrerelMsbFLP";
            this.pelrerelMsbFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pelrerelMsbFLP.Size = new System.Drawing.Size(516, 56);
            this.pelrerelMsbFLP.TabIndex = 16;
            // 
            // nnMsbExeLabel
            // 
            this.nnMsbExeLabel.AutoSize = true;
            this.nnMsbExeLabel.Location = new System.Drawing.Point(4, 3);
            this.nnMsbExeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nnMsbExeLabel.Name = "nnMsbExeLabel";
            this.nnMsbExeLabel.Size = new System.Drawing.Size(196, 15);
            this.nnMsbExeLabel.TabIndex = 11;
            this.nnMsbExeLabel.Text = "Path to executable file for Windows:";
            // 
            // nnMsbExeFLP
            // 
            this.nnMsbExeFLP.Controls.Add(this.nnMsbExeTB);
            this.nnMsbExeFLP.Controls.Add(this.nnMsbExeButton);
            this.nnMsbExeFLP.Location = new System.Drawing.Point(2, 19);
            this.nnMsbExeFLP.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.nnMsbExeFLP.Name = "nnMsbExeFLP";
            this.nnMsbExeFLP.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.nnMsbExeFLP.Size = new System.Drawing.Size(502, 30);
            this.nnMsbExeFLP.TabIndex = 14;
            // 
            // nnMsbExeTB
            // 
            this.nnMsbExeTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nnMsbExeTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.nnMsbExeTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nnMsbExeTB.Location = new System.Drawing.Point(4, 4);
            this.nnMsbExeTB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nnMsbExeTB.Name = "nnMsbExeTB";
            this.nnMsbExeTB.Size = new System.Drawing.Size(426, 23);
            this.nnMsbExeTB.TabIndex = 10;
            // 
            // nnMsbExeButton
            // 
            this.nnMsbExeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nnMsbExeButton.Location = new System.Drawing.Point(438, 4);
            this.nnMsbExeButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nnMsbExeButton.Name = "nnMsbExeButton";
            this.nnMsbExeButton.Size = new System.Drawing.Size(47, 23);
            this.nnMsbExeButton.TabIndex = 11;
            this.nnMsbExeButton.Text = "...";
            this.nnMsbExeButton.UseVisualStyleBackColor = true;
            this.nnMsbExeButton.Click += new System.EventHandler(this.nnMsbExeButton_Click);
            // 
            // nn3ExeWinLabel
            // 
            this.nn3ExeWinLabel.AutoSize = true;
            this.nn3ExeWinLabel.Location = new System.Drawing.Point(4, 3);
            this.nn3ExeWinLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nn3ExeWinLabel.Name = "nn3ExeWinLabel";
            this.nn3ExeWinLabel.Size = new System.Drawing.Size(213, 15);
            this.nn3ExeWinLabel.TabIndex = 11;
            this.nn3ExeWinLabel.Text = "pelrerel³ executable file for Windows:";
            // 
            // nn3ExeWinButton
            // 
            this.nn3ExeWinButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nn3ExeWinButton.Location = new System.Drawing.Point(419, 6);
            this.nn3ExeWinButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nn3ExeWinButton.Name = "nn3ExeWinButton";
            this.nn3ExeWinButton.Size = new System.Drawing.Size(47, 23);
            this.nn3ExeWinButton.TabIndex = 11;
            this.nn3ExeWinButton.Text = "...";
            this.nn3ExeWinButton.UseVisualStyleBackColor = true;
            // 
            // ExecutableWinOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ExecutableWinFLP);
            this.Name = "ExecutableWinOptions";
            this.Size = new System.Drawing.Size(526, 400);
            this.ExecutableWinFLP.ResumeLayout(false);
            this.pelrerelppGB.ResumeLayout(false);
            this.pelrerelppFLP.ResumeLayout(false);
            this.pelrerelppFLP.PerformLayout();
            this.teltetorExeFLP.ResumeLayout(false);
            this.teltetorExeFLP.PerformLayout();
            this.pelrerel3GB.ResumeLayout(false);
            this.pelrerel3FLP.ResumeLayout(false);
            this.pelrerel3FLP.PerformLayout();
            this.nn3ExeFLP.ResumeLayout(false);
            this.nn3ExeFLP.PerformLayout();
            this.pelrerelNegfGB.ResumeLayout(false);
            this.pelrerelNegfFLP.ResumeLayout(false);
            this.pelrerelNegfFLP.PerformLayout();
            this.nnNegfClassicFLP.ResumeLayout(false);
            this.nnNegfClassicFLP.PerformLayout();
            this.nnNegfExeFLP.ResumeLayout(false);
            this.nnNegfExeFLP.PerformLayout();
            this.pelrerelMsbGB.ResumeLayout(false);
            this.pelrerelMsbFLP.ResumeLayout(false);
            this.pelrerelMsbFLP.PerformLayout();
            this.nnMsbExeFLP.ResumeLayout(false);
            this.nnMsbExeFLP.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel ExecutableWinFLP;
        private System.Windows.Forms.GroupBox pelrerelppGB;
        private System.Windows.Forms.Label teltetorExeLabel;
        private System.Windows.Forms.FlowLayoutPanel teltetorExeFLP;
        private System.Windows.Forms.TextBox teltetorExeTB;
        private System.Windows.Forms.Button teltetorExeButton;
        private System.Windows.Forms.FlowLayoutPanel teltetorLinFLP;
        private System.Windows.Forms.TextBox teltetorExeLinTB;
        private System.Windows.Forms.Button teltetorExeLinButton;
        private System.Windows.Forms.Label teltetorExeLinLabel;
        private System.Windows.Forms.FlowLayoutPanel pelrerelppFLP;
        private System.Windows.Forms.GroupBox pelrerel3GB;
        private System.Windows.Forms.FlowLayoutPanel pelrerel3FLP;
        private System.Windows.Forms.Label nn3ExeWinLabel;
        private System.Windows.Forms.FlowLayoutPanel nn3ExeFLP;
        private System.Windows.Forms.Button nn3ExeWinButton;
        private System.Windows.Forms.GroupBox pelrerelNegfGB;
        private System.Windows.Forms.FlowLayoutPanel pelrerelNegfFLP;
        private System.Windows.Forms.Label nnNegfExeClassicLabel;
        private System.Windows.Forms.FlowLayoutPanel nnNegfClassicFLP;
        private System.Windows.Forms.TextBox nnNegfClassicExeTB;
        private System.Windows.Forms.Button nnNegfClassicExeButton;
        private System.Windows.Forms.Label nnNegfExeLabel;
        private System.Windows.Forms.FlowLayoutPanel nnNegfExeFLP;
        private System.Windows.Forms.TextBox nnNegfExeTB;
        private System.Windows.Forms.Button nnNegfExeButton;
        private System.Windows.Forms.CheckBox useNegfPPVrsCheckBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Label nn3ExeLabel;
        private System.Windows.Forms.TextBox nn3ExeTB;
        private System.Windows.Forms.Button nn3ExeButton;
        private System.Windows.Forms.GroupBox pelrerelMsbGB;
        private System.Windows.Forms.FlowLayoutPanel pelrerelMsbFLP;
        private System.Windows.Forms.Label nnMsbExeLabel;
        private System.Windows.Forms.FlowLayoutPanel nnMsbExeFLP;
        private System.Windows.Forms.TextBox nnMsbExeTB;
        private System.Windows.Forms.Button nnMsbExeButton;
    }
}
