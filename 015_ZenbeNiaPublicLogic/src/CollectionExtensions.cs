/*
 * Sequence helpers for products and generic collections: filtering out products kept off online
 * and API sales, appending to arrays, Cartesian products and finding a first duplicate.
 */
using System.Collections.Generic;
using ZenbeNia.Public.Model;
using System.Linq;

namespace ZenbeNia.Public.Logic
{
	public static class CollectionExtensions
	{
		public static IEnumerable<Product> ExcludeNonCommerce(this IEnumerable<Product> products)
		{
			return products.Where(p => !p.HasSetting2(ProductSettings2.ExcludeFromOnlineStoreAndApiSales) && !p.HasSetting2(ProductSettings2.ShowOnlyInCustomerPortal));
		}

		public static T[] AddToArray<T>(T[] items, T item)
		{
			// Union also drops repeats already in items, so [1,1,2] plus 2 gives [1,2].
			return items.Union(new[] { item }).ToArray();
		}

		public static IEnumerable<IEnumerable<T>> CartesianProduct<T>(this IEnumerable<IEnumerable<T>> sequences)
		{
			// Seeding with one empty sequence makes an empty input yield one empty combination.
			// Each step extends every prefix by every item, so {1,2},{a,b} gives 1a,1b,2a,2b, and
			// any empty inner sequence yields nothing.
			IEnumerable<IEnumerable<T>> emptyProduct = new[] { Enumerable.Empty<T>() };
			return sequences.Aggregate(
				emptyProduct,
				(accumulator, sequence) =>
					from accseq in accumulator
					from item in sequence
					select accseq.Concat(new[] { item })
				);
		}

		public static (bool hasDuplicate, T duplicate) ReturnDuplicate<T>(this IEnumerable<T> list)
		{
			var set = new HashSet<T>();
			foreach (var item in list)
			{
				// Returns the first item seen a second time and stops enumerating there.
				if (!set.Add(item))
					return (true, item);
			}

			return (false, default(T));
		}
	}
}
