using System.Linq;

namespace ZenbeNia.Public.AppLogic.Barcode
{
    /// <summary>
    /// This Class uses the GS1 mod-10 algorithm (weights 3 and 1) to generate a check digit that is used 
    /// when generating a barcode.
    /// </summary>
    public static class CheckDigit
    {
        public static int CalculateCheckDigit(string code)
        {
            // Weights are counted from the rightmost digit, which gets 3. For example, "123" gives
            // 3*3 + 2*1 + 1*3 = 14, so the check digit is 6.
            var reversed = code.Reverse().ToArray();
            // Characters that are not digits give -1 from GetNumericValue, so they skew the sum
            // rather than throwing.
            int sumOfDigits = Enumerable.Range(0, reversed.Count()).Sum(i => (int) char.GetNumericValue(reversed[i]) * (i % 2 == 0 ? 3 : 1));

            // The outer modulo maps a sum that is already a multiple of 10 to 0 instead of 10.
            int checkDigit = (10 - sumOfDigits % 10) % 10;
            return checkDigit;
        }

        public static string AddCheckDigit(string code)
        {
            var checkDigit = CalculateCheckDigit(code);
            return code + checkDigit.ToString();
        }
    }
}
