using System;
using System.Net.Sockets;
using System.Threading;
using ZenbeNia.CustomerDisplay.BusinessLogic.Tcp;
using ZenbeNia.KitchenDisplay.Model;
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.KitchenDisplay.Logic
{
    /// <summary>
    /// Listens on 30001, the same port KitchenDisplayClient sends to.
    /// </summary>
    public class KitchenDisplayTcpServer : TcpServerBase
    {
        /// <summary>
        /// The port identifier.
        /// </summary>
        public override int PortId => KitchenDisplayConfig.ServerPortNumber;

        public event Action<KitchenDisplayTcpSession, Message> MessageReceived;

        /// <summary>
        /// Called when a new connection arrives.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        public override void OnNewConnection(TcpClient client, CancellationToken cancellationToken)
        {
            // Instantiate the TCP session
            var session = new KitchenDisplayTcpSession(client);

            session.MessageReceived += message =>
            {
                // If nothing has subscribed, the message is silently dropped. The session is
                // passed along so handlers know which connection sent it.
                MessageReceived?.Invoke(session, message);
            };

            // Start the session
            session.Start(cancellationToken);
        }
    }
}
