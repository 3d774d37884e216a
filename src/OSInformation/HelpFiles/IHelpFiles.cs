namespace IxriLin.OSInformation.HelpFiles
{
    interface IHelpFiles
    {
        /// <summary>
        /// Creates a uri for the named help file.
        /// </summary>
        string CreateHelpUri(string fileToFindName);
    }
}
