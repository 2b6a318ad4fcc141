/*
 * Handles sales on tables: parking, recalling, completing and unlocking a table's sale, and
 * creating, deleting, swapping, merging, renaming and limiting tables. Most calls return Task;
 * only AddCurrentSaleToTable and GetTables are synchronous. SwapAsync and MergeAsync take two ints
 * rather than Table objects.
 */
using ZenbeNia.Public.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.Tables
{
    public interface ITableManager
    {
        Task ParkCurrentSaleAsync();
        Task ParkToTableAsync(Table table, Sale sale);
        void AddCurrentSaleToTable(Table table, Sale tableSale, decimal? tableLimit);
        Task CompleteAsync();
        bool TableActive { get; }
        bool UnLockRequired { get; }
        List<Table> GetTables();
        Task UnLockAsync(Table table);
        bool CanPark { get; }
        bool CanRecall { get; }
        bool GuestsEnabled { get; }

        /// <summary>
        /// Has no Async suffix, yet returns Task&lt;Sale&gt; and must be awaited.
        /// </summary>
        Task<Sale> Recall(Table table);
        Task<Table> CreateTemporaryTableAsync(string tableName);
        Task DeleteTemporaryTableAsync(Table table);
        Task RemoveTableLimitAsync(Table table);
        Task SwapAsync(int table1, int table2);
        Task MergeAsync(int table1, int table2);
        Task ParkSaleAsync(Sale sale);
        bool TablesEnabled { get; }
        Task AddTableLimitAsync(Table table, decimal limit);
        Task RenameTableAsync(Table table, string name);
    }
}
