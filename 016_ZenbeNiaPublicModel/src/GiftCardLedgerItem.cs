/*
 * One ledger entry against a card id: an action and amount, with a UTC time and an optional staff
 * id.
 */
using System;

namespace ZenbeNia.Public.Model
{
    public class GiftCardLedgerItem : EntityBase
    {
        public GiftCardLedgerItem(int id) : base(id)
        {
        }

        public DateTime DateUtc { get; set; }
        public GiftCardAction Action { get; set; }
        public decimal Amount { get; set; }
        public int CardId { get; set; }
        public int? StaffId { get; set; }
    }
}
