/*
 * Central singleton that holds the player's save, wires the scene's components together and drives
 * each run: start, death, one optional continue, pause and resume. Awake registers the instance,
 * loads the JSON save from PlayerPrefs, restores shape unlocks and the daily streak, then
 * initialises components and pushes the theme's colours into shared materials. Every static
 * accessor reads through the single instance, so none of them works before Awake has set it. Save
 * changes live in UserData and reach PlayerPrefs only when SaveGame runs, which most mutating
 * methods call themselves.
 */
using System;
using System.Globalization;
using UnityEngine;

using HandyUtilities;
using DynamicUI;
using GetAds;

using System.Collections.Generic;
using System.Collections;
using UnityEngine.Events;
using Analytics;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Game : MonoBehaviour
{
    /// <summary>
    /// The whole save, stored as one JSON string; times are kept as strings written in the
    /// invariant culture and read back by ParseSavedTime.
    /// </summary>
    [Serializable]
    public class UserData
    {
        public int dayPlayedInARow;
        public string lastTimePlayed;
        public string lastTimeGiftWasRecieved;

        /// <summary>
        /// Grows with attemptsCount on each level-mode attempt and is shown as the TRIES count when
        /// a level run starts.
        /// </summary>
        public int currentLevelAttempts;

        public bool endlessMode;

        public bool rated;

        public float highscore;

        public bool mute;
        public bool useShadows;

        public int gamesPlayed;
        public float totalMetersTravelled;

        public int currentShape;

        public int attemptsCount;

        public int endlessAttemptsCount;

        public int coins = 10;

        public bool adsRemoved;

        public bool purchasesRestored;

        /// <summary>
        /// One flag per entry in the shapes list, true meaning unlocked; LoadSave resizes it to the
        /// list length.
        /// </summary>
        public bool[] shapesLockData = new bool[0];

        public int currentLevel = 1;

        public bool completedTutorial;

        public Level lastLevel;

		public bool followedOnTwitter;

		public bool likedOnFacebook;

    }

    [Serializable]
    public class ScoreEvent : UnityEvent<int>
    {
    }

   

    /// <summary>
    /// When set, Awake deletes all PlayerPrefs before loading, so the game starts from a fresh
    /// UserData.
    /// </summary>
    public bool wipeSave;
    public int m_characterPrice = 1;

    public string storeURL;
    public string removeAdsProductID = "com.callazo.colortrail.removeads";

    public string shareText = "OMG #ColorTrail is my new addiction! You gotta try it! hyperurl.co/colortrail @callazo";

    public string faceBookPage = "https://www.facebook.com/quaveren";
    public string twitterPage = "https://twitter.com/quaveren";

    [SerializeField]
    private List<Shape> m_shapes = new List<Shape>();

    [SerializeField]
    private Material spillMat;

    [SerializeField]
    private Material obstacleMat0;

    [SerializeField]
    private Material obstacleMat1;

    [SerializeField]
    private Material pillarMat;

    [SerializeField]
    private Material pathMat;

    [SerializeField]
    private Material paintMat;

    [SerializeField]
    private Material fogMat;

    [SerializeField]
    private Material obstacleGradient;

    [SerializeField] private Material coinMat;

    [SerializeField] private Material arrowMat;

    [SerializeField]
    private Material uiMainColor;

    public Theme currentTheme;

    public Theme[] themes;

    public Splashes splash;

    public Texture2D iconForSharing;

    private Texture2D m_screenShot;

    public bool restoreCheck = false;

    [SerializeField]
    private WeeklyReward weeklyReward;

    [SerializeField]
    private ScreenshotTaker m_screenTaker;

    [SerializeField]
    private ProceduralGround m_ground;

    [SerializeField]
    private AchievementManager m_achievementsManager;

    [SerializeField]
    private UIManager m_uiManager;

    [SerializeField]
    private Local m_local;

    [SerializeField]
    private SoundManager m_soundManager;

    [SerializeField]
    private Player m_player;

    [SerializeField]
    private Controller m_controller;

    [SerializeField]
    private Purchaser m_purchaser;

    public EventSystem eventSystem;

    [SerializeField]
    private UnityEvent m_onGameOver;

    [SerializeField]
    private ScoreEvent m_onNewRecord;

    [SerializeField]
    private UnityEvent m_onRunStart;

    [SerializeField]
    private UnityEvent m_onRetryPressed;

    [SerializeField]
    private UnityEvent m_onGameLoaded;

    /// <summary>
    /// Replaced as a whole by LoadSave and null until it runs.
    /// </summary>
    private UserData m_userData;

    private static Game m_instance;

    private int m_score;

    private int m_sessionCount;

    /// <summary>
    /// Cleared by StartRun and set when the continue offer is shown, so a run gets at most one
    /// continue.
    /// </summary>
    private bool m_secondLifeUsed;

    public static Color paintColor
    {
        get { return m_instance.paintMat.color; }
    }

    public static Purchaser purchaser { get { return m_instance.m_purchaser; } }

    public static List<Shape> shapes
    {
        get { return m_instance.m_shapes; }
    }

    public static Controller controller
    {
        get { return m_instance.m_controller; }
    }

    public static Player player
    {
        get { return m_instance.m_player; }
    }

    public static UserData userData
    {
        get { return m_instance.m_userData; }
    }

    public static SoundManager sound
    {
        get { return m_instance.m_soundManager; }
    }

    public static UnityEvent onGameOver
    {
        get { return m_instance.m_onGameOver; }
    }

    public static ScoreEvent onNewRecord
    {
        get { return m_instance.m_onNewRecord; }
    }

    public static UnityEvent onRunStart
    {
        get { return m_instance.m_onRunStart; }
    }

    public static UnityEvent onContinue
    {
        get { return m_instance.m_onRetryPressed; }
    }

    public static UnityEvent onGameLoaded
    {
        get { return m_instance.m_onGameLoaded; }
    }

    public static AchievementManager achievementManager
    {
        get { return m_instance.m_achievementsManager;}
    }

    public static UIManager UI
    {
        get { return m_instance.m_uiManager; }
    }

    public static Game instance
    {
        get { return m_instance; }
    }

    public static int previousScore { get; set; }

    public static string screenShotPath { get; private set; }

    public static int score
    {
        get { return m_instance.m_score; }
        // Besides storing the value, it resets the score label's font size and makes sure the
        // circle behind it is visible.
        set
        {
            UI.playScreen.scoreText.fontSize = 21;
            m_instance.m_score = value;
            if (!UI.playScreen.circle.enabled)
            {
                UI.playScreen.circle.enabled = true;
            }
            UI.playScreen.scoreText.text = value.ToString();
          
        }
    }

    public static int coins
    {
        get { return userData.coins; }
        // Updates both coin labels but does not save; callers such as UnlockShape call SaveGame
        // afterwards.
        set
        {
            userData.coins = value;
            UI.gameOverScreen.elements.coinText.text = value.ToString();
            UI.playScreen.coinText.text = value.ToString();
         
        }
    }

    public static int characterPrice
    {
        get { return m_instance.m_characterPrice; }
    }

    #region BaseMethods

    private void Awake()
    {
        weeklyReward.Init();
        m_local.Init();
        Local.LocalizeAll();
        // The wipe must come before LoadSave, or the old save would be read back.
        if (wipeSave)
        {
            PlayerPrefs.DeleteAll();
        }
        // Set before LoadSave because LoadSave and everything after it reach the save and
        // components through the static accessors.
        m_instance = this;
        LoadSave();

        // Activates the saved shape's player before the controller is initialised; the stored
        // index must be inside the shapes list.
        SetCurrentShape(shapes[userData.currentShape]);
        LoadComponents();
        onGameLoaded.Invoke();
        LocalNotification.Init();
        ShowIntro();
        SetTheme(currentTheme);
        // Writes the loaded value back through the setter only to refresh the coin labels.
        coins = userData.coins;
        GooglePlayServices.Authenticate(true);
    }

    /// <summary>
    /// Pushes theme colours into shared materials, so every renderer using them changes at once.
    /// Paint and spill colours come from one randomly picked pair, so calling this again with the
    /// same theme can change the paint colour. Several materials get the camera colour as their
    /// second colour, matching the camera background set at the end.
    /// </summary>
    public static void SetTheme(Theme theme)
    {
        m_instance.currentTheme = theme;

        m_instance.pillarMat.SetColor("_Color", theme.pillar);
        m_instance.pillarMat.SetColor("_Color2", theme.camera);

        m_instance.pathMat.SetColor("_Color", theme.path);
        m_instance.pathMat.SetColor("_Color2", theme.camera);

        Theme.SpillColor c = theme.paintColors.Random();

        m_instance.spillMat.SetColor("_Color", c.spill);
        m_instance.spillMat.SetColor("_Color2", theme.camera);

        m_instance.paintMat.SetColor("_Color", c.top);

        m_instance.fogMat.SetColor("_Color", theme.fog);

        m_instance.obstacleGradient.SetColor("_Color", theme.obstacle0);
        m_instance.obstacleGradient.SetColor("_Color2", theme.camera);

        m_instance.obstacleMat0.SetColor("_Color", theme.obstacle0);
        m_instance.obstacleMat1.SetColor("_Color", theme.obstacle1);

        // The arrow keeps its current alpha and takes only its colour from the theme.
        m_instance.arrowMat.SetColor("_Color", theme.arrow.SetAlpha(m_instance.arrowMat.color.a));

        m_instance.uiMainColor.SetColor("_Color", theme.uiMainColor);

        m_instance.pathMat.SetFloat("_OffsetX", theme.offsetX);

        m_instance.coinMat.SetColor("_Color", theme.coin);

        Camera.main.backgroundColor = theme.camera;
    }

    public static void ShowTutorialScreen()
    {
        controller.title.gameObject.SetActive(false);
        UI.startPanel.gameObject.SetActive(false);
        controller.isShowingTutorial = true;
        UI.tutorialScreen.Show();
        UI.playScreen.Hide();
    }

    public static void ShowIntro()
    {
        controller.isShowingIntro = true;
        UI.playScreen.Hide();
    }

    public void LoadComponents()
    {
        m_purchaser.Init();
        m_ground.Init();
        m_uiManager.Init();
        m_soundManager.Init();
        m_controller.Init();
      


    }

    /// <summary>
    /// Picks uniformly among locked shapes and tries to buy it; returns null when none are locked
    /// or when UnlockShape finds too few coins and opens the purchase screen. The analytics event
    /// is logged in every case.
    /// </summary>
    public static Shape UnlockRandomShape()
    {
        List<Shape> aux = shapes.FindAll(
            delegate(Shape s)
            {
                return !s.unlocked;
            }
            );
        MonoSingleton<Flurry>.Instance.LogEvent("Shape_Uncloked_Event", new Dictionary<string, string>() { { "Random_Shape_Unlocked", "Total_Shaped_Unlocked" } });
        if(aux.Count > 0)
        {
            return UnlockShape(aux[UnityEngine.Random.Range(0, aux.Count)]);
        }
        else
        {
            return null;
        }
    }

	public void OpenFacebook()
	{

        // Without a connection only an OK dialog is shown; nothing is opened, flagged or saved.
        if (!AdsService.SharedInstance().IsInternetConnected())
        {
            DialogManager.Instance.SetLabel("Ok", "Ok", "Ok");
            DialogManager.Instance.ShowSubmitDialog("Please check your internet connection!",
                delegate(bool r)
                {
                });
            return;
        }

        MonoSingleton<Flurry>.Instance.LogEvent("Facebook_Event", new Dictionary<string, string>() { { "Facebook_Button_Pressed", " " } });
        Application.OpenURL(m_instance.faceBookPage);
		// Only the first visit sets the flag, saves and may grant a gift.
		if(!userData.likedOnFacebook)
		{
			userData.likedOnFacebook = true;
			SaveGame();
            // When the auto popup is allowed, the gift is marked pending if the game-over screen
            // is hidden, or animated straight away with 100 if it is showing.
            if (AdHTTPService.SharedInstance().canShowAutoPopup())
            {
                if (!UI.gameOverScreen.isVisible)
                {
                    UI.gameOverScreen.giftPending = true;
                }
                else
                {
                    UI.gameOverScreen.StartGiftAnimation(100);
                }
            }
		}
	}

	/// <summary>
	/// Same flow as OpenFacebook, keyed on followedOnTwitter instead.
	/// </summary>
	public void OpenTwitter()
	{
        if (!AdsService.SharedInstance().IsInternetConnected())
        {
            DialogManager.Instance.SetLabel("Ok", "Ok", "Ok");
            DialogManager.Instance.ShowSubmitDialog("Please check your internet connection!",
                delegate(bool r)
                {
                });
            return;
        }

        MonoSingleton<Flurry>.Instance.LogEvent("Twitter_Event", new Dictionary<string, string>() { { "Twitter_Button_Pressed", " " } });
        Application.OpenURL(m_instance.twitterPage);
		if(!userData.followedOnTwitter)
		{
			userData.followedOnTwitter = true;
			SaveGame();
            if (AdHTTPService.SharedInstance().canShowAutoPopup())
            {
                if (!UI.gameOverScreen.isVisible)
                {
                    UI.gameOverScreen.giftPending = true;
                }
                else
                {
                    UI.gameOverScreen.StartGiftAnimation(100);
                }
            }
		}
	}

    public static void TakeScreenshot()
    {
        // The path is set before the coroutine starts, so callers can read screenShotPath at once.
        screenShotPath = Application.persistentDataPath + "/screenshot.png";
        m_instance.StartCoroutine(m_instance.TakingScreenshot());
    }


    IEnumerator TakingScreenshot()
    {
        Debug.Log("Taking Screen Shots at Game Over!");
        UI.playScreen.pauseButton.gameObject.SetActive(false);
        UI.playScreen.coinText.gameObject.SetActive(false);

        // Waiting for the end of the frame lets the hidden pause button and coin label drop out of
        // the rendered image before capture.
        yield return new WaitForEndOfFrame();
        if (System.IO.File.Exists(screenShotPath))
        {
            Debug.Log("Hi");
            System.IO.File.Delete(screenShotPath);
        }
        Application.CaptureScreenshot("screenshot.png");
        Debug.Log(screenShotPath);

        UI.playScreen.coinText.gameObject.SetActive(true);
    }

    /// <summary>
    /// True while at least one shape in the list is still locked.
    /// </summary>
    public static bool HasLockedCharacters()
    {
        List<Shape> aux = shapes.FindAll(
            delegate(Shape s)
            {
                return !s.unlocked;
            }
            );
        return aux.Count > 0;
    }

    /// <summary>
    /// Grants the continue: marks the life used, notifies listeners, revives the player, then
    /// freezes time until the countdown calls Resume.
    /// </summary>
    public static void Continue()
    {
        m_instance.m_secondLifeUsed = true;
        onContinue.Invoke();
        UI.playScreen.ShowWithAnimation();
        controller.Ressurect();
        Time.timeScale = 0.0f;
        UI.continueMenu.StartCountDown(Resume, 0.66f);
    }

    public static void Pause()
    {
        // The UI event system is switched on so menus can take input while time is frozen.
        instance.eventSystem.gameObject.SetActive(true);
        // Mutes regardless of the setting; Resume restores the user's own mute choice.
        sound.Mute(true);
        Time.timeScale = 0.0f;
    }

    public static void Resume()
    {
        instance.eventSystem.gameObject.SetActive(false);
        sound.Mute(userData.mute);
        Time.timeScale = 1.0f;
        sound.PlaySlide();
    }

    /// <summary>
    /// Leaves the intro or tutorial if showing, resets the one-continue flag, fires onRunStart and
    /// shows the attempt count for the current mode before saving.
    /// </summary>
    public static void StartRun()
    {
        m_instance.m_sessionCount++;
        if (controller.isShowingIntro)
        {
            controller.title.gameObject.SetActive(false);
          
            UI.muteToggle.gameObject.SetActive(false);
            controller.isShowingIntro = false;
        }

        UI.tutorialScreen.elements.playButton.gameObject.SetActive(false);
        controller.isShowingTutorial = false;

        UI.playScreen.ShowWithAnimation();
        UI.tutorialScreen.HideWithAnimation();
        
        m_instance.m_secondLifeUsed = false;
        onRunStart.Invoke();
        // During play the UI event system stays on in level mode and off in endless mode.
        instance.eventSystem.gameObject.SetActive(!userData.endlessMode);
        sound.PlaySlide();

        if (userData.endlessMode)
        {
            UI.attemptsText.text = Local.Localize("TRIES") + '\n' + userData.endlessAttemptsCount.ToString();
        }
        else
            UI.attemptsText.text = Local.Localize("TRIES") + '\n' + userData.currentLevelAttempts.ToString();
        SaveGame();
    }

    /// <summary>
    /// A gift is ready once six hours have passed since the last one; for example, one received 7
    /// hours ago gives 7 ≥ 6, so it is ready.
    /// </summary>
    public static bool IsGiftReady()
    {
        DateTime dt = ParseSavedTime(m_instance.m_userData.lastTimeGiftWasRecieved);
        return (DateTime.Now - dt).TotalHours >= 6;
    }

    // Saved times are written in the invariant culture, so a save outlives a change of the
    // device's language; a save from before that holds the device's own format.
    static DateTime ParseSavedTime(string time)
    {
        DateTime parsed;
        if (DateTime.TryParse(time, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed))
            return parsed;
        return DateTime.Parse(time);
    }

    public static void LoadSave()
    {
        // With no saved key a new UserData starts with its field defaults.
        if (PlayerPrefs.HasKey(USER_DATA_PREFS_KEY))
        {
            m_instance.m_userData = JsonUtility.FromJson<UserData>(PlayerPrefs.GetString(USER_DATA_PREFS_KEY));
        }

        else
        {
            m_instance.m_userData = new UserData();
        }
        if(string.IsNullOrEmpty(m_instance.m_userData.lastTimeGiftWasRecieved))
        {
            // A missing gift time is set to seven hours ago, which is past IsGiftReady's six-hour
            // limit, so the first gift is ready on a fresh save.
            m_instance.m_userData.lastTimeGiftWasRecieved = (DateTime.Now - new TimeSpan(7,0,0)).ToString(CultureInfo.InvariantCulture);
        }

        // Resizing keeps existing flags, fills new slots with false or drops extra ones, then
        // forces the first shape unlocked.
        if (userData.shapesLockData.Length != shapes.Count)
        {
            Array.Resize<bool>(ref userData.shapesLockData, shapes.Count);
            userData.shapesLockData[0] = true;
            SaveGame();
        }

  
        // Each shape gets its saved unlock flag and its list index; UnlockShape and
        // SetCurrentShape use that index to address shapesLockData.
        for (int i = 0; i < shapes.Count; i++)
        {
            Shape s = shapes[i];
            s.unlocked = userData.shapesLockData[i];
            s.Spawn();
            s.index = i;
        }

        // On a fresh save the last play time is now, so the elapsed time below is zero.
        if (string.IsNullOrEmpty(userData.lastTimePlayed))
        {
            userData.lastTimePlayed = DateTime.Now.ToString(CultureInfo.InvariantCulture);
        }

        DateTime lastPlayed = ParseSavedTime(userData.lastTimePlayed);
        // A launch counts toward the streak only 24 to 36 hours after the previous one.
        bool isNewDay = (DateTime.Now - lastPlayed).TotalHours >= 24 && (DateTime.Now - lastPlayed).TotalHours < 36;
        // A streak of 0, as on a fresh save, always counts as a new day so it can start at 1.
        if(userData.dayPlayedInARow == 0)
        {
            isNewDay = true;
        }
        // A finished seven-day streak goes back to 0 and the increment below makes it 1.
        if (userData.dayPlayedInARow >= 7 && isNewDay)
        {
            userData.dayPlayedInARow = 0;
        }
        

        // A calendar gap of more than one day restarts the streak at 1; for example, last played
        // Monday and launched Wednesday gives 2 > 1, so the streak resets and no reward day is
        // counted.
        if ((DateTime.Now.Date - lastPlayed.Date).TotalDays > 1)
        {
            userData.dayPlayedInARow = 1;
            LocalNotification.SetUpNotifications(string.Format("Your day {0} coins are ready! Enter the game to collect!", userData.dayPlayedInARow + 1), 24*60*60);
            isNewDay = false;
        }
        else if (isNewDay)
        {
            // For example, last played 26 hours ago on the previous date with a streak of 3: 26
            // lies in the 24–36 window, so the streak becomes 4 and the day-5 reminder is
            // scheduled 86,400 seconds ahead.
            userData.dayPlayedInARow++;
            if (userData.dayPlayedInARow < 7)
            {
                LocalNotification.SetUpNotifications(string.Format("Your day {0} coins are ready! Enter the game to collect!", userData.dayPlayedInARow + 1), 24 * 60 * 60);

            }
        }

        Debug.Log(isNewDay);

        // The last argument is the time left until 24 hours after the previous launch; played 5
        // hours ago leaves 19 hours.
        instance.weeklyReward.Show(userData.dayPlayedInARow, isNewDay, new TimeSpan(24,0,0) - (DateTime.Now - lastPlayed));

        // At the end of the week the reminder points back to day 1.
        if(userData.dayPlayedInARow >= 7)
        {
            LocalNotification.SetUpNotifications(string.Format("Your day {0} coins are ready! Enter the game to collect!", 1), 24 * 60 * 60);

        }

        // Stored after the streak check so the next launch measures from this one.
        userData.lastTimePlayed = DateTime.Now.ToString(CultureInfo.InvariantCulture);

        SaveGame();

      
    }

    private void Update()
    {
        
    }

    #endregion

    /// <summary>
    /// Buys the shape when coins cover its cost: unlocks it, refreshes its selector cell, stores
    /// the flag, deducts the coins and saves. Otherwise it opens the purchase screen and returns
    /// null.
    /// </summary>
    public static Shape UnlockShape(Shape shape)
    {
        if (coins >= shape.spawnedPlayer.cost)
        {
            shape.unlocked = true;
            UI.shapeSelector.UpdateCell(shape.index);
            userData.shapesLockData[shape.index] = true;
            coins -= shape.spawnedPlayer.cost;
            SaveGame();
            return shape;
        }
        else
        {
            //if not enough coins, goes to iap screen
            UI.iapScreen.ShowWithAnimation();
            return null;
        }

    }

    /// <summary>
    /// Counts the game, then offers the single continue when the run qualifies; otherwise the game
    /// is over and onGameOver fires.
    /// </summary>
    public static void KillPlayer()
    {
        instance.eventSystem.gameObject.SetActive(true);
        userData.gamesPlayed++ ;
        if (!instance.m_secondLifeUsed)
        {
            // Endless runs qualify with a score of at least 3; level runs need the level index
            // above 3 and at least 3 more than the score, e.g. level 10 with score 5 gives 10 − 5
            // = 5, so it qualifies.
            if (userData.endlessMode && score >= 3 || (!userData.endlessMode && controller.currentLevel.index - score >= 3 && controller.currentLevel.index > 3))
            {
                instance.m_secondLifeUsed = true;
                UI.playScreen.HideWithAnimation();
                UI.continueMenu.ShowWithAnimation();
                return;
            }
        }
        // The interstitial counter only counts real game overs, not deaths that lead to the
        // continue offer.
        AdsService.SharedInstance().intercount++;
        onGameOver.Invoke();
    }

    void OnApplicationPause(bool pause)
    {
        // Losing focus pauses only during live play, not on the intro, tutorial or after death.
        if (pause && controller.active && !controller.player.dead && !controller.isShowingIntro && !controller.isShowingTutorial)
            UI.playScreen.OnPausePressed();
    }

    /// <summary>
    /// Swaps the visible player for the shape's spawned one and stores its index; choosing the
    /// current player returns early without logging or saving.
    /// </summary>
    public static void SetCurrentShape(Shape shape)
    {
        if (controller.player == shape.spawnedPlayer)
            return;

        if (controller.player != null)
        {
            controller.player.gameObject.SetActive(false);
        }
        MonoSingleton<Flurry>.Instance.LogEvent("Shape_Selected_Event", new Dictionary<string, string>() { { "Selected_Shape", " " } });
        shape.spawnedPlayer.gameObject.SetActive(true);
        controller.player = shape.spawnedPlayer;
        userData.currentShape = shape.index;
        SaveGame();
    }

    public static Shape UnlockShape(int index)
    {
        return UnlockShape(shapes[index]);
    }

    public static bool IsShapeLocked(Shape shape)
    {
        // A shape not in the list gives index −1, which the array access rejects with an
        // exception.
        int i = shapes.FindIndex(delegate(Shape s){ return s == shape;});
        return IsShapeLocked(i);
    }

    public static bool IsShapeLocked(int index)
    {
        return !userData.shapesLockData[index];
    }

    /// <summary>
    /// Listeners run before highscore is overwritten, so during the event they still see the
    /// previous record.
    /// </summary>
    public static void ScoreNewRecord(int record)
    {
        MonoSingleton<Flurry>.Instance.LogEvent("NewRecord_Event", new Dictionary<string, string>() { { "New_Record_Scored", " " } });
        onNewRecord.Invoke(record);
        userData.highscore = record;
        SaveGame();
    }

    /// <summary>
    /// Endless and level attempts are counted apart, and achievements get the total for the current
    /// mode.
    /// </summary>
    public static void IncrementAttempts()
    {
        if (userData.endlessMode)
        {
            userData.endlessAttemptsCount++;
            MonoSingleton<Flurry>.Instance.LogEvent("Attempts_Event", new Dictionary<string, string>() { { "Endless_Attempts_Count_Changed", " " } });
            m_instance.m_achievementsManager.ReportAttempts(userData.endlessAttemptsCount);
        }
        else
        {
            userData.attemptsCount++;
            userData.currentLevelAttempts++;
            MonoSingleton<Flurry>.Instance.LogEvent("Attempts_Event", new Dictionary<string, string>() { { "Total_Level_Attempts_Count_Changed", " " } });
            MonoSingleton<Flurry>.Instance.LogEvent("Attempts_Event", new Dictionary<string, string>() { { "Current_Level_Attempts_Count_Changed", "Level_" + userData.currentLevel } });
            m_instance.m_achievementsManager.ReportAttempts(userData.attemptsCount);
        }
    }

    /// <summary>
    /// Only logs and reports the current level to achievements; currentLevel itself is not changed
    /// here.
    /// </summary>
    public static void IncrementLevel()
    {
        MonoSingleton<Flurry>.Instance.LogEvent("Level_Event", new Dictionary<string, string>() { { "Level_Changed", "Level_" + userData.currentLevel } });
        m_instance.m_achievementsManager.ReportLevel(userData.currentLevel);
    }

    #region SaveLoad
    private const string USER_DATA_PREFS_KEY = "userdata";
    /// <summary>
    /// Serialises the whole UserData and flushes PlayerPrefs to disk at once.
    /// </summary>
    public static void SaveGame()
    {
        PlayerPrefs.SetString(USER_DATA_PREFS_KEY, JsonUtility.ToJson(m_instance.m_userData));
        PlayerPrefs.Save();
    }

    #endregion

}
