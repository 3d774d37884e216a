using System;

namespace IxriLin.OSInformation.HelpFiles
{
    internal partial class HelpFileLocator
    {
        /// <summary>
        /// Stores the three parts and rebuilds HelpFileUri from them: the base, then the language
        /// folder, then the ending.
        /// </summary>
        /// <param name="baseUrl">Base URL of the help file location.</param>
        /// <param name="languageId">Language ID, used as the folder below the base.</param>
        /// <param name="urlEnding">Default part of the URL, often the default help file name.</param>
        public void UpdateURIs(string baseUrl, string languageId, string urlEnding)
        {
            BaseUrl = baseUrl;
            LanguageId = languageId;
            DefaultUrlEnding = urlEnding;
            HelpFileUri = new Uri(CreateHelpUri(urlEnding));
        }

        /// <summary>
        /// Creates a uri for the named help file, in the language folder below the base URL.
        /// </summary>
        /// <param name="fileToFindName">Help file name, relative to the language folder.</param>
        /// <returns>The absolute uri as a string.</returns>
        public string CreateHelpUri(string fileToFindName)
        {
            return CombineUri(CombineUri(BaseUrl, LanguageId + "/").ToString(), fileToFindName).ToString();
        }
    }
}
