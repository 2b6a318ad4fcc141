/*
 * Shows a list of ContextMenuItem entries as a floating menu next to an anchor view. Show builds a
 * dimmed, full-size FrameLayout overlay. It places a card of equal-width buttons inside it, at a
 * position worked out from the anchor's on-screen location, and adds the overlay to the activity's
 * content view. Tapping the overlay or any button closes the menu by removing the overlay from
 * that content view. If the context is not an Activity, the content view is missing, or any step
 * throws, the same items are shown in a platform PopupMenu instead. That fallback carries labels
 * and actions but not icons or destructive colouring.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Card;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Droid.Views.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Droid.UI
{
   internal static class ContextMenuPopup
   {
      /// <summary>
      /// Created on first use; it asks LogManager for the logger of the ContextMenuItem type.
      /// </summary>
      private static Lazy<ILogger> Logger = new Lazy<ILogger>(() => ZenbeNia.Public.AppLogic.Logging.LogManager.Get<ContextMenuItem>());
      /// <summary>
      /// menuItems is enumerated here and again by the fallback if the overlay cannot be built, so
      /// it should yield the same items each time. Buttons appear top to bottom in item order.
      /// </summary>
      internal static void Show(Context context, View anchor, IEnumerable<ContextMenuItem> menuItems)
      {
         try
         {
            // Convert to list for indexed access
            var menuItemList = menuItems.ToList();
            
            Logger.Value.Debug($"ShowMenu called with {menuItemList.Count} items");
            
            // Find the root view of the current activity
            if (!(context is Activity activity))
            {
               Logger.Value.Debug("Context is not an Activity, falling back to PopupMenu");
               ShowPopupMenuFallback(context, anchor, menuItems);
               return;
            }

            // Android.Resource.Id.Content is the activity's content frame. The overlay is added to
            // it as the last child, so it draws above the existing views.
            var rootView = activity.FindViewById(Android.Resource.Id.Content) as ViewGroup;
            if (rootView == null)
            {
               Logger.Value.Debug("Could not find root view, falling back to PopupMenu");
               ShowPopupMenuFallback(context, anchor, menuItems);
               return;
            }

            // Get screen dimensions
            var displayMetrics = context.Resources.DisplayMetrics;
            var screenWidth = displayMetrics.WidthPixels;
            var screenHeight = displayMetrics.HeightPixels;
            
            // Use root view dimensions if available, otherwise fall back to screen dimensions
            var rootViewWidth = rootView.Width > 0 ? rootView.Width : screenWidth;
            // Width or height is 0 before the content view has been laid out; in that case the
            // full display size is used. These are the bounds passed to CalculateMenuPosition.
            var rootViewHeight = rootView.Height > 0 ? rootView.Height : screenHeight;

            // Create overlay container
            var overlayContainer = CreateOverlayContainer(context);
            // The layout receives rootView and overlayContainer so that each button's click
            // handler can remove this overlay.
            var menuLayout = CreateMenuLayout(context, menuItemList, rootView, overlayContainer);

            // Calculate position for menu
            var (menuX, menuY) = CalculateMenuPosition(context, anchor, menuLayout, rootViewWidth, rootViewHeight, rootView);

            // Position menu
            var menuParams = new FrameLayout.LayoutParams(
               ViewGroup.LayoutParams.WrapContent,
               ViewGroup.LayoutParams.WrapContent)
            {
               LeftMargin = menuX,
               TopMargin = menuY
            };

            // The position is applied as margins inside the full-size FrameLayout, so menuX and
            // menuY are offsets from the content view's top-left corner.
            overlayContainer.AddView(menuLayout, menuParams);

            // Add dismiss handler
            AttachOverlayDismissHandler(overlayContainer, rootView);

            // Add overlay to root view
            rootView.AddView(overlayContainer);
            overlayContainer.RequestLayout();
            menuLayout.RequestLayout();
         }
         catch (Exception e)
         {
            // Any exception while building or placing the overlay is logged, and the items are
            // then shown with PopupMenu.
            Logger.Value.Exception("Error showing custom overlay menu", e);
            ShowPopupMenuFallback(context, anchor, menuItems);
         }
      }

      /// <summary>
      /// The container dims the content beneath it with black at alpha 50 of 255. Clickable is set
      /// so it consumes taps instead of passing them to the views underneath, and so the Click
      /// handler from AttachOverlayDismissHandler fires.
      /// </summary>
      private static FrameLayout CreateOverlayContainer(Context context)
      {
         var overlayContainer = new FrameLayout(context)
         {
            LayoutParameters = new ViewGroup.LayoutParams(
               ViewGroup.LayoutParams.MatchParent,
               ViewGroup.LayoutParams.MatchParent)
         };
         overlayContainer.SetBackgroundColor(Android.Graphics.Color.Argb(50, 0, 0, 0));
         overlayContainer.Clickable = true;
         return overlayContainer;
      }

      /// <summary>
      /// Builds the menu as LinearLayout &gt; MaterialCardView (8dp elevation and corner radius,
      /// white) &gt; vertical LinearLayout with 8dp padding. Buttons are built and measured first,
      /// then all get the widest measured width so their backgrounds and left-side icons line up.
      /// For example, natural widths of 300, 420 and 360 px make every button 420 px.
      /// </summary>
      private static LinearLayout CreateMenuLayout(Context context, List<ContextMenuItem> menuItemList, ViewGroup rootView, FrameLayout overlayContainer)
      {
         var menuLayout = new LinearLayout(context)
         {
            Orientation = Orientation.Vertical,
         };

         var cardView = new MaterialCardView(context)
         {
            CardElevation = context.DpToPx(8),
            Radius = context.DpToPx(8),
            UseCompatPadding = true,
            LayoutParameters = new ViewGroup.LayoutParams(
               ViewGroup.LayoutParams.WrapContent,
               ViewGroup.LayoutParams.WrapContent)
         };
         cardView.SetCardBackgroundColor(Android.Graphics.Color.White);

         var buttonContainer = new LinearLayout(context)
         {
            Orientation = Orientation.Vertical
         };

         var padding = context.DpToPx(8);
         buttonContainer.SetPadding(padding, padding, padding, padding);

         var buttons = new List<ExtendedButton>();
         var maxButtonWidth = 0;

         // First pass: create buttons and find maximum width
         for (int i = 0; i < menuItemList.Count; i++)
         {
            var menuItem = menuItemList[i];
            
            var btn = new ExtendedButton(context)
            {
               Text = menuItem.Label,
               LayoutParameters = new LinearLayout.LayoutParams(
                  ViewGroup.LayoutParams.WrapContent,
                  ViewGroup.LayoutParams.WrapContent)
            };

            if (menuItem.Icon.HasValue)
            {
               var iconRes = menuItem.Icon.Value.ConvertIconToResource();
               var drawable = context.GetDrawable(iconRes);
               // SetCompoundDrawables draws within the drawable's current bounds rather than its
               // intrinsic size, so a 20dp square is set first.
               if (drawable != null)
               {
                  var iconSize = context.DpToPx(20);
                  drawable.SetBounds(0, 0, iconSize, iconSize);
                  // Destructive items use the red colour resource for both the icon tint and the
                  // text colour; all other items are black.
                  if (menuItem.Destructive)
                     drawable.SetTint(context.GetColor(Resource.Color.red));
                  else
                     drawable.SetTint(Android.Graphics.Color.Black);
                  btn.SetCompoundDrawables(drawable, null, null, null);
                  btn.CompoundDrawablePadding = context.DpToPx(16);
                  btn.IconPadding = context.DpToPx(6);
               }
            }

            btn.SetTextColor(menuItem.Destructive ? new Android.Graphics.Color(context.GetColor(Resource.Color.red)) : Android.Graphics.Color.Black);
            btn.SetBackgroundColor(Android.Graphics.Color.Transparent);
            btn.SetAllCaps(false);
            // Clearing the state list animator removes the press elevation animation, so buttons
            // stay flat inside the card.
            btn.StateListAnimator = null;

            var layoutParams = (LinearLayout.LayoutParams)btn.LayoutParameters;
            // Every button except the first gets a 4dp top margin as spacing.
            if (i > 0)
            {
               layoutParams.SetMargins(0, context.DpToPx(4), 0, 0);
            }

            var menuItem2 = menuItem; // Capture for closure
            // The overlay is removed before the action runs, so the menu is gone even if the
            // action throws. Any such exception is logged and not rethrown.
            btn.Click += (s, e) =>
            {
               Logger.Value.Debug($"Context Button Clicked: {menuItem2.Label}");
               rootView.RemoveView(overlayContainer);
               try
               {
                  menuItem2.Action?.Invoke();
               }
               catch (Exception ex)
               {
                  Logger.Value.Exception("Error executing menu item action", ex);
               }
            };

            // Measure the button to get its natural width
            var measureSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            // Unspecified mode with size 0 lets the button report its full natural width with no
            // limit, measured before it has a parent.
            btn.Measure(measureSpec, measureSpec);
            var buttonWidth = btn.MeasuredWidth;
            if (buttonWidth > maxButtonWidth)
               maxButtonWidth = buttonWidth;

            buttons.Add(btn);
         }

         // Second pass: set all buttons to the same width and add them
         foreach (var btn in buttons)
         {
            // LayoutParameters is the LinearLayout.LayoutParams set at creation. Setting its Width
            // before AddView fixes every button to the widest width.
            btn.LayoutParameters.Width = maxButtonWidth;
            buttonContainer.AddView(btn);
         }

         cardView.AddView(buttonContainer);
         menuLayout.AddView(cardView);

         return menuLayout;
      }

      /// <summary>
      /// The parameters named screenWidth and screenHeight receive the content view's size from
      /// Show. The menu is measured with those as upper bounds. The anchor's screen position is
      /// then converted to content-view coordinates by subtracting the content view's own screen
      /// position; for example, anchor top 300 with the content view at screen y 80 gives 220.
      /// </summary>
      private static (int X, int Y) CalculateMenuPosition(Context context, View anchor, LinearLayout menuLayout, int screenWidth, int screenHeight, ViewGroup rootView)
      {
         // Measure menu size
         var widthSpec = View.MeasureSpec.MakeMeasureSpec(screenWidth, MeasureSpecMode.AtMost);
         var heightSpec = View.MeasureSpec.MakeMeasureSpec(screenHeight, MeasureSpecMode.AtMost);
         menuLayout.Measure(widthSpec, heightSpec);

         var menuWidth = menuLayout.MeasuredWidth;
         var menuHeight = menuLayout.MeasuredHeight;

         // Get anchor's absolute position on screen
         var anchorLocation = new int[2];
         anchor.GetLocationOnScreen(anchorLocation);

         var anchorX = anchorLocation[0];
         var anchorY = anchorLocation[1];
         var anchorBottom = anchorY + anchor.Height;
         var anchorCenterX = anchorX + (anchor.Width / 2);

         // Get root view's position on screen
         var rootLocation = new int[2];
         rootView.GetLocationOnScreen(rootLocation);
         var rootOffsetX = rootLocation[0];
         var rootOffsetY = rootLocation[1];

         // Calculate anchor center relative to root view
         var anchorCenterRelativeX = anchorCenterX - rootOffsetX;
         var anchorTopRelativeY = anchorY - rootOffsetY;
         var anchorBottomRelativeY = anchorBottom - rootOffsetY;

         Logger.Value.Debug($"Anchor center relative to root: {anchorCenterRelativeX}, {anchorTopRelativeY}");
         Logger.Value.Debug($"Anchor bottom relative to root: {anchorBottomRelativeY}");

         // Horizontal positioning: Center on anchor center in root coordinates
         var menuX = anchorCenterRelativeX - (menuWidth / 2);
         // Horizontally, the menu is centred on the anchor, then kept at least 8dp from the left
         // and 16dp from the right. Example with width 1080, menu 400, anchor centre 1000 and
         // density 3 (16dp = 48px): 1000-200=800, and 800+400=1200 exceeds 1032, so
         // menuX=1080-400-48=632. The right-edge rule runs last, so it wins when the menu is wider
         // than the space between margins.
         var padding = context.DpToPx(8);
         var screenPadding = context.DpToPx(16);

         // Ensure horizontal bounds relative to root
         menuX = Math.Max(menuX, padding);
         if (menuX + menuWidth > screenWidth - screenPadding)
         {
            menuX = screenWidth - menuWidth - screenPadding;
         }

         // Vertical positioning: prefer below anchor
         int menuY;

         // Vertically, the menu goes below the anchor if it fits, otherwise above, otherwise flush
         // with the bottom. Example with height 2000, menu 400, anchor top 1700 and bottom 1800:
         // 1800+400 exceeds 2000, while 1700-400=1300 is at least 0, so menuY=1300. The final
         // Math.Max keeps the top at least 8dp down in every case.
         if (anchorBottomRelativeY + menuHeight <= screenHeight)
         {
            // Fits below
            menuY = anchorBottomRelativeY;
         }
         else if (anchorTopRelativeY - menuHeight >= 0)
         {
            // Fits above
            menuY = anchorTopRelativeY - menuHeight;
         }
         else
         {
            // Doesn't fit either way, align to bottom
            menuY = Math.Max(0, screenHeight - menuHeight);
         }

         // Final safety check
         menuY = Math.Max(menuY, padding);

         return (menuX, menuY);
      }

      /// <summary>
      /// Tapping the dimmed area outside the buttons removes the overlay without running any
      /// action. A failure while removing it is only logged.
      /// </summary>
      private static void AttachOverlayDismissHandler(FrameLayout overlayContainer, ViewGroup rootView)
      {
         overlayContainer.Click += (s, e) =>
         {
            Logger.Value.Debug("Overlay clicked - dismissing menu");
            try
            {
               rootView.RemoveView(overlayContainer);
            }
            catch (Exception ex)
            {
               Logger.Value.Exception("Error removing overlay", ex);
            }
         };
      }

      /// <summary>
      /// Each entry's item id and order are its index in menuItemlist, which the click handler uses
      /// to look the ContextMenuItem up again. The list comes from this method's own enumeration of
      /// menuItems.
      /// </summary>
      private static void ShowPopupMenuFallback(Context context, View anchor, IEnumerable<ContextMenuItem> menuItems)
      {
         try
         {
            Logger.Value.Debug("Using PopupMenu fallback");
            
            // Fallback to PopupMenu
            var popupMenu = new PopupMenu(context, anchor);
            
            var menuItemlist = menuItems.ToList();
            for (int i = 0; i < menuItemlist.Count; i++)
            {
               popupMenu.Menu.Add(0, i, i, menuItemlist[i].Label);
            }

            popupMenu.MenuItemClick += (s, e) =>
            {
               var menuItem = menuItemlist[e.Item.ItemId];
               Logger.Value.Debug($"PopupMenu item clicked: {menuItem.Label}");
               menuItem.Action?.Invoke();
            };
            
            // Whenever the popup closes, if the anchor's context is an Activity,
            // ViewBase.HideSystemUi is called on that activity's window with false.
            popupMenu.DismissEvent += (s, e) =>
            {
               if (anchor.Context is Activity contextActivity)
               {
                  ViewBase.HideSystemUi(contextActivity.Window, false);
               }
            };
            popupMenu.Show();
         }
         catch (Exception ex)
         {
            // Failures here are only logged, so if both paths fail no menu is shown.
            Logger.Value.Exception("Error showing PopupMenu fallback", ex);
         }
      }
   }
}
