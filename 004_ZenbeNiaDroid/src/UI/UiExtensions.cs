using System;
using System.Diagnostics;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.View.Menu;
using AndroidX.Core.Content;
using AndroidX.ViewPager.Widget;
using Java.Lang;
using Java.Lang.Reflect;
using Java.Util;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using Exception = System.Exception;
using ZenbeNia.Public.AppLogic;
using Environment = System.Environment;
using String = System.String;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Public.AppLogic.Logging;
using Google.Android.Material.ProgressIndicator;
using ZenbeNia.Droid.UI.Wrapper;
using AndroidX.Lifecycle;
using Android.Util;
using Android.Bluetooth;
using AndroidX.Fragment.App;
using Android.OS;
using System.Linq.Expressions;
using Android.Hardware.Display;

namespace ZenbeNia.Droid.UI
{
    // Method Documentation:
    // public static Color ToAndroidColor(this BusinessProfile profile) - Converts a business profile to an Android color
    // public static ColorStateList ToColorStateList(this Color color) - Converts an Android color to a ColorStateList
    // public static Color GetThemeColor() - Returns the theme color
    // public static void SetThemeColor(this Color color) - Sets the theme color
    // public static ColorDrawable ToDrawable(this Color color) - Converts an Android color to a ColorDrawable
    // public static Color ToAndroidColor(this int color) - Converts an integer to an Android color
    // public static Color GetColorFromResource(this Context context, int resourceId) - Gets a color from a resource in the context
    // public static IProgressBar Wrap(this LinearProgressIndicator indicator) - Wraps a linear progress indicator in an Android progress bar
    // public static void HideKeyboard(this View view) - Hides the keyboard
    // public static Drawable GetMenuIcon(this Context context, int resourceId) - Gets a menu icon from a resource in the context
    // public static void AddRedMenuItem(this MenuBuilder menuBuilder, Context context, string text, int iconResourceid, int group, int id) - Adds a red menu item
    // public static Color SetAlpha(this Color value, int alpha) - Sets the alpha of a color
    // public static bool GetVisibility(this View view) - Returns whether the view is visible
    // public static void SetVisibility(this View view, bool visible) - Sets the visibility of a view (using 0 or 8)
    // public static ExtendedTextBox2 LinkDoneTo(this ExtendedTextBox2 box, IButton button) - Links the done action of an extended text box to a button
    // public static ExtendedTextBox2 LinkEnterTo(this ExtendedTextBox2 box, IButton button) - Links the enter action of an extended text box to a button
    // public static void SetEdgeEffectColor(this ScrollView scroller, Color color) - Sets the edge effect color of a scroll view
    // public static void SetEdgeEffectColor(this ViewPager viewPager, Color color) - Sets the edge effect color of a view pager
    // public static void SetEdgeEffectColor(this HorizontalScrollView scroller, Color color) - Sets the edge effect color of a horizontal scroll view
    // public static WebView LoadHtml(this WebView webView, string html) - Loads HTML into a web view
    // internal static void SetPositiveColor(this AlertDialog dlg) - Sets the positive button color of an alert dialog
    // internal static void SetNegativeColorBlack(this AlertDialog dlg) - Sets the negative button color of an alert dialog to black
    // public static int DpToPx(this Context context, int dp) - Converts dp to pixels
    // public static int ResourceDimen(this Context context, int resourceId) - Gets a dimension from a resource in the context
    // public static LinearLayout.LayoutParams CreateMatchParentWrapContent(Action<LinearLayout.LayoutParams> onCreate = null) - Creates match parent wrap content layout parameters
    // public static LinearLayout.LayoutParams CreateMatchParentWrapContent(float weight) - Creates match parent wrap content layout parameters with a weight
    // public static Display GetSecondaryDisplay(this Context context) - Gets the secondary display
    // internal static int ConvertIconToResource(this ButtonIcon value) - Converts a button icon to a resource
    // internal static void FocusControl(this View view, bool delayed = false) - Focuses a control
    // public static void ShowKeyboard(View view) - Shows the keyboard
    // internal static Bitmap GetBitmapFromBase64(this string imageBase64) - Gets a bitmap from a base64 string

    public static class UiExtensions
    {
        /// <summary>
        /// Default theme colour used until SetThemeColor replaces it. It is process-wide static
        /// state, so every caller of GetThemeColor sees the latest value set.
        /// </summary>
        static Color _themeColor = Color.ParseColor("#0066CC");

        public static Color ToAndroidColor(this BusinessProfile profile)
        {
            return new Color( profile.ColorR(), profile.ColorG(), profile.ColorB() );
        }

