/*
 * Builds a vertical form at runtime: each Add method creates one control, gives it the shared
 * bottom margin, appends it to the panel's Children and returns it through the app-logic
 * interface, so callers fill and wire it without touching WPF types. Controls appear top to bottom
 * in the order the Add methods are called.
 */
using ZenbeNia.Windows.Controls;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Windows.Resources;
using System.Windows.Controls;
using ButtonIcon = ZenbeNia.Public.AppLogic.Controls.ButtonIcon;

namespace ZenbeNia.Windows.Views.Dynamic;

public class DynamicControls : StackPanel
{
	public IButton AddButton()
	{
		// Only buttons get a style here; the other controls keep their default look apart from the
		// margin.
		ExtendedButton button = new()
		{
            Style = ResolvedResources.SecondaryButtonStyle,
            Margin = ResolvedResources.MarginBottom
        };
		Children.Add(button);
		return button;
	}

	public IComboBox AddComboBox()
	{
		ExtendedComboBox comboBox = new()
		{
			Margin = ResolvedResources.MarginBottom
		};
		Children.Add(comboBox);
		return comboBox;
	}

	public ITextBlock AddTextBlock()
	{
		ExtendedTextBlock textBlock = new ExtendedTextBlock
		{
			Margin = ResolvedResources.MarginBottom
		};
		Children.Add(textBlock);
		return textBlock;
	}

	public ITextBox AddTextBox()
	{
		ExtendedTextBox textBox = new()
		{
			Margin = ResolvedResources.MarginBottom
		};
		Children.Add(textBox);
		return textBox;
	}

	public ICheckBox AddCheckBox()
    {
		ExtendedCheckBox checkBox = new()
		{
			Margin = ResolvedResources.MarginBottom
		};
		Children.Add(checkBox);
		return checkBox;
	}

    /// <summary>
    /// Same as AddTextBox() but sets Label and Hint up front; being internal, it is reached through
    /// the tabbed view's DynamicTab.
    /// </summary>
    internal ITextBox AddTextBox(string label, string hint)
    {
        ExtendedTextBox textBox = new()
        {
            Label = label,
            Hint = hint,
            Margin = ResolvedResources.MarginBottom
        };
        Children.Add(textBox);
        return textBox;
    }

    internal ITextBox AddMultiLineTextBox()
    {
		// AcceptsReturn is the only difference from AddTextBox().
		ExtendedTextBox textBox = new()
        {
            AcceptsReturn = true,
			Margin = ResolvedResources.MarginBottom
		};
        Children.Add(textBox);
        return textBox;
    }

    internal ILabelTextBlock AddLabelTextBlock()
    {
        LabelTextBlock labelTextBlock = new()
        {
            Margin = ResolvedResources.MarginBottom
        };
        Children.Add(labelTextBlock);
        return labelTextBlock;
    }
}
