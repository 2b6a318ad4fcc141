/*
 * Holds an online shopping cart: its items, the chosen shipping method and address, and the
 * shipping products used to price it. Item edits find an item by Id and do nothing when none
 * matches. An item whose quantity is set to zero stays until RemoveItemsWithZeroQuantity rebuilds
 * the array. Shipping costs and the selected method are looked up in ShippingProducts by id,
 * except that the in-store pickup product comes from the config.
 */
using System;
using System.Linq;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Model
{
    public class EcommerceCart
    {
		public int Id { get; set; }

		public string Key { get; set; }

		public EcommerceCartItem[] Items { get; set; } = Array.Empty<EcommerceCartItem>();

		public bool HasShippingMethod
		{
			get { return this.ShippingMethodId != null; }
		}

		public bool ShippingMethodIsPickup
		{
			// Compares against the shared pickup product's Id, so a null ShippingMethodId gives
			// false.
			get { return this.ShippingMethodId == Product.EcommerceInStorePickup.Id; }
		}

		public int? ShippingMethodId { get; set; }

        public string ShippingAddress { get; set; }
        public string ShippingPhone { get; set; }
		public string ShippingCity { get; set; }
		public string ShippingCountry { get; set; }
		public string ShippingSuburb { get; set; }
		public string ShippingPostCode { get; set; }
		public string ShippingFirstName { get; set; }
		public string ShippingLastName { get; set; }
        public DateTime? ShippingScheduled { get; set; }

        public string Notes { get; set; }
        public string ShippingEmail { get; set; }

        public int[] ShippingAddons { get; set; } = Array.Empty<int>();

        public Product[] ShippingProducts { get; set; } = Array.Empty<Product>();



		public void UpdateQuantity(int itemId, decimal quantity)
		{
			var matchingItem = this.Items.FirstOrDefault(i => i.Id == itemId);
			if (matchingItem != null)
			{
				matchingItem.Quantity = quantity;
			}
		}

		public void UpdateNotes(int itemId, string notes)
		{
			var matchingItem = this.Items.FirstOrDefault(i => i.Id == itemId);
			if (matchingItem != null)
			{
				// Empty notes are stored as null.
				matchingItem.Notes = string.IsNullOrEmpty(notes) ? null : notes;
			}
		}

		/// <summary>
		/// Keeps only positive quantities, so negative quantities are dropped as well.
		/// </summary>
		public void RemoveItemsWithZeroQuantity()
		{
			this.Items = this.Items.Where(item => item.Quantity > 0).ToArray();
		}

		/// <summary>
		/// Ids not found in ShippingProducts add nothing. For example, a method with Retail 10 and
		/// two addons with Retail 2 and 5 give 17.
		/// </summary>
		public decimal GetShippingTotal()
		{
			return GetShippingCost() + GetShippingAddonsCost();
		}

		private decimal GetShippingCost()
		{
			// Uses the chosen method's Retail, or 0 when the method is unset or not in
			// ShippingProducts.
			return this.ShippingProducts?.FirstOrDefault(p => p.Id == this.ShippingMethodId)?.Retail ?? 0;
		}

		private decimal GetShippingAddonsCost()
		{
			if (this.ShippingAddons == null)
			{
				return 0;
			}
			return this.ShippingAddons.Sum(a => this.ShippingProducts?.FirstOrDefault(p => p.Id == a)?.Retail ?? 0);
		}

      
        public Product GetShippingMethod(EcommerceConfig config)
        {
            if (this.ShippingMethodId == null)
            {
                return null;
            }
			// Pickup is resolved through the config's shipping settings rather than
			// ShippingProducts.
			if (this.ShippingMethodId == Product.EcommerceInStorePickup.Id)
			{
				return config.Shipping.GetInStorePickupProduct();
			}
			if (this.ShippingProducts != null)
			{
				return this.ShippingProducts.FirstOrDefault(sp => sp.Id == this.ShippingMethodId);
			}
			return null;
        }
    }
}
