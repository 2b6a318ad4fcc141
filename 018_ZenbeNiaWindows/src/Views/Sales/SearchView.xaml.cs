/*
 * Code-behind for a search screen that reports user actions as events. The close button raises
 * CloseClicked, and each result's select or info button raises ItemSelected or InfoClicked with
 * the customer and product pair behind that row. SetResults wraps each pair in a
 * SearchItemViewModel, and the click handlers recover the pair from the clicked element's
 * DataContext. Close plays the unload storyboard and calls back when it ends.
 */
#nullable disable

using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Model;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using static ZenbeNia.Windows.Views.View;

namespace ZenbeNia.Windows.Views.Sales
{
    /// <summary>
    /// Interaction logic for SearchView.xaml
    /// </summary>
    public partial class SearchView : View, ISearchView, IAsyncCloseView
    {
        public event EventHandler CloseClicked;
        public event Action<Tuple<Customer, Product>> ItemSelected;
        public event Action<Tuple<Customer, Product>> InfoClicked;

        public SearchView()
        {
            InitializeComponent();

            btnClose.BindClickTo(() => CloseClicked);

            // Focus waits for Loaded because the text box cannot take keyboard focus before it is
            // part of the visual tree.
            this.Loaded += (s, e) => txtSearch.Focus();
        }

        protected override AnimationStyles AnimationStyle => AnimationStyles.None;

        public ITextBox SearchText => this.txtSearch;

        public void Close(Action closed)
        {
            this.PlayMeOutKeyboardCat("UnloadStoryboard", closed);
        }

        public void SetResults(Tuple<Customer, Product>[] items)
        {
            // Select is deferred, so the view models are created when the list enumerates the
            // results.
            SearchItems.ItemsSource = items.Select(i => new SearchItemViewModel(i));
        }

        private void InfoButton_Click(object sender, RoutedEventArgs e)
        {
            // Relies on the button's DataContext being the row's SearchItemViewModel set through
            // SetResults, and any other context throws a NullReferenceException.
            InfoClicked?.Invoke((((sender as FrameworkElement).DataContext) as SearchItemViewModel).Model);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ItemSelected?.Invoke((((sender as FrameworkElement).DataContext) as SearchItemViewModel).Model);
        }
    }
}
