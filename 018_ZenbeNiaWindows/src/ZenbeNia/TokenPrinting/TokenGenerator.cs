/*
 * Turns a sale's items into token print items, lazily as an iterator, for the products listed in
 * the settings. Items whose product id is not listed, or is not found in products, are skipped.
 * Number counts up from 1 across all tokens, and NumberOf is the shared total, so each token
 * carries its position and the total.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.TokenPrinting.Settings;

namespace ZenbeNia.TokenPrinting
{
    public class TokenGenerator
    {
        private readonly TokenSettings _settings;

        public TokenGenerator(TokenSettings settings)
        {
            _settings = settings;
        }

        public IEnumerable<TokenPrintItem> Generate(string saleNotes, SaleItem[] items, Product[] products)
        {
            // Null settings or an empty id list yield nothing. Because this is an iterator, the
            // check runs only when enumeration starts.
            if (_settings == null || _settings.ProductIds == null || _settings.ProductIds.Length == 0)
            {
                yield break;
            }

            decimal number = decimal.One;
            // NumberOf totals the quantity of the items that get a token.
            decimal numberOf = items
                .Where(i => _settings.ProductIds.Contains(i.ProductId) && products.Any(p => p.Id == i.ProductId))
                .Sum(i => i.Quantity);

            foreach (SaleItem item in items)
            {
                if (!_settings.ProductIds.Contains(item.ProductId))
                {
                    continue;
                }

                Product product = products.FirstOrDefault(p => p.Id == item.ProductId);

                if (product == null)
                {
                    continue;
                }

                // Take items A (quantity 2) and B (quantity 3). In per-quantity mode, A gives
                // Numbers 1 and 2 and B gives 3, 4 and 5, each with NumberOf 5. Otherwise A gets
                // Number 1 and B gets Number 3. A quantity of 2.5 gives three tokens, because i
                // takes the values 0, 1 and 2.
                if (_settings.HasSetting(TokenSettingsFlags.TokenForEachQuantity))
                {
                    for (int i = 0; i < item.Quantity; i++)
                    {
                        yield return new TokenPrintItem
                        {
                            Product = product,
                            Quantity = decimal.One,
                            SaleItem = item,
                            Number = number,
                            NumberOf = numberOf,
                            SaleNotes = saleNotes,
                        };
                        number += decimal.One;
                    }
                }
                else
                {
                    yield return new TokenPrintItem
                    {
                        Product = product,
                        Quantity = item.Quantity,
                        SaleItem = item,
                        Number = number,
                        NumberOf = numberOf,
                        SaleNotes = saleNotes,
                    };
                    number += item.Quantity;
                }
            }
        }
    }
}
