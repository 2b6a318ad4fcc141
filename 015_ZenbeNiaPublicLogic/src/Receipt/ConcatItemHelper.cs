/*
 * Merges sale items that share product, notes, options, price, discount and settings into one item
 * with their quantities summed. This happens only when the profile has the ItemConcat receipt
 * setting; otherwise the items are returned unchanged, and null input gives an empty array.
 */
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Public.Logic.Receipt {
    internal static class ConcatItemHelper {
        internal static IEnumerable<SaleItem> Concat(BusinessProfile profile, IEnumerable<SaleItem> items) {
            if (items == null)
                return new SaleItem[0];

            if (!profile.HasReceiptSetting(ReceiptSettings.ItemConcat))
                return items;

            // Anonymous-type keys compare each member with its default equality, so two lines of
            // quantity 1 and 2 with equal key values become one line of quantity 3. Properties
            // outside the key are not copied into the new item.
            return items.GroupBy(i => new { i.ProductId, i.Notes, Options = i.SelectedOptions, i.Price, i.DiscountType, i.DiscountAmount, i.Settings })
                        .Select(i => new SaleItem {
                            ProductId = i.Key.ProductId,
                            Quantity = i.Sum(x => x.Quantity),
                            Price = i.Key.Price,
                            Notes = i.Key.Notes,
                            SelectedOptions = i.Key.Options,
                            DiscountAmount = i.Key.DiscountAmount,
                            DiscountType = i.Key.DiscountType,
                            Settings = i.Key.Settings
                        });
        }
    }
}
