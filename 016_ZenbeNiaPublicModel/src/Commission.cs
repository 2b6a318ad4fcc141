/*
 * Holds a commission as a percentage or a dollar amount and checks that the amount is in range for
 * its type.
 */
using System;
using ZenbeNia.Public.Model.Validation;

namespace ZenbeNia.Public.Model
{
    public class Commission : IValidatable
    {
		public AmountType Type { get; set; }
		public decimal Amount { get; set; }

		/// <summary>
		/// A percent must be from 0 to 100 inclusive, and a dollar amount must be zero or more. An
		/// unlisted AmountType throws NotSupportedException instead of returning a failed result.
		/// </summary>
		public ValidationResult Validate()
		{
			switch (this.Type)
			{
				case AmountType.Percent:
					if (this.Amount < 0)
					{
						return ValidationResult.FailedResult("Amount must zero or greater");
					}
					if (this.Amount > 100)
					{
						return ValidationResult.FailedResult("Amount cannot be greater than 100");
					}
					break;
				case AmountType.Dollar:
					if (this.Amount < 0)
					{
						return ValidationResult.FailedResult("Amount must zero or greater");
					}
					break;
                default:
					throw new NotSupportedException();
			}
			return ValidationResult.PassedResult;
		}
    }
}
