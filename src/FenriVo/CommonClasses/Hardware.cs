using System.Linq;
using System.Net.NetworkInformation;

namespace FenriVo.CommonClasses
{
    public class Hardware
    {
        /// <summary>
        /// The MAC address of the machine's first network adapter, the loopback aside; empty when
        /// there is none.
        /// </summary>
        public string MacAddress()
        {
            NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            return adapter == null ? string.Empty : adapter.GetPhysicalAddress().ToString();
        }
    }
}
