using System.ComponentModel;
using System.Windows.Forms;
using static evtalio.Properties.Resources;

namespace evtalio {
	public partial class MainForm : Form {

		private void InitializeComponent() {
			var resources = new ComponentResourceManager(typeof(MainForm));

			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.openRecentMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveInputFileMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.saveInputFileAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
			this.saveRunMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAddMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.openPelrerelDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openDatabasenn3MainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.openPelrerelMSBDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openPelrerelNEGFDefaultDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.exitMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.undoMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.cutMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.copyMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.clearSelectionMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.selectAllMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.replaceCondSpecifierMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.commentoutMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.commentinMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_comment = new System.Windows.Forms.ToolStripSeparator();
			this.findMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.findPreviousMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.findNextMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.SyntaxHighlightingMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.runToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addInputFileMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.AddDirectoryTreeMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.removeInputFileMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.clearListMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.saveAndRunToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.runUnfinishedMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.runSimulationMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.stopAllMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.stopSelectedMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.pauseAllMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.softkillSelectedMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
			this.SaveLogNowMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addNewOutputTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphViewMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.textViewMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
			this.updateOutputListMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.keepOverlayMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.showSlicesMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.stepBackwardInHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stepForwardInHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
			this.ZoomInNoteMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ZoomOutNoteMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.FurtherOptionsNoteMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolsMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.activateLicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ConvertTonn3MainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.cleanUpFolderMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.genNNpyConfigMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.TroubleshootingSnapshotMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clusterOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextHelpMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.onlineDocumentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pelrerelManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.evtalioWebsiteDocumentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pelrerelWebsiteDocumentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.teltetorHelpGeneralToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.teltetorHelpKeywordsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.tutorialsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pelrerel3WebsiteDocumentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nn3HelpGeneralToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nn3HelpKeywordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nn3HelpTutorialsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pelrerelMSBWebsiteDocumentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pelrerelQCLOnlineDocumentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pelrerelpyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SupportTicket_DropDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SystemSnapshotDropDownMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.suggestFeatureDropDownMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
			this.nnTwitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutEvtalioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageInput = new System.Windows.Forms.TabPage();
			this.InputTabs = new System.Windows.Forms.TabControl();
			this.tabPageTemplates = new System.Windows.Forms.TabPage();
			this.templateControl1 = new TemplateControl();
			this.tabPageNewTemplate = new System.Windows.Forms.TabPage();
			this.treetemplate1 = new TreeTemplate();
			this.tabPageRun = new System.Windows.Forms.TabPage();
			this.runControl1 = new RunControl();
			this.runToolStrip = new System.Windows.Forms.ToolStrip();
			this.addButton = new System.Windows.Forms.ToolStripButton();
			this.subtractButton = new System.Windows.Forms.ToolStripButton();
			this.clearAllButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.clusterInfoButton = new System.Windows.Forms.ToolStripButton();
			this.Condor_Button = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.runUnfinishedButton = new System.Windows.Forms.ToolStripButton();
			this.pauseButton = new System.Windows.Forms.ToolStripButton();
			this.stopButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tabPageOutput = new System.Windows.Forms.TabPage();
			this.OutputTabs = new System.Windows.Forms.TabControl();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.OpenTemplateMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.convertXmlToNEGFMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.KeywordtreeMainMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPageInput.SuspendLayout();
			this.tabPageTemplates.SuspendLayout();
			this.tabPageNewTemplate.SuspendLayout();
			this.tabPageRun.SuspendLayout();
			this.runToolStrip.SuspendLayout();
			this.tabPageOutput.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.runToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.ToolsMainMenu,
            this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(3, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
			this.menuStrip1.Size = new System.Drawing.Size(1253, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMainMenu,
            this.openRecentMainMenu,
            this.OpenTemplateMainMenu,
            this.saveInputFileMainMenu,
            this.saveInputFileAsToolStripMenuItem,
            this.toolStripMenuItem10,
            this.saveRunMainMenu,
            this.saveAddMainMenu,
            this.toolStripMenuItem2,
            this.openPelrerelDatabaseToolStripMenuItem,
            this.openDatabasenn3MainMenu,
            this.openPelrerelMSBDatabaseToolStripMenuItem,
            this.openPelrerelNEGFDefaultDatabaseToolStripMenuItem,
            this.printMainMenu,
            this.toolStripMenuItem5,
            this.exitMainMenu});
			this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// openMainMenu
			// 
			this.openMainMenu.Image = global::evtalio.Properties.Resources.openFileNew;
			this.openMainMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openMainMenu.Name = "openMainMenu";
			this.openMainMenu.ShortcutKeyDisplayString = "Ctrl+O";
			this.openMainMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.openMainMenu.Size = new System.Drawing.Size(299, 26);
			this.openMainMenu.Text = "Open Input File";
			this.openMainMenu.Click += new System.EventHandler(this.openMainMenu_Click);
			// 
			// openRecentMainMenu
			// 
			this.openRecentMainMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneToolStripMenuItem});
			this.openRecentMainMenu.Name = "openRecentMainMenu";
			this.openRecentMainMenu.Size = new System.Drawing.Size(299, 26);
			this.openRecentMainMenu.Text = "Open Recent File";
			this.openRecentMainMenu.DropDownOpening += new System.EventHandler(this.openRecentMainMenu_DropDownOpening);
			this.openRecentMainMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.openRecentMainMenu_DropDownItemClicked);
			// 
			// noneToolStripMenuItem
			// 
			this.noneToolStripMenuItem.Enabled = false;
			this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
			this.noneToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.noneToolStripMenuItem.Text = "(none)";
			// 
			// saveInputFileMainMenu
			// 
			this.saveInputFileMainMenu.Image = global::evtalio.Properties.Resources.save;
			this.saveInputFileMainMenu.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.saveInputFileMainMenu.Name = "saveInputFileMainMenu";
			this.saveInputFileMainMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.saveInputFileMainMenu.Size = new System.Drawing.Size(299, 26);
			this.saveInputFileMainMenu.Text = "Save Input File";
			this.saveInputFileMainMenu.Click += new System.EventHandler(this.saveMainMenu_Click);
			// 
			// saveInputFileAsToolStripMenuItem
			// 
			this.saveInputFileAsToolStripMenuItem.Image = global::evtalio.Properties.Resources.save_as;
			this.saveInputFileAsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveInputFileAsToolStripMenuItem.Name = "saveInputFileAsToolStripMenuItem";
			this.saveInputFileAsToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
			this.saveInputFileAsToolStripMenuItem.Text = "Save Input File as...";
			this.saveInputFileAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsMainMenu_Click);
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Size = new System.Drawing.Size(296, 6);
			// 
			// saveRunMainMenu
			// 
			this.saveRunMainMenu.Image = global::evtalio.Properties.Resources.save_run;
			this.saveRunMainMenu.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.saveRunMainMenu.Name = "saveRunMainMenu";
			this.saveRunMainMenu.Size = new System.Drawing.Size(299, 26);
			this.saveRunMainMenu.Text = "Save Input File and Run this Simulation";
			this.saveRunMainMenu.Click += new System.EventHandler(this.saveRunMainMenu_Click);
			// 
			// saveAddMainMenu
			// 
			this.saveAddMainMenu.Image = global::evtalio.Properties.Resources.save_add;
			this.saveAddMainMenu.Name = "saveAddMainMenu";
			this.saveAddMainMenu.Size = new System.Drawing.Size(299, 26);
			this.saveAddMainMenu.Text = "Save Input File and Add to Batch List";
			this.saveAddMainMenu.Click += new System.EventHandler(this.saveAddMainMenu_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(296, 6);
			// 
			// openPelrerelDatabaseToolStripMenuItem
			// 
			this.openPelrerelDatabaseToolStripMenuItem.Name = "openPelrerelDatabaseToolStripMenuItem";
			this.openPelrerelDatabaseToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
			this.openPelrerelDatabaseToolStripMenuItem.Text = "Open pelrerel++ Default Database";
			this.openPelrerelDatabaseToolStripMenuItem.Click += new System.EventHandler(this.openDatabasennpMainMenu_Click);
			// 
			// openDatabasenn3MainMenu
			// 
			this.openDatabasenn3MainMenu.Name = "openDatabasenn3MainMenu";
			this.openDatabasenn3MainMenu.Size = new System.Drawing.Size(299, 26);
			this.openDatabasenn3MainMenu.Text = "Open pelrerel³ Default Database";
			this.openDatabasenn3MainMenu.Click += new System.EventHandler(this.openDatabasenn3MainMenu_Click);
			// 
			// openPelrerelMSBDatabaseToolStripMenuItem
			// 
			this.openPelrerelMSBDatabaseToolStripMenuItem.Name = "openPelrerelMSBDatabaseToolStripMenuItem";
			this.openPelrerelMSBDatabaseToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
			this.openPelrerelMSBDatabaseToolStripMenuItem.Text = "Open pelrerel.MSB Default Database";
			this.openPelrerelMSBDatabaseToolStripMenuItem.Click += new System.EventHandler(this.openDatabaseMSBMainMenu_Click);
			// 
			// openPelrerelNEGFDefaultDatabaseToolStripMenuItem
			// 
			this.openPelrerelNEGFDefaultDatabaseToolStripMenuItem.Name = "openPelrerelNEGFDefaultDatabaseToolStripMenuItem";
			this.openPelrerelNEGFDefaultDatabaseToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
			this.openPelrerelNEGFDefaultDatabaseToolStripMenuItem.Text = "Open pelrerel.NEGF Default Database";
			this.openPelrerelNEGFDefaultDatabaseToolStripMenuItem.Click += new System.EventHandler(this.openDatabaseNEGFMainMenu_Click);
			// 
			// printMainMenu
			// 
			this.printMainMenu.Image = global::evtalio.Properties.Resources.printer;
			this.printMainMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printMainMenu.Name = "printMainMenu";
			this.printMainMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.printMainMenu.Size = new System.Drawing.Size(299, 26);
			this.printMainMenu.Text = "Print Input File";
			this.printMainMenu.Click += new System.EventHandler(this.printMainMenu_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(296, 6);
			// 
			// exitMainMenu
			// 
			this.exitMainMenu.Name = "exitMainMenu";
			this.exitMainMenu.Size = new System.Drawing.Size(299, 26);
			this.exitMainMenu.Text = "Exit";
			this.exitMainMenu.Click += new System.EventHandler(this.exitMainMenu_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoMainMenu,
            this.toolStripMenuItem3,
            this.cutMainMenu,
            this.copyMainMenu,
            this.pasteMainMenu,
            this.clearSelectionMainMenu,
            this.selectAllMainMenu,
            this.replaceCondSpecifierMainMenu,
            this.toolStripMenuItem4,
            this.commentoutMainMenu,
            this.commentinMainMenu,
            this.toolStripMenuItem_comment,
            this.findMainMenu,
            this.findPreviousMainMenu,
            this.findNextMainMenu,
            this.toolStripMenuItem9,
            this.SyntaxHighlightingMainMenu,
            this.KeywordtreeMainMenu});
			this.editToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
			this.editToolStripMenuItem.Text = "Edit";
			// 
			// undoMainMenu
			// 
			this.undoMainMenu.Image = global::evtalio.Properties.Resources.undo;
			this.undoMainMenu.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.undoMainMenu.Name = "undoMainMenu";
			this.undoMainMenu.Size = new System.Drawing.Size(307, 26);
			this.undoMainMenu.Text = "Undo";
			this.undoMainMenu.Click += new System.EventHandler(this.undoMainMenu_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(304, 6);
			// 
			// cutMainMenu
			// 
			this.cutMainMenu.Image = global::evtalio.Properties.Resources.cut;
			this.cutMainMenu.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.cutMainMenu.Name = "cutMainMenu";
			this.cutMainMenu.Size = new System.Drawing.Size(307, 26);
			this.cutMainMenu.Text = "Cut";
			this.cutMainMenu.Click += new System.EventHandler(this.cutMainMenu_Click);
			// 
			// copyMainMenu
			// 
			this.copyMainMenu.Image = global::evtalio.Properties.Resources.copy;
			this.copyMainMenu.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.copyMainMenu.Name = "copyMainMenu";
			this.copyMainMenu.Size = new System.Drawing.Size(307, 26);
			this.copyMainMenu.Text = "Copy";
			this.copyMainMenu.Click += new System.EventHandler(this.copyMainMenu_Click);
			// 
			// pasteMainMenu
			// 
			this.pasteMainMenu.Image = global::evtalio.Properties.Resources.paste;
			this.pasteMainMenu.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.pasteMainMenu.Name = "pasteMainMenu";
			this.pasteMainMenu.Size = new System.Drawing.Size(307, 26);
			this.pasteMainMenu.Text = "Paste";
			this.pasteMainMenu.Click += new System.EventHandler(this.pasteMainMenu_Click);
			// 
			// clearSelectionMainMenu
			// 
			this.clearSelectionMainMenu.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.clearSelectionMainMenu.Name = "clearSelectionMainMenu";
			this.clearSelectionMainMenu.Size = new System.Drawing.Size(307, 26);
			this.clearSelectionMainMenu.Text = "Clear Selection";
			this.clearSelectionMainMenu.Click += new System.EventHandler(this.clearSelectionMainMenu_Click);
			// 
			// selectAllMainMenu
			// 
			this.selectAllMainMenu.Name = "selectAllMainMenu";
			this.selectAllMainMenu.Size = new System.Drawing.Size(307, 26);
			this.selectAllMainMenu.Text = "Select All";
			this.selectAllMainMenu.Click += new System.EventHandler(this.selectAllMainMenu_Click);
			// 
			// replaceCondSpecifierMainMenu
			// 
			this.replaceCondSpecifierMainMenu.Name = "replaceCondSpecifierMainMenu";
			this.replaceCondSpecifierMainMenu.Size = new System.Drawing.Size(307, 26);
			this.replaceCondSpecifierMainMenu.Text = "Replace #IF with !WHEN";
			this.replaceCondSpecifierMainMenu.Click += new System.EventHandler(this.ReplaceCondSpecifierMainMenu_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(304, 6);
			// 
			// commentoutMainMenu
			// 
			this.commentoutMainMenu.Name = "commentoutMainMenu";
			this.commentoutMainMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
			this.commentoutMainMenu.Size = new System.Drawing.Size(307, 26);
			this.commentoutMainMenu.Text = "Comment Line(s)";
			this.commentoutMainMenu.Click += new System.EventHandler(this.Commentout_Click);
			// 
			// commentinMainMenu
			// 
			this.commentinMainMenu.Name = "commentinMainMenu";
			this.commentinMainMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
			this.commentinMainMenu.Size = new System.Drawing.Size(307, 26);
			this.commentinMainMenu.Text = "Uncomment Line(s)";
			this.commentinMainMenu.Click += new System.EventHandler(this.Commentin_Click);
			// 
			// toolStripMenuItem_comment
			// 
			this.toolStripMenuItem_comment.Name = "toolStripMenuItem_comment";
			this.toolStripMenuItem_comment.Size = new System.Drawing.Size(304, 6);
			// 
			// findMainMenu
			// 
			this.findMainMenu.Image = global::evtalio.Properties.Resources.file_search;
			this.findMainMenu.Name = "findMainMenu";
			this.findMainMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
			this.findMainMenu.Size = new System.Drawing.Size(307, 26);
			this.findMainMenu.Text = "Find...";
			this.findMainMenu.Click += new System.EventHandler(this.findMainMenu_Click);
			// 
			// findPreviousMainMenu
			// 
			this.findPreviousMainMenu.Image = global::evtalio.Properties.Resources.findPrevious;
			this.findPreviousMainMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.findPreviousMainMenu.Name = "findPreviousMainMenu";
			this.findPreviousMainMenu.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.findPreviousMainMenu.Size = new System.Drawing.Size(307, 26);
			this.findPreviousMainMenu.Text = "Find Previous";
			this.findPreviousMainMenu.Click += new System.EventHandler(this.findPreviousMainMenu_Click);
			// 
			// findNextMainMenu
			// 
			this.findNextMainMenu.Image = global::evtalio.Properties.Resources.findNext;
			this.findNextMainMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.findNextMainMenu.Name = "findNextMainMenu";
			this.findNextMainMenu.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.findNextMainMenu.Size = new System.Drawing.Size(307, 26);
			this.findNextMainMenu.Text = "Find Next";
			this.findNextMainMenu.Click += new System.EventHandler(this.findNextMainMenu_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(304, 6);
			// 
			// SyntaxHighlightingMainMenu
			// 
			this.SyntaxHighlightingMainMenu.Image = global::evtalio.Properties.Resources.syntaxHighlight;
			this.SyntaxHighlightingMainMenu.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.SyntaxHighlightingMainMenu.Name = "SyntaxHighlightingMainMenu";
			this.SyntaxHighlightingMainMenu.Size = new System.Drawing.Size(307, 26);
			this.SyntaxHighlightingMainMenu.Text = "Disable Syntax Highlighting";
			this.SyntaxHighlightingMainMenu.Click += new System.EventHandler(this.SyntaxHighlightingMainMenu_Click);
			// 
			// runToolStripMenuItem
			// 
			this.runToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addInputFileMainMenu,
            this.AddDirectoryTreeMainMenu,
            this.removeInputFileMainMenu,
            this.clearListMainMenu,
            this.toolStripMenuItem7,
            this.saveAndRunToolStripMenuItem,
            this.runUnfinishedMainMenu,
            this.runSimulationMainMenu,
            this.stopAllMainMenu,
            this.stopSelectedMainMenu,
            this.pauseAllMainMenu,
            this.softkillSelectedMainMenu,
            this.toolStripMenuItem13,
            this.SaveLogNowMainMenu});
			this.runToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.runToolStripMenuItem.Name = "runToolStripMenuItem";
			this.runToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.runToolStripMenuItem.Text = "Run";
			// 
			// addInputFileMainMenu
			// 
			this.addInputFileMainMenu.Image = global::evtalio.Properties.Resources.add_BatchList;
			this.addInputFileMainMenu.Name = "addInputFileMainMenu";
			this.addInputFileMainMenu.Size = new System.Drawing.Size(252, 22);
			this.addInputFileMainMenu.Text = "Add Input Files to Batch List";
			this.addInputFileMainMenu.Click += new System.EventHandler(this.addInputFileMainMenu_Click);
			// 
			// AddDirectoryTreeMainMenu
			// 
			this.AddDirectoryTreeMainMenu.Name = "AddDirectoryTreeMainMenu";
			this.AddDirectoryTreeMainMenu.Size = new System.Drawing.Size(252, 22);
			this.AddDirectoryTreeMainMenu.Text = "Add Directory Tree to Batch List";
			this.AddDirectoryTreeMainMenu.Click += new System.EventHandler(this.addDirectoryMainMenu_Click);
			// 
			// removeInputFileMainMenu
			// 
			this.removeInputFileMainMenu.Image = global::evtalio.Properties.Resources.minus_BatchList;
			this.removeInputFileMainMenu.Name = "removeInputFileMainMenu";
			this.removeInputFileMainMenu.Size = new System.Drawing.Size(252, 22);
			this.removeInputFileMainMenu.Text = "Remove Input File from Batch List";
			this.removeInputFileMainMenu.Click += new System.EventHandler(this.removeInputFileMainMenu_Click);
			// 
			// clearListMainMenu
			// 
			this.clearListMainMenu.Image = global::evtalio.Properties.Resources.clear_BatchList;
			this.clearListMainMenu.Name = "clearListMainMenu";
			this.clearListMainMenu.Size = new System.Drawing.Size(252, 22);
			this.clearListMainMenu.Text = "Clear Batch List";
			this.clearListMainMenu.Click += new System.EventHandler(this.clearBatchListMainMenu_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(249, 6);
			// 
			// saveAndRunToolStripMenuItem
			// 
			this.saveAndRunToolStripMenuItem.Image = global::evtalio.Properties.Resources.save_run;
			this.saveAndRunToolStripMenuItem.Name = "saveAndRunToolStripMenuItem";
			this.saveAndRunToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F8;
			this.saveAndRunToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
			this.saveAndRunToolStripMenuItem.Text = "Save and Run";
			this.saveAndRunToolStripMenuItem.Visible = false;
			this.saveAndRunToolStripMenuItem.Click += new System.EventHandler(this.saveRunMainMenu_Click);
			// 
			// runUnfinishedMainMenu
			// 
			this.runUnfinishedMainMenu.Image = global::evtalio.Properties.Resources.run_inCircle;
			this.runUnfinishedMainMenu.Name = "runUnfinishedMainMenu";
			this.runUnfinishedMainMenu.ShortcutKeys = System.Windows.Forms.Keys.F10;
			this.runUnfinishedMainMenu.Size = new System.Drawing.Size(252, 22);
			this.runUnfinishedMainMenu.Text = "Run Unfinished Simulations";
			this.runUnfinishedMainMenu.Click += new System.EventHandler(this.runUnfinishedMainMenu_Click);
			// 
			// runSimulationMainMenu
			// 
			this.runSimulationMainMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.runSimulationMainMenu.Image = ((System.Drawing.Image)(resources.GetObject("runSimulationMainMenu.Image")));
			this.runSimulationMainMenu.Name = "runSimulationMainMenu";
			this.runSimulationMainMenu.ShortcutKeys = System.Windows.Forms.Keys.F9;
			this.runSimulationMainMenu.Size = new System.Drawing.Size(252, 22);
			this.runSimulationMainMenu.Text = "Run Simulations";
			this.runSimulationMainMenu.Click += new System.EventHandler(this.runSimulationMainMenu_Click);
			// 
			// stopAllMainMenu
			// 
			this.stopAllMainMenu.Image = global::evtalio.Properties.Resources.stop_inCircle;
			this.stopAllMainMenu.Name = "stopAllMainMenu";
			this.stopAllMainMenu.ShortcutKeys = System.Windows.Forms.Keys.F11;
			this.stopAllMainMenu.Size = new System.Drawing.Size(252, 22);
			this.stopAllMainMenu.Text = "Stop All Simulations";
			this.stopAllMainMenu.Click += new System.EventHandler(this.stopAllMainMenu_Click);
			// 
			// stopSelectedMainMenu
			// 
			this.stopSelectedMainMenu.Name = "stopSelectedMainMenu";
			this.stopSelectedMainMenu.ShortcutKeys = System.Windows.Forms.Keys.F12;
			this.stopSelectedMainMenu.Size = new System.Drawing.Size(252, 22);
			this.stopSelectedMainMenu.Text = "Stop Selected Simulation";
			this.stopSelectedMainMenu.Click += new System.EventHandler(this.stopSelectedMainMenu_Click);
			// 
			// pauseAllMainMenu
			// 
			this.pauseAllMainMenu.Image = global::evtalio.Properties.Resources.pause_inCircle_thin;
			this.pauseAllMainMenu.Name = "pauseAllMainMenu";
			this.pauseAllMainMenu.Size = new System.Drawing.Size(252, 22);
			this.pauseAllMainMenu.Text = "Pause All Simulations";
			this.pauseAllMainMenu.Click += new System.EventHandler(this.pauseAllMainMenu_Click);
			// 
			// softkillSelectedMainMenu
			// 
			this.softkillSelectedMainMenu.Name = "softkillSelectedMainMenu";
			this.softkillSelectedMainMenu.Size = new System.Drawing.Size(252, 22);
			this.softkillSelectedMainMenu.Text = "Softkill Selected Simulation";
			this.softkillSelectedMainMenu.Click += new System.EventHandler(this.softkillSelectedMainMenu_Click);
			// 
			// toolStripMenuItem13
			// 
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			this.toolStripMenuItem13.Size = new System.Drawing.Size(249, 6);
			// 
			// SaveLogNowMainMenu
			// 
			this.SaveLogNowMainMenu.Name = "SaveLogNowMainMenu";
			this.SaveLogNowMainMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
			this.SaveLogNowMainMenu.Size = new System.Drawing.Size(252, 22);
			this.SaveLogNowMainMenu.Text = "Save log Files Now";
			this.SaveLogNowMainMenu.Click += new System.EventHandler(this.saveLogNowMainMenu_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewOutputTabToolStripMenuItem,
            this.graphViewMainMenu,
            this.textViewMainMenu,
            this.toolStripMenuItem11,
            this.updateOutputListMainMenu,
            this.toolStripMenuItem8,
            this.keepOverlayMainMenu,
            this.showSlicesMainMenu,
            this.stepBackwardInHistoryToolStripMenuItem,
            this.stepForwardInHistoryToolStripMenuItem,
            this.toolStripMenuItem12,
            this.ZoomInNoteMainMenu,
            this.ZoomOutNoteMainMenu,
            this.FurtherOptionsNoteMainMenu});
			this.viewToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.viewToolStripMenuItem.Text = "View";
			this.viewToolStripMenuItem.ToolTipText = "Show horizontal and vertical slices";
			// 
			// addNewOutputTabToolStripMenuItem
			// 
			this.addNewOutputTabToolStripMenuItem.Image = global::evtalio.Properties.Resources.emptyFile;
			this.addNewOutputTabToolStripMenuItem.Name = "addNewOutputTabToolStripMenuItem";
			this.addNewOutputTabToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.addNewOutputTabToolStripMenuItem.Text = "Add New Output Tab";
			this.addNewOutputTabToolStripMenuItem.Click += new System.EventHandler(this.addNewOutputTabToolStripMenuItem_Click);
			// 
			// graphViewMainMenu
			// 
			this.graphViewMainMenu.Image = global::evtalio.Properties.Resources.file_graph;
			this.graphViewMainMenu.Name = "graphViewMainMenu";
			this.graphViewMainMenu.Size = new System.Drawing.Size(274, 22);
			this.graphViewMainMenu.Text = "Show Output File as Graph";
			this.graphViewMainMenu.Click += new System.EventHandler(this.graphViewMainMenu_Click);
			// 
			// textViewMainMenu
			// 
			this.textViewMainMenu.Image = global::evtalio.Properties.Resources.file;
			this.textViewMainMenu.Name = "textViewMainMenu";
			this.textViewMainMenu.Size = new System.Drawing.Size(274, 22);
			this.textViewMainMenu.Text = "Show Output File as Text";
			this.textViewMainMenu.Click += new System.EventHandler(this.textViewMainMenu_Click);
			// 
			// toolStripMenuItem11
			// 
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.Size = new System.Drawing.Size(271, 6);
			// 
			// updateOutputListMainMenu
			// 
			this.updateOutputListMainMenu.Image = global::evtalio.Properties.Resources.reload;
			this.updateOutputListMainMenu.Name = "updateOutputListMainMenu";
			this.updateOutputListMainMenu.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.updateOutputListMainMenu.Size = new System.Drawing.Size(274, 22);
			this.updateOutputListMainMenu.Text = "Update Simulation Output List";
			this.updateOutputListMainMenu.Click += new System.EventHandler(this.updateOutputListMainMenu_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(271, 6);
			// 
			// keepOverlayMainMenu
			// 
			this.keepOverlayMainMenu.Image = global::evtalio.Properties.Resources.overlayShow;
			this.keepOverlayMainMenu.Name = "keepOverlayMainMenu";
			this.keepOverlayMainMenu.Size = new System.Drawing.Size(274, 22);
			this.keepOverlayMainMenu.Text = "Show Overlay List";
			this.keepOverlayMainMenu.Click += new System.EventHandler(this.keepOverlayMainMenu_Click);
			// 
			// showSlicesMainMenu
			// 
			this.showSlicesMainMenu.Image = global::evtalio.Properties.Resources.slices_new;
			this.showSlicesMainMenu.Name = "showSlicesMainMenu";
			this.showSlicesMainMenu.Size = new System.Drawing.Size(274, 22);
			this.showSlicesMainMenu.Text = "Show Horizontal and Vertical Slices";
			this.showSlicesMainMenu.Click += new System.EventHandler(this.showSlicesMainMenu_Click);
			// 
			// stepBackwardInHistoryToolStripMenuItem
			// 
			this.stepBackwardInHistoryToolStripMenuItem.Image = global::evtalio.Properties.Resources.ArrowLeft;
			this.stepBackwardInHistoryToolStripMenuItem.Name = "stepBackwardInHistoryToolStripMenuItem";
			this.stepBackwardInHistoryToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | (System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control))));
			this.stepBackwardInHistoryToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.stepBackwardInHistoryToolStripMenuItem.Text = "Step Backward in History";
			this.stepBackwardInHistoryToolStripMenuItem.Click += new System.EventHandler(this.stepBackwardInHistoryToolStripMenuItem_Click);
			// 
			// stepForwardInHistoryToolStripMenuItem
			// 
			this.stepForwardInHistoryToolStripMenuItem.Image = global::evtalio.Properties.Resources.ArrowRight;
			this.stepForwardInHistoryToolStripMenuItem.Name = "stepForwardInHistoryToolStripMenuItem";
			this.stepForwardInHistoryToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.MButton) 
            | (System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control))));
			this.stepForwardInHistoryToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.stepForwardInHistoryToolStripMenuItem.Text = "Step Forward in History";
			this.stepForwardInHistoryToolStripMenuItem.Click += new System.EventHandler(this.stepForwardInHistoryToolStripMenuItem_Click);
			// 
			// toolStripMenuItem12
			// 
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.Size = new System.Drawing.Size(271, 6);
			// 
			// ZoomInNoteMainMenu
			// 
			this.ZoomInNoteMainMenu.Image = global::evtalio.Properties.Resources.zoom_in;
			this.ZoomInNoteMainMenu.Name = "ZoomInNoteMainMenu";
			this.ZoomInNoteMainMenu.Size = new System.Drawing.Size(274, 22);
			this.ZoomInNoteMainMenu.Text = "Zoom In: Click and Draw Rectangle";
			this.ZoomInNoteMainMenu.Click += new System.EventHandler(this.ZoomInNoteMainMenu_Click);
			// 
			// ZoomOutNoteMainMenu
			// 
			this.ZoomOutNoteMainMenu.Image = global::evtalio.Properties.Resources.zoom_out;
			this.ZoomOutNoteMainMenu.Name = "ZoomOutNoteMainMenu";
			this.ZoomOutNoteMainMenu.Size = new System.Drawing.Size(274, 22);
			this.ZoomOutNoteMainMenu.Text = "Zoom Out: Shift-Click on Graph";
			this.ZoomOutNoteMainMenu.Click += new System.EventHandler(this.ZoomOutNoteMainMenu_Click);
			// 
			// FurtherOptionsNoteMainMenu
			// 
			this.FurtherOptionsNoteMainMenu.Name = "FurtherOptionsNoteMainMenu";
			this.FurtherOptionsNoteMainMenu.Size = new System.Drawing.Size(274, 22);
			this.FurtherOptionsNoteMainMenu.Text = "Further Options: Right-Click on Graph";
			this.FurtherOptionsNoteMainMenu.Click += new System.EventHandler(this.FurtherOptionsNoteMainMenu_Click);
			// 
			// ToolsMainMenu
			// 
			this.ToolsMainMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.activateLicenseToolStripMenuItem,
            this.ConvertTonn3MainMenu,
            this.convertXmlToNEGFMainMenu,
            this.cleanUpFolderMainMenu,
            this.genNNpyConfigMainMenu,
            this.TroubleshootingSnapshotMainMenu,
            this.toolStripMenuItem14,
            this.optionsToolStripMenuItem,
            this.clusterOptionsToolStripMenuItem});
			this.ToolsMainMenu.ForeColor = System.Drawing.Color.Black;
			this.ToolsMainMenu.Name = "ToolsMainMenu";
			this.ToolsMainMenu.Size = new System.Drawing.Size(46, 20);
			this.ToolsMainMenu.Text = "Tools";
			// 
			// activateLicenseToolStripMenuItem
			// 
			this.activateLicenseToolStripMenuItem.Name = "activateLicenseToolStripMenuItem";
			this.activateLicenseToolStripMenuItem.Size = new System.Drawing.Size(346, 26);
			this.activateLicenseToolStripMenuItem.Text = "Activate License";
			this.activateLicenseToolStripMenuItem.Click += new System.EventHandler(this.activateLicenseToolStripMenuItem_Click);
			// 
			// ConvertTonn3MainMenu
			// 
			this.ConvertTonn3MainMenu.Name = "ConvertTonn3MainMenu";
			this.ConvertTonn3MainMenu.Size = new System.Drawing.Size(346, 26);
			this.ConvertTonn3MainMenu.Text = "Convert pelrerel³ Input File to pelrerel++ (beta)";
			this.ConvertTonn3MainMenu.Click += new System.EventHandler(this.convertPelrerel3InputFileToPelrerelToolStripMenuItem_Click);
			// 
			// cleanUpFolderMainMenu
			// 
			this.cleanUpFolderMainMenu.Name = "cleanUpFolderMainMenu";
			this.cleanUpFolderMainMenu.Size = new System.Drawing.Size(346, 26);
			this.cleanUpFolderMainMenu.Text = "Clean Up Simulation Output Folder";
			this.cleanUpFolderMainMenu.Click += new System.EventHandler(this.cleanUpFolderMainMenu_Click);
			// 
			// genNNpyConfigMainMenu
			// 
			this.genNNpyConfigMainMenu.Name = "genNNpyConfigMainMenu";
			this.genNNpyConfigMainMenu.Size = new System.Drawing.Size(346, 26);
			this.genNNpyConfigMainMenu.Text = "Generate pelrerelpy Config File";
			this.genNNpyConfigMainMenu.Click += new System.EventHandler(this.GenNNpyConfigMainMenu_Click);
			// 
			// TroubleshootingSnapshotMainMenu
			// 
			this.TroubleshootingSnapshotMainMenu.Name = "TroubleshootingSnapshotMainMenu";
			this.TroubleshootingSnapshotMainMenu.Size = new System.Drawing.Size(346, 26);
			this.TroubleshootingSnapshotMainMenu.Text = "Generate System Snapshot for Troubleshooting";
			this.TroubleshootingSnapshotMainMenu.ToolTipText = "Generates a text file with information about the system, processor, software vers" +
    "ion, etc.. Helps the pelrerel-Support team a lot, in case you want to report a b" +
    "ug.";
			this.TroubleshootingSnapshotMainMenu.Click += new System.EventHandler(this.SytemSnapshotDropDownMenu_Click);
			// 
			// toolStripMenuItem14
			// 
			this.toolStripMenuItem14.Name = "toolStripMenuItem14";
			this.toolStripMenuItem14.Size = new System.Drawing.Size(343, 6);
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.Image = global::evtalio.Properties.Resources.settings;
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(346, 26);
			this.optionsToolStripMenuItem.Text = "Options...";
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsMainMenu_Click);
			// 
			// clusterOptionsToolStripMenuItem
			// 
			this.clusterOptionsToolStripMenuItem.Name = "clusterOptionsToolStripMenuItem";
			this.clusterOptionsToolStripMenuItem.Size = new System.Drawing.Size(346, 26);
			this.clusterOptionsToolStripMenuItem.Text = "Options for Cloud Computing...";
			this.clusterOptionsToolStripMenuItem.Click += new System.EventHandler(this.clusterOptionsMainMenu_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextHelpMainMenu,
            this.toolStripMenuItem18,
            this.toolStripMenuItem1,
            this.onlineDocumentationToolStripMenuItem,
            this.SupportTicket_DropDownMenuItem,
            this.SystemSnapshotDropDownMenu,
            this.suggestFeatureDropDownMenu,
            this.toolStripSeparator8,
            this.toolStripMenuItem20,
            this.toolStripSeparator9,
            this.toolStripMenuItem21,
            this.toolStripMenuItem16,
            this.toolStripMenuItem17,
            this.nnTwitterToolStripMenuItem,
            this.toolStripMenuItem6,
            this.toolStripMenuItem15,
            this.aboutEvtalioToolStripMenuItem});
			this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// contextHelpMainMenu
			// 
			this.contextHelpMainMenu.Name = "contextHelpMainMenu";
			this.contextHelpMainMenu.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.contextHelpMainMenu.Size = new System.Drawing.Size(284, 26);
			this.contextHelpMainMenu.Text = "Context-Sensitive Online Help";
			this.contextHelpMainMenu.Click += new System.EventHandler(this.ContextHelpMainMenu_Click);
			// 
			// toolStripMenuItem18
			// 
			this.toolStripMenuItem18.Image = global::evtalio.Properties.Resources.find1;
			this.toolStripMenuItem18.Name = "toolStripMenuItem18";
			this.toolStripMenuItem18.Size = new System.Drawing.Size(284, 26);
			this.toolStripMenuItem18.Text = "Search";
			this.toolStripMenuItem18.Click += new System.EventHandler(this.toolStripMenuItem18_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(281, 6);
			// 
			// onlineDocumentationToolStripMenuItem
			// 
			this.onlineDocumentationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pelrerelManualToolStripMenuItem,
            this.evtalioWebsiteDocumentationToolStripMenuItem,
            this.pelrerelWebsiteDocumentationToolStripMenuItem,
            this.pelrerel3WebsiteDocumentationToolStripMenuItem,
            this.pelrerelMSBWebsiteDocumentationToolStripMenuItem,
            this.pelrerelQCLOnlineDocumentationToolStripMenuItem,
            this.pelrerelpyToolStripMenuItem});
			this.onlineDocumentationToolStripMenuItem.Image = global::evtalio.Properties.Resources.light_bulb;
			this.onlineDocumentationToolStripMenuItem.Name = "onlineDocumentationToolStripMenuItem";
			this.onlineDocumentationToolStripMenuItem.Size = new System.Drawing.Size(284, 26);
			this.onlineDocumentationToolStripMenuItem.Text = "Online Documentation";
			// 
			// pelrerelManualToolStripMenuItem
			// 
			this.pelrerelManualToolStripMenuItem.Name = "pelrerelManualToolStripMenuItem";
			this.pelrerelManualToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.pelrerelManualToolStripMenuItem.Text = "pelrerel Documentation";
			this.pelrerelManualToolStripMenuItem.Click += new System.EventHandler(this.PelrerelManualToolStripMenuItem_Click);
			// 
			// evtalioWebsiteDocumentationToolStripMenuItem
			// 
			this.evtalioWebsiteDocumentationToolStripMenuItem.Name = "evtalioWebsiteDocumentationToolStripMenuItem";
			this.evtalioWebsiteDocumentationToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.evtalioWebsiteDocumentationToolStripMenuItem.Text = "evtalio";
			this.evtalioWebsiteDocumentationToolStripMenuItem.Click += new System.EventHandler(this.nnmHelpGeneralToolStripMenuItem1_Click);
			// 
			// pelrerelWebsiteDocumentationToolStripMenuItem
			// 
			this.pelrerelWebsiteDocumentationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.teltetorHelpGeneralToolStripMenuItem1,
            this.teltetorHelpKeywordsToolStripMenuItem1,
            this.tutorialsToolStripMenuItem});
			this.pelrerelWebsiteDocumentationToolStripMenuItem.Name = "pelrerelWebsiteDocumentationToolStripMenuItem";
			this.pelrerelWebsiteDocumentationToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.pelrerelWebsiteDocumentationToolStripMenuItem.Text = "pelrerel++";
			// 
			// teltetorHelpGeneralToolStripMenuItem1
			// 
			this.teltetorHelpGeneralToolStripMenuItem1.Name = "teltetorHelpGeneralToolStripMenuItem1";
			this.teltetorHelpGeneralToolStripMenuItem1.Size = new System.Drawing.Size(125, 22);
			this.teltetorHelpGeneralToolStripMenuItem1.Text = "Home";
			this.teltetorHelpGeneralToolStripMenuItem1.Click += new System.EventHandler(this.teltetorHelpGeneralToolStripMenuItem1_Click);
			// 
			// teltetorHelpKeywordsToolStripMenuItem1
			// 
			this.teltetorHelpKeywordsToolStripMenuItem1.Name = "teltetorHelpKeywordsToolStripMenuItem1";
			this.teltetorHelpKeywordsToolStripMenuItem1.Size = new System.Drawing.Size(125, 22);
			this.teltetorHelpKeywordsToolStripMenuItem1.Text = "Keywords";
			this.teltetorHelpKeywordsToolStripMenuItem1.Click += new System.EventHandler(this.teltetorHelpKeywordsToolStripMenuItem1_Click);
			// 
			// tutorialsToolStripMenuItem
			// 
			this.tutorialsToolStripMenuItem.Name = "tutorialsToolStripMenuItem";
			this.tutorialsToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.tutorialsToolStripMenuItem.Text = "Tutorials";
			this.tutorialsToolStripMenuItem.Click += new System.EventHandler(this.tutorialsToolStripMenuItem_Click);
			// 
			// pelrerel3WebsiteDocumentationToolStripMenuItem
			// 
			this.pelrerel3WebsiteDocumentationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nn3HelpGeneralToolStripMenuItem,
            this.nn3HelpKeywordsToolStripMenuItem,
            this.nn3HelpTutorialsToolStripMenuItem});
			this.pelrerel3WebsiteDocumentationToolStripMenuItem.Name = "pelrerel3WebsiteDocumentationToolStripMenuItem";
			this.pelrerel3WebsiteDocumentationToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.pelrerel3WebsiteDocumentationToolStripMenuItem.Text = "pelrerel3";
			// 
			// nn3HelpGeneralToolStripMenuItem
			// 
			this.nn3HelpGeneralToolStripMenuItem.Name = "nn3HelpGeneralToolStripMenuItem";
			this.nn3HelpGeneralToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.nn3HelpGeneralToolStripMenuItem.Text = "Home";
			this.nn3HelpGeneralToolStripMenuItem.Click += new System.EventHandler(this.nn3HelpGeneralToolStripMenuItem_Click);
			// 
			// nn3HelpKeywordsToolStripMenuItem
			// 
			this.nn3HelpKeywordsToolStripMenuItem.Name = "nn3HelpKeywordsToolStripMenuItem";
			this.nn3HelpKeywordsToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.nn3HelpKeywordsToolStripMenuItem.Text = "Keywords";
			this.nn3HelpKeywordsToolStripMenuItem.Click += new System.EventHandler(this.nn3HelpKeywordsToolStripMenuItem_Click);
			// 
			// nn3HelpTutorialsToolStripMenuItem
			// 
			this.nn3HelpTutorialsToolStripMenuItem.Name = "nn3HelpTutorialsToolStripMenuItem";
			this.nn3HelpTutorialsToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.nn3HelpTutorialsToolStripMenuItem.Text = "Tutorials";
			this.nn3HelpTutorialsToolStripMenuItem.Click += new System.EventHandler(this.nn3HelpTutorialsToolStripMenuItem_Click);
			// 
			// pelrerelMSBWebsiteDocumentationToolStripMenuItem
			// 
			this.pelrerelMSBWebsiteDocumentationToolStripMenuItem.Name = "pelrerelMSBWebsiteDocumentationToolStripMenuItem";
			this.pelrerelMSBWebsiteDocumentationToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.pelrerelMSBWebsiteDocumentationToolStripMenuItem.Text = "pelrerel.MSB";
			this.pelrerelMSBWebsiteDocumentationToolStripMenuItem.Click += new System.EventHandler(this.pelrerelMSBWebsiteDocumentationToolStripMenuItem_Click);
			// 
			// pelrerelQCLOnlineDocumentationToolStripMenuItem
			// 
			this.pelrerelQCLOnlineDocumentationToolStripMenuItem.Name = "pelrerelQCLOnlineDocumentationToolStripMenuItem";
			this.pelrerelQCLOnlineDocumentationToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.pelrerelQCLOnlineDocumentationToolStripMenuItem.Text = "pelrerel.NEGF";
			this.pelrerelQCLOnlineDocumentationToolStripMenuItem.Click += new System.EventHandler(this.QCLHelpGeneralToolStripMenuItem_Click);
			// 
			// pelrerelpyToolStripMenuItem
			// 
			this.pelrerelpyToolStripMenuItem.Name = "pelrerelpyToolStripMenuItem";
			this.pelrerelpyToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.pelrerelpyToolStripMenuItem.Text = "pelrerelpy";
			this.pelrerelpyToolStripMenuItem.Click += new System.EventHandler(this.PelrerelpyToolStripMenuItem_Click);
			// 
			// SupportTicket_DropDownMenuItem
			// 
			this.SupportTicket_DropDownMenuItem.Name = "SupportTicket_DropDownMenuItem";
			this.SupportTicket_DropDownMenuItem.Size = new System.Drawing.Size(284, 26);
			this.SupportTicket_DropDownMenuItem.Text = "pelrerel Support Ticket";
			this.SupportTicket_DropDownMenuItem.Click += new System.EventHandler(this.SupportTicket_DropDownMenuItem_Click);
			// 
			// SystemSnapshotDropDownMenu
			// 
			this.SystemSnapshotDropDownMenu.Name = "SystemSnapshotDropDownMenu";
			this.SystemSnapshotDropDownMenu.Size = new System.Drawing.Size(284, 26);
			this.SystemSnapshotDropDownMenu.Text = "Generate Troubleshooting Snapshot";
			this.SystemSnapshotDropDownMenu.Click += new System.EventHandler(this.SytemSnapshotDropDownMenu_Click);
			// 
			// suggestFeatureDropDownMenu
			// 
			this.suggestFeatureDropDownMenu.Image = global::evtalio.Properties.Resources.Pencil;
			this.suggestFeatureDropDownMenu.Name = "suggestFeatureDropDownMenu";
			this.suggestFeatureDropDownMenu.Size = new System.Drawing.Size(284, 26);
			this.suggestFeatureDropDownMenu.Text = "Suggest a New Feature";
			this.suggestFeatureDropDownMenu.Click += new System.EventHandler(this.SuggestFeatureDropDownMenu_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(281, 6);
			// 
			// toolStripMenuItem20
			// 
			this.toolStripMenuItem20.Image = global::evtalio.Properties.Resources.Cluster1;
			this.toolStripMenuItem20.Name = "toolStripMenuItem20";
			this.toolStripMenuItem20.Size = new System.Drawing.Size(284, 26);
			this.toolStripMenuItem20.Text = "pelrerel Cloud";
			this.toolStripMenuItem20.Click += new System.EventHandler(this.toolStripMenuItem20_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(281, 6);
			// 
			// toolStripMenuItem21
			// 
			this.toolStripMenuItem21.Name = "toolStripMenuItem21";
			this.toolStripMenuItem21.Size = new System.Drawing.Size(284, 26);
			this.toolStripMenuItem21.Text = "pelrerel on Yammer (Customers Only)";
			this.toolStripMenuItem21.Click += new System.EventHandler(this.toolStripMenuItem21_Click);
			// 
			// toolStripMenuItem16
			// 
			this.toolStripMenuItem16.Name = "toolStripMenuItem16";
			this.toolStripMenuItem16.Size = new System.Drawing.Size(284, 26);
			this.toolStripMenuItem16.Text = "pelrerel on Facebook";
			this.toolStripMenuItem16.Click += new System.EventHandler(this.toolStripMenuItem16_Click);
			// 
			// toolStripMenuItem17
			// 
			this.toolStripMenuItem17.Name = "toolStripMenuItem17";
			this.toolStripMenuItem17.Size = new System.Drawing.Size(284, 26);
			this.toolStripMenuItem17.Text = "pelrerel on LinkedIn";
			this.toolStripMenuItem17.Click += new System.EventHandler(this.toolStripMenuItem17_Click);
			// 
			// nnTwitterToolStripMenuItem
			// 
			this.nnTwitterToolStripMenuItem.Name = "nnTwitterToolStripMenuItem";
			this.nnTwitterToolStripMenuItem.Size = new System.Drawing.Size(284, 26);
			this.nnTwitterToolStripMenuItem.Text = "pelrerel on Twitter";
			this.nnTwitterToolStripMenuItem.Click += new System.EventHandler(this.NnTwitterToolStripMenuItem_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(281, 6);
			// 
			// toolStripMenuItem15
			// 
			this.toolStripMenuItem15.Image = global::evtalio.Properties.Resources.homepage;
			this.toolStripMenuItem15.Name = "toolStripMenuItem15";
			this.toolStripMenuItem15.Size = new System.Drawing.Size(284, 26);
			this.toolStripMenuItem15.Text = "Visit our Website";
			this.toolStripMenuItem15.Click += new System.EventHandler(this.toolStripMenuItem15_Click);
			// 
			// aboutEvtalioToolStripMenuItem
			// 
			this.aboutEvtalioToolStripMenuItem.Name = "aboutEvtalioToolStripMenuItem";
			this.aboutEvtalioToolStripMenuItem.Size = new System.Drawing.Size(284, 26);
			this.aboutEvtalioToolStripMenuItem.Text = "About evtalio";
			this.aboutEvtalioToolStripMenuItem.Click += new System.EventHandler(this.aboutEvtalioToolStripMenuItem_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageInput);
			this.tabControl1.Controls.Add(this.tabPageTemplates);
			this.tabControl1.Controls.Add(this.tabPageNewTemplate);
			this.tabControl1.Controls.Add(this.tabPageRun);
			this.tabControl1.Controls.Add(this.tabPageOutput);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.HotTrack = true;
			this.tabControl1.Location = new System.Drawing.Point(3, 24);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Padding = new System.Drawing.Point(10, 4);
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1253, 671);
			this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabControl1.TabIndex = 1;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPageInput
			// 
			this.tabPageInput.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPageInput.Controls.Add(this.InputTabs);
			this.tabPageInput.Location = new System.Drawing.Point(4, 24);
			this.tabPageInput.Margin = new System.Windows.Forms.Padding(4);
			this.tabPageInput.Name = "tabPageInput";
			this.tabPageInput.Size = new System.Drawing.Size(1245, 643);
			this.tabPageInput.TabIndex = 0;
			this.tabPageInput.Text = "Input";
			// 
			// InputTabs
			// 
			this.InputTabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InputTabs.Location = new System.Drawing.Point(0, 0);
			this.InputTabs.Name = "InputTabs";
			this.InputTabs.SelectedIndex = 0;
			this.InputTabs.Size = new System.Drawing.Size(1245, 643);
			this.InputTabs.TabIndex = 3;
			this.InputTabs.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.InputTabs_DrawItem);
			this.InputTabs.SelectedIndexChanged += new System.EventHandler(this.InputTabs_SelectedIndexChanged);
			this.InputTabs.TabIndexChanged += new System.EventHandler(this.InputTabs_TabIndexChanged);
			this.InputTabs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InputTabs_MouseDown);
			// 
			// tabPageTemplates
			// 
			this.tabPageTemplates.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPageTemplates.Controls.Add(this.templateControl1);
			this.tabPageTemplates.Location = new System.Drawing.Point(4, 24);
			this.tabPageTemplates.Margin = new System.Windows.Forms.Padding(4);
			this.tabPageTemplates.Name = "tabPageTemplates";
			this.tabPageTemplates.Padding = new System.Windows.Forms.Padding(4);
			this.tabPageTemplates.Size = new System.Drawing.Size(1245, 643);
			this.tabPageTemplates.TabIndex = 1;
			this.tabPageTemplates.Text = "Template";
			// 
			// templateControl1
			// 
			this.templateControl1.AutoScroll = true;
			this.templateControl1.AutoScrollMinSize = new System.Drawing.Size(750, 450);
			this.templateControl1.AutoSize = true;
			this.templateControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.templateControl1.BackColor = System.Drawing.SystemColors.Control;
			this.templateControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.templateControl1.Location = new System.Drawing.Point(4, 4);
			this.templateControl1.MainFormReference = null;
			this.templateControl1.Margin = new System.Windows.Forms.Padding(5);
			this.templateControl1.MinimumSize = new System.Drawing.Size(320, 418);
			this.templateControl1.Name = "templateControl1";
			this.templateControl1.Size = new System.Drawing.Size(1237, 635);
			this.templateControl1.TabIndex = 0;
			// 
			// tabPageNewTemplate
			// 
			this.tabPageNewTemplate.AutoScroll = true;
			this.tabPageNewTemplate.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPageNewTemplate.Controls.Add(this.treetemplate1);
			this.tabPageNewTemplate.Location = new System.Drawing.Point(4, 24);
			this.tabPageNewTemplate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabPageNewTemplate.Name = "tabPageNewTemplate";
			this.tabPageNewTemplate.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabPageNewTemplate.Size = new System.Drawing.Size(1245, 643);
			this.tabPageNewTemplate.TabIndex = 4;
			this.tabPageNewTemplate.Text = "Template (Beta)";
			// 
			// treetemplate1
			// 
			this.treetemplate1.AutoScroll = true;
			this.treetemplate1.AutoScrollMinSize = new System.Drawing.Size(750, 500);
			this.treetemplate1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.treetemplate1.BackColor = System.Drawing.SystemColors.Control;
			this.treetemplate1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treetemplate1.Location = new System.Drawing.Point(3, 2);
			this.treetemplate1.MainFormReference = null;
			this.treetemplate1.Margin = new System.Windows.Forms.Padding(5);
			this.treetemplate1.MinimumSize = new System.Drawing.Size(240, 340);
			this.treetemplate1.Name = "treetemplate1";
			this.treetemplate1.Size = new System.Drawing.Size(1239, 639);
			this.treetemplate1.TabIndex = 2;
			// 
			// tabPageRun
			// 
			this.tabPageRun.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPageRun.Controls.Add(this.runControl1);
			this.tabPageRun.Controls.Add(this.runToolStrip);
			this.tabPageRun.Location = new System.Drawing.Point(4, 24);
			this.tabPageRun.Margin = new System.Windows.Forms.Padding(4);
			this.tabPageRun.Name = "tabPageRun";
			this.tabPageRun.Size = new System.Drawing.Size(1245, 643);
			this.tabPageRun.TabIndex = 2;
			this.tabPageRun.Text = "Simulation";
			this.tabPageRun.UseVisualStyleBackColor = true;
			// 
			// runControl1
			// 
			this.runControl1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.runControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.runControl1.Location = new System.Drawing.Point(0, 26);
			this.runControl1.LogFont = new System.Drawing.Font("Courier New", 9F);
			this.runControl1.MainFormReference = null;
			this.runControl1.Margin = new System.Windows.Forms.Padding(5);
			this.runControl1.Name = "runControl1";
			this.runControl1.Size = new System.Drawing.Size(1245, 617);
			this.runControl1.TabIndex = 0;
			// 
			// runToolStrip
			// 
			this.runToolStrip.AllowMerge = false;
			this.runToolStrip.AutoSize = false;
			this.runToolStrip.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.runToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.runToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
			this.runToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.runToolStrip.ImageScalingSize = new System.Drawing.Size(20, 24);
			this.runToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addButton,
            this.subtractButton,
            this.clearAllButton,
            this.toolStripSeparator4,
            this.clusterInfoButton,
            this.Condor_Button,
            this.toolStripSeparator1,
            this.runUnfinishedButton,
            this.pauseButton,
            this.stopButton,
            this.toolStripSeparator2});
			this.runToolStrip.Location = new System.Drawing.Point(0, 0);
			this.runToolStrip.Name = "runToolStrip";
			this.runToolStrip.Padding = new System.Windows.Forms.Padding(0);
			this.runToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.runToolStrip.Size = new System.Drawing.Size(1245, 26);
			this.runToolStrip.TabIndex = 1;
			this.runToolStrip.Text = "toolStrip3";
			// 
			// addButton
			// 
			this.addButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.addButton.Image = global::evtalio.Properties.Resources.add_BatchList;
			this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.addButton.Margin = new System.Windows.Forms.Padding(1);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(24, 24);
			this.addButton.Text = "Add file";
			this.addButton.ToolTipText = "Add Input Files to Batch List";
			this.addButton.Click += new System.EventHandler(this.addInputFileMainMenu_Click);
			// 
			// subtractButton
			// 
			this.subtractButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.subtractButton.Image = global::evtalio.Properties.Resources.minus_BatchList;
			this.subtractButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.subtractButton.Margin = new System.Windows.Forms.Padding(1);
			this.subtractButton.Name = "subtractButton";
			this.subtractButton.Size = new System.Drawing.Size(24, 24);
			this.subtractButton.Text = "Remove file";
			this.subtractButton.ToolTipText = "Remove Input File from Batch List";
			this.subtractButton.Click += new System.EventHandler(this.removeInputFileMainMenu_Click);
			// 
			// clearAllButton
			// 
			this.clearAllButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.clearAllButton.Image = global::evtalio.Properties.Resources.clear_BatchList;
			this.clearAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.clearAllButton.Margin = new System.Windows.Forms.Padding(1);
			this.clearAllButton.Name = "clearAllButton";
			this.clearAllButton.Size = new System.Drawing.Size(24, 24);
			this.clearAllButton.Text = "Clear list";
			this.clearAllButton.ToolTipText = "Clear Batch List";
			this.clearAllButton.Click += new System.EventHandler(this.clearBatchListMainMenu_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 26);
			// 
			// clusterInfoButton
			// 
			this.clusterInfoButton.CheckOnClick = true;
			this.clusterInfoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.clusterInfoButton.Image = global::evtalio.Properties.Resources.light_bulb;
			this.clusterInfoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.clusterInfoButton.Margin = new System.Windows.Forms.Padding(1);
			this.clusterInfoButton.Name = "clusterInfoButton";
			this.clusterInfoButton.Size = new System.Drawing.Size(24, 24);
			this.clusterInfoButton.ToolTipText = "Show Additional Info for Cluster Simulation ";
			this.clusterInfoButton.Click += new System.EventHandler(this.clusterInfoButton_Click);
			// 
			// Condor_Button
			// 
			this.Condor_Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Condor_Button.Image = global::evtalio.Properties.Resources.Cluster2;
			this.Condor_Button.Margin = new System.Windows.Forms.Padding(1);
			this.Condor_Button.Name = "Condor_Button";
			this.Condor_Button.Size = new System.Drawing.Size(24, 24);
			this.Condor_Button.ToolTipText = "Run in HTCondor Cluster";
			this.Condor_Button.Click += new System.EventHandler(this.Condor_Button_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
			// 
			// runUnfinishedButton
			// 
			this.runUnfinishedButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.runUnfinishedButton.Image = global::evtalio.Properties.Resources.run_inCircle;
			this.runUnfinishedButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.runUnfinishedButton.Margin = new System.Windows.Forms.Padding(1);
			this.runUnfinishedButton.Name = "runUnfinishedButton";
			this.runUnfinishedButton.Size = new System.Drawing.Size(24, 24);
			this.runUnfinishedButton.Text = "Run Unfinished Simulations";
			this.runUnfinishedButton.ToolTipText = "Run locally (Unfinished Simulations) F10";
			this.runUnfinishedButton.Click += new System.EventHandler(this.runUnfinishedMainMenu_Click);
			// 
			// pauseButton
			// 
			this.pauseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pauseButton.Image = global::evtalio.Properties.Resources.pause_inCircle_thin;
			this.pauseButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pauseButton.Name = "pauseButton";
			this.pauseButton.Size = new System.Drawing.Size(24, 23);
			this.pauseButton.Text = "Pause all";
			this.pauseButton.ToolTipText = "Pause All Simulations";
			this.pauseButton.Click += new System.EventHandler(this.pauseAllMainMenu_Click);
			// 
			// stopButton
			// 
			this.stopButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.stopButton.Image = global::evtalio.Properties.Resources.stop_inCircle;
			this.stopButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.stopButton.Margin = new System.Windows.Forms.Padding(1);
			this.stopButton.Name = "stopButton";
			this.stopButton.Size = new System.Drawing.Size(24, 24);
			this.stopButton.Text = "Stop all";
			this.stopButton.ToolTipText = "Stop All Simulations (F11)";
			this.stopButton.Click += new System.EventHandler(this.stopAllMainMenu_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
			// 
			// tabPageOutput
			// 
			this.tabPageOutput.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPageOutput.Controls.Add(this.OutputTabs);
			this.tabPageOutput.Location = new System.Drawing.Point(4, 24);
			this.tabPageOutput.Margin = new System.Windows.Forms.Padding(4);
			this.tabPageOutput.Name = "tabPageOutput";
			this.tabPageOutput.Size = new System.Drawing.Size(1245, 643);
			this.tabPageOutput.TabIndex = 3;
			this.tabPageOutput.Text = "Output";
			// 
			// OutputTabs
			// 
			this.OutputTabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OutputTabs.Location = new System.Drawing.Point(0, 0);
			this.OutputTabs.Name = "OutputTabs";
			this.OutputTabs.SelectedIndex = 0;
			this.OutputTabs.Size = new System.Drawing.Size(1245, 643);
			this.OutputTabs.TabIndex = 0;
			this.OutputTabs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OutputTabs_MouseDown);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// OpenTemplateMainMenu
			// 
			this.OpenTemplateMainMenu.Image = global::evtalio.Properties.Resources.file_new_small;
			this.OpenTemplateMainMenu.Name = "OpenTemplateMainMenu";
			this.OpenTemplateMainMenu.Size = new System.Drawing.Size(299, 26);
			this.OpenTemplateMainMenu.Text = "Create and Open Input File from Template";
			this.OpenTemplateMainMenu.Click += new System.EventHandler(this.OpenTemplateMainMenu_Click);
			// 
			// convertXmlToNEGFMainMenu
			// 
			this.convertXmlToNEGFMainMenu.Name = "convertXmlToNEGFMainMenu";
			this.convertXmlToNEGFMainMenu.Size = new System.Drawing.Size(346, 26);
			this.convertXmlToNEGFMainMenu.Text = "Convert *.xml Input File to *.negf Input File (beta)";
			this.convertXmlToNEGFMainMenu.Click += new System.EventHandler(this.ConvertXmlToNEGFMainMenu_Click);
			// 
			// KeywordtreeMainMenu
			// 
			this.KeywordtreeMainMenu.Image = global::evtalio.Properties.Resources.light_bulb;
			this.KeywordtreeMainMenu.Name = "KeywordtreeMainMenu";
			this.KeywordtreeMainMenu.Size = new System.Drawing.Size(242, 26);
			this.KeywordtreeMainMenu.Text = "Open Keyword Tree, Syntax Help";
			this.KeywordtreeMainMenu.Click += new System.EventHandler(this.KeywordtreeMainMenu_Click);
			// 
			// MainForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(1259, 695);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.menuStrip1);
			this.ForeColor = System.Drawing.Color.Black;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "MainForm";
			this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "evtalio";
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
			this.Move += new System.EventHandler(this.MainForm_Move);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPageInput.ResumeLayout(false);
			this.tabPageTemplates.ResumeLayout(false);
			this.tabPageTemplates.PerformLayout();
			this.tabPageNewTemplate.ResumeLayout(false);
			this.tabPageRun.ResumeLayout(false);
			this.runToolStrip.ResumeLayout(false);
			this.runToolStrip.PerformLayout();
			this.tabPageOutput.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
