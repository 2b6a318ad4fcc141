/*
 * Binds the manual barcode entry dialog of the payment process to its layout and exposes it
 * through IBarcodeEntryView: a text box, an accept button, cancel, a busy indicator, a footer and
 * a camera-scan button. SetupViewInterface fills these controls once the layout is inflated, and
 * TitleColor can recolour the toolbar and text box only after that.
 */
using Android.Runtime;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using AView = Android.Views.View;
using Colors = ZenbeNia.Public.AppLogic.View.Colors;

namespace ZenbeNia.Droid.Views.SalesDialogs.PaymentProcess
{
    [Register("com.velvovio.droid.views.BarcodeEntryView")]
    class BarcodeEntryView : ScanningDialogViewBase<IBarcodeEntryView>, IBarcodeEntryView
    {
        private ExtendedTextBox2 _manualBarcode;

        public override int LayoutId => Resource.Layout.view_manual_barcode;

        public ITextBox ManualBarcode => _manualBarcode;

        /// <summary>
        /// Built in SetupViewInterface as a toolbar accept button rather than found in the layout.
        /// </summary>
        public IButton ManualBarcodeAccept { get; private set; }

        /// <summary>
        /// Cancel reuses the base dialog's BackButton, so the layout holds no separate cancel
        /// control.
        /// </summary>
        public IButton Cancel => BackButton;

        public IProgressBar Busy { get; private set; }

        public IButton Footer { get; private set; }

        public IButton StartCameraScan { get; private set; }

        /// <summary>
        /// The getter always returns Default, whatever was set. The setter recolours the toolbar
        /// and the text box, and it needs SetupViewInterface to have run first because
        /// _manualBarcode is not null-checked.
        /// </summary>
        public new Colors TitleColor
        {
            get => Colors.Default;
            set
            {
                Toolbar?.SetBackgroundColor(value.ConvertColor(Context));
                _manualBarcode.SetStyleColor(value.ConvertColor(Context));
            }
        }

        public override void SetupViewInterface(AView view)
        {
            // The accept button must be built first because the text box below links its Done and
            // Enter actions to it; in the reverse order ManualBarcodeAccept would still be null
            // when LinkDoneTo and LinkEnterTo receive it.
            ManualBarcodeAccept = CreateToolbarGenericAccept();

            _manualBarcode = view.FindViewById<ExtendedTextBox2>(Resource.Id.manualBarcode)
                                .LinkDoneTo(ManualBarcodeAccept)
                                .LinkEnterTo(ManualBarcodeAccept);

            Busy =  view.FindViewById<global::Google.Android.Material.ProgressIndicator.LinearProgressIndicator>(Resource.Id.linearProgressIndicator).Wrap();
            Footer = view.FindViewById<ExtendedButton>(Resource.Id.footer);

            StartCameraScan = view.FindViewById<ExtendedButton>(Resource.Id.startScanning);
        }
    }
}
