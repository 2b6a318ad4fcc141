using System;

namespace ZenbeNia.Public.Model.CashDrawer
{
    /// <summary>
    /// Cash taken out of or put into a drawer, recorded against a point and staff member.
    /// </summary>
    public class CashWithdrawal
    {
        public decimal Amount { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// The staff account used to log the withdrawal
        /// </summary>
        public int? StaffId { get; set; }
        /// <summary>
        /// Store to record withdrawal on
        /// </summary>
        public Guid PointId { get; set; }
        /// <summary>
        /// Current date
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// Type of Cash widthrawal. In most cases this is going to be Petty Cash Out.
        /// </summary>
        public CashWidthDrawalType WithdrawalType { get; set; }
    }
}
