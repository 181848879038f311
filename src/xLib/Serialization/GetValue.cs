using System.Runtime.Serialization;

namespace xLib.Serialization
{
    public static class GetValue
    {
        /// <summary>
        /// Reads name into value; where the data has no such name, the field keeps its own value.
        /// </summary>
        public static void MyGetObject<T>(SerializationInfo info, ref T value, string name)
        {
            foreach (SerializationEntry entry in info)
            {
                if (entry.Name == name)
                    value = (T)info.GetValue(name, typeof(T));
            }
        }
    }
}
