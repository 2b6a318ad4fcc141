/*
 * Keeps label printing preferences as named entries in the application settings service, with each
 * static property reading or writing one key and defaults for the size, flag and font entries.
 */
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows.Views.LabelPrinting;

internal static class LabelSettingsHelper
{
	/// <summary>
	/// Runs once, before any member is first used, and if resolving the settings service throws,
	/// every later use of the type fails too.
	/// </summary>
	static LabelSettingsHelper()
	{
		_settings = IoC.Resolve<ISettings>();
	}

	public static string PrintLabelPrinter
	{
		get => _settings.GetString("PrintLabelPrinter");
		set => _settings.Save("PrintLabelPrinter", value);
	}

	public static int PrintLabelSize
	{
		get => _settings.GetInt("PrintLabelSize", 0);
		set => _settings.Save("PrintLabelSize", value);
	}

	public static bool ExpiryEnabled
	{
		get => _settings.GetBool("ExpiryEnabled", false);
		set => _settings.Save("ExpiryEnabled", value);
	}

	public static bool PackedOnEnabled
	{
		get => _settings.GetBool("PackedOnEnabled", false);
		set => _settings.Save("PackedOnEnabled", value);
	}

	public static string LabelFont
	{
		get => _settings.GetString("LabelFont") ?? "Arial";
		set => _settings.Save("LabelFont", value);
	}

	private static ISettings _settings;
}
