using Autofac;
using NLog;
using System.Windows.Forms;

using evtalio.RemoteExecutionService;

namespace evtalio.Options
{
    /// <summary>
    /// This control is the base class for each option control
    /// </summary>
    public class PelrerelOptionsControl : UserControl
    {
        protected readonly Logger optionsLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// variable to hold a reference to the MainForm
        /// such that the options can e.g. write log messages etc.
        /// </summary>
        protected static MainForm mainFormRef;
        /// <summary>
        /// The reference is static, so every panel shares it and setting it once covers all panels.
        /// </summary>
        public static MainForm MainFormReference
        {
            get { return mainFormRef; }    // get method
            set { mainFormRef = value; }  // set method
        }
        /// <summary>
        /// Derived panels use this to record that Apply was clicked during the current dialog
        /// session.
        /// </summary>
        protected bool applyUsed;

        protected FolderBrowserDialog miscFolderBrowserDialog;
        protected OpenFileDialog openExeFileDialog;
        protected OpenFileDialog openLicFileDialog;
        protected OpenFileDialog openDatabaseFileDialog;
        protected OpenFileDialog openMiscFileDialog;
        protected FontDialog fontDialog1;
        protected ColorDialog colorDialog1;

        protected RemoteExecutionService.IRemoteExecutionService remExecutionService;

        public PelrerelOptionsControl()
        {
            InitializeComponent();
        }

        #region EVENTS

        /// <summary>
        /// Every dialog is created here, so it is never null by the time Dispose runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.miscFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog { RootFolder = System.Environment.SpecialFolder.MyComputer };
            this.openExeFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openLicFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openDatabaseFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openMiscFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();

            this.SuspendLayout();

            // 
            // openExeFileDialog
            // 
            this.openExeFileDialog.DefaultExt = "exe";
            this.openExeFileDialog.Filter = "Executable files|*.exe;*.bat|All files|*.*";
            // 
            // openLicFileDialog
            // 
            this.openLicFileDialog.DefaultExt = "lic";
            this.openLicFileDialog.Filter = "License files|*.lic;*.txt|Old license files|*.xml;*.dat|All files|*.*";
            // 
            // openDatabaseFileDialog
            // 
            this.openDatabaseFileDialog.Filter = "Database files|*.in;*.galralia;*.teltetor;*.negf;*.msb;*.xml|All files|*.*";
            // 
            // openMiscFileDialog
            //             
            this.openMiscFileDialog.Filter = "All files|*.*";
            // 
            // fontDialog1
            // 
            this.fontDialog1.AllowVerticalFonts = false;
            this.fontDialog1.FontMustExist = true;
            // 
            // PelrerelOptionsControl
            // 
            this.Name = "PelrerelOptionsControl";
            this.ResumeLayout(false);
        }
        #endregion

        #region Methods
        /// <summary>
        /// this method is called if the user clicks "Apply" to set the options in the settings
        /// </summary>
        public virtual void ApplyUserOptions()
        {
            // Does nothing here. Derived panels override it to write their controls back into the
            // settings.
            return;
        }

        /// <summary>
        /// this method is called if the user clicks "Cancel" or "Apply" to restore all menu and labels according to the last user options
        /// </summary>
        public virtual void ReloadUserOptions()
        {
            return;
        }

        /// <summary>
        /// this method is called if the user clicks "Save" or "Cancel" to delete objects that should be deleted
        /// </summary>
        /// <param name="returnValue">the result with which the options dialog was closed</param>
        public virtual void SaveUserOptions(DialogResult returnValue)
        {
            // Closing the dialog disposes this panel whatever the result, so an override must read
            // or store its values before calling the base method.
            this.Dispose();
        }

        /// <summary>
        /// override the dispose method in order to also dispose the other objects
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The dialogs are released only on an explicit dispose. They are not on any container,
            // so nothing else disposes them.
            if (disposing)
            {
                this.miscFolderBrowserDialog.Dispose();
                this.openExeFileDialog.Dispose();
                this.openLicFileDialog.Dispose();
                this.openDatabaseFileDialog.Dispose();
                this.openMiscFileDialog.Dispose();
                this.fontDialog1.Dispose();
                this.colorDialog1.Dispose();
            }
            base.Dispose(disposing);
        }
        

        #endregion
    }
}
