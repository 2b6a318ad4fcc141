/*
 * Builds a display row for one take-away order. The constructor turns the sale's items into one
 * text line each and works out the paid state once. Customer, order number and time are read from
 * the order on every access. Time is relative to the clock, and RefreshTime re-notifies it.
 */
using System;
using System.Collections.Generic;
using ZenbeNia.Api;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.TakeAway;
using ZenbeNia.Public.Model;

namespace ZenbeNia.ViewModels
{
    class TakeAwayItemViewModel : ViewModelBase
    {
        public TakeAwayItemViewModel(TakeAwayItem item)
        {
            Model = item;
            var listItems = new List<string>();
            // A null item list is treated as empty, giving blank ItemsText.
            foreach (var saleItem in item.Sale.Items ?? new List<SaleItem>())
            {
                var product = Lookup.ProductFromProductIdSafe(saleItem.ProductID);
                listItems.Add(FormatItems(saleItem, product));
            }

            ItemsText = string.Join("\r\n", listItems);
            var paid = Finance.GetPaymentTotal(item.Sale.Payments);
            // Counts as paid when the sale total minus payments is under 0.1, so overpayment
            // counts too: total 10.05 with 10 paid leaves 0.05, which is paid.
            var isPaid = Finance.GetSaleTotal(item.Sale.Items, item.Sale.DiscountPercent, 0m) - paid < 0.1m;
            // Fixed at construction; later payments don't update these, and their setters raise no
            // notification.
            IsPaid = isPaid;
            IsUnpaid = !isPaid;
        }

		public static string FormatItems(SaleItem item, Product product)
		{
			return item.Quantity.ToStringTrimTrailingZerosV2() + " x " + product.Name;
		}

		public TakeAwayItem Model { get; }

        public string CustomerName => Model.CustomerName;
        public bool HasCustomerName => !string.IsNullOrEmpty(Model.CustomerName);
        public string CustomerPhone => Model.CustomerPhone;
        public string ItemsText { get; }

        public bool IsPaid { get; set; }
        public bool IsUnpaid { get; set; }

        public bool ShowTime { get; set; }
        public string Time {
            get
            {
                if (!Model.Added.HasValue)
                    return string.Empty;
                // Rounds to whole minutes and uses the singular only for exactly 1: 89 seconds is
                // 1.48, which rounds to "1 minute ago".
                var m = Math.Round((DateTime.Now - Model.Added.Value).TotalMinutes, 0);
                return $"{m} minute{(m == 1 ? "" : "s")} ago";
            }
        }

        public string OrderNumer
        {
            get
            {
                if (!Model.OrderNumber.HasValue)
                    return string.Empty;
                return $"Order #{Model.OrderNumber}";
            }
        }

        public bool HasOrderNumer => Model.OrderNumber.HasValue;

        /// <summary>
        /// Time depends on the clock, so callers must invoke this to have bound views re-read it.
        /// </summary>
        internal void RefreshTime()
        {
            OnPropertyChanged(nameof(Time));
        }

        public string RemoveText { get; internal set; }
        public bool HasCustomerPhone => !string.IsNullOrEmpty(Model.CustomerPhone);
    }
}
