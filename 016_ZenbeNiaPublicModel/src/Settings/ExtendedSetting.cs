/*
 * Holds an immutable key and a string value, tagged with a value type. Each typed getter first
 * checks that tag and throws if it does not match, then converts the stored text. GetFlag builds
 * on the integer getter.
 */
using System;

namespace ZenbeNia.Public.Model.Settings {
    public class ExtendedSetting {
        public string Key { get; }
        public string Value { get; }
        public ExtendedSettingValueType ValueType { get; }

        public ExtendedSetting(string key, string value, ExtendedSettingValueType valueType) {
            Key = key;
            Value = value;
            ValueType = valueType;
        }

        public string GetStringValue() {
            if (ValueType != ExtendedSettingValueType.String) {
                throw new Exception("Value is not string");
            }

            return Value;
        }

        /// <summary>
        /// Only the exact text 1 yields true; 0, true, an empty string and null all yield false.
        /// </summary>
        public bool GetBooleanValue() {
            if (ValueType != ExtendedSettingValueType.Boolean) {
                throw new Exception("Value is not string");
            }

            return Value == "1";
        }

        /// <summary>
        /// Text that is null or does not parse returns 0, which looks the same as a stored 0. The
        /// overload below lets the caller choose that fallback.
        /// </summary>
        public int GetIntValue() {
            if (ValueType != ExtendedSettingValueType.Int) {
                throw new Exception("Value is not integer");
            }

            if (int.TryParse(Value, out var intValue)) {
                return intValue;
            }

            return 0;
        }

        /// <summary>
        /// Example: a Value of abc returns defaultValue, and a Value of 42 returns 42.
        /// </summary>
        public int GetIntValue(int defaultValue) {
            if (ValueType != ExtendedSettingValueType.Int) {
                throw new Exception("Value is not integer");
            }

            if (int.TryParse(Value, out var intValue)) {
                return intValue;
            }

            return defaultValue;
        }

        /// <summary>
        /// Parses with the current culture's number format and returns 0 if parsing fails.
        /// </summary>
        public decimal GetDecimalValue() {
            if (ValueType != ExtendedSettingValueType.Decimal) {
                throw new Exception("Value is not decimal");
            }

            if (decimal.TryParse(Value, out var decimalValue)) {
                return decimalValue;
            }

            return 0m;
        }

        /// <summary>
        /// Unboxes the flag to int, so it must be a boxed int or an int-based enum. It throws if
        /// the type is not Int. Example: with a Value of 6, flag 4 gives true and flag 1 gives
        /// false.
        /// </summary>
        public bool GetFlag(object flag) {
            return (GetIntValue() & (int)flag) != 0;
        }
    }
}
