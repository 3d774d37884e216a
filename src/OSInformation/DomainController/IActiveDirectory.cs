using System;
using System.Collections.Generic;
using System.DirectoryServices;

namespace IxriLin.OSInformation.DomainController
{
    /// <summary>
    /// Active Directory access for user lookup, authentication and account creation. Paths are LDAP
    /// strings, and GenerateLDAP builds one from server, domain and extension.
    /// </summary>
    public interface IActiveDirectory
    {
        IList<Account> GetUsers();
        IList<Account> GetUsers(String logonServerOnlyServerName, string userDomain, string domainExtension, string userName);
        IList<Account> GetUsers(string LDAP);

        String GenerateLDAP(String LogOnServer, String Domain, String Extension);

        Boolean IsLoggedOnUserPartOfDirectoryEntry(String LDAP, String logOnUserName);

        IList<DirectoryEntry> ListActiveDirectoryObjects(string LDAPPath);

        Boolean AuthenticateUser(string userName, string password, string domain);

        Boolean CreateADUserAccount(String ldapPath, String userName, String userPassword);
        String FindLDAPPathForLoggedOnuser(String logonServerOnlyServerName, string userDomain, string domainExtension, string userName);
    }
}
