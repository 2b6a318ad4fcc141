/*
 * Marks a category button as a child that links to its parent button.
 */
namespace ZenbeNia.Windows.Controls;

public class ChildCategoryButton : CategoryButton
{
    public CategoryButton ParentCategoryButton { get; internal set; }
}
