/*
 * Runs the single customer-facing window, placed on a secondary monitor when one exists. The
 * static Start, Update and AppWillClose methods manage the shared Current instance. Start creates
 * and shows the window once, and later calls only lay it out again. RefreshWindowLayout sizes the
 * window from the chosen screen's working area, applies the alignment, ratio, top-most and message
 * settings from LocalCustomerDisplaySettings, and hides the window when only one screen is
 * present. A DisplaySettingsChanged subscription runs the layout again when the monitor count
 * changes. The content methods queue their UI changes through Dispatcher.BeginInvoke, which runs
 * them later on the window's thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QRCoder;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Logging;
using System.Collections.ObjectModel;
using ZenbeNia.Public.Logic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using ZenbeNia.Public.AppLogic.Settings;
using Screen = System.Windows.Forms.Screen;

namespace ZenbeNia.Windows.Views.CustomerDisplay
{
    /// <summary>
    /// Interaction logic for CustomerDisplayWindow.xaml
    /// </summary>
    public partial class CustomerDisplayWindow
    {
        /// <summary>
        /// Set by Start. AppWillClose and OnClosed set it back to null.
        /// </summary>
        public static CustomerDisplayWindow Current { get; private set; }
       
        /// <summary>
        /// Monitor count seen at the last layout. It lets the display-change handler ignore events
        /// that did not add or remove a screen.
        /// </summary>
        private int _lastScreenCount;

        public int LastMessageId { get; private set; } = 0;

        /// <summary>
        /// GetSecondaryScreenSafe falls back to the primary screen only when it finds no other
        /// screen, so a mismatch here means a second monitor is available.
        /// </summary>
        public static bool HasSecondaryScreen => GetSecondaryScreenSafe() != System.Windows.Forms.Screen.PrimaryScreen;

        private ILogger _logger = LogManager.Get<CustomerDisplayWindow>();

        /// <summary>
        /// Bound to icItems in the constructor. It is changed only inside dispatcher callbacks.
        /// </summary>
        private ObservableCollection<CustomerDisplayItemViewModel> _items = new ObservableCollection<CustomerDisplayItemViewModel>();

        public CustomerDisplayWindow()
        {
            InitializeComponent();

            icItems.ItemsSource = _items;
            // The QR, change and sale-complete overlays start hidden. HandleShowQr, ShowChange and
            // ShowSaleComplete show them.
            qrRoot.SetVisibility(false);
            changeRoot.SetVisibility(false);
            saleCompleteRoot.SetVisibility(false);

            this.ShowInTaskbar = true;
        }

        private string _itemsTotal;
        public string ItemsTotal
        {
            get => _itemsTotal;
            set
            {
                _itemsTotal = value;

                // The backing field is updated at once, so the getter reflects the new value
                // straight away. The callback reads the field when it runs, so two quick sets both
                // display the later value.
                Dispatcher.BeginInvoke(() =>
                {
                    tbItemsTotal.Text = _itemsTotal;
                });
            }
        }

        private string _total;
        public string Total
        {
            get => _total;
            set
            {
                _total = value;

                Dispatcher.BeginInvoke(() =>
                {
                    tbTotal.Text = _total;
                });
            }
        }

        /// <summary>
        /// Starts the customer display on the second screen
        /// </summary>
        internal static void Start()
        {
            // A repeated Start does not create a second window; it only applies the current
            // settings again.
            if (Current != null)
            {
                Current.RefreshWindowLayout();
                return;
            }

            Current = new CustomerDisplayWindow();
            Current.StartDisplay();
        }

        /// <summary>
        /// Call when application is closing
        /// </summary>
        internal static void AppWillClose()
        {
            if (Current == null)
            {
                return;
            }

            // Closing also runs OnClosed, which removes the display-change handler and clears
            // Current.
            Current.Close();
            Current = null;
        }

        /// <summary>
        /// Call when theme changed
        /// </summary>
        internal static void Update()
        {
            Current?.RefreshWindowLayout();
        }

        /// <summary>
        /// Handles moving on to the second screen and setting up window
        /// </summary>
        private void RefreshWindowLayout()
        {
            var screen = GetSecondaryScreenSafe();

            if (screen != null)
            {
                Top = screen.WorkingArea.Top;
                Left = screen.WorkingArea.Left;
                Width = screen.WorkingArea.Width;
                Height = screen.WorkingArea.Height;

                //always full screen
                ResizeMode = ResizeMode.NoResize;
                WindowStyle = WindowStyle.None;
                // Maximized together with no border and no resize fills the chosen screen.
                WindowState = WindowState.Maximized;
            }

            // Top-most is applied only when more than one screen exists, so that on a single
            // monitor the display cannot cover the main window.
            Topmost = Screen.AllScreens.Length > 1 
                ? LocalCustomerDisplaySettings.TopMost 
                : false;

            //set alignment
            switch (LocalCustomerDisplaySettings.Alignment)
            {
                // Fill spans both grid columns, Left uses column 0 only, and Right uses column 1
                // only. Any other value keeps the previous placement.
                case LocalCustomerDisplayAlignment.Fill:
                    Grid.SetColumn(grdRoot, 0);
                    Grid.SetColumnSpan(grdRoot, 2);
                    break;
                case LocalCustomerDisplayAlignment.Left:
                    Grid.SetColumn(grdRoot, 0);
                    Grid.SetColumnSpan(grdRoot, 1);
                    break;
                case LocalCustomerDisplayAlignment.Right:
                    Grid.SetColumn(grdRoot, 1);
                    Grid.SetColumnSpan(grdRoot, 1);
                    break;
            }

            // Overrides the size set above. Example: a working width of 1920 gives 1920 × 0.374 =
            // 718.08. The state is set to Normal because a maximized window would ignore the
            // narrower Width.
            if (LocalCustomerDisplaySettings.Ratio == LocalCustomerDisplayRatio.ThreeToEight)
            {
                Top = screen.WorkingArea.Top;
                Left = screen.WorkingArea.Left;
                Width = screen.WorkingArea.Width * 0.374;// this aspect ratio is 8 inches out of 21.37 inches
                Height = screen.WorkingArea.Height;

                //always full screen
                ResizeMode = ResizeMode.NoResize;
                WindowStyle = WindowStyle.None;
                WindowState = WindowState.Normal;
            }

            // The main window is shown in both branches. The customer window is hidden only when a
            // single screen is present.
            if (Screen.AllScreens.Length == 1)
            {
                Visibility = Visibility.Hidden;

                MainWindow.Current?.Show();
            }
            else
            {
                Visibility = Visibility.Visible;

                MainWindow.Current?.Show();
            }

            //update settings
            txtCompleteMessage.Text = LocalCustomerDisplaySettings.SaleCompleteMessage;
            // The message line is hidden when the setting is null or empty.
            txtCompleteMessage.SetVisibility(!string.IsNullOrEmpty(LocalCustomerDisplaySettings.SaleCompleteMessage));

            _logger.Info($"Customer Display Window Layout Refreshed, TopMost: {Topmost}, X {Left}, Y {Top}, W {Width}, H {Height}");
        }

        /// <summary>
        /// Will attempt to get a second screen if there is one, otherwise will return the primary which is used for testing
        /// </summary>
        /// <returns></returns>
        public static System.Windows.Forms.Screen GetSecondaryScreenSafe()
        {
            // Returns the first non-primary screen in AllScreens order, so with three monitors the
            // choice follows that enumeration order.
            foreach (var screen in Screen.AllScreens.Where(screen => screen != Screen.PrimaryScreen))
            {
                return screen;
            }

            return Screen.PrimaryScreen;
        }
         
        internal void AddItem(CustomerDisplayItemViewModel item)
        {
            Dispatcher.BeginInvoke(() =>
            {
                _items.Add(item);
            });
        }

        /// <summary>
        /// Replaces the whole list. The passed list is read when the queued callback runs, not when
        /// this method is called.
        /// </summary>
        internal void ShowItems(List<CustomerDisplayItemViewModel> items)
        {
            Dispatcher.BeginInvoke(() =>
            {
                _items.Clear();

                foreach (var item in items)
                {
                    _items.Add(item);
                }
            });
        }

        internal void RemoveItem(CustomerDisplayItemViewModel item)
        {
            Dispatcher.BeginInvoke(() =>
            {
                // Removing an item that is not in the list does nothing.
                if (_items.Contains(item))
                {
                    _items.Remove(item);
                }
            });
        }

        /// <summary>
        /// Shows the window, lays it out and starts listening for display setting changes
        /// </summary>
        private void StartDisplay()
        {
            Show();
            RefreshWindowLayout();

            // Records the screen count after the first layout, as the baseline for
            // SystemEvents_DisplaySettingsChanged.
            _lastScreenCount = Screen.AllScreens.Length;
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += SystemEvents_DisplaySettingsChanged;
        }

        protected override void OnClosed(EventArgs e)
        {
            // SystemEvents is static, so without this removal the handler would keep the closed
            // window referenced and keep receiving events.
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged -= SystemEvents_DisplaySettingsChanged;
            Current = null;

            base.OnClosed(e);
        }

        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            // DisplaySettingsChanged also fires for resolution or arrangement changes, and those
            // do not trigger a new layout here.
            if (_lastScreenCount == Screen.AllScreens.Length)
            {
                return;
            }

            _logger.Info($"Screen count change detected, old {_lastScreenCount}, new {Screen.AllScreens.Length}");

            RefreshWindowLayout();

            // The count is saved after the layout runs, which is why the next event compares
            // against this new count.
            _lastScreenCount = Screen.AllScreens.Length;

            //the taskbar clears on setting window, added for testing
            if (_lastScreenCount == 1)
            {
                MainWindow.Current.Show();
            }
        }

        public void ShowSaleComplete(string[] items, string[] payments, decimal total)
        {
            Dispatcher.BeginInvoke(() =>
            {
                // The item and payment lines come in as preformatted strings. Only the total is
                // formatted here, through Finance.Format.
                icSaleCompleteItems.ItemsSource = items;

                icSaleCompletePayments.ItemsSource = payments;

                this.txtSaleCompleteTotal.Text = Finance.Format(total);

                saleCompleteRoot.SetVisibility(true);
            });
        }

        public void ClearSaleComplete()
        {
            Dispatcher.BeginInvoke(() =>
            {
                saleCompleteRoot.SetVisibility(false);
            });
        }

        /// <summary>
        /// Shows a QR code on the customer display, with an optional message above it.
        /// </summary>
        /// <param name="data">The raw QR payload string to encode.</param>
        /// <param name="message">Optional label displayed above the QR code.</param>
        public void HandleShowQr(string data, string message)
        {
            Dispatcher.BeginInvoke(() =>
            {
                // The message label is set before the QR is encoded, but if encoding fails the
                // whole qrRoot panel is hidden, so the label is not seen either.
                if (string.IsNullOrEmpty(message))
                {
                    txtQrMessage.SetVisibility(false);
                }
                else
                {
                    txtQrMessage.SetVisibility(true);
                    txtQrMessage.Text = message;
                }

                // On any encoding or conversion failure the image is cleared and the panel is hidden.
                try
                {
                    QRCodeGenerator qrGenerator = new QRCodeGenerator();
                    // ECC level Q sets the error-correction level, and GetGraphic(20) draws each
                    // QR module as 20 pixels.
                    QRCodeData qrCodeData = qrGenerator.CreateQrCode(data, QRCodeGenerator.ECCLevel.Q);
                    QRCode qrCode = new QRCode(qrCodeData);

                    Bitmap qrCodeImage = qrCode.GetGraphic(20);

                    imgQr.Source = Views.QrView.BitmapToImageSource(qrCodeImage);
                }
                catch
                {
                    // Clearing the image as well as hiding the panel means an earlier QR cannot
                    // show again when the panel is next made visible.
                    imgQr.Source = null;
                    qrRoot.SetVisibility(false);
                    return;
                }

                qrRoot.SetVisibility(true);
            });
        }

        /// <summary>
        /// Displays the change and paid figures in the customer display change panel.
        /// </summary>
        /// <param name="change">The change amount returned to the customer.</param>
        /// <param name="paid">The amount paid by the customer.</param>
        public void ShowChange(decimal change, decimal paid)
        {
            Dispatcher.BeginInvoke(() =>
            {
                txtChange.Text = Finance.Format(change);
                txtCashPaid.Text = Finance.Format(paid);

                // The panel stays visible until ClearChange is called.
                changeRoot.SetVisibility(true);
            });
        }

        /// <summary>
        /// Hides the QR code panel on the customer display.
        /// </summary>
        public void ClearQr()
        {
            Dispatcher.BeginInvoke(() =>
            {
                qrRoot.SetVisibility(false);
            });
        }

        /// <summary>
        /// Hides the change/paid panel on the customer display.
        /// </summary>
        public void ClearChange()
        {
            Dispatcher.BeginInvoke(() =>
            {
                changeRoot.SetVisibility(false);
            });
        }
    }
}