        public static ColorStateList ToColorStateList(this Color color)
        {
            return ColorStateList.ValueOf( color );
        }

        public static Color GetThemeColor()
        {
            return _themeColor;
        }

        public static void SetThemeColor(this Color color)
        {
            _themeColor = color;
        }

        public static ColorDrawable ToDrawable(this Color color)
        {
            return new ColorDrawable( color );
        }

        /// <summary>
        /// Treats the int as packed 0xRRGGBB and ignores the top byte, so the result is always
        /// fully opaque. For example 0x0066CC gives R=0, G=102, B=204.
        /// </summary>
        public static Color ToAndroidColor(this int color)
        {
            var xcolor = color;
            // Shift binds tighter than &, so this reads as (xcolor >> 16) & 255. Despite the local
            // names, these three values are red, green and blue, in that order.
            var c = xcolor >> 16 & 255;
            var a = xcolor >> 8 & 255;
            var b = xcolor & 255;

            return new Color( c, a, b );
        }

        public static Color GetColorFromResource(this Context context, int resourceId)
        {
            var androidColor = ContextCompat.GetColor( context, resourceId );
            return new Color( androidColor );
        }

        public static IProgressBar Wrap(this LinearProgressIndicator indicator)
        {
            return new LinearProgressIndicatorWrapper( indicator );
        }

        public static void HideKeyboard(this View view)
        {
            try
            {
                // Uses the current activity's input service rather than the view's own context. A
                // null view or an unavailable service returns quietly.
                if (view == null || !(ViewBase.Current.GetSystemService( Context.InputMethodService ) is InputMethodManager keyboard))
                {
                    return;
                }

                // Any exception from hiding the keyboard is swallowed, so this call never throws.
                keyboard.HideSoftInputFromWindow( view.WindowToken, 0 );
            }
            catch
            {
            }
        }

        public static Drawable GetMenuIcon(this Context context, int resourceId)
        {
            // Throws if the drawable is not a BitmapDrawable, because the as-cast then yields
            // null. Icons are rescaled to 20dp square, for example 40x40 px at density 2.0.
            var bitmap = Bitmap.CreateScaledBitmap( (ContextCompat.GetDrawable(context, resourceId) as BitmapDrawable).Bitmap,
                ( int )( context.Resources.DisplayMetrics.Density * 20 ),
                ( int )( context.Resources.DisplayMetrics.Density * 20 ), false );

            return new BitmapDrawable( context.Resources, bitmap );
        }

        public static void AddRedMenuItem(this MenuBuilder menuBuilder, Context context, string text, int iconResourceid,
            int group,
            int id)
        {
            var redText = new Color( 204, 0, 0 );
            var imageDrawable = GetMenuIcon( context, iconResourceid );
            // The SrcAtop filter tints the icon's opaque pixels with the same red as the title
            // text.
            imageDrawable.SetColorFilter( new Color( 204, 0, 0 ), PorterDuff.Mode.SrcAtop );

            var redTextSpan = new SpannableString( text );
            redTextSpan.SetSpan( new ForegroundColorSpan( redText ), 0, text.Length, 0 );

            // The title is set twice: first as plain text, then replaced by the red span.
            menuBuilder.Add( group, id, 0, text ).SetIcon( imageDrawable ).SetTitle( redTextSpan );
        }

        /// <summary>
        /// A null keyboard maps to InputTypes.Null, which the reverse mapping below turns back into
        /// null.
        /// </summary>
        internal static InputTypes MapKeyboardType(this TextBoxKeyboard? value)
        {
            if (value == null)
            {
                return InputTypes.Null;
            }

            switch (value)
            {
                case TextBoxKeyboard.DecimalSigned:
                    return InputTypes.ClassNumber;
                case TextBoxKeyboard.Decimal:
                    return InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;
                case TextBoxKeyboard.Unspecific:
                case TextBoxKeyboard.Qwerty:
                    return InputTypes.ClassText;
                case TextBoxKeyboard.Email:
                    return InputTypes.ClassText | InputTypes.TextVariationEmailAddress;
                case TextBoxKeyboard.Phone:
                    return InputTypes.ClassText | InputTypes.TextVariationPhonetic;
                case TextBoxKeyboard.Integer:
                case TextBoxKeyboard.IntegerNoSymbol:
                    return InputTypes.ClassNumber;
            }

            // An unmapped keyboard type breaks into an attached debugger and then falls back to
            // plain text.
            if (Debugger.IsAttached)
                Debugger.Break();
            return InputTypes.ClassText;
        }
        /// <summary>
        /// This is not the inverse of the mapping above. Signed numbers map to DecimalSigned,
        /// any other number maps to Integer, and the decimal flag is not checked.
        /// </summary>
        internal static TextBoxKeyboard? MapKeyboardType(this InputTypes value)
        {
            if (value == InputTypes.Null)
            {
                return null;
            }

            // The signed test must come first, because the plain ClassNumber test below would also
            // match signed input.
            if ((value).HasFlag(InputTypes.ClassNumber) && (value).HasFlag(InputTypes.NumberFlagSigned))
            {
                return TextBoxKeyboard.DecimalSigned;
            }

            if (value.HasFlag(InputTypes.ClassNumber))
            {
                return TextBoxKeyboard.Integer;
            }

            if (Debugger.IsAttached)
                Debugger.Break();
            return TextBoxKeyboard.Unspecific;
        }

