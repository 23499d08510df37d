/*
 * Lets the user view and change five database file paths kept in the application's user settings.
 * The constructor copies each stored path into its text box. The user can then edit a box directly
 * or pick a file with its "..." button. Each button handler reconfigures one shared open-file
 * dialog and picks a start folder from the current box text, from an executable-path setting, or
 * from the application's startup folder; it then writes the chosen file back into that box.
 * Nothing reaches the settings until SaveUserOptions runs with OK, so a cancelled Options window
 * discards every edit and browsed path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace evtalio
{
    /// <summary>
    /// This class represents the "Database" tab of the "Options" window
    /// </summary>
    public partial class DatabaseOptions : evtalio.Options.PelrerelOptionsControl
    {
		/// <summary>
		/// Constructor
		/// </summary>
		public DatabaseOptions()
		{
            // InitializeComponent must run first because it creates the text boxes filled below;
            // the two scaling lines repeat the values the designer code already sets.
            InitializeComponent();
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            // The settings keys do not follow the box names, e.g. the pelrerel³ box reads
            // DatabaseFile_galralia, so SaveUserOptions must write back exactly the same five
            // pairs.
            this.nn3DatabaseTB.Text = Properties.Settings.Default.DatabaseFile_galralia;
            this.teltetorDatabaseTB.Text = Properties.Settings.Default.DatabaseFile_teltetor;
            this.nnMsbDatabaseTB.Text = Properties.Settings.Default.DatabaseFile_MSB;
            this.nnNegfDatabaseTB.Text = Properties.Settings.Default.DatabaseFile_NEGFpp;
            this.nnNegfClassicDatabaseTB.Text = Properties.Settings.Default.DatabaseFile_NEGFCSharp;
		}

		/// <summary>
		/// This function writes the database paths back to the user settings.
		/// </summary>
		/// <param name="returnValue">DialogResult of the Options window (win)</param>
		public override void SaveUserOptions(DialogResult returnValue)
		{
            // Any result other than OK leaves all five settings untouched, so text typed or
            // browsed into the boxes is thrown away.
            if (returnValue == DialogResult.OK)
            {
                // Trim drops spaces around a typed path, e.g. "  C:\data\x.in " is stored as
                // "C:\data\x.in"; text loaded in the constructor is not trimmed.
                Properties.Settings.Default.DatabaseFile_galralia = this.nn3DatabaseTB.Text.Trim();
                Properties.Settings.Default.DatabaseFile_teltetor = this.teltetorDatabaseTB.Text.Trim();
                Properties.Settings.Default.DatabaseFile_MSB = this.nnMsbDatabaseTB.Text.Trim();
                Properties.Settings.Default.DatabaseFile_NEGFpp = this.nnNegfDatabaseTB.Text.Trim();
                Properties.Settings.Default.DatabaseFile_NEGFCSharp = this.nnNegfClassicDatabaseTB.Text.Trim();
            }
            return;
        }

        //************************************************
        // Action -->  eventhandler methods

        // "..." buttons
        private void teltetorDatabaseButton_Click(object sender, EventArgs e)
        {
            // The same dialog serves all five handlers, so each one resets extension, filter and
            // title before showing it; the filter is one description and a semicolon-separated
            // pattern list, shown to the user as a single entry.
            this.openDatabaseFileDialog.DefaultExt = "in";
            this.openDatabaseFileDialog.Filter = "Database files|*.teltetor;*.in";
            this.openDatabaseFileDialog.Title = "Choose database file for pelrerel++ software";
            try
            {
                // If the folder part of the box text exists, the dialog opens there with the file
                // preselected, e.g. "C:\data\run.in" opens C:\data with run.in filled in.
                if (Directory.Exists(Path.GetDirectoryName(this.teltetorDatabaseTB.Text)))
                {
                    //    try directory from current textbox
                    this.openDatabaseFileDialog.InitialDirectory = Path.GetDirectoryName(this.teltetorDatabaseTB.Text);
                    this.openDatabaseFileDialog.FileName = Path.GetFileName(this.teltetorDatabaseTB.Text);
                }
                else
                {
                    // FileName is cleared so that a name left over from an earlier use of the
                    // shared dialog is not offered here.
                    this.openDatabaseFileDialog.FileName = "";
                    // With an executable path set, the start folder is the parent of that
                    // executable's folder. With none set, it is two levels above the startup
                    // folder, e.g. "C:\Apps\evt\bin" yields "C:\Apps".
                    if (Properties.Settings.Default.TELTETORExeWin != "")
                    {
                        // Each GetDirectoryName call removes one path element:
                        // "C:\Tools\bin\app.exe" gives "C:\Tools\bin" and then "C:\Tools".
                        this.openDatabaseFileDialog.InitialDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Properties.Settings.Default.TELTETORExeWin));
                    }
                    else
                    {
                        //    try directory from pelrerel product
                        this.openDatabaseFileDialog.InitialDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Application.StartupPath));
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from any path call is only logged. The dialog still opens, keeping
                // whatever InitialDirectory and FileName it held before the failing step.
                optionsLogger.Error(ex, "Tried to call teltetorDatabaseButton_Click but failed.");
                //    use default path
            }

            // Only OK changes the box; Cancel keeps its previous text.
            DialogResult res = this.openDatabaseFileDialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                // The dialog's full path is written as is; trimming happens only when
                // SaveUserOptions stores it.
                this.teltetorDatabaseTB.Text = this.openDatabaseFileDialog.FileName;
            }

            return;
        }

        private void nn3DatabaseButton_Click(object sender, EventArgs e)
        {
            // The steps match the pelrerel++ handler. Only the extensions, the title, the text box
            // and the executable setting used for the fallback differ.
            this.openDatabaseFileDialog.DefaultExt = "in";
            this.openDatabaseFileDialog.Filter = "Database files|*.galralia;*.in";
            this.openDatabaseFileDialog.Title = "Choose database file for pelrerel³ software";
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(this.nn3DatabaseTB.Text)))
                {
                    //    try directory from current textbox
                    this.openDatabaseFileDialog.InitialDirectory = Path.GetDirectoryName(this.nn3DatabaseTB.Text);
                    this.openDatabaseFileDialog.FileName = Path.GetFileName(this.nn3DatabaseTB.Text);
                }
                else
                {
                    this.openDatabaseFileDialog.FileName = "";
                    // This branch and the startup-folder branch work exactly as in the pelrerel++
                    // handler, starting from the NN3ExeWin setting.
                    if (Properties.Settings.Default.NN3ExeWin != "")
                    {
                        this.openDatabaseFileDialog.InitialDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Properties.Settings.Default.NN3ExeWin));
                    }
                    else
                    {
                        //    try directory from pelrerel product
                        this.openDatabaseFileDialog.InitialDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Application.StartupPath));
                    }
                }
            }
            catch (Exception ex)
            {
                optionsLogger.Error(ex, "Tried to call nn3DatabaseButton_Click but failed.");
                //    use default path
            }

            DialogResult res = this.openDatabaseFileDialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.nn3DatabaseTB.Text = this.openDatabaseFileDialog.FileName;
            }

            return;
        }

        /// <summary>
        /// This handler follows the same steps, filtered to .negf and .xml files; its fallback
        /// starts from the NegfCSharpExeWin setting.
        /// </summary>
        private void nnNegfClassicDatabaseButton_Click(object sender, EventArgs e)
        {
            this.openDatabaseFileDialog.DefaultExt = "negf";
            this.openDatabaseFileDialog.Filter = "Database files|*.negf;*.xml";
            // The title names Material_Database.xml as the expected file, but the filter also
            // lists .negf files.
            this.openDatabaseFileDialog.Title = "Choose database file for pelrerel.NEGF_classic software (Material_Database.xml)";
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(this.nnNegfClassicDatabaseTB.Text)))
                {
                    //    try directory from current textbox
                    this.openDatabaseFileDialog.InitialDirectory = Path.GetDirectoryName(this.nnNegfClassicDatabaseTB.Text);
                    this.openDatabaseFileDialog.FileName = Path.GetFileName(this.nnNegfClassicDatabaseTB.Text);
                }
                else
                {
                    this.openDatabaseFileDialog.FileName = "";
                    if (Properties.Settings.Default.NegfCSharpExeWin != "")
                    {
                        this.openDatabaseFileDialog.InitialDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Properties.Settings.Default.NegfCSharpExeWin));
                    }
                    else
                    {
                        //    try directory from pelrerel product
                        this.openDatabaseFileDialog.InitialDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Application.StartupPath));
                    }
                }
            }
            catch (Exception ex)
            {
                optionsLogger.Error(ex, "Tried to call nnNegfClassicDatabaseButton_Click but failed.");
                //    use default path
            }

            DialogResult res = this.openDatabaseFileDialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.nnNegfClassicDatabaseTB.Text = this.openDatabaseFileDialog.FileName;
            }
            return;
        }

        /// <summary>
        /// This handler shares its default extension and filter with the classic NEGF handler; only
        /// its title, box and fallback setting (NegfPPExeWin) differ.
        /// </summary>
        private void nnNegfDatabaseButton_Click(object sender, EventArgs e)
        {
            // The dialog appends DefaultExt to a typed name that has no extension, e.g. "base"
            // becomes "base.negf".
            this.openDatabaseFileDialog.DefaultExt = "negf";
            this.openDatabaseFileDialog.Filter = "Database files|*.negf;*.xml";
            this.openDatabaseFileDialog.Title = "Choose database file for pelrerel.NEGF software (Material_Database.negf)";
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(this.nnNegfDatabaseTB.Text)))
                {
                    //    try directory from current textbox
                    this.openDatabaseFileDialog.InitialDirectory = Path.GetDirectoryName(this.nnNegfDatabaseTB.Text);
                    this.openDatabaseFileDialog.FileName = Path.GetFileName(this.nnNegfDatabaseTB.Text);
                }
                else
                {
                    this.openDatabaseFileDialog.FileName = "";
                    if (Properties.Settings.Default.NegfPPExeWin != "")
                    {
                        this.openDatabaseFileDialog.InitialDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Properties.Settings.Default.NegfPPExeWin));
                    }
                    else
                    {
                        //    try directory from pelrerel product
                        this.openDatabaseFileDialog.InitialDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Application.StartupPath));
                    }
                }
            }
            catch (Exception ex)
            {
                optionsLogger.Error(ex, "Tried to call nnNegfDatabaseButton_Click but failed.");
                //    use default path
            }

            DialogResult res = this.openDatabaseFileDialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.nnNegfDatabaseTB.Text = this.openDatabaseFileDialog.FileName;
            }
            return;
        }

        /// <summary>
        /// This handler falls back to the TELTETORExeWin setting, the same executable path that the
        /// pelrerel++ handler uses, so both open in the same folder when their boxes hold no
        /// existing folder.
        /// </summary>
        private void nnMsbDatabaseButton_Click(object sender, EventArgs e)
        {
            // The default extension "msb" differs from the first filter pattern only in case, so a
            // typed name without an extension gets ".msb" appended.
            this.openDatabaseFileDialog.DefaultExt = "msb";
            this.openDatabaseFileDialog.Filter = "Database files|*.msb;*.xml";
            this.openDatabaseFileDialog.Title = "Choose database file for pelrerel.MSB software";
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(this.nnMsbDatabaseTB.Text)))
                {
                    //    try directory from current textbox
                    this.openDatabaseFileDialog.InitialDirectory = Path.GetDirectoryName(this.nnMsbDatabaseTB.Text);
                    this.openDatabaseFileDialog.FileName = Path.GetFileName(this.nnMsbDatabaseTB.Text);
                }
                else
                {
                    this.openDatabaseFileDialog.FileName = "";
                    if (Properties.Settings.Default.TELTETORExeWin != "")
                    {
                        this.openDatabaseFileDialog.InitialDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Properties.Settings.Default.TELTETORExeWin));
                    }
                    else
                    {
                        //    try directory from pelrerel product
                        this.openDatabaseFileDialog.InitialDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Application.StartupPath));
                    }
                }
            }
            catch (Exception ex)
            {
                optionsLogger.Error(ex, "Tried to call nnMsbDatabaseButton_Click but failed.");
                //    use default path
            }

            // As in the other handlers, the box is replaced only on OK and the setting itself
            // changes only in SaveUserOptions.
            DialogResult res = this.openDatabaseFileDialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.nnMsbDatabaseTB.Text = this.openDatabaseFileDialog.FileName;
            }

            return;
        }
    }
}
