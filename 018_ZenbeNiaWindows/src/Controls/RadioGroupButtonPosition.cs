/*
 * Lists three positions, left, middle and right, for a grouped button.
 */
namespace ZenbeNia.Windows.Controls;

public enum RadioGroupButtonPosition
{
    Left,
    Middle,
    Right
}
