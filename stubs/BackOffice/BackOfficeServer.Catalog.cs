// Stands in for the back office's customer, product, membership and ePay product-list endpoints:
// records the till creates or updates are kept (and go down again on the next sync); a customer's
// balances, card and history are worked out from the sales and account payments it was sent.
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Epay.Epay;

namespace ZenbeNia.Stubs.BackOffice
{
    public partial class BackOfficeServer
    {
        public List<MembershipProducts> MembershipProducts { get; } = new List<MembershipProducts>();
        public List<CustomersMembershipHistory> MembershipHistories { get; } = new List<CustomersMembershipHistory>();
        /// <summary>ePay product lists by name ("Australia" when the till names none).</summary>
        public Dictionary<string, List<EpayProduct>> EpayProductLists { get; } = new Dictionary<string, List<EpayProduct>>(StringComparer.OrdinalIgnoreCase);

        private void RouteCatalog()
        {
            Crud("customer", Customers);
            Crud("products", Products);
            Secure("GET", "products/stocklevel", r => FindProduct(r.Long("id")).StockLevels ?? Array.Empty<StockLevel>());
            Secure("GET", "customer/currentdetails", CustomerDetails);
            Secure("GET", "customer/getproductsoldsummary", r => CustomerSales(FindCustomer(r.Long("customerId")).Id).Where(s => s.Completed != null)
                .SelectMany(s => s.Items ?? Array.Empty<SaleItem>()).GroupBy(i => i.ProductId)
                .Select(g => new CustomerSoldItemSummary { ProductId = g.Key, Quantity = g.Sum(i => i.Quantity) }).ToArray());
            Secure("GET", "customer/card/*", CustomerCard);
            Secure("GET", "membershipproducts/membershipproducts", r => MembershipProducts);
            Secure("GET", "customermembershiphistory/customermembershiphistorydetails", r => MembershipHistories.Where(h => h.CustomerId == r.Long("customerId")).ToList());
            Route("GET", "epay/products", r => EpayProductLists.TryGetValue(r.Q("list") ?? "", out var list) ? list : throw new Fail(404, "No such product list"));
        }

        /// <summary>CrudWebServiceBase: POST creates and answers the new id, PUT replaces, GET …/{id} reads.</summary>
        private void Crud<T>(string controller, List<T> items) where T : EntityBase
        {
            T Find(long id) => items.FirstOrDefault(i => i.Id == id) ?? throw new Fail(404, "Not found");
            Secure("POST", controller, r =>
            {
                var item = r.Read<T>();
                item.SetId(NextId(items, i => i.Id));
                items.Add(Edited(item));
                return item.Id;
            });
            Secure("PUT", controller, r =>
            {
                var item = r.Read<T>();
                items[items.IndexOf(Find(item.Id))] = Edited(item);
                return "";
            });
            Secure("GET", controller + "/*", r => Find(long.TryParse(r.Arg, out var id) ? id : throw new Fail(400, "Bad id")));
        }

        private Customer FindCustomer(long id) => Customers.FirstOrDefault(c => c.Id == id) ?? throw new Fail(404, "Customer not found");

        private IEnumerable<Sale> CustomerSales(int customerId) => Sales.Where(s => s.CustomerId == customerId).OrderByDescending(When);

        /// <summary>
        /// The charge balance is the customer's opening balance plus what went on account, less what
        /// was paid to it; loyalty is the opening points less those spent. The time-limit lookup
        /// (day, week, month) sums what went on account since that period began.
        /// </summary>
        private object CustomerDetails(Request r)
        {
            var customer = FindCustomer(r.Long("customerId"));
            var sales = CustomerSales(customer.Id).ToList();
            var payments = sales.SelectMany(s => (s.Payments ?? Array.Empty<Payment>()).Select(p => (Sale: s, Payment: p))).ToList();
            var paid = AccountPayments.Where(p => p.CustomerId == customer.Id).ToArray();
            var details = new CustomerDetails
            {
                RecentSales = bool.TryParse(r.Q("sales"), out var withSales) && withSales ? sales.Take(20).ToArray() : Array.Empty<Sale>(),
                AccountPayments = paid,
                ChargeBalance = customer.ChargeBalance + payments.Where(p => p.Payment.Type == PaymentType.Account).Sum(p => p.Payment.Amount) - paid.Sum(p => p.Amount),
                LoyaltyBalance = customer.Loyalty - Sales.SelectMany(s => (s.Payments ?? Array.Empty<Payment>()).Where(p => p.Type == PaymentType.Loyalty && (p.LoyaltyCustomerId == customer.Id || (p.LoyaltyCustomerId == 0 && s.CustomerId == customer.Id)))).Sum(p => p.Amount)
            };
            if (int.TryParse(r.Q("accountLimitLookup"), out var limit) && limit != (int)ChargeAccountTimeLimit.None)
            {
                var today = DateTime.Today;
                var from = (ChargeAccountTimeLimit)limit == ChargeAccountTimeLimit.Day ? today
                    : (ChargeAccountTimeLimit)limit == ChargeAccountTimeLimit.Week ? today.AddDays(-(int)today.DayOfWeek)
                    : new DateTime(today.Year, today.Month, 1);
                details.AccountTimeBasedSpend = payments.Where(p => p.Payment.Type == PaymentType.Account && When(p.Sale).ToLocalTime() >= from).Sum(p => p.Payment.Amount);
            }
            return details;
        }

        private object CustomerCard(Request r)
        {
            var customer = FindCustomer(long.TryParse(r.Arg, out var id) ? id : throw new Fail(400, "Bad id"));
            var completed = CustomerSales(customer.Id).Where(s => s.Completed != null).ToList();
            return new CustomerCard
            {
                Customer = customer,
                RecentSales = completed.Take(10).ToList(),
                Appointments = new List<Appointment>(),
                AppointmentSales = new List<Sale>(),
                LifetimeSalesCount = completed.Count,
                LifetimeSalesAmount = completed.Sum(s => s.TotalAmount())
            };
        }

        /// <summary>A membership product sold to a customer starts that customer's membership now.</summary>
        private void StartMembership(Sale sale, Product product)
        {
            var membership = MembershipProducts.FirstOrDefault(m => m.ProductId == product.Id);
            if (membership == null)
                return;
            var starts = DateTime.UtcNow;
            MembershipHistories.Add(new CustomersMembershipHistory(NextId(MembershipHistories, h => h.Id))
            {
                AccountId = membership.AccountId, SaleId = (int)sale.Id, CustomerId = sale.CustomerId.Value, ProductId = product.Id,
                MembershipCategoryId = membership.MembershipCategoryId, MembershipProductName = membership.MembershipProductName,
                MembershipCategoryName = membership.MembershipCategoryName, ValidityType = membership.ValidityType, Validity = membership.Validity,
                Starts = starts,
                Expiry = membership.ValidityType == ValidityType.Days ? starts.AddDays(membership.Validity)
                    : membership.ValidityType == ValidityType.Months ? starts.AddMonths(membership.Validity) : starts.AddYears(membership.Validity)
            });
        }
    }
}
