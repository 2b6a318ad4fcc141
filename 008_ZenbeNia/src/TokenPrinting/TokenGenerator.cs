using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.TokenPrinting.Settings;

namespace ZenbeNia.TokenPrinting
{
    /// <summary>
    /// Turns the items of a sale into token print items for the products listed in the settings.
    /// </summary>
    public class TokenGenerator
    {
        private readonly TokenSettings _settings;

        public TokenGenerator(TokenSettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Yields nothing when the settings or product list are missing or empty. Items whose
        /// product is missing from products are skipped, and they do not count toward NumberOf.
        /// </summary>
        public IEnumerable<TokenPrintItem> Generate(string saleNotes, SaleItem[] items, Product[] products)
        {
            if (_settings == null || _settings.ProductIds == null || _settings.ProductIds.Length == 0)
                yield break;

            decimal number = 1;
            // NumberOf is the total quantity of the items that get a token.
            decimal numberOf = items
                .Where(i => _settings.ProductIds.Contains(i.ProductID) && products.Any(p => p.ID == i.ProductID))
                .Sum(i => i.Quantity);
            foreach (var item in items)
            {
                if (_settings.ProductIds.Contains(item.ProductID))
                {
                    var product = products.FirstOrDefault(p => p.ID == item.ProductID);
                    if (product != null)
                    {
                        // Print one token per 'quantity' unit
                        if (_settings.HasSetting(TokenSettingsFlags.TokenForEachQuantity))
                        {
                            // A fractional quantity rounds up here: for example, 2.5 prints three
                            // tokens, and number advances by 3.
                            for (int i = 0; i < item.Quantity; ++i)
                            {
                                yield return new TokenPrintItem { Product = product, Quantity = 1, SaleItem = item, Number = number, NumberOf = numberOf, SaleNotes = saleNotes, };
                                number++;
                            }
                        }
                        // Print one token total
                        else
                        {
                            yield return new TokenPrintItem { Product = product, Quantity = item.Quantity, SaleItem = item, Number = number, NumberOf = numberOf, SaleNotes = saleNotes, };
                            // Without per-quantity tokens, Number is the first unit's position;
                            // for example, a first item of quantity 3 gets 1 and the next item
                            // gets 4.
                            number += item.Quantity;
                        }
                    }
                }
            }
        }
    }
}
