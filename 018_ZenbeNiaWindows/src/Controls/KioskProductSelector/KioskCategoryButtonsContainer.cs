using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace ZenbeNia.Windows.Controls.KioskProductSelector;

/// <summary>
/// A row of category buttons that wraps when they do not fit.
/// </summary>
public class KioskCategoryButtonsContainer : WrapPanel
{
    public int ButtonCount => Children.Count;

    public IEnumerable<KioskCategoryButton> Buttons => Children.OfType<KioskCategoryButton>();

    public void Add(KioskCategoryButton button) => Children.Add(button);

    public void Clear() => Children.Clear();
}

/// <summary>
/// The row of one parent category's child buttons.
/// </summary>
public class KioskChildCategoryButtonsContainer : KioskCategoryButtonsContainer
{
}
