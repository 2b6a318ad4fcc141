/*
 * Builds and shows a Material bottom sheet that lists menu items as icon buttons in a grid of
 * horizontal rows, each row a LinearLayout added to the sheet's button layout. Show inflates and
 * shows the dialog, then fills in the title, the dismiss row and the buttons. The column count
 * comes from the screen width divided by a fixed 150 dp button size. A button click runs the
 * item's action, dismisses the sheet and calls closed; the dismiss row exists only when canCancel
 * is true and calls cancel before closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Google.Android.Material.BottomSheet;
using Google.Android.Material.Button;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Droid.UI
{
    class BottomSheetIconDialogHelper
    {
        static internal Lazy<ILogger> Logger = new Lazy<ILogger>(()=>LogManager.Get<BottomSheetIconDialogHelper>());

        /// <summary>
        /// Returns the inflated content view, typed as object. The items are copied into an array
        /// once, so the loop can use their count to place margins and row breaks.
        /// </summary>
        public static object Show(string title, IEnumerable<ContextMenuItem> menuItems, bool canCancel,  Action closed, Action cancel = null)
        {
            var items = menuItems.ToArray();
            Logger.Value.Debug("Showing bottom sheet dialog " + title);
            var view = ViewBase.Current.LayoutInflater.Inflate(Resource.Layout.bottom_sheet_icons, null);
            var bsdlg = new BottomSheetDialog(ViewBase.Current);
            // A peek height far above the content height, together with dragging turned off, opens
            // the sheet at its full content height.
            bsdlg.Behavior.PeekHeight = 10000;
            bsdlg.Behavior.Draggable = false;
            bsdlg.SetContentView(view);
            bsdlg.Show();
            view.FindViewById<TextView>(Resource.Id.BottomSheet_Title).Text = title ?? string.Empty;
            // A null or empty title hides the title view instead of leaving a blank line.
            view.FindViewById<TextView>(Resource.Id.BottomSheet_Title).Visibility = string.IsNullOrEmpty(title) ? ViewStates.Gone : ViewStates.Visible; 
            var dismss = view.FindViewById<LinearLayout>(Resource.Id.Bottom_Sheet_Dismiss);
            view.FindViewById<TextView>(Resource.Id.tvDismiss).SetTextColor(UiExtensions.GetThemeColor());

            if (canCancel)
            {
                bsdlg.SetCancelable(true);
                dismss.Click += (s, e) =>
                {
                    Logger.Value.Debug("Closing bottom sheet dialog " + title);
                    bsdlg.Dismiss();
                    // The dialog is dismissed first, then cancel runs, then closed, so closed runs
                    // on both the cancel path and the item path.
                    cancel?.Invoke();
                    closed?.Invoke();
                };
            }
            else
            {
                bsdlg.SetCancelable(false);
                dismss.Visibility = ViewStates.Gone;
            }

            var layout = view.FindViewById<LinearLayout>(Resource.Id.button_layout);
            var displayMetrics = ViewBase.Current.Resources.DisplayMetrics;
            int screenWidth = displayMetrics.WidthPixels;
            // The 150 dp size is converted to pixels. For example, a 1080 px wide screen at
            // density 2.625 gives 393 px buttons and 1080 / 393 = 2 columns. Math.Max keeps one
            // column on screens narrower than a button.
            int buttonWidth = (int)(150 * displayMetrics.Density);
            int buttonHeight = (int)(150 * displayMetrics.Density);
            int marginDp = (int)(ViewBase.Current.Resources.GetDimension(Resource.Dimension.BottomSheetMarginThick));
            int numColumns = Math.Max(1, screenWidth / buttonWidth);

            // The first row is added up front. A new row is added only after a row fills while
            // items remain, so no empty trailing row appears.
            LinearLayout row = new LinearLayout(ViewBase.Current)
            {
                Orientation = Android.Widget.Orientation.Horizontal,
                LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent)
            };

            layout.AddView(row);

            for (int i = 0; i < items.Length; i++)
            {
                var menuItem = items[i];
                // menuItem is declared inside the loop, so each click handler captures its own
                // item.
                var btn = (ExtendedButton)ViewBase.Current.LayoutInflater.Inflate(Resource.Layout.bottom_sheet_icons_item, null);
                btn.Text = menuItem.Label;
                if (menuItem.Icon != null)
                {
                    int id = UiExtensions.ConvertIconToResource(menuItem.Icon.Value);
                    btn.SetIconResource(id);
                }
                btn.Click += (s, e) =>
                {
                    Logger.Value.Debug("Bottom sheet dialog button click - " + menuItem.Label);
                    menuItem.Action?.Invoke();
                    bsdlg.Dismiss();
                    closed?.Invoke();
                };
                // The outer edges of a row get the full margin and inner edges get half, so two
                // neighbours add up to one full gap. With 3 columns and 5 items, item 2 gets a
                // full right margin, item 3 starts row two with a full left margin, and item 4 is
                // last and gets a full right margin.
                int marginLeft = (i % numColumns == 0) ? marginDp : marginDp / 2;
                int marginRight = ((i + 1) % numColumns == 0 || i == items.Length - 1) ? marginDp : marginDp / 2;
                int marginTop = marginDp;
                int marginBottom = marginDp;

                // Width 0 with weight 1 shares each row evenly, so a last row with fewer buttons
                // stretches them across the full width.
                LinearLayout.LayoutParams lp = new LinearLayout.LayoutParams(0, buttonHeight, 1f)
                {
                    LeftMargin = marginLeft,
                    TopMargin = marginTop,
                    RightMargin = marginRight,
                    BottomMargin = marginBottom
                };

                btn.LayoutParameters = lp;
                row.AddView(btn);

                // Umbruch in neue Zeile, wenn maximale Spalten erreicht
                if ((i + 1) % numColumns == 0 && i != items.Length - 1)
                {
                    row = new LinearLayout(ViewBase.Current)
                    {
                        Orientation = Android.Widget.Orientation.Horizontal,
                        LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent)
                    };
                    layout.AddView(row);
                }
            }

            var bottomsheetbase = bsdlg.FindViewById<FrameLayout>(Resource.Id.design_bottom_sheet);
            // Clearing the background of the Material bottom sheet container leaves only the
            // inflated layout's own background visible.
            bottomsheetbase.Background = null;
            return view;
        }

        /// <summary>
        /// Inflates the bottom_sheet layout and sets its title, hiding the title view when the
        /// title is null or empty.
        /// </summary>
        static LinearLayout CreateVerticalButtonsControl(string title)
        {
            var view = (LinearLayout)ViewBase.Current.LayoutInflater.Inflate(Resource.Layout.bottom_sheet, null);
            var layout = view.FindViewById<TextView>(Resource.Id.BottomSheet_Title);
            if (string.IsNullOrEmpty(title))
            {
                layout.Visibility = ViewStates.Gone;
                return view;
            }
            layout.Text = title;
            return view;
        }
    }
}
