/*
 * Finds hosts on each local IPv4 /24 network that accept TCP connections on the given port by
 * probing every other last octet, waiting up to 300 ms for each connect. For each address that
 * answers, it adds the reverse-DNS host name when that lookup succeeds and then the dotted IP, so
 * one device can appear twice in the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace ZenbeNia.Eftpos
{
    public static class EftposSearcher
    {
        public static List<string> Search(int port)
        {
            // Zero is rejected before any network work starts.
            if(port == 0)
                throw new Exception("Port cannot be zero.");

            var possibleIps = new List<string>();
            var host = Dns.GetHostEntry(Dns.GetHostName());

            foreach (var hostAddress in host.AddressList
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork && !a.IsIPv6LinkLocal && !a.IsIPv6Multicast && !a.IsIPv6SiteLocal).ToList())
            {
                var addressBytes = hostAddress.ToString().Split('.').Select(byte.Parse).ToArray();

                for (byte i = 0; i < 255; i++)
                {
                    if(i == addressBytes[3])
                        continue;

                    var newAddressBytes = new byte[] {addressBytes[0], addressBytes[1], addressBytes[2], i};
                
                    try
                    {
                        var testAddress = new IPAddress(newAddressBytes);
                        using (var tcpClient = new TcpClient())
                        {
                            var asyncResult = tcpClient.BeginConnect(testAddress, port, null, null);
                            // WaitOne returns false when the connect has not finished within 300
                            // ms, and that address is dropped.
                            var wait = asyncResult.AsyncWaitHandle.WaitOne(300);
                            
                            if (wait)
                            {
                                // EndConnect throws on a refused connection, and the outer catch
                                // skips that address.
                                tcpClient.EndConnect(asyncResult);
                                try
                                {
                                    // A failed reverse lookup is ignored, and the IP string is
                                    // still added below.
                                    possibleIps.Add(Dns.GetHostEntry(testAddress).HostName);
                                }
                                catch
                                {
                                }
                                tcpClient.Close();
                                possibleIps.Add(testAddress.ToString());
                            }
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
            }
            return possibleIps;
        }
    }
}
