// Stands in for the back office's web-shop order endpoints (EcommerceApiFunctions): they take the
// account and its profile key in the query, list the orders in EcommerceOrders, and keep the state
// and wait-time changes the till makes.
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;

namespace ZenbeNia.Stubs.BackOffice
{
    public partial class BackOfficeServer
    {
        public List<EcommerceOrder> EcommerceOrders { get; } = new List<EcommerceOrder>();
        /// <summary>Minutes by product id, as the till last set them.</summary>
        public Dictionary<int, int> EcommerceWaitTimes { get; } = new Dictionary<int, int>();

        private void RouteEcommerce()
        {
            Route("GET", "ecommerce/orders", Orders);
            Route("GET", "ecommerce/updatestate", UpdateState);
            Route("GET", "ecommerce/updatewaittime", r =>
            {
                Profile(r);
                EcommerceWaitTimes[(int)r.Long("productId")] = (int)r.Long("minutes");
                return "";
            });
            Route("GET", "ecommerce/sync2", r =>
            {
                Profile(r);
                return new EcommerceSyncResult2
                {
                    New = EcommerceOrders.Count(o => o.State == EcommerceOrderState.New),
                    InStorePickup = true,
                    InStorePickupWaitTime = EcommerceWaitTimes.TryGetValue(Product.EcommerceInStorePickup.Id, out var minutes) ? minutes : 0,
                    ShippingMethods = Products.Where(p => p.HasSetting(Product.ProductSettings.ShippingMethod)).Select(p => p.Id).ToArray()
                };
            });
        }

        private void Profile(Request r)
        {
            if (!Accounts.Any(a => a.Id.ToString() == r.Q("account") && a.ProfileKey == r.Q("profile_key")))
                throw new Fail(401, "User is unauthorised");
        }

        /// <summary>The till names states and sorts by name in one place and by number in another.</summary>
        private static T Parse<T>(string value) where T : struct, Enum =>
            Enum.TryParse<T>(value, true, out var parsed) ? parsed : throw new Fail(400, "Bad " + typeof(T).Name + ": " + value);

        private object Orders(Request r)
        {
            Profile(r);
            var state = Parse<EcommerceOrderState>(r.Q("state"));
            var matching = EcommerceOrders.Where(o => o.State == state);
            matching = Enum.TryParse<EcommerceOrdersSort>(r.Q("sort"), true, out var sort) && sort == EcommerceOrdersSort.DateAsc ? matching.OrderBy(o => o.CreatedUtc)
                : sort == EcommerceOrdersSort.ScheduledAsc ? matching.OrderBy(o => o.ShippingScheduled)
                : sort == EcommerceOrdersSort.ScheduledDesc ? matching.OrderByDescending(o => o.ShippingScheduled)
                : matching.OrderByDescending(o => o.CreatedUtc);
            var list = matching.ToList();
            var skip = int.TryParse(r.Q("skip"), out var s) ? s : 0;
            var count = int.TryParse(r.Q("count"), out var c) ? c : list.Count;
            return new EcommerceOrdersResult { Orders = list.Skip(skip).Take(count).ToArray(), Count = list.Count };
        }

        /// <summary>Refuses the change when the order has moved on from the state the till last saw.</summary>
        private object UpdateState(Request r)
        {
            Profile(r);
            var order = EcommerceOrders.FirstOrDefault(o => o.Id == r.Long("orderId")) ?? throw new Fail(404, "Order not found");
            if (r.Q("currentState") != null && Parse<EcommerceOrderState>(r.Q("currentState")) != order.State)
                throw new Fail(409, "The order has been changed elsewhere");
            order.State = Parse<EcommerceOrderState>(r.Q("newState"));
            return "";
        }
    }
}
