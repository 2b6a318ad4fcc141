/*
 * Outlined variant of ExtendedTextBox2, inflatable by its registered Java name. It changes only
 * LayoutId, which the base Init reads during construction, so every constructor inflates
 * textbox_outlined instead of the default layout. That layout must provide the same
 * textInputLayoutControl and editTextControl ids the base class looks up.
 */
using System.ComponentModel;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Android.Material.TextField;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI
{
    /// <summary>
    /// Registered so layouts can use zenbenia.controls.TextBoxOutlined.
    /// </summary>
    [Register("zenbenia.controls.TextBoxOutlined")]
    [DesignTimeVisible(true)]
    public class ExtendedTextBoxOutlined : ExtendedTextBox2
    {
        protected override int LayoutId => Resource.Layout.textbox_outlined;

        public ExtendedTextBoxOutlined(Context context) : base(context)
        {
        }

        public ExtendedTextBoxOutlined(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ExtendedTextBoxOutlined(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public ExtendedTextBoxOutlined(Context context, IAttributeSet attrs, int defStyle, int defStyleRes) : base(context, attrs, defStyle, defStyleRes)
        {
        }
    }
}
