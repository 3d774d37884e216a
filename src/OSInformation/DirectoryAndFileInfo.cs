/*
 * Gathers Windows security information for files and directories. It builds DirectoryInfo objects
 * from path strings, resolves a domain user to a SID, turns a well-known SID type into an account
 * name, and reads the current Windows identity and a file's access control list. It also formats
 * an exception into multi-line text. The methods take their inputs as parameters and return
 * results; none of them reads or writes the fields, which callers set and read through the
 * matching properties. Most failures are logged through InstallerBootstrapper.InstallInfo.Log and
 * end in a null or fallback return, but the SID lookup for a domain user lets its exceptions reach
 * the caller.
 */
using System;
using System.Security.AccessControl;
using System.Security.Principal;
using System.IO;
using System.Diagnostics;
using System.Text;

namespace IxriLin.OSInformation
{
    [DiagnosticInfo("FileAndFolderSecurity")]
    internal class FileSecurityChecker
    {
        #region priv declarations
        [DiagnosticInfo("<DirInfo>k__BackingField")]
        internal DirectoryInfo TargetDirectoryValue;
        /// <summary>
        /// Read through DirAccessLevel; left unset it holds 0, which matches none of the named
        /// DirectoryAccessLevel members, as they start at 1.
        /// </summary>
        [DiagnosticInfo("<DirAccessLevel>k__BackingField")]
        internal DirectoryAccessLevel AccessLevelValue;
        [DiagnosticInfo("<FileSec>k__BackingField")]
        internal FileSecurity FileSecurityValue;
        [DiagnosticInfo("<DirSec>k__BackingField")]
        internal DirectorySecurity DirectorySecurityValue;
        [DiagnosticInfo("<WinID>k__BackingField")]
        internal WindowsIdentity UserIdentityValue;
        [DiagnosticInfo("<WinIDCurrent>k__BackingField")]
        internal WindowsIdentity CurrentUserIdentityValue;
        [DiagnosticInfo("<SID>k__BackingField")]
        internal SecurityIdentifier UserSidValue;
        [DiagnosticInfo("<AuthRuleColl>k__BackingField")]
        internal AuthorizationRuleCollection AccessRulesValue;
        [DiagnosticInfo("<NTAcc>k__BackingField")]
        internal NTAccount NtAccountValue;
        [DiagnosticInfo("<IsPrimrayParameterDir>k__BackingField")]
        internal bool IsPrimaryParameterDirValue;
        [DiagnosticInfo("<NTAccountUserName>k__BackingField")]
        internal string NtAccountUserNameValue;
        [DiagnosticInfo("<NTAccountDomain>k__BackingField")]
        internal string NtAccountDomainValue;
        [DiagnosticInfo("<FileOrPathToCheck>k__BackingField")]
        internal string PathToCheckValue;


        #endregion priv declarations

        #region Contructors
        /// <summary>
        /// Leaves every field at its default (null, false or 0); nothing is filled until a caller
        /// sets the properties.
        /// </summary>
        public FileSecurityChecker() { }
        #endregion

        #region public Porperties
        [DiagnosticInfo("DirInfo")]
        public DirectoryInfo DirInfo
        {
            set { TargetDirectoryValue = value; }
            get { return TargetDirectoryValue; }
        }
         [DiagnosticInfo("DirAccessLevel")]
    public DirectoryAccessLevel DirAccessLevel
        {
            set { AccessLevelValue = value; }
            get { return AccessLevelValue; }
        }

         [DiagnosticInfo("FileSec")]
    public FileSecurity FileSec
        {
            set { FileSecurityValue = value; }
            get { return FileSecurityValue; }
        }

         [DiagnosticInfo("DirSec")]
    public DirectorySecurity DirSec
        {
            set { DirectorySecurityValue = value; }
            get { return DirectorySecurityValue; }
        }

         [DiagnosticInfo("WinID")]
    public WindowsIdentity WinID
        {
            set { UserIdentityValue = value; }
            get { return UserIdentityValue; }
        }
         [DiagnosticInfo("WinIDCurrent")]
    public WindowsIdentity WinIDCurrent
        {
            set { CurrentUserIdentityValue = value; }
            get { return CurrentUserIdentityValue; }
        }
         [DiagnosticInfo("SID")]
    public SecurityIdentifier SID
        {
            set { UserSidValue = value; }
            get { return UserSidValue; }
        }
         [DiagnosticInfo("AuthRuleColl")]
    public AuthorizationRuleCollection AuthRuleColl
        {
            set { AccessRulesValue = value; }
            get { return AccessRulesValue; }
        }

