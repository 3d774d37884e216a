using System;
using System.Text;

namespace IxriLin.OSInformation.HelpFiles
{
    /// <summary>
    /// Contains methods used for open up help files in a browser.
    /// </summary>
    internal partial class HelpFileLocator : IHelpFiles
    {
        /// <summary>
        /// Filled from constant strings in each constructor; UpdateURIs receives these or caller
        /// values.
        /// </summary>
        internal String BaseUri;
        internal String EndUri;

        /// <summary>
        /// Constructor
        /// </summary>
        public HelpFileLocator()
        {
            // The parameterless constructor uses a fixed language identifier as well as the fixed
            // base and ending.
            BaseUri = global::StringDecryptor.GetString(1872);
            EndUri = global::StringDecryptor.GetString(1873);
            UpdateURIs(this.BaseUri, global::StringDecryptor.GetString(1874), this.EndUri);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="languageId">Language ID to be used when combining URL strings.</param>
        public HelpFileLocator(string languageId)
        {
            // Only the language differs from the default; base and ending stay the fixed values.
            BaseUri = global::StringDecryptor.GetString(1872);
            EndUri = global::StringDecryptor.GetString(1873);
            UpdateURIs(this.BaseUri, languageId, this.EndUri);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="baseURL">Base URL of the help file location.</param>
        /// <param name="languageId">Language ID to be used when combining URL strings.</param>
        /// <param name="defaultURLending">Default part of the URL, this part are always used, if not overridden by inheritance.
        /// The default part often hold the help file default name used by the application.</param>
        public HelpFileLocator(string baseURL, string languageId, string defaultURLending)
        {
            // BaseUri and EndUri always keep the fixed values, even though the URL built from them
            // comes from the caller's baseURL and defaultURLending.
            BaseUri = global::StringDecryptor.GetString(1872);
            EndUri = global::StringDecryptor.GetString(1873);
            UpdateURIs(baseURL, languageId, defaultURLending);
        }

        /// <summary>
        /// Plain wrapper over LanguageIdValue; setting it does not rebuild HelpFileUri.
        /// </summary>
        public string LanguageId
        {
            get { return LanguageIdValue; }
            set { LanguageIdValue = value; }
        }
        internal String LanguageIdValue;
        /// <summary>
        /// Setting BaseUrl does not rebuild HelpFileUri on its own.
        /// </summary>
        public string BaseUrl
        {
            get { return BaseUrlValue; }
            set { BaseUrlValue = value; }
        }
        internal String BaseUrlValue;
        public string DefaultUrlEnding
        {
            get { return DefaultUrlEndingValue; }
            set { DefaultUrlEndingValue = value; }
        }
        internal String DefaultUrlEndingValue;

        /// <summary>
        /// Established and returns the a complete PC or internet path to the default help file, set by the constructor.
        /// </summary>
        public Uri HelpFileUri
        {
            // Holds the Uri built from the base, language and ending; stays null until something
            // sets it.
            get { return HelpFileUriValue; }
            set { HelpFileUriValue = value; }
        }
        internal Uri HelpFileUriValue;

        /// <summary>
        /// Combines two string which, hold path information for a file location. It is used to combine a new udpated Base URL with the default help  file URL.
        /// </summary>
        /// <param name="uriA">First part holding the path to resolve.</param>
        /// <param name="uriB">Second part holding the path to resolve.</param>
        /// <returns>The combined Uri.</returns>
        private Uri CombineUri(string uriA, string uriB)
        {
            try
            {
                Uri uri3;
                // UriBuilder gives uriA a scheme if it has none, so a bare host name still yields
                // an absolute base.
                UriBuilder uriBuilder = new UriBuilder(uriA);
                // Relative resolution means a base without a trailing slash loses its last segment
                // when uriB is applied.
                if (Uri.TryCreate(uriBuilder.Uri, uriB, out uri3))
                {
                    return uri3;
                }
                // A failed combination is reported as ArgumentException rather than as a null Uri.
                throw new ArgumentException(global::StringDecryptor.GetString(1875));
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace of UriBuilder format
                // errors.
                throw;
            }
        }
    }
}
