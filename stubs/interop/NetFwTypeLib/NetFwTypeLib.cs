// Stands in for Windows Firewall's COM interop NetFwTypeLib (HNetCfg.FwMgr and its policy,
// profile, authorized application and open port objects), with the members FirewallManager
// calls. The firewall state lives in the registry, in the layout the Windows XP SP2 firewall
// keeps under SYSTEM\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy:
// per profile (DomainProfile, StandardProfile) the DWORD EnableFirewall, the list
// AuthorizedApplications\List ("path" = "path:scope:Enabled|Disabled:name") and the list
// GloballyOpenPorts\List ("port:TCP" = "port:TCP:scope:Enabled|Disabled:name").
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Win32;

namespace NetFwTypeLib
{
    /// <summary>
    /// Imitates the firewall's COM types with registry values. NetFwMgr serves as both manager and
    /// policy, and each profile object points at its profile key. The authorized application and
    /// open port lists build new objects from the stored entries each time they are enumerated.
    /// Each Add writes one value, named by the program path or by "port:protocol", so adding the
    /// same name again overwrites the earlier entry.
    /// </summary>
    public enum NET_FW_PROFILE_TYPE_
    {
        NET_FW_PROFILE_DOMAIN = 0,
        NET_FW_PROFILE_STANDARD = 1,
        NET_FW_PROFILE_CURRENT = 2
    }

    public enum NET_FW_IP_PROTOCOL_
    {
        NET_FW_IP_PROTOCOL_TCP = 6,
        NET_FW_IP_PROTOCOL_UDP = 17
    }

    public enum NET_FW_SCOPE_
    {
        NET_FW_SCOPE_ALL = 0,
        NET_FW_SCOPE_LOCAL_SUBNET = 1,
        NET_FW_SCOPE_CUSTOM = 2
    }

    public interface INetFwMgr
    {
        INetFwPolicy LocalPolicy { get; }
    }

    public interface INetFwPolicy
    {
        INetFwProfile CurrentProfile { get; }
        INetFwProfile GetProfileByType(NET_FW_PROFILE_TYPE_ profileType);
    }

    public interface INetFwProfile
    {
        /// <summary>
        /// Read-only in this stub, whereas the Windows Firewall interface also lets callers set
        /// FirewallEnabled to turn the profile on or off.
        /// </summary>
        bool FirewallEnabled { get; }
        INetFwAuthorizedApplications AuthorizedApplications { get; }
        INetFwOpenPorts GloballyOpenPorts { get; }
    }

    public interface INetFwAuthorizedApplications : IEnumerable
    {
        void Add(INetFwAuthorizedApplication app);
    }

    public interface INetFwAuthorizedApplication
    {
        string Name { get; set; }
        string ProcessImageFileName { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        bool Enabled { get; set; }
    }

    public interface INetFwOpenPorts : IEnumerable
    {
        void Add(INetFwOpenPort port);
    }

    public interface INetFwOpenPort
    {
        string Name { get; set; }
        int Port { get; set; }
        NET_FW_IP_PROTOCOL_ Protocol { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        bool Enabled { get; set; }
    }

    /// <summary>HNetCfg.FwMgr.</summary>
    public class NetFwMgr : INetFwMgr, INetFwPolicy
    {
        internal const string PolicyKey = @"SYSTEM\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy";

        public INetFwPolicy LocalPolicy { get { return this; } }

        /// <summary>The domain profile for a domain account, the standard profile otherwise.</summary>
        public INetFwProfile CurrentProfile
        {
            get
            {
                // Chosen here by whether the user logged on with a domain account, unlike Windows,
                // which picks the current profile from the network the computer is attached to.
                return GetProfileByType(Environment.UserDomainName != Environment.MachineName
                    ? NET_FW_PROFILE_TYPE_.NET_FW_PROFILE_DOMAIN : NET_FW_PROFILE_TYPE_.NET_FW_PROFILE_STANDARD);
            }
        }

        public INetFwProfile GetProfileByType(NET_FW_PROFILE_TYPE_ profileType)
        {
            if (profileType == NET_FW_PROFILE_TYPE_.NET_FW_PROFILE_CURRENT)
                return CurrentProfile;
            return new Profile(PolicyKey + (profileType == NET_FW_PROFILE_TYPE_.NET_FW_PROFILE_DOMAIN ? @"\DomainProfile" : @"\StandardProfile"));
        }

        internal static string Scope(NET_FW_SCOPE_ scope)
        {
            return scope == NET_FW_SCOPE_.NET_FW_SCOPE_ALL ? "*" : scope == NET_FW_SCOPE_.NET_FW_SCOPE_LOCAL_SUBNET ? "LocalSubNet" : "Custom";
        }

