using System;
using System.Collections.Generic;

namespace ZenbeNia
{
    /// <summary>
    /// Orders products by name, ignoring case, as the code search lists them.
    /// </summary>
    public class ProductComparer : IComparer<Product>
    {
        public int Compare(Product x, Product y) => string.Compare(x?.Name, y?.Name, StringComparison.CurrentCultureIgnoreCase);
    }
}
