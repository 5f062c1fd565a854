using System.IO;
using System.Xml.Serialization;

namespace TelnoRel.Wpf.Extensions
{
    public static class ObjectCopier
    {
        /// <summary>
        /// A deep copy made by writing the object as XML and reading it back; null gives null.
        /// </summary>
        public static T CloneXML<T>(T source)
        {
            if (source == null)
            {
                return default;
            }
            var serializer = new XmlSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.Serialize(stream, source);
                stream.Position = 0;
                return (T)serializer.Deserialize(stream);
            }
        }
    }
}
