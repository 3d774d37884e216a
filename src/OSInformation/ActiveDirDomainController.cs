/*
 * Reads identity and domain details for the current process from the current Windows identity and
 * from environment variables, and gives them to the installer. UserInformation wraps
 * WindowsIdentity.GetCurrent into identity and string results that fall back to null, logging any
 * failure instead of throwing. ActiveDirDomainController gathers environment values once when it
 * is constructed, stores them in settable properties, and uses them to decide whether the machine
 * is treated as a domain controller. Its directory operations (listing users, authenticating,
 * creating accounts, finding an LDAP path) all delegate to the IActiveDirectory instance handed to
 * Init. All logging in both classes goes through InstallerBootstrapper.InstallInfo.Log.
 */
namespace IxriLin.OSInformation
{
    using System;
    using System.Collections.Generic;
    using System.Security.Principal;
    using System.Text;
    using IxriLin.OSInformation.DomainController;

    /// <summary>
    /// Each lookup method below calls WindowsIdentity.GetCurrent afresh and keeps no state between
    /// calls. When the call or the parsing fails, it logs the exception and returns null.
    /// </summary>
    [DiagnosticInfo("UserInformation")]
    internal class UserInformation
    {
        /// <summary>
        /// Returns the identity object itself, or null if GetCurrent throws, so callers must check
        /// for null before using it.
        /// </summary>
        [DiagnosticInfo("GetDomainAndCurrentUser")]
        public WindowsIdentity GetDomainAndCurrentUser()
        {
            WindowsIdentity oWindowsIdentity = null;
            try
            {
                oWindowsIdentity = WindowsIdentity.GetCurrent();
            }
            catch (Exception ex)
            {
                LogException(ex, StringDecryptor.GetString(1996));
            }

            return oWindowsIdentity;
        }

        /// <summary>
        /// Returns the full account name as given by WindowsIdentity.Name. The two split-based
        /// methods below expect this name to be in a form with a backslash separating two parts.
        /// </summary>
        [DiagnosticInfo("GetDomainAndCurrentUserAsString")]
        public string GetDomainAndCurrentUserAsString()
        {
            string sDomainUserString = null;
            try
            {
                sDomainUserString = WindowsIdentity.GetCurrent().Name;
            }
            catch (Exception ex)
            {
                LogException(ex, StringDecryptor.GetString(1996));
            }

            return sDomainUserString;
        }

        [DiagnosticInfo("GetDomainAsString")]
        public string GetDomainAsString()
        {
            string sDomain = null;
            try
            {
                string sUser = WindowsIdentity.GetCurrent().Name;

                // Splitting on the backslash and taking element 0 gives the text before the first
                // backslash, so "CORP\alice" yields "CORP". A name with no backslash is returned
                // whole.
                sDomain = sUser.Split('\\')[0];
            }
            catch (Exception ex)
            {
                LogException(ex, StringDecryptor.GetString(1997));
            }

            return sDomain;
        }

        [DiagnosticInfo("GetUserNameAsString")]
        public string GetUserNameAsString()
        {
            string sUsername = null;
            try
            {
                string sUser = WindowsIdentity.GetCurrent().Name;

                // Element 1 is the text between the first backslash and any second one, so
                // "CORP\alice" yields "alice". A name without a backslash makes the index throw,
                // and the catch turns that into a logged error and a null result.
                sUsername = sUser.Split('\\')[1];
            }
            catch (Exception ex)
            {
                LogException(ex, StringDecryptor.GetString(1998));
            }

            return sUsername;
        }

        /// <summary>
        /// The four overloads only forward to the installer log. This one passes the method label
        /// first and the exception second, which is the order Log takes.
        /// </summary>
        [DiagnosticInfo("LogException")]
        public void LogException(Exception oEx, string sMethodName)
        {
            InstallerBootstrapper.InstallInfo.Log(sMethodName, oEx);
        }

        [DiagnosticInfo("LogException")]
        public void LogException(string logText, bool skiplines)
        {
            InstallerBootstrapper.InstallInfo.Log(logText, skiplines);
        }

