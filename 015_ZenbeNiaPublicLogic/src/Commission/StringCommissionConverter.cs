/*
 * Converts between Commission objects and text made of an amount followed by one trailing symbol,
 * such as "12.5%" or "3$". Convert(Commission) appends the symbol to the amount's ToString.
 * Convert(string) splits off the last character, parses the rest with decimal.TryParse and returns
 * null for anything it cannot read.
 */
using System;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Logic.Commission
{
    public class StringCommissionConverter : IConverter<Model.Commission, string>
    {
        private const string PercentSymbol = "%";
        private const string DollarSymbol = "$";

        public string Convert(Model.Commission input)
        {
            // Null in gives null out.
            if (input == null)
            {
                return null;
            }
            switch (input.Type)
            {
                case AmountType.Percent:
                    return input.Amount.ToString() + PercentSymbol;
                case AmountType.Dollar:
                    return input.Amount.ToString() + DollarSymbol;
                default:
                    throw new NotSupportedException();
            }
        }

        public Model.Commission Convert(string input)
        {
            // Null or empty text, or text not ending in % or $, gives null, e.g. "5" or "5%x".
            if (string.IsNullOrEmpty(input) || (!input.EndsWith(PercentSymbol) && !input.EndsWith(DollarSymbol)))
            {
                return null;
            }

            var symbol = input.Substring(input.Length - 1);
            var inputNumber = input.Substring(0, input.Length - 1);

            // A lone symbol such as "%" leaves no number and gives null.
            if (string.IsNullOrEmpty(inputNumber))
            {
                return null;
            }
            decimal amount;
            // decimal.ToString() and this TryParse overload both use the current culture, so text
            // written by the other Convert reads back under the same culture; a leading minus, as
            // in "-5%", gives a negative amount.
            if (!decimal.TryParse(inputNumber, out amount))
            {
                return null;
            }

            // The EndsWith check above leaves only % or $ as the symbol here.
            switch (symbol)
            {
                case PercentSymbol:
                    return new Model.Commission()
                    {
                        Amount = amount,
                        Type = AmountType.Percent
                    };
                case DollarSymbol:
                    return new Model.Commission()
                    {
                        Amount = amount,
                        Type = AmountType.Dollar
                    };
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
