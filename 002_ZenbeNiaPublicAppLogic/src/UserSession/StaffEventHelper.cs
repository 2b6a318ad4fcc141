/*
 * Records a timestamped staff event for the current staff member and hands it to the sync service;
 * nothing is posted when StaffId has no value.
 */
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.AppLogic.UserSession
{
	static class StaffEventHelper
	{
		internal static void PostEvent(IUserSession userSession, ISyncService syncService, StaffEventType eventType, string info = null)
		{
			if (!userSession.StaffId.HasValue)
				return;

			var staffEvent = new StaffEvent()
			{
				Date = UtcDateTime.Now,
				EventType = eventType,
				Information = info,
				StaffId = userSession.StaffId.Value
			};
			syncService.SyncItem(staffEvent, false);
		}
	}
}
