/*
 * Three placements for the local customer display: fill, left or right.
 */
namespace ZenbeNia.Windows.Views.CustomerDisplay;

public enum LocalCustomerDisplayAlignment
{
    Fill,
    Left,
    Right
}
