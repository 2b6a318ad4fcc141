using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.Model;
using ZenbeNia.Windows.Views;

namespace ZenbeNia.Windows
{
	/// <summary>
	/// Asks the back office for the latest Windows version and, when it is newer than this build,
	/// offers its change log and opens its download link.
	/// </summary>
	internal static class SoftwareUpdate
	{
		private static LatestVersion _latest;

		public static bool LatestVersionIsNewer =>
			Version.TryParse(_latest?.Version, out var latest) && latest > Assembly.GetExecutingAssembly().GetName().Version;

		/// <summary>
		/// Checks in the background when updates are turned on; done runs after the check, on any thread.
		/// </summary>
		public static void CheckForUpdate(Action done)
		{
			if (!WindowsSettings.CheckForUpdates)
				return;

			Task.Run(async () =>
			{
				try
				{
					_latest = await IoC.Resolve<IApiFunctionsAsync>().LatestWindowsVersion();
				}
				catch (Exception ex)
				{
					LogManager.Get(typeof(SoftwareUpdate)).Exception("Update check failed", ex);
				}
				done();
			});
		}

		public static async void ShowMessage(View view)
		{
			if (_latest == null)
				return;

			var changes = string.Join(Environment.NewLine, _latest.ChangeLog ?? Array.Empty<string>());
			var answer = await IoC.Resolve<IMessageBox>().ShowQuestion($"Version {_latest.Version} available", changes, "Update", "Later");
			if (answer != MessageBoxButton.Button1 || string.IsNullOrEmpty(_latest.UpdateLink))
				return;

			Process.Start(new ProcessStartInfo(_latest.UpdateLink) { UseShellExecute = true });
		}
	}
}
