using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TelnoRel.Utilities.SerializationUtils
{
    public static class Serializer
    {
        public static void SerializeXml(object value, string path)
        {
            var serializer = new XmlSerializer(value.GetType());
            using (var stream = File.Create(path))
            {
                serializer.Serialize(stream, value);
            }
        }

        /// <summary>
        /// Reads the file as the given type. With useCanDeserializeToCheck a file whose root does not
        /// fit the type gives null; with catchExceptions any failure gives null instead of throwing.
        /// </summary>
        public static object DeserializeXml(Type type, string path, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(type);
                using (var reader = XmlReader.Create(path))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                    {
                        return null;
                    }
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }
    }
}
