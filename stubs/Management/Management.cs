// Stand-in for System.Management (WMI), which Mono does not implement (it throws
// NotImplementedException); called members only, as ClentMACAddress.macaddress() calls them.
// A ManagementClass("Win32_NetworkAdapterConfiguration") lists the machine's network adapters from
// System.Net.NetworkInformation: "MacAddress" as "AA:BB:CC:DD:EE:FF" and "IPEnabled", true only for the
// first adapter that is up, not loopback and has a hardware address.
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementClass
    {
        public ManagementClass(string path)
        {
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> list = new List<ManagementObject>();
            bool found = false;
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                byte[] bytes = nic.GetPhysicalAddress().GetAddressBytes();
                string[] parts = new string[bytes.Length];
                for (int i = 0; i < bytes.Length; i++)
                {
                    parts[i] = bytes[i].ToString("X2");
                }
                bool enabled = !found && bytes.Length > 0 && nic.OperationalStatus == OperationalStatus.Up
                    && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback;
                found = found || enabled;
                ManagementObject obj = new ManagementObject();
                obj.Properties["MacAddress"] = string.Join(":", parts);
                obj.Properties["IPEnabled"] = enabled;
                list.Add(obj);
            }
            return new ManagementObjectCollection(list);
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return Properties[propertyName]; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> list;

        internal ManagementObjectCollection(List<ManagementObject> list)
        {
            this.list = list;
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
