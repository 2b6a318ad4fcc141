/*
 * Small string helpers for truncation, case-insensitive search and tolerant decimal parsing, plus
 * a mapping from SystemEnvironment values to fixed server host strings.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Logic
{
    public static class StringExtensions
    {
        /// <summary>
        /// Strings shorter than length, null and empty come back unchanged; otherwise the first
        /// length characters are kept, so "abcdef" with 3 gives "abc".
        /// </summary>
        public static string LimitLength(this string str, int length)
        {
            if (string.IsNullOrEmpty(str) || str.Length < length)
            {
                return str;
            }
            return str.Substring(0, length);
        }

        public static bool ContainsInsentive(this string toSearch, string value)
        {
            if (value == null)
            {
                return false;
            }

            if (toSearch == null)
            {
                return false;
            }

            // Both sides are lowercased with the current culture before Contains; a null on either
            // side gives false.
            return toSearch.ToLower().Contains(value.ToLower());
        }

        public static decimal ParseDecimalSafe(this string value, decimal parseErrorValue = default(decimal))
        {
            decimal val;

            // TryParse uses the current culture and fails on null, so "abc" or null returns
            // parseErrorValue, which is 0 unless given.
            if (decimal.TryParse(value, out val))
            {
                return val;
            }

            return parseErrorValue;
        }

        /// <summary>
        /// Gives the same result as LimitLength for any length.
        /// </summary>
        public static string SubstringLength(this string s, int length)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }
            
            if (s.Length > length)
            {
                return s.Substring(0, length);
            }

            return s;
        }
    }

    public class SystemEnvironmentHelper
    {
        public const string Production = "production.example";
        public const string Test = "test-server.example";
        public const string Dev = "dev-server.example";
        public const string Local = "localhost:21268";

        /// <summary>
        /// Unknown enum values fall back to the Production host.
        /// </summary>
        public static string GetServer(SystemEnvironment environment)
        {
            switch (environment)
            {
                case SystemEnvironment.Test:
                    return Test;
                case SystemEnvironment.Development:
                    return Dev;
                case SystemEnvironment.Local:
                    return Local;
                case SystemEnvironment.Production:
                    return Production;
                default:
                    return Production;
            }
        }
    }
}
