/*
 * Decimal quantity picker that sets how much of one split item is being paid for. SetItem must be
 * called before SetupView, which reads _item. Each preset button and the typed decimal both write
 * PayingFor and pop back.
 */
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Logic;
using System;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess
{
    class ItemSplitQuantityController : SplitButtonsController
    {
        private ItemSplitItemViewModel _item;
        public ItemSplitQuantityController(IViewService viewService, IMessageBox messageBox, IDeviceInfo deviceInfo) : base(viewService, messageBox, deviceInfo)
        {
            DecimalMode = true;
        }

        internal void SetItem(ItemSplitItemViewModel item)
        {
            _item = item;
            DecimalMin = 0;
            // Puts a margin of 0.0001 above Remaining, so a Remaining of 3 gives a max of 3.0001.
            DecimalMax = item.Remaining + 0.0001m;
            StartingValue = item.Remaining.ToStringTrimTrailingZerosV2();
        }

        protected override void SetupView()
        {
            View.Title = "Select Paying For";
            // Counting down adds the buttons in order 1/5, 1/4, 1/3, 1/2, then All.
            for (int i = 5; i > 0; i--)
            {
                // For example, a Remaining of 10 gives 3.33 for 1/3 and 10 for All. Because qty is
                // declared inside the loop, each handler keeps its own value.
                var qty = Math.Round(_item.Remaining / i, 2);
                View.AddButton(
                    i == 1 ? "All" : $"1/{i}",
                    qty.ToStringTrimTrailingZerosV2()).Clicked += (s, e) =>
                {
                    _item.PayingFor = qty;
                    PopViewController();
                };
            }
        }

        protected override void AcceptDecimal(decimal decValue)
        {
            _item.PayingFor = decValue;
            PopViewController();
        }
    }
}
