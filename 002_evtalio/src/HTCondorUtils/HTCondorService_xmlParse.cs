using System;
using System.Linq;
using System.Xml;
namespace evtalio.HTCondorUtils {
    public static partial class HTCondorService
    {
        /// <summary>
        /// Together with lastQueryOutput this forms a one-second cache shared by all callers.
        /// </summary>
        private static DateTime lastQueryTimestamp = new DateTime();

        private static string getCondorQueryOutputForAttributeListXML(string attribute) 
        {
            string queryOutput = "";
            DateTime currenttime = DateTime.Now;
            // Cached output is reused for any attribute string, so a different attribute list
            // within the second gets the earlier result.
            if ("" == lastQueryOutput || lastQueryTimestamp.AddSeconds(1) < currenttime) //only call extern query tool, if last call is older then 1 sec
            {
                string[] arguments = new string[] { "-xml", "-attributes", attribute };
                // Cache is refreshed only after RunExe returns, so a thrown error leaves the
                // previous cache in place.
                queryOutput = RunExe(Properties.Settings.Default.CondorQueryExecutable, arguments);
                lastQueryTimestamp = currenttime;
                lastQueryOutput = queryOutput;
            }
            else
            {
                queryOutput = lastQueryOutput;
            }

            return queryOutput;
        }

        private static string lastQueryOutput = "";
        
        /// <summary>
        /// Returns the input HTCondorJobList object with job information from an input XML string, str_.
        /// 
        /// Assumes data strings are found in: 
        /// --> xml "OODocument" --> xml_element "descendant::c" --> xml_node "descendant::" --> data string is element "InnerText"
        /// 
        /// If setting attributes are (MSB): 
        /// <JobStatus,ClusterId>, then "Int32.TryParse" in first conditional case will utilize: 
        /// --> xml_node(0) for "ClusterId" --> StringBuilder data
        /// --> xml_node(1) for "JobStatus" --> StringBuilder data
        /// 
        /// If setting attributes are (MSB):
        /// <JobStatus,ClusterId,RemoteHost>, then 3 data strings are required. "Int32.TryParse" in first conditional case will utilize: 
        /// --> xml_node(0) for "ClusterId" --> StringBuilder data
        /// --> xml_node(1) for "JobStatus" --> StringBuilder data
        /// --> xml_node(2) for "RemoteHost" --> StringBuilder data
        ///
        /// </summary>
        /// <param name="str_"></param>
        /// <param name="hTCondorJobList"></param>
        /// <returns></returns>
        public static HTCondorJobList calcJobStatesListFromStatusOutputXML(string str_, HTCondorJobList hTCondorJobList)
        {
            if (Properties.Settings.Default.CondorEmergencySwitchOff == true)
                return hTCondorJobList;

            XmlDocument HTCondorQueryStatusOutputXML = new XmlDocument();
            // With no resolver, no external entities or DTDs are fetched while loading.
            HTCondorQueryStatusOutputXML.XmlResolver = null;
            // The DOCTYPE line is removed so LoadXml does not try to resolve the referenced DTD.
            string withoutDocTypeLine = str_.Replace("<!DOCTYPE classads SYSTEM \"classads.dtd\">", "");
            HTCondorQueryStatusOutputXML.LoadXml(withoutDocTypeLine);

            foreach (XmlNode nodeC in HTCondorQueryStatusOutputXML.DocumentElement.SelectNodes("descendant::c"))
            {
                XmlNodeList attributeNodes = nodeC.SelectNodes("descendant::a");

                int clusterID = 0;
                string hostName = "";
                JobStatusValue jobStatus = JobStatusValue.Submission_err;
                // Each job ad must have 2 or 3 attributes; any other count aborts the whole parse.
                if (attributeNodes.Count == 2 || attributeNodes.Count == 3)
                {
                    // Attributes are read by position: ClusterId, then JobStatus, then optional
                    // RemoteHost. Unparsable values become 0.
                    Int32.TryParse(attributeNodes.Item(0).FirstChild.InnerText, out clusterID);
                    int jobStatusInt = 0;
                    Int32.TryParse(attributeNodes.Item(1).FirstChild.InnerText, out jobStatusInt);
                    jobStatus = HTCondorJobList.convertAttribIntToJobStatusValue(jobStatusInt);
                    if (attributeNodes.Count == 3)
                        hostName = attributeNodes.Item(2).FirstChild.InnerText;
                }
                else
                {
                    throw new System.IO.InvalidDataException();
                }

                // A job without RemoteHost is recorded with an empty host.
                hTCondorJobList.AddJob(clusterID, jobStatus, hostName);
            }

            return hTCondorJobList;
        }
    }
}