        [DiagnosticInfo("LogException")]
        public void LogException(string logText)
        {
            InstallerBootstrapper.InstallInfo.Log(logText);
        }

        [DiagnosticInfo("LogException")]
        public void LogException(Exception oEx)
        {
            InstallerBootstrapper.InstallInfo.Log(oEx);
        }

        /// <summary>
        /// The fields and properties below are plain storage. None of the methods in this class
        /// read or write them, so they hold only what a caller assigns.
        /// </summary>
        [DiagnosticInfo("<AuthenticationType>k__BackingField")]
        internal string authenticationType;
        [DiagnosticInfo("<DomainName>k__BackingField")]
        internal string domainName;
        [DiagnosticInfo("<IsAnonymous>k__BackingField")]
        internal bool isAnonymous;
        [DiagnosticInfo("<IsAuthenticated>k__BackingField")]
        internal bool isAuthenticated;
        [DiagnosticInfo("<IsGuest>k__BackingField")]
        internal bool isGuest;
        [DiagnosticInfo("<IsSystem>k__BackingField")]
        internal bool isSystem;
        [DiagnosticInfo("<Owner>k__BackingField")]
        internal SecurityIdentifier owner;
        [DiagnosticInfo("<User>k__BackingField")]
        internal SecurityIdentifier user;
        [DiagnosticInfo("<UserName>k__BackingField")]
        internal string userNameValue;
        [DiagnosticInfo("AuthenticationType")]
        public string AuthenticationType
        {
            get
            {
                return authenticationType;
            }

            set
            {
                authenticationType = value;
            }
        }

        [DiagnosticInfo("DomainName")]
        public string DomainName
        {
            get
            {
                return domainName;
            }

            set
            {
                domainName = value;
            }
        }

        [DiagnosticInfo("IsAnonymous")]
        public bool IsAnonymous
        {
            get
            {
                return isAnonymous;
            }

            set
            {
                isAnonymous = value;
            }
        }

        [DiagnosticInfo("IsAuthenticated")]
        public bool IsAuthenticated
        {
            get
            {
                return isAuthenticated;
            }

            set
            {
                isAuthenticated = value;
            }
        }

        [DiagnosticInfo("IsGuest")]
        public bool IsGuest
        {
            get
            {
                return isGuest;
            }

            set
            {
                isGuest = value;
            }
        }

        [DiagnosticInfo("IsSystem")]
        public bool IsSystem
        {
            get
            {
                return isSystem;
            }

            set
            {
                isSystem = value;
            }
        }

        [DiagnosticInfo("Owner")]
        public SecurityIdentifier Owner
        {
            get
            {
                return owner;
            }

            set
            {
                owner = value;
            }
        }

        [DiagnosticInfo("User")]
        public SecurityIdentifier User
        {
            get
            {
                return user;
            }

            set
            {
                user = value;
            }
        }

        [DiagnosticInfo("UserName")]
        public string UserName
        {
            get
            {
                return userNameValue;
            }

            set
            {
                userNameValue = value;
            }
        }
    }

    /// <summary>
    /// This object represents the Active directory on the computer, this is in combination with the other information from the computer
    /// and the computers domain. get info about computer and the domaincontroller
    /// </summary>
    public class ActiveDirDomainController
    {
        #region constructor
        /// <summary>
        /// Reads each environment-derived value through the private getters, each of which logs
        /// what it found, then stores them together with a new ActiveDirectoryClient. Arguments are
        /// evaluated left to right, so the domain-controller check runs first, and it reads the
        /// logon server and DNS domain variables again on its own.
        /// </summary>
        public ActiveDirDomainController()
        {
            Init(IsComputerDomainControllerEnvVar(), GetUserDnsDomain(), GetUserDomain(), GetDomainExtension(), GetLogOnServer(), GetLogOnServerOnlyServerName(), GetUserName(), new ActiveDirectoryClient());
        }

