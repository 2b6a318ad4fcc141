/*
 * Returns true when at least one wireless network interface exists and any of them is not up. A
 * machine with no wireless interface returns false.
 */
using System.Collections.Concurrent;
using System.Linq;

namespace ZenbeNia.Legacy.BusinessLogic.Hardware
{
    public static class Wifi
    {
		public static bool HasWifiButNoConnection
		{
			get
			{
				var allInterfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
				var wifiInterfaces = allInterfaces.Where(ni => ni.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211).ToArray();
				if (wifiInterfaces.Length == 0)
					return false;

				return wifiInterfaces.Any(wi => wi.OperationalStatus != System.Net.NetworkInformation.OperationalStatus.Up);
			}
		}
    }
}