        public static Color ConvertColor(this Colors value, Context context)
        {
            return new Color(ContextCompat.GetColor(context, ConvertColorToResource(value)));
        }
        /// <summary>
        /// Any colour not listed falls back to the general text colour resource. Green maps to the
        /// light green resource.
        /// </summary>
        public static int ConvertColorToResource(this Colors value)
        {
            switch (value)
            {
                case Colors.Black:
                    return Resource.Color.black;
                case Colors.White:
                    return Resource.Color.white;
                case Colors.Green:
                    return Resource.Color.light_green;
                case Colors.Red:
                    return Resource.Color.red;
                case Colors.Blue:
                    return Resource.Color.blue;
            }
            return Resource.Color.text;
        }

        public static Color SetAlpha(this Color value, int alpha)
        {
            // Keeps the RGB channels and replaces alpha, which runs from 0 (transparent) to 255
            // (opaque).
            return new Color( ( int )value.R, ( int )value.G, ( int )value.B, alpha );
        }

        /// <summary>
        /// Only Visible counts as visible, so Invisible and Gone both return false.
        /// </summary>
        public static bool GetVisibility(this View view)
        {
            return view.Visibility == ViewStates.Visible;
        }

        public static void SetVisibility(this View view, bool visible)
        {
            // Hiding uses Gone, so the view also gives up its layout space. Invisible is never
            // used here.
            view.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        public static ExtendedTextBox2 LinkDoneTo(this ExtendedTextBox2 box, IButton button)
        {
            box.EditorAction += (s, e) =>
            {
                // Both Done and Next trigger the button, so a Next key on the last field also
                // submits.
                if (e.ActionId == ImeAction.Done || e.ActionId == ImeAction.Next)
                {
                    RaiseClicked( button );
                }
            };

            return box;
        }


        public static ExtendedTextBox2 LinkEnterTo(this ExtendedTextBox2 box, IButton button)
        {
            // Each call adds another handler, so linking the same box twice raises the click
            // twice.
            box.EnterPressed += (s, e) => RaiseClicked( button );

            return box;
        }

        /// <summary>
        /// Only the three known button types are handled. Any other IButton is ignored without an
        /// error.
        /// </summary>
        static void RaiseClicked(IButton button)
        {
            if (button is ExtendedButton eb)
            {
                eb.RaiseClicked();
            }
            else if (button is MenuItemButton mib)
            {
                mib.RaiseClicked();
            }
            else if (button is ToolbarMenuItemButton tmib)
            {
                tmib.RaiseClicked();
            }
        }

        /// <summary>
        /// Replaces the platform's private edge-glow fields by reflection. If that throws, it falls
        /// back to the public SetEdgeEffectColor API.
        /// </summary>
        public static void SetEdgeEffectColor(this ScrollView scroller, Color color)
        {
            try
            {
                ActualSetEdgeEffectColor( Java.Lang.Class.FromType( typeof( ScrollView ) ), scroller, new[] { "mEdgeGlowTop", "mEdgeGlowBottom" }, color );
            }
            catch
            {
                scroller.SetEdgeEffectColor( color );
            }
        }

        /// <summary>
        /// ViewPager has no fallback here, so a reflection failure leaves the default glow in
        /// place.
        /// </summary>
        public static void SetEdgeEffectColor(this ViewPager viewPager, Color color)
        {
            try
            {
                ActualSetEdgeEffectColor( Java.Lang.Class.FromType( typeof( ViewPager ) ), viewPager, new[] { "mLeftEdge", "mRightEdge" }, color );
            }
            catch
            {

            }
        }

        public static void SetEdgeEffectColor(this HorizontalScrollView scroller, Color color)
        {
            try
            {
                ActualSetEdgeEffectColor( Java.Lang.Class.FromType( typeof( HorizontalScrollView ) ), scroller, new[] { "mEdgeGlowLeft", "mEdgeGlowRight" }, color );
            }
            catch
            {
                // The public API fallback is itself guarded, so this method never throws.
                try
                {
                    scroller.SetEdgeEffectColor( color );
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// A fresh EdgeEffect is created for each field name, because the two edges must not share
        /// one instance. Setting Accessible is required to write a private field.
        /// </summary>
        static void ActualSetEdgeEffectColor(Java.Lang.Class svClass, View view, string[] strings, Color color)
        {
            foreach (var s in strings)
            {
                var edgeEffect = new EdgeEffect( view.Context );
                edgeEffect.SetColor( color );
                var field = svClass.GetDeclaredField( s );
                // GetDeclaredField usually throws rather than returning null, so a missing name
                // normally reaches the caller's catch.
                if (field == null)
                {
                    continue;
                }

                field.Accessible = true;
                field.Set( view, edgeEffect );
            }
        }

        public static WebView LoadHtml(this WebView webView, string html)
        {
            // The fixed base URL gives relative links and resources in the HTML an https origin to
            // resolve against.
            webView.LoadDataWithBaseURL( "https://pos.example/", html, "text/html", "utf-8", null );
            return webView;
        }

        internal static void SetPositiveColor(this AlertDialog dlg)
        {
            Button dlgBtn = dlg.GetButton( (int)DialogButtonType.Positive );

            // GetButton returns null until the dialog has been shown, so these helpers do nothing
            // if called before Show.
            if (dlgBtn == null)
            {
                return;
            }

            dlgBtn.SetTextColor( UiExtensions.GetThemeColor() );
        }

        internal static void SetNegativeColorBlack(this AlertDialog dlg)
        {
            Button dlgBtn = dlg.GetButton( (int)DialogButtonType.Negative );

            if (dlgBtn == null)
            {
                return;
            }

            dlgBtn.SetTextColor( Color.Black );
        }

        /// <summary>
        /// Truncates rather than rounds, for example 3dp at density 1.5 gives 4.5, which becomes 4
        /// px.
        /// </summary>
        public static int DpToPx(this Context context, int dp)
        {
            return ( int )( context.Resources.DisplayMetrics.Density * dp );
        }

        public static int ResourceDimen(this Context context, int resourceId)
        {
            // GetDimension already returns pixels, so no further density conversion is applied.
            // For example a 10dp dimen at density 2 becomes 20.
            return ( int )context.Resources.GetDimension( resourceId );
        }

        public static LinearLayout.LayoutParams CreateMatchParentWrapContent( Action<LinearLayout.LayoutParams> onCreate = null)
        {
            var result = new LinearLayout.LayoutParams( ViewGroup.LayoutParams.MatchParent, 
                ViewGroup.LayoutParams.WrapContent );

            // The optional callback can adjust the params before they are returned.
            onCreate?.Invoke( result );

            return result;
        }

        public static LinearLayout.LayoutParams CreateMatchParentWrapContent(float weight)
        {
            return CreateMatchParentWrapContent( c=>
            {
                c.Weight = weight;
            } );
        }

        /// <summary>
        /// Returns null when there is no display service or only one display. Otherwise it returns
        /// the last display listed.
        /// </summary>
        public static Display GetSecondaryDisplay(this Context context)
        {
            if (context.GetSystemService( Context.DisplayService ) is not DisplayManager displayManager)
            {
                return null;
            }

            var displays = displayManager.GetDisplays( null );

            if (displays.Length <= 1)
            {
                return null;
            }

            return displays.LastOrDefault();
        }

        internal static int ConvertIconToResource(this ButtonIcon value)
        {
            switch (value)
            {
                case ButtonIcon.Add:
                    return Resource.Drawable.ic_add_2;
                case ButtonIcon.Tick:
                    return Resource.Drawable.ic_apply;
                case ButtonIcon.Barcode:
                    return Resource.Drawable.ic_barcode;
                case ButtonIcon.Bluetooth:
                    return Resource.Drawable.ic_bluetooth;
                case ButtonIcon.Book:
                    return Resource.Drawable.ic_book;
                case ButtonIcon.Calculator:
                    return Resource.Drawable.ic_calculator;
                case ButtonIcon.Camera:
                    return Resource.Drawable.ic_camera;
                case ButtonIcon.Cash:
                    return Resource.Drawable.ic_cash;
                case ButtonIcon.Clear:
                    // Clear reuses the add icon, and TickCircle reuses the apply icon.
                    return Resource.Drawable.ic_add_2;
                case ButtonIcon.Contact:
                    return Resource.Drawable.ic_user;
                case ButtonIcon.DayMenu:
                    return Resource.Drawable.ic_layout;
                case ButtonIcon.Discount:
                    return Resource.Drawable.ic_discount;
                case ButtonIcon.TickCircle:
                    return Resource.Drawable.ic_apply;
                case ButtonIcon.Download:
                    return Resource.Drawable.ic_download;
                case ButtonIcon.Edit:
                    return Resource.Drawable.ic_edit;
                case ButtonIcon.Email:
                    return Resource.Drawable.ic_email;
                case ButtonIcon.Eftpos:
                    return Resource.Drawable.ic_creditcard;
                case ButtonIcon.Warning:
                    return Resource.Drawable.ic_exclaim;
                case ButtonIcon.Logout:
                    return Resource.Drawable.ic_sign_out;
                case ButtonIcon.Manager:
                    return Resource.Drawable.ic_manager;
                case ButtonIcon.Info:
                    return Resource.Drawable.ic_info;
                case ButtonIcon.Key:
                    return Resource.Drawable.ic_key;
                case ButtonIcon.Location:
                    return Resource.Drawable.ic_location;
                case ButtonIcon.Login:
                    return Resource.Drawable.ic_sign_in;
                case ButtonIcon.Lookup:
                    return Resource.Drawable.ic_magnifying;
                case ButtonIcon.Message:
                    return Resource.Drawable.ic_message;
                case ButtonIcon.Money:
                    return Resource.Drawable.input_icon_money;
                case ButtonIcon.NextDay:
                    return Resource.Drawable.ic_next_day;
                case ButtonIcon.Numpad:
                    return Resource.Drawable.ic_keyboard;
                case ButtonIcon.PreviousDay:
                    return Resource.Drawable.ic_previous_day;
                case ButtonIcon.Quote:
                    return Resource.Drawable.ic_quote;
                case ButtonIcon.Refresh:
                    return Resource.Drawable.ic_refresh;
                case ButtonIcon.Save:
                    return Resource.Drawable.ic_save;
                case ButtonIcon.Search:
                    return Resource.Drawable.ic_search;
                case ButtonIcon.Sent:
                    return Resource.Drawable.ic_sent;
                case ButtonIcon.Server:
                    return Resource.Drawable.ic_server;
                case ButtonIcon.Settings:
                    return Resource.Drawable.ic_settings;
                case ButtonIcon.Signature:
                    return Resource.Drawable.ic_signature_2;
                case ButtonIcon.Sync:
                    return Resource.Drawable.ic_sync;
                case ButtonIcon.User:
                    return Resource.Drawable.ic_user;
                case ButtonIcon.Void:
                    return Resource.Drawable.ic_error;
                // An unknown icon breaks into an attached debugger and then falls back to the
                // apply icon.
                default:
                    if (Debugger.IsAttached)
                        Debugger.Break();
                    return Resource.Drawable.ic_apply;
            }
        }
        /// <summary>
        /// When delayed is true, focusing is re-posted to the view's message queue and runs after
        /// the current layout pass.
        /// </summary>
        internal static void FocusControl(this View view, bool delayed = false)
        {
            if (view == null)
            {
                return;
            }
            else if (delayed)
            {
                view.Post(() => FocusControl(view));
                return;
            }

            // ExtendedTextBox2 handles its own focus and keyboard, so the generic path below is
            // skipped for it.
            if (view is ExtendedTextBox2 extTextBoxField)
            {
                extTextBoxField.RequestTextBoxFocusAndShowKeyboard();
                return;
            }

            view.RequestFocus();
            ShowKeyboard( view );
        }

        public static void ShowKeyboard(View view)
        {
            if (view == null)
            {
                return;
            }

            if (view.Context.GetSystemService( Context.InputMethodService ) is InputMethodManager keyboard)
            {
                // Implicit is a weaker request than forced, and the system may decline to show the
                // keyboard.
                keyboard.ShowSoftInput( view, ShowFlags.Implicit );
            }
        }

        internal static Bitmap GetBitmapFromBase64(this string imageBase64)
        {
            // Throws ArgumentNullException even for empty or whitespace input. Invalid Base64
            // throws FormatException, and undecodable image bytes give a null bitmap.
            if (string.IsNullOrWhiteSpace( imageBase64 ))
            {
                throw new ArgumentNullException(nameof(imageBase64));
            }

            byte[] bytes = Convert.FromBase64String( imageBase64 );

            return BitmapFactory.DecodeByteArray( bytes, 0, bytes.Length );
        }
    }

}
