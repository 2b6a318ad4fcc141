/*
 * Maps command key strings to the message classes they name. Requests and responses are kept in
 * two dictionaries, each keyed by the class's CommandKey constant. ContainsKey reports whether
 * either dictionary holds the key, and Get returns the matching type or throws. Matching uses the
 * default string comparer, so it is case-sensitive: "PING" resolves to PingRequest, but "ping" is
 * not registered.
 */
using System;
using System.Collections.Generic;
using ZenbeNia.CustomerDisplay.Model.Messages.Request;
using ZenbeNia.CustomerDisplay.Model.Messages.Response;
using ZenbeNia.CustomerDisplay.Model.Model.Request;

namespace ZenbeNia.CustomerDisplay.BusinessLogic
{
    public class CustomerDisplayMessageMapping : MessageMap
    {
        /// <summary>
        /// The collection initializer adds each entry with Add, so two classes sharing a CommandKey
        /// would throw ArgumentException when the mapping is constructed.
        /// </summary>
        private readonly Dictionary<string, Type> RequestMessages = new Dictionary<string, Type>()
        {
            {UpdateItemsRequest.CommandKey, typeof(UpdateItemsRequest)},
            {UpdateProfileRequest.CommandKey, typeof(UpdateProfileRequest)},
            {PingRequest.CommandKey, typeof(PingRequest)},
            {ClearQrRequest.CommandKey, typeof(ClearQrRequest)},
            {ShowQrRequest.CommandKey, typeof(ShowQrRequest)},
            {ShowChangeRequest.CommandKey, typeof(ShowChangeRequest)},
            {ClearChangeRequest.CommandKey, typeof(ClearChangeRequest)},
            {ShowSaleCompleteRequest.CommandKey, typeof(ShowSaleCompleteRequest)},
            {ClearSaleCompleteRequest.CommandKey, typeof(ClearSaleCompleteRequest)},
            {ShowCokeQrRequest.CommandKey, typeof(ShowCokeQrRequest)},
            {ClearCokeQrRequest.CommandKey, typeof(ClearCokeQrRequest)},
        };

        private readonly Dictionary<string, Type> ResponseMessages = new Dictionary<string, Type>()
        {
            {AcknowledgeResponse.CommandKey, typeof(AcknowledgeResponse)},
            {ErrorResponse.CommandKey, typeof(ErrorResponse)},
            {PingResponse.CommandKey, typeof(PingResponse)},
            {NotAcknowledgedResponse.CommandKey, typeof(NotAcknowledgedResponse)}
        };

        public override bool ContainsKey(string command)
        {
            return RequestMessages.ContainsKey(command) || ResponseMessages.ContainsKey(command);
        }

        /// <summary>
        /// Requests are checked before responses, so a key present in both dictionaries resolves to
        /// the request type. A null command makes the dictionary lookup throw ArgumentNullException
        /// before the not-registered error is reached.
        /// </summary>
        public override Type Get(string command)
        {
            if (RequestMessages.ContainsKey(command))
                return RequestMessages[command];

            if(ResponseMessages.ContainsKey(command))
                return ResponseMessages[command];

            throw new InvalidOperationException($"{command} not registered");
        }
    }
}
