using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using ZenbeNia.Windows.Controls;
using ZenbeNia.Windows.Views;
using ZenbeNia.Public.AppLogic.Controls;
namespace ZenbeNia.Windows
{
	public static class UiExtensions
	{
		public static void SetText(this ExtendedTextBox textBox, string text)
		{
			textBox.Text = text;
			// The caret goes after the last character; null text puts it at 0.
			textBox.SelectionStart = text?.Length ?? 0;
		}

		/// <summary>
		/// The theme brush of a colour the shared code names (App.xaml keys); Default is the accent.
		/// </summary>
		public static Brush ConvertColor(this ZenbeNia.Public.AppLogic.View.Colors color)
		{
			var key = color switch
			{
				ZenbeNia.Public.AppLogic.View.Colors.Eftpos => "EftposColor",
				ZenbeNia.Public.AppLogic.View.Colors.Default => "AccentBrush",
				_ => color.ToString()
			};
			return (Brush)Application.Current.FindResource(key);
		}

		/// <summary>
		/// Shown, and at least partly inside its window.
		/// </summary>
		public static bool IsUserVisible(this FrameworkElement element)
		{
			if (!element.IsVisible || Window.GetWindow(element) is not { } window)
				return false;
			var bounds = element.TransformToAncestor(window).TransformBounds(new Rect(0, 0, element.ActualWidth, element.ActualHeight));
			return new Rect(0, 0, window.ActualWidth, window.ActualHeight).IntersectsWith(bounds);
		}

		public static SolidColorBrush IntToBrush(this int color)
		{
			return new SolidColorBrush(color.IntToColor());
		}

		public static Color IntToColor(this int color)
		{
			// Alpha is always 255, so the top byte is ignored, and each cast keeps only the low 8
			// bits. For example, 0x336699 gives R 0x33, G 0x66, B 0x99.
			return Color.FromArgb(
				255,
				(byte)(color >> 16),	// R
				(byte)(color >> 8),		// G
				(byte)(color >> 0));		// B
		}

		/// <summary>
		/// Lightens or darkens a color by the indicated amount
		/// </summary>
		/// <param name="color">Source color</param>
		/// <param name="amount">Amount to lighten or darken (-1 to darken, 1 to lighten)</param>
		/// <returns>Adjusted color</returns>
		public static Color Adjust(this Color color, float amount)
		{
			if (amount > 1.0f)
				throw new Exception("Cannot adjust color by more than 1.0");
			if (amount < -1.0f)
				throw new Exception("Cannot adjust color by less than -1.0");

			// Each channel is scaled by 1+amount. With 0.5, R 200 becomes 300 and is clamped to
			// 255. With -1, every channel becomes 0.
			float r = color.R * (1+amount);
			float g = color.G * (1+amount);
			float b = color.B * (1+amount);

			// Clamping keeps each value in 0..255 before the byte casts below.
			if (r < 0) r = 0;
			if (r > 255) r = 255;
			if (g < 0) g = 0;
			if (g > 255) g = 255;
			if (b < 0) b = 0;
			if (b > 255) b = 255;

			return Color.FromArgb(255, (byte)r, (byte)g, (byte)b);
		}

		/// <summary>
		/// Sets the visibility of multiple elements to a boolean value at once.
		/// </summary>
		public static void SetVisibility(this View view, bool value, params FrameworkElement[] elements)
		{
			foreach (var element in elements)
				element.SetVisibility(value);
		}

		/// <summary>
		/// Sets the visibility of an element to match a boolean.
		/// </summary>
		public static void SetVisibility(this FrameworkElement element, bool value = true)
		{
			if (element == null)
				return;

			var visibility = value ? Visibility.Visible : Visibility.Collapsed;
			// False collapses the element rather than hiding it, so it takes no layout space.
			if (element.Visibility == visibility)
				return;

			element.Visibility = visibility;
		}

		/// <summary>
		/// Returns false if the Visibility of the element is Hidden or Collapsed.
		/// </summary>
		public static bool GetVisibility(this FrameworkElement element) => element.Visibility == Visibility.Visible;