         [DiagnosticInfo("NTAcc")]
    public NTAccount NTAcc
        {
            set { NtAccountValue = value; }
            get { return NtAccountValue; }
        }
         [DiagnosticInfo("IsPrimrayParameterDir")]
    public bool IsPrimrayParameterDir
        {
            set { IsPrimaryParameterDirValue = value; }
            get { return IsPrimaryParameterDirValue; }
        }
         [DiagnosticInfo("NTAccountUserName")]
    public string NTAccountUserName 
         {
            set { NtAccountUserNameValue = value; }
            get { return NtAccountUserNameValue; }
        }
         [DiagnosticInfo("NTAccountDomain")]
    public string NTAccountDomain
        {
            set { NtAccountDomainValue = value; }
            get { return NtAccountDomainValue; }
        }
         [DiagnosticInfo("FileOrPathToCheck")]
    public string PathToCheck
        {
            set { PathToCheckValue = value; }
            get { return PathToCheckValue; }
        }
        #endregion public properties

        #region Public Methodes

        #region Get Information
        /// <summary>
        /// Gets a directoryinfo from a string of path information
        /// </summary>
        /// <param name="DirectoryPath">path of directory to get info for</param>
        /// <param name="DirectoryInfo">the directory info </param>
        /// <returns>the directory info</returns>
        /// 

        [DiagnosticInfo("GetDirectoryInfoObject")]
    private DirectoryInfo GetDirectoryInfoObject(string DirectoryPath, DirectoryInfo DirectoryInfo)
        {
            //Try to construct directory info and trap any errors
            //that results from illegal pathsnames or file names
            try
            {
                // The DirectoryInfo parameter serves as the fallback: if construction throws
                // (null, empty or invalid path, or one that is too long), the error is logged and
                // the caller's own object comes back unchanged. Construction does not touch the
                // disk, so a path to a directory that does not exist still succeeds.
                DirectoryInfo = new DirectoryInfo(DirectoryPath);
            }
            catch (Exception ex)
            {
                InstallerBootstrapper.InstallInfo.Log(ex);
            }

            return DirectoryInfo;
        }//private DirectoryInfo GetDirectoryInfoObject(string DirectoryPath, DirectoryInfo DirectoryInfo)

        /// <summary>
        /// gets a DirectoryInfo based on a path string input
        /// </summary>
        /// <param name="DirectoryPath"></param>
        /// <param name="DirectoryInfo"></param>
        /// <returns></returns>
        [DiagnosticInfo("GetDirectroyInfo")]
    private DirectoryInfo GetDirectroyInfo(string DirectoryPath, DirectoryInfo DirectoryInfo)
        {
            // Only delegates, so the same rule holds: on failure the DirectoryInfo passed in is
            // returned as is, and if null was passed in the result is null.
            DirectoryInfo = GetDirectoryInfoObject(DirectoryPath, DirectoryInfo);
            return DirectoryInfo;
        }//private DirectoryInfo GetDirectroyInfo(string DirectoryPath, DirectoryInfo DirectoryInfo)

