using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using ZenbeNia.ViewModels;

namespace ZenbeNia.Controls.SalesList
{
    /// <summary>
    /// One row of the sales list: the item's name, options and notes, quantity times price and its total. A tap
    /// shows the row's actions (price, quantity, discount, notes, options, delete), which the sales screen takes
    /// through the static events, the row as sender.
    /// </summary>
    public class SalesListItem : UserControl
    {
        public static event EventHandler PriceClicked, QuantityClicked, DiscountClicked, NoteClicked, DeleteClicked, OptionsClicked;

        private readonly ZenbeNia.SalesList _owner;
        private readonly TextBlock _name = new TextBlock { FontSize = 16, TextWrapping = TextWrapping.Wrap };
        private readonly TextBlock _details = new TextBlock { Foreground = Brushes.Gray, TextWrapping = TextWrapping.Wrap };
        private readonly TextBlock _quantityPrice = new TextBlock { Margin = new Thickness(8, 0, 8, 0), VerticalAlignment = VerticalAlignment.Center };
        private readonly TextBlock _total = new TextBlock { FontSize = 16, MinWidth = 80, TextAlignment = TextAlignment.Right, VerticalAlignment = VerticalAlignment.Center };
        private readonly WrapPanel _actions = new WrapPanel { Visibility = Visibility.Collapsed };
        private readonly SolidColorBrush _background = new SolidColorBrush(Colors.White);
        private bool _uiLocked;

        public SalesListItem(ZenbeNia.SalesList owner, SaleItemViewModel viewModel, bool animate)
        {
            _owner = owner;
            ViewModel = viewModel;
            DataContext = viewModel;

            var text = new StackPanel();
            text.Children.Add(_name);
            text.Children.Add(_details);
            var line = new DockPanel();
            DockPanel.SetDock(_total, Dock.Right);
            DockPanel.SetDock(_quantityPrice, Dock.Right);
            line.Children.Add(_total);
            line.Children.Add(_quantityPrice);
            line.Children.Add(text);
            AddAction("Price", () => PriceClicked);
            AddAction("Quantity", () => QuantityClicked);
            AddAction("Discount", () => DiscountClicked);
            AddAction("Notes", () => NoteClicked);
            AddAction("Options", () => OptionsClicked);
            AddAction("Delete", () => DeleteClicked);
            var rows = new StackPanel();
            rows.Children.Add(line);
            rows.Children.Add(_actions);
            Content = new Border { Child = rows, Background = _background, Padding = new Thickness(6), BorderBrush = Brushes.LightGray, BorderThickness = new Thickness(0, 0, 0, 1) };

            MouseLeftButtonUp += OnClicked;
            viewModel.PropertyChanged += (s, e) => RefreshUi();
            RefreshUi();
            if (animate)
                BeginAnimation(OpacityProperty, new DoubleAnimation(0, 1, TimeSpan.FromMilliseconds(200)));
        }

        public SaleItemViewModel ViewModel { get; }
        public SaleItem SaleItem => ViewModel.Model;

        public bool ActionsGridVisible
        {
            get => _actions.Visibility == Visibility.Visible;
            set => _actions.Visibility = VisualHelpers.BoolToVisible(value);
        }

        private void AddAction(string caption, Func<EventHandler> handler)
        {
            var button = new Button { Content = caption, MinWidth = 80, Margin = new Thickness(0, 4, 4, 0), Padding = new Thickness(8, 4, 8, 4) };
            button.Click += (s, e) =>
            {
                e.Handled = true;
                ActionsGridVisible = false;
                handler()?.Invoke(this, EventArgs.Empty);
            };
            _actions.Children.Add(button);
        }

        private void OnClicked(object sender, MouseButtonEventArgs e)
        {
            // One row shows its actions at a time; a second tap on the row hides them.
            var show = !ActionsGridVisible && MainWindow.SalesScreen?.CanEditSaleItem(this) != false;
            _owner.HideAllItemsButtons();
            ActionsGridVisible = show;
        }

        /// <summary>Reads the item again; a row that is going away (LockUiUpdate) stays as it is.</summary>
        public void RefreshUi()
        {
            if (_uiLocked)
                return;
            _name.Text = ViewModel.Name;
            var details = SaleItem.UiTypes;
            if (!string.IsNullOrEmpty(SaleItem.DiscountString))
                details += (details.Length > 0 ? "  " : string.Empty) + "Discount " + SaleItem.DiscountString;
            if (!string.IsNullOrEmpty(SaleItem.Notes) && ViewModel.Name != SaleItem.Notes)
                details += (details.Length > 0 ? "\r\n" : string.Empty) + SaleItem.Notes;
            _details.Text = details;
            _details.Visibility = VisualHelpers.BoolToVisible(details.Length > 0);
            _quantityPrice.Text = SaleItem.QuantityUi + " x " + SaleItem.PriceUi;
            _total.Text = Api.Finance.Format(SaleItem.Total);
        }

        public void SetNotes(string notes)
        {
            ViewModel.SetNotes(notes);
            RefreshUi();
        }

        /// <summary>The row is about to be removed: it no longer follows the item.</summary>
        public void LockUiUpdate()
        {
            _uiLocked = true;
        }

        /// <summary>Draws the eye to the row (a scanned item added to it) until StopFlash.</summary>
        public void Flash()
        {
            var flash = new ColorAnimation(Colors.White, Colors.LightSkyBlue, TimeSpan.FromMilliseconds(300)) { AutoReverse = true, RepeatBehavior = new RepeatBehavior(3) };
            _background.BeginAnimation(SolidColorBrush.ColorProperty, flash);
        }

        public void StopFlash()
        {
            _background.BeginAnimation(SolidColorBrush.ColorProperty, null);
        }

        public void PlayDeletedAnimation(Action done)
        {
            var fade = new DoubleAnimation(0, TimeSpan.FromMilliseconds(200));
            fade.Completed += (s, e) => done?.Invoke();
            BeginAnimation(OpacityProperty, fade);
        }
    }
}
