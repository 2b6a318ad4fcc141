// Stands in for the back office's sales endpoints: sales the till syncs (sale/process), recall and
// search, refunds, gift cards, closing the register and the Z-tape reports, all worked out from the
// sales it was sent.
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Refund;
using ZenbeNia.Public.Model.Report;
using ZenbeNia.Public.Model.Sales;

namespace ZenbeNia.Stubs.BackOffice
{
    /// <summary>A refund as Sale/RefundItems (one payment) or Sale/RefundItemsWithPayments sends it.</summary>
    public class RefundRecord
    {
        public long SaleId { get; set; }
        public RefundItem[] Items { get; set; }
        public Payment Payment { get; set; }
        public Payment[] Payments { get; set; }
        public int? CustomerId { get; set; }
    }

    public partial class BackOfficeServer
    {
        public List<Sale> Sales { get; } = new List<Sale>();
        public List<RefundRecord> Refunds { get; } = new List<RefundRecord>();
        public List<GiftCard> GiftCards { get; } = new List<GiftCard>();
        public List<GiftCardLedgerItem> GiftCardLedger { get; } = new List<GiftCardLedgerItem>();
        public List<ClosingBalance> ClosingBalances { get; } = new List<ClosingBalance>();
        public List<CustomerAccountPayment> AccountPayments { get; } = new List<CustomerAccountPayment>();

        private void RouteSales()
        {
            Secure("GET", "sale/looserecall", r => Sales.Where(s => s.Id == r.Long("id") || s.RecallId == r.Long("id")).ToArray());
            Secure("GET", "sale/strictrecall", r => FindSale(r.Long("id")));
            Secure("POST", "sale/recallbydateandstore", RecallByDate);
            Secure("GET", "salehistory/parked", r => Sales.Where(s => s.Completed == null).OrderByDescending(When).ToArray());
            Secure("GET", "salehistory/completed", r => Sales.Where(s => s.Completed != null).OrderByDescending(When).Take(50).ToArray());
            Secure("GET", "salehistory/search", Search);
            Secure("POST", "sale/refunditems", Refund);
            Secure("POST", "sale/refunditemswithpayments", Refund);
            Secure("GET", "giftcard/balanceextended", r => FindGiftCard(r.Q("cardNumber")));
            Secure("GET", "giftcard/balance", r => FindGiftCard(r.Q("cardNumber")).Balance);
            Secure("GET", "giftcard/history", r => GiftCardLedger.Where(l => l.CardId == FindGiftCard(r.Q("cardNumber")).Id).OrderBy(l => l.DateUtc).ToArray());
            Secure("POST", "giftcard/paymentextended", GiftCardPayment);
            Secure("POST", "cashdrawer/closingbalance", CloseRegister);
            Secure("GET", "reports/registerztape", r => ZTape(ShiftSales(Guid.Parse(r.Q("pointId"))), LastClose(Guid.Parse(r.Q("pointId"))).ToLocalTime()));
            Secure("GET", "reports/todayztape", r => ZTape(TodaySales(), DateTime.Today));
            Secure("GET", "reports/todayepay", r => ZTape(TodaySales(), DateTime.Today, p => p.ProductType == ProductType.Epay || p.ProductType == ProductType.EpayEpay));
        }

        private static DateTime When(Sale sale) => (sale.Completed ?? sale.Opened)?.Value ?? DateTime.MinValue;

        private Sale FindSale(long id) => Sales.FirstOrDefault(s => s.Id == id) ?? throw new Fail(404, "Sale not found");

        private Product FindProduct(long id) => Products.FirstOrDefault(p => p.Id == id) ?? throw new Fail(404, "Product not found");

        /// <summary>
        /// Keeps the sale (a parked one again under the same RecallId replaces its copy) and answers
        /// its id. A sale completed for the first time issues its gift cards, takes its stock and
        /// starts its memberships.
        /// </summary>
        private object ProcessSale(Request r)
        {
            var sale = r.Read<Sale>();
            var old = Sales.FirstOrDefault(s => (sale.Id != null && s.Id == sale.Id) || (sale.RecallId != null && s.RecallId == sale.RecallId));
            sale.Id = old?.Id ?? NextId(Sales, s => s.Id ?? 0);
            if (old != null)
                Sales.Remove(old);
            Sales.Add(sale);
            if (sale.Completed != null && old?.Completed == null)
                Completed(sale);
            return sale.Id;
        }

