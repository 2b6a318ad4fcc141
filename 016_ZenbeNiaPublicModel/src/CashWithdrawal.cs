/*
 * Plain data for one cash withdrawal: an amount of one of two kinds, with optional staff id,
 * notes, a point id and the date it happened.
 */
using System;
using System.Xml.Serialization;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Model
{
    public class CashWithdrawal
    {
        public decimal Amount { get; set; }
        public string Notes { get; set; }
        public int? StaffId { get; set; }
        public CashWidthDrawalType WithdrawalType { get; set; }
        public Guid PointId { get; set; }
        public DateTime Date { get; set; }
    }

    public enum CashWidthDrawalType
    {
        Petty,
        Eftpos
    }
}
