using System.Collections.Generic;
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

        public static T Random<T>(this List<T> list)
        {
            return list[UnityEngine.Random.Range(0, list.Count)];
        }

        public static Color SetAlpha(this Color color, float alpha)
        {
            color.a = alpha;
            return color;
        }
    }
}
