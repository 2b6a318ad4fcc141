/*
 * Gives UdpServerBase the customer display's settings: ServerPort 20001, ClientPort 20002 and a
 * CustomerDisplayMessageMapping. The broadcaster and the finder share the broadcast port 20003 and
 * the type "CDU".
 */
using System.Net.Sockets;
using ZenbeNia.CustomerDisplay.BusinessLogic.Udp;

namespace ZenbeNia.CustomerDisplay.BusinessLogic
{
    public class CustomerDisplayServer : UdpServerBase
    {
        public const int BroadcastPortNumber = 20003; //Broadcast Finder port

        public const string BroadcastClientType = "CDU";

        public const int ClientPortNumber = 20002;

        public const int ServerPortNumber = 20001;

        /// <summary>
        /// Each server instance builds one mapping, and every Mapper read returns that same
        /// mapping.
        /// </summary>
        private readonly MessageMap _mapper = new CustomerDisplayMessageMapping();

        public override int ClientPort => ClientPortNumber;
        public override int ServerPort => ServerPortNumber;

        public override MessageMap Mapper => _mapper;
    }
}
