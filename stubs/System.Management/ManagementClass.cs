// Stand-in for WMI's System.Management, which Mono leaves unimplemented and Linux has no service
// for. It serves Win32_ComputerSystem, whose one instance is this computer: its SystemFamily is the
// SMBIOS system family, read from product_family in /sys/class/dmi/id, or in the folder that the
// environment variable DMI_ID_DIR names; null where that file is missing.
using System.IO;

namespace System.Management
{
    public class ManagementClass : IDisposable
    {
        public ManagementClass(string path)
        {
            if (!path.EndsWith(":Win32_ComputerSystem", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("This stand-in serves Win32_ComputerSystem only: " + path);
        }

        public ManagementObject[] GetInstances()
        {
            string file = Path.Combine(Environment.GetEnvironmentVariable("DMI_ID_DIR") ?? "/sys/class/dmi/id", "product_family");
            return new[] { new ManagementObject(File.Exists(file) ? File.ReadAllText(file).Trim() : null) };
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        private readonly string _systemFamily;

        internal ManagementObject(string systemFamily)
        {
            _systemFamily = systemFamily;
        }

        public object this[string propertyName] => propertyName == "SystemFamily" ? _systemFamily : throw new ArgumentException("Not found: " + propertyName);
    }
}