        /// <summary>
        /// Initializarea
        /// </summary>
        public ActiveDirDomainController(bool isDomainController, string userDnsDomain, string userDomain, string domainExtension, string logonServer, string logonServerOnlyServerName, string userName, IActiveDirectory _activedirectory)
        {
            // Lets a caller supply every value and the IActiveDirectory implementation directly.
            // No environment variable is read and nothing is logged at construction.
            Init(isDomainController, userDnsDomain, userDomain, domainExtension, logonServer, logonServerOnlyServerName, userName, _activedirectory);
        }

        #endregion constructor

        #region properties

        /// <summary>
        /// Every call in the ADInformation region goes to this object. It is assigned only in Init
        /// and is not checked for null before use.
        /// </summary>
        [DiagnosticInfo("_activeDirectory")]
        internal IActiveDirectory activeDirectory;
        [DiagnosticInfo("<ComputerIsDomainControllerEnv>k__BackingField")]
        internal bool computerIsDomainControllerEnv;
        [DiagnosticInfo("<DomainExtension>k__BackingField")]
        internal string domainExtension;
        [DiagnosticInfo("<LogOnServer>k__BackingField")]
        internal string logOnServer;
        [DiagnosticInfo("<LogOnServerOnlyServer>k__BackingField")]
        internal string logOnServerOnlyServer;
        [DiagnosticInfo("<UserDnsDomain>k__BackingField")]
        internal string userDnsDomain;
        [DiagnosticInfo("<UserDomain>k__BackingField")]
        internal string userDomain;
        [DiagnosticInfo("<UserName>k__BackingField")]
        internal string userNameField;


        /// <summary>
        /// is true if the computer is a domain controller
        /// </summary>
        public bool ComputerIsDomainControllerEnv
        {
            // Has a public setter, and GetUsers() reads it on every call, so changing it after
            // construction changes whether that overload queries the directory.
            get
            {
                return computerIsDomainControllerEnv;
            }

            set
            {
                computerIsDomainControllerEnv = value;
            }
        }

        /// <summary>
        /// if computer is connected to a domain this value will exist
        /// </summary>
        public string DomainExtension
        {
            get
            {
                return domainExtension;
            }

            set
            {
                domainExtension = value;
            }
        }

        /// <summary>
        /// the logon server of the computer
        /// </summary>
        public string LogOnServer
        {
            get
            {
                return logOnServer;
            }

            set
            {
                logOnServer = value;
            }
        }

        /// <summary>
        /// only gets the server name, removes the '\\'
        /// </summary>
        public string LogOnServerOnlyServer
        {
            // CreateAdUserAccount reads this value as the server argument when it resolves the
            // LDAP path.
            get
            {
                return logOnServerOnlyServer;
            }

            set
            {
                logOnServerOnlyServer = value;
            }
        }

        /// <summary>
        /// the full name of the domain the computer is connected to
        /// </summary>
        public string UserDnsDomain
        {
            get
            {
                return userDnsDomain;
            }

            set
            {
                userDnsDomain = value;
            }
        }

        /// <summary>
        /// name of the domain the computer is connected to
        /// </summary>
        public string UserDomain
        {
            get
            {
                return userDomain;
            }

            set
            {
                userDomain = value;
            }
        }

        /// <summary>
        /// the logged in users username
        /// </summary>
        public string UserName
        {
            get
            {
                return userNameField;
            }

            set
            {
                userNameField = value;
            }
        }
        #endregion properties

        #region methods

        /// <summary>
        /// initialzes the varables
        /// </summary>
        [DiagnosticInfo("Init")]
        void Init(bool isDomainController, string userDnsDomain, string userDomain, string domainExtension, string logonServer, string logonServerOnlyServerName, string userName, IActiveDirectory _activedirectory)
        {
            // Only copies arguments into fields through the property setters. Nothing is validated
            // or trimmed here, so empty strings returned by GetAdProperties are stored as they
            // are.
            activeDirectory = _activedirectory;
            ComputerIsDomainControllerEnv = isDomainController;
            DomainExtension = domainExtension;
            LogOnServer = logonServer;
            LogOnServerOnlyServer = logonServerOnlyServerName;
            UserDnsDomain = userDnsDomain;
            UserDomain = userDomain;
            UserName = userName;
        }

