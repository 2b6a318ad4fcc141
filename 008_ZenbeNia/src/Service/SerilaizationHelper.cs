/*
 * Extension method that turns any object into an XML string in memory.
 */
using System.IO;
using System.Xml.Serialization;

namespace ZenbeNia.Service
{
    public static class SerilaizationHelper
    {
        public static string Serialize<T>(this T toSerialize)
        {
            // Built from the runtime type rather than T, so derived objects keep their own
            // members; a null argument throws here.
            XmlSerializer xmlSerializer = new XmlSerializer(toSerialize.GetType());
            using (StringWriter textWriter = new StringWriter())
            {
                xmlSerializer.Serialize(textWriter, toSerialize);
                return textWriter.ToString();
            }
        }
    }
}
