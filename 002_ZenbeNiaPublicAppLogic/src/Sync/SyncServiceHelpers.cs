/*
 * Builds the path of the business logo from the base storage URI in system settings and the logo
 * file name from the synced business profile; the name is null when no profile is synced.
 */
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Public.AppLogic.Sync
{
	internal static class SyncServiceHelpers
	{
		internal static string GetLogo(
			this ISyncService syncService,
			ISystemSettings systemSettings)
		{
			var storagePath = EnvironmentHelper.GetBaseUri(systemSettings, "");
			var logoFileName = syncService.BusinessProfile?.Logo;

			return PictureLocation.GetPath(storagePath, logoFileName);
		}
	}
}
