/*
 * Runs HTCondor's status and history tools for single lookups. getCurrentStatusArrray also keeps
 * CondorPoolAvailability current. checkCondorHistory lets updateJobList find the state of a job
 * that has left the queue.
 */
using System;
using System.Linq;
namespace evtalio.HTCondorUtils
{
    public static partial class HTCondorService
    {
   
        private static string[] getCurrentStatusArrray()
        {
            // Cleared first, so it stays false when RunExe throws, returns nothing, or returns a
            // first line containing ERROR in any case.
            Properties.Settings.Default.CondorPoolAvailability = false;
            char[] lineseparators = new char[] { '\r', '\n' };
            string[] arguments = new string[] { "-af", "Name", "State" };
            string[] values = RunExe(Properties.Settings.Default.CondorStatusExecutable, arguments).Split(lineseparators, StringSplitOptions.RemoveEmptyEntries); //grab data;

            if (0 != values.Length)
            {
                if (!(values[0].ToUpper()).Contains("ERROR"))
                {
                    Properties.Settings.Default.CondorPoolAvailability = true;
                }
            }
            return values;
        }
        
        private static JobStatusValue checkCondorHistory(int jobID)
        {
            string output = "";
            // Asks for process 0 of the cluster; empty output, which RunExe also gives while the
            // switch is on, maps to NotFound.
            string[] arguments = new string[] { jobID+".0", "-af", "JobStatus" };
            output = RunExe(Properties.Settings.Default.CondorHistoryExecutable, arguments);   
            if ("" == output)
            {
                return JobStatusValue.NotFound;
            }
            else
            {
                int jobStatus = 0;
                // TryParse tolerates a trailing newline; text that does not parse leaves 0 for the
                // conversion.
                Int32.TryParse(output, out jobStatus);
                return HTCondorJobList.convertAttribIntToJobStatusValue(jobStatus);
            }
        }
    }
}
