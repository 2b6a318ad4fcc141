using System.Collections.Generic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.SaleManager
{
    /// <summary>
    /// Sale lines that differ only in quantity count as equal, so they can be combined.
    /// </summary>
    internal class SaleItemEqualityComparer : IEqualityComparer<SaleItem>
    {
        public bool Equals(SaleItem x, SaleItem y) => ReferenceEquals(x, y) || (x != null && x.ContentsEqualIgnoreQuantity(y));

        public int GetHashCode(SaleItem obj) => obj.ProductId.GetHashCode();
    }
}