        /// <summary>
        /// gets the SID of a specific domain user
        /// </summary>
        /// <param name="Domain"></param>
        /// <param name="UserName"></param>
        /// <returns></returns>
        [DiagnosticInfo("GetSIDforASpesificDomainUser")]
    private SecurityIdentifier GetSIDforASpesificDomainUser(string Domain, string UserName)
        {
            //https://msdn.microsoft.com/en-us/library/system.security.principal.ntaccount.translate%28v=vs.110%29.aspx

            SecurityIdentifier SecurityIdentifier = null;
            try
            {
                // The NTAccount constructor rejects a null or empty domain or user name; Translate
                // then asks Windows to map the name and throws IdentityNotMappedException when the
                // account can't be resolved.
                NTAccount NTAccount = new NTAccount(Domain, UserName);
                SecurityIdentifier = ( NTAccount.Translate(typeof(SecurityIdentifier))) as SecurityIdentifier;
            }
            catch (IdentityNotMappedException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Both catch blocks throw again, so unlike the other lookups here a failed mapping
            // reaches the caller instead of yielding null.
            return SecurityIdentifier;
        }//private SecurityIdentifier GetSIDforASpesificDomainUser(string Domain, string UserName)

        /// <summary>
        /// gets a ntaccount from a a wellknow SID and teh user in which the process takes place
        /// </summary>
        /// <param name="TypeOfSID"></param>
        /// <returns></returns>
        [DiagnosticInfo("GetNTAccountForSID")]
    public NTAccount GetAccountForSid(WellKnownSidType TypeOfSID )
        {

            NTAccount NTAccount = null;
            try
	        {
                // No domain SID is passed, so only well-known types that need no domain can be
                // built; for the others the constructor throws, the error is logged and null comes
                // back.
                SecurityIdentifier NTID = new SecurityIdentifier(TypeOfSID,null);
                // Translate maps the SID to a DOMAIN\name account; a SID that Windows can't map
                // also ends in the catch.
                NTAccount = NTID.Translate(typeof(NTAccount)) as NTAccount;
	        }
	        catch (Exception ex)
	        {
                InstallerBootstrapper.InstallInfo.Log(ex);
	        }
            return NTAccount;

        }//public NTAccount GetAccountForSid(WellKnownSidType TypeOfSID)

        /// <summary>
        /// gets the windows identity the process is debug under
        /// </summary>
        /// <returns></returns>
        [DiagnosticInfo("GetWindowsIdentityCurrentUser")]
    public WindowsIdentity GetCurrentWindowsIdentity() 
        {
            //https://msdn.microsoft.com/en-us/library/system.security.principal.windowsidentity.getcurrent%28v=vs.110%29.aspx

            WindowsIdentity CureuntID = null;
            // GetCurrent returns the identity of the calling thread, which is the impersonated
            // user when impersonation is active; WindowsIdentity is disposable and the caller owns
            // the returned object.
            CureuntID = WindowsIdentity.GetCurrent();
            return CureuntID;
        }//public WindowsIdentity GetCurrentWindowsIdentity()
        #endregion

        [DiagnosticInfo("GetFileDirectorySecurity")]
    public FileSecurity GetFileDirectorySecurity(string FileName)
        {
            //https://msdn.microsoft.com/en-us/library/system.security.authorizationrule_properties%28v=vs.110%29.aspx
            //https://msdn.microsoft.com/en-us/library/system.security.authorizationrule_methods%28v=vs.110%29.aspx

            FileSecurity FileSecurity = null;

            try
            {

                // GetAccessControl reads the file's access rules, owner and group; a missing file,
                // a path the process may not read or a null name is logged and the method returns
                // null.
                FileSecurity = File.GetAccessControl(FileName);

            }
            catch (Exception ex)
            {

                InstallerBootstrapper.InstallInfo.Log(ex);
            }

            return FileSecurity;
        }



        [DiagnosticInfo("FormatExceptionInfoToString")]
    public string AccessLevel(Exception ex)
        {
            // Builds a labelled text of the exception's properties, one per line; a null property
            // such as an unset HelpLink concatenates as an empty string, so its label stands
            // alone.
            StringBuilder ExceptionData = new StringBuilder();

            ExceptionData.Append("Exception information: ");
            // PadRight only pads labels shorter than the width: "Error data: " (12 characters)
            // gains 3 spaces to reach 15, while "Exception details caught: " (26) stays as is.
            short ColWidthToColl1 = 15;
            // At width 5 neither label it serves is padded, since "Exception at: " already has 14
            // characters.
            short ColWidthToColl2 = 5;
            
            ExceptionData.Append(Environment.NewLine);
            ExceptionData.Append("Exception details caught: ".PadRight(ColWidthToColl1) + ex.TargetSite);
            ExceptionData.Append(Environment.NewLine);
            ExceptionData.Append("Error data: ".PadRight(ColWidthToColl1) + ex.Data);
            ExceptionData.Append(Environment.NewLine);
            ExceptionData.Append(Resources.Error.ToString().PadRight(ColWidthToColl1) + ex.Message);
            ExceptionData.Append(Environment.NewLine);
            ExceptionData.Append(Resources.Link.ToString().PadRight(ColWidthToColl1) + ex.HelpLink);
            ExceptionData.Append(Environment.NewLine);
            ExceptionData.Append("Source: ".PadRight(ColWidthToColl1) + ex.Source);
            ExceptionData.Append(Environment.NewLine);
            ExceptionData.Append("Exception at: ".PadRight(ColWidthToColl2) + ex.StackTrace);
            ExceptionData.Append(Environment.NewLine);
            // InnerException is appended through its ToString, which includes its type, message
            // and stack trace; with no inner exception only the label remains.
            ExceptionData.Append("Inner Exception: ".PadRight(ColWidthToColl2) + ex.InnerException);

            return ExceptionData.ToString();
        }//public string AccessLevel(Exception ex)


        #region Declarations

        /// <summary>
        /// Numbered from 1, so the default value 0 of a variable of this type matches no member.
        /// </summary>
        [DiagnosticInfo("DirectoryOrFile")]
    public enum DirectoryOrFile { [DiagnosticInfo("isFile")]
    IsFile = 1, [DiagnosticInfo("isDirectory")]
    IsDirectory = 2, [DiagnosticInfo("isNotExist")]
    DoesNotExist = 3 }
         /// <summary>
         /// Type of AccessLevelValue; members run from 1 (NoAccess) to 4 (AccessSufficient).
         /// </summary>
         [DiagnosticInfo("DirectoryAccessLevel")]
    public enum DirectoryAccessLevel { [DiagnosticInfo("noAccess")]
    NoAccess = 1, [DiagnosticInfo("AccessNotDetermined")]
    AccessNotDetermined = 2, [DiagnosticInfo("AccessInSufficient")]
    AccessInsufficient = 3, [DiagnosticInfo("AccessSufficient")]
    AccessSufficient = 4 }
        #endregion
        #endregion public methodes
    }//internal class FileSecurityChecker
}//namespace IxriLin.OSInformation
