using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using evtalio.Properties;
using evtalio.RemoteExecutionService;

namespace evtalio
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

		private readonly IRemoteExecutionService _remoteExecutionService;

		// set by the constructor, read by MainForm_Shown (the about box needs the shown form as owner)
		private bool showAboutBoxAtStartup = false;

		// most recent first; filled by LoadRecentFiles, extended by AddRecentFile, written back by SaveRecentFiles
		private StringCollection RecentFiles;

		// culture of the system at start, and the same culture with '.' as decimal separator (DecimalSeparatorAlwaysPoint)
		private CultureInfo defaultCulture;
		private CultureInfo pointCulture;

		// results of CheckAllLicenses
		private LicenseFileType nn3LicVersion = LicenseFileType.none;
		private LicenseFileType teltetorLicVersion = LicenseFileType.none;
		private LicenseFileType nnMsbLicVersion = LicenseFileType.none;
		private LicenseFileType nnNegfLicVersion = LicenseFileType.none;

		public LicenseFileType LicVersionGALRALIA { get { return nn3LicVersion; } }
		public LicenseFileType LicVersionTELTETOR { get { return teltetorLicVersion; } }
		public LicenseFileType LicVersionMSB { get { return nnMsbLicVersion; } }
		public LicenseFileType LicVersionNEGF { get { return nnNegfLicVersion; } }

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openMainMenu;
		private System.Windows.Forms.ToolStripMenuItem openRecentMainMenu;
		private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveInputFileMainMenu;
		private System.Windows.Forms.ToolStripMenuItem saveInputFileAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem saveRunMainMenu;
		private System.Windows.Forms.ToolStripMenuItem saveAddMainMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem openPelrerelDatabaseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openDatabasenn3MainMenu;
		private System.Windows.Forms.ToolStripMenuItem openPelrerelMSBDatabaseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openPelrerelNEGFDefaultDatabaseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printMainMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem exitMainMenu;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem undoMainMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem cutMainMenu;
		private System.Windows.Forms.ToolStripMenuItem copyMainMenu;
		private System.Windows.Forms.ToolStripMenuItem pasteMainMenu;
		private System.Windows.Forms.ToolStripMenuItem clearSelectionMainMenu;
		private System.Windows.Forms.ToolStripMenuItem selectAllMainMenu;
		private System.Windows.Forms.ToolStripMenuItem replaceCondSpecifierMainMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem commentoutMainMenu;
		private System.Windows.Forms.ToolStripMenuItem commentinMainMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem_comment;
		private System.Windows.Forms.ToolStripMenuItem findMainMenu;
		private System.Windows.Forms.ToolStripMenuItem findPreviousMainMenu;
		private System.Windows.Forms.ToolStripMenuItem findNextMainMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem SyntaxHighlightingMainMenu;
		private System.Windows.Forms.ToolStripMenuItem runToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addInputFileMainMenu;
		private System.Windows.Forms.ToolStripMenuItem AddDirectoryTreeMainMenu;
		private System.Windows.Forms.ToolStripMenuItem removeInputFileMainMenu;
		private System.Windows.Forms.ToolStripMenuItem clearListMainMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem saveAndRunToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem runUnfinishedMainMenu;
		private System.Windows.Forms.ToolStripMenuItem runSimulationMainMenu;
		private System.Windows.Forms.ToolStripMenuItem stopAllMainMenu;
		private System.Windows.Forms.ToolStripMenuItem stopSelectedMainMenu;
		private System.Windows.Forms.ToolStripMenuItem pauseAllMainMenu;
		private System.Windows.Forms.ToolStripMenuItem softkillSelectedMainMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
		private System.Windows.Forms.ToolStripMenuItem SaveLogNowMainMenu;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addNewOutputTabToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem graphViewMainMenu;
		private System.Windows.Forms.ToolStripMenuItem textViewMainMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem updateOutputListMainMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem keepOverlayMainMenu;
		private System.Windows.Forms.ToolStripMenuItem showSlicesMainMenu;
		private System.Windows.Forms.ToolStripMenuItem stepBackwardInHistoryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stepForwardInHistoryToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem ZoomInNoteMainMenu;
		private System.Windows.Forms.ToolStripMenuItem ZoomOutNoteMainMenu;
		private System.Windows.Forms.ToolStripMenuItem FurtherOptionsNoteMainMenu;
		private System.Windows.Forms.ToolStripMenuItem ToolsMainMenu;
		private System.Windows.Forms.ToolStripMenuItem activateLicenseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ConvertTonn3MainMenu;
		private System.Windows.Forms.ToolStripMenuItem cleanUpFolderMainMenu;
		private System.Windows.Forms.ToolStripMenuItem genNNpyConfigMainMenu;
		private System.Windows.Forms.ToolStripMenuItem TroubleshootingSnapshotMainMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clusterOptionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem contextHelpMainMenu;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem onlineDocumentationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pelrerelManualToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem evtalioWebsiteDocumentationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pelrerelWebsiteDocumentationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem teltetorHelpGeneralToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem teltetorHelpKeywordsToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem tutorialsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pelrerel3WebsiteDocumentationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nn3HelpGeneralToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nn3HelpKeywordsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nn3HelpTutorialsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pelrerelMSBWebsiteDocumentationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pelrerelQCLOnlineDocumentationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pelrerelpyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SupportTicket_DropDownMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SystemSnapshotDropDownMenu;
		private System.Windows.Forms.ToolStripMenuItem suggestFeatureDropDownMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
		private System.Windows.Forms.ToolStripMenuItem nnTwitterToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
		private System.Windows.Forms.ToolStripMenuItem aboutEvtalioToolStripMenuItem;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageInput;
		private System.Windows.Forms.TabControl InputTabs;
		private System.Windows.Forms.TabPage tabPageTemplates;
		private TemplateControl templateControl1;
		private System.Windows.Forms.TabPage tabPageNewTemplate;
		private TreeTemplate treetemplate1;
		private System.Windows.Forms.TabPage tabPageRun;
		private RunControl runControl1;
		private System.Windows.Forms.ToolStrip runToolStrip;
		private System.Windows.Forms.ToolStripButton addButton;
		private System.Windows.Forms.ToolStripButton subtractButton;
		private System.Windows.Forms.ToolStripButton clearAllButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		internal System.Windows.Forms.ToolStripButton clusterInfoButton;
		private System.Windows.Forms.ToolStripButton Condor_Button;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton runUnfinishedButton;
		private System.Windows.Forms.ToolStripButton pauseButton;
		private System.Windows.Forms.ToolStripButton stopButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.TabPage tabPageOutput;
		private System.Windows.Forms.TabControl OutputTabs;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ToolStripMenuItem OpenTemplateMainMenu;
		private System.Windows.Forms.ToolStripMenuItem convertXmlToNEGFMainMenu;
		private System.Windows.Forms.ToolStripMenuItem KeywordtreeMainMenu;

		public MainForm(string[] args, IRemoteExecutionService remoteExecutionService)
		{
			// needed by runSimulationEnabled, which RunControl already sets while the references are joined
			_remoteExecutionService = remoteExecutionService;
			// the program's folder (with its trailing separator, like BaseDirectory in ActivateClickedAsync)
			Settings.Default.AppDirectory = AppDomain.CurrentDomain.BaseDirectory;

			defaultCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
			pointCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
			pointCulture.NumberFormat.NumberDecimalSeparator = ".";
			pointCulture.NumberFormat.NumberGroupSeparator = ",";

			// the about box is shown once, at the first start of evtalio
			showAboutBoxAtStartup = Settings.Default.FirstProgramStart;

			InitializeComponent();

			runControl1.MainFormReference = this;
			templateControl1.MainFormReference = this;
			treetemplate1.MainFormReference = this;
			OptionsForm.MainFormReference = this;
			Options.PelrerelOptionsControl.MainFormReference = this;

			// restore the window as MainForm_FormClosing saved it
			if (Settings.Default.WindowSize.Width > 0 && Settings.Default.WindowSize.Height > 0)
			{
				this.StartPosition = FormStartPosition.Manual;
				this.Size = Settings.Default.WindowSize;
				this.Location = Settings.Default.WindowLocation;
			}
			if (Settings.Default.WindowState == FormWindowState.Maximized)
			{
				this.WindowState = FormWindowState.Maximized;
			}

			// system information shown in the options, the cluster settings and the system snapshot
			foreach (Action getInfo in new Action[] { GetProcessorInfo, GetEnvironmentInfo, GetOSVersion, GetRAMInfo,
				() => Settings.Default.LocalIP = GetLocalIPAddress() })
			{
				try
				{
					getInfo();
				}
				catch (Exception ex)
				{
					logger.Error(ex, "Reading system information failed.");
				}
			}
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				// reads the Windows registry
				try
				{
					Get45PlusFromRegistry();
				}
				catch (Exception ex)
				{
					logger.Error(ex, "Reading the .NET Framework version failed.");
				}
			}

			LoadRecentFiles();

			// the first output tab; input tabs are opened by MainForm_Shown (command line argument or last file)
			AddOutputTab();
		}

		public IRemoteExecutionService getRemoteExecutionService()
		{
			return _remoteExecutionService;
		}

		// puts the file at the top of the recent files list, keeping at most MaxNumRecentFiles entries
		private void AddRecentFile(string fileName)
		{
			if (string.IsNullOrEmpty(fileName))
			{
				return;
			}
			if (RecentFiles == null)
			{
				RecentFiles = new StringCollection();
			}
			RecentFiles.Remove(fileName);
			RecentFiles.Insert(0, fileName);
			while (RecentFiles.Count > Settings.Default.MaxNumRecentFiles && RecentFiles.Count > 0)
			{
				RecentFiles.RemoveAt(RecentFiles.Count - 1);
			}
		}

		// sets the culture of the UI thread and the default culture of threads started later
		private void updateCulture_AppAndThread(CultureInfo culture)
		{
			CultureInfo.DefaultThreadCurrentCulture = culture;
			Thread.CurrentThread.CurrentCulture = culture;
		}

		public void UpdateOutputGraph()
		{
			UpdateGraph();
		}

		/// <summary>
		/// Counts the physical cores of all processors (WMI) and stores the count in ProcessorCountPhysical.
		/// </summary>
		public static int GetProcPhysicalCores()
		{
			int coreCount = 0;
			using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("select NumberOfCores from Win32_Processor"))
			{
				foreach (ManagementBaseObject item in searcher.Get())
				{
					coreCount += int.Parse(item["NumberOfCores"].ToString());
				}
			}
			Settings.Default.ProcessorCountPhysical = coreCount;
			return coreCount;
		}
	}
}
