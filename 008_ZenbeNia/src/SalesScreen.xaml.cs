/*
 * Runs the point-of-sale screen: it holds the sale being built or recalled (table, customer,
 * notes, guests, dining choice and change flags) and turns every button, scanner and
 * background-service event into changes to that state. The constructor loads icons and brushes,
 * then subscribes to child controls and to static sync, printer and connection services. Handlers
 * that can be called off the UI thread re-post themselves through the Dispatcher. Most edits set
 * SaleHasChanges and then call DoButtonLogic, which rebuilds the buttons from that state. Parking
 * and paying both go through GenerateSale, then printing or completion, then NewSale; Show must
 * run before use and Close undoes its hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using ZenbeNia.Api;
using ZenbeNia.Api.Types;
using ZenbeNia.BackgroundSync;
using ZenbeNia.Eftpos;
using ZenbeNia.Hardware.BarcodeScanner;
using ZenbeNia.Hardware.Scales;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Ecommerce;
using ZenbeNia.Legacy.BusinessLogic.Products;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.Legacy.BusinessLogic.Staff;
using ZenbeNia.Legacy.BusinessLogic.TakeAway;
using ZenbeNia.Legacy.BusinessLogic.Tables;
using ZenbeNia.Master.Tables;
using ZenbeNia.Properties;
using ZenbeNia.Public.Model;
using ZenbeNia.Service;
using ZenbeNia.TokenPrinting;
using ZenbeNia.ViewModels;
using ZenbeNia.Pages;
using ZenbeNia.Controls.SalesList;
using Settings = ZenbeNia.Properties.Settings;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for SalesScreen.xaml
    /// </summary>
    public partial class SalesScreen : UserControl
    {
        /// <summary>
        /// Backing field for NotesCanAdd; SetRecalledSale sets it false for completed sales, and
        /// the note dialogs then open read-only.
        /// </summary>
        private bool _notesCanAdd;
        /// <summary>
        /// Backing field for RecallTable; null whenever the current sale is not attached to a
        /// hospitality table.
        /// </summary>
        private Table _recallTable;
        /// <summary>
        /// The icon geometries are loaded once in the constructor and swapped onto buttons by
        /// DoButtonLogic, UpdateNotesIcon and SetCustomer, so they are never looked up again while
        /// the screen runs.
        /// </summary>
        private System.Windows.Media.StreamGeometry _deleteIcon;
        private System.Windows.Media.StreamGeometry _forwardThinIcon;
        private System.Windows.Media.StreamGeometry _parkIcon;
        private System.Windows.Media.StreamGeometry _recallIcon;
        private System.Windows.Media.StreamGeometry _noteIcon;
        private System.Windows.Media.StreamGeometry _noteAddIcon;
        private System.Windows.Media.StreamGeometry _personIcon;
        private System.Windows.Media.StreamGeometry _personAddIcon;
        /// <summary>
        /// Style given to each button that LoadEftposAdminControls generates inside the Eftpos
        /// admin popup.
        /// </summary>
        private Style _popupButtonStyle;
        /// <summary>
        /// Background passed to ShowKeyboard when the product code input is pressed.
        /// </summary>
        private SolidColorBrush _dialogBackground;
        /// <summary>
        /// The green brush colours the sale buttons while the payment dialog is open; red, orange
        /// and the empty brush colour the take-away badge in UpdateTakeAwayCount.
        /// </summary>
        private SolidColorBrush _greenBrush;
        private SolidColorBrush _redBrush;
        private SolidColorBrush _orangeBrush;
        private SolidColorBrush _noBrush;
        /// <summary>
        /// The two storyboards come from the control's own XAML resources; before each run a
        /// keyframe in Children[3] is set to the current ActualWidth.
        /// </summary>
        private System.Windows.Media.Animation.Storyboard _showPaymentDialogStoryboard;
        private System.Windows.Media.Animation.Storyboard _closePaymentDialogStoryboard;
        /// <summary>
        /// Column widths saved when the payment dialog first opens and restored by
        /// ClosePaymentDialog, because the show animation's Completed handler overwrites both
        /// columns.
        /// </summary>
        private GridLength _oldSalesButtonsColumnWidth;
        private GridLength _oldSalesListColumnWidth;
        /// <summary>
        /// Guard so the scales ValueUpdated handler is attached only once, even though
        /// FinishShowOpenRegister runs again after every register open.
        /// </summary>
        private bool _subscribedUpdateWeightTextBlock;
        /// <summary>
        /// Backing field for AccessKey; an empty value is treated as offline or not signed in (see
        /// UpdateWorkingOffline, Signout and ConnectionInfo_StatusChanged).
        /// </summary>
        private string _accessKey;
        /// <summary>
        /// Backing field for StaffId; null is the no-staff login, for which HasAdminPermissions
        /// returns true and going back from the open-register dialog opens the dashboard.
        /// </summary>
        private int? _staffId;
        public string LoginQuickCode;
        public LoginWindow.LoginDetails LoginDetails;
        /// <summary>
        /// Backing field for Guests; null shows as zero guests on the button.
        /// </summary>
        private byte? _guests;
        /// <summary>
        /// Raised only while ProcessEveryXthFree writes its results back, so the ItemsChanged
        /// events those writes raise do not start another pass.
        /// </summary>
        private bool _processingEveryXthFree;
        /// <summary>
        /// Cache of the customer's sold-product summary, filled lazily by
        /// LoadCustomerProductSoldSummary and cleared by SetCustomer whenever the customer changes.
        /// </summary>
        private ZenbeNia.Public.Model.Sales.CustomerProductSoldSummaryItem[] _customerProductSoldSummary;
        /// <summary>
        /// Username and password held by LoginOnceOnline until a connection exists; cleared once a
        /// login returns an access key.
        /// </summary>
        private string _cacheUsername;
        private string _cachePassword;
        /// <summary>
        /// Set by Signout when a staff member signs out without an access key; the deferred login
        /// then calls LogOutOnLogin instead of showing the screen.
        /// </summary>
        private bool _logOutOnLogin;
        /// <summary>
        /// Static, so it is shared by every SalesScreen instance and point info is posted at most
        /// once per process.
        /// </summary>
        private static bool _hasPostedPointInfo;
        /// <summary>
        /// Quick code held by the quick-code LoginOnceOnline overload until a connection exists.
        /// </summary>
        private string _cacheQuickCode;
        private string _notes;
        /// <summary>
        /// Watches active take-aways; its CountChanged event drives the take-away badge, and Start,
        /// Stop and Check are called from the sale flows.
        /// </summary>
        private ZenbeNia.Controls.SalesScreen.TakeAway.TakeAwayChecker _takeAwayChecker;
        /// <summary>
        /// Backing field for SelectedDiningChoice; null means no dining choice has been made.
        /// </summary>
        private DiningChoice? _diningChoice;

        /// <summary>
        /// Application resources are read before InitializeComponent and each cast is checked, so a
        /// missing or wrongly typed key throws here at construction instead of failing later with a
        /// null.
        /// </summary>
        public SalesScreen()
        {
            _forwardThinIcon = VisualHelpers.GetIcon("ForwardThin");
            _deleteIcon = VisualHelpers.GetIcon("Delete");
            _parkIcon = VisualHelpers.GetIcon("Park");
            _recallIcon = VisualHelpers.GetIcon("Recall");
            _noteIcon = VisualHelpers.GetIcon("Note");
            _noteAddIcon = VisualHelpers.GetIcon("NoteAdd");
            _personIcon = VisualHelpers.GetIcon("Person");
            _personAddIcon = VisualHelpers.GetIcon("PersonAdd");
            _dialogBackground = Application.Current.Resources["DialogBackground"] as SolidColorBrush ?? throw new NullReferenceException();
            _popupButtonStyle = Application.Current.Resources["PopupButton"] as Style ?? throw new NullReferenceException();
            _greenBrush = Application.Current.Resources["ActionButtonGreen"] as SolidColorBrush ?? throw new NullReferenceException();
            _redBrush = Application.Current.Resources["ActionButtonRed"] as SolidColorBrush ?? throw new NullReferenceException();
            _orangeBrush = Application.Current.Resources["ActionButtonOrange"] as SolidColorBrush ?? throw new NullReferenceException();
            _noBrush = Application.Current.Resources["NoBrush"] as SolidColorBrush ?? throw new NullReferenceException();
            // Must run before the storyboards are read from Resources and before any named child
            // control is used, since both come from this control's XAML.
            InitializeComponent();
            _showPaymentDialogStoryboard = Resources["PaymentStorboard"] as System.Windows.Media.Animation.Storyboard ?? throw new NullReferenceException();
            _closePaymentDialogStoryboard = Resources["PaymentStorboardUndo"] as System.Windows.Media.Animation.Storyboard ?? throw new NullReferenceException();
            // The Completed handlers finish the column layout change after the payment dialog
            // slides in or out.
            _showPaymentDialogStoryboard.Completed += _showPaymentDialogStoryboard_Completed;
            _closePaymentDialogStoryboard.Completed += _closePaymentDialogStoryboard_Completed;
            salesList.ItemsChanged += salesList_ItemsChanged;
            paymentList.DisplayDiscountDialog += PaymentList_DisplayDiscountDialog;
            codeKeyboard.DraggedDown += codeKeyboard_DraggedDown;
            productCodeInput.ProductAdded += productCodeInput_ProductAdded;
            productCodeInput.SaleItemAdded += ProductCodeInput_SaleItemAdded;
            productCodeInput.EnterPresed += productCodeInput_EnterPresed;
            productCodeInput.SearchResults += ProductCodeInput_SearchResults;
            productCodeInput.CodeNotFound += productCodeInput_CodeNotFound;
            productCodeInput.PreviewMouseDown += productCodeInput_MouseDown;
            productCodeInput.CodeEnter += productCodeInput_CodeEnter;
            productCodeInput.CancelSearch += ProductCodeInput_Cancel;
            // The sales-list row events are declared on the SalesListItem type, so one
            // subscription covers every row, and each handler gets the row back from sender.
            CustomGridControl.Clicked += CustomGridControl_Clicked;
            codeSearchResults.ItemClicked += SearchResults_ItemClicked;
            codeSearchResults.ItemInfoClicked += SearchResults_ItemInfoClicked;
            salesButtons.CategoryVisibilityChanged += (sender, args) => { DoLayoutForSalesButtons(); };
            SalesListItem.PriceClicked += SalesListItem_PriceClicked;
            SalesListItem.QuantityClicked += SalesListItem_QuantityClicked;
            SalesListItem.DiscountClicked += SalesListItem_DiscountClicked;
            SalesListItem.NoteClicked += SalesListItem_NoteClicked;
            SalesListItem.DeleteClicked += SalesListItem_DeleteClicked;
            SalesListItem.OptionsClicked += SalesListItem_OptionsClicked;
            // These static services can raise events from background threads; the handlers either
            // check Dispatcher.CheckAccess or are wrapped in Dispatcher.BeginInvoke, as below.
            ConnectionInfo.StatusChanged += ConnectionInfo_StatusChanged;
            VisualHelpers.DialogShown += VisualHelpers_DialogShown;
            BackgroundSaleSync.QueueItemsChangted += SaleSubmitter_QueueItemsChangted;
            BusinessProfile.ProfileLoaded += BusinessProfile_ProfileLoaded;
            ProductSync.Success += () =>
            {
                Dispatcher.BeginInvoke((Action)DisplayProducts);
            };
            ProductSync.ApiException += (e) =>
            {
                ExceptionHandler.Handle(e);
            };
            ProductSync.Exception += (e) =>
            {
                ExceptionHandler.Handle("Product load error", e);
            };
            BackgroundSaleSync.InvalidAccessKey += (e) =>
            {
                ExceptionHandler.Handle(e);
            };
            // Routed through MainWindow.SalesScreen, whose NotifyUserSessionInvalid re-posts
            // itself onto the UI thread.
            QueuedApiClient.AuthFailed += () =>
            {
                MainWindow.SalesScreen.NotifyUserSessionInvalid();
            };
            TableCheckSync.IdsChanged += UpdateTableCheckCount;
            PricingManager.TierChange += UpdateProductButtonsPrice;
            // The payment list gets the to-pay label and the sales list so it can work out totals,
            // discounts and the remaining amount from the items.
            paymentList.ToPayLabel = ToPayLabel;
            paymentList.SetSalesList(salesList);
            // Both setters call UpdateNotesIcon, so these lines also give NotesButton its first
            // icon and text.
            Notes = string.Empty;
            NotesCanAdd = true;
            codeKeyboard.EnterKey = true;
            QueuedApiClient.QueueChanged += (s, e) =>
            {
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(DoSaleQueueButtonLogic));
            };
            PrinterMonitor.Update += () =>
            {
                Dispatcher.BeginInvoke((Action)UpdatePrinterStatus);
            };
            EcommerceOrderSync.SyncComplete += UpdateEcommerceButton;
            EcommerceOrderSync.OnlineChanged += UpdateEcommerceButton;
            // Loads saved state for this screen after all handlers are attached; Save is called
            // from NewSale, before the payment dialog opens, after payments change and in Close.
            SalesScreenState.Load(this);
            // The checker is given this Dispatcher, and the badge is set once now so it is correct
            // before Start is first called from Show or UpdateProfile.
            _takeAwayChecker = new ZenbeNia.Controls.SalesScreen.TakeAway.TakeAwayChecker(Dispatcher);
            _takeAwayChecker.CountChanged += (s, e) =>
            {
                UpdateTakeAwayCount();
            };
            UpdateTakeAwayCount();
        }

        /// <summary>
        /// Colour priority is Danger, then Warning, then Active; for example Danger 1 with Active 3
        /// gives a red badge, the warning icon and the text "3". With no active take-aways the
        /// count is hidden but the text is still set.
        /// </summary>
        void UpdateTakeAwayCount()
        {
            TakeAwayCheckWarning.Visibility = Visibility.Collapsed;
            TakeAwayCheckCount.Visibility = Visibility.Visible;
            if (_takeAwayChecker.Count.Danger > 0)
            {
                TakeAwayCheckBackground.Background = _redBrush;
                TakeAwayCheckWarning.Visibility = Visibility.Visible;
            }
            else if (_takeAwayChecker.Count.Warning > 0)
            {
                TakeAwayCheckBackground.Background = _orangeBrush;
            }
            else if (_takeAwayChecker.Count.Active > 0)
            {
                TakeAwayCheckBackground.Background = _noBrush;
            }
            else
            {
                TakeAwayCheckBackground.Background = _noBrush;
                TakeAwayCheckCount.Visibility = Visibility.Collapsed;
            }

            TakeAwayCheckCount.Text = _takeAwayChecker.Count.Active.ToString();
        }

        /// <summary>
        /// Called on PricingManager.TierChange; both product grids are refreshed because either one
        /// may be the visible grid.
        /// </summary>
        void UpdateProductButtonsPrice()
        {
            CustomGridControl.UpdatePricing();
            salesButtons.UpdatePricing();
        }

        /// <summary>
        /// A completed recalled sale cannot take new items, so the user is asked to start a new
        /// sale, and the item is passed to ParkSale as its done callback.
        /// </summary>
        void ProductCodeInput_SaleItemAdded(SaleItem item)
        {
            if (RecallSale != null && RecallSale.Completed)
            {
                ConfirmMessageBox.ShowAsync("Sale already completed", "Would you like to start a new sale?", "Start New Sale", () =>
                {
                    ParkSale(() =>
                    {
                        AddSaleItemToSalesList(item);
                    });
                });
            }
            else
            {
                AddSaleItemToSalesList(item);
            }
        }

        void CustomGridControl_Clicked(Product obj)
        {
            AddProductToSale(obj);
        }

        /// <summary>
        /// Re-posts itself when called from the sync thread, since it changes UI elements.
        /// </summary>
        void UpdateTableCheckCount()
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke((Action)UpdateTableCheckCount);
                return;
            }

            try
            {
                // ToList makes a separate list, so removing the recalled table below never changes
                // TableCheckSync's own collection.
                var ids = TableCheckSync.Ids?.ToList();
                if (ids == null)
                {
                    TableCheckPopup.Visibility = VisualHelpers.BoolToVisible(false);
                    return;
                }

                // The table already open on this screen is not counted; for example Ids [4, 7]
                // with table 7 recalled gives a count of 1. Any exception in this block leaves the
                // badge as it was.
                if (RecallTable != null)
                {
                    ids.Remove(RecallTable.ID);
                }

                TableCheckPopup.Visibility = VisualHelpers.BoolToVisible(ids.Count > 0);
                TableCheckCount.Text = string.Format("{0}", ids.Count);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on every sync completion and online change, so it may be called from another thread
        /// and re-posts itself.
        /// </summary>
        private void UpdateEcommerceButton()
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke((Action)UpdateEcommerceButton);
                return;
            }

            if (!EcommerceOrderSyncTimer.IsEnabled)
            {
                EcommerceButton.Visibility = Visibility.Collapsed;
                EcommerceNewOrdersContainer.Visibility = Visibility.Collapsed;
                return;
            }

            EcommerceButton.Visibility = Visibility.Visible;
            // Pluralised by count: 1 gives "1 NEW ORDER", 3 gives "3 NEW ORDERS"; the container is
            // shown only when HasNewOrders is true.
            EcommerceNewOrdersText.Text = string.Format("{0} NEW ORDER", EcommerceOrderSync.NewOrderCount) + (EcommerceOrderSync.NewOrderCount > 1 ? "S" : "");
            EcommerceNewOrdersContainer.Visibility = VisualHelpers.BoolToVisible(EcommerceOrderSync.HasNewOrders);
            EcommerceOfflineIndication.Visibility = VisualHelpers.BoolToVisible(!EcommerceOrderSync.IsOnline);
        }

        /// <summary>
        /// Called from the scales' ValueUpdated event, which may fire off the UI thread.
        /// </summary>
        void UpdateWeightTextBlock()
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke((Action)UpdateWeightTextBlock);
                return;
            }

            if (ScalesManager.IsConfigured)
            {
                WeightTextBlock.Visibility = Visibility.Visible;

                var value = ScalesManager.Current.Value;
                // The checks run in this order: a stable reading shows the weight; an underweight
                // reading that is not zero still shows its number; only a zero underweight reading
                // shows the under-weight text.
                if (value.Stable)
                {
                    WeightTextBlock.Text = ScalesManager.Current.Value.Value.ToString("0.000 kg");
                }
                else if (value.Underweight && value.Value != 0m)
                {
                    WeightTextBlock.Text = ScalesManager.Current.Value.Value.ToString("0.000 kg");
                }
                else if (value.Underweight)
                {
                    WeightTextBlock.Text = "Scale Under Weight";
                }
                else if (value.Overweight)
                {
                    WeightTextBlock.Text = "Scale Over Weight";
                }
                else
                {
                    // The '?' is a literal in the .NET custom format, so an unstable 1.25 shows as
                    // "1.250? kg".
                    WeightTextBlock.Text = ScalesManager.Current.Value.Value.ToString("0.000? kg");
                }
            }
            else
            {
                WeightTextBlock.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// With no receipt printer configured, the button is shown with a setup prompt whatever the
        /// queue count.
        /// </summary>
        private void UpdatePrinterStatus()
        {
            PrinterQueueText.Text = PrinterMonitor.TotalCount.ToString() + " Queued";

            if (string.IsNullOrEmpty(LocalSettings.Values.ModernReceiptEngineSettings.PrinterName))
            {
                PrinterQueueButton.Visibility = Visibility.Visible;
                PrinterQueueText.Text = "No Printer Set Up";
                return;
            }

            // An empty queue hides the button at once, but a non-empty one is checked again after
            // five seconds, so the button only appears if items are still waiting; the timer stops
            // itself after its one tick.
            if (PrinterMonitor.TotalCount == 0)
            {
                PrinterQueueButton.Visibility = Visibility.Collapsed;
            }
            else
            {
                var t = new System.Windows.Threading.DispatcherTimer(System.Windows.Threading.DispatcherPriority.Normal, Dispatcher);
                t.Tick += (s, e) =>
                {
                    t.Stop();
                    PrinterQueueButton.Visibility = VisualHelpers.BoolToVisible(PrinterMonitor.TotalCount > 0);
                    PrinterQueueText.Text = PrinterMonitor.TotalCount.ToString() + " Queued";
                };
                t.Interval = TimeSpan.FromSeconds(5);
                t.Start();
            }
        }

        /// <summary>
        /// The permission check runs first; the confirm box then shows the cutoff birthday, today
        /// minus 18 years, and calls success only for "Pass ID Check", while the fail button gets a
        /// null action.
        /// </summary>
        internal void ShowIdVerification(Action success)
        {
            permissionsDialog.ShowAsync(LocalSettings.Values.GetRequiredPermission(ZenbeNia.Legacy.BusinessLogic.Settings.PermissionsFlags.IdRequired), () =>
            {
                ConfirmMessageBox.ShowAsync("ID Verification", "Customer must be 18+" + System.Environment.NewLine + System.Environment.NewLine + "Birthday must be on or before " + DateTime.Now.AddYears(-18).ToShortDateString(), "Pass ID Check", success, null, "Failed ID Check");
            });
        }

        /// <summary>
        /// Re-posts itself, since QueuedApiClient.AuthFailed fires from the API client.
        /// </summary>
        internal void NotifyUserSessionInvalid()
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke((Action)NotifyUserSessionInvalid);
                return;
            }
            // An empty key means the session was already ended, so repeated auth failures do
            // nothing.
            if (string.IsNullOrEmpty(AccessKey))
            {
                return;
            }
            ActiveSessions.Finish(MainWindow.SalesScreen.AccessKey);
            // Clearing the key goes through the AccessKey setter, which resets API auth, the sale
            // submitter and the offline banner.
            AccessKey = string.Empty;
            // When the screen is hidden the session is still ended, but no prompt is shown.
            if (!IsVisible)
            {
                return;
            }
            ErrorMessageBox.ShowAsync("Session Expired", "Your ZenbeNia session has expired. Please sign in again.", () =>
            {
                this.Visibility = System.Windows.Visibility.Collapsed;
                MainWindow.ShowLoginScreen();
            });
        }

        /// <summary>
        /// Each assignment pushes the key and the current StaffId to NewApi.Auth and
        /// BackgroundSaleSync, then refreshes the offline banner.
        /// </summary>
        public string AccessKey
        {
            get
            {
                return _accessKey;
            }
            set
            {
                _accessKey = value;
                NewApi.Auth.SetAuth(AccessKey, StaffId, ZenbeNia.Api.Settings.AccountID);
                BackgroundSaleSync.SetSubmitDetails(AccessKey, StaffId);
                UpdateWorkingOffline();
            }
        }

        /// <summary>
        /// Pushes auth like AccessKey does; Show sets AccessKey first, so for a moment auth carries
        /// the new key with the previous staff id until this setter runs.
        /// </summary>
        public int? StaffId
        {
            get
            {
                return _staffId;
            }
            set
            {
                _staffId = value;
                NewApi.Auth.SetAuth(AccessKey, StaffId, ZenbeNia.Api.Settings.AccountID);
                BackgroundSaleSync.SetSubmitDetails(AccessKey, StaffId);
                UpdateWorkingOffline();
                if (_staffId.HasValue)
                {
                    // Records the staff activity with AutoStateManager whenever a staff id is set.
                    AutoStateManager.ActionPerformed(_staffId.Value);
                }
            }
        }

        /// <summary>
        /// Runs only the first part of Show with no key, staff or name, so the screen is ready
        /// without hooking scanners, restarting sync or opening the register.
        /// </summary>
        internal void Create()
        {
            Show(string.Empty, null, string.Empty, false);
        }

        /// <summary>
        /// The steps before actuallyShow always run; the cached-login handlers call Show with false
        /// to refresh credentials and buttons without reopening the register dialog.
        /// </summary>
        public void Show(string accessKey, int? staffId, string fullName, bool actuallyShow = true)
        {
            ShowStaffDetails(fullName, staffId);
            AccessKey = accessKey;
            StaffId = staffId;
            _logOutOnLogin = false;
            tableRecall.Visibility = Visibility.Collapsed;
            DoButtonLogic();
            DoSaleQueueButtonLogic();
            DisplayProducts();
            EcommerceOrderSyncTimer.SyncAsync();
            UpdateEcommerceButton();

            btnTables.Visibility = VisualHelpers.HospitalityVisibilty;
            if (!actuallyShow)
            {
                return;
            }
            // Scanner handlers are pushed here and popped in Close, so each full Show must be
            // paired with one Close.
            BackgroundSyncManager.RestartSync();
            HidBarcodeScannerManager.Instance.PushBarcodeReader(productCodeInput.HandleCodeInput);
            HidBarcodeScannerManager.Instance.PushCardReader(CardReader_Scanned);
            codeSearchResults.Visibility = Visibility.Collapsed;
            UpdateTableCheckCount();
            UpdateWorkingOffline();
            _takeAwayChecker.Start();
            ShowOpenRegister();
        }

        /// <summary>
        /// The last argument is true when a staff member is signed in; the dialog continues to
        /// FinishShowOpenRegister, goes back through ShowOpenRegisterGoBack, or signs out.
        /// </summary>
        private void ShowOpenRegister()
        {
            OpenRegisterDialog.ShowOpenRegisterAsync(StaffId, StaffNameText.Text, FinishShowOpenRegister, ShowOpenRegisterGoBack, SignOut, StaffId != null);
        }

        /// <summary>
        /// Without a staff id, going back leaves for the dashboard; with one it switches user,
        /// which closes this screen and shows login.
        /// </summary>
        private void ShowOpenRegisterGoBack()
        {
            if (StaffId == null)
            {
                DashboardButton_Click(null, null);
            }
            else
            {
                SwitchUserButton_Click(null, null);
            }
        }

        /// <summary>
        /// Runs after the register is opened, and again when CloseRegisterButton_Click reopens it.
        /// </summary>
        private void FinishShowOpenRegister()
        {
            UpdateProfile();
            PrinterMonitor.Start(LocalSettings.Values.ModernReceiptEngineSettings.PrinterName, Settings.Default.KitchenPrinterName, Settings.Default.KitchenPrinterAuxillaryName);
            UpdatePrinterStatus();
            UpdateWeightTextBlock();
            // Subscribes only once per screen instance; later runs just refresh the text.
            if (ScalesManager.IsConfigured && !_subscribedUpdateWeightTextBlock)
            {
                _subscribedUpdateWeightTextBlock = true;
                ScalesManager.Current.ValueUpdated += (s, e) => UpdateWeightTextBlock();
            }
            PostPointInfo();
            // The clock is shown only when the cursor is hidden.
            clock.Visibility = Settings.Default.HideCursor ? Visibility.Visible : Visibility.Collapsed;
            btnEftposAdmin.Visibility = Visibility.Collapsed;

            btnWithdrawCash.Visibility = CashDrawerBalance.HasStartingBalance ? Visibility.Visible : Visibility.Collapsed;

            // Loads the profile with the access keys of every active session;
            // BusinessProfile_ProfileLoaded then runs UpdateProfile again when it finishes.
            BusinessProfile.LoadAsync(LocalSettings.Values.ProfileAccessKey, ActiveSessions.Sessions.Select(s => s.AccessKey).ToArray(), MachineId.Get());

            LoadEftposAdminControls();

            // When the Eftpos provider asks for its last transaction to be checked, the Eftpos pay
            // flow starts straight away; it returns early if the sale has no items.
            if (EftposProvider.CheckLastTransactionResult)
            {
                btnPayEftpos_Click(null, null);
            }
        }

        /// <summary>
        /// Needs an access key, and the static flag is set before the call is queued, so point info
        /// is posted at most once per process even if the queued call later fails.
        /// </summary>
        private void PostPointInfo()
        {
            if (string.IsNullOrEmpty(AccessKey))
            {
                return;
            }
            if (_hasPostedPointInfo)
            {
                return;
            }
            _hasPostedPointInfo = true;

            QueuedApiClientActions.PointInfo(MachineId.GetPointInfo());
        }

        /// <summary>
        /// With no provider or no admin functions the button stays collapsed, as
        /// FinishShowOpenRegister left it.
        /// </summary>
        private void LoadEftposAdminControls()
        {
            if (!EftposProvider.IsAvailable || (EftposProvider.AdminFunctions?.Length ?? 0) == 0)
            {
                return;
            }

            btnEftposAdmin.Visibility = Visibility.Visible;
            btnEftposAdmin.Icon = System.Windows.Media.Geometry.Parse(EftposProvider.AdminFunctionsLogo);
            btnEftposAdmin.Text = EftposProvider.Name;

            // The popup's buttons are rebuilt on every call, so repeated register opens do not add
            // duplicates.
            puEftposAdminControls.Children.Clear();

            foreach (var b in EftposProvider.AdminFunctions)
            {
                var button = new Button
                {
                    Content = b.Label,
                    Style = _popupButtonStyle,
                    Tag = "",
                    Margin = new Thickness(0, 0, 0, 6)
                };
                // Each button closes the popup before running its provider action.
                button.Click += (s, e) =>
                {
                    puEftposAdmin.IsOpen = false;
                    b.Action();
                };
                puEftposAdminControls.Children.Add(button);
            }
        }

        /// <summary>
        /// The picture is hidden when there is no matching staff member, no picture, or only the
        /// bare uploads path; an exception from the staff lookup also hides it.
        /// </summary>
        private void ShowStaffDetails(string fullName, int? staffId)
        {
            StaffNameText.Text = fullName;

            try
            {
                var staffMember = BusinessProfile.GetStaff().FirstOrDefault(s => s.ID == staffId);
                if (staffMember == null || string.IsNullOrEmpty(staffMember.Picture) || staffMember.Picture == "/images/uploads/")
                {
                    staffPicture.Visibility = Visibility.Collapsed;
                }
                else
                {
                    staffPicture.ImageUrl = staffMember.Picture;
                    staffPicture.Visibility = Visibility.Visible;
                }
            }
            catch
            {
                staffPicture.Visibility = Visibility.Collapsed;
            }


        }

        /// <summary>
        /// Cancels the search first so the results list closes before the info dialog opens.
        /// </summary>
        void SearchResults_ItemInfoClicked(SearchResultViewModel obj)
        {
            productCodeInput.Cancel();
            if (obj.Product != null)
            {
                ShowProductInfo(obj.Product);
            }
            else if (obj.Customer != null)
            {
                ShowCustomerInfoDialog(obj.Customer);
            }
        }

        /// <summary>
        /// A product result adds one unit at the current tier price through AddProductToSale; a
        /// customer result opens the info dialog instead of selecting the customer.
        /// </summary>
        void SearchResults_ItemClicked(SearchResultViewModel obj)
        {
            productCodeInput.Cancel();
            if (obj.Product != null)
            {
                AddProductToSale(obj.Product);
            }
            else if (obj.Customer != null)
            {
                ShowCustomerInfoDialog(obj.Customer);
            }
        }

        /// <summary>
        /// Clears and hides the results and drops the keyboard when the search input cancels.
        /// </summary>
        void ProductCodeInput_Cancel()
        {
            codeSearchResults.ClearResults();
            codeSearchResults.Visibility = Visibility.Collapsed;
            HideKeyboard();
        }

        /// <summary>
        /// A null result set hides the results list.
        /// </summary>
        void ProductCodeInput_SearchResults(IEnumerable<SearchResultViewModel> obj)
        {
            codeSearchResults.Load(obj);
            codeSearchResults.Visibility = VisualHelpers.BoolToVisible(obj != null);
        }

        /// <summary>
        /// Re-posts itself with the same arguments when the profile loads off the UI thread; a
        /// failed load leaves the screen as it is.
        /// </summary>
        void BusinessProfile_ProfileLoaded(ApiResponseAsync response, Exception ex)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new BusinessProfile.ProfileLoadedHandler(BusinessProfile_ProfileLoaded), response, ex);
                return;
            }
            if (ex == null)
            {
                UpdateProfile();
            }
        }

        /// <summary>
        /// Reapplies everything that depends on the business profile: name, hospitality table
        /// button, buttons, products and the take-away checker.
        /// </summary>
        private void UpdateProfile()
        {
            BusinessNameText.Text = BusinessProfile.BusinessName;

            btnTables.Visibility = VisualHelpers.HospitalityVisibilty;
            DoButtonLogic();
            DisplayProducts();

            _takeAwayChecker.Start();
        }

        /// <summary>
        /// Blocked on completed sales, then gated by the change-item-price permission.
        /// </summary>
        void PaymentList_DisplayDiscountDialog(object sender, EventArgs e)
        {
            if (RecallSale != null && RecallSale.Completed)
            {
                ErrorMessageBox.ShowAsync("Sale Is Completed", "Cannot change discount on a sale which is completed.", null);
                return;
            }
            permissionsDialog.ShowAsync(Settings.Default.PermissionChangeItemPrice, () =>
            {
                changeSaleDiscount.ShowAsync(paymentList.DiscountPercent, paymentList.DiscountDollars,
                    discount =>
                    {
                        if (discount.DiscountType == ZenbeNia.Controls.SalesScreen.ChangeDiscount.ChangeDiscountType.Percent)
                        {
                            // The percentage is cast to int, so 12.5 becomes 12.
                            paymentList.SetDiscountPercent((int)discount.DiscountAmount);
                            SaleHasChanges = true;
                            DoButtonLogic();
                        }
                        else if (discount.DiscountType == ZenbeNia.Controls.SalesScreen.ChangeDiscount.ChangeDiscountType.Dollar)
                        {
                            paymentList.SetDiscountDollars(discount.DiscountAmount);
                            SaleHasChanges = true;
                            DoButtonLogic();
                        }
                        else if (discount.DiscountType == ZenbeNia.Controls.SalesScreen.ChangeDiscount.ChangeDiscountType.Remove)
                        {
                            // Remove clears both the percentage and the dollar discount.
                            paymentList.SetDiscountPercent(0);
                            paymentList.SetDiscountDollars(0);
                            SaleHasChanges = true;
                            DoButtonLogic();
                        }
                    });
            });
        }

        /// <summary>
        /// Ignored while paying; kitchen-printed items cannot change options. The product is read
        /// from the row before that check.
        /// </summary>
        void SalesListItem_OptionsClicked(object sender, EventArgs e)
        {
            if (paymentDialog.IsVisible)
            {
                return;
            }

            var listItem = sender as ZenbeNia.Controls.SalesList.SalesListItem;
            if (listItem == null)
            {
                return;
            }
            var product = (sender as ZenbeNia.Controls.SalesList.SalesListItem).SaleItem.GetProduct();

            if (listItem.SaleItem?.GetSetting(SaleItemSettings.KitchenPrinted) ?? false)
            {
                ErrorMessageBox.ShowAsync("Item Has Printed", "Options cannot be changed after item has been sent to kitchen printer.", null);
                return;
            }

            ProductTypeSelectorDialog.ShowAsync(this.ProductOptions2Selector, product, listItem, (legacyVaraints, options2Ids) =>
            {
                // The chosen variants are written through the row's view model, and totals are
                // recalculated before the buttons refresh.
                listItem.ViewModel.SetSelectedVariants(legacyVaraints, options2Ids);

                SaleHasChanges = true;
                paymentList.UpdateTotals();
                DoButtonLogic();
            });
        }

        /// <summary>
        /// Discount changes are ignored while paying and on completed sales; ChangeDiscount itself
        /// does not check the sale's state.
        /// </summary>
        void SalesListItem_DiscountClicked(object sender, EventArgs e)
        {
            if (paymentDialog.IsVisible)
            {
                return;
            }
            if (RecallSale != null && RecallSale.Completed)
            {
                return;
            }
            ChangeDiscount((sender as ZenbeNia.Controls.SalesList.SalesListItem).ViewModel);
        }

        void SalesListItem_QuantityClicked(object sender, EventArgs e)
        {
            if (paymentDialog.IsVisible)
            {
                return;
            }
            ChangeQuantity((sender as ZenbeNia.Controls.SalesList.SalesListItem).ViewModel);
        }

        void SalesListItem_PriceClicked(object sender, EventArgs e)
        {
            if (paymentDialog.IsVisible)
            {
                return;
            }
            ChangePrice((sender as ZenbeNia.Controls.SalesList.SalesListItem).ViewModel);
        }

        /// <summary>
        /// Rows can be edited only when no payment is in progress, the item resolves to a product
        /// and the recalled sale is not completed.
        /// </summary>
        public bool CanEditSaleItem(ZenbeNia.Controls.SalesList.SalesListItem item)
        {
            if (paymentDialog.IsVisible)
            {
                return false;
            }
            if (item.SaleItem?.GetProduct() == null)
            {
                return false;
            }
            if (RecallSale != null && RecallSale.Completed)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The row locks its UI updates before removal is attempted.
        /// </summary>
        void SalesListItem_DeleteClicked(object sender, EventArgs e)
        {
            if (paymentDialog.IsVisible)
            {
                return;
            }
            var listItem = sender as ZenbeNia.Controls.SalesList.SalesListItem;
            if (listItem == null)
            {
                return;
            }

            listItem.LockUiUpdate();
            RemoveFromSale(listItem.ViewModel);
        }

        /// <summary>
        /// When NotesCanAdd is false the note opens read-only and its result is ignored.
        /// </summary>
        void SalesListItem_NoteClicked(object sender, EventArgs e)
        {
            if (paymentDialog.IsVisible)
            {
                return;
            }
            var listItem = sender as ZenbeNia.Controls.SalesList.SalesListItem;
            if (listItem == null)
            {
                return;
            }
            if (!NotesCanAdd)
            {
                NoteDialog.ShowAsync(s => { }, listItem.SaleItem.Notes, true, 900, "Item Notes");
                return;
            }

            // Products with the NotDiningParent setting cannot take notes.
            if (listItem.SaleItem?.GetProduct()?.HasSetting(Product.ProductSettings.NotDiningParent) == true)
            {
                InfoMessageBox.ShowAsync("Notes not supported", "Notes cannot be added for this product.", "Ok");
                return;
            }

            // Notes on a kitchen-printed item can still change, but the user is told the kitchen
            // printout will not change with them.
            if (listItem.SaleItem?.GetSetting(SaleItemSettings.KitchenPrinted) == true)
            {
                InfoMessageBox.ShowAsync("Item Has Printed", "Notes will not be updated on the kitchen printer.", "Ok");
            }
            NoteDialog.ShowAsync(n =>
            {
                listItem.SetNotes(n);
                SaleHasChanges = true;
                DoButtonLogic();
            }, listItem.SaleItem.Notes, false, 400, "Item Notes");
        }

        /// <summary>
        /// Completed or refunded recalled sales are ignored without a message, gift vouchers are
        /// refused, and a null price from the dialog means it was cancelled.
        /// </summary>
        private void ChangePrice(SaleItemViewModel saleItem)
        {
            if (RecallSale != null)
            {
                if (RecallSale.Completed || RecallSale.Refunded)
                {
                    return;
                }
            }
            if (saleItem.GetProduct().GiftVoucher)
            {
                ErrorMessageBox.ShowAsync("Error", "You cannot change the price of gift cards.", null);
                return;
            }

            permissionsDialog.ShowAsync(Settings.Default.PermissionChangeItemPrice, () =>
            {
                changePrice.ShowAsync(saleItem,
                    price =>
                    {
                        if (price != null)
                        {
                            saleItem.SetPrice((decimal)price);
                            salesList.SaleItemQuantityChanged();
                            SaleHasChanges = true;
                            DoButtonLogic();
                        }
                    });
            });
        }

        /// <summary>
        /// Maps the dialog's discount type onto ProductDiscountType; Remove is stored as an amount
        /// discount of 0.
        /// </summary>
        private void ChangeDiscount(SaleItemViewModel saleItem)
        {
            if (saleItem.GetProduct().GiftVoucher)
            {
                ErrorMessageBox.ShowAsync("Error", "You cannot change the discount of gift cards.", null);
                return;
            }

            permissionsDialog.ShowAsync(Settings.Default.PermissionChangeItemPrice, () =>
            {
                changeDiscount.ShowAsync(saleItem.Price, saleItem.Model.DiscountType, saleItem.Model.DiscountAmount,
                    newDiscount =>
                    {
                        if (newDiscount.DiscountType == ZenbeNia.Controls.SalesScreen.ChangeDiscount.ChangeDiscountType.Dollar)
                        {
                            saleItem.SetDiscount(ProductDiscountType.Amount, newDiscount.DiscountAmount);
                        }
                        else if (newDiscount.DiscountType == ZenbeNia.Controls.SalesScreen.ChangeDiscount.ChangeDiscountType.Percent)
                        {
                            saleItem.SetDiscount(ProductDiscountType.Percent, newDiscount.DiscountAmount);
                        }
                        else if (newDiscount.DiscountType == ZenbeNia.Controls.SalesScreen.ChangeDiscount.ChangeDiscountType.Remove)
                        {
                            saleItem.SetDiscount(ProductDiscountType.Amount, 0);
                        }
                        // Refreshes totals through the same call used for quantity changes.
                        salesList.SaleItemQuantityChanged();
                        SaleHasChanges = true;
                        DoButtonLogic();
                        SaleHasChanges = true;
                    });
            });
        }

        /// <summary>
        /// Also refuses kitchen-printed items, since their quantity has already been sent to the
        /// kitchen.
        /// </summary>
        private void ChangeQuantity(SaleItemViewModel saleItem)
        {
            if (RecallSale != null)
            {
                if (RecallSale.Completed || RecallSale.Refunded)
                {
                    return;
                }
            }
            if (saleItem.GetProduct().GiftVoucher)
            {
                ErrorMessageBox.ShowAsync("Error", "You cannot change the quantity of gift cards.", null);
                return;
            }
            if (saleItem?.GetSetting(SaleItemSettings.KitchenPrinted) ?? false)
            {
                ErrorMessageBox.ShowAsync("Item Has Printed", "Quantity cannot be changed after item has been sent to kitchen printer.", null);
                return;
            }
            permissionsDialog.ShowAsync(Settings.Default.PermissionChangeItemQuantity, () =>
            {
                changeQuantity.ShowAsync(saleItem.Quantity, saleItem,
                    q =>
                    {
                        if (q != null)
                        {
                            // A null quantity means cancel; setting 0 is how RemoveFromSale
                            // deletes an item.
                            saleItem.SetQuantity((decimal)q);
                            salesList.SaleItemQuantityChanged();
                            SaleHasChanges = true;
                            DoButtonLogic();
                        }
                    });
            });
        }

        /// <summary>
        /// Re-posts onto the UI thread when the background submitter raises the event.
        /// </summary>
        void SaleSubmitter_QueueItemsChangted(object sender, EventArgs e)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke((EventHandler)SaleSubmitter_QueueItemsChangted, sender, e);
                return;
            }
            DoSaleQueueButtonLogic();
        }

        /// <summary>
        /// Adds both queues, so 2 queued API calls and 1 queued sale show as "3 Unsynced".
        /// </summary>
        private void DoSaleQueueButtonLogic()
        {
            var quequeCount = QueuedApiClient.QueueCount + BackgroundSaleSync.QuequeCount;
            tbUncompletedCount.Text = quequeCount.ToString() + " Unsynced";

            // A zero count hides the button at once; a non-zero count is read again after two
            // seconds, so the button only appears if items are still waiting.
            if (quequeCount == 0)
            {
                btnUncompletedSales.Visibility = Visibility.Collapsed;
            }
            else
            {
                var t = new System.Windows.Threading.DispatcherTimer(System.Windows.Threading.DispatcherPriority.Normal, Dispatcher);
                t.Tick += (s, e) =>
                {
                    var count = QueuedApiClient.QueueCount + BackgroundSaleSync.QuequeCount;
                    t.Stop();
                    btnUncompletedSales.Visibility = VisualHelpers.BoolToVisible(count > 0);
                    tbUncompletedCount.Text = count.ToString() + " Unsynced";
                };
                t.Interval = TimeSpan.FromSeconds(2);
                t.Start();
            }
        }

        void VisualHelpers_DialogShown(object sender, EventArgs e)
        {
            CloseAllPopups();
        }

        /// <summary>
        /// Only the print and menu popups are closed here; the park, cash drawer and Eftpos admin
        /// popups are closed by their own buttons.
        /// </summary>
        public void CloseAllPopups()
        {
            PrintPopup.IsOpen = false;
            MenuPopup.IsOpen = false;
        }

        /// <summary>
        /// A scanned card fills the card number field when the new-customer dialog is open;
        /// otherwise it looks up the customer, but only while the customer button is enabled.
        /// </summary>
        void CardReader_Scanned(string cardNumber)
        {
            if (newCustomerDialog.Visibility == Visibility.Visible)
            {
                newCustomerDialog.tbCardNumber.Text = cardNumber;
            }
            else if (CustomerButton.IsEnabled)
            {
                var customer = CustomerSync.FindCustomerByCardNumer(cardNumber);
                // An unknown card offers to create a customer with that card number.
                if (customer == null)
                {
                    ConfirmMessageBox.ShowAsync("Customer Not Found", "Would you like to add a customer with this card number?", "Add Customer",
                    () => ShowCustomerAddDialog(cardNumber), null, "Cancel");
                    return;
                }

                // An open customer search is cancelled before the scanned customer is applied with
                // category discounting.
                if (AddCustomerDialog.Visibility == Visibility.Visible)
                {
                    AddCustomerDialog.Cancel();
                }
                SetCustomer(customer, true);
            }
        }

        /// <summary>
        /// Setting Cancel stops the input from treating a code typed into the new-customer dialog's
        /// card field as a product code.
        /// </summary>
        private void productCodeInput_CodeEnter(SearchInput.CodeEnterResult result)
        {
            if (newCustomerDialog.Visibility == Visibility.Visible)
            {
                newCustomerDialog.tbCardNumber.Text = result.Code;
                result.Cancel = true;
            }
        }

        void productCodeInput_MouseDown(object sender, MouseButtonEventArgs e)
        {
            CloseAllPopups();
            if (Settings.Default.HideCursor)
            {
                ShowKeyboard(_dialogBackground);
            }
        }

        /// <summary>
        /// The Discard/New Sale button being visible and enabled stands for the sale being
        /// editable; items are removed by setting their quantity to 0 after the clear-single-item
        /// permission check.
        /// </summary>
        void RemoveFromSale(SaleItemViewModel saleItem)
        {
            if (!RemoveAllButton.IsEnabled || RemoveAllButton.Visibility != Visibility.Visible)
            {
                return;
            }
            if (RecallSale != null && RecallSale.Completed)
            {
                return;
            }
            permissionsDialog.ShowAsync(Settings.Default.PermissionClearSingleItem, () =>
            {
                saleItem.SetQuantity(0);
                salesList.SaleItemQuantityChanged();
                SaleHasChanges = true;
                DoButtonLogic();
            });
        }

        public Sale RecallSale { get; set; }

        /// <summary>
        /// Set by DisplayProducts; it is null until product sync has delivered products.
        /// </summary>
        public Products Products { get; private set; }

        public bool SaleHasChanges { get; set; }

        public bool ChangesCannotBeDiscarded { get; set; }

        public string ChangesCannotBeDiscardedReason { get; set; }

        /// <summary>
        /// Assigning a table always clears both change flags and refreshes the buttons, so code
        /// that sets RecallSale and RecallTable together must mark changes only after this.
        /// </summary>
        public Table RecallTable
        {
            get
            {
                return _recallTable;
            }
            set
            {
                _recallTable = value;
                SaleHasChanges = false;
                ChangesCannotBeDiscarded = false;
                DoButtonLogic();
            }
        }

        /// <summary>
        /// Returns without changes until product sync has products; it runs again on each
        /// ProductSync success.
        /// </summary>
        void DisplayProducts()
        {
            var products = ProductSync.Products;

            if (products == null)
            {
                return;
            }

            PricingManager.Update();

            PricingTier2.Visibility = VisualHelpers.BoolToVisible(PricingManager.Price2Tier);
            PricingTier3.Visibility = VisualHelpers.BoolToVisible(PricingManager.Price3Tier);
            PricingTier4.Visibility = VisualHelpers.BoolToVisible(PricingManager.Price4Tier);

            PricingTierComboBox.Visibility = VisualHelpers.BoolToVisible(PricingManager.Price2Tier || PricingManager.Price3Tier || PricingManager.Price4Tier);
            // When no extra tiers are enabled the hidden combo is forced back to tier 1, which
            // runs the SelectionChanged handler.
            if (PricingTierComboBox.Visibility == System.Windows.Visibility.Collapsed && PricingTierComboBox.SelectedItem != PricingTier1)
            {
                PricingTierComboBox.SelectedItem = PricingTier1;
            }

            Products = products;

            // A non-empty ProductGrid setting that loads shows the custom grid; if the setting is
            // empty or Load returns false, the generated product buttons are used instead.
            var customProductGrid = ExtendedSettings.GetValue<string>("ProductGrid", string.Empty);
            if (!string.IsNullOrEmpty(customProductGrid) && CustomGridControl.Load(customProductGrid))
            {
                CustomGridControl.Visibility = Visibility.Visible;
                salesButtons.Visibility = Visibility.Collapsed;
            }
            else
            {
                salesButtons.AddButtons(products);
                CustomGridControl.Visibility = Visibility.Collapsed;
                salesButtons.Visibility = VisualHelpers.BoolToVisible(salesButtons.HasVisibleButtons);
            }
            DoLayoutForSalesButtons();
            productCodeInput.ProductCache = products;
        }

        /// <summary>
        /// Any item other than tiers 2 to 4, including tier 1 or no selection, sets tier 1; the
        /// menu popup is closed afterwards.
        /// </summary>
        private void PricingTierComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (PricingTierComboBox.SelectedItem == PricingTier2)
            {
                PricingManager.Tier = 2;
            }
            else if (PricingTierComboBox.SelectedItem == PricingTier3)
            {
                PricingManager.Tier = 3;
            }
            else if (PricingTierComboBox.SelectedItem == PricingTier4)
            {
                PricingManager.Tier = 4;
            }
            else
            {
                PricingManager.Tier = 1;
            }
            MenuPopup.IsOpen = false;
        }

        /// <summary>
        /// The product column is collapsed to zero width when neither product grid is visible;
        /// otherwise it takes 0.66 of the star space.
        /// </summary>
        private void DoLayoutForSalesButtons()
        {
            if (salesButtons.Visibility == System.Windows.Visibility.Collapsed && CustomGridControl.Visibility == System.Windows.Visibility.Collapsed)
            {
                SalesButtonsColumn.Width = new GridLength(0);
            }
            else
            {
                SalesButtonsColumn.Width = new GridLength(0.66, GridUnitType.Star);
            }
        }

        /// <summary>
        /// Shortcuts work only while the screen is visible and the key came from the product code
        /// text box; each key is checked on its own.
        /// </summary>
        private void SalesScreen_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (this.Visibility != System.Windows.Visibility.Visible)
            {
                return;
            }
            if (e.OriginalSource != productCodeInput.codeInput)
            {
                return;
            }
            if (e.Key == Key.F1 && btnPay.IsEnabled)
            {
                btnPay_Click(sender, e);
            }
            if (e.Key == Key.F2 && btnPayEftpos.IsVisible && btnPay.IsEnabled)
            {
                btnPayEftpos_Click(sender, e);
            }
            if (e.Key == Key.F3)
            {
                Print_Click(sender, e);
            }
            if (e.Key == Key.F4)
            {
                OpenCashBoxButton_Click(sender, e);
            }
            if (e.Key == Key.F5)
            {
                parkRecallSaleButton_Click(sender, e);
            }
            if (e.Key == Key.F6)
            {
                if (btnTables.IsEnabled && btnTables.Visibility == Visibility.Visible)
                {
                    btnTables_Click(sender, e);
                }
            }
            if (e.Key == Key.F7)
            {
                if (CalendarButton.IsEnabled && CalendarButton.Visibility == Visibility.Visible)
                {
                    CalendarButton_Click(sender, e);
                }
            }
            // WPF reports F10 as Key.System with the real key in SystemKey, so both parts are
            // tested.
            if (e.Key == Key.System && e.SystemKey == Key.F10 && RemoveAllButton.Visibility == Visibility.Visible)
            {
                RemoveAllButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Choosing recommended items opens the recommender; totals are refreshed in every case.
        /// </summary>
        private void ShowProductInfo(Product p)
        {
            SaleItemInfoDialog.ShowAsync(p, done =>
            {
                if (done == ProductInfo.SalesIntemInfoDialogResult.RecommendedItems)
                {
                    ShowRecommendations(p);
                }
                salesList.SaleItemQuantityChanged();
            });
        }

        /// <summary>
        /// Adding a product is offered only when staff may add products, products are loaded and
        /// the add dialog is not already open; otherwise the user just sees an error.
        /// </summary>
        void productCodeInput_CodeNotFound(SearchInput sender, string code)
        {
            if (!BusinessProfile.StaffPermissions.AddProduct || Products == null || ProductAddDialog.Visibility == System.Windows.Visibility.Visible)
            {
                ErrorMessageBox.ShowAsync("Product Not Found", "A product with the code '" + code + "' was not found.", null);
                return;
            }
            ConfirmMessageBox.ShowAsync("Product Not Found", "Would you like to add a product with code' " + code + "'?", "Add Product", () => ShowAddProduct(code), null, "Cancel");
        }

        private void ShowAddProduct(string code)
        {
            ProductAddDialog.ShowAsync(code, p =>
            {
                AddProductToSale(p);
            });
        }

        public Customer Customer { get; private set; }

        /// <summary>
        /// Changing to a different customer drops the cached sold summary, and PricingManager gets
        /// the customer so later product prices reflect it.
        /// </summary>
        public void SetCustomer(Customer customer, bool applyDiscounting)
        {
            if (this.Customer != customer)
            {
                _customerProductSoldSummary = null;
            }

            this.Customer = customer;
            PricingManager.Customer = customer;

            if (applyDiscounting)
            {
                if (customer != null)
                {
                    var discountCategory = customer.GetCategory();
                    // The sale-wide discount becomes the category's percentage, or 0 when the
                    // customer has no category.
                    paymentList.SetDiscountPercent(discountCategory?.DiscountPercent ?? 0);

                    if (discountCategory != null)
                    {
                        var withCost = salesList.ViewModelItems.Where(s => s.GetProduct().CostPrice > 0m).ToList();
                        var withWholesale = salesList.ViewModelItems.Where(s => s.GetProduct().WholesalePrice > 0m).ToList();
                        // Items are counted as eligible for special pricing only when the product
                        // has a CustomerCategoryPricing entry for this category; the prompt is a
                        // blocking dialog.
                        var withAdvanced = salesList.ViewModelItems.Where(s => Products.CustomerCategoryPricing != null && Products.CustomerCategoryPricing.Any(cp => cp.ProductId == s.Model.ProductID && cp.ItemId == discountCategory.ID && cp.IdType == ProductAdvancedPricingType.CustomerCategory)).ToList();
                        if (withAdvanced.Count > 0 && MessageBox2.Show("Apply Special Price", "Customer is in a category which gets a special price.\r\n\r\nWould you like to apply special pricing to applicable items?", MessageBoxButton.YesNo, MessageBox2.Location.Middle, "Ok", "Cancel", "Apply Special Pricing", "Keep Current Pricing", MessageBox2.MessageBoxColor.Default) == MessageBoxResult.Yes)
                        {
                            foreach (var saleItem in salesList.ViewModelItems)
                            {
                                var categoryPrice = Products.CustomerCategoryPricing.FirstOrDefault(cp => cp.ItemId == discountCategory.ID && cp.ProductId == saleItem.Model.ProductID);
                                if (categoryPrice != null)
                                {
                                    saleItem.SetPrice(categoryPrice.Price);
                                }
                            }
                            salesList.RaiseItemsChanged();
                        }

                        // Cost and wholesale are offered in turn: if cost pricing is declined or
                        // does not apply, the wholesale prompt is tried; accepting cost skips
                        // wholesale.
                        if (discountCategory.CostPrice && withCost.Count > 0 && MessageBox2.Show("Apply cost price", "Customer is in a category which gets cost price.\r\n\r\nWould you like to apply cost pricing to all items?", MessageBoxButton.YesNo, MessageBox2.Location.Middle, "Ok", "Cancel", "Apply Cost Pricing", "Keep Current Pricing", MessageBox2.MessageBoxColor.Default) == MessageBoxResult.Yes)
                        {
                            foreach (var saleItem in withCost)
                            {
                                saleItem.SetPrice(saleItem.GetProduct().CostPrice);
                            }
                            salesList.RaiseItemsChanged();
                        }
                        else if (discountCategory.WholesalePrice && withWholesale.Count > 0 && MessageBox2.Show("Apply cost price", "Customer is in a category which gets wholesale price.\r\n\r\nWould you like to apply wholesale pricing to all items?", MessageBoxButton.YesNo, MessageBox2.Location.Middle, "Ok", "Cancel", "Apply Wholesale Pricing", "Keep Current Pricing", MessageBox2.MessageBoxColor.Default) == MessageBoxResult.Yes)
                        {
                            foreach (var saleItem in withWholesale)
                            {
                                saleItem.SetPrice(saleItem.GetProduct().WholesalePrice);
                            }
                            salesList.RaiseItemsChanged();
                        }
                    }
                }
                else
                {
                    // Removing the customer with discounting on resets the sale discount to 0;
                    // item prices already changed stay as they are.
                    paymentList.SetDiscountPercent(0);
                }
            }

            // The button always shows the result, with the add-person icon and "Customer" when
            // none is set.
            if (this.Customer == null)
            {
                CustomerButton.Icon = _personAddIcon;
                CustomerButton.Content = "Customer";
            }
            else
            {
                CustomerButton.Icon = _personIcon;
                CustomerButton.Content = this.Customer.Name;
            }
        }

        void codeKeyboard_DraggedDown(object sender, EventArgs e)
        {
            HideKeyboard();
        }

        /// <summary>
        /// Clears RecallSale before RecallTable, because the RecallTable setter clears the change
        /// flags and runs DoButtonLogic, which needs the recalled sale already gone.
        /// </summary>
        public void NewSale()
        {
            RecallSale = null;
            RecallTable = null;

            Notes = string.Empty;
            NotesCanAdd = true;

            Guests = null;
            GuestsButton.IsEnabled = true;

            // -1 is the "no default customer" value; a default customer is set without category
            // discounting.
            var defaultCustomerId = ExtendedSettings.GetValue<int>("SaleDefaultCustomerId", -1);
            if (defaultCustomerId != -1)
            {
                SetCustomer(Lookup.CustomerFromCustomerIdUnsafe(defaultCustomerId), false);
            }
            else
            {
                SetCustomer(null, false);
            }
            CustomerButton.IsEnabled = true;

            salesList.NewSale();
            paymentList.NewSale();

            DoButtonLogic();

            // Asks for a table check sync and saves the emptied state for the new sale.
            TableCheckSync.Sync();

            SalesScreenState.Save();

            // When a customer is required, the search opens at once with the keyboard.
            if (BusinessProfile.Settings.HasFlag(BusinessSettings.PromptForSaleCustomer))
            {
                ShowKeyboard();
                AddCustomerDialog.ShowAsync(HandleShowCustomerSelectDialogResult);
            }

            SelectedDiningChoice = TakeAwayManager.DefaultDiningChoice;
            DiningChoiceButton.IsEnabled = true;
        }

        /// <summary>
        /// The label uses the count or 0, so null gives "0 Guests", 1 gives "1 Guest" and 4 gives
        /// "4 Guests".
        /// </summary>
        private byte? Guests
        {
            get
            {
                return _guests;
            }
            set
            {
                _guests = value;
                GuestsButton.Content = $"{_guests ?? 0} Guest" + (Guests == 1 ? "" : "s");
                DoButtonLogic();
            }
        }

        public DiningChoice? SelectedDiningChoice
        {
            get { return _diningChoice; }
            set
            {
                _diningChoice = value;
                UpdateDiningChoiceButton();
            }
        }

        /// <summary>
        /// A null choice shows the neutral "Dining Choice" label and icon.
        /// </summary>
        private void UpdateDiningChoiceButton()
        {
            if (SelectedDiningChoice == DiningChoice.DineIn)
            {
                DiningChoiceButton.Content = "Dine In";
                DiningChoiceButton.Icon = System.Windows.Application.Current.Resources["Table"] as Geometry;
            }
            else if (SelectedDiningChoice == DiningChoice.TakeAway)
            {
                DiningChoiceButton.Content = "Take Away";
                DiningChoiceButton.Icon = System.Windows.Application.Current.Resources["TakeAway"] as Geometry;
            }
            else
            {
                DiningChoiceButton.Content = "Dining Choice";
                DiningChoiceButton.Icon = System.Windows.Application.Current.Resources["KnifeFork"] as Geometry;
            }
        }

        void productCodeInput_EnterPresed(object sender, EventArgs e)
        {
            HideKeyboard();
        }

        /// <summary>
        /// Every change to the sales list also reruns every-Xth-free processing, which can itself
        /// change the list.
        /// </summary>
        void salesList_ItemsChanged(object sender, EventArgs e)
        {
            DoButtonLogic();
            ProcessEveryXthFree();
        }

        /// <summary>
        /// Logic for the park, table, delete and pay button enabling and text.
        /// </summary>
        public void DoButtonLogic()
        {
            // Reset first; later steps may change it to Complete or Refund, and the pay button
            // colour depends on that final text.
            CompleteSaleButtonText.Text = "Pay";

            // An empty sale that has no changes cannot be paid and has nothing to discard.
            if (salesList.Items.Count == 0 && !SaleHasChanges)
            {
                btnPay.IsEnabled = false;
                RemoveAllButton.Visibility = Visibility.Collapsed;
            }
            else
            {
                RemoveAllButton.Visibility = Visibility.Visible;
                btnPay.IsEnabled = true;
            }

            // Paid within the cash rounding tolerance turns Pay into Complete.
            if (salesList.TotalItemCount > 0m && SaleIsPaid)
            {
                CompleteSaleButtonText.Text = "Complete";
            }

            if (RecallSale != null)
            {
                // A completed sale offers New Sale and Refund; Pay stays enabled only while the
                // sale is not yet refunded, so the button starts a refund.
                if (RecallSale.Completed)
                {
                    RemoveAllButton.Visibility = Visibility.Visible;
                    btnPay.IsEnabled = false;
                    RemoveAllButton.Content = "New Sale";
                    RemoveAllButton.Icon = _forwardThinIcon;
                    CompleteSaleButtonText.Text = "Refund";
                    if (!RecallSale.Refunded)
                    {
                        btnPay.IsEnabled = true;
                    }
                }
                else
                {
                    RemoveAllButton.Content = "Discard";
                    RemoveAllButton.Icon = _deleteIcon;
                    // An unchanged recalled sale offers New Sale instead of Discard.
                    if (!SaleHasChanges)
                    {
                        RemoveAllButton.Content = "New Sale";
                        RemoveAllButton.Icon = _forwardThinIcon;
                    }
                    RemoveAllButton.Visibility = Visibility.Visible;

                    if (salesList.Items.Count == 0)
                    {
                        btnPay.IsEnabled = false;
                    }
                    else
                    {
                        btnPay.IsEnabled = true;
                    }
                }
            }
            else
            {
                RemoveAllButton.Content = "Discard";
                RemoveAllButton.Icon = _deleteIcon;
            }

            // Discard is hidden while paying; _closePaymentDialogStoryboard_Completed calls this
            // again once the dialog is collapsed.
            if (paymentDialog.IsVisible)
            {
                RemoveAllButton.Visibility = Visibility.Collapsed;
            }

            // For a recalled table, New Sale replaces whatever label the steps above chose, unless
            // there are unsaved changes.
            if (RecallSale != null && RecallTable != null)
            {
                RemoveAllButton.Content = "New Sale";
                RemoveAllButton.Icon = _forwardThinIcon;
                if (SaleHasChanges)
                {
                    RemoveAllButton.Content = "Discard";
                    RemoveAllButton.Icon = _deleteIcon;
                }
            }

            //calcuate number of items
            decimal itemsCount = 0;
            // Items sold by weight or volume count as one each, others by quantity: two lines of 3
            // units and one 0.5 kg line give 7.
            foreach (var item in salesList.Items)
            {
                if (item.SellInKg || item.SellInL)
                {
                    itemsCount += 1;
                }
                else
                {
                    itemsCount += item.Quantity;
                }
            }

            //show number of items
            ItemsCount.Text = itemsCount.ToString();
            // Zero items shows as "No items".
            if (ItemsCount.Text == "0")
            {
                ItemsCount.Text = "No";
            }
            if (itemsCount == 1)
            {
                ItemsPlural.Text = " item";
            }
            else
            {
                ItemsPlural.Text = " items";
            }

            CloseAllPopups();

            //change park sale item
            if (CanParkSale)
            {
                btnParkRecall.Text = "Park";
                btnParkRecall.Icon = _parkIcon;
            }
            else
            {
                btnParkRecall.Text = "Recall";
                btnParkRecall.Icon = _recallIcon;
            }

            // Switch user is offered only when an access key is held.
            SwitchUserButton.Visibility = VisualHelpers.BoolToVisible(!string.IsNullOrEmpty(AccessKey));
            CalendarButton.Visibility = VisualHelpers.BoolToVisible(BusinessProfile.Calendar);
            btnGiftVoucher.Visibility = VisualHelpers.BoolToVisible(BusinessProfile.GiftVouchers && ConnectionInfo.HasConnection);

            // The pay button is red for refunds and green otherwise.
            btnPay.Background = (System.Windows.Application.Current.Resources[CompleteSaleButtonText.Text == "Refund" ? "ActionButtonRed" : "ActionButtonGreen"] as SolidColorBrush);

            // Uses Hidden rather than Collapsed, so the Eftpos button keeps its space;
            // DeterminebtnPayEftposOpacity then fades it when the pay button is too narrow.
            btnPayEftpos.Visibility = btnPay.IsEnabled && CompleteSaleButtonText.Text != "Refund" && paymentList.RemainingAmount > 0m && BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.Eftpos) ? Visibility.Visible : Visibility.Hidden;
            DeterminebtnPayEftposOpacity();

            if (RecallTable == null && RecallSale == null)
            {
                tbSaleTitle.Text = "New sale";
                TableIcon.Visibility = Visibility.Collapsed;
            }
            else if (RecallTable != null)
            {
                tbSaleTitle.Text = RecallTable.Name;
                TableIcon.Visibility = Visibility.Visible;
            }
            else if (RecallSale != null)
            {
                // Prefers the sale's recall number and falls back to its server id.
                tbSaleTitle.Text = "Sale #" + (RecallSale.RecallId ?? RecallSale.ID);
                TableIcon.Visibility = Visibility.Collapsed;
            }

            PayButtonContainer.Visibility = VisualHelpers.BoolToVisible(!BusinessProfile.PointSettings.HasFlag(PointSettings.DisableCashSales));
            PrintReportsButton.Visibility = VisualHelpers.BoolToVisible(HasAdminPermissions);

            // Both take-away controls follow TakeAwayManager.IsEnabled, but the dining choice is
            // hidden on table sales.
            btnTakeAway.Visibility = DiningChoiceButton.Visibility = VisualHelpers.BoolToVisible(TakeAwayManager.IsEnabled);
            if (RecallTable != null)
            {
                DiningChoiceButton.Visibility = Visibility.Collapsed;
            }

            GuestsButton.HorizontalContentAlignment = TakeAwayManager.IsEnabled && DiningChoiceButton.Visibility == Visibility.Visible ? System.Windows.HorizontalAlignment.Right : System.Windows.HorizontalAlignment.Stretch;
            // The guests button appears only for table sales with the guests setting on.
            GuestsButton.Visibility = VisualHelpers.BoolToVisible(BusinessProfile.Settings.HasFlag(BusinessSettings.ShowHospitalityGuests) && RecallTable != null);

            DineInGuestsContainer.Visibility = VisualHelpers.BoolToVisible(GuestsButton.Visibility == Visibility.Visible || DiningChoiceButton.Visibility == Visibility.Visible);

            UpdateTableCheckCount();
        }

        public string Notes
        {
            get
            {
                return _notes;
            }
            set
            {
                _notes = value;
                UpdateNotesIcon();
            }
        }

        /// <summary>
        /// Setting this also refreshes the notes icon; false makes both the sale and item note
        /// dialogs read-only.
        /// </summary>
        public bool NotesCanAdd
        {
            get
            {
                return _notesCanAdd;
            }
            set
            {
                _notesCanAdd = value;
                UpdateNotesIcon();
            }
        }

        /// <summary>
        /// Shows the add icon and "Notes" only when notes are empty and can be added; otherwise the
        /// note text becomes the button content.
        /// </summary>
        private void UpdateNotesIcon()
        {
            if (string.IsNullOrEmpty(Notes) && NotesCanAdd)
            {
                NotesButton.Icon = _noteAddIcon;
                NotesButton.Content = "Notes";
            }
            else
            {
                NotesButton.Icon = _noteIcon;
                NotesButton.Content = Notes;
            }
        }

        /// <summary>
        /// Only a different note text marks the sale changed.
        /// </summary>
        private void NotesButton_Click(object sender, RoutedEventArgs e)
        {
            if (!NotesCanAdd)
            {
                NoteDialog.ShowAsync(n => { }, Notes, true, 900, "Sale Notes");
                return;
            }

            NoteDialog.ShowAsync(n =>
            {
                if (n != Notes)
                {
                    Notes = n;
                    SaleHasChanges = true;
                    DoButtonLogic();
                }
            }, Notes, false, 900, "Sale Notes");
        }

        /// <summary>
        /// With a customer set the info dialog opens, except while paying; without one the search
        /// opens.
        /// </summary>
        private void CustomerButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.Customer != null)
            {
                if (paymentDialog.IsVisible)
                {
                    return;
                }
                ShowCustomerInfoDialog(this.Customer);
            }
            else
            {
                ShowCustomerSelectDialog();
            }
        }

        /// <summary>
        /// Both flags are worked out from the sale's current customer, not the one being viewed,
        /// and are forced below when a different customer is viewed.
        /// </summary>
        private void ShowCustomerInfoDialog(Customer customer)
        {
            if (paymentDialog.IsVisible)
            {
                return;
            }

            var showEdit = this.Customer == null && (RecallSale == null || !RecallSale.Completed);
            var showAdd = (this.Customer != null && (RecallSale == null || !RecallSale.Completed));

            if (this.Customer != null && this.Customer != customer)
            {
                //If customer has already been selected and we are viewing a different customer, only give the option to make that customer the sale's customer
                showEdit = true;
                showAdd = false;
            }
            CustomerInfoDialog.ShowAsync(customer, HandleCustomerInfoDialogResult, showEdit, showAdd);
        }

        /// <summary>
        /// Each result type runs its own action; recall and recreate first ask to park a sale in
        /// progress.
        /// </summary>
        private void HandleCustomerInfoDialogResult(ZenbeNia.Controls.Customers.CustomerInfoResult obj)
        {
            if (obj.ResultType == ZenbeNia.Controls.Customers.CustomerInfoResultType.RemoveFromSale)
            {
                SetCustomer(null, true);
                salesList.NotifyCustomerChanged();
                SaleHasChanges = true;
                DoButtonLogic();
            }
            else if (obj.ResultType == ZenbeNia.Controls.Customers.CustomerInfoResultType.AddToSale)
            {
                HandleAddToSale(obj.Customer);
                // Adding a customer to the sale also records them as a favourite.
                ZenbeNia.Legacy.BusinessLogic.Favourites.FavouritesClient.AddCustomer(obj.Customer.ID);
            }
            else if (obj.ResultType == ZenbeNia.Controls.Customers.CustomerInfoResultType.Edit)
            {
                ShowCustomerEdit(obj.Customer);
            }
            else if (obj.ResultType == ZenbeNia.Controls.Customers.CustomerInfoResultType.RecallAppointment)
            {
                ShowCalendar(obj.AppointmentId);
            }
            else if (obj.ResultType == ZenbeNia.Controls.Customers.CustomerInfoResultType.RecallSale)
            {
                if (CanParkSale)
                {
                    ConfirmMessageBox.ShowAsync("Sale In Progress", "To recall a customer sale you must first Park the current sale.", "Park Sale", () =>
                        ParkSale(() => SaleRecallDialog.RecallSale(obj.SaleId.ToString(), sale => SetRecalledSale(sale))), null, "Cancel");
                }
                else
                {
                    SaleRecallDialog.RecallSale(obj.SaleId.ToString(), sale => SetRecalledSale(sale));
                }
            }
            else if (obj.ResultType == ZenbeNia.Controls.Customers.CustomerInfoResultType.RecreateSale)
            {
                if (CanParkSale)
                {
                    ConfirmMessageBox.ShowAsync("Sale In Progress", "To recreate a customer sale you must first Park the current sale.", "Park Sale", () => ParkSale(() => RecreateSale(obj.Sale)), null, "Cancel");
                }
                else
                {
                    RecreateSale(obj.Sale);
                }
            }
        }

        /// <summary>
        /// Builds a fresh sale from a past one; items whose product can no longer be found are
        /// dropped, and notes are set last so the notes button updates.
        /// </summary>
        private void RecreateSale(ZenbeNia.Public.Model.Sale sale)
        {
            NewSale();

            var customer = sale.CustomerId.HasValue ? Lookup.CustomerFromCustomerIdUnsafe(sale.CustomerId.Value) : null;
            if (customer != null)
            {
                SetCustomer(customer, false);
            }

            salesList.SetItems(sale.Items.Select(RecreateSaleItem).Where(i => i != null).ToList());
            salesList.RaiseItemsChanged();

            this.Notes = sale.Notes;
        }

        /// <summary>
        /// Returns null for a product that no longer exists so the caller can filter it out;
        /// options are rebuilt from name and price adjustment only.
        /// </summary>
        private SaleItem RecreateSaleItem(ZenbeNia.Public.Model.SaleItem arg)
        {
            var product = Lookup.ProductFromProductId(arg.ProductId);
            if (product == null)
            {
                return null;
            }
            return new SaleItem(product, RecreateSaleItemOptions(arg.SelectedOptions), StaffId)
            {
                Option2Ids = arg.Option2Ids?.ToArray(),
                Quantity = arg.Quantity,
                Notes = arg.Notes
            };
        }

        private Product.ProductType[] RecreateSaleItemOptions(ZenbeNia.Public.Model.ProductOption[] selectedOptions)
        {
            if (selectedOptions == null)
            {
                return null;
            }

            return selectedOptions.Select(i => new Product.ProductType { AddsToPrice = i.AddToPrice, Name = i.Name }).ToArray();
        }

        /// <summary>
        /// A completed sale is parked and the customer goes on the next sale; an existing customer
        /// is replaced only after confirmation.
        /// </summary>
        void HandleAddToSale(Customer customer)
        {
            if (RecallSale != null && RecallSale.Completed)
            {
                ConfirmMessageBox.ShowAsync("Sale In Progress", "Would you like to add this customer to a new sale?", "Add To new Sale", () =>
                {
                    ParkSale(() =>
                    {
                        SetCustomer(customer, true);
                        SaleHasChanges = true;
                    });
                }, null, "Cancel");
            }
            else if (this.Customer != null)
            {
                ConfirmMessageBox.ShowAsync("Customer Already Selected", "A customer is already selected for this sale. Would you like to replace the customer?", "Replace With " + customer.Name, () =>
                {
                    SetCustomer(customer, true);
                    UpdateDiscountForCustomer();
                    SaleHasChanges = true;
                    DoButtonLogic();
                }, null, "Cancel");
            }
            else
            {
                SetCustomer(customer, true);
                UpdateDiscountForCustomer();
                SaleHasChanges = true;
                DoButtonLogic();
            }
        }

        /// <summary>
        /// A customer cannot be added to a completed sale or while payment is in progress.
        /// </summary>
        private void ShowCustomerSelectDialog()
        {
            if (RecallSale?.Completed == true)
            {
                ErrorMessageBox.ShowAsync("Sale Is Completed", "Cannot add a customer to a sale after it has been completed.", null);
                return;
            }
            if (paymentDialog.IsVisible)
            {
                ErrorMessageBox.ShowAsync("Payment In Progress", "Please cancel payment to add a customer to the sale.", null);
                return;
            }
            ShowKeyboard();
            AddCustomerDialog.ShowAsync(HandleShowCustomerSelectDialogResult);
        }

        /// <summary>
        /// The keyboard shown for the search is always hidden first; DoButtonLogic runs for every
        /// result except the blocked info case.
        /// </summary>
        void HandleShowCustomerSelectDialogResult(CustomerSearch.CustomerSearchResult result)
        {
            HideKeyboard();
            if (result.Result == CustomerSearch.DialogResult.New)
            {
                // The sale is marked changed as soon as the add dialog opens, before a customer
                // exists.
                ShowCustomerAddDialog(string.Empty);
                salesList.NotifyCustomerChanged();
                SaleHasChanges = true;
            }
            else if (result.Result == CustomerSearch.DialogResult.Selected && result.Customer != null)
            {
                SetCustomer(result.Customer, true);
                salesList.NotifyCustomerChanged();
                SaleHasChanges = true;
                ZenbeNia.Legacy.BusinessLogic.Favourites.FavouritesClient.AddCustomer(result.Customer.ID);
            }
            else if (result.Result == CustomerSearch.DialogResult.Info && result.Customer != null)
            {
                if (paymentDialog.IsVisible)
                {
                    ErrorMessageBox.ShowAsync("Error", "Please close payment to edit a customer.", null);
                    return;
                }
                ShowCustomerInfoDialog(result.Customer);
            }
            DoButtonLogic();
        }

        /// <summary>
        /// Adding customers needs a connection; the scanned card number, or an empty string, is
        /// prefilled.
        /// </summary>
        private void ShowCustomerAddDialog(string cardNumber)
        {
            if (!ConnectionInfo.HasConnection)
            {
                ErrorMessageBox.ShowAsync("Offline Mode", "You cannot add customers while offline.", null);
            }
            else
            {
                newCustomerDialog.DefaultCardNumber = cardNumber;
                newCustomerDialog.ShowAddDialog(c =>
                {
                    if (c != null)
                    {
                        SetCustomer(c, true);
                        SaleHasChanges = true;
                        DoButtonLogic();
                    }
                });
            }
        }

        /// <summary>
        /// After editing, the customer is applied again only if it is the sale's current customer,
        /// so any new category discount takes effect.
        /// </summary>
        private void ShowCustomerEdit(Customer customer)
        {
            newCustomerDialog.ShowEditDialog(customer, () =>
            {
                if (this.Customer?.ID == customer.ID)
                {
                    SetCustomer(customer, true);
                }
            });
        }

        private void UpdateDiscountForCustomer()
        {
            if (this.Customer?.GetCategory() != null)
            {
                paymentList.SetDiscountPercent(this.Customer.GetCategory().DiscountPercent);
            }
            else
            {
                paymentList.SetDiscountPercent(0);
            }
        }

        /// <summary>
        /// Only shown when the cursor is hidden; the shared margin resource grows by the keyboard
        /// height plus 10 so content can sit above the keyboard. KeyboardHeight must be stored as a
        /// double for the unboxing cast.
        /// </summary>
        public void ShowKeyboard(SolidColorBrush background = null)
        {
            if (!Settings.Default.HideCursor)
            {
                return;
            }
            codeKeyboard.Background = background;
            codeKeyboard.Visibility = Visibility.Visible;
            Application.Current.Resources["SalesScreenKeyboardMargin"] = new Thickness(0, 10, 0, (double)Application.Current.Resources["KeyboardHeight"] + 10);
        }

        public void HideKeyboard()
        {
            codeKeyboard.Visibility = Visibility.Collapsed;
            Application.Current.Resources["SalesScreenKeyboardMargin"] = new Thickness(0, 0, 0, 0);
        }

        /// <summary>
        /// An invoice can be printed only for a parked sale with items and no unsaved changes, so
        /// the printout matches what was saved.
        /// </summary>
        void PrintInvoiceButton_Click(object sender, RoutedEventArgs e)
        {
            PrintPopup.IsOpen = false;

            if (!salesList.HasItems)
            {
                ErrorMessageBox.ShowAsync("Sale Has No Items", "To print, sale must have items.", null);
                return;
            }

            if (RecallSale == null)
            {
                ErrorMessageBox.ShowAsync("Sale Is New", "To print, sale must first be parked.", null);
                return;
            }

            if (SaleHasChanges)
            {
                ErrorMessageBox.ShowAsync("Sale Has Changes", "To print, sale must first be parked.", null);
                return;
            }

            saleSavedDialog.ShowAsync(RecallSale, () => { }, true);
        }

        /// <summary>
        /// Kitchen printing needs the same parked, unchanged sale; the manual flag is passed to the
        /// print dialog.
        /// </summary>
        private void PrintKitchenButton_Click(object sender, RoutedEventArgs e)
        {
            PrintPopup.IsOpen = false;

            if (RecallSale == null)
            {
                ErrorMessageBox.ShowAsync("Sale Is New", "To print, sale must first be parked.", null);
                return;
            }

            if (SaleHasChanges)
            {
                ErrorMessageBox.ShowAsync("Sale Has Changes", "To print, sale must first be parked.", null);
                return;
            }

            PrintKitchenAndTokenItems(() => { }, RecallSale, RecallTable, null, true);
        }

        private void PrintLastButton_Click(object sender, RoutedEventArgs e)
        {
            PrintPopup.IsOpen = false;

            SaleCompleter.PrintReceipt(ZenbeNia.Legacy.BusinessLogic.Sales.LastCompletedSaleHolder.LastCompletedSale);
        }

        /// <summary>
        /// Print last is offered only when there is a last completed sale, and print kitchen only
        /// when an item can be kitchen printed.
        /// </summary>
        void Print_Click(object sender, RoutedEventArgs e)
        {
            PrintLastButton.Visibility = VisualHelpers.BoolToVisible(ZenbeNia.Legacy.BusinessLogic.Sales.LastCompletedSaleHolder.LastCompletedSale != null);
            PrintKitchenButton.Visibility = VisualHelpers.BoolToVisible(salesList.Items.Any(i => i.CanKitchenPrint()));
            PrintPopup.IsOpen = true;
        }

        /// <summary>
        /// A new sale is built from the current list, payments, discount, notes, table and
        /// customer.
        /// </summary>
        private void ParkSale(Action done = null)
        {
            // An unchanged recalled sale is simply left: the screen resets without saving, and
            // done is not called on this path.
            if (RecallSale == null)
            {
                //Sale is not already selected
                RecallSale = new Sale(salesList.Items, paymentList.Payments, paymentList.DiscountPercent, Notes, RecallTable, this.Customer);
            }
            else
            {
                //Sale is recalled
                if (!SaleHasChanges)
                {
                    SwitchAfterParking();
                    NewSale();
                    return;
                }
                else
                {
                    //Check if table sale has removed items
                    if (RecallTable != null)
                    {
                        // Fewer items than the table had means items were removed, which needs
                        // confirmation before parking.
                        if (salesList.Items.Count < RecallSale.Items.Count)
                        {
                            ConfirmMessageBox.ShowAsync("Table Update Warning", "You have removed items from a table, are you sure?", "Confirm Remove Table Items", () => ParkSaleConfirmed(null, done), null, "Cancel");
                            return;
                        }
                    }
                }
            }

            ParkSaleConfirmed(null, done);
        }

        /// <summary>
        /// parkTableSale is the already-merged sale from TablePark; only when it is null does
        /// GenerateSale copy the screen's state into RecallSale.
        /// </summary>
        private void ParkSaleConfirmed(Sale parkTableSale = null, Action done = null)
        {
            if (parkTableSale == null)
            {
                GenerateSale();
            }

            //Generate recall number
            if (RecallSale.RecallId == null)
            {
                // A recall number is generated once and kept on later parks.
                RecallSale.RecallId = Sale.GenerateRecallId();
            }

            // Take-away sales collect their details first; any other choice clears old take-away
            // details before kitchen printing.
            if (SelectedDiningChoice == DiningChoice.TakeAway)
            {
                TakeAwayCreateDialog.ShowAsync(RecallSale, () => OnDineInCaptured(parkTableSale, done));
            }
            else
            {
                if (RecallSale != null)
                {
                    RecallSale.TakeAwayDetails = null;
                }
                OnDineInCaptured(parkTableSale, done);
            }
        }

        /// <summary>
        /// Runs after kitchen and token printing; the table passed is the recalled table or the
        /// table of the merged sale.
        /// </summary>
        void OnDineInCaptured(Sale parkTableSale = null, Action done = null)
        {
            PrintKitchenAndTokenItems(() =>
            {
                if (SelectedDiningChoice == DiningChoice.TakeAway)
                {
                    // A take-away with details is registered on the server, and the returned order
                    // number and id are stored on the sale; on success the screen resets here
                    // rather than through OnCompletePark.
                    if (RecallSale?.TakeAwayDetails != null)
                    {
                        var item = CreateTakeAwayModel(RecallSale);
                        new ZenbeNia.Controls.General.AsyncActionDialog
                        {
                            ActionMessage = "Adding Take-away",
                            FailureMessage = "Failed To Add Take-away.",

                            Action = () =>
                            {
                                var result = TakeAwayClient.AddOrUpdate(item);
                                RecallSale.TakeAwayDetails.OrderNumber = result.OrderNumber;
                                RecallSale.TakeAwayDetails.Id = result.Id;
                            },
                            ActionSuccess = () =>
                            {
                                SwitchAfterParking();
                                NewSale();
                                _takeAwayChecker.Check();
                                done?.Invoke();
                            }
                        }.Act();
                        return;
                    }
                }

                // A plain parked sale shows the saved dialog first; table sales go straight to
                // OnCompletePark.
                if (RecallTable == null && parkTableSale == null)
                {
                    saleSavedDialog.ShowAsync(RecallSale, () =>
                    {
                        OnCompletePark(RecallSale, done);
                    }, false);
                }
                else if ((RecallTable != null && RecallSale != null) || (parkTableSale != null && RecallSale != null))
                {
                    OnCompletePark(RecallSale, done);
                }

            }, RecallSale, RecallTable ?? parkTableSale?.Table);
        }

        /// <summary>
        /// Copies the take-away details into a TakeAwayItem; the sale's TakeAwayDetails must not be
        /// null.
        /// </summary>
        private TakeAwayItem CreateTakeAwayModel(Sale sale)
        {
            return new TakeAwayItem
            {
                Sale = sale,
                CustomerName = sale.TakeAwayDetails.CustomerName,
                CustomerPhone = sale.TakeAwayDetails.CustomerPhone,
                DeliveryService = sale.TakeAwayDetails.DeliveryService,
                OrderNumber = sale.TakeAwayDetails.OrderNumber,
                Id = sale.TakeAwayDetails.Id
            };
        }

        /// <summary>
        /// The sale is queued for background submission, then the screen resets, and done runs last
        /// so it works on the new empty sale.
        /// </summary>
        private void OnCompletePark(Sale sale, Action done = null)
        {
            BackgroundSaleSync.SubmitAsync(sale);
            SwitchAfterParking();
            NewSale();
            if (done != null)
            {
                done();
            }
        }

        /// <summary>
        /// Switches user after parking only when the staff permission asks for it and switching is
        /// available.
        /// </summary>
        private void SwitchAfterParking()
        {
            if (!BusinessProfile.StaffPermissions.SwitchAfterPark || SwitchUserButton.Visibility != Visibility.Visible)
            {
                return;
            }
            SwitchUserButton_Click(this, null);
        }

        /// <summary>
        /// Product codes added to a completed sale start a new sale first, through the same
        /// ParkSale path.
        /// </summary>
        void productCodeInput_ProductAdded(object sender, Product product, decimal quantity, decimal price)
        {
            if (RecallSale != null && RecallSale.Completed)
            {
                ConfirmMessageBox.ShowAsync("Sale already completed", "Would you like to start a new sale?", "Start New Sale", () =>
                {
                    ParkSale(() =>
                    {
                        AddProductToSalesList(product, quantity, price);
                    });
                });
            }
            else
            {
                AddProductToSalesList(product, quantity, price);
            }
        }

        /// <summary>
        /// Same gates as btnPay_Click; a missing dining choice opens the chooser, then this handler
        /// runs again.
        /// </summary>
        private void btnPayEftpos_Click(object sender, RoutedEventArgs e)
        {
            if (salesList.Items.Count == 0 || paymentDialog.IsVisible)
            {
                return;
            }

            if (FailDiningChoiceCheck())
            {
                DiningChoiceChooseDialog.ShowAsync(d =>
                {
                    SetDiningChoice(d);
                    btnPayEftpos_Click(sender, e);
                });
                return;
            }

            // Customer prompt, then feedback check, then every-X-free, then the payment dialog
            // opened on Eftpos. The animation is skipped when the provider can auto-accept.
            HandlePaymentCustomer(() =>
                CustomerFeedbackDialog.ShowValidateAsync(salesList.Items, hasChanges =>
                {
                    ProcessEveryXFree(() =>
                    {
                        if (paymentList.RemainingAmount > 0)
                        {
                            ShowPaymentDialog(!EftposProvider.CanAutoAcceptEftpos, true);
                        }
                    });
                }));
        }

        /// <summary>
        /// A completed, unrefunded sale goes to the refund flow instead of payment.
        /// </summary>
        private void btnPay_Click(object sender, RoutedEventArgs e)
        {
            if (salesList.Items.Count == 0 || paymentDialog.IsVisible)
            {
                return;
            }

            if (CanRefund)
            {
                ShowRefundDialog();
                return;
            }

            if (FailDiningChoiceCheck())
            {
                DiningChoiceChooseDialog.ShowAsync(d =>
                {
                    SetDiningChoice(d);
                    btnPay_Click(sender, e);
                });
                return;
            }

            HandlePaymentCustomer(() =>
                   CustomerFeedbackDialog.ShowValidateAsync(salesList.Items, hasChanges =>
                   {
                       // An already paid sale completes without opening the payment dialog.
                       if (SaleIsPaid)
                       {
                           CompleteSale();
                       }
                       else
                       {
                           ProcessEveryXFree(() =>
                           {
                               // Overpayment is allowed up to one cent, so a remaining amount of
                               // -0.005 still opens the dialog while -0.02 shows the overpayment
                               // message.
                               if (paymentList.RemainingAmount < -0.01m)
                               {
                                   ErrorMessageBox.ShowAsync("Overpayment", "Sale Total: " + Finance.Format(paymentList.SaleTotal) + "\r\nPaid Amount: " + Finance.Format(paymentList.PaidAmount) + "\r\n\r\nCustomer Overpaid: " + Finance.Format(-paymentList.RemainingAmount) + "\r\n\r\nRemove a payment, return the payment to the customer and put the payment back through with the updated total.", null);
                                   return;
                               }
                               ShowPaymentDialog();
                           });
                       }
                   }));
        }

        /// <summary>
        /// When a customer is required and missing, the search opens and complete is not called;
        /// the user must press pay again.
        /// </summary>
        private void HandlePaymentCustomer(Action complete)
        {
            if (BusinessProfile.Settings.HasFlag(BusinessSettings.PromptForSaleCustomer) && Customer == null)
            {
                ShowCustomerSelectDialog();
                return;
            }
            complete();
        }

        /// <summary>
        /// When a pass is already writing results this call returns without calling complete.
        /// </summary>
        private void ProcessEveryXthFree(Action complete = null)
        {
            if (_processingEveryXthFree)
            {
                return;
            }

            // The summary is loaded first, if needed, because EveryXthFree.Process needs the
            // customer's sold history.
            LoadCustomerProductSoldSummary(() =>
            {
                BusinessLogic.EveryXthFree.Process(RecallSale, Customer, _customerProductSoldSummary, ProductSync.Products.Discounts, salesList.Items, result =>
                {
                    _processingEveryXthFree = true;
                    foreach (var item in result.Updated)
                    {
                        salesList.UpdateSaleItem(item);
                    }
                    foreach (var item in result.Added)
                    {
                        salesList.AddSaleItem(item);
                    }
                    _processingEveryXthFree = false;
                    complete?.Invoke();
                });
            });
        }

        /// <summary>
        /// Completed sales are never reprocessed. The summary is fetched only for a customer with
        /// no cached summary when a discount applies; success and cancel both continue.
        /// </summary>
        private void LoadCustomerProductSoldSummary(Action complete)
        {
            if (RecallSale != null && RecallSale.Completed)
            {
                complete();
                return;
            }

            if (Customer != null && _customerProductSoldSummary == null && BusinessLogic.EveryXthFree.Any(ProductSync.Products.Discounts, salesList.Items, Customer))
            {
                new ZenbeNia.Controls.General.AsyncActionDialog
                {
                    ActionMessage = "Querying Customer Discount",
                    FailureMessage = "Failed To Query Customer Discount",

                    Action = () =>
                    {
                        _customerProductSoldSummary = ApiDelegate.CustomerProductSoldSummary(this.Customer.ID);
                    },
                    ActionSuccess = () => complete(),
                    ActionCancel = () => complete()
                }.Act();
            }
            else
            {
                complete();
            }
        }

        /// <summary>
        /// Handles per-product EveryXFree counts for a customer; with no customer it continues
        /// straight away.
        /// </summary>
        void ProcessEveryXFree(Action complete)
        {
            if (Customer == null)
            {
                complete();
                return;
            }

            var processEveryXFree = new List<Product>();
            // Candidates are distinct products on lines that are not already percent-discounted
            // and not already at 100, whose product has EveryXFree above zero.
            foreach (var productId in salesList.Items.Where(i => i.DiscountAmount != 100 && i.DiscountType != ProductDiscountType.Percent).Select(item => item.ProductID).Distinct())
            {
                var p = Products.Items.FirstOrDefault(item => item.ID == productId);
                if (p != null)
                {
                    if (p.EveryXFree > 0)
                    {
                        processEveryXFree.Add(p);
                    }
                }
            }

            if (processEveryXFree.Count == 0)
            {
                complete();
                return;
            }

            var purchaseHistoryCount = new Dictionary<Product, int>();
            // The purchase history for each candidate is queried off the UI thread; cancelling
            // still continues to complete.
            new ZenbeNia.Controls.General.AsyncActionDialog
            {
                ActionMessage = "Querying Customer Discount",
                FailureMessage = "Failed To Query Customer Discount",

                Action = () =>
                {
                    purchaseHistoryCount.Clear();

                    foreach (var p in processEveryXFree)
                    {
                        var history = ApiDelegate.QueryEveryXFree(Customer.ID, p.ID);
                        if (!purchaseHistoryCount.ContainsKey(p))
                        {
                            purchaseHistoryCount.Add(p, history);
                        }
                        else
                        {
                            purchaseHistoryCount[p] += history;
                        }
                    }
                },
                ActionSuccess = () =>
                {
                    if (purchaseHistoryCount.Count == 0)
                    {
                        complete();
                        return;
                    }

                    foreach (var p in processEveryXFree)
                    {
                        bool itemNotified = false;
                        // Iterates a snapshot, so free lines added below are not visited again in
                        // this pass.
                        foreach (var item in salesList.Items.ToArray())
                        {
                            for (int i = 0; i < item.Quantity; i++)
                            {
                                if (!purchaseHistoryCount.ContainsKey(p))
                                {
                                    purchaseHistoryCount.Add(p, 0);
                                }
                                purchaseHistoryCount[p] += (int)item.Quantity;
                                // Whenever the running count lands on a multiple of EveryXFree,
                                // one unit is made free. For example, EveryXFree 5, history 3 and
                                // a line of quantity 2 gives 5 on the first step: the line drops
                                // to 1 and a free line is added.
                                if (purchaseHistoryCount[p] % p.EveryXFree == 0 && item.DiscountType != ProductDiscountType.Percent && item.DiscountAmount != 100)
                                {
                                    // The message is shown once per product, however many units
                                    // become free.
                                    if (!itemNotified)
                                    {
                                        var message = "Customer has purchased " + p.EveryXFree + " " + p.Name + ".\r\n\r\nOne will be made free.";
                                        InfoMessageBox.ShowAsync("Discount Applicable", message, "Ok", null);
                                        itemNotified = true;
                                    }
                                    if (item.Quantity > 1)
                                    {
                                        item.Quantity -= 1;
                                        salesList.AddProduct(p, new Product.ProductType[] { }, null, 1, p.Price, StaffId);
                                        salesList.Items.Last().SetDiscount(ProductDiscountType.Percent, 100);
                                    }
                                    else
                                    {
                                        item.SetDiscount(ProductDiscountType.Percent, 100);
                                    }
                                    salesList.RaiseItemsChanged();
                                }
                            }
                        }
                    }

                    complete();
                },
                ActionCancel = complete
            }.Act();
        }

        /// <summary>
        /// A refund is possible only for a recalled sale that is completed and not yet refunded.
        /// </summary>
        private bool CanRefund
        {
            get
            {
                return RecallSale != null && RecallSale.Completed && !RecallSale.Refunded;
            }
        }

        private void ShowRefundDialog()
        {
            if (!CanRefund)
            {
                ErrorMessageBox.ShowAsync("Refund Error", "Cannot refund sale.", null);
                return;
            }

            // A null server id means the sale has not reached the server, so it cannot be
            // refunded.
            if (RecallSale.ID == null)
            {
                ErrorMessageBox.ShowAsync("Refund Error", "The sale has not been submitted to the server and cannot be refunded.", null);
                return;
            }

            permissionsDialog.ShowAsync(Settings.Default.PermissionRefund, () =>
            {
                Controls.SalesScreen.Refund.RefundProcess.Start(RecallSale, () =>
                {
                    NewSale();
                });
            });
        }

        /// <summary>
        /// Refuses an empty sale, then runs one ID check for all items that need it before the
        /// dialog opens.
        /// </summary>
        public void ShowPaymentDialog(bool showAnimation = true, bool selectEftpos = false, bool showItemsSplit = false)
        {
            if (salesList.Items.Count == 0)
            {
                ErrorMessageBox.ShowAsync("Error", "There are no items.", null);
                return;
            }

            if (salesList.Items.Any(i => i.GetProduct().RequiresId && !i.GetSetting(SaleItemSettings.IdVerified)))
            {
                ShowIdVerification(() =>
                {
                    // Every item that needs ID is marked verified, so later openings of the dialog
                    // skip the check.
                    foreach (var item in salesList.Items.Where(p => p.GetProduct().RequiresId))
                    {
                        item.SetSetting(SaleItemSettings.IdVerified, true);
                    }
                    ShowPaymentDialogAfterIDCheck(showAnimation, selectEftpos, showItemsSplit);

                });
            }
            else
            {
                ShowPaymentDialogAfterIDCheck(showAnimation, selectEftpos, showItemsSplit);
            }
        }

        /// <summary>
        /// Saves state before payment so an interrupted payment can be restored.
        /// </summary>
        private void ShowPaymentDialogAfterIDCheck(bool showAnimation, bool selectEftpos, bool showItemsSplit)
        {
            SalesScreenState.Save();

            var hasCashOut = paymentList.Payments.Any(p => p.Type == "cashout");
            salesList.HideAllItemsButtons();
            // The column widths are saved only on the first opening, because reopening for further
            // payments would otherwise save the payment-mode widths.
            if (!paymentDialog.IsVisible)
            {
                _oldSalesButtonsColumnWidth = SalesButtonsColumn.Width;
                _oldSalesListColumnWidth = SalesListColumn.Width;
            }
            if (showAnimation)
            {
                // Rewinds the storyboard and sizes its first keyframe to the current width so the
                // animation fits the screen.
                _showPaymentDialogStoryboard.Seek(TimeSpan.Zero);
                ((_showPaymentDialogStoryboard.Children[3] as DoubleAnimationUsingKeyFrames).KeyFrames[0] as EasingDoubleKeyFrame).Value = this.ActualWidth;
                _showPaymentDialogStoryboard.Begin();

                RemoveAllButton.Visibility = Visibility.Collapsed;

                var brush = _greenBrush;
                NotesButton.Foreground = CustomerButton.Foreground = GuestsButton.Foreground = DiningChoiceButton.Foreground = brush;
            }

            paymentDialog.ShowAsync(
                p => OnPaymentDialogResult(p),
                ClosePaymentDialog,
                salesList,
                paymentList,
                this.Customer,
                hasCashOut,
                ConnectionInfo.HasConnection && BusinessProfile.GiftVouchers,
                productCodeInput,
                selectEftpos,
                showItemsSplit: showItemsSplit);
        }

        private void OnPaymentDialogResult(Payment payment)
        {
            // Cash out is recorded as its own "cashout" payment before the payment itself.
            if (payment != null && payment.CashOut > 0)
            {
                AddPayment(new Payment
                {
                    Amount = payment.CashOut,
                    Type = "cashout"
                });
            }

            if (payment != null)
            {
                AddPayment(payment);
                // Once paid, queued split payments are dropped and the sale completes.
                if (SaleIsPaid)
                {
                    paymentDialog.RemainingPayments.Clear();
                    ClosePaymentDialog();
                    CompleteSale();
                    return;
                }

                // Queued split payments reopen the dialog without animation; otherwise a remaining
                // amount reopens it with the item split view if the last payment split items.
                if (paymentDialog.RemainingPayments.Count > 0 && paymentList.RemainingAmount > 0)
                {
                    ShowPaymentDialog(false);
                    return;
                }

                if (paymentList.RemainingAmount > 0)
                {
                    ShowPaymentDialog(false, showItemsSplit: payment.WasSplitItem);
                    return;
                }
            }
            else
            {
                ClosePaymentDialog();
            }
        }

        /// <summary>
        /// Once slid in, the product column takes all the star space and the sales list is fixed at
        /// 400.
        /// </summary>
        void _showPaymentDialogStoryboard_Completed(object sender, EventArgs e)
        {
            SalesButtonsColumn.Width = new GridLength(1, GridUnitType.Star);
            SalesListColumn.Width = new GridLength(400);
        }

        /// <summary>
        /// After the close animation the dialog is collapsed, and DoButtonLogic runs again so
        /// Discard can reappear now that the dialog is no longer visible.
        /// </summary>
        void _closePaymentDialogStoryboard_Completed(object sender, EventArgs e)
        {
            _closePaymentDialogStoryboard.Stop();
            paymentDialog.Visibility = Visibility.Collapsed;

            DoButtonLogic();
        }

        /// <summary>
        /// Widths are restored straight away, and the close storyboard's second keyframe is set to
        /// the current width before it runs.
        /// </summary>
        void ClosePaymentDialog()
        {
            SalesButtonsColumn.Width = _oldSalesButtonsColumnWidth;
            SalesListColumn.Width = _oldSalesListColumnWidth;
            paymentDialog.CloseAsync();
            ((_closePaymentDialogStoryboard.Children[3] as DoubleAnimationUsingKeyFrames).KeyFrames[1] as SplineDoubleKeyFrame).Value = this.ActualWidth;
            _closePaymentDialogStoryboard.Seek(TimeSpan.Zero);
            _closePaymentDialogStoryboard.Begin();
            var brush = Application.Current.Resources["AccentColor"] as SolidColorBrush;
            NotesButton.Foreground = CustomerButton.Foreground = GuestsButton.Foreground = DiningChoiceButton.Foreground = brush;
        }

        /// <summary>
        /// On recalled or table sales the discard lock is set before the checks below, so it stays
        /// set even if the payment is then refused.
        /// </summary>
        void AddPayment(Payment payment)
        {
            if (RecallSale != null || RecallTable != null)
            {
                this.ChangesCannotBeDiscarded = true;
                this.ChangesCannotBeDiscardedReason = "A payment has been made.";
            }

            // Only one cash out is allowed per sale.
            if (payment.Type == "cashout")
            {
                foreach (var p in paymentList.Payments)
                {
                    if (p.Type == "cashout")
                    {
                        ErrorMessageBox.ShowAsync("Cash Out", "You cannot have cash out twice.", null);
                        return;
                    }
                }
            }

            // Eftpos cannot exceed the balance: with 20 remaining, a 25 Eftpos payment is refused.
            if (payment.Type == "eftpos" && payment.Amount > paymentList.RemainingAmount)
            {
                ErrorMessageBox.ShowAsync("Eftpos Payment", "Customer cannot pay more on Eftpos than the balance.", null);
                return;
            }

            // The cash drawer balance is updated before the payment joins the list.
            CashDrawerBalance.OnPayment(payment);

            paymentList.AddPayment(payment);

            SaleHasChanges = true;
            DoButtonLogic();
            SalesScreenState.Save();
        }

        /// <summary>
        /// With any cash payment, small remainders count as paid: under round-to-10, 0.02 is paid
        /// and 0.03 is not; under round-to-05, up to 0.05 is paid. With no cash, any positive
        /// remainder is unpaid.
        /// </summary>
        bool SaleIsPaid
        {
            get
            {
                if (paymentList.Payments.Any(p => p.Type == "cash"))
                {
                    if (BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CashRoundTo10))
                    {
                        if (paymentList.RemainingAmount > 0.02m)
                        {
                            return false;
                        }
                    }
                    else if (BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CashRoundTo05))
                    {
                        if (paymentList.RemainingAmount > 0.05m)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (paymentList.RemainingAmount > 0m)
                        {
                            return false;
                        }
                    }
                }
                else if (paymentList.RemainingAmount > 0m)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// An unprocessed gift voucher must be set up first, and this method then runs again as the
        /// setup dialog's callback.
        /// </summary>
        void CompleteSale()
        {
            SaleItem giftVoucherSaleItem = salesList.Items.FirstOrDefault(i => i.GetProduct().GiftVoucher && i.SelectedTypes != null && i.SelectedTypes.Count == 1 && i.SelectedTypes[0].Name == "UNPROCESSED");
            if (giftVoucherSaleItem != null)
            {
                GiftCardSetupDialog.ShowAsync(productCodeInput, giftVoucherSaleItem, CompleteSale);
                return;
            }
            // Builds the final sale and applies cash out before the completer dialog opens.
            GenerateSale();
            paymentList.UpdateCashout(RecallSale);
            saleCompleter.ShowAsync(() =>
            {
                if (SelectedDiningChoice == DiningChoice.TakeAway)
                {
                    if (RecallSale?.TakeAwayDetails != null)
                    {
                        // A take-away that already had an Added time is an existing order; after
                        // the update it may be removed from the active list.
                        bool oldOrder = RecallSale.TakeAwayDetails.Added.HasValue;
                        var item = CreateTakeAwayModel(RecallSale);
                        new ZenbeNia.Controls.General.AsyncActionDialog
                        {
                            ActionMessage = "Adding Take Away",
                            FailureMessage = "Failed To Add Take-away.",

                            Action = () =>
                            {
                                TakeAwayClient.AddOrUpdate(item);
                            },
                            ActionSuccess = () =>
                            {
                                if (oldOrder)
                                {
                                    if (item.Id != null)
                                    {
                                        AskToRemoveTakeAway(item);
                                    }
                                    else
                                    {
                                        OnCompleteSale();
                                    }
                                }
                                else
                                {
                                    OnCompleteSale();
                                }
                                _takeAwayChecker.Check();
                            }
                        }.Act();
                        return;
                    }
                }

                OnCompleteSale();
            }, () =>
            {
                // When completion is cancelled, the last payment is removed from both the payment
                // list and the sale.
                if (RecallSale.Payments.Count > 0)
                {
                    var lastPayment = RecallSale.Payments[RecallSale.Payments.Count - 1];
                    paymentList.RemovePayment(lastPayment);
                    paymentList.UpdateCashout(RecallSale);
                    RecallSale.SetPayments(paymentList.Payments);
                }
                DoButtonLogic();
            }, RecallSale, RecallTable);
        }

        /// <summary>
        /// Every outcome, removing, failing to remove or keeping, finishes the sale.
        /// </summary>
        private void AskToRemoveTakeAway(TakeAwayItem item)
        {
            ConfirmMessageBox.ShowAsync("Remove Active Take Away?", "Would you like to remove this sale from the active take aways?", "Remove Active Take Away",
                () => new ZenbeNia.Controls.General.AsyncActionDialog
                {
                    ActionMessage = "Removing Take-away",
                    FailureMessage = "Failed To Add Take-away.",

                    Action = () => TakeAwayClient.RemoveActive(item.Id.Value),
                    ActionFailure = f => OnCompleteSale(),
                    ActionSuccess = () => OnCompleteSale()
                }.Act(), OnCompleteSale, "Keep Active Take Away");
        }

        /// <summary>
        /// Resets the screen, refreshes take-aways, and switches user when the staff permission
        /// asks for it.
        /// </summary>
        private void OnCompleteSale()
        {
            NewSale();
            DoButtonLogic();
            _takeAwayChecker.Check();

            if (BusinessProfile.StaffPermissions.SwitchAfterSale && SwitchUserButton.Visibility == Visibility.Visible)
            {
                SwitchUserButton_Click(this, null);
            }
        }

        /// <summary>
        /// A new Sale gets the register details and staff id only when none exists; the current
        /// screen state is then always copied onto the sale.
        /// </summary>
        public Sale GenerateSale()
        {
            if (RecallSale == null)
            {
                RecallSale = new Sale().LoadCurrentRegisterDetails();
                RecallSale.StaffId = StaffId;
            }

            SetSaleData(RecallSale);

            return RecallSale;
        }

        void SetSaleData(Sale sale)
        {
            sale.SetItems(salesList.Items);
            sale.SetPayments(paymentList.Payments);
            sale.DiscountPercent = paymentList.DiscountPercent;
            sale.Notes = Notes;
            sale.Table = RecallTable;
            // A sale from an e-commerce order keeps its own customer id.
            if (sale.EcommerceOrder == null)
            {
                sale.CustomerId = Customer?.ID;
            }
            // The date is the local time formatted with the current culture.
            sale.Date = DateTime.Now.ToString();

            sale.TableId = RecallTable?.ID;
        }

        /// <summary>
        /// A recalled sale can be parked when it has changes; a new sale can be parked when it has
        /// items.
        /// </summary>
        public bool CanParkSale
        {
            get
            {
                return (RecallSale != null && SaleHasChanges) || (RecallSale == null && salesList.HasItems);
            }
        }

        private void parkRecallSaleButton_Click(object sender, RoutedEventArgs e)
        {
            if (CanParkSale)
            {
                // A missing dining choice on a table sale is set to dine in; otherwise the chooser
                // opens and this handler runs again.
                if (FailDiningChoiceCheck())
                {
                    if (RecallTable != null)
                    {
                        SetDiningChoice(DiningChoice.DineIn);
                    }
                    else
                    {
                        DiningChoiceChooseDialog.ShowAsync(d =>
                        {
                            SetDiningChoice(d);
                            parkRecallSaleButton_Click(sender, e);
                        });
                        return;
                    }
                }
                if (SelectedDiningChoice == DiningChoice.TakeAway)
                {
                    ParkSale();
                }
                else if (RecallSale == null && BusinessProfile.Hospitality)
                {
                    if (!BusinessProfile.Settings.HasFlag(BusinessSettings.JustParkHospitality) && SelectedDiningChoice != DiningChoice.DineIn)
                    {
                        puPark.IsOpen = true;
                    }
                    else
                    {
                        PopupTableParkButton_Click(sender, e);
                    }
                }
                else
                {
                    ParkSale();
                }
            }
            else
            {
                // An unchanged open table must be closed before another sale is recalled.
                if (RecallSale != null && RecallTable != null && !SaleHasChanges)
                {
                    ErrorMessageBox.ShowAsync("Open Table", "Please press 'new sale' to close the table before recalling a sale.", null);
                    return;
                }
                SaleRecallDialog.Show(productCodeInput, s => SetRecalledSale(s));
            }
        }

        /// <summary>
        /// Fails only when take-away is enabled, a dining choice is required and none is selected.
        /// </summary>
        private bool FailDiningChoiceCheck()
        {
            if (TakeAwayManager.IsEnabled)
            {
                if (!SelectedDiningChoice.HasValue && TakeAwayManager.DiningChoiceRequired)
                {
                    return true;
                }
            }

            return false;
        }

        private void PopupParkButton_Click(object sender, RoutedEventArgs e)
        {
            puPark.IsOpen = false;
            ParkSale();
        }

        /// <summary>
        /// Opens the table picker, which calls TablePark with the chosen table.
        /// </summary>
        private void PopupTableParkButton_Click(object sender, RoutedEventArgs e)
        {
            puPark.IsOpen = false;
            tableRecall.Show(AccessKey, StaffId, TablePark);
        }

        /// <summary>
        /// The current state is captured before the async work so the server call merges exactly
        /// what was on screen.
        /// </summary>
        void TablePark(Table table)
        {
            var itemsToAdd = salesList.Items;
            var paymentsToAdd = paymentList.Payments;
            var discountPercentToAdd = paymentList.DiscountPercent;
            var notesToAdd = Notes;
            var customerToAdd = Customer;

            Sale tableSale = null;
            new ZenbeNia.Controls.General.AsyncActionDialog
            {
                ActionMessage = "Table Parking Items",
                FailureMessage = "Failed To Table Park Items",

                Action = () =>
                {
                    // Recalls the table's sale from the server; a locked table is reported through
                    // HandleRecallException.
                    tableSale = ZenbeNia.Master.Tables.TableClient.Recall(table.ID, LocalSettings.Values.PointName);
                    if (tableSale == null)
                    {
                        throw new Exception("Table client recall returned nothing");
                    }
                    // Items and payments are appended; the discount is copied only if the table
                    // had none, notes replace the table's only when non-empty, and a customer
                    // replaces the table's.
                    tableSale.Items.AddRange(itemsToAdd);
                    tableSale.Payments.AddRange(paymentsToAdd);
                    if (tableSale.DiscountPercent == 0 && discountPercentToAdd != 0)
                    {
                        tableSale.DiscountPercent = discountPercentToAdd;
                    }
                    if (!string.IsNullOrEmpty(notesToAdd))
                    {
                        tableSale.Notes = notesToAdd;
                    }
                    if (customerToAdd != null)
                    {
                        tableSale.CustomerId = customerToAdd.ID;
                    }
                },
                TranslateException = ex => HandleRecallException(ex),
                ActionSuccess = () =>
                {
                    // RecallSale is set before RecallTable because the table setter clears the
                    // change flags; the merged sale is then parked without GenerateSale.
                    DoGuestCapture(tableSale, table, () =>
                    {
                        this.RecallSale = tableSale;
                        this.RecallTable = table;
                        ParkSaleConfirmed(tableSale);
                    });

                }
            }.Act();
        }

        /// <summary>
        /// Token printing runs before the kitchen dialog, which later calls done; the kitchen
        /// dialog gets the screen's Notes, not the sale's.
        /// </summary>
        public void PrintKitchenAndTokenItems(Action done, Sale sale, Table table, EcommerceOrderViewModel order = null, bool isManualPrint = false)
        {
            TokenPrintingProcessor.Process(sale);
            KitchenPrintDialog.ShowAsync(done, sale, Notes, table, order, isManualPrint);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            codeKeyboard.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Refreshes which menu entries apply, then toggles the popup placed above the menu button.
        /// </summary>
        public void MenuButton_Click(object sender, RoutedEventArgs e)
        {
            SwitchUserButton.Visibility = VisualHelpers.BoolToVisible(StaffId != null && !BusinessProfile.StaffPermissions.DisableSwitch);
            DashboardButton.Visibility = VisualHelpers.BoolToVisible(StaffId == null);

            CloseRegisterButton.Visibility = VisualHelpers.BoolToVisible(CanCloseRegister);
            SignOutCloseRegisterButton.Visibility = VisualHelpers.BoolToVisible(CanCloseRegister);

            MenuPopup.VerticalOffset = -MenuButton.ActualHeight;
            MenuPopup.IsOpen = !MenuPopup.IsOpen;
        }

        /// <summary>
        /// Closing returns to the login screen, unless switching is disabled.
        /// </summary>
        void SwitchUserButton_Click(object sender, RoutedEventArgs e)
        {
            if (BusinessProfile.StaffPermissions.DisableSwitch)
            {
                return;
            }
            Close();
        }

        /// <summary>
        /// Closes without showing login, then opens the admin screen with the same credentials.
        /// </summary>
        void DashboardButton_Click(object sender, RoutedEventArgs e)
        {
            Close(false);
            MainWindow.ShowAdminScreen(AccessKey, StaffId);
        }

        /// <summary>
        /// No staff id counts as admin; a cached account type other than -1 or 0 also counts, so
        /// type 2 is admin and type 0 is not.
        /// </summary>
        public bool HasAdminPermissions
        {
            get
            {
                if (StaffId == null)
                {
                    return true;
                }

                if (StaffCredentialCache.GetAccountType(StaffId.Value) != -1 && StaffCredentialCache.GetAccountType(StaffId.Value) != 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Closing needs the balance permission and an enabled cash drawer; admins may always
        /// close, others only when non-admin closure is not disabled.
        /// </summary>
        private bool CanCloseRegister
        {
            get
            {
                if (!BusinessProfile.StaffPermissions.BalanceCashBox || BusinessProfile.PointSettings.HasFlag(PointSettings.DisableCashDrawer))
                {
                    return false;
                }
                if (HasAdminPermissions)
                {
                    return true;
                }
                return !BusinessProfile.StaffPermissions.DisableNonAdminRegisterClosure;
            }
        }

        /// <summary>
        /// After the register closes, the open-register dialog is shown again.
        /// </summary>
        private void CloseRegisterButton_Click(object sender, RoutedEventArgs e)
        {
            MenuPopup.IsOpen = false;
            CloseRegisterDialog.ShowCloseRegisterAsync(StaffId, StaffNameText.Text, false, ShowOpenRegister);
        }

        void SignOutButton_Click(object sender, RoutedEventArgs e)
        {
            MenuPopup.IsOpen = false;
            Signout();
        }

        void SignOutCloseRegisterButton_Click(object sender, RoutedEventArgs e)
        {
            MenuPopup.IsOpen = false;
            if (CanCloseRegister)
            {
                CloseRegisterDialog.ShowCloseRegisterAsync(StaffId, StaffNameText.Text, true, Signout);
            }
            else
            {
                Signout();
            }
        }

        /// <summary>
        /// No staff means just close; a staff member without an access key is signed out later by
        /// the cached login; otherwise the server sign-out runs.
        /// </summary>
        void Signout()
        {
            if (StaffId == null)
            {
                Close();
            }
            else if (string.IsNullOrEmpty(AccessKey))
            {
                _logOutOnLogin = true;
                Close();
            }
            else
            {
                SignOut();
            }
        }

        /// <summary>
        /// The sign-out call runs off the UI thread and needs StaffId; the overview uses the
        /// session's sign-in time, or the current time if none is found, and a print error still
        /// finishes sign-out.
        /// </summary>
        void SignOut()
        {
            System.Xml.XmlNode signOutResult = null;
            new ZenbeNia.Controls.General.AsyncActionDialog
            {
                ActionMessage = "Signing Out",
                FailureMessage = "Failed To Sign Out",

                Action = () =>
                {
                    signOutResult = StaffApiFunctions.LogOut(AccessKey, StaffId.Value, true);
                },
                ActionSuccess = () =>
                {
                    try
                    {
                        if (BusinessProfile.StaffPermissions.PrintOverviewOnSignOut)
                        {
                            Printing.PrintOverview(StaffNameText.Text, signOutResult, ActiveSessions.Sessions.FirstOrDefault(s => s.UserId == StaffId)?.SignInTime ?? DateTime.Now);
                        }
                        OnSignOutSuccess();
                    }
                    catch (Exception ex)
                    {
                        ErrorMessageBox.ShowAsync("Error Signing Out", ex.Message, () => OnSignOutSuccess());
                    }
                },
                TranslateException = TranslateSignOutException
            }.Act();
        }

        /// <summary>
        /// Every path returns handled, so the user always ends up signed out, except when they
        /// choose to switch later on the offline prompt.
        /// </summary>
        private ZenbeNia.Controls.General.TranslateExceptionResult TranslateSignOutException(Exception ex)
        {
            if (BusinessProfile.StaffPermissions.PrintOverviewOnSignOut)
            {
                if (ex is ApiException && (ex as ApiException).ApiError == ApiErrors.CannotFindLoggedInAccountInCloud)
                {
                    ErrorMessageBox.ShowAsync("Sign Out Error", "You have logged in somewhere else.\r\n\r\nYour sales report overview cannot be printed.", () => OnSignOutSuccess());
                    return ZenbeNia.Controls.General.TranslateExceptionResult.HandledResult;
                }
                ErrorMessageBox.ShowAsync("Sign Out Error", "Your sales report overview cannot be printed.", () => OnSignOutSuccess());
                return ZenbeNia.Controls.General.TranslateExceptionResult.HandledResult;
            }
            else
            {
                if (ex is ApiException && (ex as ApiException).ApiError == ApiErrors.CannotFindLoggedInAccountInCloud)
                {
                    OnSignOutSuccess();
                    return ZenbeNia.Controls.General.TranslateExceptionResult.HandledResult;
                }

                DeleteMessageBox.ShowAsync("Offline Sign Out", "Signing out without an internet connection will lose your hour logging.", "Delete Hour Logging", "Use Switch Later", () => OnSignOutSuccess(), null, false);
                return ZenbeNia.Controls.General.TranslateExceptionResult.HandledResult;
            }
        }

        private void OnSignOutSuccess()
        {
            if (StaffId.HasValue)
            {
                ActiveSessions.Finish(StaffId.Value);
            }
            Close();
        }

        /// <summary>
        /// Stops scanning, sync, printing and the take-away checker, saves state, pops the scanner
        /// handlers pushed by Show and clears API auth before showing login.
        /// </summary>
        public void Close(bool andShowLogin = true)
        {
            MenuPopup.IsOpen = false;
            productCodeInput.codeInput.Text = string.Empty;
            productCodeInput.StopHardwareHook();
            CloseAllPopups();
            CloseOpenDialogs();
            BackgroundSyncManager.StopSyncTimer();
            PrinterMonitor.Stop();
            SalesScreenState.Save();
            HidBarcodeScannerManager.Instance.PopBarcodeReader();
            HidBarcodeScannerManager.Instance.PopCardReader();
            _takeAwayChecker.Stop();
            ZenbeNia.NewApi.Auth.Clear();
            if (andShowLogin)
            {
                MainWindow.ShowLoginScreen();
            }
        }

        private void btnUncompletedSales_Click(object sender, RoutedEventArgs e)
        {
            UncompletedSalesDialog.Show();
        }

        void btnTables_Click(object sender, RoutedEventArgs e)
        {
            ShowTableRecall();
        }

        /// <summary>
        /// An unchanged table is unlocked before the picker opens; a new sale with items is offered
        /// table parking; a changed recalled sale must be dealt with first.
        /// </summary>
        public void ShowTableRecall()
        {
            if (RecallTable != null)
            {
                if (SaleHasChanges)
                {
                    ErrorMessageBox.ShowAsync("Table " + RecallTable.Name + " Has Changes", "Please park this table.", null);
                    return;
                }
                else
                {
                    UnlockTable(RecallTable, () =>
                    {
                        NewSale();
                        ShowTableRecallAfterChecks();
                    });
                }
            }
            else if (RecallSale == null && salesList.Items.Count > 0)
            {
                ConfirmMessageBox.ShowAsync("Sale In Progress", "Current sale must be Parked or Discarded.", "Table Park Items", () => PopupTableParkButton_Click(null, null), null, "Cancel");
                return;
            }
            else if (RecallSale != null)
            {
                if (SaleHasChanges)
                {
                    ErrorMessageBox.ShowAsync("Sale In Progress", "Current sale must be Parked or Discarded.", null);
                    return;
                }
            }

            ShowTableRecallAfterChecks();
        }

        private void ShowTableRecallAfterChecks()
        {
            tableRecall.Show(AccessKey, StaffId, RecallTableSale);
        }

        /// <summary>
        /// done runs before the feedback flags are set, so SetRecalledSale, whose RecallTable
        /// setter clears changes, runs first and the feedback change is kept.
        /// </summary>
        private void DoCustomerFeedback(Sale sale, Table table, Action done)
        {
            CustomerFeedbackDialog.ShowTableCheckFeedbackAsync(sale.Items, table, hasFeedback =>
            {
                done?.Invoke();
                if (hasFeedback)
                {
                    SaleHasChanges = true;
                    DoButtonLogic();
                    TableCheckSync.Sync();
                }
            }, () =>
            {
                // Cancelling feedback unlocks the table.
                UnlockTable(table);
            });
        }

        /// <summary>
        /// Guests are asked for only when the sale has no count, auto guests is on and the table is
        /// not ParkTheBench.
        /// </summary>
        private void DoGuestCapture(Sale sale, Table table, Action done)
        {
            if (sale.GuestCount == null && BusinessProfile.Settings.HasFlag(BusinessSettings.AutoHospitalityGuests) && table.Type != Table.TableType.ParkTheBench)
            {
                TableGuestCaptureDialog.ShowAsync(c =>
                {
                    Guests = c;
                    sale.GuestCount = c;
                    done?.Invoke();
                });
            }
            else
            {
                done?.Invoke();
            }
        }

        /// <summary>
        /// Recall, then guest capture, then feedback, then the sale is loaded onto the screen.
        /// </summary>
        private void RecallTableSale(Table table)
        {
            Sale recallResult = null;
            new ZenbeNia.Controls.General.AsyncActionDialog
            {
                ActionMessage = "Recalling Table",
                FailureMessage = "Failed To Recall Table",

                Action = () =>
                {
                    recallResult = ZenbeNia.Master.Tables.TableClient.Recall(table.ID, LocalSettings.Values.PointName);
                    if (recallResult == null)
                    {
                        throw new Exception("Table client recall returned nothing");
                    }
                },
                TranslateException = ex => HandleRecallException(ex),
                ActionSuccess = () =>
                {
                    DoGuestCapture(recallResult, table, () =>
                    {
                        DoCustomerFeedback(recallResult, table, () =>
                        {
                            SetRecalledSale(recallResult, table);
                        });
                    });
                }
            }.Act();
        }

        /// <summary>
        /// A locked table shows who locked it and counts as handled; returning null leaves the
        /// error to the dialog's default handling.
        /// </summary>
        private ZenbeNia.Controls.General.TranslateExceptionResult HandleRecallException(Exception ex)
        {
            if (ex is TableLockedException recallTableLockedEx)
            {
                ErrorMessageBox.ShowAsync("Table Locked", "Table is locked by: " + recallTableLockedEx.Message, null);
                return new ZenbeNia.Controls.General.TranslateExceptionResult { Handled = true };
            }

            return null;
        }

        /// <summary>
        /// A null sale is ignored; RecallTable is assigned after RecallSale so its setter leaves
        /// the loaded sale unchanged.
        /// </summary>
        public void SetRecalledSale(Sale sale, Table table = null)
        {
            if (sale == null)
            {
                return;
            }

            RecallSale = sale;
            RecallTable = table;
            Notes = RecallSale.Notes;
            NotesCanAdd = !RecallSale.Completed;
            SetCustomer(sale.GetCustomerUnsafe(), false);
            CustomerButton.IsEnabled = true;

            salesList.LoadFromSale(RecallSale);
            paymentList.LoadFromSale(RecallSale);

            // Dine in wins when items carry both flags; with neither flag the choice is cleared.
            if (sale.Items.Any(i => i.GetSetting(SaleItemSettings.DineIn)))
            {
                SelectedDiningChoice = DiningChoice.DineIn;
            }
            else if (sale.Items.Any(i => i.GetSetting(SaleItemSettings.TakeAway)))
            {
                SelectedDiningChoice = DiningChoice.TakeAway;
            }
            else
            {
                SelectedDiningChoice = null;
            }


            // The dining choice is locked for completed sales and for take-aways that already have
            // details.
            DiningChoiceButton.IsEnabled = !RecallSale.Completed;
            if (SelectedDiningChoice == DiningChoice.TakeAway && sale.TakeAwayDetails != null)
            {
                DiningChoiceButton.IsEnabled = false;
            }

            Guests = RecallSale.GuestCount;
            GuestsButton.IsEnabled = !RecallSale.Completed;

            DoButtonLogic();
        }

        /// <summary>
        /// Opening the drawer needs permission and is logged as a staff event when a staff member
        /// is signed in.
        /// </summary>
        void OpenCashBoxButton_Click(object sender, RoutedEventArgs e)
        {
            puCashDrawer.IsOpen = false;
            permissionsDialog.ShowAsync(Settings.Default.PermissionOpenCashBox, () =>
            {
                CashBox.Open();
                if (StaffId != null)
                {
                    QueuedApiClientActions.StaffEvent(new StaffEvent
                    {
                        EventType = StaffEventType.OpenCashDrawer,
                        StaffId = StaffId.Value,
                        Information = LocalSettings.Values.PointName
                    });
                }
            });
        }

        /// <summary>
        /// The banner shows when there is no connection or no access key.
        /// </summary>
        void UpdateWorkingOffline()
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke((System.Windows.Forms.MethodInvoker)UpdateWorkingOffline);
                return;
            }
            WorkingOffline.Visibility = VisualHelpers.BoolToVisible(!ConnectionInfo.HasConnection || string.IsNullOrEmpty(AccessKey));
        }

        /// <summary>
        /// Payments cannot be removed on completed or refunded sales or while paying; after removal
        /// the user is told to return it to the customer.
        /// </summary>
        void paymentList_PaymentClicked(Payment payment)
        {
            if (RecallSale?.Completed ?? false)
            {
                ErrorMessageBox.ShowAsync("Error", "Cannot remove a payment on a completed sale.", null);
                return;
            }
            if (RecallSale?.Refunded ?? false)
            {
                ErrorMessageBox.ShowAsync("Error", "Cannot remove a payment on a refunded sale.", null);
                return;
            }
            if (paymentDialog.IsVisible)
            {
                ErrorMessageBox.ShowAsync("Error", "Cannot remove a payment while payment process is open.", null);
                return;
            }
            DeleteMessageBox.ShowAsync("Remove Payment", $"Are you sure you wish to remove the payment of {Finance.Format(payment.Amount)} ({payment.TypeText})?", "Remove Payment", "Keep Payment", () =>
            {
                InfoMessageBox.ShowAsync("Return Payment", $"Return payment of {Finance.Format(payment.Amount)} ({payment.TypeText}) to customer.", "Ok", null);
                paymentList.RemovePayment(payment);
                SaleHasChanges = true;
                if (RecallSale != null)
                {
                    // Removing a payment from a recalled sale blocks discarding it.
                    ChangesCannotBeDiscarded = true;
                    ChangesCannotBeDiscardedReason = "A payment was removed.";
                }
                DoButtonLogic();
                SalesScreenState.Save();
            }, null, true);
        }

        /// <summary>
        /// A null type means the selector was cancelled.
        /// </summary>
        void AddProductToSalesList(Product product, decimal quantity, decimal price)
        {
            ProductTypeSelectorDialog.ShowAsync(this.ProductOptions2Selector, product, null, (type, option2Ids) =>
            {
                if (type == null)
                {
                    return;
                }
                SaleHasChanges = true;
                if (product.GiftVoucher)
                {
                    // Gift vouchers get the "UNPROCESSED" option, which CompleteSale looks for to
                    // start gift card setup.
                    salesList.AddProduct(product, new Product.ProductType[] { new Product.ProductType("UNPROCESSED") }, null, quantity, price, StaffId, () =>
                    {
                        ShowRecommendations(product);
                    });
                    return;
                }
                var productPrice = price;
                // Unless the product asks for a price, a customer category entry wins, then cost
                // price, then wholesale price, each only when set above zero.
                if (!product.AskForPrice && this.Customer != null && this.Customer.GetCategory() != null)
                {
                    var categoryPrice = Products.CustomerCategoryPricing?.FirstOrDefault(cp => cp.ProductId == product.ID && cp.ItemId == this.Customer.CategoryId);
                    if (categoryPrice != null)
                    {
                        productPrice = categoryPrice.Price;
                    }
                    else if (this.Customer.GetCategory().CostPrice && product.CostPrice > 0m)
                    {
                        productPrice = product.CostPrice;
                    }
                    else if (this.Customer.GetCategory().WholesalePrice && product.WholesalePrice > 0m)
                    {
                        productPrice = product.WholesalePrice;
                    }
                }
                salesList.AddProduct(product, type, option2Ids, quantity, productPrice, StaffId, () => ShowRecommendations(product));
                // Combos are detected after each add, and the dining flags are applied to every
                // item.
                salesList.DetectCombos(StaffId);
                UpdateDiningFlags();
            });
        }

        /// <summary>
        /// Items already built as a SaleItem are added directly, with no option selector or
        /// customer pricing.
        /// </summary>
        void AddSaleItemToSalesList(SaleItem item)
        {
            SaleHasChanges = true;
            salesList.AddNewSaleItem(item);
        }

        private void ShowRecommendations(Product product)
        {
            if (!product.Recommendations)
            {
                return;
            }

            // Each recommended product is added as one unit through AddProductToSale.
            productRecommender.Show(product, products =>
            {
                if (products != null && products.Length > 0)
                {
                    foreach (var p in products)
                    {
                        AddProductToSale(p);
                    }
                }
            });
        }

        void CalendarButton_Click(object sender, RoutedEventArgs e)
        {
            ShowCalendar();
        }

        /// <summary>
        /// Fails with a message when the calendar is off; the appointment id opens that
        /// appointment.
        /// </summary>
        private void ShowCalendar(int? appointmentId = null)
        {
            if (!BusinessProfile.Calendar)
            {
                ErrorMessageBox.ShowAsync("Error", "Calendar is not enabled for this business", null);
                return;
            }

            CloseAllPopups();
            var calendar = new Calendar();
            MainWindow.Current.AddAsyncDialog(calendar);
            calendar.ShowAsync(_staffId, _accessKey, null, appointmentId);
        }

        /// <summary>
        /// Blocked when a payment made or removed locked the sale against discarding.
        /// </summary>
        void RemoveAllButton_Click(object sender, RoutedEventArgs e)
        {
            if (ChangesCannotBeDiscarded)
            {
                if (!string.IsNullOrEmpty(ChangesCannotBeDiscardedReason))
                {
                    ErrorMessageBox.ShowAsync("Changes Prevent Discarding", ChangesCannotBeDiscardedReason, null);
                }
                else
                {
                    ErrorMessageBox.ShowAsync("Changes to sale prevent you discarding the changes.", null);
                }
                return;
            }

            //If its a recalled sale...
            if (RecallSale != null)
            {
                //If the sale has been completed, just clear it
                if (RecallSale.Completed)
                {
                    // A completed sale is cleared without confirmation, unlocking its table first.
                    UnlockTable(RecallTable);
                    salesList.ClearAll();
                    salesList.SaleItemQuantityChanged();
                    NewSale();
                    DoButtonLogic();
                    return;
                }
                //Recalled table
                else if (RecallTable != null)
                {
                    if (SaleHasChanges)
                    {
                        DeleteMessageBox.ShowAsync("Discard Changes", "Are you sure you want to discard changes to this table?", "Discard Changes", "Keep Changes", () => Discard(), null, true);
                        return;
                    }
                    else if (!SaleHasChanges)
                    {
                        //Unlock the recalled table
                        UnlockTable(RecallTable);
                        // An unchanged table is unlocked and closed without confirmation.
                        NewSale();
                        return;
                    }
                }
                //Recalled sale which is not table
                else
                {
                    if (SaleHasChanges)
                    {
                        DeleteMessageBox.ShowAsync("Discard Changes", "Are you sure you want to discard changes to this sale?", "Discard Changes", "Keep Changes", () => Discard(), null, true);
                        return;
                    }
                }
            }
            else
            {
                // A new sale with payments cannot be discarded until they are removed.
                if (paymentList.Payments.Count > 0)
                {
                    ErrorMessageBox.ShowAsync("Sale Has Payments", "Sale cannot be discarded when payments have been made.\r\n\r\nRemove payments by clicking on \"Paid\".", null);
                    return;
                }

                DeleteMessageBox.ShowAsync("Discard Sale", "Are you sure you want to discard this sale?", "Discard Sale", "Keep Sale", () => Discard(), null, true);
                return;
            }

            Discard();
        }

        /// <summary>
        /// Discarding needs the clear-all permission; a new, never-parked sale is logged as a
        /// cancelled sale with item count and remaining amount.
        /// </summary>
        private void Discard()
        {
            permissionsDialog.ShowAsync(Settings.Default.PermissionClearAllItems, () =>
            {
                if (RecallSale == null)
                {
                    //Log discarded sale as staff event
                    if (StaffId != null)
                    {
                        QueuedApiClientActions.StaffEvent(new StaffEvent
                        {
                            EventType = StaffEventType.CancelSale,
                            StaffId = StaffId.Value,
                            Information = salesList.TotalItemCount.ToString() + " items. " + Finance.Format(paymentList.RemainingAmount) + " remaining"
                        });
                    }
                }
                UnlockTable(RecallTable);
                NewSale();
            });
        }

        /// <summary>
        /// A null table finishes at once; otherwise done runs only after the server unlock
        /// succeeds.
        /// </summary>
        private void UnlockTable(Table table, Action done = null)
        {
            if (table == null)
            {
                done?.Invoke();
                return;
            }

            new ZenbeNia.Controls.General.AsyncActionDialog
            {
                ActionMessage = "Unlocking Table",
                FailureMessage = "Failed To Unlock Table",

                Action = () =>
                {
                    ZenbeNia.Master.Tables.TableClient.UnlockTable(table.ID);
                },
                ActionSuccess = () =>
                {
                    done?.Invoke();
                }
            }.Act();
        }

        void salesList_MouseDown(object sender, MouseButtonEventArgs e)
        {
            CloseAllPopups();
            HideKeyboard();
            productCodeInput.codeInput.Text = string.Empty;
        }

        /// <summary>
        /// Stores the credentials and logs in now if online; ConnectionInfo_StatusChanged retries
        /// once a connection returns.
        /// </summary>
        internal void LoginOnceOnline(string username, string password)
        {
            _cacheUsername = username;
            _cachePassword = password;
            if (ConnectionInfo.HasConnection)
            {
                DoCacheLogin();
            }
        }

        void DoCacheLogin()
        {
            if (string.IsNullOrEmpty(_cacheUsername))
            {
                return;
            }

            StaffLogin login = new StaffLogin();
            login.AsyncLoginResult += login_AsyncLoginResult;
            login.LoginAsync(_cacheUsername, _cachePassword, LocalSettings.Values.PointName, Licencing.GetMacAddress());
        }

        void login_AsyncLoginResult(StaffLogin sender, StaffLogin.LoginResult result)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new StaffLogin.AsyncLoginResultHandler(login_AsyncLoginResult), sender, result);
                return;
            }

            // A rejected access key removes the cached credentials and closes the screen.
            ConnectionInfo.ProcessError(result);
            if (result.ApiError != null && result.ApiError.ApiError == ApiErrors.AccessKeyNotValid)
            {
                StaffCredentialCache.Remove(result.Username);
                Close();
                return;
            }
            // On success the cached credentials are cleared, then the session is either logged out
            // or shown without reopening the register.
            if (!string.IsNullOrEmpty(result.AccessKey))
            {
                _cacheUsername = string.Empty;
                _cachePassword = string.Empty;
                if (_logOutOnLogin)
                {
                    LogOutOnLogin(result.AccessKey, result.UserId);
                }
                else
                {
                    Show(result.AccessKey, result.UserId, result.FullName, false);
                    ActiveSessions.Start(result.Username, result.FullName, result.AccessKey, result.UserId);
                    BackgroundSyncManager.RestartSync();
                    // A result Type of 1 shows the account-type message, removes the cached
                    // credentials and signs out.
                    if (result.Type == 1)
                    {
                        ErrorMessageBox.ShowAsync("Error", "Your account type has changed, please log in again.", null);
                        StaffCredentialCache.Remove(result.Username);
                        OnSignOutSuccess();
                    }
                }
            }
        }

        /// <summary>
        /// Errors are ignored, since this only ends a session the user has already left.
        /// </summary>
        private void LogOutOnLogin(string accessKey, int userId)
        {
            try
            {
                StaffApiFunctions.LogOut(accessKey, userId, true);
            }
            catch
            {
            }
        }

        internal void LoginOnceOnline(string quickCode)
        {
            _cacheQuickCode = quickCode;
            if (ConnectionInfo.HasConnection)
            {
                DoCacheQuickLogin();
            }
        }

        void DoCacheQuickLogin()
        {
            if (string.IsNullOrEmpty(_cacheQuickCode))
            {
                return;
            }

            StaffLogin login = new StaffLogin();
            login.AsyncLoginResult += login_AsyncQuickLoginResult;
            login.QuickLoginAsync(_cacheQuickCode, LocalSettings.Values.ProfileAccessKey, LocalSettings.Values.PointName, Licencing.GetMacAddress());
        }

        /// <summary>
        /// Same as login_AsyncLoginResult for quick codes; the cached code is cleared only when the
        /// screen is shown.
        /// </summary>
        void login_AsyncQuickLoginResult(StaffLogin sender, StaffLogin.LoginResult result)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new StaffLogin.AsyncLoginResultHandler(login_AsyncQuickLoginResult), sender, result);
                return;
            }

            if (result.ApiError != null && result.ApiError.ApiError == ApiErrors.AccessKeyNotValid)
            {
                StaffCredentialCache.RemoveQuickCode(result.Username);
                Close();
                return;
            }
            if (!string.IsNullOrEmpty(result.AccessKey))
            {
                if (_logOutOnLogin)
                {
                    LogOutOnLogin(result.AccessKey, result.UserId);
                }
                else
                {
                    _cacheQuickCode = string.Empty;
                    Show(result.AccessKey, result.UserId, result.FullName, false);
                }
            }
        }

        void ConnectionInfo_StatusChanged(object sender, EventArgs e)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke((EventHandler)ConnectionInfo_StatusChanged, sender, e);
                return;
            }

            // When a connection returns with no access key, both kinds of cached login are
            // retried.
            if (ConnectionInfo.HasConnection && string.IsNullOrEmpty(AccessKey))
            {
                if (!string.IsNullOrEmpty(_cacheUsername))
                {
                    DoCacheLogin();
                }
                if (!string.IsNullOrEmpty(_cacheQuickCode))
                {
                    DoCacheQuickLogin();
                }
            }

            DoButtonLogic();
            UpdateWorkingOffline();
        }

        /// <summary>
        /// Zero while the keyboard is hidden.
        /// </summary>
        public double KeyboardHeight
        {
            get
            {
                if (!codeKeyboard.IsVisible)
                {
                    return 0;
                }
                return codeKeyboard.Height;
            }
        }

        private void btnGiftVoucher_Click(object sender, RoutedEventArgs e)
        {
            GiftCardLookupDialog.ShowAsync();
        }

        /// <summary>
        /// Also cancels and clears an open search.
        /// </summary>
        void DismissKeyboardButton_Click(object sender, RoutedEventArgs e)
        {
            HideKeyboard();
            if (codeSearchResults.IsVisible)
            {
                productCodeInput.Cancel();
                codeSearchResults.ClearResults();
                codeSearchResults.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Product button clicks bubble up as routed events, so the button is read from
        /// OriginalSource.
        /// </summary>
        private void SalesList_OnClick(object sender, RoutedEventArgs e)
        {
            var productButton = e.OriginalSource as Controls.SalesScreen.ProductSelector.ProductButtonBase;
            if (productButton != null)
            {
                AddProductToSale(productButton.Product);
            }
        }

        /// <summary>
        /// A completed sale starts a new one and adds at the product's base price; otherwise the
        /// price comes from PricingManager for the current tier and customer.
        /// </summary>
        void AddProductToSale(Product product)
        {
            if (RecallSale != null && RecallSale.Completed)
            {
                ConfirmMessageBox.ShowAsync("Sale already completed", "Would you like to start a new sale?", "New Sale", () =>
                {
                    ParkSale(() =>
                    {
                        AddProductToSalesList(product, 1, product.Price);
                    });
                });
            }
            else
            {
                productCodeInput.codeInput.Text = string.Empty;
                HideKeyboard();
                AddProductToSalesList(product, 1, PricingManager.GetPrice(product));
            }
        }

        private void BtnEftposAdmin_Click(object sender, RoutedEventArgs e)
        {
            puEftposAdmin.IsOpen = true;
        }

        private void SalesScreen_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            DeterminebtnPayEftposOpacity();
        }

        /// <summary>
        /// Below a pay button width of 310 the Eftpos button fades out and stops taking clicks, and
        /// the margins stop reserving its width; above a screen width of 1000 the park button shows
        /// text at width 160.
        /// </summary>
        private void DeterminebtnPayEftposOpacity()
        {
            btnPayEftpos.IsHitTestVisible = btnPay.ActualWidth > 310;
            btnPayEftpos.Opacity = btnPay.ActualWidth > 310 ? 1 : 0;
            PayButtonContent.Margin = btnPayEftpos.IsVisible && btnPay.ActualWidth > 310 ? new Thickness(24, 0, btnPayEftpos.Width, 0) : new Thickness(24, 0, 0, 0);
            ToPayLabel.Margin = btnPayEftpos.IsVisible && btnPay.ActualWidth > 310 ? new Thickness(0, 0, btnPayEftpos.Width + 16, 4) : new Thickness(0, 0, 24, 4);

            btnParkRecall.TextVisible = ActualWidth > 1000;
            btnParkRecall.Width = ActualWidth > 1000 ? 160 : 120;
        }

        /// <summary>
        /// With a finishable drawer balance the drawer popup opens; otherwise the drawer opens
        /// directly.
        /// </summary>
        private void BtnCashDrawer_OnClick(object sender, RoutedEventArgs e)
        {
            if (CashDrawerBalance.CanFinish)
            {
                puCashDrawer.IsOpen = true;
            }
            else
            {
                OpenCashBoxButton_Click(sender, e);
            }
        }

        private void WithdrawCash_OnClick(object sender, RoutedEventArgs e)
        {
            puCashDrawer.IsOpen = false;

            permissionsDialog.ShowAsync(Settings.Default.PermissionWithdrawCash, () =>
            {
                WidthdrawCashDialog.ShowAsync(StaffId);
            });
        }

        public void CloseOpenDialogs()
        {
            if (OpenRegisterDialog.IsVisible)
            {
                OpenRegisterDialog.Hide();
            }

            if (CloseRegisterDialog.IsVisible)
            {
                CloseRegisterDialog.Hide();
            }
        }

        private void PrintReceipt_Click(object sender, RoutedEventArgs e)
        {
            SaleCompleter.PrintReceipt(RecallSale);
        }

        /// <summary>
        /// Toggles text on every toolbar button except the kebab and park buttons; the Eftpos label
        /// follows the last one toggled.
        /// </summary>
        private void KebabToolbarButton_Click(object sender, RoutedEventArgs e)
        {
            var isItTextVisible = false;
            foreach (var c in BottomToolbarContainer.Children)
            {
                var b = c as ZenbeNia.Controls.General.SalesScreenBottomToolbarButton;
                if (b != null && b != KebabToolbarButton && b != btnParkRecall)
                {
                    b.TextVisible = !b.TextVisible;
                    isItTextVisible = b.TextVisible;
                }
            }
            EftposLabel.Visibility = VisualHelpers.BoolToVisible(isItTextVisible);
        }

        private void PrinterQueueButton_Click(object sender, RoutedEventArgs e)
        {
            // With no receipt printer set up, it offers to open hardware setup and refreshes the
            // status afterwards.
            if (string.IsNullOrEmpty(LocalSettings.Values.ModernReceiptEngineSettings.PrinterName))
            {
                ConfirmMessageBox.ShowAsync("No Receipt Printer Set Up", "Would you like to setup a receipt printer now?", "Set Up Printer", () => MainWindow.ShowHardwareSetup(2, UpdatePrinterStatus), null, "Cancel");
                return;
            }

            // Only printers with waiting items are listed.
            StringBuilder sb = new StringBuilder();
            if (PrinterMonitor.ReceiptCount > 0)
            {
                sb.AppendLine(string.Format("{0} Receipt Printer Items", PrinterMonitor.ReceiptCount));
            }
            if (PrinterMonitor.KitchenCount > 0)
            {
                sb.AppendLine(string.Format("{0} Kitchen Printer Items", PrinterMonitor.KitchenCount));
            }
            if (PrinterMonitor.KitchenAuxCount > 0)
            {
                sb.AppendLine(string.Format("{0} Auxillary Kitchen Printer Items", PrinterMonitor.KitchenAuxCount));
            }
            sb.AppendLine();
            sb.AppendLine("Please check your printer settings");
            InfoMessageBox.ShowAsync("Items Waiting To Print", sb.ToString(), "Ok", null);
        }

        private void EcommerceButton_Click(object sender, RoutedEventArgs e)
        {
            EcommerceOrdersDialog.ShowAsync();
        }

        void PrintReportsButton_Click(object sender, RoutedEventArgs e)
        {
            PrintReportsDialog.ShowAsync();
        }

        /// <summary>
        /// The count is stored on RecallSale when there is one; the Guests label is updated either
        /// way.
        /// </summary>
        private void GuestsButton_Click(object sender, RoutedEventArgs e)
        {
            TableGuestCaptureDialog.ShowAsync(c =>
            {
                if (RecallSale == null)
                {
                    if (System.Diagnostics.Debugger.IsAttached)
                        System.Diagnostics.Debugger.Break();
                }
                else
                {
                    RecallSale.GuestCount = c;
                }
                Guests = c;
                SaleHasChanges = true;
                DoButtonLogic();
            });
        }

        private void btnTakeAway_Click(object sender, RoutedEventArgs e)
        {
            // Take-aways can be opened only when no new or changed sale is in progress.
            if ((RecallSale == null && salesList.Items.Count > 0) || (RecallSale != null && SaleHasChanges))
            {
                ErrorMessageBox.ShowAsync("Sale In Progress", "Current sale must be Parked or Discarded.", null);
                return;
            }

            TakeAwayQueueDialog.ShowAsync(s => SetRecalledSale(s), () => _takeAwayChecker.Check());
        }

        /// <summary>
        /// Both flags on every item follow the current choice; a null choice clears both.
        /// </summary>
        private void UpdateDiningFlags()
        {
            foreach (var item in salesList.Items)
            {
                item.SetSetting(SaleItemSettings.DineIn, SelectedDiningChoice == DiningChoice.DineIn);
                item.SetSetting(SaleItemSettings.TakeAway, SelectedDiningChoice == DiningChoice.TakeAway);
            }
        }

        private void DiningChoiceButton_Click(object sender, RoutedEventArgs e)
        {
            DiningChoiceChooseDialog.ShowAsync(SetDiningChoice);
        }

        /// <summary>
        /// Choosing marks the sale changed, so the flags are reapplied and the buttons refreshed.
        /// </summary>
        private void SetDiningChoice(DiningChoice choice)
        {
            SelectedDiningChoice = choice;
            SaleHasChanges = true;
            UpdateDiningFlags();
            DoButtonLogic();
        }
    }
}
