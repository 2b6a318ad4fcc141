/*
 * Lazily created single instance that forwards table operations to the static TableMaster,
 * converting between its internal table and sale types and the public model through TableMapping
 * and SaleMapping. GetTableData builds a summary for every table plus a mapped list of the
 * temporary ones; the remaining members pass ids straight through or map a sale before or after
 * the call.
 */
using System.Linq;
using ZenbeNia;
using ZenbeNia.BusinessLogic.Master;
using ZenbeNia.Legacy.BusinessLogic.Mapping;
using ZenbeNia.Public.AppLogic.MasterX.Tables;

namespace RenviLor.MasterX.Tables
{
    class TableMasterX
    {
        private static TableMasterX _instance;
        public static TableMasterX Instance
        {
            // Created on first access; later calls return the same object.
            get { return _instance ?? (_instance = new TableMasterX());}
        }

        private TableMasterX() { }

        public TableDataResult GetTableData()
        {
            var tables = TableMaster.Tables;
            // Temp tables also appear in TableData, since that list maps all tables.
            var allTable = tables.Where(t => t.Type == ZenbeNia.Table.TableType.Temp);
            var data  = tables.Select(t => MapTableData(t)).ToList();
            return new TableDataResult
            {
                TableData = data,
                TemporaryTables = allTable.Select(TableMapping.Map).ToList()
            };
        }

        private TableDataX MapTableData(ZenbeNia.Table table)
        {
            TableDataX tableData = new TableDataX();
            tableData.TableId =  table.ID;
            tableData.Locked = table.Locked;
            // Always empty, even when Locked is true.
            tableData.LockedBy = "";
            // No data is copied from the table's sale: it holds one new empty SaleItem when
            // HasItems is true, otherwise null, so it only signals whether the table has items.
            tableData.Sale = table.HasItems ? new ZenbeNia.Public.Model.Sale()
            {
                Items = new[] { new ZenbeNia.Public.Model.SaleItem() }
            }
                                               : null;
            return tableData;
        }

        internal void ClearTable(int tableId)
        {
            TableMaster.Clear(tableId);
        }

        internal void UnlockTable(int tableId)
        {
            TableMaster.UnlockTable(tableId);
        }

        internal void UnlockTables(int[] tableIds)
        {
            TableMaster.UnlockTables(tableIds);
        }

        internal ZenbeNia.Public.Model.Table CreateTemporaryTable(string tableName)
        {
            return TableMapping.Map(TableMaster.CreateTemporaryTable(tableName));
        }

        internal ZenbeNia.Public.Model.Sale Recall(TableRecallRequest request)
        {
            return SaleMapping.Map(TableMaster.Recall(request.TableId, request.PointName));
        }

        internal void DeleteTemporaryTable(int tableId)
        {
            TableMaster.DeleteTemporaryTable(tableId);
        }

        internal void Swap(int fromTableId, int toTableId)
        {
            TableMaster.Swap(fromTableId, toTableId);
        }

        internal void Park(ZenbeNia.Public.Model.Sale sale)
        {
            // The public sale is mapped back to the internal type before submission.
            TableMaster.Submit(SaleMapping.Map(sale));
        }
    }
}
