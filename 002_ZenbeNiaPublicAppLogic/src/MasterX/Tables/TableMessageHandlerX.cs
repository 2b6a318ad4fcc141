/*
 * Dispatches table messages to the single TableMasterX. Each case deserializes the JSON payload in
 * Item2 into the type its operation needs, runs the operation, and sets the status and result.
 * Every known type returns true; any other returns false with NotSupported and a null result, so
 * the caller can try another handler. Lock conflicts from recall, swap, merge, limit and rename
 * come back as status TableLockedException with the exception message as result. Any other
 * exception, including bad JSON, propagates to the caller.
 */
using System;
using Newtonsoft.Json;

namespace ZenbeNia.Public.AppLogic.MasterX.Tables
{
    internal static class TableMessageHandlerX
    {
        internal static bool Handle(
            Tuple<MasterMessageType, string> message,
            out MasterMessageType tableMessageResult,
            out object result)
        {
            // Cases that only change state leave the result null.
            result = null;
            switch (message.Item1)
            {
                case MasterMessageType.GetTableData:
                    // The result holds copies of the table data, including bare entries for locked
                    // tables without a sale.
                    result = TableMasterX.Instance.GetTableData();
                    tableMessageResult = MasterMessageType.Ok;
                    return true;

                case MasterMessageType.TableRecall:
                    try
                    {
                        // On success the result is a clone of the table's sale, and the table is
                        // now locked to the requesting point.
                        var data = JsonConvert.DeserializeObject<TableRecallRequest>(message.Item2);
                        result = TableMasterX.Instance.Recall(data);
                        tableMessageResult = MasterMessageType.Ok;
                    }
                    catch (TableLockedExceptionX tex)
                    {
                        result = tex.Message;
                        tableMessageResult = MasterMessageType.TableLockedException;
                    }

                    return true;

                case MasterMessageType.CreateTempTable:

                    // The payload is a JSON string literal holding the name; the result is the new
                    // Table with its generated id.
                    var tableName = JsonConvert.DeserializeObject<string>(message.Item2);
                    result = TableMasterX.Instance.CreateTemporaryTable(tableName);
                    tableMessageResult = MasterMessageType.Ok;

                    return true;

                case MasterMessageType.DeleteTemporaryTable:

                    var tableId = JsonConvert.DeserializeObject<int>(message.Item2);
                    TableMasterX.Instance.DeleteTemporaryTable(tableId);
                    tableMessageResult = MasterMessageType.Ok;

                    return true;

                case MasterMessageType.UnlockTable:

                    var unlockTableId = JsonConvert.DeserializeObject<int>(message.Item2);
                    TableMasterX.Instance.UnlockTable(unlockTableId);
                    tableMessageResult = MasterMessageType.Ok;

                    return true;

                case MasterMessageType.UnlockTables:

                    // The payload is a JSON array of ids, e.g. [3,7].
                    var unlockTableIds = JsonConvert.DeserializeObject<int[]>(message.Item2);
                    TableMasterX.Instance.UnlockTables(unlockTableIds);
                    tableMessageResult = MasterMessageType.Ok;

                    return true;

                case MasterMessageType.ClearTable:

                    // Clearing also removes any lock and any temporary table with the same id.
                    var clearTableId = JsonConvert.DeserializeObject<int>(message.Item2);
                    TableMasterX.Instance.ClearTable(clearTableId);
                    tableMessageResult = MasterMessageType.Ok;

                    return true;

                case MasterMessageType.ParkTable:

                    // The sale must carry a table id; otherwise Park throws a plain Exception,
                    // which is not caught here.
                    var sale = JsonConvert.DeserializeObject<Model.Sale>(message.Item2);
                    TableMasterX.Instance.Park(sale);
                    tableMessageResult = MasterMessageType.Ok;

                    return true;

                case MasterMessageType.SwapTable:

                    try
                    {
                        // Swap and merge share one payload shape: the From and To table ids.
                        var swapData = JsonConvert.DeserializeObject<TableSwapMessageDataX>(message.Item2);
                        TableMasterX.Instance.Swap(swapData.From, swapData.To);
                        tableMessageResult = MasterMessageType.Ok;
                    }
                    catch (TableLockedExceptionX tex)
                    {
                        result = tex.Message;
                        tableMessageResult = MasterMessageType.TableLockedException;
                    }
                    return true;

                case MasterMessageType.MergeTable:

                    try
                    {
                        var swapData = JsonConvert.DeserializeObject<TableSwapMessageDataX>(message.Item2);
                        // Merge moves the From table's items and payments onto To, then clears
                        // From.
                        TableMasterX.Instance.Merge(swapData.From, swapData.To);
                        tableMessageResult = MasterMessageType.Ok;
                    }
                    catch (TableLockedExceptionX tex)
                    {
                        result = tex.Message;
                        tableMessageResult = MasterMessageType.TableLockedException;
                    }
                    return true;

                case MasterMessageType.RemoveTableLimit:

                    var limitTableId = JsonConvert.DeserializeObject<int>(message.Item2);
                    TableMasterX.Instance.RemoveLimit(limitTableId);
                    tableMessageResult = MasterMessageType.Ok;

                    return true;

                case MasterMessageType.AddTableLimit:

                    try
                    {
                        // The payload holds TableId and Limit; an unknown table gets a new entry
                        // with that limit.
                        var limitData = JsonConvert.DeserializeObject<TableLimitDataX>(message.Item2);
                        TableMasterX.Instance.AddLimit(limitData.TableId, limitData.Limit);
                        tableMessageResult = MasterMessageType.Ok;
                    }
                    catch (TableLockedExceptionX tex)
                    {
                        result = tex.Message;
                        tableMessageResult = MasterMessageType.TableLockedException;
                    }
                    return true;

                case MasterMessageType.RenameTable:

                    try
                    {
                        // Renames a temporary table when one has this id, else the table's entry.
                        var renameData = JsonConvert.DeserializeObject<TableRenameDataX>(message.Item2);
                        TableMasterX.Instance.Rename(renameData.TableId, renameData.Name);
                        tableMessageResult = MasterMessageType.Ok;
                    }
                    catch (TableLockedExceptionX tex)
                    {
                        result = tex.Message;
                        tableMessageResult = MasterMessageType.TableLockedException;
                    }
                    return true;

                default:
                    tableMessageResult = MasterMessageType.NotSupported;
                    return false;
            }
        }
    }
}
