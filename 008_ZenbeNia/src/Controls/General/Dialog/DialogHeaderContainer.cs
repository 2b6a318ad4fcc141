/*
 * Grid preset for dialog headers: an auto-width first column, a star column taking the remaining
 * width, and two auto-height rows; children choose their own cells.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Controls.General.Dialog;

public class DialogHeaderContainer: Grid
{
    public DialogHeaderContainer()
    {
        ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
        ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
        RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
    }
}
