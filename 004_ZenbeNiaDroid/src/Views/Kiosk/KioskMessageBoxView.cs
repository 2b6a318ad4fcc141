/*
 * Binds a kiosk message box layout to its view interface: two buttons, a message text block and an
 * image. SetupViewInterface looks up the controls by resource id and keeps them in fields. Each
 * icon and colour property stores its value in a backing field and then applies it to the matching
 * control. Positive maps to the first button in the layout and Negative to the second, and the
 * icon and colour properties follow the same pairing.
 */
using Android.Graphics;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Kiosk;

using View = Android.Views.View;

namespace ZenbeNia.Droid.Views.Kiosk
{
    // ReSharper disable once InconsistentNaming
    internal class KioskMessageBoxView : DialogViewBase<IKioskMessageBoxView>, IKioskMessageBoxView
    {
        private ButtonIcon? _icon;
        private ButtonIcon? _positiveIcon;
        private ButtonIcon? _negativeIcon;
        private ExtendedButton _kioskMessageBoxButton1;
        private ExtendedButton _kioskMessageBoxButton2;
        private ExtendedTextBlock _kioskMessageBoxMessage;
        private ImageView _kioskMessageBoxImage;
        private Colors? _negativeColor;
        private Colors? _positiveColor;

        public override int LayoutId => Resource.Layout.dialog_kioskmessagebox;
        public IButton Positive => _kioskMessageBoxButton1;
        public IButton Negative => _kioskMessageBoxButton2;
        public ITextBlock Message => _kioskMessageBoxMessage;

        public ButtonIcon? Icon
        {
            get => _icon;
            set
            {
                _icon = value;

                // A value loads its icon resource and shows the image. Null only hides the image,
                // so the previous image resource is left set but not shown.
                if (_icon.HasValue)
                {
                    _kioskMessageBoxImage.SetImageResource(_icon.Value.ConvertIconToResource());
                    _kioskMessageBoxImage.SetVisibility(true);
                }
                else
                {
                    _kioskMessageBoxImage.SetVisibility(false);
                }
            }
        }

        public ButtonIcon? NegativeIcon
        {
            get => _negativeIcon;
            set
            {
                _negativeIcon = value;
                // Because of ?., a value set before SetupViewInterface has found the button is
                // only kept in the field and is not applied to the control.
                _kioskMessageBoxButton2?.SetIcon(value);
            }
        }

        public ButtonIcon? PositiveIcon
        {
            get => _positiveIcon;
            set
            {
                _positiveIcon = value;
                _kioskMessageBoxButton1?.SetIcon(value);
            }
        }

        public Colors? NegativeColor
        {
            get => _negativeColor;
            set
            {
                _negativeColor = value;
                _kioskMessageBoxButton2?.SetColor(value);
            }
        }

        public Colors? PositiveColor
        {
            get => _positiveColor;
            set
            {
                _positiveColor = value;
                _kioskMessageBoxButton1.SetColor(value);
            }
        }

        /// <summary>
        /// Called with the inflated dialog_kioskmessagebox layout. The property setters use these
        /// fields, so they depend on this having run before they reach the controls.
        /// </summary>
        public override void SetupViewInterface(View view)
        {
            _kioskMessageBoxButton1 = view.FindViewById<ExtendedButton>(Resource.Id.KioskMessageBoxButton1);
            _kioskMessageBoxButton2 = view.FindViewById<ExtendedButton>(Resource.Id.KioskMessageBoxButton2);
            _kioskMessageBoxMessage = view.FindViewById<ExtendedTextBlock>(Resource.Id.KioskMessageBoxMessage);
            _kioskMessageBoxImage = view.FindViewById<ImageView>(Resource.Id.KioskMessageBoxImage);
        }
    }
}
