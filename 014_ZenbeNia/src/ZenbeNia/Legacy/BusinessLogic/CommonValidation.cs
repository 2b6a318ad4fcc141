using System.Text.RegularExpressions;

namespace ZenbeNia.Legacy.BusinessLogic
{
    /// <summary>
    /// contains common functionalty for validating data
    /// </summary>
    public static class CommonValidation
    {
        /// <summary>
        /// The local part is a quoted string or unquoted text with no leading, trailing or doubled
        /// dots. The domain must start and end with a letter or digit and end in a dot and letters.
        /// </summary>
        static readonly string ValidEmailPattern = @"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|"
            + @"([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)"
            + @"@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$";
        static readonly Regex EmailRegex = new Regex(ValidEmailPattern, RegexOptions.IgnoreCase);

        /// <summary>
        /// validates the email 
        /// </summary>
        /// <param name="emptyIsValid">if false, forces an email value to be entered</param>
        public static bool Email(string email, bool emptyIsValid = true)
        {
            // Empty or null passes only when emptyIsValid is true.
            if (string.IsNullOrEmpty(email) & emptyIsValid)
                return true;
            else if (string.IsNullOrEmpty(email))
                return false;
            return EmailRegex.IsMatch(email);
        }
    }
}
