/*
 * Supplies the roaming application data folder as the documents location used by the shared data
 * storage base class.
 */
using System;
using ZenbeNia.iOS.Service;

namespace ZenbeNia.Windows.Service
{
    public class WindowsDataStorage : DataStorage
    {
        protected override string GetDocuments()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }
    }
}
