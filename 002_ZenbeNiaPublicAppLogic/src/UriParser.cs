/*
 * Splits a URI's query string into a dictionary of parameters, with a helper that reads a value as
 * an integer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Public.AppLogic
{
    public static class UriParser
    {
        /// <summary>
        /// Pairs are split on &amp; and then on =. Segments without = are skipped, a repeated key
        /// keeps its last value, values are not URL-decoded, and in "a=1=2" the value is "1".
        /// </summary>
        public static UriParserResult Parse(Uri uri)
        {
            var result = new UriParserResult();

            var query = uri.Query;

            if (query.StartsWith("?"))
            {
                query = query.Substring(1);
            }

            var keyVals = query.Split('&');

            foreach (var keyVal in keyVals)
            {
                if (keyVal.Contains("="))
                {
                    var kv = keyVal.Split('=');
                    if (!result.ContainsKey(kv[0]))
                    {
                        result.Add(kv[0], kv[1]);
                    }
                    else
                    {
                        result[kv[0]] = kv[1];
                    }
                }
            }

            return result;
        }
    }

    public class UriParserResult : Dictionary<string, string>
    {
        /// <summary>
        /// Returns null when the key is missing or its value does not parse as an int.
        /// </summary>
        public int? GetIntSafe(string key)
        {
            if (!ContainsKey(key))
            {
                return null;
            }

            if(int.TryParse(this[key], out int val))
            {
                return val;
            }

            return null;
        }
    }
}
