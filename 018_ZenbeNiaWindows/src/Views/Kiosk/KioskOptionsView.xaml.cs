/*
 * Gives shared logic the dialog's remove-item, done and next buttons. ShowNextItems puts a new
 * options picker and header into the dialog each time it is called.
 */
using System.Collections.Generic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Kiosk;
using ZenbeNia.Public.AppLogic.ViewModel.Kiosk;
using ZenbeNia.Windows.Controls;
using ZenbeNia.Windows.Controls.Kiosk;

namespace ZenbeNia.Windows.Views.Kiosk;

public partial class KioskOptionsView : DialogView, IKioskOptionsView
{
    public KioskOptionsView()
    {
        InitializeComponent();
    }

    public IButton RemoveItem
        => btnRemoveItem;

    public IButton Done
        => btnDone;

    public IButton Next
        => btnNext;
    
    public void ShowNextItems(string title, IEnumerable<ProductOptionViewModel> options)
    {
        // Both areas get brand-new controls on every call, so the previous picker and header are
        // dropped. The title and options are passed through as given.
        accOptions.Content = new KioskOptionsPicker
        {
            Items = options
        };

        accTitle.Content = new KioskDialogHeader
        {
            Text = title
        };
    }
}
