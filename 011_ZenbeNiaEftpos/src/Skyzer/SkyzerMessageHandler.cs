/*
 * Joins the persistent connection to a MessageParser. Start routes incoming bytes into the parser
 * and Stop detaches it. Parser events are answered on the same connection: NAK for a frame whose
 * LRC fails, and ACK for each message that maps to a known type.
 */
using ZenbeNia.Eftpos.Skyzer.Messages;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Eftpos.Skyzer
{
    class SkyzerMessageHandler
    {
        private SkyzerPersistentRawInterface _persistentInterface;
        private readonly MessageParser _parser;

        /// <summary>
        /// Parser events are wired once here; only the connection subscription changes with Start
        /// and Stop. Calling Start twice in a row would feed each chunk to the parser twice.
        /// </summary>
        public SkyzerMessageHandler(SkyzerPersistentRawInterface persistentInterface, ILogger logger)
        {
            _persistentInterface = persistentInterface;
            _parser = new MessageParser(logger);

            _parser.NakReceived += _parser_NakReceived;
            _parser.AckReceived += _parser_AckReceived;
            _parser.MessageReceived += _parser_MessageReceived;
            _parser.InvalidMessageReceived += _parser_InvalidMessageReceived;
        }

        public void Start()
        {
            _persistentInterface.DataReceived += OnDataReceived;
        }

        public void Stop()
        {
            _persistentInterface.DataReceived -= OnDataReceived;
        }

        private void OnDataReceived(byte[] data)
        {
            _parser.AddData(data);
        }

        private void _parser_NakReceived()
        {
        }

        private void _parser_AckReceived()
        {
        }

        private void _parser_InvalidMessageReceived()
        {
            _persistentInterface.Write(new[] { ControlCharacters.NAK });
        }

        private void _parser_MessageReceived(RxMessage obj)
        {
            _persistentInterface.Write(new[] { ControlCharacters.ACK });
        }
    }
}
