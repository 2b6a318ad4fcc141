using System;
using System.Diagnostics;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows.Platform
{
	/// <summary>
	/// Starts the remote support program named by the "RemoteSupportProgram" setting; Windows'
	/// own Quick Assist unless set.
	/// </summary>
	internal static class RemoteSupport
	{
		public static void Start()
		{
			var program = IoC.Resolve<ISettings>().GetString("RemoteSupportProgram");
			Process.Start(new ProcessStartInfo(string.IsNullOrEmpty(program) ? "quickassist.exe" : program) { UseShellExecute = true });
		}
	}
}
