/*
 * Keeps shared table state for POS points: sale data per table, which point holds each table, and
 * temporary tables, all written back to settings under fixed keys after each change. Recall locks
 * a table to a point and returns a copy of its sale; Park stores a copy and releases the lock.
 * Swap, merge, clear, limit and rename act on the same lists. Every member takes one sync object,
 * and C# locks are re-entrant, so nested calls to the Store helpers, LockTable, Park and
 * ClearTable run inside the caller's lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.MasterX.Tables
{
    /// <summary>
    /// Table sale is not stored in the database and is only available as the table moves through
    /// the system on POS terminals
    /// </summary>
    internal class TableMasterX
    {
        private const string TableDataSettingsKey = "TableData";
        private const string TableLocksSettingsKey = "TableLocks";
        private const string TemporaryTablesSettingsKey = "TempTables";
        private const string TempTableIndexSettingsKey = "TempTableIndex";

        /// <summary>
        /// Maps a table id to the name of the point holding it; a table is locked exactly when its
        /// id is a key here.
        /// </summary>
        private readonly Dictionary<int, string> _locks;
        /// <summary>
        /// One entry per table id that has a sale, limit or name; an entry can exist with a null
        /// Sale.
        /// </summary>
        private readonly List<TableDataX> _tableData;
        /// <summary>
        /// Temporary tables created at runtime, whose ids count down from int.MaxValue.
        /// </summary>
        private readonly List<Table> _tempTables;
        private readonly ISettings _settings;

        private readonly object _tableSalesSync = new object();

        private static TableMasterX _instance;

        public static TableMasterX Instance => _instance ?? (_instance = new TableMasterX(IoC.Resolve<ISettings>()));

        private TableMasterX(ISettings settings)
        {
            _settings = settings;

            lock (_tableSalesSync)
            {
                // Settings with nothing stored yield null, so each collection starts empty on a
                // first run.
                _tableData = _settings.GetObject<List<TableDataX>>(TableDataSettingsKey) ?? new List<TableDataX>();
                _tempTables = _settings.GetObject<List<Table>>(TemporaryTablesSettingsKey) ?? new List<Table>();
                _locks = _settings.GetObject<Dictionary<int, string>>(TableLocksSettingsKey) ?? new Dictionary<int, string>();
            }
        }

        /// <summary>
        /// Some locks may exist for tables with no sale
        /// We don't want to return empty sales, just locks, so include a dummy table data with locked flag only
        /// </summary>
        /// <returns></returns>
        public TableDataResult GetTableData()
        {
            lock (_tableSalesSync)
            {
                // Copies each entry with a cloned sale, so callers can change the result freely.
                // The Locked flags set below land only on these copies.
                var tableData = _tableData.Select(td => new TableDataX
                {
                    Sale = CloneSale(td.Sale),
                    TableId = td.TableId,
                    Limit = td.Limit,
                    Name = td.Name
                }).ToList();
                // A locked table with no stored entry gets a bare entry carrying only its id and
                // lock holder.
                foreach (var item in _locks)
                {
                    var table = tableData.FirstOrDefault(d => d.TableId == item.Key);
                    if (table == null)
                    {
                        table = new TableDataX { TableId = item.Key };
                        tableData.Add(table);
                    }

                    table.Locked = true;
                    table.LockedBy = item.Value;
                }

                // The list is new, but the Table objects in it are the stored ones.
                var tmpTables = _tempTables.ToList();
                return new TableDataResult { TableData = tableData, TemporaryTables = tmpTables };
            }
        }

        internal void ClearCache()
        {
            // Locks survive a cache clear; only sale data and temporary tables are dropped, both
            // in memory and in settings.
            lock (_tableSalesSync)
            {
                _tableData.Clear();
                _tempTables.Clear();
                _settings.DeleteObject(TableDataSettingsKey);
                _settings.DeleteObject(TemporaryTablesSettingsKey);
            }
        }

        internal void ClearTable(int tableId)
        {
            lock (_tableSalesSync)
            {
                // Removes the table's sale entry, any temporary table with the same id, and its
                // lock, then saves all three collections.
                _tableData.RemoveAll(td => td.TableId == tableId);
                _tempTables.RemoveAll(tt => tt.Id == tableId);
                _locks.Remove(tableId);

                StoreTemporaryTables();
                StoreTableData();
                StoreLocks();
            }
        }

        internal void UnlockTable(int tableId)
        {
            lock (_tableSalesSync)
            {
                _locks.Remove(tableId);
                StoreLocks();
            }
        }

        internal void UnlockTables(int[] tableIds)
        {
            lock (_tableSalesSync)
            {
                foreach (var tableId in tableIds) _locks.Remove(tableId);
                StoreLocks();
            }
        }

        private void LockTable(int tableId, string pointName)
        {
            lock (_tableSalesSync)
            {
                // An existing lock keeps its first holder.
                if(!_locks.ContainsKey(tableId)) _locks.Add(tableId, pointName);
                StoreLocks();
            }
        }
        
        internal Table CreateTemporaryTable(string tableName)
        {
            lock (_tableSalesSync)
            {
                // Ids come from a counter kept in settings, so they go on counting down across
                // restarts instead of being reused.
                var table = new Table(GetNextTempTableId())
                {
                    Type = TableType.Temp,
                    Name = tableName
                };
                _tempTables.Add(table);
                StoreTemporaryTables();
                return table;
            }
        }

        /// <summary>
        /// If locked, throw, otherwise lock table and return sale
        /// </summary>
        /// <param name="request"></param>
        internal Sale Recall(TableRecallRequest request)
        {
            lock (_tableSalesSync)
            {
                // Any existing lock blocks a recall, including one held by the same point.
                if (_locks.TryGetValue(request.TableId, out var lockPoint))
                {
                    throw new TableLockedExceptionX("Table is locked by " + lockPoint);
                }

                var sale = _tableData.FirstOrDefault(td => td.TableId == request.TableId)?.Sale;

                // A table with no stored sale gets a fresh sale for the requesting point. That
                // sale is not stored here; only the lock is, until the point parks it.
                if (sale == null)
                {
                    sale = Sale.CreateNew(request.PointName, request.StoreId, request.StaffId, request.PointId);
                    sale.TableId = request.TableId;
                }

                LockTable(request.TableId, request.PointName);

                return CloneSale(sale);
            }
        }

        private int GetNextTempTableId()
        {
            lock (_tableSalesSync)
            {
                // The counter starts at int.MaxValue when unset, so the first temporary table gets
                // 2147483646 and the next 2147483645.
                var index = _settings.GetInt(TempTableIndexSettingsKey, int.MaxValue);
                index--;
                _settings.Save(TempTableIndexSettingsKey, index);
                return index;
            }
        }

        internal void DeleteTemporaryTable(int tableId)
        {
            lock (_tableSalesSync)
            {
                _tempTables.RemoveAll(tt => tt.Id == tableId);
                StoreTemporaryTables();
            }
        }

        private void StoreTableData()
        {
            lock (_tableSalesSync)
            {
                _settings.SaveObject(TableDataSettingsKey, _tableData);
            }
        }

        private void StoreLocks()
        {
            lock (_tableSalesSync)
            {
                _settings.SaveObject(TableLocksSettingsKey, _locks);
            }
        }

        private void StoreTemporaryTables()
        {
            lock (_tableSalesSync)
            {
                _settings.SaveObject(TemporaryTablesSettingsKey, _tempTables);
            }
        }

        internal void Swap(int fromTableId, int toTableId)
        {
            lock (_tableSalesSync)
            {
                var fromTable = _tableData.FirstOrDefault(td => td.TableId == fromTableId);
                var toTable = _tableData.FirstOrDefault(td => td.TableId == toTableId);

                // Locked is only set on the copies made by GetTableData, not on stored entries, so
                // these checks read the lock list.
                if (_locks.TryGetValue(fromTableId, out var fromLock))
                {
                    throw new TableLockedExceptionX("Table is locked by " + fromLock);
                }

                if (_locks.TryGetValue(toTableId, out var toLock))
                {
                    throw new TableLockedExceptionX("Table is locked by " + toLock);
                }

                // Both lock checks run before any change, so a throw leaves everything as it was.
                // The entries themselves are renumbered, so name and limit travel with the sale.
                // If only one table has an entry, it simply moves to the other id. Locks and
                // temporary tables are left alone.
                if (fromTable != null) fromTable.TableId = toTableId;
                if (fromTable?.Sale != null) fromTable.Sale.TableId = toTableId;
                if (toTable != null) toTable.TableId = fromTableId;
                if (toTable?.Sale != null) toTable.Sale.TableId = fromTableId;

                StoreTableData();
            }
        }

        internal void Merge(int fromTableId, int toTableId)
        {
            lock (_tableSalesSync)
            {
                var fromTable = _tableData.FirstOrDefault(td => td.TableId == fromTableId);
                var toTable = _tableData.FirstOrDefault(td => td.TableId == toTableId);

                if (_locks.TryGetValue(fromTableId, out var fromLock))
                {
                    throw new TableLockedExceptionX("Table is locked by " + fromLock);
                }

                if (_locks.TryGetValue(toTableId, out var toLock))
                {
                    throw new TableLockedExceptionX("Table is locked by " + toLock);
                }

                // Park creates a stored entry with an empty sale for either table that lacks one.
                // Because Park stores a clone, the entry is looked up again afterwards.
                if (toTable == null || toTable.Sale == null)
                {
                    Park(new Sale { TableId = toTableId });
                    toTable = _tableData.FirstOrDefault(td => td.TableId == toTableId);
                }

                if (fromTable == null || fromTable.Sale == null)
                {
                    Park(new Sale { TableId = fromTableId });
                    fromTable = _tableData.FirstOrDefault(td => td.TableId == fromTableId);
                }

                // The source's items and payments are appended after the target's, e.g. target [A]
                // and source [B, C] give [A, B, C]. The target's limit is kept.
                toTable.Sale.Items = (toTable.Sale.Items ?? Array.Empty<SaleItem>())
                    .Concat(fromTable?.Sale?.Items ?? Array.Empty<SaleItem>()).ToArray();

                toTable.Sale.Payments = (toTable.Sale.Payments ?? Array.Empty<Payment>())
                    .Concat(fromTable?.Sale?.Payments ?? Array.Empty<Payment>()).ToArray();

                // defer to toTable, or if null, take custom from the fromTable
                toTable.Sale.Guests = toTable?.Sale?.Guests ?? fromTable.Sale.Guests;
                toTable.Sale.CustomerId = toTable?.Sale?.CustomerId ?? fromTable.Sale.CustomerId;
                toTable.Name = toTable?.Name ?? fromTable?.Name;

                // ClearTable removes the source entry, any temporary table with its id and its
                // lock, then saves; the next line saves the target's changes.
                ClearTable(fromTableId);
                StoreTableData();
            }
        }

        /// <summary>
        /// Stores the sale as at this table and unlocks the table
        /// </summary>
        /// <param name="sale"></param>
        internal void Park(Sale sale)
        {
            // Table ID is mandatory on table sales
            if (!sale.TableId.HasValue)
            {
                // This check runs before the lock is taken, so a sale without a table id changes
                // nothing.
                throw new Exception("Sale must have table ID assigned.");
            }

            lock (_tableSalesSync)
            {
                var table = _tableData.FirstOrDefault(td => td.TableId == sale.TableId);
                if (table == null)
                {
                    table = new TableDataX
                    {
                        TableId = sale.TableId.Value
                    };
                    _tableData.Add(table);
                }

                table.Sale = CloneSale(sale);

                // The lock is removed whichever point holds it, and an entry is created above when
                // the table had none.
                _locks.Remove(sale.TableId.Value);
                StoreTableData();
                StoreLocks();
            }
        }

        /// <summary>
        /// Round-trips the sale through Json.NET, so the copy holds only what Json.NET serializes
        /// of a Sale.
        /// </summary>
        internal static Sale CloneSale(Sale sale)
        {
            // force new, not altered by anyone
            return JsonConvert.DeserializeObject<Sale>(JsonConvert.SerializeObject(sale));
        }

        internal void RemoveLimit(int tableId)
        {
            lock (_tableSalesSync)
            {
                var table = _tableData.FirstOrDefault(td => td.TableId == tableId);
                if(table == null) return; // nothing to remove

                table.Limit = null;
                StoreTableData();
            }
        }

        internal void AddLimit(int tableId, decimal limit)
        {
            lock (_tableSalesSync)
            {
                var table = _tableData.FirstOrDefault(td => td.TableId == tableId);
                // Setting a limit on a table with no entry creates one with no sale. GetTableData
                // then returns that entry, and Merge treats it as having no sale.
                if (table == null)
                {
                    _tableData.Add(new TableDataX()
                    {
                        TableId = tableId,
                        Limit = limit,
                    });
                }
                else
                {
                    table.Limit = limit;
                }
                StoreTableData();
            }
        }

        internal void Rename(int tableId, string name)
        {
            lock (_tableSalesSync)
            {
                // A temporary table with this id takes the name; otherwise the name goes on the
                // table's entry, which is created if missing.
                var tempTable = _tempTables.FirstOrDefault(tt => tt.Id == tableId);
                if (tempTable != null)
                {
                    tempTable.Name = name;
                    StoreTemporaryTables();
                }
                else
                {
                    var table = _tableData.FirstOrDefault(td => td.TableId == tableId);
                    if (table == null)
                    {
                        _tableData.Add(new TableDataX()
                        {
                            TableId = tableId,
                            Name = name,
                        });
                    }
                    else
                    {
                        table.Name = name;
                    }

                    StoreTableData();
                }
            }
        }
    }
}
