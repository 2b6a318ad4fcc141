/*
 * Kiosk screen that hands product buttons to ucKioskProductButtons and exposes its footer's count,
 * total, pay and cart controls. Product clicks, a hidden rapid-click close gesture and taps on the
 * idle overlay reach the presenter through the three events, and the overlay is shown and hidden
 * on request.
 */
using ZenbeNia.Windows.Controls;
using ZenbeNia.Windows.Controls.KioskProductSelector;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.View.Kiosk;
using ZenbeNia.Public.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ButtonIcon = ZenbeNia.Public.AppLogic.Controls.ButtonIcon;

namespace ZenbeNia.Windows.Views.Kiosk;

public partial class KioskView : View, IKioskView
{
    private readonly List<DateTime> _clicks = new();

    public KioskView()
    {
        InitializeComponent();
    }

    private KioskFooter FooterControl
    {
        // The as cast yields null when the footer is not a KioskFooter, so the footer properties
        // below would then throw on access.
        get { return ucKioskProductButtons.Footer as KioskFooter; }
    }

    public ITextBlock ItemCount
    {
        get { return FooterControl.txtFooter; }
    }

    public IButton Pay
    {
        get { return FooterControl.btnPay; }
    }

    public ITextBlock Total
    {
        get { return FooterControl.txtTotal; }
    }

    public IButton Cart
    {
        get { return FooterControl.btnCart; }
    }

    public int ProductButtonMinWidth
    {
        get { return ucKioskProductButtons.ButtonMinWidth; }
        set { ucKioskProductButtons.ButtonMinWidth = value; }
    }

    public event Action<Product> ProductClicked;
    public event EventHandler CloseClicked;
    public event EventHandler IdleScreenClicked;

    public void ShowProductButtons(IPricingManager pricingManager, Product[] products, ProductCategory[] productCategories)
    {
        // The lambda reads ProductClicked when a button is clicked, not now, so handlers attached
        // after this call still fire.
        ucKioskProductButtons.ShowProducts(pricingManager, products, productCategories, p => ProductClicked?.Invoke(p));
    }

    public void UpdateButtonsTotal(Dictionary<int, decimal> totals)
    {
        ucKioskProductButtons.UpdateButtonsTotal(totals);
    }

    private void StackPanel_PreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
        // Keeps only clicks from the last two seconds; as a Preview handler it also counts presses
        // landing on child controls. For example, five presses from 0.0 to 1.2 s are kept, and a
        // sixth at 1.5 s finds 5 > 4, raises CloseClicked and clears the list without recording
        // itself.
        _clicks.RemoveAll(dt => dt < DateTime.Now.AddSeconds(-2));
        if (_clicks.Count > 4)
        {
            // User clicked too many times
            CloseClicked?.Invoke(this, EventArgs.Empty);
            _clicks.Clear();
        }
        else
        {
            _clicks.Add(DateTime.Now);
        }
    }

    public void ShowIdleScreen(string idleImageUrl, int idleBackground)
    {
        grdIdleContainer.SetVisibility(true);
        grdIdleContainer.Background = idleBackground.IntToBrush();
        ciIdleImage.Url = idleImageUrl;
    }

	public void HideIdleScreen()
	{
        grdIdleContainer.SetVisibility(false);
    }

	private void grdIdleContainer_MouseDown(object sender, MouseButtonEventArgs e)
	{
		// Only raises the event; the overlay stays up until HideIdleScreen is called.
		IdleScreenClicked?.Invoke(this, EventArgs.Empty);
	}
}
