/*
 * Connects the main window's Edit, Run, View and Tools menus to the input editors, the batch run
 * control and the output graph. Most handlers select the matching tab (input, run or output) and
 * forward the command to the active InputControl, to runControl1 or to the active OutputControl,
 * skipping the call when no such control exists. The Enabled-style properties keep a menu item and
 * its toolbar or per-editor counterparts in step, so callers change them together through one
 * setter. The Tools handlers run external converter executables and open their output in a new
 * editor tab, or open settings dialogs and afterwards refresh only the parts whose settings
 * changed. Static helpers collect processor, operating system, RAM, .NET and network details into
 * application settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Management;

namespace evtalio
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Enables or disables Find Previous in the main menu and in every open input control at
        /// once; the getter reports only the menu item's state.
        /// </summary>
        public bool FindPreviousEnabled
		{
			get
			{
				return findPreviousMainMenu.Enabled;   
			}
			set
			{
				findPreviousMainMenu.Enabled = value;   
				// Entries of the returned array may be null; those are skipped, and every other
				// input control's Find Previous button gets the same state as the menu item.
				InputControl[] inputControls = getInputControls();
				for(int i = 0; i< inputControls.Length; i++)
				{
					if(inputControls[i] != null)
					{
						inputControls[i].FindPreviousButton.Enabled = value;
					}
				}
			}
		}

        #region EditField

        /// <summary>
        /// Undo acts on the active editor only; with no input control the click just brings the
        /// input tab to the front.
        /// </summary>
        private void undoMainMenu_Click(object sender, System.EventArgs e)
        {
            tabControl1.SelectedTab = tabPageInput;
            var currentControl = getCurrentInputControl();
            if (currentControl != null)
            {
                currentControl.editorcontrol.Undo();
            }
        }

        /// <summary>
        /// Cut, Copy, Paste, Clear Selection and Select All share one pattern: act on the active
        /// editor if there is one, then show the input tab whether or not an editor was found.
        /// </summary>
        private void cutMainMenu_Click(object sender, System.EventArgs e)
        {
            var currentControl = getCurrentInputControl();

            if (currentControl != null)
            {
                currentControl.editorcontrol.Cut();
            }
            tabControl1.SelectedTab = tabPageInput;
        }

        private void copyMainMenu_Click(object sender, System.EventArgs e)
        {
            var currentControl = getCurrentInputControl();

            if (currentControl != null)
            {
                currentControl.editorcontrol.Copy();
            }
            tabControl1.SelectedTab = tabPageInput;
        }

        private void pasteMainMenu_Click(object sender, System.EventArgs e)
        {
            var currentControl = getCurrentInputControl();
            if (currentControl != null)
            {
                currentControl.editorcontrol.Paste();
            }
            tabControl1.SelectedTab = tabPageInput;
        }

        private void clearSelectionMainMenu_Click(object sender, System.EventArgs e)
        {
            var currentControl = getCurrentInputControl();
            if (currentControl != null)
            {
                currentControl.editorcontrol.ClearSelection();
            }
            tabControl1.SelectedTab = tabPageInput;
        }

        private void selectAllMainMenu_Click(object sender, System.EventArgs e)
        {
            var currentControl = getCurrentInputControl();
            if (currentControl != null)
            {
                currentControl.editorcontrol.SelectAll();
            }
            tabControl1.SelectedTab = tabPageInput;
        }

        /// <summary>
        /// Calls BuildComment on the active editor; this handler is public, so other classes can
        /// attach it to their own events.
        /// </summary>
        public void Commentout_Click(object sender, EventArgs e)
        {
            var currentControl = getCurrentInputControl();

            if (currentControl != null)
            {
                currentControl.editorcontrol.BuildComment();
            }
            tabControl1.SelectedTab = tabPageInput;
        }

        private void Commentin_Click(object sender, EventArgs e)
        {
            var currentControl = getCurrentInputControl();

            if (currentControl != null)
            {
                currentControl.editorcontrol.DestroyComment();
            }
            tabControl1.SelectedTab = tabPageInput;
        }

        #endregion EditField

        #region search_text

        /// <summary>
        /// Selects and focuses the find box of the active input control, so typing replaces the
        /// previous search term; if the box already holds a term, one FindNext runs at once.
        /// </summary>
        private void findMainMenu_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedTab = tabPageInput;
			
			var currentControl = getCurrentInputControl();

			if(currentControl != null)
			{
				currentControl.getFindTextBox().SelectAll();
				currentControl.getFindTextBox().Focus();
				if(currentControl.getFindTextBox().Text != "")
				{
					currentControl.editorcontrol.FindNext();
				}
			}			
		}

        /// <summary>
        /// Unlike findMainMenu_Click, this leaves focus and the find box alone and only steps to
        /// the next match in the active editor.
        /// </summary>
        private void findNextMainMenu_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedTab = tabPageInput;

			var currentControl = getCurrentInputControl();

			if(currentControl != null)
			{
				currentControl.editorcontrol.FindNext();
			}
		}

        /// <summary>
        /// Mirror of findNextMainMenu_Click that steps backwards through matches in the active
        /// editor.
        /// </summary>
        private void findPreviousMainMenu_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedTab = tabPageInput;

			var currentControl = getCurrentInputControl();

			if(currentControl != null)
			{
				currentControl.editorcontrol.FindPrevious();
			}
		}

        /// <summary>
        /// Edits of the find text are handed to the active editor's own handler; with no active
        /// editor the change is ignored here.
        /// </summary>
        private void FindTextBox_TextChanged(object sender, EventArgs e)
		{
			var currentControl = getCurrentInputControl();

			if(currentControl != null)
			{
				currentControl.editorcontrol.FindTextBox_TextChanged();
			}
		}

		#endregion search_text


        #region syntax_highlighting

        /// <summary>
        /// Returns before switching tabs when no input control exists, so the click then changes
        /// nothing visible.
        /// </summary>
        private void SyntaxHighlightingMainMenu_Click(object sender, EventArgs e)
        {
            var currentControl = getCurrentInputControl();
            if (currentControl == null)
            {
                return;
            }

            tabControl1.SelectedTab = tabPageInput;
            // The menu item's Checked state becomes the setting of the active editor only; other
            // open editors keep their own setting.
            bool enabled = SyntaxHighlightingMainMenu.Checked;
            currentControl.editorcontrol.SyntaxHighlightingEnabled = enabled;
            // Button states are refreshed before highlighting is rerun, so they follow the new
            // setting.
            currentControl.editorcontrol.UpdateEditButtonStates();
            currentControl.editorcontrol.SyntaxHighlightingAsync();
        }

        public void Variables_Autocomplete_Clear()
        {
        }


        #endregion syntax_highlighting


        #region Run_Control_toolbar

        /// <summary>
        /// The getter reads only the menu item; the setter keeps the Remove menu item and the
        /// subtract toolbar button in step, which is why state should be set through this property
        /// rather than on either control.
        /// </summary>
        public bool removeInputFileEnabled
		{
			get
			{
				return removeInputFileMainMenu.Enabled;
			}
			set
			{
				removeInputFileMainMenu.Enabled = value;
				subtractButton.Enabled = value;
			}
		}

		/// <summary>
		/// Same pairing as removeInputFileEnabled, for the Clear List menu item and the clear-all
		/// toolbar button.
		/// </summary>
		public bool clearBatchListEnabled
		{
			get
			{
				return clearListMainMenu.Enabled;
			}
			set
			{
				clearListMainMenu.Enabled = value;
				clearAllButton.Enabled = value;
			}
		}

		public bool runSimulationEnabled
		{
			get
			{
				return runSimulationMainMenu.Enabled;
			}
			set
			{
				runSimulationMainMenu.Enabled = value;
				runUnfinishedMainMenu.Enabled = value;
				runUnfinishedButton.Enabled = value;
				// The cluster button needs three things: the emergency switch-off setting false,
				// the remote pool reported available, and the passed value true. With value true
				// and the pool unavailable, the run items turn on while the cluster button stays
				// disabled. IsPoolAvailable is queried on every set.
				Condor_Button.Enabled = (!Properties.Settings.Default.CondorEmergencySwitchOff && _remoteExecutionService.IsPoolAvailable()) && value;
			}
		}

		/// <summary>
		/// One switch covers every control that acts on running simulations: stop all, stop
		/// selected, soft kill, pause all, the stop and pause buttons, and intermediate log saving;
		/// the getter reflects only Stop All.
		/// </summary>
		public bool stopSimulationEnabled
		{
			get
			{
				return stopAllMainMenu.Enabled;
			}
			set
			{
				stopAllMainMenu.Enabled = value;
				stopSelectedMainMenu.Enabled = value;
				softkillSelectedMainMenu.Enabled = value;
				stopButton.Enabled = value;
                pauseButton.Enabled = value;
                pauseAllMainMenu.Enabled = value;
                SaveLogNowMainMenu.Enabled = value;
            }
		}

		/// <summary>
		/// Run-tab menu commands forward to runControl1's own button handlers with the original
		/// sender and event args, so a menu click and a click on the run control's button follow
		/// the same code path.
		/// </summary>
		private void addInputFileMainMenu_Click(object sender, EventArgs e)
		{			
			tabControl1.SelectedTab = tabPageRun;
			runControl1.AddButton_Click(sender, e);
		}

        /// <summary>
        /// Lets the user pick a folder and adds every *.in, *.xml and *.negf file found in it or
        /// any of its subdirectories to the batch list.
        /// </summary>
        private void addDirectoryMainMenu_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPageRun;
            var folderBrowserDialog = new FolderBrowserDialog
            {
                Description = "Please choose directory tree to add to batch list"
            };
            // The start folder comes from the last folder stored in settings; if reading it
            // throws, the dialog starts from an empty path instead.
            try
            {
                folderBrowserDialog.SelectedPath = Properties.Settings.Default.LastAddedDirTree;
            }
            catch
            {
                folderBrowserDialog.SelectedPath = "";
            }
            
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // The wait cursor stays on during the recursive search and the add, and is reset
                // on every path out of this block.
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // The folder is stored before the search, so it is remembered even if GetFiles
                    // then fails.
                    Properties.Settings.Default.LastAddedDirTree = folderBrowserDialog.SelectedPath;
                    string[] inputFileNamesIn = System.IO.Directory.GetFiles(folderBrowserDialog.SelectedPath, "*.in", SearchOption.AllDirectories);
                    string[] inputFileNamesXml = System.IO.Directory.GetFiles(folderBrowserDialog.SelectedPath, "*.xml", SearchOption.AllDirectories);
                    string[] inputFileNamesNegf = System.IO.Directory.GetFiles(folderBrowserDialog.SelectedPath, "*.negf", SearchOption.AllDirectories);

                    // The three result arrays are copied back to back in fixed order: all .in
                    // files, then .xml, then .negf. With 2 .in, 1 .xml and 0 .negf files the array
                    // has length 3, the .in files at indices 0 and 1 and the .xml file at index 2.
                    string[] inputFileNames = new string[inputFileNamesIn.Length + inputFileNamesXml.Length + inputFileNamesNegf.Length];

                    for (int i = 0; i < inputFileNamesIn.Length; i++)
                    {
                        inputFileNames[i] = inputFileNamesIn[i];
                    }
                    for (int j = 0; j < inputFileNamesXml.Length; j++)
                    {
                        inputFileNames[inputFileNamesIn.Length + j] = inputFileNamesXml[j];
                    }
                    for (int k = 0; k < inputFileNamesNegf.Length; k++)
                    {
                        inputFileNames[inputFileNamesIn.Length + inputFileNamesXml.Length + k] = inputFileNamesNegf[k];
                    }

                    // With no match in any of the three searches the cursor is reset first, so the
                    // error box is not shown under a wait cursor.
                    if (inputFileNames.Length == 0)
                    {
                        Cursor.Current = Cursors.Default;
                        Array.Sort(inputFileNames);
                        MessageBox.Show("No input files found in this directory tree.", "Cannot add input files",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // doAdding
                        runControl1.AddFiles(inputFileNames);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the search or from AddFiles, such as an
                    // UnauthorizedAccessException from a folder that cannot be listed, is shown to
                    // the user and nothing is added by this handler.
                    MessageBox.Show(ex.Message, "Cannot add directory tree", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Cursor.Current = Cursors.Default;
            }
        }

		private void removeInputFileMainMenu_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedTab = tabPageRun;
			runControl1.SubtractButton_Click(sender, e);			
		}

		private void clearBatchListMainMenu_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedTab = tabPageRun;
			runControl1.ClearAllButton_Click(sender, e);
		}

		private void runSimulationMainMenu_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedTab = tabPageRun;
			runControl1.RunButton_Click(sender, e);
		}

        /// <summary>
        /// All three cluster executables set in settings must exist on disk; if any is missing the
        /// user is told where to set the paths and may open the online help, and the handler
        /// returns without switching tabs or submitting anything.
        /// </summary>
        private void Condor_Button_Click(object sender, EventArgs e)
        {
            if (!File.Exists(Properties.Settings.Default.CondorQueryExecutable) || !File.Exists(Properties.Settings.Default.CondorSubmitExecutable) || !File.Exists(Properties.Settings.Default.CondorStatusExecutable))
            {
                try
                {
                    DialogResult dialogResult = MessageBox.Show("Not all necessary paths are specified for using cluster computing." + Environment.NewLine 
						+ Environment.NewLine + "Please specify the HTCondor installation path under \"Tools\" -> \"Options\" -> \"HTCondor\"." 
						+ Environment.NewLine + Environment.NewLine + "Do you want to visit our online documentation on this feature?", "Missing path", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (dialogResult == DialogResult.Yes)
                    {
                        CallHelp(Properties.Settings.Default.NNCloudDocu);
                    }
                }
                catch (Exception ex)
                {
                    // A failure while showing the message or opening the help is only logged, and
                    // the handler still returns.
                    this.logger.Error(ex, "Tried to do something but failed.");
                }
                return;
            }
			// Only reached when all three executables were found.
			tabControl1.SelectedTab = tabPageRun;
			runControl1.RunCondorButton();
        }

		private void runUnfinishedMainMenu_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedTab = tabPageRun;
			runControl1.RunUnfinishedButton_Click(sender, e);
		}

		private void stopAllMainMenu_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedTab = tabPageRun;
			runControl1.StopButton_Click(sender, e);
		}

		private void stopSelectedMainMenu_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedTab = tabPageRun;
			runControl1.StopSelectedSimulation();
		}
        
        private void softkillSelectedMainMenu_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPageRun;
            runControl1.SoftkillSelectedSimulation();
        }

        /// <summary>
        /// Unlike the other run commands, this one does not switch to the run tab.
        /// </summary>
        private void saveLogNowMainMenu_Click(object sender, EventArgs e)
        {
            runControl1.IntermediateSaveLog();
        }

		#endregion Run_Control_toolbar


        #region Output_Control

		public bool textViewEnabled
		{
			get
			{
				return textViewMainMenu.Enabled;
			}
			set
			{
				textViewMainMenu.Enabled = value;
			}			
		}

		/// <summary>
		/// Mirrors the check mark of the text view menu item only; switching the view itself is
		/// done by textViewMainMenu_Click.
		/// </summary>
		public bool textViewSelected
		{
			get
			{
				return textViewMainMenu.Checked;
			}
			set
			{
				textViewMainMenu.Checked = value;
			}
		}

		/// <summary>
		/// Enables or disables the three hint menu items together; the getter reports only the
		/// zoom-in item.
		/// </summary>
		public bool HintsEnabled
		{
			get
			{
				return ZoomInNoteMainMenu.Enabled;
			}
			set
			{
				ZoomInNoteMainMenu.Enabled = value;
				ZoomOutNoteMainMenu.Enabled = value;
				FurtherOptionsNoteMainMenu.Enabled = value;
			}
		}

        /// <summary>
        /// Switches the active output control to graph view and passes false to
        /// SetTextViewAfterUpdate_function; textViewMainMenu_Click does the reverse and passes
        /// true.
        /// </summary>
        private void graphViewMainMenu_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPageOutput;
            OutputControl currentControl = getCurrentOutputControl();
            if (currentControl != null)
            {
                currentControl.graphControl1.switchToGraphView();
                currentControl.graphControl1.SetTextViewAfterUpdate_function(false);
            }
        }

        private void textViewMainMenu_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPageOutput;
            OutputControl currentControl = getCurrentOutputControl();
            if (currentControl != null)
            {
                currentControl.graphControl1.switchToTextView();
                currentControl.graphControl1.SetTextViewAfterUpdate_function(true);
            }
        }        

        /// <summary>
        /// Reloads everything in the active output control's graph; with no output control only the
        /// tab changes.
        /// </summary>
        private void updateOutputListMainMenu_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedTab = tabPageOutput;
			OutputControl currentControl = getCurrentOutputControl();
			if(currentControl != null)
			{
				currentControl.graphControl1.UpdateAll();
			}
		}

		private void keepOverlayMainMenu_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedTab = tabPageOutput;
			OutputControl currentControl = getCurrentOutputControl();
			if(currentControl != null)
			{
				currentControl.graphControl1.ShowOverlayListPanel();
			}
		}

		/// <summary>
		/// The flag lives on the OutputControl, so each output tab keeps its own toggle; after
		/// flipping it, the graph is given the new value.
		/// </summary>
		private void showSlicesMainMenu_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedTab = tabPageOutput;
			OutputControl currentControl = getCurrentOutputControl();
			if(currentControl != null)
			{
				currentControl.showSlicesSelected = !currentControl.showSlicesSelected;

				currentControl.graphControl1.ShowSlices = currentControl.showSlicesSelected;
			}
		}

		/// <summary>
		/// The three hint items only show help text and change no state.
		/// </summary>
		private void ZoomInNoteMainMenu_Click(object sender, EventArgs e)
		{
			MessageBox.Show("To zoom in, please click on the graph and draw a rectangle while keeping down the mouse button. When the button is released, the view is enlarged to the selected rectangle." ,"How to Zoom In", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void ZoomOutNoteMainMenu_Click(object sender, EventArgs e)
		{
			MessageBox.Show("To zoom out, click on the graph while holding down the Shift key.","How to Zoom Out", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);		
		}

		private void FurtherOptionsNoteMainMenu_Click(object sender, EventArgs e)
		{
			MessageBox.Show("To access a context menu with further options, please click on the graph with the right mouse button.","Further Options", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);		
		}

		#endregion Output_Control


		/// <summary>
		/// These accessors hand the two menu items to other classes, which can then change their
		/// state directly.
		/// </summary>
		public ToolStripMenuItem getGraphViewMainMenu()
		{
			return graphViewMainMenu;
		}

		public ToolStripMenuItem getKeepOverlayMainMenu()
		{
			return keepOverlayMainMenu;
		}

		/// <summary>
		/// Converts the active galralia-type input file to the teltetor syntax by running an
		/// external converter, then opens the converted file in a new input tab.
		/// </summary>
		private void convertPelrerel3InputFileToPelrerelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedTab = tabPageInput;

			var currentControl = getCurrentInputControl();
			if(currentControl == null)
			{
				return;
			}
			string fileName = currentControl.editorcontrol.FileName;

			// If the editor's file name does not point to an existing file, the command returns
			// without any message.
			if(!System.IO.File.Exists(fileName)) return;
			// The file type is judged from the editor's current text, not from the file on disk,
			// while the converter reads the saved file.
			if(TheExecutorBase.GetPelrerelVersion(currentControl.editorcontrol.richTextBox1.Text) != InputFileType.galralia)
			{
				MessageBox.Show("The conversion functionality you called is for pelrerel³ input files only. Make certain that the active input file is a pelrerel³ input file before calling this function.", "Wrong input file format");					
				return;
			}

			// The converter appends "_teltetor" to the base name and keeps the extension, so "C:\sim\qw.in"
			// becomes "C:\sim\qw_teltetor.in". This must match the name the converter writes, because the
			// result is opened only if a file by that name exists.
			string newFileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName) + "_teltetor" + Path.GetExtension(fileName));
			
			// The converter executable is looked for in the editor's ConverterPath folder.
			string converterExe = Path.Combine(currentControl.editorcontrol.ConverterPath, "galralia-teltetor_syntax_converter.exe");

			string dirOfInputFile = Path.GetDirectoryName(fileName);
			// By default the converter writes into the input file's own directory; the block below
			// can replace this.
			string outDirCall = " --outputdirectory \"" + dirOfInputFile + "\"";

			if(File.Exists(converterExe) && File.Exists(fileName))
			{
				// the user does not have write access to Program Files -> have him choose output folder
				if(IOQueries.IsInProgramFiles(fileName) || IOQueries.IsSystemOwned(Path.GetDirectoryName(fileName)))
				{
					// If the user cancels, the command ends and nothing runs. With a chosen
					// folder, both the --outputdirectory argument and the expected result path
					// move there, keeping only the file name, so "qw_teltetor.in" is then looked
					// for in the chosen folder.
					var folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog()
					{
                        Description = "Select the folder where the converted input file should be saved"
					};
					if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
					{
						dirOfInputFile = folderBrowserDialog1.SelectedPath;
						outDirCall = " --outputdirectory \"" + dirOfInputFile + "\"";
						newFileName = Path.Combine(dirOfInputFile, Path.GetFileName(newFileName));
					}
					else
					{
						return;
					}
				}
				string arguments = "--galralia-file \"" + fileName + "\"" + outDirCall;
				// The full command line is built only to be shown in the error message if the
				// conversion throws.
				string callback = "\"" + converterExe + "\" " + arguments;
			
				try
				{
				
					// Output and error streams are redirected and no shell or window is used, so
					// the converter's messages can be captured and shown in a message box.
					var psi = new System.Diagnostics.ProcessStartInfo
						{
							RedirectStandardOutput = true, 
							RedirectStandardInput =  true, 
							RedirectStandardError =  true, 
							UseShellExecute = false, 
							FileName = converterExe, 
							Arguments = arguments, 
							CreateNoWindow = true
						};
                    
                    var p = new System.Diagnostics.Process();
                    p.StartInfo = psi;

                    if (p.Start())
                    {
                        // Standard input is closed right after start, so the converter sees end of
                        // input instead of waiting for it.
                        p.StandardInput.Close();
                    }
                    // Standard output is read asynchronously while standard error is read to its
                    // end on this thread; draining both pipes at once keeps the converter from
                    // blocking on a full pipe. Both reads wait until the converter closes its
                    // streams, so the UI thread waits for the conversion.
                    var standardOutTask = p.StandardOutput.ReadToEndAsync();
                    string error = p.StandardError.ReadToEnd().Trim();
                    string standardOut = standardOutTask.Result.Trim();
					// An empty error stream adds an empty line to the message; otherwise the text
					// is prefixed with "Error: ".
					if(error.Trim() != "")
					{
						error = "Error: " + error;
					}
					MessageBox.Show("Function call finished." + Environment.NewLine + "Output: " + Environment.NewLine + standardOut + Environment.NewLine + error
						, "Convert nn³ to nn++ input file");
					// AddInputTab may return null, in which case the converted file stays on disk
					// but is not opened.
					if(File.Exists(newFileName))
					{
						InputControl newInputControl = AddInputTab();
						if(newInputControl != null)
						{
							newInputControl.editorcontrol.OpenFileUI(newFileName);
							setInputTab(newInputControl);
						}
					}
				}
				catch(Exception exc)
				{
					// Any exception, including one from starting the process, is shown together
					// with the command line built above.
					MessageBox.Show(exc.Message + Environment.NewLine + "Cannot convert galralia input file to negf input file. Following arguments were called: " + callback, "Conversion failed", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
			else
			{
				// Reached when the converter or the input file is missing; both paths are listed
				// so the user can see which one is wrong.
				MessageBox.Show("Make sure the conversion executable and the input file are in the right place." + Environment.NewLine
					+ "Path to Conversion exe: " + converterExe + Environment.NewLine
					+ "Path to input file: " + fileName, "Cannot find files");
			}
		}


		/// <summary>
		/// Converts the active .xml input file to a .negf file with an external converter and opens
		/// the result in a new input tab, following the same steps as the galralia conversion
		/// above.
		/// </summary>
		private void ConvertXmlToNEGFMainMenu_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedTab = tabPageInput;

			var currentControl = getCurrentInputControl();
			if(currentControl != null)
			{
				string converterExe = Path.Combine(currentControl.editorcontrol.ConverterPath, "xml-negf_syntax_converter.exe");
				string fileName = currentControl.editorcontrol.FileName;
				string outDirCall = "";
				string dirOfInputFile = "";
				if(File.Exists(converterExe) && File.Exists(fileName))
				{
					// Compares the last three characters of the path case-insensitively, so
					// "model.XML" passes. This runs only after both files were found to exist.
					if(!(fileName.Substring(fileName.Length-3).ToLower().Equals("xml")))
					{
						MessageBox.Show("The conversion functionality you called is for *.xml input files only. Make certain that the active input file is an xml file before calling this function.", "Wrong input file format");		
						return;
					}
					// The result name replaces the last three characters: "C:\sim\qw.xml" becomes
					// "C:\sim\qw.negf". Outside protected locations no --outputdirectory is
					// passed, and the result is looked for at this path next to the input.
					string newFileName = fileName.Remove(fileName.Length-3) + "negf";
					// The same protected-location handling as in the galralia conversion: the user
					// picks an output folder or the command is cancelled.
					if(IOQueries.IsInProgramFiles(fileName) || IOQueries.IsSystemOwned(Path.GetDirectoryName(fileName)))
					{
						var folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog()
						{
                            Description = "Select the folder where the converted input file should be saved"
						};
						if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
						{
							dirOfInputFile = folderBrowserDialog1.SelectedPath;
							outDirCall = " --outputdirectory \"" + dirOfInputFile + "\"";
							newFileName = Path.Combine(dirOfInputFile, Path.GetFileName(newFileName));
						}
						else
						{
							return;
						}
					}
					string arguments = "--xml-file \"" + fileName + "\"" + outDirCall;
					string callback = "\"" + converterExe + "\" " + arguments;
			
					try
					{
				
						var psi = new System.Diagnostics.ProcessStartInfo
							{
								RedirectStandardOutput = true, 
								RedirectStandardInput =  true, 
								RedirectStandardError =  true, 
								UseShellExecute = false, 
								FileName = converterExe, 
								Arguments = arguments, 
								CreateNoWindow = true
							};

                        var p = new System.Diagnostics.Process();
						p.StartInfo = psi;

						if (p.Start())
						{
							p.StandardInput.Close();
						}
						var standardOutTask = p.StandardOutput.ReadToEndAsync();
						string error = p.StandardError.ReadToEnd().Trim();
						string standardOut = standardOutTask.Result.Trim();
						if(error.Trim() != "")
						{
							error = "Error: " + error;
						}
						MessageBox.Show("Function call finished." + Environment.NewLine + "Output: " + Environment.NewLine + standardOut + Environment.NewLine + error
							, "Convert *.xml to *.negf input file");
						// a failed conversion writes no file and opens no (empty) tab
						InputControl newInputControl = File.Exists(newFileName) ? AddInputTab() : null;
						if(newInputControl != null)
						{
							newInputControl.editorcontrol.OpenFileUI(newFileName);
							setInputTab(newInputControl);
						}
					}
					catch(Exception exc)
					{
						MessageBox.Show(exc.Message + Environment.NewLine + "Cannot convert xml input file to negf input file. Following arguments were called: " + callback, "Conversion failed", MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
				}
				else
				{
					// Shown when the converter or the input file is missing; the file type itself
					// is checked only after both exist.
					MessageBox.Show("Make certain that the currently active input file is a xml input file and that the conversion executable exists. " + Environment.NewLine 
						+ "Used paths:" + Environment.NewLine 
						+ "Exe: " + converterExe + Environment.NewLine
						+ "Input file: " + fileName, "Missing file for Conversion");
				}
			}
		}


		/// <summary>
		/// The clean-up form is shown modally and disposed as soon as it closes.
		/// </summary>
		private void cleanUpFolderMainMenu_Click(object sender, EventArgs e)
		{
			var cleanUpFolder = new CleanUpFolderForm();
			cleanUpFolder.ShowDialog();
			cleanUpFolder.Dispose();
		}

		/// <summary>
		/// Snapshots the relevant settings, shows the options dialog, then compares each setting
		/// with its snapshot so that only affected parts are refreshed.
		/// </summary>
		private void optionsMainMenu_Click(object sender, EventArgs e)
		{
            // Licenses are checked before the dialog opens and again afterwards if any
            // license-related setting changed.
            CheckAllLicenses();
            string simOutCheck = Properties.Settings.Default.SimOutput;
			bool decSeparator = Properties.Settings.Default.DecimalSeparatorAlwaysPoint;
			decimal strokeWidth = Properties.Settings.Default.PlotLineThickness;
			bool canvasStyleGray = Properties.Settings.Default.PlotCanvasStyle;
			bool drawGrid = Properties.Settings.Default.ShowDiagramGrid;
			bool antiAlias = Properties.Settings.Default.AntialiasingOn;
			bool showBoldAxes = Properties.Settings.Default.ShowBoldAxes;
			bool useTeltetorForMSB = Properties.Settings.Default.UseTeltetorForMSB;
            bool SyntaxVarsSaved = Properties.Settings.Default.SyntaxHighDefaultEnabled;
            string licFileNameGALRALIA = Properties.Settings.Default.LicenseFilenn3;
            string licFileNameTELTETOR = Properties.Settings.Default.LicenseFilennp;
            string licFileNameMSB = Properties.Settings.Default.LicenseFileMSB;
            string licFileNameNEGF = Properties.Settings.Default.LicenseFileNEGF;
            // The dialog is modal, so every value read above still holds its pre-dialog state for
            // the comparisons below.
            OptionsForm optionsForm = new OptionsForm();
            optionsForm.ShowDialog();
            // These three refreshes run after every close of the dialog, whether or not anything
            // changed.
            UpdateUI();
            runControl1.UpdateButtonStates();
            runControl1.batchListControl1.UpdateHosts();

            SetDefaultnnNegfVersion();

            // A changed default for syntax highlighting is folded into EditorSettingsChanged, so
            // the test below needs only that flag besides the MSB option.
            if (SyntaxVarsSaved != Properties.Settings.Default.SyntaxHighDefaultEnabled) Properties.Settings.Default.EditorSettingsChanged = true;

            var inputControlswitch = getInputControls();
            if (inputControlswitch != null)
            {
                // On a change, every open editor rebuilds its highlighting rules, rehighlights and
                // refreshes its edit buttons, in that order.
                if (useTeltetorForMSB != Properties.Settings.Default.UseTeltetorForMSB || Properties.Settings.Default.EditorSettingsChanged)
                {
                    for (int i = 0; i < inputControlswitch.Length; i++)
                    {
                        inputControlswitch[i].editorcontrol.InitializeSyntaxHighlighting();
                        inputControlswitch[i].editorcontrol.SyntaxHighlightingAsync();
                        inputControlswitch[i].editorcontrol.UpdateEditButtonStates();
                    }
                }
            }
            // A changed MSB option or any of the four license file names triggers a fresh license
            // check and a refresh of the product license names shown in the batch list.
            if (useTeltetorForMSB != Properties.Settings.Default.UseTeltetorForMSB ||
                licFileNameGALRALIA != Properties.Settings.Default.LicenseFilenn3 ||
                licFileNameTELTETOR != Properties.Settings.Default.LicenseFilennp ||
                licFileNameMSB != Properties.Settings.Default.LicenseFileMSB ||
                licFileNameNEGF != Properties.Settings.Default.LicenseFileNEGF)
            {
                CheckAllLicenses();
                runControl1.batchListControl1.UpdateAll_ProductLicNames();
            }

            // The output refreshes below touch only the active output tab.
            OutputControl currentControl = getCurrentOutputControl();           
            if(currentControl != null)
			{
				// A new output folder is shown in that tab's folder view and used as its caption.
				if( simOutCheck != Properties.Settings.Default.SimOutput )
				{
					currentControl.graphControl1.outputFolderView1.OutputFolder = Properties.Settings.Default.SimOutput;
					currentControl.TabReference.Text = Properties.Settings.Default.SimOutput;
				}

                // A change in any one of these six plot settings triggers a single UpdateGraph.
                if ( decSeparator != Properties.Settings.Default.DecimalSeparatorAlwaysPoint
					|| strokeWidth != Properties.Settings.Default.PlotLineThickness
					|| canvasStyleGray != Properties.Settings.Default.PlotCanvasStyle
					|| drawGrid != Properties.Settings.Default.ShowDiagramGrid
					|| antiAlias != Properties.Settings.Default.AntialiasingOn
					|| showBoldAxes != Properties.Settings.Default.ShowBoldAxes)
				{
					UpdateGraph();
				}

				ViewGraphControl viewGraphControl1 = currentControl.graphControl1.getViewGraphControl();
                // A failure to update the color scale is logged and the handler carries on.
                try
                {
                    viewGraphControl1.UpdateColorScale();
                }
                catch (Exception ex)
                {
                    this.logger.Error("Could not update color scale: " + ex.ToString() + Environment.NewLine);
                }
				optionsForm.Dispose(); // don't need anymore
            }
        }


        /// <summary>
        /// Records whether a simulation is running while cluster use is turned on, then opens the
        /// cluster settings and, after the dialog closes, refreshes the UI, run buttons and host
        /// list.
        /// </summary>
        private void clusterOptionsMainMenu_Click(object sender, EventArgs e)
        {
			// update general cluster availability
            Properties.Settings.Default.CondorSimRunning4Tools = runControl1.SimRunning && Properties.Settings.Default.UseCondor;
            openClusterSettings(this._remoteExecutionService);			
			UpdateUI();
			runControl1.UpdateButtonStates();
			runControl1.batchListControl1.UpdateHosts();
        }

        /// <summary>
        /// Static and dependent only on the given remote execution service, so it can be called
        /// without a MainForm instance; the dialog is modal and disposed once closed.
        /// </summary>
        public static void openClusterSettings(RemoteExecutionService.IRemoteExecutionService remoteExecutionService)
        {
            OptionsFormCondor optionsFormCondor = new OptionsFormCondor(remoteExecutionService);
            optionsFormCondor.ShowDialog();
            optionsFormCondor.Dispose();
        }


        /// <summary>
        /// Stores the processor name in LocalProcessorInfo.
        /// </summary>
        private static void GetProcessorInfo()
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // no WMI under Mono: the first "model name" line of /proc/cpuinfo names the processor
                foreach (string line in File.ReadLines("/proc/cpuinfo"))
                {
                    // Keeps the text after the first colon, trimmed: "model name : Foo CPU" gives
                    // "Foo CPU". If no line starts with "model name", the loop ends and control
                    // falls through to the WMI query below.
                    if (line.StartsWith("model name"))
                    {
                        Properties.Settings.Default.LocalProcessorInfo = line.Substring(line.IndexOf(':') + 1).Trim();
                        return;
                    }
                }
            }
            // Outside Unix, the Name of the first Win32_Processor result is stored.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_Processor");
            foreach (ManagementObject info in searcher.Get())
            {
                Properties.Settings.Default.LocalProcessorInfo = info["Name"].ToString();
                break; // its just the info we need, not the same information about multiple processors (Dual Board?)
            }
        }

		private static void GetEnvironmentInfo()
		{
			// Environment.GetEnvironmentVariable returns null when the variable is not set, so the
			// setting can end up null.
			Properties.Settings.Default.LocalProcessorIdent = Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER");
		}

        /// <summary>
        /// Builds an operating system label from the platform id and stores it in LocalOS_Version;
        /// only the Windows ids query WMI, for the caption and architecture of each
        /// Win32_OperatingSystem result.
        /// </summary>
        private static void GetOSVersion()
        {
            PlatformID pid = Environment.OSVersion.Platform;
            string olist = "";
            switch (pid)
            {
                case PlatformID.MacOSX:
                    olist = "Mac";
                    break;
                case PlatformID.Unix:
                    olist = "Linux";
                    break;
                case PlatformID.Win32NT:
                case PlatformID.Win32S:
                case PlatformID.Win32Windows:
                case PlatformID.WinCE:
                    olist = "Windows: ";
                    try
                    {
                        using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem"))
                        {
                            ManagementObjectCollection information = searcher.Get();
                            if (information != null)
                            {
                                foreach (ManagementObject obj in information)
                                {
                                    // Each result appends "Caption - OSArchitecture" to the
                                    // "Windows: " prefix.
                                    olist += obj["Caption"].ToString() + " - " + obj["OSArchitecture"].ToString();
                                }
                            }
                            // The replacements act on the whole combined string, so any caption
                            // containing these build strings shows the shorter name.
                            olist = olist.Replace("NT 5.1.2600", "XP");
                            olist = olist.Replace("NT 5.2.3790", "Server 2003");
                        }
                    }
                    catch
                    {
                        // Any WMI failure yields "Windows: undetected", plus whatever was appended
                        // before the failure.
                        olist += "undetected";
                    }
                    break;
                // Platform ids not listed above give "Undetected".
                default:
                    olist = "Undetected";
                    break;
            }
            Properties.Settings.Default.LocalOS_Version = olist;
        }

        private static void Get45PlusFromRegistry()
        {
            const string subkey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";

            // Opens the subkey in the 32-bit view of HKEY_LOCAL_MACHINE; OpenSubKey returns null
            // for a missing key, so the test below covers both a missing key and a missing Release
            // value.
            using (var ndpKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32).OpenSubKey(subkey))
            {
                if (ndpKey != null && ndpKey.GetValue("Release") != null)
                {
                    // The Release value is read as a DWORD, which the registry API returns as an
                    // int, so the cast holds for that value type.
                    Properties.Settings.Default.LocalDotNetFramework = ".NET Framework Version: " + CheckFor45PlusVersion((int)ndpKey.GetValue("Release"));
                }
                else
                {                    
                    // With no key or no Release value the user is warned, and a fallback text is
                    // stored instead of a version.
                    System.Windows.Forms.MessageBox.Show(".NET Framework Version 4.5 or later is not detected." + Environment.NewLine + "Please install at least version 4.5.2 to enable the pelrerel software to run correctly.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    Properties.Settings.Default.LocalDotNetFramework = "No 4.5 or later version detected";
                }
            }
        }

        // Checking the version using >= will enable forward compatibility,  
        // however you should always compile your code on newer versions of 
        // the framework to ensure your app works the same. 
        private static string CheckFor45PlusVersion(int releaseKey)
        {
            // Thresholds are tested from highest to lowest and the first match wins: 461310 fails
            // the 528040 and 461808 tests but passes 461308, so it gives "4.7.1". Any key at or
            // above 528040 is reported as "4.8 or later"; keys below 378389 reach the final
            // return.
            if (releaseKey >= 528040)
                return "4.8 or later";
            if (releaseKey >= 461808)
                return "4.7.2";
            if (releaseKey >= 461308)
                return "4.7.1";
            if (releaseKey >= 460798)
                return "4.7";
            if (releaseKey >= 394802)
                return "4.6.2";
            if (releaseKey >= 394254)
                return "4.6.1";
            if (releaseKey >= 393295)
                return "4.6";
            if (releaseKey >= 379893)
                return "4.5.2";
            if (releaseKey >= 378675)
                return "4.5.1";
            if (releaseKey >= 378389)
                return "4.5";
            // This code should never execute. A non-null release key should mean 
            // that 4.5 or later is installed. 
            return "No 4.5 or later version detected";
        }

        private static void GetRAMInfo()
        {
            int installedRAM = 0;
            var CS = new Microsoft.VisualBasic.Devices.ComputerInfo();
            // Total bytes are divided by 1024 three times and rounded up, so 16,852,000,000 bytes
            // (about 15.7) is stored as 16, giving a setting like "MACHINE, 16 GB".
            installedRAM = Convert.ToInt32(Math.Ceiling((double)(CS.TotalPhysicalMemory / 1024d / 1024d / 1024d)));
            Properties.Settings.Default.LocalPcInfo = System.Environment.MachineName + ", " + installedRAM + " GB";
        }
		
        /// <summary>
        /// Get the IP address of this machine
        /// </summary>
        /// <returns>The local IP Address of this machine.</returns>
        public static string GetLocalIPAddress()
        {
            // An empty host name resolves the local machine. The first IPv4 address wins; only
            // when none exists is the first IPv6 address used, and with neither the method throws.
            // The order of AddressList decides which address is picked when there are several.
            var host = Dns.GetHostEntry("");
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    return ip.ToString();
                }
            }
            throw new Exception("No network adapters with an IPv4 or IPv6 address in the system!");
        }

        #region Licensing

        private void activateLicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActivateClickedAsync();
        }

        #endregion Licensing
    }
}
