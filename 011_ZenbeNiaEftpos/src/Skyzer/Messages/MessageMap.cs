/*
 * Maps single-character command codes to message types. FromRaw builds an incoming message from a
 * frame whose first byte is the code, and GetCommand gives the code for an outgoing type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Eftpos.Skyzer.Messages
{
    static class MessageMap
    {
        private static Dictionary<char, Type> _rxMessageMap;
        private static Dictionary<char, Type> _txMessageMap;

        static MessageMap()
        {
            _rxMessageMap = new Dictionary<char, Type>
            {
                { 'D', typeof(DisplayRx) },
                { 'T', typeof(TransactionRx) }
            };

            _txMessageMap = new Dictionary<char, Type>
            {
                { 'D', typeof(DisplayRx) },
                { 'T', typeof(TransactionTx) }
            };
        }

        internal static byte GetCommand(Type type)
        {
            // Does a reverse lookup by type; a type absent from the map makes First throw.
            return (byte)_txMessageMap.First(mm => mm.Value == type).Key;
        }

        public static RxMessage FromRaw(byte[] raw)
        {
            var command = (char)raw[0];

            if (_rxMessageMap.ContainsKey(command))
            {
                var type = _rxMessageMap[(char)raw[0]];
                var data = raw.Skip(1).ToArray();

                // The mapped type needs a public constructor taking byte[], which receives the
                // frame without its command byte.
                return (RxMessage)type
                    .GetConstructor(new[] { typeof(byte[]) })
                    .Invoke(new object[] { data });
            }
            else
            {
                // MessageParser.OnMessageReceived catches and logs this.
                throw new Exception($"Unknown Message Type {command}");
            }
        }
    }
}
