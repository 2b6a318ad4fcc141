/*
 * Holds one scale reading and formats it for display in kilograms. Overweight and underweight
 * states take precedence over the value. An unstable reading is marked with a trailing "?".
 */
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Public.AppLogic.Hardware.Scales
{
    public class ScaleReading
    {
        public decimal Value { get; set; }
        public bool Stable { get; set; }
        public bool Overweight { get; set; }
        public bool Underweight { get; set; }

        internal string Format()
        {
            // Overweight is checked first, so a reading flagged both overweight and underweight
            // shows "Overweight".
            if (Overweight)
                return "Overweight";

            if (Underweight)
                return "Underweight";

            var output = Value.ToStringTrimTrailingZerosV2();

            if (!Stable)
                return Value > 0 ? output + "kg?" : "0kg?";

            return output + "kg";
        }
    }
}
