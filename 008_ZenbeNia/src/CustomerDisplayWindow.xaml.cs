/*
 * Mirrors the main sales screen's item list and payment totals on a second monitor, with an
 * optional live scale weight and a rotating background slideshow. The constructor sizes the window
 * to the secondary screen's working area and shows it. It then applies the layout settings, starts
 * the slideshow and copies the current sale once. After loading, the window subscribes to the
 * sales screen's ItemsChanged and TotalsChanged events and copies the data again on each one. It
 * unsubscribes on unload. Errors while copying data or loading images are caught and ignored
 * inside those methods.
 */
using ZenbeNia.Hardware.Scales;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using ZenbeNia.Legacy.BusinessLogic.Printing;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using Screen = System.Windows.Forms.Screen;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for CustomerDisplayWindow.xaml
    /// </summary>
    public partial class CustomerDisplayWindow : Window
    {
        /// <summary>
        /// Position of the next image in _slideShowFiles. It wraps back to 0 after the last file.
        /// </summary>
        private int _slideShowCurrentIndex;
        /// <summary>
        /// Full paths from the background folder, read once when the slideshow starts. It stays
        /// null if reading the folder throws.
        /// </summary>
        private List<string> _slideShowFiles;

        public CustomerDisplayWindow()
        {
            InitializeComponent();

            Loaded += CustomerDisplayWindow_Loaded;
            Unloaded += CustomerDisplayWindow_Unloaded;

            // Links the local payment list to SalesItems. UpdateItemsList refreshes SalesItems
            // before calling PaymentList.UpdateTotals.
            PaymentList.SetSalesList(SalesItems);
            PaymentList.ShowDiscountSurchargeButton = false;

            // Falls back to the primary screen when no other screen exists, in which case the
            // window covers the primary working area.
            var display = GetSecondaryScreen();
            Top = display.WorkingArea.Top;
            Left = display.WorkingArea.Left;
            Width = display.WorkingArea.Width;
            Height = display.WorkingArea.Height;

            Show();
            BringIntoView();

            if (ScalesManager.IsConfigured)
            {
                WeightText.Visibility = Visibility.Visible;
                // UpdateWeightValue marshals itself to the UI thread, so this handler can run on
                // any thread. The call below fills the text before the first update arrives.
                ScalesManager.Current.ValueUpdated += (s, e) => UpdateWeightValue();
                UpdateWeightValue();
            }
            else
            {
                WeightText.Visibility = Visibility.Collapsed;
            }

            Topmost = LocalSettings.Values.CustomerDisplay.TopMost;
            // Weight text moves to the side opposite the sale details. For Center it keeps its
            // XAML alignment, and Hidden collapses the details and puts the weight on the right.
            switch (LocalSettings.Values.CustomerDisplay.SaleDetailsPosition)
            {
                case SaleDetailsPositions.Center:
                    SaleDetailsContainer.HorizontalAlignment = HorizontalAlignment.Center;
                    break;

                case SaleDetailsPositions.Left:
                    SaleDetailsContainer.HorizontalAlignment = HorizontalAlignment.Left;
                    WeightText.HorizontalAlignment = HorizontalAlignment.Right;
                    break;

                case SaleDetailsPositions.Right:
                    SaleDetailsContainer.HorizontalAlignment = HorizontalAlignment.Right;
                    WeightText.HorizontalAlignment = HorizontalAlignment.Left;
                    break;

                case SaleDetailsPositions.Hidden:
                    SaleDetailsContainer.Visibility = Visibility.Collapsed;
                    WeightText.HorizontalAlignment = HorizontalAlignment.Right;
                    break;
            }

            StartSlideShow();

            // Copies the current sale once now, because the change events are only subscribed in
            // the Loaded handler.
            UpdatePaymentList();
            UpdateItemsList();
        }

        private void UpdateWeightValue()
        {
            // Off the UI thread, it queues itself on the window's dispatcher and returns, so
            // WeightText is only touched on the UI thread.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new Action(UpdateWeightValue));
                return;
            }

            // An unstable reading gets a literal question mark: 1.2 shows as "1.200? kg" while
            // unstable and "1.200 kg" once stable.
            if (ScalesManager.Current.Value.Stable)
            {
                WeightText.Text = ScalesManager.Current.Value.Value.ToString("0.000 kg");
            }
            else
            {
                WeightText.Text = ScalesManager.Current.Value.Value.ToString("0.000? kg");
            }
        }

        /// <summary>
        /// These subscriptions are removed in the Unloaded handler, so a closed window stops
        /// receiving updates.
        /// </summary>
        private void CustomerDisplayWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MainWindow.SalesScreen.salesList.ItemsChanged += SalesList_ItemsChanged;
            MainWindow.SalesScreen.paymentList.TotalsChanged += PaymentList_TotalsChanged;
        }

        private void PaymentList_TotalsChanged(object sender, EventArgs e)
        {
            UpdatePaymentList();
        }

        private void SalesList_ItemsChanged(object sender, EventArgs e)
        {
            UpdateItemsList();
        }

        /// <summary>
        /// Clears the payments and re-adds them all from the main screen, after setting the
        /// discount percent. Any exception is ignored, leaving the display as far as it got.
        /// </summary>
        private void UpdatePaymentList()
        {
            try
            {
                PaymentList.SetDiscountPercent(MainWindow.SalesScreen.paymentList.DiscountPercent);
                PaymentList.ClearPayments();
                PaymentList.AddPayments(MainWindow.SalesScreen.paymentList.Payments);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Replaces the mirrored items and scrolls to the end of the list. It then recomputes
        /// totals from the refreshed items.
        /// </summary>
        private void UpdateItemsList()
        {
            try
            {
                SalesItems.RefreshSetItems(MainWindow.SalesScreen.salesList.Items);
                SalesItems.ScrollToBottom();
                PaymentList.UpdateTotals();
            }
            catch
            {
                // ignore
            }
        }

        private void CustomerDisplayWindow_Unloaded(object sender, RoutedEventArgs e)
        {
            MainWindow.SalesScreen.salesList.ItemsChanged -= SalesList_ItemsChanged;
            MainWindow.SalesScreen.paymentList.TotalsChanged -= PaymentList_TotalsChanged;
        }

        private Screen GetSecondaryScreen()
        {
            // Returns the first non-primary screen in the order Screen.AllScreens lists them.
            foreach (var screen in Screen.AllScreens.Where(screen => screen != Screen.PrimaryScreen))
            {
                return screen;
            }
            return Screen.PrimaryScreen;
        }

        private void StartSlideShow()
        {
            try
            {
                // The folder is read once, so files added later are not picked up. A missing
                // folder throws here and is swallowed, leaving no slideshow.
                _slideShowFiles = Directory.GetFiles(LocalSettings.Values.CustomerDisplay.BackgroundFolder).ToList();

                // The timer runs on this window's dispatcher, so each tick updates the image on
                // the UI thread. BackgroundInterval is taken as seconds.
                var dt = new DispatcherTimer(TimeSpan.FromSeconds(LocalSettings.Values.CustomerDisplay.BackgroundInterval), DispatcherPriority.Normal,
                    DisplaySlideShow, Dispatcher);

                dt.Start();
                // Shows the first image immediately instead of waiting one interval.
                DisplaySlideShow(null, null);
            }
            catch (Exception)
            {
                // Swallow Errors
            }
        }

        private void DisplaySlideShow(object sender, EventArgs e)
        {
            try
            {
                if (_slideShowFiles == null || _slideShowFiles.Count == 0)
                {
                    return;
                }

                // Each path becomes a file URI. A file that isn't a readable image throws and is
                // skipped, but the index still advances in finally.
                imgSlideShow.Source = new BitmapImage(new Uri(_slideShowFiles[_slideShowCurrentIndex]));
            }
            catch (Exception)
            {
                // swallow errors
            }
            finally
            {
                // Wraps around: with 3 files the index runs 0, 1, 2, 0.
                _slideShowCurrentIndex++;
                if (_slideShowCurrentIndex == _slideShowFiles.Count)
                {
                    _slideShowCurrentIndex = 0;
                }
            }
        }
    }
}
