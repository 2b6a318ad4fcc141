/*
 * Turns one EcommerceOrder into display values and button flags for an orders list. Most
 * properties read the order live, while DeliveryMethod and TableName are fixed when the row is
 * built. DeliveryMethod joins the product names of the shipping method id, when present, and of
 * any add-on ids. The Can flags come from State together with IsPickup, IsDelivery and IsPaid.
 * Clicked hands this row to the given callback.
 */
using System;
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    /// <summary>
    /// One web order in the orders list: its state, payment, customer, pickup or delivery and
    /// table.
    /// </summary>
    public class EcommerceOrderViewModel : ViewModelBase
    {
        public EcommerceOrderViewModel(EcommerceOrder order, ILookupService lookupService, Action<EcommerceOrderViewModel> clicked, string tableName)
        {
            Model = order;
            TableName = tableName;
            Clicked = new Command(() => clicked?.Invoke(this));
            // The shipping method and its add-ons are products; their names make up the method
            // text.
            var ids = new[] { order.ShippingMethodId }.Where(i => i.HasValue).Select(i => i.Value)
                .Concat(order.ShippingAddons ?? Array.Empty<int>());
            // Example: method id 5 and add-ons [7, 9] give the names of products 5, 7 and 9 joined
            // by ", ". With no method and no add-ons the text is empty.
            DeliveryMethod = string.Join(", ", ids.Select(lookupService.ProductNameSafe));
        }

        public EcommerceOrder Model { get; }
        public Command Clicked { get; }
        public int Id => Model.Id;
        public string DisplayId => Model.Id.ToString();
        public DateTime DateUtc => Model.CreatedUtc;
        public EcommerceOrderState State => Model.State;
        public string ItemsText => Model.Details;
        public bool IsPaid => Model.OrderIsPaid;
        public bool IsUnpaid => !IsPaid;
        /// <summary>
        /// Trim drops the joining space when one name part is missing, so a first name alone gives
        /// just that name.
        /// </summary>
        public string DeliveryName => (Model.ShippingFirstName + " " + Model.ShippingLastName).Trim();
        public string Phone => Model.ShippingPhone;
        public bool IsPickup => Model.IsInStorePickup();
        /// <summary>
        /// Delivery needs a shipping method that is not in-store pickup. With no method id,
        /// IsDelivery and CanShip are false.
        /// </summary>
        public bool IsDelivery => Model.ShippingMethodId.HasValue && !IsPickup;
        /// <summary>
        /// Empty parts are skipped so no commas double up; an address and a city alone give
        /// "address, city".
        /// </summary>
        public string DeliveryAddress => string.Join(", ", new[] { Model.ShippingAddress, Model.ShippingSuburb, Model.ShippingCity, Model.ShippingPostCode }.Where(s => !string.IsNullOrEmpty(s)));
        public string DeliveryMethod { get; }
        public bool IsScheduled => Model.ShippingScheduled.HasValue;
        public string ScheduledTime => Model.ShippingScheduledToString();
        public string TableName { get; }
        public bool HasTableName => !string.IsNullOrEmpty(TableName);
        public bool IsTableOrder => Model.TableId.HasValue;

        public bool IsNew => State == EcommerceOrderState.New;
        public bool IsAccepted => State == EcommerceOrderState.Accepted;
        // Orders past New that are still open can be moved on; closed ones are only listed.
        public bool CanView => State == EcommerceOrderState.Accepted || State == EcommerceOrderState.ReadyForPickup || State == EcommerceOrderState.Shipped;
        public bool CanPickup => IsPickup && State == EcommerceOrderState.Accepted;
        public bool CanShip => IsDelivery && State == EcommerceOrderState.Accepted;
        /// <summary>
        /// CanComplete covers the same states as CanView, and CanPay also needs the order to be
        /// unpaid. Example: an unpaid Accepted pickup order has CanView, CanPickup, CanComplete and
        /// CanPay true and CanShip false.
        /// </summary>
        public bool CanComplete => CanView;
        public bool CanPay => CanView && !IsPaid;
    }
}
