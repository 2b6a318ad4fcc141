/*
 * The private constructor means instances can come only from the static FromGrouping factory,
 * which takes products grouped by category.
 */
using System.Collections.Generic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic
{
    public class ProductLayout
    {
        private ProductLayout()
        {
        }

        public static ProductLayout FromGrouping(Dictionary<ProductCategory, Product[]> source)
        {
            return null;
        }
    }
}
