using System;
using System.Collections;
using NetFwTypeLib;

namespace IxriLin.OSInformation
{
    /// <summary>
    /// Reads and sets the Windows Firewall through its COM interface (HNetCfg.FwMgr). The checks
    /// read the current profile; the changes go to the profile the caller names (0 domain,
    /// 1 standard, 2 current).
    /// </summary>
    [DiagnosticInfo("FirewallManager")]
    internal class FirewallManager
    {
        [DiagnosticInfo("FwMgr")]
        internal INetFwMgr manager;

        public FirewallManager()
        {
            manager = new NetFwMgr();
        }

        [DiagnosticInfo("IsFirewallEnabled")]
        public bool IsFirewallEnabled()
        {
            return manager.LocalPolicy.CurrentProfile.FirewallEnabled;
        }

        /// <summary>
        /// True when the executable has an enabled exception in the current profile. The path is
        /// compared without regard to case; a null path matches nothing.
        /// </summary>
        [DiagnosticInfo("IsApplicationAuthorized")]
        public bool IsApplicationAuthorized(string imagePath)
        {
            foreach (INetFwAuthorizedApplication application in manager.LocalPolicy.CurrentProfile.AuthorizedApplications)
            {
                if (string.Equals(application.ProcessImageFileName, imagePath, StringComparison.OrdinalIgnoreCase))
                {
                    return application.Enabled;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds an exception for the executable to all addresses; state 1 enables it. False when
        /// the firewall refuses it.
        /// </summary>
        [DiagnosticInfo("AuthorizeApplication")]
        public bool AuthorizeApplication(string name, string imagePath, int profile, int state)
        {
            try
            {
                INetFwAuthorizedApplication application = new NetFwAuthorizedApplication();
                application.Name = name;
                application.ProcessImageFileName = imagePath;
                application.Scope = NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
                application.Enabled = state == 1;
                manager.LocalPolicy.GetProfileByType((NET_FW_PROFILE_TYPE_)profile).AuthorizedApplications.Add(application);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Opens the port to all addresses; protocol 1 is TCP, any other UDP, and state 1 enables
        /// the rule. False when the firewall refuses it.
        /// </summary>
        [DiagnosticInfo("OpenPort")]
        public bool OpenPort(string name, int port, int protocol, int profile, int state)
        {
            try
            {
                INetFwOpenPort openPort = new NetFwOpenPort();
                openPort.Name = name;
                openPort.Port = port;
                openPort.Protocol = protocol == 1 ? NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP : NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_UDP;
                openPort.Scope = NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
                openPort.Enabled = state == 1;
                manager.LocalPolicy.GetProfileByType((NET_FW_PROFILE_TYPE_)profile).GloballyOpenPorts.Add(openPort);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The first rule of the current profile for the port, as name, port, protocol, scope and
        /// enabled (index 4); empty when the port has no rule.
        /// </summary>
        [DiagnosticInfo("GetPortInformation")]
        public ArrayList GetPortInformation(int port)
        {
            ArrayList information = new ArrayList();
            foreach (INetFwOpenPort openPort in manager.LocalPolicy.CurrentProfile.GloballyOpenPorts)
            {
                if (openPort.Port == port)
                {
                    information.Add(openPort.Name);
                    information.Add(openPort.Port);
                    information.Add(openPort.Protocol);
                    information.Add(openPort.Scope);
                    information.Add(openPort.Enabled);
                    break;
                }
            }
            return information;
        }
    }
}
