namespace evtalio
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void MainForm_Shown(object sender, System.EventArgs e)
		{
			if (showAboutBoxAtStartup)
			{
				aboutEvtalioToolStripMenuItem_Click(this, EventArgs.Empty);	// has to be delayed until form is shown, otherwise MessageBox belongs to owner window (in this case: nobody)
			}

			// check for updates
			AutoUpdate update = new AutoUpdate();
			update.CheckForUpdateAsync(ProductVersion);
			update.CheckForAlertAsync();
			
			// autoconfiguration on the first start of evtalio
			if (evtalio.Properties.Settings.Default.NN3ExeWin == "" || evtalio.Properties.Settings.Default.TELTETORExeWin == "" || (evtalio.Properties.Settings.Default.MSBExecutable == "" && !evtalio.Properties.Settings.Default.UseTeltetorForMSB) || evtalio.Properties.Settings.Default.NegfPPExeWin == "" || evtalio.Properties.Settings.Default.NegfCSharpExeWin == "")
			{
				// check for executable files in folder 'bin'
				bool foundExecutable = false;
				// Any exception, e.g. from GetFiles when the folder two levels above AppDirectory
				// is missing, skips all remaining lookups. foundExecutable keeps what was set
				// before the exception.
				try
				{
					// set galralia executable
					if (evtalio.Properties.Settings.Default.NN3ExeWin == "")
					{
						string[] files;
						if (Environment.OSVersion.Platform == PlatformID.MacOSX || Environment.OSVersion.Platform == PlatformID.Unix)
						{
							// The search goes two levels above AppDirectory and through all
							// subfolders. On Unix and macOS the executable has no .exe suffix.
							files = System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.AppDirectory)), "pelrerel3_*", System.IO.SearchOption.AllDirectories);
						}
						else
						{
							files = System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.AppDirectory)), "pelrerel3_*.exe", System.IO.SearchOption.AllDirectories);
						}
						if (files.Length > 0)
						{
							// Starting at 1 copies any file named like NN3Best64BitExecutable into
							// slot 0, so that file wins over whatever the search returned first.
							// The name test ignores case. If several paths match, the last one
							// wins. If none match, the first path found is used, and
							// Directory.GetFiles does not guarantee any order.
							for (int i = 1; i < files.Length; i++)
							{
								if (string.Compare(System.IO.Path.GetFileName(files[i]), evtalio.Properties.Settings.Default.NN3Best64BitExecutable, true) == 0)
								{
									files[0] = files[i];  // so always pick
								}
							}
							evtalio.Properties.Settings.Default.NN3ExeWin = files[0];
							foundExecutable = true;
						}
					}
					else
					{
						foundExecutable = true;
					}

					// teltetor executable 
					string folder;
					if (evtalio.Properties.Settings.Default.TELTETORExeWin == "")
					{
						folder = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.AppDirectory)), "pelrerel++");
						folder = System.IO.Path.Combine(folder, "bin");
						folder = System.IO.Path.Combine(folder, "pelrerel++_Intel_64bit.exe");
						if (System.IO.File.Exists(folder))
						{
							evtalio.Properties.Settings.Default.TELTETORExeWin = folder;
							foundExecutable = true;
						}
						else
						{
							folder = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.AppDirectory)), "pelrerel++");
							folder = System.IO.Path.Combine(folder, "bin 32bit");
							folder = System.IO.Path.Combine(folder, "pelrerel++_Microsoft_32bit_free.exe");
							if (System.IO.File.Exists(folder))
							{
								evtalio.Properties.Settings.Default.TELTETORExeWin = folder;
								foundExecutable = true;
							}
							else
							{
								folder = System.IO.Path.Combine(evtalio.Properties.Settings.Default.AppDirectory, "pelrerel++");
								folder = System.IO.Path.Combine(folder, "bin 64bit");
								folder = System.IO.Path.Combine(folder, "pelrerel++_Intel_64bit.exe");
								if (System.IO.File.Exists(folder))
								{
									evtalio.Properties.Settings.Default.TELTETORExeWin = folder;
									foundExecutable = true;
								}
							}
						}
					}
					else
					{
						foundExecutable = true;
					}

					// MSB executable 
					if (evtalio.Properties.Settings.Default.MSBExecutable == "")
					{
						// When teltetor handles MSB, the MSB path stays empty and the outer
						// condition does not require it.
						if (!evtalio.Properties.Settings.Default.UseTeltetorForMSB)
						{
							folder = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.AppDirectory)), "pelrerel.MSB");
							folder = System.IO.Path.Combine(folder, "x64");
							folder = System.IO.Path.Combine(folder, "pelrerel.MSB.exe");
							if (System.IO.File.Exists(folder))
							{
								evtalio.Properties.Settings.Default.MSBExecutable = folder;
								foundExecutable = true;
							}
						}
						//else teltetor found above
					}
					else
					{
						foundExecutable = true;
					}

					// nnNEGF C++ executable
					if (evtalio.Properties.Settings.Default.NegfPPExeWin == "")
					{
						folder = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.AppDirectory)), "pelrerel.NEGF");
						folder = System.IO.Path.Combine(folder, "bin", "pelrerel.NEGF_win.exe");
						if (System.IO.File.Exists(folder))
						{
							evtalio.Properties.Settings.Default.NegfPPExeWin = folder;
							foundExecutable = true;
						}
						else
						{
							folder = System.IO.Path.Combine(evtalio.Properties.Settings.Default.AppDirectory, "pelrerel.NEGF++");
							folder = System.IO.Path.Combine(folder, "pelrerel.NEGF++_win_Microsoft.exe");
							if (System.IO.File.Exists(folder))
							{
								evtalio.Properties.Settings.Default.NegfPPExeWin = folder;
								foundExecutable = true;
							}
						}
	
					}
					else
					{
						foundExecutable = true;
					}

					// nnNEGF C executable
					if (evtalio.Properties.Settings.Default.NegfCSharpExeWin == "")
					{
						folder = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.AppDirectory)), "pelrerel.NEGF_classic");
						folder = System.IO.Path.Combine(folder, "bin", "pelrerel.NEGF.exe");
						if (System.IO.File.Exists(folder))
						{
							evtalio.Properties.Settings.Default.NegfCSharpExeWin = folder;
							foundExecutable = true;
						}
					}
					else
					{
						foundExecutable = true;
					}

					// When only the classic NEGF executable is configured, preferring the ++
					// version is switched off, since neither ++ path is set.
					if (evtalio.Properties.Settings.Default.NegfCSharpExeWin != "" && 
						evtalio.Properties.Settings.Default.NegfPPExeWin == "" &&
						evtalio.Properties.Settings.Default.NegfPPExeLin == "") evtalio.Properties.Settings.Default.UsePPVrsnOfNegfExe = false;

				}
				catch (System.Exception ex)
				{
					this.logger.Error(ex, "Tried auto configure executables but failed.");
				}

				// foundExecutable is true as soon as any single executable was already set or was
				// found. The message appears only when none is available.
				if (!foundExecutable)
				{
					MessageBox.Show("Cannot find any pelrerel executables." + System.Environment.NewLine + System.Environment.NewLine + "Please set executable files in 'Tools' --> 'Options'.", "Auto configuration: Location of pelrerel executables", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}

			bool foundLicense = false;
			bool licenseFound = false;
			// Only emptiness is tested here. When all four settings are non-empty, the license
			// counts as found without checking the files.
			if (evtalio.Properties.Settings.Default.LicenseFileMSB == "" || evtalio.Properties.Settings.Default.LicenseFilenn3 == "" || evtalio.Properties.Settings.Default.LicenseFilennp == "" || evtalio.Properties.Settings.Default.LicenseFileNEGF == "")
			{
				// This falls back to a License folder next to the installation when the configured
				// folder is missing or holds no files.
				if (!System.IO.Directory.Exists(evtalio.Properties.Settings.Default.LicenseDestinationFolder) || System.IO.Directory.GetFiles(evtalio.Properties.Settings.Default.LicenseDestinationFolder).Length == 0)
				{
					//default license destination folder does not exist or contains no license file
					evtalio.Properties.Settings.Default.LicenseDestinationFolder = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.AppDirectory)), "License");
				}

				try
				{
					// With overwrite false, a product whose stored license file still exists keeps
					// it, and no search is done for it.
					bool overwrite = false;

					// Array order is priority, and the first existing file wins. license.txt and
					// License_free.lic appear in both the galralia and teltetor lists, so one file
					// can be assigned to both products.
					licenseFound = SearchAndSetLicensePath(evtalio.Properties.Settings.Default.LicenseDestinationFolder, new string[] { "License_galralia.lic", "License_teltetor.lic", "License_galralia_evaluation.lic", "License_teltetor_evaluation.lic", "license.txt", "License_free.lic" }, "galralia", overwrite);
					
					foundLicense = SearchAndSetLicensePath(evtalio.Properties.Settings.Default.LicenseDestinationFolder, new string[] { "License_teltetor.lic", "License_teltetor_evaluation.lic", "teltetor.lic", "license.txt", "License_free.lic" }, "teltetor", overwrite);
					// licenseFound becomes true if any product gets a license. It stays false only
					// when none was found, which opens the license console below.
					if (foundLicense) licenseFound = foundLicense;

					foundLicense = SearchAndSetLicensePath(evtalio.Properties.Settings.Default.LicenseDestinationFolder, new string[] { "License_nnMSB.lic", "nnMSB.lic" }, "nnMSB", overwrite);
					if (foundLicense) licenseFound = foundLicense;

					foundLicense = SearchAndSetLicensePath(evtalio.Properties.Settings.Default.LicenseDestinationFolder, new string[] { "License_nnNEGF.lic", "License_nnQCL.lic", "License_nnNEGF_evaluation.lic", "nnQCL.lic" }, "nnNEGF", overwrite);
					if (foundLicense) licenseFound = foundLicense;
				}
				catch (System.Exception ex)
				{
					this.logger.Error(ex, "Tried to do something but failed.");
				}
			}
			else licenseFound = true;
			
			// if no license found open license console
			if (!licenseFound) ActivateClickedAsync(); // The function opens the license console if no license have been found.
			else CheckAllLicenses();                   // check all valid licenses
			
			// set database files
			if (evtalio.Properties.Settings.Default.DatabaseFile_galralia == "" || evtalio.Properties.Settings.Default.DatabaseFile_teltetor == "" || evtalio.Properties.Settings.Default.DatabaseFile_MSB == ""
				|| evtalio.Properties.Settings.Default.DatabaseFile_NEGFCSharp == "" || evtalio.Properties.Settings.Default.DatabaseFile_NEGFpp == "" )
			{
				try
				{
					// Each database is looked up on its own. A setting that is already non-empty
					// is replaced too whenever its finder returns an existing file, because only
					// the outer condition tests emptiness.
					string path = this.findDatabase_galralia();
					if (System.IO.File.Exists(path))
					{
						evtalio.Properties.Settings.Default.DatabaseFile_galralia = path;
						path = "";
					}

					path = this.findDatabase_teltetor();
					if (System.IO.File.Exists(path))
					{
						evtalio.Properties.Settings.Default.DatabaseFile_teltetor = path;
						path = "";
					}

					path = this.findDatabase_nnNEGFcsharp();
					if (System.IO.File.Exists(path))
					{
						evtalio.Properties.Settings.Default.DatabaseFile_NEGFCSharp = path;
						path = "";
					}

					path = this.findDatabase_nnNEGFpp();
					if (System.IO.File.Exists(path))
					{
						evtalio.Properties.Settings.Default.DatabaseFile_NEGFpp = path;
						path = "";
					}

					path = this.findDatabase_nnMSB();
					if (System.IO.File.Exists(path))
					{
						evtalio.Properties.Settings.Default.DatabaseFile_MSB = path;
						path = "";
					}

				}
				catch (System.Exception ex)
				{
					this.logger.Error(ex, "Autoconfiguration of databases failed: " + ex.Message);
				}
			}
			
			// ensure that SimOutput folder exists
			if (!System.IO.Directory.Exists(evtalio.Properties.Settings.Default.SimOutput))
			{
				string folder_name = "";
				string folder = System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.AppDirectory));
				// The installation folder is used only when it is neither system-owned nor under
				// Program Files. Otherwise output goes to Documents\pelrerel\Output.
				if (!IOQueries.IsSystemOwned(folder) && !IOQueries.IsInProgramFiles(folder))	// pelrerel folder
				{
					folder_name = System.IO.Path.Combine(folder, "Output");
				}
				else
				{
					folder_name = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "pelrerel", "Output");
				}

				if (System.IO.Directory.Exists(folder_name))
				{
					evtalio.Properties.Settings.Default.SimOutput = folder_name;
				}
				else
				{
					bool foundFolder = false;
					try
					{
						// CreateDirectory also creates missing parent folders. SimOutput is set
						// before the "My input files" folder is created. If that second call
						// throws, the setting is already changed but the folder dialog still
						// opens.
						System.IO.Directory.CreateDirectory(folder_name);
						evtalio.Properties.Settings.Default.SimOutput = folder_name;
						System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(folder_name), "My input files"));
						foundFolder = true;
					}
					catch (Exception ex)
					{
						MessageBox.Show("Creating output folder failed (" + ex.Message + ")." + System.Environment.NewLine + System.Environment.NewLine + "Please set output folder in 'Options'.", "Auto configuration: Simulation output folder", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}

					if (!foundFolder)
					{
						FolderBrowserDialog dlgFolderBrowser = new FolderBrowserDialog();
						dlgFolderBrowser.Description = "Select your Output folder";
						dlgFolderBrowser.RootFolder = System.Environment.SpecialFolder.MyComputer;
						DialogResult result = dlgFolderBrowser.ShowDialog();
						if (result == System.Windows.Forms.DialogResult.OK)
						{
							folder_name = dlgFolderBrowser.SelectedPath;
							evtalio.Properties.Settings.Default.SimOutput = folder_name;
						}
						else
						{
							// On cancel, the setting points at the Documents default even though
							// that folder may not exist.
							evtalio.Properties.Settings.Default.SimOutput = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "pelrerel", "Output");
							MessageBox.Show("Please set output folder in 'Options'.", "Auto configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
				}
			}
			
			// This runs after executable autoconfiguration, so the paths set above are already in
			// the settings.
			SetDefaultnnNegfVersion();
			
			UpdateUI();
			UpdateGraph();
			
			if (evtalio.Properties.Settings.Default.ReplaceDataWithChecksum)
			{
				MessageBox.Show("Please remember that the option 'Replace simulation output files by their checksum' is turned on. This is a debugging feature intended mainly for developers." + System.Environment.NewLine + System.Environment.NewLine + "In order to get meaningful simulation results, you may want to switch it off in 'Tools -> Options -> Expert settings'.", "Reminder", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			
			// First Startup
			if (evtalio.Properties.Settings.Default.FirstProgramStart)
			{
				// The flag is cleared before searching, so a failed search is not retried on the
				// next start.
				evtalio.Properties.Settings.Default.FirstProgramStart = false;
				string path_ = "";
				string testfolder = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "pelrerel");
				
				if (evtalio.Properties.Settings.Default.NegfDefaultExe != "") path_ = evtalio.Properties.Settings.Default.FirstStartSampleFileNEGF; //open NEGF file as first file
				else path_ = evtalio.Properties.Settings.Default.FirstStartSampleFile;   // open nnnano/teltetor file as first file
				
				try
				{
					string testpath = System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(evtalio.Properties.Settings.Default.AppDirectory));
					if (!setFirstInputFile(testpath, path_))
					{
						testpath = testfolder; // try also the default installation path;
						// Fallback chain: NEGF sample under the installation tree, then under
						// Documents\pelrerel. After that the galralia/teltetor sample is tried,
						// first in AppDirectory, then in Documents\pelrerel.
						if (!setFirstInputFile(testpath, path_) && evtalio.Properties.Settings.Default.NegfDefaultExe != "") // if first file was not found also try to start galralia/teltetor inputfile instead
						{
							path_ = evtalio.Properties.Settings.Default.FirstStartSampleFile;
							string testpath2 = evtalio.Properties.Settings.Default.AppDirectory;
							if (!setFirstInputFile(testpath2, path_))  // first try the installation path
							{
								setFirstInputFile(testpath, path_); // then try the typical installation path 
							}
						}
					}
				}
				catch (System.Exception ex)
				{
					this.logger.Error(ex, "Tried to do something but failed.");
				}
				
			}
			
			// open file specified as argument in command line
			string [] args = System.Environment.GetCommandLineArgs();
			bool argumentFileFound = false;

			// args[0] is the program path, so exactly one file argument is opened.
			if (args.Length > 1 && args.Length == 2)
			{
				InputControl input = AddInputTab();
				if (input != null)
				{
					// A file that fails to open leaves argumentFileFound false, so the last editor
					// file is restored in another tab.
					argumentFileFound = input.editorcontrol.OpenFileUI(args[1]);
				}
			}
			
			// restore input file (except file given in command line)
			if (!argumentFileFound && System.IO.File.Exists(evtalio.Properties.Settings.Default.EditorFileName))
			{
				InputControl input = AddInputTab();
				if (input != null)
				{
					input.editorcontrol.OpenFileUI(evtalio.Properties.Settings.Default.EditorFileName);
				}
			}
		}
		
		// find input file and set as EditorFileName
		private bool setFirstInputFile(string path, string exampleInputFile)
		{
			// search file at path
			try {
				// exampleInputFile is a search pattern, so wildcards in it match more than one
				// name.
				string[] files = System.IO.Directory.GetFiles(path, exampleInputFile, System.IO.SearchOption.AllDirectories);
				if (files.Length > 0)
				{
					// GetFiles returns paths rooted at path. Path.Combine returns a rooted second
					// argument unchanged, so this stores files[0].
					evtalio.Properties.Settings.Default.EditorFileName = System.IO.Path.Combine(path, files[0]);
					return true;
				}
				else return false;
				
			} catch {
				// Any failure, e.g. a missing folder or denied access, is treated as not found.
				return false;
			}
		}
		
		// find license file
		// set settings strings for license input field
		// licPropertyID should be one of 'nnMSB', 'teltetor', 'galralia', 'nnNEGF'
		// destinationPath: License_teltetor.lic is search for in this folder, if file is found the path is saved in settings
		// return true, if license file is found
		private bool SearchAndSetLicensePath(string destinationPath, string[] licNames, string licPropertyID, bool overwrite)
		{
			bool licenseAlreadySelected = false;
			bool licenseFound = false;
			string licNameOld = "";
			string licName ="";
			string licNameTxtBx ="";
			switch (licPropertyID)
			{
				case "teltetor":
					licNameOld = evtalio.Properties.Settings.Default.LicenseFilennp;
					break;
				case "galralia":
					licNameOld = evtalio.Properties.Settings.Default.LicenseFilenn3;
					break;
				case "nnMSB":
					licNameOld = evtalio.Properties.Settings.Default.LicenseFileMSB;
					break;
				case "nnNEGF":
					licNameOld = evtalio.Properties.Settings.Default.LicenseFileNEGF;
					break;
			}
			// A stored path counts only if the file still exists. Without overwrite, it is
			// returned before the folder is searched.
			if (licNameOld != "" && System.IO.File.Exists(licNameOld))
			{
				licenseAlreadySelected = true;
				if (!overwrite)
				{
					return licenseAlreadySelected;
				}
			}
			
			foreach (string license in licNames)
			{
				licName = System.IO.Path.Combine(destinationPath, license);
				if (System.IO.File.Exists(licName))
				{
					licenseFound = true;
					break;
				}
			}
			// If nothing was found and no old file exists, licNameTxtBx stays empty, so the
			// setting is cleared rather than left pointing at a missing file.
			if (licenseFound)
			{
				licNameTxtBx = licName;
			}
			else if (licenseAlreadySelected)
			{
				licNameTxtBx = licNameOld;
			}
			// An unknown licPropertyID reads and writes no setting. The search result is still
			// returned.
			switch (licPropertyID)
			{
				case "teltetor":
					evtalio.Properties.Settings.Default.LicenseFilennp = licNameTxtBx;
					break;
				case "galralia":
					evtalio.Properties.Settings.Default.LicenseFilenn3 = licNameTxtBx;
					break;
				case "nnMSB":
					evtalio.Properties.Settings.Default.LicenseFileMSB = licNameTxtBx;
					break;
				case "nnNEGF":
					evtalio.Properties.Settings.Default.LicenseFileNEGF = licNameTxtBx;
					break;
			}
			
			// With overwrite true, an old file that exists but no new match returns false, while
			// the old path is kept.
			return licenseFound;
		}
		
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (runControl1.SimRunning)
			{
				if (evtalio.Properties.Settings.Default.UseCondor)
				{
					System.Windows.Forms.DialogResult result = MessageBox.Show("Simulation is currently running." + System.Environment.NewLine + 
						                                                       "Do you want to close evtalio without aborting the simulation?" + System.Environment.NewLine +
						                                                       "Note: .log and _condor.log files cannot be written in output folder of input files in this case." + System.Environment.NewLine +
						                                                       "They will be saved in: \"" + evtalio.Properties.Settings.Default.SimOutput + "\"" + System.Environment.NewLine + "('No' will close evtalio and also abort the simulation.)", 
						                                                       "Closing pelrerel", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					// Yes keeps the Condor job running. No stops it. In both cases settings are
					// saved here before the form closes.
					if (result == System.Windows.Forms.DialogResult.Cancel)
					{
						e.Cancel = true;
						return;
					}
					else if (result == System.Windows.Forms.DialogResult.No)
					{
						if (runControl1.SimRunning)
						{
							runControl1.StopButton_Click(this, EventArgs.Empty);
						}
					}
					SaveRecentFiles();
					evtalio.Properties.Settings.Default.Save();
				}
				else 
				{
					System.Windows.Forms.DialogResult result = MessageBox.Show("Simulation is currently running." + System.Environment.NewLine + 
						                                                       "Do you want to abort the simulation and quit?", 
				                        	                                   "Closing pelrerel", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if (result == System.Windows.Forms.DialogResult.Cancel)
					{
						e.Cancel = true;
						return;
					}
				}
			}
			
			InputControl[] inputs = getInputControls();
			for (int i = 0; i < inputs.Length; i++)
			{
				// This stops at the first editor whose save prompt is cancelled. e.Cancel holds
				// the answer of the last editor asked.
				e.Cancel = inputs[i].editorcontrol.AskSaveModified("Closing evtalio");
				if (e.Cancel) break;
			}
			
			
			// Geometry is recorded even when closing was cancelled. It is written to disk only by
			// Save.
			evtalio.Properties.Settings.Default.WindowState = this.WindowState;
			if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
			{
				evtalio.Properties.Settings.Default.WindowSize = this.Size;
				evtalio.Properties.Settings.Default.WindowLocation = this.Location;
			}
			else
			{
				// When maximized or minimized, the normal bounds are stored, so the next start
				// does not restore a minimized size.
				evtalio.Properties.Settings.Default.WindowSize = this.RestoreBounds.Size;
				evtalio.Properties.Settings.Default.WindowLocation = this.RestoreBounds.Location;
			}
		}
		
		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// With Condor, a running job is left alone, because the user already chose in
			// FormClosing. Without it, the simulation is stopped here.
			if (!evtalio.Properties.Settings.Default.UseCondor)
			{
				if (runControl1.SimRunning)
				{
					runControl1.StopButton_Click(this, EventArgs.Empty);
				}
			}
			SaveRecentFiles();
			evtalio.Properties.Settings.Default.Save();
		}
		
		public void UpdateWindowText()
		{
			InputControl[] inputs = getInputControls();
			// Modified-file stars are refreshed only while the input page is showing.
			if (inputs != null && tabControl1.SelectedTab == this.tabPageInput)
			{
				// update * and overwritten
				for (int i = 0; i < inputs.Length; i++)
				{
					inputs[i].editorcontrol.UpdateModifiedFileStar();
				}
				
					
			}
			
			InputControl input = getCurrentInputControl();
			if (input != null && tabControl1.SelectedTab == this.tabPageInput)
			{
				this.Text = "evtalio - " + input.editorcontrol.FileName;
				input.editorcontrol.UpdateEditButtonStates();
			}
			else
			{
				this.Text = "evtalio";
			}
		}
		
		private void UpdateUI()
		{
			if (evtalio.Properties.Settings.Default.DecimalSeparatorAlwaysPoint)
			{
				// The point culture keeps decimal separators as "." whatever the system language.
				this.updateCulture_AppAndThread(this.pointCulture); // decimal point will always be used (independent of language)
			}
			else
			{
				this.updateCulture_AppAndThread(this.defaultCulture);	// language specific is used
			}
			InputControl input = getCurrentInputControl();
			if (input != null) input.editorcontrol.EditorFont = evtalio.Properties.Settings.Default.MonospaceFont;
			this.runControl1.LogFont = evtalio.Properties.Settings.Default.MonospaceFont;
			
			OutputControl output = getCurrentOutputControl();
			if (output != null) output.graphControl1.TextFont = evtalio.Properties.Settings.Default.MonospaceFont;
			
			this.UpdateWindowText();
			
			this.cleanUpFolderMainMenu.Visible = true;
			
		}
		
		public void UpdateGraph()
		{
			OutputControl output = getCurrentOutputControl();
			if (output != null) output.graphControl1.UpdateAll();
		}
		
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Context help works only on the input page.
			this.contextHelpMainMenu.Enabled = (tabControl1.SelectedTab == tabPageInput);
			this.UpdateWindowText(); // for * and overwritten stuff
			if (tabControl1.SelectedTab == this.tabPageRun) 
			{
				// The pool configuration is fetched again each time the run tab is selected.
				_remoteExecutionService.GetPoolConfiguration(); 
			}
		}
		
		public void setAddOverlayEnabled(bool input)
		{
			OutputControl output = getCurrentOutputControl();
			if (output != null) output.addoverlay.Enabled = input;
		}
		
		public void LoadCurvesGraphControl()
		{
			OutputControl output = getCurrentOutputControl();
			if (output != null) output.graphControl1.LoadCurvesListView();
		}
		
		public void setRemoveOverlayEnabled(bool input)
		{
			OutputControl output = getCurrentOutputControl();
			if (output != null) output.removeoverlay.Enabled = input;
		}
		
		public void setClearallOverlayEnabled(bool input)
		{
			OutputControl output = getCurrentOutputControl();
			if (output != null) output.clearoverlay.Enabled = input;
		}
		
		public void setcreategnuplotenabled(bool input)
		{
			OutputControl output = getCurrentOutputControl();
			if (output != null) output.createGnuplotButton.Enabled = input;
		}
		
		public void UpdateMainMenuButtons()
		{
			InputControl input = getCurrentInputControl();
			if (input != null)
			{
				this.undoMainMenu.Enabled = input.UndoButton.Enabled;
				this.cutMainMenu.Enabled = input.CutButton.Enabled;
				this.copyMainMenu.Enabled = input.CopyButton.Enabled;
				this.clearSelectionMainMenu.Enabled = input.CopyButton.Enabled;
				this.saveInputFileMainMenu.Enabled = input.SaveButton.Enabled;
				//replace conditional specifier
				if (input.editorcontrol.ContainsCondCh != "")
				{
					if (input.editorcontrol.ContainsCondCh == "WHEN") this.replaceCondSpecifierMainMenu.Text = "Replace !WHEN with #IF";
					else if (input.editorcontrol.ContainsCondCh == "IF") this.replaceCondSpecifierMainMenu.Text = "Replace #IF with !WHEN";
					this.replaceCondSpecifierMainMenu.Enabled = true;
				}
				else
				{
					this.replaceCondSpecifierMainMenu.Enabled = false;
				}
			}
		}
		
		// returns arrays of pointers to input tab controls
		private InputControl[] getInputControls()
		{
			System.Collections.Generic.List<InputControl> tabControlList = new System.Collections.Generic.List<InputControl>();
			for (int i = 0; i < InputTabs.TabPages.Count; i++)
			{
				for (int k = 0; k < this.InputTabs.TabPages[i].Controls.Count; k++)
				{
					// The cast assumes every control on an input tab page is an InputControl. Any
					// other control type throws InvalidCastException.
					InputControl input = (InputControl)this.InputTabs.TabPages[i].Controls[k];
					if (input != null) tabControlList.Add(input);
				}
			}
			return tabControlList.ToArray();
		}
		
		private OutputControl[] getOutputControls()
		{
			System.Collections.Generic.List<OutputControl> tabControlList = new System.Collections.Generic.List<OutputControl>();
			for (int i = 0; i < this.OutputTabs.TabPages.Count; i++)
			{
				for (int k = 0; k < this.OutputTabs.TabPages[i].Controls.Count; k++)
				{
					OutputControl output = (OutputControl)this.OutputTabs.TabPages[i].Controls[k];
					if (output != null) tabControlList.Add(output);
				}
			}
			return tabControlList.ToArray();
		}
		
		public InputControl getCurrentInputControl()
		{
			if (InputTabs.SelectedTab == null) return null;
			for (int k = 0; k < InputTabs.SelectedTab.Controls.Count; k++)
			{
				InputControl input = (InputControl)InputTabs.SelectedTab.Controls[k];
				if (input != null) return input;
			}
			return null;
		}
		
		public OutputControl getCurrentOutputControl()
		{
			if (this.OutputTabs == null) return null;
			if (OutputTabs.SelectedTab == null) return null;
			for (int k = 0; k < OutputTabs.SelectedTab.Controls.Count; k++)
			{
				OutputControl output = (OutputControl)OutputTabs.SelectedTab.Controls[k];
				if (output != null) return output;
			}
			return null;
		}
		
		// AddInputTab() opens a new input tab, after it the input has to be loaded by the user, also it is NOT jet a selected input tab
		private InputControl AddInputTab()
		{
			//Create a new tab page
			TabPage tabpage = new TabPage();
			//Create a new input control
			InputControl inputcontrol = new InputControl();
			// TabReference lets setInputTab and the close handlers find this control's page.
			inputcontrol.TabReference = tabpage;
			inputcontrol.Dock = DockStyle.Fill;
			//Add the inputcontrol to the tabpage
			tabpage.Controls.Add(inputcontrol);
			//Add the tabpage to the tab control
			InputTabs.TabPages.Add(tabpage);
			inputcontrol.MainReference = this;
			inputcontrol.editorcontrol.FileNameChanged += new FileNameChangedEventHandler(editorControl1_FileNameChanged);
			// Run buttons depend on the open input tabs, so they are refreshed after each added
			// tab.
			runControl1.UpdateButtonStates();
			return inputcontrol;
		}
		
		private OutputControl AddOutputTab()
		{
			TabPage tabpage = new TabPage();
			OutputControl outputcontrol = new OutputControl();
			outputcontrol.RunControlReference = this.runControl1;
			outputcontrol.TabReference = tabpage;
			outputcontrol.Dock = DockStyle.Fill;
			tabpage.Controls.Add(outputcontrol);
			OutputTabs.TabPages.Add(tabpage);
			outputcontrol.MainFormReference = this;
			// The tab title is the output folder when one is set, otherwise SimOutput.
			if (outputcontrol.graphControl1.outputFolderView1.OutputFolder != null && outputcontrol.graphControl1.outputFolderView1.OutputFolder != "")
			{ tabpage.Text = outputcontrol.graphControl1.outputFolderView1.OutputFolder; }
			else tabpage.Text = evtalio.Properties.Settings.Default.SimOutput;
			// Selecting the new page makes getCurrentOutputControl return this control.
			this.OutputTabs.SelectedTab = tabpage;
			outputcontrol.graphControl1.UpdateAll();
			return outputcontrol;
		}
		
		private int getNumOutputTabs()
		{
			return this.OutputTabs.TabCount;
		}
		
		private int getNumInputTabs()
		{
			return this.InputTabs.TabCount;
		}
		
		public void setInputTab(InputControl inputcontrol_)
		{
			InputTabs.SelectedTab = inputcontrol_.TabReference;
			// getCurrentInputControl returns the control just selected, provided inputcontrol_
			// belongs to a page in InputTabs.
			this.getCurrentInputControl().editorcontrol.UpdateEditButtonStates();
		}
		
		public bool tabExists(string filename)
		{
			InputControl[] inputs = getInputControls();
			for (int i = 0; i < inputs.Length; i++)
			{
				if (inputs[i] != null && inputs[i].editorcontrol.FileName == filename)
				{
					InputControl input = getCurrentInputControl();
					// The current tab is closed when it differs from the tab already holding the
					// file, and focus moves to that tab. The watcher is turned off first so the
					// removed editor stops reacting to disk changes.
					if (input != null && input != inputs[i]) // switch to already opened file
					{
						input.editorcontrol.EnableFileSystemWatcher = false;
						this.InputTabs.TabPages.Remove(input.TabReference); // close tab
					}
					setInputTab(inputs[i]);
					return true;
				}
			}
			return false;
		}
		
		public int GetExistingInpTabIndex(string filename)
		{
			InputControl[] inputs = getInputControls();
			for (int i = 0; i < inputs.Length; i++)
			{
				if (inputs[i] != null && inputs[i].editorcontrol.FileName == filename)
				{
					InputControl input = getCurrentInputControl();
					// This returns -1 when the matching tab is itself the current one.
					if (input != null && input != inputs[i]) // switch to already opened file
					{
						return i;
					}
				}
			}
			return -1;
		}
		
		private void ContextHelpMainMenu_Click(object sender, EventArgs e)
		{
			InputControl input = getCurrentInputControl();
			if (input != null) input.editorcontrol.CallContextHelp();
		}
		
		private void editorControl1_FileNameChanged(object sender, EventArgs e)
		{
			InputControl input = getCurrentInputControl();
			if (input == null) return;
			this.Text = "evtalio - " + input.editorcontrol.FileName;
			AddRecentFile(input.editorcontrol.FileName);
		}
		
		private void InputTabs_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				for (int i = 0; i < InputTabs.TabPages.Count; i++)
				{
					if (InputTabs.GetTabRect(i).Contains(e.Location))
					{
						ContextMenuStrip menu = new ContextMenuStrip();
						InputControl[] inputControls = getInputControls();
						// Index i matches tab i only while each input tab page holds exactly one
						// InputControl, as AddInputTab creates them.
						setInputTab(inputControls[i]);
						menu.Items.Add("Add new Input file tab");
						menu.Items.Add("Close this Input file tab");
						menu.Show(this.InputTabs, e.Location);
						menu.ItemClicked += new ToolStripItemClickedEventHandler(inputTabContextMenu_ItemClicked);
					}
				}
			}
		}
		
		private void inputTabContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			ToolStripItem si = e.ClickedItem;
			// Menu items are told apart by their lowercase text, so renaming them changes which
			// branch runs.
			if (si.Text.ToLower().Contains("close"))
			{
				InputControl input = getCurrentInputControl();
				if (input != null && getNumInputTabs() > 0)
				{
					// The watcher is turned off before removal so the closed editor no longer
					// reacts to file changes.
					input.editorcontrol.EnableFileSystemWatcher = false;
					int oldindex = InputTabs.TabPages.IndexOf(input.TabReference);
					InputTabs.TabPages.Remove(input.TabReference);
					// TabCount has already dropped by one here. Example: with tabs 0..3, closing
					// tab 1 leaves oldindex 1 pointing at the former tab 2. Closing tab 3 leaves
					// TabCount 3, so the else branch selects index 2.
					if (oldindex < InputTabs.TabCount)  // after removing the tabpage select nearest following tabpage if there is any
					{
						
						// The closed control only carries the target page into setInputTab, which
						// selects by TabReference. The page it now points to belongs to another
						// control.
						input.TabReference = InputTabs.TabPages[oldindex];
						setInputTab(input);
					}
					else // if the removed tabpage was the last available tabpage then select prior tabpage if it is available
					{
						if (oldindex > 0)
						{
							input.TabReference = InputTabs.TabPages[InputTabs.TabCount - 1];
							setInputTab(input);
						}
					}
				}
			}
			else if (si.Text.ToLower().Contains("add new"))
			{
				InputControl ic = AddInputTab();
				setInputTab(ic);
				if (ic != null)
				{
					ic.OpenClick(); // opens a new file dialog
				}
			}
		}
		
		public void InputTabCloseByIdx(int index)
		{
			InputControl[] inputControls = this.getInputControls();
			// The caller must pass an index below the tab count.
			if (inputControls != null && getNumInputTabs() > 0 && index >= 0)
			{
				inputControls[index].editorcontrol.EnableFileSystemWatcher = false;
				this.InputTabs.TabPages.Remove(InputTabs.TabPages[index]); // close tab
			}
		}
		
		public void InputTabActivateByIdx(int index)
		{
			InputControl[] inputControls = this.getInputControls();
			if (inputControls != null && getNumInputTabs() > index && index >= 0)
			{
				setInputTab(inputControls[index]);
			}
		}
		
		private void InputTabs_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateWindowText();
			InputControl input = this.getCurrentInputControl();
			if (input != null)
			{
				// Autocomplete is initialized again on every input tab switch.
				input.editorcontrol.InitializeAutocomplete();
			}
		}
		
		private void InputTabs_TabIndexChanged(object sender, EventArgs e)
		{
			
		}
	}
}
