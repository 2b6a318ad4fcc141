/*
 * Fixes the app's data directory as a ZenbeNiaGen2 folder under the user's roaming application
 * data and creates it on first use of the class, ignoring any failure.
 */
using System;
using System.IO;

using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows.Service
{
	class DataStorage : DataStorageBase
	{
		public const string DataStorageFolder = "ZenbeNiaGen2";

		internal static readonly string Directory;

		/// <summary>
		/// The field named Directory hides the System.IO type here, which is why the full name is
		/// used.
		/// </summary>
		static DataStorage()
		{
			Directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DataStorageFolder);
			try
			{
				if (!System.IO.Directory.Exists(Directory))
					System.IO.Directory.CreateDirectory(Directory);
			}
			catch { }
		}

		protected override string GetDirectory()
		{
			return Directory;
		}
	}
}
