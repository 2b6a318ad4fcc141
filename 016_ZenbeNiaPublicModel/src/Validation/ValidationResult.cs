using System;

namespace ZenbeNia.Public.Model.Validation
{
    /// <summary>
    /// Outcome of a validation: passed, or failed with a message for the user.
    /// </summary>
    public class ValidationResult
    {
        private ValidationResult(bool passed, string message)
        {
            Passed = passed;
            Message = message;
        }

        public bool Passed { get; }
        public string Message { get; }

        public static ValidationResult PassedResult { get; } = new ValidationResult(true, null);

        public static ValidationResult FailedResult(string message) => new ValidationResult(false, message);

        /// <summary>
        /// Throws with the failure message, so a form can show it.
        /// </summary>
        public void ThrowIfFailed()
        {
            if (!Passed)
                throw new Exception(Message);
        }
    }
}
