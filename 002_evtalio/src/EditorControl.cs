/*
 * Edits one simulator input file in a RichTextBox with a line-number box beside it, and gives the
 * main form open, save, print, comment, find, context-help, autocompletion and highlighting
 * commands. A successful load and each save end in AfterLoadSave, which refreshes highlighting,
 * the variable lists and the main form, then points the FileSystemWatcher at the file and records
 * its write time. Highlighting is built as RTF in a hidden RichTextBox on a worker task and merged
 * back on the UI thread. The private updating flag mutes the text, selection, scroll and watcher
 * handlers while the control rewrites its own text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using NLog;
using evtalio.Properties;

namespace evtalio;

/// <summary>
/// The main form, tab and input-control references must be assigned before files are opened, saved
/// or searched, since those paths use them without null checks; the designer part at the end
/// creates the child controls and subscribes every handler below.
/// </summary>
public class EditorControl : UserControl
{
    /// <summary>
    /// Passes through to the watcher's EnableRaisingEvents; SaveFile switches it off before writing
    /// and InitialLoadSave switches it back on, so a value set here lasts only until the next save
    /// or load.
    /// </summary>
    public bool EnableFileSystemWatcher
    {
        get
        {
            return fileSystemWatcher1.EnableRaisingEvents;
        }
        set
        {
            fileSystemWatcher1.EnableRaisingEvents = value;
        }
    }

    /// <summary>
    /// NLog logger for failures that are only recorded, not shown: pre-filling the save dialog and
    /// the save that follows a load.
    /// </summary>
    private Logger logger = LogManager.GetCurrentClassLogger();

    #region public access

    /// <summary>
    /// Path of the file on disk; an empty string marks an editor that was never saved, which
    /// SaveFileUI and SaveFileWithDialog send to the Save As dialog.
    /// </summary>
    private string fileName = "";
    public string FileName
    {
        get { return fileName; }
        // Stores the path only; OpenFile and SaveFile(string) also update the settings, and
        // InitialLoadSave re-aims the watcher, none of which this setter does.
        set { fileName = value; }
    }

    /// <summary>
    /// Raised by AfterLoadSave at the end of every successful load and save, whether or not the
    /// path actually changed.
    /// </summary>
    public event FileNameChangedEventHandler FileNameChanged;

    /// <summary>
    /// Folder of the keyword XML and HTML files, resolved by LoadKeywordFiles; empty until the
    /// control's Load event has run.
    /// </summary>
    private string keywordPath = "";
    public string KeywordPath
    {
        get { return keywordPath; }
    }

    /// <summary>
    /// Folder of the syntax converters; LoadKeywordFiles sets it to keywordPath when the expected
    /// folder is missing.
    /// </summary>
    private string converterPath = "";
    public string ConverterPath
    {
        get { return converterPath; }
    }

    /// <summary>
    /// Supplies the search text and shows the match count; the find methods use it without a null
    /// check, guarded only by their test of mainForm.
    /// </summary>
    private InputControl inputcontrol;

    public InputControl InputControlReference
    {
        get { return inputcontrol; }
        set { inputcontrol = value; }
    }

    private MainForm mainForm;

    public MainForm MainFormReference
    {
        get { return mainForm; }
        set
        {
            mainForm = value;
            // Assigning the main form reruns the handlers that returned early while it was null,
            // so the status bar, edit buttons and find buttons are filled at once.
            RichTextBox1_SelectionChanged(this, EventArgs.Empty);
            UpdateFindButtons();
        }
    }

    private ToolStripMenuItem findNextMenuItem;

    public ToolStripMenuItem FindNextMenuItem
    {
        get { return findNextMenuItem; }
        set { findNextMenuItem = value; }
    }

    private ToolStripMenuItem findPreviousMenuItem;

    public ToolStripMenuItem FindPreviousMenuItem
    {
        get { return findPreviousMenuItem; }
        set { findPreviousMenuItem = value; }
    }

    #endregion
    #region Global vars
    public Process proc = new Process();
    /// <summary>
    /// Set by IsCondComment to "IF" or "WHEN" each time it recognises a conditional, so it holds
    /// the kind seen last; SyntaxHighlightingAsync shows the deprecation notice when it is "IF" in
    /// a teltetor file.
    /// </summary>
    public string ContainsCondCh = "";
    /// <summary>
    /// Print job whose PrintPage handler, attached in the constructor, draws textToPrint page by
    /// page.
    /// </summary>
    private PrintDocument docToPrint = new PrintDocument();

    /// <summary>
    /// Keeps the deprecated-conditional notice to one showing per control.
    /// </summary>
    private bool notificationShown;
    /// <summary>
    /// Variable names found by FindVariables, one list per input format; Read_keywords appends the
    /// matching list to its proposals unless the cursor is under a choice keyword, and
    /// Variables_Autocomplete_Clear empties all four.
    /// </summary>
    public List<string> nn3variables = new List<string>();
    public List<string> nnpvariables = new List<string>();
    public List<string> nnNEGFvariables = new List<string>();
    public List<string> nnMSBvariables = new List<string>();
    /// <summary>
    /// Function names with their opening parenthesis, so only calls match; the teltetor
    /// highlighting colours the name without the parenthesis, for example the four letters of
    /// "sqrt(".
    /// </summary>
    private readonly HashSet<string> arithKeysTeltetor = new HashSet<string>
    {
        "sqrt(",
        "cbrt(",
        "ln(",
        "log(",
        "log2(",
        "log10(",
        "exp(",
        "sin(",
        "cos(",
        "tan(",
        "asin(",
        "acos(",
        "atan(",
        "sinh(",
        "cosh(",
        "tanh(",
        "asinh(",
        "acosh(",
        "atanh(",
        "erf(",
        "erfc(",
        "gamma(",
        "abs(",
        "floor(",
        "ceil(",
        "round(",
        "sign(",
        "ispositive(",
        "isnegative(",
        "iszero(",
        "isnotpositive(",
        "isnotnegative(",
        "isnotzero(",
        "fdmhalf(",
        "fdzero(",
        "fdphalf("
    };
    /// <summary>
    /// Template markers in parentheses; after the format scanner each occurrence is coloured from
    /// its '(' through the next ')', for example the whole of "(DisplayUnit:eV)".
    /// </summary>
    private readonly HashSet<string> templateKeys = new HashSet<string>
    {
        "(DoNotShowInUserInterface)",
        "(DisplayUnit:",
        "(ListOfValues:",
        "(RangeOfValues:",
        "(HighlightInUserInterface)",
    };

    /// <summary>
    /// Input type detected from the text by whichever method ran detection last (save dialog,
    /// comment commands, highlighting, autocompletion); OpenKeywordtreeHTML and
    /// GetContextHelpString read the value it holds at that moment.
    /// </summary>
    private InputFileType version;
    /// <summary>
    /// Text still to be printed; PrintInputFile fills it and Document_PrintPage cuts off what each
    /// page used.
    /// </summary>
    private string textToPrint;
    /// <summary>
    /// RTF produced by the highlighting task, handed from SyntaxHighlightingAsync to MergeRTF.
    /// </summary>
    private string textRTF;
    /// <summary>
    /// Type detected at the last highlighting run and set nowhere else, so autocompletion, the '='
    /// trigger and the context menu follow that run and keep the earlier value while highlighting
    /// is off.
    /// </summary>
    private InputFileType pelrerelversion;
    /// <summary>
    /// Search state: -2 means a saved search string waits to be put into the find box, -1 no
    /// counted search, 0 or more the number of matches of find in the text.
    /// </summary>
    private int matches = -1;
    /// <summary>
    /// Current search text, used by FindAndSelect and UpdateFindButtons.
    /// </summary>
    private string find = "";
    private TabPage tabrefernce;
    public TabPage TabReference
    {
        get { return tabrefernce; }
        set { tabrefernce = value; }
    }
    /// <summary>
    /// Set by InitializeSyntaxHighlighting; SyntaxHighlightingAsync does nothing while it is false,
    /// and UpdateEditButtonStates mirrors it into the main menu.
    /// </summary>
    public bool SyntaxHighlightingEnabled;
    /// <summary>
    /// Maps type name plus lowercased keyword to a help link suffix, as read by
    /// LoadContextHelpItems.
    /// </summary>
    private Dictionary<string, string> ContextHelpItems;
    /// <summary>
    /// Key of the keyword the last GetContextHelpString call found, or empty when that search
    /// failed; the context-menu help item opens it directly.
    /// </summary>
    private string ContextHelpString = "";

    /// <summary>
    /// Deduplicated copy of the last proposal list built by Read_keywords.
    /// </summary>
    private string[] items_inputfile;

    /// <summary>
    /// Keyword trees per format, built by Readinkeywords; a tree stays null when its file could not
    /// be read, and Read_keywords then returns without proposals for that format.
    /// </summary>
    private Keywordtree Keywordlistnnp;
    private Keywordtree Keywordlistnn3;
    private Keywordtree KeywordlistNEGFngf;
    private Keywordtree KeywordlistMSBngf;
    #endregion

    #region Designer fields
    private System.ComponentModel.IContainer components;
    private AutocompleteMenuNS.AutocompleteMenu complete_menu;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel CursorPosLabel;
    private System.Windows.Forms.ToolStripStatusLabel ModifiedLabel;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.ToolStripStatusLabel pelrerelVersionLabel;
    private System.Windows.Forms.ToolStripStatusLabel MessageLabel;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem ContextMenuHelpMenuItem;
    private System.Windows.Forms.ToolStripMenuItem ContextMenuCommentOut;
    private System.Windows.Forms.ToolStripMenuItem ContextMenuCommentIn;
    private System.IO.FileSystemWatcher fileSystemWatcher1;
    private System.Windows.Forms.Timer inputfilechecktimer;
    private System.Windows.Forms.PrintDialog printDialog1;
    private System.Windows.Forms.RichTextBox lineNumberRTB;
    internal System.Windows.Forms.RichTextBox richTextBox1;
    private System.Windows.Forms.ToolStripMenuItem KeywordtreeContextMenu;
    #endregion

    /// <summary>
    /// Delegates to the RichTextBox flag; assigning Text or Rtf changes that flag as well, so the
    /// code that rewrites the text saves and restores it.
    /// </summary>
    public bool Modified
    {
        get { return this.richTextBox1.Modified; }
        set { this.richTextBox1.Modified = value; }
    }

    public Font EditorFont
    {
        get { return this.richTextBox1.Font; }
        set
        {
            // The flag is saved and put back so that changing the font leaves the file's modified
            // state as it was.
            bool oldModified = this.richTextBox1.Modified;
            this.richTextBox1.Font = value;
            this.richTextBox1.Modified = oldModified;
        }
    }

    #region Form methods
    public EditorControl()
    {
        InitializeComponent();

        richTextBox1.AllowDrop = true;
        richTextBox1.AutoWordSelection = true;
        richTextBox1.AutoWordSelection = false;
        richTextBox1.DragDrop += new DragEventHandler(RichTextBox1_DragDrop);
        richTextBox1.DragEnter += new DragEventHandler(RichTextBox1_DragEnter);

        docToPrint.PrintPage += new PrintPageEventHandler(Document_PrintPage);
        LoadContextHelpItems();
        // Cleared after setup so that AskSaveModified does not prompt for an editor the user has
        // not touched.
        richTextBox1.Modified = false;

        // A non-empty search string kept in the settings sets matches to -2: the first Find Next
        // or Find Previous then only puts that string into the find box, and UpdateFindButtons
        // enables Find Next alone.
        if (Settings.Default.LastFindString.Trim() != "")
        {
            this.matches = -2;
        }
    }

    /// <summary>
    /// Sets the width of the line number box according to the number of digits of the line count and returns it
    /// </summary>
    /// <returns>width of the line number box</returns>
    public int getLineNumberWidth()
    {
        // Sets and returns the width as 10 pixels plus one step per digit of the line count, the
        // step being font size times zoom, truncated. For 250 lines at 9.75 points and zoom 1: 3
        // digits times 9 plus 10 gives 37.
        return (lineNumberRTB.Width = 10 + richTextBox1.Lines.Length.ToString().Length * (int)(richTextBox1.Font.Size * richTextBox1.ZoomFactor));
    }

    public async void AddLineNumbersAsync()
    {
        // Count, font and zoom are read before the await, so the numbers match the text as it was
        // when the call began; the rest runs back on the UI thread because the await resumes on
        // the WinForms synchronization context.
        int numberOfLines = richTextBox1.Lines.Length;
        lineNumberRTB.Font = richTextBox1.Font;
        lineNumberRTB.SelectAll();
        lineNumberRTB.ZoomFactor = richTextBox1.ZoomFactor;
        lineNumberRTB.SelectionAlignment = HorizontalAlignment.Center;

        // The box is emptied at once and the new numbers only appear when the worker task has
        // built them, so edits made in between are not counted until LineNumbersChanged or the
        // next refresh.
        lineNumberRTB.Text = "";

        MemoryStream linesStream = await Task.Run(() => GenerateLineNumbers(numberOfLines));

        // The stream holds only ASCII digits and line breaks, so it is loaded as plain text.
        lineNumberRTB.LoadFile(linesStream, RichTextBoxStreamType.PlainText);

        lineNumberRTB.Width = getLineNumberWidth();
    }
    private MemoryStream GenerateLineNumbers(int length)
    {
        // Builds the numbers 1 to length separated by line breaks; a length of 0 or 1 still yields
        // "1", so an empty editor shows one line number.
        string lines = "1";
        for (int i = 1; i < length; i++)
        {
            lines += "\n" + (i + 1);
        }
        return new MemoryStream(Encoding.ASCII.GetBytes(lines));
    }

    public void LineNumbersChanged()
    {
        // Moves the number box one step toward the editor's line count: equal counts do nothing,
        // more lines append the next number, fewer lines trim the tail.
        if (richTextBox1.Lines.Length == lineNumberRTB.Lines.Length)
        {
            return;
        }
        if (richTextBox1.Lines.Length < lineNumberRTB.Lines.Length)
        {
            // TrimEnd treats its argument as a set of characters, here the line break plus the
            // digits of the current last number, and strips every trailing character belonging to
            // that set.
            char[] lineBreakAtEnd = ("\n" + lineNumberRTB.Lines.Length).ToCharArray();
            lineNumberRTB.Text = lineNumberRTB.Text.TrimEnd(lineBreakAtEnd);
            return;
        }
        lineNumberRTB.Text = lineNumberRTB.Text + "\n" + (lineNumberRTB.Lines.Length + 1);
        return;
    }

    private void EditorControl_Load(object sender, EventArgs e)
    {
        // Font and zoom of the number box are copied from the editor before the keyword files are
        // read.
        lineNumberRTB.Font = richTextBox1.Font;
        lineNumberRTB.SelectAll();
        lineNumberRTB.ZoomFactor = richTextBox1.ZoomFactor;
        // Keyword files are read in the Load event rather than the constructor, so each editor
        // reads them once when it is first shown.
        LoadKeywordFiles();
    }

    /// <summary>
    /// Finds the keyword and converter folders and reads the keyword file of each input format.
    /// </summary>
    public void LoadKeywordFiles()
    {
        #region read simulator syntax tree

        try
        {
            // Search order for the keyword folder: "keywords" beside the application directory,
            // then one level higher, then inside the application directory as "keywords" and then
            // "KeywordFiles", and finally the application directory itself. An exception while
            // resolving is swallowed and leaves both paths as they were.
            keywordPath = Path.Combine(Path.GetDirectoryName(Settings.Default.AppDirectory), "keywords");
            converterPath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.AppDirectory)), "syntax_converters");
            if (!Directory.Exists(keywordPath)) // for compatibility with pelrerel++ in case the installer has not been used
            {
                keywordPath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.AppDirectory)), "keywords");
                if (!Directory.Exists(keywordPath)) // for compatibility with pelrerel3 in case the installer has not been used
                {
                    keywordPath = Path.Combine(Settings.Default.AppDirectory, "keywords");
                    if (!Directory.Exists(keywordPath)) // for compatibility with evtalio if the user incorrectly put the keyword folder into the application folder
                    {
                        keywordPath = Path.Combine(Settings.Default.AppDirectory, "KeywordFiles");
                        if (!Directory.Exists(keywordPath))
                        {
                            keywordPath = Settings.Default.AppDirectory;
                        }
                    }
                }
            }
            // Converters default to the keyword folder when the folder two levels above the
            // application directory has no "syntax_converters".
            if (!Directory.Exists(converterPath))
            {
                converterPath = keywordPath;
            }
        }
        catch
        {
        }

        try
        {
            // Each format is read in its own try block, so one missing or broken file only costs
            // that format's autocompletion; the other three still load.
            Keywordlistnnp = Readinkeywords(Path.Combine(keywordPath, "keywords_teltetor.xml"));
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(ex.Message, "Cannot read pelrerel++ keyword file", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        try
        {
            Keywordlistnn3 = Readinkeywords(Path.Combine(keywordPath, "keywords_galralia.xml"));
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(ex.Message, "Cannot read pelrerel3 keyword file", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        try
        {
            KeywordlistNEGFngf = Readinkeywords(Path.Combine(keywordPath, "keywords_negf.xml"));
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(ex.Message, "Cannot read pelrerel.NEGF keyword file", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        try
        {
            KeywordlistMSBngf = Readinkeywords(Path.Combine(keywordPath, "keywords_msb.xml"));
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(ex.Message, "Cannot read pelrerel.MSB keyword file", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
    }

    public void OpenFileWithDialog()
    {
        // The dialog starts in the folder of this editor's file, then in that of the last file
        // recorded in the settings, then two levels above the application directory.
        if (FileName != "" && Directory.Exists(Path.GetDirectoryName(FileName)))
        {
            openFileDialog1.InitialDirectory = Path.GetDirectoryName(FileName);
        }
        else if (Settings.Default.EditorFileName != "" && Directory.Exists(Path.GetDirectoryName(Settings.Default.EditorFileName)))
        {
            openFileDialog1.InitialDirectory = Path.GetDirectoryName(Settings.Default.EditorFileName);
        }
        else
        {
            openFileDialog1.InitialDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.AppDirectory));
        }
        // Cleared because the designer presets the name "openFileDialog1", which would otherwise
        // appear in the name box.
        openFileDialog1.FileName = "";
        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {
            Cursor.Current = Cursors.WaitCursor;
            bool success = false;
            try
            {
                success = OpenFile(openFileDialog1.FileName);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Cannot read input file", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
            // Titles change only when OpenFile returned true; it returns false when the file was
            // already open in another tab.
            if (success)
            {
                TabReference.Text = Path.GetFileName(openFileDialog1.FileName);
                MainFormReference.Text = "evtalio - " + FileName;
            }
        }
    }

    public bool SaveFileWithDialog()
    {
        bool initialSave;

        // Any failure while pre-filling folder and name is logged, and the dialog opens without
        // them.
        try
        {
            if (Directory.Exists(Path.GetDirectoryName(FileName)))
            {
                saveFileDialog1.InitialDirectory = Path.GetDirectoryName(FileName);
            }
            saveFileDialog1.FileName = Path.GetFileName(FileName);
        }
        catch (Exception ex)
        {
            logger.Error(ex, "Tried to save file but failed.");
        }

        // An editor without a path has no watcher, autocomplete limit or highlighting switch yet;
        // those are set up below once a path has been chosen.
        initialSave = false;
        if (FileName == "")
        {
            initialSave = true;
        }

        try
        {
            // The default extension follows the type detected from the text: a NEGFngf file gets
            // "negf", an unknown or custom one "txt", and the XML-based types "xml".
            version = TheExecutorBase.GetPelrerelVersion(this.richTextBox1.Text);

            var fileTypeExtension = "in";
            switch (version)
            {
                case InputFileType.MSBnnpNgf:
				case InputFileType.NEGFngf:
                    fileTypeExtension = "negf";
                    break;
                case InputFileType.galralia:
                case InputFileType.teltetor:
                    fileTypeExtension = "in";
                    break;
                case InputFileType.unknown:
				case InputFileType.custom:
                    fileTypeExtension = "txt";
					break;
                case InputFileType.MSB:
                case InputFileType.MSBnnp:
				case InputFileType.QCL:
				case InputFileType.NEGF:
                    fileTypeExtension = "xml";
                    break;

            }

            saveFileDialog1.DefaultExt = fileTypeExtension;
            // Mono's dialog gives a name typed without extension the filter's first one, not DefaultExt.
            saveFileDialog1.Filter = "Input files|*." + fileTypeExtension + ";*.in;*.negf;*.tmplt;*.xml;*.tib|All files|*.*";
        }
        catch (Exception ex)
        {
            logger.Error(ex, "Tried to set default extension, but failed.");
        }

        // Cancelling the dialog returns false and leaves the path, settings and file untouched.
        if (saveFileDialog1.ShowDialog() != DialogResult.OK)
        {
            return false;
        }

        // Saving onto a path open in another tab closes that tab first. Declining saves nothing and
        // returns false.
        int otherTabIndex = MainFormReference.GetExistingInpTabIndex(saveFileDialog1.FileName);
        if (otherTabIndex >= 0) 
        {
            if (MessageBox.Show("A file with the same name is already open in another tab. Do you want to proceed and close the other tab? Any unsaved changed will be lost.",
                "File is already open in evtalio", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                MainFormReference.InputTabCloseByIdx(otherTabIndex);
            }
            else
            {
                return false;
            }
        }

        // The path is stored before the initial setup below, because InitialLoadSave aims the
        // watcher at FileName.
        this.fileName = saveFileDialog1.FileName;
        Settings.Default.EditorFileName = FileName;
        Cursor.Current = Cursors.WaitCursor;
        updating = true; //block other changes from outside
        // Only the line-number refresh is started with updating raised; the flag is lowered before
        // the watcher and autocomplete setup and stays lowered for the save.
        if (initialSave)
        {
            AddLineNumbersAsync();
            updating = false;
            InitialLoadSave();
            InitializeAutocomplete();
            InitializeSyntaxHighlighting();
        }
        updating = false;
        try
        {
            SaveFile(saveFileDialog1.FileName);
        }
        catch (System.Exception ex)
        {
            Cursor.Current = Cursors.Default;
            // The mask keeps the low 16 bits of the HRESULT, where the Windows error code sits;
            // only that case adds the permission hints.
            if ((Marshal.GetHRForException(ex) & 0xFFFF) == 5)   // is aceess denied
                MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine +
                    "Make sure you have the permission to write in this folder." + Environment.NewLine +
                    "If in doubt, try to save the file to your 'Documents' folder." + Environment.NewLine + Environment.NewLine +
                    "Please note that once you have modified your input file," + Environment.NewLine +
                    "you need to save it before you can start the simulation.", "Cannot save input file", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show(ex.Message, "Cannot save input file", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // A failed save returns false, which AskSaveModified treats like Cancel.
            return false;
        }
        Cursor.Current = Cursors.Default;
        return true;
    }

    public bool OpenFileUI(string FileName)
    {
        // Returns false when the file does not exist or reading throws; otherwise true, also when
        // OpenFile declined because the path is open in another tab, in which case the titles stay
        // as they are.
        if (!File.Exists(FileName))
        {
            return false;
        }
        Cursor.Current = Cursors.WaitCursor;
        bool success = false;
        try
        {
            success = OpenFile(FileName);
        }
        catch (System.Exception ex)
        {
            Cursor.Current = Cursors.Default;
            MessageBox.Show(ex.Message, "Cannot read input file", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
        if (success)
        {
            TabReference.Text = Path.GetFileName(FileName);
            MainFormReference.Text = "evtalio - " + FileName;
        }
        Cursor.Current = Cursors.Default;
        return true;

    }

    public virtual bool SaveFileUI()
    {
        // A file inside the program files folder is never written in place: the user is told and
        // sent to the Save As dialog, whose result is returned.
        if (IOQueries.IsInProgramFiles(fileName))
        {
            MessageBox.Show("The input file \"" + fileName + "\" is located within the program files folder." + Environment.NewLine + "Please select a new destination folder where you have write permission.", "Destination folder for input file");

            return SaveFileWithDialog();
        }

        if (fileName == "")
        {
            return SaveFileWithDialog();
        }
        Cursor.Current = Cursors.WaitCursor;
        // Any exception while saving in place falls back to the Save As dialog, and its result is
        // returned.
        try
        {
            SaveFile();
        }
        catch
        {
            Cursor.Current = Cursors.Default;
            return SaveFileWithDialog();
        }
        Cursor.Current = Cursors.Default;
        return true;
    }

    /// <summary>
    /// Returns false when the path is already open in a tab; then the autocomplete and highlighting
    /// switches are left unchanged.
    /// </summary>
    public virtual bool OpenFile(string FileName)
    {
        // updating mutes the text and selection handlers while the file's text replaces the
        // editor's, so the search count and line numbers are not changed by the load itself.
        this.updating = true;
        bool wasNotEditorTabOpen = true;
        if (MainFormReference.tabExists(FileName))
        {
            wasNotEditorTabOpen = false;
            // tabExists closed this editor's new tab for the one showing the file: this editor loads
            // nothing and watches nothing (else it would take that tab's saves for outside changes).
            if (TabReference.Parent == null)
            {
                return false;
            }
        }
        // Read as LoadFile reads plain text; Mono's LoadFile drops the file's last line break.
        this.richTextBox1.Text = File.ReadAllText(FileName, Encoding.Default);
        AddLineNumbersAsync();
        this.updating = false;
        // The selection handler is run by hand after updating is lowered, so the position and
        // modified labels reflect the newly loaded text.
        RichTextBox1_SelectionChanged(this, null);
        this.fileName = FileName;
        Settings.Default.EditorFileName = FileName;
        FileInfo info1 = new FileInfo(fileName);
        // The access time is stamped only when the file is writable and outside the program files
        // folder.
        if (!info1.IsReadOnly && !IOQueries.IsInProgramFiles(fileName))
        {
            File.SetLastAccessTime(fileName, DateTime.Now);
        }

        // Only an editor that was not already showing this file gets its watcher, autocomplete
        // limit and highlighting switch set up here.
        if (wasNotEditorTabOpen)
        {
            InitialLoadSave();
            InitializeAutocomplete();
            InitializeSyntaxHighlighting();
        }
        #region for FAQ "Loading Input file - file format not valid" automatically save the input file again
        try
        {
            AfterLoadSave();
        }
        catch (Exception ex)
        {
            logger.Error(ex, "Tried to do something but failed.");
        }
        #endregion
        // Focus goes back to the editor; the return value tells callers whether this editor took
        // the file.
        richTextBox1.Focus();
        return wasNotEditorTabOpen;
    }

    public virtual void SaveFile(string FileName)
    {
        // Name, tab title, settings and window title are updated before the location check, so
        // they already show the new path even when the user is sent to the Save As dialog.
        this.fileName = FileName;
        this.TabReference.Text = Path.GetFileName(FileName);
        Settings.Default.EditorFileName = FileName;
        MainFormReference.UpdateWindowText();
        if (IOQueries.IsInProgramFiles(fileName))
        {
            MessageBox.Show("The input file \"" + fileName + "\" is located within the program files folder." + Environment.NewLine + "Please select a new destination folder where you have write permission.", "Destination folder for input file");
            SaveFileWithDialog();
            return;
        }
        SaveFile();
    }

    public virtual void SaveFile()
    {
        // The watcher is switched off before writing so the save is not reported as an outside
        // change; AfterLoadSave turns it back on through InitialLoadSave and records the new write
        // time.
        fileSystemWatcher1.EnableRaisingEvents = false;
        // Written as plain text, so the colours of the highlighting never reach the file.
        this.richTextBox1.SaveFile(fileName, RichTextBoxStreamType.PlainText);
        FileInfo info = new FileInfo(fileName);
        if (!info.IsReadOnly && !IOQueries.IsInProgramFiles(fileName))
        {
            File.SetLastAccessTime(fileName, DateTime.Now);
        }
        AfterLoadSave();
    }

    private void AfterLoadSave()
    {
        // Order matters: the modified flag is cleared first so the labels and tab title refreshed
        // below show a clean file, and InitialLoadSave comes last so lastWrite is the write time
        // after this save.
        Modified = false;
        SyntaxHighlightingAsync();
        Variables_Autocomplete();
        MainFormReference.AfterChangeInEditor();
        RichTextBox1_SelectionChanged(this, null);
        if (FileNameChanged != null)
        {
            FileNameChanged.Invoke(this, EventArgs.Empty);
        }
        InitialLoadSave();
    }

    /// <summary>
    /// starts FileWatcher
    /// </summary>
    private void InitialLoadSave()
    {
        // The watcher filter is the file name and its path the file's folder, so only this file is
        // watched; the current write time becomes the baseline that fileSystemWatcher1_Changed
        // compares against. FileName must be a full path here.
        fileSystemWatcher1.Filter = Path.GetFileName(FileName);
        fileSystemWatcher1.Path = Path.GetDirectoryName(FileName);
        fileSystemWatcher1.EnableRaisingEvents = true;
        lastWrite = File.GetLastWriteTime(FileName);
    }

    /// <summary>
    /// Runs on the UI thread because the designer sets this control as the watcher's
    /// SynchronizingObject. The new write time is stored before the question, and updating stays
    /// raised while it is open, so further events for the same write are ignored.
    /// </summary>
    private void fileSystemWatcher1_Changed(object sender, FileSystemEventArgs e)
    {
        // Only a new write time counts: Mono reports a changed access time (set on load and run) too.
        if (updating || File.GetLastWriteTime(FileName) == lastWrite)
        {
            return;
        }
        lastWrite = File.GetLastWriteTime(FileName);
        this.updating = true;
        string message = "";
        if (Modified)
        {
            message = Environment.NewLine + Environment.NewLine + "Warning: this may delete recent changes you made in the evtalio editor.";
        }
        if (MessageBox.Show("The file " + Path.GetFileName(this.FileName) + " has been changed outside of evtalio." + Environment.NewLine + Environment.NewLine
              + "Do you want to reload the file from disk?" + message, "evtalio",
              MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
        {
            // Before reloading, the main form activates the tab it holds for this path, then
            // OpenFileUI reads the file from disk into this editor.
            var inputTabIndex = MainFormReference.GetExistingInpTabIndex(this.fileName);
            if (inputTabIndex >= 0)
            {
                MainFormReference.InputTabActivateByIdx(inputTabIndex);
            }
            OpenFileUI(fileName);
        }
        this.updating = false;
    }

    public bool AskSaveModified(string WindowCaption)
    {
        // Returns true when the caller should abort: on Cancel, or on Yes when saving failed or
        // the Save As dialog was cancelled. No changes, or answering No, return false.
        if (!Modified)
        {
            return false;
        }
        switch (MessageBox.Show("Save changes to file " + Environment.NewLine + this.fileName + " ?", WindowCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
        {
            case DialogResult.Yes:
                return !SaveFileUI();
            case DialogResult.No:
                return false;
            default:
                return true;
        }
    }

    public virtual void PrintInputFile()
    {
        try
        {
            this.docToPrint.DocumentName = this.fileName;
            // The text is copied when printing starts, so edits made while the job runs do not
            // change the printout.
            this.textToPrint = this.richTextBox1.Text;
            this.printDialog1.ShowHelp = true;
            this.printDialog1.Document = this.docToPrint;
            DialogResult result = this.printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.docToPrint.Print();
            }
        }
        catch
        {
            MessageBox.Show("Error. Printing input file failed.");
            return;
        }
    }

    private void Document_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
    {
        int charactersOnPage = 0;
        int linesPerPage = 0;
        Font printFont = this.richTextBox1.Font;
        // MeasureString reports how many characters fit in the margin rectangle; the same
        // rectangle clips DrawString, and those characters are cut from textToPrint. With 5000
        // characters and 3000 fitting, the next page starts with the remaining 2000, and
        // HasMorePages stays true until nothing is left.
        e.Graphics.MeasureString(this.textToPrint, printFont, e.MarginBounds.Size, StringFormat.GenericTypographic, out charactersOnPage, out linesPerPage);
        e.Graphics.DrawString(this.textToPrint, printFont, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
        this.textToPrint = this.textToPrint.Substring(charactersOnPage);
        e.HasMorePages = this.textToPrint.Length > 0;
    }

    public void Cut()
    {
        this.richTextBox1.Cut();
    }

    /// <summary>
    /// galralia files comment with '!', teltetor and .negf-style files with '#'. Other formats are left
    /// unchanged.
    /// </summary>
    public void BuildComment()
    {
        // The type is detected afresh from the text, so the comment marker matches the format even
        // while highlighting is off.
        this.version = TheExecutorBase.GetPelrerelVersion(this.richTextBox1.Text);
        if (this.version == InputFileType.galralia || this.version == InputFileType.nn3db)
        {
            String helping = this.richTextBox1.SelectedText;
            if (helping == "")
            {
                // With no selection the current line is replaced by itself with the marker in
                // front; taking the length from Lines leaves out the line break, so the next line
                // is not touched.
                int line = this.richTextBox1.GetLineFromCharIndex(this.richTextBox1.SelectionStart);
                // Edits go through the clipboard and Paste so they can be undone; the user's
                // clipboard is saved first and put back after (an empty one as an empty data object).
                IDataObject backup = Clipboard.GetDataObject() ?? new DataObject();
                this.richTextBox1.GetFirstCharIndexOfCurrentLine();
                this.richTextBox1.SelectionStart = this.richTextBox1.GetFirstCharIndexOfCurrentLine();
                this.richTextBox1.SelectionLength = this.richTextBox1.Lines[line].Length;
                helping = this.richTextBox1.SelectedText;
                helping = "!" + helping;
                Clipboard.SetDataObject(helping);
                this.richTextBox1.Paste();
                Clipboard.SetDataObject(backup);
                return;
            }
            else
            {
                IDataObject backup = Clipboard.GetDataObject() ?? new DataObject();
                // SelectLines widens the selection to whole lines, then a marker goes in front of
                // the first line and after every line break, so lines "a" and "b" become "!a" and
                // "!b".
                helping = SelectLines();
                helping = helping.Replace("\n", "\n!");
                helping = "!" + helping;
                Clipboard.SetDataObject(helping);
                this.richTextBox1.Paste();
                Clipboard.SetDataObject(backup);
                return;
            }
        }
        // The same two cases with '#' for the teltetor family and the .negf-style types; any other
        // detected type leaves the text unchanged.
        if (this.version == InputFileType.teltetor || this.version == InputFileType.nnpdb || this.version == InputFileType.MSBnnpNgf ||
            this.version == InputFileType.MSBdbNgf || this.version == InputFileType.NEGFngf)
        {
            String helping = this.richTextBox1.SelectedText;
            if (helping == "")
            {
                int line = this.richTextBox1.GetLineFromCharIndex(this.richTextBox1.SelectionStart);
                IDataObject backup = Clipboard.GetDataObject() ?? new DataObject();
                this.richTextBox1.GetFirstCharIndexOfCurrentLine();
                this.richTextBox1.SelectionStart = this.richTextBox1.GetFirstCharIndexOfCurrentLine();
                this.richTextBox1.SelectionLength = this.richTextBox1.Lines[line].Length;
                helping = this.richTextBox1.SelectedText;
                helping = "#" + helping;
                Clipboard.SetDataObject(helping);
                this.richTextBox1.Paste();
                Clipboard.SetDataObject(backup);
                return;
            }
            else
            {
                IDataObject backup = Clipboard.GetDataObject() ?? new DataObject();
                helping = SelectLines();
                helping = helping.Replace("\n", "\n#");
                helping = "#" + helping;
                Clipboard.SetDataObject(helping);
                this.richTextBox1.Paste();
                Clipboard.SetDataObject(backup);
            }
        }
    }

    /// <summary>
    /// Widens the selection to the start of its first line and returns the selected lines for Comment and
    /// Uncomment; a trailing line break is left out of the selection so the line after it is not touched.
    /// </summary>
    private string SelectLines()
    {
        int start = this.richTextBox1.GetLineFromCharIndex(this.richTextBox1.SelectionStart);
        // The selected text's length: Mono's SelectionLength counts each line break twice.
        int end = this.richTextBox1.SelectionStart + this.richTextBox1.SelectedText.Length;
        this.richTextBox1.SelectionStart = this.richTextBox1.GetFirstCharIndexFromLine(start);
        this.richTextBox1.SelectionLength = end - this.richTextBox1.SelectionStart;
        string helping = this.richTextBox1.SelectedText;
        // Dropping the final line break keeps Comment and Uncomment from adding or removing a
        // marker on the line that follows.
        if (helping.EndsWith("\n"))
        {
            this.richTextBox1.SelectionLength = helping.Length - 1;
            helping = this.richTextBox1.SelectedText;
        }
        return helping;
    }

    public void DestroyComment()
    {
        this.version = TheExecutorBase.GetPelrerelVersion(this.richTextBox1.Text);
        if (this.version == InputFileType.galralia || this.version == InputFileType.nn3db)
        {
            String helping = this.richTextBox1.SelectedText;
            if (helping == "")
            {
                int line = this.richTextBox1.GetLineFromCharIndex(this.richTextBox1.SelectionStart);
                IDataObject backup = Clipboard.GetDataObject() ?? new DataObject();
                this.richTextBox1.SelectionStart = this.richTextBox1.GetFirstCharIndexFromLine(line);
                this.richTextBox1.SelectionLength = this.richTextBox1.Lines[line].Length;
                helping = this.richTextBox1.SelectedText;
                // Only the first marker in the line is removed, wherever it stands, so "  !x"
                // becomes "  x", and a line without a marker is pasted back unchanged.
                if (helping.IndexOf("!") >= 0)
                {
                    helping = helping.Remove(helping.IndexOf("!"), 1);
                }
                Clipboard.SetDataObject(helping);
                this.richTextBox1.Paste();
                Clipboard.SetDataObject(backup);
                return;
            }
            else
            {
                IDataObject backup = Clipboard.GetDataObject() ?? new DataObject();
                helping = SelectLines();
                // Each selected line loses its first marker separately; the lines are joined again
                // with the same line breaks before pasting.
                string[] split = helping.Split('\n');
                for (int i = 0; i < split.Length; i++)
                {
                    if (split[i].IndexOf("!") >= 0)
                    {
                        split[i] = split[i].Remove(split[i].IndexOf("!"), 1);
                    }
                }
                helping = string.Join("\n", split);
                Clipboard.SetDataObject(helping);
                this.richTextBox1.Paste();
                Clipboard.SetDataObject(backup);
                return;
            }
        }
        // Same handling with '#' for the teltetor family and the .negf-style types.
        if (this.version == InputFileType.teltetor || this.version == InputFileType.nnpdb || this.version == InputFileType.MSBnnpNgf ||
            this.version == InputFileType.MSBdbNgf || this.version == InputFileType.NEGFngf)
        {
            string helping = this.richTextBox1.SelectedText;
            if (helping == "")
            {
                int line = this.richTextBox1.GetLineFromCharIndex(this.richTextBox1.SelectionStart);
                IDataObject backup = Clipboard.GetDataObject() ?? new DataObject();
                this.richTextBox1.SelectionStart = this.richTextBox1.GetFirstCharIndexFromLine(line);
                this.richTextBox1.SelectionLength = this.richTextBox1.Lines[line].Length;
                helping = this.richTextBox1.SelectedText;
                if (helping.IndexOf("#") >= 0)
                {
                    helping = helping.Remove(helping.IndexOf("#"), 1);
                }
                Clipboard.SetDataObject(helping);
                this.richTextBox1.Paste();
                Clipboard.SetDataObject(backup);
                return;
            }
            else
            {
                IDataObject backup = Clipboard.GetDataObject() ?? new DataObject();
                helping = SelectLines();
                string[] split = helping.Split('\n');
                for (int i = 0; i < split.Length; i++)
                {
                    if (split[i].IndexOf("#") >= 0)
                    {
                        split[i] = split[i].Remove(split[i].IndexOf("#"), 1);
                    }
                }
                helping = string.Join("\n", split);
                Clipboard.SetDataObject(helping);
                this.richTextBox1.Paste();
                Clipboard.SetDataObject(backup);
            }
        }
    }
    public void OpenKeywordtreeHTML()
    {
        Cursor.Current = Cursors.WaitCursor;
        string fulltreepath = "";
        string htmlfilename = "";
        bool foundversion = false;

        try
        {
            // Uses the type stored by the last detection instead of detecting again; only the four
            // formats below have an HTML keyword tree.
            switch (version)
            {
                case InputFileType.MSBnnpNgf:
                    htmlfilename = "keywords_msb.html";
                    foundversion = true;
                    break;
                case InputFileType.NEGFngf:
                    htmlfilename = "keywords_negf.html";
                    foundversion = true;
                    break;
                case InputFileType.galralia:
                    htmlfilename = "keywords_galralia.html";
                    foundversion = true;
                    break;
                case InputFileType.teltetor:
                    htmlfilename = "keywords_teltetor.html";
                    foundversion = true;
                    break;
                case InputFileType.unknown:
				case InputFileType.custom:
                default:
                    break;
            }

            if (!foundversion)
            {
                MessageBox.Show("This functionality is available for input files of pelrerel³ and pelrerel++. For pelrerel.MSB and pelrerel.NEGF it only supports the new file format *.negf.", "Unsupported input file type");
                return;
            }
            else
            {
                // The HTML tree is looked up in the keyword folder found by LoadKeywordFiles and
                // handed to the main form's CallHelp.
                fulltreepath = Path.Combine(keywordPath, htmlfilename);
                if (File.Exists(fulltreepath))
                {
                    mainForm.CallHelp(fulltreepath);
                }
                else
                    MessageBox.Show("Cannot find html keyword tree file in: " + fulltreepath, "Opening keyword tree failed");
            }
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(ex.Message + System.Environment.NewLine + "Path: " + fulltreepath, "Cannot read keyword tree", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        Cursor.Current = Cursors.Default;
    }
    public void Copy()
    {
        this.richTextBox1.Copy();
    }

    public void Paste()
    {
        // As plain text, as the editor holds it: Mono's paste of rich text breaks the editor's text.
        this.richTextBox1.Paste(DataFormats.GetFormat(DataFormats.Text));
    }

    public void Undo()
    {
        this.richTextBox1.Undo();
    }

    public virtual void ClearSelection()
    {
        this.richTextBox1.SelectedText = "";
    }

    public virtual void SelectAll()
    {
        this.richTextBox1.SelectAll();
    }

    public string DisplayMessage
    {
        get { return MessageLabel.Text; }
        set { MessageLabel.Text = value; }
    }

    public bool CanCutCopy
    {
        get { return richTextBox1.SelectionLength > 0; }
    }

    public bool CanPaste
    {
        // Asks for plain text, the same format Paste inserts, so the button is only enabled when
        // Paste can insert something.
        get { return richTextBox1.CanPaste(DataFormats.GetFormat(DataFormats.Text)); }
    }

    public bool CanUndo
    {
        get { return richTextBox1.CanUndo; }
    }

    private void RichTextBox1_SelectionChanged(object sender, EventArgs e)
    {
        // Returns while the control rewrites its own text and before a main form is assigned; find
        // buttons are re-evaluated only while a counted search is active.
        if (updating)
        {
            return;
        }
        if (mainForm == null)
        {
            return;
        }
        if (matches > -1)
        {
            UpdateFindButtons();
        }
        UpdateEditButtonStates();
        // Line and column are 1-based: with the caret at character 25 and its line starting at
        // character 20, the label reads Col 6.
        CursorPosLabel.Text = "Ln " + Convert.ToString(richTextBox1.GetLineFromCharIndex(richTextBox1.SelectionStart) + 1) + "   Col " + Convert.ToString(richTextBox1.SelectionStart - richTextBox1.GetFirstCharIndexOfCurrentLine() + 1);

        if (Modified)
        {
            ModifiedLabel.Text = "modified";
        }
        else
        {
            ModifiedLabel.Text = "";
        }
    }

    public void UpdateModifiedFileStar()
    {
        if (Modified)
        {
            // The tab shows the file name with a trailing * while there are unsaved changes.
            TabReference.Text = Path.GetFileName(fileName) + "*";
        }
        else
        {
            TabReference.Text = Path.GetFileName(fileName);
        }
    }

    public void UpdateEditButtonStates()
    {
        // A new tab's editor gets its main form only after the tab page is added, and adding it
        // may already select it.
        if (mainForm == null)
        {
            return;
        }
        // Pushes the editor's state into the main form's menu and toolbar flags, then lets it
        // refresh them.
        MainFormReference.CutCopyClearEnabled = CanCutCopy;
        MainFormReference.PasteEnabled = CanPaste;
        MainFormReference.UndoEnabled = CanUndo;
        MainFormReference.SaveEnabled = Modified;
        MainFormReference.SyntaxHighChecked = SyntaxHighlightingEnabled;
        MainFormReference.UpdateMainMenuButtons();
        UpdateModifiedFileStar();
    }

    public void InitializeSyntaxHighlighting()
    {
        // GetLineFromCharIndex at the end of the text gives the last line's index, so highlighting
        // starts on only for files of at most 4000 lines (index below 4000) and when enabled in
        // the settings.
        int index = richTextBox1.TextLength;
        if (richTextBox1.GetLineFromCharIndex(index) < 4000 && Settings.Default.SyntaxHighDefaultEnabled)
        {
            this.SyntaxHighlightingEnabled = true;
        }
        else
        {
            this.SyntaxHighlightingEnabled = false;
        }
    }

    public async void SyntaxHighlightingAsync()
    {
        // Does nothing before the editor's window exists or while highlighting is off; the type
        // detected here also becomes pelrerelversion, which autocompletion uses.
        if (!richTextBox1.Created || !SyntaxHighlightingEnabled)
        {
            return;
        }
        version = TheExecutorBase.GetPelrerelVersion(this.richTextBox1.Text);
        this.pelrerelversion = version;
        // The label text is looked up by the enum's integer value, so InputFileTypeDisplay must
        // list a name for each InputFileType in enum order.
        this.pelrerelVersionLabel.Text = "   " + TheExecutorBase.InputFileTypeDisplay[(int)version];

        MessageLabel.Text = "Please wait for syntax highlighting ...";

        // Forces the status bar to paint the waiting message now, before the UI thread gets busy
        // merging the result.
        this.statusStrip1.Update();

        // The text is copied before the await; when it was edited while the task ran, the RTF of
        // the old copy is dropped and the new text highlighted instead.
        string content = this.richTextBox1.Text;

        // SyntaxHighlightingTask runs on a thread-pool thread and only builds RTF in its own
        // hidden box; the editor is changed after the await, back on the UI thread.
        this.textRTF = await Task.Run(() => SyntaxHighlightingTask(content, version));
        if (this.richTextBox1.Text != content)
        {
            SyntaxHighlightingAsync();
            return;
        }

        Cursor.Current = Cursors.WaitCursor;
        int vscrollPos = 0;
        // On Windows the scroll position is saved and redrawing switched off, so replacing the
        // whole RTF neither flickers nor jumps; both are restored after the selection.
        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        {
            vscrollPos = User32.GetScrollPos(this.richTextBox1.Handle, Orientation.Vertical);
            Win32.SendMessage(this.richTextBox1.Handle, Win32.WM_SETREDRAW, 0, IntPtr.Zero);
        }
        // updating mutes the text and selection handlers while the Rtf assignment replaces the
        // text; caret, selection and modified flag are saved to be put back afterwards.
        updating = true;
        bool oldModified = this.richTextBox1.Modified;
        int temporarySelectionStart = this.richTextBox1.SelectionStart;
        int temporarySelectionLength = this.richTextBox1.SelectionLength;
        MergeRTF();
        // Example: for 100 characters of content the highlighted text can hold 101, so characters
        // from index 100 on are selected and deleted before the selection is restored.
        if (this.richTextBox1.TextLength > content.Length)
        {
            this.richTextBox1.Select(content.Length, this.richTextBox1.TextLength - content.Length);
            this.richTextBox1.SelectedText = "";
        }
        // Entry 15 of the colour collection is the background colour.
        this.richTextBox1.BackColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[15]);
        this.MessageLabel.Text = "";
        Cursor.Current = Cursors.Default;
        this.richTextBox1.SelectionStart = temporarySelectionStart;
        this.richTextBox1.SelectionLength = temporarySelectionLength;
        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        {
            User32.SetScrollPos(this.richTextBox1.Handle, Orientation.Vertical, vscrollPos, true);
            User32.PostMessageA(this.richTextBox1.Handle, Win32.WM_VSCROLL, Win32.SB_THUMBPOSITION + 0x10000 * vscrollPos, 0);
            Win32.SendMessage(this.richTextBox1.Handle, Win32.WM_SETREDRAW, 1, IntPtr.Zero);
        }

        this.richTextBox1.Invalidate();
        updating = false;

        // The undo history is cleared after the merge, so Undo cannot step back past the
        // highlighting run; the main form's Undo button is updated to match.
        this.richTextBox1.ClearUndo();
        if (this.mainForm != null)
        {
            this.mainForm.UndoEnabled = CanUndo;
        }
        this.richTextBox1.Modified = oldModified;
        UpdateEditButtonStates();
        // The notice appears once per control, and only for teltetor files where IsCondComment
        // last recognised the older IF form.
        if (version == InputFileType.teltetor && ContainsCondCh == "IF" && !notificationShown)
        {
            MessageBox.Show("This input file contains instances of a conditional specifier which is deprecated for the newer versions of pelrerel++. " + Environment.NewLine +
                "You can use a feature to replace all those instances with the new \"!WHEN\" directive." + Environment.NewLine + Environment.NewLine +
                "In the main menu click on \"Edit\" then select \"Replace #IF with !WHEN\".",
                "Deprecated syntax found", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.notificationShown = true;
        }
    }

    private void MergeRTF()
    {
        // Runs itself again on the editor's UI thread when called from another thread.
        if (this.richTextBox1.InvokeRequired)
        {
            MethodInvoker mi = new MethodInvoker(this.MergeRTF);
            this.richTextBox1.Invoke(mi);
            return;
        }
        try
        {
            if (this.textRTF.ToLower().Contains("urtf")) { this.textRTF = textRTF.Replace("urtf", "rtf"); } //umschiffung des bugs aus dem microsfot rtf bearbeiter
            // Invalid RTF makes this assignment throw ArgumentException; the message is shown and
            // nothing else is done.
            this.richTextBox1.Rtf = this.textRTF;
        }
        catch (ArgumentException ex)
        {
            MessageBox.Show("This error may be connected Beta feature of Windows 10." + Environment.NewLine + Environment.NewLine +
                  "It had been solved before, but if you see this message it reappeared ;)" + Environment.NewLine +
                  "The solution is documented in the FAQ section of evtalio \"Loading Input file - file format not valid\", please look it up and send a screenshot to support." + Environment.NewLine + Environment.NewLine +
                  "Exception message: " + ex, "File Format Error");
        }
    }

    public static void InitializeSyntaxColors()
    {
        // Default palette, stored in this exact order because readers index it: 0 text, 1 to 5
        // nesting levels 0 to 4, 6 macros, 7 arithmetic, 8 template keys and data sections, 9
        // comments, 10 and 11 conditionals, 12 to 14 XML attribute, tag and text, 15 background.
        string text = ColorTranslator.ToHtml(Color.Black);
        string zeroLvl = ColorTranslator.ToHtml(Color.DarkRed);
        string firstLvl = ColorTranslator.ToHtml(Color.Crimson);
        string scndLvl = ColorTranslator.ToHtml(Color.SaddleBrown);
        string thrdLvl = ColorTranslator.ToHtml(Color.DarkCyan);
        string fourthLvl = ColorTranslator.ToHtml(Color.Indigo);
        string makro = ColorTranslator.ToHtml(Color.Purple);
        string arithm = ColorTranslator.ToHtml(Color.Orange);
        string template = ColorTranslator.ToHtml(Color.Gray);
        string comment = ColorTranslator.ToHtml(Color.Blue);
        string cond = ColorTranslator.ToHtml(Color.ForestGreen);
        string negcond = ColorTranslator.ToHtml(Color.ForestGreen);
        string xmlAttribute = ColorTranslator.ToHtml(Color.ForestGreen);
        string xmlTag = ColorTranslator.ToHtml(Color.DarkSlateGray);
        string xmlText = ColorTranslator.ToHtml(Color.Black);
        string backcolor = ColorTranslator.ToHtml(Color.White);
        string[] gamma = { text, zeroLvl, firstLvl, scndLvl, thrdLvl, fourthLvl, makro, arithm, template, comment, cond, negcond, xmlAttribute,
                            xmlTag, xmlText, backcolor};
        Settings.Default.SyntaxHlgthColorCollection = new System.Collections.Specialized.StringCollection();
        Settings.Default.SyntaxHlgthColorCollection.AddRange(gamma);
        Settings.Default.Save();
    }

    /// <summary>
    /// Builds coloured RTF for the given text in a hidden RichTextBox and returns it without
    /// touching the visible editor. It awaits only completed tasks, so it runs straight through on
    /// the thread that calls it. Colouring comes in passes: everything in the text colour, then a
    /// per-format scanner, then the template keys, then one run per reserved RTF character.
    /// </summary>
    public async Task<string> SyntaxHighlightingTask(string _content, InputFileType version)
    {
        // A line break is added at the end: Mono's RTF drops a text's last character (SyntaxHighlightingAsync
        // removes what the highlighted text has beyond the content).
        RichTextBox tempRichTextBox = new RichTextBox() { Font = this.EditorFont, Text = _content + "\n" };

        #region list of signs
        // The scanners index this copy, which includes the added line break, so their positions
        // match those in tempRichTextBox.
        string text = tempRichTextBox.Text;

        // Defaults are written when the settings hold no palette or fewer than the 16 entries read
        // below.
        if (Settings.Default.SyntaxHlgthColorCollection == null || Settings.Default.SyntaxHlgthColorCollection.Count < 16)
            InitializeSyntaxColors();

        Color textColor, zeroLvlColor, firstLvlColor, scndLvlColor, thrdLvlColor, fourthLvlColor, makroColor, arithmColor, datasectionColor, templateKeyColor, commentColor,
            condSpecifierColor, condCommentSpecColor, xmlAttributeColor, xmlTagColor, xmlTextColor;
        textColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[0]);
        zeroLvlColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[1]);
        firstLvlColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[2]);
        scndLvlColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[3]);
        thrdLvlColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[4]);
        fourthLvlColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[5]);

        makroColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[6]);
        arithmColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[7]);

        templateKeyColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[8]);
        commentColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[9]);

        condSpecifierColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[10]);
        condCommentSpecColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[11]);

        xmlAttributeColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[12]);
        xmlTagColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[13]);
        xmlTextColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[14]);

        datasectionColor = ColorTranslator.FromHtml(Settings.Default.SyntaxHlgthColorCollection[8]);

        #endregion
        // Everything starts in the text colour; the scanners then recolour only tokens.
        tempRichTextBox.SelectAll();
        tempRichTextBox.SelectionColor = textColor;
        // Scanner state: start is where the open token began, or -1 when none is open; typ is the
        // token kind, whose meaning differs per format; bracketcount is the nesting depth,
        // starting at -1 so the first brace reaches 0.
        int start = -1;
        int typ = -1;
        int bracketcount = -1;

        #region galralia syntax
        if (version == InputFileType.galralia || version == InputFileType.nn3db)
        {
            // The loop runs one step past the end with a virtual carriage return, so a token still
            // open at the end of the text is closed and coloured.
            for (int i = 0; i <= text.Length; i++)
            {
                char c;
                if (i == text.Length)
                {
                    c = '\r';
                }
                else
                {
                    c = text[i];
                }
                // In galralia files, '$' starts a keyword (typ 1), '!' or '#' a comment (typ 2), '%' a
                // macro variable (typ 3).
                if (start < 0)
                {
                    // With no token open, characters are skipped up to '$', '!', '#' or '%'; i is
                    // left on that character, and the increment at the end of the body plus the
                    // loop's own increment move the scan two characters on, into the token.
                    while (i < text.Length)
                    {
                        c = text[i];
                        if (c == '$')
                        {
                            start = i;
                            typ = 1;
                            break;
                        }
                        else if (c == '!' || c == '#')
                        {
                            start = i;
                            typ = 2;
                            break;
                        }
                        else if (c == '%')
                        {
                            start = i;
                            typ = 3;
                            break;
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
                else if (typ == 1)
                {
                    // A keyword runs until whitespace or a line break: "$regions " colours the
                    // eight characters of "$regions" in the first-level colour.
                    while (i <= text.Length)
                    {
                        if (i == text.Length)
                        {
                            c = '\r';
                        }
                        else
                        {
                            c = text[i];
                        }
                        if (c == ' ' || c == '\t' || c == '\r' || c == '\n')
                        {
                            tempRichTextBox.Select(start, i - start);
                            tempRichTextBox.SelectionColor = firstLvlColor;
                            start = -1;
                            break;
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
                else if (typ == 3)
                {
                    // A macro variable runs while letters, digits and underscores follow; any
                    // other character ends and colours it, and a '!' right after it opens a
                    // comment at once.
                    while (i <= text.Length)
                    {
                        if (i == text.Length)
                        {
                            c = '\r';
                        }
                        else
                        {
                            c = text[i];
                        }
                        // char is a letter, digit or underscore
                        if ((c >= 'A') && (c <= 'Z') || ((c >= 'a') && (c <= 'z')) || ((c >= '0') && (c <= '9')) || c == '_')
                        {
                        } // char is something else
                        else
                        {
                            tempRichTextBox.Select(start, i - start);
                            tempRichTextBox.SelectionColor = makroColor;
                            if (c == '!')
                            {
                                start = i;
                                typ = 2;
                                break;
                            }
                            else
                            {
                                start = -1;
                                break;
                            }
                        }
                        i++;
                    }
                }
                else if (typ == 2)
                {
                    // Example: for "!IF %flag rest" at index 10, IsCondComment returns 4, 9 and
                    // 20: "!IF " gets the conditional colour, "%flag" the macro colour, and i is
                    // set to 19, one before the returned end.
                    int[] x = await Task.FromResult(IsCondComment(text.Substring(start), start, InputFileType.galralia));
                    if (x[2] != start && x[2] > 0)
                    {
                        tempRichTextBox.Select(start, x[0]);
                        tempRichTextBox.SelectionColor = condCommentSpecColor;
                        tempRichTextBox.Select(start, x[0]);
                        // A '(' inside the specifier, as in "!WHEN(", is put back to the text
                        // colour.
                        int inneroffset = tempRichTextBox.SelectedText.IndexOf('(');
                        if (inneroffset > 0)
                        {
                            tempRichTextBox.Select(start + inneroffset, 1);
                            tempRichTextBox.SelectionColor = textColor;
                        }
                        tempRichTextBox.Select(start + x[0], x[1] - x[0]);
                        tempRichTextBox.SelectionColor = makroColor;
                        i = x[2] - 1;
                        start = -1;
                        typ = -1;
                    }
                    // Not a conditional: the comment is coloured from its marker to the end of the
                    // line.
                    if (typ == 2)
                    {
                        while (i <= text.Length)
                        {
                            if (i == text.Length)
                            {
                                c = '\r';
                            }
                            else
                            {
                                c = text[i];
                            }
                            if (c == '\r' || c == '\n')
                            {
                                tempRichTextBox.Select(start, i - start);
                                tempRichTextBox.SelectionColor = commentColor;
                                start = -1;
                                break;
                            }
                            else
                            {
                                i++;
                            }
                        }
                    }
                }
                i++;
            }
        }
        #endregion
        #region teltetor syntax
        else if (version == InputFileType.teltetor || version == InputFileType.nnpdb || version == InputFileType.custom || version == InputFileType.MSBnnpNgf || version == InputFileType.MSBdbNgf || version == InputFileType.NEGFngf)
        {
            // First pass: every function call name from arithKeysTeltetor is coloured, found with
            // RichTextBox.Find from each match onward; the scanner below may recolour parts of it.
            foreach (string key in this.arithKeysTeltetor)
            {
                int k = 0;
                while (k >= 0)
                {
                    k = tempRichTextBox.Find(key, k, RichTextBoxFinds.None);
                    if (k >= 1)
                    {
                        tempRichTextBox.Select(k, key.Length - 1);
                        tempRichTextBox.SelectionColor = arithmColor;
                        k++;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // Second pass, character by character, again with a virtual carriage return after the
            // end.
            for (int i = 0; i <= text.Length; i++)
            {
                char c;
                if (i == text.Length)
                {
                    c = '\r';
                }
                else
                {
                    c = text[i];
                }
                // Braces count toward the nesting depth everywhere except inside a comment.
                if (typ != 2)
                {
                    if (c == '{')
                    {

                        bracketcount++;
                        // The group name is found by walking back from two characters before the
                        // brace to the first character that is not a letter, digit, underscore or
                        // dot, or to the start of the text; that character through the brace is
                        // coloured. For "grid{" at the start of the text all five characters are
                        // coloured.
                        for (int j = i - 2; j >= 0; j--)
                        {
                            if (((text[j] < 'A' || text[j] > 'Z') && (text[j] < 'a' || text[j] > 'z') && (text[j] < '0' || text[j] > '9') && text[j] != '_' && text[j] != '.') || j == 0)
                            {
                                tempRichTextBox.SelectionStart = j;
                                tempRichTextBox.SelectionLength = (i - j) + 1;
                                // Depths 0 to 3 each get a colour; the MSB and NEGF .negf types
                                // start one colour lower, with zeroLvlColor at depth 0. Deeper
                                // groups keep the text colour.
                                if (bracketcount == 0)
                                {
                                    tempRichTextBox.SelectionColor = (version == InputFileType.MSBnnpNgf || version == InputFileType.MSBdbNgf || version == InputFileType.NEGFngf) ? zeroLvlColor : firstLvlColor;
                                }
                                else if (bracketcount == 1)
                                {
                                    tempRichTextBox.SelectionColor = (version == InputFileType.MSBnnpNgf || version == InputFileType.MSBdbNgf || version == InputFileType.NEGFngf) ? firstLvlColor : scndLvlColor;
                                }
                                else if (bracketcount == 2)
                                {
                                    tempRichTextBox.SelectionColor = (version == InputFileType.MSBnnpNgf || version == InputFileType.MSBdbNgf || version == InputFileType.NEGFngf) ? scndLvlColor : thrdLvlColor;
                                }
                                else if (bracketcount == 3)
                                {
                                    tempRichTextBox.SelectionColor = (version == InputFileType.MSBnnpNgf || version == InputFileType.MSBdbNgf || version == InputFileType.NEGFngf) ? thrdLvlColor : fourthLvlColor;
                                }
                                break;
                            }
                        }
                    }
                    else if (c == '}')
                    {
                        // A closing brace gets the colour of the depth it closes, and only then is
                        // the depth lowered.
                        tempRichTextBox.SelectionStart = i;
                        tempRichTextBox.SelectionLength = 1;
                        if (bracketcount == 0)
                        {
                            tempRichTextBox.SelectionColor = (version == InputFileType.MSBnnpNgf || version == InputFileType.MSBdbNgf || version == InputFileType.NEGFngf) ? zeroLvlColor : firstLvlColor;
                        }
                        else if (bracketcount == 1)
                        {
                            tempRichTextBox.SelectionColor = (version == InputFileType.MSBnnpNgf || version == InputFileType.MSBdbNgf || version == InputFileType.NEGFngf) ? firstLvlColor : scndLvlColor;
                        }
                        else if (bracketcount == 2)
                        {
                            tempRichTextBox.SelectionColor = (version == InputFileType.MSBnnpNgf || version == InputFileType.MSBdbNgf || version == InputFileType.NEGFngf) ? scndLvlColor : thrdLvlColor;
                        }
                        else if (bracketcount == 3)
                        {
                            tempRichTextBox.SelectionColor = (version == InputFileType.MSBnnpNgf || version == InputFileType.MSBdbNgf || version == InputFileType.NEGFngf) ? thrdLvlColor : fourthLvlColor;
                        }
                        bracketcount--;
                    }
                }
                // A new token opens only when none is open; its first character is not examined
                // again in this step.
                if (start < 0)
                {
                    // In teltetor-style files the roles differ from galralia: '#' starts a comment, '$' or
                    // '%' a variable, '!' a directive.
                    if (c == '#')
                    {
                        start = i;
                        typ = 2;
                    }
                    else if (c == '$' || c == '%')
                    {
                        start = i;
                        typ = 3;
                    }
                    else if (c == '!')
                    {
                        start = i;
                        typ = 1;
                    }
                }
                else
                {
                    // After a "!DATA" directive everything to the end of the text takes the
                    // data-section colour, and i jumps to the end, which ends the loop.
                    if (typ == 4)
                    {
                        tempRichTextBox.SelectionStart = start;
                        i = text.Length;
                        tempRichTextBox.SelectionLength = i - start;
                        tempRichTextBox.SelectionColor = datasectionColor;
                    }
                    // A variable ends at the first character that is not a letter, digit or
                    // underscore; a '#' right after it opens a comment.
                    if (typ == 3)
                    {
                        // char is a letter, digit or underscore
                        if (((c >= 'A') && (c <= 'Z') || ((c >= 'a') && (c <= 'z')) || ((c >= '0') && (c <= '9')) || c == '_'))
                        {
                        } // char is something else
                        else
                        {
                            tempRichTextBox.SelectionStart = start;
                            tempRichTextBox.SelectionLength = i - start;
                            tempRichTextBox.SelectionColor = makroColor;
                            if (c == '#')
                            {
                                start = i;
                                typ = 2;
                            }
                            else
                            {
                                start = -1;
                                typ = -1;
                            }
                        }
                    }
                    else if (typ == 2)
                    {
                        // A conditional inside a comment is handled as in the galralia scanner;
                        // otherwise the comment ends at the next line break, which is left out of
                        // the colour.
                        int[] x = await Task.FromResult(IsCondComment(text.Substring(start), start, InputFileType.teltetor));
                        if (x[2] != start && x[2] > 0)
                        {
                            tempRichTextBox.Select(start, x[0]);
                            tempRichTextBox.SelectionColor = condCommentSpecColor;
                            tempRichTextBox.Select(start, x[0]);
                            int inneroffset = tempRichTextBox.SelectedText.IndexOf('(');
                            if (inneroffset > 0)
                            {
                                tempRichTextBox.Select(start + inneroffset, 1);
                                tempRichTextBox.SelectionColor = textColor;
                            }
                            tempRichTextBox.Select(start + x[0], x[1] - x[0]);
                            tempRichTextBox.SelectionColor = makroColor;
                            i = x[2] - 1;
                            start = -1;
                            typ = -1;
                        }
                        if (typ == 2)
                        {
                            if (c == '\r' || c == '\n')
                            {
                                tempRichTextBox.SelectionStart = start;
                                tempRichTextBox.SelectionLength = i - start;
                                tempRichTextBox.SelectionColor = commentColor;
                                start = -1;
                                typ = -1;
                            }
                        }
                    }
                    else if (typ == 1)
                    {
                        // A directive is first tested as a conditional. Example: "!WHEN($x)" gives
                        // 6, 8 and start + 9: "!WHEN(" takes the conditional colour with its '('
                        // reset to text, "$x" the macro colour, and scanning resumes after the
                        // ')'.
                        int[] x = await Task.FromResult(IsCondComment(text.Substring(start), start, InputFileType.teltetor));
                        if (x[2] != start && x[2] > 0)
                        {
                            tempRichTextBox.Select(start, x[0]);
                            tempRichTextBox.SelectionColor = condCommentSpecColor;
                            tempRichTextBox.Select(start, x[0]);
                            int inneroffset = tempRichTextBox.SelectedText.IndexOf('(');
                            if (inneroffset > 0)
                            {
                                tempRichTextBox.Select(start + inneroffset, 1);
                                tempRichTextBox.SelectionColor = textColor;
                            }
                            tempRichTextBox.Select(start + x[0], x[1] - x[0]);
                            tempRichTextBox.SelectionColor = makroColor;
                            i = x[2] - 1;
                            start = -1;
                            typ = -1;
                        }
                        else if ((c < 'A' || c > 'Z') && (c < 'a' || c > 'z') && (c < '0' || c > '9') && c != '_')
                        {
                            // Otherwise a directive ends at the first non-identifier character; a
                            // bare "!" stays uncoloured, and a longer one takes the
                            // conditional-specifier colour.
                            tempRichTextBox.SelectionStart = start;
                            tempRichTextBox.SelectionLength = i - start;
                            if (tempRichTextBox.SelectionLength > 1)
                            {
                                tempRichTextBox.SelectionColor = condSpecifierColor;
                                // "!DATA" switches to the data-section state, starting at the
                                // current character.
                                if (tempRichTextBox.SelectedText.Equals("!DATA"))
                                {
                                    start = i;
                                    typ = 4;
                                }
                            }
                            // A '#' directly after a directive opens a comment; any other ending
                            // character closes the token.
                            if (c == '#' && typ != 4)
                            {
                                start = i;
                                typ = 2;
                            }
                            else if (typ != 4)
                            {
                                start = -1;
                                typ = -1;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region XML syntax
        else if (version == InputFileType.MSB || version == InputFileType.QCL || version == InputFileType.NEGF || version == InputFileType.MSBdb || version == InputFileType.MSBnnp || version == InputFileType.nnkw)
        {
            // XML scanner: typ 1 is a tag name, 2 a comment, 3 a quoted value; lastType 1 means
            // inside a tag after its name, 4 after a '>' where element text may follow. Starting
            // at -2, the first opening tag (such as an XML declaration, which never closes)
            // reaches -1 and matches no level colour, and the next one reaches 0.
            bracketcount = -2;
            tempRichTextBox.SelectionStart = 0;
            tempRichTextBox.SelectionLength = 1;
            int dlt = 0;
            // Font of the first character, kept to reset element text to a regular style later.
            Font flt = tempRichTextBox.SelectionFont;
            float sizeFake = flt.Size + 0;
            // Anything not matched below keeps the tag colour.
            tempRichTextBox.SelectAll();
            tempRichTextBox.SelectionColor = xmlTagColor;
            int lastAttribStart = -1;
            int lastType = -1;
            for (int i = 0; i <= text.Length; i++)
            {
                char c;
                if (i == text.Length)
                {
                    c = '\r';
                }
                else
                {
                    c = text[i];
                }
                if (start < 0)
                {
                    if (c == '<')
                    {
                        // text ends with the line break added to the content, so a '<' always has a
                        // next character.
                        if (text[i + 1] == '/')
                        {
                            // A closing tag lowers the depth before its name is coloured, and dlt
                            // adds one back, so "</b>" gets the same colour as the "<b>" it
                            // closes.
                            bracketcount--;
                            dlt = 1;
                        }
                        else
                        {
                            bracketcount++;
                            dlt = 0;
                        }
                        // Text between the previous '>' and this '<' is element text: it is
                        // coloured as such and set back to a regular style.
                        if (lastType == 4)
                        {
                            tempRichTextBox.SelectionStart = lastAttribStart + 1;
                            tempRichTextBox.SelectionLength = i - lastAttribStart - 1;
                            tempRichTextBox.SelectionColor = xmlTextColor;
                            tempRichTextBox.SelectionFont = new Font((flt.FontFamily), sizeFake, FontStyle.Regular);
                            lastAttribStart = -1;
                            lastType = -1;
                        }
                        start = i;
                        typ = 1;
                        // "<!--" starts a comment: i skips the three characters after '<', and the
                        // depth raised above is lowered again.
                        if (i < text.Length - 3 && text[i + 1] == '!' && text[i + 2] == '-' && text[i + 3] == '-')
                        {
                            typ = 2;
                            i += 3;
                            bracketcount--;
                        }
                    }
                    else if (c == '\"')
                    {
                        // A double quote outside any token opens a quoted value, coloured through
                        // its closing quote.
                        typ = 3;
                        start = i;
                    }
                    else if (lastType == 1 && c == '>')
                    {
                        // The '>' that ends a tag after its attributes gets the depth colour,
                        // together with a '/' before it in an empty element.
                        if (text[i - 1] == '/')
                        {
                            tempRichTextBox.SelectionStart = i - 1;
                            tempRichTextBox.SelectionLength = 2;
                        }
                        else
                        {
                            tempRichTextBox.SelectionStart = i;
                            tempRichTextBox.SelectionLength = 1;
                        }
                        if (bracketcount + dlt == 0)
                        {
                            tempRichTextBox.SelectionColor = zeroLvlColor;
                        }
                        else if (bracketcount + dlt == 1)
                        {
                            tempRichTextBox.SelectionColor = firstLvlColor;
                        }
                        else if (bracketcount + dlt == 2)
                        {
                            tempRichTextBox.SelectionColor = scndLvlColor;
                        }
                        else if (bracketcount + dlt == 3)
                        {
                            tempRichTextBox.SelectionColor = thrdLvlColor;
                        }
                        else if (bracketcount + dlt == 4)
                        {
                            tempRichTextBox.SelectionColor = fourthLvlColor;
                        }
                        lastType = 4;
                        lastAttribStart = i;
                    }
                }
                else
                {
                    if (typ == 1)
                    {
                        // A tag name ends at '>', a space or a line break and is coloured
                        // including that character; a space leaves the tag open for attributes, a
                        // '>' marks the start of element text.
                        if (c == '>' || c == ' ' || c == '\r' || c == '\n')
                        {
                            tempRichTextBox.SelectionStart = start;
                            tempRichTextBox.SelectionLength = i - start + 1;
                            if (bracketcount + dlt == 0)
                            {
                                tempRichTextBox.SelectionColor = zeroLvlColor;
                            }
                            else if (bracketcount + dlt == 1)
                            {
                                tempRichTextBox.SelectionColor = firstLvlColor;
                            }
                            else if (bracketcount + dlt == 2)
                            {
                                tempRichTextBox.SelectionColor = scndLvlColor;
                            }
                            else if (bracketcount + dlt == 3)
                            {
                                tempRichTextBox.SelectionColor = thrdLvlColor;
                            }
                            else if (bracketcount + dlt == 4)
                            {
                                tempRichTextBox.SelectionColor = fourthLvlColor;
                            }
                            dlt = 0;
                            start = -1;
                            if (c == ' ')
                            {
                                lastType = 1;
                            }
                            if (c == '>')
                            {
                                lastType = 4;
                                lastAttribStart = i;
                            }
                        }
                    }
                    else if (typ == 3)
                    {
                        if (c == '"')
                        {
                            tempRichTextBox.SelectionStart = start;
                            tempRichTextBox.SelectionLength = i - start + 1;
                            tempRichTextBox.SelectionColor = xmlAttributeColor;
                            start = -1;
                        }
                    }
                    else if (typ == 2 && i < text.Length - 2)
                    {
                        // A comment is coloured through its closing "-->", three characters past
                        // the '-' found here.
                        if ((c == '-' && text[i + 1] == '-' && text[i + 2] == '>') || c == '\r')
                        {
                            tempRichTextBox.SelectionStart = start;
                            tempRichTextBox.SelectionLength = i - start + 3;
                            tempRichTextBox.SelectionColor = commentColor;
                            start = -1;
                        }
                    }
                }
            }
        }
        #endregion
        #region templatekeys
        // Template keys are coloured last, over the format colours: from the key's '(' through the
        // first ')' after the key.
        foreach (string key in this.templateKeys)
        {
            int k = 0;
            int endOfKeyword = 0;
            while (k >= 0)
            {
                k = tempRichTextBox.Find(key, k, RichTextBoxFinds.None);
                if (k >= 1)
                {
                    endOfKeyword = text.IndexOf(')', k + key.Length - 1);
                    tempRichTextBox.Select(k, endOfKeyword - k + 1);
                    tempRichTextBox.SelectionColor = templateKeyColor;
                    k++;
                }
                else
                {
                    break;
                }
            }
        }
        #endregion

        // Mono's RTF writer leaves a brace unescaped when another reserved character stands before it in the same
        // coloured run ("# a{ b }"), and the brace is lost on the way back: each brace and backslash is a run of its own.
        char[] reserved = { '{', '}', '\\' };
        for (int i = text.IndexOfAny(reserved); i >= 0; i = text.IndexOfAny(reserved, i + 1))
        {
            tempRichTextBox.Select(i, 1);
            tempRichTextBox.SelectionColor = tempRichTextBox.SelectionColor;
        }
        // The hidden box's RTF is the result, which SyntaxHighlightingAsync merges into the
        // editor.
        return tempRichTextBox.Rtf;

    }

    /// <summary>
    /// Checks whether the comment or directive starting at startComment is an IF or WHEN
    /// conditional followed by a variable. It returns where the variable starts and ends, both
    /// relative to partOfLine, and the absolute index just after the variable; anything else
    /// returns 0, 0 and startComment, which the scanners recognise by the unchanged third value.
    /// </summary>
    public int[] IsCondComment(string partOfLine, int startComment, InputFileType version)
    {
        int[] returnthis = new int[] { 0, 0, startComment }; // startOffeset, endOffset, endComment
        // offset is where the variable may start: 4 after a one-character marker, IF and one more
        // character; 6 after a marker, WHEN and one more character.
        int offset = 4;
        try
        {
            // Any exception, for example "#IF" followed only by a line break, which is too short
            // for the four-character test, falls through to the catch and returns the default.
            if (partOfLine.Substring(1, 2).ToUpper().Equals("IF") || (partOfLine.Substring(1, 4).ToUpper().Equals("WHEN")))
            {
                // WHEN is accepted after any marker; the older IF form only after '#' in teltetor
                // files or in galralia files, and anything else returns the default.
                if (partOfLine.Substring(1, 4).ToUpper().Equals("WHEN"))
                {
                    offset = 6;
                    ContainsCondCh = "WHEN";
                }
                else if ((version == InputFileType.teltetor && partOfLine.Substring(0, 1).Equals("#") || version == InputFileType.galralia))
                    ContainsCondCh = "IF";
                else
                    return returnthis;

                // The end of the line is the later of the first carriage return and the first line
                // feed; galralia looks for '%' only up to there, teltetor for '$' in the whole
                // rest.
                int endOfLine = Math.Max(partOfLine.IndexOf('\r'), partOfLine.IndexOf('\n'));
                if ((partOfLine.Substring(offset, endOfLine - offset).Contains("%") && version == InputFileType.galralia) ||
                    (partOfLine.Substring(offset).Contains("$") && version == InputFileType.teltetor))
                {
                    int endstartcond = -1;
                    int startendcond = -1;
                    if (version == InputFileType.galralia)
                    {
                        endstartcond = partOfLine.IndexOf("%");
                    }
                    else
                        endstartcond = partOfLine.IndexOf("$");
                    // Between the keyword and the variable sign only whitespace and punctuation
                    // may stand: "!WHEN($x" passes because '(' is punctuation, while a letter,
                    // digit or symbol there means no conditional.
                    string checkEmpty = partOfLine.Substring(offset, endstartcond - offset);
                    for (int i = 0; i < checkEmpty.Length; i++)
                    {
                        char c = checkEmpty[i];
                        if (char.IsSymbol(c) || char.IsLetterOrDigit(c))
                            return returnthis;
                    }
                    // The variable runs from its sign over letters, digits and underscores; the
                    // first other character ends it and fills the result.
                    for (int i = endstartcond + 1; i < partOfLine.Length; i++)
                    {
                        // char is valid variable character
                        if ((partOfLine[i] >= 'A' && partOfLine[i] <= 'Z') || (partOfLine[i] >= 'a' && partOfLine[i] <= 'z') || (partOfLine[i] >= '0' && partOfLine[i] <= '9') || partOfLine[i] == '_')
                        {
                        }
                        else // char is not valid variable character - then the condition is finished - returns start and end for syntax highlighting and start if the next comment
                        {
                            startendcond = i;
                            returnthis[0] = endstartcond;
                            returnthis[1] = startendcond;
                            returnthis[2] = startComment + startendcond + 1;
                            return returnthis;
                        }
                    }
                }
            }
            return returnthis;
        }
        catch
        {
            return returnthis;
        }
    }

    public void FindTextBox_TextChanged()
    {
        if (mainForm == null)
        {
            return;
        }
        // The search text comes from the input control and is stored in LastFindString, which a
        // new editor's constructor checks.
        this.find = this.inputcontrol.FindTextBoxText;
        Settings.Default.LastFindString = this.find;
        string content = this.richTextBox1.Text;
        if (this.find.Trim() == "")
        {
            this.matches = -1;
            this.richTextBox1.SelectionLength = 0;
            UpdateFindButtons();
            return;
        }
        this.matches = 0;
        int index = 0;
        // Counts case-insensitive matches, stepping one character past each start so overlapping
        // matches count: "aa" occurs twice in "aaa".
        while (true)
        {
            index = content.IndexOf(this.find, index, StringComparison.CurrentCultureIgnoreCase) + 1;
            if (index < 1)
            {
                break;
            }
            this.matches++;
        }
        switch (this.matches)
        {
            case 0:
                inputcontrol.FindResults = "not found";
                break;
            case 1:
                inputcontrol.FindResults = "1 match";
                // Selects the first match at or after the caret.
                FindAndSelect(this.richTextBox1.SelectionStart, -1, RichTextBoxFinds.None);
                break;
            default:
                inputcontrol.FindResults = matches.ToString() + " matches";
                FindAndSelect(this.richTextBox1.SelectionStart, -1, RichTextBoxFinds.None);
                break;
        }
        UpdateFindButtons();
    }

    public void FindPrevious()
    {
        if (mainForm == null)
        {
            return;
        }
        // -2: the saved string is only put into the find box; nothing is searched yet.
        if (this.matches == -2)
        {
            this.inputcontrol.FindTextBoxText = Settings.Default.LastFindString;
            return;
        }
        // -1: there is no counted search, so a full count and first selection run instead of a
        // step.
        if (this.matches == -1)
        {
            FindTextBox_TextChanged();
            return;
        }
        // Searches backwards from the start of the text up to just before the caret, so the
        // current match is not found again.
        FindAndSelect(0, this.richTextBox1.SelectionStart - 1, RichTextBoxFinds.Reverse);
        UpdateFindButtons();
    }

    public void FindNext()
    {
        if (mainForm == null)
        {
            return;
        }
        if (this.matches == -2)
        {
            this.inputcontrol.FindTextBoxText = Settings.Default.LastFindString;
            return;
        }
        if (matches == -1)
        {
            FindTextBox_TextChanged();
            return;
        }
        // Starting one past the caret skips the match that is selected now.
        FindAndSelect(this.richTextBox1.SelectionStart + 1, -1, RichTextBoxFinds.None);
        UpdateFindButtons();
    }

    /// <summary>
    /// Finds the search text between start and end (-1: end of text) and selects it; Mono's
    /// RichTextBox.Find only returns the position.
    /// </summary>
    private void FindAndSelect(int start, int end, RichTextBoxFinds options)
    {
        // RichTextBox.Find without MatchCase ignores case, like the counting in
        // FindTextBox_TextChanged.
        int found = this.richTextBox1.Find(this.find, start, end, options);
        if (found >= 0)
        {
            this.richTextBox1.Select(found, this.find.Length);
        }
    }

    public void UpdateFindButtons()
    {
        if (mainForm == null)
        {
            return;
        }
        // Without a counted search the result text is cleared.
        if (matches < 0)
        {
            inputcontrol.FindResults = "";
        }
        switch (matches)
        {
            case -2:
                this.mainForm.FindNextEnabled = true;
                this.mainForm.FindPreviousEnabled = false;
                return;
            case -1:
                this.mainForm.FindNextEnabled = false;
                this.mainForm.FindPreviousEnabled = false;
                return;
        }
        int selectionStart = this.richTextBox1.SelectionStart;
        // With the caret on or past the last character nothing follows it; otherwise Find Next is
        // enabled when a match starts after the caret. NoHighlight keeps these probes from moving
        // the selection.
        if (selectionStart >= this.richTextBox1.Text.Length - 1)
        {
            this.mainForm.FindNextEnabled = false;
        }
        else
        {
            this.mainForm.FindNextEnabled = (this.richTextBox1.Find(this.find, selectionStart + 1, RichTextBoxFinds.NoHighlight) >= 0);
        }
        // Find Previous needs a match before the caret, so it is off at position 0.
        if (selectionStart <= 0)
        {
            this.mainForm.FindPreviousEnabled = false;
            return;
        }
        this.mainForm.FindPreviousEnabled = (this.richTextBox1.Find(this.find, 0, selectionStart - 1, RichTextBoxFinds.NoHighlight | RichTextBoxFinds.Reverse) >= 0);
    }

    public void ReplaceConditionalSpecifier(string oldValue, string newValue)
    {
        // Replace Conditional Specifiers with new format
        int vscrollPos = 0;
        // Scroll position and redrawing are handled as in SyntaxHighlightingAsync, and updating
        // mutes the text handler during the replacements.
        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        {
            vscrollPos = User32.GetScrollPos(this.richTextBox1.Handle, Orientation.Vertical);
            Win32.SendMessage(this.richTextBox1.Handle, Win32.WM_SETREDRAW, 0, IntPtr.Zero);
        }
        updating = true;
        int temporarySelectionStart = this.richTextBox1.SelectionStart;
        int temporarySelectionLength = this.richTextBox1.SelectionLength;
        int i = 0;
        while (i >= 0)
        {
            // WholeWord matches regardless of case and each match is uppercased before Replace, so
            // an uppercase oldValue replaces every casing: with oldValue "#IF", "#if" becomes
            // newValue.
            i = this.richTextBox1.Find(oldValue, i, RichTextBoxFinds.WholeWord);
            if (i >= 0)
            {
                this.richTextBox1.Select(i, oldValue.Length);
                this.richTextBox1.SelectedText = this.richTextBox1.SelectedText.ToUpper().Replace(oldValue, newValue);
                // The next search starts one character after this match's start.
                i++;
            }
        } // while
        this.richTextBox1.SelectionStart = temporarySelectionStart;
        this.richTextBox1.SelectionLength = temporarySelectionLength;
        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        {
            User32.SetScrollPos(this.richTextBox1.Handle, Orientation.Vertical, vscrollPos, true);
            User32.PostMessageA(this.richTextBox1.Handle, Win32.WM_VSCROLL, Win32.SB_THUMBPOSITION + 0x10000 * vscrollPos, 0);
            Win32.SendMessage(this.richTextBox1.Handle, Win32.WM_SETREDRAW, 1, IntPtr.Zero);
        } // if
        this.richTextBox1.Invalidate();
        updating = false;
    }

    private void richTextBox1_TextChanged(object sender, EventArgs e)
    {
        if (updating)
        {
            return;
        }
        // Any edit makes the match count stale: it drops to -1, which disables both find buttons
        // until the next search recounts.
        if (matches >= 0)
        {
            matches = -1;
            UpdateFindButtons();
        }
        // An empty editor leaves the line numbers as they are.
        if (this.richTextBox1.Text != "")
        {
            this.lineNumberRTB.Font = this.richTextBox1.Font;
            this.lineNumberRTB.SelectAll();
            this.lineNumberRTB.ZoomFactor = this.richTextBox1.ZoomFactor;
            LineNumbersChanged();
            // On Windows the editor is sent a WM_VSCROLL to its own current position; other
            // platforms resize and scroll the numbers directly.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                int scrollval = User32.GetScrollPos(this.richTextBox1.Handle, Orientation.Vertical);
                User32.PostMessageA(this.richTextBox1.Handle, Win32.WM_VSCROLL, Win32.SB_THUMBPOSITION + 0x10000 * scrollval, 0);
            }
            else
            {
                UpdateNumbering();
            }
        }
    }

    private void LoadContextHelpItems()
    {
        ContextHelpItems = new Dictionary<string, string>();
        // Each resource line holds a format, a tab, a keyword, a tab and a link; lines are split
        // on CRLF only, and lines without two tabs are skipped.
        string[] contextHelpLinks = System.Text.RegularExpressions.Regex.Split(Resources.ContextHelpLinks, "\r\n");
        for (int i = 0; i < contextHelpLinks.Length; i++)
        {
            int b = contextHelpLinks[i].IndexOf('\t');
            if (b >= 0 && b < contextHelpLinks[i].Length - 1)
            {
                int c = contextHelpLinks[i].IndexOf('\t', b + 1);
                if (c >= 0)
                {
                    string version;
                    // Format names map to InputFileType names; unlisted ones are filed under
                    // unknown.
                    switch (contextHelpLinks[i].Substring(0, b))
                    {
                        case "galralia":
                            version = InputFileType.galralia.ToString();
                            break;
                        case "nn3db":
                            version = InputFileType.nn3db.ToString();
                            break;
                        case "nn++":
                            version = InputFileType.teltetor.ToString();
                            break;
                        case "nn++db":
                            version = InputFileType.nnpdb.ToString();
                            break;
                        default:
                            version = InputFileType.unknown.ToString();
                            break;
                    }
                    // The key is the type name plus the lowercased keyword with its tabs trimmed:
                    // a line "nn++", tab, "grid{", tab, "page" gives key "teltetorgrid{" and value
                    // "page". Add throws on a duplicate key, which would stop the constructor.
                    ContextHelpItems.Add(version + contextHelpLinks[i].Substring(b, c - b + 1).Trim().ToLower(), contextHelpLinks[i].Substring(c + 1).Trim());
                }
            }
        }
    }

    public void CallContextHelp()
    {
        Cursor.Current = Cursors.WaitCursor;
        // Caret, selection and modified flag are saved here and restored at the end, so the
        // temporary selection of the keyword leaves no trace.
        bool modifiedTemporary = richTextBox1.Modified;
        int temporarySelectionStart = richTextBox1.SelectionStart;
        int temporarySelectionLength = richTextBox1.SelectionLength;
        try
        {
            int startOffset;
            int endOffset;

            if (GetContextHelpString(richTextBox1.Text, richTextBox1.SelectionStart, out startOffset, out endOffset))
            {
                richTextBox1.SelectionStart = startOffset;
                richTextBox1.SelectionLength = endOffset - startOffset + 1;
                // Update repaints the editor so the found keyword is visibly selected while the
                // help opens.
                richTextBox1.Update();
                // The stored lookup key comes from GetContextHelpString; the URL is the configured
                // prefix plus the mapped link, opened in the browser as the Help menu's links are.
                mainForm.CallHelp(Settings.Default.ContextHelpPrefix + ContextHelpItems[ContextHelpString]);
            }
            else
            {
                MessageBox.Show("No applicable keyword found at or before cursor position in input file." + Environment.NewLine + Environment.NewLine +
                    "Try opening the online documentation through the help menu instead.", "Cannot open online help", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(ex.Message, "Cannot open online help", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        richTextBox1.Modified = modifiedTemporary;
        richTextBox1.SelectionStart = temporarySelectionStart;
        richTextBox1.SelectionLength = temporarySelectionLength;
        Cursor.Current = Cursors.Default;
    }

    private void ContextMenuHelpMenuItem_Click(object sender, EventArgs e)
    {
        // An empty key means the last keyword search, as run on each right-click outside NEGF
        // files, found nothing, so a fresh search from the caret runs; otherwise the key found
        // then is opened, matching the menu caption.
        if (ContextHelpString == "")
        {
            CallContextHelp();
        }
        else
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                mainForm.CallHelp(Settings.Default.ContextHelpPrefix + ContextHelpItems[ContextHelpString]);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Cannot open online help", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
        }
    }

    private void Commentout_Click(object sender, EventArgs e)
    {
        BuildComment();
    }

    private void Commentin_Click(object sender, EventArgs e)
    {
        DestroyComment();
    }

    /// <summary>
    /// Finds region of text before or at current position that might contain a keyword name important for context sensitive help
    /// </summary>
    /// <param name="Text">Full text to search in</param>
    /// <param name="CurrentPosition">Cursor position</param>
    /// <param name="Start">returns starting position of possible keyword name</param>
    /// <param name="End">returns ending position of posssible keyword name</param>
    /// <returns>True if possible keyword name is found, otherwise false</returns>
    private bool GetContextHelpString(string Text, int CurrentPosition, out int Start, out int End)
    {
        int startPosition;
        int endPosition = CurrentPosition;
        string whiteSpaceChars = " \t\r\n";
        string tempString;
        bool preceedingOpenBracket = false;

        if (Text != "")
        {
            // make sure there is something at the cursor position - move cursor towards back of file if need be
            if (endPosition > Text.Length - 1)
            {
                // A caret at the end of the text is moved onto the last character.
                endPosition = Text.Length - 1;
            }
            // On whitespace the search moves back to the end of the previous word; inside a word
            // it moves forward to the word's last character.
            if (whiteSpaceChars.IndexOf(Text[endPosition]) >= 0)
            {
                while ((whiteSpaceChars.IndexOf(Text[endPosition]) >= 0) && (endPosition > 0))
                {
                    endPosition--;
                }
            }
            else
            {
                // if cursor falls onto non-whitespace character, then search for next whitespace character forward first
                while ((whiteSpaceChars.IndexOf(Text[endPosition]) == -1) && (endPosition < Text.Length - 1))
                {
                    endPosition++;
                }
                if (endPosition < Text.Length - 1)
                {
                    endPosition--;
                }
            }
            // check if word at cursor position has a keyword
            do
            {
                // locate start of word
                startPosition = endPosition;
                // Each round takes the word ending at endPosition, beginning after the preceding
                // whitespace.
                while ((whiteSpaceChars.IndexOf(Text[startPosition]) == -1) && (startPosition > 0))
                {
                    startPosition--;
                }
                if (startPosition > 0)
                {
                    startPosition++;
                }

                tempString = Text.Substring(startPosition, endPosition - startPosition + 1).ToLower();
                // A lone "{" found in the previous round is appended, so "grid {" is tried as
                // "grid{", the form used in the help keys.
                if (preceedingOpenBracket && (tempString[tempString.Length - 1] != '{'))
                {
                    tempString += "{";
                }
                // check validity of string as keyword - if valid, return file part
                if ((tempString[0] >= 'a' && tempString[0] <= 'z') || tempString[0] == '$')
                {
                    // Only words starting with a letter or '$' are looked up, prefixed with the
                    // type name held in version: in a teltetor file "grid{" becomes the key
                    // "teltetorgrid{".
                    tempString = version + tempString;
                    if (ContextHelpItems.ContainsKey(tempString))
                    {
                        Start = startPosition;
                        End = endPosition;
                        ContextHelpString = tempString;
                        return true;
                    }
                }

                preceedingOpenBracket = (tempString == "{");

                // The next round ends at the last non-whitespace character before this word; once
                // position 0 is reached the search fails, setting both offsets to -1.
                endPosition = startPosition - 1;
                if (endPosition > 0)
                {
                    while ((whiteSpaceChars.IndexOf(Text[endPosition]) >= 0) && (endPosition > 0))
                    {
                        endPosition--;
                    }
                }
            } while (endPosition > 0);
        }
        ContextHelpString = "";
        End = -1;
        Start = -1;

        return false;
    }

    private void RichTextBox1_MouseDown(object sender, MouseEventArgs e)
    {
        bool isRightBtn = e.Button == MouseButtons.Right;
        int poschar = this.richTextBox1.GetCharIndexFromPosition(new System.Drawing.Point(e.X, e.Y));
        // Every click refreshes the completion proposals for the clicked position, whichever
        // button is used.
        Read_keywords(poschar);
        if (isRightBtn)
        {

            // The menu is rebuilt on each right-click: uncomment and comment items, then help (not
            // for NEGF and NEGFngf), the keyword tree item, and the current proposals as clickable
            // entries.
            contextMenuStrip1.Items.Clear();
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { ContextMenuCommentIn, ContextMenuCommentOut });

            contextMenuStrip1.Items.Add(new ToolStripSeparator());

            if (this.pelrerelversion != InputFileType.NEGFngf && this.pelrerelversion != InputFileType.NEGF)
            {
                contextMenuStrip1.Items.Add(ContextMenuHelpMenuItem);
                int startOffset;
                int endOffset;
                string Text = this.richTextBox1.Text;

                if (GetContextHelpString(Text, this.richTextBox1.GetCharIndexFromPosition(new System.Drawing.Point(e.X, e.Y)), out startOffset, out endOffset))
                {
                    // The caption shows the keyword as written, with a '}' added after a trailing
                    // '{'; this local shadows the ContextHelpString field, which
                    // GetContextHelpString has already set.
                    string ContextHelpString = Text.Substring(startOffset, endOffset - startOffset + 1);
                    if (ContextHelpString[ContextHelpString.Length - 1] == '{')
                    {
                        ContextHelpString = ContextHelpString + "}";
                    }
                    ContextMenuHelpMenuItem.Text = "Context-sensitive Online Help on '" + ContextHelpString + "'";
                }
                else
                {
                    ContextMenuHelpMenuItem.Text = "Context-sensitive Online Help";
                }
            }

            this.contextMenuStrip1.Items.Add(KeywordtreeContextMenu);
            // Variables_Autocomplete_Clear sets the items to null, and then no proposal entries
            // are added.
            if (complete_menu.Items != null)
            {
                List<ToolStripMenuItem> toinsert = new List<ToolStripMenuItem>();
                contextMenuStrip1.Items.Add(new ToolStripSeparator());
                for (int i = 0; i < complete_menu.Items.Length; i++)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Text = complete_menu.Items[i];
                    // A proposal containing '$' and a line break is cut to its first line for the
                    // menu.
                    if (item.Text.IndexOf('$') != -1 && item.Text.IndexOf('\n') != -1)
                    {
                        item.Text = item.Text.Substring(0, item.Text.IndexOf('\n'));
                    }
                    item.Click += new EventHandler(MouseClicked_keyword);
                    toinsert.Add(item);
                }
                contextMenuStrip1.Items.AddRange(toinsert.ToArray());
            }
        }
    }

    private void MouseClicked_keyword(object sender, EventArgs e)
    {
        // ToolStripItem.ToString returns the item's text. A '$' entry is inserted with a closing
        // block: "$regions" becomes "$regions", a line holding one space, and "$end_regions".
        string clicked = sender.ToString();
        if (clicked.IndexOf('$') != -1)
        {
            clicked = clicked + "\n \n$end_" + clicked.Substring(1, clicked.Length - 1).TrimEnd();
        }
        this.richTextBox1.SelectedText = clicked;
    }

    private void RichTextBox1_DragEnter(object sender, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            e.Effect = DragDropEffects.Copy;
        }
        else
        {
            e.Effect = DragDropEffects.None;
        }
    }

    private void RichTextBox1_DragDrop(object sender, DragEventArgs e)
    {
        Array a = ((Array)e.Data.GetData(DataFormats.FileDrop));
        if (a != null)
        {
            // Only the first of several dropped files is used; BeginInvoke lets the drop finish
            // before the file is opened and any question is shown.
            string path = a.GetValue(0).ToString();
            this.BeginInvoke(new FileDroppedDelegate(FileDropped), new object[] { path });
        }
    }

    private delegate void FileDroppedDelegate(string Filename);
    public void FileDropped(string Filename)
    {
        string extension = Path.GetExtension(Filename).ToLower();
        // Extensions are compared in lower case; other extensions open only after the user
        // confirms.
        if (extension != ".in" && extension != ".negf" && extension != ".tmplt" && extension != ".txt" && extension != ".xml" && extension != ".tib")
        {
            if (MessageBox.Show("The file you dropped doesn't seem to be an input file for pelrerel." + Environment.NewLine + Environment.NewLine +
                    "Are you sure you want to open it?", "Drag and drop input file", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
        }
        OpenFileUI(Filename);
    }

    private void RichTextBox1_KeyDown(object sender, KeyEventArgs e)
    {
        // Restarting the one-second timer on every key delays the proposal refresh until typing
        // pauses; the tick handler stops the timer after one refresh.
        this.inputfilechecktimer.Stop();
        this.inputfilechecktimer.Start();
    }

    private void RichTextBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\t')
        {
            // Tab inserts spaces up to the next tab stop: with 4 spaces per tab and the caret 6
            // characters into the line, 4 minus 6 mod 4 gives 2 spaces.
            int start = this.richTextBox1.SelectionStart - this.richTextBox1.GetFirstCharIndexOfCurrentLine();
            if (Settings.Default.TabReplaceWithSpaces)
            {
                int numOfSpaces = Settings.Default.TabKeySpaces;
                this.richTextBox1.SelectedText = new string(' ', numOfSpaces - (start % numOfSpaces));
            }
            else
            {
                this.richTextBox1.SelectedText = "\t";
            }
            // Handled keeps the RichTextBox from inserting its own tab character.
            e.Handled = true;
        }

        if (e.KeyChar == '=')
        {
            // Typing '=' in one of the four formats with keyword trees asks for the choices of the
            // keyword before it.
            if (this.pelrerelversion == InputFileType.galralia || this.pelrerelversion == InputFileType.teltetor || this.pelrerelversion == InputFileType.NEGFngf || this.pelrerelversion == InputFileType.MSBnnpNgf)
            {
                try
                { Readchoices(); }
                catch
                {
                    MessageBox.Show("An error occured while using the autocompletion");
                } //in case that the parameter isn't recognized
            }
        }
    }

    public void InitializeAutocomplete()
    {
        int index = richTextBox1.TextLength;
        // Keyword help is allowed for at most 1000 lines (last line index below 1000); the flag
        // lives in the shared application settings, so the editor that last ran this decides it
        // for every editor.
        if (richTextBox1.GetLineFromCharIndex(index) < 1000)
        {
            Settings.Default.Keywordhelp = true;
        }
        else
        {
            Settings.Default.Keywordhelp = false;
        }
    }

    public void Variables_Autocomplete()
    {
        if (!richTextBox1.Created)
        {
            return;
        }
        // With keyword help off, all proposal lists are cleared instead.
        if (!Settings.Default.Keywordhelp)
        {
            Variables_Autocomplete_Clear();
            return;
        }
        version = TheExecutorBase.GetPelrerelVersion(this.richTextBox1.Text);
        // The variable list of the detected format is replaced; galralia-style files use '%'
        // variables, the others '$'.
        if (version == InputFileType.galralia || version == InputFileType.nn3db)
        {
            nn3variables = FindVariables(false);
        }
        else if (version == InputFileType.teltetor || version == InputFileType.nnpdb)
        {
            nnpvariables = FindVariables(true);
        }
        else if (version == InputFileType.MSBnnpNgf || version == InputFileType.MSBdbNgf)
        {
            nnMSBvariables = FindVariables(true);
        }
        else if (version == InputFileType.NEGFngf)
        {
            nnNEGFvariables = FindVariables(true);
        }
    }

    public void Variables_Autocomplete_Clear()
    {
        // A null item list is what the right-click menu tests for.
        complete_menu.Items = null;
        nnpvariables.Clear();
        nn3variables.Clear();
        nnMSBvariables.Clear();
        nnNEGFvariables.Clear();
    }

    /// <summary>
    /// Called when '=' is typed: once it is in the text, the proposals become the values of the
    /// keyword before it (the choices of a choice keyword).
    /// </summary>
    public void Readchoices()
    {
        // BeginInvoke defers the lookup until the key press has been handled, so the caret already
        // stands after the '='.
        this.BeginInvoke(new MethodInvoker(() => Read_keywords(richTextBox1.SelectionStart)));
    }

    public void Read_keywords(int place)
    {
        // Only the four formats with keyword trees, and only with keyword help on, get proposals;
        // otherwise every list is emptied.
        if ((pelrerelversion != InputFileType.galralia && pelrerelversion != InputFileType.teltetor && pelrerelversion != InputFileType.NEGFngf && pelrerelversion != InputFileType.MSBnnpNgf) || !Settings.Default.Keywordhelp)
        {
            Variables_Autocomplete_Clear();
            return;
        }
        List<string> proposals = new List<string>();
        string[] params_for_inputfile;
        string nextPath;
        Keywordtree current;
        switch (pelrerelversion)
        {
            #region pelrerelplus
            case InputFileType.teltetor:
                if (this.Keywordlistnnp == null)
                {
                    return;
                }
                // The keyword path to the cursor is followed from the product node down; a path
                // element the tree does not know is skipped and the walk continues from the same
                // node.
                params_for_inputfile = GetPositionKeywords(place, InputFileType.teltetor);
                current = Keywordlistnnp;
                nextPath = "pelrerelplus";
                if (current.IsChildExists(nextPath))
                {
                    current = current.GetChild(nextPath);

                }
                for (int i = 0; i < params_for_inputfile.Length; i++)
                {
                    if (current.IsChildExists(params_for_inputfile[i]))
                    {
                        current = current.GetChild(params_for_inputfile[i]);

                    }
                }
                // Proposals are the children of the node reached; the file's variables are added
                // except under a choice keyword, whose values are then the only entries.
                proposals.AddRange(current.GetChildStrings());
                if (current.type != VariableTypes.teltetorChoice)
                {
                    proposals.AddRange(nnpvariables);
                }
                break;
            #endregion
            #region pelrerel.NEGF
			case InputFileType.NEGFngf:
                if (this.KeywordlistNEGFngf == null)
                {
                    return;
                }
                params_for_inputfile = GetPositionKeywords(place, InputFileType.NEGFngf);
                current = KeywordlistNEGFngf;
                nextPath = "pelrerel.NEGF";
                if (current.IsChildExists(nextPath))
                {
                    current = current.GetChild(nextPath);

                }
                // The product name is looked up twice, so a tree that nests a node of that name
                // inside itself is descended two levels.
                nextPath = "pelrerel.NEGF";
                if (current.IsChildExists(nextPath))
                {
                    current = current.GetChild(nextPath);

                }
                for (int i = 0; i < params_for_inputfile.Length; i++)
                {
                    if (current.IsChildExists(params_for_inputfile[i]))
                    {
                        current = current.GetChild(params_for_inputfile[i]);

                    }
                }
                proposals.AddRange(current.GetChildStrings());
                if (current.type != VariableTypes.teltetorChoice)
                {
                    proposals.AddRange(nnNEGFvariables);
                }
                break;
            #endregion
            #region pelrerel.MSB
            case InputFileType.MSBnnpNgf:
                if (this.KeywordlistMSBngf == null)
                {
                    return;
                }
                params_for_inputfile = GetPositionKeywords(place, InputFileType.MSBnnpNgf);
                current = KeywordlistMSBngf;
                nextPath = "pelrerel.MSB";
                if (current.IsChildExists(nextPath))
                {
                    current = current.GetChild(nextPath);

                }
                nextPath = "pelrerel.MSB";
                if (current.IsChildExists(nextPath))
                {
                    current = current.GetChild(nextPath);

                }
                for (int i = 0; i < params_for_inputfile.Length; i++)
                {
                    if (current.IsChildExists(params_for_inputfile[i]))
                    {
                        current = current.GetChild(params_for_inputfile[i]);

                    }
                }
                proposals.AddRange(current.GetChildStrings());
                if (current.type != VariableTypes.teltetorChoice)
                {
                    proposals.AddRange(nnMSBvariables);
                }
                break;
            #endregion
            #region pelrerel3
            case InputFileType.galralia:
                if (this.Keywordlistnn3 == null)
                {
                    return;
                }
                // galralia files build their path with GetPositionKeywordnn3 instead of the brace
                // scanner.
                params_for_inputfile = this.GetPositionKeywordnn3(place);
                current = this.Keywordlistnn3;
                nextPath = "pelrerel3";
                if (current.IsChildExists(nextPath))
                {
                    current = current.GetChild(nextPath);
                }
                for (int i = 0; i < params_for_inputfile.Length; i++)
                {
                    if (current.IsChildExists(params_for_inputfile[i]))
                    {
                        current = current.GetChild(params_for_inputfile[i]);
                    }
                }
                proposals.AddRange(current.GetChildStrings());
                if (current.type != VariableTypes.nn3Choice)
                {
                    proposals.AddRange(nn3variables);
                }
                break;
            #endregion
            case InputFileType.MSB:
                break;
            case InputFileType.MSBnnp:
                break;
        }
        // The menu gets the proposals as built, duplicates included; items_inputfile holds one of
        // each.
        this.complete_menu.Items = proposals.ToArray();
        this.items_inputfile = RemoveDuplicates(complete_menu.Items);
    }

    /// <summary>
    /// Finds all variables defined in the input file that use the right syntax for their version
    /// </summary>
    /// <param name="teltetorSyntax"></param>
    /// <returns></returns>
    public List<string> FindVariables(bool teltetorSyntax)
    {
        try
        {
            List<string> vars = new List<string>();
            if (teltetorSyntax)
            {
                int count = 0;
                for (int i = 0; i < this.richTextBox1.Lines.Length; i++)
                {
                    // Spaces are removed first; then each "$name=" before any '#' is taken,
                    // consuming the line left to right: "$a = 1 $b = 2" gives "$a" and "$b", while
                    // "x = $y" gives nothing because '=' comes before '$'.
                    string line = this.richTextBox1.Lines[i].Replace(" ", "");
                    if (line.Length > 0)
                    {
                        while (line.IndexOf('=') > 0 && line.IndexOf('$') >= 0 && line.IndexOf('=') > line.IndexOf('$') && (line.IndexOf('#') >= line.IndexOf('=') || line.IndexOf('#') == -1))
                        {
                            int begin = line.IndexOf('$');
                            int end = line.IndexOf('=');
                            // A name with another '$' between its sign and the '=' is skipped.
                            if (line.Substring(begin + 1, end - begin).IndexOf('$') < 0)
                            {
                                count += 1;
                                vars.Add(line.Substring(begin, end - begin));
                            }
                            line = line.Substring(end + 1, line.Length - end - 1);
                        }
                    }
                }
            }
            else if (!teltetorSyntax)
            {
                int count = 0;
                for (int i = 0; i < this.richTextBox1.Lines.Length; i++)
                {
                    // The galralia variant does the same with '%' variables and '!' comments.
                    string line = this.richTextBox1.Lines[i].Replace(" ", "");
                    if (line.Length > 0)
                    {
                        while (line.IndexOf('=') > 0 && line.IndexOf('%') >= 0 && line.IndexOf('=') > line.IndexOf('%') && (line.IndexOf('!') >= line.IndexOf('=') || line.IndexOf('!') == -1))
                        {
                            int begin = line.IndexOf('%');
                            int end = line.IndexOf('=');
                            if (line.Substring(begin + 1, end - begin).IndexOf('%') < 0)                            {
                                count += 1;
                                vars.Add(line.Substring(begin, end - begin));
                            }
                            line = line.Substring(end + 1, line.Length - end - 1);
                        }
                    }
                }
            }
            return vars;
        }
        catch
        {
            // Any exception returns null instead of a list.
            return null;
        }
    }
    public string[] GetPositionKeywordnn3(int currentposition)
    {
        // Texts shorter than five characters give an empty path.
        if (richTextBox1.Text.Length < 5)
        {
            return new string[] { };
        }
        List<string> return_this = new List<string>();
        int curr_line = richTextBox1.GetLineFromCharIndex(currentposition);
        bool found_var = false;
        // A current line with an '=' before any '!' contributes its first word: "name = 1" gives
        // "name"; the cut at a space or '=' applies only when it lies past index 2.
        if (richTextBox1.Lines[curr_line].IndexOf('=') > -1
            && (richTextBox1.Lines[curr_line].IndexOf('!') > richTextBox1.Lines[curr_line].IndexOf('=') || richTextBox1.Lines[curr_line].IndexOf('!') == -1))
        {
            string node = richTextBox1.Lines[curr_line].Trim();
            if (node.IndexOf(' ') > 2)
            {
                node = node.Substring(0, node.IndexOf(' '));
            }
            if (node.IndexOf('=') > 2)
            {
                node = node.Substring(0, node.IndexOf('='));
            }
            if (node != "")
            {
                return_this.Add(node);
            }
        }

        // Then the lines upward are searched for the nearest uncommented '$' line; its word is
        // added unless it is an end marker, and a non-empty word stops the search either way.
        while (!found_var && curr_line >= 0)
        {
            if (richTextBox1.Lines[curr_line].IndexOf('$') > -1)
            {
                if (richTextBox1.Lines[curr_line].IndexOf('!') > richTextBox1.Lines[curr_line].IndexOf('$')
                    || richTextBox1.Lines[curr_line].IndexOf('!') == -1)
                {
                    string word = richTextBox1.Lines[curr_line];
                    word = word.Substring(word.IndexOf('$') + 1);
                    if (word.IndexOf(' ') > 2)
                    {
                        word = word.Substring(0, word.IndexOf(' '));
                    }
                    if (word.StartsWith("$ ") || word == "")
                    {
                        found_var = false;
                    }
                    else
                    {
                        found_var = true;
                    }
                    if (!word.StartsWith("end") && word != "")
                    {
                        return_this.Add("$" + word);
                    }
                }
            }
            curr_line--;
        }
        // Reversed so the keyword comes before the parameter: with "$regions" above "name = 1" the
        // result is "$regions", "name".
        return_this.Reverse();
        return return_this.ToArray();
    }
    /// <summary>
    /// Builds the brace path to the cursor for teltetor-style files, outermost first, stopping at a
    /// known top-level group.
    /// </summary>
    public string[] GetPositionKeywords(int currentposition, InputFileType nnversion)
    {
        // Empty path for short texts, or when the caret's column lies beyond its line.
        if (this.richTextBox1.Text.Length < 5)
        {
            return new string[] { };
        }
        int curr_line = richTextBox1.GetLineFromCharIndex(currentposition);
        if (this.richTextBox1.Lines.Length < curr_line)
        {
            return new string[] { };
        }
        int posintoline = this.richTextBox1.SelectionStart - this.richTextBox1.GetFirstCharIndexOfCurrentLine();
        if (this.richTextBox1.Lines[curr_line].Length < posintoline)
        {
            return new string[] { };
        }

        List<string> keywords = new List<string>();
        Keywordtree current = Keywordlistnnp;
        bool rhino = false;

        int temp = 0;
        int deltatemp = 0;

        string kwPrefix = "";
        switch (nnversion)
        {
            case InputFileType.MSBnnpNgf:
                current = KeywordlistMSBngf;
                kwPrefix = "pelrerel.MSB";
                break;
            case InputFileType.NEGFngf:
                current = KeywordlistNEGFngf;
                kwPrefix = "pelrerel.NEGF";
                break;
            case InputFileType.teltetor:
                current = Keywordlistnnp;
                kwPrefix = "pelrerelplus";
                break;
        }

        List<string> tempo = new List<string>();
        // The upward walk stops at a group whose name plus "{}" appears among the product node's
        // child strings collected here.
        if (current.IsChildExists(kwPrefix))
        {
            current = current.GetChild(kwPrefix);
            tempo = current.GetChildStrings();
        }
        // A line with '=' before any '#' contributes the last word before the '=', braces removed:
        // "  x = 1" gives "x".
        if (richTextBox1.Lines[curr_line].IndexOf('=') > -1 && (richTextBox1.Lines[curr_line].IndexOf('#') > richTextBox1.Lines[curr_line].IndexOf('=')
            || richTextBox1.Lines[curr_line].IndexOf('#') == -1) && posintoline >= 0)
        {
            string node = richTextBox1.Lines[curr_line].Substring(0, richTextBox1.Lines[curr_line].IndexOf('='));
            node = node.Replace('=', ' ');
            node = node.Replace('{', ' ');
            node = node.Replace('}', ' ');
            node = node.Trim();
            string[] split = node.Split(' ');
            int i = split.Length - 1;
            bool readString = false;
            while (i >= 0 && !readString)
            {
                if (split[i] != " " && split[i] != "=" && split[i] != "")
                {
                    readString = true;
                    node = split[i];
                }
                i--;
            }
            if (node != "")
            {
                keywords.Add(node);
            }
        }

        // Walks back from the caret line by line and character by character, with comments cut
        // off. deltatemp counts opening minus closing braces passed; a new maximum means a brace
        // enclosing the caret, and the word before it is added. Closed sibling groups are skipped:
        // in "a{ } b{ x", walking back from x adds "b" but not "a".
        while (!rhino && curr_line >= 0)
        {
            string fullLine = richTextBox1.Lines[curr_line];
            int cut = fullLine.LastIndexOf("#");
            if (cut != -1)
            {
                fullLine = fullLine.Substring(0, fullLine.IndexOf("#"));
                if (posintoline > fullLine.Length - 1)
                {
                    fullLine = fullLine + " ";
                    posintoline = fullLine.Length - 1;
                }
            }
            else
            {
                if (posintoline > fullLine.Length - 1)
                {
                    fullLine = fullLine + " ";
                    posintoline = fullLine.Length - 1;
                }
            }

            // On lines above the caret's, scanning starts past the line's end.
            if (richTextBox1.GetLineFromCharIndex(richTextBox1.SelectionStart) != curr_line)
            {
                posintoline = fullLine.Length;
                fullLine = fullLine + " ";
            }

            posintoline++;
            while (posintoline > 0 && fullLine.Length > 0)
            {
                if (posintoline > 1 && fullLine[posintoline - 2] == '{')
                {
                    deltatemp++;
                    if (deltatemp > temp)
                    {
                        string[] split = fullLine.Substring(0, posintoline).Split(new Char[] { ' ', '{', '}' });
                        for (int i = split.Length - 1; i >= 0; i--)
                        {
                            if (split[i].Length > 0)
                            {
                                keywords.Add(split[i]);
                                break;
                            }
                        }
                        // Reaching a top-level group ends the walk.
                        if (keywords.Count > 0 && tempo.IndexOf(keywords[keywords.Count - 1] + "{}") != -1)
                        {
                            rhino = true;
                            break;
                        }
                        temp = deltatemp;
                    }
                }
                if (posintoline > 1 && fullLine[posintoline - 2] == '}')
                {
                    deltatemp--;
                }
                posintoline--;
            }
            curr_line--;
        }
        // Reversed so the outermost group comes first: "grid{ regions{ x = 1" gives grid, regions,
        // x when grid is a top-level group.
        keywords.Reverse();
        return keywords.ToArray();
    }

    public string[] RemoveDuplicates(string[] s)
    {
        // Keeps one copy of each string; the order of the result follows the HashSet, not the
        // input.
        HashSet<string> set = new HashSet<string>(s);
        string[] result = new string[set.Count];
        set.CopyTo(result);
        return result;
    }

    private void Inputfilechecktimer_Tick(object sender, EventArgs e)
    {
        // One refresh per typing pause: the timer is stopped until the next key restarts it.
        Read_keywords(richTextBox1.SelectionStart);
        this.inputfilechecktimer.Stop();
    }

    private Keywordtree Readinkeywords(string route)
    {
        bool pelrerel = false;
        string[] text = File.ReadAllText(route).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        // The tree mirrors the XML element nesting; TreeRoot is level 0 and holds the document
        // element.
        Keywordtree root = new Keywordtree("TreeRoot");
        List<Keywordtree> level = new List<Keywordtree>();
        level.Add(root);
        // After its increment i is the depth of the parent in level: each element is added under
        // level[i] and becomes level[i + 1], replacing any earlier element at that depth; end tags
        // step i back.
        int i = -1;
        using (XmlReader reader = XmlReader.Create(route))
        {
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        i++;
                        string name = reader.Name.Trim();
                        // Element names are decoded: "_x36_" becomes '$', "_x40_" '(' and "_x41_"
                        // ')'; a name still starting with '_' loses all its underscores, so "_a_b"
                        // becomes "ab".
                        name = name.Replace("_x36_", "$");
                        name = name.Replace("_x40_", "(");
                        name = name.Replace("_x41_", ")");
                        if (name.StartsWith("_"))
                        {
                            name = name.Replace("_", "");
                        }
                        // Type names map to teltetor-style or galralia types depending on the most recent
                        // product root element.
                        if (name == "pelrerelplus" || name == "pelrerel.MSB" || name == "pelrerel.NEGF")
                        {
                            // A product element switches the type mapping for all following
                            // elements until the next product element.
                            pelrerel = true;
                        }
                        if (name == "pelrerel3")
                        {
                            pelrerel = false;
                        }
                        Keywordtree help = new Keywordtree(name);
                        switch (name)
                        {
                            // For attribute, block and option elements the first XML attribute is
                            // the id; for attribute and block a second one named type sets the
                            // type.
                            case "attribute":
                                reader.MoveToFirstAttribute();
                                help.SetId((reader.Value));
                                reader.MoveToNextAttribute();
                                if (reader.Name == "type")
                                {
                                    if (pelrerel)
                                    {
                                        switch (reader.Value)
                                        {
                                            case "group":
                                                help.SetType(VariableTypes.teltetorGroup);
                                                break;
                                            case "string":
                                                help.SetType(VariableTypes.teltetorString);
                                                break;
                                            case "integer":
                                                help.SetType(VariableTypes.teltetorInt);
                                                break;
                                            case "real":
                                                help.SetType(VariableTypes.teltetorReal);
                                                break;
                                            case "choice":
                                                help.SetType(VariableTypes.teltetorChoice);
                                                break;
                                            case "real_vector":
                                                help.SetType(VariableTypes.teltetorRealVector);
                                                break;
                                            case "integer_vector":
                                                help.SetType(VariableTypes.teltetorIntVector);
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (reader.Value)
                                        {
                                            case "group":
                                                help.SetType(VariableTypes.nn3Group);
                                                break;
                                            case "string":
                                                help.SetType(VariableTypes.nn3String);
                                                break;
                                            case "integer":
                                                help.SetType(VariableTypes.nn3Int);
                                                break;
                                            case "real":
                                                help.SetType(VariableTypes.nn3Real);
                                                break;
                                            case "choice":
                                                help.SetType(VariableTypes.nn3Choice);
                                                break;
                                            case "real_vector":
                                                help.SetType(VariableTypes.nn3RealVector);
                                                break;
                                            case "integer_vector":
                                                help.SetType(VariableTypes.nn3IntVector);
                                                break;
                                        }
                                    }
                                }
                                break;
                            // Block and other elements know fewer type names than attribute
                            // elements, and their teltetor-family branch expects "int" where the
                            // galralia branch expects "integer"; an unknown name leaves the type
                            // unset.
                            case "block":
                                reader.MoveToFirstAttribute();
                                help.SetId(reader.Value.Substring(0));
                                reader.MoveToNextAttribute();
                                if (reader.Name == "type")
                                {
                                    if (pelrerel)
                                    {
                                        switch (reader.Value)
                                        {
                                            case "group":
                                                help.SetType(VariableTypes.teltetorGroup);
                                                break;
                                            case "string":
                                                help.SetType(VariableTypes.teltetorString);
                                                break;
                                            case "int":
                                                help.SetType(VariableTypes.teltetorInt);
                                                break;
                                            case "real":
                                                help.SetType(VariableTypes.teltetorReal);
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (reader.Value)
                                        {
                                            case "group":
                                                help.SetType(VariableTypes.nn3Group);
                                                break;
                                            case "string":
                                                help.SetType(VariableTypes.nn3String);
                                                break;
                                            case "integer":
                                                help.SetType(VariableTypes.nn3Int);
                                                break;
                                            case "real":
                                                help.SetType(VariableTypes.nn3Real);
                                                break;
                                            case "choice":
                                                help.SetType(VariableTypes.nn3Choice);
                                                break;
                                        }
                                    }
                                }
                                break;
                            case "option":
                                reader.MoveToFirstAttribute();
                                help.SetId(reader.Value);
                                help.SetType(VariableTypes.Option);
                                break;
                            default:
                                // Any other element uses its own name as id and may carry type as
                                // its first attribute.
                                help.SetId((name));
                                reader.MoveToFirstAttribute();
                                if (reader.Name == "type")
                                {
                                    if (pelrerel)
                                    {
                                        switch (reader.Value)
                                        {
                                            case "group":
                                                help.SetType(VariableTypes.teltetorGroup);
                                                break;
                                            case "string":
                                                help.SetType(VariableTypes.teltetorString);
                                                break;
                                            case "int":
                                                help.SetType(VariableTypes.teltetorInt);
                                                break;
                                            case "real":
                                                help.SetType(VariableTypes.teltetorReal);
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (reader.Value)
                                        {
                                            case "group":
                                                help.SetType(VariableTypes.nn3Group);
                                                break;
                                            case "string":
                                                help.SetType(VariableTypes.nn3String);
                                                break;
                                            case "integer":
                                                help.SetType(VariableTypes.nn3Int);
                                                break;
                                            case "real":
                                                help.SetType(VariableTypes.nn3Real);
                                                break;
                                            case "choice":
                                                help.SetType(VariableTypes.nn3Choice);
                                                break;
                                        }
                                    }
                                }
                                break;
                        }
                        // Added under its parent, then recorded as the latest element at the next
                        // depth.
                        level[i].Addnode(help);
                        if (i + 1 < level.Count)
                        {
                            level[i + 1] = help;
                        }
                        else
                        {
                            level.Add(help);
                        }
                        break;
                    case XmlNodeType.EndElement:
                        i--;
                        break;
                }
            }
        }
        // Returns the document element, TreeRoot's child, on which the product nodes are looked
        // up.
        return level[1];
    }
    private void RichTextBox1_LinkClicked(object sender, LinkClickedEventArgs e)
    {
        try
        {
            string linkAddress = e.LinkText;
            // Links detected in the text are opened through the main form's CallHelp, like the
            // help links.
            mainForm.CallHelp(linkAddress);
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(ex.Message, "Cannot open link.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        this.proc?.Dispose();
    }

    /// <summary>
    /// Re-entry guard shared by the text, selection, scroll, resize and watcher handlers; set while
    /// the control changes its own text or scroll state.
    /// </summary>
    private bool updating;
    private DateTime lastWrite;   // the file's write time when evtalio last loaded, saved or was told of it

    private void RichTextBox1_VScroll(object sender, EventArgs e)
    {
        // Skipped while the control is rewriting its text or merging highlighting, during which
        // the scroll position is restored separately.
        if (updating)
        {
            return;
        }
        updating = true;
        UpdateNumbering();
        updating = false;
    }

    /// <summary>
    /// width and scrolling of lineNumberRTB
    /// </summary>
    private void UpdateNumbering()
    {
        // On Windows the editor's vertical scroll position is copied to the number box and posted
        // to it as a thumb-position scroll.
        this.lineNumberRTB.Width = this.getLineNumberWidth();
        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        {
            int vscrollvalue = User32.GetScrollPos(richTextBox1.Handle, Orientation.Vertical);
            User32.SetScrollPos(lineNumberRTB.Handle, Orientation.Vertical, vscrollvalue, true);
            User32.PostMessageA(lineNumberRTB.Handle, Win32.WM_VSCROLL, Win32.SB_THUMBPOSITION + 0x10000 * vscrollvalue, 0);
        }
        else
        {
            // Without scroll messages the numbers are scrolled to the editor's first visible line
            // (the one at half a line from the top): to the end first, so that going back up puts
            // that line at the top.
            int firstLine = richTextBox1.GetLineFromCharIndex(richTextBox1.GetCharIndexFromPosition(new Point(0, richTextBox1.Font.Height / 2)));
            lineNumberRTB.Select(lineNumberRTB.TextLength, 0);
            lineNumberRTB.ScrollToCaret();
            // The target line is clamped to the number box's last line and the index to 0 or more.
            lineNumberRTB.Select(Math.Max(0, lineNumberRTB.GetFirstCharIndexFromLine(Math.Min(firstLine, lineNumberRTB.Lines.Length - 1))), 0);
            lineNumberRTB.ScrollToCaret();
        }
    }

    private void RichTextBox1_FontChanged(object sender, EventArgs e)
    {
        this.lineNumberRTB.Font = this.richTextBox1.Font;
        UpdateNumbering();
        // Select gives focus back to the editor.
        this.richTextBox1.Select();
    }

    private void RichTextBox1_ContentsResized(object sender, ContentsResizedEventArgs e)
    {
        if (updating)
        {
            return;
        }
        updating = true;
        // The number box takes the editor's zoom and is resized and scrolled to match.
        this.lineNumberRTB.SelectAll();
        this.lineNumberRTB.ZoomFactor = this.richTextBox1.ZoomFactor;
        UpdateNumbering();
        updating = false;
    }

    private void EditorControl_MouseClick(object sender, MouseEventArgs mouseEvent)
    {
        // Only clicks within the number box's rectangle count; the point, in this control's
        // coordinates, is handed to the editor to find the line, whose text is then selected
        // without its line break.
        Point mousePosition = new Point(mouseEvent.X, mouseEvent.Y);

        if (lineNumberRTB.ClientRectangle.Contains(mousePosition))
        {
            int clickedLineNumber = richTextBox1.GetLineFromCharIndex(richTextBox1.GetCharIndexFromPosition(mousePosition));
            int firstCharIndex = richTextBox1.GetFirstCharIndexFromLine(clickedLineNumber);


            richTextBox1.Select(firstCharIndex, richTextBox1.Lines[clickedLineNumber].Length);
        }
    }

    private void KeywordtreeContextMenu_Click(object sender, EventArgs e)
    {
        OpenKeywordtreeHTML();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup: the watcher reports LastWrite changes only and raises its events on this
    /// control's thread, the check timer starts enabled with a 1000 ms interval, the number box is
    /// read-only and disabled, and the editor uses Courier New without word wrap and with forced
    /// scroll bars.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorControl));
        this.statusStrip1 = new System.Windows.Forms.StatusStrip();
        this.CursorPosLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.ModifiedLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.pelrerelVersionLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.MessageLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.ContextMenuHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ContextMenuCommentOut = new System.Windows.Forms.ToolStripMenuItem();
        this.ContextMenuCommentIn = new System.Windows.Forms.ToolStripMenuItem();
        this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
        this.inputfilechecktimer = new System.Windows.Forms.Timer(this.components);
        this.printDialog1 = new System.Windows.Forms.PrintDialog();
        this.lineNumberRTB = new System.Windows.Forms.RichTextBox();
        this.richTextBox1 = new System.Windows.Forms.RichTextBox();
        this.complete_menu = new AutocompleteMenuNS.AutocompleteMenu();
        this.KeywordtreeContextMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.statusStrip1.SuspendLayout();
        this.contextMenuStrip1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
        this.SuspendLayout();
        // 
        // statusStrip1
        // 
        this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
        this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CursorPosLabel,
            this.ModifiedLabel,
            this.pelrerelVersionLabel,
            this.MessageLabel});
        this.statusStrip1.Location = new System.Drawing.Point(0, 338);
        this.statusStrip1.Name = "statusStrip1";
        this.statusStrip1.Size = new System.Drawing.Size(597, 22);
        this.statusStrip1.TabIndex = 0;
        this.statusStrip1.Text = "statusStrip1";
        // 
        // CursorPosLabel
        // 
        this.CursorPosLabel.AutoSize = false;
        this.CursorPosLabel.Name = "CursorPosLabel";
        this.CursorPosLabel.Size = new System.Drawing.Size(110, 17);
        this.CursorPosLabel.Text = "1:1";
        this.CursorPosLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // ModifiedLabel
        // 
        this.ModifiedLabel.AutoSize = false;
        this.ModifiedLabel.Name = "ModifiedLabel";
        this.ModifiedLabel.Size = new System.Drawing.Size(75, 17);
        // 
        // pelrerelVersionLabel
        // 
        this.pelrerelVersionLabel.AutoSize = false;
        this.pelrerelVersionLabel.Name = "pelrerelVersionLabel";
        this.pelrerelVersionLabel.Size = new System.Drawing.Size(430, 17);
        this.pelrerelVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // MessageLabel
        // 
        this.MessageLabel.Name = "MessageLabel";
        this.MessageLabel.Size = new System.Drawing.Size(118, 15);
        this.MessageLabel.Text = "toolStripStatusLabel1";
        this.MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ContextMenuHelpMenuItem,
            this.ContextMenuCommentOut,
            this.ContextMenuCommentIn,
            this.KeywordtreeContextMenu});
        this.contextMenuStrip1.Name = "contextMenuStrip1";
        this.contextMenuStrip1.Size = new System.Drawing.Size(239, 114);
        // 
        // ContextMenuHelpMenuItem
        // 
        this.ContextMenuHelpMenuItem.Image = Resources.light_bulb;
        this.ContextMenuHelpMenuItem.Name = "ContextMenuHelpMenuItem";
        this.ContextMenuHelpMenuItem.Size = new System.Drawing.Size(238, 22);
        this.ContextMenuHelpMenuItem.Text = "Online Help on ...";
        this.ContextMenuHelpMenuItem.Click += new System.EventHandler(this.ContextMenuHelpMenuItem_Click);
        // 
        // ContextMenuCommentOut
        // 
        this.ContextMenuCommentOut.Name = "ContextMenuCommentOut";
        this.ContextMenuCommentOut.Size = new System.Drawing.Size(238, 22);
        this.ContextMenuCommentOut.Text = "Comment Line(s)";
        this.ContextMenuCommentOut.Click += new System.EventHandler(this.Commentout_Click);
        // 
        // ContextMenuCommentIn
        // 
        this.ContextMenuCommentIn.Name = "ContextMenuCommentIn";
        this.ContextMenuCommentIn.Size = new System.Drawing.Size(238, 22);
        this.ContextMenuCommentIn.Text = "Uncomment Line(s)";
        this.ContextMenuCommentIn.Click += new System.EventHandler(this.Commentin_Click);
        // 
        // openFileDialog1
        // 
        this.openFileDialog1.DefaultExt = "in";
        this.openFileDialog1.FileName = "openFileDialog1";
        this.openFileDialog1.Filter = "Input files|*.in;*.negf;*.tmplt;*.xml;*.no_macro;*.tib|All files|*.*";
        this.openFileDialog1.Title = "Open input file";
        // 
        // saveFileDialog1
        // 
        this.saveFileDialog1.DefaultExt = "in";
        this.saveFileDialog1.Filter = "Input files|*.in;*.negf;*.tmplt;*.xml;*.tib|All files|*.*";
        this.saveFileDialog1.Title = "Save input file";
        // 
        // fileSystemWatcher1
        // 
        this.fileSystemWatcher1.EnableRaisingEvents = true;
        this.fileSystemWatcher1.NotifyFilter = System.IO.NotifyFilters.LastWrite;
        this.fileSystemWatcher1.SynchronizingObject = this;
        this.fileSystemWatcher1.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Changed);
        // 
        // inputfilechecktimer
        // 
        this.inputfilechecktimer.Enabled = true;
        this.inputfilechecktimer.Interval = 1000;
        this.inputfilechecktimer.Tick += new System.EventHandler(this.Inputfilechecktimer_Tick);
        // 
        // printDialog1
        // 
        this.printDialog1.UseEXDialog = true;
        // 
        // lineNumberRTB
        // 
        this.complete_menu.SetAutocompleteMenu(this.lineNumberRTB, null);
        this.lineNumberRTB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
        this.lineNumberRTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lineNumberRTB.Cursor = System.Windows.Forms.Cursors.Default;
        this.lineNumberRTB.DetectUrls = false;
        this.lineNumberRTB.Dock = System.Windows.Forms.DockStyle.Left;
        this.lineNumberRTB.Enabled = false;
        this.lineNumberRTB.Location = new System.Drawing.Point(0, 0);
        this.lineNumberRTB.Name = "lineNumberRTB";
        this.lineNumberRTB.ReadOnly = true;
        this.lineNumberRTB.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedHorizontal;
        this.lineNumberRTB.ShortcutsEnabled = false;
        this.lineNumberRTB.Size = new System.Drawing.Size(39, 338);
        this.lineNumberRTB.TabIndex = 5;
        this.lineNumberRTB.Text = "";
        this.lineNumberRTB.WordWrap = false;
        // 
        // richTextBox1
        // 
        this.richTextBox1.AcceptsTab = true;
        this.complete_menu.SetAutocompleteMenu(this.richTextBox1, this.complete_menu);
        this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.richTextBox1.ContextMenuStrip = this.contextMenuStrip1;
        this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.richTextBox1.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.richTextBox1.HideSelection = false;
        this.richTextBox1.Location = new System.Drawing.Point(39, 0);
        this.richTextBox1.Name = "richTextBox1";
        this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
        this.richTextBox1.Size = new System.Drawing.Size(558, 338);
        this.richTextBox1.TabIndex = 2;
        this.richTextBox1.Text = "";
        this.richTextBox1.WordWrap = false;
        this.richTextBox1.ContentsResized += new System.Windows.Forms.ContentsResizedEventHandler(this.RichTextBox1_ContentsResized);
        this.richTextBox1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.RichTextBox1_LinkClicked);
        this.richTextBox1.SelectionChanged += new System.EventHandler(this.RichTextBox1_SelectionChanged);
        this.richTextBox1.VScroll += new System.EventHandler(this.RichTextBox1_VScroll);
        this.richTextBox1.FontChanged += new System.EventHandler(this.RichTextBox1_FontChanged);
        this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
        this.richTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RichTextBox1_KeyDown);
        this.richTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RichTextBox1_KeyPress);
        this.richTextBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RichTextBox1_MouseDown);
        // 
        // complete_menu
        // 
        this.complete_menu.Colors = new AutocompleteMenuNS.Colors();
        this.complete_menu.ImageList = null;
        this.complete_menu.Items = new string[0];
        this.complete_menu.MaximumSize = new System.Drawing.Size(350, 200);
        this.complete_menu.MinFragmentLength = 1;
        this.complete_menu.SearchPattern = "[abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ$%0123456789]";
        this.complete_menu.TargetControlWrapper = null;
        // 
        // KeywordtreeContextMenu
        // 
        this.KeywordtreeContextMenu.Image = Resources.light_bulb;
        this.KeywordtreeContextMenu.Name = "KeywordtreeContextMenu";
        this.KeywordtreeContextMenu.Size = new System.Drawing.Size(238, 22);
        this.KeywordtreeContextMenu.Text = "Open Keyword Tree, Syntax Help";
        this.KeywordtreeContextMenu.Click += new System.EventHandler(this.KeywordtreeContextMenu_Click);
        // 
        // EditorControl
        // 
        this.Controls.Add(this.richTextBox1);
        this.Controls.Add(this.lineNumberRTB);
        this.Controls.Add(this.statusStrip1);
        this.Name = "EditorControl";
        this.Size = new System.Drawing.Size(597, 360);
        this.Load += new System.EventHandler(this.EditorControl_Load);
        this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.EditorControl_MouseClick);
        this.statusStrip1.ResumeLayout(false);
        this.statusStrip1.PerformLayout();
        this.contextMenuStrip1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
#endregion
