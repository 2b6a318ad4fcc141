/*
 * Extension and static helpers that decide what the current session may do. Account owners and
 * Admin staff pass every check; other staff depend on the synced BusinessProfile's staff, point
 * and required-permission settings. PermissionCheck resolves its services from IoC and skips the
 * prompt when no permission or password is required. Otherwise it asks for the point permission
 * password and prompts again after each wrong entry.
 */
using System;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.UserSession
{
	public static class PermissionsHelper
	{
		/// <summary>
		/// With settingIsNegative true (the default), a present staff setting denies: for non-admin
		/// staff, HasStaffSetting returning true yields false. With it false, the setting must be
		/// present to allow. No session always yields false.
		/// </summary>
		public static bool HasPermission(this IUserSession userSession, BusinessProfile profile, StaffSettings setting, bool settingIsNegative = true)
        {
			if (userSession?.CurrentSession == null)
				return false;

            if (userSession.CurrentSession.IsAccountOwner || userSession.CurrentSession.Permissions == Staff.StaffPermission.Admin)
            {
                return true;
            }

            if (settingIsNegative)
            {
                return !profile.HasStaffSetting(setting);
            }

            return profile.HasStaffSetting(setting);
		}

		/// <summary>
		/// Returns defaultValue only when no BusinessProfile has synced; once one exists, its own
		/// flag decides.
		/// </summary>
		public static bool HasPointSetting(this ISyncService syncService, PointSettings setting, bool defaultValue = false)
		{
			if (syncService.BusinessProfile == null)
				return defaultValue;

			return syncService.BusinessProfile.HasPointSetting(setting);
		}

		public static void PermissionCheck(PointRequiredPermissions permission, Action permissionGranted)
		{
			var viewService = IoC.Resolve<IViewService>();
			var userSession = IoC.Resolve<IUserSession>();
			var syncService = IoC.Resolve<ISyncService>();
			var messageBox = IoC.Resolve<IMessageBox>();
			var logger = LogManager.Get(typeof(PermissionsHelper));
			PermissionCheck(viewService, messageBox, userSession, syncService, logger, permission, permissionGranted);
		}

		public static void PermissionCheck(IViewService viewService, IMessageBox messageBox, IUserSession userSession, ISyncService syncService, ILogger logger, PointRequiredPermissions permission, Action permissionGranted)
		{
			var requiredPassword = syncService.BusinessProfile?.PointPermissionPassword;
			
            // A prompt appears only when both hold: the permission is required for this session
            // and a password is configured. An empty or missing password lets the action straight
            // through.
            if (!RequiresPermission(userSession, syncService, permission) || string.IsNullOrEmpty(requiredPassword))
			{
				logger.Info("{0} Permission granted, no password required.", permission);
				permissionGranted.Invoke();
				return;
			}

			viewService.ShowTextEntry(new TextEntryFlags
			{
				AllowBlank = false,
                Title = "Enter Password",
                Password = true,
                CanCancel = true
            }, async (password) =>
			{
                // Plain string equality against the profile's password. On a mismatch an error is
                // shown and the whole check runs again, which prompts once more.
                if (password == requiredPassword)
				{
                    logger.Info("{0} Permission granted, password authorised.", permission);
					permissionGranted.Invoke();
				}
				else
				{
					logger.Info("{0} Permission denied, invalid password.", permission);
					await messageBox.ShowMessage("Error", "Incorrect Password");
					PermissionCheck(viewService, messageBox, userSession, syncService, logger, permission, permissionGranted);
				}
            }, null);
		}

		public static bool RequiresPermission(IUserSession userSession, ISyncService syncService, PointRequiredPermissions permission)
		{
			// True only for a session that is neither account owner nor Admin, and only when the
			// profile marks this permission as required; with no BusinessProfile it is false. A
			// null CurrentSession passes the first two tests, leaving the profile to decide.
			return !(userSession.CurrentSession?.IsAccountOwner ?? false) && userSession.CurrentSession?.Permissions != Staff.StaffPermission.Admin && (syncService.BusinessProfile?.HasPointRequiredPermission(permission) ?? false);
		}

		internal static bool CanShowTotals(ISyncService syncService, IUserSession userSession)
		{
			if (syncService?.BusinessProfile == null || userSession?.CurrentSession == null)
				return false;

			// Totals show by default unless the profile hides the expected cash register amount;
			// account owners and Reports, StockAdmin or Admin staff see them regardless.
			var result = !syncService.BusinessProfile.HasStaffSetting(StaffSettings.HideCashRegisterExpectedAmount);
			if (userSession.CurrentSession.IsAccountOwner || userSession.CurrentSession.Permissions == Staff.StaffPermission.Reports || userSession.CurrentSession.Permissions == Staff.StaffPermission.StockAdmin || userSession.CurrentSession.Permissions == Staff.StaffPermission.Admin)
				result = true;

			return result;
		}

		internal static bool IsAdmin(IUserSession userSession)
		{
			if (userSession?.CurrentSession?.Permissions == Staff.StaffPermission.Admin)
				return true;

			if (userSession?.CurrentSession?.IsAccountOwner == true)
				return true;

			return false;
		}
		internal static bool IsReports(IUserSession userSession)
		{
			if (userSession?.CurrentSession?.Permissions == Staff.StaffPermission.Reports)
				return true;
			if (userSession?.CurrentSession?.Permissions == Staff.StaffPermission.StockAdmin)
				return true;

			if (userSession?.CurrentSession?.IsAccountOwner == true)
				return true;

			return false;
		}
	}
}
