/*
 * Columns of the products view as bits, with Category the lowest and Stores the ninth, so the
 * shown columns are ORed together.
 */
using System;

namespace ZenbeNia.Public.Model.Settings.Model
{
    [Flags]
    public enum ProductsViewColumn
    {
        Category = 0b1, Supplier = 0b10, Retail = 0b100, Cost = 0b1000, StockLevel = 0b10000, MarkupAmount = 0b100000, MarkupPercent = 0b1000000, CostAverage = 0b10000000, Stores = 0b100000000
    }
}
