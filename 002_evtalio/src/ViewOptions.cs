/*
 * Options page that loads plot display settings into its controls, keeps a snapshot of them, and
 * writes them back when the user applies or confirms. Each custom color scale is a
 * StringCollection whose entry 0 is the map name and whose entries 1..n are HTML color strings.
 * The color buttons and the count spinners edit those collections in place as the user works, so
 * Cancel restores them from array copies taken in the constructor. All other settings are written
 * from the controls only by SaveSettingsUpdateUI. ApplyUserOptions sets applyUsed, and only then
 * does Cancel write those snapshots back. After settings change, UpdateUIElements redraws the
 * current output graph when one exists.
 */
using evtalio.Options;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace evtalio
{
/// <summary>
/// SaveUserOptions and ApplyUserOptions override hooks of the base class, which also provides
/// mainFormRef, applyUsed and optionsLogger.
/// </summary>
public class ViewOptions : PelrerelOptionsControl
{
    /// <summary>
    /// Settings as they were when the page opened; SaveUserOptions writes them back on Cancel, but
    /// only after Apply has run.
    /// </summary>
    private readonly bool backupCanvasStyle;
    private readonly bool backupDiagramGrid;
    private readonly bool backupAntialiasing;
    private readonly bool backupBoldAxes;
    private readonly bool backupTxtAsData;
    private readonly bool backupMaxZoom;
    private readonly bool backupOutputDelay;
    private readonly int backupOutputDelayNumeric;
    private readonly float backupTolConstantPoints;
    private readonly decimal backupLineThickness;
    /// <summary>
    /// Element copies rather than references, because the settings collections are edited in place
    /// while the page is open; a shared reference would make Cancel copy the edited values back
    /// onto themselves.
    /// </summary>
    private readonly string[] backupColorMap1;
    private readonly string[] backupColorMap2;

    public ViewOptions()
    {
        this.InitializeComponent();
        AutoScaleDimensions = new SizeF(7f, 15f);
        AutoScaleMode = AutoScaleMode.Font;

        // Runs before the custom color scales are read below.
        ViewGraphControl.InitializeColorScaleProperties();

        useOutputDelayCB.Checked = Properties.Settings.Default.UseOutputDelay;
        // The setting holds milliseconds and the spinner shows seconds, so 500 becomes 0.5. A
        // stored value outside the spinner's Minimum..Maximum makes the Value setter throw.
        outputDelayNumeric.Value = (decimal)(Properties.Settings.Default.OutputDelayValue * 1.0 / 1000);
        outputDelayNumeric.Enabled = useOutputDelayCB.Checked;

        // Entry 0 is the name, so a scale with Count 5 holds 4 colors. The spinner accepts 2 to
        // 15, so this throws if the stored scale has fewer or more colors. Because the new Value
        // equals Count - 1, the ValueChanged handler it may fire adds or removes nothing and only
        // rebuilds the buttons.
        this.nofColors1NumericF.Value = Properties.Settings.Default.CustomColorScale1.Count - 1;
        this.nameColMap1TB.Text = Properties.Settings.Default.CustomColorScale1[0];
        this.CreateColorButtons(this.colorMap1Box, Properties.Settings.Default.CustomColorScale1);

        this.nofColors2NumericF.Value = Properties.Settings.Default.CustomColorScale2.Count - 1;
        this.nameColMap2TB.Text = Properties.Settings.Default.CustomColorScale2[0];
        this.CreateColorButtons(this.colorMap2Box, Properties.Settings.Default.CustomColorScale2);

        LineThickNumericField.Value = Properties.Settings.Default.PlotLineThickness;
        CanvasStyleButton.Checked = Properties.Settings.Default.PlotCanvasStyle;
        DiagramGridButton.Checked = Properties.Settings.Default.ShowDiagramGrid;
        AntialiCheckBox.Checked = Properties.Settings.Default.AntialiasingOn;
        BoldAxesButton.Checked = Properties.Settings.Default.ShowBoldAxes;
        ConsiderTxtAsDataCB.Checked = Properties.Settings.Default.ConsiderTxtAsData;
        allowMaxZoomCB.Checked = Properties.Settings.Default.AllowMaxZooming;
        AllowMaxZoomWarning.Visible = allowMaxZoomCB.Checked;
        TolConstantPointsTB.Value = (float)Properties.Settings.Default.TolConstantPoints;

        // We have to save copies of all settings for backup, as the user settings are
        // not reset when they click Cancel ...
        this.backupCanvasStyle = Properties.Settings.Default.PlotCanvasStyle;
        this.backupDiagramGrid = Properties.Settings.Default.ShowDiagramGrid;
        this.backupAntialiasing = Properties.Settings.Default.AntialiasingOn;
        this.backupBoldAxes = Properties.Settings.Default.ShowBoldAxes;
        this.backupTxtAsData = Properties.Settings.Default.ConsiderTxtAsData;
        this.backupMaxZoom = Properties.Settings.Default.AllowMaxZooming;
        this.backupTolConstantPoints = (float)Properties.Settings.Default.TolConstantPoints;

        this.backupOutputDelay = Properties.Settings.Default.UseOutputDelay;
        this.backupOutputDelayNumeric = Properties.Settings.Default.OutputDelayValue;
        this.backupLineThickness = Properties.Settings.Default.PlotLineThickness;

        this.backupColorMap1 = new string[Properties.Settings.Default.CustomColorScale1.Count];
        Properties.Settings.Default.CustomColorScale1.CopyTo(this.backupColorMap1, 0);

        this.backupColorMap2 = new string[Properties.Settings.Default.CustomColorScale2.Count];
        Properties.Settings.Default.CustomColorScale2.CopyTo(this.backupColorMap2, 0);
    }
    /// <summary>
    /// Any result other than OK is handled as Cancel.
    /// </summary>
    public override void SaveUserOptions(DialogResult returnValue)
    {
        if (returnValue == DialogResult.OK)
        {
            this.SaveSettingsUpdateUI();
        }
        else
        {
            // Restore settings when Cancel was pressed.
            Properties.Settings.Default.CustomColorScale1.Clear();
            // The color scales are always restored, because button clicks and count changes wrote
            // into them directly. This also undoes a map name that Apply wrote into entry 0.
            Properties.Settings.Default.CustomColorScale1.AddRange(this.backupColorMap1);
            Properties.Settings.Default.CustomColorScale2.Clear();
            Properties.Settings.Default.CustomColorScale2.AddRange(this.backupColorMap2);

            // The remaining settings are written only by SaveSettingsUpdateUI, so without Apply
            // they still hold their original values.
            if (this.applyUsed)
            {
                // backup when user pressed Apply
                Properties.Settings.Default.PlotCanvasStyle = this.backupCanvasStyle;
                Properties.Settings.Default.ShowDiagramGrid = this.backupDiagramGrid;
                Properties.Settings.Default.AntialiasingOn = this.backupAntialiasing;
                Properties.Settings.Default.ShowBoldAxes = this.backupBoldAxes;
                Properties.Settings.Default.ConsiderTxtAsData = this.backupTxtAsData;
                Properties.Settings.Default.AllowMaxZooming = this.backupMaxZoom;
                Properties.Settings.Default.UseOutputDelay = this.backupOutputDelay;
                Properties.Settings.Default.OutputDelayValue = this.backupOutputDelayNumeric;
                Properties.Settings.Default.PlotLineThickness = this.backupLineThickness;
                Properties.Settings.Default.TolConstantPoints = this.backupTolConstantPoints;
                // The graph was redrawn with the applied values, so it is redrawn again with the
                // restored ones.
                this.UpdateUIElements();
            }
            // Persists the restored values whether or not Apply ran.
            Properties.Settings.Default.Save();
        }
    }
    /// <summary>
    /// Sets applyUsed first, so a later Cancel knows the settings were overwritten and rolls them
    /// back from the snapshots.
    /// </summary>
    public override void ApplyUserOptions()
    {
        this.applyUsed = true;
        this.SaveSettingsUpdateUI();
    }

    /// <summary>
    /// Copies every control value into the settings, then refreshes the graph. This method does not
    /// call Save.
    /// </summary>
    private void SaveSettingsUpdateUI()
    {
        Properties.Settings.Default.ConsiderTxtAsData = ConsiderTxtAsDataCB.Checked;
        Properties.Settings.Default.UseOutputDelay = useOutputDelayCB.Checked;
        // Converts seconds back to milliseconds. The int cast drops any fraction, so 0.25 gives
        // 250.
        Properties.Settings.Default.OutputDelayValue = (int)(outputDelayNumeric.Value * 1000);
        Properties.Settings.Default.PlotLineThickness = LineThickNumericField.Value;
        Properties.Settings.Default.PlotCanvasStyle = CanvasStyleButton.Checked;
        Properties.Settings.Default.ShowDiagramGrid = DiagramGridButton.Checked;
        Properties.Settings.Default.AntialiasingOn = AntialiCheckBox.Checked;
        Properties.Settings.Default.ShowBoldAxes = BoldAxesButton.Checked;
        Properties.Settings.Default.AllowMaxZooming = allowMaxZoomCB.Checked;
        Properties.Settings.Default.TolConstantPoints = TolConstantPointsTB.Value;

        // A blank or whitespace-only name leaves the stored name unchanged. Otherwise entry 0 is
        // replaced by a remove and an insert at the same index, which keeps the colors at 1..n in
        // place.
        if (nameColMap1TB.Text.Trim() != "")
        {
            Properties.Settings.Default.CustomColorScale1.RemoveAt(0);
            Properties.Settings.Default.CustomColorScale1.Insert(0, this.nameColMap1TB.Text.Trim());
        }
        if (nameColMap2TB.Text.Trim() != "")
        {
            Properties.Settings.Default.CustomColorScale2.RemoveAt(0);
            Properties.Settings.Default.CustomColorScale2.Insert(0, this.nameColMap2TB.Text.Trim());
        }
        UpdateUIElements();
    }

    /// <summary>
    /// Does nothing when no output is open. UpdateOutputGraph sits outside the try, so its
    /// exceptions reach the caller. A failure while updating the color scale is only logged, so
    /// Apply, OK or Cancel can still finish.
    /// </summary>
    private void UpdateUIElements()
    {
        OutputControl opCt = PelrerelOptionsControl.mainFormRef.getCurrentOutputControl();
        if (opCt != null)
        {
            PelrerelOptionsControl.mainFormRef.UpdateOutputGraph();
            try
            {
                opCt.graphControl1.getViewGraphControl().UpdateColorScale();
            }
            catch (Exception ex)
            {
                optionsLogger.Error("Could not update color scale: " + ex.ToString() + Environment.NewLine);
            }
        }
    }

    /// <summary>
    /// Click handler shared by all runtime color buttons. The button number is read from its name,
    /// so DynamicButton3 gives 3. That number is also the index of its color in the scale, because
    /// CreateColorButtons numbers buttons from 1 and entry 0 is the name. The chosen color goes
    /// into the settings at once, which is why Cancel restores the backup arrays.
    /// </summary>
    private void SetButtonBackcolor(object sender, EventArgs e)
    {
        if (colorDialog1.ShowDialog() == DialogResult.OK)
        {
            Color backcolr = colorDialog1.Color;
            // Stored in HTML form, which CreateColorButtons reads back with
            // ColorTranslator.FromHtml.
            string html = ColorTranslator.ToHtml(backcolr);
            (sender as Button).BackColor = backcolr;
            int colorID = Int32.Parse((sender as Button).Name.Replace("DynamicButton", ""));

            // These strings must match the Name values of the designer group boxes. A button in
            // any other parent changes only its own back color.
            if ((sender as Button).Parent.Name == "colorMap1Box")
            {
                Properties.Settings.Default.CustomColorScale1.RemoveAt(colorID);
                Properties.Settings.Default.CustomColorScale1.Insert(colorID, html);
            }
            else if ((sender as Button).Parent.Name == "colorMap2Box")
            {
                Properties.Settings.Default.CustomColorScale2.RemoveAt(colorID);
                Properties.Settings.Default.CustomColorScale2.Insert(colorID, html);
            }
        }
    }

    /// <summary>
    /// Update of the color buttons for color map 1 and 2;
    /// This is called whenever the number of colors has changed;
    /// That is, a new button is created for each new color.
    /// </summary>
    /// <param name="colorMapBox"></param>
    /// <param name="colorScale"></param>
    private void CreateColorButtons(GroupBox colorMapBox, System.Collections.Specialized.StringCollection colorScale)
    {
        // Holds the box width in pixels. Buttons share that width with 3 px gaps, and the
        // remainder of the integer division is split to center the row. For width 505 and 6
        // colors, each button is (505 - 15) / 6 = 81 px, the row takes 6 * 81 + 15 = 501 px, and
        // it starts at (505 - 501) / 2 = 2.
        int colorMapIndex = colorMapBox.Width;
        int buttonStartLocation = 0, buttonDistance = 3;
        // Needs a Count of at least 2. With one entry, nofColors is 0 and the width division
        // throws DivideByZeroException.
        int nofColors = colorScale.Count - 1;
        int buttonWidth = (colorMapIndex - buttonDistance * (nofColors - 1)) / nofColors;
        // Leaves 8 px of the box height. With the designer height of 30, buttons are 22 px tall
        // and sit at y = 7.
        int buttonHeight = colorMapBox.Height - 8;
        buttonStartLocation = (int)(((colorMapIndex - (buttonWidth * nofColors + buttonDistance * (nofColors - 1))) * 1.0) / 2);
        // Format of selectedColorMap: [0] name, [i] i-color (HTML)
        colorMapBox.Controls.Clear();
        // Starts at 1 because entry 0 is the map name.
        for (int buttonIndex = 1; buttonIndex <= nofColors; buttonIndex++)
        {
            var button = new Button
            {
                Location = new Point(buttonStartLocation, 7),
                Height = buttonHeight,
                Width = buttonWidth,
                BackColor = ColorTranslator.FromHtml(colorScale[buttonIndex])
            };
            buttonStartLocation += buttonWidth + buttonDistance;
            button.FlatAppearance.BorderColor = Color.Black;
            button.FlatStyle = FlatStyle.Flat;
            // SetButtonBackcolor parses this numeric suffix to find the color index, so the name
            // format must stay in step with that parser.
            button.Name = "DynamicButton" + buttonIndex;
            button.Click += new EventHandler(this.SetButtonBackcolor);
            colorMapBox.Controls.Add(button);
        }
    }
    private void useOutputDelayCB_CheckedChanged(object sender, EventArgs e)
    {
        this.outputDelayNumeric.Enabled = this.useOutputDelayCB.Checked;
    }
    private void allowMaxZoomCB_CheckedChanged(object sender, EventArgs e)
    {
        AllowMaxZoomWarning.Visible = allowMaxZoomCB.Checked;
    }
    /// <summary>
    /// Grows or shrinks the live scale to the spinner value, then rebuilds its buttons.
    /// colorScaleIndex starts at the current color count. Going from 3 to 5 colors appends two
    /// white entries; going from 5 to 3 removes entries 5 and 4 from the end, so the name and the
    /// remaining colors keep their places.
    /// </summary>
    private void nofColors1NumericF_ValueChanged(object sender, EventArgs e)
    {
        int numberOfColors = (int)this.nofColors1NumericF.Value;
        int colorScaleIndex = Properties.Settings.Default.CustomColorScale1.Count - 1;
        int stepSize = numberOfColors - colorScaleIndex;
        if (stepSize > 0)
        {
            for (; colorScaleIndex < numberOfColors; colorScaleIndex++)
            {
                Properties.Settings.Default.CustomColorScale1.Add("#FFFFFF");
            }
        }
        else if (stepSize < 0)
        {
            for (; colorScaleIndex > numberOfColors; colorScaleIndex--)
            {
                Properties.Settings.Default.CustomColorScale1.RemoveAt(colorScaleIndex);
            }
        }
        this.CreateColorButtons(this.colorMap1Box, Properties.Settings.Default.CustomColorScale1);
    }
    /// <summary>
    /// Same steps for the second scale. Removed colors are gone from the settings until Cancel
    /// restores the backup.
    /// </summary>
    private void nofColors2NumericF_ValueChanged(object sender, EventArgs e)
    {
        int numberOfColors = (int)this.nofColors2NumericF.Value;
        int colorScaleIndex = Properties.Settings.Default.CustomColorScale2.Count - 1;
        int stepSize = numberOfColors - colorScaleIndex;
        if (stepSize > 0)
        {
            for (; colorScaleIndex < numberOfColors; colorScaleIndex++)
            {
                Properties.Settings.Default.CustomColorScale2.Add("#FFFFFF");
            }
        }
        else if (stepSize < 0)
        {
            for (; colorScaleIndex > numberOfColors; colorScaleIndex--)
            {
                Properties.Settings.Default.CustomColorScale2.RemoveAt(colorScaleIndex);
            }
        }
        this.CreateColorButtons(this.colorMap2Box, Properties.Settings.Default.CustomColorScale2);
    }

    /// <summary>
    /// Rebuilds the second row of buttons to fit the new box size.
    /// </summary>
    private void colorMap2Box_SizeChanged(object sender, EventArgs e)
    {
        this.CreateColorButtons(this.colorMap2Box, Properties.Settings.Default.CustomColorScale2);
    }
    /// <summary>
    /// The box is anchored left and right, so resizing the page changes its width. The buttons are
    /// rebuilt here so they fill that width.
    /// </summary>
    private void colorMap1Box_SizeChanged(object sender, EventArgs e)
    {
        this.CreateColorButtons(this.colorMap1Box, Properties.Settings.Default.CustomColorScale1);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // Disposes the designer container only when one exists; base.Dispose handles the child
        // controls.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.FlowLayoutPanel ViewFLP;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;

    private System.Windows.Forms.GroupBox UpdateOptionsGroupBox;
    private System.Windows.Forms.FlowLayoutPanel refreshPlotFLP;
    private System.Windows.Forms.CheckBox useOutputDelayCB;
    private System.Windows.Forms.NumericUpDown outputDelayNumeric;
    private System.Windows.Forms.Label outputDelayLabel;
    private System.Windows.Forms.GroupBox colorMapGroupBox;
    /// <summary>
    /// Hosts the runtime buttons of the second scale. Its Name is compared in SetButtonBackcolor,
    /// so renaming it stops color edits for this map.
    /// </summary>
    private System.Windows.Forms.GroupBox colorMap2Box;
    private System.Windows.Forms.Label nameColMap2Label;
    private System.Windows.Forms.TextBox nameColMap2TB;
    private System.Windows.Forms.Label nofColors2Label;
    private System.Windows.Forms.NumericUpDown nofColors2NumericF;
    /// <summary>
    /// Hosts the runtime buttons of the first scale. Its Name is compared in SetButtonBackcolor, so
    /// renaming it stops color edits for this map.
    /// </summary>
    private System.Windows.Forms.GroupBox colorMap1Box;
    private System.Windows.Forms.Label nameColMap1Label;
    private System.Windows.Forms.TextBox nameColMap1TB;
    private System.Windows.Forms.Label nofColors1Label;
    /// <summary>
    /// Designer range is 2 to 15. Its value is kept equal to CustomColorScale1.Count - 1.
    /// </summary>
    private System.Windows.Forms.NumericUpDown nofColors1NumericF;


    private System.Windows.Forms.GroupBox DisplayOptionsGroupBox;
    private System.Windows.Forms.Label AllowMaxZoomWarning;
    private System.Windows.Forms.CheckBox ConsiderTxtAsDataCB;
    private System.Windows.Forms.ToolStrip toolStrip2;
    private System.Windows.Forms.ToolStripButton BoldAxesButton;
    private System.Windows.Forms.ToolStripLabel boldAxesLabel;
    private System.Windows.Forms.CheckBox allowMaxZoomCB;
    private System.Windows.Forms.CheckBox AntialiCheckBox;
    private System.Windows.Forms.ToolStrip diagramToolStrip;
    private System.Windows.Forms.ToolStripButton DiagramGridButton;
    private System.Windows.Forms.ToolStripLabel DiagramGridLabel;
    private System.Windows.Forms.ToolStrip DiagramStyleToolStrip;
    private System.Windows.Forms.ToolStripButton CanvasStyleButton;
    private System.Windows.Forms.ToolStripLabel CanvasStyleLabel;
    private System.Windows.Forms.Label LineThickLabel;
    private System.Windows.Forms.NumericUpDown LineThickNumericField;


    private System.Windows.Forms.FlowLayoutPanel colMap1FLP;
    private System.Windows.Forms.FlowLayoutPanel colMap2FLP;
    private System.Windows.Forms.FlowLayoutPanel colMapsFLP;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.FlowLayoutPanel tolConstantFLP;
    private System.Windows.Forms.Label TolConstantPointsLabel;
    private ScienceKit.DoubleTextBox TolConstantPointsTB;

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOptions));
            this.ViewFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.UpdateOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.refreshPlotFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.useOutputDelayCB = new System.Windows.Forms.CheckBox();
            this.outputDelayNumeric = new System.Windows.Forms.NumericUpDown();
            this.outputDelayLabel = new System.Windows.Forms.Label();
            this.colorMapGroupBox = new System.Windows.Forms.GroupBox();
            this.colMapsFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.colMap1FLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nofColors1Label = new System.Windows.Forms.Label();
            this.nofColors1NumericF = new System.Windows.Forms.NumericUpDown();
            this.nameColMap1Label = new System.Windows.Forms.Label();
            this.nameColMap1TB = new System.Windows.Forms.TextBox();
            this.colorMap1Box = new System.Windows.Forms.GroupBox();
            this.colMap2FLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nofColors2Label = new System.Windows.Forms.Label();
            this.nofColors2NumericF = new System.Windows.Forms.NumericUpDown();
            this.nameColMap2Label = new System.Windows.Forms.Label();
            this.nameColMap2TB = new System.Windows.Forms.TextBox();
            this.colorMap2Box = new System.Windows.Forms.GroupBox();
            this.DisplayOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.BoldAxesButton = new System.Windows.Forms.ToolStripButton();
            this.boldAxesLabel = new System.Windows.Forms.ToolStripLabel();
            this.diagramToolStrip = new System.Windows.Forms.ToolStrip();
            this.DiagramGridButton = new System.Windows.Forms.ToolStripButton();
            this.DiagramGridLabel = new System.Windows.Forms.ToolStripLabel();
            this.DiagramStyleToolStrip = new System.Windows.Forms.ToolStrip();
            this.CanvasStyleButton = new System.Windows.Forms.ToolStripButton();
            this.CanvasStyleLabel = new System.Windows.Forms.ToolStripLabel();
            this.LineThickNumericField = new System.Windows.Forms.NumericUpDown();
            this.LineThickLabel = new System.Windows.Forms.Label();
            this.AntialiCheckBox = new System.Windows.Forms.CheckBox();
            this.ConsiderTxtAsDataCB = new System.Windows.Forms.CheckBox();
            this.allowMaxZoomCB = new System.Windows.Forms.CheckBox();
            this.AllowMaxZoomWarning = new System.Windows.Forms.Label();
            this.tolConstantFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.TolConstantPointsLabel = new System.Windows.Forms.Label();
            this.TolConstantPointsTB = new ScienceKit.DoubleTextBox();
            this.ViewFLP.SuspendLayout();
            this.UpdateOptionsGroupBox.SuspendLayout();
            this.refreshPlotFLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outputDelayNumeric)).BeginInit();
            this.colorMapGroupBox.SuspendLayout();
            this.colMapsFLP.SuspendLayout();
            this.colMap1FLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nofColors1NumericF)).BeginInit();
            this.colMap2FLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nofColors2NumericF)).BeginInit();
            this.DisplayOptionsGroupBox.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.diagramToolStrip.SuspendLayout();
            this.DiagramStyleToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LineThickNumericField)).BeginInit();
            this.tolConstantFLP.SuspendLayout();
            this.SuspendLayout();
            // 
            // ViewFLP
            // 
            this.ViewFLP.AutoScroll = true;
            this.ViewFLP.Controls.Add(this.UpdateOptionsGroupBox);
            this.ViewFLP.Controls.Add(this.colorMapGroupBox);
            this.ViewFLP.Controls.Add(this.DisplayOptionsGroupBox);
            this.ViewFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ViewFLP.Location = new System.Drawing.Point(0, 0);
            this.ViewFLP.Name = "ViewFLP";
            this.ViewFLP.Padding = new System.Windows.Forms.Padding(3);
            this.ViewFLP.Size = new System.Drawing.Size(526, 400);
            this.ViewFLP.TabIndex = 0;
            this.ViewFLP.WrapContents = false;
            // 
            // UpdateOptionsGroupBox
            // 
            this.UpdateOptionsGroupBox.Controls.Add(this.refreshPlotFLP);
            this.UpdateOptionsGroupBox.Location = new System.Drawing.Point(3, 6);
            this.UpdateOptionsGroupBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.UpdateOptionsGroupBox.Name = "UpdateOptionsGroupBox";
            this.UpdateOptionsGroupBox.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.UpdateOptionsGroupBox.Size = new System.Drawing.Size(522, 52);
            this.UpdateOptionsGroupBox.TabIndex = 75;
            this.UpdateOptionsGroupBox.TabStop = false;
            this.UpdateOptionsGroupBox.Text = "Refresh plot";
            // 
            // refreshPlotFLP
            // 
            this.refreshPlotFLP.Controls.Add(this.useOutputDelayCB);
            this.refreshPlotFLP.Controls.Add(this.outputDelayNumeric);
            this.refreshPlotFLP.Controls.Add(this.outputDelayLabel);
            this.refreshPlotFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refreshPlotFLP.Location = new System.Drawing.Point(4, 19);
            this.refreshPlotFLP.Name = "refreshPlotFLP";
            this.refreshPlotFLP.Size = new System.Drawing.Size(514, 30);
            this.refreshPlotFLP.TabIndex = 69;
            // 
            // useOutputDelayCB
            // 
            this.useOutputDelayCB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.useOutputDelayCB.AutoSize = true;
            this.useOutputDelayCB.Checked = true;
            this.useOutputDelayCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.useOutputDelayCB.Location = new System.Drawing.Point(5, 2);
            this.useOutputDelayCB.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.useOutputDelayCB.Name = "useOutputDelayCB";
            this.useOutputDelayCB.Size = new System.Drawing.Size(251, 19);
            this.useOutputDelayCB.TabIndex = 67;
            this.useOutputDelayCB.Text = "Update active output file in fixed period of ";
            this.useOutputDelayCB.UseVisualStyleBackColor = true;
            this.useOutputDelayCB.CheckedChanged += new System.EventHandler(this.useOutputDelayCB_CheckedChanged);
            // 
            // outputDelayNumeric
            // 
            this.outputDelayNumeric.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.outputDelayNumeric.DecimalPlaces = 2;
            this.outputDelayNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.outputDelayNumeric.Location = new System.Drawing.Point(256, 0);
            this.outputDelayNumeric.Margin = new System.Windows.Forms.Padding(0);
            this.outputDelayNumeric.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.outputDelayNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.outputDelayNumeric.Name = "outputDelayNumeric";
            this.outputDelayNumeric.Size = new System.Drawing.Size(58, 23);
            this.outputDelayNumeric.TabIndex = 68;
            this.outputDelayNumeric.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.outputDelayNumeric.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // outputDelayLabel
            // 
            this.outputDelayLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.outputDelayLabel.AutoSize = true;
            this.outputDelayLabel.Location = new System.Drawing.Point(314, 4);
            this.outputDelayLabel.Margin = new System.Windows.Forms.Padding(0);
            this.outputDelayLabel.Name = "outputDelayLabel";
            this.outputDelayLabel.Size = new System.Drawing.Size(119, 15);
            this.outputDelayLabel.TabIndex = 67;
            this.outputDelayLabel.Text = "seconds (if modified)";
            // 
            // colorMapGroupBox
            // 
            this.colorMapGroupBox.Controls.Add(this.colMapsFLP);
            this.colorMapGroupBox.Location = new System.Drawing.Point(3, 64);
            this.colorMapGroupBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.colorMapGroupBox.Name = "colorMapGroupBox";
            this.colorMapGroupBox.Padding = new System.Windows.Forms.Padding(4, 0, 4, 3);
            this.colorMapGroupBox.Size = new System.Drawing.Size(522, 145);
            this.colorMapGroupBox.TabIndex = 76;
            this.colorMapGroupBox.TabStop = false;
            this.colorMapGroupBox.Text = "Custom color maps";
            // 
            // colMapsFLP
            // 
            this.colMapsFLP.Controls.Add(this.colMap1FLP);
            this.colMapsFLP.Controls.Add(this.colorMap1Box);
            this.colMapsFLP.Controls.Add(this.colMap2FLP);
            this.colMapsFLP.Controls.Add(this.colorMap2Box);
            this.colMapsFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colMapsFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.colMapsFLP.Location = new System.Drawing.Point(4, 16);
            this.colMapsFLP.Margin = new System.Windows.Forms.Padding(0);
            this.colMapsFLP.Name = "colMapsFLP";
            this.colMapsFLP.Size = new System.Drawing.Size(514, 126);
            this.colMapsFLP.TabIndex = 58;
            // 
            // colMap1FLP
            // 
            this.colMap1FLP.Controls.Add(this.nofColors1Label);
            this.colMap1FLP.Controls.Add(this.nofColors1NumericF);
            this.colMap1FLP.Controls.Add(this.nameColMap1Label);
            this.colMap1FLP.Controls.Add(this.nameColMap1TB);
            this.colMap1FLP.Location = new System.Drawing.Point(0, 0);
            this.colMap1FLP.Margin = new System.Windows.Forms.Padding(0);
            this.colMap1FLP.Name = "colMap1FLP";
            this.colMap1FLP.Size = new System.Drawing.Size(514, 30);
            this.colMap1FLP.TabIndex = 56;
            // 
            // nofColors1Label
            // 
            this.nofColors1Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nofColors1Label.AutoSize = true;
            this.nofColors1Label.Location = new System.Drawing.Point(2, 4);
            this.nofColors1Label.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.nofColors1Label.Name = "nofColors1Label";
            this.nofColors1Label.Size = new System.Drawing.Size(151, 15);
            this.nofColors1Label.TabIndex = 46;
            this.nofColors1Label.Text = "Number of different colors:";
            // 
            // nofColors1NumericF
            // 
            this.nofColors1NumericF.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nofColors1NumericF.Location = new System.Drawing.Point(153, 0);
            this.nofColors1NumericF.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.nofColors1NumericF.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nofColors1NumericF.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nofColors1NumericF.Name = "nofColors1NumericF";
            this.nofColors1NumericF.Size = new System.Drawing.Size(50, 23);
            this.nofColors1NumericF.TabIndex = 45;
            this.nofColors1NumericF.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nofColors1NumericF.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nofColors1NumericF.ValueChanged += new System.EventHandler(this.nofColors1NumericF_ValueChanged);
            // 
            // nameColMap1Label
            // 
            this.nameColMap1Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nameColMap1Label.AutoSize = true;
            this.nameColMap1Label.Location = new System.Drawing.Point(213, 4);
            this.nameColMap1Label.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.nameColMap1Label.Name = "nameColMap1Label";
            this.nameColMap1Label.Size = new System.Drawing.Size(126, 15);
            this.nameColMap1Label.TabIndex = 48;
            this.nameColMap1Label.Text = "Name for color map 1:";
            // 
            // nameColMap1TB
            // 
            this.nameColMap1TB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nameColMap1TB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nameColMap1TB.Location = new System.Drawing.Point(339, 0);
            this.nameColMap1TB.Margin = new System.Windows.Forms.Padding(0);
            this.nameColMap1TB.Name = "nameColMap1TB";
            this.nameColMap1TB.Size = new System.Drawing.Size(116, 23);
            this.nameColMap1TB.TabIndex = 47;
            this.nameColMap1TB.Text = "custom1";
            this.nameColMap1TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colorMap1Box
            // 
            this.colorMap1Box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorMap1Box.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorMap1Box.Location = new System.Drawing.Point(5, 30);
            this.colorMap1Box.Margin = new System.Windows.Forms.Padding(5, 0, 4, 5);
            this.colorMap1Box.Name = "colorMap1Box";
            this.colorMap1Box.Padding = new System.Windows.Forms.Padding(0);
            this.colorMap1Box.Size = new System.Drawing.Size(505, 30);
            this.colorMap1Box.TabIndex = 50;
            this.colorMap1Box.TabStop = false;
            this.colorMap1Box.SizeChanged += new System.EventHandler(this.colorMap1Box_SizeChanged);
            // 
            // colMap2FLP
            // 
            this.colMap2FLP.Controls.Add(this.nofColors2Label);
            this.colMap2FLP.Controls.Add(this.nofColors2NumericF);
            this.colMap2FLP.Controls.Add(this.nameColMap2Label);
            this.colMap2FLP.Controls.Add(this.nameColMap2TB);
            this.colMap2FLP.Location = new System.Drawing.Point(0, 65);
            this.colMap2FLP.Margin = new System.Windows.Forms.Padding(0);
            this.colMap2FLP.Name = "colMap2FLP";
            this.colMap2FLP.Size = new System.Drawing.Size(514, 30);
            this.colMap2FLP.TabIndex = 57;
            // 
            // nofColors2Label
            // 
            this.nofColors2Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nofColors2Label.AutoSize = true;
            this.nofColors2Label.Location = new System.Drawing.Point(2, 4);
            this.nofColors2Label.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.nofColors2Label.Name = "nofColors2Label";
            this.nofColors2Label.Size = new System.Drawing.Size(151, 15);
            this.nofColors2Label.TabIndex = 52;
            this.nofColors2Label.Text = "Number of different colors:";
            // 
            // nofColors2NumericF
            // 
            this.nofColors2NumericF.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nofColors2NumericF.Location = new System.Drawing.Point(153, 0);
            this.nofColors2NumericF.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.nofColors2NumericF.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nofColors2NumericF.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nofColors2NumericF.Name = "nofColors2NumericF";
            this.nofColors2NumericF.Size = new System.Drawing.Size(50, 23);
            this.nofColors2NumericF.TabIndex = 51;
            this.nofColors2NumericF.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nofColors2NumericF.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nofColors2NumericF.ValueChanged += new System.EventHandler(this.nofColors2NumericF_ValueChanged);
            // 
            // nameColMap2Label
            // 
            this.nameColMap2Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nameColMap2Label.AutoSize = true;
            this.nameColMap2Label.Location = new System.Drawing.Point(213, 4);
            this.nameColMap2Label.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.nameColMap2Label.Name = "nameColMap2Label";
            this.nameColMap2Label.Size = new System.Drawing.Size(126, 15);
            this.nameColMap2Label.TabIndex = 54;
            this.nameColMap2Label.Text = "Name for color map 2:";
            // 
            // nameColMap2TB
            // 
            this.nameColMap2TB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nameColMap2TB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nameColMap2TB.Location = new System.Drawing.Point(339, 0);
            this.nameColMap2TB.Margin = new System.Windows.Forms.Padding(0);
            this.nameColMap2TB.Name = "nameColMap2TB";
            this.nameColMap2TB.Size = new System.Drawing.Size(116, 23);
            this.nameColMap2TB.TabIndex = 53;
            this.nameColMap2TB.Text = "custom2";
            this.nameColMap2TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colorMap2Box
            // 
            this.colorMap2Box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorMap2Box.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorMap2Box.Location = new System.Drawing.Point(5, 95);
            this.colorMap2Box.Margin = new System.Windows.Forms.Padding(5, 0, 4, 0);
            this.colorMap2Box.Name = "colorMap2Box";
            this.colorMap2Box.Padding = new System.Windows.Forms.Padding(0);
            this.colorMap2Box.Size = new System.Drawing.Size(505, 30);
            this.colorMap2Box.TabIndex = 55;
            this.colorMap2Box.TabStop = false;
            this.colorMap2Box.SizeChanged += new System.EventHandler(this.colorMap2Box_SizeChanged);
            // 
            // DisplayOptionsGroupBox
            // 
            this.DisplayOptionsGroupBox.Controls.Add(this.flowLayoutPanel1);
            this.DisplayOptionsGroupBox.Location = new System.Drawing.Point(3, 215);
            this.DisplayOptionsGroupBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.DisplayOptionsGroupBox.Name = "DisplayOptionsGroupBox";
            this.DisplayOptionsGroupBox.Padding = new System.Windows.Forms.Padding(4, 0, 4, 3);
            this.DisplayOptionsGroupBox.Size = new System.Drawing.Size(522, 182);
            this.DisplayOptionsGroupBox.TabIndex = 74;
            this.DisplayOptionsGroupBox.TabStop = false;
            this.DisplayOptionsGroupBox.Text = "Display options";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.toolStrip2);
            this.flowLayoutPanel1.Controls.Add(this.diagramToolStrip);
            this.flowLayoutPanel1.Controls.Add(this.DiagramStyleToolStrip);
            this.flowLayoutPanel1.Controls.Add(this.LineThickNumericField);
            this.flowLayoutPanel1.Controls.Add(this.LineThickLabel);
            this.flowLayoutPanel1.Controls.Add(this.AntialiCheckBox);
            this.flowLayoutPanel1.Controls.Add(this.ConsiderTxtAsDataCB);
            this.flowLayoutPanel1.Controls.Add(this.allowMaxZoomCB);
            this.flowLayoutPanel1.Controls.Add(this.AllowMaxZoomWarning);
            this.flowLayoutPanel1.Controls.Add(this.tolConstantFLP);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 16);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(514, 163);
            this.flowLayoutPanel1.TabIndex = 72;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.toolStrip2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BoldAxesButton,
            this.boldAxesLabel});
            this.toolStrip2.Location = new System.Drawing.Point(3, 4);
            this.toolStrip2.Margin = new System.Windows.Forms.Padding(3, 4, 10, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(83, 27);
            this.toolStrip2.TabIndex = 48;
            // 
            // BoldAxesButton
            // 
            this.BoldAxesButton.CheckOnClick = true;
            this.BoldAxesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BoldAxesButton.Image = global::evtalio.Properties.Resources.bold;
            this.BoldAxesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BoldAxesButton.Name = "BoldAxesButton";
            this.BoldAxesButton.Size = new System.Drawing.Size(24, 24);
            this.BoldAxesButton.Text = "Highlight axes";
            this.BoldAxesButton.ToolTipText = "Show axes and labels in bold";
            // 
            // boldAxesLabel
            // 
            this.boldAxesLabel.Name = "boldAxesLabel";
            this.boldAxesLabel.Size = new System.Drawing.Size(56, 24);
            this.boldAxesLabel.Text = "Bold axes";
            // 
            // diagramToolStrip
            // 
            this.diagramToolStrip.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.diagramToolStrip.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.diagramToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.diagramToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.diagramToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.diagramToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.diagramToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DiagramGridButton,
            this.DiagramGridLabel});
            this.diagramToolStrip.Location = new System.Drawing.Point(106, 4);
            this.diagramToolStrip.Margin = new System.Windows.Forms.Padding(10, 4, 0, 3);
            this.diagramToolStrip.Name = "diagramToolStrip";
            this.diagramToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.diagramToolStrip.Size = new System.Drawing.Size(83, 27);
            this.diagramToolStrip.TabIndex = 46;
            // 
            // DiagramGridButton
            // 
            this.DiagramGridButton.CheckOnClick = true;
            this.DiagramGridButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DiagramGridButton.Image = global::evtalio.Properties.Resources.grid;
            this.DiagramGridButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DiagramGridButton.Name = "DiagramGridButton";
            this.DiagramGridButton.Size = new System.Drawing.Size(24, 24);
            this.DiagramGridButton.ToolTipText = "Show grid lines for ticks on axes";
            // 
            // DiagramGridLabel
            // 
            this.DiagramGridLabel.Name = "DiagramGridLabel";
            this.DiagramGridLabel.Size = new System.Drawing.Size(56, 24);
            this.DiagramGridLabel.Text = "Grid lines";
            // 
            // DiagramStyleToolStrip
            // 
            this.DiagramStyleToolStrip.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DiagramStyleToolStrip.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.DiagramStyleToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.flowLayoutPanel1.SetFlowBreak(this.DiagramStyleToolStrip, true);
            this.DiagramStyleToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.DiagramStyleToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.DiagramStyleToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.DiagramStyleToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CanvasStyleButton,
            this.CanvasStyleLabel});
            this.DiagramStyleToolStrip.Location = new System.Drawing.Point(214, 4);
            this.DiagramStyleToolStrip.Margin = new System.Windows.Forms.Padding(25, 4, 25, 3);
            this.DiagramStyleToolStrip.Name = "DiagramStyleToolStrip";
            this.DiagramStyleToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.DiagramStyleToolStrip.Size = new System.Drawing.Size(166, 27);
            this.DiagramStyleToolStrip.TabIndex = 0;
            // 
            // CanvasStyleButton
            // 
            this.CanvasStyleButton.CheckOnClick = true;
            this.CanvasStyleButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CanvasStyleButton.Image = ((System.Drawing.Image)(resources.GetObject("CanvasStyleButton.Image")));
            this.CanvasStyleButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CanvasStyleButton.Name = "CanvasStyleButton";
            this.CanvasStyleButton.Size = new System.Drawing.Size(24, 24);
            this.CanvasStyleButton.Text = "Canvas style";
            this.CanvasStyleButton.ToolTipText = "Switch default diagram style to Canvas";
            // 
            // CanvasStyleLabel
            // 
            this.CanvasStyleLabel.Name = "CanvasStyleLabel";
            this.CanvasStyleLabel.Size = new System.Drawing.Size(139, 24);
            this.CanvasStyleLabel.Text = "Canvas style background";
            // 
            // LineThickNumericField
            // 
            this.LineThickNumericField.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LineThickNumericField.DecimalPlaces = 1;
            this.LineThickNumericField.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.LineThickNumericField.Location = new System.Drawing.Point(0, 34);
            this.LineThickNumericField.Margin = new System.Windows.Forms.Padding(0);
            this.LineThickNumericField.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.LineThickNumericField.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LineThickNumericField.Name = "LineThickNumericField";
            this.LineThickNumericField.Size = new System.Drawing.Size(50, 23);
            this.LineThickNumericField.TabIndex = 44;
            this.LineThickNumericField.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.LineThickNumericField.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LineThickLabel
            // 
            this.LineThickLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LineThickLabel.AutoSize = true;
            this.LineThickLabel.Location = new System.Drawing.Point(53, 38);
            this.LineThickLabel.Margin = new System.Windows.Forms.Padding(3, 0, 4, 0);
            this.LineThickLabel.Name = "LineThickLabel";
            this.LineThickLabel.Size = new System.Drawing.Size(167, 15);
            this.LineThickLabel.TabIndex = 4;
            this.LineThickLabel.Text = "Line thickness for plotting (px)";
            // 
            // AntialiCheckBox
            // 
            this.AntialiCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.AntialiCheckBox.AutoSize = true;
            this.AntialiCheckBox.Checked = true;
            this.AntialiCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.flowLayoutPanel1.SetFlowBreak(this.AntialiCheckBox, true);
            this.AntialiCheckBox.Location = new System.Drawing.Point(228, 36);
            this.AntialiCheckBox.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.AntialiCheckBox.Name = "AntialiCheckBox";
            this.AntialiCheckBox.Size = new System.Drawing.Size(246, 19);
            this.AntialiCheckBox.TabIndex = 47;
            this.AntialiCheckBox.Text = "Antialiasing (smoothing of step-like lines)";
            this.AntialiCheckBox.UseVisualStyleBackColor = true;
            // 
            // ConsiderTxtAsDataCB
            // 
            this.ConsiderTxtAsDataCB.AutoSize = true;
            this.flowLayoutPanel1.SetFlowBreak(this.ConsiderTxtAsDataCB, true);
            this.ConsiderTxtAsDataCB.Location = new System.Drawing.Point(4, 60);
            this.ConsiderTxtAsDataCB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ConsiderTxtAsDataCB.Name = "ConsiderTxtAsDataCB";
            this.ConsiderTxtAsDataCB.Size = new System.Drawing.Size(187, 19);
            this.ConsiderTxtAsDataCB.TabIndex = 71;
            this.ConsiderTxtAsDataCB.Text = "Consider .txt files as ASCII data";
            this.ConsiderTxtAsDataCB.UseVisualStyleBackColor = true;
            // 
            // allowMaxZoomCB
            // 
            this.allowMaxZoomCB.AutoSize = true;
            this.allowMaxZoomCB.Location = new System.Drawing.Point(4, 85);
            this.allowMaxZoomCB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.allowMaxZoomCB.Name = "allowMaxZoomCB";
            this.allowMaxZoomCB.Size = new System.Drawing.Size(154, 19);
            this.allowMaxZoomCB.TabIndex = 65;
            this.allowMaxZoomCB.Text = "Increase zooming ability";
            this.allowMaxZoomCB.UseVisualStyleBackColor = true;
            this.allowMaxZoomCB.CheckedChanged += new System.EventHandler(this.allowMaxZoomCB_CheckedChanged);
            // 
            // AllowMaxZoomWarning
            // 
            this.AllowMaxZoomWarning.AutoSize = true;
            this.AllowMaxZoomWarning.Location = new System.Drawing.Point(20, 110);
            this.AllowMaxZoomWarning.Margin = new System.Windows.Forms.Padding(20, 3, 4, 3);
            this.AllowMaxZoomWarning.Name = "AllowMaxZoomWarning";
            this.AllowMaxZoomWarning.Size = new System.Drawing.Size(452, 15);
            this.AllowMaxZoomWarning.TabIndex = 66;
            this.AllowMaxZoomWarning.Text = "Note, intersection lines with Y-diagram borders are not drawn!";
            // 
            // tolConstantFLP
            // 
            this.tolConstantFLP.Controls.Add(this.TolConstantPointsLabel);
            this.tolConstantFLP.Controls.Add(this.TolConstantPointsTB);
            this.tolConstantFLP.Location = new System.Drawing.Point(0, 128);
            this.tolConstantFLP.Margin = new System.Windows.Forms.Padding(0);
            this.tolConstantFLP.Name = "tolConstantFLP";
            this.tolConstantFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tolConstantFLP.Size = new System.Drawing.Size(511, 30);
            this.tolConstantFLP.TabIndex = 77;
            // 
            // TolConstantPointsLabel
            // 
            this.TolConstantPointsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TolConstantPointsLabel.AutoSize = true;
            this.TolConstantPointsLabel.Location = new System.Drawing.Point(4, 7);
            this.TolConstantPointsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.TolConstantPointsLabel.Name = "TolConstantPointsLabel";
            this.TolConstantPointsLabel.Size = new System.Drawing.Size(277, 15);
            this.TolConstantPointsLabel.TabIndex = 75;
            this.TolConstantPointsLabel.Text = "Tolerance to consider consecutive datapoints equal";
            // 
            // TolConstantPointsTB
            // 
            this.TolConstantPointsTB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TolConstantPointsTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TolConstantPointsTB.Chars = 5;
            this.TolConstantPointsTB.Increment = 100D;
            this.TolConstantPointsTB.Location = new System.Drawing.Point(282, 3);
            this.TolConstantPointsTB.Margin = new System.Windows.Forms.Padding(1, 0, 5, 0);
            this.TolConstantPointsTB.Maximum = 10000D;
            this.TolConstantPointsTB.Minimum = 0D;
            this.TolConstantPointsTB.Name = "TolConstantPointsTB";
            this.TolConstantPointsTB.Size = new System.Drawing.Size(60, 23);
            this.TolConstantPointsTB.TabIndex = 74;
            this.TolConstantPointsTB.Text = "0";
            this.TolConstantPointsTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TolConstantPointsTB.Value = 0D;
            // 
            // ViewOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ViewFLP);
            this.Name = "ViewOptions";
            this.Size = new System.Drawing.Size(526, 400);
            this.ViewFLP.ResumeLayout(false);
            this.UpdateOptionsGroupBox.ResumeLayout(false);
            this.refreshPlotFLP.ResumeLayout(false);
            this.refreshPlotFLP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outputDelayNumeric)).EndInit();
            this.colorMapGroupBox.ResumeLayout(false);
            this.colMapsFLP.ResumeLayout(false);
            this.colMap1FLP.ResumeLayout(false);
            this.colMap1FLP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nofColors1NumericF)).EndInit();
            this.colMap2FLP.ResumeLayout(false);
            this.colMap2FLP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nofColors2NumericF)).EndInit();
            this.DisplayOptionsGroupBox.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.diagramToolStrip.ResumeLayout(false);
            this.diagramToolStrip.PerformLayout();
            this.DiagramStyleToolStrip.ResumeLayout(false);
            this.DiagramStyleToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LineThickNumericField)).EndInit();
            this.tolConstantFLP.ResumeLayout(false);
            this.tolConstantFLP.PerformLayout();
            this.ResumeLayout(false);

    }

        #endregion
}
}
