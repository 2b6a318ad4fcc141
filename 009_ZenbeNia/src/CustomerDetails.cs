/*
 * Plain holders for a customer's recent sales and their charge and loyalty balances. DisplayId
 * shows RecallId when it is set, otherwise Id.
 */
using System.Collections.Generic;

namespace ZenbeNia
{
    public class CustomerDetails
    {
        public List<RecentCustomerSale> RecentSales { get; set; }
        public decimal ChargeBalance { get; set; }
        public decimal LoyaltyBalance { get; set; }
    }

    public class RecentCustomerSale
    {
        public int Id { get; set; }
        public System.DateTime Date { get; set; }
        public string DisplayId { get { return (RecallId ?? Id).ToString(); } }
        public string Details { get; set; }
        public int? RecallId { get; set; }
    }
}
