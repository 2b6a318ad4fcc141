/*
 * Adds a settlement type and date to the fields it inherits from MerchantRequestBase.
 */
namespace ZenbeNia.Eftpos.Jalrera.Model.Request
{
    internal class SettlementRequest : MerchantRequestBase
    {
        public string SettlementType { get; set; }

        public string SettlementDate { get; set; }
    }
}
