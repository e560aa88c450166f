using UnityEngine;

namespace HandyUtilities
{
    /// <summary>
    /// Keeps a body's position and rotation; Restore puts them back and holds the body still.
    /// </summary>
    public class RigidbodyPos
    {
        public Rigidbody body;

        private Vector3 m_position;
        private Vector3 m_euler;

        public RigidbodyPos(Rigidbody body)
        {
            this.body = body;
            m_position = body.transform.position;
            m_euler = body.transform.eulerAngles;
        }

        public void Restore()
        {
            body.isKinematic = true;
            body.velocity = Vector3.zero;
            body.transform.position = m_position;
            body.transform.eulerAngles = m_euler;
        }
    }
}
