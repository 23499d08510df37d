/*
 * A WinForms control that loads a template input file, lets the user build a tree of sweeps, and
 * writes one input file for every combination of swept values. LoadTemplateFile reads the template
 * into a grid and fills two lists of variable names. Those lists feed the variable combo box for
 * list sweeps and for range sweeps. Selecting a tree node copies its settings into the property
 * boxes, and edits in those boxes are written back to SelectedSweepNode. CreateInputFiles_Click
 * passes each top-level node to SaveTemplateNode, which recurses into the children once per value.
 * Every level changes the same TemplateFile object, so each leaf file carries the values of all
 * its ancestors. Savetemplatenodes and Savenodes write the tree as nested XML, and Loadnodes reads
 * one Node element back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using System.Xml;

namespace evtalio
{
	/// <summary>
	/// The left panel holds the template path, the sweep tree, the property boxes and the output
	/// options; the right panel holds the read-only view of the template variables.
	/// </summary>
	public class TreeTemplate : UserControl
	{
		private readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Names of every variable the template shows in the UI; these are offered in variableBox
		/// when a sweep is a list of values.
		/// </summary>
		private List<string> listvaluetypes = new List<string>();
		/// <summary>
		/// Only shown variables of type Float or Integer. Because the combo box holds a different
		/// list in each mode, a node keeps a separate box index for each: ranngeboxindex and
		/// listboxindex.
		/// </summary>
		private List<string> rangevaluetypes = new List<string>();
		//Declarations
		public SweepTreeNode RootTree = null;
		public SweepTreeNode SelectedSweep = null; //As Sweeptree
		public SweepTreeNode RootTreeNode;
		/// <summary>
		/// The node that Saveboxes and DefineSweepBox_Leave write to. The constructor sets it, and
		/// TreeView1_AfterSelect changes it only after the boxes are filled.
		/// </summary>
		public SweepTreeNode SelectedSweepNode = null; //As Sweeptree
		/// <summary>
		/// Root output folder of the current top-level sweep. Its length is cut from each leaf's
		/// folder to give the batch list a folder relative to this root.
		/// </summary>
		public string basepathfortempfiles = "";
		private MainForm mainForm = null;
		/// <summary>
		/// When set, leaf files saved to the temporary folder are added to its batch list, and the
		/// import button reads its active input editor.
		/// </summary>
		public MainForm MainFormReference
		{
			get { return mainForm; }
			set { mainForm = value; }
		}
		/// <summary>
		/// The loaded template. During generation, every sweep node's templatefile refers to this
		/// one object, and its Value list is overwritten in place.
		/// </summary>
		private TemplateFile template;
		/// <summary>
		/// True while TreeView1_AfterSelect fills the boxes. Saveboxes then ignores the TextChanged
		/// and SelectedIndexChanged events raised by that filling, so half-loaded values are not
		/// written into a node.
		/// </summary>
		private bool updating = false;

		/// <summary>
		/// Set true after LoadTemplateFile succeeds and false when it fails.
		/// </summary>
		public bool TemplateLoaded = false;
		/// <summary>
		/// Number of leaf files written by one CreateInputFiles_Click; it is reset there and
		/// incremented in SaveTemplateNode.
		/// </summary>
		private int numCreatedFiles;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.DataGridView tempBetaDataGridView;
		private System.Windows.Forms.TextBox templatePath;
		private System.Windows.Forms.Label templateInputLabel;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.TextBox sweepNameBox;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.GroupBox PropertiesGroupBox;
		private System.Windows.Forms.CheckBox EnableCheckbox;
		private System.Windows.Forms.Label variableLabel;
		private System.Windows.Forms.ComboBox variableBox;
		private System.Windows.Forms.RadioButton rangevaluesRadioB;
		private System.Windows.Forms.RadioButton listofvaluesRadioB;
		private System.Windows.Forms.Label toLabel;
		private System.Windows.Forms.Label stepsLabel;
		private System.Windows.Forms.Label fromLabel;
		private System.Windows.Forms.Label sepCommaLabel;
		private System.Windows.Forms.TextBox toBox;
		private System.Windows.Forms.TextBox stepsBox;
		private System.Windows.Forms.TextBox fromBox;
		private System.Windows.Forms.RadioButton structuredFolderRadioB;
		private System.Windows.Forms.RadioButton oneOutputFolderRadioB;
		private System.Windows.Forms.GroupBox outputGroupBox;
		private System.Windows.Forms.Button createInputFilesButton;
		private System.Windows.Forms.Button selectOutputDestinationButton;
		private System.Windows.Forms.TextBox destFolderTextBox;
		private System.Windows.Forms.RadioButton saveRealPathRadioB;
		private System.Windows.Forms.RadioButton savetTempPathRadioB;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.ToolStripMenuItem addNewSweepToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteSweepToolStripMenuItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn Variable;
		private System.Windows.Forms.DataGridViewTextBoxColumn Value;
		private System.Windows.Forms.DataGridViewTextBoxColumn Unit;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.CheckBox incglobalindexCheckBox;
		private System.Windows.Forms.CheckBox newFolderForSweepCheckBox;
		private System.Windows.Forms.Button addNodeButton;
		private System.Windows.Forms.Button deleteNodeButton;
		private System.Windows.Forms.Panel panelleft;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Label resultLabel;
		private System.Windows.Forms.Button reloadButton;
		private System.Windows.Forms.Button clearAllButton;
		private System.Windows.Forms.ToolStrip treeTemplatetoolStrip;
		private System.Windows.Forms.ToolStripButton openTempfileButton;
		private System.Windows.Forms.ToolStripButton importEditButton;

		/// <summary>
		/// Builds RootTree as Root with child "1", which has child "2". Separately, it gives
		/// treeView1 one "New Sweep" node and makes it SelectedSweepNode, so box edits made before
		/// any selection already have a target.
		/// </summary>
		public TreeTemplate()
		{
			SelectedSweep = new SweepTreeNode("Root");
			InitializeComponent();
			SweepTreeNode sw1 = new SweepTreeNode("1");
			SweepTreeNode sw1_1 = new SweepTreeNode("2");
			sw1.Addnode(sw1_1);
			RootTree = new SweepTreeNode("Root");
			SelectedSweep = RootTree;
			RootTree.Addnode(sw1);

			RootTreeNode = new SweepTreeNode("New Sweep");
			treeView1.Nodes.Add(RootTreeNode);
			RootTreeNode.ContextMenuStrip = contextMenuStrip1;
			SelectedSweepNode = RootTreeNode;
		}
		/// <summary>
		/// Empties the tree and both variable lists. The template and its grid stay loaded, but
		/// variableBox stays empty until the template is loaded again.
		/// </summary>
		public void Cleartree()
		{
			treeView1.Nodes.Clear();
			variableBox.Items.Clear();
			listvaluetypes.Clear();
			rangevaluetypes.Clear();
		}
		/// <summary>
		/// Copies the selected node into the boxes. Each branch fills variableBox before setting
		/// SelectedIndex, because the stored index refers to that mode's list. Setting the index
		/// raises Variablebox_SelectedIndexChanged, which loads template defaults into the boxes.
		/// The range branch then writes the node's own from, to and step, and the list branch
		/// writes its values, after that. Radio-button handlers raised here still see the previous
		/// node, because SelectedSweepNode changes only at the end.
		/// </summary>
		private void TreeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			SweepTreeNode inputnode = (SweepTreeNode)this.treeView1.SelectedNode;
			updating = true;
			sweepNameBox.Text = inputnode.Text;
			EnableCheckbox.Checked = inputnode.isEnabled;
			if (inputnode.israngetype)
			{
				this.rangevaluesRadioB.Checked = true;
				this.listofvaluesRadioB.Checked = false;
				fromLabel.Visible = true;
				toLabel.Visible = true;
				this.fromBox.Visible = true;
				this.toBox.Visible = true;
				this.stepsLabel.Text = "Step";
				double inputmax = inputnode.maxvalue;
				double inputnumer = inputnode.stepvalues;
				double inputmin = inputnode.minvalue;
				variableBox.Items.Clear();
				variableBox.Items.AddRange(rangevaluetypes.ToArray());
				variableBox.SelectedIndex = inputnode.ranngeboxindex;
				toBox.Text = inputmax.ToString();
				stepsBox.Text = inputnumer.ToString();
				fromBox.Text = inputmin.ToString();
			}
			else
			{
				variableBox.Items.Clear();
				variableBox.Items.AddRange(listvaluetypes.ToArray());
				this.rangevaluesRadioB.Checked = false;
				this.listofvaluesRadioB.Checked = true;
				this.fromLabel.Visible = false;
				this.toLabel.Visible = false;
				this.fromBox.Visible = false;
				this.toBox.Visible = false;
				this.stepsLabel.Text = "Values";
				this.variableBox.SelectedIndex = inputnode.listboxindex;
				this.stepsBox.Text = string.Join(",", inputnode.values.ToArray());
			}
			SelectedSweepNode = inputnode;
			updating = false;
		}
		/// <summary>
		/// If working out the folder of the current template path throws, the dialog starts in the
		/// folder of the saved editor file setting instead. A failure there is only logged.
		/// </summary>
		private void OpenTempfileButton_Click(System.Object sender, System.EventArgs e)
		{
			// Open template input file
			try
			{
				if (Directory.Exists(Path.GetDirectoryName(this.templatePath.Text)))
				{
					this.openFileDialog1.InitialDirectory = Path.GetDirectoryName(this.templatePath.Text);
				}
			}
			catch
			{
				try
				{
					this.openFileDialog1.InitialDirectory = Path.GetDirectoryName(Properties.Settings.Default.EditorFileName);
				}
				catch (Exception ex)
				{
					logger.Error(ex, "Tried to do something but failed.");
				}
			}
			// Clears the designer's default name, so the dialog opens without a pre-filled file
			// name.
			this.openFileDialog1.FileName = "";
			if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// this sets the files to open upon the opening of the mdiChild
				this.templatePath.Text = this.openFileDialog1.FileName;
				LoadTemplateFile();
			}
		}
		/// <summary>
		/// Writes the tree as hand-built XML: a Template root, a File element holding the template
		/// path, and one nested Node element per tree node. SecurityElement.Escape replaces the
		/// five XML special characters in the path, names and values. Numbers are written with
		/// ToString in the current culture, and Loadnodes parses them the same way.
		/// </summary>
		public void Savetemplatenodes(string destpath)
		{
			StreamWriter streamwriter = new StreamWriter(destpath);
			streamwriter.Write("<" + "Template" + ">");
			streamwriter.Write("<" + "File" + " filename=");
			streamwriter.Write("\"" + SecurityElement.Escape(this.templatePath.Text) + "\"" + ">");
			streamwriter.Write(" </" + "File" + ">");
			for (int count = 0; count < this.treeView1.Nodes.Count; count++)
			{
				SweepTreeNode inputnode = (SweepTreeNode)this.treeView1.Nodes[count];
				this.Savenodes(streamwriter, inputnode);
			}
			streamwriter.Write("</" + "Template" + ">");
			streamwriter.Close();
		}
		/// <summary>
		/// Fills inputnode from the attributes of the element the reader is on, but only when that
		/// element is a start element named Node; anything else leaves the node unchanged. A
		/// missing or unparsable number or bool gives 0 or false, because TryParse sets its out
		/// value to the default on failure. Split values are appended to the node's existing list,
		/// and children are not read here.
		/// </summary>
		private void Loadnodes(XmlReader reader, SweepTreeNode inputnode)
		{
			if (reader.NodeType == XmlNodeType.Element && reader.IsStartElement())
			{
				if (reader.Name == "Node")
				{
					inputnode.Text = reader.GetAttribute("name");
					int tempint = 0;
					int.TryParse(reader.GetAttribute("listindex"), out tempint);
					inputnode.listboxindex = tempint;
					int.TryParse(reader.GetAttribute("rangeindex"), out tempint);
					inputnode.ranngeboxindex = tempint;
					int.TryParse(reader.GetAttribute("variableindex"), out tempint);
					inputnode.variableindex = tempint;
					bool tempbool = false;
					bool.TryParse(reader.GetAttribute("israngetype"), out tempbool);
					inputnode.israngetype = tempbool;
					double tempdouble = 0;
					double.TryParse(reader.GetAttribute("minvalue"), out tempdouble);
					inputnode.minvalue = tempdouble;
					double.TryParse(reader.GetAttribute("maxvalue"), out tempdouble);
					inputnode.maxvalue = tempdouble;
					double.TryParse(reader.GetAttribute("minvalue"), out tempdouble);
					inputnode.minvalue = tempdouble;
					// The novalues attribute holds stepvalues, matching the name Savenodes writes.
					double.TryParse(reader.GetAttribute("novalues"), out tempdouble);
					inputnode.stepvalues = tempdouble;
					inputnode.values.AddRange(reader.GetAttribute("values").Split(Convert.ToChar(",")));
				}
			}
		}

		/// <summary>
		/// Writes the node's attributes, then each child inside it before the closing tag, so the
		/// XML nesting mirrors the tree. The attribute names must match what Loadnodes reads.
		/// </summary>
		private void Savenodes(StreamWriter streamwriter, SweepTreeNode inputnode)
		{
			streamwriter.Write("<");
			streamwriter.Write("Node name=");
			streamwriter.Write("\"" + SecurityElement.Escape(inputnode.Text) + "\"");
			streamwriter.Write(" rangeindex=");
			streamwriter.Write("\"" + inputnode.ranngeboxindex.ToString() + "\"");
			streamwriter.Write(" listindex=");
			streamwriter.Write("\"" + inputnode.listboxindex.ToString() + "\"");
			streamwriter.Write(" variableindex=");
			streamwriter.Write("\"" + inputnode.variableindex.ToString() + "\"");
			streamwriter.Write(" israngetype=");
			streamwriter.Write("\"" + inputnode.israngetype.ToString() + "\"");
			streamwriter.Write(" minvalue=");
			streamwriter.Write("\"" + inputnode.minvalue.ToString() + "\"");
			streamwriter.Write(" maxvalue=");
			streamwriter.Write("\"" + inputnode.maxvalue.ToString() + "\"");
			streamwriter.Write(" novalues=");
			streamwriter.Write("\"" + inputnode.stepvalues.ToString() + "\"");
			streamwriter.Write(" values=");
			streamwriter.Write("\"" + SecurityElement.Escape(string.Join(",", inputnode.values.ToArray())) + "\"");
			streamwriter.Write(">");
			for (int childcount = 0; childcount < inputnode.Nodes.Count; childcount++)
			{
				SweepTreeNode inputnode1 = (SweepTreeNode)inputnode.Nodes[childcount];
				Savenodes(streamwriter, inputnode1);
			}
			streamwriter.Write("</Node> \n");
		}
		/// <summary>
		/// Rebuilds everything derived from the template. The lists are cleared first so a reload
		/// does not duplicate names. The grid gets one row per shown variable, with i counting only
		/// shown ones. Example: A Float shown, B String shown, C Integer hidden gives grid rows A
		/// and B, range list [A] and list [A, B]. Float and Integer names also go straight into
		/// variableBox, matching the range mode the control starts in.
		/// </summary>
		private void LoadTemplateFile()
		{
			try
			{
                variableBox.Items.Clear();
                rangevaluetypes.Clear();
                listvaluetypes.Clear();

                // The second argument is a value that TheExecutorBase computes from the full text
                // of the file.
                this.template = new TemplateFile(templatePath.Text, TheExecutorBase.GetPelrerelVersion(File.ReadAllText(this.templatePath.Text)));
				tempBetaDataGridView.RowCount = 0;
				this.tempBetaDataGridView.RowCount = this.template.VisibleVariableCount;
				int i = 0;
				for (int varIndex = 0; varIndex < this.template.VariableCount; varIndex++)
				{
					if (this.template.ShowInUI[varIndex])
					{
						DataGridViewRow currentRow = tempBetaDataGridView.Rows[i];
						if (this.template.HighlightInUI[varIndex])
							currentRow.DefaultCellStyle.BackColor = Color.Yellow;
						currentRow.Cells["Variable"].Value = this.template.Variable[varIndex];
						currentRow.Cells["Value"].Value = this.template.Value[varIndex];
						currentRow.Cells["Unit"].Value = this.template.Unit[varIndex];
						currentRow.Cells["Description"].Value = this.template.Description[varIndex];
						i++;
						if (this.template.ValueType[varIndex] == InputFileValueType.Float || (this.template.ValueType[varIndex] == InputFileValueType.Integer))
						{
							rangevaluetypes.Add(this.template.Variable[varIndex]);
							listvaluetypes.Add(this.template.Variable[varIndex]);
							variableBox.Items.Add(this.template.Variable[varIndex]);
						}
						else
						{
							listvaluetypes.Add(this.template.Variable[varIndex]);
						}
					}
				}
				this.TemplateLoaded = true;
				// The path is remembered in the settings only after the template has been read
				// without error.
				Properties.Settings.Default.TemplateFile = templatePath.Text;
			}
			catch (Exception ex)
			{
				this.template = null;
				this.TemplateLoaded = false;
				MessageBox.Show(ex.Message, "Cannot read template file", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		//Recursive function for loding trees;
		private void LoadTree(SweepTreeNode inputtree, TreeNode destleaf)
		{
			if (inputtree.GetChilds().Count > 0)
			{
				List<SweepTreeNode> sweeptreenodecollection = inputtree.GetChilds();
				for (int count = 0; count <= sweeptreenodecollection.Count - 1; count++)
				{
					destleaf.Nodes.Add(sweeptreenodecollection[count].ID);
					destleaf.Nodes[count].ContextMenuStrip = this.contextMenuStrip1;
					LoadTree(sweeptreenodecollection[count], destleaf.Nodes[count]);
				}
			}
		}
		/// <summary>
		/// Both radio buttons are wired here, so one switch raises it twice; each call rebuilds
		/// from whichever button is checked. Values come from SelectedSweepNode. Assigning
		/// variableBox.SelectedIndex raises Variablebox_SelectedIndexChanged, which loads template
		/// defaults for that variable into the boxes. In the range branch this happens after the
		/// boxes are filled, and in the list branch before.
		/// </summary>
		private void ListRangeRadioB_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			SweepTreeNode inputnode = SelectedSweepNode;
			variableBox.Items.Clear();
			if (rangevaluesRadioB.Checked)
			{
				sepCommaLabel.Visible = false;
				variableBox.Items.AddRange(rangevaluetypes.ToArray());
				fromLabel.Visible = true;
				toLabel.Visible = true;
				fromBox.Visible = true;
				toBox.Visible = true;
				stepsLabel.Text = "Step:";
				// The box is narrow for a single step and widened in list mode to fit a
				// comma-separated list.
				stepsBox.Width = 54;
				double inputmin = inputnode.minvalue;
				fromBox.Text = inputmin.ToString();
				double inputmax = inputnode.maxvalue;
				toBox.Text = inputmax.ToString();
				double inputnumer = inputnode.stepvalues;
				stepsBox.Text = inputnumer.ToString();
				variableBox.SelectedIndex = SelectedSweepNode.ranngeboxindex;
			}
			else
			{
				sepCommaLabel.Visible = true;
				variableBox.Items.AddRange(listvaluetypes.ToArray());
				variableBox.SelectedIndex = inputnode.listboxindex;
				fromLabel.Visible = false;
				toLabel.Visible = false;
				fromBox.Visible = false;
				toBox.Visible = false;
				stepsLabel.Text = "Values:";
				stepsBox.Width = 98;
				// Values are joined with " ,". Saveboxes splits on the comma and SaveTemplateNode
				// trims each value, so the spaces never reach the files.
				stepsBox.Text = string.Join(" ,", inputnode.values.ToArray());
			}
		}

		private void AddNodeToolStrip_Click(System.Object sender, System.EventArgs e)
		{
			this.AddSweepNode();
		}
		private void AddNodeButton_Click(System.Object sender, System.EventArgs e)
		{
			this.AddSweepNode();
		}
		/// <summary>
		/// Adds a child of the selected node, or a top-level node when nothing is selected.
		/// TreeView1_MouseDown clears the selection on a click outside the nodes to make the second
		/// case reachable.
		/// </summary>
		private void AddSweepNode()
		{
			SweepTreeNode newnode = new SweepTreeNode("New Sweep");
			newnode.ContextMenuStrip = this.contextMenuStrip1;
			if (treeView1.SelectedNode == null)
			{
				this.treeView1.Nodes.Add(newnode);
			}
			else
			{
				treeView1.SelectedNode.Nodes.Add(newnode);
			}
		}
		/// <summary>
		/// Remove takes the node's whole subtree with it.
		/// </summary>
		private void DeleteNodeButton_Click(System.Object sender, System.EventArgs e)
		{
			if (this.treeView1.SelectedNode != null)
				treeView1.SelectedNode.Remove();
		}
		private void DeleteNodeToolStrip_Click(System.Object sender, System.EventArgs e)
		{
			if ((treeView1.SelectedNode != null))
				treeView1.SelectedNode.Remove();
		}
		/// <summary>
		/// Runs while SelectedSweepNode is still the node being left, so that node keeps the
		/// Enabled state. It also clears the updating flag.
		/// </summary>
		private void TreeView1_BeforeSelect(System.Object sender, TreeViewCancelEventArgs e)
		{
			updating = false;
			SelectedSweepNode.isEnabled = EnableCheckbox.Checked;
		}
		private void TreeView1_MouseDown(System.Object sender, MouseEventArgs e)
		{

			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				// The right button only shows the menu here; selection of the clicked node is left
				// to the tree.
				this.contextMenuStrip1.Show();
			}
			else if (treeView1.GetNodeAt(e.Location) == null)
			{
				// A click with any other button beside the nodes clears the selection, so Add then
				// creates a top-level node; a click on a node leaves its selection to the tree.
				treeView1.SelectedNode = null;
			}
		}
		/// <summary>
		/// Generates files for one node and, through recursion, for its subtree. A top-level node
		/// takes the template, resets its values and chooses the output root, which is either the
		/// chosen folder or the system temp path. A child takes the template, folder and file name
		/// from its parent, which the parent has set for its current value before the call. Any
		/// exception is shown and ends only this node; files already written stay, and a parent's
		/// loop goes on.
		/// </summary>
		private void SaveTemplateNode(SweepTreeNode inputnode)
		{
			string relpath = "";
			if (inputnode.Parent == null)
			{
				inputnode.templatefile = this.template;
				// Each top-level sweep starts from the template's own values, not from the last
				// values the sweep before it wrote.
				inputnode.templatefile.Value = new List<string>(inputnode.templatefile.DefaultValue);
				if (saveRealPathRadioB.Checked)
				{
					relpath = destFolderTextBox.Text;
					inputnode.relativepath = relpath;
				}
				else
				{
					relpath = Path.GetTempPath();
					inputnode.relativepath = relpath;
				}
				this.basepathfortempfiles = relpath;
				inputnode.filename = Path.GetFileNameWithoutExtension(inputnode.templatefile.TemplateFilename);
			}
			else
			{
				SweepTreeNode Parentinputnode = (SweepTreeNode)inputnode.Parent;
				inputnode.templatefile = Parentinputnode.templatefile;
				inputnode.relativepath = Parentinputnode.relativepath;
				inputnode.filename = Parentinputnode.filename;
			}
			try
			{
				if (inputnode.israngetype)
				{
					if (inputnode.variableindex < 0)
						throw new Exception("No variable selected for range of values.");
					double step, from, to;
					step = inputnode.stepvalues;
					from = inputnode.minvalue;
					to = inputnode.maxvalue;
					if (inputnode.stepvalues == 0)
						throw new Exception("Step width must not be zero.");
					// The step's sign is set from the direction, so either sign can be entered.
					// Example: from 10, to 0, step 2 gives step -2 and the values 10, 8, 6, 4, 2,
					// 0.
					step = Math.Abs(step);
					if (from > to)
					{
						step = -step;
					}
					// check number of files
					int numberFiles = (int)(Math.Ceiling((to - from) / step));
					if (numberFiles > 200)
					{
						DialogResult dialog1 = MessageBox.Show(numberFiles.ToString() + " input files are going to be created." + Environment.NewLine + Environment.NewLine + "Are you sure you want to do this?", "Confirm large number of input files", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
						if (dialog1 == DialogResult.Cancel)
							return;
					}
					string temprelativepathname = "";
					string tempfilename = null;
					inputnode.indexcounter = 0;
					// Used only to size the zero-padded global index. Example: 0 to 100 step 10
					// gives 11, so indices have two digits, 00 to 10.
					inputnode.numberofparentnodes = (int)((to - from) / step) + 1;
					// The tolerance of one billionth of a step keeps the last value despite
					// accumulated rounding. For 0 to 1 step 0.1, the eleventh value is
					// 0.9999999999999999, and (value − 1) is below 1e-10, so it is still written.
					for (double value = from; (value - to) * Math.Sign(step) <= Math.Abs(step) * 1e-9; value += step)
					{
						// Integers use Math.Round, which rounds halves to even, so 2.5 becomes 2.
						// Floats use the format "0.0######E0", so 1500 becomes "1.5E3" and 0.5
						// becomes "5.0E-1". These strings also appear in folder and file names.
						if (inputnode.templatefile.ValueType[inputnode.variableindex] == InputFileValueType.Integer)
							inputnode.templatefile.Value[inputnode.variableindex] = ((int)Math.Round(value)).ToString();
						else
							inputnode.templatefile.Value[inputnode.variableindex] = value.ToString("0.0######E0");
						// Structured folders nest per value. Example: root C:\out, sweep "S",
						// variable T, value 1.0E2, index 03, with both options on gives
						// C:\out\S\03_T_1.0E2. With both options off it gives C:\out\S_T_1.0E2.
						// Single-folder mode writes every file into the inherited folder.
						if (this.structuredFolderRadioB.Checked)
						{
							string globalindex = Getglobalindex(inputnode.numberofparentnodes, inputnode.indexcounter);
							if (this.incglobalindexCheckBox.Checked)
							{
								if (this.newFolderForSweepCheckBox.Checked)
									temprelativepathname = inputnode.relativepath + "\\" + inputnode.Text + "\\" + globalindex + "_" + inputnode.templatefile.Variable[inputnode.variableindex] + "_" + inputnode.templatefile.Value[inputnode.variableindex];
								else
									temprelativepathname = inputnode.relativepath + "\\" + inputnode.Text + "_" + globalindex + "_" + inputnode.templatefile.Variable[inputnode.variableindex] + "_" + inputnode.templatefile.Value[inputnode.variableindex];
							}
							else if (this.newFolderForSweepCheckBox.Checked)
								temprelativepathname = inputnode.relativepath + "\\" + inputnode.Text + '\\' + inputnode.templatefile.Variable[inputnode.variableindex] + "_" + inputnode.templatefile.Value[inputnode.variableindex];
							else
								temprelativepathname = inputnode.relativepath + '\\' + inputnode.Text + "_" + inputnode.templatefile.Variable[inputnode.variableindex] + "_" + inputnode.templatefile.Value[inputnode.variableindex];
							inputnode.indexcounter += 1;
						}
						else
							temprelativepathname = inputnode.relativepath;
						// The file name grows by each level's variable and value. Example: base
						// "run" under sweeps on A=1 and B=2 gives run_A_1_B_2.
						tempfilename = inputnode.filename + "_" + inputnode.templatefile.Variable[inputnode.variableindex] + "_" + inputnode.templatefile.Value[inputnode.variableindex];
						if (!(Directory.Exists(temprelativepathname)))
							Directory.CreateDirectory(temprelativepathname);
						// Children read this node's relativepath and filename on entry. Those
						// fields are therefore set to this value's folder and name for the call,
						// then restored so the next value builds from the original. The index
						// counter is saved and restored so this node's numbering continues.
						for (int count = 0; count < inputnode.Nodes.Count; count++)
						{
							string templastpath = inputnode.relativepath;
							string lastfilename = inputnode.filename;
							int lastcounter = inputnode.indexcounter;
							inputnode.relativepath = temprelativepathname;
							inputnode.filename = tempfilename;
							inputnode.indexcounter = 0;
							this.SaveTemplateNode((SweepTreeNode)(inputnode.Nodes[count]));
							inputnode.indexcounter = lastcounter;
							inputnode.relativepath = templastpath;
							inputnode.filename = lastfilename;
						}
						// Only leaves write files. Because all levels share one TemplateFile,
						// every ancestor's current value is already in place when it is saved.
						if (inputnode.Nodes.Count == 0)
						{
							this.template.Save(Path.Combine(temprelativepathname, tempfilename + Path.GetExtension(inputnode.templatefile.TemplateFilename)));
							numCreatedFiles += 1;
							// Files written to the temp folder go to the batch list, with the
							// folder given relative to basepathfortempfiles.
							if ((this.saveRealPathRadioB.Checked != true) && (this.mainForm != null))
							{
								this.mainForm.AddFileToBatchList(Path.Combine(temprelativepathname, tempfilename + Path.GetExtension(inputnode.templatefile.TemplateFilename)), temprelativepathname.Remove(0, basepathfortempfiles.Length));
							}
						}
					}
				}
				else
				{
					if (inputnode.variableindex < 0)
						throw new Exception("No variable selected for list of values.");
					int variableindex = inputnode.variableindex;
					var listvalue = inputnode.values.ToArray();
					string temprelativepathname = "";
					string tempfilename = "";
					inputnode.indexcounter = 0;
					// This counts blank entries too, which only affects the index width. Blank or
					// whitespace-only entries are skipped, and indexcounter advances only for
					// written values.
					inputnode.numberofparentnodes = listvalue.Length;
					foreach (var listvalue_loopVariable in listvalue)
					{
						var value = listvalue_loopVariable;
						if (! string.IsNullOrEmpty(value.Trim()))
						{
							template.Value[variableindex] = value.Trim();
							if (structuredFolderRadioB.Checked)
							{
								// Save multiple input files into structured folder tree
								string globalindex = Getglobalindex(inputnode.numberofparentnodes, inputnode.indexcounter);
								if (this.incglobalindexCheckBox.Checked)
								{
									if (this.newFolderForSweepCheckBox.Checked)
										temprelativepathname = inputnode.relativepath + '\\' + inputnode.Text + '\\' + globalindex + '_' + inputnode.templatefile.Variable[inputnode.variableindex] + '_' + inputnode.templatefile.Value[inputnode.variableindex];
									else
										temprelativepathname = inputnode.relativepath + '\\' + inputnode.Text + '_' + globalindex + '_' + inputnode.templatefile.Variable[inputnode.variableindex] + '_' + inputnode.templatefile.Value[inputnode.variableindex];
								}
								else if (this.newFolderForSweepCheckBox.Checked)
									temprelativepathname = inputnode.relativepath + '\\' + inputnode.Text + '\\' + inputnode.templatefile.Variable[inputnode.variableindex] + '_' + inputnode.templatefile.Value[inputnode.variableindex];
								else
									temprelativepathname = inputnode.relativepath + '\\' + inputnode.Text + '_' + inputnode.templatefile.Variable[inputnode.variableindex] + '_' + inputnode.templatefile.Value[inputnode.variableindex];
								inputnode.indexcounter += 1;
							}
							else
								temprelativepathname = inputnode.relativepath;
							tempfilename = inputnode.filename + "_" + inputnode.templatefile.Variable[inputnode.variableindex] + "_" + inputnode.templatefile.Value[inputnode.variableindex];
							if (! (Directory.Exists(temprelativepathname)))
								Directory.CreateDirectory(temprelativepathname);
							for (int count = 0; count < (inputnode.Nodes.Count); count++)
							{
								string templastpath = inputnode.relativepath;
								string lastfilename = inputnode.filename;
								int lastcounter = inputnode.indexcounter;
								inputnode.relativepath = temprelativepathname;
								inputnode.filename = tempfilename;
								inputnode.indexcounter = 0;
								this.SaveTemplateNode((SweepTreeNode)(inputnode.Nodes[count]));
								inputnode.indexcounter = lastcounter;
								inputnode.relativepath = templastpath;
								inputnode.filename = lastfilename;
							}
							if (inputnode.Nodes.Count == 0)
							{
								//if there are no further sweeps
								this.template.Save(Path.Combine(temprelativepathname, tempfilename + Path.GetExtension(inputnode.templatefile.TemplateFilename)));
								numCreatedFiles += 1;
								if ((this.saveRealPathRadioB.Checked != true) && (this.mainForm != null))
								{
									this.mainForm.AddFileToBatchList(Path.Combine(temprelativepathname, tempfilename + Path.GetExtension(inputnode.templatefile.TemplateFilename)), temprelativepathname.Remove(0, this.basepathfortempfiles.Length));
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Cannot create input file(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Refuses to run without an existing template path and a loaded template. Top-level nodes
		/// are processed in tree order, and each starts again from the template defaults. The label
		/// adds "s" only for counts above one.
		/// </summary>
		private void CreateInputFiles_Click(System.Object sender, System.EventArgs e)
		{
			if (this.templatePath.Text == "" || ! (File.Exists(this.templatePath.Text.Trim())) || this.template == null)
			{
				MessageBox.Show("No template file selected.", "Cannot create input file(s)", MessageBoxButtons.OK);
				return;
			}
			resultLabel.Text = "";
			this.numCreatedFiles = 0;
			string suffix = "";
			for (int count = 0; count < treeView1.Nodes.Count; count++)
			{
				SweepTreeNode inputnode = (SweepTreeNode)(treeView1.Nodes[count]);

				this.SaveTemplateNode(inputnode);
			}
			if (numCreatedFiles > 1)
				suffix = "s";
			resultLabel.Text = numCreatedFiles.ToString() + " input file" + suffix + " created.";
			resultLabel.Visible = true;
		}
		/// <summary>
		/// Counts all descendants of the node, not the node itself. Example: 2 children, one of
		/// which has 3 children, gives 3 + 2 = 5.
		/// </summary>
		private int Abstreenodecountfornode(TreeNode inputnode)
		{
			if (inputnode.Nodes.Count == 0)
				return 0;
			int output = 0;
			for (int toplvlcount = 0; toplvlcount < inputnode.Nodes.Count; toplvlcount++)
			{
				output += Abstreenodecountfornode(inputnode.Nodes[toplvlcount]);
			}
			return output + inputnode.Nodes.Count;
		}
		/// <summary>
		/// Left-pads pos with zeros to the digit count of nodescount, keeping at most that many
		/// trailing digits. Example: nodescount 12 and pos 3 give "03"; nodescount 9 and pos 5 give
		/// "5". It returns null when pos exceeds nodescount.
		/// </summary>
		private string Getglobalindex(int nodescount, int pos)
		{
			if (pos > nodescount)
				return null;
			string inputstring = pos.ToString();
			string outstring = "";
			for (int count = 0; count < nodescount.ToString().Length; count++)
			{
				if (inputstring.ToString().Length - 1 < count)
					outstring = "0" + outstring;
				else
					outstring = inputstring[inputstring.ToString().Length - 1 - count].ToString() + outstring;
			}
			return outstring;
		}
		/// <summary>
		/// The dialog starts at the current text; the choice is stored only on OK.
		/// </summary>
		private void SelectOutputDest_Click(System.Object sender, System.EventArgs e)
		{
			folderBrowserDialog1.SelectedPath = this.destFolderTextBox.Text;
			if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				destFolderTextBox.Text = this.folderBrowserDialog1.SelectedPath;
				Properties.Settings.Default.TemplateDestFolder = destFolderTextBox.Text;
			}
		}
		/// <summary>
		/// The folder box and its button are usable only when saving to a chosen folder.
		/// </summary>
		private void SelectedOutput_changed(System.Object sender, System.EventArgs e)
		{
			this.destFolderTextBox.Enabled = this.saveRealPathRadioB.Checked;
			this.selectOutputDestinationButton.Enabled = this.saveRealPathRadioB.Checked;
		}
		/// <summary>
		/// Writes the boxes into SelectedSweepNode unless AfterSelect is filling them.
		/// variableindex is found by name in the template's full variable list, not the combo
		/// index, and is -1 with no selection. A failed number parse, for example an empty box
		/// while typing, or a missing template throws and is only logged. Fields set before that
		/// point keep their new values.
		/// </summary>
		private void Saveboxes()
		{
			if (updating)
				return;
			SweepTreeNode currentnode = SelectedSweepNode;
			currentnode.Text = sweepNameBox.Text;
			try
			{
				if (variableBox.SelectedIndex < 0)
					currentnode.variableindex = -1;
				else
					currentnode.variableindex = template.Variable.FindIndex(x => (x.ToString() == variableBox.Items[variableBox.SelectedIndex].ToString()));
				if (rangevaluesRadioB.Checked)
				{
					currentnode.ranngeboxindex = variableBox.SelectedIndex;
					currentnode.israngetype = true;
					currentnode.minvalue = Convert.ToDouble(fromBox.Text);
					currentnode.maxvalue = Convert.ToDouble(toBox.Text);
					currentnode.stepvalues = Convert.ToDouble(stepsBox.Text);
				}
				else
				{
					currentnode.listboxindex = variableBox.SelectedIndex;
					currentnode.israngetype = false;
					currentnode.values.Clear();
					currentnode.values.AddRange(stepsBox.Text.Split(Convert.ToChar(",")));
				}
			}
			catch (Exception ex)
			{
				logger.Error(ex, "Tried to do something but failed.");
			}
		}

		//updates value on typing
		private void DefineSweep_TextChanged(System.Object sender, System.EventArgs e)
		{
			if (SelectedSweepNode == null)
				return;
			this.Saveboxes();
		}

		//updates value on lost focus
		private void DefineSweepBox_Leave(System.Object sender, System.EventArgs e)
		{
			SweepTreeNode currentnode = SelectedSweepNode;
			currentnode.isEnabled = EnableCheckbox.Checked;
			if (variableBox.SelectedIndex < 0)
				currentnode.variableindex = -1;
			else
				currentnode.variableindex = template.Variable.FindIndex(x => (x.ToString() == variableBox.Items[variableBox.SelectedIndex].ToString()));
			currentnode.Text = sweepNameBox.Text;
			try
			{
				if (rangevaluesRadioB.Checked)
				{
					currentnode.ranngeboxindex = variableBox.SelectedIndex;
					currentnode.israngetype = true;
					currentnode.minvalue = Convert.ToDouble(fromBox.Text);
					currentnode.maxvalue = Convert.ToDouble(toBox.Text);
					currentnode.stepvalues = Convert.ToDouble(stepsBox.Text);
				}
				else
				{
					currentnode.listboxindex = variableBox.SelectedIndex;
					currentnode.israngetype = false;
					currentnode.values.Clear();
					currentnode.values.AddRange(stepsBox.Text.Split(Convert.ToChar(",")));
				}
			}
			catch (Exception ex)
			{
				logger.Error(ex, "Tried to do something but failed.");
			}
		}
		/// <summary>
		/// Pre-fills the boxes when a variable is chosen. In range mode it uses the template's
		/// default range when one is defined; otherwise from and to are the current value and the
		/// step is "0", which SaveTemplateNode rejects until it is changed. In list mode, a
		/// space-separated template value such as "1 2  3" becomes "1,2,3". Each box assignment
		/// also raises TextChanged and so Saveboxes.
		/// </summary>
		private void Variablebox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (variableBox.SelectedIndex == -1)
				return;
			int currentindex = template.Variable.FindIndex(x => (x.ToString() == variableBox.Items[variableBox.SelectedIndex].ToString()));
			if (rangevaluesRadioB.Checked)
			{
				if (currentindex != -1)
				{
					if (template.DefaultRangeOfValues[currentindex].isdefined)
					{
						fromBox.Text = template.DefaultRangeOfValues[currentindex].from;
						toBox.Text = template.DefaultRangeOfValues[currentindex].to;
						stepsBox.Text = template.DefaultRangeOfValues[currentindex].step;
					}
					else
					{
						fromBox.Text = template.Value[currentindex];
						toBox.Text = template.Value[currentindex];
						stepsBox.Text = "0";
					}
				}
			}
			else
			{
				if (currentindex != -1)
				{
					List<string> templist = template.Value[currentindex].Split(' ').ToList();
					templist.RemoveAll(x => x == "");
					if (template.Value[currentindex] != "")
						stepsBox.Text = String.Join(",", templist);
					else
						stepsBox.Text = template.Value[currentindex];
				}
			}
			this.Saveboxes();
		}

		/// <summary>
		/// Returns the live TreeView, so callers change the real nodes.
		/// </summary>
		public TreeView Getnodetree()
		{
			return (this.treeView1);
		}
		/// <summary>
		/// Collects the texts from the selected node up to its top-level node, reverses them, and
		/// walks RootTree by matching child IDs. A name with no match at the current level is
		/// skipped, so the walk stops at the deepest match. The found node's settings go into the
		/// boxes, and variableindex is used directly as the combo index.
		/// </summary>
		private void LoadSweepNodeIn(System.Windows.Forms.TreeNode selectednode)
		{
			List<string> path = new List<string>();
            TreeNode current;
            for (current = selectednode;  current.Parent != null;  current = current.Parent)
            {
				path.Add(current.Text);
			}
			path.Add(current.Text);
			SweepTreeNode outputtree = this.RootTree;
			path.Reverse();
			for (int count = 0; count < path.Count; count++)
			{
				if (outputtree.IsChildExists(path[count]))
					outputtree = outputtree.GetChild(path[count]);
			}
			this.sweepNameBox.Text = outputtree.ID;
			this.EnableCheckbox.Checked = outputtree.isEnabled;
			this.variableBox.SelectedIndex = outputtree.variableindex;
			if (outputtree.israngetype)
			{
				this.rangevaluesRadioB.Checked = true;
				this.listofvaluesRadioB.Checked = false;
				this.fromLabel.Visible = true;
				this.toLabel.Visible = true;
				this.fromBox.Visible = true;
				this.toBox.Visible = true;
				this.stepsLabel.Text = "Step";
				this.fromBox.Text = outputtree.minvalue.ToString();
				this.toBox.Text = outputtree.maxvalue.ToString();
				this.stepsBox.Text = outputtree.stepvalues.ToString();
			}
			else
			{
				this.rangevaluesRadioB.Checked = false;
				this.listofvaluesRadioB.Checked = true;
				this.fromLabel.Visible = false;
				this.toLabel.Visible = false;
				this.fromBox.Visible = false;
				this.toBox.Visible = false;
				this.stepsLabel.Text = "Values";
				this.stepsBox.Text = String.Join(" ,", outputtree.values.ToArray());
			}
			this.SelectedSweep = outputtree;
		}
		/// <summary>
		/// Counts every node in the view, top-level ones included. Example: 2 top-level nodes with
		/// 5 descendants in total give 7.
		/// </summary>
		private int Abstreenodecount(TreeView inputtree)
		{
			if (inputtree.Nodes.Count == 0)
				return 0;
			int output = 0;
			for (int toplvlcount = 0; toplvlcount < inputtree.Nodes.Count; toplvlcount++)
			{
                output += Abstreenodecountfornode(inputtree.Nodes[toplvlcount]);
            }
			return output + inputtree.Nodes.Count;
		}
		#region "Form control code"
		/// <summary>
		/// Loads only when the text names an existing file, so leaving an empty or wrong path
		/// changes nothing.
		/// </summary>
		private void TemplatePath_Leave(object sender, EventArgs e)
		{
			if (this.templatePath.Text != "" && File.Exists(this.templatePath.Text.Trim()))
			{
				this.LoadTemplateFile();
			}
		}
		private void ReloadButton_Click(object sender, EventArgs e)
		{
			if (templatePath.Text == "" || ! (File.Exists(this.templatePath.Text.Trim())))
			{
				MessageBox.Show("No valid path inserted.", "Cannot reload template file", MessageBoxButtons.OK);
				return;
			}
			LoadTemplateFile();
		}
		/// <summary>
		/// Loads the file that the main form's active input editor holds; without a main form,
		/// nothing happens.
		/// </summary>
		private void ImportEditButton_Click(System.Object sender, System.EventArgs e)
		{
			if (mainForm != null)
			{
				InputControl inputcontrol = this.mainForm.getCurrentInputControl();
				if (inputcontrol != null)
				{
					this.templatePath.Text = inputcontrol.editorcontrol.FileName;
					LoadTemplateFile();
				}
				else
				{
					MessageBox.Show("No input file can be loaded from Input tab. Seems to be empty.", "Cannot load template file.", MessageBoxButtons.OK);
				}
			}
		}
		private void DestFolderTextBox_Leave(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// The global-index and new-folder options only affect structured folders, so they are
		/// disabled otherwise.
		/// </summary>
		private void StructuredFolderRadioB_CheckedChanged(object sender, EventArgs e)
		{
			this.incglobalindexCheckBox.Enabled = this.structuredFolderRadioB.Checked;
			this.newFolderForSweepCheckBox.Enabled = this.structuredFolderRadioB.Checked;
		}
		private void ClearAllButton_Click(object sender, EventArgs e)
		{
			Cleartree();
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It wires the from, to and step boxes to both the TextChanged and Leave
		/// handlers, and both mode radio buttons to one handler. It starts in range mode with the
		/// temporary folder and structured folders chosen, and hides the Enabled checkbox.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tempBetaDataGridView = new System.Windows.Forms.DataGridView();
			this.Variable = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.templatePath = new System.Windows.Forms.TextBox();
			this.templateInputLabel = new System.Windows.Forms.Label();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.nameLabel = new System.Windows.Forms.Label();
			this.sweepNameBox = new System.Windows.Forms.TextBox();
			this.PropertiesGroupBox = new System.Windows.Forms.GroupBox();
			this.sepCommaLabel = new System.Windows.Forms.Label();
			this.toBox = new System.Windows.Forms.TextBox();
			this.stepsBox = new System.Windows.Forms.TextBox();
			this.fromBox = new System.Windows.Forms.TextBox();
			this.toLabel = new System.Windows.Forms.Label();
			this.stepsLabel = new System.Windows.Forms.Label();
			this.fromLabel = new System.Windows.Forms.Label();
			this.rangevaluesRadioB = new System.Windows.Forms.RadioButton();
			this.listofvaluesRadioB = new System.Windows.Forms.RadioButton();
			this.variableLabel = new System.Windows.Forms.Label();
			this.variableBox = new System.Windows.Forms.ComboBox();
			this.EnableCheckbox = new System.Windows.Forms.CheckBox();
			this.structuredFolderRadioB = new System.Windows.Forms.RadioButton();
			this.oneOutputFolderRadioB = new System.Windows.Forms.RadioButton();
			this.outputGroupBox = new System.Windows.Forms.GroupBox();
			this.resultLabel = new System.Windows.Forms.Label();
			this.createInputFilesButton = new System.Windows.Forms.Button();
			this.selectOutputDestinationButton = new System.Windows.Forms.Button();
			this.destFolderTextBox = new System.Windows.Forms.TextBox();
			this.saveRealPathRadioB = new System.Windows.Forms.RadioButton();
			this.savetTempPathRadioB = new System.Windows.Forms.RadioButton();
			this.newFolderForSweepCheckBox = new System.Windows.Forms.CheckBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addNewSweepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteSweepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.incglobalindexCheckBox = new System.Windows.Forms.CheckBox();
			this.addNodeButton = new System.Windows.Forms.Button();
			this.deleteNodeButton = new System.Windows.Forms.Button();
			this.panelleft = new System.Windows.Forms.Panel();
			this.treeTemplatetoolStrip = new System.Windows.Forms.ToolStrip();
			this.openTempfileButton = new System.Windows.Forms.ToolStripButton();
			this.importEditButton = new System.Windows.Forms.ToolStripButton();
			this.clearAllButton = new System.Windows.Forms.Button();
			this.reloadButton = new System.Windows.Forms.Button();
			this.panelRight = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.tempBetaDataGridView)).BeginInit();
			this.PropertiesGroupBox.SuspendLayout();
			this.outputGroupBox.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.panelleft.SuspendLayout();
			this.treeTemplatetoolStrip.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.SuspendLayout();
			// 
			// tempBetaDataGridView
			// 
			this.tempBetaDataGridView.AllowUserToAddRows = false;
			this.tempBetaDataGridView.AllowUserToDeleteRows = false;
			this.tempBetaDataGridView.AllowUserToResizeRows = false;
			this.tempBetaDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.tempBetaDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Variable,
			this.Value,
			this.Unit,
			this.Description});
			this.tempBetaDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tempBetaDataGridView.Location = new System.Drawing.Point(4, 4);
			this.tempBetaDataGridView.Margin = new System.Windows.Forms.Padding(5);
			this.tempBetaDataGridView.MinimumSize = new System.Drawing.Size(200, 450);
			this.tempBetaDataGridView.MultiSelect = false;
			this.tempBetaDataGridView.Name = "tempBetaDataGridView";
			this.tempBetaDataGridView.Size = new System.Drawing.Size(376, 490);
			this.tempBetaDataGridView.TabIndex = 10;
			// 
			// Variable
			// 
			this.Variable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Variable.HeaderText = "Variable";
			this.Variable.Name = "Variable";
			this.Variable.ReadOnly = true;
			this.Variable.Width = 70;
			// 
			// Value
			// 
			this.Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Value.HeaderText = "Value";
			this.Value.Name = "Value";
			this.Value.Width = 59;
			// 
			// Unit
			// 
			this.Unit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Unit.HeaderText = "Unit";
			this.Unit.Name = "Unit";
			this.Unit.ReadOnly = true;
			this.Unit.Width = 51;
			// 
			// Description
			// 
			this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			this.Description.ReadOnly = true;
			// 
			// templatePath
			// 
			this.templatePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.templatePath.Location = new System.Drawing.Point(111, 26);
			this.templatePath.Name = "templatePath";
			this.templatePath.Size = new System.Drawing.Size(243, 20);
			this.templatePath.TabIndex = 1;
			this.templatePath.Leave += new System.EventHandler(this.TemplatePath_Leave);
			// 
			// templateInputLabel
			// 
			this.templateInputLabel.AutoSize = true;
			this.templateInputLabel.Location = new System.Drawing.Point(7, 29);
			this.templateInputLabel.Name = "templateInputLabel";
			this.templateInputLabel.Size = new System.Drawing.Size(99, 13);
			this.templateInputLabel.TabIndex = 2;
			this.templateInputLabel.Text = "Template input file: ";
			// 
			// treeView1
			// 
			this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.treeView1.Location = new System.Drawing.Point(10, 52);
			this.treeView1.MinimumSize = new System.Drawing.Size(150, 220);
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new System.Drawing.Size(204, 270);
			this.treeView1.TabIndex = 4;
			this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeView1_BeforeSelect);
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView1_AfterSelect);
			this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeView1_MouseDown);
			// 
			// nameLabel
			// 
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new System.Drawing.Point(6, 21);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(38, 13);
			this.nameLabel.TabIndex = 0;
			this.nameLabel.Text = "Name:";
			// 
			// sweepNameBox
			// 
			this.sweepNameBox.Location = new System.Drawing.Point(56, 18);
			this.sweepNameBox.Name = "sweepNameBox";
			this.sweepNameBox.Size = new System.Drawing.Size(89, 20);
			this.sweepNameBox.TabIndex = 1;
			this.sweepNameBox.Text = "New Sweep";
			this.sweepNameBox.Leave += new System.EventHandler(this.DefineSweepBox_Leave);
			// 
			// PropertiesGroupBox
			// 
			this.PropertiesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.PropertiesGroupBox.AutoSize = true;
			this.PropertiesGroupBox.BackColor = System.Drawing.SystemColors.Control;
			this.PropertiesGroupBox.Controls.Add(this.sepCommaLabel);
			this.PropertiesGroupBox.Controls.Add(this.toBox);
			this.PropertiesGroupBox.Controls.Add(this.stepsBox);
			this.PropertiesGroupBox.Controls.Add(this.fromBox);
			this.PropertiesGroupBox.Controls.Add(this.toLabel);
			this.PropertiesGroupBox.Controls.Add(this.stepsLabel);
			this.PropertiesGroupBox.Controls.Add(this.fromLabel);
			this.PropertiesGroupBox.Controls.Add(this.rangevaluesRadioB);
			this.PropertiesGroupBox.Controls.Add(this.listofvaluesRadioB);
			this.PropertiesGroupBox.Controls.Add(this.variableLabel);
			this.PropertiesGroupBox.Controls.Add(this.variableBox);
			this.PropertiesGroupBox.Controls.Add(this.EnableCheckbox);
			this.PropertiesGroupBox.Controls.Add(this.sweepNameBox);
			this.PropertiesGroupBox.Controls.Add(this.nameLabel);
			this.PropertiesGroupBox.Location = new System.Drawing.Point(222, 80);
			this.PropertiesGroupBox.MinimumSize = new System.Drawing.Size(130, 220);
			this.PropertiesGroupBox.Name = "PropertiesGroupBox";
			this.PropertiesGroupBox.Size = new System.Drawing.Size(160, 243);
			this.PropertiesGroupBox.TabIndex = 6;
			this.PropertiesGroupBox.TabStop = false;
			this.PropertiesGroupBox.Text = "Properties";
			// 
			// sepCommaLabel
			// 
			this.sepCommaLabel.AutoSize = true;
			this.sepCommaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.sepCommaLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.sepCommaLabel.Location = new System.Drawing.Point(47, 215);
			this.sepCommaLabel.Name = "sepCommaLabel";
			this.sepCommaLabel.Size = new System.Drawing.Size(98, 12);
			this.sepCommaLabel.TabIndex = 13;
			this.sepCommaLabel.Text = "(delimited by commas)";
			this.sepCommaLabel.Visible = false;
			// 
			// toBox
			// 
			this.toBox.Location = new System.Drawing.Point(47, 166);
			this.toBox.Name = "toBox";
			this.toBox.Size = new System.Drawing.Size(54, 20);
			this.toBox.TabIndex = 12;
			this.toBox.TextChanged += new System.EventHandler(this.DefineSweep_TextChanged);
			this.toBox.Leave += new System.EventHandler(this.DefineSweepBox_Leave);
			// 
			// stepsBox
			// 
			this.stepsBox.Location = new System.Drawing.Point(47, 192);
			this.stepsBox.Name = "stepsBox";
			this.stepsBox.Size = new System.Drawing.Size(54, 20);
			this.stepsBox.TabIndex = 11;
			this.stepsBox.TextChanged += new System.EventHandler(this.DefineSweep_TextChanged);
			this.stepsBox.Leave += new System.EventHandler(this.DefineSweepBox_Leave);
			// 
			// fromBox
			// 
			this.fromBox.Location = new System.Drawing.Point(47, 140);
			this.fromBox.Name = "fromBox";
			this.fromBox.Size = new System.Drawing.Size(54, 20);
			this.fromBox.TabIndex = 10;
			this.fromBox.TextChanged += new System.EventHandler(this.DefineSweep_TextChanged);
			this.fromBox.Leave += new System.EventHandler(this.DefineSweepBox_Leave);
			// 
			// toLabel
			// 
			this.toLabel.AutoSize = true;
			this.toLabel.Location = new System.Drawing.Point(6, 169);
			this.toLabel.Name = "toLabel";
			this.toLabel.Size = new System.Drawing.Size(23, 13);
			this.toLabel.TabIndex = 9;
			this.toLabel.Text = "To:";
			// 
			// stepsLabel
			// 
			this.stepsLabel.AutoSize = true;
			this.stepsLabel.Location = new System.Drawing.Point(6, 195);
			this.stepsLabel.Name = "stepsLabel";
			this.stepsLabel.Size = new System.Drawing.Size(32, 13);
			this.stepsLabel.TabIndex = 8;
			this.stepsLabel.Text = "Step:";
			// 
			// fromLabel
			// 
			this.fromLabel.AutoSize = true;
			this.fromLabel.Location = new System.Drawing.Point(6, 143);
			this.fromLabel.Name = "fromLabel";
			this.fromLabel.Size = new System.Drawing.Size(33, 13);
			this.fromLabel.TabIndex = 7;
			this.fromLabel.Text = "From:";
			// 
			// rangevaluesRadioB
			// 
			this.rangevaluesRadioB.AutoSize = true;
			this.rangevaluesRadioB.Checked = true;
			this.rangevaluesRadioB.Location = new System.Drawing.Point(9, 117);
			this.rangevaluesRadioB.Name = "rangevaluesRadioB";
			this.rangevaluesRadioB.Size = new System.Drawing.Size(103, 17);
			this.rangevaluesRadioB.TabIndex = 6;
			this.rangevaluesRadioB.TabStop = true;
			this.rangevaluesRadioB.Text = "Range of values";
			this.rangevaluesRadioB.UseVisualStyleBackColor = true;
			this.rangevaluesRadioB.CheckedChanged += new System.EventHandler(this.ListRangeRadioB_SelectedIndexChanged);
			// 
			// listofvaluesRadioB
			// 
			this.listofvaluesRadioB.AutoSize = true;
			this.listofvaluesRadioB.Location = new System.Drawing.Point(9, 94);
			this.listofvaluesRadioB.Name = "listofvaluesRadioB";
			this.listofvaluesRadioB.Size = new System.Drawing.Size(87, 17);
			this.listofvaluesRadioB.TabIndex = 5;
			this.listofvaluesRadioB.Text = "List of values";
			this.listofvaluesRadioB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.listofvaluesRadioB.UseVisualStyleBackColor = true;
			this.listofvaluesRadioB.CheckedChanged += new System.EventHandler(this.ListRangeRadioB_SelectedIndexChanged);
			// 
			// variableLabel
			// 
			this.variableLabel.AutoSize = true;
			this.variableLabel.Location = new System.Drawing.Point(6, 70);
			this.variableLabel.Name = "variableLabel";
			this.variableLabel.Size = new System.Drawing.Size(48, 13);
			this.variableLabel.TabIndex = 4;
			this.variableLabel.Text = "Variable:";
			// 
			// variableBox
			// 
			this.variableBox.AllowDrop = true;
			this.variableBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.variableBox.FormattingEnabled = true;
			this.variableBox.Location = new System.Drawing.Point(56, 67);
			this.variableBox.Name = "variableBox";
			this.variableBox.Size = new System.Drawing.Size(89, 21);
			this.variableBox.TabIndex = 3;
			this.variableBox.SelectedIndexChanged += new System.EventHandler(this.Variablebox_SelectedIndexChanged);
			this.variableBox.Leave += new System.EventHandler(this.DefineSweepBox_Leave);
			// 
			// EnableCheckbox
			// 
			this.EnableCheckbox.AutoSize = true;
			this.EnableCheckbox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.EnableCheckbox.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.EnableCheckbox.Location = new System.Drawing.Point(69, 44);
			this.EnableCheckbox.Name = "EnableCheckbox";
			this.EnableCheckbox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.EnableCheckbox.Size = new System.Drawing.Size(65, 17);
			this.EnableCheckbox.TabIndex = 2;
			this.EnableCheckbox.Text = "Enabled";
			this.EnableCheckbox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.EnableCheckbox.UseVisualStyleBackColor = true;
			this.EnableCheckbox.Visible = false;
			// 
			// structuredFolderRadioB
			// 
			this.structuredFolderRadioB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.structuredFolderRadioB.AutoSize = true;
			this.structuredFolderRadioB.Checked = true;
			this.structuredFolderRadioB.Location = new System.Drawing.Point(10, 328);
			this.structuredFolderRadioB.Name = "structuredFolderRadioB";
			this.structuredFolderRadioB.Size = new System.Drawing.Size(108, 17);
			this.structuredFolderRadioB.TabIndex = 7;
			this.structuredFolderRadioB.TabStop = true;
			this.structuredFolderRadioB.Text = "Structured folders";
			this.structuredFolderRadioB.UseVisualStyleBackColor = true;
			this.structuredFolderRadioB.CheckedChanged += new System.EventHandler(this.StructuredFolderRadioB_CheckedChanged);
			// 
			// oneOutputFolderRadioB
			// 
			this.oneOutputFolderRadioB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.oneOutputFolderRadioB.AutoSize = true;
			this.oneOutputFolderRadioB.Location = new System.Drawing.Point(10, 351);
			this.oneOutputFolderRadioB.Name = "oneOutputFolderRadioB";
			this.oneOutputFolderRadioB.Size = new System.Drawing.Size(88, 17);
			this.oneOutputFolderRadioB.TabIndex = 8;
			this.oneOutputFolderRadioB.Text = "Single folders";
			this.oneOutputFolderRadioB.UseVisualStyleBackColor = true;
			// 
			// outputGroupBox
			// 
			this.outputGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.outputGroupBox.BackColor = System.Drawing.SystemColors.Control;
			this.outputGroupBox.Controls.Add(this.resultLabel);
			this.outputGroupBox.Controls.Add(this.createInputFilesButton);
			this.outputGroupBox.Controls.Add(this.selectOutputDestinationButton);
			this.outputGroupBox.Controls.Add(this.destFolderTextBox);
			this.outputGroupBox.Controls.Add(this.saveRealPathRadioB);
			this.outputGroupBox.Controls.Add(this.savetTempPathRadioB);
			this.outputGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.outputGroupBox.Location = new System.Drawing.Point(10, 372);
			this.outputGroupBox.Name = "outputGroupBox";
			this.outputGroupBox.Size = new System.Drawing.Size(371, 124);
			this.outputGroupBox.TabIndex = 10;
			this.outputGroupBox.TabStop = false;
			this.outputGroupBox.Text = "Output";
			// 
			// resultLabel
			// 
			this.resultLabel.AutoSize = true;
			this.resultLabel.Location = new System.Drawing.Point(106, 96);
			this.resultLabel.Name = "resultLabel";
			this.resultLabel.Size = new System.Drawing.Size(58, 13);
			this.resultLabel.TabIndex = 7;
			this.resultLabel.Text = "resultLabel";
			this.resultLabel.Visible = false;
			// 
			// createInputFilesButton
			// 
			this.createInputFilesButton.Location = new System.Drawing.Point(263, 91);
			this.createInputFilesButton.Name = "createInputFilesButton";
			this.createInputFilesButton.Size = new System.Drawing.Size(94, 23);
			this.createInputFilesButton.TabIndex = 5;
			this.createInputFilesButton.Text = "Create input files";
			this.createInputFilesButton.UseVisualStyleBackColor = true;
			this.createInputFilesButton.Click += new System.EventHandler(this.CreateInputFiles_Click);
			// 
			// selectOutputDestinationButton
			// 
			this.selectOutputDestinationButton.Enabled = false;
			this.selectOutputDestinationButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.selectOutputDestinationButton.ForeColor = System.Drawing.SystemColors.Control;
			this.selectOutputDestinationButton.Image = global::evtalio.Properties.Resources.openFolder_small;
			this.selectOutputDestinationButton.Location = new System.Drawing.Point(333, 61);
			this.selectOutputDestinationButton.Margin = new System.Windows.Forms.Padding(0);
			this.selectOutputDestinationButton.Name = "selectOutputDestinationButton";
			this.selectOutputDestinationButton.Size = new System.Drawing.Size(24, 24);
			this.selectOutputDestinationButton.TabIndex = 4;
			this.selectOutputDestinationButton.Text = "...";
			this.selectOutputDestinationButton.UseVisualStyleBackColor = true;
			this.selectOutputDestinationButton.Click += new System.EventHandler(this.SelectOutputDest_Click);
			// 
			// destFolderTextBox
			// 
			this.destFolderTextBox.Enabled = false;
			this.destFolderTextBox.Location = new System.Drawing.Point(45, 65);
			this.destFolderTextBox.Name = "destFolderTextBox";
			this.destFolderTextBox.Size = new System.Drawing.Size(285, 20);
			this.destFolderTextBox.TabIndex = 3;
			this.destFolderTextBox.Leave += new System.EventHandler(this.DestFolderTextBox_Leave);
			// 
			// saveRealPathRadioB
			// 
			this.saveRealPathRadioB.AutoSize = true;
			this.saveRealPathRadioB.Location = new System.Drawing.Point(26, 42);
			this.saveRealPathRadioB.Name = "saveRealPathRadioB";
			this.saveRealPathRadioB.Size = new System.Drawing.Size(86, 17);
			this.saveRealPathRadioB.TabIndex = 1;
			this.saveRealPathRadioB.Text = "Save files to:";
			this.saveRealPathRadioB.UseVisualStyleBackColor = true;
			this.saveRealPathRadioB.CheckedChanged += new System.EventHandler(this.SelectedOutput_changed);
			// 
			// savetTempPathRadioB
			// 
			this.savetTempPathRadioB.AutoSize = true;
			this.savetTempPathRadioB.Checked = true;
			this.savetTempPathRadioB.Location = new System.Drawing.Point(26, 19);
			this.savetTempPathRadioB.Name = "savetTempPathRadioB";
			this.savetTempPathRadioB.Size = new System.Drawing.Size(239, 17);
			this.savetTempPathRadioB.TabIndex = 0;
			this.savetTempPathRadioB.TabStop = true;
			this.savetTempPathRadioB.Text = "Save to temporary folder and add to batch list";
			this.savetTempPathRadioB.UseVisualStyleBackColor = true;
			this.savetTempPathRadioB.CheckedChanged += new System.EventHandler(this.SelectedOutput_changed);
			// 
			// newFolderForSweepCheckBox
			// 
			this.newFolderForSweepCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.newFolderForSweepCheckBox.AutoSize = true;
			this.newFolderForSweepCheckBox.Location = new System.Drawing.Point(250, 329);
			this.newFolderForSweepCheckBox.Name = "newFolderForSweepCheckBox";
			this.newFolderForSweepCheckBox.Size = new System.Drawing.Size(131, 17);
			this.newFolderForSweepCheckBox.TabIndex = 6;
			this.newFolderForSweepCheckBox.Text = "New folder for sweeps";
			this.newFolderForSweepCheckBox.UseVisualStyleBackColor = true;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.addNewSweepToolStripMenuItem,
			this.deleteSweepToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(159, 48);
			// 
			// addNewSweepToolStripMenuItem
			// 
			this.addNewSweepToolStripMenuItem.Name = "addNewSweepToolStripMenuItem";
			this.addNewSweepToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.addNewSweepToolStripMenuItem.Text = "Add new Sweep";
			this.addNewSweepToolStripMenuItem.Click += new System.EventHandler(this.AddNodeToolStrip_Click);
			// 
			// deleteSweepToolStripMenuItem
			// 
			this.deleteSweepToolStripMenuItem.Name = "deleteSweepToolStripMenuItem";
			this.deleteSweepToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.deleteSweepToolStripMenuItem.Text = "Delete Sweep";
			this.deleteSweepToolStripMenuItem.Click += new System.EventHandler(this.DeleteNodeToolStrip_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// incglobalindexCheckBox
			// 
			this.incglobalindexCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.incglobalindexCheckBox.AutoSize = true;
			this.incglobalindexCheckBox.Location = new System.Drawing.Point(124, 329);
			this.incglobalindexCheckBox.Name = "incglobalindexCheckBox";
			this.incglobalindexCheckBox.Size = new System.Drawing.Size(120, 17);
			this.incglobalindexCheckBox.TabIndex = 11;
			this.incglobalindexCheckBox.Text = "Include global index";
			this.incglobalindexCheckBox.UseVisualStyleBackColor = true;
			// 
			// addNodeButton
			// 
			this.addNodeButton.Location = new System.Drawing.Point(222, 52);
			this.addNodeButton.Name = "addNodeButton";
			this.addNodeButton.Size = new System.Drawing.Size(63, 23);
			this.addNodeButton.TabIndex = 12;
			this.addNodeButton.Text = "Add node";
			this.addNodeButton.UseVisualStyleBackColor = true;
			this.addNodeButton.Click += new System.EventHandler(this.AddNodeButton_Click);
			// 
			// deleteNodeButton
			// 
			this.deleteNodeButton.Location = new System.Drawing.Point(291, 52);
			this.deleteNodeButton.Name = "deleteNodeButton";
			this.deleteNodeButton.Size = new System.Drawing.Size(63, 23);
			this.deleteNodeButton.TabIndex = 13;
			this.deleteNodeButton.Text = "Delete";
			this.deleteNodeButton.UseVisualStyleBackColor = true;
			this.deleteNodeButton.Click += new System.EventHandler(this.DeleteNodeButton_Click);
			// 
			// panelleft
			// 
			this.panelleft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.panelleft.Controls.Add(this.treeTemplatetoolStrip);
			this.panelleft.Controls.Add(this.clearAllButton);
			this.panelleft.Controls.Add(this.newFolderForSweepCheckBox);
			this.panelleft.Controls.Add(this.reloadButton);
			this.panelleft.Controls.Add(this.treeView1);
			this.panelleft.Controls.Add(this.templateInputLabel);
			this.panelleft.Controls.Add(this.deleteNodeButton);
			this.panelleft.Controls.Add(this.templatePath);
			this.panelleft.Controls.Add(this.addNodeButton);
			this.panelleft.Controls.Add(this.outputGroupBox);
			this.panelleft.Controls.Add(this.structuredFolderRadioB);
			this.panelleft.Controls.Add(this.oneOutputFolderRadioB);
			this.panelleft.Controls.Add(this.incglobalindexCheckBox);
			this.panelleft.Controls.Add(this.PropertiesGroupBox);
			this.panelleft.Location = new System.Drawing.Point(0, 0);
			this.panelleft.Margin = new System.Windows.Forms.Padding(2);
			this.panelleft.MinimumSize = new System.Drawing.Size(390, 400);
			this.panelleft.Name = "panelleft";
			this.panelleft.Size = new System.Drawing.Size(391, 500);
			this.panelleft.TabIndex = 14;
			// 
			// treeTemplatetoolStrip
			// 
			this.treeTemplatetoolStrip.AutoSize = false;
			this.treeTemplatetoolStrip.GripMargin = new System.Windows.Forms.Padding(0);
			this.treeTemplatetoolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.treeTemplatetoolStrip.ImageScalingSize = new System.Drawing.Size(20, 24);
			this.treeTemplatetoolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openTempfileButton,
			this.importEditButton});
			this.treeTemplatetoolStrip.Location = new System.Drawing.Point(0, 0);
			this.treeTemplatetoolStrip.Name = "treeTemplatetoolStrip";
			this.treeTemplatetoolStrip.Size = new System.Drawing.Size(391, 26);
			this.treeTemplatetoolStrip.TabIndex = 23;
			// 
			// openTempfileButton
			// 
			this.openTempfileButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.openTempfileButton.Image = global::evtalio.Properties.Resources.openFileNew;
			this.openTempfileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openTempfileButton.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			this.openTempfileButton.Name = "openTempfileButton";
			this.openTempfileButton.Size = new System.Drawing.Size(24, 23);
			this.openTempfileButton.Text = "toolStripButton1";
			this.openTempfileButton.ToolTipText = "Open input file as a template";
			this.openTempfileButton.Click += new System.EventHandler(this.OpenTempfileButton_Click);
			// 
			// importEditButton
			// 
			this.importEditButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.importEditButton.Image = global::evtalio.Properties.Resources.import;
			this.importEditButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.importEditButton.Name = "importEditButton";
			this.importEditButton.Size = new System.Drawing.Size(24, 23);
			this.importEditButton.Text = "toolStripButton2";
			this.importEditButton.ToolTipText = "Import template file from currently active Input Tab";
			this.importEditButton.Click += new System.EventHandler(this.ImportEditButton_Click);
			// 
			// clearAllButton
			// 
			this.clearAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.clearAllButton.ForeColor = System.Drawing.SystemColors.Control;
			this.clearAllButton.Image = global::evtalio.Properties.Resources.ClearAll;
			this.clearAllButton.Location = new System.Drawing.Point(357, 51);
			this.clearAllButton.Margin = new System.Windows.Forms.Padding(0);
			this.clearAllButton.Name = "clearAllButton";
			this.clearAllButton.Size = new System.Drawing.Size(24, 24);
			this.clearAllButton.TabIndex = 22;
			this.clearAllButton.UseVisualStyleBackColor = true;
			this.clearAllButton.Click += new System.EventHandler(this.ClearAllButton_Click);
			// 
			// reloadButton
			// 
			this.reloadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.reloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.reloadButton.ForeColor = System.Drawing.SystemColors.Control;
			this.reloadButton.Image = global::evtalio.Properties.Resources.reload_small;
			this.reloadButton.Location = new System.Drawing.Point(357, 23);
			this.reloadButton.Margin = new System.Windows.Forms.Padding(0);
			this.reloadButton.Name = "reloadButton";
			this.reloadButton.Size = new System.Drawing.Size(24, 24);
			this.reloadButton.TabIndex = 20;
			this.reloadButton.UseVisualStyleBackColor = true;
			this.reloadButton.Click += new System.EventHandler(this.ReloadButton_Click);
			// 
			// panelRight
			// 
			this.panelRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelRight.Controls.Add(this.tempBetaDataGridView);
			this.panelRight.Location = new System.Drawing.Point(392, 2);
			this.panelRight.Margin = new System.Windows.Forms.Padding(7, 2, 2, 2);
			this.panelRight.MinimumSize = new System.Drawing.Size(200, 350);
			this.panelRight.Name = "panelRight";
			this.panelRight.Padding = new System.Windows.Forms.Padding(4);
			this.panelRight.Size = new System.Drawing.Size(384, 498);
			this.panelRight.TabIndex = 15;
			// 
			// TreeTemplate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(750, 500);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelleft);
			this.MinimumSize = new System.Drawing.Size(700, 500);
			this.Name = "TreeTemplate";
			this.Size = new System.Drawing.Size(778, 507);
			((System.ComponentModel.ISupportInitialize)(this.tempBetaDataGridView)).EndInit();
			this.PropertiesGroupBox.ResumeLayout(false);
			this.PropertiesGroupBox.PerformLayout();
			this.outputGroupBox.ResumeLayout(false);
			this.outputGroupBox.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.panelleft.ResumeLayout(false);
			this.panelleft.PerformLayout();
			this.treeTemplatetoolStrip.ResumeLayout(false);
			this.treeTemplatetoolStrip.PerformLayout();
			this.panelRight.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
