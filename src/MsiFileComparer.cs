/*
 * Compares the record lists of two Windows Installer databases and logs, in both directions, each
 * record whose first column has no match in the other database. The constructor does all the work:
 * it deletes the log, opens both databases read-only, loads their records through
 * QuerySelectOnDatabase, then runs two passes. Each pass writes a header, one fixed-width line per
 * unmatched record from CreateLogLine, the elapsed time and the count. Paths and the query come
 * from static fields filled through StringDecryptor, and AppendLogLine reopens the log file for
 * every line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindowsInstaller;
using System.Windows.Forms;
using System.IO;

namespace IxriLin
{
    partial class MsiFileComparer
    {
        public MsiFileComparer()
        {
            // Counts unmatched records in the current pass; it is reset to zero before the second
            // pass.
            int errorCounter = 0;

            // Delete log file
            File.Delete(LogFilePath);

            // Fetch install file databases
            WindowsInstallerHelper databaseNewVersion = new WindowsInstallerHelper(NewMsiPath, MsiOpenDatabaseMode.msiOpenDatabaseModeReadOnly);
            // Both databases are opened read-only, so the comparison reads them and changes
            // neither.
            WindowsInstallerHelper databaseOldVersion = new WindowsInstallerHelper(OldMsiPath, MsiOpenDatabaseMode.msiOpenDatabaseModeReadOnly);

            // Both lists are loaded in full before any comparison, and each later ExistsIn call
            // walks one of them from the start.
            NewFileList = QuerySelectOnDatabase(databaseNewVersion);
            OldFileList = QuerySelectOnDatabase(databaseOldVersion);

            // Write which databases are compared
            AppendLogLine(StringDecryptor.GetString(1765) + NewMsiPath);
            AppendLogLine(StringDecryptor.GetString(1766) + OldMsiPath);

            // go thru list and compare with other list.
            DateTime theStartTime = DateTime.Now;
            // The first pass reports records of the new database that are missing from the old
            // one.
            foreach (var record in NewFileList)
            {
                // A match depends only on column 1 of the record, so records with the same first
                // column but different other columns are not reported.
                if (!ExistsIn(record, OldFileList))
                {
                    AppendLogLine(CreateLogLine(record));
                    errorCounter++;
                }
            }
            TimeSpan theElapsedTime = DateTime.Now - theStartTime;
            AppendLogLine(StringDecryptor.GetString(1767) + theElapsedTime.Seconds + StringDecryptor.GetString(1768));
            AppendLogLine(StringDecryptor.GetString(1769) + errorCounter);

            // write space
            AppendLogLine("");
            // The header lines are swapped here because the second pass runs in the other
            // direction, old against new.
            AppendLogLine(StringDecryptor.GetString(1765) + OldMsiPath);
            AppendLogLine(StringDecryptor.GetString(1766) + NewMsiPath);
            errorCounter = 0;
            theStartTime = DateTime.Now;

            // go thru list and compare with other list.
            foreach (var record in OldFileList)
            {
                if (!ExistsIn(record, NewFileList))
                {
                    AppendLogLine(CreateLogLine(record));
                    errorCounter++;
                }
            }
            theElapsedTime = DateTime.Now - theStartTime;
            AppendLogLine(StringDecryptor.GetString(1767) + theElapsedTime.Seconds + StringDecryptor.GetString(1768));
            AppendLogLine(StringDecryptor.GetString(1769) + errorCounter);
        }

        internal static String OldMsiPath = StringDecryptor.GetString(1770);

        internal static String NewMsiPath = StringDecryptor.GetString(1771);

        internal static String FileTableSql = StringDecryptor.GetString(1772);

        internal static String LogFilePath = StringDecryptor.GetString(1773);

        public List<Record> NewFileList { get; set; }

        public List<Record> OldFileList { get; set; }

        /// <summary>
        /// Scans the list linearly and stops at the first record whose column 1 equals that of the
        /// given record; an empty list returns false. With 1,000 records on each side a pass can
        /// make up to 1,000,000 comparisons.
        /// </summary>
        internal bool ExistsIn(Record record, List<Record> list)
        {
            foreach (var oldRecord in list)
            {
                if (record.get_StringData(1) == oldRecord.get_StringData(1))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Builds one fixed-width line from columns 1 to 8 of the record. The minimum widths add up
        /// to 72+72+255+4+72+20+2+2 = 499 characters; PadRight never cuts text, so a longer value
        /// pushes the later columns to the right.
        /// </summary>
        internal String CreateLogLine(Record inRecord)
        {
            StringBuilder everyThingInRecord = new StringBuilder();
            everyThingInRecord.Append(inRecord.get_StringData(1).PadRight(72));
            everyThingInRecord.Append(inRecord.get_StringData(2).PadRight(72));
            everyThingInRecord.Append(inRecord.get_StringData(3).PadRight(255));
            everyThingInRecord.Append(inRecord.get_StringData(4).PadRight(4));
            everyThingInRecord.Append(inRecord.get_StringData(5).PadRight(72));
            everyThingInRecord.Append(inRecord.get_StringData(6).PadRight(20));
            everyThingInRecord.Append(inRecord.get_StringData(7).PadRight(2));
            everyThingInRecord.Append(inRecord.get_StringData(8).PadRight(2));
            return everyThingInRecord.ToString();
        }

        /// <summary>
        /// Appends one line to the log, creating the file if it does not exist yet.
        /// </summary>
        internal void AppendLogLine(string textToPrint)
        {
            FileStream fs;
            if (!File.Exists(LogFilePath))
            {
                fs = new FileStream(LogFilePath, FileMode.CreateNew, FileAccess.Write, FileShare.None);
            }
            else
            {
                // FileShare.None keeps other handles out of the log while the line is written.
                fs = new FileStream(LogFilePath, FileMode.Append, FileAccess.Write, FileShare.None);
            }

            if (fs != null)
            {
                // Disposing the StreamWriter also closes the FileStream, so no handle stays open
                // between calls.
                using (var sw = new StreamWriter(fs))
                {
                    sw.WriteLine(textToPrint);
                    sw.Flush();
                };
            }
        }
    }
}
