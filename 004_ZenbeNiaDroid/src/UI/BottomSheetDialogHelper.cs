/*
 * Builds and shows a bottom sheet of tappable actions made from ContextMenuItem lists, either as
 * one flat list or as titled groups. Each overload inflates the shared sheet layout and shows the
 * dialog. It then fills in the title, configures the cancel row and adds one inflated row per item
 * to the actions container. Tapping a row runs the item's action, dismisses the sheet and calls
 * closed. When cancelling is allowed, the dialog's cancel event and the cancel row call cancel and
 * closed. The two overloads invoke these callbacks in different orders, and both return the
 * inflated content view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using Google.Android.Material.BottomSheet;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Droid.UI
{
	internal class BottomSheetDialogHelper
	{
		/// <summary>
		/// Resolved lazily, so the logger is fetched on first use rather than when the class is
		/// initialised.
		/// </summary>
		internal static Lazy<ILogger> Logger = new Lazy<ILogger>(() => LogManager.Get<BottomSheetDialogHelper>());

		/// <summary>
		/// Flat-list overload: all items go into one untitled group. An item tap runs action, then
		/// Dismiss, then closed. Cancelling runs cancel, then closed.
		/// </summary>
		public static object Show(string title, IEnumerable<ContextMenuItem> menuItems, bool canCancel, Action closed, Action cancel = null)
		{
			Logger.Value.Debug("Showing bottom sheet dialog " + title);
			var view = ViewBase.Current.LayoutInflater.Inflate(Resource.Layout.control_bottomsheetdialog, null);
			var bsdlg = new BottomSheetDialog(ViewBase.Current);
			// A peek height far above any screen height lets the collapsed sheet show all of its
			// content. With dragging turned off, the user cannot pull the sheet down.
			bsdlg.Behavior.PeekHeight = 10000;
			bsdlg.Behavior.Draggable = false;
			bsdlg.SetContentView(view);
			bsdlg.Show();

			view.FindViewById<TextView>(Resource.Id.bottomsheet_title).Text = title ?? string.Empty;
			// The title row is hidden when the title is null or empty, so an untitled sheet leaves
			// no blank header.
			view.FindViewById<TextView>(Resource.Id.bottomsheet_title).Visibility = string.IsNullOrEmpty(title) ? ViewStates.Gone : ViewStates.Visible;

			var cancelButton = view.FindViewById<LinearLayout>(Resource.Id.bottomsheet_button_cancel);
			view.FindViewById<TextView>(Resource.Id.bottomsheet_button_cancel_text).SetTextColor(UiExtensions.GetThemeColor());

			if (canCancel)
			{
				bsdlg.SetCancelable(true);
				bsdlg.CancelEvent += (s, e) =>
				{
					Logger.Value.Debug("Closing bottom sheet dialog " + title);
					cancel?.Invoke();
					closed?.Invoke();
				};
				cancelButton.Click += (s, e) =>
				{
					Logger.Value.Debug("Closing bottom sheet dialog " + title);
					// Dismiss does not raise CancelEvent, so the handler above does not also run.
					// The callbacks fire once, from here.
					bsdlg.Dismiss();
					cancel?.Invoke();
					closed?.Invoke();
				};
			}
			else
			{
				// Back and outside cancels are ignored, so the sheet only closes through an item
				// tap.
				bsdlg.SetCancelable(false);
				cancelButton.Visibility = ViewStates.Gone;
			}

			var actionContainer = view.FindViewById<LinearLayout>(Resource.Id.bottomsheet_actions);
			// An empty title hides the group header, because the flat list has no heading.
			var buttonsControl = CreateButtonsControl(string.Empty);
			actionContainer.AddView(buttonsControl);
			foreach (var menuItem in menuItems)
			{
				var menuLayout = (LinearLayout)ViewBase.Current.LayoutInflater.Inflate(Resource.Layout.control_bottomsheetdialog_action, null);
				var menuText = menuLayout.FindViewById<TextView>(Resource.Id.bottomsheetdialog_control_text);
				menuText.Text = menuItem.Label;
				menuText.SetTextColor(UiExtensions.GetThemeColor());
				menuLayout.Click += (s, e) =>
				{
					Logger.Value.Debug("Bottom sheet dialog button click - " + menuItem.Label);
					menuItem.Action?.Invoke();
					bsdlg.Dismiss();
					closed?.Invoke();
				};
				buttonsControl.AddView(menuLayout);
			}

			// Clears the Material sheet container's default background, so only the inflated
			// layout's own background is drawn. The container exists only after SetContentView,
			// which is why this runs at the end.
			bsdlg.FindViewById<FrameLayout>(Resource.Id.design_bottom_sheet).Background = null;
			return view;
		}

		/// <summary>
		/// Grouped overload: each tuple's Item1 is an optional group header and Item2 is that
		/// group's items. Here closed runs before the item's action on a tap, and before Dismiss on
		/// the cancel row.
		/// </summary>
		internal static View Show(string title, IEnumerable<Tuple<string, IEnumerable<ContextMenuItem>>> actions, bool canCancel, Action closed, Action cancel)
		{
			Logger.Value.Debug("Showing bottom sheet dialog " + title);
			var view = ViewBase.Current.LayoutInflater.Inflate(Resource.Layout.control_bottomsheetdialog, null);
			var bsdlg = new BottomSheetDialog(ViewBase.Current);
			bsdlg.Behavior.PeekHeight = 10000;
			bsdlg.Behavior.Draggable = false;
			bsdlg.SetContentView(view);
			bsdlg.Show();

			view.FindViewById<TextView>(Resource.Id.bottomsheet_title).Text = title ?? string.Empty;
			view.FindViewById<TextView>(Resource.Id.bottomsheet_title).Visibility = string.IsNullOrEmpty(title) ? ViewStates.Gone : ViewStates.Visible;

			var cancelButton = view.FindViewById<LinearLayout>(Resource.Id.bottomsheet_button_cancel);
			view.FindViewById<TextView>(Resource.Id.bottomsheet_button_cancel_text).SetTextColor(UiExtensions.GetThemeColor());

			if (canCancel)
			{
				bsdlg.SetCancelable(true);
				bsdlg.CancelEvent += (s, e) =>
				{
					Logger.Value.Debug("Closing bottom sheet dialog " + title);
					closed?.Invoke();
					cancel?.Invoke();
				};
				cancelButton.Click += (s, e) =>
				{
					Logger.Value.Debug("Closing bottom sheet dialog " + title);
					closed?.Invoke();
					bsdlg.Dismiss();
					cancel?.Invoke();
				};
			}
			else
			{
				// user must select option
				bsdlg.SetCancelable(false);
				cancelButton.Visibility = ViewStates.Gone;
			}

			var actionContainer = view.FindViewById<LinearLayout>(Resource.Id.bottomsheet_actions);

			foreach (var action in actions)
			{
				//display the action title if we have one
				var buttonsControl = CreateButtonsControl(action.Item1);
				actionContainer.AddView(buttonsControl);
				// Adds a separator after every group except the last; for example, three groups
				// get two separators. Items go into buttonsControl afterwards, so each separator
				// still sits below its group.
				if (action != actions.Last())
					actionContainer.AddView(new View(ViewBase.Current) { LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewBase.Current.ResourceDimen(Resource.Dimension.separator_thickness)) });
				foreach (var menuItem in action.Item2)
				{
					var menuLayout = (LinearLayout)ViewBase.Current.LayoutInflater.Inflate(Resource.Layout.control_bottomsheetdialog_action, null);
					var menuText = menuLayout.FindViewById<TextView>(Resource.Id.bottomsheetdialog_control_text);
					menuText.Text = menuItem.Label;
					menuText.SetTextColor(UiExtensions.GetThemeColor());
					menuLayout.Click += (s, e) =>
					{
						Logger.Value.Debug("Bottom sheet dialog button click - " + menuItem.Label);
						closed?.Invoke();
						menuItem.Action?.Invoke();
						bsdlg.Dismiss();
					};
					buttonsControl.AddView(menuLayout);
				}
			}

			bsdlg.FindViewById<FrameLayout>(Resource.Id.design_bottom_sheet).Background = null;
			return view;
		}

		/// <summary>
		/// Inflates one group container. A null or empty title hides the header, so an untitled
		/// group takes no header space.
		/// </summary>
		private static LinearLayout CreateButtonsControl(string title)
		{
			var layout = (LinearLayout)ViewBase.Current.LayoutInflater.Inflate(Resource.Layout.control_bottomsheetdialog_actions, null);
			var header = layout.FindViewById<TextView>(Resource.Id.bottomsheetdialog_actions_title);
			if (string.IsNullOrEmpty(title))
			{
				header.Visibility = ViewStates.Gone;
				return layout;
			}

			header.Text = title;
			return layout;
		}
	}
}
