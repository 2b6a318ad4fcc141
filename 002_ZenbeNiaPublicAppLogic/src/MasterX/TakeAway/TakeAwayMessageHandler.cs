/*
 * Master-side dispatcher for take-away messages. Handle reads the type in Item1, deserializes
 * Item2 where a payload exists, and calls the TakeAwayMasterX singleton. Payloads are a
 * TakeAwayItem for the two add messages, a Sale for update and archive, and a nullable long
 * RecallId for delete. The list and bulk messages carry no payload. Handle returns true for each
 * listed type and false with NotSupported for any other.
 */
namespace ZenbeNia.Public.AppLogic.MasterX.TakeAway
{
    using System;
    using Model;
    using Newtonsoft.Json;
    using Public.Logic;

    internal static class TakeAwayMessageHandler
    {
        internal static bool Handle(Tuple<MasterMessageType, string> message, out MasterMessageType takeAwayMessageResult, out object result)
        {
            result = null;

            switch (message.Item1)
            {
                // Single-item cases catch every exception, including malformed JSON, and report it
                // as NotSupported with the message as the result. On success the result is an
                // empty string rather than null.
                case MasterMessageType.AddTakeAway:
                    try
                    {
                        var item = JsonConvert.DeserializeObject<TakeAwayItem>(message.Item2);
                        TakeAwayMasterX.Instance.AddTakeAway(item);
                        takeAwayMessageResult = MasterMessageType.Ok;
                        result = string.Empty;
                    }
                    catch (Exception e)
                    {
                        result = e.Message;
                        takeAwayMessageResult = MasterMessageType.NotSupported;
                    }
                    return true;

                case MasterMessageType.AddArchived:
                    try
                    {
                        var item = JsonConvert.DeserializeObject<TakeAwayItem>(message.Item2);
                        TakeAwayMasterX.Instance.AddArchived(item);
                        takeAwayMessageResult = MasterMessageType.Ok;
                        result = string.Empty;
                    }
                    catch (Exception e)
                    {
                        result = e.Message;
                        takeAwayMessageResult = MasterMessageType.NotSupported;
                    }
                    return true;

                case MasterMessageType.UpdateTakeAway:
                    try
                    {
                        var item = JsonConvert.DeserializeObject<Sale>(message.Item2);
                        TakeAwayMasterX.Instance.UpdateTakeAway(item);
                        takeAwayMessageResult = MasterMessageType.Ok;
                        result = string.Empty;
                    }
                    catch (Exception e)
                    {
                        result = e.Message;
                        takeAwayMessageResult = MasterMessageType.NotSupported;
                    }
                    return true;

                case MasterMessageType.ArchiveTakeAway:
                    try
                    {
                        var item = JsonConvert.DeserializeObject<Sale>(message.Item2);
                        TakeAwayMasterX.Instance.Archive(item);
                        takeAwayMessageResult = MasterMessageType.Ok;
                        result = string.Empty;
                    }
                    catch (Exception e)
                    {
                        result = e.Message;
                        takeAwayMessageResult = MasterMessageType.NotSupported;
                    }
                    return true;

                case MasterMessageType.DeleteTakeAway:
                    try
                    {
                        // Deserialized as a nullable long, so a JSON null reaches Delete and
                        // matches items whose RecallId is null.
                        var item = JsonConvert.DeserializeObject<long?>(message.Item2);
                        TakeAwayMasterX.Instance.Delete(item);
                        takeAwayMessageResult = MasterMessageType.Ok;
                        result = string.Empty;
                    }
                    catch (Exception e)
                    {
                        result = e.Message;
                        takeAwayMessageResult = MasterMessageType.NotSupported;
                    }
                    return true;

                // The list cases return fresh copies. They and the bulk cases below have no try
                // block, so their exceptions reach Handle's caller, and the bulk cases leave
                // result null.
                case MasterMessageType.GetActiveTakeAways:
                    result = TakeAwayMasterX.Instance.GetActiveTakeAways();
                    takeAwayMessageResult = MasterMessageType.Ok;
                    return true;

                case MasterMessageType.GetArchivedTakeAways:
                    result = TakeAwayMasterX.Instance.GetArchivedTakeAways();
                    takeAwayMessageResult = MasterMessageType.Ok;
                    return true;

                case MasterMessageType.TakeAwayDeleteAllActive:
                    TakeAwayMasterX.Instance.DeleteAllActive();
                    takeAwayMessageResult = MasterMessageType.Ok;
                    return true;

                case MasterMessageType.TakeAwayArchiveAllActive:
                    TakeAwayMasterX.Instance.ArchiveAllActive();
                    takeAwayMessageResult = MasterMessageType.Ok;
                    return true;

                case MasterMessageType.TakeAwayDeleteAllArchived:
                    TakeAwayMasterX.Instance.DeleteAllArchived();
                    takeAwayMessageResult = MasterMessageType.Ok;
                    return true;
            }

            // Reached only when no case matched, since every case returns.
            takeAwayMessageResult = MasterMessageType.NotSupported;
            return false;
        }
    }
}
