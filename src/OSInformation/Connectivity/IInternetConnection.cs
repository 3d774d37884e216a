namespace IxriLin.OSInformation.Connectivity
{
    interface IInternetConnection
    {
        /// <summary>
        /// Do we have connection to the internet, will return true or false.
        /// </summary>
        bool IsConnectedToInternet();
    }
}
