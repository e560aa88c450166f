/*
 * Extension helpers: a random array element, drawn with Range's exclusive upper bound so every
 * index is possible, and a copy of a colour with a new alpha.
 */
using UnityEngine;

namespace HandyUtilities
{
    public static class Extensions
    {
        /// <summary>
        /// A random element.
        /// </summary>
        public static T Random<T>(this T[] array)
        {
            return array[UnityEngine.Random.Range(0, array.Length)];
        }

        public static Color SetAlpha(this Color color, float alpha)
        {
            color.a = alpha;
            return color;
        }
    }
}
