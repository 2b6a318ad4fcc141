/*
 * Lays out table buttons for recalling a table. Regular tables are placed on a RelativeLayout
 * root, and temporary tables in a horizontal scrolling strip. Width and Height report the root's
 * size in scaled-density units. Layout changes raise SizeChangedEvent through a debounced async
 * method. The Create methods add buttons to their containers, and the Clear methods empty them.
 */
using Android.App;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.Tables;
using System;
using System.Threading.Tasks;

namespace ZenbeNia.Droid.Views.Tables
{
    [Activity(Theme = "@style/ZenbeNiaTheme")]
    public class TableRecallView : ViewBase<ITableRecallView>, ITableRecallView
    {
        ExtendedImageButton _back;
        Android.Util.DisplayMetrics _density;
        RelativeLayout _rootView;
        ExtendedHorizontalScrollView _tempContainer;
        LinearLayout _tempRootView;
        bool _sizeChanging;

        /// <summary>
        /// Divides pixels by ScaledDensity and truncates. For example, 1080 px at a scaled density
        /// of 3.0 gives 360, and 1000 px gives 333. Both properties need SetupViewInterface to have
        /// run first.
        /// </summary>
        public int Width => (int)(_rootView.Width / _density.ScaledDensity);
        public int Height => (int)(_rootView.Height / _density.ScaledDensity);
        public IButton Back => _back;
        public override int LayoutId => Resource.Layout.view_tablerecall;
        public bool TempTablesVisible
        {
            get { return _tempContainer.GetVisibility(); }
            set { _tempContainer.SetVisibility(value); }
        }

        public IButton AddTempTable { get; private set; }
        public ITextBlock ModeMessage { get; private set; }
        public IButton CancelMode { get; private set; }
        public IButton PageLeft { get; private set; }
        public IButton PageRight { get; private set; }
        public IButton Overview { get; private set; }
        public event EventHandler SizeChangedEvent;

        public ITableButton CreateTableButton()
        {
            var button = new TableButton(this);
            _rootView.AddView(button);
            return button;
        }

        public override void SetupViewInterface()
        {
            _back = FindViewById<ExtendedImageButton>(Resource.Id.btnBack);
            // Display metrics are captured once here and reused by Width and Height.
            _density = Resources.DisplayMetrics;
            _rootView = FindViewById<RelativeLayout>(Resource.Id.layView);
            _rootView.LayoutChange += (s, e) =>
            {
                RaiseSizeChanged();
            };
            _tempContainer = FindViewById<ExtendedHorizontalScrollView>(Resource.Id.lsvTemp);
            _tempRootView = FindViewById<LinearLayout>(Resource.Id.layTempTables);
            Overview = FindViewById<ExtendedImageButton>(Resource.Id.btnLegend);
            PageLeft = FindViewById<ExtendedImageButton>(Resource.Id.btnPageLeft);
            PageRight = FindViewById<ExtendedImageButton>(Resource.Id.btnPageRight);
            CancelMode = FindViewById<ExtendedButton>(Resource.Id.btnCancelMode);
            ModeMessage = FindViewById<ExtendedTextBlock>(Resource.Id.txtInfoMessage);
            var layCancelMode = FindViewById<LinearLayout>(Resource.Id.layCancelMode);
            // The cancel-mode bar takes the theme colour. Its visibility then follows ModeMessage
            // through the binding below.
            layCancelMode.Background = UiExtensions.ToDrawable(UiExtensions.GetThemeColor());
            ((ExtendedTextBlock)ModeMessage).BindVisibilityTo(layCancelMode);
            AddTempTable = FindViewById<ExtendedFloatingActionButton>(Resource.Id.btnAddTempTable);
        }

        /// <summary>
        /// While a run is in progress, further layout changes return at once and are not replayed.
        /// A run waits 50 ms, raises SizeChangedEvent once, then waits another 50 ms before
        /// accepting new changes. The empty catch stops exceptions from this async void method,
        /// including those thrown by handlers, from reaching the caller.
        /// </summary>
        async void RaiseSizeChanged()
        {
            try
            {
                if (_sizeChanging) return;
                _sizeChanging = true;
                await Task.Delay(50);
                SizeChangedEvent?.Invoke(this, EventArgs.Empty);
                await Task.Delay(50);
                _sizeChanging = false;
            }
            catch { }

        }

        public override void OnBackPressed()
        {
            // The base back handling runs before listeners of Back are told through RaiseClicked.
            base.OnBackPressed();
            _back.RaiseClicked();
        }

        public ITableButton CreateTempTableButton()
        {
            // Temporary table buttons are fixed at 120 by 80 dp, with a 5 dp end margin between
            // them, converted to pixels by DpToPx.
            var button = new TableButton(this)
            {
                LayoutParameters = new LinearLayout.LayoutParams(DpToPx(120), DpToPx(80))
                {
                    MarginEnd = DpToPx(5)
                }
            };
            _tempRootView.AddView(button);
            return button;
        }

        public void ClearTempTables()
        {
            _tempRootView.RemoveAllViews();
        }

        public void ClearTables()
        {
            // RemoveAllViews removes every child of the root layout, not only the buttons added by
            // CreateTableButton.
            _rootView.RemoveAllViews();
        }
    }
}
