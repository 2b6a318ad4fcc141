using System.Text.RegularExpressions;

namespace ZenbeNia.Public.Model.Validation
{
    /// <summary>
    /// Checks of values the user types in.
    /// </summary>
    public static class CommonValidation
    {
        /// <summary>
        /// The local part is a quoted string or unquoted text with no leading, trailing or doubled
        /// dots. The domain must start and end with a letter or digit and end in a dot and letters.
        /// </summary>
        static readonly Regex EmailRegex = new Regex(@"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|"
            + @"([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)"
            + @"@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$", RegexOptions.IgnoreCase);
        static readonly Regex AlphaNumericRegex = new Regex("^[a-z0-9]+$", RegexOptions.IgnoreCase);

        /// <param name="emptyIsValid">if false, forces an email value to be entered</param>
        public static bool Email(string email, bool emptyIsValid = true)
        {
            if (string.IsNullOrEmpty(email))
                return emptyIsValid;
            return EmailRegex.IsMatch(email);
        }

        /// <param name="emptyIsValid">if false, forces a value to be entered</param>
        public static bool AlphaNumeric(string value, bool emptyIsValid = true)
        {
            if (string.IsNullOrEmpty(value))
                return emptyIsValid;
            return AlphaNumericRegex.IsMatch(value);
        }
    }
}
