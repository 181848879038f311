/*
 * Turns an object into bytes with BinaryFormatter in a memory stream and back. The TryGet helpers
 * read one named value from SerializationInfo and leave the caller's value untouched where the
 * data lacks that name.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace xLib.Serialization.Generic
{
    /// <summary>
    /// Bytes of an object through its own ISerializable code.
    /// </summary>
    public static class StSerializer
    {
        public static byte[] Serialize(object value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, value);
                // ToArray copies everything written, whatever the stream's position.
                return stream.ToArray();
            }
        }

        public static object Deserialize(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
                return new BinaryFormatter().Deserialize(stream);
        }
    }

    public static class TryGetValue
    {
        /// <summary>
        /// Data without name leaves value at whatever the field held before the call.
        /// </summary>
        public static void TryGetFloat(SerializationInfo info, string name, ref float value)
        {
            GetValue.MyGetObject(info, ref value, name);
        }

        public static void TryGetByte(SerializationInfo info, string name, ref byte value)
        {
            GetValue.MyGetObject(info, ref value, name);
        }
    }
}