        private void Completed(Sale sale)
        {
            foreach (var item in sale.Items ?? Array.Empty<SaleItem>())
            {
                var product = Products.FirstOrDefault(p => p.Id == item.ProductId);
                if (product == null)
                    continue;
                if (product.HasSetting(Product.ProductSettings.GiftVoucher) && !string.IsNullOrEmpty(item.Notes))
                {
                    var card = new GiftCard
                    {
                        Id = NextId(GiftCards, c => c.Id), Code = item.Notes, Balance = item.Price * item.Quantity, DateSold = sale.Completed,
                        ProductId = product.Id, CustomersId = sale.CustomerId, StaffId = sale.StaffId,
                        NameOnGiftCard = item.NameOnGiftCard, EmailOnGiftCard = item.EmailOnGiftCard, MessageOnGiftCard = item.MessageOnGiftCard
                    };
                    GiftCards.Add(card);
                    Ledger(card, GiftCardAction.Create, card.Balance, sale.StaffId);
                }
                if (product.TrackStockLevels)
                {
                    var store = sale.StoreId ?? Store.MainStore.Id;
                    product.StockLevels ??= Array.Empty<StockLevel>();
                    product.SetStockLevel(store, product.GetStockLevelFor(store) - item.Quantity);
                    Edited(product);
                }
                if (product.ProductType == ProductType.MembershipProducts && sale.CustomerId != null)
                    StartMembership(sale, product);
            }
        }

        private object RecallByDate(Request r)
        {
            var range = r.Read<RecallByDateRequest>();
            var store = range.StoreId == Store.MainStore.Id ? null : range.StoreId;
            return Sales.Where(s => When(s).ToLocalTime() >= range.From.Value && When(s).ToLocalTime() <= range.To.Value && (range.StoreId == null || s.StoreId == store))
                .OrderByDescending(When).Take(50).ToArray();
        }

        /// <summary>Free text against the sale's ids, notes, email, item notes, product and customer names.</summary>
        private object Search(Request r)
        {
            var query = r.Q("query") ?? "";
            bool Has(string text) => text != null && text.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0;
            return Sales.Where(s => s.Id?.ToString() == query || s.RecallId?.ToString() == query || Has(s.Notes) || Has(s.EmailReceipt)
                                    || (s.Items ?? Array.Empty<SaleItem>()).Any(i => Has(i.Notes) || Has(Products.FirstOrDefault(p => p.Id == i.ProductId)?.Name))
                                    || Has(Customers.FirstOrDefault(c => c.Id == s.CustomerId)?.GetCompanyAndFullName()))
                .OrderByDescending(When).Take(50).ToArray();
        }

        private static bool SameLine(SaleItem a, SaleItem b) =>
            a.Id != null && b.Id != null ? a.Id == b.Id : a.ProductId == b.ProductId && a.Price == b.Price && a.Notes == b.Notes;

        /// <summary>
        /// Refuses a line the sale does not hold or more than is left to refund; otherwise adds the
        /// refund payments to the sale and flags the lines now wholly refunded.
        /// </summary>
        private object Refund(Request r)
        {
            var refund = r.Read<RefundRecord>();
            var sale = FindSale(refund.SaleId);
            var items = sale.Items ?? Array.Empty<SaleItem>();
            decimal Refunded(SaleItem item) => Refunds.Where(x => x.SaleId == sale.Id).SelectMany(x => x.Items ?? Array.Empty<RefundItem>()).Where(x => SameLine(item, x.Item)).Sum(x => x.Quantity);
            foreach (var line in refund.Items ?? Array.Empty<RefundItem>())
            {
                var item = items.FirstOrDefault(i => SameLine(i, line.Item)) ?? throw new Fail(404, "Item is not on this sale");
                if (Refunded(item) + line.Quantity > item.Quantity)
                    throw new Fail(409, "Refund is more than was sold");
            }
            Refunds.Add(refund);
            foreach (var item in items.Where(i => Refunded(i) >= i.Quantity))
                item.SetSetting(SaleItemSettings.Refunded, true);
            sale.Payments = (sale.Payments ?? Array.Empty<Payment>()).Concat(refund.Payments ?? new[] { refund.Payment }).Where(p => p != null).ToArray();
            sale.IsRefunded = items.All(i => i.GetSetting(SaleItemSettings.Refunded));
            return "";
        }

