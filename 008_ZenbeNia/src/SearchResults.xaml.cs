/*
 * Shows search results or a nothing-found message and raises ItemClicked or ItemInfoClicked with
 * the clicked result's view model. The _ignoreClick flag is set by an info click and consumed by
 * the next item click, so that item click raises no event.
 */
using ZenbeNia.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia
{
    public partial class SearchResults
    {
        private bool _ignoreClick;

        public event Action<SearchResultViewModel> ItemClicked;
        public event Action<SearchResultViewModel> ItemInfoClicked;

        public SearchResults()
        {
            InitializeComponent();
        }

        internal void Load(IEnumerable<SearchResultViewModel> items)
        {
            if (items != null && items.Any())
            {
                icItems.ItemsSource = items;
                icItems.Visibility = Visibility.Visible;
                ucNothingFound.Visibility = Visibility.Collapsed;
            }
            else
            {
                // The empty or null sequence is still assigned, which keeps the source in step
                // with what was searched.
                icItems.ItemsSource = items;
                icItems.Visibility = Visibility.Collapsed;
                ucNothingFound.Visibility = Visibility.Visible;
            }

            // Pads the bottom by the on-screen keyboard's height while it is visible, so it does
            // not cover the last results.
            root.Margin = MainWindow.SalesScreen.codeKeyboard.IsVisible
                ? new Thickness(0, 0, 0, MainWindow.SalesScreen.codeKeyboard.ActualHeight)
                : new Thickness(0);
        }

        private void SearchItem_Click(object sender, RoutedEventArgs e)
        {
            // Swallows exactly one item click after an info click, then re-arms normal behaviour.
            if (_ignoreClick)
            {
                _ignoreClick = false;
                return;
            }

            // The clicked result comes from the originating element's DataContext, which is the
            // bound SearchResultViewModel.
            ItemClicked((SearchResultViewModel)((FrameworkElement)e.OriginalSource).DataContext);
        }

        private void SearchItemInfo_Click(object sender, RoutedEventArgs e)
        {
            _ignoreClick = true;
            ItemInfoClicked((SearchResultViewModel)((FrameworkElement)e.OriginalSource).DataContext);
        }

        internal void ClearResults()
        {
            // Hides both the list and the nothing-found message, unlike Load, which always shows
            // one of them.
            icItems.ItemsSource = null;
            ucNothingFound.Visibility = Visibility.Collapsed;
            icItems.Visibility = Visibility.Collapsed;
        }
    }
}
