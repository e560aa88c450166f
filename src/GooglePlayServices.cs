/*
 * Wraps Google Play Games sign-in and its native achievement and leaderboard screens in static
 * methods. Authenticate configures and activates the Play Games platform, then reports the result
 * through the static login events. The two Show methods open their screen at once when signed in,
 * or sign in first and open it only on success; a failed sign-in there raises no event.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GooglePlayServices : MonoBehaviour
{
    public static event System.Action  onSuccessfullyLoggedIn;
    public static event System.Action onLoginFailed;
    public static event System.Action onSignedOut;

    public static bool isLoggedIn
    {
        get
        {
            return Social.localUser.authenticated;
        }
    }
    /// <summary>
    /// Activate makes Play Games the active Social platform, which the Show methods cast
    /// Social.Active to.
    /// </summary>
    public static void Authenticate(bool auto) {

        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().EnableSavedGames().Build();

        PlayGamesPlatform.InitializeInstance(config);

        PlayGamesPlatform.DebugLogEnabled = false;
        PlayGamesPlatform.Activate();

        Social.localUser.Authenticate((bool success) => {
            OnLoggedIn(success);
            if (success) {
            }
            else {

                Debug.Log("Authentication failed");
            }
        });
    }

    /// <summary>
    /// Raises the success or failure event; the null checks skip events that have no subscribers.
    /// </summary>
    static void OnLoggedIn(bool logged)
    {
        if (logged)
        {
            if (onSuccessfullyLoggedIn != null)
            {
                onSuccessfullyLoggedIn();
            }
        }
        else
        {
            if (onLoginFailed != null)
            {
                onLoginFailed();
            }
        }
    }

    public static void ShowAchievementUI()
    {
        if (Social.localUser.authenticated)
        {
            (Social.Active as PlayGamesPlatform).ShowAchievementsUI();
        }
        else
        {
            Social.localUser.Authenticate((bool success) => {
                if (success)
                {
                    (Social.Active as PlayGamesPlatform).ShowAchievementsUI();
                }
               
            });
        }
    }

    public static void ShowLeaderboardUI()
    {
        if (Social.localUser.authenticated)
        {
            (Social.Active as PlayGamesPlatform).ShowLeaderboardUI();
        }
        else
        {
            Social.localUser.Authenticate((bool success) => {
                if (success)
                {
                    (Social.Active as PlayGamesPlatform).ShowLeaderboardUI();
                }
                
            });
        }
    }

    /// <summary>
    /// Static events outlive this component, so the success and sign-out subscribers are cleared
    /// when it is destroyed.
    /// </summary>
    void OnDestroy()
    {
        onSuccessfullyLoggedIn = null;
        onSignedOut = null;
    }
}
