/*
 * Client-side entry points for table operations. Each method picks one of two paths based on
 * MasterManagerX.UseLocalData. When it is set, the call goes straight to the TableMasterX
 * singleton in this process. Otherwise it becomes a MasterTcpClientX message whose type and
 * payload TableMessageHandler decodes and applies to that same singleton on the master side.
 * Payload types must match on both sides: an int id for ClearTable, and a TableSwapMessageDataX
 * for both swap and merge. TableDataResult is the snapshot shape that GetTableData returns on
 * either path.
 */
namespace ZenbeNia.Public.AppLogic.MasterX.Tables
{
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Linq;
    using Model;
    using Public.Logic;

    internal static class TableClientX
    {
        /// <summary>
        /// On the local path the snapshot is built under TableMasterX's data lock from copies of
        /// each record and cloned sales, so editing the result does not change the stored records.
        /// </summary>
        internal static async Task<TableDataResult> GetTableDataAsync()
        {
            if (MasterManagerX.UseLocalData)
            {
                return TableMasterX.Instance.GetTableData();
            }

            return await MasterTcpClientX.SendAsync<TableDataResult>(MasterMessageType.GetTableData);
        }

        /// <summary>
        /// Clearing resets the table's sale, name, lock and limit. For a table in the temporary
        /// list, the record and the table entry are then removed entirely.
        /// </summary>
        internal static async Task ClearTableAsync(int tableId)
        {
            if (MasterManagerX.UseLocalData)
            {
                TableMasterX.Instance.ClearTable(tableId);
                return;
            }

            await MasterTcpClientX.SendAsync(MasterMessageType.ClearTable, tableId);
        }

        /// <summary>
        /// The TableId check runs before either path, so a sale without a table fails here with a
        /// plain Exception instead of reaching the master. TableMasterX.Park also rejects ids of
        /// zero or below.
        /// </summary>
        internal static async Task ParkAsync(Sale sale)
        {
            if (!sale.TableId.HasValue)
            {
                throw new System.Exception("Sale must have table ID assigned.");
            }

            if (MasterManagerX.UseLocalData)
            {
                TableMasterX.Instance.Park(sale);
                return;
            }

            await MasterTcpClientX.SendAsync(MasterMessageType.ParkTable, sale);
        }

        /// <summary>
        /// Swap and Merge send the same TableSwapMessageDataX shape, with table1 as From and table2
        /// as To. Argument order matters for Merge, which moves the From table's positions into the
        /// To table and clears From.
        /// </summary>
        public static async Task SwapAsync(int table1, int table2)
        {
            if (MasterManagerX.UseLocalData)
            {
                TableMasterX.Instance.Swap(table1, table2);
                return;
            }

            await MasterTcpClientX.SendAsync(MasterMessageType.SwapTable, new TableSwapMessageDataX { From = table1, To = table2 });
        }

        public static async Task MergeAsync(int table1, int table2)
        {
            if (MasterManagerX.UseLocalData)
            {
                TableMasterX.Instance.Merge(table1, table2);
                return;
            }

            await MasterTcpClientX.SendAsync(MasterMessageType.MergeTable, new TableSwapMessageDataX { From = table1, To = table2 });
        }

        /// <summary>
        /// Returns the new table with the negative id that TableMasterX assigned, either directly
        /// or as the master's reply.
        /// </summary>
        public static async Task<Table> CreateTemporaryTableAsync(string tableName)
        {
            return MasterManagerX.UseLocalData ? TableMasterX.Instance.CreateTemporaryTable(tableName) 
                : await MasterTcpClientX.SendAsync<Table>(MasterMessageType.CreateTempTable, tableName);
        }

        public static async Task DeleteTemporaryTableAsync(int tableId)
        {
            if (MasterManagerX.UseLocalData)
            {
                TableMasterX.Instance.DeleteTemporaryTable(tableId);
                return;
            }

            await MasterTcpClientX.SendAsync(MasterMessageType.DeleteTemporaryTable, tableId);
        }

        /// <summary>
        /// Releases the lock placed by a locking recall. Nothing changes if the table is unknown or
        /// not locked.
        /// </summary>
        internal static async Task UnlockTableAsync(int tableId)
        {
            if (MasterManagerX.UseLocalData)
            {
                TableMasterX.Instance.UnlockTable(tableId);
                return;
            }

            await MasterTcpClientX.SendAsync(MasterMessageType.UnlockTable, tableId);
        }

        /// <summary>
        /// The request's flags decide the behaviour. LockRecall marks the table locked first, and
        /// on the local path a table that is already locked raises TableLockedExceptionX. Recall
        /// controls whether the returned copy keeps its RecallId.
        /// </summary>
        internal static async Task<Sale> GetTableSaleAsync(TableRecallRequest request)
        {
            return MasterManagerX.UseLocalData 
                ? TableMasterX.Instance.Recall(request) 
                : await MasterTcpClientX.SendAsync<Sale>(MasterMessageType.TableRecall, request);
        }

        /// <summary>
        /// Only table.Id is used, so a null table throws NullReferenceException before either path.
        /// </summary>
        internal static async Task RemoveLimitAsync(Table table)
        {
            if (MasterManagerX.UseLocalData)
            {
                TableMasterX.Instance.RemoveLimit(table.Id);
                return;
            }
            await MasterTcpClientX.SendAsync(MasterMessageType.RemoveTableLimit, table.Id);
        }

        internal static async Task AddTableLimitAsync(Table table, decimal limit)
        {
            if (MasterManagerX.UseLocalData)
            {
                TableMasterX.Instance.AddLimit(table.Id, limit);
                return;
            }

            await MasterTcpClientX.SendAsync(MasterMessageType.AddTableLimit, new TableLimitDataX
            {
                Limit = limit,
                TableId = table.Id
            });
        }

        internal static async Task RenameTableAsync(Table table, string name)
        {
            if (MasterManagerX.UseLocalData)
            {
                TableMasterX.Instance.Rename(table.Id, name);
                return;
            }
            await MasterTcpClientX.SendAsync(MasterMessageType.RenameTable, new TableRenameDataX
            {
                Name = name,
                TableId = table.Id
            });
        }
    }

    /// <summary>
    /// Snapshot returned by GetTableData: per-table records plus the list of temporary tables. Both
    /// lists are initialized, so a fresh instance holds empty lists rather than null.
    /// </summary>
    public class TableDataResult
    {
        public List<TableDataX> TableData { get; set; } = new List<TableDataX>();

        public List<Table> TemporaryTables { get; set; } = new List<Table>();

        /// <summary>
        /// Linear search by id. Returns null when TableData has no record for that table.
        /// </summary>
        public TableDataX ForTable(Table table)
        {
            return TableData.FirstOrDefault(d => d.TableId == table.Id);
        }
    }
}
