using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IxriLin.OSInformation
{
    /// <summary>
    /// Reads the summary file SQL Server setup writes (Summary.txt: "Name:   value" lines in
    /// sections such as "Overall summary:" and "Detailed results:") and collects the lines that
    /// carry a keyword, for example "Warning".
    /// </summary>
    [DiagnosticInfo("SqlServerSummaryReader")]
    internal class SqlServerSummaryReader
    {
        [DiagnosticInfo("SummaryFile")]
        internal string summaryFile;
        [DiagnosticInfo("InstanceName")]
        internal string instanceName;
        [DiagnosticInfo("Keyword")]
        internal string keyword;
        [DiagnosticInfo("Entries")]
        internal List<string> entries = new List<string>();

        /// <summary>
        /// Collects, in file order, the lines that contain the keyword (case ignored), when the
        /// summary concerns the instance: the instance name appears in it. A missing file gives
        /// nothing. Returns true when at least one line was collected.
        /// </summary>
        [DiagnosticInfo("ReadSummaries")]
        public bool ReadSummaries(string keyword, string summaryFilePath, string instanceName)
        {
            this.keyword = keyword;
            summaryFile = summaryFilePath;
            this.instanceName = instanceName;
            entries.Clear();
            if (File.Exists(summaryFilePath))
            {
                string[] lines = File.ReadAllLines(summaryFilePath);
                if (Array.Exists(lines, line => line.IndexOf(instanceName, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    foreach (string line in lines)
                    {
                        if (line.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            entries.Add(line.Trim());
                        }
                    }
                }
            }
            return entries.Count > 0;
        }

        /// <summary>
        /// One heading line naming the keyword, instance and file, then one line per collected
        /// entry.
        /// </summary>
        [DiagnosticInfo("BuildReport")]
        public StringBuilder BuildReport()
        {
            StringBuilder report = new StringBuilder();
            report.Append(keyword);
            report.Append(" entries for instance ");
            report.Append(instanceName);
            report.Append(" in ");
            report.Append(summaryFile);
            report.Append(':');
            foreach (string entry in entries)
            {
                report.Append(Environment.NewLine);
                report.Append(entry);
            }
            return report;
        }
    }
}
