using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Windows.Platform;

namespace ZenbeNia.Windows
{
	/// <summary>
	/// The Windows till's own settings, kept in the shared settings store (ISettings).
	/// </summary>
	internal static class WindowsSettings
	{
		internal static ISettings Settings => IoC.Resolve<ISettings>();

		public static bool FullScreen
		{
			get => Settings.GetBool("Size_FullScreen");
			set => Settings.Save("Size_FullScreen", value);
		}

		public static bool TouchScreenKeyboard
		{
			get => Settings.GetBool(nameof(TouchScreenKeyboard));
			set => Settings.Save(nameof(TouchScreenKeyboard), value);
		}

		public static bool Animations
		{
			get => Settings.GetBool(nameof(Animations), true);
			set => Settings.Save(nameof(Animations), value);
		}

		public static bool LeftAlignProductButtons
		{
			get => Settings.GetBool(nameof(LeftAlignProductButtons));
			set => Settings.Save(nameof(LeftAlignProductButtons), value);
		}

		public static ProductButtonStyle ProductButtonStyle
		{
			get => (ProductButtonStyle)Settings.GetInt(nameof(ProductButtonStyle));
			set => Settings.Save(nameof(ProductButtonStyle), (int)value);
		}

		public static bool ClockHasDate
		{
			get => Settings.GetBool(nameof(ClockHasDate));
			set => Settings.Save(nameof(ClockHasDate), value);
		}

		/// <summary>
		/// Shows the date of birth a customer must be born before to buy age-restricted items.
		/// </summary>
		public static bool RequireIdDate
		{
			get => Settings.GetBool(nameof(RequireIdDate));
			set => Settings.Save(nameof(RequireIdDate), value);
		}

		public static bool CheckForUpdates
		{
			get => Settings.GetBool(nameof(CheckForUpdates), true);
			set => Settings.Save(nameof(CheckForUpdates), value);
		}

		public static bool BackupEnabled
		{
			get => Settings.GetBool(nameof(BackupEnabled), true);
			set => Settings.Save(nameof(BackupEnabled), value);
		}

		/// <summary>
		/// Milliseconds between backups; an hour unless set.
		/// </summary>
		public static int BackupDuration
		{
			get => Settings.GetInt(nameof(BackupDuration), 3600000);
			set => Settings.Save(nameof(BackupDuration), value);
		}

		public static int BackupMaxCount
		{
			get => Settings.GetInt(nameof(BackupMaxCount), 10);
			set => Settings.Save(nameof(BackupMaxCount), value);
		}

		/// <summary>
		/// The business profile colour last shown, so the splash screen opens in it.
		/// </summary>
		public static int LastProfileColor
		{
			get => Settings.GetInt(nameof(LastProfileColor), 0x2D7DD2);
			set => Settings.Save(nameof(LastProfileColor), value);
		}

		public static ThemeManager.Themes Theme
		{
			get => (ThemeManager.Themes)Settings.GetInt(nameof(Theme));
			set => Settings.Save(nameof(Theme), (int)value);
		}
	}
}
