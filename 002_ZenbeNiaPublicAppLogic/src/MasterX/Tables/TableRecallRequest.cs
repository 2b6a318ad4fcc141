/*
 * Payload of a recall: TableId picks the table, PointName becomes the lock holder, and the other
 * fields seed a new sale when none is stored.
 */
using System;

namespace ZenbeNia.Public.AppLogic.MasterX.Tables
{
    public class TableRecallRequest
    {
        public Guid PointId { get; set; }
        public string PointName { get; set; }
        public int? StoreId { get; set; }
        public int? StaffId { get; set; }
        public int TableId { get; set; }
    }
}
