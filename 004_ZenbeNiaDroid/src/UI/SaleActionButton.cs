/*
 * Compound icon-and-label button used as a sale action, implementing the shared
 * button-with-context-menu contract. Every constructor runs Init, which inflates the
 * sale_action_button layout, keeps its image and text views, and routes clicks on the inflated
 * root into RaiseClicked. SetImage, SetTint and SetText return the button for fluent setup.
 * RaiseClicked chooses between the Clicked event and a popup of the ContextMenu entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI
{
    [Register("zenbenia.controls.SaleActionButton")]
    [DesignTimeVisible(true)]
    public class SaleActionButton : LinearLayout, IButtonContextMenu
    {
        private ImageView _imageView;
        private TextView _buttonText;

        public SaleActionButton(Context context)
            : base(context)
        {
            Init(context);
        }

        public SaleActionButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init(context);
        }

        public SaleActionButton(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Init(context);
        }

        public SaleActionButton(Context context, IAttributeSet attrs, int defStyle, int defStyleRes) : base(context, attrs, defStyle, defStyleRes)
        {
            Init(context);
        }

        public string Text
        {
            get => _buttonText.Text;
            set => _buttonText.Text = value;
        }

        public bool Visible
        {
            // Only Visible reads as true; Invisible and Gone both read as false, and setting false
            // uses Gone so the button takes no space.
            get => Visibility == ViewStates.Visible;
            set => Visibility = value ? ViewStates.Visible : ViewStates.Gone;
        }

        public bool AllowClicked
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public IEnumerable<ContextMenuItem> ContextMenu { get; set; }

        public event EventHandler Clicked;
        public event EventHandler EnabledChanged;

        private void Init(Context context)
        {
            // Inflating with this as root returns this group itself, so the click handler below
            // covers the whole button.
            View view = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.sale_action_button, this);
            _imageView = view.FindViewById<ImageView>(Resource.Id.sale_action_button_image);
            _buttonText = view.FindViewById<TextView>(Resource.Id.sale_action_button_text);
            view.Clickable = true;
            view.Click += (s, e) => RaiseClicked();
        }

        public SaleActionButton SetImage(int resourceId)
        {
            _imageView.SetImageResource(resourceId);
            return this;
        }

        public SaleActionButton SetTint(Color color)
        {
            // Icon and label get the same colour so they stay matched.
            _imageView.ImageTintList = ColorStateList.ValueOf(color);
            _buttonText.SetTextColor(color);
            return this;
        }

        public SaleActionButton SetText(string text)
        {
            Text = text;
            return this;
        }

        public void RaiseClicked()
        {
            // Enabled is the inherited View flag; a disabled button ignores both the event and the
            // menu.
            if (!Enabled)
            {
                return;
            }
            // A null or empty menu means a plain click; otherwise the popup is anchored to this
            // button.
            if (ContextMenu == null || !ContextMenu.Any())
            {
                Clicked?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                ContextMenuPopup.Show(Context, this, ContextMenu);
            }
        }
    }
}
