/*
 * Finds servers on the local network by trying a TCP connection on MasterTcpServerX.Port to every
 * other address in the /24 range of each of the host's IPv4 addresses, then pinging each one that
 * answers. Search builds one deferred probe per address, ForEachAsync runs them with at most 15 in
 * flight, and each probe (TryPing, RealTryPing, CanConnect) yields a MasterXResult or null.
 * Failures at every stage are swallowed, so silent addresses simply drop out.
 */
using ZenbeNia.Public.AppLogic.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.MasterX {
    public static class MasterXDiscoverer {
        /// <summary>
        /// Defers a task until RunAsync is called and keeps its value in Result, which stays at
        /// default (null for reference types) if RunAsync throws.
        /// </summary>
        public class TaskReference<T> {
            private readonly Func<Task<T>> _func;

            public TaskReference(Func<Task<T>> func) {
                this._func = func;
            }

            public T Result {
                get; private set;
            }

            public async Task RunAsync() {
                this.Result = await this._func();
            }
        }

        private static readonly ILogger Log = LogManager.Get(typeof(MasterXDiscoverer));

        /// <summary>
        /// The semaphore lets at most throttle probes run at once. Select starts every wrapper at
        /// once, but each waits its turn. Exceptions are swallowed, breaking into an attached
        /// debugger, so WhenAll never faults and the other probes continue.
        /// </summary>
        public static Task ForEachAsync<T>(IEnumerable<TaskReference<T>> inputTasks, int throttle) {
            var mutex = new SemaphoreSlim(throttle);
            return Task.WhenAll(inputTasks.Select(async task => {
                await mutex.WaitAsync();
                try {
                    await task.RunAsync();
                } catch (Exception) {
                    if (Debugger.IsAttached)
                        Debugger.Break();
                } finally {
                    mutex.Release();
                }
            }));
        }

        public static async Task<List<MasterXResult>> Search() {
            try {
                var req = await Dns.GetHostEntryAsync(Dns.GetHostName());
                var tasks = new List<TaskReference<MasterXResult>>();
                // Only IPv4 (or IPv4-mapped) addresses are scanned; link-local, multicast and site-local IPv6 addresses are skipped.
                foreach (var ip in req.AddressList.Where(a => (a.AddressFamily == AddressFamily.InterNetwork || a.IsIPv4MappedToIPv6) && !(a.IsIPv6LinkLocal || a.IsIPv6Multicast || a.IsIPv6SiteLocal))) {
                    var parts = ip.MapToIPv4().ToString().Split('.').Select(byte.Parse).ToArray();
                    for (byte x = 0; x < 255; x++) {
                        if (x == parts[3]) {
                            continue;
                        }

                        var address = new IPAddress(new byte[] { parts[0], parts[1], parts[2], x });
                        tasks.Add(new TaskReference<MasterXResult>(() => TryPing(address)));
                    }
                }

                await ForEachAsync(tasks, 15);
                // Keeps only probes that finished with a non-null result.
                return tasks.Where(t => t.Result != null).Select(t => t.Result).ToList();
            } catch {
            }

            return new List<MasterXResult>(0);
        }

        private static async Task<MasterXResult> TryPing(IPAddress ipAddress) {
            // Runs on the thread pool because CanConnect blocks its thread while it waits.
            return await Task.Run(() => {
                return RealTryPing(ipAddress);
            });
        }

        private static async Task<MasterXResult> RealTryPing(IPAddress ipAddress) {
            try {
                if (!CanConnect(ipAddress, MasterTcpServerX.Port, TimeSpan.FromMilliseconds(1500))) {
                    return null;
                }

                Log.Info($"Successfully connected to {ipAddress}");

                try {
                    var pingResponse = await MasterTcpClientX.Ping(ipAddress.ToString());
                    if (pingResponse?.PointInfo == null) {
                        Log.Info("Received response, but it was empty");
                        return null;
                    }

                    try {
                        Log.Info("Received response, resolving host  name");
                        // Reverse lookup. If it throws, the IP text is used as the host name
                        // instead.
                        var hostResult = await Dns.GetHostEntryAsync(ipAddress);
                        var hostName = hostResult.HostName;
                        Log.Info($"Resolved {ipAddress} to {hostName}");
                        return new MasterXResult(hostName, pingResponse.PointInfo, pingResponse.MachineName);
                    } catch {
                        Log.Info("Failed to resolve host name");
                        return new MasterXResult(ipAddress.ToString(), pingResponse.PointInfo, pingResponse.MachineName);
                    }
                } catch {
                }

                return null;
            } catch {
                return null;
            }
        }

        private static bool CanConnect(IPAddress ip, int port, TimeSpan connectTimeout) {
            try {
                using (var tcp = new TcpClient()) {
                    Log.Debug("Trying connection to " + ip);
                    // Wait returns false on timeout. A refused connection makes Wait throw, which
                    // the catch turns into false.
                    var res = tcp.ConnectAsync(ip, port);
                    return res.Wait(connectTimeout);
                }
            } catch {
            }

            return false;
        }
    }
}
