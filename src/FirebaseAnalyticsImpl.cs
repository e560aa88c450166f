/*
 * Keeps one analytics object alive across scene loads and forwards events to Firebase Analytics.
 * The first instance to wake becomes the shared instance, and any later copy destroys its own
 * GameObject. On start it turns collection on and logs an app-open event.
 */
using UnityEngine;
using Firebase;
using Firebase.Analytics;
 

public class FirebaseAnalyticsImpl : MonoBehaviour
{
    private static FirebaseAnalyticsImpl firebaseAnalytics;

    public static FirebaseAnalyticsImpl SharedInstance()
    {
        // Null until some instance has run Awake.
        return firebaseAnalytics;
    }

    private void Awake()
    {
        if (firebaseAnalytics == null)
        {
            firebaseAnalytics = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (firebaseAnalytics != this)
        {
            Destroy(gameObject);
        }
    }

    void Start()
    {
        Debug.Log("firebase started");
        FirebaseAnalytics.SetAnalyticsCollectionEnabled(true);
        FirebaseAnalytics.LogEvent(FirebaseAnalytics.EventAppOpen);
    }

    public void LogEvent(string name,string paramenterName,string parameterValue)
    {
        // Sends one event carrying a single string parameter.
        FirebaseAnalytics.LogEvent(name, paramenterName, parameterValue);
    }
}
