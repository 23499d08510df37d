using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Threading;
using Autofac;
using NLog;

namespace evtalio
{
    /// <summary>
    /// One entry of the batch queue; it holds state only and starts or stops nothing itself.
    /// </summary>
    public class BatchLine
    {
        // fields:

        // Machinename (IP-address) of the computer that executes this entry
        // This field is "Local" if the executable is called locally.
        // If executed on a remote computer, write the IP-address in the remote field. This is important to kill the executables (write hostname in awaitingrun)
        private string hostname = "Local";

        // is it from sweep?
        private bool isfromsweep = false;

        // from which batch script is the sweep coming from? 
        private string pathfromsweep = "";

        // name of the input file (examples: 'fieldplate.in', 'myfile.in.xml')
        private string longFilename = "";

        // name of the product to answer the opened dialog box of whether the product was already registered. (examples: 'pelrerel3', 'pelrerel5', 'MSB')
        private string productname = "Unknown";

        // license type for each input file
        private string licensetype = "None";

        // number of executable: enumerated by numbers (1, 2, 3, ...)
        private int number;


        // start time of execution of the input file
        private DateTime startTime = DateTime.Parse("00:00:00");
        // used for idle time

        // 2013/01/17 Stopwatch that measures time until executor is done
        private int startTickCount;
        // used for calculation time of execution
        private int tempTickCount;
        /// <summary>
        /// Tick counts are Environment.TickCount-sized ints in milliseconds; differences such as
        /// EndTickCount - StartTickCount stay correct across a wrap as long as the run is shorter
        /// than about 24.8 days.
        /// </summary>
        private int endTickCount;

        // type of input file (Examples: 'teltetor', 'galralia', 'custom', 'MSB', etc.)
        private InputFileType type;

        // 2013/08/01
        public bool firstTimer = true;

        // 2013-03-15 Output Log: to avoid parsing of log file
        public StringBuilder OutputLog = new StringBuilder(2*64);

        // 2013/12/12: number of thread to a batch line
        private int thread;

        // 2014/01/29: status of batch line
        private BatchLineStatus status;

        // 2014/02/12: executor mode
        private ExecutorMode executorMode;

        // 2017/04/10: Executor of the line
        private TheExecutorBase executor;

        // properties:
        public string Hostname
        {
            get { return hostname; }
            set { hostname = value; }
        }

        public bool IsFromSweep
        {
            get { return isfromsweep; }
            set { isfromsweep = value;}
        }

        public string PathFromSweep
        {
            get { return pathfromsweep; }
            // Trim on assignment means a null value throws here, as it does for LongFilename.
            set { pathfromsweep = value.Trim(); }
        }

        public string LongFilename
        {
            get { return longFilename; }
            set {
                // Stored trimmed so that Path calls and comparisons are not thrown off by stray
                // spaces from script text.
                longFilename = value.Trim();
            }
        }

        public string ShortFilename
        {
            get {
                if (isfromsweep) {
                    // The " (temporary)" suffix is appended before taking the file name, so a
                    // sweep line shows e.g. "run.in (temporary)"; the setter below ignores this
                    // suffix and works on the stored path only.
                    return Path.GetFileName(longFilename + " (temporary)");
                } else {
                    return Path.GetFileName(longFilename);
                }
            }
            set {
                // Keeps the directory of the current LongFilename and swaps only the file name;
                // with no directory part, GetDirectoryName yields an empty string or null and the
                // new name stands alone.
                longFilename = Path.Combine(Path.GetDirectoryName(longFilename) ?? "", value.Trim());
            }
        }

        // 2015/08/29
        public string ProductName
        {
            get { return productname; }
            set { productname = value; }
        }

        // 2015/09/25
        public string LicenseType
        {
            get { return licensetype; }
            set { licensetype = value; }
        }


        public int Number {
            get { return number; }
            set { number = value; }
        }

        public DateTime StartTime {
            get { return startTime; }
            set { startTime = value; }
        }

        public int StartTickCount {
            get { return startTickCount; }
            set { startTickCount = value; }
        }
        public int TempTickCount {
            get { return tempTickCount; }
            set { tempTickCount = value; }
        }