        internal static NET_FW_SCOPE_ Scope(string scope)
        {
            return scope == "*" ? NET_FW_SCOPE_.NET_FW_SCOPE_ALL : scope == "LocalSubNet" ? NET_FW_SCOPE_.NET_FW_SCOPE_LOCAL_SUBNET : NET_FW_SCOPE_.NET_FW_SCOPE_CUSTOM;
        }

        /// <summary>The "name" = "data" entries of a list key; none when the key is missing.</summary>
        internal static IEnumerable<KeyValuePair<string, string>> ReadList(string listKey)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(listKey))
            {
                if (key == null)
                    yield break;
                foreach (string name in key.GetValueNames())
                    yield return new KeyValuePair<string, string>(name, Convert.ToString(key.GetValue(name)));
            }
        }

        internal static void WriteList(string listKey, string name, string data)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(listKey))
            {
                key.SetValue(name, data);
            }
        }

        private class Profile : INetFwProfile
        {
            private readonly string profileKey;

            internal Profile(string profileKey)
            {
                this.profileKey = profileKey;
            }

            public bool FirewallEnabled
            {
                get
                {
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(profileKey))
                    {
                        return key != null && Convert.ToInt32(key.GetValue("EnableFirewall", 0)) == 1;
                    }
                }
            }

            public INetFwAuthorizedApplications AuthorizedApplications
            {
                get { return new Applications(profileKey + @"\AuthorizedApplications\List"); }
            }

            public INetFwOpenPorts GloballyOpenPorts
            {
                get { return new Ports(profileKey + @"\GloballyOpenPorts\List"); }
            }
        }

        private class Applications : INetFwAuthorizedApplications
        {
            private readonly string listKey;

            internal Applications(string listKey)
            {
                this.listKey = listKey;
            }

            public void Add(INetFwAuthorizedApplication app)
            {
                WriteList(listKey, app.ProcessImageFileName, string.Join(":", app.ProcessImageFileName, Scope(app.Scope),
                    app.Enabled ? "Enabled" : "Disabled", app.Name));
            }

            /// <summary>The data ends in scope:state:name; the path before them may hold colons.</summary>
            public IEnumerator GetEnumerator()
            {
                foreach (KeyValuePair<string, string> entry in ReadList(listKey))
                {
                    string[] parts = entry.Value.Split(':');
                    if (parts.Length < 4)
                        continue;
                    yield return new NetFwAuthorizedApplication
                    {
                        ProcessImageFileName = entry.Key,
                        Scope = Scope(parts[parts.Length - 3]),
                        Enabled = parts[parts.Length - 2] == "Enabled",
                        Name = parts[parts.Length - 1]
                    };
                }
            }
        }

        private class Ports : INetFwOpenPorts
        {
            private readonly string listKey;

            internal Ports(string listKey)
            {
                this.listKey = listKey;
            }

            public void Add(INetFwOpenPort port)
            {
                string protocol = port.Protocol == NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP ? "TCP" : "UDP";
                WriteList(listKey, port.Port + ":" + protocol, string.Join(":", port.Port.ToString(), protocol, Scope(port.Scope),
                    port.Enabled ? "Enabled" : "Disabled", port.Name));
            }

            public IEnumerator GetEnumerator()
            {
                foreach (KeyValuePair<string, string> entry in ReadList(listKey))
                {
                    string[] parts = entry.Value.Split(new[] { ':' }, 5);
                    int number;
                    if (parts.Length < 5 || !int.TryParse(parts[0], out number))
                        continue;
                    yield return new NetFwOpenPort
                    {
                        Port = number,
                        Protocol = parts[1] == "TCP" ? NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP : NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_UDP,
                        Scope = Scope(parts[2]),
                        Enabled = parts[3] == "Enabled",
                        Name = parts[4]
                    };
                }
            }
        }
    }

    /// <summary>HNetCfg.FwAuthorizedApplication.</summary>
    public class NetFwAuthorizedApplication : INetFwAuthorizedApplication
    {
        public string Name { get; set; }
        public string ProcessImageFileName { get; set; }
        public NET_FW_SCOPE_ Scope { get; set; }
        public bool Enabled { get; set; }
    }

    /// <summary>HNetCfg.FWOpenPort.</summary>
    public class NetFwOpenPort : INetFwOpenPort
    {
        public string Name { get; set; }
        public int Port { get; set; }
        public NET_FW_IP_PROTOCOL_ Protocol { get; set; }
        public NET_FW_SCOPE_ Scope { get; set; }
        public bool Enabled { get; set; }
    }
}
