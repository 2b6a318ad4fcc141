using System;
using System.Net;
using System.Threading;
using System.Net.Sockets;
using ZenbeNia.Properties;

namespace ZenbeNia
{
    /// <summary>
    /// A server with which other copies of SalesSimple can communicate over the LAN for printing receipts. This is useful when there is no printer attached to this computer.
    /// </summary>
    static class PrintServer
    {
        /// <summary>
        /// Starts the print server if it is enabled in the settings.
        /// </summary>
        public static void AutoStart()
        {
            if (!Settings.Default.PrintServer)
                Running = false;
            else
            {
                Running = true;

                // AutoStart may be called more than once, and only one listener thread is ever
                // started; after a failure the thread clears this field so a later call can try
                // again.
                if (_serverThread == null)
                {
                    _serverThread = new Thread(ServerThreadProc);
                    // The listener is a background thread, so GetContext blocking does not keep
                    // the process alive on exit.
                    _serverThread.IsBackground = true;
                    _serverThread.Name = "Print Server Thread";
                    _serverThread.Start();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the print server is running or not.
        /// </summary>
        public static bool Running { get; private set; }

        /// <summary>
        /// Searches for an IPv4 address this computer is using at the current network connection.
        /// </summary>
        /// <returns>The IP address.</returns>
        public static string GetLocalIp()
        {
            string hostName = "";
            hostName = Dns.GetHostName();

            IPHostEntry hostEntry = Dns.GetHostEntry(hostName);
            IPAddress[] ipAddresses = hostEntry.AddressList;
            // start at the end with the more recently-initialised (hopefully) IP
            for (int i = ipAddresses.Length - 1; i >= 0; i--)
            {
                if (ipAddresses[i].AddressFamily == AddressFamily.InterNetwork)
                    return ipAddresses[i].ToString();
            }

            // fallback
            return ipAddresses[ipAddresses.Length - 1].ToString();
        }

        static Thread _serverThread;
        static void ServerThreadProc()
        {
            try
            {
                HttpListener listener = new HttpListener();
                listener.Prefixes.Add("http://*:54135/");
                listener.Start();

                while (true)
                {
                    var context = listener.GetContext();
                    // Each request gets its own thread, so a slow print job does not block the
                    // next GetContext call.
                    new Thread(new RequestHandler(context).ProcessRequest).Start();
                }
            }
            catch (HttpListenerException hex)
            {
                // Error 5 is access denied, which HttpListener raises when the URL reservation is
                // missing; the message gives the netsh command for the current user.
                if (hex.ErrorCode == 5) // 0x5
                    MessageBox2.Show("Error starting printing server.\r\n\r\nRun the following command:\r\n" + string.Format("  netsh http add urlacl url={0} user={1}\\{2} listen=yes", "http://*:54135/", Environment.GetEnvironmentVariable("USERDOMAIN"), Environment.GetEnvironmentVariable("USERNAME")));
                else
                    MessageBox2.Show("Error starting printing server: " + hex.Message);
            }
            catch (Exception ex)
            {
                MessageBox2.Show("Error starting printing server: " + ex.Message);
            }

            // Clearing the field lets a later AutoStart create a new thread; Running stays true
            // even though the listener has stopped.
            _serverThread = null;
        }
    }

    
}
