/*
 * Keeps an offline cache of staff sign-ins keyed by quick code, held in memory and persisted as
 * one list under the QuickCodes setting. The constructor loads any saved list, and each change
 * rewrites the whole list through SaveCredentials, so memory and settings stay in step. Lookups by
 * code return a CredentialsCheckResult, and lookups by staff id return a Staff.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.SignIn.Storage.Model;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;

namespace ZenbeNia.Public.AppLogic.UserSession
{
	public class QuickCodeStorage
	{
		private readonly ISettings _settings;
		private readonly List<QuickCodeStorageItem> _credentials = new List<QuickCodeStorageItem>();
		private const string SettingsKey = "QuickCodes";

		public QuickCodeStorage(ISettings settings)
		{
			_settings = settings;

			_credentials.AddRange(settings.GetObject<List<QuickCodeStorageItem>>(SettingsKey) ?? new List<QuickCodeStorageItem>());
		}

		public void AddOrUpdate(string quickCode, SuccessfulStaffAuth result)
		{
			// At most one entry exists per quick code: an existing one is overwritten with the
			// latest sign-in details rather than duplicated.
			var credential = _credentials.FirstOrDefault(c => c.QuickCode == quickCode);
			if (credential == null)
			{
				credential = new QuickCodeStorageItem {QuickCode = quickCode};
				_credentials.Add(credential);
			}
			credential.Permissions = result.Permissions;
			credential.FullName = result.FullName;
			credential.UserName = result.Username;
			credential.UserId = result.UserId;
			credential.Picture = result.Picture;
			credential.CustomPermissions = result.CustomPermissions;
			SaveCredentials();
		}

		public void Remove(string quickCode)
		{
			_credentials.RemoveAll(c => c.QuickCode == quickCode);
			SaveCredentials();
		}

		public CredentialsCheckResult Get(string quickCode)
		{
			// Matching is by exact code; null means no cached sign-in for it.
			var credential = _credentials.FirstOrDefault(c => c.QuickCode == quickCode);
			if (credential != null)
			{
				return new CredentialsCheckResult
				{
					FullName = credential.FullName,
					Permissions = credential.Permissions,
					Username = credential.UserName,
					UserId = credential.UserId,
					Picture = credential.Picture,
					CustomPermissions = credential.CustomPermissions,
				};
			}
			return null;
		}

		public void Forget()
		{
			_credentials.Clear();
			SaveCredentials();
		}

		private void SaveCredentials()
		{
			_settings.SaveObject(SettingsKey, _credentials);
		}

		internal Staff Get(int staffId)
		{
			// Returns the first entry for that user id, or null when none is cached.
			return _credentials.FirstOrDefault(c => c.UserId == staffId)?.ToStaff();
		}
	}

	public class QuickCodeStorageItem
	{
		public string QuickCode { get; set; }
		public string FullName { get; set; }
		public string UserName { get; set; }
		public string Picture { get; set; }
		public int UserId { get; set; }
		public Staff.StaffPermission Permissions { get; set; }
		public StaffCustomPermissions CustomPermissions { get; set; }
		
		/// <summary>
		/// Copies the cached fields onto a new Staff built from UserId; the quick code itself is
		/// not carried over.
		/// </summary>
		internal Staff ToStaff()
		{
			return new Staff(UserId)
			{
				FullName = FullName,
				UserName = UserName,
				Picture = Picture,
				Permission = Permissions,
				CustomPermissions = CustomPermissions
			};
		}
	}
}
