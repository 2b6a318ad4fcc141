/*
 * Master-side dispatcher for table messages. Handle switches on the message type, deserializes the
 * JSON in Item2 as the type TableClientX sends for that message, and calls the matching
 * TableMasterX method. It reports through two out values: a status (Ok, NotSupported or
 * TableLockedException) and a result object that holds either reply data or an error text. Some
 * cases catch exceptions and turn the message into a NotSupported result. ClearTable, Park,
 * TableSwap, TableMerge, DeleteTempTable and UnlockTable pass the exception to Log and rethrow it
 * to Handle's caller.
 */
namespace ZenbeNia.Public.AppLogic.MasterX.Tables
{
    using System;
    using Model;
    using Newtonsoft.Json;
    using Public.Logic;

    internal static class TableMessageHandler
    {
        /// <summary>
        /// Returns true for every table message type listed below, even when the operation failed.
        /// It returns false, with status NotSupported, only for other types.
        /// </summary>
        internal static bool Handle(Tuple<MasterMessageType, string> message, out MasterMessageType tableMessageResult, out object result)
        {
            // Set first because it is an out parameter, and most cases leave it null on success.
            result = null;

            switch (message.Item1)
            {
                // There is no try block here, so an exception from GetTableData reaches the caller
                // of Handle.
                case MasterMessageType.GetTableData:
                    result = TableMasterX.Instance.GetTableData();
                    tableMessageResult = MasterMessageType.Ok;
                    return true;

                case MasterMessageType.ClearTable:
                    ClearTable(message, out tableMessageResult);
                    return true;

                case MasterMessageType.ParkTable:
                    Park(message, out tableMessageResult);
                    return true;

                case MasterMessageType.SwapTable:
                    TableSwap(message, out tableMessageResult);
                    return true;

                case MasterMessageType.MergeTable:
                    TableMerge(message, out tableMessageResult);
                    return true;

                case MasterMessageType.CreateTempTable:
                    CreateTempTable(message, out tableMessageResult, ref result);
                    return true;

                case MasterMessageType.DeleteTemporaryTable:
                    DeleteTempTable(message, out tableMessageResult);
                    return true;

                case MasterMessageType.UnlockTable:
                    UnlockTable(message, out tableMessageResult);
                    return true;

                case MasterMessageType.TableRecall:
                    TableRecall(message, out tableMessageResult, ref result);
                    return true;

                // The limit and rename cases deserialize inline. Their failures, including
                // malformed JSON, become a NotSupported status with the exception message as the
                // result.
                case MasterMessageType.RemoveTableLimit:
                    try
                    {
                        var item = JsonConvert.DeserializeObject<int>(message.Item2);
                        TableMasterX.Instance.RemoveLimit(item);
                        tableMessageResult = MasterMessageType.Ok;
                    }
                    catch (Exception e)
                    {
                        result = e.Message;
                        tableMessageResult = MasterMessageType.NotSupported;
                    }
                    return true;

                case MasterMessageType.AddTableLimit:
                     try
                    {
                        var item = JsonConvert.DeserializeObject<TableLimitDataX>(message.Item2);
                        TableMasterX.Instance.AddLimit(item.TableId, item.Limit);
                        tableMessageResult = MasterMessageType.Ok;
                    }
                    catch (Exception e)
                    {
                        result = e.Message;
                        tableMessageResult = MasterMessageType.NotSupported;
                    }
                    return true;

                case MasterMessageType.RenameTable:
                    try
                    {
                        var item = JsonConvert.DeserializeObject<TableRenameDataX>(message.Item2);
                        TableMasterX.Instance.Rename(item.TableId, item.Name);
                        tableMessageResult = MasterMessageType.Ok;
                    }
                    catch (Exception e)
                    {
                        result = e.Message;
                        tableMessageResult = MasterMessageType.NotSupported;
                    }
                    return true;

                default:
                    tableMessageResult = MasterMessageType.NotSupported;
                    return false;
            }
        }

        /// <summary>
        /// Three outcomes: Ok with the recalled Sale; TableLockedException with the locked table's
        /// record serialized to a JSON string, which carries LockedBy; or NotSupported with the
        /// error text. The TableLockedExceptionX catch must stay before the general catch, because
        /// C# rejects a specific catch that follows a general one.
        /// </summary>
        private static void TableRecall(Tuple<MasterMessageType, string> message, out MasterMessageType tableMessageResult, ref object result)
        {
            try
            {
                var item = JsonConvert.DeserializeObject<TableRecallRequest>(message.Item2);
                result = TableMasterX.Instance.Recall(item);
                tableMessageResult = MasterMessageType.Ok;
            }
            catch (TableLockedExceptionX tle)
            {
                tableMessageResult = MasterMessageType.TableLockedException;
                result = JsonConvert.SerializeObject(tle.Table);
            }
            catch (Exception e)
            {
                result = e.Message;
                tableMessageResult = MasterMessageType.NotSupported;
            }
        }

