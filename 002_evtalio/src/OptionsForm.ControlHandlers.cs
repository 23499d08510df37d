/*
 * Event handlers for a tabbed options dialog. Browse buttons fill path text boxes from file or
 * folder dialogs, check boxes enable or show the controls that depend on them, and the Apply
 * buttons copy control values into Properties.Settings.Default and refresh the views open in
 * mainForm1. Several handlers share state: dialogs such as openFileDialog1 and colorDialog1 are
 * reused, so their Title, Filter and InitialDirectory carry over between calls. The
 * EditorSettingsChanged flag is set by the font and colour handlers and read by
 * ApplyEditorButton_Click. The custom colour scales are StringCollections whose element 0 is a
 * name and whose elements 1..n are colours; resizing them rebuilds one button per colour.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using NLog;

namespace evtalio
{
	public partial class OptionsForm : System.Windows.Forms.Form
	{
        #region Initialization /Deinitialization

        #region paraviewOpenButton_Click, paraviewTexteditorButton_Click, TexteditorOpenButton_Click,VisualToolOpenButton_Click

        /// <summary>
        /// Preselects the folder and file name of the current ParaView path, then lets the user
        /// pick a new one. An exception while deriving the folder, for example from malformed path
        /// text, is only logged, and the dialog opens anyway.
        /// </summary>
        private void paraviewOpenButton_Click(System.Object sender, System.EventArgs e)
        {
            // The Title is set on every click because openFileDialog1 is shared with the text
            // editor, visualisation tool and BrowseExecutable handlers. The Filter is not reset
            // here, so a filter left by an earlier BrowseExecutable call stays in effect.
            openFileDialog1.Title = "Choose paraview executable file";

            try
            {
                // The folder is preselected only when it exists. Otherwise the dialog keeps the
                // directory and file name from its previous use.
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(paraviewPath.Text)))
                {
                    openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(paraviewPath.Text);
                    openFileDialog1.FileName = System.IO.Path.GetFileName(paraviewPath.Text);
                }
            }
            catch (Exception error)
            {
                this.logger.Error(error, "Tried toparaviewOpenButton_Click.openFileDialog1 but failed.");
            }

            // Cancel leaves the text box unchanged. Only OK copies the chosen file name back.
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.paraviewPath.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Same pattern as the ParaView browse button, applied to TexteditorPath: preselect the
        /// existing folder, log any failure, and copy the file back only on OK.
        /// </summary>
        private void TexteditorOpenButton_Click(System.Object sender, System.EventArgs e)
        {
            openFileDialog1.Title = "Choose executable file of your preferred text editor";

            try
            {
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(TexteditorPath.Text)))
                {
                    openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(TexteditorPath.Text);
                    openFileDialog1.FileName = System.IO.Path.GetFileName(TexteditorPath.Text);
                }
            }
            catch (Exception error)
            {
                this.logger.Error(error, "Tried TexteditorOpenButton_Click.openFileDialog1 but failed.");
            }

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.TexteditorPath.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Same pattern again for VisualToolPath, with its own dialog title on the shared
        /// openFileDialog1.
        /// </summary>
        private void VisualToolOpenButton_Click(System.Object sender, System.EventArgs e)
        {
            openFileDialog1.Title = "Choose executable file of your preferred visualization tool";

            try
            {
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(VisualToolPath.Text)))
                {
                    openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(VisualToolPath.Text);
                    openFileDialog1.FileName = System.IO.Path.GetFileName(VisualToolPath.Text);
                }
            }
            catch (Exception error)
            {
                this.logger.Error(error, "Tried VisualToolOpenButton_Click.openFileDialog1 but failed.");
            }

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                VisualToolPath.Text = openFileDialog1.FileName;
            }
        }
        #endregion
        #region maxSimThreadsEdit_ValueChanged, maxThreadsPerSimEdit_ValueChanged, lockSimControls_CheckedChanged

        /// <summary>
        /// While lockSimControls is checked, the two thread limits cannot both be above one. For
        /// example, raising maxSimThreadsEdit to 4 forces maxThreadsPerSimEdit to 1. Setting that
        /// value raises maxThreadsPerSimEdit_ValueChanged, which sees 1 and does nothing, so the
        /// two handlers do not bounce back and forth.
        /// </summary>
        private void maxSimThreadsEdit_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (this.lockSimControls.Checked && (this.maxSimThreadsEdit.Value != decimal.One))
            { 
                this.maxThreadsPerSimEdit.Value = decimal.One;
            }
        }

        /// <summary>
        /// Mirror of maxSimThreadsEdit_ValueChanged: a per-simulation thread count above one resets
        /// the number of simultaneous simulations to 1 while the lock is on.
        /// </summary>
        private void maxThreadsPerSimEdit_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (this.lockSimControls.Checked && (this.maxThreadsPerSimEdit.Value != decimal.One))
            { 
                this.maxSimThreadsEdit.Value = decimal.One;
            }
        }

        /// <summary>
        /// Checking the lock while both limits are above one keeps the number of simultaneous
        /// simulations and resets the threads per simulation. For example, 4 and 8 become 4 and 1.
        /// Unchecking the lock changes nothing.
        /// </summary>
        private void lockSimControls_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (lockSimControls.Checked && (maxThreadsPerSimEdit.Value != decimal.One) && (maxSimThreadsEdit.Value != decimal.One))
            { 
                this.maxThreadsPerSimEdit.Value = decimal.One;
            }
        }
        #endregion
        #region AppPathLinkLabel_LinkClicked, PathGnuplotOrig_LinkClicked, PathGnuplotNNDocu_LinkClicked

        /// <summary>
        /// Opens the user's local application data folder with Process.Start. A failure is shown in
        /// a message box instead of being thrown.
        /// </summary>
        private void AppPathLinkLabel_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(Application.LocalUserAppDataPath);

                // LinkVisited is set only after Process.Start returns, so a failed launch leaves
                // the link unmarked.
                AppPathLinkLabel.LinkVisited = true;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Cannot open folder in Windows Explorer.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void PathGnuplotOrig_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // UseShellExecute = true lets the default browser handle the URL. On .NET Core and
                // later the default is false, and starting a URL without it fails.
                Process.Start(new ProcessStartInfo("http://gnuplot.sourceforge.net/") { UseShellExecute = true });

                pathGnuplotOrig.LinkVisited = true;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Error while opening http://gnuplot.sourceforge.net/.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void PathGnuplotNNDocu_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // One constant feeds both the launch and the error message, so they always name the
            // same address.
            const string linkName = "https://www.pelrerel.example/documentation/tools/evtalio/gui_tabs/output.html#gnuplot-export";

            try
            {
                Process.Start(new ProcessStartInfo(linkName) { UseShellExecute = true });

                pathGnuplotNNDocu.LinkVisited = true;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Error while opening "+linkName+
                    ".", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion 

        #endregion

        /// <summary>
        /// Every key-related control follows gpltKeyCheckBox. Hidden controls keep their values,
        /// and setGnuplotSettings still reads keyBoxedCheckBox, gpltKeyFontSize and the three
        /// position boxes whether or not they are visible.
        /// </summary>
        private void KeyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.keyBoxedCheckBox.Visible = this.gpltKeyCheckBox.Checked;
            this.gpltKeyFontSize.Visible = this.gpltKeyCheckBox.Checked;
            this.gpltSettLabel4.Visible = this.gpltKeyCheckBox.Checked;
            this.gpltSettLabel5.Visible = this.gpltKeyCheckBox.Checked;

            this.Pos1ComboBox.Visible = this.gpltKeyCheckBox.Checked;
            this.Pos2ComboBox.Visible = this.gpltKeyCheckBox.Checked;
            this.Pos3ComboBox.Visible = this.gpltKeyCheckBox.Checked;
        }

        /// <summary>
        /// The label shows the chosen size as a whole number, for example 10.25 pt shows as "10
        /// pt". Its own font uses the chosen family at a fixed 10 pt, with the style taken from the
        /// saved GpltFont setting rather than from the dialog. The dialog font itself reaches the
        /// settings only through setGnuplotSettings.
        /// </summary>
        private void GpltFontButton_Click(object sender, EventArgs e)
        {
            if (this.gpltFontDialog.ShowDialog() == DialogResult.OK)
            {
                this.gpltSettLabel2.Text = "Diagram font, " + this.gpltFontDialog.Font.Size.ToString("0") + " pt";
                this.gpltSettLabel2.Font = new Font(this.gpltFontDialog.Font.Name, 10F, evtalio.Properties.Settings.Default.GpltFont.Style);
            }
        }

        /// <summary>
        /// The dialog starts in the stylesheet's folder only when the text names an existing file.
        /// Otherwise it opens where it was last left.
        /// </summary>
        private void PathStylesButton_Click(object sender, EventArgs e)
        {
            // Retrieve it from folder where stylesheet might be stored
            if(System.IO.File.Exists(this.pathStylesTextBox.Text))
            {
                if (!string.IsNullOrEmpty(this.pathStylesTextBox.Text))
                {
                    this.openGpltStyleFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.pathStylesTextBox.Text);
                }
            }

            // Show dialog
            if (this.openGpltStyleFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Setting the text raises PathStylesTextBox_TextChanged, which updates the hint
                // labels.
                this.pathStylesTextBox.Text = this.openGpltStyleFileDialog.FileName;
            }
        }

        /// <summary>
        /// On leaving the box the path is trimmed and checked. A non-empty path that is not an
        /// existing file triggers a warning, is cleared, and focus returns to the box. An empty or
        /// existing path is accepted as is.
        /// </summary>
        private void PathStylesTextBox_Leave(object sender, EventArgs e)
        {
            this.pathStylesTextBox.Text = this.pathStylesTextBox.Text.Trim();
            if(!System.IO.File.Exists(this.pathStylesTextBox.Text) && this.pathStylesTextBox.Text != "")
            {
                MessageBox.Show("Please enter a valid path for the Gnuplot stylesheet.",
                    "File does not exist", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Clearing the text raises TextChanged once more. The visibility assignment below
                // uses the now empty text, so in link mode the hint labels appear.
                this.pathStylesTextBox.Text = "";
                this.StylesheetLabel3.Visible = this.StylesheetLabel4.Visible = 
                    this.styleLinkRadioButton.Checked && this.pathStylesTextBox.Text == "";
                // Select puts the caret back in the box so the user can enter the path again right
                // away.
                this.pathStylesTextBox.Select();
            }
            else
            {
                this.StylesheetLabel3.Visible = this.StylesheetLabel4.Visible = 
                    this.styleLinkRadioButton.Checked && this.pathStylesTextBox.Text == "";
            }
        }

        /// <summary>
        /// Taken together, the two branches show StylesheetLabel3 and StylesheetLabel4 in link mode
        /// whenever the text is not an existing file, whether it is empty or points nowhere.
        /// Outside link mode they are always hidden.
        /// </summary>
        private void PathStylesTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!System.IO.File.Exists(this.pathStylesTextBox.Text) && this.pathStylesTextBox.Text != "")
            {
                this.StylesheetLabel3.Visible = this.StylesheetLabel4.Visible = this.styleLinkRadioButton.Checked;
            }
            else
            {
                this.StylesheetLabel3.Visible = this.StylesheetLabel4.Visible = 
                    this.styleLinkRadioButton.Checked && this.pathStylesTextBox.Text == "";
            }
        }

        /// <summary>
        /// Switching the style mode re-evaluates the labels with the same rule the Leave handler
        /// uses: visible only in link mode with an empty path.
        /// </summary>
        private void StyleLinkRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.StylesheetLabel3.Visible = this.StylesheetLabel4.Visible = 
                this.styleLinkRadioButton.Checked && this.pathStylesTextBox.Text == "";
        }

        /// <summary>
        /// Writes a stylesheet from the current Gnuplot tab and selects it. setGnuplotSettings runs
        /// first so createStylesheet sees the values on screen rather than the last saved ones. Any
        /// existing file of the same name is overwritten without asking.
        /// </summary>
        private void CreateStylesButton_Click(object sender, EventArgs e)
        {
            this.setGnuplotSettings();

            // get scripts directory path
            string dirPath = Path.Combine(Path.GetDirectoryName(evtalio.Properties.Settings.Default.AppDirectory), "scripts");
            // Example: if AppDirectory lies under Program Files, the scripts folder beside it is
            // replaced by a subfolder of the user's Documents folder.
            if (IOQueries.IsInProgramFiles(dirPath))
            {
                // The folder "scripts" is within the program files folder which we do not want to write into.
                // Use alternative path instead:
                dirPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "pelrerel");
            }

            // CreateDirectory also creates any missing parent folders.
            if (!System.IO.Directory.Exists(dirPath))
            {
                System.IO.Directory.CreateDirectory(dirPath);
            }

            // set file path
            string filePath = Path.Combine(dirPath, "style_sheet_pelrerel.plt");

            // create/overwrite file
            System.IO.StreamWriter stylesheet = new System.IO.StreamWriter(filePath);
            // createStylesheet writes the content through the writer. Close then flushes and
            // releases the file before its path is put in the text box.
            this.gnuplotexport.createStylesheet(stylesheet);
            stylesheet.Close();

            // apply settings
            this.pathStylesTextBox.Text = filePath;
        }

    #region customFolderBrowseButton_Click, customFolderPath_Leave
    /// <summary>
    /// Starts the folder browser at the current custom folder if it exists. On OK it stores the
    /// choice and moves focus to buttonDatabasesOK. On Cancel it returns before touching the text
    /// box.
    /// </summary>
    private void CustomFolderBrowseButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (System.IO.Directory.Exists(customFolderPath.Text))
                    folderBrowserDialog_custom.SelectedPath = customFolderPath.Text;
			}
            catch (Exception error)
            {
                this.logger.Error(error, "Tried folderBrowserDialog_custom but failed.");
            }

			if (folderBrowserDialog_custom.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				return;

			customFolderPath.Text = folderBrowserDialog_custom.SelectedPath;
			buttonDatabasesOK.Focus();
		}

		/// <summary>
		/// Normalises the custom folder on leave: the text is trimmed, and one trailing backslash
		/// is removed via Path.GetDirectoryName. For example, "C:\data\out\" becomes "C:\data\out".
		/// Text made only of spaces becomes empty.
		/// </summary>
		private void CustomFolderPath_Leave(object sender, System.EventArgs e)
		{
			// checks that user didn't include a '\' at the end. This will cause an error if it does
			if (customFolderPath.Text.Trim() != "")
			{
				customFolderPath.Text = customFolderPath.Text.Trim();		// removes extra spaces
				// Trim has already run and the text is non-empty, so Length-1 is a valid index.
				if (customFolderPath.Text[customFolderPath.Text.Length-1] == '\\')
					customFolderPath.Text = Path.GetDirectoryName(customFolderPath.Text);
			}
			else
				customFolderPath.Text = "";
		}

        #endregion   

        #region customExeBrowseButton_Click,customDatabaseBrowseButton_Click

            /// <summary>
            /// Same preselect, log and OK-only pattern as the other browse buttons, for the custom
            /// executable. It ends by focusing buttonDatabasesOK.
            /// </summary>
            private void CustomExeBrowseButton_Click(object sender, System.EventArgs e)
             {
               try
               {
                   if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(customExecutablePath.Text)))
                   {
                       openFileDialogExecutable_custom.InitialDirectory = System.IO.Path.GetDirectoryName(customExecutablePath.Text);
                       openFileDialogExecutable_custom.FileName = System.IO.Path.GetFileName(customExecutablePath.Text);
                   }
               }
               catch (Exception error)
               {
                   this.logger.Error(error, "Tried openFileDialogExecutable_custom but failed.");
               }

               if (openFileDialogExecutable_custom.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                   return;

               customExecutablePath.Text = openFileDialogExecutable_custom.FileName;
               buttonDatabasesOK.Focus();
           }           

        /// <summary>
        /// Custom database counterpart of CustomExeBrowseButton_Click, using its own dialog so the
        /// last folder is remembered separately.
        /// </summary>
        private void CustomDatabaseBrowseButton_Click(object sender, System.EventArgs e)
			{
            try
            {
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(customDatabasePath.Text)))
                {
                    openFileDialogDatabase_custom.InitialDirectory = System.IO.Path.GetDirectoryName(customDatabasePath.Text);
                    openFileDialogDatabase_custom.FileName = System.IO.Path.GetFileName(customDatabasePath.Text);
                }
            }
            catch (Exception error)
            {
                this.logger.Error(error, "Tried CustomDatabaseBrowseButton_Click.openFileDialogExecutable_custom but failed.");
            }

            if (openFileDialogDatabase_custom.ShowDialog() != System.Windows.Forms.DialogResult.OK)
					return;

				customDatabasePath.Text = openFileDialogDatabase_custom.FileName;
				buttonDatabasesOK.Focus();
			}
  
        #endregion
            
        #region UseOutputDelayCheckBox_CheckedChanged

            /// <summary>
            /// The delay value can be edited only while the delay check box is on. Its value is
            /// kept when disabled.
            /// </summary>
            private void UseOutputDelayCheckBox_CheckedChanged(Object sender, EventArgs e)
            {
              this.outputDelayNumeric.Enabled = this.useOutputDelayCheckBox.Checked;
            }
            
        #endregion

        #region  UseTeltetorForMsbCheckBox_CheckedChanged 

        /// <summary>
        /// When the MSB option is checked, both MSB group boxes are disabled, so their executable
        /// and licence fields cannot be edited.
        /// </summary>
        private void UseTeltetorForMsbCheckBox_CheckedChanged(Object sender, EventArgs e)
        {
          this.groupBoxpelrerelMSB.Enabled = !this.useTeltetorForMsbCheckBox.Checked;
          this.groupBoxLicenseMSB.Enabled = !this.useTeltetorForMsbCheckBox.Checked;
        }

        #endregion

        #region OverwriteSimulationCheckBox_CheckedChanged, CleanOverwriteCheckBox_Click

            /// <summary>
            /// The clean-overwrite option only applies when overwriting is on, so it is enabled
            /// only then.
            /// </summary>
            private void OverwriteSimulationCheckBox_CheckedChanged(Object sender, EventArgs e)
            {
              this.cleanOverwriteCheckBox.Enabled = this.overwriteSimulationCheckBox.Checked;
            }
            /// <summary>
            /// Handles Click rather than CheckedChanged. The warning therefore appears only when
            /// the user ticks the box while it is enabled, not when code sets Checked.
            /// </summary>
            private void CleanOverwriteCheckBox_Click(Object sender, EventArgs e)
            {
              if (this.cleanOverwriteCheckBox.Enabled & this.cleanOverwriteCheckBox.Checked)
              {
                MessageBox.Show("Please be careful when naming your input file and setting your output directory. Do not use terms and paths of your local system (such as \"Documents.in\" within the user directory), as it can lead to undesired behavior when deleting that folders content." + Environment.NewLine + Environment.NewLine + "We recommend using a separate output directory such as \"pelrerel output\" to ensure the safety of this feature.", "Clean overwrite option selected");
              }
            }
        #endregion
        
     
        #region SetButtonBackcolor, NofColors1NumericF_ValueChanged, NofColors2NumericF_ValueChanged, CreateColorButtons
        
            /// <summary>
            /// Click handler for the buttons made by CreateColorButtons. The button name
            /// "DynamicButtonN" gives N, which is also the collection index because element 0 holds
            /// the scale name. For example, DynamicButton3 replaces CustomColorScale1[3]. The
            /// parent group box name picks the scale. The colour is stored in the HTML form from
            /// ColorTranslator.ToHtml.
            /// </summary>
            private void SetButtonBackcolor(Object sender, EventArgs e)
               {
                   if(this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                   {
                       Color newcolor = this.colorDialog1.Color;
                       string hex = System.Drawing.ColorTranslator.ToHtml(newcolor);
                       ((Button)sender).BackColor = newcolor;
                       int index = int.Parse(((Button)sender).Name.Replace("DynamicButton", ""));
                       if(((Button)sender).Parent.Name == "colorMap1Box")
                       {
                           // RemoveAt followed by Insert at the same index replaces the entry in
                           // place, so the other colours keep their positions.
                           Properties.Settings.Default.CustomColorScale1.RemoveAt(index);
                           Properties.Settings.Default.CustomColorScale1.Insert(index, hex);
                       }
                       else if(((Button)sender).Parent.Name == "colorMap2Box")
                       {
                           Properties.Settings.Default.CustomColorScale2.RemoveAt(index);
                           Properties.Settings.Default.CustomColorScale2.Insert(index, hex);
                       }
                   }    
               }
               
               
               /// <summary>
               /// Resizes CustomColorScale1 so it holds exactly nofColors1NumericF colours after
               /// the name entry, then rebuilds the buttons. Example: Count 4 (name and 3 colours)
               /// with a value of 5 gives coll_count 3, and two "#FFFFFF" entries are appended. A
               /// value of 2 removes index 3, leaving the name and 2 colours.
               /// </summary>
               private void NofColors1NumericF_ValueChanged(Object sender, EventArgs e)
               {
                   int nofvalues = (int)nofColors1NumericF.Value;
                   // Count - 1 is the number of colours, because element 0 is the name.
                   int coll_count = Properties.Settings.Default.CustomColorScale1.Count - 1;
                   int diff = nofvalues - coll_count;
                  
                   if(diff > 0)
                   {
                       for(; coll_count < nofvalues; coll_count++)
                       {
                           Properties.Settings.Default.CustomColorScale1.Add("#FFFFFF");
                       }
                   }
                   else if(diff < 0)
                   {
                       for(; coll_count > nofvalues; coll_count--)
                       {
                           // coll_count always equals Count-1 here, so each step removes the
                           // current last colour. Colours are dropped from the end.
                           Properties.Settings.Default.CustomColorScale1.RemoveAt(coll_count);
                       }
                   }
                  CreateColorButtons(colorMap1Box, Properties.Settings.Default.CustomColorScale1);
               
               }
               
               /// <summary>
               /// Same resizing as NofColors1NumericF_ValueChanged, applied to CustomColorScale2
               /// and colorMap2Box.
               /// </summary>
               private void NofColors2NumericF_ValueChanged(Object sender, EventArgs e)
               {
                   int nofvalues = (int)nofColors2NumericF.Value;
                   int coll_count = Properties.Settings.Default.CustomColorScale2.Count - 1;
                   int diff = nofvalues - coll_count;
                 
                   if(diff > 0)
                   {
                       for(; coll_count < nofvalues; coll_count++)
                       {
                           Properties.Settings.Default.CustomColorScale2.Add("#FFFFFF");
                       }
                   }
                   else if(diff < 0)
                   {
                       for(; coll_count > nofvalues; coll_count--)
                       {
                           Properties.Settings.Default.CustomColorScale2.RemoveAt(coll_count);
                       }
                   }
                   CreateColorButtons(colorMap2Box, Properties.Settings.Default.CustomColorScale2);
               }
               
               /// <summary>
               /// Rebuilds one flat, black-framed button per colour. The buttons are spaced 3 px
               /// apart in a row at y = 7, 18 px high, and the row is centred in the group box.
               /// Example: width 300 with 4 colours gives buttonwidth (300-9)/4 = 72 by integer
               /// division. The row then uses 297 px, so left_offset is 1 and the buttons start at
               /// x = 1, 76, 151 and 226.
               /// </summary>
               private void CreateColorButtons(GroupBox colorMapBox, System.Collections.Specialized.StringCollection colorScale)
               {
                   // determine position array
                   int width = colorMapBox.Width;
                   int left_offset = 0;
                   int offset = 3;
                   int nofButtons = colorScale.Count - 1;
                   int buttonwidth = (width - (offset * (nofButtons - 1))) / nofButtons;
                   // The pixels lost to integer division are split evenly on both sides. The half
                   // pixel is truncated when cast to int.
                   left_offset = (int)((double)((width - ((buttonwidth * nofButtons) + offset * (nofButtons - 1)))) / 2);
                  
                   // Clear removes every control in the group box, including the previous buttons,
                   // before the new set is added.
                   colorMapBox.Controls.Clear();
                   
                   // Starts at 1 to skip the name in element 0, so button i shows colorScale[i].
                   for(int i = 1; i <= nofButtons; i++)
                   {
                       Button loop_button = new Button();
                       // position of buttons
                       loop_button.Location = new System.Drawing.Point(left_offset, 7);
                       loop_button.Height = 18;
                       loop_button.Width = buttonwidth;
                       left_offset = left_offset + buttonwidth + offset;
                       
                       // assign color in Hex format
                       loop_button.BackColor = ColorTranslator.FromHtml(colorScale[i]);
                       // assing frame color
                       loop_button.FlatAppearance.BorderColor = Color.Black;
                       loop_button.FlatStyle = FlatStyle.Flat;
                       // The "DynamicButton" prefix and the number must match the parsing in
                       // SetButtonBackcolor, which derives the collection index from this name.
                       loop_button.Name = "DynamicButton" + i.ToString(); // the Controls property requires an unique name
                       // Each new button gets the handler, and the old buttons were removed by
                       // Clear, so no handler is attached twice.
                       loop_button.Click += new EventHandler(this.SetButtonBackcolor);
                       colorMapBox.Controls.Add(loop_button);
                       
                   }
               }
               
        #endregion
        
        #region ShResetButton_Click, ShButton_Click

        /// <summary>
        /// The order matters. The settings value is read first, InitializeSyntaxColors runs,
        /// LoadSHGroupBox fills the buttons, and only then is the earlier value put back. Setting
        /// EditorSettingsChanged makes ApplyEditorButton_Click copy the button colours to the
        /// settings via SaveSHGroupBox when an input view is open.
        /// </summary>
        private void ShResetButton_Click(object sender, EventArgs e)
        {
            var syntaxColors = evtalio.Properties.Settings.Default.SyntaxHlgthColorCollection;
            EditorControl.InitializeSyntaxColors();

            // update UI
            this.LoadSHGroupBox();
            // Only the buttons take the defaults: OK writes them to the settings, Cancel keeps the old colours.
            evtalio.Properties.Settings.Default.SyntaxHlgthColorCollection = syntaxColors;

            evtalio.Properties.Settings.Default.EditorSettingsChanged = true;
        }

        /// <summary>
        /// Lets the user recolour one syntax button. The shared colorDialog1 is preset with the
        /// button's colour. Only the button changes here; the colour reaches the settings later
        /// through SaveSHGroupBox.
        /// </summary>
        private void ShButton_Click(object sender, EventArgs e)
        {
            // Initialize the ColorDialog's initial color with the current Button background color
            Color initialColor = ((Button)sender).BackColor;

            var colorDialog = this.colorDialog1;
            colorDialog.Color = ((Button)sender).BackColor;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                Color newcolor = colorDialog.Color;
                ((Button)sender).BackColor = newcolor;

                // Marks the editor settings as changed so ApplyEditorButton_Click applies the new
                // colour.
                evtalio.Properties.Settings.Default.EditorSettingsChanged = true;
            }
        }

        #endregion

        /// <summary>
        /// Stores the four trimmed licence paths, writes the settings to disk and re-runs the
        /// licence checks. An empty box is stored as an empty string. The QCL text box is stored
        /// under LicenseFileNEGF.
        /// </summary>
        private void ApplyLicensesButton_Click(object sender, EventArgs e)
        {
            if (this.textBoxLicenseFilennp.Text.Trim() != "")
            {
                evtalio.Properties.Settings.Default.LicenseFilennp = this.textBoxLicenseFilennp.Text.Trim();
            }
            else
            {
                evtalio.Properties.Settings.Default.LicenseFilennp = this.textBoxLicenseFilennp.Text.Trim();
            }

            if (this.textBoxLicenseFilenn3.Text.Trim() != "")
            {
                evtalio.Properties.Settings.Default.LicenseFilenn3 = this.textBoxLicenseFilenn3.Text.Trim();
            }
            else
            {
                evtalio.Properties.Settings.Default.LicenseFilenn3 = this.textBoxLicenseFilenn3.Text.Trim();
            }

            if (this.textBoxLicenseFileMSB.Text.Trim() != "")
            {
                evtalio.Properties.Settings.Default.LicenseFileMSB = this.textBoxLicenseFileMSB.Text.Trim();
            }
            else
            {
                evtalio.Properties.Settings.Default.LicenseFileMSB = this.textBoxLicenseFileMSB.Text.Trim();
            }

            if (this.textBoxLicenseFileQCL.Text.Trim() != "")
            {
                evtalio.Properties.Settings.Default.LicenseFileNEGF = this.textBoxLicenseFileQCL.Text.Trim();
            }
            else
            {
                evtalio.Properties.Settings.Default.LicenseFileNEGF = this.textBoxLicenseFileQCL.Text.Trim();
            }

            // Save writes the user settings before the main form rechecks the licences and the tab
            // is reloaded.
            evtalio.Properties.Settings.Default.Save();

            mainForm1.CheckAllLicenses();

            // Reloading the tab shows the status that the check has just produced.
            this.LoadOrUpdateLicenseTab();
        }

        /// <summary>
        /// Applies the output-view options only while an output view is open. Without one, nothing
        /// is stored. The plot flags are copied first, then the colour map names and the output
        /// folder, and then the graph and colour scale are refreshed.
        /// </summary>
        private void ApplyOutputViewButton_Click(System.Object sender, System.EventArgs e)
        {
            OutputControl oldOutput = mainForm1.getCurrentOutputControl();

            if (oldOutput != null)
            {
                evtalio.Properties.Settings.Default.PlotLineThickness = this.LineThickNumericField.Value;
                evtalio.Properties.Settings.Default.PlotCanvasStyle = this.CanvasStyleButton.Checked;
                evtalio.Properties.Settings.Default.ShowDiagramGrid = this.DiagramGridButton.Checked;
                evtalio.Properties.Settings.Default.AntialiasingOn = this.AntialiCheckBox.Checked;
                evtalio.Properties.Settings.Default.ShowBoldAxes = this.BoldAxesButton.Checked;

                if (this.nameColMap1TextF.Text.Trim() != "")
                {
                    // This replaces only the name entry, leaving the colours at indices 1..n
                    // untouched. It requires the collection to hold at least one element.
                    evtalio.Properties.Settings.Default.CustomColorScale1.RemoveAt(0);      // first element is the name
                    evtalio.Properties.Settings.Default.CustomColorScale1.Insert(0, this.nameColMap1TextF.Text.Trim());
                }
                if (this.nameColMap2TextF.Text.Trim() != "")
                {
                    evtalio.Properties.Settings.Default.CustomColorScale2.RemoveAt(0);
                    evtalio.Properties.Settings.Default.CustomColorScale2.Insert(0, this.nameColMap2TextF.Text.Trim());
                }
                // The folder view and the tab caption are updated only when the trimmed folder
                // differs from the saved one.
                if(this.simOutputEdit.Text.Trim() != evtalio.Properties.Settings.Default.SimOutput)
                {
                    evtalio.Properties.Settings.Default.SimOutput = this.simOutputEdit.Text.Trim();
                    oldOutput.graphControl1.outputFolderView1.OutputFolder = evtalio.Properties.Settings.Default.SimOutput;
                    oldOutput.TabReference.Text = evtalio.Properties.Settings.Default.SimOutput;
                }
                // UpdateGraph runs after every plot setting above has been written.
                mainForm1.UpdateGraph();

                // update color scale
                ViewGraphControl holder = oldOutput.graphControl1.getViewGraphControl();
                // A colour scale failure is logged and not shown. The settings stored above are
                // kept.
                try
                {
                    holder.UpdateColorScale();
                }
                catch(Exception ex)
                {
                    this.logger.Error($"Could not update color scale: {ex}{Environment.NewLine}");
                }
            }
        }

        /// <summary>
        /// Applies the editor tab. The default syntax highlighting flag is stored whenever it
        /// differs from the saved value. It also marks the editor settings as changed, so the block
        /// below runs for it too.
        /// </summary>
        private void ApplyEditorButton_Click(object sender, System.EventArgs e)
        {
            if (defaultSyntaxHighlightCheckBox.Checked != Properties.Settings.Default.SyntaxHighDefaultEnabled)
            {
                Properties.Settings.Default.SyntaxHighDefaultEnabled = defaultSyntaxHighlightCheckBox.Checked;

                Properties.Settings.Default.EditorSettingsChanged = true;
            }

            InputControl currentInputControl = mainForm1.getCurrentInputControl();
            if (currentInputControl != null)
            {
                // UseTeltetorForMSB, the syntax colours and the font are stored only when an input view is open.
                if (this.useTeltetorForMsbCheckBox.Checked != Properties.Settings.Default.UseTeltetorForMSB || Properties.Settings.Default.EditorSettingsChanged)
                {
                    Properties.Settings.Default.UseTeltetorForMSB = this.useTeltetorForMsbCheckBox.Checked;

                    // The colour buttons and the label font are copied into the settings first,
                    // then pushed into the open editor.
                    SaveSHGroupBox();
                    Properties.Settings.Default.MonospaceFont = EditorFontLabel.Font;
                    currentInputControl.editorcontrol.EditorFont = EditorFontLabel.Font;

                    // Highlighting is reinitialised before the async pass so the new colours and
                    // font are used when the text is recoloured.
                    currentInputControl.editorcontrol.InitializeSyntaxHighlighting();
                    currentInputControl.editorcontrol.SyntaxHighlightingAsync();
                    currentInputControl.editorcontrol.UpdateEditButtonStates();
                }
            }
        }



        #region Executables, databases, licences, output folder, Python: browse buttons

        /// <summary>
        /// Shared by the executable "..." buttons: starts in the folder of the current path and
        /// reopens the dialog while the chosen file is evtalio itself. Cancel keeps the text box.
        /// </summary>
        private void BrowseExecutable(TextBox textBox, string product, string filter)
        {
            // Title and Filter are set on every call because openFileDialog1 is shared by all
            // callers, and each one needs its own.
            openFileDialog1.Title = "Choose " + product;
            openFileDialog1.Filter = filter;
            try
            {
                // Preselection works as in the other browse handlers. An exception from malformed
                // path text is logged and the dialog still opens.
                if (Directory.Exists(Path.GetDirectoryName(textBox.Text)))
                {
                    openFileDialog1.InitialDirectory = Path.GetDirectoryName(textBox.Text);
                    openFileDialog1.FileName = Path.GetFileName(textBox.Text);
                }
            }
            catch (Exception error)
            {
                this.logger.Error(error, "Tried to browse for the " + product + " but failed.");
            }
            // The dialog reopens after a rejected choice and ends on Cancel or on an accepted
            // file. The check is a case-sensitive substring test on the file name only. For
            // example, a file whose name contains the application's own name in the same case is
            // refused.
            while (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (Path.GetFileName(openFileDialog1.FileName).IndexOf("evtalio") > -1)
                {
                    MessageBox.Show("Please select the " + product + Environment.NewLine + ", not evtalio.", "Wrong file selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                textBox.Text = openFileDialog1.FileName;
                return;
            }
        }

        /// <summary>
        /// The Windows filter lists .exe and .bat files. The Linux filter adds the bare * pattern,
        /// so its first entry lists every file, including binaries without an extension.
        /// </summary>
        private const string WinExeFilter = "Executable files|*.exe;*.bat|All files|*.*";
        private const string LinExeFilter = "Executable files|*.exe;*.bat;*|All files|*.*";

        /// <summary>
        /// Each product button passes its text box, the product phrase used in the dialog title and
        /// error messages, and the filter matching the target platform.
        /// </summary>
        private void teltetorExeWinButton_Click(object sender, EventArgs e) { BrowseExecutable(teltetorExeWinTB, "pelrerel++ executable file for Windows", WinExeFilter); }
        private void teltetorExeLinButton_Click(object sender, EventArgs e) { BrowseExecutable(teltetorExeLinTB, "pelrerel++ executable file for Linux", LinExeFilter); }
        private void nn3ExeWinButton_Click(object sender, EventArgs e) { BrowseExecutable(nn3ExeWinTB, "pelrerel³ executable file for Windows", WinExeFilter); }
        private void nn3ExeLinButton_Click(object sender, EventArgs e) { BrowseExecutable(nn3ExeLinTB, "pelrerel³ executable file for Linux", LinExeFilter); }
        private void NegfPPExeWinButton_Click(object sender, EventArgs e) { BrowseExecutable(NegfPPExeWinTB, "pelrerel.NEGF executable file for Windows", WinExeFilter); }
        private void NegfPPExeLinButton_Click(object sender, EventArgs e) { BrowseExecutable(NegfPPExeLinTB, "pelrerel.NEGF executable file for Linux", LinExeFilter); }
        private void NegfCsharpExeWinButton_Click(object sender, EventArgs e) { BrowseExecutable(NegfCsharpExeWinTB, "pelrerel.NEGF_classic executable file for Windows", WinExeFilter); }
        /// <summary>
        /// The MSB executable uses the Windows filter.
        /// </summary>
        private void buttonMSB_Click(object sender, EventArgs e) { BrowseExecutable(MSBExecutableEdit, "pelrerel.MSB executable file", WinExeFilter); }

        /// <summary>
        /// Like BrowseExecutable, but with its own dialog and no filter set. When the current
        /// folder does not exist, the dialog starts in Program Files with an empty file name
        /// instead of keeping its last state.
        /// </summary>
        private void ButtonPython_Click(object sender, EventArgs e)
        {
            openFileDialogPythonExe.Title = "Choose Python or CMD executable file";
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(pythonExecutableEdit.Text)))
                {
                    openFileDialogPythonExe.InitialDirectory = Path.GetDirectoryName(pythonExecutableEdit.Text);
                    openFileDialogPythonExe.FileName = Path.GetFileName(pythonExecutableEdit.Text);
                }
                else
                {
                    openFileDialogPythonExe.FileName = "";
                    openFileDialogPythonExe.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                }
            }
            catch (Exception error)
            {
                this.logger.Error(error, "Tried to ButtonPython_Click.openFileDialogPythonExe but failed.");
            }
            // Same reopen loop as BrowseExecutable: a file name containing the application's own
            // name is refused, and Cancel leaves the box unchanged.
            while (openFileDialogPythonExe.ShowDialog() == DialogResult.OK)
            {
                if (Path.GetFileName(openFileDialogPythonExe.FileName).IndexOf("evtalio") > -1)
                {
                    MessageBox.Show("Please select the Python executable" + Environment.NewLine + "file, not evtalio.", "Wrong file selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                pythonExecutableEdit.Text = openFileDialogPythonExe.FileName;
                return;
            }
        }

        /// <summary>
        /// Shared by the database "..." buttons: starts in the folder of the current path, else two
        /// levels above the product's executable, else two levels above evtalio's folder.
        /// </summary>
        private void BrowseDatabase(TextBox textBox, OpenFileDialog dialog, string exePath)
        {
            // Example: an executable "C:\Tools\bin\app.exe" gives a start folder of "C:\Tools",
            // because GetDirectoryName is applied twice. With no executable path, a StartupPath of
            // "C:\Apps\X\bin" gives "C:\Apps".
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(textBox.Text)))
                {
                    dialog.InitialDirectory = Path.GetDirectoryName(textBox.Text);
                    dialog.FileName = Path.GetFileName(textBox.Text);
                }
                else
                {
                    // Clearing FileName stops the dialog from offering a file left over from its
                    // previous use.
                    dialog.FileName = "";
                    if (exePath != "")
                        dialog.InitialDirectory = Path.GetDirectoryName(Path.GetDirectoryName(exePath));
                    else
                        dialog.InitialDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Application.StartupPath));
                }
            }
            catch (Exception error)
            {
                this.logger.Error(error, "Tried to browse for a database file but failed.");
            }
            if (dialog.ShowDialog() == DialogResult.OK)
                textBox.Text = dialog.FileName;
        }

        /// <summary>
        /// Only the Windows executable boxes feed the fallback folder, trimmed first. The MSB
        /// database button takes its fallback from the same executable box as the first database
        /// button.
        /// </summary>
        private void buttonDatabaseFile_teltetor_Click(object sender, EventArgs e) { BrowseDatabase(textBoxDatabase_teltetor, openFileDialogDatabase_teltetor, teltetorExeWinTB.Text.Trim()); }
        private void buttonDatabaseFile_galralia_Click(object sender, EventArgs e) { BrowseDatabase(textBoxDatabase_galralia, openFileDialogDatabase_galralia, nn3ExeWinTB.Text.Trim()); }
        private void buttonDatabaseFile_MSB_Click(object sender, EventArgs e) { BrowseDatabase(textBoxDatabase_MSB, openFileDialogDatabase_MSB, teltetorExeWinTB.Text.Trim()); }
        /// <summary>
        /// Both NEGF database buttons use openFileDialogDatabase_NEGF, so they share its remembered
        /// folder.
        /// </summary>
        private void NegfPPDtbaseButton_Click(object sender, EventArgs e) { BrowseDatabase(NegfPPDtbaseTB, openFileDialogDatabase_NEGF, NegfPPExeWinTB.Text.Trim()); }
        private void NegfDtbaseCsharpButton_Click(object sender, EventArgs e) { BrowseDatabase(NegfCsharpDtbaseTB, openFileDialogDatabase_NEGF, NegfCsharpExeWinTB.Text.Trim()); }

        /// <summary>
        /// Shared by the licence "..." buttons. Cancel keeps the text box; a new path is checked on
        /// Apply or when the dialog closes with OK.
        /// </summary>
        private void BrowseLicense(TextBox textBox, OpenFileDialog dialog)
        {
            // Licences have no fallback folder. If the current folder is missing, only the file
            // name is cleared, and the dialog keeps its last directory.
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(textBox.Text)))
                {
                    dialog.InitialDirectory = Path.GetDirectoryName(textBox.Text);
                    dialog.FileName = Path.GetFileName(textBox.Text);
                }
                else
                {
                    dialog.FileName = "";
                }
            }
            catch (Exception error)
            {
                this.logger.Error(error, "Tried to browse for a license file but failed.");
            }
            // Setting the text raises the box's TextChanged handler, which marks the licence as
            // not yet verified, but only if the path actually changed.
            if (dialog.ShowDialog() == DialogResult.OK)
                textBox.Text = dialog.FileName;
        }

        private void buttonLicenseFilennp_Click(object sender, EventArgs e) { BrowseLicense(textBoxLicenseFilennp, openFileDialogLicense); }
        private void buttonLicensenn3_Click(object sender, EventArgs e) { BrowseLicense(textBoxLicenseFilenn3, openFileDialogLicensenn3); }
        private void buttonLicenseFileMSB_Click(object sender, EventArgs e) { BrowseLicense(textBoxLicenseFileMSB, openFileDialogLicenseMSB); }
        private void buttonLicenseFileQCL_Click(object sender, EventArgs e) { BrowseLicense(textBoxLicenseFileQCL, openFileDialogLicenseQCL); }

        // Any change of a licence path makes the shown status invalid until the next check; an
        // empty path shows no status.
        private void LicensePathChanged(TextBox textBox, GroupBox groupBox, Label validityLabel)
        {
            // Resetting BackColor drops the colour left by the previous check result.
            groupBox.BackColor = Color.Transparent;
            validityLabel.Text = textBox.Text != "" ? "not verified yet" : "";
            // licChanges records that some licence path was edited after the last check.
            licChanges = true;
        }

        /// <summary>
        /// Each licence box is wired to its own group box and validity label. The QCL box uses the
        /// QCL pair.
        /// </summary>
        private void textBoxLicenseFilennp_TextChanged(object sender, EventArgs e) { LicensePathChanged(textBoxLicenseFilennp, groupBoxLicenseTELTETOR, labelValidityTELTETOR); }
        private void textBoxLicenseFilenn3_TextChanged(object sender, EventArgs e) { LicensePathChanged(textBoxLicenseFilenn3, groupBoxLicenseGALRALIA, labelValidityGALRALIA); }
        private void textBoxLicenseFileMSB_TextChanged(object sender, EventArgs e) { LicensePathChanged(textBoxLicenseFileMSB, groupBoxLicenseMSB, labelValidityMSB); }
        private void textBoxLicenseFileQCL_TextChanged(object sender, EventArgs e) { LicensePathChanged(textBoxLicenseFileQCL, groupBoxLicenseQCL, labelValidityQCL); }

        /// <summary>
        /// Opens the folder browser at the current output path. On OK it writes the chosen folder
        /// back; Cancel keeps the text.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = simOutputEdit.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                simOutputEdit.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Trims the output folder on leave. If a non-empty folder does not exist, the user is
        /// offered to create it. Answering No keeps the typed path. An empty path is accepted
        /// without asking.
        /// </summary>
        private void simOutputEdit_Leave(object sender, EventArgs e)
        {
            simOutputEdit.Text = simOutputEdit.Text.Trim();
            if (!Directory.Exists(simOutputEdit.Text) && simOutputEdit.Text != "")
            {
                DialogResult dres = MessageBox.Show(
                    "The folder '" + simOutputEdit.Text + "' does not exist." + Environment.NewLine + Environment.NewLine + "Would you like to create it?",
                    "Folder not found", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dres == DialogResult.Yes)
                {
                    try
                    {
                        Directory.CreateDirectory(simOutputEdit.Text);
                    }
                    catch (Exception ex)
                    {
                        // The error is shown before the text is reset to the saved SimOutput, so
                        // the message still refers to the path the user typed.
                        MessageBox.Show(ex.Message, "Cannot create directory", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The box falls back to the last saved folder rather than keep a path that failed.
                        simOutputEdit.Text = Properties.Settings.Default.SimOutput;
                    }
                }
            }
        }

        #endregion

        #region Check boxes that enable their dependent controls

        /// <summary>
        /// Keeps exactly one NEGF executable usable: the C++ rows (Windows and Linux) when checked,
        /// the classic C# row otherwise. The flag itself is stored when the dialog closes with OK.
        /// </summary>
        private void UseNegfPPVrsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Chained assignments give the text box, label and button of each row the same Enabled
            // value. Exactly one of the two modes (both C++ rows, or the C# row) is ever enabled.
            bool usePP = useNegfPPVrsCheckBox.Checked;
            NegfPPExeWinTB.Enabled = NegfPPExeWinLabel.Enabled = NegfPPExeWinButton.Enabled = usePP;
            NegfPPExeLinTB.Enabled = NegfPPExeLinLabel.Enabled = NegfPPExeLinButton.Enabled = usePP;
            NegfCsharpExeWinTB.Enabled = NegfCsharpExeWinLabel.Enabled = NegfCsharpExeWinButton.Enabled = !usePP;
        }

        /// <summary>
        /// The executable-copy options, the AppData path and the tolerance field are shown only in
        /// expert mode; their values are kept and saved either way.
        /// </summary>
        private void ShowNonworkingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Visibility alone changes for these options. The two tolerance controls are also
            // disabled while hidden, so they cannot take focus.
            copyExecutableCheckBox.Visible = ShowNonworkingCheckBox.Checked;
            DontDeleteExeCopyCheckBox.Visible = ShowNonworkingCheckBox.Checked;
            AppPathLabel.Visible = ShowNonworkingCheckBox.Checked;
            AppPathLinkLabel.Visible = ShowNonworkingCheckBox.Checked;
            TolConstantPointsFloat.Visible = TolConstantPointsFloat.Enabled = ShowNonworkingCheckBox.Checked;
            TolConstantPointsLabel.Visible = TolConstantPointsLabel.Enabled = ShowNonworkingCheckBox.Checked;
        }

        private void copyExecutableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The "do not delete" option only makes sense when a copy is made, so it is enabled
            // only then.
            DontDeleteExeCopyCheckBox.Enabled = copyExecutableCheckBox.Checked;
            // Unchecking the copy option also clears "do not delete", so a disabled box never saves true.
            if (!copyExecutableCheckBox.Checked)
                DontDeleteExeCopyCheckBox.Checked = false;
        }

        private void AutoCancelCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The cancel time and both kill modes are usable only while automatic cancelling is
            // on.
            AutoCancelTimeFloatTextBox.Enabled = AutoCancelCheckBox.Checked;
            killRadioButton.Enabled = AutoCancelCheckBox.Checked;
            softkillRadioButton.Enabled = AutoCancelCheckBox.Checked;
        }

        /// <summary>
        /// The log save interval is editable only while periodic saving is on.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The Enabled state mirrors Savelog_periodicalyCheckBox, read directly rather than
            // through sender.
            logsaveinterval.Enabled = Savelog_periodicalyCheckBox.Checked;
        }

        private void replacetabwithspacesbox_CheckedChanged(object sender, EventArgs e)
        {
            // The number of spaces per tab can be edited only while tab replacement is on.
            tabSpacesNumericUpDown.Enabled = replacetabwithspacesbox.Checked;
        }

        #endregion

        #region Editor font, syntax colours, Gnuplot settings

        /// <summary>
        /// The chosen font is shown on EditorFontLabel; it is stored as MonospaceFont when the
        /// dialog closes with OK.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Only fixed-pitch fonts are offered. Mono's FontDialog throws when it measures none
            // of the installed fonts as fixed-pitch; then all fonts are offered.
            try { fontDialog1.FixedPitchOnly = true; }
            catch (ArgumentOutOfRangeException) { fontDialog1.FixedPitchOnly = false; }
            // Presetting the dialog with the label font makes the current editor font the starting
            // choice.
            fontDialog1.Font = EditorFontLabel.Font;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                EditorFontLabel.Font = fontDialog1.Font;
                // The label text shows family and size rounded to whole points, for example
                // "Consolas 10 pt". Setting EditorSettingsChanged makes ApplyEditorButton_Click
                // store and apply the font.
                EditorFontLabel.Text = fontDialog1.Font.Name + " " + fontDialog1.Font.Size.ToString("0") + " pt";
                Properties.Settings.Default.EditorSettingsChanged = true;
            }
        }

        /// <summary>
        /// Copies the 16 syntax colour buttons into the settings; index i belongs to shButton(i+1),
        /// as in LoadSHGroupBox.
        /// </summary>
        private void SaveSHGroupBox()
        {
            // The collection must already hold at least 16 entries. The StringCollection indexer
            // only replaces existing items and throws ArgumentOutOfRangeException for a missing
            // index. Colours are stored as ColorTranslator.ToHtml strings.
            Properties.Settings.Default.SyntaxHlgthColorCollection[0] = ColorTranslator.ToHtml(shButton1.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[1] = ColorTranslator.ToHtml(shButton2.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[2] = ColorTranslator.ToHtml(shButton3.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[3] = ColorTranslator.ToHtml(shButton4.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[4] = ColorTranslator.ToHtml(shButton5.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[5] = ColorTranslator.ToHtml(shButton6.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[6] = ColorTranslator.ToHtml(shButton7.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[7] = ColorTranslator.ToHtml(shButton8.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[8] = ColorTranslator.ToHtml(shButton9.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[9] = ColorTranslator.ToHtml(shButton10.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[10] = ColorTranslator.ToHtml(shButton11.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[11] = ColorTranslator.ToHtml(shButton12.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[12] = ColorTranslator.ToHtml(shButton13.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[13] = ColorTranslator.ToHtml(shButton14.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[14] = ColorTranslator.ToHtml(shButton15.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[15] = ColorTranslator.ToHtml(shButton16.BackColor);
        }

        /// <summary>
        /// Writes the Gnuplot tab into the settings (also before a stylesheet is created, so the
        /// file reflects the values shown).
        /// </summary>
        private void setGnuplotSettings()
        {
            // The dialog font is stored as picked, including its size and style, even though the
            // label on the tab always shows it at 10 pt.
            Properties.Settings.Default.GpltFont = gpltFontDialog.Font;
            // The superscript radio button stores "noenhanced"; every other choice stores
            // "enhanced".
            if (superscriptRadioButton.Checked) Properties.Settings.Default.GpltSubpscript = "noenhanced";
            else Properties.Settings.Default.GpltSubpscript = "enhanced";
            Properties.Settings.Default.GpltPathStylesheet = pathStylesTextBox.Text;
            Properties.Settings.Default.GpltSeparateStyle = styleLinkRadioButton.Checked;
            // The casts truncate the numeric values toward zero, for example 2.7 becomes 2.
            Properties.Settings.Default.GpltLineThickness = (int)gpltLineThickness.Value;
            Properties.Settings.Default.GpltBorderThickness = (int)gpltBorderThickness.Value;
            Properties.Settings.Default.GpltKeyEnabled = gpltKeyCheckBox.Checked;
            Properties.Settings.Default.GpltKeyBoxed = keyBoxedCheckBox.Checked;
            Properties.Settings.Default.GpltKeyFontsize = (int)gpltKeyFontSize.Value;

            // Same three-part format the constructor reads back, e.g. "Right,Bottom,Outside".
            string P1 = "", P2 = "", P3 = "";
            // An unselected box contributes an empty part while the commas stay. For example, with
            // only Pos1ComboBox set to "Right", the stored value is "Right,,".
            if (Pos1ComboBox.SelectedIndex != -1) P1 = Pos1ComboBox.Items[Pos1ComboBox.SelectedIndex].ToString();
            if (Pos2ComboBox.SelectedIndex != -1) P2 = Pos2ComboBox.Items[Pos2ComboBox.SelectedIndex].ToString();
            if (Pos3ComboBox.SelectedIndex != -1) P3 = Pos3ComboBox.Items[Pos3ComboBox.SelectedIndex].ToString();
            Properties.Settings.Default.GpltKeyPosition = P1 + "," + P2 + "," + P3;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Standard form disposal. Designer components are released only on an explicit Dispose,
        /// and when the container exists. Base disposal always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the form has no designer components, hence the check.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
