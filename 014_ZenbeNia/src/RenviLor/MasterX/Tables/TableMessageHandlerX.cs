/*
 * Decodes a master message whose JSON payload sits in Item2, passes it to the matching operation
 * on TableMasterX.Instance and reports a result code and optional result object to the caller. The
 * return value only tells whether the message type is one this handler knows. It does not tell
 * whether the operation worked. Lock failures on recall and swap come back as the
 * TableLockedException code with a message in result. Any other exception, including a payload
 * that fails to deserialize, is not caught here and propagates out of Handle.
 */
using System;
using Newtonsoft.Json;
using RenviLor.MasterX.Tables;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Master;
using ZenbeNia.Legacy.BusinessLogic.Tables;
using TableLockedExceptionX = ZenbeNia.Public.AppLogic.MasterX.Tables.TableLockedExceptionX;
using ZenbeNia.Public.Model;

namespace RenviLor.MasterX.Tables
{
    internal static class TableMessageHandlerX
    {
        /// <summary>
        /// Returns true with tableMessageResult Ok or TableLockedException for every listed type.
        /// Any other type gives false, NotSupported and a null result, so callers can try another
        /// handler.
        /// </summary>
        internal static bool Handle(Tuple<MasterMessageType, string> message, out MasterMessageType tableMessageResult, out Object result)
        {
            // Reset first so cases that return no data (delete, unlock, clear, park, swap) leave
            // result null.
            result = null;
            switch (message.Item1)
            {
                case MasterMessageType.GetTableData:
                    result = TableMasterX.Instance.GetTableData();
                    tableMessageResult = MasterMessageType.Ok;
                    return true;
                case MasterMessageType.TableRecall:
                    try
                    {
                        // The payload is a JSON TableRecallRequest; the recalled table's data
                        // becomes the result object.
                        TableRecallRequest r = JsonConvert.DeserializeObject<TableRecallRequest>(message.Item2);
                        result = TableMasterX.Instance.Recall(r);
                        tableMessageResult = MasterMessageType.Ok;
                    }
                    catch (TableLockedException)
                    {
                        // A fixed text is returned instead of the exception message, and the
                        // handler still returns true because the message type was recognised.
                        result = "Table is locked.";
                        tableMessageResult = MasterMessageType.TableLockedException;
                    }

                    return true;

                case MasterMessageType.CreateTempTable:
                    // The payload is a JSON string holding the new table's name, and the created
                    // table is returned as the result.
                    string tableName = JsonConvert.DeserializeObject<string>(message.Item2);
                    result = TableMasterX.Instance.CreateTemporaryTable(tableName);
                    tableMessageResult = MasterMessageType.Ok;

                    return true;

                case MasterMessageType.DeleteTemporaryTable:

                    int tableId = JsonConvert.DeserializeObject<int>(message.Item2);
                    TableMasterX.Instance.DeleteTemporaryTable(tableId);
                    tableMessageResult = MasterMessageType.Ok;
                    return true;

                case MasterMessageType.UnlockTable:

                    int tid = JsonConvert.DeserializeObject<int>(message.Item2);
                    TableMasterX.Instance.UnlockTable(tid);
                    tableMessageResult = MasterMessageType.Ok;
                    return true;

                case MasterMessageType.UnlockTables:

                    // A JSON array of ids; an empty array is passed through to UnlockTables
                    // unchanged.
                    int[] ids = JsonConvert.DeserializeObject<int[]>(message.Item2);
                    TableMasterX.Instance.UnlockTables(ids);
                    tableMessageResult = MasterMessageType.Ok;
                    return true;

                case MasterMessageType.ClearTable:
                    int ctableId = JsonConvert.DeserializeObject<int>(message.Item2);
                    TableMasterX.Instance.ClearTable(ctableId);
                    tableMessageResult = MasterMessageType.Ok;

                    return true;

                case MasterMessageType.ParkTable:
                    // The payload is a whole serialized Sale, handed to Park as is.
                    ZenbeNia.Public.Model.Sale park = JsonConvert.DeserializeObject<ZenbeNia.Public.Model.Sale>(message.Item2);
                    TableMasterX.Instance.Park(park);
                    tableMessageResult = MasterMessageType.Ok;

                    return true;

                case MasterMessageType.SwapTable:
                    try
                    {
                        TableSwapMessageDataX swapMessage = JsonConvert.DeserializeObject<TableSwapMessageDataX>(message.Item2);
                        // From and To are passed to Swap in that order.
                        TableMasterX.Instance.Swap(swapMessage.From, swapMessage.To);
                        tableMessageResult = MasterMessageType.Ok;
                    }
                    catch (TableLockedExceptionX ex)
                    {
                        // Unlike recall, the lock exception's own message is sent back here.
                        result = ex.Message;
                        tableMessageResult = MasterMessageType.TableLockedException;
                    }

                    return true;
                default:
                    tableMessageResult = MasterMessageType.NotSupported;
                    return false;
            }
        }
    }

    /// <summary>
    /// JSON shape of the TableRecall payload; StoreId and StaffId may be absent, which gives null.
    /// </summary>
    public class TableRecallRequest
    {
        public string PointName { get; set; }
        public int? StoreId { get; set; }
        public int? StaffId { get; set; }
        public int TableId { get; set; }
    }

    /// <summary>
    /// JSON shape of the SwapTable payload: the source and target table ids.
    /// </summary>
    public class TableSwapMessageDataX
    {
        public int From { get; set; }
        public int To { get; set; }
    }
}
