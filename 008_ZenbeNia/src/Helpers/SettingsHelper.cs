/*
 * Persists a collection of objects in application settings by XML-serializing each item into its
 * own string inside a StringCollection. It rebuilds the collection by deserializing those strings
 * one by one. Save and Load must be called with the same type and setting name, or the stored
 * entries will not round-trip.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml.Serialization;
using System.IO;

namespace ZenbeNia.Helpers
{
    class SettingsHelper
    {
        /// <summary>
        /// Replaces the whole named setting and writes the settings to storage at once; an empty
        /// enumerable stores an empty collection.
        /// </summary>
        internal static void Save<T>(IEnumerable<T> enumerable, string stringCollectionName)
        {
            var projectsSCol = new StringCollection();
            projectsSCol.Clear();
            var reqSerializer = new XmlSerializer(typeof(T));
            foreach (var req in enumerable)
            {
                var textWriter = new StringWriter();
                reqSerializer.Serialize(textWriter, req);
                projectsSCol.Add(textWriter.ToString());
            }
            Properties.Settings.Default[stringCollectionName] = projectsSCol;
            Properties.Settings.Default.Save();
        }

        internal static IEnumerable<T> Load<T>(string stringCollectionName)
        {
            var list = new List<T>();
            // A null value, or one of another type, yields an empty list instead of throwing.
            if (!(Properties.Settings.Default[stringCollectionName] is StringCollection)) return list;
            var reqSerializer = new XmlSerializer(typeof(T));
            var projectsSCol = Properties.Settings.Default[stringCollectionName] as StringCollection;
            foreach (string name in projectsSCol)
            {
                try
                {
                    // An entry that fails to deserialize is dropped, so the result can be shorter
                    // than the stored collection.
                    list.Add((T)reqSerializer.Deserialize(new StringReader(name)));
                }
                catch
                { }
            }
            return list;
        }
    }
}
