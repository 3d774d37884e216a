using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;

namespace IxriLin.OSInformation.DomainController
{
    /// <summary>
    /// This class contains all the properties that are significant in a domain account.
    /// </summary>
    public class Account
    {
        /// <summary>
        /// Initializes a new instance of the Account class.
        /// </summary>
        public Account()
        {
        }
        #region Object Properties
        /// <summary>
        /// Holds the account identifier.
        /// </summary>
        [DiagnosticInfo("<AccountId>k__BackingField")]
        internal string accountId;
        /// <summary>
        /// Holds the account name the user logs on with.
        /// </summary>
        [DiagnosticInfo("<AccountName>k__BackingField")]
        internal string accountName;
        /// <summary>
        /// Holds the name that is displayed for the user within the domain controller account.
        /// </summary>
        [DiagnosticInfo("<DisplayName>k__BackingField")]
        internal string displayName;
        #endregion Object Properties

        #region Object Properties
        /// <summary>
        /// Gets or sets the account id.
        /// </summary>
        /// <value>
        /// The account id.
        /// </value>
        public string AccountId
        {
            get
            {
                return accountId;
            }
            set { accountId = value; }
        }
        /// <summary>
        /// Gets or sets the name of the account.
        /// </summary>
        /// <value>
        /// The name of the account.
        /// </value>
        public string AccountName
        {
            get
            {
                return accountName;
            }
            set { accountName = value; }
        }
        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        public string DisplayName
        {
            get
            {
                return displayName;
            }
            set { displayName = value; }
        }
        #endregion Object Properties
    }
    /// <summary>
    /// This class is used to sort accounts by display name so 
    /// that they are listed in alphbetical order when read from
    /// the Domain controller directory service.
    /// </summary>
    [DiagnosticInfo("AccountSorterDisplayName")]
    internal class AccountDisplayNameComparer : IComparer<Account>
    {
        public AccountDisplayNameComparer() { }
        /// <summary>
        /// A null on either side returns 1, so the ordering is not symmetric for nulls. A null
        /// DisplayName sorts before any other, and the comparison depends on the current culture.
        /// </summary>
        public int Compare(Account account1, Account account2)
        {
            // Default result used when either account is null.
            int res = 1;
            if (account1 != null && account2 != null)
            {
                res = string.Compare(account1.DisplayName, account2.DisplayName);
            }
            return res;
        }
    }
}
