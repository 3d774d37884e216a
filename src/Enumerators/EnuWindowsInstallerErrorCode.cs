namespace IxriLin.Enumerators
{
    /// <summary>
    /// windows install return codes.
    /// </summary>
    public enum EnuWindowsInstallerErrorCode
    {
        /// <summary>
        /// Zero means the code has not been set yet, distinct from success.
        /// </summary>
        ErrorCodeNotSet = 0,
        ErrorCodeSuccess = 1,
        ErrorCodeReboot = 2,
        ErrorCodeFailed = 3
    }
}
