/*
 * Writes an object as XML with a serializer built for its runtime type, and reads it back with one
 * built for T.
 */
using System.IO;
using System.Xml.Serialization;

namespace RENLEREN.Common
{
    /// <summary>
    /// Saves objects to XML files and reads them back.
    /// </summary>
    public static class SerializationHelper
    {
        public static void SerializeAndSave(object obj, string filePath)
        {
            // FileMode.Create replaces any existing file, so no older content remains past the new
            // XML.
            using (var stream = new FileStream(filePath, FileMode.Create))
            {
                new XmlSerializer(obj.GetType()).Serialize(stream, obj);
            }
        }

        public static T DeserializeFrom<T>(string filePath)
        {
            using (var stream = File.OpenRead(filePath))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
