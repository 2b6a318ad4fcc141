/*
 * Persistent connection over a raw interface. It exposes received bytes as a DataReceived event
 * and sends bytes through a RawInterfaceWriter built on the same raw interface.
 */
using ZenbeNia.Eftpos.Raw;
using ZenbeNia.Public.AppLogic.Logging;
using System;

namespace ZenbeNia.Eftpos.Skyzer
{
    class SkyzerPersistentRawInterface : PersistantRawInterface
    {
        private readonly RawInterfaceWriter _writer;

        public event Action<byte[]> DataReceived;

        public SkyzerPersistentRawInterface(IRawEftposInterface rawInterface, ILogger logger) : base(rawInterface, logger)
        {
            _writer = new RawInterfaceWriter(rawInterface, logger);
        }

        protected override void OnDataReceived(byte[] data)
        {
            // Passes bytes on exactly as received, with no framing; MessageParser handles that.
            DataReceived?.Invoke(data);
        }

        internal void Write(byte[] data)
        {
            _writer.Write(data);
        }
    }
}
