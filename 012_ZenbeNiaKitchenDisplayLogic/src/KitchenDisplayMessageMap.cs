using System;
using System.Collections.Generic;
using ZenbeNia.CustomerDisplay.BusinessLogic;
using ZenbeNia.KitchenDisplay.Model;

namespace ZenbeNia.KitchenDisplay.Logic
{
    /// <summary>
    /// The command/message map for the remote display.
    /// </summary>
    internal class KitchenDisplayMessageMap : MessageMap
    {
        /// <summary>
        /// Only "Display" is recognised. Lookups use the default string comparer, so commands are
        /// case-sensitive.
        /// </summary>
        private readonly Dictionary<string, Type> _requestMessages = new Dictionary<string, Type>
        {
            { "Display", typeof(KitchenDisplayRequest) },
        };

        /// <summary>
        /// Determines whether the specified command exists in the request message.
        /// </summary>
        /// <param name="command">The command text.</param>
        /// <returns> <c>true</c> if this the command exists in the request messages; otherwise, <c>false</c>. </returns>
        public override bool ContainsKey(string command)
        {
            // A null command throws ArgumentNullException rather than returning false.
            return _requestMessages.ContainsKey(command);
        }

        /// <summary>
        /// Gets the specified command in the request message.
        /// </summary>
        /// <param name="command">The command text.</param>
        /// <returns>The type of the message associated with the command.</returns>
        /// <exception cref="InvalidOperationException"></exception>
        public override Type Get(string command)
        {
            // Call ContainsKey first when a command may be unregistered, because Get throws
            // instead of returning null.
            if (_requestMessages.TryGetValue(command, out var value)) return value;

            throw new InvalidOperationException($"{command} not registered");
        }
    }
}
