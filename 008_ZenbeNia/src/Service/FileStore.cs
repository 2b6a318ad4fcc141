#region Using Directives

using System.IO;
using System.Xml.Serialization;

#endregion

namespace ZenbeNia.Service
{
    public static class FileStore
    {
        /// <summary>
        /// Overwrites any existing file at path; Sync relies on this to rewrite a queued item with
        /// its latest Error.
        /// </summary>
        public static void Store<T>(string path, T obj) where T : class
        {
            // Create an XmlSerializer for the stored type.
            var widgetSerializer = new XmlSerializer(typeof (T));

            // Writing the file requires a TextWriter.
            using (TextWriter writer = new StreamWriter(path))
            {
                // Serialize the object
                widgetSerializer.Serialize(writer, obj);
            }
        }

        /// <summary>
        /// Returns null for a missing file, but a present file that fails to deserialize throws.
        /// </summary>
        public static T Load<T>(string path) where T : class
        {
            if (File.Exists(path) == false)
                return null;

            // Create an XmlSerializer for the stored type.
            var widgetSerializer = new XmlSerializer(typeof (T));

            // Reading requires a TextReader
            using (TextReader reader = new StreamReader(path))
            {
                return (T) widgetSerializer.Deserialize(reader);
            }
        }
    }
}
