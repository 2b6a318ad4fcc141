/*
 * An ExtendedButton that adds a SuperText dependency property (null by default) for the template
 * to show, and otherwise behaves as ExtendedButton.
 */
using System.Windows;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Windows.Controls
{
    public class ExtendedButtonSupertext : ExtendedButton, IButtonSupertext
    {
        public static readonly DependencyProperty SuperTextProperty = DependencyProperty.Register(nameof(SuperText), typeof(string),
            typeof(ExtendedButtonSupertext), new PropertyMetadata(null));

        public string SuperText
        {
            get => (string)GetValue(SuperTextProperty);
            set => SetValue(SuperTextProperty, value);
        }
    }
}
