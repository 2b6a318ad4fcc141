/*
 * In-memory store of per-table records (_data) and temporary tables (_tableData.Tables), held in
 * one eagerly created instance and guarded by _dataSync. Mutating methods find the record by
 * TableId, change it and call SaveData, adding SaveTemporaryTables when the temporary list
 * changes. Readers get copies made with CloneSale, so callers cannot alter stored sales. Temporary
 * tables receive negative ids, which keeps them apart from regular ones and lets
 * DeleteTemporaryTable refuse positive ids. Nested calls inside the lock, such as Merge calling
 * ClearTable, rely on C# lock being re-entrant for the same thread.
 */
namespace ZenbeNia.Public.AppLogic.MasterX.Tables
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Model;

    internal partial class TableMasterX
    {
        #region Ctor

        /// <summary>
        /// The static constructor runs once before the class is first used, so Instance never needs
        /// a null check.
        /// </summary>
        static TableMasterX()
        {
            _instance = new TableMasterX();
        }

        #endregion

        #region Fields

        private const string DataSettingsKey = "TableData";

        private const string DataTemporaryTablesKey = "TemporaryTables";

        private static readonly TableMasterX _instance;

        #endregion

        #region Props

        internal static TableMasterX Instance => _instance;

        /// <summary>
        /// Builds a detached copy: each record becomes a new TableDataX with a cloned sale, and the
        /// temporary list is a new List holding the same Table objects. A null _data or _tableData
        /// yields empty lists instead of failing.
        /// </summary>
        internal TableDataResult GetTableData()
        {
            var result = new TableDataResult();
            lock (_dataSync)
            {
                result.TableData = _data?.Select(v => new TableDataX() 
                {
                    Limit = v.Limit,
                    LockedBy = v.LockedBy,
                    Locked = v.Locked,
                    Sale = CloneSale(v.Sale),
                    TableId = v.TableId,
                    Name = v.Name
                }).ToList() ?? new List<TableDataX>();
                result.TemporaryTables = new List<Table>(_tableData?.Tables ?? new List<Table>());
            }
            return result;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Unknown ids are ignored without saving. For a table in the temporary list,
        /// DeleteTemporaryTable also removes the record just reset, so clearing a temporary table
        /// deletes it. That nested call re-enters _dataSync on the same thread.
        /// </summary>
        internal void ClearTable(int tableId)
        {
            lock (_dataSync)
            {
                var data = _data.FirstOrDefault(d => d.TableId == tableId);
                if (data != null)
                {
                    data.Sale = null;
                    data.Name = null;
                    data.Locked = false;
                    data.LockedBy = null;
                    data.Limit = null;
                    var temporaryTable = _tableData.Tables.FirstOrDefault(t => t.Id == tableId);
                    if (temporaryTable != null)
                    {
                        DeleteTemporaryTable(tableId);
                    }
                    SaveData();
                }
            }
        }

        /// <summary>
        /// Checks run in this order: null sale, null TableId, id of zero or below, then a missing
        /// record. Each one throws before any state changes. The stored sale is a copy, so later
        /// edits to the caller's Sale do not reach it, and parking always clears the lock flag and
        /// LockedBy.
        /// </summary>
        internal void Park(Sale sale)
        {
            if (sale == null)
            {
                throw new NullReferenceException(nameof(sale));
            }

            int? tableId = sale.TableId;
            if (tableId == null)
            {
                throw new NullReferenceException(nameof(tableId));
            }

            if (tableId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(tableId), tableId, "Table id cannot be <=0 on Park.");
            }

            var tableData = _data.FirstOrDefault(d => d.TableId == tableId);
            if (tableData == null)
            {
                throw new Exception("Table data not found for table " + tableId + ". Park is reservation item!");
            }

            lock (_dataSync)
            {
                tableData.Sale = CloneSale(sale);
                tableData.Sale.CashierUsername = sale.CashierUsername ?? tableData.Sale.CashierUsername;
                tableData.Sale.WaiterUsername = sale.WaiterUsername ?? tableData.Sale.WaiterUsername;
                tableData.Locked = false;
                tableData.LockedBy = null;
                // Turns an empty name into null, so an unnamed table is stored the same way
                // whether it held null or an empty string.
                if (string.IsNullOrEmpty(tableData.Name))
                {
                    tableData.Name = null;
                }
                SaveData();
            }
        }

        /// <summary>
        /// Exchanges TableId between the two records, so each record keeps its sale, name, lock and
        /// limit but moves to the other table. Example: from=3 and to=7 with sales A and B.
        /// Afterwards the record holding A has TableId 7, the one holding B has 3, and each sale's
        /// TableId is set to match. Check requires both sales, so a table without a sale cannot be
        /// swapped.
        /// </summary>
        public void Swap(int @from, int to)
        {
            lock (_dataSync)
            {
                var fromTableData = _data.FirstOrDefault(d => d.TableId == @from);
                var toTableData = _data.FirstOrDefault(d => d.TableId == to);

                Check(fromTableData, toTableData);

                if (fromTableData != null && toTableData != null)
                {
                    // This block exchanges the two ids.
                    int? idTemp1 = toTableData.TableId;
                    toTableData.TableId = fromTableData.TableId;
                    fromTableData.TableId = idTemp1 ?? 0;

                    if (toTableData.Sale != null)
                    {
                        toTableData.Sale.TableId = toTableData.TableId;
                    }

                    if (fromTableData.Sale != null)
                    {
                        fromTableData.Sale.TableId = fromTableData.TableId;
                    }
                }

                SaveData();
            }
        }

        /// <summary>
        /// Appends every position of the From sale to the To sale, then clears From with
        /// ClearTable. Example: From holds p1 and p2, and To holds p3. To ends with p3, p1, p2, and
        /// From is reset. Check guarantees both sales exist, so the Positions accesses never hit a
        /// null Sale.
        /// </summary>
        public void Merge(int @from, int to)
        {
            lock (_dataSync)
            {
                var fromTableData = _data.FirstOrDefault(d => d.TableId ==  @from);
                var toTableData = _data.FirstOrDefault(d => d.TableId == to);

                Check(fromTableData, toTableData);

                if (fromTableData != null && toTableData != null)
                {
                    if (toTableData.Sale.Positions == null)
                    {
                        toTableData.Sale.Positions = new List<SalePosition>();
                    }

                    if (fromTableData.Sale.Positions != null)
                    {
                        toTableData.Sale.Positions.AddRange(fromTableData.Sale.Positions);
                    }

                    ClearTable(fromTableData.TableId);
                }

                SaveData();
            }
        }

        /// <summary>
        /// Takes the next id below the current minimum, capped at zero, so the result is always
        /// negative. Examples: with no temporary tables FirstOrDefault gives 0, so the id is -1.
        /// Existing ids -1 and -3 give -4. A positive minimum is first reset to 0, giving -1. A
        /// matching empty record is added to _data so the new table appears in GetTableData.
        /// </summary>
        public Table CreateTemporaryTable(string tableName)
        {
            lock (_dataSync)
            {
                var id = _tableData.Tables.Select(t => t.Id).OrderBy(x => x).FirstOrDefault();
                if (id > 0)
                {
                    id = 0;
                }
                id--;
                var result = new Table(tableName)
                {
                    Id = id
                };
                _tableData.Tables.Add(result);
                _data.Add(new TableDataX()
                {
                    TableId = result.Id
                });

                SaveData();
                SaveTemporaryTables();

                return result;
            }
        }

        /// <summary>
        /// Positive ids throw, while zero and negative ids pass. A missing record or table entry is
        /// skipped, so deleting an unknown id just saves the data unchanged.
        /// </summary>
        public void DeleteTemporaryTable(int tableId)
        {
            lock (_dataSync)
            {
                if (tableId > 0)
                {
                    throw new Exception("Cannot delete non-temporary table via this method");
                }

                var data = _data.FirstOrDefault(t => t.TableId == tableId);
                if (data != null)
                {
                    _data.Remove(data);
                }

                var table = _tableData.Tables.FirstOrDefault(t => t.Id == tableId);
                if (table != null)
                {
                    _tableData.Tables.Remove(table);
                }

                SaveData();
                SaveTemporaryTables();
            }
        }

        /// <summary>
        /// Saves only when a lock was actually released. Unknown or unlocked tables are left as
        /// they are.
        /// </summary>
        public void UnlockTable(int tableId)
        {
            lock (_dataSync)
            {
                var data = _data.FirstOrDefault(d => d.TableId == tableId);
                if (data != null && data.Locked)
                {
                    data.Locked = false;
                    data.LockedBy = null;
                    SaveData();
                }
            }
        }

        /// <summary>
        /// The lock is taken before the read, so a locked-table error leaves nothing changed; only
        /// the locking step takes the lock on _dataSync.
        /// </summary>
        internal Sale Recall(TableRecallRequest request)
        {
            if (request.LockRecall)
            {
                lock (_dataSync)
                {
                    LockRecall(request);
                }
            }

            // A table with no record, or with a record but no sale, yields a fresh Sale carrying
            // the requested TableId and the record's name (or an empty string). The caller gets a
            // non-null sale in this case.
            var data = _data.FirstOrDefault(d => d.TableId == request.TableId);
            if (data?.Sale == null)
            {
                return new Sale
                {
                    TableId = request.TableId,
                    TableName = data?.Name ?? string.Empty,
                };
            }

            // Returns a copy. When request.Recall is false, only the copy's RecallId is cleared
            // and the stored sale keeps its own.
            var result = CloneSale(data.Sale);

            if (!request.Recall)
            {
                result.RecallId = null;
            }

            return result;
        }

        /// <summary>
        /// An unknown id leaves the data unchanged, but SaveData still runs. AddLimit and Rename
        /// behave the same way.
        /// </summary>
        internal void RemoveLimit(int tableId)
        {
            var tableData = _data.FirstOrDefault(d => d.TableId == tableId);
            if (tableData != null)
            {
                tableData.Limit = null;
            }

            SaveData();
        }

        internal void AddLimit(int tableId, decimal limit)
        {
            var tableData = _data.FirstOrDefault(d => d.TableId == tableId);
            if (tableData != null)
            {
                tableData.Limit = limit;
            }

            SaveData();
        }

        internal void Rename(int tableId, string name)
        {
            var tableData = _data.FirstOrDefault(d => d.TableId == tableId);
            if (tableData != null)
            {
                tableData.Name = name;
            }

            SaveData();
        }

        /// <summary>
        /// Number of records in _data, including those added for temporary tables.
        /// </summary>
        public int Count
        {
            get { return _data.Count; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs from Recall inside _dataSync. A missing record throws a plain Exception. An already
        /// locked record throws TableLockedExceptionX carrying the live record, whose LockedBy
        /// names the holder. Otherwise the record is marked locked by request.LockedBy.
        /// </summary>
        private void LockRecall(TableRecallRequest request)
        {
            var data = _data.FirstOrDefault(d => d.TableId == request.TableId);
            if (data == null)
            {
                throw new Exception("Data is not found for recall");
            }

            if (data.Locked)
            {
                throw new TableLockedExceptionX(data);
            }

            data.Locked = true;
            data.LockedBy = request.LockedBy;
        }

        /// <summary>
        /// Precondition shared by Swap and Merge: both records must exist and both must hold a
        /// sale. Otherwise a plain Exception is thrown before anything changes.
        /// </summary>
        private void Check(TableDataX fromTableData, TableDataX toTableData)
        {
            if (fromTableData == null)
            {
                throw new Exception($"Table data is not found for id {@fromTableData.TableId}");
            }

            if (toTableData == null)
            {
                throw new Exception($"Table data is not found for id {toTableData.TableId}");
            }

            if (@fromTableData.Sale == null)
            {
                throw new Exception($"FromSale is not found for id {fromTableData.TableId}");
            }

            if (toTableData.Sale == null)
            {
                throw new Exception($"Sale is not found for id {toTableData.TableId}");
            }
        }

        #endregion
    }
}