        #region environmentinformation

        /// <summary>
        /// makes sure if the Variables like: USERDOMAIN, USERDNSDOMAIN and LOGONSERVER limited to the computers hostname are exist on the environment in system if
        /// so the machine is a DomainController.
        /// if a domaincontroller it would be possible to get more information through the Active Directory
        /// </summary>
        public bool IsComputerDomainControllerEnvVar()
        {
            // The result is true only when two conditions hold: the machine name and the logon
            // server value compare equal once both are in the same prefixed form, and the user DNS
            // domain variable is non-empty. Any exception is logged and leaves the result false.
            LogException(StringDecryptor.GetString(1795));
            bool bIsDomainController = false;
            try
            {
                String s_computername = System.Environment.MachineName;
                string sDomain = GetLogOnServer();

                string sMachinename4Compare = s_computername;
                string sDomainname4Compare = sDomain;

                // A name gets the prefix from FormatMachineNameLogonServer only when
                // DoesTextNeedFormat returns false. That happens when the name does not start with
                // a backslash or when it contains lookup string 1800. A machine name normally has
                // no leading backslash, so it is prefixed, while a logon server value that starts
                // with a backslash is compared as read.
                if (!DoesTextNeedFormat(s_computername))
                    sMachinename4Compare = FormatMachineNameLogonServer(s_computername, true);

                if (!DoesTextNeedFormat(sDomain))
                    sDomainname4Compare = FormatMachineNameLogonServer(sDomain, true);

                // Plain ordinal string equality is used, so a case difference between the machine
                // name and the logon server value makes the check fail.
                if (sMachinename4Compare == sDomainname4Compare && GetUserDnsDomain() != "")
                    bIsDomainController = true;

                // Logs each compared value next to its raw source, so a mismatch can be traced in
                // the install log.
                LogException(StringDecryptor.GetString(1796) + sMachinename4Compare + StringDecryptor.GetString(439) + s_computername + StringDecryptor.GetString(440));
                LogException(StringDecryptor.GetString(1797) + sDomainname4Compare + StringDecryptor.GetString(439) + sDomain + StringDecryptor.GetString(440));

            }
            catch (Exception Ex)
            {
                LogException(Ex, StringDecryptor.GetString(1798));

            }

            LogException(StringDecryptor.GetString(1799));

            return bIsDomainController;
        }

