/*
 * Queries WMI adapter settings and returns the MAC address of an IP-enabled adapter, or an empty
 * string if none is found.
 */
using System.Management;

namespace ScaleDataGather.BLL
{
   public class ClentMACAddress
    {
       public ClentMACAddress()
       { }

       public static string macaddress()
       {
           string mac = "";
           ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");

           foreach (ManagementObject ManObj in mc.GetInstances())
           {
               if ((bool)ManObj["IPEnabled"])
               {
                   // Later matches overwrite earlier ones, so the last IP-enabled adapter
                   // enumerated wins.
                   mac = ManObj["MacAddress"].ToString();
               }
           }

           return mac;
       }
    }
}
