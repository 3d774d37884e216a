// Stands in for System.ServiceProcess.ServiceController, which cannot reach Windows services
// under Mono. Declared in namespace IxriLin, it is found before the framework class by all the
// code in IxriLin.*, which keeps its "using System.ServiceProcess" for ServiceControllerStatus.
// The services are the Win32 services (Type 0x10 or 0x20) registered under
// HKLM\SYSTEM\CurrentControlSet\Services, as on Windows. Their running state, which the Service
// Control Manager keeps in memory, is kept in the DWORD value ServiceStatus of the service's key
// (a ServiceControllerStatus number; missing means stopped). Mono's registry keeps key names in
// lower case, so the service's name as given is kept in the string value ServiceName of its key.
using System.Collections.Generic;
using System.ServiceProcess;
using Microsoft.Win32;

namespace IxriLin
{
    public class ServiceController
    {
        internal const string ServicesKey = @"SYSTEM\CurrentControlSet\Services";
        internal const string StatusValue = "ServiceStatus";

        internal ServiceController(string serviceName, string displayName)
        {
            ServiceName = serviceName;
            DisplayName = displayName;
        }

        public string ServiceName { get; private set; }

        public string DisplayName { get; private set; }

        /// <summary>The local computer, as the framework class names it.</summary>
        public string MachineName
        {
            get { return "."; }
        }

        public ServiceControllerStatus Status
        {
            get
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServicesKey + @"\" + ServiceName))
                {
                    int status = key == null ? 0 : (int)key.GetValue(StatusValue, 0);
                    return status == 0 ? ServiceControllerStatus.Stopped : (ServiceControllerStatus)status;
                }
            }
        }

        public static ServiceController[] GetServices()
        {
            List<ServiceController> services = new List<ServiceController>();
            using (RegistryKey servicesKey = Registry.LocalMachine.OpenSubKey(ServicesKey))
            {
                if (servicesKey != null)
                {
                    foreach (string name in servicesKey.GetSubKeyNames())
                    {
                        using (RegistryKey key = servicesKey.OpenSubKey(name))
                        {
                            if (((int)key.GetValue("Type", 0) & 0x30) != 0)
                                services.Add(new ServiceController((string)key.GetValue("ServiceName", name), (string)key.GetValue("DisplayName", name)));
                        }
                    }
                }
            }
            return services.ToArray();
        }

        public void Start()
        {
            SetStatus(ServiceControllerStatus.Running);
        }

        public void Stop()
        {
            SetStatus(ServiceControllerStatus.Stopped);
        }

        private void SetStatus(ServiceControllerStatus status)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ServicesKey + @"\" + ServiceName))
            {
                key.SetValue(StatusValue, (int)status, RegistryValueKind.DWord);
            }
        }
    }
}
