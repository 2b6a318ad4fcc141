/*
 * Styling options for custom product grids: the button and group settings are bit flags, so
 * Rounded and Margin can be combined with OR, while the group location names a single side.
 */
using System;

namespace ZenbeNia.Controls.SalesScreen.ProductSelector.CustomGrid
{
    [Flags]
    public enum CustomGridButtonSettings
    {
        Rounded = 1,
        Margin = 2
    }

    public enum CustomGridGroupLocations
    {
        Right,
        Left,
        Top,
        Bottom
    }

    [Flags]
    public enum CustomGridGroupSettings
    {
        Rounded = 1,
        Margin = 2
    }
}
