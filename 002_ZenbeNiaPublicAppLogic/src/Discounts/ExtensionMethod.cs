/*
 * Keeps the first item for each key, in order of first appearance: keys A, B, A yield the first A
 * and B.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.Discounts
{
    public static class ExtensionMethod
    {
        public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> items, Func<T, TKey> property)
        {
            return items.GroupBy(property).Select(x => x.First());
        }
    }
}
