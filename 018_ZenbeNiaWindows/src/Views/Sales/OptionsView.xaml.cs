/*
 * Code-behind for a product options dialog. ShowOptions builds an OptionsViewModel from the option
 * groups, the multiple-selection flag and the options already chosen, then binds that view model's
 * items to the list. GetSelectedOptions later reads the current choice back from the same view
 * model, so it needs ShowOptions to have run first.
 */
#nullable disable

using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel.ProductOptions;
using ZenbeNia.Public.Model;
using System;
using System.Windows;

namespace ZenbeNia.Windows.Views.Sales
{
    /// <summary>
    /// Interaction logic for OptionsView.xaml
    /// </summary>
    public partial class OptionsView : DialogView, IOptionsView
    {
        /// <summary>
        /// Replaced on every ShowOptions call and null before the first one.
        /// </summary>
        private OptionsViewModel _viewModel;

        public OptionsView()
        {
            InitializeComponent();
        }

        public IButton Accept => btnAccept;

        public IButton Cancel => btnCancel;

        public event EventHandler SelectedOptionsChanged;

        public ProductOption[] GetSelectedOptions()
        {
            // Throws a NullReferenceException if called before ShowOptions, because _viewModel is
            // only assigned there.
            return _viewModel.GetSelectedItems();
        }

        public void ShowOptions(ProductOptionGroup[] options, bool multipleSelection, ProductOption[] selectedOptions)
        {
            _viewModel = new OptionsViewModel(options, multipleSelection, selectedOptions);
            OptionsItems.ItemsSource = _viewModel.Items;
        }
    }
}
