/*
 * Converts an object to XML text and back with XmlSerializer, passing bytes through an in-memory
 * stream and using UTF-8 to move between bytes and the string in both directions.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

/// <summary>
/// XMLシリアライズするツール
/// </summary>
namespace Tsunami_damage_predictive_tool.FileTool
{
    static class XmlSerializerTool
    {
        public static string xmlSerialize<T>(T obj)
        {
            string serializedText;
            using (MemoryStream ms = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));

                serializer.Serialize(ms, obj);

                serializedText = Encoding.UTF8.GetString(ms.ToArray());
            }

            return serializedText;
        }

        public static T xmlDeserialize<T>(string xmlData)
        {
            object deserializedFromXmlObj;
            // Encoded as UTF-8 so the bytes match the encoding xmlSerialize used to turn bytes
            // into text.
            byte[] data = System.Text.Encoding.UTF8.GetBytes(xmlData);
            using (var stream = new MemoryStream(data))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                // Malformed XML, or XML that does not match T, makes Deserialize throw
                // InvalidOperationException, which is not caught here.
                deserializedFromXmlObj = serializer.Deserialize(stream);
            }
            return (T)deserializedFromXmlObj;
        }
    }
}
