using UnityEngine;

namespace HandyUtilities
{
    public static class Geometry
    {
        /// <summary>
        /// A vector in a random direction, its length from min to max.
        /// </summary>
        public static Vector2 RandomVector2(float min, float max)
        {
            float angle = UnityEngine.Random.Range(0f, Mathf.PI * 2f);
            return new Vector2(Mathf.Cos(angle), Mathf.Sin(angle)) * UnityEngine.Random.Range(min, max);
        }
    }
}
