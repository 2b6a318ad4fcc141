using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Windows.Controls.KioskProductSelector;

/// <summary>
/// A category tab of the kiosk: the category name on its colour. A parent category keeps its row
/// of child buttons and the child last chosen; a childless one keeps its product grid.
/// </summary>
public class KioskCategoryButton : ToggleButton
{
    public ProductCategory Category { get; private set; }

    public KioskChildCategoryButtonsContainer ChildCategoryButtonContainer { get; internal set; }

    public KioskProductGrid ProductGrid { get; internal set; }

    public KioskChildCategoryButton LastChildSelected { get; internal set; }

    public List<KioskChildCategoryButton> Children { get; } = new();

    internal void SetInfo(ProductCategory productCategory)
    {
        Category = productCategory;
        Content = new TextBlock { Text = productCategory.Name, TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center };
        Background = productCategory.Color.IntToBrush();
        Foreground = Brushes.White;
        SetValue(AutomationProperties.AutomationIdProperty, "KioskCategoryButton-" + productCategory.Name);
    }
}

public class KioskChildCategoryButton : KioskCategoryButton
{
    public KioskCategoryButton ParentCategoryButton { get; internal set; }
}
