/*
 * Turns a sale's lines into token print items for the products chosen in the token settings. A
 * line is skipped unless its product id is chosen and also found in the products array. Depending
 * on a settings flag, it yields one token per unit or one token per line. Tokens are numbered with
 * a running unit count against the chosen total. The method is a lazy iterator, so nothing runs
 * until it is enumerated, and each enumeration starts numbering again at 1.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Settings.TokenPrinting;

namespace ZenbeNia.Windows.Hardware.Printing.TokenPrinting;

public class TokenGenerator
{
	private readonly TokenSettings _settings;
	
	public TokenGenerator(TokenSettings settings)
	{
		_settings = settings;
	}

	public IEnumerable<TokenPrintItem> Generate(string saleNotes, SaleItem[] items, Product[] products)
	{
		// With no settings, or no chosen product ids, the sequence is empty.
		if (_settings == null || _settings.ProductIds == null || _settings.ProductIds.Length == 0) 
		{
			yield break;
		}

		// Number counts units, not tokens. In per-line mode, lines of 2 and 3 give tokens numbered
		// 1 and 3, both "of 5".
		decimal number = 1;
		// NumberOf totals only chosen lines whose product is known, so with lines of 2 and 3 where
		// only the 3 is chosen, tokens run 1 to 3 "of 3".
		decimal numberOf = items
			.Where(i => _settings.ProductIds.Contains(i.ProductId) && products.Any(p => p.Id == i.ProductId))
			.Sum(i => i.Quantity);

		foreach (SaleItem item in items)
		{
			if (_settings.ProductIds.Contains(item.ProductId))
			{
				Product product = products.FirstOrDefault(p => p.Id == item.ProductId);

				if (product != null)
				{ 
					if (_settings.HasSetting(TokenSettingsFlags.TokenForEachQuantity))
					{
						// Explode quantities to 1x each
						for (int i = 0; i < item.Quantity; i++)
						{ 
							yield return new TokenPrintItem
							{
								Product = product,
								Quantity = 1,
								SaleItem = item,
								Number = number,
								NumberOf = numberOf,
								SaleNotes = saleNotes
							};

							number++;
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
							SaleNotes = saleNotes
						};

						number += item.Quantity;
					}
				}
			}						
		}
	}
}
