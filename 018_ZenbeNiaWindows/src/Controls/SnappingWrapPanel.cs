using System;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Windows.Controls;

/// <summary>
/// Wraps its items into as many equal columns as ItemMinWidth allows, each stretched so a row
/// fills the width; a row is as tall as its tallest item.
/// </summary>
public class SnappingWrapPanel : Panel
{
    public double ItemMinWidth { get; set; } = 150;

    /// <summary>
    /// Lays the items out again, after items were added or ItemMinWidth changed.
    /// </summary>
    public void Resize() => InvalidateMeasure();

    private int Columns(double width) =>
        double.IsInfinity(width) ? Math.Max(1, InternalChildren.Count) : Math.Max(1, (int)(width / Math.Max(1, ItemMinWidth)));

    protected override Size MeasureOverride(Size availableSize)
    {
        var columns = Columns(availableSize.Width);
        var itemWidth = double.IsInfinity(availableSize.Width) ? ItemMinWidth : availableSize.Width / columns;
        double height = 0, rowHeight = 0;
        for (var i = 0; i < InternalChildren.Count; i++)
        {
            InternalChildren[i].Measure(new Size(itemWidth, double.PositiveInfinity));
            rowHeight = Math.Max(rowHeight, InternalChildren[i].DesiredSize.Height);
            if ((i + 1) % columns == 0 || i == InternalChildren.Count - 1)
            {
                height += rowHeight;
                rowHeight = 0;
            }
        }
        return new Size(itemWidth * Math.Min(columns, InternalChildren.Count), height);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        var columns = Columns(finalSize.Width);
        var itemWidth = finalSize.Width / columns;
        double top = 0;
        for (var row = 0; row * columns < InternalChildren.Count; row++)
        {
            double rowHeight = 0;
            for (var i = row * columns; i < Math.Min((row + 1) * columns, InternalChildren.Count); i++)
                rowHeight = Math.Max(rowHeight, InternalChildren[i].DesiredSize.Height);
            for (var i = row * columns; i < Math.Min((row + 1) * columns, InternalChildren.Count); i++)
                InternalChildren[i].Arrange(new Rect((i - row * columns) * itemWidth, top, itemWidth, rowHeight));
            top += rowHeight;
        }
        return finalSize;
    }
}
