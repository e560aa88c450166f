using System;
using UnityEngine;

namespace HandyUtilities
{
    /// <summary>
    /// A curve played once over duration seconds.
    /// </summary>
    [Serializable]
    public class CurvedAnimation
    {
        public AnimationCurve curve;
        public float duration = 1f;

        private float m_time;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            m_time = 0f;
            isPlaying = true;
        }

        /// <summary>
        /// Moves the animation on by deltaTime and returns the curve's value there.
        /// </summary>
        public float Step(float deltaTime)
        {
            m_time = Mathf.Min(m_time + deltaTime, duration);
            isPlaying = m_time < duration;
            return curve.Evaluate(m_time / duration);
        }
    }
}
