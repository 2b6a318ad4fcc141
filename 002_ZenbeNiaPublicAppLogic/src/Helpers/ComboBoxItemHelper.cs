/*
 * Builds combo box item arrays and maps selections back to values. Enum values are shown as their
 * Description attribute text, or as their name when there is none. They are found again by
 * comparing that text with the selected item's ToString. Other values are wrapped in a private
 * holder whose ToString is the display text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.Helpers
{
    public static class ComboBoxItemHelper
    {
        public static object[] FromEnum<T>() where T : Enum
        {
            return FromEnum<T>(Description);
        }

        private static object[] FromEnum<T>(Func<T, string> description) where T : Enum
        {
            return Enum.GetValues(typeof(T)).Cast<T>().Select(description).ToArray<object>();
        }

        public static string Description<T>(T settings)
        {
            // Looks up the enum field named by the value; a value with no such field, such as an
            // undefined number, makes GetField return null and the call throw.
            var attributes = (DescriptionAttribute[])settings
                .GetType()
                .GetField(settings.ToString())
                .GetCustomAttributes(typeof(DescriptionAttribute), false);

            return attributes.Length > 0 ? attributes[0].Description : settings.ToString();
        }

        public static object EnumValue<T>(object[] items, T customerReceipt)
        {
            return items.First(i => i.ToString() == Description(customerReceipt));
        }

        public static T GetEnumValue<T>(this IComboBox combobox) where T : Enum
        {
            return GetEnumValue<T>(combobox.SelectedItem, Description);
        }

        public static T GetEnumValue<T>(object selectedItem, Func<T, string> description) where T : Enum
        {
            // Takes the first value whose description equals the selected text, so two values that
            // share a description resolve to the one Enum.GetValues lists first; if nothing
            // matches, First throws.
            return (from object? i in Enum.GetValues(typeof(T))
                where description((T)i) == selectedItem.ToString()
                select (T)i).First();
        }

        public static object[] GetItems<T>(IEnumerable<T> items, Func<T, string> toString)
        {
            return items.Select(i => new ComboBoxItemHolder { Text = toString(i), Value = i }).ToArray<object>();
        }

        public static object GetSelectedItemFromSettings(object[] interfaceItems, string name, object defaultItem)
        {
            // Matches by display text first. The fallback compares values with Equals, so a boxed
            // value type default matches an equal item value.
            return interfaceItems.Cast<ComboBoxItemHolder>().FirstOrDefault(i => i.Text == name) ??
                   interfaceItems.Cast<ComboBoxItemHolder>().First(i => Equals(i.Value, defaultItem));
        }

        public static T GetSelectedItem<T>(object selectedItem)
        {
            // Only items made by GetItems can be cast here, and the stored value must be of type
            // T.
            var holder = (ComboBoxItemHolder)selectedItem;
            return (T)holder.Value;
        }

        private class ComboBoxItemHolder
        {
            public string Text { get; internal set; }
            public object Value { get; internal set; }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
