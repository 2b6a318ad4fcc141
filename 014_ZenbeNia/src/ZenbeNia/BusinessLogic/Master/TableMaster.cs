/*
 * Keeps the open sale of each table and the point holding each table, and builds the table list a
 * point shows from them. Recall locks a table for a point and returns a copy of its sale, or a new
 * one. Submit stores the edited sale, or drops and forwards it once completed, and frees the lock.
 * Clear, Swap and the unlock methods change the same two maps. Both maps are guarded by the single
 * _tableSalesSync lock, and each change to open sales is written to ObjectStorage under
 * "TableSales". Locks live only in memory and are empty after a restart.
 */
using Newtonsoft.Json;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic.Tables;
using ZenbeNia.Master.Tables;
using ZenbeNia.Public.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.BusinessLogic.Master
{
    internal static class TableMaster
    {
        /// <summary>
        /// One lock object guards both _tableSales and _locks, so a method holding it sees them in
        /// step.
        /// </summary>
        private static readonly object _tableSalesSync = new object();
        /// <summary>
        /// Open sales keyed by table ID, filled from storage by the static constructor.
        /// </summary>
        private static readonly Dictionary<int, Sale> _tableSales;
        /// <summary>
        /// Maps a table ID to the name of the point holding it; never saved to storage.
        /// </summary>
        private static readonly Dictionary<int, string> _locks = new Dictionary<int, string>();

        /// <summary>
        /// Each table from TableSync gets item, guest, check and lock flags from the maps. Progress
        /// and closed tables are then dropped, and local temporary tables are appended with only
        /// their lock flag set here.
        /// </summary>
        public static List<Table> Tables
        {
            get
            {
                List<Table> tables = TableSync.CopyTables();

                lock (_tableSalesSync)
                {
                    foreach (Table table in tables)
                    {
                        if (_tableSales.ContainsKey(table.ID))
                        {
                            // HasItems is true only when the quantities sum to more than zero, so
                            // a sale whose item quantities net to zero shows as empty.
                            table.HasItems =
                                _tableSales[table.ID].Items.Sum(i => i.Quantity) > 0;

                            table.GuestCount = _tableSales[table.ID].GuestCount;
                            table.ShowCheck = RequiresCheck(table, _tableSales[table.ID]);
                        }
                        else
                        {
                            // A table with no stored sale never needs a check; its HasItems and
                            // GuestCount are left as TableSync gave them.
                            table.ShowCheck = false;
                        }

                        table.Locked = _locks.ContainsKey(table.ID);
                    }
                }

                // Filtered after the flags are set, so these types get flags too but are never
                // shown.
                tables.RemoveAll(t => t.Type == Table.TableType.Progress || t.Type == Table.TableType.Close);

                List<Table> localTempTables = TableSync.LocalTempTables;
                UpdateTempTableLock(localTempTables);

                tables.AddRange(localTempTables);

                return tables;
            }
        }

        /// <summary>
        /// True only when all of these hold: the feature is on with a minute count, the sale has a
        /// check date, the table is Square or Takeaway, the date is older than the minutes, and at
        /// least one item lacks feedback.
        /// </summary>
        private static bool RequiresCheck(Table table, Sale sale)
        {
            /* No check minutes or feedback setting off, never check */
            if (!BusinessProfile.TableFeedbackCheckMinutes.HasValue ||
                !BusinessProfile.Settings.HasFlag(BusinessSettings.TableFeedbackCheck) ||
                sale == null ||
                !sale.TableCheckDate.HasValue)
            {
                return false;
            }

            if (table.Type != Table.TableType.Square && table.Type != Table.TableType.Takeaway)
            {
                return false;
            }

            // Example: with 10 check minutes and a check date 12 minutes ago, 12 > 10, so the
            // items decide the result. At exactly 10 minutes the strict comparison returns false.
            if ((DateTime.Now - (sale.TableCheckDate ?? DateTime.MinValue)).TotalMinutes > BusinessProfile.TableFeedbackCheckMinutes.Value)
            {
                return sale.Items.Any(i => !i.HasFeedback());
            }

            return false;
        }

        /// <summary>
        /// Takes the lock itself because the Tables getter calls it after leaving its own lock.
        /// </summary>
        private static void UpdateTempTableLock(List<Table> tempTables)
        {
            lock (_tableSalesSync)
            {
                foreach (Table tempTable in tempTables)
                {
                    tempTable.Locked = _locks.ContainsKey(tempTable.ID);
                }
            }
        }

        /// <summary>
        /// Records or overwrites the holder without checking for an existing one, unlike Recall,
        /// which refuses a locked table.
        /// </summary>
        internal static void LockTable(int tableId, string pointName)
        {
            lock (_tableSalesSync)
            {
                if (!_locks.ContainsKey(tableId))
                {
                    _locks.Add(tableId, pointName);
                }

                _locks[tableId] = pointName;
            }
        }

        /// <summary>
        /// Uses the same test as ShowCheck, but only over tables from TableSync.CopyTables, so
        /// local temporary tables are never listed.
        /// </summary>
        internal static int[] GetTableCheckIds()
        {
            List<Table> tables = TableSync.CopyTables();

            lock (_tableSalesSync)
            {
                List<int> tableIds = new List<int>();

                foreach (Table table in tables)
                {
                    if (_tableSales.ContainsKey(table.ID) && RequiresCheck(table, _tableSales[table.ID]))
                    {
                        tableIds.Add(table.ID);
                    }
                }

                return tableIds.ToArray();
            }
        }

        /// <summary>
        /// Empties the in-memory sales and deletes the stored copy; the lock map is left as it is.
        /// </summary>
        internal static void ClearCache()
        {
            _tableSales.Clear();
            ObjectStorage.Delete("TableSales");
        }

        static TableMaster()
        {
            lock (_tableSalesSync)
            {
                _tableSales = ObjectStorage.Load<Dictionary<int, Sale>>("TableSales") ?? new Dictionary<int, Sale>();
            }
        }

        /// <summary>
        /// The caller must set sale.TableId, because each use reads .Value, which throws
        /// InvalidOperationException on null. The check date and guest count are adjusted first, so
        /// the stored or forwarded sale carries them. The table's lock is released whether or not
        /// the sale is completed.
        /// </summary>
        internal static void Submit(Sale sale)
        {
            lock (_tableSalesSync)
            {
                ApplyTableCheckDate(sale);
                ApplyGuestCountLogic(sale);

                if (_locks.ContainsKey(sale.TableId.Value))
                {
                    _locks.Remove(sale.TableId.Value);
                }

                // A completed sale leaves the table: it is removed from the map, its temporary
                // table is dropped, and it is handed to BackgroundSaleSync.
                if (sale.Completed)
                {
                    if (_tableSales.ContainsKey(sale.TableId.Value))
                    {
                        _tableSales.Remove(sale.TableId.Value);
                    }

                    TableSync.RemoveLocalTempTable(sale.TableId.Value);

                    BackgroundSaleSync.SubmitAsyncForced(sale);
                }
                else
                {
                    if (_tableSales.ContainsKey(sale.TableId.Value))
                    {
                        _tableSales[sale.TableId.Value] = sale;
                    }
                    else
                    {
                        _tableSales.Add(sale.TableId.Value, sale);
                    }
                }

                StoreTableSales();
            }
        }

        /// <summary>
        /// Nothing changes when check minutes are unset or Items is null. A first item starts the
        /// clock and an empty list clears it. While any item lacks feedback, every submit moves the
        /// date to now, so the RequiresCheck wait restarts from the latest submit.
        /// </summary>
        private static void ApplyTableCheckDate(Sale sale)
        {
            if (sale.TableCheckDate == null && BusinessProfile.TableFeedbackCheckMinutes.HasValue && sale.Items != null && sale.Items.Count > 0)
            {
                sale.TableCheckDate = DateTime.Now;
            }

            if (sale.TableCheckDate != null && BusinessProfile.TableFeedbackCheckMinutes.HasValue && sale.Items != null && sale.Items.Count == 0)
            {
                sale.TableCheckDate = null;
            }

            if (sale.TableCheckDate != null && BusinessProfile.TableFeedbackCheckMinutes.HasValue && sale.Items != null && sale.Items.Count > 0)
            {
                if (!sale.Items.All(i => i.HasFeedback()))
                {
                    sale.TableCheckDate = DateTime.Now;
                }
            }
        }
        
        /// <summary>
        /// An emptied sale loses its guest count; a null item list leaves the count alone.
        /// </summary>
        private static void ApplyGuestCountLogic(Sale sale)
        {
            if (sale.GuestCount != null && sale.GuestCount > 0 && sale.Items != null && sale.Items.Count == 0)
            {
                sale.GuestCount = null;
            }
        }

        /// <summary>Empties the table: its open sale and its lock go.</summary>
        internal static void Clear(int tableId)
        {
            lock (_tableSalesSync)
            {
                // Remove on a missing key just returns false, so clearing an empty or unlocked
                // table does no harm.
                _tableSales.Remove(tableId);
                _locks.Remove(tableId);
                StoreTableSales();
            }
        }

        internal static void UnlockTable(int tableId)
        {
            lock (_tableSalesSync)
            {
                if (_locks.ContainsKey(tableId))
                {
                    _locks.Remove(tableId);
                }
            }
        }

        internal static void UnlockTables(int[] tableIds)
        {
            lock (_tableSalesSync)
            {
                foreach (int tableId in tableIds)
                {
                    if (_locks.ContainsKey(tableId))
                    {
                        _locks.Remove(tableId);
                    }
                }
            }
        }

        internal static Table CreateTemporaryTable(string tableName)
        {
            return TableSync.CreateLocalTempTable(tableName);
        }

        /// <summary>
        /// The stored sale is removed under the lock; the temporary table is then removed from
        /// TableSync outside it.
        /// </summary>
        internal static void DeleteTemporaryTable(int tableId)
        {
            lock (_tableSalesSync)
            {
                if (_tableSales.ContainsKey(tableId))
                {
                    _tableSales.Remove(tableId);
                    StoreTableSales();
                }
            }

            TableSync.RemoveLocalTempTable(tableId);
        }

        private static void StoreTableSales()
        {
            // C# locks are re-entrant, so callers that already hold _tableSalesSync can call this.
            lock(_tableSalesSync)
            {
                ObjectStorage.Save<Dictionary<int, Sale>>(_tableSales, "TableSales");
            }
        }

        /// <summary>
        /// Throws TableLockedException naming the holder if any point, this one included, already
        /// holds the table. Otherwise the lock is taken and stays until Submit, Clear or an unlock
        /// call.
        /// </summary>
        public static Sale Recall(int tableId, string pointName)
        {
            lock (_tableSalesSync)
            {
                if (_locks.ContainsKey(tableId))
                {
                    throw new TableLockedException(_locks[tableId]);
                }
                else
                {
                    _locks.Add(tableId, pointName);
                }

                if (_tableSales.ContainsKey(tableId))
                {
                    // The JSON round trip gives the caller a separate Sale, so edits reach the
                    // stored one only through Submit.
                    Sale sale = JsonConvert.DeserializeObject<Sale>(JsonConvert.SerializeObject(_tableSales[tableId]));
                    sale.TableId = tableId;

                    return sale;
                }

                Sale newSale = new Sale()
                {
                    Date = DateTime.Now.ToString(),
                    TableId = tableId
                };

                // The new sale is not stored here; the table gets an entry only when it is
                // submitted.
                newSale.EnsureRecalId();

                return newSale;
            }
        }

        /// <summary>
        /// Throws TableLockedException if either table is held. Each sale found is removed, then
        /// re-added under the other ID with its TableId rewritten, so either side may be empty.
        /// With the same ID for both, the sale is removed, not found again, and added back
        /// unchanged.
        /// </summary>
        internal static void Swap(int fromTableId, int toTableId)
        {
            lock (_tableSalesSync)
            {
                if (_locks.ContainsKey(fromTableId))
                {
                    throw new TableLockedException(_locks[fromTableId]);
                }

                if (_locks.ContainsKey(toTableId))
                {
                    throw new TableLockedException(_locks[toTableId]);
                }

                Sale fromSale = null, toSale = null;

                if (_tableSales.ContainsKey(fromTableId))
                {
                    fromSale = _tableSales[fromTableId];
                    _tableSales.Remove(fromTableId);
                }

                if (_tableSales.ContainsKey(toTableId))
                {
                    toSale = _tableSales[toTableId];
                    _tableSales.Remove(toTableId);
                }

                if (fromSale != null)
                {
                    fromSale.TableId = toTableId;
                    _tableSales.Add(toTableId, fromSale);
                }

                if (toSale != null)
                {
                    toSale.TableId = fromTableId;
                    _tableSales.Add(fromTableId, toSale);
                }

                StoreTableSales();
            }
        }
    }
}