		/// <summary>
		/// Binds the Height property of 'from' to the 'to' element.
		/// </summary>
		public static void BindHeightTo(this FrameworkElement to, FrameworkElement from)
		{
			// The handler is never removed, so 'to' keeps following every later size change.
			// ActualHeight is 0 before the first layout.
			from.SizeChanged += (s, e) => to.Height = from.ActualHeight;
			to.Height = from.ActualHeight;
		}

		public static T? GetChildOfType<T>(this DependencyObject depObj) where T : DependencyObject
		{
			if (depObj == null) return null;

			for (int index = 0; index < VisualTreeHelper.GetChildrenCount(depObj); index++)
			{
				var child = VisualTreeHelper.GetChild(depObj, index);

				// Depth-first: a child's own descendants are searched before its later siblings,
				// and the first match wins.
				var result = (child as T) ?? child.GetChildOfType<T>();
				if (result != null) return result;
			}

			return null;
		}

		public static T? TryFindParent<T>(this DependencyObject? child) where T: DependencyObject
		{
			if (child == null)
				return null;

			var parentObject = child.GetParentObject();

			if (parentObject == null)
				return null;

			var parent = parentObject as T;
			if (parent != null)
			{
				return parent;
			}
			else
			{
				return parentObject.TryFindParent<T>();
			}
		}

		public static DependencyObject? GetParentObject(this DependencyObject child)
		{
			if (child == null) return null;

			switch (child)
			{
				// Content elements are not visuals, so they resolve through their content or
				// logical parent and never reach VisualTreeHelper.
				case ContentElement contentElement
					when ContentOperations.GetParent(contentElement) is { } parent:
						return parent;

				case FrameworkContentElement frameworkContentElement:
					return frameworkContentElement.Parent;

				case ContentElement:
					return null;

				// A logical parent is preferred over the visual one.
				case FrameworkElement {Parent: { } frameworkParent}:
					return frameworkParent;
			}

			return VisualTreeHelper.GetParent(child);
		}

		public static T? GetParentOfType<T>(this DependencyObject? child) where T: DependencyObject
		{
			var parent = child.GetParentObject();

			if (parent == null) return null;

			if (parent is T)
			{
				return (T)parent;
			}
			else
			{
				return parent.GetParentOfType<T>();
			}
		}

		public static void PlayMeOutKeyboardCat(this View view, string storyboardKey, Action func)
		{
			var storyBoard = (Storyboard)view.FindResource(storyboardKey);
			// func may be null; it runs when the storyboard completes.
			EventHandler? handler = null;
			handler = (s, e) =>
			{
				storyBoard.Completed -= handler;
				func?.Invoke();
			};
			storyBoard.Completed += handler;
			storyBoard.Begin();
		}

		public static ExtendedButtonIcon ConvertToIcon(this string icon)
		{
			if (Enum.TryParse(typeof(ExtendedButtonIcon), icon, out var result))
				return (ExtendedButtonIcon)result;

			// An unrecognised name pauses an attached debugger, then falls back to None.
			if (System.Diagnostics.Debugger.IsAttached)
				System.Diagnostics.Debugger.Break();
			return ExtendedButtonIcon.None;
		}

		/// <summary>
		/// The icon's path geometry from the application resources (key: icon name + "Icon"), or
		/// null when none is defined, which leaves the icon blank.
		/// </summary>
		public static StreamGeometry ConvertToIconResource(this ExtendedButtonIcon icon)
		{
			return icon == ExtendedButtonIcon.None ? null : Application.Current.TryFindResource(icon + "Icon") as StreamGeometry;
		}

		internal static StreamGeometry ConvertToIconResource(this ButtonIcon icon) => ConvertToIcon(icon).ConvertToIconResource();

		internal static ExtendedButtonIcon? ConvertToIcon(this ButtonIcon? icon)
		{
			if (icon == null)
				return null;

			return ConvertToIcon(icon.Value);
		}

		internal static ExtendedButtonIcon ConvertToIcon(this ButtonIcon icon)
		{
			switch (icon)
			{
				case ButtonIcon.Trash:
					return ExtendedButtonIcon.Delete;
				case ButtonIcon.Cross:
					return ExtendedButtonIcon.Cross;
				case ButtonIcon.Clock:
					return ExtendedButtonIcon.Clock;
				default:
					// Other values map by matching enum name.
					return icon.ToString().ConvertToIcon();
			}
		}
	}
}
