/*
 * Keeps a persisted first-in, first-out queue of pending sign-ins under one settings key; each
 * entry holds either a username and password or a quick code. The list is loaded once in the
 * constructor, or starts empty when nothing is stored. Each Add or Remove rewrites the whole list
 * to settings, so memory and storage stay in step, and ForgetEverything clears both. GetNext only
 * peeks, so the caller must Remove the item once it has been processed.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Public.AppLogic.SignIn.Storage
{
	public class SignInQueueStorage
	{
		private const string SignInQueueSettingsKey = "SignInQueue";

		private readonly ISettings _settings;
		private readonly List<SignInQueueStorageItem> _items;

		public int Count => _items.Count;

		public SignInQueueStorage(ISettings settings)
		{
			_settings = settings;
			_items = settings.GetObject<List<SignInQueueStorageItem>>(SignInQueueSettingsKey) ?? new List<SignInQueueStorageItem>();
		}

		public void Add(string username, string password)
		{
			_items.Add(new SignInQueueStorageItem
			{
				Username = username,
				Password = password
			});

			_settings.SaveObject(SignInQueueSettingsKey, _items);
		}

		public void Add(string quickCode)
		{
			_items.Add(new SignInQueueStorageItem
			{
				QuickCode = quickCode
			});

			_settings.SaveObject(SignInQueueSettingsKey, _items);
		}

		public SignInQueueStorageItem GetNext()
		{
			return _items.FirstOrDefault();
		}

		public void ForgetEverything()
		{
			_items.Clear();
			_settings.DeleteObject(SignInQueueSettingsKey);
		}

		internal void Remove(SignInQueueStorageItem item)
		{
			// Uses reference equality, so only the exact instance handed out by GetNext is
			// removed; another item with equal values stays queued.
			_items.RemoveAll(i => i == item);
			_settings.SaveObject(SignInQueueSettingsKey, _items);
		}
	}

	public class SignInQueueStorageItem
	{
		public string Username { get; set; }
		public string Password { get; set; }
		/// <summary>
		/// A non-empty QuickCode makes the entry a quick-code sign-in; otherwise Username and
		/// Password are used.
		/// </summary>
		public string QuickCode { get; set; }
	}
}
