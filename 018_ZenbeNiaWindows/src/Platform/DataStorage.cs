/*
 * Gives DataStorageBase the app's data folder, ZenbeNiaGen2 under the user's roaming application
 * data, which the static constructor computes once and tries to create.
 */
using System;
using System.IO;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows.Platform
{
    class DataStorage : DataStorageBase
    {
        public const string DataStorageFolder = "ZenbeNiaGen2";

        internal static readonly string Directory;

        static DataStorage()
        {
            Directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                DataStorageFolder);

            try
            {
                // Creation failures are swallowed so type initialisation never throws.
                // System.IO.Directory is spelled out because the field named Directory hides the
                // class.
                if (!System.IO.Directory.Exists(Directory))
                {
                    System.IO.Directory.CreateDirectory(Directory);
                }
            }
            catch
            {
            }
        }

        protected override string GetDirectory()
        {
            return Directory;
        }
    }
}