        /// <summary>
        /// Unlike CreateTempTable, failures here are rethrown rather than returned as a status. A
        /// positive id rejected by DeleteTemporaryTable therefore surfaces as an exception to
        /// Handle's caller.
        /// </summary>
        private static void DeleteTempTable(Tuple<MasterMessageType, string> message, out MasterMessageType tableMessageResult)
        {
            try
            {
                var tableId = JsonConvert.DeserializeObject<int>(message.Item2);
                TableMasterX.Instance.DeleteTemporaryTable(tableId);
                tableMessageResult = MasterMessageType.Ok;
            }
            catch (Exception e)
            {
                Log(e);
                throw;
            }
        }

        /// <summary>
        /// The payload is a JSON string holding the table name. On success the result is the new
        /// Table with its negative id.
        /// </summary>
        private static void CreateTempTable(Tuple<MasterMessageType, string> message, out MasterMessageType tableMessageResult, ref object result)
        {
            try
            {
                var item = JsonConvert.DeserializeObject<string>(message.Item2);
                result = TableMasterX.Instance.CreateTemporaryTable(item);
                tableMessageResult = MasterMessageType.Ok;
            }
            catch (Exception e)
            {
                result = e.Message;
                tableMessageResult = MasterMessageType.NotSupported;
            }

        }

        /// <summary>
        /// The payload is a bare JSON integer table id, matching what TableClientX.ClearTableAsync
        /// sends.
        /// </summary>
        private static void ClearTable(Tuple<MasterMessageType, string> message, out MasterMessageType tableMessageResult)
        {
            try
            {
                var tableId = JsonConvert.DeserializeObject<int>(message.Item2);
                TableMasterX.Instance.ClearTable(tableId);
                tableMessageResult = MasterMessageType.Ok;
            }
            catch (Exception e)
            {
                Log(e);
                throw;
            }
        }

        /// <summary>
        /// The payload carries From and To. Check failures inside Swap, such as a missing sale, are
        /// rethrown after Log.
        /// </summary>
        private static void TableSwap(Tuple<MasterMessageType, string> message, out MasterMessageType tableMessageResult)
        {
            try
            {
                var tableData = JsonConvert.DeserializeObject<TableSwapMessageDataX>(message.Item2);
                TableMasterX.Instance.Swap(tableData.From, tableData.To);
                tableMessageResult = MasterMessageType.Ok;
            }
            catch (Exception e)
            {
                Log(e);
                throw;
            }
        }

        /// <summary>
        /// Park's validation errors (null TableId, id of zero or below, missing record) are
        /// rethrown after Log instead of being turned into a status.
        /// </summary>
        private static void Park(Tuple<MasterMessageType, string> message, out MasterMessageType tableMessageResult)
        {
            try
            {
                var sale = JsonConvert.DeserializeObject<Sale>(message.Item2);

                TableMasterX.Instance.Park(sale);
                tableMessageResult = MasterMessageType.Ok;
            }
            catch (Exception e)
            {
                Log(e);
                throw;
            }
        }

        private static void Log(Exception e)
        {
        }

        /// <summary>
        /// Uses the same TableSwapMessageDataX payload as swap. The From table's positions go into
        /// To, and From is cleared.
        /// </summary>
        private static void TableMerge(Tuple<MasterMessageType, string> message, out MasterMessageType tableMessageResult)
        {
            try
            {
                var tableData = JsonConvert.DeserializeObject<TableSwapMessageDataX>(message.Item2);
                TableMasterX.Instance.Merge(tableData.From, tableData.To);
                tableMessageResult = MasterMessageType.Ok;
            }
            catch (Exception e)
            {
                Log(e);
                throw;
            }
        }

        /// <summary>
        /// The payload is a bare integer id. Unlocking an unknown or unlocked table still reports
        /// Ok.
        /// </summary>
        private static void UnlockTable(Tuple<MasterMessageType, string> message, out MasterMessageType tableMessageResult)
        {
            try
            {
                var tableId = JsonConvert.DeserializeObject<int>(message.Item2);
                TableMasterX.Instance.UnlockTable(tableId);
                tableMessageResult = MasterMessageType.Ok;
            }
            catch (Exception e)
            {
                Log(e);
                throw;
            }
        }
    }
}
