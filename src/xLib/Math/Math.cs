using UnityEngine;

namespace xLib.Math
{
    public static class MathVector2
    {
        /// <summary>
        /// Clamps each axis on its own to min..max.
        /// </summary>
        public static Vector2 Clamp(Vector2 value, float min, float max)
        {
            return new Vector2(Mathf.Clamp(value.x, min, max), Mathf.Clamp(value.y, min, max));
        }
    }

    public static class MathFloat
    {
        /// <summary>
        /// 0 at min, 1 at max, clamped between.
        /// </summary>
        public static float Normalize01(float min, float max, float value)
        {
            return Mathf.Clamp01((value - min) / (max - min));
        }
    }

    public static class MathArray
    {
        /// <summary>
        /// Adds value to each element; with stayPositive a result below zero stays at zero.
        /// </summary>
        public static void AddToAll(byte[] values, int value, bool stayPositive)
        {
            for (int i = 0; i < values.Length; i++)
            {
                int sum = values[i] + value;
                values[i] = (byte)(stayPositive && sum < 0 ? 0 : sum);
            }
        }

        public static void AddToAll(ushort[] values, int value, bool stayPositive)
        {
            for (int i = 0; i < values.Length; i++)
            {
                int sum = values[i] + value;
                values[i] = (ushort)(stayPositive && sum < 0 ? 0 : sum);
            }
        }
    }
}
