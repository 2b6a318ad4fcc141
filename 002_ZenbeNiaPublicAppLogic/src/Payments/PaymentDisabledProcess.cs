/*
 * Decides which items of a sale cannot be paid with one payment type. It looks up each item's
 * product and checks whether the product's DisabledPaymentTypes list contains the payment type's
 * integer value. IsDisabled, SaleGetDisabledProducts and GetEnabledForPayment all build on that
 * one check. The queries are lazy, so products are looked up again each time a result is
 * enumerated.
 */
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.Payments
{
    internal class PaymentDisabledProcess
    {
        private readonly Sale _sale;
        private readonly ILookupService _lookupService;
        public PaymentType PaymentType { get; }
        public PaymentDisabledProcess(Sale sale, ILookupService lookupService, PaymentType paymentType)
        {
            _sale = sale;
            _lookupService = lookupService;
            PaymentType = paymentType;
        }

        private IEnumerable<Tuple<SaleItem, Product>> GetDisabledProducts(IEnumerable<SaleItem> items)
        {
            return items
                .Where(i => ProductIsDisabledFoPaymentType(_lookupService.LookupProductSafe(i.ProductId)))
                .Select(i => Tuple.Create(i, _lookupService.LookupProduct(i.ProductId)));
        }
        
        public IEnumerable<Tuple<SaleItem, Product>> SaleGetDisabledProducts()
        {
            return _sale.Items
                .Where(i => ProductIsDisabledFoPaymentType(_lookupService.LookupProductSafe(i.ProductId)))
                .Select(i => Tuple.Create(i, _lookupService.LookupProduct(i.ProductId)));
        }

        /// <summary>
        /// A product with a null DisabledPaymentTypes list counts as enabled for every payment
        /// type.
        /// </summary>
        private bool ProductIsDisabledFoPaymentType(Product product)
        {
            return product.DisabledPaymentTypes != null && product.DisabledPaymentTypes.Contains((int)PaymentType);
        }

        internal bool IsDisabled(IEnumerable<SaleItem> splitItems)
        {
            // The split items are copied to an array so the emptiness test and the lookup query do
            // not enumerate the caller's sequence twice.
            var enumerableSplitItems = splitItems?.ToArray();
            if (enumerableSplitItems != null && enumerableSplitItems.Any())
            {
                return GetDisabledProducts(enumerableSplitItems).Any();
            }

            // A null or empty split falls back to the whole sale. For example, passing no items
            // reports true if any sale item's product disables this payment type.
            return GetDisabledProducts(_sale.Items).Any();
        }

        internal IEnumerable<SaleItem> GetEnabledForPayment()
        {
            // Returns the complement of the disabled set: every sale item whose product does not
            // list this payment type.
            return _sale.Items.Where(i => !ProductIsDisabledFoPaymentType(_lookupService.LookupProductSafe(i.ProductId)));
        }
    }
}
