/*
 * Code-behind for a dialog that hands its accept and cancel buttons to callers through
 * IOptions2View and shows option groups by binding them directly to the OptionsItems list.
 */
#nullable disable

using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel;
using System.Collections.Generic;
using System.Windows.Controls;

namespace ZenbeNia.Windows.Views.Sales
{
    /// <summary>
    /// Interaction logic for Options2View.xaml
    /// </summary>
    public partial class Options2View : DialogView, IOptions2View
    {
        public Options2View()
        {
            InitializeComponent();
        }

        public IButton Accept => btnAccept;

        public IButton Cancel => btnCancel;

        public void ShowItems(IEnumerable<Options2GroupViewModel> items)
        {
            // The sequence is bound as given, and passing null empties the list.
            OptionsItems.ItemsSource = items;
        }
    }
}
