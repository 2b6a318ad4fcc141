/*
 * Adapts two delegates to Android's menu-item expand and collapse callbacks, calling the matching
 * delegate and returning true so the action view is allowed to expand or collapse.
 */
using Android.Views;
using System;

namespace ZenbeNia.Droid.UI.Listeners
{
	internal class OnActionExpandListener : Java.Lang.Object, IMenuItemOnActionExpandListener
	{
		private readonly Action _expand;
		private readonly Action _collapse;

		public OnActionExpandListener(Action expand, Action collapse)
		{
			_expand = expand;
			_collapse = collapse;
		}

		public bool OnMenuItemActionCollapse(IMenuItem item)
		{
			_collapse();
			return true;
		}

		public bool OnMenuItemActionExpand(IMenuItem item)
		{
			_expand();
			return true;
		}
	}
}
