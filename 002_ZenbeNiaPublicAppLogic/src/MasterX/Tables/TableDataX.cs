/*
 * Per-table state kept and persisted by TableMasterX: the parked sale, the lock flag and its
 * holder, an optional limit and a display name, all keyed by TableId.
 */
namespace ZenbeNia.Public.AppLogic.MasterX.Tables
{
    using Model;

    public class TableDataX
    {
        public int TableId { get; set; }

        public Sale Sale { get; set; }

        public bool Locked { get; set; }
        
        public string LockedBy { get; set; }

        public decimal? Limit { get; set; }

        public string Name { get; set; }
    }
}
