/*
 * Extension methods that mirror a source control's visibility or text onto another view. Each one
 * subscribes to the source's change event, copies the current value once, and returns the source
 * so calls can be chained.
 */
using Android.Views;
using Android.Widget;
using ZenbeNia.Public.AppLogic;

namespace ZenbeNia.Droid.UI
{
	public static class BindingExtensions
	{
		public static ExtendedTextBlock BindVisibilityTo(this ExtendedTextBlock source, View destination)
		{
			source.VisibleChanged += (s, e) => destination.Visibility = source.Visibility;
			// This copy brings the destination into step at bind time. Without it, the destination
			// keeps its own state until the first change event fires.
			destination.Visibility = source.Visibility;
			return source;
		}

		public static ExtendedTextBlock BindTextTo(this ExtendedTextBlock source, ExtendedTextBlock destination)
		{
			source.TextChanged += (s, e) => destination.Text = source.Text;
			destination.Text = source.Text;
			return source;
		}

		public static ExtendedTextBox BindVisibilityTo(this ExtendedTextBox source, View destination)
		{
			source.VisibleChanged += (s, e) => destination.Visibility = source.Visibility;
			destination.Visibility = source.Visibility;
			return source;
		}

		public static ExtendedButton BindVisibilityTo(this ExtendedButton source, View destination)
		{
			source.VisibleChanged += (s, e) => destination.Visibility = source.Visibility;
			destination.Visibility = source.Visibility;
			return source;
		}
	}
}
