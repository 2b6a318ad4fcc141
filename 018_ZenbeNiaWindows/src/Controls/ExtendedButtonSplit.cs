/*
 * An ExtendedButton that adds a right-hand text and its margin as dependency properties for the
 * template to bind. It adds no behavior, so clicks, menus and visibility work exactly as in
 * ExtendedButton. The defaults are an empty string and a zero margin.
 */
using System.Windows;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Windows.Controls
{
    public class ExtendedButtonSplit : ExtendedButton, ISplitButton
    {
        public static readonly DependencyProperty RightTextProperty = DependencyProperty.Register(nameof(RightText), typeof(string),
            typeof(ExtendedButtonSplit), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty RightTextMarginProperty = DependencyProperty.Register(nameof(RightTextMargin), typeof(Thickness),
            typeof(ExtendedButtonSplit), new PropertyMetadata(new Thickness()));

        public string RightText
        {
            get => (string)GetValue(RightTextProperty);
            set => SetValue(RightTextProperty, value);
        }

        public Thickness RightTextMargin
        {
            get => (Thickness)GetValue(RightTextMarginProperty);
            set => SetValue(RightTextMarginProperty, value);
        }
    }
}
