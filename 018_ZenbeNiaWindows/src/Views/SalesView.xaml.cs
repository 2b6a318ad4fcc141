/*
 * Sales screen for WPF that implements ISalesView. It mostly turns clicks, key presses and
 * sale-item events into outgoing events, and exposes its named controls as interface properties
 * for the caller to drive. The constructor wires the handlers, moves the shared static
 * SalesButtons into MainContent and sets the column layout. ViewClosed removes the item, product
 * and key handlers and takes SalesButtons out again, so another instance can host it. Product
 * buttons are held back while the custom grid is visible, and _lastTotal keeps the latest totals
 * so product buttons shown later can display them.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.ProductGrid;
using ZenbeNia.Windows.Controls;
using ZenbeNia.Windows.Controls.CustomGrid;
using ZenbeNia.Windows.Controls.ProductSelector;
using ZenbeNia.Windows.Controls.SaleItems;
using ZenbeNia.Windows.Platform;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Colors = ZenbeNia.Public.AppLogic.View.Colors;
using ISalesView = ZenbeNia.Public.AppLogic.View.Sales.ISalesView;

namespace ZenbeNia.Windows.Views;

public partial class SalesView : View, ISalesView
{
  /// <summary>
  /// Toggled by MoreButton_Click and written into each toolbar ExtendedButton's Tag as "True" or
  /// "False".
  /// </summary>
  private bool _moreExtended;

  protected override View.AnimationStyles AnimationStyle => View.AnimationStyles.Scroll;

  public SalesView()
  {
    InitializeComponent();

    ((IButton)btnPay).Clicked += (s, e) =>
    {
      // Block pay if there is a payment menu waiting
      if (PayMenu == null || PayMenu.Count() <= 0)
        PayClickedOrF1Pressed?.Invoke(this, EventArgs.Empty);
    };

    // Each clock text update recomputes the 18+ date, so the date rolls over with the day without
    // a separate timer.
    ctbTime.TextUpdated += (s, e) => { UpdateIdLabel(); };
    UpdateIdLabel();

    // Adding from each of theme types
    ProductButton.Clicked += ProductButton_Clicked;
    // Both theme variants of the product button and the custom grid feed the single
    // ProductButton_Clicked path.
    ProductButtonLight.Clicked += ProductButton_Clicked;

    // Listen to sale events from the container
    SaleItemControl.DeleteClicked += SaleItemControl_DeleteClicked;
    SaleItemControl.QuantityClicked += SaleItemControl_QuantityClicked;
    SaleItemControl.PriceClicked += SaleItemControl_PriceClicked;
    SaleItemControl.DiscountClicked += SaleItemControl_DiscountClicked;
    SaleItemControl.OptionsClicked += SaleItemControl_OptionsClicked;
    SaleItemControl.NotesClicked += SaleItemControl_NotesClicked;
    SaleItemControl.CourseClicked += SaleItemControl_CourseClicked;
    CustomGrid.Clicked += ProductButton_Clicked;

    // Function keys come through the window, so they work wherever the focus is.
    Loaded += (s, e) =>
    {
      // Loaded can fire more than once for the same view, so the handler is removed before it is
      // added. Each key press then raises its event exactly once.
      MainWindow.Current.PreviewKeyDown -= Window_PreviewKeyDown;
      MainWindow.Current.PreviewKeyDown += Window_PreviewKeyDown;
    };

    // Sometimes moved into the currentsale view, don't want it there
    if (!MainContent.Children.Contains(SalesButtons))
    {
      // SalesButtons is one static instance shared by every SalesView. A WPF element can have only
      // one parent, so it is detached from whatever Grid still holds it before being added here.
      if (SalesButtons.Parent is Grid pg)
        pg.Children.Remove(SalesButtons);

      MainContent.Children.Add(SalesButtons);
    }

    // Any visibility change among the three dining buttons re-evaluates whether their shared
    // container is needed.
    btnDining.VisibleChanged += (s, e) => { UpdateDiningGuests(); };
    btnGuests.VisibleChanged += (s, e) => { UpdateDiningGuests(); };
    btnOrderNumber.VisibleChanged += (s, e) => { UpdateDiningGuests(); };

    btnNotesAdd.VisibleChanged += (s, e) => { UpdateNotesCustomer(); };
    btnNotesEdit.VisibleChanged += (s, e) => { UpdateNotesCustomer(); };
    btnCustomerAdd.VisibleChanged += (s, e) => { UpdateNotesCustomer(); };
    btnCustomerEdit.VisibleChanged += (s, e) => { UpdateNotesCustomer(); };

    // The custom grid starts hidden, so product buttons can show until ShowCustomGrid is called.
    CustomGrid.SetVisibility(false);

    UpdateAlignment();

    ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
    // ThemeManager is static and would keep this view reachable through the handler, so the
    // subscription is dropped on Unloaded.
    Unloaded += (s, e) => { ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged; };

    btnTheme.ContextMenu =
      new ContextMenuItem[]
      {
        new(ButtonIcon.LightOn, "Auto", () => { ThemeManager.Theme = ThemeManager.Themes.Auto; }),
        new(ButtonIcon.Sun, "Light", () => { ThemeManager.Theme = ThemeManager.Themes.Light; }),
        new(ButtonIcon.Moon, "Dark", () => { ThemeManager.Theme = ThemeManager.Themes.Dark; })
      };

    RefreshThemeButton();

    // The logo check depends on where the toolbar buttons land, so it reruns whenever this view or
    // the button container resizes.
    SizeChanged += (s, e) => { RefreshLogoVisibility(); };
    ToolbarButtonsContainer.SizeChanged += (s, e) => { RefreshLogoVisibility(); };
  }

  public ZenbeNia.Public.AppLogic.Controls.ITextBlock ItemsCount { get; } = new ExtendedTextBlock();
  public IButton CameraBarcodeScanner { get; } = new ExtendedButton();

  private void RefreshLogoVisibilityDelayed()
  {
    // Runs on the thread pool so the one-second wait does not block; the actual check is handed
    // back through UpdateUi.
    Task.Run(async () =>
    {
      // Need to trigger it some time after it is initially switched to
      await Task.Delay(1000);
      UpdateUi(RefreshLogoVisibility);
    });
  }

  private void RefreshLogoVisibility()
  {
    try
    {
      // TransformToAncestor throws if the element is not yet under the window in the visual tree;
      // the empty catch then leaves the logo's visibility unchanged.
      var topBarLeftPos = ToolbarLogoContainer.TransformToAncestor(MainWindow.Current).Transform(new Point(0, 0));
      var topBarActionPos = ToolbarButtonsContainer.TransformToAncestor(MainWindow.Current).Transform(new Point(0, 0));

      // If the top bar button container is in front of the logo hide the logo
      ToolbarLogoContainer.Visibility = topBarActionPos.X <= (topBarLeftPos.X + ToolbarLogoContainer.ActualWidth) ? Visibility.Hidden : Visibility.Visible;
    }
    catch
    { }
  }

  private void UpdateIdLabel()
  {
    // Anyone born on or before the displayed date is at least 18 today.
    txt18Plus.Text = DateTime.Now.AddYears(-18).ToShortDateString();
  }

  private void ThemeManager_ThemeChanged(object? sender, EventArgs e)
  {
    RefreshThemeButton();
  }

  private void RefreshThemeButton()
  {
    btnTheme.Text = ThemeManager.Theme.ToString();
  }

  private void UpdateDiningGuests()
  {
    // Only show the container if any of them are visible
    DiningGuestsContainer.SetVisibility(btnDining.Visible || btnGuests.Visible || btnOrderNumber.Visible);
  }

  private void UpdateNotesCustomer()
  {
    // Columns is set to the count of visible buttons, so two visible buttons split the row evenly.
    // With none visible it is 0 and the container is hidden.
    var buttons = new[] { btnNotesEdit, btnCustomerEdit, btnCustomerAdd, btnNotesAdd };

    // Only show the container if any of them are visible
    NotesCustomerContainer.SetVisibility(buttons.Any(btn => btn.Visible));

    // 50/50
    NotesCustomerContainer.Columns = buttons.Sum(btn => btn.Visible ? 1 : 0);
  }

  private void UpdateAlignment()
  {
    // Left alignment puts the product area in column 0 and the current sale in column 1; otherwise
    // the two swap.
    bool left = WindowsSettings.LeftAlignProductButtons;

    // The star ratio is 0.34 to 0.66, and only the sale column is clamped, between 360 and 600
    // pixels. At 1600 wide the sale side gets 544. At 2000 it is capped at 600 and the product
    // side takes the rest. At 900 it is raised to 360.
    double baseWidth = 0.34;
    double maxWidth = 600;
    double minWidth = 360;

    double extendedWidth = 0.66;

    if (left)
    {
      cdLeft.Width = new GridLength(extendedWidth, GridUnitType.Star);
      cdLeft.MaxWidth = double.PositiveInfinity;
      cdLeft.MinWidth = 0;

      cdRight.Width = new GridLength(baseWidth, GridUnitType.Star);
      cdRight.MaxWidth = maxWidth;
      cdRight.MinWidth = minWidth;

      // SalesButtons, CustomGrid and ProductGridBackground always share a column, so the product
      // area moves as one unit.
      Grid.SetColumn(CurrentSaleGrid, 1);
      Grid.SetColumn(SalesButtons, 0);
      Grid.SetColumn(CustomGrid, 0);
      Grid.SetColumn(ProductGridBackground, 0);

      SalesButtons.Left = left;
    }
    else
    {
      cdLeft.Width = new GridLength(baseWidth, GridUnitType.Star);
      cdLeft.MaxWidth = maxWidth;
      cdLeft.MinWidth = minWidth;

      cdRight.Width = new GridLength(extendedWidth, GridUnitType.Star);
      cdRight.MaxWidth = double.PositiveInfinity;
      cdRight.MinWidth = 0;

      Grid.SetColumn(CurrentSaleGrid, 0);
      Grid.SetColumn(SalesButtons, 1);
      Grid.SetColumn(CustomGrid, 1);
      Grid.SetColumn(ProductGridBackground, 1);

      SalesButtons.Left = left;
    }
  }

  // ISalesView

  private void SaleItemControl_PriceClicked(SaleItem obj)
  {
    // Each SaleItemControl handler re-raises its matching ISalesView event with the same item.
    // Delete maps to RemoveItemClicked.
    PriceClicked?.Invoke(obj);
  }

  private void SaleItemControl_DiscountClicked(SaleItem obj)
  {
    DiscountClicked?.Invoke(obj);
  }

  private void SaleItemControl_QuantityClicked(SaleItem obj)
  {
    QuantityClicked?.Invoke(obj);
  }

  private void SaleItemControl_DeleteClicked(SaleItem obj)
  {
    RemoveItemClicked?.Invoke(obj);
  }

  private void SaleItemControl_OptionsClicked(SaleItem obj)
  {
    OptionsClicked?.Invoke(obj);
  }

  private void SaleItemControl_NotesClicked(SaleItem obj)
  {
    NotesClicked?.Invoke(obj);
  }

  private void SaleItemControl_CourseClicked(SaleItem obj)
  {
    CourseClicked?.Invoke(obj);
  }

  /// <summary>
  /// Function keys act while this view is the top one: F1 pay, F2 EFTPOS, F3 print the last sale,
  /// F4 cash drawer, F5 park (recall when there is nothing to park), F6 tables, F7 calendar, F10
  /// close the sale (discard it when it cannot be closed).
  /// </summary>
  private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
  {
    // The handler sits on the main window and stays attached while other views are shown, so it
    // does nothing unless this view is current.
    if (MainWindow.Current.CurrentView != this)
      return;

    // F10, and any key pressed with Alt, arrives as Key.System with the real key in SystemKey.
    // Without this unwrap, F10 would never match.
    EventHandler? handler = (e.Key == Key.System ? e.SystemKey : e.Key) switch
    {
      Key.F1 => PayClickedOrF1Pressed,
      Key.F2 => F2Pressed,
      Key.F3 => F3Pressed,
      Key.F4 => F4Pressed,
      Key.F5 => btnPark.Visible ? F5ParkPressed : F5RecallPressed,
      Key.F6 => F6Pressed,
      Key.F7 => F7Pressed,
      Key.F10 => btnClose.Visible ? F10PressedClose : F10PressedDiscard,
      _ => null
    };
    // An event with no subscribers is null here as well, so the key then stays unhandled and goes
    // on to other handlers.
    if (handler == null)
      return;
    // Marking the key handled before raising the event stops focused controls from also acting on
    // it.
    e.Handled = true;
    handler(this, EventArgs.Empty);
  }

  private void ProductButton_Clicked(Product obj)
  {
    ProductClicked?.Invoke(obj);
  }

  public override void ViewClosed()
  {
    base.ViewClosed();

    ProductButton.Clicked -= ProductButton_Clicked;
    ProductButtonLight.Clicked -= ProductButton_Clicked;

    SaleItemControl.DeleteClicked -= SaleItemControl_DeleteClicked;
    SaleItemControl.QuantityClicked -= SaleItemControl_QuantityClicked;
    SaleItemControl.DiscountClicked -= SaleItemControl_DiscountClicked;
    SaleItemControl.PriceClicked -= SaleItemControl_PriceClicked;
    SaleItemControl.OptionsClicked -= SaleItemControl_OptionsClicked;
    SaleItemControl.NotesClicked -= SaleItemControl_NotesClicked;
    SaleItemControl.CourseClicked -= SaleItemControl_CourseClicked;
    // The key handler is removed here as well as being guarded by the CurrentView check, so a
    // closed view stops receiving keys.
    MainWindow.Current.PreviewKeyDown -= Window_PreviewKeyDown;

    // Frees the shared static SalesButtons so the next SalesView can add it to its own
    // MainContent.
    MainContent.Children.Remove(SalesButtons);
  }

  public override void RaiseShowOnController()
  {
    base.RaiseShowOnController();

    // Top right clock
    ctbTime.SetVisibility(MainWindow.Current.FullScreen);

    bdr18Plus.SetVisibility(WindowsSettings.RequireIdDate);

    // The sub-content panel is shown when either the clock or the 18+ date condition above holds.
    spUserSubContent.SetVisibility(MainWindow.Current.FullScreen || WindowsSettings.RequireIdDate);

    // Layout after switching to this view is not final yet, so the logo check runs again after a
    // delay.
    RefreshLogoVisibilityDelayed();
  }

  /// <summary>
  /// Static, so product buttons built once are reused by every instance; the constructor and
  /// ViewClosed handle re-parenting.
  /// </summary>
  private static readonly SalesButtons SalesButtons = new();

#pragma warning disable IDE1006 // Naming Styles
  public async void ShowProductButtons(IPricingManager pricingManager, Product[]? products, ProductCategory[]? productCategories, ProductButtonContextMenuItem[]? contextMenuItems)
#pragma warning restore IDE1006 // Naming Styles
  {
    // Do not overlay if already showing custom grid
    if (CustomGrid.Visibility == Visibility.Visible)
    {
      SalesButtons.SetVisibility(false);
      return;
    }

    // Only actually show them if any of them are enabled
    var visible = await SalesButtons.ShowProducts(pricingManager, products, productCategories, contextMenuItems);

    // Do not overlay if already showing custom grid
    if (CustomGrid.Visibility == Visibility.Visible)
    {
      SalesButtons.SetVisibility(false);
      return;
    }

    // ShowProducts reports whether any button is enabled; with none enabled the panel stays
    // hidden.
    SalesButtons.SetVisibility(visible);

    // Reapplies the totals last received by UpdateButtonsTotal, since the buttons may have been
    // rebuilt or hidden when those arrived.
    SalesButtons.UpdateButtonsTotal(_lastTotal);
  }

  public void UpdateBusinessProfile(BusinessProfile businessProfile)
  {
    App.SetProfileColor(businessProfile.Color);
  }

  public void SetSale(Sale sale)
  {
    SaleItems.SetSale(sale);
  }

  public void ScrollToSaleItem(int index)
  {
    SaleItems.ScrollToSaleItem(index);
  }

  public event Action<SaleItem>? OptionsClicked;
  public event Action<SaleItem>? RemoveItemClicked;
  public event Action<SaleItem>? QuantityClicked;
  public event Action<SaleItem>? PriceClicked;
  public event Action<SaleItem>? DiscountClicked;
  public event Action<SaleItem>? NotesClicked;
  public event Action<SaleItem>? CourseClicked;

  public event EventHandler? F2Pressed;
  public event EventHandler? F3Pressed;
  public event EventHandler? F4Pressed;
  public event EventHandler? F5ParkPressed;
  public event EventHandler? F5RecallPressed;
  public event EventHandler? F6Pressed;
  public event EventHandler? F7Pressed;
  public event EventHandler? F10PressedClose;
  public event EventHandler? F10PressedDiscard;

  public void ItemAddedToSaleStart(SaleItem item)
  {
    SaleItems.AddItem(item, false);
  }

  public void ItemUpdated(SaleItem item)
  {
    SaleItems.ItemUpdated(item);
  }

  public void ItemRemoved(SaleItem item)
  {
    SaleItems.RemoveItem(item);
  }

  public void ItemCombined(SaleItem item)
  {
    SaleItems.ItemCombined(item);
  }

  public string UserNameText
  {
    get => TextUserName.Text;
    set => TextUserName.Text = value;
  }

  public string BusinessNameText
  {
    get => txtBusinessName.Text;
    set => txtBusinessName.Text = value;
  }

  public string PayText
  {
    get => btnPayText.Text;
    set => btnPayText.Text = value;
  }

  public bool PayEnabled
  {
    get => btnPay.IsEnabled;
    set => btnPay.IsEnabled = value;
  }

  public bool PayAllowClicked
  {
    get => btnPay.AllowClicked;
    set => btnPay.AllowClicked = value;
  }

  public SaleItemContextMenuItem[] SaleItemsContextMenu
  {
    get => SaleItems.ItemContextMenu;
    set => SaleItems.ItemContextMenu = value;
  }

  public Colors PayColor
  {
    get => throw new NotSupportedException();
    set
    {
      // The same converted colour fills the background and the border, so the button shows no
      // separate outline.
      btnPay.Background = value.ConvertColor();
      btnPay.BorderBrush = value.ConvertColor();
    }
  }

  public event EventHandler? PayClickedOrF1Pressed;

  public IEnumerable<ContextMenuItem>? PayMenu
  {
    get => btnPay.ContextMenu;
    set => btnPay.ContextMenu = value;
  }

  public bool RemainingVisible
  {
    get => txtToPay.Visibility == Visibility.Visible;
    // Visibility here is applied through this view's SetVisibility helper targeting txtToPay, not
    // through txtToPay directly.
    set => this.SetVisibility(value, txtToPay);
  }

  public string RemainingText
  {
    get => txtToPay.Text;
    set => txtToPay.Text = value;
  }

  public IButton NotesAdd => btnNotesAdd;
  public IButton NotesEdit => btnNotesEdit;

  public string TotalLabel
  {
    get => txtTotalLabel.Text;
    set => txtTotalLabel.Text = value;
  }

  public string TotalText
  {
    get => txtTotal.Text;
    set => txtTotal.Text = value;
  }

  public string TotalCount
  {
    get => txtItemCountLabel.Text;
    set => txtItemCountLabel.Text = value;
  }

  public bool TotalTextVisible
  {
    get => txtTotalLabel.GetVisibility();
    set => txtTotalLabel.SetVisibility(value);
  }

  public string TaxTotalText
  {
    get => txtTaxTotal.Text;
    set => txtTaxTotal.Text = value;
  }

  public IButtonContextMenu Add => btnAdd;
  public IButton CustomerAdd => btnCustomerAdd;
  public IButtonContextMenu CustomerEdit => btnCustomerEdit;
  public ZenbeNia.Public.AppLogic.Controls.ITextBlock DiscountTotal => txtDiscountTotal;
  public ZenbeNia.Public.AppLogic.Controls.ITextBlock Store => txtStore;

  public IButton Discount => btnDiscount;
  public IButton SignOut => btnSignOut;
  public IButton SwitchUser => btnSwitchUser;
  public IButton Dashboard => btnDashboard;
  public IButton Unsynced => btnUnsynced;
  public IButtonContextMenu Tables => btnTables;
  public IButtonContextMenu GiftCard => btnGiftCard;
  public IButton Guests => btnGuests;
  public IButtonContextMenu CashDrawer => btnCashDrawer;

  public bool Editable
  {
    get => SaleItems.Editable;
    set => SaleItems.Editable = value;
  }

  public IButton Search => btnSearch;

  public IButtonContextMenu Recall => btnRecall;
  public IButtonContextMenu Park => btnPark;
  public IButton Discard => btnDiscard;
  public IButton CloseSale => btnClose;

  public ZenbeNia.Public.AppLogic.Controls.ITextBlock SaleTitle => txtSaleTitle;
  /// <summary>
  /// Collapsed removes the icon's space, so the title text shifts when no table is attached.
  /// </summary>
  public bool SaleTitleTableIcon { set => TableIcon.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
  public IButtonContextMenu Eftpos => btnEftpos;
  public IButtonContextMenu EftposAdmin => btnEftposAdmin;

  public IButton Calendar => btnCalendar;

  public ISplitButton ViewPayments => btnPaid;
  public IButtonContextMenu Print => btnPrint;
  public IButton PrintError => btnPrintError;

  public ZenbeNia.Public.AppLogic.Controls.ITextBlock SaleSubTitle => txtSaleSubTitle;
  public IButton CustomerDisplayOffline => btnCustomerDisplayOffline;

  public IButtonContextMenu PricingLevel => btnPricingLevel;

  public IProgressBar CustomerBusy => pbCustomerBusy;
  public IButtonSupertext Ecommerce => btnEcommerce;

  public IButtonContextMenu DiningChoice => btnDining;
  public IButton TakeAwayQueue => btnTakeAway;
  public IButton TerminalConnect => btnTerminalConnect;
  public ZenbeNia.Public.AppLogic.Controls.ITextBlock CustomerEditMembership => txtCustomerMembership;

  public IButton OrderNumber => btnOrderNumber;
  public IButton Sync => btnSync;

  public ZenbeNia.Public.AppLogic.Controls.ITextBlock Scales => txtScales;
  public ZenbeNia.Public.AppLogic.Controls.ITextBlock Environment => tbEnvironment;

  public SyncStatus SyncStatus
  {
    get => throw new NotSupportedException();
    set
    {
      // At most one of the three indicators shows; the comparisons are independent, so a value
      // matching none hides all three.
      SyncOffline.SetVisibility(value == SyncStatus.Offline);
      SyncInProgress.SetVisibility(value == SyncStatus.InProgress);
      SyncOnline.SetVisibility(value == SyncStatus.Online);
    }
  }

  public event Action<Product>? ProductClicked;

  public event Func<Tuple<Customer?, Product>, Task>? SearchItemClicked;
  public event Action<Tuple<Customer?, Product>>? SearchInfoClicked;

  /// <summary>
  /// Replaced wholesale by UpdateButtonsTotal; the same dictionary reference is passed to whichever
  /// grid is shown.
  /// </summary>
  private Dictionary<int, decimal> _lastTotal = new();

  private void MoreButton_Click(object sender, RoutedEventArgs e)
  {
    _moreExtended = !_moreExtended;

    // Only ExtendedButton children are tagged; any other child of the toolbar container is left as
    // it is.
    foreach (var child in ToolbarButtonsContainer.Children)
    {
      if (child is ExtendedButton eb)
        eb.Tag = _moreExtended.ToString();
    }
  }

  public void SetPhoneCashDrawerButtons(List<Tuple<CashDrawerButton, string, Action>> buttons)
  {
  }

  public void ItemAddedToSaleSuccessfully(SaleItem item)
  {
  }

  public void ShowSaleTab()
  {
  }

  public void RefreshProductButtons(IPricingManager pricingManager)
  {
    // Rebuilds product button prices on the shared SalesButtons even while it is hidden.
    SalesButtons.RefreshButtons(pricingManager);
  }

#pragma warning disable IDE1006 // Naming Styles
  public void ShowCustomGrid(CustomGridData customGrid, ProductButtonContextMenuItem[]? contextMenuItems)
#pragma warning restore IDE1006 // Naming Styles
  {
    // A null grid leaves the current display unchanged, including any visible product buttons.
    if (customGrid == null)
      return;

    CustomGrid.Load(customGrid, contextMenuItems);
    CustomGrid.SetVisibility(true);

    // Force off existing product buttons
    SalesButtons.SetVisibility(false);
  }

  public void RefreshCustomGrid()
  {
    // A hidden custom grid is not refreshed; its buttons refresh only while it is on screen.
    if (!CustomGrid.GetVisibility())
      return;

    CustomGrid.RefreshButtons();
  }

#pragma warning disable IDE1006 // Naming Styles
  public void UpdateButtonsTotal(Dictionary<int, decimal> totals)
#pragma warning restore IDE1006 // Naming Styles
  {
    // The totals are stored first, so product buttons shown later by ShowProductButtons still
    // receive them.
    _lastTotal = totals;

    // Out of the 2 either might be visible
    if (SalesButtons.Visibility == Visibility.Visible)
      SalesButtons.UpdateButtonsTotal(totals);
    else if (CustomGrid.Visibility == Visibility.Visible)
      CustomGrid.UpdateButtonsTotal(totals);
  }

  private void Hamburger_PreviewTouchDown(object sender, TouchEventArgs e)
  {
    // Only a press on HamburgerGrid itself closes the menu; presses on its child elements have a
    // different OriginalSource and leave it open.
    if (e.OriginalSource == HamburgerGrid)
      ToggleHamburger.IsChecked = false;
  }

  private void Hamburger_PreviewMouseDown(object sender, MouseButtonEventArgs e)
  {
    // Mouse counterpart of the touch handler above, with the same OriginalSource test, so both
    // input types close the menu alike.
    if (e.OriginalSource == HamburgerGrid)
      ToggleHamburger.IsChecked = false;
  }
}
