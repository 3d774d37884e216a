using System;
using Constants = IxriLin.SupportObjects;

namespace IxriLin.OSInformation
{
    /// <summary>
    /// System check information object. This  object should indicate a specific test. <para/>
    /// </summary>
    public class SystemChecksInformation
    {
        /// <summary>
        /// Both resolve flags start true, so Description and Message are translated unless a caller
        /// turns that off.
        /// </summary>
        public SystemChecksInformation()
        {
            this.DescritionResolve = true;
            this.MessageResolve = true;
            // SystemChecks_NotSet marks an object built without an identifier; it is the lowest
            // enum value.
            this.SystemCheckID = enuSystemChecks.SystemChecks_NotSet;
        }

        public SystemChecksInformation(enuSystemChecks SystemCheckIdentifier)
        {
            this.DescritionResolve = true;
            this.MessageResolve = true;
            this.SystemCheckID = SystemCheckIdentifier;
        }

        /// <summary>
        /// Every property is taken as given; no value is checked or defaulted, so null strings stay
        /// null.
        /// </summary>
        public SystemChecksInformation(string description,
                                       Constants.Constants descriptionConstants,
                                       Constants.Constants descriptionMaximumRequirement,
                                       Constants.Constants descriptionMessage,
                                       Constants.Constants descriptionMinimumRequirement,
                                       bool descritionResolve,
                                       string helpLink,
                                       string logFileDescription,
                                       string maximumRequirement,
                                       string message,
                                       bool messageResolve,
                                       string minimumRequirement,
                                       string requirementActualValue,
                                       bool requirePass,
                                       bool status,
                                       enuSystemChecks systemCheckID,
                                       string tag,
                                       string technicalDescription)
        {
            this.Description = description;
            this.DescriptionConstants = descriptionConstants;
            this.DescriptionMaximumRequirement = descriptionMaximumRequirement;
            this.DescriptionMessage = descriptionMessage;
            this.DescriptionMinimumRequirement = descriptionMinimumRequirement;
            this.DescritionResolve = descritionResolve;
            this.HelpLink = helpLink;
            this.LogFileDescription = logFileDescription;
            this.MaximumRequirement = maximumRequirement;
            this.Message = message;
            this.MessageResolve = messageResolve;
            this.MinimumRequirement = minimumRequirement;
            this.RequirementActualValue = requirementActualValue;
            this.RequirePass = requirePass;
            this.Status = status;
            this.SystemCheckID = systemCheckID;
            this.Tag = tag;
            this.TechnicalDescription = technicalDescription;

        }

        /// <summary>
        /// Describe what actual action Status means
        /// </summary>
        public String Description { get; set; }

        /// <summary>
        /// Name of class that holds count, values etc of DescriptionMaximumRequirement
        /// </summary>
        public Constants.Constants DescriptionConstants { get; set; }

        /// <summary>
        /// Holds constants for the maximum requirement shown with MaximumRequirement.
        /// </summary>
        public Constants.Constants DescriptionMaximumRequirement { get; set; }

        public Constants.Constants DescriptionMessage { get; set; }

        /// <summary>
        /// Holds constants for the minimum requirement shown with MinimumRequirement.
        /// </summary>
        public Constants.Constants DescriptionMinimumRequirement { get; set; }
        /// <summary>
        /// Indicates that the Description Property should be translated
        /// </summary>
        public bool DescritionResolve { get; set; }

        /// <summary>
        /// if present the "Open more info" button will be enabled open this help file in newest version IE. 
        /// </summary>
        public string HelpLink { get; set; }

        /// <summary>
        /// Text for the log file, kept apart from the user-facing Description and Message.
        /// </summary>
        public string LogFileDescription { get; set; }

        /// <summary>
        /// when testing that some value is larger than a maximum value the maximum value is stored here
        /// </summary>
        public string MaximumRequirement { get; set; }

        /// <summary>
        /// describes the Actual status of the test
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Indicates that the Message Property should be resolved
        /// </summary>
        public bool MessageResolve { get; set; }

