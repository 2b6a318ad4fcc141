/*
 * Takes a kiosk customer through a sale item's option groups, one group per page. On load it looks
 * up the item's options, wraps each choice in a view model, queues the groups and shows the first.
 * Next shows the following group. Done appears once the queue is empty and writes the selected
 * choices from all groups to the sale item. Removing the item or dismissing the screen takes the
 * item out of the sale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View.Dynamic;
using ZenbeNia.Public.AppLogic.View.Kiosk;
using ZenbeNia.Public.AppLogic.ViewModel.Kiosk;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewController.Kiosk
{
    public class KioskOptionsController : KioskAutoDismissController<IKioskOptionsView>
    {
        private readonly ISaleManager _saleManager;
        private readonly ILookupService _lookupService;
        /// <summary>
        /// Every group with its choices; used to collect selections from pages already passed.
        /// </summary>
        private List<Tuple<string, ProductOptionViewModel[]>> _allOptions;
        /// <summary>
        /// Groups not yet shown; ShowNextOptions removes the front one, so an empty list means the
        /// last page is on screen.
        /// </summary>
        private List<Tuple<string, ProductOptionViewModel[]>> _optionsToShow;

        public KioskOptionsController(IViewService viewService, IMessageBox messageBox, ISaleManager saleManager, IExtendedSettingsHelper extendedSettingsHelper, ILookupService lookupService) : base(
            viewService, messageBox, saleManager, extendedSettingsHelper)
        {
            _saleManager = saleManager;
            _lookupService = lookupService;
        }

        public SaleItem SaleItem { get; internal set; }
        public Product Product { get; internal set; }
        public bool IsEdit { get; internal set; }

        protected override void ViewFinishedLoad()
        {
            View.RemoveItem.Clicked += RemoveItem_Clicked;
            View.Next.Clicked += Next_Clicked;
            View.Done.Clicked += Done_Clicked;

            var options = _lookupService.GetOptionsProduct(SaleItem)?.Options;
            // With nothing to choose, the screen closes at once and the item stays in the sale.
            if (options == null || options.Length == 0)
            {
                PopViewController();
                return;
            }

            _allOptions = options.Select(i => new Tuple<string, ProductOptionViewModel[]>(i.Name, i.Items.Select(ii => new ProductOptionViewModel(ii, SaleItem)).ToArray())).ToList();
            // A separate list, so removing shown groups does not shrink _allOptions.
            _optionsToShow = _allOptions.ToList();
            foreach (var option in _optionsToShow.SelectMany(i => i.Item2))
            {
                option.SelectedChanged += Option_SelectedChanged;
            }

            ShowNextOptions();
        }

        /// <summary>
        /// When the base dismisses the screen, the item is first removed from the sale.
        /// </summary>
        protected override void Dismiss()
        {
            _saleManager.RemoveItem(SaleItem);
            base.Dismiss();
        }

        private void Done_Clicked(object sender, EventArgs e)
        {
            // Done is visible only when the queue is empty; the selections from every group are
            // sent, not just those on the current page.
            if (_optionsToShow.Count == 0)
            {
                _saleManager.SetItemOptions(SaleItem, _allOptions.SelectMany(i => i.Item2).Where(i => i.Selected).Select(i => i.Model).ToArray());
                PopViewController();
                return;
            }
        }

        private void Option_SelectedChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void RemoveItem_Clicked(object sender, EventArgs e)
        {
            // The positive button, labelled Remove Item, ends in Button1Click: the box pops, then
            // this action removes the item and pops the options screen. The negative Keep Item
            // button has a timeout of 15 and only closes the box, because Button2Action is unset.
            ShowMessageBox(new KioskMessageBoxParams()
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
                Button1Action = () =>
                {
                    _saleManager.RemoveItem(SaleItem);
                    PopViewController();
                }
            });
        }

        private void Next_Clicked(object sender, EventArgs e)
        {
            ShowNextOptions();
        }

        private void ShowNextOptions()
        {
            // First throws on an empty list. Next is hidden once the queue is empty, and the load
            // path returns early when there are no groups, so both callers have a group here.
            var first = _optionsToShow.First();
            _optionsToShow.Remove(first);

            View.ShowNextItems(first.Item1, first.Item2);
            UpdateButtons();
        }



        private void UpdateButtons()
        {
            if (_optionsToShow.Count == 0)
            {
                View.Next.Visible = false;
                View.Done.Visible = true;
                View.Done.Text = IsEdit ? "Update" : "Add To Cart";
            }
            else
            {
                View.Next.Visible = true;
                View.Next.Text = "Next";
                View.Done.Visible = false;
            }

            // Done is disabled only when no choice in any group is selected, the product has
            // exactly one option group and the setting is on. For example, selecting one choice
            // fires SelectedChanged, which reruns this check and enables Done.
            if (!_allOptions.SelectMany(i => i.Item2).Any(i => i.Selected) && Product.Options.Length==1 && Product.HasSetting2(ProductSettings2.DisableAcceptAndPrintButton))
            {
                View.Done.Enabled = false;
            }
            else
            {
                View.Done.Enabled = true;
            }
        }
    }
}
