/*
 * Converts between WPF values and their stored or native forms (packed colour ints, brushes, GDI
 * bitmaps), walks the visual and logical trees, and runs short nested dispatcher loops so queued
 * work and rendering happen before the caller goes on. The ShowDialog wait loop calls the private
 * DoEvents overload. BeginShowDialog and EndShowDialog build on Fade, which always leaves Opacity
 * at exactly 0 or 1 when it calls back.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Brush = System.Windows.Media.Brush;
using Color = System.Windows.Media.Color;

namespace ZenbeNia
{
    /// <summary>
    /// Helpers of the till's screens: dialogs shown in place over the main window (ShowDialog pumps the
    /// dispatcher until the dialog sets its result), fades, colours stored as ints (0xAARRGGBB) and tree walks.
    /// </summary>
    public static partial class VisualHelpers
    {
        /// <summary>
        /// False gives Collapsed rather than Hidden, so the element also gives up its layout space.
        /// </summary>
        public static Visibility BoolToVisible(this bool visible) => visible ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>Tables and their buttons are shown only to hospitality businesses.</summary>
        public static Visibility HospitalityVisibilty => BusinessProfile.Hospitality.BoolToVisible();

        /// <summary>
        /// Each shift brings one byte to the bottom and the byte cast keeps only those 8 bits, so
        /// 0x80FF0000 gives A 0x80, R 0xFF, G 0, B 0 even though the int is negative.
        /// </summary>
        public static Color IntToColor(int color) =>
            Color.FromArgb((byte)(color >> 24), (byte)(color >> 16), (byte)(color >> 8), (byte)color);

        public static SolidColorBrush IntToBrush(this int color) => new SolidColorBrush(IntToColor(color));

        public static int BrushToInt(this Brush brush)
        {
            // A null brush or any brush that is not a SolidColorBrush packs as Transparent, which
            // is 0; an alpha of 0x80 or more gives a negative int that IntToColor reads back to
            // the same colour.
            var c = (brush as SolidColorBrush)?.Color ?? Colors.Transparent;
            return (c.A << 24) | (c.R << 16) | (c.G << 8) | c.B;
        }

        /// <summary>
        /// A missing category or one with no colour gets a white brush.
        /// </summary>
        public static SolidColorBrush GetItemColor(CustomerCategory category) =>
            category?.Color != null ? IntToBrush(category.Color.Value) : new SolidColorBrush(Colors.White);

        /// <summary>
        /// The resource key is the name plus "Icon", so "Save" looks up "SaveIcon"; a missing key,
        /// or a resource that is not a StreamGeometry, throws.
        /// </summary>
        public static StreamGeometry GetIcon(string name) =>
            Application.Current.Resources[name + "Icon"] as StreamGeometry ?? throw new ArgumentException("No icon " + name, nameof(name));

        public static BitmapSource LoadBitmap(Bitmap bitmap)
        {
            // The caller owns the GDI handle GetHbitmap returns, so the finally frees it whether
            // or not the conversion throws.
            var handle = bitmap.GetHbitmap();
            try
            {
                return Imaging.CreateBitmapSourceFromHBitmap(handle, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                DeleteObject(handle);
            }
        }

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr handle);

        public static T TryFindParent<T>(DependencyObject child) where T : DependencyObject
        {
            // Visuals and 3D visuals climb the visual tree; other objects, such as content
            // elements, climb the logical tree. A child that is already a T is returned itself,
            // and null comes back when no ancestor matches.
            while (child != null && !(child is T))
                child = child is Visual || child is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(child) : LogicalTreeHelper.GetParent(child);
            return child as T;
        }

        /// <summary>The nearest element above child of type T with the given name, or null.</summary>
        public static T FindParent<T>(this DependencyObject child, string name) where T : FrameworkElement
        {
            // TryFindParent returns its argument when that is already a T, so each further search
            // starts from the visual parent of the last match; otherwise the loop would keep
            // finding the same element.
            for (var parent = TryFindParent<T>(child); parent != null; parent = TryFindParent<T>(VisualTreeHelper.GetParent(parent)))
                if (parent.Name == name)
                    return parent;
            return null;
        }

        public static void DisableAllTooltips(DependencyObject root)
        {
            ToolTipService.SetIsEnabled(root, false);
            // Only logical children are visited, so elements that exist only in templates are not
            // reached; children that are not dependency objects, such as plain strings, are
            // skipped.
            foreach (var child in LogicalTreeHelper.GetChildren(root))
                if (child is DependencyObject d)
                    DisableAllTooltips(d);
        }

        public static void DoEvents(Dispatcher dispatcher = null) => DoEvents(dispatcher ?? Dispatcher.CurrentDispatcher, DispatcherPriority.Background);

        private static void DoEvents(Dispatcher dispatcher, DispatcherPriority priority)
        {
            // The queued item stops the nested frame when it runs; PushFrame keeps the dispatcher
            // working until then, so work queued at a higher priority runs first.
            var frame = new DispatcherFrame();
            dispatcher.BeginInvoke(priority, new Action(() => frame.Continue = false));
            Dispatcher.PushFrame(frame);
        }

        public static void DoEventsAndRender(UIElement element)
        {
            element.UpdateLayout();
            // Layout is brought up to date first, so the Render pass that runs before the frame
            // stops draws the new layout.
            DoEvents(element.Dispatcher, DispatcherPriority.Render);
        }

        public static void Fade(UIElement element, bool show = true, Action done = null)
        {
            // Showing always starts from transparent, while hiding starts from the current
            // opacity, so a half-finished fade-in fades out without a jump.
            var animation = new DoubleAnimation(show ? 0 : element.Opacity, show ? 1 : 0, TimeSpan.FromSeconds(0.2));
            animation.Completed += (s, e) =>
            {
                // Clearing the animation lets the local Opacity set next take effect; otherwise
                // the held end value would keep overriding it.
                element.BeginAnimation(UIElement.OpacityProperty, null);
                element.Opacity = show ? 1 : 0;
                if (!show)
                    element.Visibility = Visibility.Collapsed;
                done?.Invoke();
            };
            // The element is made visible before animating, so a collapsed element can be seen
            // fading in; when hiding, it collapses only once the fade completes.
            element.Visibility = Visibility.Visible;
            element.BeginAnimation(UIElement.OpacityProperty, animation);
        }

        public static void PositionPopupBottom(Popup popup, FrameworkElement target, double horizontalOffset, double verticalOffset)
        {
            popup.PlacementTarget = target;
            popup.Placement = PlacementMode.Bottom;
            popup.HorizontalOffset = horizontalOffset;
            popup.VerticalOffset = verticalOffset;
        }

        public static void ScrollToControl(ScrollViewer viewer, FrameworkElement control)
        {
            // top is the control's offset below the viewer's top edge; adding it to the current
            // offset puts the control at the top, so offset 100 with the control 40 below gives
            // 140.
            var top = control.TransformToAncestor(viewer).Transform(new System.Windows.Point(0, 0)).Y;
            viewer.ScrollToVerticalOffset(viewer.VerticalOffset + top);
        }

        public static void HideScriptErrors(WebBrowser browser, bool hide)
        {
            // The ActiveX object is read through a non-public field; if that field or its value is
            // null, nothing is set.
            var field = typeof(WebBrowser).GetField("_axIWebBrowser2", BindingFlags.Instance | BindingFlags.NonPublic);
            var activeX = field?.GetValue(browser);
            activeX?.GetType().InvokeMember("Silent", BindingFlags.SetProperty, null, activeX, new object[] { hide });
        }
    }
}
