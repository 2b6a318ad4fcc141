/*
 * Caches staff username and password sign-ins for offline checks, storing hashes from Sha256.Hash
 * rather than the passwords themselves. The credential list is loaded from the Credentials setting
 * at construction and rewritten whole on each change. A separate admin username and hashed admin
 * password sit in their own settings. Get and ValidateAdminPassword hash the supplied password and
 * compare it with the stored hash.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.SignIn.Storage.Model;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;

namespace ZenbeNia.Public.AppLogic.UserSession
{
	public class UsernamePasswordStorage
	{
		private readonly ISettings _settings;
		private readonly List<CredentialsStorageItem> _credentials = new List<CredentialsStorageItem>();
		private const string CredentialsKey = "Credentials";

		public UsernamePasswordStorage(ISettings settings)
		{
			_settings = settings;

			_credentials.AddRange(settings.GetObject<List<CredentialsStorageItem>>(CredentialsKey) ?? new List<CredentialsStorageItem>());
		}

		public CredentialsStorageItem AddOrUpdate(string username, string password, SuccessfulStaffAuth result)
		{
			// Usernames match exactly and case-sensitively; one entry is kept per username and
			// refreshed, including a new hash, on each successful sign-in.
			var credential = _credentials.FirstOrDefault(c => c.Username == username);
			if (credential == null)
			{
				credential = new CredentialsStorageItem {Username = username};
				_credentials.Add(credential);
			}

			credential.FullName = result.FullName;
			credential.Password = HashPassword(password);
			credential.Permissions = result.Permissions;
			credential.CustomPermissions = result.CustomPermissions;
			credential.UserId = result.UserId;
			credential.Picture = result.Picture;

			SaveCredentials();

			return credential;
		}

		/// <summary>
		/// When an admin username is set it comes first, and Union drops a duplicate if the same
		/// name is also in the list.
		/// </summary>
		public IEnumerable<string> Usernames => string.IsNullOrEmpty(AdminUsername)
				? _credentials.Select(c => c.Username) 
				: new[] { AdminUsername }.Union(_credentials.Select(c => c.Username));

		public string AdminUsername
		{
			get => _settings.GetString("Credentials_AdminUsername");
			set => _settings.Save("Credentials_AdminUsername", value);
		}

		public void SaveAdminPassword(string password)
		{
			_settings.Save("Credentials_AdminPassword", HashPassword(password));
		}

		public bool ValidateAdminPassword(string password)
		{
			var adminPassword = _settings.GetString("Credentials_AdminPassword");
			// An empty supplied password or no saved admin password always fails.
			if (string.IsNullOrEmpty(password) || string.IsNullOrEmpty(adminPassword))
				return false;

			return HashPassword(password) == adminPassword;
		}

		public void Remove(string username)
		{
			_credentials.RemoveAll(c => c.Username == username);
			SaveCredentials();
		}

		public CredentialsCheckResult Get(string username, string password)
		{
			var credential = _credentials.FirstOrDefault(c => c.Username == username);
			// A null result covers both an unknown username and a wrong password.
			if (credential != null && credential.Password == HashPassword(password))
			{
				return new CredentialsCheckResult
				{
					FullName = credential.FullName,
					Permissions = credential.Permissions,
					Username = credential.Username,
					UserId = credential.UserId,
					Picture = credential.Picture,
					CustomPermissions = credential.CustomPermissions
				};
			}
			return null;
		}

		public void Forget()
		{
			// The admin username is blanked along with the cached list.
			AdminUsername = string.Empty;
			_credentials.Clear();
			SaveCredentials();
		}

		private string HashPassword(string password)
		{
			return Sha256.Hash(password);
		}

		private void SaveCredentials()
		{
			_settings.SaveObject(CredentialsKey, _credentials);
		}

		internal Staff Get(int staffId)
		{
			// First entry with that user id, converted to Staff, or null.
			return _credentials.FirstOrDefault(c => c.UserId == staffId)?.ToStaff();
		}
	}
}
