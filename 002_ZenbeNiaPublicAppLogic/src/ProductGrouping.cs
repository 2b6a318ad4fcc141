/*
 * Arranges products into category groups for display, either as a flat list or as groups with one
 * level of subcategories. Gift-voucher products always go into a separate gift-card group.
 * Products without a usable category go into a no-category group. Both special groups are pushed
 * to the end by setting SortOrder to int.MaxValue on the shared ProductCategory.NoCategory and
 * ProductCategory.GiftCards instances. The subgroup form resolves categories through an id lookup
 * built once per call, and its private helpers build parent nodes and keep a root category from
 * being added twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic
{
    public class ProductGrouping
    {
        /// <summary>
        /// Returns one tuple per category, each with its products sorted by ProductSort, and orders
        /// the tuples by the category's SortOrder and then Name. Only products flagged for the
        /// sales screen are grouped, but every gift voucher is included whether flagged or not.
        /// </summary>
        public Tuple<ProductCategory, Product[]>[] GroupProducts(Product[] products,
            ProductCategory[] productCategories)
        {
            var additionalDataMap = new Dictionary<ProductCategory, Product[]>();
            if (products == null)
            {
                // A null product array yields an empty result instead of throwing.
                return new Tuple<ProductCategory, Product[]>[] {};
            }

            var noGroupP = new List<Product>();
            var giftCardProducts = products.Where(p => p.HasSetting(Product.ProductSettings.GiftVoucher)).ToList();

            foreach (var productGroup in products.Where(p => p.HasSetting(Product.ProductSettings.ShowOnSalesScreen) && !p.HasSetting(Product.ProductSettings.GiftVoucher)).GroupBy(p => p.CategoryId))
            {
                // A product without a CategoryId goes to the no-category group, and so does every
                // product when no categories are given.
                if (productGroup.Key == null || productCategories == null)
                {
                    noGroupP.AddRange(productGroup);
                }
                else
                {
                    var productGroupEntity =
                        productCategories.FirstOrDefault(pg => pg.Id == productGroup.Key);

                    // A CategoryId that matches no given category is also treated as
                    // uncategorised, so CategoryId 7 with categories 1 and 2 lands in NoCategory.
                    if (productGroupEntity == null)
                    {
                        noGroupP.AddRange(productGroup);
                    }
                    else
                    {
                        additionalDataMap.Add(productGroupEntity, productGroup.ToArray());
                    }
                }
            }

            if (noGroupP.Count > 0)
            {
                // This changes the shared static instance, so NoCategory sorts after every
                // ordinary category in this call and in later ones; a tie with GiftCards is broken
                // by Name.
                ProductCategory.NoCategory.SortOrder = int.MaxValue;
                additionalDataMap.Add(ProductCategory.NoCategory, noGroupP.ToArray());
            }


            if (giftCardProducts.Count > 0)
            {
                ProductCategory.GiftCards.SortOrder = int.MaxValue;
                additionalDataMap.Add(ProductCategory.GiftCards, giftCardProducts.ToArray());
            }

            return additionalDataMap.Select(d => new Tuple<ProductCategory, Product[]>(d.Key, d.Value.ProductSort().ToArray())).OrderBy(c => c.Item1.SortOrder).ThenBy(c => c.Item1.Name).ToArray();
        }

        /// <summary>
        /// Builds top-level groups, each of which may carry child groups, resolving category ids
        /// through a dictionary keyed by Id; duplicate category ids make ToDictionary throw. With
        /// ignoreSaleScreen true, every non-voucher product is included, not only those flagged for
        /// the sales screen.
        /// </summary>
        public List<ProductSubCategoryGrouping> GroupProductsWithSubgroup(Product[] products, ProductCategory[] productCategories, bool ignoreSaleScreen = false)
        {
            var fastCategories = productCategories.ToDictionary(c => c.Id);
            var noGroupP = new List<Product>();

            var giftCardProducts = products.Where(p => p.HasSetting(Product.ProductSettings.GiftVoucher)).ToList();

            var productCategoryMap = new List<Product>();
            // Products are sorted by ProductSort before bucketing, so every product list built
            // below keeps that order.
            foreach (var product in products.Where(p => (ignoreSaleScreen || p.HasSetting(Product.ProductSettings.ShowOnSalesScreen)) && !p.HasSetting(Product.ProductSettings.GiftVoucher)).ProductSort())
            {
                // A product whose CategoryId is set but unknown is left out entirely; only a null
                // CategoryId sends it to the no-category group.
                if (GetCategory(product, fastCategories) == null)
                {
                    if (product.CategoryId == null)
                    {
                        noGroupP.Add(product);
                    }
                }
                else
                {
                    productCategoryMap.Add(product);
                }
            }

            var productCategoryFinalMap = new Dictionary<ProductCategory, List<Product>>();

            foreach (var product in productCategoryMap)
            {
                // Buckets the resolvable products per category and creates the list the first time
                // a category is seen.
                if (!productCategoryFinalMap.ContainsKey(GetCategory(product, fastCategories)))
                    productCategoryFinalMap.Add(GetCategory(product, fastCategories),
                        new List<Product>() {product});
                else
                    productCategoryFinalMap[GetCategory(product, fastCategories)].Add(product);
            }

            var result = new List<ProductSubCategoryGrouping>();
            // First pass: categories whose ParentId points at an id missing from the lookup become
            // standalone top-level groups.
            result.AddRange(productCategoryFinalMap.Where(c =>
                c.Key.ParentId != null && GetCategory(c.Key.ParentId.Value, fastCategories) == null).Select(c =>
                new ProductSubCategoryGrouping()
                {
                    Category = c.Key,
                    Products = c.Value
                }));
            // Second pass: categories with a known parent are grouped by that parent, and ConvertC
            // turns each parent into a node holding them as children. The parent node is created
            // even when the parent has no products of its own.
            result.AddRange(productCategoryFinalMap.Where(c =>
                c.Key.ParentId != null && GetCategory(c.Key.ParentId.Value, fastCategories) != null).GroupBy(
                c => GetCategory(c.Key.ParentId.Value, fastCategories)).Select(c => ConvertC(c, productCategoryFinalMap)));
            // Third pass: root categories that have products, skipped when the second pass already
            // made a node for them, so a root with both direct products and subcategories appears
            // only once.
            result.AddRange(productCategoryFinalMap.Where(c =>
                c.Key.ParentId == null && !AlreadyInResult(result, c.Key)).Select(c => new ProductSubCategoryGrouping()
            {
                Category = c.Key,
                Products = c.Value
            }));

            if (noGroupP.Count > 0)
            {
                ProductCategory.NoCategory.SortOrder = int.MaxValue;
                result.Add(new ProductSubCategoryGrouping()
                {
                    Category = ProductCategory.NoCategory,
                    Products = noGroupP
                });
            }

            // Only child lists are sorted here; the order of the top-level groups is set by the
            // final OrderBy.
            foreach (var group in result)
            {
                if (group.Children != null && group.Children.Count > 0)
                    group.Children = group.Children.OrderBy(c => c.Category.SortOrder).ThenBy(c => c.Category.Name).ToList();
            }

            if (giftCardProducts.Count > 0)
            {
                ProductCategory.GiftCards.SortOrder = int.MaxValue;
                // Gift cards are sorted by name instead of ProductSort and are given an empty
                // Children list rather than null.
                result.Add(new ProductSubCategoryGrouping()
                {
                    Category = ProductCategory.GiftCards,
                    Products = giftCardProducts.OrderBy(gc => gc.Name).ToList(),
                    Children = new List<ProductSubCategoryGrouping>()
                });
            }

            return result.OrderBy(c => c.Category.SortOrder).ThenBy(c => c.Category.Name).ToList();
        }

        /// <summary>
        /// Tells whether a top-level group for this category has already been added, comparing
        /// categories with ==.
        /// </summary>
        private bool AlreadyInResult(List<ProductSubCategoryGrouping> result, ProductCategory key)
        {
            return result.Any(r => r.Category == key);
        }

        /// <summary>
        /// Builds a parent node from one group of child categories. The parent's own products are
        /// attached only when the map has them, otherwise Products stays null, and each child
        /// category becomes a leaf with null Children.
        /// </summary>
        private ProductSubCategoryGrouping ConvertC(IGrouping<ProductCategory, KeyValuePair<ProductCategory, List<Product>>> c, Dictionary<ProductCategory, List<Product>> pMap)
        {
            var pg = new ProductSubCategoryGrouping()
            {
                Category = c.Key,
            };

            if (pMap.ContainsKey(pg.Category))
                pg.Products = pMap[pg.Category];
            foreach (var p in c)
            {
                if (pg.Children == null)
                {
                    pg.Children = new List<ProductSubCategoryGrouping>();
                }
                pg.Children.Add(new ProductSubCategoryGrouping()
                {
                    Category = p.Key,
                    Products = p.Value
                });
            }

            return pg;

        }

        /// <summary>
        /// Resolves a product's category, returning null when CategoryId is null or not in the
        /// lookup.
        /// </summary>
        private ProductCategory GetCategory(Product p, Dictionary<int, ProductCategory> fastCategories)
        {
            if (p.CategoryId != null)
            {
                return GetCategory(p.CategoryId.Value, fastCategories);
            }

            return null;
        }

        private ProductCategory GetCategory(int categoryId, Dictionary<int, ProductCategory> fastCategories)
        {
            if (fastCategories.ContainsKey(categoryId))
            {
                return fastCategories[categoryId];
            }

            return null;
        }
    }

    /// <summary>
    /// A category node with its products and, for parent categories, its child nodes; Products or
    /// Children can be null depending on how the node was built.
    /// </summary>
    public class ProductSubCategoryGrouping
    {
        public ProductCategory Category { get; set; }
        public List<Product> Products { get; set; }
        public List<ProductSubCategoryGrouping> Children { get; set; }
    }
}