        public int EndTickCount {
            get { return endTickCount; }
            set { endTickCount = value; }
        }

        public InputFileType Type {
            get { return type; }
            set { type = value; }
        }

        // 2013/12/11 multithread Mode
        public int Thread {
            get { return thread; }
            set { thread = value; }
        }

        // 2014/01/29 Awaiting/Running/Completed etc. ...
        public BatchLineStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        // 2014/02/12 Executor mode
        public ExecutorMode ExecutorMode {
            get { return executorMode; }
            set { executorMode = value; }
        }

        // 2017/04/10 Executor object
        public TheExecutorBase Executor {
            get { return executor; }
            set { executor = value; }
        } 

        // methods:

        // shows input product name if it needs to be displayed (teltetor -> pelrerel++, MSB -> pelrerel.MSB, etc.)
        public string GetProductName( InputFileType inputType)
        {
            string licenseProductName = "";
            switch (inputType)
            {
                case InputFileType.galralia:
                    licenseProductName = "pelrerel³";
                    break;
                case InputFileType.teltetor:
                    licenseProductName = "pelrerel++";
                    break;
                case InputFileType.MSB: // normal MSB (and not pelrerel++ for MSB)
                    licenseProductName = "pelrerel.MSB";
                    break;
                case InputFileType.MSBnnp:
                // MSBnnp and MSBnnpNgf share one display name; plain MSB is kept apart above.
                case InputFileType.MSBnnpNgf:
                    licenseProductName = "pelrerel++ for MSB";
                    break;
                case InputFileType.QCL:
                case InputFileType.NEGF:
                case InputFileType.NEGFngf:
                    licenseProductName = "pelrerel.NEGF";
                    break;
                case InputFileType.custom:
                    licenseProductName = "Custom";
                    break;
                case InputFileType.unknown:
                // Any enum value not listed, including ones added later, is shown as "Unknown".
                default:
                    licenseProductName = "Unknown";
                    break;
            }
            return licenseProductName;
        } 

        // 2015/09/25 Returns License type from settings app.config if necessary (ex.: if "joker.msb", then type="SLmake") new since 4.1.5.1
        public string GetLicenseTypeName(InputFileType inFileType)
        {
            string licenseTypeName = "Unknown";
            // take settings from custom evtalio.exe.config to determine license type
            switch (inFileType) 
            {
                case InputFileType.galralia:
                    // The configured setting is used as the key into LicenseFileTypeDisplay; a
                    // setting value with no entry there throws rather than falling back to
                    // "Unknown".
                    licenseTypeName = LicenseChecker.LicenseFileTypeDisplay[ evtalio.Properties.Settings.Default.LicVersionGALRALIA ] ;
                    break;
                case InputFileType.teltetor:
                // All pelrerel++ variants, including those run for MSB, share the TELTETOR license
                // setting even though GetProductName shows them as a separate product.
                case InputFileType.MSBnnp:
                case InputFileType.MSBnnpNgf:
                    licenseTypeName = LicenseChecker.LicenseFileTypeDisplay[ evtalio.Properties.Settings.Default.LicVersionTELTETOR ] ;
                    break;
                case InputFileType.MSB:
                    licenseTypeName = LicenseChecker.LicenseFileTypeDisplay[ evtalio.Properties.Settings.Default.LicVersionMSB ] ;
                    break;
                // QCL and both NEGF variants map to the single NEGF license setting.
                case InputFileType.QCL:
                case InputFileType.NEGF:
                case InputFileType.NEGFngf:
                    licenseTypeName = LicenseChecker.LicenseFileTypeDisplay[ evtalio.Properties.Settings.Default.LicVersionNEGF ] ;
                    break;
                case InputFileType.unknown:
                // Custom inputs get no license lookup, so they report "Unknown" like unrecognised
                // types.
                case InputFileType.custom:
                default:
                    licenseTypeName = "Unknown";
                    break;
            }//end switch
            return licenseTypeName;
        } // end of getLicenseTypeName()

    }//end class
}
