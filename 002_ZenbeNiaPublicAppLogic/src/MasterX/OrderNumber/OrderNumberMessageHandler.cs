/*
 * Answers order-number messages on the master's side. NextOrderNumber and CurrentOrderNumber are
 * served from OrderNumberMaster with status Ok and the number as result, and the message payload
 * is ignored. Any other type returns false with status NotSupported and a null result, so the
 * caller can try another handler.
 */
using System;

namespace ZenbeNia.Public.AppLogic.MasterX.OrderNumber
{
    internal static class OrderNumberMessageHandler
    {
        internal static bool Handle(
            Tuple<MasterMessageType, string> message,
            out MasterMessageType orderNumberMessageResult,
            out object result)
        {
            result = null;
            switch (message.Item1)
            {
                case MasterMessageType.NextOrderNumber:
                    result = OrderNumberMaster.Instance.NextOrderNumber();
                    orderNumberMessageResult = MasterMessageType.Ok;
                    return true;
                case MasterMessageType.CurrentOrderNumber:
                    result = OrderNumberMaster.Instance.GetCurrentOrderNumber();
                    orderNumberMessageResult = MasterMessageType.Ok;
                    return true;
                default:
                    orderNumberMessageResult = MasterMessageType.NotSupported;
                    return false;
            }
        }
    }
}