        /// <summary>
        /// makes sure call is not skiped for other reasons then
        ///  if string starts with \\
        /// </summary>
        [DiagnosticInfo("DoesTextNeedFormat")]
        private bool DoesTextNeedFormat(string sCheckString)
        {
            bool bResult = false;
            // Returns true only when the string does not contain lookup string 1800 and its first
            // character is a backslash. An empty string gives false because IndexOf returns -1. A
            // null argument throws, which IsComputerDomainControllerEnvVar catches, leaving its
            // result false.
            if (!sCheckString.Contains(StringDecryptor.GetString(1800)) && (sCheckString.IndexOf('\\') == 0))
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// adds two \\ in the begining of the servername if true
        /// </summary>
        [DiagnosticInfo("FormatMachineNameLogonServer")]
        private string FormatMachineNameLogonServer(string Message, bool prefix)
        {
            try
            {
                StringBuilder sFormatedValue = new StringBuilder();

                // With prefix true, lookup string 79 is added twice before the message. With
                // prefix false, the message is returned unchanged.
                if (prefix)
                {
                    sFormatedValue.Append(StringDecryptor.GetString(79));
                    sFormatedValue.Append(StringDecryptor.GetString(79));
                }

                sFormatedValue.Append(Message);

                return sFormatedValue.ToString();
            }
            catch (Exception Ex)
            {
                LogException(Ex, StringDecryptor.GetString(1801));
                LogException(StringDecryptor.GetString(1802));

                // On any exception the original argument is returned, so the caller's comparison
                // still runs on the unformatted value.
                return Message;
            }
        }

        /// <summary>
        /// retrieves adproperties such as "USERDOMAIN" and "USERDNSDOMAIN"
        /// </summary>
        [DiagnosticInfo("GetAdProperties")]
        private string GetAdProperties(string PropertyName)
        {
            // Starts as empty so that a missing variable or a thrown exception returns "" rather
            // than null. This lets GetDomainExtension and GetLogOnServerOnlyServerName call string
            // methods on the result without a null check.
            string sGeneratedProperty = "";
            StringBuilder sLoggText = new StringBuilder();
            try
            {
                sGeneratedProperty = System.Environment.GetEnvironmentVariable(PropertyName);
                sLoggText.Append(StringDecryptor.GetString(1803));
                // Padding the variable name to 25 characters keeps the logged values aligned in
                // columns.
                sLoggText.Append(PropertyName.PadRight(25));
                sLoggText.Append(StringDecryptor.GetString(220));

                // When the variable is not set, a marker line is logged and the value becomes
                // empty. The same builder is then logged a second time with the empty value
                // appended.
                if (sGeneratedProperty == null)
                {
                    sLoggText.Append(StringDecryptor.GetString(1804));
                    LogException(sLoggText.ToString());

                    sGeneratedProperty = "";
                }
                sLoggText.Append(sGeneratedProperty);
                LogException(sLoggText.ToString());
            }
            catch (Exception Ex)
            {
                sLoggText.Append(StringDecryptor.GetString(1805));
                sLoggText.Append(PropertyName);
                LogException(Ex, sLoggText.ToString());
            }
            return sGeneratedProperty;
        }

        [DiagnosticInfo("GetAdProperties")]
        private string GetAdProperties(string PropertyName, string PropertyFrIndex)
        {
            // Unlike the one-argument overload, this one labels the log line with PropertyFrIndex
            // instead of the variable name. It also does not replace a missing variable with "",
            // so it can return null.
            string sGeneratedProperty = "";
            StringBuilder sLoggText = new StringBuilder();

            try
            {
                sGeneratedProperty = System.Environment.GetEnvironmentVariable(PropertyName);

                sLoggText.Append(StringDecryptor.GetString(1803));
                sLoggText.Append(PropertyFrIndex);
                sLoggText.Append(StringDecryptor.GetString(220));
                sLoggText.Append(sGeneratedProperty);

                LogException(sLoggText.ToString());

            }
            catch (Exception Ex)
            {
                sLoggText.Append(StringDecryptor.GetString(1805));
                sLoggText.Append(PropertyName);
                LogException(Ex, sLoggText.ToString());
            }

            return sGeneratedProperty;
        }

        /// <summary>
        /// this will get the extension of the domain, the part after the first '.'
        /// </summary>
        [DiagnosticInfo("GetDomainExtension")]
        private string GetDomainExtension()
        {
            string sDomainExtension = "";
            // Reads the same environment variable as GetUserDnsDomain. An unset variable arrives
            // here as "", which fails the Contains check and returns "".
            string sDomain = GetAdProperties(StringDecryptor.GetString(1806));

            if (sDomain.Contains(StringDecryptor.GetString(52)))
            {
                string[] sDomains = sDomain.Split('.');
                // Takes only the second dot-separated segment, not everything after the first dot.
                // For example, "corp.example.com" splits into three parts, and index 1 gives
                // "example".
                sDomainExtension = sDomains[1];
            }

            return sDomainExtension;
        }

        /// <summary>
        /// this will remove the '\\' from the logon server returning just the server name
        /// </summary>
        [DiagnosticInfo("GetLogOnServerOnlyServerName")]
        private string GetLogOnServerOnlyServerName()
        {
            // Reads the same variable as GetLogOnServer. It removes every occurrence of lookup
            // string 79 anywhere in the value, not only at the start.
            string sAdProperty = GetAdProperties(StringDecryptor.GetString(1807));
            return sAdProperty.Replace(StringDecryptor.GetString(79), "");
        }

        [DiagnosticInfo("GetLogOnServer")]
        private string GetLogOnServer()
        {
            // Returns "" rather than null when the variable is missing. For "", DoesTextNeedFormat
            // returns false, so IsComputerDomainControllerEnvVar compares the machine name against
            // the prefix alone.
            return GetAdProperties(StringDecryptor.GetString(1807));
        }

        [DiagnosticInfo("GetUserDnsDomain")]
        private string GetUserDnsDomain()
        {
            return GetAdProperties(StringDecryptor.GetString(1806));
        }

        [DiagnosticInfo("GetUserDomain")]
        private string GetUserDomain()
        {
            return GetAdProperties(StringDecryptor.GetString(1808));
        }

        [DiagnosticInfo("GetUserName")]
        private string GetUserName()
        {
            return GetAdProperties(StringDecryptor.GetString(1809));
        }

        #endregion environmentinformation

        #region ADInformation

        /// <summary>
        /// gets users of domain if the computer is a domain controller
        /// </summary>
        public IList<Account> GetUsers()
        {
            // Depends on the flag captured at construction or set later through the property. When
            // the flag is false, no directory call is made and an empty list comes back.
            // Exceptions from the directory client are not caught in this overload, unlike the two
            // below.
            if (ComputerIsDomainControllerEnv)
            {
                return activeDirectory.GetUsers();
            }
            return new List<Account>();
        }

        /// <summary>
        /// gets users of the domain
        /// </summary>
        public IList<Account> GetUsers(string logonServerOnlyServerName, string userDomain, string domainExtension, string userName)
        {
            // Uses the arguments given rather than the stored properties. Any failure is logged
            // and returned as an empty list.
            try
            {
                return activeDirectory.GetUsers(logonServerOnlyServerName, userDomain, domainExtension, userName);
            }
            catch (Exception Ex)
            {
                LogException(Ex, StringDecryptor.GetString(1810));
                return new List<Account>();
            }
        }

        /// <summary>
        /// makes ldap query search with the string provided as an argument
        /// </summary>
        public IList<Account> GetUsers(string ldap)
        {
            IList<Account> myusers = new List<Account>();
            try
            {
                // The assignment inside the return runs only when the call succeeds. On failure
                // the catch logs the exception and the empty list created above is returned.
                return myusers = activeDirectory.GetUsers(ldap);
            }
            catch (Exception Ex)
            {
                LogException(Ex, StringDecryptor.GetString(1810));
            }
            return myusers;
        }

        public bool AuthenticateUser(string username, string password)
        {
            // Always passes the stored UserDomain as the domain argument. Exceptions from the
            // client reach the caller.
            return activeDirectory.AuthenticateUser(username, password, UserDomain);
        }

        public bool CreateAdUserAccount(string userName, string userPassword)
        {
            // Resolves the LDAP path first, from the stored logon server name, domain, extension
            // and user name, then creates the new account under that path. Exceptions from either
            // call reach the caller.
            string ldappath = FindLdappAthForLoggedOnUser(LogOnServerOnlyServer, UserDomain, DomainExtension, UserName);

            return activeDirectory.CreateADUserAccount(ldappath, userName, userPassword);
        }

        /// <summary>
        /// finds user through ldap
        /// </summary>
        public string FindLdappAthForLoggedOnUser(string logOnServerOnlyServer, string userDomain, string domainExtension, string userName)
        {
            return activeDirectory.FindLDAPPathForLoggedOnuser(logOnServerOnlyServer, userDomain, domainExtension, userName);
        }
        #endregion ADInformation

        #region logger
        /// <summary>
        /// Logger logg exceptions
        /// </summary>
        public void LogException(Exception oEx, string methodname)
        {
            // These are the same forwarding overloads as in UserInformation, repeated here so this
            // class can log without holding a UserInformation instance.
            InstallerBootstrapper.InstallInfo.Log(methodname, oEx);
        }

        public void LogException(string logText, bool skiplines)
        {
            InstallerBootstrapper.InstallInfo.Log(logText, skiplines);
        }

        public void LogException(string logText)
        {
            InstallerBootstrapper.InstallInfo.Log(logText);
        }

        public void LogException(Exception oEx)
        {
            InstallerBootstrapper.InstallInfo.Log(oEx);
        }
        #endregion
        #endregion
    }
}
