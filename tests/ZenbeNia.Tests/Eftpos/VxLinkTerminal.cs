/*
 * Runs a test VXLink terminal on a loopback port chosen by the OS. A background task accepts
 * connections and hands each to its own async loop. That loop reads a 4-byte header, reads the
 * payload whose length the header gives, records the command name and writes back whatever Answer
 * builds. Result, Cancel and DropAfterStart are read on every request, so a test can change them
 * between steps. The cancelled flag is shared by all connections of one terminal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Verifone.VXLink.Messages;

namespace ZenbeNia.Tests.Eftpos
{
    /// <summary>
    /// Stand-in of a Verifone VXLink terminal on loopback TCP. It answers the printing handshake,
    /// takes a transaction's start, and answers each result poll with Result (TxInProgress until a
    /// cancel arrives, when Cancel is set). With DropAfterStart it closes the link once, right
    /// after a transaction's start.
    /// </summary>
    public class VxLinkTerminal : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS pick a free port, and Port reads the chosen one back from the bound
        /// endpoint.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Set by an XC request and never cleared. Once it is set, every later result poll on any
        /// connection reports TransactionCancelled while Cancel is on.
        /// </summary>
        private bool _cancelled;

        public VXLinkResult Result { get; set; } = VXLinkResult.Approved;
        public bool Cancel { get; set; }
        public bool DropAfterStart { get; set; }
        /// <summary>
        /// Serve adds to this list under a lock on the list itself, since several connections can
        /// be served at once.
        /// </summary>
        public List<string> Received { get; } = new List<string>();

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public VxLinkTerminal()
        {
            _listener.Start();
            // Accepting runs on the thread pool, so the constructor returns as soon as the
            // listener is bound.
            Task.Run(Accept);
        }

        private async Task Accept()
        {
            // Stopping the listener in Dispose ends the pending accept with one of the exceptions
            // caught below, which quietly ends the loop.
            try
            {
                while (true)
                    Serve(await _listener.AcceptTcpClientAsync());
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
        }

        private async void Serve(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                var header = new byte[4];
                try
                {
                    // A read returning fewer than 4 bytes, including 0 when the peer closes, ends
                    // this connection.
                    while (await stream.ReadAsync(header, 0, 4) == 4)
                    {
                        // Header bytes 2 and 3 form a big-endian payload length, so bytes 0x01 and
                        // 0x2C give a 300-byte payload.
                        var payload = new byte[header[2] << 8 | header[3]];
                        await stream.ReadExactlyAsync(payload);
                        // The payload is comma-separated ASCII. The first field is the command,
                        // and Answer reads the second where it needs one.
                        var parts = Encoding.ASCII.GetString(payload).Split(',');
                        lock (Received) Received.Add(parts[0]);
                        // Returning here leaves the using block and closes the link. Clearing the
                        // flag first makes the drop happen once, so the till's reconnection is
                        // served normally.
                        if (DropAfterStart && parts[0] == "PU?")
                        {
                            DropAfterStart = false;
                            return;
                        }
                        var reply = Answer(parts);
                        // A null reply writes nothing, and the loop waits for the next request.
                        if (reply != null)
                            await stream.WriteAsync(reply.ToRaw().ToBytes());
                    }
                }
                catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException)
                {
                }
            }
        }

        private VXLinkMessage Answer(string[] parts)
        {
            switch (parts[0])
            {
                // Echoes back whether the request turned printing ON.
                case "CP?": return new VXLinkConfigurePrintingResponse(parts[1] == "ON");
                // XC gets no reply; it only marks the transaction as cancelled.
                case "XC": _cancelled = true; return null;
                case "GR?": return new VXLinkGetReceiptResponse(int.Parse(parts[1]), 0, "RECEIPT");
                case "RS?":
                case "RX?":
                    // Without Cancel, every poll reports Result. With Cancel set, polls report
                    // TxInProgress until an XC has arrived and TransactionCancelled after it.
                    var result = !Cancel ? Result : _cancelled ? VXLinkResult.TransactionCancelled : VXLinkResult.TxInProgress;
                    // RS? and RX? share the same outcome and differ only in the response type. The
                    // second field is parsed as an integer and sent back.
                    return parts[0] == "RS?"
                        ? new VXLinkResultResponse(int.Parse(parts[1]), 0, result, result.ToString())
                        : new VXLinkResultExtrasResponse(int.Parse(parts[1]), 0, result, result.ToString(), 0, 0);
                // Any other command, such as PU?, is recorded but gets no reply.
                default: return null;
            }
        }

        /// <summary>
        /// Stopping the listener ends the accept loop; connections already open stay until their
        /// peer closes them.
        /// </summary>
        public void Dispose() => _listener.Stop();
    }
}
