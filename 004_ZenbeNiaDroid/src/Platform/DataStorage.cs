using System;
using System.IO;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Droid.Platform
{
    class DataStorage : DataStorageBase
    {
        /// <summary>
        /// App data goes in a "ZenbeNia" folder under the personal folder.
        /// </summary>
        protected override string GetDirectory()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ZenbeNia");
        }
    }
}
