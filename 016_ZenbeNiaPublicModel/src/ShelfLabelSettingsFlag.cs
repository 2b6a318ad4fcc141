/*
 * Shelf label print options as bits: paper size, orientation, grid lines and barcode kinds.
 */
using System;

namespace ZenbeNia.Public.Model
{
    [Flags]
    public enum ShelfLabelSettingsFlag
    {
                             //Mutually exclusive choices
        A3 = 1,
        A4 = 2,
        A5 = 4,
        Landscape = 8,
        GridLines = 16,
        Barcode = 32,
        TextBarcode = 64
    }
}
