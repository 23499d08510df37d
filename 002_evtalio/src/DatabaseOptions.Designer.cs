namespace evtalio
{
    partial class DatabaseOptions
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
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.DatabaseFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.pelrerelppGB = new System.Windows.Forms.GroupBox();
            this.pelrerelppFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.teltetorDatabaseLabel = new System.Windows.Forms.Label();
            this.teltetorDatabaseFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.teltetorDatabaseTB = new System.Windows.Forms.TextBox();
            this.teltetorDatabaseButton = new System.Windows.Forms.Button();
            this.nnMsbDatabaseLabel = new System.Windows.Forms.Label();
            this.nnMsbDatabseFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nnMsbDatabaseTB = new System.Windows.Forms.TextBox();
            this.nnMsbDatabaseButton = new System.Windows.Forms.Button();
            this.pelrerel3GB = new System.Windows.Forms.GroupBox();
            this.pelrerel3FLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nn3DatabaseLabel = new System.Windows.Forms.Label();
            this.nn3DatabaseFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nn3DatabaseTB = new System.Windows.Forms.TextBox();
            this.nn3DatabaseButton = new System.Windows.Forms.Button();
            this.pelrerelNegfGB = new System.Windows.Forms.GroupBox();
            this.pelrerelNegfFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nnNegfDatabaseLabel = new System.Windows.Forms.Label();
            this.nnNegfExeFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nnNegfDatabaseTB = new System.Windows.Forms.TextBox();
            this.nnNegfDatabaseButton = new System.Windows.Forms.Button();
            this.nnNegfDatabaseClassicLabel = new System.Windows.Forms.Label();
            this.nnNegfClassicFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nnNegfClassicDatabaseTB = new System.Windows.Forms.TextBox();
            this.nnNegfClassicDatabaseButton = new System.Windows.Forms.Button();
            this.nn3ExeWinLabel = new System.Windows.Forms.Label();
            this.nn3ExeWinButton = new System.Windows.Forms.Button();
            this.DatabaseFLP.SuspendLayout();
            this.pelrerelppGB.SuspendLayout();
            this.pelrerelppFLP.SuspendLayout();
            this.teltetorDatabaseFLP.SuspendLayout();
            this.nnMsbDatabseFLP.SuspendLayout();
            this.pelrerel3GB.SuspendLayout();
            this.pelrerel3FLP.SuspendLayout();
            this.nn3DatabaseFLP.SuspendLayout();
            this.pelrerelNegfGB.SuspendLayout();
            this.pelrerelNegfFLP.SuspendLayout();
            this.nnNegfExeFLP.SuspendLayout();
            this.nnNegfClassicFLP.SuspendLayout();
            this.SuspendLayout();
            // 
            // DatabaseFLP
            // 
            this.DatabaseFLP.AutoScroll = true;
            this.DatabaseFLP.Controls.Add(this.pelrerelppGB);
            this.DatabaseFLP.Controls.Add(this.pelrerel3GB);
            this.DatabaseFLP.Controls.Add(this.pelrerelNegfGB);
            this.DatabaseFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DatabaseFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.DatabaseFLP.Location = new System.Drawing.Point(0, 0);
            this.DatabaseFLP.Name = "DatabaseFLP";
            this.DatabaseFLP.Padding = new System.Windows.Forms.Padding(3);
            this.DatabaseFLP.Size = new System.Drawing.Size(526, 400);
            this.DatabaseFLP.TabIndex = 0;
            this.DatabaseFLP.WrapContents = false;
            // 
            // pelrerelppGB
            // 
            this.pelrerelppGB.Controls.Add(this.pelrerelppFLP);
            this.pelrerelppGB.Location = new System.Drawing.Point(3, 6);
            this.pelrerelppGB.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pelrerelppGB.Name = "pelrerelppGB";
            this.pelrerelppGB.Size = new System.Drawing.Size(522, 149);
            this.pelrerelppGB.TabIndex = 16;
            this.pelrerelppGB.TabStop = false;
            this.pelrerelppGB.Text = "pelrerel++/MSB";
            // 
            // pelrerelppFLP
            // 
            this.pelrerelppFLP.Controls.Add(this.teltetorDatabaseLabel);
            this.pelrerelppFLP.Controls.Add(this.teltetorDatabaseFLP);
            this.pelrerelppFLP.Controls.Add(this.nnMsbDatabaseLabel);
            this.pelrerelppFLP.Controls.Add(this.nnMsbDatabseFLP);
            this.pelrerelppFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pelrerelppFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pelrerelppFLP.Location = new System.Drawing.Point(3, 19);
            this.pelrerelppFLP.Name = "pelrerelppFLP";
            this.pelrerelppFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pelrerelppFLP.Size = new System.Drawing.Size(516, 127);
            this.pelrerelppFLP.TabIndex = 16;
            // 
            // teltetorDatabaseLabel
            // 
            this.teltetorDatabaseLabel.AutoSize = true;
            this.teltetorDatabaseLabel.Location = new System.Drawing.Point(4, 3);
            this.teltetorDatabaseLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.teltetorDatabaseLabel.Name = "teltetorDatabaseLabel";
            this.teltetorDatabaseLabel.Size = new System.Drawing.Size(186, 15);
            this.teltetorDatabaseLabel.TabIndex = 11;
            this.teltetorDatabaseLabel.Text = "Path to pelrerel++ database file:";
            // 
            // teltetorDatabaseFLP
            // 
            this.teltetorDatabaseFLP.Controls.Add(this.teltetorDatabaseTB);
            this.teltetorDatabaseFLP.Controls.Add(this.teltetorDatabaseButton);
            this.teltetorDatabaseFLP.Location = new System.Drawing.Point(3, 21);
            this.teltetorDatabaseFLP.Name = "teltetorDatabaseFLP";
            this.teltetorDatabaseFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.teltetorDatabaseFLP.Size = new System.Drawing.Size(510, 36);
            this.teltetorDatabaseFLP.TabIndex = 14;
            // 
            // teltetorDatabaseTB
            // 
            this.teltetorDatabaseTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.teltetorDatabaseTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.teltetorDatabaseTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.teltetorDatabaseTB.Location = new System.Drawing.Point(4, 6);
            this.teltetorDatabaseTB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.teltetorDatabaseTB.Name = "teltetorDatabaseTB";
            this.teltetorDatabaseTB.Size = new System.Drawing.Size(426, 23);
            this.teltetorDatabaseTB.TabIndex = 10;
            // 
            // teltetorDatabaseButton
            // 
            this.teltetorDatabaseButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.teltetorDatabaseButton.Location = new System.Drawing.Point(438, 6);
            this.teltetorDatabaseButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.teltetorDatabaseButton.Name = "teltetorDatabaseButton";
            this.teltetorDatabaseButton.Size = new System.Drawing.Size(47, 23);
            this.teltetorDatabaseButton.TabIndex = 11;
            this.teltetorDatabaseButton.Text = "...";
            this.teltetorDatabaseButton.UseVisualStyleBackColor = true;
            this.teltetorDatabaseButton.Click += new System.EventHandler(this.teltetorDatabaseButton_Click);
            // 
            // nnMsbDatabaseLabel
            // 
            this.nnMsbDatabaseLabel.AutoSize = true;
            this.nnMsbDatabaseLabel.Location = new System.Drawing.Point(4, 60);
            this.nnMsbDatabaseLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nnMsbDatabaseLabel.Name = "nnMsbDatabaseLabel";
            this.nnMsbDatabaseLabel.Size = new System.Drawing.Size(197, 15);
            this.nnMsbDatabaseLabel.TabIndex = 15;
            this.nnMsbDatabaseLabel.Text = "Path to pelrerel.MSB database file:";
            // 
            // nnMsbDatabseFLP
            // 
            this.nnMsbDatabseFLP.Controls.Add(this.nnMsbDatabaseTB);
            this.nnMsbDatabseFLP.Controls.Add(this.nnMsbDatabaseButton);
            this.nnMsbDatabseFLP.Location = new System.Drawing.Point(3, 78);
            this.nnMsbDatabseFLP.Name = "nnMsbDatabseFLP";
            this.nnMsbDatabseFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.nnMsbDatabseFLP.Size = new System.Drawing.Size(510, 36);
            this.nnMsbDatabseFLP.TabIndex = 16;
            // 
            // nnMsbDatabaseTB
            // 
            this.nnMsbDatabaseTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nnMsbDatabaseTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.nnMsbDatabaseTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nnMsbDatabaseTB.Location = new System.Drawing.Point(4, 6);
            this.nnMsbDatabaseTB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nnMsbDatabaseTB.Name = "nnMsbDatabaseTB";
            this.nnMsbDatabaseTB.Size = new System.Drawing.Size(426, 23);
            this.nnMsbDatabaseTB.TabIndex = 10;
            // 
            // nnMsbDatabaseButton
            // 
            this.nnMsbDatabaseButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.nnMsbDatabaseButton.Location = new System.Drawing.Point(438, 6);
            this.nnMsbDatabaseButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nnMsbDatabaseButton.Name = "nnMsbDatabaseButton";
            this.nnMsbDatabaseButton.Size = new System.Drawing.Size(47, 23);
            this.nnMsbDatabaseButton.TabIndex = 11;
            this.nnMsbDatabaseButton.Text = "...";
            this.nnMsbDatabaseButton.UseVisualStyleBackColor = true;
            this.nnMsbDatabaseButton.Click += new System.EventHandler(this.nnMsbDatabaseButton_Click);
            // 
            // pelrerel3GB
            // 
            this.pelrerel3GB.Controls.Add(this.pelrerel3FLP);
            this.pelrerel3GB.Location = new System.Drawing.Point(3, 158);
            this.pelrerel3GB.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pelrerel3GB.Name = "pelrerel3GB";
            this.pelrerel3GB.Size = new System.Drawing.Size(522, 92);
            this.pelrerel3GB.TabIndex = 17;
            this.pelrerel3GB.TabStop = false;
            this.pelrerel3GB.Text = "pelrerel³";
            // 
            // pelrerel3FLP
            // 
            this.pelrerel3FLP.Controls.Add(this.nn3DatabaseLabel);
            this.pelrerel3FLP.Controls.Add(this.nn3DatabaseFLP);
            this.pelrerel3FLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pelrerel3FLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pelrerel3FLP.Location = new System.Drawing.Point(3, 19);
            this.pelrerel3FLP.Name = "pelrerel3FLP";
            this.pelrerel3FLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pelrerel3FLP.Size = new System.Drawing.Size(516, 70);
            this.pelrerel3FLP.TabIndex = 16;
            // 
            // nn3DatabaseLabel
            // 
            this.nn3DatabaseLabel.AutoSize = true;
            this.nn3DatabaseLabel.Location = new System.Drawing.Point(4, 3);
            this.nn3DatabaseLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nn3DatabaseLabel.Name = "nn3DatabaseLabel";
            this.nn3DatabaseLabel.Size = new System.Drawing.Size(117, 15);
            this.nn3DatabaseLabel.TabIndex = 11;
            this.nn3DatabaseLabel.Text = "Path to database file:";
            // 
            // nn3DatabaseFLP
            // 
            this.nn3DatabaseFLP.Controls.Add(this.nn3DatabaseTB);
            this.nn3DatabaseFLP.Controls.Add(this.nn3DatabaseButton);
            this.nn3DatabaseFLP.Location = new System.Drawing.Point(3, 21);
            this.nn3DatabaseFLP.Name = "nn3DatabaseFLP";
            this.nn3DatabaseFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.nn3DatabaseFLP.Size = new System.Drawing.Size(510, 36);
            this.nn3DatabaseFLP.TabIndex = 14;
            // 
            // nn3DatabaseTB
            // 
            this.nn3DatabaseTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nn3DatabaseTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.nn3DatabaseTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nn3DatabaseTB.Location = new System.Drawing.Point(4, 6);
            this.nn3DatabaseTB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nn3DatabaseTB.Name = "nn3DatabaseTB";
            this.nn3DatabaseTB.Size = new System.Drawing.Size(426, 23);
            this.nn3DatabaseTB.TabIndex = 10;
            // 
            // nn3DatabaseButton
            // 
            this.nn3DatabaseButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.nn3DatabaseButton.Location = new System.Drawing.Point(438, 6);
            this.nn3DatabaseButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nn3DatabaseButton.Name = "nn3DatabaseButton";
            this.nn3DatabaseButton.Size = new System.Drawing.Size(47, 23);
            this.nn3DatabaseButton.TabIndex = 11;
            this.nn3DatabaseButton.Text = "...";
            this.nn3DatabaseButton.UseVisualStyleBackColor = true;
            this.nn3DatabaseButton.Click += new System.EventHandler(this.nn3DatabaseButton_Click);
            // 
            // pelrerelNegfGB
            // 
            this.pelrerelNegfGB.Controls.Add(this.pelrerelNegfFLP);
            this.pelrerelNegfGB.Location = new System.Drawing.Point(3, 253);
            this.pelrerelNegfGB.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pelrerelNegfGB.Name = "pelrerelNegfGB";
            this.pelrerelNegfGB.Size = new System.Drawing.Size(522, 149);
            this.pelrerelNegfGB.TabIndex = 18;
            this.pelrerelNegfGB.TabStop = false;
            this.pelrerelNegfGB.Text = "pelrerel.NEGF";
            // 
            // pelrerelNegfFLP
            // 
            this.pelrerelNegfFLP.Controls.Add(this.nnNegfDatabaseLabel);
            this.pelrerelNegfFLP.Controls.Add(this.nnNegfExeFLP);
            this.pelrerelNegfFLP.Controls.Add(this.nnNegfDatabaseClassicLabel);
            this.pelrerelNegfFLP.Controls.Add(this.nnNegfClassicFLP);
            this.pelrerelNegfFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pelrerelNegfFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pelrerelNegfFLP.Location = new System.Drawing.Point(3, 19);
            this.pelrerelNegfFLP.Name = "pelrerelNegfFLP";
            this.pelrerelNegfFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pelrerelNegfFLP.Size = new System.Drawing.Size(516, 127);
            this.pelrerelNegfFLP.TabIndex = 16;
            // 
            // nnNegfDatabaseLabel
            // 
            this.nnNegfDatabaseLabel.AutoSize = true;
            this.nnNegfDatabaseLabel.Location = new System.Drawing.Point(4, 3);
            this.nnNegfDatabaseLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nnNegfDatabaseLabel.Name = "nnNegfDatabaseLabel";
            this.nnNegfDatabaseLabel.Size = new System.Drawing.Size(306, 15);
            this.nnNegfDatabaseLabel.TabIndex = 15;
            this.nnNegfDatabaseLabel.Text = "Path to pelrerel.NEGF (C++, new version) database file:";
            // 
            // nnNegfExeFLP
            // 
            this.nnNegfExeFLP.Controls.Add(this.nnNegfDatabaseTB);
            this.nnNegfExeFLP.Controls.Add(this.nnNegfDatabaseButton);
            this.nnNegfExeFLP.Location = new System.Drawing.Point(3, 21);
            this.nnNegfExeFLP.Name = "nnNegfExeFLP";
            this.nnNegfExeFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.nnNegfExeFLP.Size = new System.Drawing.Size(510, 36);
            this.nnNegfExeFLP.TabIndex = 16;
            // 
            // nnNegfDatabaseTB
            // 
            this.nnNegfDatabaseTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nnNegfDatabaseTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.nnNegfDatabaseTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nnNegfDatabaseTB.Location = new System.Drawing.Point(4, 6);
            this.nnNegfDatabaseTB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nnNegfDatabaseTB.Name = "nnNegfDatabaseTB";
            this.nnNegfDatabaseTB.Size = new System.Drawing.Size(426, 23);
            this.nnNegfDatabaseTB.TabIndex = 10;
            // 
            // nnNegfDatabaseButton
            // 
            this.nnNegfDatabaseButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.nnNegfDatabaseButton.Location = new System.Drawing.Point(438, 6);
            this.nnNegfDatabaseButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nnNegfDatabaseButton.Name = "nnNegfDatabaseButton";
            this.nnNegfDatabaseButton.Size = new System.Drawing.Size(47, 23);
            this.nnNegfDatabaseButton.TabIndex = 11;
            this.nnNegfDatabaseButton.Text = "...";
            this.nnNegfDatabaseButton.UseVisualStyleBackColor = true;
            this.nnNegfDatabaseButton.Click += new System.EventHandler(this.nnNegfDatabaseButton_Click);
            // 
            // nnNegfDatabaseClassicLabel
            // 
            this.nnNegfDatabaseClassicLabel.AutoSize = true;
            this.nnNegfDatabaseClassicLabel.Location = new System.Drawing.Point(4, 60);
            this.nnNegfDatabaseClassicLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nnNegfDatabaseClassicLabel.Name = "nnNegfDatabaseClassicLabel";
            this.nnNegfDatabaseClassicLabel.Size = new System.Drawing.Size(267, 15);
            this.nnNegfDatabaseClassicLabel.TabIndex = 11;
            this.nnNegfDatabaseClassicLabel.Text = "Path to pelrerel.NEGF_classic (C#) database file:";
            // 
            // nnNegfClassicFLP
            // 
            this.nnNegfClassicFLP.Controls.Add(this.nnNegfClassicDatabaseTB);
            this.nnNegfClassicFLP.Controls.Add(this.nnNegfClassicDatabaseButton);
            this.nnNegfClassicFLP.Location = new System.Drawing.Point(3, 78);
            this.nnNegfClassicFLP.Name = "nnNegfClassicFLP";
            this.nnNegfClassicFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.nnNegfClassicFLP.Size = new System.Drawing.Size(510, 36);
            this.nnNegfClassicFLP.TabIndex = 14;
            // 
            // nnNegfClassicDatabaseTB
            // 
            this.nnNegfClassicDatabaseTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nnNegfClassicDatabaseTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.nnNegfClassicDatabaseTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nnNegfClassicDatabaseTB.Location = new System.Drawing.Point(4, 6);
            this.nnNegfClassicDatabaseTB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nnNegfClassicDatabaseTB.Name = "nnNegfClassicDatabaseTB";
            this.nnNegfClassicDatabaseTB.Size = new System.Drawing.Size(426, 23);
            this.nnNegfClassicDatabaseTB.TabIndex = 10;
            // 
            // nnNegfClassicDatabaseButton
            // 
            this.nnNegfClassicDatabaseButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.nnNegfClassicDatabaseButton.Location = new System.Drawing.Point(438, 6);
            this.nnNegfClassicDatabaseButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nnNegfClassicDatabaseButton.Name = "nnNegfClassicDatabaseButton";
            this.nnNegfClassicDatabaseButton.Size = new System.Drawing.Size(47, 23);
            this.nnNegfClassicDatabaseButton.TabIndex = 11;
            this.nnNegfClassicDatabaseButton.Text = "...";
            this.nnNegfClassicDatabaseButton.UseVisualStyleBackColor = true;
            this.nnNegfClassicDatabaseButton.Click += new System.EventHandler(this.nnNegfClassicDatabaseButton_Click);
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
            this.nn3ExeWinButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.nn3ExeWinButton.Location = new System.Drawing.Point(419, 6);
            this.nn3ExeWinButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nn3ExeWinButton.Name = "nn3ExeWinButton";
            this.nn3ExeWinButton.Size = new System.Drawing.Size(47, 23);
            this.nn3ExeWinButton.TabIndex = 11;
            this.nn3ExeWinButton.Text = "...";
            this.nn3ExeWinButton.UseVisualStyleBackColor = true;
            // 
            // DatabaseOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DatabaseFLP);
            this.Name = "DatabaseOptions";
            this.Size = new System.Drawing.Size(526, 400);
            this.DatabaseFLP.ResumeLayout(false);
            this.pelrerelppGB.ResumeLayout(false);
            this.pelrerelppFLP.ResumeLayout(false);
            this.pelrerelppFLP.PerformLayout();
            this.teltetorDatabaseFLP.ResumeLayout(false);
            this.teltetorDatabaseFLP.PerformLayout();
            this.nnMsbDatabseFLP.ResumeLayout(false);
            this.nnMsbDatabseFLP.PerformLayout();
            this.pelrerel3GB.ResumeLayout(false);
            this.pelrerel3FLP.ResumeLayout(false);
            this.pelrerel3FLP.PerformLayout();
            this.nn3DatabaseFLP.ResumeLayout(false);
            this.nn3DatabaseFLP.PerformLayout();
            this.pelrerelNegfGB.ResumeLayout(false);
            this.pelrerelNegfFLP.ResumeLayout(false);
            this.pelrerelNegfFLP.PerformLayout();
            this.nnNegfExeFLP.ResumeLayout(false);
            this.nnNegfExeFLP.PerformLayout();
            this.nnNegfClassicFLP.ResumeLayout(false);
            this.nnNegfClassicFLP.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel DatabaseFLP;
        private System.Windows.Forms.GroupBox pelrerelppGB;
        private System.Windows.Forms.Label teltetorDatabaseLabel;
        private System.Windows.Forms.FlowLayoutPanel teltetorDatabaseFLP;
        private System.Windows.Forms.TextBox teltetorDatabaseTB;
        private System.Windows.Forms.Button teltetorDatabaseButton;
        private System.Windows.Forms.FlowLayoutPanel pelrerelppFLP;
        private System.Windows.Forms.GroupBox pelrerel3GB;
        private System.Windows.Forms.FlowLayoutPanel pelrerel3FLP;
        private System.Windows.Forms.Label nn3ExeWinLabel;
        private System.Windows.Forms.FlowLayoutPanel nn3DatabaseFLP;
        private System.Windows.Forms.Button nn3ExeWinButton;
        private System.Windows.Forms.GroupBox pelrerelNegfGB;
        private System.Windows.Forms.FlowLayoutPanel pelrerelNegfFLP;
        private System.Windows.Forms.Label nnNegfDatabaseClassicLabel;
        private System.Windows.Forms.FlowLayoutPanel nnNegfClassicFLP;
        private System.Windows.Forms.TextBox nnNegfClassicDatabaseTB;
        private System.Windows.Forms.Button nnNegfClassicDatabaseButton;
        private System.Windows.Forms.Label nnNegfDatabaseLabel;
        private System.Windows.Forms.FlowLayoutPanel nnNegfExeFLP;
        private System.Windows.Forms.TextBox nnNegfDatabaseTB;
        private System.Windows.Forms.Button nnNegfDatabaseButton;
        private System.Windows.Forms.Label nn3DatabaseLabel;
        private System.Windows.Forms.TextBox nn3DatabaseTB;
        private System.Windows.Forms.Button nn3DatabaseButton;
        private System.Windows.Forms.Label nnMsbDatabaseLabel;
        private System.Windows.Forms.FlowLayoutPanel nnMsbDatabseFLP;
        private System.Windows.Forms.TextBox nnMsbDatabaseTB;
        private System.Windows.Forms.Button nnMsbDatabaseButton;
    }
}
