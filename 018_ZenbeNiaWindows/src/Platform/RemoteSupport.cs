using System.Diagnostics;

namespace ZenbeNia.Windows.Platform
{
	/// <summary>
	/// Starts Windows' own remote support program, Quick Assist.
	/// </summary>
	internal static class RemoteSupport
	{
		public static void Start()
		{
			Process.Start(new ProcessStartInfo("quickassist.exe") { UseShellExecute = true });
		}
	}
}
