/*
 * Lookup and ordering helpers over the model types. Lookups for a missing or null id fall back to
 * sentinel objects such as Product.DeletedProduct, ProductCategory.NoCategory and
 * Customer.NoCustomer instead of null, so callers can read fields without null checks.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Reports;
using ZenbeNia.Public.Model.Search;

namespace ZenbeNia.Public.Logic
{
	public static class CollectionHelpers
	{
		public static Product GetProductOrDefault(this Dictionary<int, Product> productsById, int id)
		{
			if (productsById.TryGetValue(id, out var p))
				return p;

			return Product.DeletedProduct;
		}

		public static ProductCategory GetProductCategoryOrDefault(this IEnumerable<ProductCategory> productCategories, int? productCategoryId)
		{
			if (!productCategoryId.HasValue)
				return ProductCategory.NoCategory;

			// This is a linear scan, and a category id that matches nothing gives NoCategory just
			// as a null id does.
			return productCategories.FirstOrDefault(c => c.Id == productCategoryId) ?? ProductCategory.NoCategory;
		}

		public static Product GetProductOrDefault(this List<Product> products, int productId)
		{
			// This is a linear scan, unlike the dictionary overload above, which suits repeated
			// lookups better.
			return products.FirstOrDefault(p => p.Id == productId) ?? Product.DeletedProduct;
		}

		public static ProductCategory GetProductCategoryOrDefault(this IEnumerable<ProductCategory> productCategories, Product product)
		{
			return productCategories.GetProductCategoryOrDefault(product.CategoryId);
		}

		public static Customer GetCustomerOrDefault(this Dictionary<int, Customer> customersById, int id)
		{
			if (customersById.TryGetValue(id, out var p))
				return p;

			return Customer.NoCustomer;
		}

		public static IEnumerable<int> FilterOfType(this SearchResultItem[] items, SearchItemType type)
		{
			// Null or empty input returns an empty sequence; otherwise the result is evaluated
			// lazily over items.
			if (items == null || items.Length == 0)
				return System.Array.Empty<int>();

			return items.Where(c => c.ItemType == type).Select(f => f.ItemId);
		}

		public static IEnumerable<ProductCategory> ProductCategorySort(this IEnumerable<ProductCategory> categories)
		{
			// Sorts by SortOrder first, with Name breaking ties.
			return categories.OrderBy(c => c.SortOrder).ThenBy(c => c.Name);
		}

		public static IEnumerable<Product> ProductSort(this IEnumerable<Product> products)
		{
			return products.OrderBy(c => c.SortOrder).ThenBy(c => c.Name);
		}

		/// <summary>
		/// Collapses runs of equal neighbours only, so 1,1,2,2,1 yields 1,2,1. Values are compared
		/// with the default equality comparer, and the method is lazy, so source is read as the
		/// result is enumerated.
		/// </summary>
		public static IEnumerable<T> RemoveSequentialRepeats<T>(this IEnumerable<T> source)
		{
			using (IEnumerator<T> iterator = source.GetEnumerator())
			{
				EqualityComparer<T> comparer = EqualityComparer<T>.Default;

				if (!iterator.MoveNext())
					yield break;

				T current = iterator.Current;
				yield return current;

				while (iterator.MoveNext())
				{
					if (comparer.Equals(iterator.Current, current))
						continue;

					current = iterator.Current;
					yield return current;
				}
			}
		}
	}
}
