/*
 * Builds an ordering path made of an account segment, then an optional store segment, then an
 * optional table segment, and can put a fixed absolute host in front of it. For example, account
 * "x", table "7" and store "3" give "/a/x/s/3/t/7".
 */
using System.Text;

namespace ZenbeNia.Public.Logic
{
    public static class MyMealUrl
    {
        public static string AccountIndex(string account, string table = null, string store = null, bool includeDomain = false)
        {
            var path = new StringBuilder();
            path.Append("/a/");
            path.Append(account ?? string.Empty);
            if (!string.IsNullOrEmpty(store))
            {
                path.Append("/s/");
                path.Append(store);
            }
            if (!string.IsNullOrEmpty(table))
            {
                path.Append("/t/");
                path.Append(table);
            }
            if (includeDomain)
            {
                // The host is inserted at index 0 only after every segment is built. A null
                // account still yields the "/a/" prefix.
                path.Insert(0, "https://order.example");
            }
            return path.ToString();
        }
    }
}