        private GiftCard FindGiftCard(string code) =>
            GiftCards.FirstOrDefault(c => string.Equals(c.Code, code, StringComparison.OrdinalIgnoreCase)) ?? throw new Fail(404, "Gift card not found");

        private void Ledger(GiftCard card, GiftCardAction action, decimal amount, int? staffId)
        {
            GiftCardLedger.Add(new GiftCardLedgerItem(NextId(GiftCardLedger, l => l.Id)) { CardId = card.Id, Action = action, Amount = amount, DateUtc = DateTime.UtcNow, StaffId = staffId });
        }

        /// <summary>Takes the amount off the card; an expired card is answered untouched.</summary>
        private object GiftCardPayment(Request r)
        {
            var payment = r.Read<GiftCardPayment>();
            var card = FindGiftCard(payment.GiftCardNumber);
            if (card.ExpiryDate != null && card.ExpiryDate < DateTime.Now)
                return card;
            if (payment.Amount > card.Balance)
                throw new Fail(409, "Not enough balance on this gift card");
            card.Balance -= payment.Amount;
            Ledger(card, GiftCardAction.Spend, payment.Amount, null);
            return card;
        }

        private DateTime LastClose(Guid pointId) =>
            ClosingBalances.Where(c => c.PointId == pointId).Select(c => c.Date.ToUniversalTime()).DefaultIfEmpty(DateTime.MinValue).Max();

        /// <summary>The register's completed sales since it was last closed.</summary>
        private List<Sale> ShiftSales(Guid pointId) =>
            Sales.Where(s => s.PointId == pointId && s.Completed != null && s.Completed.Value > LastClose(pointId)).ToList();

        private List<Sale> TodaySales() =>
            Sales.Where(s => s.Completed != null && s.Completed.Value.ToLocalTime().Date == DateTime.Today).ToList();

        private object CloseRegister(Request r)
        {
            var closing = r.Read<ClosingBalance>();
            var shift = ShiftSales(closing.PointId);
            var result = new ClosingBalanceResult
            {
                Sales = shift.Sum(s => s.TotalAmount()),
                RegisterZTapeReport = ZTape(shift, LastClose(closing.PointId).ToLocalTime()),
                TodayZTapeReport = ZTape(TodaySales(), DateTime.Today)
            };
            ClosingBalances.Add(closing);
            return result;
        }

        /// <summary>Revenue and quantity by product and by category, payments by type, guests, discounts.</summary>
        private ZTapeReport ZTape(List<Sale> sales, DateTime startLocal, Func<Product, bool> only = null)
        {
            var lines = sales.SelectMany(s => (s.Items ?? Array.Empty<SaleItem>()).Select(i => (Sale: s, Item: i, Product: Products.FirstOrDefault(p => p.Id == i.ProductId))))
                .Where(l => only == null || (l.Product != null && only(l.Product))).ToList();
            ZTapeReportItem Sum(string name, IEnumerable<(Sale Sale, SaleItem Item, Product Product)> group) =>
                new ZTapeReportItem { Name = name, Revenue = group.Sum(l => l.Item.TotalAmount(l.Sale.DiscountPercent)), Quantity = group.Sum(l => l.Item.Quantity) };
            return new ZTapeReport
            {
                StartLocal = startLocal,
                EndLocal = DateTime.Now,
                Products = lines.GroupBy(l => l.Item.ProductId).Select(g => Sum(g.First().Product?.Name ?? "Product " + g.Key, g)).ToArray(),
                Categories = lines.GroupBy(l => l.Product?.CategoryId).Select(g => Sum(ProductCategories.FirstOrDefault(c => c.Id == g.Key)?.Name ?? "No Category", g)).ToArray(),
                Payments = sales.Where(s => only == null).SelectMany(s => s.Payments ?? Array.Empty<Payment>()).GroupBy(p => p.Type)
                    .Select(g => new ZTapeReportPaymentItem { PaymentMethod = g.Key, PaymentAmount = g.Sum(p => p.Amount) }).ToArray(),
                GuestCount = sales.Sum(s => s.Guests ?? 0),
                Discounts = lines.Sum(l => l.Item.TotalAmountWithoutDiscount() - l.Item.TotalAmount(l.Sale.DiscountPercent))
            };
        }
    }
}
