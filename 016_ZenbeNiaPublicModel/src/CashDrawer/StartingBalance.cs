/*
 * Records the opening cash put into a register point on a date, with the optional staff and store
 * it belongs to.
 */
using System;

namespace ZenbeNia.Public.Model.CashDrawer
{
    public class StartingBalance
    {
        public int? StaffId { get; set; }
        public decimal Cash { get; set; }
        public DateTime Date { get; set; }
        public Guid PointId { get; set; }
        public string PointName { get; set; }
        public int? StoreId { get; set; }
    }
}
