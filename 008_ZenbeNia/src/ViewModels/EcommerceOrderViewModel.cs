using System;
using System.Linq;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Public.Model.Ecommerce;

namespace ZenbeNia.ViewModels
{
    /// <summary>
    /// An online order in the e-commerce orders dialog, with what its card, its printout and its kitchen ticket
    /// show; Expanded when its card shows the details.
    /// </summary>
    public class EcommerceOrderViewModel : ViewModelBase
    {
        private bool _expanded;

        public EcommerceOrderViewModel(Public.Model.Ecommerce.EcommerceOrder order)
        {
            Model = order;
            // The shipping method and its add-ons are products; their names make up the method text.
            var ids = new[] { order.ShippingMethodId }.Where(i => i.HasValue).Select(i => i.Value).Concat(order.ShippingAddons ?? Array.Empty<int>());
            DeliveryMethod = string.Join(", ", ids.Select(i => Lookup.ProductFromProductIdSafe(i).Name));
        }

        public Public.Model.Ecommerce.EcommerceOrder Model { get; }
        public string DisplayId => Model.Id.ToString();
        public bool IsPaid => Model.OrderIsPaid;
        public bool IsDelivery => Model.ShippingMethodId.HasValue && !Model.IsInStorePickup();
        public bool IsScheduled => Model.ShippingScheduled.HasValue;
        public string ScheduledTime => Model.ShippingScheduledToString();
        public string DeliveryName => (Model.ShippingFirstName + " " + Model.ShippingLastName).Trim();
        public string Phone => Model.ShippingPhone;
        public string DeliveryMethod { get; }
        public string DeliveryAddress => string.Join(", ", new[] { Model.ShippingAddress, Model.ShippingSuburb, Model.ShippingCity, Model.ShippingPostCode }.Where(s => !string.IsNullOrEmpty(s)));

        public bool Expanded
        {
            get => _expanded;
            set
            {
                _expanded = value;
                OnPropertyChanged(nameof(Expanded));
            }
        }
    }
}
