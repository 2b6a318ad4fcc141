using System.Net.Sockets;
using ZenbeNia.CustomerDisplay.BusinessLogic.Tcp;

namespace ZenbeNia.KitchenDisplay.Logic
{
    /// <summary>
    /// The remote display TCP session.
    /// </summary>
    public class KitchenDisplayTcpSession : TcpSessionBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KitchenDisplayTcpSession" /> class.
        /// </summary>
        /// <param name="tcpClient">The TCP client.</param>
        public KitchenDisplayTcpSession(TcpClient tcpClient) : base(tcpClient, new KitchenDisplayMessageMap()) { }
    }
}
