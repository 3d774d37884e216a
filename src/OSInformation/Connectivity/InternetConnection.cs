using System.Runtime.InteropServices;

namespace IxriLin.OSInformation.Connectivity
{
    internal class InternetConnection : IInternetConnection
    {
        public InternetConnection()
        {
        }

        /// <summary>
        /// InternetGetConnectedState only reports the local connection state; it does not prove a
        /// remote server can be reached.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        public bool GotConnection
        {
            get { return GotConnectionValue; }
            set { GotConnectionValue = value; }
        }
        internal bool GotConnectionValue;

        public bool IsConnectedToInternet()
        {
            int flags;
            // The connection flags the call writes are thrown away; only the true or false result is
            // kept, and it is cached in GotConnection.
            GotConnection = InternetGetConnectedState(out flags, 0);
            return GotConnection;
        }
    }
}
