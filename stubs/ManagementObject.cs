// Stand-in for System.Management (WMI), which Mono does not implement. It answers only what
// ComputerBrowser asks: Win32_ComputerSystem's "Domain", the DNS domain of the machine named by
// the path's Server, as the OS resolves that name.
using System.Net;

namespace System.Management
{
    public class ManagementPath
    {
        public string Server { get; set; }
        public string NamespacePath { get; set; }
        public string RelativePath { get; set; }
    }

    public class ManagementObject
    {
        private readonly ManagementPath m_path;

        public ManagementObject(ManagementPath path)
        {
            m_path = path;
        }

        public object this[string propertyName]
        {
            get
            {
                if (!m_path.RelativePath.StartsWith("Win32_ComputerSystem") || propertyName != "Domain")
                    throw new NotSupportedException(m_path.RelativePath + "." + propertyName);
                string host = Dns.GetHostEntry(m_path.Server).HostName;
                int dot = host.IndexOf('.');
                return dot < 0 ? "" : host.Substring(dot + 1);
            }
        }
    }
}
