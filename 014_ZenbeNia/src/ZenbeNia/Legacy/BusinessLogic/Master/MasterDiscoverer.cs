/*
 * Scans nearby IPv4 addresses for a host that accepts a connection on MasterTcpClient.Port and
 * answers MasterTcpClient.Ping. It returns that host's DNS name, or its dotted address if the name
 * lookup fails, and null if no host is found. For each local address it tries the other hosts in
 * the same first three octets, allowing 80 ms per connect attempt.
 */
using ZenbeNia.Legacy.BusinessLogic.Logging;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace ZenbeNia.Legacy.BusinessLogic.Master
{
	public static class MasterDiscoverer
	{
		public static string Search()
		{
		    // Keeps IPv4 addresses and IPv4-mapped IPv6 ones, and drops link-local, multicast and
		    // site-local IPv6 entries.
		    var has_complete_ip = Dns.GetHostEntry(Dns.GetHostName()).AddressList
		        .Where(a => (a.AddressFamily == AddressFamily.InterNetwork || a.IsIPv4MappedToIPv6) && !a.IsIPv6LinkLocal && !a.IsIPv6Multicast && !a.IsIPv6SiteLocal);

		    foreach (var ip in has_complete_ip)
		    {
		        var split = ip.MapToIPv4().ToString().Split('.').Select(i => byte.Parse(i)).ToArray();

		            for (byte j = 0; j < 255; j++)
		            {
		                if (j == split[3])
		                    continue;
                        
		                var ipString = new byte[] { split[0], split[1], split[2], j };

                        try
                        {
                            IPAddress address = new IPAddress(ipString);

                            var client = new TcpClient();

                            // A connect that has not finished within 80 ms moves on to the next
                            // address.
                            if (!client.BeginConnect(address, MasterTcpClient.Port, null, null).AsyncWaitHandle.WaitOne(80))
                                continue;

                            try
                            {
                                // The connect alone is not enough; a host whose ping throws is
                                // skipped.
                                MasterTcpClient.Ping(string.Join(".", ipString));
                            }
                            catch
                            {
                                continue;
                            }

                            try
                            {
                                // Prefers the reverse-DNS host name. If that lookup throws, the
                                // dotted address below is returned instead.
                                return Dns.GetHostEntry(address).HostName;
                            }
                            catch
                            {
                            }

                            return address.ToString();
                        }
                        catch (Exception)
                        {
                            continue;
                        }
		            }
		    }

		    return null;
		}
	}
}
