/*
 * Reads and changes an LDAP directory through System.DirectoryServices: it lists user accounts,
 * checks whether a named user is present, checks credentials and creates users. Listing builds a
 * path with GenerateLDAP and stores it in LdapString. It then searches the subtree with one filter
 * and two loaded properties. BuildAccountList turns each result into an Account through
 * GetSearchResultProperty, drops incomplete ones and sorts the rest by display name. The
 * logged-on-user variants first list the immediate children of the generated path, then run a full
 * subtree search under each child to find the one that holds the user. All logging passes to
 * InstallerBootstrapper.InstallInfo.Log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
namespace IxriLin.OSInformation.DomainController
{
    /// <summary>
    /// This class is used to communicate with the ActiveDirectory 
    /// to create ActiveDirectory accounts
    /// and to manage and handle ActiveDirectory accounts and
    /// groups.
    /// This class implements the IActiveDirectory interface.
    /// </summary>
    [DiagnosticInfo("ActiveDirectory")]
    internal class ActiveDirectoryClient : IActiveDirectory
    {
        public ActiveDirectoryClient() { }
        /// <summary>
        /// Gets or sets the LDAP string.
        /// </summary>
        /// <value>
        /// The LDAP string.
        /// </value>
        [DiagnosticInfo("<LDAPString>k__BackingField")]
        internal string ldapString;

        /// <summary>
        /// Holds the path most recently built by GenerateLDAP. The four-argument GetUsers,
        /// FindLDAPPathForLoggedOnuser and GetUsersInLoggedOnUserDirectoryEntry overwrite it on
        /// every call, so reading it afterwards gives the path of the last such call.
        /// </summary>
        [DiagnosticInfo("LDAPString")]
        public string LdapString
        {
            get
            {
                return ldapString;
            }
            set
            {
                ldapString = value;
            }
        }
        #region IActiveDirectory Methods
        /// <summary>
        /// Searches from a fixed URL with the current credentials. A property missing from a
        /// result is read as string.Empty.
        /// </summary>
        public IList<Account> GetUsers()
        {
            List<Account> accounts = new List<Account>();
            // Every search in this class uses this same filter and property pair.
            // propertiesToLoad[0] is read as the account name and propertiesToLoad[1] as the
            // display name.
            string domain = StringDecryptor.GetString(1833);
            string[] propertiesToLoad = new string[] {
                            StringDecryptor.GetString(1834),
                            StringDecryptor.GetString(1835)
                        };
            string url = StringDecryptor.GetString(1836);
            // Null user name and password with Secure authentication make the bind use the running
            // process's own credentials. The nested using blocks dispose the results, the searcher
            // and the entry once the loop ends.
            using (DirectoryEntry entry =
                        new DirectoryEntry(url, null, null, AuthenticationTypes.Secure))
            {
                using (DirectorySearcher ds =
                            new DirectorySearcher(
                                entry,
                                domain,
                                propertiesToLoad,
                                SearchScope.Subtree
                                )
                    )
                {
                    using (SearchResultCollection all = ds.FindAll())
                    {
                        foreach (SearchResult result in all)
                        {
                            // Unlike BuildAccountList, this keeps every result, including ones
                            // with empty names, and returns them in search order without sorting.
                            accounts.Add(new Account
                            {
                                AccountName = GetSearchResultProperty(result, propertiesToLoad[0], 0),
                                DisplayName = GetSearchResultProperty(result, propertiesToLoad[1], 0)
                            }


                            );
                        }
                    }
                }
            }
            return accounts;
        }
        /// <summary>
        /// Searches below a path the caller supplies, using the helper methods. The list therefore
        /// goes through BuildAccountList, which filters out incomplete accounts and sorts by
        /// display name.
        /// </summary>
        public IList<Account> GetUsers(string LDAP)
        {
            IList<Account> accounts = new List<Account>();
            DirectoryEntry entry = GetDirectoryEntryFromLdap(LDAP, AuthenticationTypes.Secure);
            string filter = StringDecryptor.GetString(1833);
            string[] propertiesToLoad = new string[] {
                                    StringDecryptor.GetString(1834),
                                    StringDecryptor.GetString(1835)
                                };
            SearchScope scope = SearchScope.Subtree;
            DirectorySearcher searcher = 
                GetDirectorySearcher(entry, 
                filter, 
                propertiesToLoad, 
                scope);
            SearchResultCollection all = FindAllResults(searcher);
            accounts = BuildAccountList(all, propertiesToLoad);
            return accounts;
        }
        /// <summary>
        /// Returns the account list only when userName matches the account name of some result
        /// under the generated path, ignoring case; otherwise it returns an empty list. The path
        /// built from server, domain and extension is stored in LdapString before the search.
        /// </summary>
        public IList<Account> GetUsers(string logonServerOnlyServerName,string userDomain,string domainExtension, string userName)
        {
            List<Account> accounts = new List<Account>();
            LdapString = GenerateLDAP(logonServerOnlyServerName, userDomain, domainExtension);
            DirectoryEntry entry = GetDirectoryEntryFromLdap(LdapString, AuthenticationTypes.Secure);
            string filter = StringDecryptor.GetString(1833);
            string[] propertiesToLoad = new string[] {
                                    StringDecryptor.GetString(1834),
                                    StringDecryptor.GetString(1835)
                                };
            SearchScope scope = SearchScope.Subtree;
            DirectorySearcher searcher =
                GetDirectorySearcher(entry,
                filter,
                propertiesToLoad,
                scope);
            SearchResultCollection all = 
                FindAllResults(searcher);
            // The same result collection is enumerated twice: once for the membership test and
            // once to build the list.
            if(IsLoggedOnUserMember(propertiesToLoad, 
                all, 
                userName))
            {
                accounts = 
                    BuildAccountList(all, 
                        propertiesToLoad);
            }
            return accounts;
        }
        #endregion IActiveDirectory Methods
        #region IActiveDirectory
        [DiagnosticInfo("GetDirectoryEntryFromLDAP")]
        public DirectoryEntry GetDirectoryEntryFromLdap(string ldap, AuthenticationTypes authenticationType)
        {
            // Null user and password make the bind use the current process credentials;
            // authenticationType controls how the bind is made.
            string url = ldap;
            return new DirectoryEntry(url, null, null, authenticationType);
        }
        [DiagnosticInfo("GetDirectorySearcherFromDirectoryEntry")]
        public DirectorySearcher GetDirectorySearcher(DirectoryEntry entry, string filter, string[] propertiesToLoad, SearchScope scope)
        {
            return new DirectorySearcher(entry, filter, propertiesToLoad, scope);
        }
        [DiagnosticInfo("GetDirectoryEntrySearchResultCollectionFindAll")]
        public SearchResultCollection FindAllResults(DirectorySearcher searcher)
        {
            return searcher.FindAll();
        }
        [DiagnosticInfo("GetDirectoryEntrySearchResultCollectionFindOne")]
        public SearchResult FindOneResult(DirectorySearcher searcher)
        {
            return searcher.FindOne();
        }
        [DiagnosticInfo("LoopDirectoryEntrySearchResults_IsLoggedOnUserMember")]
        public bool IsLoggedOnUserMember(string[] propertiesToLoad, SearchResultCollection results, string userName)
        {
            // The loop does not stop at a match, so the result is true if any result matches. Both
            // sides are upper-cased with the current culture, so for example "admin" matches
            // "ADMIN".
            bool found = false;
            foreach (SearchResult searchResult in results)
            {
                // Reads the first value of the account-name property directly, without the
                // empty-string fallback that GetSearchResultProperty provides.
                string accountName = searchResult.Properties[propertiesToLoad[0]][0] as string;
                if (accountName.ToUpper() == userName.ToUpper())
                {
                    found = true;
                }
            }
            return found;
        }
        [DiagnosticInfo("LoopDirectoryEntrySearchResults_AddADUserToAccountList")]
        public List<Account> BuildAccountList(SearchResultCollection results, string[] propertiesToLoad)
        {
            // Keeps accounts whose two fields are both non-empty. The rest are logged, with the
            // account name padded to 30 characters so the display names line up. The kept list is
            // sorted with AccountDisplayNameComparer before it is returned.
            List<Account> accounts = new List<Account>();
            InstallerBootstrapper.InstallInfo.Log(StringDecryptor.GetString(1837));
            foreach (SearchResult res in results)
            {
                Account account =
                    new Account
                    {
                        AccountName = GetSearchResultProperty(res, propertiesToLoad[0], 0),
                        DisplayName = GetSearchResultProperty(res, propertiesToLoad[1], 0)
                    };
                // Example: a result with account name "svc" and no display-name value gets
                // DisplayName string.Empty, so it goes to the log branch and is left out of the
                // list.
                if (account.AccountName != string.Empty && account.DisplayName != string.Empty)
                {
                    accounts.Add(account);
                }
                else
                {
                    var accprops = new System.Text.StringBuilder();
                    accprops.Append(StringDecryptor.GetString(1838));
                    accprops.Append(StringDecryptor.GetString(1839));
                    accprops.Append(account.AccountName.PadRight(30));
                    accprops.Append(StringDecryptor.GetString(1840));
                    accprops.Append(account.DisplayName);
                    InstallerBootstrapper.InstallInfo.Log(accprops.ToString());
                }
            }
            accounts.Sort(new AccountDisplayNameComparer());
            return accounts;
        }
        [DiagnosticInfo("GetSearchResultProperty")]
        public string GetSearchResultProperty(SearchResult result, string propertyName, int index)
        {
            // Reads the first value of the property. A value that is not a string becomes null
            // through the as cast. An IndexOutOfRangeException logs the property name, and any
            // other exception is swallowed silently; in both cases the method returns
            // string.Empty.
            string propertyValue = string.Empty;
            try
            {
                propertyValue = result.Properties[propertyName][0] as string;
            }
            catch (IndexOutOfRangeException)
            {
                LogMessage(StringDecryptor.GetString(1841) + propertyName);
            }
            catch
            {
            }
            return propertyValue;
        }
        [DiagnosticInfo("FindDirectoryEntryForLoggedOnUser")]
        public DirectoryEntry FindDirectoryEntryForLoggedOnUser(IList<DirectoryEntry> entries, string userName)
        {
            // Returns the last entry whose subtree contains the user, because the loop keeps going
            // after a match; returns null when no entry does. Each candidate costs one full
            // subtree search through IsLoggedOnUserPartOfDirectoryEntry.
            DirectoryEntry result = null;
            foreach (DirectoryEntry de in entries)
            {
                if (IsLoggedOnUserPartOfDirectoryEntry(de.Path, userName))
                {
                    result = de;
                }
            }
            return result;
        }
        public string FindLDAPPathForLoggedOnuser(string logonServerOnlyServerName, string userDomain, string domainExtension, string userName)
        {
            // Builds the base path, lists its immediate children and returns the path of the child
            // found to hold userName.
            LdapString = GenerateLDAP(logonServerOnlyServerName, userDomain, domainExtension);
            IList<DirectoryEntry> entries = ListActiveDirectoryObjects(LdapString);
            DirectoryEntry entry = FindDirectoryEntryForLoggedOnUser(entries, userName);
            return entry.Path;
        }
        public bool IsLoggedOnUserPartOfDirectoryEntry(string LDAP, string logOnUserName)
        {
            // Uses the same filter, properties and case-insensitive match as IsLoggedOnUserMember.
            // It opens its own entry on the given path and disposes the results, the searcher and
            // the entry when done.
            string logonUserName = logOnUserName;
            bool found = false;
            string filter = StringDecryptor.GetString(1833);
            string[] propertiesToLoad = new string[] {
                            StringDecryptor.GetString(1834),
                            StringDecryptor.GetString(1835)
                        };
            using (DirectoryEntry entry =
                        new DirectoryEntry(LDAP, null, null, AuthenticationTypes.Secure))
            {
                using (DirectorySearcher ds =
                            new DirectorySearcher(
                                entry,
                                filter,
                                propertiesToLoad,
                                SearchScope.Subtree
                                )
                    )
                {
                    using (SearchResultCollection all = ds.FindAll())
                    {
                        foreach (SearchResult result in all)
                        {
                            string accountName = result.Properties[propertiesToLoad[0]][0] as string;
                            if (accountName.ToUpper() == logonUserName.ToUpper())
                            {
                                found = true;
                            }
                        }
                    }
                }
            }
            return found;
        }
        /// <summary>
        /// Lists the active directory objects.
        /// </summary>
        /// <param name="LDAPPath">The LDAP path.</param>
        /// <returns></returns>
        public IList<DirectoryEntry> ListActiveDirectoryObjects(
                                                string LDAPPath)
        {
            List<DirectoryEntry> results = new List<DirectoryEntry>();
            string url = LDAPPath;
            // The single-argument constructor binds with default authentication. Children
            // enumerates only direct children, not the subtree; deeper users are reached later by
            // the subtree search run under each child.
            DirectoryEntry entry = new DirectoryEntry(url);
            DirectoryEntries children = entry.Children;
            foreach (DirectoryEntry child in children)
            {
                results.Add(child);
            }
            return results;
        }
        public string GenerateLDAP(string LogOnServer, string Domain, string Extension)
        {
            // Joins the parts in the order prefix, server, separator, domain, separator,
            // extension. Nothing is escaped or checked, so an empty argument leaves an empty
            // segment between its separators.
            System.Text.StringBuilder LDAP = new System.Text.StringBuilder();
            LDAP.Append(StringDecryptor.GetString(1842));
            LDAP.Append(LogOnServer);
            LDAP.Append(StringDecryptor.GetString(1843));
            LDAP.Append(Domain);
            LDAP.Append(StringDecryptor.GetString(1844));
            LDAP.Append(Extension);
            return LDAP.ToString();
        }
        public bool AuthenticateUser(string userName, string password, string domain)
        {
            bool authenticated = false;
            try
            {
                // The same prefix as in GenerateLDAP is put before domain to form the path.
                // Creating the entry does not contact the server; the bind happens when
                // NativeObject is read. Only DirectoryServicesCOMException is caught and turned
                // into false; any other exception reaches the caller.
                DirectoryEntry adsEntry =
                    new DirectoryEntry(StringDecryptor.GetString(1842) + domain,
                        userName,
                        password);

                //This won't get executed unless a 
                //successful authentication is done
                object nativeObject = adsEntry.NativeObject;
                authenticated = true;
            }
            catch (DirectoryServicesCOMException)
            {
            }
            return authenticated;
        }
        public bool CreateADUserAccount(string LDAP, string userName, string userPassword)
        {
            bool IsUserCreated = false;
            try
            {
                // Puts the prefix before the given path, adds a child named from a fixed prefix
                // plus userName with a fixed schema class, and sets one property to userName.
                string url = StringDecryptor.GetString(1842) + LDAP;

                DirectoryEntry entry = new DirectoryEntry(url);
                DirectoryEntry user = entry.Children.Add(StringDecryptor.GetString(1845) + userName, StringDecryptor.GetString(1846));
                user.Properties[StringDecryptor.GetString(1847)].Value = userName;
                // The first commit creates the object in the directory. The password method is
                // invoked on it afterwards and committed again, so if the password step throws,
                // the account already exists while the method returns false.
                user.CommitChanges();
                string newUserGUID = user.Guid.ToString();
                user.Invoke(StringDecryptor.GetString(1848), new object[] { userPassword });
                user.CommitChanges();
                entry.Close();
                user.Close();
                IsUserCreated = true;
            }
            catch (DirectoryServicesCOMException)
            {
            }
            return IsUserCreated;
        }
        [DiagnosticInfo("GetUsersInLoggedOnUserDirectoryEntry")]
        public IList<Account> GetUsersInLoggedOnUserDirectoryEntry(string logonServerOnlyServerName, string userDomain, string domainExtension, string userName)
        {
            // Finds the child of the generated path that holds userName, then lists every user
            // below that child through GetUsers(string), which filters and sorts the list.
            LdapString = GenerateLDAP(logonServerOnlyServerName, userDomain, domainExtension);
            IList<DirectoryEntry> entries = ListActiveDirectoryObjects(LdapString);
            DirectoryEntry userEntry = FindDirectoryEntryForLoggedOnUser(entries, userName);
            return GetUsers(userEntry.Path);
        }
        [DiagnosticInfo("HasSearchResultPropertiesValues")]
        public bool HasSearchResultProperties(SearchResult result, string propertyName)
        {
            // True when the property has at least one value, which makes it usable as a check
            // before the [0] reads done elsewhere in this class.
            bool rv = false;
            if (result.Properties[propertyName].Count > 0)
            {
                rv = true;
            }
            return rv;
        }
        #endregion IActiveDirectory
        /// <summary>
        /// These thin wrappers each pass straight to one InstallerBootstrapper.InstallInfo.Log
        /// overload; GetSearchResultProperty logs through LogMessage.
        /// </summary>
        [DiagnosticInfo("LogException")]
        public void LogExceptionWithMessage(Exception exception, string message)
        {
            InstallerBootstrapper.InstallInfo.Log(message, exception);
        }
        /// <summary>
        /// Logs to file.log or other specified log files the 
        /// given message.
        /// </summary>
        /// <param name="message">The message to be logged.</param>
        /// <param name="flag">The flag passed on with the message.</param>
        [DiagnosticInfo("LogException")]
        public void LogFlaggedMessage(string message, bool flag)
        {
            InstallerBootstrapper.InstallInfo.Log(message, flag);
        }
        /// <summary>
        /// Logs to file.log or other specified log files the 
        /// given message.
        /// </summary>
        /// <param name="message">The message to be logged.</param>
        [DiagnosticInfo("LogException")]
        public void LogMessage(string message)
        {
            InstallerBootstrapper.InstallInfo.Log(message);
        }
        /// <summary>
        /// Logs to file.log or other specified log files the 
        /// exception that is raised.
        /// </summary>
        /// <param name="exception">The exception to be logged.</param>
        [DiagnosticInfo("LogException")]
        public void LogError(Exception exception)
        {
            InstallerBootstrapper.InstallInfo.Log(exception);
        }
    }
}
