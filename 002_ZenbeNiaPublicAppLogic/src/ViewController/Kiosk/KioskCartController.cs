/*
 * Lists the current sale's items as a cart and keeps that list in step with the sale manager. Each
 * item gets a view model holding two callbacks: one asks before removing the item, the other opens
 * the options screen to edit it. Handlers subscribed in ViewFinishedLoad for the sale manager's
 * ItemRemoved and ItemChanged events are removed in ViewUnloaded. A removal rebuilds the whole
 * list, while a change only tells the matching view model to update. When the list ends up empty,
 * the controller pops itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View.Kiosk;
using ZenbeNia.Public.AppLogic.ViewModel.Kiosk;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewController.Kiosk
{
    public class KioskCartController : KioskAutoDismissController<IKioskCartView>
    {
        private readonly ISaleManager _saleManager;
        private readonly ILookupService _lookupService;

        /// <summary>
        /// Replaced wholesale by RefreshItems; saleManager_ItemChanged searches this list, so it
        /// only finds items present at the last refresh.
        /// </summary>
        private List<CartItemViewModel> _items = new List<CartItemViewModel>();

        public KioskCartController(
            IViewService viewService, 
            IMessageBox messageBox,
            ISaleManager saleManager,
            ILookupService lookupService,
            IExtendedSettingsHelper extendedSettingsHelper)
            : base(viewService, messageBox, saleManager, extendedSettingsHelper)
        {
            _saleManager = saleManager;
            _lookupService = lookupService;
        }

        protected override void ViewFinishedLoad()
        {
            // Paired with the unsubscriptions in ViewUnloaded, so sale events stop reaching this
            // controller once its view is unloaded.
            _saleManager.ItemRemoved += saleManager_ItemRemoved;
            _saleManager.ItemChanged += saleManager_ItemChanged;
            View.CloseButton.Clicked += (s, e) => PopViewController();
            View.Clear.Clicked += Clear_Clicked;

            // If the sale already has no items, this pops the cart straight away.
            RefreshItems();
        }

        private void Clear_Clicked(object sender, EventArgs e)
        {
            ShowMessageBox(new KioskMessageBoxParams
            {
                Title = "Clear Cart",
                Message = "Are you sure you want to clear your cart?",
                Button1Text = "Keep Cart",
                Button1Icon = ButtonIcon.Tick,
                Button1Timeout = 15,
                Button1TimeoutVisible = false,
                Button2Text = "Clear Cart",
                Button2Icon = ButtonIcon.Trash,
                Button2Visible = true,
                Button1Action = () =>
                {
                    RemoveAllCartItems();
                    PopViewController();
                }
            });
        }

        /// <summary>
        /// Finds the view model whose Model equals the changed item using ==. If none matches, the
        /// null-conditional call does nothing.
        /// </summary>
        private void saleManager_ItemChanged(SaleItem obj)
        {
            var model = _items.FirstOrDefault(i => i.Model == obj);

            model?.NotifyModelUpdated();
        }

        public override void ViewUnloaded()
        {
            base.ViewUnloaded();

            _saleManager.ItemRemoved -= saleManager_ItemRemoved;
            _saleManager.ItemChanged -= saleManager_ItemChanged;
        }

        /// <summary>
        /// Rebuilds the whole list rather than dropping one entry, so the view always mirrors the
        /// sale's current items.
        /// </summary>
        private void saleManager_ItemRemoved(SaleItem obj)
        {
            RefreshItems();
        }

        /// <summary>
        /// Builds one view model per sale item, in the sale's order, and hands it to the view. With
        /// an empty sale, for example after the last item is removed, it pops back instead of
        /// showing an empty cart.
        /// </summary>
        private void RefreshItems()
        {
            _items = new List<CartItemViewModel>(_saleManager.Sale.Items.Select(i =>
                new CartItemViewModel(
                    _lookupService,
                    _saleManager,
                    i,
                    RemoveItem,
                    EditItemOptions)));

            View.Items.Items = _items;

            if (!_items.Any())
            {
                PopViewController();
            }
        }

        /// <summary>
        /// Opens the options controller in edit mode for this item. The setup lambda fills in the
        /// item and its options product, taken from the lookup service, before the controller is
        /// shown.
        /// </summary>
        private void EditItemOptions(CartItemViewModel model)
        {
            PushViewController<KioskOptionsController>(vc =>
            {
                vc.SaleItem = model.Model;
                vc.Product = _lookupService.GetOptionsProduct(model.Model);
                vc.IsEdit = true;
            }, true);
        }

        /// <summary>
        /// Only asks for confirmation and tells the sale manager to remove the item. _items is not
        /// edited here; the list is rebuilt in saleManager_ItemRemoved.
        /// </summary>
        private void RemoveItem(CartItemViewModel model)
        {
            ShowMessageBox(new KioskMessageBoxParams
            {
                Title = "Remove Item",
                Message = "Are you sure you want to remove this item?",
                Button1Text = "Keep Item",
                Button1Icon = ButtonIcon.Tick,
                Button1Timeout = 15,
                Button1TimeoutVisible = false,
                Button2Text = "Remove Item",
                Button2Icon = ButtonIcon.Trash,
                Button2Visible = true,
                Button1Action = () => _saleManager.RemoveItem(model.Model)
            });
        }
    }
}
