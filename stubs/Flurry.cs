// Stand-in for the Flurry analytics SDK: each event is printed with its parameters.
using System.Collections.Generic;
using UnityEngine;

namespace Analytics
{
    public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        static T s_instance;

        // Finds the one component, or makes it.
        public static T Instance
        {
            get
            {
                if (s_instance == null)
                {
                    T[] found = FindObjectsOfType<T>();
                    s_instance = found.Length > 0 ? found[0] : new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return s_instance;
            }
        }
    }

    public sealed class Flurry : MonoSingleton<Flurry>
    {
        public EventRecordStatus LogEvent(string eventName, Dictionary<string, string> parameters)
        {
            List<string> pairs = new List<string>();
            foreach (KeyValuePair<string, string> p in parameters)
                pairs.Add(p.Key + "=" + p.Value);
            Debug.Log("[Flurry] " + eventName + " {" + string.Join(", ", pairs) + "}");
            // Always gives Recorded here; the Flurry SDK returns the status it actually got.
            return EventRecordStatus.Recorded;
        }
    }
}
