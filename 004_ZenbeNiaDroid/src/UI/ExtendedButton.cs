/*
 * Wraps a MaterialButton so that a click either opens a context-menu popup or becomes a Clicked
 * event followed by a ClickFunc call. Every constructor runs Setup, which hooks the Android Click.
 * ExtendedButton_Click then chooses between the popup and RaiseClicked. RaiseClicked drops the
 * click while the button is disabled or when double-click prevention reports a repeat. The
 * Enabled, Visible and Text setters raise matching change events, and Enabled also applies
 * DisabledAlpha. Setting AllowClicked to true moves the menu to a long press, so a plain click
 * reaches RaiseClicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Button;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Droid.UI
{
    [Register("zenbenia.controls.Button")]
    [DesignTimeVisible(true)]
    public class ExtendedButton : MaterialButton, IButtonContextMenu
    {
        bool _hasSetup;
        /// <summary>
        /// Backing field of AllowClicked. While it is true, the menu opens on a long click and a
        /// plain click is raised as Clicked.
        /// </summary>
        bool _allowClicked;

        public bool PreventDoubleClick { get; set; } = true;
        public ViewStates InvisibleViewState { get; } = ViewStates.Gone;

        protected ExtendedButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Setup();
        }

        public ExtendedButton(Context context) : base(context ?? throw new NullReferenceException(nameof(context)))
        {
            Setup();
        }

        public ExtendedButton(Context context, IAttributeSet attrs) : base(context ?? throw new NullReferenceException(nameof(context)), attrs)
        {
            Setup();
        }

        public ExtendedButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context ?? throw new NullReferenceException(nameof(context)), attrs, defStyleAttr)
        {
            Setup();
        }

        protected virtual void Setup()
        {
            // Setup is virtual and may be reached more than once. This guard keeps
            // ExtendedButton_Click from being subscribed twice, which would raise each click
            // twice.
            if (_hasSetup) return;
            this.Click += ExtendedButton_Click;
            _hasSetup = true;
        }

        private void ExtendedButton_Click(object sender, EventArgs e)
        {
            // With a non-empty ContextMenu and AllowClicked false, the click only shows the popup
            // and Clicked is not raised. A null or empty menu falls through to RaiseClicked.
            if (ContextMenu != null && ContextMenu.Any() && !_allowClicked)
            {
                ContextMenuPopup.Show(this.Context, this, ContextMenu);
            }
            else
            {
                RaiseClicked();
            }
        }

        /// <summary>
        /// Static and lazy: all buttons share one logger, which is created on the first logged
        /// click.
        /// </summary>
        protected static Lazy<ILogger> Logger = new Lazy<ILogger>(() => LogManager.Get<ExtendedButton>());

        internal virtual void RaiseClicked()
        {
            if (!Enabled)
                return;
            if (PreventDoubleClick)
            {
                // When DoubleClickPrevention.Prevent returns true, the click is dropped and
                // neither Clicked nor ClickFunc runs.
                if (DoubleClickPrevention.Prevent(true))
                    return;
            }

            if (string.IsNullOrEmpty(Text))
                Logger.Value.Debug($"Button Clicked");
            else
                Logger.Value.Debug($"Button Clicked: {Text}");

            // Clicked subscribers run before ClickFunc.
            this.Clicked?.Invoke(this, EventArgs.Empty);
            ClickFunc?.Invoke();
        }

        internal ExtendedButton SetBackgroundTintToProfile()
        {
            SupportBackgroundTintList = UiExtensions.ToColorStateList(UiExtensions.GetThemeColor());
            return this;
        }

        internal ExtendedButton SetDisabledAlpha(float f)
        {
            DisabledAlpha = f;
            return this;
        }

        /// <summary>
        /// Alpha used while disabled. When it is null, Alpha is left alone as Enabled changes.
        /// </summary>
        public float? DisabledAlpha { get; set; }

        public bool Visible
        {
            get { return Visibility == Android.Views.ViewStates.Visible; }
            set
            {
                // VisibleChanged is raised on every set, even when the visibility did not change.
                Visibility = value ? Android.Views.ViewStates.Visible : InvisibleViewState;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EnabledChanged;
        public event EventHandler VisibleChanged;
        public event EventHandler TextChanged;
        public event EventHandler Clicked;

        public Action ClickFunc { get; set; }

        /// <summary>
        /// Because new hides the base Text, TextChanged fires only when the text is set through an
        /// ExtendedButton-typed reference.
        /// </summary>
        public new string Text
        {
            get
            {

                return base.Text;
            }
            set
            {

                base.Text = value;
                TextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public override bool Enabled
        {
            get => base.Enabled;
            set
            {
                // base.Enabled is set first so that OnEnabledChanged and its handlers read the new
                // state.
                base.Enabled = value;
                OnEnabledChanged();
            }
        }

        public IEnumerable<ContextMenuItem> ContextMenu { get; set; }

        public bool AllowClicked
        {
            get => _allowClicked;
            set
            {
                // Returning on an unchanged value keeps LongClick from being subscribed twice, or
                // unsubscribed when it was never added.
                if (_allowClicked == value) return;
                _allowClicked = value;
                if (_allowClicked)
                {
                    this.LongClick += ExtendedButton_LongClick;
                    this.LongClickable = true;
                }
                else
                {
                    this.LongClick -= ExtendedButton_LongClick;
                    this.LongClickable = false;
                }
            }
        }

        private void ExtendedButton_LongClick(object sender, LongClickEventArgs e)
        {
            if (ContextMenu == null || !ContextMenu.Any())
                return;
            ContextMenuPopup.Show(this.Context, this, ContextMenu);
        }

        protected virtual void OnEnabledChanged()
        {
            EnabledChanged?.Invoke(this, EventArgs.Empty);
            if (DisabledAlpha.HasValue)
            {
                // Example: with DisabledAlpha 0.4, disabling gives Alpha 0.4 and re-enabling gives
                // 1.
                Alpha = Enabled ? 1f : DisabledAlpha.Value;
            }
        }

        public ExtendedButton SetPreventDoubleClick(bool value)
        {
            PreventDoubleClick = value;
            return this;
        }

        internal void SetColor(Colors? color)
        {
            // Colors.Default and null keep the current tint.
            if (color == Colors.Default || !color.HasValue)
                return;
            var c = color.Value.ConvertColor(Context);
            SupportBackgroundTintList = c.ToColorStateList();
            // Only Primary and Red switch the text and icon tint to white. Other colors change
            // just the background tint.
            if (color == Colors.Primary || color == Colors.Red)
            {
                SetTextColor(Color.White);
                IconTint = Color.White.ToColorStateList();
            }
        }

        internal void SetIcon(ButtonIcon? value, int? padding = 8)
        {
            if (value.HasValue)
            {
                var r = value.Value.ConvertIconToResource();
                SetIconResource(r);
                // padding is in dp (default 8) and is converted to pixels. A null padding keeps
                // the current IconPadding.
                if (padding != null)
                {
                    IconPadding = Context.DpToPx(padding.Value);
                }
            }
            else
            {
                // Resource id 0 leaves the button without an icon.
                SetIconResource(0);
            }
        }
    }
}
