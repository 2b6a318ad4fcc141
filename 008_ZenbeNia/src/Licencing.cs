/*
 * Picks the MAC address of the fastest network interface whose address string has at least 12
 * characters. It returns an empty string if no interface qualifies.
 */
using System.Net.NetworkInformation;

namespace ZenbeNia
{
    internal static class Licencing
    {
        public static string GetMacAddress()
        {
            var macAddress = "";
            long maxSpeed = -1;

            foreach (var networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                var mac = networkInterface.GetPhysicalAddress().ToString();

                // one with the highest Bandwidth Speed
                if (networkInterface.Speed > maxSpeed && !string.IsNullOrEmpty(mac) && mac.Length >= 12)
                {
                    // A later interface must be strictly faster to replace the choice, so on a tie
                    // the first one enumerated is kept.
                    maxSpeed = networkInterface.Speed;
                    macAddress = mac;
                }
            }

            return macAddress;
        }
    }
}
