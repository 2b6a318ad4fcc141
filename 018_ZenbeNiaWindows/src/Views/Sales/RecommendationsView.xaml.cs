/*
 * Shows recommended products in a dialog with OK and Cancel buttons by rendering each view model
 * through a data template into a grid.
 */
using ZenbeNia.Public.AppLogic.Controls;
using IButton = ZenbeNia.Public.AppLogic.Controls.IButton;

namespace ZenbeNia.Windows.Views.Sales;

using System.Windows;
using System.Windows.Controls;
using Public.AppLogic.ViewModel;
using Public.AppLogic.View;


public partial class RecommendationsView : DialogView, IRecommendationsView
{
    public IButton Accept => btnOk;

    public IButton Cancel => btnCancel;

    public RecommendationsView()
    {
        InitializeComponent();
    }
    
    public void ShowRecommendations(RecommendedProductViewModel[] products)
    {
        // Each product is appended to the grid's existing children; nothing is cleared, so calling
        // again adds more entries.
        foreach (var product in products)
        {
            UIElementCollection collection = ProductGrid.Children;
            ContentControl content = new ContentControl { Content = product, DataContext = product };
            
            // The template is looked up by key in this view's own resources.
            content.ContentTemplate = (DataTemplate)Resources["ProductTemplate"];
            
            collection.Add(content);
        }
    }
}