        /// <summary>
        /// when testing that some value is larger than a minimum value the minimum value is stored here
        /// </summary>
        public string MinimumRequirement { get; set; }

        /// <summary>
        /// the actual value that was found when the test was run
        /// </summary>
        public string RequirementActualValue { get; set; }

        /// <summary>
        /// a system check may warn the user or stop the installation. If stop has been set this property 
        /// must indicate if this is ok. <para/>
        /// static messages and warnings that should not halt the installation the RequirePass return false
        /// </summary>
        public bool RequirePass { get; set; }

        /// <summary>
        /// if Status = true the test was a success
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// the internal system check number.This number is used by "First failed exception" 
        /// might not be set because this is not used by the System Application
        /// </summary>
        public enuSystemChecks SystemCheckID { get; set; }

        /// <summary>
        /// describes what constant class holds the test constante
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// Detail for technical readers, apart from the translated Description.
        /// </summary>
        public string TechnicalDescription { get; set; }

        #region public enums

        /// <summary>
        /// Values are numbered explicitly: NotSet is 1 and the members after it count up by one, so
        /// inserting a member here shifts every later number up to the SQL block.
        /// </summary>
        public enum enuSystemChecks
        {
            /// <summary>
            /// Starting at 1 keeps 0, the default of an unset enum field, outside the named values.
            /// </summary>
            SystemChecks_NotSet = 1,

            //Operating System requirement fails
            SystemChecks_InsufficientOS,

            //Is the MSI out here ?
            SystemChecks_MSIMissinging,

            //domain controller check indicate the machine is online and must be looked at with much care. Soft error.
            SystemChecks_DomainController,

            //only with NT
            SystemChecks_FullAccessNetworkService,

            //Reboot checks that the machine is not pending a reboot
            SystemChecks_Reboot,

            //install to local disk NTFS
            SystemChecks_InstallDirLocalDisk,

            //enough diskspac4e
            SystemChecks_InstallDirEnougDiskSpace,

            //No UNC path allowed
            SystemChecks_InstallDirNonUNCPath,

            //not compressed
            SystemChecks_InstallDirDirectoryNotCompressed,

            //Screen resolution
            SystemChecks_ScreenResolution,


            /// <summary>
            /// The database directory checks mirror the install directory checks above, in the same
            /// order.
            /// </summary>
            SystemChecks_DataBaseDirLocalDisk,
            SystemChecks_DataBaseDirEnougDiskSpace,
            /// <summary>
            /// Follows the install directory pattern, which rejects UNC paths.
            /// </summary>
            SystemChecks_DataBaseDirNonUNCPath,
            //not compressed
            SystemChecks_DataBaseDirDirectoryNotCompressed,

            #region SQLServer

            //Checks the physical SQL Server instance (engine) file exists
            SystemChecks_SQL_SqlServrExe = 50,

            //Checks if the TCP/IP network protocol is enabled
            SystemChecks_SQL_TCPIPEnabled,

            //Checks if the Shared Memory network protocol is enabled                        
            SystemChecks_SQL_SharedMemoryEnabled,

            //Name Pipes has to be disabled
            SystemChecks_SQL_NamedPipesEnabled,

            //Via has to be disabled
            SystemChecks_SQL_ViaEnabled,
                                    
            //Check for Mixed mode authentication
            SystemChecks_SQL_SqlServerAuthenticationMixedMode,

            //Does the service SQL Server exist 
            SystemChecks_SQL_SqlServerExeServiceRunning,

            //Does the service SQL Server Browser exist 
            SystemChecks_SQL_SqlBrowserServiceExeRunning,

            //Check if the SQL Server instance port number has to be added to the firewall exceptions
            //This port is not a default port, all instances have different port numbers
            SystemChecks_SQLServerInstanceSQLBrowserSQLPortSetInFireWall


            #endregion
        }

        #endregion



    }
}
