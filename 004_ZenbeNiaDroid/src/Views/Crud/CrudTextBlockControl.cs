/*
 * Shows read-only text in a card: OnCreate binds an ExtendedTextBlock from the cr_textblock
 * layout, and Text and Visible pass straight through to it and to the view.
 */
using Android.Content;
using Android.Views;
using ZenbeNia.Droid.UI;

namespace ZenbeNia.Droid.Views.Crud
{
    public class CrudTextBlockControl :CrudControl, ZenbeNia.Public.AppLogic.Controls.ITextBlock
    {
        # region INTERFACE

        private ExtendedTextBlock _textBlock;
        public CrudTextBlockControl(Context context) : base(context) { }
        public string Text
        {
            get { return _textBlock.Text; }
            set { _textBlock.Text = value; }
        }
        public bool Visible
        {
            get { return this.GetVisibility(); }
            set { this.SetVisibility(value); }
        }

        #endregion

        protected override int LayoutId => Resource.Layout.cr_textblock;

        protected override void OnCreate(View view)
        {
            _textBlock = view.FindViewById<ExtendedTextBlock>(Resource.Id.Text);
            // A non-clickable card ignores taps, since there is no input to focus and no dropdown
            // to open.
            CardView.Clickable = false;
        }
    }
}
