using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Windows.Controls.SaleItems;

/// <summary>
/// One line of the current sale. A tap on an editable sale opens the line's actions (and closes
/// the others); a swipe past half the width removes it; a right click opens the context menu. The
/// action events are static, so the sales view hears every line.
/// </summary>
public partial class SaleItemControl : UserControl
{
    private static readonly Lazy<ILookupService> LookupService = new(() => IoC.Resolve<ILookupService>());
    private static readonly Lazy<ISyncService> SyncService = new(() => IoC.Resolve<ISyncService>());

    private readonly SaleItemsContainer _container;

    public static event Action<SaleItem> DeleteClicked;
    public static event Action<SaleItem> QuantityClicked;
    public static event Action<SaleItem> PriceClicked;
    public static event Action<SaleItem> DiscountClicked;
    public static event Action<SaleItem> OptionsClicked;
    public static event Action<SaleItem> NotesClicked;
    public static event Action<SaleItem> CourseClicked;

    public SaleItemControl(SaleItem item, SaleItemsContainer container, bool quickLoad, SaleItemContextMenuItem[] contextMenuItems)
    {
        InitializeComponent();
        Model = item;
        _container = container;
        ContextMenuItems = contextMenuItems;
        Update();

        // Lines loaded with a whole sale appear at once; a line just added fades in.
        if (!quickLoad)
            BeginAnimation(OpacityProperty, new DoubleAnimation(0, 1, TimeSpan.FromMilliseconds(200)));

        MouseLeftButtonUp += (s, e) =>
        {
            if (!_container.Editable || e.OriginalSource is DependencyObject d && d.GetParentOfType<Button>() != null)
                return;
            var expand = ugActions.Visibility != Visibility.Visible;
            _container.ContractAll();
            ugActions.SetVisibility(expand);
        };
        MouseRightButtonUp += (s, e) =>
        {
            if (ContextMenuItems == null || ContextMenuItems.Length == 0)
                return;
            ExtendedButton.CreateContextMenu(ContextMenuItems.Select(i => new ContextMenuItem(i.Label, () => i.Action?.Invoke(Model))), this).IsOpen = true;
        };
    }

    public SaleItem Model { get; }

    public SaleItemContextMenuItem[] ContextMenuItems { get; set; }

    public void Update()
    {
        var product = LookupService.Value.LookupProductSafe(Model.ProductId) ?? Product.DeletedProduct;
        txtQuantity.Text = Model.Quantity.ToStringTrimTrailingZerosV2();
        txtName.Text = ProductNameDisplay.Get(product, Model);
        txtTotal.Text = Finance.Format(SaleCalculator.TotalAmount(Model));
        txtOriginal.Text = Model.HasOriginalAmount() ? Finance.Format(Model.OriginalAmount()) : "";
        txtOriginal.SetVisibility(Model.HasOriginalAmount());
        txtOptions.Text = Model.SelectedOptionsDisplayName(Public.AppLogic.Helpers.ProductExtensions.GetOptions2(Model.SelectedOptions2, SyncService.Value));
        txtOptions.SetVisibility(Model.DisplaySelectedOptions());
        txtNotes.Text = Model.Notes ?? string.Empty;
        txtNotes.SetVisibility(SaleItemDisplay.ShowNotes(product, Model));
    }

    public void Contract() => ugActions.SetVisibility(false);

    /// <summary>
    /// Another of the same product was merged into this line: show the new values with a flash.
    /// </summary>
    public void Combined()
    {
        Update();
        BeginAnimation(OpacityProperty, new DoubleAnimation(0.3, 1, TimeSpan.FromMilliseconds(300)));
    }

    /// <summary>
    /// Fades the line out, then calls closed (which takes it off the panel).
    /// </summary>
    public void Close(Action closed)
    {
        var fade = new DoubleAnimation(0, TimeSpan.FromMilliseconds(200));
        fade.Completed += (s, e) => closed();
        BeginAnimation(OpacityProperty, fade);
    }

    public void StartDelete() => grdRoot.SetResourceReference(Panel.BackgroundProperty, "Red");

    public void SetDelete(double startX, double currentX) => ttSwipe.X = currentX - startX;

    /// <summary>
    /// Ends a swipe: past half the width the line is removed, otherwise it slides back.
    /// </summary>
    public void CancelDelete()
    {
        if (Math.Abs(ttSwipe.X) > ActualWidth / 2)
            DeleteClicked?.Invoke(Model);
        ttSwipe.X = 0;
        grdRoot.Background = Brushes.Transparent;
    }

    private void Action_Click(object sender, RoutedEventArgs e)
    {
        Contract();
        switch ((string)((Button)sender).Tag)
        {
            case "Quantity": QuantityClicked?.Invoke(Model); break;
            case "Price": PriceClicked?.Invoke(Model); break;
            case "Discount": DiscountClicked?.Invoke(Model); break;
            case "Options": OptionsClicked?.Invoke(Model); break;
            case "Notes": NotesClicked?.Invoke(Model); break;
            case "Course": CourseClicked?.Invoke(Model); break;
            case "Delete": DeleteClicked?.Invoke(Model); break;
        }
    }
}
