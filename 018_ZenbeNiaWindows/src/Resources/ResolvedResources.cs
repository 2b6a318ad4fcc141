using System.Windows;
using System.Windows.Media;

namespace ZenbeNia.Windows.Resources
{
    /// <summary>
    /// Provides strongly-typed references to application resource dictionary entries
    /// so that code-behind and view-models can use colours and styles without string lookups.
    /// </summary>
    internal static class ResolvedResources
    {
        /// <summary>Gets the standard application background brush.</summary>
        public static SolidColorBrush BackgroundBrush { get; set; }

        /// <summary>Gets the red brush.</summary>
        public static SolidColorBrush RedColor { get; set; }

        /// <summary>Gets the dark red brush.</summary>
        public static SolidColorBrush DarkRedColor { get; set; }

        /// <summary>Gets the orange brush.</summary>
        public static SolidColorBrush OrangeColor { get; }

        /// <summary>Gets the green brush.</summary>
        public static SolidColorBrush GreenColor { get; set; }

        /// <summary>Gets the brush used for EFTPOS-specific context or actions.</summary>
        public static SolidColorBrush EftposColor { get; set; }

        /// <summary>Gets the brush used to clear a control's fill to no colour.</summary>
        public static SolidColorBrush NoColor { get; set; }

        /// <summary>Gets the opacity value applied to disabled control elements.</summary>
        public static double DisabledOpacity { get; set; }

        /// <summary>Gets the shared secondary button style.</summary>
        public static Style SecondaryButtonStyle { get; set; }

        /// <summary>Gets the bottom margin thickness resource.</summary>
        public static Thickness MarginBottom { get; set; }

        /// <summary>Gets the brush used for dialog panels.</summary>
        public static SolidColorBrush DialogBoxColor => (SolidColorBrush)Application.Current.Resources["DialogBoxColor"];

        /// <summary>Gets the primary text foreground brush.</summary>
        public static Brush TextBrush => (SolidColorBrush)Application.Current.Resources["TextBrush"];

        /// <summary>Gets the adjusted accent brush.</summary>
        public static SolidColorBrush AdjustColor => (SolidColorBrush)Application.Current.Resources["AdjustBrush"] ?? throw new System.Exception("Darken Not Defined");

        /// <summary>
        /// Runs on first access to any member and needs Application.Current with its resources
        /// loaded. A throw here fails type initialisation, and the type stays unusable for the rest
        /// of the process. The stored brushes are read once, whereas DialogBoxColor, TextBrush and
        /// AdjustColor read the dictionary on every access.
        /// </summary>
        static ResolvedResources()
        {
            // AccentColor, AccentBrush and Gray are only type-checked here, not stored.
            if (!(Application.Current.Resources["AccentColor"] is Color))
            {
                throw new System.Exception("AccentColor must be Color");
            }

            if (!(Application.Current.Resources["AccentBrush"] is SolidColorBrush))
            {
                throw new System.Exception("AccentBrush color must be SolidColorBrush");
            }

            if (!(Application.Current.Resources["DisabledOpacity"] is double))
            {
                throw new System.Exception("DisabledOpacity color must be double");
            }

            if (!(Application.Current.Resources["Gray"] is SolidColorBrush))
            {
                throw new System.Exception("Gray color must be SolidColorBrush");
            }

            // A missing key gives null, which produces the named exception. A value of the wrong
            // type throws InvalidCastException instead.
            RedColor = (SolidColorBrush)Application.Current.Resources["Red"] ?? throw new System.Exception("Red Not Defined");
            DarkRedColor = (SolidColorBrush)Application.Current.Resources["DarkRed"] ?? throw new System.Exception("DarkRed Not Defined");
            OrangeColor = (SolidColorBrush)Application.Current.Resources["Orange"] ?? throw new System.Exception("Orange Not Defined");
            GreenColor = (SolidColorBrush)Application.Current.Resources["Green"] ?? throw new System.Exception("Green Not Defined");
            BackgroundBrush = (SolidColorBrush)Application.Current.Resources["BackgroundBrush"] ?? throw new System.Exception("BG Not Defined");
            NoColor = (SolidColorBrush)Application.Current.Resources["NoColourBrush"] ?? throw new System.Exception("NoColourBrush Not Defined");

            // Unboxing here relies on the double check made earlier.
            DisabledOpacity = (double)Application.Current.Resources["DisabledOpacity"];

            SecondaryButtonStyle = (Style)Application.Current.Resources["SecondaryButton"] ?? throw new System.Exception("Button Not Defined");

            // Unboxing needs a Thickness stored under MarginBottom. A missing key throws during
            // type initialisation.
            MarginBottom = (Thickness)Application.Current.Resources["MarginBottom"];
            EftposColor = (SolidColorBrush)Application.Current.Resources["EftposColor"] ?? throw new System.Exception("EftposColor Not Defined");
        }
    }
}
