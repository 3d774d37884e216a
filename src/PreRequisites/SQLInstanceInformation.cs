/*
 * Holds what is known about one SQL Server instance: names, paths, versions, edition, collation,
 * feature list, bitness and lists of 64- and 32-bit instance names. It also holds fields
 * describing a setup run: result, exit code and message, times, requested action, product name,
 * and log, config and summary files. Every property is a plain read/write wrapper over a private
 * field, with no checks or computation, so defaults come only from the field initializers. The
 * 13-argument constructor sets only the instance-identifying properties and leaves the rest at
 * those defaults.
 */
using System;
using System.Collections.Generic;

namespace IxriLin.PreRequisites
{
    public class SQLInstanceInformation 
    {
        private string instanceName = "";
        private string sqlPath = "";
        /// <summary>
        /// Both version fields start from the same parsed text GetString(1123), so an object whose
        /// versions were never set holds equal values in both; text that can't be parsed makes
        /// construction throw.
        /// </summary>
        private Version sqlServerExeVersion = new Version(StringDecryptor.GetString(1123));
        private string mssqlInstanceName = "";
        private string shareName = "";
        private string collation = "";
        private string edition = "";
        private string editionType = "";
        private string featureList = "";


        /// <summary>
        /// Apart from the two versions, these are the only fields initialized from StringDecryptor;
        /// SqlServr and Sqlbrowser expose them.
        /// </summary>
        private string sqlBrowser = StringDecryptor.GetString(1241);
        private string sqlServer = StringDecryptor.GetString(1227);

        private string productCode = "";
        private string sqlBinRoot = "";
        private string sqlDataRoot = "";
        private Version sqlServerInstanceVersion = new Version(StringDecryptor.GetString(1123));
        /// <summary>
        /// Both lists start empty rather than null; their setters still accept any list, null
        /// included.
        /// </summary>
        private List<string> sqlServerX64Instances = new List<string>();
        private List<string> sqlServerX32Instances = new List<string>();
        /// <summary>
        /// Starts true, and nothing in this class clears it, not even the full constructor, so
        /// whoever fills the object must set Empty to false.
        /// </summary>
        private bool isEmpty = true;
        /// <summary>
        /// Zero until set; the full constructor stores the caller's value without checking it.
        /// </summary>
        private int serverBit = 0;

        /// <summary>
        /// These setup-run strings start as null, unlike the identifying strings above, which start
        /// as "".
        /// </summary>
        private string finalResult;
        /// <summary>
        /// Starts at -1 rather than 0, so an object whose exit code was never recorded does not
        /// read as a zero exit code.
        /// </summary>
        private int exitCode = -1;
        private string exitMessage;
        private string startTime;
        private string endTime;
        private string requestedAction;
        private string productName;
        private string logFolder;
        private string configFile;
        private string summaryFile;

        /// <summary>
        /// Leaves every field at its initializer value.
        /// </summary>
        public SQLInstanceInformation()
        { }

        /// <summary>
        /// Assigns through the properties, so each argument reaches its matching backing field as
        /// given, null included; FeatureList, the instance lists, the service strings, Empty and
        /// the setup-run fields are not touched.
        /// </summary>
        public SQLInstanceInformation(string instanceName, string sqlPath, Version sqlServerExeVersion,
                                      string mssqlInstanceName, string shareName, string collation,
                                      string edition, string editionType, string productCode,
                                      string sqlBinRoot, string sqlDataRoot, Version sqlServerInstanceVersion, int serverBit)
        {
            InstanceName = instanceName;
            SQLPath = sqlPath;
            SqlServerExeVersion = sqlServerExeVersion;
            MSSQLInstanceName = mssqlInstanceName;
            ShareName = shareName;
            Collation = collation;
            Edition = edition;
            EditionType = editionType;
            ProductCode = productCode;
            SQLBinRoot = sqlBinRoot;
            SQLDataRoot = sqlDataRoot;
            SQLServerInstanceVersion = sqlServerInstanceVersion;
            ServerBit = serverBit;
        }

        public string InstanceName
        {
            get { return instanceName; }
            set { instanceName = value; }
        }

        public string SQLPath
        {
            get { return sqlPath; }
            set { sqlPath = value; }
        }

        public Version SqlServerExeVersion
        {
            get { return sqlServerExeVersion; }
            set { sqlServerExeVersion = value; }
        }

        public string MSSQLInstanceName
        {
            get { return mssqlInstanceName; }
            set { mssqlInstanceName = value; }
        }

        public string ShareName
        {
            get { return shareName; }
            set { shareName = value; }
        }

        public string Collation
        {
            get { return collation; }
            set { collation = value; }
        }

        public string Edition
        {
            get { return edition; }
            set { edition = value; }
        }

        public string EditionType
        {
            get { return editionType; }
            set { editionType = value; }
        }

        public string FeatureList
        {
            get { return featureList; }
            set { featureList = value; }
        }

        public string ProductCode
        {
            get { return productCode; }
            set { value = productCode = value; }
        }

        public string SQLBinRoot
        {
            get { return sqlBinRoot; }
            set { sqlBinRoot = value; }
        }

        public string SQLDataRoot
        {
            get { return sqlDataRoot; }
            set { sqlDataRoot = value; }
        }

        public System.Version SQLServerInstanceVersion
        {
            get { return sqlServerInstanceVersion; }
            set { sqlServerInstanceVersion = value; }
        }

        public int ServerBit
        {
            get { return serverBit; }
            set { serverBit = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, so entries a caller adds through it show up
        /// in this object.
        /// </summary>
        public List<string> Sqlserverx64instances
        {
            get { return sqlServerX64Instances; }
            set { sqlServerX64Instances = value; }
        }

        public List<string> Sqlserverx32instances
        {
            get { return sqlServerX32Instances; }
            set { sqlServerX32Instances = value; }
        }

        public bool Empty
        {
            get { return isEmpty; }
            set { isEmpty = value; }
        }

        /// <summary>
        /// Exposes the field initialized from GetString(1227).
        /// </summary>
        public string SqlServr
        {
            get { return sqlServer; }
            set { sqlServer = value; }
        }

        /// <summary>
        /// Exposes the field initialized from GetString(1241).
        /// </summary>
        public string Sqlbrowser
        {
            get { return sqlBrowser; }
            set { sqlBrowser = value; }
        }

        public string FinalResult
        {
            get { return finalResult; }
            set { finalResult = value; }
        }

        public int ExitCode
        {
            get { return exitCode; }
            set { exitCode = value; }
        }

        public string ExitMessage
        {
            get { return exitMessage; }
            set { exitMessage = value; }
        }

        public string StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        public string EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        /// <summary>
        /// Wraps the requestedAction field.
        /// </summary>
        public string RequestedCAction
        {
            get { return requestedAction; }
            set { requestedAction = value; }
        }

        /// <summary>
        /// Separate from ProductCode; the full constructor does not set it.
        /// </summary>
        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        public string LogFolder
        {
            get { return logFolder; }
            set { logFolder = value; }
        }

        public string ConfigFile
        {
            get { return configFile; }
            set { configFile = value; }
        }

        public string SummaryFile
        {
            get { return summaryFile; }
            set { summaryFile = value; }
        }
    }
}
