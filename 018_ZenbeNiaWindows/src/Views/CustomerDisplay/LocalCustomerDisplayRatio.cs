/*
 * Two sizing choices for the local customer display: Fill or ThreeToEight.
 */
namespace ZenbeNia.Windows.Views.CustomerDisplay;

public enum LocalCustomerDisplayRatio
{
    Fill,
    ThreeToEight
}
