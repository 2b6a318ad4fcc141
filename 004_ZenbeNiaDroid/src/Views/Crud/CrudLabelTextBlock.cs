/*
 * Shows a read-only label and text pair in a card that does not take clicks, with an outlined
 * button that stays hidden until ShowButton gives it an icon.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using Google.Android.Material.Button;
using ZenbeNia.Droid.UI;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.Views.Crud
{
    public class CrudLabelTextBlock : CrudControl, ILabelTextBlock
    {
        private TextView _crudLabel;
        private TextView _crudTextBlock;
        private ExtendedButtonOutlined _button;

        public CrudLabelTextBlock(Context context) : base(context)
        {
        }

        public string Label { get => _crudLabel.Text; set => _crudLabel.Text = value; }
        public string Text { get => _crudTextBlock.Text; set => _crudTextBlock.Text = value; }
        public bool Visible { get => this.GetVisibility(); set => this.SetVisibility(value); }

        protected override int LayoutId => Resource.Layout.crud_show_label_text_block_layout;

        protected override void OnCreate(View view)
        {
            _crudLabel = view.FindViewById<TextView>(Resource.Id.crud_text_label);
            _crudTextBlock = view.FindViewById<TextView>(Resource.Id.crud_text_block);
            _button = view.FindViewById<ExtendedButtonOutlined>(Resource.Id.crudButton);

            // Card clicks are disabled, since the only part meant to react to touch is the
            // optional button.
            CardView.Clickable = false;
        }

        /// <summary>
        /// Sets the icon, makes the button visible and returns it so the caller can attach its own
        /// click handling. Calling it again only swaps the icon.
        /// </summary>
        public ExtendedButtonOutlined ShowButton(int resourceId)
        {
            _button.SetIconResource(resourceId);
            _button.SetVisibility(true);

            return _button;
        }
    }
}
