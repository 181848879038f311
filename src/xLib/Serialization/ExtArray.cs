using System;

namespace xLib.Serialization
{
    public static class ExtArray
    {
        /// <summary>
        /// The value at index, or the type's default where index is outside the array.
        /// </summary>
        public static T Get<T>(T[] array, int index)
        {
            if (array == null || index < 0 || index >= array.Length) return default(T);
            return array[index];
        }

        /// <summary>
        /// Grows the array to hold index; with fill, empty slots of a class array get new instances.
        /// </summary>
        public static void IncreaseLenght<T>(ref T[] array, int index, bool fill) where T : new()
        {
            if (array.Length <= index) Array.Resize(ref array, index + 1);
            if (!fill) return;
            for (int i = 0; i < array.Length; i++)
                if (array[i] == null) array[i] = new T();
        }

        /// <summary>
        /// Grows the array to hold index and sets it; a null value leaves the slot as it is.
        /// </summary>
        public static void Set<T>(ref T[] array, int index, T value, bool fill) where T : new()
        {
            IncreaseLenght(ref array, index, fill);
            if (value != null) array[index] = value;
        }

        /// <summary>
        /// Takes the source's values over, growing the array to hold them.
        /// </summary>
        public static void MergeArray<T>(ref T[] array, T[] source) where T : new()
        {
            for (int i = 0; i < source.Length; i++)
                Set(ref array, i, source[i], false);
        }
    }
}
